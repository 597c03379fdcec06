/*
 * Exercises the public pages of the shared served site: config changes made through configHelper
 * inside a hosted ASP.NET domain, the introduction text, the paged news list and detail page,
 * language switching, and the contact and sitemap pages. Each test reads pages through Browser and
 * asserts on markup fragments. The news test empties data_news first, so its expectations do not
 * depend on rows other tests added.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using Xunit;

namespace LanriZo.Tests
{
    [Collection("site")]
    public class PublicSiteTests
    {
        private readonly SiteFixture site;
        public PublicSiteTests(SiteFixture site) { this.site = site; }

        /// <summary>Runs configHelper in an ASP.NET domain of the served site, inside a request.</summary>
        public class ConfigRunner : MarshalByRefObject
        {
            /// <summary>
            /// Sets HttpContext.Current to a request for index.aspx so configHelper runs as if
            /// inside a request. After Set it polls Get up to 50 times at 100 ms (about five
            /// seconds) until the new phone shows. It then returns all eight fields joined with |,
            /// so one string comparison covers every element.
            /// </summary>
            public string SetPhone(string phone)
            {
                HttpContext.Current = new HttpContext(new SimpleWorkerRequest("index.aspx", "", TextWriter.Null));
                var config = configHelper.Get();
                config.Phone = phone;
                configHelper.Set(config);
                for (int i = 0; i < 50 && configHelper.Get().Phone != phone; i++) Thread.Sleep(100);
                var again = configHelper.Get();
                return string.Join("|", again.Websitename, again.Phone, again.Fax, again.Email, again.Msn, again.Msnurl, again.Copyright, again.Logo);
            }
        }

        [Fact]
        public void ConfigSetKeepsEveryElementAndGetReturnsTheNewValues()
        {
            // The runner's assembly must sit in the site's bin folder, because
            // CreateApplicationHost builds ConfigRunner in a new application domain rooted at the
            // site. The result is a proxy, since ConfigRunner derives from MarshalByRefObject.
            File.Copy(typeof(ConfigRunner).Assembly.Location, Path.Combine(site.Site, "bin", "LanriZo.Tests.dll"), true);
            var runner = (ConfigRunner)ApplicationHost.CreateApplicationHost(typeof(ConfigRunner), "/", site.Site);
            Assert.Equal("LanriZo|020-7654321|0755-12345679|info@lanrizo.example|LanriZo MSN|msnim:chat?contact=info@lanrizo.example|Copyright © LanriZo|images/logo.gif",
                runner.SetPhone("020-7654321"));
            var html = new Browser(site).Get("AboutUs.aspx");
            Assert.Contains("020-7654321", html);
            Assert.Contains(">LanriZo MSN</a>", html);
        }

        [Fact]
        public void IntroductionShowsTheSavedTextWithTabTwo()
        {
            var html = new Browser(site).Get("introduction.aspx");
            Assert.Contains("<p>LanriZo 公司简介。</p>", html);
            Assert.Contains("<li class=\"current\"><a href=\"/introduction.aspx\">", html);
            Assert.Contains("id=\"searchwords\"", html);
        }

        [Fact]
        public void NewsListPutsPinnedFirstAndPagesByPg()
        {
            site.Sql("DELETE FROM data_news");
            // Items 3 and 5 get status 2 and the rest get 1, dated 1 to 12 January 2020. Page one
            // must list the two status-2 items first (5, then 3), then the others newest first,
            // ten in all. That leaves list 2 and list 1 for page two.
            var nids = Enumerable.Range(1, 12).Select(i => site.AddNews("list " + i, i == 3 || i == 5 ? 2 : 1, new DateTime(2020, 1, i))).ToList();
            var browser = new Browser(site);
            var first = browser.Get("news.aspx");
            Assert.Equal(new[] { "list 5", "list 3", "list 12", "list 11", "list 10", "list 9", "list 8", "list 7", "list 6", "list 4" }, Titles(first));
            // One up.gif per status-2 item is expected.
            Assert.Equal(2, Regex.Matches(first, "up.gif").Count);
            Assert.Contains("<li class=\"current\"><a href=\"/news.aspx\">", first);
            Assert.Contains("href=\"?pg=2\"", first);
            // A non-numeric pg must fall back to the first page.
            Assert.Equal(Titles(first), Titles(browser.Get("news.aspx?pg=abc")));
            var second = browser.Get("news.aspx?pg=2");
            Assert.Equal(new[] { "list 2", "list 1" }, Titles(second));

            var detail = browser.Get("news/newsdetail.aspx?nid=" + nids[6]);
            Assert.Contains("<h3>list 7</h3>", detail);
            Assert.Contains(">src</span>", detail);
            Assert.Contains(">2020-01-07</span>", detail);
            Assert.Contains("<b>list 7</b>", detail);
            // A malformed id, an unknown GUID and no id at all must each end on the news list
            // after redirects.
            foreach (var nid in new[] { "?nid=nonsense", "?nid=" + Guid.NewGuid(), "" })
            {
                browser.Get("news/newsdetail.aspx" + nid);
                Assert.Equal("/news.aspx", browser.Url);
            }
        }

        private static string[] Titles(string html)
        {
            // Cuts the HTML down to the first newslist block, lazily up to its first closing ul,
            // so links elsewhere on the page are not taken as titles.
            html = Regex.Match(html, "class=\"newslist\">[\\s\\S]*?</ul>").Value;
            return Regex.Matches(html, ">([^<>]+)</a>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        [Fact]
        public void LanguageSwitchGoesBackAndShowsThatLanguage()
        {
            var browser = new Browser(site);
            Assert.Contains("<p>来源:", browser.Get("news/newsdetail.aspx?nid=" + site.AddNews("lang", 1, DateTime.Now)));
            browser.Get("index.aspx?lan=3", "news.aspx");
            Assert.Equal("/news.aspx", browser.Url);
            Assert.Contains(">News</a>", browser.Html);
            Assert.Contains(">Site Map</a>", browser.Html);
            browser.Get("index.aspx?lan=2");
            Assert.Equal("/index.aspx", browser.Url);
            Assert.Contains(">新聞中心</a>", browser.Html);
            // Unknown code 9 is expected to render the English labels, like code 3.
            browser.Get("index.aspx?lan=9");
            Assert.Contains(">Home</a>", browser.Html);
            browser.Get("index.aspx?lan=1");
            Assert.Contains(">首页</a>", browser.Html);
        }

        [Fact]
        public void AboutUsShowsContactsAndSitemapLinksEveryPublicPage()
        {
            var browser = new Browser(site);
            var html = browser.Get("AboutUs.aspx");
            Assert.Contains("0755-12345679", html);
            Assert.Contains("<a href=\"msnim:chat?contact=info@lanrizo.example\">LanriZo MSN</a>", html);
            html = browser.Get("sitemap.aspx");
            foreach (var page in new[] { "index", "introduction", "news", "message", "AboutUs" })
                Assert.Contains("<a href=\"" + page + ".aspx\">", html);
        }
    }
}
