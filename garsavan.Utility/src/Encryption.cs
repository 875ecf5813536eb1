using System.Security.Cryptography;
using System.Text;

namespace garsavan.Utility
{
    public class Encryption
    {
        /// <summary>
        /// The MD5 of the text's UTF-8 bytes as 32 upper-case hex digits.
        /// </summary>
        public static string md5(string s)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(s)))
                    sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }
    }

    /// <summary>
    /// Password hashing of the older desktop login: the same hash as Encryption.md5, so both
    /// logins accept the same stored password.
    /// </summary>
    public class StringSecurity
    {
        public static string GetString(string s)
        {
            return Encryption.md5(s);
        }
    }
}
