/*
 * Applies a vertical alignment, chosen by a string parameter, to every selected range of the
 * active sheet as one undoable step. OnExecute opens a history transaction and walks each selected
 * grid range. For every cell of the expanded range it pushes a HistoryVAlignCommand, then sets the
 * alignment on the converted sheet range's cell style and repaints the expanded range. It then
 * commits the transaction and calls the base OnExecute.
 */
using System;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Class provide implementation for FormatVerticalAlignCommand
    /// </summary>
    public class FormatVerticalAlignmentCommand : AlignmentCommand
    {
        public FormatVerticalAlignmentCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        { }

        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            // A null parameter does nothing at all: no transaction is opened and the base
            // OnExecute is not called.
            if (parameter != null)
            {
                var param = parameter.ToString();
                var wSheet = WeltaTro.Workbook.ActiveSheet;
                this.WeltaTro.HistoryManager.BeginTransaction("VerticalAlignment");
                foreach (GridRangeInfo gridRange in WeltaTro.ActiveGrid.SelectedRanges)
                {
                    var range = GridExcelHelper.ConvertGridRangeToExcelRange(gridRange, WeltaTro.ActiveGrid);
                    var expandedGridRange = GridExcelHelper.GetExpandRange(gridRange, WeltaTro.ActiveGrid);
                    // Entries are pushed before the style changes, so each one is created while
                    // its cell still has its old alignment. The expanded range is used so that
                    // every cell the change reaches gets an entry.
                    if (WeltaTro.HistoryManager.Enabled)
                    {
                        for (var rowIndex = expandedGridRange.Top; rowIndex <= expandedGridRange.Bottom; rowIndex++)
                        {
                            for (var columnIndex = expandedGridRange.Left; columnIndex <= expandedGridRange.Right; columnIndex++)
                            {
                                WeltaTro.HistoryManager.Push(new HistoryVAlignCommand(wSheet.Range[rowIndex, columnIndex], WeltaTro));
                            }
                        }
                    }
                    var cellStyle = wSheet[range].CellStyle;
                    if (cellStyle != null)
                    {
                        // Only the exact strings "VerticalAlignment.Top" and
                        // "VerticalAlignment.Center" select top and center. Any other text, such
                        // as "VerticalAlignment.Bottom" or a misspelling, gives bottom alignment.
                        switch (param)
                        {
                            case "VerticalAlignment.Top":
                                cellStyle.VerticalAlignment = ExcelVAlign.VAlignTop;
                                break;
                            case "VerticalAlignment.Center":
                                cellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
                                break;
                            default:
                                cellStyle.VerticalAlignment = ExcelVAlign.VAlignBottom;
                                break;
                        }
                    }
                    // Repaints the expanded range even when the cell style was null and nothing
                    // was changed.
                    WeltaTro.ActiveGrid.InvalidateCell(expandedGridRange, true);
                }
                this.WeltaTro.HistoryManager.CommitTransaction();
                base.OnExecute(parameter);
            }
        }
    }
}
