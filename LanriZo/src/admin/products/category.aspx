<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="category.aspx.cs" Inherits="LanriZo.admin.products.category" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>产品分类</title></head>
<body>
    <form id="aspnetForm" runat="server">
    <h2>产品分类</h2>
    <table>
        <tr><td>名称</td><td><asp:TextBox ID="txtpcname" runat="server" /><asp:RequiredFieldValidator ID="rfv1" runat="server" ControlToValidate="txtpcname" ErrorMessage="*" /></td></tr>
        <tr><td>上级分类</td><td><asp:DropDownList ID="txtppcid" runat="server" /></td></tr>
        <tr><td>关键字</td><td><asp:TextBox ID="txtkeywords" runat="server" /></td></tr>
        <tr><td>描述</td><td><asp:TextBox ID="txtdescription" runat="server" /></td></tr>
        <tr><td>备注</td><td><asp:TextBox ID="txtmemo" runat="server" /></td></tr>
        <tr><td>排序</td><td><asp:TextBox ID="txtpsort" runat="server" /><asp:RequiredFieldValidator ID="rfv2" runat="server" ControlToValidate="txtpsort" ErrorMessage="*" />
            <asp:RangeValidator ID="rv1" runat="server" ControlToValidate="txtpsort" Type="Integer" MinimumValue="0" MaximumValue="9999" ErrorMessage="0-9999" /></td></tr>
    </table>
    <p><asp:Button ID="btnsubmit" runat="server" Text="保存" OnClick="btnsubmit_Click" />
        <asp:Button ID="btnDelete" runat="server" Text="删除" Visible="false" CausesValidation="false" OnClick="lnkbtnDelete_Click" OnClientClick="return confirm('确定删除?');" />
        <input type="button" id="btnNew" runat="server" value="新建" visible="false" onclick="location.href='category.aspx';" /></p>
    </form>
</body>
</html>
