/*
 * A user control that lists, uploads and deletes the images of one professional, in one of two
 * tables chosen by the Type string, "ProfessionalImages" or "HappyCustomersImages". ProfessionalID
 * and Type are kept in ViewState so they survive postbacks. An upload hands the file to
 * PetService, which returns the stored image and thumbnail URLs, and then inserts a row. A delete
 * removes the row that matches both the image id and the professional. After each change
 * DisplayImg rebinds the repeater, and ItemDataBound builds each thumbnail URL from a folder app
 * setting, while any other Type value shows and changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Controls_MultiImageUploadControl : System.Web.UI.UserControl
{
    protected UpdateProgress UpdateProgressImages;
    protected Repeater imagesRepeater;
    protected HtmlGenericControl mesage;
    protected FileUpload FileUploadPic;
    protected LinkButton btnUpload;
    protected UpdatePanel mainUP;

    public int ProfessionalID
    {
        // Returns 0 when unset, and DisplayImg treats 0 as no professional and binds nothing.
        get { return (int)(ViewState["ProfessionalID"] ?? 0); }
        set { ViewState["ProfessionalID"] = value; }
    }

    public string Type
    {
        // Null when unset, in which case no branch in any method matches.
        get { return (string)(ViewState["Type"]); }
        set { ViewState["Type"] = value; }
    }

    protected void Page_Init(object sender, EventArgs e)
    {
        // A FileUpload posts no file content in an asynchronous UpdatePanel postback, so the
        // upload button must force a full postback or HasFile would be false.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btnUpload);

    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // A hidden control skips the database query entirely.
        if (!Visible) return;

        // Binding happens only on the first load; later postbacks keep the repeater from view
        // state, and the handlers rebind after each change.
        if (!IsPostBack)
        {
            DisplayImg();
        }
    }

    private void DisplayImg()
    {
        if (ProfessionalID != 0)
        {
            using (PetDataContext dc = new PetDataContext())
            {
                //search Professional images
                if (Type == "ProfessionalImages")
                {
                    // Rows without an imageURL are left out of the listing.
                    var results = dc.ProfessionalImages.Where(p => p.professionalid == this.ProfessionalID && p.imageURL != null);
                    imagesRepeater.DataSource = results;
                    imagesRepeater.DataBind();
                }
                else if (Type == "HappyCustomersImages")
                {
                    var results = dc.HappyCustomersImages.Where(p => p.professionalid == this.ProfessionalID && p.imageURL != null);
                    imagesRepeater.DataSource = results;
                    imagesRepeater.DataBind();
                }
            }
        }
    }

    #region EventHandeler

    protected void btnUpload_Click(object sender, System.EventArgs e)
    {
        if (FileUploadPic.HasFile)
        {
            // GetExtension keeps the dot, so "photo.JPG" gives ".JPG", which lowercases to ".jpg"
            // and passes; a name with no extension gives an empty string and is ignored.
            String ext = System.IO.Path.GetExtension(FileUploadPic.FileName);

            //make sure our user is uploading an accepted image format.
            //if so, enter the picture into our database and refresh the picture listing.
            if ((ext.ToLower() == ".jpeg") || (ext.ToLower() == ".jpg") || (ext.ToLower() == ".gif") ||
                (ext.ToLower() == ".bmp") || (ext.ToLower() == ".png"))
            {
                using (PetDataContext dc = new PetDataContext())
                {
                    //ProfessionalImage images
                    if (Type == "ProfessionalImages")
                    {
                        ProfessionalImage image = new ProfessionalImage();
                        PetService service = new PetService();
                        // The returned list is read as [0] the image URL and [1] the thumbnail
                        // URL; an empty list means no row is inserted.
                        List<string> res = service.AddProfessionalImage(ProfessionalID, FileUploadPic.PostedFile, FileUploadPic.FileBytes);
                        if (res.Count > 0)
                        {
                            image.imageURL = res[0];
                            image.thumbnailURL = res[1];
                            // The time stamp is the server's local time.
                            image.occurred = DateTime.Now;
                            image.professionalid = ProfessionalID;
                            dc.ProfessionalImages.InsertOnSubmit(image);
                            dc.SubmitChanges();
                        }
                    }
                    else if (Type == "HappyCustomersImages")
                    {
                        HappyCustomersImage image = new HappyCustomersImage();
                        PetService service = new PetService();
                        List<string> res = service.AddHappyCustomersImage(ProfessionalID, FileUploadPic.PostedFile, FileUploadPic.FileBytes);
                        if (res.Count > 0)
                        {
                            image.imageURL = res[0];
                            image.thumbnailURL = res[1];
                            image.occurred = DateTime.Now;
                            image.professionalid = ProfessionalID;
                            dc.HappyCustomersImages.InsertOnSubmit(image);
                            dc.SubmitChanges();
                        }
                    }

                    // Rebinds so the new image appears without a full page reload.
                    DisplayImg();
                }
            }
        }
    }

    protected void deleteImage_Click(object sender, EventArgs e)
    {
        // The button's CommandArgument carries the image id as text, and the sender is expected to
        // be a Button.
        string command = ((Button)sender).CommandArgument;
        int imageId = -1;

        if (!string.IsNullOrEmpty(command) && int.TryParse(command, out imageId))
        {
            using (PetDataContext dc = new PetDataContext())
            {
                if (Type == "ProfessionalImages")
                {
                    // Matching on professionalid as well limits deletion to this professional's
                    // images; no match leaves the table untouched.
                    ProfessionalImage image = dc.ProfessionalImages.Where(i => i.id == imageId && i.professionalid == this.ProfessionalID).FirstOrDefault();
                    if (image != null)
                    {
                        dc.ProfessionalImages.DeleteOnSubmit(image);
                        dc.SubmitChanges();
                    }
                }
                else if (Type == "HappyCustomersImages")
                {
                    HappyCustomersImage image = dc.HappyCustomersImages.Where(i => i.id == imageId && i.professionalid == this.ProfessionalID).FirstOrDefault();
                    if (image != null)
                    {
                        dc.HappyCustomersImages.DeleteOnSubmit(image);
                        dc.SubmitChanges();
                    }
                }

            }
        }
        // The listing is rebound even when the argument is empty or not a number.
        DisplayImg();
    }

    #endregion

    #region Repeater

    protected void imagesRepeater_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (Type == "ProfessionalImages")
        {
            ProfessionalImage image = (ProfessionalImage)e.Item.DataItem;
            Image i = (Image)e.Item.FindControl("image");

            // The URL is "../" plus the folder setting plus the thumbnail name, so a folder of
            // "uploads/" and a thumbnail of "t1.jpg" give "../uploads/t1.jpg".
            i.ImageUrl = "../" + ConfigurationManager.AppSettings["ProfessionalImageFolder"] + image.thumbnailURL;
        }
        else if (Type == "HappyCustomersImages")
        {
            HappyCustomersImage image = (HappyCustomersImage)e.Item.DataItem;
            Image i = (Image)e.Item.FindControl("image");

            // Happy-customer thumbnails come from a separate folder setting.
            i.ImageUrl = "../" + ConfigurationManager.AppSettings["PracticeImageHappyCustomersFolder"] + image.thumbnailURL;
        }

    }

    #endregion
}
