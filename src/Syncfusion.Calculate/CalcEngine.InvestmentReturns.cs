/*
 * Computes spreadsheet financial functions from the raw argument text of a formula call: growth
 * over a schedule of rates, simple-interest and discount rates between two dates, future value,
 * the interest part of a payment, internal rates of return for regular and dated cash flows,
 * straight-line interest, modified rate of return and number of periods. Each public method splits
 * the text with SplitArgsPreservingQuotedCommas and resolves arguments through GetValueFromArg. It
 * checks the argument count and types, then returns a result as double text. On bad input it
 * returns an entry from ErrorStrings or FormulaErrorStrings, and several methods throw instead
 * when RethrowLibraryComputationExceptions is set. The dated rate of return first scans a range of
 * rates and then refines the best one with Newton steps, which share the NPV and NPV-derivative
 * helpers.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Security.Cryptography;
using Syncfusion.XlsIO.Implementation;


namespace Syncfusion.Calculate
{
    /// <summary>
    /// Class CalcEngine.
    /// </summary>
    /// <exclude/>
    public partial class CalcEngine : IDisposable
    {
        /// <summary>
        ///  Return future value of investment using given parameters
        /// </summary>
        /// <param name="args">array of parameters</param>
        /// <returns>existing value of investment as string</returns>
        public string ComputeFvschedule(string args)
        {

            // presentValue is the running product of the principal and the rate factors. If an
            // exception is caught and not rethrown, the value it holds at that moment is returned.
            // Example: principal 1000 with the two rates 0.1 and 0.2 gives 1000 × 1.1 × 1.2 =
            // 1320.
            double presentValue = 0;

            try
            {
                string[] argArray = SplitArgsPreservingQuotedCommas(args);
                // Exactly two arguments are accepted: the principal and the schedule of rates.
                if (argArray.Length != 2 || string.IsNullOrEmpty(args))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                    }
                    return FormulaErrorStrings[wrong_number_arguments];
                }
                // The principal is checked as a number, but the schedule is checked as text
                // because it is a separator-joined list of rates.
                string val0Err = FormulaErrorStringCheck(argArray[0], FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(val0Err))
                {
                    return val0Err;
                }
                string val1Err = FormulaErrorStringCheck(argArray[1], FormulaArgumentType.Text);
                if (ErrorStrings.Contains(val1Err))
                {
                    return val1Err;
                }

                string principal = argArray[0];
                string schedule = argArray[1];

                // Both arguments are resolved to their value text before any parsing. An argument
                // that resolves to empty fails at the next check with ErrorStrings[0].
                principal = GetValueFromArg(principal);
                schedule = GetValueFromArg(schedule);

                if (string.IsNullOrEmpty(principal) || string.IsNullOrEmpty(schedule))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                    }
                    return ErrorStrings[0].ToString();
                }

                double output1 = 0;
                double output2 = 0;
                // The parse result is ignored, so a principal that does not parse leaves output1
                // at 0 and the whole result becomes 0.
                double.TryParse(principal, out output1);
                presentValue = output1;
                // The TIC characters are removed first so that a quoted list splits cleanly on
                // ParseArgumentSeparator into single rate strings.
                schedule = schedule.Replace(TIC, "");
                string[] schDouble = schedule.Split(ParseArgumentSeparator);
                for (int i = 0; i < schDouble.Length; i++)
                {
                    // An empty entry, such as one left between two adjacent separators, rejects
                    // the whole schedule with ErrorStrings[1].
                    if (string.IsNullOrEmpty(schDouble[i]))
                    {
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                        }
                        return ErrorStrings[1].ToString();
                    }
                    else
                    {
                        // The first rate that does not parse ends the method with ErrorStrings[5];
                        // any rates before it have already been applied to presentValue, but that
                        // value is not returned.
                        if (!double.TryParse(schDouble[i].ToString(), NumberStyles.Any, null, out output2))
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(ErrorStrings[5].ToString());
                            }
                            return ErrorStrings[5].ToString();
                        }
                        output2 = double.Parse(schDouble[i]);
                        // Each rate compounds the running value once, so the order of rates does
                        // not change the result.
                        presentValue *= (1 + output2);
                    }
                }
            }
            catch (Exception e)
            {
                // ExceptionThrown records the failure for the caller; the method then falls
                // through and returns the partial presentValue.
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                    throw;
            }

            return presentValue.ToString();
        }



        /// <summary>
        /// Computes the rate of simple interest for a fully invested security as (redemption −
        /// investment) / (investment × days), scaled to a year by the basis. It takes settlement,
        /// maturity, investment, redemption and an optional basis that defaults to 0. Example:
        /// investment 1000, redemption 1010, 90 days, basis 0 gives 10 / 90000 × 360 = 0.04.
        /// </summary>
        public string ComputeIntrate(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int length = args.GetLength(0);
            var dateList = new List<DateTime>();
            // Only four or five arguments are accepted; the fifth is the basis.
            if (length > 5 || length < 4)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            // TIC is stripped from every resolved argument so that quoted dates and numbers parse
            // as plain text.
            string settlement = GetValueFromArg(args[0]).Replace(TIC, "");
            string maturity = GetValueFromArg(args[1]).Replace(TIC, "");
            string basis = (length == 5) ? GetValueFromArg(args[4]).Replace(TIC, "") : "0";
            DateTime date1, date2;
            int Basis;
            double investment, redemption;
            string strInvestment = GetValueFromArg(args[2]).Replace(TIC, "");
            string strRedemption = GetValueFromArg(args[3]).Replace(TIC, "");
            // Each date may be date text or a serial number. The basis must be an integer, and the
            // investment and redemption must be doubles. Any failure here returns ErrorStrings[1].
            if (
                    !DateTime.TryParse(settlement, out date1) && !double.TryParse(settlement, out _) ||
                    !DateTime.TryParse(maturity, out date2) && !double.TryParse(maturity, out _) ||
                    !int.TryParse(basis, out Basis) ||
                    !double.TryParse(strInvestment, out investment) ||
                    !double.TryParse(strRedemption, out redemption)
               )
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentNullException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[1].ToString();
            }
            // days is the difference of the two date serials from ComputeDatevalue, so it is an
            // actual day count whatever the basis is.
            double days = (double.Parse(ComputeDatevalue(maturity)) - double.Parse(ComputeDatevalue(settlement)));
            // The basis must be 0 to 4, and maturity must be at least one whole day after
            // settlement.
            if (Basis > 4 || Basis < 0 || days < 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentNullException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[4].ToString();
            }
            // This is the return per invested unit per day, before it is turned into a yearly
            // rate.
            double result = ((redemption - investment) / (investment * days));
            switch (Basis)
            {
                // Bases 0, 2 and 4 all use a 360-day year, and basis 3 uses 365.
                case 0:
                    result *= 360;
                    break;
                // The YEARFRAC argument text is built from the two date serials joined by
                // ParseArgumentSeparator, with basis "1" as the third part.
                case 1:
                    // Basis 1 scales by the actual year length that YEARFRAC takes for the period.
                    result *= days / double.Parse(ComputeYearFrac(ComputeDatevalue(settlement) + ParseArgumentSeparator + ComputeDatevalue(maturity) + ParseArgumentSeparator + "1"));
                    break;
                case 2:
                    result *= 360;
                    break;
                case 3:
                    result *= 365;
                    break;
                case 4:
                    result *= 360;
                    break;
                default:
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentNullException(FormulaErrorStrings[bad_formula]);
                    }
                    return ErrorStrings[4].ToString();
            }
            // The rate is returned as plain double text, not formatted as a percentage.
            return result.ToString();
        }


        /// <summary>
        /// Compute discount field based on the given parameters.
        /// </summary>
        /// <param name="args">parameters</param>
        /// <returns>return resulted string</returns>
        public string ComputeDisc(string args)
        {
            // Computes the discount rate as (redemption − price) / redemption × (year length /
            // period days). Example: price 97.5, redemption 100, basis 0 and a 30/360 count of 180
            // days gives (2.5 / 100) × (360 / 180) = 0.05. output stays empty, and is returned
            // empty, when the date parsing at the end does not succeed.
            string output = string.Empty;
            try
            {
                string[] arrayArgs = SplitArgsPreservingQuotedCommas(args);
                // Argument counts from three to five pass this check. The fourth argument, the
                // redemption, is read unconditionally below.
                if (arrayArgs.Length < 3 || arrayArgs.Length > 5 || string.IsNullOrEmpty(args))
                {
                   if (RethrowLibraryComputationExceptions)
                    throw new ArgumentNullException(FormulaErrorStrings[invalid_arguments]);

                    return FormulaErrorStrings[invalid_arguments];
                }

                // TIC is stripped from the dates now. The price and redemption keep theirs until
                // they are resolved again further down.
                string settlement = GetValueFromArg(arrayArgs[0]).Replace(TIC, string.Empty);
                string maturity = GetValueFromArg(arrayArgs[1]).Replace(TIC, string.Empty);
                string pr = GetValueFromArg(arrayArgs[2]);
                string redemption = GetValueFromArg(arrayArgs[3]);
                DateTime settl, matur;
                settl = matur = dateTime1900;
                double settlValue = 0, maturValue = 0;
                string basis = string.Empty;
                // The basis is kept as raw argument text here and is resolved later, together with
                // the price and redemption.
                if (arrayArgs.Length > 4)
                    basis = arrayArgs[4];
                else
                    basis = "0";
                string valError = string.Empty;

                // The first two arguments, settlement and maturity, are checked as dates.
                for (int i = 0; i <= 1; i++)
                {                        
                        valError = FormulaErrorStringCheck(arrayArgs[i], FormulaArgumentType.Date);
                        if (ErrorStrings.Contains(valError))
                        {
                            return valError;
                        }
                }     
               // Validate numeric parameters
               for (int i = 2; i < arrayArgs.Length; i++)
               {
                    if (i <= arrayArgs.Length)
                    {
                        // Every argument from the price onward, including the optional basis, is
                        // checked as a number.
                        var valErr = FormulaErrorStringCheck(arrayArgs[i], FormulaArgumentType.Numbers);
                        if (ErrorStrings.Contains(valErr))
                        {
                            return valErr;
                        }
                    }
                }

                if (string.IsNullOrEmpty(pr) || string.IsNullOrEmpty(redemption))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                    }
                    return ErrorStrings[0].ToString();
                }
                // This passes if settlement is date text, or if settlement is a number and
                // maturity is either date text or a number. Because of short-circuiting,
                // settlValue is filled only when settlement is not date text. Serial numbers above
                // 1 are rewritten as short-date text in the current culture so that the later
                // DateTime parsing reads them as dates.
                if (DateTime.TryParse(settlement, CultureInfo.CurrentCulture, DateTimeStyles.None, out settl) || (double.TryParse(settlement, out settlValue) && (DateTime.TryParse(maturity, CultureInfo.CurrentCulture, DateTimeStyles.None, out matur) || double.TryParse(maturity, out maturValue))))
                {
                    if (settlValue > 1)
                    {
                        settlement = CalcEngineHelper.FromOADate(settlValue).ToString(System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
                    }
                    // maturValue is parsed again here because the condition above may have skipped
                    // its parse.
                    double.TryParse(maturity, out maturValue);
                    if (maturValue > 1)
                    {
                        maturity = CalcEngineHelper.FromOADate(maturValue).ToString(System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
                    }
                }
                else if (settlement.StartsWith(TIC) || maturity.StartsWith(TIC) || settlement.Equals(string.Empty) || maturity.Equals(string.Empty))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentNullException(ErrorStrings[1].ToString());
                    }
                    return ErrorStrings[1].ToString();
                }
                else
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentNullException(ErrorStrings[4].ToString());
                    }
                    return ErrorStrings[4].ToString();
                }

                pr = GetValueFromArg(pr);
                redemption = GetValueFromArg(redemption);
                basis = GetValueFromArg(basis);
                // An empty basis after resolution falls back to "0".
                basis = (string.IsNullOrEmpty(basis)) ? "0" : basis;
                DateTime maturityDate = DateTime.Now;
                double prVal = 0, redVal = 0;
                double dblVal = 0, maturVal = 0;

                // The price and redemption must both be above zero, and the basis must be within 0
                // to 4. If any of the three fails to parse, this check is skipped, and the
                // double.Parse calls further down raise an error that lands in the catch block.
                if (double.TryParse(pr, out prVal) && double.TryParse(redemption, out redVal) && double.TryParse(basis, out double dblBasis))
                {
                    if (prVal < 0 || prVal == 0 || redVal < 0 || redVal == 0 || dblBasis < 0 || dblBasis > 4)
                    {
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentNullException(ErrorStrings[1].ToString());
                        }
                        return ErrorStrings[4].ToString();
                    }
                }

                // dt and maturityDate receive the parsed dates, and dblVal and maturVal are filled
                // only when date parsing fails and the text reads as a number.
                if (DateTime.TryParse(settlement.Replace(TIC, string.Empty), out DateTime dt) || double.TryParse(settlement, out dblVal))
                {
                    if (DateTime.TryParse(maturity.Replace(TIC, string.Empty), out maturityDate) || double.TryParse(maturity, out maturVal))
                    {
                        // Year 1 is the default value that DateTime.TryParse leaves on failure, so
                        // this rejects a date that could only be read as a number, such as an
                        // unconverted serial of 1 or less.
                        if (dt.Year == 1 || maturityDate.Year == 1)
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentNullException(ErrorStrings[1].ToString());
                            }
                            return ErrorStrings[4].ToString();
                        }
                        // A zero serial means the date was read as date text, so its OLE
                        // Automation serial is used instead.
                        if (dblVal == 0)
                        {
                            dblVal = dt.ToOADate();
                        }
                        if (maturVal == 0)
                        {
                            maturVal = maturityDate.ToOADate();
                        }
                        // Settlement must fall strictly before maturity; equal dates return
                        // ErrorStrings[4].
                        if (dblVal > maturVal || dblVal == maturVal)
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentNullException(ErrorStrings[4].ToString());
                            }
                            return ErrorStrings[4].ToString();
                        }
                        // Serials below 1 are rejected, even after conversion.
                        if (maturVal < 1 || dblVal < 1)
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentNullException(ErrorStrings[4].ToString());
                            }
                            return ErrorStrings[4].ToString();
                        }
                        // The period length is the 30/360 day count on bases 0 and 4, and the actual
                        // day count on bases 1 to 3.
                        double diff = (basis == "0" || basis == "4") ? double.Parse(ComputeDays360(dblVal + ParseArgumentSeparator.ToString() + maturVal)) : maturVal - dblVal;
                        // The basis text is replaced by the year length that serves as the
                        // numerator of the scaling factor, for example "365" for basis "3".
                        switch (basis)
                        {
                            case "0":
                                basis = "360";
                                break;
                            case "1":
                                // Basis 1 takes the actual year length that YEARFRAC takes for the period.
                                basis = (diff / double.Parse(ComputeYearFrac(dblVal + ParseArgumentSeparator.ToString() + maturVal + ParseArgumentSeparator + "1"))).ToString();
                                break;
                            case "2":
                                basis = 360.ToString();
                                break;
                            case "3":
                                basis = 365.ToString();
                                break;
                            case "4":
                                // Basis 4 uses a 360-day year as the numerator.
                                basis = "360";
                                break;
                            default:
                                break;
                        }
                        // The discount is the fraction of the redemption that the price falls
                        // short, multiplied by the number of periods of length diff in a year.
                        double disc = (((double.Parse(redemption) - double.Parse(pr)) / double.Parse(redemption)) * (double.Parse(basis) / diff));
                        output = disc.ToString();
                    }
                }
            }
            catch (Exception)
            {
                // Any failure in the block, including a parse exception, sets ExceptionThrown and
                // reports ErrorStrings[4]; it is thrown as an ArgumentNullException when
                // rethrowing is on.
                ExceptionThrown = true;
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentNullException(ErrorStrings[4].ToString());
                }
                return ErrorStrings[4].ToString();
            }

            return output;
        }

        /// <summary>
        /// Compute FV field based on the given parameters
        /// </summary>
        /// <param name="argList">parameters</param>
        /// <returns>returns future value</returns>
        public string ComputeFv(string argList)
        {
            // Computes future value as payment × (1 + rate × type) × (1 − x) / rate − pv × x,
            // where x = (1 + rate)^periods. Example: rate 0.1, 2 periods, payment −100, pv 0, type
            // 0 gives x = 1.21 and a result of 210.
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int length = args.GetLength(0);
            // Three to five arguments are accepted: rate, periods, payment, and the optional pv
            // and type.
            if ((length != 5 && length != 4 && length != 3) || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            // The whole argument list is checked at once for numeric error values.
            string val0Err = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(val0Err))
            {
                return val0Err;
            }

            double rate, periods, pv, type, fv = 0;
            double payment = 0;
            string mRate = GetValueFromArg(args[0]);
            string mPer = GetValueFromArg(args[1]);
            string mPaym = GetValueFromArg(args[2]);
            // A missing pv or type defaults to "0", and so does any argument that resolves to
            // empty (next lines).
            string mPv = (length >= 4) ? GetValueFromArg(args[3]) : "0";
            string mType = (length == 5) ? GetValueFromArg(args[4]) : "0";
            mRate = string.IsNullOrEmpty(mRate) ? "0" : mRate;
            mPer = string.IsNullOrEmpty(mPer) ? "0" : mPer;
            mPaym = string.IsNullOrEmpty(mPaym) ? "0" : mPaym;
            mPv = string.IsNullOrEmpty(mPv) ? "0" : mPv;
            mType = string.IsNullOrEmpty(mType) ? "0" : mType;
            string isError = string.Empty;

            // A failed parse records an error; when several arguments fail, the last one recorded
            // wins. A plain literal gives ErrorStrings[5], while a cell reference or quoted text
            // gives ErrorStrings[1].
            if (!double.TryParse(mRate.Replace(TIC, string.Empty), NumberStyles.Any, null, out rate))
            {
                if (!IsCellReference(args[0]) && !args[0].Contains(TIC))
                    isError = ErrorStrings[5].ToString();
                else
                    isError = ErrorStrings[1].ToString();
            }

            if (!double.TryParse(mPer.Replace(TIC, string.Empty), NumberStyles.Any, null, out periods))
            {
                if (!IsCellReference(args[1]) && !args[1].Contains(TIC))
                    isError = ErrorStrings[5].ToString();
                else
                    isError = ErrorStrings[1].ToString();
            }

            if (!double.TryParse(mPaym.Replace(TIC, string.Empty), NumberStyles.Any, null, out payment))
            {
                if (!IsCellReference(args[2]) && !args[2].Contains(TIC))
                    isError = ErrorStrings[5].ToString();
                else
                    isError = ErrorStrings[1].ToString();
            }

            if (!double.TryParse(mPv.Replace(TIC, string.Empty), NumberStyles.Any, null, out pv))
            {
                if (!IsCellReference(args[3]) && !args[3].Contains(TIC))
                    isError = ErrorStrings[5].ToString();
                else
                    isError = ErrorStrings[1].ToString();
            }

            if (!double.TryParse(mType.Replace(TIC, string.Empty), NumberStyles.Any, null, out type))
            {
                if (!IsCellReference(args[4]) && !args[4].Contains(TIC))
                    isError = ErrorStrings[5].ToString();
                else
                    isError = ErrorStrings[1].ToString();
            }

            // All five arguments are parsed before any error is reported. When rethrowing is on,
            // the exception carries a fixed message instead of the recorded error.
            if (!string.IsNullOrEmpty(isError))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException("invalid expression");
                }
                return isError;
            }

            // Any type whose absolute value is above 0.5 means payment at the start of each period
            // (1); anything else means the end (0).
            type = (Math.Abs(type) > 0.5) ? 1 : 0;
            double x = Math.Pow(1 + rate, periods);
            fv = (payment * (1 + rate * type) * (1 - x) / rate) - (pv * x);
            // t1 only detects a zero rate: at rate 0, (1 − 1) / 0 is NaN, and so is fv. Example
            // for the fallback: rate 0, 10 periods, payment −100, pv −1000 gives 1000 + 1000 =
            // 2000.
            double t1 = (1 - x) / rate;
            // At rate 0 the fallback adds the payment over all periods to the present value.
            if (double.IsNaN(fv) && (double.IsNaN(t1)))
            {
                fv = -(payment * periods) - (pv * x);
            }
            return fv.ToString();
        }

        /// <summary>
        /// Compute IPMT field based on the given argument
        /// </summary>
        /// <param name="argList">arguments</param>
        /// <returns>returns result</returns>
        public string ComputeIpmt(string argList)
        {
            // Returns the interest part of the payment in period per. The arguments are rate, per,
            // number of periods, pv, and the optional fv and type. This method never throws: a
            // wrong count returns wrong_number_arguments, and an unparseable value returns
            // invalid_arguments.
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int length = args.GetLength(0);
            if ((length != 6 && length != 5 && length != 4) || string.IsNullOrEmpty(argList))
            {
                return FormulaErrorStrings[wrong_number_arguments];
            }

            string val0Err = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(val0Err))
            {
                return val0Err;
            }

            double rate, periods, per, pv = 0, type = 0, value = 0;
            double fv = 0, pmt = 0, p = 0, pr = 0;
            bool result;

            // Each argument is resolved, an empty one becomes "0", and a boolean becomes "1" or
            // "0", so the parses below see only numeric text.
            for (int i = 0; i < length; i++)
            {
                args[i] = GetValueFromArg(args[i]);
                args[i] = string.IsNullOrEmpty(args[i]) ? "0" : args[i];
                args[i] = bool.TryParse(GetValueFromArg(args[i]), out result) ? System.Convert.ToInt16(result).ToString() : args[i];
            }

            // The parse order is rate, per, number of periods, pv. All of them must parse,
            // otherwise invalid_arguments is returned.
            if (double.TryParse(args[0], NumberStyles.Any, null, out rate) && double.TryParse(args[1], NumberStyles.Any, null, out per) && double.TryParse(args[2], NumberStyles.Any, null, out periods) && double.TryParse(args[3], NumberStyles.Any, null, out pv))
            {
                if (length == 4 || double.TryParse(args[4], NumberStyles.Any, null, out fv))
                {
                    if (length <= 5 || double.TryParse(args[5], NumberStyles.Any, null, out type))
                    {
                        if (Math.Abs(type) > 0.5)
                        {
                            type = 1;
                        }
                        else
                        {
                            type = 0;
                        }
                        // With rate 0 no interest accrues in any period.
                        if (rate == 0)
                            return "0";
                        // x is the growth factor over the whole term, and y is the growth factor
                        // after per periods.
                        double x = Math.Pow(1 + rate, periods);
                        double y = Math.Pow(1 + rate, per);
                        // pmt is the level payment that takes pv to fv over the term.
                        pmt = rate * (fv + pv * x) / ((1 + rate * type) * (1 - x));
                        // p and pr are the balances after per and per − 1 periods, so pmt − (pr −
                        // p) is the payment minus the principal it repays, which is the interest.
                        // Example: rate 0.1, per 1, 2 periods, pv 1000 gives pmt ≈ −576.19, p ≈
                        // −523.81, pr = −1000 and a result of −100.
                        p = pmt * (1 + rate * type) * (1 - y) / rate - pv * y;
                        double z = Math.Pow(1 + rate, per - 1);
                        pr = pmt * (1 + rate * type) * (1 - z) / rate - pv * z;
                        value = pmt - (pr - p);
                        return value.ToString();
                    }
                }
            }
            return FormulaErrorStrings[invalid_arguments];
        }

        /// <summary>
        /// Compute IRR based on the given argument
        /// </summary>
        /// <param name="argList">parameters like range and guess</param>
        /// <returns>IRR value as string</returns>
        public string ComputeIrr(string argList)
        {

            // Finds the rate at which the discounted sum of the cash flows reaches zero, using
            // Newton-style steps. The first argument is a cell range or a list of values, and the
            // optional second argument is the starting guess.
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int argsLength = args.GetLength(0);
            // temp keeps the original argument count so that the starting rate can tell later
            // whether a guess was given.
            int temp = argsLength;
            if ((argsLength != 1 && argsLength != 2) || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            // The values argument is checked without a type restriction, and the guess, when
            // present, is checked as a number.
            string val0Err = FormulaErrorStringCheck(args[0], FormulaArgumentType.None);
            if (ErrorStrings.Contains(val0Err))
            {
                return val0Err;
            }
            if (args.Length == 2)
            {
                string val1Err = FormulaErrorStringCheck(args[1], FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(val1Err))
                {
                    return val1Err;
                }
            }
            int p = 0;
            // An argument that is not a cell reference and resolves to empty or to a boolean
            // returns ErrorStrings[1].
            for (int i = 0; i < argsLength; i++)
            {
                if (!IsCellReference(args[i]))
                {
                    if (string.IsNullOrEmpty(GetValueFromArg(args[i])) || bool.TryParse(GetValueFromArg(args[i]), out bool res))
                    {
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                        }
                        return ErrorStrings[1].ToString();
                    }
                }
            }
            // The default guess is 0.1. If a given guess fails to parse, TryParse sets it to 0.
            double result = 0.1;
            string range = args[0];
            double investment = 0;
            if (argsLength == 2)
            {
                double.TryParse(GetValueFromArg(args[1]), NumberStyles.Any, null, out result);
            }
            // A range such as "A1:A5" is expanded into its cells, while anything else is treated
            // as a literal list with its TIC characters removed.
            if (args[0].Contains(":"))
            {
                args = GetCellsFromArgs(range);
            }
            else
            {
                args = SplitArgsPreservingQuotedCommas(args[0].Replace(TIC, string.Empty));
            }
            argsLength = args.GetLength(0);
            // Entries that do not parse stay 0 in val but still take up a period, because p
            // advances for every entry.
            double[] val = new double[argsLength];

            p = 0;

            bool positive = false, negative = false;
            foreach (string ch in args)
            {
                if (double.TryParse(GetValueFromArg(ch), NumberStyles.Any, null, out double dblVal))
                {
                    if (dblVal > 0)
                        positive = true;
                    else if (dblVal < 0)
                        negative = true;

                    val[p] = dblVal;
                    investment += dblVal;
                }
                p++;
            }
            // Only a list in which every value is zero or unparseable is rejected; a single sign
            // is enough to continue.
            if (!positive && !negative)
            {
                return ErrorStrings[4].ToString();
            }
            // to derive goal seek value
            int count = 0;
            // With no guess given and a negative total of flows, the search starts at −0.9 instead
            // of the default.
            result = investment < 0 && temp == 1 ? -0.9 : result;
            for (; count < 100; count++)
            {
                double f_x = 0, f1_x = 0;
                // n is |1 + rate|, and factor holds n raised to the power of the current period.
                double n = Math.Abs(result + 1);
                double factor = n;
                // f_x accumulates the sum of val[p] / n^p, starting with the undiscounted first
                // flow.
                f_x += val[0];
                for (p = 1; p < argsLength; p++)
                {
                    f_x += val[p] / factor;
                    factor *= n;
                    // Each term of the slope uses factor after it has been raised one more power.
                    // For p = 1 and n = 1.1, slopeTerm = 2 * val[1] / 1.21.
                    double slopeTerm = ((p + 1) * val[p] / factor);
                    if (val[p] == 0 && f1_x < 0)
                        f1_x = slopeTerm;
                    else
                        f1_x += slopeTerm;
                }

                // f_x becomes the step, which is the value divided by the accumulated slope, and
                // it is added to the rate below.
                f_x /= f1_x;

                // Iteration stops once the step is smaller than 0.00001 times the current rate.
                // Example: flows −100 and 110 with guess 0.1 give f_x = −100 + 110 / 1.1 = 0, so
                // 0.1 is returned at once.
                if (Math.Abs(f_x / result) < 0.00001)
                {
                    result += f_x;
                    break;
                }
                else
                {
                    result += f_x;
                }
            }
            if (count > 100)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[4].ToString();
            }
            else
            {
                return result.ToString();
            }
        }

        /// <summary>
        /// Compute XIRR based on the given args.
        /// </summary>
        /// <param name="argList">parameters</param>
        /// <returns>returns result string</returns>
        public string ComputeXirr(string argList)
        {
            // Computes the rate of return for cash flows on given dates. The arguments are the
            // values, the dates and an optional third value that sets where the rate scan begins.
            // This method never throws: count and input errors come back as error strings.
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int argsLength = args.GetLength(0);
            if (argsLength != 2 && argsLength != 3)
            {
                return FormulaErrorStrings[wrong_number_arguments];
            }
            // The scan starts at −1 by default; a third argument that fails to parse sets it to 0.
            double lowerbounceRate = -1;
            string range = args[0];
            if (argsLength == 3)
            {
                double.TryParse(GetValueFromArg(args[2]), NumberStyles.Any, null, out lowerbounceRate);
            }
            // A values argument that contains the separator is a literal list; otherwise it is
            // expanded as cells.
            string[] valueStrings = (range.Contains(ParseArgumentSeparator.ToString()))
                ? SplitArgsPreservingQuotedCommas(range.Replace(TIC, string.Empty))
                : GetCellsFromArgs(range);
            argsLength = valueStrings.GetLength(0);
            double[] values = new double[argsLength];
            double val;
            int j = 0, positive = 0, negative = 0;
            foreach (string ch in valueStrings)
            {
                // Each "u" in the text is turned into a minus sign and TIC is removed before
                // parsing. A failed parse leaves val at 0, which counts as neither sign.
                if (double.TryParse(GetValueFromArg(ch.Replace("u", "-").Replace(TIC, string.Empty)), NumberStyles.Any, null, out val))
                {
                    values[j] = val;
                }
                if (val < 0)
                {
                    negative += 1;
                }
                else if (val > 0)
                {
                    positive += 1;
                }
                j++;
            }
            // At least one positive and one negative flow are required.
            if (positive == 0 || negative == 0)
            {
                return ErrorStrings[4].ToString();
            }

            range = args[1];
            // Dates are split as a literal list when they contain the separator or are not a cell
            // reference. Their count must match the number of values.
            args = (args[1].Contains(ParseArgumentSeparator.ToString()) || !IsCellReference(args[1]))
                ? args[1].Split(ParseArgumentSeparator)
                : GetCellsFromArgs(range);
            int dateCount = args.GetLength(0);
            if (dateCount != argsLength)
            {
                return ErrorStrings[4].ToString();
            }
            double[] dates = new double[argsLength];
            j = 0;

            foreach (string s in args)
            {
                // A date may be a serial number or date text; date text is converted to a serial
                // and truncated to whole days. Anything else returns ErrorStrings[1].
                string val1 = GetValueFromArg(s);
                bool res = double.TryParse(val1, out double testDbl);
                if (!res && DateTime.TryParse(val1.Replace(TIC, string.Empty), out DateTime testDate))
                {
                    dates[j] = (int)GetSerialDateTimeFromDate(testDate);
                }
                else if (res)
                {
                    dates[j] = testDbl;
                }
                else
                    return ErrorStrings[1].ToString();
                // No date may come before the first one. On the first pass, dates[0] is compared
                // with itself and passes.
                if (dates[j] < dates[0])
                {
                    return ErrorStrings[4].ToString();
                }

                j++;
            }

            var result = ComputeXirr(values, dates, lowerbounceRate);
            return result;
        }

        /// <summary>
        /// Steps the rate from lowerBoundRate up to 1.0 in increments of 0.001 and keeps the rate
        /// with the smallest positive NPV. That rate becomes the starting guess for CalculateXirr.
        /// With the default bound this is about 2000 NPV evaluations over all flows.
        /// </summary>
        private string ComputeXirr(double[] cashFlows, double[] dates, double lowerBoundRate)
        {
            double maxEstimatedRate = 1.0;
            double optimalRate = double.NaN;
            double optimalNPV = double.MaxValue;

            // Iterate over different estimated rates and find the one that gives the minimum positive NPV
            for (double rate = lowerBoundRate; rate <= maxEstimatedRate; rate += 0.001)
            {
                double npv = CalculateNPV(cashFlows, dates, rate);
                if (npv > 0 && npv < optimalNPV)
                {
                    optimalRate = rate;
                    optimalNPV = npv;
                }
            }

            // When no scanned rate gives a positive NPV, the result is "#NUM!" and no refinement
            // is run.
            if (double.IsNaN(optimalRate))
            {
                return "#NUM!"; // Error value for invalid results
            }

            // Proceed with detailed XIRR calculation using the optimalRate
            string xirrResult = CalculateXirr(cashFlows, dates, optimalRate);             
            return xirrResult;
        }
        /// <summary>
        /// Applies Newton steps, guess −= NPV / derivative, until |NPV| falls below 0.0001, for at
        /// most 100 iterations.
        /// </summary>
        private string CalculateXirr(double[] cashFlows, double[] dates, double guessRate)
        {
            // Perform the XIRR calculations using the provided guessRate
            double tolerance = 0.0001;
            int maxIterations = 100;
            double guess = guessRate;

            int i = 0;
            for (; i < maxIterations; i++)
            {
                double npv = CalculateNPV(cashFlows, dates, guess);
                if (Math.Abs(npv) < tolerance)
                {
                    break; // Converged to a solution
                }

                double derivative = CalculateNPVDerivative(cashFlows, dates, guess);
                guess -= npv / derivative;
            }

            // A break on convergence leaves i below 100, so reaching 100 means no convergence; a
            // NaN guess is rejected as well.
            if (i >= 100 || double.IsNaN(guess))
            {
                return "#NUM!"; // Error value for invalid results
            }

            return guess.ToString(); // Return the calculated XIRR value
        }

        /// <summary>
        /// Discounts each flow by (1 + rate) raised to its years since the first date, counting 365
        /// days to a year. Example: −1000 on day 0 and 1100 on day 365 at rate 0.1 give −1000 +
        /// 1100 / 1.1 = 0.
        /// </summary>
        private double CalculateNPV(double[] cashFlows, double[] dates, double rate)
        {
            double npv = 0;
            for (int i = 0; i < cashFlows.Length; i++)
            {
                double daysDifference = dates[i] - dates[0];
                double years = daysDifference / 365.0;
                npv += cashFlows[i] / Math.Pow(1 + rate, years);
            }
            return npv;
        }

        /// <summary>
        /// Each term is the rate derivative of cashFlow / (1 + rate)^years, which is −years ×
        /// cashFlow / (1 + rate)^(years + 1), using the same year fractions as CalculateNPV.
        /// </summary>
        private double CalculateNPVDerivative(double[] cashFlows, double[] dates, double rate)
        {
            double derivative = 0;
            for (int i = 0; i < cashFlows.Length; i++)
            {
                double daysDifference = dates[i] - dates[0];
                double years = daysDifference / 365.0;
                derivative -= (years * cashFlows[i]) / Math.Pow(1 + rate, years + 1);
            }
            return derivative;
        }

        /// <summary>
        /// Compute ISPMT field based on the given argument
        /// </summary>
        /// <param name="argList">arguments</param>
        /// <returns>returns result</returns>
        public string ComputeIspmt(string argList)
        {
            // Returns the interest paid in period per when a loan is repaid in equal principal
            // parts: −rate × pv × (número − per) / número. Example: rate 0.1, per 1, número 4, pv
            // 1000 gives −0.1 × 1000 × 3 / 4 = −75. Exactly four arguments are accepted.
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int length = args.GetLength(0);
            if (length != 4 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            string val0Err = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(val0Err))
            {
                return val0Err;
            }
            double rate, per, número, pv, value = 0;
            bool result;

            // Each argument is resolved, an empty one becomes "0", and a boolean becomes "1" or
            // "0" before parsing.
            for (int i = 0; i < length; i++)
            {
                args[i] = GetValueFromArg(args[i]);
                args[i] = string.IsNullOrEmpty(args[i]) ? "0" : args[i];
                args[i] = bool.TryParse(GetValueFromArg(args[i]), out result) ? System.Convert.ToInt16(result).ToString() : args[i];
            }

            // If any argument fails to parse, value stays 0 and "0" is returned.
            if (double.TryParse(args[0], NumberStyles.Any, null, out rate) && double.TryParse(args[1], NumberStyles.Any, null, out per) && double.TryParse(args[2], NumberStyles.Any, null, out número) && double.TryParse(args[3], NumberStyles.Any, null, out pv))
            {
                value = -rate * pv * (número - per) / número;
            }
            // When ComputeIsErr reports the result text as an error, ErrorStrings[3] is returned
            // instead, or an exception is thrown when rethrowing is on.
            if (ComputeIsErr(value.ToString()) == TRUEVALUESTR)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[3].ToString();
            }
            return value.ToString();
        }

        /// <summary>
        /// Compute MIRR based on the given argument
        /// </summary>
        /// <param name="argList">parameters</param>
        /// <returns>Returns result</returns>
        public string ComputeMirr(string argList)
        {

            // Computes the modified internal rate of return from a range or list of flows, a
            // finance rate and a reinvestment rate. The result is rounded to a whole percent and
            // returned as percent text.
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int length = args.GetLength(0);
            if (length != 3 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            string val0Err = FormulaErrorStringCheck(args[0], FormulaArgumentType.Range);
            if (ErrorStrings.Contains(val0Err))
            {
                return val0Err;
            }
            for (int i = 1; i <= 2; i++)
            {
                string valErr = FormulaErrorStringCheck(args[i], FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(valErr))
                {
                    return valErr;
                }
            }
            double resu = 0;
            // The defaults of 0.1 are always overwritten by TryParse, which sets a rate to 0 when
            // it fails to parse.
            double finr = 0.1;
            double reinr = 0.1;
            double.TryParse(GetValueFromArg(args[1]), NumberStyles.Any, null, out finr);
            double.TryParse(GetValueFromArg(args[2]), NumberStyles.Any, null, out reinr);
            string range = args[0];
            args = args[0].Contains(":") ? GetCellsFromArgs(range) : SplitArgsPreservingQuotedCommas(args[0].Replace(TIC, string.Empty));
            length = args.GetLength(0);
            double[] val = new double[length];
            int p = 0;
            // Entries that do not parse stay 0 and still count as a period, so they are treated as
            // outflows below.
            foreach (string ch in args)
            {
                if (double.TryParse(GetValueFromArg(ch), NumberStyles.Any, null, out double dblVal))
                {
                    val[p] = dblVal;
                }
                p++;
            }
            // At step p, positive flows are divided by (1 + reinr)^(p+1) and other flows by (1 +
            // finr)^(p+1). posup is raised before use, while negup is raised after use.
            double negativeSum = 0, positiveSum = 0, posup = 1, negup = 1 + finr;
            p = 0;
            for (; p < length; p++)
            {
                posup *= 1 + reinr;
                if (val[p] > 0)
                {
                    positiveSum += val[p] / posup;
                }
                else
                {
                    negativeSum += val[p] / negup;
                }
                negup *= 1 + finr;
            }

            // Multiplying by posup, now (1 + reinr)^n, carries the positive flows to their value
            // at the end of the term; multiplying by (1 + finr) brings the outflows back to their
            // value at time 0.
            positiveSum = -positiveSum * posup;
            negativeSum = negativeSum * (1 + finr);
            // The ratio is annualised over length − 1 periods. Example: flows −1000 and 1210 with
            // both rates at 0.1 give −1210 / −1000 = 1.21, which leads to 0.21.
            resu = Math.Pow(positiveSum / negativeSum, 1 / (length - 1.0)) - 1;
            // The rate is rounded to a whole percent. The "0%" format multiplies by 100, so 0.21
            // is returned as "21%".
            resu = Math.Round(resu * 100);
            return (resu / 100).ToString("0%");
        }

        /// <summary>
        /// Compute NPER based on the given argument
        /// </summary>
        /// <param name="argList">arguments</param>
        /// <returns>returns result</returns>
        public string ComputeNper(string argList)
        {
            // Computes the number of periods as log((pmt × (1 + rate × type) − fv × rate) / (pmt ×
            // (1 + rate × type) + pv × rate)) / log(1 + rate). Example: rate 0.1, pmt −100, pv 0,
            // fv 210 gives log(1.21) / log(1.1) = 2.
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int length = args.GetLength(0);
            if ((length != 5 && length != 4 && length != 3) || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            string val0Err = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(val0Err))
            {
                return val0Err;
            }

            double rate, pmt, pv, type = 0, nper = 0;
            double fv = 0;
            bool result;

            // Each argument is resolved, an empty one becomes "0", and a boolean becomes "1" or
            // "0" before parsing.
            for (int i = 0; i < length; i++)
            {
                args[i] = GetValueFromArg(args[i]);
                args[i] = string.IsNullOrEmpty(args[i]) ? "0" : args[i];
                args[i] = bool.TryParse(GetValueFromArg(args[i]), out result) ? System.Convert.ToInt16(result).ToString() : args[i];
            }

            // The rate, payment and pv must parse, and fv and type only when they are given.
            // Otherwise invalid_arguments is returned without throwing.
            if (double.TryParse(args[0], NumberStyles.Any, null, out rate) && double.TryParse(args[1], NumberStyles.Any, null, out pmt) && double.TryParse(args[2], NumberStyles.Any, null, out pv))
            {
                if (length == 3 || double.TryParse(args[3], NumberStyles.Any, null, out fv))
                {
                    if (length <= 4 || double.TryParse(args[4], NumberStyles.Any, null, out type))
                    {
                        if (Math.Abs(type) > 0.5)
                        {
                            type = 1;
                        }
                        else
                        {
                            type = 0;
                        }
                        // Base-10 logarithms are used for both parts; the base cancels out in the
                        // ratio.
                        nper = Math.Log10((pmt * (1 + rate * type) - fv * rate) / ((pmt * (1 + rate * type)) + pv * rate)) /
                                Math.Log10(1 + rate);

                        return nper.ToString();
                    }
                }
            }
            return FormulaErrorStrings[invalid_arguments];
        }
    }
}
