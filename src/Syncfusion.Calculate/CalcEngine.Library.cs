using System;
using System.Collections.Generic;
using System.Globalization;

namespace Syncfusion.Calculate
{
    /// <summary>
    /// The library functions and helpers that the other parts of the engine call: SUM, COUNT,
    /// COUNTA, SIN, GAMMALN, TIMEVALUE, WORKDAY.INTL, MINIFS and MAXIFS; argument reading, serial
    /// dates, criteria matching, number bases and the statistical distributions.
    /// </summary>
    public partial class CalcEngine : IDisposable
    {
        #region Argument helpers

        /// <summary>
        /// Reads the numbers of an argument list: cells of ranges, cell references and numbers.
        /// Values that are not numbers are left out.
        /// </summary>
        /// <param name="range">The arguments, separated by the argument separator.</param>
        /// <returns>The numbers in argument order.</returns>
        public double[] GetDoubleArray(string range)
        {
            List<double> values = new List<double>();
            foreach (string arg in SplitArgsPreservingQuotedCommas(range))
            {
                string[] cells = arg.IndexOf(':') > -1 && !arg.StartsWith(TIC) ? GetCellsFromArgs(arg) : new string[] { arg };
                foreach (string item in cells)
                {
                    string value = GetValueFromArg(item).Replace(TIC, string.Empty);
                    // An array literal such as {1;2;3} gives each of its items.
                    foreach (string part in value.Split(new char[] { ';', parseArgumentSeparator }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        double d;
                        if (double.TryParse(part.Trim('{', '}'), NumberStyles.Any, null, out d))
                            values.Add(d);
                    }
                }
            }
            return values.ToArray();
        }

        /// <summary>
        /// Applies a one-argument math function to the single number argument.
        /// </summary>
        private string ComputeMath(string args, MathFunc func)
        {
            string[] argList = SplitArgsPreservingQuotedCommas(args);
            if (argList.Length != 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[requires_a_single_argument]);
                return FormulaErrorStrings[requires_a_single_argument];
            }
            string value = GetValueFromArg(args);
            if (ErrorStrings.Contains(value))
                return value;
            value = value.Replace(TIC, string.Empty);
            bool boolValue;
            if (bool.TryParse(value, out boolValue))
                value = boolValue ? "1" : "0";
            if (value.Length == 0 && treatStringsAsZero)
                value = "0";
            double d;
            if (!double.TryParse(value, NumberStyles.Any, null, out d))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[invalid_Math_argument]);
                return ErrorStrings[1].ToString();
            }
            double result = func(d);
            if (double.IsNaN(result) || double.IsInfinity(result))
                return ErrorStrings[4].ToString();
            return result.ToString();
        }

        /// <summary>
        /// Converts a number written in one base to another base (2 to 36); the result is upper case.
        /// </summary>
        /// <param name="number">The digits.</param>
        /// <param name="fromBase">The base of the digits.</param>
        /// <param name="toBase">The base of the result.</param>
        private string BaseToBase(string number, int fromBase, int toBase)
        {
            const string digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            number = number.Trim().ToUpperInvariant();
            long value = 0;
            foreach (char c in number)
            {
                int digit = digits.IndexOf(c);
                if (digit < 0 || digit >= fromBase)
                    throw new ArgumentException(FormulaErrorStrings[invalid_arguments]);
                value = value * fromBase + digit;
            }
            if (value == 0)
                return "0";
            string result = string.Empty;
            while (value > 0)
            {
                result = digits[(int)(value % toBase)] + result;
                value /= toBase;
            }
            return result;
        }

        #endregion

        #region Criteria

        /// <summary>
        /// Splits a criterion such as "&gt;=5" into its comparison (returned in op as the parser's
        /// comparison token: 'e' =, 'l' &lt;, 'g' &gt;, 'k' &lt;=, 'j' &gt;=, 'o' &lt;&gt;) and the
        /// value to compare with, without quotes.
        /// </summary>
        internal string findCriteria(string criteria, ref char op)
        {
            string s = criteria.Replace(TIC, string.Empty);
            op = 'e';
            if (s.StartsWith("<="))
            {
                op = 'k';
                s = s.Substring(2);
            }
            else if (s.StartsWith(">="))
            {
                op = 'j';
                s = s.Substring(2);
            }
            else if (s.StartsWith("<>"))
            {
                op = 'o';
                s = s.Substring(2);
            }
            else if (s.StartsWith("<"))
            {
                op = 'l';
                s = s.Substring(1);
            }
            else if (s.StartsWith(">"))
            {
                op = 'g';
                s = s.Substring(1);
            }
            else if (s.StartsWith("="))
            {
                s = s.Substring(1);
            }
            return s;
        }

        /// <summary>
        /// Tells whether a value meets a criterion. Numbers compare as numbers; text compares
        /// ignoring case, and for = and &lt;&gt; the criterion may hold the wildcards * and ?.
        /// </summary>
        /// <param name="value">The value, upper case.</param>
        /// <param name="op">The comparison token from <see cref="findCriteria"/>.</param>
        /// <param name="criteria">The value to compare with, upper case.</param>
        /// <param name="isNumber">Whether the criterion is a number.</param>
        /// <param name="valueNumber">The criterion as a number.</param>
        internal bool CheckForCriteriaMatch(string value, char op, string criteria, bool isNumber, double valueNumber)
        {
            value = value.Replace(TIC, string.Empty);
            double d;
            if (isNumber)
            {
                if (!double.TryParse(value, NumberStyles.Any, null, out d))
                    return op == 'o';
                switch (op)
                {
                    case 'e': return d == valueNumber;
                    case 'o': return d != valueNumber;
                    case 'l': return d < valueNumber;
                    case 'g': return d > valueNumber;
                    case 'k': return d <= valueNumber;
                    case 'j': return d >= valueNumber;
                }
                return false;
            }
            if (op == 'e' || op == 'o')
            {
                bool match;
                if (criteria.IndexOfAny(new char[] { '*', '?' }) > -1)
                {
                    string pattern = "^" + System.Text.RegularExpressions.Regex.Escape(criteria).Replace("\\*", ".*").Replace("\\?", ".") + "$";
                    match = System.Text.RegularExpressions.Regex.IsMatch(value, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                }
                else
                    match = string.Compare(value, criteria, StringComparison.OrdinalIgnoreCase) == 0;
                return op == 'e' ? match : !match;
            }
            // Ordering comparisons of text only apply to text values.
            if (value.Length == 0 || double.TryParse(value, NumberStyles.Any, null, out d))
                return false;
            int compare = string.Compare(value, criteria, StringComparison.OrdinalIgnoreCase);
            switch (op)
            {
                case 'l': return compare < 0;
                case 'g': return compare > 0;
                case 'k': return compare <= 0;
                case 'j': return compare >= 0;
            }
            return false;
        }

        /// <summary>
        /// Computes MINIFS and MAXIFS: the smallest or largest number of the first range among the
        /// cells whose rows meet every range/criterion pair that follows.
        /// </summary>
        private string CalculateIFSFormula(string argList, string functionName)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            if (args.Length < 3 || args.Length % 2 == 0)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                return FormulaErrorStrings[wrong_number_arguments];
            }
            string[] valueCells = GetCellsFromArgs(args[0]);
            bool[] selected = new bool[valueCells.Length];
            for (int i = 0; i < selected.Length; i++)
                selected[i] = true;
            for (int pair = 1; pair < args.Length; pair += 2)
            {
                string[] criteriaCells = GetCellsFromArgs(args[pair]);
                if (criteriaCells.Length != valueCells.Length)
                    return ErrorStrings[1].ToString();
                string criteria = args[pair + 1];
                if (!criteria.StartsWith(TIC))
                    criteria = GetValueFromArg(criteria);
                char op = 'e';
                criteria = findCriteria(criteria, ref op);
                double criteriaNumber;
                bool isNumber = double.TryParse(criteria, NumberStyles.Any, null, out criteriaNumber);
                for (int i = 0; i < criteriaCells.Length; i++)
                {
                    if (selected[i])
                        selected[i] = CheckForCriteriaMatch(GetValueFromArg(criteriaCells[i]).ToUpper(), op, criteria.ToUpper(), isNumber, criteriaNumber);
                }
            }
            bool found = false;
            double result = 0;
            for (int i = 0; i < valueCells.Length; i++)
            {
                double d;
                string value = GetValueFromArg(valueCells[i]);
                if (ErrorStrings.Contains(value))
                    return value;
                if (selected[i] && double.TryParse(value.Replace(TIC, string.Empty), NumberStyles.Any, null, out d))
                {
                    if (!found)
                        result = d;
                    else
                        result = functionName == "MINIFS" ? Math.Min(result, d) : Math.Max(result, d);
                    found = true;
                }
            }
            return result.ToString();
        }

        #endregion

        #region SUM, COUNT, COUNTA

        /// <summary>
        /// Computes the sum of the numbers in the arguments. In ranges only numbers count; a
        /// direct argument may also be TRUE/FALSE (1/0) or number text; other text gives #VALUE!.
        /// An error value in an argument is the result.
        /// </summary>
        /// <param name="range">Numbers, cell references and ranges, separated by the argument separator.</param>
        /// <returns>The sum.</returns>
        public string ComputeSum(string range)
        {
            if (string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                return FormulaErrorStrings[wrong_number_arguments];
            }
            double sum = 0;
            double d;
            string parseArg;
            foreach (string arg in SplitArgsPreservingQuotedCommas(range))
            {
                if (arg.IndexOf(':') > -1 && IsRange(arg))
                {
                    if (arg.StartsWith(TIC))
                    {
                        if (RethrowLibraryComputationExceptions)
                            throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                        return ErrorStrings[1].ToString();
                    }
                    foreach (string cellArg in GetCellsFromArgs(arg))
                    {
                        parseArg = GetValueFromArg(cellArg);
                        if (ErrorStrings.Contains(parseArg))
                        {
                            if (RethrowLibraryComputationExceptions)
                                throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                            return parseArg;
                        }
                        if (!parseArg.StartsWith(TIC) && double.TryParse(parseArg, NumberStyles.Any, null, out d))
                            sum += d;
                    }
                }
                else
                {
                    parseArg = arg.Length == 0 ? string.Empty : GetValueFromArg(arg);
                    if (ErrorStrings.Contains(parseArg))
                    {
                        if (RethrowLibraryComputationExceptions)
                            throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                        return parseArg;
                    }
                    bool boolValue;
                    string text = parseArg.Replace(TIC, string.Empty);
                    if (IsCellReference(arg) && (parseArg.StartsWith(TIC) || bool.TryParse(text, out boolValue)))
                        continue;
                    // An array result, such as "5;6;6" from a function of an array formula, adds
                    // each of its numbers.
                    if (parseArg.StartsWith(TIC) && text.Contains(";"))
                    {
                        foreach (string item in text.Split(';'))
                        {
                            if (double.TryParse(item, NumberStyles.Any, null, out d))
                                sum += d;
                        }
                        continue;
                    }
                    if (bool.TryParse(text, out boolValue))
                        sum += boolValue ? 1 : 0;
                    else if (double.TryParse(text, NumberStyles.Any, null, out d))
                        sum += d;
                    else if (text.Length > 0 && !IsCellReference(arg))
                    {
                        if (RethrowLibraryComputationExceptions)
                            throw new ArgumentException(FormulaErrorStrings[invalid_arguments]);
                        return ErrorStrings[1].ToString();
                    }
                }
            }
            return sum.ToString();
        }

        /// <summary>
        /// Counts the numbers in the arguments: number cells of ranges and references, and direct
        /// arguments that are numbers, number text, dates or TRUE/FALSE.
        /// </summary>
        /// <param name="range">Values, cell references and ranges.</param>
        /// <returns>The count.</returns>
        public string ComputeCount(string range)
        {
            int count = 0;
            double d;
            DateTime date;
            foreach (string arg in SplitArgsPreservingQuotedCommas(range))
            {
                bool fromCells = arg.IndexOf(':') > -1 && IsRange(arg) || IsCellReference(arg);
                string[] items = arg.IndexOf(':') > -1 && IsRange(arg) ? GetCellsFromArgs(arg) : new string[] { arg };
                foreach (string item in items)
                {
                    string value = item.Length == 0 ? string.Empty : GetValueFromArg(item);
                    if (fromCells)
                    {
                        if (!value.StartsWith(TIC) && double.TryParse(value, NumberStyles.Any, null, out d))
                            count++;
                    }
                    else
                    {
                        bool boolValue;
                        string text = value.Replace(TIC, string.Empty);
                        if (double.TryParse(text, NumberStyles.Any, null, out d) || bool.TryParse(text, out boolValue)
                            || (text.Length > 0 && DateTime.TryParse(text, out date)))
                            count++;
                    }
                }
            }
            return count.ToString();
        }

        /// <summary>
        /// Counts the arguments and cells that are not empty.
        /// </summary>
        /// <param name="range">Values, cell references and ranges.</param>
        /// <returns>The count.</returns>
        public string ComputeCounta(string range)
        {
            int count = 0;
            foreach (string arg in SplitArgsPreservingQuotedCommas(range))
            {
                if (arg.IndexOf(':') > -1 && IsRange(arg))
                {
                    foreach (string cellArg in GetCellsFromArgs(arg))
                    {
                        if (GetValueFromArg(cellArg).Length > 0)
                            count++;
                    }
                }
                else if (arg.Length > 0 && (!IsCellReference(arg) || GetValueFromArg(arg).Length > 0))
                    count++;
            }
            return count.ToString();
        }

        #endregion

        #region SIN, GAMMALN

        /// <summary>
        /// Computes the sine of an angle in radians.
        /// </summary>
        /// <param name="args">The angle.</param>
        /// <returns>The sine.</returns>
        public string ComputeSin(string args)
        {
            return ComputeMath(args, Math.Sin);
        }

        /// <summary>
        /// Computes the natural logarithm of the gamma function of a positive number.
        /// </summary>
        /// <param name="args">The number.</param>
        /// <returns>ln(Γ(x)), or #NUM! for x ≤ 0.</returns>
        public string ComputeGammaln(string args)
        {
            string[] argList = SplitArgsPreservingQuotedCommas(args);
            if (argList.Length != 1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[requires_a_single_argument]);
                return FormulaErrorStrings[requires_a_single_argument];
            }
            string value = GetValueFromArg(args);
            if (ErrorStrings.Contains(value))
                return value;
            double x;
            if (!double.TryParse(value.Replace(TIC, string.Empty), NumberStyles.Any, null, out x))
                return ErrorStrings[1].ToString();
            if (x <= 0)
                return ErrorStrings[4].ToString();
            return GammaLn(x).ToString();
        }

        #endregion

        #region Dates

        /// <summary>
        /// Gets the serial number of a date and time (1 January 1900 is 1; the fraction is the
        /// time of day). With <see cref="Treat1900AsLeapYear"/> serials from 1 March 1900 on are
        /// one higher, as in the spreadsheet date system.
        /// </summary>
        public double GetSerialDateTimeFromDate(DateTime date)
        {
            double serial = (date.Date - dateTime1900).Days + 1;
            if (Treat1900AsLeapYear && serial > 59)
                serial++;
            return serial + date.TimeOfDay.TotalDays;
        }

        /// <summary>
        /// Gets the serial number of a day given by year, month and day. Months and days beyond
        /// their range carry over (month 13 is January of the next year); a year below 1900 is
        /// counted from 1900.
        /// </summary>
        /// <returns>The serial number, or -1 when no such date exists in the 1900 date system.</returns>
        public int GetSerialDateFromDate(int year, int month, int day)
        {
            if (year < 1900)
                year += 1900;
            if (year < 1900 || year > 9999)
                return -1;
            try
            {
                DateTime date = new DateTime(year, 1, 1).AddMonths(month - 1).AddDays(day - 1);
                if (date < dateTime1900)
                    return -1;
                return (int)GetSerialDateTimeFromDate(date);
            }
            catch (ArgumentOutOfRangeException)
            {
                return -1;
            }
        }

        /// <summary>
        /// Gets the date of a serial number (the inverse of <see cref="GetSerialDateTimeFromDate"/>).
        /// </summary>
        public DateTime GetDateFromSerialDate(int serial)
        {
            if (Treat1900AsLeapYear && serial > 59)
                serial--;
            return dateTime1900.AddDays(serial - 1);
        }

        /// <summary>
        /// Tells whether a 29 February falls between two dates, both included.
        /// </summary>
        private bool Daysfeb29(DateTime startDate, DateTime endDate)
        {
            if (startDate > endDate)
            {
                DateTime swap = startDate;
                startDate = endDate;
                endDate = swap;
            }
            for (int year = startDate.Year; year <= endDate.Year; year++)
            {
                if (DateTime.IsLeapYear(year))
                {
                    DateTime feb29 = new DateTime(year, 2, 29);
                    if (feb29 >= startDate.Date && feb29 <= endDate.Date)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Computes TIMEVALUE: the fraction of a day of a time given as text, such as "6:00 PM"
        /// (0.75) or "18:30:00".
        /// </summary>
        /// <param name="argList">The time text.</param>
        /// <returns>The fraction of the day.</returns>
        public string ComputeTimevalue(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            if (args.Length != 1 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[requires_a_single_argument]);
                return FormulaErrorStrings[requires_a_single_argument];
            }
            string value = GetValueFromArg(args[0]);
            if (ErrorStrings.Contains(value))
                return value;
            value = value.Replace(TIC, string.Empty);
            DateTime date;
            TimeSpan span;
            if (DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out date))
                return date.TimeOfDay.TotalDays.ToString();
            if (TimeSpan.TryParse(value, out span))
                return (span.TotalDays - Math.Floor(span.TotalDays)).ToString();
            if (RethrowLibraryComputationExceptions)
                throw new ArgumentException(FormulaErrorStrings[invalid_arguments]);
            return ErrorStrings[1].ToString();
        }

        /// <summary>
        /// Computes WORKDAY.INTL: the serial number of the day that lies a number of working days
        /// from a start date. The weekend is a code (1 Saturday and Sunday ... 7 Friday and
        /// Saturday, 11 to 17 a single day from Sunday to Saturday) or seven 0/1 characters from
        /// Monday on, 1 marking a day off; holidays are dates or a range of dates.
        /// </summary>
        /// <param name="argList">start date, days, [weekend], [holidays].</param>
        /// <returns>The serial number of the resulting day.</returns>
        public string ComputeWorkDayintl(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            if (args.Length < 2 || args.Length > 4)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                return FormulaErrorStrings[wrong_number_arguments];
            }
            double start, days;
            if (!TryGetSerialArgument(args[0], out start) || !TryGetSerialArgument(args[1], out days))
                return ErrorStrings[1].ToString();

            // Weekend days by DayOfWeek (Sunday = 0).
            bool[] weekend = new bool[7];
            string code = args.Length > 2 && args[2].Length > 0 ? GetValueFromArg(args[2]).Replace(TIC, string.Empty) : "1";
            int weekendCode;
            if (code.Length == 7 && code.Trim('0', '1').Length == 0)
            {
                if (code == "1111111")
                    return ErrorStrings[1].ToString();
                for (int i = 0; i < 7; i++)
                    weekend[(i + 1) % 7] = code[i] == '1';
            }
            else if (int.TryParse(code, out weekendCode) && weekendCode >= 1 && weekendCode <= 7)
            {
                // 1: Saturday and Sunday, 2: Sunday and Monday, ... 7: Friday and Saturday.
                weekend[(weekendCode + 5) % 7] = true;
                weekend[(weekendCode + 6) % 7] = true;
            }
            else if (weekendCode >= 11 && weekendCode <= 17)
                weekend[(weekendCode - 11) % 7] = true;
            else
                return ErrorStrings[4].ToString();

            List<double> holidays = new List<double>();
            if (args.Length > 3 && args[3].Length > 0)
            {
                string[] cells = args[3].IndexOf(':') > -1 ? GetCellsFromArgs(args[3]) : args[3].Replace(TIC, string.Empty).Split(';');
                foreach (string c in cells)
                {
                    double h;
                    if (TryGetSerialArgument(c, out h))
                        holidays.Add(Math.Floor(h));
                }
            }

            double serial = Math.Floor(start);
            int step = days < 0 ? -1 : 1;
            int remaining = (int)Math.Abs(Math.Truncate(days));
            while (remaining > 0)
            {
                serial += step;
                DateTime date = GetDateFromSerialDate((int)serial);
                if (!weekend[(int)date.DayOfWeek] && !holidays.Contains(serial))
                    remaining--;
            }
            return serial.ToString();
        }

        /// <summary>
        /// Reads an argument as a serial number: a number, or a date given as text.
        /// </summary>
        private bool TryGetSerialArgument(string arg, out double serial)
        {
            string value = GetValueFromArg(arg).Replace(TIC, string.Empty);
            if (double.TryParse(value, NumberStyles.Any, null, out serial))
                return true;
            DateTime date;
            if (DateTime.TryParse(value, out date))
            {
                serial = GetSerialDateTimeFromDate(date);
                return true;
            }
            return false;
        }

        #endregion

        #region Statistics

        /// <summary>
        /// The arithmetic mean.
        /// </summary>
        public double Mean(double[] array)
        {
            double sum = 0;
            foreach (double d in array)
                sum += d;
            return sum / array.Length;
        }

        /// <summary>
        /// The mean with the most recent (last) value weighted 1, the one before it decayFactor,
        /// then decayFactor², and so on.
        /// </summary>
        public double Mean(double[] array, double decayFactor)
        {
            double weight = 1;
            double sum = 0;
            double weights = 0;
            for (int i = array.Length - 1; i >= 0; i--)
            {
                sum += weight * array[i];
                weights += weight;
                weight *= decayFactor;
            }
            return sum / weights;
        }

        /// <summary>
        /// The sample covariance of two arrays of equal length.
        /// </summary>
        public double Covariance(double[] array1, double[] array2)
        {
            return Covariance(array1, array2, 1.0);
        }

        /// <summary>
        /// Fits y = m·x + b by least squares and gives m and b as powers of ten: with log10 values
        /// of y this is the exponential fit y = b·m^x of LOGEST.
        /// </summary>
        private void ComputeLogestMB(double[] y, double[] x, out double m, out double b)
        {
            int n = x.Length;
            double xMean = Mean(x);
            double yMean = Mean(y);
            double sxy = 0;
            double sxx = 0;
            for (int i = 0; i < n; i++)
            {
                sxy += (x[i] - xMean) * (y[i] - yMean);
                sxx += (x[i] - xMean) * (x[i] - xMean);
            }
            double slope = sxy / sxx;
            double intercept = yMean - slope * xMean;
            m = Math.Pow(10, slope);
            b = Math.Pow(10, intercept);
        }

        /// <summary>
        /// The natural logarithm of the gamma function (Lanczos approximation).
        /// </summary>
        private double GammaLn(double x)
        {
            double[] coefficients = { 76.18009172947146, -86.50532032941677, 24.01409824083091, -1.231739572450155, 0.1208650973866179e-2, -0.5395239384953e-5 };
            double y = x;
            double tmp = x + 5.5;
            tmp -= (x + 0.5) * Math.Log(tmp);
            double series = 1.000000000190015;
            for (int j = 0; j < coefficients.Length; j++)
                series += coefficients[j] / ++y;
            return -tmp + Math.Log(2.5066282746310005 * series / x);
        }

        /// <summary>
        /// The lower regularized incomplete gamma function P(a, x).
        /// </summary>
        private double IncompleteGamma(double a, double x)
        {
            if (x <= 0)
                return 0;
            if (x < a + 1)
            {
                double ap = a;
                double sum = 1.0 / a;
                double del = sum;
                for (int n = 0; n < 1000; n++)
                {
                    ap++;
                    del *= x / ap;
                    sum += del;
                    if (Math.Abs(del) < Math.Abs(sum) * machineepsilon)
                        break;
                }
                return sum * Math.Exp(-x + a * Math.Log(x) - GammaLn(a));
            }
            // Continued fraction for the upper part.
            double b = x + 1 - a;
            double c = 1.0 / 1E-300;
            double d = 1.0 / b;
            double h = d;
            for (int i = 1; i < 1000; i++)
            {
                double an = -i * (i - a);
                b += 2;
                d = an * d + b;
                if (Math.Abs(d) < 1E-300)
                    d = 1E-300;
                c = b + an / c;
                if (Math.Abs(c) < 1E-300)
                    c = 1E-300;
                d = 1.0 / d;
                double del = d * c;
                h *= del;
                if (Math.Abs(del - 1) < machineepsilon)
                    break;
            }
            return 1 - Math.Exp(-x + a * Math.Log(x) - GammaLn(a)) * h;
        }

        /// <summary>
        /// The cumulative (left-tailed) probability of the chi-squared distribution, as its callers
        /// take it (the right tail is 1 minus it).
        /// </summary>
        private double chidist(double x, double degreesOfFreedom)
        {
            if (x <= 0)
                return 0;
            return IncompleteGamma(degreesOfFreedom / 2, x / 2);
        }

        /// <summary>
        /// The x whose right-tailed probability (1 minus <see cref="chidist"/>) is p.
        /// </summary>
        private double chiinv(double p, double degreesOfFreedom)
        {
            double low = 0;
            double high = Math.Max(1, degreesOfFreedom);
            while (1 - chidist(high, degreesOfFreedom) > p)
                high *= 2;
            for (int i = 0; i < 200 && high - low > 1E-12 * Math.Max(1, high); i++)
            {
                double mid = (low + high) / 2;
                if (1 - chidist(mid, degreesOfFreedom) > p)
                    low = mid;
                else
                    high = mid;
            }
            return (low + high) / 2;
        }

        /// <summary>
        /// The density of the normal distribution.
        /// </summary>
        private double normaldensity(double x, double mean, double standardDeviation)
        {
            double z = (x - mean) / standardDeviation;
            return Math.Exp(-0.5 * z * z) / (Math.Sqrt(2 * Math.PI) * standardDeviation);
        }

        /// <summary>
        /// The cumulative normal distribution.
        /// </summary>
        private double normaldist(double x, double mean, double standardDeviation)
        {
            double z = (x - mean) / (standardDeviation * Math.Sqrt(2));
            return 0.5 * (1 + Erf(z));
        }

        /// <summary>
        /// The error function, through the incomplete gamma function.
        /// </summary>
        private double Erf(double x)
        {
            double value = IncompleteGamma(0.5, x * x);
            return x < 0 ? -value : value;
        }

        /// <summary>
        /// The inverse of the cumulative normal distribution.
        /// </summary>
        private double normalinv(double p, double mean, double standardDeviation)
        {
            return mean + standardDeviation * newnormalinv(p);
        }

        /// <summary>
        /// The inverse of the standard cumulative normal distribution (rational approximation,
        /// refined by one Newton step).
        /// </summary>
        private double newnormalinv(double p)
        {
            if (p <= 0)
                return double.NegativeInfinity;
            if (p >= 1)
                return double.PositiveInfinity;
            double[] a = { -3.969683028665376e+01, 2.209460984245205e+02, -2.759285104469687e+02, 1.383577518672690e+02, -3.066479806614716e+01, 2.506628277459239e+00 };
            double[] b = { -5.447609879822406e+01, 1.615858368580409e+02, -1.556989798598866e+02, 6.680131188771972e+01, -1.328068155288572e+01 };
            double[] c = { -7.784894002430293e-03, -3.223964580411365e-01, -2.400758277161838e+00, -2.549732539343734e+00, 4.374664141464968e+00, 2.938163982698783e+00 };
            double[] d = { 7.784695709041462e-03, 3.224671290700398e-01, 2.445134137142996e+00, 3.754408661907416e+00 };
            double q, r, x;
            if (p < 0.02425)
            {
                q = Math.Sqrt(-2 * Math.Log(p));
                x = (((((c[0] * q + c[1]) * q + c[2]) * q + c[3]) * q + c[4]) * q + c[5]) / ((((d[0] * q + d[1]) * q + d[2]) * q + d[3]) * q + 1);
            }
            else if (p > 1 - 0.02425)
            {
                q = Math.Sqrt(-2 * Math.Log(1 - p));
                x = -(((((c[0] * q + c[1]) * q + c[2]) * q + c[3]) * q + c[4]) * q + c[5]) / ((((d[0] * q + d[1]) * q + d[2]) * q + d[3]) * q + 1);
            }
            else
            {
                q = p - 0.5;
                r = q * q;
                x = (((((a[0] * r + a[1]) * r + a[2]) * r + a[3]) * r + a[4]) * r + a[5]) * q / (((((b[0] * r + b[1]) * r + b[2]) * r + b[3]) * r + b[4]) * r + 1);
            }
            double e = normaldist(x, 0, 1) - p;
            double u = e * Math.Sqrt(2 * Math.PI) * Math.Exp(x * x / 2);
            return x - u / (1 + x * u / 2);
        }

        #endregion
    }
}
