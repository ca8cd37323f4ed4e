using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.CellGrid;
#if UWP
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
#elif WinUI
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.UI.Xaml.CellGrid;
#else
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
#endif

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    public class WrapTextCommand : AlignmentCommand
    {
        #region Constructor
        public WrapTextCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }
        #endregion

        #region Public methods
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            WeltaTro.HistoryManager.BeginTransaction("WrapText");

            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;

            // Apply “Wrap text to the Selection Range” using the Wrap value of Active Cell in the Current Selection Range.
            int row = WeltaTro.ActiveGrid.CurrentCell.RowIndex;
            int col = WeltaTro.ActiveGrid.CurrentCell.ColumnIndex;
            foreach (GridRangeInfo range in WeltaTro.ActiveGrid.SelectedRanges)
            {
                GridRangeInfo expandedRange = GridExcelHelper.GetExpandRange(range, WeltaTro.ActiveGrid);
                string address = GridExcelHelper.ConvertGridRangeToExcelRange(expandedRange, WeltaTro.ActiveGrid);
                string columnname = GridRangeInfo.GetAlphaLabel(col) + row.ToString();

                IRange activecell = sheet[columnname];
                IRange currentrange = sheet[address];

                for (int i = expandedRange.Top; i <= expandedRange.Bottom; i++)
                {
                    for (int j = expandedRange.Left; j <= expandedRange.Right; j++)
                    {
                        GridRow gridRow = SelectionHelper.GetGridRow(WeltaTro.ActiveGrid, i);
                        if (gridRow != null)
                        {
                            GridColumn gridColumn = gridRow.ColumnElements.Find(
                                items => { return items.ColumnIndex == j;});

                            if (gridColumn != null && gridColumn.IsFloatingCell)
                            {
                                WeltaTro.ActiveGrid.InvalidateCell(gridColumn.FloatingCellRange);
                            }
                        }
                        
                        if (WeltaTro.HistoryManager.Enabled)
                        {
                            WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryWrapText(sheet.Range[i, j], WeltaTro));
                        }
                    }

                    if (WeltaTro.HistoryManager.Enabled)
                    {
                        WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryAutoFitRowHeightCommand(
                            WeltaTro.ActiveGrid.Worksheet[i, expandedRange.Left, i, expandedRange.Right],
                            WeltaTro,
                            false));
                    }
                }

                currentrange.WrapText = !activecell.WrapText;
                for (int i = expandedRange.Top; i <= expandedRange.Bottom; i++)
                {
                    WeltaTro.ActiveGrid.AutoFitRowHeight(i);
                }
                WeltaTro.ActiveGrid.InvalidateCell(expandedRange);
            }
            CommandExtensions.FocusActiveGrid(WeltaTro);
            WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }
        #endregion
    }
}
