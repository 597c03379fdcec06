<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="flashconfig.aspx.cs" Inherits="LanriZo.admin.flashconfig" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>首页幻灯片</title></head>
<body>
    <form id="aspnetForm" runat="server" enctype="multipart/form-data">
    <h2>首页幻灯片</h2>
    <p>自动播放时间(秒): <asp:TextBox ID="txttime" runat="server" Columns="3" /><asp:RequiredFieldValidator ID="rfv1" runat="server" ControlToValidate="txttime" ErrorMessage="*" />
        <asp:RangeValidator ID="rv1" runat="server" ControlToValidate="txttime" Type="Integer" MinimumValue="1" MaximumValue="60" ErrorMessage="1-60" /></p>
    <table>
        <tr><th></th><th>排序</th><th>链接</th><th>图片 (jpg, gif, jpeg)</th><th>当前图片</th></tr>
        <tr><td>1</td><td><asp:TextBox ID="txtsort1" runat="server" Columns="3" /><asp:RequiredFieldValidator ID="rfv2" runat="server" ControlToValidate="txtsort1" ErrorMessage="*" />
            <asp:RangeValidator ID="rv2" runat="server" ControlToValidate="txtsort1" Type="Integer" MinimumValue="1" MaximumValue="99" ErrorMessage="1-99" /></td>
            <td><asp:TextBox ID="txturl1" runat="server" /></td><td><asp:FileUpload ID="fileimg1" runat="server" /></td><td><asp:Image ID="imgshow1" runat="server" Height="60" /></td></tr>
        <tr><td>2</td><td><asp:TextBox ID="txtsort2" runat="server" Columns="3" /><asp:RequiredFieldValidator ID="rfv3" runat="server" ControlToValidate="txtsort2" ErrorMessage="*" />
            <asp:RangeValidator ID="rv3" runat="server" ControlToValidate="txtsort2" Type="Integer" MinimumValue="1" MaximumValue="99" ErrorMessage="1-99" /></td>
            <td><asp:TextBox ID="txturl2" runat="server" /></td><td><asp:FileUpload ID="fileimg2" runat="server" /></td><td><asp:Image ID="imgshow2" runat="server" Height="60" /></td></tr>
        <tr><td>3</td><td><asp:TextBox ID="txtsort3" runat="server" Columns="3" /><asp:RequiredFieldValidator ID="rfv4" runat="server" ControlToValidate="txtsort3" ErrorMessage="*" />
            <asp:RangeValidator ID="rv4" runat="server" ControlToValidate="txtsort3" Type="Integer" MinimumValue="1" MaximumValue="99" ErrorMessage="1-99" /></td>
            <td><asp:TextBox ID="txturl3" runat="server" /></td><td><asp:FileUpload ID="fileimg3" runat="server" /></td><td><asp:Image ID="imgshow3" runat="server" Height="60" /></td></tr>
        <tr><td>4</td><td><asp:TextBox ID="txtsort4" runat="server" Columns="3" /><asp:RequiredFieldValidator ID="rfv5" runat="server" ControlToValidate="txtsort4" ErrorMessage="*" />
            <asp:RangeValidator ID="rv5" runat="server" ControlToValidate="txtsort4" Type="Integer" MinimumValue="1" MaximumValue="99" ErrorMessage="1-99" /></td>
            <td><asp:TextBox ID="txturl4" runat="server" /></td><td><asp:FileUpload ID="fileimg4" runat="server" /></td><td><asp:Image ID="imgshow4" runat="server" Height="60" /></td></tr>
    </table>
    <p><asp:Button ID="btnsubmit" runat="server" Text="保存" OnClick="btnsubmit_Click" /></p>
    </form>
</body>
</html>
