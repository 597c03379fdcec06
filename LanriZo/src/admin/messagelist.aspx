<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="messagelist.aspx.cs" Inherits="LanriZo.admin.messagelist" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>留言列表</title></head>
<body>
    <form id="aspnetForm" runat="server">
    <h2>留言列表</h2>
    <p>标题 <input type="text" id="txtTitle" runat="server" /> 从 <input type="text" id="txtStart" runat="server" /> 到 <input type="text" id="txtEnd" runat="server" />
        <select id="ddlstate" runat="server"><option value="">全部</option><option value="0">未读</option><option value="1">已读</option></select>
        <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" /></p>
    <table>
        <tr><th>标题</th><th>姓名</th><th>时间</th><th>状态</th></tr>
        <asp:Repeater ID="rptnewslist" runat="server">
            <ItemTemplate><tr><td><a href="#" onclick="<%# getUrl(Eval("mid")) %>return false;"><%# Eval("mtitle") %></a></td><td><%# Eval("uname") %></td><td><%# Eval("subtime", "{0:yyyy-MM-dd HH:mm}") %></td><td><%# Eval("status").ToString() == "1" ? "已读" : "未读" %></td></tr></ItemTemplate>
        </asp:Repeater>
    </table>
    <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="pager_PageChanged" />
    </form>
</body>
</html>
