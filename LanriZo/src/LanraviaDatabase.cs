using Hxj.Data;

namespace LanriZo
{
    /// <summary>
    /// The database session on the site's connection string.
    /// </summary>
    public class LanraviaDatabase
    {
        public static readonly DbSession Default = new DbSession("LanraviaConnectionString");
    }
}
