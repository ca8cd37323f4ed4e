/*
 * Undoes and redoes a width change for the first column of a range. The width is saved when the
 * command is built. Execute pushes a command holding the current width, then shows or hides the
 * column in both worksheet and grid depending on whether the saved width is above zero. It writes
 * the width to the worksheet and reads it back into the grid.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    using Syncfusion.Windows.Forms.CellGrid;
    using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
    using Syncfusion.XlsIO;

    /// <summary>
    /// Represents the resize column command
    /// </summary>
    public class HistoryResizeColumnCommand : HistoryCommand
    {
        public HistoryResizeColumnCommand(IRange range, Spreadsheet weltaTro)
        {
            Range = range;
            WeltaTro = weltaTro;
            this.ColumnWidth = Range.ColumnWidth;
        }

        private double ColumnWidth { get; set; }
        public override void Execute(CommandMode mode)
        {
            // The grid is looked up by the range's sheet name, not taken from the active grid.
            var grid = WeltaTro.GridCollection[Range.Worksheet.Name];
            switch (mode)
            {
                case CommandMode.Undo:
                    WeltaTro.HistoryManager.RedoStack.Push(new HistoryResizeColumnCommand(Range, WeltaTro));
                    break;
                case CommandMode.Redo:
                    WeltaTro.HistoryManager.UndoStack.Push(new HistoryResizeColumnCommand(Range, WeltaTro));
                    break;
            }

            // A positive saved width unhides the column and zero or less hides it. Each branch
            // acts only when the visibility actually differs.
            if (ColumnWidth > 0)
            {
                if (!Range.Worksheet.IsColumnVisible(Range.Column))
                {
                    Range.Worksheet.ShowColumn(Range.Column, true);
                    grid.ColumnWidths.SetHidden(Range.Column, Range.Column, false);
                }
            }
            else
            {
                if (Range.Worksheet.IsColumnVisible(Range.Column))
                {
                    Range.Worksheet.HideColumn(Range.Column);
                    grid.ColumnWidths.SetHidden(Range.Column, Range.Column, true);
                }
            }

            Range.ColumnWidth = this.ColumnWidth;
            // The grid width is read back from the sheet after the write, so grid and sheet end up
            // with the same width.
            double width = grid.GetColumnWidthFromSheet(Range.Column);
            grid.SetColumnWidth(Range.Column, Range.Column, width);
            HistoryManagerHelper.SetGridFocus(WeltaTro, grid);
        }
    }
}
