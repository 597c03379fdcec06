using System;
using System.Web.UI;

using Hxj.Data;
using LanriZo.Model;

namespace LanriZo.Pages
{
    /// <summary>
    /// Base of the back-office pages: without a signed-in user they go to the login page.
    /// </summary>
    public class AdminPage : Page
    {
        protected override void OnPreInit(EventArgs e)
        {
            string userid = Common.GetUserIDCookie();
            if (string.IsNullOrEmpty(userid) || !LanraviaDatabase.Default.Exists<base_user>(base_user._.userid == userid))
            {
                Response.Redirect("~/admin/login.aspx");
            }
            base.OnPreInit(e);
        }
    }
}
