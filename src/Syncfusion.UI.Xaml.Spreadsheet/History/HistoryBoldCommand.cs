/*
 * Undoes and redoes a bold change by keeping the range's bold state from construction time.
 * Execute pushes a snapshot of the current state onto the opposite stack before writing the stored
 * value back, so each undo or redo swaps the two states.
 */
using System.Windows;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
	public class HistoryBoldCommand : HistoryCommand
    {
        private bool IsBold { get; set; }
        
        public HistoryBoldCommand(IRange range,WeltaTro weltaTro)
        {
            Range = range;
            IsBold = range.CellStyle.Font.Bold;
            this.WeltaTro = weltaTro;
        }

        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryBoldCommand(Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryBoldCommand(Range, this.WeltaTro));
                    break;
                default:
                    break;
            }
            Range.CellStyle.Font.Bold = IsBold;
            base.Execute(mode);
        }

    }

}
