/*
 * Supplies the two filter-button icons and tells whether a cell is a header cell of the
 * worksheet's auto-filter range. Each icon is read from an embedded resource on first access and
 * cached in a static field for later calls.
 */
using System;
using System.Reflection;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using System.Drawing;
using Syncfusion.XlsIO.Implementation;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    internal static class FilteringHelper
    {
        #region InternalPropeties
        private static Bitmap unFiltered;
        private static Bitmap filtered;
        internal static Bitmap UnFiltered
        {
            get
            {
                if (unFiltered == null)
                {
                    unFiltered = GetBitMap("UnFiltered.png");
                }
                return unFiltered;
            }
        }

        internal static Bitmap Filtered
        {
            get
            {
                if (filtered == null)
                {
                    filtered = GetBitMap("Filtered.png");
                }
                return filtered;
            }
        }

        #endregion

        #region helperMethods
        internal static bool IsFilterApplied(WorksheetImpl worksheet, int rowIndex, int columnIndex)
        {
            // Returns true only when the worksheet has an auto-filter range, the row is that
            // range's first row, and the cell lies inside the range converted to grid coordinates;
            // a null worksheet gives false.
            IRange autoFilterrange = worksheet != null ? worksheet.AutoFilters.FilterRange : null;
            if (worksheet != null && autoFilterrange != null && autoFilterrange.Row == rowIndex &&
                GridExcelHelper.ConvertExcelRangeToGridRange(autoFilterrange).Contains(GridRangeInfo.Cell(rowIndex, columnIndex)))
            {
                return true;
            }
            return false;
        }

        private static Bitmap GetBitMap(string iconName)
        {
            // The resource name is the icons namespace prefix plus the file name, looked up in the
            // assembly that defines Spreadsheet.
            return new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Filtering.Icons." + iconName));
        }
        #endregion
    }
}
