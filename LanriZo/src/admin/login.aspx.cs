/*
 * Handles the admin sign-in form by checking, in order, the validators, the verification code
 * against a cookie value, the user found by trimmed username, and the salted encoding of the typed
 * password against the stored passwd. Each failed check clears the code box, shows a message box
 * and stops. Only after every check passes is the user id stored in a cookie and the browser
 * redirected to the admin main page.
 */
namespace LanriZo.admin
{
    using ConstName;
    using Hxj.Common;
    using Hxj.Web;
    using LanriZo.Model;
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class login : System.Web.UI.Page
    {
        protected RequiredFieldValidator rfv1;
        protected RequiredFieldValidator rfv2;
        protected RequiredFieldValidator rfv3;
        protected HtmlForm form1;
        protected TextBox txtusername;
        protected TextBox txtpasswd;
        protected TextBox txtvcode;
        protected Button btnlogin;

        protected void btnlogin_Click(object sender, System.EventArgs e)
        {
            if (!IsValid) return;
            // The comparison ignores letter case, so a code typed in either case matches the
            // cookie value.
            if (string.Compare(txtvcode.Text.Trim(), Common.GetVerifycodeCookie(), true) != 0)
            {
                txtvcode.Text = string.Empty;
                JavaScript.MsgBox("验证码错误!");
                return;
            }
            base_user user = LanraviaDatabase.Default.From<base_user>().Where(base_user._.username == txtusername.Text.Trim()).ToFirst();
            if (null == user)
            {
                txtvcode.Text = string.Empty;
                JavaScript.MsgBox("用户名或密码错误!");
                return;
            }
            // The same message as for an unknown username is shown here, so the reply does not
            // tell which of the two checks failed.
            if (string.Compare(Password.Encode(txtpasswd.Text.Trim(), user.salt), user.passwd, true) != 0)
            {
                txtvcode.Text = string.Empty;
                JavaScript.MsgBox("用户名或密码错误!");
                return;
            }
            //保存cookie
            Common.SetUserIDCookie(user.userid);
            Response.Redirect("~/admin/main.aspx");
        }
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // This runs on every request, postbacks included, because IsPostBack is not checked.
            JavaScript.TopLocation();
        }
    }
}
