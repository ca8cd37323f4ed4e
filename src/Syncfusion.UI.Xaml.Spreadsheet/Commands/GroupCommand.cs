using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Windows.UI.Xaml;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Class provide implementation for Group command
    /// </summary>
    public class GroupCommand : OutlineCommand
    {
        /// <summary>
        /// Initializes a new instance of the Group class.
        /// </summary>
        public GroupCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        { }

        /// <summary>
        /// Determines whether the action of the command can be executed.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public override bool OnCanExecute(object parameter)
        {
            // Grouping is disabled while shapes are selected.
            if (GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid))
                return false;
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Async void: the message boxes are awaited, but callers cannot await the command or catch
        /// its errors.
        /// </summary>
        protected async override void OnExecute(object parameter)
        {
            var workSheet = WeltaTro.Workbook.ActiveSheet;
            if (workSheet == null)
                throw new System.InvalidOperationException(this.ToString() + "ActiveWorksheet can't be null");
            var gridRange = WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
            // Merged cells widen the active range before it is turned into a sheet range.
            var expandedGridRange = GridExcelHelper.GetExpandRange(gridRange, WeltaTro.ActiveGrid);
            var range = GridExcelHelper.ConvertGridRangeToExcelRange(expandedGridRange, WeltaTro.ActiveGrid);
            var excelRange = workSheet[range];
            // Only one selected range can be grouped; more than one shows an error and groups
            // nothing.
            if (WeltaTro.ActiveGrid.SelectedRanges.Count > 1)
            {
                await WeltaTro.DisplayMessageBox(GridResourceWrapper.MultipleSelectionsError, MessageBoxType.OK);
            }
            else if (gridRange.IsTable)
            {
                //Cannot group this range. 
                //Grouping does not work on entire tables.Select a different cell range and then try again.
                await WeltaTro.DisplayMessageBox(GridResourceWrapper.Warning_GroupingWholeTable, MessageBoxType.OK);
            }
            else if (gridRange.IsRows)
            {
                // Whole rows and whole columns group straight away without asking the direction.
                WeltaTro.Group(workSheet, gridRange, ExcelGroupBy.ByRows);
            }
            else if (gridRange.IsCols)
            {
                WeltaTro.Group(workSheet, gridRange, ExcelGroupBy.ByColumns);
            }
            else
            {
                // A plain cell range is ambiguous, so a dialog asks whether to group by rows or
                // columns.
                GroupUngroupPage newwindow = new GroupUngroupPage(this.CommandName)
                {
                    WeltaTro = this.WeltaTro,
                    WorkSheet = workSheet,
                    Title = GridResourceWrapper.Group,
                    NeedToGroup = true
                };
                newwindow.ShowDialog();
            }
        }
    }
}
