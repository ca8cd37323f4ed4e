namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Moves the content of the selected cells one indent level to the right.
    /// </summary>
    public class IncreaseIndentCommand : AlignmentCommand
    {
        public IncreaseIndentCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        protected override void OnExecute(object parameter)
        {
            CommandExtensions.FormatIndent(this.WeltaTro, true);
            base.OnExecute(parameter);
        }
    }
}
