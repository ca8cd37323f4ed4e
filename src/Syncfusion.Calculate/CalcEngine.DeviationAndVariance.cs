/*
 * Implements spreadsheet statistical functions (rank, squared correlation, skew, slope, k-th
 * smallest, standardize, standard deviation, standard error, trimmed mean, variance, Weibull and
 * z-test). Each takes the raw argument text and returns its result as a string. Most split the
 * text with SplitArgsPreservingQuotedCommas, run FormulaErrorStringCheck on the pieces, resolve
 * values through GetValueFromArg, GetDoubleArray or GetDoubleArrayA, and then compute. Failures
 * come back as entries of ErrorStrings or FormulaErrorStrings, or as an ArgumentException when
 * RethrowLibraryComputationExceptions is set. The private sd helper supplies the mean and sample
 * deviation to skew, the STDEV variants and the z-test.
 */
using System;
using System.Collections.Generic;

using Syncfusion.Calculate;
using System.Linq;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;

namespace Syncfusion.Calculate
{
    /// <summary>
    /// This class contains the core calculation
    /// </summary>
    public partial class CalcEngine : IDisposable
    {
        #region RANK Functions

        /// <summary>
        /// Ranks a number in a list of numbers.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public string ComputeRank(string range)
        {
            // When the text holds no argument separator, it is first rewritten by AdjustRangeArg
            // and only then split into pieces.
            if (!range.Contains(parseArgumentSeparator.ToString()))
            {
                AdjustRangeArg(ref range);
            }

            string[] args = SplitArgsPreservingQuotedCommas(range);
            Int32 args_length = args.GetLength(0);

            // RANK takes a number, a range and an optional order, so only two or three pieces
            // pass; an empty text is rejected as well.
            if ((args_length != 2 && args_length != 3) || string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            // Each argument is checked for its expected kind before any value is read, and a check
            // result found in ErrorStrings becomes the function's result.
            string errorString = FormulaErrorStringCheck(args[0], FormulaArgumentType.Numbers);
            
            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            errorString = FormulaErrorStringCheck(args[1], FormulaArgumentType.Range);

            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            int rank = 0;
            double val;
            string strNum;
            strNum = GetValueFromArg(args[0]);
            // If the number does not parse, the whole ranking block is skipped and the initial
            // rank of 0 is returned as "0".
            if (double.TryParse(strNum, NumberStyles.Any, null, out val))
            {
                double order = 0;
                if (args_length == 3)
                {
                    errorString = FormulaErrorStringCheck(args[2], FormulaArgumentType.Numbers);
                   
                    if (ErrorStrings.Contains(errorString))
                    {
                        return errorString;
                    }
            
                    strNum = GetValueFromArg(args[2]);
                    // The order is parsed with NumberStyles.Integer, so only integer text is read;
                    // any other text leaves order at 0 and the descending ranking is used.
                    double.TryParse(strNum, NumberStyles.Integer, null, out order);
                }
                double testValue = 0;
                bool found = false;
                string search = args[1];
                double[] rank_order = GetDoubleArray(args[1]);
                double.TryParse(strNum, NumberStyles.Any, null, out testValue);
                // Order 0 sorts from largest to smallest by negating the comparison, so the
                // largest value gets rank 1; any other order sorts ascending. For values 7, 3, 5
                // and number 5, descending gives 7, 5, 3 and ascending gives 3, 5, 7, so the rank
                // is 2 either way; for number 7 the ranks are 1 and 3.
                if (order == 0)
                {
                    Array.Sort(rank_order, delegate(double a, double b) { return -(a.CompareTo(b)); });
                }
                else
                {
                    Array.Sort(rank_order);
                }
                // NaN entries do not advance the rank, and counting stops at the first value
                // exactly equal to the number, so duplicates share the rank of their first
                // position.
                foreach (double x in rank_order)
                {
                    if (!double.IsNaN(x))
                    {
                        rank++;
                        if (x == val)
                        {
                            found = true;
                            break;
                        }
                    }
                }
                // A number absent from the range gives ErrorStrings[0], or an ArgumentException
                // when rethrowing is on.
                if (!found)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                    }
                    return ErrorStrings[0].ToString();
                }
            }
            return rank.ToString();
        }
        #endregion

        #region RSQ
        /// <summary>
        /// Calculates the Pearson coefficient and returns its square.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public string ComputeRsq(string range)
        {
            // RSQ squares the number returned by ComputePearson; a Pearson result of -0.5 gives
            // 0.25.
            string strReturn = ComputePearson(range);
            double val = 0.0;
            // Text that is not a number is passed on when it is one of ErrorStrings; any other
            // unparsable text leaves val at 0 and "0" is returned.
            if (double.TryParse(strReturn, NumberStyles.Any, null, out val))
            {
                val *= val;
            }
            else if(ErrorStrings.Contains(strReturn))
            {
                return strReturn;
            }
            return val.ToString();
        }

