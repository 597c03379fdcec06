// Stand-in for the AspNetPager paging control: page number links that either post back and raise
// PageChanged, or, with UrlPaging, carry the page number in the query value UrlPageIndexName.
using System;
using System.Web;
using System.Web.UI;

namespace Wuqi.Webdiyer
{
    public class AspNetPager : Control, IPostBackEventHandler
    {
        public event EventHandler PageChanged;

        public int RecordCount
        {
            get { return (int?)ViewState["RecordCount"] ?? 0; }
            set { ViewState["RecordCount"] = value; }
        }

        public int PageSize
        {
            get { return (int?)ViewState["PageSize"] ?? 10; }
            set { ViewState["PageSize"] = value; }
        }

        public bool UrlPaging { get; set; }

        public string UrlPageIndexName { get; set; } = "page";

        /// <summary>The current page, counted from 1.</summary>
        public int CurrentPageIndex
        {
            get
            {
                int index;
                if (UrlPaging && int.TryParse(HttpContext.Current.Request.QueryString[UrlPageIndexName], out index))
                    return Math.Max(index, 1);
                return (int?)ViewState["CurrentPageIndex"] ?? 1;
            }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        public int PageCount { get { return Math.Max((RecordCount + PageSize - 1) / PageSize, 1); } }

        public void RaisePostBackEvent(string eventArgument)
        {
            CurrentPageIndex = int.Parse(eventArgument);
            if (PageChanged != null) PageChanged(this, EventArgs.Empty);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<div class=\"pager\">");
            // This stub writes one link for every page, with no first, previous, next or last
            // links; AspNetPager shows at most NumericButtonCount number buttons plus those
            // navigation links.
            for (int i = 1; i <= PageCount; i++)
            {
                if (i == CurrentPageIndex)
                    writer.Write("<span>" + i + "</span> ");
                else
                    writer.Write("<a href=\"" + HttpUtility.HtmlAttributeEncode(UrlPaging
                        ? "?" + UrlPageIndexName + "=" + i
                        : Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString())) + "\">" + i + "</a> ");
            }
            writer.Write("</div>");
        }
    }
}
