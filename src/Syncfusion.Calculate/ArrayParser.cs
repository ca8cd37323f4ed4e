namespace Syncfusion.Calculate
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// Computes the parts of array formulas ("{=...}") that work on every cell of a range: the
    /// result is one value a cell, joined by ';'.
    /// </summary>
    public class ArrayParser
    {
        private readonly CalcEngine engine;

        internal ArrayParser(CalcEngine engine)
        {
            this.engine = engine;
        }

        /// <summary>
        /// Takes the formula out of the braces of an array formula: "{=SUM(A1:A3)}" gives
        /// "=SUM(A1:A3)". Other text is returned as it is.
        /// </summary>
        /// <param name="formula">The array formula.</param>
        /// <returns>The formula inside the braces.</returns>
        public string ParseLibraryFormula(string formula)
        {
            if (formula.Length > 1 && formula.StartsWith(engine.BRACELEFT) && formula.EndsWith(engine.BRACERIGHT))
                return formula.Substring(1, formula.Length - 2);
            return formula;
        }

        /// <summary>
        /// Computes a function of an array formula once for each cell of its range argument.
        /// LEN, ROW and COLUMN take the range itself; IF takes a condition over a range, and its
        /// value arguments may be ranges of the same size, read cell by cell.
        /// </summary>
        /// <param name="arg">The function's arguments in parsed form.</param>
        /// <param name="functionName">LEN, ROW, COLUMN or IF.</param>
        /// <param name="computeFunctionLevel">The nesting level of the function.</param>
        /// <returns>The values joined by ';', or an empty string when no argument is a range.</returns>
        public string ComputeInteriorFunction(string arg, string functionName, int computeFunctionLevel)
        {
            string[] args = engine.SplitArgsPreservingQuotedCommas(arg);
            if (args.Length == 0)
                return string.Empty;
            List<string> results = new List<string>();
            if (functionName == "IF")
            {
                string range = FindRange(args[0]);
                if (range == null)
                    return string.Empty;
                string[] cells = engine.GetCellsFromArgs(range);
                for (int i = 0; i < cells.Length; i++)
                {
                    string condition = engine.ComputedValue(args[0].Replace(range, cells[i]));
                    double d;
                    bool isTrue = condition == engine.TRUEVALUESTR
                        || (double.TryParse(condition, NumberStyles.Any, null, out d) && d != 0);
                    string value = isTrue ? (args.Length > 1 ? args[1] : engine.TRUEVALUESTR)
                        : (args.Length > 2 ? args[2] : engine.FALSEVALUESTR);
                    results.Add(ValueAt(value, i));
                }
            }
            else
            {
                if (args.Length != 1 || args[0].IndexOf(':') == -1)
                    return string.Empty;
                CalcEngine.LibraryFunction function = engine.LibraryFunctions[functionName] as CalcEngine.LibraryFunction;
                if (function == null)
                    return string.Empty;
                foreach (string cell in engine.GetCellsFromArgs(args[0]))
                    results.Add(function(cell));
            }
            return string.Join(";", results.ToArray());
        }

        /// <summary>
        /// Computes COUNTIF in an array formula whose criteria are a range: one count for each
        /// criteria cell.
        /// </summary>
        /// <param name="cells">The cells to count in.</param>
        /// <param name="condition">The comparison token of the criteria.</param>
        /// <param name="criteria">The criteria range.</param>
        /// <param name="isNumber">Unused for a criteria range: each criteria cell is read on its own.</param>
        /// <param name="valueNumber">Unused for a criteria range.</param>
        /// <param name="computeFunctionLevel">The nesting level of the function.</param>
        /// <param name="count">The number of cells.</param>
        /// <returns>The counts joined by ';'.</returns>
        public string ComputeCountIF(string[] cells, char condition, string criteria, bool isNumber, double valueNumber, int computeFunctionLevel, int count)
        {
            List<string> results = new List<string>();
            foreach (string criteriaCell in engine.GetCellsFromArgs(criteria))
            {
                char op = condition;
                string value = engine.GetValueFromArg(criteriaCell);
                string criteriaValue = engine.findCriteria(value, ref op);
                double criteriaNumber;
                bool criteriaIsNumber = double.TryParse(criteriaValue, NumberStyles.Any, null, out criteriaNumber);
                int matches = 0;
                for (int i = 0; i < count; i++)
                {
                    if (engine.CheckForCriteriaMatch(engine.GetValueFromArg(cells[i]).ToUpper(), op, criteriaValue.ToUpper(), criteriaIsNumber, criteriaNumber))
                        matches++;
                }
                results.Add(matches.ToString());
            }
            return string.Join(";", results.ToArray());
        }

        /// <summary>
        /// Finds the first range (such as A1:A3 or !1!A1:A3) in a parsed argument.
        /// </summary>
        private string FindRange(string arg)
        {
            int colon = arg.IndexOf(':');
            if (colon < 1)
                return null;
            int start = colon - 1;
            while (start > 0 && (char.IsLetterOrDigit(arg[start - 1]) || arg[start - 1] == '!'))
                start--;
            int end = colon + 1;
            while (end < arg.Length && (char.IsUpper(arg[end]) || char.IsDigit(arg[end]) || arg[end] == '!'))
                end++;
            // Lower-case letters are tokens of the parsed form, not part of the reference.
            while (start < colon && char.IsLower(arg[start]))
                start++;
            string range = arg.Substring(start, end - start);
            return engine.IsRange(range) ? range : null;
        }

        /// <summary>
        /// Reads the i-th cell of a range argument, or the argument's value when it is no range.
        /// </summary>
        private string ValueAt(string arg, int i)
        {
            if (arg.IndexOf(':') > -1 && engine.IsRange(arg))
            {
                string[] cells = engine.GetCellsFromArgs(arg);
                return i < cells.Length ? engine.GetValueFromArg(cells[i]) : engine.ErrorStrings[0].ToString();
            }
            return engine.GetValueFromArg(arg);
        }
    }
}
