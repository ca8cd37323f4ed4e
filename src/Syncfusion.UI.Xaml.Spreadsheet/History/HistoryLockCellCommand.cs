/*
 * Makes a change to the Locked flag of a range's cell style undoable. The constructor records the
 * flag. Execute puts a snapshot of the current flag on the opposite stack, then writes the
 * recorded flag back and calls base.Execute.
 */
using System;
using Syncfusion.XlsIO;
using Windows.UI.Xaml;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Windows.System;
using Windows.UI.Xaml.Media;
using Syncfusion.UI.Xaml.CellGrid.DragAndDrop;
using Syncfusion.UI.Xaml.CellGrid.Input;
using Windows.Foundation;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Defines the <see cref="HistoryLockCellCommand" />
    /// </summary>
    public class HistoryLockCellCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryLockCellCommand"/> class.
        /// </summary>
        /// <param name="range">the range</param>
        /// <param name="weltaTro">the spreadsheet</param>
        public HistoryLockCellCommand(IRange range, WeltaTro weltaTro)
        {
            this.Range = range;
            // The flag is captured when the command is created, so the command must be created
            // before Locked changes.
            this.IsLocked = range.CellStyle.Locked;
            this.WeltaTro = weltaTro;
        }

        /// <summary>
        /// Gets or sets the IsLocked
        /// </summary>
        private bool IsLocked { get; set; }

        /// <inheritdoc/>
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    // For example, undoing an unlock (true to false) queues a redo command that
                    // captured false and then sets true; redoing repeats the exchange onto the
                    // undo stack.
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryLockCellCommand(this.Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryLockCellCommand(this.Range, this.WeltaTro));
                    break;
                default:
                    break;
            }

            // This write runs for every mode, including those no case matches.
            this.Range.CellStyle.Locked = this.IsLocked;
            base.Execute(mode);
        }
    }
}
