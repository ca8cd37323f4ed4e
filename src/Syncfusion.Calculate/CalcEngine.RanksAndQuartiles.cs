/*
 * Implements spreadsheet functions on the partial CalcEngine: rank, Irwin-Hall and uniform
 * densities, quartiles, negative binomial, Poisson, DELTA, GESTEP, DEVSQ, AVERAGEIF, CONFIDENCE.T,
 * F inverse and mode. Each Compute method takes the raw argument text and splits it with
 * SplitArgsPreservingQuotedCommas. It resolves each argument to a value with GetValueFromArg,
 * validates it, and returns either the result as a string or one of the engine's error strings.
 * Many of them throw an ArgumentException instead of returning the error when
 * RethrowLibraryComputationExceptions is set. The static helpers IHProbDens, Combinations,
 * Factorial and UniProbDens do the numeric work without touching engine state. Both quartile
 * methods turn their quart into a fraction and hand the work to ComputePercentile.
 */
namespace Syncfusion.Calculate
{
    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Numerics;

    using System.Runtime.CompilerServices;

    #endregion
    public partial class CalcEngine : IDisposable
    {
        #region functions


        /// <summary>
        ///  Returns the rank of a number in a list of numbers.
        /// </summary>
        /// <param name="range">
        /// Number is the number whose rank you want to find.
        /// Ref is an array of, or a reference to, a list of numbers. Nonnumeric values in ref are ignored.
        /// Order is a number specifying how to rank number.   
        /// If order is 0 or omitted, Microsoft Excel ranks number as if ref were a list sorted in descending order.
        /// If order is any nonzero value, Microsoft Excel ranks number as if ref were a list sorted in ascending order
        /// If Equal–valued numbers have the same rank. However, the presence of equal–valued numbers affects the ranks of subsequent values.
        /// For example, in a list of integers sorted in ascending order, if the number 10 appears twice and has a rank of 5, 11 would have a rank of 7
        /// (no number would have a rank of 6).
        /// </param>
        /// <returns>
        /// Mirrors Excel's =RANK() function.
        /// </returns>
        public string ComputeRankOEq(string range)
        {
            #region "Index Setting"

            // Only text with no parser argument separator goes through AdjustRangeArg, which may
            // rewrite it by ref before the split below.
            if ((!range.Contains(parseArgumentSeparator.ToString())))
            {
                AdjustRangeArg(ref range);
            }

            string[] argList = SplitArgsPreservingQuotedCommas(range);
            int numberOfArgs = argList.GetLength(0);
            // RANK takes a number, a reference and an optional order. Any other count is a
            // wrong-argument error, and so is empty input, which is checked after splitting.
            if (((numberOfArgs != 2) && (numberOfArgs != 3)) || string.IsNullOrEmpty(range))
            {
                if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]); }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            // The number is screened as numeric and the reference as text. The first error string
            // found is returned as is, without the rethrow check used elsewhere.
            var formulaErrorChecker = FormulaErrorStringCheck(argList[0], FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(formulaErrorChecker))
            {
                return formulaErrorChecker;
            }

            formulaErrorChecker = FormulaErrorStringCheck(argList[1], FormulaArgumentType.Text);
            if (ErrorStrings.Contains(formulaErrorChecker))
            {
                return formulaErrorChecker;
            }
            #endregion

