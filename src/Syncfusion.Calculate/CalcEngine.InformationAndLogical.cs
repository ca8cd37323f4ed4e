/*
 * Implements spreadsheet-style worksheet functions on the calc engine: a sum of element-wise
 * products, currency and fixed-decimal formatting, index selection, case conversion, text
 * extraction, row and column lookup, numeric conversion, error-code mapping, whitespace trimming,
 * a family of IS tests, AND, IFS and SWITCH. Each method receives the raw argument text and splits
 * it with SplitArgsPreservingQuotedCommas or SplitArguments. It resolves each piece through
 * GetValueFromArg and returns the result as a string. Errors come back as entries of ErrorStrings
 * or FormulaErrorStrings, or are thrown as ArgumentException when the rethrow setting is on.
 * ComputeSumProduct passes one product vector and its Count by ref to performMultiplication and
 * the Perform helpers, so the first range or array fixes the vector length and every later one
 * must match it. ComputeSumProduct also reads and clears the exteriorFormula flag, and ComputeRow
 * reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Syncfusion.Calculate
{
    public partial class CalcEngine : IDisposable
    {
        /// <summary>
        /// Multiplies arguments element by element and sums the products. Ranges and array literals
        /// are multiplied into one shared vector, and plain scalar arguments are multiplied into
        /// sumVal. At the end the vector entries are added onto sumVal, so with no range or array
        /// the result is just the scalar product.
        /// </summary>
        public string ComputeSumProduct(string range)
        {
            double sumVal = 0;
            int Count = 0;
            double number;
            bool valueAsBool = false;
            double[] vector = null;
            string[] args = null;

            // Text with no argument separator, no '!' and no ':' is treated as a single expression
            // and handed whole to PerformSumproductArithmetic.
            if (!range.Contains(parseArgumentSeparator.ToString()) && !range.Contains('!'.ToString()) && !range.Contains(":"))
            {
                range = range.Replace('\x92'.ToString(), string.Empty);
                return PerformSumproductArithmetic(range);
            }
            // Text that starts or ends with TIC is split on TIC instead of on the separator.
            // Pieces made only of the separator are dropped, and a piece that starts with the
            // separator and is a cell reference once the separator is removed has the separator
            // stripped.
            if (range.Contains(TIC) && (range.StartsWith(TIC) || range.EndsWith(TIC)))
            {
                args = range.Split(new string[] { TIC }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i] == parseArgumentSeparator.ToString())
                    {
                        List<string> array = new List<string>(args);
                        array.Remove(args[i]);
                        args = array.ToArray();
                        continue;
                    }
                    else if (args[i].StartsWith(parseArgumentSeparator.ToString()) && IsCellReference(args[i].Replace(parseArgumentSeparator.ToString(), string.Empty)))
                    {
                        args[i] = args[i].Replace(parseArgumentSeparator.ToString(), string.Empty);
                    }
                }
            }
            else
            {
                // Otherwise the text is split on the argument separator, with commas inside quotes
                // left intact.
                args = SplitArgsPreservingQuotedCommas(range);
            }
            foreach (string arg in args)
            {
                string performMulti = string.Empty;
                string val = string.Empty;
                // A colon inside something that is not a plain cell reference, such as an
                // expression that combines ranges, goes to the arithmetic or logical helpers,
                // which share the vector state through the ref parameters.
                if (arg.IndexOf(':') > -1 && !IsCellReference(arg))
                {
                    string r = arg.Replace('\x92'.ToString(), string.Empty);
                    string s = string.Empty;
                    string[] refs = r.Split(tokens, StringSplitOptions.RemoveEmptyEntries);
                    // The text holds more than one colon, so the pieces are checked to choose
                    // between the arithmetic and logical helpers.
                    if (r.Contains(":") && r.IndexOf(":") != r.LastIndexOf(":"))
                    {
                        bool multipleColon = false;
                        // Each iteration overwrites multipleColon, so after the loop it reflects
                        // only the last piece in refs.
                        foreach (string str in refs)
                        {
                            if (str.Contains(":") && str.IndexOf(":") != str.LastIndexOf(":"))
                                multipleColon = true;
                            else
                                multipleColon = false;
                        }
                        if (multipleColon)
                        {
                            PerformArithmeticCalculation(r, ref valueAsBool, ref Count, ref vector, ref val);
                            multipleColon = false;
                        }
                        else
                        {
                            // A non-empty val from PerformLogicalOperation ends the whole
                            // computation, and that string is returned as the result.
                            PerformLogicalOperation(r, ref valueAsBool, ref Count, ref vector, ref val);
                            if (val != string.Empty)
                                return val;
                        }
                    }
                    else
                    {
                        PerformLogicalOperation(r, ref valueAsBool, ref Count, ref vector, ref val);
                        if (val != string.Empty)
                            return val;
                    }
                }
                else if (!arg.StartsWith(TIC) && arg.IndexOf(':') > -1)
                {
                    int colon = arg.IndexOf(":");
                    int firstRow = RowIndex(arg.Substring(0, colon));
                    int lastRow = RowIndex(arg.Substring(colon + 1));

                    // When only one end of the range has a row index (-1 on the other end), the
                    // range is rejected with ErrorStrings[5].
                    if (firstRow.Equals(-1) != lastRow.Equals(-1))
                    {
                        return ErrorStrings[5].ToString();
                    }

                    int firstCol = ColIndex(arg.Substring(0, colon));
                    int lastCol = ColIndex(arg.Substring(colon + 1));

                    // On an ISheetData grid, any bound still at -1 is replaced by the sheet's
                    // first or last row or column.
                    if (grid is ISheetData)
                    {
                        if (firstRow == -1 && grid is ISheetData)
                            firstRow = (grid as ISheetData).GetFirstRow();

                        if (firstCol == -1 && grid is ISheetData)
                            firstCol = (grid as ISheetData).GetFirstColumn();

                        if (lastRow == -1 && grid is ISheetData)
                            lastRow = (grid as ISheetData).GetLastRow();

                        if (lastCol == -1 && grid is ISheetData)
                            lastCol = (grid as ISheetData).GetLastColumn();
                    }

                    // Every range after the first must cover as many cells as the vector has
                    // entries. For example, A1:B3 covers (3-1+1)*(2-1+1) = 6 cells.
                    if (vector != null && Count != (lastRow - firstRow + 1) * (lastCol - firstCol + 1))
                    {
                        if (rethrowLibraryComputationExceptions)
                            throw new ArgumentException(FormulaErrorStrings[bad_formula]);

                        return ErrorStrings[1].ToString();
                    }
                    else if (vector == null)
                    {
                        // The first range or array creates the vector filled with ones, so
                        // multiplying its values in leaves those values unchanged.
                        Count = (lastRow - firstRow + 1) * (lastCol - firstCol + 1);
                        vector = new double[Count];

                        for (colon = 0; colon < Count; colon++)
                        {
                            vector[colon] = 1;
                        }
                    }

                    GridSheetFamilyItem family = GetSheetFamilyItem(this.grid);
                    string token = GetSheetTokenFromReference(arg);

                    // An empty sheet token reads from this grid. Any other token is looked up in
                    // the family's TokenToParentObject table.
                    ICalcData data = token == null || token == string.Empty ? this.grid : (ICalcData)family.TokenToParentObject[token];

                    colon = 0;
                    // Cells are visited row by row, and colon is reused as the running vector
                    // index. Cell (row, col) therefore lands at (row-firstRow)*width +
                    // (col-firstCol).
                    for (int row = firstRow; row <= lastRow; row++)
                    {
                        for (int col = firstCol; col <= lastCol; col++)
                        {
                            // A numeric cell multiplies its slot, a boolean cell multiplies it by
                            // 1 or 0, and any other content, such as text or a blank, sets that
                            // slot to 0.
                            if (double.TryParse(GetValueFromParentObject(data, row, col).Replace(TIC, string.Empty), NumberStyles.Any, null, out number))
                            {
                                vector[colon] = vector[colon] * number;
                            }
                            else if (bool.TryParse(GetValueFromParentObject(data, row, col).Replace(TIC, string.Empty), out valueAsBool))
                            {
                                vector[colon] = vector[colon] * Convert.ToDouble(valueAsBool);
                            }
                            else
                            {
                                vector[colon] = 0;
                            }
                            colon++;

                        }
                    }
                }
                else if (arg.Contains(parseArgumentSeparator.ToString()) || arg.Contains(";") || arg.Contains("{"))
                {
                    string PMCon = arg.Replace('\x92'.ToString(), string.Empty);

                    // Braces are removed for exterior formulas, and the flag is cleared here so
                    // later arguments keep their braces.
                    if (exteriorFormula)
                    {
                        PMCon = PMCon.Replace("{", string.Empty).Replace("}", string.Empty);
                        exteriorFormula = false;
                    }
                    performMultiplication(PMCon, ref valueAsBool, ref Count, ref vector, ref val);
                    if (val != string.Empty)
                        return val;
                }
                else
                {
                    double argValue;
                    string s = GetValueFromArg(arg);
                    if (double.TryParse(s.Replace(TIC, string.Empty), out argValue))
                    {
                        // The first positive scalar replaces the initial 0 instead of being
                        // multiplied into it. For example, scalar arguments 2 and 3 give 0→2, then
                        // 2*3 = 6.
                        if (sumVal == 0 && argValue > 0)
                            sumVal = argValue;
                        else
                            sumVal *= argValue;
                    }
                    else
                    {
                        // A non-numeric scalar that is already an error string is returned
                        // unchanged. Otherwise the result is a bad_formula exception or
                        // ErrorStrings[1].
                        if (ErrorStrings.Contains(s))
                            return s;
                        else if (rethrowLibraryComputationExceptions)
                            throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                        else
                            return ErrorStrings[1].ToString();

                    }
                }
            }
            // Count stays 0 when no range or array appeared, so this loop is skipped and only the
            // scalar product is returned.
            for (int colon = 0; colon < Count; colon++)
            {
                sumVal += vector[colon];
            }
            return sumVal.ToString();
        }
        /// <summary>
        /// Flattens array-literal text into a list of values and multiplies them element by element
        /// into the shared vector. If the length does not match, it reports an error through
        /// errorString instead of returning a value.
        /// </summary>
        internal void performMultiplication(string r, ref bool valueAsBool, ref int Count, ref double[] vector, ref string errorString)
        {
            string[] values = null;
            string[] tempValues = null;
            int count = 0;
            double number = 0;
            if (r.Contains(";"))
            {
                // Rows are separated by ';' and TIC is removed first. The flat buffer is sized as
                // the row count times the element count of the first row, so every row is expected
                // to be as long as the first.
                values = SplitArguments(r.Replace(TIC, string.Empty), ';');
                tempValues = new string[values.Length * SplitArgsPreservingQuotedCommas(values[0]).Length];
            }
            else if (r.Contains(","))
            {
                values = SplitArguments(r, ',');
                tempValues = new string[values.Length * SplitArgsPreservingQuotedCommas(values[0]).Length];
            }
            else
            {
                values = SplitArgsPreservingQuotedCommas(r);
                tempValues = new string[values.Length];
            }
            for (int i = 0; i < values.Length; i++)
            {
                // Rows that contain ',' are expanded into consecutive slots tracked by count. A
                // row with no ',' is stored at slot i.
                if (values[i].Contains(","))
                {
                    foreach (string value in SplitArguments(values[i], ','))
                    {
                        tempValues[count] = value;
                        count++;
                    }
                }
                else
                {
                    tempValues[i] = values[i];
                }
            }
            values = tempValues;
            // The flattened length must equal the existing vector length. For example, "1,2;3,4"
            // flattens to four values and needs a four-entry vector.
            if (vector != null && Count != values.Length)
            {
                if (rethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                errorString = ErrorStrings[1].ToString();
                return;
            }
            else if (vector == null)
            {
                Count = values.Length;
                vector = new double[Count];
                for (int i = 0; i < Count; i++)
                {
                    vector[i] = 1;
                }
            }
            // The same rule as for ranges applies: numbers multiply, booleans multiply as 1 or 0,
            // and anything else zeroes the slot.
            for (int i = 0; i < values.Length; i++)
            {
                if (double.TryParse(values[i], NumberStyles.Any, null, out number))
                {
                    vector[i] = vector[i] * number;
                }
                else if (bool.TryParse(values[i], out valueAsBool))
                {
                    vector[i] = vector[i] * Convert.ToDouble(valueAsBool);
                }
                else
                {
                    vector[i] = 0;
                }
            }
        }

        /// <summary>
        /// Formats a number as currency in the current culture, rounded to n decimals (2 by
        /// default). A negative n rounds to the left of the decimal point. For example, 1234.567
        /// with n = -2 uses a denominator of 100, Math.Round(12.34567) = 12, which gives 1200 shown
        /// with no decimals.
        /// </summary>
        public string ComputeDollar(string args)
        {
            string[] arrValue = SplitArgsPreservingQuotedCommas(args);
            // More than two arguments, or no argument text at all, is reported as the wrong number
            // of arguments.
            if (arrValue.Length > 2 || string.IsNullOrEmpty(args))
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);

                return FormulaErrorStrings[wrong_number_arguments];
            }
            string str = FormulaErrorStringCheck(args, CalcEngine.FormulaArgumentType.Numbers);

            if (ErrorStrings.Contains(str))
              return str;

            string c = arrValue[0];
            string n = "2";

            if (arrValue.GetLength(0) == 2)
            {
                n = arrValue[1];
            }
        
            c = GetValueFromArg(c);
            // An empty value counts as 0, and TRUE or FALSE becomes 1 or 0 through
            // Convert.ToInt16.
            c = string.IsNullOrEmpty(c) ? "0" : c;
            bool booValue;
            c = bool.TryParse(c, out booValue) ? Convert.ToInt16(booValue).ToString() : c;
            n = GetValueFromArg(n);
            n = string.IsNullOrEmpty(n) ? "0" : n;
            n = bool.TryParse(n, out booValue) ? Convert.ToInt16(booValue).ToString() : n;
            double value;

            // A value that is still not numeric returns ErrorStrings[5]. When rethrowing is on,
            // ErrorStrings[3] is thrown instead.
            if (!double.TryParse(c, NumberStyles.Any, null, out value))
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(ErrorStrings[3].ToString());

                return ErrorStrings[5].ToString();
            }

            double valueToCurrency;
            // A decimal count that cannot be parsed falls back to 2.
            if (!double.TryParse(n, NumberStyles.Any, null, out valueToCurrency))
            {
                valueToCurrency = 2;
            }
            double roundofftoFormat = 0;

           // The culture's NumberFormat can be read-only and is shared, so a clone is changed
           // instead.
           NumberFormatInfo info = (NumberFormatInfo) CultureInfo.CurrentCulture.NumberFormat.Clone();

            if (valueToCurrency > 0)
            {
                // The (int) cast drops any fraction of n (2.7 becomes 2). Math.Round(double, int)
                // rounds midpoints to even, so 0.125 at 2 digits gives 0.12.
                roundofftoFormat = Math.Round(value, (int)valueToCurrency);
                info.CurrencyDecimalDigits = (int)valueToCurrency;
            }
            else
            {
                double denominator = Math.Pow(10, -(valueToCurrency));
                roundofftoFormat = Math.Round(value / denominator) * denominator;
                info.CurrencyDecimalDigits = 0;
            }
                       
            return string.Format(info, "{0:C}", roundofftoFormat);
        }
        /// <summary>
        /// Formats a number with the culture's "N" pattern to n decimals (default 2), and
        /// optionally without group separators. Negative n rounds to tens, hundreds and so on, as
        /// in ComputeDollar.
        /// </summary>
        public string ComputeFixed(string args)
        {
            string[] arrValue = SplitArgsPreservingQuotedCommas(args);
            string c = arrValue[0];
            string n = "2";
            string l = "FALSE";
            int length = arrValue.GetLength(0);

            if (length > 1)
            {
                n = arrValue[1];
            }
            if (length > 2)
            {
                l = arrValue[2];
            }

            c = GetValueFromArg(c);
            n = GetValueFromArg(n);
            l = GetValueFromArg(l);

            double value;
            double valueRounded = 0;
            // The parse result is ignored, so a non-numeric first argument is formatted as 0.
            double.TryParse(c.Replace(TIC, string.Empty), NumberStyles.Any, null, out value);

            // A missing or empty second argument means 2 decimals.
            if (arrValue.Length == 1 || (arrValue.Length > 1 && arrValue[1] == string.Empty))
            {
                valueRounded = 2;
            }
            else if (!double.TryParse(n.Replace(TIC, string.Empty), NumberStyles.Any, null, out valueRounded) && valueRounded == 0.0)
            {
                return ErrorStrings[1].ToString();
            }

            double suppressedComma;
            bool doSuppressComma;

            // A numeric third argument suppresses separators when it is non-zero. Otherwise it
            // must be TRUE or FALSE text in any case, and anything else returns "#NAME?".
            if (double.TryParse(l, NumberStyles.Any, null, out suppressedComma))
            {
                if (suppressedComma == 0.0)
                    doSuppressComma = false;
                else
                    doSuppressComma = true;
            }
            else
            {
                if (l.ToUpper() == FALSEVALUESTR)
                    doSuppressComma = false;
                else if (l.ToUpper() == TRUEVALUESTR)
                    doSuppressComma = true;
                else
                    return "#NAME?";
            }

            NumberFormatInfo info = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();

            if (valueRounded > 0)
            {
                value = Math.Round(value, (int)valueRounded);
                info.NumberDecimalDigits = (int)valueRounded;
            }
            else
            {
                double denominator = Math.Pow(10, -(valueRounded));
                value = Math.Round(value / denominator) * denominator;
                info.NumberDecimalDigits = 0;
            }

            // With the group separator emptied, 1234567.891 at 2 decimals prints as 1234567.89
            // with no group separators.
            if (doSuppressComma)
                info.NumberGroupSeparator = string.Empty;

            return string.Format(info, "{0:N}", value);
        }
        /// <summary>
        /// Returns the argument chosen by a 1-based index. For example, "2,a,b,c" resolves and
        /// returns args[2], "b". Only the chosen argument is resolved. A non-integer index, or one
        /// outside 1 to args.Length-1, returns "#VALUE!".
        /// </summary>
        public string ComputeChoose(string arg)
        {
            string[] args = SplitArgsPreservingQuotedCommas(arg);
            if (args.Length < 2)
                return FormulaErrorStrings[wrong_number_arguments];

            string num = GetValueFromArg(args[0]);
            int index;
            if (!(int.TryParse(num, out index)) || index > args.Length - 1 || index < 1)
                return "#VALUE!";

            return GetValueFromArg(args[index]);
        }
        /// <summary>
        /// Lower-cases the resolved value using the current culture's casing rules.
        /// </summary>
        public string ComputeLower(string args)
        {
            return GetValueFromArg(args).ToLower();

        }
        /// <summary>
        /// Upper-cases the resolved value using the current culture's casing rules.
        /// </summary>
        public string ComputeUpper(string args)
        {
            return GetValueFromArg(args).ToUpper();
        }
        /// <summary>
        /// Returns the text of a single value and an empty string for numbers, booleans, and dates
        /// when date use is on.
        /// </summary>
        public string ComputeT(string args)
        {
            int Count = 0;
            string[] Range = SplitArguments(args, ParseArgumentSeparator);
            // Counts cells across all arguments, with a range counted as its cell count, so
            // "A1:A2" counts 2 and is rejected as the wrong number of arguments.
            if (Range.Length != 0)
            {
                foreach (string rangeValues in Range)
                {
                    Count += 1;
                    if (rangeValues.IndexOf(':') > -1)
                    {
                        Count -= 1;
                        string[] RangeCells = GetCellsFromArgs(rangeValues);
                        foreach (string rowcol in RangeCells)
                        {
                            Count += 1;
                        }
                    }
                }
            }
            if (Count > 1)
                return FormulaErrorStrings[wrong_number_arguments];
            string s = GetValueFromArg(args);
            // The value is returned only if it has at least one letter, digit or listed
            // punctuation character. A value made only of spaces yields an empty string.
            string patternalpha = @"[a-zA-Z0-9!#$%&'()*+,/:;<=>?@\^_`{|}~-]";
            DateTime outDate;
            if (ComputeIsNumber(args) == "TRUE" || ComputeIsLogical(args) == "TRUE" || (UseDatesInCalculations && IsDate(s, out outDate)))
                return string.Empty;
            if (Regex.IsMatch(s, patternalpha))
            {
                s = s.Replace(TIC, string.Empty);
                return s;
            }
            return string.Empty;

        }
        /// <summary>
        /// Returns the 1-based column of a single cell reference or named range. An empty argument
        /// gives the current cell's column, and a range gives its first cell's column unless the
        /// array parser supplies a result for an array formula.
        /// </summary>
        public string ComputeColumn(string arg)
        {
            string[] args = SplitArgsPreservingQuotedCommas(arg);
            int dataLength = args.GetLength(0);
            args[0] = args[0].Replace("\"", "");
            if (dataLength != 1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);

                return FormulaErrorStrings[wrong_number_arguments];
            }
            // cell holds the reference of the cell being computed, so an empty argument yields its
            // own column.
            if (string.IsNullOrEmpty(args[0]))
                return ColIndex(cell).ToString();
            string namedValue = string.Empty;
            // Anything that is neither a cell reference nor a named range is rejected with
            // invalid_arguments.
            if (!IsCellReference(args[0]) && !TryGetNamedRange(args[0], out namedValue))
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);

                return FormulaErrorStrings[invalid_arguments];
            }
            if (arg.IndexOf(':') > -1 && this.IsArrayFormula == true)
            {
                // In an array formula, a range is handed to the array parser. An empty reply falls
                // back to the first cell of the range.
                string val = this.ArrayParser.ComputeInteriorFunction(arg, "COLUMN", this.computeFunctionLevel);
                if (val == string.Empty)
                    arg = GetCellsFromArgs(arg)[0];
                else return val;
            }
            if (arg.IndexOf(':') > -1)
                arg = GetCellsFromArgs(arg)[0];
            return ColIndex(arg).ToString();
        }
        /// <summary>
        /// Returns the row of a single cell reference or named range, and follows the same checks
        /// as ComputeColumn.
        /// </summary>
        public string ComputeRow(string arg)
        {
            string[] args = SplitArgsPreservingQuotedCommas(arg);
            int dataLength = args.GetLength(0);
            args[0] = args[0].Replace("\"", "");
            // For a range inside an exterior formula, the row of each cell is computed by
            // recursion and collected as an array literal wrapped in '\x92'. For example, A1:A3
            // with ',' as the separator builds {1;2;3}. Each cell passed to the recursion has no
            // ':', so the recursion goes only one level deep.
            if (args[0].Contains(":") && exteriorFormula)
            {
                string val = string.Empty;
                val += '{';
                string[] rargs = null;                    
                rargs = GetCellsFromArgs(args[0]);
                for (int i = 0; i < rargs.Length; i++)
                {
                   // The element separator is ';' when the argument separator is ',', and ','
                   // otherwise.
                   if (parseArgumentSeparator != ',')
                    val = val + ComputeRow(rargs[i]) + ",";
                   else
                        val = val + ComputeRow(rargs[i]) + ";";
                }
                // Drops the trailing separator before closing the brace.
                val = val.Remove(val.Length - 1) + '}';
                return '\x92' + val + '\x92';
            }
            if (dataLength != 1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                return FormulaErrorStrings[wrong_number_arguments];
            }
            if (string.IsNullOrEmpty(args[0]))
                return RowIndex(cell).ToString();
            string namedValue = string.Empty;
            if (!IsCellReference(args[0]) && !TryGetNamedRange(args[0], out namedValue))
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);

                return FormulaErrorStrings[invalid_arguments];
            }
            if (arg.IndexOf(':') > -1 && this.IsArrayFormula == true)
            {
                string val = this.ArrayParser.ComputeInteriorFunction(arg, "ROW", this.computeFunctionLevel);
                if (val == string.Empty)
                    arg = GetCellsFromArgs(arg)[0];
                else return val;
            }
            if (arg.IndexOf(':') > -1)
                arg = GetCellsFromArgs(arg.Replace(TIC, string.Empty))[0];
            return RowIndex(arg).ToString();
        }
        /// <summary>
        /// Converts a single value to a number. Numbers pass through, dates become serial date
        /// numbers, TRUE becomes 1 and FALSE 0, error strings are returned unchanged, and anything
        /// else becomes 0.
        /// </summary>
        public string ComputeN(string args)
        {
            string valueFirst = string.Empty;
            double res = 0;
            DateTime resultDate;
            string[] arrValues = SplitArguments(args, ParseArgumentSeparator);
            int length = arrValues.GetLength(0);
            if (length != 1)
            {
                return FormulaErrorStrings[requires_a_single_argument];
            }
            valueFirst = GetValueFromArg(args);
            // Numbers are tried before dates, so "5" is returned as 5 and not read as a date.
            if (double.TryParse(valueFirst, System.Globalization.NumberStyles.Any, null, out res))
            {
                return res.ToString();
            }
            else if (DateTime.TryParse(valueFirst, out resultDate))
            {
                res = GetSerialDateTimeFromDate(resultDate);
            }
            else if (valueFirst.Equals(TRUEVALUESTR))
            {
                res = 1;
            }
            else if (valueFirst.Equals(FALSEVALUESTR))
            {
                res = 0;
            }
            else if (ErrorStrings.Contains(valueFirst) || formulaErrorStrings.Contains(valueFirst)) { return valueFirst; }
            return res.ToString();
        }
        private string ComputeNA(string args)
        {
            return ComputeNA();
        }

        public string ComputeNA()
        {
            return "#N/A";
        }
        /// <summary>
        /// Maps an error string to its numeric code 1 to 8. Anything else, including text wrapped
        /// in TIC, gives "#N/A".
        /// </summary>
        public string ComputeErrorType(string args)
        {
            string valueFirst = string.Empty;
            string[] arrValues = SplitArguments(args, ParseArgumentSeparator);
            int length = arrValues.GetLength(0);
            if (length != 1)
            {
                return FormulaErrorStrings[requires_a_single_argument];
            }
            // Only cell references are resolved. Any other argument is compared exactly as typed.
            if (IsCellReference(args))
                valueFirst = GetValueFromArg(args);
            else
                valueFirst = args;
            if (valueFirst.Length > 1 && ((valueFirst[0].Equals(TIC[0]) && valueFirst[valueFirst.Length - 1].Equals(TIC[0]))))
            { return "#N/A"; }
            else if (valueFirst.Equals("#NULL!")) { return "1"; }
            else if (valueFirst.Equals("#DIV/0!")) { return "2"; }
            else if (valueFirst.Equals("#VALUE!")) { return "3"; }
            else if (valueFirst.Equals("#REF!")) { return "4"; }
            else if (valueFirst.Equals("#NAME?")) { return "5"; }
            else if (valueFirst.Equals("#NUM!")) { return "6"; }
            else if (valueFirst.Equals("#N/A")) { return "7"; }
            else if (valueFirst.Equals("#GETTING_DATA")) { return "8"; }
            else { return "#N/A"; }
        }
        /// <summary>
        /// Strips leading and trailing quote and space characters, then collapses runs of spaces.
        /// </summary>
        public string ComputeTrim(string args)
        {
            string value = GetValueFromArg(args).Trim(new char[] { '\"', ' ' });
            // Replace halves each run of spaces on every pass until the length stops changing. For
            // example, "a    b" goes from 4 spaces to 2 to 1. An empty value skips the loop.
            for (int length = 0; length != value.Length; value = value.Replace("  ", " "))
                length = value.Length;
            return value;
        }
        public string ComputeIsLogical(string args)
        {
            // The value is upper-cased, so TRUE and FALSE match in any case.
            args = GetValueFromArg(args).ToUpper();
            if (args.Equals(FALSEVALUESTR) || args.Equals(TRUEVALUESTR))
            {
                return TRUEVALUESTR;
            }
            return FALSEVALUESTR;
        }
        /// <summary>
        /// Returns TRUE only for #N/A. An argument that is itself an error string is judged without
        /// being resolved.
        /// </summary>
        public string ComputeIsNA(string args)
        {
            if (ErrorStrings.IndexOf(args.ToUpper()) != -1)
            {
                if (args.ToUpper().Equals("#N/A"))
                    return TRUEVALUESTR;
                return FALSEVALUESTR;
            }
            try
            {
                args = GetValueFromArg(args).ToUpper();
            }
            catch
            {
                // A failure while resolving the argument counts as not #N/A.
                return FALSEVALUESTR;
            }
            if (args.StartsWith("#N/A"))
            {
                return TRUEVALUESTR;
            }
            return FALSEVALUESTR;
        }

        /// <summary>
        /// Returns TRUE for error-like values other than #N/A, including NaN and infinity text.
        /// </summary>
        public string ComputeIsErr(string range)
        {
            if (string.IsNullOrEmpty(range))
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);

                return FormulaErrorStrings[wrong_number_arguments];
            }
            string checkvalue = range.ToUpper();
            // Literal text that starts with '#', NaN text and infinity text are upper-cased
            // without being resolved. Everything else is resolved and has TIC removed.
            if (range.Length > 0 && !range.StartsWith("#") && !checkvalue.StartsWith("NAN") && !checkvalue.StartsWith("-NAN") && range != double.PositiveInfinity.ToString() && range != double.NegativeInfinity.ToString())
            {
                range = GetValueFromArg(range).ToUpper().Replace(TIC, string.Empty);
            }
            else
            {
                range = range.ToUpper();
            }

            // The infinity comparison uses double.ToString() in the current culture.
            if ((range.StartsWith("NAN") || range.StartsWith("-NAN") || range.StartsWith("INFINITY") || range.StartsWith("-INFINITY") || range.StartsWith("#") || range.StartsWith("n#")) && !range.StartsWith("#N/A") || (range.Equals(double.PositiveInfinity.ToString()) || range.Equals(double.NegativeInfinity.ToString())))
            {
                return TRUEVALUESTR;
            }

            return FALSEVALUESTR;
        }
        /// <summary>
        /// TRUE only when the resolved value is exactly the empty string.
        /// </summary>
        public string ComputeIsBlank(string args)
        {
            if (GetValueFromArg(args).Equals(string.Empty))
            {
                return TRUEVALUESTR;
            }

            return FALSEVALUESTR;
        }
        /// <summary>
        /// TRUE for a cell reference with a non-empty, non-numeric value, or for a literal starting
        /// with TIC whose content is not numeric. An unquoted literal is never text here, and
        /// TIC+"12"+TIC is FALSE because 12 parses.
        /// </summary>
        public string ComputeIsText(string args)
        {
            bool isCell = IsCellReference(args);
            string s = isCell ? GetValueFromArg(args) : args;
            if (isCell || s.StartsWith(TIC))
            {
                double num;
                if (s.Length > 0 && !double.TryParse(s.Replace(TIC, string.Empty), NumberStyles.Any, null, out num))
                {
                    return TRUEVALUESTR;
                }
            }
            return FALSEVALUESTR;
        }

        /// <summary>
        /// Always the opposite of ComputeIsText.
        /// </summary>
        public string ComputeIsNonText(string args)
        {
            if (ComputeIsText(args) == TRUEVALUESTR)
            {
                return FALSEVALUESTR;
            }
            return TRUEVALUESTR;
        }
        /// <summary>
        /// Like ComputeIsErr, but #N/A counts as an error. NaN and infinity are matched using their
        /// upper-cased culture strings.
        /// </summary>
        public string ComputeIsError(string range)
        {
            string[] rangeValues = SplitArgsPreservingQuotedCommas(range);
            if (rangeValues.Length > 1 || string.IsNullOrEmpty(range))
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);

                return FormulaErrorStrings[wrong_number_arguments];
            }
            // A literal starting with '#' is tested as typed. Anything else is resolved first.
            if (range.Length > 0 && !range.StartsWith("#"))
            {
                range = GetValueFromArg(range);
            }
            range = range.ToUpper().Replace(TIC, string.Empty);
            if (range.StartsWith(double.NaN.ToString().ToUpper()) || range.StartsWith("-" + double.NaN.ToString().ToUpper()) || range.StartsWith(double.PositiveInfinity.ToString().ToUpper()) || range.StartsWith(double.NegativeInfinity.ToString().ToUpper()) || range.StartsWith("#") || range.StartsWith("n#"))
                return TRUEVALUESTR;
            return FALSEVALUESTR;
        }
        /// <summary>
        /// TRUE for a named range or cell reference that is not wrapped in TIC. bool.ToString() is
        /// upper-cased to give TRUE or FALSE.
        /// </summary>
        public string ComputeIsRef(string args)
        {
            string result = string.Empty;
            string[] arrs = SplitArgsPreservingQuotedCommas(args);
            if (arrs.Length != 1)
            {
                return FormulaErrorStrings[wrong_number_arguments];
            }

            bool blResult = (TryGetNamedRange(args, out result) || IsCellReference(args)) && !args.StartsWith(TIC) && !args.EndsWith(TIC);

            return blResult.ToString().ToUpper();
        }
        /// <summary>
        /// Combines all arguments with logical AND. It returns FALSE as soon as one is false,
        /// passes error strings through, and returns error strings for text that is not boolean.
        /// </summary>
        public string ComputeAnd(string range)
        {
            bool valueAsBool = true;
            if (string.IsNullOrEmpty(range))
            {

                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);

                return FormulaErrorStrings[wrong_number_arguments].ToString();
            }
            string value;
            double number;
            bool valueasBool;

            string[] values = SplitArgsPreservingQuotedCommas(range);
            foreach (string s in values)
            {
                // A colon-split argument that is a cell reference once TIC is removed is expanded
                // and tested cell by cell.
                if (SplitArguments(s, ':').Length > 1 && IsCellReference(s.Replace(TIC, string.Empty)))
                {
                    foreach (string r in GetCellsFromArgs(s))
                    {
                        try
                        {

                            value = GetValueFromArg(r);
                            if (ErrorStrings.Contains(value))
                            {
                                if (this.RethrowLibraryComputationExceptions)
                                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);

                                return value;
                            }
                        }
                        catch (Exception e)
                        {
                            // Any exception while resolving a cell sets ExceptionThrown and yields
                            // ErrorStrings[4]. It is rethrown only when a
                            // LibraryComputationException is also set.
                            this.ExceptionThrown = true;
                            if (this.rethrowLibraryComputationExceptions && this.LibraryComputationException != null)
                                throw new ArgumentException(ErrorStrings[4].ToString());

                            return ErrorStrings[4].ToString();
                        }
                        // An empty cell counts as TRUE. Otherwise the cell needs the exact text
                        // TRUE or a non-zero number.
                        valueAsBool &= value.Equals(string.Empty) ? bool.Parse(TRUEVALUESTR) : value == TRUEVALUESTR || double.TryParse(value, NumberStyles.Any, null, out number) && number != 0;

                        if (!valueAsBool)
                        {
                            return FALSEVALUESTR;
                        }
                    }
                }
                else
                {
                    try
                    {
                        value = GetValueFromArg(s);
                        DateTime resultDate = this.dateTime1900;

                        // A TIC-quoted value is an error unless the argument text without TIC
                        // parses as a boolean.
                        if (value.StartsWith(TIC) && !bool.TryParse(s.Replace(TIC, string.Empty), out valueasBool))
                        {
                            if (this.RethrowLibraryComputationExceptions)
                                throw new ArgumentException(ErrorStrings[1].ToString());

                            return ErrorStrings[1].ToString();
                        }

                        // A single argument that resolves to empty is an error. With several
                        // arguments, an empty value falls through to the test below and makes the
                        // result FALSE.
                        if (values.Length == 1 && string.IsNullOrEmpty(value))
                        {
                            if (this.RethrowLibraryComputationExceptions)
                                throw new ArgumentException(FormulaErrorStrings[bad_formula]);

                            return ErrorStrings[1].ToString();
                        }

                        if (ErrorStrings.Contains(value))
                        {
                            if (this.RethrowLibraryComputationExceptions)
                                throw new ArgumentException(FormulaErrorStrings[bad_formula]);

                            return value;
                        }

                        // Any value that parses as a date counts as TRUE, and evaluation moves on
                        // to the remaining arguments.
                        if (DateTime.TryParse(value, out resultDate))
                        {
                            continue;
                        }

                        // Text that is not a number, not empty and not a boolean gives
                        // ErrorStrings[1] for a cell reference and ErrorStrings[5] otherwise.
                        if (!double.TryParse(value, out number) && !value.Equals(string.Empty) && !bool.TryParse(value.Replace(TIC, string.Empty), out valueasBool))
                        {
                            if (this.RethrowLibraryComputationExceptions)
                                throw new ArgumentException(ErrorStrings[1].ToString());

                            return IsCellReference(s) ? ErrorStrings[1].ToString() : ErrorStrings[5].ToString();
                        }
                    }
                    catch (Exception e)
                    {
                        this.ExceptionThrown = true;
                        if (this.rethrowLibraryComputationExceptions && this.LibraryComputationException != null)
                            throw new ArgumentException(ErrorStrings[4].ToString());
                        return ErrorStrings[4].ToString();
                    }
                    // '&' binds tighter than '||', and it evaluates TryParse before valueasBool is
                    // read. The test is (parsed boolean is true) or (non-zero number).
                    valueAsBool &= bool.TryParse(value.Replace(TIC, string.Empty), out valueasBool) & valueasBool || double.TryParse(value, NumberStyles.Any, null, out number) && number != 0;

                    if (!valueAsBool)
                    {
                        return FALSEVALUESTR;
                    }
                }
            }
            if (!valueAsBool)
            {
                return FALSEVALUESTR;
            }
            return TRUEVALUESTR;
        }
        /// <summary>
        /// Takes condition and value pairs in order and returns the resolved value of the first
        /// true condition. For example, "FALSE,1,2,x" skips the first pair and returns x because 2
        /// is non-zero. With no true condition it returns ErrorStrings[0].
        /// </summary>
        public string ComputeIFS(string args)
        {
            string val = string.Empty;
            string[] arrArg = SplitArgsPreservingQuotedCommas(args);
            int length = arrArg.GetLength(0);
            // An odd argument count always throws, whatever the rethrow setting is.
            if (length % 2 != 0)
            {
                throw new ArgumentException("You've entered too few arguments in this function");
            }
            for (int i = 0; i < length; i++)
            {
                val = GetValueFromArg(arrArg[i]).Replace(TIC, string.Empty);
                if (ErrorStrings.Contains(val))
                {
                    if (this.RethrowLibraryComputationExceptions)
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);

                    return val;
                }
                bool booValue;
                double dblValue = 0;

                // A condition that is not TRUE, not FALSE and not numeric gives ErrorStrings[1].
                if ((!(IsCellReference(arrArg[0]))) && !bool.TryParse(val.Replace(TIC, string.Empty), out booValue) && val.StartsWith(TIC) || (IsCellReference(arrArg[0]) && val.StartsWith(TIC)) || (!(val.Replace(TIC, string.Empty).ToUpper().Equals(TRUEVALUESTR)) && !((val.Replace(TIC, string.Empty).ToUpper().Equals(FALSEVALUESTR))) && !(double.TryParse(val, NumberStyles.Any, null, out dblValue))))
                {
                    if (this.RethrowLibraryComputationExceptions)
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);

                    return ErrorStrings[1].ToString();
                }
                // Moves i to the value of the current pair, so the loop's own increment lands on
                // the next condition. Values of pairs that are not chosen are never resolved.
                i++;
                // Any nonzero number counts as a true condition here.
                if (val.Replace(TIC, string.Empty).ToUpper().Equals(TRUEVALUESTR) || (double.TryParse(val, NumberStyles.Any, null, out dblValue) && dblValue != 0))
                {
                    val = GetValueFromArg(arrArg[i]).Replace(TIC, string.Empty);
                    return val;
                }
            }
            return ErrorStrings[0].ToString();
        }
        /// <summary>
        /// Compares the first argument with each case value and returns the result paired with the
        /// first case that matches. For example, "2,1,a,2,b,c" returns b. An even total argument
        /// count makes the last one the default, so an expression of 9 returns c. With no default
        /// and no match it returns ErrorStrings[0].
        /// </summary>
        public string ComputeSwitch(string args)
        {
            int argsIndex = 0;
            string defaultValue = ErrorStrings[0].ToString();
            string retValue = string.Empty;
            string[] arrArg = SplitArgsPreservingQuotedCommas(args);
            int length = arrArg.GetLength(0);
            // The expression is resolved once, with TIC removed, and every case is compared with
            // it using ordinal string equality.
            string vall = GetValueFromArg(arrArg[argsIndex]).Replace(TIC, string.Empty);
            argsIndex = 1;
            for (; argsIndex < length; argsIndex++)
            {
                retValue = GetValueFromArg(arrArg[argsIndex]).Replace(TIC, string.Empty);
                if (ErrorStrings.Contains(retValue))
                {
                    if (this.RethrowLibraryComputationExceptions)
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);

                    return retValue;
                }

                // The final, unpaired argument is the default and is returned as it is.
                if (argsIndex == length - 1 && length % 2 == 0)
                {
                    defaultValue = GetValueFromArg(arrArg[argsIndex]).Replace(TIC, string.Empty);
                    return defaultValue;
                }
                // Steps to the result of the current pair, which is resolved only when its case
                // matches.
                argsIndex++;
                if (vall.Equals(retValue))
                {
                    defaultValue = GetValueFromArg(arrArg[argsIndex]).Replace(TIC, string.Empty);
                    return defaultValue;
                }
            }

            return defaultValue;
        }
    }
}
