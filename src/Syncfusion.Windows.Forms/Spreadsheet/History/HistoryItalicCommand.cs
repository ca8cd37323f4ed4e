using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    /// <summary>
    /// Class that performs the Undo Redo functionalities for italic property.
    /// </summary>
    public class HistoryItalicCommand : HistoryCommand
    {
        /// <summary>
        /// Gets or sets the italic values
        /// </summary>
        private bool IsItalic { get; set; }

        /// <summary>
        /// Initializes a new instance of <see cref="HistoryItalicCommand"/> class.
        /// </summary>
        /// <param name="range"> Excel Range object</param>
        /// <param name="weltaTro">Spreadsheet instance</param>
        public HistoryItalicCommand(IRange range, Spreadsheet weltaTro)
            : base()
        {
            this.Range = range;
            // A single Italic flag from CellStyle is stored for the whole range.
            this.IsItalic = range.CellStyle.Font.Italic;
            this.WeltaTro = weltaTro;
        }

        #region public methods

        /// <summary>
        /// Used to execute the undo and redo operation for italic property.
        /// </summary>
        /// <param name="mode">The mode of command operation</param>
        public override void Execute(CommandMode mode)
        {
            // The opposite step is pushed before the restore so that it keeps the italic state in
            // force now.
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryItalicCommand(this.Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryItalicCommand(this.Range, this.WeltaTro));
                    break;
            }
            this.Range.CellStyle.Font.Italic = this.IsItalic;
            base.Execute(mode);
        }
        #endregion
    }
}
