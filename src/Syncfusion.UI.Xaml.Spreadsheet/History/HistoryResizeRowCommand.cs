using Syncfusion.XlsIO;
using System;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Implementation.Collections;
using Syncfusion.XlsIO.Interfaces;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Represents the history resize row command operation.
    /// </summary>
    public class HistoryResizeRowCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryResizeRowCommand"/> class.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <param name="weltaTro">The WeltaTro instance.</param>
        public HistoryResizeRowCommand(IRange range, WeltaTro weltaTro)
        {
            this.Range = range;
            this.WeltaTro = weltaTro;
            this.RowHeight = Range.RowHeight;
            // Row storage is zero-based while Range.Row is one-based, hence the minus one. The
            // lookup uses ActiveSheet, which may differ from the range's worksheet.
            RowStorage storage = WorksheetHelper.GetOrCreateRow(this.WeltaTro.ActiveSheet as IInternalWorksheet, this.Range.Row - 1, true);
            // The flag decides which height setter is used on restore, so the row returns to the
            // same kind of height it had.
            this.IsBadFontHeight = storage.IsBadFontHeight;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the row height.
        /// </summary>
        /// <value>
        /// The row height.
        /// </value>
        private double RowHeight { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is bad font.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is bad font; otherwise, <c>false</c>.
        /// </value>
        private bool IsBadFontHeight { get; set; }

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
                        this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryResizeRowCommand(this.Range, this.WeltaTro));
                    }

                    break;
                case CommandMode.Redo:
                    {
                        this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryResizeRowCommand(this.Range, this.WeltaTro));
                    }                    

                    break;
            }

            // A height of zero or less means the row was hidden, so hidden state is synced in the
            // worksheet and the grid before the height is applied.
            if (this.RowHeight > 0.0)
            {
                if (!this.Range.Worksheet.IsRowVisible(this.Range.Row))
                {
                    this.Range.Worksheet.ShowRow(this.Range.Row, true);
                    sheetName.RowHeights.SetHidden(this.Range.Row, this.Range.Row, false);
                }
            }
            else
            {
                if (this.Range.Worksheet.IsRowVisible(this.Range.Row))
                {
                    this.Range.Worksheet.HideRow(this.Range.Row);
                    sheetName.RowHeights.SetHidden(this.Range.Row, this.Range.Row, true);
                }
            }

            // When the flag is set, the public SetRowHeight is used. Otherwise InnerSetRowHeight
            // writes the height in points without setting the flag.
            if (IsBadFontHeight)
            {
                this.Range.Worksheet.SetRowHeight(this.Range.Row, this.RowHeight);
            }
            else
            {
                (this.Range.Worksheet as WorksheetImpl).InnerSetRowHeight(this.Range.Row, this.RowHeight, false, MeasureUnits.Point, true);
            }

            // The grid row is refreshed from the sheet's stored height, not from RowHeight, so it
            // matches whatever setter was used.
            sheetName.SetRowHeight(this.Range.Row, this.Range.Row, sheetName.GetRowHeightFromSheet(this.Range.Row));
            sheetName.InvalidateVisual();
            HistoryManagerHelper.SetGridFocus(this.WeltaTro, sheetName);
        }
        #endregion
    }
}
