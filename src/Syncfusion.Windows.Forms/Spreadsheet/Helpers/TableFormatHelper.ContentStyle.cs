/*
 * Fills the style of one table body cell. It picks background colors for the table style by
 * workbook version, then chooses light or dark from the cell's row and column offsets and the
 * table's stripe flags. It may override the first and last columns, then sets the font color and
 * passes borders to ApplyTableContentBorders with the same row offset.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.Converter;

namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    public static partial class TableFormatHelper
    {
        #region Internal Methods

        internal static void ApplyTableContentStyle(IListObject table, IStyle excelStyle, IRange excelRange, TableBuiltInStyles tablestyle)
        {
            // Row offset from the table's top row; with a header shown, the first data row gets 1
            // (table at row 5, cell at row 6 gives 1).
            int rowIndex = excelRange.Row - table.Location.Row;

            // Without a header the first body row is the table's top row, so adding 1 keeps its
            // offset at 1 and its stripe parity the same as with a header.
            if (!table.ShowHeaderRow)
                rowIndex = excelRange.Row - table.Location.Row + 1;

            int columnIndex = excelRange.Column - table.Location.Column;

            Color lightColor, darkColor, firstColumnColor;
            bool applyFirstColumnLastColumnStripe;
            // Excel2013 workbooks take colors from GetTableContentBackGround; every other version
            // uses GetTableContentBackGround1.
            if (excelRange.Worksheet.Workbook.Version == ExcelVersion.Excel2013)
                GetTableContentBackGround(tablestyle, out lightColor, out darkColor, out firstColumnColor, out applyFirstColumnLastColumnStripe);
            else
                GetTableContentBackGround1(tablestyle, out lightColor, out darkColor, out firstColumnColor, out applyFirstColumnLastColumnStripe);

            if (table.ShowTableStyleRowStripes && table.ShowTableStyleColumnStripes)
            {

                // With both stripe kinds on, even rows alternate light and dark by column offset,
                // while odd rows are always light.
                if (rowIndex % 2 == 0)
                {
                    excelStyle.Color = columnIndex % 2 == 0 ? lightColor : darkColor;
                }
                else
                {

                    excelStyle.Color = lightColor;

                }
            }
            else
            {
                if (table.ShowTableStyleColumnStripes)
                {
                    excelStyle.Color = columnIndex % 2 == 0 ? lightColor : darkColor;
                }
                else if (table.ShowTableStyleRowStripes)
                {
                    // With row stripes alone, even offsets get dark, so the first data row (offset
                    // 1) is light.
                    excelStyle.Color = rowIndex % 2 == 0 ? darkColor : lightColor;
                }
                else
                {
                    excelStyle.Color = darkColor;
                }
            }

            // The first and last columns take firstColumnColor, or lightColor when it converts to
            // a white brush; the last-column check runs second, so it decides a one-column table.
            if (applyFirstColumnLastColumnStripe)
            {
                if (table.ShowFirstColumn && excelRange.Column == table.Location.Column)
                {
                    SolidBrush firstColumnFillBackground = firstColumnColor.ConvertColorToBrush();

                    excelStyle.Color = firstColumnFillBackground.Color != Color.White ? firstColumnColor : lightColor;
                }
                if (table.ShowLastColumn && excelRange.Column == table.Location.LastColumn)
                {
                    SolidBrush lastColumnFillBackground = firstColumnColor.ConvertColorToBrush();

                    excelStyle.Color = lastColumnFillBackground.Color != Color.White ? firstColumnColor : lightColor;
                }
            }

            Color foreColor;
            if (excelRange.Worksheet.Workbook.Version == ExcelVersion.Excel2013)
                foreColor = GetTableContentForeground(tablestyle);
            else
                foreColor = GetTableContentForeground1(tablestyle);

            excelStyle.Font.RGBColor = foreColor;
            
            // Borders get the same adjusted row offset, so they follow the same row parity as the
            // fill.
            ApplyTableContentBorders(tablestyle, excelStyle, excelRange, table, rowIndex);
        }
        #endregion
    }
}
