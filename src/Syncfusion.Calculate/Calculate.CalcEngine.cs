using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Text;
using System.Diagnostics;
using System.Globalization;

namespace Syncfusion.Calculate
{
    public partial class CalcEngine : IDisposable
    {
        #region MathFunctions
        #region ComputeBase
        /// <summary>Convert a number into a text representation 
        /// with the given radix (base).
        /// Arguments[0] is the value to convert. 
        /// Arguments[1] is the radix to use. 
        /// Arguments[2] is the minimum number of characters to return.</summary>
        /// Number.ToString(radix)
        /// <returns>Base converted string.</returns>
        /// <param name="argList">Array list to compare arguments.</param>
        public string ComputeBase(string argList)
        {
            //Split args with delimter ','
            string[] args = SplitArgsPreservingQuotedCommas(argList);

            //check whether the argument length
            int argumentsCount = args.GetLength(0);
            // BASE takes two or three arguments: value, radix and an optional minimum length.
            if (argumentsCount < 2 || argumentsCount > 3 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            //check whether there is any errors in the arguments passed.
            var returnMessage = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(returnMessage)) return returnMessage;

            //declare variables to store value
            int value = 0;
            int radix = 0;
            int minLength = 1;

            bool boolValue;
            try
            {
                //parse the arguments properly.
                args[0] = GetValueFromArg(args[0]);  //parses the cell reference with the actual value
                args[1] = GetValueFromArg(args[1]);

                // An empty argument becomes "0" before parsing. TRUE/FALSE become "1"/"0" through
                // Convert.ToInt16, so logical values convert like numbers.
                args[0] = string.IsNullOrEmpty(args[0]) ? "0" : args[0];

                //passing value 0 when the string is empty, instead of passing empty string;
                //this is done since if empty string is passed then the default system method is taking '" "' as a valid vaue. By default trhhows FormatException.
                args[0] = bool.TryParse(args[0], out boolValue) ? Convert.ToInt16(boolValue).ToString() : args[0];

                args[1] = string.IsNullOrEmpty(args[1]) ? "0" : args[1];
                args[1] = bool.TryParse(args[1], out boolValue) ? Convert.ToInt16(boolValue).ToString() : args[1];
                if (argumentsCount == 3)
                {
                    args[2] = GetValueFromArg(args[2]);
                    args[2] = string.IsNullOrEmpty(args[2]) ? "0" : args[2];
                    args[2] = bool.TryParse(args[2], out boolValue) ? Convert.ToInt16(boolValue).ToString() : args[2];
                }

                //parse strings to int
                value = int.Parse(GetValueFromArg(args[0]).Replace(this.TIC, ""));
                radix = int.Parse(GetValueFromArg(args[1]).Replace(this.TIC, ""));
                // minLength defaults to 1 when the third argument is absent, which never pads.
                minLength = (argumentsCount == 3) ? int.Parse(args[2].Replace(this.TIC, "")) : 1;
            }
            catch (Exception e)
            {
                //gets thrown when the value specified is not in particular range/
                ExceptionThrown = true;
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_Math_argument] + e.Message);
                // Any parse failure in the arguments, including out-of-range ints, returns
                // ErrorStrings[5] instead of throwing, unless rethrowing is enabled.
                return (this.ErrorStrings[5].ToString());
            }

