/*
 * Makes a horizontal alignment change on a range undoable. The constructor records the range's
 * current alignment. Execute first pushes a fresh snapshot of the present alignment onto the
 * opposite stack, then writes the recorded value back and calls base.Execute.
 */
using System;
using Syncfusion.XlsIO;
using Windows.UI.Xaml;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Windows.System;
using Windows.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Defines the <see cref="HistoryHAlignCommand" />
    /// </summary>
    public class HistoryHAlignCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryHAlignCommand"/> class.
        /// </summary>
        /// <param name="range">the Range</param>
        /// <param name="weltaTro">the spreadsheet</param>
        public HistoryHAlignCommand(IRange range, WeltaTro weltaTro)
        {
            this.Range = range;
            // The alignment is captured at construction, so the command must be created before the
            // alignment is changed.
            this.HorizontalAlignment = range.CellStyle.HorizontalAlignment;
            this.WeltaTro = weltaTro;
        }

        /// <summary>
        /// Gets or sets the HorizontalAlignment
        /// </summary>
        private ExcelHAlign HorizontalAlignment { get; set; }

        /// <inheritdoc/>
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    // The counterpart is built before the write, so it captures the value about to
                    // be replaced. For example, undoing a change from Center to Left puts a redo
                    // holding Left on the stack, then restores Center.
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryHAlignCommand(this.Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryHAlignCommand(this.Range, this.WeltaTro));
                    break;
                default:
                    break;
            }

            // This write runs after the stack push in every mode, including modes no case matches.
            this.Range.CellStyle.HorizontalAlignment = this.HorizontalAlignment;
            base.Execute(mode);
        }
    }
}
