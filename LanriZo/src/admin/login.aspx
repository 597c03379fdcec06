<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="login.aspx.cs" Inherits="LanriZo.admin.login" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>后台登录</title></head>
<body>
    <form id="form1" runat="server">
    <h2>后台登录</h2>
    <table>
        <tr><td>用户名</td><td><asp:TextBox ID="txtusername" runat="server" /><asp:RequiredFieldValidator ID="rfv1" runat="server" ControlToValidate="txtusername" ErrorMessage="*" /></td></tr>
        <tr><td>密码</td><td><asp:TextBox ID="txtpasswd" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="rfv2" runat="server" ControlToValidate="txtpasswd" ErrorMessage="*" /></td></tr>
        <tr><td>验证码</td><td><asp:TextBox ID="txtvcode" runat="server" /><img src="../verifycode.ashx" alt="" onclick="this.src='../verifycode.ashx?'+Math.random()" />
            <asp:RequiredFieldValidator ID="rfv3" runat="server" ControlToValidate="txtvcode" ErrorMessage="*" /></td></tr>
        <tr><td></td><td><asp:Button ID="btnlogin" runat="server" Text="登录" OnClick="btnlogin_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
