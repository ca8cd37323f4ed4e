/*
 * Evaluates spreadsheet statistical functions (normal confidence interval, chi-squared and F
 * distributions and their inverses, chi-squared test, binomial distribution, Z test and averaged
 * rank) from a separator-delimited argument string and returns the result as text. Most public
 * Compute methods follow the same path: split the arguments, check the count, reject error-string
 * arguments, resolve cell references and named ranges through GetValueFromArg, parse doubles,
 * range-check, then delegate the numeric work. When RethrowLibraryComputationExceptions is set,
 * several of them throw instead of returning an error string. The F distribution work rests on
 * private helpers in this file: beta and gamma functions, a regularized incomplete beta that
 * dispatches on its parameters, and a midpoint-rule integral.
 */
using System;
using System.Globalization;

namespace Syncfusion.Calculate
{
    /// <summary>
    /// The calculation engine class
    /// </summary>
    public partial class CalcEngine : IDisposable
    {
        #region ComputeFunctions
        /// <summary>
        /// Compute Confidence.Norm function
        /// </summary>
        /// <param name="argList">The argument list delimited by separator.
        /// Eg. Alpha,StandardDeviation,Size</param>
        /// <returns></returns>
        public string ComputeConfidenceOnorm(string argList)
        {
            //Arguments
            string[] itemArgs = SplitArgsPreservingQuotedCommas(argList);
            // Counting happens after splitting, so quoted commas inside one argument do not
            // inflate the count.
            int argsCount = itemArgs.GetLength(0);

            //Argument Count check
            if ((argsCount != 3) || string.IsNullOrEmpty(argList))
            {
                // Wrong argument counts either throw or return the wrong-arguments message,
                // depending on the engine's rethrow setting.
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new Exception(this.FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            //ErrorString checks
            string argstring = this.FormulaErrorStringCheck(argList, CalcEngine.FormulaArgumentType.Numbers);
            // An argument that already holds one of the engine's error strings is passed back
            // unchanged rather than computed on.
            if (this.ErrorStrings.Contains(argstring)) { return argstring; }

            // Get argument values not containing named range
            for (int i = 0; i < argsCount; i++)
            {
                // Each argument is resolved to its value and the TIC quote character is stripped,
                // so quoted numbers such as "0.05" parse as plain numbers below.
                itemArgs[i] = this.GetValueFromArg(itemArgs[i]).Replace(TIC, string.Empty);
            }

            //Type Conversions
            itemArgs[0] = string.IsNullOrEmpty(itemArgs[0]) ? "0" : itemArgs[0];
            bool isBool;
            // Empty arguments become "0", and boolean text becomes 1 or 0 through Convert.ToInt16,
            // so TRUE is treated as the number 1.
            itemArgs[0] = bool.TryParse(itemArgs[0], out isBool) ? Convert.ToInt16(isBool).ToString() : itemArgs[0];
            itemArgs[1] = string.IsNullOrEmpty(itemArgs[1]) ? "0" : itemArgs[1];
            itemArgs[1] = bool.TryParse(itemArgs[1], out isBool) ? Convert.ToInt16(isBool).ToString() : itemArgs[1];
            itemArgs[2] = string.IsNullOrEmpty(itemArgs[2]) ? "0" : itemArgs[2];
            itemArgs[2] = bool.TryParse(itemArgs[2], out isBool) ? Convert.ToInt16(isBool).ToString() : itemArgs[2];
            double alpha, standardDev, size;
            double returnValue = 0;

            // If any argument fails to parse, none of the checks below run and the method returns
            // "0" from the initial returnValue.
            if ((double.TryParse(itemArgs[0], NumberStyles.Any, null, out alpha)) &&
                (double.TryParse(itemArgs[1], NumberStyles.Any, null, out standardDev)) &&
                (double.TryParse(itemArgs[2], NumberStyles.Any, null, out size)))
            {
                // Alpha must lie strictly between 0 and 1, the standard deviation must be positive
                // and the size at least 1; anything else gives ErrorStrings[4] or throws.
                if ((alpha <= 0) || (alpha >= 1) || (standardDev <= 0) || (size < 1))
                {
                    if (this.RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.FormulaErrorStrings[this.min_value]);
                    }
                    return this.ErrorStrings[4].ToString();
                }
                else
                {
                    if (!this.ExcelLikeComputations)
                    {
                        // 1.0 - alpha + alpha / 2 equals 1 - alpha/2, the two-sided upper
                        // quantile; for alpha = 0.05 the requested probability is 0.975. The
                        // ExcelLikeComputations flag only chooses which inverse-normal helper is
                        // used.
                        returnValue = this.normalinv(1.0 - alpha + alpha / 2, 0, 1);
                    }
                    else
                    {
                        returnValue = this.newnormalinv(1.0 - alpha + alpha / 2);
                    }
                    // The quantile is scaled by standardDev / sqrt(size); with a quantile near
                    // 1.96, standardDev 2.5 and size 50 the result is about 1.96 * 2.5 / 7.071 ≈
                    // 0.693.
                    returnValue = (returnValue * standardDev) / (Math.Sqrt(size));
                }
            }
            // The double is formatted with the current culture's ToString.
            return returnValue.ToString();
        }


        /// <summary>
        /// Computes Chisq.Dist.RT function
        /// </summary>
        /// <param name="argList">The argument list delimited by separator.
        /// Eg. X,DegreesOfFreedom</param>
        /// <returns></returns>
        public string ComputeChisqOdistORt(string argList)
        {
            //Arguments
            string[] itemArgs = SplitArgsPreservingQuotedCommas(argList);
            // Same argument pipeline as the other functions, but here TIC is not stripped and
            // booleans are not converted, so only empty-to-"0" defaulting applies.
            int argsCount = itemArgs.GetLength(0);

            //Argument Count check
            if ((argsCount != 2) || string.IsNullOrEmpty(argList))
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            //ErrorString checks
            string argstring = this.FormulaErrorStringCheck(argList, CalcEngine.FormulaArgumentType.Numbers);
            if (this.ErrorStrings.Contains(argstring))
            {
                return argstring;
            }

            // Get argument values not containing named range
            for (int i = 0; i < argsCount; i++)
            {
                // Values are resolved but left as text for the TryParse calls below.
                itemArgs[i] = this.GetValueFromArg(itemArgs[i]);
            }

            //Type Conversions
            itemArgs[0] = string.IsNullOrEmpty(itemArgs[0]) ? "0" : itemArgs[0];
            itemArgs[1] = string.IsNullOrEmpty(itemArgs[1]) ? "0" : itemArgs[1];
            double x, degreesFreedom;
            double returnValue = 0;

            if ((double.TryParse(itemArgs[0], NumberStyles.Any, null, out x)) &&
                (double.TryParse(itemArgs[1], NumberStyles.Any, null, out degreesFreedom)))
            {
                // Negative x or fewer than 1 degree of freedom gives ErrorStrings[4] or throws
                // with the bad-formula message.
                if ((x < 0) || (degreesFreedom < 1))
                {
                    if (this.RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                    }
                    return this.ErrorStrings[4].ToString();
                }

                // At x = 0 the right tail is returned directly as "1" without calling chidist.
                if (x == 0)
                    return "1";

                // The right-tail result is the complement of chidist for the same x and degrees of
                // freedom; unparseable input skips this and yields "0".
                returnValue = (1 - this.chidist(x, degreesFreedom));
            }
            // Unparseable arguments fall through to here with returnValue still 0.
            return returnValue.ToString();
        }

        /// <summary>
        /// Computes F.Dist function
        /// </summary>
        /// <param name="argList">The argument list delimited by separator.
        /// Eg. X,DegreesOfFreedom1,DegreesOfFreedom2,Cumulative</param>
        /// <returns></returns>
        public string ComputeFOdist(string argList)
        {

            //Arguments
            string[] itemArgs = SplitArgsPreservingQuotedCommas(argList);
            // Unlike its siblings, this method does no empty-string check and no error-string scan
            // of the arguments before parsing.
            int argsCount = itemArgs.GetLength(0);

            //Argument Count check
            if ((argsCount != 4))
            {
                // A wrong count returns the message even when rethrowing is enabled.
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            // Get argument values not containing named range
            for (int i = 0; i < argsCount; i++)
            {
                // Arguments are resolved and TIC-stripped; the fourth keeps its text so it can be
                // matched against TRUEVALUESTR or FALSEVALUESTR.
                itemArgs[i] = this.GetValueFromArg(itemArgs[i]).Replace(TIC, string.Empty);
            }


            double n;
            int k1 = 0;
            int k2 = 0;
            double result = 0;
            // Both degrees of freedom must parse as int; values that do not parse as int send
            // control to the else branch and ErrorStrings[1].
            if (double.TryParse(itemArgs[0], NumberStyles.Any, null, out n) && int.TryParse(itemArgs[1], NumberStyles.Any, null, out k1) && int.TryParse(itemArgs[2], NumberStyles.Any, null, out k2))
            {
                // Negative x is detected by the leading minus sign of its formatted text; degrees
                // of freedom below 1 are also rejected with ErrorStrings[4].
                if (k1 < 1 || k2 < 1 || n.ToString().StartsWith("-"))
                {
                    if (this.RethrowLibraryComputationExceptions)
                    {
                        throw new Exception(errorStrings[4] + " " + FormulaErrorStrings[invalid_parameter]);
                    }
                    return errorStrings[4].ToString();
                }

                // The cumulative flag must equal the true or false string exactly; any other text
                // computes nothing and "0" is returned.
                if (itemArgs[3] == TRUEVALUESTR)
                    result = this.FCumulativeDensity(n, k1, k2);
                else if (itemArgs[3] == FALSEVALUESTR)
                    result = this.FProbabilityDensity(n, k1, k2);
            }
            else
            {
                // Parse failures produce ErrorStrings[1], distinct from the ErrorStrings[4] used
                // for out-of-range values.
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new Exception(errorStrings[1] + " " + FormulaErrorStrings[invalid_parameter]);
                }
                return errorStrings[1].ToString();
            }
            return result.ToString();
        }

        /// <summary>
        /// Returns the F-distribution density f(x; k1, k2). Callers in this file reach it only
        /// after k1 and k2 have been checked to be at least 1, yet it guards them again because it
        /// throws instead of returning an error string.
        /// </summary>
        double FProbabilityDensity(double x, int k1, int k2)
        {

            // Non-positive degrees of freedom throw ArgumentException carrying the
            // invalid-parameter message.
            if (k1 <= 0 || k2 <= 0)
            {
                throw new ArgumentException(this.FormulaErrorStrings[this.invalid_parameter]);
            }

            if (x == 0.0)
                return 0.0;

            // Raising k1*x and k2 to half their own powers and dividing by (k1*x + k2) to the
            // power (k1+k2)/2 gives the square-root term of the density without an explicit
            // Math.Sqrt.
            double powerK1X = Math.Pow(k1 * x, 0.5 * k1);
            double powerK2 = Math.Pow(k2, 0.5 * k2);
            double denominator = Math.Pow(k1 * x + k2, 0.5 * (k1 + k2));
            double ratio = (powerK1X * powerK2) / denominator;
            // Worked example with k1 = k2 = 2 and x = 1: ratio = (2 * 2) / 16 = 0.25 and B(1, 1) =
            // 1, so the result is 0.25 / (1 * 1) = 0.25.
            double beta = BetaFunction(0.5 * k1, 0.5 * k2);
            double scaledBeta = x * beta;
            // Dividing by x * B(k1/2, k2/2) completes the density formula.
            double result = ratio / scaledBeta;
            return result;
        }

        /// <summary>
        /// Returns the F cumulative distribution as the regularized incomplete beta at k1*x / (k1*x
        /// + k2) with parameters k1/2 and k2/2.
        /// </summary>
        double FCumulativeDensity(double x, int k1, int k2)
        {

            if (k1 <= 0 || k2 <= 0)
            {
                throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
            }
            if (x < 0.0)
            {
                throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
            }

            if (x == 0.0)
                return 0.0;

            // Worked example with k1 = k2 = 2 and x = 1: betaArg = 2 / (2 + 2) = 0.5.
            double betaArg = k1 * x / (k1 * x + k2);

            // With a = b = 1 both whole, this dispatches to the integer overload, which returns
            // 0.5 for the example.
            double regularizedBeta = this.RIBetaFunction(betaArg, 0.5 * k1, 0.5 * k2);

            // The result is capped at 1 so that rounding in the numeric branches cannot report a
            // probability above 1.
            return Math.Min(1.0, regularizedBeta);
        }

        /// <summary>
        /// Computes the complete beta function B(a, b). For a + b above 143 it uses approximations
        /// instead of three gamma calls, because GammaFunction throws above 143 and a + b is its
        /// largest argument.
        /// </summary>
        static double BetaFunction(double a, double b)
        {
            if (a + b > 143)
            {
                if (b > 20)
                {
                    // With b > 20 both a and b are large enough for the closed power form
                    // a^(a-0.5) * b^(b-0.5) / (a+b)^(a+b-0.5) times a constant.
                    return 2.5066282746310002 * Math.Pow(a, a - 0.5) * Math.Pow(b, b - 0.5) / Math.Pow(a + b, a + b - 0.5);
                }
                else
                {
                    // With small b and large a, Gamma(a)/Gamma(a+b) is replaced by a^(-b), so only
                    // Gamma(b) is evaluated.
                    return GammaFunction(b) * Math.Pow(a, -b);
                }
            }
            else
            {
                // Standard identity B(a, b) = Gamma(a) * Gamma(b) / Gamma(a + b); each argument
                // here is at most 143.
                return GammaFunction(a) * GammaFunction(b) / GammaFunction(a + b);
            }

        }

        /// <summary>
        /// Computes Gamma(z) by one of three routes: exact factorials for whole z below 21, a
        /// factorial formula for half-integers below 11, and otherwise a power-exponential form
        /// multiplied by a correction series.
        /// </summary>
        static double GammaFunction(double z)
        {
            // z above 143 always throws, so callers must keep their arguments at or below that
            // bound.
            if (z > 143)
            {
                throw new ArgumentException("Cannot currently compute gamma function for z > 143");
            }
            // Whole z from 1 to 20 uses Gamma(z) = (z-1)!; for example z = 5 gives Factorial(4).
            // Whole values are checked first because they also satisfy z % 0.5 == 0.
            if (z > 0 && z < 21 && (z % 1) == 0)
            {
                return Factorial(Convert.ToInt32(Math.Round(z - 1, 0)));
            }
            // Remaining half-integers below 11 use Gamma(n + 0.5) = (2n)! / (4^n * n!) times a
            // constant, with n as the truncated integer part.
            if (z > 0 && z < 11 && (z % 0.5) == 0)
            {
                int n = (int)z;
                // For z = 2.5, n = 2 and the factor is 24 / (16 * 2) = 0.75, which is then
                // multiplied by the constant.
                return 1.77245385090552 * Factorial(2 * n) / (Math.Pow(4, n) * Factorial(n));
            }
            // The series is a polynomial in 1/z whose terms shrink as z grows, so this branch is
            // most accurate for the larger z that reach it.
            double series = 1 + 1 / (12 * z) + 1 / (288 * (z * z)) - 139 / (51840 * Math.Pow(z, 3)) - 571 / (2488320 * Math.Pow(z, 4)) + 163879 / (209018880 * Math.Pow(z, 5)) + 5246819 / (75246796800 * Math.Pow(z, 6));
            double gamma = Math.Pow(z, z - 0.5) * Math.Exp(-z) * 2.5066282746310002 * series;
            return gamma;
        }

        /// <summary>
        /// Regularized incomplete beta I_x(a, b). The order of the branches matters: whole-number
        /// parameters and half-integer parameters get closed forms or finite sums, and only general
        /// values reach the numeric integration at the end.
        /// </summary>
        double RIBetaFunction(double x, double a, double b)
        {
            // Values at or beyond the ends of [0, 1] clamp to 0 or 1 without further work.
            if (x <= 0)
            {
                return 0;
            }
            if (x >= 1)
            {
                return 1;
            }
            // When both a and b are whole, the casts select the (double, int, int) overload with
            // its finite binomial sum.
            if (a % 1 == 0 && b % 1 == 0 && (a + b) > 0)
            {
                return RIBetaFunction(x, (int)a, (int)b);
            }
            // Whole b selects the (double, double, int) overload; the a + b < 172 bound matches
            // the limit that overload enforces.
            if (((b % 1) == 0) && ((a + b) < 172))
            {
                return RIBetaFunction(x, a, (int)(b));
            }
            // Whole a uses the symmetry I_x(a, b) = 1 - I_{1-x}(b, a), so the whole parameter
            // lands in the int slot.
            if (((a % 1) == (0)) && ((a + b) < 172))
            {
                return 1 - RIBetaFunction(1 - x, b, (int)a);
            }
            // Closed form for a = b = 0.5: a constant times atan(sqrt(x/(1-x))); at x = 0.5 the
            // atan is of 1.
            if (a == 0.5 && b == 0.5)
            {
                return 0.6366197723675814 * Math.Atan(Math.Sqrt(x / (1 - x)));
            }
            // a = 0.5 with half-integer b is reflected so that 0.5 becomes the second parameter,
            // which the next branch handles.
            if (a == 0.5 && (b % 0.5) == 0)
            {
                return 1 - RIBetaFunction(1 - x, b, 0.5);
            }
            // a a half-integer with b = 0.5: below 45 a finite sum is used; larger a uses a
            // ten-point weighted sum.
            if ((a % 0.5) == 0 && b == 0.5)
            {
                if (a < 45)
                {
                    double sum = 0;
                    // n is the number of terms, a - 0.5; for a = 2.5 the loop runs for k = 0 and
                    // 1.
                    int n = (int)Math.Round(a - 0.5, 0);
                    // ComputeGammaln returns text, so the log-gamma of 0.5 is parsed back to a
                    // double once, outside the loop.
                    double gammalnHalf = Convert.ToDouble(ComputeGammaln("0.5"));
                    for (int k = 0; k < n; k++)
                    {
                        // Each term is exp(lnGamma(k+1) - lnGamma(k+1.5) - lnGamma(0.5)) * x^k;
                        // working in logarithms keeps the gamma ratios from overflowing.
                        sum += Math.Exp(GammaLn(k + 1) - GammaLn((k + 1) + 0.5) - gammalnHalf) * Math.Pow(x, k);
                    }
                    // The sum is subtracted from the a = b = 0.5 closed form, after being scaled
                    // by sqrt(x(1-x)).
                    return RIBetaFunction(x, 0.5, 0.5) - Math.Sqrt(x * (1 - x)) * sum;
                }
                else
                {
                    // Large-a path: f = B(a, 0.5) feeds the calculation of zu, the upper end of
                    // the t range covered by the weighted sum below.
                    double f = BetaFunction(a, 0.5);
                    // zu is derived from f, (a-1)/PI and double.Epsilon, raised to the power
                    // 1/(a-1), then subtracted from 1 under a square root.
                    double zu = Math.Sqrt(1 - (Math.Pow(f * Math.Sqrt((a - 1) / PI) * double.Epsilon, 1.0 / (a - 1))));
                    // Ten fixed weights pair index-by-index with the ten abscissas below; both
                    // tables are symmetric about their midpoint and the abscissas lie inside (0,
                    // 1).
                    double[] weights = new double[]{
                        0.066671344308688,
                        0.149451349150580,
                        0.219086362515980,
                        0.269266719310000,
                        0.295524224714750,
                        0.295524224714750,
                        0.269266719310000,
                        0.219086362515980,
                        0.149451349150580,
                        0.066671344308688};

                    double[] abscissas = new double[]{
                        0.013046735791414,
                        0.067468316655507,
                        0.160295215850490,
                        0.283302302935380,
                        0.425562830509180,
                        0.574437169490810,
                        0.716697697064620,
                        0.839704784149510,
                        0.932531683344490,
                        0.986953264208590};

                    // The lower end of the t range is sqrt(1-x); each abscissa maps to t =
                    // sqrt(1-x) + (zu - sqrt(1-x)) * abscissa.
                    double sqrtOneMinusX = Math.Sqrt(1 - x);
                    double sum = 0;

                    const int constant = 10;
                    // Each step adds weight[k] times (1 - t^2)^(a-1) evaluated at the mapped t.
                    for (int k = 0; k < constant; k++)
                    {
                        sum += weights[k] * Math.Pow(1 - Math.Pow(((zu - sqrtOneMinusX) * abscissas[k]) + sqrtOneMinusX, 2), a - 1);
                    }
                    // a1 is Gamma(a+0.5) / (Gamma(a) * Gamma(0.5)) computed in logarithms, so the
                    // weighted sum is scaled by the reciprocal of B(a, 0.5).
                    double a1 = Math.Exp(GammaLn(a + 0.5) - GammaLn(a) - GammaLn(0.5));
                    return (zu - sqrtOneMinusX) * a1 * sum;
                }
            }
            // Both parameters half-integers: start from I_x(a, 0.5) and add a finite sum in powers
            // of (1-x).
            if ((a % 0.5) == 0 && (b % 0.5 == 0))
            {
                double sum = 0;
                // n = b - 0.5 terms; for b = 1.5 exactly one term, k = 0, is added.
                int n = (int)Math.Round(b - 0.5, 0);
                double gammalnA = GammaLn(a);
                var xPowA = Math.Pow(x, a);
                for (int k = 0; k < n; k++)
                {
                    // Each term is exp(lnGamma(a+k+0.5) - lnGamma(a) - lnGamma(k+1.5)) * (1-x)^k *
                    // x^a; x^a and lnGamma(a) are hoisted out of the loop.
                    sum += Math.Exp(GammaLn((a + k) + 0.5) - gammalnA - GammaLn(k + 1.5)) * Math.Pow(1 - x, k) * xPowA;
                }
                // The base I_x(a, 0.5) goes through the preceding branch for half-integer a and b
                // = 0.5.
                double result = RIBetaFunction(x, a, 0.5) + Math.Sqrt(1 - x) * sum;

                return Math.Max(0, Math.Min(1, result));
            }
            // For x > 0.5 the symmetry I_x(a, b) = 1 - I_{1-x}(b, a) is used, so the integration
            // below only ever sees x at or below 0.5.
            if (x > 0.5)
            {
                return 1 - RIBetaFunction(1 - x, b, a);
            }

            // General case: the numerically integrated incomplete beta divided by the complete
            // beta B(a, b).
            double var = (IBetaFunction(x, a, b)) / BetaFunction(a, b);

            return Math.Max(0, Math.Min(1, (var)));
        }

        /// <summary>
        /// Integer-parameter overload: I_x(a, b) as the binomial tail sum of C(n, k) x^k
        /// (1-x)^(n-k) for k = a .. a+b-1, where n = a + b - 1.
        /// </summary>
        double RIBetaFunction(double x, int a, int b)
        {
            double var = 0;
            // Worked example with a = b = 1: n = 1 and the single k = 1 term is x^1 * (1-x)^0, so
            // the result is x.
            int n = a + b - 1;
            // For n below 21 the coefficient is built from Factorial calls, with n! applied once
            // after the loop; larger n uses Combinations for each term instead.
            if (n < 21)
            {
                for (int k = a; k < a + b; k++)
                {
                    var += Math.Pow(x, k) * Math.Pow(1 - x, n - k) / (Factorial(k) * Factorial(n - k));
                }
                var = var * Factorial(n);
            }
            else
            {
                for (int k = a; k < a + b; k++)
                {
                    var += Math.Pow(x, k) * Math.Pow(1 - x, n - k) * Combinations(n, k);
                }
            }
            // The sum is clamped to [0, 1] to absorb rounding.
            return Math.Max(0, Math.Min(1, (var)));
        }

        /// <summary>
        /// Overload for whole b: sums (1-x)^(k-1) * Gamma(a+k-1)/Gamma(k) for k = 1 .. b, then
        /// scales by x^a / Gamma(a).
        /// </summary>
        double RIBetaFunction(double x, double a, int b)
        {
            // a + b above 172 throws ArgumentException; the double dispatcher only routes here
            // below 172.
            if ((a + b) > 172)
            {
                throw new ArgumentException("Cannot currently compute RegularizedIncompleteBetaFunction for a + b > 172");
            }
            double var = 0;

            // Worked example with b = 1: the only term is (1-x)^0 * Gamma(a)/Gamma(1), and the
            // scaling below turns it into x^a.
            for (int k = 1; k < b + 1; k++)
            {
                var += Math.Pow(1 - x, k - 1) * Math.Exp(GammaLn(a + k - 1) - GammaLn(k));
            }
            // Gamma ratios are taken as exponentials of GammaLn differences, so large a does not
            // overflow an intermediate Gamma value.
            var = var * Math.Pow(x, a) * Math.Exp(-GammaLn(a));
            return var;
        }

        /// <summary>
        /// Unregularized incomplete beta, the integral of t^(a-1) (1-t)^(b-1) from 0 to x. The
        /// range is split at 0.9 and 0.99 so that the piece nearest 1 gets its own full set of
        /// integration steps.
        /// </summary>
        double IBetaFunction(double x, double a, double b)
        {
            if (x == 0)
            {
                return 0;
            }
            else if (x == 1)
            {
                // At x = 1 the incomplete beta equals the complete beta, so BetaFunction is
                // returned directly.
                return BetaFunction(a, b);
            }
            else if (x <= 0.9)
            {
                // Up to 0.9 a single integration over [0, x] is used.
                return this.PIBetaFunction(0, x, a, b);
            }
            else if (x <= 0.99)
            {
                // Between 0.9 and 0.99 the integral is the [0, 0.9] piece plus the [0.9, x] piece.
                double lowerPart = this.PIBetaFunction(0, 0.9, a, b);
                double upperPart = this.PIBetaFunction(0.9, x, a, b);
                return lowerPart + upperPart;
            }
            // Above 0.99 three pieces are summed: [0, 0.9], [0.9, 0.99] and [0.99, x].
            double firstPart = this.PIBetaFunction(0, 0.9, a, b);
            double secondPart = this.PIBetaFunction(0.9, 0.99, a, b);
            double thirdPart = this.PIBetaFunction(0.99, x, a, b);
            return firstPart + secondPart + thirdPart;
        }

        /// <summary>
        /// Midpoint-rule integral of t^(a-1) (1-t)^(b-1) over [xL, xU]; sampling at midpoints
        /// avoids evaluating the integrand exactly at the interval ends.
        /// </summary>
        private double PIBetaFunction(double xL, double xU, double a, double b)
        {
            if (xU == xL)
            {
                return 0;
            }
            // A reversed interval returns NaN rather than a negative integral.
            if (xU < xL)
            {
                return double.NaN;
            }

            // 1000 equal steps by default; for example [0, 0.5] gives a step of 0.0005.
            int delta = 1000;

            // For a < 1 the integrand grows without bound near t = 0, so 80000 steps are used
            // instead.
            if (a < 1)
            {
                delta = 80000;
            }
            // step is the interval width divided by the number of steps.
            double step = (xU - xL) / delta;
            // The first sample sits half a step in from xL, and each later sample advances by one
            // step.
            double xi = xL + 0.5 * step;
            double integral = 0;
            for (int i = 0; i < delta; i++)
            {
                integral += (Math.Pow(xi, a - 1)) * Math.Pow(1 - xi, b - 1) * step;
                xi += step;
            }
            return integral;
        }

        /// <summary>
        /// Computes F.Dist.RT function
        /// </summary>
        /// <param name="argList">The argument list delimited by separator.
        /// Eg. X,DegreesOfFreedom1,DegreesOfFreedom2</param>
        /// <returns></returns>
        public string ComputeFOdistORt(string argList)
        {
            //Arguments
            string[] itemArgs = SplitArgsPreservingQuotedCommas(argList);
            // Same pipeline as Confidence.Norm: count check, error-string scan, TIC stripping,
            // empty-to-"0" and boolean-to-number conversion.
            int argsCount = itemArgs.GetLength(0);

            //Argument Count check
            if ((argsCount != 3) || string.IsNullOrEmpty(argList))
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            //ErrorString checks
            string argstring = this.FormulaErrorStringCheck(argList, CalcEngine.FormulaArgumentType.Numbers);
            if (this.ErrorStrings.Contains(argstring))
            {
                return argstring;
            }

            // Get argument values not containing named range
            for (int i = 0; i < argsCount; i++)
            {
                itemArgs[i] = this.GetValueFromArg(itemArgs[i]).Replace(TIC, string.Empty);
            }

            //Type Conversions
            itemArgs[0] = string.IsNullOrEmpty(itemArgs[0]) ? "0" : itemArgs[0];
            bool isBool;
            itemArgs[0] = bool.TryParse(itemArgs[0], out isBool) ? Convert.ToInt16(isBool).ToString() : itemArgs[0];
            itemArgs[1] = string.IsNullOrEmpty(itemArgs[1]) ? "0" : itemArgs[1];
            itemArgs[1] = bool.TryParse(itemArgs[1], out isBool) ? Convert.ToInt16(isBool).ToString() : itemArgs[1];
            itemArgs[2] = string.IsNullOrEmpty(itemArgs[2]) ? "0" : itemArgs[2];
            itemArgs[2] = bool.TryParse(itemArgs[2], out isBool) ? Convert.ToInt16(isBool).ToString() : itemArgs[2];
            double x, degreesFreedom1, degreesFreedom2;
            double returnValue = 0;

            if ((double.TryParse(itemArgs[0], NumberStyles.Any, null, out x)) &&
                (double.TryParse(itemArgs[1], NumberStyles.Any, null, out degreesFreedom1)) &&
                (double.TryParse(itemArgs[2], NumberStyles.Any, null, out degreesFreedom2)))
            {
                // Negative x or either degree of freedom below 1 gives ErrorStrings[4] or throws
                // with the bad-formula message.
                if ((x < 0) || (degreesFreedom1 < 1) || (degreesFreedom2 < 1))
                {
                    if (this.RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                    }
                    return this.ErrorStrings[4].ToString();
                }
                else
                {
                    // The exponent combines lnGamma((d1+d2)/2) - lnGamma(d1/2) - lnGamma(d2/2) +
                    // (d1/2) ln(d1/d2), so this factor equals (d1/d2)^(d1/2) / B(d1/2, d2/2).
                    returnValue = Math.Exp((GammaLn((degreesFreedom1 + degreesFreedom2) / 2) - GammaLn(degreesFreedom1 / 2) - GammaLn(degreesFreedom2 / 2) + (degreesFreedom1 / 2 * Math.Log(degreesFreedom1 / degreesFreedom2))));
                    // The factor multiplies fdist with degrees of freedom truncated to int, and
                    // the result is subtracted from 1.
                    returnValue = 1 - (returnValue * this.fdist(x, (int)degreesFreedom1, (int)degreesFreedom2));
                }
            }
            else
            {
                // On a parse failure this branch reads the rethrowLibraryComputationExceptions
                // field directly and reports the invalid-math-argument message.
                if (this.rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.invalid_Math_argument]);
                }
                return this.FormulaErrorStrings[this.invalid_Math_argument];
            }
            return returnValue.ToString();
        }

