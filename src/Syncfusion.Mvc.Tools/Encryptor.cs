/*
 * Encrypts and decrypts short strings with AES, deriving both the cipher key and the HMAC key from
 * the password plus salt. The output layout is 16-byte IV, then ciphertext, then a 32-byte HMAC
 * over the IV and ciphertext.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Symmetric encryption of short texts (captcha codes) under a password and salt; the result is
    /// Base64 text that round-trips through Decrypt with the same password and salt. A random IV leads
    /// it and an HMAC-SHA256 hash ends it, which Decrypt checks before decrypting.
    /// </summary>
    public static class Encryptor
    {
        public static string Encrypt(string plainText, string password, byte[] salt)
        {
            byte[] hashKey;
            using (Aes aes = Create(password, salt, out hashKey))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            using (HMACSHA256 hmac = new HMACSHA256(hashKey))
            {
                byte[] plain = Encoding.UTF8.GetBytes(plainText);
                // The IV comes from the Aes instance and is prepended so Decrypt can reuse it. A
                // 2-byte text pads to one 16-byte block, giving 16 + 16 + 32 = 64 bytes, or 88
                // Base64 characters.
                byte[] cipher = aes.IV.Concat(encryptor.TransformFinalBlock(plain, 0, plain.Length)).ToArray();
                return Convert.ToBase64String(cipher.Concat(hmac.ComputeHash(cipher)).ToArray());
            }
        }

        public static string Decrypt(string cipherText, string password, byte[] salt)
        {
            byte[] hashKey;
            byte[] cipher = Convert.FromBase64String(cipherText);
            using (Aes aes = Create(password, salt, out hashKey))
            using (ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, cipher.Take(16).ToArray()))
            using (HMACSHA256 hmac = new HMACSHA256(hashKey))
            {
                // The hash covers everything except the trailing 32 bytes. Comparison ORs the XOR
                // of every byte pair, so any single differing byte makes difference nonzero and
                // decryption is refused.
                byte[] hash = hmac.ComputeHash(cipher, 0, cipher.Length - 32);
                int difference = 0;
                for (int i = 0; i < hash.Length; i++)
                    difference |= hash[i] ^ cipher[cipher.Length - hash.Length + i];
                if (difference != 0)
                    throw new CryptographicException("The encrypted text has been altered.");
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 16, cipher.Length - 16 - hash.Length));
            }
        }

        private static Aes Create(string password, byte[] salt, out byte[] hashKey)
        {
            // Both keys are SHA-256 of the same bytes, with the HMAC key hashed from the reversed
            // sequence, so the two keys differ while needing only one password.
            byte[] secret = Encoding.UTF8.GetBytes(password).Concat(salt).ToArray();
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(secret);
                hashKey = sha.ComputeHash(secret.Reverse().ToArray());
            }
            return aes;
        }
    }
}
