/*
 * Undoes and redoes a bold change by saving the range's bold state when the command is built.
 * Execute pushes a fresh snapshot of the current state onto the opposite stack before writing the
 * saved value back, so each undo and redo swaps the two states.
 */
using System;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    public class HistoryBoldCommand:HistoryCommand
    {
        private bool IsBold
        {
            get;
            set;
        }

        public HistoryBoldCommand(IRange range, Spreadsheet weltaTro)
        {
            Range = range;
            IsBold = range.CellStyle.Font.Bold;
            WeltaTro = weltaTro;
        }

        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    WeltaTro.HistoryManager.RedoStack.Push(new HistoryBoldCommand(Range, WeltaTro));
                    break;
                case CommandMode.Redo:
                    WeltaTro.HistoryManager.UndoStack.Push(new HistoryBoldCommand(Range, WeltaTro));
                    break;
            }
            Range.CellStyle.Font.Bold = IsBold;
            base.Execute(mode);
        }
    }
}
