/*
 * Computes the spreadsheet Bessel functions of a real argument x and order n: modified first kind
 * (I), first kind (J), second kind (Y) and modified second kind (K). Each public Compute method
 * follows the same sequence: split the argument text, resolve each argument with GetValueFromArg,
 * strip TIC characters, run FormulaErrorStringCheck, and only then parse numbers inside a try
 * block. The result comes back as text, or as an error string when a check fails. The static
 * helpers j0, j1, y0, y1 and besseli0 give fixed-order values from rational, asymptotic or
 * Chebyshev approximations, and higher orders are built from them by recurrence. Any parse or
 * arithmetic failure sets the shared ExceptionThrown flag, and the rethrow setting decides whether
 * the caller gets an ArgumentException or an error string.
 */
using System;
using System.Globalization;
using System.Linq;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;

namespace Syncfusion.Calculate
{
    public partial class CalcEngine : IDisposable
    {
        #region Methods

        #region Bessel functions

        /// <summary>
        /// Computes the modified Bessel I function of a complex argument.
        /// </summary>
        /// <param name="argList"></param>
        /// <returns>Gets BESELI.</returns>
        public string ComputeBesselI(string argList)
        {
            //Modified Bessel Function Of The First Kind(ztype=0).
            string[] argCollection = SplitArgsPreservingQuotedCommas(argList);

            // Both values start empty so the catch block can still test them when GetValueFromArg
            // or parsing fails part way.
            string x = string.Empty; string n = string.Empty;

            // Exactly two arguments are accepted; one, none or three or more all take this branch.
            if (argCollection.Length > 2 || argCollection.Length <= 1)
            {
                // Unlike the other Bessel entry points, a wrong argument count here returns the
                // message without consulting the rethrow setting.
                return FormulaErrorStrings[13].ToString();
            }
            x = GetValueFromArg(argCollection[0]);
            // Removing TIC lets a quoted literal reach double.Parse as bare numeric text.
            x = x.Replace(TIC, "");
            n = GetValueFromArg(argCollection[1]);
            n = n.Replace(TIC, "");

            // The error check runs on the raw argument list, so an error value in either argument
            // is passed straight back before any parsing is tried.
            string status = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);

            if (ErrorStrings.Contains(status))
            {
                return status;
            }

