/*
 * Evaluates spreadsheet financial functions for loans, depreciation, dollar-fraction prices, bond
 * duration and accrued interest. Each method takes the encoded argument list and returns its
 * result, or an error, as a string. Most methods follow one path: SplitArgsPreservingQuotedCommas
 * splits the list and the argument count is checked. FormulaErrorStringCheck then passes on any
 * error found in the arguments, GetValueFromArg resolves each argument, and double.TryParse reads
 * the values before the formula runs. Errors come back as entries of FormulaErrorStrings or
 * ErrorStrings, and on many of these paths rethrowLibraryComputationExceptions makes the method
 * throw ArgumentException instead. ComputePpmt reuses ComputeIpmt on the same list,
 * ComputeDuration and ComputeACCRINTM take day counts from ComputeDays360 and ComputeDays, and the
 * catch blocks set ExceptionThrown.
 */
using System;
using System.Linq;
using System.IO.Compression;
using Syncfusion.XlsIO;
using System.Globalization;
namespace Syncfusion.Calculate
{
	/// <summary>
	/// Represents a class defined for computing formula strings of functions.
	/// </summary>
	public partial class CalcEngine : IDisposable
	{
		#region Public Members
		/// <summary>
		/// Computes the PMT function on an argument list
		/// </summary>
		/// <param name="argList">Encoded formula string.</param>
		/// <returns>The evaluated value.</returns>
		public string ComputePmt(string argList)
		{
			string[] args = SplitArgsPreservingQuotedCommas(argList);

			// PMT takes rate, nper, pv and optional fv and type, so 3 to 5 arguments are accepted;
			// an empty argList is rejected as well.
			int iargCount = args.GetLength(0);

			if ((iargCount < 3 || iargCount > 5) || string.IsNullOrEmpty(argList))
			{
				if (this.rethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
				}

				return FormulaErrorStrings[this.wrong_number_arguments];
			}

			// FormulaErrorStringCheck scans the whole list; when it yields one of the
			// ErrorStrings, that string is returned unchanged before any parsing.
			string sError = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);

			if (this.ErrorStrings.Contains(sError))
			{
				return sError;
			}

			double dRate, dNper, dPv, dFv, dType;
			// fv and type default to 0 when their arguments are absent, so a 3-argument call is an
			// end-of-period payment with no future value.
			double dPmt = 0;
			dFv = 0;
			dType = 0;
			for (int i = 0; i < iargCount; i++)
			{
                // TIC marks are removed before the argument is resolved to its value.
                args[i] = GetValueFromArg(args[i].Replace(TIC, string.Empty));
                // An empty value counts as 0, so a blank cell acts as zero.
                args[i] = (string.IsNullOrEmpty(args[i]) ? "0" : args[i]);
                bool b;
				// bool.TryParse accepts TRUE or FALSE in any letter case; Convert.ToInt16 turns
				// them into "1" and "0" so they parse as numbers below.
				args[i] = (bool.TryParse(GetValueFromArg(args[i]), out b)) ? Convert.ToInt16(b).ToString() : args[i];
			}

			if (Double.TryParse(args[0], NumberStyles.Any, null, out dRate) &&
				Double.TryParse(args[1], NumberStyles.Any, null, out dNper) &&
				Double.TryParse(args[2], NumberStyles.Any, null, out dPv))
			{
				// The fourth argument is read only when present; otherwise dFv keeps its default
				// of 0.
				if (iargCount != 3)
				{
					if (!Double.TryParse(args[3], NumberStyles.Any, null, out dFv))
					{
						goto Invalid_Arguments;
					}
				}

				if (iargCount > 4)
				{
					if (!Double.TryParse(args[4], NumberStyles.Any, null, out dType))
					{
						goto Invalid_Arguments;
					}
				}

				// Zero periods would make both formulas below divide by zero, so this returns
				// ErrorStrings[4], or throws with the invalid_Math_argument message.
				if (dNper == 0)
				{
					if (this.rethrowLibraryComputationExceptions)
					{
						throw new ArgumentException(this.FormulaErrorStrings[this.invalid_Math_argument]);
					}

					return ErrorStrings[4].ToString();
				}
				// Type is reduced to 0 or 1. Any value whose magnitude exceeds 0.5 means payment
				// at the start of each period, so -1 and 2 become 1 while 0.3 becomes 0.
				if (Math.Abs(dType) > .5)
				{
					dType = 1;
				}
				else
				{
					dType = 0;
				}
				if (dRate == 0)
				{
					// With rate 0 the denominator reduces to 1 - (nper + 1) = -nper, giving -(fv +
					// pv) / nper; for pv 1200, nper 12 and fv 0 the payment is -100. The general
					// formula can't serve here because 1 - (1 + 0)^nper is 0.
					dPmt = (1 * (dFv + dPv)) / ((1 + dRate * dType) * (1 - (dNper + 1)));
				}
				else
				{
					double pwr = Math.Pow((1 + dRate), dNper);
					// pmt = rate * (fv + pv * (1+rate)^nper) / ((1 + rate*type) * (1 -
					// (1+rate)^nper)). For rate 0.1, nper 2 and pv 100: pwr is 1.21, the numerator
					// is 12.1 and the denominator is -0.21, so the payment is about -57.619. A
					// positive pv yields a negative payment.
					dPmt = (dRate * (dFv + dPv * pwr)) / ((1 + dRate * dType) * (1 - pwr));
				}
			}
			else
			{
				goto Invalid_Arguments;
			}
			// Success skips over the invalid-arguments block to the exit label.
			goto computePmt_Exit;
			// Reached when any present argument fails double.TryParse; it throws or returns the
			// invalid_arguments message.
			Invalid_Arguments:
			if (this.rethrowLibraryComputationExceptions)
			{
				throw new ArgumentException(this.FormulaErrorStrings[this.invalid_arguments]);
			}

			return FormulaErrorStrings[this.invalid_arguments];

			// The payment is returned as the current culture's default number text.
			computePmt_Exit:
			return dPmt.ToString();
		}

