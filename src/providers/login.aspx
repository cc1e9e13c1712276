<%@ Page Language="C#" %>
<%@ Register TagPrefix="uc" TagName="CreateUser" Src="~/Student/CreateUser.ascx" %>
<html>
<head><title>Providers</title></head>
<body>
    <form id="form1" runat="server">
        <uc:CreateUser ID="login" runat="server" />
        <uc:CreateUser ID="create" runat="server" Type="Create" />
    </form>
</body>
</html>
