/*
 * Implements the array functions DROP, EXPAND, WRAPROWS, WRAPCOLS, SORT and SORTBY for the formula
 * engine. Each public Compute method splits its raw argument text with
 * SplitArgsPreservingQuotedCommas and checks the argument count. It checks each argument through
 * FormulaErrorStringCheck, and on failure either throws an ArgumentException, when
 * RethrowLibraryComputationExceptions is set, or returns an error string. Values are read from a
 * cell range or a TIC-quoted literal, reshaped or sorted by a private helper, and written as text
 * with parseArgumentSeparator between columns and ';' between rows. When computeFunctionLevel is
 * above zero, DROP, EXPAND, WRAPROWS, WRAPCOLS and SORT return that whole array text wrapped in
 * TIC; otherwise they return only its first element, while SORTBY returns what PerformSorting
 * builds from its collected values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.CellGrid
{
    public partial class FormulaEngine : IDisposable
    {
        /// <summary>
        /// DROP function computation 
        /// </summary>
        /// <param name="args">Drop(Array, dropRows, dropColumns) </param>
        /// <returns></returns>
        public string ComputeDrop(string args)
        {
            // Arguments are split on separators while quoted text stays intact; the array is
            // argument 0, the rows to drop argument 1 and the columns to drop the optional
            // argument 2.
            var arguments = SplitArgsPreservingQuotedCommas(args);
            string result = string.Empty;
            int totalNumberOfColumns;
            int totalNumberOfRows;
            string firstArg = string.Empty;
            string dropColumns = string.Empty;
            List<string> formulaResult = new List<string>();
            int numOfArguments = arguments.GetLength(0);
            //validate the arguments
            if (numOfArguments < 2 || numOfArguments > 3 || string.IsNullOrEmpty(args))
            {
                // For an argument count outside two to three, the error is thrown when
                // RethrowLibraryComputationExceptions is set and otherwise returned as the
                // function result; the other validations in this file follow the same pattern.
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }
            // An argument that neither starts nor ends with TIC is checked as a range reference; a
            // TIC-quoted literal array is checked as text instead.
            if (!arguments[0].StartsWith(TIC) && !arguments[0].EndsWith(TIC))
            {
                result = FormulaErrorStringCheck(arguments[0], FormulaEngine.FormulaArgumentType.Range);
                if (this.ErrorStrings.Contains(result))
                    return result;
            }
            else
            {
                result = FormulaErrorStringCheck(arguments[0], FormulaEngine.FormulaArgumentType.Text);
                if (this.ErrorStrings.Contains(result))
                    return result;
            }
            //retrieve the values from the array
            GetValuesOfArray(out totalNumberOfColumns, out totalNumberOfRows, out formulaResult, arguments[0]);

            // Every argument after the array must pass the numeric check before any of them is
            // read.
            for(int i = 1; i < arguments.Length; i++)
            {
                result = FormulaErrorStringCheck(arguments[i], FormulaEngine.FormulaArgumentType.Numbers);
                if (this.ErrorStrings.Contains(result))
                    return result;
            }
            // Logical values are mapped to counts, so TRUE drops one row and FALSE drops none.
            firstArg = GetValueFromArg(arguments[1]);
            if (firstArg.ToUpper() == TRUEVALUESTR)
                firstArg = "1";
            else if (firstArg.ToUpper() == FALSEVALUESTR)
                firstArg = "0";

            //errorstring
            if (numOfArguments == 2 && double.TryParse(firstArg.Replace(TIC, string.Empty), out double numericValue) && Math.Abs(numericValue) >= totalNumberOfRows)
            {
                // A row count whose absolute value reaches the row total would leave no rows, so
                // it is rejected; for example, 3 rows with a count of 3 or -3 give
                // ErrorStrings[7].
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[this.invalid_argument]);
                return ErrorStrings[7].ToString();
            }

            else if (numOfArguments == 3)
            {
                // With three arguments the column count gets the same TRUE/FALSE mapping, and
                // either count reaching its total rejects the call.
                dropColumns = GetValueFromArg(arguments[2]);
                if (dropColumns.ToUpper() == TRUEVALUESTR)
                    dropColumns = "1";
                else if (dropColumns.ToUpper() == FALSEVALUESTR)
                    dropColumns = "0";

                // Both limits are tested here because the two-argument check above does not run
                // when a column count is present.
                if ((double.TryParse(dropColumns.Replace(TIC, string.Empty), out double numericValue1) && Math.Abs(numericValue1) >= totalNumberOfColumns) ||
                    (double.TryParse(firstArg.Replace(TIC, string.Empty), out double numericValue2) && Math.Abs(numericValue2) >= totalNumberOfRows))
                {
                    if (this.RethrowLibraryComputationExceptions)
                        throw new ArgumentException(this.FormulaErrorStrings[this.invalid_argument]);
                    return ErrorStrings[7].ToString();
                }
            }

            result = string.Empty;
            // DropValuesFromArray receives both counts as text; an empty column count means that
            // only rows are dropped.
            result = DropValuesFromArray(arguments[0], firstArg, dropColumns, totalNumberOfRows, totalNumberOfColumns, formulaResult);
            // When computeFunctionLevel is above zero, the full array text is returned wrapped in
            // TIC; otherwise only the first element is returned below.
            if (this.computeFunctionLevel > 0)
                return TIC + result + TIC;


            string[] splitResult = null;
            // Rows are separated by ';' and columns by parseArgumentSeparator, so with a comma
            // separator the text 1,2;3,4 reduces to 1.
            result = result.Replace(TIC, string.Empty);
            if (result.Contains(';') && !result.Contains(parseArgumentSeparator))
            {
                splitResult = result.Split(';');
                return splitResult[0];
            }
            else if (result.Contains(parseArgumentSeparator) && !result.Contains(';'))
            {
                splitResult = result.Split(parseArgumentSeparator);
                return splitResult[0];
            }
            else if (result.Contains(';') && result.Contains(parseArgumentSeparator))
            {
                splitResult = result.Split(';');
                return splitResult[0].Split(parseArgumentSeparator)[0];
            }

            // Text without either separator is a single value and is returned as is.
            return result.ToString();
        }
        /// <summary>
        /// Return the result for DropValues based on the arguments.
        /// </summary>
        /// <param name="range">Array to be dropped</param>
        /// <param name="rows">RowsToBeDropped</param>
        /// <param name="columns">ColumnsToBeDropped</param>
        /// <param name="totalNumberOfRows"></param>
        /// <param name="totalNumberOfColumns"></param>
        /// <param name="arrayValues">Dropped rows and colums</param>
        /// <returns></returns>
        string DropValuesFromArray(string range, string rows, string columns, int totalNumberOfRows, int totalNumberOfColumns, List<string> arrayValues)
        {
            // Empty counts become 0. Both counts are parsed with Convert.ToInt32, so they must be
            // whole-number text by this point.
            int dropRow = string.IsNullOrEmpty(rows) ? 0 : Convert.ToInt32(rows);
            int dropColumn = string.IsNullOrEmpty(columns) ? 0 : Convert.ToInt32(columns);
            // tableData is read as tableData[row][column] and is built with totalNumberOfColumns
            // as the row width.
            List<List<string>> tableData = ConvertToStructuredData(arrayValues, totalNumberOfColumns);
            List<string> rowValues = new List<string>();

            // Only rows given: a positive count skips that many leading rows, and a negative count
            // cuts that many trailing rows. Example: 4 rows with -1 give startRow 0 and endRow 3,
            // keeping rows 0 to 2; with 1 they keep rows 1 to 3.
            if(rows != string.Empty && columns == string.Empty)
            {
                int startRow = dropRow > 0 ?  dropRow : 0;
                int endRow = dropRow > 0 ? totalNumberOfRows: totalNumberOfRows+dropRow;

                for (int i = startRow; i < endRow; i++)
                {
                    // Each kept row is joined by parseArgumentSeparator, and the rows are joined
                    // by ';', which is the layout the callers split on.
                    rowValues.Add(string.Join(parseArgumentSeparator.ToString(), tableData[i]));
                }
                return string.Join(";", rowValues); 
            }
            else if (rows == string.Empty && columns != string.Empty)
            {
                for (int i = 0; i < totalNumberOfRows; i++)
                {
                    List<string> columnValues = new List<string>();

                    // Zero or a negative count keeps the first totalNumberOfColumns + dropColumn
                    // columns, so 5 columns with -2 keep columns 0 to 2; a positive count skips
                    // the first dropColumn columns.
                    if (dropColumn <= 0)
                    {
                        for (int j = 0; j < totalNumberOfColumns + dropColumn; j++)
                        {
                            columnValues.Add(tableData[i][j]);
                        }
                    }
                    else
                    {
                        for (int j = dropColumn; j < totalNumberOfColumns; j++)
                        {
                            columnValues.Add(tableData[i][j]);
                        }
                    }
                    rowValues.Add(string.Join(parseArgumentSeparator.ToString(), columnValues)); 

                }
                return string.Join(";", rowValues);
            }
            else if (rows != string.Empty && columns != string.Empty)
            {
                // Both counts given: each axis gets its own window. Zero falls on the positive
                // side here, which still yields the full window, from 0 to the total.
                int startRow = dropRow >= 0 ? dropRow : 0;
                int endRow = dropRow >= 0 ? totalNumberOfRows : totalNumberOfRows + dropRow;
                int startCol = dropColumn >= 0 ? dropColumn : 0;
                int endCol = dropColumn >= 0 ? totalNumberOfColumns : totalNumberOfColumns + dropColumn;

                for (int i = startRow; i < endRow; i++)
                {
                    List<string> columnValues = new List<string>();

                    for (int j = startCol; j < endCol; j++)
                    {
                        columnValues.Add(tableData[i][j]);
                    }
                    rowValues.Add(string.Join(parseArgumentSeparator.ToString(), columnValues));
                }
                return string.Join(";", rowValues);
            }
            // Reached only when both counts are empty; rowValues is still empty, so the result is
            // empty text.
            return string.Join(";", rowValues);
        }
        /// <summary>
        /// EXPAND function computation 
        /// </summary>
        /// <param name="args">Expands an array or range to fill desired rows and columns.</param>
        /// <returns></returns>
        public string ComputeExpand(string args)
        {
            // EXPAND takes the array, the target row count, an optional target column count and an
            // optional pad value.
            var arguments = SplitArgsPreservingQuotedCommas(args);
            string result = string.Empty;
            int numOfArguments = arguments.GetLength(0);
            //validate the arguments
            if (numOfArguments > 4 || numOfArguments < 2 || string.IsNullOrEmpty(args))
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            if (!arguments[0].StartsWith(TIC) && !arguments[0].EndsWith(TIC))
            {
                result = FormulaErrorStringCheck(arguments[0], FormulaEngine.FormulaArgumentType.Range);
            }
            else
            {
                result = FormulaErrorStringCheck(arguments[0], FormulaEngine.FormulaArgumentType.Text);
            }
            if (this.ErrorStrings.Contains(result))
                return result;

            // The raw array text, not its values, goes to ExpandedArray, which needs the reference
            // or literal to work out the source dimensions.
            result = arguments[0];

            // The check result is used only to detect errors; rows is then reassigned to the
            // resolved argument value.
            string rows = FormulaErrorStringCheck(arguments[1], FormulaEngine.FormulaArgumentType.Numbers);
            if (this.ErrorStrings.Contains(rows))
                return rows;
            rows = GetValueFromArg(arguments[1]);
            string cols = string.Empty;
            // Without a third argument cols stays empty, which ExpandedArray treats as keeping the
            // source column count.
            if (numOfArguments > 2)
            {
                cols = FormulaErrorStringCheck(arguments[2], FormulaEngine.FormulaArgumentType.Numbers);
                if (this.ErrorStrings.Contains(cols))
                    return cols;
                cols = GetValueFromArg(arguments[2]);
            }
            string padWith = string.Empty;
            if (numOfArguments > 3)
            {
                padWith = FormulaErrorStringCheck(arguments[3], FormulaEngine.FormulaArgumentType.Text);
                if (this.ErrorStrings.Contains(padWith))
                    return padWith;
                // A supplied pad value is resolved and stripped of TIC marks; when none is given,
                // ErrorStrings[0] fills the new cells.
                padWith = GetValueFromArg(arguments[3]).Replace(TIC, string.Empty);
            }
            else
            {
                padWith = ErrorStrings[0].ToString();
            }
             
            return ExpandedArray(result, rows, cols, padWith);
        }

        /// <summary>
        /// Retrieve the rows and columns from the argument
        /// </summary>
        /// <param name="array">Specified Range or Array</param>
        /// <param name="rows">Rows to be expanded</param>
        /// <param name="cols">Columns to be expanded</param>
        /// <param name="padWith">Value to be filled</param>
        /// <returns></returns>
        string ExpandedArray(string array, string rows, string cols, string padWith)
        {
            string[] items = null;
            int length1 = 0, length2 = 0;
            string[,] expandedArray = null;
            // A colon means a cell range, and its height and width come from the row and column
            // indexes of both corners; for example, B2:D3 gives 2 rows and 3 columns.
            if (array.IndexOf(":") > -1)
            {
                int cnt = 0;
                int colon = array.IndexOf(':');
                int RowValue1 = RowIndex(array.Substring(0, colon));
                int RowValue2 = RowIndex(array.Substring(colon + 1));
                int ColValue1 = ColIndex(array.Substring(0, colon));
                int ColValue2 = ColIndex(array.Substring(colon + 1));
                length1 = RowValue2 - RowValue1 + 1;
                length2 = ColValue2 - ColValue1 + 1;
                expandedArray = new string[length1, length2];
                // The cells from GetCellsFromArgs are consumed in order, with cnt advancing along
                // each row before the next row starts, so the list is read as row-major.
                items = GetCellsFromArgs(array);
                for (int i = 0; i < length1; i++)
                {
                    for (int j = 0; j < length2; j++)
                    {
                        expandedArray[i, j] = GetValueFromArg(items[cnt]);
                        cnt++;
                    }
                }

            }
            else if (array.StartsWith(TIC) && array.EndsWith(TIC))
            {
                // A TIC-quoted literal is split into rows on ';'. The width is taken from the
                // first row, and every row is read to that width.
                if (array.Contains(";"))
                    items = SplitArguments(array.Replace(TIC, ""), ';');
                else
                {
                    items = new string[1];
                    items[0] = array.Replace(TIC, "");
                }
                length1 = items.Length;
                length2 = SplitArgsPreservingQuotedCommas(items[0]).Length;
                expandedArray = new string[length1, length2];
                for (int i = 0; i < items.Length; i++)
                {
                    string[] colArguments = SplitArgsPreservingQuotedCommas(items[i]);

                    for (int j = 0; j < length2; j++)
                    {
                        expandedArray[i, j] = GetValueFromArg(colArguments[j]);
                    }
                }
            }
            else if (IsCellReference(array))
            {
                // A single cell reference becomes a 1x1 array. Any other form leaves expandedArray
                // null and both lengths at 0.
                expandedArray = new string[1, 1];
                expandedArray[0, 0] = GetValueFromArg(array);
                length1 = length2 = 1;
            }

            // An empty target keeps the source size, and a target of 0 is raised to 1. Example: a
            // 2x3 array with rows 4 and cols empty gives r = 4 and c = 3.
            int r = (rows == string.Empty ? length1 : Convert.ToInt32(rows));
            int c = (cols == string.Empty ? length2 : Convert.ToInt32(cols));
            r = r == 0 ? 1 : r;
            c = c == 0 ? 1 : c;
            // A target smaller than the source in either direction returns ErrorStrings[1]. A cols
            // value of 0 becomes 1, so it fails for any source wider than one column.
            if (r < length1 || c < length2)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[this.invalid_Math_argument]);
                return ErrorStrings[1].ToString();
            }


            // Cells inside the source bounds are copied, and all others take padWith; a 2x3 array
            // expanded to 4x3 gets padding in rows 2 and 3.
            string[,] expandedArrayValue = new string[r, c];

            for (int i = 0; i < r; i++)
            {
                for (int j = 0; j < c; j++)
                {
                    if ((i < length1) && (j < length2))
                    {
                        expandedArrayValue[i, j] = expandedArray[i, j];
                    }

                    else
                    {
                        expandedArrayValue[i, j] = padWith;
                    }
                }
            }


            // Cells are joined by parseArgumentSeparator, each row's trailing separator is
            // replaced by ';', and the final ';' is removed, giving 1,2;3,4 with a comma
            // separator.
            if (this.computeFunctionLevel > 0)
            {
                string resultValue = string.Empty;
                for (int i = 0; i < r; i++)
                {
                    for (int j = 0; j < c; j++)
                    {
                        resultValue += expandedArrayValue[i, j].ToString() + parseArgumentSeparator;
                    }
                    resultValue = resultValue.Remove(resultValue.Length - 1) + ";";
                }
                resultValue = resultValue.Remove(resultValue.Length - 1);

                // TIC marks are added only when the text has one at neither end.
                if (!resultValue.StartsWith(TIC) && !resultValue.EndsWith(TIC))
                    resultValue = TIC + resultValue + TIC;

                return resultValue;
            }
            // Otherwise only the top-left cell is returned.
            return expandedArrayValue[0, 0].ToString();
        }


        /// <summary>
        /// WRAPROWS function computation
        /// </summary>
        /// <param name="args">WRAPROWS(vector, wrap_count, [pad_with])</param>
        /// <returns></returns>
        public string ComputeWrapRows(string args)
        {
            string vector, wrapCount, padWith;
            bool isFormulaWrapRows = true;
            // ArgumentErrorCheck both validates the arguments and fills vector, wrapCount and
            // padWith; an empty return means the arguments passed.
            string errorString = ArgumentErrorCheck(args, out vector, out wrapCount, out padWith);
            if (errorString != string.Empty)
                return errorString;

            // With isFormulaWrapRows true, each chunk of wrapCount values becomes an output row.
            string result = WrapValuesOfArray(vector, wrapCount, padWith, isFormulaWrapRows);
            if (this.computeFunctionLevel > 0)
                return TIC + result + TIC;

            // The same first-element reduction as in ComputeDrop is applied here, but the TIC
            // marks are not stripped first.
            string[] splitResult = null;
            if (result.Contains(";") && !result.Contains(parseArgumentSeparator.ToString()))
            {
                splitResult = result.Split(';');
                return splitResult[0];
            }
            else if (result.Contains(parseArgumentSeparator.ToString()) && !result.Contains(";"))
            {
                splitResult = result.Split(parseArgumentSeparator);
                return splitResult[0];
            }
            else if (result.Contains(";") && result.Contains(parseArgumentSeparator.ToString()))
            {
                splitResult = result.Split(';');
                return splitResult[0].Split(parseArgumentSeparator)[0];
            }

            return result.ToString();
        }
        /// <summary>
        /// Return the result for WrapValues based on the arguments.
        /// </summary>
        /// <param name="vector">Specified Range</param>
        /// <param name="wrapCount">Count to be wrapped</param>
        /// <param name="padWith">Value to be filled</param>
        /// <param name="isFormulaWrapRows">IsRow or Column</param>
        /// <returns></returns>
        string WrapValuesOfArray(string vector, string wrapCount, string padWith, bool isFormulaWrapRows)
        {
            int totalNumberOfRows, totalNumberOfColumns;
            List<string> formulaResult;
            // The count is parsed with Convert.ToInt32; ArgumentErrorCheck has already rejected
            // numeric counts of zero or less.
            int wrapColumn = Convert.ToInt32(wrapCount);
            // Only the flat formulaResult list is used below; totalNumberOfRows is recomputed for
            // the column layout, and totalNumberOfColumns is not read again.
            GetValuesOfArray(out totalNumberOfRows, out totalNumberOfColumns, out formulaResult, vector.Replace(TIC, string.Empty));
            // ConvertToStructuredData is given wrapColumn as the row width, so each inner list is
            // one chunk of the vector; a short last chunk is padded up to wrapColumn entries with
            // padWith.
            List<List<string>> tableData = ConvertToStructuredData(formulaResult, wrapColumn);
            foreach (var row in tableData)
            {
                while (row.Count < wrapColumn)
                {
                    row.Add(padWith.Replace(TIC, string.Empty));
                }
            }
            var result = string.Empty;
            if (!isFormulaWrapRows)
            {
                // The chunk count is the ceiling of values divided by wrapColumn; for example, 7
                // values wrapped by 3 give (7 + 2) / 3 = 3.
                totalNumberOfRows = (formulaResult.Count + wrapColumn - 1) / wrapColumn;
                List<string> values = new List<string>();
                // Transposes the chunks so that output row i holds entry i of every chunk; values
                // 1 to 7 wrapped by 3 with pad p give 1,4,7;2,5,p;3,6,p.
                for (int i = 0; i < wrapColumn; i++)
                {
                    List<string> rows = new List<string>();
                    for (int j = 0; j < totalNumberOfRows; j++)
                    {
                        rows.Add(tableData[j][i]);
                    }
                    values.Add(string.Join(parseArgumentSeparator.ToString(), rows));
                }
                result = string.Join(";", values);
            }
            else
            {
                // Each padded chunk is already an output row, so the same input gives
                // 1,2,3;4,5,6;7,p,p.
                result = string.Join(";", tableData.Select(row => string.Join(parseArgumentSeparator.ToString(), row)));
            }
            return result;
        }
        /// <summary>
        /// WRAPCOLS function computation
        /// </summary>
        /// <param name="args">WRAPCOLS(vector, wrap_count, [pad_with])</param>
        /// <returns></returns>
        public string ComputeWrapCols(string args)
        {
            string vector, wrapCount, padWith;
            // Follows the same flow as ComputeWrapRows, but with isFormulaWrapRows false, so the
            // chunks become columns.
            bool isFormulaWrapRows = false;
            string errorString = ArgumentErrorCheck(args, out vector, out wrapCount, out padWith);
            if (errorString != string.Empty)
                return errorString;
            string result = WrapValuesOfArray(vector, wrapCount, padWith, isFormulaWrapRows);
            if (this.computeFunctionLevel > 0)
                return TIC + result + TIC;
            string[] splitResult = null;
            if (result.Contains(";") && !result.Contains(parseArgumentSeparator.ToString()))
            {
                splitResult = result.Split(';');
                return splitResult[0];
            }
            else if (result.Contains(parseArgumentSeparator.ToString()) && !result.Contains(";"))
            {
                splitResult = result.Split(parseArgumentSeparator);
                return splitResult[0];
            }
            else if (result.Contains(";") && result.Contains(parseArgumentSeparator.ToString()))
            {
                splitResult = result.Split(';');
                return splitResult[0].Split(parseArgumentSeparator)[0];
            }

            return result.ToString();
        }
        /// <summary>
        /// Check for argumeent errors
        /// </summary>
        /// <param name="args">Specified arguments</param>
        /// <param name="vector">Specified vector</param>
        /// <param name="wrapCount">Specified range to be wrapped</param>
        /// <param name="padWith">Value to be filled</param>
        /// <returns></returns>
        string ArgumentErrorCheck(string args, out string vector, out string wrapCount, out string padWith)
        {
            var arguments = SplitArgsPreservingQuotedCommas(args);
            int numOfArguments = arguments.Length;
            // vector is assigned before the count check so that all out parameters are set on
            // every return path.
            vector = arguments[0];
            wrapCount = string.Empty;
            padWith = string.Empty;
            //validate the arguments
            if (numOfArguments > 3 || numOfArguments < 2 || string.IsNullOrEmpty(args))
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            string result = string.Empty;
            if (!arguments[0].StartsWith(TIC) && !arguments[0].EndsWith(TIC))
            {
                result = FormulaErrorStringCheck(arguments[0], FormulaEngine.FormulaArgumentType.Range);
                if (this.ErrorStrings.Contains(result))
                    return result;
            }
            else
            {
                result = FormulaErrorStringCheck(arguments[0].ToString(), FormulaEngine.FormulaArgumentType.Text);
                if (this.ErrorStrings.Contains(result))
                    return result;
            }

            // A range vector must lie in one column, with the same column index at both ends, so
            // A1:A5 passes while A1:C1 returns ErrorStrings[1].
            if (IsRange(arguments[0]))
            {
                string[] ranges = arguments[0].Split(':');
                if (ColIndex(ranges[0]) != ColIndex(ranges[1]))
                {
                    if (this.RethrowLibraryComputationExceptions)
                        throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                    return ErrorStrings[1].ToString();
                }
            }
            else
            {
                // A literal holding both row and column separators is two-dimensional and is
                // rejected; a literal that is a single row or a single column passes.
                if (arguments[0].Contains(";") && arguments[0].Contains(parseArgumentSeparator.ToString()))
                {
                    if (this.RethrowLibraryComputationExceptions)
                        throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                    return ErrorStrings[1].ToString();
                }
            }
            // This is true whenever the count check has passed; the wrap count is resolved, with
            // TRUE and FALSE becoming 1 and 0.
            if (numOfArguments > 1)
            {
                result = FormulaErrorStringCheck(arguments[1], FormulaEngine.FormulaArgumentType.Numbers);
                if (this.ErrorStrings.Contains(result))
                    return result;

                wrapCount = GetValueFromArg(arguments[1]);
                if (wrapCount.ToUpper() == TRUEVALUESTR)
                    wrapCount = "1";
                else if (wrapCount.ToUpper() == FALSEVALUESTR)
                    wrapCount = "0";
                // A numeric count of zero or less, including FALSE, returns ErrorStrings[4].
                if (double.TryParse(wrapCount.Replace(TIC, string.Empty), out double cnt) && cnt <= 0)
                {
                    if (this.RethrowLibraryComputationExceptions)
                        throw new ArgumentException(this.FormulaErrorStrings[this.invalid_argument]);
                    return ErrorStrings[4].ToString();
                }
                if (numOfArguments > 2)
                {
                    // The pad argument is kept as raw text rather than resolved through
                    // GetValueFromArg, and an error-string pad skips the text check. Empty text
                    // falls back to ErrorStrings[0]; with only two arguments, padWith stays empty.
                    padWith = arguments[2];
                    if (!this.ErrorStrings.Contains(padWith))
                    {
                        result = FormulaErrorStringCheck(padWith, FormulaEngine.FormulaArgumentType.Text);
                        if (this.ErrorStrings.Contains(result))
                            return result;
                    }
                    if (padWith.Equals(string.Empty))
                    {
                        padWith = ErrorStrings[0].ToString();
                    }
                }
            }
            // Empty text signals success to both wrap callers.
            return string.Empty;

        }
        /// <summary>
        /// SORT function computation 
        /// </summary>
        /// <param name="args">SORT(array, [sort_index], [sort_order], [by_col])</param>
        /// <returns></returns>
        public string ComputeSort(string args)
        {
            var arguments = SplitArgsPreservingQuotedCommas(args);
            string result = string.Empty;
            int numOfArguments = arguments.Length;
            //validate the arguments
            if (string.IsNullOrEmpty(args) || numOfArguments > 4)
            {
                // Only an upper bound is checked; a lone array argument is accepted and gets the
                // default index, order and direction below.
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            if (!arguments[0].StartsWith(TIC) && !arguments[0].EndsWith(TIC))
            {
                result = FormulaErrorStringCheck(arguments[0].ToString(), FormulaEngine.FormulaArgumentType.Range);
                if (this.ErrorStrings.Contains(result))
                    return result;
            }
            else
            {
                result = FormulaErrorStringCheck(arguments[0].ToString(), FormulaEngine.FormulaArgumentType.Text);
                if (this.ErrorStrings.Contains(result))
                    return result;
            }
            string sortIndex = string.Empty;
            string sortOrder = string.Empty;
            string byCol = string.Empty;
            //Handling the non-range array
            int numberOfColumns = 0;
            string[] choosenRange = null;
            List<string> valuesInArray = new List<string>();
            //array is a range
            if (IsRange(arguments[0]))
            {
                // Range values are read in GetCellsFromArgs order, and the width is the column
                // span between the two corners.
                string[] choosenCells = GetCellsFromArgs(arguments[0]);
                foreach (string cell in choosenCells)
                {
                    string cellValue = GetValueFromArg(cell);
                    valuesInArray.Add(cellValue);
                }
                choosenRange = arguments[0].Split(':');
                numberOfColumns = ColIndex(choosenRange[1]) - ColIndex(choosenRange[0]) + 1;
            }
            //actual array provided
            else
            {
                // A literal is split into rows on ';' and into cells on parseArgumentSeparator,
                // with the TIC marks removed from each cell; the width comes from the first row.
                choosenRange = arguments[0].Split(';');

                for (int i = 0; i < choosenRange.Length; i++)
                {
                    string[] colValues = choosenRange[i].Split(parseArgumentSeparator);
                    for (int j = 0; j < colValues.Length; j++)
                    {
                        valuesInArray.Add(colValues[j].Replace(TIC, string.Empty));
                    }
                }
                numberOfColumns = choosenRange[0].Split(parseArgumentSeparator).Length;
            }


            if (numOfArguments > 1)
            {
                result = FormulaErrorStringCheck(arguments[1], FormulaEngine.FormulaArgumentType.Numbers);
                if (this.ErrorStrings.Contains(result))
                    return result;
                sortIndex = GetValueFromArg(arguments[1]);
                // TRUE is mapped to index 1; FALSE gets no mapping here.
                if (sortIndex.ToUpper() == TRUEVALUESTR)
                    sortIndex = "1";

                //sortIndex
                if (double.TryParse(sortIndex.Replace(TIC, string.Empty), out double index))
                {
                    // A numeric index is checked against the column count, so 3 columns accept 0
                    // to 3; text that does not parse as a number skips this check.
                    if (index > numberOfColumns || index < 0)
                    {
                        if (this.RethrowLibraryComputationExceptions)
                            throw new ArgumentException(this.FormulaErrorStrings[this.invalid_argument]);
                        return ErrorStrings[1].ToString();
                    }
                }
                if (numOfArguments > 2)
                {
                    result = FormulaErrorStringCheck(arguments[2], FormulaEngine.FormulaArgumentType.Numbers);
                    if (this.ErrorStrings.Contains(result))
                        return result;

                    sortOrder = GetValueFromArg(arguments[2]);
                    if (sortOrder.ToUpper() == TRUEVALUESTR)
                        sortOrder = "1";
                    //validating sortOrder
                    if (double.TryParse(sortOrder.Replace(TIC, string.Empty), out double cnt) && cnt != 1 && cnt != -1)
                    {
                        if (this.RethrowLibraryComputationExceptions)
                            throw new ArgumentException(this.FormulaErrorStrings[this.invalid_argument]);
                        return ErrorStrings[1].ToString();
                    }

                    if (numOfArguments > 3)
                    {
                        result = FormulaErrorStringCheck(arguments[3], FormulaEngine.FormulaArgumentType.Text);
                        if (this.ErrorStrings.Contains(result))
                            return result;
                        // by_col accepts 1, 0, TRUE or FALSE in any case; 1 and 0 are mapped to
                        // the TRUE and FALSE strings before the check.
                        byCol = GetValueFromArg(arguments[3]);
                        if (byCol == "1")
                            byCol = TRUEVALUESTR;
                        if (byCol == "0")
                            byCol = FALSEVALUESTR;
                        if (byCol.ToUpper() != TRUEVALUESTR && byCol.ToUpper() != FALSEVALUESTR)
                        {
                            if (this.RethrowLibraryComputationExceptions)
                                throw new ArgumentException(this.FormulaErrorStrings[this.invalid_argument]);
                            return ErrorStrings[1].ToString();
                        }
                    }
                    else
                        byCol = FALSEVALUESTR;
                }
                else
                {
                    // With only an index given, rows are sorted by a column in ascending order.
                    byCol = FALSEVALUESTR;
                    sortOrder = "1";
                }
            }
            else
            {
                // With no arguments beyond the array, rows are sorted by the first column in
                // ascending order.
                byCol = FALSEVALUESTR;
                sortIndex = "1";
                sortOrder = "1";
            }
            // The flat values, width and settings go to PerformSortingOfRange, which returns the
            // sorted array as ';'-separated rows.
            string values = PerformSortingOfRange(valuesInArray, sortIndex, sortOrder, byCol, numberOfColumns);
            if (this.computeFunctionLevel > 0)
                return TIC + values + TIC;
            // At the top level only the first column of the first row is kept. The ';' row break
            // is split off first.
            return values.Split(';')[0].Split(parseArgumentSeparator)[0];
        }

        /// <summary>
        /// Perform sorting based on the provided inputs.
        /// </summary>
        /// <param name="result">Numeric values of range</param>
        /// <param name="sortIndex">specifies the row/col index to be sorted</param>
        /// <param name="sortOrder">sort order</param>
        /// <param name="byColumn">To identify whether to sort rowwise or columnwise</param>
        /// <param name="numberOfColumns">specifies the total number of columns in the range</param>
        /// <returns></returns>

        string PerformSortingOfRange(List<string> result, string sortIndex, string sortOrder, string byColumn, int numberOfColumns)
        {
            // The flat list is regrouped with numberOfColumns as the width and read as
            // data[row][column].
            var data = ConvertToStructuredData(result, numberOfColumns);

            // byColumn must equal the upper-case TRUE string exactly to reorder columns by a row;
            // any other value reorders rows by a column. The 1-based index becomes 0-based, so
            // index 2 reads position 1.
            if (byColumn.Equals(TRUEVALUESTR.ToUpper()))
            {
                data = SortByRow(data, Convert.ToInt32(sortIndex) - 1, Convert.ToInt32(sortOrder));
            }
            else
            {
                data = SortByColumn(data, Convert.ToInt32(sortIndex) - 1, Convert.ToInt32(sortOrder));
            }
            //Return the result after sorting
            StringBuilder resultData = new StringBuilder();
            foreach (var row in data)
            {
                // Each row is appended followed by ';', and the final ';' is trimmed, giving
                // 1,2;3,4 with a comma separator.
                resultData.Append(string.Join(parseArgumentSeparator.ToString(), row)).Append(";");
            }
            if (resultData.Length > 0 && resultData[resultData.Length - 1] == ';')
            {
                resultData.Length--;
            }

            return resultData.ToString();
        }
        /// <summary>
        /// Sort the table rows with respect to row index based on the sort order
        /// </summary>
        /// <param name="data"> Table values</param>
        /// <param name="sortIndex"> Represents the row index</param>
        /// <param name="sortOrder">Sort order</param>
        /// <returns></returns>
        List<List<string>> SortByRow(List<List<string>> data, int sortIndex, int sortOrder)
        {
            // Column positions are sorted rather than values: posIndex starts as 0,1,2,... and is
            // ordered by the values in the chosen row. Example: the row 3,1,2 sorted ascending
            // gives posIndex 1,2,0.
            var rowToSort = data[sortIndex];
            int[] posIndex = new int[rowToSort.Count];
            for (int i = 0; i < rowToSort.Count; i++)
                posIndex[i] = i;
            // Array.Sort is not stable, so columns with equal keys may change their relative
            // order.
            Array.Sort(posIndex, (i1, i2) => CompareValues(rowToSort[i1], rowToSort[i2], sortOrder));
            List<List<string>> tableData = new List<List<string>>();
            // Every row is rebuilt in posIndex order, so whole columns move together into a new
            // table.
            for (int i = 0; i < data.Count; i++)
            {
                List<string> temp = new List<string>();
                for (int j = 0; j < posIndex.Length; j++)
                    temp.Add(data[i][posIndex[j]]);
                tableData.Add(temp);
            }
            return tableData;
        }
        /// <summary>
        ///  Sort the rows with respect to column index based on the sort order
        /// </summary>
        /// <param name="data">Table values</param>
        /// <param name="sortIndex">Represents column index</param>
        /// <param name="sortOrder">Sort oder</param>
        /// <returns></returns>
        List<List<string>> SortByColumn(List<List<string>> data, int sortIndex, int sortOrder)
        {
            // Sorts the given list in place by the chosen column and returns that same list;
            // List.Sort is not stable, so rows with equal keys may change order.
            data.Sort((row1, row2) => CompareValues(row1[sortIndex], row2[sortIndex], sortOrder));
            return data;
        }
        /// <summary>
        /// Compare the values and sort the array
        /// </summary>
        /// <param name="x">First value</param>
        /// <param name="y">Second value</param>
        /// <param name="sortOrder">Sort order</param>
        /// <returns> Values based on the sort order</returns>
        int CompareValues(string x, string y, int sortOrder)
        {
            object xValue=x;
            object yValue=y;
            // Two numbers, as judged by ComputeIsNumber, compare as doubles, so 10 sorts after 9.
            // Two parsable dates compare as DateTime. Any other pair, including a number against
            // text, compares as strings through Comparer<object>.Default.
            if(ComputeIsNumber(x) == TRUEVALUESTR && ComputeIsNumber(y) == TRUEVALUESTR)
            {
                 xValue = Convert.ToDouble(x);
                 yValue = Convert.ToDouble(y);
            }
            else if(DateTime.TryParse(x,out DateTime xDate) && DateTime.TryParse(y, out DateTime yDate))
            {
                xValue = xDate;
                yValue = yDate;
            }
            int result = Comparer<object>.Default.Compare(xValue, yValue);
            // A sortOrder of 1 keeps ascending order; any other value negates the comparison,
            // giving descending order.
            return sortOrder == 1 ? result : -result;
        }


        /// <summary>
        /// Sorting by range
        /// </summary>
        /// <param name="args"> SORTBY(array, by_array1, [sort_order1], [by_array2, sort_order2])</param>
        /// <returns></returns>
        public string ComputeSortBy(string args)
        {

            var arguments = SplitArgsPreservingQuotedCommas(args);
            int numOfArguments = arguments.Length;
            //validate the arguments
            if (string.IsNullOrEmpty(args) || numOfArguments < 2)
            {
                // At least the array and one by_array are required. There is no upper bound, and
                // further arguments alternate between by_array and order.
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            return GetValuesOfArrays(arguments);


        }

        /// <summary>
        /// Validate the arguments and get the values of the array
        /// </summary>
        /// <param name="args">SORTBY(array, by_array1, [sort_order1], [by_array2, sort_order2])</param>
        /// <returns></returns>
        string GetValuesOfArrays(string[] args)
        {
            List<string> valuesInArray = new List<string>();
            string valueInCell;
            int numberOfColumns = 0;
            string result = string.Empty;

            // The sort array gets the same range-or-literal check as in SORT.
            if (!args[0].StartsWith(TIC) && !args[0].EndsWith(TIC))
                result = FormulaErrorStringCheck(args[0], FormulaEngine.FormulaArgumentType.Range);
            else
                result = FormulaErrorStringCheck(args[0], FormulaEngine.FormulaArgumentType.Text);
            if (this.ErrorStrings.Contains(result))
                return result;

            //handling the range
            if (args[0].IndexOf(':') > -1 && IsRange(args[0]))
            {
                // Range values are taken in GetCellsFromArgs order, and the width comes from the
                // column indexes of the two corners.
                string[] choosenCells = GetCellsFromArgs(args[0]);
                foreach (string cell in choosenCells)
                {
                    valueInCell = GetValueFromArg(cell);
                    valuesInArray.Add(valueInCell);
                }
                int colon = args[0].IndexOf(':');
                int RowValue1 = RowIndex(args[0].Substring(0, colon));
                int RowValue2 = RowIndex(args[0].Substring(colon + 1));
                int ColValue1 = ColIndex(args[0].Substring(0, colon));
                int ColValue2 = ColIndex(args[0].Substring(colon + 1));
                numberOfColumns = ColValue2 - ColValue1 + 1;
            }
            else
            {
                // TIC marks are removed from the whole literal before splitting, and the width
                // comes from the first row.
                string[] choosenRange = args[0].Replace(TIC, string.Empty).Split(';');

                for (int i = 0; i < choosenRange.Length; i++)
                {
                    string[] colValues = choosenRange[i].Split(parseArgumentSeparator);
                    for (int j = 0; j < colValues.Length; j++)
                    {
                        valuesInArray.Add(colValues[j]);
                    }
                }
                numberOfColumns = choosenRange[0].Split(parseArgumentSeparator).Length;
            }

            //ranges other than the first are treated as by arrays
            List<string> data = new List<string>();
            List<string> sortOrder = new List<string>();
            // isSameRow is shared by all by_arrays and is never reset, so one horizontal by_array
            // marks the whole call as row-oriented.
            bool isSameRow = false;
            int length = args.Length;
            // Odd positions are by_arrays and even positions are orders, so SORTBY(a, b1, o1, b2,
            // o2) pairs b1 with o1 and b2 with o2.
            for (int i = 1; i < args.Length; i++)
            {
                // A default order of "1" is added only when exactly the array and one by_array are
                // given; otherwise each order comes from an even-position argument.
                if (length == 2)
                    sortOrder.Add("1");
                if (i % 2 != 0)
                {
                    if (!args[i].StartsWith(TIC) && !args[i].EndsWith(TIC))
                        result = FormulaErrorStringCheck(args[i], FormulaEngine.FormulaArgumentType.Range);
                    else
                        result = FormulaErrorStringCheck(args[i], FormulaEngine.FormulaArgumentType.Text);
                    if (this.ErrorStrings.Contains(result))
                        return result;

                    List<string> eachByColValue = new List<string>();
                    if (args[i].IndexOf(':') > -1 && IsRange(args[i]))
                    {
                        string[] choosenCells = GetCellsFromArgs(args[i]);
                        foreach (string cell in choosenCells)
                        {
                            valueInCell = GetValueFromArg(cell);
                            eachByColValue.Add(valueInCell);
                        }
                        string[] range = args[i].Split(':');
                        // The row indexes of both ends are compared. The same row number at both
                        // ends means the by_array runs along a row.
                        if (RowIndex(range[0]) == RowIndex(range[1]))
                        {
                            isSameRow = true;
                        }
                        // A by_array range must be a single row or a single column; a range
                        // spanning both returns ErrorStrings[1].
                        if (RowIndex(range[0]) != RowIndex(range[1]) && ColIndex(range[0]) != ColIndex(range[1]))
                        {
                            if (this.RethrowLibraryComputationExceptions)
                                throw new ArgumentException(this.FormulaErrorStrings[this.invalid_argument]);
                            return ErrorStrings[1].ToString();
                        }
                    }
                    else
                    {
                        // A literal with column separators but no ';' is a single row and sets
                        // isSameRow; otherwise rows are split on ';' and flattened in order.
                        if (args[i].Contains(parseArgumentSeparator) && !args[i].Contains(";"))
                        {
                            isSameRow = true;
                            var argument = args[i].Split(parseArgumentSeparator);
                            for (int j = 0; j < argument.Length; j++)
                            {
                                eachByColValue.Add(argument[j].Replace(TIC, string.Empty));
                            }
                        }
                        else
                        {
                            string[] choosenRange = args[i].Split(';');
                            for (int j = 0; j < choosenRange.Length; j++)
                            {
                                string[] colValues = choosenRange[j].Split(parseArgumentSeparator);
                                for (int k = 0; k < colValues.Length; k++)
                                {
                                    eachByColValue.Add(colValues[k].Replace(TIC, string.Empty));
                                }
                            }
                        }
                    }
                    // Each by_array is stored as one separator-joined string in data, in argument
                    // order.
                    data.Add(string.Join(parseArgumentSeparator.ToString(), eachByColValue));
                }
                else if (i % 2 == 0)
                {
                    result = FormulaErrorStringCheck(args[i], FormulaEngine.FormulaArgumentType.Numbers);
                    if (this.ErrorStrings.Contains(result))
                        return result;
                    var order = GetValueFromArg(args[i]);
                    // A numeric order must be 1 or -1; it is stored as resolved text, with no
                    // TRUE/FALSE mapping.
                    if (double.TryParse(order.Replace(TIC, string.Empty), out double cnt) && cnt != 1 && cnt != -1)
                    {
                        if (this.RethrowLibraryComputationExceptions)
                            throw new ArgumentException(this.FormulaErrorStrings[this.invalid_argument]);
                        return ErrorStrings[1].ToString();
                    }
                    sortOrder.Add(order);
                }

            }

            //Perform sorting
            return PerformSorting(valuesInArray, data, sortOrder, numberOfColumns, isSameRow);
        }
    }
}
