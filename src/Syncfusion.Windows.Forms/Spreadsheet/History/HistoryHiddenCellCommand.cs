/*
 * Undoes and redoes a change to whether a range's formulas are hidden: the FormulaHidden flag is
 * saved when the command is built and written back when Execute runs.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    using Syncfusion.XlsIO;

    /// <summary>
    /// Represents the hidden cell command
    /// </summary>
    public class HistoryHiddenCellCommand : HistoryCommand
    {
        public HistoryHiddenCellCommand(IRange range, Spreadsheet weltaTro)
        {
            Range = range;
            // Captures the flag as it is now, so Execute can put back exactly this value later.
            IsHidden = range.CellStyle.FormulaHidden;
            WeltaTro = weltaTro;
        }

        private bool IsHidden { get; set; }

        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    // The opposite command is built before the flag is written back. It therefore
                    // captures the value now in place, and running it reverses this step.
                    WeltaTro.HistoryManager.RedoStack.Push(new HistoryHiddenCellCommand(Range, WeltaTro));
                    break;
                case CommandMode.Redo:
                    WeltaTro.HistoryManager.UndoStack.Push(new HistoryHiddenCellCommand(Range, WeltaTro));
                    break;
            }

            this.Range.CellStyle.FormulaHidden = IsHidden;

            base.Execute(mode);
        }
    }
}
