/*
 * Checks a value being committed to the current spreadsheet cell against the Excel data validation
 * rule stored on that cell in the XlsIO worksheet. Validate reads the rule, picks a handler by the
 * rule's allowed type, and returns that handler's result. Each handler works out the rule's
 * bounds, usually by evaluating FirstFormula and SecondFormula with the active grid's
 * FormulaEngine, and converts the typed value the same way when it starts with "=". Each handler
 * then compares the value against the bounds. On a failed check every handler calls
 * DisplayErrorMessage, whose dialog answer gives the returned flag and may set args.IsValid to
 * false. ValidateFormula builds the list of allowed entries for list rules and is also reachable
 * from outside this class.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms.CellGrid;
    using Syncfusion.Windows.Forms.CellGrid.Helpers;
    using Syncfusion.Windows.Forms.Spreadsheet.Resources;
    using Syncfusion.XlsIO;

    /// <summary>
    /// This class perform the data validation 
    /// </summary>
    internal static partial class DataValidation
    {
        /// <summary>
        /// This method used to perform the data validation for all types
        /// </summary>
        /// <param name="worksheet"></param>
        /// <param name="args"></param>
        /// <param name="currentCell"></param> 
        /// <returns></returns> 
        internal static bool Validate(IWorksheet worksheet, CurrentCellValidatingEventArgs args, SpreadsheetCurrentCell currentCell, Spreadsheet spreadsheet)
        {
            // Starts false, so a cell whose rule type matches no case below passes without any
            // check or dialog.
            bool canceled = false;
            // The rule is read fresh from the workbook cell at the current row and column on every
            // call, so edits made to the rule in XlsIO take effect on the next validation.
            IDataValidation validation = worksheet.Range[currentCell.RowIndex, currentCell.ColumnIndex].DataValidation;
            // When the rule has its error box turned off, no comparison runs at all and false is
            // returned, so the value is accepted even if it breaks the rule.
            if (validation.ShowErrorBox)
            {
                // The returned flag is true only when DisplayErrorMessage ran and the user
                // answered the dialog with a rejecting or cancelling button. A passing value, or
                // an accepting answer, gives false.
                switch (validation.AllowType)
                {
                    case ExcelDataType.Integer:
                        canceled = CurrentCellIntegerDataValidation(currentCell, worksheet, args, spreadsheet);
                        break;
                    case ExcelDataType.Date:
                        canceled = CurrentCellDateDataValidation(currentCell, worksheet, args, spreadsheet);
                        break;
                    case ExcelDataType.TextLength:
                        canceled = CurrentCellTextLengthDataValidation(currentCell, worksheet, args, spreadsheet);
                        break;
                    // Time rules share the date handler, which checks AllowType itself and
                    // compares only the time of day for Time rules.
                    case ExcelDataType.Time:
                        canceled = CurrentCellDateDataValidation(currentCell, worksheet, args, spreadsheet);
                        break;
                    // User is the list type: the value must match one of the entries built by
                    // ValidateFormula.
                    case ExcelDataType.User:
                        canceled = CurrentCellListValuesValidation(currentCell, worksheet, args, spreadsheet);
                        break;
                    // Decimal rules use the same operator logic as Integer but parse with double,
                    // so fractional values such as 2.5 can pass.
                    case ExcelDataType.Decimal:
                        canceled = CurrentCellDecimalDataValidation(currentCell, worksheet, args, spreadsheet);
                        break;
                    case ExcelDataType.Formula:
                        canceled = FormulaDataValidation(currentCell, worksheet, args, spreadsheet);
                        break;
                }
            }
            return canceled;
        }
        /// <summary>
        /// This method is used to perform FormulaDataValidation
        /// </summary>
        /// <param name="currentCell"></param>
        /// <param name="ExcelSheet"></param>
        /// <returns></returns> 
        private static bool FormulaDataValidation(SpreadsheetCurrentCell currentCell, IWorksheet ExcelSheet, CurrentCellValidatingEventArgs args, Spreadsheet spreadsheet)
        {
            // Custom-formula rule: the value passes only when FirstFormula evaluates to text that
            // bool.TryParse reads as true.
            bool canceled = false;
            FormulaEngine engine = spreadsheet.ActiveGrid.FormulaEngine;
            IDataValidation dataValidation = ExcelSheet.Range[currentCell.RowIndex, currentCell.ColumnIndex].DataValidation;
            string firstFormula = dataValidation.FirstFormula;
            // The engine's current cell is set to the edited cell's address text, made from the
            // column label and the row number, before parsing. The engine object is shared with
            // the grid, so this assignment stays on it after the call.
            engine.cell = GridRangeInfo.GetAlphaLabel(currentCell.ColumnIndex) + currentCell.RowIndex.ToString();
            // The flag is shared engine state. It is set only around this one evaluation and reset
            // right after, so later evaluations on the same engine run without it.
            engine.isFormulainConditionalFormat = true;
            if (!string.IsNullOrEmpty(firstFormula))
            {
                // bool.TryParse ignores case, so "TRUE" or "true" set canceled to true. Numbers
                // such as "1", error text, or a failed parse leave it false.
                var value = engine.ComputedValue(engine.Parse(firstFormula)).ToString();
                bool.TryParse(value, out canceled);
            }
            engine.isFormulainConditionalFormat = false;
            // The local value is inverted here: a true formula result means the entry is valid, so
            // false is returned. A false, unreadable or empty formula shows the error dialog
            // instead.
            if (!canceled)
            {
                canceled = DisplayErrorMessage(dataValidation, currentCell, ExcelSheet, args, spreadsheet);
            }
            else
            {
                canceled = false;
            }

            return canceled;
        }
        /// <summary>
        /// This method used to perform CurrentCellIntegerDataValidation
        /// </summary>
        /// <param name="currentCell"></param>
        /// <param name="ExcelSheet"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private static bool CurrentCellIntegerDataValidation(SpreadsheetCurrentCell currentCell, IWorksheet ExcelSheet, CurrentCellValidatingEventArgs args, Spreadsheet spreadsheet)
        {
            // result holds the typed value as an int. valueType records whether that parse worked,
            // and isvalid carries the dialog answer returned to Validate.
            int result;
            int minValue = 0;
            int maxValue = 0;
            bool valueType = false, isvalid = false;
            IDataValidation validation = ExcelSheet.Range[currentCell.RowIndex, currentCell.ColumnIndex].DataValidation;
            var firstFormula = validation.FirstFormula;
            var secondFormula = validation.SecondFormula;
            FormulaEngine engine = spreadsheet.ActiveGrid.FormulaEngine;
            engine.cell = GridRangeInfo.GetAlphaLabel(currentCell.ColumnIndex) + currentCell.RowIndex.ToString();
            // When a formula is empty or its result is not an int, int.TryParse leaves the bound
            // at 0. For example, a formula that gives "2.5" yields a bound of 0.
            if (!string.IsNullOrEmpty(firstFormula))
            {
                int.TryParse(engine.ComputedValue(engine.Parse(firstFormula)).ToString(), out minValue);
            }
            if (!string.IsNullOrEmpty(secondFormula))
            {
                int.TryParse(engine.ComputedValue(engine.Parse(secondFormula)).ToString(), out maxValue);
            }

            // A value starting with "=" is evaluated by the engine first, so "=A1" is checked by
            // the integer in A1, not by its own text.
            if (args.NewValue.ToString().StartsWith("="))
            {
                valueType = int.TryParse(engine.ComputedValue(engine.Parse(args.NewValue.ToString())).ToString(), out result);

            }
            else
            {
                valueType = int.TryParse(args.NewValue.ToString(), out result);
            }

            // Each branch needs a parsed integer. Between and NotBetween use both bounds; every
            // other operator compares only against minValue, the FirstFormula result.
            if (valueType && validation.CompareOperator == ExcelDataValidationComparisonOperator.Between)
            {
                // Between is inclusive at both ends. For example, with bounds 1 and 10, the value
                // 10 passes and 12 shows the error dialog.
                if (result < minValue || result > maxValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (valueType && validation.CompareOperator == ExcelDataValidationComparisonOperator.NotBetween)
            {
                // NotBetween rejects the inclusive range. With bounds 1 and 10, the value 1 is
                // rejected and 0 passes.
                if (result >= minValue && result <= maxValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (valueType && validation.CompareOperator == ExcelDataValidationComparisonOperator.Equal)
            {
                if (result != minValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (valueType && validation.CompareOperator == ExcelDataValidationComparisonOperator.NotEqual)
            {
                if (result == minValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (valueType && validation.CompareOperator == ExcelDataValidationComparisonOperator.Greater)
            {
                // Greater rejects a value equal to the bound. With bound 5, the value 5 shows the
                // dialog and 6 passes.
                if (result <= minValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (valueType && validation.CompareOperator == ExcelDataValidationComparisonOperator.GreaterOrEqual)
            {
                if (result < minValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (valueType && validation.CompareOperator == ExcelDataValidationComparisonOperator.Less)
            {
                if (result >= minValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (valueType && validation.CompareOperator == ExcelDataValidationComparisonOperator.LessOrEqual)
            {
                if (result > minValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else
            {
                // Reached when the value is not an integer, such as "abc" or "3.5", or when the
                // operator matches no branch above. Either way the error dialog is shown.
                isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
            }

            return isvalid;
        }
        /// <summary>
        /// This method used to  CurrentCellDecimalDataValidation
        /// </summary>
        /// <param name="currentCell"></param>
        /// <param name="ExcelSheet"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private static bool CurrentCellDecimalDataValidation( SpreadsheetCurrentCell currentCell, IWorksheet ExcelSheet, CurrentCellValidatingEventArgs args, Spreadsheet spreadsheet)
        {
            // Same flow as the integer handler, with double values. double.TryParse here uses the
            // current culture, so the decimal separator the user types must match it.
            double result;
            double minValue = 0;
            double maxValue = 0;
            bool valueType = false, isvalid = false;
            FormulaEngine engine = spreadsheet.ActiveGrid.FormulaEngine;
            IDataValidation validation = ExcelSheet.Range[currentCell.RowIndex, currentCell.ColumnIndex].DataValidation;
            var firstFormula = validation.FirstFormula;
            var secondFormula = validation.SecondFormula;
            engine.cell = GridRangeInfo.GetAlphaLabel(currentCell.ColumnIndex) + currentCell.RowIndex.ToString();
            if (!string.IsNullOrEmpty(firstFormula))
            {
                // An empty or non-numeric first formula leaves minValue at 0, which then acts as
                // the bound for single-value operators.
                double.TryParse(engine.ComputedValue(engine.Parse(firstFormula)).ToString(), out minValue);
            }
            if (!string.IsNullOrEmpty(secondFormula))
            {
                double.TryParse(engine.ComputedValue(engine.Parse(secondFormula)).ToString(), out maxValue);
            }

            if (args.NewValue.ToString().StartsWith("="))
            {
                // Formula input is evaluated by the engine and its text result parsed. A
                // non-numeric result makes valueType false, which leads to the error dialog.
                valueType = double.TryParse(engine.ComputedValue(engine.Parse(args.NewValue.ToString())).ToString(), out result);

            }
            else
            {
                valueType = double.TryParse(args.NewValue.ToString(), out result);
            }

            if (valueType && validation.CompareOperator == ExcelDataValidationComparisonOperator.Between)
            {
                // With bounds 0.5 and 1.5, the value 1.5 passes and 1.51 is rejected, because both
                // ends are inclusive.
                if (result < minValue || result > maxValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (valueType && validation.CompareOperator == ExcelDataValidationComparisonOperator.NotBetween)
            {
                if (result >= minValue && result <= maxValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (valueType && validation.CompareOperator == ExcelDataValidationComparisonOperator.Equal)
            {
                if (result != minValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (valueType && validation.CompareOperator == ExcelDataValidationComparisonOperator.NotEqual)
            {
                if (result == minValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (valueType && validation.CompareOperator == ExcelDataValidationComparisonOperator.Greater)
            {
                if (result <= minValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (valueType && validation.CompareOperator == ExcelDataValidationComparisonOperator.GreaterOrEqual)
            {
                if (result < minValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (valueType && validation.CompareOperator == ExcelDataValidationComparisonOperator.Less)
            {
                if (result >= minValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (valueType && validation.CompareOperator == ExcelDataValidationComparisonOperator.LessOrEqual)
            {
                if (result > minValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else
            {
                // Text that is not a number, or an operator not listed above, shows the error
                // dialog.
                isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
            }

            return isvalid;
        }

        /// <summary>
        /// This method used to get DisplayErrorMessage
        /// </summary>
        /// <param name="validation"></param>
        /// <param name="currentCell"></param>
        /// <param name="ExcelSheet"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        internal static bool DisplayErrorMessage(IDataValidation validation, SpreadsheetCurrentCell currentCell, IWorksheet ExcelSheet, CurrentCellValidatingEventArgs args, Spreadsheet spreadsheet)
        {
            // Shows a dialog matching the rule's error style and turns the button the user picks
            // into the returned flag. True means the entry was refused or cancelled; false means
            // the user accepted it. Only refusals that ask for re-entry also set args.IsValid to
            // false.
            bool isvalid = false;

            // An empty title or message falls back to the grid's resource strings, so the dialog
            // always has some text.
            string errorBoxTitle = string.IsNullOrEmpty(validation.ErrorBoxTitle) ? GridResourceWrapper.Caption : validation.ErrorBoxTitle;
            string errorBoxMessage = string.IsNullOrEmpty(validation.ErrorBoxText) ? GridResourceWrapper.DefaultValidationMessage : validation.ErrorBoxText;
            var ErrorTitle = validation.ErrorStyle;
            DialogResult Messagebox_Result;
            switch (ErrorTitle)
            {
                case ExcelErrorStyle.Stop:
                    {

                        // Stop style offers OK and Cancel. Both return true; only OK also marks
                        // the args invalid.
                        Messagebox_Result = MessageBox.Show(errorBoxMessage, errorBoxTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                        switch (Messagebox_Result)
                        {
                            case DialogResult.OK:
                                // OK calls SelectAll on the current cell, then sets args.IsValid
                                // to false so the event reports the value as invalid.
                                SelectAll(currentCell);
                                isvalid = true;
                                args.IsValid = false;
                                break;
                            // Cancel returns true but leaves args.IsValid as it was.
                            case DialogResult.Cancel:
                                isvalid = true;
                                break;
                        }
                    }
                    break;
                case ExcelErrorStyle.Warning:
                    {
                        // Warning style offers Yes, No and Cancel. Yes accepts the value and
                        // returns false. Cancel returns true without changing args.
                        Messagebox_Result = MessageBox.Show(errorBoxMessage, errorBoxTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                        switch (Messagebox_Result)
                        {
                            case DialogResult.Cancel:
                                isvalid = true;
                                break;
                            case DialogResult.Yes:
                                isvalid = false;
                                break;
                        }
                        // No is handled after the switch, with the same effect as OK under Stop:
                        // SelectAll, args.IsValid set to false, and true returned.
                        if (Messagebox_Result == DialogResult.No)
                        {
                            SelectAll(currentCell);
                            isvalid = true;
                            args.IsValid = false;
                        }
                        break;
                    }
                case ExcelErrorStyle.Info:
                    {
                        // Info style only reports. OK accepts the value and returns false; Cancel
                        // returns true. args.IsValid is never changed here.
                        Messagebox_Result = MessageBox.Show(errorBoxMessage, errorBoxTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        if (Messagebox_Result == DialogResult.OK)
                        {
                            isvalid = false;
                        }
                        else if (Messagebox_Result == DialogResult.Cancel)
                        {
                            isvalid = true;
                        }
                        break;
                    }
            }
            // An error style outside these three cases shows no dialog and returns false.
            return isvalid;
        }

        /// <summary>
        /// This method used to perform CurrentCellDateDataValidation
        /// </summary>
        /// <param name="currentCell"></param>
        /// <param name="ExcelSheet"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private static bool CurrentCellDateDataValidation(SpreadsheetCurrentCell currentCell, IWorksheet ExcelSheet, CurrentCellValidatingEventArgs args, Spreadsheet spreadsheet)
        {
            // Handles both Date and Time rules. Date rules compare full DateTime values against
            // startValue and endValue. Time rules compare only TimeOfDay against the rule's own
            // FirstDateTime and SecondDateTime.
            DateTime result;
            double resultValue;
            bool isvalid = false;
            bool valueType = false;
            FormulaEngine engine = spreadsheet.ActiveGrid.FormulaEngine;
            IDataValidation validation = ExcelSheet.Range[currentCell.RowIndex, currentCell.ColumnIndex].DataValidation;
            // Start from the bounds XlsIO stores as DateTime. These are replaced below when the
            // rule's formulas hold uppercase letters.
            var startValue = validation.FirstDateTime;
            var endValue = validation.SecondDateTime;
            string firstFormula = validation.FirstFormula;
            string secondFormula = validation.SecondFormula;
            engine.cell = GridRangeInfo.GetAlphaLabel(currentCell.ColumnIndex) + currentCell.RowIndex.ToString();
            // A formula is evaluated only when it contains an uppercase ASCII letter, such as a
            // cell reference or function name. Formulas without one keep the stored FirstDateTime.
            if (firstFormula != null && System.Text.RegularExpressions.Regex.IsMatch(firstFormula, "[A-Z]"))
            {
                // The engine's text result is read as a serial number and shifted before
                // conversion: by 2 for Time rules and by 3 for Date rules. For example, a Date
                // rule result of 45000 becomes FromOADate(44997).
                double.TryParse(engine.ComputedValue(engine.Parse(firstFormula)), out resultValue);
                if (validation.AllowType == ExcelDataType.Time)
                {
                    startValue = CalcEngineHelper.FromOADate((double)resultValue - 2);
                }
                else
                {
                    startValue = CalcEngineHelper.FromOADate((double)resultValue - 3);
                }
            }
            // Same conversion for the upper bound. If TryParse fails, resultValue is 0 and the
            // bound becomes the converted value of -2 or -3.
            if (secondFormula != null && System.Text.RegularExpressions.Regex.IsMatch(secondFormula, "[A-Z]"))
            {
                double.TryParse(engine.ComputedValue(engine.Parse(secondFormula)), out resultValue);
                if (validation.AllowType == ExcelDataType.Time)
                {
                    endValue = CalcEngineHelper.FromOADate((double)resultValue - 2);
                }
                else
                {
                    endValue = CalcEngineHelper.FromOADate((double)resultValue - 3);
                }
            }
            // Formula input is evaluated and its serial converted to a DateTime. Time rules add 1
            // to the serial before conversion. The raw-text checks below still run afterwards.
            if (args.NewValue.ToString().StartsWith("="))
            {
                double.TryParse(engine.ComputedValue(engine.Parse(args.NewValue.ToString())), out resultValue);
                if (validation.AllowType == ExcelDataType.Time)
                    valueType = DateTime.TryParse(CalcEngineHelper.FromOADate(resultValue + 1).ToString(), out result);
                else
                    valueType = DateTime.TryParse(CalcEngineHelper.FromOADate(resultValue).ToString(), out result);
            }

            // The raw text is tried as a date in the current culture. NoCurrentDateDefault means a
            // time-only entry such as "10:30" gets the date 1/1/0001 instead of today, so only its
            // TimeOfDay matters.
            if (DateTime.TryParse(args.NewValue.ToString(), CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.NoCurrentDateDefault, out result))
            {
                valueType = true;
            }
            else if (double.TryParse(engine.ComputedValue(engine.Parse(args.NewValue.ToString())), out resultValue))
            {
                valueType = DateTime.TryParse(CalcEngineHelper.FromOADate(resultValue).ToString(), out result);
            }

            // If no step produced a DateTime, the final else shows the error dialog.
            if (valueType)
            {
                if (validation.CompareOperator == ExcelDataValidationComparisonOperator.Between)
                {
                    if (validation.AllowType == ExcelDataType.Time)
                    {
                        // Time rules compare TimeOfDay and return as soon as the dialog is shown.
                        // With 09:00 to 17:00, the value 18:00 is rejected and 17:00 passes.
                        if (result.TimeOfDay < validation.FirstDateTime.TimeOfDay || result.TimeOfDay > validation.SecondDateTime.TimeOfDay)
                        {
                            isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                            return isvalid;
                        }

                    }
                    // For Time rules that passed, this Date condition is false, so nothing more
                    // happens and isvalid stays false.
                    if (validation.AllowType == ExcelDataType.Date && (result < startValue || result > endValue))
                    {
                        isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                    }
                }
                else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.NotBetween)
                {
                    if (validation.AllowType == ExcelDataType.Time)
                    {
                        // NotBetween for times rejects the inclusive window. With 09:00 to 17:00,
                        // the value 09:00 is rejected.
                        if (result.TimeOfDay >= validation.FirstDateTime.TimeOfDay && result.TimeOfDay <= validation.SecondDateTime.TimeOfDay)
                        {
                            isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                            return isvalid;
                        }
                    }
                    if (validation.AllowType == ExcelDataType.Date && (result >= startValue && result <= endValue))
                    {
                        isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                    }
                }
                else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.Equal)
                {
                    if (validation.AllowType == ExcelDataType.Time)
                    {
                        if (result.TimeOfDay != validation.FirstDateTime.TimeOfDay)
                        {
                            isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                            return isvalid;
                        }
                    }
                    // Equal on dates compares the whole DateTime. A value whose time part differs
                    // from startValue is therefore rejected.
                    if (validation.AllowType == ExcelDataType.Date && result != startValue)
                    {
                        isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                    }
                }
                else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.NotEqual)
                {
                    if (validation.AllowType == ExcelDataType.Time)
                    {
                        if (result.TimeOfDay == validation.FirstDateTime.TimeOfDay)
                        {
                            isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                            return isvalid;
                        }
                    }
                    if (validation.AllowType == ExcelDataType.Date && result == startValue)
                    {
                        isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                    }
                }
                else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.Greater)
                {
                    if (validation.AllowType == ExcelDataType.Time)
                    {
                        // Greater rejects a time equal to the bound, matching the numeric
                        // handlers.
                        if (result.TimeOfDay <= validation.FirstDateTime.TimeOfDay)
                        {
                            isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                            return isvalid;
                        }
                    }
                    if (validation.AllowType == ExcelDataType.Date && result <= startValue)
                    {
                        isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                    }
                }
                else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.GreaterOrEqual)
                {
                    if (validation.AllowType == ExcelDataType.Time)
                    {
                        if (result.TimeOfDay < validation.FirstDateTime.TimeOfDay)
                        {
                            isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                            return isvalid;
                        }
                    }
                    if (validation.AllowType == ExcelDataType.Date && result < startValue)
                    {
                        isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                    }
                }
                else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.Less)
                {
                    if (validation.AllowType == ExcelDataType.Time)
                    {
                        if (result.TimeOfDay >= validation.FirstDateTime.TimeOfDay)
                        {
                            isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                            return isvalid;
                        }
                    }
                    if (validation.AllowType == ExcelDataType.Date && result >= startValue)
                    {
                        isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                    }
                }
                else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.LessOrEqual)
                {
                    if (validation.AllowType == ExcelDataType.Time)
                    {
                        if (result.TimeOfDay > validation.FirstDateTime.TimeOfDay)
                        {
                            isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                            return isvalid;
                        }
                    }
                    if (validation.AllowType == ExcelDataType.Date && result > startValue)
                    {
                        isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                    }
                }
            }
            else
            {
                // Input that produced no DateTime, such as plain words, always shows the error
                // dialog.
                isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
            }

            return isvalid;
        }

        /// <summary>
        /// Perform data validation for text length
        /// </summary>
        /// <param name="currentCell"></param> 
        /// <param name="ExcelSheet"></param>
        ///<param name="args"></param>
        /// <returns></returns> 
        private static bool CurrentCellTextLengthDataValidation(SpreadsheetCurrentCell currentCell, IWorksheet ExcelSheet, CurrentCellValidatingEventArgs args, Spreadsheet spreadsheet)
        {
            // Checks the character count of the entry against the bounds. Single-value operators
            // use only minValue, as in the numeric handlers.
            bool isvalid = false;
            int minValue = 0;
            int maxValue = 0;
            int length;
            FormulaEngine engine = spreadsheet.ActiveGrid.FormulaEngine;
            IDataValidation validation = ExcelSheet.Range[currentCell.RowIndex, currentCell.ColumnIndex].DataValidation;
            var firstFormula = validation.FirstFormula;
            var secondFormula = validation.SecondFormula;
            engine.cell = GridRangeInfo.GetAlphaLabel(currentCell.ColumnIndex) + currentCell.RowIndex.ToString();
            // Bounds default to 0 when a formula is empty or not an int. So Less with an
            // unreadable bound rejects every length, since each length is 0 or more.
            if (!string.IsNullOrEmpty(firstFormula))
            {
                int.TryParse(engine.ComputedValue(engine.Parse(firstFormula)).ToString(), out minValue);
            }
            if (!string.IsNullOrEmpty(secondFormula))
            {
                int.TryParse(engine.ComputedValue(engine.Parse(secondFormula)).ToString(), out maxValue);
            }

            // For formula input the length of the engine's text result is used. For example, "=A1"
            // where A1 shows "hello" gives length 5, not 3.
            if (args.NewValue != null && args.NewValue.ToString().StartsWith("="))
                length = engine.ComputedValue(engine.Parse(args.NewValue.ToString())).Length;
            else
                length = args.NewValue.ToString().Length;

            if (validation.CompareOperator == ExcelDataValidationComparisonOperator.Between)
            {
                // Between is inclusive. With bounds 1 and 3, "abc" passes and "hello" (length 5)
                // shows the dialog.
                if (length < minValue || length > maxValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.NotBetween)
            {
                if(length >= minValue && length <= maxValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.Equal)
            {
                if (length != minValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.NotEqual)
            {
                if (length == minValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.Greater)
            {
                // Greater rejects equal lengths. With bound 3, "abc" is rejected and "abcd"
                // passes.
                if (length <= minValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.GreaterOrEqual)
            {
                if (length < minValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.Less)
            {
                if (length >= minValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else if (validation.CompareOperator == ExcelDataValidationComparisonOperator.LessOrEqual)
            {
                if (length > minValue)
                {
                    isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
                }
            }
            else
            {
                // Reached only for an operator matching none of the branches above, because the
                // length is always known.
                isvalid = DisplayErrorMessage(validation, currentCell, ExcelSheet, args, spreadsheet);
            }

            return isvalid;
        }
        /// <summary>
        /// This method used to perform CurrentCellListValuesValidation
        /// </summary>
        /// <param name="currentCell"></param>
        /// <param name="ExcelSheet"></param>
        /// <param name="args"></param>
        /// <returns></returns> 
        private static bool CurrentCellListValuesValidation(SpreadsheetCurrentCell currentCell, IWorksheet ExcelSheet, CurrentCellValidatingEventArgs args, Spreadsheet spreadsheet)
        {
            // The entry must match one of the allowed list values built by ValidateFormula. A
            // date-like list entry can also match its serial number.
            bool isvalid = false;
            IRange range = ExcelSheet.Range[currentCell.RowIndex, currentCell.ColumnIndex];
            // ValidateFormula may evaluate the rule as a formula, so the engine's current cell is
            // set to the edited cell first.
            spreadsheet.ActiveGrid.FormulaEngine.cell = GridRangeInfo.GetAlphaLabel(currentCell.ColumnIndex) + currentCell.RowIndex.ToString();
            List<String> InCellDropDown = ValidateFormula(range, ExcelSheet, spreadsheet.ActiveGrid);
            // A separate copy is iterated below because InCellDropDown gets items added during the
            // loop. Adding to a List while a foreach walks the same list throws
            // InvalidOperationException.
            List<String> value = new List<string>(InCellDropDown);
            object computedValue;
            // Formula input is compared by its computed text; other input is compared as the raw
            // value.
            if (args.NewValue != null && args.NewValue.ToString().StartsWith("="))
                computedValue = spreadsheet.ActiveGrid.FormulaEngine.ComputedValue(spreadsheet.ActiveGrid.FormulaEngine.Parse(args.NewValue.ToString()));
            else
                computedValue = args.NewValue;
            // Serial numbers are added only when the rule has a non-empty FirstFormula.
            if (InCellDropDown != null && !string.IsNullOrEmpty(range.DataValidation.FirstFormula))
            {
                foreach (var val in value)
                {
                    DateTime dt;
                    if (DateTime.TryParse(val, out dt))
                    {
                        // Each entry that parses as a date adds the text of its
                        // CalcEngineHelper.ToOADate value plus 1. A typed formula that produces
                        // that serial then matches too.
                        InCellDropDown.Add((CalcEngineHelper.ToOADate(dt) + 1).ToString());
                    }
                }
            }
            // A value is rejected only when its computed text is absent with exact case and its
            // raw text is also absent ignoring case in the current culture. So "yes" passes for a
            // list holding "Yes".
            if (!InCellDropDown.Contains(computedValue.ToString()) && args.NewValue != null && !InCellDropDown.Contains(args.NewValue.ToString(), StringComparer.CurrentCultureIgnoreCase))
            {
                isvalid = DisplayErrorMessage(range.DataValidation, currentCell, ExcelSheet, args, spreadsheet);
            }

            return isvalid;
        }

        /// <summary>
        /// This method used to form dropdown values for list
        /// </summary>
        /// <param name="rangeToConvert"></param>
        /// <returns></returns> 
        internal static List<string> ValidateFormula(IRange rangeToConvert, IWorksheet sheet, SpreadsheetGrid spreadsheetgrid)
        {
            // Builds the allowed entries for a list rule, in order of preference: a workbook
            // defined name, the rule's DataRange, a library function call, or literal text. The
            // function returns an empty list when none applies.
            var engine = spreadsheetgrid.Spreadsheet.ActiveGrid.FormulaEngine;
            List<string> dropDownValues = new List<string>();
            IDataValidation dataValidation = rangeToConvert.DataValidation;

            // Non-list rules and list rules with an empty FirstFormula give an empty list.
            if (dataValidation.AllowType == ExcelDataType.User)
            {
                string validationlist = dataValidation.FirstFormula;
                if (!string.IsNullOrEmpty(validationlist))
                {
                    // Double quotes become spaces and the ends are trimmed. For example,
                    // "\"Yes,No\"" becomes "Yes,No". Quotes inside the text leave spaces that the
                    // final TrimStart loop removes.
                    validationlist = validationlist.Replace('"', ' ');
                    validationlist = validationlist.Trim();

                    // When the text is a workbook defined name, each cell of the range it refers
                    // to adds the text the grid shows for that cell. The name is looked up by its
                    // upper-cased form.
                    if (sheet.Workbook.Names.Contains(validationlist))
                    {
                        try
                        {
                            var name = sheet.Workbook.Names[validationlist.ToUpper()];
                            var names = name.RefersToRange.Cells.ToList();

                            // The grid is taken from GridCollection by the referred sheet's name,
                            // so display text comes from the sheet holding the range, not the
                            // current one.
                            var grid = spreadsheetgrid.Spreadsheet.GridCollection[name.RefersToRange.Worksheet.Name];

                            foreach (IRange range in names)
                            {
                                dropDownValues.Add(grid.Model.GetDisplayText(range.Row, range.Column));
                            }
                        }
                        catch (Exception) //if reference name contains , seperated values instead of referring to a range
                        {
                            // If reading the name's range throws, the text is split on '\0'
                            // characters or, failing that, on commas. Text with neither leaves the
                            // list empty.
                            if (validationlist.Contains("\0"))
                                dropDownValues = validationlist.Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                            else if (validationlist.Contains(","))
                                dropDownValues = validationlist.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        }
                    }
                    else
                    {
                        // A rule that points at a cell range takes each cell's displayed text from
                        // the grid of that range's sheet.
                        if (dataValidation.DataRange != null)
                        {
                            var ranges = dataValidation.DataRange.Cells;
                            var grid = spreadsheetgrid.Spreadsheet.GridCollection[dataValidation.DataRange.Worksheet.Name];
                            foreach (IRange range in ranges)
                            {
                                dropDownValues.Add(grid.Model.GetDisplayText(range.Row, range.Column));
                            }
                        }
                        else
                        {
                            // Quotes are removed entirely from this copy only so the function name
                            // can be found. The untouched FirstFormula is what gets evaluated.
                            string firstFormula = dataValidation.FirstFormula.Replace("\"", string.Empty);
                            int index = firstFormula.IndexOf("(");
                            // Text before the first "(" is treated as a function name,
                            // upper-cased, and looked up in the engine's library functions.
                            if (index > -1 && engine.LibraryFunctions[firstFormula.Substring(0, index).ToUpper()] != null)
                            {
                                // Same scoped engine flag as the custom-formula check, set only
                                // around this evaluation.
                                engine.isFormulainConditionalFormat = true;
                                var value = engine.ComputedValue(engine.Parse(dataValidation.FirstFormula));
                                // Braces are stripped from the result, so an array result such as
                                // "{a,b}" turns into "a,b" before splitting.
                                value = value.Replace("{", string.Empty).Replace("}", string.Empty);
                                engine.isFormulainConditionalFormat = false;
                                // The result is split on the engine's argument separator. A result
                                // without that separator, even a single value, leaves the list
                                // empty.
                                if (value.Contains(FormulaEngine.ParseArgumentSeparator))
                                {
                                    dropDownValues = value.Split(new char[] { FormulaEngine.ParseArgumentSeparator }, StringSplitOptions.RemoveEmptyEntries).ToList();
                                }
                            }
                            else
                            {
                                // Literal lists split on '\0' first, otherwise on the first
                                // character of the current UI culture's list separator. Text with
                                // neither becomes one entry.
                                if (validationlist.Contains("\0"))
                                    dropDownValues = validationlist.Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                                else if (validationlist.Contains(Thread.CurrentThread.CurrentUICulture.TextInfo.ListSeparator))
                                    dropDownValues = validationlist.Split(Thread.CurrentThread.CurrentUICulture.TextInfo.ListSeparator.ToCharArray(0, 1), StringSplitOptions.RemoveEmptyEntries).ToList();
                                else if (!string.IsNullOrEmpty(validationlist))
                                    dropDownValues.Add(validationlist);

                                // Leading spaces left after splitting are removed. For example,
                                // "Yes, No" in a comma culture gives "Yes" and " No", and then
                                // "Yes" and "No". Trailing spaces are kept.
                                for (int i = 0; i < dropDownValues.Count; i++)
                                {
                                    dropDownValues[i] = dropDownValues[i].TrimStart();
                                }
                            }
                        }
                    }
                }
            }
            // Callers get a new list on every call, which CurrentCellListValuesValidation then
            // extends with date serials.
            return dropDownValues;
        }
    }
}
