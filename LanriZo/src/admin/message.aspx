<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="message.aspx.cs" Inherits="LanriZo.admin.message" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>留言</title></head>
<body>
    <h2><asp:Literal ID="txtmtitle" runat="server" Mode="Encode" /></h2>
    <p>姓名: <asp:Literal ID="txtuname" runat="server" Mode="Encode" /></p>
    <p>邮箱: <asp:Literal ID="txtemail" runat="server" Mode="Encode" /></p>
    <p>时间: <asp:Literal ID="txtsubtime" runat="server" /> IP: <asp:Literal ID="txtsubip" runat="server" /></p>
    <p><asp:Literal ID="txtmcontent" runat="server" Mode="Encode" /></p>
</body>
</html>
