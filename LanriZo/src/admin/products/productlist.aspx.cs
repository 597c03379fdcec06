/*
 * An admin product list with filters for name and model substrings, submit-time range, status and
 * category, newest first, with paging. On first load the category list is filled and given a
 * placeholder entry with value 0 at the top. The category is then preselected from the pcid query
 * value, which the category tree's links supply. bindData adds one AND condition per filled input,
 * stores the match count in the pager and binds one page through a data reader; page changes
 * rebind, and searches reset to page 1 first.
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
using LanriZo.Model;

namespace LanriZo.admin.products
{
    public class productlist : AdminPage
    {
        protected HtmlForm aspnetForm;
        protected HtmlInputText txtpname;
        protected HtmlInputText txtStart;
        protected HtmlInputText txtEnd;
        protected HtmlSelect ddlstate;
        protected Button btnSearch;
        protected HtmlInputText txtpmodel;
        protected DropDownList ddlcate;
        protected Repeater rptproductslist;
        protected Wuqi.Webdiyer.AspNetPager pager;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Common.BindCategory(ddlcate);
                ddlcate.Items.Insert(0, new ListItem("--请选择--", "0"));
                
                string pcid = Request.QueryString["pcid"];
                // In ASP.NET, setting SelectedValue to a value that matches no item raises an
                // exception, so pcid must be an existing category id.
                if (!string.IsNullOrEmpty(pcid))
                    ddlcate.SelectedValue = pcid;

                bindData();
            }
        }
        protected void pager_PageChanged(object sender, EventArgs e)
        {
            bindData();
        }

        protected string getStatus(object status)
        {
            // A null or non-numeric status converts to 0 and shows as unpublished. For example, 2
            // gives recommended, while 1 or any other number gives published.
            switch (ConvertHelper.ToInt32(status, 0))
            {
                case 0:
                    return "未发布";
                case 2:
                    return "推荐";
                default:
                    return "已发布";
            }
        }

        private void bindData()
        {
            // Starts empty, so with no filters every product matches.
            WhereClip where = new WhereClip();
            if (!string.IsNullOrEmpty(txtpname.Value.Trim()))
            {
                where = where.And(data_products._.pname.Contain(txtpname.Value.Trim()));
            }

            if (!string.IsNullOrEmpty(txtpmodel.Value.Trim()))
            {
                where = where.And(data_products._.pmodel.Contain(txtpmodel.Value.Trim()));
            }
            if (!string.IsNullOrEmpty(txtStart.Value.Trim()))
            {
                where = where.And(data_products._.subtime >= txtStart.Value);
            }

            if (!string.IsNullOrEmpty(txtEnd.Value.Trim()))
            {
                where = where.And(data_products._.subtime <= txtEnd.Value);
            }


            if (ddlstate.SelectedIndex > 0)
            {
                where = where.And(data_products._.status == ddlstate.Value);
            }
            // Value 0 is the placeholder entry and means no category filter; otherwise only
            // products whose pcid matches exactly are listed, with no subcategories.
            if (ddlcate.SelectedValue != "0")
            {
                where = where.And(data_products._.pcid == ddlcate.SelectedValue);
            }

            var query = LanraviaDatabase.Default.From<data_products>().Where(where)
                .OrderBy(data_products._.subtime.Desc);
            pager.RecordCount = query.Count();
            using (IDataReader rdr=query.Page(pager.PageSize, pager.CurrentPageIndex).ToDataReader())
            {
                rptproductslist.DataSource = rdr;
                rptproductslist.DataBind();
            }
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            pager.CurrentPageIndex = 1;
            bindData();
        }
    }
}
