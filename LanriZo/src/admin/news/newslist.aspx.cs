/*
 * Lists news for admins with optional filters on title text, a subtime range and status, paged by
 * AspNetPager. bindData builds the filter from the current box values on every call. It counts the
 * matching rows for the pager, then binds just the current page. A search resets to page 1, and a
 * page change rebinds with whatever the filter boxes hold at that moment.
 */
using System;
using System.Linq;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Hxj.Data;
using Hxj.Common;

using LanriZo.Model;

namespace LanriZo.admin.news
{
    public class newslist : LanriZo.Pages.AdminPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm aspnetForm;
        protected System.Web.UI.HtmlControls.HtmlInputText txtTitle;
        protected System.Web.UI.HtmlControls.HtmlInputText txtStart;
        protected System.Web.UI.HtmlControls.HtmlInputText txtEnd;
        protected System.Web.UI.HtmlControls.HtmlSelect ddlstate;
        protected System.Web.UI.WebControls.Button btnSearch;
        protected System.Web.UI.WebControls.Repeater rptnewslist;
        protected Wuqi.Webdiyer.AspNetPager pager;


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                bindData();
            }
        }
        /// <summary>
        /// A null or non-numeric status becomes 0 through ToInt32's default. Any value other than
        /// the two named statuses is shown as "已发布".
        /// </summary>
        protected string getStatus(object status)
        {
            switch (ConvertHelper.ToInt32(status, 0))
            {
                case (int)Common.NewsStatus.未发布:
                    return "未发布";
                case (int)Common.NewsStatus.置顶:
                    return "置顶";
                default:
                    return "已发布";
            }
        }

        protected void pager_PageChanged(object sender, EventArgs e)
        {
            this.bindData();
        }
        void bindData()
        {
            // An empty clause means no filter. Each non-blank box adds one AND condition, so the
            // filters combine.
            var where = new WhereClip();
            if (!string.IsNullOrEmpty(txtTitle.Value.Trim()))
            {
                where = where.And(data_news._.ntitle.Contain(txtTitle.Value.Trim()));
            }
            if (!string.IsNullOrEmpty(txtStart.Value.Trim()))
            {
                where = where.And(data_news._.subtime >= this.txtStart.Value);
            }
            if (!string.IsNullOrEmpty(txtEnd.Value.Trim()))
            {
                where = where.And(data_news._.subtime <= this.txtEnd.Value);
            }
            // Index 0 stands for all statuses; any other choice adds an equality test on its
            // value.
            if (this.ddlstate.SelectedIndex > 0)
            {
                where = where.And(data_news._.status == this.ddlstate.Value);
            }

            var query = LanraviaDatabase.Default.From<data_news>().Where(where).OrderBy(data_news._.subtime.Desc);
            // Counted before paging, so the pager can work out how many pages the filtered set
            // has.
            this.pager.RecordCount = query.Count();
            // DataBind reads the rows from the reader while binding, so the reader is closed only
            // after binding ends.
            using (var reader = query.Page(this.pager.PageSize, this.pager.CurrentPageIndex).ToDataReader())
            {
                this.rptnewslist.DataSource = reader;
                this.rptnewslist.DataBind();
            }
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Goes back to page 1, because the new filter may yield fewer pages than the current
            // index.
            this.pager.CurrentPageIndex = 1;
            this.bindData();


        }
    }
}
