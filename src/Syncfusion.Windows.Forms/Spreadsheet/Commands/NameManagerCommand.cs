using System.Windows.Forms;

using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Shapes;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the name manager command.
    /// </summary>
    public class NameManagerCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NameManagerCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl">The <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet"/>.</param>
        /// <param name="commandName">Name of the command.</param>
        public NameManagerCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Checks whether executes on Canexecute.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>Returns boolean value.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Disabled while a comment shape is selected; other selected shapes do not block it.
            if (this.WeltaTro.ActiveGrid != null && this.WeltaTro.ActiveGrid.GraphicModel != null)
            {
                foreach (ShapeImpl shape in this.WeltaTro.ActiveGrid.GraphicModel.SelectedShapes)
                {
                    if (shape.ShapeType == ExcelShapeType.Comment)
                    {
                        return false;
                    }
                }
            }

            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes when user clicks name manager item.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // The dialog opens only with a current cell and at least one worksheet; the base step
            // runs either way.
            if (this.WeltaTro.ActiveGrid.CurrentCell != null && this.WeltaTro.Workbook != null && this.WeltaTro.Workbook.Worksheets.Count > 0)
            {
                NameManagerForm form = new NameManagerForm
                {
                    WeltaTro = this.WeltaTro,
                    Text = GridResourceWrapper.NameManager
                };

                form.ShowDialog();
            }

            base.OnExecute(parameter);
        }
    }
}
