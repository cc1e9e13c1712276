/*
 * Drives the public sign-in form on default.aspx through a Browser and checks where each kind of
 * user lands, which cookies are set or cleared, and what the database holds afterwards. Each test
 * arranges its own users with Db, so no two tests share an email address. NewUser inserts a row
 * that SignIn, or a hand-built Post of the same login fields, then authenticates against. Setting
 * reads the expected secure and non-secure base URLs from Web.config, so the redirect assertions
 * follow whatever the site is configured with.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

[Collection("Site")]
public class CustomerSignInTests
{
    private static string NewUser(string type, string closeDate = null, string prefix = "c")
    {
        string email = Db.Unique(prefix) + "@example.com";
        Db.Scalar("INSERT INTO users (email, password, type, close_date) VALUES (@p0, 'pw', @p1, @p2)", email, type, closeDate);
        return email;
    }

    /// <summary>
    /// The Get must come first: Post reads the hidden Web Forms fields and control names from
    /// Browser.Last and posts to LastUrl. The returned Browser holds the sign-in response, usually
    /// a redirect that is not followed; host lets a test reach the site under another host name.
    /// </summary>
    private static Browser SignIn(string email, string password, string query = "signin=1", string host = "127.0.0.1")
    {
        Browser browser = new Browser(host);
        browser.Get("default.aspx?" + query);
        browser.Post(new Dictionary<string, string> { { "emailLogin", email }, { "passwordLogin", password } }, "btnLoginUser");
        return browser;
    }

    private static string Setting(string key)
    {
        // Reads the value attribute that follows the key in Web.config with a regex, capturing
        // everything between its quotes.
        return Regex.Match(File.ReadAllText(Path.Combine(SiteFixture.SiteDir, "Web.config")), key + "\" value=\"([^\"]*)\"").Groups[1].Value;
    }

    [Fact]
    public void SignInByUserTypeAndReturnUrl()
    {
        // A wrong password keeps the visitor on the page with the failure text instead of
        // redirecting.
        Assert.Contains("Login failed, please try again", SignIn(NewUser("customer"), "bad").Last.Body);
        string provider = NewUser("provider");
        // Providers and admins get no redirect; the page shows the signed-in line with a link into
        // their own area.
        Assert.Contains("Logged on as: " + provider + "; <a href='providers/leads.aspx'>", SignIn(provider, "pw").Last.Body);
        Assert.Contains("<a href='administration/default.aspx'>", SignIn(NewUser("admin"), "pw").Last.Body);
        Browser customer = SignIn(NewUser("customer"), "pw");
        // A customer without ReturnUrl goes to the default search location World, and the forms
        // authentication cookie is set.
        Assert.Equal("/search.aspx?Location=World", customer.Last.Location);
        Assert.NotNull(customer.Cookie(".ASPXAUTH"));
        // A local ReturnUrl is honoured once decoded, while an absolute URL to another host falls
        // back to the default search page.
        Assert.Equal("/search.aspx?Location=Rome", SignIn(NewUser("customer"), "pw", "ReturnUrl=%2fsearch.aspx%3fLocation%3dRome").Last.Location);
        Assert.Equal("/search.aspx?Location=World", SignIn(NewUser("customer"), "pw", "ReturnUrl=http%3a%2f%2fexample.com%2f").Last.Location);
    }

    [Fact]
    public void SignInMovesBetweenSecureAndNonSecureUrl()
    {
        // Reaching the site as localhost rather than the default host yields a redirect to the
        // sign-in page under the Secure_URL setting.
        Assert.Equal(Setting("Secure_URL") + "/default.aspx?signin=1", SignIn(NewUser("customer"), "pw", host: "localhost").Last.Location);
        // A customer with a close_date is sent to the Non_Secure_URL sign-in page and gets no auth
        // cookie.
        Browser closed = SignIn(NewUser("customer", "2026-01-01"), "pw");
        Assert.Equal(Setting("Non_Secure_URL") + "/default.aspx?signin=1", closed.Last.Location);
        Assert.Null(closed.Cookie(".ASPXAUTH"));
    }

    [Fact]
    public void CreatedAccountCanSignIn()
    {
        string email = Db.Unique("new") + "@example.com";
        Browser browser = new Browser();
        browser.Get("default.aspx");
        Dictionary<string, string> fields = new Dictionary<string, string> { { "email", email }, { "passwod1", "pw9" }, { "passwod2", "pw8" }, { "firstName", "Ann" }, { "lastName", "Lee" }, { "phone", "555" } };
        Assert.Contains("Passwords do not match!", browser.Post(fields, "btncreateUser").Body);
        // The mismatch must insert nothing; ExecuteScalar returns null when the query finds no
        // row.
        Assert.Null(Db.Scalar("SELECT type FROM users WHERE email = @p0", email));
        fields["passwod2"] = "pw9";
        // Posting again works because Post resolves field names against the page the failed
        // attempt just returned.
        Response page = browser.Post(fields, "btncreateUser");
        Assert.Contains("Your account has been created", page.Body);
        Assert.Equal("customer", Db.Scalar("SELECT type FROM users WHERE email = @p0", email));
        Assert.Equal("/search.aspx?Location=World", SignIn(email, "pw9").Last.Location);
    }

    [Fact]
    public void SignedInVisitorSeesNameAndSignsOut()
    {
        // The prefix holds an ampersand so the greeting can be checked for HTML encoding.
        string email = NewUser("customer", prefix: "tom&jerry");
        Browser browser = SignIn(email, "pw");
        Assert.Contains("Logged on as: " + email.Replace("&", "&amp;"), browser.Get("default.aspx").Body);
        // Once signed in, an external ReturnUrl on default.aspx produces no redirect.
        Assert.Null(browser.Get("default.aspx?ReturnUrl=http%3a%2f%2fexample.com%2f").Location);
        // Sign-out is an event postback on the logout link, with no fields and no button.
        browser.Post(null, null, "login$LinkLogout");
        Assert.Equal("/default.aspx", browser.Last.Location);
        Assert.Null(browser.Cookie(".ASPXAUTH"));
        // The session cookie stays but is emptied, while the auth cookie is gone.
        Assert.Equal("", browser.Cookie("ASP.NET_SessionId").Value);
        Assert.DoesNotContain("Logged on as", browser.Get("default.aspx").Body);
    }

    [Fact]
    public void SignInPostedFromAnotherSite()
    {
        string email = NewUser("customer");
        Browser browser = new Browser();
        // Last is replaced by a page holding only the wp_ inputs, so Name resolves those keys,
        // HiddenFields finds no Web Forms state, and LastUrl aims the post at default.aspx.
        Func<string, Response> post = password =>
        {
            // the other site's sign-in form, posted to this site
            browser.Last = new Response { Body = "<input name=\"wp_username\" /><input name=\"wp_password\" />" };
            browser.LastUrl = browser.Url("default.aspx");
            return browser.Post(new Dictionary<string, string> { { "wp_username", email }, { "wp_password", password } });
        };
        // A bad password gives no redirect and no auth cookie; a correct one redirects like the
        // site's own form.
        Assert.Null(post("bad").Location);
        Assert.Null(browser.Cookie(".ASPXAUTH"));
        post("pw");
        Assert.Equal("/search.aspx?Location=World", browser.Last.Location);
        Assert.Contains("Logged on as: " + email, browser.Get("default.aspx").Body);
    }

    [Fact]
    public void AnonymousSearchTextCarriesOverToTheAccount()
    {
        Browser browser = new Browser();
        browser.Get("default.aspx?signin=1");
        // The anonymous-identification cookie is issued on the first visit; its value is Base64 of
        // UTF-16 text, decoded here to get the name that keys the anonymous profile.
        string anonymousId = Encoding.Unicode.GetString(Convert.FromBase64String(browser.Cookie(".ASPXANONYMOUS").Value));
        // The same anonymous id fills both pId and Username, and the ProfileData row gets a fresh
        // GUID as its key.
        Db.Scalar("INSERT INTO Profiles (pId, Username, ApplicationName, IsAnonymous) VALUES (@p0, @p0, '/', 1); INSERT INTO ProfileData (pId, Profile, Name, ValueString) VALUES (@p1, @p0, 'SearchText', 'search.aspx?Category=Vets')", anonymousId, Guid.NewGuid().ToString());
        string email = NewUser("customer");
        browser.Post(new Dictionary<string, string> { { "emailLogin", email }, { "passwordLogin", "pw" } }, "btnLoginUser");
        // On sign-in the anonymous search text becomes the redirect target, with Location=World
        // appended.
        Assert.Equal("/search.aspx?Category=Vets&Location=World", browser.Last.Location);
        browser.Get("default.aspx");
        browser.Get("default.aspx");
        browser.Get("default.aspx");
        string searchText = "SELECT d.ValueString FROM ProfileData d JOIN Profiles p ON d.Profile = p.pId WHERE p.Username = @p0 AND d.Name = 'SearchText'";
        // After several more requests the account's own profile must hold the anonymous search
        // text.
        Assert.Equal("search.aspx?Category=Vets", Db.Scalar(searchText, email));
        // the account's search text changed since (a sign-in from another browser) stays
        Db.Scalar("UPDATE ProfileData SET ValueString = 'search.aspx?Category=Cats' WHERE Name = 'SearchText' AND Profile = (SELECT pId FROM Profiles WHERE Username = @p0)", email);
        browser.Get("default.aspx");
        Assert.Equal("search.aspx?Category=Cats", Db.Scalar(searchText, email));
    }
}
