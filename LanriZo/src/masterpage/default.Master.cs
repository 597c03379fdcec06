/*
 * The site-wide master page, holding navigation and footer literals, the search bar control and
 * four content regions. Content pages set TabIndex to mark the current tab: home sets 1,
 * introduction 2 and news 3. TabIndex stays 0 when no page sets it. GetClientUrl resolves
 * app-relative paths for use in markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace LanriZo.masterpage
{
    public class _default : System.Web.UI.MasterPage
    {
        protected ContentPlaceHolder head;
        protected HtmlForm aspnetform;
        protected Literal llSitemap;
        protected LanriZo.UControls.searchbar searchbar1;
        protected Literal llHome;
        protected Literal llIntroduction;
        protected Literal llNews;
        protected Literal llProducts;
        protected Literal llMessage;
        protected ContentPlaceHolder Maincontent;
        protected ContentPlaceHolder Sidetop;
        protected ContentPlaceHolder Sidecenter;
        protected ContentPlaceHolder Sidedown;
        protected Literal llhomefooter;
        protected Literal Literal1;
        protected Literal llSitemapfooter;
        protected Literal llContactUsfooter;

        private int tabIndex=0;

        public int TabIndex
        {
            get { return tabIndex; }
            set { tabIndex = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// ResolveUrl turns "~/" paths into application-rooted URLs, resolving relative paths
        /// against the master page's own location.
        /// </summary>
        protected string GetClientUrl(string url)
        {
            return this.ResolveUrl(url);
        }
    }
}
