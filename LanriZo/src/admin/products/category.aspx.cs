/*
 * Adds, edits and deletes product categories. A valid Guid in the "pcid" query string selects a
 * category to edit, and submit then updates that row; without one, submit inserts a new category.
 * The parent dropdown is filled by Common.BindCategory, with a root entry placed above the bound
 * items. Delete refuses to proceed while any product still refers to the category.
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
using Hxj.Common;
using Hxj.Data;
using Hxj.Data.Common;
using Hxj.Web;

using LanriZo.Model;

namespace LanriZo.admin.products
{
    public class category : LanriZo.Pages.AdminPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm aspnetForm;
        protected System.Web.UI.WebControls.TextBox txtpcname;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfv1;
        protected System.Web.UI.WebControls.DropDownList txtppcid;
        protected System.Web.UI.WebControls.TextBox txtkeywords;
        protected System.Web.UI.WebControls.TextBox txtdescription;
        protected System.Web.UI.WebControls.TextBox txtmemo;
        protected System.Web.UI.WebControls.TextBox txtpsort;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfv2;
        protected System.Web.UI.WebControls.RangeValidator rv1;
        protected System.Web.UI.WebControls.Button btnsubmit;
        protected System.Web.UI.WebControls.Button btnDelete;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnNew;


        protected Guid? pcid;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Parsed on every request, including postbacks, so the click handlers see the same
            // pcid as the first load.
            string strpcid = Request.QueryString["pcid"];
            if (Validator.IsGuid(strpcid))
            {
                this.pcid = new Guid(strpcid);
            }
            if (!IsPostBack)
            {
                Common.BindCategory(txtppcid);
                // Inserted at index 0 after binding, so the root choice sits above the bound
                // categories.
                txtppcid.Items.Insert(0, new ListItem("根目录", new Guid().ToString()));
                if (pcid != null)
                {
                    bindData();
                    // The New and Delete buttons are shown only when a category is being edited.
                    btnNew.Visible = true;
                    btnDelete.Visible = true;
                }
            }
        }
        void bindData()
        {
            // The key is compared as a string; ToFirst returns null when no row matches.
            var m = LanraviaDatabase.Default.From<data_products_categories>().Where(data_products_categories._.pcid == pcid.Value.ToString()).ToFirst();
            if (m == null)
            {
                // The redirect carries no pcid key, so the page reopens in add mode; the appended
                // new Guid makes each redirect URL distinct.
                JavaScript.MsgBox_Redirect_End("该分类不存在!", "category.aspx?" + Guid.NewGuid().ToString());
                return;
            }
            this.txtdescription.Text = m.description;
            this.txtkeywords.Text = m.keywords;
            this.txtmemo.Text = m.memo;
            this.txtpcname.Text = m.pcname;
            // The stored parent id must match an item in the dropdown for SelectedValue to take
            // it.
            this.txtppcid.SelectedValue = m.ppcid.ToString();
            this.txtpsort.Text = m.psort.ToString();
        }

        protected void btnsubmit_Click(object sender, EventArgs e)
        {
            if (!this.IsValid)
                return;
            var m = new data_products_categories();
            m.Attach();
            m.UpdateModel("txt");
            // When a pcid is present, the key comes from the query string, never from the form, so
            // an edit always targets the row that was loaded.
            if (this.pcid != null)
            {
                m.DeAttach();
                m.pcid = this.pcid.Value.ToString();
                LanraviaDatabase.Default.Update(m);
                JavaScript.MsgBox("修改成功!");
            }
            else
            {
                // A new row gets a fresh Guid key and the 产品分类 category type.
                m.pcid = Guid.NewGuid().ToString();
                m.catetype = (int)Common.CategoryType.产品分类;
                LanraviaDatabase.Default.Insert(m);
                // After an insert the user is sent to a fresh add page, so the form is cleared.
                JavaScript.MsgBox_Redirect_End("添加成功!", "category.aspx?" + Guid.NewGuid().ToString());
            }

        }

        protected void lnkbtnDelete_Click(object sender, EventArgs e)
        {
            // Any product whose pcid matches blocks the delete. pcid.Value throws when the query
            // string has no valid pcid.
            if (LanraviaDatabase.Default.Exists<data_products>(data_products._.pcid == pcid.Value.ToString()))
            {
                JavaScript.MsgBox("该分类下存在产品，不能删除！");
                return;
            }
            LanraviaDatabase.Default.Delete<data_products_categories>(pcid.Value.ToString());
            JavaScript.MsgBox_Redirect_End("删除成功!", "category.aspx?" + Guid.NewGuid().ToString());

        }


    }
}
