/*
 * An admin page that declares a TreeView named MenuTree and an XmlDataSource, but its Page_Load is
 * empty, so no code here fills the tree or binds it to the data source.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Hxj.Web;
using LanriZo.Pages;

namespace LanriZo.admin
{
    public class left : AdminPage
    {
        protected HtmlForm aspnetForm;
        protected TreeView MenuTree;
        protected XmlDataSource treexmlds;

        protected void Page_Load(object sender, EventArgs e)
        {
           
        }
    }
}
