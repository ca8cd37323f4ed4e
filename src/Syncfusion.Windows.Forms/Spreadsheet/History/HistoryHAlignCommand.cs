using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    /// <summary>
    /// Class that performs the Undo Redo functionalities for Horizontal alignment.
    /// </summary>
    public class HistoryHAlignCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of <see cref="HistoryHAlignCommand"/> class.
        /// </summary>
        /// <param name="range"> Excel Range object</param>
        /// <param name="weltaTro">Spreadsheet instance</param>
        public HistoryHAlignCommand(IRange range, Spreadsheet weltaTro)
            : base()
        {
            this.Range = range;
            this.HorizontalAlignment = range.CellStyle.HorizontalAlignment;
            this.WeltaTro = weltaTro;
        }

        #region  Properties
        /// <summary>
        /// Gets or sets the horizontal alignment values
        /// </summary>
        private ExcelHAlign HorizontalAlignment { get; set; }

        #endregion

        #region public methods

        /// <summary>
        /// Used to execute the undo and redo operation for horizontal alignment.
        /// </summary>
        /// <param name="mode">The mode of command operation</param>
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryHAlignCommand(this.Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryHAlignCommand(this.Range, this.WeltaTro));
                    break;
            }
            this.Range.CellStyle.HorizontalAlignment = this.HorizontalAlignment;
            base.Execute(mode);
        }
        #endregion
    }
}
