/*
 * Seeds six news items dated a year ahead, fetches the home page, and checks the footer contacts,
 * the highlighted home tab, the newest published news titles in order, and that every slide listed
 * in the site's flash config appears in the page in the same order.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace LanriZo.Tests
{
    [Collection("site")]
    public class HomeTests
    {
        private readonly SiteFixture site;
        public HomeTests(SiteFixture site) { this.site = site; }

        [Fact]
        public void HomeShowsFooterNavNewestPublishedNewsAndSlides()
        {
            var now = DateTime.Now.AddYears(1);
            // Item 6 gets status 0, while items 1 to 5 alternate between 2 and 1 (i=1 gives 2, i=2
            // gives 1). The expected list leaves out item 6 and keeps both non-zero statuses,
            // newest first.
            for (int i = 1; i <= 6; i++) site.AddNews("home news " + i, i == 6 ? 0 : 1 + i % 2, now.AddMinutes(i));
            var html = new Browser(site).Get("index.aspx");

            Assert.Contains("0755-12345679", html);
            Assert.Contains("info@lanrizo.example", html);
            Assert.Matches("<li class=\"current\"><a href=\"/index.aspx\">", html);
            var titles = Regex.Matches(html, "newsdetail.aspx\\?nid=[0-9a-f-]{36}\">(home news \\d)<");
            Assert.Equal(new[] { "home news 5", "home news 4", "home news 3", "home news 2", "home news 1" },
                new[] { titles[0], titles[1], titles[2], titles[3], titles[4] }.Select(m => m.Groups[1].Value));
            var slides = Regex.Matches(System.IO.File.ReadAllText(site.Site + "/config/flashconfig.xml"), "<Link>(.*)</Link>\\s*<Item_url>(.*)</Item_url>");
            Assert.Equal(4, slides.Count);
            Assert.Matches(string.Join("[\\s\\S]*", slides.Cast<Match>().Select(m => "<a href=\"" + m.Groups[1].Value + "\"><img src=\"/" + m.Groups[2].Value + "\"")), html);
        }
    }
}
