<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="center.aspx.cs" Inherits="LanriZo.admin.center" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>后台管理</title></head>
<body><h2>欢迎使用后台管理</h2><p>请从左侧菜单选择要管理的内容。</p></body>
</html>
