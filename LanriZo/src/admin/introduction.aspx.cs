/*
 * Lets an administrator edit the site introduction in an FCKeditor field. The first request loads
 * the stored text through Common.GetIntroduction. The submit button writes the editor's value back
 * through Common.SetIntroduction and shows a confirmation alert.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using LanriZo.Pages;
using LanriZo.Model;
using LanriZo.UControls;

namespace LanriZo.admin
{
    public class introduction : AdminPage
    {
        protected HtmlForm aspnetForm;
        protected FredCK.FCKeditorV2.FCKeditor fckcontent;
        protected Button btnsubmit;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Loading only on the first request keeps a postback from replacing the admin's edits
            // before btnsubmit_Click reads them.
            if (!IsPostBack)
            {
                fckcontent.Value = Common.GetIntroduction();
            }
        }
        protected void btnsubmit_Click(object sender, EventArgs e)
        {
            Common.SetIntroduction(fckcontent.Value);
            Hxj.Web.JavaScript.MsgBox("操作成功!");
        }
    }
}
