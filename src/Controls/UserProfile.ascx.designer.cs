public partial class Controls_UserProfile {
    
    protected global::System.Web.UI.HtmlControls.HtmlImage ImgProfile;
    
    protected global::System.Web.UI.WebControls.TextBox firstnameTxt;
    
    protected global::System.Web.UI.WebControls.RequiredFieldValidator firstnameTxtValidator;
    
    protected global::System.Web.UI.WebControls.TextBox lastnameTxt;
    
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    
    protected global::System.Web.UI.WebControls.TextBox emailTxt;
    
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
    
    protected global::System.Web.UI.WebControls.TextBox phoneTxt;
    
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
    
    protected global::System.Web.UI.WebControls.CheckBox emailCheckBox;
    
    protected global::System.Web.UI.WebControls.CheckBox smsTextCheckBox;
    
    protected global::System.Web.UI.WebControls.TextBox oldPassTxt;
    
    protected global::System.Web.UI.WebControls.TextBox newPassTxt;
    
    protected global::System.Web.UI.WebControls.TextBox newPassTxt2;
    
    protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;
    
    protected global::System.Web.UI.WebControls.ImageButton saveProfileBtn;
    
    protected global::System.Web.UI.WebControls.Label saveProfileInfo;
    
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden currentpetid;
    
    protected global::System.Web.UI.WebControls.ListView lstv_savedpets;
    
    protected global::System.Web.UI.WebControls.TextBox txt_petname;
    
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;
    
    protected global::System.Web.UI.WebControls.DropDownList ddl_pettype;
    
    protected global::System.Web.UI.WebControls.TextBox txt_petdob;
    
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator9;
    
    protected global::System.Web.UI.WebControls.TextBox txt_weight;
    
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator10;
    
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
    
    protected global::System.Web.UI.HtmlControls.HtmlSelect ddl_gender;
    
    protected global::System.Web.UI.WebControls.DropDownList ddl_breed;
    
    protected global::System.Web.UI.WebControls.TextBox txt_immuni;
    
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator11;
    
    protected global::System.Web.UI.WebControls.TextBox txt_spayed;
    
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator8;
    
    protected global::System.Web.UI.HtmlControls.HtmlTextArea txt_addanote;
    
    protected global::System.Web.UI.WebControls.ImageButton btn_petphotoupload;
    
    protected global::System.Web.UI.WebControls.ImageButton btn_petrecordupload;
    
    protected global::System.Web.UI.WebControls.ImageButton ImageButton3;
    
    protected global::System.Web.UI.WebControls.ImageButton ImageButton4;
    
    protected global::System.Web.UI.UpdatePanel UpdatePanelPetinformation;
    
    protected global::System.Web.UI.WebControls.ListView RepeaterFutureAppointments;
    
    protected global::System.Web.UI.WebControls.ListView RepeaterPastAppointments;
    
    protected global::System.Web.UI.UpdatePanel UpdatePanelAppointments;
    
    protected global::System.Web.UI.UpdateProgress UpdateProgress2;
    
    protected global::System.Web.UI.WebControls.ListView ListViewAppointmentsReviews;
    
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl appointmentsListReviewsPanel;
    
    protected global::System.Web.UI.UpdatePanel UpdatePanelReviews;
    
    protected global::System.Web.UI.WebControls.DropDownList ddl_reciever;
    
    protected global::System.Web.UI.WebControls.TextBox txt_subject;
    
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
    
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
    
    protected global::System.Web.UI.UpdatePanel UpdatePanelContact;
    
    protected global::System.Web.UI.WebControls.DropDownList ddl_petprof;
    
    protected global::System.Web.UI.WebControls.DropDownList ddl_pets;
    
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl accwin;
}
