/*
 * Turns strings into Base64 ciphertext and back with Rijndael. The key and IV are both derived
 * from a password and salt through PasswordDeriveBytes. Decrypt reverses Encrypt only when given
 * the same password and salt. Encrypt returns null on failure, while Decrypt returns an HTML text
 * that shows the stack trace.
 */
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
        /// Encrypts a string using the supplied key. Encryption is done using Rijndael.
        /// </summary>
        /// <param name="clearText">String that must be encrypted.</param>
        /// <param name="password">Password used for encryption.</param>
        /// <param name="salt">Salt that must be used for encryption.</param>
        /// <returns>Encrypted string</returns>
        public static string Encrypt(string clearText, string password, byte[] salt)
        {
            try
            {
                // The text is encoded as UTF-16 (Encoding.Unicode), and Decrypt decodes with the
                // same encoding. Any mismatch would corrupt the text.
                byte[] clearBytes = System.Text.Encoding.Unicode.GetBytes(clearText);

                PasswordDeriveBytes keyValue = new PasswordDeriveBytes(password, salt);

                MemoryStream ms = new MemoryStream();

                Rijndael alg = Rijndael.Create();

                // The key and IV come from one derived byte stream, so their order and sizes (32
                // bytes, then 16) must be the same as in Decrypt.
                alg.Key = keyValue.GetBytes(32); // Setting the 256bit key.
                alg.IV = keyValue.GetBytes(16);  // 128 bit

                CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);

                cs.Write(clearBytes, 0, clearBytes.Length);

                // Closing the stream writes the final padded block into the MemoryStream. Calling
                // ToArray before Close would return incomplete ciphertext.
                cs.Close();

                byte[] encryptedData = ms.ToArray();

                return Convert.ToBase64String(encryptedData);
            }

            catch
            {
                // Any failure, such as a null clearText or password, gives null instead of an
                // exception.
                return null;
            }
        }

        /// <summary>
        /// Decrypts a string using the supplied key. Decryption is done using Rijndael.
        /// </summary>
        /// <param name="cipherText">String that must be Decrypted.</param>
        /// <param name="password">Password used for Decryption.</param>
        /// <param name="salt">Salt that must be used for Decryption.</param>
        /// <returns>Decrypted string</returns>
        public static string Decrypt(string cipherText, string password, byte[] salt)
        {
            try
            {
                // Input that is not valid Base64 throws here and is handled by the catch below.
                byte[] encryptedData = Convert.FromBase64String(cipherText);

                PasswordDeriveBytes keyValue = new PasswordDeriveBytes(password, salt);

                MemoryStream ms = new MemoryStream();

                Rijndael alg = Rijndael.Create();

                alg.Key = keyValue.GetBytes(32);
                alg.IV = keyValue.GetBytes(16);

                CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);

                cs.Write(encryptedData, 0, encryptedData.Length);

                // Close finishes decryption and checks the padding. A wrong password or salt
                // usually throws at this point.
                cs.Close();

                byte[] decryptedBytes = ms.ToArray();

                return System.Text.Encoding.Unicode.GetString(decryptedBytes);
            }
            catch(Exception one)
            {
                // The failure result is a non-null HTML string, so callers cannot test for null to
                // find a failed decrypt.
                return "<b>Stack Trace:</b></br><br/> "+one.StackTrace;
            }
        }

    }
}
