<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="left.aspx.cs" Inherits="LanriZo.admin.left" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>菜单</title></head>
<body>
    <form id="aspnetForm" runat="server">
    <asp:XmlDataSource ID="treexmlds" runat="server" XPath="/menu/group">
        <Data>
            <menu>
                <group text="网站设置">
                    <node text="公司简介" url="introduction.aspx" target="center" />
                    <node text="首页幻灯片" url="flashconfig.aspx" target="center" />
                </group>
                <group text="新闻管理">
                    <node text="新闻列表" url="news/newslist.aspx" target="center" />
                    <node text="添加新闻" url="news/news.aspx" target="center" />
                </group>
                <group text="产品管理">
                    <node text="产品分类" url="products/cateframe.aspx?type=0" target="center" />
                    <node text="产品列表" url="products/cateframe.aspx?type=1" target="center" />
                </group>
                <group text="留言管理">
                    <node text="留言列表" url="messagelist.aspx" target="center" />
                </group>
                <group text="系统">
                    <node text="退出" url="logout.aspx" target="_top" />
                </group>
            </menu>
        </Data>
    </asp:XmlDataSource>
    <asp:TreeView ID="MenuTree" runat="server" DataSourceID="treexmlds" ExpandDepth="2">
        <DataBindings>
            <asp:TreeNodeBinding DataMember="group" TextField="text" SelectAction="Expand" />
            <asp:TreeNodeBinding DataMember="node" TextField="text" NavigateUrlField="url" TargetField="target" />
        </DataBindings>
    </asp:TreeView>
    </form>
</body>
</html>
