/*
 * Implements spreadsheet math functions and SUMIF as methods that take the raw argument text and
 * return the result or an error entry as a string. Many of the single-value functions follow one
 * path: split the text, check the argument count, screen it with FormulaErrorStringCheck, resolve
 * it through GetValueFromArg, turn TRUE/FALSE into 1/0, and then compute with a Math delegate
 * through ComputeMath. Failures return an entry of ErrorStrings or FormulaErrorStrings, or throw
 * when RethrowLibraryComputationExceptions is set. ComputeCombinA and ComputeSqrtpi build a new
 * argument string and pass it to ComputeCombin or ComputeSqrt. ComputeSumif expands the criteria
 * range and the sum range into cell lists, reshaping the sum range with sheet bounds from
 * FindRowColIndex when it is smaller, and then adds the sum cells whose criteria cells match.
 */
using System;
using System.Globalization;
using System.Linq;

namespace Syncfusion.Calculate
{
    public partial class CalcEngine : IDisposable
    {
        #region Production
        /// <summary>
        /// Computes combin function.
        /// Usage : COMBIN(Number Of Items,Number chosen) 
        /// ex : COMBIN(8,2) .
        /// returns the number of ways in which 2 items can be chosen
        /// from 8 different items.
        /// </summary>
        /// <param name="argList"> comma separated value between 0 and MaxValue as a string.</param>
        /// <returns>returns an answer as string representing an integer</returns>
        public string ComputeCombin(string argList)
        {
            string[] paramArray = SplitArgsPreservingQuotedCommas(argList);

            int items = paramArray.GetLength(0);
            // COMBIN needs exactly two arguments; one or three arguments stop here with the
            // two-argument message.
            if (items != 2)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[this.requires_2_args]);
                return this.FormulaErrorStrings[this.requires_2_args];
            }

            // An argument whose resolved value is blank has its text replaced by the literal "0",
            // so later lookups read zero. For example, COMBIN(A1,2) with A1 empty becomes
            // COMBIN(0,2) and is then refused because 0 is less than 2.
            paramArray[0] = string.IsNullOrEmpty(GetValueFromArg(paramArray[0])) ? "0" : paramArray[0];
            paramArray[1] = string.IsNullOrEmpty(GetValueFromArg(paramArray[1])) ? "0" : paramArray[1];

            double total, numberToBeChosen;
            double answer = 0;

