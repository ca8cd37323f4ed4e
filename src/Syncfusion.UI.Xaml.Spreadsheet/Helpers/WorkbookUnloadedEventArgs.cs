using System;
using System.Collections.Generic;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.XlsIO;


namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    /// <summary>
    /// Provides information about the event that is raised before the spreadsheet closes the workbook.
    /// </summary>
    public class WorkbookUnloadedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkbookUnloadedEventArgs"/> class.
        /// </summary>
        public WorkbookUnloadedEventArgs()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkbookUnloadedEventArgs"/> class.
        /// </summary>
        /// <param name="workbook">workbook</param>
        /// <param name="gridCollection">Collection of grid.</param>
        public WorkbookUnloadedEventArgs(IWorkbook workbook, List<SpreadsheetGrid> gridCollection)
        {
            // Both values are stored as given, with no copy and no null check, so the list is
            // shared with the caller.
            Workbook = workbook;
            GridCollection = gridCollection;
        }


        /// <summary>
        /// Gets the workbook.
        /// </summary>
        public IWorkbook Workbook { get; internal set; }


        /// <summary>
        /// Gets the grid collection.
        /// </summary>
        public List<SpreadsheetGrid> GridCollection { get; internal set; }
    }
}
