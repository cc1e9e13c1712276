// Stand-in for Google's calendar client (Google.GData.*) and its server, which can't be had here.
// It does the server's work itself: events are kept per feed URL in a file under the site's data
// folder (App_Data), recurring events are expanded for a range query, and an occurrence or a whole
// series can be deleted. Sign-in accepts any credentials. Only the members GoogleCalendar calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Google.GData.Extensions;

namespace Google.GData.Client
{
    public class AtomTextConstruct
    {
        public string Text;
    }

    public class AtomContent
    {
        public string Content;
    }
}

namespace Google.GData.Extensions
{
    public class When
    {
        public DateTime StartTime;
        public DateTime EndTime;

        public When(DateTime start, DateTime end)
        {
            StartTime = start;
            EndTime = end;
        }
    }

    // RFC 2445 text: DTSTART, DTEND and RRULE (FREQ, BYDAY, UNTIL) lines.
    public class Recurrence
    {
        public string Value;
    }
}

namespace Google.GData.Calendar
{
    using Google.GData.Client;

    public class EventEntry
    {
        public string EventId;
        public AtomTextConstruct Title = new AtomTextConstruct();
        public AtomContent Content = new AtomContent();
        public List<When> Times = new List<When>();
        public Recurrence Recurrence;
        internal string Feed;
        internal List<DateTime> Exceptions = new List<DateTime>();
    }

    public class EventQuery
    {
        public Uri Uri;
        public DateTime StartTime;
        public DateTime EndTime;

        public EventQuery(string uri)
        {
            Uri = new Uri(uri);
        }
    }

    public class EventFeed
    {
        public List<EventEntry> Entries = new List<EventEntry>();
    }

    public class CalendarService
    {
        private const string TimeFormat = "yyyyMMdd'T'HHmmss";
        private static readonly object store = new object();

        public CalendarService(string applicationName)
        {
        }

        /// <summary>
        /// Credentials are ignored here and nothing is authenticated, unlike the GData library,
        /// where they are used to sign in to Google before requests are sent.
        /// </summary>
        public void setUserCredentials(string username, string password)
        {
        }

        /// <summary>
        /// The id comes from a local GUID and the passed entry itself is returned, whereas the
        /// GData library sends the entry to the server and returns a new entry parsed from its
        /// reply.
        /// </summary>
        public EventEntry Insert(Uri feedUri, EventEntry entry)
        {
            lock (store)
            {
                List<EventEntry> events = Load();
                entry.Feed = feedUri.ToString();
                entry.EventId = Guid.NewGuid().ToString("N");
                events.Add(entry);
                Save(events);
                return entry;
            }
        }

        // The entry's URI is the feed's followed by the event id; "<eventid>_<start>" names one occurrence.
        public void Delete(Uri entryUri)
        {
            lock (store)
            {
                string uri = entryUri.ToString();
                string feed = uri.Substring(0, uri.LastIndexOf('/'));
                string id = uri.Substring(uri.LastIndexOf('/') + 1);
                List<EventEntry> events = Load();
                if (id.IndexOf('_') != -1)
                {
                    EventEntry series = events.FirstOrDefault(e => e.Feed == feed && e.EventId == id.Substring(0, id.IndexOf('_')));
                    if (series != null)
                        series.Exceptions.Add(DateTime.ParseExact(id.Substring(id.IndexOf('_') + 1), TimeFormat, CultureInfo.InvariantCulture));
                }
                else
                {
                    events.RemoveAll(e => e.Feed == feed && e.EventId == id);
                }
                Save(events);
            }
        }

