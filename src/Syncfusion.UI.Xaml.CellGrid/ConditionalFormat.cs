using System;
using System.Collections.Generic;
using System.Globalization;

namespace Syncfusion.UI.Xaml.CellGrid
{
    /// <summary>
    /// The kind of rule of a <see cref="GridConditionalFormat"/>. Cellvalue is another name of
    /// CellValue.
    /// </summary>
    public enum GridConditionalFormatType
    {
        CellValue,
        Text,
        Blanks,
        NoBlanks,
        FormulaError,
        FormulaNoError,
        TimePeriodText,
        Expression,
        DataBar,
        ColorScale,
        IconSet,
        Cellvalue = CellValue
    }

    /// <summary>
    /// How a cell value is compared with the values of a <see cref="GridCondition"/>. Contains,
    /// NotContains, GreaterThanEqual and LessThanEqual are other names of Containing,
    /// NotContaining, GreaterThanOrEqual and LessThanOrEqual.
    /// </summary>
    public enum GridConditionType
    {
        Equal,
        NotEqual,
        GreaterThan,
        GreaterThanOrEqual,
        LessThan,
        LessThanOrEqual,
        Between,
        NotBetween,
        BeginsWith,
        EndsWith,
        Containing,
        NotContaining,
        HasErrors,
        HasNoErrors,
        Contains = Containing,
        NotContains = NotContaining,
        GreaterThanEqual = GreaterThanOrEqual,
        LessThanEqual = LessThanOrEqual
    }

    /// <summary>
    /// The date span of a time-period rule.
    /// </summary>
    public enum GridTimePeriodType
    {
        Today,
        Yesterday,
        Tomorrow,
        Last7Days,
        ThisWeek,
        Lastweek,
        NextWeek,
        ThisMonth,
        LastMonth,
        NextMonth
    }

    /// <summary>
    /// The test of a conditional format: a comparison with one or two values.
    /// </summary>
    public class GridCondition
    {
        public GridCondition()
        {
        }

        public GridCondition(GridConditionType conditionType, object value1)
        {
            this.ConditionType = conditionType;
            this.Value1 = value1;
        }

        public GridConditionType ConditionType { get; set; }

        public object Value1 { get; set; }

        public object Value2 { get; set; }

        public GridTimePeriodType TimePeriodType { get; set; }

        /// <summary>
        /// The cell the rule was read for, and the top-left cell of the range it applies to.
        /// </summary>
        public int RowIndex { get; set; }

        public int ColumnIndex { get; set; }

        public int StartRow { get; set; }

        public int StartColumn { get; set; }

        /// <summary>
        /// The range a cached value (such as a percentile) was computed for.
        /// </summary>
        public string Range { get; set; }

        /// <summary>
        /// The percentile computed for <see cref="Range"/>, or null while it is not known.
        /// </summary>
        public double? PercentileValue { get; set; }
    }

    /// <summary>
    /// A conditional format rule of the grid.
    /// </summary>
    public class GridConditionalFormat
    {
        public GridConditionalFormat()
        {
            this.Condition = new GridCondition();
        }

        public GridConditionalFormatType ConditionalFormatType { get; set; }

        public GridCondition Condition { get; set; }

        /// <summary>
        /// Computes the values of the condition that are formulas or cell references ("=$B$1",
        /// "A2*2"), for the cell the rule is read for: relative references move with that cell
        /// away from the top-left cell of the rule's range. Returns the value of that cell as the
        /// grid's formula engine computes it.
        /// </summary>
        public object CalculateReference(ObdeDex grid, GridConditionalFormatType formatType, object value1, GridCondition condition)
        {
            condition = condition ?? this.Condition;
            var engine = grid.FormulaEngine;
            if (engine == null)
            {
                return value1 ?? string.Empty;
            }

            condition.Value1 = ComputeOperand(engine, condition, value1);
            condition.Value2 = ComputeOperand(engine, condition, condition.Value2);
            string cellValue = engine.GetValueFromArg(GridRangeInfo.GetAlphaLabel(condition.ColumnIndex) + condition.RowIndex);
            return cellValue ?? string.Empty;
        }

        /// <summary>
        /// The value of an operand: a number or a quoted text stays as it is, anything else is
        /// computed as a formula at the cell the rule is read for.
        /// </summary>
        private static object ComputeOperand(Syncfusion.Calculate.CalcEngine engine, GridCondition condition, object operand)
        {
            string text = operand == null ? string.Empty : Convert.ToString(operand, CultureInfo.InvariantCulture).Trim();
            double number;
            if (text.Length == 0 || text.StartsWith("\"", StringComparison.Ordinal) || double.TryParse(text.TrimStart('='), NumberStyles.Any, CultureInfo.InvariantCulture, out number))
            {
                return operand;
            }

            string formula = MoveReferences(text.TrimStart('='), condition.RowIndex - condition.StartRow, condition.ColumnIndex - condition.StartColumn);
            try
            {
                return engine.ParseAndComputeFormula("=" + formula);
            }
            catch (Exception)
            {
                return operand;
            }
        }

