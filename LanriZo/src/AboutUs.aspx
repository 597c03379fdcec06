<%@ Page Language="C#" MasterPageFile="~/masterpage/mspage.Master" AutoEventWireup="true" CodeBehind="AboutUs.aspx.cs" Inherits="LanriZo.aboutus" %>
<asp:Content ContentPlaceHolderID="PageMaincontent" runat="server">
    <% var site = LanriZo.configHelper.Get(); %>
    <h2><%= GetGlobalResourceObject("lang", "AboutUs") %></h2>
    <ul class="contact">
        <li><%= GetGlobalResourceObject("lang", "WebsiteName") %>: <%= site.Websitename %></li>
        <li><%= GetGlobalResourceObject("lang", "Phone") %>: <%= site.Phone %></li>
        <li><%= GetGlobalResourceObject("lang", "Fax") %>: <%= site.Fax %></li>
        <li><%= GetGlobalResourceObject("lang", "Email") %>: <a href="mailto:<%= site.Email %>"><%= site.Email %></a></li>
        <li><%= GetGlobalResourceObject("lang", "Msn") %>: <a href="<%= site.Msnurl %>"><%= site.Msn %></a></li>
    </ul>
</asp:Content>
