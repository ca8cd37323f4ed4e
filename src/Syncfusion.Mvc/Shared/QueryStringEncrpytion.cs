/*
 * Encrypts and decrypts query-string values with TripleDES in ECB mode and PKCS7 padding, keyed
 * from a fixed string. Encrypt returns Base64 with '+' swapped for '_', and Decrypt reverses both
 * steps, so a value round-trips only when both calls use the same useHashing flag. With hashing,
 * the key is the SHA-256 of the key string cut to 24 bytes. Without hashing, the string's raw
 * UTF-8 bytes are used, and TripleDES accepts those only at 16 or 24 bytes.
 */
using System;
using System.Security.Cryptography;
using System.Configuration;
using System.Text;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// MvcResourceManager relies on this pair to hide image resource paths inside the "r" query
    /// value and to read them back.
    /// </summary>
    public class QueryStringEncrpytion
    {
        /// <summary>
        /// Key to Decrypt and Encrypy the string
        /// </summary>
        private static string key = "RESOURCE_KEY_PLACEHOLDER";

        /// <summary>
        /// Method to Decrypt the Values
        /// </summary>
        public static string Decrypt(string cipherString, bool useHashing)
        {
            // Restoring '+' characters that were replaced with '_' since + is a reserved symbol in Querystring
            cipherString = cipherString.Replace('_', '+');
            
            byte[] keyArray;
            // Malformed Base64 throws FormatException. Only '_' is mapped back, so '/' and '='
            // must arrive unchanged.
            byte[] toEncryptArray = Convert.FromBase64String(cipherString);

            System.Configuration.AppSettingsReader settingsReader = new AppSettingsReader();

            if (useHashing)
            {
                //if hashing was used get the hash code with regards to your key
                SHA256CryptoServiceProvider hashSha256 = new SHA256CryptoServiceProvider();
                keyArray = hashSha256.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
                //release any resource held by the SHA256CryptoServiceProvider

                hashSha256.Clear();
                // The 32-byte SHA-256 digest is cut to 24 bytes, the largest key size TripleDES
                // accepts.
                Array.Resize(ref keyArray, 24);
            }
            else
            {
                //if hashing was not implemented get the byte code of the key
                keyArray = UTF8Encoding.UTF8.GetBytes(key);
            }

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            //set the secret key for the tripleDES algorithm
            tdes.Key = keyArray;
            //mode of operation. there are other 4 modes. We choose ECB(Electronic code Book)
            tdes.Mode = CipherMode.ECB;
            //padding mode(if any extra byte added)
            tdes.Padding = PaddingMode.PKCS7;

            // TransformFinalBlock throws CryptographicException when the padding does not check
            // out, for example when the input was altered.
            ICryptoTransform cTransform = tdes.CreateDecryptor();
            //transform the specified region of bytes array to resultArray
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            //Release resources held by TripleDes Encryptor
            tdes.Clear();
            //Return the decrypted data as string
            return UTF8Encoding.UTF8.GetString(resultArray);
        }

        /// <summary>
        /// Method to Encrypt The Values
        /// </summary>
        public static string Encrypt(string toEncrypt, bool useHashing)
        {
            byte[] keyArray;
            // The plaintext is UTF-8 encoded, so Decrypt's UTF-8 decoding returns the same string.
            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);

            System.Configuration.AppSettingsReader settingsReader = new AppSettingsReader();

            if (useHashing)
            {
                //if hashing was used get the hash code with regards to your key
                SHA256CryptoServiceProvider hashSha256 = new SHA256CryptoServiceProvider();
                keyArray = hashSha256.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
                //release any resource held by the SHA256CryptoServiceProvider

                hashSha256.Clear();
                Array.Resize(ref keyArray, 24);
            }
            else
            {
                //if hashing was not implemented get the byte code of the key
                keyArray = UTF8Encoding.UTF8.GetBytes(key);
            }

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            //set the secret key for the tripleDES algorithm
            tdes.Key = keyArray;
            //mode of operation. there are other 4 modes. 
            //We choose ECB(Electronic code Book)

            tdes.Mode = CipherMode.ECB;
            //padding mode(if any extra byte added)
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateEncryptor();
            //transform the specified region of bytes array to resultArray
            byte[] resultArray =
              cTransform.TransformFinalBlock(toEncryptArray, 0,
              toEncryptArray.Length);
            //Release resources held by TripleDes Encryptor
            tdes.Clear();
            //Return the encrypted data into unreadable string format
            string encrytedValue = Convert.ToBase64String(resultArray, 0, resultArray.Length);
            // '_' is not in the Base64 alphabet, so swapping it for '+' can be reversed exactly;
            // for example, "ab+c" becomes "ab_c".
            return encrytedValue.Replace('+', '_');
        }
    }
}
