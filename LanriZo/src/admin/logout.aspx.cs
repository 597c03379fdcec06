/*
 * Logs the admin out by clearing the default cookie and redirecting to login.aspx; it derives from
 * Page rather than AdminPage.
 */
using System;
using System.Web;
using System.Web.UI;
using Hxj.Web;

namespace LanriZo.admin
{
    public class logout :Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Cookie.ClearDefaultCookie();
            Response.Redirect("login.aspx");
        }
    }
}
