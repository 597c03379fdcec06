/*
 * The admin main page, deriving from AdminPage, with one form field and an empty Page_Load, so it
 * adds no logic of its own.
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
    public class _default : AdminPage
    {
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
           
        }
    }
}
