<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_ProfessionalImageManager" %>
<span id="mesage" runat="server">Add picture: </span>
<asp:FileUpload ID="FileUploadPic" runat="server" />
<asp:LinkButton ID="btnUpload" runat="server" Text="Add image" OnClick="Button1_Click" />
<br/><br/>
<img id="professionalImage" runat="server" style="width:100px" />
