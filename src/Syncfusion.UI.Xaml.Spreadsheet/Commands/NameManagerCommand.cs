using Syncfusion.UI.Xaml.Spreadsheet.CellRenderer;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Windows.ApplicationModel.Resources;
using Syncfusion.XlsIO.Implementation.Shapes;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents a NameManagerCommand.
    /// </summary>
    public class NameManagerCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the NameManagerCommand class.
        /// </summary>        
        public NameManagerCommand(WeltaTro spreadsheetControl, string commandName)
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
            if (this.WeltaTro.ActiveGrid != null)
            {
                if (this.WeltaTro.ActiveGrid.GraphicModel != null)
                {
                    // The name manager cannot be opened while a chart is among the selected
                    // shapes.
                    foreach (ShapeImpl shape in this.WeltaTro.ActiveGrid.GraphicModel.SelectedShapes)
                    {
                        if (shape.ShapeType == ExcelShapeType.Chart)
                            return false;
                    }
                }
            }
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Called to execute the command action when the command triggered.
        /// </summary>
        /// <param name="parameter">Custom parameter value for the current function.</param>
        protected override void OnExecute(object parameter)
        {

            // The dialog opens only when there is a current cell and at least one worksheet.
            // Otherwise the command does nothing.
            if (this.WeltaTro.ActiveGrid.CurrentCell != null && this.WeltaTro.Workbook != null
                && this.WeltaTro.Workbook.Worksheets.Count > 0)
            {
                // The page receives the command name and the spreadsheet, and it does the actual
                // editing of names.
                NameManagerPage nameManager = new NameManagerPage(CommandName)
                {
                    WeltaTro = this.WeltaTro,
                    Title = GridResourceWrapper.NameManager,
                };

                nameManager.ShowDialog();
            }
        }
    }
}
