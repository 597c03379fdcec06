/*
 * An admin page whose load handler does nothing, so anything the page does beyond its markup comes
 * from the AdminPage base class it derives from.
 */
namespace LanriZo.admin
{
    using ConstName;
    using Hxj;
    using Hxj.Common;
    using Hxj.Data;
    using Hxj.Web;
    using LanriZo;
    using LanriZo.Model;
    using LanriZo.Pages;
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class down : AdminPage
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
        }
    }
}
