/*
 * Implements the spreadsheet date functions DAYS360, YEARFRAC, DAYS, EDATE, EOMONTH, WEEKNUM,
 * ISOWEEKNUM, WORKDAY and NETWORKDAYS as CalcEngine methods. Each one takes the raw argument list
 * as a single string and returns its result as a string. Each Compute method splits that list with
 * SplitArgsPreservingQuotedCommas, checks the argument count, resolves arguments through
 * GetValueFromArg and removes TIC. A date may then be given either as text parsed with
 * DateTime.TryParse or as a numeric serial converted through GetDateFromSerialDate or
 * CalcEngineHelper.FromOADate. Most failures throw when RethrowLibraryComputationExceptions is set
 * and otherwise return an entry of FormulaErrorStrings or ErrorStrings. The functions also call
 * each other: WEEKNUM hands return type 21 to ComputeISOWeeknum, EDATE calls ComputeDays for a
 * zero serial, WORKDAY forwards to ComputeWorkDayintl, and several day counts are differences of
 * ComputeDatevalue serials.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Syncfusion.Calculate
{
    ///<summary>
    ///Handles the calculation of the formulas.
    ///</summary>
    public partial class CalcEngine : IDisposable
    {
        #region Function

        /// <summary>
        /// Returns the DAYS360 value from the date range is returned based on the argument seperator
        /// </summary>
        /// <param name="argList">Argument List</param>
        /// <returns></returns>
        public string ComputeDays360(string argList)
        {
            // The split keeps a comma inside a quoted argument as part of that argument, so the
            // count checked below is the real number of arguments.
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int numOfArgs = args.GetLength(0);
            // Only two or three arguments are accepted: the start, the end and an optional method
            // flag.
            if (numOfArgs != 2 && numOfArgs != 3)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }
            // FormulaErrorStringCheck runs on the whole argList with the Date type. If its result
            // is one of ErrorStrings, that error is returned as is, before any date parsing.
            var value = FormulaErrorStringCheck(argList, FormulaArgumentType.Date);
            if (ErrorStrings.Contains(value))
                return value;
            int result = 0;
            bool getBooleanValue;
            double numericValue, numericStartDate,startDateOut, endDateOut;
            string strStartDate = GetValueFromArg(args[0]);
            string strEndDate = GetValueFromArg(args[1]);
            // Boolean values become numbers before parsing, so a value of "True" turns into "1"
            // and "False" into "0" through Convert.ToInt16.
            strStartDate = bool.TryParse(strStartDate, out getBooleanValue) ? Convert.ToInt16(getBooleanValue).ToString() : strStartDate;
            strEndDate = bool.TryParse(strEndDate, out getBooleanValue) ? Convert.ToInt16(getBooleanValue).ToString() : strEndDate;
            // A true result here means the text parsed as a number. These two parses only feed the
            // zero-serial shortcut that follows.
            var isvalueNAN = double.TryParse(strStartDate, out startDateOut);
            var isNAN = double.TryParse(strEndDate, out endDateOut);
            // A zero serial on either side skips the 30/360 rules and returns the plain difference
            // of the two serials. For example, a start of 0 and an end of 45 give "45".
            if (isvalueNAN && startDateOut == 0 || (isNAN && endDateOut == 0))
                return (endDateOut - startDateOut).ToString();
            // Both dates start at dateTime1900. They keep that value when a numeric argument is
            // zero or negative, because the serial conversion below only runs for positive
            // serials.
            DateTime startDate = dateTime1900;
            DateTime endDate = dateTime1900;

            // The start is valid if it parses as a number in any style. Failing that, it must
            // parse as a current-culture date once TIC is removed. For date text numericValue
            // stays 0, so startDate keeps the parsed date instead of being replaced by a serial.
            var isNumber = double.TryParse(strStartDate, NumberStyles.Any,
                null, out numericValue) || DateTime.TryParse(this.GetValueFromArg(args[0]).Replace(this.TIC, string.Empty), CultureInfo.CurrentCulture, DateTimeStyles.None, out startDate);
            var isEndNumber = double.TryParse(strEndDate,
                NumberStyles.Any, null, out numericStartDate) || DateTime.TryParse(this.GetValueFromArg(args[1]).Replace(this.TIC, string.Empty), CultureInfo.CurrentCulture, DateTimeStyles.None, out endDate);
            // A third argument counts only when it equals TRUEVALUESTR or FALSEVALUESTR exactly.
            // Any other third value fails the check below and returns invalid_arguments.
            var isExtraArgsPositive = numOfArgs == 3 && (args[2] == this.TRUEVALUESTR || args[2] == this.FALSEVALUESTR);  
            
            if (isNumber && isEndNumber && (numOfArgs == 2 || isExtraArgsPositive))
            {
                // Serials are truncated to whole days before conversion, so 45.7 is handled as
                // serial 45.
                startDate = numericValue > 0 ? GetDateFromSerialDate((int)numericValue) : startDate;
                endDate = numericStartDate > 0 ? GetDateFromSerialDate((int)numericStartDate) : endDate;
                bool flag = false;
                // A start on the 31st moves back to the 30th whether or not a third argument is
                // given.
                if (startDate.Day == 31)
                    startDate = startDate.AddDays(-1);
                // Inside this block, a false isExtraArgsPositive means exactly two arguments. In
                // that case an end on the 31st, with a start day before the 30th, moves forward to
                // the 1st of the next month. For example, 15 Jan to 31 Mar is counted as 15 Jan to
                // 1 Apr: (1 - 15) + 30 * 3 = 76.
                if (endDate.Day == 31 && !isExtraArgsPositive && startDate.Day < 30)
                    endDate = endDate.AddDays(1);
                else if (endDate.Day == 31)
                {
                    // By operator precedence this reads (third argument present and equal to
                    // TRUEVALUESTR) or two arguments. In those cases the 31st drops to the 30th.
                    // With FALSEVALUESTR the end moves forward one day instead.
                    if (isExtraArgsPositive && args[2] == this.TRUEVALUESTR || numOfArgs == 2)
                    {
                        endDate = endDate.AddDays(-1);
                    }
                    else
                    {
                        endDate = endDate.AddDays(1);
                    }
                }
                // If the adjusted end is before the start, the dates are swapped so the component
                // differences below run from earlier to later. The flag then restores the negative
                // sign.
                if (endDate < startDate)
                {
                    flag = true;
                    DateTime tempDate = startDate;
                    startDate = endDate;
                    endDate = tempDate;
                }
                // Every month counts as 30 days and every year as 360. For example, 30 Jan 2020 to
                // 15 Mar 2021 gives (15 - 30) + 30 * 2 + 360 * 1 = 405.
                result = endDate.Day - startDate.Day;
                result += 30 * (endDate.Month - startDate.Month);
                result += 12 * 30 * (endDate.Year - startDate.Year);
                if (flag)
                {
                    result = -result;
                }
            }
            else
            {
                // Reached when either date fails both parses or the third argument is not one of
                // the two boolean strings. This path returns the error without checking
                // RethrowLibraryComputationExceptions.
                return FormulaErrorStrings[invalid_arguments];
            }
            return result.ToString();
        }

        /// <summary>
        /// Returns the YEARFRAC value from the date range is returned based on the argument seperator
        /// </summary>
        /// <param name="argList">Argument List</param>
        /// <returns></returns>
        public string ComputeYearFrac(string argList)
        {
            // The split arguments are resolved one by one below. The basis is optional and
            // defaults to "0".
            string[] args = this.SplitArgsPreservingQuotedCommas(argList);
            int numOfArgs = args.GetLength(0);
            List<DateTime> holidays = new List<DateTime>();
            double basisValue;
            double result = 0;
            if (numOfArgs != 2 && numOfArgs != 3)
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            // Both values are resolved through GetValueFromArg before parsing, so cell references
            // become their values.
            string dateStart = this.GetValueFromArg(args[0]);
            string dateEnd = this.GetValueFromArg(args[1]);
            // After TIC removal, the basis text is later matched in the switch as an exact string.
            string basis = numOfArgs == 3 ? this.GetValueFromArg(args[2]).Replace(this.TIC, "") : "0";
            DateTime startDate = dateTime1900;
            DateTime endDate = dateTime1900;
            // double.TryParse writes 0 when it fails. A start given as date text therefore reaches
            // the "== 0" branch below, with startDate already holding the parsed date. The end
            // tries a date first, so for date text its serial stays -1.
            double serialDateOrStartDate = -1, serialDateOrEndDate = -1;
            // The start is tried as a number and then as a date, while the end is tried as a date
            // and then as a number. A failure on either, or a basis that is not numeric, gives
            // ErrorStrings[1] or an exception.
            if ((!double.TryParse(dateStart, NumberStyles.Any, null, out serialDateOrStartDate)
                && !DateTime.TryParse(dateStart.Replace(TIC, string.Empty), null, System.Globalization.DateTimeStyles.None, out startDate))
                || (!DateTime.TryParse(dateEnd.Replace(this.TIC, string.Empty), null, DateTimeStyles.None, out endDate)
                && !double.TryParse(dateEnd, NumberStyles.Any, null, out serialDateOrEndDate))
                || !double.TryParse(basis, NumberStyles.Any, null, out basisValue))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentNullException(FormulaErrorStrings[bad_formula]);
                }
                else
                    return this.ErrorStrings[1].ToString();
            }

            // The basis must lie between 0 and 4 inclusive. Anything outside gives
            // ErrorStrings[4].
            if (basisValue > 4 || basisValue < 0)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentNullException(FormulaErrorStrings[bad_formula]);
                }
                else
                    return this.ErrorStrings[4].ToString();
            }
            // A positive serial is truncated to whole days and converted to a date. The text is
            // rewritten in the current short date pattern so ComputeDatevalue can read it below.
            if (serialDateOrStartDate > 0)
            {
                startDate = GetDateFromSerialDate((int)serialDateOrStartDate);
                dateStart = startDate.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
            }
            else if (serialDateOrStartDate == 0)
            {
                dateStart = startDate.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
            }
            // An end given as date text keeps its original text here, which ComputeDatevalue reads
            // directly.
            if (serialDateOrEndDate > 0)
            {
                endDate = GetDateFromSerialDate((int)serialDateOrEndDate);
                dateEnd = endDate.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
            }
            // This is the signed count of actual days between the two dates, taken from their
            // ComputeDatevalue serials. Bases 1, 2 and 3 divide it by a year length.
            var diffSerialDate = double.Parse(this.ComputeDatevalue(dateEnd)) - double.Parse(this.ComputeDatevalue(dateStart));
            // For a reversed range the two dates are swapped by reparsing the texts. The year,
            // month and day components read next then always run from the earlier date to the
            // later one.
            if (diffSerialDate < 0)
            {
                startDate = DateTime.Parse(dateEnd); endDate = DateTime.Parse(dateStart);
            }

            double startYear = startDate.Year, startMonth = startDate.Month, startdays = startDate.Day;
            double endYear = endDate.Year, endMonth = endDate.Month, enddays = endDate.Day;
            // The month lengths are only used by basis 0, to detect the last day of February.
            double datesInstartMon = DateTime.DaysInMonth(startDate.Year, startDate.Month);
            double datesInendMon = DateTime.DaysInMonth(endDate.Year, endDate.Month);

            switch (basis)
            {
                // Basis 0 is the 30/360 count: a 31st becomes the 30th, and the last day of
                // February counts as the 30th. The branches are checked in order and only the
                // first match applies.
                case "0":
                    if (startdays == 31 && enddays == 31)
                    {
                        startdays = 30;
                        enddays = 30;
                    }
                    else if (startdays == 31)
                    {
                        startdays = 30;
                    }
                    else if (startdays == 30 && enddays == 31)
                    {
                        enddays = 30;
                    }
                    else if (startMonth == 2 && endMonth == 2 && datesInstartMon == startdays && datesInendMon == enddays)
                    {
                        startdays = 30;
                        enddays = 30;
                    }
                    else if (startMonth == 2 && datesInstartMon == startdays)
                    {
                        startdays = 30;
                    }
                    // Each date becomes day + 30 * month + 360 * year, and the difference is
                    // divided by 360. For example, 15 Jan 2020 to 15 Jul 2020 gives 225 - 45 =
                    // 180, and 180 / 360 = 0.5.
                    result = ((enddays) + (endMonth * 30) + (endYear * 360)) - ((startdays) + (startMonth * 30) + (startYear * 360));
                    result /= 360;
                    break;

                // Basis 1 divides the actual day count by a year length that depends on the span.
                case "1":
                    double basisYearCount = 365;
                    // By precedence this means either the same calendar year, or consecutive years
                    // where the end falls on or before the start's anniversary, such as 10 Mar
                    // 2021 to 10 Mar 2022.
                    if (startYear == endYear || startYear + 1 == endYear && (startMonth > endMonth || startMonth == endMonth && startdays >= enddays))
                    {

                        // The length becomes 366 when the span lies in a leap year or takes in
                        // 29 February.
                        if (startYear == endYear && DateTime.IsLeapYear(int.Parse(startYear.ToString())))
                        {
                            basisYearCount = 366;
                        }
                        else if (Daysfeb29(startDate, endDate) || endMonth == 2 && enddays == 29)
                        {
                            basisYearCount = 366;
                        }
                        // For example, 1 Jan 2024 to 1 Jul 2024 lies in one leap year, so the
                        // result is 182 / 366, about 0.497.
                        result = diffSerialDate / basisYearCount;
                    }
                    else
                    {
                        // Longer spans use 365 plus an average leap share over the calendar years
                        // touched, counting both end years.
                        double basisYearDifference = endYear - startYear + 1;
                        double basisYearBy4Count = 0;
                        if (basisYearDifference < 4)
                        {
                            // The loop bound is inclusive, and the first leap year found sets the
                            // count to 1. For example, 2023 to 2024 gives a difference of 2 and
                            // finds 2024, so the year length is 365 + 1 / 2 = 365.5.
                            for (int calenderYear = 0; calenderYear <= basisYearDifference; calenderYear++)
                            {
                                if (this.IsLeap(startYear + calenderYear))
                                {
                                    basisYearBy4Count = 1;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // With four or more calendar years, the count is floor(years / 4),
                            // plus one when either end year is a leap year. For example, 2019 to
                            // 2024 is 6 years: floor(6 / 4) = 1, plus 1 for 2024, so the year
                            // length is 365 + 2 / 6.
                            double divDifferenceByYear = Math.Floor(basisYearDifference / 4);
                            int basisYear = (!this.IsLeap(startYear) && !this.IsLeap(endYear)) ? 0 : 1;
                            basisYearBy4Count = divDifferenceByYear + basisYear;
                        }
                        double basicYearVar = 365 + (basisYearBy4Count / basisYearDifference);
                        result = diffSerialDate / basicYearVar;
                    }
                    break;
                // Basis 2 divides the actual day count by 360.
                case "2":
                    result = diffSerialDate / 360;
                    break;

                // Basis 3 divides the actual day count by 365.
                case "3":
                    result = diffSerialDate / 365;
                    break;

                // Basis 4 turns any 31st into the 30th on each side independently, with no
                // February rule, and then uses the same 30/360 formula as basis 0.
                case "4":
                    if (startdays == 31)
                    {
                        startdays = 30;
                    }
                    if (enddays == 31)
                    {
                        enddays = 30;
                    }
                    result = ((enddays) + (endMonth * 30) + (endYear * 360)) - ((startdays) + (startMonth * 30) + (startYear * 360));
                    result /= 360;
                    break;
            }
            return result.ToString();
        }

        /// <summary>
        /// Check whether the given year is leap year.
        /// </summary>
        /// <param name="year"></param>
        /// <returns> bool.</returns>
        private bool IsLeap(double year) { return ((year % 4) == 0 && (year % 100) != 0) || (year % 400) == 0; }

        /// <summary>
        /// Returns the DAYS value from the date range is returned based on the argument seperator
        /// </summary>
        /// <param name="argList">Argument List</param>
        /// <returns></returns>                       
        public string ComputeDays(string argList)
        {
            var argsList = argList;
            // The split keeps quoted commas inside one argument. The count must be exactly two.
            string[] argsij = SplitArgsPreservingQuotedCommas(argList);
            int numOfArgs = argsij.GetLength(0);
            // An empty argList is rejected with the same error as a wrong argument count.
            if (numOfArgs != 2 || string.IsNullOrEmpty(argList))
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return this.FormulaErrorStrings[wrong_number_arguments];
                }
            }
            // The whole argList goes through FormulaErrorStringCheck first, and an error string it
            // returns is passed back unchanged.
            var value = FormulaErrorStringCheck(argList, FormulaArgumentType.Date);
            if (ErrorStrings.Contains(value))
                return value;
            bool getBooleanValue;
            string startDate = this.GetValueFromArg(argsij[0]);
            // TRUE and FALSE become 1 and 0 before any date handling, so they act as serials.
            startDate = bool.TryParse(startDate, out getBooleanValue) ? Convert.ToInt16(getBooleanValue).ToString() : startDate;
            string endDate = this.GetValueFromArg(argsij[1]);
            endDate = bool.TryParse(endDate, out getBooleanValue) ? Convert.ToInt16(getBooleanValue).ToString() : endDate;
            // An argument made only of TIC characters, which is an empty quoted text, is rejected.
            // The result is ErrorStrings[1], or an exception carrying ErrorStrings[5].
            if (startDate.StartsWith(this.TIC) && string.IsNullOrEmpty(startDate.Replace(this.TIC, string.Empty)) || endDate.StartsWith(this.TIC) && string.IsNullOrEmpty(endDate.Replace(this.TIC, string.Empty)))
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.ErrorStrings[5].ToString());
                }
                else
                    return this.ErrorStrings[1].ToString();
            }
            // A value that is empty after TIC removal is replaced by 1899-12-31 in the short date
            // pattern. Any other value just has TIC removed.
            startDate = string.IsNullOrEmpty(startDate.Replace(this.TIC, string.Empty)) ? DateTime.Parse("1899-12-31").ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern) : startDate.Replace(this.TIC, string.Empty);
            endDate = string.IsNullOrEmpty(endDate.Replace(this.TIC, string.Empty)) ? DateTime.Parse("1899-12-31").ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern) : endDate.Replace(this.TIC, string.Empty);
            DateTime parsedStartDate,parsedEndDate;
            double numericValue = 0,numericEndDate=0;
            double resultStartDate, resultEndDate;
            // Each argument must parse as a number or as a current-culture date. When it is date
            // text, its numeric variable stays 0.
            if (double.TryParse(startDate.Replace(TIC, string.Empty), out numericValue) || DateTime.TryParse(startDate.Replace(TIC, string.Empty), CultureInfo.CurrentCulture, DateTimeStyles.None, out parsedStartDate))
            {
                if (double.TryParse(endDate.Replace(TIC, string.Empty), out numericEndDate) || DateTime.TryParse(endDate.Replace(TIC, string.Empty), CultureInfo.CurrentCulture, DateTimeStyles.None, out parsedEndDate))
                {
                    // A negative serial on either side gives ErrorStrings[4].
                    if (numericValue < 0||numericEndDate<0)
                    {
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException("invalid expression");
                        }
                        else
                            return ErrorStrings[4].ToString();
                    }
                    // When both values are serials of 1 or more, the result is their difference
                    // truncated toward zero by the signed offset. For example, 45.9 - 10.2 = 35.7
                    // becomes Round(35.2000000001) = 35.
                    if (numericValue >= 1 && numericEndDate >= 1)
                    {
                        var diffsofFirstData = numericValue - numericEndDate;
                        return (System.Math.Round(diffsofFirstData - 0.4999999999 * System.Math.Sign(diffsofFirstData))).ToString();

                    }
                    // This is reached only when at least one serial is below 1. A positive serial
                    // below 59 gets one day added before FromOADate, so 10 is converted as 11;
                    // serials of 59 and above are converted as they are.
                    if (numericValue > 0)
                    {
                        startDate = CalcEngineHelper.FromOADate(numericValue < 59 ? numericValue + 1 : numericValue).ToString();
                    }
                    if (numericEndDate > 0)
                    {
                        endDate = CalcEngineHelper.FromOADate(numericEndDate < 59 ? numericEndDate + 1 : numericEndDate).ToString();
                    }
                    // A fraction between 0 and 1 is converted without the extra day, replacing the
                    // text set just above.
                    if (numericValue > 0 && numericValue < 1)
                        startDate = CalcEngineHelper.FromOADate(numericValue).ToString();
                    if (numericEndDate > 0 && numericEndDate < 1)
                        endDate = CalcEngineHelper.FromOADate(numericEndDate).ToString();
                }
                else
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(ErrorStrings[5].ToString());
                    }
                    else
                        return ErrorStrings[1].ToString();
                }
            }
            else
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[5].ToString());
                }
                else
                    return ErrorStrings[1].ToString();
            }
            // The raw arguments are resolved again so the zero-serial check below sees the values
            // before the 1899-12-31 substitution.
            argsij[0] = this.GetValueFromArg(argsij[0]);
            argsij[1] = this.GetValueFromArg(argsij[1]);
            argsij[0] = bool.TryParse(argsij[0], out getBooleanValue) ? Convert.ToInt16(getBooleanValue).ToString() : argsij[0];
            argsij[1] = bool.TryParse(argsij[1], out getBooleanValue) ? Convert.ToInt16(getBooleanValue).ToString() : argsij[1];
            bool endNAN, startNAN;
            double startValue, endValue;
            startNAN = Double.TryParse(argsij[0], out startValue);
            endNAN = Double.TryParse(argsij[1], out endValue);
            // A zero serial on either side returns the first value minus the second directly. For
            // example, 0 and 20 give "-20".
            if (startNAN && startValue == 0 || endNAN && endValue == 0)
                return (startValue - endValue).ToString();
            // Otherwise the result is the first date's ComputeDatevalue serial minus the second's.
            // int.Parse needs whole-number text from ComputeDatevalue.
            int result = int.Parse(this.ComputeDatevalue(startDate.Replace(TIC, string.Empty))) - int.Parse(this.ComputeDatevalue((endDate.Replace(TIC, string.Empty))));
            return result.ToString();
        }

        /// <summary>
        /// Returns the EDATE value from the date range is returned based on the argument seperator
        /// </summary>
        /// <param name="argList">Argument List</param>
        /// <returns></returns>
        public string ComputeEDate(string argList)
        {
            var argsList = argList;
            // The split keeps quoted commas inside an argument, and exactly two arguments are
            // required.
            string[] data = SplitArgsPreservingQuotedCommas(argList);
            int noofargs = data.GetLength(0);
            if (noofargs != 2)
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return this.FormulaErrorStrings[wrong_number_arguments];
                }
            }
            // TIC is removed from both values so quoted text parses like plain text.
            string firstval = this.GetValueFromArg(data[0]).Replace(this.TIC, "");
            DateTime ResStartDate;
            string endval = this.GetValueFromArg(data[1]).Replace(this.TIC, "");
            int monthsNumber = 0;
            // The direct path needs a start given as date text and a month count that is an
            // integer, or whose ComputeDatevalue result is an integer. Anything else, including a
            // numeric start serial, goes to the fallback below.
            if (!DateTime.TryParse(firstval, out ResStartDate) || (!int.TryParse(endval, out monthsNumber) && !int.TryParse(this.ComputeDatevalue(endval), out monthsNumber)))
            {
                try
                {
                    DateTime CurrentDate = DateTime.Now;
                    // In the fallback both values must be numeric. A parse failure is caught below
                    // and turns into ErrorStrings[1], with ExceptionThrown set.
                    double serialDateValue = double.Parse(firstval);
                    int resvalue = int.Parse(endval);
                    // A negative month count is rejected with ErrorStrings[4] when the start
                    // serial is at most 1 and above that count. For example, start 0 with months
                    // -1 fails here.
                    if (resvalue < 0 && resvalue < serialDateValue && serialDateValue <= 1)
                    {
                        if (this.RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(this.FormulaErrorStrings[bad_index]);
                        }
                        else
                            return this.ErrorStrings[4].ToString();
                    }

                    // A nonzero serial goes through FromOADate, keeping any fraction, and is
                    // shifted by the month count. The result then falls through to the formatting
                    // at the end.
                    if (serialDateValue != 0)
                    {
                        var dateValue = dateTime1900;
                        dateValue = CalcEngineHelper.FromOADate(serialDateValue);
                        ResStartDate = dateValue.AddMonths(resvalue);
                    }
                    else
                    {
                        // A zero serial shifts the current date instead. It returns ComputeDays
                        // for today and the shifted date, which is a day count rather than a date.
                        ResStartDate = CurrentDate.AddMonths(resvalue);
                        // The two short dates are joined with ParseArgumentSeparator so
                        // ComputeDays receives a normal two-argument list.
                        string iRes = this.ComputeDays(CurrentDate.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern) + ParseArgumentSeparator.ToString() + ResStartDate.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern));
                        return iRes;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the fallback marks ExceptionThrown. The exception's message
                    // is appended to the bad_formula text when rethrowing.
                    ExceptionThrown = true;
                    if (this.RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentNullException(this.FormulaErrorStrings[bad_formula] + ex.Message);
                    }
                    else
                        return this.ErrorStrings[1].ToString();
                }
            }

            // AddMonths clamps to the last valid day of the month, so 31 Jan plus one month gives
            // 28 or 29 Feb.
            ResStartDate = ResStartDate.AddMonths(monthsNumber);
            // With ExcelLikeComputations the result is short-date text. Otherwise it is the OLE
            // automation serial cast to int, which drops any time of day.
            if (this.ExcelLikeComputations)
            {
                return ResStartDate.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
            }
            else
            {
                return ((int)(ResStartDate.ToOADate())).ToString();
            }
        }

        /// <summary>
        /// Returns the EOMONTH value from the date range is returned based on the argument seperator
        /// </summary>
        /// <param name="argList">Argument List</param>
        /// <returns></returns>
        public string ComputeEOMonth(string argList)
        {
            var argsList = argList;
            // The split keeps quoted commas inside an argument, and exactly two arguments are
            // required.
            string[] data = SplitArgsPreservingQuotedCommas(argList);
            int noofargs = data.GetLength(0);
            if (noofargs != 2)
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return this.FormulaErrorStrings[wrong_number_arguments];
                }
            }
            // Only the first argument goes through FormulaErrorStringCheck; the month count is
            // checked by parsing below.
            var value = FormulaErrorStringCheck(data[0], FormulaArgumentType.Date);
            if (ErrorStrings.Contains(value))
                return value;
            string firstval = this.GetValueFromArg(data[0]).Replace(this.TIC, "");
            // A start that resolves to one of ErrorStrings is returned as is, or raised as
            // bad_formula when rethrowing.
            if (ErrorStrings.Contains(firstval))
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[bad_formula]);
                }
                else
                    return firstval;
            }
            DateTime ResStartDate;
            double monthsNumber = 0;
            // The direct path needs a numeric month count and a start given as date text. If the
            // month count parsed, its value is kept even when the start has to go through the
            // fallback.
            if (!double.TryParse(this.GetValueFromArg(data[1]).Replace(this.TIC, ""), out monthsNumber) || !DateTime.TryParse(firstval, out ResStartDate))
            {
                try
                {
                    DateTime CurrentDate = DateTime.Now;
                    int iFormattedText = 0;
                    // The fallback starts from dateTime1900, so a start serial below 1 leaves that
                    // date in place.
                    ResStartDate = dateTime1900;
                    double formattedText = 0;
                    // int.TryParse writes 0 when it fails. The inner check therefore runs for any
                    // non-integer number, such as 45000.5.
                    if (!int.TryParse(firstval, out iFormattedText))
                    {
                        if (iFormattedText == 0 && double.TryParse(firstval, out formattedText))
                        {
                            // A fractional serial of 1 or more is converted keeping its fraction.
                            if (formattedText >= 1)
                            {
                                ResStartDate = CalcEngineHelper.FromOADate(formattedText);
                            }
                            // A start at or below zero with a smaller month count, or a start plus
                            // month count below zero, gives ErrorStrings[4]. For example, start
                            // 0.5 with months -1 gives -0.5 and fails.
                            if (monthsNumber < formattedText && formattedText <= 0 || formattedText + monthsNumber < 0)
                            {
                                if (this.RethrowLibraryComputationExceptions)
                                {
                                    throw new ArgumentException(this.FormulaErrorStrings[bad_index]);
                                }
                                else
                                    return this.ErrorStrings[4].ToString();
                            }
                        }
                        // The month count is parsed again strictly. A non-numeric value throws
                        // here and is caught below.
                        monthsNumber = double.Parse(this.GetValueFromArg(data[1]).Replace(this.TIC, ""));
                    }
                    else
                    {
                        // An integer serial of 1 or more is converted to a date; 0 leaves
                        // dateTime1900 in place.
                        if (iFormattedText >= 1)
                        {
                            ResStartDate = CalcEngineHelper.FromOADate(iFormattedText);
                        }
                        monthsNumber = double.Parse(this.GetValueFromArg(data[1]).Replace(this.TIC, ""));
                    }
                    // A negative integer start fails, as does a start of zero or less with a
                    // smaller month count when no fractional value was read. For example, start 0
                    // with months -1 gives ErrorStrings[4].
                    if (iFormattedText < 0 || (iFormattedText <= 0 && monthsNumber < iFormattedText && formattedText == 0))
                    {
                        if (this.RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(this.FormulaErrorStrings[bad_index]);
                        }
                        else
                            return this.ErrorStrings[4].ToString();
                    }
                }
                catch (Exception ex)
                {
                    ExceptionThrown = true;
                    if (this.RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentNullException(this.FormulaErrorStrings[bad_formula] + ex.Message);
                    }
                    else
                        return this.ErrorStrings[1].ToString();
                }
            }
            // The cast truncates toward zero, so 1.9 adds one month and -1.9 takes one away.
            ResStartDate = ResStartDate.AddMonths((int)monthsNumber);
            int lastDayOfMonth = DateTime.DaysInMonth(ResStartDate.Year, ResStartDate.Month);
            // The day is set to the month's length by building year/month/day text and parsing it,
            // which also drops any time of day. For example, Feb 2024 gives "2024/2/29".
            ResStartDate = DateTime.Parse(ResStartDate.Year.ToString() + "/" + ResStartDate.Month.ToString() + "/" + lastDayOfMonth.ToString());
            // With ExcelLikeComputations the result is short-date text. Otherwise it is the
            // CalcEngineHelper.ToOADate serial.
            if (this.ExcelLikeComputations)
            {
                return ResStartDate.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
            }
            else
            {
                return CalcEngineHelper.ToOADate(ResStartDate).ToString();
            }
        }

        /// <summary>
        /// Returns the WEEKNUM value from the date range is returned based on the argument seperator
        /// </summary>
        /// <param name="argList">Argument List</param>
        /// <returns></returns>
        public string ComputeWeeknum(string argList)
        {
            string[] data = SplitArgsPreservingQuotedCommas(argList);
            int noofargs = data.GetLength(0);
            // Only more than two arguments is rejected here, because the return type is optional.
            if (noofargs > 2)
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return this.FormulaErrorStrings[wrong_number_arguments];
                }
            }
            string firstval = this.GetValueFromArg(data[0]).Replace(this.TIC, "");
            // A start that resolves to the text "invalid expression" is treated as a bad formula.
            if (firstval.Equals("invalid expression"))
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentNullException(this.FormulaErrorStrings[bad_formula]);
                }
                else
                    return this.ErrorStrings[1].ToString();
            }
            DateTime ResStartDate;
            DateTime lastWeekStartDate = dateTime1900;
            // A current-culture date text is used directly. Otherwise the value must be numeric:
            // it becomes a date through FromOADate, and firstval is rewritten as a short date for
            // ComputeDatevalue below.
            if (!DateTime.TryParse(firstval, CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out ResStartDate))
            {
                try
                {
                    double serialDateValue = double.Parse(firstval);
                    ResStartDate = CalcEngineHelper.FromOADate(serialDateValue);
                    firstval = ResStartDate.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
                }
                catch (Exception ex)
                {
                    ExceptionThrown = true;
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentNullException(this.FormulaErrorStrings[bad_formula] + ex.Message);
                    }
                    else
                        return this.ErrorStrings[4].ToString();
                }
            }
            var days = new List<object>();
            // The list is indexed by the return type. The entry at that index is parsed as the day
            // number used in the calculation below.
            days.AddRange(new string[] { "", "0", "1", "", "", "", "", "", "", "", "", "1", "2", "3", "4", "5", "6", "0", "", "", "", "1" });
            int optional = 0;
            // A missing or non-integer second argument falls back to return type 1, whose entry is
            // "0".
            if (!(noofargs == 2 && int.TryParse(this.GetValueFromArg(data[1]), out optional)))
                optional = 1;
            // Return type 21 is answered by ComputeISOWeeknum, with the date text wrapped in TIC
            // again.
            if (optional == 21)
            {
                return this.ComputeISOWeeknum(TIC + firstval + TIC);
            }
            int day = int.Parse(days[optional].ToString());
            lastWeekStartDate = new DateTime(ResStartDate.Year, 1, 1);
            // This is the weekday of 1 January, with Sunday as 0.
            int firstWeekday = (int)lastWeekStartDate.DayOfWeek;
            // The week grid starts diffBetweenFirstWeekday days before 1 January. For example,
            // with return type 1 in 2024, 1 January is a Monday (1), so the grid starts one day
            // earlier, on 31 Dec 2023.
            int diffBetweenFirstWeekday = firstWeekday < day ? (day - firstWeekday + 1) : (firstWeekday - day);
            TimeSpan diffSpan = new TimeSpan(diffBetweenFirstWeekday, 0, 0, 0);
            DateTime lastYearFirstDate = lastWeekStartDate.Subtract(diffSpan);
            // Both dates go through ComputeDatevalue, so the difference is a whole day count on
            // the same serial scale.
            double diffDate = double.Parse(this.ComputeDatevalue(firstval)) - double.Parse(this.ComputeDatevalue((lastYearFirstDate.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern))));
            // Continuing the example, 10 Jan 2024 is 10 days after 31 Dec 2023, which gives
            // floor(10 / 7) + 1 + 0 = 2.
            double result = System.Math.Floor(((double)diffDate / 7)) + 1 + day;
            return result.ToString();
        }

        /// <summary>
        /// Returns the ISOWEEKNUM value from the date range is returned based on the argument seperator
        /// </summary>
        /// <param name="argList">Argument List</param>
        /// <returns></returns>
        public string ComputeISOWeeknum(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int numOfArgs = args.GetLength(0);
            // ISOWEEKNUM takes exactly one argument.
            if (numOfArgs != 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }
            string firstval = this.GetValueFromArg(args[0]);
            DateTime dateParse;
            var isDatetime = TryParseExactDateTime(firstval.Replace(TIC, string.Empty), out dateParse);
            // A value that contains a colon and parses through TryParseExactDateTime has its
            // argument replaced by "0" before the date is read.
            if (firstval.Contains(":") && isDatetime)
                args[0] = "0";
            // An empty quoted text is rejected as a bad formula.
            if (firstval.StartsWith(TIC) && string.IsNullOrEmpty(firstval.Replace(TIC, string.Empty)))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentNullException(this.FormulaErrorStrings[bad_formula]);
                }
                else
                    return this.ErrorStrings[1].ToString();
            }
            // For an empty value, argList is replaced by the ComputeDatevalue result for 28
            // December 1990, and the colon check below reads that text.
            if (string.IsNullOrEmpty(firstval))
            {
                DateTime date = new DateTime(1990, 12, 28);
                argList = ComputeDatevalue(date.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern));
            }
            if (isDatetime)
            {
                // A colon in argList, or in a resolved value that is not a cell reference, sets
                // argList to "0" when the value parsed as a date-time.
                if (argList.Contains(":") || (!this.IsCellReference(this.GetValueFromArg(args[0])) && this.GetValueFromArg(args[0]).Contains(":")))
                    argList = "0";
            }


            // The date is resolved again from args[0], which the colon rule above may have set to
            // "0".
            string startDate1 = this.GetValueFromArg(args[0]).Replace(this.TIC, "");
            DateTime StartDate, lastWeekStartDate1 = dateTime1900;
            // A current-culture date text is used directly. Otherwise the value must be a numeric
            // serial for FromOADate, and anything else gives ErrorStrings[1] or "Bad Cell
            // reference".
            if (!DateTime.TryParse(startDate1, CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out StartDate))
            {
                try
                {
                    double serialDateValue = double.Parse(startDate1);
                    StartDate = CalcEngineHelper.FromOADate((double)serialDateValue);
                    startDate1 = StartDate.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
                }
                catch
                {
                    ExceptionThrown = true;
                    if (this.RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException("Bad Cell reference");
                    }
                    else
                        return this.ErrorStrings[1].ToString();
                }
            }

            int boolVal = 0;
            int dif = 0;
            var days = new List<object>();
            // The weekday names are listed Monday first, so IndexOf + 1 gives 1 for Monday through
            // 7 for Sunday. DayOfWeek.ToString yields these English names.
            days.AddRange(new string[] { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" });
            lastWeekStartDate1 = new DateTime(StartDate.Year, 1, 1);
            string firstday = lastWeekStartDate1.DayOfWeek.ToString();
            // boolVal holds this weekday number for 1 January of the date's year.
            if (days.Contains(firstday))
            {
                boolVal = days.IndexOf(firstday) + 1;
            }

            // The year starts Friday to Sunday, so the January days before the first Monday belong
            // to the last ISO week of the previous year. The week is counted from the previous 1 January.
            if (StartDate.Month == 1 && boolVal > 4 && StartDate.Day <= 8 - boolVal)
            {
                // The count spans the whole previous year plus the days up to the first Monday.
                // For example, 2021 starts on a Friday (5), so 2 Jan 2021 gives 366 + 2 = 368.
                DateTime lastWeekStartDate = new DateTime((StartDate.Year - 1), 1, 1);
                DateTime dateUpdate = new DateTime(StartDate.Year, 1, 1);
                TimeSpan ts = dateUpdate - lastWeekStartDate;
                var differenceInDays = System.Math.Abs(ts.TotalDays + (7 - boolVal));
                double iFirstYearDateRange = differenceInDays;
                string lastfirstday = lastWeekStartDate.DayOfWeek.ToString();
                if (days.Contains(lastfirstday))
                {
                    dif = days.IndexOf(lastfirstday) + 1;
                }
                double iRes;
                // dif is the weekday number of the previous 1 January. When it is Monday to
                // Thursday, that year's opening days form week 1, so one week is added: for 2 Jan
                // 2021, floor(368 / 7) + 1 = 53.
                if (dif <= 4)
                {
                    iRes = System.Math.Floor(iFirstYearDateRange / 7) + 1;
                }
                else
                {
                    iRes = System.Math.Floor(iFirstYearDateRange / 7);
                }
                return iRes.ToString();
            }
            else if (StartDate.Month == 1 && boolVal <= 4 && StartDate.Day <= 4)
            {
                DateTime dateUpdate = new DateTime(StartDate.Year, 1, 1);
                TimeSpan ts = StartDate - dateUpdate;
                var differenceInDays = System.Math.Abs(ts.TotalDays + (boolVal - 1) + 7);
                double iFirstYearDateRange = differenceInDays;
                double iRes = System.Math.Floor(iFirstYearDateRange / 7);
                return iRes.ToString();
            }
            else if (StartDate.Month == 12 && StartDate.Day > 28 && StartDate.Day - days.IndexOf(StartDate.DayOfWeek.ToString()) > 28)
            {
                int iRes = 1;
                return iRes.ToString();
            }
            else
            {
                // In the general case the days since 1 January are shifted by the weekday offset
                // of 1 January and then divided into weeks. For example, 10 Jan 2024 gives floor(9
                // / 7) + 1 = 2.
                DateTime dateUpdate = new DateTime(StartDate.Year, 1, 1);
                TimeSpan ts = StartDate - dateUpdate;
                var differenceInDays = System.Math.Abs(ts.TotalDays);
                if (boolVal <= 4)
                    differenceInDays += (boolVal - 1);
                else if (boolVal > 4)
                    differenceInDays -= (7 - boolVal);
                double iFirstYearDateRange = differenceInDays;
                double iRes = System.Math.Floor(iFirstYearDateRange / 7) + 1;
                return iRes.ToString();
            }
        }
        /// <summary>
        /// Returns the WORKDAY value from the Date Range.
        /// </summary>
        /// <param name="argList"></param>
        /// <returns></returns>
        public string ComputeWorkDay(string argList)
        {
            string[] data = this.SplitArgsPreservingQuotedCommas(argList);
            int noofargs = data.GetLength(0);
            DateTime date = new System.DateTime();
            if (noofargs != 2 && noofargs != 3)
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                    return this.FormulaErrorStrings[wrong_number_arguments];
            }
            string intlArgs = "";
            double result = 0;
            // WORKDAY is rewritten as a call to ComputeWorkDayintl with the literal "1" inserted
            // as the third argument, ahead of any holidays argument.
            if (noofargs == 3)
            {
                // The raw argument texts, not their resolved values, are joined with
                // ParseArgumentSeparator.
                intlArgs = data[0] + ParseArgumentSeparator.ToString() + data[1] + ParseArgumentSeparator.ToString() + "1" + ParseArgumentSeparator.ToString() + data[2];
            }
            else
            {
                intlArgs = data[0] + ParseArgumentSeparator.ToString() + data[1] + ParseArgumentSeparator.ToString() + "1";
            }
            string res = ComputeWorkDayintl(intlArgs);
            // An error string from ComputeWorkDayintl is returned unchanged.
            if (this.ErrorStrings.Contains(res))
                return res;
            // A result that is not numeric becomes ErrorStrings[1], or a bad_formula exception.
            if (!double.TryParse(res, out result))
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentNullException(this.FormulaErrorStrings[bad_formula]);
                }
                else
                    return this.ErrorStrings[1].ToString();
            }
            // The numeric serial is turned back into a date, so WORKDAY returns short-date text
            // rather than a serial.
            date = CalcEngineHelper.FromOADate(result);
            return date.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
        }
        /// <summary>
        /// Returns the NETWORKDAYS value from the Date Range.
        /// </summary>
        /// <param name="argList"></param>
        /// <returns></returns>
        public string ComputeNetworkDays(string argList)
        {
            string[] data = this.SplitArgsPreservingQuotedCommas(argList);
            int noofargs = data.GetLength(0);
            // A wrong argument count returns the error without checking
            // RethrowLibraryComputationExceptions.
            if (noofargs != 2 && noofargs != 3)
            {
                return this.FormulaErrorStrings[wrong_number_arguments];
            }
            string firstarg = this.GetValueFromArg(data[0]).Replace(this.TIC, "");
            string secondarg = this.GetValueFromArg(data[1]).Replace(this.TIC, "");
            DateTime startDate;
            // Each date may be date text or a numeric serial for FromOADate. Anything else gives
            // ErrorStrings[1], either returned or thrown.
            if (!DateTime.TryParse(firstarg, out startDate))
            {
                double tempFirstarg = 0;
                if (double.TryParse(firstarg, NumberStyles.Any, null, out tempFirstarg))
                {
                    startDate = CalcEngineHelper.FromOADate(tempFirstarg);
                }
                else
                {
                    if (this.RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.ErrorStrings[1].ToString());
                    }
                    else
                        return this.ErrorStrings[1].ToString();
                }
            }
            DateTime endDate;
            if (!DateTime.TryParse(secondarg, out endDate))
            {
                double tempSecondArg = 0;
                if (double.TryParse(secondarg, NumberStyles.Any, null, out tempSecondArg))
                {
                    endDate = CalcEngineHelper.FromOADate(tempSecondArg);
                }
                else
                {
                    if (this.RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.ErrorStrings[1].ToString());
                    }
                    else
                        return this.ErrorStrings[1].ToString();
                }
            }
            // The list gathers distinct holidays so that their count can be subtracted from the
            // working-day total.
            List<DateTime> holidays = new List<DateTime>();
            if (noofargs == 3)
            {
                string holidayarg = data[2];
                // holidayarg is adjusted in place by AdjustRangeArg before the colon test. A colon
                // marks a range whose cells are read one by one.
                this.AdjustRangeArg(ref holidayarg);
                if (holidayarg.IndexOf(':') > -1)
                {
                    var cells = this.GetCellsFromArgs(holidayarg);
                    // Getting the cell's value according to the range.
                    foreach (string arg in cells)
                    {
                        string holidayCellValue;
                        DateTime holidayDate;
                        try
                        {
                            holidayCellValue = this.GetValueFromArg(arg).Replace(TIC, string.Empty);
                        }
                        catch (Exception ex)
                        {
                            // When rethrowing is on and LibraryComputationException is set, that
                            // stored exception is thrown. Otherwise the exception's message itself
                            // becomes the function result.
                            ExceptionThrown = true;
                            if (this.rethrowLibraryComputationExceptions && this.LibraryComputationException != null)
                                throw this.LibraryComputationException;
                            return ex.Message;
                        }
                        // Calculating the date based on the holiday cell's range value.
                        if (holidayCellValue != string.Empty && DateTime.TryParse(holidayCellValue, out holidayDate) && !holidays.Contains(holidayDate))
                        {
                            // Only holidays between the start and end inclusive that fall Monday
                            // to Friday are kept, because weekend days are already removed by the
                            // formula below. The Contains check above skips duplicates.
                            if (holidayDate.CompareTo(startDate) != -1 && holidayDate.CompareTo(endDate) != 1 && holidayDate.DayOfWeek != System.DayOfWeek.Sunday && holidayDate.DayOfWeek != System.DayOfWeek.Saturday)
                                holidays.Add(holidayDate);
                        }
                    }
                }
                else
                {
                    string holidayCellValue;
                    try
                    {
                        // A single value or cell is read the same way as one cell of a range.
                        holidayCellValue = this.GetValueFromArg(holidayarg).Replace(TIC, string.Empty);
                    }
                    catch (Exception ex)
                    {
                        ExceptionThrown = true;
                        if (this.rethrowLibraryComputationExceptions && this.LibraryComputationException != null)
                            throw this.LibraryComputationException;
                        return ex.Message;
                    }
                    DateTime holidayDate;
                    // Calculating the date based on the holiday cell's range value.
                    if (holidayCellValue.Length > 0 && DateTime.TryParse(holidayCellValue, out holidayDate) && !holidays.Contains(holidayDate))
                    {
                        if (holidayDate.CompareTo(startDate) != -1 && holidayDate.CompareTo(endDate) != 1 && holidayDate.DayOfWeek != System.DayOfWeek.Sunday && holidayDate.DayOfWeek != System.DayOfWeek.Saturday)
                            holidays.Add(holidayDate);
                    }
                }
            }
            //To find the result value
            int result = 0;
            // The day span comes from the ComputeDatevalue serials of the argument texts, and
            // int.Parse needs whole-number results from them.
            int difFromStartDate = int.Parse(this.ComputeDatevalue(secondarg)) - int.Parse(this.ComputeDatevalue(firstarg));
            // DayOfWeek numbers run from Sunday as 0 to Saturday as 6.
            int startday = (int)startDate.DayOfWeek;
            int endday = (int)endDate.DayOfWeek;
            // An end on a Saturday is pulled back to Friday, in both the weekday number and the
            // span.
            if (endDate.DayOfWeek == DayOfWeek.Saturday)
            {
                endday--;
                difFromStartDate--;
            }
            //To find the number of extra working days that is occurred between the start day and the saturday between the range of arguments.
            int startDayDifFromSaturday = (startday - 1);
            //To find the number of working days that is occurred between the end day and the sunday between the range of arguments.
            int endDayDiffFromSunday = 7 - endday;
            //To remove the extra working day from the result.
            difFromStartDate = difFromStartDate + startDayDifFromSaturday + endDayDiffFromSunday;
            //To find the number of non-working days(weekends) that is occurred between the range of arguments
            int nonWorkingDays = ((difFromStartDate / 7) * 2) + startDayDifFromSaturday + endDayDiffFromSunday;
            // For example, Monday 1 Jan 2024 to Friday 12 Jan 2024 has a span of 11, which becomes
            // 11 + 0 + 2 = 13. Weekend days are (13 / 7) * 2 + 0 + 2 = 4 with integer division, so
            // the result is 13 - 4 + 1 = 10, before holidays are subtracted.
            result = (difFromStartDate - nonWorkingDays) + 1 - holidays.Count;
            return result.ToString();
        }
        #endregion
    }
}