        /// <summary>
        /// Computes Chisq.Dist function
        /// </summary>
        /// <param name="argList">The argument list delimited by separator.
        /// Eg. X,DegreesOfFreedom,Cumulative</param>
        /// <returns></returns>
        public string ComputeChisqOdist(string argList)
        {
            //Arguments
            string[] itemArgs = SplitArgsPreservingQuotedCommas(argList);
            int argsCount = itemArgs.GetLength(0);

            //Argument Count check
            if (argsCount != 3)
            {
                // Only the count is checked here; there is no error-string scan and no
                // empty-to-"0" defaulting.
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            // Get argument values not containing named range
            for (int i = 0; i < argsCount; i++)
            {
                // TIC is stripped so that the third argument can be compared with TRUEVALUESTR
                // exactly.
                itemArgs[i] = this.GetValueFromArg(itemArgs[i]).Replace(TIC, string.Empty);
            }

            double x, degreesFreedom;
            double returnValue = 0;

            // Only x and the degrees of freedom are parsed; if either fails, "0" is returned.
            if ((double.TryParse(itemArgs[0], NumberStyles.Any, null, out x)) &&
                (double.TryParse(itemArgs[1], NumberStyles.Any, null, out degreesFreedom)))
            {
                // Degrees of freedom below 1 are rejected: the literal "#NUM!" in Excel-like mode,
                // otherwise the invalid-arguments message.
                if (degreesFreedom != 1 || !this.excelLikeComputations)
                {
                    if (degreesFreedom < 1)
                    {
                        if (this.excelLikeComputations)
                        {
                            return "#NUM!";
                        }
                        return this.FormulaErrorStrings[this.invalid_arguments];
                    }
                }

                // Exact equality with TRUEVALUESTR selects the cumulative result; any other third
                // argument, including FALSE, selects the density.
                if (itemArgs[2] == TRUEVALUESTR)
                {
                    // At x = 0 the cumulative result is "0" without calling chidist.
                    if (x == 0)
                        return "0";
                    returnValue = this.chidist(x, degreesFreedom);

                    // A negative x is caught only here, after chidist has run, and results in an
                    // exception rather than an error string.
                    if (x <= 0 || (Math.Abs(x) - Math.Abs(x)) != 0)
                    {
                        throw new Exception("Invalid n: $n\n");
                    }
                }
                else
                {
                    // The density helper receives the degrees of freedom truncated to int.
                    returnValue = this.ChiSquaredProbabilityDensityFunction(x, (int)degreesFreedom);
                }
            }
            return returnValue.ToString();
        }

        /// <summary>
        /// Computes Chisq.Inv function
        /// </summary>
        /// <param name="argList">The argument list delimited by separator.
        /// Eg. Probability,DegreesOfFreedom</param>
        /// <returns></returns>
        public string ComputeChisqOinv(string argList)
        {
            //Arguments
            string[] itemArgs = SplitArgsPreservingQuotedCommas(argList);
            int argsCount = itemArgs.GetLength(0);

            //Argument Count check
            if ((argsCount != 2) || string.IsNullOrEmpty(argList))
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            //ErrorString checks
            string argstring = this.FormulaErrorStringCheck(argList, CalcEngine.FormulaArgumentType.Numbers);
            if (this.ErrorStrings.Contains(argstring)) { return argstring; }


            // Get argument values not containing named range
            for (int i = 0; i < argsCount; i++)
            {
                itemArgs[i] = this.GetValueFromArg(itemArgs[i]);
            }

            //Type Conversions
            itemArgs[0] = string.IsNullOrEmpty(itemArgs[0]) ? "0" : itemArgs[0];
            itemArgs[1] = string.IsNullOrEmpty(itemArgs[1]) ? "0" : itemArgs[1];
            double probability, degreesFreedom;
            double returnValue = 0;

            if ((double.TryParse(itemArgs[0], NumberStyles.Any, null, out probability)) &&
                (double.TryParse(itemArgs[1], NumberStyles.Any, null, out degreesFreedom)))
            {
                // Probability must lie in [0, 1) and the degrees of freedom must be positive;
                // otherwise ErrorStrings[4] is returned or the method throws.
                if ((probability < 0) || (probability >= 1) || (degreesFreedom <= 0))
                {
                    if (this.RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                    }
                    return this.ErrorStrings[4].ToString();
                }

                // A probability of 0 short-circuits to "0".
                if (probability == 0)
                    return "0";
                // The left-tail inverse calls chiinv with the right-tail probability 1 - p; for p
                // = 0.05 chiinv receives 0.95.
                returnValue = this.chiinv(1 - probability, degreesFreedom);
            }
            return returnValue.ToString();
        }

        /// <summary>
        /// Computes Chisq.Test function
        /// </summary>
        /// <param name="range">The argument list delimited by separator.
        /// Interpreted as Array, Eg. ActualRange,ExpectedRange</param>
        /// <returns></returns>
        public string ComputeChisqOTest(string range)
        {
            // A single argument without a separator is first passed through AdjustRangeArg, which
            // may rewrite it into separated form.
            if (!range.Contains(parseArgumentSeparator.ToString()))
            {
                this.AdjustRangeArg(ref range);
            }
            string[] itemArgs = SplitArgsPreservingQuotedCommas(range);
            int argsCount = itemArgs.GetLength(0);
            // Exactly two arguments are required: the actual range and the expected range.
            if (argsCount != 2 || string.IsNullOrEmpty(range))
            {
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }
            string arg1 = itemArgs[0];

            string s;
            double degreesOfFreedom = 0;

            // Degrees of freedom come from the shape of the actual range, so the first argument
            // must be a cell range such as A1:B3.
            if (arg1.IndexOf(':') > -1)
            {
                s = arg1.Substring(0, arg1.IndexOf(':'));
                int colIndex = this.ColIndex(s);
                int rowIndex = this.RowIndex(s);
                s = arg1.Substring(arg1.IndexOf(':') + 1);
                int LastRow = this.RowIndex(s);
                int LastColumn = this.ColIndex(s);
                // For sheet data, a reference with only one row end missing is rejected, and
                // missing row or column ends are filled from the sheet's first and last rows and
                // columns.
                if (grid is ISheetData)
                {
                    // A -1 on only one row end of the reference makes the range invalid and
                    // returns ErrorStrings[5].
                    bool isRowsEmpty = (rowIndex == -1 && LastRow != -1) || (rowIndex != -1 && LastRow == -1);
                    if (isRowsEmpty)
                        return ErrorStrings[5].ToString();
                    if (rowIndex == -1)
                        rowIndex = ((ISheetData)grid).GetFirstRow();
                    if (colIndex == -1)
                        colIndex = ((ISheetData)grid).GetFirstColumn();
                    if (LastColumn == -1)
                        LastColumn = ((ISheetData)grid).GetLastColumn();
                    if (LastRow == -1)
                        LastRow = ((ISheetData)grid).GetLastRow();

                }
                // The product of the column span and the row span gives (columns-1)*(rows-1);
                // A1:B3 gives |1-2| * |1-3| = 2.
                degreesOfFreedom = Math.Abs(colIndex - LastColumn) * Math.Abs(rowIndex - LastRow);
                // A single row or column makes the product 0, so the spans are added instead:
                // A1:A5 gives 0 + 4 = 4, one less than the cell count.
                if (degreesOfFreedom == 0)
                    degreesOfFreedom = Math.Abs(colIndex - LastColumn) + Math.Abs(rowIndex - LastRow);
                // A single cell gives 0 by both formulas and returns the invalid-math-argument
                // message.
                if (degreesOfFreedom < 1)
                    return FormulaErrorStrings[this.invalid_Math_argument];
            }
            else
            {
                // A first argument without a colon returns "#N/A" in Excel-like mode; otherwise a
                // fixed degrees-of-freedom value is used.
                if (this.excelLikeComputations)
                {
                    return "#N/A";
                }
                degreesOfFreedom = 0.995550;
            }

            // Both ranges are flattened to double arrays and compared element by element.
            double[] actual = this.GetDoubleArray(itemArgs[0]);
            double[] expected = this.GetDoubleArray(itemArgs[1]);
            int argLen = expected.GetLength(0);
            // Empty or unequal-length arrays return ErrorStrings[0].
            if (argLen <= 0 || argLen != actual.GetLength(0))
            {
                return this.ErrorStrings[0].ToString();
            }

            // The statistic is the sum of (actual - expected)^2 / expected; actual {10, 20}
            // against expected {15, 15} gives 25/15 + 25/15 ≈ 3.33.
            double X2 = 0;
            for (int i = 0; i < argLen; i++)
            {
                double re = (actual[i] - expected[i]);
                X2 = X2 + re * re / expected[i];
            }
            // The returned value is the complement of chidist at the statistic.
            return (1 - this.chidist(X2, degreesOfFreedom)).ToString();
        }

        /// <summary>
        /// Computes Chisq.Inv.RT function
        /// </summary>
        /// <param name="argList">The argument list delimited by separator.
        /// Eg. Probability,DegreesOfFreedom</param>
        /// <returns></returns>
        public string ComputeChisqOinvORt(string argList)
        {
            //Arguments
            string[] itemArgs = SplitArgsPreservingQuotedCommas(argList);
            int argsCount = itemArgs.GetLength(0);

            //Argument Count check
            if ((argsCount != 2) || string.IsNullOrEmpty(argList))
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            //ErrorString checks
            string argstring = this.FormulaErrorStringCheck(argList, CalcEngine.FormulaArgumentType.Numbers);
            if (this.ErrorStrings.Contains(argstring)) { return argstring; }


            // Get argument values not containing named range
            for (int i = 0; i < argsCount; i++)
            {
                itemArgs[i] = this.GetValueFromArg(itemArgs[i]);
            }

            //Type Conversions
            itemArgs[0] = string.IsNullOrEmpty(itemArgs[0]) ? "0" : itemArgs[0];
            itemArgs[1] = string.IsNullOrEmpty(itemArgs[1]) ? "0" : itemArgs[1];

            double probability, degreesFreedom;
            double returnValue = 0;

            if ((double.TryParse(itemArgs[0], NumberStyles.Any, null, out probability)) &&
                (double.TryParse(itemArgs[1], NumberStyles.Any, null, out degreesFreedom)))
            {
                // Probability must lie in (0, 1] and the degrees of freedom must be at least 1;
                // these bounds differ from the left-tail inverse above.
                if ((probability <= 0) || (probability > 1) || (degreesFreedom < 1))
                {
                    if (this.RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                    }
                    return this.ErrorStrings[4].ToString();
                }

                // A probability of 1 short-circuits to "0".
                if (probability == 1)
                    return "0";
                // The right-tail inverse passes the probability to chiinv unchanged, whereas the
                // left-tail inverse passes 1 - p.
                returnValue = this.chiinv(probability, degreesFreedom);
            }
            return returnValue.ToString();
        }

        /// <summary>
        /// Computes Binom.Dist function
        /// </summary>
        /// <param name="argList">The argument list delimited by separator.
        /// Eg. NumberOfSuccesses,Trials,Probability,Cumulative</param>
        /// <returns></returns>
        public string ComputeBinomOdist(string argList)
        {
            //Arguments
            string[] itemArgs = SplitArgsPreservingQuotedCommas(argList);
            int argsCount = itemArgs.GetLength(0);

            //Argument Count check
            if ((argsCount != 4) || string.IsNullOrEmpty(argList))
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            //ErrorString checks
            string argstring = this.FormulaErrorStringCheck(argList, CalcEngine.FormulaArgumentType.Numbers);
            if (this.ErrorStrings.Contains(argstring)) { return argstring; }


            // Get argument values not containing named range
            bool isBool;
            // Resolution, TIC stripping, empty defaulting and boolean conversion are done per
            // argument, so a TRUE cumulative flag becomes "1".
            for (int i = 0; i < argsCount; i++)
            {
                itemArgs[i] = this.GetValueFromArg(itemArgs[i]).Replace(TIC, string.Empty);
                //Type Conversions
                itemArgs[i] = string.IsNullOrEmpty(itemArgs[i]) ? "0" : itemArgs[i];
                // GetValueFromArg runs a second time on the already resolved value before the
                // boolean test.
                itemArgs[i] = bool.TryParse(this.GetValueFromArg(itemArgs[i]), out isBool) ? Convert.ToInt16(isBool).ToString() : itemArgs[i];
            }

            double successes, trials, probability;
            double cumulative = 0;
            double returnValue = 0;

            // Only successes, trials and probability are parsed here; the cumulative flag is
            // parsed separately below.
            if ((double.TryParse(itemArgs[0], NumberStyles.Any, null, out successes)) &&
                (double.TryParse(itemArgs[1], NumberStyles.Any, null, out trials)) &&
                (double.TryParse(itemArgs[2], NumberStyles.Any, null, out probability)))
            {
                // Successes must lie in [0, trials] and probability in [0, 1]; otherwise
                // ErrorStrings[4] is returned or the method throws.
                if ((successes < 0) || (successes > trials) || (probability < 0) || (probability > 1))
                {
                    if (this.RethrowLibraryComputationExceptions)
                    {
                        throw new Exception(this.ErrorStrings[4].ToString() + " " + this.FormulaErrorStrings[this.min_value]);
                    }
                    return this.ErrorStrings[4].ToString();
                }

                // The flag is parsed as a number; if it does not parse, cumulative stays 0 and the
                // non-cumulative formula is used.
                double.TryParse(itemArgs[3], NumberStyles.Any, null, out cumulative);

                // Zero selects the single-outcome probability: comb(successes, trials) * p^s *
                // (1-p)^(t-s).
                if (cumulative == 0)
                {
                    returnValue = comb((int)successes, (int)trials) * Math.Pow(probability, successes) * Math.Pow(1 - probability, (trials - successes));
                }
                else
                {
                    // Any nonzero flag selects binomdist, with trials and successes truncated to
                    // int and passed in that order.
                    returnValue = this.binomdist((int)trials, (int)successes, probability);
                }
            }
            else
            {
                // Unparseable numbers give ErrorStrings[1], or throw with the
                // invalid-argument-value message.
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new Exception(this.ErrorStrings[1].ToString() + " " + this.FormulaErrorStrings[this.invalid_arg_value]);
                }
                return this.ErrorStrings[1].ToString();
            }
            return returnValue.ToString();
        }

