<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" CodeBehind="introduction.aspx.cs" Inherits="LanriZo.admin.introduction" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>公司简介</title></head>
<body>
    <form id="aspnetForm" runat="server">
    <h2>公司简介</h2>
    <FCKeditorV2:FCKeditor ID="fckcontent" runat="server" />
    <p><asp:Button ID="btnsubmit" runat="server" Text="保存" OnClick="btnsubmit_Click" /></p>
    </form>
</body>
</html>
