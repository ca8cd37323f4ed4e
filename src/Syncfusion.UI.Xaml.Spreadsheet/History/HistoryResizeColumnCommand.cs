using Syncfusion.XlsIO;
using System;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Represents the history resize column command operation.
    /// </summary>
    public class HistoryResizeColumnCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryResizeColumnCommand" /> class.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <param name="weltaTro">The WeltaTro instance.</param>
        public HistoryResizeColumnCommand(IRange range, WeltaTro weltaTro)
        {
            this.Range = range;
            this.WeltaTro = weltaTro;
            // Only the first column's width is taken from the range, and restore is applied to
            // that column alone.
            this.ColumnWidth = Range.ColumnWidth;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the column width.
        /// </summary>
        /// <value>
        /// The column width.
        /// </value>
        private double ColumnWidth { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Executes the specified history command mode.
        /// </summary>
        /// <param name="mode">The <see cref="CommandMode"/> mode.</param>
        public override void Execute(CommandMode mode)
        {
            var sheetName = this.WeltaTro.GridCollection[this.Range.Worksheet.Name];
            switch (mode)
            {
                case CommandMode.Undo:
                    {
                        this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryResizeColumnCommand(this.Range, this.WeltaTro));
                    }

                    break;
                case CommandMode.Redo:
                    {
                        this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryResizeColumnCommand(this.Range, this.WeltaTro));
                    }

                    break;
            }

            // A width of zero or less means the column was hidden, so hidden state is restored in
            // both the worksheet and the grid before the width is set.
            if (this.ColumnWidth > 0.0)
            {
                if (!this.Range.Worksheet.IsColumnVisible(this.Range.Column))
                {
                    this.Range.Worksheet.ShowColumn(this.Range.Column, true);
                    sheetName.ColumnWidths.SetHidden(this.Range.Column, this.Range.Column, false);
                }
            }
            else
            {
                if (this.Range.Worksheet.IsColumnVisible(this.Range.Column))
                {
                    this.Range.Worksheet.HideColumn(this.Range.Column);
                    sheetName.ColumnWidths.SetHidden(this.Range.Column, this.Range.Column, true);
                }
            }

            this.Range.ColumnWidth = this.ColumnWidth;
            // The grid width is read back from the sheet after the assignment, so both show the
            // same value as the sheet.
            var columnWidth = sheetName.GetColumnWidthFromSheet(this.Range.Column);
            sheetName.SetColumnWidth(this.Range.Column, this.Range.Column, columnWidth);
            HistoryManagerHelper.SetGridFocus(WeltaTro, sheetName);
        }
        #endregion
    }
}
