/*
 * Builds the image upload control's tree. An UpdateProgress shows a loading gif while an async
 * postback of the UpdatePanel mainUP is running. Inside that panel are a repeater of image tiles,
 * each with a Delete button, and a caption span, a file input and an upload link. All three
 * regions are supplied as template delegates, so their controls are created when each template is
 * instantiated, not when this class is constructed. Each Delete button gets its item's id as
 * CommandArgument during data binding; its click, the upload click and ItemDataBound are all wired
 * to handlers named here.
 */
namespace ASP {
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class controls_multiimageuploadcontrol_ascx : global::Controls_MultiImageUploadControl {
        /// <summary>
        /// Static, so the constructor's setup block runs for the first instance only.
        /// </summary>
        private static bool @__initialized;
        /// <summary>
        /// Handed to SetStringResourcePointer in FrameworkInitialize; the only value assigned to it
        /// in this class is null.
        /// </summary>
        private static object @__stringResource;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public controls_multiimageuploadcontrol_ascx() {
            this.AppRelativeVirtualPath = "~/Controls/MultiImageUploadControl.ascx";
            if (!global::ASP.controls_multiimageuploadcontrol_ascx.@__initialized) {
                global::ASP.controls_multiimageuploadcontrol_ascx.@__stringResource = null;
                global::ASP.controls_multiimageuploadcontrol_ascx.@__initialized = true;
            }
        }

        /// <summary>
        /// Shows its template when an async postback for mainUP lasts more than 10 ms.
        /// DynamicLayout hides it with display:none, so it takes no space when idle.
        /// AssociatedUpdatePanelID must match the ID given to the UpdatePanel, or postbacks of that
        /// panel will not show the indicator.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.UpdateProgress @__BuildControlUpdateProgressImages() {
            global::System.Web.UI.UpdateProgress @__ctrl;
            @__ctrl = new global::System.Web.UI.UpdateProgress();
            this.UpdateProgressImages = @__ctrl;
            System.Web.UI.ITemplate @__template = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control2));
            @__ctrl.ProgressTemplate = @__template;
            @__ctrl.ID = "UpdateProgressImages";
            @__ctrl.DisplayAfter = 10;
            @__ctrl.Visible = true;
            @__ctrl.DynamicLayout = true;
            @__ctrl.AssociatedUpdatePanelID = "mainUP";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the progress container with a whitespace literal, the loading image and another
        /// literal each time the template is instantiated.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
        }
        
        /// <summary>
        /// Refreshes on every postback because UpdateMode is Always; ChildrenAsTriggers makes
        /// postbacks from its children, the Delete buttons and the upload link, partial ones.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.UpdatePanel @__BuildControlmainUP() {
            global::System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new global::System.Web.UI.UpdatePanel();
            this.mainUP = @__ctrl;
            System.Web.UI.ITemplate @__template = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control4));
            @__ctrl.ContentTemplate = @__template;
            @__ctrl.ID = "mainUP";
            @__ctrl.UpdateMode = System.Web.UI.UpdatePanelUpdateMode.Always;
            @__ctrl.ChildrenAsTriggers = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Template content, so it is not stored in a field. Setting TemplateControl lets the
        /// "~/img/loading.gif" source resolve against the application root; the image is drawn at
        /// 20 by 20 with absolute positioning.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlImage @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlImage();
            @__ctrl.TemplateControl = this;
            @__ctrl.Alt = "...loading";
            @__ctrl.ID = "ajaxLoaderpopupReviews";
            @__ctrl.Src = "~/img/loading.gif";
            @__ctrl.Width = 20;
            @__ctrl.Height = 20;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "position:absolute;");
            return @__ctrl;
        }
        
        /// <summary>
        /// Lays out the panel content: the repeater in a margin div, then a clearing div holding
        /// the caption, the file input and the upload link, in that order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t<div style=\"margin:10px 0px;\">\r\n\t\t\t"));
            global::System.Web.UI.WebControls.Repeater @__ctrl1;
            @__ctrl1 = this.@__BuildControlimagesRepeater();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t</div>\r\n\t\t<div style=\"clear:both;\">\r\n\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.@__BuildControlmesage();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::System.Web.UI.WebControls.FileUpload @__ctrl3;
            @__ctrl3 = this.@__BuildControlFileUploadPic();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::System.Web.UI.WebControls.LinkButton @__ctrl4;
            @__ctrl4 = this.@__BuildControlbtnUpload();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<br/><br/>\r\n\t\t</div>\r\n\t"));
        }
        
        /// <summary>
        /// Instantiates ItemTemplate once for each data item on DataBind, and raises
        /// imagesRepeater_ItemDataBound after each item is bound.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Repeater @__BuildControlimagesRepeater() {
            global::System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Repeater();
            this.imagesRepeater = @__ctrl;
            @__ctrl.TemplateControl = this;
            System.Web.UI.ITemplate @__template = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control5));
            @__ctrl.ItemTemplate = @__template;
            @__ctrl.ID = "imagesRepeater";
            @__ctrl.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(this.imagesRepeater_ItemDataBound);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds one tile: a 92 by 101 float with overflow hidden, a Delete button on top and an
        /// 80 by 62 frame for the image. Each RepeaterItem is a naming container, so the repeated
        /// IDs "deleteImage" and "image" do not collide between items.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control5(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t<div style=\"float:left;margin:0px 15px 10px 0px;width:92px;height:101px;overflow:hidden;text-align:center;\">\r\n\t\t\t\t\t\t<div> \r\n\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.Button @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t<div style=\"border:1px solid #ccc;overflow:hidden;padding:5px;\">\r\n\t\t\t\t\t\t\t<div style=\"width:80px;height:62px;vertical-align:middle;overflow: hidden;text-align:center;\">\r\n\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.Image @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control7();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t</div>\r\n\t\t\t\t"));
        }
        
        /// <summary>
        /// One button per item, so no field holds it. Its DataBinding handler fills
        /// CommandArgument, and a click raises deleteImage_Click with this button as sender.
        /// CausesValidation runs page validation before the click handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControl__control6() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "deleteImage";
            @__ctrl.Text = "Delete";
            @__ctrl.CausesValidation = true;
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control6);
            @__ctrl.Click += new System.EventHandler(this.deleteImage_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// During item binding, Eval reads "id" from the current item's data, and Convert.ToString
        /// turns it into text for CommandArgument: id 42 becomes "42", and null becomes an empty
        /// string.
        /// </summary>
        public void __DataBinding__control6(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.Button Container;
            Container = ((global::System.Web.UI.WebControls.Button)(sender));
            object target = ((global::System.Web.UI.WebControls.RepeaterItem)(Container.BindingContainer));
            Container.CommandArgument = System.Convert.ToString(this.Eval("id"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Per-item image displayed as a table cell so it centers vertically; no ImageUrl is set in
        /// this method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Image @__BuildControl__control7() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "image";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:table-cell;vertical-align:middle;");
            return @__ctrl;
        }
        
        /// <summary>
        /// A span with the fixed caption text, stored in the mesage field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlmesage() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            this.mesage = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "mesage";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Add additional picture: "));
            return @__ctrl;
        }
        
        /// <summary>
        /// File input; the browser sends the chosen file's content only when the form is submitted
        /// with multipart encoding.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.FileUpload @__BuildControlFileUploadPic() {
            global::System.Web.UI.WebControls.FileUpload @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.FileUpload();
            this.FileUploadPic = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "FileUploadPic";
            return @__ctrl;
        }
        
        /// <summary>
        /// OnClientClick runs in the browser before the postback and switches the form's encoding
        /// to multipart/form-data, so the file picked in FileUploadPic is included. The server then
        /// raises btnUpload_Click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton @__BuildControlbtnUpload() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            this.btnUpload = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnUpload";
            @__ctrl.Text = "Upload image";
            @__ctrl.OnClientClick = "javascript:document.forms[0].encoding = \'multipart/form-data\';";
            @__ctrl.CssClass = "btnUpload fourcornerrndfive";
            @__ctrl.Click += new System.EventHandler(this.btnUpload_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the progress indicator before the panel, each followed by a whitespace literal, as
        /// direct children of this control.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.controls_multiimageuploadcontrol_ascx @__ctrl) {
            global::System.Web.UI.UpdateProgress @__ctrl1;
            @__ctrl1 = this.@__BuildControlUpdateProgressImages();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.UpdatePanel @__ctrl2;
            @__ctrl2 = this.@__BuildControlmainUP();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        /// <summary>
        /// The base class initializes first, then the string resource is registered, and the tree
        /// is built last, so the panel and its templates exist before later lifecycle stages run.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            SetStringResourcePointer(@__stringResource, 0);
            @__BuildControlTree(this);
        }
    }
}
