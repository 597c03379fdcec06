/*
 * Gathers site helpers that run during a web request. The introduction text is read from and
 * written to an HTML file under ~/config in UTF-8. The verify code, signed-in user id and language
 * are kept as values of the default cookie. BindCategory loads every product category once and
 * fills a drop-down list as an indented tree, recursing from the top-level parent id.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;

using Hxj.Common;
using Hxj.Data;
using Hxj.Web;
using LanriZo.Model;

namespace LanriZo
{
    /// <summary>
    /// Site-wide helpers: the introduction text, the values kept in the default cookie, the
    /// category list and the shared enums.
    /// </summary>
    public class Common
    {
        /// <summary>
        /// GetLanguage and SetLanguage store this as its number, 0, 1 or 2.
        /// </summary>
        public enum Language { SampleChinese, TraditionalChinese, English }
        /// <summary>
        /// The values stored in data_news.status.
        /// </summary>
        public enum NewsStatus { 未发布 = 0, 已发布 = 1, 置顶 = 2 }
        /// <summary>
        /// The values stored in base_message.status; the message page writes 1 when a message is
        /// opened.
        /// </summary>
        public enum MessageStatus { 未读 = 0, 已读 = 1 }
        public enum CategoryType { 产品分类 = 1 }

        public static readonly CacheHelper DefaultCache = new CacheHelper();

        static string IntroductionPath
        {
            // MapPath goes through HttpContext.Current, so the introduction helpers only work
            // during a request.
            get { return HttpContext.Current.Server.MapPath("~/config/introduction.htm"); }
        }

        public static string GetIntroduction()
        {
            return File.ReadAllText(IntroductionPath, Encoding.UTF8);
        }

        public static void SetIntroduction(string text)
        {
            File.WriteAllText(IntroductionPath, text, Encoding.UTF8);
        }

        public static string GetVerifycodeCookie()
        {
            return Cookie.GetDefaultCookie("verifycode");
        }

        public static void SetVerifycodeCookie(string code)
        {
            Cookie.SetDefaultCookie("verifycode", code);
        }

        public static string GetUserIDCookie()
        {
            return Cookie.GetDefaultCookie("userid");
        }

        public static void SetUserIDCookie(string userid)
        {
            Cookie.SetDefaultCookie("userid", userid);
        }

        /// <summary>The saved language; simplified Chinese when none is saved.</summary>
        public static Language GetLanguage()
        {
            // Any integer in the cookie is cast as it is; PageBase turns a value outside 0–2 into
            // zh-CN, like 0.
            return (Language)ConvertHelper.ToInt32(Cookie.GetDefaultCookie("language"), (int)Language.SampleChinese);
        }

        public static void SetLanguage(Language language)
        {
            Cookie.SetDefaultCookie("language", ((int)language).ToString());
        }

        /// <summary>Fills the list with the product categories, each child under its parent.</summary>
        public static void BindCategory(DropDownList ddl)
        {
            var list = LanraviaDatabase.Default.From<data_products_categories>()
                .Where(data_products_categories._.catetype == (int)CategoryType.产品分类)
                .OrderBy(data_products_categories._.psort.Asc).ToList();
            ddl.Items.Clear();
            // Items.Clear first, so binding twice does not duplicate entries;
            // Guid.Empty.ToString() is the parent id of top-level categories.
            bindCategory(ddl, list, Guid.Empty.ToString(), "");
        }

        static void bindCategory(DropDownList ddl, System.Collections.Generic.List<data_products_categories> list, string parentid, string indent)
        {
            // FindAll keeps the psort order of the list. Each level adds one full-width space, so
            // a grandchild shows two before its name.
            foreach (var cate in list.FindAll(c => string.Compare(c.ppcid, parentid, true) == 0))
            {
                ddl.Items.Add(new ListItem(indent + cate.pcname, cate.pcid));
                // Recursing right after the add puts each category directly above its own subtree.
                bindCategory(ddl, list, cate.pcid, indent + "　");
            }
        }
    }
}
