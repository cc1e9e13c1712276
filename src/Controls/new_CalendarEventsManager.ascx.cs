/*
 * Manages a provider's open appointment slots, keyed off the postback's __EVENTARGUMENT. An
 * argument containing "create" shows a form for adding slots. One containing "edit" shows an
 * existing AvailableTime and, when it is booked and locked, details of its matching Appointment.
 * Creating splits the chosen range into 30-minute Google Calendar events, which may recur, and
 * then calls SyncCalendar to refresh local data. Deleting removes the calendar entry and syncs
 * again; deleting a whole series first re-creates single "Booked" events for its locked slots. The
 * event id is kept in ViewState between postbacks, and both actions raise EventsChanged so the
 * host page can refresh.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Google.GData.Client;


using Google.GData.Calendar;
using Google.GData.Extensions;
using EventEntry = Google.GData.Calendar.EventEntry;

using System.Net.Mail;
using System.Collections.Generic;

public partial class Controls_new_CalendarEventsManager : System.Web.UI.UserControl
{
    /// <summary>
    /// Set only while the edit view is built; unlike EventID it is not carried to later postbacks.
    /// </summary>
    public string editID;
    /// <summary>
    /// Kept in ViewState so deleteEvent_Click, which runs on a later postback, still knows the
    /// event chosen in the edit view.
    /// </summary>
    public string EventID {
        get {
            return ViewState["EventID"] as String;
        }
        set {
            ViewState["EventID"] = value;
        }
    }
    public string Type
    {
        get
        {
            return ViewState["Type"] as String;
        }
        set
        {
            ViewState["Type"] = value;
        }
    }

    /// <summary>
    /// Raised after a create or delete so the containing page can reload its calendar.
    /// </summary>
    public event EventHandler EventsChanged;
    /// <summary>
    /// Supplies the default day when a "create" argument has no "Date=" part; if never set it stays
    /// DateTime.MinValue.
    /// </summary>
    public DateTime CreateDate;

    protected void Page_Load(object sender, EventArgs e)
    {
        // A button postback usually posts an empty __EVENTARGUMENT, so the panels are left as they
        // are; a first load, a non-empty argument or an absent one (null) rebuilds them.
        if (!IsPostBack || Request.Params["__EVENTARGUMENT"] != "")
        {
            createControls();
        }
    }
    
    public void createControls()
    {
        // Both panels are hidden first so at most one shows; an argument with neither keyword
        // leaves both hidden.
        createPanel.Visible = false;
        viewPanel.Visible = false;
        if (Request.Params["__EVENTARGUMENT"] != null)
        {
            
            if (Request.Params["__EVENTARGUMENT"].Contains("create"))
            {
                createPanel.Visible = true;
                string params_ = Request.Params["__EVENTARGUMENT"];
                // The lists are bound only once because their items survive postbacks in view
                // state, and rebinding would reset the user's selection.
                if (startTimeDropDown.Items.Count == 0)
                {
                    // The start list begins at 6:00 AM and the end list at 6:30 AM, so a slot
                    // always ends after some start.
                    startTimeDropDown.DataSource = GetHoursItems(0);
                    startTimeDropDown.DataBind();
                    endTimeDropDown.DataSource = GetHoursItems(30);
                    endTimeDropDown.DataBind();
                    // These codes become the checkbox texts that createEvent_Click joins into the
                    // comma-separated days string.
                    string[] days = new string[] { "MO", "TU", "WE", "TH", "FR", "SA", "SU" };
                    RepeaterWeekDays.DataSource = days;
                    RepeaterWeekDays.DataBind();
                }

                DateTime dateParse = DateTime.Now;
                if (params_.Contains("Date="))
                {
                    // Everything after the first "Date=" up to the end of the argument is parsed.
                    // Its time must equal a dropdown item exactly (a half hour between 6:00 AM and
                    // 11:30 PM), or the SelectedValue setter throws.
                    dateParse = DateTime.Parse(params_.Substring(params_.IndexOf("Date=") + ("Date=").Length, params_.Length - params_.IndexOf("Date=") - ("Date=").Length));
                    startTimeDropDown.SelectedValue = dateParse.ToShortTimeString();
                    endTimeDropDown.SelectedValue = dateParse.AddMinutes(30).ToShortTimeString();
                }
                else
                {
                    // With no date given, the form defaults to 6:00 AM to 12:00 PM on CreateDate's
                    // day.
                    dateParse = DateTime.Parse(CreateDate.Date.ToShortDateString() + " 06:00:00 AM");
                    startTimeDropDown.SelectedValue = dateParse.ToShortTimeString();
                    endTimeDropDown.SelectedValue = dateParse.AddHours(6).ToShortTimeString();
                }
                // createEvent_Click parses this text back into a date, so the format must stay
                // parseable.
                dateLbl.Text = dateParse.ToString("dddd, MMMM dd, yyyy");
            }
            else if (Request.Params["__EVENTARGUMENT"].Contains("edit"))
            {
                using (PetDataContext context = new PetDataContext())
                {
                    deleteEvent.Visible = true;
                    string params_ = Request.Params["__EVENTARGUMENT"];
                    // The id is everything after "id=" to the end of the argument.
                    editID = params_.Substring(params_.IndexOf("id=") + ("id=").Length, params_.Length - params_.IndexOf("id=") - ("id=").Length);
                    // An underscore marks one occurrence of a recurring event; the part before it
                    // is the series id that the recurrence delete button trims down to.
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
                    // First throws when no AvailableTime has this event id, which aborts the edit
                    // view.
                    AvailableTime availableTime = context.AvailableTimes.Where(at => at.eventid == editID).First();
                    titleEditTxtBox.Text = "";
                    userLocked.Text = "";
                    lbl1.InnerText = "Date :";
                    // The three caption labels are reused: Date/Status/Time for a free slot, and
                    // Type/Provider/Status for a booked one.
                    patienttypelbl.Text = availableTime.start.Date.ToString();
                    lbl2.InnerText = "Status :";
                    providerlbl.Text = "Free";
                    lbl3.InnerText = "Time :";
                    statuslbl.Text = availableTime.start.ToShortTimeString() + " - " + availableTime.finish.ToShortTimeString();
                    // The booking is found by matching start, finish and professional, not by
                    // event id.
                    Appointment app = context.Appointments.Where(a => a.start == availableTime.start && a.finish == availableTime.finish && a.professionalid == availableTime.professionalid).FirstOrDefault();
                    if (app != null)
                    {
                        if (availableTime.locked)
                        {
                            
                            lbl1.InnerText = "Type :";
                            lbl2.InnerText = "Provider :";
                            lbl3.InnerText = "Status :";
                            deleteEvent.Visible = false;
                            deleteEventRecurrence.Visible = false;
                            // Names are HtmlEncoded because the label renders its text as raw HTML
                            // alongside the span markup.
                            userLocked.Text = "<span class='lbl'>Patient:</span><span class='txt'>" + HttpUtility.HtmlEncode(app.Account.firstname + " " + app.Account.lastname) + "</span>";
                            patienttypelbl.Text  = app.newclient == true ? "New visit" : "Regular  visit";
                            
                            providerlbl.Text = HttpUtility.HtmlEncode(app.Professional.firstname + " " + app.Professional.lastname);
                            // A booking still in the future shows as Pending; any other shows as
                            // Completed.
                            statuslbl.Text = app.start > DateTime.Now ? "<span class='green'>Pending.</span>" : "Completed";
                            if (app.AppReasons.Count > 0)
                            {
                                if (app.AppReasons.Count == 1)
                                {
                                    userLocked.Text += "<span class='lbl'>Reason:</span> ";
                                }
                                else
                                {
                                    userLocked.Text += "<span class='lbl'>Reasons: </span>";
                                }
                                foreach (AppReason reason in app.AppReasons)
                                    userLocked.Text += "<span class='txt'> "+HttpUtility.HtmlEncode(reason.VisitReason.name)+"</span>";
                            }
                            userLocked.Text += "<span class='lbl'>Email: </span><span class='txt'>" + HttpUtility.HtmlEncode(app.Account.email) + "</span>";
                            userLocked.Text += "<span class='lbl gap'>Phone: </span><span class='txt gap'>" + HttpUtility.HtmlEncode(app.Account.phone) + "</span> ";
                            if (app.petType != null)
                            {
                                userLocked.Text += "<span class='lbl'>Pet Type: </span><span class='txt'>" + HttpUtility.HtmlEncode(app.petType) + "</span>";
                            }
                            if (app.specialInstruction != null)
                            {
                                // Encoding happens before newlines become br tags, so only the
                                // inserted tags act as markup.
                                userLocked.Text += "<span class='lbl'>Special Instructions: </span><span class='txt'>" + HttpUtility.HtmlEncode(app.specialInstruction).Replace("\n","<br/>") + "</span>";
                            }

                        }
                        else
                        {
                            // The slot has a booking but is not locked, so deleting stays allowed
                            // and locked = false is saved.
                            deleteEvent.Visible = true;
                            availableTime.locked = false;
                            context.SubmitChanges();
                        }
                    }
                    TimeLbl.Text = availableTime.start.ToString("t");

                    viewPanel.Visible = true;
                }

            }
        }
    }

    protected void createEvent_Click(object sender, EventArgs e)
    {
        try
        {
            // Check if professional exist
            int professionalid = 0;
            //Was profession id passed.
            Professional professional = new Professional();
            // A numeric professionalid in the query string wins; otherwise the professional tied
            // to the session's petlogProvider account is used.
            if (Request.QueryString["professionalid"] != null && int.TryParse(Request.QueryString["professionalid"], out professionalid))
            {
                professional = new PetDataContext().Professionals.Where(o => o.id == professionalid).FirstOrDefault();
            }
            else
            {
                professional = new PetDataContext().Professionals.Where(o => o.accountid == Convert.ToInt32(Session["petlogProvider"])).FirstOrDefault();
            }
            //Check if professional exists
            if (professional != null)
            {


                // The day comes from dateLbl and the clock time from the dropdown's short-time
                // value.
                DateTime start = DateTime.Parse(DateTime.Parse(dateLbl.Text).ToLongDateString() + " " + startTimeDropDown.SelectedValue);
                DateTime finish = DateTime.Parse(DateTime.Parse(dateLbl.Text).ToLongDateString() + " " + endTimeDropDown.SelectedValue);
                // The end list's last item is 6:30 AM plus 35 × 30 min = 12:00 AM, which parses to
                // the start of the same day; adding a day makes it the following midnight.
                if (finish.Hour == 0)
                    finish = finish.AddDays(1);
                CalendarService myService = new GoogleCalendar().GoogleLogin(new CalendarService("GoogleService"), "", "");
                // Index 0 means no recurrence.
                if (recurrenceDropDown.SelectedIndex > 0)
                {
                    string days = "";
                    // Checked days are joined in list order, e.g. MO, WE and FR give "MO,WE,FR".
                    for (int i = 0; i < RepeaterWeekDays.Items.Count; i++)
                    {
                        if (RepeaterWeekDays.Items[i].FindControl("CheckBoxDay") != null)
                        {
                            CheckBox cb = (CheckBox)RepeaterWeekDays.Items[i].FindControl("CheckBoxDay");
                            if (cb.Checked)
                            {
                                if (days == "")
                                {
                                    days = cb.Text;
                                }
                                else
                                {
                                    days = days + "," + cb.Text;
                                }
                            }
                        }
                    }
                    // Used only to bound the sync range: WEEKLY adds 7 days, MONTHLY one month,
                    // and any other value three months, counted from the UTC date of start.
                    DateTime recurrenceEnd = recurrenceEndDropDown.SelectedValue == "WEEKLY" ? start.ToUniversalTime().Date.AddDays(7) : recurrenceEndDropDown.SelectedValue == "MONTHLY" ? start.ToUniversalTime().Date.AddMonths(1) : start.ToUniversalTime().Date.AddMonths(3);
                    DateTime startLoop = start;
                    // Each pass creates one 30-minute slot; 9:00–10:30 yields 9:00–9:30,
                    // 9:30–10:00 and 10:00–10:30. A range shorter than 30 minutes creates none.
                    for (DateTime endLoop = startLoop.AddMinutes(30); endLoop <= finish; endLoop = endLoop.AddMinutes(30))
                    {
                        // Each slot's recurrence end is measured from that slot's own start, not
                        // from the first slot.
                        DateTime recurrenceEndLoop = recurrenceEndDropDown.SelectedValue == "WEEKLY" ? startLoop.ToUniversalTime().Date.AddDays(7) : recurrenceEndDropDown.SelectedValue == "MONTHLY" ? startLoop.ToUniversalTime().Date.AddMonths(1) : startLoop.ToUniversalTime().Date.AddMonths(3);
                        // Writes go to the private feed, derived by replacing "public" in the
                        // stored calendar URL.
                        new GoogleCalendar().CreateRecurringEvent(myService, new Uri(professional.calendarurl.Replace("public", "private")), "Open slot", startLoop, endLoop, recurrenceDropDown.SelectedValue, days, recurrenceEndLoop);
                        startLoop = startLoop.AddMinutes(30);
                    }
                    // Syncs through the day after recurrenceEnd so the last occurrences are
                    // included.
                    new GoogleCalendar().SyncCalendar(professional.id, start.Date, recurrenceEnd.AddDays(1).Date);
                }
                else
                {
                    DateTime startLoop = start;
                        for (DateTime endLoop = startLoop.AddMinutes(30); endLoop <= finish; endLoop = endLoop.AddMinutes(30))
                        {
                            new GoogleCalendar().CreateEvent(myService, new Uri(professional.calendarurl.Replace("public", "private")), "Open slot", startLoop, endLoop, null);

                            startLoop = startLoop.AddMinutes(30);
                        }
                   
                   
                    // A one-off range only needs syncing between its own start and finish.
                    new GoogleCalendar().SyncCalendar(professional.id, start, finish);
                }
                if (EventsChanged != null)
                {
                    EventsChanged(sender, e);
                }
            }
        }
        catch (Exception ex)
{
    // Failures are emailed and swallowed, so EventsChanged is not raised and the user gets no
    // error.
    userprofileservice.Sendemailwithexception(ex);
         }
        
    }

    protected void deleteEvent_Click(object sender, EventArgs e)
    {
        using (PetDataContext context = new PetDataContext())
        {

            // Check if professional exist
            int professionalid = 0;
            //Was profession id passed.
            Professional professional = new Professional();
            if (Request.QueryString["professionalid"] != null && int.TryParse(Request.QueryString["professionalid"], out professionalid))
            {
                professional = context.Professionals.Where(o => o.id == professionalid).FirstOrDefault();
            }
            else
            {
                professional = context.Professionals.Where(o => o.accountid == Convert.ToInt32(Session["petlogProvider"])).FirstOrDefault();
            }
            //Check if professional exists
            if (professional != null)
            {


                bool recurrence = false;
                // Only the "recurrence" button on an occurrence id trims EventID to its series
                // part, e.g. "X_Y" becomes "X". Because EventID is in ViewState, the trimmed value
                // persists.
                if (((Button)sender).CommandName == "recurrence" && EventID.IndexOf("_") != -1)
                {
                    EventID = EventID.Remove(EventID.IndexOf("_"), EventID.Length - EventID.IndexOf("_"));
                    recurrence = true;
                }
                // Contains matches the series id against every occurrence id; if nothing matches,
                // the method returns without raising EventsChanged.
                if (context.AvailableTimes.Where(a => a.eventid.Contains(EventID)).Count() == 0)
                {
                    return;
                }
                // The time span is read before the calendar entry is deleted, and it bounds the
                // sync below.
                DateTime tempMin = context.AvailableTimes.Where(a => a.eventid.Contains(EventID)).OrderBy(d => d.start).FirstOrDefault().start;
                DateTime tempMax = context.AvailableTimes.Where(a => a.eventid.Contains(EventID)).OrderByDescending(d => d.finish).FirstOrDefault().finish;
                new GoogleCalendar().DeleteCalendarEntry(new CalendarService("GoogleService"), new Uri(professional.calendarurl.Replace("public", "private")), EventID);
                if (recurrence)
                {
                    // Locked slots in a deleted series each get a new single "Booked" event, and
                    // their eventid is switched to it so they no longer match the series id.
                    if (professional.AvailableTimes.Where(at => at.eventid.Contains(EventID) && at.locked == true).Count() > 0)
                    {
                        CalendarService myService = new GoogleCalendar().GoogleLogin(new CalendarService("GoogleService"), "", "");

                        foreach (AvailableTime availableTime in professional.AvailableTimes.Where(at => at.eventid.Contains(EventID) && at.locked == true))
                        {
                            EventEntry entry = new GoogleCalendar().CreateEvent(myService, new Uri(professional.calendarurl.Replace("public", "private")), "Booked", availableTime.start, availableTime.finish, null);

                            availableTime.eventid = entry.EventId;
                            context.SubmitChanges();
                        }
                    }

                }


                // Syncs from the earliest start's date to a day past the latest finish, covering
                // every removed slot.
                new GoogleCalendar().SyncCalendar(professional.id, tempMin.Date, tempMax.AddDays(1));
            }
        }
        // Raised even when no professional was found.
        if (EventsChanged != null)
        {
            EventsChanged(sender, e);
        }
    }
    
    protected void editEvent_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Builds 36 half-hour items starting at 6:00 AM plus minstart: with 0 they run 6:00 AM–11:30
    /// PM, with 30 they run 6:30 AM–12:00 AM. Text and value are both the short time string that
    /// the SelectedValue assignments match against.
    /// </summary>
    public List<ListItem> GetHoursItems(int minstart)
    {
        List<ListItem> hoursItems = new List<ListItem>();
        DateTime time = DateTime.Today.AddHours(6);
        time = time.AddMinutes(minstart);
        while (hoursItems.Count < 36)
        {
            hoursItems.Add(new ListItem(time.ToShortTimeString(), time.ToShortTimeString(), false));
            time = time.AddMinutes(30);
            if (minstart == 0 && hoursItems.Count >= 36)
                break;
            if (hoursItems.Count >= 36)
                break;
        }
        return hoursItems;
    }

    public static string GetBasePath(System.Web.UI.Page page)
    {
        string basePath;
        basePath = "http://" + page.Request.Url.Host +
            page.Request.ApplicationPath;
        if (!basePath.EndsWith("/"))
        {
            basePath += "/";
        }
        return basePath;
    }

    /// <summary>
    /// Keeps the end time 30 minutes after the new start; a start of 11:30 PM gives 12:00 AM, the
    /// end list's last item.
    /// </summary>
    protected void startTimeDropDown_SelectedIndexChanged(object sender, EventArgs e)
    {
        DateTime startDate = DateTime.Parse(startTimeDropDown.SelectedValue);

        startDate = startDate.AddMinutes(30);

        endTimeDropDown.SelectedValue = startDate.ToShortTimeString();
    }

    /// <summary>
    /// The weekday and end-date choices only show once a recurrence other than the first entry is
    /// picked.
    /// </summary>
    protected void recurrenceDropDown_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (recurrenceDropDown.SelectedIndex > 0)
        {
            recurrencePanel.Visible = true;
        }
        else
        {
            recurrencePanel.Visible = false;
        }

    }
}
