/*
 * Shared enable check for the hyperlink commands: they are refused when the workbook has no active
 * sheet or it is password protected, and otherwise the base class decides.
 */
namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Base class of the hyperlink commands (insert, open, remove).
    /// </summary>
    public class HyperlinkCommand : CommandBase
    {
        public HyperlinkCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            var activeSheet = WeltaTro.Workbook.ActiveSheet;
            if (activeSheet == null || activeSheet.IsPasswordProtected)
                return false;
            return base.OnCanExecute(parameter);
        }
    }
}
