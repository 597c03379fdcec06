<%@ Page Language="C#" MasterPageFile="~/masterpage/mspage.Master" AutoEventWireup="true" CodeBehind="news.aspx.cs" Inherits="LanriZo.newslist" %>
<asp:Content ContentPlaceHolderID="PageMaincontent" runat="server">
    <h2><asp:Literal ID="llNews" runat="server" Text="<%$ Resources:lang, News %>" /></h2>
    <ul class="newslist">
    <asp:Repeater ID="rptnewslist" runat="server">
        <ItemTemplate><li><%# getImg(Eval("status")) %><a href="<%# ResolveUrl("~/news/newsdetail.aspx?nid=" + Eval("nid")) %>"><%# Eval("ntitle") %></a> <%# Eval("subtime", "{0:yyyy-MM-dd}") %></li></ItemTemplate>
    </asp:Repeater>
    </ul>
    <webdiyer:AspNetPager ID="pager" runat="server" UrlPaging="true" UrlPageIndexName="pg" />
</asp:Content>
