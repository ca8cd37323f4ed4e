using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using System;


namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    /// <summary>
    /// Represents the Spreadsheet text pasting event arguments.
    /// </summary>
    public class SpreadsheetPastingEventArgs : GridCancelEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the SpreadsheetPastingEventArgs class. 
        /// </summary>
        /// <param name="range">Range to be copied</param>
        /// <param name="range1">Range to paste</param>
        /// <param name="iscut">Determines whether pasted after cut or copy</param>
        /// <param name="grid">Grid instance</param>
        /// <param name="option">PasteOptions</param>
        public SpreadsheetPastingEventArgs(GridRangeInfo range, GridRangeInfo range1, bool iscut,SpreadsheetGrid grid, PasteOptions option)
        {
            // The source range cannot be changed, but handlers may change the target, the cut flag
            // and the paste option before the paste runs.
            SourceRange = range;
            TargetRange = range1;
            IsCut = iscut;
            Grid=grid;
            PasteOption=option;
        }

        /// <summary>
        /// Get or set the copied range.
        /// </summary>
        public GridRangeInfo SourceRange { get; internal set; }

        /// <summary>
        /// GetOr set range for pasting.
        /// </summary>
        public GridRangeInfo TargetRange { get; set; }

        /// <summary>
        /// Get or set the paste actions after cut or copy.
        /// </summary>
        public bool IsCut { get; set; }

        /// <summary>
        /// Returns the Grid instance.
        /// </summary>
        public SpreadsheetGrid Grid { get; internal set; }

        /// <summary>
        /// Returns the paste options
        /// </summary>
        public PasteOptions PasteOption { get; set; }
    }
}
