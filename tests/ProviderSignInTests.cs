/*
 * Tests the provider login page providers/login.aspx, which renders a login control and a
 * create-account control. CreateFields builds a valid create form keyed by control IDs that
 * Browser.Post resolves to full names; SignIn loads the page and posts the login fields, leaving
 * the response in Last. Accounts are arranged directly with Db, and mail the site sends is read
 * back from its mail folder through Db.Mails.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

[Collection("Site")]
public class ProviderSignInTests
{
    private static Dictionary<string, string> CreateFields(string email)
    {
        // Both passwords match, so a caller changes passwod2 to provoke the mismatch message.
        return new Dictionary<string, string> { { "email", email }, { "passwod1", "secret" }, { "passwod2", "secret" }, { "firstName", "Ann" }, { "lastName", "Vet" }, { "phone", "555" } };
    }

    private static Browser SignIn(string email, string password)
    {
        Browser browser = new Browser();
        browser.Get("providers/login.aspx");
        browser.Post(new Dictionary<string, string> { { "emailLogin", email }, { "passwordLogin", password } }, "btnLoginUser");
        return browser;
    }

    [Fact]
    public void SiteStartsAndLoginPageRendersTheControl()
    {
        Response page = new Browser().Get("providers/login.aspx");
        // The login$ and create$ prefixed names show both controls render, also with
        // type=createnew.
        Assert.Contains("login$emailLogin", page.Body);
        Assert.Contains("create$btncreateUser", page.Body);
        Assert.Contains("create$btncreateUser", new Browser().Get("providers/login.aspx?type=createnew").Body);
    }

    [Fact]
    public void CreateLoginStoresAccountAndMailsIt()
    {
        string email = Db.Unique("new") + "@example.com";
        Browser browser = new Browser();
        browser.Get("providers/login.aspx");
        Dictionary<string, string> fields = CreateFields(email);
        fields["passwod2"] = "secret2";
        Assert.Contains("Passwords do not match!", browser.Post(fields, "btncreateUser").Body);
        // The mismatch stores nothing; the valid post then stores exactly one account and leaves a
        // mail file that mentions the address.
        Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Accounts WHERE email = @p0", email));
        Response page = browser.Post(CreateFields(email), "btncreateUser");
        Assert.Contains("An activation email has been sent!", page.Body);
        Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Accounts WHERE email = @p0", email));
        Assert.Contains(Db.Mails(), m => m.Contains(email));
    }

    [Fact]
    public void CreateLoginWithTakenEmailShowsErrorAndCreatesNothing()
    {
        string email = Db.Unique("taken") + "@example.com";
        // A pre-existing account with the same email makes the create post fail, so the count
        // stays at one.
        Db.Scalar("INSERT INTO Accounts (email, password, firstname, provider) VALUES (@p0, 'x', 'Old', 1)", email);
        Browser browser = new Browser();
        browser.Get("providers/login.aspx");
        Response page = browser.Post(CreateFields(email), "btncreateUser");
        Assert.Contains("already exists", page.Body);
        Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Accounts WHERE email = @p0", email));
    }

    [Fact]
    public void ProviderSignsInSeesNameAndSignsOut()
    {
        string email = Db.Unique("prov") + "@example.com";
        Db.Scalar("INSERT INTO Accounts (email, password, firstname, provider) VALUES (@p0, 'pw', 'Paula', 1)", email);
        Browser browser = SignIn(email, "pw");
        // Providers land on the info view of their area.
        Assert.Equal("/providers/default.aspx?view=info", browser.Last.Location);
        // The auth cookie is persistent, expiring more than 360 days from now.
        Assert.True(browser.Cookie(".ASPXAUTH").Expires > System.DateTime.Now.AddDays(360));
        Response page = browser.Get("providers/login.aspx");
        Assert.Contains("Logged as Paula", page.Body);

        // Logout is an event postback on login$LinkLogout and redirects to the login page.
        browser.Post(null, null, "login$LinkLogout");
        Assert.Equal("/providers/login.aspx", browser.Last.Location);
        Assert.DoesNotContain("Logged as", browser.Get("providers/login.aspx").Body);
    }

    [Fact]
    public void WrongPasswordAndNonProviderAreRefused()
    {
        string email = Db.Unique("cust") + "@example.com";
        Db.Scalar("INSERT INTO Accounts (email, password, firstname, provider) VALUES (@p0, 'pw', 'Carl', 0)", email);
        // Three separate messages: wrong password, unknown email, and an account whose provider
        // flag is 0.
        Assert.Contains("Wrong password!", SignIn(email, "bad").Last.Body);
        Assert.Contains("Unknown email address!", SignIn("nobody" + email, "pw").Last.Body);
        Assert.Contains("Account is not a provider account!", SignIn(email, "pw").Last.Body);
    }
}
