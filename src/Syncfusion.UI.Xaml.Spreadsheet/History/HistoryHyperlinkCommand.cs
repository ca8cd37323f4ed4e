using System;
using System.Collections.Generic;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.UI.Xaml.CellGrid.Interactivity;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Windows.UI.Xaml;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Defines the <see cref="HistoryHyperlinkCommand" />
    /// </summary>
    public class HistoryHyperlinkCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryHyperlinkCommand"/> class.
        /// </summary>
        /// <param name="range">the Range</param>
        /// <param name="weltaTro">the Spreadsheet</param>
        public HistoryHyperlinkCommand(IRange range , WeltaTro weltaTro)
        {
            // The current cell and selection are recorded for the grid, but Execute does not use
            // them here.
            this.Range = range;
            this.WeltaTro = weltaTro;
            this.RowIndex = weltaTro.ActiveGrid.CurrentCell.RowIndex;
            this.ColumnIndex = weltaTro.ActiveGrid.CurrentCell.ColumnIndex;
            this.GridRanges = weltaTro.ActiveGrid.SelectedRanges.Clone();
            // Only the first hyperlink's type, text and address are captured. A range with several
            // links restores just one.
            if (this.Range.Hyperlinks.Count > 0)
            {
                this.Type = this.Range.Hyperlinks[0].Type;
                this.TextToDisplay = this.Range.Hyperlinks[0].TextToDisplay;
                this.Address = this.Range.Hyperlinks[0].Address;
                this.IsEmpty = false;
            }
            else
            {
                this.IsEmpty = true;
                // The cell's emptiness is recorded so that undoing a hyperlink added to an empty
                // cell also clears the display text the link put there.
                this.IsEmptyCell = string.IsNullOrEmpty(range.Value);
            }
        }

        /// <summary>
        /// Gets or sets the IsEmpty
        /// </summary>
        private bool IsEmpty { get; set; }

        /// <summary>
        /// Gets or sets the RowIndex
        /// </summary>
        private int RowIndex { get; set; }

        /// <summary>
        /// Gets or sets the ColumnIndex
        /// </summary>
        private int ColumnIndex { get; set; }

        /// <summary>
        /// Gets or sets the GridRanges
        /// </summary>
        private List<GridRangeInfo> GridRanges { get; set; }

        /// <summary>
        /// Gets or sets the Type
        /// </summary>
        private ExcelHyperLinkType Type { get; set; }

        /// <summary>
        /// Gets or sets the Address
        /// </summary>
        private string Address { get; set; }

        /// <summary>
        /// Gets or sets the TextToDisplay
        /// </summary>
        private string TextToDisplay { get; set; }

        /// <summary>
        /// Gets or sets the IsEmptyCell
        /// </summary>
        private bool IsEmptyCell { get; set; }

        /// <inheritdoc/>
        public override void Execute(CommandMode mode)
        {
            // The opposite step captures the range's present links before they change.
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryHyperlinkCommand(this.Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryHyperlinkCommand(this.Range, this.WeltaTro));
                    break;
                default:
                    break;
            }

            // When no link existed originally, the matching sheet link is removed by comparing
            // local addresses. Only the first match is removed, and the value is cleared only if
            // the cell started empty.
            if (this.IsEmpty)
            {
                if (this.Range.Hyperlinks.Count > 0)
                {
                    for (var i = 0; i < this.WeltaTro.ActiveSheet.HyperLinks.Count; i++)
                    {
                        if (this.WeltaTro.ActiveSheet.HyperLinks[i].Range.AddressLocal == this.Range.AddressLocal)
                        {
                            this.WeltaTro.ActiveSheet.HyperLinks.RemoveAt(i);
                            if (this.IsEmptyCell)
                            {
                                this.Range.Value = null;
                            }

                            break;
                        }
                    }
                }
            }
            else
            {
                // When a link existed originally, one is created if it is missing, and then its
                // fields are overwritten with the captured values.
                if (this.Range.Hyperlinks.Count == 0)
                {
                    this.Range.Worksheet.HyperLinks.Add(this.Range);
                }

                this.Range.Hyperlinks[0].Type = this.Type;
                this.Range.Hyperlinks[0].TextToDisplay = this.TextToDisplay;
                this.Range.Hyperlinks[0].Address = this.Address;
            }

            base.Execute(mode);
        }
    }
}
