/*
 * Static table helpers for the spreadsheet. They test whether a grid range overlaps any table on
 * the active sheet and whether a cell lies on a table's top row, and they reset a style's
 * alignment, font, fill and borders to plain defaults.
 */
using System.Drawing;
using System.Linq;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    public static partial class TableFormatHelper
    {
        internal static bool IsRangeIntersectWithTable(Spreadsheet spreadsheet, GridRangeInfo rangeInfo)
        {
            var listObjects = spreadsheet.ActiveSheet.ListObjects;
            if (listObjects.Count > 0)
            {
                // Each table's Excel location is converted to a grid range before the overlap
                // test, and the result is true at the first overlap.
                return listObjects.Any(table => 
                rangeInfo.IntersectsWith(GridExcelHelper.ConvertExcelRangeToGridRange(table.Location)));
            }
            return false;
        }

        internal static bool IsHeader(SpreadsheetGrid grid, IListObjects listobjects, IRange range)
        {
            foreach (var list in listobjects)
            {
                // Only the top row of a table's location counts, whatever ShowHeaderRow says, and
                // one matching table is enough.
                if (range.Row == list.Location.Row && range.Column >= list.Location.Column
                    && range.Column <= list.Location.LastColumn)
                {
                    return true;
                }
            }
            return false;
        }

        internal static void ClearStyles(IStyle TableStyle)
        {
            TableStyle.HorizontalAlignment = ExcelHAlign.HAlignGeneral;
            TableStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
            TableStyle.WrapText = false;
            TableStyle.IndentLevel = 0;
            TableStyle.ShrinkToFit = false;
            // The fill is reset to white and the font to black, regular weight and not underlined.
            TableStyle.ColorIndex = ExcelKnownColors.White;
            TableStyle.Font.Color = ExcelKnownColors.Black;
            TableStyle.Font.Bold = false;
            TableStyle.Font.Italic = false;
            TableStyle.Font.Underline = ExcelUnderline.None;
            TableStyle.Borders.LineStyle = ExcelLineStyle.None;
        }
    }
}
