/*
 * Drives the guestbook page and its image-code handler as a visitor would. The code is read back
 * from the cookie through Browser.Cookie and posted with values built by Form. Count then checks
 * base_message to see which posts were stored. A wrong code, a malformed email and an empty name
 * must each leave no row. A valid post with a padded title must be stored trimmed, with its sender
 * address and time. Switching to language 3 must render the page and its alerts in English.
 */
using System.Collections.Generic;
using Xunit;

namespace LanriZo.Tests
{
    [Collection("site")]
    public class MessageTests
    {
        private readonly SiteFixture site;
        public MessageTests(SiteFixture site) { this.site = site; }

        [Fact]
        public void VerifyCodeIsANewGifKeptInTheCookie()
        {
            var browser = new Browser(site);
            var response = browser.Fetch("verifycode.ashx");
            Assert.Equal("image/gif", response.Content.Headers.ContentType.MediaType.ToLowerInvariant());
            // Checks that the body starts with the GIF signature bytes rather than trusting the
            // content-type header alone.
            Assert.Equal("GIF8", System.Text.Encoding.ASCII.GetString(response.Content.ReadAsByteArrayAsync().Result, 0, 4));
            var code = browser.Cookie("verifycode");
            Assert.Matches("^[A-Z0-9]{4}$", code);
            // A second fetch must replace the cookie value, so each image request issues a new
            // code.
            browser.Fetch("verifycode.ashx");
            Assert.NotEqual(code, browser.Cookie("verifycode"));
        }

        private Dictionary<string, string> Form(string title, string email, string code)
        {
            return new Dictionary<string, string> { { "txtmtitle", title }, { "txtuname", "Visitor" }, { "txtemail", email }, { "txtmcontent", "Hello" }, { "txtauthnum", code } };
        }

        private long Count(string title)
        {
            return (long)site.Sql("SELECT COUNT(*) FROM base_message WHERE mtitle = @p0", title);
        }

        [Fact]
        public void MessageRefusesAWrongCodeOrEmailAndSavesGoodInput()
        {
            var browser = new Browser(site);
            Assert.Contains("<li class=\"current\"><a href=\"/message.aspx\">", browser.Get("message.aspx"));
            Assert.Contains("src=\"verifycode.ashx\"", browser.Html);
            browser.Fetch("verifycode.ashx");
            var code = browser.Cookie("verifycode");

            Assert.Contains("alert(\"验证码错误!\")", browser.Post("btnMessage", Form("msg wrong code", "a@b.com", "XXXXX")));
            // The lower-cased code must pass the code check, so the email error is the one
            // reported; the code comparison is therefore expected to ignore case.
            Assert.Contains("alert(\"邮箱格式错误!\")", browser.Post("btnMessage", Form("msg bad email", "not-an-email", code.ToLower())));
            var noName = Form("msg no name", "a@b.com", code);
            noName["txtuname"] = "";
            Assert.DoesNotContain("alert(", browser.Post("btnMessage", noName));
            Assert.Equal(0, Count("msg wrong code") + Count("msg bad email") + Count("msg no name"));

            Assert.Contains("alert(\"感谢您的留言!\");location.href=\"message.aspx\"", browser.Post("btnMessage", Form("  msg good  ", "a@b.com", code)));
            Assert.Equal(1L, site.Sql("SELECT COUNT(*) FROM base_message WHERE mtitle = 'msg good' AND uname = 'Visitor' AND email = 'a@b.com' AND mcontent = 'Hello' AND status = 0 AND subip = '127.0.0.1' AND length(mid) = 36 AND subtime > datetime('now', 'localtime', '-1 minute')"));

            browser.Get("index.aspx?lan=3", "message.aspx");
            Assert.Contains(">Leave a message<", browser.Html);
            Assert.Contains("alert(\"The code is wrong!\")", browser.Post("btnMessage", Form("msg english", "a@b.com", "XXXXX")));
        }
    }
}
