public partial class Controls_new_CalendarEventsManager {
    
    protected global::System.Web.UI.WebControls.Label appointmentidlbl;
    
    protected global::System.Web.UI.WebControls.Label dateLbl;
    
    protected global::System.Web.UI.WebControls.DropDownList startTimeDropDown;
    
    protected global::System.Web.UI.WebControls.DropDownList endTimeDropDown;
    
    protected global::System.Web.UI.WebControls.DropDownList recurrenceDropDown;
    
    protected global::System.Web.UI.WebControls.DropDownList recurrenceEndDropDown;
    
    protected global::System.Web.UI.WebControls.Repeater RepeaterWeekDays;
    
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl recurrencePanel;
    
    protected global::System.Web.UI.WebControls.ImageButton createEvent;
    
    protected global::System.Web.UI.WebControls.Panel createPanel;
    
    protected global::System.Web.UI.WebControls.Label TimeLbl;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl1;
    
    protected global::System.Web.UI.WebControls.Label patienttypelbl;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl2;
    
    protected global::System.Web.UI.WebControls.Label providerlbl;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl3;
    
    protected global::System.Web.UI.WebControls.Label statuslbl;
    
    protected global::System.Web.UI.WebControls.Label userLocked;
    
    protected global::System.Web.UI.WebControls.Label dateeditLbl;
    
    protected global::System.Web.UI.WebControls.Label titleEditTxtBox;
    
    protected global::System.Web.UI.WebControls.LinkButton editEvent;
    
    protected global::System.Web.UI.WebControls.Button deleteEvent;
    
    protected global::System.Web.UI.WebControls.Button deleteEventRecurrence;
    
    protected global::System.Web.UI.HtmlControls.HtmlImage Img1;
    
    protected global::System.Web.UI.WebControls.Panel viewPanel;
    
    protected new global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected global::System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
}