        /// <summary>
        /// Computes Z.Test function
        /// </summary>
        /// <param name="range">The argument list delimited by separator.
        /// Interpreted as Array, Eg. Array,X,Sigma</param>
        /// <returns></returns>
        public string ComputeZOtest(string range)
        {
            // A lone range without a separator is first normalized by AdjustRangeArg, as in
            // Chisq.Test.
            if (!range.Contains(parseArgumentSeparator.ToString()))
            {
                this.AdjustRangeArg(ref range);
            }
            string[] itemArgs = SplitArgsPreservingQuotedCommas(range);
            int argsCount = itemArgs.GetLength(0);
            // Accepts two or three arguments: the data range, the test value and an optional
            // sigma.
            if ((argsCount != 2 && argsCount != 3) || string.IsNullOrEmpty(range))
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }
            // The first argument is scanned as text because it is a range reference rather than a
            // number.
            string argstring = this.FormulaErrorStringCheck(itemArgs[0], CalcEngine.FormulaArgumentType.Text);
            if (this.ErrorStrings.Contains(argstring)) { return argstring; }
            // Within this loop the check is applied to the second argument, the test value.
            for (int i = 1; i < argsCount; i++)
            {
                if (i <= argsCount - 1)
                {
                    argstring = this.FormulaErrorStringCheck(itemArgs[1], CalcEngine.FormulaArgumentType.Numbers);
                    if (this.ErrorStrings.Contains(argstring)) { return argstring; }
                }
            }

