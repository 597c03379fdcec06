/*
 * The home page. A lan query value of 1, 2 or 3 sets the language to simplified Chinese,
 * traditional Chinese or English, and any other non-empty value also picks English. After setting
 * it, the page redirects to the referring page's path and query, or to its own path when there is
 * no referrer. Without lan it marks tab 1 as current on the master page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Hxj.Common;
using LanriZo.Model;
using LanriZo.Pages;
using LanriZo.masterpage;
using LanriZo.UControls;

namespace LanriZo
{
    public class _default : PageBase
    {
        

        protected void Page_Load(object sender, EventArgs e)
        {
          
            string lan = Request.QueryString["lan"];
            if (!string.IsNullOrEmpty(lan))
            {
                switch (lan)
                { 
                    case "1":
                        Common.SetLanguage(Common.Language.SampleChinese);
                        break;
                    case "2":
                        Common.SetLanguage(Common.Language.TraditionalChinese);
                        break;
                    case "3":
                        Common.SetLanguage(Common.Language.English);
                        break;
                    default:
                        Common.SetLanguage(Common.Language.English);
                        break;
                }

                // Request.Path has no query string, so the fallback reload carries no lan value
                // and doesn't switch again.
                Response.Redirect(Request.UrlReferrer != null ? Request.UrlReferrer.PathAndQuery : Request.Path);
            }

            // The as cast yields null if the page is hosted by a different master type.
            LanriZo.masterpage._default master = Master as LanriZo.masterpage._default;
            master.TabIndex = 1;
        }
    }
}
