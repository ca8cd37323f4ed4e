/*
 * Evaluates spreadsheet statistical functions (log-normal, percentile, rank, mode, Poisson and
 * others) from one argument string and returns the result as text. Each public method splits its
 * argument list with SplitArgsPreservingQuotedCommas, resolves each piece through GetValueFromArg,
 * turns blanks and booleans into numbers, then parses with the current culture. Range functions
 * first call AdjustRangeArg when the text has no parseArgumentSeparator, and they read numbers
 * through GetDoubleArray or GetCellsFromArgs. Many failure paths throw ArgumentException when
 * RethrowLibraryComputationExceptions is set; otherwise they return a FormulaErrorStrings message
 * or an ErrorStrings entry. ComputeQuartile builds a new argument string and passes it to
 * ComputePercentile.
 */
using Syncfusion.XlsIO;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Syncfusion.Calculate
{
    /// <summary>
    /// CalcEngine class which perform all the presets and operations for evaluating the formulas.
    /// </summary>
    public partial class CalcEngine: IDisposable
	{
		#region syncfusion formula methods

		#region Public Methods
		/// <summary>
		/// To Compute LOGNORMDIST function.
		/// </summary>
		/// <param name="argList">The Arguments that is to be calculated.</param>
		/// <returns>String representation of the Computed Formula.</returns>
		public string ComputeLognormdist(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int len = args.GetLength(0);
			// LOGNORMDIST needs exactly three arguments. An empty argList is rejected here too,
			// even though splitting it may still give one element.
			if (len != 3 || string.IsNullOrEmpty(argList))
			{
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
				}

				return FormulaErrorStrings[wrong_number_arguments];
			}

            // The whole list is checked as numbers first. Any result that matches an entry of
            // ErrorStrings becomes the formula result unchanged.
            string errorStringResult = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorStringResult))
                return errorStringResult;


            double xLog, k, o;
			double retValue = 0;
			// Each argument is replaced by the text that GetValueFromArg resolves for it, so the
			// blank and boolean coercion below works on resolved values rather than on the raw
			// argument text.
			for (int i = 0; i < len; i++)
				args[i] = GetValueFromArg(args[i]);

			// A blank value counts as 0. Boolean text becomes "1" or "0" through Convert.ToInt16,
			// so an x of TRUE is read as 1.
			args[0] = (string.IsNullOrEmpty(args[0])) ? "0" : args[0];
			bool tempValue;
			args[0] = (Boolean.TryParse(args[0], out tempValue)) ?
								Convert.ToInt16(tempValue).ToString() : args[0];
			args[1] = (string.IsNullOrEmpty(args[1])) ? "0" : args[1];
			args[1] = (Boolean.TryParse(args[1], out tempValue)) ?
								Convert.ToInt16(tempValue).ToString() : args[1];
			args[2] = (string.IsNullOrEmpty(args[2])) ? "0" : args[2];
			args[2] = (Boolean.TryParse(args[2], out tempValue)) ?
								Convert.ToInt16(tempValue).ToString() : args[2];

			// If the resolved first value still contains the argument separator, TIC characters
			// are removed, the text is split again, and only the first element's value is kept as
			// x.
			if (args[0].Contains(ParseArgumentSeparator.ToString()))
			{
				string[] tempAargs = SplitArgsPreservingQuotedCommas(args[0].Replace(this.TIC, string.Empty));
				args[0] = GetValueFromArg(tempAargs[0]);
			}
			// All three must parse with currency and float styles under the current culture. If
			// any parse fails, retValue stays 0 and "0" is returned.
			if (double.TryParse(args[0], NumberStyles.Currency | NumberStyles.Float |
				NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, null, out xLog) &&
				double.TryParse(args[1], NumberStyles.Currency | NumberStyles.Float |
				NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, null, out k) &&
				double.TryParse(args[2], NumberStyles.Currency | NumberStyles.Float |
				NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, null, out o))
			{
				// The logarithm below needs x greater than 0, and o must be positive. Either
				// failure gives ErrorStrings[4], or throws invalid_arg_value when rethrowing.
				if ((xLog <= 0) || (o <= 0))
				{
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_arg_value]);
					}

                    return ErrorStrings[4].ToString();
                }
				// normaldist is evaluated at ln(x) with k and o as its other arguments. For
				// example, x = 2.71828 gives ln(x) = 1, so the call is normaldist(1, k, o).
				retValue = normaldist(Math.Log(xLog), k, o);
			}
			return retValue.ToString();
		}

		/// <summary>
		/// To Compute LOGINV function.
		/// </summary>
		/// <param name="argList">The Arguments that is to be calculated.</param>
		/// <returns>String representation of the Computed Formula.</returns>
		public string ComputeLoginv(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int len = args.GetLength(0);
			// LOGINV takes the same three-argument shape as LOGNORMDIST, and it coerces blanks and
			// booleans the same way below.
			if (len != 3 || string.IsNullOrEmpty(argList))
			{
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
				}

				return FormulaErrorStrings[wrong_number_arguments];
			}

            string errorStringResult = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorStringResult))
                return errorStringResult;


            double p, k, o;
			double retValue = 0;

			for (int i = 0; i < len; i++)
				args[i] = GetValueFromArg(args[i]);

			args[0] = (string.IsNullOrEmpty(args[0])) ? "0" : args[0];
			bool tempValue;
			args[0] = (Boolean.TryParse(args[0], out tempValue)) ?
								Convert.ToInt16(tempValue).ToString() : args[0];
			args[1] = (string.IsNullOrEmpty(args[1])) ? "0" : args[1];
			args[1] = (Boolean.TryParse(args[1], out tempValue)) ?
								Convert.ToInt16(tempValue).ToString() : args[1];
			args[2] = (string.IsNullOrEmpty(args[2])) ? "0" : args[2];
			args[2] = (Boolean.TryParse(args[2], out tempValue)) ?
								Convert.ToInt16(tempValue).ToString() : args[2];

			if (double.TryParse(args[0], NumberStyles.Currency | NumberStyles.Float |
				NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, null, out p) &&
				double.TryParse(args[1], NumberStyles.Currency | NumberStyles.Float |
				NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, null, out k) &&
				double.TryParse(args[2], NumberStyles.Currency | NumberStyles.Float |
				NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, null, out o))
			{      
				// p must lie strictly between 0 and 1, and o must be positive. Values such as p =
				// 0 or p = 1 give ErrorStrings[4].
				if ((p <= 0) || (p >= 1) || (o <= 0))
				{
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_arg_value]);
					}

                    return ErrorStrings[4].ToString();
                }
                // normalinv gives a value on the log scale, and Math.Exp maps it back. For
                // example, a normalinv result of 0 gives 1.
                retValue = Math.Exp(normalinv(p, k, o));
            }
            else
            {
                // In this method a parse failure is reported as ErrorStrings[1] (or throws
                // bad_formula), rather than giving the 0 that ComputeLognormdist returns.
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[1].ToString();
            }

            return retValue.ToString();
		}

		/// <summary>
		/// To Compute MAXA function.
		/// </summary>
		/// <param name="range">The range on which the calculations has to be performed.</param>
		/// <returns>String representation of the Computed Formula.</returns>
		public string ComputeMaxa(string range)
		{
			// ddMax starts at double.MinValue as a "nothing seen yet" marker. If no value ever
			// updates it, the method returns "0" at the end.
			double ddMax = double.MinValue,db;
			if (!range.Contains(parseArgumentSeparator.ToString()))
			{
				// A lone argument with no separator is normalised by AdjustRangeArg before
				// splitting.
				AdjustRangeArg(ref range);
			}
			string sValue;
			string[] args = SplitArgsPreservingQuotedCommas(range);
			// This rejection needs range to be null or empty; the other two conditions only narrow
			// that case.
			if(args.Length==1 && !range.StartsWith(TIC)&&string.IsNullOrEmpty(range))
			{
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
				}

				return FormulaErrorStrings[wrong_number_arguments];
			}
			foreach (string cell in args)
			{

				// A colon marks a cell range whose cells are visited one by one. A range argument
				// starting with TIC is rejected with ErrorStrings[1].
				if (cell.IndexOf(':') > -1)
				{
					if (cell.StartsWith(TIC))
					{
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(FormulaErrorStrings[bad_formula]);
						}

                        return ErrorStrings[1].ToString();
                    }
                    foreach (string sRefCell in GetCellsFromArgs(cell))
                    {
						try
						{
							// Each cell's boolean becomes 1 or 0, so TRUE cells take part in the
							// maximum as 1.
							sValue =((GetValueFromArg(sRefCell)));
							bool tempValue;
							sValue = (Boolean.TryParse(sValue, out tempValue)) ?
								Convert.ToInt16(tempValue).ToString() : sValue;
						}
						catch (Exception e)
						{
							// ExceptionThrown is set, then the stored LibraryComputationException
							// is rethrown when rethrowing is on and one exists. Otherwise the
							// exception message becomes the formula result.
							this.ExceptionThrown = true;
							if (this.rethrowLibraryComputationExceptions && this.LibraryComputationException != null)
								throw this.LibraryComputationException;
							else
								return e.Message;
						}

						// Empty cells are skipped, and error values in a cell are returned at
						// once. Text that fails to parse leaves db at 0, so cells {"abc", -5} give
						// a maximum of 0.
						if (sValue.Length > 0)
						{
							db = 0;
							if (ErrorStrings.Contains(sValue))
                                return sValue;
							double.TryParse(sValue, NumberStyles.Float | NumberStyles.Number | NumberStyles.AllowLeadingSign,
								 null, out db);

							ddMax = Math.Max(ddMax, db);
						}
                    }
				}
				else
				{
					try
					{
						// A direct argument that is empty counts as 0. A direct argument that
						// resolves to an empty string also becomes "0" below.
						if (!cell.StartsWith(TIC)&& string.IsNullOrEmpty(cell))
							sValue="0";
						else
						{
							sValue=GetValueFromArg(cell);
							bool tempValue;
							sValue = (Boolean.TryParse(sValue, out tempValue)) ?
								Convert.ToInt16(tempValue).ToString() : sValue;
							// An error value in a direct argument throws bad_formula when
							// rethrowing; otherwise it is returned as the result.
							if (ErrorStrings.Contains(sValue))
                            {
                                if (RethrowLibraryComputationExceptions)
                                {
                                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                                }
                                return sValue;
							}
							if (sValue == string.Empty)
								sValue = "0";
						}
					}
					catch (Exception e)
					{
						this.ExceptionThrown = true;
						if (this.rethrowLibraryComputationExceptions && this.LibraryComputationException != null)
							throw this.LibraryComputationException;
						else
							return e.Message;
					}

					if (sValue.Length > 0)
					{
						db = 0;
						// Numeric text updates the maximum. Non-numeric text starting with TIC
						// gives ErrorStrings[1]. Any other non-numeric text is ignored without
						// adding 0.
						if(double.TryParse(sValue, NumberStyles.Float | NumberStyles.Number | NumberStyles.AllowLeadingSign,
							 null, out db))
						ddMax = Math.Max(ddMax, db);
						else if (sValue.StartsWith(TIC))
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                            }
                            return ErrorStrings[1].ToString();
                        }
                    }
				}
			}
			// The marker check separates "no values" from a real maximum, and returns "0" for the
			// former.
			if (ddMax != double.MinValue)
			   return ddMax.ToString();
			else 
				return "0";
		}

		/// <summary>
		/// To Compute MEDIAN function.
		/// </summary>
		/// <param name="range">The range on which the calculations has to be performed.</param>
		/// <returns>String representation of the Computed Formula.</returns>
		public string ComputeMedian(string range)
		{
			if (!range.Contains(parseArgumentSeparator.ToString()))
			{
				AdjustRangeArg(ref range);
			}
			string[] args = SplitArgsPreservingQuotedCommas(range);
			// The empty check comes after the split and AdjustRangeArg, so an empty range reaches
			// both before it is rejected.
			if (string.IsNullOrEmpty(range))
			{
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
				}

				return FormulaErrorStrings[wrong_number_arguments];
			}

            // The range is validated as a whole before any numbers are read from it.
            string errorStringResult = FormulaErrorStringCheck(range, FormulaArgumentType.Range);
            if (ErrorStrings.Contains(errorStringResult))
                return errorStringResult;


			// GetDoubleArray collects the numbers, and sorting them in ascending order lets the
			// middle index select the median.
			double[] doubleArray = GetDoubleArray(range);
			Array.Sort(doubleArray);
			// For an odd count, the middle element is the result: {3,1,2} sorts to {1,2,3}, iValue
			// = 1, giving 2. For an even count, the two middle elements are averaged: {4,1,3,2}
			// gives iValue = 2 and (3 + 2) / 2 = 2.5.
			int iValue = doubleArray.GetLength(0) / 2;
			string value = string.Empty;
			if (doubleArray.GetLength(0) % 2 == 1)
			{
				value = doubleArray[iValue].ToString();
			}
			else
			{
				value = (((doubleArray[iValue] + doubleArray[iValue - 1]) / 2)).ToString();
			}
            return value;
		}

		/// <summary>
		/// To Compute MINA function.
		/// </summary>
		/// <param name="range">The range on which the calculations has to be performed.</param>
		/// <returns>String representation of the Computed Formula.</returns>
		public string ComputeMina(string range)
		{
			// ddMin starts at double.MaxValue as a "nothing seen yet" marker, mirroring
			// ComputeMaxa.
			double ddMin = double.MaxValue, db;
			if (!range.Contains(parseArgumentSeparator.ToString()))
			{
				AdjustRangeArg(ref range);
			}
			string sValue;
			string[] args = SplitArgsPreservingQuotedCommas(range);
			// The range is also split on ';' to detect semicolon-separated groups, which take
			// their own path below.
			string[] customargs = SplitArguments(range, ';');
			if (string.IsNullOrEmpty(range))
			{
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
				}

				return FormulaErrorStrings[wrong_number_arguments];
			}
			// With more than one ';' group, each group is split again and every non-empty value is
			// folded into the minimum. Booleans count as 1 or 0, and unparsable text counts as 0.
			// If any value was seen, the minimum is returned here; otherwise processing falls
			// through to the normal path.
			if (customargs.Length > 1)
			{
				foreach (string custom in customargs)
				{
					string[] cArgs = SplitArgsPreservingQuotedCommas(custom);
					foreach (string range1 in cArgs)
					{
						string value = GetValueFromArg(range1);
						if (value.Length > 0)
						{
							if (ErrorStrings.Contains(value))
								return value;
							bool tempValue;
							value = (Boolean.TryParse(value, out tempValue)) ?
								Convert.ToInt16(tempValue).ToString() : value;
							double.TryParse(value, NumberStyles.Float | NumberStyles.Number | NumberStyles.AllowLeadingSign,
								   null, out db);
							ddMin = Math.Min(ddMin, db);
						}
					}
				}
				if (ddMin != double.MaxValue)
					return ddMin.ToString();
			}
			// The normal path mirrors ComputeMaxa: colon ranges are expanded cell by cell, direct
			// arguments are resolved one by one, and Math.Min replaces Math.Max.
			foreach (string cell in args)
			{

				if (cell.IndexOf(':') > -1)
				{
					if (cell.StartsWith(TIC))
					{
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(FormulaErrorStrings[bad_formula]);
						}

                        return ErrorStrings[1].ToString();
                    }				
					foreach (string RefCell in GetCellsFromArgs(cell))
					{
						try
						{
							sValue =(GetValueFromArg(RefCell));
							bool tempValue;
							sValue = (Boolean.TryParse(sValue, out tempValue)) ?
								Convert.ToInt16(tempValue).ToString() : sValue;
						}
						catch (Exception e)
						{
							this.ExceptionThrown = true;
							if (this.rethrowLibraryComputationExceptions && this.LibraryComputationException != null)
								throw this.LibraryComputationException;
							else
								return e.Message;
						}

						if (sValue.Length > 0)
						{
							db = 0;
							if (ErrorStrings.Contains(sValue))
								return sValue;
							double.TryParse(sValue, NumberStyles.Float | NumberStyles.Number | NumberStyles.AllowLeadingSign,
								 null, out db);

							ddMin = Math.Min(ddMin, db);
						}
					}
				}
				else
				{
					try
					{
						if (!cell.StartsWith(TIC) && string.IsNullOrEmpty(cell))
							sValue = "0";
						else
						{
							sValue = GetValueFromArg(cell);
							bool tempValue;
							sValue = (Boolean.TryParse(sValue, out tempValue)) ?
								Convert.ToInt16(tempValue).ToString() : sValue;
							if (sValue == string.Empty)
								sValue = "0";
						}
					}
					catch (Exception e)
					{
						this.ExceptionThrown = true;
						if (this.rethrowLibraryComputationExceptions && this.LibraryComputationException != null)
							throw this.LibraryComputationException;
						else
							return e.Message;
					}

					if (sValue.Length > 0)
					{
						db = 0;
						// Unlike ComputeMaxa, an error value in a direct argument is returned
						// as-is here, even when rethrowing is on.
						if (ErrorStrings.Contains(sValue))
							return sValue;
						if(double.TryParse(sValue, NumberStyles.Float | NumberStyles.Number | NumberStyles.AllowLeadingSign,
							 null, out db))
						  ddMin = Math.Min(ddMin, db); 
						else if (sValue.StartsWith(TIC))
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                            }
                            return ErrorStrings[1].ToString();
                        }
                    }
				}
			}
			if (ddMin != double.MaxValue)
			   return ddMin.ToString();
			else 
				return "0";
		}

		/// <summary>
		/// To Compute MODEFUNCTION function.
		/// </summary>
		/// <param name="range">The range on which the calculations has to be performed.</param>
		/// <returns>String representation of the Computed Formula.</returns>
		public string ComputeMode(string range)
		{
			// temp keeps the original order of the values, which is later used to break ties
			// between equally frequent values.
			double[] doubleArray =GetDoubleArray(range);
			double[] temp=doubleArray.Clone() as double[];
			int count = doubleArray.GetLength(0);
			// With zero or one value there can be no repeat, so "#N/A" is returned.
			if (count <= 1)
			{
				return "#N/A";
			}

			Array.Sort(doubleArray);
			List<object> values = new List<object>();
			// After sorting, equal values sit next to each other. m counts the repeats in the
			// current run (a run of three equal values gives m = 2). groupSize is the best m so
			// far, and values holds every value that reached it.
			double lastValue = double.NaN;
			int groupSize = 0;
			int m = 0;

			for (int i = 1; i < count; i++)
			{
				if (doubleArray[i] == doubleArray[i - 1])
				{
					m++;
					continue;
				}
				else
				{
					// When a run ends, a longer run replaces the candidates and an equally long
					// run is added to them. m then resets for the next run.
					if (m > groupSize)
					{
						groupSize = m;
						lastValue = doubleArray[i - 1];
						values.Clear();
						values.Add(lastValue);
					}
					else if (m == groupSize)
						values.Add(doubleArray[i - 1]);

					m = 0;
				}
			}
			// The last run has no following element to end it inside the loop, so it is judged
			// here.
			if (m > groupSize)
			{
				groupSize = m;
				lastValue = doubleArray[count - 1];
				values.Clear();
				values.Add(lastValue);
			}

			// groupSize of 0 means no value repeats, which falls through to "#N/A".
			if (groupSize > 0)
			{
				if (m == groupSize)
				{
					values.Add(doubleArray[count - 1]);
				}
				// Ties go to the candidate that appears first in the original order. For
				// {2,5,5,2}, the sorted runs give candidates {2,5}, and 2 is returned because it
				// comes first in temp.
				if(values.Count>1)
				{
					foreach (double value in temp)
					{
						if(values.IndexOf(value)>-1)
						{
							lastValue=value;
							break;
						}
					}
				}
				return lastValue.ToString();
			}

			return "#N/A";
		}

		/// <summary>
		/// To Compute NEGBINOMDIST function.
		/// </summary>
		/// <param name="argList">The Arguments that is to be calculated.</param>
		/// <returns>String representation of the Computed Formula.</returns>
		public string ComputeNegbinomdist(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int len = args.GetLength(0);
			// Only the argument count is checked; this method returns its error message without
			// ever throwing.
			if (len != 3)
			{
				return FormulaErrorStrings[wrong_number_arguments];
			}


            double x, r, p;
			double retValue = 0;
			for (int i = 0; i < len; i++)
				args[i] = GetValueFromArg(args[i]);

			// If any argument fails to parse, the method returns 0. x and r are truncated to
			// integers before the density is computed.
			if (double.TryParse(args[0], NumberStyles.Currency | NumberStyles.Float |
				NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, null, out x) &&
				double.TryParse(args[1], NumberStyles.Currency | NumberStyles.Float |
				NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, null, out r) &&
				double.TryParse(args[2], NumberStyles.Currency | NumberStyles.Float |
				NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, null, out p))
			{
				retValue = negbinomdensity((int)x, (int)r, p);
			}

			return retValue.ToString();
		}

		/// <summary>
		/// Computes comb(successes − 1, failures + successes − 1) · p^successes · (1 − p)^failures.
		/// For example, failures 1, successes 2 and p 0.5 give comb(1, 2) · 0.25 · 0.5.
		/// </summary>
		private double negbinomdensity(int failures, int successes, double p)
		{
			return comb(successes - 1, failures + successes - 1) * Math.Pow(p, successes) *
				Math.Pow(1 - p, failures);
		}

		/// <summary>
		/// To Compute PEARSON function.
		/// </summary>
		/// <param name="range">The range on which the calculations has to be performed.</param>
		/// <returns>String representation of the Computed Formula.</returns>
		public string ComputePearson(string range)
		{
			if (!range.Contains(parseArgumentSeparator.ToString()))
			{
				AdjustRangeArg(ref range);
			}
			string[] args = SplitArgsPreservingQuotedCommas(range);
            int len = args.GetLength(0);
			// PEARSON needs exactly two arguments, one for each array.
			if (len != 2 || string.IsNullOrEmpty(range))
			{
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
				}

				return FormulaErrorStrings[wrong_number_arguments];
			}

            string errorStringResult = FormulaErrorStringCheck(range, FormulaArgumentType.Range);
            if (ErrorStrings.Contains(errorStringResult))
                return errorStringResult;


            bool result;
            // A non-range argument that resolves to empty text is rejected, and so is either
            // argument resolving to boolean text.
            if ((!IsRange(args[0]) && string.IsNullOrEmpty(GetValueFromArg(args[0]))) ||
				(!IsRange(args[1]) && string.IsNullOrEmpty(GetValueFromArg(args[1]))) ||
				 Boolean.TryParse(GetValueFromArg(args[0]), out result) || Boolean.TryParse(GetValueFromArg(args[1]), out result))
			{
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
				}
				return ErrorStrings[1].ToString();
			}
			double[] x = GetDoubleArray(args[0]); 
			double[] y = GetDoubleArray(args[1]);
			int cntArr = y.GetLength(0);
			// Both arrays must be non-empty and the same length; otherwise the result is
			// ErrorStrings[0].
			if (cntArr <= 0 || cntArr != x.GetLength(0))
			{
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }

                return ErrorStrings[0].ToString();
			}
			// pearson receives y first and then x, along with the shared count.
			string strResult = (pearson(y, x, cntArr)).ToString();
			// If ComputeIsErr reports the computed text as an error value, ErrorStrings[3] is
			// returned instead.
			if(ComputeIsErr(strResult)==TRUEVALUESTR)
			{
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
				}

				return ErrorStrings[3].ToString();
			}
			return strResult;

		}

		/// <summary>
		/// To Compute PERCENTILE function.
		/// </summary>
		/// <param name="range">The range on which the calculations has to be performed.</param>
		/// <returns>String representation of the Computed Formula.</returns>
		public string ComputePercentile(string range)
		{
			if (!range.Contains(parseArgumentSeparator.ToString()))
			{
				AdjustRangeArg(ref range);
			}			string[] args = SplitArgsPreservingQuotedCommas(range);
            int len = args.GetLength(0);
            double[] percentileVals;
            List<double> percentileValues = new List<double>();
			// PERCENTILE needs exactly two arguments: the values and the fraction k.
			if (len != 2 || string.IsNullOrEmpty(range))
			{
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
				}
				return FormulaErrorStrings[wrong_number_arguments];
			}
            double k,index,n;
			string value;
			// For a colon range, each cell's value has TIC removed and is parsed with
			// NumberStyles.Number. Cells that do not parse, such as blanks and text, are left out.
			if (args[0].Contains(":"))
			{
				foreach (string iSearch in GetCellsFromArgs(args[0]))
				{
					double firstValue = 0;
                    string ref_value = GetValueFromArg(iSearch);
                    if (double.TryParse(ref_value.Replace(this.TIC, ""), NumberStyles.Number, null, out firstValue))
                    {
                        percentileValues.Add(firstValue);
                    }
				}
			}
			else
			{
				// For a non-range first argument, the first argument is checked as text and the
				// second as numbers. Empty or boolean values then give ErrorStrings[4].
				string text = FormulaErrorStringCheck(args[0], FormulaArgumentType.Text);
				if (ErrorStrings.Contains(text))
					return text;
				string fstCell=FormulaErrorStringCheck(args[1], FormulaArgumentType.Numbers);
				if (ErrorStrings.Contains(fstCell))
					return fstCell;

                bool double_value;
                if (string.IsNullOrEmpty(GetValueFromArg(args[0])) ||
	                 string.IsNullOrEmpty(GetValueFromArg(args[1])) ||
	                 Boolean.TryParse(GetValueFromArg(args[0]), out double_value) || Boolean.TryParse(GetValueFromArg(args[1]), out double_value))
				{
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
					}

					return ErrorStrings[4].ToString();
				}
                percentileVals = GetDoubleArray(args[0]);
                percentileValues = new List<double>(percentileVals);
            }
            // The fraction must be between 0 and 1 inclusive, or the invalid_arguments message is
            // returned without throwing. If it fails to parse, val stays 0.
            value = GetValueFromArg(args[1]);
			double val;
            if (double.TryParse(value, NumberStyles.Currency | NumberStyles.Float |
				NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, null, out val))
            {
                if (val < 0 || val > 1)
                {
                    return FormulaErrorStrings[invalid_arguments];
                }
            }
            percentileValues.Sort();
            n = percentileValues.Count;
            // With no numbers collected there is nothing to interpolate between, so
            // ErrorStrings[4] is returned.
            if (n == 0)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_arg_value]);
                }
                return ErrorStrings[4].ToString();
            }
            // Sorted values are treated as evenly spaced points on [0,1], 1/(n−1) apart. With n =
            // 1 the spacing is infinite, the loop never runs, and the single value is returned.
            index = 1 / (n - 1);
            k = percentileValues[(int)n - 1];
            // The loop finds the first gap whose upper end is past val, then interpolates linearly
            // inside it. For {10,20,30,40} and val 0.4, the spacing is 1/3, i = 1 is chosen, the
            // position in the gap is (0.4 − 1/3)·3 = 0.2, and k = 20 + 0.2·10 = 22. A val of 1
            // matches no gap, so k stays at the maximum, 40.
            for (int i = 0; i < (int)n - 1; i++)
            {
                if ((i + 1) * index > val)
                {
                    val = (val - i * index) / index;
                    k = percentileValues[i] + val * (percentileValues[i + 1] - percentileValues[i]);
                    break;
                }
            }
			return k.ToString();
		}

		/// <summary>
		/// Uses the same interpolation as ComputePercentile, but gathers numbers from every
		/// colon-range argument and takes the fraction from the non-range arguments. It skips the
		/// argument-count checks and never throws.
		/// </summary>
		internal string ComputeContionalFomattingPercentile(string range)
		{
			if (!range.Contains(parseArgumentSeparator.ToString()))
			{
				AdjustRangeArg(ref range);
			}
			string[] args = SplitArgsPreservingQuotedCommas(range);
			int len = args.GetLength(0);
			List<double> percentileValues = new List<double>();
			double val = 0;
			for (int i = 0; i < len; i++)
			{
				if (args[i].Contains(":"))
				{
					foreach (string iSearch in GetCellsFromArgs(args[i]))
					{
						double firstValue = 0;
						string ref_value = GetValueFromArg(iSearch);
						// Cells that do not parse as numbers, including blanks and text, are left
						// out of this list.
						if (double.TryParse(ref_value.Replace(this.TIC, ""), NumberStyles.Number, null, out firstValue))
						{
							percentileValues.Add(firstValue);
						}
					}
				}
				else
				{
					string value = GetValueFromArg(args[i]);
					// Each non-range argument is parsed into val, so the last one decides the
					// fraction. One that fails to parse leaves val at 0, which selects the
					// smallest value.
					if (!double.TryParse(value, NumberStyles.Currency | NumberStyles.Float |
						NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, null, out val))
					{
						if (val < 0 || val > 1)
						{
							return FormulaErrorStrings[invalid_arguments];
						}
					}
				}
			}

			int count = percentileValues.Count;
			// Without any numeric cells there is no percentile to compute, so ErrorStrings[4] is
			// returned.
			if (count == 0)
			{
				return ErrorStrings[4].ToString();
			}
			percentileValues.Sort();
			// Here the 1d literal forces floating-point division before the same gap search as
			// ComputePercentile.
			double index = 1d / (count - 1);
			double k = percentileValues[count - 1];
			for (int l = 0; l < count - 1; l++)
			{
				if ((l + 1) * index > val)
				{
					val = (val - l * index) / index;
					k = percentileValues[l] + val * (percentileValues[l + 1] - percentileValues[l]);
					break;
				}
			}
			return k.ToString();
		}
		/// <summary>
		/// To Compute PERCENTRANK function.
		/// </summary>
		/// <param name="range">The range on which the calculations has to be performed.</param>
		/// <returns>String representation of the Computed Formula.</returns>
		public string ComputePercentrank(string range)
		{
			if (!range.Contains(parseArgumentSeparator.ToString()))
			{
				AdjustRangeArg(ref range);
			}
			string[] args = SplitArgsPreservingQuotedCommas(range);
            int len = args.GetLength(0);
			// PERCENTRANK takes the values and x, plus an optional number of significant digits.
			if ((len != 2 && len != 3) || string.IsNullOrEmpty(range))
			{
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
				}

				return FormulaErrorStrings[wrong_number_arguments];
			}
            string errorStringResult = FormulaErrorStringCheck(args[0], FormulaArgumentType.Range);
            if (ErrorStrings.Contains(errorStringResult))
                return errorStringResult;

            string errorStringResult1 = FormulaErrorStringCheck(args[1], FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorStringResult1))
                return errorStringResult1;

            double x;
			// sd defaults to 3 and later controls how many decimal places the result shows.
			double sd = 3;
			string value=GetValueFromArg(args[1]);
			// A blank x counts as 0. If it fails to parse, x is 0 as well.
			value=(string.IsNullOrEmpty(value))?"0":value;
			double.TryParse(value, NumberStyles.Currency | NumberStyles.Float |
					   NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, null, out x);
			if (len == 3)
			{
                string errorStringResult11 = FormulaErrorStringCheck(args[2], FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(errorStringResult11))
                    return errorStringResult11;

                value = GetValueFromArg(args[2]);
                value=(string.IsNullOrEmpty(value))?"0":value;
				// The digit count is parsed as an integer, and text that fails to parse gives 0. A
				// count below 1 with a positive x gives ErrorStrings[4].
				double.TryParse(value,
				NumberStyles.Integer, null, out sd);
				if (sd < 1 && x > 0)
				{
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
					}
					return ErrorStrings[4].ToString();
				}
			}
			double[] x1 = GetDoubleArray(args[0]); 
			int m = x1.GetLength(0);
			Array.Sort(x1);
			// djx stays 1 when no value is greater than x, which includes x equal to the largest
			// value.
			double djx = 1.0f;
			// The loop finds the first sorted position i whose value exceeds x, and starts from
			// the rank (i − 1)/(m − 1) of the previous position. Because x1[i] > x at that point,
			// the inner count k2 stays 0.
			for (int i = 0; i < m; i++)
			{
				if (x1[i] <= x)
					continue;
				int k2 = 0;
				for (; (k2 + i) < m && x1[k2 + i] == x; k2++)
				{
				}
				djx = (i - 1) / (double)(i + m - i - k2 - 1);
				// If the previous value equals x, that rank is exact. If i is 0 (x below every
				// value), djx becomes negative and is rejected after the loop.
				if (i <= 0 || !(x1[i - 1] < x))
					break;
				// Otherwise the rank is interpolated between (i − 1)/(m − 1) and i/(m − 1). For
				// {1,2,3,4,5} and x = 2.5, i = 2, the start is 0.25, f2 = 0.5, and djx = 0.5 +
				// (0.25 − 0.5)·(1 − 0.5) = 0.375.
				double f2 = i / (double)(m - 1);
				djx = f2 + (djx - f2) *
					(1 - (x - x1[i - 1]) /
					(x1[i] - x1[i - 1]));
				break;
			}
			// A negative rank means x lies below the smallest value, which gives ErrorStrings[0].
			if (djx < 0)
			{
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }

                return ErrorStrings[0].ToString();
			}
			// The format "0." followed by sd '#' characters shows up to sd decimals, so with sd 3
			// a rank of 0.375 prints as "0.375" and 1/3 prints as "0.333".
			string sdFormat ="0." + new string('#', (int)sd);
            return djx.ToString(sdFormat);
		}

		/// <summary>
		/// To Compute PERMUT function.
		/// </summary>
		/// <param name="argList">The Arguments that is to be calculated.</param>
		/// <returns>String representation of the Computed Formula.</returns>
		public string ComputePermut(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int len = args.GetLength(0);
			// PERMUT needs exactly two arguments: n and k.
			if (len != 2 || string.IsNullOrEmpty(argList))
			{
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
				}

				return FormulaErrorStrings[wrong_number_arguments];
			}

            string errorStringResult = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorStringResult))
                return errorStringResult;

            double n, k;
			double retValue = 0;
			args[0] = GetValueFromArg(args[0]);
			args[1] = GetValueFromArg(args[1]);
			args[0] = string.IsNullOrEmpty(args[0])?"0":args[0];
			bool tempValue;
			args[0] = (Boolean.TryParse(args[0], out tempValue)) ?
								Convert.ToInt16(tempValue).ToString() : args[0];
			args[1] = string.IsNullOrEmpty(args[1])?"0":args[1];
			args[1] = (Boolean.TryParse(args[1], out tempValue)) ?
								Convert.ToInt16(tempValue).ToString() : args[1];
			if (double.TryParse(args[0], NumberStyles.Currency | NumberStyles.Float |
				NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, null, out n) &&
				double.TryParse(args[1], NumberStyles.Currency | NumberStyles.Float |
				NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, null, out k))
			{
				// A negative k is rejected, as is a k greater than a non-zero n, or a non-positive
				// n paired with a non-zero k. These cases give ErrorStrings[4].
				if ((n <= 0 && k != 0) || (k < 0 || (n < k && n != 0 && k != 0)))
				{
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
					}
					return ErrorStrings[4].ToString();
				}
				else
				{
					// Adding 0.1 before truncating makes values like 2.9999 count as 3. The loop
					// multiplies the k integers ending at n, which is n!/(n−k)!. For example, n =
					// 5 and k = 2 give 4·5 = 20, and k = 0 gives the empty product 1.
					int nMin =(int)(k+0.1);
					int nMax=(int)(n+0.1);
					double ndValue=1;
					for( int i=nMax-nMin+1;i<=nMax;i++)
						ndValue*=i;
					retValue =ndValue;

				}
			}
            else
            {
                // If either value fails to parse, the invalid_arguments message is returned
                // without throwing.
                return FormulaErrorStrings[invalid_arguments];
            }

			return retValue.ToString();			
		}

		/// <summary>
		/// To Compute POISSON function.
		/// </summary>
		/// <param name="argList">The Arguments that is to be calculated.</param>
		/// <returns>String representation of the Computed Formula.</returns>
		public string ComputePoisson(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int len = args.GetLength(0);
			if (len != 3 || string.IsNullOrEmpty(argList))
			{
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
				}
				return FormulaErrorStrings[wrong_number_arguments];
			}

            string errorStringResult = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorStringResult))
                return errorStringResult;


            double x, df;
			double retValue = 0;
			double expMeanValue = 0;
			// Each argument is resolved, blank becomes "0", and boolean text becomes 1 or 0. The
			// boolean test calls GetValueFromArg again on the value that was already resolved.
			for (int i = 0; i < len; i++)
            {
                args[i] = GetValueFromArg(args[i]);
				args[i] = string.IsNullOrEmpty(args[i])?"0":args[i];
				bool tempValue;
				args[i] = (Boolean.TryParse(GetValueFromArg(args[i]), out tempValue)) ?
								Convert.ToInt16(tempValue).ToString() : args[i];
            }
			if (double.TryParse(args[0], NumberStyles.Currency | NumberStyles.Float |
				NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, null, out x) &&
				double.TryParse(args[1], NumberStyles.Currency | NumberStyles.Float |
				NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, null, out expMeanValue) &&
				double.TryParse(args[2], NumberStyles.Currency | NumberStyles.Float |
				NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, null, out df))
			{
				// A negative x or a negative mean gives ErrorStrings[4]. x is then truncated to an
				// integer count.
				if (x < 0 || expMeanValue < 0)
				{
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
					}
					return ErrorStrings[4].ToString();
				}
				int fct = (int)x;
				// A zero third argument gives the single-point probability e^−λ·λ^x / x!. For λ =
				// 2 and x = 1 this is e^−2·2 ≈ 0.271.
				if (df == 0)
				{
					double res = 1;
					for (int i = 2; i <= fct; i++)
						res *= i;
					retValue = Math.Exp(-expMeanValue) * Math.Pow(expMeanValue, fct) / (res);
				}
				else
				{
					// Any other third argument gives the cumulative sum of λ^i / i! for i from 0
					// to x, times e^−λ. The factorial and power are updated incrementally. For λ =
					// 2 and x = 1, the sum is 1 + 2 = 3, giving e^−2·3 ≈ 0.406.
					double res1 = 1;
					retValue = 0;
					double xi = 1;
					for (int i = 0; i <= fct; i++)
					{
						retValue = retValue + xi / res1;
						res1 = res1 * (i + 1);
						xi = xi * expMeanValue;
					}
					retValue = Math.Exp(-expMeanValue) * retValue;
				}
			}

			return retValue.ToString();
		}

		/// <summary>
		/// To Compute PROB function.
		/// </summary>
		/// <param name="range">The range on which the calculations has to be performed.</param>
		/// <returns>String representation of the Computed Formula.</returns>
		public string ComputeProb(string range)
		{
			if (!range.Contains(parseArgumentSeparator.ToString()))
			{
				AdjustRangeArg(ref range);
			}

			string[] args = SplitArgsPreservingQuotedCommas(range);
            int len = args.GetLength(0);
			double lowerLimit;
			double upperLimit;
			// PROB takes the x values, their probabilities, a lower limit and an optional upper
			// limit.
			if ((len != 3 && len != 4) || string.IsNullOrEmpty(range))
			{
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
				}

				return FormulaErrorStrings[wrong_number_arguments];
			}
			// The first two arguments are validated as ranges, and any limits present are
			// validated as numbers.
			for (int i = 0; i < 2; i++)
			{
                string errorStringResult = FormulaErrorStringCheck(args[i], FormulaArgumentType.Range);
                if (ErrorStrings.Contains(errorStringResult))
                    return errorStringResult;
            }

            for (int i = 2; i <= 3; i++)
			{
				if (i <= len - 1)
				{
                    string errorStringResult = FormulaErrorStringCheck(args[i], FormulaArgumentType.Numbers);
                    if (ErrorStrings.Contains(errorStringResult))
                        return errorStringResult;

                }
			}

			string value=GetValueFromArg(args[2]);
			value= (string.IsNullOrEmpty(value))?"0":value;
			bool tempValue;
			value=(Boolean.TryParse(value, out tempValue)) ?
								Convert.ToInt16(tempValue).ToString() : value;
			lowerLimit = 0;
			double.TryParse(value, NumberStyles.Currency | NumberStyles.Float |
					NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, null, out lowerLimit);
			// Without a fourth argument, upperLimit equals lowerLimit, so only x values exactly
			// equal to the lower limit are counted.
			upperLimit = lowerLimit;
			if (len == 4)
			{
				value=GetValueFromArg(args[3]);
				value=(string.IsNullOrEmpty(value))?"0":value;
				value=(Boolean.TryParse(value, out tempValue)) ?
								Convert.ToInt16(tempValue).ToString() : value;
				double.TryParse(value, NumberStyles.Currency | NumberStyles.Float |
					NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, null, out upperLimit);
			}
			double[] pbArg=GetDoubleArray(args[1]);
			double[] xArg=GetDoubleArray(args[0]);
			int m = xArg.GetLength(0);
			// Each x value needs a matching probability, so the two lengths must agree or
			// ErrorStrings[0] is returned.
			if (m != pbArg.GetLength(0))
			{
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
				}
				return ErrorStrings[0].ToString();
			}
			double ddRetValue = 0,dX;
			// Probabilities are summed for x values inside the inclusive limits. With x {1,2,3}
			// and p {0.2,0.3,0.5}, a lower limit of 2 alone gives 0.3, and limits 2 to 3 give 0.8.
			for (int i = 0; i < m; i++)
			{
				dX = xArg[i];
				if (dX >= lowerLimit && dX <= upperLimit)
					ddRetValue += pbArg[i];
			}
			return ddRetValue.ToString();
		}

		/// <summary>
		/// To Compute QUARTILE function.
		/// </summary>
		/// <param name="range">The range on which the calculations has to be performed.</param>
		/// <returns>String representation of the Computed Formula.</returns>
		public string ComputeQuartile(string range)
		{
			if (!range.Contains(parseArgumentSeparator.ToString()))
			{
				AdjustRangeArg(ref range);
			}
			string[] args = SplitArgsPreservingQuotedCommas(range);
            int len = args.GetLength(0);
			// QUARTILE needs the values and the quartile number.
			if (len != 2 || string.IsNullOrEmpty(range))
			{
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
				}

				return FormulaErrorStrings[wrong_number_arguments];
			}

            string errorStringResult = FormulaErrorStringCheck(args[0], FormulaArgumentType.Range);
            if (ErrorStrings.Contains(errorStringResult))
                return errorStringResult;

            string errorStringResult1 = FormulaErrorStringCheck(args[1], FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorStringResult1))
                return errorStringResult1;

            bool result;
            // A non-range argument that resolves to empty or boolean text gives ErrorStrings[4].
            if (((!IsRange(args[0]) &&
				(string.IsNullOrEmpty(GetValueFromArg(args[0])) ||
				 Boolean.TryParse(GetValueFromArg(args[0]), out result))) ||
				((!IsRange(args[1])) &&
				(string.IsNullOrEmpty(GetValueFromArg(args[1])) ||
				 Boolean.TryParse(GetValueFromArg(args[1]), out result)))))
			{
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
				}
				return ErrorStrings[4].ToString();
			}
			double index;
			string value=GetValueFromArg(args[1]);
			// The quartile is parsed with NumberStyles.Integer, so text like "1.5" fails to parse.
			// Values 0 through 4 map to fractions 0, 0.25, 0.5, 0.75 and 1, and a new argument
			// string is passed to ComputePercentile, so quartile 1 becomes "range,0.25" with the
			// parse separator.
			if (double.TryParse(value, NumberStyles.Integer, 
				  null, out index) && index >= 0 && index <= 4)
			{
                return ComputePercentile(args[0] + ParseArgumentSeparator.ToString() + (index * 0.25).ToString());
			}
			else
			{
                // After a failed parse, index is 0, so that case reaches the invalid_arguments
                // message. A parsed value outside 0 to 4 gives ErrorStrings[4].
                if (index < 0 || index > 4)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                    }
                    return ErrorStrings[4].ToString();
				}
				else
				{
					return FormulaErrorStrings[invalid_arguments];
				}
			}

		}
		#endregion
		#endregion
	}
}
