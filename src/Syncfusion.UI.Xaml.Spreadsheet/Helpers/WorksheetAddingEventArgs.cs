using System;


namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    /// <summary>
    /// Provides information about the event that is raised before the new worksheet is added.
    /// </summary>
    public class WorksheetAddingEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WorksheetAddingEventArgs"/> class.
        /// </summary>
        public WorksheetAddingEventArgs()
        {
        }

        /// <summary>
        /// Gets or sets the name of sheet.
        /// </summary>
        public string SheetName { get; set; }

        /// <summary>
        /// Gets or sets the value of cancel.
        /// </summary>
        public bool Cancel { get; set; }
    }
}
