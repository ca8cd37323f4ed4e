using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.WinForms.Controls;
using Syncfusion.XlsIO;
using System;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Command for Insert Data validation dialog.
    /// </summary>
    public class DataValidationCommand : CommandBase
    {
        /// <summary>
        /// Constructor of Data validation command.
        /// </summary>
        /// <param name="spreadsheetControl"></param>
        /// <param name="commandName"></param>
        public DataValidationCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {

        }

        /// <summary>
        /// Can Execute
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public override bool OnCanExecute(object parameter)
        {
            var sheet = WeltaTro.ActiveGrid;
            // Blocked while shapes are selected, since validation applies to cells only.
            if (GridExcelHelper.HasSelectedShapes(sheet))
                return false;
            var activeSheet = WeltaTro.Workbook.ActiveSheet;
            if (activeSheet.IsPasswordProtected)
                return false;
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// On Execute.
        /// </summary>
        /// <param name="parameter"></param>
        protected override void OnExecute(object parameter)
        {
            IWorksheet worksheet = WeltaTro.Workbook.ActiveSheet;
            if (worksheet == null)
                throw new InvalidOperationException(this.ToString() + " ActiveWorksheet can't be null");

            GridRangeInfo selectedRange = WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;
            // The selection is widened (for example to whole merged areas) before its reference is
            // taken.
            GridRangeInfo range = GridExcelHelper.GetExpandRange(selectedRange, WeltaTro.ActiveGrid);
            string rangeRerence = GridExcelHelper.ConvertGridRangeToExcelRange(range,WeltaTro.ActiveGrid);

            DataValidationForm dataValidationDlg = new DataValidationForm();
            dataValidationDlg.WeltaTro = WeltaTro;
            dataValidationDlg.WorkSheet = worksheet;
            dataValidationDlg.Text = GridResourceWrapper.DataValidation;

            bool hasDatavalidation, containsExcelCell;
            int containCount;
            // Reports whether the selection holds mixed validations, or one validation plus cells
            // without it.
            CommandExtensions.CheckDatavalidation(WeltaTro, out hasDatavalidation, out containsExcelCell,out containCount);

            if (hasDatavalidation)
            {
                // OK clears the existing settings before the dialog opens. Cancel leaves the sheet
                // untouched and opens no dialog.
                DialogResult diagResult =MessageBox.Show(GridResourceWrapper.ValidationMessage_ContainsMutidatavalidation1 + "\n"
                    + GridResourceWrapper.ValidationMessage_ContainsMutidatavalidation2, GridResourceWrapper.Caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (diagResult == DialogResult.OK)
                {
                    dataValidationDlg.isClearSettings = true;
                }
                else if (diagResult == DialogResult.Cancel)
                    return;
            }
            else if(containCount == 1 && containsExcelCell)
            {
                DialogResult diagResult = MessageBox.Show(GridResourceWrapper.ValidationMessage_ContainsValidationWithNormalCell, GridResourceWrapper.Caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                if (diagResult == DialogResult.No)
                {
                    dataValidationDlg.isClearSettings = true;
                }
                else if (diagResult == DialogResult.Cancel)
                    return;
            }

            dataValidationDlg.ShowDialog();
            // The base call runs only after the modal dialog has closed.
            base.OnExecute(parameter);
        }
    }
}
