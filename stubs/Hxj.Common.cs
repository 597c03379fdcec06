// Stand-in for the Hxj.Common helpers: conversions, validation, the verify code image and the
// web cache.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Caching;

namespace Hxj.Common
{
    public static class ConvertHelper
    {
        public static int ToInt32(object value, int defaultValue)
        {
            int result;
            return value != null && int.TryParse(value.ToString(), out result) ? result : defaultValue;
        }
    }

    public static class Validator
    {
        public static bool IsGuid(string value)
        {
            Guid guid;
            return Guid.TryParse(value, out guid);
        }

        public static bool IsEmail(string value)
        {
            return value != null && Regex.IsMatch(value, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }
    }

    /// <summary>Keeps values in HttpRuntime's cache.</summary>
    public class CacheHelper
    {
        public object GetCache(string key)
        {
            return HttpRuntime.Cache.Get(key);
        }

        /// <summary>Caches the value until one of the files changes.</summary>
        public void AddCacheFilesDependency(string key, object value, string[] files)
        {
            HttpRuntime.Cache.Insert(key, value, new CacheDependency(files));
        }
    }
}

namespace Hxj.Common.VerifyCode
{
    public class VerifyCodeHelper
    {
        private const string Chars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
        private static readonly Random random = new Random();

        /// <summary>The code drawn on the last image.</summary>
        public string VerifyCodeText { get; private set; }

        /// <summary>Draws a new random code of four characters.</summary>
        public Bitmap GetneralCodeImage()
        {
            var code = new char[4];
            lock (random)
                for (int i = 0; i < code.Length; i++)
                    code[i] = Chars[random.Next(Chars.Length)];
            VerifyCodeText = new string(code);
            var bitmap = new Bitmap(60, 22);
            using (var g = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold))
            {
                g.Clear(Color.White);
                g.DrawString(VerifyCodeText, font, Brushes.DarkBlue, 3, 2);
            }
            return bitmap;
        }
    }
}