        #endregion

        #region SKEW

        /// <summary>
        /// Calculates range skew.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public string ComputeSkew(string range)
        {
            // An empty range text is reported as a wrong number of arguments.
            if (string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            string errorString = FormulaErrorStringCheck(range, FormulaArgumentType.Range);

            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            double[] args = GetDoubleArray(range);
            Int32 count = args.GetLength(0);
            // At least three values are required, because the result divides by (count - 1) and by
            // (count - 2).
            if (count.CompareTo(3) < 0)
            {
                return FormulaErrorStrings[invalid_arguments];
            }
            double xbar = 0.0;
            //get deviation
            double sd_n = sd(args, out xbar);
            //now for sum
            double sum = 0.0;
            // Each deviation from the mean is divided by the sample standard deviation from sd and
            // cubed, and the cubes are summed.
            for (int i = 0; i < count; i++)
            {
                sum += Math.Pow((args[i] - xbar) / sd_n, 3);
            }
            // The sum is scaled by n / ((n - 1)(n - 2)). For 1, 2, 6 the mean is 3 and sd is
            // sqrt(7) ≈ 2.6458; the cubes are about -0.4319, -0.0540 and 1.4579, summing to
            // 0.9720, and 3 * 0.9720 / 2 / 1 ≈ 1.458.
            return (count * sum / (count - 1) / (count - 2)).ToString();
        }

        #endregion

        #region std
        /// <summary>
        /// Calculates the sample standard deviation.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="xbar"></param>
        /// <returns></returns>
        double sd(double[] x, out double xbar)
        {
            // Uses two passes. The first sums the values into xbar and divides by n, which returns
            // the mean through the out parameter. The second sums squared deviations from that
            // mean and divides by n - 1, giving the sample deviation. For 1, 2, 3 the mean is 2,
            // the squared deviations sum to 2, and sqrt(2 / 2) = 1.
            Int32 n = x.GetLength(0);
            xbar = 0.0;
            for (int i = 0; i < n; i++)
            {
                xbar += x[i];
            }
            xbar /= n;
            double sum = 0.0, dev = 0.0;
            for (int i = 0; i < n; i++)
            {
                dev = (x[i] - xbar);
                sum += dev * dev;
            }
            // A single value has no n - 1 divisor, so 0 is returned while xbar still holds that
            // value.
            if (n == 1)
            {
                return 0.0;
            }
            return Math.Sqrt(sum / (n - 1));
        }
        #endregion

        #region Slope

        /// <summary>
        /// Returns the slope of the regression.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public string ComputeSlope(string range)
        {
            // SLOPE needs exactly two pieces: the known y values first and the known x values
            // second.
            string[] args = SplitArgsPreservingQuotedCommas(range);
            Int32 args_length = args.GetLength(0);
            if (args_length != 2 || string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            // When the first argument is not a cell reference, the whole argument text is checked
            // as text before any values are read.
            if (!this.IsCellReference(args[0]))
            {
                string errorString = this.FormulaErrorStringCheck(range, FormulaArgumentType.Text);

                if (ErrorStrings.Contains(errorString))
                {
                    return errorString;
                }
            }
            // A non-reference argument whose value resolves to empty gives ErrorStrings[1]. Cell
            // references skip this test and go straight to GetDoubleArray.
            if ((!IsCellReference(args[0]) && string.IsNullOrEmpty(GetValueFromArg(args[0]))) || (!IsCellReference(args[1]) && string.IsNullOrEmpty(GetValueFromArg(args[1]))))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[1].ToString();
            }

            double[] y = GetDoubleArray(args[0]);
            double[] x = GetDoubleArray(args[1]);
            double length = x.Length;
            // The two arrays are compared by their full lengths, before any NaN entries are
            // dropped, so they must have the same number of entries, NaN entries included.
            if (length != y.Length)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[0].ToString();
            }
            double sum1 = 0.0, sum2 = 0.0, sum3 = 0.0, sum4 = 0.0;
            // length is reset so that it counts only the pairs actually summed below.
            length = 0;
            // A pair is summed only when neither value's text equals NaN's text, so a NaN on
            // either side drops the whole pair from all four sums.
            for (int i = 0; i < x.Length; i++)
                if (x[i].ToString() != double.NaN.ToString())
                    if (y[i].ToString() != double.NaN.ToString())
                    {
                        sum1 = sum1 + (x[i] * y[i]);
                        sum2 = sum2 + (x[i]);
                        sum3 = sum3 + (y[i]);
                        sum4 = sum4 + (x[i] * x[i]);
                        length++;
                    }
            // Uses the single-pass form (Sxy - Sx*Sy/n) / (Sxx - Sx*Sx/n). The divisor is the
            // count of pairs that were summed, so pairs containing NaN are left out of it. For
            // x = 1,2,3 and y = 2,4,6 this gives (28 - 6*12/3) / (14 - 36/3) = 4/2 = 2.
            string temp = ((sum1 - sum2 * sum3 / length) / (sum4 - sum2 * sum2 / length)).ToString();
            // The result text is handed to ComputeIsErr. When that reports TRUEVALUESTR,
            // ErrorStrings[3] or an ArgumentException takes its place.
            if (ComputeIsErr(temp) == TRUEVALUESTR)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[3].ToString();
            }
            return temp;
        }

        #endregion

        #region SMALL

        /// <summary>
        /// Returns the k-th smallest value in a list.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public string ComputeSmall(string range)
        {
            // SMALL accepts two pieces (range, k) or three. This method returns error text and
            // does not consult RethrowLibraryComputationExceptions.
            string[] args = SplitArgsPreservingQuotedCommas(range);
            Int32 args_length = args.GetLength(0);
            if ((args_length != 2 && args_length != 3) || string.IsNullOrEmpty(range))
            {
                return FormulaErrorStrings[wrong_number_arguments];
            }
            double k;
            int int_k = 0;
            double[] range_k;

            // In the two-piece form the first piece is the range and the second is k.
            if (args_length == 2)
            {
                string errorString = FormulaErrorStringCheck(args[0], FormulaArgumentType.Range);

                if (ErrorStrings.Contains(errorString))
                {
                    return errorString;
                }
                errorString = FormulaErrorStringCheck(args[1], FormulaArgumentType.Numbers);

                if (ErrorStrings.Contains(errorString))
                {
                    return errorString;
                }
                string strNum = GetValueFromArg(args[1]);
                // k is parsed with NumberStyles.Integer, so text such as "2.5" fails and gives the
                // invalid-arguments text; a parsed k is then cast to int.
                if (!double.TryParse(strNum, NumberStyles.Integer, null, out k))
                {
                    return FormulaErrorStrings[invalid_arguments];
                }
                int_k = (int)k;
                range_k = GetDoubleArray(args[0]);
                List<double> list = new List<double>();
                // Entries whose text equals NaN's text are left out, so they neither widen the
                // valid range of k nor appear in the sorted result.
                for (int index = 0; index < range_k.GetLength(0); index++)
                {
                    if (range_k[index].ToString() != double.NaN.ToString())
                    {
                        list.Add(range_k[index]);
                    }
                }
                range_k = list.ToArray();
            }
            else
            {
                // In the three-piece form, every piece containing ':' is a range whose non-NaN
                // values are pooled into one list, and every other piece is read as k. If more
                // than one piece is read as k, the last one wins. If none is, int_k stays 0 and
                // the bounds check below rejects it.
                List<double> values = new List<double>();
                for (int index = 0; index < args_length; index++)
                {
                    if (args[index].Contains(":"))
                    {
                        string errorString = FormulaErrorStringCheck(args[index], FormulaArgumentType.Range);

                        if (ErrorStrings.Contains(errorString))
                        {
                            return errorString;
                        }

                        range_k = GetDoubleArray(args[index]);
                        for (int index2 = 0; index2 < range_k.GetLength(0); index2++)
                        {
                            if (range_k[index2].ToString() != double.NaN.ToString())
                            {
                                values.Add(range_k[index2]);
                            }
                        }
                    }
                    else
                    {
                        string errorString = FormulaErrorStringCheck(args[index], FormulaArgumentType.Numbers);

                        if (ErrorStrings.Contains(errorString))
                        {
                            return errorString;
                        }

                        string strNum = GetValueFromArg(args[index]);
                        if (!double.TryParse(strNum, NumberStyles.Integer, null, out k))
                        {
                            return FormulaErrorStrings[invalid_arguments];
                        }
                        int_k = (int)k;
                    }
                }
                range_k = values.ToArray();
            }

            // k must lie between 1 and the number of kept values; otherwise ErrorStrings[4] is
            // returned.
            if (int_k < 1 || int_k > range_k.GetLength(0))
            {
                return ErrorStrings[4].ToString();
            }
            // After an ascending sort, the k-th smallest value sits at index k - 1. For values 5,
            // 1, 3 and k = 2, the sorted array is 1, 3, 5 and the result is 3.
            Array.Sort(range_k);
            return range_k[int_k - 1].ToString();
        }
        #endregion

        #region Standardize

        /// <summary>
        /// Returns a normalized value.
        /// </summary>
        /// <param name="argList"></param>
        /// <returns></returns>
        public string ComputeStandardize(string argList)
        {
            // STANDARDIZE takes exactly three pieces: the value, the mean and the standard
            // deviation.
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            Int32 args_length = args.GetLength(0);

            if ((args_length != 3) || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            // The whole argument text is checked as numbers in one call, not piece by piece.
            string errorString = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            
            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            double x;
            double mean;
            double std_dev;
            double res = 0.0;
            // Each piece is resolved to its value. An empty value becomes "0", and text that
            // bool.TryParse accepts becomes "1" for true or "0" for false.
            for (int i = 0; i < args_length; i++)
            {
                bool bval;
                args[i] = GetValueFromArg(args[i]);
                args[i] = string.IsNullOrEmpty(args[i]) ? "0" : args[i];
                args[i] = (bool.TryParse((GetValueFromArg(args[i])), out bval)) ? Convert.ToInt16(bval).ToString() : args[i];
            }
            // If any piece fails to parse, the computation is skipped and res stays 0, so "0" is
            // returned.
            if (double.TryParse(args[0], NumberStyles.Any, null, out x) && double.TryParse(args[1], NumberStyles.Any, null, out mean) && double.TryParse(args[2], NumberStyles.Any, null, out std_dev))
            {
                // A standard deviation of zero or less is rejected with ErrorStrings[4]; a zero
                // value would otherwise be the divisor.
                if (std_dev <= 0)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                    }
                    return ErrorStrings[4].ToString();
                }
                // For x = 42, mean = 40 and std_dev = 1.5 this gives 2 / 1.5 ≈ 1.333.
                res = (x - mean) / std_dev;
            }
            return res.ToString();
        }

        #endregion

        #region STDEV.S

        /// <summary>
        /// Calculates sample standard divation.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public string ComputeStdev(string range)
        {
            // An empty range text is reported as a wrong number of arguments.
            if (string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            string errorString = FormulaErrorStringCheck(range, FormulaArgumentType.Range);

            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            double[] args = GetDoubleArray(range);
            Int32 count = args.GetLength(0);
            List<double> valuesList = new List<double>(args);
            // The loop walks the original array while removing from the copy. List.Remove drops
            // one NaN for each NaN met, because double.Equals treats NaN as equal to NaN.
            foreach (var x in args)
            {
                if (x.ToString() == double.NaN.ToString())
                {
                    valuesList.Remove(x);
                }
            }
            args = valuesList.ToArray();
            count = args.GetLength(0);
            // The count check uses the length taken after NaN removal, so blank cells do not
            // count toward the minimum of two values.
            if (count.CompareTo(2) < 0)
            {
                return ErrorStrings[3].ToString();
            }
            double xbar = 0.0;
            //get deviation
            return sd(args, out xbar).ToString();
        }

        /// <summary>
        /// Calculates sample standard deviation including text.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public string ComputeStdeva(string range)
        {
            if (string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            string errorString = FormulaErrorStringCheck(range, FormulaArgumentType.Range);

            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            // GetDoubleArrayA turns logical and text values into numbers (TRUE as 1, other text as
            // 0 unless it parses), so they count toward the two-value minimum and enter the
            // deviation.
            double[] args = GetDoubleArrayA(range);
            Int32 count = args.GetLength(0);
            // Fewer than two values returns the invalid-arguments text, since the sample deviation
            // divides by n - 1.
            if (count.CompareTo(2) < 0)
            {
                return FormulaErrorStrings[invalid_arguments];
            }
            double xbar = 0.0;
            //get deviation
            return sd(args, out xbar).ToString();
        }

        #endregion

        #region STDEV.P

        /// <summary>
        /// Calculates population standard deviation including text.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public string ComputeStdevaP(string range)
        {
            // Values are read straight from the range text with GetDoubleArrayA. Fewer than two
            // values gives invalid_arguments; otherwise StdevdotP produces the result.
            double[] args = GetDoubleArrayA(range);

            Int32 count = args.GetLength(0);
            if (count.CompareTo(2) < 0)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_arguments]);
                }
                return FormulaErrorStrings[invalid_arguments];
            }
            return StdevdotP(args).ToString();
        }

        /// <summary>
        /// Calculates standard deviation.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public string ComputeStdevp(string range)
        {
            if (string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            string errorString = FormulaErrorStringCheck(range, FormulaArgumentType.Range);

            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            double[] args = GetDoubleArray(range);
            Int32 count = args.GetLength(0);
            if (count.CompareTo(2) < 0)
            {
                return FormulaErrorStrings[invalid_arguments];
            }
            double xbar = 0.0;
            //get deviation
            double std = sd(args, out xbar);
            // The sample deviation from sd is converted to the population form by multiplying by
            // sqrt(n - 1) / sqrt(n). For 1, 2, 3 the sample deviation is 1 and the result is
            // sqrt(2 / 3) ≈ 0.8165.
            return (std * Math.Sqrt(count - 1) / Math.Sqrt(count)).ToString();
        }

        /// <summary>
        /// Calculates population standard deviation including text.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public string ComputeStdevpa(string range)
        {
            if (string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            string errorString = FormulaErrorStringCheck(range, FormulaArgumentType.Range);

            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            double[] args = GetDoubleArrayA(range);
            Int32 count = args.GetLength(0);
            if (count.CompareTo(2) < 0)
            {
                return FormulaErrorStrings[invalid_arguments];
            }
            double xbar = 0.0;
            //get deviation
            double std = sd(args, out xbar);
            // This is the same rescaling as in ComputeStdevp, applied to GetDoubleArrayA values,
            // so TRUE counts as 1 and non-numeric text as 0.
            return (std * Math.Sqrt(count - 1) / Math.Sqrt(count)).ToString();
        }

        #endregion

        #region Steyx

        /// <summary>
        /// Returns the standard error of the predicted y-value for each x in the regression.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public string ComputeSteyx(string range)
        {
            // STEYX takes exactly two pieces: known y values first and known x values second.
            string[] args = SplitArgsPreservingQuotedCommas(range);
            Int32 args_length = args.GetLength(0);
            if (args_length != 2)
            {
                return FormulaErrorStrings[wrong_number_arguments];
            }

            string errorString = FormulaErrorStringCheck(range, FormulaArgumentType.Range);

            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            // Because && binds tighter than ||, this is true when either piece is not a range and
            // resolves to an empty value.
            if (!IsRange(args[0]) && string.IsNullOrEmpty(GetValueFromArg(args[0])) || !IsRange(args[1]) && string.IsNullOrEmpty(GetValueFromArg(args[1])))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[1].ToString();
            }

            double[] y = GetDoubleArray(args[0]);
            double[] x = GetDoubleArray(args[1]);
            Int32 n = x.GetLength(0);
            // Both arrays must have the same length; otherwise ErrorStrings[0] is returned.
            if (n != y.GetLength(0))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[0].ToString();
            }
            double xbar = 0.0;
            double ybar = 0.0;
            // The first pass gets both means. The second accumulates the cross products of
            // deviations in xy, the squared x deviations in yy and the squared y deviations in xx.
            for (int i = 0; i < n; i++)
            {
                xbar += x[i];
                ybar += y[i];
            }

            xbar /= n;
            ybar /= n;
            double xx = 0.0, yy = 0.0, xy = 0.0;
            double xdev = 0.0, ydev = 0.0;
            for (int i = 0; i < n; i++)
            {
                xdev = (x[i] - xbar);
                ydev = (y[i] - ybar);
                xy += xdev * ydev;
                yy += xdev * xdev;
                xx += ydev * ydev;
            }
            // With those sums the result is sqrt((xx - xy * xy / yy) / (n - 2)). For x = 1, 2, 3
            // and y = 2, 4, 7: xy = 5, yy = 2 and xx ≈ 12.667, so the result is sqrt((12.667 -
            // 12.5) / 1) ≈ 0.408.
            string temp = Math.Sqrt((xx - xy * xy / yy) / (n - 2)).ToString();
            // As in ComputeSlope, an error reported by ComputeIsErr for the result text becomes
            // ErrorStrings[3] or an ArgumentException.
            if (ComputeIsErr(temp) == TRUEVALUESTR)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[3].ToString();
            }
            return temp;
        }

        #endregion

        #region TRIMMEAN

        /// <summary>
        /// Returns the mean of the interior of a data set.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public string ComputeTrimmean(string range)
        {
            // As in ComputeRank, text without a separator is rewritten by AdjustRangeArg before
            // splitting.
            if (!range.Contains(parseArgumentSeparator.ToString()))
            {
                AdjustRangeArg(ref range);
            }
            string[] args = SplitArgsPreservingQuotedCommas(range);
            Int32 args_length = args.GetLength(0);

            if (args_length != 2 || string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            string errorString = FormulaErrorStringCheck(args[0], FormulaArgumentType.Range);

            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            errorString = FormulaErrorStringCheck(args[1], FormulaArgumentType.Numbers);

            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            double percent;
            string strNum = GetValueFromArg(args[1]);
            // A percent that does not parse stays at 0, so nothing is trimmed.
            double.TryParse(strNum, NumberStyles.Any, null, out percent);
            double[] x = GetDoubleArray(args[0]);
            Int32 n = x.GetLength(0);
            // The number of values to drop from each end is percent * n truncated to an integer,
            // then halved with integer division. For n = 10 and percent = 0.25, 2.5 truncates to 2
            // and halves to 1, so the lowest and highest values are dropped and eight are
            // averaged.
            int exclude = (int)(percent * n);
            exclude /= 2;
            // A percent outside 0 to 1 gives ErrorStrings[4]. This check runs after exclude is
            // computed but before exclude is used.
            if (percent < 0 || percent > 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[4].ToString();
            }
            // After sorting, n is reduced by exclude, so the loop covers indices exclude through
            // originalCount - exclude - 1. The divisor n - exclude then equals the original count
            // minus twice exclude.
            Array.Sort(x);
            double sum = 0.0;
            n -= exclude;
            for (int i = exclude; i < n; i++)
            {
                sum += x[i];
            }
            return (sum / (n - exclude)).ToString();
        }
        #endregion

        #region Variance

        /// <summary>
        /// Calculates variance based on sample.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public string ComputeVar(string range)
        {
            // VAR checks the range, reads its numbers with GetDoubleArray and returns var's result
            // for them.
            string errorString = FormulaErrorStringCheck(range, FormulaArgumentType.Range);

            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            double[] args = GetDoubleArray(range);
            return var(args).ToString();
        }

        /// <summary>
        /// Function returns x-value including text.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        private double[] GetDoubleArrayA(string range)
        {
            // Builds a list of numbers from every argument piece. Pieces containing ':' are
            // expanded to cells with GetCellsFromArgs and each cell is read; other pieces are read
            // directly. Empty values are skipped, and every non-empty value adds exactly one
            // entry.
            double doubleValue;
            String str = String.Empty;
            List<object> list = new List<object>();
            // The range is normalized by AdjustRangeArg, and all TIC characters are stripped
            // before splitting.
            AdjustRangeArg(ref range);
            string[] ranges = SplitArgsPreservingQuotedCommas(range.Replace(TIC, String.Empty));
            foreach (string arg in ranges)
            {
                if (arg.IndexOf(':') > -1)
                {
                    string[] tempList = GetCellsFromArgs(arg);
                    foreach (var item in tempList)
                    {
                        try
                        {
                            str = GetValueFromArg(item);
                        }
                        catch
                        {
                        }
                        // Upper-cased text equal to TRUEVALUESTR becomes 1. Anything else is
                        // parsed with Number and AllowExponent styles after TIC is removed, and a
                        // failed parse leaves 0, so FALSE and plain text count as 0. For cells
                        // "3", "TRUE", "abc" and a blank, the list becomes 3, 1, 0.
                        if (str.Length > 0)
                        {
                            doubleValue = 0;
                            if (str.ToUpper() == TRUEVALUESTR)
                            {
                                doubleValue = 1;
                            }
                            else
                            {
                                double.TryParse(str.Replace(TIC, String.Empty), NumberStyles.Number | NumberStyles.AllowExponent, null, out doubleValue);
                            }
                            list.Add(doubleValue);
                        }
                    }
                }
                else
                {
                    try
                    {
                        str = GetValueFromArg(arg);
                    }
                    catch
                    {
                    }
                    // A single cell or a literal value goes through the same conversion as each
                    // cell of a range.
                    if (str.Length > 0)
                    {
                        doubleValue = 0;
                        if (str.ToUpper() == TRUEVALUESTR)
                        {
                            doubleValue = 1;
                        }
                        else
                        {
                            double.TryParse(str.Replace(TIC, String.Empty), NumberStyles.Number | NumberStyles.AllowExponent, null, out doubleValue);
                        }
                        list.Add(doubleValue);
                    }
                }
            }
            // ListToDouble turns the collected objects into the returned array.
            return ListToDouble(list);
        }

        /// <summary>
        /// Calculates variance based on sample including text.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public string ComputeVara(string range)
        {
            string errorString = FormulaErrorStringCheck(range, FormulaArgumentType.Range);

            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            // VARA differs from VAR only in reading values with GetDoubleArrayA, so logical and
            // text values take part.
            double[] args = GetDoubleArrayA(range);
            return var(args).ToString();
        }

        /// <summary>
        /// Calculates population variance.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public string ComputeVarp(string range)
        {
            string errorString = FormulaErrorStringCheck(range, FormulaArgumentType.Range);

            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            double[] args = GetDoubleArray(range);
            Int32 count = args.GetLength(0);
            // var's result is scaled by (count - 1) / count; for four values the factor is 0.75.
            return (((count - 1) * var(args)) / count).ToString();
        }

        /// <summary>
        /// Calculates population variance including text.
        /// </summary>
        /// <param name="range"></param> 
        /// <returns></returns>
        public string ComputeVarpa(string range)
        {
            string errorString = FormulaErrorStringCheck(range, FormulaArgumentType.Range);

            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            double[] args = GetDoubleArrayA(range);
            Int32 count = args.GetLength(0);
            // This is the same scaling as in ComputeVarp, applied to GetDoubleArrayA values.
            return ((count - 1) * var(args) / count).ToString();
        }

        #endregion
        #region WEIBULL
        /// <summary>
        /// Evaluates the Weibull distribution from x, alpha, beta and an optional cumulative flag;
        /// with only three pieces the density is returned.
        /// </summary>
        public string ComputeWeibull(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            Int32 args_length = args.GetLength(0);
            // Three or four pieces are accepted, and the fourth is the cumulative flag.
            if (args_length != 4 && args_length != 3)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            string errorString = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            
            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }

            double x;
            double alpha;
            double beta;
            double cumulative = 0.0;
            double res = 0.0;
            // Pieces are normalized as in ComputeStandardize: resolved to values, empty values
            // turned into "0", and true/false text turned into "1"/"0".
            for (int i = 0; i < args_length; i++)
            {
                bool bval;
                args[i] = GetValueFromArg(args[i]);
                args[i] = string.IsNullOrEmpty(args[i]) ? "0" : args[i];
                args[i] = (bool.TryParse(GetValueFromArg(args[i]), out bval)) ? Convert.ToInt16(bval).ToString() : args[i];
            }
            // If any of the first three pieces fails to parse, res stays 0 and "0" is returned.
            if (double.TryParse(args[0], NumberStyles.Any, null, out x) && double.TryParse(args[1], NumberStyles.Any, null, out alpha) && double.TryParse(args[2], NumberStyles.Any, null, out beta))
            {
                // An x below 0, or an alpha or beta of zero or less, gives ErrorStrings[4].
                if (x < 0 || alpha <= 0 || beta <= 0)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                    }
                    return ErrorStrings[4].ToString();
                }
                // The flag counts as cumulative when it equals TRUEVALUESTR or parses to a nonzero
                // number. After the normalization above, a true value already reads "1".
                if (args_length != 3)
                {
                    double temp = 0.0;
                    double.TryParse(args[3], NumberStyles.Any, null, out temp);
                    cumulative = ((args[3] == TRUEVALUESTR) || temp != 0) ? 1 : 0;
                }
                // The density is (alpha / beta^alpha) * x^(alpha - 1) * exp(-(x / beta)^alpha).
                if (cumulative == 0)
                {
                    res = ((alpha / (Math.Pow(beta, alpha))) * Math.Pow(x, (alpha - 1)) * Math.Exp(-Math.Pow((x / beta), alpha)));
                }
                else
                {
                    // The cumulative value is 1 - exp(-(x / beta)^alpha). For x = 105, alpha = 20
                    // and beta = 100, (1.05)^20 ≈ 2.653 and the result is 1 - e^-2.653 ≈ 0.930.
                    res = (1 - Math.Exp(-Math.Pow((x / beta), alpha)));
                }
            }
            return res.ToString();
        }
        #endregion
        #region ZTEST

        /// <summary>
        /// Returns the one-tailed probability value of a z-test.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public string ComputeZtest(string range)
        {
            if (!range.Contains(parseArgumentSeparator.ToString()))
            {
                AdjustRangeArg(ref range);
            }
            string[] args = SplitArgsPreservingQuotedCommas(range);
            Int32 args_length = args.GetLength(0);

            // ZTEST takes the range, the hypothesized mean and an optional known standard
            // deviation.
            if ((args_length != 2 && args_length != 3) || string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            // The first piece is checked as a range and every later piece as numbers.
            string errorString = FormulaErrorStringCheck(args[0], FormulaArgumentType.Range);

            if (ErrorStrings.Contains(errorString))
            {
                return errorString;
            }
            for (int i = 1; i < args_length; i++)
            {
                if (i <= (args_length - 1))
                {
                    errorString = FormulaErrorStringCheck(args[i], FormulaArgumentType.Numbers);

                    if (ErrorStrings.Contains(errorString))
                    {
                        return errorString;
                    }
                }
            }
            double mean;
            string strNum = GetValueFromArg(args[1]);
            // A mean that does not parse returns the invalid-arguments text.
            if (!double.TryParse(strNum, NumberStyles.Any, null, out mean))
            {
                return FormulaErrorStrings[invalid_arguments];
            }
            // The range values feed sd, which returns both the sample mean used in the z value and
            // the sample deviation.
            double[] doubleArray = GetDoubleArray(args[0]);
            // sample standard deviation
            double xbar;
            double sdev = sd(doubleArray, out xbar);
            // assumed known standard deviation
            if (args_length == 3)
            {
                // A third piece replaces the sample deviation with the value it resolves to.
                double.TryParse(GetValueFromArg(args[2]), NumberStyles.Any, null, out sdev);
            }
            // z = (xbar - mean) / (sdev / sqrt(n)), and the result is 1 minus normaldist at z with
            // mean 0 and deviation 1. For a sample mean of 5 from four values, sdev 2 and
            // hypothesized mean 4, z = 1 / (2 / 2) = 1.
            return (1 - normaldist((xbar - mean) / (sdev / Math.Sqrt(doubleArray.GetLength(0))), 0.0, 1.0)).ToString();
        }

        #endregion ZTEST

        #region Computation Helper method

        /// <summary>
        /// Computes multiple range.
        /// </summary>
        /// <param name="range"></param>
        void CalculateMultiRange(ref string range)
        {
            // Rewrites the range text in place. Each pass scans for a cell range (rangeA) and a
            // following run (rangeB), evaluates cells through GetValueFromArg, and gathers the
            // results as ';'-joined text in value, value2 and valueB. Finally range becomes valueB
            // wrapped in TIC. valueB is filled only by the branch that needs value and value2 from
            // earlier passes.
            string[] Values = null;
            string value = string.Empty;
            string valueB = string.Empty;
            string value2 = string.Empty;
            // Any '\x0092' characters already in the text are removed before scanning. The same
            // character is later placed around each expression handed to GetValueFromArg.
            range = range.Replace('\x0092'.ToString(), string.Empty);
            for (int i = 0; i < range.Length; i++)
            {
                // rangeA collects digits, ':' and uppercase letters, where an uppercase letter
                // counts at index 0 or when it does not follow a digit; the scan stops at the
                // first other character.
                string rangeA = string.Empty;
                string rangeB = string.Empty;
                //finds the first range in the string
                while (i != range.Length && (Char.IsDigit(range[i]) | (range[i] == ':') | (i != 0 && IsUpper(range[i]) && !(Char.IsDigit(range[i - 1])))) | (i == 0 && IsUpper(range[i])))
                {
                    rangeA += range[i++];
                }
                //loop to eliminate additional delimiters which breaks the loop
                if (!rangeA.Contains(":"))
                {
                    // When no ':' was found, the scan goes on and now also accepts '!' and
                    // uppercase letters that follow digits, extending rangeA over those
                    // characters.
                    while (i != range.Length)
                    {
                        if (Char.IsDigit(range[i]) || range[i] == ':' || range[i] == '!' || (i != 0 && IsUpper(range[i])) || (i == 0 && IsUpper(range[i])))
                            rangeA += range[i++];
                        else
                            break;
                    }
                }
                //finds second range in the string
                while (i != range.Length - 1 && (!IsUpper(range[i]) && Char.IsLetter(range[i]) && !(range[i - 1].ToString().IndexOfAny(tokens) > -1)) | Char.IsDigit(range[i]))
                {
                    // rangeB gathers digits and lowercase letters that do not follow a tokens
                    // character, and it stops one character before the end of the text.
                    rangeB += range[i++];
                }
                //if only one range check for arithmetic operator and append if just one args
                if (rangeB == string.Empty && i == range.Length - 1)
                {
                    // When rangeB is empty at the last character and the character before it is in
                    // tokens, the last character alone becomes rangeB. For text ending in a tokens
                    // character and then a digit, that digit is taken.
                    if (range[i - 1].ToString().IndexOfAny(tokens) > -1)
                    {
                        rangeB = range[i].ToString();
                    }
                }
                //extract values by getting cells from args
                Values = GetCellsFromArgs(rangeA);
                //if only one range
                if (rangeA != string.Empty && rangeB == string.Empty)
                {
                    // With only a cell range, each cell's value is appended with a trailing ';',
                    // and the final ';' is removed afterwards.
                    for (int k = 0; k <= Values.Length - 1; k++)
                    {
                        value = value + GetValueFromArg(Values[k]) + ";";
                    }
                    value = value.Remove(value.Length - 1);
                    // The scans leave i on the first unread character, so i is stepped back once
                    // to cancel the outer loop's increment.
                    i--;
                }
                //if two ranges
                else if (rangeA != string.Empty && rangeB != string.Empty)
                {
                    // With both a range and rangeB, each cell name followed by rangeB is wrapped
                    // in '\x0092' and evaluated, and the results are ';'-joined into value2.
                    for (int j = 0; j <= Values.Length - 1; j++)
                    {
                        value2 = value2 + GetValueFromArg("\x0092" + Values[j] + rangeB + "\x0092") + ";";
                    }
                    value2 = value2.Remove(value2.Length - 1);
                    i--;
                }
                else if (rangeA == string.Empty && rangeB != string.Empty && value2 != string.Empty && value != string.Empty)
                {
                    // When a later pass finds only rangeB and both earlier lists exist, value and
                    // value2 are split on ';' with TIC removed and then combined position by
                    // position. This happens only when both lists have the same number of entries.
                    int j = 0;
                    string[] _tempA = value.Replace(TIC, string.Empty).Split(';');
                    string[] _tempB = value2.Replace(TIC, string.Empty).Split(';');
                    if (_tempA.Length == _tempB.Length)
                    {
                        for (j = 0; j <= _tempA.Length - 1; j++)
                        {
                            // A pair is built with "n" before each entry when ComputeIsNumber
                            // reports "TRUE" for both entries; other pairs are joined directly.
                            // Each built expression is followed by rangeB, wrapped in '\x0092' and
                            // evaluated.
                            if (((j + 1) <= _tempA.Length) && ComputeIsNumber(_tempA[j]) == "TRUE" && ComputeIsNumber(_tempB[j]) == "TRUE")
                            {
                                valueB = valueB + GetValueFromArg("\x0092" + "n" + _tempA[j] + "n" + _tempB[j] + rangeB + "\x0092") + ";";
                            }
                            else
                            {
                                valueB = valueB + GetValueFromArg(("\x0092" + _tempA[j] + _tempB[j] + rangeB + "\x0092")) + ";";
                            }
                        }
                        valueB = valueB.Remove(valueB.Length - 1);
                    }
                }
            }
            // valueB stays empty unless the pairwise branch ran, so otherwise only the two TIC
            // characters remain.
            range = TIC + valueB + TIC;
        }
        #endregion
    }
}
