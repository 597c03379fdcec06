/*
 * Sets the request's culture from the saved language before the public page is processed.
 */
using System.Globalization;
using System.Threading;
using System.Web.UI;

namespace LanriZo.Pages
{
    /// <summary>
    /// Base of the public pages: shows them in the saved language.
    /// </summary>
    public class PageBase : Page
    {
        protected override void InitializeCulture()
        {
            string name = "zh-CN";
            switch (Common.GetLanguage())
            {
                case Common.Language.TraditionalChinese:
                    name = "zh-TW";
                    break;
                case Common.Language.English:
                    name = "en";
                    break;
            }
            // CreateSpecificCulture turns "en" into the specific en-US culture; both formatting
            // and resource lookup then use it.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(name);
            base.InitializeCulture();
        }
    }
}