            string value;
            // All parsing stays inside the try, so non-numeric text becomes a FormatException and
            // is mapped to an error string by the catch block.
            try
            {
                // Zero x returns "1" for order 0 and "0.0" otherwise before n is checked, so a
                // negative n with x = 0 does not give the error.
                if (double.Parse(x) == 0)
                {
                    value = double.Parse(n) == 0 ? "1" : "0.0";
                    return value;
                }
                // A negative order is rejected only after the zero-x case above has had its chance
                // to return.
                if (double.Parse(n) < 0)
                {
                    if (RethrowLibraryComputationExceptions)
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                    value = ErrorStrings[4].ToString();
                    return value;
                }
                // Both bounds are strict, so x equal to exactly 1 or 2 takes the general branch
                // below.
                if (double.Parse(x) < 2 && double.Parse(x) > 1)
                {
                    double coeff;
                    double bi;
                    double bip;
                    double biz;
                    int iz;
                    double miz;

                    // prevbi is the 2/|x| factor of the downward recurrence I(k-1) = I(k+1) +
                    // k·(2/x)·I(k), which is what each loop step applies.
                    double prevbi = 2 / Math.Abs(double.Parse(x));
                    double result = 0;
                    bi = 0;
                    biz = 1;
                    // The recurrence starts at an order well above n so the unscaled values settle
                    // before order n is reached. A larger ACC or n moves the start further up and
                    // adds steps.
                    iz = (int)Math.Round(2*(double.Parse(n) + Math.Sqrt(ACC*double.Parse(n))));

                    // Each pass moves one order down: bi holds the next-higher term and biz the
                    // current one, so after the update biz is the term one order lower.
                    for (miz = iz; miz > 0; miz--)
                    {
                        bip = bi+miz*prevbi*biz;
                        bi = biz;
                        biz = bip;

                        // Once the running term passes BIGNO, all three quantities are scaled by
                        // BIGNI together. Their ratios, and hence the normalized result, are
                        // unchanged.
                        if (Math.Abs(biz) > BIGNO)
                        {
                            result *= BIGNI;
                            biz *= BIGNI;
                            bi *= BIGNI;
                        }
                        // ComputeRound makes a non-integer n match an integer step. With the ==
                        // test, result is stored only at order n.
                        if (int.Parse(ComputeRound(miz.ToString())) == int.Parse(ComputeRound(n)))
                            result = bi;

                    }

                    // When the loop ends, biz is the unscaled order-0 term. Multiplying by
                    // besseli0(x)/biz rescales the stored order-n term to its true size.
                    result *= besseli0(double.Parse(x)) / biz;

                    // Overflow or 0/0 in the scaling shows up as infinity or NaN and is reported
                    // as an error instead of as text.
                    if (Double.IsInfinity(result) || Double.IsNaN(result))
                    {
                        value = ErrorStrings[4].ToString();
                        return value;
                    }
                    coeff = double.Parse(x) < 0 && (int.Parse(n)) % 2 == 0? -result : result;
                    value = coeff.ToString();
                    return value;
                }
                else
                {
                    // Same downward recurrence as above: bip is the higher-order neighbour, biz
                    // the current term, and bim the new lower-order term.
                    double prevbi = 2 / Math.Abs(double.Parse(x));
                    double result = 0;
                    double bip = 0;
                    double biz = 1;
                    int  iz = (int)Math.Round((2*(double.Parse(n) + Math.Sqrt(ACC*double.Parse(n)))));
                    for (double miz = iz; miz > 0; miz--)
                    {
                        double bim = bip + miz * prevbi * biz;
                        bip = biz;
                        biz = bim;
                        if (Math.Abs(biz) > BIGNO)
                        {
                            result *= BIGNI;
                            biz *= BIGNI;
                            bip *= BIGNI;
                        }
                        string miziteratorstring = ComputeRound(miz.ToString());
                        string nstring = ComputeRound(n);
                        if (miziteratorstring == nstring)
                            result = bip;
                        
                    }

                    result *= besseli0(double.Parse(x)) / biz;
                    
                    double retr = result;
                    // For 0 < x < 0.9 at order 0, the Chebyshev routine's value is returned
                    // directly and the recurrence result is discarded.
                    if (double.Parse(x)<0.9 && double.Parse(x)>0 && double.Parse(n) == 0)
                    {
                        double res = besseli0(double.Parse(x));
                        value = res.ToString();
                        return value;
                    }
                    else if (double.Parse(x) < 0)
                    {
                        // A negative x flips the sign for odd orders only, with n truncated to an
                        // integer first. For example, x = -3 and n = 3 negates the value computed
                        // for |x|. This return comes before the infinity check below.
                        retr = (int)double.Parse(n) % 2 != 0 ? retr * -1 : retr;
                        value = retr.ToString();
                        return value;
                    }

                    if (Double.IsInfinity(result) || Double.IsNaN(result))
                    {
                        value = ErrorStrings[4].ToString();
                        return value;
                    }

                    double ret = double.Parse(x) < 0 && (int.Parse(n)) % 2 == 0? -result : result;
                    value = ret.ToString();
                    return value;
                }
            }
            catch
            {
                // The shared flag records the failure for callers even when an error string is
                // returned instead of a throw.
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);
                //Left check for the Blank on two arguments fisrt then once check for Error then the Parameter is not a valid
                if (ComputeIsText(x) == TRUEVALUESTR || ComputeIsText(n) == TRUEVALUESTR)
                {
                    // The text test runs first, so a non-numeric argument gets this error even
                    // when the other argument is empty.
                    value = ErrorStrings[5].ToString();
                    return value;
                }
                else if (x == "" || n == "")
                {
                    // Reached when parsing failed on an empty value that the text test did not
                    // flag.
                    value = ErrorStrings[0].ToString();
                    return value;
                }
                else
                {
                    // Any other failure, such as an overflow or an unexpected format, falls
                    // through to the generic error.
                    value = ErrorStrings[1].ToString();
                }
                return value;
            }
        }

        /// <summary>
        /// Used to calculate modified Bessel I functions of r and 0th order
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double besseli0(double x)
        {
            // u0, u1 and u2 are the running state of the Chebyshev sum, passed by reference
            // through every coefficient call.
            double chebyshevSmallX = 0, chebyshevLargeX = 0, u0 = 0, u1 = 0, u2 = 0, a = 0, c = 0;
            double retval;

            // The value is even in x, so only |x| is evaluated.
            if ((double)(x) < 0)
            {
                x = -x;
            }
            // Two separate expansions cover [0, 8] and (8, ∞), each with its own mapped variable
            // and coefficient list.
            if ((double)(x) <= 8)
            {
                // Maps x in [0, 8] onto [-2, 2]: x = 0 gives -2 and x = 8 gives 2.
                chebyshevSmallX = (double)(x) / (double)(2.0) - (double)(2.0);
                // The series starts with besselmfirstcheb, and each later coefficient is fed in
                // through besselmnextcheb in the listed order, sharing the three accumulators.
                besselmfirstcheb(-(4.4153416464793395E-18), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, (3.3307945188222384E-17), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, -(2.431279846547955E-16), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, (1.715391285555133E-15), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, -(1.1685332877993451E-14), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, (7.676185498604936E-14), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, -(4.856446783111929E-13), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, (2.95505266312964E-12), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, -(1.726826291441556E-11), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, (9.675809035373237E-11), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, -(5.189795601635263E-10), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, (2.6598237246823866E-09), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, -(1.300025009986248E-08), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, (6.046995022541919E-08), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, -(2.670793853940612E-07), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, (1.1173875391201037E-06), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, -(4.4167383584587505E-06), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, (1.6448448070728896E-05), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, -(5.754195010082104E-05), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, (0.00018850288509584165), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, -(0.0005763755745385824), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, (0.0016394756169413357), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, -(0.004324309995050576), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, (0.010546460394594998), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, -(0.02373741480589947), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, (0.04930528423967071), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, -(0.09490109704804764), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, (0.17162090152220877), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, -(0.3046826723431984), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevSmallX, (0.6767952744094761), ref u0, ref u1, ref u2);
                // Half the difference between the first and third accumulators gives the series
                // value.
                c = (double)(0.5) * (u0 - u2);
                // The exp(x) factor is applied after the sum, so the series itself only has to
                // model the slowly varying part.
                a = Math.Exp((double)(x)) * c;
                retval = a;
                return retval;
            }
            else
            {
                // Maps x in (8, ∞) onto (-2, 2): x = 8 gives 2 and very large x approaches -2.
                chebyshevLargeX = (double)(32.0) / (double)(x) - (double)(2.0);
                besselmfirstcheb(-(7.233180487874754E-18), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, -(4.830504485944182E-18), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, (4.46562142029676E-17), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, (3.461222867697461E-17), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, -(2.8276239805165836E-16), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, -(3.425485619677219E-16), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, (1.7725601330565263E-15), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, (3.8116806693526224E-15), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, -(9.554846698828307E-15), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, -(4.150569347287222E-14), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, (1.54008621752141E-14), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, (3.8527783827421426E-13), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, (7.180124451383666E-13), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, -(1.7941785315068062E-12), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, -(1.3215811840447713E-11), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, -(3.1499165279632416E-11), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, (1.1889147107846439E-11), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, (4.94060238822497E-10), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, (3.3962320257083865E-09), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, (2.266668990498178E-08), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, (2.0489185894690638E-07), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, (2.8913705208347567E-06), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, (6.889758346916825E-05), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, (0.0033691164782556943), ref u0, ref u1, ref u2);
                besselmnextcheb(chebyshevLargeX, (0.8044904110141088), ref u0, ref u1, ref u2);
                c = (double)(0.5) * (u0 - u2);
                // For large x the series is scaled by exp(x)/sqrt(x), which overflows to infinity
                // once exp(x) exceeds the double range.
                a = Math.Exp((double)(x)) * c / Math.Sqrt((double)(x));
                retval = a;

                return retval;
            }
        }
        /// <summary>
        /// Compute Bessel J function.
        /// </summary>
        /// <param name="argList"></param>
        /// <returns></returns>
        public string ComputeBesselJ(string argList)
        {
            //Bessel Function Of The First Kind.
            string[] argCollection = SplitArgsPreservingQuotedCommas(argList);

            string x = string.Empty; string n = string.Empty;

            // Exactly two arguments are required. The rethrow setting decides whether a wrong
            // count throws or returns the message.
            if (argCollection.Length > 2 || argCollection.Length <= 1)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                return FormulaErrorStrings[wrong_number_arguments];
            }
            x = GetValueFromArg(argCollection[0]);
            x = x.Replace(TIC, "");
            n = GetValueFromArg(argCollection[1]);
            n = n.Replace(TIC, "");

            // An error value already present in the argument text is returned unchanged, before
            // any numeric work.
            string status = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);

            if (ErrorStrings.Contains(status))
            {
                return status;
            }
            double j = 0;
            double m;
            bool jsum;
            double bj;
            double bjk = 0;
            double bjp;
            double tox;
            double s = 0;
            double sum;
            double xa;
            try
            {
                double ret;
                // Orders 0 and 1 go directly to the closed-form helpers, which receive x as text
                // and parse it themselves. These checks run before the negative-order test.
                if (double.Parse(n) == 0)
                {
                    ret = j0(x);
                    return ret.ToString();
                }
                if (double.Parse(n) == 1)
                {
                    ret = j1(x);
                    return ret.ToString();
                }
                // Negative orders are rejected here. Fractional orders pass and take one of the
                // branches below.
                if (double.Parse(n) < 0)
                {
                    if (RethrowLibraryComputationExceptions)
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                    return ErrorStrings[4].ToString();
                }

                xa = Math.Abs(double.Parse(x));

                // With x = 0 and order n other than 0 or 1, the result is "0" with no further
                // work.
                if (xa == 0)
                {
                    return "0";
                }
                else if (double.Parse(x) < 0.9 && double.Parse(n) < 0.9)
                {
                    // The test uses the signed x, so every negative x with an order below 0.9 also
                    // lands here and receives J0 of |x|.
                    tox = 2/xa;
                    bjk = j0(xa.ToString());
                    s = bjk;
                }
                else if (xa > double.Parse(n))
                {
                    // When |x| is larger than the order, upward recurrence from J0 and J1 is used,
                    // as it stays stable in that range.
                    tox = 2 / xa;
                    bjk = j0(xa.ToString());
                    bjp = j1(xa.ToString());
    
                    // Each step applies J(j+1) = j·(2/x)·J(j) - J(j-1). For n = 3 the steps j = 1
                    // and j = 2 leave J3 in bjp.
                    for (j = 1; j < (double.Parse(n)); j++)
                    {
                        bj = j*tox*bjp - bjk;
                        bjk = bjp;
                        bjp = bj;
                    }

                    s = bjp;
                }
                else if (double.Parse(x) < 2 && double.Parse(n) < 2)
                {
                    tox = 2 / xa;
                    // The cast binds before the division, so the division is integer division. For
                    // n = 3: sqrt(120) ≈ 10.95, truncated to 10, halved to 5; then 2·(3+5) = 16
                    // steps down from order 16.
                    m = Math.Round(2 * (double.Parse(n) + (int)Math.Sqrt(40 * double.Parse(n)) / 2));
                    jsum = false;
                    bjp = 0;
                    sum = 0;
                    s = 0;
                    bj = 1;
    
                    // Downward recurrence from an arbitrary start (bj = 1, bjp = 0): the values
                    // are correct only up to a common scale, which the sum fixes afterwards.
                    for (j = m; j > 0; j--)
                    {
                        bjk = j*tox*bj - bjp;
                        bjp = bj;
                        bj = bjk;

                        // Rescaling every running quantity by the same factor keeps the final
                        // ratio s/sum unchanged while preventing overflow.
                        if (Math.Abs(bj) > 1E+10)
                        {
                            bj *= 1E-10;
                            bjp *= 1E-10;
                            s *= 1E-10;
                            sum *= 1E-10;
                        }

                        // jsum alternates, so only every other order is added to sum. Those are
                        // the terms the normalization identity needs.
                        if (jsum)
                        {
                            sum += bj;
                        }

                        jsum = !jsum;
                        string jb = ComputeRound(j.ToString());
                        string nt = ComputeRound(n);
                        // With ==, s is taken only at order n.
                        if (int.Parse(jb) == int.Parse(nt))
                        {
                            s = bjp;
                        }
                    }

                    // This applies J0 + 2(J2 + J4 + …) = 1. Here bj is the unscaled J0, so 2·sum -
                    // bj is the common scale factor, and dividing s by it gives the true value.
                    sum = 2*sum - bj;
                    s /= sum;
                }
                else
                {
                    tox = 2 / xa;
                    // Same start as above but without rounding, so a fractional n gives a
                    // fractional starting order and j steps through non-integer values.
                    m = 2 * (double.Parse(n) + (int)Math.Sqrt(40 * double.Parse(n)) / 2);
                    jsum = false;
                    bjp = 0;
                    sum = 0;
                    s = 0;
    
                    bj = 1;
                    for (j = m; j > 0; j--)
                    {
                        bjk = j*tox*bj - bjp;
                        bjp = bj;
                        bj = bjk;

                        if (Math.Abs(bj) > 1E+10)
                        {
                            bj *= 1E-10;
                            bjp *= 1E-10;
                            s *= 1E-10;
                            sum *= 1E-10;
                        }

                        if (jsum)
                        {
                            sum += bj;
                        }

                        jsum = !jsum;

                        // Here the rounded strings are compared directly, rather than as parsed
                        // integers.
                        if (ComputeRound(j.ToString()) == ComputeRound(n))
                        {
                            s = bjp;
                        }
                    }

                    sum = 2 * sum - bj;
                    s /= sum;
                }

                // J of odd integer order is odd in x: for x = -5 and n = 3 the value computed from
                // |x| is negated. A fractional n gives a remainder other than 1 and keeps its
                // sign.
                ret = double.Parse(x) < 0 && (double.Parse(n)) % 2 == 1 ? -s : s;
                return ret.ToString();
            }
            catch (Exception)
            {
                // Same failure mapping as the other entry points: text arguments, then empty
                // arguments, then the generic error.
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);

                // Left check for the Blank on two arguments fisrt then once check for Error then the Parameter is not a valid
                if (ComputeIsText(x) == TRUEVALUESTR || ComputeIsText(n) == TRUEVALUESTR)
                {
                    return ErrorStrings[5].ToString();
                }
                if (x == "" || n == "")
                {
                    return ErrorStrings[0].ToString();
                }
                else
                {
                    return ErrorStrings[1].ToString();
                }
            }
        }

        /// <summary>
        /// Compute Bessel J1 function.
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double j1(string x)
        {
            double w;
            double z;
            double r;
            double s;
            double p;
            // w is assigned inside the condition, so both branches share |x|.
            if ((w = Math.Abs(double.Parse(x))) < 8)
            {
                // Below 8 the value comes from a ratio of polynomials in x². The leading x factor
                // in r makes the result odd in x automatically.
                z = double.Parse(x) * double.Parse(x);
                r = double.Parse(x) * (72362614232.0 + z * (-7895059235.0 + z * (242396853.1 + z * (-2972611.439 + z * (15704.48260 + z * (-30.16036606))))));
                s = 144725228442.0 + z * (2300535178.0 + z * (18583304.74 + z * (99447.43394 + z * (376.9991397 + z * 1.0))));
                return r / s;
            }
            else
            {
                // Beyond 8, an amplitude-and-phase form in u = 8/w is used. The amplitude falls as
                // one over the square root of w.
                double u = 8/w;
                double y = w - 2.356194491;
                z = u * u;
                r = 1.0 + z * (0.00183105 + z * (-3.516396496E-05 + z * (2.457520174E-06 + z * (-2.40337019E-07))));
                s = 0.04687499995 + z * (-0.0002002690873 + z * (8.449199096E-06 + z * (-8.8228987E-07 + z * 1.05787412E-07)));
                p = Math.Sqrt(0.636619772/w) * (Math.Cos(y)*r - u*Math.Sin(y)*s);

                // The asymptotic form is built from |x|, so the odd symmetry has to be restored by
                // hand for negative x.
                if (double.Parse(x) < 0)
                {
                    p = -p;
                }
                return p;
            }
        }
        
        /// <summary>
        /// Compute Bessel J0 function.
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double j0(string x)
        {
            double w;
            double z;
            double r;
            double s;
            // The value is even in x, so neither branch needs a sign correction.
            if ((w = Math.Abs(double.Parse(x))) < 8)
            {
                z = double.Parse(x) * double.Parse(x);
                r = 57568490574 + z * (-13362590354.0 + z * (651619640.7 + z * (-11214424.18 + z * (77392.33017 + z * (-184.9052456)))));
                s = 57568490411.0 + z * (1029532985.0 + z * (9494680.718 + z * (59272.64853 + z * (267.8532712 + z * 1.0))));
                // The small-argument result is a ratio of two polynomials in x².
                return r / s;
            }
            // From 8 upward the asymptotic form uses u = 8/w and its square y as the expansion
            // variable.
            double u = 8/w;
            double y = u * u;
            double b = w - 0.785398164;
            double c = 1.0 + y * (-0.001098628627 + y * (0.00002734510407 + y * (-0.000002073370639 + y * 0.0000002093887211)));
            double j = -0.01562499995 + y * (0.0001430488765 + y * (-0.000006911147651 + y * (7.621095161E-07 - y * 9.34935152E-08)));
            // The cosine and sine terms share the same phase b, weighted by the two correction
            // polynomials c and j.
            return Math.Sqrt(0.636619772/w) * (Math.Cos(b)*c - u*Math.Sin(b)*j);
        }

        /// <summary>
        /// Compute Bessel Y function.
        /// </summary>
        /// <param name="argList"></param>
        /// <returns></returns>
        public string ComputeBesselY(string argList)
        {
            //Bessel Function Of The Second Kind
            string[] argCollection = SplitArgsPreservingQuotedCommas(argList);
            string x = string.Empty; string n = string.Empty;
            bool IsUnEven = argCollection.Length == 2 ? argCollection[1].Contains("u"): false;
            // Exactly two arguments are required, so the one-argument branch further down is never
            // reached through this check.
            if (argCollection.Length > 2 || argCollection.Length <= 1)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                return FormulaErrorStrings[wrong_number_arguments];
            }
            x = GetValueFromArg(argCollection[0]);
            x = x.Replace(TIC, "");
            n = GetValueFromArg(argCollection[1]);
            n = n.Replace(TIC, "");

            // An error value in the arguments is returned before the empty check or any parsing.
            string status = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(status))
            {
                return status;
            }
            IsUnEven = argCollection.Length == 2 ? (ComputeIsNumber(argCollection[1].ToString()) == TRUEVALUESTR ?  false : true)  : false;
            // Both values empty gives the first error string. Only one empty value continues and
            // fails later in parsing.
            if (x == string.Empty && n == string.Empty)
            {
                if (rethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);
                return ErrorStrings[0].ToString();
            }
            if (argCollection.Length == 2)
            {
                x = GetValueFromArg(argCollection[0]);
                x = x.Replace(TIC, "");
                n = GetValueFromArg(argCollection[1]);
                n = n.Replace(TIC, "");
            }
            else if (argCollection.Length == 1)
            {
                x = GetValueFromArg(argCollection[0]);
                n = "0";
            }
            else
            {
                return FormulaErrorStrings[10].ToString();//Trying to assign more arguments in the specific function
            }
            double by = 0;
            double bym = 0;
            double byp = 0;
            double toy = 0;
            try
            {
                // Y is defined here only for non-negative x and n. Either sign failing is reported
                // with the same error.
                if (((double.Parse(x) < 0)) || (double.Parse(n) < 0))
                {
                    if (RethrowLibraryComputationExceptions)
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                    return ErrorStrings[4].ToString();
                }
                // Either a zero x or a zero n routes to y0, whatever the other value is.
                if (double.Parse(x) == 0 || double.Parse(n) == 0)
                {
                    double inner_ret = y0(double.Parse(x));
                    return inner_ret.ToString();
                }
                // Order 0 is handled above with Y0. Order 1 uses Y1 directly.
                if (double.Parse(n) == 1)
                {
                    double inner_ret1 = y1(double.Parse(x));
                    return inner_ret1.ToString();
                }
                if (double.Parse(x) < 2 && double.Parse(x) > 1)
                {
                    toy = 2 / double.Parse(x);
                    by = y1(double.Parse(x));
                    bym = y0(double.Parse(x));
                    // Upward recurrence Y(j+1) = j·(2/x)·Y(j) - Y(j-1), which stays stable for Y.
                    // For n = 3, j = 1 yields Y2 and j = 2 yields Y3, left in by.
                    for (int j = 1; j < double.Parse(n); j++)
                    {
                        byp = j * toy * by - bym;
                        bym = by;
                        by = byp;
                    }
                    return by.ToString();
                }
                else
                {
                    // Same recurrence as the branch above, used for x outside the open interval
                    // (1, 2).
                    toy = 2 / double.Parse(x);
                    by = y1(double.Parse(x));
                    bym = y0(double.Parse(x));
                    for (int j = 1; j < double.Parse(n); j++)
                    {
                        byp = j * toy * by - bym;
                        bym = by;
                        by = byp;
                    }
                    return by.ToString();
                }
            }
            catch (Exception)
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);
                // Left check for the Blank on two arguments fisrt then once check for Error then the Parameter is not a valid
                if (ComputeIsText(x) == TRUEVALUESTR || ComputeIsText(n) == TRUEVALUESTR)
                {
                    return ErrorStrings[5].ToString();
                }
                if (x == "" || n == "")
                {
                    return ErrorStrings[0].ToString();
                }
                else
                {
                    return ErrorStrings[1].ToString();
                }
            }
        }
        /// <summary>
        /// Compute Bessel Y0 function.
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double y0(double x)
        {
            //Computes Bessel function of the second kind, of order zero, of the argument.
            //Pre:
                //x = nonnegative real number
            //Post:
                //Returns the value of the Neumann function Y0(x).
            double z;
            double xx;
            double prod;
            // Below 8 a rational approximation plus a logarithmic term built from J0 is used. x
            // must be positive, since Math.Log(0) is negative infinity.
            if (x < 8)
            {
                z = x * x;
                xx = -2957821389.0 + z * (7062834065.0 + z * (-512359803.6 + z * (10879881.29 + z * (-86327.92757 + z * 228.4622733))));
                prod = 40076544269.0 + z * (745249964.8 + z * (7189466.438 + z * (47447.2647 + z * (226.1030244 + z * 1))));
                // j0 takes text, so x is turned into a string here and parsed again inside j0.
                return xx / prod + 0.636619772 * j0(x.ToString()) * Math.Log(x);
            }
            // For x of 8 or more the phase-amplitude form uses the same correction polynomials as
            // j0, but with sine and cosine swapped.
            double u = 8/x;
            double y = u * u;
            double xs = x - 0.785398164;
            double zk = 1.0 + y * (-0.001098628627 + y * (0.00002734510407 + y * (-0.000002073370639 + y * 0.0000002093887211)));
            double yk = -0.01562499995 + y * (0.0001430488765 + y * (-0.000006911147651 + y * (7.621095161E-07 + y * -9.34945152E-08)));
            return Math.Sqrt(0.636619772/x) * (Math.Sin(xs)*zk + u*Math.Cos(xs)*yk);
        }
        /// <summary>
        /// Compute Bessel Y1 function.
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double y1(double x)
        {
            double z;
            double xx;
            double prod;
            // The small-argument form needs x > 0 because of both Math.Log(x) and the 1/x term.
            if (x < 8)
            {
                z = x * x;
                xx = x * (-4900604943000.0 + z * (1275274390000.0 + z * (-51534381390.0 + z * (734926455.1 + z * (-4237922.726 + z * 8511.937935)))));
                prod = 24995805700000.0 + z * (424441966400.0 + z * (3733650367.0 + z * (22459040.02 + z * (102042.605 + z * (354.9632885 + z)))));
                // The logarithmic part combines J1 with a -1/x term, so the value tends to
                // negative infinity as x approaches 0.
                return xx / prod + 0.636619772 * (j1(x.ToString()) * Math.Log(x) - 1/x);
            }
            // Large arguments use u = 8/x with the same correction polynomials and phase offset as
            // j1, with sine and cosine exchanged.
            double u = 8/x;
            double y = u * u;

            double xn = x - 2.356194491;
            double k = 1.0 + y * (0.00183105 + y * (-3.516396496E-05 + y * (2.457520174E-06 + y * -2.40337019E-07)));
            double yy = 0.04687499995 + y * (-0.0002002690873 + y * (8.449199096E-06 + y * (-8.8228987E-07 + y * 1.05787412E-07)));
            return Math.Sqrt(0.636619772/x) * (Math.Sin(xn)*k + u*Math.Cos(xn)*yy);
        }
        /// <summary>
        /// Compute Bessel K function.
        /// </summary>
        /// <param name="argList"></param>
        /// <returns></returns>
        public string ComputebesselK(string argList)
        {
            //Modified Bessel Function Of The Second Kind.
            string[] argCollection = SplitArgsPreservingQuotedCommas(argList);

            string x = string.Empty; string n = string.Empty;
            bool IsUnEven = argCollection.Length == 2 ? argCollection[1].Contains("u") : false;
            if (argCollection.Length > 2 || argCollection.Length <= 1)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                return FormulaErrorStrings[wrong_number_arguments];
            }
            x = GetValueFromArg(argCollection[0]);
            x = x.Replace(TIC, "");
            n = GetValueFromArg(argCollection[1]);
            n = n.Replace(TIC, "");

            string status = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(status))
            {
                return status;
            }
            IsUnEven = argCollection.Length == 2 ? ComputeIsNumber(argCollection[1].ToString()) == TRUEVALUESTR ? false : true : false;
            if (x == string.Empty && n == string.Empty)
            {
                if (rethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);
                return ErrorStrings[0].ToString();
            }
            if (argCollection.Length == 2)
            {
                x = GetValueFromArg(argCollection[0]);
                x = x.Replace(TIC, "");
                n = GetValueFromArg(argCollection[1]);
                n = n.Replace(TIC, "");
            }
            else if (argCollection.Length == 1)
            {
                x = GetValueFromArg(argCollection[0]);
                n = "0";
            }
            else
            {
                return FormulaErrorStrings[10].ToString();//Trying to assign more arguments in the specific function
            }

            double mu = 0;
            double rK = 0;
            double t = 0;
            double ta = 0;
            double tb = 0;
            double z = 0;
            double rsum = 0;
            double gamma = 0;
            double r = 0;
            double s = 0;
            double s1 = 0;
            double fa = 0;
            double flag = 0;
            double w = 0;
            double tck = 0;
            double tc = 0;
            int k = 0;
            double tm = 0;
            double tmb = 0;
            double fb = 0;
            double prod = 0;
            double lg = 0;
            string strn;
            // gamma is Euler's constant, which starts both harmonic-style sums in the series
            // branch.
            gamma = 0.5772156649015329;
            try
            {
                // strn carries the order used by the series and asymptotic code. Negative orders
                // are rejected just below in any case.
                if (double.Parse(n) < 0)
                {
                    strn = "-" + n.ToString();
                }
                else
                {
                    strn = n;
                }
                // The function is defined here only for non-negative x and n.
                if (((double.Parse(x) < 0)) || (double.Parse(n) < 0))
                {
                    if (rethrowLibraryComputationExceptions)
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                    return ErrorStrings[4].ToString();
                }
                // Up to x = 9.55 the convergent series is used. Larger x uses the asymptotic
                // expansion.
                if (double.Parse(x) <= 9.55)
                {
                    //Use series
                    s = 0;
                    // flag is x²/4, the power-series variable, and z = 2/x builds the negative
                    // powers of x.
                    flag = 0.25 * double.Parse(x) * double.Parse(x);
                    fb = 1;
                    fa = 0;
                    w = 1;
                    z = 2 / double.Parse(x);
                    // Positive orders add a finite sum of negative powers, and the harmonic and
                    // factorial values that the infinite sum also needs.
                    if (double.Parse(strn) > 0)
                    {
                        fa = -gamma;
                        mu = 1;
                        // The order is truncated to an integer and written with invariant culture,
                        // so later parses of strn are unaffected by the current culture.
                        strn = Convert.ToString((int)double.Parse(strn), CultureInfo.InvariantCulture);
                        // After the loop fb = n! and fa = -gamma + (1 + 1/2 + … + 1/(n-1)). For n
                        // = 3, fb = 6 and fa = -gamma + 1.5.
                        for (k = 1; k <= double.Parse(strn) - 1; k++)
                        {
                            fa += 1 / mu;
                            mu = mu + 1;
                            fb *= mu;
                        }
                        // w starts at 2/x and gains one more factor of z per finite-sum term,
                        // ending at (2/x)^n.
                        w = z;
                        if (double.Parse(strn) == 1)
                        {
                            s = 1 / double.Parse(x);
                        }
                        else
                        {
                            // tck starts at (n-1)! and is divided down so each term has factorial
                            // ratio (n-k-1)!/k!, with tc holding k! and prod holding (-x²/4)^k.
                            tck = fb / double.Parse(strn);
                            tc = 1;
                            tm = tck;
                            prod = 1;
                            for (k = 1; k <= double.Parse(strn) - 1; k++)
                            {
                                tck /= (double.Parse(strn) - k);
                                tc *= k;
                                prod *= (-flag);
                                t = tck * prod / tc;
                                tm += t;
                                w *= z;
                            }
                            // The finite part is half the accumulated sum times (2/x)^n.
                            tm *= 0.5;
                            t = Math.Abs(tm);
                            s = tm * w;
                        }
                    }
                    // lg is 2·ln(x/2), the logarithmic term subtracted in every series term.
                    lg = 2 * Math.Log(0.5 * double.Parse(x));
                    tb = -gamma;
                    // Order 0 uses t = 1, and fa equal to tb. Other orders complete the harmonic
                    // sum to 1/n and start from t = 1/n!.
                    if (double.Parse(strn) == 0)
                    {
                        fa = tb;
                        t = 1;
                    }
                    else
                    {
                        fa += 1 / double.Parse(strn);
                        t = 1 / fb;
                    }
                    // The first term of the infinite sum. Each term is (tb + fa - lg)·t, with t
                    // holding (x²/4)^k divided by k!(k+n)!.
                    tm = (tb + fa - lg) * t;
                    mu = 1;
                    // Each pass multiplies t by x²/4 over k(k+n) and extends both harmonic sums by
                    // one term. It stops once a term is negligible compared with the total,
                    // measured against machineepsilon.
                    do
                    {
                        t *= (flag / (mu * (mu + double.Parse(strn))));
                        tb += 1 / mu;
                        fa += 1 / (mu + double.Parse(strn));
                        tm += (tb + fa - lg) * t;
                        mu += 1;
                    } while (Math.Abs(t / tm) > (machineepsilon));
                    // The infinite sum is halved and multiplied by (x/2)^n by dividing by w. For
                    // order 0, w stayed 1.
                    tm = 0.5 * tm / w;
                    // The infinite part carries the sign (-1)^(n+1): odd orders flip it here.
                    if (double.Parse(strn) % 2 != 0)
                    {
                        tm = -tm;
                    }
                    // The result is the finite part, which is zero for order 0, plus the infinite
                    // part.
                    s += tm;
                    rK = s;
                    return rK.ToString();
                }
                // Past ln(maxrealnumber), the exp(-x) factor is treated as zero and the result is
                // 0.
                if (double.Parse(x) > Math.Log(maxrealnumber))
                {
                    rK = 0;
                    return rK.ToString();
                }
                // Use asymptotic expression
                mu = double.Parse(strn);
                // tm is 4μ². Each asymptotic term multiplies the previous one by (4μ² -
                // (2k-1)²)/(k·8x), with tmb stepping through 1, 3, 5 … and fb through 1, 2, 3 ….
                tm = 4 * mu * mu;
                tmb = 1;
                // For μ = 0 and x = 10: r = 80, the first term is -1/80 = -0.0125, and the second
                // is -0.0125·(-9)/(2·80) ≈ 0.000703.
                r = 8 * double.Parse(x);
                fb = 1;
                rsum = 1;
                tb = rsum;
                tck = rsum;
                k = 0;
                // tck holds the previous term's size, starting from 1, so growth of the terms can
                // be detected.
                do
                {
                    s1 = (tm - (tmb * tmb));
                    rsum = rsum * s1 / (fb * r);
                    ta = Math.Abs(rsum);

                    // The expansion is asymptotic: once k reaches the order and the terms start
                    // growing, summing stops before the growing term is added.
                    if (((k >= double.Parse(strn))) && (ta > tck))
                    {
                        break;
                    }
                    tck = ta;
                    tb += rsum;
                    fb = fb + 1;
                    tmb = tmb + 2;
                    k = k + 1;
                } while (Math.Abs(rsum / tb) > (machineepsilon));
                // Prefixing "-" to the argument text and parsing it yields -x for exp(-x).
                string mu1 = "-" + x;
                // The sum is scaled by exp(-x)·sqrt(π/(2x)) to give the final value.
                rK = Math.Exp(double.Parse(mu1)) * Math.Sqrt((PI / (2.0 * double.Parse(x)))) * tb;
                return rK.ToString();
            }
            catch (Exception)
            {
                // Same failure mapping as the other entry points: text arguments, then empty
                // arguments, then the generic error.
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);
                // Left check for the Blank on two arguments fisrt then once check for Error then the Parameter is not a valid
                if (ComputeIsText(x) == TRUEVALUESTR || ComputeIsText(n) == TRUEVALUESTR)
                {
                    return ErrorStrings[5].ToString();
                }
                if (x == "" || n == "")
                {
                    return ErrorStrings[0].ToString();
                }
                else
                {
                    return ErrorStrings[1].ToString();
                }
            }
        }
        #endregion
        #endregion
    }
}
