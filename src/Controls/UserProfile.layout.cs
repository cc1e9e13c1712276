/*
 * Builds the control tree and HTML for a profile widget: an icon that opens a modal jQuery UI
 * dialog with six tabs for account details, pets, appointments, reviews, contact and pet records.
 * FrameworkInitialize calls __BuildControlTree, whose builder methods each create one control,
 * store the named ones in fields such as firstnameTxt, and add them as children in markup order.
 * Two render delegates, __Render__control1 and __Renderaccwin, write the static HTML and script
 * and render children by their index in Controls, so build order and those indexes must stay in
 * step. Template contents for UpdatePanels and ListViews are built by the framework through
 * BuildTemplateMethod delegates, and data-bound literals fill each row from Eval as its ListView
 * binds. Client script posts back to this control's UniqueID to cancel appointments and load pets,
 * and two image buttons raise server clicks handled by saveProfileBtn_Click and
 * ImageButton4_Click.
 */
namespace ASP {
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// The class declares none of the control fields it assigns, such as firstnameTxt or
    /// lstv_savedpets, nor the click handlers saveProfileBtn_Click and ImageButton4_Click, so these
    /// are inherited from Controls_UserProfile. The builders here only create controls and assign
    /// those fields, so base-class code can use the fields only after FrameworkInitialize has built
    /// the tree.
    /// </summary>
    [CompilerGlobalScopeAttribute()]
    public class controls_userprofile_ascx : Controls_UserProfile {
        
        /// <summary>
        /// Static, so every instance in the application domain shares it: the first constructor
        /// sets it, and later instances skip the one-time setup.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// The first constructor sets it to null once, and FrameworkInitialize reads it; nothing
        /// else in this class writes it.
        /// </summary>
        private static object @__stringResource;

        /// <summary>
        /// Records the control's own app-relative path first, because the framework derives the
        /// directory for resolving ~/ paths, such as the image sources below, from it. The static
        /// block after it runs only for the first instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public controls_userprofile_ascx() {
            this.AppRelativeVirtualPath = "~/Controls/UserProfile.ascx";
            if ((global::ASP.controls_userprofile_ascx.@__initialized == false)) {
                global::ASP.controls_userprofile_ascx.@__stringResource = null;
                global::ASP.controls_userprofile_ascx.@__initialized = true;
            }
        }

