/*
 * Checks a value typed into a spreadsheet cell against that cell's Excel data validation rule:
 * whole number, decimal, date, time, text length, list or custom formula. Validate picks a checker
 * from the rule's AllowType. Each checker points the active grid's formula engine at the current
 * cell and evaluates the rule's formulas to get its bounds. It then converts the new value,
 * evaluating it first when it starts with "=", and compares it using CompareOperator. An accepted
 * value is stored in the static validvalue; a rejected one goes to DisplayErrorMessage, which
 * starts an asynchronous dialog whose answer either writes validvalue back into the cell or sends
 * the user back to editing. ValidateFormula turns a list rule into the strings it allows, and the
 * list checker uses that result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Linq;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Windows.UI.Xaml;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Windows.Foundation;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.UI.Xaml.CellGrid;
using System.Threading.Tasks;
using CalcEngineHelper = Syncfusion.Calculate.CalcEngineHelper;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// All members are static, so the two fields below are shared by every sheet and grid that
    /// calls into this class, and they track one cell at a time.
    /// </summary>
    internal static class DataValidation
    {

        /// <summary>
        /// Actual cell value to check while current cell validating.
        /// </summary>
        private static object validvalue;

        /// <summary>
        /// Row Column index of the cell which is currently in validation process.
        /// </summary>
        private static RowColumnIndex rowcolumnindex;

        /// <summary>
        /// Get the datavalidation info of the worksheet and validate the edited cell value with datavalidation condition.
        /// </summary>
        /// <param name="worksheet">Active worksheet</param>
        /// <param name="args">CurrentCellValidating event args</param>
        internal static bool Validate(IWorksheet worksheet, CurrentCellValidatingEventArgs args, SpreadsheetCurrentCell currentCell, WeltaTro spreadsheet)
        {
            // The reset happens only when the cell changes. If A1 is edited twice and the first
            // entry is accepted, the second validation keeps that accepted entry in validvalue
            // rather than the event's OldValue.
            if (rowcolumnindex != args.RowcolumnIndex)
            {
                validvalue = args.OldValue;
                rowcolumnindex = args.RowcolumnIndex;
            }

            // Stays false unless a checker returns true. The rejection paths return
            // DisplayErrorMessage's result, which is false.
            var cancel = false;
            var validation = worksheet.Range[currentCell.RowIndex, currentCell.ColumnIndex].DataValidation;
            // When ShowErrorBox is off, no checker runs and the edit is kept even if it breaks the
            // rule.
            if (validation.ShowErrorBox)
            {
                // Any AllowType without a case here leaves cancel false, so the value is not
                // checked.
                switch (validation.AllowType)
                {
                    case ExcelDataType.Integer:
                        cancel = CurrentCellIntegerDataValidation(currentCell, worksheet, args, spreadsheet);
                        break;
                    case ExcelDataType.Date:
                        cancel = CurrentCellDateDataValidation(currentCell, worksheet, args, spreadsheet);
                        break;
                    case ExcelDataType.TextLength:
                        cancel = CurrentCellTextLengthDataValidation(currentCell, worksheet, args, spreadsheet);
                        break;
                    // Time shares the date checker, which branches on AllowType inside for each
                    // operator.
                    case ExcelDataType.Time:
                        cancel = CurrentCellDateDataValidation(currentCell, worksheet, args, spreadsheet);
                        break;
                    // User is the list rule; the allowed values come from ValidateFormula.
                    case ExcelDataType.User:
                        cancel = CurrentCellListValuesValidation(currentCell, worksheet, args, spreadsheet);
                        break;
                    case ExcelDataType.Decimal:
                        cancel = CurrentCellDecimalDataValidation(currentCell, worksheet, args, spreadsheet);
                        break;
                    case ExcelDataType.Formula:
                        cancel = FormulaDataValidation(currentCell, worksheet, args, spreadsheet);
                        break;

                }
            }
            return cancel;
        }
        /// <summary>
        /// Reads only the rule's FirstFormula, never the typed value. The formula's result must
        /// parse as a boolean true for the entry to be accepted. An empty formula, a result that
        /// does not parse as a boolean, or false all lead to the error dialog.
        /// </summary>
        private static bool FormulaDataValidation(SpreadsheetCurrentCell currentCell, IWorksheet ExcelSheet, CurrentCellValidatingEventArgs args, WeltaTro spreadsheet)
        {
            var cancel = false;
            var model = spreadsheet.ActiveGrid.FormulaEngine;
            var validation = ExcelSheet.Range[currentCell.RowIndex, currentCell.ColumnIndex].DataValidation;
            var formula = validation.FirstFormula;
            // Builds the current cell's reference as its column label followed by its row number.
            // The engine evaluates rule formulas relative to this reference.
            model.cell = GridRangeInfo.GetAlphaLabel(currentCell.ColumnIndex) + currentCell.RowIndex.ToString();
            model.isFormulainConditionalFormat = true;
            if (!string.IsNullOrEmpty(formula))
            {
                bool isSucceed;
                // bool.TryParse ignores case, so a result of "TRUE" is accepted. A result of "1"
                // fails to parse, leaves isSucceed false and shows the dialog.
                bool.TryParse(model.ComputedValue(model.Parse(formula)).ToString(), out isSucceed);
                cancel = isSucceed;
            }
            model.isFormulainConditionalFormat = false;
            if (!cancel)
                cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
            else
            {
                // Only a passing formula records the new value as the accepted one.
                validvalue = args.NewValue;
                cancel = false;
            }
            return cancel;
        }
        /// <summary>
        /// Both bounds come from evaluating FirstFormula and SecondFormula and parsing the results
        /// as int. A bound that is missing or does not parse stays 0. The entry itself must parse
        /// with int.TryParse, so "3.5" or "abc" reaches the final else and shows the dialog. Only
        /// Between and NotBetween use the second bound.
        /// </summary>
        private static bool CurrentCellIntegerDataValidation(SpreadsheetCurrentCell currentCell, IWorksheet ExcelSheet, CurrentCellValidatingEventArgs args, WeltaTro spreadsheet)
        {
            var cancel = false;
            var isSucceed = false;
            int value;
            int firstValue = 0;
            int secondValue = 0;
            var model = spreadsheet.ActiveGrid.FormulaEngine;
            var validation = ExcelSheet.Range[currentCell.RowIndex, currentCell.ColumnIndex].DataValidation;
            var formula = validation.FirstFormula;
            var secondFormula = validation.SecondFormula;
            model.cell = GridRangeInfo.GetAlphaLabel(currentCell.ColumnIndex) + currentCell.RowIndex.ToString();
            if (!string.IsNullOrEmpty(formula))
                int.TryParse(model.ComputedValue(model.Parse(formula)).ToString(), out firstValue);
            if (!string.IsNullOrEmpty(secondFormula))
                int.TryParse(model.ComputedValue(model.Parse(secondFormula)).ToString(), out secondValue);
            // An entry such as "=2+3" is evaluated by the engine and its result "5" is validated,
            // not the formula text.
            if (args.NewValue.ToString().StartsWith("="))
                isSucceed = int.TryParse(model.ComputedValue(model.Parse(args.NewValue.ToString())).ToString(), out value);
            else
                isSucceed = int.TryParse(args.NewValue.ToString(), out value);
            // Each branch also requires isSucceed, so an entry that does not parse skips every
            // operator and falls to the last else, which shows the error. An operator with no
            // branch also ends there.
            if (isSucceed && validation.CompareOperator == ExcelDataValidationComparisonOperator.Between)
            {
                // Both bounds are inclusive. With bounds 1 and 10, the entry 10 is accepted and 11
                // is rejected.
                if (value < firstValue || value > secondValue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }
            else if (isSucceed && validation.CompareOperator == ExcelDataValidationComparisonOperator.NotBetween)
            {
                // This is the exact inverse of Between, so the bounds themselves are rejected:
                // with 1 and 10, the entry 1 fails.
                if (value >= firstValue && value <= secondValue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);

                else
                    validvalue = args.NewValue;
            }
            else if (isSucceed && validation.CompareOperator == ExcelDataValidationComparisonOperator.Equal)
            {
                if (value != firstValue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }

            else if (isSucceed && validation.CompareOperator == ExcelDataValidationComparisonOperator.NotEqual)
            {
                if (value == firstValue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;

            }
            else if (isSucceed && validation.CompareOperator == ExcelDataValidationComparisonOperator.Greater)
            {
                // Strictly greater: an entry equal to the bound, such as 5 against 5, is rejected.
                if (value <= firstValue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }
            else if (isSucceed && validation.CompareOperator == ExcelDataValidationComparisonOperator.GreaterOrEqual)
            {
                if (value < firstValue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }
            else if (isSucceed && validation.CompareOperator == ExcelDataValidationComparisonOperator.Less)
            {
                // Strictly less: an entry equal to the bound is rejected, unlike LessOrEqual
                // below.
                if (value >= firstValue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }
            else if (isSucceed && validation.CompareOperator == ExcelDataValidationComparisonOperator.LessOrEqual)
            {
                if (value > firstValue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }
            else
                cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
            return cancel;
        }
        /// <summary>
        /// Follows the same steps as the integer checker but parses everything as double, so
        /// fractional entries are accepted. With Between 0.5 and 1.5, the entry 1.5 passes and 1.51
        /// fails. Bounds that are missing or do not parse become 0.
        /// </summary>
        private static bool CurrentCellDecimalDataValidation(SpreadsheetCurrentCell currentCell, IWorksheet ExcelSheet, CurrentCellValidatingEventArgs args, WeltaTro spreadsheet)
        {
            var cancel = false;
            var isSucceed = false;
            double value;
            double firstValue = 0;
            double secondValue = 0;
            var model = spreadsheet.ActiveGrid.FormulaEngine;
            var validation = ExcelSheet.Range[currentCell.RowIndex, currentCell.ColumnIndex].DataValidation;
            var formula = validation.FirstFormula;
            var secondFormula = validation.SecondFormula;
            model.cell = GridRangeInfo.GetAlphaLabel(currentCell.ColumnIndex) + currentCell.RowIndex.ToString();
            if (!string.IsNullOrEmpty(formula))
                double.TryParse(model.ComputedValue(model.Parse(formula)).ToString(), out firstValue);
            if (!string.IsNullOrEmpty(secondFormula))
                double.TryParse(model.ComputedValue(model.Parse(secondFormula)).ToString(), out secondValue);
            if (args.NewValue.ToString().StartsWith("="))
                isSucceed = double.TryParse(model.ComputedValue(model.Parse(args.NewValue.ToString())).ToString(), out value);
            else
                isSucceed = double.TryParse(args.NewValue.ToString(), out value);
            // Equal and NotEqual below compare the doubles exactly, so a bound computed by a
            // formula must produce exactly the typed value to count as equal.
            if (isSucceed && validation.CompareOperator == ExcelDataValidationComparisonOperator.Between)
            {
                if (value < firstValue || value > secondValue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }
            else if (isSucceed && validation.CompareOperator == ExcelDataValidationComparisonOperator.NotBetween)
            {
                if (value >= firstValue && value <= secondValue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }
            else if (isSucceed && validation.CompareOperator == ExcelDataValidationComparisonOperator.Equal)
            {
                if (value != firstValue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }

            else if (isSucceed && validation.CompareOperator == ExcelDataValidationComparisonOperator.NotEqual)
            {
                if (value == firstValue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;

            }
            else if (isSucceed && validation.CompareOperator == ExcelDataValidationComparisonOperator.Greater)
            {
                if (value <= firstValue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }
            else if (isSucceed && validation.CompareOperator == ExcelDataValidationComparisonOperator.GreaterOrEqual)
            {
                if (value < firstValue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }
            else if (isSucceed && validation.CompareOperator == ExcelDataValidationComparisonOperator.Less)
            {
                if (value >= firstValue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }
            else if (isSucceed && validation.CompareOperator == ExcelDataValidationComparisonOperator.LessOrEqual)
            {
                if (value > firstValue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }
            else
                cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
            return cancel;
        }
        /// <summary>
        /// Falls back to resource strings when the rule has no title or message, then starts
        /// OpenDialog. The method returns false without waiting for the user; any revert or re-edit
        /// happens later inside OpenDialog.
        /// </summary>
        internal static bool DisplayErrorMessage(IDataValidation validation, SpreadsheetCurrentCell currentCell, IWorksheet ExcelSheet, CurrentCellValidatingEventArgs args, WeltaTro spreadsheet)
        {
            var cancel = false;
            var displayError = validation.ErrorStyle;
            var captiontext = string.IsNullOrEmpty(validation.ErrorBoxTitle) ? GridResourceWrapper.Caption : validation.ErrorBoxTitle;
            var errorboxtext = string.IsNullOrEmpty(validation.ErrorBoxText) ? GridResourceWrapper.DefaultValidationMessage : validation.ErrorBoxText;
            // OpenDialog is async void, so control comes back here at its first await, before the
            // dialog appears.
            OpenDialog(currentCell, args, captiontext, errorboxtext, spreadsheet, displayError);
            return cancel;

        }

        /// <summary>
        /// Acts on the dialog answer after validation has returned. When Item1 is false, the cell
        /// is moved back and its value is reset to validvalue. When Item1 is true under Stop, or
        /// Item2 equals the localized No text, the cell is moved back and editing starts again. Any
        /// other answer, such as Item1 true under Warning or Info with some other Item2, keeps the
        /// entry.
        /// </summary>
        private static async void OpenDialog(SpreadsheetCurrentCell currentcell, CurrentCellValidatingEventArgs args, string captiontext,string errorboxtext, WeltaTro spreadsheet, ExcelErrorStyle errorstyle)
        {
            var result = await OpenDialogAsync(captiontext, errorboxtext, errorstyle);
            if (!result.Item1)
            {
                // The move comes first, so the RowIndex and ColumnIndex read on the next lines are
                // the ones after moving to PreviousRowColumnIndex.
                currentcell.MoveCurrentCell(currentcell.PreviousRowColumnIndex, false);
                // The sheet value, the formula bar text and the redraw are all updated so the
                // reverted value appears in all three places.
                spreadsheet.Workbook.ActiveSheet[currentcell.RowIndex, currentcell.ColumnIndex].Value = validvalue.ToString();
                spreadsheet.FormulaBar.FormulaTextBox.Text = validvalue.ToString();
                spreadsheet.ActiveGrid.InvalidateCell(currentcell.RowIndex, currentcell.ColumnIndex);
            }
            else if ((result.Item1 && errorstyle == ExcelErrorStyle.Stop) || String.Equals(result.Item2, GridResourceWrapper.No))
            {
                // Reopens the editor on the moved-to cell so the user can correct the entry
                // instead of losing it.
                currentcell.MoveCurrentCell(currentcell.PreviousRowColumnIndex, false);
                currentcell.BeginEdit(false);
            }
        }

        /// <summary>
        /// Waits 150 milliseconds, then shows a message box whose buttons depend on the error
        /// style: RetryCancel for Stop, YesNo or YesNoCancel for Warning, and OKCancel for Info.
        /// Any other style returns null. The caption is not passed to the message box, only the
        /// message text.
        /// </summary>
        async private static Task<Tuple<bool, string>> OpenDialogAsync(string captiontext, string errorboxtext, ExcelErrorStyle errorstyle)
        {
            await Task.Delay(150);
            Tuple<bool, string> result = null;
            switch (errorstyle)
            {
                case ExcelErrorStyle.Stop:
                    //In Windows we can open Two types of these dialog, 1) MessageDialog 2)ContentDialog.
                    //Both are applicable only in Appcontainer apps. We have used Message Dialog here as it correctly fit to this scenario
                    //MessageDialog have two buttons with same intent.But in Excel there are two buttons with different intents. So we hava allowed Result of Dialog 
                    //"Cancel.Close.or Revert" appropriately
                    result = await GridExcelHelper.ShowMessageBox(errorboxtext, MessageBoxType.RetryCancel);
                    break;
                case ExcelErrorStyle.Warning:
                    // The device family string decides whether Warning offers a cancel button;
                    // only the "Windows.Mobile" family gets the two-button YesNo box.
                    if (Windows.System.Profile.AnalyticsInfo.VersionInfo.DeviceFamily == "Windows.Mobile")
                    {
                        result = await GridExcelHelper.ShowMessageBox(errorboxtext, MessageBoxType.YesNo);
                    }
                    else
                    {
                        result = await GridExcelHelper.ShowMessageBox(errorboxtext, MessageBoxType.YesNoCancel);
                    }
                    break;
                case ExcelErrorStyle.Info:
                    result = await GridExcelHelper.ShowMessageBox(errorboxtext, MessageBoxType.OKCancel);
                    break;
                // Other error styles leave result null.
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Validate the date value of the edited cell.
        /// </summary>
        /// <param name="currentCell">CurrentCell</param>
        /// <param name="ExcelSheet">Active Worksheet</param>
        /// <param name="args">CurrentCellValidating event args</param>
        private static bool CurrentCellDateDataValidation(SpreadsheetCurrentCell currentCell, IWorksheet ExcelSheet, CurrentCellValidatingEventArgs args, WeltaTro spreadsheet)
        {
            // Bounds start as the rule's FirstDateTime and SecondDateTime and may be replaced by
            // evaluated formulas. Time rules compare only TimeOfDay against FirstDateTime and
            // SecondDateTime, while date rules compare full DateTime values against firstValue1
            // and secondValue1. When any check fails, the method returns right away from the Time
            // branches; the Date branches keep DisplayErrorMessage's result in cancel and return
            // it at the end.
            DateTime value;
            double value1;
            var cancel = false;
            bool isSucceed = false;
            var model = spreadsheet.ActiveGrid.FormulaEngine;
            var validation = ExcelSheet.Range[currentCell.RowIndex, currentCell.ColumnIndex].DataValidation;
            DateTime firstValue1 = validation.FirstDateTime;
            DateTime secondValue1 = validation.SecondDateTime;
            var formula = validation.FirstFormula;
            var secondFormula = validation.SecondFormula;
            model.cell = GridRangeInfo.GetAlphaLabel(currentCell.ColumnIndex) + currentCell.RowIndex.ToString();
            // The pattern matches any uppercase ASCII letter, so a bound such as a cell reference
            // or a function call is evaluated by the engine, while a formula with no uppercase
            // letters keeps FirstDateTime.
            if (formula != null && Regex.IsMatch(formula, "[A-Z]"))
            {
                double firstDate;
                double.TryParse(model.ComputedValue(model.Parse(formula)), out firstDate);
                if (validation.AllowType == ExcelDataType.Time)
                {
                    firstValue1 = CalcEngineHelper.FromOADate(firstDate - 2);
                }
                else
                    firstValue1 = CalcEngineHelper.FromOADate(firstDate - 3);
            }
            if (secondFormula != null && Regex.IsMatch(secondFormula, "[A-Z]"))
            {
                double secondDate;
                double.TryParse(model.ComputedValue(model.Parse(secondFormula)), out secondDate);
                if (validation.AllowType == ExcelDataType.Time)
                {
                    secondValue1 = CalcEngineHelper.FromOADate(secondDate - 2);
                }
                else
                    secondValue1 = CalcEngineHelper.FromOADate(secondDate - 3);
            }
            // An entry starting with "=" is evaluated and its numeric result converted to a
            // DateTime; for Time, 1 is added before conversion.
            if (args.NewValue.ToString().StartsWith("="))
            {
                double.TryParse(model.ComputedValue(model.Parse(args.NewValue.ToString())), out value1);
                if (validation.AllowType == ExcelDataType.Time)
                {
                    isSucceed = DateTime.TryParse(CalcEngineHelper.FromOADate(value1 + 1).ToString(), out value);
                }
                else
                    isSucceed = DateTime.TryParse(CalcEngineHelper.FromOADate(value1).ToString(), out value);
            }
            // This culture-aware parse runs for every entry. With NoCurrentDateDefault, a
            // time-only entry such as "10:30" gets the date 1 January of year 1 instead of today,
            // so only its TimeOfDay carries meaning.
            if (DateTime.TryParse(args.NewValue.ToString(), CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out value))
            {
                isSucceed = true;
            }
            else if (double.TryParse(model.ComputedValue(model.Parse(args.NewValue.ToString())), out value1))
            {
                isSucceed = DateTime.TryParse(CalcEngineHelper.FromOADate(value1).ToString(), out value);
            }
            // An entry that could not be turned into a DateTime by any of the routes above goes
            // straight to the error dialog at the final else.
            if (isSucceed)
            {
                if (validation.CompareOperator == ExcelDataValidationComparisonOperator.Between)
                {
                    if (validation.AllowType == ExcelDataType.Time)
                    {
                        // Only the time of day matters here, so with bounds 09:00 and 17:00 the
                        // entry 17:00 passes and 17:01 fails, whatever date part either value has.
                        if (value.TimeOfDay < validation.FirstDateTime.TimeOfDay || value.TimeOfDay > validation.SecondDateTime.TimeOfDay)
                        {
                            cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                            return cancel;
                        }
                    }
                    else if (validation.AllowType == ExcelDataType.Date)
                    {
                        if (value < firstValue1 || value > secondValue1)
                        {
                            cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                            return cancel;
                        }
                    }
                    // Reached only after the range check for the rule's type passes.
                    validvalue = args.NewValue;
                }
                else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.NotBetween)
                {
                    if (validation.AllowType == ExcelDataType.Time)
                    {
                        if (value.TimeOfDay >= validation.FirstDateTime.TimeOfDay && value.TimeOfDay <= validation.SecondDateTime.TimeOfDay)
                        {
                            cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                            return cancel;
                        }
                        else
                            validvalue = args.NewValue;
                    }
                    else if (validation.AllowType == ExcelDataType.Date)
                    {
                        // Unlike the Time branch there is no early return; cancel holds
                        // DisplayErrorMessage's result and is returned at the end of the method.
                        if (value >= firstValue1 && value <= secondValue1)
                            cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                        else
                            validvalue = args.NewValue;
                    }
                }
                else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.Equal)
                {
                    if (validation.AllowType == ExcelDataType.Time)
                    {
                        if ((value.TimeOfDay) != (validation.FirstDateTime.TimeOfDay))
                        {
                            cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                            return cancel;
                        }
                        else
                            validvalue = args.NewValue;
                    }
                    else if (validation.AllowType == ExcelDataType.Date)
                    {
                        // Full DateTime equality includes the time part, so an entry carrying a
                        // time that differs from the bound's time does not equal a bound on the
                        // same date.
                        if (value != firstValue1)
                            cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                        else
                            validvalue = args.NewValue;
                    }
                }

                else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.NotEqual)
                {
                    if (validation.AllowType == ExcelDataType.Time)
                    {
                        if ((value.TimeOfDay) == (validation.FirstDateTime.TimeOfDay))
                        {
                            cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                            return cancel;
                        }
                        else
                            validvalue = args.NewValue;
                    }
                    else if (validation.AllowType == ExcelDataType.Date)
                    {
                        if (value == firstValue1)
                            cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                        else
                            validvalue = args.NewValue;
                    }
                }
                else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.Greater)
                {
                    if (validation.AllowType == ExcelDataType.Time)
                    {
                        // Strictly later: a time equal to FirstDateTime's time of day is rejected.
                        if ((value.TimeOfDay) <= (validation.FirstDateTime.TimeOfDay))
                        {
                            cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                            return cancel;
                        }
                        else
                            validvalue = args.NewValue;
                    }
                    else if (validation.AllowType == ExcelDataType.Date)
                    {
                        if (value <= firstValue1)
                            cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                        else
                            validvalue = args.NewValue;
                    }
                }
                else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.GreaterOrEqual)
                {
                    if (validation.AllowType == ExcelDataType.Time)
                    {
                        // Equal times pass; only earlier times of day are rejected.
                        if (value.TimeOfDay < (validation.FirstDateTime.TimeOfDay))
                        {
                            cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                            return cancel;
                        }
                        else
                            validvalue = args.NewValue;
                    }
                    else if (validation.AllowType == ExcelDataType.Date)
                    {
                        if (value < firstValue1)
                            cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                        else
                            validvalue = args.NewValue;
                    }
                }
                else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.Less)
                {
                    if (validation.AllowType == ExcelDataType.Time)
                    {
                        // Strictly earlier: an equal time of day is rejected.
                        if (value.TimeOfDay >= (validation.FirstDateTime.TimeOfDay))
                        {
                            cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                            return cancel;
                        }
                        else
                            validvalue = args.NewValue;
                    }
                    else if (validation.AllowType == ExcelDataType.Date)
                    {
                        if (value >= firstValue1)
                            cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                        else
                            validvalue = args.NewValue;
                    }
                }
                else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.LessOrEqual)
                {
                    if (validation.AllowType == ExcelDataType.Time)
                    {
                        // Equal times pass; only later times of day are rejected.
                        if ((value.TimeOfDay) > (validation.FirstDateTime.TimeOfDay))
                        {
                            cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                            return cancel;
                        }
                        else
                            validvalue = args.NewValue;

                    }
                    else if (validation.AllowType == ExcelDataType.Date)
                    {
                        if (value > firstValue1)
                            cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                        else
                            validvalue = args.NewValue;
                    }
                }
            }
            else
                cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
            return cancel;
        }
        /// <summary>
        /// Validate the text length of the edited cell value.
        /// </summary>
        /// <param name="currentCell">CurrentCell</param>
        /// <param name="ExcelSheet">ActiveWorksheet</param>
        /// <param name="args">CurrentCellValidating event args</param>
        private static bool CurrentCellTextLengthDataValidation(SpreadsheetCurrentCell currentCell, IWorksheet ExcelSheet, CurrentCellValidatingEventArgs args, WeltaTro spreadsheet)
        {
            // Validates the number of characters in the entry. Bounds are int-parsed from the
            // evaluated formulas and default to 0. With Between 2 and 5, "abc" (3) passes and
            // "abcdef" (6) fails.
            var cancel = false;
            var firstvalue = 0;
            var secondvalue = 0;
            var length = 0;
            var model = spreadsheet.ActiveGrid.FormulaEngine;
            var validation = ExcelSheet.Range[currentCell.RowIndex, currentCell.ColumnIndex].DataValidation;
            var firstFormula = validation.FirstFormula;
            var secondFormula = validation.SecondFormula;
            model.cell = GridRangeInfo.GetAlphaLabel(currentCell.ColumnIndex) + currentCell.RowIndex.ToString();
            if (!string.IsNullOrEmpty(firstFormula))
                int.TryParse(model.ComputedValue(model.Parse(firstFormula)).ToString(), out firstvalue);
            if (!string.IsNullOrEmpty(secondFormula))
                int.TryParse(model.ComputedValue(model.Parse(secondFormula)).ToString(), out secondvalue);
            // An entry starting with "=" is measured by the length of its computed result string,
            // not by the formula text. A null entry counts as length 0.
            if (args.NewValue != null && args.NewValue.ToString().StartsWith("="))
                length = model.ComputedValue(model.Parse(args.NewValue.ToString())).Length;
            else
                length = args.NewValue != null ? args.NewValue.ToString().Length : 0;
            // As in the numeric checkers, an operator with no branch falls to the last else and
            // shows the error.
            if (validation.CompareOperator == ExcelDataValidationComparisonOperator.Between)
            {
                if (length < firstvalue || length > secondvalue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }
            else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.NotBetween)
            {
                // The inclusive bounds are rejected here; with 2 and 5, a 5-character entry fails.
                if (length >= firstvalue && length <= secondvalue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }
            else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.Equal)
            {
                if (length != firstvalue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }

            else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.NotEqual)
            {
                if (length == firstvalue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }
            else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.Greater)
            {
                // A length equal to the bound is rejected; with 3, "abc" fails and "abcd" passes.
                if (length <= firstvalue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }
            else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.GreaterOrEqual)
            {
                if (length < firstvalue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }
            else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.Less)
            {
                if (length >= firstvalue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }
            else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.LessOrEqual)
            {
                if (length > firstvalue)
                    cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                else
                    validvalue = args.NewValue;
            }
            else
                cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
            return cancel;
        }
        /// <summary>
        /// Validate the list values of the edited cell value.
        /// </summary>
        /// <param name="currentCell">CurrentCell</param>
        /// <param name="ExcelSheet">ActiveWorksheet</param>
        /// <param name="args">CurrentCellValidating event args</param>
        private static bool CurrentCellListValuesValidation(SpreadsheetCurrentCell currentCell, IWorksheet ExcelSheet, CurrentCellValidatingEventArgs args, WeltaTro spreadsheet)
        {
            // Accepts the entry when it matches one of the strings from ValidateFormula. A null
            // entry is always accepted. For each list entry that parses as a date, its serial
            // number plus 1 is added as an extra allowed string, so the list also accepts that
            // number.
            var cancel = false;
            var range = ExcelSheet.Range[currentCell.RowIndex, currentCell.ColumnIndex];
            var validation = range.DataValidation;
            // The engine's current cell is set before ValidateFormula, because ValidateFormula may
            // evaluate the rule formula through the same engine.
            spreadsheet.ActiveGrid.FormulaEngine.cell = GridRangeInfo.GetAlphaLabel(currentCell.ColumnIndex) + currentCell.RowIndex.ToString();
            var valueList = ValidateFormula(range, ExcelSheet, spreadsheet.ActiveGrid);
            object currentValue;
            DateTime valid;
            // The date loop walks this copy while adding to valueList; adding to a List<T> during
            // its own foreach would throw InvalidOperationException.
            var valueList1 = new List<string>(valueList);
            if (args.NewValue != null && args.NewValue.ToString().StartsWith("="))
                currentValue = spreadsheet.ActiveGrid.FormulaEngine.ComputedValue(spreadsheet.ActiveGrid.FormulaEngine.Parse(args.NewValue.ToString()));
            else
                currentValue = args.NewValue;
            // Date serial strings are added only when the rule has a non-empty FirstFormula.
            if (valueList != null && !string.IsNullOrEmpty(validation.FirstFormula))
            {
                foreach (var item in valueList1)
                {
                    // DateTime.TryParse uses the current culture, so whether an entry counts as a
                    // date depends on the user's settings.
                    if (DateTime.TryParse(item, out valid))
                        valueList.Add((CalcEngineHelper.ToOADate(valid) + 1).ToString());
                }
            }
            // Two checks must both fail to reject: the evaluated value matched exactly, or the raw
            // entry matched ignoring case in the current culture. With a list of "Yes" and "No",
            // typing "yes" passes through the second check.
            if (args.NewValue != null && !valueList.Contains(currentValue.ToString()) && !valueList.Contains(args.NewValue.ToString(), StringComparer.CurrentCultureIgnoreCase))
                cancel = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
            else
                validvalue = args.NewValue;
            return cancel;
        }
        /// <summary>
        /// Convert the specified formula to valuelist.
        /// </summary>
        /// <param name="rangeToConvert">excel range</param>
        /// <param name="sheet">ActiveWorksheet</param>
        /// <returns>value list of the corresponding formula</returns>
        internal static List<string> ValidateFormula(IRange rangeToConvert, IWorksheet sheet, SpreadsheetGrid spreadsheetgrid)
        {
            // Only list rules with a non-empty FirstFormula produce entries; anything else returns
            // an empty list. Sources are tried in order: a workbook name matching the formula, the
            // rule's DataRange, a call to a known library function, and finally a literal list
            // split on a separator. Cell sources contribute each cell's display text as read from
            // the grid of the sheet that owns the range.
            var model = spreadsheetgrid.Spreadsheet.ActiveGrid.FormulaEngine;
            var valueList = new List<string>();
            var validation = rangeToConvert.DataValidation;
            if (validation.AllowType == ExcelDataType.User)
            {
                var formula = validation.FirstFormula;
                if (!string.IsNullOrEmpty(formula))
                {
                    // Quotes become spaces and the ends are trimmed, so "\"Yes,No\"" becomes
                    // "Yes,No"; a quote inside the text leaves a space.
                    formula = formula.Replace('\"', ' ');
                    formula = formula.Trim();
                    if (sheet.Workbook.Names.Contains(formula))
                    {
                        try
                        {
                            // The lookup uses the upper-cased formula, while the Contains check
                            // above used the formula as typed.
                            var name = sheet.Workbook.Names[formula.ToUpper()];
                            var datavalidationrange = name.RefersToRange.Cells.ToList<IRange>();
                            // The grid is found by the referenced sheet's name, so values come
                            // from that sheet even when the rule sits on another one.
                            var spreadsheetgrid1 = spreadsheetgrid.Spreadsheet.GridCollection[name.RefersToRange.Worksheet.Name];
                            foreach (var dvRange in datavalidationrange)
                                valueList.Add(spreadsheetgrid1.Model.GetDisplayText(dvRange.Row, dvRange.Column));
                        }
                        catch (Exception)
                        {
                            // The fallback replaces valueList only when a separator is present;
                            // otherwise any entries added before the exception are kept.
                            if (formula.Contains("\0"))
                            {
                                valueList = formula.Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                            }
                            else if (formula.Contains(","))
                            {
                                valueList = formula.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                            }
                        }
                    }
                    else if (validation.DataRange != null)
                    {
                        var range = validation.DataRange.Cells;
                        var spreadsheetgrid1 = spreadsheetgrid.Spreadsheet.GridCollection[validation.DataRange.Worksheet.Name];
                        foreach (var agrRange in range)
                            valueList.Add(spreadsheetgrid1.Model.GetDisplayText(agrRange.Row, agrRange.Column));
                    }
                    else
                    {
                        // Here quotes are removed entirely rather than replaced by spaces. The
                        // text before the first "(" is upper-cased and looked up in
                        // LibraryFunctions, so "abc(1)" is looked up as "ABC".
                        var refFormula = validation.FirstFormula.Replace("\"", string.Empty);
                        var lastIndex = refFormula.IndexOf("(");
                        if (lastIndex > -1 && model.LibraryFunctions[refFormula.Substring(0, lastIndex).ToUpper()] != null)
                        {
                            model.isFormulainConditionalFormat = true;
                            var listValue = model.ComputedValue(model.Parse(validation.FirstFormula));
                            listValue = listValue.Replace("{", string.Empty).Replace("}", string.Empty);
                            model.isFormulainConditionalFormat = false;
                            // A function result without the argument separator leaves valueList
                            // empty; a single value is not added.
                            if (listValue.Contains(FormulaEngine.ParseArgumentSeparator))
                                valueList = listValue.Split(new[] { FormulaEngine.ParseArgumentSeparator }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        }
                        //FormulaUtil.ListParsing applying the argument separator (\0) and thread.CurrentThread.CurrentUICulture.TextInfo.ListSeparator ("," in English) as well
                        //Code with check that is used to get the value without that separator and it will get the correct split when formula bar and type value in cell through code.
                        else
                        {
                            // The '\0' separator is checked before the culture list separator, so
                            // a formula containing both is split only on '\0'.
                            if (formula.Contains("\0"))
                            {
                                valueList = formula.Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                            }
                            else if (formula.Contains(Thread.CurrentThread.CurrentUICulture.TextInfo.ListSeparator))
                            {
                                // Only the first character of the culture's list separator is used
                                // for splitting.
                                valueList = formula.Split(Thread.CurrentThread.CurrentUICulture.TextInfo.ListSeparator.ToCharArray(0, 1), StringSplitOptions.RemoveEmptyEntries).ToList();
                            }
                            else if (!string.IsNullOrEmpty(formula))
                            {
                                // A formula with neither separator becomes a single allowed value.
                                valueList.Add(formula);
                            }

                            // Removes leading spaces left after splitting, so "Yes, No" yields
                            // "Yes" and "No"; trailing spaces are kept.
                            for (int i = 0; i < valueList.Count; i++)
                            {
                                valueList[i] = valueList[i].TrimStart();
                            }
                        }
                    }
                }
            }
            // The list is new on every call, so callers such as the list checker can add to it
            // without affecting other callers.
            return valueList;
        }

    }
}
