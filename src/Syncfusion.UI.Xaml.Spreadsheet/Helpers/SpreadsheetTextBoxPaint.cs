/*
 * Measures how much space a cell's text needs and chooses what a cell shows when its text does not
 * fit. MeasureText loads the text and the cell style's alignment, wrapping, font and indent into a
 * thread-shared TextBlock inside a Border. It measures that TextBlock against the grid's visible
 * area, then adjusts the width by a font-based threshold, the indent and, for rotated styles, the
 * rotation. GetDisplayText uses this measurement to shorten a General number to fewer significant
 * digits, or to fill the text with '#' signs. GetFontSize turns font points into zoom-scaled sizes
 * for both methods, and Dispose drops the shared elements for the calling thread.
 */
using Syncfusion.UI.Xaml.Spreadsheet.Converter;
using Syncfusion.XlsIO;
using System;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    public static class SpreadsheetTextBoxPaint
    {
        /// <summary>
        /// Stores text block.
        /// </summary>
        [ThreadStatic]
        private static TextBlock textBlock = new TextBlock();

        /// <summary>
        /// Stores parent border.
        /// </summary>
        [ThreadStatic]
        private static Border parentBorder = new Border();

        /// <summary>
        /// Gets text block width with CellSvize, TextBlock property and extra width.
        /// </summary>
        /// <param name="grid">SpreadsheetGrid instance.</param>
        /// <param name="text">text value</param>
        /// <param name="cellSize">Cell size.</param>
        public static Size MeasureText(this SpreadsheetGrid grid, string text, Size cellSize, IStyle excelStyle,bool textWrapping, bool canAddThresold)
        {
            // Recreates the shared elements on threads where they are null, including after
            // Dispose.
            if (textBlock == null)
                textBlock = new TextBlock();
            if (parentBorder == null)
                parentBorder = new Border();
            if (string.IsNullOrEmpty(text))
                return new Size(0, 0);
            var thresold = 00.00;
            bool textWrap = false;
            bool isTrimmed = false;
            double indentWidth=0.0;
            double marginWidth=0;
            // Whitespace-only text that does not wrap gets an "a" after its last space, so the
            // spaces are measured. isTrimmed later removes a quarter of the font size from the
            // width to account for that added letter.
            if (text.Contains(" ") && string.IsNullOrWhiteSpace(text) && !textWrap && !textWrapping)
            {
                text = text.Insert(text.LastIndexOf(" ") + 1, "a");
                isTrimmed = true;
            }
            textBlock.Text = text;
            // Without a style, the code uses default alignment, Calibri at the workbook's standard
            // size, a fixed 11.2 threshold and a margin of 1.
            if (excelStyle == null)
            {
                textBlock.HorizontalAlignment = Windows.UI.Xaml.HorizontalAlignment.Left;
                textBlock.VerticalAlignment = VerticalAlignment.Bottom;
                textBlock.TextAlignment = TextAlignment.Left;
                textBlock.TextWrapping = textWrapping ? TextWrapping.WrapWholeWords : TextWrapping.NoWrap;
                textBlock.TextTrimming = TextTrimming.None;
                textBlock.FontWeight = FontWeights.Normal;
                textBlock.FontStyle = FontStyle.Normal;
                textBlock.FontSize=grid.GetFontSize(null);
                textBlock.FontFamily = new FontFamily("Calibri");
                thresold = 11.2;
                marginWidth=1;
            }
            else
            {
                textBlock.HorizontalAlignment = excelStyle.ConvertExcelHorizontalAlign();
                textBlock.VerticalAlignment = excelStyle.ConvertExcelVerticalAlign();
                if (excelStyle.WrapText || textWrapping)
                {
                    textBlock.TextWrapping = TextWrapping.WrapWholeWords;
                    textWrap = true;
                }
                textBlock.Foreground = excelStyle.Font.RGBColor.ConvertColorToBrush();
                textBlock.FontStyle = excelStyle.Font.Italic ? FontStyle.Italic : FontStyle.Normal;
                textBlock.FontWeight = excelStyle.Font.Bold ? FontWeights.Bold : FontWeights.Normal;
                textBlock.FontFamily = new FontFamily(excelStyle.Font.FontName.ToString());
                // The threshold is 80% of the scaled font size; for example, 11 points at zoom 1
                // gives 14 and a threshold of 11.2. With a zero size the threshold stays 0 and the
                // font size keeps its previous value.
                if (excelStyle.Font.Size > 0)
                {
                    var fontSize = grid.GetFontSize(excelStyle);
                    textBlock.FontSize = fontSize;
                    thresold = fontSize * 0.80;
                }
                if (excelStyle.IndentLevel > 0)
                {
                    // Each indent level adds 10 units of width.
                    indentWidth = excelStyle.IndentLevel * 10;
                }
            }          
            // Wrapped text is limited to the cell width minus the indent (at least 1) and may grow
            // to the visible row height. Unwrapped text may grow to the visible column width but
            // not beyond the cell height.
            if (textWrapping || textWrap)
            {
                cellSize.Width = (cellSize.Width - indentWidth) > 0 ? cellSize.Width - indentWidth : 1;
                textBlock.MaxWidth = textWrapping ? cellSize.Width : cellSize.Width - marginWidth;
                textBlock.MaxHeight = grid.ScrollRows.ViewSize;
            }
            else
            {
                textBlock.MaxWidth = grid.ScrollColumns.ViewSize;
                textBlock.MaxHeight = cellSize.Height;
            }

            parentBorder.Child = textBlock;
            parentBorder.Measure(new Windows.Foundation.Size(grid.ScrollColumns.ViewSize, grid.ScrollRows.ViewSize));
            var size = parentBorder.DesiredSize;
            // Example: a text 56 wide in a cell 64 wide, with threshold 11.2, differs by 8, so its
            // width becomes 67.2 and it counts as wider than the cell. Wrapped text, padded
            // whitespace text and calls passing canAddThresold false skip this.
            if (Math.Abs(cellSize.Width - size.Width) <= thresold && !textWrap && !isTrimmed && canAddThresold)
                size.Width += thresold;
            if(!textWrap)
                size.Width+=indentWidth;
            if (isTrimmed)
            {
                thresold = grid.GetFontSize(excelStyle) * 0.25;
                size.Width -= thresold;
            }
            // Rotation is ignored while the current cell is being edited. Otherwise a rotated
            // style replaces the width with the cell width before rotating the size.
            if (!grid.CurrentCell.IsEditing)
            {
                double angle = 0;
                if(CanRotateText(excelStyle,out angle))
                {
                    size.Width = cellSize.Width;
                    size = GetRotatedTextSize(excelStyle, size, false);
                }
            }
            return size;
        }

        /// <summary>
        /// Clears only the calling thread's instances; the next MeasureText on that thread creates
        /// new ones.
        /// </summary>
        internal static void Dispose()
        {
            textBlock = null;
            parentBorder = null;
        }

        /// <summary>
        /// Rounds size times 1.3 times zoom; for example, 11 points at zoom 1.5 gives round(21.45)
        /// = 21. A null style uses the workbook's standard font size.
        /// </summary>
        internal static double GetFontSize(this SpreadsheetGrid grid, IStyle excelStyle)
        {
            if(excelStyle!=null)
                return Math.Round((excelStyle.Font.Size * 1.3) * grid.ZoomFactor);
            else return Math.Round((grid.Worksheet.Workbook.StandardFontSize * 1.3) * grid.ZoomFactor);
        }

        internal static string GetDisplayText(this SpreadsheetGrid grid, SpreadsheetColumn column, Size cellSize)
        {
            string displayText = column.DisplayText;
            string numberFormat = column.ExcelRange.NumberFormat;
            // A General-format number that is not a date is first converted by
            // GetExponentialFormatText.
            if (!column.HasDateTime && column.HasNumber && numberFormat.Equals("General") )
            {
                displayText = grid.GetExponentialFormatText(column);
            }
            if (string.IsNullOrEmpty(displayText))
                return displayText;
            // Measured without the threshold, so the text fits when its width does not exceed the
            // cell width.
            if (grid.MeasureText(displayText, cellSize, column.ExcelStyle, false, false).Width <= cellSize.Width)
                return displayText;
            string[] formats;
            double number;
            if (numberFormat.Equals("General") && !column.HasError && !column.HasDateTime)
            {
                // A failed parse leaves number at 0. The loop tries G10 down to G1, then ever
                // shorter '#' strings, and stops at the first one strictly narrower than the cell.
                // If none fits, the result is "#".
                double.TryParse(displayText, out number);
                formats = new string[]{"G10","G9","G8","G7","G6","G5","G4","G3","G2","G1","####","###",
                                       "##","#"};
                for (int i = 0; i < formats.Length; i++)
                {
                    if (i <= 9)
                        displayText = number.ToString(formats[i]);
                    else
                        displayText = formats[i];
                    if (grid.MeasureText(displayText, cellSize, column.ExcelStyle, false, false).Width < cellSize.Width)
                        break;
                }
            }
            else
            {
                // Any other text that does not fit, such as dates, errors or non-General formats,
                // is replaced by as many '#' as it has characters.
                char[] textCharecter = displayText.ToCharArray();
                for (int i = 0; i < textCharecter.Length; i++)
                {
                    textCharecter[i] = '#';
                }
                displayText = new string(textCharecter);
            }
            return displayText;
        }

        internal static bool CanRotateText(IStyle excelStyle, out double angle)
        {
            angle = 0;
            if (excelStyle == null)
                return false;
            int rotation = excelStyle.Rotation;
            if (rotation == 0)
                return false;
            // Rotations up to 90 become negative angles (45 gives -45); larger values are counted
            // from 90 (135 gives 45).
            if(rotation <= 90)
                angle = -rotation;
            else
                angle = rotation - 90;
            return true;
        }

        private static Size GetRotatedTextSize(this IStyle excelStyle, Size textSize, bool shouldCalHeight)
        {
            if (excelStyle == null)
                return textSize;
            int rotation = excelStyle.Rotation;
            if (rotation == 0)
                return textSize;
            // Values above 90 are mapped to a negative angle, but only the absolute value is used
            // below.
            if (rotation > 90)
            {
                rotation = rotation - 90;
                rotation = -rotation;
            }
            double angle = (Math.Abs(rotation) * Math.PI) / 180;
            var textWidth = textSize.Width;
            // Width of the rotated box is w times cos plus h times sin; for example, 100 by 20 at
            // 45 degrees gives about 84.9. A non-positive result keeps the original width, and the
            // height is recomputed only when requested.
            var width = (textWidth * Math.Cos(angle)) + (textSize.Height * Math.Sin(angle));
            textSize.Width = width > 0 ? width : textWidth;
            if (shouldCalHeight)
            {
                var height = (textWidth * Math.Sin(angle)) + (textSize.Height * Math.Cos(angle));
                textSize.Height = height > 0 ? height : textSize.Height;
            }
            return textSize;
        }
    }
}
