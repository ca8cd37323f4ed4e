using System.Collections.Generic;
using System.Linq;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Base class that represents the command that enables the delete command.
    /// </summary>
    public class DeleteCommand : CommandBase
    {
        public DeleteCommand(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            // Deleting is blocked while a shape is selected or the active range is a table.
            if (WeltaTro.ActiveGrid == null || GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid)
                || WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsTable)
                return false;
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            CommandExtensions.FocusActiveGrid(WeltaTro);
            if (WeltaTro.ActiveGrid.CurrentCell != null)
            {
                // This list is changed in place, so the loop walks over a copy taken with ToList.
                List<int> resizedRows = WeltaTro.ActiveGrid.RowResizingController.ResizedRowCollection;
                int resizedRow = WeltaTro.ActiveGrid.CurrentCell.RowIndex;
                if (resizedRows.Count > 0)
                {
                    // Rows after the current row are shifted up by one so the resized-row indices
                    // follow the deleted row; the current row's own entry is dropped. Example:
                    // resized rows {3, 7} with the current row 3 become {6}.
                    foreach (int row in resizedRows.Where(r => r >= resizedRow).ToList())
                    {
                        if (row == resizedRow)
                        {
                            resizedRows.Remove(row);
                        }
                        else
                        {
                            resizedRows.Remove(row);
                            resizedRows.Add(row - 1);
                        }
                    }
                }
                WeltaTro.ActiveGrid.CurrentCell.Refresh();
                if (WeltaTro.SpreadsheetListener != null)
                    WeltaTro.SpreadsheetListener.OnCurrentCellStyleChanged.Invoke();
            }
            base.OnExecute(parameter);
        }
    }
}
