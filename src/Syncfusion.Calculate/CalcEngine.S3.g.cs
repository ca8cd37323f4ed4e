using System;

namespace Syncfusion.Calculate
{
    /// <summary>
    /// Defines a floating-point calculation engine for parsing and evaluating expressions. 
    /// </summary>
    public partial class CalcEngine
    {
        #region IMLOG10

        /// <summary>
        /// Calculates logarithm to base 10 of a given complex number.
        /// </summary>
        /// <param name="argList">The complex number.</param>
        /// <returns>Returns the logarithm to base 10 of the given complex numbers.</returns>
        /// <example>
        /// <code language="C#">
        /// <![CDATA[
        /// {
        ///     string result = engine.ComputeIMLOG10("I4"); // assume I4 as 3+4i which equals to 0.698970004336019 + 0.402719196273373i.
        /// }
        /// ]]>
        /// </code>
        /// <code language="VB.NET">
        /// <![CDATA[
        /// Sub Main()
        /// Dim result As String
        /// result = engine.ComputeIMLOG10("I4") 'assume I4 as 3+4i which equals to 0.698970004336019 + 0.402719196273373i.
        /// End Sub
        /// ]]>
        /// </code>
        /// </example>
        public string ComputeIMLOG10(string argList)
        {
            string[] split = SplitArgsPreservingQuotedCommas(argList);
            string complex = string.Empty;
            if (split.Length != 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[requires_a_single_argument]);
                }
                else
                {
                    return FormulaErrorStrings[13].ToString();
                }
            }
            complex = GetValueFromArg(split[0]).Replace(TIC, string.Empty);
            if (complex == string.Empty)
            {
                return ErrorStrings[4].ToString();
            }
            else if (complex.ToUpper().Equals(TRUEVALUESTR) || complex.ToUpper().Equals(FALSEVALUESTR))
            {
                return ErrorStrings[1].ToString();
            }
            string suffix = complex.Substring(complex.Length - 1);
            bool isSuffix = suffix == "i" || suffix == "j";
            suffix = (suffix == "i" || suffix == "j") ? suffix : "i";
            if (ComputeIsText(GetValueFromArg(split[0])) == TRUEVALUESTR && !IsCellReference(complex) && !isSuffix)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[invalid_argument]);
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
            else
            {
                string real = ComputeReal(complex);
                string imaginary = ComputeImaginary(complex);
                if (ErrorStrings.Contains(real))
                {
                    return real;
                }
                else if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(imaginary))
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
                if (ErrorStrings.Contains(imaginary))
                {
                    return imaginary;
                }
                else
                {
                    try
                    {
                        double r = double.Parse(real);
                        double i = double.Parse(imaginary);
                        double m = (Math.Log(Math.Sqrt(r * r + (i * i)))) / Math.Log(10);
                        double thetha = Math.Atan2(i, r) / Math.Log(10);
                        string result = m + ParseArgumentSeparator.ToString() + thetha + ParseArgumentSeparator.ToString() + suffix;
                        return ComputeComplex(result);
                    }
                    catch
                    {
                        ExceptionThrown = true;
                        if (rethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);
                        }
                        else if (ComputeIsText(complex) == TRUEVALUESTR)
                        {
                            if (rethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(ErrorStrings[5].ToString() + ": " + FormulaErrorStrings[invalid_parameter]);
                            }
                            return ErrorStrings[5].ToString();
                        }
                        else if (complex == string.Empty)
                        {
                            if (rethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(ErrorStrings[1].ToString() + ": " + FormulaErrorStrings[invalid_parameter]);
                            }
                            return ErrorStrings[1].ToString();
                        }
                        else if (double.Parse(complex) < 0)
                        {
                            if (rethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(ErrorStrings[4].ToString() + ": " + FormulaErrorStrings[invalid_parameter]);
                            }
                            return ErrorStrings[4].ToString();
                        }
                        else
                        {
                            if (rethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(ErrorStrings[1].ToString() + ": " + FormulaErrorStrings[invalid_parameter]);
                            }
                            return ErrorStrings[1].ToString();
                        }
                    }
                }
            }
        }
        #endregion

        #region IMLOG2

        /// <summary>
        /// Calculates logarithm to base 2 of a given complex number.
        /// </summary>
        /// <param name="argList">The complex number.</param>
        /// <returns>Returns the logarithm to base 2 of the given complex number.</returns>
        /// <example>
        /// <code language="C#">
        /// <![CDATA[
        /// {
        ///     string result = engine.ComputeIMLOG2("I4"); // assume I4 as 3+4i which equals to 2.32192809488736 + 1.33780421245098i.
        /// }
        /// ]]>
        /// </code>
        /// <code language="VB.NET">
        /// <![CDATA[
        /// Sub Main()
        /// Dim result As String
        /// result = engine.ComputeIMLOG2("I4") 'assume I4 as 3+4i which equals to 2.32192809488736 + 1.33780421245098i.
        /// End Sub
        /// ]]>
        /// </code>
        /// </example>
        public string ComputeIMLOG2(string argList)
        {
            string[] split = SplitArgsPreservingQuotedCommas(argList);
            string complex = GetValueFromArg(split[0]).Replace(TIC, string.Empty);
            if (split.Length > 1)
            {
                return FormulaErrorStrings[10].ToString();
            }
            else if (complex == string.Empty)
            {
                return ErrorStrings[4].ToString();
            }
            else if (complex.ToUpper().Equals(TRUEVALUESTR) || complex.ToUpper().Equals(FALSEVALUESTR))
            {
                return ErrorStrings[1].ToString();
            }
            string suffix = complex.Substring(complex.Length - 1);
            bool isSuffix = suffix == "i" || suffix == "j";
            suffix = (suffix == "i" || suffix == "j") ? suffix : "i";
            if (ComputeIsText(GetValueFromArg(split[0])) == TRUEVALUESTR && !IsCellReference(complex) && !isSuffix)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new System.ArgumentException(FormulaErrorStrings[invalid_argument]);
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
            else
            {
                string real = ComputeReal(complex);
                string imaginary = ComputeImaginary(complex);
                if (ErrorStrings.Contains(real))
                {
                    return real;
                }
                else if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(imaginary))
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
                if (ErrorStrings.Contains(imaginary))
                {
                    return imaginary;
                }

                try
                {
                    double r = double.Parse(real);
                    double i = double.Parse(imaginary);

                    double m = (Math.Log(Math.Sqrt(r * r + (i * i)))) / Math.Log(2);

                    double thetha = Math.Atan2(i, r) / Math.Log(2);

                    string result = m + ParseArgumentSeparator.ToString() + thetha + ParseArgumentSeparator.ToString() + suffix;
                    return ComputeComplex(result);
                }
                catch
                {
                    ExceptionThrown = true;
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);
                    }
                    else if (ComputeIsText(complex) == TRUEVALUESTR)
                    {
                        return ErrorStrings[5].ToString();
                    }
                    else if (complex == string.Empty)
                    {
                        return ErrorStrings[1].ToString();
                    }
                    else if (double.Parse(complex) < 0)
                    {
                        return ErrorStrings[4].ToString();
                    }
                    else
                    {
                        return ErrorStrings[1].ToString();
                    }
                }
            }
        }
        #endregion

        #region IMLN

        /// <summary>
        /// Returns the natural logarithm of a complex number.
        /// </summary>
        /// <param name="argList">The complex number</param>
        /// <returns>Returns the natural logarithm of a complex number.</returns>
        /// <example>
        /// <code language="C#">
        /// <![CDATA[
        /// {
        ///     string result = engine.ComputeIMLN("I4"); // assume I4 as 3+4i which equals to 1.6094379124341 + 0.927295218001612i.
        /// }
        /// ]]>
        /// </code>
        /// <code language="VB.NET">
        /// <![CDATA[
        /// Sub Main()
        /// Dim result As String
        /// result = engine.ComputeIMLN("I4") 'assume I4 as 3+4i which equals to 1.6094379124341 + 0.927295218001612i.
        /// End Sub
        /// ]]>
        /// </code>
        /// </example>
        public string ComputeIMLN(string argList)
        {
            string[] split = SplitArgsPreservingQuotedCommas(argList);
            if (split.Length != 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[requires_a_single_argument]);
                }
                else
                {
                    return FormulaErrorStrings[13].ToString();
                }
            }
            string complex = GetValueFromArg(split[0]).Replace(TIC, string.Empty);
            if (complex == string.Empty)
            {
                return ErrorStrings[4].ToString();
            }
            else if (complex.ToUpper().Equals(TRUEVALUESTR) || complex.ToUpper().Equals(FALSEVALUESTR))
            {
                return ErrorStrings[1].ToString();
            }
            string suffix = complex.Substring(complex.Length - 1);
            bool isSuffix = suffix == "i" || suffix == "j";
            suffix = (suffix == "i" || suffix == "j") ? suffix : "i";
            if (ComputeIsText(GetValueFromArg(split[0])) == TRUEVALUESTR && !IsCellReference(complex) && !isSuffix)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
            else
            {
                string real = ComputeReal(complex);
                string imaginary = ComputeImaginary(complex);
                if (ErrorStrings.Contains(real))
                {
                    return real;
                }
                else if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(imaginary))
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
                if (ErrorStrings.Contains(imaginary))
                {
                    return imaginary;
                }

                try
                {
                    double r = double.Parse(real);
                    double i = double.Parse(imaginary);
                    double m = Math.Log(Math.Sqrt(r * r + (i * i)));
                    double thetha = Math.Atan2(i, r);
                    string result = m + ParseArgumentSeparator.ToString() + thetha + ParseArgumentSeparator.ToString() + suffix;
                    return ComputeComplex(result);
                }
                catch
                {
                    ExceptionThrown = true;
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);
                    }
                    else if (ComputeIsText(complex) == TRUEVALUESTR)
                    {
                        return ErrorStrings[5].ToString();
                    }
                    else if (complex == string.Empty)
                    {
                        return ErrorStrings[1].ToString();
                    }
                    else if (double.Parse(complex) < 0)
                    {
                        return ErrorStrings[4].ToString();
                    }
                    else
                    {
                        return ErrorStrings[1].ToString();
                    }
                }
            }
        }
        #endregion

        #region IMEXP      

        /// <summary>
        /// Returns the exponential of a complex number.
        /// </summary>
        /// <param name="argList">The complex number.</param>
        /// <returns>Returns the exponential of the given complex number.</returns>
        /// <example>
        /// <code language="C#">
        /// <![CDATA[
        /// {
        ///     string result = engine.ComputeImEXP("I4"); // assume I4 as 3+4i which equals to -13.1287832159986 + -15.2007571886545i.
        /// }
        /// ]]>
        /// </code>
        /// <code language="VB.NET">
        /// <![CDATA[
        /// Sub Main()
        /// Dim result As String
        /// result = engine.ComputeImEXP("I4") 'assume I4 as 3+4i which equals to -13.1287832159986 + -15.2007571886545i.
        /// End Sub
        /// ]]>
        /// </code>
        /// </example>
        public string ComputeImEXP(string argList)
        {
            // To split the string of arguments.
            string[] split = SplitArgsPreservingQuotedCommas(argList);

            // To get the complex number from the arguments.
            string complex = GetValueFromArg(split[0]).Replace(TIC, string.Empty);
            int length = split.GetLength(0);
            if (string.IsNullOrEmpty(argList) || length > 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentNullException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[25].ToString();
                }
            }

            if (complex == string.Empty)
            {
                return ErrorStrings[4].ToString();
            }
            else if (IsCellReference(split[0]) && string.IsNullOrEmpty(complex))
            {
                return "1";
            }
            else if (complex.ToUpper().Equals(TRUEVALUESTR) || complex.ToUpper().Equals(FALSEVALUESTR))
            {
                return ErrorStrings[1].ToString();
            }
            string suffix = complex.Substring(complex.Length - 1);
            bool isSuffix = suffix == "i" || suffix == "j";
            suffix = (suffix == "i" || suffix == "j") ? suffix : "i";
            if (ComputeIsText(GetValueFromArg(split[0])) == TRUEVALUESTR && !IsCellReference(complex) && !isSuffix)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
            else
            {
                // Find the real part.
                string real = ComputeReal(complex);
                string imaginary = ComputeImaginary(complex);
                if (ErrorStrings.Contains(real))
                {
                    return real;
                }
                else if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(imaginary))
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
                else if (ErrorStrings.Contains(imaginary))
                {
                    return imaginary;
                }

                try
                {
                    // To parse and get the double values from the string.
                    double r = double.Parse(real);
                    double i = double.Parse(imaginary);

                    // The formula e^(a+bi) = (e^a)*(cosb+isinb)
                    double realPart = Math.Exp(r);
                    double real1 = realPart * Math.Cos(i);
                    double imaginary1 = realPart * Math.Sin(i);

                    // To get result in the form of complex number.
                    string result = real1 + ParseArgumentSeparator.ToString() + imaginary1 + ParseArgumentSeparator.ToString() + suffix;

                    // Change the result from double to complex form
                    return ComputeComplex(result);
                }
                catch
                {
                    ExceptionThrown = true;
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);
                    }
                    else if (complex.Contains(TIC))
                    {
                        return ErrorStrings[4].ToString();
                    }
                    else
                    {
                        return ErrorStrings[5].ToString();
                    }

                }
            }
        }
        #endregion

        #region IMPOWER

        /// <summary>
        /// Returns a complex number raised to a power.
        /// </summary>
        /// <param name="argList">The complex number.</param>
        /// <returns>Returns the complex number on to a power.</returns>
        /// <example>
        /// <code language="C#">
        /// <![CDATA[
        /// {
        ///     string result = engine.ComputeImPower("I4,2"); // assume I4 as 3+4i, it equals to -7+24i .
        /// }
        /// ]]>
        /// </code>
        /// <code language="VB.NET">
        /// <![CDATA[
        /// Sub Main()
        /// Dim result As String
        /// result = engine.ComputeImPower("I4,2") 'assume I4 as 3+4i, it equals to -7+24i .
        /// End Sub
        /// ]]>
        /// </code>
        /// </example>
        public string ComputeImPower(string argList)
        {
            string[] split = SplitArgsPreservingQuotedCommas(argList);
            string result, complex, power;
            if (split.Length == 2)
            {
                complex = GetValueFromArg(split[0]).Replace(TIC, "");
                power = GetValueFromArg(split[1]).Replace(TIC, "");
            }
            else
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments].ToString();
                }
            }

            if (complex == string.Empty)
            {
                return ErrorStrings[4].ToString();
            }
            else if (complex.ToUpper().Equals(TRUEVALUESTR) || complex.ToUpper().Equals(FALSEVALUESTR))
            {
                return ErrorStrings[1].ToString();
            }
            string suffix = complex.Substring(complex.Length - 1);
            bool isSuffix = suffix == "i" || suffix == "j";
            suffix = (suffix == "i" || suffix == "j") ? suffix : "i";
            if (ComputeIsText(GetValueFromArg(split[0])) == TRUEVALUESTR && !IsCellReference(complex) && !isSuffix)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
            string real = ComputeReal(complex);
            string imaginary = ComputeImaginary(complex);
            if (ErrorStrings.Contains(real))
            {
                return real;
            }
            else if (rethrowLibraryComputationExceptions && ErrorStrings.Contains(imaginary))
            {
                throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
            }
            else if (ErrorStrings.Contains(imaginary))
            {
                return imaginary;
            }

            try
            {
                // To parse and get the double values from the string.
                double r = double.Parse(real);
                double i = double.Parse(imaginary);

                // Calculates the polar form of complex number.
                double modulus = Math.Sqrt(r * r + i * i);
                double argument = Math.Atan2(i, r);

                // The formula (a+bi)^n = r^n(cos(nx) + isin(nx))
                // Calculates the value of r^n, where r is modulus and N is power of complex number.
                double realPart = Math.Pow(modulus,double.Parse(power));

                // The formula Calculates the value of nx, where x is angle.
                double n = argument *= double.Parse(power);

                // The formula Calculates the value of r^n * cos(nx) which gives the real part.
                double real1 = realPart * double.Parse(ComputeCos(n.ToString()));
                //To Round the values.
                string real2 = ComputeRound(real1.ToString());

                // The formula Calculates the value of r^n, where r is modulus and N is power of complex number.
                double imaginaryPart = Math.Pow(modulus, double.Parse(power));

                // The formula Calculates the value of nx, where x is angle.
                n = argument;

                // The formula Calculates the value of r^n * sin(nx) which gives the imaginary part.
                double imaginary1 = imaginaryPart * double.Parse(ComputeSin(n.ToString()));
                string imaginary2 = ComputeRound(imaginary1.ToString());

                // To get the form of complex number
                result = real2 + ParseArgumentSeparator.ToString() + imaginary2 + ParseArgumentSeparator.ToString() + suffix;
                return ComputeComplex(result.ToString());

            }
            catch
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);
                }
                else if (ComputeIsText(complex) == TRUEVALUESTR || ComputeIsText(power) == TRUEVALUESTR)
                {
                    return ErrorStrings[5].ToString();
                }
                else if (complex == string.Empty || power == string.Empty)
                {
                    return ErrorStrings[1].ToString();
                }
                else
                {
                    return ErrorStrings[1].ToString();
                }
            }
        }
        #endregion

        #region ComplexDifference
        /// <summary>
        /// Returns the difference of two complex numbers.
        /// </summary>
        /// <param name="argList">The complex number.</param>
        /// <returns> Returns the difference of complex numbers.</returns>
        /// <example>
        /// <code language="C#">
        /// <![CDATA[
        /// {
        ///     string result = engine.ComputeImaginaryDifference("I4, H5"); // given H5 as 8.
        /// }
        /// ]]>
        /// </code>
        /// <code language="VB.NET">
        /// <![CDATA[
        /// Sub Main()
        /// Dim result As String
        /// result = engine.ComputeImaginaryDifference("I4, H5") ' given H5 as 8.
        /// End Sub
        /// ]]>
        /// </code>
        /// </example>
        /// <remarks>
        /// In Complex if a decimal is given then zero is added after decimal point.
        /// </remarks>
        public string ComputeImaginaryDifference(string argList)
        {
            return ComputeImSub(argList);
        }
        #endregion

        #region InvertMatrix
        /// <summary>
        /// Inverts a matrix.
        /// </summary>
        /// <param name="A">Matrix to be inverted.</param>
        /// <param name="invA">Result of the inversion.</param>
        /// <returns>True if the inversion was done successfully, or false otherwise.</returns>
        internal bool InvertMatrix(double[,] A, out double[,] invA)
        {
            bool isNonSingular = true;
            if (A.GetLength(0) != A.GetLength(1))
            {
                invA = A;
                return false;
            }
            int size = A.GetLength(0); // order of input matrix
            // make deep copies of input matrix and identity matrix
            double[,] tempMat = (double[,])A.Clone(); // A
            double[,] Ident = new double[size, size];
            for (int diag = 0; diag < size; diag++)
                Ident[diag, diag] = 1; // ones across the diagonal
            // transform input matrix into identity matrix by row ops
            // the same ops on identity matrix result in inverse of input
            for (int j = 0; j < size; ++j) // for each column
            {
                int i = j; // find largest val in col j
                double biggestAbsValue = 0.0; int biggestRow = i;
                for (int rr = i; rr < size; rr++)
                {
                    double posval = Math.Abs(tempMat[rr, j]);
                    if (posval > biggestAbsValue)
                    {
                        biggestAbsValue = posval;
                        biggestRow = rr;
                    }
                }
                if (biggestRow != i) // swap rows so i,i cell no 0.0
                {
                    for (int k = i; k < size; ++k) // just by swapping i and biggestRow
                    { // would suffice but wouldn't produce a very pretty
                        // reduced matrix
                        double dum = tempMat[i, k];
                        tempMat[i, k] = tempMat[biggestRow, k];
                        tempMat[biggestRow, k] = dum;
                    }
                    for (int k = 0; k < size; ++k)
                    {
                        double dum = Ident[i, k];
                        Ident[i, k] = Ident[biggestRow, k];
                        Ident[biggestRow, k] = dum;
                    }
                }
                // now reduce all rows below i to have zero in col j
                for (int ii = i + 1; ii < size; ++ii)
                {
                    if (tempMat[i, i] == 0.0)
                    {
                        isNonSingular = false;
                        tempMat[i, i] = 1e-60;
                    }
                    double scaleFactor = tempMat[ii, i] / tempMat[i, i];
                    // OPTIMIZATION: skip row ops if scaleFactor already 0.0
                    if (scaleFactor != 0.0)
                    {
                        for (int k = i; k < size; ++k) // just row ops
                            tempMat[ii, k] -= scaleFactor * tempMat[i, k];
                        for (int k = 0; k < size; ++k) // row ops on identity
                            Ident[ii, k] -= scaleFactor * Ident[i, k];
                    }
                }
            } // j, each column
              // now all cells below main diag are 0
              // back-substitute instead of continuing row reduction
              // "start from the last row and eliminate all the variables except the last one"
            for (int i = size - 1; i >= 0; --i) // start from last row
            {
                int j = i; // j same as i, from bottom to top
                if (tempMat[j, j] == 0.0)
                {
                    isNonSingular = false;
                    tempMat[j, j] = 1e-60;
                }
                for (int ii = i - 1; ii >= 0; --ii) // all rows above i
                {
                    double scaleFactor = tempMat[ii, j] / tempMat[j, j];
                    tempMat[ii, j] = 0.0;
                    if (scaleFactor != 0.0)
                        for (int k = 0; k < size; ++k) // row ops
                            Ident[ii, k] -= scaleFactor * Ident[j, k];
                }
            }
            // divide each row of Ident by the diagonal element of that row
            for (int j = 0; j < size; ++j) // inverse of diag Mat is diag Mat
            {
                double scale = tempMat[j, j];
                for (int i = 0; i < size; ++i)
                    Ident[j, i] /= scale;
            }
            // now Ident is inverse of input matrix A
            invA = Ident;
            return isNonSingular; // true means normal finish
        }
        #endregion

        #region Bit and Erf functions

        /// <summary>
        /// Perfom Bit Or operation on the argument list
        /// </summary>
        /// <param name="argList">Operand range for bit or</param>
        /// <example>
        /// <code language="C#">
        /// <![CDATA[
        /// {
        ///     string result = engine.ComputeBitOr("E5,C22:D22"); // assume E5 as 14 and C22 as 42, it equals to 46
        /// }
        /// ]]>
        /// </code>
        /// <code language="VB.NET">
        /// <![CDATA[
        /// Sub Main()
        /// Dim result As String
        /// result = engine.ComputeBitOr("E5,C22:D22") 'assume E5 as 14 and C22 as 42, it equals to 46
        /// End Sub
        /// ]]>
        /// </code>
        /// </example>
        /// <returns>The result of Bit Or operation</returns>
        public string ComputeBitOr(string argList)
        {
            string[] split = SplitArgsPreservingQuotedCommas(argList);
            string value1 = null;
            string value2 = null;
            try
            {
                if (split.Length != 2)
                {
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[requires_2_args]);
                    }
                    else
                    {
                        return FormulaErrorStrings[13].ToString();
                    }
                }

                long n1, n2;
                string preCheck = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(preCheck))
                    return preCheck;

                value1 = GetValueFromArg(split[0]);
                value1 = string.IsNullOrEmpty(value1) ? "0" : value1;
                bool booValue;
                value1 = bool.TryParse(value1, out booValue) ? Convert.ToInt16(booValue).ToString() : value1;
                value1 = value1.Replace(TIC, "");

                value2 = GetValueFromArg(split[1]);
                value2 = string.IsNullOrEmpty(value2) ? "0" : value2;
                value2 = bool.TryParse(value2, out booValue) ? Convert.ToInt16(booValue).ToString() : value2;
                value2 = value2.Replace(TIC, "");

                n1 = long.Parse(value1);
                n2 = long.Parse(value2);
                return (n1 | n2).ToString();
            }
            catch
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);
                }
                else if (ComputeIsText(value1) == TRUEVALUESTR || ComputeIsText(value2) == TRUEVALUESTR)
                {
                    return ErrorStrings[5].ToString();
                }
                else if (value1 == string.Empty || value2 == string.Empty)
                {
                    return ErrorStrings[1].ToString();
                }
                else
                {
                    return ErrorStrings[1].ToString();
                }
            }
        }
        /// <summary>
        /// Perfom Bit Xor operation on the argument list
        /// </summary>
        /// <param name="argList">Operand range for bit xor</param>
        /// <example>
        /// <code language="C#">
        /// <![CDATA[
        /// {
        ///     string result = engine.ComputeBitXor("E5,C22:D22"); // assume E5 as 14 and C22 as 42, it equals to 36
        /// }
        /// ]]>
        /// </code>
        /// <code language="VB.NET">
        /// <![CDATA[
        /// Sub Main()
        /// Dim result As String
        /// result = engine.ComputeBitXor("E5,C22:D22") 'assume E5 as 14 and C22 as 42, it equals to 36
        /// End Sub
        /// ]]>
        /// </code>
        /// </example>
        /// <returns>The result of Bit Xor operation</returns>
        public string ComputeBitXor(string argList)
        {
            string[] split = SplitArgsPreservingQuotedCommas(argList);
            string value1 = null;
            string value2 = null;
            try
            {
                if (split.Length != 2)
                {
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                    }
                    else
                    {
                        return FormulaErrorStrings[13].ToString();
                    }
                }
                long n1, n2;
                string preCheck = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(preCheck))
                    return preCheck;
                value1 = GetValueFromArg(split[0]);
                value1 = string.IsNullOrEmpty(value1) ? "0" : value1;
                bool booValue;
                value1 = bool.TryParse(value1, out booValue) ? Convert.ToInt16(booValue).ToString() : value1;
                value1 = value1.Replace(TIC, "");

                value2 = GetValueFromArg(split[1]);
                value2 = string.IsNullOrEmpty(value2) ? "0" : value2;
                value2 = bool.TryParse(value2, out booValue) ? Convert.ToInt16(booValue).ToString() : value2;
                value2 = value2.Replace(TIC, "");

                n1 = long.Parse(value1);
                n2 = long.Parse(value2);
                if (!(n1 <= 281474976710655 && n2 <= 281474976710655 && n1 >= 0 && n2 >= 0 && (Math.Floor(double.Parse(value1))) == (n1) && (Math.Floor(double.Parse(value2))) == (n2)))
                {
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                    }
                    else
                    {
                        return ErrorStrings[4].ToString();
                    }
                }
                return (n1 ^ n2).ToString();
            }
            catch
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);
                }
                else if (ComputeIsText(value1) == TRUEVALUESTR || ComputeIsText(value2) == TRUEVALUESTR)
                {
                    return ErrorStrings[1].ToString();
                }
                else if (value1 == string.Empty || value2 == string.Empty)
                {
                    return ErrorStrings[1].ToString();
                }
                else
                {
                    return ErrorStrings[1].ToString();
                }
            }
        }
        /// <summary>
        /// Perfom Bit And operation on the argument list
        /// </summary>
        /// <param name="argList">Operand range for bit and</param>
        /// <example>
        /// <code language="C#">
        /// <![CDATA[
        /// {
        ///     string result = engine.ComputeBitAnd("E5,C22:D22"); // assume E5 as 14 and C22 as 42, it equals to 10
        /// }
        /// ]]>
        /// </code>
        /// <code language="VB.NET">
        /// <![CDATA[
        /// Sub Main()
        /// Dim result As String
        /// result = engine.ComputeBitAnd("E5,C22:D22") 'assume E5 as 14 and C22 as 42, it equals to 10
        /// End Sub
        /// ]]>
        /// </code>
        /// </example>
        /// <returns>The result of Bit And operation</returns>
        public string ComputeBitAnd(string argList)
        {
            string[] split = SplitArgsPreservingQuotedCommas(argList);
            string value1 = null;
            string value2 = null;
            try
            {
                if (split.Length != 2)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                    }
                    else
                    {
                        return FormulaErrorStrings[13].ToString();
                    }
                }
                long n1, n2;
                string preCheck = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(preCheck))
                    return preCheck;

                value1 = GetValueFromArg(split[0]);
                value1 = string.IsNullOrEmpty(value1) ? "0" : value1;
                bool booValue;
                value1 = bool.TryParse(value1, out booValue) ? Convert.ToInt16(booValue).ToString() : value1;
                value1 = value1.Replace(TIC, "");

                value2 = GetValueFromArg(split[1]);
                value2 = string.IsNullOrEmpty(value2) ? "0" : value2;
                value2 = bool.TryParse(value2, out booValue) ? Convert.ToInt16(booValue).ToString() : value2;
                value2 = value2.Replace(TIC, "");

                n1 = long.Parse(value1);
                n2 = long.Parse(value2);
                return (n1 & n2).ToString();
            }
            catch
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);
                }
                else if (ComputeIsText(value1) == TRUEVALUESTR || ComputeIsText(value2) == TRUEVALUESTR)
                {
                    return ErrorStrings[5].ToString();
                }
                else if (value1 == string.Empty || value2 == string.Empty)
                {
                    return ErrorStrings[1].ToString();
                }
                else
                {
                    return ErrorStrings[1].ToString();
                }
            }
        }
        /// <summary>
        /// Perfom Bit LShift operation on the argument list
        /// </summary>
        /// <param name="argList">Operand range for bit LShift</param>
        /// <example>
        /// <code language="C#">
        /// <![CDATA[
        /// {
        ///     string result = engine.ComputeBitLShift("E5,C22:D22"); // assume E5 as 14 and C22 as 42, it equals to 61572651155456.
        /// }
        /// ]]>
        /// </code>
        /// <code language="VB.NET">
        /// <![CDATA[
        /// Sub Main()
        /// Dim result As String
        /// result = engine.ComputeBitLShift("E5,C22:D22") 'assume E5 as 14 and C22 as 42, it equals to 61572651155456.
        /// End Sub
        /// ]]>
        /// </code>
        /// </example>
        /// <returns>The result of Bit LShift operation</returns>
        public string ComputeBitLShift(string argList)
        {
            string[] split = SplitArgsPreservingQuotedCommas(argList);
            string value1 = null;
            string value2 = null;

            try
            {
                if (split.Length != 2)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[requires_2_args]);
                    }
                    else
                    {
                        return FormulaErrorStrings[13].ToString();
                    }
                }
                long n1;
                int n2;
                string preCheck = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(preCheck))
                    return preCheck;
                value1 = GetValueFromArg(split[0]);
                value1 = string.IsNullOrEmpty(value1) ? "0" : value1;
                bool booValue;
                value1 = bool.TryParse(value1, out booValue) ? Convert.ToInt16(booValue).ToString() : value1;
                value1 = value1.Replace(TIC, "");

                value2 = GetValueFromArg(split[1]);
                value2 = string.IsNullOrEmpty(value2) ? "0" : value2;
                value2 = bool.TryParse(value2, out booValue) ? Convert.ToInt16(booValue).ToString() : value2;
                value2 = value2.Replace(TIC, "");
                n1 = long.Parse(value1);
                n2 = int.Parse(value2);
                if (!(n1 <= 281474976710655 && (Math.Abs(n2)) <= 53 && (Math.Floor(double.Parse(value1))) == (n1) && n1 >= 0))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                    }
                    else
                    {
                        return ErrorStrings[4].ToString();
                    }
                }
                else return (n2 >= 0 ? n1 << n2 : n1 >> -n2).ToString();
            }
            catch
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);
                }
                else if (ComputeIsText(value1) == TRUEVALUESTR || ComputeIsText(value2) == TRUEVALUESTR)
                {
                    return ErrorStrings[5].ToString();
                }
                else if (value1 == string.Empty || value2 == string.Empty)
                {
                    return ErrorStrings[1].ToString();
                }
                else if (double.Parse(value1) < 0 || double.Parse(value2) < 0)
                {
                    return ErrorStrings[4].ToString();
                }
                else
                {
                    return ErrorStrings[1].ToString();
                }
            }
        }
        /// <summary>
        ///Perfom Bit rshift operation on the argument list
        /// </summary>
        /// <param name="argList">Operand range for bit rshift</param>
        /// <example>
        /// <code language="C#">
        /// <![CDATA[
        /// {
        ///     string result = engine.ComputeBitRShift("E5,C22:D22"); // assume E5 as 14 and C22 as 42, it equals to 0
        /// }
        /// ]]>
        /// </code>
        /// <code language="VB.NET">
        /// <![CDATA[
        /// Sub Main()
        /// Dim result As String
        /// result = engine.ComputeBitRShift("E5,C22:D22") 'assume E5 as 14 and C22 as 42, it equals to 0
        /// End Sub
        /// ]]>
        /// </code>
        /// </example>
        /// <returns>The result of Bit rshift operation</returns>
        public string ComputeBitRShift(string argList)
        {
            string[] split = SplitArgsPreservingQuotedCommas(argList);
            string value1 = null;
            string value2 = null;
            try
            {
                if (split.Length != 2)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                    }
                    else
                    {
                        return FormulaErrorStrings[13].ToString();
                    }
                }
                long n1;
                int n2;
                string preCheck = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(preCheck))
                    return preCheck;
                value1 = GetValueFromArg(split[0]);
                value1 = string.IsNullOrEmpty(value1) ? "0" : value1;
                bool booValue;
                value1 = bool.TryParse(value1, out booValue) ? Convert.ToInt16(booValue).ToString() : value1;
                value1 = value1.Replace(TIC, "");

                value2 = GetValueFromArg(split[1]);
                value2 = string.IsNullOrEmpty(value2) ? "0" : value2;
                value2 = bool.TryParse(value2, out booValue) ? Convert.ToInt16(booValue).ToString() : value2;
                value2 = value2.Replace(TIC, "");
                n1 = long.Parse(value1);
                n2 = int.Parse(value2);
                if (!(n1 <= 281474976710655 && (Math.Abs(n2)) <= 53 && (Math.Floor(double.Parse(value1))) == (n1) && n1 >= 0))
                {
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);
                    }
                    else
                    {
                        return ErrorStrings[4].ToString();
                    }
                }
                return (n2 >= 0 ? (n1 >> (n2)) : (n1 << (-n2))).ToString();
            }
            catch
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);
                }
                else if (ComputeIsText(value1) == TRUEVALUESTR || ComputeIsText(value2) == TRUEVALUESTR)
                {
                    return ErrorStrings[5].ToString();
                }
                else if (value1 == string.Empty || value2 == string.Empty)
                {
                    return ErrorStrings[1].ToString();
                }
                else
                {
                    return ErrorStrings[4].ToString();
                }
            }
        }
        /// <summary>
        ///Perfom Erf operation on the argument list
        /// </summary>
        /// <param name="argList"> args(lower,upper) </param>
        /// <example>
        /// <code language="C#">
        /// <![CDATA[
        /// {
        ///     string result = engine.ComputeErf("5,8"); // it is close to 0.
        /// }
        /// ]]>
        /// </code>
        /// <code language="VB.NET">
        /// <![CDATA[
        /// Sub Main()
        /// Dim result As String
        /// result = engine.ComputeErf("5,8") 'it is close to 0.
        /// End Sub
        /// ]]>
        /// </code>
        /// </example>
        /// <returns>The result of Erf</returns>
        public string ComputeErf(string argList)
        {
            string[] split = SplitArgsPreservingQuotedCommas(argList);
            string lowerLimit;
            string higherLimit;

            if (split.Length == 2)
            {
                lowerLimit = GetValueFromArg(split[0]);
                lowerLimit = lowerLimit.Replace(TIC, "");
                higherLimit = GetValueFromArg(split[1]);
                higherLimit = higherLimit.Replace(TIC, "");
            }
            else if (split.Length == 1)
            {
                lowerLimit = "0";
                higherLimit = GetValueFromArg(split[0]);
            }

            else
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_parameter]);
                }
                else
                {
                    return FormulaErrorStrings[10].ToString();
                }

            }

            if (split[0] == string.Empty || (split.Length == 2 && split[1] == string.Empty))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_index]);
                }
                return ErrorStrings[0].ToString();
            }

            string preCheck = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(preCheck))
                return preCheck;

            try
            {
                string result1 = ComputeErfPrecise(lowerLimit);
                string result2 = ComputeErfPrecise(higherLimit);

                double erfValue = double.Parse(result2) - double.Parse(result1);
                return erfValue.ToString();
            }
            catch
            {
                ExceptionThrown = true;
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[parameters_notvalid]);
                }
                else if (ComputeIsText(lowerLimit) == TRUEVALUESTR || ComputeIsText(higherLimit) == TRUEVALUESTR)
                {
                    return ErrorStrings[5].ToString();
                }
                else if (lowerLimit == string.Empty || higherLimit == string.Empty)
                {
                    return ErrorStrings[0].ToString();
                }
                else if (double.Parse(lowerLimit) < 0 || double.Parse(higherLimit) < 0)
                {
                    return ErrorStrings[4].ToString();
                }
                else
                {
                    return ErrorStrings[1].ToString();
                }
            }
        }
        /// <summary>
        ///Perfom ErfC Precise operation on the argument list
        /// </summary>
        /// <param name="argList"> arg(value) </param>
        /// <example>
        /// <code language="C#">
        /// <![CDATA[
        /// {
        ///     string result = engine.ComputeErfCPrecise("0.5"); // it equals to 0.479500122264666.
        /// }
        /// ]]>
        /// </code>
        /// <code language="VB.NET">
        /// <![CDATA[
        /// Sub Main()
        /// Dim result As String
        /// result = engine.ComputeErfCPrecise("0.5") 'it equals to 0.479500122264666.
        /// End Sub
        /// ]]>
        /// </code>
        /// </example>
        /// <returns>The result of ErfCPrecise</returns>
        public string ComputeErfCPrecise(string argList)
        {
            string[] split = SplitArgsPreservingQuotedCommas(argList);
            if (string.IsNullOrEmpty(argList) || split.Length > 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                else
                {
                    return FormulaErrorStrings[wrong_number_arguments].ToString();
                }
            }
            string args = GetValueFromArg(split[0]);
            string preCheck = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(preCheck))
                return preCheck;
            bool booValue;
            args = bool.TryParse(args, out booValue) ? Convert.ToInt16(booValue).ToString() : args;
            double lowerLimit = 0;
            double.TryParse(args.Replace(TIC, string.Empty), out lowerLimit);
            double a1 = 0.254829592;
            double a2 = -0.284496736;
            double a3 = 1.421413741;
            double a4 = -1.453152027;
            double a5 = 1.061405429;
            double p = 0.3275911;

            if (lowerLimit == 0)
            {
                return 1.ToString();
            }
            else if (lowerLimit < 0)
            {
                double result1 = double.Parse(ComputeErfPrecise(args));
                double res = 1 - result1;
                return res.ToString();
            }
            else
            {
                // above for negative as well as zero arguments
                // to calculate error function complement precisely
                double t = 1 / (1 + (p * (lowerLimit)));
                string result = ((((((a5 * t + a4) * t + a3) * t + a2) * t + a1) * t) * Math.Exp(-lowerLimit * lowerLimit)).ToString();
                return result.ToString();
            }
        }
        /// <summary>
        /// Preforms Erf Precise operation on the argument
        /// </summary>
        /// <param name="argList"> Parameter</param>
        /// <example>
        /// <code language="C#">
        /// <![CDATA[
        /// {
        ///     string result = engine.ComputeErfPrecise("9"); // it equals to 1.0.
        /// }
        /// ]]>
        /// </code>
        /// <code language="VB.NET">
        /// <![CDATA[
        /// Sub Main()
        /// Dim result As String
        /// result = engine.ComputeErfPrecise("9") 'it equals to 1.0.
        /// End Sub
        /// ]]>
        /// </code>
        /// </example>
        /// <returns>The result of Erf Precise</returns>
        public string ComputeErfPrecise(string argList)
        {
            string[] split = SplitArgsPreservingQuotedCommas(argList);
            if (split.Length > 1 || string.IsNullOrEmpty(argList))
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

            string preCheck = FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(preCheck))
                return preCheck;

            bool booValue;
            string value = GetValueFromArg(split[0]);
            value = bool.TryParse(value, out booValue) ? Convert.ToInt16(booValue).ToString() : value;
            double erfa1 = 0.254829592;
            double erfa2 = -0.284496736;
            double erfa3 = 1.421413741;
            double erfa4 = -1.453152027;
            double erfa5 = 1.061405429;
            double erfp = 0.3275911;
            double erfx = double.Parse(value.Replace(TIC, string.Empty));

            int erfSign = 1;
            if (erfx == 0)
            {
                return 0.ToString();
            }
            if (erfx < 0)
            {
                erfSign = -1;
            }
            erfx = (Math.Abs(erfx));

            double erft = 1 / (1 + erfp * erfx);
            double erfy = 1 - (((((erfa5 * erft + erfa4) * erft) + erfa3) * erft + erfa2) * erft + erfa1) * erft * Math.Exp(-erfx * erfx);
            return (erfSign * erfy).ToString();
        }
        #endregion
    }
}
