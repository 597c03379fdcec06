/*
 * Starts one copy of the site for the whole xUnit collection named site and gives tests a
 * cookie-keeping HTTP client over it. SiteFixture copies the source tree, except .db files, to a
 * temporary folder. It then picks a free port, runs start.sh and waits for the home page. Tests
 * seed rows through Sql and AddNews and sign in through SignIn. Browser keeps the last response's
 * Html and Url, which Name and Post read, so a Post must follow a Get or Post of the page holding
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;
using Xunit;

namespace LanriZo.Tests
{
    /// <summary>Copies the built site to a temporary folder with a fresh database and serves it with start.sh.</summary>
    public class SiteFixture : IDisposable
    {
        public readonly string Site, BaseUrl;
        private readonly Process server;

        public SiteFixture()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "start.sh"))) root = Path.GetDirectoryName(root);
            Site = Path.Combine(Path.GetTempPath(), "lanrizo-test-" + Guid.NewGuid().ToString("N"));
            var source = Path.Combine(root, "LanriZo", "src");
            foreach (var file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                // Keeps each file's path relative to source, so the copy mirrors the source tree
                // under Site.
                var target = Site + file.Substring(source.Length);
                if (target.EndsWith(".db")) continue;
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            // Binding to port 0 makes the OS choose a free loopback port. The port is released and
            // handed to start.sh through LANRIZO_PORT.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            var info = new ProcessStartInfo("bash", "\"" + Path.Combine(root, "start.sh") + "\" \"" + Site + "\"") { UseShellExecute = false };
            info.EnvironmentVariables["LANRIZO_PORT"] = port.ToString();
            server = Process.Start(info);
            // Polls once a second. Exceptions are swallowed while i is below 120, so after about
            // two minutes the next one escapes and fails the fixture. A page without </html> just
            // keeps polling.
            for (int i = 0; ; i++)
            {
                try
                {
                    if (new Browser(this).Get("index.aspx").Contains("</html>")) break;
                }
                catch (Exception) when (i < 120) { }
                Thread.Sleep(1000);
            }
        }

        /// <summary>Runs SQL on the site's database, with @p0, @p1 ... as parameters.</summary>
        public object Sql(string sql, params object[] values)
        {
            using (var conn = new SqliteConnection("Data Source=" + Path.Combine(Site, "App_Data", "lanrizo.db")))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = sql;
                // Values bind by position, so the first argument is @p0, the second @p1, and so
                // on. ExecuteScalar returns the first column of the first row, which is a long for
                // COUNT(*).
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        public string AddNews(string title, int status, DateTime subtime)
        {
            var nid = Guid.NewGuid().ToString();
            // Columns are filled by position: id, title, source 'src', a body wrapping the title
            // in b tags, the time as text, the status and a trailing 0. The detail test relies on
            // that source and body.
            Sql("INSERT INTO data_news VALUES (@p0, @p1, 'src', @p2, @p3, @p4, 0)", nid, title, "<b>" + title + "</b>", subtime.ToString("yyyy-MM-dd HH:mm:ss"), status);
            return nid;
        }

        /// <summary>A browser signed in as the seeded back-office user.</summary>
        public Browser SignIn()
        {
            var browser = new Browser(this);
            browser.Get("admin/login.aspx");
            browser.Fetch("verifycode.ashx");
            // The image code is read back from the cookie the handler just set, so the image
            // itself never has to be read.
            browser.Post("btnlogin", new Dictionary<string, string> { { "txtusername", "admin" }, { "txtpasswd", "admin123" }, { "txtvcode", browser.Cookie("verifycode") } });
            Assert.Equal("/admin/main.aspx", browser.Url);
            return browser;
        }

        public void Dispose()
        {
            // Sends SIGTERM to the start.sh process, then waits up to ten seconds for it to end
            // before deleting the folder.
            Process.Start("kill", "-TERM " + server.Id).WaitForExit();
            server.WaitForExit(10000);
            Directory.Delete(Site, true);
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture> { }

    /// <summary>A browser: keeps cookies, follows redirects, and posts forms back with their fields.</summary>
    public class Browser
    {
        private readonly SiteFixture site;
        public readonly CookieContainer Cookies = new CookieContainer();
        private readonly HttpClient client;
        public string Html, Url;

        public Browser(SiteFixture site)
        {
            this.site = site;
            // The handler shares Cookies, so every request from this browser sends and stores the
            // same cookie jar.
            client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies });
        }

        public string Get(string url, string referer = null)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, new Uri(new Uri(site.BaseUrl), url));
            if (referer != null) request.Headers.Referrer = new Uri(new Uri(site.BaseUrl), referer);
            return Send(request);
        }

        public HttpResponseMessage Fetch(string url)
        {
            return client.GetAsync(new Uri(new Uri(site.BaseUrl), url)).Result;
        }

        private string Send(HttpRequestMessage request)
        {
            var response = client.SendAsync(request).Result;
            // Url is the final request's path after any redirects the handler followed, which is
            // how tests see where a page sent them.
            Url = response.RequestMessage.RequestUri.AbsolutePath;
            Html = response.Content.ReadAsStringAsync().Result;
            // Html and Url are stored before the status check, so a failure message shows the page
            // that failed.
            Assert.True(response.IsSuccessStatusCode, Url + ": " + Html);
            return Html;
        }

        public string Cookie(string key)
        {
            // Values such as the image code are kept as query-string pairs inside the single
            // hxjdefault cookie. A missing cookie or a missing key both give null.
            var cookie = Cookies.GetCookies(new Uri(site.BaseUrl))["hxjdefault"];
            return cookie == null ? null : System.Web.HttpUtility.ParseQueryString(cookie.Value)[key];
        }

        /// <summary>The posted name of the control with this ID.</summary>
        public string Name(string id)
        {
            // Matches name="id" or a name ending in $id, as ASP.NET prefixes names of nested
            // controls; the first match wins. Substring(6) drops name=" and TrimEnd drops the
            // closing quote.
            var match = Regex.Match(Html, "name=\"([^\"]*\\$)?" + Regex.Escape(id) + "\"");
            Assert.True(match.Success, "no control " + id);
            return match.Value.Substring(6).TrimEnd('"');
        }

        /// <summary>Posts the form back as a browser does; fields and files are named by control ID, values given override the page's.</summary>
        public string Post(string button, Dictionary<string, string> fields = null, Dictionary<string, string> files = null, string eventTarget = null, string eventArgument = null)
        {
            var form = new List<KeyValuePair<string, string>>();
            // Inputs default to type text. Buttons, file inputs and unchecked boxes are left out
            // as a browser would leave them, and an input without a value posts an empty string.
            foreach (Match m in Regex.Matches(Html, "<input([^>]*)>"))
            {
                var type = Attr(m.Value, "type") ?? "text";
                if (type == "submit" || type == "button" || type == "file" || ((type == "checkbox" || type == "radio") && !m.Value.Contains("checked"))) continue;
                if (Attr(m.Value, "name") != null) form.Add(Pair(Attr(m.Value, "name"), Attr(m.Value, "value") ?? ""));
            }
            foreach (Match m in Regex.Matches(Html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                var option = Regex.Matches(m.Groups[2].Value, "<option[^>]*>").Cast<Match>().Select(o => o.Value);
                // A select posts the option marked selected, else its first option.
                var selected = option.FirstOrDefault(o => o.Contains("selected")) ?? option.FirstOrDefault();
                if (selected != null) form.Add(Pair(m.Groups[1].Value, WebUtility.HtmlDecode(Attr(selected, "value"))));
            }
            foreach (Match m in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                form.Add(Pair(m.Groups[1].Value, WebUtility.HtmlDecode(Regex.Replace(m.Groups[2].Value, "^\r?\n", ""))));
            foreach (var field in fields ?? new Dictionary<string, string>())
            {
                // Fields given by ID replace any scraped pair with the same posted name.
                var name = Name(field.Key);
                form.RemoveAll(p => p.Key == name);
                form.Add(Pair(name, field.Value));
            }
            if (eventTarget != null)
            {
                // Setting __EVENTTARGET and __EVENTARGUMENT imitates a postback raised by a
                // control rather than by a button.
                form.RemoveAll(p => p.Key == "__EVENTTARGET" || p.Key == "__EVENTARGUMENT");
                form.Add(Pair("__EVENTTARGET", eventTarget));
                form.Add(Pair("__EVENTARGUMENT", eventArgument));
            }
            // The clicked button goes last, under its posted name, with the literal value submit.
            if (button != null) form.Add(Pair(Name(button), "submit"));
            var action = WebUtility.HtmlDecode(Attr(Regex.Match(Html, "<form[^>]*>").Value, "action"));
            // The form action is resolved against the current page URL, so a relative action stays
            // in that page's folder.
            var request = new HttpRequestMessage(HttpMethod.Post, new Uri(new Uri(site.BaseUrl + Url.TrimStart('/')), action));
            if (files == null)
                request.Content = new FormUrlEncodedContent(form);
            else
            {
                var multipart = new MultipartFormDataContent();
                foreach (var p in form) multipart.Add(new StringContent(p.Value), p.Key);
                foreach (var file in files)
                    multipart.Add(new ByteArrayContent(new byte[] { 71, 73, 70, 56, 57, 97 }), Name(file.Key), file.Value);
                request.Content = multipart;
            }
            return Send(request);
        }

        private static KeyValuePair<string, string> Pair(string key, string value) { return new KeyValuePair<string, string>(key, value); }

        private static string Attr(string tag, string name)
        {
            // Only double-quoted attributes preceded by whitespace are found; the value comes back
            // HTML-decoded.
            var m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }
    }
}
