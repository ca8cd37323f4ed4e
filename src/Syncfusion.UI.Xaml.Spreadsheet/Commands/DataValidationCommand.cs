/*
 * Opens the data validation dialog for the active sheet's selection, after first asking the user
 * what to do if the selection already has validation. OnCanExecute blocks the command while shapes
 * are selected or the active sheet is password protected. OnExecute reads the validation state
 * from CheckDatavalidation, and a cancelled prompt ends the command before the dialog opens.
 */
using System;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Command class to validate the data entered in cell
    /// </summary>
    public class DataValidationCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataValidationCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"></param>
        /// <param name="commandName"></param>
        public DataValidationCommand(WeltaTro spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Return whether the command can execute or not
        /// </summary>
        /// <param name="parameter"></param>
        public override bool OnCanExecute(object parameter)
        {
            if (GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid) || this.WeltaTro.Workbook.ActiveSheet.IsPasswordProtected)
            {
                return false;
            }
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter"></param>
        protected async override void OnExecute(object parameter)
        {
            IWorksheet selectedSheet = this.WeltaTro.Workbook.ActiveSheet;
            // A null active sheet throws instead of returning, since the dialog below is handed
            // this sheet as its WorkSheet.
            if (selectedSheet == null)
                throw new InvalidOperationException(this.ToString() + " ActiveWorksheet can't be null");

            GridExcelHelper.ConvertGridRangeToExcelRange(GridExcelHelper.GetExpandRange(this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange, this.WeltaTro.ActiveGrid), this.WeltaTro.ActiveGrid);
            var dataValidationPage = new DataValidationPage(CommandName)
            {
                WeltaTro = this.WeltaTro,
                WorkSheet = selectedSheet,
                Title = Resources.GridResourceWrapper.DataValidation,
            };
            bool containValidation;
            bool returnCell;
            int rangeType;
            // These three out values decide which prompt, if any, appears before the dialog.
            this.WeltaTro.CheckDatavalidation(out containValidation, out returnCell, out rangeType);

            if (containValidation)
            {
                // Item1 decides the outcome: true marks the page to clear existing settings, and
                // false abandons the command without opening the dialog.
                if ((await GridExcelHelper.ShowMessageBox(Resources.GridResourceWrapper.ValidationMessage_ContainsMutidatavalidation1 + "\n" + Resources.GridResourceWrapper.ValidationMessage_ContainsMutidatavalidation2, MessageBoxType.OKCancel)).Item1)
                    dataValidationPage.isClearSettings = true;
                else
                    return;
            }
            else if (rangeType == 1 && returnCell)
            {
                // Shown only when containValidation is false, rangeType is 1 and returnCell is
                // true. It uses the same message text as above but offers three choices.
                var result = await GridExcelHelper.ShowMessageBox(Resources.GridResourceWrapper.ValidationMessage_ContainsMutidatavalidation1 + "\n" + Resources.GridResourceWrapper.ValidationMessage_ContainsMutidatavalidation2, MessageBoxType.YesNoCancel);

                // Item1 true with any answer but No clears the settings. Item1 true with No opens
                // the dialog and keeps the settings. Item1 false cancels.
                if (result.Item1 && result.Item2 != Resources.GridResourceWrapper.No)
                    dataValidationPage.isClearSettings = true;
                else if (!result.Item1)
                    return;
            }
            // Reached unless a prompt was cancelled; isClearSettings stays false when no prompt
            // ran.
            dataValidationPage.ShowDialog();
        }
    }
}
