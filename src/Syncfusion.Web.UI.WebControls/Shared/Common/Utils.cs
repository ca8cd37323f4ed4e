/*
 * Bit helpers for Huffman coding: a code-length order table and a nibble-lookup bit reversal.
 */
namespace Syncfusion.Web.UI.WebControls.Shared.Common
{
    public class Utils
    {
        private static readonly byte[] DEF_REVERSE_BITS = {0x0, 0x8, 0x4, 0xc, 0x2, 0xa, 0x6, 0xe,
                                                 0x1, 0x9, 0x5, 0xd, 0x3, 0xb, 0x7, 0xf};

        public static readonly int[] DEF_HUFFMAN_DYNTREE_CODELENGTHS_ORDER = { 16, 17, 18, 0, 8, 7, 9, 6, 
                    10, 5, 11, 4, 12, 3, 13, 2, 14, 1, 15};

        /// <summary>
        /// Looks up each nibble and moves it to the mirrored nibble position; value must lie in
        /// 0..0xFFFF because the top nibble is unmasked.
        /// </summary>
        public static short BitReverse(int value)
        {
            return (short)((DEF_REVERSE_BITS[(value) & 0xF] << 12) |
                         (DEF_REVERSE_BITS[(value >> 4) & 0xF] << 8) |
                         (DEF_REVERSE_BITS[(value >> 8) & 0xF] << 4) |
                         (DEF_REVERSE_BITS[(value >> 12)]));
        }

    }
    
    
}
