/*
 * A user control with an empty Page_Load and no server-side logic of its own; the default master
 * page declares an instance of it as searchbar1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace LanriZo.UControls
{
    public class searchbar : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
