/*
 * Shows a professional's stored picture and lets the user upload a replacement. On each visible
 * load, DisplayImg looks the professional up and, when an image exists, points the image at
 * ProfessionalImage.aspx with the id. It also sets the prompt to edit or add. Button1_Click
 * accepts only five image extensions, hands the file bytes to PetService, then refreshes the
 * display.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;

public class Controls_ProfessionalImageManager : System.Web.UI.UserControl
{
    protected HtmlGenericControl mesage;
    protected FileUpload FileUploadPic;
    protected LinkButton btnUpload;
    protected HtmlImage professionalImage;

    public int ProfessionalID
    {
        get { if (ViewState["ProfessionalID"] == null) return 0; else return (int)ViewState["ProfessionalID"]; }
        set { ViewState["ProfessionalID"] = value; }
    }
    protected void Page_Init(object sender, EventArgs e)
    {
        // Makes the upload button do a full postback so the file contents are posted; this needs a
        // ScriptManager on the page.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btnUpload);
        
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Visible) return;
       
        DisplayImg();
    }
    private void DisplayImg()
    {
        // An id of 0 means none was set, so no lookup happens and the prompt keeps its markup
        // text.
        if (ProfessionalID != 0)
        {
            using (PetDataContext db = new PetDataContext())
            {
                Professional prof = db.Professionals.Where(o => o.id == ProfessionalID).FirstOrDefault();
                if (prof.image != null)
                {
                    professionalImage.Src = "~/ProfessionalImage.aspx?professionalid=" + ProfessionalID;
                    mesage.InnerText = "Edit picture: ";
                }
                else
                {
                    mesage.InnerText = "Add picture: ";
                }
      
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (FileUploadPic.HasFile)
        {
            string fileExt = Path.GetExtension(FileUploadPic.FileName);
            // The extension check is case-insensitive; a missing file or any other extension is
            // ignored without a message.
            if (fileExt.ToLower() == ".jpeg" || fileExt.ToLower() == ".jpg" || fileExt.ToLower() == ".gif" || fileExt.ToLower() == ".bmp" || fileExt.ToLower() == ".png")
            {
                using (PetDataContext db = new
              PetDataContext())
                {
                    PetService serv = new PetService();
                    serv.EditProfessionalImage(ProfessionalID, FileUploadPic.FileBytes);
                    // Refreshing shows the new picture and switches the prompt to "Edit picture:
                    // ".
                    DisplayImg();
                }
            }
        }
    }
}
