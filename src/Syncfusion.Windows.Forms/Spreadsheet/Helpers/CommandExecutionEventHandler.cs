/*
 * Handler signature raised when a spreadsheet command executes, with its execution event data.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    public delegate void CommandExecutionEventHandler(object sender, CommandExecutionEventArgs args);
}
