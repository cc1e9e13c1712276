/*
 * Provides sign-up, sign-in and sign-out for provider accounts, using three panels on one control.
 * Type, kept in view state, picks the starting panel: null or "Login" shows sign-in, and "Create"
 * shows sign-up. Sign-up calls PetService.CreateLogin and, on success, reports that an activation
 * email was sent. Sign-in calls PetService.Login and refuses non-provider accounts unless isAdmin
 * matches. It then stores the account id and an admin flag in session, issues a forms-auth cookie
 * lasting a year, and redirects. When a provider session already exists, Page_Load shows the
 * logged-in panel instead.
 */
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Student {
public class CreateUser : System.Web.UI.UserControl
{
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
    protected Panel createUserPanel;
    protected TextBox emailLogin;
    protected RequiredFieldValidator emailLoginValidator;
    protected TextBox passwordLogin;
    protected RequiredFieldValidator passwordLoginValidator;
    protected Button btnLoginUser;
    protected Label loginInfo;
    protected Panel loginUserPanel;
    protected Label loggedInfo;
    protected LinkButton LinkLogout;
    protected Panel loggedPanel;

    public string Type
    {
        // Null when never set, which Page_Load treats the same as "Login".
        get { return (string)ViewState["Type"]; }
        set { ViewState["Type"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Either a provider session exists, or the page was opened with type=createnew while a
        // general session key is set.
        if ((Session["petlogProvider"] != null) || (Request.QueryString["type"] == "createnew" && Session["petlog"] != null))
        {
            // A sign-up instance returns here without changing its panels.
            if (Type == "Create") return;
            loginUserPanel.Visible = false;
            createUserPanel.Visible = false;
            loggedPanel.Visible = true;
            using (var db = new PetDataContext())
                loggedInfo.Text = "Logged as " + db.Accounts.Where(u => u.id.ToString() == Session["petlog"].ToString()).First().firstname;
            return;
        }
        // On postbacks the click handlers decide what is shown, so this initial setup runs only on
        // the first request.
        if (IsPostBack) return;

        createUserInfo.Text = "";
        loginInfo.Text = "";
        if (Type == null || Type == "Login") loginUserPanel.Visible = true;
        if (Type == "Create") createUserPanel.Visible = true;
    }


    protected void btncreateUser_Click(object sender, EventArgs e)
    {
        createUserInfo.Text = "";
        // The check runs before any service call and is an exact, case-sensitive match; passwords
        // are not trimmed, unlike the other fields.
        if (passwod1.Text != passwod2.Text)
        {
            createUserInfo.Text = "Passwords do not match!";
            return;
        }
        var service = new PetService();
        var result = service.CreateLogin(email.Text.Trim(), passwod1.Text, firstName.Text.Trim(), lastName.Text.Trim(), phone.Text.Trim(), false);
        // A non-null errormsg means failure; the message is shown as is and the panels stay
        // unchanged.
        if (result.errormsg != null)
        {
            createUserInfo.Text = result.errormsg;
            return;
        }

        loginUserPanel.Visible = false;
        createUserPanel.Visible = false;
        loggedPanel.Visible = true;
        loggedInfo.Text = "An activation email has been sent!";
        // No session is created at sign-up, so there is nothing to log out of yet.
        LinkLogout.Visible = false;

    }

    protected void btnLoginUser_Click(object sender, EventArgs e)
    {
        var service = new PetService();
        var result = service.Login(emailLogin.Text.Trim(), passwordLogin.Text);
        if (result.errormsg != null)
        {
            loginInfo.Text = result.errormsg;
            return;
        }

        // check if logged user is provider or NOT
        var db = new PetDataContext();
        try{
            // The admin email skips the provider check; every other account must have its provider
            // flag set.
            if (!isAdmin(emailLogin.Text.Trim()))
            if (!db.Accounts.First(a=>a.id == result.id).provider){
                loginInfo.Text = "Account is not a provider account!";
                return;
            }
        } finally{
            // Disposes the context on every path, including the early return above.
            db.Dispose();
        }


        // Page_Load checks this key to show the logged-in panel on later requests.
        Session.Add("petlogProvider", result.id); // used to edit provider page...
        if (isAdmin(emailLogin.Text.Trim()))
            Session.Add("petAdmin", true);
        else Session.Add("petAdmin", false);

        // Drops any auth cookie already added to this response, so only the one-year cookie below
        // is sent.
        Response.Cookies.Remove(FormsAuthentication.FormsCookieName);

        // Note this basically tells the Forms Authentication component to do what it does to validate
        // a user.  true means to remember the cookie next time.  false means don't set a persistent cookie.
        FormsAuthentication.SetAuthCookie(result.id.ToString(), true);

        // Ok, next what we want to do here is get at that authentication cookie, and change its expiration to one year from now.
        HttpCookie authCookie = FormsAuthentication.GetAuthCookie(result.id.ToString(), true);
        authCookie.Expires = DateTime.Now.AddYears(1); // The expiration of a cookie is permanent.  So we can expect this cookie to persist for a year.
        Response.Cookies.Add(authCookie);


        loginUserPanel.Visible = false;
        createUserPanel.Visible = false;
        loggedPanel.Visible = true;
        loggedInfo.Text = "Logged!";
        // Redirect ends the response, so the visitor lands on the provider page rather than seeing
        // the panel changes above.
        Response.Redirect("~/providers/default.aspx?view=info");
    }

    /// <summary>
    /// Clears two session keys and the forms ticket without redirecting; unlike LinkLogout_Click,
    /// it leaves petAdmin in place.
    /// </summary>
    protected void Logoff()
    {
        Session.Remove("petlogProvider");
        Session.Remove("petlog");
        Session.Abandon();
        FormsAuthentication.SignOut();
    }

    protected bool isAdmin(string userEmail)
    {
        // An exact, case-sensitive match against one fixed address; any other casing returns
        // false.
        if (userEmail == "admin@bookings.example")
            return true;
        return false;
    }

    protected void LinkLogout_Click(object sender, EventArgs e)
    {
        Session.Remove("petlogProvider");
        Session.Remove("petlog");
        Session.Remove("petAdmin");
        // The keys are removed explicitly because Abandon takes effect only at the end of the
        // request; the visitor is then sent to the login page.
        Session.Abandon();
        FormsAuthentication.SignOut();
        Response.Redirect("~/providers/login.aspx");
    }
}
}
