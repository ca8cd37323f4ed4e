/*
 * Evaluates parsed formulas and keeps dependent cells current for CalcEngine. ComputeFormula
 * checks for circular references before passing a parsed formula to ComputedValue.
 * ComputeInteriorFunctions and the two IF helpers reduce nested calls in place by splicing each
 * result back into the formula text. When a grid reports a change, grid_ValueChanged parses and
 * computes formula cells into FormulaInfoTable, writes the value back with IgnoreValueChanged
 * raised so that write does not re-enter the handler, and calls Refresh when the cell has
 * dependents. Refresh walks DependentCells recursively, using calcID stamps and refreshedCells to
 * avoid repeated work. PullUpdatedValue computes one cell on demand, switching the shared grid and
 * cell fields to the target sheet and restoring them afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Globalization;
namespace Syncfusion.Calculate
{
	/// <summary>
    /// To handle the calculation process which calculates the value for each cell value.
	/// </summary>
    public partial class CalcEngine : IDisposable
    {
        /// <summary>
        /// Reads a cell or range token starting at i and advances i past it, so the caller's cursor
        /// ends on the first character after the token. It gathers uppercase letters and spaces,
        /// then digits. With range operands it continues through ':' to the end cell. The pending
        /// sheet prefix is applied and then cleared through the ref parameter. For example, with
        /// sheet "!2!" and formula text "B12+1" at i = 0, the result is "!2!B12" and i stops at
        /// '+'.
        /// </summary>
        private string ProcessUpperCase(ref string formula, ref int i, ref string sheet)
        {
            //Process the resultant token
            string resultant = string.Empty;
            // 32 is the space character, so uppercase letters with spaces between them are
            // gathered into one token; a lowercase letter or any other character ends the run.
            while (i < formula.Length && (char.IsUpper(formula[i]) || formula[i] == 32)) //gather all in order to do lookup later
            {
                resultant += formula[i++].ToString();
            }

            //Store digits as well as of that of an alphabetical cell expression
            while (i < formula.Length && char.IsDigit(formula[i]))
            {
                resultant += formula[i++].ToString();
            }
            // The range branch runs only when supportRangeOperands is set and the start cell is
            // followed directly by ':'; otherwise the token is a single cell and only the sheet
            // prefix is added.
            if (supportRangeOperands && i < formula.Length && formula[i] == ':')
            {
                //Range Reference: eg. ;A1!B5
                resultant += formula[i++].ToString();
                // A sheet token written between two '!' marks after the colon is copied whole,
                // both marks included; if no closing '!' follows, the scan simply stops at the end
                // of the formula.
                if (i < formula.Length && formula[i] == '!')
                {
                    resultant += formula[i++].ToString();
                    while (i < formula.Length && formula[i] != '!')
                    {
                        resultant += formula[i++].ToString();
                    }
                    if (i < formula.Length)
                    {
                        resultant += formula[i++].ToString();
                    }
                }

                while (i < formula.Length && char.IsUpper(formula[i]))
                {
                    resultant += formula[i++].ToString();
                }

                while (i < formula.Length && char.IsDigit(formula[i]))
                {
                    resultant += formula[i++].ToString();
                }

                // Three outcomes. In area calculations the whole range text keeps the sheet
                // prefix. If GetCellFrom yields one of the ErrorStrings, that error replaces the
                // token and the prefix is dropped. Otherwise the prefix is put in front of
                // GetCellFrom's result.
                if (IsAreaCalculation)
                {
                    resultant = sheet + resultant;
                }
                else if (ErrorStrings.Contains(GetCellFrom(resultant)))
                {
                    resultant = GetCellFrom(resultant);
                }
                else
                {
                    resultant = sheet + GetCellFrom(resultant);
                }

                // Clearing sheet here and in the other branch makes the prefix apply to this one
                // token only; the next token read by the caller starts with no sheet unless one is
                // set again.
                sheet = string.Empty;
            }
            else
            {
                resultant = sheet + resultant;
                sheet = string.Empty;
            }

            return resultant;
        }

        /// <summary>
        /// Evaluates every IF call marked by IFMarker through the library IF function. The whole
        /// argument text is handed over at once, so all arguments reach that function together.
        /// Each result is marked up and spliced over the call, and the search resumes at the same
        /// position, which now holds the text after the replaced call. The loop ends when no marker
        /// remains or no matching bracket is found.
        /// </summary>
        private void ComputeEnsureIFCall(ref string formula)
        {
            int pos = 0;
            int closeParenthesis = -1;
            do
            {
                if (pos < formula.Length)
                {
                    pos = formula.IndexOf(IFMarker, pos);
                    if (pos > -1)
                    {
                        // The substring arithmetic below treats closeParenthesis as the offset of
                        // the closing bracket from pos, not as an index into the whole formula.
                        closeParenthesis = MatchingRightBracket(formula.Substring(pos));
                        if (closeParenthesis > -1)
                        {
                            LibraryFunction value = (LibraryFunction)LibraryFunctions["IF"];
                            string intermediate = string.Empty;
                            try
                            {
                                // For a marker of length m at pos 0 followed by "a,b,c)+1",
                                // closeParenthesis is m + 5, so the argument text is Substring(m,
                                // 5) = "a,b,c" and the tail kept below is "+1".
                                intermediate = value(formula.Substring(pos + IFMarker.Length, closeParenthesis - IFMarker.Length));
                            }
                            catch (Exception err)
                            {
                                // With rethrowing off, the exception is only recorded in
                                // ExceptionThrown; intermediate stays empty and the call is still
                                // spliced out below, after markup.
                                ExceptionThrown = true;
                                if (RethrowLibraryComputationExceptions)
                                {
                                    libraryComputationException = err;
                                    throw err;
                                }
                            }
                            MarkupResultToIncludeInFormula(ref intermediate);
                            string tail = string.Empty;
                            if (pos + closeParenthesis + 1 < formula.Length)
                            {
                                tail = formula.Substring(pos + closeParenthesis + 1);
                            }
                            // The call text from the marker through its closing bracket is
                            // replaced by the marked-up result, so the next IndexOf cannot find
                            // this call again.
                            formula = formula.Substring(0, pos) + intermediate + tail;
                        }
                    }
                }
            }
            while (formula.Contains(IFMarker) && closeParenthesis > -1);
        }

        /// <summary>
        /// Evaluates IF calls so that only the chosen branch is computed. The condition is
        /// evaluated first; then only the second or the third argument goes through
        /// GetValueFromArg, never both. When the marker is not at the start of the formula, the
        /// interior functions of the whole formula are reduced first. The result is spliced over
        /// the call in the same way as ComputeEnsureIFCall does it.
        /// </summary>
        private void ComputeShortCircuitIFFormula(ref string formula)
        {
            int pos = 0;
            int closeParenthesis = -1;
            do
            {
                if (pos < formula.Length)
                {
                    pos = formula.IndexOf(IFMarker, pos);
                    if (pos > -1)
                    {
                        // A marker past position 0 makes the whole formula go through
                        // ComputeInteriorFunctions. closeParenthesis is left at its earlier value,
                        // so on a first pass it is still -1, the splice block below is skipped,
                        // and the outer loop ends.
                        if (pos != 0)
                        {
                            formula = ComputeInteriorFunctions(formula);
                        }
                        else
                        {
                            closeParenthesis = MatchingRightBracket(formula.Substring(pos));
                        }

                        if (closeParenthesis > -1)
                        {
                            string intermediate = string.Empty;
                            int nextPos = formula.IndexOf(IFMarker, closeParenthesis);
                            try
                            {
                                do
                                {
                                    // Each pass starts the separator scan at the marker.
                                    // FindNextSeparator moves closeParenthesis forward, and the
                                    // argument text taken next runs from after the marker up to
                                    // one character before that point.
                                    closeParenthesis = pos;
                                    // Strings taken out of the formula by SaveStrings are put back
                                    // into each argument by SetStrings further down, so the
                                    // separator scans here work on the formula without them.
                                    Dictionary<object, object> savedStrings = SaveStrings(ref formula);
                                    FindNextSeparator(formula, ref closeParenthesis);
                                    string args = formula.Substring(pos + IFMarker.Length, closeParenthesis - IFMarker.Length - 1);
                                    string argsIniial = args;
                                    List<string> argList = new List<string>();
                                    int Tempi = 0;
                                    // Splits the argument text at each separator FindNextSeparator
                                    // reports. Each found piece is added and cut off the front,
                                    // and Tempi restarts at 0 for the rest; a final piece without
                                    // a following separator is added through the else branch.
                                    while (Tempi < args.Length)
                                    {
                                        if (FindNextSeparator(args, ref Tempi))
                                        {
                                            argList.Add(args.Substring(0, Tempi));
                                            args = args.Substring(Tempi + 1);
                                            Tempi = 0;
                                        }
                                        else if (Tempi > 0)
                                        {
                                            argList.Add(args.Substring(0, Tempi));
                                        }
                                    }
                                    string arrayStrings = string.Empty;
                                    if (savedStrings != null && savedStrings.Count > 0)
                                    {
                                        List<string> newArgList = new List<string>();
                                        int idx = 0;
                                        foreach (string s in argList)
                                        {
                                            string s1 = s;
                                            SetStrings(ref s1, savedStrings);
                                            // For array formulas the restored arguments are also
                                            // joined again with commas, in order, for the array
                                            // branch below; three arguments x, y and z give
                                            // "x,y,z".
                                            if (IsArrayFormula)
                                            {
                                                if (idx < argList.Count - 1)
                                                {
                                                    arrayStrings = arrayStrings + s1 + ",";
                                                }
                                                else
                                                {
                                                    arrayStrings = arrayStrings + s1;
                                                }
                                                idx++;
                                            }
                                            newArgList.Add(s1);
                                        }

                                        argList = newArgList;
                                    }

                                    double dResult = 0;

                                    // An empty argument list always makes both IndexOf lookups
                                    // return -1, so this branch either throws the requires-3-args
                                    // error or records its text as the result.
                                    if (argList.Count == 0)
                                    {
                                        if (argList.IndexOf(":") == -1 || argList.IndexOf(parseArgumentSeparator.ToString()) == -1)
                                        {
                                            if (RethrowLibraryComputationExceptions)
                                            {
                                                throw new ArgumentException(FormulaErrorStrings[requires_3_args]);
                                            }
                                            else
                                            {
                                                intermediate = FormulaErrorStrings[requires_3_args];
                                            }
                                        }
                                    }

                                    // A condition that does not parse as a number is checked
                                    // twice. An ErrorStrings value is passed on as the result.
                                    // Quoted text is then rejected with the error at index 1 of
                                    // ErrorStrings, or by throwing.
                                    if (!double.TryParse(argList[0], out dResult))
                                    {
                                        if (ErrorStrings.Contains(argList[0]))
                                        {
                                            if (RethrowLibraryComputationExceptions)
                                            {
                                                throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                                            }
                                            else
                                            {
                                                intermediate = argList[0];
                                            }
                                        }

                                        bool result;
                                        // By operator precedence this condition holds when the
                                        // argument starts with TIC and either is a cell reference
                                        // or, once its TIC characters are removed, does not parse
                                        // as a bool.
                                        if (!IsCellReference(argList[0])
                                            && !bool.TryParse(argList[0].Replace(TIC, string.Empty), out result)
                                            && argList[0].StartsWith(TIC) || IsCellReference(argList[0]) && argList[0].StartsWith(TIC))
                                        {
                                            if (RethrowLibraryComputationExceptions)
                                            {
                                                throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                                            }
                                            else
                                            {
                                                intermediate = ErrorStrings[1].ToString();
                                            }
                                        }
                                    }

                                    // An array formula whose condition is a range is handed to
                                    // ArrayParser as a whole, using the comma-joined restored
                                    // arguments built above, instead of being evaluated branch by
                                    // branch here.
                                    if (IsArrayFormula && (argList[0].IndexOf(':') > -1 && IsRange(argList[0])))
                                    {
                                        intermediate = ArrayParser.ComputeInteriorFunction(arrayStrings, "IF", computeFunctionLevel);
                                    }
                                    else if (argList.Count == 2 || argList.Count == 3)
                                    {
                                        // A condition containing an INDEX call sets
                                        // isIndexInteriorFormula and pins hitCount to the current
                                        // computedValueLevel while the condition is evaluated. The
                                        // flag is cleared afterwards if hitCount still equals that
                                        // level.
                                        if (argList[0].Contains("qINDEX"))
                                        {
                                            isIndexInteriorFormula = true;
                                            hitCount = computedValueLevel;
                                        }
                                        // Only the condition is evaluated here. If it yields an
                                        // error string, that error becomes the result and Error
                                        // stops the third argument from being evaluated.
                                        string p1 = GetValueFromArg(argList[0]);
                                        bool Error = false;
                                        if (ErrorStrings.Contains(p1))
                                        {
                                            if (RethrowLibraryComputationExceptions)
                                            {
                                                throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                                            }
                                            else
                                            {
                                                intermediate = p1;
                                            }

                                            Error = true;
                                        }
                                        if (hitCount == computedValueLevel)
                                        {
                                            isIndexInteriorFormula = false;
                                        }
                                        // The condition is true when it equals TRUEVALUESTR or
                                        // parses, in any number style of the current culture, to a
                                        // nonzero value. "2" and "-0.5" are true, "0" is false,
                                        // and other text falls to the else branch.
                                        if (p1 == TRUEVALUESTR || (double.TryParse(p1, NumberStyles.Any, null, out dResult) && dResult != 0))
                                        {
                                            // True branch: only the second argument is evaluated.
                                            // An empty result with TreatStringsAsZero set is
                                            // replaced by "0" when the referenced cell holds
                                            // nothing. A quoted literal that is not a cell
                                            // reference loses one TIC at each end through the
                                            // regex.
                                            intermediate = GetValueFromArg(argList[1]);
                                            if (string.IsNullOrEmpty(intermediate) && TreatStringsAsZero)
                                            {
                                                intermediate = GetExactResultsFromCellReference(argList[1], intermediate);
                                            }
                                            //To fix the issue of quote removal for string values
                                            else if (!string.IsNullOrEmpty(intermediate) && intermediate[0] == TIC[0] && !IsCellReference(argList[1]))
                                                intermediate = Regex.Replace(intermediate, "^\"|\"$", "");
                                        }
                                        else
                                        {
                                            // With exactly two arguments, a false condition (the
                                            // FALSE text, even when quoted, or a numeric zero)
                                            // yields FALSEVALUESTR, because there is no third
                                            // argument to evaluate.
                                            if (argList.Count == 2 && (p1.Replace(TIC, string.Empty).ToUpper().Equals(FALSEVALUESTR) || (double.TryParse(p1, NumberStyles.Any, null, out dResult) && dResult == 0)))
                                            {
                                                intermediate = FALSEVALUESTR;
                                            }
                                            else if (!Error)
                                            {
                                                // Otherwise only the third argument is evaluated,
                                                // with the same empty-to-zero and quote-stripping
                                                // rules as the true branch.
                                                intermediate = GetValueFromArg(argList[2]);
                                                if (string.IsNullOrEmpty(intermediate) && TreatStringsAsZero)
                                                {
                                                    intermediate = GetExactResultsFromCellReference(argList[2], intermediate);
                                                }
                                                //To fix the issue of quote removal for string values
                                                else if (!string.IsNullOrEmpty(intermediate) && intermediate[0] == TIC[0] && !IsCellReference(argList[2]))
                                                {
                                                    intermediate = argList.Count == 3 ? intermediate : FALSEVALUESTR;
                                                    intermediate = Regex.Replace(intermediate, "^\"|\"$", "");
                                                }
                                            }
                                        }
                                        Error = false;
                                    }
                                    else
                                    {
                                        // Any argument count other than 2 or 3, outside the array
                                        // case, gives the requires-3-args error text, or throws
                                        // when rethrowing is enabled.
                                        if (rethrowLibraryComputationExceptions)
                                        {
                                            throw new ArgumentException(FormulaErrorStrings[requires_3_args]);
                                        }
                                        else
                                        {
                                            intermediate = FormulaErrorStrings[requires_3_args];
                                        }
                                    }

                                    // The inner loop repeats while another marker lies at or after
                                    // closeParenthesis.
                                    nextPos = formula.IndexOf(IFMarker, closeParenthesis);
                                }
                                while (formula.Contains(IFMarker) && nextPos > -1);
                            }
                            catch (Exception err)
                            {
                                ExceptionThrown = true;
                                if (RethrowLibraryComputationExceptions)
                                {
                                    libraryComputationException = err;
                                    throw err;
                                }
                            }
                            // As in ComputeEnsureIFCall, the marked-up result replaces the text
                            // from pos through pos + closeParenthesis; a failure with rethrowing
                            // off leaves intermediate as set so far.
                            MarkupResultToIncludeInFormula(ref intermediate);
                            string tail = string.Empty;
                            if (pos + closeParenthesis + 1 < formula.Length)
                            {
                                tail = formula.Substring(pos + closeParenthesis + 1);
                            }
                            formula = formula.Substring(0, pos) + intermediate + tail;
                        }
                    }
                }
            }
            while (formula.Contains(IFMarker) && closeParenthesis > -1);
        }

        /// <summary>
        /// It will return the formula to get exact result.
        /// </summary>
        /// <param name="cellReference">The cell reference to appended with formula name.</param>
        /// <param name="result">The result to be processed.</param>
        internal string GetExactResultsFromCellReference(string cellReference, string result)
        {
            string refCell = string.Empty;
            if(!cellReference.StartsWith('!'.ToString()))
            {
                int id = GetSheetID(grid);
                string cellToken = "!" + id.ToString() + "!";

                refCell = cellToken + cellReference;
            }
            else
            {
                refCell = cellReference;
            }

            int row =  RowIndex(refCell);
            int col =  ColIndex(refCell);

            string value = string.Empty;
            // A formula stored in FormulaInfoTable takes precedence, and its formula text rather
            // than its value is tested; only cells without an entry are read from the grid.
            FormulaInfo calculatedFormula = FormulaInfoTable.ContainsKey(refCell) ? FormulaInfoTable[refCell] as FormulaInfo : null;
            if (calculatedFormula != null)
                value = calculatedFormula.FormulaText;
            else
                value = grid.GetValueRowCol(row, col).ToString();

            if (string.IsNullOrEmpty(value))
                return "0";

            return result;
        }

        /// <summary>
        /// Repeatedly evaluates the last function call found by FindLastqNotInBrackets and splices
        /// its value back into the formula text, rescanning after each splice. The loop runs only
        /// while that position is above 0, so a call starting at index 0 is left for the caller.
        /// Context flags such as exteriorFormula, isIndexInteriorFormula and vlookupInsideIFFormula
        /// are set from the enclosing call so that ComputedValue can take them into account.
        /// </summary>
        internal string ComputeInteriorFunctions(string formula)
        {
            if (TextIsEmpty(formula))
            {
                return formula;
            }

            try
            {
                // computeFunctionLevel counts nested entries into this method; the finally block
                // undoes the increment even on failure, and vlookupInsideIFFormula is reset only
                // once the outermost level returns.
                computeFunctionLevel++;
                int pos = formula.Length;
                pos = FindLastqNotInBrackets(formula);
                while (pos > 0)
                {
                    // The call text runs from pos to the first right bracket after it, inclusive.
                    // If no right bracket follows, the whole method returns the bad-formula error
                    // text.
                    int endRPar = formula.Substring(pos).IndexOf(RIGHTBRACKET);
                    if (endRPar == -1)
                    {
                        return FormulaErrorStrings[bad_formula];
                    }
                    string intermediate = formula.Substring(pos, endRPar + 1);
                    // The enclosing call is taken as the last marker before pos, up to its own
                    // first right bracket; an empty string means there is none.
                    int parentfunPos = FindLastqNotInBrackets(formula.Substring(0, pos));
                    string parentFun = parentfunPos >= 0 ? formula.Substring(parentfunPos, formula.Substring(parentfunPos).IndexOf(RIGHTBRACKET)) : string.Empty;
                    // VALUE, INT or ROW calls inside a SUMPRODUCT set exteriorFormula.
                    if (intermediate.Contains("qVALUE") ||
                        intermediate.Contains("qINT") || intermediate.Contains("qROW"))
                    {
                        if (parentFun.Contains("SUMPRODUCT"))
                        {
                            exteriorFormula = true;
                        }
                    }

                    // Inside an INDEX whose text also holds CELL, COUNT, OFFSET or SUM,
                    // isIndexInteriorFormula is set. When the call being evaluated is itself an
                    // INDEX, hitCount is set one level deeper than computedValueLevel.
                    if (parentFun.Contains("qINDEX"))
                    {
                        if (parentFun.Contains("qCELL") || parentFun.Contains("qCOUNT")
                            || parentFun.Contains("qOFFSET") || parentFun.Contains("qSUM"))
                        {
                            isIndexInteriorFormula = true;
                            if (intermediate.StartsWith("qINDEX"))
                            {
                                hitCount = computedValueLevel + 1;
                            }
                        }
                    }

                    if (formula.StartsWith("qIF"))
                    {
                        if (parentFun.Contains("qVLOOKUP"))
                        {
                            vlookupInsideIFFormula = true;
                        }
                    }
                    // The call is evaluated by ComputedValue, which reads the flags set just
                    // above.
                    intermediate = ComputedValue(intermediate);
                    // A TIC-quoted result with TIC characters inside has those inner ones turned
                    // into '|' and multiTick is set. TIC + "a" + TIC + "b" + TIC becomes TIC +
                    // "a|b" + TIC, so the result stays one quoted item when spliced back.
                    if (!string.IsNullOrEmpty(intermediate) && intermediate[0] == TIC[0] && intermediate[intermediate.Length - 1] == TIC[0])
                    {
                        string temp = intermediate.Substring(1, intermediate.Length - 2);
                        if (temp.IndexOf(TIC) != -1)
                        {
                            multiTick = true;
                            temp = temp.Replace(TIC, "|");
                        }
                        intermediate = TIC + temp + TIC;
                    }
                    // isInteriorFunction skips the markup for this one result and is cleared at
                    // once, so it never carries over to the next call in the loop.
                    if (!isInteriorFunction)
                        MarkupResultToIncludeInFormula(ref intermediate);
                    isInteriorFunction = false;
                    // The call text is replaced by its value and the formula is rescanned from
                    // scratch, because the splice shifts every later position.
                    formula = formula.Substring(0, pos) + intermediate + formula.Substring(pos + endRPar + 1);
                    pos = FindLastqNotInBrackets(formula);
                }
            }
            catch (Exception err)
            {
                // The stored LibraryComputationException is rethrown only when rethrowing is on
                // and such an exception exists; otherwise the exception message itself becomes the
                // returned formula text.
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions && LibraryComputationException != null)
                {
                    throw LibraryComputationException;
                }
                else
                {
                    return err.Message;
                }
            }
            finally
            {
                computeFunctionLevel--;
            }

            if (computeFunctionLevel == 0 && vlookupInsideIFFormula)
            {
                vlookupInsideIFFormula = false;
            }
            return formula;
        }

        /// <summary>
        /// Computes a parsed formula with circular-reference handling that applies only when
        /// throwCircularException is set. computedValueLevel 0 marks a top-level computation, and
        /// circCheckList holds the cells already entered in the current chain. The raw result comes
        /// from ComputedValue; with UseNoAmpersandQuotes, one enclosing TIC pair is removed.
        /// </summary>
        public string ComputeFormula(string parsedFormula)
        {
            if (throwCircularException)
            {
                // Iterative mode (iterationMaxCount above 0). A top-level call restarts the chain
                // with the current cell. A nested call that reaches a cell already in the chain
                // returns that cell's stored iteration value, seeded with "0", instead of
                // recursing.
                if (iterationMaxCount > 0)
                {
                    // End or return iteration.
                    if (computedValueLevel == 0)
                    {
                        circCheckList.Clear();
                        circCheckList.Add(cell);
                    }
                    else
                    {
                        if (circCheckList.IndexOf(cell) > -1)
                        {
                            if (!IterationValues.ContainsKey(cell))
                                IterationValues.Add(cell, "0");
                            return IterationValues[cell].ToString();
                        }
                    }
                }
                else
                {
                    // Non-iterative mode. Reaching a cell already in the chain resets the level
                    // and the list, then throws the circular-reference error. Otherwise the cell
                    // is appended, so every nested computation extends the chain.
                    if (computedValueLevel == 0)
                    {
                        circCheckList.Clear();
                    }
                    else if (circCheckList.IndexOf(cell) > -1)
                    {
                        computedValueLevel = 0;
                        circCheckList.Clear();
                        throw new ArgumentException(FormulaErrorStrings[circular_reference_]);
                    }
                    circCheckList.Add(cell);
                }
            }

            string computedValue = ComputedValue(parsedFormula);

            // The length check keeps a single TIC character from being stripped; TIC + "abc" + TIC
            // becomes "abc".
            if (UseNoAmpersandQuotes && (computedValue.Length > 1 && computedValue[0] == TIC[0] && computedValue[computedValue.Length - 1] == TIC[0]))
            {
                computedValue = computedValue.Substring(1, computedValue.Length - 2);
            }

            return computedValue;
        }


        /// <summary>
        /// Computes one cell on demand and returns its value, reading a reference that may be
        /// plain, relative to the current cell's sheet, or written as sheet name plus '!' plus
        /// cell. grid and cell are switched to the target sheet for the computation and restored
        /// before returning, and inAPull stays set throughout.
        /// </summary>
        public string PullUpdatedValue(string cellRef)
        {
            bool pullUpdate = false;
            inAPull = true;

            multiTick = false;
            ICalcData savedGrid = grid;
            string savedCell = cell;
            GridSheetFamilyItem sheetToParentObject = GetSheetFamilyItem(grid);
            string cellReference = cellRef.ToUpper();
            int crossSheetIndex;
            // A reference with no '!' borrows the sheet token of the current cell. cell looks like
            // "!n!A1", so the second '!' ends the token and "B3" becomes "!n!B3" on that sheet's
            // grid.
            if ((crossSheetIndex = cellReference.IndexOf('!')) == -1 && cell != string.Empty)
            {
                crossSheetIndex = cell.IndexOf('!', 1);
                if (crossSheetIndex > -1 && sheetToParentObject.TokenToParentObject != null)
                {
                    cellReference = cell.Substring(0, crossSheetIndex + 1) + cellReference;
                    grid = (ICalcData)sheetToParentObject.TokenToParentObject[cell.Substring(0, crossSheetIndex + 1)];
                }
            }
            else if (crossSheetIndex > 0 && sheetToParentObject.SheetNameToToken != null && sheetToParentObject.TokenToParentObject != null)
            {
                // A "Name!Cell" reference is rewritten to token form through SheetNameToToken
                // using the uppercased sheet name; "Sheet2!B3" looks up "SHEET2", and if that maps
                // to "!2!" the reference becomes "!2!B3".
                string token = sheetToParentObject.SheetNameToToken[cellReference.Substring(0, crossSheetIndex)] as string;
                cellReference = token + cellReference.Substring(crossSheetIndex + 1);
                grid = (ICalcData)sheetToParentObject.TokenToParentObject[token];
                cell = cellReference;
            }

            // A fresh calcID makes every formula stamped in earlier passes count as stale, so they
            // are recomputed when reached during this pull.
            UpdateCalcID();

            string value;
            // Cells that neither hold a formula nor appear in DependentFormulaCells are computed
            // from the parent object and written back to the grid. Formula cells go through
            // UpdateDependenciesAndCell in the else branch.
            if (!DependentFormulaCells.ContainsKey(cellReference) && !FormulaInfoTable.ContainsKey(cellReference))
            {
                value = GetValueFromParentObject(cellReference);
                // While breakedFormulaCells holds exactly one entry, that cell is computed under a
                // new calcID and removed, and UseFormulaValues is raised; the last value computed
                // becomes the value in hand.
                while (breakedFormulaCells.Count == 1)
                {
                    UpdateCalcID();
                    value = GetValueFromParentObject(breakedFormulaCells[0].ToString());
                    breakedFormulaCells.RemoveAt(0);
                    UseFormulaValues = true;
                }
                if (UseFormulaValues)
                {
                    pullUpdate = true;
                    UseFormulaValues = false;
                }
                // Entries in tempBreakedFormulaCells are computed from last to first, the list is
                // cleared, and then the requested cell is computed again so its value reflects
                // them.
                if (tempBreakedFormulaCells.Count > 0)
                {
                    for (int i = 1; i <= tempBreakedFormulaCells.Count; i++)
                    {
                        value = GetValueFromParentObject(tempBreakedFormulaCells[tempBreakedFormulaCells.Count - i].ToString());
                    }
                    tempBreakedFormulaCells.Clear();
                    value = GetValueFromParentObject(cellReference);
                }

                // UseFormulaValues keeps its raised state only if it was already true or the loop
                // above raised it.
                UseFormulaValues = pullUpdate;

                bool err = IgnoreValueChanged;
                // The write-back is done with IgnoreValueChanged raised so grid_ValueChanged
                // returns at once instead of treating the computed value as a user edit; the
                // previous setting is restored afterwards.
                IgnoreValueChanged = true;
                int row = RowIndex(cellReference);
                int col = ColIndex(cellReference);
                // With PreserveFormula and no sheet token in the reference, the cell's formula
                // text is written back instead of the computed value.
                if (PreserveFormula)
                {
                    string token = SheetToken(cellReference);
                    if (token.Equals(string.Empty))
                    {
                        token = "!" + GetSheetID(grid) + "!";
                        // A cell with no formula under the token-prefixed key keeps its value.
                        FormulaInfo info = FormulaInfoTable.ContainsKey(token + cellReference) ? FormulaInfoTable[token + cellReference] as FormulaInfo : null;
                        if (info != null)
                            grid.SetValueRowCol(info.FormulaText, row, col);
                    }
                    else
                    {
                        grid.SetValueRowCol(value, row, col);
                    }
                }
                else
                {
                    grid.SetValueRowCol(value, row, col);
                }
                IgnoreValueChanged = err;
            }
            else
            {
                // processedCells is cleared before and after the dependency update, so each pull
                // starts with an empty set and leaves none behind for the next caller.
                processedCells.Clear();
                UpdateDependenciesAndCell(cellReference);
                processedCells.Clear();
                value = GetValueFromParentObject(cellReference);
            }

            // grid and cell were changed for a cross-sheet reference above and are put back here
            // so the caller's context is unchanged.
            grid = savedGrid;
            cell = savedCell;
            inAPull = false;
            return value;
        }

        /// <summary>
        /// The method used to Pull the updated value when filtering for TotalCells
        /// </summary>
        /// <param name="targetSheetID">An int value repesenting the TargetSheetID</param>
        /// <param name="row">An int value repesenting the RowIndex, for which its value to be computed</param>
        /// <param name="col">An int value repesenting the ColIndex, for which its value to be computed</param> 
        public void PullUpdatedValue(int targetSheetID, int row, int col)
        {

            ICalcData savedGrid = grid;
            GridSheetFamilyItem sheetToParentObject = GetSheetFamilyItem(grid);
            //the cellref to the calcengine.
            string targetSheetToken = "!" + targetSheetID.ToString() + "!";
            // The target grid is taken from the family's TokenToParentObject map using the "!id!"
            // token; only grid is switched and restored here, not cell.
            grid = sheetToParentObject.TokenToParentObject[targetSheetToken] as ICalcData;
            inAPull = true;
            // Sheet 2, row 5 gives "!2!", then the column's alpha label, then "5".
            string cellRef = targetSheetToken + RangeInfo.GetAlphaLabel(col) + row.ToString();

            UpdateCalcID();

            // Same split as the string overload: plain cells are computed and written back with
            // IgnoreValueChanged raised, formula cells are updated through
            // UpdateDependenciesAndCell, and no value is returned.
            if (!DependentFormulaCells.ContainsKey(cellRef) && !FormulaInfoTable.ContainsKey(cellRef))
            {
                string value = GetValueFromParentObject(cellRef);

                bool err = IgnoreValueChanged;
                IgnoreValueChanged = true;
                grid.SetValueRowCol(value, row, col);
                IgnoreValueChanged = err;
            }
            else
            {
                processedCells.Clear();
                UpdateDependenciesAndCell(cellRef);
                processedCells.Clear();
            }


            grid = savedGrid;
            inAPull = false;
        }

        #region Event Handlers
        /// <summary>
        /// Updates dependent cells once a value is changed.
        /// </summary>
        /// <param name="sender">Object calling the event.</param>
        /// <param name="e">The event arguments.</param>
        internal void grid_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // ExceptionThrown is reset on every change notification, so it reports only failures
            // from this update.
            ExceptionThrown = false;

            // The engine raises IgnoreValueChanged around its own SetValueRowCol calls; returning
            // here keeps those writes from triggering another round of parsing and refreshing.
            if (IgnoreValueChanged)
            {
                return;
            }

            ICalcData savedGrid = sender as ICalcData;
            grid = sender as ICalcData;
            bool intermediaryUpdated = true;

            GridSheetFamilyItem sheetToParentObject = GetSheetFamilyItem(savedGrid);
            // The key is the column label plus the row, prefixed with the grid's sheet token only
            // when the family has named sheets, so it matches the keys used in FormulaInfoTable
            // and DependentCells.
            string currentCellRef = RangeInfo.GetAlphaLabel(e.ColIndex) + e.RowIndex.ToString();
            if (sheetToParentObject.SheetNameToParentObject != null && sheetToParentObject.SheetNameToParentObject.Count > 0)
            {
                string token = string.Empty;
                object parentObjectToToken = null;
                sheetToParentObject.ParentObjectToToken.TryGetValue(grid, out parentObjectToToken);
                if (parentObjectToToken != null)
                {
                    token = parentObjectToToken.ToString();
                }

                currentCellRef = token + currentCellRef;
            }

            // A value starting with FormulaCharacter is treated as a formula; cell is set to this
            // cell first because parsing and computing work relative to it.
            if (e.Value.Length > 0 && e.Value[0] == FormulaCharacter)
            {
                cell = currentCellRef;
                FormulaInfo currentCalculatedFormula;
                bool update = true;

                if (FormulaInfoTable.ContainsKey(currentCellRef))
                {
                    currentCalculatedFormula = FormulaInfoTable[currentCellRef] as FormulaInfo;

                    // The formula is re-parsed only when its text changed or no parsed form
                    // exists. The old dependency entries are cleared first. A parse failure stores
                    // the exception message as the value and skips computing.
                    if (e.Value != currentCalculatedFormula.FormulaText || currentCalculatedFormula.ParsedFormula == null)
                    {
                        currentCalculatedFormula.FormulaText = e.Value;
                        if (DependentFormulaCells.ContainsKey(cell))
                        {
                            ClearFormulaDependentCells(cell);
                        }
                        try
                        {
                            currentCalculatedFormula.ParsedFormula = ParseFormula(e.Value);
                        }
                        catch (Exception ex)
                        {
                            ExceptionThrown = true;
                            currentCalculatedFormula.FormulaValue = ex.Message;
                            update = false;
                        }
                    }
                    if (update)
                    {
                        string computedFormula = ComputeFormula(currentCalculatedFormula.ParsedFormula);
                        // Dependents are refreshed below only if the computed value differs from
                        // the stored one, or forceRefreshCall is set.
                        intermediaryUpdated = (computedFormula != currentCalculatedFormula.FormulaValue) || forceRefreshCall;
                        currentCalculatedFormula.FormulaValue = computedFormula;
                    }
                    currentCalculatedFormula.calcID = calcID;
                }
                else
                {
                    currentCalculatedFormula = new FormulaInfo();
                    currentCalculatedFormula.FormulaText = e.Value;
                    // A new formula cell gets an empty DependentFormulaCells entry before parsing,
                    // and its FormulaInfo is added or replaced after computing.
                    if (!DependentFormulaCells.ContainsKey(currentCellRef))
                        DependentFormulaCells.Add(currentCellRef, new Dictionary<object, object>());
                    try
                    {
                        currentCalculatedFormula.ParsedFormula = ParseFormula(e.Value);
                    }
                    catch (Exception ex)
                    {
                        ExceptionThrown = true;
                        currentCalculatedFormula.FormulaValue = ex.Message;
                        update = false;
                    }
                    if (update)
                    {
                        currentCalculatedFormula.FormulaValue = ComputeFormula(currentCalculatedFormula.ParsedFormula);
                    }
                    currentCalculatedFormula.calcID = calcID;

                    if (FormulaInfoTable.ContainsKey(currentCellRef))
                    {
                        FormulaInfoTable[currentCellRef] = currentCalculatedFormula;
                    }
                    else
                    {
                        FormulaInfoTable.Add(currentCellRef, currentCalculatedFormula);
                    }
                }
                // Iteration handling runs only when iterations are enabled, the formula computed,
                // no HandleIterations call is already in progress, and cell still names this cell.
                if ((this.iterationMaxCount > 0) && (update) && (!this.inHandleIterations) && currentCellRef == cell)
                {
                    HandleIterations(currentCalculatedFormula);
                }

                bool xtmp = IgnoreValueChanged;
                IgnoreValueChanged = true;
                // The computed value or error message replaces the formula text in the sending
                // grid, with this handler suppressed so the write does not re-enter.
                savedGrid.SetValueRowCol(currentCalculatedFormula.FormulaValue, e.RowIndex, e.ColIndex);
                IgnoreValueChanged = xtmp;
            }
            else
            {
                // Typing a plain value over a formula cell drops its FormulaInfo and its
                // dependency entries, except during a range recalculation.
                if (!inRecalculateRange && FormulaInfoTable.ContainsKey(currentCellRef))
                {
                    FormulaInfoTable.Remove(currentCellRef);
                    if (DependentFormulaCells.ContainsKey(currentCellRef))
                    {
                        ClearFormulaDependentCells(currentCellRef);
                    }
                }
            }

            // intermediaryUpdated starts true, so a plain value always refreshes existing
            // dependents; dependencyLevel is zeroed so Refresh starts a fresh pass with an empty
            // refreshedCells.
            if (intermediaryUpdated && DependentCells.ContainsKey(currentCellRef))
            {
                dependencyLevel = 0;
                Refresh(currentCellRef);
            }
        }


        #endregion

        /// <summary>
        /// calcID stamps mark formulas computed in the current pass; Refresh recomputes a formula
        /// only when its stamp differs, unless AlwaysComputeDuringRefresh is set or its value is
        /// empty.
        /// </summary>
        public void UpdateCalcID()
        {
            calcID++;
            // The counter never stays at int.MaxValue: after MaxValue - 1 the next value is
            // int.MinValue + 1.
            if (calcID == int.MaxValue)
            {
                calcID = int.MinValue + 1;
            }
        }

        /// <summary>
        /// To update the dependent cells. 
        /// </summary>
        /// <param name="s">Range where computed.</param>
        public void Refresh(string s)
        {
            // While calculating is suspended nothing is recomputed or written.
            if (CalculatingSuspended)
            {
                return;
            }

            // refreshedCells is shared across the whole recursive walk and cleared only at the
            // outermost level, on entry and again on the final exit.
            if (dependencyLevel == 0)
            {
                refreshedCells.Clear();
            }
            if (DependentCells.ContainsKey(s) && DependentCells[s] != null)
            {
                dependencyLevel++;
                try
                {
                    GridSheetFamilyItem sheetToParentObject = GetSheetFamilyItem(grid);
                    List<object> currentDependentCells = (List<object>)DependentCells[s];
                    // lockDependencies is raised while dependents are recomputed and set back to
                    // its previous value after the loop.
                    bool tmp = lockDependencies;
                    lockDependencies = true;
                    foreach (object o in currentDependentCells)
                    {
                        string ns = o as string;
                        if (ns != null)
                        {
                            ICalcData saveGrid = grid;
                            string token = SheetToken(ns);
                            // A dependent stored with a sheet token is computed against that
                            // sheet's grid; grid is restored after each dependent, in both the
                            // normal and the failure path.
                            if (token.Length > 0)
                            {
                                grid = sheetToParentObject.TokenToParentObject[token] as ICalcData;
                            }
                            try
                            {
                                int lrow = RowIndex(ns);
                                int lcol = ColIndex(ns);
                                FormulaInfo formulaInfo = FormulaInfoTable[ns] as FormulaInfo;
                                if (formulaInfo != null)
                                {
                                    string cachecell = cell;
                                    cell = ns;
                                    // cell is pointed at the dependent during ComputeFormula,
                                    // because circular checks and relative references use it, and
                                    // restored right after.
                                    if (AlwaysComputeDuringRefresh || formulaInfo.calcID != calcID || formulaInfo.FormulaValue == string.Empty)
                                    {
                                        string fvalue = ComputeFormula(formulaInfo.ParsedFormula);
                                        // A dependent already refreshed in this pass whose value
                                        // has now changed is taken off refreshedCells, so its own
                                        // dependents are visited again.
                                        if (fvalue != formulaInfo.FormulaValue && refreshedCells.ContainsKey(ns))
                                        {
                                            refreshedCells.Remove(ns);
                                        }
                                        formulaInfo.FormulaValue = fvalue;
                                    }
                                    formulaInfo.calcID = calcID;
                                    cell = cachecell;

                                    bool tmpBool = IgnoreValueChanged;
                                    IgnoreValueChanged = true;
                                    grid.SetValueRowCol(formulaInfo.FormulaValue, lrow, lcol);
                                    IgnoreValueChanged = tmpBool;

                                    // Recursion goes only into dependents not yet refreshed, which
                                    // ends the walk when dependencies form a cycle.
                                    if (!refreshedCells.ContainsKey(ns))
                                    {
                                        refreshedCells.Add(ns, 0);
                                        Refresh(ns);
                                    }
                                }
                            }
                            catch
                            {
                                // Any failure while handling one dependent skips that dependent
                                // only; the rest of the list is still processed.
                                grid = saveGrid;
                                continue;
                            }
                            grid = saveGrid;
                        }
                    }
                    lockDependencies = tmp;
                }
                finally
                {
                    // The finally block marks s as refreshed even after a failure, so callers
                    // higher in the recursion do not visit it again.
                    if (!refreshedCells.ContainsKey(s))
                    {
                        refreshedCells.Add(s, 0);
                    }
                    dependencyLevel--;
                    if (dependencyLevel == 0)
                    {
                        refreshedCells.Clear();
                    }
                }
            }

        }

        /// <summary>
        /// Method for DCount
        /// </summary>
        public string ComputeDCount(string args)
        {
            // The arguments are split with quoted commas kept inside their argument, and fewer
            // than three parts is an argument-count error.
            int count = 0;
            try
            {
                string[] array = SplitArgsPreservingQuotedCommas(args);
                if (array.Length < 3)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        // The ArgumentException raised here is caught by the catch below, which
                        // sets ExceptionThrown before rethrowing or returning the message.
                        throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                    }
                    else
                    {
                        return FormulaErrorStrings[wrong_number_arguments];
                    }
                }
            }
            catch (Exception err)
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw err;
                }
                else
                {
                    return err.Message;
                }
            }
            return count.ToString();
        }

        /// <summary>
        /// Method for DCountA
        /// </summary>
        public string ComputeDCountA(string args)
        {
            int count = 0;
            try
            {
                // Same three-argument minimum and error handling as ComputeDCount.
                string[] array = SplitArgsPreservingQuotedCommas(args);
                if (array.Length < 3)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                    }
                    else
                    {
                        return FormulaErrorStrings[wrong_number_arguments];
                    }
                }
            }
            catch (Exception err)
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw err;
                }
                else
                {
                    return err.Message;
                }
            }
            return count.ToString();
        }

        /// <summary>
        /// Function for DAverage
        /// </summary>
        public string ComputeDAverage(string args)
        {
            double sum = 0;
            try
            {
                // Same three-argument minimum and error handling as ComputeDCount.
                string[] array = SplitArgsPreservingQuotedCommas(args);
                if (array.Length < 3)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                    }
                    else
                    {
                        return FormulaErrorStrings[wrong_number_arguments];
                    }
                }
            }
            catch (Exception err)
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw err;
                }
                else
                {
                    return err.Message;
                }
            }
            return sum.ToString();
        }

        /// <summary>
        /// For DGet
        /// </summary>
        public string ComputeDGet(string args)
        {
            string value = string.Empty;
            try
            {
                // Same three-argument minimum and error handling as ComputeDCount.
                string[] array = SplitArgsPreservingQuotedCommas(args);
                if (array.Length < 3)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                    }
                    else
                    {
                        return FormulaErrorStrings[wrong_number_arguments];
                    }
                }
            }
            catch (Exception err)
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw err;
                }
                else
                {
                    return err.Message;
                }
            }
            return value;
        }

        /// <summary>
        ///  For DMax
        /// </summary>
        public string ComputeDMax(string args)
        {
            string value = string.Empty;
            try
            {
                // Same three-argument minimum and error handling as ComputeDCount.
                string[] array = SplitArgsPreservingQuotedCommas(args);
                if (array.Length < 3)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                    }
                    else
                    {
                        return FormulaErrorStrings[wrong_number_arguments];
                    }
                }
            }
            catch (Exception err)
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw err;
                }
                else
                {
                    return err.Message;
                }
            }
            return value;
        }

        /// <summary>
        /// For DMin
        /// </summary>
        public string ComputeDMin(string args)
        {
            string value = string.Empty;
            try
            {
                // Same three-argument minimum and error handling as ComputeDCount.
                string[] array = SplitArgsPreservingQuotedCommas(args);
                if (array.Length < 3)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                    }
                    else
                    {
                        return FormulaErrorStrings[wrong_number_arguments];
                    }
                }
            }
            catch (Exception err)
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw err;
                }
                else
                {
                    return err.Message;
                }
            }
            return value;
        }

        /// <summary>
        /// for DProduct
        /// </summary>
        public string ComputeDProduct(string args)
        {
            double sum = 1;
            try
            {
                // Same three-argument minimum and error handling as ComputeDCount.
                string[] array = SplitArgsPreservingQuotedCommas(args);
                if (array.Length < 3)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                    }
                    else
                    {
                        return FormulaErrorStrings[wrong_number_arguments];
                    }
                }
            }
            catch (Exception err)
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw err;
                }
                else
                {
                    return err.Message;
                }
            }
            return sum.ToString();
        }

        public string ComputeDVar(string args)
        {
            string value = string.Empty;
            string TempString = string.Empty;
            try
            {
                // Same three-argument minimum and error handling as ComputeDCount.
                string[] array = SplitArgsPreservingQuotedCommas(args);
                if (array.Length < 3)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                    }
                    else
                    {
                        return FormulaErrorStrings[wrong_number_arguments];
                    }
                }

            }
            catch (Exception err)
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw err;
                }
                else
                {
                    return err.Message;
                }
            }
            return value;
        }

        public string ComputeDVarp(string args)
        {
            string value = string.Empty;
            string TempString = string.Empty;
            try
            {
                // Same three-argument minimum and error handling as ComputeDCount.
                string[] array = SplitArgsPreservingQuotedCommas(args);
                if (array.Length < 3)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                    }
                    else
                    {
                        return FormulaErrorStrings[wrong_number_arguments];
                    }
                }

            }
            catch (Exception err)
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw err;
                }
                else
                {
                    return err.Message;
                }
            }
            return value;
        }

        public string ComputeDStdev(string args)
        {
            string value = string.Empty;
            string TempString = string.Empty;
            try
            {
                // Same three-argument minimum and error handling as ComputeDCount.
                string[] array = SplitArgsPreservingQuotedCommas(args);
                if (array.Length < 3)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                    }
                    else
                    {
                        return FormulaErrorStrings[wrong_number_arguments];
                    }
                }

            }
            catch (Exception err)
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw err;
                }
                else
                {
                    return err.Message;
                }
            }
            return value;
        }

        public string ComputeDStdevp(string args)
        {
            string value = string.Empty;
            string TempString = string.Empty;
            try
            {
                // Same three-argument minimum and error handling as ComputeDCount.
                string[] array = SplitArgsPreservingQuotedCommas(args);
                if (array.Length < 3)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                    }
                    else
                    {
                        return FormulaErrorStrings[wrong_number_arguments];
                    }
                }

            }
            catch (Exception err)
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw err;
                }
                else
                {
                    return err.Message;
                }
            }
            return value;
        }

        public string ComputeDSum(string args)
        {
            double sum = 0;
            try
            {
                // Same three-argument minimum and error handling as ComputeDCount.
                string[] array = SplitArgsPreservingQuotedCommas(args);
                if (array.Length < 3)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                    }
                    else
                    {
                        return FormulaErrorStrings[wrong_number_arguments];
                    }
                }
            }
            catch (Exception err)
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw err;
                }
                else
                {
                    return err.Message;
                }
            }
            return sum.ToString();
        }
        /// <summary>
        /// Calculate inverse hyperbolic cosecant of value in radians.
        /// </summary>
        /// <param name="argList">The argument list will have only one argument to get inverse hyperbolic cosecant value.</param>
        public string ComputeAcsch(string argList)
        {
            // The raw text is split only to count arguments; the value used below comes from
            // evaluating the whole argument text with GetValueFromArg.
            string[] argBreak = SplitArgsPreservingQuotedCommas(argList);

            argList = GetValueFromArg(argList);
            int argCount = argBreak.GetLength(0);
            // Anything other than exactly one argument is an argument-count error.
            if (argCount != 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }
            // A quoted argument has every TIC character removed, so quoted numeric text is
            // accepted as a number.
            if (argList.StartsWith(TIC) && argList.EndsWith(TIC))
            {
                argList = argList.Replace(TIC, string.Empty);
            }
            // An empty argument gives the error at index 4 of ErrorStrings, or throws when
            // rethrowing is enabled.
            if (argList == string.Empty)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_Math_argument]);
                }
                return ErrorStrings[4].ToString();
            }
            // Text that ComputeIsNumber does not report as a number gives the error at index 5 of
            // ErrorStrings.
            string arg1 = ComputeIsNumber(argList);
            if (arg1 == TRUEVALUESTR)
            {
                string temp = argList;
                temp = temp.Contains("u") ? temp.Replace("u", string.Empty) : temp;
                double backValue = Convert.ToDouble(temp);
                // Values of 134217728 or more are rejected with the error at index 4 of
                // ErrorStrings.
                if (backValue >= 134217728)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_Math_argument]);
                    }
                    return ErrorStrings[4].ToString();
                }
            }
            else
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_Math_argument]);
                }
                return ErrorStrings[5].ToString();
            }
            double result;
            if (double.TryParse(argList, out result))
            {
                // Computes ln((sign(x) * sqrt(x² + 1) + 1) / x). For x = 1 this is ln(1 + √2) ≈
                // 0.88137, and for x = -1 the sign term gives ln(√2 - 1) ≈ -0.88137. The text uses
                // the current culture's number format.
                string tempValue1 = System.Math.Log((System.Math.Sign(result) * System.Math.Sqrt((result * result) + 1) + 1) / result).ToString();
                return tempValue1;
            }
            if (RethrowLibraryComputationExceptions)
            {
                throw new ArgumentException(FormulaErrorStrings[invalid_Math_argument]);
            }
            return ErrorStrings[5].ToString();
        }
    }

}
