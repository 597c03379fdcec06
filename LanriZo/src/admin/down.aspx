<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="down.aspx.cs" Inherits="LanriZo.admin.down" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>后台管理</title></head>
<body><p><%= LanriZo.configHelper.Get().Websitename %> 后台管理 | <a href="logout.aspx" target="_top">退出</a></p></body>
</html>
