/*
 * Shows and edits one account's data: its appointments, pets, contact recipients, appointments
 * still lacking a review, and profile fields, all keyed by the account id held in
 * Session["petlog"]. BuildPage reloads every list and field from PetService and PetDataContext,
 * and it records that id in view state as AccountID. Page_Load, OnPreRender and the handlers
 * compare the two ids and rebuild instead of acting when they differ, so a form rendered for one
 * account is not saved after the session switches to another. Handlers write through their own
 * PetDataContext, call SubmitChanges, then call BuildPage to refresh. Client script postbacks
 * arrive at RaisePostBackEvent, which either opens a pet or cancels an appointment.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Profile;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;

public partial class Controls_UserProfile : System.Web.UI.UserControl, IPostBackEventHandler
{
    /// <summary>
    /// Id of the account the page was last built for, kept in view state so it survives postbacks
    /// and can be compared with the session's id.
    /// </summary>
    public int AccountID
    {
        get
        {
            object _id = ViewState["AccountID"];
            // Reads 0 until BuildPage has run once.
            return _id == null ? 0 : (int)_id;
        }
        set { ViewState["AccountID"] = value; }
    }

    protected void Page_Init(object sender, EventArgs e)
    {
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // A hidden control registers nothing and binds nothing.
        if (!this.Visible)
            return;

        // the control's own postbacks (loadpetinformation, canceltheappointment) update its panels; the account's Save posts the page
        ScriptManager.GetCurrent(Page).RegisterAsyncPostBackControl(this);
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(saveProfileBtn);

        // Rebuilds whenever the session has no id or its id differs from the one the page was
        // built for; with no id, BuildPage redirects.
        if (Session["petlog"] == null || AccountID != Int32.Parse(Session["petlog"].ToString()))
        {
            BuildPage();
        }

        // A first request always binds, even when the ids already match.
        if (!IsPostBack)
            BuildPage();

        // Session["openProfile"] lasts for two loads: the first load that sees it sets
        // openProfileStop, and the next load clears both flags.
        if (Session["openProfile"] != null && Session["openProfileStop"] != null)
        {
            Session["openProfile"] = null;
            Session["openProfileStop"] = null;
            return;
        }
        if (Session["openProfile"] != null)
        {
            Session["openProfileStop"] = true;
        }
    }

    protected override void OnPreRender(EventArgs e)
    {
        // Runs the same check again just before rendering, so a change to the session id during
        // the request still yields fresh content.
        if (Session["petlog"] == null || AccountID != Int32.Parse(Session["petlog"].ToString()))
        {
            BuildPage();
        }
        base.OnPreRender(e);
    }

    /// <summary>
    /// Binds every tab from the session's account. Response.Redirect(string) ends the response, so
    /// without a session id nothing below runs.
    /// </summary>
    [WebMethod()]
    protected void BuildPage()
    {
        if (Session["petlog"] == null)
        {
            Response.Redirect(Request.RawUrl);
        }
        AccountID = Int32.Parse(Session["petlog"].ToString());
        PetService _webservice = new PetService();
        // Fetched once, then split by start time. Each filter reads DateTime.Now when its repeater
        // binds, so an appointment starting exactly at that instant lands in neither list.
        AppointmentInfo[] appointments = _webservice.GetAppointments(Int32.Parse(Session["petlog"].ToString()));

        #region AppointmentsTab
        RepeaterFutureAppointments.DataSource = appointments.Where(a => a.start > DateTime.Now);
        RepeaterFutureAppointments.DataBind();

        RepeaterPastAppointments.DataSource = appointments.Where(a => a.start < DateTime.Now);
        RepeaterPastAppointments.DataBind();
        #endregion

        PetDataContext _dataContext = new PetDataContext();

        #region PetsTab
        ddl_pettype.DataSource = _dataContext.PetTypes;
        ddl_pettype.DataBind();
        ddl_breed.DataSource = _dataContext.Breeds;
        ddl_breed.DataBind();
        #endregion

        // Distinct on an anonymous type compares all three values, so three appointments with two
        // professionals who have email give two recipients. Appointments whose professional has no
        // email are dropped.
        var appointmentProfs = appointments.Where(ap => !string.IsNullOrEmpty(ap.Professional.email)).Select(ap => new { professionalname = ap.professionalname, professionalid = ap.professionalid, emailaddress = ap.Professional.email }).Distinct();

        #region ContactTab
        ddl_reciever.DataSource = appointmentProfs.ToList();
        ddl_reciever.DataBind();
        #endregion

        // The query is deferred, so each of the two DataBind calls below runs it against the
        // database.
        IQueryable<Pet> _pets = from _pet in _dataContext.Pets where _pet.userid == Int32.Parse(Session["petlog"].ToString()) select _pet;
        #region PetInformationTab
        lstv_savedpets.DataSource = _pets;
        lstv_savedpets.DataBind();

        ddl_pets.DataSource = _pets;
        ddl_pets.DataBind();

        ddl_petprof.DataSource = appointmentProfs.ToList();
        ddl_petprof.DataBind();

        #endregion

        #region ReviewsTab
        // Lists this account's appointments that have no professional review yet.
        ListViewAppointmentsReviews.DataSource = new PetDataContext().Appointments.Where(a => a.ProfessionalReviews.Count == 0 && a.accountid == Int32.Parse(Session["petlog"].ToString()));
        ListViewAppointmentsReviews.DataBind();
        #endregion

        // First throws if no account row has the session id.
        Account _account = new PetDataContext().Accounts.Where(ac => ac.id == Int32.Parse(Session["petlog"].ToString())).First();
        firstnameTxt.Text = _account.firstname;
        lastnameTxt.Text = _account.lastname;
        emailTxt.Text = _account.email;
        phoneTxt.Text = _account.phone;
        // A null notification setting shows as unchecked.
        emailCheckBox.Checked = _account.notifyemail.HasValue ? _account.notifyemail.Value : false;
        smsTextCheckBox.Checked = _account.notifysms.HasValue ? _account.notifysms.Value : false;

        // Refreshes the appointments panel on partial postbacks.
        UpdatePanelAppointments.Update();
    }

    #region AccountTab
    /// <summary>
    /// Blank or whitespace-only text fields keep their stored values, and a non-blank field is
    /// stored untrimmed. Both notification flags are always written.
    /// </summary>
    protected void saveProfileBtn_Click(object sender, ImageClickEventArgs e)
    {
        if (Session["petlog"] == null || AccountID != Int32.Parse(Session["petlog"].ToString()))
        {
            BuildPage();
            return;
        }

        using (PetDataContext _dataContext = new PetDataContext())
        {
            Account _account = _dataContext.Accounts.Where(ac => ac.id == Int32.Parse(Session["petlog"].ToString())).First();
            if (firstnameTxt.Text.Trim() != "")
                _account.firstname = firstnameTxt.Text;
            if (lastnameTxt.Text.Trim() != "")
                _account.lastname = lastnameTxt.Text;
            if (emailTxt.Text.Trim() != "")
                _account.email = emailTxt.Text;
            if (phoneTxt.Text.Trim() != "")
                _account.phone = phoneTxt.Text;
            _account.notifyemail = emailCheckBox.Checked;
            _account.notifysms = smsTextCheckBox.Checked;

            // The password changes only when the old password text equals the stored value and the
            // new one is non-blank; the new one is stored trimmed.
            if (oldPassTxt.Text != "" && _account.password == oldPassTxt.Text && newPassTxt.Text.Trim() != "")
            {
                _account.password = newPassTxt.Text.Trim();
            }
            _dataContext.SubmitChanges();
            saveProfileInfo.Visible = true;
            // Reloads the page after saving so every tab shows the stored values.
            BuildPage();
        }
    }
    #endregion

    #region AppointmentTab
    protected void removeAppointmentBtn_Click(object sender, ImageClickEventArgs e)
    {
        // Called first so the panel refreshes even when one of the early returns below is taken.
        UpdatePanelAppointments.Update();
        if (Session["petlog"] == null || AccountID != Int32.Parse(Session["petlog"].ToString()))
        {
            BuildPage();
            return;
        }

        int appointmentID = 0;
        // An unparsable or zero CommandArgument does nothing.
        if (Int32.TryParse(((ImageButton)sender).CommandArgument, out appointmentID) && appointmentID != 0)
        {
            using (PetDataContext _dataContext = new PetDataContext())
            {
                // Matches on the session's account as well, so an id belonging to another account
                // finds nothing and returns.
                Appointment _appointment = _dataContext.Appointments.Where(ap => ap.id == appointmentID && ap.accountid == Int32.Parse(Session["petlog"].ToString())).FirstOrDefault();
                if (_appointment == null)
                    return;
                _dataContext.AppReasons.DeleteOnSubmit(_dataContext.AppReasons.Where(r => r.appid == appointmentID).FirstOrDefault());
                // Frees the locked slot of the same professional and start time. This happens in
                // the same SubmitChanges as the deletes.
                AvailableTime _availabletime = _dataContext.AvailableTimes.Where(at => at.professionalid == _appointment.professionalid && at.start == _appointment.start && at.locked).FirstOrDefault();
                _availabletime.locked = false;
                _dataContext.Appointments.DeleteOnSubmit(_appointment);
                _dataContext.SubmitChanges();
                BuildPage();
            }
        }
    }

    // canceltheappointment(id) posts the appointment id back to the control, loadpetinformation(id) "pet" and the pet id
    public void RaisePostBackEvent(string eventArgument)
    {
        // "pet12" gives Substring(3) = "12", which opens pet 12 only if the session's user owns
        // it; otherwise First throws. Any other argument is treated as an appointment id and sent
        // through the cancel handler, which does not use its event args.
        if (eventArgument.StartsWith("pet"))
            ShowPet(new PetDataContext().Pets.Where(p => p.id == Int32.Parse(eventArgument.Substring(3)) && p.userid == Int32.Parse(Session["petlog"].ToString())).First());
        else
            removeAppointmentBtn_Click(new ImageButton { CommandArgument = eventArgument }, null);
    }
    #endregion

    #region PetsTab
    /// <summary>
    /// Fills the pet form and stores the pet's id in currentpetid, so the next save updates this
    /// pet instead of inserting one.
    /// </summary>
    protected void ShowPet(Pet _pet)
    {
        currentpetid.Value = _pet.id.ToString();
        txt_petname.Text = _pet.petname;
        ddl_pettype.SelectedValue = _pet.pettypeid.ToString();
        txt_petdob.Text = _pet.dob;
        // Uses the invariant culture so that 4.5 is written with a dot and parses back through
        // Double.Parse in the save handler.
        txt_weight.Text = Convert.ToString(_pet.weight, CultureInfo.InvariantCulture);
        ddl_gender.Value = _pet.gender;
        ddl_breed.SelectedValue = _pet.breedid.ToString();
        txt_immuni.Text = _pet.immunizations;
        txt_spayed.Text = _pet.spayed;
        txt_addanote.Value = _pet.note;
        UpdatePanelPetinformation.Update();
    }

    // saves a new pet when currentpetid is empty, else the pet it holds
    protected void ImageButton4_Click(object sender, ImageClickEventArgs e)
    {
        if (Session["petlog"] == null || AccountID != Int32.Parse(Session["petlog"].ToString()))
        {
            BuildPage();
            return;
        }
        // Does nothing while any validator on the page fails.
        if (!Page.IsValid)
            return;

        using (PetDataContext _dataContext = new PetDataContext())
        {
            int userid = Int32.Parse(Session["petlog"].ToString());
            Pet _pet;
            if (currentpetid.Value == "")
                _dataContext.Pets.InsertOnSubmit(_pet = new Pet { userid = userid });
            else
                _pet = _dataContext.Pets.Where(p => p.id == Int32.Parse(currentpetid.Value) && p.userid == userid).First();
            _pet.petname = txt_petname.Text;
            _pet.pettypeid = Int32.Parse(ddl_pettype.SelectedValue);
            _pet.dob = txt_petdob.Text;
            _pet.weight = Double.Parse(txt_weight.Text, CultureInfo.InvariantCulture);
            _pet.gender = ddl_gender.Value;
            _pet.breedid = Int32.Parse(ddl_breed.SelectedValue);
            _pet.immunizations = txt_immuni.Text;
            _pet.spayed = txt_spayed.Text;
            _pet.note = txt_addanote.Value;
            _dataContext.SubmitChanges();
            BuildPage();
            // BuildPage rebinds the dropdowns, so ShowPet runs afterwards to reselect the saved
            // pet's type, breed and other values.
            ShowPet(_pet);
        }
    }
    #endregion

    protected void sendContactBtn_Click(object sender, ImageClickEventArgs e)
    {
    }
    #region ReviewTab

    protected void submitReviewBtn_Click(object sender, ImageClickEventArgs e)
    {
    }

    #region toggling buttons

    protected void AddReviewBtn_Click(object sender, ImageClickEventArgs e)
    {
    }

    protected void backToReviewListBtn_Click(object sender, ImageClickEventArgs e)
    {
        // Rebuilding reloads the list of appointments still awaiting a review.
        BuildPage();
    }
    #endregion
    #endregion
}
