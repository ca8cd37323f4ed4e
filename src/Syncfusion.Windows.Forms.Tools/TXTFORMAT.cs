/*
 * Holds one shared TextFormatFlags set: tabs expand, lines break at words, the last word gets an
 * ellipsis, no padding.
 */
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    abstract internal class TXTFORMAT
    {
        public const TextFormatFlags COMMON = TextFormatFlags.ExpandTabs | TextFormatFlags.WordBreak
                                                | TextFormatFlags.WordEllipsis | TextFormatFlags.NoPadding;
    }
}
