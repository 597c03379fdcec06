/*
 * The public news list. The page number comes from the pg query value and falls back to 1 when it
 * is missing or non-numeric. Items are ordered by status descending, then newest first. The total
 * count goes to the pager, one page is bound to the repeater, and tab 3 is marked on the outer
 * master.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LanriZo.Pages;
using Hxj.Common;
using LanriZo.Model;

namespace LanriZo
{
    public class newslist : PageBase
    {
        protected Literal llNews;
        protected Repeater rptnewslist;
        protected Wuqi.Webdiyer.AspNetPager pager;

        protected void Page_Load(object sender, EventArgs e)
        {
            int pageindex = ConvertHelper.ToInt32(Request.QueryString["pg"],1);
            var query = LanraviaDatabase.Default.From<data_news>().OrderBy(data_news._.status.Desc | data_news._.subtime.Desc);
          
            pager.RecordCount = query.Count();
            rptnewslist.DataSource = query.Page(pager.PageSize, pageindex).ToList();
            rptnewslist.DataBind();

            LanriZo.masterpage._default master = Master.Master as LanriZo.masterpage._default;
            master.TabIndex = 3;
        }
        protected string getImg(object status)
        {
            // Status is compared as text with the integer value of the 置顶 enum member, so null or
            // any other status yields an empty string and no icon.
            if (status == null || !status.ToString().Equals(Common.NewsStatus.置顶.GetHashCode().ToString()))
                return string.Empty;

            return "<img src='" + this.ResolveUrl("~/images/up.gif") + "' class='articletop' alt='top' />";
        }
    }
}
