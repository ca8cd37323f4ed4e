using System;
using System.Security.Cryptography;
using System.Configuration;
using System.Text;

namespace Syncfusion.Mvc.Shared
{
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
            byte[] toEncryptArray = Convert.FromBase64String(cipherString);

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

            //the value is the IV (16 bytes), the cipher text and the HMAC-SHA256 of both (32 bytes);
            //a value whose tag does not match is refused before it is decrypted
            int length = toEncryptArray.Length - 32;
            HMACSHA256 hmac = new HMACSHA256(new SHA256CryptoServiceProvider().ComputeHash(keyArray));
            byte[] tag = hmac.ComputeHash(toEncryptArray, 0, length);
            int diff = 0;
            for (int i = 0; i < tag.Length; i++)
                diff |= tag[i] ^ toEncryptArray[length + i];
            if (diff != 0)
                throw new CryptographicException("The value was not encrypted by this application.");

            AesCryptoServiceProvider aes = new AesCryptoServiceProvider();
            //set the secret key for the AES algorithm
            aes.Key = keyArray;
            //mode of operation: CBC, with the IV the value starts with
            aes.Mode = CipherMode.CBC;
            byte[] iv = new byte[16];
            Array.Copy(toEncryptArray, iv, 16);
            aes.IV = iv;
            //padding mode(if any extra byte added)
            aes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = aes.CreateDecryptor();
            //transform the specified region of bytes array to resultArray
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 16, length - 16);
            //Release resources held by the AES Encryptor
            aes.Clear();
            //Return the decrypted data as string
            return UTF8Encoding.UTF8.GetString(resultArray);
        }

        /// <summary>
        /// Method to Encrypt The Values
        /// </summary>
        public static string Encrypt(string toEncrypt, bool useHashing)
        {
            byte[] keyArray;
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

            AesCryptoServiceProvider aes = new AesCryptoServiceProvider();
            //set the secret key for the AES algorithm
            aes.Key = keyArray;
            //mode of operation: CBC, with a new random IV for each value
            aes.Mode = CipherMode.CBC;
            aes.GenerateIV();
            //padding mode(if any extra byte added)
            aes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = aes.CreateEncryptor();
            //transform the specified region of bytes array to cipherArray
            byte[] cipherArray =
              cTransform.TransformFinalBlock(toEncryptArray, 0,
              toEncryptArray.Length);
            //the value is the IV, the cipher text and the HMAC-SHA256 of both, which Decrypt checks
            byte[] resultArray = new byte[16 + cipherArray.Length + 32];
            aes.IV.CopyTo(resultArray, 0);
            cipherArray.CopyTo(resultArray, 16);
            HMACSHA256 hmac = new HMACSHA256(new SHA256CryptoServiceProvider().ComputeHash(keyArray));
            hmac.ComputeHash(resultArray, 0, 16 + cipherArray.Length).CopyTo(resultArray, 16 + cipherArray.Length);
            //Release resources held by the AES Encryptor
            aes.Clear();
            //Return the encrypted data into unreadable string format
            string encrytedValue = Convert.ToBase64String(resultArray, 0, resultArray.Length);
            return encrytedValue.Replace('+', '_');
        }
    }
}
