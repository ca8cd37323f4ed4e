/*
 * Grows the font size when the parameter is "GrowFontSize" and shrinks it for any other value,
 * applying the change to each selected range or, with no selected range, to the current cell. Both
 * paths edit the XlsIO cell style, adjust row height and repaint before focusing the grid and
 * raising the command-executed notification.
 */
using System;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    public class FontSizeCommand : CommandBase
    {
        #region Constructor
        public FontSizeCommand(WeltaTro spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        { }
        #endregion
        #region Methods
        public override bool OnCanExecute(object parameter)
        {
            if (!GridExcelHelper.CanFormatCells(this.WeltaTro.Workbook.ActiveSheet))
                return false;
			return base.OnCanExecute(parameter);
		}
        protected override void OnExecute(object parameter)
        {
            IWorksheet activeSheet = this.WeltaTro.Workbook.ActiveSheet;
            if (this.WeltaTro.HasSelectedRange)
            {
                foreach (GridRangeInfo range in this.WeltaTro.ActiveGrid.SelectedRanges)
                {
                    // Each grid range is expanded with the grid's row and column counts and turned
                    // into an Excel address, so one style edit covers the whole range.
                    string activeRange = GridExcelHelper.ConvertGridRangeToExcelRange(range.ExpandRange(0, 0, this.WeltaTro.ActiveGrid.RowCount, this.WeltaTro.ActiveGrid.ColumnCount), this.WeltaTro.ActiveGrid);
                    IStyle style = activeSheet[activeRange].CellStyle;
                    // Growth runs only while the size is at most 72: +2 from 12 up and +1 below,
                    // so 11 becomes 12 and 12 becomes 14.
                    if (parameter.ToString().Equals("GrowFontSize") && style.Font.Size <= 72)
                    {
                        if (style.Font.Size >= 12)
                            style.Font.Size += 2;
                        else
                            style.Font.Size += 1;
                    }
                    else if (!parameter.ToString().Equals("GrowFontSize") && style.Font.Size >= 8)
                    {
                        // Shrinking runs while the size is at least 8, with -2 from 12 up and -1
                        // below, so 12 becomes 10 and 8 becomes 7.
                        if (style.Font.Size >= 12)
                            style.Font.Size -= 2;
                        else
                            style.Font.Size -= 1;
                    }
                    // Every selected range takes the grid height of the current cell's row, not a
                    // height measured from its own rows.
                    activeSheet[activeRange].RowHeight = this.WeltaTro.ActiveGrid.RowHeights[this.WeltaTro.ActiveGrid.CurrentCell.RowIndex];
                    this.WeltaTro.ActiveGrid.InvalidateCell(range, true);
                }
            }
            else
            {
                IStyle style = this.WeltaTro.CurrentCellStyle;
                if (parameter.ToString().Equals("GrowFontSize") && style.Font.Size <= 72)
                {
                    if (style.Font.Size >= 12)
                        style.Font.Size += 2;
                    else
                        style.Font.Size += 1;
                }
                else if (!parameter.ToString().Equals("GrowFontSize") && style.Font.Size >= 8)
                {
                    // Here the -2 step needs a size above 12, so 12 becomes 11 rather than 10 as
                    // in the range branch.
                    if (style.Font.Size > 12)
                        style.Font.Size -= 2;
                    else
                        style.Font.Size -= 1;
                }
                this.WeltaTro.RefreshCurrentCell();
                activeSheet.Range[this.WeltaTro.ActiveGrid.CurrentCell.RowIndex, this.WeltaTro.ActiveGrid.CurrentCell.ColumnIndex].AutofitRows();
                // The autofitted height reaches the grid only when it exceeds 20; otherwise the
                // grid keeps its existing row height.
                if (activeSheet[this.WeltaTro.ActiveGrid.CurrentCell.RowIndex, this.WeltaTro.ActiveGrid.CurrentCell.ColumnIndex].RowHeight > 20)
                    this.WeltaTro.ActiveGrid.RowHeights[this.WeltaTro.ActiveGrid.CurrentCell.RowIndex] = activeSheet[this.WeltaTro.ActiveGrid.CurrentCell.RowIndex, this.WeltaTro.ActiveGrid.CurrentCell.ColumnIndex].RowHeight;
                this.WeltaTro.ActiveGrid.InvalidateCell(this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange, true);
            }
			CommandExtensions.FocusActiveGrid(this.WeltaTro);
			if (this.WeltaTro.Commands != null)
				this.WeltaTro.Commands.RaiseCommandExecuted(CommandName);
			base.OnExecute(parameter);
		}
        #endregion
	}
}
