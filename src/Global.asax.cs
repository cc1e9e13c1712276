using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Net.Mail;
using System.Web.Profile;
using System.Data.Linq;
using WhitePagesWebsite;


public partial class Global : System.Web.HttpApplication {
    /// <summary>
    /// Set once in Application_Start from appSettings; each one is null when its key is absent.
    /// </summary>
    public static string Secure_URL;
    public static string Secure__Port;
    public static string Non_Secure_URL;
	public static string SiteName;
	public static string EmailTemplatesPath;

    protected void Application_Start(object sender, EventArgs e) {
        Secure_URL = ConfigurationManager.AppSettings["Secure_URL"];
        Secure__Port = ConfigurationManager.AppSettings["Secure__Port"];
        Non_Secure_URL = ConfigurationManager.AppSettings["Non_Secure_URL"];
		SiteName = ConfigurationManager.AppSettings["SiteName"];
		// Physical path, resolved once at start-up.
		EmailTemplatesPath = Server.MapPath("~/templates/email");
    }

    protected void Application_End(object sender, EventArgs e) {
    }
    
    protected void Application_Error(object sender, EventArgs e) {
    }

    protected void Session_Start(object sender, EventArgs e) {
    }

    protected void Session_End(object sender, EventArgs e) {
    }

    protected void Application_BeginRequest(object sender, EventArgs e) {
        // Mono's ProfileModule raises MigrateAnonymous only for an anonymous cookie whose expiry lies ahead; a cookie sent by the browser carries none.
        HttpCookie anonymousCookie = Request.Cookies[".ASPXANONYMOUS"];
        if (anonymousCookie != null) anonymousCookie.Expires = DateTime.Now.AddMinutes(1);
    }

    protected void Application_EndRequest(object sender, EventArgs e) {
        // Mono answers a signed-in request with a new anonymous cookie; the browser gets none, as on ASP.NET, but the expired one that clears it after the migration.
        if (Request.IsAuthenticated && Array.IndexOf(Response.Cookies.AllKeys, ".ASPXANONYMOUS") >= 0 && Response.Cookies[".ASPXANONYMOUS"].Expires > DateTime.Now) Response.Cookies.Remove(".ASPXANONYMOUS");
    }

    protected void FormsAuthentication_OnAuthenticate(Object sender, FormsAuthenticationEventArgs e) {
    }	

	/// <summary>
	/// Runs when an anonymous visitor becomes authenticated. Only SearchText is carried over, so
	/// the post-login redirects in CreateUser keep the anonymous visitor's search page; other
	/// anonymous profile values are dropped.
	/// </summary>
	protected void Profile_MigrateAnonymous(Object sender, ProfileMigrateEventArgs e) {
		ProfileCommon anonymousProfile = Profile.GetProfile(e.AnonymousID);

		Profile.SearchText = anonymousProfile.SearchText;			
	}
}
