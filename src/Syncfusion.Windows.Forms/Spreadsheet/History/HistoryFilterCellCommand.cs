using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    /// <summary>
    /// Class that performs Filter Cell functionalities.
    /// </summary>
    internal class HistoryFilterCellCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of <see cref="HistoryFilterCellCommand"/> class.
        /// </summary>
        /// <param name="weltaTro">Spreadsheet instance</param>
        /// <param name="activeSheet">Worksheet with AutoFilter enabled.</param>
        public HistoryFilterCellCommand(Spreadsheet weltaTro, IWorksheet activeSheet)
            : base()
        {
            WeltaTro = weltaTro;
            ActiveSheet = activeSheet;
            // The filter range that is current at construction is the state that this step
            // restores.
            Range = ActiveSheet.AutoFilters.FilterRange;
        }

        #region Properties
        /// <summary>
        /// Gets or sets the active worksheet 
        /// </summary>
        private IWorksheet ActiveSheet { get; set; }


        #endregion

        #region Methods
        /// <summary>
        /// Used to execute the undo and redo operation for Filter Cell option.
        /// </summary>
        /// <param name="mode">The mode of command operation</param>
        public override void Execute(CommandMode mode)
        {
            // The opposite step reads the current FilterRange before it is replaced below.
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryFilterCellCommand(this.WeltaTro, this.ActiveSheet));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryFilterCellCommand(this.WeltaTro, this.ActiveSheet));
                    break;
            }
            IRange preSelectedRange = ActiveSheet.AutoFilters.FilterRange;
            ActiveSheet.AutoFilters.FilterRange = Range;
            if (WeltaTro.SpreadsheetListener != null && WeltaTro.SpreadsheetListener.OnFilterToggleButtonChanged != null)
                WeltaTro.SpreadsheetListener.OnFilterToggleButtonChanged();
            // When no filter was active, the row to repaint falls back to the restored range so
            // that its header cells still redraw.
            if (preSelectedRange == null)
                preSelectedRange = Range;
            // Only the header row of the filter range is invalidated, from Row to LastColumn,
            // because the filter buttons are drawn there.
            GridRangeInfo rangeinfo = GridRangeInfo.Cells(preSelectedRange.Row, preSelectedRange.Column, preSelectedRange.Row, preSelectedRange.LastColumn);
            this.WeltaTro.GridCollection[this.ActiveSheet.Name].InvalidateCell(rangeinfo, true);
            base.Execute(mode);
        }
        #endregion
    }
}
