<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="newstop.ascx.cs" Inherits="LanriZo.UControls.newstop" %>
<ul class="newstop">
<asp:Repeater ID="rptnewslist" runat="server">
    <ItemTemplate><li><a href="<%# GetUrl(Eval("nid")) %>"><%# Eval("ntitle") %></a></li></ItemTemplate>
</asp:Repeater>
</ul>
