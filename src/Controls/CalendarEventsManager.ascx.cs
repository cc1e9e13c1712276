/*
 * This user control lets a professional create, inspect and delete half-hour availability slots on
 * a calendar. Page_Load reads the postback's __EVENTARGUMENT. A "create" argument shows the
 * creation panel with time lists and weekday boxes. An "edit" argument looks up the AvailableTime
 * for an event id and shows its status and any matching appointment. createEvent_Click cuts the
 * chosen range into 30-minute slots, sends each to GoogleCalendar as a single or recurring event,
 * then calls SyncCalendar for the affected dates. deleteEvent_Click deletes by the EventID kept in
 * ViewState and re-creates any booked occurrences. Both click handlers can raise EventsChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class Controls_CalendarEventsManager : System.Web.UI.UserControl
{
    protected Label appointmentidlbl;
    protected Label dateLbl;
    protected DropDownList startTimeDropDown;
    protected DropDownList endTimeDropDown;
    protected DropDownList recurrenceDropDown;
    protected DropDownList recurrenceEndDropDown;
    protected Repeater RepeaterWeekDays;
    protected HtmlGenericControl recurrencePanel;
    protected ImageButton createEvent;
    protected Panel createPanel;
    protected Label dateeditLbl;
    protected Label titleEditTxtBox;
    protected Label TimeLbl;
    protected Label userLocked;
    protected LinkButton editEvent;
    protected Button deleteEvent;
    protected Button deleteEventRecurrence;
    protected HtmlImage Img1;
    protected Panel viewPanel;

    /// <summary>
    /// Read only when a create argument has no Date= value; its date part plus 6:00 AM becomes the
    /// default start.
    /// </summary>
    public DateTime CreateDate;
    /// <summary>
    /// Parsed from the edit argument and held for the current request only, unlike EventID, which
    /// goes into ViewState.
    /// </summary>
    public string editID;

    /// <summary>
    /// Kept in ViewState so the value survives postbacks; returns null when never set.
    /// </summary>
    public string Type
    {
        get
        {
            return ViewState["Type"] as string;
        }
        set
        {
            ViewState["Type"] = value;
        }
    }
    /// <summary>
    /// Set while an edit view is built and read by deleteEvent_Click on a later postback, so it
    /// must persist in ViewState. An id containing "_" marks one occurrence of a recurring event.
    /// </summary>
    public string EventID
    {
        get
        {
            return ViewState["EventID"] as string;
        }
        set
        {
            ViewState["EventID"] = value;
        }
    }
    protected System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; } }
    protected HttpApplication ApplicationInstance { get { return this.Context.ApplicationInstance; } }

    /// <summary>
    /// Raised after create and delete so the hosting page can react to changed slots.
    /// </summary>
    public event EventHandler EventsChanged;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on first load and on any postback whose argument is not the empty string. A missing
        // (null) argument also passes this test, so createControls runs and just hides both
        // panels.
        if (!this.IsPostBack || Request.Params["__EVENTARGUMENT"] != "")
        {
            this.createControls();
        }
    }
    public void createControls()
    {
        // Both panels are hidden first so only the branch matched below shows one; an argument
        // containing neither word leaves both hidden.
        createPanel.Visible = false;
        viewPanel.Visible = false;
        if (Request.Params["__EVENTARGUMENT"] != null)
        {
            // "create" is tested before "edit", so an argument containing both takes the create
            // branch.
            if (Request.Params["__EVENTARGUMENT"].Contains("create"))
            {
                createPanel.Visible = true;
                string eventArgument = Request.Params["__EVENTARGUMENT"];
                // Lists are bound only while empty, so later postbacks keep the existing items and
                // selections.
                if (startTimeDropDown.Items.Count == 0)
                {
                    // The start list runs from 6:00 AM to 11:30 PM and the end list from 6:30 AM
                    // to 12:00 AM, 36 half-hour items each.
                    startTimeDropDown.DataSource = GetHoursItems(0);
                    startTimeDropDown.DataBind();

                    endTimeDropDown.DataSource = GetHoursItems(30);
                    endTimeDropDown.DataBind();
                    // createEvent_Click later joins the Text of each checked CheckBoxDay with
                    // commas, for example "MO,WE".
                    string[] days = { "MO", "TU", "WE", "TH", "FR", "SA", "SU" };
                    RepeaterWeekDays.DataSource = days;
                    RepeaterWeekDays.DataBind();
                }
                var startDate = DateTime.Now;
                if (eventArgument.Contains("Date="))
                {
                    // Everything after "Date=" to the end of the argument is parsed with the
                    // current culture. The resulting short time must equal an item's text for the
                    // SelectedValue assignments to succeed.
                    int valueStart = eventArgument.IndexOf("Date=") + "Date=".Length;
                    startDate = DateTime.Parse(eventArgument.Substring(valueStart, eventArgument.Length - valueStart));
                    startTimeDropDown.SelectedValue = startDate.ToShortTimeString();
                    endTimeDropDown.SelectedValue = startDate.AddMinutes(30).ToShortTimeString();
                }
                else
                {
                    // The date is round-tripped through ToShortDateString, so parsing relies on
                    // the same culture; the default range is 6:00 AM to 12:00 PM.
                    startDate = DateTime.Parse(CreateDate.Date.ToShortDateString() + " 06:00:00 AM");
                    startTimeDropDown.SelectedValue = startDate.ToShortTimeString();
                    endTimeDropDown.SelectedValue = startDate.AddHours(6).ToShortTimeString();
                }
                // createEvent_Click re-parses this label, so its text carries the chosen date into
                // the next request.
                dateLbl.Text = startDate.ToString("dddd, MMMM dd, yyyy");
            }
            else if (Request.Params["__EVENTARGUMENT"].Contains("edit"))
            {
                PetDataContext db = new PetDataContext();
                try
                {
                    deleteEvent.Visible = true;
                    string eventArgument = Request.Params["__EVENTARGUMENT"];
                    int valueStart = eventArgument.IndexOf("id=") + "id=".Length;
                    editID = eventArgument.Substring(valueStart, eventArgument.Length - valueStart);

                    // An "_" in the id marks a recurring occurrence, so both "occurrence only" and
                    // whole-series delete buttons are offered.
                    if (editID.IndexOf("_") != -1)
                    {
                        deleteEvent.Text = "Delete occurence only";
                        deleteEventRecurrence.Visible = true;
                    }
                    else
                    {
                        deleteEvent.Text = "Delete";
                        deleteEventRecurrence.Visible = false;
                    }

                    deleteEvent.CommandArgument = editID;

                    EventID = editID;
                    appointmentidlbl.Text = editID;

                    // First() throws InvalidOperationException when no slot has this event id; the
                    // finally block still disposes the context.
                    AvailableTime availableTime = db.AvailableTimes.Where(at => at.eventid == editID).First();

                    titleEditTxtBox.Text = "";
                    userLocked.Text = "";
                    // The booking is matched by identical start, finish and professional, not by a
                    // key shared with the slot.
                    Appointment app = db.Appointments.Where(a => a.start == availableTime.start && a.finish == availableTime.finish
                        && a.professionalid == availableTime.professionalid).FirstOrDefault();
                    if (app != null)
                    {
                        // For a locked slot, both delete buttons are hidden and booking details
                        // are built as HTML. Each user-supplied value is HtmlEncoded because the
                        // Label renders its Text as markup.
                        if (availableTime.locked == true)
                        {
                            deleteEvent.Visible = false;
                            deleteEventRecurrence.Visible = false;
                            userLocked.Text = "Booked by: " + HttpUtility.HtmlEncode(app.Account.firstname + " " + app.Account.lastname);
                            if (app.AppReasons.Count > 0)
                            {
                                // Chooses a singular or plural heading for the list of visit
                                // reasons.
                                if (app.AppReasons.Count == 1)
                                {
                                    userLocked.Text += "<br /><br />Reason: ";
                                }
                                else
                                {
                                    userLocked.Text += "<br /><br />Reasons: <br />";
                                }
                                foreach (AppReason ar in app.AppReasons)
                                {
                                    userLocked.Text += "- " + HttpUtility.HtmlEncode(ar.VisitReason.name) + "<br />";
                                }
                            }
                            userLocked.Text += "<br />Email: " + HttpUtility.HtmlEncode(app.Account.email);
                            userLocked.Text += "<br />Phone: " + HttpUtility.HtmlEncode(app.Account.phone);
                            if (app.petType != null)
                                userLocked.Text += "<br /><br />Pet Type: " + HttpUtility.HtmlEncode(app.petType);
                            if (app.specialInstruction != null)
                                userLocked.Text += "<br /><br />Special Instructions: <br/>" + HttpUtility.HtmlEncode(app.specialInstruction).Replace("\n", "<br/>");
                        }
                        else//there is an appointment but no LOCK ref here
                        {
                            // An appointment exists but the slot is not marked locked; the flag is
                            // written as false and saved.
                            deleteEvent.Visible = true;
                            availableTime.locked = false;
                            db.SubmitChanges();
                        }
                    }
                    // Anything other than true, including a null flag, shows as "Free".
                    titleEditTxtBox.Text = (availableTime.locked == true) ? "Booked!" : "Free";

                    dateeditLbl.Text = availableTime.start.ToLongDateString();
                    TimeLbl.Text = availableTime.start.ToShortTimeString() + " - " + availableTime.finish.ToShortTimeString();

                    viewPanel.Visible = true;
                }
                finally
                {
                    if (db != null)
                        db.Dispose();
                }
            }
        }            
    }
    protected void createEvent_Click(object sender, EventArgs e)
    {
        // The professional comes from the integer professionalid query value when present,
        // otherwise from the Account stored in session.
        int professionalid = 0;
        Professional professional = new Professional();
        if (Request.QueryString["professionalid"] != null && Int32.TryParse(Request.QueryString["professionalid"], out professionalid))
            professional = new PetDataContext().Professionals.Where(o => o.id == professionalid).FirstOrDefault();
        else
            professional = new PetDataContext().Professionals.Where(o => o.accountid == ((Account)ApplicationInstance.Session["Account"]).id).FirstOrDefault();
        if (professional != null)
        {
        // Start and finish are rebuilt from the date label and the selected times. A finish of
        // 12:00 AM (hour 0) moves to the next day, so 11:00 PM–12:00 AM becomes a one-hour range.
        DateTime start = DateTime.Parse(DateTime.Parse(dateLbl.Text).ToLongDateString() + " " + startTimeDropDown.SelectedValue);
        DateTime finish = DateTime.Parse(DateTime.Parse(dateLbl.Text).ToLongDateString() + " " + endTimeDropDown.SelectedValue);
        if (finish.Hour == 0)
            finish = finish.AddDays(1);
        // One logged-in service instance is reused for every slot created below.
        Google.GData.Calendar.CalendarService service = new GoogleCalendar().GoogleLogin(new Google.GData.Calendar.CalendarService("GoogleService"), "", "");
        if (recurrenceDropDown.SelectedIndex > 0)
        {
            string days = "";
            for (int i = 0; i < RepeaterWeekDays.Items.Count; i++)
            {
                if (RepeaterWeekDays.Items[i].FindControl("CheckBoxDay") != null)
                {
                    CheckBox dayCheckBox = (CheckBox)RepeaterWeekDays.Items[i].FindControl("CheckBoxDay");
                    if (dayCheckBox.Checked)
                    {
                        if (days == "")
                            days = dayCheckBox.Text;
                        else
                            days = days + "," + dayCheckBox.Text;
                    }
                }
            }
            // Only the sync range uses this value. From the start's UTC date it adds 7 days for
            // WEEKLY, one month for MONTHLY, and three months for any other value.
            DateTime recurrenceEnd = (recurrenceEndDropDown.SelectedValue == "WEEKLY") ? start.ToUniversalTime().Date.AddDays(7) :
                                            (recurrenceEndDropDown.SelectedValue == "MONTHLY") ? start.ToUniversalTime().Date.AddMonths(1) :
                                            start.ToUniversalTime().Date.AddMonths(3);

            // slotStart advances in the body and slotFinish in the iterator, both by 30 minutes,
            // so slots are contiguous. The loop continues while slotFinish <= finish; for example,
            // 9:00–10:00 gives 9:00–9:30 and 9:30–10:00, and equal start and finish give none.
            for (DateTime slotStart = start, slotFinish = slotStart.AddMinutes(30); slotFinish <= finish; slotFinish = slotFinish.AddMinutes(30))
            {
                // Each slot's recurrence end is computed from that slot's own UTC date, with the
                // same rule as recurrenceEnd.
                DateTime end = (recurrenceEndDropDown.SelectedValue == "WEEKLY") ? slotStart.ToUniversalTime().Date.AddDays(7) :
                                            (recurrenceEndDropDown.SelectedValue == "MONTHLY") ? slotStart.ToUniversalTime().Date.AddMonths(1) :
                                            slotStart.ToUniversalTime().Date.AddMonths(3);

                // Every call targets the stored calendar URL with "public" replaced by "private".
                new GoogleCalendar().CreateRecurringEvent(service, new Uri(professional.calendarurl.Replace("public", "private")), "Open slot", slotStart, slotFinish, recurrenceDropDown.SelectedValue, days,
                                                            end);
                slotStart = slotStart.AddMinutes(30);
            }
            // The sync runs from the start date through the day after recurrenceEnd, covering
            // every generated occurrence.
            new GoogleCalendar().SyncCalendar(professional.id, start.Date, recurrenceEnd.AddDays(1).Date);
        }
        else
        {
            for (DateTime slotStart = start, slotFinish = slotStart.AddMinutes(30); slotFinish <= finish; slotFinish = slotFinish.AddMinutes(30))
            {
                new GoogleCalendar().CreateEvent(service, new Uri(professional.calendarurl.Replace("public", "private")), "Open slot", slotStart, slotFinish, null);
                slotStart = slotStart.AddMinutes(30);
            }
            // The sync covers the 24 hours from midnight of the label's date.
            new GoogleCalendar().SyncCalendar(professional.id, DateTime.Parse(dateLbl.Text), DateTime.Parse(dateLbl.Text).AddHours(24));
        }
            
        // Raised only when a professional was found; otherwise nothing is created and no event
        // fires.
        if (EventsChanged != null)
            EventsChanged(sender, e);
        }
    }
    protected void deleteEvent_Click(object sender, EventArgs e)
    {
        using (PetDataContext db = new PetDataContext())
        {
            Professional professional = new Professional();
            // The session's availableTimeProfId picks the professional when set; otherwise the
            // logged-in Account's professional is used.
            if (ApplicationInstance.Session["availableTimeProfId"] != null)
            {
                int availableTimeProfId = (int)ApplicationInstance.Session["availableTimeProfId"];
                if (availableTimeProfId != null)
                    professional = db.Professionals.Where(o => o.id == availableTimeProfId).FirstOrDefault();
                else
                    professional = db.Professionals.Where(o => o.accountid == ((Account)ApplicationInstance.Session["Account"]).id).FirstOrDefault();
            }
            else
                professional = db.Professionals.Where(o => o.accountid == ((Account)ApplicationInstance.Session["Account"]).id).FirstOrDefault();
            if (professional != null)
            {
                bool recurrence = false;
                // A whole-series delete strips the id from its first "_" onward, so "abc_1"
                // becomes "abc". The Contains filters below then match the series and all its
                // occurrences.
                if (((Button)sender).CommandName == "recurrence" && EventID.IndexOf("_") != -1)
                {
                    EventID = EventID.Remove(EventID.IndexOf("_"), EventID.Length - EventID.IndexOf("_"));
                    recurrence = true;
                }
                // With no matching slots the method returns early, skipping the calendar delete,
                // the sync and EventsChanged.
                if (db.AvailableTimes.Where(a => a.eventid.Contains(EventID)).Count() == 0)
                    return;
                // The date bounds are read before deletion so the sync below can cover every
                // affected slot.
                var mindate = db.AvailableTimes.Where(a => a.eventid.Contains(EventID)).OrderBy(d => d.start).FirstOrDefault().start;
                var maxdate = db.AvailableTimes.Where(a => a.eventid.Contains(EventID)).OrderByDescending(d => d.finish).FirstOrDefault().finish;
                new GoogleCalendar().DeleteCalendarEntry(new Google.GData.Calendar.CalendarService("GoogleService"), new Uri(professional.calendarurl.Replace("public", "private")), EventID);
                if (recurrence == true)
                {
                    // After a series is deleted, each booked occurrence is re-created as a single
                    // "Booked" entry. Its eventid is replaced with the new entry's id and saved,
                    // so it no longer matches the series id.
                    if (professional.AvailableTimes.Where(at => at.eventid.Contains(EventID) && at.locked == true).Count() > 0)
                    {
                        Google.GData.Calendar.CalendarService service = new GoogleCalendar().GoogleLogin(new Google.GData.Calendar.CalendarService("GoogleService"), "", "");
                        foreach (AvailableTime at in professional.AvailableTimes.Where(at => at.eventid.Contains(EventID) && at.locked == true))
                        {
                            Google.GData.Calendar.EventEntry eventEntry = new GoogleCalendar().CreateEvent(service, new Uri(professional.calendarurl.Replace("public", "private")), "Booked", at.start, at.finish, null);
                            at.eventid = eventEntry.EventId;
                            db.SubmitChanges();
                        }
                    }
                }
                // The sync runs from the earliest start to the day after the latest finish among
                // the matched slots.
                new GoogleCalendar().SyncCalendar(professional.id, mindate, maxdate.AddDays(1));
            }
        }
        if (EventsChanged != null)
            EventsChanged(sender, e);
    }
    protected void editEvent_Click(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Returns 36 items spaced 30 minutes apart, starting at 6:00 AM plus minstart. Text and value
    /// both use ToShortTimeString, matching the values assigned to SelectedValue elsewhere.
    /// </summary>
    public List<ListItem> GetHoursItems(int minstart)
    {
        List<ListItem> hours = new List<ListItem>();

        DateTime dayStart = DateTime.Today.Date.AddHours(6);
        dayStart = dayStart.AddMinutes(minstart);
        while (hours.Count < 36)
        {
            hours.Add(new ListItem(dayStart.ToShortTimeString(), dayStart.ToShortTimeString(), false));
            dayStart = dayStart.AddMinutes(30);
            if ((minstart == 0 && hours.Count >= 36) || hours.Count >= 36)
                break;
        }
        return hours;
    }
    /// <summary>
    /// The URL is built from the request host and application path only, with a trailing slash
    /// added when missing.
    /// </summary>
    public static string GetBasePath(Page page)
    {
        string url = "http://" + page.Request.Url.Host + page.Request.ApplicationPath;

        if (!url.EndsWith("/"))
            url += "/";

        return url;
    }
    /// <summary>
    /// Keeps the end 30 minutes after the start; 11:30 PM maps to 12:00 AM, the last end item.
    /// </summary>
    protected void startTimeDropDown_SelectedIndexChanged(object sender, EventArgs e)
    {
        var dt = DateTime.Parse(startTimeDropDown.SelectedValue);
        dt = dt.AddMinutes(30);
        endTimeDropDown.SelectedValue = dt.ToShortTimeString();
    }
    /// <summary>
    /// Any choice past the first item shows the weekday and recurrence-end options.
    /// </summary>
    protected void recurrenceDropDown_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (recurrenceDropDown.SelectedIndex > 0)
            recurrencePanel.Visible = true;
        else
            recurrencePanel.Visible = false;
    }
}
