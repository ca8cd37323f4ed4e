/*
 * Evaluates spreadsheet worksheet functions on the calculator engine: logical tests, the OFFSET,
 * AREAS and COLUMNS reference functions, inverse trigonometric and hyperbolic functions, two
 * ceiling variants, and Roman-numeral conversion. Each public method receives the raw text between
 * a function's parentheses, usually splits it with SplitArgsPreservingQuotedCommas, and resolves
 * each piece to a value string with GetValueFromArg. Results are strings: a number,
 * TRUEVALUESTR/FALSEVALUESTR, a cell address, or an entry from ErrorStrings or
 * FormulaErrorStrings. Many failure paths throw ArgumentException when
 * RethrowLibraryComputationExceptions is set and return the error text otherwise. Catch blocks set
 * the shared ExceptionThrown flag, and OFFSET also reads and changes engine state such as
 * computedValueLevel, isIndexInteriorFormula and isAreaCalculation.
 */
#pragma warning disable CS1570, CS1572, CS1573, CS0075, CS1713, CS0201, CS0212, CS0618

using System;
using System.Globalization;

namespace Syncfusion.Calculate
{
    /// <summary>
    /// Powerful and fast formulas implementation.
    /// </summary> 
    public partial class CalcEngine : IDisposable
    {
        /// <summary>
        /// Represents the Or function of the calculator.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public string ComputeOr(string range)
        {
            // result only ever moves from false to true, and every branch below returns as soon as
            // it becomes true, so OR short-circuits on the first true argument.
            bool result = false;
            string val;
            double t;

            // Splits the argument text into separate arguments; a range such as A1:B3 stays one
            // argument and is expanded below.
            string[] args = SplitArgsPreservingQuotedCommas(range);

            // OR needs at least one argument, so empty text is an arity error.
            if (string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }

            foreach (string arg in args)
            {
                // A colon together with a valid cell reference marks a range; each cell in it is
                // resolved and tested in turn, in the order GetCellsFromArgs yields them.
                if (arg.IndexOf(':') > -1 && IsCellReference(arg)) //Range of cells.
                {
                    foreach (string arg1 in GetCellsFromArgs(arg))
                    {
                        try
                        {
                            // The first cell holding an error value stops the whole OR and is
                            // returned unchanged, or raises bad_formula when rethrowing is on.
                            val = GetValueFromArg(arg1);
                            if (ErrorStrings.Contains(val))
                            {
                                if (RethrowLibraryComputationExceptions)
                                {
                                    throw new System.ArgumentException(FormulaErrorStrings[bad_formula]);
                                }
                                else
                                {
                                    return val;

                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // The condition reads the backing field
                            // rethrowLibraryComputationExceptions and also needs a stored
                            // LibraryComputationException; if either is missing, the exception's
                            // message becomes the function's result.
                            ExceptionThrown = true;
                            if (rethrowLibraryComputationExceptions && LibraryComputationException != null)
                            {
                                throw LibraryComputationException;
                            }
                            else
                            {
                                return ex.Message;
                            }
                        }

                        // A cell counts as true only if it equals TRUEVALUESTR exactly or parses
                        // as a nonzero number: "0.5" is true, while "0", empty text and other
                        // words add nothing.
                        result |= val.Equals(TRUEVALUESTR)
                            || (double.TryParse(val, NumberStyles.Any, null, out t) && t != 0);

                        // Returning here means cells after the first true one are never resolved,
                        // so a later error cell does not surface.
                        if (result)
                            return TRUEVALUESTR;
                    }

                }
                else if (IsArrayFormula && (arg.StartsWith(TIC) && arg.EndsWith(TIC)))
                {
                    // When IsArrayFormula is set, an argument wrapped in TIC is an inline array;
                    // TIC is removed and the items are split on ';'. For example, the items 0;1
                    // give "0" then "1", and "1" makes the result true.
                    string arrayFormula = arg.Replace(TIC, string.Empty);
                    var arrayFormulaResult = arrayFormula.Split(new string[] { ";" },
                       System.StringSplitOptions.RemoveEmptyEntries);
                    // Empty items are dropped by RemoveEmptyEntries, so a doubled ';' does not
                    // create a false entry.
                    foreach (string arrayArg in arrayFormulaResult)
                    {
                        try
                        {
                            // Array items go through the same error, exception and truth tests as
                            // range cells.
                            val = GetValueFromArg(arrayArg);
                            if (ErrorStrings.Contains(val))
                            {
                                if (RethrowLibraryComputationExceptions)
                                {
                                    throw new System.ArgumentException(FormulaErrorStrings[bad_formula]);
                                }
                                else
                                {
                                    return val;

                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            ExceptionThrown = true;
                            if (rethrowLibraryComputationExceptions && LibraryComputationException != null)
                            {
                                throw LibraryComputationException;
                            }
                            else
                            {
                                return ex.Message;
                            }
                        }

                        result |= val.Equals(TRUEVALUESTR)
                            || (double.TryParse(val, NumberStyles.Any, null, out t) && t != 0);

                        if (result)
                            return TRUEVALUESTR;
                    }


                }
                else
                {
                    // Any other argument (a literal, a single cell, a nested result) is resolved
                    // on its own.
                    try
                    {
                        val = GetValueFromArg(arg);
                        if (ErrorStrings.Contains(val))
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                // In this branch an error value is not passed through:
                                // ErrorStrings[1] is returned or thrown in its place.
                                throw new System.ArgumentException(ErrorStrings[1].ToString());
                            }
                            else
                            {
                                return ErrorStrings[1].ToString();
                            }
                        }
                        // An empty value is rejected only when OR has exactly one argument; among
                        // several arguments an empty one simply adds false.
                        if (args.Length == 1 && string.IsNullOrEmpty(val))
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new System.ArgumentException(FormulaErrorStrings[bad_formula]);
                            }
                            else
                            {
                                return ErrorStrings[1].ToString();

                            }
                        }

                        if (ErrorStrings.Contains(val))
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new System.ArgumentException(FormulaErrorStrings[bad_formula]);
                            }
                            else
                            {
                                return val;

                            }
                        }

                        // Any value that DateTime.TryParse accepts under the current culture makes
                        // OR true at once, before the numeric test.
                        if (DateTime.TryParse(val, out DateTime dt))
                        {
                            return TRUEVALUESTR;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        ExceptionThrown = true;
                        if (rethrowLibraryComputationExceptions && LibraryComputationException != null)
                        {
                            throw LibraryComputationException;
                        }
                        else
                        {
                            return ex.Message;
                        }
                    }

                    // Unlike the range and array branches, TIC is stripped and the text is
                    // upper-cased, so a quoted lower-case "true" still counts as true.
                    result |= val.Replace(TIC, string.Empty).ToUpper().Equals(TRUEVALUESTR)
                        || (double.TryParse(val, NumberStyles.Any, null, out t) && t != 0);

                    if (result)
                        return TRUEVALUESTR;
                }


            }

