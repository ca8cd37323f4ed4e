using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    /// <summary>
    /// Provides information about the event that is raised before the spreadsheet creates active workbook.
    /// </summary>
    public class WorkbookCreatingEventArgs : GridCancelEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref=" WorkbookCreatingEventArgs"/> class.
        /// </summary>
        public WorkbookCreatingEventArgs()
        {
        }

        /// <summary>
        /// Gets sheet count.
        /// </summary>
        public int SheetCount { get; internal set; }
    }
}
