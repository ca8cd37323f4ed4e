/*
 * Makes switching italic on a range's font undoable and redoable. The constructor records
 * CellStyle.Font.Italic. Execute pushes a snapshot of the present state onto the opposite stack,
 * reapplies the recorded state and calls base.Execute.
 */
using System;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Windows.System;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml;
using Syncfusion.UI.Xaml.CellGrid.DragAndDrop;
using Syncfusion.UI.Xaml.CellGrid.Input;
using Windows.Foundation;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Defines the <see cref="HistoryItalicCommand" />
    /// </summary>
    public class HistoryItalicCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryItalicCommand"/> class.
        /// </summary>
        /// <param name="range">the range</param>
        /// <param name="weltaTro">the spreadsheet</param>
        public HistoryItalicCommand(IRange range, WeltaTro weltaTro)
        {
            this.Range = range;
            // Only the font's Italic flag is captured and restored; no other font property is
            // touched by this command.
            this.IsItalic = range.CellStyle.Font.Italic;
            this.WeltaTro = weltaTro;
        }

        /// <summary>
        /// Gets or sets the IsItalic
        /// </summary>
        private bool IsItalic { get; set; }

        /// <inheritdoc/>
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    // The fresh command is built before the write, so it keeps the value being
                    // replaced. For example, undoing italic being turned on queues a redo holding
                    // true and sets the font back to false.
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryItalicCommand(this.Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryItalicCommand(this.Range, this.WeltaTro));
                    break;
                default:
                    break;
            }

            // This write happens in every mode, after the stack push.
            this.Range.CellStyle.Font.Italic = this.IsItalic;
            base.Execute(mode);
        }
    }
}
