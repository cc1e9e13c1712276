/*
 * Wraps a CalendarService to sign in, add single or recurring events to a calendar feed, delete an
 * entry by id, and copy a professional's events into the AvailableTimes table. The create and
 * delete methods take a service the caller has already passed through GoogleLogin, while
 * SyncCalendar builds and signs in its own. SyncCalendar reads the professional's calendar URL
 * from the database and queries the events in a date range. It then adds a slot for each event
 * with no matching eventid and drops unlocked slots whose event has disappeared, all in one
 * SubmitChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.GData.Calendar;
using Google.GData.Extensions;

/// <summary>
/// Keeps the professionals' Google calendars and their AvailableTimes in step.
/// </summary>
public class GoogleCalendar
{
    /// <summary>
    /// Sets the credentials on the given service and returns that same instance, so the call can be
    /// nested as SyncCalendar does.
    /// </summary>
    public CalendarService GoogleLogin(CalendarService service, string user, string password)
    {
        service.setUserCredentials(user, password);
        return service;
    }

    public EventEntry CreateEvent(CalendarService service, Uri feed, string title, DateTime start, DateTime end, string content)
    {
        EventEntry entry = new EventEntry();
        entry.Title.Text = title;
        entry.Times.Add(new When(start, end));
        entry.Content.Content = content;
        return service.Insert(feed, entry);
    }

    // frequency: DAILY, WEEKLY or MONTHLY; days: "MO,TU,..."
    public EventEntry CreateRecurringEvent(CalendarService service, Uri feed, string title, DateTime start, DateTime end, string frequency, string days, DateTime until)
    {
        EventEntry entry = new EventEntry();
        entry.Title.Text = title;
        entry.Times.Add(new When(start, end));
        entry.Recurrence = new Recurrence();
        // Example: start 2030-01-07 09:00, end 09:30, "WEEKLY", "MO,WE", until 2030-01-14 gives
        // "DTSTART:20300107T090000", "DTEND:20300107T093000" and
        // "RRULE:FREQ=WEEKLY;BYDAY=MO,WE;UNTIL=20300114" lines. An empty or null days leaves out
        // the BYDAY part, and UNTIL carries only the date.
        entry.Recurrence.Value = "DTSTART:" + start.ToString("yyyyMMdd'T'HHmmss") + "\r\n"
            + "DTEND:" + end.ToString("yyyyMMdd'T'HHmmss") + "\r\n"
            + "RRULE:FREQ=" + frequency + (String.IsNullOrEmpty(days) ? "" : ";BYDAY=" + days) + ";UNTIL=" + until.ToString("yyyyMMdd") + "\r\n";
        return service.Insert(feed, entry);
    }

    // id: an event, a series, or one occurrence ("<eventid>_<instance>")
    public void DeleteCalendarEntry(CalendarService service, Uri feed, string id)
    {
        // The entry URI is the feed URI's text with "/" and the id appended.
        service.Delete(new Uri(feed.ToString() + "/" + id));
    }

    /// <summary>
    /// Makes the professional's AvailableTimes between from and to match the events of the calendar.
    /// </summary>
    public void SyncCalendar(int professionalId, DateTime from, DateTime to)
    {
        using (PetDataContext db = new PetDataContext())
        {
            Professional professional = db.Professionals.Where(p => p.id == professionalId).First();
            CalendarService service = GoogleLogin(new CalendarService("GoogleService"), "", "");
            // Replace swaps every "public" in the stored URL, so ".../feeds/x/public/full" becomes
            // ".../feeds/x/private/full"; First above throws when no professional has the id.
            EventQuery query = new EventQuery(professional.calendarurl.Replace("public", "private"));
            query.StartTime = from;
            query.EndTime = to;
            List<EventEntry> entries = service.Query(query).Entries;

            // Only slots starting at or after from and before to are compared, so slots outside
            // the range are neither matched nor deleted.
            List<AvailableTime> times = db.AvailableTimes.Where(a => a.professionalid == professionalId && a.start >= from && a.start < to).ToList();
            foreach (EventEntry entry in entries.Where(en => !times.Any(a => a.eventid == en.EventId)))
            {
                AvailableTime time = new AvailableTime();
                time.eventid = entry.EventId;
                // Only the entry's first When gives the slot's start and finish.
                time.start = entry.Times[0].StartTime;
                time.finish = entry.Times[0].EndTime;
                time.professionalid = professionalId;
                db.AvailableTimes.InsertOnSubmit(time);
            }
            // Locked slots stay even when their event is gone. Example: an unlocked slot "gone"
            // with no event is deleted, a locked "booked" one is kept. The inserts and deletes are
            // written together by the SubmitChanges below.
            db.AvailableTimes.DeleteAllOnSubmit(times.Where(a => !a.locked && !entries.Any(en => en.EventId == a.eventid)));
            db.SubmitChanges();
        }
    }
}