            //check if the values are in the specified range
            if (value < 0 || radix < 2 || radix > "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".Length || minLength < 0)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentOutOfRangeException("Base requested outside range, it should be from 2 - 16");
                return (this.ErrorStrings[4].ToString());
            }

            ////get the result string
            if (value == 0)
            {
                // Zero is handled separately because the digit loop would produce an empty string
                // for it.
                return "0";
            }

            //Get the result
            int i = 63;
            long v = Math.Abs(value);
            char[] b = new char[64];

            while (v != 0)
            {
                int rem = (int)(v % radix);
                b[i--] = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ"[rem];
                v = v / radix;
            }

            // i ends one slot before the first written digit, so the string covers positions i+1
            // through 63.
            string result = new string(b, i + 1, 64 - i - 1);

            //Pad with a minimum number of zeros
            var sb = new StringBuilder();

            // Leading zeros are added only while the result is shorter than minLength. With
            // minLength 8, "1010" becomes "00001010". A minLength of 0 or 1 adds nothing.
            for (int j = 0; j < minLength - result.Length; j++)
            {
                sb.Append("0");
            }

            result = sb.ToString() + result;

            // Add a minus sign for negative values
            if (value < 0)
            {
                result = "-" + result;
            }

            return result;
        }
        #endregion

        #region Compute Cosh

        ///<summary>
        ///Returns the hyperbolic cosine of a number.
        /// The number can be any real number.
        /// </summary>
        /// <param name="args">Receives an array list of arguments</param>
        /// <returns>Returns double value as string "Cosh" of the value selected</returns>
        public string ComputeCosh(string args)
        {
            //Split args with delimter ','
            string[] newArgs = SplitArgsPreservingQuotedCommas(args);

            //check whether the argument length
            int argList = newArgs.Length;
            if (argList > 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            //check whether there is any errors in the arguments passed.
            var returnMessage = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(returnMessage)) return returnMessage;


            //parse the arguments properly.
            bool boolValue;
            // TRUE/FALSE become 1/0 so that COSH(TRUE) evaluates as COSH(1).
            args = bool.TryParse(GetValueFromArg(args), out boolValue) ? Convert.ToInt16(boolValue).ToString() : args;

            //return the result.
            return (ComputeMath(args, Math.Cosh)).ToString();
        }

        #endregion

        #region Compute Cot

        /// <summary>
        /// Returns the cotangent of an angle
        /// </summary>
        /// <remarks>
        /// (Math.Tan(x) is the same as Math.Sin(x/Math.Cos(x)).
        /// Math.Cot(x) is the same as 1/Math.Tan(x).
        /// </remarks>
        /// <param name="argList">Receives an array list of arguments</param>
        /// <returns>The cotangent (cot) of the given angle.</returns>
        public string ComputeCot(string argList)
        {

            //Split args with delimter ','
            string[] newArgs = SplitArgsPreservingQuotedCommas(argList);

            argList = GetValueFromArg(argList);

            //check whether the argument length
            int argCount = newArgs.GetLength(0);
            if (argCount != 1 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            //check whether there is any errors in the arguments passed.
            var returnMessage = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(returnMessage)) return returnMessage;

            bool boolValue;
            argList = bool.TryParse(GetValueFromArg(argList), out boolValue) ? Convert.ToInt16(boolValue).ToString() : argList;

            string isNumber = ComputeIsNumber(argList);

            if (isNumber == TRUEVALUESTR)
            {
                string argsvalue = argList;
                //check whether the value less // to check exffect of FIND function !FIND("is";"Th"))-1
                argsvalue = (argsvalue.Contains("u")) ? (argsvalue.Replace("u", string.Empty)) : argsvalue;

                double arg1 = Convert.ToDouble(argsvalue);
                //If number is to large, then retrun 
                if (arg1 >= 134217728)
                {
                    if (RethrowLibraryComputationExceptions)
                        throw new ArgumentException(this.ErrorStrings[4].ToString());
                    return this.ErrorStrings[4].ToString();
                }
            }
            //If the value is zero
            if (argList == "0")
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.ErrorStrings[3].ToString());
                return this.ErrorStrings[3].ToString();
            }
            string value = ComputeMath(argList, Math.Tan);
            if (value != "#NUM!" && value != "#VALUE!")
            {
                // The reciprocal is taken in decimal, so the Tan result string must parse as a
                // decimal number.
                value = (1 / (decimal.Parse(value, NumberStyles.Any))).ToString();
            }
            return (value);
        }

        #endregion

        #region Compute Coth

        /// <summary>
        /// Returns the hyperbolic cotangent of a number.
        /// The number can be any real number.
        /// </summary>
        /// <param name="argList">Receives an array list of arguments</param>
        /// <returns>Returns double value as string "Coth" of the value selected</returns>
        public string ComputeCoth(string argList)
        {

            //Split args with delimter ','
            string[] newArgs = SplitArgsPreservingQuotedCommas(argList);
            argList = GetValueFromArg(argList);

            //check whether the argument length
            int argCount = newArgs.GetLength(0);
            bool hasNegativeValue = false;
            if (argCount != 1 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            //check whether there is any errors in the arguments passed.
            var returnMessage = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(returnMessage)) return returnMessage;

            bool boolValue;
            argList = bool.TryParse(GetValueFromArg(argList), out boolValue) ? Convert.ToInt16(boolValue).ToString() : argList;

            string isNumber = ComputeIsNumber(argList);

            if (isNumber == TRUEVALUESTR)
            {
                string argsvalue = argList;
                //check whether the value is negative
                if (argsvalue.Contains("-"))
                {
                    hasNegativeValue = true;
                }
                //check whether the value less // to check exffect of FIND function !FIND("is";"Th"))-1
                argsvalue = (argsvalue.Contains("u")) ? (argsvalue.Replace("u", string.Empty)) : argsvalue;

                double arg1 = Convert.ToDouble(argsvalue);
                //If number is to large, then retrun 
                if (arg1 >= 134217728)
                {
                    if (RethrowLibraryComputationExceptions)
                        throw new ArgumentException(this.ErrorStrings[4].ToString());
                    return this.ErrorStrings[4].ToString();
                }
            }
            //If the value is zero
            if (argList == "0")
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.ErrorStrings[3].ToString());
                return this.ErrorStrings[3].ToString();
            }
            // Coth is computed on the absolute value, and the sign is put back at the end. This
            // works because coth(-x) = -coth(x).
            argList = (argList.Contains("-")) ? argList.Replace("-", string.Empty) : argList;
            string value = ComputeMath(argList, Math.Tanh);
            if (value != "#NUM!" && value != "#VALUE!")
            {
                value = (1 / (decimal.Parse(value, NumberStyles.Any))).ToString();
            }
            // Restore the sign removed before Tanh was applied.
            if (hasNegativeValue)
            {
                value = "-" + value;
            }
            return (value);

        }

        #endregion

        #region Compute Csc

        /// <summary>
        /// Returns the cosecant of an angle.
        /// </summary>
        /// <remarks>
        /// Math.Csc(x) is the same as 1/Math.Sin(x);
        /// </remarks>
        /// <param name="argList">Receives an array list of arguments</param>
        /// <returns>Returns double value as string "Csc" of the value selected</returns>
        public string ComputeCsc(string argList)
        {

            //Split args with delimter ','
            string[] newArgs = SplitArgsPreservingQuotedCommas(argList);

            argList = GetValueFromArg(argList);

            //check whether the argument length
            int argCount = newArgs.GetLength(0);
            if (argCount != 1 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            //check whether there is any errors in the arguments passed.
            var returnMessage = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(returnMessage)) return returnMessage;

            bool boolValue;
            argList = bool.TryParse(GetValueFromArg(argList), out boolValue) ? Convert.ToInt16(boolValue).ToString() : argList;

            string isNumber = ComputeIsNumber(argList);

            if (isNumber == TRUEVALUESTR)
            {
                string argsvalue = argList;
                //check whether the value less // to check exffect of FIND function !FIND("is";"Th"))-1
                argsvalue = (argsvalue.Contains("u")) ? (argsvalue.Replace("u", string.Empty)) : argsvalue;

                double arg1 = Convert.ToDouble(argsvalue);
                //If number is to large, then retrun 
                if (arg1 >= 134217728)
                {
                    if (RethrowLibraryComputationExceptions)
                        throw new ArgumentException(this.ErrorStrings[4].ToString());
                    return this.ErrorStrings[4].ToString();
                }
            }
            //If the value is zero
            if (argList == "0")
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.ErrorStrings[3].ToString());
                return this.ErrorStrings[3].ToString();
            }
            string value = ComputeMath(argList, Math.Sin);
            if (value != "#NUM!" && value != "#VALUE!")
            {
                // Cosecant is 1 / sin(x), computed in decimal from the string result of Sin.
                value = (1 / (decimal.Parse(value, NumberStyles.Any))).ToString();
            }
            return (value);
        }

        #endregion

        #region Compute Csch

        /// <summary>
        /// This functions returns hyperbolic cosecant(Csch) for the specified angle
        /// </summary>
        /// <param name="argList">Receives an array list of arguments</param>
        /// <returns> returns the hyperbolic cosecant(Csch) for the specified angle</returns>
        public string ComputeCsch(string argList)
        {

            //Split args with delimter ','
            string[] newArgs = SplitArgsPreservingQuotedCommas(argList);

            argList = GetValueFromArg(argList);

            //check whether the argument length
            int argCount = newArgs.GetLength(0);

            if (argCount != 1 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            //check whether there is any errors in the arguments passed.
            var returnMessage = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(returnMessage)) return returnMessage;

            bool boolValue;
            argList = bool.TryParse(GetValueFromArg(argList), out boolValue) ? Convert.ToInt16(boolValue).ToString() : argList;

            string isNumber = ComputeIsNumber(argList);

            if (isNumber == TRUEVALUESTR)
            {
                string argsvalue = argList;
                //check whether the value less // to check exffect of FIND function !FIND("is";"Th"))-1
                argsvalue = (argsvalue.Contains("u")) ? (argsvalue.Replace("u", string.Empty)) : argsvalue;

                double arg1 = Convert.ToDouble(argsvalue);
                //If number is to large, then retrun 
                if (arg1 >= 134217728)
                {
                    if (RethrowLibraryComputationExceptions)
                        throw new ArgumentException(this.ErrorStrings[4].ToString());
                    return this.ErrorStrings[4].ToString();
                }
            }
            //If the value is zero
            if (argList == "0")
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.ErrorStrings[3].ToString());
                return this.ErrorStrings[3].ToString();
            }
            double value;
            if (double.TryParse(argList, out value))
            {
                // This computes 2 / (e^x - e^-x), which is 1 / sinh(x). For x = 1: 2 / (2.71828 -
                // 0.36788) ≈ 0.85092, and csch(-x) = -csch(x).
                string csch_value = (2 / (Math.Exp(value) - Math.Exp(-value))).ToString();
                return (csch_value);
            }
            return ErrorStrings[5].ToString();
        }

        #endregion

        #region ComputeDecimal
        /// <summary>Convert a text representation into an decimal number 
        /// with the given radix (base).
        /// Arguments[0] is the value to convert. 
        /// Arguments[1] is the radix to use.</summary>
        /// Number.ToString(radix)
        /// <returns>Converted decimal value.</returns>
        /// <param name="argList">Array list to compare arguments.</param>
        public string ComputeDecimal(string argList)
        {
            //Split args with delimter ','
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            string value;
            int radix = 0;

            //check whether the argument length
            int argumentsCount = args.GetLength(0);
            // Only an upper limit on the argument count is checked. A missing radix makes args[1]
            // throw, which is caught below as a math error.
            if (argumentsCount > 3)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            long result;
            int totDigits;
            try
            {
                value = GetValueFromArg(args[0]).Replace(this.TIC, "");
                radix = int.Parse(GetValueFromArg(args[1]).Replace(this.TIC, ""));
            }
            catch (Exception e)
            {
                ExceptionThrown = true;
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[this.invalid_Math_argument] + e.Message);
                return ErrorStrings[1].ToString();
            }

            //check if the values are in the specified range
            if (radix < 2 || radix > "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz+/".Length)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentOutOfRangeException("Base requested outside range, it should be from 2 - 16");
                return (this.ErrorStrings[4].ToString());
            }

            //// Make sure text is upper case
            value = value.Trim();

            // Text is upper-cased only for radixes up to 36. Above that, lower-case letters are
            // distinct digits (a = 36), and upper-casing would change their value.
            if (radix <= 36)
            {
                value = value.ToUpper();
            }

            totDigits = 0;
            result = 0;

            // Text in scientific notation is first expanded through decimal, so "1E3" becomes
            // "1000". Otherwise 'E' would be read as the digit 14.
            if ((value.Contains("e") || value.Contains("E")) && double.TryParse(value, out double num))
            {
                decimal decValue = decimal.Parse(value, NumberStyles.Any);
                value = decValue.ToString();
            }

            // Digits accumulate left to right as result = result * radix + digit. For "FF" in base
            // 16: 15 * 16 + 15 = 255. Scanning stops at the first whitespace, so any text after it
            // is ignored.
            while (totDigits < value.Length && !Char.IsWhiteSpace(value[totDigits]))
            {
                // Get a value
                string digit = value.Substring(totDigits, 1);
                int digitValue = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz+/".IndexOf(digit);

                // Make sure we got a digit and it's allowed in this base
                if (digitValue >= 0 && digitValue < radix)
                {
                    // Shift left in the original base
                    result *= radix;
                    // Add the new value
                    result += digitValue;
                    // Increment the number of processed digits
                    totDigits += 1;
                }
                else
                {
                    if (RethrowLibraryComputationExceptions)
                        throw new ArgumentOutOfRangeException("Base requested outside range, it should be from 2 - 16");
                    return (this.ErrorStrings[4].ToString());
                }
            }
            return result.ToString();

        }
        #endregion
        #region Compute Degrees
        /// <summary>
        /// This returns degrees for the given value.
        /// </summary>
        /// <param name="args">Receives an array list of arguments</param>
        /// <returns>Returns double value as string "Degrees" of the value selected</returns>
        public string ComputeDegrees(string args)
        {
            double arg1;
            double value = 0;

            //Split args with delimter ','
            string[] newArgs = SplitArgsPreservingQuotedCommas(args);

            //check whether the argument length is wrong or if no arg specified
            if (newArgs.Length > 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            //check whether there is any errors in the arguments passed.
            var returnMessage = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(returnMessage)) return returnMessage;

            //parse the arguments properly.
            bool boolValue;
            args = bool.TryParse(GetValueFromArg(args), out boolValue) ? Convert.ToInt16(boolValue).ToString() : args;

            // NumberStyles.Any lets exponent forms such as 99E4 parse.
            if (double.TryParse(GetValueFromArg(args), NumberStyles.Any, null, out arg1))
            {
                //the above function cannot parse expressions of the type 99E4 unless NumberStyles are specified.
                value = 180 * arg1 / (PI);
            }
            else
            {
                // Text input returns ErrorStrings[5]. Any other unparseable input returns the
                // invalid-arguments message.
                string isText = ComputeIsText(args).ToString();
                if (isText == TRUEVALUESTR)
                {
                    if (RethrowLibraryComputationExceptions)
                        throw new ArgumentException(this.ErrorStrings[5].ToString());
                    return this.ErrorStrings[5].ToString();
                }
                else
                {
                    return FormulaErrorStrings[this.invalid_arguments];
                }
            }

            //return the value
            return value.ToString();
        }

        #endregion

        #region Compute Even

        /// <summary>
        /// This rounds off the number to the next highest even number.
        /// </summary>
        /// <param name="args">Receives an array list of arguments</param>
        /// <returns>Returns double value as string "Even" of the value selected</returns>
        public string ComputeEven(string args)
        {
            double arg1;
            double value = 0;

            //Split args with delimter ','
            string[] newArgs = SplitArgsPreservingQuotedCommas(args);

            //check whether the argument length is wrong or if no arg specified
            if (newArgs.Length > 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            //check whether there is any errors in the arguments passed.
            var returnMessage = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(returnMessage)) return returnMessage;

            //parse the arguments properly.
            bool boolValue;
            args = bool.TryParse(GetValueFromArg(args), out boolValue) ? Convert.ToInt16(boolValue).ToString() : args;

            //perform the calculation
            if (double.TryParse(GetValueFromArg(args.Replace(this.TIC, string.Empty)), NumberStyles.Any, null, out arg1))
            {
                //the above function cannot parse expressions of the type 99E4 unless NumberStyles are specified.
                int sign = Math.Sign(arg1);
                arg1 = Math.Abs(arg1);
                // A fractional magnitude is first raised to the next whole number, and then an odd
                // number is bumped by one. 2.5 goes to 3 and then 4. 2 stays 2. -1 has magnitude
                // 1, which is odd, so it becomes -2.
                if ((int)arg1 != arg1)
                { arg1 = (int)(arg1 + 1); }
                if (arg1 % 2 == 1)
                {
                    // Multiplying by the saved sign rounds away from zero for negatives. A zero
                    // input has sign 0, so it gives 0.
                    value = sign * (arg1 + 1);
                }
                else
                { value = sign * arg1; }
            }

            // Text that does not parse as a number falls through and returns "0".
            return value.ToString();
        }
        #endregion

        #region Compute Factorial

        /// <summary>
        /// This function computes factorial.
        /// </summary>
        /// <param name="args">Receives an array list of arguments</param>
        /// <returns>Returns double value as string "Fact" of the value selected</returns>
        public string ComputeFact(string args)
        {
            double arg1;
            double value = 0;

            //Split args with delimter ','
            string[] newArgs = SplitArgsPreservingQuotedCommas(args);

            //check whether the argument length is wrong or if no arg specified
            if (newArgs.Length > 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            //check whether there is any errors in the arguments passed.
            var returnMessage = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(returnMessage)) return returnMessage;

            //parse the arguments properly.
            bool boolValue;
            args = bool.TryParse(GetValueFromArg(args), out boolValue) ? Convert.ToInt16(boolValue).ToString() : args;

            //perform the calculation
            double.TryParse(GetValueFromArg(args).Replace(this.TIC, string.Empty), NumberStyles.Any, null, out arg1);

            if (arg1 < 0)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[this.invalid_arguments]);
                return this.ErrorStrings[4].ToString();
            }

            // The fraction is dropped before the lookup, so 5.9 is treated as 5.
            int argval = (int)arg1;
            // Table entries up to 12 are used directly. Larger inputs multiply on from the 12
            // entry: 14 gives table[12] * 13 * 14.
            if (argval > 12)
            {
                value = factorialTable[12];
                for (int i = 13; i <= argval; ++i)
                {
                    value = value * i;
                }
            }
            else
            {
                value = factorialTable[argval];
            }
            return value.ToString();
        }

        #endregion

        #region Compute FactorialDouble

        /// <summary>
        /// This function gives values for !!   of the function.
        /// </summary>
        /// <param name="args">Receives an array list of arguments</param>
        /// <returns>Returns double value as string "FactDouble" of the value selected.</returns>
        public string ComputeFactdouble(string args)
        {
            double arg1;
            double value = 1;

            //Split args with delimter ','
            string[] newArgs = SplitArgsPreservingQuotedCommas(args);

            //check whether the argument length is wrong or if no arg specified
            if (newArgs.GetLength(0) > 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            //check whether there is any errors in the arguments passed.
            var returnMessage = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(returnMessage)) return returnMessage;

            //perform the calculation
            if (!double.TryParse(GetValueFromArg(args).Replace(this.TIC, string.Empty), NumberStyles.Any, null, out arg1))
            {
                // Unparseable text that starts with the TIC quote is not an error here. It falls
                // through and returns the initial value 1.
                if (!args.StartsWith(this.TIC))
                {
                    if (RethrowLibraryComputationExceptions)
                        throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                    return this.ErrorStrings[1].ToString();
                }
            }
            else
            {
                //value 0 throw exception by returning multipleResult to zero.
                if (arg1 < 0)
                {
                    return (this.ErrorStrings[4].ToString());
                }
                // The fraction is dropped, so 7.9 is treated as 7.
                int ipart = (int)arg1;
                int curValue = ipart;
                if (ipart > 3)
                {
                    // The double factorial multiplies every second number down to 1 or 2. 7 gives
                    // 7 * 5 * 3 * 1 = 105, and 6 gives 6 * 4 * 2 = 48.
                    while (curValue > 0)
                    {
                        value = value * curValue;
                        curValue = curValue - 2;
                    }
                }
                else if (ipart == 0)
                {
                    value = 1;
                }
                else
                {
                    // For 1, 2 and 3 the double factorial equals the number itself.
                    value = ipart;
                }
            }
            return value.ToString();
        }

        #endregion

        #region Compute Floor

        /// Rounds a number towards zero
        /// Arguments: Value=number to round, Significance=multiple to which you want to round.
        public string ComputeFloor(string args)
        {
            string[] newArgs = SplitArgsPreservingQuotedCommas(args);

            //check whether the argument length is wrong or if no arg specified
            int argLength = newArgs.GetLength(0);
            if (argLength != 2 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            //check whether there is any errors in the arguments passed.
            var returnMessage = FormulaErrorStringCheck(args, FormulaArgumentType.Date);
            if (ErrorStrings.Contains(returnMessage)) return returnMessage;

            double d1 = 0;
            double d2 = 0;
            double value = 0;

            DateTime dt;
            //// Convert number and significance into doubles
            string arg1 = GetValueFromArg(newArgs[0]).ToString();
            string arg2 = GetValueFromArg(newArgs[1]).ToString();
            // A date argument is turned into a serial-day count relative to today, not an absolute
            // serial.
            if (TryParseExactDateTime((arg1).Replace(this.TIC, string.Empty), out dt))
            {
                d1 = (GetSerialDateTimeFromDate(dt)) - GetSerialDateTimeFromDate(DateTime.Today);
            }
            else if (double.TryParse((arg1).Replace(this.TIC, string.Empty), NumberStyles.Any, null, out d1))
            {
                d1 = d1;
            }
            if (TryParseExactDateTime((arg2).Replace(this.TIC, string.Empty), out dt))
            {
                d2 = (GetSerialDateTimeFromDate(dt)) - GetSerialDateTimeFromDate(DateTime.Today);
            }
            else if (double.TryParse((arg2).Replace(this.TIC, string.Empty), NumberStyles.Any, null, out d2))
            {
                d2 = d2;
            }
            //// If the argument is zero means just return the argument.
            if (d1 == 0)
            {
                return value.ToString();
            }
            //// If the signs are not same, then throw exception
            else if (d1 * d2 <= 0 && d1 >= 0)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                return this.ErrorStrings[4].ToString();
            }
            //// Calculate the FloorValue based on d1, d2.
            value = CalculateFloorValue(d1, d2);
            //// Return result.
            return value.ToString();
        }

        //// Rounds d1 down to a multiple of d2.
        private double CalculateFloorValue(double d1, double d2)
        {
            double result = 0.0;

            // Take the multiple of d2 just past d1 by ceiling, then step back by d2 until the
            // result no longer passes d1. For 7 and 2: Ceiling(3.5) * 2 = 8, and 8 > 7 gives 6.
            // For -7 and -2: Ceiling(3.5) * -2 = -8, and -8 < -7 gives -6. Both round toward zero.
            result = (Math.Ceiling(d1 / d2) * d2);

            if (d2 > 0)
            {
                // With a positive multiple, subtract until the result is at or below d1.
                while (result > d1)
                {
                    result -= d2;
                }
            }
            else
            {
                // With a negative multiple, subtracting d2 moves the result up toward zero until
                // it is at or above d1.
                while (result < d1)
                {
                    result -= d2;
                }
            }
            //// If the multiple is 0.1 then round the result to one decimal place.
            if (d2 == 0.1)
            {
                result = Math.Round(result, 1);
            }

            //// return result.
            return result;
        }

        #endregion

        #region Compute Formula Text
        /// <summary>
        /// This returns the formuala in a cell as a text value.
        /// </summary>
        /// <param name="argList">Receives an array list of arguments</param>
        /// <returns>Returns formula string as string "FormulaText".</returns>
        public string ComputeFormulaText(string argList)
        {


            //Split args with delimter ','
            string[] args = SplitArgsPreservingQuotedCommas(argList);

            //check whether the argument length is wrong or if no arg specified
            int argumentsCount = args.GetLength(0);
            string parentString = string.Empty;
            if (argumentsCount != 1)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                return FormulaErrorStrings[this.wrong_number_arguments];
            }
            parentString = args[0];
            // A name that resolves to a named range is rejected with ErrorStrings[1].
            if (NamedRanges.ContainsValue(parentString))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[this.bad_index]);
                return ErrorStrings[1].ToString();
            }
            // The false flag asks for the cell's formula text rather than its computed value.
            parentString = GetValueFromParentObject(parentString, false);
            if (string.IsNullOrEmpty(parentString))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentNullException(FormulaErrorStrings[this.bad_formula]);
                return ErrorStrings[0].ToString();
            }
            // A cell without a leading '=' holds a constant, not a formula, so it returns
            // ErrorStrings[0].
            if (parentString[0] != '=')
            {
                return ErrorStrings[0].ToString();
            }

            return parentString;
        }
        #endregion

        #region ComputeGcd

        /// <summary>
        /// This returns greatest common divisor of integers.
        /// </summary>
        /// <param name="range">Receives an array list of arguments</param>
        /// <returns>Returns double value as string "Compute Fcd" of the value selected.</returns>
        public string ComputeGcd(string range)
        {

            #region InnerVariable Declaration
            double arg1;
            int m;

            //Split args with delimter ','
            string[] newArgs = SplitArgsPreservingQuotedCommas(range);

            //Initialize counters
            List<int> intNos = new List<int>();


            #endregion
            if (string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentNullException("Wrong number of arguments");
                else
                    return this.FormulaErrorStrings[25].ToString();
            }
            //Get Integer Values
            foreach (string s in newArgs)
            {
                // A range argument such as A1:B3 is expanded cell by cell. Every cell must be a
                // positive integer, because zero, blank or text cells return ErrorStrings[4].
                if (s.IndexOf(':') > -1)
                {
                    //Iterate through cells
                    string[] cells = GetCellsFromArgs(s);
                    for (int i = 0; i < cells.Length; i++)
                    {
                        string cell = cells[i];
                        string value = GetValueFromArg(cell);
                        //Process only if the value is a number
                        if (ErrorStrings.Contains(value))
                        {
                            if (RethrowLibraryComputationExceptions)
                                throw new ArgumentNullException("Passed arguments contains invalid argument");
                            return value;
                        }
                        //Check whether the value is a number or null
                        else if (double.TryParse(GetValueFromArg(cell).Replace(this.TIC, string.Empty), NumberStyles.Any, null, out arg1) || cell.Length > 0)
                        {
                            //Check whether the value is positive and store GCD
                            if ((int)arg1 > 0)
                            {
                                intNos.Add((int)arg1);
                                continue;
                            }
                        }
                        if (RethrowLibraryComputationExceptions)
                            throw new ArgumentNullException("Passed arguments contains invalid argument");
                        return this.ErrorStrings[4].ToString();
                    }
                }
                else
                {
                    string value = GetValueFromArg(s);
                    //Process only if the value is a number
                    if (ErrorStrings.Contains(value))
                    {
                        return value;
                    }
                    else if (!IsCellReference(s) && string.IsNullOrEmpty(value))
                    {
                        if (RethrowLibraryComputationExceptions)
                            throw new ArgumentNullException("Passed arguments contains invalid argument");
                        return this.ErrorStrings[0].ToString();
                    }
                    //Check whether the value is a number or null
                    else if (double.TryParse(value.Replace(this.TIC, string.Empty), NumberStyles.Any, null, out arg1))
                    {
                        //Check whether the value is negative and store GCD
                        if (arg1 >= 0)
                        {
                            intNos.Add((int)arg1);
                        }
                        else
                        {
                            if (RethrowLibraryComputationExceptions)
                                throw new ArgumentNullException("Passed arguments contains invalid argument");
                            return this.ErrorStrings[4].ToString();
                        }
                    }
                    else
                    {
                        //Throw exception, if the value is not a number
                        if (RethrowLibraryComputationExceptions)
                            throw new ArgumentNullException("Passed arguments contains invalid argument");
                        // Non-numeric text written directly returns ErrorStrings[5]. A cell
                        // reference or quoted text returns ErrorStrings[1].
                        return (!IsCellReference(s) && !s.StartsWith(this.TIC)) ? this.ErrorStrings[5].ToString() : this.ErrorStrings[1].ToString();
                    }
                }
            }

            //Vailidate the length of integers
            if (intNos.Count == 1)
            {
                return intNos[0].ToString();
            }

            //Iterate through integers for calculation
            for (int i = 0; i < intNos.Count - 1; i++)
            {
                //Iterate through m and n for divisor
                while (intNos[1] != 0)
                {
                    // Euclid's step on the first two slots: slot 0 takes the old divisor and slot
                    // 1 the remainder, until the remainder is 0. The running GCD is left in slot
                    // 0. For 12 and 18: 12 % 18 = 12 gives (18, 12), then (12, 6), then (6, 0), so
                    // the GCD is 6.
                    m = intNos[0] % intNos[1];

                    //Set variable m
                    intNos[0] = intNos[1];
                    //Set variable n
                    intNos[1] = m;
                }

                //For next iteration
                if (intNos.Count > 2 && i < intNos.Count - 2)
                {
                    // Fold the next input into slot 1 so the running GCD is reduced against it on
                    // the next pass. For 12, 18, 8: the first pass leaves 6, this loads 8, and
                    // gcd(6, 8) gives 2.
                    intNos[1] = intNos[i + 2];
                }
            }
            return intNos[0].ToString();
        }
        #endregion

        #region Compute Hyperlink 

        /// <summary>
        /// Computes the hyperlink.
        /// </summary>
        /// <returns>The compute hyperlink.</returns>
        /// <param name="argList">Arg list.</param>
        public string ComputeHyperlink(string argList)
        {
            //Split args with delimter ','
            string[] newArgs = SplitArgsPreservingQuotedCommas(argList);
            //check whether the argument length is wrong or if no arg specified
            int count = newArgs.GetLength(0);
            if (count > 2)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                return FormulaErrorStrings[this.wrong_number_arguments];
            }
            // The tics are stripped, so the link text comes back without quote marks.
            string link = StripTics0(GetValueFromArg(newArgs[0]));

            // When a friendly name is given, it is what the cell shows in place of the link.
            if (count == 2)
            {
                string value = StripTics0(GetValueFromArg(newArgs[1]));
                if (value == null)
                {
                    return "0";
                }

                if (value == string.Empty)
                {
                    return string.Empty;
                }

                return value;
            }
            else
                return link;
        }
        #endregion

        #region ComputeInt

        /// <summary>
        /// This returns integer part of the decimal value of the given value.
        /// </summary>
        /// <param name="range">Receives an array list of arguments</param>
        /// <returns>Returns double value as string "Int" of the value selected</returns>
        public string ComputeInt(string range)
        {

            //Split args with delimter ','
            string[] newArgs = SplitArgsPreservingQuotedCommas(range);

            // In an outer formula, a range is evaluated per cell. Each cell goes through
            // ComputeInt recursively, and the results are joined as "{a;b;c}" between \x0092
            // markers.
            if (range.Contains(":") && exteriorFormula)
            {
                string interFormula = string.Empty;
                interFormula += "{";
                string[] values = null;

                //Copies all the values in the specified range into the array values.
                values = GetCellsFromArgs(range);

                //sets the data retrieved above into the interFormula variable along with proper seperators.
                for (int i = 0; i < values.Length; i++)
                {
                    interFormula += ComputeInt(values[i]) + ";";
                }

                // The trailing ';' left by the loop is replaced with the closing brace.
                interFormula = interFormula.Remove(interFormula.Length - 1) + "}";
                return "\x0092" + interFormula + "\x0092";
            }

            //check whether the argument length is wrong or if no arg specified
            if (newArgs.Length > 1 || string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            //If a range is passed, value of the first cell is taken.
            #region Parse Values

            range = GetValueFromArg(range);

            //check whether there is any errors in the arguments passed.
            var returnMessage = FormulaErrorStringCheck(range, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(returnMessage)) return returnMessage;

            //parse the arguments properly.
            bool boolValue;
            // TRUE/FALSE map to 1/0 after the cell value is fetched, so logical cell values are
            // also accepted.
            range = bool.TryParse(range, out boolValue) ? Convert.ToInt16(boolValue).ToString() : range;

            #endregion

            //Declare argument and parse
            double arg1;
            // Floor rounds toward negative infinity, so -2.5 gives -3, not -2. "F0" prints the
            // result without a fraction.
            if (double.TryParse(range, NumberStyles.Any, null, out arg1))
            { return Math.Floor(arg1).ToString("F0"); }

            //Default
            return "0";
        }
        #endregion

        #region ComputeIsEven
        /// <summary>
        /// Returns TRUE if the given number is even, otherwise FALSE.
        /// </summary>    
        /// <returns> returns TRUE or FALSE values.</returns>
        public string ComputeIsEven(string args)
        {
            //  Variable to store the out parameter value
            string strRetValue = string.Empty;

            //  Variable to store the out parameter value
            double doubleRef = 0;

            //deformat value
            string[] newArgs = SplitArguments(args, ParseArgumentSeparator);

            //check whether the argument length is wrong or if no arg specified
            int count = newArgs.GetLength(0);
            // ISEVEN splits on the parse separator, not with quote-aware splitting.
            if (count != 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            //check whether there is any errors in the arguments passed.
            var returnMessage = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(returnMessage)) return returnMessage;

            //  Check the argument length
            if (!(args.Equals(string.Empty)))
            {
                // A separator or ':' means a list or range was passed. Only a single value is
                // accepted, and anything else gives "#VALUE!".
                if (args.IndexOfAny(new[] { ParseArgumentSeparator, ':' }) != -1)
                {
                    return "#VALUE!";
                }
                // Sheet names are tokenized before the lookup so that references to other sheets
                // resolve.
                PutTokensForSheets(ref args);
                //check whether the value is false or no value specified
                strRetValue = GetValueFromArg(args).Replace(this.TIC, string.Empty);
                //conver to double values and check if the value is zero or false to return false result.
                if (double.TryParse(strRetValue, NumberStyles.Any, null, out doubleRef))
                {
                    // The value is truncated toward zero before the parity test. 3.7 is treated as
                    // 3, which is odd, and -2.5 as -2, which is even.
                    int temp = (int)doubleRef;
                    if (temp % 2 == 0)
                    {
                        return TRUEVALUESTR;
                    }
                    else
                    {
                        return FALSEVALUESTR;
                    }
                }
                else
                {
                    // A value that is not a number returns ErrorStrings[1].
                    return this.ErrorStrings[1].ToString();
                }


            }

            return TRUEVALUESTR;
        }
        #endregion

        #region ComputeIsNumber
        /// <summary>
        /// True if the value of the cell is a number.
        /// </summary>
        /// <param name="range">these methods returns boolean value </param>
        /// <returns> returns TRUE or FALSE values.</returns>
        public string ComputeIsNumber(string range)
        {
            //If a range is passed, value of the first cell is taken.
            range = GetValueFromArg(range);
            double argVal = 0;
            // "NaN" parses as a double, so it is excluded explicitly and is not counted as a
            // number.
            if (double.TryParse(range, NumberStyles.Any, null, out argVal) && !Double.IsNaN(argVal))
                return TRUEVALUESTR;
            return FALSEVALUESTR;
        }
        #endregion

        #region ComputeIsOdd
        /// <summary>
        /// Returns TRUE if the given number is odd, otherwise FALSE.
        /// </summary>    
        /// <returns> returns TRUE or FALSE values.</returns>
        public string ComputeIsOdd(string args)
        {
            //  Variable to store the out parameter value
            string strRetValue = string.Empty;

            //  Variable to store the out parameter value
            double doubleRef = 0;

            //deformat value
            string[] newArgs = SplitArguments(args, ParseArgumentSeparator);

            //check whether the argument length is wrong or if no arg specified
            int count = newArgs.GetLength(0);
            if (count != 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            //check whether there is any errors in the arguments passed.
            var returnMessage = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(returnMessage)) return returnMessage;

            //  Check the argument length
            if (!(args.Equals(string.Empty)))
            {
                // As in ISEVEN, a list or range gives "#VALUE!".
                if (args.IndexOfAny(new[] { ParseArgumentSeparator, ':' }) != -1)
                {
                    return "#VALUE!";
                }
                //check whether the value is false or no value specified
                strRetValue = GetValueFromArg(args).Replace(this.TIC, string.Empty);
                if (double.TryParse(strRetValue, NumberStyles.Any, null, out doubleRef))
                {
                    //conver to double values and check if the value is zero or false to return false result.
                    int temp = (int)doubleRef;
                    if (temp % 2 != 0)
                    {
                        return TRUEVALUESTR;
                    }
                    else
                    {
                        return FALSEVALUESTR;
                    }
                }
                else
                {
                    return this.ErrorStrings[1].ToString();
                }
            }

            return TRUEVALUESTR;
        }
        #endregion
        #endregion

    }
}
