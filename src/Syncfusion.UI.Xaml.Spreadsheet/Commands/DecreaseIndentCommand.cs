namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Moves the content of the selected cells one indent level to the left.
    /// </summary>
    public class DecreaseIndentCommand : AlignmentCommand
    {
        public DecreaseIndentCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        protected override void OnExecute(object parameter)
        {
            CommandExtensions.FormatIndent(this.WeltaTro, false);
            base.OnExecute(parameter);
        }
    }
}
