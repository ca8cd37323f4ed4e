/*
 * Groups the history commands of a clear operation under one entry. The constructor converts the
 * range to a grid range and passes itself to PushClipBoardCommands.
 */
using System;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.CellGrid;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    public class HistoryClearCommand : HistoryCommand
    {
        public HistoryClearCommand(IRange sourceRange, Spreadsheet weltaTro)
        {
            this.Range = sourceRange;
            this.WeltaTro = weltaTro;
            Syncfusion.Windows.Forms.CellGrid.GridRangeInfo rangeInfo = GridExcelHelper.ConvertExcelRangeToGridRange(Range);
            HistoryManagerHelper.PushClipBoardCommands(this, rangeInfo);
        }

        public override void Execute(CommandMode mode)
        {
            // The popped command runs first, so its own inverse lands on the opposite stack
            // beneath this wrapper, which is pushed afterwards.
            Pop(mode).Execute(mode);
            switch (mode)
            {
                case CommandMode.Undo:
                    WeltaTro.HistoryManager.RedoStack.Push(this);
                    break;
                case CommandMode.Redo:
                    WeltaTro.HistoryManager.UndoStack.Push(this);
                    break;
            }
        }
    }
}
