/*
 * Records a column's width so that an autofit can be undone and redone. The constructor snapshots
 * the range's current width. Execute pushes a command with the opposite flag onto the other
 * history stack, then either autofits or restores the snapshot, and copies the resulting sheet
 * width into the grid.
 */
using System.Windows;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
	public class HistoryAutoFitColumnCommand : HistoryCommand
    {
        private bool IsAutofit { get; set; }

        private double OldWidth { get; set; }

        public HistoryAutoFitColumnCommand(IRange range,WeltaTro weltaTro, bool isAutofit)
        {
            Range = range;
            this.WeltaTro = weltaTro;
            IsAutofit = isAutofit;
            OldWidth = range.ColumnWidth;
        }

        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    // The new command is built before the width changes, so it holds the width as
                    // it is now. For example, undoing an autofit (flag false) pushes a flag-true
                    // command that autofits again on redo.
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryAutoFitColumnCommand(Range, this.WeltaTro, !IsAutofit));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryAutoFitColumnCommand(Range, this.WeltaTro, !IsAutofit));
                    break;
                default:
                    break;
            }
            var grid = this.WeltaTro.GridCollection[Range.Worksheet.Name];
            if (this.IsAutofit)
            {
                Range.AutofitColumns();
            }
            else
            {
                Range.ColumnWidth = this.OldWidth;
            }
            grid.SetColumnWidth(Range.Column, Range.Column, grid.GetColumnWidthFromSheet(Range.Column));
            base.Execute(mode);
        }

    }
}
