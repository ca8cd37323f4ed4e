/*
 * Implements the worksheet functions TEXT, TEXTJOIN, CONCAT, VALUE, MOD and TRUNC, plus private
 * helpers that evaluate array-style arithmetic for SUMPRODUCT. Each public method takes the raw
 * argument text, splits it with SplitArgsPreservingQuotedCommas, resolves each piece through
 * GetValueFromArg, and returns a result string. Failures share one pattern: when
 * RethrowLibraryComputationExceptions is set an ArgumentException is thrown, otherwise an entry of
 * ErrorStrings or FormulaErrorStrings is returned as the result. The private helpers build
 * ';'-separated value lists by evaluating fragments wrapped in (char)146 markers through
 * GetValueFromArg. They then either pass those lists to performMultiplication or, in
 * PerformSumproductArithmetic, combine them element by element and add up the results. The
 * exteriorFormula flag is shared state that VALUE and the logical helper clear after one use.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Syncfusion.Calculate
{
    /// <summary>
    /// Formula calculating engine that was created and used to calculate Excel formulas.
    /// </summary>
    /// <seealso cref="T:System.IDisposable"/>
    public partial class CalcEngine : IDisposable
    {
        #region Public Members

        /// <summary>
        /// Computes the result for TEXT Excel function.
        /// </summary>
        /// <param name="range">The array that contains the arguments.</param>
        /// <returns> returns the result of the TEXT Excel function.</returns>
        public string ComputeText(string range)
        {
            // Splitting keeps commas inside quotes, so a format such as "#,##0" stays one
            // argument. The first piece is the value and the second is the format, so the argument
            // text must hold at least two pieces.
            string[] strArr = SplitArgsPreservingQuotedCommas(range);
            string arg = strArr[0];
            string format = strArr[1].Replace(TIC, string.Empty);
            // dt starts at dateTime1900, so an empty value with a date-like format prints that
            // base date instead of nothing.
            DateTime dt = dateTime1900;
            arg = GetValueFromArg(arg);
            // An empty value is replaced by dt's text only when the format contains M, D, Y, S or
            // T in either case. That lets it parse as a DateTime further down.
            if (string.IsNullOrEmpty(arg))
            {
                if (format.Length > 0 && format.ToUpper().IndexOfAny(new char[] { 'M', 'D', 'Y', 'S', 'T' }) > -1)
                    arg = dt.ToString();
            }

            double d;
            // A numeric value is read as a serial date only when its format is not in
            // NativeFormats, is not "0", and has no H, S or T. Example: 45000.7 with "dd/mm/yyyy"
            // contains D and Y, so the value becomes the date text for serial 45000 and the
            // fraction is lost through the int cast.
            if (double.TryParse(arg, NumberStyles.Any, null, out d) && format.Length > 0 && !NativeFormats.Contains(format) && format != "0" && format.ToUpper().IndexOfAny(new char[] { 'H', 'S', 'T' }) < 0)
            {
                if (format.ToUpper().IndexOfAny(new char[] { 'D', 'Y', 'M' }) > -1)
                    arg = GetDateFromSerialDate((int)d).ToString();
            }

            // Only values that parse as a number or a DateTime are formatted; any other text falls
            // through and is returned quoted, unchanged. When the double parse fails, d is left at
            // 0 and dt receives the parsed date, which the d == 0 test below relies on.
            if (double.TryParse(arg, NumberStyles.Any, null, out d) || DateTime.TryParse(arg.Replace(TIC, string.Empty), out dt))
            {
                // An empty format gives empty text once the value parses.
                if (format.Length == 0)
                    return TIC + TIC;
                // A bracketed format listed in NativeFormats returns the value text as it is,
                // without applying the format.
                if (format[0].Equals('[') && NativeFormats.Contains(format))
                    return TIC + arg + TIC;
                else if (format.Length > 0 && format.ToUpper().IndexOfAny(new char[] { 'M', 'D', 'Y', 'S', 'T' }) > -1)
                {
                    // Excel letters are mapped to .NET custom date codes: Y, D, H and S become y,
                    // d, h and s, lowercase m becomes M (month), and AM/PM becomes tt. The exact
                    // formats "HH:MM" and "hh:mm" only get h raised to H, so "hh:mm" becomes
                    // "HH:mm".
                    format = (format.Equals("HH:MM") || format.Equals("hh:mm")) ? format.Replace('h', 'H') : format.Replace('Y', 'y').Replace('D', 'd').Replace('H', 'h').Replace('S', 's').Replace('m', 'M').Replace("AM/PM", "tt");
                    // The scan below decides for each M whether it stands for month (M) or minutes
                    // (m). Any M that follows an hour code, or that comes just before a seconds
                    // code, is rewritten to m in place.
                    var charArray = format.ToCharArray();

                    // hourFound is set by h or H and stays set across separators, so the colon in
                    // "h:MM" does not clear it.
                    bool hourFound = false;
                    // nextFound marks that an M has been turned into minutes. Once it is set,
                    // later letters no longer clear hourFound.
                    bool nextFound = false;
                    bool isDay = false;
                    // nextCount is the index of the current character. indexValue holds the index
                    // of the most recent earlier letter when the seconds check runs.
                    int nextCount = 0;
                    // cnt counts the M letters seen so far, and isDay records whether the
                    // converted M was the first M seen. count counts M letters plus any
                    // non-letters that come after two of them.
                    int cnt = 0;
                    int indexValue = 0;
                    int count = 0;
                    foreach (char a in charArray)
                    {
                        // When an s arrives and the last letter before it was M, that M becomes m,
                        // and so does the letter before it if that is also M. Trace for "MM:ss":
                        // at index 3, indexValue is 1, so indices 1 and 0 both become m, giving
                        // "mm:ss".
                        if (a == 's' && charArray[indexValue] == 'M')
                        {
                            charArray[indexValue] = 'm';
                            // The letter before is only read when one exists.
                            if (indexValue > 0 && charArray[indexValue - 1] == 'M')
                                charArray[indexValue - 1] = 'm';
                        }
                        if (char.IsLetter(a))
                        {
                            // Updated after the seconds check, so on the next character it points
                            // at this letter.
                            indexValue = nextCount;
                            if (a == 'M')
                            {
                                cnt++;
                                count++;
                            }

                        }
                        else if (count > 1)
                            count++;

                        // Trace for "h:MM": h sets hourFound, ':' is not a letter and leaves it
                        // set, and each following M is rewritten at its own index, giving "h:mm".
                        if (a == 'M' && hourFound)
                        {
                            charArray[nextCount] = 'm';
                            nextFound = true;
                            isDay = cnt == 1 ? true : false;
                        }
                        // Any other letter except M or h clears hourFound, but only while no M has
                        // yet been converted. That way "hdM" keeps its month.
                        if (a == 'h' || a == 'H')
                            hourFound = true;

                        else if (char.IsLetter(a) && (a != 'M' && a != 'h' && !nextFound))
                        {
                            hourFound = false;
                            nextFound = false;
                        }
                        nextCount++;
                    }
                    format = new string(charArray);
                    // The number is read as an OLE Automation serial. A zero value, which includes
                    // text dates where the double parse failed, uses dt instead.
                    DateTime date = CalcEngineHelper.FromOADate(d);
                    if (d == 0) date = dt;
                    // Formatting uses the current culture, so month names, day names and
                    // separators follow it.
                    arg = date.ToString(format, CultureInfo.CurrentCulture);
                }
                else
                {
                    // Number formats become a composite format item. For example "0.00" turns into
                    // "{0:0.00}", and 3.14159 then gives "3.14".
                    format = "{0:" + format + "}";

                    arg = string.Format(format, d);
                }
            }

            // The result is wrapped in TIC quotes so later steps treat it as text.
            return TIC + arg + TIC;
        }

        /// <summary>
        /// Computes the result for TEXTJOIN Excel function.
        /// </summary>
        /// <param name="range">The array that contains the 3 arguments.</param>
        /// <returns> returns  the result of the TEXTJOIN Excel function.</returns>
        public string ComputeTextJoin(string range)
        {
            string results = string.Empty;
            string strTemp;
            StringBuilder str = new StringBuilder();
            // arguments[0] is the delimiter with its TIC quotes removed, and arguments[1] is the
            // ignore-empty flag, compared against FALSEVALUESTR. The text to join starts at index
            // 2.
            string[] arguments = SplitArgsPreservingQuotedCommas(range);
            string delimiter = GetValueFromArg(arguments[0]).Replace(TIC, string.Empty);
            string ignoreEmpty = GetValueFromArg(arguments[1]);
            int argIndex = 0;
            // argIndex counts positions so that the delimiter and the flag are never joined
            // themselves.
            foreach (string a in arguments)
            {
                int index = argIndex++;
                if (index != 0 && index != 1)
                {
                    if (a.IndexOf(':') > -1)
                    {
                        // An argument containing ':' is expanded into its cells, which are joined
                        // in order.
                        string[] value = GetCellsFromArgs(a);
                        foreach (string cellRef in value)
                        {
                            try
                            {
                                // s is the position of the first cell equal to cellRef. Only
                                // position 0 is appended without a delimiter in front of it.
                                // Example: A1:A3 holding x, y, z with delimiter "-" gives "x-y-z".
                                int s = Array.IndexOf(value, cellRef, 0, value.Length);
                                strTemp = GetValueFromArg(cellRef);
                                // An error value in any cell stops the join: it is either thrown
                                // or returned as the whole result.
                                if (ErrorStrings.Contains(strTemp))
                                {
                                    if (RethrowLibraryComputationExceptions)
                                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                                    else
                                        return strTemp;
                                }
                                if (strTemp.Length > 0 && strTemp != string.Empty && s != 0)
                                {
                                    str.Append(delimiter + strTemp);
                                }
                                if (strTemp.Length > 0 && strTemp != string.Empty && s == 0)
                                {
                                    str.Append(strTemp);
                                }
                                // When the flag equals FALSEVALUESTR, an empty cell still adds a
                                // delimiter, so x, empty, z gives "x--z".
                                if (strTemp.Length == 0 && strTemp == string.Empty && ignoreEmpty == FALSEVALUESTR)
                                {
                                    str.Append(delimiter + strTemp);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception while reading cells sets ExceptionThrown. It is
                                // rethrown only when rethrowing is on and
                                // LibraryComputationException is set; otherwise the exception
                                // message becomes the result.
                                ExceptionThrown = true;
                                if (rethrowLibraryComputationExceptions && LibraryComputationException != null)
                                    throw (LibraryComputationException);
                                else
                                    return (ex.Message);
                            }
                        }
                    }
                    else
                    {
                        strTemp = GetValueFromArg(a);
                        bool result;
                        bool ret = bool.TryParse(strTemp, out result);
                        if (ErrorStrings.Contains(strTemp))
                        {
                            if (RethrowLibraryComputationExceptions)
                                throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                            else
                                return strTemp;
                        }
                        // The same empty-value rule applies to single arguments. Because strTemp
                        // is empty, only the delimiter is added.
                        if (strTemp.Length == 0 && strTemp == string.Empty && ignoreEmpty == FALSEVALUESTR)
                        {
                            str.Append(delimiter + strTemp.Replace(TIC, string.Empty));
                        }

                        // Non-empty values after index 2 get the delimiter in front. The value at
                        // index 2 goes in bare, and TIC quotes inside values are removed.
                        if (strTemp.Length > 0 && index != 2)
                        {
                            str.Append(delimiter + strTemp.Replace(TIC, string.Empty));
                        }
                        if (strTemp.Length > 0 && strTemp != string.Empty && index == 2)
                        {
                            str.Append(strTemp.Replace(TIC, string.Empty));
                        }
                    }
                }
            }
            results = str.ToString();
            // Text longer than 32767 characters, the Excel cell text limit, returns
            // ErrorStrings[1] instead.
            if (results.Length > 32767)
                return (ErrorStrings[1].ToString());
            return results;
        }

        /// <summary>
        /// Computes the result for CONCAT Excel function.
        /// </summary>
        /// <param name="range">The array that contains the arguments.</param>
        /// <returns> returns the result of the CONCAT Excel function.</returns>
        public string ComputeConcat(string range)
        {
            string results = string.Empty;
            string strTemp;
            StringBuilder str = new StringBuilder();
            // When no argument separator is present, range is first passed through AdjustRangeArg,
            // which may rewrite it by reference before splitting.
            if (!range.Contains(parseArgumentSeparator.ToString()))
                AdjustRangeArg(ref range);
            string[] values = SplitArgsPreservingQuotedCommas(range);
            // The emptiness check runs on range after the split, and it returns or throws the
            // wrong-number-of-arguments error.
            if (string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                else
                    return FormulaErrorStrings[wrong_number_arguments];
            }
            foreach (string s in values)
            {
                // A piece is expanded into cells only when it has a colon and IsRange accepts it,
                // so quoted text containing ':' is kept as a single value.
                if (s.IndexOf(':') > -1 && IsRange(s))
                {
                    string[] arr = GetCellsFromArgs(s);
                    foreach (string cellRef in arr)
                    {
                        try
                        {
                            strTemp = GetValueFromArg(cellRef);
                            if (ErrorStrings.Contains(strTemp))
                            {
                                if (RethrowLibraryComputationExceptions)
                                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                                else
                                    return strTemp;
                            }
                            // A value starting with TIC is treated as quoted text, and both its
                            // first and last characters are dropped. Other values, such as
                            // numbers, are appended as they are.
                            if (strTemp.Length > 0 && strTemp[0] == TIC[0])
                            {
                                str.Append(strTemp.Substring(1, strTemp.Length - 2));
                            }
                            else
                            {
                                str.Append(strTemp);
                            }
                        }
                        catch (Exception ex)
                        {
                            ExceptionThrown = true;
                            if (rethrowLibraryComputationExceptions && LibraryComputationException != null)
                                throw (LibraryComputationException);
                            else
                                return (ex.Message);
                        }
                    }
                }
                else
                {
                    strTemp = GetValueFromArg(s);
                    bool result;
                    bool ret = bool.TryParse(strTemp, out result);
                    if (ErrorStrings.Contains(strTemp))
                    {
                        if (RethrowLibraryComputationExceptions)
                            throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                        else
                            return strTemp;
                    }

                    if (strTemp.Length > 0 && strTemp[0] == TIC[0])
                    {
                        str.Append(strTemp.Substring(1, strTemp.Length - 2));
                    }
                    else
                    {
                        str.Append(strTemp);
                    }
                }
            }
            results = str.ToString();
            // Any adjacent pair of TIC characters in the joined text is collapsed to a single one.
            if (results.Contains(TIC + TIC))
            {
                results = results.Replace(TIC + TIC, TIC);
            }
            // The same 32767-character limit as TEXTJOIN applies.
            if (results.Length > 32767)
                return (ErrorStrings[1].ToString());
            return results;
        }

        /// <summary>
        /// Computes the result for VALUE Excel function.
        /// </summary>
        /// <param name="range">The array that contains the arguments.</param>
        /// <returns>returns the result of the VALUE Excel function.</returns>
        public string ComputeValue(string range)
        {
            string results = string.Empty;
            string[] values;
            int count;
            string valueStr;
            string errorStrs;

            try
            {
                // Only the first split piece is converted; any further pieces are ignored.
                values = SplitArgsPreservingQuotedCommas(range);
                count = values.GetLength(0);
                if (count > 0)
                {
                    valueStr = values[0];
                    // get is null when the whole argument is a range, and it is filled with cells
                    // further down. Otherwise it is a one-slot array for the single resolved
                    // value.
                    var get = IsRange(range) ? null : new string[] { null };

                    var isTextValue = false;
                    var isDateString = false;

                    // A TIC anywhere in the piece marks it as literal text rather than a
                    // reference.
                    if (valueStr.Contains(TIC))
                    {
                        isTextValue = true;
                    }

                    // Quoted text is unquoted and flagged isDateString when it parses as a number,
                    // a DateTime, or through TryParseExactDateTime. The flag lets a time string
                    // reach ComputeTimevalue later.
                    if (!string.IsNullOrEmpty(valueStr) && !IsCellReference(valueStr) && isTextValue)
                    {
                        double d;
                        DateTime dt;
                        string localErrStr;
                        if (double.TryParse(valueStr.Replace(TIC, string.Empty), out d) || DateTime.TryParse(valueStr.Replace(TIC, string.Empty), out dt) || TryParseExactDateTime(valueStr.Replace(TIC, string.Empty), out dt))
                        {
                            get[0] = localErrStr = valueStr.Replace(TIC, string.Empty);
                            valueStr = localErrStr;
                            isDateString = true;
                        }
                    }
                    else if (string.IsNullOrEmpty(valueStr) && isTextValue)
                    {
                        // Empty input returns ErrorStrings[1] when it was marked as text.
                        // Otherwise it returns the invalid-arguments error.
                        if (RethrowLibraryComputationExceptions)
                            throw new ArgumentException(ErrorStrings[1].ToString());
                        else
                            return errorStrs = ErrorStrings[1].ToString();
                    }
                    else if (string.IsNullOrEmpty(valueStr) && !isTextValue)
                    {
                        if (RethrowLibraryComputationExceptions)
                            throw new ArgumentException(FormulaErrorStrings[invalid_arguments]);
                        else
                            return errorStrs = FormulaErrorStrings[invalid_arguments];
                    }
                    else
                    {
                        // Unquoted input with a colon is expanded into its cells after StripTics.
                        // Any other input is resolved once through GetValueFromArg and stored as
                        // the only element.
                        if (range.Contains(":"))
                        {
                            get = GetCellsFromArgs(StripTics(valueStr.ToString()));
                        }
                        else
                        {
                            get[0] = valueStr = GetValueFromArg(valueStr);
                        }
                    }
                    // Each element is converted in turn. With more than one cell, each cell's
                    // value is fetched here, because valueStr otherwise still holds the first
                    // piece.
                    foreach (string s in get)
                    {
                        if (get.Length > 1)
                        {
                            valueStr = GetValueFromArg(s);
                        }

                        // Every $ sign is removed when the text starts with one, so "$12.5"
                        // becomes "12.5".
                        if (valueStr.StartsWith("$"))
                        {
                            valueStr = valueStr.Replace("$", string.Empty);
                        }

                        // A percent sign at either end is removed and the number is divided by
                        // 100, so "25%" becomes "0.25". If the rest does not parse, it is kept
                        // without the sign.
                        if (valueStr.StartsWith("%") || valueStr.EndsWith("%"))
                        {
                            valueStr = valueStr.Replace("%", string.Empty);

                            double d2 = 0;

                            if (double.TryParse(valueStr, NumberStyles.Float, NumberFormatInfo.CurrentInfo, out d2))
                            {
                                valueStr = (d2 / 100).ToString();
                            }
                        }
                        double result = 0;
                        TimeSpan span;
                        DateTime Date;
                        if (double.TryParse(valueStr, NumberStyles.Float, NumberFormatInfo.CurrentInfo, out result))
                        {
                            // In a nested array evaluation (computedValueLevel above 1 with
                            // exteriorFormula set), numbers are gathered into a ';' list. An
                            // element whose text equals the first element's text starts the list
                            // afresh; any other element is appended after ';'.
                            if (computedValueLevel > 1 && exteriorFormula)
                            {
                                if (s != get[0])
                                {
                                    results = results + ";" + result.ToString();
                                }
                                else
                                {
                                    results = result.ToString();
                                }
                            }
                            else
                            {
                                // Outside that mode, a range argument is handed as a whole to
                                // ComputedValue and its answer is returned at once. A single value
                                // returns its number.
                                if (range.Contains(":"))
                                {
                                    errorStrs = ComputedValue(range);
                                    return errorStrs;
                                }

                                results = result.ToString();
                            }
                        }
                        else if (TimeSpan.TryParse(valueStr, out span))
                        {
                            // Time-like text is converted by ComputeTimevalue only when it came
                            // from a quoted literal. A time obtained from a reference yields the
                            // invalid-arguments error.
                            if (isDateString)
                            {
                                results = ComputeTimevalue(span.ToString());
                                continue;
                            }
                            if (RethrowLibraryComputationExceptions)
                                throw new ArgumentException(FormulaErrorStrings[invalid_arguments]);
                            else
                                return errorStrs = FormulaErrorStrings[invalid_arguments];
                        }
                        else if (IsDate(valueStr, out Date))
                        {
                            // Text accepted by IsDate is turned into a serial number by
                            // ComputeDatevalue.
                            results = ComputeDatevalue(Date.ToString());
                        }
                        else if (TryParseExactDateTime(valueStr.Replace(TIC, string.Empty), out Date))
                        {
                            // Text matched by TryParseExactDateTime yields its serial number minus
                            // today's serial number. The result therefore depends on the current
                            // date.
                            var serialDate = GetSerialDateTimeFromDate(Date) - GetSerialDateTimeFromDate(DateTime.Today);

                            results = serialDate.ToString();
                        }
                        else
                        {
                            // An empty value counts as 0. Any other text that cannot be read as a
                            // number, time or date gives ErrorStrings[1].
                            if (string.IsNullOrEmpty(valueStr))
                            {
                                results = "0";
                            }
                            else
                            {
                                if (RethrowLibraryComputationExceptions)
                                    throw new ArgumentException(ErrorStrings[1].ToString());
                                else
                                    return errorStrs = ErrorStrings[1].ToString();
                            }
                        }
                    }
                    // exteriorFormula is cleared after one use, so the ';' list mode applies only
                    // to the first VALUE call made under an exterior formula.
                    if (exteriorFormula)
                        exteriorFormula = false;
                }
                else
                {
                    if (RethrowLibraryComputationExceptions)
                        throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                    else
                        return errorStrs = FormulaErrorStrings[wrong_number_arguments];
                }
            }
            catch (Exception)
            {
                // Any exception sets ExceptionThrown. It is rethrown when rethrowing is on;
                // otherwise it becomes ErrorStrings[1].
                ExceptionThrown = true;
                if (RethrowLibraryComputationExceptions)
                    throw;
                else
                    return errorStrs = ErrorStrings[1].ToString();
            }
            return results.ToString();
        }

        /// <summary>
        /// Computes the result for MOD Excel function.
        /// </summary>
        /// <param name="range">The array that contains the 2 arguments.</param>
        /// <returns>returns the result of the MOD Excel function.</returns>
        public string ComputeMod(string range)
        {
            string[] strArr = SplitArgsPreservingQuotedCommas(range);
            // In array formulas with more than two pieces, the last piece is used as the divisor.
            if (IsArrayFormula && strArr.Length > 2)
                strArr[1] = strArr[strArr.Length - 1];
            // Outside array formulas exactly two arguments are required, and empty input is
            // rejected.
            if ((strArr.Length != 2 || string.IsNullOrEmpty(range)) && !IsArrayFormula)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                else
                    return FormulaErrorStrings[wrong_number_arguments];
            }

            // FormulaErrorStringCheck reports an error value found among the numeric arguments,
            // and that error is returned unchanged.
            string errorStr = FormulaErrorStringCheck(range, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorStr))
                return errorStr;
            string num = strArr[0];
            string divisor = strArr[1];
            num = GetValueFromArg(num);
            // A missing divisor is taken as "0".
            divisor = !string.IsNullOrEmpty(divisor) ? GetValueFromArg(divisor) : "0";
            bool result;
            // TRUE and FALSE become 1 and 0 through Convert.ToInt16 before the numeric parse.
            num = bool.TryParse(num, out result) ? Convert.ToInt16(result).ToString() : num;
            bool result1;
            divisor = bool.TryParse(divisor, out result1) ? Convert.ToInt16(result1).ToString() : divisor;

            double number = 0; double divide = 0; double modValue = 0;
            if (double.TryParse(num.Replace(TIC, string.Empty), out number) && double.TryParse(divisor.Replace(TIC, string.Empty), out divide))
            {
                // Floored division gives the result the divisor's sign, as in Excel. Example:
                // MOD(-7, 3) = -7 - 3 × floor(-2.33) = -7 + 9 = 2, and MOD(7, -3) = 7 - 9 = -2.
                modValue = number - (divide * (Math.Floor(number / divide)));
                // A zero divisor makes modValue NaN, because 0 × Infinity is NaN. When
                // ComputeIsErr reports TRUEVALUESTR for that text, ErrorStrings[3] is returned.
                if (ComputeIsErr(modValue.ToString()) == TRUEVALUESTR)
                {
                    if (RethrowLibraryComputationExceptions)
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                    else
                        return System.Convert.ToString(ErrorStrings[3]);
                }
            }
            // Operands that do not parse as numbers leave modValue at 0, so the result is "0".
            return modValue.ToString();
        }

        /// <summary>
        /// Computes the result for TRUNC Excel function.
        /// </summary>
        /// <param name="range">The array that contains the arguments.</param>
        /// <returns> returns the result of the TRUNC Excel function.</returns>
        public string ComputeTrunc(string range)
        {
            string[] strArr = SplitArgsPreservingQuotedCommas(range);
            int strCount = strArr.GetLength(0);
            double counter = 0;
            // One or two arguments are accepted; more than two, or empty input, is an
            // argument-count error.
            if (strCount > 2 || string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                else
                    return (FormulaErrorStrings[wrong_number_arguments]);
            }
            string errorStr = FormulaErrorStringCheck(range, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorStr))
                return errorStr;

            // The optional digit count is read with NumberStyles.Integer, with TRUE and FALSE
            // mapped to 1 and 0. A count such as "1.5" fails to parse, which leaves counter at 0.
            if (strCount == 2)
            {
                string result1 = GetValueFromArg(strArr[1]);
                bool result;
                result1 = bool.TryParse(result1, out result) ? Convert.ToInt16(result).ToString() : result1;
                double.TryParse(GetValueFromArg(result1.Replace(TIC, string.Empty)), NumberStyles.Integer, NumberFormatInfo.CurrentInfo, out counter);
            }
            range = GetValueFromArg(strArr[0]);
            bool result2;
            range = bool.TryParse(range, out result2) ? Convert.ToInt16(result2).ToString() : range;
            double truncDouble;
            // A value that does not parse in the current culture returns "0".
            if (double.TryParse(range.Replace(TIC, string.Empty), NumberStyles.Any, CultureInfo.CurrentCulture, out truncDouble))
            {
                // A negative digit count returns "0".
                if (counter >= 0)
                {
                    // The sign is set aside and the magnitude is floored at the 10^counter scale,
                    // which truncates toward zero. Example: TRUNC(-3.789, 2) gives factor 100 and
                    // floor(378.9) = 378, so 3.78 with the sign restored, formatted with "0.00" as
                    // "-3.78".
                    var formatTemp = counter == 0 ? "F0" : "0." + (new string('0', (int)counter));
                    double factor = Math.Pow(10, counter);
                    double fractorCounter = (truncDouble < 0) ? -1 : 1;
                    return (fractorCounter * Math.Floor((factor * Math.Abs(truncDouble))) / factor).ToString(formatTemp);
                }
                return "0";
            }
            else
                return "0";
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Performs the logical operation for computing arrayformula values .
        /// </summary>
        /// <param name="tempr">Array that holds arguments to perform logical operation.</param>
        /// <param name="indexValue">Set to true if next index value is found.</param>
        /// <param name="count">Count of the for each loop.</param>
        /// <param name="vector">A double array that holds computed values.</param>
        /// <param name="errorString">Set to store error value, if any error found while performing calculation.</param>
        private void PerformLogicalOperation(string tempr, ref bool indexValue, ref int count, ref double[] vector, ref string errorString)
        {
            // operand2 collects the TIC-quoted lists from earlier passes, each followed by
            // parseArgumentSeparator. results holds the list built by the current pass.
            string operand2 = string.Empty;
            string results = string.Empty;

            // Each pass reads one operand from tempr, which can be a reference or range, an inline
            // array, quoted text, an operator tail, and a following token. The pass turns that
            // operand into a ';' list of evaluated values.
            for (int i = 0; i <= tempr.Length - 1; i++)
            {
                string operand1 = string.Empty;
                string rangeValue = string.Empty;
                string opr = string.Empty;
                string opr1 = string.Empty;
                string[] strSq = null;
                string trailingText = string.Empty;
                string localStrValue = string.Empty;
                // operand1 takes digits, ':', '!' and upper-case letters that do not follow a
                // digit, so "A1:A3" is read whole. A letter after a digit ends the read, so "A1B2"
                // stops at "A1".
                while (i != tempr.Length && (char.IsDigit(tempr[i]) | tempr[i] == ':' | tempr[i] == '!' | (i != 0 && IsUpper(tempr[i]) && !char.IsDigit(tempr[i - 1])) | (i == 0 && IsUpper(tempr[i]))))
                {
                    operand1 = operand1 + tempr[i++];
                }
                if (!operand1.Contains(":"))
                {
                    // Without a colon, scanning goes on into rangeValue. This time letters after
                    // digits are allowed, so it picks up the reference or range that follows.
                    while (i != tempr.Length && (char.IsDigit(tempr[i]) | tempr[i] == ':' | tempr[i] == '!' | (i != 0 && IsUpper(tempr[i])) | (i == 0 && IsUpper(tempr[i]))))
                    {
                        rangeValue = rangeValue + tempr[i++];
                    }
                }
                // In an exterior formula, a '{' starts an inline array whose ';'-separated items
                // become strSq. exteriorFormula is cleared so this happens only once.
                if (exteriorFormula && tempr[i] == '{')
                {
                    i++;
                    operand1 = tempr.Substring(i, tempr.IndexOf("}") - 1);
                    i = i + tempr.IndexOf("}");
                    strSq = operand1.Split(';');
                    exteriorFormula = false;
                }
                // A double-quoted string that follows is copied into trailingText together with
                // its quotes.
                if (i != tempr.Length && tempr[i] == '\"')
                {
                    trailingText = trailingText + tempr[i++];
                    while (i != tempr.Length && tempr[i] != '\"')
                    {
                        trailingText = trailingText + tempr[i++];
                    }
                    trailingText = trailingText + tempr[i++];
                }
                // Upper-case letters, digits, 'n', the decimal separator, and logical operators
                // that follow a digit are appended to trailingText. This forms the tail that is
                // evaluated with each element.
                while (i != tempr.Length && (IsUpper(tempr[i]) | char.IsDigit(tempr[i]) | tempr[i] == 'n' || tempr[i] == parseDecimalSeparator || (tempr[i].ToString().IndexOfAny(logicalOperators) > -1 && char.IsDigit(tempr[i - 1]))))
                {
                    trailingText = trailingText + tempr[i++];
                }
                // If the next character is one of tokens, it is added to trailingText without
                // moving i past it.
                foreach (char c in tokens)
                {
                    if (i != tempr.Length && tempr[i] == c)
                    {
                        trailingText = trailingText + tempr[i];
                        break;
                    }
                }
                // strSq receives the cells of whichever of operand1 or rangeValue is a range,
                // unless an inline array already filled it.
                if (strSq == null && IsRange(operand1))
                {
                    strSq = GetCellsFromArgs(operand1);
                }
                else if (strSq == null && IsRange(rangeValue))
                {
                    strSq = GetCellsFromArgs(rangeValue);
                }
                else if (operand1 != string.Empty && !IsRange(operand1) && rangeValue != string.Empty && !IsRange(rangeValue))
                {
                    // When both parts are plain references, they are joined and another range is
                    // scanned. The joined text is then split into strPat and insideVal by the
                    // letter and digit rules. That text, plus trailingText, is evaluated between
                    // (char)146 markers, and the result replaces operand1.
                    operand1 = operand1 + rangeValue;
                    rangeValue = string.Empty;
                    if (rangeValue == string.Empty)
                    {
                        while (i != tempr.Length && (char.IsDigit(tempr[i]) | tempr[i] == ':' | tempr[i] == '!' | (i != 0 && IsUpper(tempr[i])) | (i == 0 && IsUpper(tempr[i]))))
                        {
                            rangeValue = rangeValue + tempr[i++];
                        }
                        if (strSq == null && IsRange(rangeValue))
                        {
                            strSq = GetCellsFromArgs(rangeValue);
                        }
                    }
                    string strPat = string.Empty;
                    string insideVal = string.Empty;
                    string arrValue = string.Empty;
                    string ret2 = string.Empty;
                    int j = 0;
                    while (j <= operand1.Length - 1)
                    {
                        while (j != operand1.Length && (char.IsDigit(operand1[j]) | (j != 0 && IsUpper(operand1[j]) && !char.IsDigit(operand1[j - 1])) | (j == 0 && IsUpper(operand1[j]))))
                        {
                            strPat = strPat + operand1[j++];
                        }
                        while (j != operand1.Length && (char.IsDigit(operand1[j]) | (j != 0 && IsUpper(operand1[j])) | (j == 0 && IsUpper(operand1[j]))))
                        {
                            insideVal = insideVal + operand1[j++];
                        }
                        j++;
                    }
                    arrValue = GetValueFromArg((char)146 + strPat + insideVal + trailingText + (char)146);
                    foreach (char c in tokens)
                    {
                        if (i != tempr.Length && tempr[i] == c)
                        {
                            trailingText = ret2 + tempr[i];
                            break;
                        }
                    }
                    operand1 = arrValue;
                }
                int k = 0;
                if (operand1 == string.Empty && operand2 != string.Empty)
                {
                    // With no new operand but pending lists in operand2, the first two lists are
                    // paired element by element. Each pair plus trailingText is evaluated, and the
                    // results are joined by ';'. Lists of different lengths produce nothing.
                    string[] val1 = SplitArgsPreservingQuotedCommas(operand2);
                    if (val1[0].Replace(TIC, string.Empty).Split(';').Length == val1[1].Replace(TIC, string.Empty).Split(';').Length)
                    {
                        k = 0;
                        for (; k <= val1[0].Replace(TIC, string.Empty).Split(';').Length - 1; k++)
                        {
                            if (k + 1 != val1.Length)
                            {
                                localStrValue = GetValueFromArg((char)146 + val1[0].Replace(TIC, string.Empty).Split(';')[k] + val1[1].Replace(TIC, string.Empty).Split(';')[k] + trailingText + (char)146);
                            }
                            results = results + localStrValue + ";";
                        }
                    }
                    operand2 = string.Empty;
                }
                else if (operand1 != string.Empty && rangeValue != string.Empty)
                {
                    // operand1 is combined with each cell of strSq and evaluated with
                    // trailingText, giving one value per cell.
                    k = 0;
                    for (; k <= strSq.Length - 1; k++)
                    {
                        localStrValue = GetValueFromArg((char)146 + operand1 + strSq[k] + trailingText + (char)146);
                        results = results + localStrValue + ";";
                    }

                }
                else
                {
                    // Otherwise each cell of strSq is evaluated with trailingText on its own.
                    k = 0;
                    for (; k <= strSq.Length - 1; k++)
                    {
                        localStrValue = GetValueFromArg((char)146 + strSq[k] + trailingText + (char)146);
                        results = results + localStrValue + ";";
                    }

                }
                // On the last character of tempr, this pass's list, with its final ';' dropped,
                // replaces operand2. Earlier passes append their list, quoted with TIC and
                // followed by parseArgumentSeparator.
                if (i == tempr.Length - 1)
                {
                    operand2 = results.Remove(results.Length - 1);
                }
                else
                {
                    results = results.Remove(results.Length - 1);
                    operand2 = operand2 + TIC + results + TIC + parseArgumentSeparator;
                }
                results = string.Empty;
            }
            // The finished operand2 goes to performMultiplication together with the caller's ref
            // state: indexValue, count, vector and errorString.
            performMultiplication(operand2, ref indexValue, ref count, ref vector, ref errorString);
        }

        /// <summary>
        /// Performs arithmetic operations .
        /// </summary>
        /// <param name="range">A double array that holds arguments to perform arithmetic operation.</param>
        /// <param name="indexValue">Set to true if next index value is found.</param>
        /// <param name="count">Count of the for each loop.</param>
        /// <param name="vector">A double array that holds computed values.</param>
        /// <param name="errorString">Set to store error value, if any error found while performing calculation.</param>
        private void PerformArithmeticCalculation(string range, ref bool indexValue, ref int count, ref double[] vector, ref string errorString)
        {
            // sheets holds sheet-qualified references waiting for an operator. args is the list
            // built in this pass, and results carries TIC-quoted lists between passes.
            List<string> sheets = new List<string>();
            string results = string.Empty;
            string args = string.Empty;
            int j = 0;
            for (int i = 0; i <= range.Length - 1; i++)
            {
                string data = string.Empty;
                string result = string.Empty;
                string op = string.Empty;
                // A '!' opens a sheet-qualified reference. The text up to and including the next
                // '!' is taken, then the cell or range characters after it, and together they form
                // data.
                if (range[i] == '!')
                {
                    data = range[i].ToString();
                    i++;
                    while (range[i] != '!')
                    {
                        data += range[i].ToString();
                        i++;
                    }
                    data += range[i].ToString();
                    i++;
                    while (i != range.Length && (char.IsDigit(range[i]) | range[i] == ':' | (i != 0 && IsUpper(range[i]) && !char.IsDigit(range[i - 1])) | (i == 0 && IsUpper(range[i]))))
                    {
                        data = data + range[i++];
                    }
                    // When range has more than one colon and the next character is '!' or a token,
                    // or when the next character is 'n' or a logical operator, the reference is
                    // stored. i is then stepped back so the next pass reads that character.
                    if ((range.IndexOf(":") != range.LastIndexOf(":") && (range[i] == '!' || range[i].ToString().IndexOfAny(tokens) > -1)) ||
                        (range[i] == 'n' || range[i].ToString().IndexOfAny(logicalOperators) > -1))
                    {
                        sheets.Add(data);
                        i--;
                        continue;
                    }
                }
                else if (range[i].ToString().IndexOfAny(tokens) > -1 || range[i].ToString().IndexOfAny(logicalOperators) > -1)
                {
                    foreach (char c in tokens)
                    {
                        if (i != range.Length && range[i] == c)
                        {
                            op = op + range[i];
                            break;
                        }
                    }
                }
                // With more than two stored references and an operator, the last two ranges are
                // combined cell by cell. Each pair plus op is evaluated between (char)146 markers.
                // Both references are removed even when the lengths differ and nothing is added.
                if (sheets.Count > 2 && op != string.Empty)
                {
                    j = 0;
                    string[] val1 = GetCellsFromArgs(sheets[sheets.Count - 1]);
                    string[] val2 = GetCellsFromArgs(sheets[sheets.Count - 2]);

                    if (val1.Length == val2.Length)
                    {
                        j = 0;
                        for (; j <= val1.Length - 1; j++)
                        {
                            if (j + 1 <= val1.Length)
                            {
                                result = GetValueFromArg((char)146 + val1[j] + val2[j] + op + (char)146);
                            }
                            args = args + result + ";";
                        }
                    }
                    sheets.RemoveAt(sheets.Count - 2);
                    sheets.RemoveAt(sheets.Count - 1);
                }
                else if (sheets.Count > 0 && op != string.Empty && results != string.Empty)
                {
                    // With a stored reference, an operator and a pending list, each cell value is
                    // paired with the matching list item and evaluated with op. Numeric items get
                    // an "n" prefix after Parse; negative ones get "nu" with the minus removed, so
                    // "-2" becomes "nu2".
                    j = 0;
                    int i1 = -1;
                    string[] val1 = GetCellsFromArgs(sheets[sheets.Count - 1]);
                    var Format = results.Replace(TIC, string.Empty).Split(';');
                    if (val1.Length == Format.Length)
                    {
                        j = 0;
                        for (; j <= val1.Length - 1; j++)
                        {
                            double number;
                            bool isDouble = false;
                            i1++;
                            if (double.TryParse((Format[i1]).ToString(), out number))
                            {
                                isDouble = true;
                            }
                            if (isDouble)
                            {
                                if (j + 1 <= val1.Length)
                                {
                                    if ((Format[i1]).ToString().StartsWith('-'.ToString()))
                                    {
                                        result = GetValueFromArg((char)146 + GetValueFromArg(val1[j]) + "nu" + Format[i1].Replace("-", string.Empty) + op + (char)146);
                                    }
                                    else
                                    {
                                        result = GetValueFromArg((char)146 + GetValueFromArg(val1[j]) + "n" + Parse(Format[i1]) + op + (char)146);
                                    }
                                }
                            }
                            else if (j + 1 <= val1.Length)
                            {
                                result = GetValueFromArg((char)146 + GetValueFromArg(val1[j]) + Format[i1] + op + (char)146);
                            }
                            args = args + result + ";";
                        }
                    }
                    sheets.RemoveAt(sheets.Count - 1);
                    results = string.Empty;
                }
                // Each pass's list, with its final ';' dropped, is appended to results quoted with
                // TIC, then args is reset for the next pass.
                if (i == range.Length)
                {
                    results = args.Remove(args.Length - 1);
                }
                else
                {
                    args = args.Remove(args.Length - 1);
                    results = results + TIC + args + TIC;
                }
                args = string.Empty;
            }
            // The collected lists go to performMultiplication together with the caller's ref
            // state.
            performMultiplication(results, ref indexValue, ref count, ref vector, ref errorString);
        }

        /// <summary>
        /// Performs the calculations for SUMPRODUCT Excel function.
        /// </summary>
        /// <param name="range">A string that holds the concatenated range values.</param>
        /// <returns>returns the result of SUMPRODUCT Excel function.</returns>
        private string PerformSumproductArithmetic(string range)
        {
            double vector = 0;
            string[] ranges = null;
            // Splitting on TIC with empty entries removed leaves a sequence of ';' value lists and
            // operator pieces.
            ranges = range.Split(new string[] { TIC }, StringSplitOptions.RemoveEmptyEntries);

            string splitResult = string.Empty;
            int counter = -1;
            string currOper = string.Empty;
            string tempValue = string.Empty;
            // counter follows the index in ranges of the current piece. Each list piece advances
            // it, and an operator piece combines the list before it, or the running tempValue,
            // with the latest list.
            if (ranges.Length > 1)
            {
                foreach (string str in ranges)
                {
                    if (str.Contains(";"))
                    {
                        counter++;
                    }
                    else if (str.IndexOfAny(tokens) > -1)
                    {
                        string[] operandsCurr = null;
                        string[] operandsPrev = null;

                        if (tempValue != string.Empty)
                        {
                            operandsPrev = tempValue.Replace(TIC, string.Empty).Split(';');
                            operandsCurr = ranges[counter].Replace(TIC, string.Empty).Split(';');
                        }
                        else
                        {
                            operandsCurr = ranges[counter].Replace(TIC, string.Empty).Split(';');
                            operandsPrev = ranges[counter - 1].Replace(TIC, string.Empty).Split(';');
                        }
                        // Trace for pieces "1;2", "3;4", "*": counter is 1 at the operator, so the
                        // pairs (1,3) and (2,4) are evaluated with "*". Then counter becomes 2.
                        counter++;
                        currOper = str;
                        // Lists of unequal length are skipped, which leaves tempValue as it was.
                        if (operandsPrev.Length == operandsCurr.Length)
                        {
                            tempValue = string.Empty;
                            for (int j = 0; j <= operandsPrev.Length - 1; j++)
                            {
                                splitResult = GetValueFromArg((char)146 + "n" + operandsPrev[j] + "n" + operandsCurr[j] + currOper + (char)146);
                                tempValue = tempValue + splitResult + ";";
                            }
                            tempValue = tempValue.Substring(0, tempValue.Length - 1);
                        }
                        // When the operator is the last piece, the combined list is summed. Items
                        // that are not numbers are skipped.
                        if (counter == ranges.Length - 1)
                        {
                            operandsPrev = tempValue.Replace(TIC, string.Empty).Split(';');
                            for (int j1 = 0; j1 < operandsPrev.Length; j1++)
                            {
                                double returnValue;
                                if (double.TryParse(operandsPrev[j1], out returnValue))
                                {
                                    vector = vector + returnValue;
                                }
                            }
                        }
                    }
                }
            }
            else if (ranges.Length == 1 && ranges[0].Contains(";") && ranges[0].IndexOfAny(tokens) == -1)
            {
                // A single list with no operator tokens is simply summed, so "1;2;3" gives "6".
                foreach (string value in ranges[0].Split(';'))
                {
                    double returnValue;
                    if (double.TryParse(value, out returnValue))
                    {
                        vector = vector + returnValue;
                    }
                }
            }

            // Any other shape of input leaves the sum at 0, so the result is "0".
            return vector.ToString();
        }

        #endregion
    }
}
