/*
 * Exercises the picture controls on a provider's page. Each test creates an account and
 * professional with Open, uploads the embedded PNG through a control's file field, then checks the
 * rendered page, the database rows and the files written under the site folder. Upload and
 * UploadCover post multipart forms through Browser.PostFile, which resolves the file field against
 * Browser.Last, so the page from Open or from an earlier post must be loaded first. The cover
 * tests then post the crop panel's hidden fields back with chosen values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

[Collection("Site")]
public class PictureTests
{
    // a 20 x 10 PNG
    private static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABQAAAAKCAIAAAA7N+mxAAAAFUlEQVR4nGM4ISdHNmIY1TyqmRACAJaAyyGTMvplAAAAAElFTkSuQmCC");

    // Opens the provider page of a new professional.
    private static Browser Open(out long id, out long accountId, out string firstname)
    {
        // The unique first name becomes the email's local part and the professional's first name,
        // which later names the cover file.
        firstname = Db.Unique("Pia");
        accountId = Db.Id("INSERT INTO Accounts (email, password, firstname, provider) VALUES (@p0, 'pw', @p1, 1)", firstname + "@example.com", firstname);
        id = Db.Id("INSERT INTO Professionals (accountid, firstname, lastname) VALUES (@p0, @p1, 'Vet')", accountId, firstname);
        Browser browser = new Browser();
        // Loading the provider page puts its form in Last for the uploads that follow.
        browser.Get("providers/default.aspx?professionalid=" + id);
        return browser;
    }

    private static Response Upload(Browser browser, string control, string fileName = "pet.png")
    {
        // The upload is sent as a postback event targeting control$btnUpload rather than as a
        // pressed button, e.g. professionalImageManager$btnUpload; the file goes under whatever
        // name Name finds for control$FileUploadPic.
        return browser.PostFile(null, control + "$FileUploadPic", fileName, Png, null, control + "$btnUpload");
    }

    [Theory]
    [InlineData("professionalImageManager", "ProfessionalImage.aspx?professionalid=")]
    [InlineData("practiceImageManager", "PracticeImage.aspx?PracticeID=")]
    [InlineData("specialsImageManager", "SpecialsImage.aspx?professionalid=")]
    public void PictureIsStoredAndShownThroughItsPage(string control, string imagePage)
    {
        long id, accountId;
        string firstname;
        Browser browser = Open(out id, out accountId, out firstname);
        // The practice image page is keyed by the account id, the other two by the professional
        // id.
        string src = imagePage + (control == "practiceImageManager" ? accountId : id);
        // Before upload no image is referenced and, except for specials, the message reads Add
        // picture.
        Assert.DoesNotContain(src, browser.Last.Body);
        if (control != "specialsImageManager") Assert.Matches(control + "_mesage\"[^>]*>Add picture: ", browser.Last.Body);

        Response page = Upload(browser, control);
        // After upload the page references the image page relative to providers/ and the message
        // switches to Edit picture.
        Assert.Contains("src=\"../" + src + "\"", page.Body);
        if (control != "specialsImageManager") Assert.Matches(control + "_mesage\"[^>]*>Edit picture: ", page.Body);
        // Fetching the image page must return exactly the uploaded bytes.
        Assert.Equal(Png, new WebClient().DownloadData(browser.Url(src)));
    }

    [Fact]
    public void FileWithoutImageExtensionChangesNothing()
    {
        long id, accountId;
        string firstname;
        Browser browser = Open(out id, out accountId, out firstname);
        // A .txt name is refused: the message stays at Add picture and the image column stays
        // NULL, which ExecuteScalar returns as DBNull.Value.
        Assert.Matches("professionalImageManager_mesage\"[^>]*>Add picture: ", Upload(browser, "professionalImageManager", "pet.txt").Body);
        Assert.Equal(DBNull.Value, Db.Scalar("SELECT image FROM Professionals WHERE id = @p0", id));
    }

    [Theory]
    [InlineData("professionalImages", "ProfessionalImages", "images/professionals/")]
    [InlineData("happyCustomersImages", "HappyCustomersImages", "images/happycustomers/")]
    public void SeveralPicturesAreListedAsThumbnailsAndDeleted(string control, string table, string folder)
    {
        long id, accountId;
        string firstname;
        Browser browser = Open(out id, out accountId, out firstname);
        Upload(browser, control);
        // The second upload's response lists both thumbnails; the regex captures each file name
        // after the folder in the repeater's src attributes.
        string[] thumbnails = Regex.Matches(Upload(browser, control).Body, "id=\"" + control + "_imagesRepeater_\\w+\" src=\"\\.\\./" + folder + "([^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        Assert.Equal(2, thumbnails.Length);
        // Each listed thumbnail must exist on disk under the site folder.
        Assert.All(thumbnails, t => Assert.True(File.Exists(Path.Combine(SiteFixture.SiteDir, folder + t))));
        // SQLite returns COUNT(*) as a long, hence 2L.
        Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM " + table + " WHERE professionalid = @p0", id));

        // Deleting posts the first repeater item's deleteImage button by full name, leaving one
        // thumbnail and one row.
        Response page = browser.Post(null, control + "$imagesRepeater$ctl00$deleteImage");
        Assert.Single(Regex.Matches(page.Body, "id=\"" + control + "_imagesRepeater_\\w+\" src=").Cast<Match>());
        Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM " + table + " WHERE professionalid = @p0", id));
    }

    // Uploads the original cover; returns the crop panel's fields as the page holds them.
    private static Dictionary<string, string> UploadCover(Browser browser)
    {
        // Here the upload goes through the coverUpload button, and the response must contain the
        // crop panel.
        Response page = browser.PostFile(null, "coverFile", "cover.png", Png, "coverUpload");
        Assert.Contains("cropImage_jcrop_panel_target", page.Body);
        // Collects every hidden cropImage$ field with its current value, so callers can change
        // some and post the rest unchanged.
        return Regex.Matches(page.Body, "name=\"(cropImage\\$\\w+)\" id=\"\\w+\" type=\"hidden\" value=\"(\\w*)\"").Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
    }

    [Fact]
    public void CropSavesCoverOfPreviewSizeAsTheOnlyCoverRow()
    {
        long id, accountId;
        string firstname;
        Browser browser = Open(out id, out accountId, out firstname);
        // An older cover row is seeded so the test can see saving replace it instead of adding a
        // second.
        Db.Scalar("INSERT INTO ProfessionalCovers (professionalid, imageURL, occurred) VALUES (@p0, 'old.jpeg', '2020-01-01 00:00:00')", id);
        Dictionary<string, string> fields = UploadCover(browser);
        // Only x, width and height are overwritten with a selection inside the uploaded image; the
        // other crop fields keep their page values.
        fields["cropImage$fieldX"] = "2";
        fields["cropImage$fieldWidth"] = "18";
        fields["cropImage$fieldHeight"] = "8.61";
        browser.Post(fields, "saveCrop");
        // Saving redirects back to the provider page of this professional.
        Assert.Equal("/providers/default.aspx?professionalid=" + id, browser.Last.Location);
        Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM ProfessionalCovers WHERE professionalid = @p0", id));
        string name = (string)Db.Scalar("SELECT imageURL FROM ProfessionalCovers WHERE professionalid = @p0", id);
        // The stored name is first name, last name and _cover.jpeg, and the written file is
        // decoded to check its pixel size.
        Assert.Equal(firstname + "_Vet_cover.jpeg", name);
        using (Bitmap cover = new Bitmap(Path.Combine(SiteFixture.SiteDir, "images/covers/" + name)))
            Assert.Equal(new Size(1043, 294), cover.Size);
    }

    [Fact]
    public void CancelCropReloadsAndChangesNothing()
    {
        long id, accountId;
        string firstname;
        Browser browser = Open(out id, out accountId, out firstname);
        // The crop fields go back unchanged with cancelCrop; afterwards there is no cover row and
        // no cover file.
        browser.Post(UploadCover(browser), "cancelCrop");
        Assert.Equal("/providers/default.aspx?professionalid=" + id, browser.Last.Location);
        Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM ProfessionalCovers WHERE professionalid = @p0", id));
        Assert.False(File.Exists(Path.Combine(SiteFixture.SiteDir, "images/covers/" + firstname + "_Vet_cover.jpeg")));
    }
}
