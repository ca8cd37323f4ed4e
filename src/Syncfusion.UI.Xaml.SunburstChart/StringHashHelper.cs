using Windows.Foundation;
namespace Syncfusion.UI.Xaml.SunburstChart
{
    internal sealed class StringHashHelper
    {
        /// <summary>
        /// Returns a hash code for the specified string using the 
        /// FNV-1a (Fowler/Noll/Vo) algorithm.
        /// </summary>
        internal static uint ComputeStringHash(string s)
        {
            // A null string hashes to zero.
            uint hash = 0;
            if (s != null)
            {
                hash = 0x811c9dc5;
                for (int i = 0; i < s.Length; i++)
                {
                    // Each UTF-16 char is hashed whole, not byte by byte; the product wraps modulo
                    // 2^32 unless checked.
                    hash = (s[i] ^ hash) * 0x1000193;
                }
            }
            return hash;
        }
    }
}
