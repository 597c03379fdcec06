/*
 * Lists submitted messages for administrators, filtered by title substring, submit-time range and
 * status, newest first, with paging. bindData builds a WhereClip from whichever filter inputs are
 * non-blank, stores the match count in the pager, then binds one page of rows to the repeater
 * through a data reader. It runs on first load, on every page change and on search. getUrl builds
 * the script string that opens one message in a 500 by 500 modal dialog.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LanriZo.Pages;

using Hxj.Common;
using Hxj.Data;
using Hxj.Web;
using LanriZo.Model;



namespace LanriZo.admin
{
    public class messagelist : AdminPage
    {
        protected HtmlForm aspnetForm;
        protected HtmlInputText txtTitle;
        protected HtmlInputText txtStart;
        protected HtmlInputText txtEnd;
        protected HtmlSelect ddlstate;
        protected Button btnSearch;
        protected Repeater rptnewslist;
        protected Wuqi.Webdiyer.AspNetPager pager;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                bindData();
            }
        }
        protected void pager_PageChanged(object sender, EventArgs e)
        {
            bindData();
        }

        private void bindData()
        {
            // Starts empty, so with no filters every message matches; each non-blank input adds
            // one AND condition.
            WhereClip where = new WhereClip();
            if (!string.IsNullOrEmpty(txtTitle.Value.Trim()))
            {
                where = where.And(base_message._.mtitle.Contain(txtTitle.Value.Trim()));
            }
            // The date bounds are compared as the raw text typed in, and both >= and <= make each
            // bound inclusive.
            if (!string.IsNullOrEmpty(txtStart.Value.Trim()))
            {
                where = where.And(base_message._.subtime >= txtStart.Value);
            }

            if (!string.IsNullOrEmpty(txtEnd.Value.Trim()))
            {
                where = where.And(base_message._.subtime <= txtEnd.Value);
            }


            // Index 0 means no status filter; any later option's value must match the status
            // exactly.
            if (ddlstate.SelectedIndex > 0)
            {
                where = where.And(base_message._.status == ddlstate.Value);
            }

            var query = LanraviaDatabase.Default.From<base_message>().Where(where)
                .OrderBy(base_message._.subtime.Desc);
            pager.RecordCount = query.Count();
            // The reader lives only for DataBind, which reads it fully before the using block
            // disposes it.
            using (IDataReader rdr = query.Page(pager.PageSize, pager.CurrentPageIndex).ToDataReader())
            {
                rptnewslist.DataSource = rdr;
                rptnewslist.DataBind();
            }
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Resetting to page 1 keeps a narrower search from asking for a page number past its
            // last page.
            pager.CurrentPageIndex = 1;
            bindData();
        }

        protected string getUrl(object mid)
        {
            return JavaScript.ShowModalDialogString(
                "message.aspx?mid=" + mid.ToString(), 500, 500);
        }
    }
}
