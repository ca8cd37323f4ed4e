using System.Windows.Forms;

using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.XlsIO.Implementation.Shapes;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the new name range command.
    /// </summary>
    public class NewNameRangeCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NewNameRangeCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl">The <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet"/>.</param>
        /// <param name="commandName">Name of the command.</param>
        public NewNameRangeCommand(Spreadsheet spreadsheetControl, string commandName)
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
            // Defining names is blocked on a password-protected sheet.
            if (this.WeltaTro.ActiveGrid == null || this.WeltaTro.Workbook.ActiveSheet == null || this.WeltaTro.Workbook.ActiveSheet.IsPasswordProtected)
            {
                return false;
            }

            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes when user clicks new name range item.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // The dialog opens only with a current cell and at least one worksheet; the base step
            // runs either way.
            if (this.WeltaTro.ActiveGrid.CurrentCell != null && this.WeltaTro.Workbook != null && this.WeltaTro.Workbook.Worksheets.Count > 0)
            {
                NewNameRangeForm form = new NewNameRangeForm
                {
                    WeltaTro = this.WeltaTro,
                    Text = GridResourceWrapper.NewNameRange
                };

                form.ShowDialog();
            }

            base.OnExecute(parameter);
        }
    }
}
