/*
 * Computes four spreadsheet array functions: picking rows by index, generating an arithmetic
 * sequence, splitting text into a grid by delimiters, and taking leading or trailing rows and
 * columns. Arrays travel between these methods as strings, with rows joined by ';' and cells
 * joined by parseArgumentSeparator. GetValuesOfArray turns the first argument into a flat
 * row-major list plus its dimensions, and the ConvertToStructuredData helpers regroup that list
 * into rows or columns. When computeFunctionLevel is above zero the call is nested, so the whole
 * array is returned wrapped in TIC; otherwise only the single value for the current cell is
 * returned. RethrowLibraryComputationExceptions decides whether each validation failure throws an
 * ArgumentException or returns an error string.
 */
namespace Syncfusion.Windows.Forms.CellGrid
{
    #region References
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Text;
    #endregion

    /// <summary>
    /// Class for formula evaluation function
    /// </summary>
    public partial class FormulaEngine : IDisposable
    {
        #region Methods
        /// <summary>
        /// Get the index values 
        /// </summary>
        /// <param name="args">CHOOSEROWS/CHOOSECOLUMNS formula arguments</param>
        /// <param name="totalNumberOfColumns">total number of columns</param>
        /// <param name="totalNumberOfRows">total number of rows</param>
        /// <param name="isFormulaChooseColumn">whether the formula chooses columns</param>
        /// <param name="columnIndexes">returns the index values</param>
        /// <returns>returns the error value, or an empty string</returns>
        string GetIndexes(string[] args, int totalNumberOfColumns, int totalNumberOfRows, bool isFormulaChooseColumn, out int[] columnIndexes)
        {
            // Collects zero-based positions in the order the arguments list them, so repeated
            // indexes are kept and later produce repeated rows or columns.
            List<int> indexList = new List<int>();
            string data = string.Empty;
            string[] values = null;
            columnIndexes = null;
            // Starts at 1 because args[0] is the source array; each later argument is a cell
            // range, an inline array, or a single value, and all three paths apply the same
            // truncate, zero-check and sign mapping.
            for (int row = 1; row < args.Length; row++)
            {
                // A real range contributes one index per cell, taken in the order GetCellsFromArgs
                // returns the cells.
                if (args[row].IndexOf(':') > -1 && this.IsRange(args[row]))
                {
                    string[] gettingValues = this.GetCellsFromArgs(args[row]);
                    foreach (string range in gettingValues)
                    {
                        data = this.GetValueFromArg(range);
                        // Fractions are truncated toward zero, so 2.9 becomes "2" and -1.5 becomes
                        // "-1".
                        if (double.TryParse(data, out double rangeIndexValue))
                            data = ((int)rangeIndexValue).ToString();
                        // The zero test runs after truncation, so 0.7 becomes "0" and also yields
                        // ErrorStrings[1].
                        if (data == "0")
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(ErrorStrings[1].ToString());
                            }
                            else
                            {
                                return ErrorStrings[1].ToString();
                            }
                        }
                        // A decimal is truncated above; int.Parse throws on a text cell in the
                        // range. It is not turned into an error string.
                        if (int.Parse(data) > 0)
                        {
                            // A positive n maps to n - 1 and a negative n counts back from the end
                            // by adding the total; with 5 rows, 2 gives 1, -1 gives 4 and -5 gives
                            // 0.
                            indexList.Add(int.Parse(data) - 1);
                        }
                        else
                            if (isFormulaChooseColumn)
                            indexList.Add(int.Parse(data) + totalNumberOfColumns);
                        else
                            indexList.Add(int.Parse(data) + totalNumberOfRows);
                    }
                }
                // Detects an inline array by its separators; a ';' only counts when the argument
                // is not a range, so a range argument does not also pass through this split.
                if ((args[row].Contains(parseArgumentSeparator.ToString())) || ((args[row].Contains(";")) && !IsRange(args[row])))
                {
                    // Only one separator kind is split; when ';' is present it takes precedence
                    // over parseArgumentSeparator.
                    if ((args[row].Contains(";")))
                        values = args[row].Split(new char[] { ';' });
                    else
                        values = args[row].Split(new char[] { parseArgumentSeparator });
                    foreach (string value in values)
                    {
                        // TIC is stripped from each element before it is resolved, so a quoted
                        // number inside an inline array still parses.
                        data = GetValueFromArg(value.Replace(this.TIC, string.Empty)).ToString();
                        if (double.TryParse(data, out double arrayIndexValue))
                            data = ((int)arrayIndexValue).ToString();
                        if (data == "0")
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(ErrorStrings[1].ToString());
                            }
                            else
                            {
                                return ErrorStrings[1].ToString();
                            }
                        }
                        if (int.Parse(data) > 0)
                        {
                            indexList.Add(int.Parse(data) - 1);
                        }
                        else
                            if (isFormulaChooseColumn)
                            indexList.Add(int.Parse(data) + totalNumberOfColumns);
                        else
                            indexList.Add(int.Parse(data) + totalNumberOfRows);
                    }
                }
                else
                {
                    // Range arguments were already consumed by the first block; this guard keeps
                    // them from being read a second time as a single value.
                    if (!this.IsRange(args[row]))
                    {
                        data = GetValueFromArg(args[row]);
                        if (double.TryParse(data, out double indexValue))
                            data = ((int)indexValue).ToString();
                        if (data == "0")
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(ErrorStrings[1].ToString());
                            }
                            else
                            {
                                return ErrorStrings[1].ToString();
                            }
                        }
                        if (int.Parse(data) > 0)
                        {
                            indexList.Add(int.Parse(data) - 1);
                        }
                        else
                            if (isFormulaChooseColumn)
                            indexList.Add(int.Parse(data) + totalNumberOfColumns);
                        else
                            indexList.Add(int.Parse(data) + totalNumberOfRows);
                    }
                }
            }
            // The out array is only assigned a value list here; on every error return it stays
            // null, so callers must check the returned string first.
            columnIndexes = indexList.ToArray();
            // An empty string means success; ComputeChooseRows compares the result against
            // string.Empty to decide whether to go on.
            return string.Empty;
        }

        /// <summary>
        /// Choose the values from the array using the index values
        /// </summary>
        /// <param name="range">cell range</param>
        /// <param name="columnIndexes">index values</param>
        /// <param name="totalNumberOfColumns">total number of columns</param>
        /// <param name="totalNumberOfRows">total number of rows</param>
        /// <param name="arrayValues">array values</param>
        /// <param name="isFormulaChooseColumn">boolean value</param>
        /// <returns>returns the array values</returns>
        private string ChooseValuesFromArray(string range, int[] columnIndexes, int totalNumberOfColumns, int totalNumberOfRows, List<string> arrayValues, bool isFormulaChooseColumn)
        {
            // Holds the source grouped by columns or rows, then is reused for the regrouped
            // selection that gets serialized.
            List<List<string>> originalRowList = new List<List<string>>();
            List<string> cellValues = new List<string>();
            if (isFormulaChooseColumn)
            {
                // Column mode groups the row-major flat list into one list per column: for a 2x3
                // array a,b,c;d,e,f this gives [a,d], [b,e], [c,f].
                originalRowList = ConvertToStructuredDataByColumns(arrayValues, totalNumberOfColumns);
                // The outer loop follows the requested order, so an index listed twice copies its
                // column twice.
                for (int index = 0; index < columnIndexes.Length; index++)
                {
                    // The inner scan only matches indexes from 0 to total - 1; an index outside
                    // that range adds nothing.
                    for (int rowIndex = 0; rowIndex < totalNumberOfColumns; rowIndex++)
                    {
                        if (columnIndexes[index] == rowIndex)
                        {
                            cellValues.AddRange(originalRowList[rowIndex]);
                        }
                    }
                }
                // Regrouping the column-by-column values by row count transposes them back into
                // rows: choosing [2,0] from the example gives c,f,a,d, which becomes [c,a] and
                // [f,d].
                originalRowList = ConvertToStructuredDataByColumns(cellValues, totalNumberOfRows);
            }
            else
            {
                // Row mode groups the flat list into rows, which are indexed against
                // totalNumberOfRows below.
                originalRowList = ConvertToStructuredData(arrayValues, totalNumberOfColumns);
                for (int index = 0; index < columnIndexes.Length; index++)
                {
                    for (int colIndex = 0; colIndex < totalNumberOfRows; colIndex++)
                    {
                        if (columnIndexes[index] == colIndex)
                        {
                            cellValues.AddRange(originalRowList[colIndex]);
                        }
                    }
                }
                // Regroups the copied cells into rows of the original column count, so each chosen
                // row keeps its full width.
                originalRowList = ConvertToStructuredData(cellValues, totalNumberOfColumns);
            }

            // Serializes rows with ';' and cells with parseArgumentSeparator, the same format
            // GetIndexes and the callers split on; the example above gives "c,a;f,d" when the
            // separator is a comma.
            return string.Join(";", originalRowList.Select(row => string.Join(parseArgumentSeparator.ToString(), row)));
        }

        /// <summary>
        /// Computes the CHOOSEROWS formula value.
        /// </summary>
        /// <param name="args">formula values</param>
        /// <returns>returns CHOOSEROWS values</returns>
        public string ComputeChooseRows(string args)
        {
            // Quoted commas are preserved so an inline text array stays one argument instead of
            // being split into pieces.
            string[] arguments = this.SplitArgsPreservingQuotedCommas(args);
            int argumentsLength = arguments.Length;
            // Needs the array plus at least one index, and rejects an empty argument string.
            if (string.IsNullOrEmpty(args) || argumentsLength < 2)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException((FormulaErrorStrings[this.wrong_number_arguments]));
                }
                else
                    return FormulaErrorStrings[this.wrong_number_arguments];
            }

            string returnValue = string.Empty;
            // A quoted first argument is validated as text and anything else as a range; only a
            // result found in ErrorStrings stops the computation.
            if (!arguments[0].StartsWith(TIC) && !arguments[0].EndsWith(TIC))
            {
                returnValue = FormulaErrorStringCheck(arguments[0].ToString(), FormulaArgumentType.Range);
                if (this.ErrorStrings.Contains(returnValue))
                    return returnValue;
            }
            else
            {
                returnValue = FormulaErrorStringCheck(arguments[0].ToString(), FormulaArgumentType.Text);
                if (this.ErrorStrings.Contains(returnValue))
                    return returnValue;
            }

            // Each index argument gets the same quoted-or-range check before GetIndexes parses it.
            for (int row = 1; row < argumentsLength; row++)
            {
                if (!arguments[row].StartsWith(TIC) && !arguments[row].EndsWith(TIC))
                {
                    returnValue = FormulaErrorStringCheck(arguments[row], FormulaArgumentType.Range);
                    if (this.ErrorStrings.Contains(returnValue))
                        return returnValue;
                }
                else
                {
                    returnValue = FormulaErrorStringCheck(arguments[row], FormulaArgumentType.Text);
                    if (this.ErrorStrings.Contains(returnValue))
                        return returnValue;
                }
            }

            int totalNumberOfColumns, totalNumberOfRows;
            // Fixed to false so GetIndexes maps negative indexes against the row count and
            // ChooseValuesFromArray copies whole rows.
            bool isFormulaChooseColumn = false;
            List<string> arrayValues = new List<string>();
            // Fills the dimensions and the flat row-major values from the first argument; both the
            // bound check and the selection depend on these totals.
            GetValuesOfArray(out totalNumberOfColumns, out totalNumberOfRows, out arrayValues, arguments[0]);
            // The full argument array is passed; GetIndexes skips index 0 itself.
            string strindex = GetIndexes(arguments, totalNumberOfColumns, totalNumberOfRows, isFormulaChooseColumn, out int[] columnIndexes);
            if (strindex != string.Empty)
            {
                return strindex;
            }
            // Rejects any mapped index at or beyond the row count; with 5 rows, an index of 6 maps
            // to 5 and returns ErrorStrings[1].
            for (int index = 0; index < columnIndexes.Length; index++)
            {
                if (columnIndexes[index] >= totalNumberOfRows)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(ErrorStrings[1].ToString());
                    }
                    else
                    {
                        return ErrorStrings[1].ToString();
                    }
                }
            }
            // Builds the selected rows as a ';' and separator delimited string.
            string arrayWithValues = ChooseValuesFromArray(arguments[0], columnIndexes, totalNumberOfColumns, totalNumberOfRows, arrayValues, isFormulaChooseColumn);
            // In a nested call the whole selected array is handed back quoted so the enclosing
            // function can split it.
            if (computeFunctionLevel > 0)
                return TIC + arrayWithValues + TIC;
            string[] resultValue = null;
            // At top level only the first cell is returned; the three branches cover rows only,
            // cells only, and both separators.
            if (arrayWithValues.Contains(';') && !arrayWithValues.Contains(parseArgumentSeparator))
            {
                resultValue = arrayWithValues.Split(new char[] { ';' });
            }
            else if (arrayWithValues.Contains(parseArgumentSeparator) && !arrayWithValues.Contains(';'))
            {
                resultValue = arrayWithValues.Split(new char[] { parseArgumentSeparator });
            }
            else if (arrayWithValues.Contains(';') && arrayWithValues.Contains(parseArgumentSeparator))
            {
                resultValue = arrayWithValues.Split(new char[] { ';' });
                // With both separators present, "a,b;c,d" is cut at ';' and then at the separator,
                // returning "a".
                return resultValue[0].Split(new char[] { parseArgumentSeparator })[0];
            }
            if (resultValue != null)
            {
                return resultValue[0];
            }
            // A result with neither separator is already a single value.
            return arrayWithValues;
        }

        /// <summary>
        /// Converts the list as per column.
        /// </summary>
        /// <param name="cellData">cell data</param>
        /// <param name="numberOfColumns">number of columns</param>
        /// <returns>list of data based on columns</returns>
        private List<List<string>> ConvertToStructuredDataByColumns(List<string> cellData, int numberOfColumns)
        {
            // Creates one list per column before filling, so the result always has numberOfColumns
            // entries, even empty ones.
            List<List<string>> rowList = new List<List<string>>();

            for (int index = 0; index < numberOfColumns; index++)
            {
                rowList.Add(new List<string>());
            }
            // Integer division drops a trailing partial row; 7 values with 3 columns give 2 rows
            // and the seventh value is ignored.
            int totalNumberOfRow = cellData.Count / numberOfColumns;
            for (int rowIndex = 0; rowIndex < totalNumberOfRow; rowIndex++)
            {
                for (int i = 0; i < numberOfColumns; i++)
                {
                    // Treats cellData as row-major: position rowIndex * numberOfColumns + i
                    // belongs to column i, so with 3 columns item 4 goes to column 1.
                    int Index = rowIndex * numberOfColumns + i;
                    rowList[i].Add(cellData[Index]);
                }
            }
            return rowList;
        }

        /// <summary>
        /// Computes the SEQUENCE formula value.
        /// </summary>
        /// <param name="args">formula values</param>
        /// <returns>returns SEQUENCE values</returns>
        public string ComputeSequence(string args)
        {
            // Arguments are rows, columns, start and step, of which only rows is required.
            string[] arguments = this.SplitArgsPreservingQuotedCommas(args);
            int argumentsLength = arguments.GetLength(0);
            // There is no lower count check beyond a non-empty argument string, since at least the
            // rows argument then exists.
            if ((argumentsLength > 4) || (string.IsNullOrEmpty(args)))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException((FormulaErrorStrings[this.wrong_number_arguments]));
                }
                else
                    return FormulaErrorStrings[this.wrong_number_arguments];
            }
            // The rows argument must pass the numeric check before anything is resolved.
            string returnValue = FormulaErrorStringCheck(arguments[0], FormulaArgumentType.Numbers);
            if (this.ErrorStrings.Contains(returnValue))
                return returnValue;
            string rowValue = GetValueFromArg(arguments[0].ToString());
            // Any argument containing ':' is rejected; the thrown message uses
            // FormulaErrorStrings[invalid_argument] and the returned value is ErrorStrings[7].
            for (int row = 0; row < argumentsLength; row++)
            {
                if (arguments[row].IndexOf(':') > -1)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException((FormulaErrorStrings[this.invalid_argument]));
                    }
                    else
                        return ErrorStrings[7].ToString();
                }
            }
            string columnValue;
            // An omitted or empty columns argument defaults to "1", giving a single-column result.
            if (argumentsLength > 1 && arguments[1].ToString() != string.Empty)
            {
                columnValue = FormulaErrorStringCheck(arguments[1], FormulaArgumentType.Numbers);
                if (this.ErrorStrings.Contains(columnValue))
                    return columnValue;
                columnValue = GetValueFromArg(arguments[1].ToString());
            }
            else
            {
                columnValue = "1";
            }
            string startValue;
            // An omitted or empty start argument defaults to "1".
            if (argumentsLength > 2 && arguments[2].ToString() != string.Empty)
            {
                startValue = FormulaErrorStringCheck(arguments[2], FormulaArgumentType.Numbers);
                if (this.ErrorStrings.Contains(startValue))
                    return startValue;
                startValue = GetValueFromArg(arguments[2].ToString());
            }
            else
            {
                startValue = "1";
            }
            string step;
            // An omitted or empty step argument defaults to "1", so SEQUENCE(3) gives 1, 2, 3.
            if (argumentsLength > 3 && arguments[3].ToString() != string.Empty)
            {
                step = FormulaErrorStringCheck(arguments[3], FormulaArgumentType.Numbers);
                if (this.ErrorStrings.Contains(step))
                    return step;
                step = GetValueFromArg(arguments[3].ToString());
            }
            else
            {
                step = "1";
            }
            // A decimal rows or columns value is truncated toward zero, and a non-numeric value
            // falls back to 0, so rows or columns of 0 produce an empty array. Start and step keep
            // their decimals.
            int intRowValue = double.TryParse(rowValue, out double rows) ? (int)rows : 0;
            int intColumnValue = double.TryParse(columnValue, out double columns) ? (int)columns : 0;
            double doubleStartValue = double.TryParse(startValue, out double start) ? start : 0;
            double doubleStep = double.TryParse(step, out double incr) ? incr : 0;
            // The result is a rows by columns grid filled row by row.
            double[,] result = CreateSequence(intRowValue, intColumnValue, doubleStartValue, doubleStep);
            // In a nested call the whole grid is serialized: ';' after each complete row and the
            // separator between cells, with nothing after the last cell.
            if (computeFunctionLevel > 0)
            {
                string str = string.Empty;
                string strValue = string.Empty;
                int index = 0;
                foreach (double item in result)
                {
                    index++;
                    str = item.ToString();
                    // With 2 rows and 3 columns, index 3 closes the first row with ';' and index 6
                    // is the last cell, so the text is 1,2,3;4,5,6 when the separator is a comma.
                    if (index % intColumnValue == 0 && index != result.Length)
                    {
                        str = str + ';';
                    }
                    else if (index != result.Length)
                    {
                        str = str + parseArgumentSeparator;
                    }
                    strValue = strValue + str;
                }
                // Wraps the serialized grid in TIC so the enclosing function receives it as one
                // quoted array.
                if (!strValue.StartsWith(TIC) && !strValue.EndsWith(TIC))
                    strValue = TIC + strValue + TIC;
                return strValue;
            }
            // With no current cell there is no position inside the spilled range, so the top-left
            // value is returned.
            if (string.IsNullOrEmpty(this.cell))
            {
                return result[0, 0].ToString();
            }
            int columnIndex = ColIndex(this.cell);
            int rowIndex = RowIndex(this.cell);
            // The returned origin row and column mark where the spilled array starts relative to
            // the current cell.
            GetFormulaArrayBounds(this.cell, intRowValue, intColumnValue, out int formulaCompute_row, out int formulaCompute_column, out int resultRow, out int resultColumn);
            int value1 = (rowIndex - formulaCompute_row);
            int value2 = (columnIndex - formulaCompute_column);
            // The current cell's offset from that origin picks the element; an origin at B2 and
            // the current cell C3 select result[1, 1].
            double value = result[value1, value2];
            return value.ToString();
        }

        /// <summary>
        /// return the sequenced values based on row and column value with start point
        /// </summary>
        /// <param name="rows">for row value</param>
        /// <param name="columns">for column value</param>
        /// <param name="start">start point</param>
        /// <param name="step">goes like 100,101</param>
        /// <returns>return the sequenced values</returns>
        double[,] CreateSequence(int rows, int columns, double start, double step)
        {
            // A zero or negative dimension from the caller's fallback parsing produces an array
            // with no elements.
            double[,] array = new double[rows, columns];
            double value = start;

            for (int row = 0; row < rows; row++)
            {
                for (int column = 0; column < columns; column++)
                {
                    array[row, column] = value;
                    // Each value is the previous one plus step rather than start plus a multiple
                    // of step, so fractional steps add up their rounding; start 10 and step 5 over
                    // 2x3 give 10,15,20 and 25,30,35.
                    value += step;
                }
            }
            return array;
        }

        /// <summary>
        /// Computes the TEXTSPLIT formula value.
        /// </summary>
        /// <param name="args">formula values</param>
        /// <returns>returns TEXTSPLIT values</returns>
        public string ComputeTextSplit(string args)
        {
            // Variable declaration.

            string[] arguments = null;

            // A doubled TIC in the arguments sends parsing through ComputeDelimiters, which
            // rebuilds the delimiter arguments that a plain split would break apart.
            if (args.Contains(TIC + TIC))
            {
                arguments = ComputeDelimiters(args);
            }
            else
            {
                // Without doubled TICs, the ordinary quote-aware split is enough.
                arguments = this.SplitArgsPreservingQuotedCommas(args);
            }

            // Validation.
            int argumentsLength = arguments.GetLength(0);
            // Accepts from two to six arguments: the text, a column delimiter, then an optional
            // row delimiter, ignore-empty flag, match mode and pad value.
            if ((argumentsLength <2) || (argumentsLength > 6) || (string.IsNullOrEmpty(args)))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException((FormulaErrorStrings[this.wrong_number_arguments]));
                }
                else
                    return FormulaErrorStrings[this.wrong_number_arguments];
            }

            string returnValue;
            // Only the text and the column delimiter are validated as text here; the optional
            // arguments are checked one by one below.
            for (int row = 0; row < 2; row++)
            {
                returnValue = FormulaErrorStringCheck(arguments[row], FormulaArgumentType.Text);
                if (this.ErrorStrings.Contains(returnValue))
                    return returnValue;
            }

            // rowValue holds the text to split and columnValue holds the column delimiter, both
            // resolved to their values.
            string rowValue = GetValueFromArg(arguments[0]);
            string columnValue = GetValueFromArg(arguments[1]);
            string rowDelimiter = string.Empty;
            string ignoreEmpty = string.Empty;
            string match_mode = string.Empty;
            string pad_with = string.Empty;

            if (argumentsLength > 2)
            {
                // Third argument.
                rowDelimiter = ValidateArgumentType(arguments[2],FormulaArgumentType.Text);
                // The row delimiter is resolved only when validation did not return an error
                // string.
                if (!this.ErrorStrings.Contains(rowDelimiter))
                {
                    rowDelimiter = GetValueFromArg(rowDelimiter);
                }

                // Fourth argument.
                if (argumentsLength > 3 && arguments[3] != string.Empty)
                {
                    // ignoreEmpty accepts text or numbers; later only an exact match with
                    // TRUEVALUESTR removes empty cells.
                    ignoreEmpty = ValidateArgumentType(arguments[3], FormulaArgumentType.TextWithNumber);

                    if (!this.ErrorStrings.Contains(ignoreEmpty))
                    {
                        ignoreEmpty = GetValueFromArg(ignoreEmpty);
                    }
                    else return ignoreEmpty;
                }
                else ignoreEmpty = this.FALSEVALUESTR;

                // Fifth argument.
                if (argumentsLength > 4 && arguments[4] != string.Empty)
                {
                    // match_mode "1" makes every split case-insensitive; any other value leaves
                    // splitting case-sensitive.
                    match_mode = ValidateArgumentType(arguments[4], FormulaArgumentType.TextWithNumber);
                    if (!this.ErrorStrings.Contains(match_mode))
                    {
                        match_mode = GetValueFromArg(match_mode);
                    }
                    else return match_mode;
                }
                else match_mode = "0";

                // Sixth argument.
                if (argumentsLength > 5 && arguments[5] != string.Empty)
                {
                    pad_with = ValidateArgumentType(arguments[5], FormulaArgumentType.Text);
                    // A pad value that contains ErrorStrings[0] is still accepted, so that error
                    // text can be used as padding.
                    if (!this.ErrorStrings.Contains(pad_with) || pad_with.Contains(ErrorStrings[0].ToString()))
                    {
                        pad_with = GetValueFromArg(pad_with);
                    }
                    else return pad_with;
                }
                else pad_with = ErrorStrings[0].ToString();
            }
            else
            {
                // With only two arguments, empty cells are kept, matching is case-sensitive and
                // short rows are padded with ErrorStrings[0].
                ignoreEmpty = this.FALSEVALUESTR;
                match_mode = "0";
                pad_with = ErrorStrings[0].ToString();
            }
            // Passed as a scratch parameter; the split helpers assign to their own copy, so this
            // local stays null.
            string[] columns = null;
            List<List<string>> result = new List<List<string>>();
            // Tracks the widest row seen during splitting so the padding step knows the target
            // width.
            int maxCol = 0;

            //Computation.
            if (rowDelimiter != string.Empty)
            {
                // With a row delimiter, the text is split into rows first and each row is then
                // split into cells.
                SplitText(rowValue, rowDelimiter, columnValue, ignoreEmpty, match_mode, columns, ref maxCol, ref result);
            }
            else
            {
                // Without a row delimiter, the whole text becomes a single row of cells.
                ComputeColumnsDelimiter(rowValue, columnValue, ignoreEmpty, match_mode, columns, ref maxCol, ref result);
            }

            // Pad down the blank using pad_with values.
            if (!string.IsNullOrEmpty(pad_with))
            {
                // Extends each shorter row with pad_with up to maxCol; rows "a,b" and "c" with
                // maxCol 2 become [a,b] and [c,pad].
                for (int rowIndex = 0; rowIndex < result.Count; rowIndex++)
                {
                    int colIndex = 0;
                    while (colIndex < result[rowIndex].Count)
                    {
                        while (result[rowIndex].Count < maxCol)
                        {
                            result[rowIndex].Add(pad_with);
                        }
                        colIndex++;
                    }
                }
            }

            // Format based on structured data.
            if (computeFunctionLevel > 0)
            {
                // In a nested call every cell is wrapped in TIC so that a cell holding a separator
                // does not break the array.
                StringBuilder styleBuilder = new StringBuilder();

                // Process each row
                for (int colIndex = 0; colIndex < result.Count; colIndex++)
                {
                    // Process each column.
                    for (int rowIndex = 0; rowIndex < result[colIndex].Count; rowIndex++)
                    {
                        // Append the cell content enclosed with double quotation.
                        styleBuilder.Append(TIC).Append(result[colIndex][rowIndex]).Append(TIC);

                        // Append the argument separator after each column.
                        styleBuilder.Append(parseArgumentSeparator); // Default ','
                    }

                    // Remove the trailing ',' if present at the end of the row.
                    if (styleBuilder.Length > 0 && styleBuilder[styleBuilder.Length - 1] == parseArgumentSeparator)
                    {
                        // Shortening the builder by one removes only the separator that follows
                        // the last cell of the row.
                        styleBuilder.Length--;
                    }
                    // Append (;) for all rows except the last row.
                    styleBuilder.Append(';');
                }
                // Remove the trailing ';' if present at the end of all rows
                if (styleBuilder.Length > 0 && styleBuilder[styleBuilder.Length - 1] == ';')
                {
                    // Drops the ';' appended after the final row, leaving rows joined by ';' with
                    // no trailing separator.
                    styleBuilder.Length--;
                }
                // The whole grid is wrapped in TIC once more so the enclosing function can take it
                // as one argument.
                return TIC + styleBuilder.ToString() + TIC;
            }

            // Return the first string.
            string returnVal = result[0][0].ToString();

            // Remove the trailing space.
            if (returnVal.EndsWith(" "))
            {
                // At top level only the first cell is returned, with one trailing space removed if
                // present.
                return returnVal.Remove(returnVal.Length - 1);
            }
            return returnVal;
        }

        /// <summary>
        /// Computes the multi column delimiters.
        /// </summary>
        /// <param name="args">formula arguments</param>
        /// <returns>string value</returns>
        private string[] ComputeDelimiters(string args)
        {
            // Rebuilds the argument list from text that a quote-aware split would cut wrongly.
            List<string> arguments = new List<string>();

            // Copy the delimiters
            string startDelimiter = (this.TIC) + (this.TIC) + (parseArgumentSeparator);
            string endDelimiter = (parseArgumentSeparator) + (this.TIC) + (this.TIC);
            string midDelimiter = (this.TIC) + (parseArgumentSeparator) + (this.TIC);

            // Simplify the arguments as it contains a single or multiple values.
            string[] values = args.Split(new string[] { startDelimiter }, StringSplitOptions.RemoveEmptyEntries);

            // When the leading part contains the end sequence, it is cut there and the second
            // piece is rewrapped in two TICs on each side so later code still sees a quoted
            // delimiter group.
            if (values[0].Contains(endDelimiter))
            {
    
                arguments = (values[0].Split(new string[] { endDelimiter }, StringSplitOptions.RemoveEmptyEntries)).ToList();
                arguments[1] = (this.TIC) + (this.TIC) + arguments[1] + (this.TIC) + (this.TIC);
            }
            else if (values[0].Contains(parseArgumentSeparator))
            {
                // Otherwise the leading part holds plain arguments separated by
                // parseArgumentSeparator, and empty pieces are dropped.
                arguments = (values[0].Split(new string[] { parseArgumentSeparator.ToString() }, StringSplitOptions.RemoveEmptyEntries)).ToList();
            }
            else
            {
                // With no separator at all, the leading part is a single argument.
                arguments.Add(values[0]);
            }

            // Every piece after the first was preceded by a start sequence in the original text.
            for (int index = 1; index < values.Length; index++)
            {
                // The last piece, when it holds separators, carries the trailing arguments;
                // StringSplitOptions.None keeps empty entries so an omitted argument stays in its
                // position.
                if (index == (values.Length - 1) && (values[index].Contains(parseArgumentSeparator)))
                {
                    // Updated the last argument based on the delimiter value.
                    List<string> exceptions = null;
                    if (values[index].StartsWith(midDelimiter))
                    {
                        // Adds the mid sequence itself as one argument, since the substring taken
                        // is exactly its length from the start.
                        string firstColumn = values[index].Substring(0, midDelimiter.Length);
                        // Skips the mid sequence and one more character before splitting the
                        // remaining trailing arguments.
                        string subStringExpressionBuf = values[index].Substring(midDelimiter.Length + 1);
                        arguments.Add(firstColumn);
                        exceptions = (subStringExpressionBuf.Split(new string[] { parseArgumentSeparator.ToString() }, StringSplitOptions.None)).ToList();
                    }
                    else
                    {
                        exceptions = (values[index].Split(new string[] { parseArgumentSeparator.ToString() }, StringSplitOptions.None)).ToList();
                    }

                    foreach (string exception in exceptions)
                    {
                        arguments.Add(exception);
                    }
                }
                else if (values.Length > 1)
                {
                    // Any other piece is restored to a quoted delimiter group by putting back the
                    // start sequence and closing it with two TICs.
                    arguments.Add((startDelimiter) + (values[index]) + (this.TIC) + (this.TIC));
                }
                else
                {
                    arguments.Add(values[index]);
                }
            }
            // The rebuilt list replaces the quote-aware split in ComputeTextSplit, which then
            // checks the argument count.
            return arguments.ToArray();
        }

        /// <summary>
        /// Splits the text.
        /// </summary>
        /// <param name="text">text value</param>
        /// <param name="rowDelimiter">row delimiter</param>
        /// <param name="colDelimiter">col delimiter</param>
        /// <param name="ignoreEmpty">ignore empty string</param>
        /// <param name="match_mode">match mode</param>
        /// <param name="columns">columns</param>
        /// <param name="maxCol">maximum col</param>
        /// <param name="result">result value</param>
        private void SplitText(string text, string rowDelimiter, string colDelimiter, string ignoreEmpty, string match_mode, string[] columns, ref int maxCol, ref List<List<string>> result)
        {

            // Filled by one of the four split branches below, then fed row by row into
            // ComputeColumnsDelimiter.
            string[] rows = null;

            // A delimiter with more than one character after removing TICs is treated as a list:
            // the outer wrapping characters are cut off, the rest is split on quoted commas, and
            // TICs are removed from each entry. A single multi-character delimiter also takes this
            // path and ends up as a one-entry list.
            if (rowDelimiter.Replace(this.TIC, string.Empty).Length > 1)
            {
                string[] multipleRowDelimiters = this.SplitArgsPreservingQuotedCommas(rowDelimiter.Substring(1, rowDelimiter.Length - 2)); // to split and remove the delimiters.
                for (int delimiterIndex = 0; delimiterIndex < multipleRowDelimiters.Length; delimiterIndex++)
                {
                    multipleRowDelimiters[delimiterIndex] = multipleRowDelimiters[delimiterIndex].Replace(this.TIC, string.Empty);
                }
                if (match_mode == "1")
                {
                    // Case Insensitive Delimiter Split.
                    string delimiterPattern = string.Join("|", multipleRowDelimiters.Select(Regex.Escape));
                    // Each delimiter is regex-escaped and joined with '|', so with IgnoreCase "x"
                    // and "X" both split; at a given position the earlier alternative in the list
                    // is tried first.
                    rows = Regex.Split(text, delimiterPattern, RegexOptions.IgnoreCase);
                }
                else
                {
                    // Case Sensitive Delimiter Split.
                    rows = text.Split(multipleRowDelimiters, StringSplitOptions.None);
                }
            }
            else
            {
                // Simplify the Row delimiters.
                rowDelimiter = rowDelimiter.Replace(this.TIC, string.Empty);
                // A one-character delimiter is split directly, through an escaped regex for the
                // case-insensitive mode or through String.Split otherwise.
                if (match_mode == "1")
                {
                    // Case Insensitive Delimiter Split.
                    rows = Regex.Split(text, Regex.Escape(rowDelimiter), RegexOptions.IgnoreCase);
                }
                else
                {
                    // Case Sensitive Delimiter Split.
                    rows = text.Split(new string[] { rowDelimiter }, StringSplitOptions.None);
                }
            }

            // Each row becomes a separate entry in result, in text order, and maxCol grows with
            // the widest row.
            foreach (string row in rows)
            {
                ComputeColumnsDelimiter(row, colDelimiter, ignoreEmpty, match_mode, columns, ref maxCol, ref result);
            }
        }

        /// <summary>
        /// Compute the columns based on the delimiters.
        /// </summary>
        /// <param name="text">text value</param>
        /// <param name="colDelimiter">colDelimiter</param>
        /// <param name="ignoreEmpty">ignore the empty values</param>
        /// <param name="match_mode">match mode value</param>
        /// <param name="columns">columns value</param>
        /// <param name="maxCol">maximum col value</param>
        /// <param name="result">result value</param>
        private void ComputeColumnsDelimiter(string text, string colDelimiter, string ignoreEmpty, string match_mode, string[] columns, ref int maxCol, ref List<List<string>> result)
        {
            // Uses the same single-or-list rule as SplitText: more than one character after
            // removing TICs means the outer characters are cut off and the rest is split into
            // several delimiters.
            if (colDelimiter.Replace(this.TIC, string.Empty).Length > 1)
            {
                string[] multipleColDelimiters = this.SplitArgsPreservingQuotedCommas(colDelimiter.Substring(1, colDelimiter.Length - 2)); // To remove the double quotation
                for (int delimiterIndex = 0; delimiterIndex < multipleColDelimiters.Length; delimiterIndex++)
                {
 
                    multipleColDelimiters[delimiterIndex] = multipleColDelimiters[delimiterIndex].Replace(this.TIC, string.Empty);

                }
                // Case-insensitive mode builds an escaped alternation so regex metacharacters in
                // delimiters are matched literally.
                if (match_mode == "1")
                {
                    // Case Insensitive Delimiter Split.
                    string delimiterPattern = string.Join("|", multipleColDelimiters.Select(Regex.Escape));
                    columns = Regex.Split(text, delimiterPattern, RegexOptions.IgnoreCase);
                }
                else
                {
                    // Case Sensitive Delimiter Split.
                    columns = text.Split(multipleColDelimiters, StringSplitOptions.None);
                }
            }
            else
            {
                // Simplify the Column delimiters.
                colDelimiter = colDelimiter.Replace(this.TIC, string.Empty);
                // A single delimiter has its TICs stripped before splitting, so a quoted comma
                // splits on the comma itself.
                if (match_mode == "1")
                {
                    // Case Insensitive Delimiter Split.
                    columns = Regex.Split(text, Regex.Escape(colDelimiter), RegexOptions.IgnoreCase);
                }
                else
                {
                    // Case Sensitive Delimiter Split.
                    columns = text.Split(new string[] { colDelimiter }, StringSplitOptions.None);
                }
            }

            // Remove the empty string if it is not needed.
            if (ignoreEmpty == TRUEVALUESTR)
            {
                // Only the exact TRUEVALUESTR text enables dropping; with "a,,b" the row is [a,b]
                // instead of [a,"",b].
                columns = columns.Where(c => !string.IsNullOrEmpty(c)).ToArray();
            }

            // Result.
            if (columns.Length > maxCol) maxCol = columns.Length;
            // The row is appended to the shared result, which is how SplitText collects rows
            // across calls.
            result.Add(columns.ToList());
        }

        /// <summary>
        /// Computes the TAKE formula value.
        /// </summary>
        /// <param name="args">formula values</param>
        /// <returns>returns TAKE values</returns>
        public string ComputeTake(string args)
        {
            // Arguments are the array, a rows count and an optional columns count.
            string[] arguments = this.SplitArgsPreservingQuotedCommas(args);
            int argumentsLength = arguments.GetLength(0);
            // Accepts exactly two or three arguments and rejects an empty argument string.
            if ((argumentsLength < 2) || (argumentsLength > 3) || (string.IsNullOrEmpty(args)))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException((FormulaErrorStrings[this.wrong_number_arguments]));
                }
                else
                    return FormulaErrorStrings[this.wrong_number_arguments];
            }
            string returnValue = string.Empty;
            // A quoted first argument is validated as text and anything else as a range, as in
            // ComputeChooseRows.
            if (!arguments[0].StartsWith(TIC) && !arguments[0].EndsWith(TIC))
            {
                returnValue = FormulaErrorStringCheck(arguments[0].ToString(), FormulaArgumentType.Range);
                if (this.ErrorStrings.Contains(returnValue))
                    return returnValue;
            }
            else
            {
                returnValue = FormulaErrorStringCheck(arguments[0].ToString(), FormulaArgumentType.Text);
                if (this.ErrorStrings.Contains(returnValue))
                    return returnValue;
            }
            string rows = string.Empty;
            string columns = string.Empty;
            // Every count argument must pass the numeric check, which runs before TRUE or FALSE
            // are converted.
            for (int row = 1; row < arguments.Length; row++)
            {
                returnValue = FormulaErrorStringCheck(arguments[row], FormulaArgumentType.Numbers);
                if (this.ErrorStrings.Contains(returnValue))
                    return returnValue;
            }
            if (argumentsLength == 2)
            {
                rows = GetValueFromArg(arguments[1]);
                // Logical values become counts: TRUE takes 1 and FALSE becomes 0, which the zero
                // check then rejects.
                if (rows.ToUpper() == TRUEVALUESTR)
                {
                    rows = "1";
                }
                else if (rows.ToUpper() == FALSEVALUESTR)
                {
                    rows = "0";
                }
                // A rows count of zero returns ErrorStrings[7] or throws the invalid-argument
                // message; a non-numeric rows text passes this check.
                if (double.TryParse(rows.Replace(this.TIC, string.Empty), out double rowValue) && rowValue == 0)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException((FormulaErrorStrings[this.invalid_argument]));
                    }
                    else
                        return ErrorStrings[7].ToString();
                }
            }
            // With three arguments the columns count is checked for zero before the rows count, so
            // when both are zero the columns check reports first.
            if (argumentsLength == 3)
            {
                rows = GetValueFromArg(arguments[1]);
                columns = GetValueFromArg(arguments[2]);
                if (rows.ToUpper() == TRUEVALUESTR)
                {
                    rows = "1";
                }
                else if (rows.ToUpper() == FALSEVALUESTR)
                {
                    rows = "0";
                }
                if (columns.ToUpper() == TRUEVALUESTR)
                {
                    columns = "1";
                }
                else if (columns.ToUpper() == FALSEVALUESTR)
                {
                    columns = "0";
                }
                if (double.TryParse(columns.Replace(this.TIC, string.Empty), out double columnValue) && columnValue == 0)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException((FormulaErrorStrings[this.invalid_argument]));
                    }
                    else
                        return ErrorStrings[7].ToString();
                }
                if (double.TryParse(rows.Replace(this.TIC, string.Empty), out double rowValue) && rowValue == 0)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException((FormulaErrorStrings[this.invalid_argument]));
                    }
                    else
                        return ErrorStrings[7].ToString();
                }
            }
            // An empty rows or columns string tells RetrieveValuesFromRange to limit only the
            // other dimension.
            string resultValue = RetrieveValuesFromRange(arguments[0], rows, columns, arguments);
            // A nested call receives the whole taken block quoted, for the enclosing function to
            // split.
            if (computeFunctionLevel > 0)
                return TIC + resultValue + TIC;
            string[] result = null;
            // TICs are removed before the separator tests so that quoted cells do not change which
            // branch is chosen.
            resultValue = resultValue.Replace(this.TIC, String.Empty);
            // At top level only the first cell is returned; a ';'-only result yields its first
            // row, which then holds a single cell.
            if (resultValue.Contains(';') && !resultValue.Contains(parseArgumentSeparator))
            {
                result = resultValue.Split(new char[] { ';' });
            }
            else if (resultValue.Contains(parseArgumentSeparator) && !resultValue.Contains(';'))
            {
                result = resultValue.Split(new char[] { parseArgumentSeparator });
            }
            else if (resultValue.Contains(';') && resultValue.Contains(parseArgumentSeparator))
            {
                result = resultValue.Split(new char[] { ';' });
                // With both separators, "a,b;c,d" gives "a".
                return result[0].Split(new char[] { parseArgumentSeparator })[0];
            }
            else
                return resultValue;
            // Reached only from the first two branches, where result has been set.
            return result[0];
        }

        /// <summary>
        /// retrieving the value based on the rows and columns and returns the value
        /// </summary>
        /// <param name="range">range value</param>
        /// <param name="rows">rows value</param>
        /// <param name="columns">columns value</param>
        /// <returns>returns the single string value</returns>
        string RetrieveValuesFromRange(string range, string rows, string columns, string[] args)
        {
            List<string> arrayValues = new List<string>();
            int totalNumberOfColumns = 0;
            int totalNumberOfRows = 0;
            int rowValue, columnValue;
            // Fills the dimensions and flat values from the range text; all clamping below works
            // against these totals.
            GetValuesOfArray(out totalNumberOfColumns, out totalNumberOfRows, out arrayValues, range);
            // An empty rows or columns string means that dimension is not limited, and 0 marks it
            // as such.
            if (string.IsNullOrEmpty(rows))
            {
                rowValue = 0;
            }
            else
            {
                // int.Parse accepts only whole-number text, so a fractional count that reaches
                // here throws instead of being truncated.
                rowValue = int.Parse(rows);
            }
            if (string.IsNullOrEmpty(columns))
            {
                columnValue = 0;
            }
            else
            {
                columnValue = int.Parse(columns);
            }
            // Groups the flat values into rows of totalNumberOfColumns so cells can be read as
            // rowList[row][column].
            List<List<string>> rowList = ConvertToStructuredData(arrayValues, totalNumberOfColumns);
            List<string> resultValue = new List<string>();
            List<string> values = new List<string>();
            if (rows != string.Empty && columns == string.Empty)
            {
                // A count whose size reaches or passes the row total returns the whole array
                // unchanged; with 5 rows, both 5 and -7 do so.
                if ((rowValue < 0 && (Math.Abs(rowValue) >= totalNumberOfRows)) || (rowValue >= totalNumberOfRows))
                {
                    return string.Join(";", rowList.Select(row => string.Join(parseArgumentSeparator.ToString(), row)));
                }
                int count = rowValue < 0 ? totalNumberOfRows : rowValue;
                // A positive n takes rows 0 to n - 1; a negative n starts at total + n, so -2 with
                // 5 rows takes rows 3 and 4.
                int count1 = rowValue < 0 ? (totalNumberOfRows + rowValue) : 0;
                for (int colIndex = count1; colIndex < count; colIndex++)
                {
                    resultValue.Add(string.Join(parseArgumentSeparator.ToString(), rowList[colIndex]));
                }
            }
            else if (rows == string.Empty && columns != string.Empty)
            {
                // The columns-only case uses the same whole-array rule against the column total.
                if ((columnValue < 0 && Math.Abs(columnValue) >= totalNumberOfColumns) || (columnValue >= totalNumberOfColumns))
                {
                    return string.Join(";", rowList.Select(row => string.Join(parseArgumentSeparator.ToString(), row)));
                }
                for (int colIndex = 0; colIndex < totalNumberOfRows; colIndex++)
                {
                    List<string> rowValues = new List<string>();
                    // Every row is cut to the same column window: the first n columns, or the last
                    // |n| when n is negative.
                    int count = columnValue < 0 ? totalNumberOfColumns : columnValue;
                    int count1 = columnValue < 0 ? (totalNumberOfColumns + columnValue) : 0;
                    for (int rowIndex = count1; rowIndex < count; rowIndex++)
                    {
                        rowValues.Add(rowList[colIndex][rowIndex]);
                    }
                    resultValue.Add(string.Join(parseArgumentSeparator.ToString(), rowValues));
                }
            }
            else if (rows != string.Empty && columns != string.Empty)
            {
                // When both counts are given, each sign combination picks leading or trailing rows
                // and leading or trailing columns, clamped to the array size.
                if (rowValue > 0 && columnValue < 0)
                {
                    // A trailing column count larger than the width starts at 0 and takes every
                    // column; with 4 columns, -2 starts at column 2.
                    int columnStart = (Math.Abs(columnValue) > totalNumberOfColumns) ? 0 : (totalNumberOfColumns + columnValue);
                    // An oversized leading row count is clamped, so 10 rows on a 3-row array takes
                    // all 3.
                    if (rowValue > totalNumberOfRows)
                        rowValue = totalNumberOfRows;

                    for (int rowIndex = 0; rowIndex < rowValue; rowIndex++)
                    {
                        List<string> rowValues = new List<string>();
                        for (int colIndex = columnStart; colIndex < totalNumberOfColumns; colIndex++)
                        {
                            rowValues.Add(rowList[rowIndex][colIndex]);
                        }
                        resultValue.Add(string.Join(parseArgumentSeparator.ToString(), rowValues));
                    }
                }
                else if (columnValue > 0 && rowValue < 0)
                {
                    // Takes the last |rowValue| rows, or every row when the count is larger than
                    // the height.
                    int rowStart = (Math.Abs(rowValue) > totalNumberOfRows) ? 0 : (totalNumberOfRows + rowValue);
                    if (columnValue > totalNumberOfColumns)
                        columnValue = totalNumberOfColumns;
                    // Also caps the column count at the length of the first row.
                    int maxColumns = Math.Min(columnValue, rowList[0].Count);
                    for (int rowIndex = rowStart; rowIndex < totalNumberOfRows; rowIndex++)
                    {
                        List<string> rowValues = new List<string>();
                        for (int colIndex = 0; colIndex < maxColumns; colIndex++)
                        {
                            rowValues.Add(rowList[rowIndex][colIndex]);
                        }
                        resultValue.Add(string.Join(parseArgumentSeparator.ToString(), rowValues));
                    }
                }
                else if (columnValue > 0 && rowValue > 0)
                {
                    // Both positive: the top-left block, with each count clamped to the array
                    // size, so 2 and 9 on a 3x4 array give a 2x4 block.
                    if (rowValue > totalNumberOfRows)
                        rowValue = totalNumberOfRows;
                    if (columnValue > totalNumberOfColumns)
                        columnValue = totalNumberOfColumns;

                    for (int rowIndex = 0; rowIndex < rowValue; rowIndex++)
                    {
                        List<string> rowValues = new List<string>();
                        for (int colIndex = 0; colIndex < columnValue; colIndex++)
                        {
                            rowValues.Add(rowList[rowIndex][colIndex]);
                        }
                        resultValue.Add(string.Join(parseArgumentSeparator.ToString(), rowValues));
                    }
                }
                else if (columnValue < 0 && rowValue < 0)
                {
                    // Both negative: the bottom-right block, where each start is total plus count,
                    // or 0 when the count is larger than the total.
                    int rowStart = (Math.Abs(rowValue) > totalNumberOfRows) ? 0 : (totalNumberOfRows + rowValue);
                    int columnStart = (Math.Abs(columnValue) > totalNumberOfColumns) ? 0 : (totalNumberOfColumns + columnValue);
                    for (int rowIndex = rowStart; rowIndex < totalNumberOfRows; rowIndex++)
                    {
                        List<string> rowValues = new List<string>();
                        for (int colIndex = columnStart; colIndex < totalNumberOfColumns; colIndex++)
                        {
                            rowValues.Add(rowList[rowIndex][colIndex]);
                        }
                        resultValue.Add(string.Join(parseArgumentSeparator.ToString(), rowValues));
                    }
                }
            }
            // Joins the kept rows with ';'; a combination that matches no branch leaves the list
            // empty and returns an empty string.
            return string.Join(";", resultValue);
        }
        #endregion
    }
}
