/*
 * Handler signature raised before a spreadsheet command executes, with its executing event data.
 */
namespace  Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    using System.Runtime.CompilerServices;

    public delegate void CommandExecutingEventHandler(object sender, CommandExecutingEventArgs args);
}
