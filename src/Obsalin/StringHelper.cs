/*
 * String helpers: length-clamped Left and Right, the text between two markers, a Split overload
 * taking one string separator, and RSA encryption to Base64. The RSA key lives in a persisted
 * named key container, so text encrypted in one run can be decrypted in a later one.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringHelper
    {
        /// <summary>
        /// Chosen when the key argument is null or empty.
        /// </summary>
        private const string DefaultKeyContainer = "Obsalin";

        public static string Left(string s, int length)
        {
            // A length beyond the string returns the whole string.
            return s.Substring(0, Math.Min(length, s.Length));
        }

        public static string Right(string s, int length)
        {
            // Example: ("abcdef", 2) gives "ef", and a length of 10 gives "abcdef".
            return s.Substring(s.Length - Math.Min(length, s.Length));
        }

        public static string GetBetween(string s, string start, string end)
        {
            int from = s.IndexOf(start, StringComparison.Ordinal);
            if(from < 0) return "";
            from += start.Length;
            int to = s.IndexOf(end, from, StringComparison.Ordinal);
            // Example "a[b]c": from = 1 + 1 = 2 and to = 3, giving "b"; if either marker is
            // missing, the result is "".
            return to < 0 ? "" : s.Substring(from, to - from);
        }

        public static string[] Split(this string s, string separator, StringSplitOptions options)
        {
            return s.Split(new[] { separator }, options);
        }

        public static string EncryptRSA(this string s, string key)
        {
            // false selects PKCS#1 v1.5 padding; the input can be at most a little shorter than
            // the key's size in bytes.
            using(var rsa = Rsa(key)) return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(s), false));
        }

        public static string DecryptRSA(this string s, string key)
        {
            using(var rsa = Rsa(key)) return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(s), false));
        }

        private static RSACryptoServiceProvider Rsa(string key)
        {
            var csp = new CspParameters { KeyContainerName = string.IsNullOrEmpty(key) ? DefaultKeyContainer : key };
            // The first use creates a key pair in the container, and PersistKeyInCsp keeps it
            // there for later decryption.
            return new RSACryptoServiceProvider(csp) { PersistKeyInCsp = true };
        }
    }
}
