<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" CodeBehind="news.aspx.cs" Inherits="LanriZo.admin.news.news" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>新闻</title></head>
<body>
    <form id="aspnetForm" runat="server">
    <h2>新闻</h2>
    <table>
        <tr><td>标题</td><td><asp:TextBox ID="txtntitle" runat="server" /><asp:RequiredFieldValidator ID="rfv1" runat="server" ControlToValidate="txtntitle" ErrorMessage="*" /></td></tr>
        <tr><td>来源</td><td><asp:TextBox ID="txtcomefrom" runat="server" /></td></tr>
        <tr><td>时间</td><td><asp:TextBox ID="txtsubtime" runat="server" /><asp:RequiredFieldValidator ID="rfv3" runat="server" ControlToValidate="txtsubtime" ErrorMessage="*" /></td></tr>
        <tr><td>状态</td><td><select id="txtstatus" runat="server"><option value="0">未发布</option><option value="1">已发布</option><option value="2">置顶</option></select></td></tr>
        <tr><td>内容</td><td><FCKeditorV2:FCKeditor ID="fckcontent" runat="server" /></td></tr>
    </table>
    <p><asp:Button ID="btnsubmit" runat="server" Text="保存" OnClick="btnsubmit_Click" /> <a href="newslist.aspx">返回列表</a></p>
    </form>
</body>
</html>
