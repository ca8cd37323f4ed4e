/*
 * Builds a random captcha string from a caller-supplied character set, or from letters and digits
 * when that set is empty. The length is chosen at random between 4 and the requested maximum, and
 * every character is picked with RNG.
 */
using System;

namespace Syncfusion.Web.UI.WebControls.Tools.CaptchaControl
{
   /// <summary>
   /// Random Text Generator
   /// </summary>
    public static class RandomText
    {
       /// <summary>
        /// Get the Random text from the predefined texts using Secure RandomNumberGenerator
       /// </summary>
       /// <param name="maxlength">Length of Text User wants to Genrate</param>
       /// <param name="captchaChars">User specified customText otherwise its retrieved from default string</param>
       /// <returns></returns>
        public static string Generate(int maxlength, string captchaChars)
        {
            string text = "";
            // An empty set falls back to the default alphabet. A null set throws because Length is
            // read.
            if (captchaChars.Length <= 0)
            {
                captchaChars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            }

            char[] chars = captchaChars.ToCharArray();

            // The maximum is raised to at least 4, so the RNG.Next(4, maxlength) range is never
            // reversed.
            if (maxlength < 4)
            {
                maxlength = 4;
            }

            int randomIndex;

            //for random length of string from the analyzed Character
            int length = RNG.Next(4, maxlength);

            //Random charctes made in to string by analyzing the length
            for (int i = 0; i < length; i++)
            {
                // RNG.Next(n) is inclusive of n, so passing Length - 1 gives a valid index from 0
                // to the last character. A one-character set always gives index 0.
                randomIndex = RNG.Next(chars.Length - 1);

                text += chars[randomIndex].ToString();
            }
            return text;
        }
    }
}
