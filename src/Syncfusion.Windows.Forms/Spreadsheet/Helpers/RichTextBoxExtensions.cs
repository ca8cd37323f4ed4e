using System;
using System.Drawing;
using Syncfusion.WinForms.Core;

namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    /// <summary>
    /// Drawing of the rich text of a cell.
    /// </summary>
    internal static class RichTextBoxExtensions
    {
        /// <summary>
        /// Draws the rich text of the box into a rectangle of a device context.
        /// </summary>
        internal static void Draw(this RichTextBoxExt richTextBox, IntPtr hdc, Rectangle rect)
        {
            richTextBox.DrawRichText(hdc, rect);
        }
    }
}
