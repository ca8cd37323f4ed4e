/*
 * Wraps a copy or fill-series operation. The constructor converts the range to grid coordinates
 * and passes them with this command to HistoryManagerHelper.PushClipBoardCommands.
 */
using System.Windows;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
	public class HistoryCopyFillSeriesCommand : HistoryCommand
    {
        private Syncfusion.UI.Xaml.CellGrid.GridRangeInfo GridRange { get; set; }

        public HistoryCopyFillSeriesCommand(IRange sourceRange, WeltaTro weltaTro)
        {
            Range = sourceRange;
            this.WeltaTro = weltaTro;
            GridRange = GridExcelHelper.ConvertExcelRangeToGridRange(Range);
            HistoryManagerHelper.PushClipBoardCommands(this, GridRange);
        }

        public override void Execute(CommandMode mode)
        {
            // One command is popped and executed per call, undo stack for Undo, redo stack for
            // Redo. This wrapper then goes onto the opposite stack so that the next call in the
            // other direction reaches it again.
            Pop(mode).Execute(mode);
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(this);
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(this);
                    break;
                default:
                    break;
            }
        }
    }
}