        // Single events, and each occurrence of a recurring one, that start within the range.
        public EventFeed Query(EventQuery query)
        {
            EventFeed feed = new EventFeed();
            List<EventEntry> events;
            lock (store) events = Load();
            foreach (EventEntry entry in events.Where(e => e.Feed == query.Uri.ToString()))
            {
                if (entry.Recurrence == null)
                {
                    if (entry.Times[0].StartTime >= query.StartTime && entry.Times[0].StartTime < query.EndTime)
                        feed.Entries.Add(entry);
                    continue;
                }
                When first = entry.Times[0];
                foreach (DateTime start in Occurrences(entry.Recurrence.Value, first.StartTime))
                {
                    if (start >= query.EndTime) break;
                    if (start < query.StartTime || entry.Exceptions.Contains(start)) continue;
                    EventEntry instance = new EventEntry();
                    instance.EventId = entry.EventId + "_" + start.ToString(TimeFormat, CultureInfo.InvariantCulture);
                    instance.Title = entry.Title;
                    instance.Times.Add(new When(start, start + (first.EndTime - first.StartTime)));
                    feed.Entries.Add(instance);
                }
            }
            return feed;
        }

        // FREQ=DAILY|WEEKLY|MONTHLY; BYDAY limits the days to the listed weekdays; UNTIL is the last day.
        public static IEnumerable<DateTime> Occurrences(string recurrence, DateTime start)
        {
            Dictionary<string, string> rule = new Dictionary<string, string>();
            string line = recurrence.Split('\n').Select(l => l.Trim()).First(l => l.StartsWith("RRULE:"));
            foreach (string part in line.Substring("RRULE:".Length).Split(';'))
                rule[part.Split('=')[0]] = part.Split('=')[1];
            DateTime until = rule.ContainsKey("UNTIL") ? DateTime.ParseExact(rule["UNTIL"].Substring(0, 8), "yyyyMMdd", CultureInfo.InvariantCulture) : start.AddYears(1);
            string[] days = rule.ContainsKey("BYDAY") ? rule["BYDAY"].Split(',') : null;
            for (DateTime day = start; day.Date <= until; day = day.AddDays(1))
            {
                if (days != null)
                {
                    if (days.Contains(day.DayOfWeek.ToString().Substring(0, 2).ToUpperInvariant())) yield return day;
                }
                else if (rule["FREQ"] == "DAILY" || (rule["FREQ"] == "WEEKLY" && (day - start).Days % 7 == 0) || (rule["FREQ"] == "MONTHLY" && day.Day == start.Day))
                {
                    yield return day;
                }
            }
        }

        private static string StorePath()
        {
            string folder = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
            return Path.Combine(folder, "calendars.txt");
        }

        // One line an event: feed, id, title, start, end, recurrence, deleted occurrences.
        private static List<EventEntry> Load()
        {
            List<EventEntry> events = new List<EventEntry>();
            if (!File.Exists(StorePath())) return events;
            foreach (string line in File.ReadAllLines(StorePath()))
            {
                string[] f = line.Split('\t');
                EventEntry entry = new EventEntry();
                entry.Feed = f[0];
                entry.EventId = f[1];
                entry.Title.Text = f[2];
                entry.Times.Add(new When(DateTime.ParseExact(f[3], TimeFormat, CultureInfo.InvariantCulture), DateTime.ParseExact(f[4], TimeFormat, CultureInfo.InvariantCulture)));
                if (f[5] != "") entry.Recurrence = new Recurrence { Value = f[5].Replace("\\n", "\n") };
                entry.Exceptions = f[6].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(d => DateTime.ParseExact(d, TimeFormat, CultureInfo.InvariantCulture)).ToList();
                events.Add(entry);
            }
            return events;
        }

        private static void Save(List<EventEntry> events)
        {
            File.WriteAllLines(StorePath(), events.Select(e => string.Join("\t", e.Feed, e.EventId, e.Title.Text,
                e.Times[0].StartTime.ToString(TimeFormat, CultureInfo.InvariantCulture), e.Times[0].EndTime.ToString(TimeFormat, CultureInfo.InvariantCulture),
                e.Recurrence == null ? "" : e.Recurrence.Value.Replace("\r", "").Replace("\n", "\\n"),
                string.Join(",", e.Exceptions.Select(d => d.ToString(TimeFormat, CultureInfo.InvariantCulture))))).ToArray());
        }
    }
}
