/*
 * Covers the admin pages that edit site content: the introduction HTML, the slideshow settings
 * kept in config/flashconfig.xml, and the news articles. Each test signs in through the shared
 * fixture, posts the admin forms, and checks the saved files, the database rows and what the
 * public pages render. The introduction test writes the original file content back at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace LanriZo.Tests
{
    [Collection("site")]
    public class AdminContentTests
    {
        private readonly SiteFixture site;
        public AdminContentTests(SiteFixture site) { this.site = site; }

        [Fact]
        public void IntroductionEditorSavesHtmlShownOnThePublicPage()
        {
            var browser = site.SignIn();
            var old = File.ReadAllText(site.Site + "/config/introduction.htm");
            // The editor shows the current file HTML-encoded inside its textarea, so the expected
            // text is the trimmed file with its angle brackets escaped.
            Assert.Contains(old.Trim().Replace("<", "&lt;").Replace(">", "&gt;"), browser.Get("admin/introduction.aspx"));
            browser.Post("btnsubmit", new Dictionary<string, string> { { "fckcontent", "<h4 class=\"x\">New intro</h4>" } });
            Assert.Contains("alert(\"操作成功!\")", browser.Html);
            Assert.Contains("<h4 class=\"x\">New intro</h4>", new Browser(site).Get("introduction.aspx"));
            // Writes the original introduction back so later runs and other tests find it
            // unchanged.
            browser.Post("btnsubmit", new Dictionary<string, string> { { "fckcontent", old } });
        }

        [Fact]
        public void SlideshowSettingsUploadReorderAndRefuseOtherFiles()
        {
            var browser = site.SignIn();
            var xml = site.Site + "/config/flashconfig.xml";
            var before = File.ReadAllText(xml);
            // Each post sets one field to an out-of-range or empty value, together with a jpg
            // upload in slot 4, and must not be accepted.
            foreach (var field in new[] { "txttime=99", "txtsort1=0", "txtsort3=", "txttime=" })
            {
                browser.Get("admin/flashconfig.aspx");
                browser.Post("btnsubmit", new Dictionary<string, string> { { field.Split('=')[0], field.Split('=')[1] } }, new Dictionary<string, string> { { "fileimg4", "a.jpg" } });
                Assert.DoesNotContain("操作成功", browser.Html);
            }
            // A .txt upload is refused by its extension, and the XML file stays byte for byte as
            // before.
            browser.Post("btnsubmit", new Dictionary<string, string> { { "txttime", "5" } }, new Dictionary<string, string> { { "fileimg2", "note.txt" } });
            Assert.Contains("不允许上传的文件类型", browser.Html);
            Assert.Equal(before, File.ReadAllText(xml));

            // Keeps slot 2's current image path so the test can check that replacing the image
            // deletes the old file.
            var oldImage = Regex.Match(browser.Html, "id=\"imgshow2\" src=\"../([^\"]*)\"").Groups[1].Value;
            // Sort 9 for slot 1 and sort 1 for slot 2 move the newly uploaded slide into the first
            // position, so it then shows as imgshow1.
            browser.Post("btnsubmit", new Dictionary<string, string> { { "txttime", "7" }, { "txtsort1", "9" }, { "txturl1", "sitemap.aspx" }, { "txtsort2", "1" } },
                new Dictionary<string, string> { { "fileimg2", "slide.jpg" } });
            Assert.Contains("alert(\"操作成功!\")", browser.Html);
            Assert.False(File.Exists(site.Site + "/" + oldImage));
            // Saved uploads are named by a 32-hex-digit GUID, as UploadFile builds them.
            var image = Regex.Match(File.ReadAllText(xml), "webpic/images/[0-9a-f]{32}\\.jpg").Value;
            Assert.True(File.Exists(site.Site + "/" + image));
            Assert.Contains("value=\"7\"", browser.Html);
            Assert.Contains("id=\"imgshow1\" src=\"../" + image, browser.Html);
            Assert.Contains("value=\"sitemap.aspx\"", browser.Html);
            // The home page must show the new image first with its news.aspx link, and the
            // sitemap.aspx link further on.
            Assert.Matches("<a href=\"news.aspx\"><img src=\"/" + image + "\"[\\s\\S]*<a href=\"sitemap.aspx\">", new Browser(site).Get("index.aspx"));
        }

        /// <summary>
        /// The content wraps the title in &lt;i&gt;, so each article can be found by its content.
        /// </summary>
        private Dictionary<string, string> News(string title, string status, string date)
        {
            return new Dictionary<string, string> { { "txtntitle", title }, { "txtcomefrom", "desk" }, { "txtsubtime", date }, { "txtstatus", status }, { "fckcontent", "<i>" + title + "</i>" } };
        }

        /// <summary>
        /// Reads title, date and status label from each row whose link carries an nid.
        /// </summary>
        private static string[] Rows(string html)
        {
            return Regex.Matches(html, "nid=[0-9a-f-]{36}\">([^<]*)</a></td><td>([^<]*)</td><td>([^<]*)<").Cast<Match>()
                .Select(m => m.Groups[1].Value + "|" + m.Groups[2].Value + "|" + m.Groups[3].Value).ToArray();
        }

        private string[] Search(Browser browser, string title, string start, string end, string status)
        {
            return Rows(browser.Post("btnSearch", new Dictionary<string, string> { { "txtTitle", title }, { "txtStart", start }, { "txtEnd", end }, { "ddlstate", status } }));
        }

        [Fact]
        public void NewsAreAddedFoundPagedAndEdited()
        {
            var browser = site.SignIn();
            Assert.Contains("value=\"" + DateTime.Now.ToString("yyyy-MM-dd") + "\"", browser.Get("admin/news/news.aspx"));
            browser.Post("btnsubmit", News("", "1", "2001-01-01"));
            // An empty title must be refused, checked by the absence of a row whose content is the
            // empty <i></i>.
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM data_news WHERE ncontent = '<i></i>'"));
            foreach (var news in new[] { News("adm A", "0", "2001-01-05"), News("adm B", "1", "2001-02-05"), News("adm C", "2", "2001-03-05") })
            {
                browser.Get("admin/news/news.aspx");
                Assert.Contains("alert(\"添加成功!\");location.href=\"newslist.aspx\"", browser.Post("btnsubmit", news));
            }
            Assert.Equal(1L, site.Sql("SELECT COUNT(*) FROM data_news WHERE ntitle = 'adm B' AND comefrom = 'desk' AND ncontent = '<i>adm B</i>' AND status = 1 AND hits = 0"));

            browser.Get("admin/news/newslist.aspx");
            // The trailing space in "adm " still matches, and rows come newest first with the
            // labels for states 0, 1 and 2.
            Assert.Equal(new[] { "adm C|2001-03-05|置顶", "adm B|2001-02-05|已发布", "adm A|2001-01-05|未发布" }, Search(browser, "adm ", "", "", ""));
            Assert.Equal(new[] { "adm C|2001-03-05|置顶" }, Search(browser, "adm", "", "", "2"));
            Assert.Equal(new[] { "adm B|2001-02-05|已发布" }, Search(browser, "adm", "2001-02-01", "2001-02-28", ""));
            Assert.Equal(new[] { "adm A|2001-01-05|未发布" }, Search(browser, "", "", "2001-01-31", "0"));

            // Eleven published articles fill more than one page, ten rows to a page.
            for (int i = 1; i <= 11; i++) site.AddNews("paged " + i, 1, new DateTime(2002, 1, i));
            Assert.Equal(10, Search(browser, "paged", "", "", "").Length);
            // Posts back as the pager with argument 2, which leaves the single oldest article on
            // the second page.
            browser.Post(null, null, null, "pager", "2");
            Assert.Equal(new[] { "paged 1|2002-01-01|已发布" }, Rows(browser.Html));
            // A new search starts again at the first page.
            Assert.Equal(10, Search(browser, "paged", "", "", "").Length);

            var nid = (string)site.Sql("SELECT nid FROM data_news WHERE ntitle = 'adm B'");
            Search(browser, "adm B", "", "", "");
            Assert.Contains("href=\"news.aspx?nid=" + nid + "\"", browser.Html);
            browser.Get("admin/news/news.aspx?nid=" + nid);
            Assert.Contains("value=\"adm B\"", browser.Html);
            Assert.Contains("&lt;i&gt;adm B&lt;/i&gt;", browser.Html);
            Assert.Contains("alert(\"修改成功!\")", browser.Post("btnsubmit", News("adm B2", "2", "2001-02-06")));
            // The id is kept, and subtime is matched with LIKE because the stored value may carry
            // a time after the date.
            Assert.Equal(1L, site.Sql("SELECT COUNT(*) FROM data_news WHERE nid = @p0 AND ntitle = 'adm B2' AND status = 2 AND subtime LIKE '2001-02-06%'", nid));
            // An unknown nid alerts and sends the browser back to the news list.
            Assert.Contains("alert(\"该新闻不存在!\");location.href=\"newslist.aspx\"", browser.Get("admin/news/news.aspx?nid=" + Guid.NewGuid()));
        }
    }
}
