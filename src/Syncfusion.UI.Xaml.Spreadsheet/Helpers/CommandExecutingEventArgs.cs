using Syncfusion.UI.Xaml.CellGrid.Helpers;

namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    /// <summary>
    /// Represents the class that contains the type of command being executed.
    /// </summary>
    public class CommandExecutingEventArgs : GridCancelEventArgs
    {
        /// <summary>
        /// Initializes a new instance of <see cref="CommandExecutingEventArgs"/> class.
        /// </summary>
        /// <param name="commandName">Name of the command.</param>
        public CommandExecutingEventArgs(string commandName)
        {
            // Handlers can cancel this command through the GridCancelEventArgs base.
            CommandName = commandName;
        }

        /// <summary>
        /// Gets or sets a name of command.
        /// </summary>
        public string CommandName { get; set; }
    }
}
