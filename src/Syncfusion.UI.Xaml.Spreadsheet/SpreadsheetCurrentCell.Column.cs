using Syncfusion.UI.Xaml.Grid.ScrollAxis;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    public partial class SpreadsheetCurrentCell
    {
        /// <summary>
        /// The column (cell) of the sheet at the row and column, with its renderer.
        /// </summary>
        internal new SpreadsheetColumn GetColumn(RowColumnIndex rowColumnIndex)
        {
            return base.GetColumn(rowColumnIndex) as SpreadsheetColumn;
        }
    }
}
