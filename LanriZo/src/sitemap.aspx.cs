/*
 * A page class deriving from PageBase whose Page_Load is empty, so it contributes nothing beyond
 * its base class.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LanriZo.Pages;
using Hxj.Common;

namespace LanriZo
{
    public class sitemap :PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
        }
    }
}
