/*
 * Spreadsheet worksheet functions and numeric helpers for the calculation engine. The Compute
 * methods take the raw argument text of a formula call, split it into arguments, resolve each
 * through GetValueFromArg, check count and content, and return the result as a string. On bad
 * input most of them throw an ArgumentException when RethrowLibraryComputationExceptions is set,
 * and otherwise return an entry from FormulaErrorStrings or ErrorStrings. The other helpers supply
 * F and normal distribution inverses, Chebyshev-series Bessel values, decay-weighted statistics
 * and geometric sums. RegisterVariableNames fills two maps that ResetVariableNames clears and
 * PlaceVariablenameTokensIntoFormula reads.
 */
using System;
using System.Collections.Generic;
namespace Syncfusion.Calculate
{
    /// <summary>
    /// Evaluates functions and expressions
    /// </summary>
    public partial class CalcEngine :IDisposable
    {

        #region Public methods

        /// <summary>
        /// This is the implementation part of the BigMul method which returns the product of two int32.
        /// </summary>
        /// <param name="argList">The int32s whose product is to be computed</param>
        /// <returns>The product of the int32s.</returns>
        public string ComputeBigMul(string argList)
        {

            // args is split from the raw text, while argList itself is kept for the whole-text
            // checks further down.
            string[] args = SplitArgsPreservingQuotedCommas(argList);

            // The whole argument text is resolved as well, and this resolved string, not args, is
            // what the quote removal and the 150-character limit below test.
            argList = GetValueFromArg(argList);

            int argsCount = args.GetLength(0);
            // BigMul needs exactly two operands; any other count gives the
            // wrong-number-of-arguments error, thrown or returned depending on the flag.
            if (argsCount != 2)
            {
                if(RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }
            if (argList.Contains(TIC))
            {
                // Quote characters are removed before the length check runs on the
                // argument text.
                argList = argList.Replace(TIC, string.Empty);
            }

            // Each operand is resolved and must be reported numeric by ComputeIsNumber before
            // conversion. When rethrowing, the message is ErrorStrings[4]; otherwise
            // ErrorStrings[5] is returned.
            if ((ComputeIsNumber(GetValueFromArg(args[0])) != TRUEVALUESTR) || (ComputeIsNumber(GetValueFromArg(args[1])) != TRUEVALUESTR))
            {
                if(RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[4].ToString());
                }
                else
                {
                    return ErrorStrings[5].ToString();
                }
            }
            // After quotes are removed, the resolved text may hold at most 150 characters; longer
            // input gets ErrorStrings[4], either as the thrown message or as the return value.
            if (argList.Length > 150)
            {
                if(RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[4].ToString());
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
            // These conversions run outside the try below, so text that Convert.ToInt32 cannot
            // read as an Int32, such as 3.5 or 3000000000, throws FormatException or
            // OverflowException from here straight to the caller, whatever the flag is.
            Int32 Num1 = Convert.ToInt32(GetValueFromArg(args[0]));
            Int32 Num2 = Convert.ToInt32(GetValueFromArg(args[1]));
            string Result;
            try
            {
                // Math.BigMul returns a 64-bit product, so two Int32 values cannot overflow here:
                // 2147483647 and 2 give 4294967294.
                Result = Math.BigMul(Num1, Num2).ToString();
                return Result.ToString();
            }
            catch
            {
                if(RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[4].ToString());
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
        }
        /// <summary>
        /// Integer quotient and remainder of a by b. Division truncates toward zero, so the
        /// remainder takes the sign of a: a = -7, b = 2 returns -3 and sets divRem = -7 - (2 * -3)
        /// = -1. b = 0 throws DivideByZeroException.
        /// </summary>
        private long DivRem(long a, long b, out long divRem)
        {
            var result = a / b;
            divRem = (a - (b * result));
            return result;
        }
        /// <summary>
        /// This is the implementation part of the DivRem() method which returns the quotient of two Int32 numbers.
        /// </summary>
        /// <param name="argList">The Int32s whose quotinet is to be computed</param>
        /// <returns>The quotinet of the Int32s.</returns>
        public string ComputeDivRem(string argList)
        {

            // Unlike ComputeBigMul, the operands here are not checked with ComputeIsNumber before
            // conversion.
            string[] args = SplitArgsPreservingQuotedCommas(argList);

            int argsCount = args.GetLength(0);
            if (argsCount != 2)
            {
                if(RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments];
                }
            }            
            // The limit applies to the raw, unresolved argument text with separators included:
            // 12345,67890 is 11 characters and passes, while anything over 15 characters returns
            // or throws ErrorStrings[4].
            if (argList.Length > 15)
            {
                if(RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[4].ToString());
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
            // Conversion happens outside the try, so a non-integer operand throws from
            // Convert.ToInt32 directly to the caller.
            Int32 num_1 = Convert.ToInt32(GetValueFromArg(args[0]));
            Int32 num_2 = Convert.ToInt32(GetValueFromArg(args[1]));
            long Remainder = 0;
            try
            {
                // Remainder is written through the out parameter during the call and is then
                // overwritten by the returned quotient, so the string returned is the quotient: 7
                // and 2 give 3. A zero divisor throws inside DivRem and takes the catch path.
                Remainder = DivRem(num_1, num_2, out Remainder);
                return Remainder.ToString();
            }
            catch
            {
                if(RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[4].ToString());
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }

        }


        /// <summary>
        /// Returns Math.IEEERemainder of the two operands, x - y * round(x / y) with halves rounded
        /// to even: 10 and 3 give 1, while 11 and 3 give 11 - 3 * 4 = -1.
        /// </summary>
        public string ComputeIEEERemainder(string argList)
        {

            string[] args = SplitArgsPreservingQuotedCommas(argList);

            int argsCount = args.GetLength(0);
            if (argsCount != 2)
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
            // The 15-character limit is on the raw argument text. When rethrowing, the message
            // comes from FormulaErrorStrings[27]; otherwise ErrorStrings[4] is returned.
            if (argList.Length > 15)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[27].ToString());
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
            double num_1 = Convert.ToDouble(GetValueFromArg(args[0]));
            double num_2 = Convert.ToDouble(GetValueFromArg(args[1]));
            return Math.IEEERemainder(num_1, num_2).ToString();

        }
        
        /// <summary>
        /// Linear normalised Cumulative distribution function.
        /// </summary>
        /// <param name="mean">The mean value of x.</param>
        /// <param name="standardDeviation">The standard deviation of x.</param>
        /// <param name="x">The value assigned to x.</param>
        /// <returns>normal distribution function.</returns>
        private double NormalCumulativeDistribution(double x, double mean, double standardDeviation)
        {
            //normalise x by subtracting the mean and dividing by the standard deviation.
            double normalO = (x - mean) / standardDeviation;

            //normalO will have a mean = 0 amd standard deviation = 1. return the value of the probablity densitity function for a normalised x.
            return StandardNormalCumulativeDistribution(normalO);

        }
        /// <summary>
        /// The inverse of the cumulative distribution function for the F distribution.
        /// </summary>
        /// <param name="p">the independant variable.</param>
        /// <param name="k1">the first degree of freedom.</param>
        /// <param name="k2">the second degree of freedom.</param>
        private double FCumulativeDistributionInverse(double p, int k1, int k2)
        {
            // Both degrees of freedom must exceed 4, which keeps the k2 - 2 and k2 - 4
            // denominators below positive; k1 = 5 with k2 = 4 throws here.
            if (k1 <= 4 || k2 <= 4)
            {
                throw new ArgumentException("k1 and k2 must be greater than 4.");
            }
            // A p outside 0 to 1 throws, and the two endpoints are answered directly without
            // iteration: 0 maps to 0 and 1 maps to positive infinity.
            if (p < 0.0 || p > 1.0)
            {
                throw new ArgumentException("Probability must be between 0 and 1");
            }
            if (p == 0)
            {
                return (0.0);
            }
            if (p == 1.0)
            {
                return (double.PositiveInfinity);
            }
            // Worked value: k2 = 10 gives 10 / 8 = 1.25.
            double meanF = k2 / (k2 - 2.0);
            // Worked value: k1 = 5 and k2 = 10 give (2 * 100 * 13) / (5 * 8 * 8 * 6) = 2600 /
            // 1920, about 1.354.
            double varF = (2.0 * k2 * k2 * (k1 + k2 - 2)) / (k1 * (k2 - 2.0) * (k2 - 2.0) * (k2 - 4.0));
            // z0 is the normal quantile of p with meanF as the mean and varF passed as the
            // standard deviation argument, floored at 0. It is one input to the starting-guess
            // formulas below.
            double z0 = Math.Max(0.0, NormalCumulativeDistributionInverse(p, meanF, varF));

            double z = 0;
            // The starting guess depends on whether each degree of freedom is below 10, giving
            // four formulas in z0, log p, p and the degrees of freedom. The loop below refines the
            // guess, so it only sets where the search begins.
            if (k1 < 10 && k2 < 10)
            {
                // With both degrees below 10 and p under 0.03, a fixed starting value replaces the
                // formula.
                if (p < 0.03)
                {
                    z = 0.1592355;
                }
                else
                {
                    z = 0.1819022 * z0 + 6.0340494 * Math.Log(p) / Math.Sqrt(k1 + k2) -
                        (10.4102348 / Math.Sqrt(k1 + k2)) - (3.8062818 * Math.Log(p)) / k2 -
                        (2.1284338 * Math.Log(p)) / k1 - 0.0446516 * k2 - 0.1014539 * k1 -
                        7.980049829 * p + 7.988783845 * p * p + 6.864968931;
                }
            }
            else if (k1 < 10)
            {
                z = 0.8100214 * z0 + 3.1485113 * Math.Log(p) / Math.Sqrt(k1 + k2) - 5.6399235 / Math.Sqrt(k1 + k2) -
                    6.8494933 * Math.Log(p) / k2 - 0.5725057 * Math.Log(p) / k1 -
                    0.0102242 * k2 - 0.0099565 * k1 - 2.8208596 * p + 3.0360586 * p * p + 2.103689;
            }
            else if (k2 < 10)
            {
                z = 0.1944974 * z0 + 5.5846823 * Math.Log(p) / Math.Sqrt(k1 + k2) - 2.6254457 / Math.Sqrt(k1 + k2) -
                  0.7057866 * Math.Log(p) / k2 - 6.4964935 * Math.Log(p) / k1 +
                  0.0048548 * k2 - 0.0088253 * k1 - 6.523519381 * p + 6.710305803 * p * p + 3.305158009;
            }
            else
            {
                z = 0.8717865 * z0 + 0.9139534 * Math.Log(p) / Math.Sqrt(k1 + k2) - 0.0864391 / Math.Sqrt(k1 + k2) -
                    1.5438103 * Math.Log(p) / k2 - 0.1495274 * Math.Log(p) / k1 +
                   0.0004922 * k2 - 0.0003965 * k1 - 0.6362346 * p + 1.1776505 * p * p + 0.1039345;
            }
            // The guess is kept at no less than 0.00001, so the search starts from a positive
            // value even when a formula gives zero or a negative number.
            z = Math.Max(0.00001, z);
            // polish this to within 1/10,000 of p
            double previousAbsDifference = double.MaxValue;
            // adjustment carries the previous step into the next pass, so an overshoot can be
            // partly undone.
            double adjustment = 0;
            // At most 16 refinement passes. If none brings the CDF within 0.0001 of p, the
            // exception after the loop is thrown.
            for (int i = 0; i < 16; i++)
            {
                // FCumulativeDensity at z is compared with p, and the absolute gap is the
                // convergence measure.
                double cdfEstimate = FCumulativeDensity(z, k1, k2);
                double absDifference = Math.Abs(p - cdfEstimate);
                // Success when the CDF is within 0.0001 of p; z is returned as it stands.
                if (absDifference < 0.0001)
                {
                    return z;
                }
                // If the gap grew since the last pass, half the last step is taken back and the
                // CDF is re-evaluated before the next step is computed. On the first pass
                // previousAbsDifference is double.MaxValue, so this branch cannot trigger then.
                if (absDifference > previousAbsDifference)
                {
                    // we must have stepped outside of the binary search range. Let's try to resolve that by stepping half way back
                    // the way we came.
                    z -= 0.5 * adjustment;
                    cdfEstimate = FCumulativeDensity(z, k1, k2);
                    absDifference = Math.Abs(p - cdfEstimate);
                }
                previousAbsDifference = absDifference;
                // oldZ lets a step that lands below zero fall back to half the value z had before
                // the step.
                double oldZ = z;

                // do a pseudo-Newton-Raphson iteration 
                double pdf = FProbabilityDensity(z, k1, k2); 
                // Newton-style step: the CDF gap divided by the density at z. With p = 0.95, CDF
                // 0.90 and density 0.10 the step is 0.5. With density 0.01 it would be 5, and it
                // is capped to 1 below.
                adjustment = (p - cdfEstimate) / pdf;
                // A step that would carry z below zero is replaced by moving half way to zero: z =
                // 2 with a step of -3 becomes a step of -1, landing at 1.
                if (adjustment < -z)
                {
                    adjustment = -0.5 * z;
                }
                // Upward steps are capped at 1, so a very small density cannot throw z far in one
                // pass.
                if (adjustment > 1.0)
                {
                    adjustment = 1;
                }

                z += adjustment;
                // clamp z from below
                if (z < 0)
                    z = 0.5 * oldZ;

            }
           // Reached only when 16 passes end without meeting the 0.0001 tolerance; the caller gets
           // a plain Exception.
           throw new Exception("Solution did not converge");
        }
        /// <summary>
        /// Returns pdf / x * (0.5 * k1 * k2 * (1 - x) / (k1 * x + k2) - 1), using a density value
        /// supplied by the caller. At x = 1 the first term is 0, so the result is -pdf. At x = 0
        /// the factor 1 / x is infinite.
        /// </summary>
        private double DerivativeOfFProbabilityDensity(double x, double k1, double k2, double pdf)
        {
            double primaryTerm = k1 * k2 * (1.0 - x) / (k1 * x + k2);
            return pdf * (1 / x  )* (0.5 * primaryTerm - 1);
        }
        /// <summary>
        /// Calculates the inverse normal distribution function.
        /// </summary>
        /// <param name="mean">The mean value of X.</param>
        /// <param name="standardDeviation">The standrd deviation of X.</param>
        /// <param name="p">The value of the cumulative distribution.</param>
        private double NormalCumulativeDistributionInverse(double p, double mean, double standardDeviation)
        {
            // Scales the standard-normal quantile: a standard value of 1.0 with mean 2 and
            // standard deviation 3 gives 3 * 1.0 + 2 = 5.
            double result;
            //...calculate the inverse normal distribution function with mean = 0 and standard deviation = 1
            result = StandardNormalCumulativeDistributionInverse(p);
            //...and adjust for the mean and the standard deviation.
            return (standardDeviation * result + mean);
        }
        /// <summary>
        /// Replaces length characters of the source, starting at zero-based index start_no, with
        /// the new text. The four arguments are source, start, length and replacement, and the two
        /// texts pass through StripTics0 first.
        /// </summary>
        public string ComputeReplaceB(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int argsCount = args.GetLength(0);
            int start_no = 0;
            int length = 0;
            if (argsCount == 4)
            {
                string source = StripTics0(GetValueFromArg(args[0]));
                string newText = StripTics0(GetValueFromArg(args[3]));
                string resultText = string.Empty;
                // Both start and length must parse as int; otherwise the else branch further down
                // reports an error.
                if (int.TryParse(GetValueFromArg(args[1]), out start_no) && int.TryParse(GetValueFromArg(args[2]), out length))
                {
                    try
                    {
                        string subText = string.Empty;

                        // An empty source returns the replacement text alone, whatever start and
                        // length are.
                        if (string.IsNullOrEmpty(source))
                            return newText;
                        else
                        {
                            // Start at or past the end of the source: if start exceeds length the
                            // replacement is appended, otherwise the whole source becomes the
                            // replacement. With source abc and replacement X, start 5 and length 2
                            // give abcX, while start 3 and length 5 give X.
                            if (source.Length <= start_no)
                            {
                                if (start_no > length)
                                {
                                    resultText = source + newText;
                                }
                                else
                                {
                                    subText = source;
                                    resultText = source.Replace(subText, newText);
                                }
                            }
                            else
                            {

                                // Substring throws ArgumentOutOfRangeException when start plus
                                // length runs past the end, or when start or length is negative,
                                // and the catch below handles it. Source abc with start 1 and
                                // length 5 goes that way.
                                subText = source.Substring(start_no, length);
                                // Only the characters at start_no are replaced. "abab" with start 0,
                                // length 2 and "x" becomes "xab".
                                resultText = source.Substring(0, start_no) + newText + source.Substring(start_no + length);

                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // ExceptionThrown is set in both modes, before either rethrowing or
                        // returning ErrorStrings[1].
                        ExceptionThrown = true;
						if(RethrowLibraryComputationExceptions)
						{
							throw e;
						}
						else
						{
							return ErrorStrings[1].ToString();
						}

                    }
                }
                else
                {
                    // Unparsable start or length: the thrown message is the
                    // wrong-number-of-arguments string, while the returned value is
                    // ErrorStrings[1].
                    if(RethrowLibraryComputationExceptions)
                    {
						throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);                        
                    }
                    else
                    {
						return ErrorStrings[1].ToString();
                    }
                }
                // Reached after the non-empty source branches, with resultText holding the
                // assembled string.
                return resultText;
            }
            // Any argument count other than four returns the wrong-number-of-arguments string
            // without throwing, even when RethrowLibraryComputationExceptions is set.
            return FormulaErrorStrings[wrong_number_arguments];
        }
        /// <summary>
        /// Spells the number, adds a baht suffix and passes the text to TranslateText.
        /// </summary>
        public string ComputeBahtText(string arg)
        {
            string[] args = SplitArgsPreservingQuotedCommas(arg);
            // More than one argument returns the error string without throwing, in either mode.
            if (args.Length > 1)
                return FormulaErrorStrings[wrong_number_arguments];
            double result = 0;
            // The resolved argument must parse as a double; otherwise ErrorStrings[3] is thrown as
            // the message or ErrorStrings[5] is returned.
            if (!double.TryParse(GetValueFromArg(args[0]), out result))
            {
                if(RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[3].ToString());
                }
                else
                {
                    return ErrorStrings[5].ToString();
                }
            }
            // The cast truncates toward zero, so fractional amounts are dropped before spelling:
            // 12.75 is spelled as 12, followed by baht.
            string text = (Spell((Int32) result)) + " baht";
            // The language pair string and the English text go to TranslateText, and its result is
            // returned unchanged.
            const string langPair = "en|th";
            var translatedText = TranslateText(text, langPair);
            return translatedText;
        }

        /// <summary>
        /// Used prediction calculations.
        /// </summary>
        /// <returns>result as string</returns>
        public string ComputeLogest(string range)
        {
            // Arguments are split on ParseArgumentSeparator only, with no quote handling, so a
            // separator inside quoted text also splits. When that gives more than four pieces, the
            // fallback below re-splits.
            string[] args = range.Split(new char[] { ParseArgumentSeparator });

            int argsCount = args.GetLength(0);
            // defaultX is true only when one argument is given, and it is recomputed if the
            // fallback re-splits.
            bool defaultX = argsCount == 1;

            if (argsCount == 0 || argsCount > 4)
            {
                // Fallback: the text is split on the first character of TIC, and only odd-indexed
                // pieces, those lying between a pair of that character, are kept. Writing q for it
                // and with a comma separator, q1,2,3q,q4,5,6q first gives six pieces. It then
                // re-splits into an empty piece, 1,2,3, a comma, 4,5,6 and an empty piece, keeping
                // 1,2,3 and 4,5,6.
                string[] sample = range.Split(new char[] { TIC[0] });
                List<string> temparray = new List<string>();
                for (int j = 0; j < sample.Length; j++)
                {
                    if (j % 2 != 0)
                    {
                        temparray.Add(sample[j]);
                    }
                }
                args = temparray.ToArray();
                argsCount = args.GetLength(0);
                defaultX = argsCount == 1;
                // If the re-split still gives zero or more than four pieces, the
                // wrong-number-of-arguments string is returned.
                if (argsCount == 0 || argsCount > 4)
                    return FormulaErrorStrings[wrong_number_arguments];
            }


            double[] valuesYarray = GetDoubleArray(args[0]);
            double[] valuesXarray = null;
            // An empty second argument makes x a copy of the y values, taken before the log10 step
            // below. Clone on a double array copies the values, so that step leaves x untouched.
            if (argsCount > 1 && args[1] == string.Empty)
            {
                valuesXarray = (double[])valuesYarray.Clone();
            }
            else
            {
                // With a single argument, x starts as zeros of y's length and is filled below;
                // otherwise it is read from the second argument.
                valuesXarray = defaultX
                                         ? new double[valuesYarray.GetLength(0)]
                                         : GetDoubleArray(args[1]);
            }
            // n comes from the x values, and fewer than two points is an error. The log loop below
            // reads n y values.
            int n = valuesXarray.GetLength(0);
            if (n <= 1)
                return FormulaErrorStrings[wrong_number_arguments];
            if (defaultX)
            {
                // Excel takes these as an incremental vector starting at 1

                for (int i = 0; i < n; i++)
                {
                    valuesXarray[i] = i + 1;
                }
            }
            for (int i = 0; i < n; i++)
            {
                // The y values are replaced in place by their base-10 logs: 100 becomes 2, a zero
                // becomes negative infinity and a negative value becomes NaN.
                valuesYarray[i] = Math.Log10(valuesYarray[i]);
            }
            double m = 0;
            double b = 1;
            // ComputeLogestMB fills m and b from the log y values and x; the initial 0 and 1 are
            // overwritten through out.
            ComputeLogestMB(valuesYarray, valuesXarray, out m, out b);
            // Only m is returned; ComputeLogestb runs the same steps and returns b.
            return m.ToString();
        }
        /// <summary>
        /// Used prediction calculations.
        /// </summary>
        /// <returns>result as string</returns>
        public string ComputeLogestb(string range)
        {
            // Same steps as ComputeLogest but without the quote-based fallback: zero or more than
            // four pieces is an error straight away.
            string[] args = range.Split(new char[] { ParseArgumentSeparator });

            int argsCount = args.GetLength(0);
            bool defaultX = argsCount == 1;

            if (argsCount == 0 || argsCount > 4)
                return FormulaErrorStrings[wrong_number_arguments];


            double[] valuesYarray = GetDoubleArray(args[0]);
            // With a single argument, x starts as zeros of y's length, so it always matches y in
            // length.
            double[] valuesXarray = defaultX ? new double[valuesYarray.GetLength(0)] : GetDoubleArray(args[1]);
            int n = valuesXarray.GetLength(0);
            // Needs at least three points and equal x and y lengths.
            if (n <= 2 || n != valuesYarray.GetLength(0))
                return FormulaErrorStrings[wrong_number_arguments];

            if (defaultX)
            {
                // Excel takes these as an incremental vector starting at 1

                for (int i = 0; i < n; i++)
                {
                    valuesXarray[i] = i + 1;
                }
            }
            for (int i = 0; i < n; i++)
            {
                valuesYarray[i] = Math.Log10(valuesYarray[i]);
            }
            double m = 0;
            double b = 1;
            ComputeLogestMB(valuesYarray, valuesXarray, out m, out b);
            // Returns b from the same fit.
            return b.ToString();
        }

        #region exponential filters
                /// <summary>
                /// Returns an array containing the most recent length entries in inArray
                /// </summary>
                /// <param name="inArray">Array containing values</param>
                /// <param name="length">Maximum length to return</param>
                /// <returns>Array of length length containing the most recent length values of inArray</returns>
                public static double[] MostRecentValues(double[] inArray, int length)
                {
                    // Equal length returns the same array instance, not a copy, so changes to the
                    // result also change inArray.
                    if (inArray.Length == length)
                    {
                        return inArray;
                    }
                    else if (inArray.Length < length)
                    {
                        throw new ArgumentException("length of inArray must be greater than or equal to length");
                    }
                    else
                    {
                        double[] result = new double[length];
                        // Copies the first length elements, indices 0 to length - 1: [1, 2, 3, 4]
                        // with length 2 gives [1, 2].
                        Array.Copy(inArray, result, length);
                        return result;
                    }
                }
        // the mean of the array with most recents values weighted higher
        public double Mean(double[] array, double decayFactor, int length)
        {
            // Truncates with MostRecentValues and passes the result to the two-argument Mean
            // overload; a length larger than the array throws from MostRecentValues.
            double[] newArray = MostRecentValues(array, length);
            return Mean(newArray, decayFactor);
        }
        public double WeightedMean(double[] valueArray, double[] weightArray)
        {
            // weighted mean with different weights for each value
            if (valueArray.Length != weightArray.Length)
            {
                throw new ArgumentException("valueArray and weightArray must have the same number of elements");
            }
            double sumWeightedValues = 0;
            double sumWeights = 0;
            for (int i = 0; i < valueArray.Length; i++)
            {
                sumWeightedValues += valueArray[i] * weightArray[i];
                sumWeights += weightArray[i];
            }
            // Values [2, 4] with weights [1, 3] give (2 + 12) / 4 = 3.5. Weights summing to zero
            // give infinity or NaN from the double division, and empty arrays give 0 / 0, which is
            // NaN.
            sumWeightedValues /= sumWeights;
            return sumWeightedValues;
        }
        public static double UniformCumulativeDensityFunction(double x, double min, double max)


        {
            // The interval must be non-empty; max equal to min throws.
            if (max <= min)
            {
                throw new ArgumentException("max must be greater than min");
            }
            // Linear position of x in the interval, with no clamping: with min 0 and max 10, x =
            // 2.5 gives 0.25 and x = 15 gives 1.5.
            return (x - min) / (max - min);
        }
        public static double HalfLifeOfGeometricSeries(double decayFactor, int length)
        {
            // Returns k such that decayFactor ^ k ~= 0.5 for length ~= infinity
            if (length < 1)
            {
                return double.NaN;
            }
            // Solves decayFactor ^ k = 0.5 + 0.5 * decayFactor ^ length for k. With decayFactor
            // 0.5 and length 1 that is ln 0.75 / ln 0.5, about 0.415. A decayFactor of 1 gives 0 /
            // 0, which is NaN.
            return Math.Log(0.5 + 0.5 * Math.Pow(decayFactor, length)) / Math.Log(decayFactor);
        }
        public static double SumOfGeometricSeries(double decayFactor, int length)
        {
            // A length below 1 gives NaN.
            if (length < 1)
            {
                return double.NaN;
            }
            if (decayFactor == 1) { return length; }
            // Sum of 1 + d + ... + d^(length - 1): d = 0.5 and length 3 give (1 - 0.125) / 0.5 =
            // 1.75, that is 1 + 0.5 + 0.25. d = 1 is answered above, because this formula would
            // divide by zero.
            return (1 - Math.Pow(decayFactor, length)) / (1 - decayFactor);
        }
        public static double SumOfInfiniteGeometricSeries(double decayFactor)
        {
            // Only -1 < d < 1 gives a finite sum, 1 / (1 - d): d = 0.5 gives 2. A d of 1 or more
            // returns positive infinity, and -1 or less returns NaN.
            if (decayFactor >= 1)
            {
                return double.PositiveInfinity;
            }
            else if (decayFactor <= -1)
            {
                return double.NaN;
            }
            else
            {
                return 1 / (1 - decayFactor);
            }
        }
        public double Covariance(double[] array1, double[] array2, double decayFactor)
        {
            // The sample covariance with the most recent values weighted higher
            if (array1.Length != array2.Length)
            {
                throw new ArgumentException("Arrays must be the same length");
            }
            int length = array1.Length;
            double returnVal;
            // A single pair returns NaN.
            if (length == 1) { return double.NaN; }
            returnVal = 0;
            double currentWeight = 1;
            // Walks from the last element backwards with weights 1, d, d^2 and so on, so index
            // length - 1 carries weight 1. Arrays [1, 2] and [3, 4] with d = 0.5 give 2 * 4 + 0.5
            // * 1 * 3 = 9.5.
            for (int i = 0; i < length; i++)
            {
                returnVal += currentWeight * array1[length - 1 - i] * array2[length - 1 - i];
                currentWeight *= decayFactor;
            }
            // Decay-weighted means come from the two-argument Mean overload.
            double m1 = Mean(array1, decayFactor);
            double m2 = Mean(array2, decayFactor);
            // S sums the weights 1, d, d^2 and so on, and S2 sums their squares.
            double S = SumOfGeometricSeries(decayFactor, length);
            double S2 = SumOfGeometricSeries(decayFactor * decayFactor, length);
            // A scales the weighted sum of products and B the product of means. With d = 1 and
            // length 3, S = 3 and S2 = 3, so A = 3 / (9 - 3) = 0.5 and B = 1.5, giving (sum of
            // products - 3 * m1 * m2) / 2.
            double A = S / ((S * S) - S2);
            double B = S * A;
            returnVal = (A * returnVal) - (B * m1 * m2);
            return returnVal;
        }

                #endregion
        /// <summary>
        /// Recalculates every cell of the given range on the current sheet.
        /// </summary>
        /// <param name="range">The range of cells to refresh.</param>
        public void RefreshRange(RangeInfo range)
        {
            // Both bounds are inclusive, covering Top to Bottom and Left to Right.
            for (int row = range.Top; row <= range.Bottom; row++)
            {
                for (int col = range.Left; col <= range.Right; col++)
                {
                    // The cell reference is the column's alpha label followed by the row number.
                    string cellRef = RangeInfo.GetAlphaLabel(col) + row.ToString();
                    // dependencyLevel is reset before every cell, so each Refresh starts from
                    // level 0.
                    dependencyLevel = 0;
                    // The sheet family and id are looked up from the current grid for each cell,
                    // so a grid switch made for one cell carries into the next lookup.
                    GridSheetFamilyItem family = GetSheetFamilyItem(grid);
                    // The sheet token is the sheet id between two exclamation marks.
                    string sheetToken = "!" + GetSheetID(grid).ToString() + "!";
                    if (family.TokenToParentObject != null && family.TokenToParentObject.ContainsKey(sheetToken))
                    {
                        // When the family maps this token to a parent object, the shared grid
                        // field is switched to that object.
                        grid = family.TokenToParentObject[sheetToken] as ICalcData;
                    }
                    // Refresh receives the sheet-qualified reference.
                    cellRef = sheetToken + cellRef;
                    Refresh(cellRef);
                }
            }
        }
        /// <summary>
        /// Clears all registered variable names.
        /// </summary>
        public void ResetVariableNames()
        {
            // Both maps are cleared and set to null together, guarded only by
            // variableNamesToTokens being non-null. Afterwards, RegisterVariableNames must run
            // again before PlaceVariablenameTokensIntoFormula meets a bracketed name, because that
            // method reads variableNamesToTokens directly.
            if (variableNamesToTokens != null)
            {
                variableNamesToTokens.Clear();
                variableNamesToTokens = null;
                variableTokensToNames.Clear();
                variableTokensToNames = null;
            }
        }
        /// <summary>
        /// Registers variable names and assigns each new name a token.
        /// </summary>
        /// <param name="list">The variable names to register.</param>
        public void RegisterVariableNames(string[] list)
        {
            // The two maps are created on first registration, always together.
            if (variableNamesToTokens == null)
            {
                variableNamesToTokens = new Dictionary<object, object>();
                variableTokensToNames = new Dictionary<object, object>();
            }
            foreach (string name in list)
            {
                // Names are matched after trimming and lower-casing, so Rate and a padded
                // lower-case rate count as one name, and only the first spelling is registered.
                string key = name.Trim().ToLower();
                if (!variableNamesToTokens.ContainsKey(key))
                {
                    // Tokens are numbered from the current count: the first new name gets A1 and
                    // the next gets A2. The reverse map keeps the name as passed, untrimmed.
                    string token = "A" + (variableNamesToTokens.Count + 1).ToString();
                    variableNamesToTokens.Add(key, token);
                    variableTokensToNames.Add(token, name);
                }
            }
        }
        /// <summary>
        /// Overwrites each colon lying between a pair of TIC quote strings with a space, leaving
        /// the length and all other characters unchanged. Writing q for the quote, q1:2q:3 becomes
        /// q1 2q:3, and the colon outside the quotes stays.
        /// </summary>
        private string ZapQuotedColons(string s)
        {
            // we have to add a space between any colon and quote
            int start = s.IndexOf(TIC);
            // Each pass handles one quoted span, and an opening quote with no partner ends the
            // loop.
            while (start > -1)
            {
                // end is an offset counted from the character after the opening quote, not an
                // absolute index.
                int end = s.Substring(start + 1).IndexOf(TIC);
                // if we found matching quotes
                if (end > -1)
                {
                    // colonLocation uses the same offset base as end, so comparing the two keeps
                    // the search inside this quoted span.
                    int colonLocation = s.Substring(start + 1).IndexOf(':');
                    while (colonLocation > -1 && colonLocation < end)
                    {
                        // The colon at absolute index start + 1 + colonLocation is swapped for a
                        // space. The search is then redone and finds the next colon, since this
                        // one is gone.
                        s = s.Substring(0, colonLocation + start + 1) + " " + s.Substring(colonLocation + start + 2);
                        colonLocation = s.Substring(start + 1).IndexOf(':');
                    }
                }
                // move along the string
                start = end > -1 ? s.IndexOf(TIC, start + end + 2) : -1;
            }
            return s;
        }
        /// <summary>
        /// Replaces each name enclosed by LEFTBRACKET and RIGHTBRACKET with its registered token,
        /// dropping the brackets: if Rate was registered as A1, bracketed Rate followed by *2
        /// becomes A1*2. An unknown name or an unclosed bracket makes the whole result an empty
        /// string.
        /// </summary>
        public string PlaceVariablenameTokensIntoFormula(string formula)
        {
            int start = formula.IndexOf(LEFTBRACKET);
            while (start > -1)
            {
                // The closing bracket is searched for from the opening one onward.
                int end = formula.IndexOf(RIGHTBRACKET, start);
                if (end > -1)
                {
                    // extract the variable name
                    string varName = formula.Substring(start + 1, end - start - 1).ToLower().Trim();
                    // lookup the token corresponding to a variable with that name
                    object token;
                    // varName is reused to hold the token, or null when the name was never
                    // registered.
                    varName = variableNamesToTokens.TryGetValue(varName, out token) ? token.ToString() : null;
                    if (varName != null)
                    {
                        string right = String.Empty; // get the right part of the formula.
                        // right stays empty when the closing bracket is the formula's last
                        // character.
                        if (end < formula.Length - 1)
                        {
                            right = formula.Substring(end + 1);
                        }
                        // place the variable name in the formula.
                        if (start > 0)
                            formula = formula.Substring(0, start) + varName + right;
                        else
                            formula = varName + right;
                        // repeat the process
                        start = formula.IndexOf(LEFTBRACKET);
                    }
                    else
                    { // no variable name, leave the formula alone
                        // Unregistered name: the whole formula is discarded as an empty string.
                        return String.Empty;
                    }
                }
                else
                {   // no end of bacet, leave the formula dalone.
                    // An opening bracket without a closing one also gives an empty string.
                    return String.Empty;
                }
            }
            // Reached when no opening bracket remains.
            return formula;
        }
        #endregion
        #region private methods
        /// <summary>
		/// Used prediction calculations.
		/// </summary>
		/// <returns>Returns true or false</returns>
		private bool IsEqual(double d1, double d2)
        {
            // Equality within the ABSOLUTEZERO tolerance. The test is strict, so a difference
            // exactly equal to it counts as unequal.
            return (Math.Abs(d1 - d2) < ABSOLUTEZERO);
        }
        private string IsBlankOrVal(string args)
        {
            // Returns the resolved argument, or TRUEVALUESTR when it resolves to an empty string.
            string arg = GetValueFromArg(args);
            if (!arg.Equals(string.Empty))
            {
                return arg;
            }
            else
                return TRUEVALUESTR;
        }

        /// <summary>
        /// Evaluates Chebyshev series on |x|. The coefficients are fed from first to last through
        /// besselm1firstcheb and besselm1nextcheb, which update cs0, cs1 and cs2 by reference, and
        /// the series value is read as 0.5 * (cs0 - cs2). The sign of x is applied at the end, so
        /// the result is odd in x.
        /// </summary>
        public static double besseli1(double x)
        {
            double Result;
            double y;
            double z;
            double r = 0;
            double cs0 = 0;
            double cs1 = 0;
            double cs2 = 0;
            double b0 = 0;
            double b1 = 0;
            double b2 = 0;
            z = Math.Abs(x);
            // |x| up to 8 is mapped to y = |x| / 2 - 2, which covers -2 to 2: |x| = 4 gives y = 0.
            if (z <= 8)
            {
                y = z / 2.0 - 2.0;
                besselm1firstcheb(2.7779141127610464e-18, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -2.111421214358166e-17, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 1.5536319577362005e-16, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -1.1055969477353862e-15, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 7.600684294735408e-15, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -5.042185504727912e-14, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 3.223793365945575e-13, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -1.9839743977649436e-12, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 1.1736186298890901e-11, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -6.663489723502027e-11, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 3.625590281552117e-10, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -1.8872497517228294e-09, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 9.381537386495773e-09, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -4.445059128796328e-08, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 2.0032947535521353e-07, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -8.568720264695455e-07, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 3.4702513081376785e-06, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -1.3273163656039436e-05, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 4.781565107550054e-05, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -0.00016176081582589674, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 0.0005122859561685758, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -0.0015135724506312532, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 0.004156422944312888, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -0.010564084894626197, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 0.024726449030626516, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -0.05294598120809499, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 0.1026436586898471, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -0.17641651835783406, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 0.25258718644363365, ref cs0,
                    ref cs1, ref cs2);
                r = 0.5 * (cs0 - cs2);
                // The series value is scaled by |x| * e^|x|.
                z = r * z * Math.Exp(z);
            }
            else
            {
                // Above 8, y = 32 / |x| - 2 lies between -2 and 2: |x| = 16 gives y = 0. Math.Exp
                // overflows to infinity for |x| beyond about 709.
                y = 32.0 / z - 2.0;
                besselm1firstcheb(7.517296310842105e-18, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 4.414348323071708e-18, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -4.6503053684893586e-17, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -3.209525921993424e-17, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 2.96262899764595e-16, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 3.3082023109209285e-16, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -1.8803547755107825e-15, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -3.8144030724370075e-15, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 1.0420276984128802e-14, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 4.272440016711951e-14, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -2.1015418427726643e-14, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -4.0835511110921974e-13, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -7.198551776245908e-13, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 2.0356285441470896e-12, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 1.4125807436613782e-11, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 3.2526035830154884e-11, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -1.8974958123505413e-11, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -5.589743462196584e-10, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -3.835380385964237e-09, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -2.6314688468895196e-08, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -2.512236237870209e-07, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -3.882564808877691e-06, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -0.00011058893876262371, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, -0.009761097491361469, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(y, 0.7785762350182801, ref cs0,
                    ref cs1, ref cs2);
                r = 0.5 * (cs0 - cs2);
                // This branch scales by e^|x| / sqrt(|x|).
                z = r * Math.Exp(z) / Math.Sqrt(z);
            }
            // A negative x flips the sign of the result.
            if ((double)(x) < 0.0)
            {
                z = -z;
            }
            Result = z;
            return Result;
        }

        /// <summary>
        /// Two Chebyshev series split at x = 2, evaluated through the same besselm1 helpers as
        /// besseli1.
        /// </summary>
        public static double besselk1(double x)
        {
            double Result;
            double y;
            double r = 0;
            double cs0 = 0;
            double cs1 = 0;
            double cs2 = 0;
            double b0 = 0;
            double b1 = 0;
            double b2 = 0;
            // y = x / 2 is only used in the small-argument branch.
            y = 0.5 * x;
            if ((double)(x) <= 2.0)
            {
                // For x up to 2, b0 = x * x - 2 maps 0 to 2 onto -2 to 2: x = 1 gives -1.
                b0 = x * x - 2.0;
                besselm1firstcheb(-7.023863479386288e-18, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, -2.427449850519366e-15, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, -6.666901694199329e-13, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, -1.4114883926335278e-10, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, -2.213387630734726e-08, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, -2.4334061415659684e-06, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, -0.0001730288957513052, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, -0.006975723859639864, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, -0.12261118082265715, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, -0.3531559607765449, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, 1.5253002273389478, ref cs0,
                    ref cs1, ref cs2);
                r = 0.5 * (cs0 - cs2);
                // Adds ln(x / 2) * besseli1(x) to r / x. A negative x gives NaN from Math.Log, and
                // x = 0 gives a non-finite result.
                Result = Math.Log(y) * besseli1(x) + r / x;
            }
            else
            {
                // Above 2, b0 = 8 / x - 2 maps 2 to infinity onto 2 down to -2: x = 4 gives 0.
                b0 = (8.0 / x) - 2.0;
                besselm1firstcheb(-5.756744483665017e-18, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, 1.7940508731475592e-17, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, -5.689462558442859e-17, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, 1.838093544366639e-16, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, -6.057047248373319e-16, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, 2.038703165624334e-15, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, -7.019837090418314e-15, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, 2.4771544244813043e-14, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, -8.976705182324994e-14, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, 3.3484196660784293e-13, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, -1.2891739609510289e-12, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, 5.13963967348173e-12, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, -2.1299678384275683e-11, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, 9.218315187605006e-11, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, -4.1903547593418965e-10, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, 2.015049755197033e-09, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, -1.0345762465678097e-08, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, 5.7410841254500495e-08, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, -3.5019606030878126e-07, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, 2.406484947837217e-06, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, -1.936197974166083e-05, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, 0.00019521551847135162, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, -0.002857816859622779, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, 0.10392373657681724, ref cs0,
                    ref cs1, ref cs2);
                besselm1nextcheb(b0, 2.7206261904844427, ref cs0,
                    ref cs1, ref cs2);
                r = 0.5 * (cs0 - cs2);
                // This branch scales by e^-x / sqrt(x).
                Result = Math.Exp(-x) * r / Math.Sqrt(x);
            }
            return Result;
        }
        /// <summary>
        /// Same two-branch Chebyshev layout as besselk1, but using besselmfirstcheb,
        /// besselmnextcheb and besseli0.
        /// </summary>
        public static double besselk0(double x)
        {
            double Result;
            double r = 0;
            double cs0 = 0;
            double cs1 = 0;
            double cs2 = 0;
            double b0 = 0;
            double b1 = 0;
            double b2 = 0;
            if ((double)(x) <= 2.0)
            {
                // For x up to 2, b0 = x * x - 2, as in besselk1.
                b0 = x * x - 2.0;
                besselmfirstcheb(1.374465435613523e-16, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, 4.25981614279661e-14, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, 1.0349695257633842e-11, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, 1.904516377220209e-09, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, 2.5347910790261494e-07, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, 2.286212103119452e-05, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, 0.001264615411446926, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, 0.0359799365153615, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, 0.3442898999246285, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, -0.5353273932339028, ref cs0, ref cs1,
                    ref cs2);
                r = 0.5 * (cs0 - cs2);
                // Subtracts ln(x / 2) * besseli0(x) from the series value; a non-positive x
                // reaches Math.Log with zero or a negative number.
                r = r - Math.Log(0.5 * x) * besseli0(x);
            }
            else
            {
                // Above 2, b0 = 8 / x - 2, as in besselk1.
                b0 = 8.0 / x - 2.0;
                besselmfirstcheb(5.300433772686263e-18, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, -1.6475804301524212e-17, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, 5.2103915050390274e-17, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, -1.678231096805412e-16, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, 5.512055978524319e-16, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, -1.848593377343779e-15, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, 6.3400764774050706e-15, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, -2.2275133269916698e-14, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, 8.032890775363575e-14, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, -2.9800969231727303e-13, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, 1.140340588208475e-12, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, -4.514597883373944e-12, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, 1.8559491149547177e-11, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, -7.957489244477107e-11, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, 3.577397281400301e-10, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, -1.69753450938906e-09, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, 8.574034017414225e-09, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, -4.660489897687948e-08, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, 2.766813639445015e-07, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, -1.8317555227191195e-06, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, 1.39498137188765e-05, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, -0.00012849549581627802, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, 0.0015698838857300533, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, -0.0314481013119645, ref cs0, ref cs1,
                    ref cs2);
                besselmnextcheb(b0, 2.4403030820659555, ref cs0, ref cs1,
                    ref cs2);
                r = 0.5 * (cs0 - cs2);
                // This branch scales by e^-x / sqrt(x).
                r = r * Math.Exp(-x) / Math.Sqrt(x);
            }
            Result = r;
            return Result;
        }

        /// <summary>
        /// Builds rows 1 to N - 1 of a with column j1 removed, packed left into an N - 1 by 3
        /// array. For N = 3, j1 = 1 and rows [1 2 3], [4 5 6], [7 8 9], the result is [4 6 0], [7 9
        /// 0], with the third column left at 0. An N above 4 needs more than three columns and
        /// throws IndexOutOfRangeException.
        /// </summary>
        private double[,] generateSubArray(double[,] a, int N, int j1)
        {
            double[,] result = new double[N - 1, 3];

            for (int i = 1; i < N; i++)
            {
                int z = 0;
                for (int j = 0; j < N; j++)
                {
                    if (j != j1)
                    {
                        result[i - 1, z] = a[i, j];
                        z++;
                    }
                }
            }
            return result;
        }
        #endregion

		/// <summary>
		/// Returns the text between the first strStart and the first strEnd after it: f(a,b) with (
		/// and ) gives a,b. If either marker is absent, the result is an empty string.
		/// </summary>
		public static string getBetween(string strSource, string strStart, string strEnd)
        {
            if (strSource.Contains(strStart) && strSource.Contains(strEnd))
            {
                int Start, End;

                Start = strSource.IndexOf(strStart, 0) + strStart.Length;
                // strEnd is searched from just after strStart. If it occurs only before that
                // point, IndexOf returns -1 and Substring throws ArgumentOutOfRangeException.
                End = strSource.IndexOf(strEnd, Start);
                return strSource.Substring(Start, End - Start);
            }

            return "";
        }

    }
}
