<%@ Page Language="C#" %>
<%@ Register TagPrefix="pc" TagName="Calendar" Src="~/Controls/new_CalendarEventsManager.ascx" %>
<%@ Register TagPrefix="pic" Namespace="ASP" Assembly="PetCare" %>
<%@ Register TagPrefix="picm" TagName="ProfessionalImageManager" Src="~/Controls/ProfessionalImageManager.ascx" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        calendar.CreateDate = DateTime.Today;
        CalendarLoad();
        PicturesLoad();
    }

    // calendar
    void CalendarLoad()
    {
        int professionalid;
        int.TryParse(Request.QueryString["professionalid"], out professionalid);
        slots.DataSource = new PetDataContext().AvailableTimes.Where(a => a.professionalid == professionalid).OrderBy(a => a.start).ToList();
        slots.DataBind();
    }

    void CalendarChanged(object sender, EventArgs e)
    {
        CalendarLoad();
    }

    // pictures
    void PicturesLoad()
    {
        int id = Convert.ToInt32(Request.QueryString["professionalid"]);
        professionalImageManager.ProfessionalID = specialsImageManager.ProfessionalID = id;
        professionalImages.ProfessionalID = happyCustomersImages.ProfessionalID = cropImage.ProfessionalID = id;
        using (PetDataContext db = new PetDataContext())
        {
            Professional pro = db.Professionals.FirstOrDefault(p => p.id == id);
            if (pro != null) practiceImageManager.PracticeID = pro.accountid;
        }
        // the original cover is uploaded before the crop control loads
        if (coverFile.HasFile)
        {
            cropImage.ImageUrl = id + System.IO.Path.GetExtension(coverFile.FileName).ToLower();
            coverFile.SaveAs(Server.MapPath("~/" + ConfigurationManager.AppSettings["ProfessionalCoverUploadOriginalsFolder"] + cropImage.ImageUrl));
        }
        cropImage.Visible = cropImage.ImageUrl != null;
    }
</script>
<html>
<head><title>Provider page</title>
<link rel="stylesheet" href="../node_modules/jquery-jcrop/css/jquery.Jcrop.min.css" />
<script type="text/javascript" src="../node_modules/jquery/dist/jquery.min.js"></script>
<script type="text/javascript" src="../node_modules/jquery-jcrop/js/jquery.Jcrop.min.js"></script>
<script type="text/javascript">var imageUrl = '<%= ResolveUrl("~/" + ConfigurationManager.AppSettings["ProfessionalCoverUploadOriginalsFolder"] + cropImage.ImageUrl) %>';</script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Repeater ID="slots" runat="server">
            <ItemTemplate>
                <a href="<%# ClientScript.GetPostBackClientHyperlink(calendar, "edit id=" + Eval("eventid")) %>"><%# Eval("start", "{0:ddd yyyy-MM-dd HH:mm}") %>-<%# Eval("finish", "{0:HH:mm}") %></a><br />
            </ItemTemplate>
        </asp:Repeater>
        <input type="datetime-local" id="slotDate" step="1800" />
        <input type="button" value="New slots" onclick="var d = document.getElementById('slotDate').value; __doPostBack('calendar', d ? 'create Date=' + d.replace('T', ' ') : 'create')" />
        <pc:Calendar ID="calendar" runat="server" OnEventsChanged="CalendarChanged" />
        <h3>Picture</h3>
        <picm:ProfessionalImageManager ID="professionalImageManager" runat="server" />
        <h3>Practice picture</h3>
        <pic:controls_practiceimagemanager_ascx ID="practiceImageManager" runat="server" />
        <h3>Specials picture</h3>
        <pic:controls_specialsimagemanager_ascx ID="specialsImageManager" runat="server" />
        <h3>Pictures</h3>
        <pic:controls_multiimageuploadcontrol_ascx ID="professionalImages" runat="server" Type="ProfessionalImages" />
        <h3>Happy customers</h3>
        <pic:controls_multiimageuploadcontrol_ascx ID="happyCustomersImages" runat="server" Type="HappyCustomersImages" />
        <h3>Cover</h3>
        <asp:FileUpload ID="coverFile" runat="server" />
        <asp:Button ID="coverUpload" runat="server" Text="Upload cover" />
        <pic:controls_cropimage_ascx ID="cropImage" runat="server" />
    </form>
</body>
</html>
