/*
 * Checks the admin back office through a Browser bound to the shared SiteFixture. It first shows
 * that unsigned requests, even ones carrying a made-up default cookie, end at the login page. It
 * then runs one login session through the verify code, wrong credentials, the framed main page,
 * its menu and logout. The xUnit "site" collection gives every test class in it one fixture
 * instance and keeps those classes from running at the same time.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Xunit;

namespace LanriZo.Tests
{
    [Collection("site")]
    public class AdminAccessTests
    {
        private readonly SiteFixture site;
        public AdminAccessTests(SiteFixture site) { this.site = site; }

        /// <summary>
        /// Passes only when requesting the page leaves the browser's Url at the login page, so any
        /// page that renders for an unsigned user fails here.
        /// </summary>
        private static void AssertLogin(Browser browser, string page)
        {
            browser.Get(page);
            Assert.Equal("/admin/login.aspx", browser.Url);
        }

        [Fact]
        public void BackOfficeNeedsASignedInUser()
        {
            var browser = new Browser(site);
            foreach (var page in new[] { "admin/main.aspx", "admin/center.aspx", "admin/left.aspx", "admin/down.aspx" })
                AssertLogin(browser, page);
            // A hxjdefault cookie, the name Hxj.Web's Cookie helper uses, that holds a random
            // unknown userid must still be turned away, so the cookie alone does not sign anyone
            // in.
            browser.Cookies.Add(new Cookie("hxjdefault", "userid=" + Guid.NewGuid(), "/", "127.0.0.1"));
            AssertLogin(browser, "admin/center.aspx");
        }

        /// <summary>
        /// Form values keyed by the login page's field names, posted through its btnlogin button.
        /// </summary>
        private Dictionary<string, string> Login(string user, string password, string code)
        {
            return new Dictionary<string, string> { { "txtusername", user }, { "txtpasswd", password }, { "txtvcode", code } };
        }

        [Fact]
        public void LoginRefusesWrongCodeOrPasswordThenSignsInAndOut()
        {
            var browser = new Browser(site);
            // The login page must carry the frame-escape script that JavaScript.TopLocation
            // registers and the verify code image. Fetching that image is what makes the
            // verifycode cookie available as the expected code.
            Assert.Contains("top.location = self.location", browser.Get("admin/login.aspx"));
            Assert.Contains("src=\"../verifycode.ashx\"", browser.Html);
            browser.Fetch("verifycode.ashx");
            var code = browser.Cookie("verifycode");

            // A wrong code gives its own alert, and the code that was typed is not written back
            // into the form.
            browser.Post("btnlogin", Login("admin", "admin123", "WRONG"));
            Assert.Contains("alert(\"验证码错误!\")", browser.Html);
            Assert.DoesNotContain("value=\"WRONG\"", browser.Html);
            // A wrong password and an unknown user name both give the same alert and keep the
            // browser on the login page.
            foreach (var login in new[] { Login("admin", "wrong", code), Login("nobody", "admin123", code) })
            {
                browser.Post("btnlogin", login);
                Assert.Contains("alert(\"用户名或密码错误!\")", browser.Html);
                Assert.Equal("/admin/login.aspx", browser.Url);
            }

            // The code is posted in lower case, so sign-in passes only if the page compares it
            // without regard to case.
            browser.Post("btnlogin", Login("admin", "admin123", code.ToLower()));
            Assert.Equal("/admin/main.aspx", browser.Url);
            foreach (var frame in new[] { "left.aspx", "center.aspx", "down.aspx" })
                Assert.Contains("<frame name=\"" + frame.Replace(".aspx", "") + "\" src=\"" + frame + "\"", browser.Html);
            // Each menu link in the left frame must open in the center frame, while logout targets
            // _top to leave the frameset.
            browser.Get("admin/left.aspx");
            foreach (var url in new[] { "introduction.aspx", "flashconfig.aspx", "news/newslist.aspx", "news/news.aspx", "products/cateframe.aspx?type=0", "products/cateframe.aspx?type=1", "messagelist.aspx" })
                Assert.Contains("href=\"" + url + "\" target=\"center\"", browser.Html);
            Assert.Contains("href=\"logout.aspx\" target=\"_top\"", browser.Html);

            // After logout, the back office must demand a login again.
            browser.Get("admin/logout.aspx");
            Assert.Equal("/admin/login.aspx", browser.Url);
            AssertLogin(browser, "admin/center.aspx");
        }
    }
}
