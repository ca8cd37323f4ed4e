using System;
using Syncfusion.XlsIO;
using Windows.UI.Xaml;
using Windows.UI;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Windows.System;
using Windows.UI.Xaml.Media;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.DragAndDrop;
using Syncfusion.UI.Xaml.CellGrid.Input;
using Windows.Foundation;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Defines the <see cref="HistoryFormatCommand" />
    /// </summary>
    public class HistoryFormatCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryFormatCommand"/> class.
        /// </summary>
        /// <param name="range">the range</param>
        /// <param name="weltaTro">the spreadsheet</param>
        public HistoryFormatCommand(IRange range, WeltaTro weltaTro)
        {
            this.Range = range;
            // Fill colour and indent are kept in one step, so undoing either action reverts both
            // to their captured values.
            this.ExistingBackColor = range.CellStyle.Color;
            this.WeltaTro = weltaTro;
            this.IndentLevel = range.IndentLevel;
        }

        /// <summary>
        /// Gets or sets the IndentLevel
        /// </summary>
        private int IndentLevel { get; set; }
        
        /// <summary>
        /// Gets or sets the BackColor
        /// </summary>
        public Color ExistingBackColor { get; set; }

        /// <inheritdoc/>
        public override void Execute(CommandMode mode)
        {
            // The opposite step records the current fill and indent before they are restored.
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryFormatCommand(this.Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryFormatCommand(this.Range, this.WeltaTro));
                    break;
                default:
                    break;
            }

            this.Range.IndentLevel = this.IndentLevel;
            this.Range.CellStyle.Color = this.ExistingBackColor;
            base.Execute(mode);
        }
    }
}
