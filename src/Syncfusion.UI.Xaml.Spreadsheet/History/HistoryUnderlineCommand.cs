using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Represents the history of underline commands.
    /// </summary>
    public class HistoryUnderlineCommand : HistoryCommand
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="range">Represents the instance of <see cref="Syncfusion.XlsIO.IRange"/>.</param>
        /// <param name="weltaTro">Represents the <see cref="Syncfusion.UI.Xaml.Spreadsheet.WeltaTro"/> value.</param>
        public HistoryUnderlineCommand(IRange range,WeltaTro weltaTro)
        {
            Range = range;
            // The current underline is captured at creation, so this command restores the state as
            // it was when it was recorded.
            IsUnderline = range.CellStyle.Font.Underline;
            this.WeltaTro = weltaTro;
        }
        #endregion

        #region Private Properties

        /// <summary>
        /// Sets or gets the underline style of the text.
        /// </summary>
        /// <value>
        /// Returns the <see cref="Syncfusion.XlsIO.ExcelUnderline"/> value.
        /// </value>
        ExcelUnderline IsUnderline { get; set; }

        #endregion

        #region Command Mode

        /// <summary>
        /// Executes the history underline command.
        /// </summary>
        /// <param name="mode">
        /// Defines the command execution mode.
        /// Modes Undo and Redo supported.
        /// </param>
        /// <seealso cref="Syncfusion.UI.Xaml.Spreadsheet.History.CommandMode"/>
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    // The inverse is built before the underline is reapplied, so it captures the
                    // value being replaced.
                    WeltaTro.HistoryManager.RedoStack.Push(new HistoryUnderlineCommand(Range, WeltaTro));
                    break;
                case CommandMode.Redo:
                    // Redo skips recording the inverse when no range is set, matching the early
                    // return below; the Undo branch above would throw on a null range.
                    if (Range != null)
                    {
                        WeltaTro.HistoryManager.UndoStack.Push(new HistoryUnderlineCommand(Range, WeltaTro));
                    }
                    break;
                default:
                    break;
            }
            if (Range == null) return;
            Range.CellStyle.Font.Underline = IsUnderline;
            // The base is called only after the underline is applied, so it acts on the updated
            // cells.
            base.Execute(mode);
        }

        #endregion
    }
}
