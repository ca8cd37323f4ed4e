/*
 * Implements spreadsheet functions for continuous distributions and related statistics on
 * CalcEngine: Weibull, exponential, gamma and lognormal values, inverses of the gamma, Student t,
 * F, lognormal and critical binomial functions, the log-gamma function and the geometric mean.
 * Each public Compute method takes the raw argument text and splits it with
 * SplitArgsPreservingQuotedCommas. It resolves each piece through GetValueFromArg, parses and
 * range-checks the numbers, and returns the result formatted as text. Failures either throw or
 * return an entry from the error-string tables, as RethrowLibraryComputationExceptions decides.
 * The private helpers carry the math: GammaInv drives a three-state root search over the gamma
 * upper tail built on two incomplete-gamma evaluators, and the t inverse uses closed forms or
 * Newton steps on the t density and cumulative function.
 */
using System;
using System.Collections.Generic;
using System.Globalization;


namespace Syncfusion.Calculate
{
    /// <summary>
    /// The calculation engine which is capable of evaluating formulas. 
    /// When "rethrowLibraryComputationExceptions" is false, a suitable error string is returned to cell as result for exceptions raised in this class's functions,else the exception is rethrown to the caller.
    /// </summary>
    public partial class CalcEngine : IDisposable
    {
        #region Public Methods
        /// <summary>
        /// Computes the Weibull distribution of a given argument
        /// </summary>
        /// <param name="argList">A string list of arguments separated by "," (x,alpha,beta,cumulative) (cumulative is optional)</param>
        /// <returns>Returns a string containing a double value representing the probability found. Returns appropriate error string in case of exception.</returns>
        public string ComputeWeiBullODist(string argList)
        {
            // Exactly four pieces are required: x, alpha, beta and the cumulative flag. Any other
            // count fails before anything is resolved.
            string[] argArray = SplitArgsPreservingQuotedCommas(argList);
            int length = argArray.GetLength(0);
            if (length != 4)
            {
                // When RethrowLibraryComputationExceptions is set, each failure throws with a
                // message; otherwise the same condition yields a string that becomes the cell
                // result.
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }

            double val1, val2, val3;
            double cumulativeResult = 0.0;
            bool cumulative = true;
            for (int i = 0; i < (length - 1); i++) // Cumulative/Cell needs to be checked in a different way,hence keeping it out of the for statement
            {
                // Only x, alpha and beta are resolved and stripped of TIC quote characters; the
                // fourth piece keeps its raw text for the flag test below.
                argArray[i] = GetValueFromArg(argArray[i]).Replace(TIC, string.Empty);
            }
            // All three must parse as numbers; otherwise control falls to the else branch, which
            // reports errorStrings[1].
            if (Double.TryParse(argArray[0], NumberStyles.Any, null, out val1) && Double.TryParse(argArray[1], NumberStyles.Any, null, out val2) && Double.TryParse(argArray[2], NumberStyles.Any, null, out val3))
            {
                // x may be zero, but alpha and beta must be strictly positive, because beta is a
                // divisor and alpha an exponent.
                if (val1 < 0 || val2 <= 0 || val3 <= 0)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_arg_value]);
                    }
                    return errorStrings[4].ToString();
                }
                if (val2.ToString().Length >= 5 && val3.ToString().Length >= 3)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[incorrect_array_length]);
                    }
                    return errorStrings[4].ToString();
                }
                if (length != 3)
                {
                    // The flag is set by the literal TRUEVALUESTR or by any fourth argument that
                    // parses as a nonzero number. Any other text gives the density.
                    cumulativeResult = ((argArray[3] == TRUEVALUESTR) ? 1 : 0);
                    double tempdouble = 0;
                    if (Double.TryParse(argArray[3], NumberStyles.Any, null, out tempdouble))
                    {
                        cumulativeResult = (tempdouble != 0) ? 1 : 0;
                    }
                }
                // The flag is folded back into a bool, and cumulativeResult is then reused to hold
                // the distribution value itself.
                cumulative = (cumulativeResult == 1) ? true : false;
                // The cumulative form is 1 - exp(-(x/beta)^alpha) and the density is alpha *
                // x^(alpha-1) * exp(-(x/beta)^alpha) / beta^alpha. For x = 1, alpha = 2, beta = 1
                // these give 1 - e^-1 ≈ 0.632 and 2e^-1 ≈ 0.736.
                cumulativeResult = cumulative ? (1 - Math.Exp(-Math.Pow((val1 / val3), val2))) :
                    ((Math.Pow(val1, val2 - 1) * Math.Exp(-Math.Pow(val1 / val3, val2))) * val2) / (Math.Pow(val3, val2));
            }
            else
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(errorStrings[1].ToString() + " " + FormulaErrorStrings[invalid_parameter]);
                }
                return errorStrings[1].ToString();
            }
            // The value is formatted with the current culture's default double format.
            return cumulativeResult.ToString();
        }
        /// <summary>
        /// Returns an Exponential Distribution value.
        /// </summary>
        /// <param name="argList">Values to use when evaluating the distribution function.</param>
        /// <returns>Returns Exponential Distribution value.</returns>
        public string ComputeExponODist(string argList)
        {
            string[] argArray = SplitArgsPreservingQuotedCommas(argList);
            int length = argArray.GetLength(0);
            // Exactly three pieces are required (x, lambda, cumulative), and an empty argument
            // list is also refused. The non-throwing path here returns errorStrings[4].
            if (length != 3 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return errorStrings[4].ToString();
            }
            // The raw list is screened by FormulaErrorStringCheck. If that yields one of
            // ErrorStrings, the string is returned before any argument is resolved.
            string onError = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(onError)) return onError;
            double val1, val2, val3;
            double probability = 0;
            bool tempbool;
            for (int i = 0; i < length; i++)
            {
                // Each piece is resolved and unquoted. An empty value becomes 0 and Boolean text
                // becomes 1 or 0, so a TRUE flag parses as 1 and FALSE as 0.
                argArray[i] = GetValueFromArg(argArray[i]).Replace(TIC, string.Empty);
                argArray[i] = string.IsNullOrEmpty(argArray[i]) ? "0" : argArray[i];
                argArray[i] = Boolean.TryParse(argArray[i], out tempbool) ? Convert.ToInt16(tempbool).ToString() : argArray[i];
            }
            if (Double.TryParse(argArray[0], NumberStyles.Any, null, out val1) && Double.TryParse(argArray[1], NumberStyles.Any, null, out val2) && Double.TryParse(argArray[2], NumberStyles.Any, null, out val3))
            {
                // x must be non-negative and lambda strictly positive; the cumulative flag has no
                // range limit.
                if (val1 < 0 || val2 <= 0)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                    }
                    return errorStrings[4].ToString();
                }
                else
                {
                    // Only a flag of exactly zero selects the density lambda * e^(-lambda x); any
                    // other number selects the cumulative 1 - e^(-lambda x). For x = 1 and lambda
                    // = 2 the density is 2e^-2 ≈ 0.271 and the cumulative value is 1 - e^-2 ≈
                    // 0.865.
                    if (val3 == 0)
                    {
                        probability = val2 * Math.Exp(-val2 * val1);
                    }
                    else
                    {
                        probability = 1 - Math.Exp(-val2 * val1);
                    }
                }
            }
            else
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(errorStrings[1].ToString() + " " + FormulaErrorStrings[invalid_parameter]);
                }
                return errorStrings[1].ToString();
            }

            return probability.ToString();
        }

        /// <summary>
        /// Calculates the Gamma inverse
        /// </summary>
        /// <param name="p">Probability</param>
        /// <param name="a">Alpha</param>
        /// <param name="b">Beta</param>
        /// <returns>Returns the gamma inverse</returns>
        private double GammaInv(double p, double a, double b)
        {
            // The search runs on the upper-tail probability Q(a, x) that GammaInvUpperIncomplete
            // returns, so the lower-tail p is replaced by its complement first.
            p = 1.0 - p;
            // beginX and endX bracket the root in x, and beginY and endY hold the upper-tail
            // values at the opposite ends. Q falls as x rises, so Q(beginX) pairs with endY and
            // Q(endX) with beginY. endX starts at a large sentinel that GammaInvMiddleState tests
            // to learn whether an upper bracket has been found. di first holds 1/(9a) for the
            // starting guess.
            double beginX = 0.0, endX = 4.503599627370496E+15, beginY = 0.0, endY = 1.0, di = 1.0 / (9.0 * a);
            // The starting guess comes from a cube-root normal approximation, a * (1 - 1/(9a) - z
            // * sqrt(1/(9a)))^3, where z is the standard normal inverse of the complemented
            // probability. For p = 0.5 and a = 1, z = 0 and the guess is (8/9)^3 ≈ 0.702, close to
            // the exact median ln 2 ≈ 0.693.
            double result = 1 - di - StandardNormalCumulativeDistributionFunctionInverse(p) * Math.Sqrt(di);
            result = a * result * result * result;
            // State 1 tries Newton steps, state 2 widens the bracket upward and state 3 narrows it
            // by interpolation. Each helper returns the next state, and 0 ends the loop. The
            // bracket, delta and guess are passed by ref, so every state continues from the values
            // the previous one left.
            int state = 1;
            do
            {
                switch (state)
                {
                    case 1:
                        state = GammaInvInitialState(a, p, ref beginX, ref beginY, ref endX, ref endY, ref di, ref result);
                        break;
                    case 2:
                        state = GammaInvMiddleState(a, p, ref beginX, ref beginY, ref endX, ref endY, ref di, ref result);
                        break;
                    case 3:
                        state = GammaInvFinalState(a, p, ref beginX, ref beginY, ref endX, ref endY, ref di, ref result);
                        break;
                }
            } while (state != 0);
            // The search works on the unit-scale gamma, so the root is multiplied by the scale b
            // at the end.
            return result * b;
        }

        /// <summary>
        /// This method is called when Gamma Inverse is in initial state.
        /// </summary>
        /// <param name="a">Alpha</param>
        /// <param name="p">Probability</param>
        /// <param name="beginX">Beginning value of x</param>
        /// <param name="beginY">Beginning value of y</param>
        /// <param name="endX">Ending value of x</param>
        /// <param name="endY">Ending value of y</param>
        /// <param name="di">A delta in x</param>
        /// <param name="result">Result so far</param>
        /// <returns>Returns the stage in which the Gammainv was</returns>
        private int GammaInvInitialState(double a, double p, ref double beginX, ref double beginY, ref double endX, ref double endY, ref double di, ref double result)
        {

            // At most ten Newton steps are tried. Each break sets di to 0.0625 as the first growth
            // step for state 2; if all ten steps run out, di keeps the last Newton correction.
            for (int i = 0; i < 10; i++)
            {
                // A guess outside the current bracket means Newton has overshot, so Newton is
                // abandoned.
                if ((result > endX) || (result < beginX))
                {
                    di = 0.0625;
                    break;
                }
                double tempByx = GammaInvUpperIncomplete(a, result);
                // An upper-tail value outside the bracket's y-range likewise marks the step as
                // unreliable.
                if ((tempByx < beginY) || (tempByx > endY))
                {
                    di = 0.0625;
                    break;
                }
                // Q below p means the guess lies right of the root, so it becomes the new upper
                // end; otherwise it becomes the new lower end. This keeps the root between beginX
                // and endX.
                if (tempByx < p)
                {
                    endX = result;
                    beginY = tempByx;
                }
                else
                {
                    beginX = result;
                    endY = tempByx;
                }
                // di briefly holds the log of the gamma density x^(a-1) e^-x / Gamma(a). The
                // negated density is the slope of Q.
                di = (a - 1.0) * Math.Log(result) - result - GammaLn(a);
                // When the log density is this far negative, its exponential would underflow
                // toward zero and the Newton division would blow up, so the search moves on to the
                // bracketing states.
                if (di < -7.0978271289338397E+2)
                {
                    di = 0.0625;
                    break;
                }
                // This is the Newton correction (Q - p) / Q'(x) with Q'(x) = -density; subtracting
                // it moves the guess toward Q = p.
                di = (tempByx - p) / (-Math.Exp(di));
                // A relative step below 1e-15 counts as converged. Returning 0 ends GammaInv's
                // loop and skips the later states.
                if ((Math.Abs(di / result) < 1E-15))
                {
                    return 0;
                }
                result = result - di;
            }
            return 2;
        }

        /// <summary>
        /// Sub-method used to calculate Gamma Inverse.
        /// </summary>
        /// <param name="a">Alpha</param>
        /// <param name="p">Probabaility</param>
        /// <param name="beginX">Beginning value of x</param>
        /// <param name="beginY">Beginning value of y</param>
        /// <param name="endX">Ending value of x</param>
        /// <param name="endY">Ending value of y</param>
        /// <param name="di">A delta in x</param>
        /// <param name="result">Result so far</param>
        private int GammaInvMiddleState(double a, double p, ref double beginX, ref double beginY, ref double endX, ref double endY, ref double di, ref double result)
        {
            // endX is still the sentinel only if state 1 never found a guess whose tail fell below
            // p. In that case the guess is grown geometrically until it passes the root; otherwise
            // the bracket is already closed and nothing is done.
            if (endX == 4.503599627370496E+15)
            {
                // A non-positive guess cannot be scaled upward, so the growth restarts from 1.
                if (result <= 0)
                {
                    result = 1;
                }
                do
                {
                    // The increment doubles each round. With di = 0.0625 the guess is multiplied
                    // by 1.0625, then 1.125, then 1.25, and so on.
                    result = (1 + di) * result;
                    double tempbyx = GammaInvUpperIncomplete(a, result);
                    // The first guess with Q below p becomes the upper end and stops the loop;
                    // beginX keeps whatever lower end state 1 left.
                    if (tempbyx < p)
                    {
                        endX = result;
                        beginY = tempbyx;
                        break;
                    }
                    di = di * 2;
                } while (endX == 4.503599627370496E+15);
            }
            // State 3 always follows this state.
            return 3;
        }
        /// <summary>
        /// Final sub-method used to calculate Gamma Inverse.
        /// </summary>
        /// <param name="a">Alpha</param>
        /// <param name="p">Probability</param>
        /// <param name="beginX">Beginning value of x</param>
        /// <param name="beginY">Beginning value of y</param>
        /// <param name="endX">Ending value of x</param>
        /// <param name="endY">Ending value of y</param>
        /// <param name="di">A delta in x</param>
        /// <param name="result">Result so far</param>
        private int GammaInvFinalState(double a, double p, ref double beginX, ref double beginY, ref double endX, ref double endY, ref double di, ref double result)
        {
            // di now means a fraction of the bracket width, and the first point tried is the
            // midpoint.
            di = 0.5;
            // tempDi counts consecutive moves of the same end: it rises for lower-end moves and
            // falls for upper-end moves.
            double tempDi = 0.0;
            // At most 400 refinements are made. The method then returns 0 whether or not the stop
            // test was met, leaving the last point tried in result.
            for (int i = 0; i < 400; i++)
            {
                // The new point lies a fraction di of the way from beginX to endX.
                result = beginX + (di * (endX - beginX));
                double tempByx = GammaInvUpperIncomplete(a, result);
                // The loop stops when the bracket is relatively narrower than about 5e-15, when Q
                // matches p to the same relative accuracy, or when the point is not positive.
                if ((Math.Abs((endX - beginX) / (beginX + endX)) < 5.0000000000000048E-15) ||
                    (Math.Abs((tempByx - p) / p) < 5.0000000000000048E-15) || (result <= 0))
                {
                    break;
                }
                // Q at or above p means the point lies left of the root, so it becomes the new
                // lower end.
                if (tempByx >= p)
                {
                    beginX = result;
                    endY = tempByx;
                    // A switch from upper-end moves back to lower-end moves resets to plain
                    // bisection. After more than one lower-end move in a row, di is pushed halfway
                    // toward 1; otherwise it is set from where p lies between beginY and endY.
                    if (tempDi < 0)
                    {
                        di = 0.5;
                        tempDi = 0;
                    }
                    else
                    {
                        di = (tempDi > 1) ? ((0.5 * di) + 0.5) : ((p - beginY) / (endY - beginY));
                    }
                    tempDi++;
                }
                else
                {
                    // Q below p means the point lies right of the root, so it becomes the new
                    // upper end. After more than one such move in a row the fraction is halved.
                    endX = result;
                    beginY = tempByx;
                    if (di > 0)
                    {
                        di = 0.5;
                        tempDi = 0;
                    }
                    else
                    {
                        di = (tempDi < -1) ? (0.5 * di) : ((p - beginY) / (endY - beginY));
                    }
                    tempDi--;
                }
            }
            return 0;
        }

        /// <summary>
        /// Gets the upper incomplete gamma distribution 
        /// </summary>
        /// <param name="a">Alpha</param>
        /// <param name="x">x</param>
        /// <returns>Returns the upper incomplete Gamma distribution</returns>
        private double GammaInvUpperIncomplete(double a, double x)
        {
            // tempExp is x^a e^-x / Gamma(a), computed through logs so that large a or x do not
            // overflow; x must be positive for the log.
            double tempExp = Math.Exp((a * Math.Log(x)) - x - GammaLn(a));
            // For x below 1 or below a, the lower series converges quickly, so Q = 1 - P;
            // otherwise the continued fraction gives Q directly. GammaDistCummulative uses the
            // complementary test, so both methods choose the same evaluator for given a and x.
            if ((x < 1) || (x < a))
            {
                return 1 - (tempExp * GammaLowerIncomplete(a, x));
            }
            else
            {
                return tempExp * GammaUpperIncomplete(a, x);
            }
        }

        /// <summary>
        /// Gets the lower incomplete gamma distribution 
        /// </summary>
        /// <param name="a">Alpha</param>
        /// <param name="x">x</param>
        /// <returns>Returns the lower incomplete Gamma distribution</returns>
        private double GammaLowerIncomplete(double a, double x)
        {
            // The loop sums 1 + x/(a+1) + x^2/((a+1)(a+2)) + ... until a term falls below 1e-15 of
            // the sum. Divided by a and multiplied by x^a e^-x / Gamma(a), the sum gives the lower
            // regularized gamma P(a, x). For a = 1 and x = 1 the sum tends to e - 1 ≈ 1.718.
            double d1 = a;
            double d2 = 1.0;
            double d3 = 1.0;
            do
            {
                d1++;
                d2 *= x / d1;
                d3 += d2;
            } while ((d2 / d3) > 1.0E-15);
            return d3 / a;
        }

        /// <summary>
        /// Gets the upper incomplete gamma distribution 
        /// </summary>
        /// <param name="a">Alpha</param>
        /// <param name="x">x</param>
        /// <returns>Returns the upper incomplete Gamma distribution</returns>
        private double GammaUpperIncomplete(double a, double x)
        {
            // Evaluates the continued fraction for the upper regularized gamma by forward
            // recurrence, with numerators in d4 and d5 and denominators in d6 and d7. d8 is the
            // current convergent and d9 its relative change. The caller multiplies d8 by x^a e^-x
            // / Gamma(a).
            double d1 = 1 - a;
            double d2 = x + d1 + 1;
            double d3 = 0.0;
            double d4 = x + 1;
            double d5 = 1.0;
            double d6 = d2 * x;
            double d7 = x;
            double d8 = d4 / d6;
            double d9 = 1.0;
            do
            {
                d3 = d3 + 1.0;
                d1 = d1 + 1.0;
                d2 = d2 + 2.0;
                double d10 = d1 * d3;
                double d11 = d4 * d2 - (d5 * d10);
                double d12 = d6 * d2 - (d7 * d10);
                // A zero denominator skips the update, keeping the previous convergent and change,
                // so the loop simply takes another term.
                if (d12 != 0)
                {
                    d9 = Math.Abs(((d12 * d8) - d11) / d11);
                    d8 = d11 / d12;
                }
                d5 = d4;
                d4 = d11;
                d7 = d6;
                d6 = d12;
                // When the numerator grows past the threshold, all four recurrence terms are
                // scaled down together. The convergent is a ratio, so the common factor cancels
                // and only overflow is prevented.
                if (Math.Abs(d11) > 4.503599627370496E+15)
                {
                    d5 = d5 * 2.220446049250313E-16;
                    d4 = d4 * 2.220446049250313E-16;
                    d7 = d7 * 2.220446049250313E-16;
                    d6 = d6 * 2.220446049250313E-16;
                }
            } while (d9 > 1.0E-15);
            return d8;
        }

        /// <summary>
        /// Gets the Gamma Distribution Cummulative
        /// </summary>
        /// <param name="a">Alpha</param>
        /// <param name="b">Beta</param>
        /// <param name="x">x</param>
        /// <returns>Gamma Distribution Cummulative</returns>
        private double GammaDistCummulative(double a, double b, double x)
        {
            // x is divided by the scale b so the rest works on the unit-scale gamma. x = 0 returns
            // 0 directly, which avoids the log of zero.
            x /= b;
            if (x == 0)
                return 0.0;
            double temp = Math.Exp((a * Math.Log(x)) - x - GammaLn(a));
            // Large x, above both 1 and a, uses 1 minus the continued-fraction upper tail; other x
            // use the series. For a = 1, b = 2, x = 2, x becomes 1 and the series branch gives
            // e^-1 * (e - 1) = 1 - e^-1 ≈ 0.632, taking ln Gamma(1) = 0.
            if (x > 1 && x > a)
                return 1 - (temp * GammaUpperIncomplete(a, x));
            else
                return temp * GammaLowerIncomplete(a, x);
        }

        /// <summary>
        /// Gets the Probability for Gamma Distribution
        /// </summary>
        /// <param name="a">Alpha</param>
        /// <param name="b">Beta</param>
        /// <param name="x">x</param>
        /// <returns>Probability for Gamma Distribution</returns>
        private double GammaDistProbability(double a, double b, double x)
        {
            // Returns the density x^(a-1) e^(-x/b) / (Gamma(a) b^a), formed through logs; x = 0
            // returns 0, which skips the log of zero. For a = 1, b = 2, x = 2 this is exp(-ln 2 -
            // 1) = e^-1 / 2 ≈ 0.184.
            if (x == 0)
                return 0.0;
            else
                return Math.Exp(-GammaLn(a) - (a * Math.Log(b)) + ((a - 1) * Math.Log(x)) - (x / b));
        }
        /// <summary>
		/// Computes the Gamma distribution of the arguments
		/// </summary>
		/// <param name="argList">List of arguments </param>
		/// <returns>Returns the Gamma distribution </returns>
        public string ComputeGammadist(string argList)
        {
            // Forwards the argument text unchanged, so the result is exactly that of
            // ComputeGammaOdist.
            return ComputeGammaOdist(argList);
        }
        /// <summary>
        /// Computes the Gamma inverse of the arguments
        /// </summary>
        /// <param name="argList">List of arguments</param>
        /// <returns> Returns the Gamma inverse </returns>
        public string ComputeGammainv(string argList)
        {
            // Forwards the argument text unchanged to ComputeGammaOinv.
            return ComputeGammaOinv(argList);
        }

        #region ComputeGeomean

        /// <summary>
		/// Compute the geometric mean 
		/// </summary>
        /// <param name="range">A string list of arguments to compute geometric mean</param>
		/// <returns>Returns the geometric mean </returns>
        public string ComputeGeomean(string range)
        {
            // target accumulates the product of all numeric values and count records how many were
            // used. With no numbers at all, the method returns 1, the untouched starting product.
            double target = 1;
            string text;
            double result;

            int count = 0;
            // The range text is passed by ref to AdjustRangeArg before splitting, so the split
            // sees whatever form that call leaves.
            AdjustRangeArg(ref range);
            string[] args = SplitArgsPreservingQuotedCommas(range);
            foreach (string arg in args)
            {
                // A piece containing ':' is read cell by cell as a range, but such a piece that
                // starts with TIC is refused as a bad formula.
                if (arg.IndexOf(':') > -1)
                {
                    if (arg.StartsWith(TIC))
                    {
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                        }
                        return ErrorStrings[1].ToString();
                    }
                    foreach (string cell in GetCellsFromArgs(arg))
                    {
                        try
                        {
                            text = GetValueFromArg(cell);
                        }
                        catch (Exception e)
                        {
                            // A failure while reading a cell sets ExceptionThrown. The stored
                            // LibraryComputationException is rethrown when rethrowing is on;
                            // otherwise the exception message becomes the result.
                            ExceptionThrown = true;
                            if (rethrowLibraryComputationExceptions && LibraryComputationException != null)
                            {
                                throw LibraryComputationException;
                            }
                            return e.Message;
                        }
                        // Empty cells are skipped. An error string in any cell becomes the result,
                        // while other non-numeric text in a range is ignored and does not raise
                        // the count.
                        if (text.Length > 0)
                        {
                            if (ErrorStrings.Contains(text))
                            {
                                if (RethrowLibraryComputationExceptions)
                                {
                                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                                }
                                return text;
                            }
                            else
                            {
                                if (double.TryParse(text, NumberStyles.Any, null, out result))
                                {
                                    count++;
                                    target *= result;
                                }
                                else
                                {
                                    if (ErrorStrings.Contains(text))
                                        return text;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A single argument is read the same way, but it is also screened by
                    // FormulaErrorStringCheck as a number argument before parsing.
                    try
                    {
                        text = GetValueFromArg(arg);
                    }
                    catch (Exception e)
                    {
                        ExceptionThrown = true;
                        if (rethrowLibraryComputationExceptions && LibraryComputationException != null)
                        {
                            throw LibraryComputationException;
                        }
                        return e.Message;
                    }

                    if (text.Length > 0)
                    {
                        string onError = FormulaErrorStringCheck(text, FormulaArgumentType.Numbers);
                        if (ErrorStrings.Contains(onError)) return onError;
                        if (double.TryParse(text, NumberStyles.Any, null, out result))
                        {
                            count++;
                            target *= result;
                        }
                        else
                        {
                            if (ErrorStrings.Contains(text))
                                return text;
                        }
                    }
                }
            }
            // The result is the count-th root of the product; for 2 and 8 the product is 16 and
            // 16^(1/2) = 4.
            if (count > 0)
            {
                target = Math.Pow(target, 1.0 / count);
            }
            return target.ToString();
        }
        #endregion
        /// <summary>
		/// Computes the Gamma distribution of the arguments
		/// </summary>
		/// <param name="argList">List of arguments </param>
		/// <returns>Returns the Gamma distribution </returns>
        public string ComputeGammaOdist(string argList)
        {
            // Three or four pieces are accepted: x, alpha, beta and an optional cumulative flag.
            string[] argArray = SplitArgsPreservingQuotedCommas(argList);
            int length = argArray.GetLength(0);
            if ((length != 4 && length != 3) || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            string onError = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(onError)) return onError;
            double val1, val2, val3;
            double out_cumulative = 0.0;
            double d = 0;
            // A fourth argument written as a quoted literal is refused before any piece is
            // resolved.
            if (length == 4 && argArray[3].StartsWith(TIC) && argArray[3].EndsWith(TIC))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
                return errorStrings[1].ToString();
            }
            bool tempbool;
            // Each piece is resolved and unquoted; empty values become 0 and Boolean text becomes
            // 1 or 0, so TRUE and FALSE flags arrive as numbers.
            for (int i = 0; i < length; i++)
            {
                argArray[i] = GetValueFromArg(argArray[i]).Replace(TIC, string.Empty);
                argArray[i] = string.IsNullOrEmpty(argArray[i]) ? "0" : argArray[i];
                argArray[i] = Boolean.TryParse(GetValueFromArg(argArray[i]), out tempbool) ? Convert.ToInt16(tempbool).ToString() : argArray[i];
            }
            if (Double.TryParse(argArray[0], NumberStyles.Any, null, out val1) && Double.TryParse(argArray[1], NumberStyles.Any, null, out val2) && Double.TryParse(argArray[2], NumberStyles.Any, null, out val3))
            {
                // x may be zero, while alpha and beta must be strictly positive.
                if (val1 < 0 || val2 <= 0 || val3 <= 0)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_arg_value]);
                    }
                    return errorStrings[4].ToString();
                }
                // Without a fourth argument, or when it does not parse, d stays 0 and the density
                // is returned; any non-zero number selects the cumulative value.
                if (length == 4)
                    Double.TryParse(argArray[3], NumberStyles.Any, null, out d);
                if (d == 0)
                {
                    // The helpers take (alpha, beta, x), so the argument order is rearranged here.
                    out_cumulative = GammaDistProbability(val2, val3, val1);
                }
                else
                {
                    out_cumulative = GammaDistCummulative(val2, val3, val1);
                }
            }
            else
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(errorStrings[1].ToString() + " " + FormulaErrorStrings[invalid_parameter]);
                }
                return errorStrings[1].ToString();
            }
            return out_cumulative.ToString();
        }

        /// <summary>
        /// Computes the Gamma inverse of the arguments
        /// </summary>
        /// <param name="argList">List of arguments</param>
        /// <returns> Returns the Gamma inverse </returns>
        public string ComputeGammaOinv(string argList)
        {
            // Exactly three pieces are required: probability, alpha and beta.
            string[] argArray = SplitArgsPreservingQuotedCommas(argList);
            int length = argArray.GetLength(0);
            if (length != 3 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            string onError = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(onError)) return onError;
            double val1 = 0;
            double val2 = 0;
            double val3 = 0;
            double result = 0;
            bool tempbool;
            for (int i = 0; i < length; i++)
            {
                // Pieces are resolved but not stripped of TIC. Each is then set to 0 when empty
                // and converted from Boolean text to 1 or 0.
                argArray[i] = GetValueFromArg(argArray[i]);
            }
            argArray[0] = string.IsNullOrEmpty(argArray[0]) ? "0" : argArray[0];
            argArray[0] = Boolean.TryParse(argArray[0], out tempbool) ? Convert.ToInt16(tempbool).ToString() : argArray[0];
            argArray[1] = string.IsNullOrEmpty(argArray[1]) ? "0" : argArray[1];
            argArray[1] = Boolean.TryParse(argArray[1], out tempbool) ? Convert.ToInt16(tempbool).ToString() : argArray[1];
            argArray[2] = string.IsNullOrEmpty(argArray[2]) ? "0" : argArray[2];
            argArray[2] = Boolean.TryParse(argArray[2], out tempbool) ? Convert.ToInt16(tempbool).ToString() : argArray[2];
            if (Double.TryParse(argArray[0], NumberStyles.Any, null, out val1) && Double.TryParse(argArray[1], NumberStyles.Any, null, out val2) && Double.TryParse(argArray[2], NumberStyles.Any, null, out val3))
            {
                // The probability must lie in [0, 1), and alpha and beta must be strictly
                // positive.
                if (val1 < 0 || val1 >= 1 || val2 <= 0 || val3 <= 0)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                    }
                    return ErrorStrings[4].ToString();
                }
                // A zero probability returns 0 at once without running GammaInv.
                if (val1 == 0)
                    return "0";
                else
                    result = GammaInv(val1, val2, val3);
            }
            // A non-positive result becomes #N/A. result also stays 0, and so reaches this branch,
            // when any argument fails to parse.
            if (result <= 0)
                return "#N/A";
            return result.ToString();
        }

        /// <summary>
        /// Computes the natural logarithm of the Gamma function in double precision
        /// </summary>
        /// <param name="argList">List of arguments</param>
        /// <returns>Natural logarithm of the Gamma function in double precision</returns>
        public string ComputeGammaln0Precise(string argList)
        {
            // Only a single argument is accepted; more than one piece or an empty list is refused.
            string[] argArray = SplitArgsPreservingQuotedCommas(argList);
            if (argArray.Length > 1 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            string onError = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(onError)) return onError;
            // The argument is resolved, and Boolean text is turned into 1 or 0, so TRUE behaves as
            // 1.
            argList = GetValueFromArg(argList);
            bool tempbool;
            argList = Boolean.TryParse(argList, out tempbool) ? Convert.ToInt16(tempbool).ToString() : argList;
            double val = 0;
            // An input of exactly 1 returns 0 directly, since ln Gamma(1) = 0.
            if (Double.TryParse(argList, NumberStyles.Any, null, out val) && val == 1)
            {
                return "0";
            }
            // Only positive values reach GammaLn. Zero, negatives and text that fails to parse
            // (val stays 0) return ErrorStrings[4]. For 5 the result is ln 24 ≈ 3.178.
            if (val > 0)
                val = GammaLn(val);
            else
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[4].ToString();
            }
            return val.ToString();
        }

        /// <summary>
        /// Computes the T inverse of the arguments
        /// </summary>
        /// <param name="argList">List of arguments </param>
        /// <returns>Returns the T inverse </returns>
        public string ComputeTOInv(string argList)
        {
            // Two pieces are required: the left-tail probability and the degrees of freedom.
            string[] argArray = SplitArgsPreservingQuotedCommas(argList);
            int length = argArray.GetLength(0);
            if (length != 2 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            string onError = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(onError)) return onError;
            double val1;
            int val2 = 0;
            {
                for (int i = 0; i < length; i++)
                {
                    argArray[i] = GetValueFromArg(argArray[i]).Replace(TIC, string.Empty);
                }
            }
            double result = 0;
            bool tempbool;
            argArray[0] = string.IsNullOrEmpty(argArray[0]) ? "0" : argArray[0];
            argArray[0] = Boolean.TryParse(argArray[0], out tempbool) ? Convert.ToInt16(tempbool).ToString() : argArray[0];
            argArray[1] = string.IsNullOrEmpty(argArray[1]) ? "0" : argArray[1];
            argArray[1] = Boolean.TryParse(argArray[1], out tempbool) ? Convert.ToInt16(tempbool).ToString() : argArray[1];
            // The probability parses as a double and the degrees of freedom as an Int32.
            if (Double.TryParse(argArray[0], NumberStyles.Any, null, out val1) && Int32.TryParse(argArray[1], NumberStyles.Any, null, out val2))
            {
                // Degrees of freedom below 1 and negative probabilities are refused, as is any
                // value whose formatted text begins with a minus sign. A probability above 1
                // passes here and is left to TCumulativeDistributionInverse, which throws.
                if (val2 < 1 || val1 < 0 || val1.ToString().StartsWith("-"))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new Exception(errorStrings[4].ToString() + " " + FormulaErrorStrings[invalid_arg_value]);
                    }
                    return errorStrings[4].ToString();
                }
                result = TCumulativeDistributionInverse(val1, val2);
            }
            else
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new Exception(errorStrings[1].ToString() + " " + FormulaErrorStrings[invalid_arg_value]);
                }
                return errorStrings[1].ToString();
            }
            // The formatted result is checked with ComputeIsErr; when that reports TRUEVALUESTR,
            // the method answers with ErrorStrings[3] instead of the number.
            if (ComputeIsErr(result.ToString()) == TRUEVALUESTR)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[3].ToString();
            }
            return result.ToString();
        }


        /// <summary>
        /// Gets the Inverse T-Distribution
        /// </summary>
        /// <param name="p">Value of double</param>
        /// <param name="k">Value of int</param>
        /// <returns>Returns the Inverse T-Distribution</returns>
        private double TCumulativeDistributionInverse(double p, int k)
        {
            // A p outside [0, 1] throws rather than returning an error string. The exact ends give
            // the infinities, and p = 0.5 gives 0 by symmetry.
            if (p < 0 || p > 1)
            {
                throw new ArgumentException(FormulaErrorStrings[value_between] + " 0 & 1");
            }
            if (p == 0.0)
            {
                return double.NegativeInfinity;
            }
            if (p == 1)
            {
                return double.PositiveInfinity;
            }
            if (p == 0.5)
            {
                return 0;
            }
            switch (k)
            {
                case 1:
                    // For one degree of freedom the inverse is tan(pi (p - 0.5)), so p = 0.75
                    // gives tan(pi/4) = 1.
                    return Math.Tan(Math.PI * (p - 0.5));
                case 2:
                    {
                        // For two degrees of freedom the inverse is (2p - 1) / sqrt(2p(1 - p)); p
                        // = 0.975 gives 0.95 * sqrt(2 / 0.0975) ≈ 4.303.
                        double x = 4 * (p * (1 - p));
                        return 2 * (p - 0.5) * Math.Sqrt(2 / x);
                    }
                case 4:
                    {
                        // For four degrees of freedom the inverse uses the cosine of a third of
                        // arccos(sqrt(4p(1 - p))), with the sign taken from p - 0.5.
                        double x = 4 * (p * (1 - p));
                        double sq = Math.Sqrt(x);
                        double tr = Math.Cos(Math.Acos(sq) * (1.0 / 3.0)) / sq;
                        return Math.Sign(p - 0.5) * 2 * Math.Sqrt(tr - 1);
                    }
            }
            // if (k > 6) use the normal approximation.
            double x1;
            // Other k start Newton's method from the normal inverse when k exceeds 6, and from the
            // four-degree closed form for 3, 5 and 6.
            if (k > 6)
            {
                x1 = this.StandardNormalCumulativeDistributionFunctionInverse(p);
            }
            else
            {
                x1 = this.TCumulativeDistributionInverse(p, 4);
            }
            // Up to ten Newton steps x += (p - F(x)) / f(x) are taken. The answer is accepted once
            // the cumulative value is within 1e-4 of p; otherwise the loop ends and the method
            // throws.
            for (int j = 0; j < 10; j++)
            {
                double d = this.TCumulativeDensity(x1, k);
                double delta = Math.Abs(p - d);
                if (delta < 0.0001)
                {
                    return x1;
                }
                double density = this.TProbabilityDensity(x1, k);
                x1 += (p - d) / density;
            }
            throw new Exception(FormulaErrorStrings[solution_converge]);
        }

        /// <summary>
        /// Gets the Probability density of T-Distribution
        /// </summary>
        /// <param name="x">Value of double</param>
        /// <param name="k">Value of int</param>
        /// <returns>Returns the Probability density of T-Distribution</returns>
        private double TProbabilityDensity(double x, int k)
        {
            // Computes the Student t density Gamma((k+1)/2) / (Gamma(k/2) sqrt(k pi)) * (1 +
            // x^2/k)^(-(k+1)/2). The gamma ratio is the exp of a difference of GammaLn values,
            // which avoids overflow for large k. For k = 1 and x = 0 the density is 1/pi ≈ 0.318.
            double a = Math.Exp(GammaLn(0.5 * k + 0.5) - GammaLn(0.5 * k));
            double b = Math.Pow(1 + (x * x) / k, -0.5 * k - 0.5);
            double c = Math.Sqrt(k * Math.PI);
            return a * b / c;
        }
        /// <summary>
        /// Gets the T-Distribution
        /// </summary>
        /// <param name="x">Value of double</param>
        /// <param name="k">Value of int</param>
        /// <returns>Returns the T-Distribution if x values are valid , Not a Number otherwise</returns>
        private double TCumulativeDensity(double x, int k)
        {
            // NaN passes straight through, and x = 0 gives 0.5 by symmetry.
            if (double.IsNaN(x))
            {
                return double.NaN;
            }
            if (x == 0.0)
            {
                return 0.5;
            }
            // Positive x uses 1 - 0.5 times RIBetaFunction evaluated at k / (x^2 + k) with
            // parameters k/2 and 1/2.
            if (x > 0)
            {
                double a = k / (x * x + k);
                return 1 - 0.5 * this.RIBetaFunction(a, 0.5 * k, 0.5);
            }
            // Negative x is mirrored as F(x) = 1 - F(-x), so the recursion runs once with a
            // positive argument.
            return 1 - this.TCumulativeDensity(-x, k);
        }

        /// <summary>
        /// Computes the F.Inv or F.Inv.RT of the arguments
        /// </summary>
        /// <param name="argList">List of arguments</param>
        /// <returns>Returns the F.Inv or F.Inv.RT of the given argument list</returns>
        public string ComputeFOinvORt(string argList)
        {
            // Three pieces are required: the probability and two degrees of freedom.
            string[] argArray = SplitArgsPreservingQuotedCommas(argList);
            int length = argArray.GetLength(0);
            if (length != 3 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            string onError = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(onError)) return onError;
            double val1, val2, val3;
            double result = 0;
            bool tempbool;
            for (int i = 0; i < length; i++)
            {
                argArray[i] = GetValueFromArg(argArray[i]);
            }
            argArray[0] = string.IsNullOrEmpty(argArray[0]) ? "0" : argArray[0];
            argArray[0] = Boolean.TryParse(argArray[0], out tempbool) ? Convert.ToInt16(tempbool).ToString() : argArray[0];
            argArray[1] = string.IsNullOrEmpty(argArray[1]) ? "0" : argArray[1];
            argArray[1] = Boolean.TryParse(argArray[1], out tempbool) ? Convert.ToInt16(tempbool).ToString() : argArray[1];
            argArray[2] = string.IsNullOrEmpty(argArray[2]) ? "0" : argArray[2];
            argArray[2] = Boolean.TryParse(argArray[2], out tempbool) ? Convert.ToInt16(tempbool).ToString() : argArray[2];
            // finv is called only when the probability parses and lies strictly between 0 and 1.
            // Otherwise result keeps 0, and the method reports the iterations_dont_converge
            // message below.
            if (Double.TryParse(argArray[0], NumberStyles.Any, null, out val1) && val1 > 0 && val1 < 1 && Double.TryParse(argArray[1], NumberStyles.Any, null, out val2) && Double.TryParse(argArray[2], NumberStyles.Any, null, out val3))
            {
                // Degrees of freedom below 1 are refused. Values that pass are truncated to int,
                // so 2.9 is used as 2.
                if (val1 < 0 || val1 > 1 || val2 < 1 || val3 < 1)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[min_value]);
                    }
                    return ErrorStrings[4].ToString();
                }
                result = finv(val1, (int)val2, (int)val3);
            }
            // A non-positive result, whether from finv or from skipping the call, gives the
            // iterations_dont_converge text.
            if (result <= 0)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[iterations_dont_converge]);
                }
                return FormulaErrorStrings[iterations_dont_converge];
            }
            return result.ToString();
        }

        /// <summary>
        /// Computes the binom.Inv of the arguments
        /// </summary>
        /// <param name="argList">List of arguments</param>
        /// <returns>Returns the binom.Inv of the list of arguments </returns>
        public string ComputeBinomOInv(string argList)
        {
            // Three pieces are required: the number of trials, the success probability and the
            // criterion value alpha.
            string[] argArray = SplitArgsPreservingQuotedCommas(argList);
            int length = argArray.GetLength(0);
            if (length != 3 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            string onError = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(onError)) return onError;
            double val1;
            double val2;
            double val3;
            int result = 0;
            string valstr1 = GetValueFromArg(argArray[0]);
            string valstr2 = GetValueFromArg(argArray[1]);
            string valstr3 = GetValueFromArg(argArray[2]);
            // An empty trial count is treated as 0 and leads to the "0" answer below, while an
            // empty probability or alpha is refused.
            if (string.IsNullOrEmpty(valstr1))
            {
                valstr1 = argArray[0] = "0";
            }
            if (string.IsNullOrEmpty(valstr2) || string.IsNullOrEmpty(valstr3))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_expression]);
                }
                return ErrorStrings[4].ToString();
            }
            // Parse results are not checked. A piece that fails to parse leaves 0, which sends the
            // trial count to the "0" answer and the probability or alpha to the range error.
            Double.TryParse(valstr1.Replace(TIC, string.Empty), NumberStyles.Any, null, out val1);
            Double.TryParse(valstr2.Replace(TIC, string.Empty), NumberStyles.Any, null, out val2);
            Double.TryParse(valstr3.Replace(TIC, string.Empty), NumberStyles.Any, null, out val3);
            // Zero trials give 0 at once.
            if (val1 == 0)
                return "0";
            // The probability and alpha must both lie strictly inside (0, 1), and the trial count
            // must be non-negative.
            if (val1 < 0 || val2 <= 0 || val2 >= 1 || val3 <= 0 || val3 >= 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_expression]);
                }
                return ErrorStrings[4].ToString();
            }
            if (val2 > 0 && val2 < 1 && val3 >= 0 && 1 > val3)
            {
                // The trial count is truncated to int before critbinom. An int.MaxValue answer is
                // treated as an overflow signal and turned into the calculation_overflow message.
                result = critbinom((int)val1, val2, val3);
                if (result == int.MaxValue)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[calculation_overflow]);
                    }
                    return FormulaErrorStrings[calculation_overflow];
                }
            }
            else
            {
                if (val1 <= 0 || val2 <= 0 || val2 >= 1 || val3 < 0 || val3 > 1)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[min_value]);
                    }
                    return ErrorStrings[4].ToString();
                }
                else
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_arg_value]);
                    }
                    return ErrorStrings[1].ToString();
                }
            }

            return result.ToString();
        }

        /// <summary>
        ///  Computes the lognorm.Inv of the  arguments
        /// </summary>
        /// <param name="argList">List of arguments</param>
        /// <returns>Returns the lognorm.Inv of the given list of arguments</returns>
        public string ComputeLognormOinv(string argList)
        {
            // Three pieces are required: the probability and the mean and standard deviation of ln
            // x.
            string[] argArray = SplitArgsPreservingQuotedCommas(argList);
            int length = argArray.GetLength(0);
            if (length != 3 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            string onError = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(onError)) return onError;
            double val1, val2, val3;
            double out_cumulative = 0;
            bool tempbool;

            for (int i = 0; i < length; i++)
            {
                // Pieces are resolved, empty ones are set to 0 and Boolean text is converted to 1
                // or 0.
                argArray[i] = GetValueFromArg(argArray[i]);
            }
            argArray[0] = string.IsNullOrEmpty(argArray[0]) ? "0" : argArray[0];
            argArray[0] = Boolean.TryParse(argArray[0], out tempbool) ? Convert.ToInt16(tempbool).ToString() : argArray[0];
            argArray[1] = string.IsNullOrEmpty(argArray[1]) ? "0" : argArray[1];
            argArray[1] = Boolean.TryParse(argArray[1], out tempbool) ? Convert.ToInt16(tempbool).ToString() : argArray[1];
            argArray[2] = string.IsNullOrEmpty(argArray[2]) ? "0" : argArray[2];
            argArray[2] = Boolean.TryParse(argArray[2], out tempbool) ? Convert.ToInt16(tempbool).ToString() : argArray[2];
            if (Double.TryParse(argArray[0], NumberStyles.Any, null, out val1) && Double.TryParse(argArray[1], NumberStyles.Any, null, out val2) && Double.TryParse(argArray[2], NumberStyles.Any, null, out val3))
            {
                // The probability must lie in [0, 1] and the standard deviation must be positive;
                // the mean has no range limit.
                if (val1 < 0 || val1 > 1 || val3 <= 0)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_arg_value]);
                    }
                    return ErrorStrings[4].ToString();
                }
                // The lognormal inverse is e raised to the normal inverse that normalinv computes
                // from the same probability, mean and deviation.
                out_cumulative = Math.Exp(normalinv(val1, val2, val3));
            }
            // If any piece fails to parse, out_cumulative keeps 0 and "0" is returned.
            return out_cumulative.ToString();
        }

        /// <summary>
        /// Computes the lognorm.Dist or lognorm.Dist.RT of the given list of arguments
        /// </summary>
        /// <param name="argList">List of arguments</param>
        /// <returns>Returns the lognorm.Dist or lognorm.Dist.RT of the given list of arguments</returns>
        public string ComputeLognormOdist(string argList)
        {
            // Exactly four pieces are required: x, mean, standard deviation and the cumulative
            // flag. A wrong count returns the message without consulting
            // RethrowLibraryComputationExceptions.
            string[] argArray = SplitArgsPreservingQuotedCommas(argList);
            int length = argArray.GetLength(0);
            if (length != 4)
            {
                return FormulaErrorStrings[wrong_number_arguments];
            }
            double val1, val2, val3;
            double result = 0;
            for (int i = 0; i < length; i++)
            {
                // Every occurrence of TRUEVALUESTR is removed from each resolved piece, so a TRUE
                // flag becomes empty text; only a flag equal to FALSEVALUESTR later selects the
                // density.
                argArray[i] = GetValueFromArg(argArray[i]).Replace(TRUEVALUESTR, string.Empty);
            }
            if (Double.TryParse(argArray[0], NumberStyles.Any, null, out val1) && Double.TryParse(argArray[1], NumberStyles.Any, null, out val2) && Double.TryParse(argArray[2], NumberStyles.Any, null, out val3))
            {
                // x must be positive because its logarithm is taken, and the deviation must be
                // positive because it is a divisor.
                if (val1 <= 0 || val3 <= 0)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(ErrorStrings[4].ToString() + " " + FormulaErrorStrings[invalid_parameter]);
                    }
                    return ErrorStrings[4].ToString();
                }

                // The density is exp(-(ln x - mu)^2 / (2 sigma^2)) / (x sigma sqrt(2 pi)); for x =
                // 1, mu = 0, sigma = 1 it is 1/sqrt(2 pi) ≈ 0.399. Every other flag text gives the
                // cumulative value of the standardized ln x.
                if (argArray[3] == FALSEVALUESTR)
                {
                    result = Math.Exp(-(Math.Pow((Math.Log(val1) - val2), 2) / (2 * Math.Pow(val3, 2))));
                    result = result / (val1 * val3 * Math.Sqrt((2 * Math.PI)));
                }
                else
                    result = StandardNormalCumulativeDistribution((Math.Log(val1) - val2) / (val3));
            }
            else
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(ErrorStrings[1].ToString() + " " + FormulaErrorStrings[invalid_parameter]);
                }
                return ErrorStrings[1].ToString();
            }
            return result.ToString();
        }
        #endregion
    }
}
