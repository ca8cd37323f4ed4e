using Syncfusion.UI.Xaml.CellGrid;
using System;


namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    /// <summary>
    /// Represents the Spreadsheet text copied event arguments.
    /// </summary>
    public class SpreadsheetCopiedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the SpreadsheetCopiedEventArgs class. 
        /// </summary>
        /// <param name="range">Ranges to be copied.</param>
        /// <param name="iscut">Determines whether cut or copy.</param>
        /// <param name="grid">Grid instance</param>
        public SpreadsheetCopiedEventArgs(GridRangeInfo range,bool iscut,SpreadsheetGrid grid)
        {
            // After the copy, these values can only be read by handlers.
            Range = range;
            IsCut = iscut;
            Grid=grid;
        }

        /// <summary>
        /// Gets the copied range.
        /// </summary>
        public GridRangeInfo Range { get; internal set; }

        /// <summary>
        /// Gets the copy or cut action.
        /// </summary>
        public bool IsCut { get; internal set; }

        /// <summary>
        /// Returns the grid instance.
        /// </summary>
        public SpreadsheetGrid Grid { get; internal set; }
    }
}
