/*
 * Opens the dialog for a highlight-cells rule chosen by the parameter, rather than applying a
 * format itself. The parameter becomes an ExcelComparisonOperator when its text parses as an
 * integer, and that operator picks a localized title and description. The value is then routed to
 * one of three forms: a dates-occurring form, a between/not-between form, or a general comparison
 * form. Each form gets the WeltaTro reference and the active sheet and is shown modally before the
 * base OnExecute runs.
 */
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Implementation.Collections;
using System;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    public class ConditonalFormattingHighlightCellsRulesCommand : ConditionalFormattingCommand
    {
        public ConditonalFormattingHighlightCellsRulesCommand(Spreadsheet spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {           
                Syncfusion.XlsIO.IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
                if (sheet == null)
                throw new InvalidOperationException(this.ToString() + " ActiveWorksheet can't be null");
                // A numeric string such as "3" and a boxed integer 3 both become the enum value
                // with that number. An operator value passes through unchanged because its text is
                // its name and does not parse as an integer.
                int parsed = 0;
                if (Int32.TryParse(parameter.ToString(), out parsed))
                    parameter = (Syncfusion.XlsIO.ExcelComparisonOperator)parsed;
                    string type = string.Empty;
                    string description = string.Empty;
                    if (parameter is ExcelComparisonOperator)
                    {
                        switch ((Syncfusion.XlsIO.ExcelComparisonOperator)parameter)
                        {
                            // NotBetween and NotEqual leave the title and description empty, so
                            // their forms open with an empty Text and Description.
                            case ExcelComparisonOperator.NotBetween:
                            case ExcelComparisonOperator.NotEqual:
                                break;
                            case ExcelComparisonOperator.Greater:
                                description = Resources.GridResourceWrapper.GreaterThanWindowDescription;
                                type = Resources.GridResourceWrapper.GreaterThanWindowTitle;
                                break;
                            case ExcelComparisonOperator.Less:
                                description = Resources.GridResourceWrapper.LessThanWindowDescription;
                                type = Resources.GridResourceWrapper.LessThanWindowTitle;
                                break;
                            case ExcelComparisonOperator.Between:
                                description = Resources.GridResourceWrapper.BetweenWindowDescription;
                                type = Resources.GridResourceWrapper.BetweenWindowTitle;
                                break;
                            case ExcelComparisonOperator.Equal:
                                description = Resources.GridResourceWrapper.EqualToWindowDescription;
                                type = Resources.GridResourceWrapper.EqualToWindowTitle;
                                break;
                            case ExcelComparisonOperator.ContainsText:
                                description = Resources.GridResourceWrapper.ContainsTextDescription;
                                type = Resources.GridResourceWrapper.ContainsTextTitle;
                                break;
                            default:
                                break;
                        }
                    }
                    // The string "DateOccuring" is checked before any enum cast, so this
                    // non-operator value never reaches the casts below.
                    if (parameter != null && parameter.ToString().Equals("DateOccuring"))
                    {
                        type = Resources.GridResourceWrapper.DateOccuringTitle;
                        description = Resources.GridResourceWrapper.DateOccuringDescription;
                        DatesOccuringConditionForm datesOccuringCondition = new DatesOccuringConditionForm();
                        datesOccuringCondition.WeltaTro = this.WeltaTro;
                        datesOccuringCondition.Text = Resources.GridResourceWrapper.DateOccuringTitle;
                        datesOccuringCondition.Description = Resources.GridResourceWrapper.DateOccuringDescription;
                        datesOccuringCondition.WorkSheet = sheet;
                        datesOccuringCondition.ShowDialog();
                    }
                    else if ((Syncfusion.XlsIO.ExcelComparisonOperator)parameter == Syncfusion.XlsIO.ExcelComparisonOperator.Between || (Syncfusion.XlsIO.ExcelComparisonOperator)parameter == Syncfusion.XlsIO.ExcelComparisonOperator.NotBetween)
                    {
                        BetweenNotBetweenConditionForm betweenNotBetween = new BetweenNotBetweenConditionForm();
                        betweenNotBetween.WeltaTro = this.WeltaTro;
                        betweenNotBetween.Operator = (Syncfusion.XlsIO.ExcelComparisonOperator)parameter;
                        betweenNotBetween.Description = description;
                        betweenNotBetween.WorkSheet = sheet;
                        betweenNotBetween.Text = type;
                        betweenNotBetween.ShowDialog();
                    }
                    else
                    {
                        // None returns at once, which skips both the dialog and the base OnExecute
                        // call.
                        if ((Syncfusion.XlsIO.ExcelComparisonOperator)parameter == Syncfusion.XlsIO.ExcelComparisonOperator.None)
                        {
                            return;
                        }
                        // Every other operator, including Greater, Less, Equal, NotEqual and
                        // ContainsText, shares this general form and is handed to it through
                        // Operator.
                        ConditionalFormatForm conditionalFormat = new ConditionalFormatForm();
                        conditionalFormat.WeltaTro = this.WeltaTro;
                        conditionalFormat.Operator = (Syncfusion.XlsIO.ExcelComparisonOperator)parameter;
                        conditionalFormat.Description = description;
                        conditionalFormat.WorkSheet = sheet;
                        conditionalFormat.Text = type;
                        conditionalFormat.ShowDialog();
                    }
            base.OnExecute(parameter);
        }
    }
}