        /// <summary>
        /// Builds the account icon that opens the dialog. It is child 0 of this control and renders
        /// straight after the script in __Render__control1, whose ready handler binds its click
        /// through ImgProfile.ClientID, so this field must be assigned here before rendering.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlImage @__BuildControlImgProfile() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlImage();
            this.ImgProfile = @__ctrl;
            // The ~/ prefix is resolved against the application root at render time, so an
            // application mounted at /app gets /app/elements2/b_account.png.
            @__ctrl.Src = "~/elements2/b_account.png";
            @__ctrl.ID = "ImgProfile";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "myaccount_img");
            return @__ctrl;
        }

        /// <summary>
        /// First-name box in the Account tab and child 0 of accwin. firstnameTxtValidator finds it
        /// through the ID string set below, so that ID and the validator's ControlToValidate must
        /// change together.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControlfirstnameTxt() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.firstnameTxt = @__ctrl;
            // Applies the page's stylesheet-theme skin first, so the properties set afterwards
            // override whatever the skin set. Moving this call below them would let the skin win
            // instead.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.ID = "firstnameTxt";
            // The doubled space makes no difference in HTML: the element still gets the two
            // classes txt and profiledialogtxt, the same pair as the other boxes.
            @__ctrl.CssClass = "txt  profiledialogtxt";
            return @__ctrl;
        }
        
        /// <summary>
        /// Requires firstnameTxt. The check trims the text and compares it with the default empty
        /// InitialValue, so empty or whitespace-only input fails and shows a red asterisk. It is
        /// child 1 of accwin and renders straight after the box.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlfirstnameTxtValidator() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.firstnameTxtValidator = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "firstnameTxtValidator";
            // Looked up by ID in the same naming container when the validator runs. If no control
            // has this ID, the validator throws rather than passing.
            @__ctrl.ControlToValidate = "firstnameTxt";
            @__ctrl.ErrorMessage = "*";
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            // Only postbacks made with this exact group name run this check. In this tree that
            // group is carried by saveProfileBtn, the other three account validators and
            // CompareValidator1.
            @__ctrl.ValidationGroup = "ownwerinfovalidte";
            return @__ctrl;
        }

        /// <summary>
        /// Last-name box, child 2 of accwin, watched by RequiredFieldValidator1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControllastnameTxt() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.lastnameTxt = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.ID = "lastnameTxt";
            @__ctrl.CssClass = "txt profiledialogtxt";
            return @__ctrl;
        }
        
        /// <summary>
        /// Same rule as firstnameTxtValidator, applied to lastnameTxt. As child 3 of accwin,
        /// __Renderaccwin places its asterisk beside the last-name box.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator1() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator1";
            @__ctrl.ControlToValidate = "lastnameTxt";
            @__ctrl.ErrorMessage = "*";
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.ValidationGroup = "ownwerinfovalidte";
            return @__ctrl;
        }

        /// <summary>
        /// Email box, child 4 of accwin. RequiredFieldValidator2 only checks that it is not blank,
        /// so any non-empty text passes on the client.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControlemailTxt() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.emailTxt = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.ID = "emailTxt";
            @__ctrl.CssClass = "txt profiledialogtxt";
            return @__ctrl;
        }
        
        /// <summary>
        /// Presence check for emailTxt in the account group; child 5 of accwin.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator2() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator2";
            @__ctrl.ControlToValidate = "emailTxt";
            @__ctrl.ErrorMessage = "*";
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.ValidationGroup = "ownwerinfovalidte";
            return @__ctrl;
        }

        /// <summary>
        /// Phone box, child 6 of accwin. RequiredFieldValidator3 requires it, so a blank phone
        /// stops the save button for the whole Account tab.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControlphoneTxt() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.phoneTxt = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.ID = "phoneTxt";
            @__ctrl.CssClass = "txt profiledialogtxt";
            return @__ctrl;
        }
        
        /// <summary>
        /// Presence check for phoneTxt in the account group; child 7 of accwin.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator3() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator3";
            @__ctrl.ControlToValidate = "phoneTxt";
            @__ctrl.ErrorMessage = "*";
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.ValidationGroup = "ownwerinfovalidte";
            return @__ctrl;
        }

        /// <summary>
        /// First of the two choices under Notify me by:, child 8 of accwin. The two check boxes are
        /// independent, so both, one or neither may be ticked. Text is the label the check box
        /// renders beside itself.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlemailCheckBox() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.emailCheckBox = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.ID = "emailCheckBox";
            @__ctrl.CssClass = "up-checkbox";
            @__ctrl.Text = "Email";
            return @__ctrl;
        }

        /// <summary>
        /// Second notification choice, child 9 of accwin, labelled Phone Text Message.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlsmsTextCheckBox() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.smsTextCheckBox = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.ID = "smsTextCheckBox";
            @__ctrl.CssClass = "up-checkbox";
            @__ctrl.Text = "Phone Text Message";
            return @__ctrl;
        }

        /// <summary>
        /// Old-password box, child 10 of accwin. No validator watches it here, so the account can
        /// be saved while it is empty.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControloldPassTxt() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.oldPassTxt = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.ID = "oldPassTxt";
            @__ctrl.CssClass = "txt profiledialogtxt";
            // Password mode renders an input of type password, and the box does not write its text
            // back into the page after a postback. As a result, all three password boxes come back
            // empty after each round trip.
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            return @__ctrl;
        }

        /// <summary>
        /// New-password box, child 11 of accwin; CompareValidator1 uses it as the reference value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControlnewPassTxt() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.newPassTxt = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.ID = "newPassTxt";
            @__ctrl.CssClass = "txt profiledialogtxt";
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            return @__ctrl;
        }

        /// <summary>
        /// Confirm-password box, child 12 of accwin; it is the control CompareValidator1 validates.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControlnewPassTxt2() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.newPassTxt2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.ID = "newPassTxt2";
            @__ctrl.CssClass = "txt profiledialogtxt";
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            return @__ctrl;
        }

        /// <summary>
        /// Checks that the confirm box equals the new box using the default string equality: abc
        /// against abc passes, abc against abC fails. If newPassTxt2 is empty the check is skipped
        /// and counts as passing, as for every validator other than RequiredFieldValidator. Child
        /// 13 of accwin.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator @__BuildControlCompareValidator1() {
            System.Web.UI.WebControls.CompareValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CompareValidator();
            this.CompareValidator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "CompareValidator1";
            @__ctrl.ErrorMessage = "Passwords does not match!";
            @__ctrl.ControlToValidate = "newPassTxt2";
            @__ctrl.ControlToCompare = "newPassTxt";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "float: right;");
            @__ctrl.ValidationGroup = "ownwerinfovalidte";
            return @__ctrl;
        }

        /// <summary>
        /// Account save button, child 14 of accwin. A click runs the updateprofile script first,
        /// then client validation of its group, and only a valid form posts back.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ImageButton @__BuildControlsaveProfileBtn() {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ImageButton();
            this.saveProfileBtn = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "saveProfileBtn";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Text", "Save Settings");
            @__ctrl.ImageUrl = "~/img/userprofile/savebutton.jpg";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "float: right;");
            // Validates only the ownwerinfovalidte group: the four required account fields and the
            // password comparison. Pet and message validators belong to other groups and never
            // stop this button.
            @__ctrl.ValidationGroup = "ownwerinfovalidte";
            @__ctrl.OnClientClick = "updateprofile(this);";
            @__ctrl.CssClass = "action-button";
            // Each request builds a fresh tree and this line runs on every build, so every
            // postback instance has the server Click handler attached.
            @__ctrl.Click += new System.Web.UI.ImageClickEventHandler(this.saveProfileBtn_Click);
            return @__ctrl;
        }

        /// <summary>
        /// Confirmation label, child 15 of accwin. While Visible is false the framework renders
        /// nothing for it, not even an empty span, until server code makes it visible.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlsaveProfileInfo() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.saveProfileInfo = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "saveProfileInfo";
            @__ctrl.Visible = false;
            @__ctrl.Text = "Saved!";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "float: right;\r\n                margin: 5px;");
            return @__ctrl;
        }

        /// <summary>
        /// Hidden input inside the pet panel's template. resetpetinfoform clears it together with
        /// the visible inputs, because its selector includes input:hidden.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlcurrentpetid() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.currentpetid = @__ctrl;
            // Makes this user control the template owner, so paths such as ~/ resolve against this
            // control's directory. Most builders for template content set this in the same way.
            @__ctrl.TemplateControl = this;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "currentpetid";
            return @__ctrl;
        }

        /// <summary>
        /// Placeholder row for lstv_savedpets. itemPlaceholder is the ListView's default
        /// ItemPlaceholderID, so at binding time the list replaces this li with its rows. Renaming
        /// the ID without also setting ItemPlaceholderID leaves the ListView unable to find it, and
        /// it throws.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("li");
            @__ctrl.ID = "itemPlaceholder";
            return @__ctrl;
        }

        /// <summary>
        /// Ordered-list wrapper for the saved pets. The placeholder inside marks where rows go; the
        /// whitespace literals around it only format the output.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("ol");
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "Ul1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "savedpetlist");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            return @__ctrl;
        }

        /// <summary>
        /// Layout template body for lstv_savedpets. The ListView calls it through its
        /// BuildTemplateMethod delegate and passes its own container, so each call adds a fresh ol
        /// to that container, not to this control.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control3(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        "));
        }

        /// <summary>
        /// One saved-pet link, built from five static strings with four bound values between them:
        /// static 0, value 0, static 1, value 1, and so on to static 4. A pet with id 7, name Max,
        /// type Dog and gender Male renders as an a tag calling loadpetinformation("7") with text
        /// Max - Dog (Male), plus line breaks.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control8() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(5, 4);
            @__ctrl.SetStaticString(0, "<a href=\"#\" onclick=\'loadpetinformation(\"");
            @__ctrl.SetStaticString(1, "\");\'>\r\n                                                ");
            @__ctrl.SetStaticString(2, "\r\n                                                -\r\n                                                ");
            @__ctrl.SetStaticString(3, "\r\n                                                (");
            @__ctrl.SetStaticString(4, ") </a>");
            // The bound slots stay empty until lstv_savedpets is data-bound; the handler then
            // fills them once per row.
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control8);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills one row. Eval reads the current row's data item from the binding context, so it
        /// works only while the ListView is binding and throws if called at any other time.
        /// </summary>
        public void @__DataBind__control8(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            System.Web.UI.WebControls.ListViewDataItem Container = ((System.Web.UI.WebControls.ListViewDataItem)(@__ctrl.BindingContainer));
            // The id goes into the loadpetinformation call as plain text. The name, type and
            // gender below pass through HtmlEncode, so a name such as A&B appears as A&amp;B in
            // the markup and as A&B on screen.
            @__ctrl.SetDataBoundString(0, System.Convert.ToString(this.Eval("id"), System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(1, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(this.Eval("petname"), System.Globalization.CultureInfo.CurrentCulture)));
            // Each pet's PetType must be a PetType object, and its pettype member is the text
            // shown. A null PetType passes the cast but fails on the member access, so every bound
            // pet needs one.
            @__ctrl.SetDataBoundString(2, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(((PetType)(this.Eval("PetType"))).pettype, System.Globalization.CultureInfo.CurrentCulture)));
            @__ctrl.SetDataBoundString(3, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(this.Eval("gender"), System.Globalization.CultureInfo.CurrentCulture)));
        }

        /// <summary>
        /// Row element for one saved pet. Each row is built inside its own ListViewDataItem, which
        /// is a naming container, so the repeated ID Li3 still gives every row a distinct client
        /// id.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("li");
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "Li3";
            System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control8();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }

        /// <summary>
        /// Item template body for lstv_savedpets; the ListView calls it once per data row with that
        /// row's container.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control6(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control7();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        "));
        }

        /// <summary>
        /// Saved-pets list. It has no EmptyDataTemplate, so when bound to an empty source it
        /// renders nothing, not even the ol from its layout.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListView @__BuildControllstv_savedpets() {
            System.Web.UI.WebControls.ListView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListView();
            this.lstv_savedpets = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.LayoutTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control3));
            // A bindable template with no extractor is one-way: rows display values through the
            // binding handler, and nothing is read back for two-way binding.
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control6), null);
            @__ctrl.ID = "lstv_savedpets";
            return @__ctrl;
        }

        /// <summary>
        /// Pet-name box beside the Name: label in the pet panel; RequiredFieldValidator7 requires
        /// it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxt_petname() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txt_petname = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.ID = "txt_petname";
            @__ctrl.CssClass = "txt profiledialogtxt";
            return @__ctrl;
        }
        
        /// <summary>
        /// Pet validators use Dynamic display, so a passing one takes no space and its asterisk
        /// appears only on failure. The account validators keep the default Static display, which
        /// reserves the space in advance. Every validator in petInfoValidationGroup is checked by
        /// ImageButton4, the only button carrying that group.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator7() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator7 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator7";
            @__ctrl.ControlToValidate = "txt_petname";
            @__ctrl.ErrorMessage = "*";
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.ValidationGroup = "petInfoValidationGroup";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            return @__ctrl;
        }

        /// <summary>
        /// Pet-type items come from the bound source: each shows its pettype field and posts its
        /// id. No validator watches the list, and a drop-down with items always has one selected,
        /// the first by default.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddl_pettype() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddl_pettype = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddl_pettype";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "up_dropdown");
            @__ctrl.DataTextField = "pettype";
            @__ctrl.DataValueField = "id";
            return @__ctrl;
        }

        /// <summary>
        /// Date-of-birth box. Only RequiredFieldValidator9 watches it, so any non-blank text passes
        /// the client check.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxt_petdob() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txt_petdob = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.ID = "txt_petdob";
            @__ctrl.CssClass = "txt profiledialogtxt";
            return @__ctrl;
        }
        
        /// <summary>
        /// Presence check for txt_petdob in the pet group.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator9() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator9 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator9";
            @__ctrl.ControlToValidate = "txt_petdob";
            @__ctrl.ErrorMessage = "*";
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.ValidationGroup = "petInfoValidationGroup";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            return @__ctrl;
        }

        /// <summary>
        /// Weight box watched by two validators: RequiredFieldValidator10 for presence and
        /// RegularExpressionValidator1 for form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxt_weight() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txt_weight = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.ID = "txt_weight";
            @__ctrl.CssClass = "txt profiledialogtxt";
            return @__ctrl;
        }
        
        /// <summary>
        /// Catches a blank weight, which RegularExpressionValidator1 lets through because it skips
        /// empty input.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator10() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator10 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator10";
            @__ctrl.ControlToValidate = "txt_weight";
            @__ctrl.ErrorMessage = "*";
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.ValidationGroup = "petInfoValidationGroup";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            return @__ctrl;
        }

        /// <summary>
        /// Allows up to five digits, optionally followed by a point and one or two digits. 12,
        /// 12.5, .5 and 99999.99 pass; 123456, 12.345, 1,5 and -3 fail. Empty text is not checked
        /// here at all; RequiredFieldValidator10 handles that case.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RegularExpressionValidator @__BuildControlRegularExpressionValidator1() {
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RegularExpressionValidator();
            this.RegularExpressionValidator1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RegularExpressionValidator1";
            @__ctrl.ErrorMessage = "Enter valid number";
            @__ctrl.ValidationExpression = "^\\d{0,5}(\\.\\d{1,2})?$";
            @__ctrl.ControlToValidate = "txt_weight";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.ValidationGroup = "petInfoValidationGroup";
            return @__ctrl;
        }

        /// <summary>
        /// Fixed gender option whose posted value equals its text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control9() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Male";
            @__ctrl.Text = "Male";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control10() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Female";
            @__ctrl.Text = "Female";
            return @__ctrl;
        }

        /// <summary>
        /// A plain HTML select with two fixed options, not bound to data. Male comes first, so it
        /// is selected by default, and resetpetinfoform's selectedIndex 0 returns the list to it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlSelect @__BuildControlddl_gender() {
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlSelect();
            this.ddl_gender = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "ddl_gender";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "up_dropdown");
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control9();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control10();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }

        /// <summary>
        /// Breed items come from the bound source, with text from breedname and value from id. Like
        /// the type list, no validator watches it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddl_breed() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddl_breed = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddl_breed";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "up_dropdown");
            @__ctrl.DataTextField = "breedname";
            @__ctrl.DataValueField = "id";
            return @__ctrl;
        }

        /// <summary>
        /// Box beside the Immunizations: label; RequiredFieldValidator11 requires it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxt_immuni() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txt_immuni = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.ID = "txt_immuni";
            @__ctrl.CssClass = "txt profiledialogtxt";
            return @__ctrl;
        }
        
        /// <summary>
        /// Presence check for txt_immuni in the pet group.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator11() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator11 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator11";
            @__ctrl.ControlToValidate = "txt_immuni";
            @__ctrl.ErrorMessage = "*";
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.ValidationGroup = "petInfoValidationGroup";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            return @__ctrl;
        }

        /// <summary>
        /// Free-text box beside the Spayed/neutered: label, not a fixed choice;
        /// RequiredFieldValidator8 requires it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxt_spayed() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txt_spayed = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.ID = "txt_spayed";
            @__ctrl.CssClass = "txt profiledialogtxt";
            return @__ctrl;
        }
        
        /// <summary>
        /// Presence check for txt_spayed. The numbers in validator IDs do not follow screen order,
        /// so pair validators with boxes by ControlToValidate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator8() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator8 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator8";
            @__ctrl.ControlToValidate = "txt_spayed";
            @__ctrl.ErrorMessage = "*";
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.ValidationGroup = "petInfoValidationGroup";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            return @__ctrl;
        }

        /// <summary>
        /// Note area. Cols and Rows render as the textarea's cols and rows attributes, 20 by 2. No
        /// validator watches it, and resetpetinfoform clears it because its selector includes
        /// textarea.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTextArea @__BuildControltxt_addanote() {
            System.Web.UI.HtmlControls.HtmlTextArea @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTextArea();
            this.txt_addanote = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "txt_addanote";
            @__ctrl.Cols = 20;
            @__ctrl.Rows = 2;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "add_a_note");
            return @__ctrl;
        }

        /// <summary>
        /// First upload button in the pet panel. It sets no ValidationGroup, so it only checks
        /// validators without a group; every validator in this tree has one, so none blocks its
        /// postback. The Text value is written as a plain HTML attribute, not as button text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ImageButton @__BuildControlbtn_petphotoupload() {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ImageButton();
            this.btn_petphotoupload = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btn_petphotoupload";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Text", "Save Settings");
            @__ctrl.ImageUrl = "~/img/userprofile/btn_upp.jpg";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "float: left;");
            @__ctrl.CssClass = "action-button";
            return @__ctrl;
        }

        /// <summary>
        /// Second upload button in the same row, set up like btn_petphotoupload apart from its
        /// image.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ImageButton @__BuildControlbtn_petrecordupload() {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ImageButton();
            this.btn_petrecordupload = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btn_petrecordupload";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Text", "Save Settings");
            @__ctrl.ImageUrl = "~/img/userprofile/btn_upr.jpg";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "float: left;");
            @__ctrl.CssClass = "action-button";
            return @__ctrl;
        }

        /// <summary>
        /// Add-pet button. Its script empties the pet form, and the button's own postback still
        /// follows because the script does not return false.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ImageButton @__BuildControlImageButton3() {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ImageButton();
            this.ImageButton3 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ImageButton3";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Text", "Save Settings");
            @__ctrl.ImageUrl = "~/img/userprofile/btn_aapp.jpg";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "float: left;");
            @__ctrl.CssClass = "action-button";
            @__ctrl.OnClientClick = "resetpetinfoform();";
            return @__ctrl;
        }

        /// <summary>
        /// Pet save button. It runs updatepetinformation first and validates
        /// petInfoValidationGroup; a valid postback raises Click on the server, handled by
        /// ImageButton4_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ImageButton @__BuildControlImageButton4() {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ImageButton();
            this.ImageButton4 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ImageButton4";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Text", "Save Settings");
            @__ctrl.ImageUrl = "~/img/userprofile/savebutton.jpg";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "float: right;");
            @__ctrl.ValidationGroup = "petInfoValidationGroup";
            @__ctrl.CssClass = "action-button";
            // This script runs before the validation and postback script that ASP.NET appends to
            // the button's onclick. updatepetinformation in __Render__control1 carries the reason
            // it cancels the native submit.
            @__ctrl.OnClientClick = "updatepetinformation(this);";
            @__ctrl.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton4_Click);
            return @__ctrl;
        }

        /// <summary>
        /// Content template for the pet panel. Children render in the order they are added, and
        /// each literal carries the table markup between controls. The sequence of
        /// AddParsedSubObject calls is therefore the visual layout: currentpetid, the saved-pet
        /// list, the form rows, then the buttons.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl1;
            @__ctrl1 = this.@__BuildControlcurrentpetid();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    <table>\r\n                        <tr>\r\n                            <td>\r\n                                <div class=\"deftext\">\r\n                                    Saved pets:</div>\r\n                                "));
            System.Web.UI.WebControls.ListView @__ctrl2;
            @__ctrl2 = this.@__BuildControllstv_savedpets();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </td>\r\n                            <td>\r\n                                <table>\r\n                                    <tr>\r\n                                        <td>\r\n                                            <div class=\"deftext\">\r\n                                                Name:</div>\r\n                                        </td>\r\n                                        <td>\r\n                                            "));
            System.Web.UI.WebControls.TextBox @__ctrl3;
            @__ctrl3 = this.@__BuildControltxt_petname();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl4;
            @__ctrl4 = this.@__BuildControlRequiredFieldValidator7();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        </td>\r\n                                    </tr>\r\n                                    <tr>\r\n                                        <td>\r\n                                            <div class=\"deftext\">\r\n                                                Type:</div>\r\n                                        </td>\r\n                                        <td>\r\n                                            "));
            System.Web.UI.WebControls.DropDownList @__ctrl5;
            @__ctrl5 = this.@__BuildControlddl_pettype();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        </td>\r\n                                    </tr>\r\n                                    <tr>\r\n                                        <td>\r\n                                            <div class=\"deftext\">\r\n                                                Date of birth:</div>\r\n                                        </td>\r\n                                        <td>\r\n                                            "));
            System.Web.UI.WebControls.TextBox @__ctrl6;
            @__ctrl6 = this.@__BuildControltxt_petdob();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl7;
            @__ctrl7 = this.@__BuildControlRequiredFieldValidator9();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        </td>\r\n                                    </tr>\r\n                                    <tr>\r\n                                        <td>\r\n                                            <div class=\"deftext\">\r\n                                                Weight:</div>\r\n                                        </td>\r\n                                        <td>\r\n                                            "));
            System.Web.UI.WebControls.TextBox @__ctrl8;
            @__ctrl8 = this.@__BuildControltxt_weight();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl9;
            @__ctrl9 = this.@__BuildControlRequiredFieldValidator10();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl10;
            @__ctrl10 = this.@__BuildControlRegularExpressionValidator1();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        </td>\r\n                                    </tr>\r\n                                    <tr>\r\n                                        <td>\r\n                                            <div class=\"deftext\">\r\n                                                Gender:</div>\r\n                                        </td>\r\n                                        <td>\r\n                                            "));
            System.Web.UI.HtmlControls.HtmlSelect @__ctrl11;
            @__ctrl11 = this.@__BuildControlddl_gender();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        </td>\r\n                                    </tr>\r\n                                    <tr>\r\n                                        <td>\r\n                                            <div class=\"deftext\">\r\n                                                Breed:</div>\r\n                                        </td>\r\n                                        <td>\r\n                                            "));
            System.Web.UI.WebControls.DropDownList @__ctrl12;
            @__ctrl12 = this.@__BuildControlddl_breed();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        </td>\r\n                                    </tr>\r\n                                    <tr>\r\n                                        <td>\r\n                                            <div class=\"deftext\">\r\n                                                Immunizations:</div>\r\n                                        </td>\r\n                                        <td>\r\n                                            "));
            System.Web.UI.WebControls.TextBox @__ctrl13;
            @__ctrl13 = this.@__BuildControltxt_immuni();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl14;
            @__ctrl14 = this.@__BuildControlRequiredFieldValidator11();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        </td>\r\n                                    </tr>\r\n                                    <tr>\r\n                                        <td>\r\n                                            <div class=\"deftext\">\r\n                                                Spayed/neutered:</div>\r\n                                        </td>\r\n                                        <td>\r\n                                            "));
            System.Web.UI.WebControls.TextBox @__ctrl15;
            @__ctrl15 = this.@__BuildControltxt_spayed();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl16;
            @__ctrl16 = this.@__BuildControlRequiredFieldValidator8();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        </td>\r\n                                    </tr>\r\n                                    <tr>\r\n                                        <td>\r\n                                            <div class=\"deftext\">\r\n                                                Note:</div>\r\n                                        </td>\r\n                                        <td>\r\n                                            "));
            System.Web.UI.HtmlControls.HtmlTextArea @__ctrl17;
            @__ctrl17 = this.@__BuildControltxt_addanote();
            @__parser.AddParsedSubObject(@__ctrl17);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        </td>\r\n                                    </tr>\r\n                                </table>\r\n                            </td>\r\n                        </tr>\r\n                    </table>\r\n                    <table>\r\n                        <tr>\r\n                            <td>\r\n                                "));
            System.Web.UI.WebControls.ImageButton @__ctrl18;
            @__ctrl18 = this.@__BuildControlbtn_petphotoupload();
            @__parser.AddParsedSubObject(@__ctrl18);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </td>\r\n                            <td>\r\n                                "));
            System.Web.UI.WebControls.ImageButton @__ctrl19;
            @__ctrl19 = this.@__BuildControlbtn_petrecordupload();
            @__parser.AddParsedSubObject(@__ctrl19);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </td>\r\n                            <td>\r\n                                "));
            System.Web.UI.WebControls.ImageButton @__ctrl20;
            @__ctrl20 = this.@__BuildControlImageButton3();
            @__parser.AddParsedSubObject(@__ctrl20);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td>\r\n                                </td>\r\n                                <td>\r\n                                    "));
            System.Web.UI.WebControls.ImageButton @__ctrl21;
            @__ctrl21 = this.@__BuildControlImageButton4();
            @__parser.AddParsedSubObject(@__ctrl21);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </td>\r\n                        </tr>\r\n                    </table>\r\n                "));
        }
        
        /// <summary>
        /// Pet panel, child 16 of accwin, shown in the Pets tab. In Conditional mode it refreshes
        /// during an asynchronous postback only when the postback comes from inside it or server
        /// code updates it. resetpetinfoform finds it in the browser by this control's ClientID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel @__BuildControlUpdatePanelPetinformation() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.UpdatePanelPetinformation = @__ctrl;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control2));
            @__ctrl.ID = "UpdatePanelPetinformation";
            @__ctrl.UpdateMode = System.Web.UI.UpdatePanelUpdateMode.Conditional;
            return @__ctrl;
        }

        /// <summary>
        /// Placeholder row for RepeaterFutureAppointments; its rows replace this li at binding
        /// time.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control14() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("li");
            @__ctrl.ID = "itemPlaceholder";
            return @__ctrl;
        }

        /// <summary>
        /// Layout list for upcoming appointments. The past list uses the same ID, fa_list, but the
        /// two stay distinct on the page because each ListView is its own naming container.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control13() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("ul");
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "fa_list";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "cls_fa_list");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control14();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            return @__ctrl;
        }

        /// <summary>
        /// Layout template body for RepeaterFutureAppointments.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control12(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control13();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
        }

        /// <summary>
        /// Markup for an upcoming appointment in even-numbered rows: reasons, start time and
        /// professional, then a cancel link. With id 42 the link's handler is
        /// canceltheappointment(42 ,this); return false;, where return false stops the # link from
        /// navigating.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control17() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(5, 4);
            @__ctrl.SetStaticString(0, "\r\n                                        <img src=\"img/app_clock.gif\" alt=\"clock\" class=\"clock\" />\r\n                                        <span>\r\n                                            ");
            @__ctrl.SetStaticString(1, "\r\n                                            at\r\n                                            ");
            @__ctrl.SetStaticString(2, "\r\n                                            with\r\n                                            ");
            @__ctrl.SetStaticString(3, "\r\n                                        </span><a href=\"#\" onclick=\"canceltheappointment(");
            @__ctrl.SetStaticString(4, " ,this);  return false;\"\r\n                                            class=\"cancellink\">\r\n                                            <img src=\"img/app_cancel.gif\" alt=\"Cancel\" />\r\n                                        </a>");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control17);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills one upcoming-appointment row from the current data item.
        /// </summary>
        public void @__DataBind__control17(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            System.Web.UI.WebControls.ListViewDataItem Container = ((System.Web.UI.WebControls.ListViewDataItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(this.Eval("reasonslist"), System.Globalization.CultureInfo.CurrentCulture)));
            // start must be a DateTime, and a null start fails the unboxing cast. The format gives
            // a 12-hour time with an AM/PM marker, then the full weekday, full month name,
            // two-digit day and year; for example, 14:05 becomes 02:05PM. Names and the marker
            // come from the current culture.
            @__ctrl.SetDataBoundString(1, System.Convert.ToString(((System.DateTime)(this.Eval("start"))).ToString("hh:mmtt, dddd, MMMM dd, yyyy"), System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(2, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(this.Eval("professionalname"), System.Globalization.CultureInfo.CurrentCulture)));
            // The id is placed unquoted inside the onclick script, so it must read as a JavaScript
            // literal; a numeric id such as 42 does.
            @__ctrl.SetDataBoundString(3, System.Convert.ToString(this.Eval("id"), System.Globalization.CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Row element for even-numbered rows, with no ID or class. Odd-numbered rows use the
        /// alt-list li from __BuildControl__control19.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control16() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("li");
            @__ctrl.TemplateControl = this;
            System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control17();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }

        /// <summary>
        /// Item template body for RepeaterFutureAppointments.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control15(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control16();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
        }

        /// <summary>
        /// Alternating-row copy of __BuildControl__control17 with the same pieces and slots. Any
        /// markup change must be made in both, or odd rows will differ from even ones.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control20() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(5, 4);
            @__ctrl.SetStaticString(0, "\r\n                                        <img src=\"img/app_clock.gif\" alt=\"clock\" class=\"clock\" />\r\n                                        <span>\r\n                                            ");
            @__ctrl.SetStaticString(1, "\r\n                                            at\r\n                                            ");
            @__ctrl.SetStaticString(2, "\r\n                                            with\r\n                                            ");
            @__ctrl.SetStaticString(3, "\r\n                                        </span><a href=\"#\" onclick=\"canceltheappointment(");
            @__ctrl.SetStaticString(4, " ,this); return false;\"\r\n                                            class=\"cancellink\">\r\n                                            <img src=\"img/app_cancel.gif\" alt=\"Cancel\" />\r\n                                        </a>");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control20);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same bindings as __DataBind__control17, applied to alternating rows.
        /// </summary>
        public void @__DataBind__control20(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            System.Web.UI.WebControls.ListViewDataItem Container = ((System.Web.UI.WebControls.ListViewDataItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(this.Eval("reasonslist"), System.Globalization.CultureInfo.CurrentCulture)));
            @__ctrl.SetDataBoundString(1, System.Convert.ToString(((System.DateTime)(this.Eval("start"))).ToString("hh:mmtt, dddd, MMMM dd, yyyy"), System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(2, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(this.Eval("professionalname"), System.Globalization.CultureInfo.CurrentCulture)));
            @__ctrl.SetDataBoundString(3, System.Convert.ToString(this.Eval("id"), System.Globalization.CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Alternating row element with class alt-list, so rows 1, 3, 5 and so on can be styled
        /// apart from rows 0, 2 and 4.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control19() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("li");
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "Li1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "alt-list");
            System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control20();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }

        /// <summary>
        /// Alternating-item template body for RepeaterFutureAppointments.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control18(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control19();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
        }

        /// <summary>
        /// Shown instead of the layout when the upcoming list is bound to an empty source.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control21(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    <div class=\"regtext appempty\">\r\n                                        No appointments</div>\r\n                                "));
        }

        /// <summary>
        /// Upcoming appointments. Rows alternate templates: with four appointments, rows 0 and 2
        /// use the plain li and rows 1 and 3 the alt-list li. An empty source shows the No
        /// appointments text from __BuildControl__control21.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListView @__BuildControlRepeaterFutureAppointments() {
            System.Web.UI.WebControls.ListView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListView();
            this.RepeaterFutureAppointments = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.LayoutTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control12));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control15), null);
            @__ctrl.AlternatingItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control18), null);
            @__ctrl.EmptyDataTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control21));
            @__ctrl.ID = "RepeaterFutureAppointments";
            return @__ctrl;
        }

        /// <summary>
        /// Placeholder row for RepeaterPastAppointments.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control24() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("li");
            @__ctrl.ID = "itemPlaceholder";
            return @__ctrl;
        }

        /// <summary>
        /// Layout list for past appointments, with the same shape and ID as the upcoming list's.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control23() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("ul");
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "fa_list";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "cls_fa_list");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control24();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            return @__ctrl;
        }

        /// <summary>
        /// Layout template body for RepeaterPastAppointments.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control22(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control23();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
        }

        /// <summary>
        /// Past-appointment markup: four static pieces around three values and no cancel link, so
        /// this control is sized (4, 3) rather than (5, 4).
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control27() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(4, 3);
            @__ctrl.SetStaticString(0, "\r\n                                        <img src=\"img/app_clock.gif\" alt=\"clock\" class=\"clock\" />\r\n                                        <span>\r\n                                            ");
            @__ctrl.SetStaticString(1, "\r\n                                            at\r\n                                            ");
            @__ctrl.SetStaticString(2, "\r\n                                            with\r\n                                            ");
            @__ctrl.SetStaticString(3, "\r\n                                        </span>");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control27);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills reasons, start and professional for a past appointment; these rows do not use the
        /// id.
        /// </summary>
        public void @__DataBind__control27(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            System.Web.UI.WebControls.ListViewDataItem Container = ((System.Web.UI.WebControls.ListViewDataItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(this.Eval("reasonslist"), System.Globalization.CultureInfo.CurrentCulture)));
            @__ctrl.SetDataBoundString(1, System.Convert.ToString(((System.DateTime)(this.Eval("start"))).ToString("hh:mmtt, dddd, MMMM dd, yyyy"), System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(2, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(this.Eval("professionalname"), System.Globalization.CultureInfo.CurrentCulture)));
        }

        /// <summary>
        /// Row element for even-numbered past appointments, with ID Li2 and no class.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control26() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("li");
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "Li2";
            System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control27();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control25(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control26();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
        }

        /// <summary>
        /// Alternating copy of __BuildControl__control27; keep the two in step.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control30() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(4, 3);
            @__ctrl.SetStaticString(0, "\r\n                                        <img src=\"img/app_clock.gif\" alt=\"clock\" class=\"clock\" />\r\n                                        <span>\r\n                                            ");
            @__ctrl.SetStaticString(1, "\r\n                                            at\r\n                                            ");
            @__ctrl.SetStaticString(2, "\r\n                                            with\r\n                                            ");
            @__ctrl.SetStaticString(3, "\r\n                                        </span>");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control30);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same bindings as __DataBind__control27, applied to alternating past rows.
        /// </summary>
        public void @__DataBind__control30(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            System.Web.UI.WebControls.ListViewDataItem Container = ((System.Web.UI.WebControls.ListViewDataItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(this.Eval("reasonslist"), System.Globalization.CultureInfo.CurrentCulture)));
            @__ctrl.SetDataBoundString(1, System.Convert.ToString(((System.DateTime)(this.Eval("start"))).ToString("hh:mmtt, dddd, MMMM dd, yyyy"), System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(2, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(this.Eval("professionalname"), System.Globalization.CultureInfo.CurrentCulture)));
        }

        /// <summary>
        /// Alternating past-appointment row with class alt-list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control29() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("li");
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "Li1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "alt-list");
            System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control30();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }

        /// <summary>
        /// Alternating-item template body for RepeaterPastAppointments.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control28(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control29();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
        }

        /// <summary>
        /// Text shown when the past list is bound to an empty source.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control31(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    <div class=\"regtext appempty\">\r\n                                        No appointments</div>\r\n                                "));
        }

        /// <summary>
        /// Past appointments, built like RepeaterFutureAppointments but with read-only rows.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListView @__BuildControlRepeaterPastAppointments() {
            System.Web.UI.WebControls.ListView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListView();
            this.RepeaterPastAppointments = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.LayoutTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control22));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control25), null);
            @__ctrl.AlternatingItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control28), null);
            @__ctrl.EmptyDataTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control31));
            @__ctrl.ID = "RepeaterPastAppointments";
            return @__ctrl;
        }
        
        /// <summary>
        /// Content template for the appointments panel, with the upcoming list above the past list,
        /// each under its heading.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control11(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    <div>\r\n                        <table>\r\n                            <tr>\r\n                                <td>\r\n                                    <div class=\"deftext\">\r\n                                        Upcoming appointments:</div>\r\n                                    "));
            System.Web.UI.WebControls.ListView @__ctrl1;
            @__ctrl1 = this.@__BuildControlRepeaterFutureAppointments();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                            <tr>\r\n                                <td>\r\n                                    <div class=\"deftext\">\r\n                                        Past appointments:</div>\r\n                                    "));
            System.Web.UI.WebControls.ListView @__ctrl2;
            @__ctrl2 = this.@__BuildControlRepeaterPastAppointments();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </table>\r\n                    </div>\r\n                "));
        }

        /// <summary>
        /// Makes the upcoming list an asynchronous trigger. No EventName is set, so any postback
        /// event raised by that control counts.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.AsyncPostBackTrigger @__BuildControl__control33() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            @__ctrl.ControlID = "RepeaterFutureAppointments";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the trigger to the panel's trigger collection. The panel builder calls this after
        /// setting its template.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control32(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            System.Web.UI.AsyncPostBackTrigger @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control33();
            @__ctrl.Add(@__ctrl1);
        }

        /// <summary>
        /// Appointments panel, child 17 of accwin, in the Appointments tab. It is Conditional, so
        /// besides postbacks from inside it, the trigger on RepeaterFutureAppointments also
        /// refreshes it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel @__BuildControlUpdatePanelAppointments() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.UpdatePanelAppointments = @__ctrl;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control11));
            @__ctrl.ID = "UpdatePanelAppointments";
            @__ctrl.UpdateMode = System.Web.UI.UpdatePanelUpdateMode.Conditional;
            this.@__BuildControl__control32(@__ctrl.Triggers);
            return @__ctrl;
        }

        /// <summary>
        /// Spinner shown while the appointments panel refreshes: 20 by 20 pixels, with a negative
        /// top margin that lifts it by its own height.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlImage @__BuildControl__control35() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlImage();
            @__ctrl.TemplateControl = this;
            @__ctrl.Alt = "...loading";
            @__ctrl.ID = "ajaxLoader3";
            @__ctrl.Src = "~/img/loading.gif";
            @__ctrl.Width = 20;
            @__ctrl.Height = 20;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin-top: -20px;");
            return @__ctrl;
        }

        /// <summary>
        /// Progress template body that holds the spinner.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control34(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.HtmlControls.HtmlImage @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control35();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
        }

        /// <summary>
        /// Progress indicator tied to UpdatePanelAppointments; child 18 of accwin. It appears only
        /// for that panel's asynchronous postbacks that last longer than 10 milliseconds. With
        /// DynamicLayout it is hidden with display none, so it takes no space while idle.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdateProgress @__BuildControlUpdateProgress2() {
            System.Web.UI.UpdateProgress @__ctrl;
            @__ctrl = new System.Web.UI.UpdateProgress();
            this.UpdateProgress2 = @__ctrl;
            @__ctrl.ProgressTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control34));
            @__ctrl.ID = "UpdateProgress2";
            @__ctrl.DisplayAfter = 10;
            @__ctrl.Visible = true;
            @__ctrl.DynamicLayout = true;
            @__ctrl.AssociatedUpdatePanelID = "UpdatePanelAppointments";
            return @__ctrl;
        }

        /// <summary>
        /// Placeholder row for ListViewAppointmentsReviews.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control39() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("li");
            @__ctrl.ID = "itemPlaceholder";
            return @__ctrl;
        }

        /// <summary>
        /// Layout list for appointments awaiting review, with its own pair of classes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control38() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("ul");
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "fa_list";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "cls_review_list full-appintmentlist");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control39();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            return @__ctrl;
        }

        /// <summary>
        /// Layout template body for ListViewAppointmentsReviews.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control37(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control38();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
        }

        /// <summary>
        /// Review row markup: reason, start time, the professional's first and last name, then a
        /// link calling toggelreviewform with the id. Six static pieces surround five values, so id
        /// 42 yields toggelreviewform(42 ,this); return false;.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control42() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(6, 5);
            @__ctrl.SetStaticString(0, "\r\n                                    <img src=\"img/app_clock.gif\" alt=\"clock\" class=\"clock\" />\r\n                                    <span>\r\n                                        ");
            @__ctrl.SetStaticString(1, "\r\n                                        at\r\n                                        ");
            @__ctrl.SetStaticString(2, "\r\n                                        with\r\n                                        ");
            @__ctrl.SetStaticString(3, "\r\n                                        ");
            @__ctrl.SetStaticString(4, "\r\n                                    </span><a href=\"#\" onclick=\"toggelreviewform(");
            @__ctrl.SetStaticString(5, " ,this); return false;\"\r\n                                        class=\"cancellink\">\r\n                                        <img src=\"img/btn_addreview.gif\" alt=\"Cancel\" />\r\n                                    </a>");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control42);
            return @__ctrl;
        }
        
        /// <summary>
        /// These rows read reason rather than reasonslist, and the professional's names through the
        /// Professional property, so the source bound here has a different shape from the
        /// appointment lists' sources.
        /// </summary>
        public void @__DataBind__control42(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            System.Web.UI.WebControls.ListViewDataItem Container = ((System.Web.UI.WebControls.ListViewDataItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(this.Eval("reason"), System.Globalization.CultureInfo.CurrentCulture)));
            @__ctrl.SetDataBoundString(1, System.Convert.ToString(((System.DateTime)(this.Eval("start"))).ToString("hh:mmtt, dddd, MMMM dd, yyyy"), System.Globalization.CultureInfo.CurrentCulture));
            // Eval follows the dotted path, reading firstname from each row's Professional
            // property.
            @__ctrl.SetDataBoundString(2, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(this.Eval("Professional.firstname"), System.Globalization.CultureInfo.CurrentCulture)));
            @__ctrl.SetDataBoundString(3, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(this.Eval("Professional.lastname"), System.Globalization.CultureInfo.CurrentCulture)));
            @__ctrl.SetDataBoundString(4, System.Convert.ToString(this.Eval("id"), System.Globalization.CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Even-numbered review row. Besides its literal, it gets its class from the row's id when
        /// it binds.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control41() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("li");
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "Li2";
            System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control42();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control41);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets the li's class to the row's id, so an appointment with id 12 renders class="12".
        /// </summary>
        public void @__DataBinding__control41(object sender, System.EventArgs e) {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = ((System.Web.UI.HtmlControls.HtmlGenericControl)(sender));
            System.Web.UI.WebControls.ListViewDataItem Container = ((System.Web.UI.WebControls.ListViewDataItem)(@__ctrl.BindingContainer));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", System.Convert.ToString(this.Eval("id"), System.Globalization.CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Item template body for ListViewAppointmentsReviews.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control40(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control41();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
        }

        /// <summary>
        /// Alternating copy of __BuildControl__control42; keep the two in step.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control45() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(6, 5);
            @__ctrl.SetStaticString(0, "\r\n                                    <img src=\"img/app_clock.gif\" alt=\"clock\" class=\"clock\" />\r\n                                    <span>\r\n                                        ");
            @__ctrl.SetStaticString(1, "\r\n                                        at\r\n                                        ");
            @__ctrl.SetStaticString(2, "\r\n                                        with\r\n                                        ");
            @__ctrl.SetStaticString(3, "\r\n                                        ");
            @__ctrl.SetStaticString(4, "\r\n                                    </span><a href=\"#\" onclick=\"toggelreviewform(");
            @__ctrl.SetStaticString(5, " ,this); return false;\"\r\n                                        class=\"cancellink\">\r\n                                        <img src=\"img/btn_addreview.gif\" alt=\"Cancel\" />\r\n                                    </a>");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control45);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same bindings as __DataBind__control42, applied to alternating review rows.
        /// </summary>
        public void @__DataBind__control45(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            System.Web.UI.WebControls.ListViewDataItem Container = ((System.Web.UI.WebControls.ListViewDataItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(this.Eval("reason"), System.Globalization.CultureInfo.CurrentCulture)));
            @__ctrl.SetDataBoundString(1, System.Convert.ToString(((System.DateTime)(this.Eval("start"))).ToString("hh:mmtt, dddd, MMMM dd, yyyy"), System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(2, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(this.Eval("Professional.firstname"), System.Globalization.CultureInfo.CurrentCulture)));
            @__ctrl.SetDataBoundString(3, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(this.Eval("Professional.lastname"), System.Globalization.CultureInfo.CurrentCulture)));
            @__ctrl.SetDataBoundString(4, System.Convert.ToString(this.Eval("id"), System.Globalization.CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Odd-numbered review row, whose class is set when it binds.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control44() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("li");
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "Li1";
            System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control45();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control44);
            return @__ctrl;
        }
        
        /// <summary>
        /// Joins the id with alt-list, so id 12 gives class "12 alt-list". string.Concat treats a
        /// null id as empty, which leaves a space followed by alt-list.
        /// </summary>
        public void @__DataBinding__control44(object sender, System.EventArgs e) {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = ((System.Web.UI.HtmlControls.HtmlGenericControl)(sender));
            System.Web.UI.WebControls.ListViewDataItem Container = ((System.Web.UI.WebControls.ListViewDataItem)(@__ctrl.BindingContainer));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", System.Convert.ToString(string.Concat(this.Eval("id"), " alt-list"), System.Globalization.CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Alternating-item template body for the review list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control43(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control44();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
        }

        /// <summary>
        /// Text shown when the review list is bound to an empty source.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control46(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                <div class=\"regtext appempty\">\r\n                                    No appointments</div>\r\n                            "));
        }

        /// <summary>
        /// Review list. Rows alternate between the Li2 and Li1 templates, and an empty source shows
        /// the shared No appointments text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListView @__BuildControlListViewAppointmentsReviews() {
            System.Web.UI.WebControls.ListView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListView();
            this.ListViewAppointmentsReviews = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.LayoutTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control37));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control40), null);
            @__ctrl.AlternatingItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control43), null);
            @__ctrl.EmptyDataTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control46));
            @__ctrl.ID = "ListViewAppointmentsReviews";
            return @__ctrl;
        }

        /// <summary>
        /// Wrapper div holding a title and the review list; it is kept in a field so server code
        /// can reach it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlappointmentsListReviewsPanel() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.appointmentsListReviewsPanel = @__ctrl;
            @__ctrl.TemplateControl = this;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "elem applistforreviews");
            @__ctrl.ID = "appointmentsListReviewsPanel";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        <div class=\"title\">\r\n                            Appointment details:</div>\r\n                        "));
            System.Web.UI.WebControls.ListView @__ctrl1;
            @__ctrl1 = this.@__BuildControlListViewAppointmentsReviews();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }

        /// <summary>
        /// Content template for the reviews panel.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control36(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControlappointmentsListReviewsPanel();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
        }

        /// <summary>
        /// Reviews panel, child 19 of accwin, in the Reviews tab; Conditional like the other
        /// panels.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel @__BuildControlUpdatePanelReviews() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.UpdatePanelReviews = @__ctrl;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control36));
            @__ctrl.ID = "UpdatePanelReviews";
            @__ctrl.UpdateMode = System.Web.UI.UpdatePanelUpdateMode.Conditional;
            return @__ctrl;
        }

        /// <summary>
        /// Recipient list that shows professionalname and posts emailaddress, so the selected value
        /// is an address rather than an id.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddl_reciever() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddl_reciever = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddl_reciever";
            @__ctrl.DataValueField = "emailaddress";
            @__ctrl.DataTextField = "professionalname";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "up_dropdown");
            return @__ctrl;
        }

        /// <summary>
        /// Subject box whose preset text, Subject, doubles as a prompt; RegularExpressionValidator2
        /// rejects it if left unchanged. Script reads this box's client id from subjectTxt, which
        /// __Renderaccwin writes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxt_subject() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txt_subject = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text");
            @__ctrl.ID = "txt_subject";
            @__ctrl.CssClass = "txt msgsend";
            @__ctrl.Text = "Subject";
            return @__ctrl;
        }

        /// <summary>
        /// InitialValue is left empty, so this check only catches blank text. The preset Subject
        /// passes here and is caught by RegularExpressionValidator2.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator4() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator4 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator4";
            @__ctrl.ControlToValidate = "txt_subject";
            @__ctrl.ErrorMessage = "Please enter the subject";
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.ValidationGroup = "sendmessageValidationGroup";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            return @__ctrl;
        }

        /// <summary>
        /// Rejects text that is exactly Subject and accepts everything else. Subject fails, while
        /// Subject line and subject pass, because the match is case-sensitive. Empty text is
        /// skipped, since RequiredFieldValidator4 covers it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RegularExpressionValidator @__BuildControlRegularExpressionValidator2() {
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RegularExpressionValidator();
            this.RegularExpressionValidator2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RegularExpressionValidator2";
            @__ctrl.ErrorMessage = "Please enter the subject";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.ValidationExpression = "^(?!Subject$).*$";
            @__ctrl.ValidationGroup = "sendmessageValidationGroup";
            @__ctrl.ControlToValidate = "txt_subject";
            return @__ctrl;
        }

        /// <summary>
        /// Content template for the contact panel. The two subject validators sit side by side with
        /// Dynamic display: blank text fails only the first and unchanged Subject fails only the
        /// second, so only one message shows at a time.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control47(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    <table>\r\n                        <tr>\r\n                            <td>\r\n                                <div class=\"deftext\">\r\n                                    To:</div>\r\n                            </td>\r\n                            <td>\r\n                                "));
            System.Web.UI.WebControls.DropDownList @__ctrl1;
            @__ctrl1 = this.@__BuildControlddl_reciever();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td>\r\n                                    "));
            System.Web.UI.WebControls.TextBox @__ctrl2;
            @__ctrl2 = this.@__BuildControltxt_subject();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    \r\n                                </td>\r\n                                <td>\r\n                                "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl3;
            @__ctrl3 = this.@__BuildControlRequiredFieldValidator4();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl4;
            @__ctrl4 = this.@__BuildControlRegularExpressionValidator2();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </td>\r\n                        </tr>\r\n                    </table>\r\n                "));
        }

        /// <summary>
        /// Contact panel, child 20 of accwin, in the Contact tab.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel @__BuildControlUpdatePanelContact() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.UpdatePanelContact = @__ctrl;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control47));
            @__ctrl.ID = "UpdatePanelContact";
            @__ctrl.UpdateMode = System.Web.UI.UpdatePanelUpdateMode.Conditional;
            return @__ctrl;
        }

        /// <summary>
        /// Professional list for pet records. It shows professionalname and posts professionalid,
        /// unlike ddl_reciever, which posts an email address.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddl_petprof() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddl_petprof = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddl_petprof";
            @__ctrl.DataValueField = "professionalid";
            @__ctrl.DataTextField = "professionalname";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "up_dropdown");
            return @__ctrl;
        }

        /// <summary>
        /// Pet list that shows petname and posts the pet's id.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddl_pets() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddl_pets = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddl_pets";
            @__ctrl.DataValueField = "id";
            @__ctrl.DataTextField = "petname";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "up_dropdown");
            return @__ctrl;
        }

        /// <summary>
        /// Content template for UpdatePanel1: a professional row, then a pet row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control48(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    <table>\r\n                        <tr>\r\n                            <td>\r\n                                <div class=\"deftext\">\r\n                                    Professional:</div>\r\n                            </td>\r\n                            <td>\r\n                                "));
            System.Web.UI.WebControls.DropDownList @__ctrl1;
            @__ctrl1 = this.@__BuildControlddl_petprof();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </td>\r\n                        </tr>\r\n                        <tr>\r\n                            <td>\r\n                                <div class=\"deftext\">\r\n                                    Pet:</div>\r\n                            </td>\r\n                            <td>\r\n                                "));
            System.Web.UI.WebControls.DropDownList @__ctrl2;
            @__ctrl2 = this.@__BuildControlddl_pets();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </td>\r\n                        </tr>\r\n                    </table>\r\n                "));
        }

        /// <summary>
        /// Panel for the Pet records tab, child 21 of accwin.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel @__BuildControlUpdatePanel1() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.UpdatePanel1 = @__ctrl;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control48));
            @__ctrl.ID = "UpdatePanel1";
            @__ctrl.UpdateMode = System.Web.UI.UpdatePanelUpdateMode.Conditional;
            return @__ctrl;
        }

        /// <summary>
        /// The dialog body. Its children are added in a fixed order with no literals between them,
        /// so each control's position is its index in Controls: 0 to 15 for the Account tab, 16 the
        /// pet panel, 17 the appointments panel, 18 the progress spinner, 19 reviews, 20 contact,
        /// 21 pet records. __Renderaccwin relies on these indexes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlaccwin() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.accwin = @__ctrl;
            // Starts hidden through inline display none, so it does not appear on the page itself;
            // the ready script turns it into a dialog that stays closed until opened.
            @__ctrl.ID = "accwin";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display: none; margin: 0px 0px 10px;");
            System.Web.UI.WebControls.TextBox @__ctrl1;
            @__ctrl1 = this.@__BuildControlfirstnameTxt();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl2;
            @__ctrl2 = this.@__BuildControlfirstnameTxtValidator();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.TextBox @__ctrl3;
            @__ctrl3 = this.@__BuildControllastnameTxt();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl4;
            @__ctrl4 = this.@__BuildControlRequiredFieldValidator1();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.WebControls.TextBox @__ctrl5;
            @__ctrl5 = this.@__BuildControlemailTxt();
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl6;
            @__ctrl6 = this.@__BuildControlRequiredFieldValidator2();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.WebControls.TextBox @__ctrl7;
            @__ctrl7 = this.@__BuildControlphoneTxt();
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl8;
            @__ctrl8 = this.@__BuildControlRequiredFieldValidator3();
            @__parser.AddParsedSubObject(@__ctrl8);
            System.Web.UI.WebControls.CheckBox @__ctrl9;
            @__ctrl9 = this.@__BuildControlemailCheckBox();
            @__parser.AddParsedSubObject(@__ctrl9);
            System.Web.UI.WebControls.CheckBox @__ctrl10;
            @__ctrl10 = this.@__BuildControlsmsTextCheckBox();
            @__parser.AddParsedSubObject(@__ctrl10);
            System.Web.UI.WebControls.TextBox @__ctrl11;
            @__ctrl11 = this.@__BuildControloldPassTxt();
            @__parser.AddParsedSubObject(@__ctrl11);
            System.Web.UI.WebControls.TextBox @__ctrl12;
            @__ctrl12 = this.@__BuildControlnewPassTxt();
            @__parser.AddParsedSubObject(@__ctrl12);
            System.Web.UI.WebControls.TextBox @__ctrl13;
            @__ctrl13 = this.@__BuildControlnewPassTxt2();
            @__parser.AddParsedSubObject(@__ctrl13);
            System.Web.UI.WebControls.CompareValidator @__ctrl14;
            @__ctrl14 = this.@__BuildControlCompareValidator1();
            @__parser.AddParsedSubObject(@__ctrl14);
            System.Web.UI.WebControls.ImageButton @__ctrl15;
            @__ctrl15 = this.@__BuildControlsaveProfileBtn();
            @__parser.AddParsedSubObject(@__ctrl15);
            System.Web.UI.WebControls.Label @__ctrl16;
            @__ctrl16 = this.@__BuildControlsaveProfileInfo();
            @__parser.AddParsedSubObject(@__ctrl16);
            System.Web.UI.UpdatePanel @__ctrl17;
            @__ctrl17 = this.@__BuildControlUpdatePanelPetinformation();
            @__parser.AddParsedSubObject(@__ctrl17);
            System.Web.UI.UpdatePanel @__ctrl18;
            @__ctrl18 = this.@__BuildControlUpdatePanelAppointments();
            @__parser.AddParsedSubObject(@__ctrl18);
            System.Web.UI.UpdateProgress @__ctrl19;
            @__ctrl19 = this.@__BuildControlUpdateProgress2();
            @__parser.AddParsedSubObject(@__ctrl19);
            System.Web.UI.UpdatePanel @__ctrl20;
            @__ctrl20 = this.@__BuildControlUpdatePanelReviews();
            @__parser.AddParsedSubObject(@__ctrl20);
            System.Web.UI.UpdatePanel @__ctrl21;
            @__ctrl21 = this.@__BuildControlUpdatePanelContact();
            @__parser.AddParsedSubObject(@__ctrl21);
            System.Web.UI.UpdatePanel @__ctrl22;
            @__ctrl22 = this.@__BuildControlUpdatePanel1();
            @__parser.AddParsedSubObject(@__ctrl22);
            // Replaces the default child rendering. The div's own tag is still written, but its
            // contents come from __Renderaccwin, so a child added above but not rendered there by
            // index never appears.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderaccwin));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the tab strip and each tab's markup, rendering accwin's children by index at
        /// their positions. parameterContainer is accwin, the control that owns this delegate.
        /// </summary>
        private void @__Renderaccwin(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // jQuery UI tabs pair each link's #fragment with the div that has that id. All six
            // pairs here match, including tab-6, which lacks the s the others have, so a rename
            // must change both the link and the div.
            @__w.Write("\r\n    <div id=\"tabs\">\r\n        <ul>\r\n            <li><a href=\"#tabs-1\">Account</a></li>\r\n            <li><a href=\"#tabs-1-1\">Pets</a></li>\r\n            <li><a href=\"#tabs-3\">Appointments</a></li>\r\n            <li><a href=\"#tabs-4\">Reviews</a></li>\r\n            <li><a href=\"#tabs-5\">Contact</a></li>\r\n            <li><a href=\"#tab-6\">Pet records</a></li>\r\n        </ul>\r\n        <div id=\"tabs-1\">\r\n            <div>\r\n                <table>\r\n                    <tr>\r\n                        <td>\r\n                            <div class=\"deftext\">\r\n                                First Name:</div>\r\n                        </td>\r\n                        <td>\r\n                            ");
            // Indexes 0 and 1 are the first-name box and its validator. Every index in this method
            // must match the order in __BuildControlaccwin.
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n                            ");
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("\r\n                        </td>\r\n                        <td>\r\n                            <div class=\"deftext\">\r\n                                Last Name:</div>\r\n                        </td>\r\n                        <td>\r\n                            ");
            parameterContainer.Controls[2].RenderControl(@__w);
            @__w.Write("\r\n                            ");
            parameterContainer.Controls[3].RenderControl(@__w);
            @__w.Write("\r\n                        </td>\r\n                    </tr>\r\n                    <tr>\r\n                        <td>\r\n                            <div class=\"deftext\">\r\n                                Email:</div>\r\n                        </td>\r\n                        <td>\r\n                            ");
            // Indexes 4 to 7 are the email and phone boxes, each followed by its validator.
            parameterContainer.Controls[4].RenderControl(@__w);
            @__w.Write("\r\n                            ");
            parameterContainer.Controls[5].RenderControl(@__w);
            @__w.Write("\r\n                        </td>\r\n                        <td>\r\n                            <div class=\"deftext\">\r\n                                Phone:</div>\r\n                        </td>\r\n                        <td>\r\n                            ");
            parameterContainer.Controls[6].RenderControl(@__w);
            @__w.Write("\r\n                            ");
            parameterContainer.Controls[7].RenderControl(@__w);
            @__w.Write("\r\n                        </td>\r\n                    </tr>\r\n                </table>\r\n            </div>\r\n            <div>\r\n                <div class=\"deftext\">\r\n                    Notify me by:</div>\r\n                ");
            // Indexes 8 and 9 are the two notification check boxes.
            parameterContainer.Controls[8].RenderControl(@__w);
            @__w.Write("\r\n                    ");
            parameterContainer.Controls[9].RenderControl(@__w);
            @__w.Write("\r\n            </div>\r\n            <div>\r\n                <div class=\"deftext\">\r\n                    Change password:</div>\r\n                <table>\r\n                    <tr>\r\n                        <td>\r\n                            <div class=\"deftext\">\r\n                                Old Password:</div>\r\n                        </td>\r\n                        <td>\r\n                            ");
            parameterContainer.Controls[10].RenderControl(@__w);
            @__w.Write("\r\n                        </td>\r\n                    </tr>\r\n                    <tr>\r\n                        <td>\r\n                            <div class=\"deftext\">\r\n                                New Password:</div>\r\n                        </td>\r\n                        <td>\r\n                            ");
            parameterContainer.Controls[11].RenderControl(@__w);
            @__w.Write("\r\n                        </td>\r\n                    </tr>\r\n                    <tr>\r\n                        <td>\r\n                            <div class=\"deftext\">\r\n                                Confirm Password:</div>\r\n                        </td>\r\n                        <td>\r\n                            ");
            // Index 12 is the confirm box, and index 13, its comparison validator, renders right
            // after it.
            parameterContainer.Controls[12].RenderControl(@__w);
            @__w.Write("\r\n                            ");
            parameterContainer.Controls[13].RenderControl(@__w);
            @__w.Write("\r\n                        </td>\r\n                    </tr>\r\n                </table>\r\n            </div>\r\n            ");
            // Indexes 14 and 15 are the save button and confirmation label, below the account
            // fields.
            parameterContainer.Controls[14].RenderControl(@__w);
            @__w.Write("\r\n            ");
            parameterContainer.Controls[15].RenderControl(@__w);
            @__w.Write("\r\n            <br style=\"clear: both\" />\r\n        </div>\r\n        <div id=\"tabs-1-1\">\r\n            ");
            // Index 16, the pet panel, fills the Pets tab on its own.
            parameterContainer.Controls[16].RenderControl(@__w);
            @__w.Write("\r\n        </div>\r\n        <div id=\"tabs-3\">\r\n            ");
            // Indexes 17 and 18 are the appointments panel and its progress spinner.
            parameterContainer.Controls[17].RenderControl(@__w);
            @__w.Write("\r\n            ");
            parameterContainer.Controls[18].RenderControl(@__w);
            @__w.Write("\r\n        </div>\r\n        <div id=\"tabs-4\">\r\n            ");
            parameterContainer.Controls[19].RenderControl(@__w);
            @__w.Write("\r\n        </div>\r\n        <div id=\"tabs-5\">\r\n            ");
            parameterContainer.Controls[20].RenderControl(@__w);
            @__w.Write("\r\n        </div>\r\n        <div id=\"tab-6\">\r\n            ");
            parameterContainer.Controls[21].RenderControl(@__w);
            @__w.Write("\r\n        </div>\r\n    </div>\r\n    <script type=\"text/javascript\">\r\n        var subjectTxt = \"");
            // The subject box's rendered id depends on the containers above it, so scripts read it
            // from subjectTxt instead of hard-coding it.
            @__w.Write(this.txt_subject.ClientID);
            @__w.Write("\";\r\n    </script>\r\n");
        }

        /// <summary>
        /// Builds this control's direct children, index 0 the account icon and index 1 the dialog
        /// div, then hands rendering to __Render__control1, which writes its script before both.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(controls_userprofile_ascx @__ctrl) {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl1;
            @__ctrl1 = this.@__BuildControlImgProfile();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.@__BuildControlaccwin();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes the client script, then the icon and the dialog. The script's work runs in a
        /// document-ready handler, so it can refer to elements written after it.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("<script type=\"text/javascript\">\r\n    function canceltheappointment(id, link) {\r\n        __doPostBack('");
            // __doPostBack posts this control's UniqueID as __EVENTTARGET and the appointment id,
            // for example 42, as __EVENTARGUMENT.
            @__w.Write(this.UniqueID);
            @__w.Write("', id);\r\n    }\r\n\r\n    function loadpetinformation(id) {\r\n        __doPostBack('");
            @__w.Write(this.UniqueID);
            // Adds a pet prefix, so loading pet 7 arrives as pet7 while cancelling appointment 7
            // arrives as 7. The server has to tell the two apart by that prefix.
            @__w.Write("', 'pet' + id);\r\n    }\r\n\r\n    function resetpetinfoform() {\r\n        $('#' + \"");
            // Clears every text, hidden and textarea input in the pet panel, then .end() returns
            // to the panel so each select can be reset to its first option.
            @__w.Write(this.UpdatePanelPetinformation.ClientID);
            @__w.Write("\").find('input:text, input:hidden, textarea').val('').end().find('select').prop('selectedIndex', 0);\r\n    }\r\n\r\n    // Mono posts the button twice, by its script and by its own submit: the script's postback saves the pet\r\n    function updatepetinformation(button) {\r\n        window.event.preventDefault();\r\n    }\r\n\r\n    // the account is saved by the button's postback\r\n    function updateprofile(button) {\r\n    }\r\n\r\n    $(document).ready(function () {\r\n        $('#' + \"");
            @__w.Write(this.accwin.ClientID);
            // appendTo form keeps the dialog inside the page's form so its inputs still post back;
            // otherwise jQuery UI moves it to the body. autoOpen false keeps it closed until the
            // icon or the session flag opens it.
            @__w.Write("\").dialog({ autoOpen: false, modal: true, width: 800, appendTo: 'form', title: 'My account' });\r\n        $('#tabs').tabs();\r\n\r\n        $('#' + \"");
            @__w.Write(this.ImgProfile.ClientID);
            // The icon's click opens the dialog and returns false to stop the icon's default
            // action.
            @__w.Write("\").click(function () {\r\n            $(\'#\' + \"");
            @__w.Write(this.accwin.ClientID);
            @__w.Write("\").dialog(\'open\');\r\n            return false;\r\n        });\r\n\r\n        var openProfile = \'");
            // Writes the session value's text into a JavaScript string. A stored true becomes True
            // and opens the dialog on load; a missing value writes nothing, which gives an empty
            // string and leaves the dialog closed.
            @__w.Write(this.Session["openProfile"]);
            @__w.Write("\' + \"\";\r\n        if (openProfile != null && openProfile == \"True\")\r\n            $(\'#\' + \"");
            @__w.Write(this.accwin.ClientID);
            @__w.Write("\").dialog(\'open\');\r\n\r\n\r\n\r\n    });\r\n\r\n\r\n\r\n\r\n\t\r\n</script>\r\n");
            // Index 0 is ImgProfile and index 1 is accwin, matching the order in
            // __BuildControlTree.
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n");
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("\r\n");
        }

        /// <summary>
        /// The framework calls this when the control initializes. It calls the base first and then
        /// builds the whole control tree, after which the control fields are set.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Passes the shared resource pointer, null here, along with a maximum offset of 0.
            this.SetStringResourcePointer(global::ASP.controls_userprofile_ascx.@__stringResource, 0);
            this.@__BuildControlTree(this);
        }
    }
}
