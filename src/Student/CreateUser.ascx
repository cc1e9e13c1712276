<%@ Control Language="C#" AutoEventWireup="true" Inherits="Student.CreateUser" %>
<asp:Panel ID="createUserPanel" runat="server" Visible="false">
    <h3>Create a provider login</h3>
    <div>Email: <asp:TextBox ID="email" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="emailValidator" runat="server" ControlToValidate="email" ErrorMessage="*" ValidationGroup="createUser"></asp:RequiredFieldValidator></div>
    <div>Password: <asp:TextBox ID="passwod1" runat="server" TextMode="Password"></asp:TextBox>
        <asp:RequiredFieldValidator ID="passwod1Validator" runat="server" ControlToValidate="passwod1" ErrorMessage="*" ValidationGroup="createUser"></asp:RequiredFieldValidator></div>
    <div>Re-enter password: <asp:TextBox ID="passwod2" runat="server" TextMode="Password"></asp:TextBox>
        <asp:RequiredFieldValidator ID="passwod2Validator" runat="server" ControlToValidate="passwod2" ErrorMessage="*" ValidationGroup="createUser"></asp:RequiredFieldValidator></div>
    <div>First name: <asp:TextBox ID="firstName" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="firstNameValidator" runat="server" ControlToValidate="firstName" ErrorMessage="*" ValidationGroup="createUser"></asp:RequiredFieldValidator></div>
    <div>Last name: <asp:TextBox ID="lastName" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="lastNameValidator" runat="server" ControlToValidate="lastName" ErrorMessage="*" ValidationGroup="createUser"></asp:RequiredFieldValidator></div>
    <div>Phone: <asp:TextBox ID="phone" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="phoneValidator" runat="server" ControlToValidate="phone" ErrorMessage="*" ValidationGroup="createUser"></asp:RequiredFieldValidator></div>
    <asp:Button ID="btncreateUser" runat="server" Text="Create" ValidationGroup="createUser" OnClick="btncreateUser_Click" />
    <asp:Label ID="createUserInfo" runat="server" ForeColor="Red"></asp:Label>
</asp:Panel>
<asp:Panel ID="loginUserPanel" runat="server" Visible="false">
    <h3>Provider sign in</h3>
    <div>Email: <asp:TextBox ID="emailLogin" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="emailLoginValidator" runat="server" ControlToValidate="emailLogin" ErrorMessage="*" ValidationGroup="loginUser"></asp:RequiredFieldValidator></div>
    <div>Password: <asp:TextBox ID="passwordLogin" runat="server" TextMode="Password"></asp:TextBox>
        <asp:RequiredFieldValidator ID="passwordLoginValidator" runat="server" ControlToValidate="passwordLogin" ErrorMessage="*" ValidationGroup="loginUser"></asp:RequiredFieldValidator></div>
    <asp:Button ID="btnLoginUser" runat="server" Text="Sign in" ValidationGroup="loginUser" OnClick="btnLoginUser_Click" />
    <asp:Label ID="loginInfo" runat="server" ForeColor="Red"></asp:Label>
</asp:Panel>
<asp:Panel ID="loggedPanel" runat="server" Visible="false">
    <asp:Label ID="loggedInfo" runat="server"></asp:Label>
    <asp:LinkButton ID="LinkLogout" runat="server" Text="Sign out" OnClick="LinkLogout_Click" CausesValidation="false"></asp:LinkButton>
</asp:Panel>
