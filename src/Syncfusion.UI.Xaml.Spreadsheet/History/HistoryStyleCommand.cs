using System;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Represents the history style command operation.
    /// </summary>
    public class HistoryStyleCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryStyleCommand"/> class.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <param name="weltaTro">The WeltaTro instance.</param>
        public HistoryStyleCommand(IRange range, WeltaTro weltaTro)
        {
            this.Range = range;
            this.WeltaTro = weltaTro;
            // Only values that are defined in BuiltInStyles are kept. Any other style leaves
            // CellStyle null.
            if (Range.BuiltInStyle.HasValue && Enum.IsDefined(typeof(BuiltInStyles), (int)Range.BuiltInStyle.Value))
            {
                this.CellStyle = this.Range.BuiltInStyle;
            }
        }

        #region Properties

        /// <summary>
        /// Stays null when the range had no built-in style, or had one that is not defined in
        /// BuiltInStyles.
        /// </summary>
        private BuiltInStyles? CellStyle { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Executes the specified history command mode.
        /// </summary>
        /// <param name="mode">The <see cref="CommandMode"/> mode.</param>
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    {
                        // The opposite command is built before the style is applied, so it records
                        // the current style.
                        this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryStyleCommand(this.Range, this.WeltaTro));
                    }

                    break;
                case CommandMode.Redo:
                    {
                        this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryStyleCommand(this.Range, this.WeltaTro));
                    }

                    break;
            }

            // A null style is never written, so undoing back to a range that had no built-in style
            // leaves the current style in place.
            if (this.CellStyle != null)
            {
                this.Range.BuiltInStyle = this.CellStyle;
            }

            base.Execute(mode);
        }
        #endregion
    }
}
