using System;


namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    /// <summary>
    /// Provides information about the event which is raised after the worksheet has been removed.
    /// </summary>
    public class WorksheetRemovedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WorksheetRemovedEventArgs"/> class.
        /// </summary>
        public WorksheetRemovedEventArgs()
        {
        }

        /// <summary>
        /// Gets the name of removed sheet.
        /// </summary>
        public string SheetName { get; internal set; }
    }
}
