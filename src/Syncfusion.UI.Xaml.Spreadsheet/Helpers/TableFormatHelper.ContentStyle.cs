/*
 * Sets the fill and font colours of one table body cell from the table's built-in style and its
 * stripe and first/last-column options, writing them into the given style. The cell's row and
 * column offsets within the table choose between two stripe colours. The colour lookups used
 * depend on whether the workbook is Excel 2013. Borders are then applied with the same row offset.
 */
using System;
using Syncfusion.UI.Xaml.Spreadsheet.Converter;
using Syncfusion.XlsIO;
using Windows.UI;
using Color = Windows.UI.Color;

namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    public static partial class TableFormatHelper
    {

        internal static void ApplyTableContentStyle(IListObject table, IStyle excelStyle, IRange excelRange, TableBuiltInStyles tablestyle)
        {
            bool isWhiteTheme;
            // Offsets are measured from the table's top-left cell; without a header row one is
            // added, so the first data row is always 1, e.g. a table at row 3 with a header and a
            // cell at row 4 give 1.
            var currentRow = excelRange.Row - table.Location.Row;
           
            if (!table.ShowHeaderRow)
            {
                currentRow = excelRange.Row - table.Location.Row + 1;
            }
            var currentColumn = excelRange.Column - table.Location.Column;
            Color rowFirstColor;
            Color rowSecondColor;
            Color firstAndLastColumnColor;
            // Excel 2013 workbooks take colours from one pair of lookups; every other version uses
            // the methods suffixed 1.
            if (excelRange.Worksheet.Workbook.Version == ExcelVersion.Excel2013)
            {
                GetTableContentBackGround(tablestyle, out rowFirstColor, out rowSecondColor, out firstAndLastColumnColor, out isWhiteTheme);
            }
            else
            {
                GetTableContentBackGround1(tablestyle, out rowFirstColor, out rowSecondColor, out firstAndLastColumnColor, out isWhiteTheme);
            }
            // With both stripe kinds, odd rows take the first colour, and even rows alternate by
            // column, with even columns taking the first colour.
            if (table.ShowTableStyleRowStripes && table.ShowTableStyleColumnStripes)
            {
                if (currentRow % 2 == 0)
                {
                    excelStyle.Color = currentColumn % 2 == 0 ? rowFirstColor : rowSecondColor;
                }
                else
                    excelStyle.Color = rowFirstColor;
            }

            else if (table.ShowTableStyleColumnStripes)
            {
                excelStyle.Color = currentColumn % 2 == 0 ? rowFirstColor : rowSecondColor;
            }
            else if (table.ShowTableStyleRowStripes)
            {
                // Odd rows, including the first data row at offset 1, take the first colour.
                excelStyle.Color = currentRow % 2 == 0 ? rowSecondColor : rowFirstColor;
            }
            else
            {
                excelStyle.Color = rowSecondColor;
            }

            // Edge columns are recoloured only for white themes; an edge colour that is white,
            // compared through its brush, falls back to the first stripe colour.
            if (isWhiteTheme && table.ShowFirstColumn && excelRange.Column == table.Location.Column)
            {
                var background = firstAndLastColumnColor.ConvertColorToBrush();
                excelStyle.Color = background.Color != Colors.White ? firstAndLastColumnColor : rowFirstColor;
            }
            if (isWhiteTheme && table.ShowLastColumn && excelRange.Column == table.Location.LastColumn)
            {
                var background = firstAndLastColumnColor.ConvertColorToBrush();
                excelStyle.Color = background.Color != Colors.White ? firstAndLastColumnColor : rowFirstColor;
            }
            Color contentForeground;
            if (excelRange.Worksheet.Workbook.Version == ExcelVersion.Excel2013)
            {
                contentForeground = GetTableContentForeground(tablestyle);
            }
            else
            {
                contentForeground = GetTableContentForeground1(tablestyle);
            }
            excelStyle.Font.RGBColor = contentForeground;
            // Borders get the same row offset, so the header adjustment above carries into them.
            ApplyTableContentBorders(tablestyle, excelStyle, excelRange, table, currentRow);
        }
    }
}
