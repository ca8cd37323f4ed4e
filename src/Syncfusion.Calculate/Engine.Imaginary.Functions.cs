/*
 * Evaluates complex-number worksheet functions on values held as text: square root, argument
 * (angle), and the circular and hyperbolic sine, cosine, tangent, cotangent, secant and cosecant.
 * Most methods follow one path. They split the argument list, resolve the first argument and strip
 * TIC, then reject extra arguments, empty values, booleans, and text that neither ends in i or j
 * nor is a cell reference. They then split the value into real and imaginary strings with
 * ComputeReal and ComputeImaginary. Sine, cosine, their hyperbolic forms and the square root
 * compute both parts with Math and format them through ComputeComplex. Tangent, cotangent, secant,
 * cosecant and their hyperbolic forms call those methods again on the original argList and pass
 * the results, or the literal 1 and one result, to ComputeImDiv. Failures return an entry of
 * ErrorStrings or FormulaErrorStrings, or throw ArgumentException when the rethrow setting is on;
 * catch blocks also set ExceptionThrown.
 */
using System;

namespace Syncfusion.Calculate
{
    public partial class CalcEngine
    {
        #region Methods
        // 1)IMAGINARY
        /// <summary>
        /// Computes the square root of complex number.
        /// </summary>
        /// <param name="argList">The complex number we need to calculate square root.</param>
        /// <returns>The result of complex number.</returns>
        public string ComputeImSqrt(string argList)
        {
            // Splits the raw list on separators outside quotes. Only args[0] is used, and it is
            // read on the next line before the count check, so the split must yield at least one
            // element.
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            // Resolves the first argument through GetValueFromArg and removes every TIC from it,
            // so all later checks and the part split see the bare value.
            string arg1 = GetValueFromArg(args[0]).Replace(this.TIC, "");
            // More than one argument is an error: with the rethrow setting on, an
            // ArgumentException is thrown, otherwise FormulaErrorStrings[10] is returned.
            if (args.Length > 1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[requires_a_single_argument]);

                return this.FormulaErrorStrings[10].ToString();
            }

            // The empty check must come before the Substring below, which needs at least one
            // character to take the last one.
            if (arg1 == "")
                return this.ErrorStrings[4].ToString();
            // A value that upper-cases to TRUEVALUESTR or FALSEVALUESTR is a boolean rather than a
            // number and returns ErrorStrings[1].
            if (arg1.ToUpper().Equals(TRUEVALUESTR) || arg1.ToUpper().Equals(FALSEVALUESTR))
                return this.ErrorStrings[1].ToString();

            // The last character shows whether the value carries an imaginary suffix: for "3+4i"
            // it is "i", for "5" it is "5".
            string lastArg1 = arg1.Substring(arg1.Length - 1);
            bool isOp1 = lastArg1 == "i" || lastArg1 == "j";

            // A value without a suffix gets "i", so "5" yields "i" while "2-3j" keeps "j".
            lastArg1 = lastArg1 == "i" || lastArg1 == "j" ? lastArg1 : "i";

            // Rejects text that neither ends in i or j nor is a cell reference. "abc" returns
            // ErrorStrings[4], or throws with rethrowing on, while "3+4i" passes because isOp1 is
            // true. The IsText test resolves args[0] again rather than using arg1.
            if (this.ComputeIsText(this.GetValueFromArg(args[0])) == TRUEVALUESTR && !this.IsCellReference(arg1) && !isOp1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_argument]);

