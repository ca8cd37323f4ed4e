/*
 * Evaluates the MATCH and LOOKUP spreadsheet functions from their raw argument text. ComputeMatch
 * splits the arguments, normalises the lookup value and match type, turns the second argument into
 * a list of cell references or literals, and walks that list to produce a 1-based position or
 * "#N/A". ComputeLookUp builds a list of lookup values from its second argument and works out a
 * result range, sometimes through GetResultRange. It then passes both to GetResultVectorValue,
 * which picks an exact or nearest-lower match. CalculateLookupVector evaluates
 * range-plus-condition expressions into ';' separated values for ComputeLookUp, and the
 * isRangeModified flag travels by reference through these helpers to choose which list is
 * searched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Syncfusion;
using System.Text.RegularExpressions;

namespace Syncfusion.Calculate
{
    /// <summary>
    /// Represents the calculation engine class for calculating the result of a formula.
    /// </summary>
    /// <remarks>
    /// <para>The <see cref="CalcEngine"/> class performs operations on formulae to get the results. CalcEngine uses a number of 
    /// functions to perform operations and calculations on the input data.</para>
    /// <para>CalcEngine supports basic operands and operators similar to Microsoft Excel spreadsheet and is capable of parsing, 
    /// calculating and returning results of complex arithmetic or logical formulae.</para>
    /// </remarks>
    /// <example>
    /// <para>This example demonstrates creating a formula and calculating the result of the formula.</para>
    /// <code>
    /// CalcEngine engine = new CalcEngine();        
    /// // Creates a formula
    /// engine.ParseFormulaString("SUM(100, 400, 100)");          
    /// // Calculates the result of the formula
    /// object result = engine.Evaluate();
    /// // displays the result in the MessageBox
    /// MessageBox.Show(result.ToString());
    /// </code>
    /// </example>
    public partial class CalcEngine : IDisposable
    {
        #region ComputeMatch
        /// <summary>
        /// Returns a relative position of an item in an array that matches a specified value in a specified order.
        /// </summary>
        /// <param name="arg">A formula string specified as an argument for the MATCH function.</param>
        /// <returns>Returns the result of MATCH operation.</returns>
        /// <remarks>This method returns value as a string that contain first value followed by ";" delimiter character and 
        /// next value corresponding to the resulted row or column of the lookup value from the specified lookup array range.</remarks>        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public string ComputeMatch(string arg)
        {
            // This first split only serves the array-formula check below; it keeps commas inside
            // quoted text together and is thrown away once arg may have been rebuilt.
            string[] args = SplitArgsPreservingQuotedCommas(arg);

            if (IsArrayFormula)
            {
                // More than three pieces in array mode means the lookup array itself was cut at
                // separators, so when its first part holds a logical operator the text is rebuilt
                // as value, array and match type.
                if (args.Length > 3)
                {
                    if (args[1].IndexOfAny(logicalOperators) > -1)
                    {
                        // The first and last separators bound the lookup array in the raw text;
                        // the substring taken below starts after the first one and, when the first
                        // argument ends exactly at that separator, stops just before the last one.
                        int position = arg.IndexOf(ParseArgumentSeparator);
                        int lastPosition = arg.LastIndexOf(ParseArgumentSeparator);
                        string val = args[0];
                        // An empty lookup value yields the name error string without further work.
                        if (string.IsNullOrEmpty(val))
                        {                            
                            return ErrorStrings[1].ToString();//Name error
                        }                        
                        // The last piece is evaluated as the candidate match type.
                        string result =GetValueFromArg(args[args.Length-1]);
                        
                        
                        
                        string lookUpRange = arg.Substring(position+1, (lastPosition - val.Length - 1));
                        // Empty, 0, 1 or -1 counts as a match type and is appended as a third
                        // argument, but only when the array text holds a logical operator; any
                        // other value is joined onto the array text. In both cases separators
                        // inside the array become ';' so they no longer split it.
                        if (string.IsNullOrEmpty(result) || result == "0" || result == "1" || result == "-1")
                        {
                            if (lookUpRange.IndexOfAny(logicalOperators) > -1)
                                arg = val + parseArgumentSeparator + lookUpRange.Replace(parseArgumentSeparator, ';')+ ","+ result;
                        }
                        else
                        {
                            arg = val + parseArgumentSeparator + lookUpRange.Replace(parseArgumentSeparator, ';') + result.Replace(parseArgumentSeparator, ';');
                        }
                    }
                }
            }
            args = null;
            // The possibly rebuilt text is split again, and these are the arguments used from here
            // on.
            string[] newArgs = SplitArgsPreservingQuotedCommas(arg);
            int numArgs = newArgs.GetLength(0);
            // Only two or three arguments are accepted; with rethrowLibraryComputationExceptions
            // set the wrong-argument-count message is thrown, otherwise it is returned as the
            // result.
            if (numArgs != 3 && numArgs != 2 || String.IsNullOrEmpty(arg))
            {
                if (rethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                else
                    return FormulaErrorStrings[wrong_number_arguments];
            }
            // A lookup value that is already one of the error strings is passed straight through.
            string st = FormulaErrorStringCheck(newArgs[0], FormulaArgumentType.Text);
            if (ErrorStrings.Contains(st))
                return st;
            // Without a third argument the match type stays 1, the ascending approximate mode of
            // the walk below.
            int callType = 1;
            string logicalValue = string.Empty;
            string rangeValue = string.Empty;
            string[] v1Cells = null;
            // The second argument is split at ';' into the pieces of a conditional array, if it is
            // one.
            string[] search_vector = newArgs[1].Split(';');
            if (numArgs == 2 || numArgs == 3)
            {
                // In array mode, when the first piece holds a logical operator, SplitRange
                // separates each piece into range and condition, and each piece with a condition
                // is evaluated to a single value stored at the same index in v1Cells.
                if (IsArrayFormula && (search_vector[0].IndexOfAny(logicalOperators) > -1))
                {
                    v1Cells = (search_vector != null && search_vector.Length > 0) ? new string[search_vector.Length] : null;

                    for (int arg_pos = 0; arg_pos < search_vector.Length; arg_pos++)
                    {
                        this.SplitRange(search_vector[arg_pos], ref rangeValue, ref logicalValue);
                        if (logicalValue != string.Empty)
                        {
                            if (null != v1Cells)
                            {
                                string val = GetValueFromArg(search_vector[arg_pos]).Replace(TIC, string.Empty);
                                v1Cells[arg_pos] = val;
                            }
                        }
                    }
                }
            }
            // newVector is the second argument without tics; it is the range text used below.
            string newVector = newArgs[1].Replace(TIC, string.Empty);

            if (numArgs == 3)
            {
                // Errors in the match-type argument are returned unchanged.
                string st1 = FormulaErrorStringCheck(newArgs[2], FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(st1))
                    return st1;
                double tempResult;
                string operation = GetValueFromArg(newArgs[2]);
                //02Feb2008 - removed the tic
                operation = operation.Replace(TIC, string.Empty);
                // The evaluated match type must parse as an integer: "0" selects exact mode and
                // "-1" descending mode, while text that fails to parse, such as "2.5" or an empty
                // string, falls back to 1.
                callType = double.TryParse(operation, NumberStyles.Integer, null, out tempResult) ? (int)tempResult : 1;

                if (operation.Contains(TIC))
                {
                    if (operation.Contains(TRUEVALUESTR) || operation.Contains(FALSEVALUESTR))
                    {
                        if (rethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException("Passed arguments contains invalid argument");
                        }
                        else
                        {
                            return ErrorStrings[1].ToString();//Name error
                        }
                    }
                }
                // TRUE and FALSE text override the parsed number, mapping to 1 and 0.
                if (operation == FALSEVALUESTR) //"false"
                {
                    callType = 0;
                }
                else if (operation == TRUEVALUESTR) //"True"
                {
                    callType = 1;
                }
                else if (operation.Contains(TIC) && ComputeIsText(operation) == TRUEVALUESTR) // Name error if it has double quotes is invalid for excel
                {
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException("Passed arguments contains invalid argument");
                    }
                    else
                    {
                        return ErrorStrings[1].ToString();//Name error
                    }
                }
            }
            DateTime time;

            //02Feb2008 - introduced to remove the tic
            string Value1 = GetValueFromArg(newArgs[0]).Replace(TIC, string.Empty).ToUpper();


            // The lookup value has already been evaluated, stripped of tics and upper-cased; here
            // a value that is not a number but parses as a date is replaced by its serial date
            // number, so it can be compared with dates held as serial numbers.
            Double val1;
            if (Value1 != null && !Double.TryParse(Value1, out val1) && DateTime.TryParse(Value1, null, DateTimeStyles.None, out time))
                Value1 = GetSerialDateTimeFromDate(time).ToString();

            // A ':' marks the second argument as a range whose two ends are checked for row parts
            // below.
            int colIndex = newVector.IndexOf(":");

            if (colIndex > -1)
            {
                int row1 = RowIndex(newVector.Substring(0, colIndex));
                int row2 = RowIndex(newVector.Substring(colIndex + 1));
                int col1 = ColIndex(newVector.Substring(0, colIndex));
                int col2 = ColIndex(newVector.Substring(colIndex + 1));
                if (this.grid is ISheetData)
                {
                    // With p meaning row1 is -1 and q meaning row2 is -1, the two sides of this
                    // test agree only when p equals q. So a range where exactly one end has a
                    // RowIndex of -1 returns the reference error string, while both or neither
                    // passes.
                    if (!((!row1.Equals(-1) || row2.Equals(-1)).Equals(row1.Equals(-1) || !row2.Equals(-1))))
                    {
                        return ErrorStrings[5].ToString(); //reference error
                    }
                    else
                    {
                        // With a sheet data source, -1 indices are replaced by the sheet's first
                        // or last row and column.
                        if (row1 == -1)
                            row1 = ((ISheetData)this.grid).GetFirstRow();

                        if (col1 == -1)
                            col1 = ((ISheetData)this.grid).GetFirstColumn();

                        if (row2 == -1)
                            row2 = ((ISheetData)this.grid).GetLastRow();

                        if (col2 == -1)
                            col2 = ((ISheetData)this.grid).GetLastColumn();
                    }
                }
            }
            // Array mode with no condition values built: the second argument may hold several
            // tic-delimited arrays with text between them, which are combined element by element.
            if ((IsArrayFormula && v1Cells == null) || (v1Cells != null && v1Cells.Length == 0))
            {

                string ConvertArgToCellValues = string.Empty;
                string ConvertArgToCellValues1 = string.Empty;
                // The marker characters are removed first, and splitting at tics then drops empty
                // pieces; the loop below reads Args as a first array, a second array and the text
                // that follows it.
                newVector = newArgs[1].Replace('\u0092'.ToString(), string.Empty);
                string[] Args = newVector.Split(new string[1] { TIC }, StringSplitOptions.RemoveEmptyEntries);
                if (Args.Length > 1)
                {
                    // Each pass consumes a second array and the piece after it, and only the first
                    // pass also takes its own first array; later passes reuse the previous results
                    // as the first array, so three arrays fold left to right.
                    for (int arg_pos = 0; arg_pos <= Args.Length - 1; arg_pos++)
                    {
                        string[] v1Cells1 = null;
                        if (ConvertArgToCellValues1 == string.Empty)
                        {
                            v1Cells1 = Args[arg_pos++].Replace(TIC, string.Empty).Split(';');
                        }
                        else
                        {
                            v1Cells1 = this.SplitArguments(ConvertArgToCellValues1, ';');
                        }

                        ConvertArgToCellValues1 = string.Empty;
                        string[] v2Cells = Args[arg_pos++].Replace(TIC, string.Empty).Split(';');
                        // Positions covered by both arrays are evaluated as one expression each,
                        // and positions past the shorter array become "#N/A"; three values against
                        // two give two results and one "#N/A".
                        int totalLength = Math.Max(v1Cells1.Length, v2Cells.Length);
                        int newLength = Math.Min(v1Cells1.Length, v2Cells.Length);
                        for (int pos = 0; pos <= totalLength - 1; pos++)
                        {
                            if (pos < newLength)
                            {
                                // Each pair is built into a marker-wrapped expression with "n"
                                // before both operands, followed by the next piece, and evaluated
                                // by GetValueFromArg.
                                ConvertArgToCellValues = GetValueFromArg(('\u0092').ToString() + "n" + v1Cells1[pos] + "n" + v2Cells[pos] + Args[arg_pos] + '\u0092');
                            }
                            else
                            {
                                ConvertArgToCellValues = "#N/A";
                            }
                            ConvertArgToCellValues1 = ConvertArgToCellValues1 + ConvertArgToCellValues + ";";
                        }
                        // Dropping the trailing ';' keeps the next pass or the final split from
                        // seeing an empty item.
                        ConvertArgToCellValues1 = ConvertArgToCellValues1.Remove(ConvertArgToCellValues1.Length - 1);
                    }
                    v1Cells = this.SplitArguments(ConvertArgToCellValues1, ';');
                }
                else
                {
                    // A single piece is used only if it is a range, which is expanded into its
                    // cell references.
                    if (IsRange(this.StripTics(newVector)))
                    {
                        v1Cells = GetCellsFromArgs(this.StripTics(newVector));
                    }
                }
            }
            else
            {
                // Outside that array case, a range is expanded unless condition values were
                // already built.
                if (IsRange(this.StripTics(newVector)))
                {
                    if (v1Cells == null || (v1Cells != null && v1Cells.Length == 0))
                        v1Cells = GetCellsFromArgs(this.StripTics(newVector));
                }
            }

            // Anything else is treated as a literal list and split by SplitArguments.
            if (v1Cells == null)
                v1Cells = SplitArguments(newVector.Replace(TIC, string.Empty));
            // pos1 is the 1-based position being counted, blankCount holds blank cells seen in
            // ascending mode that are not yet added into pos1, and currentCell is the previous
            // value, empty before the first item.
            int pos1 = 1;
            int blankCount = 0;

            string currentCell = string.Empty;


            string v2 = string.Empty;
            foreach (string vValue in v1Cells)
            {
                // Cell references are evaluated. matchType, which is class state rather than a
                // local, records whether the cell held a value, and an equal value only counts as
                // found when it did or, in array mode, when the item is a literal.
                if (IsCellReference(vValue.Replace(TIC, string.Empty)))
                {
                    matchType = false;
                    v2 = GetValueFromArg(vValue).Replace(TIC, string.Empty).ToUpper();

                    if (v2 != string.Empty)
                    {
                        matchType = true;
                    }

                    Double val2;
                    // A referenced value that passes TryParseExactDateTime, is not a number and
                    // parses as a date is turned into its serial number, the same way as the
                    // lookup value.
                    if (TryParseExactDateTime(v2, out time) && v2 != null && !Double.TryParse(v2, out val2) && DateTime.TryParse(v2.Replace(TIC, string.Empty), null, System.Globalization.DateTimeStyles.None, out time))
                        v2 = GetSerialDateTimeFromDate(time).ToString();
                }
                else
                {
                    // Literal items are compared as written, upper-cased and without tics.
                    v2 = vValue.Replace(TIC, string.Empty).ToUpper();
                }
                // Order checks against the previous value run before the match tests. In ascending
                // mode, reaching a value equal to the lookup value that ranks below its
                // predecessor stops with the position stepped back; in descending mode, any value
                // above its predecessor sets -1, which ends as "#N/A".
                if (currentCell != string.Empty)
                {
                    if (callType == 1)
                    {
                        //If-part: to avoid multiple count, we are skipping the count if the value1 exists in the range.
                        //02Feb2008 - removed the tic
                        if (matchCompare(v2, currentCell) < 0 && v2 == Value1)
                        {
                            --pos1;
                            break;
                        }
                    }
                    else if (callType == -1)
                    {
                        //02Feb2008 - removed the tic
                        if (matchCompare(v2, currentCell) > 0)
                        {
                            pos1 = -1;
                            break;
                        }
                    }
                }
                // Check for callType 0 which is Exact Match, or an equal value for callType 1.
                if ((callType == 0 || callType == 1) && (v2 == Value1 && (matchType || IsArrayFormula && !IsCellReference(vValue.Replace(TIC, string.Empty)))))
                    break;

                // This is reached only when the exact-equality break just above did not fire; that
                // break leaves pos1 at the current item for modes 0 and 1. In mode 1 the first
                // item the lookup value ranks below ends the walk one position back: with
                // matchCompare ordering numbers by value, 10;20;30 and 25 reach 3 and end at 2.
                // Mode -1 mirrors this for the first item the lookup value ranks above.
                if (callType == 1 && matchCompare(Value1, v2) < 0)
                {
                    --pos1;
                    break;
                }
                else if (callType == -1 && matchCompare(Value1, v2) > 0)
                {
                    --pos1;
                    break;
                }
                else
                {
                    // Count the blank cell separately, else increment the position.
                    if (callType == 1 && v2 == string.Empty)
                        blankCount++;
                    else
                        pos1++;
                }

                // When a non-blank value follows a blank or starts the list, the blanks counted so
                // far are folded into the position, so blanks still occupy positions; 10, blank,
                // 20 with a lookup value above 20 leaves pos1 at 4 after 20.
                if (currentCell == string.Empty && v2 != string.Empty)
                {
                    pos1 = pos1 + blankCount;
                    blankCount = 0;
                }
                // currentCell keeps the previous value for the order checks of the next item.
                currentCell = v2;
            }

            // If none found, then position is going to be array length + 1, so set it to array length.
            if (callType != 0 && pos1 == (v1Cells.Length + 1))
            {
                // A walk that ends without a break leaves pos1 at length plus one, which in
                // approximate modes means the last item: 40 against 10;20;30 gives 3. In exact
                // mode the position stays out of range and becomes "#N/A".
                pos1 = v1Cells.Length;
            }

            // Blanks counted just before a break at a non-blank value were never folded in, so
            // they are added now.
            if (callType == 1 && v2 != string.Empty && blankCount > 0)
                pos1 += blankCount;

            // This handles trailing blanks: 10;20;blank with 25 ends the walk at 3 with one blank
            // pending, and since 3 plus 1 equals length plus one, the result is 2.
            if (callType == 1 && (pos1 + blankCount) == (v1Cells.Length + 1))
                --pos1;

            // Positions below 1, including the -1 set by a descending-order violation, and
            // positions past the list give "#N/A"; otherwise the position is returned as text.
            if (pos1 <= 0 || pos1 > v1Cells.Length)
                return ("#N/A");
            else
                return pos1.ToString();
        }
        /// <summary>
        /// Builds the result range for the vector form of LOOKUP: a one-row lookup range widens the
        /// result by its column span, and a one-column range extends it down the rows by its
        /// row span. A two-dimensional lookup range leaves the result as given.
        /// </summary>
        private string GetResultRange(string lookupRange, string resultRange, ref bool isRangeModified)
        {
            string resultValue = string.Empty;
            // Getting the Row and Column for Lookup Range.
            int colIndex = lookupRange.IndexOf(":");
            // These are the start and end rows and columns of the lookup range, split at its first
            // ':', so lookupRange must contain ':'.
            int lookupSRow = RowIndex(lookupRange.Substring(0, colIndex));
            int lookupERow = RowIndex(lookupRange.Substring(colIndex + 1));
            int lookupSCol = ColIndex(lookupRange.Substring(0, colIndex));
            int lookupECol = ColIndex(lookupRange.Substring(colIndex + 1));
            int resultSrow = 0;
            int resultScol = 0;
            // A one-row lookup range widens the result to the right by the lookup width minus one:
            // lookup A1:C1 with result A5 gives A5:C5.
            if (lookupSRow == lookupERow)
            {
                resultSrow = RowIndex(resultRange);
                resultScol = ColIndex(resultRange) + (lookupECol - lookupSCol);
            }
            else if (lookupSCol == lookupECol)
            {
                // A one-column lookup range extends the result downward: lookup A1:A4 with result
                // B1 gives B1:B4.
                resultSrow = RowIndex(resultRange) + (lookupERow - lookupSRow);
                resultScol = ColIndex(resultRange);
            }
            else
            {
                // A two-dimensional lookup range returns the result unchanged and leaves
                // isRangeModified as it was.
                return resultRange;
            }
            resultValue = RangeInfo.GetAlphaLabel(resultScol);

            if (resultRange.IndexOf(':') > -1)
            {
                int colIndex1 = resultRange.IndexOf(":");

                resultSrow = RowIndex(resultRange.Substring(0, colIndex1));

                resultValue = resultRange.Substring(0, colIndex1) + ":" + resultValue + resultSrow;
            }
            else
            {
                // A single result cell becomes the start of the new range.
                resultValue = resultRange + ":" + resultValue + resultSrow;
            }
            // The flag tells GetResultVectorValue to search the result values rather than the
            // lookup list.
            isRangeModified = true;
            return resultValue;
        }

        /// <summary>
        /// Scans a lookup expression made of a range and a condition, or of two such parts joined
        /// by a logical operator, and evaluates it cell by cell. seriesValue holds the first part's
        /// per-cell results while textAfterOperation collects the results after an operator, and
        /// only textAfterOperation is returned.
        /// </summary>
        internal string CalculateLookupVector(string lookupRange)
        {
            // Marker characters are removed so only range, condition and operator characters are
            // scanned.
            lookupRange = lookupRange.Replace('\u0092'.ToString(), string.Empty);
            string finalValue = string.Empty;
            string seriesValue = string.Empty;
            string textAfterOperation = string.Empty;

            // Each pass reads one range and one condition starting at i; the inner loops advance i
            // themselves, so branches that stop on a character still to be read step i back before
            // the loop's own increment.
            for (int i = 0; i < lookupRange.Length; i++)
            {
                string range = string.Empty;
                string coditionValue = string.Empty;
                string[] rangeStr = null;
                #region SavingRange

                //Forloop:To Store Range
                //Eg: RangeA1#Cloak! result will be b2;c2;d2;
                if (i + 2 < lookupRange.Length && lookupRange[i + 2] == '!')
                {
                    // When the character two ahead is '!', the range run takes digits, ':', '!'
                    // and letters that IsUpper accepts when they are not directly after a digit,
                    // so in A1B the range ends before B.
                    while (i < lookupRange.Length && (char.IsDigit(lookupRange[i]) || lookupRange[i] == ':' || lookupRange[i] == '!' || (i != 0 && IsUpper(lookupRange[i]) && !char.IsDigit(lookupRange[i - 1])) || (i == 0 && IsUpper(lookupRange[i]))))
                        range = range + lookupRange[i++];

                    #endregion
                    #region SavingCondition

                    //Forloop:To Store Condition
                    //Eg: RangeA1#Cloak! result will be >0
                    while (i < lookupRange.Length && (lookupRange[i] == '"' || char.IsDigit(lookupRange[i]) || char.IsLetter(lookupRange[i])))
                    {
                        if (lookupRange[i].ToString().IndexOfAny(logicalOperators) > -1)
                            break;
                        // The condition run then takes quotes, digits and letters.
                        coditionValue = coditionValue + lookupRange[i++];
                    }
                    #endregion
                }
                // Eg: SUM(A1#.15!,B2,*A3#=2!)
                else
                {
                    #region NormalRange

                    //ForLoop:To Store Normal Range
                    while (i < lookupRange.Length && ((char.IsDigit(lookupRange[i]) || lookupRange[i] == ':' || lookupRange[i] == '!' || (i != 0 && IsUpper(lookupRange[i]) && !char.IsDigit(lookupRange[i - 1])) || (i == 0 && IsUpper(lookupRange[i]))) || IsUpper(lookupRange[i])))
                        range = range + lookupRange[i++];

                    #endregion
                    #region NormalCondition

                    //ForLoop:To Store Normal Condition
                    while (i < lookupRange.Length && ((lookupRange[i] == '"' || char.IsDigit(lookupRange[i]) || char.IsLetter(lookupRange[i])) && (lookupRange[i].ToString().IndexOfAny(logicalOperators) == -1 && !char.IsUpper(lookupRange[i]))))
                        coditionValue = coditionValue + lookupRange[i++];
                    #endregion
                }

                // A non-empty range is expanded into its cell references.
                if (range != string.Empty)
                {
                    rangeStr = GetCellsFromArgs(range);
                }

                #region Checking With Tic

                //If the lookup array contains string with Tic and result array contains Tic
                //Eg: SUM(A1#"fsdf"!,B2,*A3#="sdfsdf"!) or SUM(A1#>"fsdf"!,B2,*A3#</"sdfsdf"!)
                if ((range == string.Empty) && (coditionValue != string.Empty))
                {
                    // A condition with no range before it is kept as finalValue, the left operand
                    // for a later operator.
                    finalValue = coditionValue;
                    i--;
                }
                else
                {
                    if ((range != string.Empty) && (coditionValue != string.Empty) && (seriesValue == string.Empty))
                    {
                        // For the first range with a condition, each cell is joined with the
                        // condition into a marker-wrapped expression, evaluated, and appended to
                        // seriesValue followed by ';'.
                        for (int rowCol = 0; rowCol <= rangeStr.Length - 1; rowCol++)
                        {
                            seriesValue = seriesValue + GetValueFromArg(('\u0092').ToString() + rangeStr[rowCol] + coditionValue + '\u0092');

                            seriesValue = seriesValue + ";";
                        }

                        i--;
                    }
                    else if ((range != string.Empty) && (coditionValue != string.Empty) && (seriesValue != string.Empty))
                    {
                        // A later range with a condition, read when the current character is a
                        // logical operator, is evaluated the same way into textAfterOperation.
                        if (lookupRange[i].ToString().IndexOfAny(logicalOperators) > -1)
                        {
                            int rowCol;
                            for (rowCol = 0; rowCol <= rangeStr.Length - 1; rowCol++)
                            {
                                textAfterOperation = textAfterOperation + GetValueFromArg(('\u0092').ToString() + rangeStr[rowCol] + coditionValue + '\u0092');

                                textAfterOperation = textAfterOperation + ";";
                            }
                            textAfterOperation = textAfterOperation.Remove(textAfterOperation.Length - 1);
                            if (seriesValue != string.Empty && textAfterOperation != string.Empty && lookupRange[i].ToString().IndexOfAny(logicalOperators) > -1)
                            {

                                int col = 0;
                                coditionValue = lookupRange[i].ToString();
                                string[] splitValue = seriesValue.Replace(TIC, string.Empty).Split(';');
                                string[] splitValue1 = textAfterOperation.Split(';');
                                // When both lists have the same length, the first value, the
                                // second value and the operator are joined for each position and
                                // re-evaluated into a new seriesValue; lists of different lengths
                                // are left as they are.
                                if (splitValue.Length == splitValue1.Length)
                                {
                                    seriesValue = string.Empty;
                                    textAfterOperation = string.Empty;
                                    col = 0;
                                    for (; col <= splitValue.Length - 1; col++)
                                    {
                                        if (col + 1 <= splitValue.Length)
                                        {
                                            seriesValue = seriesValue + GetValueFromArg(('\u0092').ToString() + GetValueFromArg(splitValue[col]) + splitValue1[col] + coditionValue + '\u0092') + ";";
                                        }
                                    }
                                }
                            }
                        }
                    }

                    else if ((range == string.Empty) && (coditionValue == string.Empty) && (seriesValue != string.Empty) && textAfterOperation == string.Empty)
                    {
                        // With no new range or condition but a pending series, each series value
                        // is evaluated against finalValue with the current operator into
                        // textAfterOperation.
                        if (lookupRange[i].ToString().IndexOfAny(logicalOperators) > -1)
                        {
                            string[] splitValue = seriesValue.Replace(TIC, string.Empty).Split(';');
                            for (int col = 0; col <= splitValue.Length - 1; col++)
                            {
                                textAfterOperation = textAfterOperation + GetValueFromArg(('\u0092').ToString() + finalValue + "n" + splitValue[col] + lookupRange[i].ToString() + '\u0092') + ";";
                            }
                        }
                    }
                    #endregion

                    #region TrimandReturnValues

                    // Whichever list was built last loses its trailing ';'.
                    if (textAfterOperation != string.Empty)
                        textAfterOperation = textAfterOperation.Remove(textAfterOperation.Length - 1);
                    else
                        seriesValue = seriesValue.Remove(seriesValue.Length - 1);

                    #endregion
                }
            }
            // An expression without a logical operator never fills textAfterOperation, so it
            // returns an empty string.
            return textAfterOperation;
        }
        #endregion
        #region ComputeLookUp


        /// <summary>
        ///    This function is used for both Lookup and Hlookup.
        /// </summary>
        public string ComputeLookUp(string range)
        {
            bool isRangeModified = false;
            string resultValue = string.Empty;
            bool isLookupCachingEnabled = this.IsLookupCachingEnabled();
            bool isOptimizedMatchesEnabled = this.IsOptimizedMatchesEnabled();
            // The lookup tables are created only once caching is enabled.
            if (isLookupCachingEnabled && lookupTables == null)
                lookupTables = new Dictionary<string, LookUps>();

            // The arguments are the lookup value, the lookup vector or array, and an optional
            // result vector.
            string[] newArgs = SplitArgsPreservingQuotedCommas(range);
            //We can't check for ptgint since the cell's value may be string here
            //and maybe a decimal number
            string lookUp = GetValueFromArg(newArgs[0]).Replace(TIC, string.Empty);

            // lookUp, the value sought, has been evaluated, stripped of tics and upper-cased;
            // indexColumn is the lookup range's width and stays 0 until a range sets it.
            int indexColumn = 0;

            // Make it upper case. This fix is required for functions like MATCH
            lookUp = lookUp.Replace(TIC, string.Empty).ToUpper();

            string strCol = string.Empty;

            // A second argument with operator tokens and a ':' is a conditional expression and is
            // kept whole. Otherwise tics are stripped from it, the third argument goes through
            // StripTics0, and quotes are removed for strCol.
            if (newArgs[1].IndexOfAny(tokens) > -1 && newArgs[1].Contains(":"))
                strCol = (newArgs[1]);
            else
            {
                newArgs[1] = newArgs[1].Replace(TIC, string.Empty);
                if (newArgs.Length == 3)
                    newArgs[2] = StripTics0(newArgs[2]);
                strCol = newArgs[1].Replace("\"", string.Empty);
            }

            // A conditional range expression is evaluated by CalculateLookupVector into ';'
            // separated values.
            if (strCol.IndexOfAny(this.tokens) > -1 && strCol.Contains(":"))
                strCol = this.CalculateLookupVector(strCol);

            string lookUpValue = GetValueFromArg(newArgs[0]);

            List<string> lookUpArr = new List<string>();
            List<string> boolArr = new List<string>();

            // Two arguments is the array form, where lookUpArr holds the values searched and
            // boolArr the values returned.
            if (newArgs.Length == 2)
            {
                string[] lookUpArgs = SplitArgsPreservingQuotedCommas(newArgs[1]);

                if (newArgs[1].Contains(";"))
                {
                    // Rows are separated by ';'. One row serves as both lists, two rows give the
                    // lookup row and then the result row, and more rows take each row's first item
                    // as lookup value and its second as result, so each row needs two items.
                    string[] lookupString = SplitArguments(newArgs[1], ';');
                    if (lookupString.Length == 1)
                    {
                        string[] lookupArray = SplitArgsPreservingQuotedCommas((lookupString[0]).ToUpper());
                        foreach (string lookValue in lookupArray)
                        {
                            lookUpArr.Add(GetValueFromArg(lookValue).ToUpper());
                            boolArr.Add(GetValueFromArg(lookValue).ToUpper());
                        }
                    }
                    else if (lookupString.Length == 2)
                    {
                        string[] lookupArray = SplitArgsPreservingQuotedCommas((lookupString[0]).ToUpper());
                        string[] boolDataArray = SplitArgsPreservingQuotedCommas((lookupString[1]).ToUpper());
                        foreach (string lookValue in lookupArray)
                        {
                            lookUpArr.Add(GetValueFromArg(lookValue).ToUpper());
                        }
                        foreach (string boolValue in boolDataArray)
                        {
                            boolArr.Add(GetValueFromArg(boolValue).ToUpper());
                        }
                    }
                    else
                    {
                        for (int i = 0; i < lookupString.Length; i++)
                        {
                            string[] val2 = SplitArgsPreservingQuotedCommas(lookupString[i].ToUpper());
                            lookUpArr.Add(GetValueFromArg(val2[0]).ToUpper());
                            boolArr.Add(GetValueFromArg(val2[1]).ToUpper());

                        }
                    }
                }
                else if (newArgs[1].IndexOf(':') > -1)
                {
                    // A range supplies each cell's upper-cased value to both lists.
                    foreach (string item in GetCellsFromArgs(newArgs[1]))
                    {
                        lookUpArr.Add(GetValueFromArg(item).ToUpper());
                        boolArr.Add(GetValueFromArg(item).ToUpper());
                    }
                }
                else
                {
                    // A plain comma list supplies both lists the same way.
                    string[] lookUpArgs1 = SplitArgsPreservingQuotedCommas(newArgs[1].ToUpper());
                    foreach (string item in lookUpArgs1)
                    {
                        lookUpArr.Add(GetValueFromArg(item).ToUpper());
                        boolArr.Add(GetValueFromArg(item).ToUpper());
                    }
                }
            }
            else if (newArgs.Length == 3)
            {
                // For three arguments with a range, indexColumn is its column count whatever the
                // order of its ends, so A1:C5 or C1:A5 gives 3.
                if (strCol.IndexOf(':') > -1)
                {
                    int commaindex = strCol.IndexOf(':');
                    int intialvalue = ColIndex(strCol.Substring(0, commaindex));
                    int finalvalue = ColIndex(strCol.Substring(commaindex + 1, strCol.Length - commaindex - 1));

                    if (finalvalue > intialvalue)
                        indexColumn = finalvalue - intialvalue + 1;
                    else
                        indexColumn = intialvalue - finalvalue + 1;
                    foreach (string item in GetCellsFromArgs(strCol))
                    {
                        try
                        {
                            lookUpArr.Add(GetValueFromArg(item));
                        }
                        catch
                        {
                            this.ExceptionThrown = true;
                            if (rethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(ErrorStrings[0].ToString());
                            }

                            return ErrorStrings[0].ToString();
                        }

                    }
                }
                else
                {
                    // Without a range, the lookup values come from the ';' list produced above or
                    // from the comma-separated second argument.
                    string[] lookUpArgs = null;
                    if (strCol.Contains(";"))
                        lookUpArgs = SplitArguments(strCol, ';');
                    else
                        lookUpArgs = SplitArgsPreservingQuotedCommas(newArgs[1]);
                    foreach (string item in lookUpArgs)
                    {
                        try
                        {
                            lookUpArr.Add(GetValueFromArg(item));
                        }
                        catch
                        {
                            this.ExceptionThrown = true;
                            if (rethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(ErrorStrings[0].ToString());
                            }

                            return ErrorStrings[0].ToString();
                        }

                    }
                }
            }

            string resArg = string.Empty;
            if (newArgs.Length == 3)
            {
                resArg = newArgs[2];
            }

            // The result range is rebuilt by GetResultRange when the lookup text has ':' and the
            // result does not, or when the result has no tokens and fewer cells than the lookup
            // range. Otherwise isRangeModified is set only in the two-argument form, and a
            // three-argument call uses indexColumn 1 so positions map one to one.
            if (strCol.IndexOf(':') > -1 && resArg.IndexOf(':') == -1 || (resArg.IndexOfAny(tokens) == -1 && IsRange(newArgs[1]) && GetCellsFromArgs(newArgs[1]).Length > GetCellsFromArgs(newArgs[2]).Length))
            {
                resArg = GetResultRange(strCol, resArg, ref isRangeModified);
            }
            else
            {
                isRangeModified = newArgs.Length != 3;
                if (!isRangeModified)
                    indexColumn = 1;
            }


            // An unquoted result argument that mixes a range with operator tokens is scanned piece
            // by piece. Range pieces are looked up through GetResultVectorValue and appended after
            // "n", other pieces are appended and recomputed with ComputedValue, and an operator
            // after a digit is folded in the same way.
            if (!resArg.StartsWith(TIC) && !resArg.EndsWith(TIC) && resArg.Contains(":") && resArg.IndexOfAny(this.tokens) > -1)
            {
                string values = string.Empty;
                resArg = resArg.Replace('\u0092'.ToString(), string.Empty);
                for (int i = 0; i <= resArg.Length; i++)
                {
                    string rangeValue = string.Empty;
                    string sheetName = string.Empty;
                    // The inner loops leave i on the next unread character, so it is stepped back
                    // before the for loop advances it again.
                    if (i > 0)
                        i--;
                    if (resArg[i].ToString().Contains("!"))
                    {
                        // A piece starting with '!' begins a sheet prefix, read up to the first
                        // letter.
                        while (i < resArg.Length && !char.IsLetter(resArg[i]))
                            sheetName = sheetName + resArg[i++];
                    }
                    // The range text runs until '!' or a digit directly followed by a letter, and
                    // that digit is then included.
                    while (i != resArg.Length && (resArg[i] != '!' && (!char.IsNumber(resArg[i]) || i + 1 == resArg.Length || !char.IsLetter(resArg[i + 1]))))
                        rangeValue = rangeValue + resArg[i++];
                    if (i != resArg.Length)
                    {
                        if (char.IsNumber(resArg[i]))
                            rangeValue = rangeValue + resArg[i++];
                    }
                    if (rangeValue.IndexOf(':') > -1)
                    {
                        if (!rangeValue.StartsWith('!'.ToString()))
                        {
                            values = values + "n" + (GetResultVectorValue(sheetName + rangeValue, lookUp, ref isRangeModified, indexColumn, newArgs, lookUpArr));
                        }
                        else
                        {
                            values = ComputedValue((values + rangeValue));
                        }
                    }
                    else
                        values = ComputedValue((values + rangeValue));
                    // for the case if ; is none and operator is Multiple

                    if (!(i == resArg.Length))
                    {
                        if (char.IsNumber(resArg[i - 1]))
                        {
                            if (resArg[i].ToString().IndexOfAny(this.tokens) > -1)
                            {
                                values = ComputedValue(values + resArg[i++]);
                            }
                        }
                    }
                }
                resultValue = values;
            }
            else
            {
                // Otherwise, a two-argument call without a range returns values from its own list.
                if (newArgs.Length == 2 && newArgs[1].IndexOf(':') == -1)
                    resArg = newArgs[1];
                else if (newArgs.Length == 2)
                {
                    // For a two-argument range, indexColumn is its width. When the range spans
                    // several rows and columns and holds the lookup value exactly, results come
                    // from its last column, so A1:C5 gives C1:C5.
                    int lookUpColIndex = newArgs[1].IndexOf(':');
                    int lookUpScolIndex = ColIndex(newArgs[1].Substring(0, lookUpColIndex));
                    int lookUpSrowIndex = RowIndex(newArgs[1].Substring(0, lookUpColIndex));
                    int lookUpEcolIndex = ColIndex(newArgs[1].Substring(lookUpColIndex + 1, newArgs[1].Length - lookUpColIndex - 1));
                    if (lookUpEcolIndex > lookUpScolIndex)
                        indexColumn = lookUpEcolIndex - lookUpScolIndex + 1;
                    else
                        indexColumn = lookUpScolIndex - lookUpEcolIndex + 1;
                    int lookUpErowIndex = RowIndex(newArgs[1].Substring(lookUpColIndex + 1));
                    if (lookUpEcolIndex > lookUpScolIndex && lookUpErowIndex > lookUpSrowIndex && lookUpArr.Contains(lookUp))
                        resArg = RangeInfo.GetAlphaLabel(lookUpEcolIndex) + lookUpSrowIndex.ToString() + ":" + newArgs[1].Substring(lookUpColIndex + 1, newArgs[1].Length - lookUpColIndex - 1);
                    else
                        resArg = newArgs[1];
                }
                // GetResultVectorValue finds the match and returns the chosen result value.
                resultValue = GetResultVectorValue(resArg, lookUp, ref isRangeModified, indexColumn, newArgs, lookUpArr);
            }
            return resultValue;
        }
        #endregion
        /// <summary>
        /// Finds lookUp in cellValue, the lookup values, or in the result values when
        /// isRangeModified is set, and returns the matching result value. index is the lookup width
        /// used to turn a flat position into a result position, and s holds the caller's arguments.
        /// </summary>
        private string GetResultVectorValue(string resultVal, string lookUp, ref bool isRangeModified, int index, string[] s, List<string> cellValue)
        {
            List<string> resultArray = new List<string>();
            string lookupValue = string.Empty;
            if (resultVal.IndexOf(':') > -1)
            {
                // Result values come from the cells of a range or from a comma list; an evaluation
                // failure sets ExceptionThrown and either throws or returns ErrorStrings[0].
                foreach (string item in GetCellsFromArgs(resultVal))
                {
                    try
                    {
                        resultArray.Add(GetValueFromArg(item));
                    }
                    catch
                    {
                        this.ExceptionThrown = true;
                        if (rethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(ErrorStrings[0].ToString());
                        }

                        return ErrorStrings[0].ToString();
                    }

                }
            }
            else
            {
                string[] lookUpArgs = SplitArgsPreservingQuotedCommas(resultVal);
                foreach (string item in lookUpArgs)
                {
                    try
                    {
                        resultArray.Add(GetValueFromArg(item));
                    }
                    catch
                    {
                        this.ExceptionThrown = true;
                        if (rethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(ErrorStrings[0].ToString());
                        }

                        return ErrorStrings[0].ToString();
                    }

                }
            }

            // There is no exact match in the three-argument form whenever lookUp is missing from
            // the lookup values, and in the two-argument form only when it is missing from the
            // result values too; the nearest lower value is then sought.
            if (!cellValue.Contains(lookUp) && (s.Length == 3 || !resultArray.Contains(lookUp)))
            {
                // nextValue starts at the first lookup value, so cellValue must not be empty;
                // candidateCount counts accepted candidates and match keeps the position of the
                // last one.
                string nextValue = cellValue[0];
                int candidateCount = 0, match = 0;
                if (!isRangeModified)
                {
                    for (int i = 0; i < cellValue.Count; i++)
                    {
                        double lookupnumVal = 0;
                        double cellnumVal = 0;

                        // A numeric lookup accepts every numeric item not above it and keeps the
                        // last without stopping early, so 25 against 10;20;30 accepts 10 and 20
                        // and leaves match at 1. Non-numeric items are skipped.
                        if (Double.TryParse(lookUp, out lookupnumVal))
                        {
                            if (Double.TryParse(cellValue[i], out cellnumVal))
                            {
                                if (lookupnumVal >= cellnumVal)
                                {
                                    nextValue = cellValue[i];
                                    match = i;
                                    candidateCount++;
                                }
                            }
                        }
                        else if (((cellValue[i]).CompareTo(nextValue) == 1 && (lookUp.CompareTo(cellValue[i]) == 1) && (nextValue.CompareTo(lookUp) == 1)) || (lookUp.CompareTo(cellValue[i]) == 1))
                        {
                            // A text lookup accepts each item that CompareTo places before it, and
                            // once one is accepted, the first item not before it ends the scan.
                            if (((cellValue[i].CompareTo(nextValue) == 1 && (lookUp.CompareTo(cellValue[i])) == 1 && (nextValue.CompareTo(lookUp) == 1)) || (lookUp.CompareTo(cellValue[i]) == 1)))
                            {
                                nextValue = cellValue[i];
                                match = i;
                                candidateCount++;
                            }
                        }
                        else
                        {
                            if (candidateCount != 0)
                                break;
                        }
                    }
                }
                else
                {
                    // When the result values are searched, only a numeric lookup can produce a
                    // candidate, so a text lookup ends with ErrorStrings[0].
                    for (int i = 0; i < resultArray.Count; i++)
                    {
                        double lookupnumVal1 = 0;
                        double cellnumVal1 = 0;

                        if (Double.TryParse(lookUp, out lookupnumVal1))
                        {
                            if (Double.TryParse(resultArray[i], out cellnumVal1))
                            {
                                if (lookupnumVal1 >= cellnumVal1)
                                {
                                    nextValue = resultArray[i];
                                    candidateCount++;
                                }
                            }
                        }
                        else
                        {
                            if (candidateCount != 0)
                                break;
                        }
                    }
                }
                // No candidate gives ErrorStrings[0]. In the three-argument form without a rebuilt
                // range, the result is resultArray at match divided by the lookup width, so
                // position 7 with width 3 reads entry 2.
                if (candidateCount == 0)
                    return ErrorStrings[0].ToString();
                // In the three-argument form the result comes from the result vector at the match.
                if (!isRangeModified && s.Length == 3)
                    return resultArray[match / index];
                // Otherwise the accepted candidate value itself is the result.
                return nextValue;
            }
            int count = 0;
            int lookupIndex = 0;

            // This is an exact match with a positional result: a three-argument call with a range
            // result, or a two-argument call whose lookup list is longer than its result list and
            // holds the value. The index of the first equal entry comes from the lookup values, or
            // from the result values when the range was rebuilt, and stays 0 if nothing is equal.
            if ((s.Length == 3 && s[2].IndexOf(':') > -1) || ((s.Length == 2 && cellValue.Count > resultArray.Count && cellValue.Contains(lookUp))))
            {

                if (!isRangeModified)
                {
                    for (int i = 0; i < cellValue.Count; i++)
                    {
                        if (cellValue[i] == lookUp)
                        {

                            lookupIndex = cellValue.IndexOf(lookUp);
                            break;
                        }
                    }

                }
                else
                {
                    for (int i = 0; i < resultArray.Count; i++)
                    {
                        if (resultArray[i] == lookUp)
                        {

                            lookupIndex = resultArray.IndexOf(lookUp);
                            break;
                        }
                    }
                }
                if (!isRangeModified)
                {
                    // Dividing by the width turns a position in a two-dimensional lookup into a
                    // result row.
                    lookupValue = resultArray[(lookupIndex / index)];
                }
                else
                {
                    lookupValue = resultArray[(lookupIndex)];
                }
            }
            else
            {
                // Otherwise the run of equal lookup values starting at the first one is measured,
                // and the result at its last position is returned; A;B;B;C with B gives index 1
                // and count 2, so entry 2. The index parameter is reused to hold that position.
                for (int i = 0; i < cellValue.Count; i++)
                {
                    if (cellValue[i] == lookUp)
                    {
                        index = cellValue.IndexOf(lookUp);
                        count++;
                    }
                    else
                    {
                        if (count != 0)
                            break;
                    }
                }
                lookupValue = resultArray[index + count - 1];
            }
            // Clearing the caller's flag means later pieces in ComputeLookUp's scan of a compound
            // result search the lookup values.
            isRangeModified = false;
            return lookupValue;
        }

        /// <summary>
        /// Reports whether any cell of a range argument has a value that equals lookUp once
        /// upper-cased. lookUp is compared as given, so it must already be upper-case to match, and
        /// a non-range argument gives false.
        /// </summary>
        private bool FindExactMatch(string arg, string lookUp)
        {
            if (this.IsRange(arg))
            {
                string[] values = this.GetCellsFromArgs(arg);
                foreach (string value in values)
                {
                    if (this.GetValueFromArg(value).ToUpper() == lookUp)
                        return true;
                }
            }
            return false;
        }
    }
}
