using Syncfusion.XlsIO;
using System;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Represents the history number format command operation.
    /// </summary>
    public class HistoryNumberFormatCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryNumberFormatCommand"/> class.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <param name="weltaTro">The WeltaTro instance.</param>
        public HistoryNumberFormatCommand(IRange range, WeltaTro weltaTro)
        {
            this.Range = range;
            this.WeltaTro = weltaTro;
            // The format is captured when the command is built, so every command records the state
            // it will restore, and a fresh command taken before the write holds the opposite
            // state.
            this.NumberFormat = this.Range.NumberFormat;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the number format.
        /// </summary>
        /// <value>
        /// The number format.
        /// </value>
        private string NumberFormat { get; set; }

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
                        // The redo command is built before the format is written, so it records
                        // the current format as the state to return to.
                        this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryNumberFormatCommand(this.Range, this.WeltaTro));
                    }

                    break;
                case CommandMode.Redo:
                    {
                        this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryNumberFormatCommand(this.Range, this.WeltaTro));
                    }

                    break;
            }

            // Both modes apply the same assignment. Only which stack receives the opposite command
            // differs.
            this.Range.NumberFormat = this.NumberFormat;
            base.Execute(mode);
        }
        #endregion
    }
}
