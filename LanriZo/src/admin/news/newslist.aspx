<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="newslist.aspx.cs" Inherits="LanriZo.admin.news.newslist" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>新闻列表</title></head>
<body>
    <form id="aspnetForm" runat="server">
    <h2>新闻列表</h2>
    <p>标题 <input type="text" id="txtTitle" runat="server" /> 从 <input type="text" id="txtStart" runat="server" /> 到 <input type="text" id="txtEnd" runat="server" />
        <select id="ddlstate" runat="server"><option value="">全部</option><option value="0">未发布</option><option value="1">已发布</option><option value="2">置顶</option></select>
        <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" /> <a href="news.aspx">添加新闻</a></p>
    <table>
        <tr><th>标题</th><th>时间</th><th>状态</th></tr>
        <asp:Repeater ID="rptnewslist" runat="server">
            <ItemTemplate><tr><td><a href="news.aspx?nid=<%# Eval("nid") %>"><%# Eval("ntitle") %></a></td><td><%# Eval("subtime", "{0:yyyy-MM-dd}") %></td><td><%# getStatus(Eval("status")) %></td></tr></ItemTemplate>
        </asp:Repeater>
    </table>
    <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="pager_PageChanged" />
    </form>
</body>
</html>
