/*
 * Builds the crop control's control tree and writes its markup and script. A panel holds a preview
 * image, a target image, eleven hidden inputs and Save and Cancel buttons, and two hidden Image
 * controls follow it. When the panel renders, a custom render method places each child by its
 * index. It then emits a script that, on document ready, loads the image into the target, attaches
 * a Jcrop selector to it and copies each selection into the four field inputs. Those hidden inputs
 * carry the state between browser and server: their values go back with the postback that either
 * button starts.
 */
namespace ASP {
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class controls_cropimage_ascx : global::Controls_CropImage {
        /// <summary>
        /// Static, so the setup block in the constructor runs for the first instance only; every
        /// later instance skips it.
        /// </summary>
        private static bool @__initialized;
        /// <summary>
        /// Handed to SetStringResourcePointer in FrameworkInitialize; the only value assigned to it
        /// in this class is null.
        /// </summary>
        private static object @__stringResource;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public controls_cropimage_ascx() {
            this.AppRelativeVirtualPath = "~/Controls/CropImage.ascx";
            if (!global::ASP.controls_cropimage_ascx.@__initialized) {
                global::ASP.controls_cropimage_ascx.@__stringResource = null;
                global::ASP.controls_cropimage_ascx.@__initialized = true;
            }
        }

        /// <summary>
        /// Creates an img with an empty src and alt. It becomes child 0 of the panel, which the
        /// render method places in the first left-floated div; the shown script never sets its src.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlImage @__BuildControljcrop_panel_preview() {
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlImage();
            this.jcrop_panel_preview = @__ctrl;
            @__ctrl.ID = "jcrop_panel_preview";
            @__ctrl.Src = "";
            @__ctrl.Alt = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the crop target, child 1 of the panel. The script sets its src to imageUrl and
        /// attaches Jcrop to it by its ClientID, so renaming the ID changes every selector written
        /// for it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlImage @__BuildControljcrop_panel_target() {
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlImage();
            this.jcrop_panel_target = @__ctrl;
            @__ctrl.ID = "jcrop_panel_target";
            @__ctrl.Src = "";
            @__ctrl.Alt = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input starting at "550", child 2. The script reads it into a global at page load
        /// and writes that same value back at document ready.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlresizeWidth() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.resizeWidth = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "resizeWidth";
            @__ctrl.Value = "550";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input starting at "550", child 3, handled exactly like resizeWidth.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlresizeHeight() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.resizeHeight = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "resizeHeight";
            @__ctrl.Value = "550";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input starting at "1043", child 4. The script uses it as the width of the initial
        /// selection, as the upper bound in the selection clamp, and as the default fieldWidth when
        /// no selection was posted.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlpreviewWidth() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.previewWidth = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "previewWidth";
            @__ctrl.Value = "1043";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input starting at "292", child 5, the height counterpart of previewWidth in the
        /// initial selection, the clamp and the default fieldHeight.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlpreviewHeight() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.previewHeight = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "previewHeight";
            @__ctrl.Value = "292";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input starting at "0", child 6. The script reads it at load and in updatePreview,
        /// but none of its shown computations use the value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlpreviewX() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.previewX = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "previewX";
            @__ctrl.Value = "0";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input starting at "0", child 7, read the same way as previewX.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlpreviewY() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.previewY = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "previewY";
            @__ctrl.Value = "0";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input that renders empty, child 8. At document ready the script stores
        /// unescape(imageUrl) in it, so the displayed URL is posted back with the form.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlimageURL() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.imageURL = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "imageURL";
            @__ctrl.Value = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input for the selection's left edge, child 9. It starts at "0" and updatePreview
        /// overwrites it on every change, so the posted value is the last selection made.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlfieldX() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.fieldX = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "fieldX";
            @__ctrl.Value = "0";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input for the selection's top edge, child 10, written alongside fieldX.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlfieldY() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.fieldY = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "fieldY";
            @__ctrl.Value = "0";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input for the selection's width, child 11. When all four fields are zero or less
        /// at document ready, it is set to previewWidth.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlfieldWidth() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.fieldWidth = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "fieldWidth";
            @__ctrl.Value = "0";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input for the selection's height, child 12. When all four fields are zero or less
        /// at document ready, it is set to previewHeight.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlfieldHeight() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.fieldHeight = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "fieldHeight";
            @__ctrl.Value = "0";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates child 13. Clicking it submits the form with every hidden input and then raises
        /// saveCrop_Click on the server. The skin is applied before ID, text and class are
        /// assigned, so these explicit values override the skin's values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlsaveCrop() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.saveCrop = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "saveCrop";
            @__ctrl.Text = "Save";
            @__ctrl.CssClass = "rt";
            @__ctrl.Click += new System.EventHandler(this.saveCrop_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates child 14. It also submits all hidden inputs, and its click is handled by
        /// cancelCrop_Click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlcancelCrop() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.cancelCrop = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cancelCrop";
            @__ctrl.Text = "Cancel";
            @__ctrl.CssClass = "rt";
            @__ctrl.Click += new System.EventHandler(this.cancelCrop_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// The fifteen children are added in a fixed order, and the render method refers to them
        /// only by position, 0 through 14. Adding, removing or reordering a child here shifts every
        /// later index, so the wrong control renders in a slot, or Controls[14] throws once fewer
        /// than fifteen exist.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlcropPanel() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.cropPanel = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cropPanel";
            // Visible must stay true for any of the crop UI to reach the browser: a hidden panel
            // emits neither its children nor the script.
            @__ctrl.Visible = true;
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl1;
            @__ctrl1 = this.@__BuildControljcrop_panel_preview();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl2;
            @__ctrl2 = this.@__BuildControljcrop_panel_target();
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl3;
            @__ctrl3 = this.@__BuildControlresizeWidth();
            @__parser.AddParsedSubObject(@__ctrl3);
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl4;
            @__ctrl4 = this.@__BuildControlresizeHeight();
            @__parser.AddParsedSubObject(@__ctrl4);
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl5;
            @__ctrl5 = this.@__BuildControlpreviewWidth();
            @__parser.AddParsedSubObject(@__ctrl5);
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl6;
            @__ctrl6 = this.@__BuildControlpreviewHeight();
            @__parser.AddParsedSubObject(@__ctrl6);
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl7;
            @__ctrl7 = this.@__BuildControlpreviewX();
            @__parser.AddParsedSubObject(@__ctrl7);
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl8;
            @__ctrl8 = this.@__BuildControlpreviewY();
            @__parser.AddParsedSubObject(@__ctrl8);
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl9;
            @__ctrl9 = this.@__BuildControlimageURL();
            @__parser.AddParsedSubObject(@__ctrl9);
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl10;
            @__ctrl10 = this.@__BuildControlfieldX();
            @__parser.AddParsedSubObject(@__ctrl10);
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl11;
            @__ctrl11 = this.@__BuildControlfieldY();
            @__parser.AddParsedSubObject(@__ctrl11);
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl12;
            @__ctrl12 = this.@__BuildControlfieldWidth();
            @__parser.AddParsedSubObject(@__ctrl12);
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl13;
            @__ctrl13 = this.@__BuildControlfieldHeight();
            @__parser.AddParsedSubObject(@__ctrl13);
            global::System.Web.UI.WebControls.Button @__ctrl14;
            @__ctrl14 = this.@__BuildControlsaveCrop();
            @__parser.AddParsedSubObject(@__ctrl14);
            global::System.Web.UI.WebControls.Button @__ctrl15;
            @__ctrl15 = this.@__BuildControlcancelCrop();
            @__parser.AddParsedSubObject(@__ctrl15);
            // Setting a render delegate replaces the panel's default child rendering, so only what
            // __RendercropPanel writes appears inside the panel's tag.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RendercropPanel));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the layout divs, rendering each child by index in its slot, and then the script.
        /// Each element reference in the script uses a control's ClientID rather than its ID, so
        /// the script finds the element whatever naming-container prefix the page adds.
        /// </summary>
        private void @__RendercropPanel(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("> \r\n\r\n\t\t\t");
            __w.Write("\r\n \t\t\t<div class=\"setup left\">\r\n\t\t\t\t\r\n\t\t\t\t<div class=\"left\" style=\"margin-right:10px; white-space:nowrap;\" >\r\n                    ");
            // Index 0, the preview image, goes in the no-wrap left column.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t</div>\r\n\t\t\t\t<div class=\"left\">\r\n\r\n\t\t\t\t\t");
            // Index 1, the crop target, goes in the middle column.
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t</div>\r\n\t\t\t\t<div class=\"left\" style=\"margin-left:100px;\" >\r\n\r\n\t\t\t\t\t");
            // Indexes 2 to 12 are the eleven hidden inputs, written one after another in the right
            // column; being hidden, they take no layout space.
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t\t");
            parameterContainer.Controls[3].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t\t");
            parameterContainer.Controls[4].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t\t");
            parameterContainer.Controls[5].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t\t");
            parameterContainer.Controls[6].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t\t");
            parameterContainer.Controls[7].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t\t");
            parameterContainer.Controls[8].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t\t");
            parameterContainer.Controls[9].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t\t");
            parameterContainer.Controls[10].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t\t");
            parameterContainer.Controls[11].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t\t");
            parameterContainer.Controls[12].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t\t<div class=\"button\">\r\n\t\t\t\t\t\t");
            // Indexes 13 and 14 are Save and Cancel, inside the button div.
            parameterContainer.Controls[13].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[14].RenderControl(__w);
            // Before document ready, six hidden values are read as strings into page globals; the
            // ready handler and the Jcrop options below use these globals, not the inputs.
            __w.Write("\r\n\t\t\t\t\t</div>\r\n\t\t\t\t</div>\r\n\t\t\t<br style=\"clear:both;\" />\r\n                    </div>\r\n                 <script type=\"text/javascript\">\r\n                 \t/* start dim - change here */\r\n                 \tvar previewX = document.getElementById(\'");
            __w.Write(previewX.ClientID);
            __w.Write("').value;\r\n                 \tvar previewY = document.getElementById('");
            __w.Write(previewY.ClientID);
            __w.Write("').value;\r\n                 \tvar previewWidth = document.getElementById('");
            __w.Write(previewWidth.ClientID);
            __w.Write("').value;\r\n                 \tvar previewHeight = document.getElementById('");
            __w.Write(previewHeight.ClientID);
            __w.Write("').value;\r\n                 \tvar resizeWidth = document.getElementById('");
            __w.Write(resizeWidth.ClientID);
            __w.Write("').value;\r\n                 \tvar resizeHeight = document.getElementById(\'");
            __w.Write(resizeHeight.ClientID);
            __w.Write(@"').value;
                 	/* end dim - change here */

                 	
                 	$(document).ready(
						function ()
						{
							document.getElementById('");
            // Reads the script variable imageUrl, which must already be defined when the ready
            // handler runs; if it is not, a ReferenceError stops every step after this one.
            __w.Write(imageURL.ClientID);
            __w.Write("').value = unescape(imageUrl);\r\n\r\n                 \t\tdocument.getElementById('");
            // Writes the previously read values straight back into their inputs, so they are
            // unchanged unless something altered the inputs before ready.
            __w.Write(previewWidth.ClientID);
            __w.Write("').value = previewWidth;\r\n                 \t\tdocument.getElementById(\'");
            __w.Write(previewHeight.ClientID);
            __w.Write("').value = previewHeight;\r\n                 \t\tdocument.getElementById(\'");
            __w.Write(resizeWidth.ClientID);
            __w.Write("').value = resizeWidth;\r\n                 \t\tdocument.getElementById(\'");
            __w.Write(resizeHeight.ClientID);
            // parseInt("0") gives 0, while an empty value gives NaN, and NaN <= 0 is false, so any
            // empty field skips the default below.
            __w.Write("').value = resizeHeight;\r\n\r\n                 \t\tvar fieldX = parseInt(document.getElementById(\'");
            __w.Write(fieldX.ClientID);
            __w.Write("').value);\r\n                 \t\tvar fieldY = parseInt(document.getElementById('");
            __w.Write(fieldY.ClientID);
            __w.Write("').value);\r\n                 \t\tvar fieldWidth = parseInt(document.getElementById('");
            __w.Write(fieldWidth.ClientID);
            __w.Write("').value);\r\n                 \t\tvar fieldHeight = parseInt(document.getElementById('");
            __w.Write(fieldHeight.ClientID);
            __w.Write(@"').value);

                 		if (fieldX <= 0 && fieldY <= 0 && fieldWidth <= 0 && fieldHeight <= 0)
                 		{
                 			document.getElementById('");
            // The default applies only when all four fields are zero or less. Initial values
            // 0,0,0,0 become 0,0,1043,292; if even one field is positive, all four posted values
            // are kept.
            __w.Write(fieldX.ClientID);
            __w.Write("').value = 0;\r\n                 \t\t\tdocument.getElementById('");
            __w.Write(fieldY.ClientID);
            __w.Write("').value = 0;\r\n                 \t\t\tdocument.getElementById('");
            __w.Write(fieldWidth.ClientID);
            __w.Write("').value = previewWidth;\r\n                 \t\t\tdocument.getElementById(\'");
            __w.Write(fieldHeight.ClientID);
            __w.Write("').value = previewHeight;\r\n                 \t\t}\r\n\r\n                 \t\t$(\"#");
            // Shows the image in the crop target and also sets the src of an element with a fixed,
            // hard-coded id outside this control.
            __w.Write(jcrop_panel_target.ClientID);
            __w.Write("\").attr(\"src\", imageUrl);\r\n                 \t\t$(\"#ctl00_ContentPlaceHolder1_officeProfile_CoverImage\").attr(\"src\", imageUrl);\r\n                 \t\tvar jcrop_api, boundx, boundy;\r\n                 \t\t$(\"#");
            // Jcrop keeps the selection at aspect ratio 2.09 inside a box 555 wide and 555 /
            // 2.09635 ≈ 264.75 high. It selects and then animates to
            // 0,0,previewWidth,previewHeight, and it records the bounds in boundx and boundy.
            __w.Write(jcrop_panel_target.ClientID);
            __w.Write(@""").Jcrop({
							onChange: updatePreview,
							onSelect: updatePreview,
							setSelect: [ 0, 0, previewWidth, previewHeight ],
							aspectRatio: 2.09 / 1, width: 555, height: (555 / (2.09635/1))

						},function(){
							jcrop_api = this;
							jcrop_api.animateTo([0,0,previewWidth, previewHeight]);

							var bounds = this.getBounds();
			                boundx = bounds[0];
			                boundy = bounds[1];
						});
						function updatePreview(c)
						{
							if (parseInt(c.w) > 0)
							{
				                var previewX = document.getElementById('");
            // updatePreview ignores selections whose width parses to zero or less, then rereads
            // the preview values as strings; comparing them with the numeric c.w and c.h converts
            // them to numbers.
            __w.Write(previewX.ClientID);
            __w.Write(@"').value;
				                var previewY = document.getElementById('");
            __w.Write(previewY.ClientID);
            __w.Write(@"').value;
				                var previewWidth = document.getElementById('");
            __w.Write(previewWidth.ClientID);
            __w.Write(@"').value;
				                var previewHeight = document.getElementById('");
            __w.Write(previewHeight.ClientID);
            __w.Write(@"').value;
				                var fieldX = document.getElementById('");
            // These four variables hold the input elements themselves, not their values, and
            // shadow the page globals of the same names inside updatePreview.
            __w.Write(fieldX.ClientID);
            __w.Write("');\r\n                 \t\t\t\tvar fieldY = document.getElementById('");
            __w.Write(fieldY.ClientID);
            __w.Write("');\r\n                 \t\t\t\tvar fieldWidth = document.getElementById('");
            __w.Write(fieldWidth.ClientID);
            __w.Write("');\r\n                 \t\t\t\tvar fieldHeight = document.getElementById('");
            __w.Write(fieldHeight.ClientID);
            // A negative origin, or a width or height reaching the preview size, resets to the
            // full preview rectangle. For example, x 0, y 0, w 1043, h 200 with previewWidth
            // "1043" gives w >= 1043, so the stored selection becomes 0,0,1043,292.
            __w.Write(@"');

				                if (c.x < 0 || c.y < 0 || c.w >= previewWidth || c.h >= previewHeight)
				                {
				                	c.x = 0;
				                	c.y = 0;
				                	c.w = previewWidth;
				                	c.h = previewHeight;
				                }
				                
				                document.getElementById('");
            // The possibly clamped selection is stored in the hidden fields, which Save or Cancel
            // then posts.
            __w.Write(fieldX.ClientID);
            __w.Write("').value = c.x;\r\n\t\t\t\t\tdocument.getElementById(\'");
            __w.Write(fieldY.ClientID);
            __w.Write("').value = c.y;\r\n\t\t\t\t    document.getElementById(\'");
            __w.Write(fieldWidth.ClientID);
            __w.Write("').value = c.w;\r\n\t\t\t\t    document.getElementById(\'");
            __w.Write(fieldHeight.ClientID);
            // A separate Image loads the target's src; when it has loaded, boundx and boundy are
            // overwritten with the target element's current size. Whichever of this handler and
            // the Jcrop callback runs last sets the final values.
            __w.Write("').value = c.h;\r\n\t\t\t    }\r\n\t\t    }\r\n\r\n\t\t    var image = new Image();\r\n\t\t    image.onload = function(){\r\n\t\t    \tboundx = $(\"#");
            __w.Write(jcrop_panel_target.ClientID);
            __w.Write("\").width();\r\n\t            boundy = $(\"#");
            __w.Write(jcrop_panel_target.ClientID);
            __w.Write("\").height();\r\n\t\t    }\r\n\t\t    image.src = $(\"#");
            __w.Write(jcrop_panel_target.ClientID);
            __w.Write("\").attr(\"src\");\r\n\r\n\r\n\t        ");
            // Closes the function passed to $(document).ready, which the script opened earlier.
            __w.Write("});");
            __w.Write("\r\n                 </script>\r\n         ");
        }
        
        /// <summary>
        /// Starts invisible with an empty URL, so it renders nothing until Visible is set to true
        /// elsewhere.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Image @__BuildControlimage() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.image = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "image";
            @__ctrl.ImageUrl = "";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Starts invisible with an empty URL, like image, and renders nothing until made visible.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Image @__BuildControlimageCropped() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.imageCropped = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imageCropped";
            @__ctrl.ImageUrl = "";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the panel, then image and imageCropped, with whitespace literals between them.
        /// These are children of the control itself, so they do not shift the panel's indexes 0 to
        /// 14.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.controls_cropimage_ascx @__ctrl) {
            global::System.Web.UI.WebControls.Panel @__ctrl1;
            @__ctrl1 = this.@__BuildControlcropPanel();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n\t\t"));
            global::System.Web.UI.WebControls.Image @__ctrl2;
            @__ctrl2 = this.@__BuildControlimage();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            global::System.Web.UI.WebControls.Image @__ctrl3;
            @__ctrl3 = this.@__BuildControlimageCropped();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// The base class initializes first, then the string resource is registered, and the tree
        /// is built last. The hidden inputs and buttons therefore exist when posted values and
        /// click events are processed later in the request.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            SetStringResourcePointer(@__stringResource, 0);
            @__BuildControlTree(this);
        }
    }
}
