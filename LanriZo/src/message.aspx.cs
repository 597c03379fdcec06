/*
 * Runs the public message form. On load it marks tab 5 on the outer master page. On submit it
 * checks the validators, then the typed verification code against the cookie, then the email
 * format, and stops at the first failure with a localized alert. A passing message is stored as
 * base_message with a new Guid id, the time, the client IP and status 未读, and the user is
 * redirected back to this page with a thank-you alert.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Hxj.Common;
using Hxj.Data;
using Hxj.Web;

using LanriZo.Model;

namespace LanriZo
{
    public class message : LanriZo.Pages.PageBase
    {
        protected System.Web.UI.WebControls.Literal llContactUs;
        protected System.Web.UI.WebControls.Literal llmtitle;
        protected System.Web.UI.WebControls.TextBox txtmtitle;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfv1;
        protected System.Web.UI.WebControls.Literal lluname;
        protected System.Web.UI.WebControls.TextBox txtuname;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfv5;
        protected System.Web.UI.WebControls.TextBox txtemail;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfv2;
        protected System.Web.UI.WebControls.Literal llmcontent;
        protected System.Web.UI.WebControls.TextBox txtmcontent;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfv3;
        protected System.Web.UI.WebControls.Literal llAuthnum;
        protected System.Web.UI.WebControls.TextBox txtauthnum;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfv4;
        protected System.Web.UI.WebControls.Button btnMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The master of this page's master is cast with "as", so a different master type gives
            // null and the TabIndex assignment throws.
            var page = Master.Master as LanriZo.masterpage._default;
            page.TabIndex = 5;
        }

        protected void btnMessage_Click(object sender, EventArgs e)
        {
            if (!IsValid)
                return;
            // The cookie is set by the verifycode handler when the image is served. The comparison
            // ignores case, so "aB3x" matches "AB3X"; a missing cookie never matches a typed code.
            var cookieVerify = Common.GetVerifycodeCookie();
            if (String.Compare(cookieVerify, this.txtauthnum.Text, true) != 0)
            {
                JavaScript.MsgBox(GetLocalResourceObject("AuthnumError").ToString());
                return;
            }
            else if (!Validator.IsEmail(this.txtemail.Text))
            {
                JavaScript.MsgBox(GetLocalResourceObject("EmailError").ToString());
                return;
            }
            var m = new base_message();
            m.email = this.txtemail.Text;
            m.mcontent = this.txtmcontent.Text;
            m.mtitle = this.txtmtitle.Text.Trim();
            m.uname = this.txtuname.Text;
            // Each message gets a fresh Guid key, so repeated identical submissions are stored as
            // separate rows.
            m.mid = Guid.NewGuid().ToString();
            m.subtime = DateTime.Now;
            m.subip = this.Request.UserHostAddress;
            m.status = (int)Common.MessageStatus.未读;
            LanraviaDatabase.Default.Insert(m);
            // The redirect to message.aspx clears the form; no more processing follows the alert.
            JavaScript.MsgBox_Redirect_End(GetLocalResourceObject("ThanksInformation").ToString(), "message.aspx");
        }

    }
}
