/*
 * Implements a group of spreadsheet functions on the CalcEngine: power, product, truncated
 * quotient, degrees to radians, Roman numerals, three kinds of rounding, row counts, secant,
 * hyperbolic secant, and sheet number and sheet count. Each method takes the raw argument text,
 * splits it with SplitArgsPreservingQuotedCommas and resolves each piece to a value through
 * GetValueFromArg before parsing it with the current culture. Failures come back as strings from
 * ErrorStrings or FormulaErrorStrings, or are thrown as ArgumentException when
 * RethrowLibraryComputationExceptions is set, and caught exceptions set the shared ExceptionThrown
 * flag. ROUNDDOWN rebuilds an argument string and hands it to ComputeRound.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
namespace Syncfusion.Calculate
{
	public partial class CalcEngine : IDisposable
	{
		/// <summary>
		/// Computes Pow.
		/// </summary>
		/// <param name="args">The list of args.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentException"></exception>
		#region POW
		public string ComputePow(string args)
		{
			// value stays 0 unless both arguments parse, so a non-numeric argument that gets past
			// the checks below returns "0" rather than an error.
			double value = 0;
			double num, arg;
			string tlargs, tlargs1;
			// Used only for the argument count; the arguments are split again further down for
			// evaluation.
			string[] parameters = SplitArgsPreservingQuotedCommas(args);

            // Exactly two arguments are required, and empty text is rejected before any value is
            // looked up.
            if (parameters.Length != 2 || string.IsNullOrEmpty(args))
			{
				if (RethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
				}
				return this.FormulaErrorStrings[wrong_number_arguments];
			}
			// FormulaErrorStringCheck screens the whole argument text for numeric use; any result
			// found in ErrorStrings is passed straight back.
			string err = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
			if (this.ErrorStrings.Contains(err))
				return err;
			// Text that starts with something other than a letter and has neither the argument
			// separator nor a colon is answered with the requires_2_args message.
			if (args.Length > 0 && !char.IsLetter(args[0]) && (args.IndexOfAny(new char[] { ParseArgumentSeparator, ':' }) == -1))
			{
				return this.FormulaErrorStrings[requires_2_args];
			}
            string[] arguments = SplitArgsPreservingQuotedCommas(args);
            if (arguments.GetLength(0) == 2 && !string.IsNullOrEmpty(args))
            {
                try
                {
                    // GetValueFromArg turns cell references into their values, so an empty result
                    // means an empty cell or empty text.
                    tlargs = GetValueFromArg(arguments[0]);
                    tlargs1 = GetValueFromArg(arguments[1]);
                    // Only both values being empty gives ErrorStrings[4]; a single empty value is
                    // left to the TreatStringsAsZero step that follows.
                    if (string.IsNullOrEmpty(tlargs) && string.IsNullOrEmpty(tlargs1))
                    {
                        
                        if (RethrowLibraryComputationExceptions)
                            throw new ArgumentException(this.FormulaErrorStrings[bad_formula]);

                        return ErrorStrings[4].ToString();
                    }
                    // With TreatStringsAsZero an empty value counts as 0. Without it the empty
                    // value fails to parse later and the result is "0".
                    tlargs = string.IsNullOrEmpty(tlargs) && TreatStringsAsZero == true ? "0" : tlargs;
                    tlargs1 = string.IsNullOrEmpty(tlargs1) && TreatStringsAsZero == true ? "0" : tlargs1;
                    bool result;
                    // Boolean text becomes a number through Convert.ToInt16, so "TRUE" gives "1"
                    // and "FALSE" gives "0"; Boolean.TryParse ignores case.
                    tlargs = (Boolean.TryParse(GetValueFromArg(tlargs), out result)) ? Convert.ToInt16(result).ToString() : tlargs;
                    tlargs1 = (Boolean.TryParse(GetValueFromArg(tlargs1), out result)) ? Convert.ToInt16(result).ToString() : tlargs1;

                }
                catch (Exception ex)
                {
                    // When rethrowing is on and a LibraryComputationException is stored, that
                    // stored exception is thrown instead of the caught one; otherwise the
                    // exception message becomes the cell result.
                    this.ExceptionThrown = true;
                    if (rethrowLibraryComputationExceptions && this.LibraryComputationException != null)
                        throw this.LibraryComputationException;
                    else
                        return ex.Message;
                }
                // NumberStyles.Number with AllowExponent accepts text such as "1.5E3", but rejects
                // currency symbols that NumberStyles.Any would accept.
                if ((Double.TryParse(tlargs, NumberStyles.Number | NumberStyles.AllowExponent, NumberFormatInfo.CurrentInfo, out num))
                    && (Double.TryParse(tlargs1, NumberStyles.Number | NumberStyles.AllowExponent, NumberFormatInfo.CurrentInfo, out arg)))
                {
                    // Zero raised to a negative power would be infinite, so for example POW(0,-1)
                    // returns ErrorStrings[3] instead.
                    if (num == 0 && arg < 0)
                    {

                        if (RethrowLibraryComputationExceptions)
                            throw new ArgumentException(this.FormulaErrorStrings[bad_formula]);

                        return ErrorStrings[3].ToString();

                    }
                    // For example 2 and 10 give 1024.
                    value = Math.Pow(num, arg);
                }
            }
            else
            {

                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[requires_2_args]);

                return this.FormulaErrorStrings[requires_2_args];
            }
            // Formatted with the current culture, the same culture used to parse the inputs.
            return value.ToString();
        }

        #endregion

        #region PRODUCT
        /// <summary>
        /// This function computes the GetValueForBool
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private string GetValueForBool(string arg)
        {
            // TRUEVALUESTR, or that text with a leading "n", becomes "1"; FALSEVALUESTR and its
            // "n" form become "0"; any other text is returned unchanged.
            if ((arg == TRUEVALUESTR || arg == ("n" + TRUEVALUESTR)))
            {
                arg = "1";
            }
            else if ((arg == FALSEVALUESTR || arg == ("n" + FALSEVALUESTR)))
            {
                arg = "0";
            }
            return arg;
        }

        /// <summary>
        /// Computes Product.
        /// </summary>
        /// <param name="range">The list of args.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentException"></exception>
        public string ComputeProduct(string range)
		{
			// resultNumber starts at 1 as the identity for multiplication. flag stays true until
			// some number has been multiplied in, so with no numeric input the result is "0", not
			// "1".
			double resultNumber = 1;
			double num;
			string returnString;
			bool flag = true;
			// AdjustRangeArg rewrites the range text in place before it is split.
			AdjustRangeArg(ref range);

			// TIC marks are removed from the whole text before splitting, so quoted arguments lose
			// their quote marks.
			string[] parameters = SplitArgsPreservingQuotedCommas(range.Replace(TIC, string.Empty));
			foreach (string arg in parameters)
			{
				// A colon marks a range, which GetCellsFromArgs expands into individual cells that
				// are each multiplied in.
				if (arg.IndexOf(':') > -1)
				{
					foreach (string cell in GetCellsFromArgs(arg))
					{
						try
						{
							returnString = GetValueFromArg(cell);
							returnString = GetValueForBool(returnString);
						}
						catch (Exception ex)
						{
							ExceptionThrown = true;
							if (RethrowLibraryComputationExceptions)
								throw ex;
							else
								return ex.Message;
						}
						// Empty cells are skipped rather than counted as zero, so for example a
						// range A1:A2 with A1 = 2 and A2 empty, plus a literal 3, gives 6.
						if (returnString.Length > 0)
						{
							// Text that is neither a number nor an error string is ignored; an
							// error string stops the product at once and is returned.
							if (double.TryParse(returnString.Replace(TIC, string.Empty), NumberStyles.Any, CultureInfo.CurrentCulture, out num))
							{
								resultNumber *= num;
								flag = false;
							}
							else if(ErrorStrings.Contains(returnString))
                                return returnString;
						}
					}
				}
				else
				{
					// A single cell or literal follows the same rules as each cell of a range.
					try
					{
						returnString = GetValueFromArg(arg);
						returnString = GetValueForBool(returnString);
					}
					catch (Exception ex)
					{
						ExceptionThrown = true;
						if (RethrowLibraryComputationExceptions)
							throw ex;
						else
							return ex.Message;
					}
					if (returnString.Length > 0)
					{
						if (double.TryParse(returnString.Replace(TIC, string.Empty), NumberStyles.Any, CultureInfo.CurrentCulture, out num))
						{
							resultNumber *= num;
							flag = false;
						}
						else if(ErrorStrings.Contains(returnString))
							return returnString;
					}
				}
			}
			if (!flag)
				return resultNumber.ToString();

			return "0";
		}
		#endregion
		#region QUOTIENT
		/// <summary>
		/// Computes Quotient.
		/// </summary>
		/// <param name="range">The list of args.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentException"></exception>
		public string ComputeQuotient(string range)
		{
			// Exactly two arguments are needed; empty text is rejected as well.
			string[] param = SplitArgsPreservingQuotedCommas(range);
            if (param.Length != 2 || string.IsNullOrEmpty(range))
            {
				
				if (RethrowLibraryComputationExceptions)                
					throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
				
				return this.FormulaErrorStrings[wrong_number_arguments];
			}
			string err = FormulaErrorStringCheck(range, FormulaArgumentType.Numbers);
			if (this.ErrorStrings.Contains(err))
				return err;

			string args = param[0];
			string args1 = param[1];
			string returnString = string.Empty;
			// Both values are resolved and their quote marks stripped before parsing.
			args = GetValueFromArg(args).Replace(TIC, string.Empty);
			args1 = GetValueFromArg(args1).Replace(TIC, string.Empty);
			bool result;
			// An empty value or Boolean text in either argument is rejected with ErrorStrings[0];
			// the original arguments are resolved again for this test.
			if (string.IsNullOrEmpty(GetValueFromArg(param[0])) || string.IsNullOrEmpty(GetValueFromArg(param[1])) ||
				Boolean.TryParse(GetValueFromArg(param[0]), out result) || Boolean.TryParse(GetValueFromArg(param[1]), out result))
			{
				
				if (RethrowLibraryComputationExceptions)
					throw new ArgumentException(FormulaErrorStrings[bad_formula]);
				
				return ErrorStrings[0].ToString();				
			}
			// NumberStyles.Any accepts signs, thousands separators, currency symbols and exponents
			// in the current culture; other text gives ErrorStrings[1].
			if (!(Double.TryParse(args, NumberStyles.Any, CultureInfo.CurrentCulture, out double number) &&
				Double.TryParse(args1, NumberStyles.Any, CultureInfo.CurrentCulture, out double denom)))
				return ErrorStrings[1].ToString();
			
			// A zero divisor gives ErrorStrings[3] before any division is done.
			if (denom == 0)
				return ErrorStrings[3].ToString();
			double quotient = number / denom;
			// Math.Truncate rounds toward zero: 7 and 2 give 3, and -7 and 2 give -3.
			returnString = Math.Truncate(quotient).ToString();
			return returnString;
		}
		#endregion
		#region RADIANS
		/// <summary>
		/// Computes Radians.
		/// </summary>
		/// <param name="args">The list of args.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentException"></exception>
		public string ComputeRadians(string args)
		{
			double num;
			double value = 0;
			string[] parameters = SplitArgsPreservingQuotedCommas(args);
			// Exactly one argument is accepted.
			if (parameters.Length > 1 || string.IsNullOrEmpty(args))
			{
				if (RethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
				}
				return this.FormulaErrorStrings[wrong_number_arguments];
			}
			string err = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
			if (this.ErrorStrings.Contains(err))
				return err;
			bool result;
			// Boolean text becomes 1 or 0 before the value is read.
			args = (Boolean.TryParse(GetValueFromArg(args), out result)) ? Convert.ToInt16(result).ToString() : args;
			string arg = GetValueFromArg(args);
			// An empty cell gives "0".
			if (string.IsNullOrEmpty(arg))
			{
				return value.ToString();
			}
			if (Double.TryParse(arg.Replace(TIC, string.Empty), NumberStyles.Any, CultureInfo.CurrentCulture, out num))
			{
				// PI is a member of this class. For example 180 gives PI, and 90 gives half of PI.
				value = PI * num / (180);
			}
			else
			{
				return this.FormulaErrorStrings[invalid_arguments];
			}
			return value.ToString();
		}
		#endregion
		#region ROMAN
		/// <summary>
		/// Computes Roman.
		/// </summary>
		/// <param name="argList">The list of args.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentException"></exception>
		public string ComputeRoman(string argList)
		{
			#region DIM
			// One or two arguments are accepted: the number and an optional form from 0 to 4.
			string[] param = SplitArgsPreservingQuotedCommas(argList);
			if (param.Length > 2 || string.IsNullOrEmpty(argList))
			{
				if (RethrowLibraryComputationExceptions)
					throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
				return this.FormulaErrorStrings[wrong_number_arguments];
			}
			string err = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
			if (this.ErrorStrings.Contains(err))
				return err;
			// result1 to result4 hold the shortened forms picked by the second argument at the
			// end; answer holds the classic form.
			string answer = string.Empty, result1 = string.Empty, result2 = string.Empty, result3 = string.Empty, result4 = string.Empty;
			int index = 0;


			if (param.Length > 2)
			{
				return FormulaErrorStrings[invalid_arguments];
			}

			// arg[1] stays 0 when only the number is given, which selects the classic form.
			int[] arg = new int[2];
			foreach (string par in param)
			{
				// Ranges are rejected with ErrorStrings[1].
				if (IsRange(par))
				{
					return ErrorStrings[1].ToString();
				}
				double num;
				// Non-empty text that fails to parse still enters this block, with num left at 0
				// by TryParse. The cast to int truncates, so 3.7 becomes 3 and -0.5 becomes 0.
				if (Double.TryParse(GetValueFromArg(par), NumberStyles.Any, CultureInfo.CurrentCulture, out num) || par.Length > 0)
				{
					if ((int)num >= 0)
					{
						arg[index] = (int)num;
						index++;
					}
					else
					{
						return ErrorStrings[1].ToString();
					}

				}
				else
				{
					return ErrorStrings[1].ToString();
				}
			}
			// Numbers are limited to 0 through 3999.
			if (arg[0] < 0 || arg[0] > 3999) //if more than 3999
			{
				return ErrorStrings[1].ToString();
			}
			// The form is limited to 0 through 4.
			if (arg[1] < 0 || arg[1] > 4)
			{
				if (RethrowLibraryComputationExceptions)
					throw new ArgumentException(FormulaErrorStrings[bad_formula]);
				return ErrorStrings[1].ToString();
			}
			#endregion
			#region normal
			// The values and their letters are paired by index in descending order, with the
			// subtractive pairs such as 900 = CM included.
			int[] array = new int[] { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
			string[] letters = new string[] { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
			var result = new StringBuilder();
			int number = arg[0];
			string numbers = number.ToString();
			bool formsPending = true, has45To49 = false, has95To99 = false, endsWith45To49 = false, endsWith95To99 = false;
			// Greedy conversion: each value is taken as often as it fits. For example 1994 yields
			// M, CM, XC, IV, giving MCMXCIV.
			for (int k = 0; k < 13; k++)
			{
				while (number >= array[k])
				{
					number -= array[k];
					result.Append(letters[k]);
				}
			}
			answer = result.ToString();
			#endregion
			#region Values containing "45" to "49"
			// These flags look at the decimal digits of the number, not at the numeral. For
			// example 1949 contains "49".
			if (numbers.Contains("45") || numbers.Contains("46") || numbers.Contains("47") || numbers.Contains("48") || numbers.Contains("49"))
			{
				has45To49 = true;
			}
			#endregion

			#region Values containing "95" to "99"
			if (numbers.Contains("95") || numbers.Contains("96") || numbers.Contains("97") || numbers.Contains("98") || numbers.Contains("99"))
			{
				has95To99 = true;
			}
			#endregion

			#region Values ending with "45" to "49"
			if ((numbers.EndsWith("45") || numbers.EndsWith("46") || numbers.EndsWith("47") ||
				numbers.EndsWith("48") || numbers.EndsWith("49")))
			{
				endsWith45To49 = true;
			}
			#endregion
			#region Values ending with "95" to "99"
			if ((numbers.EndsWith("95") || numbers.EndsWith("96") || numbers.EndsWith("97") ||
				numbers.EndsWith("98") || numbers.EndsWith("99")))
			{
				endsWith95To99 = true;
			}
			#endregion
			// With no digit pair from 45 to 49 or from 95 to 99, every form equals the classic
			// numeral; for example 2024 gives MMXXIV for any form.
			if (!(has45To49 || has95To99))
			{
				return result.ToString();
			}
            #region All values
            // Builds all four forms by letter swaps, splits and reversals. Traced for 499
            // (CDXCIX): result1 is LDVLIV, result2 is XDIX, result3 is VDIV and result4 is ID. For
            // 999 the same steps give LMVLIV, XMIX, VMIV and IM.
            if (numbers.EndsWith("499") || numbers.EndsWith("999"))
            {
                string reversed = answer;
                result1 = reversed.Replace('C', 'L');
                result1 = result1.Replace('X', 'V');
                result2 = result1.Replace('L', 'X');
                string[] result1Split = result2.Split('V');
                char[] charArray1 = result1Split[1].ToCharArray();
                char[] charArray = result1Split[0].ToCharArray();
                Array.Reverse(charArray1);
                reversed = new string(charArray1);
                result2 = new string(charArray);
                result2 += reversed;
                result3 = result2.Replace('X', 'V');
                string[] result3Split = result3.Split('V');
                char[] charArray2 = result3Split[1].ToCharArray();
                Array.Reverse(charArray2);
                reversed = new string(charArray2);
                for (int i = 0; i < result1Split.Length - 1; i++)
                {
                    if (i == 1)
                        result4 = result4 + reversed;
                    else
                        result4 = result4 + result3Split[i];
                }
                // formsPending is cleared once a branch has filled the form results. This keeps
                // the later suffix-based branches from overwriting them.
                formsPending = false;

            }
            #endregion
            #region Values containing "95" to "98"
            // This branch can overwrite the forms built for endings of 499 or 999 when the digits
            // also contain a pair from 95 to 98.
            if (numbers.Contains("95") || numbers.Contains("96") || numbers.Contains("97") || numbers.Contains("98"))
			{
				string n = "4";
				// The index used is that of the first '9', so the character read is '9', x is 9,
				// and the block below runs whenever the outer test holds.
				n = n.Replace('4', numbers[numbers.IndexOf('9')]);
				int x = int.Parse(n);
				if ((x == 4) || (x == 9))
				{
					// C is swapped for L, the text is split at X, and the piece after the first X
					// is reversed to give result1.
					result1 = answer.Replace('C', 'L');
					int indexx = result1.IndexOf('X');
					string[] result1Split = result1.Split('X');
					int length = 0;
					int j = 0;
					// Adds up piece lengths until they pass the position of the first X; j itself
					// is not used after the loop.
					for (j = 0; length < indexx + 1 ; j++)
					{
						length = length + result1Split[j].Length;
					}
					char[] charArray1 = result1Split[1].ToCharArray();
					Array.Reverse(charArray1);
					result1 = new string(charArray1);
					int length1 = result1.Length;
					int length2 = length1;
					int i = 0;
					// Appends characters walking back from the third-last one, then Substring
					// drops as many leading characters as were appended.
					for (i = 0; i < length2 - 2; i++)
					{
						result1 = result1 + result1[length1 - 3];
						length1--;
					}
					result1 = result1.Substring(i);
					result1 = result1Split[0] + result1;
					// result2 rejoins the pieces of result1 split at L, with an X between the
					// first two pieces; result3 is then built from result2 the same way result1
					// was built from answer.
					string[] result2Split = result1.Split('L');
					result2 = result2Split[0] + "X";
					for (int m = 1; m < result2Split.Length; m++)
					{
						result2 = result2 + result2Split[m];
					}
					string[] result3Split = result2.Split('X');
					char[] charArray2 = result3Split[1].ToCharArray();
					Array.Reverse(charArray2);
					result3 = new string(charArray2);
					int length3 = result3.Length;
					int length4 = length3;
					int k = 0;
					for (k = 0; k < length4 - 2; k++)
					{
						result3 = result3 + result3[length3 - 3];
						length3--;
					}
					result3 = result3.Substring(i);
					result3 = result3Split[0] + result3;
					result4 = result3;
					formsPending = false;
				}
			}
			#endregion
			#region values which are endswith 45 or 46 or up to 49
			// Used only when no earlier branch has filled the forms and the number ends in 45 to
			// 49 or 95 to 99. The classic numeral is split at X.
			if (formsPending && (endsWith45To49 | endsWith95To99))
			{
				int index1 = answer.IndexOf('X');
				string[] resultSplit = answer.Split('X');
				// One X: the part after it is reversed. For example 45 (XLV) gives VL for every
				// form from 1 to 4.
				if (resultSplit.Length == 2)
				{
					int length = 0;
					int i = 0;
					for (i = 0; length < index1 + 1; i++)
					{
						length = length + resultSplit[i].Length;
					}
					char[] charArray = resultSplit[i - 1].ToCharArray();
					Array.Reverse(charArray);
					result1 = new string(charArray);
					int length1 = result1.Length;
					int length2 = length1;
					for (i = 0; i < length2 - 2; i++)
					{
						result1 = result1 + result1[length1 - 3];
						length1--;
					}
					result1 = result1.Substring(i);
					string finalResult = resultSplit[0] + result1;
					result1 = finalResult;
					result4 = finalResult;
					result3 = finalResult;
					result2 = finalResult;

				}
				// Two X: each X becomes V and the part between the first two V is reversed. For
				// example 1949 (MCMXLIX) gives MCMVLIV for form 1 and MCMIL for forms 2 to 4.
				if (resultSplit.Length == 3)
				{
					string resultX = answer;
					result1 = resultX.Replace("X", "V");
					result2 = string.Empty;
					string[] result1Split = result1.Split('V');
					char[] charArray = result1Split[1].ToCharArray();
					Array.Reverse(charArray);
					string replaceString = new string(charArray);
					for (int i = 0; i < result1Split.Length; i++)
					{
						if (i == 1)
							result2 = result2 + replaceString;
						else
							result2 = result2 + result1Split[i];
					}
					result3 = result4 = result2;
				}
			}
			else if (formsPending && !(endsWith45To49 | endsWith95To99))
			{
				// Used when the digits contain a pair from 45 to 49 or from 95 to 99 that is not
				// at the end. The same steps run as above, splitting at C instead of X.
				int index2 = answer.IndexOf('C');
				string[] resultSplit = answer.Split('C');
				// One C: for example 450 (CDL) gives LD for every form from 1 to 4.
				if (resultSplit.Length == 2)
				{
					int length = 0;
					int i = 0;
					for (i = 0; length < index2 + 1; i++)
					{
						length = length + resultSplit[i].Length;
					}
					char[] charArray = resultSplit[i - 1].ToCharArray();
					Array.Reverse(charArray);
					result1 = new string(charArray);
					int length1 = result1.Length;
					int length2 = length1;
					for (i = 0; i < length2 - 2; i++)
					{
						result1 = result1 + result1[length1 - 3];
						length1--;
					}
					result1 = result1.Substring(i);
					result1 = resultSplit[0] + result1;
					string finalResult = result1;
					result4 = finalResult;
					result3 = finalResult;
					result2 = finalResult;
				}
				// Two C: each C becomes L and the part between the first two L is reversed. For
				// example 1490 (MCDXC) gives MLDXL for form 1 and MXD for forms 2 to 4.
				if (resultSplit.Length == 3)
				{
					string resultC = answer;
					result1 = resultC.Replace("C", "L");
					result2 = string.Empty;
					string[] result1Split = result1.Split('L');
					char[] charArray = result1Split[1].ToCharArray();
					Array.Reverse(charArray);
					string replaceString = new string(charArray);
					for (int i = 0; i < result1Split.Length; i++)
					{
						if (i == 1)
							result2 = result2 + replaceString;
						else
							result2 = result2 + result1Split[i];
					}
					result3 = result4 = result2;
				}
			}
			else if (formsPending)
			{
				return answer;
			}
			#endregion
			#region Selecting accurate value
			// Form 0 hits the default case and keeps the classic numeral in answer.
			switch (arg[1])
			{
				case 1:
					answer = result1;
					break;
				case 2:
					answer = result2;
					break;
				case 3:
					answer = result3;
					break;
				case 4:
					answer = result4;
					break;
				default:
					break;
			}
			#endregion
			return answer;
		}
		#endregion
		#region ROUND
		/// <summary>
		/// Computes Round.
		/// </summary>
		/// <param name="argList">The list of args.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentException"></exception>
		public string ComputeRound(string argList)
		{
			string[] param = SplitArgsPreservingQuotedCommas(argList);

			int noParameters = param.GetLength(0);
			string lenInArgs;
			// Only fully empty text is rejected here; the argument count is not checked beyond the
			// one-argument case.
			if (string.IsNullOrEmpty(argList))
			{
				
				if (RethrowLibraryComputationExceptions)
					throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);

				return this.FormulaErrorStrings[wrong_number_arguments];
			}

			// Unlike the other rounding functions, this screening uses the Text argument type.
			string err = FormulaErrorStringCheck(argList, FormulaArgumentType.Text);
			if (ErrorStrings.Contains(err))
			{
				return err;
			}
			// One argument rounds to a whole number through ComputeMath, with a delegate built
			// from Math.Round without a digits or midpoint argument.
			if (noParameters == 1)
			{
				bool result;
				argList = (Boolean.TryParse(GetValueFromArg(argList), out result)) ? Convert.ToInt16(result).ToString() : argList;
				return ComputeMath(argList, new MathFunc(Math.Round)).ToString();
			}
			double digit = 0, number = 0;
			// lenInArgs stays "0" when the first argument fails to parse, so non-numeric input
			// returns "0".
			lenInArgs = "0";
			string value = GetValueFromArg(param[0]);
			// An empty second argument means 0 digits.
			string args1 = string.IsNullOrEmpty(param[1]) ? "0" : GetValueFromArg(param[1]);
			bool result1, result2;
			value = (Boolean.TryParse(value, out result1)) ? Convert.ToInt16(result1).ToString() : value;
			args1 = (Boolean.TryParse(args1, out result2)) ? Convert.ToInt16(result2).ToString() : args1;
			// An empty value skips TryParse and keeps digit at 0, so an empty cell rounds to 0.
			if (value == string.Empty || Double.TryParse(value, NumberStyles.Any, CultureInfo.CurrentCulture, out digit))
			{
				if (args1 == string.Empty || Double.TryParse(args1, NumberStyles.Any, CultureInfo.CurrentCulture, out number))
				{
					// Halves round away from zero, as in a spreadsheet. For example, 2.5 gives 3
					// and -2.5 gives -3.
					if (number > 0)
					{
						// Positive digit counts go straight to Math.Round; the cast drops any
						// fraction, so 1.7 digits means 1. For example 1.25 with 1 digit gives
						// 1.3.
						lenInArgs = Math.Round(digit, (int)number, MidpointRounding.AwayFromZero).ToString();
					}
					else
					{
						// Zero or negative digit counts scale down, round to an integer and scale
						// back. For example 1250 with -2 digits gives 12.5, which rounds to 13,
						// then 1300.
						double multiplyer = Math.Pow(10, -number);
						lenInArgs = ((Math.Round(digit / multiplyer, MidpointRounding.AwayFromZero)) * multiplyer).ToString();
					}
				}
			}
			return lenInArgs.ToString();
		}
		#endregion

		#region ROUNDDOWN
		/// <summary>
		/// Compute Rounddown function.
		/// </summary>
		/// <param name="argList">The list of args.</param>
		/// <returns></returns>
		/// <remarks>
		/// Calculate excel equivalent RoundDown function.
		/// </remarks>
		public string ComputeRounddown(string argList)
		{
			double number = 0;
			string[] param = SplitArgsPreservingQuotedCommas(argList);
			int noParameters = param.GetLength(0);
			if (string.IsNullOrEmpty(argList))
			{
				if (RethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
				}
				return this.FormulaErrorStrings[wrong_number_arguments];
			}
			string err = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
			if (this.ErrorStrings.Contains(err))
				return err;
			// One argument moves the value just under half a unit toward zero, then rounds. For
			// example 2.7 becomes 2.2000000001 and then 2; -2.7 becomes -2 the same way.
			if (noParameters == 1)
			{
				bool result;
				argList = (Boolean.TryParse(GetValueFromArg(argList), out result)) ? Convert.ToInt16(result).ToString() : argList;
				if (Double.TryParse(GetValueFromArg(argList.Replace(TIC, string.Empty)), NumberStyles.Any, CultureInfo.CurrentCulture, out number))
				{
					number -= (0.4999999999) * Math.Sign(number);
					// The shifted number is formatted with the current culture, the same culture
					// ComputeRound parses with.
					return ComputeRound(string.Format("{0}", number));

				}
				return ErrorStrings[1].ToString();
			}
			else if (noParameters != 2)
			{
				return this.FormulaErrorStrings[invalid_arguments];
			}
			string args = GetValueFromArg(param[0]);
			string args1 = GetValueFromArg(param[1]);
			bool result1, result2;
			args = (Boolean.TryParse(args, out result1)) ? Convert.ToInt16(result1).ToString() : args;
			args1 = (Boolean.TryParse(args1, out result2)) ? Convert.ToInt16(result2).ToString() : args1;
			double value = 0;
			// The parse results are not checked, so text that fails to parse counts as 0.
			Double.TryParse(args.Replace(TIC, string.Empty), NumberStyles.Any, CultureInfo.CurrentCulture, out number);
			Double.TryParse(args1.Replace(TIC, string.Empty), NumberStyles.Any, CultureInfo.CurrentCulture, out value);
			// The "#VALUE!" result is reached only when the first value parses as NaN.
			if (!number.Equals(double.NaN))
			{

				// The shift is scaled to the digit count. For example 3.14159 with 2 digits loses
				// 0.004999999999, giving 3.136590000001, which ComputeRound turns into 3.14. With
				// -2 digits, 1299 loses 49.99999999 and rounds to 1200.
				number -= (0.4999999999 * Math.Pow(10, -value) * Math.Sign(number));
				// The arguments are rebuilt as number, separator, digits so that ComputeRound
				// parses them as two arguments.
				return ComputeRound(string.Format("{0}{1}{2}", number, ParseArgumentSeparator, value));
			}
			else
			{
				return "#VALUE!";
			}
		}
		#endregion
		#region ROUNDUP
		/// <summary>
		/// Compute Roundup function.
		/// </summary>
		/// <param name="argList">The list of args.</param>
		/// <returns></returns>
		/// <remarks>
		/// Calculate excel equivalent RoundUp function.
		/// </remarks>
		public string ComputeRoundup(string argList)
		{
			double number = 0;
			double digit;
			string[] param = SplitArgsPreservingQuotedCommas(argList);
			int noParameters = param.GetLength(0);

			if (string.IsNullOrEmpty(argList))
			{

				
				if (RethrowLibraryComputationExceptions)
					throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
				
				return this.FormulaErrorStrings[wrong_number_arguments];
			}
			string err = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
			if (this.ErrorStrings.Contains(err))
				return err;
			// One argument moves the value just under half a unit away from zero, then rounds. For
			// example 2.1 becomes 2.5999999999 and then 3, while 2.0 becomes 2.4999999999 and
			// stays 2. Zero is left alone.
			if (noParameters == 1)
			{
				bool result;
				argList = (Boolean.TryParse(GetValueFromArg(argList), out result)) ? Convert.ToInt16(result).ToString() : argList;
				// The parse result is ignored, so non-numeric input yields "0".
				Double.TryParse(GetValueFromArg(argList), NumberStyles.Any, CultureInfo.CurrentCulture, out number);
				if (number > 0)
				{
					number += 0.4999999999;
				}
				else if (number < 0)
				{
					number -= 0.4999999999;
				}

				number = Math.Round(number);
				return string.Format("{0}", number);
			}
			else if (noParameters == 2)
			{
				digit = 0;
				string args = GetValueFromArg(param[0]);
				string args1 = GetValueFromArg(param[1]);
				bool result1, result2;
				args = (Boolean.TryParse(args, out result1)) ? Convert.ToInt16(result1).ToString() : args;
				args1 = (Boolean.TryParse(args1, out result2)) ? Convert.ToInt16(result2).ToString() : args1;
				Double.TryParse(args.Replace(TIC, string.Empty), NumberStyles.Any, CultureInfo.CurrentCulture, out number);
				Double.TryParse(args1.Replace(TIC, string.Empty), NumberStyles.Any, CultureInfo.CurrentCulture, out digit);

				// A fractional digit count is raised to the next whole number, so 1.2 digits means
				// 2.
				digit = Math.Ceiling(digit);

				// Zero or positive digits: the shift is scaled down to the digit count. For
				// example 3.141 with 2 digits becomes 3.145999999999 and rounds to 3.15.
				if (digit >= 0)
				{
					if (number > 0)
					{
						number += 0.4999999999 / Math.Pow(10, digit);
					}
					else if (number < 0)
					{
						number -= 0.4999999999 / Math.Pow(10, digit);
					}
					number = Math.Round(number, (int)digit);
				}
				else
				{
					// Negative digits: the value is scaled down, shifted by 0.49999, rounded, and
					// scaled back. For example 1201 with -2 digits gives 12.50999, then 13, then
					// 1300.
					if (number > 0)
					{
						number = (number / Math.Pow(10, -digit) + 0.49999);
					}
					else if (number < 0)
					{
						number = (number / Math.Pow(10, -digit) - 0.49999);
					}
					number = Math.Round(number) * Math.Pow(10, -digit);
				}
				return string.Format("{0}", number);
			}
			// More than two arguments gives invalid_arguments.
			return this.FormulaErrorStrings[invalid_arguments];
		}
		#endregion
		#region ROWS
		/// <summary>
		/// Computes Rows.
		/// </summary>
		/// <param name="arg">The list of args.</param>
		/// <returns></returns>
		public string ComputeRows(string arg)
		{
			string name = string.Empty;
			// The argument must be a cell reference, a named range, or array text with ';' between
			// rows.
			if (!IsCellReference(arg) && !TryGetNamedRange(arg, out name) && !arg.Contains(";"))
			{
				if (RethrowLibraryComputationExceptions)
					throw new ArgumentException(FormulaErrorStrings[invalid_arguments]);
				return FormulaErrorStrings[invalid_arguments];
			}

			// A named range is replaced by the reference text it stands for.
			if (!string.IsNullOrEmpty(name))
				arg = name;
			string[] param = SplitArgsPreservingQuotedCommas(arg);
			if (param.Length != 1)
			{
				if (RethrowLibraryComputationExceptions)
					throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
				return this.FormulaErrorStrings[wrong_number_arguments];
			}
			int min, max;
			int rowNumber = 1;
			// For a range, the rows are counted from the first and last cells returned by
			// GetCellsFromArgs. For example A2:C5 gives 5 - 2 + 1 = 4, and a difference below 1 is
			// raised to 1.
			if (arg.IndexOf(':') > -1)
			{
				string[] cells = GetCellsFromArgs(arg);
				min = RowIndex(cells[0].ToString());
				max = RowIndex(cells[cells.Length - 1].ToString());

				rowNumber = (max - min) + 1;
				rowNumber = rowNumber > 0 ? rowNumber : 1;
			}
			else if (arg.IndexOf(';') > -1)
			{
				// Each ';' starts a new row. Every row must have as many comma-separated items as
				// the row before it, so for example "1,2;3,4" gives 2 rows.
				string[] args = SplitArguments(arg.Replace(TIC, ""), ';');
				for (int i = 1; i < args.Length; i++)
				{
					if (SplitArgsPreservingQuotedCommas(args[i - 1]).Length != SplitArgsPreservingQuotedCommas(args[i]).Length)
					{
						if (RethrowLibraryComputationExceptions)
							throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
						return this.FormulaErrorStrings[wrong_number_arguments];
					}
					else
					{
						rowNumber = args.Length;
					}
				}
			}
			// A single cell, or an array with no ';', counts as 1 row.
			return rowNumber.ToString();
		}
		#endregion
		#region SECANT
		/// <summary>
		/// Computes Secant.
		/// </summary>
		/// <param name="argList">The list of args.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentException"></exception>
		public string ComputeSecant(string argList)
		{
			// The argument count comes from the raw text; argList is then replaced by its resolved
			// value, and all later checks use that value.
			string[] param = SplitArgsPreservingQuotedCommas(argList);
			argList = GetValueFromArg(argList);
			int noParameters = param.GetLength(0);
			if (noParameters != 1 || string.IsNullOrEmpty(argList))
			{
				if (RethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
				}
				return this.FormulaErrorStrings[wrong_number_arguments];
			}
			string err = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
			if (this.ErrorStrings.Contains(err))
				return err;
			bool result;
			argList = (Boolean.TryParse(GetValueFromArg(argList), out result)) ? Convert.ToInt16(result).ToString() : argList;
			// Numeric input of 2^27 = 134,217,728 or more is answered with ErrorStrings[4] before
			// the cosine is taken.
			string isNumber = ComputeIsNumber(argList);
			if (isNumber == TRUEVALUESTR)
			{
				string arg = argList;
				arg = arg.Contains("u") ? arg.Replace("u", string.Empty) : arg;
				double dbl = Convert.ToDouble(arg);
				if (dbl >= Math.Pow(2, 27))
				{
					
					if (RethrowLibraryComputationExceptions)
						throw new ArgumentException(ErrorStrings[4].ToString());

					return ErrorStrings[4].ToString();

				}
			}
			string returnString;
			// Takes the cosine through ComputeMath and inverts it unless an error string came
			// back. For example 0 gives 1, and a third of PI gives cosine 0.5 and secant 2.
			returnString = ComputeMath(argList, new MathFunc(Math.Cos));
		if (returnString != "#NUM!" && returnString != "#VALUE!")
				returnString = ((1 / Convert.ToDouble(returnString))).ToString();
			return returnString;
		}
		#endregion

		#region SECANH
		/// <summary>
		/// Computes hyperbolic secant.
		/// </summary>
		/// <param name="argList">The list of args.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentException"></exception>
		public string ComputeSecanth(string argList)
		{
			string[] param = SplitArgsPreservingQuotedCommas(argList);
			argList = GetValueFromArg(argList);
			int noParameters = param.GetLength(0);
			if (noParameters != 1 || string.IsNullOrEmpty(argList))
			{
				if (RethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
				}
				return this.FormulaErrorStrings[wrong_number_arguments];
			}
			string err = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
			if (this.ErrorStrings.Contains(err))
				return err;
			bool result;
			argList = (Boolean.TryParse(GetValueFromArg(argList), out result)) ? Convert.ToInt16(result).ToString() : argList;
			string isNumber = ComputeIsNumber(argList);
			if (isNumber == TRUEVALUESTR)
			{
				string arg = argList;
				arg = arg.Contains("u") ? arg.Replace("u", string.Empty) : arg;
				double dbl = Convert.ToDouble(arg);
				if (dbl >= Math.Pow(2, 27))
				{
					
					if (RethrowLibraryComputationExceptions)                    
						throw new ArgumentException(ErrorStrings[4].ToString());

					return ErrorStrings[4].ToString();
				}
			}
			// Minus signs are removed. Cosh is even, so for a plain negative number the result is
			// unchanged.
			argList = argList.Contains("-") ? argList.Replace("-", string.Empty) : argList;
			string returnString;
			// Takes the hyperbolic cosine and inverts it. For example 0 gives 1, and 1 gives about
			// 1 / 1.5431, or 0.648.
			returnString = ComputeMath(argList, new MathFunc(Math.Cosh));
			if (returnString != "#NUM!" && returnString != "#VALUE!")
				returnString = ((1 / Convert.ToDouble(returnString))).ToString();
			return returnString;
		}
		#endregion

		#region SHEET
		/// <summary>
		/// Computes Sheet.
		/// </summary>
		/// <param name="argList">The list of args.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentException"></exception>
		public string ComputeSheet(string argList)
		{
			string[] param = SplitArgsPreservingQuotedCommas(argList);
			int noParameters = param.GetLength(0);
			string result = string.Empty;
			if (noParameters > 1)
			{
				
				if (RethrowLibraryComputationExceptions)
					throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);

				return this.FormulaErrorStrings[wrong_number_arguments];
			}
			// Quote marks are removed and the text is upper-cased so it can be matched against
			// SortedSheetNames.
			string cellReference = param[0].Replace(TIC, "").ToUpper();
			// With no argument, the engine's cell field is used, and if that is empty too, sheet 1
			// is returned.
			cellReference = (string.IsNullOrEmpty(cellReference)) ? cell : cellReference;
			if (string.IsNullOrEmpty(cellReference))
			{
				return "1";
			}
			if (this.ErrorStrings.Contains(cellReference))
				return cellReference;
			string cRef = string.Empty;
			// The text must be a cell reference, a named range or a known sheet name; anything
			// else gives ErrorStrings[0].
			if (!IsCellReference(cellReference) && !TryGetNamedRange(cellReference, out cRef) && !SortedSheetNames.Contains(cellReference))
			{
				if (RethrowLibraryComputationExceptions)
					throw new ArgumentException(FormulaErrorStrings[cannot_parse]);
				return this.ErrorStrings[0].ToString();
			}
			var gridSheetFamily = GetSheetFamilyItem(grid);
			string sheetToken = GetSheetTokenFromReference(cellReference);
			int sheet = 0;
			// A plain reference with no sheet token and no '!' refers to the current grid, whose
			// zero-based sheet ID is turned into a one-based number.
			if (string.IsNullOrEmpty(sheetToken) && !SortedSheetNames.Contains(cellReference))
			{
				if (!cellReference.Contains('!'.ToString()))
				{
					sheet = GetSheetID(grid) + 1;
					return sheet.ToString();
				}
			}            
			if (sheetToken.Length > 0)
			{
				// Every '!' is stripped from the token and the digits left are parsed as the
				// zero-based sheet ID, so a token holding 0 gives 1.
				sheet = int.Parse(sheetToken.Replace('!'.ToString(), string.Empty)) + 1;
			}
			else
			{
				try
				{
					// A sheet name is mapped to its parent object, and the token entry holding
					// that same object supplies the grid whose ID is used. If no entry matches,
					// sheet stays 0.
					foreach (var obj in gridSheetFamily.TokenToParentObject)
					{
						if (gridSheetFamily.SheetNameToParentObject[cellReference].Equals(obj.Value))
						{
							var gridData = obj.Value as ICalcData;
							sheet = GetSheetID(gridData) + 1;
							break;
						}
					}
				}
				catch (Exception)
				{
					// A failed lookup sets ExceptionThrown and returns ErrorStrings[2] unless
					// rethrowing is on.
					this.ExceptionThrown = true;
					if (this.RethrowLibraryComputationExceptions)
						throw;
					return this.ErrorStrings[2].ToString();
				}
			}
			return sheet.ToString();
		}
		#endregion
		#region SHEETS
		/// <summary>
		/// Computes Sheets.
		/// </summary>
		/// <param name="argList">The list of args.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentException"></exception>
		public string ComputeSheets(string argList)
		{
			string[] param = SplitArgsPreservingQuotedCommas(argList);
			int noParameters = param.GetLength(0);
			string result = string.Empty;
			if (noParameters > 1)
			{
				
				if (RethrowLibraryComputationExceptions)
					throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);

				return this.FormulaErrorStrings[wrong_number_arguments];
			}
			int SheetNumber = 0;
			// Quote marks are removed and the text is upper-cased before it is matched.
			string cellReference = param[0].Replace(TIC, "").ToUpper();
			if (this.ErrorStrings.Contains(cellReference))
				return cellReference;
			string cRef = string.Empty;
			if (string.IsNullOrEmpty(cellReference))
			{
				// With no argument, the result is the number of entries in SortedSheetNames.
				return SortedSheetNames.Count.ToString();
			}
			// The same validity test as ComputeSheet: a cell reference, a named range or a known
			// sheet name.
			if (!IsCellReference(cellReference) && !TryGetNamedRange(cellReference, out cRef) && !SortedSheetNames.Contains(cellReference))
			{
				if (RethrowLibraryComputationExceptions)
					throw new ArgumentException(FormulaErrorStrings[cannot_parse]);
				return this.ErrorStrings[0].ToString();
			}
			try
			{
				string[] splitNames = SplitArguments(cellReference, '!');
				// The count comes from the pieces left after splitting at '!', using integer
				// division: three pieces give 1, five give 2, and text with no '!' gives 1.
				SheetNumber = splitNames.Length > 1 ? (splitNames.Length - 1) / 2 : 1;
			}
			catch (Exception)
			{
				this.ExceptionThrown = true;
				if (this.RethrowLibraryComputationExceptions)
					throw;
				return this.ErrorStrings[2].ToString();
			}
			return SheetNumber.ToString();
		}
		#endregion
	}
}
