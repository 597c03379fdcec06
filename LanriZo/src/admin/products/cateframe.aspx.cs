/*
 * Picks what the right pane of the category frame shows. A type query value of exactly "1"
 * switches it to productlist.aspx; any other or missing value keeps type "0" and category.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LanriZo.Pages;

namespace LanriZo.admin.products
{
    public class cateframe : AdminPage
    {
        protected string type = "0";
        protected string rightUrl = "category.aspx";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["type"] == "1")
                type = "1";

            if (type == "1")
                rightUrl = "productlist.aspx";
        }
    }
}
