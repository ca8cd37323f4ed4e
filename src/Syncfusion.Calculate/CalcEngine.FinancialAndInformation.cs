using System;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
#if UWP
using Windows.ApplicationModel;
#endif
using System.Linq;
using System.Linq.Expressions;

namespace Syncfusion.Calculate
{
    public partial class CalcEngine : IDisposable
    {
        #region PUBLIC METHODS

        /// <summary>
        /// Returns the depreciation of an asset for a specified period by using the fixed-declining balance method.
        /// </summary>
        public string ComputeDb(string argList)
        {
            string[] split_args = SplitArgsPreservingQuotedCommas(argList);
            int numOfArgs = split_args.GetLength(0);
            if ((numOfArgs != 5 && numOfArgs != 4) || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[this.wrong_number_arguments];
                }
            }

            string ErrVal = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(ErrVal))
            {
                return ErrVal;
            }
            double cost, salv, life, period;
            double month = 12.0;
            bool logicalValue;
            double result = 0;
            {
                for (int i = 0; i < numOfArgs; i++)
                {
                    split_args[i] = GetValueFromArg(split_args[i]);
                    split_args[i] = StripTics(split_args[i]);
                    // An empty argument counts as 0. For cost that still passes the check; for
                    // salvage, life and period it fails the > 0 check.
                    split_args[i] = string.IsNullOrEmpty(split_args[i]) ? "0" : split_args[i];
                    // Logical arguments become numbers before parsing: true becomes 1, false
                    // becomes 0.
                    split_args[i] = bool.TryParse(GetValueFromArg(split_args[i]), out logicalValue) ? Convert.ToInt16(logicalValue).ToString() : split_args[i];
                }
                if ((double.TryParse(split_args[0], NumberStyles.Any, null, out cost)
                    && cost >= 0)
                    && (double.TryParse(split_args[1], NumberStyles.Any, null, out salv)
                    && salv > 0)
                    && (double.TryParse(split_args[2], NumberStyles.Any, null, out life)
                    && life > 0)
                    && (double.TryParse(split_args[3], NumberStyles.Any, null, out period)
                    && period > 0)
                    && ((numOfArgs == 4) || double.TryParse(split_args[4], NumberStyles.Any, null, out month)))
                {
                    if (month > 0)
                    {
                        if (life < period)
                        {
                            // This check can only pass when month is 12, because month > 0 is
                            // already guaranteed at this point.
                            if (month < 0 || month == 12)
                            {
                                if (RethrowLibraryComputationExceptions)
                                {
                                    throw new System.ArgumentException(ErrorStrings[4].ToString());
                                }
                                else
                                {
                                    return ErrorStrings[4].ToString();
                                }
                            }
                        }
                        // The rate is rounded to three decimals before use. For example, cost
                        // 1000, salvage 100, life 5 gives 1-(0.1)^(0.2) ≈ 0.369.
                        double dbValue = Math.Round((1 - Math.Pow((salv / cost), (1 / life))), 3);
                        double manualValue = 0;
                        /// Returns the depreciation of an asset for a specified or partial period by using the fixed declining balance method.
                        /// Formula: Cost * Rate * (Month/12) for base period
                        /// Followed by; Remaining Value * Rate for successive periods up to Life
                        /// Followed by; Remaining Value * Rate * ((12-Month)/12) for periods beyond Life
                        /// Formula reference: support.office.com/en-us/article/DB-function-354e7d1b-f15b-43fe-b2bf-d36b0318a957 
                        for (int per = 1; per <= period; per++)
                        {
                            if (per == 1)
                            {
                                result = (cost) * dbValue * (month) / 12;
                            }
                            else if ((per) > life)
                            {
                                result = ((cost) - manualValue) * dbValue * (12 - month) / 12;
                            }
                            else
                            {
                                result = ((cost) - manualValue) * dbValue;
                            }
                            if (ComputeIsErr(result.ToString()) == TRUEVALUESTR)
                            {
                                return "0"; //#NUM which would have the same value of 0
                            }
                            manualValue += result;
                        }
                        return result.ToString();
                    }
                }
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(ErrorStrings[4].ToString());
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
        }
        /// <summary>
        /// Returns the depreciation of an asset for a specified period by using the double-declining balance method
        /// </summary>
        public string ComputeDdb(string argList)
        {
            string[] split_args = SplitArgsPreservingQuotedCommas(argList);
            int numOfArgs = split_args.GetLength(0);
            if ((numOfArgs != 5 && numOfArgs != 4) || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[this.wrong_number_arguments];
                }
            }

