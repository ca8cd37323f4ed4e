/*
 * Turns an XlsIO rich text string into XAML rich text. ConvertRichTextToBlocks walks the
 * characters and uses IsFormatSame to group neighbouring characters that have equal fonts into
 * runs. AppendFormat gives each run the font's bold, italic, family, color and zoom-scaled size.
 * Underlined runs are wrapped in an Underline element. All runs of a non-empty text go into one
 * Paragraph, which is added to the target block's collection after that collection is cleared.
 */
using Syncfusion.XlsIO;
using System.Text;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    /// <summary>
    /// Represents the helper class to convert IRichTextString to blocks of RichTextBox.
    /// </summary>
    public static class RichTextBoxHelper
    {
        /// <summary>
        /// Converts Rich Text string to RichTextBlock.
        /// </summary>
        /// <param name="richText">Rich Text string.</param>
        /// <param name="textblock">RichBox. </param>
        public static BlockCollection ConvertRichTextToBlocks(this SpreadsheetGrid grid, IRichTextString richText, Windows.UI.Xaml.Controls.RichTextBlock textblock)
        {
            // Old blocks are removed first. The returned collection is the same object as
            // textblock.Blocks, so the caller gets back the control's filled content.
            textblock.Blocks.Clear();
            var blockcollection = textblock.Blocks;
            var blocks = new Windows.UI.Xaml.Documents.Paragraph();
            // issameformat marks that the last two characters share a font and were gathered
            // together. isFormatting says whether the current character still needs appending; it
            // is false when the previous step already appended it as the lookahead character.
            bool issameformat = false;
            StringBuilder builder = new StringBuilder();
            bool isFormatting = true;

            // Empty text skips the loop and returns the cleared collection. Example for "abc" in
            // one font: index 0 gathers a and b, index 1 adds c through the second-to-last branch,
            // and one Run "abc" is flushed.
            var charCount = richText.Text.Length;
            for (int charindex = 0; charindex <= charCount - 1; charindex++)
            {
                if (isFormatting)
                    builder.Append(richText.Text[charindex]);
                // This is only true at the second-to-last index. When the last character shares
                // the font, it is gathered now, and the later charindex++ skips it.
                if (charindex + 1 == charCount - 1 && charindex == charCount - 2)
                {
                    if (IsFormatSame(richText.GetFont(charindex), richText.GetFont(charindex + 1)))
                    {
                        builder.Append(richText.Text[charindex + 1]);
                        isFormatting = false;
                        issameformat = true;
                    }
                }
                // Lookahead for a next character that is not the last. Equal fonts extend the run
                // and skip the flush, but a next "\n" ends the run, so the newline begins a new
                // one.
                if (charindex + 1 < charCount - 1 && IsFormatSame(richText.GetFont(charindex), richText.GetFont(charindex + 1)) && !issameformat)
                {
                    if ((richText.Text[charindex+1]).ToString()!="\n")
                    {
                        builder.Append(richText.Text[charindex + 1]);
                        isFormatting = false;
                        continue;
                    }
                }

                // The font is read at the current character, which always lies in the gathered run.
                var font = richText.GetFont(charindex);
                // A differing font or the end of the text flushes the gathered characters as one
                // Run. For underlined fonts, that Run is nested in an Underline.
                if (font.Underline!= ExcelUnderline.None)
                {
                    var underline = new Windows.UI.Xaml.Documents.Underline();
                    Windows.UI.Xaml.Documents.Run underlineText = new Windows.UI.Xaml.Documents.Run();
                    underlineText.Text = builder.ToString();
                    underline.Inlines.Add(AppendFormat(grid, font, underlineText));
                    blocks.Inlines.Add(underline);
                    isFormatting = true;
                    builder.Clear();
                }
                else
                {
                    var normalText = new Windows.UI.Xaml.Documents.Run();
                    normalText.Text = builder.ToString();
                    blocks.Inlines.Add(AppendFormat(grid, richText.GetFont(charindex), normalText));
                    isFormatting = true;
                    builder.Clear();
                }
                // The paragraph is finished only at the end of the text, so all runs share one
                // Paragraph. Setting Margin after Add still affects it because it is the same
                // object.
                if (issameformat || charindex == charCount - 1)
                {
                    blockcollection.Add(blocks);
                    blocks.Margin = new Windows.UI.Xaml.Thickness(0);
                    blocks = new Windows.UI.Xaml.Documents.Paragraph();
                    isFormatting = true;
                    builder.Clear();
                    if (issameformat)
                        charindex++;
                    issameformat = false;
                }
            }
            return blockcollection;
        }


        /// <summary>
        /// Append the format of characters to RichTextBox.
        /// </summary>
        /// <param name="charfont">Char font.</param>
        /// <param name="run">Text to be appended. </param>
        public static Windows.UI.Xaml.Documents.Run AppendFormat(SpreadsheetGrid grid, IFont charfont, Windows.UI.Xaml.Documents.Run run)
        {
            // Bold and italic are only set, never cleared, which relies on a fresh Run. Size is
            // scaled by 1.3 and the zoom factor, so an 11 point font at zoom 1 gives 14.3.
            // Underline is applied by the caller, not here.
            var fontHeight = charfont.Size;
            if (charfont.Bold)
                run.FontWeight = Windows.UI.Text.FontWeights.Bold;
            if (charfont.Italic)
                run.FontStyle = Windows.UI.Text.FontStyle.Italic;

            run.FontFamily = new FontFamily(charfont.FontName);
            // Alpha is fixed at 255, so only the RGB part of the font color is used.
            run.Foreground = new SolidColorBrush(Windows.UI.Color.FromArgb(255, charfont.RGBColor.R, charfont.RGBColor.G, charfont.RGBColor.B));
            run.FontSize = (fontHeight*1.3)*grid.ZoomFactor;
            return run;
        }

        /// <summary>
        /// Comapre two fonts to check if same formatting.
        /// </summary>
        /// <param name="char1">Font char1</param>
        /// <param name="char2">Font char2</param>
        /// <returns>True if the both the values are same.</returns>
        internal static bool IsFormatSame(IFont char1, IFont char2)
        {
            // Starts from the Bold comparison and clears the result on any other differing
            // property, so it returns true only when all eleven compared properties match.
            var isSameFormat = char1.Bold == char2.Bold;
            if (char1.Color != char2.Color)
                isSameFormat = false;
            if (char1.Italic != char2.Italic)
                isSameFormat = false;
            if (char1.RGBColor != char2.RGBColor)
                isSameFormat = false;
            if (char1.Size != char2.Size)
                isSameFormat = false;
            if (char1.Strikethrough != char2.Strikethrough)
                isSameFormat = false;
            if (char1.Subscript != char2.Subscript)
                isSameFormat = false;
            if (char1.Underline != char2.Underline)
                isSameFormat = false;
            if (char1.Superscript != char2.Superscript)
                isSameFormat = false;
            if (char1.VerticalAlignment != char2.VerticalAlignment)
                isSameFormat = false;
            if (char1.FontName != char2.FontName)
                isSameFormat = false;
            return isSameFormat;
        }
    }
}
