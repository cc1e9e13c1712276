/*
 * A user control that shows and replaces one professional's "specials" image. On every visible
 * load DisplayImg finds the type field named "specials" case-insensitively, then this
 * professional's field of that type. If that field holds image data, the image element is pointed
 * at SpecialsImage.aspx with the professional id and made visible. An upload checks the extension,
 * hands the raw bytes to PetService.EditSpecialsImage, sets a session flag and redisplays.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Controls_SpecialsImageManager : System.Web.UI.UserControl
{
    protected FileUpload FileUploadPic;
    protected LinkButton btnUpload;
    protected HtmlImage professionalImage;

    public int ProfessionalID
    {
        get { return (int)(ViewState["ProfessionalID"] ?? 0); }
        set { ViewState["ProfessionalID"] = value; }
    }

    protected void Page_Init(object sender, EventArgs e)
    {
        // Forces a full postback so the FileUpload's content reaches the server.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btnUpload);

    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Visible) return;

        // Runs on postbacks too, so the image reflects the stored state on each visible load.
        DisplayImg();
    }

    private void DisplayImg()
    {
        if (ProfessionalID != 0)
        {
            using (PetDataContext dc = new PetDataContext())
            {
                // A Professional with this id must exist, since First throws when none matches.
                Professional professional = dc.Professionals.Where(o => o.id == ProfessionalID).First();

                TypeField specialsField = dc.TypeFields.Where(t => t.name.ToLower() == "specials").FirstOrDefault();

                if (specialsField != null)
                {
                    ProfessionalField pf = professional.ProfessionalFields.Where(p => p.TypeField.id == specialsField.id).FirstOrDefault();
                    if (pf != null)
                    {
                        if (pf.image != null)
                        {
                            // The image is served by a separate page keyed by the professional id
                            // rather than by a stored URL.
                            professionalImage.Src = "~/SpecialsImage.aspx?professionalid=" + ProfessionalID;
                            professionalImage.Visible = true;
                        }

                    }
                }
            }
        }
    }

    protected void Button1_Click(object sender, System.EventArgs e)
    {
        if (FileUploadPic.HasFile)
        {
            String ext = System.IO.Path.GetExtension(FileUploadPic.FileName);

            //make sure our user is uploading an accepted image format.
            //if so, store the picture in our database and refresh the picture.
            if ((ext.ToLower() == ".jpeg") || (ext.ToLower() == ".jpg") || (ext.ToLower() == ".gif") ||
                (ext.ToLower() == ".bmp") || (ext.ToLower() == ".png"))
            {
                using (PetDataContext dc = new PetDataContext())
                {
                    PetService service = new PetService();
                    // Only the bytes are passed on, not the file name or content type.
                    service.EditSpecialsImage(ProfessionalID, FileUploadPic.FileBytes);
                    Session["ReloadSpecialsImageManager"] = "true";
                    DisplayImg();
                }
            }
        }
    }
}
