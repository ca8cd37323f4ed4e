using Syncfusion.UI.Xaml.CellGrid;
using System;


namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    /// <summary>
    /// Represents the Spreadsheet text pasted event arguments.
    /// </summary>
    public class SpreadsheetPastedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the SpreadsheetPastedEventArgs class. 
        /// </summary>
        /// <param name="range">Range to be copied</param>
        /// <param name="range1">Range to paste</param>
        /// <param name="iscut">Determines whether pasted after cut or copy</param>
        /// <param name="grid">Grid instance</param>
        /// <param name="option">PasteOptions</param>
        public SpreadsheetPastedEventArgs(GridRangeInfo range, GridRangeInfo range1, bool iscut,SpreadsheetGrid grid,PasteOptions option)
        {
            // After the paste, every value can only be read by handlers.
            SourceRange = range;
            TargetRange = range1;
            IsCut = iscut;
            Grid=grid;
            PasteOption=option;
        }

        /// <summary>
        /// Gets the copied range.
        /// </summary>
        public GridRangeInfo SourceRange { get; internal set; }

        /// <summary>
        /// GetOr set range for pasting.
        /// </summary>
        public GridRangeInfo TargetRange { get; internal set; }

        /// <summary>
        /// Get or set the paste actions after cut or copy.
        /// </summary>
        public bool IsCut { get; internal set; }

        /// <summary>
        /// Returns the grid instance.
        /// </summary>
        public SpreadsheetGrid Grid { get; internal set; }

        /// <summary>
        /// Returns the paste options.
        /// </summary>
        public PasteOptions PasteOption { get; internal set; }
    }
}
