using Syncfusion.XlsIO;
using System;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Represents the history strikethrough command operation.
    /// </summary>
    public class HistoryStrikethroughCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryStrikethroughCommand"/> class.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <param name="weltaTro">The WeltaTro instance.</param>
        public HistoryStrikethroughCommand(IRange range, WeltaTro weltaTro)
        {
            this.Range = range;
            // A single flag is read for the whole range, so mixed strikethrough across cells comes
            // back as one value for all of them.
            this.IsStrikethrough = range.CellStyle.Font.Strikethrough;
            this.WeltaTro = weltaTro;
        }

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether this instance is strikethrough.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is strikethrough; otherwise, <c>false</c>.
        /// </value>
        private bool IsStrikethrough { get; set; }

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
                        this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryStrikethroughCommand(this.Range, this.WeltaTro));
                        break;
                    }

                case CommandMode.Redo:
                    {
                        // With a null range, redo queues nothing and returns early. Undo does push
                        // a command before the null check.
                        if (this.Range != null)
                        {
                            this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryStrikethroughCommand(this.Range, this.WeltaTro));
                        }

                        break;
                    }
            }

            // Nothing is written and the base method is not called when there is no range.
            if (this.Range == null)
            {
                return;
            }

            this.Range.CellStyle.Font.Strikethrough = this.IsStrikethrough;
            base.Execute(mode);
        }
        #endregion
    }
}
