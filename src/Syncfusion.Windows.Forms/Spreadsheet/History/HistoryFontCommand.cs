using Syncfusion.XlsIO;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    /// <summary>
    /// Class that performs the Undo Redo functionalities for Font.
    /// </summary>
    public class HistoryFontCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of <see cref="HistoryFontCommand"/> class.
        /// </summary>
        /// <param name="range"> Excel Range object</param>
        /// <param name="weltaTro">Spreadsheet instance</param>
        public HistoryFontCommand(IRange range, Spreadsheet weltaTro)
            : base()
        {
            this.Range = range;
            // The colour, size and name are read from CellStyle, so a range with mixed fonts is
            // saved as whatever single value the style reports.
            this.ExistingForeColor = range.CellStyle.Font.RGBColor;
            this.WeltaTro = weltaTro;
            this.ExistingFontFamily = range.CellStyle.Font.FontName;
            this.ExistingFontSize = range.CellStyle.Font.Size;
        }

        #region  Properties
        /// <summary>
        /// Gets or sets the FontFamily values
        /// </summary>
        private string ExistingFontFamily { get; set; }

        /// <summary>
        /// Gets or sets the FontSize values
        /// </summary>
        private double ExistingFontSize { get; set; }

        /// <summary>
        /// Gets or sets the ForeColor values
        /// </summary>
        private Color ExistingForeColor { get; set; }
        #endregion

        #region public methods

        /// <summary>
        /// Used to execute the undo and redo operation for Font name, Font size and Font color.
        /// </summary>
        /// <param name="mode">The mode of command operation</param>
        public override void Execute(CommandMode mode)
        {
            // The opposite step is created first so that it records the font that is still in
            // place before the restore.
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryFontCommand(this.Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryFontCommand(this.Range, this.WeltaTro));
                    break;
            }
            // All three font values are restored together, so an undo also resets any of them that
            // the original edit did not change.
            this.Range.CellStyle.Font.RGBColor = this.ExistingForeColor;
            this.Range.CellStyle.Font.Size = this.ExistingFontSize;
            this.Range.CellStyle.Font.FontName = this.ExistingFontFamily;

            base.Execute(mode);
        }
        #endregion
    }
}
