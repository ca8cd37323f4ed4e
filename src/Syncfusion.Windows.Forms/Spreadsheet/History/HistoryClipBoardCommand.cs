/*
 * Groups the history commands of a clipboard operation under one entry. The constructor converts
 * the range to a grid range, keeps it in GridRange and passes both itself and that range to
 * PushClipBoardCommands.
 */
using System;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    public class HistoryClipBoardCommand : HistoryCommand
    {
        private GridRangeInfo GridRange
        {
            get;
            set;
        }

        public HistoryClipBoardCommand(IRange sourceRange, Spreadsheet weltaTro)
        {
            this.Range = sourceRange;
            this.WeltaTro = weltaTro;
            GridRange = GridExcelHelper.ConvertExcelRangeToGridRange(Range);
            HistoryManagerHelper.PushClipBoardCommands(this, GridRange);
        }

        public override void Execute(CommandMode mode)
        {
            // Pop takes from the redo stack in Redo mode and from the undo stack otherwise. The
            // popped command's inverse is pushed before this wrapper, so the wrapper ends up on
            // top of the opposite stack.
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
