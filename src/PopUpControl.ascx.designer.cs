public partial class Controls_PopUpControl {
    
    protected global::System.Web.UI.HtmlControls.HtmlAnchor dialog_link;
    
    protected global::System.Web.UI.WebControls.Literal LiteralName;
    
    protected global::System.Web.UI.HtmlControls.HtmlImage professionalImage;
    
    protected global::System.Web.UI.WebControls.HyperLink officeNameLink;
    
    protected global::System.Web.UI.WebControls.Label professionalDescription;
    
    protected global::System.Web.UI.WebControls.Repeater RepeaterFields;
}
