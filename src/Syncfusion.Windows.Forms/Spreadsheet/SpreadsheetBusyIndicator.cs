using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// Shows the wait cursor on the spreadsheet while a long job (a sort, a filter) runs.
    /// </summary>
    internal class SpreadsheetBusyIndicator
    {
        private readonly Spreadsheet spreadsheet;
        private bool isBusy;

        public SpreadsheetBusyIndicator(Spreadsheet spreadsheet)
        {
            this.spreadsheet = spreadsheet;
        }

        /// <summary>
        /// Gets or sets whether a job is running.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return isBusy;
            }
            set
            {
                isBusy = value;
                spreadsheet.UseWaitCursor = value;
                spreadsheet.Cursor = value ? Cursors.WaitCursor : Cursors.Default;
            }
        }
    }
}
