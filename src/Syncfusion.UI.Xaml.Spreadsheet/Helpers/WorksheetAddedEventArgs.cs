using System;


namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    /// <summary>
    /// Provides information about the event that is raised after the new worksheet is added.
    /// </summary>
    public class WorksheetAddedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WorksheetAddedEventArgs"/> class.
        /// </summary>
        public WorksheetAddedEventArgs()
        {
        }

        /// <summary>
        /// Gets the newly added sheet name.
        /// </summary>
        public string SheetName { get; internal set; }
    }
}
