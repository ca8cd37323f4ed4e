/*
 * Encrypts and decrypts short UTF-8 text with AES and gives Base64 output. Encrypt and Decrypt
 * both build their Aes through Create, so the same password and salt give the same key and IV on
 * both sides, and text round-trips.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Symmetric encryption of short texts (captcha codes) under a password and salt; the result is
    /// Base64 text that round-trips through Decrypt with the same password and salt.
    /// </summary>
    public static class Encryptor
    {
        public static string Encrypt(string plainText, string password, byte[] salt)
        {
            using (Aes aes = Create(password, salt))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(plainText);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public static string Decrypt(string cipherText, string password, byte[] salt)
        {
            using (Aes aes = Create(password, salt))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                byte[] cipher = Convert.FromBase64String(cipherText);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        private static Aes Create(string password, byte[] salt)
        {
            // The key and IV come from the password's UTF-8 bytes followed by the salt bytes.
            // SHA-256 gives a 32-byte key, which is AES-256. MD5 of the reversed bytes gives the
            // 16 bytes that one AES block needs.
            byte[] secret = Encoding.UTF8.GetBytes(password).Concat(salt).ToArray();
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
                aes.Key = sha.ComputeHash(secret);
            using (MD5 md5 = MD5.Create())
                aes.IV = md5.ComputeHash(secret.Reverse().ToArray());
            return aes;
        }
    }
}
