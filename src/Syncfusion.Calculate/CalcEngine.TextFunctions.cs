/*
 * Spreadsheet text functions plus the T and beta distributions, each exposed as a method on the
 * calculation engine that takes the raw argument text of one formula call. Every Compute method
 * follows the same path: split the text with SplitArgsPreservingQuotedCommas, check the argument
 * count, resolve each piece to a value with GetValueFromArg, then build the answer as a string.
 * String literals arrive wrapped in TIC markers, which most methods strip with StripTics0 but
 * LEFTB, MIDB and RIGHTB keep on their result. On bad input, RethrowLibraryComputationExceptions
 * decides between throwing and returning an entry of ErrorStrings or FormulaErrorStrings, and some
 * catch blocks also set ExceptionThrown.
 */
using System;
using System.Text;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace Syncfusion.Calculate
{
    public partial class CalcEngine : IDisposable
    {

        /// <summary>
        /// Implements the TDIST function.
        /// </summary>
        /// <returns>Returns the Student's t-distribution.</returns>
        /// <param name="argList">Cell range</param>
        public string ComputeTOdist(string argList)
        {
            // Splitting keeps commas that sit inside quoted text, so a literal such as "a,b" stays
            // one argument.
            string[] ar  = SplitArgsPreservingQuotedCommas(argList);
            double value;
            int dfree;
            int tails;
            double result = 0;
            int numArguments = ar.GetLength(0);
            // The function takes exactly three arguments: x, degrees of freedom and the cumulative
            // flag.
            if (numArguments != 3)
            {
                return FormulaErrorStrings[wrong_number_arguments];
            }
            // TIC markers are removed so that quoted numbers and the quoted flag can be parsed and
            // compared below.
            for (int i = 0; i < numArguments; i++ )
            {
                ar[i] = GetValueFromArg(ar[i]).Replace(TIC, string.Empty); 
            }
            // Both x and the degrees of freedom must parse, and int.TryParse needs a whole number
            // for the second; otherwise the error string at index 1 is produced.
            if (double.TryParse(ar[0], NumberStyles.Any, null, out value) && int.TryParse(ar[1], NumberStyles.Any, null, out dfree))
            {
                // The sign is read from the formatted text of x, so any negative x is rejected, as
                // is a degree of freedom below 1.
                if (dfree < 1 || value.ToString().StartsWith("-"))
                {
                    // With the rethrow flag set, the conditional throws, so the method never
                    // returns in that case.
                    return RethrowLibraryComputationExceptions ? throw new Exception(errorStrings[4].ToString() + " " + FormulaErrorStrings[invalid_parameter]) : errorStrings[4].ToString();
                }
                // The flag is matched against the engine's TRUE and FALSE strings: TRUE selects
                // TCumulativeDensity and FALSE selects TProbabilityDensity. Any other flag leaves
                // result at 0, so "0" is returned.
                if (ar[2] == this.TRUEVALUESTR)
                {
                    result = TCumulativeDensity(value, dfree);
                }
                else if (ar[2] == this.FALSEVALUESTR)
                {
                    result = TProbabilityDensity(value, dfree);
                }
            }
            else
            {
                // This branch is reached only when x or the degrees of freedom fail to parse.
                return RethrowLibraryComputationExceptions ? throw new Exception(errorStrings[1].ToString() + " " + FormulaErrorStrings[invalid_parameter]) : errorStrings[1].ToString();
            }
            // Formatting uses the current culture, because ToString is called without a format
            // provider.
            return result.ToString();
        }

        /// <summary>
        /// Implements the BETADIST function.
        /// </summary>
        /// <param name="argList">Cell range</param>
        /// <returns>Returns the beta distribution.</returns>
        public string ComputeBetaDist(string argList)
        {
            string range = argList;
            // Splitting happens before the emptiness test, so an empty range still gets a
            // (possibly empty) array first.
            string[] ar = SplitArgsPreservingQuotedCommas(range);
            int numArguments = ar.GetLength(0);
            // Fewer than four arguments is an error; a fifth or later argument is resolved but
            // never read.
            if (numArguments < 4 || string.IsNullOrEmpty(range)) {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments])
                    : this.FormulaErrorStrings[this.wrong_number_arguments];
            }


            double x;
            double alpha = 0.0;
            double beta = 0.0;
            double result = 0.0;
            for (int i = 0; i  <numArguments; i++)
            {
                // Each argument is resolved to its value; the TIC markers are not removed here.
                ar[i] = GetValueFromArg(ar[i]);
            }
            // If x, alpha or beta fails to parse, the whole block is skipped and "0" is returned.
            if (double.TryParse(ar[0], NumberStyles.Any, null, out x) && double.TryParse(ar[1], NumberStyles.Any, null, out alpha) && double.TryParse(ar[2], NumberStyles.Any, null, out beta))
            {
                // A negative shape parameter returns the error string at index 4 directly,
                // whatever the rethrow flag says. x itself is not range-checked here.
                if (alpha < 0 || beta < 0)
                {
                    return this.ErrorStrings[4].ToString();
                }
                // TRUE selects the cumulative distribution and FALSE the density; any other flag
                // leaves the result at 0.
                if (ar[3] == this.TRUEVALUESTR)
                {
                    result = BetaCumulativeDist(x, alpha, beta);
                }
                else if (ar[3] == this.FALSEVALUESTR)
                {
                    result = BetaProbabilityDens(x, alpha, beta);
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Public cumulative beta distribution: it passes x and both shape parameters unchanged to
        /// RIBetaFunction and returns that result.
        /// </summary>
        public double BetaCumulativeDist(double x, double a, double b)
        {
            return this.RIBetaFunction(x, a, b);
        }

        private double BetaProbabilityDens(double x, double a, double b)
        {
            // BetaFunction(a, b) is the normalising denominator of the density.
            double beta = BetaFunction(a, b);
            // Density is x^(a-1) · (1-x)^(b-1) divided by that denominator; for example, a = b = 1
            // gives 1 / BetaFunction(1, 1) for every x.
            double result = Math.Pow(x, a - 1) * Math.Pow(1 - x, b - 1) / beta;
            return result;
        }

        #region SPELL

        /// <summary>
        /// Spells a non-negative integer in English words by recursion: it peels off thousands,
        /// then hundreds, and spells the quotient and remainder separately. For example, 1234
        /// becomes Spell(1) + " thousand " + Spell(234), and 234 becomes Spell(2) + " hundred " +
        /// Spell(34).
        /// </summary>
        static string Spell(int number)
        {

            // The table is rebuilt on every call, including each recursive one. It holds only 0–20
            // and the tens, so other values below 100 are built from a tens word and a ones word.
            Dictionary<object, object> words = new Dictionary<object, object>();
            words.Add(0, "");
            words.Add(1, "one");
            words.Add(2, "two");
            words.Add(3, "three");
            words.Add(4, "four");
            words.Add(5, "five");
            words.Add(6, "six");
            words.Add(7, "seven");
            words.Add(8, "eight");
            words.Add(9, "nine");
            words.Add(10, "ten");
            words.Add(11, "eleven");
            words.Add(12, "twelve");
            words.Add(13, "thirteen");
            words.Add(14, "fourteen");
            words.Add(15, "fifteen");
            words.Add(16, "sixteen");
            words.Add(17, "seventeen");
            words.Add(18, "eighteen");
            words.Add(19, "nineteen");
            words.Add(20, "twenty");
            words.Add(30, "thirty");
            words.Add(40, "forty");
            words.Add(50, "fifty");
            words.Add(60, "sixty");
            words.Add(70, "seventy");
            words.Add(80, "eighty");
            words.Add(90, "ninety");

            // Thousands recurse on the quotient as well, so 2000000 becomes Spell(2000) + "
            // thousand " + Spell(0).
            if (number >= 1000)
            {
                return Spell(number / 1000) + " thousand " + Spell(number % 1000);
            }
            if (number >= 100)
            {
                return Spell(number / 100) + " hundred " + Spell(number % 100);
            }
            // For 21–99, the tens word and the ones word are joined with a space: 34 gives
            // words[30] + " " + words[4], which is "thirty four".
            if (number >= 21)
            {
                return words[(number / 10) * 10] + " " + words[number % 10];
            }
            // Values 0–20 are looked up directly; 0 maps to the empty string, so a zero remainder
            // adds no word.
            return words[number].ToString();
        }
        #endregion // SPELL

        #region ClidToTranslate

        public string TranslateText(string input, string languagePair)
        {
            try
            {
                return string.Empty;
            }
            catch
            {
                return "Can't able to get text";
            }
        }

        #endregion

        #region CODE

        /// <summary>
        /// CODE: returns the numeric code of the first byte of the UTF-8 encoding of its single
        /// text argument.
        /// </summary>
        public string ComputeCode(string argList)
        {
            string[] ar = SplitArgsPreservingQuotedCommas(argList);
            int numArguments = ar.GetLength(0);
            if (numArguments != 1)
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments])
                    : this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            // TIC markers are removed so that the first character of the actual text is measured
            // and not the quote marker.
            string Result = GetValueFromArg(ar[0]).Replace(TIC, string.Empty);

            //If the argument passed is not valid or the cell has some error, then return the error number.
            string errorStr = FormulaErrorStringCheck(argList, FormulaArgumentType.Text);

            // When FormulaErrorStringCheck yields one of the engine's error strings, that error is
            // passed through unchanged.
            if (ErrorStrings.Contains(errorStr))
            {
                return errorStr;
            }

            // Empty text has no first byte, so it is rejected before encoding.
            if (string.IsNullOrEmpty(Result))
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula])
                    : this.ErrorStrings[1].ToString();
            }

            // Only the first UTF-8 byte is returned. "A" gives 65, while a character outside
            // ASCII, such as "é", gives its lead byte, 195, rather than its code point.
            byte[] byteArray = Encoding.UTF8.GetBytes(Result);     
            int asciiCode = byteArray[0];
            return asciiCode.ToString();

        }

        #endregion //CODE

        #region FINDB
        /// <summary>
        /// Implements the "FINDB" function.
        /// </summary>
        /// <param name="arg">Text to search.</param>
        /// <returns>The location of lookup_value in lookup_array.</returns>
        public string ComputeFindB(string arg)
        {
            // FINDB takes the text to find, the text to search and an optional 1-based start
            // position.
            string[] ar = SplitArgsPreservingQuotedCommas(arg);
            if (ar.Length != 2 && ar.Length != 3)
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.invalid_arguments])
                    : this.FormulaErrorStrings[this.invalid_arguments];
            }

            // Both strings lose their TIC markers so that positions count only real characters.
            string lookUpValue = StripTics0(GetValueFromArg(ar[0]));
            string packText = StripTics0(GetValueFromArg(ar[1]));
            // Start position 1 is used when the third argument is absent.
            int startNum = 1; // Fallback to default

            int pos;
            if (ar.Length == 3)
            {
                string val = GetValueFromArg(ar[2]);
                // A start that doesn't parse as an integer silently falls back to 1 instead of
                // being reported.
                if (!(Int32.TryParse(val, out startNum)))
                {
                    startNum = 1;  // Fallback to default
                }
            }

            // The start must lie within the searched text, so an empty search text always yields
            // an error, even when the text to find is empty.
            if (startNum <= 0 || startNum > packText.Length)
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.invalid_arguments])
                    : this.ErrorStrings[1].ToString();
            }

            // The 1-based start is turned into a 0-based index; the overload used compares with
            // the current culture and is case-sensitive. For example, FINDB("b","abcb",3) searches
            // from index 2, finds index 3 and returns 4.
            pos = packText.IndexOf(lookUpValue, startNum - 1);
            if (pos < 0)
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.invalid_arguments])
                    : this.ErrorStrings[1].ToString();
            }
            // The 0-based match index is turned back into a 1-based position.
            return (pos + 1).ToString();
        }

        #endregion //FINDB

        #region LeFTB

        /// <summary>
        /// The LEFTB function is a text function. It will extract a number of characters from a text string, starting from the left (beginning) of the text string.
        /// <para>Input cell like this : Left("Excel",2)</para> 
        /// <para>Return : "Ex"</para>
        /// </summary>
        /// <param name="range">Cell range</param>
        /// <returns>The leftmost characters of the text.</returns>
        public string ComputeLeftB(string range)
        {
            // LEFTB accepts the text and an optional count, which defaults to one character.
            string[] ar = SplitArgsPreservingQuotedCommas(range);
            int numArguments = ar.GetLength(0);
            if (numArguments != 1 && numArguments != 2)
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.invalid_arguments])
                    : this.FormulaErrorStrings[this.invalid_arguments];
            }
            string arg1 = ar[0];
            arg1 = this.GetValueFromArg(arg1);
            // A quoted literal keeps its TIC markers on the value, so the cut must skip the
            // opening marker and then restore the closing one.
            bool b_quote = arg1.StartsWith(TIC) && arg1.EndsWith(TIC);

            // The count is passed through ComputedValue, so it may be an expression or a cell
            // reference.
            string arg2 = numArguments == 2 ? ar[1] : "1";
            arg2 = this.ComputedValue(arg2);           
            // For quoted text, one is added so that the opening TIC is not counted as a character.
            // For example, a 7-character TIC Excel TIC value with a count of 2 yields numbytes 3.
            // The count must resolve to an integer string, because int.Parse throws otherwise.
            int numbytes = int.Parse(arg2) + (b_quote ? 1 : 0);
            // A count longer than the text is clamped, so the whole value is returned.
            numbytes = arg1.Length >= numbytes ? numbytes : arg1.Length;

            arg1 = arg1.Substring(0, numbytes);
            // The closing TIC is appended again whenever the cut removed it, so the result stays a
            // quoted literal.
            if (b_quote && !arg1.EndsWith(TIC))
            {
                arg1 = arg1 + TIC;
            }
            return arg1;
        }

        #endregion //LeFTB

        #region JIS

        /// <summary>
        /// JIS converts half-width ASCII to its full-width Unicode form, character by character.
        /// </summary>
        public string ComputeJis(string arg)
        {
            string[] ar = SplitArgsPreservingQuotedCommas(arg);
            int numArguments = ar.GetLength(0);
            if (numArguments != 1)
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments])
                    : this.FormulaErrorStrings[this.wrong_number_arguments];
            }
            // TIC markers are removed first so that they are not converted into full-width
            // characters themselves.
            string text = StripTics0(GetValueFromArg(ar[0]));       

            string half2full = "";
            char[] c_array = text.ToCharArray();
            for (int i = 0; i < c_array.Length; ++i)
            {
                // A space becomes U+3000, the ideographic space, because the full-width block has
                // no code point at 0x20 + 0xFEE0.
                if (c_array[i] == 0x20)
                    c_array[i] = '\u3000';
                else if (c_array[i] < 0x7f)
                    c_array[i] = (char)(c_array[i] + 0xfee0);
            }
            half2full = new string(c_array);
            return half2full;
        }

        #endregion //JIS

        #region LENB

        /// <summary>
        /// The LENB function is a text function because it calculates the length of a text string.
        /// <para>Input cell like this : LEN("TEXT")</para> 
        /// <para>Return : "4"</para>
        /// </summary>
        /// <param name="range">Cell range</param>
        /// <returns>The length of the text.</returns>
        public string ComputeLenB(string range)
        {
            // LENB takes exactly one argument and returns its character count as text.
            string[] ar = SplitArgsPreservingQuotedCommas(range);
            int numArguments = ar.GetLength(0);
            if (numArguments != 1)
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.invalid_arguments])
                    : this.FormulaErrorStrings[this.invalid_arguments];
            }
            string arg1 = ar[0];
            arg1 = this.GetValueFromArg(arg1);
            bool b_quote = arg1.StartsWith(TIC) && arg1.EndsWith(TIC);
            // Enclosing TICs are not counted: the 6-character value TIC TEXT TIC gives 4.
            return (b_quote ? arg1.Length - 2 : arg1.Length).ToString();
        }

        #endregion //LENB

        #region MID

        public string ComputeMidB(string range)
        {

            // MIDB takes the text, a 1-based start and a character count.
            string[] ar = SplitArgsPreservingQuotedCommas(range);

            int numArguments = ar.GetLength(0);
            if (numArguments != 3)
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.invalid_arguments])
                    : this.FormulaErrorStrings[this.invalid_arguments];
            }
            string arg1 = ar[0];
            arg1 = this.GetValueFromArg(arg1);
            // For a quoted value, index 0 holds the opening TIC, which shifts the start
            // calculation below.
            bool b_quote = arg1.StartsWith(TIC) && arg1.EndsWith(TIC);

            string length = this.GetValueFromArg(ar[2]);
            // The count is parsed before the start is checked, and int.Parse throws if it is not
            // an integer string.
            int num_chars = int.Parse(length);

            // The raw start argument is checked for the "#VALUE!" text before it is resolved.
            if (ar[1].IndexOf("#VALUE!") > -1)
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentNullException(this.FormulaErrorStrings[this.bad_formula])
                    : this.ErrorStrings[1].ToString();
            }
            length = this.GetValueFromArg(ar[1]);
            // For quoted text, the 1-based start already points at the right index because the TIC
            // occupies index 0; otherwise 1 is subtracted. For example, a start of 2 on TIC abcdef
            // TIC gives index 2, which holds 'b'.
            int start_num = int.Parse(length) + (b_quote ? 0 : -1);
            // When the slice would run past the end, the count is shortened to the remaining
            // characters, which for quoted text include the closing TIC.
            if (start_num + num_chars > arg1.Length)
            {
                // A start at or beyond the last real character returns the invalid-arguments text;
                // the rethrow flag is not consulted here.
                if (start_num >= arg1.Length - (b_quote ? 1 : 0))
                {
                    return this.FormulaErrorStrings[this.invalid_arguments];
                }
                num_chars = arg1.Length - start_num;
            }

            // Continuing the example with a count of 3, the slice at index 2 is "bcd".
            string str = arg1.Substring(start_num, num_chars);
            // TIC markers are put back on whichever end of the slice lost them, so quoted input
            // yields quoted output.
            if (b_quote && !str.StartsWith(TIC))
            {
                str = TIC + str;
            }
            if (b_quote && !str.EndsWith(TIC))
            {
                str = str + TIC;
            }
            return str;
        }
        #endregion //MID

        #region RIGHTB

        /// <summary>
        /// The RIGHT function is a text function. It will extract a number of characters from a text string, starting from the right (end) of the text string.
        /// <para>Input cell like this : Right("Excel",2)</para> 
        /// <para>Return : "el"</para>
        /// </summary>
        /// <param name="range">Cell range</param>
        /// <returns>The rightmost characters of the text.</returns>
        public string ComputeRightB(string range)
        {
            // RIGHTB accepts the text and an optional count that defaults to 1.
            string[] ar = SplitArgsPreservingQuotedCommas(range);
            int numArguments = ar.GetLength(0);
            if (numArguments != 1 && numArguments != 2)
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.invalid_arguments])
                    : this.FormulaErrorStrings[this.invalid_arguments];
            }
            string arg1 = ar[0];
            arg1 = this.GetValueFromArg(arg1);
            bool b_quote = arg1.StartsWith(TIC) && arg1.EndsWith(TIC);

            // The raw count is checked for the "#VALUE!" text before it is evaluated.
            string arg2 = numArguments == 2 ? ar[1] : "1";
            if (arg2.IndexOf("#VALUE!") > -1)
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentNullException(this.FormulaErrorStrings[this.bad_formula])
                    : this.ErrorStrings[1].ToString();
            }
            arg2 = this.ComputedValue(arg2);
            // One is added for quoted text so that the closing TIC is not counted. For example, a
            // 7-character TIC Excel TIC value with a count of 2 gives num_chars 3.
            int num_chars = int.Parse(arg2) + (b_quote ? 1 : 0);
            // In that example the start index is 7 - 3 = 4, which keeps "el" plus the closing TIC;
            // a count longer than the text keeps the whole value.
            int start_num = arg1.Length >= num_chars ? (arg1.Length - num_chars) : 0;
            arg1 = arg1.Substring(start_num);
            // The opening TIC is prepended again so that the result remains a quoted literal.
            if (b_quote && !arg1.StartsWith(TIC))
            {
                arg1 = TIC + arg1;
            }
            return arg1;
        }

        #endregion //RIGHTB

        #region VALUE

        /// <summary>
        /// NUMBERVALUE: converts text to a number using an optional decimal separator (second
        /// argument) and group separator (third argument), with the engine's parse separators as
        /// defaults.
        /// </summary>
        public string ComputeNumberValue(string argList)
        {
            string[] ar = SplitArgsPreservingQuotedCommas(argList);
            int numArguments = ar.GetLength(0);
            // The engine's separators are the defaults, and the decimal one is also the target
            // separator after the text is rewritten.
            char decimalSeparator = ParseDecimalSeparator;
            char argumentSeparator = ParseArgumentSeparator;
            // Only an upper bound on the count is enforced here; ar[0] is then read directly.
            if (numArguments > 3)
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments])
                    : this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            // The text is read before the separators so that it can later be tested against them.
            string Result = StripTics0(GetValueFromArg(ar[0]));

            if (numArguments > 1)
            {

                try
                {
                    string decimalString = StripTics0(GetValueFromArg(ar[1]));
                    string argumentString = numArguments > 2 ? StripTics0(GetValueFromArg(ar[2])) : argumentSeparator.ToString();

                    // Both separators being empty, or either resolving to "invalid expression", is
                    // an error.
                    if (decimalString.Equals("invalid expression") || argumentString.Equals("invalid expression") ||
                   (string.IsNullOrEmpty(decimalString) && string.IsNullOrEmpty(argumentString)))
                    {
                        return RethrowLibraryComputationExceptions
                            ? throw new ArgumentException(this.ErrorStrings[1].ToString())
                            : this.ErrorStrings[1].ToString();
                    }

                    // Only the first character of each separator is used. If just one separator is
                    // empty, indexing [0] throws, and the catch below turns that into an error.
                    decimalSeparator = StripTics0(decimalString)[0];
                    argumentSeparator = StripTics0(argumentString)[0];
                }
                catch (Exception e)
                {
                    // The flag records that a computation exception occurred even when the error
                    // string is returned instead of thrown.
                    ExceptionThrown = true;
                    return RethrowLibraryComputationExceptions
                        ? throw new ArgumentException(e.Message)
                        : this.ErrorStrings[1].ToString();
                }
            }
            // Empty text evaluates to zero and skips all parsing.
            if (string.IsNullOrEmpty(Result))
            {
                return "0";
            }
            var commaIndex = Result.IndexOf(decimalSeparator);
            var parenIndex = Result.IndexOf(argumentSeparator);
            // The group separator may not appear at or after the first decimal separator. For
            // example, with ',' as decimal and '.' as group, "1.234,5" passes (1 < 5), while
            // "1,5.3" fails (3 ≥ 1). The check is skipped when no decimal separator is present.
            if ((parenIndex >= commaIndex) && (commaIndex != -1))
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.ErrorStrings[1].ToString())
                    : this.ErrorStrings[1].ToString();
            }
            /// .Replace the TIc from data.
            Result = Result.Replace(TIC, string.Empty);
            /// .Remove the spaces.
            Result = Result.Replace(" ", string.Empty);
            // Group separators are dropped, so "1.234,5" becomes "1234,5" in that example.
            Result = Result.Replace(argumentSeparator.ToString(), string.Empty);
            // The custom decimal separator is rewritten to the engine's own, so ComputeValue can
            // read it.
            Result = Result.Replace(decimalSeparator, ParseDecimalSeparator);
            // Literal commas are removed after the rewrite.
            Result = Result.Replace(",", string.Empty);
            // The cleaned text is evaluated, and ComputeIsNumber decides whether the evaluation is
            // numeric.
            string checkValue = ComputeValue(Result);

            // Non-numeric text, or text ending in "$", gets a second chance as a time span.
            if (ComputeIsNumber(checkValue) != TRUEVALUESTR || Result.EndsWith("$"))
            {
                /// TryParse TimeSpan 
                if (TimeSpan.TryParse(Result, out TimeSpan time))
                {
                    // A parsed time span becomes a fraction of a day: "6:00" is six hours, which
                    // gives 0.25.
                    Result = time.TotalDays.ToString();
                }
                else
                {
                    return RethrowLibraryComputationExceptions
                        ? throw new ArgumentException(this.ErrorStrings[1].ToString())
                        : this.ErrorStrings[1].ToString();
                }

            }
            else
            {
                /// Return the Result
                return checkValue;
            }

            return Result;
        }


        #endregion //VALUE

        #region PROPER

        /// <summary>
        /// The PROPER function is a text function. It will capitalize the first letter in all words of a given text string.
        /// <para>Input : ("This is a test")</para>
        /// <para>Result : "This Is A Test"</para>
        /// </summary>
        /// <param name="argList">Cell range</param>
        /// <returns>Returns a string value.</returns>
        public string ComputeProper(string argList)
        {
            // PROPER takes a single text argument.
            string[] ar = SplitArgsPreservingQuotedCommas(argList);
            int numArguments = ar.GetLength(0);
            if (numArguments != 1)
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments])
                    : this.FormulaErrorStrings[this.wrong_number_arguments];
            }
            string range = GetValueFromArg(ar[0]);
            // An empty value returns the bad-formula text, but the exception thrown under the
            // rethrow flag carries the wrong-number-of-arguments text.
            if (string.IsNullOrEmpty(range))
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments])
                    : this.FormulaErrorStrings[this.bad_formula];
            }

            // TIC markers are stripped so that the apostrophe test below sees only real
            // apostrophes.
            string properStr = StripTics0(range);
            int firstIndex = properStr.IndexOf("'");

            // An apostrophe anywhere except the last position takes the special path; only that
            // path continues past this if-else to the checks at the end.
            if (firstIndex >= 0 && (firstIndex < properStr.Length - 1))
            {
                // A space is inserted before each apostrophe and the whole text is upper-cased.
                // The final Replace removes that space again after title-casing.
                properStr = Regex.Replace(properStr, @"[']", " '").ToUpperInvariant();
            }
            else
            {
                // Any text whose first character is a letter, digit or hyphen returns from this
                // branch.
                if (Regex.IsMatch(properStr, @"^([A-Za-z0-9\-]+)"))
                {
                    // The text is split at each point where a letter is followed by a digit; each
                    // part is lower-cased and title-cased on its own, and the parts are joined
                    // again.
                    string[] result = Regex.Split(properStr, "(?<=[a-zA-Z])(?=\\d)");
                    properStr = string.Empty;
                    foreach (string part in result)
                    {
                        TextInfo ty = CultureInfo.CurrentCulture.TextInfo;
                        properStr += ty.ToTitleCase(ty.ToLower(part));
                    }
                    return properStr;
                }
                else if (Regex.IsMatch(properStr, @"^[a-zA-Z0-9]+$"))
                {
                    return properStr = Regex.Replace(properStr, @"[^a-zA-Z0-9_\\]", "").ToUpperInvariant();
                }
                else
                {
                    // Text that starts with any other character is lower-cased and title-cased as
                    // a whole under the current culture.
                    TextInfo myTI = CultureInfo.CurrentCulture.TextInfo;
                    properStr = myTI.ToTitleCase(myTI.ToLower(properStr));
                    return properStr;
                }
            }

            // These checks run only for text that took the apostrophe branch.
            if (string.IsNullOrEmpty(properStr))
            {
                return string.Empty;
            }
            else if (properStr.Equals("invalid expression"))
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException((this.ErrorStrings[5].ToString()))
                    : this.ErrorStrings[5].ToString();
            }
            else
            {
                TextInfo myTI = CultureInfo.CurrentCulture.TextInfo;
                // ToLower is applied before ToTitleCase because ToTitleCase leaves words that are
                // entirely upper-case unchanged, and the apostrophe branch upper-cased everything.
                properStr = myTI.ToTitleCase(myTI.ToLower(properStr)).Replace(" '", "'");
                return properStr.ToString();
            }
        }

        #endregion //PROPER 

        #region REPLACE

        /// <summary>
        /// The REPLACE function is a text function. It will replace part of a text string with a different text string.
        /// <para>Input : ("abcdefghijk",6,5,"*")</para>
        /// <para>Result : "abcde*k"</para>
        /// <para>Input : ("abcdefghijk",6,2,"*")</para>
        /// <para>Result : "abcde*ghijk"</para>
        /// </summary>
        /// <param name="argList">Cell range</param>
        /// <returns>Returns a string value.</returns>
        public string ComputeReplace(string argList)
        {
            // REPLACE takes old text, a 1-based start, a length and new text.
            string[] ar = SplitArgsPreservingQuotedCommas(argList);
            int numArguments = ar.GetLength(0);
            int stNum = 0;
            int numChar = 0;
            // Exactly four arguments are required, and an empty argument list fails as well.
            if (numArguments != 4 || string.IsNullOrEmpty(argList))
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments])
                    : this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            // Both text arguments are validated before the numeric ones, and the first error found
            // is returned as is.
            string errorStr = FormulaErrorStringCheck(ar[0], FormulaArgumentType.Text);
            if(ErrorStrings.Contains(errorStr))
            {
                return errorStr;
            }

            string errorNewStr = FormulaErrorStringCheck(ar[3], FormulaArgumentType.Text);

            if (ErrorStrings.Contains(errorNewStr))
            {
                return errorNewStr;
            }

            // Only the start and length arguments are prepared here.
            for (int i = 1; i <= 2; i++)
            {
                // An empty start or length counts as 0.
                ar[i] = string.IsNullOrEmpty(ar[i]) == true ? "0" : ar[i];
                // A boolean start or length becomes 1 or 0 before number validation.
                ar[i] = bool.TryParse(GetValueFromArg(ar[i]), out bool boolValue) == true ? Convert.ToInt16(boolValue).ToString() : ar[i];
                string errorNumStr = FormulaErrorStringCheck(ar[i], FormulaArgumentType.Numbers);

                if (ErrorStrings.Contains(errorNumStr))
                {
                    return errorNumStr;
                }
            }

            string oldText = StripTics0(GetValueFromArg(ar[0]));
            string newText = StripTics0(GetValueFromArg(ar[3]));
            string replaceValue = string.Empty;

            /// The REPLACE function will use Ar1 (Old text) to create a new string result in 
            /// Ar2 (Start of replacement), Ar3 (Old text replacement length), and Ar4 (New text).
            if (Int32.TryParse(GetValueFromArg(ar[1]), out stNum) && Int32.TryParse(GetValueFromArg(ar[2]), out numChar))
            {
                try
                {
					string DataStr = string.Empty;
                    /// Empty string checking.
                    if (string.IsNullOrEmpty(oldText))
                    {
                        // Empty old text returns the new text unchanged, whatever the start and
                        // length.
                        return newText;
                    }                   
                    /// If the start of string length is smaller than the replacing string length then add replacing string at grater than of old string length.
                    else if (oldText.Length < stNum && stNum > numChar)
                    {
                        // A start past the end of the text that also exceeds the length appends
                        // the new text: ("abc",5,2,"X") gives "abcX".
                        replaceValue = oldText + newText;
                    }
					/// If the start of string length is less than or equal to old string length then
					/// Find and replace to the old string, which has similar value from start index position.
					else if (oldText.Length < stNum)
                    {
                        DataStr = oldText;
                        // Otherwise, a start past the end with a length at least as large replaces
                        // the whole old text: ("abc",4,5,"X") gives "X".
                        replaceValue = oldText.Replace(DataStr, newText);
                    }
                    /// If the overall length of start string and old string length is less than or equal to 
                    /// old string length, then the old replaced value will be repaced to new string.
                    else
                    {
                        // The length is clamped to the characters remaining after the start. For
                        // ("abcdefghijk",6,5,"*"), this removes "fghij" from index 5.
                        DataStr = oldText.Substring(stNum-1, Math.Min(numChar, oldText.Length - stNum + 1));
                        // The removed slice is replaced by inserting the new text at the same
                        // index, giving "abcde*k" in that example.
                        replaceValue = oldText.Remove(stNum - 1, DataStr.Length).Insert(stNum - 1, newText);
                    }
                }
                catch (Exception)
                {
                    // A start of 0 or a negative length makes Substring or Remove throw; the
                    // exception lands here.
                    ExceptionThrown = true;
                    if (RethrowLibraryComputationExceptions)
                    {
                        // A bare throw rethrows the original exception with its stack trace.
                        throw;
                    }
                    return this.ErrorStrings[1].ToString();
                }
            }
            else
            {
                // The rethrown message reports a wrong argument count, while the returned value is
                // the error string at index 1.
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments])
                    : this.ErrorStrings[1].ToString();
            }
            return replaceValue;
        }

        #endregion //REPLACE
        #region REPT

        /// <summary>
        /// The REPT function is a text function. It will repeat a text string a given number of times.
        /// <para>Input : ("Excel",3)</para>
        /// <para>Result : "ExcelExcelExcel"</para>
        /// </summary>
        /// <param name="argList">Cell range</param>
        /// <returns>Result repeated string.</returns>
        public string ComputeRept(string argList)
        {
            // REPT takes the text and a repeat count.
            string[] ar = SplitArgsPreservingQuotedCommas(argList);
            int numArguments = ar.GetLength(0);

            if (numArguments != 2)
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments])
                    : this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            // The text loses its TIC markers so that they are not repeated.
            string range = StripTics0(GetValueFromArg(ar[0]));
            /// 0 index in string is considered as zero and has to remove '. 
            double repeat = 1; // Fallback to default
            string numberString = GetValueFromArg(ar[1]);
            // The whole argument list is checked as text followed by a number.
            string errorStr = FormulaErrorStringCheck(argList, FormulaArgumentType.TextWithNumber);
            if (ErrorStrings.Contains(errorStr))
            {
                return errorStr;
            }
            // Empty text, an empty count or a count of "invalid expression" gives an empty string
            // rather than an error.
            if (string.IsNullOrEmpty(range) || string.IsNullOrEmpty(numberString) || numberString.ToString().Equals("invalid expression"))
            {
                return string.Empty;
            }           
            else if (!Double.TryParse(numberString.Replace(TIC, string.Empty), out repeat))
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments])
                    : this.ErrorStrings[5].ToString();
            }

            // The loop runs while i is less than the count, so a zero or negative count yields an
            // empty string.
            StringBuilder rept = new StringBuilder();
            /// Repeat the string value based on the numberic value.
            for (int i = 0; i < repeat; i++)
            {
                rept.Append(range);
            }
            return rept.ToString();
        }

        #endregion //REPT

        #region SEARCHB

        /// <summary>
        /// The SEARCHB function will search for and return the position of a substring within a text string. 
        /// </summary>
        /// <param name="argList">Ar1:Find_text, Ar2:Within_text, [Ar3:start_position]</param>
        /// <returns>If string found, gets the start_position, else returns "#VALUE!".</returns>
        public string ComputeSearchB(string argList)
        {
            // SEARCHB takes the text to find, the text to search and an optional 1-based start.
            string[] ar = SplitArgsPreservingQuotedCommas(argList);
            int numArguments = ar.GetLength(0);
            int result;
            int startPos = 1; // Fallback to default
            if (numArguments != 2 && numArguments != 3)
            {
                // The wrong-count error is always returned here and never thrown.
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }
            var culture = CultureInfo.CurrentCulture;

            // TIC markers are removed from both strings so that positions count only real
            // characters.
            string strFind = StripTics0(GetValueFromArg(ar[0]));
            string strSearch = StripTics0(GetValueFromArg(ar[1]));

            // Case-insensitive search under the current culture, turned into a 1-based result,
            // where 0 means not found.
            result = (strSearch.IndexOf(strFind, StringComparison.CurrentCultureIgnoreCase)) + 1;

            // A third argument that doesn't parse is ignored, so the search from the beginning
            // stands.
            if (numArguments == 3 && Int32.TryParse(GetValueFromArg(ar[2]), out startPos))
            {
                try
                {
                    // The search is repeated from the given start: SEARCHB("C","abcabc",4)
                    // searches from index 3, finds index 5 and returns 6.
                    result = (strSearch.IndexOf(strFind, startPos - 1, StringComparison.CurrentCultureIgnoreCase)) + 1;
                }
                catch
                {
                    // IndexOf throws when the start index is negative or past the end of the text,
                    // so start values below 1 or beyond the length end here.
                    ExceptionThrown = true;
                    /// If find_text is not found, or start_num is greater than the length of within_text, SEARCHB returns #VALUE!
                    return RethrowLibraryComputationExceptions
                        ? throw new ArgumentException(this.ErrorStrings[1].ToString())
                        : this.ErrorStrings[1].ToString();
                }
            }
            // Zero comes from an IndexOf result of -1, which means the text was not found.
            if (result.Equals(0))
            {
                return this.ErrorStrings[1].ToString();
            }
            return result.ToString();
        }
        #endregion //SEARCHB

        #region UNICHAR

        /// <summary>
        /// The CHAR function prints the characters with the Unicode number (decimal form) which is given from the cell value. For Example,
        /// <para>input: 916</para>
        /// <para>Result : Δ</para>
        /// </summary>
        /// <param name="argList">Unicode decimal form</param>
        /// <returns>Return only CHARACTER. Otherwise returns #VALUE!.</returns>
        public string ComputeUniChar(string argList)
        {
            // UNICHAR converts a positive code point to its character: 65 gives "A".
            string[] ar = SplitArgsPreservingQuotedCommas(argList);
            int numArguments = ar.GetLength(0);
            if (numArguments != 1 || string.IsNullOrEmpty(argList))
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments])
                    : this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            // The whole argument must pass the numeric check before it is converted.
            string errorNumStr = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);

            if (ErrorStrings.Contains(errorNumStr))
            {
                return errorNumStr;
            }
            // A boolean argument becomes 1 or 0 first, so FALSE then fails the positivity check
            // below.
            ar[0] = bool.TryParse(GetValueFromArg(ar[0]), out bool boolValue) == true ? Convert.ToInt16(boolValue).ToString() : ar[0];
            string Result = StripTics0(GetValueFromArg(ar[0]));
            int cell_value = 0;
            if (Result.Equals("invalid expression"))
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException((this.ErrorStrings[5].ToString()))
                    : this.ErrorStrings[5].ToString();
            }
            // Only positive integers pass. Char.ConvertFromUtf32 throws for values above 0x10FFFF
            // or in the surrogate range 0xD800–0xDFFF, and that exception is not caught here.
            if (!(Int32.TryParse(Result, out cell_value) && cell_value > 0))
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.ErrorStrings[1].ToString())
                    : this.ErrorStrings[1].ToString();
            }
            // Code points above 0xFFFF yield a two-character surrogate pair.
            var c = Char.ConvertFromUtf32(cell_value).ToString();
            return c.ToString();
        }

        #endregion //UNICHAR

        #region UNICODE

        /// <summary>
        /// The UNICODE function displays the unicode number in decimal form using character.
        /// <para>input : M</para>
        /// <para>Result : 77</para>
        /// </summary>
        /// <param name="argList">Cell range</param>
        /// <returns>Return only INTEGER value. Otherwise return #VALUE!.</returns>
        public string ComputeUniCode(string argList)
        {
            // UNICODE returns the code point of the first character of its single argument.
            string[] ar = SplitArgsPreservingQuotedCommas(argList);
            int numArguments = ar.GetLength(0);
            if (numArguments != 1)
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments])
                    : this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            string Result = StripTics0(GetValueFromArg(ar[0]));
            int cell_value = 0;
            if (Result.Equals("invalid expression"))
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException((this.ErrorStrings[5].ToString()))
                    : this.ErrorStrings[5].ToString();
            }
            // Empty text and the value "0" are rejected; other numbers are treated as text, so "5"
            // returns 53, the code of '5'.
            if (Result.Equals("invalid expression") || string.IsNullOrEmpty(Result) ||
                (Int32.TryParse(Result, out cell_value) && cell_value == 0))
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.ErrorStrings[1].ToString())
                    : this.ErrorStrings[1].ToString();
            }
            // Only index 0 is read, so "Mx" gives 77, and a surrogate pair at the start is
            // combined into one code point.
            var c = Char.ConvertToUtf32(Result, 0).ToString();
            return c.ToString();
        }

        #endregion //UNICODE

        #region CHAR

        /// <summary>
        /// CHAR maps a code from 1 to 255 to a single character.
        /// </summary>
        public string ComputeChar(string arg)
        {
            string[] ar = SplitArgsPreservingQuotedCommas(arg);
            int numArguments = ar.GetLength(0);
            // Only more than one argument, or an empty argument list, is rejected here.
            if (numArguments > 1 || string.IsNullOrEmpty(arg))
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException (this.FormulaErrorStrings[this.wrong_number_arguments])
                    : this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            // The whole argument is checked as a number before conversion.
            string errorNumStr = FormulaErrorStringCheck(arg, FormulaArgumentType.Numbers);

            if (ErrorStrings.Contains(errorNumStr))
            {
                return errorNumStr;
            }
            // The whole argument string is resolved at once, because exactly one argument is
            // allowed.
            string argVal = GetValueFromArg(arg);
            // A boolean becomes 1 or 0, so TRUE gives U+0001 and FALSE fails the range check.
            argVal = bool.TryParse(argVal, out bool boolValue) == true ? Convert.ToInt16(boolValue).ToString() : argVal;
            string range = string.Empty;
            /// Converts the specified numeric Unicode value to a Unicode character.
            if (Int32.TryParse(argVal, out int charCode) && charCode > 0 && charCode < 256)
            {
                // The cast maps 1–255 directly to U+0001–U+00FF: 65 gives "A".
                range = ((char)charCode).ToString();
            }
            else
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula])
                    : this.ErrorStrings[1].ToString();
            }

            return range;
        }

        #endregion //CHAR

        #region CLEAN

        /// <summary>
        /// CLEAN removes characters 0–31 from its argument.
        /// </summary>
        public string ComputeClean(string arg)
        {
            string[] ar = SplitArgsPreservingQuotedCommas(arg);
            int numArguments = ar.GetLength(0);
            if (numArguments != 1)
            {
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            Double stNum;
            bool res = true;
            string nameCheck = string.Empty;

            // The argument must be quoted text, a cell reference, a number, a named range, or
            // something whose ComputeIsLogical result parses as a bool; anything else returns the
            // error string at index 5.
            if (!arg.Contains(TIC) && !IsCellReference(arg) && !Double.TryParse(arg, out stNum)
                && !TryGetNamedRange(arg, out nameCheck) && !bool.TryParse(ComputeIsLogical(arg), out res))
            {
                return this.ErrorStrings[5].ToString();
            }

            // An argument that is itself one of the engine's error strings is returned as that
            // error.
            int errIndex = this.ErrorStrings.IndexOf(arg);

            if (errIndex > -1)
            {
                return this.ErrorStrings[errIndex].ToString();
            }

            // Control characters are stripped from the resolved value while its TIC markers are
            // still in place.
            string argVal = GetValueFromArg(arg);
            /// CHAR(0) to CHAR(31) remove every characters from string. 
            for (int i = 0; i <= 31; ++i)
            {
                // Each code from 0 to 31 is removed wherever it occurs; the Contains test only
                // skips the Replace when it is absent.
                string obj = ((char)i).ToString();

                /// .Replace the empty character value on string at runtime.
                if (argVal.Contains(obj))
                {
                    argVal = argVal.Replace(obj, string.Empty);
                }
            }

            // Enclosing TICs are removed last: TIC a, tab, b TIC becomes "ab".
            if (argVal.StartsWith(TIC) && argVal.EndsWith(TIC))
            {
                argVal = argVal.Substring(1, argVal.Length - 2);
            }

            /// Returns the string value.
            return argVal;
        }

        #endregion //CLEAN

        #region /// EXACT Text Function

        /// <summary>
        /// EXACT compares two values and returns TRUE only if they are identical.
        /// </summary>
        public string ComputeExact(string range)
        {
            // The range argument is adjusted in place before it is split.
            AdjustRangeArg(ref range);
            string[] text = SplitArgsPreservingQuotedCommas(range);
            int argCount = text.GetLength(0);

            // This error is always returned and never thrown.
            if (argCount != 2)
            {
                return FormulaErrorStrings[this.requires_2_args];
            }

            string firstText = this.GetValueFromArg(text[0]);
            string secondText = this.GetValueFromArg(text[1]);

            // Numeric text is normalised through double parsing, so "1.0" and "1" both become "1"
            // and compare equal.
            if (double.TryParse(firstText, out double tempValue))
            {
                firstText = tempValue.ToString();
            }
            if (double.TryParse(secondText, out tempValue))
            {
                secondText = tempValue.ToString();
            }
            // Comparison is ordinal and case-sensitive: "Excel" and "excel" give FALSE.
            if (firstText != secondText)
            {
                return this.FALSEVALUESTR;
            }
            return this.TRUEVALUESTR;
        }

        #endregion
        #region FIND
        /// <summary>
        /// Implements the "FIND" function.
        /// </summary>
        /// <param name="arg">Text to search.</param>
        /// <returns>The location of lookup_value in lookup_array.</returns>
        public string ComputeFind(string arg)
        {
            // FIND works like FINDB above, except that the argument list is first checked for
            // error values.
            string[] ar = SplitArgsPreservingQuotedCommas(arg);
            if (ar.Length != 2 && ar.Length != 3)
            {
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            /// Check the arguments has Text and Number, since the Find function has Actual Ar3 has Number, else return error code.
            string errorStr = FormulaErrorStringCheck(arg, FormulaArgumentType.TwoTextWithNumber);

            if (ErrorStrings.Contains(errorStr))
            {
                return errorStr;
            }

            // Both strings lose their TIC markers so that positions count only real characters.
            string lookUpValue = StripTics0(GetValueFromArg(ar[0]));
            string packText = StripTics0(GetValueFromArg(ar[1]));
            int startNum = 1; // Fallback to default

            int pos;
            if (ar.Length == 3)
            {
                string val = GetValueFromArg(ar[2]);
                if (!(Int32.TryParse(val, out startNum)))
                {
                    startNum = 1;  // Fallback to default
                }
            }

            // The start must lie between 1 and the length of the searched text, so an empty search
            // text always gives an error.
            if (startNum <= 0 || startNum > packText.Length)
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.invalid_arguments])
                    : this.ErrorStrings[1].ToString();
            }

            // The search is case-sensitive under the current culture: FIND("x","Excel") searches
            // from index 0, finds index 1 and returns 2.
            pos = packText.IndexOf(lookUpValue, startNum - 1);
            if (pos < 0)
            {
                return RethrowLibraryComputationExceptions
                    ? throw new ArgumentException(this.FormulaErrorStrings[this.invalid_arguments])
                    : this.ErrorStrings[1].ToString();
            }
            // The 0-based match index is turned into a 1-based position.
            return (pos + 1).ToString();
        }

        #endregion
    }
}
