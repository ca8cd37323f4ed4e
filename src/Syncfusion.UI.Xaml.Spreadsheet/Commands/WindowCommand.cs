using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represent command that freezes workbook panes
    /// </summary>
    public class WindowCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the WindowCommand class.
        /// The new instance must be registered to the Commands class by the RegisterCommand method
        /// </summary>
        /// <param name="spreadsheetControl">Instance of the WeltaTro control that will be used by command</param>
        /// <param name="commandName">Command name</param>
        public WindowCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Returns value that indicates whether the command can be executed 
        /// </summary>
        /// <param name="parameter">Parameter for the method</param>
        /// <returns>Returns true if the specified parameter can be executed; otherwise false</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Stays available while shapes are selected, skipping the editing checks in
            // CommandBase.
            if (GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid))
                return true;
            else
                return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter"></param>
        protected override void OnExecute(object parameter)
        {
            var sheet = this.WeltaTro.Workbook.ActiveSheet;
            // The grid's frozen counts are one more than the sheet's split values, e.g. a
            // horizontal split of 2 gives 3 frozen rows.
            this.WeltaTro.ActiveGrid.FrozenRows = sheet.HorizontalSplit + 1;
            this.WeltaTro.ActiveGrid.FrozenColumns = sheet.VerticalSplit + 1;
            var sheetImpl = sheet as WorksheetImpl;
            // The group panels only need their frozen lines rebuilt when the sheet has row or
            // column outlines.
            if (sheetImpl.RowsOutlineLevel > 0)
                this.WeltaTro.RowGroupPanel.InitializeFrozenLines();
            if (sheetImpl.ColumnsOutlineLevel > 0)
                this.WeltaTro.ColumnGroupPanel.InitializeFrozenLines();
            this.WeltaTro.ActiveGrid.InvalidateVisual(true);
            this.WeltaTro.FocusActiveGrid();
            // The executed notification is raised here directly rather than through
            // CommandBase.OnExecute.
            if (this.WeltaTro.Commands != null)
                this.WeltaTro.Commands.RaiseCommandExecuted(CommandName);
        }
    }
}
