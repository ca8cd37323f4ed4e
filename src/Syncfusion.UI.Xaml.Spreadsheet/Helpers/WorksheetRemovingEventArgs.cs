using System;


namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    /// <summary>
    /// Provides information about the event that is raised before the worksheet is removed.
    /// </summary>
    public class WorksheetRemovingEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WorksheetRemovingEventArgs"/> class.
        /// </summary>
        public WorksheetRemovingEventArgs()
        {
        }

        /// <summary>
        /// Gets the name of sheet which is to be removed.
        /// </summary>
        public string SheetName { get; internal set; }

        /// <summary>
        /// Gets or sets the value of cancel.
        /// </summary>
        public bool Cancel { get; set; }
    }
}
