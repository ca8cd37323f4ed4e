using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Command class to delete all the cell contents on selecting the delete command
    /// </summary>
    public class DeleteCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"></param>
        /// <param name="commandName"></param>
        public DeleteCommand(WeltaTro spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Return whether the command can execute or not
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public override bool OnCanExecute(object parameter)
        {
            // Tables and shape selections are excluded, and a null grid disables every derived
            // command through this check.
            if (this.WeltaTro.ActiveGrid == null || GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid) || this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange.IsTable)
            {
                return false;
            }
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter"></param>
        protected override void OnExecute(object parameter)
        {
           // Focus returns to the grid first so the refreshed current cell and later key input
           // land there.
           this.WeltaTro.FocusActiveGrid();
            if (this.WeltaTro.ActiveGrid.CurrentCell != null)
            {
                // Manually resized row indexes at or below the current row are shifted to stay
                // aligned after a row above them disappears.
                var resizedRows = this.WeltaTro.ActiveGrid.RowResizingController.ResizedRowCollection;
                var resizedRow = this.WeltaTro.ActiveGrid.CurrentCell.RowIndex;
                if (resizedRows.Count > 0)
                {
                    // Materialised with ToList because the loop edits the collection it was
                    // filtered from.
                    var rows = resizedRows.Where(row => row >= resizedRow).ToList();
                    foreach (var row in rows)
                    {
                        // The current row itself is dropped; e.g. with current row 5, entries 5
                        // and 8 become just 7.
                        if (row == resizedRow)
                            resizedRows.Remove(row);
                        else
                        {
                            resizedRows.Remove(row);
                            resizedRows.Add(row-1);
                        }
                    }
                }
                // Refreshes current cell display and style listeners after the content change.
                this.WeltaTro.ActiveGrid.CurrentCell.Refresh();
                if (this.WeltaTro.SpreadsheetListener != null)
                    this.WeltaTro.SpreadsheetListener.OnCurrentCellStyleChanged();
            }

            if (this.WeltaTro.Commands != null)
                this.WeltaTro.Commands.RaiseCommandExecuted(CommandName);
            base.OnExecute(parameter);
        }
    }
}
