/*
 * Reads and writes the site settings stored in ~/config/websiteconfig.xml. Get returns a config
 * object from the shared cache; on a miss it loads one with LoadXml and caches it with a
 * dependency on the XML file's path. Set rewrites each setting's element as a CDATA section and
 * saves the file. config is a plain holder with one string property per setting; the MSN entry is
 * split into a name attribute and the element's text.
 */
using System.Xml;
using System.Web;

using Hxj.Common;
using LanriZo.Model;

namespace LanriZo
{
    public class configHelper
    {
        /// <summary>
        /// Resolved once, when the class is first used, through HttpContext.Current, so that first
        /// use must happen during a request.
        /// </summary>
        static string configpath = System.Web.HttpContext.Current.Server.MapPath("~/config/websiteconfig.xml");
        static object lockObj = new object();
        public static config Get()
        {

            config configInfo = Common.DefaultCache.GetCache("website_config_xml") as config;
            if (null == configInfo)
            {
                lock (lockObj)
                {
                    if (null == configInfo)
                    {
                        configInfo = LoadXml();
                        Common.DefaultCache.AddCacheFilesDependency("website_config_xml", configInfo,
                            new string[] { configpath });
                    }
                }
            }
            return configInfo;
        }

        public static void Set(config configInfo)
        {
            // Set edits the existing document, so every tag must already exist; a missing tag
            // makes Item(0) null and the call throws.
            XmlDocument doc = new XmlDocument();
            doc.Load(configpath);
            // CDATA keeps characters such as < and & as literal text instead of markup.
            XmlCDataSection cdata = doc.CreateCDataSection(configInfo.Copyright);
            XmlNode node = doc.GetElementsByTagName("copyright").Item(0);
            // RemoveAll clears both child nodes and attributes before the new value is appended.
            node.RemoveAll();
            node.AppendChild(cdata);

            cdata = doc.CreateCDataSection(configInfo.Email);
            node = doc.GetElementsByTagName("email").Item(0);
            node.RemoveAll();
            node.AppendChild(cdata);

            cdata = doc.CreateCDataSection(configInfo.Fax);
            node = doc.GetElementsByTagName("fax").Item(0);
            node.RemoveAll();
            node.AppendChild(cdata);

            cdata = doc.CreateCDataSection(configInfo.Phone);
            node = doc.GetElementsByTagName("phone").Item(0);
            node.RemoveAll();
            node.AppendChild(cdata);

            cdata = doc.CreateCDataSection(configInfo.Websitename);
            node = doc.GetElementsByTagName("websitename").Item(0);
            node.RemoveAll();
            node.AppendChild(cdata);

            cdata = doc.CreateCDataSection(configInfo.Msnurl);
            node = doc.GetElementsByTagName("msn").Item(0);
            node.RemoveAll();
            node.AppendChild(cdata);

            // The name attribute is added again here because RemoveAll above also removed the msn
            // element's attributes.
            XmlAttribute attr = doc.CreateAttribute("name");
            attr.Value = configInfo.Msn;
            node.Attributes.Append(attr);

            cdata = doc.CreateCDataSection(configInfo.Logo);
            node = doc.GetElementsByTagName("logo").Item(0);
            node.RemoveAll();
            node.AppendChild(cdata);

            // Overwrites the file that the cached copy in Get depends on.
            doc.Save(configpath);
        }

        public static config LoadXml()
        {
            config configInfo = new config();
            XmlDocument doc = new XmlDocument();
            doc.Load(configpath);

            // Each setting comes from the first element with that tag anywhere in the document;
            // InnerText returns CDATA contents unwrapped.
            configInfo.Copyright = doc.GetElementsByTagName("copyright").Item(0).InnerText;

            configInfo.Email = doc.GetElementsByTagName("email").Item(0).InnerText;

            configInfo.Fax = doc.GetElementsByTagName("fax").Item(0).InnerText;

            // The msn element must carry a name attribute, or Attributes["name"] is null and
            // loading throws.
            configInfo.Msn = doc.GetElementsByTagName("msn").Item(0).Attributes["name"].Value;
            configInfo.Msnurl = doc.GetElementsByTagName("msn").Item(0).InnerText;

            configInfo.Phone = doc.GetElementsByTagName("phone").Item(0).InnerText;

            configInfo.Websitename = doc.GetElementsByTagName("websitename").Item(0).InnerText;

            configInfo.Logo = doc.GetElementsByTagName("logo").Item(0).InnerText;

            return configInfo;
        }
    }
    /// <summary>
    /// A plain holder with one string per site setting; values stay null until LoadXml or a caller
    /// sets them.
    /// </summary>
    public  class config
    {
        private string copyright;

        public string Copyright
        {
            get { return this.copyright; }
            set { this.copyright = value; }
        }
        private string websitename;

        public string Websitename
        {
            get { return websitename; }
            set { websitename = value; }
        }
        /// <summary>
        /// Msn holds the msn element's name attribute, while Msnurl holds the same element's text.
        /// </summary>
        private string msn;

        public string Msn
        {
            get { return msn; }
            set { msn = value; }
        }
        private string msnurl;

        public string Msnurl
        {
            get { return msnurl; }
            set { msnurl = value; }
        }
        private string email;

        public string Email
        {
            get { return email; }
            set { email = value; }
        }
        private string phone;

        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }
        private string fax;

        public string Fax
        {
            get { return fax; }
            set { fax = value; }
        }
        private string logo;

        public string Logo
        {
            get { return logo; }
            set { logo = value; }
        }
    }
}
