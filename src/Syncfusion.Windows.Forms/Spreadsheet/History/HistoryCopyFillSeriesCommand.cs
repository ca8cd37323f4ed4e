/*
 * Groups the history commands of a copy or fill-series operation under one entry. The constructor
 * converts the range to a grid range, keeps it in GridRange and passes it to
 * PushClipBoardCommands.
 */
using System;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.CellGrid;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    public class HistoryCopyFillSeriesCommand : HistoryCommand
    {
        private GridRangeInfo GridRange
        {
            get;
            set;
        }

        public HistoryCopyFillSeriesCommand(IRange sourceRange, Spreadsheet weltaTro)
        {
            this.Range = sourceRange;
            this.WeltaTro = weltaTro;
            GridRange = GridExcelHelper.ConvertExcelRangeToGridRange(Range);
            HistoryManagerHelper.PushClipBoardCommands(this, GridRange);

        }

        public override void Execute(CommandMode mode)
        {
            // The command popped from the stack matching the mode runs before this wrapper is
            // pushed onto the opposite stack, so the wrapper sits above that command's inverse.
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
