/*
 * Converts numbers between decimal, binary, octal and hexadecimal text for Excel-like formulas.
 * Each method receives the raw argument list, splits it with SplitArgsPreservingQuotedCommas,
 * resolves each piece through GetValueFromArg and usually strips TIC characters. It then checks
 * the argument count, propagated error strings, booleans, signs and ranges before doing the
 * conversion, which most methods hand to BaseToBase. Each failure either throws ArgumentException
 * when RethrowLibraryComputationExceptions is set, or returns an entry of ErrorStrings or
 * FormulaErrorStrings as the result text. Every catch block sets the shared ExceptionThrown flag.
 * Negative values use fixed-width complement forms: 10 binary digits, 10 octal digits (30 bits) or
 * 10 hex digits (40 bits).
 */
using System;
using System.Linq;

/*********************************************/
/*                  CALC ENGINE              */
/*********************************************/
namespace Syncfusion.Calculate
{
    /// <summary>
    /// Enables advanced users to execute Excel-like expressions.
    /// </summary>
    public partial class CalcEngine: IDisposable
    {
        #region Methods
        #region Special Functions
        /// <summary>
        /// Converts a decimal number to binary.
        /// </summary>
        /// <returns>Binary Value</returns>
        public string ComputeDec2Bin(string argList)
        {
            // places stays 0 unless a non-empty second argument is parsed below, and PadLeft(0)
            // leaves the result unchanged.
            int places = 0;
            // arg[0] is read here, before the count check at the next if, so the split result must
            // already hold at least one element.
            string[] arg = SplitArgsPreservingQuotedCommas(argList);
            string val = GetValueFromArg(arg[0]).Replace(TIC, string.Empty);
            // The second argument is held as radix and is only used for the numeric checks below.
            // With a single argument it defaults to "10" so that those checks pass.
            string radix = arg.Length > 1 ? GetValueFromArg(arg[1]).Replace(TIC, string.Empty) : "10";
            // When the second argument is present but empty, radix is reset to "10", so a call
            // such as DEC2BIN(5,) passes the below-one check instead of failing it.
            radix = arg.Length > 1 && !string.IsNullOrEmpty(arg[0]) && (string.IsNullOrEmpty(arg[1]) && !arg[1].Contains(TIC)) ? "10" : radix;
            string finalText = string.Empty;
            // Rejects an empty argument list or more than two arguments, throwing or returning the
            // wrong-argument-count text.
            if (String.IsNullOrEmpty(argList) || arg.Length > 2 || arg.Length < 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            double v, r;
            // A second argument that parses below 1, such as "0" or "-3", is rejected before any
            // conversion takes place.
            if (double.TryParse(radix, out r) && r < 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_index]);
                }
                return ErrorStrings[4].ToString();
            }
            // FormulaErrorStringCheck runs over the whole argument list. If it yields a member of
            // ErrorStrings, that error becomes the result unchanged.
            string errStr = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errStr))
                return errStr;
            //Rack no:6046 ->check if argument is empty.Since empty cells are evaluated to value zero,modified it according to that.
            if (!double.TryParse(val, out v) || !double.TryParse(radix.Replace(TIC, string.Empty), out r))
            {
                // Only an empty value returns from this block. Non-empty text that does not parse
                // falls through and later throws at double.Parse, which lands in the catch.
                if (string.IsNullOrEmpty(val) || (string.IsNullOrEmpty(val) && string.IsNullOrEmpty(radix.Replace(TIC, string.Empty))))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_index]);
                    }
                    return ErrorStrings[0].ToString();
                }
            }
            try
            {
                // places uses int.Parse, so a fractional width such as "2.5" throws a
                // FormatException and ends in the catch.
                if (arg.Length > 1 && !string.IsNullOrEmpty(arg[1]))
                {
                    string second = GetValueFromArg(arg[1]).Replace(TIC, string.Empty);
                    places = int.Parse(second);
                }
                // The accepted range -512..511 (0x200 = 512, 0x1ff = 511) is the span of a 10-bit
                // two's complement number.
                if (double.Parse(val) >= -0x200 && double.Parse(val) <= 0x1ff)
                {
                    finalText = BaseToBase(val, 10, 2);
                    double dval;
                    // A negative input keeps only the last 10 characters of the conversion. The
                    // conversion must therefore be at least 10 characters long, or Substring
                    // throws and the catch runs.
                    if (double.TryParse(val, out dval) && dval < 0)
                    {
                        finalText = finalText.Substring(finalText.Length - 10);
                    }
                    if (arg.Length > 1)
                    {
                        // Fails when places exceeds 10 or is shorter than the result. A
                        // 10-character result (the negative form) is exempt from the shortness
                        // test. Example: input 5 gives "101"; places 2 fails, while places 5
                        // yields "00101".
                        if ((places > 10) || (!string.IsNullOrEmpty(arg[1]) && places < finalText.Length && finalText.Length != 10))
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(FormulaErrorStrings[bad_index]);
                            }
                            return ErrorStrings[4].ToString();
                        }
                        else if (places <= 10)
                        {
                            // For a 10-character negative result, any places of 10 or less leaves
                            // the text unchanged.
                            finalText = finalText.PadLeft(places, '0');
                        }
                    }
                }
                else
                {
                    // Values outside -512..511 throw with the range in the message, or return
                    // ErrorStrings[4].
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[value_between] + " -512 & 511");
                    }
                    return ErrorStrings[4].ToString();
                }
            }
            catch (Exception)
            {
                //Rack no:6850
                ExceptionThrown = true;
                // When not rethrowing, execution falls through and returns finalText as it stood
                // when the exception occurred. For example, it is still empty if int.Parse of
                // places failed.
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
            }
            return finalText;
        }

        /// <summary>
        /// Converts a decimal number to octal.
        /// </summary>
        /// <returns>Octal Value</returns>
        public string ComputeDec2Oct(string argList)
        {
            // places stays 0 unless a non-empty second argument is parsed, and PadLeft(0) is then
            // a no-op.
            int places = 0;
            string[] arg = SplitArgsPreservingQuotedCommas(argList);
            string rawVal = GetValueFromArg(arg[0]).Replace(TIC, string.Empty);
            // As in ComputeDec2Bin, radix holds the second argument's value and defaults to "10"
            // so the numeric checks pass with one argument.
            string radix = arg.Length > 1 ? GetValueFromArg(arg[1]).Replace(TIC, string.Empty) : "10";
            radix = arg.Length > 1 && !string.IsNullOrEmpty(arg[0]) && (string.IsNullOrEmpty(arg[1]) && !arg[1].Contains(TIC)) ? "10" : radix;
            // Only zero-length lists or more than two arguments are rejected here.
            if (String.IsNullOrEmpty(argList) || arg.Length > 2 || arg.Length < 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            // Unlike ComputeDec2Bin, error values already present in either argument are returned
            // directly, before the numeric checks.
            if (ErrorStrings.Contains(rawVal))
                return rawVal;
            if (ErrorStrings.Contains(radix))
                return radix;
            double v, r;
            // A second argument that parses below 1 is rejected with ErrorStrings[4].
            if (double.TryParse(radix, out r) && r < 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_index]);
                }
                return ErrorStrings[4].ToString();
            }
            // Errors found by FormulaErrorStringCheck across the whole argument list are
            // propagated as the result.
            string errStr = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errStr))
                return errStr;
            //Rack no:6046 ->check if argument is empty.Since empty cells are evaluated to value zero,modified it according to that.     
            if (!double.TryParse(rawVal, out v) || !double.TryParse(radix, out r))
            {
                // Only an empty value returns here. Other unparsable text continues and throws at
                // double.Parse inside the try.
                if (string.IsNullOrEmpty(rawVal) || (string.IsNullOrEmpty(rawVal) && string.IsNullOrEmpty(radix.Replace(TIC, string.Empty))))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_index]);
                    }
                    return ErrorStrings[0].ToString();
                }
            }
            string finalText = string.Empty;
            try
            {
                if (arg.Length > 1 && !string.IsNullOrEmpty(arg[1]))
                {
                    string second = GetValueFromArg(arg[1]).Replace(TIC, string.Empty);
                    // int.Parse rejects fractional or textual widths by throwing, which sends
                    // control to the catch.
                    places = int.Parse(second);
                }
                // The value must be reported numeric by ComputeIsNumber and lie within
                // -2^29..2^29-1, that is -536870912..536870911, the span of a 30-bit two's
                // complement number.
                if (ComputeIsNumber(rawVal) != TRUEVALUESTR || double.Parse(rawVal) < -(Math.Pow(2, 29)) || double.Parse(rawVal) > (Math.Pow(2, 29) - 1))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[value_between] + " -536870912 & 536870911");
                    }
                    return ErrorStrings[4].ToString();
                }
                else
                {
                    //Convert to OctalValue
                    finalText = finalText = BaseToBase(rawVal, 10, 8);
                    // A negative input keeps the last 10 octal digits, which is 30 bits. A
                    // conversion shorter than 10 characters would make Substring throw.
                    double dval;
                    if (double.TryParse(rawVal, out dval) && dval < 0)
                    {
                        finalText = finalText.Substring(finalText.Length - 10);
                    }
                    if (arg.Length > 1)
                    {
                        // Same width rule as ComputeDec2Bin: places above 10, or shorter than a
                        // result that is not 10 characters long, yields ErrorStrings[4].
                        if ((places > 10) || (!string.IsNullOrEmpty(arg[1]) && places < finalText.Length && finalText.Length != 10))
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(FormulaErrorStrings[bad_index]);
                            }
                            return ErrorStrings[4].ToString();
                        }
                        else if (places <= 10)
                        {
                            // Zero-pads the result to places characters. A 10-digit negative
                            // result is unchanged.
                            finalText = finalText.PadLeft(places, '0');
                        }
                    }
                }
            }
            catch (Exception)
            {
                //Rack no:6850
                ExceptionThrown = true;
                // Without rethrow, finalText is returned as it stood when the exception occurred.
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
            }
            return finalText;
        }

        /// <summary>
        /// Converts a decimal number to hexadecimal.
        /// </summary>
        /// <returns>Hexadecimal Value</returns>
        public string ComputeDec2Hex(string argList)
        {
            // places stays 0 unless a second argument is given, and val receives the Int32 form of
            // the input at the int.TryParse below.
            int places = 0;
            int val = 0;
            string[] arg = SplitArgsPreservingQuotedCommas(argList);
            string rawVal = GetValueFromArg(arg[0]).Replace(TIC, string.Empty);
            // radix carries the second argument's value for validation and defaults to "10" with
            // one argument.
            string radix = arg.Length > 1 ? GetValueFromArg(arg[1]).Replace(TIC, string.Empty) : "10";
            radix = arg.Length > 1 && !string.IsNullOrEmpty(arg[0]) && (string.IsNullOrEmpty(arg[1]) && !arg[1].Contains(TIC)) ? "10" : radix;
            // Rejects an empty list or more than two arguments.
            if (String.IsNullOrEmpty(argList) || arg.Length > 2 || arg.Length < 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            // Error values already present in either argument are passed straight through as the
            // result.
            if (ErrorStrings.Contains(rawVal))
                return rawVal;
            if (ErrorStrings.Contains(radix))
                return radix;
            double v, r;
            // A second argument parsing below 1 is rejected with ErrorStrings[4].
            if (double.TryParse(radix, out r) && r < 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_index]);
                }
                return ErrorStrings[4].ToString();
            }
            // Errors detected by FormulaErrorStringCheck on the whole list are propagated.
            string errStr = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errStr))
                return errStr;
            //Rack no:6046 ->check if argument is empty.Since empty cells are evaluated to value zero,modified it according to that.
            if (!double.TryParse(rawVal, out v) || !double.TryParse(radix.Replace(TIC, string.Empty), out r))
            {
                // Only an empty value is reported from this block. Other unparsable text is caught
                // by the int.TryParse that follows.
                if (string.IsNullOrEmpty(rawVal) || (string.IsNullOrEmpty(rawVal) && string.IsNullOrEmpty(radix.Replace(TIC, string.Empty))))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_index]);
                    }
                    return ErrorStrings[0].ToString();
                }
            }
            // The value must parse as an Int32. A fractional value such as "3.5", or one beyond
            // Int32 range, returns ErrorStrings[4] here.
            if (!int.TryParse(rawVal, out val))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[value_between] + " -549,755,813,888 & 549,755,813,887");
                }
                return ErrorStrings[4].ToString();
            }
            string finalText = string.Empty;
            try
            {
                if (arg.Length > 1 && !string.IsNullOrEmpty(arg[1]))
                {
                    string second = GetValueFromArg(arg[1]).Replace(TIC, string.Empty);
                    // A non-integer width makes int.Parse throw, which is handled by the catch.
                    places = int.Parse(second);
                }
                // RACK 1743  - Performed Conversion after  checking the limitations of the values to reduce the execution time
                if (ComputeIsNumber(rawVal) != TRUEVALUESTR || int.Parse(rawVal) < -(Math.Pow(2, 39)) || int.Parse(rawVal) > (Math.Pow(2, 39) - 1))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[value_between] + " -549,755,813,888 & 549,755,813,887");
                    }
                    // This branch stores the error text instead of returning it, so the text
                    // passes through ToUpper at the end.
                    finalText = ErrorStrings[4].ToString();
                }
                else
                {
                    finalText = finalText = BaseToBase(rawVal, 10, 16);
                    double dval;
                    if (double.TryParse(rawVal, out dval) && dval < 0)
                    {
                        // A negative input keeps the last 10 hex digits, the 40-bit complement
                        // form.
                        finalText = finalText.Substring(finalText.Length - 10);
                    }
                    if (arg.Length > 1)
                    {
                        // Same width rule as the other decimal conversions: places above 10, or
                        // shorter than a non-10-character result, fails.
                        if ((places > 10) || (!string.IsNullOrEmpty(arg[1]) && places < finalText.Length && finalText.Length != 10))
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(FormulaErrorStrings[bad_index]);
                            }
                            return ErrorStrings[4].ToString();
                        }
                        else if (places <= 10)
                        {
                            finalText = finalText.PadLeft(places, '0');
                        }
                    }
                }
            }

            catch (Exception)
            {
                //Rack no:6850
                ExceptionThrown = true;
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
            }
            // ToUpper applies to every path that reaches this line, including the stored error
            // text and the catch fall-through, so hex letters come out as A–F.
            return finalText.ToUpper();
        }

        /// <summary>
        /// Converts a binary number to octal.
        /// </summary>
        /// <returns>Octal Value</returns>
        public string ComputeBin2Oct(string argList)
        {

            // places holds the optional output width and is only set when a second argument
            // exists.
            int places = 0;
            string[] arg = SplitArgsPreservingQuotedCommas(argList);
            // val is the first argument's value with TIC characters removed and is read before the
            // count check.
            string val = GetValueFromArg(arg[0]).Replace(TIC, string.Empty);
            string name = string.Empty;
            // Only an upper bound on the count is checked, together with an empty list.
            if (arg.Length > 2 || String.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[requires_2_args]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            // Errors reported by FormulaErrorStringCheck over the whole list are returned as the
            // result.
            string errStr = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errStr))
                return errStr;
            try
            {

                // Boolean text such as "TRUE" or "false" is detected with bool.TryParse, in either
                // argument, and returns ErrorStrings[1].
                bool booln;
                //Bug 813148: Wrongly Implemented Character Check. String suspended.
                bool nval = bool.TryParse(val, out booln);
                // Rack 6846 - To fix the incorrect evaluation - Conditions check included to check the Invalid parameter or string parameter 
                if (nval || ((arg.Length > 1 && bool.TryParse(GetValueFromArg(arg[1]), out booln))))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                    }
                    return ErrorStrings[1].ToString();
                }
                else if (double.Parse(val) < 0 || (arg.Length > 1 && double.Parse(GetValueFromArg(arg[1])) < 0))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                    }
                    return ErrorStrings[4].ToString();
                }
                if (arg.Length > 1)
                {
                    // places is parsed after the sign checks, so a fractional width makes
                    // int.Parse throw into the catch.
                    places = int.Parse(GetValueFromArg(arg[1]));
                }
                // A 10-digit value with a leading 1 is negative in 10-bit two's complement. This
                // branch returns before the places check, so the width is ignored for negative
                // inputs.
                if (val.Length == 10 && val.Substring(0, 1) == "1")
                {
                    // num starts at 10 and steps back by 3, so the loop reads the groups at
                    // positions 7–9, 4–6 and 1–3. The sign digit at position 0 is not read.
                    int num = 10;
                    string result = "";
                    for (int i = 0; i < 3; i++)
                    {
                        num -= 3;
                        string temp = val.Substring(num, 3);
                        // Each 3-digit group is converted to octal and parsed as an int.
                        int octal = int.Parse(BaseToBase(temp, 2, 8));
                        int sum = 0;

                        // Sums the decimal digits of the parsed value. For example, 12 gives 2 + 1
                        // = 3 and 7 stays 7. Each sum is prepended to build a three-digit tail.
                        for (int remaining = octal; remaining > 0; remaining /= 10)
                            sum += remaining % 10;
                        result = sum.ToString() + result;
                    }
                    // The seven 7s plus the three-digit tail make a 10-digit octal result.
                    return "7777777" + result;
                }
                // Positive inputs longer than 10 digits are rejected with ErrorStrings[4].
                if (val.Length > 10)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                    }
                    name = ErrorStrings[4].ToString();
                }
                else
                {
                    name = BaseToBase(val, 2, 8);
                    if (arg.Length > 1)
                    {
                        // places must be at least the result length and at most 10. A 2-character
                        // result with places 3 gets one leading zero, while places 1 fails.
                        if (places >= name.Length && places <= 10)
                        {
                            name = name.PadLeft(places, '0');
                        }
                        else
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                            }
                            name = ErrorStrings[4].ToString();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Without rethrow, the catch chooses the error by input kind: text returns
                // ErrorStrings[5], an empty value returns ErrorStrings[0], and anything else
                // returns ErrorStrings[4].
                ExceptionThrown = true;
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
                if (ComputeIsText(val) == TRUEVALUESTR)
                {
                    return ErrorStrings[5].ToString();
                }
                else if (val == "")
                {
                    return ErrorStrings[0].ToString();
                }
                return ErrorStrings[4].ToString();
            }
            return name;
        }

        /// <summary>
        /// Converts a binary number to decimal.
        /// </summary>
        /// <returns>Decimal Value</returns>
        public string ComputeBin2Dec(string argList)
        {
            // BIN2DEC accepts exactly one argument. A second argument or an empty list is
            // rejected.
            string[] arg = SplitArgsPreservingQuotedCommas(argList);
            if (arg.Length > 1 || String.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            // The check here uses FormulaArgumentType.Text, unlike the Numbers check in the
            // sibling conversions.
            string errStr = FormulaErrorStringCheck(argList, FormulaArgumentType.Text);
            if (ErrorStrings.Contains(errStr))
                return errStr;

            string val = GetValueFromArg(arg[0]).Replace(TIC, string.Empty);
            try
            {
                // An empty value converts as "0".
                if (val == "")
                {
                    val = "0";
                }
                // Convert.ToInt32 with base 2 throws FormatException on any digit other than 0 or
                // 1, and OverflowException beyond 32 digits. Both end in the catch before the sign
                // test below.
                string result = Convert.ToInt32(val, 2).ToString();
                // A 10-digit value with a leading 1 is negative: the lower nine bits minus 512.
                // "1111111111" gives 511 − 512 = -1, and "1000000000" gives 0 − 512 = -512.
                if (val.Length == 10 && val.Substring(0, 1) == "1")
                {
                    return (Convert.ToInt32(val.Substring(1), 2) - (512)).ToString();
                }
                return result;
            }
            catch (Exception)
            {
                ExceptionThrown = true;
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
                // Text input returns ErrorStrings[5]. Other failures, such as digits 2–9 or
                // overflow, return ErrorStrings[4].
                if (ComputeIsText(val) == TRUEVALUESTR)
                {
                    return ErrorStrings[5].ToString();
                }
                else if (val == "")
                {
                    return "0";
                }
                return ErrorStrings[4].ToString();
            }
        }

        /// <summary>
        /// Converts a binary number to hexadecimal.
        /// </summary>
        /// <returns>Hexadecimal Value</returns>
        public string ComputeBin2Hex(string argList)
        {
            // dplaces is a double, so a fractional width is accepted here and truncated by the
            // cast when padding.
            double dplaces = 0;
            string[] arg = SplitArgsPreservingQuotedCommas(argList);
            // TIC characters are stripped before the value is resolved, and an empty value is
            // treated as "0".
            string val = GetValueFromArg(StripTics0(arg[0]));
            val = string.IsNullOrEmpty(val) ? "0" : val;
            string name = string.Empty;
            // Rejects more than two arguments or an empty list.
            if (arg.Length > 2 || String.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            // Errors found by FormulaErrorStringCheck in the whole list are propagated.
            string errStr = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errStr))
                return errStr;
            try
            {
                // Boolean text in either argument returns ErrorStrings[1].
                bool booln;
                //Bug 813148: Wrongly Implemented Character Check. String suspended.
                bool nval = bool.TryParse(val, out booln);
                // Rack 6846 - To fix the incorrect evaluation - Conditions check included to check the Invalid parameter or string parameter 
                if (nval || ((arg.Length > 1 && bool.TryParse(GetValueFromArg(arg[1]), out booln))))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                    }
                    return ErrorStrings[1].ToString();
                }
                else if (double.Parse(val) < 0 || (arg.Length > 1 && double.Parse(GetValueFromArg(arg[1])) < 0 ))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                    }
                    return ErrorStrings[4].ToString();
                }
                if (arg.Length > 1)
                {
                    dplaces = double.Parse(GetValueFromArg(arg[1]));
                }
                // Ten 1s, which is -1 in 10 bits, map to ten Fs, the 40-bit form of -1.
                if (val == "1111111111")
                {
                    return val.Replace('1', 'F');
                }
                // Sign-extends a 10-bit negative value to 40 bits by adding the unsigned value to
                // 0xFFFFFFFC00. For example, "1000000000" is 512, and 0xFFFFFFFC00 + 0x200 gives
                // "FFFFFFFE00".
                if (val.Length == 10 && val.Substring(0, 1) == "1")
                {
                    //Rack no:6046 -> Negative Value conversion wrong.Fixed it.
                    return (0xFFFFFFFC00L + Convert.ToInt32(val, 2)).ToString("X");
                }
                //Rack no:6046.Added to catch huge +ve values not in the correct range.Exception caught from method BaseToBase        
                if (val.Length > 10)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                    }
                    name = ErrorStrings[4].ToString();
                }
                //Rack no:6046.Added to catch -ve values less than -1.Exception caught from method BaseToBase.
                else if (double.Parse(val) < (-1) || dplaces < (-1))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                    }
                    name = ErrorStrings[4].ToString();
                }
                else
                {
                    //Convert from Binary to Hexadecimal
                    name = BaseToBase(val, 2, 16);
                    if (arg.Length > 1)
                    {
                        // The width must be at least the result length and at most 10. A width of
                        // 4.7 passes the test as 4.7 and is cast to 4 for PadLeft.
                        if (dplaces >= name.Length && (dplaces <= 10))
                        {
                            name = name.PadLeft((int)dplaces, '0');
                        }
                        else
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                            }
                            name = ErrorStrings[4].ToString();
                        }
                    }
                }
            }
            catch (Exception)
            {
                ExceptionThrown = true;
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
                // Text input returns ErrorStrings[5] and any other failure returns
                // ErrorStrings[4].
                if (ComputeIsText(val) == TRUEVALUESTR)
                {
                    return ErrorStrings[5].ToString();
                }
                else if (val == "")
                {
                    return "0";
                }
                return ErrorStrings[4].ToString();
            }
            // Uppercases the hex letters from the conversion.
            return name.ToUpper();
        }

        /// <summary>
        /// Converts a hexadecimal number to binary.
        /// </summary>
        /// <returns>Binary Value</returns>
        public string ComputeHex2Bin(string argList)
        {
            //Fixed Rack No - 6655 -> To handle the exception condition separately
            int places = 0;
            // HEX2BIN takes the hex value and an optional width. More than two arguments, or an
            // empty list, is rejected.
            string[] arg = SplitArgsPreservingQuotedCommas(argList);
            if (arg.Length > 2 || String.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            // An argument list made of only the separator, meaning two empty arguments, returns
            // ErrorStrings[0].
            if (argList.Equals(ParseArgumentSeparator.ToString()))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[0].ToString());
                }
                return ErrorStrings[0].ToString();
            }
            // Only the width argument goes through FormulaErrorStringCheck, because the hex value
            // may legitimately be non-numeric text.
            if (arg.Length == 2)
            {
                string errStr = FormulaErrorStringCheck(arg[1], FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(errStr))
                    return errStr;
            }
            string first = GetValueFromArg(arg[0]);
            // The width defaults to "1" when absent or empty. With a single argument, padding to 1
            // leaves a non-empty result unchanged.
            string second = (arg.Length == 2) ? GetValueFromArg(arg[1]) : "1";
            second = string.IsNullOrEmpty(second) ? "1" : second;
            double number = 0;
            // A numeric width outside 0..10 is rejected before any further checks.
            if (double.TryParse(second, out number))
            {
                if (number < 0 || number > 10)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(ErrorStrings[4].ToString());
                    }
                    return ErrorStrings[4].ToString();
                }
            }
            bool value;
            // Boolean text in either argument returns ErrorStrings[1].
            if (bool.TryParse(GetValueFromArg(arg[0]), out value) || (arg.Length == 2 && bool.TryParse(GetValueFromArg(arg[1]), out value)))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[1].ToString());
                }
                return ErrorStrings[1].ToString();
            }
            //Throw Error when text does not begin with TIC
            if (!first.Equals(string.Empty))
            {
                double val1;
                // A non-empty value must begin with TIC, be a cell reference, or parse as a
                // number. Other bare text returns ErrorStrings[5].
                if (!first.StartsWith(TIC) && !IsCellReference(first) && !double.TryParse(first, out val1))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(ErrorStrings[5].ToString());
                    }
                    return ErrorStrings[5].ToString();
                }
            }
            else if (IsCellReference(arg[0]) && first.Equals(string.Empty))
            {
                return "0";
            }
            // A quoted empty string also converts to "0".
            if (first.StartsWith(TIC) && string.IsNullOrEmpty(first.Replace(TIC, string.Empty)))
            {
                return "0";
            }
            // A quoted width that is not numeric returns ErrorStrings[1], while an unquoted
            // non-numeric width returns ErrorStrings[5] at the next check.
            if (second.StartsWith(TIC) && !double.TryParse(second.Replace(TIC, string.Empty), out number))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[1].ToString());
                }
                return ErrorStrings[1].ToString();
            }
            if (!double.TryParse(second.Replace(TIC, string.Empty), out number))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[5].ToString());
                }
                return ErrorStrings[5].ToString();
            }
            // The cast truncates the width, so 3.9 becomes 3.
            places = (int)number;
            // A negative width, or a value starting with a minus sign, returns ErrorStrings[4].
            if (places < 0 || first.StartsWith(@"-"))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[4].ToString());
                }
                return ErrorStrings[4].ToString();
            }
            string result = string.Empty;
            try
            {
                result = BaseToBase(first, 16, 2);
                // Exactly "FFFFFFFFFF" maps to ten 1s. This returns before the length and size
                // checks below, which would otherwise reject it.
                if (first.Replace(TIC, string.Empty) == "FFFFFFFFFF")
                {
                    return first.Replace('F', '1').Replace(TIC, string.Empty);
                }
                // Fails when the result exceeds 10 digits, when places is above 10, or when an
                // explicit width is 0 or shorter than the result. Example: "F" gives "1111"; width
                // 3 fails and width 6 yields "001111".
                if (result.Length > 10 || ((places > 10) || (places < result.Length && places != 0 && arg.Length > 1) || (places == 0 &&
                    arg.Length > 1)))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(ErrorStrings[4].ToString());
                    }
                    return ErrorStrings[4].ToString();
                }
                else if (places >= result.Length)
                {
                    result = result.PadLeft(places, '0');
                }
                else if (places != 0 && arg.Length > 1)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(ErrorStrings[4].ToString());
                    }
                    return ErrorStrings[4].ToString();
                }
                double doubleval;
                // The binary text is read as a decimal number and compared with 536870911.
                // "1000000000" read as one billion exceeds it, so every 10-digit result with a
                // leading 1 stops here.
                if (double.TryParse(result, out doubleval) && doubleval > (Math.Pow(2, 29) - 1))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(ErrorStrings[4].ToString());
                    }
                    return ErrorStrings[4].ToString();
                }
            }
            catch (Exception ex)
            {
                ExceptionThrown = true;
                if (RethrowLibraryComputationExceptions)
                {
                    // The rethrown message carries the original exception's message after the
                    // invalid-parameter text.
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter] + ex.Message);
                }
                return ErrorStrings[4].ToString();
            }
            return result;
        }

        /// <summary>
        /// Converts a hexadecimal number to octal.
        /// </summary>
        /// <returns>Octal Value</returns>
        public string ComputeHex2Oct(string argList)
        {
            // places holds the optional output width, taken from the second argument.
            int places = 0;
            string[] arg = SplitArgsPreservingQuotedCommas(argList);
            // Rejects more than two arguments or an empty list.
            if (arg.Length > 2 || String.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            double singleArgValue;
            // A single argument containing the separator character that is not numeric returns
            // ErrorStrings[4] directly, without honoring the rethrow setting.
            if (arg.Length == 1 && arg[0].Contains(parseArgumentSeparator.ToString()) && !double.TryParse(arg[0].Replace(TIC, string.Empty), out singleArgValue))
            {
                return ErrorStrings[4].ToString();
            }
            // An argument list that is only the separator returns ErrorStrings[0].
            if (argList.Equals(ParseArgumentSeparator.ToString()))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[0].ToString());
                }
                return ErrorStrings[0].ToString();
            }
            // Only the width argument is validated by FormulaErrorStringCheck.
            if (arg.Length == 2)
            {
                string errStr = FormulaErrorStringCheck(arg[1], FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(errStr))
                    return errStr;
            }
            string first = GetValueFromArg(arg[0]);
            // The width defaults to "0", which only matters when a second argument exists.
            string second = (arg.Length == 2) ? GetValueFromArg(arg[1]) : "0";
            double number = 0;
            // A non-empty value must begin with TIC, be a cell reference, or be numeric, or
            // ErrorStrings[5] is returned.
            if (!first.Equals(string.Empty) && !first.StartsWith(TIC) && !IsCellReference(first) && !double.TryParse(first, out number))
            {

                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[5].ToString());
                }
                return ErrorStrings[5].ToString();
            }
            bool value;
            // Boolean text in either argument returns ErrorStrings[1].
            if (bool.TryParse(GetValueFromArg(arg[0]), out value) || (arg.Length == 2 && bool.TryParse(GetValueFromArg(arg[1]), out value)))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[1].ToString());
                }
                return ErrorStrings[1].ToString();
            }
            // A quoted empty string converts to "0".
            if (first.StartsWith(TIC) && string.IsNullOrEmpty(first.Replace(TIC, string.Empty)))
            {
                return "0";
            }
            // The separator index is measured on the text with TIC still present. After TIC is
            // removed, one leading TIC shifts it by one, hence the minus one. For TIC + "1F,2" +
            // TIC, the index is 3 and the result is "1F".
            if (first.Contains(ParseArgumentSeparator.ToString()))
            {
                int separatorIndex = first.IndexOf(ParseArgumentSeparator);
                first = first.Replace(TIC, string.Empty).Substring(0, separatorIndex - 1);
            }
            string finalText = string.Empty;
            // A width that is not numeric after TIC removal returns ErrorStrings[1].
            if (!double.TryParse(second.Replace(TIC, string.Empty), out number))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[1].ToString());
                }
                return ErrorStrings[1].ToString();
            }
            places = (int)number;
            // A negative width, or a value with a leading minus sign, returns ErrorStrings[4].
            if (places < 0 || first.StartsWith(@"-"))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[4].ToString());
                }
                return ErrorStrings[4].ToString();
            }
            if (arg.Length > 2)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new Exception(FormulaErrorStrings[invalid_parameter]);
                }
                return FormulaErrorStrings[25];
            }
            if (arg.Length > 1)
            {
                places = (int)number;
            }
            try
            {
                first = first.Replace(TIC, string.Empty);
                // The octal result is kept in finalText, while the binary form is used only to
                // detect the sign.
                finalText = BaseToBase(first, 16, 8);
                //Convert to Octal Value
                double dval1 = 0.0;
                string val2 = BaseToBase(first, 16, 2);
                // A binary length above 10 that is a multiple of 4 marks the full 10-hex-digit
                // form. With a leading 1 it is negative.
                if (val2.Length > 10 && val2.Length % 4 == 0)
                {
                    // 1098974756864 equals 2^40 − 2^29, so negative values below -536870912 are
                    // rejected. "FFE0000000" sits exactly at that bound and passes.
                    if (val2.StartsWith(@"1") && double.TryParse(BaseToBase(first, 16, 10), out dval1) && dval1 < 1098974756864)
                    {
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(ErrorStrings[4].ToString());
                        }
                        return ErrorStrings[4].ToString();
                    }
                    else if (val2.StartsWith(@"0") && dval1 > 536870911)
                    {
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(ErrorStrings[4].ToString());
                        }
                        return ErrorStrings[4].ToString();
                    }
                }
                else if (double.TryParse(BaseToBase(first, 16, 10), out dval1) && dval1 > 536870911)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(ErrorStrings[4].ToString());
                    }
                    return ErrorStrings[4].ToString();
                }
                // Keeps the last 10 octal digits, which is 30 bits, so negative inputs come out in
                // 10-digit form.
                if (finalText.Length > 10)
                {
                    finalText = finalText.Substring(finalText.Length - 10);
                }
                if (arg.Length > 1)
                {
                    // An explicit width must be at least the result length and at most 10, and the
                    // result is zero-padded to it.
                    if (places >= finalText.Length && places <= 10)
                    {
                        finalText = finalText.PadLeft(places, '0');
                    }
                    else
                    {
                        if (rethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(FormulaErrorStrings[parameter_place]);
                        }
                        finalText = ErrorStrings[4].ToString();
                    }
                }
            }

            catch (Exception)
            {
                ExceptionThrown = true;
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
                // In this method, text input in the catch returns ErrorStrings[4], an empty value
                // returns "0", and anything else returns ErrorStrings[4].
                if (ComputeIsText(first) == TRUEVALUESTR)
                {
                    return ErrorStrings[4].ToString();
                }
                else if (first == "")
                {
                    return "0";
                }
                return ErrorStrings[4].ToString();

            }
            return finalText;
        }

        /// <summary>
        /// Converts a hexadecimal number to decimal.
        /// </summary>
        /// <returns>Decimal Value</returns>
        public string ComputeHex2Dec(string argList)
        {
            // HEX2DEC accepts exactly one argument. A second argument or an empty list is
            // rejected.
            string[] arg = SplitArgsPreservingQuotedCommas(argList);
            if (arg.Length > 1 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            // An argument that is empty once TIC characters are stripped, such as a quoted empty
            // string, converts to "0".
            if (string.IsNullOrEmpty(StripTics0(argList)))
            {
                return "0";
            }

            string val = GetValueFromArg(arg[0]);
            // An error value arriving through the argument is returned unchanged.
            if (ErrorStrings.Contains(val))
                return val;
            double v1 = 0;
            // The parse result is ignored. v1 stays 0 for text containing hex letters, so only
            // plainly numeric negative text trips the v1 < 0 test.
            double.TryParse(val, out v1);
            // More than 10 hex digits after TIC removal returns ErrorStrings[4].
            if (v1 < 0 || val.Replace(TIC, string.Empty).Length > 10 || string.IsNullOrEmpty(StripTics0(argList).Trim()))
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[4].ToString());
                }
                return ErrorStrings[4].ToString();
            }
            // Cuts the value at the separator using the same one-TIC offset as ComputeHex2Oct,
            // keeping only the part before the separator.
            if (val.Contains(ParseArgumentSeparator.ToString()))
            {
                int separatorIndex = val.IndexOf(ParseArgumentSeparator);
                val = val.Replace(TIC, string.Empty).Substring(0, separatorIndex - 1);
            }
            string name = string.Empty;
            try
            {
                val = val.Replace(TIC, string.Empty);
                if (arg.Length > 1)
                {
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[requires_a_single_argument]);
                    }
                    return (FormulaErrorStrings[10]).ToString();
                }
                //convert to decimal value
                name = BaseToBase(val, 16, 10);
                long lname;
                // A 10-digit value of at least 2^39 is negative in 40-bit two's complement, so
                // 2^40 is subtracted. "FFFFFFFFFE" gives 1099511627774 − 1099511627776 = -2, and
                // "8000000000" gives -549755813888.
                if (val.Length == 10 && long.TryParse(name, out lname) && lname >= (1L << 39))
                {
                    name = (lname - (1L << 40)).ToString();
                }
                if (val.Replace(TIC, string.Empty) == "FFFFFFFFFF")
                {
                    return "-1";
                }
            }

            catch (Exception)
            {
                //Rack 6661 -> Added Exception flag to inform about exception scenario
                ExceptionThrown = true;
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
                // Text input returns ErrorStrings[5], an empty value returns "0", and anything
                // else returns ErrorStrings[4].
                if (ComputeIsText(val) == TRUEVALUESTR)
                {
                    return ErrorStrings[5].ToString();
                }
                else if (val == "")
                {
                    return "0";
                }
                return ErrorStrings[4].ToString();
            }
            return name;
        }

        /// <summary>
        /// Converts an octal number to binary.
        /// </summary>
        /// <returns>Binary Value</returns>
        public string ComputeOct2Bin(string argList)
        {
            // places holds the optional output width from the second argument.
            int places = 0;
            string[] arg = SplitArgsPreservingQuotedCommas(argList);
            // val is read from arg[0] with TIC removed, before the count check.
            string val = GetValueFromArg(arg[0]).Replace(TIC, string.Empty);
            string name = string.Empty;
            // More than two arguments, or an empty list, returns the entry at index 25 of
            // FormulaErrorStrings.
            if (arg.Length > 2 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
                return FormulaErrorStrings[25];
            }
            // Errors found by FormulaErrorStringCheck across the list are propagated.
            string errStr = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errStr))
                return errStr;
            try
            {
                bool booln;
                //Bug 813148: Wrongly Implemented Character Check. String suspended.          
                bool nval = bool.TryParse(val, out booln);
                // Rack 6846 - To fix the incorrect evaluation - Conditions check included to check the Invalid parameter or string parameter 
                if (nval || ((arg.Length > 1 && bool.TryParse(GetValueFromArg(arg[1]), out booln))))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                    }
                    return ErrorStrings[1].ToString();
                }
                else if (double.Parse(val) < 0 || (arg.Length > 1 && double.Parse(GetValueFromArg(arg[1])) < 0 ))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                    }
                    return ErrorStrings[4].ToString();
                }
                if (arg.Length > 1)
                {
                    // A fractional width makes int.Parse throw into the catch.
                    places = int.Parse(GetValueFromArg(arg[1]));
                }
                //Convert from Octal to Binary
                name = BaseToBase(val, 8, 2);
                if (arg.Length > 1)
                {
                    // An explicit width must be at least the result length and at most 10. A
                    // 3-digit result with width 5 becomes "00" plus the digits.
                    if (places >= name.Length && places <= 10)
                    {
                        name = name.PadLeft(places, '0');
                    }
                    else
                    {
                        if (rethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(FormulaErrorStrings[parameter_place]);
                        }
                        name = ErrorStrings[4].ToString();
                    }
                }
                else if (name.Length > 10)
                {
                    name = name.Substring(name.Length - 10, 10);
                }

            }
            catch (Exception)
            {
                ExceptionThrown = true;
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
                // Text returns ErrorStrings[5], an empty value returns "0" because
                // double.Parse("") throws, and any other failure returns ErrorStrings[4].
                if (ComputeIsText(val) == TRUEVALUESTR)
                {
                    return ErrorStrings[5].ToString();
                }
                else if (val == "")
                {
                    return "0";
                }
                return ErrorStrings[4].ToString();
            }
            return name;
        }
        #endregion
        #endregion

    }
}
