/*
 * Adds or edits a news item. The optional nid query value, accepted only when it parses as a GUID,
 * picks the mode. With nid, the first load fills the form from the matching data_news row and
 * submit updates that row. Without it, the date box defaults to today, and submit inserts a new
 * row with zero hits and a fresh GUID, then returns to the list.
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
using Hxj.Web;
using LanriZo.Model;
using Hxj.Data;
using Hxj.Data.Common;
using System.Collections.Generic;

namespace LanriZo.admin.news
{
    public class news : AdminPage
    {
        protected HtmlForm aspnetForm;
        protected TextBox txtntitle;
        protected RequiredFieldValidator rfv1;
        protected TextBox txtcomefrom;
        protected FredCK.FCKeditorV2.FCKeditor fckcontent;
        protected TextBox txtsubtime;
        protected RequiredFieldValidator rfv3;
        protected HtmlSelect txtstatus;
        protected Button btnsubmit;

        protected Guid? nid;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Read on every request, postbacks included, because btnsubmit_Click relies on nid to
            // choose update or insert.
            string nidstr = Request.QueryString["nid"];
            if (Validator.IsGuid(nidstr))
            {
                nid = new Guid(nidstr);
            }
            if (!IsPostBack)
            {
                if (nid.HasValue)
                {
                    getNews();
                }
                else
                {
                    txtsubtime.Text = DateTime.Now.ToString("yyyy-MM-dd");
                }

            }
        }
        private void getNews()
        {
            // The id is compared in its string form, the same form used when a new item is
            // inserted.
            data_news info = LanraviaDatabase.Default.From<data_news>().Where(data_news._.nid == nid.Value.ToString()).ToFirst();
            if (null == info)
            {
                // An id with no matching row sends the admin back to newslist.aspx with an alert
                // instead of showing an empty form.
                JavaScript.MsgBox_Redirect_End("该新闻不存在!", "newslist.aspx");
            }
            else
            {
                txtntitle.Text = info.ntitle;
                txtcomefrom.Text = info.comefrom;
                txtsubtime.Text = info.subtime.ToString("yyyy-MM-dd");
                txtstatus.Value = info.status.ToString();
                fckcontent.Value = info.ncontent;
            }
        }
        protected void btnsubmit_Click(object sender, EventArgs e)
        {
            if (!IsValid)
                return;

            if (nid.HasValue)
            {
                // Only these five columns are written, so hits and nid keep their stored values.
                Dictionary<Field, object> fields = new Dictionary<Field, object>();
                fields.Add(data_news._.comefrom, txtcomefrom.Text.Trim());
                fields.Add(data_news._.ncontent, fckcontent.Value);
                fields.Add(data_news._.ntitle, txtntitle.Text.Trim());
                fields.Add(data_news._.subtime, txtsubtime.Text.Trim());
                fields.Add(data_news._.status, txtstatus.Value);

                LanraviaDatabase.Default.Update<data_news>(fields, data_news._.nid == nid.Value.ToString());
                JavaScript.MsgBox("修改成功!");
            }
            else
            {
                data_news info = new data_news();
                // After UpdateModel fills the entity, the content is assigned from the editor
                // along with a zero hit count and a new GUID id.
                EntityUtils.UpdateModel<data_news>(info, "txt");
                info.hits = 0;
                info.ncontent = fckcontent.Value;
                info.nid = Guid.NewGuid().ToString();

                LanraviaDatabase.Default.Insert<data_news>(info);
                JavaScript.MsgBox_Redirect_End("添加成功!", "newslist.aspx");
            }
        }
    }
}
