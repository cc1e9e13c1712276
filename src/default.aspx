<%@ Page Language="C#" %>
<%@ Register TagPrefix="pc" Namespace="ASP" Assembly="PetCare" %>
<script runat="server">
    // The sign-in panel: for a visitor who asked for it (link) or was sent here to sign in.
    protected void Page_PreRender(object sender, EventArgs e)
    {
        signinLink.Visible = !Request.IsAuthenticated && !login.FindControl("loggedPanel").Visible;
        login.FindControl("loginUserPanel").Visible = signinLink.Visible && (Request.QueryString["signin"] != null || Request.QueryString["ReturnUrl"] != null);
    }

    protected void login_CreateUserRequested(object sender, CreateUserEventArgs e)
    {
        using (PetDataContext context = new PetDataContext())
        {
            String email = e.Email.ToLower();
            if (context.users.Any(u => u.email == email))
            {
                login.SetCreateUserInfo("An account with this email already exists!", true);
                return;
            }
            context.users.InsertOnSubmit(new user { email = email, password = e.Password, type = "customer" });
            context.SubmitChanges();
        }
        login.SetCreateUserInfo("Your account has been created, you can sign in now.", false);
    }

    protected void login_LogoutEvent(object sender, EventArgs e)
    {
        FormsAuthentication.SignOut();
        Response.Redirect("~/default.aspx", false);
    }
</script>
<html>
<head><title>Pet care</title></head>
<body>
    <form id="form1" runat="server">
        <a id="signinLink" runat="server" href="~/default.aspx?signin=1">Sign in</a>
        <pc:controls_createuser_ascx ID="login" runat="server" OnCreateUserRequested="login_CreateUserRequested" OnLogoutEvent="login_LogoutEvent" />
    </form>
</body>
</html>
