using System;
using System.Security.Cryptography;
using System.Text;

namespace Peldania.Common
{
    /// <summary>
    /// One-way encoding of the administrator password before it is sent or stored:
    /// the MD5 hash of its UTF-8 bytes as upper-case hex.
    /// </summary>
    public static class EncryptEx
    {
        public static string Encode(string text)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }
    }
}
