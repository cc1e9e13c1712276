<%@ Page Language="C#" %>
<%-- calendar: Register --%>
<%-- pictures: Register --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        CalendarLoad();
        PicturesLoad();
    }

    // calendar
    void CalendarLoad() { }

    // pictures
    void PicturesLoad() { }
</script>
<html>
<head><title>Provider page</title>
<%-- pictures: head --%>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <%-- calendar: body --%>
        <%-- pictures: body --%>
    </form>
</body>
</html>