            // Every true case has already returned, so the loop only falls through here when no
            // argument was true.
            if (!result)
            {
                return FALSEVALUESTR;
            }
            else
            {
                return TRUEVALUESTR;
            }
        }
        /// <summary>
        /// Represents the Not function of the calculator.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public string ComputeNot(string args)
        {
            // NOT passes its argument text straight to GetValueFromArg without splitting it.
            double d;
            string val = args;
            // Text that holds the separator or a colon is refused as several arguments, unless it
            // starts with a letter, so A1:A2 or a nested function call is let through. For
            // example, "1,2" returns requires_a_single_argument; this check never throws.
            if (args.Length > 0 && !char.IsLetter(args[0])
                && args.IndexOfAny(new char[] { ParseArgumentSeparator, ':' }) > -1)
            {
                return FormulaErrorStrings[requires_a_single_argument];
            }
            try
            {
                // TRUEVALUESTR and FALSEVALUESTR swap exactly (case-sensitive, TIC not stripped);
                // numbers are inverted next; any other text, error strings included, is returned
                // unchanged.
                val = GetValueFromArg(val);
                if (val.Equals(TRUEVALUESTR))
                {
                    val = FALSEVALUESTR;
                }
                else if (val.Equals(FALSEVALUESTR))
                {
                    val = TRUEVALUESTR;
                }
                else if (double.TryParse(val, NumberStyles.Number | NumberStyles.AllowExponent, null, out d))
                {
                    // Values within 1e-10 of zero count as zero, so 1e-11 gives TRUE, while 0.5 or
                    // -3 give FALSE.
                    if (Math.Abs(d) > 1e-10)
                    {
                        val = FALSEVALUESTR;
                    }
                    else
                    {
                        val = TRUEVALUESTR;
                    }
                }

            }
            catch (System.Exception ex)
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions && LibraryComputationException != null)
                {
                    throw LibraryComputationException;
                }
                else
                {
                    return ex.Message;
                }
            }
            return val;
        }
        /// <summary>
        /// Represents the OffSet function of the calculator.
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public string ComputeOffSet(string arg)
        {
            // Three to five arguments: the reference, a row offset, a column offset, then two
            // optional extents.
            string[] args = SplitArgsPreservingQuotedCommas(arg);
            int ln = args.GetLength(0);

            if (ln < 3 || ln > 5 || string.IsNullOrEmpty(arg))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }
            else
            {
                // isIndexInteriorFormula is cleared only when hitCount - 1 equals
                // computedValueLevel.
                if (isIndexInteriorFormula && hitCount - 1 == computedValueLevel)
                {
                    isIndexInteriorFormula = false;
                }
                // Every argument after the reference must pass the numeric error check; the first
                // error string found is returned as the result.
                for (int ident = 1; ident < ln; ident++)
                {
                    if (ident <= ln)
                    {
                        string strFormulaErrorCheck = FormulaErrorStringCheck(args[ident], FormulaArgumentType.Numbers);
                        if (ErrorStrings.Contains(strFormulaErrorCheck))
                        {
                            return strFormulaErrorCheck;
                        }
                    }
                }
                string rng = args[0];
                double n;
                string d = string.Empty;
                int row = 0;
                int col = 0;

                // An empty row or column offset means 0; text that is not a whole number
                // (NumberStyles.Integer rejects "1.5") gives -1.
                if (!string.IsNullOrEmpty(args[1]))
                {
                    row = double.TryParse(GetValueFromArg(args[1]), NumberStyles.Integer, null, out n)
                        ? (int)n
                        : -1;
                }

                if (!string.IsNullOrEmpty(args[2]))
                {
                    col = double.TryParse(GetValueFromArg(args[2]), NumberStyles.Integer, null, out n)
                        ? (int)n
                        : -1;
                }

                int height = -1;
                int width = -1;

                // width takes the fourth argument and is later added to rows; height takes the
                // fifth and is added to columns. Each is -1 when absent and 2 when present but not
                // a whole number.
                width = ln >= 4
                    ? double.TryParse(GetValueFromArg(args[3]), NumberStyles.Integer, null, out n)
                        ? (int)n
                        : 2
                    : -1;

                height = ln == 5
                    ? double.TryParse(GetValueFromArg(args[4]), NumberStyles.Integer, null, out n)
                        ? (int)n
                        : 2
                    : -1;

                // Positive extents become offsets from the first cell: width 3 turns into 2, so
                // the block covers tlrow to tlrow+2. Zero and negative values are left as they
                // are.
                width = width > 0 ? width - 1 : width;
                height = height > 0 ? height - 1 : height;

                string tok2 = string.Empty;

                // An external-workbook token is removed before the reference is parsed, and kept
                // in tok2 so it can be put back in front of the result.
                if (rng.Contains('!'.ToString()))
                {
                    tok2 = ExternalBookToken(rng);
                    if (!string.IsNullOrEmpty(tok2))
                    {
                        rng = rng.Replace(tok2, String.Empty);
                    }
                }

                //As per Excel behavior, range is considered as string only if it starts and ends with quotes.
                if (rng.StartsWith(TIC) && IsCellReference(rng.Replace(TIC, string.Empty)))
                {
                    rng = rng.Replace(TIC, string.Empty);
                }

                // A single cell such as B2 is widened to B2:B2, so both corners are parsed the
                // same way below.
                int pos = rng.IndexOf(":");
                bool singleCell = (pos == -1);
                if (singleCell)
                {
                    rng = rng + ":" + rng;
                    pos = rng.IndexOf(":");
                }

                // The reference stays single only if neither extent reaches past one cell:
                // OFFSET(A1,1,1,1,1) gives width 0 and height 0 after the decrement and so remains
                // single.
                singleCell &= (height <= 0 && !(width > 0));

                if (height == -1 && computedValueLevel == 1)//If row is not specified and OFFSET() is defined within nested formula
                {
                    //As per Excel behavior, for nested formulae, reference should not be 
                    //taken into consideration only when height is not specified. 
                    //e.g. =SUM(OFFSET(A2, 1,3)) = Individual SUM(A2)
                    //=SUM(OFFSET(A2, 1,3, 2)) = SUM(A2:A3)
                    singleCell = true; //SUM(SUM(OFFSET(A2,1,3))) will return the sum of A2 only but not B1.
                }
                else if (height == -1 && width >= 0 && computedValueLevel > 1)
                {
                    //SUM(SUM(OFFSET(A2, 1,3, ,2))) calculates the sum of A2 and B2.
                    height++;
                }
                else if (width == -1 && height >= 0 && computedValueLevel > 1)
                {
                    //SUM(SUM(OFFSET(A2, 1,3, 2))) calculates the sum of A2 and A3.
                    width++;
                }

                // tok1 is the sheet token taken from the reference; it is also put back in front
                // of the result.
                string tok1 = GetSheetTokenFromReference(rng);
                // Both corners are shifted by the row offset; for A2:B3 with offsets 1 and 3, the
                // rows become 3 and 4, and below the columns become D and E.
                int tlrow = RowIndex(rng.Substring(0, pos)) + row;
                int brrow = RowIndex(rng.Substring(pos + 1)) + row;
                // The reference is refused with ErrorStrings[5] when exactly one corner has a row
                // index of -1, or when it is not a cell reference at all.
                if ((RowIndex(rng.Substring(0, pos)).Equals(-1) && RowIndex(rng.Substring(pos + 1)).Equals(-1)).Equals
                    ((RowIndex(rng.Substring(0, pos)) != -1) && RowIndex(rng.Substring(pos + 1)) != -1)
                    || !IsCellReference(rng)) //one is a cell,but the other isn't
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new System.ArgumentException(FormulaErrorStrings[bad_formula]);
                    }
                    else
                    {
                        return ErrorStrings[5].ToString();
                    }
                }

                int tlcol = ColIndex(rng.Substring(0, pos)) + col;
                int brcol = ColIndex(rng.Substring(pos + 1)) + col;
                //Range reference
                if (grid is ISheetData)
                {
                    // With sheet data available, a corner whose index was -1 (so it now equals
                    // offset - 1) is replaced by the sheet's first or last used row or column plus
                    // the offset.
                    if (tlrow == row - 1)
                        tlrow = ((ISheetData)grid).GetFirstRow() + row;
                    if (tlcol == col - 1)
                        tlcol = ((ISheetData)grid).GetFirstColumn() + col;
                    if (brrow == row - 1)
                        brrow = ((ISheetData)grid).GetLastRow() + row;
                    if (brcol == col - 1)
                        brcol = ((ISheetData)grid).GetLastColumn() + col;
                }

                // A shift that moves the top-left corner above row 1 or left of column 1 fails; A1
                // with a row offset of -1 gives tlrow 0.
                if (tlrow <= 0 || tlcol <= 0)
                {
                    return ErrorStrings[2].ToString(); //#REF
                }

                // When exactly one extent is positive and the other is absent, the top row is
                // taken from the current cell's row whenever cell is set.
                if ((width > 0 && height < 0) || (width < 0 && height > 0))//Only height or width relevant reference will be considered
                {
                    if (!string.IsNullOrEmpty(cell))
                    {
                        tlrow = RowIndex(cell);
                    }
                }
                // If brcol equals the number ComputeColumn returns for the reference, minus one,
                // the result is treated as a single cell.
                if (brcol == int.Parse(ComputeColumn(rng)) - 1)
                {
                    singleCell = true;
                }
                // During area calculation a single cell is returned as its address, not its value,
                // so the caller receives a reference.
                if (isAreaCalculation && singleCell)
                {
                    d = string.Format("{2}{0}{1}", RangeInfo.GetAlphaLabel(tlcol), tlrow, tok2 + tok1);
                }
                else
                {
                    // A single cell is evaluated with ComputedValue; a block is returned as an
                    // address. For OFFSET(A1,1,1,2,3): tlrow 2, tlcol 2, width 1, height 2, so the
                    // end column is 2+2 (D), the end row is 2+1, and the text is B2:D3 with tok2
                    // and tok1 in front.
                    d = singleCell
                         ? ComputedValue(string.Format("{2}{0}{1}", RangeInfo.GetAlphaLabel(tlcol), tlrow, tok2 + tok1))
                         : string.Format("{4}{0}{1}:{2}{3}", RangeInfo.GetAlphaLabel(tlcol), tlrow, RangeInfo.GetAlphaLabel(height < 0 ? brcol : tlcol + height), width < 0 ? brrow : tlrow + width, tok2 + tok1);
                }
                // A value that is not numeric once TIC is removed, but does parse as a date, is
                // turned into its serial date number.
                if (d != null && !double.TryParse(d.Replace(TIC, string.Empty), out _)
                    && DateTime.TryParse(d, out DateTime dt))
                {
                    return GetSerialDateTimeFromDate(dt).ToString();
                }
                else if (string.IsNullOrEmpty(d))
                {
                    // An empty value becomes "0" only when TreatStringsAsZero is set.
                    return TreatStringsAsZero ? "0" : d;
                }
                else
                {
                    return d;
                }
            }
        }

        /// <summary>
        /// Ignores its argument and always returns the engine's true string.
        /// </summary>
        public string ComputeTrue(string empty)
        {
            return TRUEVALUESTR;
        }

        /// <summary>
        /// Ignores its argument and always returns the engine's false string.
        /// </summary>
        public string ComputeFalse(string empty)
        {
            return FALSEVALUESTR;
        }
        /// <summary>
        /// Represents the Xor function of the calculator.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public string ComputeXor(string range)
        {
            bool result = false;
            string val;

            string trueVal = TRUEVALUESTR;
            string falseVal = FALSEVALUESTR;

            // XOR flips result once for each true value, so the outcome is TRUE exactly when an
            // odd number of values are true.
            string[] args = SplitArgsPreservingQuotedCommas(range);

            foreach (string arg in args)
            {
                double t;
                // Range cells are only guarded against exceptions here; error values and plain
                // text in a range are not refused, and they add nothing.
                if (arg.IndexOf(':') > -1 && IsCellReference(arg)) //Range of cells.
                {
                    foreach (string arg1 in GetCellsFromArgs(arg))
                    {
                        try
                        {
                            val = GetValueFromArg(arg1);
                        }
                        catch (System.Exception ex)
                        {
                            ExceptionThrown = true;
                            if (rethrowLibraryComputationExceptions && LibraryComputationException != null)
                            {
                                throw LibraryComputationException;
                            }
                            else
                            {
                                return ex.Message;
                            }
                        }

                        // The two tests are joined with ^, so a value that passed both would not
                        // flip. For the cells TRUE, 1 and 0, the first two each flip result and
                        // the last does not, ending at false.
                        result ^=
                            (val == trueVal) ^
                            (double.TryParse(val, NumberStyles.Any, null, out t) && t != 0);
                    }

                }
                else
                {
                    try
                    {
                        val = GetValueFromArg(arg);
                        if (ErrorStrings.Contains(val))
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new System.ArgumentException(FormulaErrorStrings[bad_formula]);
                            }
                            else
                            {
                                return val;

                            }
                        }
                        // A single argument must be true, false (case-insensitive after TIC
                        // removal) or numeric; anything else returns ErrorStrings[1], and this
                        // branch does not throw it.
                        if ((!((val.Replace(TIC, string.Empty).ToUpper().Equals(TRUEVALUESTR))
                            || (val.Replace(TIC, string.Empty).ToUpper().Equals((FALSEVALUESTR)))
                            || (double.TryParse(val, NumberStyles.Any, null, out double temp)))))
                        {
                            return ErrorStrings[1].ToString();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        ExceptionThrown = true;
                        if (rethrowLibraryComputationExceptions && LibraryComputationException != null)
                        {
                            throw LibraryComputationException;
                        }
                        else
                        {
                            return ex.Message;
                        }
                    }
                    // Single arguments compare case-insensitively against trueVal after TIC
                    // removal, unlike range cells, which must match exactly.
                    result ^= val.Replace(TIC, string.Empty).ToUpper().Equals(trueVal) ^
                            (double.TryParse(val, NumberStyles.Any, null, out t) && t != 0);

                }
            }

            // Even parity means false, odd parity means true.
            if (!result)
            {
                return falseVal;
            }
            else
            {
                return trueVal;
            }
        }
        /// <summary>
        /// Represents the IfNA function of the calculator.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public string ComputeIfNA(string range)
        {
            // IFNA takes exactly two arguments; a different count returns the error text without
            // throwing.
            string[] args = SplitArgsPreservingQuotedCommas(range);
            int ln = args.GetLength(0);
            string sValue = string.Empty;
            string name = string.Empty;

            if (ln != 2)
            {
                return FormulaErrorStrings[wrong_number_arguments];
            }
            // ComputeIsNA is compared with the upper-case true string, so the first branch handles
            // an #N/A first argument.
            if (ComputeIsNA(args[0]).Equals(bool.TrueString.ToUpper()))
            {
                // A literal true or false fallback is returned verbatim without being resolved.
                if (args[1].Equals(TRUEVALUESTR) || args[1].Equals(FALSEVALUESTR))
                {
                    return args[1];
                }
                // The fallback is resolved only if it contains TIC, is a cell reference, parses as
                // a number or names a range; anything else returns ErrorStrings[5].
                if (args[1].Contains(TIC) || IsCellReference(args[1]) || double.TryParse(args[1], out double val) || TryGetNamedRange(args[1], out name))
                {
                    sValue = GetValueFromArg(args[1]);
                }
                else
                {
                    return ErrorStrings[5].ToString();
                }
            }
            else
            {
                // When the first argument is not #N/A, a range there gives ErrorStrings[1]; other
                // values pass the same acceptance test as the fallback and are resolved.
                if (IsRange(args[0]))
                {
                    sValue = ErrorStrings[1].ToString();
                }
                else
                {
                    if (args[0].Contains(TIC) || IsCellReference(args[0]) || double.TryParse(args[0], out double val) || TryGetNamedRange(args[0], out name))
                    {
                        sValue = GetValueFromArg(args[0]);
                    }
                    else
                    {
                        return ErrorStrings[5].ToString();
                    }
                }
            }

            // A result wrapped at both ends is returned without its first and last characters, so
            // quoted text comes back bare.
            if (sValue.StartsWith(TIC) && sValue.EndsWith(TIC))
            {
                sValue = sValue.Substring(1, sValue.Length - 2);
            }

            return sValue;
        }

        /// <summary>
        /// Represents the ACOS function of the calculator.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public string ComputeAcos(string args)
        {
            string[] range = SplitArgsPreservingQuotedCommas(args);

            // ACOS takes exactly one non-empty argument.
            if (range.Length > 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }
            // The argument text goes through the numeric error check first, and an error string
            // found there is returned unchanged.
            string strFormulaErrorCheck = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(strFormulaErrorCheck))
            {
                return strFormulaErrorCheck;
            }
            // A value that bool.TryParse accepts (case-insensitive "true"/"false") becomes "1" or
            // "0"; otherwise the original argument text, not its resolved value, is handed to
            // ComputeMath. For example, TRUE becomes "1", and acos(1) is 0.
            args = bool.TryParse(GetValueFromArg(args), out bool val)
                ? Convert.ToInt16(val).ToString()
                : args;
            return ComputeMath(args, Math.Acos).ToString();
        }

        /// <summary>
        /// Represents the ARABIC function of the calculator.
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public string ComputeArabic(string arg)
        {
            // ARABIC takes exactly one argument.
            string[] args = SplitArgsPreservingQuotedCommas(arg);

            if(args.Length != 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }

            // The value is resolved, TIC removed and upper-cased, so lower-case numerals are
            // accepted.
            string roman = GetValueFromArg(args[0]).Replace(TIC, "").ToUpper();
            // The argument must be a cell reference or contain TIC; a bare literal is refused with
            // ErrorStrings[5], as is an empty resolved value that was not quoted. Empty quoted
            // text passes and yields 0.
            if ((!GetValueFromArg(args[0]).Contains(TIC) && string.IsNullOrEmpty(roman)) || (!IsCellReference(args[0]) && !args[0].Contains(TIC)))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                else
                {
                    return ErrorStrings[5].ToString();
                }
            }
            int position = 0;
            string symbols = null;
            long decimalValue = 0;
            long newValue = 0;
            long lastdigit = 0;

            // Starting at 1000 means the first symbol is never larger than the previous one (the
            // largest symbol value is 1000), so it is always added.
            lastdigit = 1000;

            // Symbols are read left to right, one character at a time.
            for (position = 1; position <= roman.Length; position++)
            {
                symbols = roman.Substring((position - 1), 1);

                switch (symbols)
                {
                    case "I":
                        newValue = 1;
                        break;

                    case "V":
                        newValue = 5;
                        break;

                    case "X":
                        newValue = 10;
                        break;

                    case "L":
                        newValue = 50;
                        break;

                    case "C":
                        newValue = 100;
                        break;

                    case "D":
                        newValue = 500;
                        break;

                    case "M":
                        newValue = 1000;
                        break;

                    default:
                        // Any character other than the seven numeral letters ends the conversion
                        // with ErrorStrings[1], or throws when rethrowing is on.
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new System.ArgumentNullException(FormulaErrorStrings[bad_formula]);
                        }
                        else
                        {
                            return ErrorStrings[1].ToString();

                        }
                }


                if (newValue > lastdigit)
                {
                    decimalValue = (decimalValue + newValue) - (2 * lastdigit);
                }
                else
                {
                    decimalValue += newValue;
                }

                lastdigit = newValue;
            }

            return decimalValue.ToString();
        }

        /// <summary>
        /// Represents the AREAS function of the calculator.
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public string ComputeAreas(string arg)
        {
            // Anything after the first space is dropped before the argument is checked.
            string name = string.Empty;
            if (arg.Contains(" "))
            {
                arg = arg.Substring(0, arg.IndexOf(" "));
            }
            // The argument must be a cell reference, contain ')' or name a range; otherwise it is
            // invalid_arguments.
            if (!IsCellReference(arg) && !arg.Contains(")") && !TryGetNamedRange(arg, out name))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[invalid_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[invalid_arguments];

                }
            }

            // More than two pieces when split at ')' is an arity error.
            string[] args = SplitArguments(arg, ')');
            if (args.Length > 2)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }
            // Parentheses are removed, so a list of areas becomes plain comma-separated tokens.
            string param1 = args[0].Replace("(", string.Empty);
            param1 = param1.Replace(")", string.Empty);
            // Every token must be a cell reference or a named range. For example, a parameter of
            // A1:B2,C3 gives two valid tokens and the result "2".
            string[] tokens = SplitArgsPreservingQuotedCommas(param1);
            foreach (string tok in tokens)
            {
                if (!IsCellReference(tok) && !TryGetNamedRange(tok, out name))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new System.ArgumentException(FormulaErrorStrings[invalid_arguments]);
                    }
                    else
                    {
                        return FormulaErrorStrings[invalid_arguments];
                    }
                }
            }
            // The result is the number of tokens, not the number of cells.
            return tokens.Length.ToString();
        }

        /// <summary>
        /// Represents the ASIN function of the calculator.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public string ComputeAsin(string args)
        {
            // ASIN follows the same steps as ACOS: one argument, the numeric error check, booleans
            // turned into 1 or 0, then ComputeMath.
            string[] range = SplitArgsPreservingQuotedCommas(args);

            if (range.Length > 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }
            string strFormulaErrorCheck = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(strFormulaErrorCheck))
            {
                return strFormulaErrorCheck;
            }
            // TRUE becomes "1", so ASIN(TRUE) is asin(1), about 1.5708.
            args = bool.TryParse(GetValueFromArg(args), out bool val)
                ? Convert.ToInt16(val).ToString()
                : args;
            return ComputeMath(args, Math.Asin);

        }

        /// <summary>
        /// Represents the ASINH function of the calculator.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public string ComputeAsinh(string args)
        {
            string[] range = SplitArgsPreservingQuotedCommas(args);

            if (range.Length > 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }
            string strFormulaErrorCheck = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(strFormulaErrorCheck))
            {
                return strFormulaErrorCheck;
            }
            // The value is resolved before the boolean conversion, so a cell holding TRUE is read
            // as 1.
            args = GetValueFromArg(args);
            args = bool.TryParse(args, out bool val) ? Convert.ToInt16(val).ToString() : args;
            // StripTics0 is applied before parsing; text that still does not parse returns
            // ErrorStrings[1].
            if (double.TryParse(StripTics0(args), NumberStyles.Any, null, out double value))
            {
                // Computed as sign(x)·ln(|x| + sqrt(x²+1)). For x = -1 this gives -ln(1+√2), about
                // -0.8814; for x = 0 it gives 0.
                value = (Math.Sign(value) * Math.Log(Math.Abs(value) + Math.Sqrt((value * value) + 1)));
            }
            else
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[invalid_Math_argument]);
                }
                else
                {
                    return ErrorStrings[1].ToString();
                }
            }
            return value.ToString();
        }

        /// <summary>
        /// Represents the ATAN function of the calculator.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public string ComputeAtan(string args)
        {
            string[] range = SplitArgsPreservingQuotedCommas(args);

            if (range.Length > 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }
            string strFormulaErrorCheck = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(strFormulaErrorCheck))
            {
                return strFormulaErrorCheck;
            }
            // ATAN follows the same steps as ACOS, so ATAN(TRUE) is atan(1), about 0.7854.
            args = bool.TryParse(GetValueFromArg(args), out bool val)
                ? Convert.ToInt16(val).ToString()
                : args;
            return ComputeMath(args, Math.Atan).ToString();
        }

        /// <summary>
        /// Represents the ATAN2 function of the calculator.
        /// </summary>
        /// <param name="argList"></param>
        /// <returns></returns>
        public string ComputeAtan2(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int ln = args.GetLength(0);

            // ATAN2 requires exactly two arguments and returns the error text here without
            // throwing.
            if (ln != 2)
            {
                return FormulaErrorStrings[requires_2_args];
            }
            else
            {
                double xVal;
                double yVal = 0;
                double resultVal = 0;
                // The first argument is the x coordinate and the second is y; they are passed to
                // Math.Atan2 in the order (y, x).
                string x = GetValueFromArg(args[0]);
                string y = GetValueFromArg(args[1]);

                // Booleans become 1 or 0 and empty values become 0, so an empty cell counts as
                // zero.
                x = bool.TryParse(x, out bool val) ? Convert.ToInt32(val).ToString() : x;
                if (x.Equals(string.Empty))
                    x = "0";

                y = bool.TryParse(y, out bool val1) ? Convert.ToInt32(val1).ToString() : y;
                if (y.Equals(string.Empty))
                    y = "0";

                // An error value in either argument is returned as it is, x checked first.
                if (ErrorStrings.Contains(x))
                {
                    return x;
                }
                if (ErrorStrings.Contains(y))
                {
                    return y;
                }
                if (!double.TryParse(x.Replace(TIC, string.Empty), NumberStyles.Any, null, out xVal)
                    || !double.TryParse(y.Replace(TIC, string.Empty), NumberStyles.Any, null,
                    out yVal))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new System.ArgumentException(FormulaErrorStrings[invalid_Math_argument]);
                    }
                    else
                    {
                        return ErrorStrings[1].ToString();

                    }
                }
                // When both coordinates are zero the angle is undefined, so ErrorStrings[3] is
                // returned, or an exception is thrown when rethrowing.
                if ((yVal == 0) && (xVal == 0))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new System.ArgumentException(FormulaErrorStrings[invalid_Math_argument]);
                    }
                    else
                    {
                        return ErrorStrings[3].ToString();
                    }
                }
                // The result is in radians from -π to π: (1,1) gives about 0.7854, and x = -1, y =
                // 0 gives π.
                resultVal = Math.Atan2(yVal, xVal);

                return resultVal.ToString();
            }
        }

        /// <summary>
        /// Represents the ATANH function of the calculator.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public string ComputeAtanh(string args)
        {
            string[] range = SplitArgsPreservingQuotedCommas(args);

            if (range.Length > 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }
            string strFormulaErrorCheck = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(strFormulaErrorCheck))
            {
                return strFormulaErrorCheck;
            }
            // The value is resolved, then booleans become 1 or 0, as in ASINH.
            args = GetValueFromArg(args);
            args = bool.TryParse(args, out bool val) ? Convert.ToInt16(val).ToString() : args;
            double arg;
            // Only |x| < 1 is accepted; 1, -1, larger values and text all return ErrorStrings[4].
            if (double.TryParse(StripTics0(args), NumberStyles.Any, null, out arg) && (Math.Abs(arg) < 1))
            {
                // Computed as 0.5·sign(x)·ln((1+|x|)/(1-|x|)); x = 0.5 gives 0.5·ln 3, about
                // 0.5493.
                arg = 0.5 * (Math.Sign(arg)) * Math.Log((1 + Math.Abs(arg)) / (1 - Math.Abs(arg)));
            }
            else
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[invalid_Math_argument]);
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
            return arg.ToString();
        }
        /// <summary>
        /// Represents the Ceiling function of the calculator.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public string ComputeCeiling(string args)
        {
            string[] arg = SplitArgsPreservingQuotedCommas(args);
            int argln = arg.GetLength(0);

            // CEILING requires exactly two arguments, the number and the multiple.
            if (argln != 2 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }
            else
            {
                // Both arguments are resolved in place, and an empty value counts as "0".
                arg[0] = GetValueFromArg(arg[0]);
                string number = argln > 1 ? arg[0] : "1";
                number = (string.IsNullOrEmpty(arg[0])) ? "0" : number;
                arg[1] = GetValueFromArg(arg[1]);
                string multiple = (argln > 1 && arg[1].Length != 0) ? arg[1] : "0";
                multiple = (string.IsNullOrEmpty(arg[1])) ? "0" : multiple;
                bool boolColVal = false;
                bool boolMulVal = false;
                // A boolean number or multiple, with TIC stripped, becomes 1 or 0.
                number = bool.TryParse(arg[0].Replace(TIC, string.Empty), out boolColVal)
                         ? Convert.ToInt32(boolColVal).ToString()
                         : number;
                multiple = bool.TryParse(arg[1].Replace(TIC, string.Empty), out boolMulVal)
                           ? Convert.ToInt32(boolMulVal).ToString()
                           : multiple;
                double colVal;
                double mulVal = -1;
                double result = -1;

                if (double.TryParse(GetValueFromArg(number), NumberStyles.Any, null, out colVal)
                        && double.TryParse(GetValueFromArg(multiple), NumberStyles.Any, null,
                        out mulVal))
                {
                    // A zero number or multiple gives 0. So does a negative number with a positive
                    // multiple when ComputeRounddown of the number returns "0".
                    if ((colVal == 0) || (mulVal == 0))
                    {
                        return "0";
                    }
                    else if ((colVal < 0)
                         && (ComputeRounddown(colVal.ToString()) == "0") && (mulVal > 0))
                    {
                        return "0";
                    }
                    else if (((colVal > 0)) && (mulVal < 0))
                    {
                        // A positive number with a negative multiple returns ErrorStrings[4].
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new System.ArgumentException(FormulaErrorStrings[invalid_arguments]);
                        }
                        else
                        {
                            return ErrorStrings[4].ToString();
                        }
                    }
                    else
                    {
                        {
                            // The floor of the quotient times the multiple is a starting point,
                            // which is then stepped by the multiple until it reaches the number
                            // from the right side. For 2.5 and 1: floor gives 2, and one step
                            // gives 3. For -2.5 and 2: floor(-1.25)·2 = -4, and one step gives -2.
                            result = (Math.Floor(colVal / mulVal) * mulVal);
                            if (mulVal > 0)
                            {
                                // With a positive multiple the result moves up until it is at
                                // least the number.
                                while (result < colVal)
                                {
                                    result = result + mulVal;
                                }
                            }
                            else
                            {
                                // With a negative multiple the result moves down until it is at
                                // most the number; -2.5 with -2 starts at -2 and steps to -4.
                                while (result > colVal)
                                {
                                    result = result + mulVal;
                                }
                            }
                        }
                    }
                }
                return result.ToString();
            }
        }
        /// <summary>
        /// Represents the CeilingMath function of the calculator.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public string ComputeCeilingMath(string args)
        {
            string[] arg = SplitArgsPreservingQuotedCommas(args);
            int argln = arg.GetLength(0);

            // CEILING.MATH takes one to three arguments.
            if ((string.IsNullOrEmpty(args)) || (argln > 3) || (argln < 1))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }
            else
            {
                // The numeric error check runs on the whole argument text at once.
                string strFormulaErrorCheck = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(strFormulaErrorCheck))
                {
                    return strFormulaErrorCheck;
                }
                string number = GetValueFromArg(arg[0]);
                // The multiple defaults to 1 and the mode to 0 when they are missing or resolve to
                // empty; TIC is stripped from both.
                string multiple = (argln > 1 && GetValueFromArg(arg[1]).Length != 0) ? GetValueFromArg(arg[1]).Replace(TIC, "") : "1";
                string mode = (argln == 3 && GetValueFromArg(arg[2]).Length != 0) ? GetValueFromArg(arg[2]).Replace(TIC, "") : "0";
                double colVal;
                double mulVal = -1;
                double modeVal = -1;
                double result = 0;
                bool boolNoVal = false;
                bool boolMulVal = false;
                bool boolMoVal = false;
                // A boolean number, multiple or mode becomes 1 or 0 before parsing.
                number = bool.TryParse(number.Replace(TIC, string.Empty), out boolNoVal)
                         ? Convert.ToInt32(boolNoVal).ToString()
                         : number;
                multiple = bool.TryParse(multiple.Replace(TIC, string.Empty), out boolMulVal)
                           ? Convert.ToInt32(boolMulVal).ToString()
                           : multiple;
                mode = bool.TryParse(mode.Replace(TIC, string.Empty), out boolMoVal)
                         ? Convert.ToInt32(boolMoVal).ToString()
                         : mode;

                if (double.TryParse(number.Replace(TIC, string.Empty), NumberStyles.Any, null, out colVal)
                        && double.TryParse(multiple.Replace(TIC, string.Empty), NumberStyles.Any,
                        null, out mulVal)
                        && double.TryParse(mode.Replace(TIC, string.Empty), NumberStyles.Any, null,
                        out modeVal))
                {
                    // A negative number with a negative mode sets the multiple to -1.
                    if ((colVal < 0) && (modeVal < 0))
                    {
                        mulVal = -1;
                    }

                    // With only a number, a positive value goes to ComputeRoundup and any other
                    // value to ComputeRounddown.
                    if (arg.Length < 2)
                    {
                        return colVal > 0 ? ComputeRoundup(colVal.ToString()) : ComputeRounddown(colVal.ToString());
                    }

                    // A zero number or multiple gives 0.
                    if (colVal == 0 || mulVal == 0)
                    {
                        return "0";
                    }

                    double temp = 0;
                    // With two arguments the work is handed to ComputeCeiling, with the two
                    // numbers joined by ParseArgumentSeparator.
                    if (arg.Length < 3)
                    {
                        result = double.Parse(ComputeCeiling(colVal.ToString() + CalcEngine.ParseArgumentSeparator + mulVal.ToString()));
                        return result.ToString();
                    }

                    // With a mode given, the number and then the quotient number / multiple both
                    // go through ComputeRoundup, and the rounded quotient is multiplied back by
                    // the multiple.
                    colVal = double.Parse(ComputeRoundup(colVal.ToString()));
                    temp = double.Parse(ComputeRoundup((colVal / mulVal).ToString()));
                    result = temp * mulVal;

                    // For a negative number with mode 0, when the rounded number is not a multiple
                    // of 2, one more multiple is added.
                    if ((colVal < 0) && ((colVal % 2) != 0) && (modeVal == 0))
                    {
                        result += mulVal;
                    }
                }
                return result.ToString();
            }
        }
        /// <summary>
        /// Represents the Columns function of the calculator.
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public string ComputeColumns(string arg)
        {
            string[] args = SplitArgsPreservingQuotedCommas(arg);

            // COLUMNS takes exactly one argument.
            if (args.Length != 1 || string.IsNullOrEmpty(arg))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }

            double num = -1;
            string name = string.Empty;
            // A plain number is one column.
            if (double.TryParse(args[0], out num))
            {
                return "1";
            }

            if ((args[0].Contains(TIC)
                && !args[0].Contains(";") && !args[0].Contains(ParseArgumentSeparator.ToString()))
                || (!IsCellReference(args[0]) && !TryGetNamedRange(args[0], out name)
                && !arg.Contains(";") && !arg.Contains(ParseArgumentSeparator.ToString())))
            {
                // A quoted scalar, or text that is neither a cell reference nor a named range and
                // has no ';' or separator, is resolved only to surface an error value; otherwise
                // it returns ErrorStrings[1].
                args[0] = GetValueFromArg(arg);
                if (ErrorStrings.Contains(args[0]))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new System.ArgumentException(FormulaErrorStrings[bad_formula]);
                    }
                    else
                    {
                        return args[0];
                    }
                }

                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(ErrorStrings[1].ToString());
                }
                else
                {
                    return ErrorStrings[1].ToString();
                }
            }

            // For a named range, the text TryGetNamedRange returned replaces the argument before
            // columns are counted.
            if (!string.IsNullOrEmpty(name))
                arg = name;
            int start;
            int end;
            int theCount;
            theCount = 1;
            if (arg.IndexOf(':') > -1)
            {
                // Only the first and last cells GetCellsFromArgs returns are used to find the
                // column span.
                string[] cells = GetCellsFromArgs(arg);

                //Array formulas such as = SUM(B1:B6 * C1:C6). Either B column or row count
                // will be used to compute the SUM(...).
                //On or the other should be zero.
                start = ColIndex(cells[0].ToString());
                // The count is the span from the first cell's column to the last cell's column;
                // B1:D6 gives 4 - 2 + 1 = 3.
                end = ColIndex(cells[cells.Length - 1].ToString());

                // A count below 1 is raised to 1.
                theCount = ((end - start) + 1);

                theCount = (theCount > 0) ? theCount : 1;
            }
            else if (arg.IndexOf(';') > -1)
            {
                // For an inline array, rows are split on ';' and each row is checked against the
                // second row's item count; a mismatch is an arity error.
                string[] rows = SplitArguments(arg.Replace(TIC, ""), ';');
                for (int i = 1; i < rows.Length; i++)
                {
                    if (SplitArgsPreservingQuotedCommas(rows[i - 1]).Length != SplitArgsPreservingQuotedCommas(rows[1]).Length)
                    {
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new System.ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                        }
                        else
                        {
                            return FormulaErrorStrings[wrong_number_arguments];
                        }
                    }
                    else
                    {
                        // The column count is the number of items in the first row; "1,2,3;4,5,6"
                        // gives 3.
                        theCount = SplitArgsPreservingQuotedCommas(rows[0]).Length;
                    }
                }
            }
            else
            {
                // Any other text counts its comma-separated items after TIC is removed, so the
                // list 1,2,3 gives 3.
                string[] grt = SplitArgsPreservingQuotedCommas(args[0].Replace(TIC, string.Empty));
                theCount = grt.Length;
            }

            return theCount.ToString();
        }
    }
}
#pragma warning restore
