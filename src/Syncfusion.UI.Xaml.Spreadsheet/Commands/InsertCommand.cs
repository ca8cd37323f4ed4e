namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Base class of the commands that insert rows, columns or sheets: after the insert the
    /// current cell is shown again, the listener hears of its style and the command is reported
    /// as executed.
    /// </summary>
    public class InsertCommand : CommandBase
    {
        public InsertCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        protected override void OnExecute(object parameter)
        {
            if (this.WeltaTro.ActiveGrid != null && this.WeltaTro.ActiveGrid.CurrentCell != null)
            {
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
