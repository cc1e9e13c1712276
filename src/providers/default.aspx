<%@ Page Language="C#" %>
<html>
<head><title>Provider page</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
    </form>
</body>
</html>
