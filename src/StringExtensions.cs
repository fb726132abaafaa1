/*
 * String helpers: a Split that takes one string separator, and an RSA round trip that turns text
 * into Base64 with a key held in a named Windows key container.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringExtensions
    {
        public static string[] Split(this string text, string separator, StringSplitOptions options)
        {
            return text.Split(new[] { separator }, options);
        }

        /// <summary>Encrypts with the RSA key kept in the named key container (made on first use), as Base64.</summary>
        public static string EncryptRSA(this string text, string keyContainer)
        {
            // Encrypt and decrypt must be given the same container name. With OAEP padding (the
            // true argument) and a new container's default 1024-bit key, at most 86 UTF-8 bytes
            // fit, and longer text throws.
            using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = keyContainer }))
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
        }

        public static string DecryptRSA(this string text, string keyContainer)
        {
            using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = keyContainer }))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
        }
    }
}
