<%@ Page Language="C#" %>
<%@ Register TagPrefix="pc" Namespace="ASP" Assembly="PetCare" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        profile.Visible = Session["petlog"] != null;
        signin.Visible = !profile.Visible;
    }

    protected void signinBtn_Click(object sender, EventArgs e)
    {
        LoginResult result = new PetService().Login(email.Text, password.Text);
        if (result.errormsg == null)
            Response.Redirect(Request.RawUrl);
        signinInfo.Text = result.errormsg;
    }
</script>
<html>
<head><title>My account</title>
    <link rel="stylesheet" href="node_modules/jquery-ui-dist/jquery-ui.min.css" />
    <script type="text/javascript" src="node_modules/jquery/dist/jquery.min.js"></script>
    <script type="text/javascript" src="node_modules/jquery-ui-dist/jquery-ui.min.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Panel ID="signin" runat="server">
            <h3>Sign in</h3>
            <div>Email: <asp:TextBox ID="email" runat="server"></asp:TextBox></div>
            <div>Password: <asp:TextBox ID="password" runat="server" TextMode="Password"></asp:TextBox></div>
            <asp:Button ID="signinBtn" runat="server" Text="Sign in" OnClick="signinBtn_Click" />
            <asp:Label ID="signinInfo" runat="server" ForeColor="Red"></asp:Label>
        </asp:Panel>
        <pc:controls_userprofile_ascx ID="profile" runat="server" />
    </form>
</body>
</html>
