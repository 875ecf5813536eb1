using System.Security.Cryptography;
using System.Text;

namespace garsavan.Utility
{
    /// <summary>
    /// AES-256 with a fixed IV, so the same text and key always give the same bytes (stored card
    /// numbers are looked up by their encrypted form). The text is padded with at least one '\0',
    /// which the callers cut at after decrypting.
    /// </summary>
    public class AESEncryption
    {
        public static byte[] AESEncrypt(string plain, string key)
        {
            byte[] text = Encoding.UTF8.GetBytes(plain);
            byte[] padded = new byte[(text.Length / 16 + 1) * 16];
            text.CopyTo(padded, 0);
            using (Aes aes = Create(key))
                return aes.CreateEncryptor().TransformFinalBlock(padded, 0, padded.Length);
        }

        public static byte[] AESDecrypt(byte[] cipher, string key)
        {
            using (Aes aes = Create(key))
                return aes.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length);
        }

        private static Aes Create(string key)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            aes.IV = new byte[16];
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.None;
            return aes;
        }
    }
}
