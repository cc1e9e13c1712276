<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_PopUpControl" %>
<asp:HyperLink ID="officeNameLink" runat="server" NavigateUrl="#" CssClass="popup-open" />
<div class="popup" title="Professional">
    <h3><asp:Literal ID="LiteralName" runat="server" /></h3>
    <img id="professionalImage" runat="server" alt="" />
    <p><asp:Label ID="professionalDescription" runat="server" /></p>
    <asp:Repeater ID="RepeaterFields" runat="server" OnItemDataBound="RepeaterFields_ItemDataBound">
        <ItemTemplate><p class="field"><img id="ItemImage" runat="server" visible="false" alt="" /> <%# HttpUtility.HtmlEncode(Eval("contents")) %></p></ItemTemplate>
    </asp:Repeater>
    <a id="dialog_link" runat="server">View profile</a>
</div>