            int rank = 0;
            double dnumber;
            string testValue = GetValueFromArg(argList[0]);
            // The reference must be a cell reference: a quoted literal or text containing a comma
            // is rejected as invalid arguments.
            if (argList[1].StartsWith(TIC) || argList[1].Contains(","))
            {
                if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[invalid_arguments]); }
                return FormulaErrorStrings[invalid_arguments];
            }
            if (argList[0].Equals(string.Empty) || argList[1].Equals(string.Empty))
            {
                if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(this.ErrorStrings[4].ToString()); }
                return this.ErrorStrings[4].ToString();
            }
            // If the number does not parse, the ranking block is skipped and rank stays 0, so the
            // method falls through to the ErrorStrings[0] result at the end.
            if (double.TryParse(testValue, NumberStyles.Any, null, out dnumber))
            {
                double order = 0;

                // Only when a third argument is given is the order read. Otherwise order stays 0,
                // which ranks against a descending list.
                if (numberOfArgs == 3)
                {
                    var errorChecker = FormulaErrorStringCheck(argList[2], FormulaArgumentType.Numbers);
                    if (ErrorStrings.Contains(errorChecker))
                    {
                        return errorChecker;
                    }
                    // A blank order becomes "0" and any order above 1 is clamped to "1" before the
                    // integer parse. An order of 5 therefore becomes 1 (ascending), and any
                    // nonzero parsed value sorts ascending.
                    testValue = GetValueFromArg(argList[2]);
                    if (testValue.Equals(string.Empty))
                    {
                        testValue = "0";
                    }
                    else if (Convert.ToDouble(testValue) > 1)
                    {
                        testValue = "1";
                    }
                    double.TryParse(testValue, NumberStyles.Integer, null, out order);
                }

                    double testvaluedouble = 0;
                    bool IsFound = false;
                    String ArrayCell = argList[1];
                    
                    
                    // GetDoubleArray supplies the numeric values of the reference, which are then
                    // sorted in place to match the requested order.
                    double[] doubleData = GetDoubleArray(argList[1]);
                    double.TryParse(testValue, NumberStyles.Any, null, out testvaluedouble);
                    
                    // With data {3, 5, 5, 1}, order 0 sorts to {5, 5, 3, 1}, while a nonzero order
                    // gives {1, 3, 5, 5}.
                    if (order == 0)
                    {
                        Array.Sort(doubleData, (a, b) => -a.CompareTo(b));
                        
                    }
                    else
                    {
                        Array.Sort(doubleData);
                        
                    }
                    // The rank is the 1-based position of the first value equal to the number, so
                    // duplicates share the rank of their first occurrence. For 5 in {1, 3, 5, 5}
                    // the loop stops at position 3, and for {5, 5, 3, 1} it stops at 1.
                    foreach (double value in doubleData)
                    {
                        rank++;
                        if (value == dnumber)
                        {
                            IsFound = true;
                            break;
                        }
                    }
                    // A number absent from the reference yields ErrorStrings[0]. When rethrowing,
                    // the exception carries the bad_formula message.
                    if (!IsFound)
                    {
                        if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[bad_formula]); }
                        return this.ErrorStrings[0].ToString();
                    }
            }
            
            // Rank 0 is only possible when the number failed to parse, since any match sets rank
            // to at least 1.
            if(rank.Equals(0))
            {
                if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(this.ErrorStrings[0].ToString()); }
                return this.ErrorStrings[0].ToString();
            }
            return rank.ToString();
        }


        /// <summary>
        /// Computes the Irwin-Hall probability density for the given x and n.
        /// </summary>
        /// <param name="range">x as X and n as N.</param>
        /// <returns>The probability density as a string.</returns>
        public string ComputeIHDIST(string range)
        {
            // Expects exactly x and n. No rethrow check is made here; a wrong count always returns
            // the error string.
            string[] argList = SplitArgsPreservingQuotedCommas(range);
            int numberOfArgs = argList.GetLength(0);
            if (numberOfArgs != 2)
            {
                return FormulaErrorStrings[wrong_number_arguments];
            }
            else
            {
                double x;
                int n = 0;
                string xString = GetValueFromArg(argList[0]);
                string nString = GetValueFromArg(argList[1]);
                // n is parsed only after x parses. If x fails, TryParse leaves x at 0 and n keeps
                // its initial 0.
                if (double.TryParse(xString, NumberStyles.Any, null, out x))
                {
                    int.TryParse(nString, NumberStyles.Any, null, out n);
                }
                #region "Time to process the things"

                // The density is formatted with the current culture's default double formatting.
                return IHProbDens(x, n).ToString();
                #endregion
            }
        }

        /// <summary>
        /// Computes the Irwin-Hall probability density.
        /// </summary>
        /// <param name="x">x is the value at which the density is evaluated</param>
        /// <param name="n">n is a whole number greater than zero</param>
        /// <returns>The probability density, or 0 when x lies outside [0, n].</returns>
        public static double IHProbDens(double x, int n)
        {
            // The Irwin-Hall density is zero outside its support [0, n], and points exactly at 0
            // or n are evaluated by the sum.
            if (x < 0 || x > n) return 0; // bad answer

            double probDens = 0;
            // Sums (-1)^i * C(n, i) * (x - i)^(n-1) * sign(x - i) for i = 0..n. For n = 2 and x =
            // 1, the terms are 1, 0 (since sign(0) is 0) and 1, giving a sum of 2.
            for (int i = 0; i <= n; ++i)
            {
                probDens +=
                    Math.Pow(-1, i) *
                    Combinations(n, i) *
                    Math.Pow(x - i, n - 1) *
                    Math.Sign(x - i);
            }
            // The sum is halved and divided by (n - 1)!. With n = 2 and x = 1 this gives 2 * 0.5 /
            // 1 = 1, the peak of the two-uniform sum.
            probDens *= 0.5;
            probDens /= Factorial(n - 1);
            return probDens;
        }

        /// <summary>
        /// Returns the number of combinations of k items chosen from n items.
        /// </summary>
        /// <param name="n">The number of items.</param>
        /// <param name="k">The number of chosen items.</param>
        /// <returns>The rounded number of combinations.</returns>
        public static double Combinations(int n, int k)
        {
            // Working through log factorials keeps large n from overflowing before the division.
            // Rounding removes the small error from Exp, so C(5, 2) = exp(ln 120 - ln 2 - ln 6) =
            // exp(ln 10) rounds to exactly 10.
            double logValue = LogCombin(n, k);
            double result = Math.Exp(logValue);
            return Math.Round(result, 0);
        }

        internal static double LogCombin(int n, int k)
        {
            // ln(n! / (k! (n-k)!)) is computed as the difference of three log factorials.
            return LogFactorial(n) - LogFactorial(k) - LogFactorial(n - k);
        }

        private static double LogFactorial(int x)
        {
            double result = 0;
            // The loop starts at 2 because ln 1 is 0, so an x of 0 or 1, or any negative x,
            // returns 0.
            for (int i = 2; i <= x; i++)
            {
                result += Math.Log(i);
            }
            return result;
        }

        /// <summary>
        /// Factorials the specified n.
        /// </summary>
        /// <param name="n">The n.</param>
        /// <returns>Returns the Factorial.</returns>
        /// <example>
        /// Console.WriteLine(CalcEngine.Factorial(18));
        /// </example>
        public static long Factorial(int n)
        {
            if (n < 0) throw new ArgumentException("Factorial not defined for negative n");
            // 20! is about 2.43e18 and fits in a long, but 21! exceeds long.MaxValue, so n is
            // limited to 0..20.
            if (n > 20) throw new ArgumentException("Answer will exceed max long");
            long x = 1;
            // Multiplies n down to 1; n = 0 skips the loop and returns 1.
            for (int i = n; i > 0; --i)
            {
                x *= i;
            }
            return x;
        }

        /// <summary>
        /// Computes the uniform probability density for the given arguments.
        /// </summary>
        /// <param name="argList">Three numeric arguments.</param>
        /// <returns>The computed probability density as a string.</returns>
        public string ComputeUnidist(string argList)
        {
            // Arguments are read in the order min, max, x. A count other than three returns the
            // error string without checking the rethrow setting.
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int numberOfArgs = args.GetLength(0);
            double minValue, maxValue, inputValue;
            if (numberOfArgs != 3)
            {
                return FormulaErrorStrings[wrong_number_arguments];
            }
            else
            {
                // Each argument is replaced in place by its resolved value before parsing.
                for (int i = 0; i < numberOfArgs; i++)
                {
                    args[i] = GetValueFromArg(args[i]);
                }
                // If any of the three values fails to parse, the method returns invalid_arguments.
                if (!double.TryParse(args[0], NumberStyles.Any, null, out minValue) || !double.TryParse(args[1], NumberStyles.Any, null, out maxValue) || !double.TryParse(args[2], NumberStyles.Any, null, out inputValue))
                {
                    return FormulaErrorStrings[invalid_arguments];
                }
                // The input value is passed as x, followed by min and max, to UniProbDens(x, min,
                // max). An ArgumentException it throws is not caught here.
                return UniProbDens(inputValue, minValue, maxValue).ToString();
            }
        }

        /// <summary>
        /// Computes the probability distribution function for a uniformly distributed random variable.
        /// </summary>
        /// <param name="x">The value for which to compute the probability.</param>
        /// <param name="min">The minimum value of the uniform distribution.</param>
        /// <param name="max">The maximum value of the uniform distribution.</param>
        /// <returns>The probability distribution function value.</returns>
        /// <exception cref="ArgumentException">Thrown when max is not greater than min.</exception>
        public static double UniProbDens(double x, double min, double max)
        {
            // A zero or negative width would make 1 / (max - min) infinite or negative, so it is
            // rejected by throwing.
            if (max <= min)
            {
                throw new ArgumentException("max must be greater than min");
            }

            // Both ends are inside the support: x equal to min or max still gets the full density.
            if (x < min || x > max)
            {
                return 0; // Probability density is 0 outside the range [min, max]
            }

            // For min 0 and max 4, every x in [0, 4] gets a density of 1 / 4 = 0.25.
            return 1 / (max - min);
        }

        /// <summary>
        /// Computes the quartile using Exclusive 
        /// </summary>
        /// <param name="range">Array and Quartile</param>
        /// <remarks>Excel function QUARTILE.exc</remarks>
        public string ComputeQuartileOExc(string range)
        {
            #region "Index Setting"

            // The argument preparation matches ComputeRankOEq: text without a separator is
            // adjusted first, and exactly two arguments are required.
            if ((!range.Contains(parseArgumentSeparator.ToString())))
            {
                AdjustRangeArg(ref range);
            }

            string[] argList = SplitArgsPreservingQuotedCommas(range);
            int numberOfArgs = argList.GetLength(0);
            if (numberOfArgs != 2 || string.IsNullOrEmpty(range))
            {
                if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]); }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            // The array argument is screened as text and the quart as a number. The first error
            // string found is returned directly.
            var formulaErrorChecker = FormulaErrorStringCheck(argList[0], FormulaArgumentType.Text);
            if (ErrorStrings.Contains(formulaErrorChecker))
            {
                return formulaErrorChecker;
            }

            formulaErrorChecker = FormulaErrorStringCheck(argList[1], FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(formulaErrorChecker))
            {
                return formulaErrorChecker;
            }

            // A non-range argument that resolves to empty, or either argument resolving to a
            // boolean, gives ErrorStrings[4].
            var isRowOrColumn = IsRange(argList[0]);
            var isPercentileRowOrColumn = IsRange(argList[1]);
            bool isArgument;
            if ((!isRowOrColumn && string.IsNullOrEmpty(GetValueFromArg(argList[0]))) || (!isPercentileRowOrColumn && string.IsNullOrEmpty(GetValueFromArg(argList[1]))) || 
                (bool.TryParse(GetValueFromArg(argList[0]), out isArgument) || bool.TryParse(GetValueFromArg(argList[1]), out isArgument)))
            {
                if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[bad_formula]); }
                return this.ErrorStrings[4].ToString();
            }
            #endregion

            double argList1;
            string percentileValue = GetValueFromArg(argList[1]);
            // Quart strictly between 0 and 4 is turned into a percentile by multiplying by 0.25 and passed on to
            // ComputePercentile. Quart 3 on A1:A8 becomes the arguments A1:A8 and 0.75.
            if (double.TryParse(percentileValue, NumberStyles.Float, null, out argList1) && argList1 > 0 && argList1 < 4)
            {
                return ComputePercentile(argList[0] + ParseArgumentSeparator.ToString() + (argList1 * 0.25).ToString());
            }
            else if (argList1 <= 0 || argList1 >= 4)
            {
                // QUARTILE.EXC excludes quart 0 and 4. A quart that fails to parse also lands
                // here, because TryParse leaves argList1 at 0.
                if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[bad_formula]); }
                return this.ErrorStrings[4].ToString();
            }
            else
            {
                // Reached only when the parsed quart is NaN, since every other value satisfies one
                // of the two tests above.
                return FormulaErrorStrings[this.invalid_arguments];
            }
        }

        /// <summary>
        /// Computes the quartile using Inclusive
        /// </summary>
        /// <param name="range">Array and Quartile</param>
        /// <remarks>Excel function QUARTILE.inc/Excel function QUARTILE</remarks>
        public string ComputeQuartileOInc(string range)
        {
            #region "Index Setting"

            // The preparation and validation steps are identical to ComputeQuartileOExc; only the
            // accepted quart range differs.
            if ((!range.Contains(parseArgumentSeparator.ToString())))
            {
                AdjustRangeArg(ref range);
            }

            string[] argList = SplitArgsPreservingQuotedCommas(range);
            int numberOfArgs = argList.GetLength(0);
            if (numberOfArgs != 2 || string.IsNullOrEmpty(range))
            {
                if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]); }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            var formulaErrorChecker = FormulaErrorStringCheck(argList[0], FormulaArgumentType.Text);
            if (ErrorStrings.Contains(formulaErrorChecker))
            {
                return formulaErrorChecker;
            }

            formulaErrorChecker = FormulaErrorStringCheck(argList[1], FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(formulaErrorChecker))
            {
                return formulaErrorChecker;
            }

            var isRowOrColumn = IsRange(argList[0]);
            var isPercentileRowOrColumn = IsRange(argList[1]);
            bool isArgument;
            if ((!isRowOrColumn && string.IsNullOrEmpty(GetValueFromArg(argList[0]))) || (!isPercentileRowOrColumn && string.IsNullOrEmpty(GetValueFromArg(argList[1]))) ||
                (bool.TryParse(GetValueFromArg(argList[0]), out isArgument) || bool.TryParse(GetValueFromArg(argList[1]), out isArgument)))
            {
                if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[bad_formula]); }
                return this.ErrorStrings[4].ToString();
            }
            #endregion

            double argList1;
            string percentileValue = GetValueFromArg(argList[1]);
            // Quart 0 to 4 inclusive maps to percentile 0 to 1: quart 0 becomes 0 (minimum), 2
            // becomes 0.5 (median) and 4 becomes 1 (maximum).
            if (double.TryParse(percentileValue, NumberStyles.Float, null, out argList1) && argList1 >= 0 && argList1 <= 4)
            {
                return ComputePercentile(argList[0] + ParseArgumentSeparator.ToString() + (argList1 * 0.25).ToString());
            }
            if (argList1 < 0 || argList1 > 4)
            {
                // An out-of-range quart, including a failed parse that leaves argList1 at 0, is
                // handled as in the exclusive version. In practice only values below 0 or above 4
                // reach this branch.
                if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[bad_formula]); }
                return this.ErrorStrings[4].ToString();
            }

            // Reached only for a NaN quart, which fails both range tests.
            return FormulaErrorStrings[this.invalid_arguments];
        }

        /// <summary>
        /// Computes the negative binomial distribution for a specified number of failures (number of trials) and in an argList separated by a comma.
        /// </summary>
        /// <param name="argList">Accepts the error count, success count, and probability as comma-separated values in the argList parameter.</param>
        /// <returns>
        /// Returns 0 if any argument is not a valid double, or returns the probability of the negative binomial distribution for the specified parameters.
        /// </returns>
        /// <remarks>
        /// This method is used to compute the negative binomial distribution for a given number of failures and a certain probability of success.
        /// Refer to the <see href="https://en.wikipedia.org/wiki/Negative_binomial_distribution">Negative Binomial Distribution - Wikipedia</see>
        /// for more details on related formulas and the computation of the negative binomial distribution.
        /// </remarks>

        public string ComputeNegbinomODist(string argList)
        {
            // Exactly four arguments must be present. Each is resolved to its value in place
            // before parsing.
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int numberOfArgs = args.GetLength(0);
            double val0, val1, val2;
            double result = 0;
            if (numberOfArgs != 4)
            {
                return FormulaErrorStrings[wrong_number_arguments];
            }
            else
            {
                for (int i = 0; i < numberOfArgs; i++)
                {
                    args[i] = GetValueFromArg(args[i]);
                }
                // The failure and success counts are truncated toward zero by the int casts, so
                // 2.9 becomes 2. The probability is passed through unchanged.
                if (double.TryParse(args[0], NumberStyles.Any, null, out val0) && double.TryParse(args[1], NumberStyles.Any, null, out val1) && double.TryParse(args[2], NumberStyles.Any, null, out val2))
                {
                    result = negbinomdensity((int)val0, (int)val1, val2);
                    return result.ToString();
                }
                // If any of the first three values fails to parse, result keeps its initial 0 and
                // "0" is returned.
                return result.ToString();
            }
        }

        /// <summary>
        /// Computes Poisson Distribution.
        /// </summary>
        ///<remarks>
        /// This method is the main calculation for poisson distribution.
        ///<para>x as X,lambda and cumulative as arguments.</para>
        ///<para>Refer to the link(http://research.microsoft.com/en-us/um/cambridge/projects/infernet/docs/Poisson%20distribution.aspx)
        /// for further infromation on function links.</para></remarks>
        public string ComputePoissonODist(string argList)
        {
            // Expects x, lambda and the cumulative flag.
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int numberOfArgs = args.GetLength(0);
            if (numberOfArgs != 3 || string.IsNullOrEmpty(argList))
            {
                if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]); }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            // The whole argument text, not each argument, is screened for error strings as numeric
            // input.
            var formulaErrorChecker = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(formulaErrorChecker))
            {
                return formulaErrorChecker;
            }

            double x, lambda;
            double cumulativeOutput = 0;
            double outcome = 0;
            // Blank arguments become "0" and booleans become 1 or 0, so TRUE as the cumulative
            // flag selects the cumulative branch.
            for (int i = 0; i < numberOfArgs; i++)
            {
                args[i] = GetValueFromArg(args[i]);
                args[i] = String.IsNullOrEmpty(args[i]) ? "0" : args[i];
                bool isArgument;
                args[i] = bool.TryParse(GetValueFromArg(args[i]), out isArgument) ? Convert.ToInt16(isArgument).ToString() : args[i];
            }
            if (double.TryParse(args[0], NumberStyles.Any, null, out x) && double.TryParse(args[1], NumberStyles.Any, null, out lambda) && double.TryParse(args[2], NumberStyles.Any, null, out cumulativeOutput))
            {
                // Negative x or lambda returns ErrorStrings[4].
                if (x < 0 || lambda < 0)
                {
                    if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[bad_formula]); }
                    return this.ErrorStrings[4].ToString();
                }
                // x is truncated to a whole count, so 2.7 is evaluated as 2.
                int newX = (int)x;
                // A cumulative flag of 0 gives the single-point probability e^-lambda * lambda^k /
                // k!. For k = 2 and lambda = 1, this is e^-1 / 2, about 0.1839.
                if (cumulativeOutput == 0)
                {
                    double denominator = 1;
                    for (int i = 2; i <= newX; i++)
                    {
                        denominator = denominator * i;
                    }
                    outcome = Math.Exp(-lambda) * Math.Pow(lambda, newX) / denominator;
                }
                else
                {
                    // The cumulative branch adds lambda^i / i! for i = 0..k, building the
                    // numerator and factorial step by step, then scales by e^-lambda. For k = 1
                    // and lambda = 2, the sum is 1 + 2 = 3, and 3 * e^-2 is about 0.406.
                    double denominator = 1;
                    outcome = 0;
                    double numerator = 1;
                    for (int i = 0; i <= newX; i++)
                    {
                        outcome = outcome + numerator / denominator;
                        denominator = denominator * (i + 1);
                        numerator *= lambda;
                    }
                    outcome = Math.Exp(-lambda) * outcome;
                }
            }
            // If a value fails to parse, outcome keeps its initial 0 and "0" is returned.
            return outcome.ToString();
        }

        ///<summary>
        ///Checks whether the two arguments are equal or not.
        ///</summary>
        ///<param name="argList">Two arguments</param>
        /// <remarks>
        ///<para>This method checks whether two arguments are equal or not.</para>
        ///<list type="bullet">
        ///<item><description>If arguments are equal it returns 1</description></item>
        ///<item><description>If arguments are not equal it returns 0</description></item>
        /// </list>
        /// </remarks>
        public string ComputeDelta(string argList)
        {
            string[] arguments = SplitArgsPreservingQuotedCommas(argList);
            // One or two arguments are accepted; more than two, or empty input, is a
            // wrong-argument error.
            if (arguments.Length > 2 || string.IsNullOrEmpty(argList))
            {
                if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]); }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            var formulaErrorChecker = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(formulaErrorChecker))
            {
                return formulaErrorChecker;
            }

            string argstr = null, argstr1 = null;

            try
            {
                if (arguments.Length <= 2 && arguments.Length >= 1)
                {
                    double arg1; double arg2;
                    // A single argument is compared with 0, so DELTA(0) is 1 and DELTA(3) is 0.
                    // Quote characters are stripped before parsing.
                    if (arguments.Length == 1)
                    {
                        argstr = GetValueFromArg(arguments[0]);
                        argstr = argstr.Replace(TIC, "");
                        arg1 = double.Parse(argstr);
                        arg2 = 0;
                    }
                    else 
                    {
                        argstr = GetValueFromArg(arguments[0]);
                        argstr1 = GetValueFromArg(arguments[1]);
                        // An empty first value returns ErrorStrings[0], while an empty second
                        // value is treated as 0.
                        if (string.IsNullOrEmpty(argstr))
                        {
                            if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[bad_formula]); }
                            return this.ErrorStrings[0].ToString();
                        }
                        else
                        {
                            argstr = string.IsNullOrEmpty(argstr) ? "0" : argstr;
                            argstr = argstr.Replace(TIC, "");
                            argstr1 = string.IsNullOrEmpty(argstr1) ? "0" : argstr1;
                            argstr1 = argstr1.Replace(TIC, "");
                            arg1 = double.Parse(argstr);
                            arg2 = double.Parse(argstr1);
                        }
                    }
                    // Equality is exact double comparison: 1 and 1.0 match, but values differing
                    // in the last bit do not.
                    return arg1 == arg2 ? "1" : "0";
                }
                else
                {
                    return this.FormulaErrorStrings[10].ToString();
                }
            }
            catch
            {
                // A parse failure lands here. When not rethrowing, an argument that ComputeIsText
                // reports as text gives ErrorStrings[5], and anything else gives ErrorStrings[1].
                ExceptionThrown = true;

                if (this.rethrowLibraryComputationExceptions) { throw new ArgumentException(this.FormulaErrorStrings[this.parameters_notvalid]); }
                if (this.ComputeIsText(argstr) == TRUEVALUESTR || this.ComputeIsText(argstr1) == TRUEVALUESTR)
                {
                    return this.ErrorStrings[5].ToString();
                }
                else
                {
                    return this.ErrorStrings[1].ToString();
                }
            }
        }
        ///<summary>
        ///It returns 1 if number >= step otherwise 0
        ///</summary>
        ///<param name="argList">
        ///argument1: Number
        ///argument2: Step
        ///</param>
        /// <remarks>This method checks return values of step function.<para></para>
        /// <list type="bullet">
        /// <item><description>If number >= step, then return 1</description></item>
        /// <item><description>If number &lt; step, then return 0</description></item>
        /// </list>
        /// </remarks>
        public string ComputeGestep(string argList)
        {
            string[] arguments = SplitArgsPreservingQuotedCommas(argList);

            // Argument limits are the same as for ComputeDelta: one or two arguments and non-empty
            // input.
            if (arguments.Length > 2 || string.IsNullOrEmpty(argList))
            {
                if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]); }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            var formulaErrorChecker = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(formulaErrorChecker))
            {
                return formulaErrorChecker;
            }

            string argstr = null, argstr1 = null;

            try
            {
                if (arguments.Length <= 2 && arguments.Length >= 1)
                {
                    double arg1; double arg2;
                    if (arguments.Length == 1)
                    {
                        // With one argument the step defaults to 0, so GESTEP(-1) is 0 and
                        // GESTEP(2) is 1.
                        argstr = GetValueFromArg(arguments[0]);
                        argstr = argstr.Replace(TIC,"");
                        arg1 = double.Parse(argstr);
                        arg2 = 0;
                    }
                    else
                    {
                        argstr = GetValueFromArg(arguments[0]);
                        argstr = argstr.Replace(TIC,"");
                        argstr1 = GetValueFromArg(arguments[1]);
                        // An empty step becomes 0. An empty number is left empty and fails
                        // double.Parse, which leads to the catch block.
                        argstr1 = string.IsNullOrEmpty(argstr1) ? "0" : argstr1;
                        argstr1 = argstr1.Replace(TIC,"");
                        arg1 = double.Parse(argstr);
                        arg2 = double.Parse(argstr1);
                    }
                    // The comparison is inclusive, so a number equal to the step returns "1".
                    return arg1 >= arg2 ? "1" : "0";
                }
                else
                {
                    return this.FormulaErrorStrings[10].ToString();
                }

            }
            catch
            {
                this.ExceptionThrown = true;

                if (this.rethrowLibraryComputationExceptions) { throw new ArgumentException(this.FormulaErrorStrings[this.parameters_notvalid]); }

                // Failures are classified in order: a text argument gives ErrorStrings[5], an
                // empty number gives ErrorStrings[0], a negative value gives ErrorStrings[4], and
                // anything else gives ErrorStrings[1].
                if (this.ComputeIsText(argstr) == this.TRUEVALUESTR || this.ComputeIsText(argstr1) == this.TRUEVALUESTR)
                {
                    return this.ErrorStrings[5].ToString();
                }
                if (argstr == "")
                {
                    return this.ErrorStrings[0].ToString();
                }
                if (double.Parse(argstr) < 0 || double.Parse(argstr1) < 0)
                {
                    return this.ErrorStrings[4].ToString();
                }
                return this.ErrorStrings[1].ToString();

                
            }
        }

        /// <summary>
        /// Computes the sum of squares of deviations of data point from their sample mean
        /// </summary>
        /// <param name="range">bounded range of data points</param>
        /// <remarks>This method calculates and returns the sum of squares of deviations of the given range of elements from their sample mean
        /// </remarks>
        public string ComputeDevsq(string range)
        {
            double temp;

            // The range is screened as a range argument before its values are collected.
            var formulaErrorChecker = FormulaErrorStringCheck(range, FormulaArgumentType.Range);
            if (ErrorStrings.Contains(formulaErrorChecker))
            {
                return formulaErrorChecker;
            }

            double[] data = GetDoubleArray(range);
            int numberOfArgs = data.GetLength(0);
            // A range with no numeric values is reported as a wrong number of arguments.
            if (numberOfArgs <= 0 || string.IsNullOrEmpty(range))
            {
                if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]); }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            // Calculated data mean
            double dataMean = 0;
            // Two passes over the data: the first finds the mean and the second sums squared
            // deviations from it. For {1, 2, 3}, the mean is 2 and the result is 1 + 0 + 1 = 2.
            for (int i = 0; i < numberOfArgs; i++)
            {
                dataMean += data[i];
            }
            dataMean = dataMean / numberOfArgs;

            // Calculate sum of squared data vector normalized by mean
            double sumSquaredData;
            sumSquaredData = 0;
            for (int i = 0; i < numberOfArgs; i++)
            {
                    temp = data[i] - dataMean;
                    sumSquaredData += temp * temp;
            }

            return sumSquaredData.ToString();
        }

        /// <summary>
        /// Computes the average of the cells that meet a given criteria.
        /// </summary>
        /// <param name="argList">Range and Criteria.</param>
        /// <returns>Calculates the average of the cells from argument list (based on argument index) that meets certain criteria (based on another argument index in the argList).</returns>
        public string ComputeAverageIF(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int numberOfArgs = args.GetLength(0);
            double countOfCells = 0;
            // Takes a criteria range, a criterion and an optional averaging range.
            if ((numberOfArgs != 2 && numberOfArgs != 3) || string.IsNullOrEmpty(argList))
            {
                if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]); }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            var formulaErrorChecker = FormulaErrorStringCheck(argList, FormulaArgumentType.Text);
            if (ErrorStrings.Contains(formulaErrorChecker))
            {
                return formulaErrorChecker;
            }

            string val;
            string arrgString1 = args[0];
            string condition = args[1];
            // A blank criterion becomes "0", so the length test below never sees an empty string.
            condition = String.IsNullOrEmpty(condition) ? "0" : condition;
            if (condition.Length < 1)
                return "0";
            char expression = 'e';
            // A criterion that starts neither with a quote nor with =, > or < is treated as a
            // reference and replaced by its value.
            if (condition[0] != TIC[0] && "=><".IndexOf(condition[0]) == -1)
            {
                condition = GetValueFromArg(condition);
            }
            double newValue = double.MinValue;
            // findCriteria returns the criterion without its operator and sets expression, which
            // selects a case in the switch below. It stays 'e' (equality) unless changed.
            condition = findCriteria(condition, ref expression);
            // A numeric criterion also matches cells whose numeric value is equal, not just those
            // whose text is identical.
            bool isArgument = double.TryParse(condition, out newValue);

            // With two arguments, the criteria range is also averaged. With three, the values come
            // from the third range, paired cell by cell by index.
            string arggStr = numberOfArgs == 2 ? arrgString1 : args[2];

            string[] checkRanges = GetCellsFromArgs(arrgString1);
            string[] checkRanges1 = GetCellsFromArgs(arggStr);
            if (checkRanges[0].Equals(this.ErrorStrings[5]) || checkRanges1[0].Equals(this.ErrorStrings[5]))
            {
                return this.ErrorStrings[5].ToString();
            }

            int nrOfCells = checkRanges.GetLength(0);
            // An averaging range shorter than the criteria range is stretched so that every
            // criteria cell has a partner.
            if (nrOfCells > checkRanges1.GetLength(0))
            {
                int nMarksArgSeparator = arggStr.IndexOf(':');
                if (nMarksArgSeparator > -1)
                {
                    int iRow = RowIndex(arggStr.Substring(0, nMarksArgSeparator));
                    int iRow1 = RowIndex(arggStr.Substring(nMarksArgSeparator + 1));
                    bool hasRow = !iRow.Equals(-1) || iRow1.Equals(-1);
                    // If exactly one end of the averaging range has a row index and the other does
                    // not, the result is ErrorStrings[5].
                    if (!hasRow.Equals(iRow.Equals(-1) || !iRow1.Equals(-1)))
                    {
                        return this.ErrorStrings[5].ToString();
                    }
                    // Missing row or column indexes are filled from the sheet bounds, but only
                    // when the grid implements ISheetData.
                    if (iRow == -1 && this.grid as ISheetData != null)
                    {
                        iRow = (this.grid as ISheetData).GetLastRow();
                    }

                    int iColumn = ColIndex(arggStr.Substring(0, nMarksArgSeparator));
                    if (iColumn == -1 && this.grid as ISheetData != null)
                    {
                        iColumn = (this.grid as ISheetData).GetFirstColumn();
                    }

                    if (iRow1 == -1 && this.grid as ISheetData != null)
                    {
                        iRow1 = (this.grid as ISheetData).GetLastRow();
                    }
                    int iColumn2 = ColIndex(arggStr.Substring(nMarksArgSeparator + 1));
                    if (iColumn2 == -1 && this.grid as ISheetData != null)
                    {
                        iColumn2 = (this.grid as ISheetData).GetLastColumn();
                    }
                    // The end row is extended when the rows differ; otherwise the end column is
                    // extended when the columns differ. For criteria A1:A5 and averaging B1:B3,
                    // iRow1 becomes 3 + 2 = 5.
                    if (iRow != iRow1)
                    {
                        iRow1 = iRow1 + (nrOfCells - checkRanges1.GetLength(0));
                    }
                    else if (iColumn != iColumn2)
                    {
                        iColumn2 = iColumn2 + (nrOfCells - checkRanges1.GetLength(0));
                    }

                    // The end of the range is rebuilt from the column label and the new end row,
                    // so B1:B3 becomes B1:B5 in the example above.
                    arggStr = arggStr.Substring(0, nMarksArgSeparator + 1) + RangeInfo.GetAlphaLabel(iColumn2) + iRow1;
                    checkRanges1 = GetCellsFromArgs(arggStr);
                }
            }

            double Sum = 0;
            double cellValue;

            switch (expression)
            {
                case 'e':
                    {
                        // An asterisk makes the text before it a prefix: "ab*" matches "abc" and
                        // "ab", using ordinal comparison after quotes are removed.
                        if (condition.Contains("*"))
                        {
                            int i = condition.IndexOf("*");
                            condition = condition.Substring(0, i);
                            for (int j = 0; j < nrOfCells; ++j)
                            {
                                val = GetValueFromArg(checkRanges[j]);
                                if (val.Replace(TIC, string.Empty).StartsWith(condition, StringComparison.Ordinal) || isArgument && double.TryParse(val, NumberStyles.Any, null, out cellValue) && cellValue == newValue)
                                {
                                    val = checkRanges1[j];
                                    val = GetValueFromArg(val);
                                    if (double.TryParse(val, NumberStyles.Any, null, out cellValue))
                                    {
                                        Sum += cellValue;
                                        ++countOfCells;
                                    }
                                }
                            }
                        }
                        else
                        {

                            for (int j = 0; j < nrOfCells; ++j)
                            {
                                val = GetValueFromArg(checkRanges[j]);
                                // Without a wildcard, a cell matches on exact text after quote
                                // removal, or on numeric equality when the criterion is numeric.
                                if (val.Replace(TIC, string.Empty) == condition || isArgument && double.TryParse(val, NumberStyles.Any, null, out cellValue) && cellValue == newValue)
                                {
                                    val = checkRanges1[j];
                                    val = GetValueFromArg(val);
                                    if (double.TryParse(val, NumberStyles.Any, null, out cellValue))
                                    {
                                        Sum += cellValue;
                                        ++countOfCells;
                                    }
                                }
                            }
                        }
                        break;
                    }
                case 'o':
					 {
					 for (int j = 0; j < nrOfCells; ++j)
					 {
						   val = GetValueFromArg(checkRanges[j]);
						   // This case averages cells whose text differs from the criterion or
						   // whose numeric value differs from it.
						   if (val.Replace(TIC, string.Empty) != condition || double.TryParse(val, NumberStyles.Any, null, out cellValue) && cellValue != newValue)
						   {
							  val = checkRanges1[j];
							  val = GetValueFromArg(val);
							  if (double.TryParse(val, NumberStyles.Any, null, out cellValue))
							  {
								 Sum += cellValue;
								 ++countOfCells;
							  }
						   }
					 }
					 break;
					 }
                case 'j':
					 {
					 for (int j = 0; j < nrOfCells; ++j)
					 {
						   val = GetValueFromArg(checkRanges[j]);
						   // This case and the three that follow compare numerically, so criteria
						   // cells that do not parse are skipped. This one keeps cells greater
						   // than or equal to the criterion.
						   if (double.TryParse(val, out cellValue) && cellValue >= newValue)
						   {
							  val = checkRanges1[j];
							  val = GetValueFromArg(val);
							  if (double.TryParse(val, out cellValue))
							  {
								 Sum += cellValue;
								 ++countOfCells;
							  }
						   }
					 }
					 break;
					 }
                case 'g':
					 {
					  for (int j = 0; j < nrOfCells; ++j)
					  {
						 val = GetValueFromArg(checkRanges[j]);
						 // Keeps cells strictly greater than the criterion value.
						 if (double.TryParse(val, out cellValue) && cellValue > newValue)
						 {
							 val = checkRanges1[j];
							 val = GetValueFromArg(val);
							 if (double.TryParse(val, NumberStyles.Any, null, out cellValue))
							 {
								 Sum += cellValue;
								 ++countOfCells;
							 }
						 }
					  }
					  break;
					 }
                case 'l':
					 {
					 for (int j = 0; j < nrOfCells; ++j)
					 {
						   val = GetValueFromArg(checkRanges[j]);
						   // Keeps cells strictly less than the criterion value.
						   if (double.TryParse(val, out cellValue) && cellValue < newValue)
						   {
							  val = checkRanges1[j];
							  val = GetValueFromArg(val);
							  if (double.TryParse(val, NumberStyles.Any, null, out cellValue))
							  {
								 Sum += cellValue;
								 ++countOfCells;
							  }
						   }
					 }
					 break;
					 }
                case 'k':
					 {
					 for (int j = 0; j < nrOfCells; ++j)
					 {
						   val = GetValueFromArg(checkRanges[j]);
						   // Keeps cells less than or equal to the criterion value.
						   if (double.TryParse(val, out cellValue) && cellValue <= newValue)
						   {
							  val = checkRanges1[j];
							  val = GetValueFromArg(val);
							  if (double.TryParse(val, NumberStyles.Any, null, out cellValue))
							  {
								 Sum += cellValue;
								 ++countOfCells;
							  }
						   }
					 }
					 break;
					 }
            }

            // When nothing matched, Sum and countOfCells are both 0 and the division gives NaN.
            // That result is passed to ComputeIsErr, and an error maps to ErrorStrings[3].
            double dResult = Sum / countOfCells;
            if (ComputeIsErr(dResult.ToString()) == TRUEVALUESTR)
            {
                if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[bad_formula]); }
                return this.ErrorStrings[3].ToString();
            }
            else
            {
                return dResult.ToString();
            }
        }

        /// <summary>
        /// Computes the confidence interval for a population mean.
        /// </summary>
        /// <param name="argList">The argument list containing alpha, standard deviation, and size.</param>
        /// <returns>Mirrors Excel's =CONFIDENCE.T() function.</returns>
        public string ComputeConfidenceT(string argList)
        {
            string[] argArray = SplitArgsPreservingQuotedCommas(argList);
            int numberOfArgs = argArray.GetLength(0);
            // CONFIDENCE.T takes exactly three arguments: alpha, standard deviation and size.
            if (numberOfArgs != 3 || string.IsNullOrEmpty(argList))
            {
                if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]); }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            var formulaErrorChecker = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(formulaErrorChecker))
            {
                return formulaErrorChecker;
            }

            double a, standDev, size;
            double result = 0;

            for (int i = 0; i < numberOfArgs; i++)
            {
                argArray[i] = GetValueFromArg(argArray[i]);
            }
            // Blank arguments become "0" and booleans become 1 or 0 before parsing. A blank alpha
            // therefore fails the range check below.
            argArray[0] = String.IsNullOrEmpty(argArray[0]) ? "0" : argArray[0];
            bool isArgument;
            argArray[0] = bool.TryParse(argArray[0], out isArgument) ? Convert.ToInt16(isArgument).ToString() : argArray[0];
            argArray[1] = String.IsNullOrEmpty(argArray[1]) ? "0" : argArray[1];
            argArray[1] = bool.TryParse(argArray[1], out isArgument) ? Convert.ToInt16(isArgument).ToString() : argArray[1];
            argArray[2] = String.IsNullOrEmpty(argArray[2]) ? "0" : argArray[2];
            argArray[2] = bool.TryParse(argArray[2], out isArgument) ? Convert.ToInt16(isArgument).ToString() : argArray[2];

            // Parsing argument values
            if (double.TryParse(argArray[0], NumberStyles.Any, null, out a) && double.TryParse(argArray[1], NumberStyles.Any, null, out standDev) && double.TryParse(argArray[2], NumberStyles.Any, null, out size))
            {
                // Alpha must lie strictly between 0 and 1, the standard deviation must be
                // positive, and the size must be at least 1. Any violation returns the #NUM!
                // string.
                if ((a <= 0 || a >= 1 || standDev <= 0 || size < 1))
                {
                    if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[min_value]); }
                    return this.ErrorStrings[4].ToString(); //#NUM! Error
                }

                else if (size == 1)
                {
                    // A size of exactly 1 leaves zero degrees of freedom, so it returns
                    // ErrorStrings[3] instead.
                    if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[bad_formula]); }
                    return this.ErrorStrings[3].ToString(); //#DIV/0 Error
                }
                else
                {
                    // 1 - a + a / 2 equals 1 - a / 2, the upper quantile for a two-sided
                    // interval; a = 0.05 gives 0.975. It is taken from Student's t with size - 1
                    // degrees of freedom.
                    result = TCumulativeDistributionInverse(1 - a + a / 2, (int)size - 1);
                }
                // The t quantile is scaled by sd / sqrt(size). For alpha 0.05, sd 1 and size 4,
                // the quantile t(0.975, 3) is about 3.182, giving about 1.591.
                result = result * standDev / Math.Sqrt(size);
            }

            return result.ToString();
        }
        /// <summary>
        /// Computes the inverse of the F probability distribution (F.INV.RT) for a set of arguments.
        /// </summary>
        /// <param name="argList">The comma-separated list of arguments.</param>
        ///<returns>
        /// Returns the calculated result as a string if the arguments are valid, otherwise an error string.
        /// </returns>
        public string ComputeFOinv(string argList)
        {
            string[] argArray = SplitArgsPreservingQuotedCommas(argList);
            int numberOfArgs = argArray.GetLength(0);
            if (numberOfArgs != 3 || string.IsNullOrEmpty(argList))
            {
                if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]); }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            var formulaErrorChecker = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(formulaErrorChecker))
            {
                return formulaErrorChecker;
            }

            double argVal, argVal1, sampSize;
            double outVal = 0;

            for (int i = 0; i < numberOfArgs; i++)
            {
                // Quote characters are stripped from each resolved value, so a quoted number still
                // parses.
                argArray[i] = GetValueFromArg(argArray[i]).Replace(TIC, string.Empty);
            }
            argArray[0] = String.IsNullOrEmpty(argArray[0]) ? "0" : argArray[0];
            bool isArgument;
            argArray[0] = bool.TryParse(argArray[0], out isArgument) ? Convert.ToInt16(isArgument).ToString() : argArray[0];
            argArray[1] = String.IsNullOrEmpty(argArray[1]) ? "0" : argArray[1];
            argArray[1] = bool.TryParse(argArray[1], out isArgument) ? Convert.ToInt16(isArgument).ToString() : argArray[1];
            argArray[2] = String.IsNullOrEmpty(argArray[2]) ? "0" : argArray[2];
            argArray[2] = bool.TryParse(argArray[2], out isArgument) ? Convert.ToInt16(isArgument).ToString() : argArray[2];

            // Parsing argument values
            if (double.TryParse(argArray[0], NumberStyles.Any, null, out argVal) && double.TryParse(argArray[1], NumberStyles.Any, null, out argVal1) && double.TryParse(argArray[2], NumberStyles.Any, null, out sampSize))
            {
                // The probability must be in [0, 1] and both degree-of-freedom values must be at
                // least 1.
                if ((argVal < 0) || (argVal > 1) || (argVal1 < 1) || (sampSize < 1))
                {
                    if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[min_value]); }
                    return this.errorStrings[4].ToString(); //#NUM! Error
                }

                // Both degrees of freedom are truncated to integers before being passed to
                // FCumulativeDistributionInverse.
                outVal = FCumulativeDistributionInverse(argVal, (int)argVal1, (int)sampSize);
            }
            else
            {
                // Any value that fails to parse returns the #VALUE! string.
                if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(this.errorStrings[1].ToString() + " " + FormulaErrorStrings[invalid_parameter]); }
                return this.errorStrings[1].ToString(); //#VALUE! Error
            }

            // A zero or negative result from the inverse is reported as iterations_dont_converge
            // instead of being returned.
            if (outVal <= 0)
            {
                if (this.RethrowLibraryComputationExceptions) { throw new ArgumentException(FormulaErrorStrings[iterations_dont_converge]); }
                return FormulaErrorStrings[iterations_dont_converge]; //Due to the iterative nature of the calculation, the result maybe wrong
            }
            else
            {
                return outVal.ToString();
            }



        }
        /// <summary>
        /// Computes the mode of a multimodal set of values.
        /// </summary>
        /// <param name="range">The range of values for which to calculate the mode.</param>
        /// <remarks>Excel Function MODE.MULT</remarks>
        public string ComputeModeOMult(string range)
        {
            double[] rangeValues = GetDoubleArray(range);
            // An unsorted copy is kept so that ties can be broken by the first value in the
            // original order.
            double[] rangeValuesNotSort = rangeValues.Clone() as double[];
            int i = 0, count = rangeValues.GetLength(0), maxRun = 0;
            List<object> modeValues = new List<object>();
            double maxRunVal = double.NaN;
            // Zero or one values cannot form a repeat, so the result is #N/A.
            if (count <= 1)
            {
                return "#N/A";
            }
            Array.Sort(rangeValues);
            int run = 0;
            // After sorting, equal values are adjacent. run counts the repeats after the first
            // occurrence, so a value that appears three times gives run 2.
            for (i = 1; i < count; i++)
            {
                if (rangeValues[i] == rangeValues[i - 1])
                    run++;
                else
                {
                    // A longer run replaces the candidate list, and an equal run adds its value to
                    // it. Either way, run resets for the next value.
                    if (run > maxRun)
                    {
                        maxRun = run;
                        maxRunVal = rangeValues[i - 1];
                        modeValues.Clear();
                        modeValues.Add(maxRunVal);
                    }
                    else if (run == maxRun)
                        modeValues.Add(rangeValues[i - 1]);
                    run = 0;
                }
            }
            // The last run has no following value to end it, so it is checked here after the loop.
            if (run > maxRun)
            {
                maxRun = run;
                maxRunVal = rangeValues[count - 1];
                modeValues.Clear();
                modeValues.Add(maxRunVal);
            }
            // A maxRun of 0 means every value is distinct, so the result is #N/A.
            if (maxRun > 0)
            {
                if (run == maxRun)
                    modeValues.Add(rangeValues[count - 1]);
                // For {3, 1, 3, 1, 2}, the sorted runs tie between 1 and 3. Scanning the original
                // order finds 3 first, so one value, 3, is returned.
                if (modeValues.Count > 1)
                {
                    foreach (double d in rangeValuesNotSort)
                    {
                        if (modeValues.IndexOf(d) > -1)
                        {
                            maxRunVal = d;
                            break;
                        }
                    }
                }
                return maxRunVal.ToString();
            }
            return "#N/A";
        }
        /// <summary>
        /// Computes the modul of a single most common value from a set of values.
        /// </summary>
        /// <param name="range">The range of values for which to calculate the mode.</param>
        /// <remarks>Excel Function MODE.SNGL</remarks>
        public string ComputeModeOsngl(string range)
        {
            // Uses the same sort-and-count algorithm as ComputeModeOMult and returns a single
            // value.
            double[] rangeValues = GetDoubleArray(range);
            double[] rangeValuesNotSort = rangeValues.Clone() as double[];
            int i = 0, count = rangeValues.GetLength(0), maxRun = 0;
            List<object> modeValues = new List<object>();
            double maxRunVal = double.NaN;
            // Fewer than two values cannot repeat, so the result is #N/A.
            if (count <= 1)
            {
                return "#N/A";
            }
            Array.Sort(rangeValues);
            int run = 0;
            // run counts how many times the current value repeats after its first occurrence in
            // the sorted data.
            for (i = 1; i < count; i++)
            {
                if (rangeValues[i] == rangeValues[i - 1])
                    run++;
                else
                {
                    if (run > maxRun)
                    {
                        maxRun = run;
                        maxRunVal = rangeValues[i - 1];
                        modeValues.Clear();
                        modeValues.Add(maxRunVal);
                    }
                    else if (run == maxRun)
                        modeValues.Add(rangeValues[i - 1]);
                    run = 0;
                }
            }
            // The trailing run is compared after the loop, because no later value ends it inside
            // the loop.
            if (run > maxRun)
            {
                maxRun = run;
                maxRunVal = rangeValues[count - 1];
                modeValues.Clear();
                modeValues.Add(maxRunVal);
            }
            if (maxRun > 0)
            {
                if (run == maxRun)
                    modeValues.Add(rangeValues[count - 1]);
                // When several values share the longest run, the one that appears first in the
                // unsorted input is returned.
                if (modeValues.Count > 1)
                {
                    foreach (double d in rangeValuesNotSort)
                    {
                        if (modeValues.IndexOf(d) > -1)
                        {
                            maxRunVal = d;
                            break;
                        }
                    }
                }
                return maxRunVal.ToString();
            }
            // Reached only when no value repeats.
            return "#N/A";
        }
        #endregion
    }
}