        /// <summary>
        /// Computes the PPMT function on an argument list
        /// </summary>
        /// <param name="argList">Encoded formula string.</param>
        /// <returns>The evaluated value.</returns>
        public string ComputePpmt(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int iargCount = args.GetLength(0);
            // PPMT takes rate, per, nper, pv and optional fv and type, so 4 to 6 arguments are
            // accepted; an empty argList is also rejected.
            if ((iargCount != 6 && iargCount != 5 && iargCount != 4) || string.IsNullOrEmpty(argList))
            {
                if (this.rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                }

                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            string sError = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);

            if (this.ErrorStrings.Contains(sError))
            {
                return sError;
            }

            double dRate, dPer, dNper, dPv, dFv, dType;
            dPv = 0;
            dFv = 0;
            dType = 0;
            double dPpmt = 0;
            for (int i = 0; i < iargCount; i++)
            {

                // Unlike ComputePmt, TIC marks are not stripped before GetValueFromArg here.
                args[i] = GetValueFromArg(args[i]);
                args[i] = (string.IsNullOrEmpty(args[i]) ? "0" : args[i]);
                bool b;
                args[i] = (bool.TryParse(GetValueFromArg(args[i]), out b)) ? Convert.ToInt16(b).ToString() : args[i];
            }

            if (Double.TryParse(args[0], NumberStyles.Any, null, out dRate) &&
                Double.TryParse(args[1], NumberStyles.Any, null, out dPer) &&
                Double.TryParse(args[2], NumberStyles.Any, null, out dNper) &&
                Double.TryParse(args[3], NumberStyles.Any, null, out dPv))
            {
                // Without a fifth argument fv is 0; type is read only when a sixth argument
                // exists.
                if (iargCount == 4)
                {
                    dFv = 0;
                }
                else
                {
                    if (!Double.TryParse(args[4], NumberStyles.Any, null, out dFv))
                    {
                        goto Invalid_Arguments_Ppmt;
                    }
                }
                if (iargCount > 5)
                {
                    if (!Double.TryParse(args[5], NumberStyles.Any, null, out dType))
                    {
                        goto Invalid_Arguments_Ppmt;
                    }
                }
                if (Math.Abs(dType) > .5)
                {
                    dType = 1;
                }
                else
                {
                    dType = 0;
                }
                // This is the total payment per period, using the same formulas as ComputePmt.
                double pwr = Math.Pow((1 + dRate), dNper);
                // With rate 0 the payment is -(fv + pv) / nper directly; otherwise the PMT formula
                // applies with the type already reduced to 0 or 1.
                double pmt = (dRate == 0) ? -(dFv + dPv) / dNper : (dRate * (dFv + dPv * pwr)) / ((1 + dRate * dType) * (1 - pwr));
                double ipmt = 0;
                // The interest part comes from ComputeIpmt run on the original, unresolved
                // argList, so the period argument reaches the result only through it. If that text
                // does not parse, TryParse leaves ipmt at 0 and the whole payment is returned.
                Double.TryParse(ComputeIpmt(argList), NumberStyles.Any, null, out ipmt);
                // Principal is the total payment less its interest part: a payment of -57.619 with
                // an interest part of -10 leaves -47.619.
                dPpmt = (pmt - ipmt);
            }
            else
            {
                goto Invalid_Arguments_Ppmt;
            }

            return dPpmt.ToString();
            // Parse failures here return the invalid_arguments message without throwing, whatever
            // rethrowLibraryComputationExceptions is set to.
            Invalid_Arguments_Ppmt:
            return FormulaErrorStrings[this.invalid_arguments];
        }
        /// <summary>
        /// Computes the PV function on an argument list
        /// </summary>
        /// <param name="argList">Encoded formula string.</param>
        /// <returns>The evaluated value.</returns>
        public string ComputePv(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int iargCount = args.GetLength(0);
            // PV takes rate, nper, pmt and optional fv and type, so 3 to 5 arguments are accepted.
            if ((iargCount != 5 && iargCount != 4 && iargCount !=3) || string.IsNullOrEmpty(argList))
            {
                if (this.rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                }

                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            string sError = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);

            if (this.ErrorStrings.Contains(sError))
            {
                return sError;
            }
			double dRate, dNper, dPmt, dFv, dType;
			dFv = 0;
			dType = 0;
			double dPv = 0;
			for (int i = 0; i < iargCount; i++)
			{
				// Each argument is resolved, blanks become "0" and booleans become "1" or "0", as
				// in ComputePmt but without stripping TIC first.
				args[i] = GetValueFromArg(args[i]);
				args[i] = (string.IsNullOrEmpty(args[i]) ? "0" : args[i]);
				bool b;
				args[i] = (bool.TryParse(GetValueFromArg(args[i]), out b)) ? Convert.ToInt16(b).ToString() : args[i];
			}

			if (Double.TryParse(args[0], NumberStyles.Any, null, out dRate) &&
				Double.TryParse(args[1], NumberStyles.Any, null, out dNper) &&
				Double.TryParse(args[2], NumberStyles.Any, null, out dPmt))
			{
				// fv defaults to 0 without a fourth argument; type is read only from a fifth.
				if (iargCount == 3)
				{
					dFv = 0;
				}
				else
				{
					if (!Double.TryParse(args[3], NumberStyles.Any, null, out dFv))
					{
						goto Invalid_Arguments;
					}
				}
				if (iargCount > 4)
				{
					if (!Double.TryParse(args[4], NumberStyles.Any, null, out dType))
					{
						goto Invalid_Arguments;
					}
				}


				// This compares the resolved text, so only an nper that is exactly "0" returns 0
				// early; that includes a blank or FALSE, already mapped to "0". A value such as
				// "0.0" goes on to the formula.
				if (args[1] == "0")
				{
					return "0";
				}
				// A zero payment with zero future value also gives a present value of 0; the
				// payment is again tested by its text.
				if (args[2] == "0" && dFv == 0)
				{
					return "0";
				}
				if (Math.Abs(dType) > .5)
				{
					dType = 1;
				}
				else
				{
					dType = 0;
				}
				if (dRate == 0)
				{
					// With rate 0 no discounting applies, so pv = -(pmt * nper + fv). For pmt
					// -100, nper 12 and fv 0 this gives 1200.
					dPv = -(dPmt * dNper + dFv);
				}
				else
				{
					double pwr = Math.Pow((1 + dRate), dNper);
					// Solves the PMT relation for pv: (pmt*(1+rate*type)*(1-pwr) - rate*fv) /
					// (rate*pwr). For rate 0.1, nper 2, pmt -57.619 and type 0, the numerator is
					// about 12.1 and the denominator 0.121, so pv is about 100, the reverse of the
					// ComputePmt example.
					dPv = (dPmt * (1 + dRate * dType) * (1 - pwr) - dRate * dFv) / (dRate * pwr);
				}
			}
			else
			{
				goto Invalid_Arguments;
			}
			goto computePv_Exit;
			// Parse failures return the invalid_arguments message; this path does not throw.
			Invalid_Arguments:
			return FormulaErrorStrings[this.invalid_arguments];

			computePv_Exit:
			return dPv.ToString();
		}

