/*
 * Implements spreadsheet-style statistical functions on CalcEngine: binomial distribution,
 * population skewness, population and sample covariance, inclusive and exclusive percentiles and
 * percent ranks, variance and standard deviation variants, permutations with repetition, and
 * normal and standard normal distributions with their inverses. Each public Compute method takes
 * the raw argument text, splits it with SplitArgsPreservingQuotedCommas, checks the argument count
 * and error strings, and resolves each argument through GetValueFromArg. Range arguments are read
 * through GetDoubleArray or GetDoubleArrayA. Values are parsed to double and the result is
 * returned as text, or as an entry of ErrorStrings or FormulaErrorStrings; when
 * RethrowLibraryComputationExceptions is set, many of those error paths throw ArgumentException
 * instead. The private and public numeric helpers (binomdist, sdP, the standard normal density,
 * cumulative function and inverse) work only on their parameters.
 */
using System;
using System.Linq;
using System.Globalization;

namespace Syncfusion.Calculate
{
    /// <summary>
    /// Represents CalcEngine object.
    /// </summary>
    public partial class CalcEngine : IDisposable
    {
        /// <summary>
		/// Returns the individual term binomial distribution.
		/// </summary>
		/// <param name="argList">The string value.</param>
		/// <returns>Double value.</returns>
		public string ComputeBinomdist(string argList)
        {
            // Arguments are read by position: index 0 goes into trials, 1 into success, 2 into
            // value (the probability) and 3 is the cumulative flag. Exactly four are required, and
            // an empty argList is rejected as well.
            string[] argArray = SplitArgsPreservingQuotedCommas(argList);
            int args = argArray.GetLength(0);
            if (args != 4 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            // Only the first three arguments get the numeric error check; the flag at index 3 is
            // left out so that it may be text such as TRUE.
            for (int i = 0; i < args - 1; i++)
            {
               string errorString = FormulaErrorStringCheck(argArray[i], FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(errorString))
                {
                    return errorString;
                }
            }

            double value, trials, success, boolValue, result;
            for (int i = 0; i < args; i++)
            {
                // Every argument is resolved to its value, but only the three numeric ones lose
                // their quote tics and turn an empty value into "0". The flag keeps its tics so
                // the next step can tell a quoted string from a plain value.
                argArray[i] = GetValueFromArg(argArray[i]);
                if (i != 3)
                {
                    argArray[i] = StripTics(argArray[i]);
                    argArray[i] = string.IsNullOrEmpty(argArray[i]) ? "0" : argArray[i];
                }
            }

            // A quoted flag must read TRUEVALUESTR or FALSEVALUESTR, compared in upper case; any
            // other quoted text returns ErrorStrings[1].
            if (argArray[3].StartsWith(TIC))
            {
                argArray[3] = StripTics(argArray[3]);
                if (argArray[3].ToUpper() != TRUEVALUESTR && argArray[3].ToUpper() != FALSEVALUESTR)
                {
                    return ErrorStrings[1].ToString();
                }
            }
            // If any of the three numbers fails to parse, no error is raised and the result is 0.
            if (double.TryParse(argArray[0], NumberStyles.Any, null, out trials)
                && double.TryParse(argArray[1], NumberStyles.Any, null, out success)
                && double.TryParse(argArray[2], NumberStyles.Any, null, out value))
            {
                // The bounds are trials from 0 up to success and value from 0 to 1. For example,
                // trials 2, success 5 and value 0.5 pass, while trials 6 with success 5 returns
                // ErrorStrings[4].
                if (trials < 0 || trials > success || value < 0 || value > 1)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[this.bad_formula]);
                    }
                    return ErrorStrings[4].ToString();
                }
                // A text flag such as TRUE does not parse, so boolValue stays 0 and the comparison
                // with TRUEVALUESTR decides. A flag of 0, FALSE or any other non-TRUE text takes
                // the single-term branch. Any nonzero number or TRUE takes the cumulative branch.
                double.TryParse(argArray[3], NumberStyles.Any, null, out boolValue);
                if (boolValue == 0 && argArray[3].ToUpper() != TRUEVALUESTR)
                {
                    // Both counts are cast to int, so fractional counts are truncated before comb
                    // and the exponents use the untruncated doubles.
                    result = comb((int)trials, (int)success) * Math.Pow(value, trials) * Math.Pow(1 - value, success - trials);
                }
                else
                {
                    // binomdist takes (trials, successes, p), so success is passed as its trial
                    // count and trials as its success limit.
                    result = binomdist((int)success, (int)trials, value);
                }
            }
            else
            {
                result = 0;
            }
            // The number is formatted with the current culture.
            return result.ToString();
        }
        /// <summary>
        /// Compute the function binomdist value.
        /// </summary>
        /// <param name="trials">The double value.</param>
        /// <param name="successes">The double value.</param>
        /// <param name="p">The double value.</param>
        /// <returns>Double result.</returns>
        private double binomdist(int trials, int successes, double p)
        {
            // The first term of the recurrence is q to the power trials, the probability of zero
            // successes.
            double q = 1.0 - p; double pwr = Math.Pow(q, trials);
            double sum = 0.0, term;
            double one = 1;
            term = one * Math.Pow(q, trials);
            // When q to the power trials is 0 (for example p = 1 makes q = 0, or a large trial
            // count underflows), the ratio recurrence cannot start, so NaN is returned.
            if (term == 0)
            {
                return double.NaN;
            }
            // Each term is built from the previous one by the ratio P(i + 1) / P(i) = (p / q) *
            // (trials - i) / (i + 1), and terms for i = 0 to successes are summed. Example with
            // trials 2, successes 1, p 0.5: term 0.25 is added, the next term becomes 0.25 * 1 * 2
            // / 1 = 0.5, and the sum is 0.75.
            for (int i = 0; i <= successes; i++)
            {
                sum += term;
                term *= (p * 1.0 / q) * (trials - i) / (i + 1);
                // An overflowing or undefined term stops the loop and turns the whole result into
                // NaN.
                if (double.IsInfinity(term) || double.IsNaN(term))
                {
                    sum = Double.NaN;
                    break;
                }
            }
            return sum;
        }
        /// <summary>
		/// Computes the skewness of a sample
		/// </summary>
		/// <param name="range">The string value.</param>
		/// <returns>Double value.</returns>
		public string ComputeSkewP(string range)
        {
            // Every numeric value read from the range enters the calculation.
            double[] data = GetDoubleArray(range);
            int count = data.GetLength(0);
            // Fewer than three values are rejected.
            if (count < 3)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.invalid_arguments]);
                }
                return FormulaErrorStrings[this.invalid_arguments];
            }
            // sdP returns the population standard deviation and hands back the mean through xbar,
            // so the data is not summed twice here. If all values are equal, stdev is 0, each term
            // is 0/0, and the result is NaN.
            double xbar = 0, stdev = sdP(data, out xbar);
            double ret = 0;
            for (int i = 0; i < count; i++)
            {
                ret += Math.Pow((data[i] - xbar) / stdev, 3.0);
            }
            // Population skewness is the mean of the cubed standardized deviations; symmetric
            // data such as {1, 2, 3} sums to 0.
            return (ret / count).ToString();
        }

        /// <summary>
        /// covarianceArg_p(argList) = average of (difference of (X, Mean of X) multiplied by the difference of (Y, Mean of Y)) of the sample (X, Y).
        /// Input parameters is string with two value ranges
        /// first value range is for array X
        /// seconds value range is for array Y
        /// each value in both arrays can be Integers or Doubles
        /// Number of items in both arrays shall be same.
        /// Returns the value of covariance as Double in string format
        /// </summary>
        /// <param name="range">The string value.</param>
        /// <returns>Double value.</returns>
        public string ComputeCovarianceP(string range)
        {
            // When the text has no argument separator, AdjustRangeArg rewrites the whole argument
            // before it is split.
            if (!range.Contains(parseArgumentSeparator.ToString()))
            {
                AdjustRangeArg(ref range);
            }

            // Exactly two arguments, the X and Y ranges, are required.
            string[] argArray = SplitArgsPreservingQuotedCommas(range);
            int args = argArray.GetLength(0);
            if (args != 2 || string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            // The whole argument text is checked for error strings as Text, so an error value in
            // either argument is returned as is.
            string errorString = FormulaErrorStringCheck(range, FormulaArgumentType.Text);
            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            // An argument that is not a range and resolves to an empty value returns
            // ErrorStrings[1].
            if (!IsRange(argArray[0]) && string.IsNullOrEmpty(GetValueFromArg(argArray[0])) ||
                !IsRange(argArray[1]) && string.IsNullOrEmpty(GetValueFromArg(argArray[1])))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.bad_formula]);
                }
                return ErrorStrings[1].ToString();
            }

            double[] x = GetDoubleArray(argArray[0]);
            double[] y = GetDoubleArray(argArray[1]);

            // Two single values cannot form a covariance, so this case returns ErrorStrings[3]
            // before the length check.
            if (x.GetLength(0) == 1 && y.GetLength(0) == 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[3].ToString());
                }
                else
                {
                    return ErrorStrings[3].ToString();
                }
            }

            // The element counts must be equal and nonzero; otherwise ErrorStrings[0] is returned.
            int nx = y.GetLength(0);
            if (nx <= 0 || nx != x.GetLength(0))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.bad_formula]);
                }
                return ErrorStrings[0].ToString();
            }

            // The sum of products of deviations is divided by the count, not the count minus one.
            // Example: x {1, 2, 3} and y {2, 4, 6} with means 2 and 4 give products 2, 0 and 2, so
            // 4 / 3.
            double xbar = Mean(x), ybar = Mean(y), sum = 0.0;
            int count = x.Length;
            for (int i = 0; i < nx; i++)
            {
                sum += ((x[i] - xbar) * (y[i] - ybar));
            }
            return (sum / count).ToString();
        }

        /// <summary>
        /// covarianceArg_s(argList) = average of (difference of (X, Mean of X) multiplied by the difference of (Y, Mean of Y)) of the sample (X, Y).
        /// Input parameters is string with two value ranges
        /// first value range is for array X
        /// seconds value range is for array Y
        /// each value in both arrays can be Integers or Doubles
        /// Number of items in both arrays shall be same.
        /// Returns the value of covariance as Double in string format
        /// </summary>
        /// <param name="range">The string value.</param>
        /// <returns>Double value.</returns>
        public string ComputeCovarianceS(string range)
        {
            // When the text has no argument separator, AdjustRangeArg rewrites the whole argument
            // before it is split.
            if (!range.Contains(parseArgumentSeparator.ToString()))
            {
                AdjustRangeArg(ref range);
            }

            string[] argArray = SplitArgsPreservingQuotedCommas(range);
            int args = argArray.GetLength(0);
            if (args != 2 || string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            // The whole argument text is checked for error strings as Text, so an error value in
            // either argument is returned as is.
            string errorString = FormulaErrorStringCheck(range, FormulaArgumentType.Text);
            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            // An argument that is not a range and resolves to an empty value returns
            // ErrorStrings[1].
            if (!IsRange(argArray[0]) && string.IsNullOrEmpty(GetValueFromArg(argArray[0])) ||
                !IsRange(argArray[1]) && string.IsNullOrEmpty(GetValueFromArg(argArray[1])))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.bad_formula]);
                }
                return ErrorStrings[1].ToString();
            }

            double[] x = GetDoubleArray(argArray[0]);
            double[] y = GetDoubleArray(argArray[1]);
            // nx comes from y's length and is checked against x's length below.
            int nx = y.GetLength(0);

            // Two single values return ErrorStrings[3] before the length check.
            if (x.GetLength(0) == 1 && y.GetLength(0) == 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[3].ToString());
                }
                else
                {
                    return ErrorStrings[3].ToString();
                }
            }

            // The element counts must be equal and nonzero; otherwise ErrorStrings[0] is returned.
            if (nx <= 0 || nx != x.GetLength(0))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.bad_formula]);
                }
                return ErrorStrings[0].ToString();
            }

            double xbar = 0.0;
            double ybar = 0.0;
            double sum;

            for (int i = 0; i < nx; i++)
            {
                xbar += y[i];
                ybar += x[i];
            }

            xbar /= nx;
            ybar /= nx;
            sum = 0.0;
            for (int i = 0; i < nx; i++)
            {
                sum += ((y[i] - xbar) * (x[i] - ybar));
            }
            // The text returned is the value of Covariance applied to x and y.
            return Covariance(x, y).ToString();
        }

        #region PERCENTILE.INC

        /// <summary>
        /// Computes percentile value inclusing both inc min and inc max
        /// </summary>
        /// <param name="range">The string value.</param>
        /// <returns>Double value.</returns>
        public string ComputePercentileInc(string range)
        {
            // When the text has no argument separator, AdjustRangeArg rewrites the whole argument
            // before it is split.
            if (!range.Contains(parseArgumentSeparator.ToString()))
            {
                AdjustRangeArg(ref range);
            }

            string[] argArray = SplitArgsPreservingQuotedCommas(range);
            int args = argArray.GetLength(0);
            if (args != 2 || string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            // The data argument is checked as Text and the k argument as Numbers, each separately.
            string errorString = FormulaErrorStringCheck(argArray[0], FormulaArgumentType.Text);
            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            errorString = FormulaErrorStringCheck(argArray[1], FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }
            bool boolValue;
            // An empty non-range argument, or either argument whose value parses as a boolean
            // (bool.TryParse accepts True and False in any case), returns ErrorStrings[4].
            if (!IsRange(argArray[0]) && string.IsNullOrEmpty(GetValueFromArg(argArray[0])) ||
                !IsRange(argArray[1]) && string.IsNullOrEmpty(GetValueFromArg(argArray[1])) ||
                bool.TryParse(GetValueFromArg(argArray[0]), out boolValue) || bool.TryParse(GetValueFromArg(argArray[1]), out boolValue))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.bad_formula]);
                }
                return ErrorStrings[4].ToString();
            }
            double ret1;
            string k_ = GetValueFromArg(argArray[1]);
            if (!double.TryParse(k_, NumberStyles.Any, null, out ret1))
            {
                if (ret1 < 0 || ret1 > 1)
                {
                    return FormulaErrorStrings[this.invalid_arguments];
                }
            }
            double k = Convert.ToDouble(k_);

            // k must lie in the range (0, 1]; any other value returns ErrorStrings[4].
            if (k == 0 || k <= 0 || k > 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[4].ToString());
                }
                return ErrorStrings[4].ToString();
            }
            double[] nums = GetDoubleArray(argArray[0]);
            int l = nums.GetLength(0);
            // An empty data set returns ErrorStrings[4].
            if (l == 0)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[4].ToString());
                }
                return ErrorStrings[4].ToString();
            }

            // After sorting, val is the rank spacing between neighbours. A single value makes val
            // 1/0, which is +Infinity, and the loop never runs, so that value is returned.
            Array.Sort(nums);
            double val = 1.0 / (l - 1);
            // This default holds when no bucket edge exceeds k, which is the case for k = 1, so
            // the maximum is returned.
            double ret = nums[l - 1];
            for (int i = 0; i < l - 1; i++)
            {
                // The first i whose upper edge (i + 1) * val exceeds k is found. k is rescaled to
                // its fraction inside [i * val, (i + 1) * val) and used to interpolate. Example:
                // {10, 20, 30, 40, 50} with k 0.375 gives val 0.25 and stops at i = 1 with
                // fraction 0.5, so the result is 20 + 0.5 * 10 = 25.
                if (((i + 1) * val) > k)
                {
                    k = (k - (i * val)) / val;
                    ret = nums[i] + (k * (nums[i + 1] - nums[i]));
                    break;
                }
            }

            return ret.ToString();
        }

        #endregion

        #region PERCENTRANK.EXC

        /// <summary>
        /// Return the percent rank of value relative to range.
        /// </summary>
        /// <param name="range">The string value.</param>
        /// <returns>Double value.</returns>
        public string ComputePercentrankExc(string range)
        {
            // When the text has no argument separator, AdjustRangeArg rewrites the whole argument
            // before it is split.
            if (!range.Contains(parseArgumentSeparator.ToString()))
            {
                AdjustRangeArg(ref range);
            }

            string[] argArray = SplitArgsPreservingQuotedCommas(range);
            int args = argArray.GetLength(0);
            // The third argument is optional; without it count stays 3 and sets the number of
            // decimal places.
            if (args != 2 && args != 3)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            double value, count = 3;
            string argText = GetValueFromArg(argArray[1]);
            // A value that does not parse returns invalid_arguments, and a value of 0 returns
            // ErrorStrings[4].
            if (!double.TryParse(argText, NumberStyles.Any, null, out value))
            {
                return FormulaErrorStrings[this.invalid_arguments];
            }
            if (value == 0)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[4].ToString());
                }
                return ErrorStrings[4].ToString();
            }
            if (args == 3)
            {
                argText = GetValueFromArg(argArray[2]);
                // The significance must parse as an integer and be at least 1.
                if (!double.TryParse(argText, NumberStyles.Integer, null, out count) || count < 1)
                {
                    return FormulaErrorStrings[this.invalid_arguments];
                }
            }
            double[] data = GetDoubleArray(argArray[0]);
            int dataCount = data.GetLength(0);

            Array.Sort(data);
            // Stays 1 when value exceeds every element.
            double result = 1;
            // With empty data the loop never runs and 1 is returned. A value below data[0] stops
            // at i = 0 and gives 1 / (dataCount + 1) without interpolation.
            for (int i = 0; i < dataCount; i++)
            {
                if (data[i] >= value)
                {
                    int n = 0;
                    while ((n + i) < dataCount && data[n + i] == value)
                    {
                        n++;
                    }
                    // The first element not below value has exclusive rank (i + 1) / (dataCount + 1).
                    result = (i + 1.0) / (dataCount + 1);
                    // Between data[i - 1] and data[i] the rank is interpolated linearly from i /
                    // (dataCount + 1): for data {1, 2, 3, 4} and value 3, i = 2 gives 3/5.
                    if (i > 0 && data[i - 1] < value)
                    {
                        double lowerRank = (double)i / (dataCount + 1);
                        // When value equals data[i], the fraction is 1 and the result stays (i +
                        // 1) / (dataCount + 1). Example of a value between elements: {1, 2, 3, 4}
                        // with value 2.5 stops at i = 2, giving 0.4 + (0.6 - 0.4) * 0.5 = 0.5.
                        result = lowerRank + ((result - lowerRank) * ((value - data[i - 1]) / (data[i] - data[i - 1])));
                    }
                    break;
                }
            }
            // The custom format rounds to at most count decimals and drops trailing zeros: with
            // count 3, 1/3 becomes "0.333" and 0.5 becomes "0.5". The decimal separator follows
            // the current culture.
            string s = "0." + new string('#', (int)count);
            return result.ToString(s);
        }
        #endregion

        #region PERCENTILE.EXC

        /// <summary>
        /// Computes percentile value exclusive both exc min and exc max
        /// </summary>
        /// <param name="range">The string value.</param>
        /// <returns>Double value.</returns>
        public string ComputePercentileExc(string range)
        {
            // When the text has no argument separator, AdjustRangeArg rewrites the whole argument
            // before it is split.
            if (!range.Contains(parseArgumentSeparator.ToString()))
            {
                AdjustRangeArg(ref range);
            }
            string[] argArray = SplitArgsPreservingQuotedCommas(range);
            int args = argArray.GetLength(0);
            if (args != 2 || string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            // The data argument is checked as Text and the k argument as Numbers, each separately.
            string errorString = FormulaErrorStringCheck(argArray[0], FormulaArgumentType.Text);
            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            errorString = FormulaErrorStringCheck(argArray[1], FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }
            bool boolValue;
            // An empty non-range argument, or either argument whose value parses as a boolean,
            // returns ErrorStrings[4].
            if (!IsRange(argArray[0]) && string.IsNullOrEmpty(GetValueFromArg(argArray[0])) ||
                !IsRange(argArray[1]) && string.IsNullOrEmpty(GetValueFromArg(argArray[1])) ||
                bool.TryParse(GetValueFromArg(argArray[0]), out boolValue) || bool.TryParse(GetValueFromArg(argArray[1]), out boolValue))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.bad_formula]);
                }
                return ErrorStrings[4].ToString();
            }
            double ret1;
            string k_ = GetValueFromArg(argArray[1]);
            if (!double.TryParse(k_, NumberStyles.Any, null, out ret1))
            {
                if (ret1 <= 0 || ret1 >= 1)
                {
                    return FormulaErrorStrings[this.invalid_arguments];
                }
            }
            double k = Convert.ToDouble(k_);

            // k must lie strictly between 0 and 1; both ends return ErrorStrings[4].
            if (k == 0 || k <= 0 || k >= 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[4].ToString());
                }
                return ErrorStrings[4].ToString();
            }
            double[] nums = GetDoubleArray(argArray[0]);
            int l = nums.GetLength(0);

            Array.Sort(nums);
            int m = nums.GetLength(0);
            // The 1-based rank k * (m + 1) must fall between 1 and m. Example: four values with k
            // 0.1 give 0.5, which is rejected. Empty data (m = 0) always fails here because k * 1
            // exceeds 0.
            if (k * (m + 1) < 1 || k * (m + 1) > m)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[4].ToString());
                }
                return ErrorStrings[4].ToString();
            }

            // r is the integer part of the rank, and the fraction interpolates between the r-th
            // and (r + 1)-th sorted values. Example: {10, 20, 30, 40} with k 0.5 gives rank 2.5,
            // so 20 + 0.5 * 10 = 25. A rank of exactly m returns the last value.
            double ret = k * (m + 1);
            int r = (int)ret;
            ret = r >= m ? nums[m - 1] : nums[r - 1] + ((ret - r) * (nums[r] - nums[r - 1]));

            return ret.ToString();
        }
        #endregion

        #region PERCENTRANK.INC

        /// <summary>
        /// Return the percent rank of value relative to range.
        /// </summary>
        /// <param name="range">The string value.</param>
        /// <returns>Double value.</returns>
        public string ComputePercentrankInc(string range)
        {
            // When the text has no argument separator, AdjustRangeArg rewrites the whole argument
            // before it is split.
            if (!range.Contains(parseArgumentSeparator.ToString()))
            {
                AdjustRangeArg(ref range);
            }

            string[] argArray = SplitArgsPreservingQuotedCommas(range);
            int args = argArray.GetLength(0);
            if (args != 2 && args != 3)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            double val, count = 3;
            string argText = GetValueFromArg(argArray[1]);
            // A value that does not parse returns invalid_arguments, or throws when rethrowing is
            // enabled.
            if (!double.TryParse(argText, NumberStyles.Any, null, out val))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.invalid_arguments]);
                }
                return FormulaErrorStrings[this.invalid_arguments];
            }
            if (args == 3)
            {
                argText = GetValueFromArg(argArray[2]);
                // The optional significance must parse as an integer and be at least 1; otherwise
                // invalid_arguments is returned.
                if (!double.TryParse(argText, NumberStyles.Integer, null, out count) || count < 1)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[this.invalid_arguments]);
                    }
                    return FormulaErrorStrings[this.invalid_arguments];
                }
            }
            // The minimum and maximum of the range, with tics removed, bound the value; one
            // outside them returns ErrorStrings[0]. The bound check is skipped if either result
            // does not parse as a number.
            string min = ComputeMin(argArray[0].Replace(TIC, string.Empty));
            string max = ComputeMax(argArray[0].Replace(TIC, string.Empty));
            double minS, maxS;
            if (double.TryParse(min, out minS) && double.TryParse(max, out maxS))
            {
                if (minS > val || maxS < val)
                {
                    return ErrorStrings[0].ToString();
                }
            }
            double[] data = GetDoubleArray(argArray[0]);
            int dataCount = data.GetLength(0);

            Array.Sort(data);
            double result = 1;
            // The loop stops at the first sorted element not below val, so i counts the elements
            // strictly below it.
            for (int i = 0; i < dataCount; i++)
            {
                if (data[i] >= val)
                {
                    int n = 0;
                    while ((n + i) < dataCount && data[n + i] == val)
                    {
                        n++;
                    }
                    // The expression reduces to (i - 1) / (dataCount - n - 1), where n is the
                    // number of elements equal to val starting at i. A val at or below the first
                    // element gives 0.
                    result = i == 0 ? 0 : (i - 1.0) / ((i + dataCount - i - n) - 1);
                    // Linear interpolation between the ranks of data[i - 1] and data[i]. For {1,
                    // 2, 4, 5} and val 3: i = 2, the raw rank is 1/3, upperRank is 2/3 and the
                    // fraction is 0.5, giving 0.5. When val equals data[i], the fraction is 1 and
                    // the result is i / (dataCount - 1).
                    if (i > 0 && data[i - 1] < val)
                    {
                        double upperRank = (double)i / (dataCount - 1);
                        // Example with duplicates: {1, 2, 2, 3} and val 2 gives i = 1 and n = 2, a
                        // raw rank of 0 and an upperRank of 1/3. The fraction is 0, so the result
                        // is 1/3.
                        result = upperRank + ((result - upperRank) * (1 - (val - data[i - 1]) / (data[i] - data[i - 1])));
                    }
                    break;
                }
            }
            // The custom format rounds to at most count decimals and drops trailing zeros, for
            // example "0.333" for 1/3 with count 3.
            string s = "0." + new string('#', (int)count);
            return result.ToString(s);
        }
        #endregion

        #region STDEV.P
        /// <summary>
        /// Computes the standard deviation of an entire population.
        /// </summary>
        /// <param name="x">The values.</param>
        /// <param name="xbar">The mean of the values.</param>
        /// <returns>Double value.</returns>
        private double sdP(double[] x, out double xbar)
        {
            // Two passes are made: the first sums the values to get the mean, the second sums
            // squared deviations from it, and that sum is divided by n for the population form.
            // Example: {2, 4, 4, 4, 5, 5, 7, 9} has mean 5 and ss 32, so sqrt(32 / 8) = 2. An
            // empty array makes n 0, and both the mean and the result are NaN.
            int n = x.GetLength(0);
            double ss, diff;
            xbar = 0.0;
            for (int i = 0; i < n; i++)
            {
                xbar = xbar + x[i];
            }
            // xbar is finished before the second pass, so the caller receives the mean that the
            // deviations were measured from.
            xbar = xbar / n;
            ss = 0.0;
            diff = 0.0;
            for (int i = 0; i < n; i++)
            {
                // https://en.wikipedia.org/wiki/Algorithms_for_calculating_variance#Naive_algorithm
                // x[i] can be large, and x[i]*x[i] may overflow/underflow.
                diff = x[i] - xbar;
                ss = ss + diff * diff;
            }
            return (Math.Sqrt(ss / n));
        }
        #endregion

        #region STDEVA
        /// <summary>
		/// Computes the Standard Deviation of a sample including Text and Logical values.
		/// </summary>
		/// <param name="range">The string value.</param>
		/// <returns>Double value.</returns>
		public string ComputeStdevaS(string range)
        {
            // GetDoubleArrayA supplies the values, including the text and logical entries named in
            // the summary.
            double[] data = GetDoubleArrayA(range);

            int count = data.GetLength(0);
            // Fewer than two values return invalid_arguments.
            if (count < 2)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.invalid_arguments]);
                }
                return FormulaErrorStrings[this.invalid_arguments];
            }
            double xbar = 0;
            // The mean returned through xbar is discarded; only the value of sd is returned as
            // text.
            return sd(data, out xbar).ToString();
        }
        #endregion

        #region VAR.P.ADV
        /// <summary>
		/// Calculates variance based on entire population
		/// Logical values and text representations of numbers 
		/// that you type directly into the list of arguments are counted.
		/// </summary>
		/// <param name="range">The string value.</param>
		/// <returns>Double value.</returns>
		public string ComputeVarPAdv(string range)
        {
            // GetDoubleArrayA supplies the values, including logical values and numeric text.
            double[] data = GetDoubleArrayA(range);

            int count = data.GetLength(0);
            // The result of var is scaled by (count - 1) / count; with four values the factor is
            // 3/4.
            return (((count - 1) * var(data)) / (count)).ToString();
        }
        #endregion

        #region VAR.S.ADV
        /// <summary>
		/// Calculates variance based on sample
        /// Logical values and text representations of numbers 
        /// that you type directly into the list of arguments are counted.
		/// </summary>
		/// <param name="range">The string value.</param>
		/// <returns>Double value.</returns>
		public string ComputeVarSAdv(string range)
        {
            double[] data = GetDoubleArrayA(range);

            int count = data.GetLength(0);
            // The result of var is returned unscaled, unlike ComputeVarPAdv.
            return var(data).ToString();
        }
        #endregion

        #region PERMUTATIONA
        /// <summary>
		/// Returns the number of permutations with replacement of (number chosen) objects that can be selected from number objects. 
		/// </summary>
		/// <param name="argList">The string value.</param>
		/// <returns>Double value.</returns>
		public string ComputePermutationA(string argList)
        {
            // Exactly two arguments, the number and the number chosen, are required.
            string[] argArray = SplitArgsPreservingQuotedCommas(argList);
            int args = argArray.GetLength(0);
            if (args != 2 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return FormulaErrorStrings[this.wrong_number_arguments];
            }

            // The whole argument text is checked for error strings as Numbers.
            string errorString = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            for (int i = 0; i < args; i++)
            {
                // Each argument is resolved, and an empty value becomes "0".
                argArray[i] = GetValueFromArg(argArray[i]);
                argArray[i] = string.IsNullOrEmpty(argArray[i]) ? "0" : argArray[i];
            }
            bool result;
            // Boolean text becomes "1" or "0" through Convert.ToInt16, so TRUE counts as 1.
            argArray[0] = bool.TryParse(argArray[0], out result) ? Convert.ToInt16(result).ToString() : argArray[0];
            argArray[1] = string.IsNullOrEmpty(argArray[1]) ? "0" : argArray[1];
            argArray[1] = bool.TryParse(argArray[1], out result) ? Convert.ToInt16(result).ToString() : argArray[1];
            int number;
            int chosen;

            // int.TryParse with NumberStyles.Any accepts a decimal point only with zero fractional
            // digits, so "3.0" parses while "2.5" returns invalid_arguments.
            if (int.TryParse(argArray[0], NumberStyles.Any, null, out number)
                && int.TryParse(argArray[1], NumberStyles.Any, null, out chosen))
            {
                // A negative number or a negative number chosen returns ErrorStrings[4].
                if ((number == 0 && chosen < 0) || number < 0 || chosen < 0)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[this.bad_formula]);
                    }
                    return ErrorStrings[4].ToString();
                }
                int e = (int)(chosen + 0.1);
                int o = (int)(number + 0.1);
            }
            else
            {
                return FormulaErrorStrings[this.invalid_arguments];
            }
            // Math.Pow(number, chosen) gives the result: 3 and 2 give 9, and 0 and 0 give 1. If
            // ComputeIsErr reports the resulting text as an error, ErrorStrings[4] is returned.
            string ret = Math.Pow(number, chosen).ToString();
            if (ComputeIsErr(ret) == TRUEVALUESTR)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.bad_formula]);
                }
                return ErrorStrings[4].ToString();
            }
            else
            {
                return ret;
            }
        }
        #endregion

        #region NORMDIST
        /// <summary>
		/// Computes NORMDIST of array
		/// </summary>
		/// <param name="argList">The string value.</param>
		/// <returns>Double value.</returns>
		public string ComputeNormOdist(string argList)
        {
            // Exactly four arguments are required: x, mean, standard deviation and the cumulative
            // flag.
            string[] argArray = SplitArgsPreservingQuotedCommas(argList);
            int args = argArray.GetLength(0);
            if (args != 4 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return FormulaErrorStrings[this.wrong_number_arguments];
            }
            // The whole argument text is checked for error strings as Numbers.
            string errorString = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }
            double x, mean, stdev;
            double cumlative = 0;
            double result = 0;
            // Each argument is resolved, an empty value becomes "0", and boolean text becomes "1"
            // or "0". A TRUE flag therefore reaches the cumulative test as "1".
            for (int i = 0; i < args; i++)
            {
                argArray[i] = GetValueFromArg(argArray[i]);
                argArray[i] = string.IsNullOrEmpty(argArray[i]) ? "0" : argArray[i];
                bool boolVal = false;
                argArray[i] = bool.TryParse(GetValueFromArg(argArray[i]), out boolVal) ? Convert.ToInt16(boolVal).ToString() : argArray[i];
            }
            // If x, mean or the standard deviation does not parse, no error is raised and "0" is
            // returned.
            if (double.TryParse(argArray[0], NumberStyles.Any, null, out x)
                && double.TryParse(argArray[1], NumberStyles.Any, null, out mean)
                && double.TryParse(argArray[2], NumberStyles.Any, null, out stdev))
            {
                // The standard deviation must be positive; 0 or a negative value returns
                // ErrorStrings[4].
                if (stdev <= 0)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[this.bad_formula]);
                    }
                    return ErrorStrings[4].ToString();
                }
                if (args != 3)
                {
                    double flag;
                    // The flag selects the cumulative form when it equals TRUEVALUESTR or parses
                    // as a nonzero number; 0 or other text leaves cumulative at 0.
                    cumlative = argArray[3] == TRUEVALUESTR || (double.TryParse(argArray[3], NumberStyles.Any, null, out flag) && flag != 0) ? 1 : 0;
                }
                // A zero flag calls normaldensity; any other flag calls normaldist.
                if (cumlative == 0)
                {
                    result = normaldensity(x, mean, stdev);
                }
                else
                {
                    result = normaldist(x, mean, stdev);
                }
            }

            return result.ToString();
        }
        #endregion

        #region NORM.INV
        /// <summary>
		/// Computes the inverse of the NORM.S.DIST.
		/// </summary>
		/// <param name="argList">The string value.</param>
		/// <returns>Double value.</returns>
		public string ComputeNormOinv(string argList)
        {
            string[] argArray = SplitArgsPreservingQuotedCommas(argList);
            int args = argArray.GetLength(0);
            // Exactly three arguments are required: probability, mean and standard deviation.
            if (args != 3 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return FormulaErrorStrings[this.wrong_number_arguments];
            }
            // The whole argument text is checked for error strings as Numbers.
            string errorString = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }
            double probability, mean, stdev;
            double result = 0;
            bool val;
            for (int i = 0; i < args; i++)
            {
                // Each argument is resolved and has its tics removed. Each then gets the same
                // treatment: an empty value becomes "0" and boolean text becomes "1" or "0".
                argArray[i] = GetValueFromArg(argArray[i]).Replace(TIC, string.Empty);
            }
            argArray[0] = string.IsNullOrEmpty(argArray[0]) ? "0" : argArray[0];
            argArray[0] = bool.TryParse(argArray[0], out val) ? Convert.ToInt16(val).ToString() : argArray[0];
            argArray[1] = string.IsNullOrEmpty(argArray[1]) ? "0" : argArray[1];
            argArray[1] = bool.TryParse(argArray[1], out val) ? Convert.ToInt16(val).ToString() : argArray[1];
            argArray[2] = string.IsNullOrEmpty(argArray[2]) ? "0" : argArray[2];
            argArray[2] = bool.TryParse(argArray[2], out val) ? Convert.ToInt16(val).ToString() : argArray[2];
            // If any argument does not parse, no error is raised and "0" is returned.
            if (double.TryParse(argArray[0], NumberStyles.Any, null, out probability)
               && double.TryParse(argArray[1], NumberStyles.Any, null, out mean)
               && double.TryParse(argArray[2], NumberStyles.Any, null, out stdev))
            {
                // The probability must lie strictly between 0 and 1 and the standard deviation
                // must be positive; otherwise ErrorStrings[4] is returned. A TRUE probability
                // becomes 1 and is rejected here.
                if (probability >= 1 || probability <= 0 || stdev <= 0)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments] + ErrorStrings[4].ToString());
                    }
                    return ErrorStrings[4].ToString();
                }
                result = this.NormalCumulativeDistributionFunctionInverse(probability, mean, stdev);
            }
            return result.ToString();
        }
        #endregion

        #region NORMSDIST

        /// <summary>
		/// Returns the standard normal cumulative function 
		/// </summary>
		/// <param name="argList">The string value.</param>
		/// <returns>Double value.</returns>
		public string ComputeNormOsODist(string argList)
        {
            string[] argArray = SplitArgsPreservingQuotedCommas(argList);
            int args = argArray.GetLength(0);
            // One or two arguments are accepted; with only one, cumulative stays 0 and the density
            // is returned.
            if ((args != 1 && args != 2) || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return FormulaErrorStrings[this.wrong_number_arguments];
            }
            // The whole argument text is checked for error strings as Numbers.
            string errorString = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);

            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }
            double number;
            double cumulative = 0;
            double result = 0;
            for (int i = 0; i < args; i++)
            {
                // Tics are removed from each resolved value before parsing.
                argArray[i] = GetValueFromArg(argArray[i]).Replace(TIC, string.Empty);
            }
            // A number that does not parse returns ErrorStrings[1], or throws with the
            // invalid_parameter text when rethrowing is enabled.
            if (double.TryParse(argArray[0], NumberStyles.Any, null, out number))
            {
                if (args == 2)
                {
                    // The second argument selects the cumulative form when it equals TRUEVALUESTR
                    // or is a nonzero number; 0 and other text select the density.
                    cumulative = argArray[1] == TRUEVALUESTR ? 1 : 0;
                    double value;
                    if (double.TryParse(argArray[1], NumberStyles.Any, null, out value))
                    {
                        cumulative = value != 0 ? 1 : 0;
                    }
                }
                // A cumulative value of 0 selects StandardNormalProbabilityDensity; any other
                // value selects StandardNormalCumulativeDistributionFunction.
                if (cumulative == 0)
                {
                    result = this.StandardNormalProbabilityDensity(number);
                }
                else
                {
                    result = this.StandardNormalCumulativeDistributionFunction(number);
                }
            }
            else
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[1].ToString() + " " + FormulaErrorStrings[this.invalid_parameter]);
                }
                return ErrorStrings[1].ToString();
            }
            return result.ToString();
        }
        /// <summary>
        /// Evaluates exp(-x * x / 2) / sqrt(2 * pi); at x = 0 this is about 0.3989.
        /// </summary>
        public double StandardNormalProbabilityDensity(double x)
        {
            return (1 / (Math.Sqrt(2 * Math.PI))) * Math.Exp(-0.5 * (x * x));
        }
        /// <summary>
        /// A negative x is handled by symmetry, 1 minus the value at -x, so the polynomial is only
        /// evaluated for x of 0 or more. There the density is multiplied by a fifth-degree
        /// polynomial in y = 1 / (1 + 0.2316419 * x) and subtracted from 1. At x = 0, y is 1, the
        /// polynomial sums to about 1.2533, and the result is about 0.5.
        /// </summary>
        public double StandardNormalCumulativeDistributionFunction(double x)
        {
            if (x < 0)
            {
                return 1 - StandardNormalCumulativeDistributionFunction(-x);
            }
            double zProbability = StandardNormalProbabilityDensityFunction(x);
            double y = 1.0 / (1.0 + 0.2316419 * x);
            return 1.0 - zProbability * (0.31938153 * y - 0.356563782 * Math.Pow(y, 2) + 1.781477937 * Math.Pow(y, 3) - 1.821255978 * Math.Pow(y, 4) + 1.330274429 * Math.Pow(y, 5));
        }
        /// <summary>
        /// Private copy of the standard normal density, used by both cumulative functions.
        /// </summary>
        private double StandardNormalProbabilityDensityFunction(double x)
        {
            return (1 / (Math.Sqrt(2 * Math.PI))) * Math.Exp(-0.5 * (x * x));
        }
        /// <summary>
        /// Uses the same symmetry step and polynomial as
        /// StandardNormalCumulativeDistributionFunction, recursing into itself for negative x, so
        /// both return the same value.
        /// </summary>
        public double StandardNormalCumulativeDistribution(double x)
        {
            if (x < 0)
            {
                return 1 - StandardNormalCumulativeDistribution(-x);
            }
            double zProbability = StandardNormalProbabilityDensityFunction(x);
            double y = 1.0 / (1.0 + 0.2316419 * x);
            return 1.0 - zProbability * (0.31938153 * y - 0.356563782 * Math.Pow(y, 2) + 1.781477937 * Math.Pow(y, 3) - 1.821255978 * Math.Pow(y, 4) + 1.330274429 * Math.Pow(y, 5));
        }
        /// <summary>
        /// A p outside [0, 1] throws an ArgumentException built from the value_between message. The
        /// exact values 0, 1 and 0.5 return negative infinity, positive infinity and 0 without
        /// evaluating any approximation.
        /// </summary>
        public double StandardNormalCumulativeDistributionFunctionInverse(double p)
        {
            if (p < 0 || p > 1)
            {
                throw new ArgumentException(this.FormulaErrorStrings[this.value_between] + " 0 & 1");
            }

            if (p == 0)
            {
                return double.NegativeInfinity;
            }

            if (p == 1)
            {
                return double.PositiveInfinity;
            }

            if (p == .5)
            {
                return 0;
            }

            double q, r, val;
            // In the lower tail below 0.02425, q = sqrt(-2 ln p) feeds a rational function whose
            // value is negative, and more so as p shrinks.
            if (p > 0 && p < .02425)
            {
                q = Math.Sqrt(-2 * Math.Log(p));
                val = (((((-7.784894002430293e-03 * q + -3.223964580411365e-01) * q + -2.400758277161838e+00) * q + -2.549732539343734e+00) * q + 4.374664141464968e+00) * q + 2.938163982698783e+00) / ((((7.784695709041462e-03 * q + 3.224671290700398e-01) * q + 2.445134137142996e+00) * q + 3.754408661907416e+00) * q + 1);
                return val;
            }
            if (.02425 <= p && p <= .97575)
            {
                // In the central region, the rational function in r = q * q is multiplied by q = p
                // - 0.5, so the result has the sign of p - 0.5.
                q = p - .5;
                r = q * q;
                val = (((((-3.969683028665376e+01 * r + 2.209460984245205e+02) * r + -2.759285104469687e+02) * r + 1.383577518672690e+02) * r + -3.066479806614716e+01) * r + 2.506628277459239e+00) * q / (((((-5.447609879822406e+01 * r + 1.615858368580409e+02) * r + -1.556989798598866e+02) * r + 6.680131188771972e+01) * r + -1.328068155288572e+01) * r + 1);
                return val;
            }

            // The upper tail above 0.97575 uses the lower-tail formula with 1 - p in place of p
            // and negates it, which mirrors the lower tail to positive values.
            q = Math.Sqrt(-2 * Math.Log(1 - p));
            val = -(((((-7.784894002430293e-03 * q + -3.223964580411365e-01) * q + -2.400758277161838e+00) * q + -2.549732539343734e+00) * q + 4.374664141464968e+00) * q + 2.938163982698783e+00) / ((((7.784695709041462e-03 * q + 3.224671290700398e-01) * q + 2.445134137142996e+00) * q + 3.754408661907416e+00) * q + 1);
            return val;
        }

        /// <summary>
		/// Computes the inverse of the NORM.S.DIST.
		/// </summary>
		/// <param name="argList">The string value.</param>
		/// <returns>Double value.</returns>
		public string ComputeNormOsOInv(string argList)
        {
            string[] argArray = SplitArgsPreservingQuotedCommas(argList);
            int args = argArray.GetLength(0);
            // Exactly one argument, the probability, is required.
            if (args != 1 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return FormulaErrorStrings[this.wrong_number_arguments];
            }
            // The argument text is checked for error strings as Numbers.
            string errorString = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }
            double probability;
            double result = 0;
            bool val;
            for (int i = 0; i < args; i++)
            {
                argArray[i] = GetValueFromArg(argArray[i]).Replace(TIC, string.Empty);
            }
            // Boolean text becomes "1" or "0", and both values are then rejected by the
            // open-interval check below.
            argArray[0] = bool.TryParse(argArray[0], out val) ? Convert.ToInt16(val).ToString() : argArray[0];
            // A probability that does not parse returns "0" without an error. A parsed value must
            // lie strictly between 0 and 1, so the inverse is never asked for its infinite
            // endpoints.
            if (double.TryParse(argArray[0], NumberStyles.Any, null, out probability))
            {
                if (probability <= 0 || probability >= 1)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(ErrorStrings[4].ToString() + " " + FormulaErrorStrings[this.invalid_parameter]);
                    }
                    return ErrorStrings[4].ToString();
                }
                result = this.StandardNormalCumulativeDistributionFunctionInverse(probability);
            }
            return result.ToString();
        }
        #endregion
    }
}
