using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.XlsIO;
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    /// <summary>
    /// Class that performs Hyperlink command functionalities.
    /// </summary>
    public class HistoryHyperlinkCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of <see cref="HistoryHyperlinkCommand"/> class.
        /// </summary>
        /// <param name="range">Excel range</param>
        /// <param name="weltaTro">Spreadsheet instance</param>
        public HistoryHyperlinkCommand(IRange range, Spreadsheet weltaTro)
        {
            this.Range = range;
            this.WeltaTro = weltaTro;
            // The current cell and the selection are captured here but are never read in Execute.
            this.RowIndex = weltaTro.ActiveGrid.CurrentCell.RowIndex;
            this.ColumnIndex = weltaTro.ActiveGrid.CurrentCell.ColumnIndex;
            this.GridRanges = weltaTro.ActiveGrid.SelectedRanges.Clone();
            // Only the first hyperlink in the range is saved and restored.
            if (Range.Hyperlinks.Count > 0)
            {
                this.Type = range.Hyperlinks[0].Type;
                this.TextToDisplay = range.Hyperlinks[0].TextToDisplay;
                this.Address = range.Hyperlinks[0].Address;
                this.IsEmpty = false;
            }
            else
            {
                this.IsEmpty = true;
                // A cell that was blank before a link was added has its value cleared again on
                // undo. A cell that already held text keeps that text.
                this.IsEmptyCell = string.IsNullOrEmpty(range.Value);
            }
        }


        #region Properites

        //To check whether the hyperlink is present
        private bool IsEmpty { get; set; }

        /// <summary>
        /// Gets or sets the Row Index.
        /// </summary>
        private int RowIndex { get; set; }

        /// <summary>
        /// Gets or sets the Column Index.
        /// </summary>
        private int ColumnIndex { get; set; }

        /// <summary>
        /// Gets or sets the selected grid ranges.
        /// </summary>
        private List<GridRangeInfo> GridRanges { get; set; }

        /// <summary>
        /// Gets or sets the Hyperlink type.
        /// </summary>
        private ExcelHyperLinkType Type { get; set; }

        /// <summary>
        /// Gets or sets the Hyperlink address.
        /// </summary>
        private string Address { get; set; }

        /// <summary>
        /// Gets or sets the Hyperlink text display.
        /// </summary>
        private string TextToDisplay { get; set; }

        //To check whether the cell content is empty or not.
        private bool IsEmptyCell { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Used to execute the undo and redo operation for Hyperlink dialog.
        /// </summary>
        /// <param name="mode">The mode of command operation</param>
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryHyperlinkCommand(Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryHyperlinkCommand(Range, this.WeltaTro));
                    break;
            }
            if (this.IsEmpty)
            {
                // The link is found by address in the active sheet's list, so the range is
                // expected to be on the active sheet.
                if (Range.Hyperlinks.Count > 0)
                {
                    for (int i = 0; i < WeltaTro.ActiveSheet.HyperLinks.Count; i++)
                    {
                        if (WeltaTro.ActiveSheet.HyperLinks[i].Range.AddressLocal == Range.AddressLocal)
                        {
                            WeltaTro.ActiveSheet.HyperLinks.RemoveAt(i);
                            if (this.IsEmptyCell)
                                Range.Value = null;
                            break;
                        }
                    }
                }
            }
            else
            {
                // A link is created when it is missing, so that index 0 below always exists.
                if (Range.Hyperlinks.Count == 0)
                {
                    // Add hyperlink if range does not contain a hyperlink.
                    Range.Worksheet.HyperLinks.Add(Range);
                }
                Range.Hyperlinks[0].Type = this.Type;
                Range.Hyperlinks[0].TextToDisplay = this.TextToDisplay;
                Range.Hyperlinks[0].Address = this.Address;
            }
            base.Execute(mode);
        }
        #endregion
    }
}
