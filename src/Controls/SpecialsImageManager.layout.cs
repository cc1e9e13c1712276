/*
 * Builds the markup of the specials image manager on top of Controls_SpecialsImageManager. It
 * creates a file input, an upload link and an image, and stores each in the protected field of the
 * same name. FrameworkInitialize builds the tree in page order: a literal caption, the file input,
 * the link, line breaks, then the image. The caption here is plain literal text rather than a
 * server control, so code cannot change it. There is also no wrapping div. The upload link is
 * wired to Button1_Click and switches the form to multipart encoding in the browser before it
 * posts.
 */
namespace ASP
{    
    
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class controls_specialsimagemanager_ascx : global::Controls_SpecialsImageManager
    {
        /// <summary>
        /// Shared across instances; set on first construction so the resource setup runs only once
        /// per type.
        /// </summary>
        private static bool @__initialized;
        
        private static object @__stringResource;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public controls_specialsimagemanager_ascx() : 
                base()
        {
            // Gives the instance the location of its markup file, against which "~" URLs are
            // resolved.
            this.AppRelativeVirtualPath = "~/Controls/SpecialsImageManager.ascx";
            if ((global::ASP.controls_specialsimagemanager_ascx.@__initialized == false))
            {
                global::ASP.controls_specialsimagemanager_ascx.@__stringResource = null;
                global::ASP.controls_specialsimagemanager_ascx.@__initialized = true;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.FileUpload @__BuildControlFileUploadPic()
        {
            global::System.Web.UI.WebControls.FileUpload @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.FileUpload();
            this.@FileUploadPic = @__ctrl;
            // The skin is applied before the ID is set; unlike the practice version, no CssClass
            // is set afterwards, so any skin styling stays.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "FileUploadPic";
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
            // Without multipart encoding the browser sends only the file name, so no file bytes
            // would reach the server.
            @__ctrl.OnClientClick = "javascript:document.forms[0].encoding = \'multipart/form-data\';";
            @__ctrl.CssClass = "btnUpload fourcornerrndfive";
            // Routes the link's postback to the base class handler.
            @__ctrl.Click += new System.EventHandler(this.@Button1_Click);
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlImage @__BuildControlprofessionalImage()
        {
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlImage();
            // The field is assigned here so base class code can change the source and visibility
            // later.
            this.@professionalImage = @__ctrl;
            @__ctrl.ID = "professionalImage";
            // The image starts hidden with a source that carries no query string; it renders only
            // after code makes it visible.
            @__ctrl.Src = "~/SpecialsImage.aspx";
            @__ctrl.Visible = false;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width:100px");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.controls_specialsimagemanager_ascx @__ctrl)
        {
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The caption is fixed text, so it reads "Edit picture: " whatever the stored state
            // is.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"

<span>Edit picture: </span>
"));
            global::System.Web.UI.WebControls.FileUpload @__ctrl1;
            @__ctrl1 = this.@__BuildControlFileUploadPic();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
"));
            global::System.Web.UI.WebControls.LinkButton @__ctrl2;
            @__ctrl2 = this.@__BuildControlbtnUpload();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
<br/><br/>
"));
            // Added last, with no closing markup after it.
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl3;
            @__ctrl3 = this.@__BuildControlprofessionalImage();
            @__parser.AddParsedSubObject(@__ctrl3);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void @FrameworkInitialize()
        {
            // Building the tree after base initialisation means every child field exists before
            // page events run.
            base.FrameworkInitialize();
            this.@SetStringResourcePointer(global::ASP.controls_specialsimagemanager_ascx.@__stringResource, 0);
            this.@__BuildControlTree(this);
        }
    }
}
