<%@ Page Language="C#" MasterPageFile="~/masterpage/mspage.Master" AutoEventWireup="true" CodeBehind="newsdetail.aspx.cs" Inherits="LanriZo.news.newsdetail" %>
<asp:Content ContentPlaceHolderID="PageMaincontent" runat="server">
    <h2><asp:Literal ID="llNews" runat="server" Text="<%$ Resources:lang, News %>" /></h2>
    <h3><asp:Literal ID="txttitle" runat="server" /></h3>
    <p><asp:Literal ID="llcomefrom" runat="server" Text="<%$ Resources:lang, ComeFrom %>" />: <asp:Label ID="txtcomefrom" runat="server" />
        <asp:Literal ID="llposttime" runat="server" Text="<%$ Resources:lang, PostTime %>" />: <asp:Label ID="txtsubtime" runat="server" /></p>
    <div class="content"><asp:Literal ID="txtcontent" runat="server" /></div>
</asp:Content>
