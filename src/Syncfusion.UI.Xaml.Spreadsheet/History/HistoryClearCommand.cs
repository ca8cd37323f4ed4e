/*
 * Wraps a clear operation whose history is handed to HistoryManagerHelper.PushClipBoardCommands,
 * with the range converted to grid coordinates, at construction. Execute pops the top command from
 * the stack for this mode and runs it. It then pushes this wrapper onto the opposite stack, above
 * whatever inverse that command pushed.
 */
using System.Windows;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
	public class HistoryClearCommand : HistoryCommand
    {

        public HistoryClearCommand(IRange sourceRange, WeltaTro weltaTro)
        {
            Range = sourceRange;
            this.WeltaTro = weltaTro;
            var gridRangeInfo = GridExcelHelper.ConvertExcelRangeToGridRange(Range);
            HistoryManagerHelper.PushClipBoardCommands(this, gridRangeInfo);
        }

        public override void Execute(CommandMode mode)
        {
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
