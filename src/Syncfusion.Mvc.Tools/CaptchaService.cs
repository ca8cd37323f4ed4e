using Syncfusion.Mvc.Shared;
using System;
using System.Web;

namespace Syncfusion.Mvc.Tools
{
    public abstract class CaptchaService
    {
        #region ValidateImage
        /// <summary>
        /// Return true if the actual text is exactly equal to the expected text; a challenge is passed once only
        /// </summary>
        /// <param name="expectedText">The expected text.</param>
        /// <param name="actualText">The actual text.</param>
        public static bool IsValid(string expectedText, string actualText)
        {
            string captchaString = Encryptor.Decrypt(expectedText, "ENCRYPTION_KEY_PLACEHOLDER", Convert.FromBase64String("AAAAAAAA"));
            //A challenge is answered once only: the first right answer takes off its record
            if (captchaString == actualText && HttpRuntime.Cache.Remove("Captcha:" + expectedText) != null) return true;
            return false;
        }
        
        /// <summary>
        /// Return true if the actual text is equal to the expected text; a challenge is passed once only
        /// </summary>
        /// <param name="expectedText">The expected text.</param>
        /// <param name="actualText">The actual text.</param>
        /// <param name="caseSensitive">Is the comparison meant to be case-sensitive?</param>
        public static bool IsValid(string expectedText, string actualText, bool caseSensitive)
        {
            string captchaString = Encryptor.Decrypt(expectedText, "ENCRYPTION_KEY_PLACEHOLDER", Convert.FromBase64String("AAAAAAAA"));
            //A challenge is answered once only: the first right answer takes off its record
            if (caseSensitive)
            {
                if (captchaString == actualText && HttpRuntime.Cache.Remove("Captcha:" + expectedText) != null) return true;
                return false;
            }
            if (captchaString.ToLowerInvariant() == actualText.ToLowerInvariant() && HttpRuntime.Cache.Remove("Captcha:" + expectedText) != null) return true;
            return false;
        }
        #endregion
    }
}