		/// <summary>
		/// Computes the EFFECT function on an argument list
		/// </summary>
		/// <param name="argList">Encoded formula string</param>
		/// <returns>The evaluated value.</returns>
		public string ComputeEffect(string argList)
		{
			string[] args = SplitArgsPreservingQuotedCommas(argList);
			int iargCount = args.GetLength(0);

			// EFFECT takes the nominal rate and the number of compounding periods per year. A
			// count of 0 passes the first test, but an empty argList is still rejected by the
			// second.
			if ((iargCount != 2 && iargCount != 0) || string.IsNullOrEmpty(argList))
			{
				if (this.rethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
				}

				return this.FormulaErrorStrings[this.wrong_number_arguments];
			}

			string sError = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);

			if (this.ErrorStrings.Contains(sError))
			{
				return sError;
			}

			double rate, npery;
			double eff = 0;
			// Both values are resolved while args keeps the raw text, which the checks below
			// inspect with IsCellReference and for TIC.
			string rt = GetValueFromArg(args[0]);
			string npr = GetValueFromArg(args[1]);
			string error = string.Empty;

			// A rate of zero or below is flagged only when the raw argument is a cell reference
			// that also contains TIC; in other cases the parsed rate is used as is.
			if (Double.TryParse(rt.Replace(TIC, string.Empty), NumberStyles.Any, null, out rate) && IsCellReference(args[0]) && args[0].Contains(TIC) && rate <= 0)
			{
				error = ErrorStrings[4].ToString();
			}

			if (Double.TryParse(npr.Replace(TIC, string.Empty), NumberStyles.Any, null, out npery))
			{
				// The period count must be above 0 unless the raw argument is a cell reference
				// containing TIC. A value that fails to parse is left at 0 by TryParse.
				if (!IsCellReference(args[1]) || !args[1].Contains(TIC))
				{
					if (npery <= 0)
					{
						error = ErrorStrings[4].ToString();
					}
				}
			}

