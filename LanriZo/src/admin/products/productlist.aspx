<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="productlist.aspx.cs" Inherits="LanriZo.admin.products.productlist" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>产品列表</title></head>
<body>
    <form id="aspnetForm" runat="server">
    <h2>产品列表</h2>
    <p>名称 <input type="text" id="txtpname" runat="server" /> 型号 <input type="text" id="txtpmodel" runat="server" />
        从 <input type="text" id="txtStart" runat="server" /> 到 <input type="text" id="txtEnd" runat="server" />
        <select id="ddlstate" runat="server"><option value="">全部</option><option value="0">未发布</option><option value="1">已发布</option><option value="2">推荐</option></select>
        <asp:DropDownList ID="ddlcate" runat="server" />
        <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" /></p>
    <table>
        <tr><th>名称</th><th>型号</th><th>状态</th><th>时间</th></tr>
        <asp:Repeater ID="rptproductslist" runat="server">
            <ItemTemplate><tr><td><%# Eval("pname") %></td><td><%# Eval("pmodel") %></td><td><%# getStatus(Eval("status")) %></td><td><%# Eval("subtime", "{0:yyyy-MM-dd}") %></td></tr></ItemTemplate>
        </asp:Repeater>
    </table>
    <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="pager_PageChanged" />
    </form>
</body>
</html>
