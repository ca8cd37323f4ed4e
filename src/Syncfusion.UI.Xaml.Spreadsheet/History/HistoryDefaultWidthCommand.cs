using System;
using Syncfusion.XlsIO;
using Windows.UI.Xaml;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Defines the <see cref="HistoryDefaultWidthCommand" />
    /// </summary>
    public class HistoryDefaultWidthCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryDefaultWidthCommand"/> class.
        /// </summary>
        /// <param name="range">the range</param>
        /// <param name="weltaTro">the spreadsheet</param>
        public HistoryDefaultWidthCommand(IRange range, WeltaTro weltaTro)
        {
            // Both the worksheet's standard width and the worksheet itself are captured, so
            // Execute restores the width on that sheet even if another sheet is active.
            this.Range = range;
            this.Worksheet = range.Worksheet;
            this.DefaultWidth = range.Worksheet.StandardWidth;
            this.WeltaTro = weltaTro;
        }

        /// <summary>
        /// Gets or sets the default width
        /// </summary>
        private double DefaultWidth { get; set; }

        /// <summary>
        /// Gets or sets the selected worksheet
        /// </summary>
        private IWorksheet Worksheet { get; set; }

        /// <inheritdoc/>
        public override void Execute(CommandMode mode)
        {
            // The opposite step captures the current width before it is overwritten.
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryDefaultWidthCommand(this.Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryDefaultWidthCommand(this.Range, this.WeltaTro));
                    break;
                default:
                    break;
            }

            // The XlsIO model and the grid both need updating. The grid takes pixels, so the
            // stored file width is converted through the workbook before it is applied.
            this.Worksheet.StandardWidth = this.DefaultWidth;
            var grid = this.WeltaTro.GridCollection[this.Worksheet.Name];
            var workbookImpl = this.Worksheet.Workbook as Syncfusion.XlsIO.Implementation.WorkbookImpl;
            grid.DefaultColumnWidth = workbookImpl.FileWidthToPixels(this.DefaultWidth);
            HistoryManagerHelper.SetGridFocus(this.WeltaTro, grid);
        }
    }
}
