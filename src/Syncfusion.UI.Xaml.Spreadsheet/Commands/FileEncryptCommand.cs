using Windows.UI.Xaml.Controls;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Defines the methods and properties that are used to Encrypt Document in WeltaTro.
    /// </summary>
    public class FileEncryptCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileEncryptCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">WeltaTro object.</param>
        /// <param name="commandName">Name of the command.</param>
        public FileEncryptCommand(WeltaTro spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        {
        }

        /// <inheritdoc/>
        public override bool OnCanExecute(object parameter)
        {
            return true;
        }

        /// <inheritdoc/>
        protected override void OnExecute(object parameter)
        {
            // The dialog receives the command name and the spreadsheet so it can carry out the
            // encryption itself.
            var dialog = new EncryptCommandPage(this.CommandName)
            {
                WeltaTro = this.WeltaTro,
                Title = Resources.GridResourceWrapper.EncryptDocument,
            };
            // No completion event is raised here, unlike the other file commands, and
            // base.OnExecute is not called.
            dialog.ShowDialog();
        }
    }
}
