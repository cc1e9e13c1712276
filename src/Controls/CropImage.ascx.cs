/*
 * Lets a user crop an uploaded image and stores the result as a professional's cover picture.
 * Page_Load points the preview image at the original in the configured originals folder, and the
 * crop selection comes back in hidden fields on postback. saveCrop_Click crops the original to
 * that rectangle, resizes it to the preview size, and saves it as a JPEG at quality 90. It then
 * replaces every cover record of the professional with one new record. ImageUrl and ProfessionalID
 * live in ViewState so they survive postbacks, and both buttons reload the page by redirecting.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;

public class Controls_CropImage : System.Web.UI.UserControl
{
    protected HtmlImage jcrop_panel_preview;
    protected HtmlImage jcrop_panel_target;
    protected HtmlInputHidden resizeWidth;
    protected HtmlInputHidden resizeHeight;
    protected HtmlInputHidden previewWidth;
    protected HtmlInputHidden previewHeight;
    protected HtmlInputHidden previewX;
    protected HtmlInputHidden previewY;
    protected HtmlInputHidden imageURL;
    protected HtmlInputHidden fieldX;
    protected HtmlInputHidden fieldY;
    protected HtmlInputHidden fieldWidth;
    protected HtmlInputHidden fieldHeight;
    protected System.Web.UI.WebControls.Button saveCrop;
    protected System.Web.UI.WebControls.Button cancelCrop;
    protected System.Web.UI.WebControls.Panel cropPanel;
    protected System.Web.UI.WebControls.Image image;
    protected System.Web.UI.WebControls.Image imageCropped;

    public string ImageUrl
    {
        get { return (string)ViewState["ImageUrl"]; }
        set { ViewState["ImageUrl"] = value; }
    }
    public int ProfessionalID
    {
        // Returns 0 when the value was never set, instead of failing the cast on null.
        get { if (ViewState["ProfessionalID"] == null) return 0; else return (int)ViewState["ProfessionalID"]; }
        set { ViewState["ProfessionalID"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Visible) return;
        // Sets the preview source only while it is still empty, so an existing source is not
        // overwritten.
        if (String.IsNullOrEmpty(jcrop_panel_preview.Src) && !String.IsNullOrEmpty(ImageUrl))
        {
            cropPanel.Visible = true;
            // No separator is added, so a folder setting of "uploads/" and an ImageUrl of "a.jpg"
            // give "~/uploads/a.jpg".
            string originalsPath = "~/" + ConfigurationManager.AppSettings["ProfessionalCoverUploadOriginalsFolder"];
            jcrop_panel_preview.Src = originalsPath + ImageUrl;
        }
    }



    protected void saveCrop_Click(object sender, EventArgs e)
    {
        int resizeWidth = int.Parse(this.resizeWidth.Value);
        int resizeHeight = int.Parse(this.resizeHeight.Value);

        int previewWidth = int.Parse(this.previewWidth.Value);
        // The final resize height is the posted preview height plus 2 pixels.
        int previewHeight = int.Parse(this.previewHeight.Value) + 2;
        int previewX = int.Parse(this.previewX.Value);
        int previewY = int.Parse(this.previewY.Value);

        // Cropped by field
        int fieldX = (int)double.Parse(this.fieldX.Value, System.Globalization.CultureInfo.InvariantCulture);
        int fieldY = (int)double.Parse(this.fieldY.Value, System.Globalization.CultureInfo.InvariantCulture);
        int fieldWidth = (int)double.Parse(this.fieldWidth.Value, System.Globalization.CultureInfo.InvariantCulture);
        int fieldHeight = (int)double.Parse(this.fieldHeight.Value, System.Globalization.CultureInfo.InvariantCulture);

        System.Uri path = new System.Uri(Server.MapPath("~") + "/");

        ImageHelper helper = new ImageHelper();
        // Src holds an app-relative "~/" path, and MapPath turns it into the physical file path.
        System.Drawing.Image original = helper.ImageFromFile(Server.MapPath(this.jcrop_panel_preview.Src));
        
        // Crop image according to crop selection
        Bitmap img = helper.cropImage(original, new Rectangle(fieldX, fieldY, fieldWidth, fieldHeight));
        // Each intermediate bitmap is released once the next one exists: the original after
        // cropping, the crop after resizing, and the resized image after saving.
        original.Dispose();

        // Resize image according to preview size
        Bitmap cropped = img;
        img = helper.resizeImage(img, new Size(previewWidth, previewHeight));
        cropped.Dispose();

        using (PetDataContext db = new PetDataContext())
        {
            Professional pro = db.Professionals.Where(p => p.id == ProfessionalID).FirstOrDefault();
            if (pro != null)
            {
                // "Mary Ann" and "Lee" give "Mary_Ann_Lee_cover.jpeg"; the name depends only on
                // the names, so later crops for the same professional reuse it.
                string covername = pro.firstname.Replace(" ", "_") + "_" + pro.lastname.Replace(" ", "_") + "_cover.jpeg";
                string savedPath = helper.saveJpeg(img, covername, path.LocalPath + ConfigurationManager.AppSettings["ProfessionalCoverFolder"], 90);

                ProfessionalCover cover = new ProfessionalCover();
                cover.occurred = DateTime.Now;
                cover.imageURL = savedPath;
                cover.professionalid = pro.id;

                // The old rows are deleted and committed before the insert is committed, which
                // leaves exactly one cover row per professional; if the insert fails, none
                // remains.
                db.ProfessionalCovers.DeleteAllOnSubmit(db.ProfessionalCovers.Where(p => p.professionalid == pro.id));
                db.SubmitChanges();

                db.ProfessionalCovers.InsertOnSubmit(cover);
                db.SubmitChanges();
            }
        }
        img.Dispose();
        // Redirecting to the same URL reloads the page with a fresh GET.
        Response.Redirect(Request.RawUrl);
    }

    protected void cancelCrop_Click(object sender, EventArgs e)
    {
        Response.Redirect(Request.RawUrl);
    }
}
