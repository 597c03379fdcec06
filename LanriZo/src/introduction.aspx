<%@ Page Language="C#" MasterPageFile="~/masterpage/mspage.Master" AutoEventWireup="true" CodeBehind="introduction.aspx.cs" Inherits="LanriZo.introduction" %>
<asp:Content ContentPlaceHolderID="PageMaincontent" runat="server">
    <h2><%= GetGlobalResourceObject("lang", "Introduction") %></h2>
    <div class="introduction"><asp:Literal ID="llintroduction" runat="server" /></div>
</asp:Content>