            // A test value that does not parse returns the invalid-arguments message.
            string val = this.GetValueFromArg(itemArgs[1]);
            double arg2;
            if (!double.TryParse(val, NumberStyles.Any, null, out arg2))
            {
                return this.FormulaErrorStrings[this.invalid_arguments];
            }


            // The sample standard deviation comes from sd, which also returns the mean through its
            // out parameter.
            double[] list = this.GetDoubleArray(itemArgs[0]);
            double mean;
            // Without a third argument this computed sigma is used.
            double sigma = sd(list, out mean);
            // A supplied third argument replaces sigma; if it does not parse, TryParse sets sigma
            // to 0.
            if (argsCount == 3)
            {
                double.TryParse(this.GetValueFromArg(itemArgs[2]), NumberStyles.Any, null, out sigma);
            }
            // z = (mean - x) / (sigma / sqrt(n)) and the result is 1 minus the standard normal
            // CDF; mean 5, x 4, sigma 2, n 16 gives z = 1 / 0.5 = 2.
            string s = (1 - this.normaldist((((mean - arg2) / (sigma / Math.Sqrt(list.GetLength(0))))), 0, 1)).ToString();

            // Results that ComputeIsErr reports as errors are replaced by ErrorStrings[3], or an
            // exception when rethrowing is enabled.
            if (this.ComputeIsErr(s) == TRUEVALUESTR)
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                }
                return this.ErrorStrings[3].ToString();
            }
            return s;
        }

        /// <summary>
        /// Computes Rank.Avg function
        /// </summary>
        /// <param name="range">The argument list delimited by separator.
        /// Interpreted as Array, Eg. Number,Range,Order</param>
        /// <returns></returns>
        public string ComputeRankOAvg(string range)
        {
            // A lone range is first normalized by AdjustRangeArg, as in the other range-based
            // functions.
            if (!range.Contains(parseArgumentSeparator.ToString()))
            {
                this.AdjustRangeArg(ref range);
            }
            string[] itemArgs = SplitArgsPreservingQuotedCommas(range);
            int argsCount = itemArgs.GetLength(0);
            if ((argsCount != 2 && argsCount != 3) || string.IsNullOrEmpty(range))
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                }
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }

            // The number is scanned as numeric and the reference as text, before either value is
            // resolved.
            string argstring = this.FormulaErrorStringCheck(itemArgs[0], CalcEngine.FormulaArgumentType.Numbers);
            if (this.ErrorStrings.Contains(argstring)) { return argstring; }

            argstring = this.FormulaErrorStringCheck(itemArgs[1], CalcEngine.FormulaArgumentType.Text);
            if (this.ErrorStrings.Contains(argstring)) { return argstring; }

            double rank = 0;
            double arg1;
            string arg1Str = this.GetValueFromArg(itemArgs[0]);
            // If the number does not parse, the method skips the ranking and returns "0".
            if (double.TryParse(arg1Str, NumberStyles.Any, null, out arg1))
            {
                double arg3 = 0;


                if (argsCount == 3)
                {
                    argstring = this.FormulaErrorStringCheck(itemArgs[2], CalcEngine.FormulaArgumentType.Numbers);
                    if (this.ErrorStrings.Contains(argstring)) { return argstring; }

                    arg1Str = this.GetValueFromArg(itemArgs[2]);
                    // The order argument is parsed with NumberStyles.Integer; a failed parse
                    // leaves arg3 at 0, which means descending order.
                    double.TryParse(arg1Str, NumberStyles.Integer, null, out arg3);
                }

                bool found = false;
                // The list is sorted descending for order 0 and ascending for any other value, so
                // the loop position matches the rank direction.
                double[] list = this.GetDoubleArray(itemArgs[1]);
                if (arg3 == 0)
                    Array.Sort(list, (double a, double b) => { return -a.CompareTo(b); });
                else
                    Array.Sort(list);

                // rank counts positions until the first element equal to the number, giving the
                // 1-based position of its first occurrence.
                foreach (double t in list)
                {
                    rank++;
                    if (t == arg1)
                    {
                        // ComputeRank is called with orders 0 and 1 to obtain the number's rank
                        // counted from each end of the list.
                        double rank_min = double.Parse(ComputeRank(itemArgs[0] + ParseArgumentSeparator + itemArgs[1] + ParseArgumentSeparator + "0"));
                        double rank_max = double.Parse(ComputeRank(itemArgs[0] + ParseArgumentSeparator + itemArgs[1] + ParseArgumentSeparator + "1"));
                        // The tie adjustment is ((n + 1) - rankMin - rankMax) / 2; with n = 4 and
                        // both ranks equal to 2 it is 0.5, so a first position of 2 becomes 2.5.
                        double olap = ((list.Length + 1) - rank_min - rank_max) / 2;
                        rank += olap;
                        found = true;
                        break;
                    }
                }
                // A number absent from the range gives ErrorStrings[0], or throws with the
                // bad-formula message.
                if (!found)
                {
                    if (this.RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                    }
                    return this.ErrorStrings[0].ToString();
                }
            }
            // The rank is a double, so averaged ties such as 2.5 keep their fractional part in the
            // returned text.
            return rank.ToString();
        }
        #endregion
    }
}
