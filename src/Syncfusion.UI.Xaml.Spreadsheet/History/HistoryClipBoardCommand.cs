/*
 * Wraps a clipboard operation, keeping the range in grid coordinates and passing it with this
 * command to HistoryManagerHelper.PushClipBoardCommands when constructed.
 */
using System.Windows;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.CellGrid;
namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
	public class HistoryClipBoardCommand : HistoryCommand
    {
        private GridRangeInfo GridRange { get; set; }

        public HistoryClipBoardCommand(IRange sourceRange, WeltaTro weltaTro)
        {
            Range = sourceRange;
            this.WeltaTro = weltaTro;
            GridRange = GridExcelHelper.ConvertExcelRangeToGridRange(Range);
            HistoryManagerHelper.PushClipBoardCommands(this, GridRange);
        }

        public override void Execute(CommandMode mode)
        {
            // The popped command runs first, so any inverse it pushes lands on the opposite stack
            // beneath this wrapper. No base.Execute is called here, so any refresh comes from the
            // popped command.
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
