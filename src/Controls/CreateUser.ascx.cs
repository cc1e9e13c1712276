/*
 * Drives one account box that shows a sign-up form, a sign-in form or a signed-on notice, choosing
 * among three panels on each request. Page_Load first accepts a sign-in posted as wp_username and
 * wp_password form fields, issuing a forms cookie and redirecting. Otherwise it follows a local
 * ReturnUrl, or shows the signed-on panel or the sign-up panel. The sign-in button looks the
 * address up in the users table through PetDataContext and sets the cookie, profile type and
 * session. It then redirects between the secure and non-secure hosts, or onward by account type.
 * Sign-up and sign-out raise events and leave the rest to their subscribers.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WhitePagesWebsite.utils;

public partial class CreateUser : System.Web.UI.UserControl
{  
    /// <summary>
    /// Assigned by the derived controls_createuser_ascx while it builds the control tree; Page_Load
    /// and the click handlers use them without null checks.
    /// </summary>
    protected Panel createUserPanel;
    protected TextBox email;
    protected RequiredFieldValidator emailValidator;
    protected TextBox passwod1;
    protected RequiredFieldValidator passwod1Validator;
    protected TextBox passwod2;
    protected RequiredFieldValidator passwod2Validator;
    protected TextBox firstName;
    protected RequiredFieldValidator firstNameValidator;
    protected TextBox lastName;
    protected RequiredFieldValidator lastNameValidator;
    protected TextBox phone;
    protected RequiredFieldValidator phoneValidator;
    protected Button btncreateUser;
    protected Label createUserInfo;

    protected Panel loginUserPanel;
    protected TextBox emailLogin;
    protected RequiredFieldValidator emailLoginValidator;
    protected TextBox passwordLogin;
    protected RequiredFieldValidator passwordLoginValidator;
    protected Button btnLoginUser;
    protected Label loginInfo;

    protected Panel loggedPanel;
    protected Label loggedInfo;
    protected LinkButton LinkLogout;

    public delegate void CreateUserEventHandler(object sender, CreateUserEventArgs e);

    /// <summary>
    /// Raised by btncreateUser_Click only after the two password boxes match; with no subscriber
    /// the click does nothing further.
    /// </summary>
    public event CreateUserEventHandler CreateUserRequested;

    /// <summary>
    /// Raised through Logout, both by the logout link and when a closed account signs in on the
    /// secure host.
    /// </summary>
    public event EventHandler LogoutEvent;

    public void Logout()
    {
        if (LogoutEvent != null)
        {
            LogoutEvent(this, new EventArgs());
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The name is lowercased only for the lookup; the cookie below is issued for the name as
        // posted.
        if (!String.IsNullOrEmpty(Request.Form["wp_username"]) &&
            !String.IsNullOrEmpty(Request.Form["wp_password"]) &&
            IsUser(Request.Form["wp_username"].ToLower(), Request.Form["wp_password"]))
        {
            // GetAuthCookie builds a persistent ticket cookie; only its value is copied into a new
            // cookie whose Domain is the current host.
            HttpCookie loginCookie = new HttpCookie(FormsAuthentication.FormsCookieName,
                                                    FormsAuthentication.GetAuthCookie(Request.Form["wp_username"],
                                                                true).Value);
            loginCookie.Domain = Request.Url.Host;
            Response.Cookies.Add(loginCookie);
            // Example: SearchText "search.aspx" gives "~/search.aspx?Location=World"; any other
            // value gets "&Location=World" appended. Passing true ends the request here.
            Response.Redirect("~/" + Profile.SearchText + (Profile.SearchText == "search.aspx" ? "?" : "&") + "Location=World", true);
        }
        else if (Request.IsAuthenticated)
        {
            loginUserPanel.Visible = false;

			String returnUrl = Request.QueryString["ReturnUrl"];
			// Only a ReturnUrl that HttpUtils.IsLocalUrl accepts is followed; otherwise the
			// signed-on panel is shown.
			if (String.IsNullOrEmpty(returnUrl) == false && HttpUtils.IsLocalUrl(returnUrl))
			{
				Response.Redirect(returnUrl);
			}
			else
			{
				createUserPanel.Visible = false;
				loggedPanel.Visible = true;
				loggedInfo.Text = "Logged on as: " + HttpUtility.HtmlEncode(Context.User.Identity.Name);
			}
        }
        else
        {
            createUserPanel.Visible = true;
            loggedPanel.Visible = false;
            loginUserPanel.Visible = false;
        }
    }

    protected void btncreateUser_Click(object sender, EventArgs e)
    {
        // Both boxes are compared after trimming, and the event carries the same trimmed text.
        if (passwod1.Text.Trim() != passwod2.Text.Trim())
        {
            SetCreateUserInfo("Passwords do not match!", true);
            return;
        }
        if (CreateUserRequested != null)
        {
            CreateUserRequested(this, new CreateUserEventArgs(email.Text.Trim(), passwod1.Text.Trim(), firstName.Text.Trim(), lastName.Text.Trim(), phone.Text.Trim()));
        }
    }

    protected void LinkLogout_Click(object sender, EventArgs e) {
        HttpContext.Current.Session.Abandon();
        // Blanking the value sends the session cookie back empty, so the browser stops presenting
        // the abandoned ID. The Request check avoids adding a cookie the browser never had.
        if (Request.Cookies["ASP.NET_SessionId"] != null) Response.Cookies["ASP.NET_SessionId"].Value = string.Empty;
        // This method leaves the forms authentication cookie in place; anything further depends on
        // the LogoutEvent subscribers.
        Logout();
    }

    protected void btnLoginUser_Click(object sender, EventArgs e) {
        using (PetDataContext context = new PetDataContext()) {
            String email = emailLogin.Text.Trim().ToLower();

            // The query is deferred, so each Any() and First() below runs it again. The address is
            // matched trimmed and lowercased; the password is matched as typed.
            var user = from u in context.users
                       where u.email == email
                       select u;

            if (user.Any() && user.First().password == passwordLogin.Text) {
                // Persistent cookie for the lowercased address; the session lasts 15 minutes.
                FormsAuthentication.SetAuthCookie(email, true);
                Profile.UserType = user.First().type;
                Session.Timeout = 15;
                Session["Email"] = email;

                // A closed account on the secure host is signed out and sent to the non-secure
                // host. The port is appended only when Non_Secure_URL has no colon, so a value
                // with a scheme is used as is. The current path and query follow.
                if (user.First().close_date != null && Global.Secure_URL.Contains(Request.Url.Host)) {
                    String url = Global.Non_Secure_URL + (Global.Non_Secure_URL.Contains(":") ? "" : ":" + Global.Secure__Port) + Request.Url.AbsolutePath;
                    if (String.IsNullOrEmpty(Request.QueryString.ToString()) == false) {
                        url += "?" + Request.QueryString;
                    }
                    HttpContext.Current.Session.Abandon();
                    if (Request.Cookies["ASP.NET_SessionId"] != null) Response.Cookies["ASP.NET_SessionId"].Value = string.Empty;
                    Logout();
                    Response.Redirect(url, true);
                } else if (user.First().close_date == null && Global.Non_Secure_URL.Contains(Request.Url.Host)) {
                    Response.Redirect(HttpUtils.MakeSecUrl(this.Request.Url.AbsoluteUri), true);
                } else {
                    String returnUrl = Request.QueryString["ReturnUrl"];
                    if (String.IsNullOrEmpty(returnUrl) == false && HttpUtils.IsLocalUrl(returnUrl)) {
                        Response.Redirect(returnUrl);
                    } else {
                        // Providers and admins stay on the page with a link to their area. Other
                        // types go to the search page by the same URL rule as Page_Load.
                        if (Profile.UserType == Utils.PROVIDER_TYPE) {
                            loginUserPanel.Visible = false;
                            createUserPanel.Visible = false;
                            loggedPanel.Visible = true;
                            loggedInfo.Text = "Logged on as: " + HttpUtility.HtmlEncode(email) + "; " + "<a href='providers/leads.aspx'>Go to Professional page</a>";
                        } else if (Profile.UserType == Utils.ADMIN_TYPE) {
                            loginUserPanel.Visible = false;
                            createUserPanel.Visible = false;
                            loggedPanel.Visible = true;
                            loggedInfo.Text = "Logged on as: " + HttpUtility.HtmlEncode(email) + "; " + "<a href='administration/default.aspx'>Go to administration page</a>";
                        } else {
                            loggedInfo.Text = "Logged on as: " + HttpUtility.HtmlEncode(email);
                            loginUserPanel.Visible = false;
                            Response.Redirect("~/" + Profile.SearchText + (Profile.SearchText == "search.aspx" ? "?" : "&") + "Location=World");
                        }
                    }
                }
            } else {
                // An unknown address and a wrong password give the same message.
                loginInfo.Text = "Login failed, please try again";
            }
        }
    }

    // the sign-in posted from another site, checked as btnLoginUser checks it
    private Boolean IsUser(String email, String password) {
        using (PetDataContext context = new PetDataContext()) {
            // True if any row matches exactly; the one caller passes the address already
            // lowercased.
            return context.users.Any(u => u.email == email && u.password == password);
        }
    }

    /// <summary>
    /// After an error the button stays enabled so the form can be sent again; any other message
    /// disables it and shows in black. It is public, so code outside this control can show a
    /// sign-up result here.
    /// </summary>
    public void SetCreateUserInfo(String _text, Boolean _isError) {
        btncreateUser.Enabled = _isError;
        createUserInfo.Text = _text;
        createUserInfo.ForeColor = (_isError ? System.Drawing.Color.Red : System.Drawing.Color.Black);
    }
}
