/*
 * Binds a repeater to the newest news rows whose status is not NewsStatus.未发布, newest first by
 * subtime. Each row links to its detail page through GetUrl. The row count comes from TopIndex,
 * which keeps its default unless it is set before Page_Load runs.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Hxj.Data;
using Hxj.Common;

using LanriZo.Model;

namespace LanriZo.UControls
{
    public class newstop : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Repeater rptnewslist;
        /// <summary>
        /// Row cap for the query; 5 applies when TopIndex is never set from markup or code.
        /// </summary>
        int topIndex = 5;
        protected void Page_Load(object sender, EventArgs e)
        {
            rptnewslist.DataSource = LanraviaDatabase.Default.From<data_news>()
                .Top(this.topIndex).Where(data_news._.status != (int)Common.NewsStatus.未发布)
                .OrderBy(data_news._.subtime.Desc).ToList();
            rptnewslist.DataBind();
        }
        public int TopIndex
        {
            get { return topIndex; }
            set { topIndex = value; }
        }

        /// <summary>
        /// The nid is appended with ToString, so a null nid throws. ResolveUrl turns the "~/" path
        /// into a URL that is relative to this control.
        /// </summary>
        protected string GetUrl(object nid)
        {
            return ResolveUrl("~/news/newsdetail.aspx?nid=" + nid.ToString());
        }
    }
}
