<%@ Page Language="C#" MasterPageFile="~/masterpage/default.Master" AutoEventWireup="true" CodeBehind="index.aspx.cs" Inherits="LanriZo._default" %>
<%@ Register Src="~/UControls/newstop.ascx" TagName="newstop" TagPrefix="uc1" %>
<asp:Content ContentPlaceHolderID="Maincontent" runat="server">
    <div id="slideshow">
    <% foreach (var item in LanriZo.Utils.flashconfigHelper.Load().Items) { %>
        <a href="<%= item.Link %>"><img src="<%= ResolveUrl("~/" + item.Item_url) %>" alt="<%= item.Id %>" /></a>
    <% } %>
    </div>
</asp:Content>
<asp:Content ContentPlaceHolderID="Sidetop" runat="server">
    <h3><%= GetGlobalResourceObject("lang", "News") %></h3>
    <uc1:newstop ID="newstop1" runat="server" />
</asp:Content>