			// Either flagged case throws a plain "invalid expression" exception when rethrowing,
			// and otherwise returns ErrorStrings[4].
			if (!string.IsNullOrEmpty(error))
			{
				if (this.rethrowLibraryComputationExceptions)
				{
					throw new ArgumentException("invalid expression");
				}

				return error;
			}
			else
			{
				// effective = (1 + rate/npery)^npery - 1, and npery is not truncated to a whole
				// number. For rate 0.12 and npery 12, 1.01^12 is about 1.126825030, so the result
				// is 0.12682503 after rounding to 9 decimal places.
				double temp = Math.Pow(1 + rate / npery, npery);
				eff = temp - 1;
				return Math.Round(eff, 9).ToString();
			}
		}
        /// <summary>
        /// Computes the RATE function on an argument list
        /// </summary>
        /// <param name="argList">Encoded formula string</param>
        /// <returns>The evaluated value.</returns>
        public string ComputeRate(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int iargCount = args.GetLength(0);
            // RATE takes nper, pmt, pv and optional fv, type and guess, so 3 to 6 arguments are
            // accepted. This method has no empty-list test, no error-string screen and no throw
            // statements.
            if (iargCount != 6 && iargCount != 5 && iargCount != 4 && iargCount != 3)
            {
                return FormulaErrorStrings[this.wrong_number_arguments];
            }
            double nper, pmt, pv, fv, type, guess;
            fv = 0;
            type = 0;
            // guess is the starting rate for the iteration below; it is 0.1 unless a sixth
            // argument supplies one.
            guess = .1;
            for (int i = 0; i < iargCount; i++)
            {
                // Arguments are only resolved here: blanks and booleans are not converted, so any
                // value double.TryParse rejects gives the invalid_arguments result.
                args[i] = GetValueFromArg(args[i]);
            }
            if (Double.TryParse(args[0], NumberStyles.Any, null, out nper) &&
                Double.TryParse(args[1], NumberStyles.Any, null, out pmt) &&
                Double.TryParse(args[2], NumberStyles.Any, null, out pv))
            {
                if (iargCount != 3)
                {
                    if (!Double.TryParse(args[3], NumberStyles.Any, null, out fv))
                    {
                        goto Invalid_Arguments;
                    }
                }
                if (iargCount > 4)
                {
                    if (!Double.TryParse(args[4], NumberStyles.Any, null, out type))
                    {
                        goto Invalid_Arguments;
                    }
                }

                if (iargCount > 5)
                {
                    if (!Double.TryParse(args[5], NumberStyles.Any, null, out guess))
                    {
                        goto Invalid_Arguments;
                    }
                }
                if (Math.Abs(type) > .5)
                {
                    type = 1;
                }
                else
                {
                    type = 0;
                }

                int i;
                // Newton's method on g(r) = pmt - P(r), where P(r) = r*(fv + pv*(1+r)^nper) / ((1
                // + r*type)*(1 - (1+r)^nper)) is the ComputePmt formula. At most 20 steps are
                // taken.
                for (i = 0; i < 20; i++)
                {
                    double f_Xp;
                    double fx;
                    double f_X;
                    double Xp;
                    double pwr;
                    double pow1;
                    // The base is |guess + 1|, so Math.Pow never sees a negative base, which would
                    // give NaN for a fractional nper.
                    double xi = Math.Abs((guess + 1));
                    pwr = Math.Pow(xi, nper);
                    pow1 = Math.Pow(xi, nper - 1);
                    // f_X and fx are the numerator and denominator of P(guess).
                    f_X = guess * (fv + pv * pwr);
                    fx = (1 + (guess * type)) * (1 - pwr);
                    // f_Xp is the derivative of the numerator: fv + pv*(pwr +
                    // guess*nper*(1+guess)^(nper-1)).
                    f_Xp = fv + pv * (pwr + guess * nper * pow1);
                    // f_X_p is the derivative of the denominator by the product rule: (1 +
                    // guess*type)*(-nper*pow1) + type*(1 - pwr).
                    double f_X_p = (1 + (guess * type)) * (-nper * pow1) + (1 - pwr) * type;
                    // Xp is the derivative of P(guess) by the quotient rule. Because g' = -Xp,
                    // adding fValue / Xp to guess is the Newton step guess - g/g'.
                    Xp = (f_Xp * fx - f_X * f_X_p) / (fx * fx);
                    double fValue = pmt - f_X / fx;
                    double x = fValue / Xp;
                    // The iteration has converged once the step is below 1e-7 in size; that final
                    // step is still added before leaving the loop.
                    if (Math.Abs(x) < 1e-007)
                    {
                        guess += x;
                        break;
                    }
                    guess += x;
                }
                // i stays below 20 only when the loop broke on convergence. After 20 steps without
                // it, control falls through to the invalid_arguments return.
                if (i < 20)
                {
                    return guess.ToString();
                }
            }

            // Also reached when nper, pmt or pv fails to parse, or when a present optional
            // argument does.
            Invalid_Arguments:
            return FormulaErrorStrings[this.invalid_arguments];
        }

		/// <summary>
		/// Computes the SLN function on an argument list
		/// </summary>
		/// <param name="argList">Encoded formula string</param>
		/// <returns>The evaluated value.</returns>
		public string ComputeSln(string argList)
		{
			double ans = 0;
			string[] args = SplitArgsPreservingQuotedCommas(argList);
			int iargCount = args.GetLength(0);

			// SLN takes cost, salvage and life, exactly 3 arguments. Without rethrowing, the
			// requires_3_args message is returned, while the exception carries the
			// wrong_number_arguments message.
			if (iargCount != 3 || string.IsNullOrEmpty(argList))
			{
				if (this.rethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
				}

				return this.FormulaErrorStrings[this.requires_3_args];
			}

			string sError = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);

			if (this.ErrorStrings.Contains(sError))
			{
				return sError;
			}

			double cost, salvage, life;

			for (int i = 0; i < iargCount; i++)
			{
				// Values are resolved first; the blank and boolean handling below is then applied
				// to each of the three arguments in turn.
				args[i] = GetValueFromArg(args[i]);
			}
			//check for boolean values to convert to numbers
			args[0] = (string.IsNullOrEmpty(args[0]) ? "0" : args[0]);
			bool b;
			args[0] = (bool.TryParse(args[0], out b)) ? Convert.ToInt16(b).ToString() : args[0];
			args[1] = (string.IsNullOrEmpty(args[1]) ? "0" : args[1]);
			args[1] = (bool.TryParse(args[1], out b)) ? Convert.ToInt16(b).ToString() : args[1];
			args[2] = (string.IsNullOrEmpty(args[2]) ? "0" : args[2]);
			args[2] = (bool.TryParse(args[2], out b)) ? Convert.ToInt16(b).ToString() : args[2];

			// If any argument fails to parse, ans stays 0.
			if (Double.TryParse(args[0], NumberStyles.Any, null, out cost) &&
				Double.TryParse(args[1], NumberStyles.Any, null, out salvage) &&
				Double.TryParse(args[2], NumberStyles.Any, null, out life))
			{
				// Depreciation per period is (cost - salvage) / life, so cost 10000, salvage 1000
				// and life 9 give 1000.
				ans = (cost - salvage) / life;
			}

			// The text of ans is checked with ComputeIsErr; when it reports TRUEVALUESTR,
			// ErrorStrings[3] is returned or the bad_formula message is thrown.
			if (ComputeIsErr(ans.ToString()) == TRUEVALUESTR)
			{
				if (this.rethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
				}

				return ErrorStrings[3].ToString();
			}
			else
			{
				// The "C" format uses the current culture's currency symbol and currency decimal
				// digits, so in an en-US culture 1000 becomes "$1,000.00".
				string res = ans.ToString("C");
				return res;
			}
		}
		/// <summary>
		/// Computes the SYD function on an argument list
		/// </summary>
		/// <param name="argList">Encoded formula string</param>
		/// <returns>The evaluated value.</returns>
		public string ComputeSyd(string argList)
		{
			string[] args = SplitArgsPreservingQuotedCommas(argList);
			int iargCount = args.GetLength(0);

			// SYD takes cost, salvage, life and per, exactly 4 arguments.
			if (iargCount != 4 || string.IsNullOrEmpty(argList))
			{
				if (this.rethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
				}

				return this.FormulaErrorStrings[this.wrong_number_arguments];
			}

			string sError = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);

			if (this.ErrorStrings.Contains(sError))
			{
				return sError;
			}

			double cost, salvage, life, per;
			bool b;
			double ans = 0;
			for (int i = 0; i < iargCount; i++)
			{
				args[i] = GetValueFromArg(args[i]);
				args[i] = (string.IsNullOrEmpty(args[i]) ? "0" : args[i]);
								args[i] = (bool.TryParse(GetValueFromArg(args[i]), out b)) ? Convert.ToInt16(b).ToString() : args[i];
			}

			if (Double.TryParse(args[0], NumberStyles.Any, null, out cost) &&
				Double.TryParse(args[1], NumberStyles.Any, null, out salvage) &&
				Double.TryParse(args[2], NumberStyles.Any, null, out life) &&
				Double.TryParse(args[3], NumberStyles.Any, null, out per))
			{
				// Depreciation for period per is (cost - salvage) * (life - per + 1) * 2 / (life *
				// (life + 1)), where life*(life+1)/2 is the sum of the years' digits. For cost
				// 30000, salvage 7500, life 10 and per 1, this is 22500 * 10 * 2 / 110, about
				// 4090.91.
				ans = (cost - salvage) * (life - per + 1) * 2 / (life * (life + 1));
			}
			else
			{
				// A value that does not parse returns the invalid_arguments message; this path
				// does not throw.
				return FormulaErrorStrings[this.invalid_arguments];
			}

			return ans.ToString();
		}

		//VDB(Cost, Salvage, Life, Start_period, End_period, [Factor], [No_switch])
		/// <summary>
		/// Computes the VDB function on an argument list
		/// </summary>
		/// <param name="argList">Encoded formula string</param>
		/// <returns>The evaluated value.</returns>
		public string ComputeVdb(string argList)
		{
			string[] args = SplitArgsPreservingQuotedCommas(argList);
			int iargCount = args.GetLength(0);

			// VDB takes cost, salvage, life, start and end periods, and optional factor and
			// no_switch, so 5 to 7 arguments are accepted.
			if ((iargCount != 5 && iargCount != 6 && iargCount != 7) || string.IsNullOrEmpty(argList))
			{
				if (this.rethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
				}

				return this.FormulaErrorStrings[this.wrong_number_arguments];
			}

			string sError = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
			if (this.ErrorStrings.Contains(sError))
			{
				return sError;
			}
			double cost, salvage, life, stt, endt, factor, noswitch;
			// factor defaults to 2, the double-declining rate, and no_switch defaults to 0, which
			// allows the switch to straight-line.
			factor = 2;
			noswitch = 0;
			double vdb = 0;
			double dprestlife = 0;
			for (int i = 0; i < iargCount; i++)
			{

				args[i] = GetValueFromArg(args[i]);
				args[i] = (string.IsNullOrEmpty(args[i]) ? "0" : args[i]);
				bool b;
				args[i] = (bool.TryParse(GetValueFromArg(args[i]), out b)) ? Convert.ToInt16(b).ToString() : args[i];
			}

			if (Double.TryParse(args[0], NumberStyles.Any, null, out cost) &&
				Double.TryParse(args[1], NumberStyles.Any, null, out salvage) &&
				Double.TryParse(args[2], NumberStyles.Any, null, out life) &&
				Double.TryParse(args[3], NumberStyles.Any, null, out stt) &&
				Double.TryParse(args[4], NumberStyles.Any, null, out endt))
			{
				// With 5 arguments the || short-circuits and factor keeps its default; otherwise
				// the sixth argument must parse. The seventh is handled the same way just below.
				if (iargCount == 5 || Double.TryParse(args[5], NumberStyles.Any, null, out factor))
				{
					if (iargCount <= 6 || Double.TryParse(args[6], NumberStyles.Any, null, out noswitch))
					{
						// ddb is the share of the remaining book value taken each period. dsalvage
						// is the straight-line amount per period of what is left over the periods left.
						double ddb = factor / life;
						// restcost holds the total depreciation taken in the periods simulated so
						// far.
						double restcost = 0;
						double dsalvage = (cost - salvage) / life;
						// no_switch counts as set when its magnitude exceeds 0.5.
						bool noSwitchFlag = Math.Abs(noswitch) > 0.5;
						int iindex = 0;
						// Periods are simulated one at a time from the first, each starting from
						// the book value the earlier ones left. The loop runs up to the first
						// whole period at or past endt, so endt 2.5 runs periods 1 to 3.
						while (iindex < endt)
						{
							iindex++;
							// In the period that equals life, the whole remaining depreciable
							// amount, cost - salvage - restcost, is taken.
							if (iindex == life)
							{
								dprestlife = cost - salvage - restcost;
							}
							else
							{
								dprestlife = (cost - restcost) * ddb;
								// When no_switch is zero, the declining amount is never allowed
								// below the straight-line amount.
								dsalvage = (cost - salvage - restcost) / (life - iindex + 1);
								// The straight-line floor applies only before the period equal to
								// life, and only while no_switch is off.
								if (!noSwitchFlag && iindex < life && dprestlife < dsalvage)
									dprestlife = dsalvage;
							}
							// Every simulated period adds to restcost, including those before the
							// start period, so later periods see the reduced book value.
							restcost += dprestlife;
							// Whole periods after the start and up to the end are summed, so with
							// start 0 and end 1 only period 1 counts, giving 480 in the example
							// above. A fractional end adds part of the last period: endt 2.5 adds
							// 0.5 of period 3.
							if (iindex > stt && iindex <= endt)
								vdb += dprestlife;
							else if (iindex - endt < (.99) && iindex - endt > 0)
								vdb += dprestlife * (endt - iindex + 1);

						}
					}
					else
						goto Invalid_Arguments;
				}
				else
					goto Invalid_Arguments;
			}
			else
				goto Invalid_Arguments;

			// Success skips the invalid-arguments block.
			goto Vdb_Exit;
			// Reached when one of the first five values, or a present factor or no_switch, fails
			// to parse; the message is returned without throwing.
			Invalid_Arguments:
			return FormulaErrorStrings[this.invalid_arguments];

			Vdb_Exit:
			return vdb.ToString();
		}

		/// <summary>
		/// Converts a dollar price represented as an integer to a 
		/// decimal number as specified by the fractional parameter
		/// </summary>
		/// <param name="args">Encoded formula string.</param>
		/// <returns>The evaluated value.</returns>
		public string ComputeDollarDe( string args )
		{
            string result = string.Empty;
            // A writable copy of the current number format. Its CurrencyDecimalDigits is changed
            // below and it serves as the format provider for the returned text, so the culture
            // itself is left untouched.
            NumberFormatInfo current = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
            try
            {
                string[] arguments = SplitArgsPreservingQuotedCommas(args);
               // DOLLARDE takes the fractional dollar price and the fraction, exactly 2 arguments.
               if( arguments.Length != 2 || string.IsNullOrEmpty(args))
               {
                   if(this.rethrowLibraryComputationExceptions)
                   {
                       throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                   }

                   return this.FormulaErrorStrings[this.wrong_number_arguments];
               }

                // If either raw argument is empty, ErrorStrings[0] is returned, or the bad_formula
                // message is thrown.
                if(string.IsNullOrEmpty(arguments[0]) || string.IsNullOrEmpty(arguments[1]))
                {
                    if(this.rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                    }

                    return ErrorStrings[0].ToString();
                }
                string fractionalDollar = arguments[0];
                // Since exactly two arguments passed the check, fraction always takes
                // arguments[1].
                string fraction = "2";
                if (arguments.GetLength(0) == 2)
                    fraction = arguments[1];
                fractionalDollar = GetValueFromArg(fractionalDollar);
                fraction = GetValueFromArg(fraction);
                // str is split on the decimal separator before TIC marks are removed.
                String[] str = fractionalDollar.Split(parseDecimalSeparator);
                double dollerNumeratorDis = 0, dollarDenominatorDis = 0;
                int length = fractionalDollar.Length;

                // A resolved price with no text at all is reported with the wrong_number_arguments
                // message.
                if (length == 0)
                {
                    if (this.rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                    }

                    return FormulaErrorStrings[wrong_number_arguments];
                }
                // TIC marks are stripped only from values that are not cell references.
                if (!IsCellReference(fractionalDollar) && fractionalDollar.Contains(TIC))
                    fractionalDollar = fractionalDollar.Replace(TIC, string.Empty);
                if (!IsCellReference(fraction) && fraction.Contains(TIC))
                    fraction = fraction.Replace(TIC, string.Empty);
                Double.TryParse(str[0], NumberStyles.Any, null, out dollerNumeratorDis);
                // A fraction that is not a number returns ErrorStrings[1].
                if (!double.TryParse(fraction, NumberStyles.Any, null, out dollarDenominatorDis))
                {
                    if (this.rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.ErrorStrings[1].ToString());
                    }

                    return ErrorStrings[1].ToString();
                }

                if (dollarDenominatorDis < 0)
                {
                    if (this.rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.ErrorStrings[3].ToString());
                    }

                    return ErrorStrings[4].ToString();
                }
                else if (dollarDenominatorDis == 0 || ComputeRounddown(dollarDenominatorDis.ToString()) == "0")
                {
                    if (this.rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.ErrorStrings[3].ToString());
                    }

                    return ErrorStrings[3].ToString();
                }
                if (dollarDenominatorDis > 0)
                {
                    // The price text is split at the decimal separator into whole digits and
                    // decimal digits.
                    string[] firstPart = SplitArguments(fractionalDollar, ParseDecimalSeparator);
                    double tempIntoDec = 0;
                    // The decimal digits are read as a count of 1/fraction units: as tenths when
                    // the fraction is at most 10, otherwise as hundredths. A price with no decimal
                    // part contributes 0.
                    if (dollarDenominatorDis / 10 <= 1) {
	                    if (firstPart.Length == 2)
		                    tempIntoDec = (double.Parse("0" + ParseDecimalSeparator + firstPart[1])) * 10;
	                    else
		                    tempIntoDec = 0;
                    } else {
						if (firstPart.Length == 2)
		                    tempIntoDec = (double.Parse("0" + ParseDecimalSeparator + firstPart[1])) * 100;
						else
		                    tempIntoDec = 0;	
                    }
                    // The count divided by the fraction gives the decimal value. For
                    // DOLLARDE(1.02, 16), 0.02 * 100 = 2 and 2 / 16 = 0.125, so aa is ["0",
                    // "125"].
                    string[] aa = SplitArguments((tempIntoDec / dollarDenominatorDis).ToString(), ParseDecimalSeparator);
                    // The whole part of the price plus the whole part of that quotient, here 1 + 0
                    // = 1, gives the result text "1.125".
                    int decimalValue = int.Parse(firstPart[0], NumberStyles.Any) + int.Parse(aa[0], NumberStyles.Any);
                    if (aa.Length > 1)
                        result = decimalValue.ToString() + ParseDecimalSeparator + ((aa.Length == 2) ? aa[1] : "");
                    else
                        result = decimalValue.ToString();
                }
                else
                {
                    if (this.rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.ErrorStrings[3].ToString());
                    }

                    return ErrorStrings[3].ToString();
                }
                // A positive result sets CurrencyDecimalDigits to its count of decimal digits, 3
                // for "1.125". A negative result returns the TIC-stripped price text, and a zero
                // result returns ErrorStrings[4].
                if (double.Parse(result) > 0)
                {
                    string [] dotsplit = result.ToString().Split(parseDecimalSeparator);
                    if (dotsplit.Length > 1 && dotsplit[1].Length > 0)
                    {
                        int count = dotsplit[1].Length;
                        current.CurrencyDecimalDigits = count;

                    }
                }
                else if (double.Parse(result) < 0)
                {
                    return String.Format(current, "{0}", fractionalDollar);
                }
                else
                {
                   
                    if (this.rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.ErrorStrings[4].ToString());
                    }

                    return ErrorStrings[4].ToString();
                }
            }
            catch (Exception e)
            {
                // Exceptions from the steps above are caught here, including the
                // ArgumentExceptions thrown on purpose, so they too set ExceptionThrown before
                // being rethrown or returned as a message.
                this.ExceptionThrown = true;

                if (this.rethrowLibraryComputationExceptions)
                {
                    throw;
                }

                return e.Message;
            }
            return String.Format(current, "{0}", result);
		}

        /// <summary>
        /// Converts a dollar price expressed as a decimal number into a dollar
        /// price expressed as a fraction.
        /// </summary>
        /// <param name="args">Encoded formula string.</param>
        /// <returns>The evaluated value.</returns>
        public string ComputeDollarFr(string args)
        {
            double result = 0;
            NumberFormatInfo current = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
            try
            {
                 string[] arguments= SplitArgsPreservingQuotedCommas(args);
                // arguments[0] is read before any count test.
                string fractionalDollar = arguments[0];
                string fraction = "2";
                // fraction defaults to "2" and takes the second argument only when there are
                // exactly two.
                if (arguments.GetLength(0) == 2)
                    fraction = arguments[1];
                // An empty first argument returns the wrong_number_arguments message, or throws
                // it.
                if (arguments.GetLength(0) >= 1 && string.IsNullOrEmpty(fractionalDollar))
                {
                    if(this.rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                    }

                    return this.FormulaErrorStrings[this.wrong_number_arguments];
                }
                // Empty text in either argument returns ErrorStrings[0], or throws with the
                // bad_formula message.
                if (string.IsNullOrEmpty(arguments[0]) || string.IsNullOrEmpty(arguments[1]))
                {
                    if (this.rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                    }

                    return ErrorStrings[0].ToString();
                }

                string sError = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);

                if (this.ErrorStrings.Contains(sError))
                {
                    return sError;
                }
                fractionalDollar = GetValueFromArg(fractionalDollar);
                fraction = GetValueFromArg(fraction);
                String[] str = fractionalDollar.Split(parseDecimalSeparator);

                Double dollerNumerator = 0, dollarDenominator = 0;
                // StripTics0 is applied before parsing; a value that does not parse is left at 0
                // by TryParse.
                Double.TryParse(StripTics0(fractionalDollar), NumberStyles.Any, null, out dollerNumerator);
                Double.TryParse(StripTics0(fraction), NumberStyles.Any, null, out dollarDenominator);
                if (Double.IsNaN(dollerNumerator) || Double.IsNaN(dollarDenominator))
                {
                    if (this.rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.ErrorStrings[1].ToString());
                    }

                    return ErrorStrings[1].ToString();
                }

                // A fraction from 0 up to but not including 1 returns ErrorStrings[3]; a negative
                // fraction returns ErrorStrings[4].
                if (dollarDenominator >= 0 && dollarDenominator < 1)
                {
                    if (this.rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.ErrorStrings[3].ToString());
                    }

                    return ErrorStrings[3].ToString();
                }
                else if (dollarDenominator < 0)
                {
                    if (this.rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.ErrorStrings[4].ToString());
                    }

                    return ErrorStrings[4].ToString();
                }

                // A decimal price from 0 up to but not including 1 returns ErrorStrings[3];
                // negative prices go on to the formula.
                if (dollerNumerator >= 0 && dollerNumerator < 1)
                {
                    if (this.rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.ErrorStrings[3].ToString());
                    }

                    return ErrorStrings[3].ToString();
                }

                // The decimal part times the fraction becomes the fractional digits, scaled down
                // by 10^d where d = ceil(log10(fraction)). For 1.125 and 16, d = 2 and 0.125 * 16
                // / 100 = 0.02, giving 1.02; with fraction 8, d = 1 and 0.125 * 8 / 10 = 0.1,
                // giving 1.1.
                result = (int)dollerNumerator + (dollerNumerator % 1) * (Math.Pow(10, -(Math.Ceiling(Math.Log(dollarDenominator) / Math.Log(10)))) * dollarDenominator);
                String[] fractionpart;
                // The number of decimal digits in the result text becomes CurrencyDecimalDigits of
                // the copied format.
                fractionpart = result.ToString().Split(parseDecimalSeparator);
                if (fractionpart.Length > 1 && fractionpart[1].Length > 0)
                {
                    int count = fractionpart[1].Length;
                    current.CurrencyDecimalDigits = count;

                }
            }
            catch (Exception e)
            {
                // Exceptions, including the ArgumentExceptions thrown above, set ExceptionThrown
                // before being rethrown or turned into a returned message.
                this.ExceptionThrown = true;

                if (this.rethrowLibraryComputationExceptions)
                {
                    throw;
                }

                return e.Message;
            }
            return String.Format(current, "{0}", result);
        }

		/// <summary>
		/// Returns the Macaulay duration, in years, of a security paying coupons on 100 of face value.
		/// Arguments - Settlement, Maturity, Coupon, Yield, Frequency; periods are counted on 30/360
		/// and a basis is not read. Any exception leaves result empty, so an empty string is returned
		/// unless rethrowing.
		/// </summary>
		public string ComputeDuration(string args)
		{
			string result = string.Empty;
			try
			{
				string[] arguments = SplitArgsPreservingQuotedCommas(args);
				// Days from settlement to maturity come from ComputeDays360 on the first two raw
				// arguments joined by the argument separator.
				string dub = ComputeDays360(arguments[0] + ParseArgumentSeparator + arguments[1]);
				// Frequency, the fifth argument, is the number of coupons per year.
				double frequency = double.Parse(GetValueFromArg(arguments[4]));
				// Coupon periods from settlement to maturity, counted on 30/360 where each coupon
				// period is whole, and the coupons still to be paid.
				double periods = double.Parse(dub) / 360 * frequency;
				// coupons is the number still to be paid: periods 3.5 gives 4.
				double coupons = Math.Ceiling(periods);
				// rate is one plus the yield per period, the base that each cash flow is
				// discounted by.
				double rate = 1 + double.Parse(GetValueFromArg(arguments[3])) / frequency;
				double payment = 100;
				// coupon is the payment per period on a face value of 100.
				double coupon = double.Parse(GetValueFromArg(arguments[2])) * payment / frequency;
				int count = 1;
				double k = 0;
				double num = 0;
				// Each coupon, and the face value with the last one, is discounted to settlement;
				// the duration is their mean time weighted by these present values.
				for (; count <= coupons; count++)
				{
					// time is measured in coupon periods from settlement. The last coupon falls at
					// periods and earlier ones one period apart, so periods 3.5 gives times 0.5,
					// 1.5, 2.5 and 3.5.
					double time = count - coupons + periods;
					// The last coupon also repays the face value of 100.
					double cash = count < coupons ? coupon : coupon + payment;
					k += time * cash / Math.Pow(rate, time);
					num += cash / Math.Pow(rate, time);
				}
				// The mean time in periods, weighted by present value, is divided by frequency to
				// give years. For one remaining annual coupon with periods 1, the result is 1.
				result = (k / num / frequency).ToString();
            }
			catch (Exception)
			{
				// Parse, index and day-count failures land here; ExceptionThrown is set, and the
				// exception is rethrown only when rethrowing is on.
				this.ExceptionThrown = true;

				if (this.rethrowLibraryComputationExceptions)
				{
					throw;
				}
			}

			return result;
		}

		//To compute ACCRINTM Function for the return value
		/// <summary>
		/// Computes the ACCRINTM function on an argument list.
		/// Arguments - Issue, Settlement, Rate, Par, [Basis]
		/// </summary>
		/// <param name="args">Encoded formula string.</param>
		/// <returns>The evaluated value.</returns>
		public string ComputeACCRINTM(string args)
		{
			string[] arguments = SplitArgsPreservingQuotedCommas(args);
			// ACCRINTM takes 4 or 5 arguments.
			if (arguments.Length < 4 || arguments.Length > 5)
			{
				if (this.rethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
				}

				else
					return this.FormulaErrorStrings[this.wrong_number_arguments];
			}
			string issue, settle, rate, periodicity, basis;

			// All values are resolved up front; periodicity holds the Par argument.
			issue = GetValueFromArg(arguments[0]);
			settle = GetValueFromArg(arguments[1]);
			rate = GetValueFromArg(arguments[2]);
			periodicity = GetValueFromArg(arguments[3]);
			// Without a fifth argument the basis is "0".
			basis = (arguments.Length == 5) ? GetValueFromArg(arguments[4]) : "0";

			DateTime issueDate = dateTime1900;
			DateTime settleDate = dateTime1900;
			double issuedouble = 0;
			double settledouble = 0;
			double rateValue;
			double Par = 0;
			double yearFraction = 0;
			double basisValue;

			// The basis must parse after removing TIC, else ErrorStrings[4] is returned.
			if (!double.TryParse(basis.Replace(TIC, string.Empty), out basisValue))
			{
				if (this.rethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.ErrorStrings[4].ToString());
				}

				return ErrorStrings[4].ToString();
			}

			// Each date may be a serial number or date text. Because && binds before ||, the error
			// is raised only when one of the two dates fails both parses.
			if (!double.TryParse(issue.Replace(TIC, string.Empty), out issuedouble) && !DateTime.TryParse(issue.Replace(TIC, string.Empty), out issueDate)
				|| !double.TryParse(settle.Replace(TIC, string.Empty), out settledouble) && !DateTime.TryParse(settle.Replace(TIC, string.Empty), out settleDate))
			{
				if (this.rethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.ErrorStrings[1].ToString());
				}

				return ErrorStrings[1].ToString();
			}
			// A positive serial number is converted with CalcEngineHelper.FromOADate. Otherwise
			// the parsed DateTime is used, or dateTime1900 when no date text was parsed.
			if (issuedouble > 0)
			{
				issueDate = CalcEngineHelper.FromOADate(issuedouble);
			}
			if (settledouble > 0)
			{
				settleDate = CalcEngineHelper.FromOADate(settledouble);
			}
			// An empty par defaults to 1000; otherwise it must parse and be above 0, else
			// ErrorStrings[4] is returned.
			if (periodicity.Equals(string.Empty))
			{
				Par = 1000;
			}
			else if (!double.TryParse(periodicity, out Par))
			{
				if (this.rethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.ErrorStrings[4].ToString());
				}

				return ErrorStrings[4].ToString();
			}
			else
			{
				if (Par <= 0)
				{
					if (this.rethrowLibraryComputationExceptions)
					{
						throw new ArgumentException(this.ErrorStrings[4].ToString());
					}

					return ErrorStrings[4].ToString();
				}
			}

			// The rate must parse and be above 0, else ErrorStrings[4] is returned.
			if (!double.TryParse(rate, out rateValue))
			{
				if (this.rethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.ErrorStrings[4].ToString());
				}

				return ErrorStrings[4].ToString();
			}
			else
			{
				if (rateValue <= 0)
				{
					if (this.rethrowLibraryComputationExceptions)
					{
						throw new ArgumentException(this.ErrorStrings[4].ToString());
					}

					return ErrorStrings[4].ToString();
				}
			}

			string issdate, setdate;
			// Both dates are rebuilt as TIC-quoted text in the current short-date pattern, the
			// form passed on to ComputeDays360 and ComputeDays.
			issdate = TIC + issueDate.ToString(System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern) + TIC;
			setdate = TIC + settleDate.ToString(System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern) + TIC;
			double issue1, settle1;
			if (double.TryParse(issdate.Replace(TIC, string.Empty), out  issue1) && double.TryParse(setdate.Replace(TIC, string.Empty), out settle1)
				&& issue1 >= settle1)
			{
				if (this.rethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.ErrorStrings[4].ToString());
				}

				return ErrorStrings[4].ToString();
			}
			double dub;
			// The basis is truncated to an integer to choose the day count and year length; values
			// outside 0 to 4 return ErrorStrings[4].
			switch ((int)basisValue)
			{
				case 0:
					// Basis 0 counts days on 30/360 from issue to settlement.
					dub = Double.Parse(ComputeDays360(issdate + ParseArgumentSeparator + setdate));
					yearFraction = dub / 360;
					break;
				case 1:
					// Bases 1, 2 and 3 count actual days with ComputeDays, given settlement first
					// and issue second, over years of 365, 360 and 365 days.
					dub = Double.Parse(ComputeDays(setdate + ParseArgumentSeparator + issdate));
					yearFraction = dub / 365;
					break;
				case 2:
					dub = Double.Parse(ComputeDays(setdate + ParseArgumentSeparator + issdate));
					yearFraction = dub / 360;
					break;
				case 3:
					dub = Double.Parse(ComputeDays(setdate + ParseArgumentSeparator + issdate));
					yearFraction = dub / 365;
					break;
				case 4:
					// Basis 4 passes TRUEVALUESTR as a third argument to ComputeDays360 and
					// divides by 360.
					dub = Double.Parse(ComputeDays360(issdate + ParseArgumentSeparator + setdate + ParseArgumentSeparator + TRUEVALUESTR));
					yearFraction = dub / 360;
					break;
				default:

					if (this.rethrowLibraryComputationExceptions)
					{
						throw new ArgumentException(this.ErrorStrings[4].ToString());
					}

					return ErrorStrings[4].ToString();
			}
			// Accrued interest is rate * par * year fraction; for rate 0.1, par 1000 and 180 days
			// on basis 0, this is 0.1 * 1000 * 0.5 = 50.
			double Result = rateValue * Par * yearFraction;

			return Result.ToString();
		}
    }
	#endregion
}
