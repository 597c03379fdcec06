using System.Security.Cryptography;
using System.Text;

namespace ConstName
{
    /// <summary>
    /// Hashes back-office passwords with the user's salt.
    /// </summary>
    public class Password
    {
        /// <summary>The MD5 of the password followed by the salt, as upper-case hex.</summary>
        public static string Encode(string password, string salt)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(password + salt));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                    sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }
    }
}
