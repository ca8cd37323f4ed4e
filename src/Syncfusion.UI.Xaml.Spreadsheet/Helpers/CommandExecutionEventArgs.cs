namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    /// <summary>
    /// Represents the class that contains the event data of the CommandExecution event.
    /// </summary>
    public class CommandExecutionEventArgs
    {
        /// <summary>
        /// Initializes a new instance of <see cref="CommandExecutionEventArgs"/> class.
        /// </summary>
        /// <param name="commandName">Name of the command.</param>
        public CommandExecutionEventArgs(string commandName)
        {
            // Unlike CommandExecutingEventArgs, this type has no cancel flag.
            CommandName = commandName;
        }

        /// <summary>
        /// Gets or sets a name of command.
        /// </summary>
        public string CommandName { get; set; }
    }
}
