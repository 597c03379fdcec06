/*
 * Back-office page that shows the message named by the mid query value and then marks it as read.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using LanriZo.Pages;

using Hxj.Common;
using Hxj.Data;
using Hxj.Web;
using LanriZo.Model;

namespace LanriZo.admin
{
    /// <summary>
    /// Shows one visitor message, opened from the message list, and marks it read.
    /// </summary>
    public class message : AdminPage
    {
        protected Literal txtmtitle;
        protected Literal txtuname;
        protected Literal txtemail;
        protected Literal txtsubtime;
        protected Literal txtsubip;
        protected Literal txtmcontent;

        protected void Page_Load(object sender, EventArgs e)
        {
            string mid = Request.QueryString["mid"];
            base_message info = null;
            // A mid that is not a GUID skips the query and ends in the same redirect as an unknown
            // one.
            if (Validator.IsGuid(mid))
            {
                info = LanraviaDatabase.Default.From<base_message>().Where(base_message._.mid == mid).ToFirst();
            }
            if (null == info)
            {
                // Shows "This message does not exist!" and sends the browser back to the message
                // list.
                JavaScript.MsgBox_Redirect_End("该留言不存在!", "messagelist.aspx");
                return;
            }
            txtmtitle.Text = info.mtitle;
            txtuname.Text = info.uname;
            txtemail.Text = info.email;
            txtsubtime.Text = info.subtime.ToString("yyyy-MM-dd HH:mm:ss");
            txtsubip.Text = info.subip;
            txtmcontent.Text = info.mcontent;

            Dictionary<Field, object> fields = new Dictionary<Field, object>();
            fields.Add(base_message._.status, (int)Common.MessageStatus.已读);
            // Runs on every load, postbacks included, and updates only the status column of the
            // row with this mid.
            LanraviaDatabase.Default.Update<base_message>(fields, base_message._.mid == mid);
        }
    }
}
