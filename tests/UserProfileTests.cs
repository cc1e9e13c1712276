/*
 * Tests the profile dialog on account.aspx for a signed-in customer. xUnit creates a new instance
 * for each test, so the constructor seeds fresh rows every time: an account, a professional with
 * one locked slot, a future and a past appointment sharing a visit reason, and a cat. SignIn posts
 * the account form and follows redirects; Save and SavePet post the profile and pet forms; Listed
 * and Pet format what the page or database should show, and the tests compare them with direct
 * queries.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Xunit;

[Collection("Site")]
public class UserProfileTests
{
    /// <summary>
    /// Times fall on whole hours a week ahead and a week back, so one appointment is upcoming and
    /// one past whatever day the tests run.
    /// </summary>
    private static readonly DateTime Future = DateTime.Today.AddDays(7).AddHours(10), Past = DateTime.Today.AddDays(-7).AddHours(9);
    private string email = Db.Unique("cust") + "@example.com", vetEmail = Db.Unique("vet") + "@example.com", reason = Db.Unique("Shots");
    private long account, professional, future, slot;

    // A customer with a future and a past appointment (booked slot, visit reason) with one professional, and a pet.
    public UserProfileTests()
    {
        account = Db.Id("INSERT INTO Accounts (email, password, firstname, lastname, phone, notifyemail, notifysms) VALUES (@p0, 'pw', 'Jane', 'Doe', '555', 1, 0)", email);
        professional = Db.Id("INSERT INTO Professionals (accountid, firstname, lastname, email) VALUES (0, 'Victor', 'Vet', @p0)", vetEmail);
        long reasonId = Db.Id("INSERT INTO VisitReasons (name) VALUES (@p0)", reason);
        // The slot matches the future appointment's times and starts locked, so cancelling can be
        // seen to unlock it.
        slot = Db.Id("INSERT INTO AvailableTimes (professionalid, start, finish, locked) VALUES (@p0, @p1, @p2, 1)", professional, Text(Future), Text(Future.AddMinutes(30)));
        foreach (DateTime start in new[] { Future, Past })
        {
            long id = Db.Id("INSERT INTO Appointments (accountid, professionalid, start, finish) VALUES (@p0, @p1, @p2, @p3)", account, professional, Text(start), Text(start.AddMinutes(30)));
            Db.Scalar("INSERT INTO AppReasons (appid, reasonid) VALUES (@p0, @p1)", id, reasonId);
            // Only the future appointment's id is kept, for the cancel test.
            if (start == Future) future = id;
        }
        // The pet type is looked up by name rather than by a fixed id.
        Db.Scalar("INSERT INTO Pets (userid, pettypeid, petname, gender) VALUES (@p0, (SELECT id FROM PetTypes WHERE pettype = 'Cat'), 'Tom', 'Male')", account);
    }

    private static string Text(DateTime time)
    {
        // 24-hour text with seconds, the form the seeded rows are stored in.
        return time.ToString("yyyy-MM-dd HH:mm:ss");
    }

    private Browser SignIn(string address = null)
    {
        Browser browser = new Browser();
        browser.Get("account.aspx");
        // The IDs email and password resolve through Name; Follow then loads the page the sign-in
        // redirects to, which renders the profile control.
        browser.Post(new Dictionary<string, string> { { "email", address ?? email }, { "password", "pw" } }, "signinBtn");
        browser.Follow();
        return browser;
    }

    private string Listed(DateTime start)
    {
        // A 10:00 start renders as 10:00AM, then the weekday, month name, two-digit day and year
        // in invariant-culture names.
        return reason + " at " + start.ToString("hh:mmtt, dddd, MMMM dd, yyyy", CultureInfo.InvariantCulture) + " with Victor Vet";
    }

    [Fact]
    public void DialogShowsAccountAppointmentsPetsAndLists()
    {
        // Whitespace is collapsed so the assertions can match markup regardless of line breaks and
        // indentation.
        string page = Regex.Replace(SignIn().Last.Body, @"\s+", " ");
        Assert.Contains("$('#' + \"profile_ImgProfile\").click(function () { $('#' + \"profile_accwin\").dialog('open');", page);
        Assert.Contains("value=\"Jane\" name=\"profile$firstnameTxt\"", page);
        Assert.Contains("value=\"555\" name=\"profile$phoneTxt\"", page);
        Assert.Contains("name=\"profile$emailCheckBox\" checked=\"checked\"", page);
        Assert.DoesNotContain("name=\"profile$smsTextCheckBox\" checked", page);
        // Text before Past appointments holds upcoming entries with a cancel link carrying the
        // appointment id; text after holds past ones.
        string[] appointments = Regex.Split(page, "Past appointments:");
        Assert.Contains(Listed(Future) + " </span><a href=\"#\" onclick=\"canceltheappointment(" + future, appointments[0]);
        Assert.Contains(Listed(Past), appointments[1]);
        Assert.Contains("Tom - Cat (Male)", page);
        Assert.Contains(">Bird</option>", page);
        Assert.Contains(">Siamese</option>", page);
        // The review toggle appears twice on the page.
        Assert.Equal(2, Regex.Matches(page, "toggelreviewform").Count);
        // The professional is offered once keyed by email and once keyed by id.
        Assert.Contains("<option value=\"" + vetEmail + "\">Victor Vet</option>", page);
        Assert.Contains("<option value=\"" + professional + "\">Victor Vet</option>", page);
    }

    private Response Save(Browser browser, string oldPassword)
    {
        // The image button is posted as .x and .y coordinates under its full name, as a browser
        // submits one, instead of through the button argument.
        return browser.Post(new Dictionary<string, string> { { "firstnameTxt", "Janet" }, { "lastnameTxt", "Roe" }, { "emailTxt", "new" + email }, { "phoneTxt", "777" },
            { "smsTextCheckBox", "on" },
            { "oldPassTxt", oldPassword }, { "newPassTxt", "pw2" }, { "newPassTxt2", "pw2" }, { "profile$saveProfileBtn.x", "1" }, { "profile$saveProfileBtn.y", "1" } });
    }

    [Fact]
    public void SaveStoresAccountAndNewPassword()
    {
        Response page = Save(SignIn(), "pw");
        Assert.Contains("Saved!", page.Body);
        Assert.Contains("value=\"Janet\"", page.Body);
        Assert.Contains("name=\"profile$smsTextCheckBox\" checked=\"checked\"", page.Body);
        // Joined columns check everything in one query: 0|1 means email notification off, SMS on,
        // since the email checkbox was not posted.
        Assert.Equal("Janet|Roe|new" + email + "|777|pw2|0|1", Db.Scalar("SELECT firstname || '|' || lastname || '|' || email || '|' || phone || '|' || password || '|' || notifyemail || '|' || notifysms FROM Accounts WHERE id = @p0", account));
    }

    [Fact]
    public void SaveWithWrongOldPasswordKeepsPassword()
    {
        Assert.Contains("Saved!", Save(SignIn(), "wrong").Body);
        // With a wrong old password the other fields still save but the password stays pw.
        Assert.Equal("Janet|pw", Db.Scalar("SELECT firstname || '|' || password FROM Accounts WHERE id = @p0", account));
    }

    // Save as updatepetinformation leaves it: the button's script postback with the pet form
    private Response SavePet(Browser browser, string petId, string name)
    {
        // An empty currentpetid adds a pet and an existing id updates that pet; pet type and breed
        // are posted as raw option values.
        return browser.Post(new Dictionary<string, string> { { "currentpetid", petId }, { "txt_petname", name }, { "ddl_pettype", "1" }, { "txt_petdob", "2019-03-04" }, { "txt_weight", "12.5" },
            { "ddl_gender", "Female" }, { "ddl_breed", "2" }, { "txt_immuni", "rabies" }, { "txt_spayed", "yes" }, { "txt_addanote", "likes walks" } }, null, "profile$ImageButton4");
    }

    private string Pet(long id)
    {
        // The pet's columns joined by | followed by " of " and the owner's pet count, e.g. ending
        // in likes walks of 2.
        return (string)Db.Scalar("SELECT petname || '|' || pettypeid || '|' || gender || '|' || dob || '|' || weight || '|' || breedid || '|' || immunizations || '|' || spayed || '|' || note FROM Pets WHERE id = @p0", id) + " of " + Db.Scalar("SELECT COUNT(*) FROM Pets WHERE userid = @p0", account);
    }

    [Fact]
    public void PetsAreSavedLoadedChangedAndNeedAName()
    {
        Browser browser = SignIn();
        long tom = (long)Db.Scalar("SELECT id FROM Pets WHERE userid = @p0", account);
        Response page = SavePet(browser, "", "Rex");
        // The new pet is the owner's highest id.
        long rex = (long)Db.Scalar("SELECT max(id) FROM Pets WHERE userid = @p0", account);
        Assert.Contains("Rex - Dog (Female)", Regex.Replace(page.Body, @"\s+", " "));
        Assert.Contains("name=\"profile$currentpetid\" id=\"profile_currentpetid\" type=\"hidden\" value=\"" + rex + "\"", page.Body);
        Assert.Equal("Rex|1|Female|2019-03-04|12.5|2|rabies|yes|likes walks of 2", Pet(rex));

        // Loading a pet is an event postback on profile with argument pet plus its id; the form
        // then shows that pet.
        page = browser.Post(null, null, "profile", "pet" + tom);
        Assert.Contains("value=\"" + tom + "\"", page.Body);
        Assert.Contains("value=\"Tom\" name=\"profile$txt_petname\"", page.Body);
        Assert.Contains("<option selected=\"selected\" value=\"2\">Cat</option>", page.Body);

        SavePet(browser, tom.ToString(), "Tommy");
        // Saving with the first pet's id updates that row in place; the count stays at two.
        Assert.Equal("Tommy|1|Female|2019-03-04|12.5|2|rabies|yes|likes walks of 2", Pet(tom));
        SavePet(browser, "", "");
        // An empty name adds no pet.
        Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM Pets WHERE userid = @p0", account));
    }

    [Fact]
    public void CancelRemovesAppointmentAndFreesSlot()
    {
        string other = Db.Unique("other") + "@example.com";
        Db.Scalar("INSERT INTO Accounts (email, password, firstname) VALUES (@p0, 'pw', 'Olga')", other);
        // Another customer posting the cancel event with this appointment id leaves the
        // appointment in place.
        SignIn(other).Post(null, null, "profile", future.ToString());
        Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Appointments WHERE id = @p0", future));

        Browser browser = SignIn();
        // The owner's cancel deletes the appointment and its reason link, unlocks the slot and
        // leaves No appointments on the page.
        Response page = browser.Post(null, null, "profile", future.ToString());
        Assert.DoesNotContain("canceltheappointment(" + future, page.Body);
        Assert.Contains("No appointments", page.Body);
        Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Appointments WHERE id = @p0", future));
        Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM AppReasons WHERE appid = @p0", future));
        Assert.False((bool)Db.Scalar("SELECT locked FROM AvailableTimes WHERE id = @p0", slot));
    }
}
