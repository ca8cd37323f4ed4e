/*
 * Gives random integers from RNGCryptoServiceProvider by reading four random bytes into an int.
 * The sign is then removed, and the value is reduced modulo an inclusive upper bound when one is
 * given. The ranged overload builds on the bounded one by shifting the result. All calls share one
 * static buffer and one generator instance.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Syncfusion.Web.UI.WebControls.Tools.CaptchaControl
{
    /// <summary>
    /// Represents cryptographic random number generator
    /// </summary>
    public static class RNG
    {
        /// <summary>
        /// Buffer that receives the random bytes
        /// </summary>
        private static byte[] randb = new byte[4];

        /// <summary>
        /// Represents the a instance of secure RandomNumberGenerator 
        /// </summary>
        private static RNGCryptoServiceProvider rand = new RNGCryptoServiceProvider();

        /// <summary>
        /// Returns a positive 4 bytes Random Number
        /// </summary>
        /// <returns>Returns Positive 4 bytes integer</returns>
        public static int Next()
        {
           rand.GetBytes(randb);
           int comp = BitConverter.ToInt32(randb, 0);

            if (comp < 0)
            {
                comp = -comp;
            }

           return comp;
        }

        /// <summary>
        /// Returns a Random Number from zero to user specified max value 
        /// </summary>
        /// <param name="max">user specified max value </param>                      
        /// <returns>Returns Positive up to user specified Max Value</returns>
        public static int Next(int max)
        {
            rand.GetBytes(randb);

            int comp = BitConverter.ToInt32(randb, 0);

            // The remainder lies between -max and max, and the negation below maps it to 0..max.
            // For example, with max 9, -23 % 10 is -3, which becomes 3. A max of -1 makes the
            // divisor zero and throws.
            comp %= (max + 1);

            if (comp < 0)
            {
                comp = -comp;
            }

            return comp;
        }

        /// <summary>
        /// Returns a Random number from user specified min to specified max 
        /// </summary>
        /// <param name="min">user-specified minvalue </param>
        /// <param name="max">user-specified maxvalue </param>
        /// <returns>Returns Positive up to user specified Min and Max Value including the Max value</returns>
        public static int Next(int min, int max)
        {
            // The result falls in min..max inclusive. For example, min 4 and max 8 gives Next(4),
            // which is 0..4, plus 4, which is 4..8.
            int compare = Next(max - min) + min;

            return compare;
        }
    }
}
