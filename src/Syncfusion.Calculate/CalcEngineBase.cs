/*
 * Implements spreadsheet engineering functions on the calculation engine: octal-to-hex and
 * octal-to-decimal conversion, and the complex-number functions for the real part, imaginary part,
 * modulus, product, sum, difference, conjugate, quotient and building a complex value. Each public
 * method takes the raw argument list as one string, splits it with
 * SplitArgsPreservingQuotedCommas, resolves each piece through GetValueFromArg and strips TIC
 * quote marks. The arithmetic methods split every operand into real and imaginary text with
 * ComputeReal and ComputeImaginary, compute on doubles, and rebuild the text with ComputeComplex,
 * joining the two parts with ParseArgumentSeparator. Each bad input either throws
 * ArgumentException or returns an entry from ErrorStrings or FormulaErrorStrings, chosen by the
 * rethrow flags, and the catch blocks set ExceptionThrown before doing so.
 */
using System;

namespace Syncfusion.Calculate
{
    /// <summary>
    /// Represents class for cell Reference and calculation
    /// </summary>
    public partial class CalcEngine : IDisposable
    {   
        #region Engineering
        /// <summary>
        /// Convert the octal to hex.
        /// </summary>
        /// <param name="argList">The argument list.</param>
        /// <returns></returns>
        public string ComputeOct2Hex(string argList)
        {
            // Holds the optional second argument, the minimum digit count of the result; it stays
            // zero when only one argument is given, and no padding is then applied.
            int placeValue = 0;
            string[] argsArray = SplitArgsPreservingQuotedCommas(argList);
            // Guards the argument count before any parsing: more than two arguments, or an empty
            // list, ends here with the error at index 25 unless the library rethrow flag is set.
            if (argsArray.Length > 2 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
                else
                {
                    return FormulaErrorStrings[25];
                }
            }
            // Resolves the first argument, a cell reference or a literal, and removes TIC marks so
            // that a quoted "17" parses the same as the number 17.
            string number = GetValueFromArg(argsArray[0]).Replace(TIC, string.Empty);
            // The raw text of both arguments is checked for the letter "u"; either one containing
            // it sends the call to the error string at index 4, or a throw when rethrowing.
            bool isTexttoNumber = argsArray.Length == 2 ? argsArray[1].Contains("u") : false;
            if (argsArray[0].Contains("u") | isTexttoNumber)
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_arg_value]);
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
            // FormulaErrorStringCheck inspects the whole argument list as numbers; any result
            // found in ErrorStrings is returned unchanged so an error already in an argument flows
            // out of the function.
            string result = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(result))
            {
                return result;
            }
            isTexttoNumber = argsArray.Length == 2 ? ComputeIsNumber(argsArray[1]) != TRUEVALUESTR : false;
            string convertedNumber = string.Empty;
            try
            {
                if (argsArray.Length > 2)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                    }
                    return FormulaErrorStrings[25];
                }
                else if (argsArray.Length > 1)
                    placeValue = Int32.Parse(argsArray[1]);
                bool convertedValue = false;
                // Boolean literals are refused in either argument; bool.TryParse matches "true"
                // and "false" without regard to case, so a first argument of "TRUE" gives the
                // error at index 1.
                if (bool.TryParse(number, out convertedValue) || (argsArray.Length > 1 && bool.TryParse(GetValueFromArg(argsArray[1]), out convertedValue)))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                    }
                    return ErrorStrings[1].ToString();
                }
                // More than ten characters is refused before conversion, so BaseToBase only ever
                // receives input of ten characters or fewer.
                if (number.Length > 10)
                {
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[parameter_length]);
                    }
                    return ErrorStrings[4].ToString();
                }
                // Converts from base 8 to base 16 through BaseToBase; for example octal "17" is
                // decimal 15, which comes back as "F" once the upper-casing at the return is
                // applied.
                convertedNumber = convertedNumber = BaseToBase(number, 8, 16);
                if (argsArray.Length > 1)
                {
                    // Padding is applied only when the requested width is at least the digit count
                    // and at most ten; "F" with a width of 3 becomes "00F", while a width of 0 is
                    // below the one digit of "F" and yields the error at index 4.
                    if (placeValue >= convertedNumber.Length && placeValue <= 10)
                        convertedNumber = convertedNumber.PadLeft(placeValue, '0');
                    else
                    {
                        if (rethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(FormulaErrorStrings[parameter_place]);
                        }
                        return ErrorStrings[4].ToString();
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in the block above, such as Int32.Parse failing on a non-integer
                // width or BaseToBase rejecting the digits, lands here; without rethrow the error
                // is picked by the input: text gives index 5, empty gives index 0, anything else
                // index 4.
                ExceptionThrown = true;
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
                if (ComputeIsText(number) == TRUEVALUESTR)
                    return ErrorStrings[5].ToString();
                else if (number == "")
                    return ErrorStrings[0].ToString();
                else
                    return ErrorStrings[4].ToString();
            }
            // Upper-cases the digits so hex letters come back as capitals whatever case BaseToBase
            // produced.
            return convertedNumber.ToUpper();
        }

        /// <summary>
        /// Convert the octal to dec.
        /// </summary>
        /// <param name="argList">The argument list.</param>
        /// <returns></returns>
        public string ComputeOct2Dec(string argList)
        {
            // Unlike the hex conversion, there is no up-front empty-list check here; the argument
            // list is checked as text by FormulaErrorStringCheck, and any error it reports is
            // returned as is.
            string[] argsArray = SplitArgsPreservingQuotedCommas(argList);
            string number = GetValueFromArg(argsArray[0]);
            string result = FormulaErrorStringCheck(argList, FormulaArgumentType.Text);
            if (ErrorStrings.Contains(result))
            {
                return result;
            }
            string convertedNumber = string.Empty;
            try
            {
                number = number.Replace(TIC, string.Empty);
                // A second argument is not accepted; without rethrow the error at
                // FormulaErrorStrings index 10 is stored in convertedNumber and returned at the
                // end of the method rather than immediately.
                if (argsArray.Length > 1)
                {
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[requires_a_single_argument]);
                    }
                    else
                    {
                        convertedNumber = formulaErrorStrings[10].ToString();
                    }
                }
                else
                {
                    // Same ten-character limit as the hex conversion, applied after TIC removal.
                    if (number.Length > 10)
                    {
                        if (rethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(FormulaErrorStrings[parameter_length]);
                        }
                        return ErrorStrings[4].ToString();
                    }
                    // Base 8 to base 10 through BaseToBase; for example "17" becomes "15" and
                    // "777" becomes "511".
                    convertedNumber = BaseToBase(number, 8, 10);
                }
            }
            catch
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
                else
                {
                    // Without rethrow, a failed conversion of an empty value returns "0" rather
                    // than an error, whereas text returns the error at index 5 and anything else
                    // index 4.
                    if (ComputeIsText(number) == TRUEVALUESTR)
                        return ErrorStrings[5].ToString();
                    else if (number == "")
                        return "0";
                    else
                        return ErrorStrings[4].ToString();
                }
            }
            return convertedNumber;
        }

        /// <summary>
        /// Computes real value from complex number
        /// </summary>
        /// <param name="argList">The argument list.</param>
        /// <returns></returns>
        public string ComputeReal(string argList)
        {
            // Only a single argument is accepted; a second one returns the error at
            // FormulaErrorStrings index 10 or throws.
            string[] argsArray = SplitArgsPreservingQuotedCommas(argList);
            if (argsArray.Length > 1)
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[requires_a_single_argument]);
                }
                else
                {
                    return FormulaErrorStrings[10].ToString();
                }
            }
            string number = GetValueFromArg(argsArray[0]);
            // A value that already resolves to an error string is handed back untouched, so errors
            // propagate when ComputeImABS, ComputeImProduct and the other arithmetic methods call
            // this.
            if (ErrorStrings.Contains(number))
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return number;
            }
            // Removes quote marks and trailing whitespace so the last-character suffix test below
            // sees the real final character.
            number = number.Replace(TIC, string.Empty).TrimEnd();
            // Blank input is checked before the last character is read, since Substring on an
            // empty string would throw.
            if (number == "") //BLANK
                return ErrorStrings[4].ToString();
            // Finds the sign that separates the real part from the imaginary part; a sign at index
            // 0 belongs to the real part, so the search restarts at index 1. For "-3+4i" the plus
            // is found at 2 and the minus search, restarted, gives -1.
            int positiveSignPosition = number.IndexOf('+');
            int negativeSignPosition = number.IndexOf('-');
            if (positiveSignPosition == 0)
                positiveSignPosition = number.IndexOf('+', 1);
            if (negativeSignPosition == 0)
                negativeSignPosition = number.IndexOf('-', 1);
            // The final character decides whether the value carries an imaginary suffix; only
            // lower-case "i" and "j" count.
            string character = number.Substring(number.Length - 1, 1);
            bool isImaginary = character == "i" || character == "j";
            // Text that is not a cell reference and does not end in a suffix is refused, so a
            // value such as "abc" gives the error at index 4.
            if ((ComputeIsText(GetValueFromArg(argsArray[0])) == TRUEVALUESTR) && !IsCellReference(number) && !isImaginary)
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
            // The TRUE and FALSE literals, compared after upper-casing, give the error at index 1.
            if (number.ToUpper().Equals(TRUEVALUESTR) || number.ToUpper().Equals(FALSEVALUESTR))
            {
                return ErrorStrings[1].ToString();
            }
            // A separator sign with no suffix, as in "3+4", is not a complex number and gives the
            // error at index 4.
            if (positiveSignPosition >= 0 || negativeSignPosition >= 0)
            {
                if (!isImaginary)
                {
                    return ErrorStrings[4].ToString();
                }

                // With a plus separator the real part is all text before it: "3+4i" returns "3",
                // provided that prefix is not text.
                if (positiveSignPosition >= 0)//+
                {
                    if (rethrowLibraryComputationExceptions)
                    {
                        return (ComputeIsText(number.Substring(0, positiveSignPosition)) != TRUEVALUESTR) ? number.Substring(0, positiveSignPosition) : FormulaErrorStrings[invalid_parameter];
                    }
                    else
                    {
                        return (ComputeIsText(number.Substring(0, positiveSignPosition)) != TRUEVALUESTR) ? number.Substring(0, positiveSignPosition) : ErrorStrings[4].ToString();
                    }
                }
                else//-
                {
                    // With only a minus separator the real part is the text before the minus, so
                    // "3-4i" returns "3" when both the prefix and the coefficient between the
                    // minus and the suffix pass the text check.
                    if (RethrowParseExceptions)
                    {
                        return (ComputeIsText(number.Substring(0, negativeSignPosition - 1)) != TRUEVALUESTR) && (ComputeIsText(number.Substring(negativeSignPosition + 1, number.Length - negativeSignPosition - 2)) != TRUEVALUESTR) ? number.Substring(0, negativeSignPosition) : FormulaErrorStrings[invalid_parameter];
                    }
                    else
                    {
                        return (ComputeIsText(number.Substring(0, negativeSignPosition - 1)) != TRUEVALUESTR) && (ComputeIsText(number.Substring(negativeSignPosition + 1, number.Length - negativeSignPosition - 2)) != TRUEVALUESTR) ? number.Substring(0, negativeSignPosition) : ErrorStrings[4].ToString();
                    }
                }
            }
            else
            {
                // A suffix with no separator means a pure imaginary value such as "4i", whose real
                // part is "0" as long as the coefficient is not text.
                if (isImaginary)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        return (ComputeIsText(number.Substring(0, number.Length - 1)) != TRUEVALUESTR) ? "0" : FormulaErrorStrings[invalid_parameter];
                    }
                    else
                    {
                        return (ComputeIsText(number.Substring(0, number.Length - 1)) != TRUEVALUESTR) ? "0" : ErrorStrings[4].ToString();
                    }
                }
                else
                {
                    // No separator and no suffix means a plain real value such as "5", which is
                    // returned as its own real part.
                    if (RethrowLibraryComputationExceptions)
                    {
                        return (ComputeIsText(number) != TRUEVALUESTR) ? number : FormulaErrorStrings[invalid_parameter];
                    }
                    else
                    {
                        return (ComputeIsText(number) != TRUEVALUESTR) ? number : ErrorStrings[4].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Computes imaginary value from complex number.
        /// </summary>
        /// <param name="argList">The argument list.</param>
        /// <returns></returns>
        public string ComputeImaginary(string argList)
        {
            // Only a single argument is accepted, with the same error as ComputeReal.
            string[] argsArray = SplitArgsPreservingQuotedCommas(argList);
            if (argsArray.Length > 1)
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[requires_a_single_argument]);
                }
                else
                {
                    return FormulaErrorStrings[10].ToString();
                }
            }
            // Resolves the argument and strips TIC; the blank check comes before the error
            // pass-through here, in the reverse order from ComputeReal.
            string number = GetValueFromArg(argsArray[0]).Replace(TIC, string.Empty);
            if (number == "")//BLANK
                return ErrorStrings[4].ToString();
            if (ErrorStrings.Contains(number))
            {
                return number;
            }
            // Gives a bare unit suffix an explicit coefficient so the extraction below finds a
            // digit: "3+i" becomes "3+1i" and "2-j" becomes "2-1j". A lone "i" with no sign is not
            // rewritten and is handled further down.
            number = number.Replace("+i", "+1i").Replace("-i", "-1i").Replace("+j", "+1j").Replace("-j", "-1j");
            if (number.ToUpper().Equals(TRUEVALUESTR) || number.ToUpper().Equals(FALSEVALUESTR))
            {
                return ErrorStrings[1].ToString();
            }
            // Same separator search as in ComputeReal: a leading sign is skipped by searching
            // again from index 1.
            int positiveSignPosition = number.IndexOf('+');
            int negativeSignPosition = number.IndexOf('-');
            if (positiveSignPosition == 0)
                positiveSignPosition = number.IndexOf('+', 1);
            if (negativeSignPosition == 0)
                negativeSignPosition = number.IndexOf('-', 1);

            string character = number.Substring(number.Length - 1, 1);
            bool isImaginary = character == "i" || character == "j";

            // Text that is neither a cell reference nor ends in a suffix is refused with the error
            // at index 4, or a throw when rethrowing.
            if ((ComputeIsText(GetValueFromArg(argsArray[0])) == TRUEVALUESTR) && !IsCellReference(number) && !isImaginary)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
            if (positiveSignPosition >= 0 || negativeSignPosition >= 0)
            {
                if (!isImaginary)
                {
                    return ErrorStrings[4].ToString();
                }
                // With a plus separator the coefficient lies between the sign and the suffix: for
                // "3+4i" the plus is at 1 and the length is 4, so Substring(2, 1) gives "4".
                if (positiveSignPosition >= 0)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        return (ComputeIsText(number.Substring(0, positiveSignPosition)) != TRUEVALUESTR) ? number.Substring(positiveSignPosition + 1, number.Length - positiveSignPosition - 2) : FormulaErrorStrings[invalid_parameter];
                    }
                    else
                    {
                        return (ComputeIsText(number.Substring(0, positiveSignPosition)) != TRUEVALUESTR) ? number.Substring(positiveSignPosition + 1, number.Length - positiveSignPosition - 2) : ErrorStrings[4].ToString();
                    }
                }
                else
                {
                    // With a minus separator the coefficient between the minus and the suffix is
                    // returned with a leading "-", so "3-4i" gives "-4" when the text checks pass.
                    if (RethrowLibraryComputationExceptions)
                    {
                        return ((ComputeIsText(number.Substring(0, negativeSignPosition - 1)) != TRUEVALUESTR) && (ComputeIsText(number.Substring(negativeSignPosition + 1, number.Length - negativeSignPosition - 2)) != TRUEVALUESTR)) ? "-" + number.Substring(negativeSignPosition + 1, number.Length - negativeSignPosition - 2) : FormulaErrorStrings[invalid_parameter];
                    }
                    else
                    {
                        return ((ComputeIsText(number.Substring(0, negativeSignPosition - 1)) != TRUEVALUESTR) && (ComputeIsText(number.Substring(negativeSignPosition + 1, number.Length - negativeSignPosition - 2)) != TRUEVALUESTR)) ? "-" + number.Substring(negativeSignPosition + 1, number.Length - negativeSignPosition - 2) : ErrorStrings[4].ToString();
                    }
                }
            }
            else
            {
                // A pure imaginary value keeps everything but the suffix as its coefficient: "4i"
                // gives "4".
                if (isImaginary)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        return (ComputeIsText(number.Substring(0, number.Length - 1)) != TRUEVALUESTR) ? number.Substring(0, number.Length - 1) : FormulaErrorStrings[invalid_parameter];
                    }
                    else
                    {
                        string result = (ComputeIsText(number.Substring(0, number.Length - 1)) == TRUEVALUESTR) ? ErrorStrings[4].ToString() : number.Substring(0, number.Length - 1);
                        // Without rethrow, an empty coefficient, from an input of just "i" or "j",
                        // is read as a coefficient of one.
                        return result == "" ? "1" : result;
                    }
                }
                else
                {
                    // A value with no suffix is purely real, so its imaginary part is "0"; text
                    // gives the error at index 4.
                    return (ComputeIsText(number) != TRUEVALUESTR) ? "0" : ErrorStrings[4].ToString();
                }
            }
        }

        /// <summary>
        /// Computes the im ABS.
        /// </summary>
        /// <param name="argList">The argument list.</param>
        /// <returns></returns>
        public string ComputeImABS(string argList)
        {
            // Resolves the single operand before the count check; extra arguments give the error
            // at FormulaErrorStrings index 25.
            string[] argsArray = SplitArgsPreservingQuotedCommas(argList);
            string number = GetValueFromArg(argsArray[0]).Replace(TIC, string.Empty);
            if (argsArray.Length > 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
                else
                {
                    return FormulaErrorStrings[25].ToString();
                }
            }
            // An operand that is already an error string is returned, or the bad_formula error is
            // thrown when rethrowing.
            if (ErrorStrings.Contains(number))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return number;
            }
            if (number == "") //BLANK
                return ErrorStrings[4].ToString();
            if (number.ToUpper().Equals(TRUEVALUESTR) || number.ToUpper().Equals(FALSEVALUESTR))
            {
                return ErrorStrings[1].ToString();
            }
            string character = number.Substring(number.Length - 1, 1);
            bool isImaginary = character == "i" || character == "j";
            if ((ComputeIsText(GetValueFromArg(argsArray[0])) == TRUEVALUESTR) && !IsCellReference(number) && !isImaginary)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
            // Splits the operand into its parts; an error from ComputeReal is returned first, then
            // an error from ComputeImaginary is thrown or returned depending on the rethrow flag.
            string real = ComputeReal(number);
            string imaginary = ComputeImaginary(number);
            if (ErrorStrings.Contains(real))
            {
                return real;
            }
            if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(imaginary))
            {
                throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
            }
            if (ErrorStrings.Contains(imaginary))
            {
                return imaginary;
            }
            try
            {
                // The modulus is the square root of the sum of the squared parts: "3+4i" gives
                // parts 3 and 4, so sqrt(9 + 16) is 5 and "5" is returned.
                double value = Math.Sqrt(Math.Pow(double.Parse(real), 2) + Math.Pow(double.Parse(imaginary), 2));
                return value.ToString();
            }
            catch (Exception)
            {
                // A part that fails double.Parse ends here; without rethrow the error is chosen
                // from the operand: text gives index 5, empty gives index 1, anything else index
                // 4.
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);
                }
                else
                {
                    if (ComputeIsText(number) == TRUEVALUESTR)
                        return ErrorStrings[5].ToString();
                    else if (number == "")
                        return ErrorStrings[1].ToString();
                    else
                        return ErrorStrings[4].ToString();
                }
            }
        }

        /// <summary>
        /// Computes the im product
        /// </summary>
        /// <param name="argList">The argument list.</param>
        /// <returns></returns>
        public string ComputeImProduct(string argList)
        {
            string[] argsArray = SplitArgsPreservingQuotedCommas(argList);
            string number = string.Empty;
            int index = 0;
            // Writes the resolved first operand back into the array so the later checks and the
            // loop read the value rather than the reference.
            argsArray[0] = GetValueFromArg(argsArray[0]);
            // These parts of the first operand seed the running product; on later passes they are
            // recomputed from the product text.
            string real = ComputeReal(argsArray[0]);
            string imaginary = ComputeImaginary(argsArray[0]);
            if (argsArray.Length < 1)
            {
                return ErrorStrings[5].ToString();
            }
            // The running product is kept as complex text in number; it starts as the first
            // operand without quote marks.
            number = argsArray[0].Replace(TIC, string.Empty);
            if (number == "")
            {
                return ErrorStrings[4].ToString();
            }
            //If size is 1
            if (argsArray.Length == 1 && ComputeIsText(argsArray[index]) == FALSEVALUESTR)
            {
                number = argsArray[index];
            }
            if (number.ToUpper().Equals(TRUEVALUESTR) || number.ToUpper().Equals(FALSEVALUESTR))
            {
                return ErrorStrings[1].ToString();
            }
            // The suffix of the first operand is remembered so each later operand can be checked
            // against it.
            string character = number.Substring(number.Length - 1, 1);
            bool isImaginary = character == "i" || character == "j";
            if ((ComputeIsText(GetValueFromArg(argsArray[0])) == TRUEVALUESTR) && !IsCellReference(number) && !isImaginary)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
            // Folds each further argument into the running product, so with a single argument the
            // loop does not run and the first operand is returned as it stands.
            index = 1;
            for (; index < argsArray.Length; index++)
            {
                // After a pass, number holds ComputeComplex output, so it is split again to get
                // the current real and imaginary parts.
                if (number != string.Empty)
                {
                    real = ComputeReal(number);
                    imaginary = ComputeImaginary(number);
                }
                string real1 = ComputeReal(argsArray[index]);
                string imaginary1 = ComputeImaginary(argsArray[index]);
                if (argsArray[index].Contains(TIC))
                    argsArray[index] = argsArray[index].Replace(TIC, string.Empty);
                // A blank later operand stops the whole product with the error at index 4.
                if (argsArray[index] == "") //BLANK
                    return ErrorStrings[4].ToString();

                string character1 = argsArray[index].Substring(argsArray[index].Length - 1, 1);
                bool isImaginary1 = character1 == "i" || character1 == "j";
                // Two neighbouring operands that both carry a suffix must use the same letter;
                // "1+2i" times "3+4j" gives the error at index 1.
                if (character != character1 && isImaginary && isImaginary1)
                {
                    return ErrorStrings[1].ToString();
                }
                // The current operand's suffix becomes the reference for the next comparison.
                character = character1;
                isImaginary = isImaginary1;
                // Errors from the running product's parts are returned before those of the current
                // operand, and all four are checked before any arithmetic.
                if (ErrorStrings.Contains(real))
                {
                    return real;
                }
                if (ErrorStrings.Contains(imaginary))
                {
                    return imaginary;
                }
                if (ErrorStrings.Contains(real1))
                {
                    return real1;
                }
                if (ErrorStrings.Contains(imaginary1))
                {
                    return imaginary1;
                }
                {
                    try
                    {
                        // All four parts are parsed here so that a part that is not numeric falls
                        // to the catch below rather than producing a partial result.
                        double realValue = double.Parse(real), imaginaryValue = double.Parse(imaginary), realSecondValue = double.Parse(real1), imaginarySecondValue = double.Parse(imaginary1);
                        // Multiplies by the rule (a+bi)(c+di) = (ac-bd) + (ad+bc)i; for "1+2i" and
                        // "3+4i" the real part is 3-8 = -5 and the imaginary part is 4+6 = 10.
                        double calculatedReal = realSecondValue * realValue - (imaginaryValue * imaginarySecondValue), calculatedImaginary = (realSecondValue * imaginaryValue) + (realValue * imaginarySecondValue);
                        // Rebuilds the text through ComputeComplex with two arguments, so the
                        // product comes back with the suffix "i" even when the operands used "j";
                        // the example above gives "-5+10i".
                        number = this.ComputeComplex(calculatedReal + ParseArgumentSeparator.ToString() + calculatedImaginary);
                    }
                    catch (Exception)
                    {
                        // Without rethrow a parse failure gives FormulaErrorStrings index 21; with
                        // rethrow the original exception is passed on with its stack intact.
                        ExceptionThrown = true;
                        if (rethrowLibraryComputationExceptions)
                        {
                            throw;
                        }
                        return FormulaErrorStrings[21].ToString();
                    }
                }
            }
            return number;
        }

        /// <summary>
        /// Computes the complex number
        /// </summary>
        /// <param name="argList">The argument list.</param>
        /// <returns></returns>
        public string ComputeComplex(string argList)
        {
            string[] argsArray = SplitArgsPreservingQuotedCommas(argList);
            // Two or three arguments are required: real part, imaginary part and an optional
            // suffix; other counts give FormulaErrorStrings index 13 as the message or the result.
            if (argsArray.Length < 2 || argsArray.Length > 3)
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[13].ToString());
                }
                else
                {
                    return FormulaErrorStrings[13].ToString();
                }
            }
            // Only the two numeric arguments go through FormulaErrorStringCheck; the suffix is
            // validated separately below.
            for (int i = 0; i < 2; i++)
            {
                string result = FormulaErrorStringCheck(argsArray[i], FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(result))
                {
                    return result;
                }
            }
            // Both parts are kept as the resolved text, not reformatted doubles, so the output
            // reuses the caller's digits.
            string real = GetValueFromArg(argsArray[0]);
            real = real.Replace(TIC, "");
            string imaginary = GetValueFromArg(argsArray[1]);
            imaginary = imaginary.Replace(TIC, "");
            try
            {
                // An infinite or NaN part, for example from an overflowing sum or a division by
                // zero in a caller, gives the error at index 4.
                if (double.IsInfinity(double.Parse(real)) || double.IsInfinity(double.Parse(imaginary)) || double.IsNaN(double.Parse(real)) || double.IsNaN(double.Parse(imaginary)))
                {
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException();
                    }
                    return ErrorStrings[4].ToString();
                }
                else if (argsArray.Length <= 3)
                {
                    // The suffix defaults to "i" when there is no third argument or it is empty;
                    // after TIC removal it must be exactly lower-case "i" or "j", so "I" gives the
                    // error at index 1.
                    string suffix = argsArray.Length == 3 ? argsArray[2] : "";
                    suffix = !string.Equals(suffix, "") ? argsArray[2] : "i";
                    suffix = suffix.Replace(TIC, string.Empty);
                    if(suffix!="i" && suffix != "j")
                    {
                        if (rethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(FormulaErrorStrings[invalid_suffix]);
                        }
                        return ErrorStrings[1].ToString();
                    }
                    // Both parts zero gives "0" with no suffix.
                    if (double.Parse(real) == 0 && double.Parse(imaginary) == 0)
                    {
                        return "0";
                    }
                    // A zero real part leaves only the imaginary term, and a coefficient of
                    // exactly 1 collapses to the bare suffix: (0, 1) gives "i" and (0, -2) gives
                    // "-2i", while -1 stays "-1i".
                    if (double.Parse(real) == 0)
                    {
                        return (double.Parse(imaginary) == 1) ? suffix : imaginary + suffix;
                    }
                    // A zero imaginary part returns the real text alone, such as "3".
                    if (double.Parse(imaginary) == 0)
                        return real;
                    // A plus is inserted only for a positive imaginary part, since a negative one
                    // brings its own minus: (3, 4) gives "3+4i" and (3, -4) gives "3-4i". Because
                    // the original text is reused, (3.50, 2) gives "3.50+2i".
                    string sign = double.Parse(imaginary) > 0 ? "+" : "";
                    return real + sign + ((double.Parse(imaginary) == 1) ? suffix : imaginary + suffix);
                }
                else
                {
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                    }
                    return FormulaErrorStrings[21].ToString();
                }
            }
            catch
            {
                // Without rethrow a parse failure is reported by kind: either part being text
                // gives index 5, either being empty gives index 0, anything else index 1.
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);
                }
                else
                {
                    if (ComputeIsText(real) == TRUEVALUESTR || ComputeIsText(imaginary) == TRUEVALUESTR)
                        return ErrorStrings[5].ToString();
                    else if (real == "" || imaginary == "")
                        return ErrorStrings[0].ToString();
                    else
                        return ErrorStrings[1].ToString();
                }
            }
        }

        /// <summary>
        /// Computes the im sum.
        /// </summary>
        /// <param name="argList">The argument list.</param>
        /// <returns></returns>
        public string ComputeImSum(string argList)
        {
            string[] argsArray = SplitArgsPreservingQuotedCommas(argList);
            // The first operand, resolved and stripped, starts the running sum held as complex
            // text in number.
            string number = GetValueFromArg(argsArray[0]).Replace(TIC, "");
            string second_number = null, third_number = null;
            if (number == "")//BLANK
                return ErrorStrings[4].ToString();
            if (number.ToUpper().Equals(TRUEVALUESTR) || number.ToUpper().Equals(FALSEVALUESTR))
            {
                return ErrorStrings[1].ToString();
            }
            // The first operand's suffix is kept so each later operand can be compared with it.
            string character = number.Substring(number.Length - 1, 1);
            bool isImaginary = character == "i" || character == "j";
            if ((ComputeIsText(GetValueFromArg(argsArray[0])) == TRUEVALUESTR) && !IsCellReference(number) && !isImaginary)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
            // Each further argument is added to the running sum; with one argument the loop does
            // not run and the first operand's stripped text is returned.
            for (int i = 1; i < argsArray.Length; i++)
            {
                // The running sum is split again on every pass because number is replaced by
                // ComputeComplex output.
                string first = ComputeReal(number);
                string first_imaginary = ComputeImaginary(number);
                if (argsArray.Length > 1)
                {
                    second_number = ComputeReal(argsArray[i]);
                    third_number = ComputeImaginary(argsArray[i]);
                    if (argsArray[i].Contains(TIC))
                        argsArray[i] = argsArray[i].Replace(TIC, string.Empty);
                }
                else
                {
                    second_number = "0";
                    third_number = "0";
                }
                // All four parts are checked for error strings, running sum first, before any
                // arithmetic.
                if (ErrorStrings.Contains(first))
                {
                    return first;
                }
                if (ErrorStrings.Contains(first_imaginary))
                {
                    return first_imaginary;
                }
                if (ErrorStrings.Contains(second_number))
                {
                    return second_number;
                }
                if (ErrorStrings.Contains(third_number))
                {
                    return third_number;
                }
                {
                    // The suffix test reads the resolved value of the argument, so a cell
                    // reference is compared by its content.
                    argsArray[i] = GetValueFromArg(argsArray[i]).Replace(TIC, string.Empty);
                    string character1 = argsArray[i].Substring(argsArray[i].Length - 1, 1);
                    bool isImaginary1 = character1 == "i" || character1 == "j";
                    // Mixing "i" and "j" between neighbouring suffixed operands gives the error at
                    // index 1.
                    if (character1 != character && isImaginary && isImaginary1)
                    {
                        return ErrorStrings[1].ToString();
                    }
                    character = character1;
                    isImaginary = isImaginary1;
                    try
                    {
                        // Left-to-right evaluation adds the two real parts as doubles before
                        // string concatenation begins; the imaginary sum is parenthesised for the
                        // same reason. "1+2i" plus "3-4i" gives "4,-2" (with a comma separator),
                        // which ComputeComplex turns into "4-2i".
                        string argListComplex = double.Parse(first) + double.Parse(second_number) + ParseArgumentSeparator.ToString() + (double.Parse(first_imaginary) + double.Parse(third_number));
                        number = ComputeComplex(argListComplex);
                    }
                    catch (Exception)
                    {
                        // Without rethrow a parse failure reports on the running sum: text gives
                        // index 5, empty gives index 4, anything else index 1.
                        ExceptionThrown = true;
                        if (rethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);
                        }
                        if (ComputeIsText(number) == TRUEVALUESTR)
                            return ErrorStrings[5].ToString();
                        else if (number == "")
                            return ErrorStrings[4].ToString();
                        else
                            return ErrorStrings[1].ToString();
                    }
                }
            }
            return number;
        }

        /// <summary>
        /// Computes the im sub.
        /// </summary>
        /// <param name="argList">The argument list.</param>
        /// <returns></returns>
        public string ComputeImSub(string argList)
        {
            string[] argsArray = SplitArgsPreservingQuotedCommas(argList);
            // Both operands are resolved and stripped up front, so the method reads the second
            // argument before any count check.
            string number = GetValueFromArg(argsArray[0]).Replace(TIC, "");
            string number_second = GetValueFromArg(argsArray[1]).Replace(TIC, "");
            // A blank operand on either side gives the error at index 4.
            if (number == "" || number_second == "")//BLANK
                return ErrorStrings[4].ToString();
            if (number.ToUpper().Equals(TRUEVALUESTR) || number.ToUpper().Equals(FALSEVALUESTR))
            {
                return ErrorStrings[1].ToString();
            }
            string character = number.Substring(number.Length - 1, 1);
            bool isImaginary = character == "i" || character == "j";
            if ((ComputeIsText(GetValueFromArg(argsArray[0])) == TRUEVALUESTR) && !IsCellReference(number) && !isImaginary)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
            // Each pass subtracts number_second from the running result; argsArray[i] is only used
            // for the suffix comparison.
            for (int i = 1; i < argsArray.Length; i++)
            {
                argsArray[i] = argsArray[i].Replace(TIC, string.Empty);
                string first = ComputeReal(number);
                string first_imaginary = ComputeImaginary(number);
                string second = ComputeReal(number_second);
                string second_imaginary = ComputeImaginary(number_second);
                // The suffix is taken from the argument text with TIC removed but not resolved
                // through GetValueFromArg, and the reference suffix in character is not advanced
                // between passes.
                string character1 = argsArray[i].Substring(argsArray[i].Length - 1, 1);
                bool isImaginary1 = character1 == "i" || character1 == "j";
                // Differing suffixes on two suffixed operands give the error at index 1.
                if (character1 != character && isImaginary && isImaginary1)
                {
                    return ErrorStrings[1].ToString();
                }
                // Error strings from the parts of either operand are returned before any
                // arithmetic.
                if (ErrorStrings.Contains(first))
                {
                    return first;
                }
                if (ErrorStrings.Contains(first_imaginary))
                {
                    return first_imaginary;
                }
                if (ErrorStrings.Contains(second))
                {
                    return second;
                }
                if (ErrorStrings.Contains(second_imaginary))
                {
                    return second_imaginary;
                }
                {
                    try
                    {
                        // Subtracts part by part: "5+3i" minus "2+i" gives 5-2 = 3 and 3-1 = 2,
                        // since "2+i" reads as imaginary 1, and ComputeComplex returns "3+2i".
                        string argListComplex = (double.Parse(first) - double.Parse(second)) + ParseArgumentSeparator.ToString() + (double.Parse(first_imaginary) - double.Parse(second_imaginary));
                        number = ComputeComplex(argListComplex);
                    }
                    catch (Exception)
                    {
                        // With rethrow the original exception is passed on; otherwise
                        // FormulaErrorStrings index 21 is returned.
                        ExceptionThrown = true;
                        if (rethrowLibraryComputationExceptions)
                        {
                            throw;
                        }
                        return FormulaErrorStrings[21].ToString();
                    }
                }
            }
            return number;
        }

        /// <summary>
        /// Computes the im conjugate
        /// </summary>
        /// <param name="argList">The argument list.</param>
        /// <returns></returns>
        public string ComputeImConjugate(string argList)
        {
            // For a one-character value these defaults stand: no suffix and not imaginary.
            string character = string.Empty;
            bool isImaginary = false;
            string result;
            string[] argsArray = SplitArgsPreservingQuotedCommas(argList);
            // Only a single argument is accepted, with the same error as ComputeReal.
            if (argsArray.Length > 1)
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[requires_a_single_argument]);
                }
                else
                {
                    return FormulaErrorStrings[10].ToString();
                }
            }
            // The blank and TRUE/FALSE checks read the resolved value before quote marks are
            // removed; the stripped copy is kept separately in formula.
            string number = GetValueFromArg(argsArray[0]);
            if (number == "")//BLANK
                return ErrorStrings[4].ToString();
            if (number.ToUpper().Equals(TRUEVALUESTR) || number.ToUpper().Equals(FALSEVALUESTR))
            {
                return ErrorStrings[1].ToString();
            }
            string formula = number.Replace(TIC, "");
            // Only values longer than one character have their suffix inspected, so an input of
            // one character leaves character empty and isImaginary false.
            if (formula.Length > 1)
            {
                // The suffix is the last character of formula, which has the quote marks removed.
                // If it is anything else, the suffix falls back to "i".
                character = formula.Substring(formula.Length - 1);
                isImaginary = character == "i" || character == "j";
                character = (character == "i" || character == "j") ? character : "i";
            }
            // Text that is not a cell reference and has no suffix gives the error at index 4, or a
            // throw when rethrowing.
            if ((ComputeIsText(GetValueFromArg(argsArray[0])) == TRUEVALUESTR) && !IsCellReference(number) && !isImaginary)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
            // Splits the operand; a real-part error is returned, and an imaginary-part error is
            // thrown when rethrowing or returned otherwise.
            string real = ComputeReal(number);
            string imaginary = ComputeImaginary(number);
            if (ErrorStrings.Contains(real))
            {
                return real;
            }
            if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(imaginary))
            {
                throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
            }
            if (ErrorStrings.Contains(imaginary))
            {
                return imaginary;
            }
            try
            {
                // The imaginary value is passed negated, so 4 becomes -4 and -4 becomes 4.
                string argListComplex = double.Parse(real) + ParseArgumentSeparator.ToString() + (-double.Parse(imaginary)) + ParseArgumentSeparator.ToString() + character;
                // An imaginary part of exactly "0" means a real value, which is returned as the
                // original text; otherwise the input's suffix is passed on, so "3+4j" becomes
                // "3,-4,j" and then "3-4j". An empty suffix falls back to "i" inside
                // ComputeComplex.
                result = (imaginary != "0") ? this.ComputeComplex(argListComplex) : number;
            }
            catch (Exception)
            {
                // A part that fails to parse gives FormulaErrorStrings index 21, or an
                // invalid_parameter throw when rethrowing.
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
                return FormulaErrorStrings[21].ToString();
            }
            return result;
        }

        /// <summary>
        /// Computes the im division.
        /// </summary>
        /// <param name="argList">The argument list.</param>
        /// <returns></returns>
        public string ComputeImDiv(string argList)
        {
            // Assigned only in the catch below; every path through the try block returns directly.
            string result;
            string[] argsArray = SplitArgsPreservingQuotedCommas(argList);
            // The dividend is resolved and stripped for the blank, boolean and text checks; its
            // suffix is kept for the comparison with the divisor.
            string number = GetValueFromArg(argsArray[0]).Replace(TIC, "");
            if (number == "")//BLANK
                return ErrorStrings[4].ToString();
            if (number.ToUpper().Equals(TRUEVALUESTR) || number.ToUpper().Equals(FALSEVALUESTR))
            {
                return ErrorStrings[1].ToString();
            }
            string character = number.Substring(number.Length - 1, 1);
            bool isImaginary = character == "i" || character == "j";
            if ((ComputeIsText(GetValueFromArg(argsArray[0])) == TRUEVALUESTR) && !IsCellReference(number) && !isImaginary)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
            try
            {
                // Exactly two arguments are required; other counts give FormulaErrorStrings index
                // 13, the same error ComputeComplex uses for a bad count.
                if (argsArray.Length > 2 || argsArray.Length <= 1)
                {
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[requires_2_args]);
                    }
                    return FormulaErrorStrings[13].ToString();
                }
                // The dividend is split from the raw argument with TIC removed; ComputeReal and
                // ComputeImaginary resolve a reference themselves.
                string real_first = ComputeReal(argsArray[0].Replace(TIC, ""));
                string imaginary_first = ComputeImaginary(argsArray[0].Replace(TIC, ""));
                string second_number = GetValueFromArg(argsArray[1]).Replace(TIC, "");
                string character1 = second_number.Substring(second_number.Length - 1, 1);
                bool isImaginary1 = character1 == "i" || character1 == "j";
                // Differing "i" and "j" suffixes give the error at index 4 here, not index 1 as in
                // the sum and product.
                if (character1 != character && isImaginary && isImaginary1)
                {
                    return ErrorStrings[4].ToString();
                }
                string real_sec = ComputeReal(second_number);
                string imaginary_sec = ComputeImaginary(second_number);
                // Error strings from any of the four parts are returned, dividend first, before
                // dividing.
                if (ErrorStrings.Contains(real_first))
                {
                    return real_first;
                }
                if (ErrorStrings.Contains(imaginary_first))
                {
                    return imaginary_first;
                }
                if (ErrorStrings.Contains(real_sec))
                {
                    return real_sec;
                }
                if (ErrorStrings.Contains(imaginary_sec))
                {
                    return imaginary_sec;
                }
                {
                    // A zero divisor is found by comparing both parts' text with "0", giving the
                    // error at index 4 or a num_null throw.
                    if (real_sec == "0" && imaginary_sec == "0")
                    {
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(FormulaErrorStrings[num_null]);
                        }
                        return ErrorStrings[4].ToString();

                    }
                    // All four parts are parsed as doubles; a failure falls into the catch below.
                    double r = double.Parse(real_first), i = double.Parse(imaginary_first), r2 = double.Parse(real_sec), i2 = double.Parse(imaginary_sec);
                    // The denominator is the divisor's squared modulus, c² + d².
                    double d = r2 * r2 + i2 * i2;
                    // Divides by the rule ((ac+bd) + (bc-ad)i) / (c²+d²): "1+2i" over "3+4i" gives
                    // d = 25, real (3+8)/25 = 0.44 and imaginary (6-4)/25 = 0.08, so the
                    // separator-joined text becomes "0.44+0.08i" in ComputeComplex.
                    string sec = ((r * r2 + i * i2) / d) + ParseArgumentSeparator.ToString() + ((i * r2 - r * i2) / d);
                    return this.ComputeComplex(sec);
                }
            }
            catch (Exception exception)
            {
                // Any exception in the block, including one thrown by the count and zero checks,
                // ends here; with rethrow its message is wrapped in a new ArgumentException,
                // otherwise the error is picked from the dividend: text gives index 5, empty gives
                // index 4, anything else index 1.
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(exception.Message);
                }
                if (ComputeIsText(number) == TRUEVALUESTR)
                    result = ErrorStrings[5].ToString();
                else if (number == "")
                    result = ErrorStrings[4].ToString();
                else
                    result = ErrorStrings[1].ToString();
            }
            return result;
        }
        #endregion
    }
}
