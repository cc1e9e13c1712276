/*
 * Lets a page show and replace the stored image of one practice account. The account id lives in
 * view state, so it survives postbacks, and reads 0 when never set; in that case no lookup is
 * made. On load, and again after an accepted upload, DisplayImg looks for a PracticeImages row
 * with that account id. If one exists, it points the image at PracticeImage.aspx with the id in
 * the query string and sets the caption to edit mode. An upload is passed to
 * PetService.EditPracticeImage only when its file has an image extension.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;


public class Controls_PracticeImageManager : System.Web.UI.UserControl
{
    protected HtmlGenericControl mesage;
    protected FileUpload FileUploadPic;
    protected LinkButton btnUpload;
    protected HtmlImage practiceImage;

    protected void Page_Init(object sender, EventArgs e)
    {
        // Forces a full postback from the upload link even inside an UpdatePanel, because a
        // partial postback does not carry file content and HasFile would be false.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btnUpload);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
       

        // A hidden instance skips the database query altogether.
        if (!this.Visible) return;

        DisplayImg();
    }

    private void DisplayImg()
    {
        if (PracticeID != 0)
        {
            using (var practiceDb = new PetDataContext()) {
                var pi = practiceDb.PracticeImages.FirstOrDefault(p => p.accountid == PracticeID);
                if (pi != null){
                    // The image is served by a separate page keyed on the id, e.g. PracticeID 12
                    // gives "~/PracticeImage.aspx?PracticeID=12".
                    practiceImage.Src = "~/PracticeImage.aspx?PracticeID=" + PracticeID;
                    practiceImage.Visible = true;
                    mesage.InnerText = "Edit picture: ";
                }
                else
                    mesage.InnerText = "Add picture: ";
            }
        }
    }

    /// <summary>
    /// Gets/Sets the ID property.
    /// </summary>
    public int PracticeID
    {
        get
        {
            // A missing entry maps to 0, which DisplayImg treats as "no practice".
            return (int)((ViewState["PracticeID"] == null) ? 0 : ViewState["PracticeID"]);
        }
        set { ViewState["PracticeID"] = value; }
    }

    
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (FileUploadPic.HasFile)
        {
            //check file type
            string ext = System.IO.Path.GetExtension(FileUploadPic.FileName);
            // Extensions are lowercased first, so "Logo.PNG" passes as ".png"; a name with no
            // extension yields "" and the upload is silently ignored.
            if (ext.ToLower() == ".jpeg" || ext.ToLower() == ".jpg" || ext.ToLower() == ".gif" || ext.ToLower() == ".bmp" || ext.ToLower() == ".png")
            {
                using (var db = new PetDataContext())
                {
                    var ws = new PetService();
                    ws.EditPracticeImage(PracticeID, FileUploadPic.FileBytes, this.Context);
                    // Re-reads the row so the new image and the edit caption appear in this same
                    // response.
                    DisplayImg();
                }
            }
        }
    }
}
