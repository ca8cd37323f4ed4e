/*
 * Undoes and redoes a height change for the first row of a range, and also saves the row's
 * IsBadFontHeight flag. Execute pushes a command holding the current height and flag, then shows
 * or hides the row in both worksheet and grid depending on whether the saved height is above zero.
 * It writes the height with a call chosen by the flag, then reads it back into the grid and
 * redraws.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    using Syncfusion.Windows.Forms.CellGrid;
    using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
    using Syncfusion.XlsIO;

    /// <summary>
    /// Represents the resize row command.
    /// </summary>
    public class HistoryResizeRowCommand : HistoryCommand
    {
        public HistoryResizeRowCommand(IRange range, Spreadsheet weltaTro)
        {
            Range = range;
            WeltaTro = weltaTro;
            RowHeight = Range.RowHeight;
            // The row record is looked up at Row - 1 on the active sheet, created if missing, only
            // to read its IsBadFontHeight flag.
            var row = XlsIO.Implementation.WorksheetHelper.GetOrCreateRow(this.WeltaTro.ActiveSheet as XlsIO.Interfaces.IInternalWorksheet, range.Row - 1, true);
            this.IsBadFontHeight = row.IsBadFontHeight;
        }

        private double RowHeight { get; set; }

        private bool IsBadFontHeight { get; set; }
        public override void Execute(CommandMode mode)
        {
            var grid = WeltaTro.GridCollection[Range.Worksheet.Name];
            switch (mode)
            {
                case CommandMode.Undo:
                    WeltaTro.HistoryManager.RedoStack.Push(new HistoryResizeRowCommand(Range, WeltaTro));
                    break;
                case CommandMode.Redo:
                    WeltaTro.HistoryManager.UndoStack.Push(new HistoryResizeRowCommand(Range, WeltaTro));
                    break;
            }

            // A positive saved height unhides the row and zero or less hides it. Each branch acts
            // only when the visibility actually differs.
            if (RowHeight > 0)
            {
                if (!Range.Worksheet.IsRowVisible(Range.Row))
                {
                    Range.Worksheet.ShowRow(Range.Row, true);
                    grid.RowHeights.SetHidden(Range.Row, Range.Row, false);
                }
            }
            else
            {
                if (Range.Worksheet.IsRowVisible(Range.Row))
                {
                    Range.Worksheet.HideRow(Range.Row);
                    grid.RowHeights.SetHidden(Range.Row, Range.Row, true);
                }
            }

            // When the saved flag is set, the public SetRowHeight is used; otherwise
            // InnerSetRowHeight writes the height in points.
            if (IsBadFontHeight)
            {
                Range.Worksheet.SetRowHeight(Range.Row, RowHeight);
            }
            else
            {
                (Range.Worksheet as XlsIO.Implementation.WorksheetImpl).InnerSetRowHeight(Range.Row, RowHeight, false, MeasureUnits.Point, true);
            }

            // The grid height is read back from the sheet after the write, then the grid is
            // redrawn.
            grid.SetRowHeight(Range.Row, Range.Row, grid.GetRowHeightFromSheet(Range.Row));
            grid.InvalidateVisual();
            HistoryManagerHelper.SetGridFocus(WeltaTro, grid);
        }
    }
}
