/*
 * Drives the admin message list and the product catalog through a signed-in browser against the
 * shared site. Data goes in through the public message form, the admin forms and direct SQL
 * inserts. The tests then check it in rendered rows matched by regular expressions and in database
 * rows read back with site.Sql. They cover search filters, reading a message marking it read, the
 * category tree and frames, product filtering and the rule that a category holding products cannot
 * be deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace LanriZo.Tests
{
    [Collection("site")]
    public class AdminCatalogTests
    {
        private readonly SiteFixture site;
        public AdminCatalogTests(SiteFixture site) { this.site = site; }

        /// <summary>
        /// Splits each "name=value" pair at its first '=' only, so "txtStart=" gives an empty value
        /// and a value may itself contain '='. Two pairs with the same name make ToDictionary
        /// throw.
        /// </summary>
        private static Dictionary<string, string> Fields(params string[] pairs)
        {
            return pairs.ToDictionary(p => p.Split('=')[0], p => p.Substring(p.IndexOf('=') + 1));
        }

        [Fact]
        public void MessagesAreFoundOpenedAndMarkedRead()
        {
            var visitor = new Browser(site);
            // Each message loads the form and fetches a fresh verify code first, and reads the
            // code from the cookie just before posting.
            foreach (var title in new[] { "catalog msg one", "catalog msg two" })
            {
                visitor.Get("message.aspx");
                visitor.Fetch("verifycode.ashx");
                visitor.Post("btnMessage", Fields("txtmtitle=" + title, "txtuname=Ann", "txtemail=ann@b.com", "txtmcontent=Tom & Jerry", "txtauthnum=" + visitor.Cookie("verifycode")));
            }
            var browser = site.SignIn();
            browser.Get("admin/messagelist.aspx");
            var search = Fields("txtTitle=msg two", "txtStart=", "txtEnd=", "ddlstate=");
            // "msg two" is matched as part of a title, so only the second message is listed.
            Assert.Equal(new[] { "catalog msg two" }, Regex.Matches(browser.Post("btnSearch", search), ">(catalog[^<]*)</a>").Cast<Match>().Select(m => m.Groups[1].Value));
            Assert.Contains("<td>未读</td>", browser.Html);
            // The message id is taken as a 36-character GUID from the first admin message link on
            // the page.
            var mid = Regex.Match(browser.Html, "message\\.aspx\\?mid=([0-9a-f-]{36})").Groups[1].Value;
            var onclick = Regex.Match(browser.Html, "onclick=\"([^\"]*)\">catalog msg two<").Groups[1].Value;
            // The title's onclick must be JavaScript.ShowModalDialogString for a 500 by 500 window
            // plus "return false", which stops the link itself from being followed.
            Assert.Equal("window.open('message.aspx?mid=" + mid + "', '_blank', 'width=500,height=500');return false;", onclick);

            var html = browser.Get("admin/message.aspx?mid=" + mid);
            // The content shows HTML-encoded, and the sender's address and today's date appear as
            // well.
            foreach (var text in new[] { "catalog msg two", "Ann", "ann@b.com", "Tom &amp; Jerry", "127.0.0.1", DateTime.Now.ToString("yyyy-MM-dd") })
                Assert.Contains(text, html);
            // Opening a message in the admin sets its status to 1, which the list shows as 已读.
            Assert.Equal(1L, site.Sql("SELECT status FROM base_message WHERE mid = @p0", mid));

            browser.Get("admin/messagelist.aspx");
            search["txtTitle"] = "catalog msg";
            search["ddlstate"] = "1";
            // State 1 lists only the message that was just opened.
            Assert.Equal(1, Regex.Matches(browser.Post("btnSearch", search), "<td>已读</td>").Count);
            search["ddlstate"] = "0";
            // State 0 leaves out the read message but keeps the unread one.
            Assert.DoesNotContain("msg two", browser.Post("btnSearch", search));
            Assert.Contains("msg one", browser.Html);
            // A start date of tomorrow excludes every message posted today.
            search["txtStart"] = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
            Assert.DoesNotContain("msg one", browser.Post("btnSearch", search));
        }

        /// <summary>
        /// Adds a category under the given parent with sort 1 and expects the success alert. It
        /// returns the new pcid, found by name and parent among rows of catetype 1. The form must
        /// offer Guid.Empty as the root option.
        /// </summary>
        private string AddCategory(Browser browser, string name, string parent)
        {
            browser.Get("admin/products/category.aspx");
            Assert.Contains("<option value=\"" + Guid.Empty + "\">根目录</option>", browser.Html);
            browser.Post("btnsubmit", Fields("txtpcname=" + name, "txtppcid=" + parent, "txtpsort=1"));
            Assert.Contains("alert(\"添加成功!\")", browser.Html);
            return (string)site.Sql("SELECT pcid FROM data_products_categories WHERE pcname = @p0 AND ppcid = @p1 AND catetype = 1", name, parent);
        }

        /// <summary>
        /// Turns each table row into "name|model|state" from its first three cells.
        /// </summary>
        private string[] Products(string html)
        {
            return Regex.Matches(html, "<tr><td>([^<]*)</td><td>([^<]*)</td><td>([^<]*)</td>").Cast<Match>().Select(m => string.Join("|", m.Groups[1], m.Groups[2], m.Groups[3])).ToArray();
        }

        [Fact]
        public void CategoriesTreeProductsAndDeleteRules()
        {
            var browser = site.SignIn();
            browser.Get("admin/products/category.aspx");
            // A negative sort and an empty name are both meant to fail. Only the page after the
            // second post is checked, because each post replaces Html.
            browser.Post("btnsubmit", Fields("txtpcname=Bad sort", "txtpsort=-1"));
            browser.Post("btnsubmit", Fields("txtpcname=", "txtpsort=1"));
            Assert.DoesNotContain("添加成功", browser.Html);
            var parent = AddCategory(browser, "Tools", Guid.Empty.ToString());
            var child = AddCategory(browser, "Hammers", parent);
            // The plain tree links categories to their edit page, and type=1 links them to the
            // product list. Both open in the maincate frame, and the frame page picks the first
            // page by type.
            Assert.Contains("根目录", browser.Get("admin/products/catetree.aspx"));
            Assert.Contains("href=\"category.aspx?pcid=" + parent + "\" target=\"maincate\"", browser.Html);
            Assert.Contains("href=\"category.aspx?pcid=" + child + "\" target=\"maincate\"", browser.Html);
            Assert.Contains("href=\"productlist.aspx?pcid=" + child + "\" target=\"maincate\"", browser.Get("admin/products/catetree.aspx?type=1"));
            Assert.Contains("src=\"catetree.aspx?type=1\"", browser.Get("admin/products/cateframe.aspx?type=1"));
            Assert.Contains("name=\"maincate\" src=\"productlist.aspx\"", browser.Html);
            Assert.Contains("name=\"maincate\" src=\"category.aspx\"", browser.Get("admin/products/cateframe.aspx?type=0"));

            browser.Get("admin/products/category.aspx?pcid=" + child);
            Assert.Contains("value=\"Hammers\"", browser.Html);
            Assert.Contains("selected=\"selected\" value=\"" + parent + "\"", browser.Html);
            Assert.Contains("id=\"btnNew\"", browser.Html);
            // Posting only a new name renames the category and keeps its parent, as the count
            // below checks.
            Assert.Contains("alert(\"修改成功!\")", browser.Post("btnsubmit", Fields("txtpcname=Mallets")));
            Assert.Equal(1L, site.Sql("SELECT COUNT(*) FROM data_products_categories WHERE pcid = @p0 AND pcname = 'Mallets' AND ppcid = @p1", child, parent));

            // Products are inserted straight into the table by column position: one under the
            // child with state 2 and one under the parent with state 0.
            site.Sql("INSERT INTO data_products VALUES ('p1', 'Rubber mallet', 'RM-1', @p0, 2, '2026-01-02')", child);
            site.Sql("INSERT INTO data_products VALUES ('p2', 'Saw', 'SW-1', @p0, 0, '2026-01-03')", parent);
            Assert.Equal(new[] { "Rubber mallet|RM-1|推荐" }, Products(browser.Get("admin/products/productlist.aspx?pcid=" + child)));
            // The product with the later date is listed first.
            Assert.Equal(new[] { "Saw|SW-1|未发布", "Rubber mallet|RM-1|推荐" }, Products(browser.Post("btnSearch", Fields("ddlcate=0"))));
            // The mallet also has an 'a' in its name, but its model fails the SW filter, so only
            // the saw remains.
            Assert.Equal(new[] { "Saw|SW-1|未发布" }, Products(browser.Post("btnSearch", Fields("txtpname=a", "txtpmodel=SW", "txtStart=2026-01-03", "ddlstate=0"))));

            browser.Get("admin/products/category.aspx?pcid=" + child);
            Assert.Contains("alert(\"该分类下存在产品，不能删除！\")", browser.Post("btnDelete"));
            var empty = AddCategory(browser, "Empty", parent);
            browser.Get("admin/products/category.aspx?pcid=" + empty);
            Assert.Contains("alert(\"删除成功!\")", browser.Post("btnDelete"));
            // Of the three ids, only the emptied category is gone.
            Assert.Equal(2L, site.Sql("SELECT COUNT(*) FROM data_products_categories WHERE pcid IN (@p0, @p1, @p2)", parent, child, empty));
            Assert.Contains("alert(\"该分类不存在!\")", browser.Get("admin/products/category.aspx?pcid=" + Guid.NewGuid()));
        }
    }
}
