using Syncfusion.XlsIO;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    /// <summary>
    /// Class that performs the Undo Redo functionalities for Properities, Indent Increase and DEcrease.
    /// </summary>
    public class HistoryFormatCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of <see cref="HistoryFormatCommand"/> class.
        /// </summary>
        /// <param name="range"> Excel Range object</param>
        /// <param name="weltaTro">Spreadsheet instance</param>
        public HistoryFormatCommand(IRange range, Spreadsheet weltaTro)
            : base()
        {
            this.Range = range;
            // The background colour and the indent are saved as a pair, and Execute always
            // restores both of them.
            this.ExistingBackColor = range.CellStyle.Color;
            this.WeltaTro = weltaTro;
            this.IndentLevel = range.IndentLevel;
        }

        #region  Properties
        /// <summary>
        /// Gets or sets the indent level values
        /// </summary>
        private int IndentLevel { get; set; }

        /// <summary>
        /// Gets or sets the backcolor values
        /// </summary>
        public Color ExistingBackColor { get; set; }
        #endregion

        #region public methods

        /// <summary>
        /// Used to execute the undo and redo operation for indent level and back color.
        /// </summary>
        /// <param name="mode">The mode of command operation</param>
        public override void Execute(CommandMode mode)
        {
            // The opposite step is captured before the restore, so redo then reapplies the values
            // that are being replaced here.
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryFormatCommand(this.Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryFormatCommand(this.Range, this.WeltaTro));
                    break;
            }
            this.Range.IndentLevel = this.IndentLevel;
            this.Range.CellStyle.Color = this.ExistingBackColor;
            base.Execute(mode);
        }
        #endregion
    }
}
