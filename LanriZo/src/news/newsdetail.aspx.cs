/*
 * Shows one news item chosen by the nid query value. A value that is not a GUID, or one with no
 * matching row, falls through to a redirect to the news list. On success the title, source, date
 * and content are copied into the controls and the method returns before reaching that redirect.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using LanriZo.Pages;
using Hxj.Common;
using LanriZo.Model;
using LanriZo.UControls;

namespace LanriZo.news
{
    public class newsdetail : PageBase
    {
        protected Guid? nid;
        protected Literal llNews;
        protected Literal txttitle;
        protected Literal llcomefrom;
        protected Label txtcomefrom;
        protected Literal llposttime;
        protected Label txtsubtime;
        protected Literal txtcontent;

        protected void Page_Load(object sender, EventArgs e)
        {

            string nidstr = Request.QueryString["nid"];
            if (Validator.IsGuid(nidstr))
            {
                nid = new Guid(nidstr);
            }
            if (nid != null)
            {
                data_news info = LanraviaDatabase.Default.From<data_news>().Where(data_news._.nid == nid.Value.ToString()).ToFirst();
                if (null!=info)
                {
                    txtcomefrom.Text = info.comefrom;
                    // A Literal outputs its text without encoding, so the HTML saved from the
                    // admin editor renders as markup.
                    txtcontent.Text = info.ncontent;
                    txtsubtime.Text = info.subtime.ToString("yyyy-MM-dd");
                    txttitle.Text = info.ntitle;
                    return;
                }
            }

            Response.Redirect("~/news.aspx");
        }
    }
}
