using System;
using Syncfusion.XlsIO;
using Windows.UI.Xaml;
using Windows.UI;
using Syncfusion.XlsIO.Implementation;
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
    /// Defines the <see cref="HistoryFontCommand" />
    /// </summary>
    public class HistoryFontCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryFontCommand"/> class.
        /// </summary>
        /// <param name="range">the range</param>
        /// <param name="weltaTro">the spreadsheet</param>
        public HistoryFontCommand(IRange range, WeltaTro weltaTro)
        {
            this.Range = range;
            // Colour, size and family are all captured together, so one undo step reverts every
            // font attribute, not just the one the user changed.
            this.ExistingForeColor = range.CellStyle.Font.RGBColor;
            this.WeltaTro = weltaTro;
            this.ExistingFontFamily = range.CellStyle.Font.FontName;
            this.ExistingFontSize = range.CellStyle.Font.Size;
        }

        /// <summary>
        /// Gets or sets the FontFamily
        /// </summary>
        private string ExistingFontFamily { get; set; }

        /// <summary>
        /// Gets or sets the FontSize
        /// </summary>
        private double ExistingFontSize { get; set; }

        /// <summary>
        /// Gets or sets the ForeColor
        /// </summary>
        private Color ExistingForeColor { get; set; }

        /// <inheritdoc/>
        public override void Execute(CommandMode mode)
        {
            // The opposite step snapshots the current font before it is replaced.
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryFontCommand(this.Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryFontCommand(this.Range, this.WeltaTro));
                    break;
                default:
                    break;
            }

            this.Range.CellStyle.Font.RGBColor = this.ExistingForeColor;
            this.Range.CellStyle.Font.Size = this.ExistingFontSize;
            this.Range.CellStyle.Font.FontName = this.ExistingFontFamily;
            base.Execute(mode);
        }
    }
}
