/*
 * An admin page deriving from AdminPage with an empty Page_Load, so it adds no server-side
 * behavior beyond its base class.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LanriZo.Pages;

namespace LanriZo.admin
{
    public class center : AdminPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
