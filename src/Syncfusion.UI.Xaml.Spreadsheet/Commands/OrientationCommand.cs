/*
 * Sets or clears text rotation on every selected range of the active sheet, recording each cell's
 * orientation and each row's height for undo inside one history transaction. OnExecute maps the
 * parameter to a rotation value and toggles it on each range's cell style. It then raises the
 * orientation change, re-fits the height of rows the user has not resized, and redraws the range.
 */
using Windows.Foundation;
using System;
using Syncfusion.UI.Xaml.Spreadsheet.CellRenderer;
using CellGrid = Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;
using Windows.UI.Xaml;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents a OrientationCommand.
    /// </summary>
    public class OrientationCommand : AlignmentCommand
    {
        /// <summary>
        /// Initializes a new instance of the OrientationCommand class.
        /// </summary>
        /// <param name="spreadsheetControl">The spreadsheet instance.</param>
        /// <param name="commandName">The command name.</param>
        public OrientationCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Called to determine whether the command can execute.
        /// </summary>
        /// <param name="parameter">Custom parameter value for the current function.</param>
        /// <returns>True if the command can be executed; otherwise, false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Called to execute the command action when the command triggered.
        /// </summary>
        /// <param name="parameter">
        /// <para> Custom parameter value for the current function.</para>
        /// </param>
        protected override void OnExecute(object parameter)
        {
            // The transaction is opened before any change, so all cell and row entries from every
            // selected range undo together.
            WeltaTro.HistoryManager.BeginTransaction("Orientation");
            IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;

            // The value stays 0 for FormatCellAlignment and any unknown name, so the toggle below
            // leaves rotation at 0 in those cases.
            int value = 0;

            var commandParameter = parameter.ToString();
            // Each case name picks the Rotation value that is applied to the cell style.
            switch (commandParameter)
            {
                case "Counterclockwise":
                    value = 45;
                    break;
                case "Clockwise":
                    value = 135;
                    break;
                case "RotateTextDown":
                    value = 180;
                    break;
                case "RotateTextUp":
                    value =90;
                    break;
                case "FormatCellAlignment":
                    break;
                default:
                    break;
            }

            foreach (CellGrid.GridRangeInfo selectedrange in WeltaTro.ActiveGrid.SelectedRanges)
            {
                string range = GridExcelHelper.ConvertGridRangeToExcelRange(selectedrange, WeltaTro.ActiveGrid);
                var expandedRange = Helpers.GridExcelHelper.GetExpandRange(selectedrange, WeltaTro.ActiveGrid);
                // For each row of the expanded range, every cell's orientation is recorded and
                // then the row's height, so undo can restore both after the rows are re-fitted.
                if(WeltaTro.HistoryManager.Enabled)
                {
                    for (var i = expandedRange.Top; i <= expandedRange.Bottom; i++)
                    {
                        for (var j = expandedRange.Left; j <= expandedRange.Right; j++)
                        {
                            this.WeltaTro.HistoryManager.Push(new HistoryOrientationCommand(sheet[i, j], WeltaTro));
                        }
                        this.WeltaTro.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(sheet[i, expandedRange.Left, i, expandedRange.Right], this.WeltaTro));
                    }
                }
                // The style is reached through the address converted from the selection, while
                // history and row fitting use the expanded range.
                var iStyle = sheet[range].CellStyle;
                // Choosing the same option twice clears it. Clockwise on a style already at 135
                // gives 0, and Clockwise on a style at 45 gives 135.
                iStyle.Rotation = iStyle.Rotation == value ? 0 : value;
                WeltaTro.Commands.OnOrientationChanged();

                // Rows in the user-resized collection keep their height. Other rows are
                // auto-fitted in the sheet, and the grid then takes the new height from the sheet,
                // so rotated text fits.
                for(int i = expandedRange.Top; i <= expandedRange.Bottom; i++)
                {
                    if (!WeltaTro.ActiveGrid.RowResizingController.ResizedRowCollection.Contains(i))
                    {
                        WeltaTro.ActiveSheet.AutofitRow(i);
                        WeltaTro.ActiveGrid.SetRowHeight(i, i, WeltaTro.ActiveGrid.GetRowHeightFromSheet(i));
                    }
                }
                // Redraws the expanded range so the new rotation and row heights show.
                WeltaTro.ActiveGrid.InvalidateCell(expandedRange, true);
            }
            // Closes the transaction after all selected ranges, before the base notification runs.
            WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }
    }
}
