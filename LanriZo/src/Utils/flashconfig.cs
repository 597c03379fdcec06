using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Xml.Serialization;

namespace LanriZo.Utils
{
    /// <summary>
    /// The home page slideshow: its autoplay time and its slides.
    /// </summary>
    public class flashconfig
    {
        public int AutoPlayTime { get; set; }
        public List<flashconfigitem> Items { get; set; }
    }

    /// <summary>
    /// One slide; slides sort by Id.
    /// </summary>
    public class flashconfigitem : IComparable<flashconfigitem>
    {
        public int Id { get; set; }
        public string Link { get; set; }
        public string Item_url { get; set; }

        public int CompareTo(flashconfigitem other)
        {
            return Id.CompareTo(other.Id);
        }
    }

    /// <summary>
    /// Reads and writes the slideshow settings in ~/config/flashconfig.xml.
    /// </summary>
    public class flashconfigHelper
    {
        static XmlSerializer serializer = new XmlSerializer(typeof(flashconfig));

        static string ConfigPath
        {
            get { return HttpContext.Current.Server.MapPath("~/config/flashconfig.xml"); }
        }

        public static flashconfig Load()
        {
            using (FileStream stream = File.OpenRead(ConfigPath))
                return (flashconfig)serializer.Deserialize(stream);
        }

        public static void Set(flashconfig config)
        {
            using (FileStream stream = File.Create(ConfigPath))
                serializer.Serialize(stream, config);
        }
    }
}
