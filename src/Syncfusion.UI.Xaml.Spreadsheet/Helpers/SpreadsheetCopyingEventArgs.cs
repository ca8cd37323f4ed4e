using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;

namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    /// <summary>
    /// Represents the Spreadsheet text copying event arguments.
    /// </summary>
    public class SpreadsheetCopyingEventArgs : GridCancelEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the SpreadsheetCopyingEventArgs class. 
        /// </summary>
        /// <param name="range">Ranges to be copied.</param>
        /// <param name="iscut">Determines whether cut or copy.</param>
        public SpreadsheetCopyingEventArgs(GridRangeInfo range, bool iscut,SpreadsheetGrid grid)
        {
            // Range and IsCut can be set, so handlers can change what is copied; Grid can only be
            // set inside the library.
            Range = range;
            IsCut = iscut;
            Grid = grid;
        }

        /// <summary>
        /// Get or set the copying range.
        /// </summary>
        public GridRangeInfo Range { get; set; }

        /// <summary>
        /// Get or set the copy or cut action.
        /// </summary>
        public bool IsCut { get; set; }

        /// <summary>
        /// Returns a SpreadsheetGrid instance.
        /// </summary>
        public SpreadsheetGrid Grid { get; internal set; }
    }
}