            string ErrVal = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(ErrVal))
            {
                return ErrVal;
            }
            double cost, salv, life, period;
            double day = 2;
            bool logicalValue;
            double result = 0;
            {
                for (int i = 0; i < numOfArgs; i++)
                {
                    split_args[i] = GetValueFromArg(split_args[i]);
                    split_args[i] = string.IsNullOrEmpty(split_args[i]) ? "0" : split_args[i];
                    split_args[i] = bool.TryParse(GetValueFromArg(split_args[i]), out logicalValue) ? Convert.ToInt16(logicalValue).ToString() : split_args[i];
                }
                if ((double.TryParse(split_args[0], NumberStyles.Any, null, out cost)
                    && cost > 0)
                    && (double.TryParse(split_args[1], NumberStyles.Any, null, out salv)
                    && salv > 0)
                    && (double.TryParse(split_args[2], NumberStyles.Any, null, out life)
                    && life > 0)
                    && (double.TryParse(split_args[3], NumberStyles.Any, null, out period)
                    && period > 0)
                    && ((numOfArgs == 4) || double.TryParse(split_args[4], NumberStyles.Any, null, out day)))
                {
                    // A period beyond life falls through to the #NUM error below.
                    if (life >= period)
                    {
                        // day is the declining factor, which defaults to 2. With life 5 the
                        // per-period rate is 0.4.
                        double manDdb = day / life;
                        /// Returns the depreciation of an asset for a specified period by using the double-declining balance method.
                        /// Formula: Cost - Salvage - Depreciation (accumulated) for the period equal to Life/2, or when Day==12 or Life==1
                        /// Otherwise; (Cost - Depreciation (accumulated)) * (Day/Life)
                        double value = 0;                        
                        for (int per = 1; per <= period; per++)
                        {
                            // In the period equal to half of life, or whenever day is 12 or life
                            // is 1, the whole remaining amount above salvage is taken at once.
                            if (per == life / 2 || day == 12 || life == 1)
                            {
                                result = (cost) - (salv) - value; //Dep = {Cost - Salvage (given) - Depreciation (accumulated)}
                            }
                            else
                            {
                                result = ((cost) - value) * manDdb;
                            }
                            value += result; //Depreciation is computed as accumulated depreciation
                        }
                        return result.ToString();
                    }
                }
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[this.bad_formula]);
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
        }

        /// <summary>
        /// Returns the cumulative interest paid between two periods. 
        /// </summary>
        public string ComputeCUMIPMT(string args)
        {
            double result = 0;
            try
            {
                string[] split_args = SplitArgsPreservingQuotedCommas(args);
                if ((split_args.Length < 6) || string.IsNullOrEmpty(args))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                    }
                    return FormulaErrorStrings[wrong_number_arguments];
                }


                string ErrVal = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(ErrVal))
                {
                    return ErrVal;
                }
                string rateStr = split_args[0];
                string nperStr = split_args[1];
                string presentValueStr = split_args[2];
                string startPeriodStr = split_args[3];
                string endPeriodStr = split_args[4];
                string typeStr = split_args[5];


                rateStr = GetValueFromArg(rateStr);
                nperStr = GetValueFromArg(nperStr);
                presentValueStr = GetValueFromArg(presentValueStr);
                startPeriodStr = GetValueFromArg(startPeriodStr);
                endPeriodStr = GetValueFromArg(endPeriodStr);
                typeStr = GetValueFromArg(typeStr);

                double rate = 0, nper = 0, presentValue = 0, startPeriod = 0, endPeriod = 0, type = 0;

                //If any of the arguments are non-numeric, CUMIPMT returns the #VALUE! error value. 
                if (!double.TryParse(rateStr, out rate) ||
                    !double.TryParse(nperStr, out nper) ||
                    !double.TryParse(presentValueStr, out presentValue) ||
                    !double.TryParse(startPeriodStr, out startPeriod) ||
                    !double.TryParse(endPeriodStr, out endPeriod) ||
                    !double.TryParse(typeStr, out type))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new Exception(ErrorStrings[1].ToString());
                    }
                    else
                    {
                        return ErrorStrings[1].ToString();
                    }
                }

                // if rate <= 0, or nper <= 0, or presentValue <= 0, 
                // or startPeriod < 1, or endPeriod < 1, or startPeriod > endPeriod, 
                // or type is not 0 / 1 , CUMIPMT returns the #NUM! error value
                if (rate <= 0 || nper <= 0 || presentValue <= 0 ||
                    startPeriod < 1 || endPeriod < 1 || startPeriod > endPeriod ||
                    (type != 0 && type != 1))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new Exception(ErrorStrings[4].ToString());
                    }
                    else
                    {
                        return ErrorStrings[4].ToString();
                    }
                }
                //• If startPeriod < 1, endPeriod < 1, or startPeriod > endPeriod, CUMIPMT returns the #VALUE! error value.
                else if (startPeriod < 1 || endPeriod < 1 || startPeriod > endPeriod)
                {

                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new Exception(ErrorStrings[4].ToString());
                    }
                    else
                    {
                        return ErrorStrings[1].ToString();
                    }
                }
                else if (type != 0 && type != 1)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new Exception(ErrorStrings[4].ToString());
                    }
                    else
                    {
                        return ErrorStrings[4].ToString();
                    }
                }

                string pressplt = parseArgumentSeparator.ToString();
                // Payment for the whole loan with future value 0. It is passed as one
                // separator-joined string so that ComputePmt parses it like a formula argument
                // list.
                double pmtVal = double.Parse(ComputePmt(rate + pressplt + nper + pressplt + presentValue + pressplt + "0" + pressplt + type));
                result = 0;
                // With end-of-period payments, period 1 accrues interest on the full present
                // value. After the final multiplication by rate this becomes -presentValue*rate.
                // With beginning-of-period payments, no interest has accrued yet in period 1.
                if (startPeriod == 1)
                {
                    if (type == 0)
                    {
                        result = -presentValue;
                    }
                    startPeriod++;
                }
                // Interest for each period is the balance at its start times rate. The balances
                // are summed here, and the multiplication by rate is applied once after the loop.
                for (int currPer = (int)startPeriod; currPer <= endPeriod; currPer++)
                {
                    if (type == 1)
                    {
                        // With beginning-of-period payments the balance comes from the FV after
                        // currPer-2 periods, minus that period's own payment.
                        result = result + ((double.Parse(ComputeFv(rate + pressplt + (currPer - 2) + pressplt + pmtVal + pressplt + presentValue + pressplt + "1")) - pmtVal));
                    }
                    else
                    {
                        result = (result + (double.Parse(ComputeFv(rate + pressplt + (currPer - 1) + pressplt + pmtVal + pressplt + presentValue + pressplt + "0"))));
                    }
                }
                result = result * rate;
            }
            catch (Exception ex)
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw ex;
                }
                return ex.Message;
            }
            return result.ToString();
        }

        /// <summary>
        /// Returns the accrued interest for a security that pays periodic interest
        /// </summary>
        public string ComputeACCRINT(string args)
        {
            double result = 0;
            try
            {
                string[] split_args = SplitArgsPreservingQuotedCommas(args);
                if (split_args.Length < 6)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                    }
                    return FormulaErrorStrings[wrong_number_arguments];
                }

                string issue = split_args[0];
                string firstInterest = split_args[1];
                string settlement = split_args[2];
                string rate = split_args[3];
                string par = split_args[4];
                string frequency = split_args[5];

                // The basis and calcmethod arguments are optional. When they are missing, basis
                // falls back to 0.
                string basisStr = split_args.Length < 7 ? "0" : split_args[6];	//basis arg is optional and defaults to "0"
                string calcmethod = split_args.Length < 8 ? "0" : split_args[7]; //calcmethod arg is optional and defaults to "0"

                issue = GetValueFromArg(issue);
                firstInterest = GetValueFromArg(firstInterest);
                settlement = GetValueFromArg(settlement);
                rate = GetValueFromArg(rate);
                par = GetValueFromArg(par);
                frequency = GetValueFromArg(frequency);
                basisStr = GetValueFromArg(basisStr);
                calcmethod = GetValueFromArg(calcmethod);

                double dRate = 0, dPar = 0;
                double NORMALIZEDJULIANOFFSET = 0.277777777;
                DateTime dtIssue = new DateTime();
                DateTime dtSettlement = new DateTime();
                DateTime dtFirstInterest = new DateTime();
                double val_issue = 0, val_settlement = 0, val_firstInterest = 0;

                //• If issue, first interest or settlement are text that can not be interpreted as dates, ACCRINT returns the #VALUE! error value. 
                if (!(DateTime.TryParse(issue.Replace(TIC, string.Empty), out dtIssue) || double.TryParse(issue.Replace(TIC, string.Empty), out val_issue)) || !(double.TryParse(firstInterest.Replace(TIC, string.Empty), out val_firstInterest) || DateTime.TryParse(firstInterest.Replace(TIC, string.Empty), out dtFirstInterest)) || !(double.TryParse(settlement.Replace(TIC, string.Empty), out val_settlement) || DateTime.TryParse(settlement.Replace(TIC, string.Empty), out dtSettlement)))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(ErrorStrings[1].ToString());
                    }
                    return ErrorStrings[1].ToString();
                }

                double frequencyVal = 0;
                double.TryParse(frequency, out frequencyVal);
                double.TryParse(rate, out dRate);
                double.TryParse(par, out dPar);

                //convert serial date values to datetime values for operation
                if (val_issue > 0)
                {
                    dtIssue = GetDateFromSerialDate((int)val_issue);
                }
                if (val_settlement > 0)
                {
                    dtSettlement = GetDateFromSerialDate((int)val_settlement);
                }
                if (val_firstInterest > 0)
                {
                    dtFirstInterest = GetDateFromSerialDate((int)val_firstInterest);
                }
                //dates before 1900 are not valid
                if (dateTime1900.Year > dtIssue.Year || dateTime1900.Year > dtSettlement.Year || dateTime1900.Year > dtFirstInterest.Year)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(ErrorStrings[4].ToString());
                    }
                    return ErrorStrings[4].ToString();
                }
                // Dates are re-quoted with the current culture's short pattern so that
                // ComputeYearFrac parses them back consistently.
                string issueDate = TIC + dtIssue.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern) + TIC;
                string settleDate = TIC + dtSettlement.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern) + TIC;


                double months = 0;
                if (basisStr == "0" || basisStr == "1" || basisStr == "2" || basisStr == "3" || basisStr == "4")
                {
                    // Accrual runs from issue to settlement. The firstInterest date only takes
                    // part in validation.
                    months = double.Parse(ComputeYearFrac(string.Format("{0}{3}{1}{3}{2}", issueDate, settleDate, basisStr, parseArgumentSeparator)));
                }
                else
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(ErrorStrings[4].ToString());
                    }
                    return ErrorStrings[4].ToString();
                }
                // Coupon per period times periods elapsed. For example, par 1000, rate 0.1,
                // frequency 2, yearfrac 0.5 gives 50*0.5*2 = 50. A frequency that truncates to 0
                // divides by zero, and the resulting non-finite value passes through.
                double couponV = dPar * (dRate / (int)frequencyVal);
                result = couponV * months * (int)frequencyVal;
                // For quarterly frequency a fixed offset is added to the result.
                result = (int)frequencyVal == 4 ? result + NORMALIZEDJULIANOFFSET : result;
            }
            catch (Exception ex)
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw ex;
                }
                return ex.Message;
            }
            return result.ToString();
        }

        /// <summary>
        /// Returns the cumulative principal paid on a loan between two periods
        /// </summary>
        public string ComputeCUMPRINC(string args)
        {
            double result = 0.0;
            try
            {
                string[] split_args = SplitArgsPreservingQuotedCommas(args);
                if ((split_args.Length < 6) || string.IsNullOrEmpty(args))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                    }
                    return FormulaErrorStrings[wrong_number_arguments];
                }


                string ErrVal = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(ErrVal))
                {
                    return ErrVal;
                }
                string rateStr = split_args[0];
                string nperStr = split_args[1];
                string presentValueStr = split_args[2];
                string startPeriodStr = split_args[3];
                string endPeriodStr = split_args[4];
                string typeStr = split_args[5];


                rateStr = GetValueFromArg(rateStr);
                nperStr = GetValueFromArg(nperStr);
                presentValueStr = GetValueFromArg(presentValueStr);
                startPeriodStr = GetValueFromArg(startPeriodStr);
                endPeriodStr = GetValueFromArg(endPeriodStr);
                typeStr = GetValueFromArg(typeStr);

                double rate = 0, nper = 0, presentValue = 0, startPeriod = 0, endPeriod = 0, type = 0;

                //• If any of the arguments are non-numeric, CUMPRINC returns the #VALUE! error value.
                if (!double.TryParse(rateStr, out rate) ||
                    !double.TryParse(nperStr, out nper) ||
                    !double.TryParse(presentValueStr, out presentValue) ||
                    !double.TryParse(startPeriodStr, out startPeriod) ||
                    !double.TryParse(endPeriodStr, out endPeriod) ||
                    !double.TryParse(typeStr, out type))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new Exception(ErrorStrings[1].ToString());
                    }
                    else
                    {
                        return ErrorStrings[1].ToString();
                    }
                }

                // if rate <= 0, or nper <= 0, or presentValue <= 0, 
                // or startPeriod < 1, or startPeriod > nper, or endPeriod < 1,
                // or endPeriod > nper, or startPeriod > endPeriod, 
                // or type is not 0 / 1 , CUMPRINC returns the #NUM! error value.
                if (rate <= 0 || nper <= 0 || presentValue <= 0 ||
                    startPeriod < 1 || startPeriod > nper ||
                    endPeriod < 1 || endPeriod > nper ||
                    startPeriod > endPeriod ||
                    (type != 0 && type != 1))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new Exception(ErrorStrings[4].ToString());
                    }
                    else
                    {
                        return ErrorStrings[4].ToString();
                    }
                }
                //• If startPeriod < 1, endPeriod < 1, or startPeriod > endPeriod, CUMPRINC returns the #VALUE! error value.
                else if (startPeriod < 1 || endPeriod < 1 || startPeriod > endPeriod)
                {

                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new Exception(ErrorStrings[4].ToString());
                    }
                    else
                    {
                        return ErrorStrings[1].ToString();
                    }
                }
                else if (type != 0 && type != 1)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new Exception(ErrorStrings[4].ToString());
                    }
                    else
                    {
                        return ErrorStrings[4].ToString();
                    }
                }

                double pmtVal = double.Parse(ComputePmt(string.Format("{0}{5}{1}{5}{2}{5}{3}{5}{4}", rate, nper, presentValue, 0, type, parseArgumentSeparator)));

                // Principal in period 1 is the payment minus interest on the full present value,
                // except with type 1, where no interest has accrued yet.
                if (startPeriod == 1)
                {
                    if (type == 0)
                    {
                        // -PMT Margin
                        result = pmtVal + (presentValue * rate);
                    }
                    else
                    {
                        result = pmtVal;
                    }
                    startPeriod++;
                }

                for (double currPer = startPeriod; currPer <= endPeriod; currPer++)
                {
                    if (type > 0)
                    {
                        // Principal for each later period is the payment minus interest on the
                        // balance carried from the previous period, taken from ComputeFv.
                        result += (pmtVal - (((double.Parse(ComputeFv(string.Format("{0}{5}{1}{5}{2}{5}{3}{5}{4}", rate, currPer - 2, pmtVal, presentValue, 1, parseArgumentSeparator)))) - pmtVal) * rate));
                    }
                    else
                    {
                        result += (pmtVal - ((double.Parse(ComputeFv(string.Format("{0}{5}{1}{5}{2}{5}{3}{5}{4}", rate, currPer - 1, pmtVal, presentValue, 0, parseArgumentSeparator)))) * rate));
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw ex;
                }
                return ex.Message;
            }
            return result.ToString();
        }

        /// <summary>
        /// Creates a cell reference as text, given specified row and column numbers.
        /// </summary>
        /// <param name="argList">The arguement list for the perticular function, which is delimited by the Separator char.Format= "row_num,column_num,abs_num,a1,type"</param>
        /// <returns>Row and column number are given by the user.
        /// If ABS (abs_num) is omitted, Address returns absolute refrences.
        /// Default value of abs_num will be 1.</returns>
        public string ComputeAddress(string argList)
        {
            string[] split_args = SplitArgsPreservingQuotedCommas(argList);
            int numOfArgs = split_args.GetLength(0);
            string address = string.Empty;
            string rowNumStr = GetValueFromArg(split_args[0].Replace(TIC, string.Empty));
            string colNumStr = GetValueFromArg(split_args[1].Replace(TIC, string.Empty));
            long rowNum = long.Parse(rowNumStr);
            long colNum = long.Parse(colNumStr);
            if (rowNum < 1 || colNum < 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[1].ToString());
                }
                return ErrorStrings[1].ToString();
            }

            string absNum = numOfArgs > 2 ? GetValueFromArg(split_args[2].Replace(TIC, string.Empty)) : "1";
            long colNumTemp = colNum;
            // Column letters are bijective base 26 with no zero digit, so exact multiples of 26
            // need special handling. For example, column 52 gives "AZ", not "B" followed by a zero
            // digit.
            long firstElement = colNumTemp / 26; //because there is no zero character
            char[] reversed;
            string reversedStr;
            // When colNum is a multiple of 26, firstElement is at least 1 here, because colNum >=
            // 26. The division by firstElement yields 26, which maps to Z.
            long secondElement = colNumTemp % 26 == 0 ? colNumTemp / firstElement : colNumTemp % 26;
            colNumTemp = colNumTemp % 26 == 0 ? colNumTemp / 26 - 1 : colNumTemp / 26;
            address += charTable[secondElement];
            // For columns up to 26, colNumTemp is 0, and charTable[0] supplies the leading slot;
            // the string is reversed to put the high letter first.
            address += charTable[colNumTemp];
            reversed = address.ToCharArray();
            Array.Reverse(reversed);
            reversedStr = new string(reversed);
            address = "$" + reversedStr + "$" + rowNumStr;
            // absNum can be any of the following values: 
            // 1 or omitted Absolute
            // 2 Absolute row; relative column
            // 3 Relative row; absolute column
            // 4 Relative
            if (numOfArgs > 2)
            {
                switch (absNum)
                {
                    case "2":
                        {
                            address = reversedStr + "$" + rowNumStr;
                            break;
                        }
                    case "3":
                        {
                            address = "$" + reversedStr + rowNumStr;
                            break;
                        }
                    case "4":
                        {
                            address = reversedStr + rowNumStr;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            //A1-style or R1C1-style
            //FALSE or 0 R1C1 style
            //Omitted or any value other than FALSE or 0 A1-style 
            if (numOfArgs > 3)
            {
                if (GetValueFromArg(split_args[3].Replace(TIC, string.Empty)) == "FALSE" ||
                    GetValueFromArg(split_args[3].Replace(TIC, string.Empty)) == "0")
                {
                    // The R1C1 style reuses absNum. An empty absNum is treated as fully absolute,
                    // like 1.
                    switch (absNum)
                    {
                        case "2":
                            {
                                address = "R" + rowNum + "C[" + colNum + "]";
                                break;
                            }
                        case "3":
                            {
                                address = "R[" + rowNum + "]C" + colNum;
                                break;
                            }
                        case "4":
                            {
                                address = "R[" + rowNum + "]C[" + colNum + "]";
                                break;
                            }
                        case "":
                        case "1":
                            {
                                address = "R" + rowNum + "C" + colNum;
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }
            //Sheet Name
            if (numOfArgs > 4)
            {

                split_args[4] = GetValueFromArg(split_args[4]).Replace(TIC, string.Empty);
                address = split_args[4] + "!" + address;
            }
            return address;
        }
        /// <summary>
        /// Returns information about the formatting, location, or contents of the upper-left cell
        /// in a reference. 
        /// </summary>
        /// <param name="arg">The arguement list format is "type,reference"</param>
        /// <returns>Returns information about the formatting, location, or contents of the upper-left cell
        /// in a reference.</returns>
        public string ComputeCell(string arg)
        {
            string[] split_args = SplitArgsPreservingQuotedCommas(arg);
            // This flag is one-shot. It is cleared on every call, whatever the outcome.
            if (this.isIndexInteriorFormula)
            {
                this.isIndexInteriorFormula = false; //reset the interiorFormula boolean to false, it is only intended for caller to set directly before calling.
            }
            if (split_args.Length > 2)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }

            string reference = "";
            if (split_args.Length == 2)
            {
                split_args[1] = split_args[1].Replace(TIC, string.Empty);
                string namedRangeAddress = string.Empty;
                if (!IsCellReference(split_args[1]) && !TryGetNamedRange(split_args[1], out namedRangeAddress))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new System.ArgumentException(FormulaErrorStrings[invalid_arguments]);
                    }

                    return FormulaErrorStrings[invalid_arguments];
                }
                reference = split_args[1];
            }
            else
            {
                // With no reference given, the cell currently being computed is used.
                reference = cell;
            }

            string information = split_args[0].Replace(TIC, string.Empty).ToLower();
            string result = "";
            switch (information)
            {
                //Full sheet row and column integer indices as text assumes A1 reference style.  
                case "address":
                    {
                        // The reference is turned into "row,col" so that ComputeAddress builds the
                        // default absolute A1 text.
                        result = RowIndex(reference).ToString() + ParseArgumentSeparator + ColIndex(reference).ToString();
                        result = ComputeAddress(result);
                        break;
                    }
                //Column number of the reference cell (the first column in the range if the reference is a cell range)
                case "col":
                    {
                        result = ComputeColumn(reference);
                        break;
                    }
                //Value of the cell
                case "contents":
                    {
                        result = GetValueFromArg(reference);
                        result = result == string.Empty ? "0" : result;
                        break;
                    }
                //Returns the full file path of the target spreadsheet.
                case "filename":
                    {
                        result = "Not Supported";
                        break;
                    }
                //Row number of the reference cell (the first row in the range if the reference is a cell range)
                case "row":
                    {
                        result = ComputeRow(reference);
                        break;
                    }
                //Text value corresponding to the type of data in the target location. Returns "v" for value, "l" for label, or "b" for blank. Applicable to the target cell only.
                case "type":
                    {
                        if (ComputeIsBlank(reference) == TRUEVALUESTR) result = "b";
                        else if (ComputeIsText(reference) == TRUEVALUESTR) result = "l";
                        else result = "v";
                        break;
                    }
                //Display properties are not supported
                case "width":
                case "prefix":
                case "color":
                case "format":
                    {
                        break;
                    }
            }
            return result.ToString();
        }

        /// <summary>
        /// Returns information about the current operating environment
        /// </summary>
        /// <param name="argList">argList The arguement list for the perticular function, which is delimited by the Separator char.</param>
        /// <returns>Returns information about the current operating environment</returns>
        public string ComputeInfo(string argList)
        {
            string[] split_args = SplitArgsPreservingQuotedCommas(argList);
            int numOfArgs = split_args.GetLength(0);
            if ((numOfArgs != 1))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[wrong_number_arguments]);

                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }

            string infoType = StripTics0(GetValueFromArg(split_args[0])).ToLower();
            string result = string.Empty;
            switch (infoType)
            {
                //Returns the path of the installed package location.
                case "directory":
                    {
#if UWP
                        result = Package.Current.InstalledLocation.Path;
#else
                        result = AppContext.BaseDirectory;
#endif
                        break;
                    }
                //Returns the number of sheets that are open or loaded
                case "numfile":
                    {
                        // Sheet names are counted only when no sheet families are registered;
                        // otherwise the result is reported as 1.
                        if (SortedSheetNames != null && sheetFamiliesList.Count == 0)
                        {
                            result = SortedSheetNames.Count.ToString();
                        }
                        else
                        {
                            result = "1";
                        }
                        break;
                    }
                //Returns the cell reference of the current cell, as text with the prefix "$A: ".
                case "origin":
                    {
                        string reference = RowIndex(cell).ToString() + ParseArgumentSeparator + ColIndex(cell).ToString();
                        result = "$A: " + ComputeAddress(reference);
                        break;
                    }
                //Returns the minor version number of the package.
                case "osversion":
                    {
#if UWP
                        PackageVersion version = Package.Current.Id.Version;
                        result = version.Minor.ToString();
#else
                        result = Environment.OSVersion.Version.Minor.ToString();
#endif
                        break;
                    }
                //Returns the calculation mode: "Automatic" or "Manual"
                case "recalc":
                    {
                        if (alwaysComputeDuringRefresh)
                        {
                            result = "Automatic";
                        }
                        else
                        {
                            result = "Manual";
                        }
                        break;
                    }
                //Returns the full version of the package, as text.
                case "release":
                    {
#if UWP
                        Package package = Package.Current;
                        PackageVersion packageVersion = package.Id.Version;
                        string str = $"{packageVersion.Major}.{packageVersion.Minor}.{packageVersion.Build}.{packageVersion.Revision}";
#else
                        Version packageVersion = (System.Reflection.Assembly.GetEntryAssembly() ?? typeof(CalcEngine).Assembly).GetName().Version;
                        string str = $"{packageVersion.Major}.{packageVersion.Minor}.{packageVersion.Build}.{packageVersion.Revision}";
#endif
                        result = str;
                        break;
                    }
                //Returns the name of the operating environment, "pcdos".
                case "system":
                    {
                        result = "pcdos";
                        break;
                    }
                default:
                    {
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new System.ArgumentNullException(FormulaErrorStrings[bad_formula]);
                        }
                        else
                        {
                            return ErrorStrings[1].ToString();
                        }
                    }
            }
            return result;
        }

        /// <summary>
        /// Returns a number indicating the data type of a value.
        /// Number = 1; Text =2; Logical Value=4; Error Value=16;Array=64
        /// </summary>
        /// <param name="argList">argList The arguement list for the perticular function, which is delimited by the Separator char.</param>
        /// <returns>Returns a number indicating the data type of a value.</returns>
        public string ComputeType(string argList)
        {
            string[] split_args = SplitArgsPreservingQuotedCommas(argList);
            int numOfArgs = split_args.GetLength(0);
            int result = 0;
            if (numOfArgs != 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }

            string value = GetValueFromArg(split_args[0]);
            if (string.IsNullOrEmpty(value))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(ErrorStrings[1].ToString());
                }
                else
                {
                    return ErrorStrings[1].ToString();
                }
            }

            // Any separator in the raw argument list marks it as an array (64), before the value
            // itself is examined. This runs only after the value was found non-empty.
            if (argList.IndexOf(ParseArgumentSeparator) > -1)
            {
                result = 64;
            }
            else if (ComputeIsNumber(value) == TRUEVALUESTR)
            {
                result = 1;
            }
            else if (ComputeIsLogical(value) == TRUEVALUESTR)
            {
                result = 4;
            }
            else if (value.Equals("invalid expression") || ErrorStrings.Contains(value))
            {
                result = 16;
            }
            else if (ComputeIsText(value) == TRUEVALUESTR)
            {
                result = 2;
            }
            // A value that matches none of the categories returns 0.
            return result.ToString();
        }

        /// <summary>
        /// This function will test whether the given cell's contents is formula.
        /// Returns TRUE if the cell contents is a formula
        /// Returns FALSE if the cell contents is not a formula.
        /// </summary>
        /// <param name="argList">The arguement list for the perticular function, which is delimited by the Separator char.</param>
        public string ComputeIsFormula(string argList)
        {
            string[] split_args = SplitArgsPreservingQuotedCommas(argList);
            int numOfArgs = split_args.GetLength(0);
            string reference = string.Empty;
            if (numOfArgs != 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }

            reference = split_args[0];
            if (!IsCellReference(split_args[0]))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[invalid_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[invalid_arguments];
                }
            }
            string namedRangeAddress = string.Empty;
            // A named range that resolves to an address is rejected rather than inspected.
            if (TryGetNamedRange(reference, out namedRangeAddress) && namedRangeAddress != string.Empty)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[bad_index]);
                }
                else
                {
                    return ErrorStrings[1].ToString();
                }
            }
            reference = GetValueFromParentObject(reference, false);
            // Only a stored value that starts with '=' counts as a formula; an empty value gives
            // FALSE.
            if (!(reference != string.Empty && reference[0] == '='))
                return FALSEVALUESTR;
            else
                return TRUEVALUESTR;
        }

        #region VLOOKUP

        /// <summary>
        /// Ordering for lookup values: two numeric strings compare as numbers, so "10" sorts after
        /// "9"; any other pair falls back to ordinal string comparison, where "10" sorts before
        /// "9".
        /// </summary>
        private int matchCompare(object o1, object o2)
        {
            string s1 = o1.ToString();
            string s2 = o2.ToString();
            double d1, d2;
            if (double.TryParse(s1, NumberStyles.Any, null, out d1)
                && double.TryParse(s2, NumberStyles.Any, null, out d2))
            {
                return d1.CompareTo(d2);
            }
            return (s1.CompareTo(s2));
        }

        /// <summary>
        /// Returns a matched HLookUp value.
        /// </summary>
        /// <param name="range">The range of the look-up table.</param>
        /// <returns>Matched HLookUp value</returns>
        public string ComputeHLookUp(string range)
        {
            bool hLookupCaching = IsHLookupCachingEnabled();
            bool matchesOptimized = IsOptimizedMatchesEnabled();
            if (hLookupCaching && lookupTables == null)
                lookupTables = new Dictionary<string, LookUps>();
            string[] split_args = SplitArgsPreservingQuotedCommas(range);
            string lookup = GetValueFromArg(split_args[0]);
            lookup = lookup.Replace(TIC, string.Empty).ToUpper();
            string region = (split_args[1]).Replace("\"", string.Empty);
            string indexVal = GetValueFromArg(split_args[2]).Replace("\"", string.Empty);
            double numVal = 0;
            if (!double.TryParse(indexVal, NumberStyles.Any, null, out numVal))
            {
                return "#N/A";
            }
            // The row index is truncated toward zero, so 2.9 becomes row 2.
            int index = (int)numVal;
            bool startFromFirst = true;
            if (split_args.GetLength(0) == 4)
            {
                startFromFirst = GetValueFromArg(split_args[3]) == TRUEVALUESTR;
            }
            // A numeric lookup value is detected only for approximate matches. For an exact match
            // the value is always compared as text.
            bool lookupIsNumeric = startFromFirst ? double.TryParse(lookup, NumberStyles.Any, null, out numVal) : false;

            int colonIndex = region.IndexOf(":");
            if (colonIndex == -1)
            {
                // A single-cell region is expanded to "A1:A1" so that the row and column parsing
                // below always has both ends.
                region = region + ":" + region;
                colonIndex = region.IndexOf(":");
            }
            int test = region.Substring(0, colonIndex).LastIndexOf('!');
            ICalcData gridTemp = this.grid;
            GridSheetFamilyItem sheetFamilyItem = GetSheetFamilyItem(this.grid);
            // A "!" before the colon means the region names a sheet. this.grid is switched to that
            // sheet for the whole lookup and restored to gridTemp before returning.
            if (test > -1) //Takes into account the sheet we are referencing in formula
            {
                if (region.Contains("!") && region.Contains("[") && region.Contains("]"))
                {
                    //QueryExternalWorksheetEventArgs could update this.grid to the grid of the sheet we are referencing in this formula
                    var args = new QueryExternalWorksheetEventArgs(region);
                    this.QueryExternalWorksheet(this, args);
                    if (args.IsWorksheetUpdated)
                    {
                        this.RegisterGridAsSheet(args.worksheetName, args.worksheet, sheetFamilyID);
                        this.grid = args.worksheet;
                    }
                    else //If this.grid was not updated still need to index to the sheet we are referencing
                        this.grid = (ICalcData)sheetFamilyItem.TokenToParentObject[region.Substring(0, test + 1)];
                }
                else
                    this.grid = (ICalcData)sheetFamilyItem.TokenToParentObject[region.Substring(0, test + 1)];
            }
            int beginRow = RowIndex(region.Substring(0, colonIndex));
            int endRow = RowIndex(region.Substring(colonIndex + 1));
            int beginCol = ColIndex(region.Substring(0, colonIndex));
            int endCol = ColIndex(region.Substring(colonIndex + 1));
            if (this.grid is ISheetData)
            {
                // The check returns an error when the row bounds are mismatched, i.e. exactly one
                // side is -1 in a way the two conditions disagree on. Whole-row or whole-column
                // regions get their open bounds from the sheet's first and last row and column.
                bool condition = beginRow != -1 || endRow == -1;
                if (!condition.Equals(beginRow == -1 || endRow != -1))
                {
                    this.grid = gridTemp;
                    return ErrorStrings[5].ToString();
                }
                if (beginRow == -1)
                {
                    beginRow = ((ISheetData)this.grid).GetFirstRow();
                }
                if (beginCol == -1)
                {
                    beginCol = ((ISheetData)this.grid).GetFirstColumn();
                }
                if (endRow == -1)
                {
                    endRow = ((ISheetData)this.grid).GetLastRow();
                }
                if (endCol == -1)
                {
                    endCol = ((ISheetData)this.grid).GetLastColumn();
                }
            }
            bool newList = false;
            string coordinateStr = string.Empty;
            List<string> linearLookUpList = null;
            Dictionary<string, int> matchLookUpList = null;
            if (hLookupCaching)
            {
                // The cache key is built from the first row, the column span and the grid's hash.
                // The end row is left out because only the first row is scanned. Two grids that
                // share a hash code would share one entry.
                coordinateStr = string.Format("{0}_{1}_{2}_{3}", beginRow, beginCol, endCol, this.grid.GetHashCode());
                if (!lookupTables.ContainsKey(coordinateStr))
                {
                    if (matchesOptimized)
                    {
                        LookUps lookups = new LookUps();
                        lookups.MatchLookUpList = new Dictionary<string, int>();
                        lookups.LinearLookUpList = new List<string>();
                        lookupTables.Add(coordinateStr, lookups);
                    }
                    else
                    {
                        LookUps lookups = new LookUps();
                        lookups.LinearLookUpList = new List<string>();
                        lookupTables.Add(coordinateStr, lookups);
                    }
                    newList = true;
                }
                linearLookUpList = lookupTables[coordinateStr].LinearLookUpList;
                if (matchesOptimized)
                {
                    matchLookUpList = lookupTables[coordinateStr].MatchLookUpList;
                }
            }
            string value = string.Empty;
            int c = beginCol;
            string toMatch = string.Empty;
            double toMatchNumber = default(double);
            bool flagFound = true;
            bool flagFoundExactly = false;
            // A cached exact-match index lets the column scan be skipped. This only happens when
            // both caching and optimized matches are on, and the dictionary was filled on an
            // earlier call for the same region and grid.
            if (hLookupCaching && matchesOptimized && matchLookUpList.ContainsKey(lookup))
            {
                c = matchLookUpList[lookup];
                toMatch = lookup;
                flagFoundExactly = true;
            }
            else
            {
                for (int column = beginCol; column <= endCol; column++)
                {
                    if (hLookupCaching && column - beginCol < linearLookUpList.Count && !newList)
                    {
                        toMatch = (linearLookUpList)[column - beginCol];
                    }
                    else
                    {
                        toMatch = ((this.GetValueFromParentObject(this.grid, beginRow, column))).ToString().ToUpper().Replace("\"", string.Empty);
                        if (hLookupCaching)
                        {
                            linearLookUpList.Add(toMatch);
                            if (matchesOptimized && !matchLookUpList.ContainsKey(toMatch))
                            {
                                // A row that holds the same upper-cased text twice keeps its
                                // first column.
                                matchLookUpList.Add(toMatch, column);
                            }
                        }
                    }
                    // A column stops the scan when it equals the lookup exactly, or, for an
                    // approximate lookup, when it is the first one greater than the lookup value.
                    // A numeric lookup compares numerically; anything else compares as strings.
                    if ((toMatch == lookup) || (startFromFirst && (lookupIsNumeric?(double.TryParse(toMatch, NumberStyles.Any, null, out toMatchNumber)
                         && (toMatchNumber.CompareTo(numVal) > 0)): (toMatch.CompareTo(lookup) > 0))))
                    {
                        if (toMatch == lookup && !flagFoundExactly)
                        {
                            c = column;
                            //startFromFirst set to true in case lookup value is found in the row provided.
                            startFromFirst = true; //startFromFirst should always be true if toMatch == lookup
                            flagFoundExactly = true;
                        }
                        // When the cache row is being filled for the first time, the loop keeps
                        // going so every column of the row gets stored; flagFound is cleared so
                        // that later columns no longer move c.
                        if (!newList)
                        {
                            break;
                        }
                        else
                        {
                            flagFound = false;
                        }
                    }
                    // Wildcard handling. "~" strips the escape and compares exactly. A leading or
                    // trailing "*" becomes a contains, ends-with or starts-with test. "?" only
                    // checks that the lengths are equal.
                    if ((lookup.Contains("*") || lookup.Contains("?") || lookup.Contains("~")))
                    {
                        bool found = false;
                        if (lookup.Contains("~"))
                        {
                            found = toMatch.ToUpper().Equals(lookup.Replace("~", string.Empty).Replace("**", "*"));
                        }
                        else if (lookup.Contains("*"))
                        {
                            string tempLookUp = lookup.Replace("*", string.Empty);
                            if (lookup.StartsWith("*") && lookup.EndsWith("*"))
                                found = toMatch.ToUpper().Replace(TIC, string.Empty).Contains(tempLookUp.ToUpper());
                            else if (lookup.StartsWith("*"))
                                found = toMatch.ToUpper().Replace(TIC, string.Empty).EndsWith(tempLookUp.ToUpper());
                            else if (lookup.EndsWith("*"))
                                found = toMatch.ToUpper().Replace(TIC, string.Empty).StartsWith(tempLookUp.ToUpper());
                        }
                        else if (lookup.Contains("?")) //single char wild card char matched
                        {
                            found = toMatch.ToUpper().Length.Equals(lookup.ToUpper().Length);
                        }
                        if (found && !flagFoundExactly)
                        {
                            c = column;
                            startFromFirst = true;
                            flagFoundExactly = true;
                        }
                        if (found && !newList)
                        {
                            break;
                        }
                        flagFound = false;
                    }
                    //the last column has to be matched if start from first
                    if (flagFound)
                    {
                        c = column;
                    }
                }
            }
            // A missing exact match gives #N/A only for non-numeric lookups. Numeric approximate
            // lookups fall through to the last column that flagFound recorded.
            if (startFromFirst || toMatch.Equals(lookup))
            {
                //no exact match was found for a non-numeric lookup value
                if (!flagFoundExactly && !lookupIsNumeric)
                {
                    this.grid = gridTemp;
                    return "#N/A";
                }
                // index is 1-based within the table, so index 1 reads the lookup row itself. For
                // example, beginRow 5 with index 3 reads row 7 of column c.
                value = ((this.GetValueFromParentObject(this.grid, beginRow + index - 1, c))).ToString();
                //Function may fail if the cell accessed does not have a value in it, leaving it null
                if (string.IsNullOrEmpty(value))
                {
                    value = "0";
                }
                if (value.Length > 0 && value[0] == FormulaCharacter)
                {
                    value = this.Parse(value);
                }

                numVal = 0;
                // A result that is not numeric and not already quoted gets wrapped in TIC, so
                // later parsing treats it as a string literal.
                if (value.Length > 0 && value[0] != TIC[0] && !double.TryParse(value, NumberStyles.Any, null, out numVal))
                {
                    //hlookup expects text strings to be wrapped in "s
                    value = TIC + value + TIC;
                }

            }
            else
            {
                value = "#N/A";
            }
            // this.grid may have been switched to another sheet above, so it has to be restored on
            // every exit path.
            this.grid = gridTemp;
            return value;
        }

        #endregion

        #endregion PUBLIC METHODS

        #region PRIVATE METHODS
        /// <summary>
        /// Splits the passed in range with the range value and logical value
        /// </summary>
        /// <param name="range">Ranges in arguements</param>
        /// <param name="rangeValue">reference value</param>
        /// <param name="logicalValue">logical value</param>
        internal void SplitRange(string range, ref string rangeValue, ref string logicalValue)
        {
            int i = 0;
            while (i < range.Length)
            {
                // Every '\x0092' character is removed before scanning; the outer loop repeats this
                // on every pass.
                range = range.Replace('\x0092'.ToString(), string.Empty);
                // Digits, ':', '!' and upper-case letters form the reference part. The run that
                // follows, made of lower-case letters, digits, quotes, ',' and '~', forms the
                // logical part.
                while (i < range.Length && (char.IsDigit(range[i]) | range[i] == ':' | range[i] == '!' | IsUpper(range[i]))) //MS Excel is not case sensitive when it comes to R1C1 style referenced
                {
                    rangeValue += range[i++];
                }
                while (i != range.Length && (!IsUpper(range[i]) && (range[i] == '\"' | char.IsLetter(range[i]) | char.IsDigit(range[i]) | range[i] == ',' | range[i] == '~')))	// the ',' is added for Char datatypes without quotation
                {
                    logicalValue += range[i++];
                }
            }
        }

        #endregion PRIVATE METHOD S
    }
}
