/*
 * Produces random integers from the cryptographic generator rather than System.Random. Each call
 * fills the shared four-byte buffer, reads it as a signed 32-bit integer and turns negative values
 * positive. The two-argument overload builds on the one-argument one.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Syncfusion.Mvc.Tools
{
    public static class RNG
    {
        /// <summary>
        /// One buffer is shared by every call, and each call overwrites all four bytes before
        /// reading them.
        /// </summary>
        private static byte[] randb = new byte[4];

        /// <summary>
        /// A single generator instance serves all calls for the lifetime of the application domain.
        /// </summary>
        private static RNGCryptoServiceProvider rand = new RNGCryptoServiceProvider();

        /// <summary>
        /// Returns a nonnegative random number.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer greater than or equal to zero and less than <see cref="F:System.Int32.MaxValue"/>.
        /// </returns>
        /// <filterpriority>1</filterpriority>
        public static int Next()
        {
            rand.GetBytes(randb);
            // The four bytes are read as a signed integer, so about half of all draws come out
            // negative before the sign flip below.
            int value = BitConverter.ToInt32(randb, 0);
            if (value < 0) value = -value;
            return value;
        }
        /// <summary>
        /// Returns a nonnegative random number less than the specified maximum.
        /// </summary>
        /// <param name="max">The exclusive upper bound of the random number to be generated. <paramref name="max"/> must be greater than or equal to zero.</param><returns>
        /// A 32-bit signed integer greater than or equal to zero, and less than <paramref name="max"/>; that is, the range of return values ordinarily includes zero but not <paramref name="max"/>.
        /// </returns>
        /// <exception cref="T:System.ArgumentOutOfRangeException"><paramref name="max"/> is less than 0. </exception><filterpriority>1</filterpriority>
        public static int Next(int max)
        {
            rand.GetBytes(randb);
            int value = BitConverter.ToInt32(randb, 0);
            // In C# the remainder takes the sign of value, so a negative draw gives a negative
            // remainder, which the next line flips.
            value = value % (max + 1);
            if (value < 0) value = -value;
            return value;
        }
        /// <summary>
        /// Returns a random number within a specified range.
        /// </summary>
        /// <param name="min">The inclusive lower bound of the random number returned. </param><param name="max">The exclusive upper bound of the random number returned. <paramref name="max"/> must be greater than or equal to <paramref name="minValue"/>. </param><exception cref="T:System.ArgumentOutOfRangeException"><paramref name="minValue"/> is greater than <paramref name="max"/>. </exception><returns>
        /// A 32-bit signed integer greater than or equal to <paramref name="min"/> and less than <paramref name="max"/>; that is, the range of return values includes <paramref name="minValue"/> but not <paramref name="max"/>. If <paramref name="min"/> equals <paramref name="max"/>, <paramref name="min"/> is returned.
        /// </returns>
        /// <filterpriority>1</filterpriority>
        public static int Next(int min, int max)
        {
            // Shifts the one-argument result for a span of max - min up by min; for example, min 5
            // and max 10 call Next(5) and add 5.
            int value =Next(max - min) + min;
            return value;
        }
    }
}
