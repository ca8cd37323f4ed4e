using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Represents the history of wrap text commands.
    /// </summary>
    public class HistoryWrapText : HistoryCommand
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="range">Represents the instance of <see cref="Syncfusion.XlsIO.IRange"/>.</param>
        /// <param name="weltaTro">Represents the <see cref="Syncfusion.UI.Xaml.Spreadsheet.WeltaTro"/> value.</param>
        public HistoryWrapText(IRange range,WeltaTro weltaTro)
        {
            Range = range;
            // Stores the range's current wrap setting, which Execute later restores.
            IsWrapText = range.CellStyle.WrapText;
            this.WeltaTro = weltaTro;

        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="isWrapText">Represents the boolean value.</param>
        /// <param name="range">Represents the instance of <see cref="Syncfusion.XlsIO.IRange"/>.</param>
        /// <param name="weltaTro">Represents the <see cref="Syncfusion.UI.Xaml.Spreadsheet.WeltaTro"/> value.</param>
        public HistoryWrapText(bool isWrapText, IRange range,WeltaTro weltaTro)
        {
            Range = range;
            // The flag is negated: callers pass the new wrap value, and this command holds the
            // opposite, so passing true records false to restore.
            IsWrapText = !isWrapText;
            this.WeltaTro = weltaTro;
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Sets or gets whether the text should be wrapped in the cell or not.
        /// </summary>
        /// <value>
        /// Returns boolean value.
        /// </value>
        bool IsWrapText { get; set; }
        #endregion

        #region Command Mode

        /// <summary>
        /// Executes the wrap text history command.
        /// </summary>
        /// <param name="mode">Defines the command execution mode.
        /// Modes Undo and Redo supported.</param>
        /// <seealso cref="Syncfusion.UI.Xaml.Spreadsheet.History.CommandMode"/>
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    // The inverse reads the wrap state before the assignment below, which lets the
                    // next redo or undo swap the setting back.
                    WeltaTro.HistoryManager.RedoStack.Push(new HistoryWrapText(Range, WeltaTro));
                    break;
                case CommandMode.Redo:
                    WeltaTro.HistoryManager.UndoStack.Push(new HistoryWrapText(Range, WeltaTro));
                    break;

            }
            // The stored setting is written in both modes; only the stack that receives the
            // inverse differs.
            Range.CellStyle.WrapText = IsWrapText;
            base.Execute(mode);
        }

        #endregion
    }
}
