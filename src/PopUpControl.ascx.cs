/*
 * Fills one entry of a result list. DataBind reads the ResultItem bound two naming containers up
 * and builds its link to professional.aspx. It then shows the entry's name, address and picture,
 * and binds the non-empty profile fields to a repeater. The category and reason in the link come
 * from session values held by two properties. RepeaterFields_ItemDataBound shows an image for each
 * bound field that has both an image and contents.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WhitePagesWebsite.utils;

public partial class Controls_PopUpControl : System.Web.UI.UserControl
{
    /// <summary>
    /// Backed by session: returns the stored value trimmed, or an empty string when nothing is
    /// stored. Storing null also makes it return empty.
    /// </summary>
    public string DropDownCategories
    {
        get
        {
            if (Session["DropDownCategories"] != null)
            {
                return Session["DropDownCategories"].ToString().Trim();
            }

            return String.Empty;
        }
        set
        {
            Session["DropDownCategories"] = value;
        }
    }
    public string DropDownReason
    {
        get
        {
            if (Session["DropDownReason"] != null)
            {
                return Session["DropDownReason"].ToString().Trim();
            }

            return String.Empty;
        }
        set
        {
            Session["DropDownReason"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
    
    public override void DataBind()
    {
        base.DataBind();

        // The cast throws if the DataItem two naming containers up is not a ResultItem.
        ResultItem item = (ResultItem)DataBinder.Eval(NamingContainer.NamingContainer, "DataItem");
					
		// Location is added only when the session holds SearchText. Text values are URL-encoded;
		// the id is written as is.
		if (Session["SearchText"] != null)
		{
			dialog_link.HRef = String.Format("~/professional.aspx?id={0}&Location={1}&catid={2}&resid={3}", item.id, Server.UrlEncode(Session["SearchText"].ToString().Trim()), Server.UrlEncode(DropDownCategories), Server.UrlEncode(DropDownReason));
		}
		else
		{
			dialog_link.HRef = String.Format("~/professional.aspx?id={0}&catid={1}&resid={2}", item.id, Server.UrlEncode(DropDownCategories), Server.UrlEncode(DropDownReason));
		}

		// The text is HTML-encoded once here and copied, already encoded, into LiteralName.
		officeNameLink.Text = HttpUtility.HtmlEncode(item.name + " (" + item.firstname + " " + item.lastname + ")");
		LiteralName.Text = officeNameLink.Text;
		professionalDescription.Text = HttpUtility.HtmlEncode(item.address1) + "<br/>" + HttpUtility.HtmlEncode(item.address2);
        professionalImage.Src = "~/ProfessionalImage.aspx?professionalid=" + item.id;
		// Fields with null or empty contents are left out before binding.
		RepeaterFields.DataSource = item.fields.Where(f => !String.IsNullOrEmpty(f.contents));
        RepeaterFields.DataBind();
    }
    protected void RepeaterFields_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        ProfessionalFieldData field = (ProfessionalFieldData)e.Item.DataItem;
        if (field != null && field.image != null && !String.IsNullOrEmpty(field.contents))
        {
            using (PetDataContext context = new PetDataContext())
            {
                ResultItem item = (ResultItem)DataBinder.Eval(NamingContainer.NamingContainer, "DataItem");
                HtmlImage itemImage = (HtmlImage)e.Item.FindControl("ItemImage");
                // The source uses the result's professional id, so every qualifying field shows
                // the same image.
                itemImage.Src = "~/SpecialsImage.aspx?professionalid=" + item.id;
                itemImage.Visible = true;
            }
        }
    }
}
