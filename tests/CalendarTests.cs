/*
 * Exercises the professional calendar page end to end. Each test inserts a professional, with or
 * without a calendar feed URL, and drives providers/default.aspx through a Browser with postbacks.
 * It then checks the page HTML and the AvailableTimes rows. Being in the "Site" collection, the
 * tests are not run in parallel with the other tests of that collection. The helpers open the
 * calendar panel with an argument, submit the create button, and read slot starts or an event id
 * back as "MM-dd HH:mm" text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

[Collection("Site")]
public class CalendarTests
{
    /// <summary>
    /// Returns the new row's id. With calendar true the URL contains "/public/", which SyncCalendar
    /// turns into the private feed URL; with false it is null.
    /// </summary>
    private static long Professional(bool calendar = true)
    {
        return Db.Id("INSERT INTO Professionals (accountid, firstname, lastname, calendarurl) VALUES (0, 'Paula', 'Vet', @p0)",
            calendar ? "http://calendar.local/calendar/feeds/" + Db.Unique("t") + "/public/full" : null);
    }

    /// <summary>
    /// Loads the page, then posts back to the "calendar" control with an argument such as "create
    /// Date=2030-01-07 09:00" or "edit id=&lt;eventid&gt;"; Last is the page that comes back.
    /// </summary>
    private static Browser Open(long professional, string argument)
    {
        Browser browser = new Browser();
        browser.Get("providers/default.aspx?professionalid=" + professional);
        browser.Post(null, null, "calendar", argument);
        return browser;
    }

    private static Response Create(Browser browser, Dictionary<string, string> fields)
    {
        // An image button's click is posted as its .x and .y coordinates, so both fields are added
        // for createEvent to count as clicked.
        fields["calendar$createEvent.x"] = fields["calendar$createEvent.y"] = "1";
        return browser.Post(fields);
    }

    // Starts of the professional's slots, "MM-dd HH:mm" in order.
    private static string Slots(long professional)
    {
        // group_concat over the ordered subquery joins the starts with spaces; with no rows it
        // yields NULL, which CreateErrorIsMailed asserts.
        return Db.Scalar("SELECT group_concat(s, ' ') FROM (SELECT strftime('%m-%d %H:%M', start) AS s FROM AvailableTimes WHERE professionalid = @p0 ORDER BY start)", professional) as string;
    }

    private static string EventId(long professional, string start)
    {
        // Matches a slot by the same "MM-dd HH:mm" text that Slots prints.
        return (string)Db.Scalar("SELECT eventid FROM AvailableTimes WHERE professionalid = @p0 AND strftime('%m-%d %H:%M', start) = @p1", professional, start);
    }

    [Fact]
    public void CreatePanelListsHalfHoursWithStartEndAndDate()
    {
        // A chosen date and time preselect start 09:00 and end 09:30, half an hour later; end
        // options run to 23:30, and no recurrence-end panel shows without a recurrence.
        Response page = Open(Professional(), "create Date=2030-01-07 09:00").Last;
        Assert.Contains("Monday, January 07, 2030", page.Body);
        Assert.Contains("<option selected=\"selected\" value=\"09:00\">", page.Body);
        Assert.Contains("<option selected=\"selected\" value=\"09:30\">", page.Body);
        Assert.Contains("<option value=\"23:30\">", page.Body);
        Assert.DoesNotContain("Recurrence Ends", page.Body);

        // with no date chosen the panel opens on the day shown, today, from 06:00 to 12:00
        long professional = Professional();
        Browser browser = Open(professional, "create");
        Assert.Contains(DateTime.Today.ToString("dddd, MMMM dd, yyyy"), browser.Last.Body);
        Assert.Contains("<option selected=\"selected\" value=\"06:00\">", browser.Last.Body);
        Assert.Contains("<option selected=\"selected\" value=\"12:00\">", browser.Last.Body);
        Create(browser, new Dictionary<string, string>());
        // Twelve half-hour slots: 360 + 30*i minutes gives 06:00, 06:30 ... 11:30, the last ending
        // at 12:00.
        Assert.Equal(string.Join(" ", Enumerable.Range(0, 12).Select(i => DateTime.Today.AddMinutes(360 + 30 * i).ToString("MM-dd HH:mm"))), Slots(professional));
    }

    [Fact]
    public void StartTimeMovesEndTimeAndRecurrenceShowsItsPanel()
    {
        Browser browser = Open(Professional(), "create Date=2030-01-07 09:00");
        // The dropdown is posted as the event target, as its autopostback would be; the end
        // follows the new start by half an hour.
        Response page = browser.Post(new Dictionary<string, string> { { "startTimeDropDown", "14:00" } }, null, "calendar$startTimeDropDown");
        Assert.Contains("<option selected=\"selected\" value=\"14:30\">", page.Body);
        page = browser.Post(new Dictionary<string, string> { { "recurrenceDropDown", "WEEKLY" } }, null, "calendar$recurrenceDropDown");
        Assert.Contains("Recurrence Ends", page.Body);
    }

    // Syncing the day's range adds the new slots, removes a free slot whose event is gone and keeps a booked one.
    [Fact]
    public void CreateOneDayMakesHalfHourSlotsAndSyncsTheRange()
    {
        long professional = Professional();
        // Two slots already inside the day: an unlocked "gone" with no calendar event and a locked
        // "booked", both at times the new event also covers.
        Db.Scalar("INSERT INTO AvailableTimes (professionalid, eventid, start, finish, locked) VALUES (@p0, 'gone', '2030-01-07 10:00:00', '2030-01-07 10:30:00', 0), (@p0, 'booked', '2030-01-07 10:30:00', '2030-01-07 11:00:00', 1)", professional);
        Browser browser = Open(professional, "create Date=2030-01-07 09:00");
        Response page = Create(browser, new Dictionary<string, string> { { "endTimeDropDown", "11:00" } });
        // 09:00 to 11:00 gives four half-hour slots; 10:30 appears twice because the locked
        // "booked" row stays beside the new one, while "gone" was deleted by the sync.
        Assert.Equal("01-07 09:00 01-07 09:30 01-07 10:00 01-07 10:30 01-07 10:30", Slots(professional));
        Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM AvailableTimes WHERE eventid = 'gone'"));
        // The result page links the new 09:00 slot for editing by its event id.
        Assert.Contains("edit id=" + EventId(professional, "01-07 09:00"), page.Body);
    }

    [Fact]
    public void CreateErrorIsMailed()
    {
        // With no calendar URL the create fails; the count of mails containing createEvent_Click
        // must rise by one and no slot appear.
        long professional = Professional(false);
        int mails = Db.Mails().Count(m => m.Contains("createEvent_Click"));
        Create(Open(professional, "create Date=2030-01-07 09:00"), new Dictionary<string, string>());
        Assert.Null(Slots(professional));
        Assert.Equal(mails + 1, Db.Mails().Count(m => m.Contains("createEvent_Click")));
    }

    // Weekly on Monday and Wednesday for 1 week from Monday: the until day is included, other weekdays are not.
    [Fact]
    public void CreateRecurringMakesSlotsOnChosenDaysUntilTheEnd()
    {
        long professional = Professional();
        Browser browser = Open(professional, "create Date=2030-01-07 09:00");
        browser.Post(new Dictionary<string, string> { { "recurrenceDropDown", "WEEKLY" } }, null, "calendar$recurrenceDropDown");
        // Boxes ctl00 and ctl02 tick the first and third weekdays, recurrenceEndDropDown WEEKLY
        // ends one week on, and end 10:00 makes two half-hour slots a day.
        Create(browser, new Dictionary<string, string> { { "endTimeDropDown", "10:00" }, { "recurrenceEndDropDown", "WEEKLY" },
            { "calendar$RepeaterWeekDays$ctl00$CheckBoxDay", "on" }, { "calendar$RepeaterWeekDays$ctl02$CheckBoxDay", "on" } });
        // 2030-01-07 is a Monday: Monday 7, Wednesday 9 and the until day Monday 14 each get 09:00
        // and 09:30, and Wednesday 16 falls after the end.
        Assert.Equal("01-07 09:00 01-07 09:30 01-09 09:00 01-09 09:30 01-14 09:00 01-14 09:30", Slots(professional));
    }

    [Fact]
    public void ViewShowsFreeSlotAndBookedAppointment()
    {
        long professional = Professional();
        long account = Db.Id("INSERT INTO Accounts (email, firstname, lastname, phone) VALUES ('bob@example.com', 'Bob', 'Owner', '555-1234')");
        // A past 2020 appointment with null new-client, pet type and instruction, and a future
        // 2030 one whose instruction holds markup so its HTML encoding can be checked.
        long app = Db.Id("INSERT INTO Appointments (accountid, professionalid, start, finish, newclient, petType, specialInstruction) VALUES (@p0, @p1, '2020-01-08 10:00:00', '2020-01-08 10:30:00', NULL, NULL, NULL), (@p0, @p1, '2030-01-08 10:00:00', '2030-01-08 10:30:00', 1, 'Cat', 'Shy & <b>old</b>')", account, professional);
        long reason = Db.Id("INSERT INTO VisitReasons (name) VALUES ('Checkup')");
        Db.Scalar("INSERT INTO AppReasons (appid, reasonid) VALUES (@p0, @p1)", app, reason);
        // Event ids carry the professional id so they differ from any left by earlier runs.
        Db.Scalar("INSERT INTO AvailableTimes (professionalid, eventid, start, finish, locked) VALUES (@p0, @p1, '2030-01-08 09:00:00', '2030-01-08 09:30:00', 0), (@p0, @p2, '2030-01-08 10:00:00', '2030-01-08 10:30:00', 1), (@p0, @p3, '2020-01-08 10:00:00', '2020-01-08 10:30:00', 1)",
            professional, "free" + professional, "booked" + professional, "past" + professional);

        Response page = Open(professional, "edit id=free" + professional).Last;
        Assert.Contains("Free", page.Body);
        Assert.Contains("01/08/2030", page.Body);
        Assert.Contains("09:00 - 09:30", page.Body);
        Assert.Contains("value=\"Delete\"", page.Body);

        page = Open(professional, "edit id=booked" + professional).Last;
        // The future booked slot lists client, visit type, professional, reason, contact and pet,
        // with the instruction encoded and the status "Pending.".
        foreach (string text in new[] { "Bob Owner", "New visit", "Paula Vet", "Checkup", "bob@example.com", "555-1234", "Cat", "Shy &amp; &lt;b&gt;old&lt;/b&gt;", "Pending." })
            Assert.Contains(text, page.Body);
        // A booked slot offers no delete button.
        Assert.DoesNotContain("deleteEvent", page.Body);

        // a past appointment, with no new-client flag
        page = Open(professional, "edit id=past" + professional).Last;
        // A null new-client flag reads as a regular visit, and a 2020 start as completed.
        Assert.Contains("Regular  visit", page.Body);
        Assert.Contains(">Completed<", page.Body);
    }

    // A monthly run of Mondays; then one occurrence is deleted, then the series, whose booked slot keeps a "Booked" event.
    [Fact]
    public void DeleteOccurrenceThenSeriesKeepsBookedSlot()
    {
        long professional = Professional();
        Browser browser = Open(professional, "create Date=2030-01-07 09:00");
        browser.Post(new Dictionary<string, string> { { "recurrenceDropDown", "WEEKLY" } }, null, "calendar$recurrenceDropDown");
        // Mondays only (box ctl00) with a one-month end: from 2030-01-07 the run covers five
        // Mondays up to 02-04, one half-hour slot each.
        Create(browser, new Dictionary<string, string> { { "recurrenceEndDropDown", "MONTHLY" }, { "calendar$RepeaterWeekDays$ctl00$CheckBoxDay", "on" } });
        Assert.Equal("01-07 09:00 01-14 09:00 01-21 09:00 01-28 09:00 02-04 09:00", Slots(professional));

        browser = Open(professional, "edit id=" + EventId(professional, "01-07 09:00"));
        // Deleting one occurrence removes only the 01-07 slot.
        browser.Post(null, "deleteEvent");
        Assert.Equal("01-14 09:00 01-21 09:00 01-28 09:00 02-04 09:00", Slots(professional));

        // Locking 01-21 makes it a booked slot, which the series delete must keep.
        Db.Scalar("UPDATE AvailableTimes SET locked = 1 WHERE professionalid = @p0 AND strftime('%m-%d', start) = '01-21'", professional);
        browser = Open(professional, "edit id=" + EventId(professional, "01-14 09:00"));
        Response page = browser.Post(null, "deleteEventRecurrence");
        Assert.Equal("01-21 09:00", Slots(professional));
        string booked = EventId(professional, "01-21 09:00");
        // The kept slot's id has no "_", so it is a standalone event, not an occurrence, and
        // calendars.txt holds its line with title "Booked" right after the id.
        Assert.DoesNotContain("_", booked);
        Assert.Contains(File.ReadAllLines(Path.Combine(SiteFixture.SiteDir, "App_Data/calendars.txt")), l => l.Contains(booked + "\tBooked"));
        Assert.Contains("edit id=" + booked, page.Body);
    }
}
