using Syncfusion.UI.Xaml.Spreadsheet.CellRenderer;
using Windows.Foundation;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Windows.ApplicationModel.Resources;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.XlsIO.Implementation.XmlSerialization;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents a NewNameRangeCommand.
    /// </summary>
    public class NewNameRangeCommand:CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the NewNameRangeCommand class.
        /// </summary>
        public NewNameRangeCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Called to determine whether the command can execute.
        /// </summary>
        /// <param name="parameter">Custom parameter value for the current function.</param>
        /// <returns>True if the command can be executed; otherwise, false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Defining a name is blocked when there is no grid or sheet, or when the sheet is
            // password protected.
            if (this.WeltaTro.ActiveGrid == null ||
                this.WeltaTro.Workbook.ActiveSheet == null ||
                this.WeltaTro.Workbook.ActiveSheet.IsPasswordProtected)
            {
                return false;
            }
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Called to execute the command action when the command triggered.
        /// </summary>
        /// <param name="parameter">Custom parameter value for the current function.</param>
        protected override void OnExecute(object parameter)
        {
            // Same guard as the name manager: the dialog needs a current cell and at least one
            // worksheet.
            if (this.WeltaTro.ActiveGrid.CurrentCell != null && this.WeltaTro.Workbook != null
                && this.WeltaTro.Workbook.Worksheets.Count > 0)
            {
                // The new-name dialog gets the spreadsheet so it can read the current selection
                // and add the name.
                NewNameRange newName = new NewNameRange(CommandName)
                {
                    WeltaTro = this.WeltaTro,
                    Title = GridResourceWrapper.NewNameRange,
                    
                };
                
                newName.ShowDialog();
            }
        }
    }
}
