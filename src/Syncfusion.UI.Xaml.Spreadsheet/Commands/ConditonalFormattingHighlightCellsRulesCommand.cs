/*
 * Opens the dialog matching a highlight-cells rule so the user can define a conditional format on
 * the active sheet. The parameter may be an integer string, which is turned into a comparison
 * operator, an operator itself, or the string "DateOccuring". Five operators pick a localized
 * title and description for the dialog. The date, between/not-between and general cases each open
 * their own dialog, while the None operator opens nothing.
 */
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using System;
using XlsIO=Syncfusion.XlsIO;
namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Class for conditional formatting highlight cells rule command.
    /// </summary>
    public class ConditonalFormattingHighlightCellsRulesCommand : ConditionalFormattingCommand
    {
        /// <summary>
        /// ConditonalFormattingHighlightCellsRules constructor method.
        /// </summary>
        /// <param name="spreadsheetControl">spreadsheetControl.</param>
        /// <param name="commandName">Name of the command.</param>
        public ConditonalFormattingHighlightCellsRulesCommand(WeltaTro spreadsheetControl, string commandName) : base(spreadsheetControl,commandName)
        {
            
        }

        #region Overrides
        /// <summary>
        /// It specifies whether to apply conditional formatting.
        /// </summary>
        /// <param name="parameter">parameter.</param>
        /// <returns>True if it can apply the conditional formatting.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Uses only the shared check against selected shapes and sheets that forbid cell
            // formatting.
            return  base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes the conditional formatting.
        /// </summary>
        /// <param name="parameter">parameter.</param>
        protected override void OnExecute(object parameter)
        {
            XlsIO.IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
            // With no active sheet there is nothing to format, so the command stops with an
            // exception.
            if (sheet == null)
            {
                throw new InvalidOperationException(ToString() + " ActiveWorksheet can't be null");
            }

            int conditionalFormatNumber;
            // An integer text such as a number string is cast straight to the operator enum, so
            // its value must match one of the enum's members to reach a case below.
            if(int.TryParse(parameter.ToString(),out conditionalFormatNumber))
            {
                parameter = (XlsIO.ExcelComparisonOperator)conditionalFormatNumber;
            }
            string message = string.Empty;
            string title = string.Empty;
            // Only Greater, Less, Between, Equal and ContainsText get resource texts; NotBetween
            // and every other operator keep an empty title and description.
            if (parameter is XlsIO.ExcelComparisonOperator)
            {
                switch ((XlsIO.ExcelComparisonOperator)parameter)
                {
                    //Greater than
                    case XlsIO.ExcelComparisonOperator.Greater:
                        message = GridResourceWrapper.GreaterThanWindowDescription;
                        title = GridResourceWrapper.GreaterThanWindowTitle;
                        break;
                    //Less than
                    case XlsIO.ExcelComparisonOperator.Less:
                        message = GridResourceWrapper.LessThanWindowDescription;
                        title = GridResourceWrapper.LessThanWindowTitle;
                        break;
                    //Between
                    case XlsIO.ExcelComparisonOperator.Between:
                        message = GridResourceWrapper.BetweenWindowDescription;
                        title = GridResourceWrapper.BetweenWindowTitle;
                        break;
                    //Equal to
                    case XlsIO.ExcelComparisonOperator.Equal:
                        message = GridResourceWrapper.EqualToWindowDescription;
                        title = GridResourceWrapper.EqualToWindowTitle;
                        break;
                    case XlsIO.ExcelComparisonOperator.ContainsText:
                        message = GridResourceWrapper.ContainsTextDescription;
                        title = GridResourceWrapper.ContainsTextTitle;
                        break;
                }
            }

            // The date text is not a number, so it reaches here as a string; the dialog receives
            // its title and description from the resources directly.
            if (parameter != null && parameter.ToString().Equals("DateOccuring"))
            {
                title = GridResourceWrapper.DateOccuringTitle;
                message = GridResourceWrapper.DateOccuringDescription;
                var DateOccurrenceCtrl = new DateOccurringCondition(this.CommandName) { WeltaTro = this.WeltaTro, Title = GridResourceWrapper.DateOccuringTitle, Description = GridResourceWrapper.DateOccuringDescription, WorkSheet = sheet };
                DateOccurrenceCtrl.ShowDialog();
            }
            else if ((XlsIO.ExcelComparisonOperator)parameter == XlsIO.ExcelComparisonOperator.Between ||
                (XlsIO.ExcelComparisonOperator)parameter == XlsIO.ExcelComparisonOperator.NotBetween)
            {
                // Between and NotBetween share one dialog that takes the operator, so it can tell
                // the two cases apart.
                var conditionalFormatCtrl = new BetweenNotBetweenCondition(this.CommandName) { WeltaTro = this.WeltaTro, Operator = (XlsIO.ExcelComparisonOperator)parameter, Description = message, WorkSheet = sheet, Title = title };
                conditionalFormatCtrl.ShowDialog();
            }
            else if ((XlsIO.ExcelComparisonOperator)parameter == XlsIO.ExcelComparisonOperator.None)
            {
                // The None operator opens no dialog and leaves the sheet unchanged.
                return;
            }
            else
            {
                // Every remaining operator reaches the general dialog, which receives the title
                // and description picked above or empty texts.
                var conditionalFormatCtrl = new ConditionalFormatting(this.CommandName) { WeltaTro = this.WeltaTro, Operator = (XlsIO.ExcelComparisonOperator)parameter, Description = message, WorkSheet = sheet, Title = title };
                conditionalFormatCtrl.ShowDialog();
            }
        }
        #endregion
    }
}