        /// <summary>
        /// Moves the relative references of a formula (those without '$') by the given rows and
        /// columns: "A1+$B$2" moved by one row gives "A2+$B$2". Text in quotes is left alone.
        /// </summary>
        internal static string MoveReferences(string formula, int rows, int columns)
        {
            if (rows == 0 && columns == 0)
            {
                return formula;
            }

            var parts = formula.Split('"');
            for (int i = 0; i < parts.Length; i += 2)
            {
                parts[i] = System.Text.RegularExpressions.Regex.Replace(parts[i], @"(?<![A-Za-z0-9_!])(\$?)([A-Za-z]{1,3})(\$?)(\d+)(?![A-Za-z0-9_(])", match =>
                {
                    string column = match.Groups[2].Value;
                    int row = int.Parse(match.Groups[4].Value, CultureInfo.InvariantCulture);
                    if (match.Groups[1].Value.Length == 0)
                    {
                        column = GridRangeInfo.GetAlphaLabel(ColumnNumber(column) + columns);
                    }

                    if (match.Groups[3].Value.Length == 0)
                    {
                        row += rows;
                    }

                    return match.Groups[1].Value + column + match.Groups[3].Value + row.ToString(CultureInfo.InvariantCulture);
                });
            }

            return string.Join("\"", parts);
        }

        private static int ColumnNumber(string letters)
        {
            int number = 0;
            foreach (char c in letters.ToUpperInvariant())
            {
                number = (number * 26) + (c - 'A' + 1);
            }

            return number;
        }

        /// <summary>
        /// A predicate over values of valueType that tells whether a value meets the condition;
        /// isError is set and null returned when a condition value cannot be read as valueType.
        /// Text is compared without regard to case.
        /// </summary>
        public Delegate GetCompileDelegate(ObdeDex grid, GridConditionalFormat format, string value, Type valueType, out bool isError)
        {
            isError = false;
            var condition = (format ?? this).Condition;
            if (condition == null || valueType == null)
            {
                isError = true;
                return null;
            }

            try
            {
                var method = typeof(GridConditionalFormat).GetMethod("Compile", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
                return (Delegate)method.MakeGenericMethod(valueType).Invoke(null, new object[] { condition });
            }
            catch (System.Reflection.TargetInvocationException)
            {
                isError = true;
                return null;
            }
        }

        private static Func<T, bool> Compile<T>(GridCondition condition)
        {
            switch (condition.ConditionType)
            {
                case GridConditionType.BeginsWith:
                    return v => Text(v).StartsWith(Text(condition.Value1), StringComparison.OrdinalIgnoreCase);
                case GridConditionType.EndsWith:
                    return v => Text(v).EndsWith(Text(condition.Value1), StringComparison.OrdinalIgnoreCase);
                case GridConditionType.Containing:
                    return v => Text(v).IndexOf(Text(condition.Value1), StringComparison.OrdinalIgnoreCase) >= 0;
                case GridConditionType.NotContaining:
                    return v => Text(v).IndexOf(Text(condition.Value1), StringComparison.OrdinalIgnoreCase) < 0;
                case GridConditionType.HasErrors:
                    return v => Text(v).StartsWith("#", StringComparison.Ordinal);
                case GridConditionType.HasNoErrors:
                    return v => !Text(v).StartsWith("#", StringComparison.Ordinal);
            }

            T first = Read<T>(condition.Value1);
            T second = condition.ConditionType == GridConditionType.Between || condition.ConditionType == GridConditionType.NotBetween
                ? Read<T>(condition.Value2) : default(T);
            var comparer = typeof(T) == typeof(string) ? (IComparer<T>)(object)StringComparer.OrdinalIgnoreCase : Comparer<T>.Default;
            T low = comparer.Compare(first, second) <= 0 ? first : second;
            T high = comparer.Compare(first, second) <= 0 ? second : first;
            switch (condition.ConditionType)
            {
                case GridConditionType.Equal:
                    return v => comparer.Compare(v, first) == 0;
                case GridConditionType.NotEqual:
                    return v => comparer.Compare(v, first) != 0;
                case GridConditionType.GreaterThan:
                    return v => comparer.Compare(v, first) > 0;
                case GridConditionType.GreaterThanOrEqual:
                    return v => comparer.Compare(v, first) >= 0;
                case GridConditionType.LessThan:
                    return v => comparer.Compare(v, first) < 0;
                case GridConditionType.LessThanOrEqual:
                    return v => comparer.Compare(v, first) <= 0;
                case GridConditionType.Between:
                    return v => comparer.Compare(v, low) >= 0 && comparer.Compare(v, high) <= 0;
                case GridConditionType.NotBetween:
                    return v => comparer.Compare(v, low) < 0 || comparer.Compare(v, high) > 0;
                default:
                    return v => false;
            }
        }

        private static T Read<T>(object value)
        {
            if (value is T)
            {
                return (T)value;
            }

            string text = Text(value).Trim();
            if (text.StartsWith("=", StringComparison.Ordinal))
            {
                text = text.Substring(1);
            }

            if (typeof(T) == typeof(string))
            {
                return (T)(object)text.ToUpperInvariant();
            }

            return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
        }

        private static string Text(object value)
        {
            return value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}

namespace Syncfusion.UI.Xaml.CellGrid
{
    /// <summary>
    /// The conditional formats of a grid, with the values computed for them.
    /// </summary>
    public class GridConditionalFormats : List<GridConditionalFormat>
    {
    }
}
