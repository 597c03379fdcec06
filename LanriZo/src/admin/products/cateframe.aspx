<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="cateframe.aspx.cs" Inherits="LanriZo.admin.products.cateframe" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Frameset//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-frameset.dtd">
<html>
<head><meta charset="utf-8" /><title>产品管理</title></head>
<frameset cols="200,*">
    <frame name="catetree" src="catetree.aspx?type=<%= type %>" />
    <frame name="maincate" src="<%= rightUrl %>" />
</frameset>
</html>
