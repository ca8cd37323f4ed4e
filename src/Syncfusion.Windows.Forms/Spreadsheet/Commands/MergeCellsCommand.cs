using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.History;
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
    public class MergeCellsCommand : AlignmentCommand
    {
        #region Constructor
        public MergeCellsCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }
        #endregion

        #region Fields Declartion
        public static bool secondtime = false;
        #endregion

        #region Public methods
        public override bool OnCanExecute(object parameter)
        {
            if (this.WeltaTro.ActiveGrid != null)
            {
                GridRangeInfo activerange = this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
                if (this.WeltaTro.ActiveGrid.HasSelectedShapes() || this.WeltaTro.Workbook.ActiveSheet.IsPasswordProtected || this.FindSelectionOverlapped(activerange))
                    return false;
                else if (this.WeltaTro.Workbook.ActiveSheet.ListObjects.Count > 0
                    && TableFormatHelper.IsRangeIntersectWithTable(WeltaTro, activerange))
                    return false;
            }
            return true;
        }

        protected override void OnExecute(object parameter)
        {
            if (parameter != null && !string.IsNullOrEmpty(parameter.ToString()))
            {
                this.MergeCells(parameter.ToString());
            }
            
            WeltaTro.RefreshCurrentCell();
            base.OnExecute(parameter);
        }
        #endregion

        #region Private methods
        private bool FindSelectionOverlapped(GridRangeInfo activerange)
        {
            if (this.WeltaTro.ActiveGrid.SelectedRanges.Count > 1)
            {
                foreach (GridRangeInfo range in this.WeltaTro.ActiveGrid.SelectedRanges)
                {
                    if (range != activerange && range.IntersectsWith(activerange))
                        return true;
                }
            }
            else
            {
                return false;
            }
            return false;
        }
        private bool CanMerge(IRange range)
        {
            int count = 0;
            bool state = false;
            foreach (IRange cell in range.Cells)
            {
                if (!string.IsNullOrEmpty(cell.Value))
                    count++;
                if (count > 1)
                {
                    state = true;
                    break;
                }
            }
            if (state)
            {
                if (WeltaTro.DisplayMessageBox(GridResourceWrapper.ValidationMessage_MergeAndCenter, GridResourceWrapper.Caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
                    return true;
                else
                    return false;
            }
            return true;
        }
        private void MergeCells(string MergeOptions)
        {
            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
            SpreadsheetGrid grid = WeltaTro.ActiveGrid;
            if (WeltaTro.HasSelectedRange)
            {
                WeltaTro.HistoryManager.BeginTransaction("Merge Cells");
                foreach (GridRangeInfo checkrange in grid.SelectedRanges)
                {
                    if (!CanMerge(sheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(checkrange, grid)]))
                    {
                        WeltaTro.HistoryManager.CommitTransaction();
                        return;
                    }
                }

                List<GridRangeInfo> covreragerange = new List<GridRangeInfo>();
                foreach (GridRangeInfo selectedrange in grid.SelectedRanges)
                {
                    covreragerange.AddRange(grid.CoveredCells.Ranges.Where(info => info.IntersectsWith(selectedrange)));
                }
                //Removing the Intersected Cell
                foreach (GridRangeInfo intersectedRange in covreragerange.Where(intersectedRange => intersectedRange != null))
                {
                    for (int rowIndex = intersectedRange.Top; rowIndex <= intersectedRange.Bottom; rowIndex++)
                    {
                        CoveredCellInfo coveredcell = grid.CoveredCells.GetCoveredCell(rowIndex, intersectedRange.Left);
                        grid.CoveredCells.Remove(coveredcell);
                    }
                    string conrange = GridExcelHelper.ConvertGridRangeToExcelRange(intersectedRange, grid);
                    sheet.Range[conrange].UnMerge();
                }
                foreach (GridRangeInfo range in grid.SelectedRanges)
                {
                    string address = GridExcelHelper.ConvertGridRangeToExcelRange(range, grid);
                    GridRangeInfo expandedRange = GridExcelHelper.GetExpandRange(range, grid);
                    for (int i = expandedRange.Top; i <= expandedRange.Bottom; i++)
                    {
                        for (int j = expandedRange.Left; j <= expandedRange.Right; j++)
                        {
                            IRange temprange = sheet[i, j];
                            string a1Address = FormulaHelper.GetSheetToken(grid, false)  + GridRangeInfo.GetAlphaLabel(j) + i.ToString();                            
                            string formulaValue;
                            if (grid.Spreadsheet.ParsedFormulas.TryGetValue(a1Address, out formulaValue))
                            {
                                if (grid.Spreadsheet.HistoryManager.Enabled)
                                {
                                    WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryCellValueCommand(grid.Worksheet[i, j],
                                        grid.Spreadsheet, formulaValue, a1Address));
                                }
                                grid.Spreadsheet.ParsedFormulas.Remove(a1Address);
                            }
                            else
                            {
                                if (grid.Spreadsheet.HistoryManager.Enabled)
                                {
                                    WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryCellValueCommand(grid.Worksheet[i, j],
                                        grid.Spreadsheet, string.Empty, a1Address));
                                }
                            }                           
                        }
                    }
                    List<CoveredCellInfo> coveredCells = new List<CoveredCellInfo>();
                    switch (MergeOptions)
                    {
                        case "MergeAndCenter":
                            if (covreragerange.Count == 0)
                            {
                                CoveredCellInfo cell = new CoveredCellInfo(expandedRange.Top, expandedRange.Left, expandedRange.Bottom, expandedRange.Right);
                                coveredCells.Add(cell);
                                grid.CoveredCells.Add(cell);
                                sheet.Range[address].Merge(true);
                                sheet.Range[address].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                            }
                            else
                            {
                                sheet.Range[address].HorizontalAlignment = ExcelHAlign.HAlignGeneral;
                            }
                            break;
                        case "MergeAcross":
                            for (int i = expandedRange.Top; i <= expandedRange.Bottom; i++)
                            {
                                CoveredCellInfo cell = new CoveredCellInfo(i, expandedRange.Left, i, expandedRange.Right);
                                coveredCells.Add(cell);
                                grid.CoveredCells.Add(cell);
                                sheet.Range[i, range.Left, i, range.Right].Merge(true);
                            }
                            break;

                        case "MergeCells":
                            CoveredCellInfo coveredcell = new CoveredCellInfo(expandedRange.Top, expandedRange.Left, expandedRange.Bottom, expandedRange.Right);
                            coveredCells.Add(coveredcell);
                            grid.CoveredCells.Add(coveredcell);
                            sheet.Range[address].Merge(true);
                            break;
                        case "UnMerge":
                            sheet.Range[address].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                            sheet.Range[address].VerticalAlignment = ExcelVAlign.VAlignBottom;
                            break;
                    }

                    if (WeltaTro.HistoryManager.Enabled)
                    {
                        WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryMergeCommand(WeltaTro, covreragerange, coveredCells, grid, grid));
                    }
                    WeltaTro.ActiveGrid.CurrentCell.Refresh();
                    grid.InvalidateCell(expandedRange);
                }
                WeltaTro.HistoryManager.CommitTransaction();
            }
            else
            {
                int row = WeltaTro.ActiveGrid.CurrentCell.RowIndex;
                int col = WeltaTro.ActiveGrid.CurrentCell.ColumnIndex;
                string columnname = GridRangeInfo.GetAlphaLabel(col) + row.ToString();
                if (WeltaTro.HistoryManager.Enabled)
                {
                    WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryHAlignCommand(sheet.Range[columnname], WeltaTro));
                }
                sheet.Range[columnname].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                grid.InvalidateCell(GridRangeInfo.Cell(row, col));
                grid.InvalidateVisual();
            }
            WeltaTro.FormulaBar.UpdateNameBox();
            CommandExtensions.FocusActiveGrid(WeltaTro);
        }
        #endregion        
    }
}
