/*
 * Builds the markup of the practice image manager on top of Controls_PracticeImageManager. Each
 * child it creates is stored in the protected field that the code-behind reads.
 * FrameworkInitialize runs the tree builder, which appends literal HTML and four controls in page
 * order inside one div: caption span, file input, upload link and image. The builders set the
 * starting state that DisplayImg later changes: an edit caption, and a hidden image with a bare
 * source. The upload link is wired to Button1_Click and switches the form encoding on the client
 * so the file is actually sent.
 */
namespace ASP
{    
    
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class controls_practiceimagemanager_ascx : global::Controls_PracticeImageManager
    {
        /// <summary>
        /// Shared by all instances; the first construction sets it, and later constructions skip
        /// the setup.
        /// </summary>
        private static bool @__initialized;
        
        private static object @__stringResource;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public controls_practiceimagemanager_ascx() : 
                base()
        {
            // Ties the instance to its markup file so "~" and relative URLs inside it resolve
            // against that location.
            this.AppRelativeVirtualPath = "~/Controls/PracticeImageManager.ascx";
            if ((global::ASP.controls_practiceimagemanager_ascx.@__initialized == false))
            {
                global::ASP.controls_practiceimagemanager_ascx.@__stringResource = null;
                global::ASP.controls_practiceimagemanager_ascx.@__initialized = true;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlmesage()
        {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Stored in the field before the control is returned, so Page_Load and DisplayImg can
            // reach it.
            this.@mesage = @__ctrl;
            @__ctrl.ID = "mesage";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "mesage");
            // Default caption; it stays as is when PracticeID is 0, since DisplayImg then changes
            // nothing.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"Edit picture: "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.FileUpload @__BuildControlFileUploadPic()
        {
            global::System.Web.UI.WebControls.FileUpload @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.FileUpload();
            this.@FileUploadPic = @__ctrl;
            // The theme skin is applied first, so the ID and CssClass set below override any skin
            // values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "FileUploadPic";
            @__ctrl.CssClass = "fileup_PracticeImageManager";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton @__BuildControlbtnUpload()
        {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            this.@btnUpload = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnUpload";
            @__ctrl.Text = "Add image";
            // Sets the form to multipart encoding before submitting; without it the browser posts
            // only the file name and FileUploadPic.HasFile is false.
            @__ctrl.OnClientClick = "javascript:document.forms[0].encoding = \'multipart/form-data\';";
            @__ctrl.CssClass = "btnUpload fourcornerrndfive";
            // Clicking the link runs the code-behind upload handler on postback.
            @__ctrl.Click += new System.EventHandler(this.@Button1_Click);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlImage @__BuildControlpracticeImage()
        {
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlImage();
            this.@practiceImage = @__ctrl;
            @__ctrl.ID = "practiceImage";
            // Bare source with Visible false, so nothing renders until DisplayImg adds the id and
            // shows it.
            @__ctrl.Src = "~/PracticeImage.aspx";
            @__ctrl.Visible = false;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width:100px");
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.controls_practiceimagemanager_ascx @__ctrl)
        {
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the wrapping div; it is closed by the final literal of this method.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"

<div class=""cls_PracticeImageManager"">
	"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControlmesage();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
	"));
            global::System.Web.UI.WebControls.FileUpload @__ctrl2;
            @__ctrl2 = this.@__BuildControlFileUploadPic();
            @__parser.AddParsedSubObject(@__ctrl2);
           
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
	"));
            global::System.Web.UI.WebControls.LinkButton @__ctrl3;
            @__ctrl3 = this.@__BuildControlbtnUpload();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
	<br/><br/>
	"));
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl4;
            @__ctrl4 = this.@__BuildControlpracticeImage();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
</div>"));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void @FrameworkInitialize()
        {
            // The base runs first, then the resource pointer is set, and then the tree is built,
            // so every child field is filled before Page_Init and Page_Load use them.
            base.FrameworkInitialize();
            this.@SetStringResourcePointer(global::ASP.controls_practiceimagemanager_ascx.@__stringResource, 0);
            this.@__BuildControlTree(this);
        }
        
    }
}