                return this.ErrorStrings[4].ToString();
            }

            // ComputeReal and ComputeImaginary return the two parts as strings and report bad
            // input by returning an ErrorStrings entry. That is why the chain below tests
            // membership before any Double.Parse.
            string realpart = ComputeReal(arg1);
            string imgpart = ComputeImaginary(arg1);
            
            // A real-part error is returned as is even with rethrowing on; only an imaginary-part
            // error is turned into an exception.
            if (ErrorStrings.Contains(realpart))
                return realpart;
            else if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(imgpart))
                throw new ArgumentException(this.FormulaErrorStrings[invalid_parameter]);
            else if (ErrorStrings.Contains(imgpart))
                return imgpart;
            else
            {
                // Principal square root of a+bi. R is the modulus, u = sqrt((R-a)/2), signed like b, is the
                // imaginary part and v = b/(2u) is the real part. For 3+4i: R = 5, u = 1, v = 4/2
                // = 2, which gives 2+1i.
                try
                {
                    // R is the modulus sqrt(a²+b²). It is stored as a string and parsed again in
                    // the next two lines.
                    string R = Math.Sqrt(((Double.Parse(realpart)) * (Double.Parse(realpart))) + (Double.Parse(imgpart) * Double.Parse(imgpart))).ToString();
                    // u takes the sign of b. For b = 0 the factor is +1, so a negative real such
                    // as -4 gives u = sqrt((4+4)/2) = 2.
                    string u = ((Double.Parse(imgpart) < 0 ? -1 : 1) * Math.Sqrt((Double.Parse(R) - Double.Parse(realpart)) / 2)).ToString();
                    // u is 0 only when b = 0 and a ≥ 0. In that case the division by 2u is avoided
                    // and v is sqrt(a): 4 gives R = 4, u = 0, v = 2, and 0 gives all zeros.
                    // Otherwise v = b/(2u), so -4 gives v = 0/4 = 0 and the result 0+2i.
                    string v = Double.Parse(u) == 0 ? Math.Sqrt(Double.Parse(realpart)).ToString() : (Double.Parse(imgpart) / (2 * (Double.Parse(u)))).ToString();
                    // v, the real part, comes first and u, the imaginary part, second. They are
                    // joined with the engine's separator so ComputeComplex receives them as two
                    // arguments in that order.
                    string arg = v + ParseArgumentSeparator.ToString() + u;
                    string value = this.ComputeComplex(arg);
                    return value;

                }
                catch (Exception)
                {
                    // Any failure inside the try, such as a part that Double.Parse rejects, sets
                    // the engine's ExceptionThrown flag before the method chooses how to report
                    // it.
                    this.ExceptionThrown = true;
                    // With rethrowing on, every failure here becomes an ArgumentException carrying
                    // parameters_notvalid; the later branches run only when it is off.
                    if (this.rethrowLibraryComputationExceptions)
                        throw new ArgumentException(this.FormulaErrorStrings[parameters_notvalid]);
                    else if (this.ComputeIsText(arg1) == TRUEVALUESTR)
                    {
                        if (this.rethrowLibraryComputationExceptions)
                            throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);

                        // Text that failed to parse returns ErrorStrings[5]; other failures fall
                        // through to ErrorStrings[1].
                        return this.ErrorStrings[5].ToString();
                    }
                    else if (arg1 == "")
                    {
                        if (this.rethrowLibraryComputationExceptions)
                            throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);

                        return this.ErrorStrings[1].ToString();
                    }
                    else
                        return this.ErrorStrings[1].ToString();
                }
            }
        }

        /// <summary>
        /// This function calculates the argument 'θ', an angle expressed in radians.
        /// </summary>
        /// <param name="argList">The argList.</param>
        /// <returns>The result of complex number.</returns>
        public string ComputeImArgument(string argList)
        {
            // Unlike the square root, this method checks the argument count before resolving
            // args[0].
            string[] args = SplitArgsPreservingQuotedCommas(argList);

            if (args.Length > 1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[requires_a_single_argument]);

                return this.FormulaErrorStrings[10].ToString();
            }

            // The value is resolved and stripped of TIC only after the count check has passed.
            string arg1 = GetValueFromArg(args[0]).Replace(this.TIC, "");

            if (arg1 == "")
                return this.ErrorStrings[4].ToString();
            if (arg1.ToUpper().Equals(TRUEVALUESTR) || arg1.ToUpper().Equals(FALSEVALUESTR))
                return this.ErrorStrings[1].ToString();

            // Substring with an explicit length of one takes the last character; arg1 is known to
            // be non-empty here.
            string lastArg1 = arg1.Substring((arg1.Length - 1), 1);
            bool isOp1 = lastArg1 == "i" || lastArg1 == "j";

            // Same text rejection as the other functions. A bare suffix test decides whether
            // unquoted text is accepted.
            if (this.ComputeIsText(this.GetValueFromArg(args[0])) == TRUEVALUESTR && !this.IsCellReference(arg1) && !isOp1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_argument]);

                return this.ErrorStrings[4].ToString(); ;
            }
           
            // Both parts are split before the try, but their error checks sit inside it.
            string realpart = ComputeReal(arg1);
            string imgpart = ComputeImaginary(arg1);
            
            // Because the checks are inside the try, the ArgumentException thrown for a bad
            // imaginary part reaches the catch below, where the bare throw passes it on unchanged.
            try
            {
                if (ErrorStrings.Contains(realpart))
                    return realpart;
                else if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(imgpart))
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_parameter]);
                else if (ErrorStrings.Contains(imgpart))
                    return imgpart;

                // Both parts are parsed to double here. A failure lands in the catch and returns
                // ErrorStrings[4] unless rethrowing is on.
                double real = double.Parse(realpart);
                double imginary = double.Parse(imgpart);

                // The origin has no defined angle, so 0+0i returns ErrorStrings[3], or throws with
                // rethrowing on.
                if (real == 0.0 && imginary == 0.0)
                {
                    if (this.rethrowLibraryComputationExceptions)
                        throw new ArgumentException(this.FormulaErrorStrings[invalid_parameter]);

                    return this.ErrorStrings[3].ToString();
                }
                else if (real == 0.0 && imginary > 0.0)
                {
                    return (0.5 * Math.PI).ToString();
                }
                else if (real == 0.0 && imginary < 0.0)
                    return ((-0.5) * Math.PI).ToString();
                else if (imginary == 0.0 && real > 0.0)
                    return "0";
                else if (imginary == 0.0 && real < 0.0)
                    return (Math.PI).ToString();
                else if (real > 0.0)
                    return (Math.Atan(imginary / real)).ToString();
                else if (real < 0.0 && imginary >= 0.0)
                    return (Math.Atan(imginary / real) + Math.PI).ToString();
                else
                    return (Math.Atan(imginary / real) - Math.PI).ToString();
            }
            catch (Exception)
            {
                // Records the failure in ExceptionThrown. With rethrowing on, the caught exception
                // is propagated unchanged; otherwise ErrorStrings[4] is returned.
                this.ExceptionThrown = true;
                if (this.rethrowLibraryComputationExceptions)
                    throw;
                return this.ErrorStrings[4].ToString();
            }
        }

        /// <summary>
        /// Computes the sin of complex number.
        /// </summary>
        /// <param name="argList">The arglist.</param>
        /// <returns>returns the result of complex number.</returns>
        public string ComputeIMSin(string argList)
        {
            // args[0] is read on the next line before the count is checked, so the split must
            // yield at least one element.
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            string arg1 = GetValueFromArg(args[0]).Replace(this.TIC, "");

            // Here an extra argument returns FormulaErrorStrings[10] without consulting the
            // rethrow setting.
            if (args.Length > 1)
                return this.FormulaErrorStrings[10].ToString();

            if (arg1 == "")
                return this.ErrorStrings[4].ToString();
            if (arg1.ToUpper().Equals(TRUEVALUESTR) || arg1.ToUpper().Equals(FALSEVALUESTR))
                return this.ErrorStrings[1].ToString();

            // The value is non-empty here, so the last character can be taken safely.
            string lastArg1 = arg1.Substring((arg1.Length - 1));
            bool isOp1 = lastArg1 == "i" || lastArg1 == "j";

            // The normalised suffix is used: it is forwarded to ComputeComplex with the result.
            lastArg1 = lastArg1 == "i" || lastArg1 == "j" ? lastArg1 : "i";

            // Unquoted text without an i or j suffix that is not a cell reference returns
            // ErrorStrings[4], or throws with rethrowing on.
            if (this.ComputeIsText(this.GetValueFromArg(args[0])) == TRUEVALUESTR && !this.IsCellReference(arg1) && !isOp1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_argument]);

                return this.ErrorStrings[4].ToString();
            }

            // The parts come back as strings, and errors are checked before parsing. A real-part
            // error is returned even with rethrowing on.
            string realpart = ComputeReal(arg1);
            string imgpart = ComputeImaginary(arg1);
            
            if (ErrorStrings.Contains(realpart))
                return realpart;
            else if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(imgpart))
                throw new ArgumentException(this.FormulaErrorStrings[invalid_parameter]);
            else if (ErrorStrings.Contains(imgpart))
                return imgpart;

            try
            {
                // Parsing happens inside the try, so a part that Double.Parse rejects reaches the
                // catch below.
                double Real = double.Parse(realpart);
                double imaginary = double.Parse(imgpart);

                // sin(a+bi) = sin a · cosh b + i · cos a · sinh b, with cosh and sinh written
                // through Math.Exp. For 0+1i the real part is sin 0 · 1.5431 = 0 and the imaginary
                // part is cos 0 · (e − 1/e)/2 ≈ 1.1752.
                double sinreal = Math.Sin(Real) * (Math.Exp(imaginary) + Math.Exp(-imaginary)) / 2.0;
                double sinimaginary = Math.Cos(Real) * (Math.Exp(imaginary) - Math.Exp(-imaginary)) / 2.0;
                // Real part, imaginary part and the suffix go to ComputeComplex as three
                // separator-joined arguments, so an input written with j hands j on as the third
                // argument.
                string arg = (sinreal + ParseArgumentSeparator.ToString() + sinimaginary + ParseArgumentSeparator.ToString() + lastArg1);
                string value = this.ComputeComplex(arg);
                return value;
            }
            catch
            {
                // Records the failure. With rethrowing on it throws with parameters_notvalid;
                // otherwise text returns ErrorStrings[5] and other failures ErrorStrings[1].
                this.ExceptionThrown = true;
                if (this.rethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[parameters_notvalid]);
                else if (this.ComputeIsText(arg1) == TRUEVALUESTR)
                    return this.ErrorStrings[5].ToString();
                else if (arg1 == "")
                    return this.ErrorStrings[4].ToString();
                else
                    return this.ErrorStrings[1].ToString();
            }
        }

        /// <summary>
        /// Computes the sinh of complex number.
        /// </summary>
        /// <param name="argList">The arglist.</param>
        /// <returns>returns the result if complex number.</returns>
        public string ComputeImSinH(string argList)
        {
            string arg1 = "";
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            // args[0] is resolved before the count check, so the split must yield at least one
            // element.
            arg1 = GetValueFromArg(args[0]).Replace(this.TIC, "");

            // An extra argument returns FormulaErrorStrings[10] with no rethrow check in this
            // method.
            if (args.Length > 1)
                return this.FormulaErrorStrings[10].ToString();

            if (arg1 == "")
                return this.ErrorStrings[4].ToString();
            if (arg1.ToUpper().Equals(TRUEVALUESTR) || arg1.ToUpper().Equals(FALSEVALUESTR))
                return this.ErrorStrings[1].ToString();

            // The empty check above guarantees at least one character for Substring.
            string lastArg1 = arg1.Substring((arg1.Length - 1));
            bool isOp1 = lastArg1 == "i" || lastArg1 == "j";

            lastArg1 = lastArg1 == "i" || lastArg1 == "j" ? lastArg1 : "i";

            // Text without an i or j suffix that is not a cell reference returns ErrorStrings[4],
            // or throws with rethrowing on.
            if (this.ComputeIsText(this.GetValueFromArg(args[0])) == TRUEVALUESTR && !this.IsCellReference(arg1) && !isOp1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_argument]);

                return this.ErrorStrings[4].ToString();
            }

            // Bad parts come back as ErrorStrings entries and are returned before parsing. Only an
            // imaginary-part error throws with rethrowing on.
            string realpart = ComputeReal(arg1);
            string imgpart = ComputeImaginary(arg1);
            
            if (ErrorStrings.Contains(realpart))
                return realpart;
            else if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(imgpart))
                throw new ArgumentException(this.FormulaErrorStrings[invalid_parameter]);
            else if (ErrorStrings.Contains(imgpart))
                return imgpart;

            try
            {
                double Real = double.Parse(realpart);
                double imaginary = double.Parse(imgpart);

                // sinh(a+bi) = sinh a · cos b + i · cosh a · sin b. For 1+0i the real part is (e −
                // 1/e)/2 · cos 0 ≈ 1.1752 and the imaginary part is cosh 1 · sin 0 = 0.
                double sinreal = Math.Cos(imaginary) * ((Math.Exp(Real) - Math.Exp(-Real)) / 2.0);
                double sinimaginary = Math.Sin(imaginary) * ((Math.Exp(Real) + Math.Exp(-Real)) / 2.0);
                // The real and imaginary parts are joined with the engine's separator and
                // formatted by ComputeComplex.
                string arg = (sinreal + ParseArgumentSeparator.ToString() + sinimaginary);
                string value = ComputeComplex(arg);
                return value;
            }
            catch (Exception)
            {
                // Records the failure. With rethrowing on it throws with parameters_notvalid;
                // otherwise text returns ErrorStrings[1], empty returns ErrorStrings[4], a value
                // that parses as a negative number returns ErrorStrings[5], and anything else
                // ErrorStrings[1]. The double.Parse on arg1 runs inside this catch.
                this.ExceptionThrown = true;
                if (this.rethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[parameters_notvalid]);
                else if (this.ComputeIsText(arg1) == TRUEVALUESTR)
                    return this.ErrorStrings[1].ToString();
                else if (arg1 == "")
                    return this.ErrorStrings[4].ToString();
                else if (double.Parse(arg1) < 0)
                    return this.ErrorStrings[5].ToString();
                else
                    return this.ErrorStrings[1].ToString();
            }
        }

        /// <summary>
        /// Computes the IMCSC of complex number.
        /// </summary>
        /// <param name="argList">The arglist.</param>
        /// <returns>The result of complex number.</returns>
        public string ComputeIMCSC(string argList)
        {
            // The cosecant validates the argument itself and then works through the sine and the
            // complex division rather than a direct formula.
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            string arg1 = GetValueFromArg(args[0]).Replace(this.TIC, "");

            // An extra argument throws with requires_a_single_argument when rethrowing is on, else
            // returns FormulaErrorStrings[10].
            if (args.Length > 1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[requires_a_single_argument]);

                return this.FormulaErrorStrings[10].ToString();
            }

            if (arg1 == "")
                return this.ErrorStrings[4].ToString();
            if (arg1.ToUpper().Equals(TRUEVALUESTR) || arg1.ToUpper().Equals(FALSEVALUESTR))
                return this.ErrorStrings[1].ToString();

            string lastArg1 = arg1.Substring((arg1.Length - 1));
            bool isOp1 = lastArg1 == "i" || lastArg1 == "j";

            lastArg1 = lastArg1 == "i" || lastArg1 == "j" ? lastArg1 : "i";

            if (this.ComputeIsText(this.GetValueFromArg(args[0])) == TRUEVALUESTR && !this.IsCellReference(arg1) && !isOp1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_argument]);

                return this.ErrorStrings[4].ToString();
            }

            // The parts are split here only so that their errors are reported; the numbers
            // themselves are computed inside ComputeIMSin.
            string realpart = ComputeReal(arg1);
            string imgpart = ComputeImaginary(arg1);
            
            if (ErrorStrings.Contains(realpart))
                return realpart;
            else if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(imgpart))
                throw new ArgumentException(this.FormulaErrorStrings[invalid_parameter]);
            else if (ErrorStrings.Contains(imgpart))
                return imgpart;

            try
            {
                // ComputeIMSin is called with the original argList, so it resolves and validates
                // the argument again. Any error string it returns is passed on unchanged.
                string ImSinResult = ComputeIMSin(argList);
                if (ErrorStrings.Contains(ImSinResult))
                    return ImSinResult;

                // The literal 1 and the sine result are joined as two arguments for ComputeImDiv,
                // giving csc z = 1 / sin z.
                string args_new = "1" + ParseArgumentSeparator.ToString() + ImSinResult;
                string value = ComputeImDiv(args_new);
                return value;
            }
            catch
            {
                // Any exception from the sine or the division is reported as invalid_parameter
                // when rethrowing, else as FormulaErrorStrings[21].
                this.ExceptionThrown = true;
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_parameter]);
                else
                    return this.FormulaErrorStrings[21].ToString();
            }
        }

        /// <summary>
        /// Computes the cos of complex number.
        /// </summary>
        /// <param name="argList">The arglist.</param>
        /// <returns>The result of complex number.</returns>
        public string ComputeIMCos(string argList)
        {
            // Resolves args[0] before the count check, as the sine does.
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            string arg1 = GetValueFromArg(args[0]).Replace(this.TIC, "");

            if (args.Length > 1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[requires_a_single_argument]);

                return this.FormulaErrorStrings[10].ToString();
            }

            if (arg1 == "")
                return this.ErrorStrings[4].ToString();
            if (arg1.ToUpper().Equals(TRUEVALUESTR) || arg1.ToUpper().Equals(FALSEVALUESTR))
                return this.ErrorStrings[1].ToString();

            string lastArg1 = arg1.Substring((arg1.Length - 1));
            bool isOp1 = lastArg1 == "i" || lastArg1 == "j";

            // The suffix defaults to "i" and is forwarded to ComputeComplex below.
            lastArg1 = lastArg1 == "i" || lastArg1 == "j" ? lastArg1 : "i"; 

            // Text without an i or j suffix that is not a cell reference returns ErrorStrings[4],
            // or throws with rethrowing on.
            if (this.ComputeIsText(this.GetValueFromArg(args[0])) == TRUEVALUESTR && !this.IsCellReference(arg1) && !isOp1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_argument]);

                return this.ErrorStrings[4].ToString();
            }

            // ComputeIMSEC, ComputeIMTan and ComputeImCot call this method again with the same
            // argList, so it runs these checks a second time in those paths.
            string realpart = ComputeReal(arg1);
            string imgpart = ComputeImaginary(arg1);
            
            if (ErrorStrings.Contains(realpart))
                return realpart;
            else if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(imgpart))
                throw new ArgumentException(this.FormulaErrorStrings[invalid_parameter]);
            else if (ErrorStrings.Contains(imgpart))
                return imgpart;

            try
            {
                double Real = double.Parse(realpart);
                double imaginary = double.Parse(imgpart);

                // cos(a+bi) = cos a · cosh b − i · sin a · sinh b. For 0+1i the real part is cos 0
                // · cosh 1 ≈ 1.5431 and the imaginary part is zero.
                double cosreal = (Math.Cos(Real) * (Math.Exp(imaginary) + Math.Exp(-imaginary)) / 2.0);
                double cosimaginary = (-Math.Sin(Real) * (Math.Exp(imaginary) - Math.Exp(-imaginary)) / 2.0);
                // The real part, the imaginary part and the suffix are passed as three
                // separator-joined arguments to ComputeComplex.
                string arg = (cosreal + ParseArgumentSeparator.ToString() + cosimaginary + ParseArgumentSeparator.ToString() + lastArg1);
                string value = ComputeComplex(arg);
                return value;
            }
            catch
            {
                // Records the failure. With rethrowing on it throws with parameters_notvalid;
                // otherwise text returns ErrorStrings[5], empty ErrorStrings[4], and anything else
                // ErrorStrings[1].
                this.ExceptionThrown = true;
                if (this.rethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[parameters_notvalid]);
                else if (this.ComputeIsText(arg1) == TRUEVALUESTR)
                    return this.ErrorStrings[5].ToString();
                else if (arg1 == "")
                    return this.ErrorStrings[4].ToString();
                else
                    return this.ErrorStrings[1].ToString();
            }
        }

        /// <summary>
        /// Computes the sec of complex number.
        /// </summary>
        /// <param name="argList">The arglist.</param>
        /// <returns>The result of complex number.</returns>
        public string ComputeIMSEC(string argList)
        {
            // The secant validates the argument and then takes 1 / cos z through ComputeIMCos and
            // ComputeImDiv.
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            string arg1 = GetValueFromArg(args[0]).Replace(this.TIC, "");

            if (args.Length > 1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[requires_a_single_argument]);

                return this.FormulaErrorStrings[10].ToString();
            }

            if (arg1 == "")
                return this.ErrorStrings[4].ToString();
            if (arg1.ToUpper().Equals(TRUEVALUESTR) || arg1.ToUpper().Equals(FALSEVALUESTR))
                return this.ErrorStrings[1].ToString();

            string lastArg1 = arg1.Substring((arg1.Length - 1));
            // The suffix test is used only for the text check; the suffix itself is not needed
            // here.
            bool isOp1 = lastArg1 == "i" || lastArg1 == "j";;

            if (this.ComputeIsText(this.GetValueFromArg(args[0])) == TRUEVALUESTR && !this.IsCellReference(arg1) && !isOp1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_argument]);

                return this.ErrorStrings[4].ToString();
            }

            // Part errors are reported before the cosine is computed; a real-part error is
            // returned as is.
            string realpart = ComputeReal(arg1);
            string imgpart = ComputeImaginary(arg1);

            if (ErrorStrings.Contains(realpart))
                return realpart;
            else if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(imgpart))
                throw new ArgumentException(this.FormulaErrorStrings[invalid_parameter]);
            else if (ErrorStrings.Contains(imgpart))
                return imgpart;

            // This method has no try block, so an exception raised by ComputeImDiv is not caught
            // here. ComputeIMCos resolves argList again, and its error result is returned
            // directly.
            string ImCosResult = ComputeIMCos(argList);
            if (ErrorStrings.Contains(ImCosResult))
                return ImCosResult;

            // The literal 1 and the cosine are joined as two arguments for ComputeImDiv, giving
            // sec z = 1 / cos z.
            string args_new = "1" + ParseArgumentSeparator.ToString() + ImCosResult;
            string value = ComputeImDiv(args_new);
            return value;
        }

        /// <summary>
        /// Computes the tan of complex number.
        /// </summary>
        /// <param name="argList">The arglist.</param>
        /// <returns>The result of complex number.</returns>
        public string ComputeIMTan(string argList)
        {
            // The tangent validates the argument and then divides the sine by the cosine.
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            string arg1 = GetValueFromArg(args[0]).Replace(this.TIC, "");

            if (args.Length > 1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[requires_a_single_argument]);

                return this.FormulaErrorStrings[10].ToString();
            }

            if (arg1 == "")
                return this.ErrorStrings[4].ToString();
            if (arg1.ToUpper().Equals(TRUEVALUESTR) || arg1.ToUpper().Equals(FALSEVALUESTR))
                return this.ErrorStrings[1].ToString();

            string lastArg1 = arg1.Substring((arg1.Length - 1));
            bool isOp1 = lastArg1 == "i" || lastArg1 == "j";

            lastArg1 = lastArg1 == "i" || lastArg1 == "j" ? lastArg1 : "i";

            if (this.ComputeIsText(this.GetValueFromArg(args[0])) == TRUEVALUESTR && !this.IsCellReference(arg1) && !isOp1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_argument]);

                return this.ErrorStrings[4].ToString();
            }

            // The parts are split only to report their errors early; the numeric work happens in
            // the sine and cosine methods.
            string realpart = ComputeReal(arg1);
            string imgpart = ComputeImaginary(arg1);
            
            if (ErrorStrings.Contains(realpart))
                return realpart;
            else if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(imgpart))
                throw new ArgumentException(this.FormulaErrorStrings[invalid_parameter]);
            else if (ErrorStrings.Contains(imgpart))
                return imgpart;

            try
            {
                // Both sine and cosine are computed before either is checked, and each resolves
                // argList again. When both fail, the sine's error is returned.
                string ImSinResult = ComputeIMSin(argList);
                string ImCosResult = ComputeIMCos(argList);

                if (ErrorStrings.Contains(ImSinResult))
                    return ImSinResult;

                if (ErrorStrings.Contains(ImCosResult))
                    return ImCosResult;

                // The sine first and the cosine second go to ComputeImDiv, giving tan z = sin z /
                // cos z.
                string args_new = (ImSinResult + ParseArgumentSeparator.ToString() + ImCosResult);
                string value = ComputeImDiv(args_new);
                return value;
            }
            catch
            {
                // Records the failure. With rethrowing on it throws with parameters_notvalid;
                // otherwise text returns ErrorStrings[5] and anything else ErrorStrings[1].
                this.ExceptionThrown = true;
                if (this.rethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[parameters_notvalid]);

                else if (this.ComputeIsText(arg1) == TRUEVALUESTR)
                    return this.ErrorStrings[5].ToString();
                else
                    return this.ErrorStrings[1].ToString();
            }
        }

        /// <summary>
        /// Computes the cot of complex number.
        /// </summary>
        /// <param name="argList">The arglist.</param>
        /// <returns>returns the result of complex number.</returns>
        public string ComputeImCot(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            string arg1 = GetValueFromArg(args[0]).Replace(this.TIC, "");

            // Both more and fewer than one argument return FormulaErrorStrings[10], without a
            // rethrow check.
            if (args.Length > 1 || args.Length < 1)
                return this.FormulaErrorStrings[10].ToString();

            if (arg1 == "")
                return this.ErrorStrings[4].ToString();
            if (arg1.ToUpper().Equals(TRUEVALUESTR) || arg1.ToUpper().Equals(FALSEVALUESTR))
                return this.ErrorStrings[1].ToString();

            string lastArg1 = arg1.Substring((arg1.Length - 1));
            bool isOp1 = lastArg1 == "i" || lastArg1 == "j";

            lastArg1 = lastArg1 == "i" || lastArg1 == "j" ? lastArg1 : "i";

            // Text without an i or j suffix that is not a cell reference returns ErrorStrings[4],
            // or throws with rethrowing on.
            if (this.ComputeIsText(this.GetValueFromArg(args[0])) == TRUEVALUESTR && !this.IsCellReference(arg1) && !isOp1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_argument]);

                return this.ErrorStrings[4].ToString();
            }

            // There is no ComputeReal or ComputeImaginary step here; ComputeIMCos and ComputeIMSin
            // validate and split the value themselves.
            try
            {
                string ImCosResult = ComputeIMCos(argList);
                string ImSinResult = ComputeIMSin(argList);
            
                // A cosine error is returned first. A sine error with rethrowing on throws inside
                // the try, so the catch below replaces it with an ArgumentException whose message
                // is FormulaErrorStrings[21].
                if (ErrorStrings.Contains(ImCosResult))
                    return ImCosResult;
                else if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(ImSinResult))
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_parameter]);
                else if (ErrorStrings.Contains(ImSinResult))
                    return ImSinResult;
                // The cosine first and the sine second go to ComputeImDiv, giving cot z = cos z /
                // sin z.
                string args_new = (ImCosResult + ParseArgumentSeparator.ToString() + ImSinResult);
                string value = ComputeImDiv(args_new);
                return value;
            }
            catch
            {
                // Every failure, including the exception thrown just above, ends here and yields
                // FormulaErrorStrings[21], either thrown or returned.
                this.ExceptionThrown = true;
                if (this.rethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[21].ToString());

                return this.FormulaErrorStrings[21].ToString();
            }


        }

        /// <summary>
        /// Computes the csch of complex number.
        /// </summary>
        /// <param name="argList">The arglist.</param>
        /// <returns>returns the resukt of complex number.</returns>
        public string ComputeIMCSCH(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            string arg1 = GetValueFromArg(args[0]).Replace(this.TIC, "");

            // With rethrowing on, an extra argument throws with invalid_parameter rather than
            // requires_a_single_argument.
            if (args.Length > 1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_parameter]);

                return this.FormulaErrorStrings[10].ToString();
            }

            if (arg1 == "")
                return this.ErrorStrings[4].ToString();
            if (arg1.ToUpper().Equals(TRUEVALUESTR) || arg1.ToUpper().Equals(FALSEVALUESTR))
                return this.ErrorStrings[1].ToString();

            string lastArg1 = arg1.Substring((arg1.Length - 1));
            bool isOp1 = lastArg1 == "i" || lastArg1 == "j";

            lastArg1 = lastArg1 == "i" || lastArg1 == "j" ? lastArg1 : "i";

            // Text without an i or j suffix that is not a cell reference returns ErrorStrings[4],
            // or throws with rethrowing on.
            if (this.ComputeIsText(this.GetValueFromArg(args[0])) == TRUEVALUESTR && !this.IsCellReference(arg1) && !isOp1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_argument]);

                return this.ErrorStrings[4].ToString();
            }

            // Part errors are reported here before the hyperbolic sine is computed.
            string realpart = ComputeReal(arg1);
            string imgpart = ComputeImaginary(arg1);
            
            if (ErrorStrings.Contains(realpart))
                return realpart;
            else if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(imgpart))
                throw new ArgumentException(this.FormulaErrorStrings[invalid_parameter]);
            else if (ErrorStrings.Contains(imgpart))
                return imgpart;

            try
            {
                // ComputeImSinH resolves argList again; its error string is returned as is.
                string ImSinResult = ComputeImSinH(argList);
                if (ErrorStrings.Contains(ImSinResult))
                    return ImSinResult;

                // The literal 1 and sinh z go to ComputeImDiv, giving csch z = 1 / sinh z.
                string args_new = "1" + ParseArgumentSeparator.ToString() + ImSinResult;
                string value = this.ComputeImDiv(args_new);
                return value;
            }
            catch (Exception)
            {
                // Records the failure. With rethrowing on it throws with parameters_notvalid;
                // otherwise text returns ErrorStrings[5], empty ErrorStrings[1], a value that
                // parses as negative ErrorStrings[4], and anything else ErrorStrings[1].
                ExceptionThrown = true;
                if (this.rethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[parameters_notvalid]);
                else if (this.ComputeIsText(arg1) == TRUEVALUESTR)
                    return this.ErrorStrings[5].ToString();
                else if (arg1 == "")
                    return this.ErrorStrings[1].ToString();
                else if (double.Parse(arg1) < 0)
                    return this.ErrorStrings[4].ToString();
                else
                    return this.ErrorStrings[1].ToString();
            }
        }

        /// <summary>
        /// Computes the cosh of complex number.
        /// </summary>
        /// <param name="argList">The arglist.</param>
        /// <returns>return the result of complex number.</returns>
        public string ComputeImCosH(string argList)
        {
            // arg1 is declared outside the try so that the catch below can inspect it.
            string arg1 = "";
            string[] args = SplitArgsPreservingQuotedCommas(argList);

            arg1 = GetValueFromArg(args[0]).Replace(this.TIC, "");

            // An extra argument throws with requires_a_single_argument when rethrowing is on, else
            // returns FormulaErrorStrings[10].
            if (args.Length > 1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[requires_a_single_argument]);

                return this.FormulaErrorStrings[10].ToString();
            }

            if (arg1 == "")
                return this.ErrorStrings[4].ToString();
            if (arg1.ToUpper().Equals(TRUEVALUESTR) || arg1.ToUpper().Equals(FALSEVALUESTR))
                return this.ErrorStrings[1].ToString();

            string lastArg1 = arg1.Substring((arg1.Length - 1));
            bool isOp1 = lastArg1 == "i" || lastArg1 == "j";

            lastArg1 = lastArg1 == "i" || lastArg1 == "j" ? lastArg1 : "i";

            // Text without an i or j suffix that is not a cell reference returns ErrorStrings[4],
            // or throws with rethrowing on.
            if (this.ComputeIsText(this.GetValueFromArg(args[0])) == TRUEVALUESTR && !this.IsCellReference(arg1) && !isOp1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_argument]);

                return this.ErrorStrings[4].ToString();
            }
            // The part split and parsing run inside the try. The invalid_parameter exception
            // thrown for a bad imaginary part is therefore caught below and, with rethrowing on,
            // replaced by one carrying parameters_notvalid.
            try
            {
                string realpart = ComputeReal(arg1);
                string imgpart = ComputeImaginary(arg1);
                
                if (ErrorStrings.Contains(realpart))
                    return realpart;
                else if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(imgpart))
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_parameter]);
                else if (ErrorStrings.Contains(imgpart))
                    return imgpart;
                double Real = double.Parse(realpart);
                double imaginary = double.Parse(imgpart);

                // cosh(a+bi) = cosh a · cos b + i · sinh a · sin b. For 1+0i the real part is (e +
                // 1/e)/2 ≈ 1.5431 and the imaginary part is 0.
                double cosreal = Math.Cos(imaginary) * ((Math.Exp(Real) + Math.Exp(-Real)) / 2.0);
                double cosimaginary = Math.Sin(imaginary) * ((Math.Exp(Real) - Math.Exp(-Real)) / 2.0);
                // Each part's default text form is compared with "Infinity" and "NaN"; a match
                // returns ErrorStrings[4] instead of building a complex result.
                if (cosreal.ToString() == "Infinity" || cosreal.ToString() == "NaN" || cosimaginary.ToString() == "Infinity" || cosimaginary.ToString() == "NaN")
                {
                    return ErrorStrings[4].ToString();
                }
                string arg = (cosreal + ParseArgumentSeparator.ToString() + (cosimaginary));
                string value = this.ComputeComplex(arg);
                return value;
            }
            catch
            {
                // Records the failure. With rethrowing on it throws with parameters_notvalid;
                // otherwise text returns ErrorStrings[1], empty ErrorStrings[4], and anything else
                // ErrorStrings[5].
                this.ExceptionThrown = true;
                if (this.rethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[parameters_notvalid]);
                else if (this.ComputeIsText(arg1) == TRUEVALUESTR)
                    return this.ErrorStrings[1].ToString();
                else if (arg1 == "")
                    return this.ErrorStrings[4].ToString();
                else
                    return this.ErrorStrings[5].ToString();
            }
        }

        /// <summary>
        /// Computes the hyperbolic tangent of complex number.
        /// </summary>
        /// <param name="argList">The arglist.</param>
        /// <returns>returns the calculated result of complex number.</returns>
        public string ComputeIMTanH(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            string arg1 = GetValueFromArg(args[0]).Replace(this.TIC, "");

            // With rethrowing on, an extra argument throws with invalid_parameter; otherwise
            // FormulaErrorStrings[10] is returned.
            if (args.Length > 1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_parameter]);

                return this.FormulaErrorStrings[10].ToString();
            }

            if (arg1 == "")
                return this.ErrorStrings[4].ToString();
            if (arg1.ToUpper().Equals(TRUEVALUESTR) || arg1.ToUpper().Equals(FALSEVALUESTR))
                return this.ErrorStrings[1].ToString();

            string lastArg1 = arg1.Substring((arg1.Length - 1));
            bool isOp1 = lastArg1 == "i" || lastArg1 == "j";

            lastArg1 = lastArg1 == "i" || lastArg1 == "j" ? lastArg1 : "i";

            // Text without an i or j suffix that is not a cell reference returns ErrorStrings[4],
            // or throws with rethrowing on.
            if (this.ComputeIsText(this.GetValueFromArg(args[0])) == TRUEVALUESTR && !this.IsCellReference(arg1) && !isOp1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_argument]);
                
                return this.ErrorStrings[4].ToString();
            }

            // Part errors are reported before the hyperbolic sine and cosine are computed.
            string realpart = ComputeReal(arg1);
            string imgpart = ComputeImaginary(arg1);
            
            if (ErrorStrings.Contains(realpart))
                return realpart;
            else if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(imgpart))
                throw new ArgumentException(this.FormulaErrorStrings[invalid_parameter]);
            else if (ErrorStrings.Contains(imgpart))
                return imgpart;

            try
            {
                // Both hyperbolic results are computed first, each resolving argList again; a sinh
                // error takes precedence over a cosh error.
                string ImSinResult = ComputeImSinH(argList);
                string ImCosResult = ComputeImCosH(argList);

                if (ErrorStrings.Contains(ImSinResult))
                    return ImSinResult;

                if (ErrorStrings.Contains(ImCosResult))
                    return ImCosResult;

                // sinh z first and cosh z second go to ComputeImDiv, giving tanh z = sinh z / cosh
                // z.
                string arg = (ImSinResult + ParseArgumentSeparator.ToString() + ImCosResult);
                string value = ComputeImDiv(arg);
                return value;
            }
            catch (Exception)
            {
                // Records the failure. With rethrowing on it throws with parameters_notvalid;
                // otherwise text returns ErrorStrings[5] and anything else ErrorStrings[1].
                this.ExceptionThrown = true;
                if (this.rethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[parameters_notvalid]);
                else if (this.ComputeIsText(arg1) == TRUEVALUESTR)
                    return this.ErrorStrings[5].ToString();
                else
                    return this.ErrorStrings[1].ToString();
            }
        }

        /// <summary>
        /// Computes the cotH of complex number.
        /// </summary>
        /// <param name="argList">The arglist.</param>
        /// <returns>returns the result of complex number.</returns>
        public string ComputeIMCotH(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            string arg1 = GetValueFromArg(args[0]).Replace(this.TIC, "");

            if (args.Length > 1)
            {
                if (this.RethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_parameter]);

                return this.FormulaErrorStrings[10].ToString();
            }

            // Only the empty check is made here. Boolean and text rejection are left to
            // ComputeImSinH and ComputeImCosH, whose error results are passed on.
            if (arg1 == "")
                return this.ErrorStrings[4].ToString();

            try
            {
                // A sinh error is returned first. A cosh error with rethrowing on throws inside
                // the try and is replaced in the catch by an exception carrying
                // parameters_notvalid.
                string ImSinResult = ComputeImSinH(argList);
                string ImCosResult = ComputeImCosH(argList);
                if (ErrorStrings.Contains(ImSinResult))
                    return ImSinResult;
                else if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(ImCosResult))
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_parameter]);
                else if (ErrorStrings.Contains(ImCosResult))
                    return ImCosResult;

                // cosh z first and sinh z second go to ComputeImDiv, giving coth z = cosh z / sinh
                // z.
                string args_new = (ImCosResult + ParseArgumentSeparator.ToString() + ImSinResult);
                string value = this.ComputeImDiv(args_new);
                return value;
            }
            catch
            {
                // Records the failure. With rethrowing on it throws with parameters_notvalid;
                // otherwise text returns ErrorStrings[5] and anything else ErrorStrings[1].
                this.ExceptionThrown = true;
                if (this.rethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[parameters_notvalid]);
                else if (this.ComputeIsText(arg1) == TRUEVALUESTR)
                    return this.ErrorStrings[5].ToString();
                else
                    return this.ErrorStrings[1].ToString();
            }
        }

        /// <summary>
        /// Computes the secH of complex number.
        /// </summary>
        /// <param name="argList">The arglist.</param>
        /// <returns>returns the result of complex number.</returns>
        public string ComputeIMSecH(string argList)
        {
            string arg1 = "";

            string[] args = SplitArgsPreservingQuotedCommas(argList);
            arg1 = GetValueFromArg(args[0]).Replace(this.TIC, "");

            // The whole body, including the argument-count check, is inside the try. Even the
            // exception for an extra argument is caught and, with rethrowing on, replaced by one
            // carrying parameters_notvalid.
            try
            {
                if (args.Length > 1)
                {
                    if (this.RethrowLibraryComputationExceptions)
                        throw new ArgumentException(this.FormulaErrorStrings[invalid_parameter]);

                    return this.FormulaErrorStrings[10].ToString();
                }

                if (arg1 == "")
                    return this.ErrorStrings[4].ToString();
                if (arg1.ToUpper().Equals(TRUEVALUESTR) || arg1.ToUpper().Equals(FALSEVALUESTR))
                    return this.ErrorStrings[1].ToString();

                string lastArg1 = arg1.Substring((arg1.Length - 1));
                bool isOp1 = lastArg1 == "i" || lastArg1 == "j";

                // Text without an i or j suffix that is not a cell reference returns
                // ErrorStrings[4], or throws with rethrowing on.
                if (this.ComputeIsText(this.GetValueFromArg(args[0])) == TRUEVALUESTR && !this.IsCellReference(arg1) && !isOp1)
                {
                    if (this.RethrowLibraryComputationExceptions)
                        throw new ArgumentException(this.FormulaErrorStrings[invalid_argument]);

                    return this.ErrorStrings[4].ToString();
                }

                string realpart = ComputeReal(arg1);
                string imgpart = ComputeImaginary(arg1);

                if (ErrorStrings.Contains(realpart))
                    return realpart;
                else if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(imgpart))
                    throw new ArgumentException(this.FormulaErrorStrings[invalid_parameter]);
                else if (ErrorStrings.Contains(imgpart))
                    return imgpart;

                // ComputeImCosH resolves argList again, and its error string, including its
                // Infinity or NaN result, is returned as is.
                string ImCosResult = ComputeImCosH(argList);
                if (ErrorStrings.Contains(ImCosResult))
                    return ImCosResult;

                // The literal 1 and cosh z go to ComputeImDiv, giving sech z = 1 / cosh z.
                string args_new = "1" + ParseArgumentSeparator.ToString() + ImCosResult;
                string value = ComputeImDiv(args_new);
                return value;
            }
            catch
            {
                // Records the failure. With rethrowing on it throws with parameters_notvalid;
                // otherwise text returns ErrorStrings[5] and anything else ErrorStrings[1].
                this.ExceptionThrown = true;
                if (this.rethrowLibraryComputationExceptions)
                    throw new ArgumentException(this.FormulaErrorStrings[parameters_notvalid]);
                else if (this.ComputeIsText(arg1) == TRUEVALUESTR)
                    return this.ErrorStrings[5].ToString();
                else
                    return this.ErrorStrings[1].ToString();
            }
        }
        #endregion
    }
}
