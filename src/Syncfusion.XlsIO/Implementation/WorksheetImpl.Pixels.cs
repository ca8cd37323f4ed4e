using System;

namespace Syncfusion.XlsIO.Implementation
{
    /// <summary>
    /// Sizes of rows and columns in pixels, as a grid showing the sheet sets them.
    /// </summary>
    public partial class WorksheetImpl
    {
        /// <summary>
        /// Sets the width of a column in pixels (0 hides it).
        /// </summary>
        public void SetColumnWidthInPixels(int iColumnIndex, int value)
        {
            SetColumnWidth(iColumnIndex, value <= 0 ? 0 : Math.Max(0, ParentWorkbook.PixelsToWidth(value)));
        }

        /// <summary>
        /// Sets the height of a row in pixels (0 hides it).
        /// </summary>
        public void SetRowHeightInPixels(int iRowIndex, double value)
        {
            InnerSetRowHeight(iRowIndex, value <= 0 ? 0 : value, true, MeasureUnits.Pixel, true);
        }

        /// <summary>
        /// Fits the width of a column to its contents.
        /// </summary>
        public void AutofitColumn(int colIndex)
        {
            new RangeImpl(this, 1, colIndex, MaxRowCount, colIndex).AutofitColumns();
        }
    }
}
