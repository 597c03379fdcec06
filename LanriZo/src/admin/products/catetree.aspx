<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="catetree.aspx.cs" Inherits="LanriZo.admin.products.catetree" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>分类</title></head>
<body>
    <form id="aspnetForm" runat="server">
    <asp:TreeView ID="treecategory" runat="server" />
    </form>
</body>
</html>
