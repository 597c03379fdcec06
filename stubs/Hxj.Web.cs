// Stand-in for the Hxj.Web helpers: client script, the site's default cookie, file upload and
// filling an entity from the posted form.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using Hxj.Data;
using Hxj.Data.Common;

namespace Hxj.Web
{
    public static class JavaScript
    {
        private static string Quote(string text)
        {
            return HttpUtility.JavaScriptStringEncode(text, true);
        }

        private static void Register(string script)
        {
            var page = (Page)HttpContext.Current.Handler;
            page.ClientScript.RegisterStartupScript(typeof(JavaScript), script, script, true);
        }

        /// <summary>Alerts the message on the page that renders.</summary>
        public static void MsgBox(string message)
        {
            Register("alert(" + Quote(message) + ");");
        }

        /// <summary>Alerts the message, goes to the url and ends the response.</summary>
        public static void MsgBox_Redirect_End(string message, string url)
        {
            var response = HttpContext.Current.Response;
            response.Clear();
            response.Write("<script type=\"text/javascript\">alert(" + Quote(message) + ");location.href=" + Quote(url) + ";</script>");
            response.End();
        }

        /// <summary>Lifts the page out of any frame.</summary>
        public static void TopLocation()
        {
            Register("if (top != self) top.location = self.location;");
        }

        public static string ShowModalDialogString(string url, int width, int height)
        {
            return "window.open('" + HttpUtility.JavaScriptStringEncode(url) + "', '_blank', 'width=" + width + ",height=" + height + "');";
        }
    }

    /// <summary>The site's default cookie, holding several values.</summary>
    public static class Cookie
    {
        public const string DefaultCookieName = "hxjdefault";

        public static string GetDefaultCookie(string key)
        {
            var cookie = HttpContext.Current.Request.Cookies[DefaultCookieName];
            return cookie == null ? null : cookie[key];
        }

        public static void SetDefaultCookie(string key, string value)
        {
            var context = HttpContext.Current;
            var cookie = context.Response.Cookies[DefaultCookieName];
            var old = context.Request.Cookies[DefaultCookieName];
            if (old != null && !cookie.HasKeys)
                cookie.Values.Add(old.Values);
            cookie[key] = value;
            cookie.Path = "/";
        }

        public static void ClearDefaultCookie()
        {
            var cookie = HttpContext.Current.Response.Cookies[DefaultCookieName];
            cookie.Path = "/";
            cookie.Expires = DateTime.Now.AddYears(-1);
        }
    }

    public class UploadFileInfo
    {
        public bool HasError { get; set; }
        public string ErrorText { get; set; }
        /// <summary>The app-relative path of the saved file.</summary>
        public string Path { get; set; }
    }

    public class UploadFile
    {
        private readonly List<string> extensions = new List<string>();

        /// <summary>The app-relative folder the files are saved in.</summary>
        public string FilePath { get; set; }

        public void AddAllowFileExtension(string[] extensions)
        {
            this.extensions.AddRange(extensions.Select(e => e.TrimStart('.').ToLowerInvariant()));
        }

        /// <summary>Saves the file under a new name, unless its extension is not allowed.</summary>
        public UploadFileInfo Upload(HttpPostedFile file)
        {
            var extension = System.IO.Path.GetExtension(file.FileName).TrimStart('.').ToLowerInvariant();
            if (!extensions.Contains(extension))
                return new UploadFileInfo { HasError = true, ErrorText = "不允许上传的文件类型: " + extension };
            var path = FilePath.TrimEnd('/') + "/" + Guid.NewGuid().ToString("N") + "." + extension;
            var fullPath = HttpContext.Current.Server.MapPath(path);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fullPath));
            file.SaveAs(fullPath);
            return new UploadFileInfo { Path = path };
        }
    }

    public static class EntityUtils
    {
        /// <summary>
        /// Sets each field of the entity from the posted control whose ID is the prefix plus the
        /// field's name, converted to the field's type.
        /// </summary>
        public static void UpdateModel<T>(this T entity, string prefix) where T : Entity
        {
            var form = HttpContext.Current.Request.Form;
            foreach (var field in entity.GetFields())
            {
                var id = prefix + field.Name;
                var key = form.AllKeys.FirstOrDefault(k => k != null && (k == id || k.EndsWith("$" + id)));
                if (key == null) continue;
                var property = typeof(T).GetProperty(field.Name);
                var convert = typeof(DataUtils).GetMethod("ConvertValue").MakeGenericMethod(property.PropertyType);
                var value = form[key];
                property.SetValue(entity, convert.Invoke(null, new object[] { value == "" && property.PropertyType != typeof(string) ? null : value }));
            }
        }
    }
}
