using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Represents the history of vertical align commands.
    /// </summary>
    public class HistoryVAlignCommand : HistoryCommand
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="range">Represents the instance of <see cref="Syncfusion.XlsIO.IRange"/>.</param>
        /// <param name="weltaTro">Represents the <see cref="Syncfusion.UI.Xaml.Spreadsheet.WeltaTro"/> value.</param>
        public HistoryVAlignCommand(IRange range,WeltaTro weltaTro)
        {
            Range = range;
            // The alignment is captured now; executing writes this stored value back regardless of
            // mode.
            VerticalAlignment = range.CellStyle.VerticalAlignment;
            this.WeltaTro = weltaTro;
        }
        #endregion

        #region Private Properties
        /// <summary>
        /// Represents the vertical alignment.
        /// </summary>
        /// <value>
        /// Returns the <see cref="Syncfusion.XlsIO.ExcelVAlign"/> value.
        /// </value>
        ExcelVAlign VerticalAlignment { get; set; }
        #endregion

        #region Command Mode

        /// <summary>
        /// Executes the history vertical align command.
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
                    // Created before the assignment below, so the new command holds the alignment
                    // about to be overwritten and can reverse it.
                    WeltaTro.HistoryManager.RedoStack.Push(new HistoryVAlignCommand(this.Range,this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    WeltaTro.HistoryManager.UndoStack.Push(new HistoryVAlignCommand(this.Range,this.WeltaTro));
                    break;
            }
            // There is no null check here, unlike the underline command, so a null Range throws
            // after an inverse has already been pushed.
            Range.CellStyle.VerticalAlignment = VerticalAlignment;
            base.Execute(mode);
        }
        #endregion
    }
}