            // An argument made only of TIC characters, such as an empty quoted string, leaves
            // nothing after the replace and gives ErrorStrings[1].
            if (paramArray[0].Replace(TIC, string.Empty).Equals(string.Empty) || paramArray[1].Replace(TIC, string.Empty).Equals(string.Empty))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(ErrorStrings[1].ToString());
                return ErrorStrings[1].ToString();
            }

            // The values are parsed with NumberStyles.Any and a null provider, so the current
            // culture's separators apply; text that does not parse goes to the else branch below.
            if (double.TryParse(GetValueFromArg(paramArray[0]).Replace(TIC, string.Empty), NumberStyles.Any, null, out total) &&
                double.TryParse(GetValueFromArg(paramArray[1]).Replace(TIC, string.Empty), NumberStyles.Any, null, out numberToBeChosen))
            {
                // to get the rounded off values
                int number = (int)(numberToBeChosen + 0.1);
                // Adding 0.1 before the int cast only lifts values that sit just below a whole
                // number. For example, 7.95 becomes 8, while 7.5 still truncates to 7.
                int totalNumber = (int)(total + 0.1);
                // numberToBeChosen is also tested so that a value such as -0.05, which truncates
                // to 0, is still rejected; total so that a count beyond the Int32 range is too.
                if ((totalNumber < number) || (number < 0) || totalNumber < 0 || numberToBeChosen < 0 || total > int.MaxValue)
                {
                    if (RethrowLibraryComputationExceptions)
                        throw new ArgumentException(ErrorStrings[1].ToString());
                    return ErrorStrings[4].ToString();
                }
                else
                    answer = comb(number, totalNumber);
            }
            else
            {
                // Neither value parsed. If either argument is quoted text that is not a cell
                // reference, the error is ErrorStrings[1]; any other unparsable input gets
                // ErrorStrings[5].
                if (paramArray[0].StartsWith(TIC) || paramArray[1].StartsWith(TIC))
                {
                    if (!IsCellReference(paramArray[0]) || !IsCellReference(paramArray[1]))
                    {
                        if (RethrowLibraryComputationExceptions)
                            throw new ArgumentException(ErrorStrings[1].ToString());
                        return ErrorStrings[1].ToString();
                    }
                }
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(ErrorStrings[5].ToString());
                return ErrorStrings[5].ToString();
            }
            // The result comes from comb, which takes the chosen count first and the total second,
            // and is formatted with the default double ToString.
            return (answer).ToString();
        }

        /// <summary>
        /// Computes combina function.
        /// Usage : COMBINA(Number Of Items,Number chosen) 
        /// ex : COMBINA(4,3) .
        /// returns the number of ways in which 3 items can be chosen
        /// from 4 different items with repetition.
        /// </summary>
        /// <param name="argList"> comma separated value between 0 and MaxValue as a string.</param>
        /// <returns>returns an answer as string representing an integer</returns>
        /// 
        public string ComputeCombinA(string argList)
        {
            string[] paramArray = SplitArgsPreservingQuotedCommas(argList);

            int items = paramArray.GetLength(0);
            // Any argument text that contains a lowercase u is refused with ErrorStrings[4] before
            // the count is checked.
            if (argList.Contains("u"))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.errorStrings[4].ToString());
                return this.ErrorStrings[4].ToString();
            }
            // Exactly two arguments are required, and empty text is refused as well.
            if ((items != 2) || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
                return this.FormulaErrorStrings[wrong_number_arguments];
            }
            // When FormulaErrorStringCheck returns one of the ErrorStrings entries, that entry
            // becomes the result unchanged.
            string checkString = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(checkString))
                return checkString;

            // Raw argument text over 15 characters is refused. For example, "123456,7" passes.
            if (argList.Length > 15)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.ErrorStrings[4].ToString());
                return this.ErrorStrings[4].ToString();
            }

            paramArray[0] = string.IsNullOrEmpty(GetValueFromArg(paramArray[0])) ? "0" : paramArray[0];
            paramArray[1] = string.IsNullOrEmpty(GetValueFromArg(paramArray[1])) ? "0" : paramArray[1];

            // Each count is truncated to a whole number. A count beyond the Int32 range, typed or
            // fetched from a cell, is refused like over-long text.
            double itemsValue = Math.Truncate(System.Convert.ToDouble(GetValueFromArg(paramArray[0])));
            double chosenValue = Math.Truncate(System.Convert.ToDouble(GetValueFromArg(paramArray[1])));
            if (Math.Abs(itemsValue) > int.MaxValue || Math.Abs(chosenValue) > int.MaxValue)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.ErrorStrings[4].ToString());
                return this.ErrorStrings[4].ToString();
            }
            int noOfItems = (int)itemsValue;
            int noOfItemsChosen = (int)chosenValue;
            string result;

            // COMBINA(0,0) is defined as 1 here, because the general formula would pass "-1,-1" to
            // ComputeCombin.
            if (System.Convert.ToInt32(noOfItems) == 0 && System.Convert.ToInt32(noOfItemsChosen) == 0)
            {
                result = "1";
            }
            else
            {
                // Uses the identity COMBINA(n,k) = COMBIN(n+k-1, n-1). For example, COMBINA(4,3)
                // builds "6,3", and COMBIN(6,3) gives 20.
                string args = ((noOfItems + noOfItemsChosen) - 1).ToString() + "," + (noOfItems - 1);
                // ComputeCombin parses and checks the built string again. For example,
                // COMBINA(0,3) builds "2,-1", which its negative-count test refuses.
                result = this.ComputeCombin(args);
            }
            return result;
        }

        /// <summary>
        /// Computes the value of Log of a non-negative number to a specified base
        /// </summary>
        /// <param name="argList">The list of arguments</param>
        /// <returns>Returns the natural logarithm, the logarithm to the specified base of a non-negative number</returns>
        public string ComputeLog(string argList)
        {
            string[] argumentsList = SplitArgsPreservingQuotedCommas(argList);
            int argsCount = argumentsList.GetLength(0);

            // More than two arguments, or empty text, is refused; LOG accepts one or two.
            if (argsCount > 2 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);

                return this.FormulaErrorStrings[invalid_arguments];
            }

            string checkString = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(checkString))
                return checkString;

            string value = GetValueFromArg(argumentsList[0]);
            bool val;
            // TRUE and FALSE become "1" and "0" through Convert.ToInt16, so LOG(TRUE,…) works on
            // 1.
            value = bool.TryParse(value, out val) ? Convert.ToInt16(val).ToString() : value;
            // Both defaults are 10, so on the one-argument path Math.Log(arg1, arg2) is a base-10
            // log. For example, LOG(100) gives 2.
            double arg1 = 10;
            double arg2 = 10;

            // On the two-argument path the number is first value and the base is second. A blank
            // value for either one gives ErrorStrings[4].
            if (argsCount == 2)
            {
                string args = GetValueFromArg(argumentsList[1]);
                if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(args))
                {
                    if (RethrowLibraryComputationExceptions)
                        throw new ArgumentException(this.FormulaErrorStrings[bad_index]);

                    return this.ErrorStrings[4].ToString();
                }
                args = bool.TryParse(args, out val) ? Convert.ToInt16(val).ToString() : args;
                // Direct path: when the number resolves to a positive double and the base parses,
                // Math.Log(number, base) answers at once. For example, LOG(8,2) gives 3.
                if (double.TryParse(GetValueFromArg(argumentsList[0]), NumberStyles.Any, null, out arg1))
                {
                    if (arg1 > 0)
                        if (argsCount == 1 || double.TryParse(GetValueFromArg(argumentsList[1]), NumberStyles.Any, null, out arg2))
                            return Math.Log(arg1, arg2).ToString();
                }
                // Fallback for inputs the direct path skipped, such as a non-positive number or a
                // boolean that was mapped to 1/0: the result is computed as log10(number) /
                // log10(base).
                if (double.TryParse(value, NumberStyles.Any, null, out arg1) && double.TryParse(args, NumberStyles.Any, null, out arg2))
                {
                    double numberLog = Math.Log10(arg1);
                    double baseLog = Math.Log10(arg2);
                    // If either log10 is flagged by ComputeIsErr (for example the log of a
                    // negative number), the result is ErrorStrings[4].
                    if ((ComputeIsErr(numberLog.ToString()) == this.TRUEVALUESTR) || (ComputeIsErr(baseLog.ToString()) == this.TRUEVALUESTR))
                    {
                        if (RethrowLibraryComputationExceptions)
                            throw new ArgumentException(this.FormulaErrorStrings[bad_formula]);
                        return this.ErrorStrings[4].ToString();
                    }
                    // A quotient that ComputeIsErr flags, such as the result of division by
                    // log10(1) = 0, is reported with ErrorStrings[3] instead.
                    double logarithm = numberLog / baseLog;
                    if (ComputeIsErr(logarithm.ToString()) == this.TRUEVALUESTR)
                    {
                        if (RethrowLibraryComputationExceptions)
                            throw new ArgumentException(this.FormulaErrorStrings[bad_formula]);

                        return this.ErrorStrings[3].ToString();
                    }
                    return (numberLog / baseLog).ToString();
                }
            }
            else if (double.TryParse(GetValueFromArg(argumentsList[0]), NumberStyles.Any, null, out arg1))
            {
                // One-argument path: a positive number gives Math.Log(arg1, 10); a zero, negative
                // or non-numeric value continues to ComputeMath.
                if (arg1 > 0)
                    if (argsCount == 1 || double.TryParse(GetValueFromArg(argumentsList[1]), NumberStyles.Any, null, out arg2))
                        return Math.Log(arg1, arg2).ToString();
            }
            // Input that none of the branches above answered is passed whole to ComputeMath with
            // Math.Log10.
            return ComputeMath(argList, Math.Log10).ToString();
        }


        /// <summary>
        /// Computes the value of Log10 to a specified base.
        /// </summary>
        /// <param name="args">The list of arguments</param>
        /// <returns>Returns the logarithm to the base 10 of a non-negative number as a floating-point value</returns>
        public string ComputeLog10(string args)
        {
            string[] paramArray = SplitArgsPreservingQuotedCommas(args);

            // LOG10 takes exactly one argument; a list with commas or empty text is refused.
            if (paramArray.Length > 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
                return this.FormulaErrorStrings[wrong_number_arguments];
            }

            string checkString = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(checkString))
                return checkString;

            Boolean val;
            // A TRUE/FALSE value is replaced by "1"/"0" before ComputeMath sees it. Any other
            // argument is passed on as it was written, for ComputeMath to resolve.
            args = Boolean.TryParse(GetValueFromArg(args), out val) ? Convert.ToInt16(val).ToString() : args;
            return ComputeMath(args, Math.Log10).ToString();
        }
        /// <summary>
        /// Computes exponential value
        /// </summary>
        /// <param name="args">The list of arguments</param>
        /// <returns>Returns the base of the natural logarithm, specified by the constant, e.</returns>
        public string ComputeExp(string args)
        {
            string[] paramArray = SplitArgsPreservingQuotedCommas(args);

            if (paramArray.Length > 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
                return this.FormulaErrorStrings[wrong_number_arguments];
            }

            string checkString = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(checkString))
                return checkString;

            Boolean val;
            args = Boolean.TryParse(GetValueFromArg(args), out val) ? Convert.ToInt16(val).ToString() : args;
            // A blank value becomes "0" only when TreatStringsAsZero is set, so EXP of an empty
            // cell gives 1 in that mode.
            args = string.IsNullOrEmpty(GetValueFromArg(args)) && TreatStringsAsZero ? "0" : args;
            return ComputeMath(args, Math.Exp).ToString();
        }

        /// <summary>
        /// Returns square Root of (X*pi)
        /// </summary>
        /// <param name="args">The list of arguments</param>
        /// <returns>Returns square Root of (X*pi).
        /// </returns>
        public string ComputeSqrtpi(string args)
        {
            double num;
            string arg = string.Empty;
            string result = string.Empty;
            string[] argList = SplitArgsPreservingQuotedCommas(args);

            if (argList.GetLength(0) > 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
                return this.FormulaErrorStrings[wrong_number_arguments];
            }

            // Literal path: the text does not start with a letter and contains no argument
            // separator or colon, so it is read as a plain number. For example, SQRTPI(2) computes
            // the square root of 2π, about 2.5066.
            if (args.Length > 0 && !Char.IsLetter(args[0]) && args.IndexOfAny(new char[] { ParseArgumentSeparator, ':' }) == -1)
            {
                double val;
                if (!double.TryParse(GetValueFromArg(args), NumberStyles.Any, null, out val))
                    return this.ErrorStrings[1].ToString();
                // A negative number is refused with ErrorStrings[4] before the square root is
                // taken.
                if (val < 0)
                    return this.ErrorStrings[4].ToString();

                // The product is passed to ComputeSqrt as text, so that method's own argument
                // checks apply to it as well.
                num = val * Math.PI;

                result = this.ComputeSqrt(num.ToString());
            }
            else
            {
                if (args.Length > 0)
                {
                    // Text that starts with one of these markers, or contains any entry of tokens,
                    // is evaluated as an expression. Braces are first turned into parentheses.
                    if (args[0] == 146 || args[0] == 'u' || args[0] == 'n' || args.IndexOfAny(tokens) > -1)
                    {
                        args = args.Replace('{', '(');
                        args = args.Replace('}', ')');
                        try
                        {
                            arg = GetValueFromArg(args).Replace(TIC, string.Empty);
                        }
                        catch
                        {
                            // ExceptionThrown records the failure. The stored
                            // LibraryComputationException is rethrown only when rethrowing is
                            // enabled and one has been stored; otherwise FormulaErrorStrings[26]
                            // is returned.
                            this.ExceptionThrown = true;

                            if (rethrowLibraryComputationExceptions && LibraryComputationException != null)
                                throw LibraryComputationException;
                            return this.FormulaErrorStrings[26];
                        }

                        if (double.TryParse(arg, NumberStyles.Any, null, out num) && num >= 0)
                        {
                            num = num * Math.PI;
                            result = this.ComputeSqrt(num.ToString());
                            return result;
                        }
                        // An error value produced by the expression is passed back as it is. Any
                        // other non-numeric or negative result gives ErrorStrings[4].
                        if (ErrorStrings.Contains(arg))
                            return arg;

                        return this.ErrorStrings[4].ToString();
                    }
                }

                //Getting Cells from args like A1 , A1:B1
                string[] cells = this.GetCellsFromArgs(args);
                // Reference path: the cells of a reference or range are visited in order. Empty
                // cells are skipped, and the first cell that is not empty decides the result.
                foreach (string arg1 in cells)
                {
                    try
                    {
                        arg = GetValueFromArg(arg1).Replace(TIC, string.Empty);
                    }
                    catch
                    {
                        this.ExceptionThrown = true;
                        if (rethrowLibraryComputationExceptions && LibraryComputationException != null)
                            throw LibraryComputationException;

                        return this.FormulaErrorStrings[26];
                    }

                    if (arg.Length > 0)
                    {
                        // A non-negative number ends the loop with its SQRTPI value. Any later
                        // cells in the range are not read.
                        if (double.TryParse(arg, NumberStyles.Any, null, out num) && num >= 0)
                        {
                            num = num * Math.PI;
                            result = this.ComputeSqrt(num.ToString());
                            break;
                        }

                        if (ErrorStrings.Contains(arg))
                            return arg;

                        return this.ErrorStrings[4].ToString();
                    }
                }
            }
            // If every visited cell was empty, result keeps its initial empty value.
            return result;
        }

        /// <summary>
        /// Computes sqrt of a non-negative number
        /// </summary>
        /// <param name="args">The list of arguments</param>
        /// <returns>Returns square root of the number</returns>
        public string ComputeSqrt(string args)
        {
            string[] paramArray = SplitArgsPreservingQuotedCommas(args);

            if (paramArray.Length > 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
                return this.FormulaErrorStrings[wrong_number_arguments];
            }

            string checkString = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(checkString))
                return checkString;

            Boolean val;
            // Same pattern as the other one-argument functions: TRUE/FALSE become 1/0, and
            // ComputeMath applies Math.Sqrt to the value.
            args = Boolean.TryParse(GetValueFromArg(args), out val) ? Convert.ToInt16(val).ToString() : args;
            return ComputeMath(args, Math.Sqrt).ToString();
        }

        /// <summary>
        /// returns the Absolute Value of a Number .
        /// Usage : ABS(-32.37)
        /// </summary>
        /// <param name="args"> any non negative arg as string</param>
        /// <returns>returns a string </returns>
        /// 
        public string ComputeAbs(string args)
        {
            string[] paramArray = SplitArgsPreservingQuotedCommas(args);

            if (paramArray.Length > 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
                return this.FormulaErrorStrings[wrong_number_arguments];
            }

            string checkString = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(checkString))
                return checkString;

            Boolean val;
            args = Boolean.TryParse(GetValueFromArg(args), out val) ? Convert.ToInt16(val).ToString() : args;
            // ComputeMath applies Math.Abs, so ABS(-32.37) gives 32.37.
            return ComputeMath(args, Math.Abs).ToString();
        }

        /// <summary>
        /// Computes cos
        /// </summary>
        /// <param name="args">The list of arguments</param> 
        /// <returns>Returns a cosine value</returns>
        public string ComputeCos(string args)
        {
            string[] paramArray = SplitArgsPreservingQuotedCommas(args);

            if (paramArray.Length > 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
                return this.FormulaErrorStrings[wrong_number_arguments];
            }

            string checkString = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(checkString))
                return checkString;

            Boolean val;
            args = Boolean.TryParse(GetValueFromArg(args), out val) ? Convert.ToInt16(val).ToString() : args;
            // ComputeMath applies Math.Cos to the value, which is taken in radians.
            return ComputeMath(args, Math.Cos).ToString();
        }

        /// <summary>
        /// Acosh is the inverse hyperbolic cosine of the argument.
        /// </summary>
        /// <param name="args">The list of arguments</param>
        /// <returns>Returns the inverse hyperbolic cosine of the argument.
        /// </returns>
        public string ComputeAcosh(string args)
        {
            string[] paramArray = SplitArgsPreservingQuotedCommas(args);

            if (paramArray.Length > 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
                return this.FormulaErrorStrings[wrong_number_arguments];
            }

            string checkString = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(checkString))
                return checkString;

            // The argument is resolved here, so the later parse sees the cell value and not the
            // reference text.
            args = GetValueFromArg(args);
            Boolean val;
            args = Boolean.TryParse(args, out val) ? Convert.ToInt16(val).ToString() : args;

            double num;
            // The parse result is not checked. Text that does not parse leaves num at 0, which the
            // range test below then refuses.
            double.TryParse(this.StripTics0(args), NumberStyles.Any, null, out num);
            if (num >= 1)
            {
                // Computes acosh(x) = ln(x + sqrt(x² − 1)), which needs x ≥ 1. For example, x = 1
                // gives ln(1) = 0.
                num = Math.Log(num + Math.Sqrt(num * num - 1));
            }
            else
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_Math_argument]);
                return this.ErrorStrings[4].ToString();
            }
            return num.ToString();
        }

        /// <summary>
        /// Returns an evenly distributed real number greater than or equal to 0 and less than 1
        /// </summary>
        /// <param name="args">The list of arguments</param>
        /// <returns>Returns an evenly distributed real number greater than or equal to 0 and less than 1</returns>
        public string ComputeRand(string args)
        {
            string[] paramArray = SplitArgsPreservingQuotedCommas(args);
            // RAND takes no arguments. The only input refused is one for which
            // FormulaErrorStringCheck returns the invalid-arguments message.
            string checkString = FormulaErrorStringCheck(args, FormulaArgumentType.None);

            if (this.FormulaErrorStrings[invalid_arguments] == checkString)
                return checkString;

            // The Random instance is created on first use and kept in a field, so later calls on
            // this engine continue the same sequence.
            if (this.rand == null)
                this.rand = new Random();

            // The format always shows at least one decimal digit and at most fourteen. For
            // example, 0.5 prints as "0.5".
            return this.rand.NextDouble().ToString("0.0#############");
        }
        /// <summary>
        /// Computes Tangent
        /// </summary>
        /// <param name="args">The list of arguments</param>
        /// <returns>Returns the value of Tangent</returns>
        public string ComputeTan(string args)
        {
            string[] paramArray = SplitArgsPreservingQuotedCommas(args);

            if (paramArray.Length > 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
                return this.FormulaErrorStrings[wrong_number_arguments];
            }

            string checkString = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(checkString))
                return checkString;

            Boolean val;
            args = Boolean.TryParse(GetValueFromArg(args), out val) ? Convert.ToInt16(val).ToString() : args;
            // ComputeMath applies Math.Tan, with the argument taken in radians.
            return ComputeMath(args, Math.Tan).ToString();
        }

        /// <summary>
        /// Computes Tanh
        /// </summary>
        /// <param name="args">The list of arguments</param> 
        /// <returns>Returns the hyperbolic tangent of any real number.</returns>
        public string ComputeTanh(string args)
        {
            string[] paramArray = SplitArgsPreservingQuotedCommas(args);

            if (paramArray.Length > 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
                return this.FormulaErrorStrings[wrong_number_arguments];
            }

            string checkString = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(checkString))
                return checkString;

            Boolean val;
            args = Boolean.TryParse(GetValueFromArg(args), out val) ? Convert.ToInt16(val).ToString() : args;
            // ComputeMath applies Math.Tanh, so the result lies strictly between −1 and 1 for
            // finite input.
            return ComputeMath(args, Math.Tanh).ToString();
        }

        /// <summary>
        /// Computes ASC
        /// </summary>
        /// <param name="arg">The list of arguments</param> 
        /// <returns>Returns the equivalent ASCII character</returns>
        public string ComputeAsc(string arg)
        {
            string[] paramArray = SplitArgsPreservingQuotedCommas(arg);
            int items = paramArray.GetLength(0);
            if (items != 1)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
                return this.FormulaErrorStrings[wrong_number_arguments];
            }
            // The single argument is resolved and its TIC quoting removed before the characters
            // are mapped.
            string text = StripTics0(GetValueFromArg(paramArray[0]));

            string result = "";

            char[] chArray = text.ToCharArray();
            for (int i = 0; i < chArray.Length; i++)
            {
                // Character 12288 becomes an ordinary space (32).
                if (chArray[i] == 12288)
                {
                    chArray[i] = (char)32;
                    continue;
                }
                // Characters 65281 through 65374 are shifted down by 65248. For example, 65281
                // becomes 33 and 65374 becomes 126. All other characters are kept as they are.
                if ((chArray[i] > 65280) && (chArray[i] < 65375))
                {
                    chArray[i] = (char)(chArray[i] - 65248);
                }
            }
            result = new string(chArray);
            return result;
        }

        /// <summary>
        /// Returns the Inverse Cotangent Function .
        /// Usage : ACOT(X) .
        /// ACOT is the angle whose cotangentis equal to the specified argument.
        /// </summary>
        /// <param name="argList"> no restriction on X .</param>
        /// <returns>returns an answer as string </returns>
        public string ComputeAcot(string argList)
        {
            //There is no restrictions on the value of X .
            string[] paramArray = SplitArgsPreservingQuotedCommas(argList);
            int items = paramArray.GetLength(0);
            if ((items != 1) || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
                return this.FormulaErrorStrings[wrong_number_arguments];
            }

            string checkString = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(checkString))
                return checkString;

            argList = GetValueFromArg(argList);
            Boolean val;
            argList = Boolean.TryParse(argList, out val) ? Convert.ToInt16(val).ToString() : argList;
            double result;

            // Text that does not parse as a double after the TIC characters are stripped falls to
            // the else branch and gives ErrorStrings[5].
            if (double.TryParse(this.StripTics0(argList), out result))
            {
                double number = 0.0;
                double acot = 0.0;

                if (double.TryParse(this.StripTics0(argList), out number))
                {
                    if (number <= 0.0)
                    {
                        // For zero or negative input the result is the literal minus Atan(number).
                        // For example, 0 gives 1.5707963267948966, and −1 gives about 2.356.
                        acot = 1.5707963267948966 - Math.Atan(number);
                    }
                    else
                    {
                        // For positive input the result is Atan(1/number). For example, 1 gives
                        // about 0.785.
                        acot = Math.Atan(1.0 / number);
                    }
                }
                return acot.ToString();
            }
            else
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_Math_argument]);
                return this.ErrorStrings[5].ToString();
            }
        }

        /// <summary>
        /// Computes the Inverse Hyperbolic cotangent of a real number.Acoth is the inverse hyperbolic cotangent of the argument.
        /// </summary>
        /// <param name="argList">The list of arguments </param>
        /// <returns>Returns the inverse hyperbolic cotangent of the argument X.
        /// </returns>
        public string ComputeAcoth(string argList)
        {
            string[] paramArray = SplitArgsPreservingQuotedCommas(argList);
            int items = paramArray.GetLength(0);

            if (items > 1 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
                return this.FormulaErrorStrings[wrong_number_arguments];
            }

            string checkString = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(checkString))
                return checkString;

            argList = GetValueFromArg(argList);
            double val;
            // The value is parsed with TIC characters removed, using the current culture.
            if (double.TryParse(StripTics0(argList), out val))
            {
                // Computes acoth(x) = ½·ln((x+1)/(x−1)). For example, x = 3 gives ln(2)/2, about
                // 0.3466.
                string res = (Math.Log((val + 1) / (val - 1)) / 2).ToString();
                // Inputs whose result ComputeIsErr flags, such as values between −1 and 1 where
                // the logarithm's argument is negative, return ErrorStrings[4].
                if (ComputeIsErr(res) == TRUEVALUESTR)
                {
                    if (RethrowLibraryComputationExceptions)
                        throw new ArgumentException(this.FormulaErrorStrings[invalid_Math_argument]);
                    return this.ErrorStrings[4].ToString();
                }
                return res;
            }
            if (RethrowLibraryComputationExceptions)
                throw new ArgumentException(this.FormulaErrorStrings[invalid_Math_argument]);
            return this.ErrorStrings[5].ToString();
        }

        /// <summary>
        /// Computes Asech
        /// </summary>
        /// <param name="argList">The list of arguments </param> 
        /// <returns>Returns the inverse hyperbolic secant of the argument x.</returns>
        public string ComputeAsech(string argList)
        {
            string[] paramArg = SplitArgsPreservingQuotedCommas(argList);
            // The argument is resolved before the count check, so the checks below work on the
            // cell value.
            argList = GetValueFromArg(argList);
            int argsLenth = paramArg.GetLength(0);

            if (argsLenth != 1)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
                return this.FormulaErrorStrings[wrong_number_arguments];
            }

            // Quotes are removed only when the value both starts and ends with TIC.
            if (argList.StartsWith(TIC) && argList.EndsWith(TIC))
                argList = argList.Replace(TIC, string.Empty);

            // An empty value gives ErrorStrings[4]; a value that ComputeIsNumber does not accept
            // gives ErrorStrings[5].
            if (argList == string.Empty)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_Math_argument]);
                return this.ErrorStrings[4].ToString();
            }

            string checkStr = ComputeIsNumber(argList);
            if (checkStr == TRUEVALUESTR)
            {
                string temp = argList;
                temp = temp.Contains("u") ? temp.Replace("u", string.Empty) : temp;
                double numericValue = Convert.ToDouble(temp);
                // Values above 1 are refused with ErrorStrings[4].
                if (numericValue > 1)
                {
                    if (RethrowLibraryComputationExceptions)
                        throw new ArgumentException(this.FormulaErrorStrings[invalid_Math_argument]);
                    return this.ErrorStrings[4].ToString();
                }
            }
            else
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_Math_argument]);
                return this.ErrorStrings[5].ToString();
            }

            double val;
            if (double.TryParse(argList, out val))
            {
                string res = null;
                // Computes asech(x) = ln((sqrt(1 − x²) + 1) / x). For example, x = 1 gives ln(1) =
                // 0, and x = 0.5 gives ln(3.732), about 1.317.
                res = Math.Log((Math.Sqrt(-val * val + 1) + 1) / val).ToString();
                return res;
            }
            if (RethrowLibraryComputationExceptions)
                throw new ArgumentException(this.FormulaErrorStrings[invalid_Math_argument]);
            return this.ErrorStrings[5].ToString();
        }

        /// <summary>
        /// Computes SumIf Function.
        /// SumIf(Range,Criteria) => Range is range of cells, Criteria is the criteria to match.
        /// SumIf(Range,Criteria,Sum_Range) => Range is range of cells, Criteria is the criteria to match.Sum_Range is the range of cells to be summed.
        /// </summary>
        /// <param name="argList">SumIf(Range,Criteria) or SumIf(Range,Criteria,Sum_Range)</param>
        /// <returns>returns sum as a string.</returns>
        /// <remarks>criteria can be <,> or =.</remarks>
        public string ComputeSumif(string argList)
        {
            string[] paramArray = SplitArgsPreservingQuotedCommas(argList);
            int items = paramArray.GetLength(0);

            // SUMIF takes a criteria range and a criterion, plus an optional sum range.
            if (items != 2 && items != 3)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
                return this.FormulaErrorStrings[wrong_number_arguments];
            }

            string arg1 = paramArray[0], arg2 = paramArray[1];

            // An empty criterion gives a sum of "0" without reading any cell.
            if (arg2.Length < 1)
                return "0";

            char op = 'e';
            // A criterion that starts with a quote or with =, > or < is kept as written. Anything
            // else, such as a cell reference, is first resolved to its value.
            if (arg2[0] != TIC[0] && "=><".IndexOf(arg2[0]) == -1)
            {
                arg2 = GetValueFromArg(arg2);
            }

            // findCriteria removes the operator part of the criterion and sets op through the ref
            // parameter; op starts as 'e'.
            arg2 = findCriteria(arg2, ref op);

            string args = string.Empty;
            // Without a third argument the criteria range is summed itself.
            if (items == 2)
                args = arg1;
            else
                args = paramArray[2];

            // Both ranges are expanded to cell lists. The loop below pairs them by position, so
            // index i of one list matches index i of the other.
            string[] references = this.GetCellsFromArgs(arg1);
            string[] cellValues = this.GetCellsFromArgs(args);
            // An unresolvable range comes back with ErrorStrings[5] as its first entry, and that
            // error is returned.
            if (references[0].Equals(this.ErrorStrings[5]) || cellValues[0].Equals(this.ErrorStrings[5]))
                return this.ErrorStrings[5].ToString();

            int length = references.GetLength(0);

            // If the criteria range holds more cells than the sum range, the sum range is extended to the criteria range's size.
            if (length > cellValues.GetLength(0))
            {
                // Any sheet prefix is removed before row and column indexes are read, and it is
                // added back to the rebuilt range.
                string sheetName = SheetToken(args.Replace(TIC, string.Empty));
                if (!string.IsNullOrEmpty(sheetName))
                {
                    args = args.Replace(sheetName, string.Empty);
                }
            int rowSplitIndex = args.IndexOf(':');
                int firstRef = arg1.IndexOf(':');
                // The criteria range is assumed to contain a colon; its two ends give the start
                // and end rows and columns.
                int firstStartRow = this.RowIndex(arg1.Substring(0, firstRef));
                int firstEndRow = this.RowIndex(arg1.Substring(firstRef + 1));
                int firstStartCol = this.ColIndex(arg1.Substring(0, firstRef));
                int firstEndCol = this.ColIndex(arg1.Substring(firstRef + 1));

                // An index of −1 is replaced from the sheet bounds only when both ends are −1. If
                // only one end is −1, the result is ErrorStrings[5].
                if (firstStartRow.Equals(-1) != firstEndRow.Equals(-1))
                    return this.ErrorStrings[5].ToString();
                this.FindRowColIndex(ref firstStartRow, ref firstEndRow, ref firstStartCol, ref firstEndCol);
                
                // These are spans, not counts. For example, A1:A10 gives a column span of 0 and a
                // row span of 9.
                int firstCol = firstEndCol - firstStartCol;
                int firstRow = firstEndRow - firstStartRow;

                // The sum range is a range: its end column and end row are moved so that both
                // spans match the criteria range. For example, with criteria A1:A10, a sum range
                // of B1:B3 ends at row 10.
                if (rowSplitIndex > -1)
                {
                    int sndStartRow = this.RowIndex(args.Substring(0, rowSplitIndex));
                    int sndEndRow = this.RowIndex(args.Substring(rowSplitIndex + 1));
                    if (sndStartRow.Equals(-1) != sndEndRow.Equals(-1))
                        return this.ErrorStrings[5].ToString();

                    int sndStartCol = this.ColIndex(args.Substring(0, rowSplitIndex));
                    int sndEndCol = this.ColIndex(args.Substring(rowSplitIndex + 1));
                    this.FindRowColIndex(ref sndStartRow, ref sndEndRow, ref sndStartCol, ref sndEndCol);
                    int sndCol = sndEndCol - sndStartCol;
                    int sndRow = sndEndRow - sndStartRow;

                    if (sndCol != firstCol)//Range in Sheet2!A1:D4 & A1:A10
                        sndEndCol = sndStartCol + firstCol;

                    if (sndRow != firstRow)//Range in Sheet2!A1:D4 & A1:A10
                        sndEndRow = sndStartRow + firstRow;

                    // The sum range is rebuilt as text from the sheet prefix, the start column
                    // label, part of the original text, the new end column label and the new end
                    // row.
                    args = sheetName + RangeInfo.GetAlphaLabel(sndStartCol) + args.Substring(1, rowSplitIndex) + RangeInfo.GetAlphaLabel(sndEndCol) + sndEndRow.ToString();
                }
                else
                {
                    int sndStartRow = 0;
                    int sndEndCol = 0;
                    string sndEndColRef = string.Empty;

                    // EX : Sheet1!A1
                    sndStartRow = this.RowIndex(args);
                    // The sum range is a single cell, which is used as the top-left corner. The
                    // criteria spans are added to reach the bottom-right corner, so with criteria
                    // A1:A10, B1 becomes B1:B10.
                    sndEndCol = this.ColIndex(args);

                    sndStartRow = sndStartRow + firstRow;
                    sndEndCol = sndEndCol + firstCol;
                    sndEndColRef = RangeInfo.GetAlphaLabel(sndEndCol);
                    args = args + ":" + sndEndColRef + sndStartRow;
                }
                // The reshaped sum range is expanded again so that it has at least as many cells
                // as the criteria range.
                cellValues = this.GetCellsFromArgs(args);
            }
            double sum = 0;
            double test = 0;
            string s = string.Empty;
            double valCheck = double.MinValue;

            // The criterion is parsed once with the current culture. On failure isNumber is false
            // and valCheck is set to 0.
            bool isNumber = double.TryParse(arg2, NumberStyles.Any, CultureInfo.CurrentCulture, out valCheck);
            // The loop runs over the criteria cells only, so any extra cells in the sum range are
            // ignored.
            for (int i = 0; i < length; i++)
            {
                s = GetValueFromArg(references[i]);
                // The first criteria cell that holds an error value ends the sum: the error is
                // returned, or thrown when rethrowing is set.
                if (this.ErrorStrings.Contains(s))
                {
                    if (RethrowLibraryComputationExceptions)
                        throw new ArgumentNullException(this.FormulaErrorStrings[invalid_arguments]);
                    return s;
                }

                // Both the cell value and the criterion are passed in uppercase, so text criteria
                // match regardless of case.
                bool success = this.CheckForCriteriaMatch(s.ToUpper(), op, arg2.ToUpper(), isNumber, valCheck);
                if (success)
                {
                    s = cellValues[i];
                    s = GetValueFromArg(s);
                    // A matching sum cell whose value does not parse as a double adds nothing to
                    // the total.
                    if (double.TryParse(s, NumberStyles.Any, null, out test))
                        sum += test;
                }
            }
            return sum.ToString();
        }

        /// <summary>
        /// Replaces each −1 index with the matching first or last row or column reported by the
        /// grid, through its ISheetData interface, and leaves other indexes unchanged.
        /// </summary>
        private void FindRowColIndex(ref int startRow, ref int endRow, ref int startCol, ref int endCol)
        {
            if (startRow == -1)
                startRow = ((ISheetData)this.grid).GetFirstRow();
            if (startCol == -1)
                startCol = ((ISheetData)this.grid).GetFirstColumn();
            if (endRow == -1)
                endRow = ((ISheetData)this.grid).GetLastRow();
            if (endCol == -1)
                endCol = ((ISheetData)this.grid).GetLastColumn();
        }

        #endregion

        #region Helpers
        /// <summary>
        /// Compares as text only and ignores op: the resolved cell value with TIC removed must
        /// equal the criterion after both are uppercased.
        /// </summary>
        private bool CheckCriteria(char op, string s, string criteria)
        {
            s = GetValueFromArg(s);
            if (s.ToUpper().Replace(TIC, "") == criteria.ToUpper()) // string Equal request
                return true;

            return false;
        }

        /// <summary>
        /// Compares a resolved cell value with a number, according to the operator code. The value
        /// is read as a double first, or else as a date converted to its serial number.
        /// </summary>
        private bool CheckCriteria(char op, string s, double compare)
        {
            double value;
            DateTime date;

            switch (op)
            {
                // 'e' tests equality.
                case 'e':
                    s = GetValueFromArg(s);
                    if (double.TryParse(s, out value))
                    {
                        if (value == compare)
                            return true;
                    }
                    else if (DateTime.TryParse(s, out date))
                    {
                        // A date is compared through its serial value, so a cell holding date text
                        // can match a numeric criterion.
                        value = GetSerialDateTimeFromDate(date);
                        if (value == compare)
                            return true;
                    }
                    break;
                // 'j' tests greater than or equal.
                case 'j':
                    s = GetValueFromArg(s);
                    if (double.TryParse(s, out value))
                    {
                        if (value >= compare)
                            return true;
                    }
                    else if (DateTime.TryParse(s, out date))//Date Comparison
                    {
                        value = GetSerialDateTimeFromDate(date);
                        if (value >= compare)
                            return true;
                    }
                    break;
                // 'g' tests strictly greater than.
                case 'g':
                    s = GetValueFromArg(s);
                    if (double.TryParse(s, out value))
                    {
                        if (value > compare)
                            return true;
                    }
                    else if (DateTime.TryParse(s, out date))//Date Comparison
                    {
                        value = GetSerialDateTimeFromDate(date);
                        if (value > compare)
                            return true;
                    }
                    break;
                // 'l' tests strictly less than.
                case 'l':
                    s = GetValueFromArg(s);
                    if (double.TryParse(s, out value))
                    {
                        if (value < compare)
                            return true;
                    }
                    else if (DateTime.TryParse(s, out date))//Date Comparison
                    {
                        value = GetSerialDateTimeFromDate(date);
                        if (value < compare)
                            return true;
                    }
                    break;
                // 'k' tests less than or equal.
                case 'k':
                    s = GetValueFromArg(s);
                    if (double.TryParse(s, out value))
                    {
                        if (value <= compare)
                            return true;
                    }
                    else if (DateTime.TryParse(s, out date))//Date Comparison
                    {
                        value = GetSerialDateTimeFromDate(date);
                        if (value <= compare)
                            return true;
                    }
                    break;
            }
            // An unknown operator code, or a value that is neither a number nor a date, is treated
            // as no match.
            return false;
        }
        #endregion
    }
}
