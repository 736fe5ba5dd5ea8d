using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringHelper
    {
        public static string Left(string s, int n) => s.Substring(0, n);

        public static string Right(string s, int n) => s.Substring(Math.Max(0, s.Length - n));

        /// <summary>The text between start and the first end after it; "" where either is missing.</summary>
        public static string GetBetween(this string s, string start, string end)
        {
            int a = s.IndexOf(start, StringComparison.Ordinal);
            int b = a < 0 ? -1 : s.IndexOf(end, a + start.Length, StringComparison.Ordinal);
            return b < 0 ? "" : s.Substring(a + start.Length, b - a - start.Length);
        }

        /// <summary>RSA with the key pair that the system keeps under the name key; "" is the program's own.</summary>
        public static string EncryptRSA(this string s, string key)
        {
            using (var rsa = Rsa(key)) return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(s), true));
        }

        public static string DecryptRSA(this string s, string key)
        {
            using (var rsa = Rsa(key)) return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(s), true));
        }

        private static RSACryptoServiceProvider Rsa(string key) =>
            new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key == "" ? "Obsalin" : key });
    }
}
