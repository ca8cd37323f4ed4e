/*
 * Evaluates spreadsheet-style conditional formats for grid cells. A GridConditionalFormat holds
 * its type and a GridCondition. GetCompileDelegate turns them into a compiled expression-tree
 * delegate that converts the cell value to text and returns whether the format applies. Condition
 * values that are formulas or references are computed for the tested cell by CalculateReference.
 * It moves relative references by the offset from the format's top-left cell with ShiftReferences,
 * then runs the grid's formula engine with its current cell set for the call. Comparisons are
 * numeric when both sides parse as numbers and case-insensitive text otherwise.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Text;
using System.Text.RegularExpressions;
using Syncfusion.Windows.Forms.Spreadsheet;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// How a conditional format tests a cell.
    /// </summary>
    public enum GridConditionalFormatType
    {
        CellValue,
        SpecificText,
        Blank,
        NoBlank,
        Error,
        NoError,
        DatesOccurring,
        Formula
    }

    /// <summary>
    /// The comparison of a condition.
    /// </summary>
    public enum GridConditionType
    {
        None,
        Equal,
        NotEqual,
        LessThan,
        GreaterThan,
        LessThanOrEqual,
        GreaterThanOrEqual,
        Between,
        NotBetween,
        Contains,
        NotContains,
        BeginsWith,
        EndsWith,
        /// <summary>
        /// In CompareExpression, None, Error and NoError fall to the default case and never match;
        /// error tests go through the Error and NoError format types instead.
        /// </summary>
        Error,
        NoError
    }

    /// <summary>
    /// The period of a "dates occurring" condition.
    /// </summary>
    public enum GridTimePeriodType
    {
        /// <summary>
        /// With None, IsInPeriod returns false for every value.
        /// </summary>
        None,
        Yesterday,
        Today,
        Tomorrow,
        InLast7Days,
        LastWeek,
        ThisWeek,
        NextWeek,
        LastMonth,
        ThisMonth,
        NextMonth
    }

    /// <summary>
    /// The condition of a conditional format: the comparison and its values, and the cell it is
    /// tested on. Also caches the values computed for a range (minimum, maximum, percentile).
    /// </summary>
    public class GridCondition
    {
        public GridCondition()
        {
        }

        public GridCondition(GridConditionType conditionType, object value1)
        {
            ConditionType = conditionType;
            Value1 = value1;
        }

        public GridConditionType ConditionType { get; set; }

        public GridTimePeriodType TimePeriodType { get; set; }

        /// <summary>
        /// The first value (or formula) compared with.
        /// </summary>
        public object Value1 { get; set; }

        /// <summary>
        /// The second value of Between and NotBetween.
        /// </summary>
        public object Value2 { get; set; }

        /// <summary>
        /// The range of the format, when values are cached for it.
        /// </summary>
        public string Range { get; set; }

        /// <summary>
        /// The percentile cached for the range.
        /// </summary>
        public object PercentileValue { get; set; }

        /// <summary>
        /// The cell the condition is tested on.
        /// </summary>
        public int RowIndex { get; set; }

        /// <summary>
        /// The offset from StartRow and StartColumn to RowIndex and ColumnIndex is what
        /// ShiftReferences moves relative references by.
        /// </summary>
        public int ColumnIndex { get; set; }

        /// <summary>
        /// The top-left cell of the range of the format (relative references are taken from it).
        /// </summary>
        public int StartRow { get; set; }

        public int StartColumn { get; set; }
    }

    /// <summary>
    /// A conditional format of the grid: tests a cell value against its condition.
    /// </summary>
    public class GridConditionalFormat
    {
        /// <summary>
        /// Groups 1 and 3 are the optional "$" signs before the column letters (one to three) and
        /// the row digits. The lookahead rejects a match followed by a word character or "(", so a
        /// function name such as LOG10( is not taken as a reference.
        /// </summary>
        private static readonly Regex CellReference = new Regex(@"(\$?)([A-Za-z]{1,3})(\$?)(\d+)(?![\w(])", RegexOptions.Compiled);

        public GridConditionalFormat()
        {
            Condition = new GridCondition();
        }

        public GridCondition Condition { get; set; }

        public GridConditionalFormatType ConditionalFormatType { get; set; }

        /// <summary>
        /// Computes a formula of the condition for its cell: the relative references are moved by
        /// the distance from the top-left cell of the format to the cell.
        /// </summary>
        public object CalculateReference(SpreadsheetGrid grid, GridConditionalFormatType type, object formula, GridCondition condition)
        {
            // A null or empty formula gives an empty string without using the engine; a leading
            // "=" is dropped so that only the expression is shifted, and it is put back for Parse.
            string text = formula == null ? string.Empty : formula.ToString();
            if (text.Length == 0)
                return string.Empty;
            if (text[0] == '=')
                text = text.Substring(1);
            // Example: a format whose top-left cell is row 2, column 1, tested at row 5, column 3,
            // shifts by 3 rows and 2 columns, so "A2>$B$1" becomes "C5>$B$1".
            string shifted = ShiftReferences(text, condition.RowIndex - condition.StartRow, condition.ColumnIndex - condition.StartColumn);
            FormulaEngine engine = grid.FormulaEngine;
            // The engine's current cell is set to the tested cell, such as "C5", and the
            // conditional-format flag is raised; finally puts both back even when Parse or
            // ComputedValue throws, so later use of the engine sees its earlier state.
            string previousCell = engine.cell;
            engine.cell = GridRangeInfo.GetAlphaLabel(condition.ColumnIndex) + condition.RowIndex;
            engine.isFormulainConditionalFormat = true;
            try
            {
                return engine.ComputedValue(engine.Parse("=" + shifted));
            }
            catch (Exception)
            {
                // Any failure to parse or compute gives the text "#VALUE!" instead of an
                // exception.
                return "#VALUE!";
            }
            finally
            {
                engine.isFormulainConditionalFormat = false;
                engine.cell = previousCell;
            }
        }

        /// <summary>
        /// Moves the relative (not $-fixed) parts of the cell references of the formula; text in
        /// quotes is left as it is.
        /// </summary>
        internal static string ShiftReferences(string formula, int rows, int columns)
        {
            // With no offset, the formula is returned as it is.
            if (rows == 0 && columns == 0)
                return formula;
            StringBuilder result = new StringBuilder();
            // Splitting on '"' puts quoted text at odd indexes, which are copied unchanged; even
            // parts lie outside quotes and have their references moved. The quote removed by Split
            // is put back before every part after the first. Example: A1&"B2" splits into A1&, B2
            // and an empty part.
            string[] parts = formula.Split('"');
            for (int i = 0; i < parts.Length; i++)
            {
                if (i > 0)
                    result.Append('"');
                if (i % 2 == 1)
                {
                    result.Append(parts[i]);
                    continue;
                }
                result.Append(CellReference.Replace(parts[i], m =>
                {
                    int column = ColumnNumber(m.Groups[2].Value);
                    int row = int.Parse(m.Groups[4].Value, CultureInfo.InvariantCulture);
                    // Only a part without "$" moves. Example: shifting by 1 row and 1 column turns
                    // "$A1" into "$A2" and "A$1" into "B$1".
                    if (m.Groups[1].Value.Length == 0)
                        column += columns;
                    if (m.Groups[3].Value.Length == 0)
                        row += rows;
                    // A reference pushed before column A or row 1 becomes "#REF!"; for example
                    // "A1" shifted by -1 row.
                    if (column < 1 || row < 1)
                        return "#REF!";
                    return m.Groups[1].Value + GridRangeInfo.GetAlphaLabel(column) + m.Groups[3].Value + row.ToString(CultureInfo.InvariantCulture);
                }));
            }
            return result.ToString();
        }

        private static int ColumnNumber(string label)
        {
            // Letters are read as base 26 with A as 1, ignoring case: "AB" gives 1 * 26 + 2 = 28.
            int number = 0;
            foreach (char c in label.ToUpperInvariant())
                number = number * 26 + (c - 'A' + 1);
            return number;
        }

        /// <summary>
        /// Builds the test of the condition for a value of the given type: a delegate taking the
        /// value and giving whether the format applies. isMaskNeed tells that the format applies
        /// whatever the value is.
        /// </summary>
        public Delegate GetCompileDelegate(SpreadsheetGrid grid, GridConditionalFormat format, string value, Type valueType, out bool isMaskNeed)
        {
            // Nothing in this method sets isMaskNeed to true.
            isMaskNeed = false;
            GridCondition condition = format.Condition;
            // The parameter has the caller's value type; it is boxed and passed to
            // Convert.ToString(object), so every test below works on the text of the value.
            ParameterExpression parameter = Expression.Parameter(valueType, "value");
            Expression text = Expression.Call(typeof(Convert).GetMethod("ToString", new[] { typeof(object) }), Expression.Convert(parameter, typeof(object)));
            Expression body;
            switch (format.ConditionalFormatType)
            {
                case GridConditionalFormatType.Blank:
                    // Blank matches null, empty or whitespace-only text; NoBlank is its negation.
                    body = Expression.Call(typeof(string).GetMethod("IsNullOrWhiteSpace"), text);
                    break;
                case GridConditionalFormatType.NoBlank:
                    body = Expression.Not(Expression.Call(typeof(string).GetMethod("IsNullOrWhiteSpace"), text));
                    break;
                case GridConditionalFormatType.Error:
                    // An error is any text starting with "#", such as "#REF!" or "#VALUE!".
                    body = StartsWithError(text);
                    break;
                case GridConditionalFormatType.NoError:
                    body = Expression.Not(StartsWithError(text));
                    break;
                // The delegate's input is taken as the formula's result: it matches when it is
                // "TRUE" in any case or a non-zero number.
                case GridConditionalFormatType.Formula:
                    body = Expression.Call(typeof(GridConditionalFormat).GetMethod("IsTrue", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static), text);
                    break;
                case GridConditionalFormatType.DatesOccurring:
                    body = Expression.Call(typeof(GridConditionalFormat).GetMethod("IsInPeriod", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static), text, Expression.Constant(condition.TimePeriodType));
                    break;
                default:
                    // CellValue and SpecificText compare the value with the condition's values.
                    body = CompareExpression(grid, format, text, condition);
                    break;
            }
            // The expression is compiled on every call; the returned delegate can then be invoked
            // for any number of values of valueType.
            return Expression.Lambda(body, parameter).Compile();
        }

        private static Expression StartsWithError(Expression text)
        {
            return Expression.Call(text, typeof(string).GetMethod("StartsWith", new[] { typeof(string) }), Expression.Constant("#"));
        }

        private Expression CompareExpression(SpreadsheetGrid grid, GridConditionalFormat format, Expression text, GridCondition condition)
        {
            // Both condition values are resolved once, when the delegate is built, and baked in as
            // constants; a null Value2 becomes an empty string.
            string value1 = ConditionValue(grid, format, condition.Value1, condition);
            string value2 = ConditionValue(grid, format, condition.Value2, condition);
            MethodInfoHolder compare = new MethodInfoHolder();
            Expression first = Expression.Call(compare.Compare, text, Expression.Constant(value1));
            Expression second = Expression.Call(compare.Compare, text, Expression.Constant(value2));
            Expression zero = Expression.Constant(0);
            // Text conditions upper-case both sides with the invariant culture, so case is
            // ignored, and they use only Value1. Example: Contains "abc" matches "xABCy".
            Expression upperText = Expression.Call(text, typeof(string).GetMethod("ToUpperInvariant", Type.EmptyTypes));
            Expression upperValue = Expression.Constant((value1 ?? string.Empty).ToUpperInvariant());
            switch (condition.ConditionType)
            {
                case GridConditionType.Equal:
                    // Each ordering test compares CompareValues with 0; for example "5" Equal
                    // "5.0" matches, because both parse as the number 5.
                    return Expression.Equal(first, zero);
                case GridConditionType.NotEqual:
                    return Expression.NotEqual(first, zero);
                case GridConditionType.LessThan:
                    return Expression.LessThan(first, zero);
                case GridConditionType.GreaterThan:
                    return Expression.GreaterThan(first, zero);
                case GridConditionType.LessThanOrEqual:
                    return Expression.LessThanOrEqual(first, zero);
                case GridConditionType.GreaterThanOrEqual:
                    return Expression.GreaterThanOrEqual(first, zero);
                case GridConditionType.Between:
                    return Expression.Call(compare.Between, text, Expression.Constant(value1), Expression.Constant(value2));
                case GridConditionType.NotBetween:
                    return Expression.Not(Expression.Call(compare.Between, text, Expression.Constant(value1), Expression.Constant(value2)));
                case GridConditionType.Contains:
                    return Expression.Call(upperText, typeof(string).GetMethod("Contains", new[] { typeof(string) }), upperValue);
                case GridConditionType.NotContains:
                    return Expression.Not(Expression.Call(upperText, typeof(string).GetMethod("Contains", new[] { typeof(string) }), upperValue));
                case GridConditionType.BeginsWith:
                    return Expression.Call(upperText, typeof(string).GetMethod("StartsWith", new[] { typeof(string) }), upperValue);
                case GridConditionType.EndsWith:
                    return Expression.Call(upperText, typeof(string).GetMethod("EndsWith", new[] { typeof(string) }), upperValue);
                default:
                    return Expression.Constant(false);
            }
        }

        /// <summary>
        /// The value of a condition: a formula or cell reference is computed for the cell, quotes
        /// are taken off text.
        /// </summary>
        private string ConditionValue(SpreadsheetGrid grid, GridConditionalFormat format, object value, GridCondition condition)
        {
            if (value == null)
                return string.Empty;
            string text = value.ToString();
            double number;
            // Numbers are tried first, with the invariant culture and then the current one, and
            // rewritten in invariant form; for example "1e3" becomes "1000", which CompareValues
            // can parse.
            if (double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out number) || double.TryParse(text, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            // Text wrapped in double quotes loses them: "abc" in quotes becomes abc.
            if (text.Length > 1 && text[0] == '"' && text[text.Length - 1] == '"')
                return text.Substring(1, text.Length - 2);
            // Any other non-empty text is computed as a formula for the tested cell when the grid
            // has a formula engine; a reference such as A1 thus gives the value of the shifted
            // cell. Without an engine the text is used as it is.
            if (grid != null && grid.FormulaEngine != null && text.Length > 0)
                return CalculateReference(grid, format.ConditionalFormatType, text, condition).ToString();
            return text;
        }

        /// <summary>
        /// The comparisons used by the compiled conditions: numbers when both sides are numbers,
        /// else text without case.
        /// </summary>
        private sealed class MethodInfoHolder
        {
            /// <summary>
            /// The methods are found by name through reflection, so renaming CompareValues or
            /// IsBetween would make GetMethod return null and building the expressions fail.
            /// </summary>
            public readonly System.Reflection.MethodInfo Compare = typeof(GridConditionalFormat).GetMethod("CompareValues", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            public readonly System.Reflection.MethodInfo Between = typeof(GridConditionalFormat).GetMethod("IsBetween", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
        }

        private static int CompareValues(string cellValue, string conditionValue)
        {
            double left, right;
            // The cell side is tried with the invariant culture and then the current culture, the
            // condition side only with the invariant one, since ConditionValue wrote numbers in
            // invariant form. Example: "10" against "9" compares as 10 > 9; as text, "10" would
            // sort before "9".
            bool leftNumber = double.TryParse(cellValue, NumberStyles.Any, CultureInfo.InvariantCulture, out left) || double.TryParse(cellValue, out left);
            bool rightNumber = double.TryParse(conditionValue, NumberStyles.Any, CultureInfo.InvariantCulture, out right);
            if (leftNumber && rightNumber)
                return left.CompareTo(right);
            return string.Compare(cellValue, conditionValue, StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsBetween(string cellValue, string value1, string value2)
        {
            // The bounds may come in either order and both ends are inclusive: Between 10 and 1 is
            // tested as 1 to 10, so 1, 5 and 10 all match.
            int low = CompareValues(value1, value2) <= 0 ? 0 : 1;
            string lower = low == 0 ? value1 : value2;
            string upper = low == 0 ? value2 : value1;
            return CompareValues(cellValue, lower) >= 0 && CompareValues(cellValue, upper) <= 0;
        }

        private static bool IsTrue(string value)
        {
            // Examples: "TRUE", "true", "1" and "-2.5" are true; "FALSE", "0", "" and "abc" are
            // false.
            if (string.Equals(value, "TRUE", StringComparison.OrdinalIgnoreCase))
                return true;
            double number;
            return double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out number) && number != 0;
        }

        /// <summary>
        /// Whether the serial date of the value falls in the period.
        /// </summary>
        private static bool IsInPeriod(string value, GridTimePeriodType period)
        {
            double serial;
            // The value must be an OLE Automation serial date; non-numeric text matches no period,
            // and the time part is dropped by taking Date.
            if (!double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out serial))
                return false;
            DateTime date = DateTime.FromOADate(serial).Date;
            DateTime today = DateTime.Today;
            // DayOfWeek counts Sunday as 0, so weekStart is the offset back to this week's Sunday.
            // Example: on a Wednesday it is -3, so ThisWeek runs from 3 days ago to 3 days ahead,
            // Sunday to Saturday.
            int weekStart = -(int)today.DayOfWeek;
            switch (period)
            {
                case GridTimePeriodType.Yesterday:
                    return date == today.AddDays(-1);
                case GridTimePeriodType.Today:
                    return date == today;
                case GridTimePeriodType.Tomorrow:
                    return date == today.AddDays(1);
                case GridTimePeriodType.InLast7Days:
                    // The last 7 days are today and the six days before it.
                    return date > today.AddDays(-7) && date <= today;
                case GridTimePeriodType.LastWeek:
                    return date >= today.AddDays(weekStart - 7) && date < today.AddDays(weekStart);
                case GridTimePeriodType.ThisWeek:
                    return date >= today.AddDays(weekStart) && date < today.AddDays(weekStart + 7);
                case GridTimePeriodType.NextWeek:
                    return date >= today.AddDays(weekStart + 7) && date < today.AddDays(weekStart + 14);
                case GridTimePeriodType.LastMonth:
                    // Year and month are compared together, so in January the last month is
                    // December of the previous year.
                    return date.Year == today.AddMonths(-1).Year && date.Month == today.AddMonths(-1).Month;
                case GridTimePeriodType.ThisMonth:
                    return date.Year == today.Year && date.Month == today.Month;
                case GridTimePeriodType.NextMonth:
                    return date.Year == today.AddMonths(1).Year && date.Month == today.AddMonths(1).Month;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// The conditional formats (and the values cached for them) of a grid.
    /// </summary>
    public class GridConditionalFormats : List<GridConditionalFormat>
    {
    }
}
