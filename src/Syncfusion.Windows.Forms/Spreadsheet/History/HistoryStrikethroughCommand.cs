/*
 * Undoes and redoes the strikethrough font setting of a range. The flag is saved when the command
 * is built and written back in Execute.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    using Syncfusion.XlsIO;

    /// <summary>
    /// Represents the strike through format command.
    /// </summary>
    public class HistoryStrikethroughCommand : HistoryCommand
    {
        public HistoryStrikethroughCommand(IRange range, Spreadsheet weltaTro)
        {
            this.Range = range;
            // The current flag is the value this command restores.
            this.IsStrikethrough = range.CellStyle.Font.Strikethrough;
            this.WeltaTro = weltaTro;
        }

        private bool IsStrikethrough { get; set; }

        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryStrikethroughCommand(this.Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    // With a null Range, Redo pushes no opposite command.
                    if (Range != null)
                    {
                        this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryStrikethroughCommand(this.Range, this.WeltaTro));
                    }

                    break;
            }

            // With no range there is nothing to restore, and base.Execute is skipped too.
            if (this.Range == null)
            {
                return;
            }

            this.Range.CellStyle.Font.Strikethrough = this.IsStrikethrough;

            base.Execute(mode);
        }
    }
}
