/*
 * Shows the stored introduction text in a literal and marks tab 2 on the default master, reached
 * through Master.Master because that master sits above this page's own master.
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
    public class introduction : PageBase
    {
        protected Literal llintroduction;

        protected void Page_Load(object sender, EventArgs e)
        {
            llintroduction.Text = Common.GetIntroduction();
            LanriZo.masterpage._default master = Master.Master as LanriZo.masterpage._default;
            master.TabIndex = 2;
        }
    }
}
