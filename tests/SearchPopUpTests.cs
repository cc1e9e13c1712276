/*
 * Checks the popup markup the search page renders for each professional. AddProfessional inserts a
 * professional whose first name and address contain an ampersand and tags, so the tests can see
 * the page HTML-encode them. PopUp cuts the page text from the unique name to the next View
 * profile, and the assertions look only at that slice.
 */
using System.Text.RegularExpressions;
using Xunit;

[Collection("Site")]
public class SearchPopUpTests
{
    private static long AddProfessional(string name)
    {
        return Db.Id("INSERT INTO Professionals (accountid, name, firstname, lastname, address1, address2) VALUES (0, @p0, 'Dana & Bo', 'Reed', '12 Elm & Oak <b>Street</b>', 'Springfield')", name);
    }

    // The popup of the professional with the given name, as the search page shows it.
    private static string PopUp(Response page, string name)
    {
        int start = page.Body.IndexOf(name);
        Assert.True(start >= 0, name + " not listed");
        // If no View profile follows the name, IndexOf gives -1 and Substring throws.
        return page.Body.Substring(start, page.Body.IndexOf("View profile", start) - start);
    }

    [Fact]
    public void PopUpShowsNameAddressPictureAndProfileLink()
    {
        string name = Db.Unique("Clinic");
        long id = AddProfessional(name);
        Browser browser = new Browser();
        string popUp = PopUp(browser.Get("search.aspx"), name);
        // Name and display name appear twice in the popup, both encoded.
        Assert.Equal(2, Regex.Matches(popUp, Regex.Escape(name + " (Dana &amp; Bo Reed)")).Count);
        Assert.Contains("12 Elm &amp; Oak &lt;b&gt;Street&lt;/b&gt;<br/>Springfield", popUp);
        Assert.Contains("src=\"ProfessionalImage.aspx?professionalid=" + id + "\"", popUp);
        Assert.Contains("href=\"professional.aspx?id=" + id + "&amp;catid=&amp;resid=\"", popUp);

        // After one visit with Location=New York, a plain search.aspx request adds
        // Location=New+York to the profile link.
        browser.Get("search.aspx?Location=New%20York");
        Assert.Contains("href=\"professional.aspx?id=" + id + "&amp;Location=New+York&amp;catid=&amp;resid=\"", PopUp(browser.Get("search.aspx"), name));
    }

    [Fact]
    public void PopUpListsOnlyFieldsWithContentsAndTheSpecialsPicture()
    {
        string name = Db.Unique("Clinic");
        long id = AddProfessional(name);
        byte[] picture = { 1, 2, 3 };
        // Three field rows: text with a picture, text with markup and no picture, and empty text
        // with a picture; only the two with contents become fields, and the picture is served by
        // the specials image page.
        Db.Scalar("INSERT INTO ProfessionalFields (professionalid, typefieldid, contents, image) VALUES (@p0, 1, '20% off grooming', @p1), (@p0, 1, 'Open on Saturdays & <b>Sundays</b>', NULL), (@p0, 1, '', @p1)", id, picture);
        string popUp = PopUp(new Browser().Get("search.aspx"), name);
        Assert.Equal(2, Regex.Matches(popUp, "class=\"field\"").Count);
        Assert.Matches("<img src=\"SpecialsImage.aspx\\?professionalid=" + id + "\"[^>]*/> 20% off grooming</p><p class=\"field\"> Open on Saturdays &amp; &lt;b&gt;Sundays&lt;/b&gt;</p>", popUp);
    }
}
