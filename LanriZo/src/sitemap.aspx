<%@ Page Language="C#" MasterPageFile="~/masterpage/mspage.Master" AutoEventWireup="true" CodeBehind="sitemap.aspx.cs" Inherits="LanriZo.sitemap" %>
<asp:Content ContentPlaceHolderID="PageMaincontent" runat="server">
    <h2><%= GetGlobalResourceObject("lang", "Sitemap") %></h2>
    <ul class="sitemap">
        <li><a href="index.aspx"><%= GetGlobalResourceObject("lang", "Home") %></a></li>
        <li><a href="introduction.aspx"><%= GetGlobalResourceObject("lang", "Introduction") %></a></li>
        <li><a href="news.aspx"><%= GetGlobalResourceObject("lang", "News") %></a></li>
        <li><a href="message.aspx"><%= GetGlobalResourceObject("lang", "Message") %></a></li>
        <li><a href="AboutUs.aspx"><%= GetGlobalResourceObject("lang", "AboutUs") %></a></li>
    </ul>
</asp:Content>
