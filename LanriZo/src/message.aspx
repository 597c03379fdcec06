<%@ Page Language="C#" MasterPageFile="~/masterpage/mspage.Master" AutoEventWireup="true" CodeBehind="message.aspx.cs" Inherits="LanriZo.message" %>
<asp:Content ContentPlaceHolderID="PageMaincontent" runat="server">
    <h2><asp:Literal ID="llContactUs" runat="server" Text="<%$ Resources:ContactUs %>" /></h2>
    <table class="form">
        <tr><td><asp:Literal ID="llmtitle" runat="server" Text="<%$ Resources:Title %>" /></td>
            <td><asp:TextBox ID="txtmtitle" runat="server" /><asp:RequiredFieldValidator ID="rfv1" runat="server" ControlToValidate="txtmtitle" ErrorMessage="*" /></td></tr>
        <tr><td><asp:Literal ID="lluname" runat="server" Text="<%$ Resources:Name %>" /></td>
            <td><asp:TextBox ID="txtuname" runat="server" /><asp:RequiredFieldValidator ID="rfv5" runat="server" ControlToValidate="txtuname" ErrorMessage="*" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("lang", "Email") %></td>
            <td><asp:TextBox ID="txtemail" runat="server" /><asp:RequiredFieldValidator ID="rfv2" runat="server" ControlToValidate="txtemail" ErrorMessage="*" /></td></tr>
        <tr><td><asp:Literal ID="llmcontent" runat="server" Text="<%$ Resources:Content %>" /></td>
            <td><asp:TextBox ID="txtmcontent" runat="server" TextMode="MultiLine" Rows="6" /><asp:RequiredFieldValidator ID="rfv3" runat="server" ControlToValidate="txtmcontent" ErrorMessage="*" /></td></tr>
        <tr><td><asp:Literal ID="llAuthnum" runat="server" Text="<%$ Resources:Authnum %>" /></td>
            <td><asp:TextBox ID="txtauthnum" runat="server" /><img src="verifycode.ashx" alt="" onclick="this.src='verifycode.ashx?'+Math.random()" />
                <asp:RequiredFieldValidator ID="rfv4" runat="server" ControlToValidate="txtauthnum" ErrorMessage="*" /></td></tr>
        <tr><td></td><td><asp:Button ID="btnMessage" runat="server" Text="<%$ Resources:Send %>" OnClick="btnMessage_Click" /></td></tr>
    </table>
</asp:Content>
