using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.XlsIO.Implementation;
namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    /// <summary>
    /// Defines default width command class.<see cref="HistoryCommand"/>.Methods to restore the cell default width.
    /// </summary>
    public class HistoryDefaultWidthCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of <see cref="HistoryDefaultWidthCommand"/> class.
        /// </summary>
        /// <param name="range">Excel range.</param>
        /// <param name="weltaTro">Spreadsheet instance.</param>
        public HistoryDefaultWidthCommand(IRange range, Spreadsheet weltaTro)
            : base()
        {
            // The standard width is a worksheet-wide value, so this step covers the whole sheet
            // and the range only identifies it.
            this.Range = range;
            this.Worksheet = range.Worksheet;
            this.DefaultWidth = range.Worksheet.StandardWidth;
            this.WeltaTro = weltaTro;
        }

        #region Properties
        /// <summary>
        /// Gets or sets the value for default width.
        /// </summary>
        private double DefaultWidth { get; set; }

        /// <summary>
        /// Gets or sets the worksheet.
        /// </summary>
        private IWorksheet Worksheet { get; set; }
        #endregion

        #region public methods

        /// <summary>
        /// Used to execute the Undo and Redo cell default width operation.
        /// </summary>
        /// <param name="mode">The mode of command operation.</param>
        public override void Execute(CommandMode mode)
        {
            // The opposite step must be created before StandardWidth is overwritten, or it would
            // record the restored value instead of the current one.
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryDefaultWidthCommand(this.Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryDefaultWidthCommand(this.Range, this.WeltaTro));
                    break;
            }
            this.Worksheet.StandardWidth = this.DefaultWidth;
            // The grid keeps its own pixel width, so it is updated next to the model; otherwise
            // the display would keep the old width.
            SpreadsheetGrid activeGrid = this.WeltaTro.GridCollection[this.Worksheet.Name];
            WorkbookImpl workBook = this.Worksheet.Workbook as WorkbookImpl;
            activeGrid.DefaultColumnWidth = workBook.FileWidthToPixels(this.DefaultWidth);
            HistoryManagerHelper.SetGridFocus(this.WeltaTro, activeGrid);
        }

        #endregion

    }
}
