<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="main.aspx.cs" Inherits="LanriZo.admin._default" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Frameset//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-frameset.dtd">
<html>
<head><meta charset="utf-8" /><title>后台管理</title></head>
<frameset cols="200,*">
    <frame name="left" src="left.aspx" />
    <frameset rows="*,30">
        <frame name="center" src="center.aspx" />
        <frame name="down" src="down.aspx" scrolling="no" />
    </frameset>
    <noframes><body><form id="form1" runat="server"><a href="center.aspx">后台管理</a></form></body></noframes>
</frameset>
</html>
