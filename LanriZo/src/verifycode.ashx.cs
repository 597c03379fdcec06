/*
 * Serves a verification-code image as a GIF and stores its text in a cookie through
 * Common.SetVerifycodeCookie. message.aspx then compares the typed code against that cookie.
 * IsReusable is false, so each request gets a new handler instance.
 */
using System.Web;
using Hxj.Common.VerifyCode;
using System.Drawing.Imaging;

namespace LanriZo
{
    /// <summary>
    /// 验证码
    /// </summary>
    public class verifycode : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            Hxj.Common.VerifyCode.VerifyCodeHelper vch = new VerifyCodeHelper();
            vch.GetneralCodeImage().Dispose();
            using (System.Drawing.Bitmap bitmap = vch.GetneralCodeImage())
            {
                Common.SetVerifycodeCookie(vch.VerifyCodeText);
                // Clears any buffered output so only the GIF bytes are sent.
                context.Response.ClearContent();
                context.Response.ContentType = "image/Gif";
                bitmap.Save(context.Response.OutputStream, ImageFormat.Gif);
            }

        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
