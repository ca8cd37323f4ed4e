/*
 * Undoes and redoes the built-in style applied to a range. The constructor saves the range's
 * BuiltInStyle only when it has a value that is a named member of BuiltInStyles. Execute pushes a
 * command holding the current style onto the other stack, then writes the saved style back if one
 * was saved.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
    using Syncfusion.XlsIO;

    /// <summary>
    /// Represents the cell style command.
    /// </summary>
    public class HistoryStyleCommand : HistoryCommand
    {
        public HistoryStyleCommand(IRange range, Spreadsheet weltaTro)
        {
            this.Range = range;
            this.WeltaTro = weltaTro;
            // Enum.IsDefined rejects numeric values with no named member. In that case, and when
            // there is no style at all, CellStyle stays null.
            if (this.Range.BuiltInStyle.HasValue && System.Enum.IsDefined(typeof(BuiltInStyles), (int)this.Range.BuiltInStyle.Value))
            {
                CellStyle = this.Range.BuiltInStyle;
            }
        }

        private BuiltInStyles? CellStyle { get; set; }
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryStyleCommand(this.Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryStyleCommand(this.Range, this.WeltaTro));
                    break;
            }

            // When no style was saved, the range's current style is left as it is rather than
            // cleared.
            if (CellStyle.HasValue)
            {
                this.Range.BuiltInStyle = CellStyle;
            }

            base.Execute(mode);
        }
    }
}
