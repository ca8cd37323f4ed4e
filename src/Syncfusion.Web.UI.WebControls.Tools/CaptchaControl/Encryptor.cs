using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Syncfusion.Web.UI.WebControls.Tools.CaptchaControl
{
    /// <summary>
    /// Encrypts/Decrypts Strings/Text
    /// </summary>
    public static class Encryptor
    {
        /// <summary>
        /// Encrypts a string using the supplied key. Encryption is done using Rijndael with a random IV,
        /// which leads the result, and the whole is signed with HMAC-SHA256, whose hash ends it.
        /// </summary>
        /// <param name="clearText">String that must be encrypted.</param>
        /// <param name="password">Password used for encryption.</param>
        /// <param name="salt">Salt that must be used for encryption.</param>
        /// <returns>Encrypted string</returns>
        public static string Encrypt(string clearText, string password, byte[] salt)
        {
            try
            {
                byte[] clearBytes = System.Text.Encoding.Unicode.GetBytes(clearText);

                Rfc2898DeriveBytes keyValue = new Rfc2898DeriveBytes(password, salt);

                MemoryStream ms = new MemoryStream();

                Rijndael alg = Rijndael.Create();

                alg.Key = keyValue.GetBytes(32); // Setting the 256bit key.
                ms.Write(alg.IV, 0, 16);  // the random 128 bit IV

                CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);

                cs.Write(clearBytes, 0, clearBytes.Length);

                cs.Close();

                byte[] encryptedData = ms.ToArray();
                byte[] hash = new HMACSHA256(keyValue.GetBytes(32)).ComputeHash(encryptedData);
                Array.Resize(ref encryptedData, encryptedData.Length + hash.Length);
                hash.CopyTo(encryptedData, encryptedData.Length - hash.Length);

                return Convert.ToBase64String(encryptedData);
            }

            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Decrypts a string using the supplied key. Decryption is done using Rijndael, once the
        /// HMAC-SHA256 hash that ends the text shows it unaltered; the IV leads the text.
        /// </summary>
        /// <param name="cipherText">String that must be Decrypted.</param>
        /// <param name="password">Password used for Decryption.</param>
        /// <param name="salt">Salt that must be used for Decryption.</param>
        /// <returns>Decrypted string</returns>
        public static string Decrypt(string cipherText, string password, byte[] salt)
        {
            try
            {
                byte[] encryptedData = Convert.FromBase64String(cipherText);

                Rfc2898DeriveBytes keyValue = new Rfc2898DeriveBytes(password, salt);

                MemoryStream ms = new MemoryStream();

                Rijndael alg = Rijndael.Create();

                alg.Key = keyValue.GetBytes(32);
                byte[] hash = new HMACSHA256(keyValue.GetBytes(32)).ComputeHash(encryptedData, 0, encryptedData.Length - 32);
                int difference = 0;
                for (int i = 0; i < hash.Length; i++)
                    difference |= hash[i] ^ encryptedData[encryptedData.Length - hash.Length + i];
                if (difference != 0)
                    throw new CryptographicException("The encrypted text has been altered.");
                byte[] iv = new byte[16];
                Array.Copy(encryptedData, iv, 16);
                alg.IV = iv;

                CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);

                cs.Write(encryptedData, 16, encryptedData.Length - 16 - hash.Length);

                cs.Close();

                byte[] decryptedBytes = ms.ToArray();

                return System.Text.Encoding.Unicode.GetString(decryptedBytes);
            }
            catch(Exception one)
            {
                return "<b>Stack Trace:</b></br><br/> "+one.StackTrace;
            }
        }

    }
}
