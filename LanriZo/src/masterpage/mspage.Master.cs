/*
 * A master page class named page, providing head, main-content and two side regions plus a news
 * literal and a newstop user control; its Page_Load is empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace LanriZo.masterpage
{
    public class page: MasterPage
    {
        protected ContentPlaceHolder PageHead;
        protected ContentPlaceHolder PageMaincontent;
        protected ContentPlaceHolder PageSidetop;
        protected Literal llNews;
        protected LanriZo.UControls.newstop newstop1;
        protected ContentPlaceHolder PageSidedown;

        protected void Page_Load(object sender, EventArgs e)
        {
           
        }
    }
}
