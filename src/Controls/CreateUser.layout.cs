/*
 * Builds, in code, the markup and server controls of the account box and hands them to the
 * CreateUser base class through its protected fields. FrameworkInitialize builds three panels:
 * sign-up, sign-in and signed-on. Each starts hidden, so the base class's Page_Load and handlers
 * decide which one shows. Each panel is filled by appending literal HTML and controls in rendering
 * order. The HTML fragments open and close div elements across several calls, so the order of the
 * calls is part of the markup. Shared helpers create the styled text boxes and required-field
 * validators and append a box with its validator.
 */
using System;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ASP
{
    /// <summary>
    /// Derived from CreateUser, so the controls it creates land in the base class's fields and its
    /// buttons call the base handlers.
    /// </summary>
    public class controls_createuser_ascx : CreateUser
    {
        /// <summary>
        /// The two groups keep the sign-up and sign-in validators apart, so each button checks only
        /// its own panel's fields. Each button's group string must match its validators' group
        /// string exactly.
        /// </summary>
        private const string CreateUserGroup = "createUserValidationGroup";
        private const string LoginUserGroup = "loginUserVaidationGroup";
        /// <summary>
        /// Whitespace placed between every text box and its validator.
        /// </summary>
        private const string FieldSeparator = "\r\n\t\t\t\t\t\t";

        /// <summary>
        /// Static, so shared by every instance in the application domain; the constructor sets them
        /// on the first instance only.
        /// </summary>
        private static bool initialized;
        private static object stringResource;

        public controls_createuser_ascx()
        {
            AppRelativeVirtualPath = "~/Controls/CreateUser.ascx";
            if (!initialized)
            {
                stringResource = null;
                initialized = true;
            }
        }

        /// <summary>
        /// The base class is initialized first, then the tree is built. The base Page_Load and
        /// click handlers use the fields assigned here, which stay null until this has run.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            SetStringResourcePointer(stringResource, 0);
            BuildControlTree();
        }

        /// <summary>
        /// Panels are added in the order they render (sign-up, sign-in, signed-on), with whitespace
        /// between them.
        /// </summary>
        private void BuildControlTree()
        {
            IParserAccessor parser = this;
            parser.AddParsedSubObject(BuildCreateUserPanel());
            parser.AddParsedSubObject(new LiteralControl("\r\n        "));
            parser.AddParsedSubObject(BuildLoginUserPanel());
            parser.AddParsedSubObject(new LiteralControl("\r\n        "));
            parser.AddParsedSubObject(BuildLoggedPanel());
        }

        private Panel BuildCreateUserPanel()
        {
            createUserPanel = new Panel();
            // Each control gets its theme skin right after creation, before its own properties are
            // set, so the explicit values below take precedence over the skin.
            createUserPanel.ApplyStyleSheetSkin(Page);
            createUserPanel.ID = "createUserPanel";
            createUserPanel.Visible = false;

            // Each sign-up box is paired with a required validator in the sign-up group, using
            // dynamic display.
            email = BuildAccountTextBox("email", false);
            emailValidator = BuildRequiredValidator("emailValidator", "email", CreateUserGroup, true);
            passwod1 = BuildAccountTextBox("passwod1", true);
            passwod1Validator = BuildRequiredValidator("passwod1Validator", "passwod1", CreateUserGroup, true);
            passwod2 = BuildAccountTextBox("passwod2", true);
            passwod2Validator = BuildRequiredValidator("passwod2Validator", "passwod2", CreateUserGroup, true);
            firstName = BuildAccountTextBox("firstName", false);
            firstNameValidator = BuildRequiredValidator("firstNameValidator", "firstName", CreateUserGroup, true);
            lastName = BuildAccountTextBox("lastName", false);
            lastNameValidator = BuildRequiredValidator("lastNameValidator", "lastName", CreateUserGroup, true);
            phone = BuildAccountTextBox("phone", false);
            phoneValidator = BuildRequiredValidator("phoneValidator", "phone", CreateUserGroup, true);

            btncreateUser = new Button();
            btncreateUser.ApplyStyleSheetSkin(Page);
            btncreateUser.ID = "btncreateUser";
            btncreateUser.Text = "Create";
            btncreateUser.CssClass = "rt";
            // Clicking validates only the sign-up group and leaves the sign-in fields unchecked.
            btncreateUser.ValidationGroup = CreateUserGroup;
            btncreateUser.Click += new EventHandler(btncreateUser_Click);

            createUserInfo = new Label();
            createUserInfo.ApplyStyleSheetSkin(Page);
            createUserInfo.ID = "createUserInfo";
            // Starts red; SetCreateUserInfo switches it to black for non-error messages.
            createUserInfo.ForeColor = Color.Red;

            IParserAccessor parser = createUserPanel;
            // After the first row, each row's leading markup closes the previous field's div,
            // writes the caption and opens the div for the next box. Example: the password row
            // starts with </div>, which closes the email field.
            AddField(parser, "\r\n\t\t\t<span class=\"deftext\" style=\"color:#336600\">Create new account</span><br />\t<br />\r\n\r\n\t\t\t<div style=\"margin-bottom:10px;\">\r\n\t\t\t\t\t<div class=\"title\">Email:</div>\r\n\t\t\t\t\t<div>\r\n\t\t\t\t\t\t", email, emailValidator);
            AddField(parser, "\r\n\t\t\t\t\t</div>\r\n\t\t\t\r\n\t\t\t\t\t<div class=\"title\">Choose a password:</div>\r\n\t\t\t\t\t<div>\r\n\t\t\t\t\t\t", passwod1, passwod1Validator);
            AddField(parser, "\r\n\t\t\t\t\t</div>\r\n\t\t\t\r\n\t\t\t\t\t<div class=\"title\">Re-enter password:</div>\r\n\t\t\t\t\t<div>\r\n\t\t\t\t\t\t", passwod2, passwod2Validator);
            AddField(parser, "\r\n\t\t\t\t\t</div>\r\n\t\t\t\r\n\t\t\t\t\t<div class=\"title\">First name:</div>\r\n\t\t\t\t\t<div>\r\n\t\t\t\t\t\t", firstName, firstNameValidator);
            AddField(parser, "\r\n\t\t\t\t\t</div>\r\n\t\t\t\t\r\n\t\t\t\t\t<div class=\"title\">Last name:</div>\r\n\t\t\t\t\t<div>\r\n\t\t\t\t\t\t", lastName, lastNameValidator);
            AddField(parser, "\r\n\t\t\t\t\t</div>\r\n\t\t\t\r\n\t\t\t\t\t<div class=\"title\">Phone:</div>\r\n\t\t\t\t\t<div>\r\n\t\t\t\t\t\t", phone, phoneValidator);
            // Closes the phone field's div and the outer field block, then opens the button row.
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t</div>\r\n\t\t\t</div>\r\n\t\t\t<div style=\"line-height:20px;margin-bottom:4px;\">\r\n\t\t\t\t"));
            parser.AddParsedSubObject(btncreateUser);
            parser.AddParsedSubObject(new LiteralControl("\r\n            </div>\r\n\t\t\t<div style=\"line-height:20px;margin-bottom:8px;\">\r\n\t\t\t\t"));
            parser.AddParsedSubObject(createUserInfo);
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t</div>\r\n        "));
            return createUserPanel;
        }

        private Panel BuildLoginUserPanel()
        {
            loginUserPanel = new Panel();
            loginUserPanel.ApplyStyleSheetSkin(Page);
            loginUserPanel.ID = "loginUserPanel";
            loginUserPanel.Visible = false;
            loginUserPanel.CssClass = "login_box";

            // Created directly rather than through BuildAccountTextBox, so the sign-in boxes get
            // the itxt class instead of a fixed column count and width.
            emailLogin = new TextBox();
            emailLogin.ApplyStyleSheetSkin(Page);
            emailLogin.ID = "emailLogin";
            emailLogin.Attributes["class"] = "itxt";
            // With dynamicDisplay false, the asterisk's space stays reserved even while it is
            // hidden, so the layout does not shift.
            emailLoginValidator = BuildRequiredValidator("emailLoginValidator", "emailLogin", LoginUserGroup, false);

            passwordLogin = new TextBox();
            passwordLogin.ApplyStyleSheetSkin(Page);
            passwordLogin.ID = "passwordLogin";
            passwordLogin.TextMode = TextBoxMode.Password;
            passwordLogin.Attributes["class"] = "itxt";
            passwordLoginValidator = BuildRequiredValidator("passwordLoginValidator", "passwordLogin", LoginUserGroup, false);

            btnLoginUser = new Button();
            btnLoginUser.ApplyStyleSheetSkin(Page);
            btnLoginUser.ID = "btnLoginUser";
            btnLoginUser.Text = "";
            btnLoginUser.ValidationGroup = LoginUserGroup;
            btnLoginUser.Attributes["class"] = "log";
            btnLoginUser.Click += new EventHandler(btnLoginUser_Click);

            loginInfo = new Label();
            loginInfo.ApplyStyleSheetSkin(Page);
            loginInfo.ID = "loginInfo";
            loginInfo.Attributes["style"] = "margin: -37px 0px 0px 10px; color: Red; position: absolute;";

            // The link text is added as a literal child of the anchor; the href is app-relative.
            HtmlAnchor signupLink = new HtmlAnchor();
            signupLink.HRef = "~/providers/signup.aspx";
            ((IParserAccessor)signupLink).AddParsedSubObject(new LiteralControl("Register with MelneRia.com"));

            IParserAccessor parser = loginUserPanel;
            parser.AddParsedSubObject(new LiteralControl("\r\n            <div style=\"position:relative;padding-bottom:40px;\">\r\n\t\t\t\t<span class=\"deftext\" style=\"color:#336600\">Sign in</span><br />\t<br />\r\n\t\t\t\t<div style=\"float:left;width:90px;\">\r\n\t\t\t\t\t<div class=\"title\" style=\"height:26px;\">Email:</div>\r\n\t\t\t\t\t<div class=\"title\" style=\"height:26px;\">Password:</div>\r\n\t\t\t\t</div>\r\n\t\t\t\t<div style=\"float:left;\">\r\n\t\t\t\t\t<div class=\"inp\" style=\"height:26px;\">\r\n\t\t\t\t\t\t"));
            parser.AddParsedSubObject(emailLogin);
            // Same sequence as AddField: box, separator, validator.
            parser.AddParsedSubObject(new LiteralControl(FieldSeparator));
            parser.AddParsedSubObject(emailLoginValidator);
            // The leading markup closes the email row's div and opens the password row.
            AddField(parser, "\r\n\t\t\t\t\t</div>\r\n\t\t\t\t\t<div class=\"inp\">\r\n\t\t\t\t\t\t", passwordLogin, passwordLoginValidator);
            parser.AddParsedSubObject(new LiteralControl("\r\n                    \r\n\t\t\t\t\t</div>\r\n\t\t\t\t\t\r\n\t\t\t\t\t<div style=\"margin-top:20px;\">\r\n\t\t\t\t\t\t"));
            parser.AddParsedSubObject(btnLoginUser);
            parser.AddParsedSubObject(new LiteralControl(FieldSeparator));
            parser.AddParsedSubObject(loginInfo);
            // Closes the button row and both floated columns, then places the sign-up link in the
            // panel's bottom-left corner.
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t</div>\r\n\t\t\t\t</div>\r\n                <br style=\"clear:both\"/>\r\n                <div style=\"position: absolute;left:15px;bottom:15px;\">\r\n\t\t\t\t\t"));
            parser.AddParsedSubObject(signupLink);
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t</div>\r\n            </div>\r\n        "));
            return loginUserPanel;
        }

        private Panel BuildLoggedPanel()
        {
            loggedPanel = new Panel();
            loggedPanel.ApplyStyleSheetSkin(Page);
            loggedPanel.ID = "loggedPanel";
            // Hidden until Page_Load or btnLoginUser_Click shows it and fills loggedInfo.
            loggedPanel.Visible = false;

            loggedInfo = new Label();
            loggedInfo.ApplyStyleSheetSkin(Page);
            loggedInfo.ID = "loggedInfo";

            LinkLogout = new LinkButton();
            LinkLogout.ApplyStyleSheetSkin(Page);
            LinkLogout.ID = "LinkLogout";
            LinkLogout.Text = "Logout";
            // Wired to the base LinkLogout_Click, which ends the session and raises LogoutEvent.
            LinkLogout.Click += new EventHandler(LinkLogout_Click);

            IParserAccessor parser = loggedPanel;
            parser.AddParsedSubObject(new LiteralControl("\r\n            "));
            parser.AddParsedSubObject(loggedInfo);
            parser.AddParsedSubObject(new LiteralControl("\r\n            "));
            parser.AddParsedSubObject(LinkLogout);
            parser.AddParsedSubObject(new LiteralControl("\r\n        "));
            return loggedPanel;
        }

        /// <summary>
        /// Appends four children in fixed order: leading markup, box, separator, validator. The
        /// leading markup must leave a div open for the box.
        /// </summary>
        private void AddField(IParserAccessor parser, string leadingMarkup, TextBox textBox, RequiredFieldValidator validator)
        {
            parser.AddParsedSubObject(new LiteralControl(leadingMarkup));
            parser.AddParsedSubObject(textBox);
            parser.AddParsedSubObject(new LiteralControl(FieldSeparator));
            parser.AddParsedSubObject(validator);
        }

        /// <summary>
        /// Columns 27 sets the size attribute, while the inline 193px width sets the width browsers
        /// render. In password mode the TextBox does not write its value back into the page, so
        /// after the mismatch message both password boxes come back empty.
        /// </summary>
        private TextBox BuildAccountTextBox(string id, bool isPassword)
        {
            TextBox textBox = new TextBox();
            textBox.ApplyStyleSheetSkin(Page);
            textBox.ID = id;
            if (isPassword)
            {
                textBox.TextMode = TextBoxMode.Password;
            }
            textBox.Columns = 27;
            textBox.Attributes["style"] = "width: 193px;";
            return textBox;
        }

        /// <summary>
        /// ErrorMessage "*" is the red marker shown beside an empty box. Dynamic display takes no
        /// space while the field is valid; otherwise Display keeps its default, Static, which
        /// reserves the space.
        /// </summary>
        private RequiredFieldValidator BuildRequiredValidator(string id, string controlToValidate, string validationGroup, bool dynamicDisplay)
        {
            RequiredFieldValidator validator = new RequiredFieldValidator();
            validator.ApplyStyleSheetSkin(Page);
            validator.ID = id;
            validator.ControlToValidate = controlToValidate;
            validator.ErrorMessage = "*";
            validator.ForeColor = Color.Red;
            validator.ValidationGroup = validationGroup;
            if (dynamicDisplay)
            {
                validator.Display = ValidatorDisplay.Dynamic;
            }
            return validator;
        }
    }
}
