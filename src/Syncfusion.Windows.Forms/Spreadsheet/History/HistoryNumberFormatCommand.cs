/*
 * Undoes and redoes number format changes. The range's format string is saved when the command is
 * built and written back on Execute, after a command that saves the format being replaced is
 * pushed.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    using Syncfusion.XlsIO;

    /// <summary>
    /// Represents the number format command
    /// </summary>
    public class HistoryNumberFormatCommand : HistoryCommand
    {
        public HistoryNumberFormatCommand(IRange range, Spreadsheet weltaTro)
        {
            this.Range = range;
            this.WeltaTro = weltaTro;
            // The format now on the range is the value this command restores.
            this.NumberFormat = this.Range.NumberFormat;
        }

        private string NumberFormat { get; set; }
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    // Built before the format is written back, so it captures the format now in
                    // place and can restore it on the next step.
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryNumberFormatCommand(this.Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryNumberFormatCommand(this.Range, this.WeltaTro));
                    break;
            }

            this.Range.NumberFormat = this.NumberFormat;
            base.Execute(mode);
        }
    }
}
