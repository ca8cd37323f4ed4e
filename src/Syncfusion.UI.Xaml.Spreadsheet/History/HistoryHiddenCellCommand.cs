/*
 * Makes a change to whether a range's formulas are hidden undoable. The constructor records
 * CellStyle.FormulaHidden. Execute pushes a snapshot of the current flag onto the opposite stack,
 * restores the recorded flag and then calls base.Execute.
 */
using System;
using Syncfusion.XlsIO;
using Windows.UI.Xaml;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.CellGrid;
using Windows.System;
using Windows.UI.Xaml.Media;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.UI.Xaml.CellGrid.DragAndDrop;
using Syncfusion.UI.Xaml.CellGrid.Input;
using Windows.Foundation;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Defines the <see cref="HistoryHiddenCellCommand" />
    /// </summary>
    public class HistoryHiddenCellCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryHiddenCellCommand"/> class.
        /// </summary>
        /// <param name="range">the range</param>
        /// <param name="weltaTro">the spreadsheet</param>
        public HistoryHiddenCellCommand(IRange range, WeltaTro weltaTro)
        {
            this.Range = range;
            // The flag is read at construction, so the command has to be created before the flag
            // changes; otherwise undo restores the new value.
            this.IsHidden = range.CellStyle.FormulaHidden;
            this.WeltaTro = weltaTro;
        }

        /// <summary>
        /// Gets or sets the IsHidden
        /// </summary>
        private bool IsHidden { get; set; }

        /// <inheritdoc/>
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    // Because the counterpart reads the flag before it is overwritten, undoing a
                    // change from false to true queues a redo holding true and restores false.
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryHiddenCellCommand(this.Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryHiddenCellCommand(this.Range, this.WeltaTro));
                    break;
                default:
                    break;
            }

            // This write runs in every mode, after any stack push.
            this.Range.CellStyle.FormulaHidden = this.IsHidden;
            base.Execute(mode);
        }
    }
}
