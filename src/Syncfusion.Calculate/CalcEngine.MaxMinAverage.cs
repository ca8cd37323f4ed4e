/*
 * Evaluates worksheet aggregate, conditional and statistical functions for the calculation engine.
 * Each Compute method receives the function's raw argument text and splits it on the argument
 * separator while keeping quoted commas. It expands ranges into cells with GetCellsFromArgs and
 * resolves each cell or literal through GetValueFromArg before folding numbers into a running
 * maximum, minimum, sum or reciprocal sum. Failures are reported one of two ways, chosen by
 * RethrowLibraryComputationExceptions: thrown as ArgumentException, or returned as an entry of
 * ErrorStrings or FormulaErrorStrings. ComputeSubTotal sets the shared IgnoreSubtotal flag while
 * it dispatches to the other aggregates, and clears it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Globalization;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using System.Linq;
namespace Syncfusion.Calculate
{
    /// <summary>
    /// Calc engine to evaluate formulas.
    /// </summary>
    public partial class CalcEngine:IDisposable
    {
        #region Method
        /// <summary>
        /// Computes maximum of values in a given range.
        /// </summary>
        /// <param name="range">The argument containing one or more comma delimited list of cells, cell ranges, numbers</param>
        /// <returns>Return maximum of values in a given range</returns>
        /// <example>
        /// Range is an argument which will be any one of the following cases:
        /// 1. Comma delimited list of cells: "A1, B2, C4"
        /// 2. Cells ranges: "A2:A6, B4:B7"
        /// 3. Numerical strings: "1,2,3,4,100,20"
        /// Eachargument can be an individual argument, array of argument, cell referance string.
        /// </example>
        public string ComputeMax(string range)
        {
            // double.MinValue marks that no number has been seen yet. If it survives the loop, the
            // result is "0" instead of that extreme value.
            double runningMax = double.MinValue;
            // A single argument holding more than one colon is rewritten by CalculateMultiRange
            // before any splitting.
            if (!range.Contains(parseArgumentSeparator.ToString()) && range.Contains(":"))
            {
                if (range.IndexOf(":") != range.LastIndexOf(":"))
                    CalculateMultiRange(ref range);
            }
            // AdjustRangeArg runs only when the text holds one argument, meaning no separator and
            // no semicolon.
            if (!range.Contains(parseArgumentSeparator.ToString()) && !range.Contains(";"))
                AdjustRangeArg(ref range);
            string parseArg;
            string[] args;
            // A quoted list separated by semicolons, such as "\"1;4;2\"", loses its quotes and
            // splits into 1, 4 and 2. Empty pieces are dropped.
            if (range.StartsWith(TIC) && range.EndsWith(TIC) && range.Contains(";"))
            {
                args = range.Replace(TIC, string.Empty).Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
                args = SplitArgsPreservingQuotedCommas(range);
            // A single argument that is empty counts as a wrong number of arguments rather than as
            // zero.
            if (args.Length == 1)
            {
                if (!range.StartsWith(TIC) && string.IsNullOrEmpty(range))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                    }
                    else
                    {
                        return this.FormulaErrorStrings[wrong_number_arguments];
                    }
                }
            }
            foreach (string arg in args)
            {
                // Arguments that contain a colon and are recognised by IsRange are evaluated cell
                // by cell. All other arguments take the literal path below.
                if (arg.IndexOf(':') > -1 && IsRange(arg) )//For any range cells
                {
                    //For Excel like behaviour - do not check Strings passed in as range args.
                    if (arg.StartsWith(TIC))
                    {
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                        }
                        else
                        {
                            return this.ErrorStrings[1].ToString();
                        }
                    }

                    // Each cell is resolved on its own, so the first cell holding an error value
                    // stops the whole computation.
                    foreach (string cellArg in GetCellsFromArgs(arg))
                    {
                        try
                        {
                            parseArg = GetValueFromArg(cellArg);
                            DateTime dt;
                            double d;
                            // Cell text that parses as a date but not as a number is replaced by
                            // its serial number, so dates take part in the comparison like
                            // numbers.
                            if(parseArg != null)
                                if (DateTime.TryParse(parseArg.Replace(TIC, string.Empty), out dt) && 
                                    !double.TryParse(parseArg, NumberStyles.Any, null, out d))
                                    parseArg = GetSerialDateTimeFromDate(dt).ToString();
                            if (ErrorStrings.Contains(parseArg))
                            {
                                if (RethrowLibraryComputationExceptions)
                                {
                                    throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                                }
                                else
                                {
                                    return parseArg;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            this.ExceptionThrown = true;
                            if (this.rethrowLibraryComputationExceptions && this.LibraryComputationException != null)
                                throw this.LibraryComputationException;
                            return e.Message;
                        }
                        // Empty cells and cell text that is neither a number nor an error are
                        // skipped. For example, cells holding 2, "abc" and 5 give 5.
                        if (parseArg.Length > 0)
                        {
                            double vmax;
                            if (double.TryParse(parseArg.Replace(TIC, string.Empty), NumberStyles.Number | NumberStyles.AllowExponent, null, out vmax))
                                runningMax = Math.Max(runningMax, vmax);
                            else if (ErrorStrings.Contains(parseArg))
                            {
                                return parseArg;
                            }
                        }
                    }
                }
                else
                {
                    try
                    {
                        // An empty unquoted argument counts as 0, so MAX(,-3) yields 0 rather than
                        // -3.
                        if (!arg.StartsWith(TIC) && string.IsNullOrEmpty(arg))
                            parseArg = "0";
                        else
                        {
                            parseArg = GetValueFromArg(arg);
                            bool result = false;
                            // A literal TRUE or FALSE becomes 1 or 0. A boolean read through a
                            // cell reference keeps its text and is later skipped as non-numeric.
                            parseArg = bool.TryParse(parseArg, out result) && !IsCellReference(arg) ? Convert.ToInt16(result).ToString() : parseArg;

                            DateTime dt;
                            // Text accepted by TryParseExactDateTime becomes the difference
                            // between its serial number and today's serial number, not the full
                            // serial.
                            if (parseArg != null && TryParseExactDateTime(parseArg.Replace(TIC, string.Empty), out dt))
                                parseArg =
                                    (GetSerialDateTimeFromDate(dt) -
                                     GetSerialDateTimeFromDate(DateTime.Today)).ToString();

                            double d;
                            // Any remaining date text that is not also a number is replaced by its
                            // full serial number.
                            if(parseArg != null)
                                if (DateTime.TryParse(parseArg.Replace(TIC, string.Empty), out dt) && 
                                    !double.TryParse(parseArg, NumberStyles.Any, null, out d))
                                parseArg = GetSerialDateTimeFromDate(dt).ToString();
                            if (ErrorStrings.Contains(parseArg))
                            {
                                if (RethrowLibraryComputationExceptions)
                                {
                                    throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                                }
                                else
                                {
                                    return parseArg;
                                }
                            }
                            // An empty value from a literal becomes 0 only when treatStringsAsZero
                            // is set. An empty value read from a cell reference is always skipped.
                            if (parseArg == string.Empty && treatStringsAsZero && !IsCellReference(arg))
                            {
                                parseArg = "0";
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        this.ExceptionThrown = true;
                        if (this.rethrowLibraryComputationExceptions && this.LibraryComputationException != null)
                            throw this.LibraryComputationException;
                        return e.Message;
                    }
                    // Quoted text that does not parse as a number fails the whole call with
                    // ErrorStrings[1]. Unquoted non-numeric text is ignored.
                    if (parseArg.Length > 0)
                    {
                        double vmax;
                        if (double.TryParse(parseArg.Replace(TIC, string.Empty), NumberStyles.Number | NumberStyles.AllowExponent, null, out vmax))
                            runningMax = Math.Max(runningMax, vmax);
                        else if (parseArg.StartsWith(TIC))
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                            }
                            else
                            {
                                return this.ErrorStrings[1].ToString();
                            }
                        }
                    }
                }
            }
            // The sentinel check means a call that found no numbers returns "0".
            if (runningMax != double.MinValue)
                return runningMax.ToString();
            return "0";
        }

        /// <summary>
        /// Delegates to CalculateIFSFormula and passes the function name that selects the minimum
        /// form.
        /// </summary>
        public string ComputeMINIFS(string argList)
        {
            return this.CalculateIFSFormula(argList, "MINIFS");
        }

        /// <summary>
        /// Delegates to CalculateIFSFormula and passes the function name that selects the maximum
        /// form.
        /// </summary>
        public string ComputeMAXIFS(string argList)
        {
            return this.CalculateIFSFormula(argList, "MAXIFS");
        }  

        /// <summary>
        /// Computes the aggregate value of values of a column or rows of a list.
        /// </summary>
        /// <param name="args">The argument containing one or more comma delimited list of SUBTOTAL num value and references for SUBTOTAL</param>
        /// <returns>Aggregated value of its argumnets.</returns>
        public string ComputeSubTotal(string args)
        {
            string parseArg = string.Empty;
            double value;
            int SubtotalNum = 0;
            // The first piece is the function number and the rest are the references to aggregate,
            // so at least two pieces are required.
            string[] argList = SplitArguments(args, ParseArgumentSeparator);
            int SubtotalArgCount = argList.GetLength(0);
            if (SubtotalArgCount < 2 || string.IsNullOrEmpty(args))
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                  throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                }
                else
                {
                    return this.FormulaErrorStrings[this.wrong_number_arguments];
                }
            }
            // The function number may come from a cell. For example, "A1,B1:B5" reads the number
            // from A1.
            if (IsCellReference(argList[0]))
            {
                parseArg = GetValueFromArg(argList[0]);
            }
            else
                parseArg = argList[0];
            // When the first argument is not numeric, SubtotalNum stays 0. The call then reaches
            // the default case and returns ErrorStrings[1], unless a nested call returns early.
            if (double.TryParse(parseArg, out value))
            {
                // The number is truncated, so 9.7 selects 9.
                SubtotalNum = (int)value;
                // Only 1 to 11 and 101 to 111 are accepted, and each 100-series number selects the
                // same function as the number 100 below it. For example, 4 and 104 both compute
                // the maximum.
                if (SubtotalNum < 1 || SubtotalNum > 11)
                {
                    if (SubtotalNum < 101 || SubtotalNum > 111)
                        return this.ErrorStrings[1].ToString();
                }
            }
             
            // While an outer SUBTOTAL is running, IgnoreSubtotal is already set, so a SUBTOTAL
            // reached during that evaluation yields an empty string.
            if(IgnoreSubtotal)
                return string.Empty;
            // This drops the first argument and the one separator character after it. For example,
            // "9,A1:A4" becomes "A1:A4".
            parseArg = args.Remove(0,argList[0].Length+1);//Removes SubtotalNum from args
            IgnoreSubtotal = true;//This Will Enable SubtotalNums to be neglected while computing values.
            string results = string.Empty;
            try
            {
            // Each function number is handed the remaining argument text unchanged. The chosen
            // Compute method does all of the parsing.
            switch(SubtotalNum)
            {
               case 1:
                case 101:
                   results= ComputeAvg(parseArg);    
                   break;
               case 2:
                case 102:
                    results= ComputeCount(parseArg);
                    break;
               case 3:
                case 103:
                   results= ComputeCounta(parseArg);        
                    break;
                case 4:
           case 104:                     
                   results= ComputeMax(parseArg);              
    break;
                case 5:
                case 105:
                    results= ComputeMin(parseArg);
                    break;
                case 6:
                case 106:
                    results= ComputeProduct(parseArg);
                    break;
                case 7:
                case 107:
                    results= ComputeStdev(parseArg);
                    break;
                 case 8:
                case 108:
                    results= ComputeStdevp(parseArg);
                    break;
                case 9:
                case 109:
                    results= ComputeSum(parseArg);
                    break;
                 case 10:
                case 110:
                    results= ComputeVar(parseArg);
                    break;   
                case 11:
                case 111:
                    results= ComputeVarp(parseArg);
                    break; 
                 default:
                    results= ErrorStrings[1].ToString();
                    break;
            }
            }
            finally
            {
                // The flag is cleared even when the chosen function throws, so later SUBTOTAL
                // calls are not silenced.
                IgnoreSubtotal = false;
            }
            return results;
        }
        
        /// <summary>
        /// Computes minimum of values in a given range
        /// Range is an argument which will be any one of the following cases:
        /// 1. Comma delimited list of cells
        /// 2. Cells ranges
        /// 3. Numerical strings
        /// Eachargument can be an individual argumnet, array of argument, cell referance string.
        /// </summary>
        /// <param name="range"> The argument containing one or more comma delimited list of cells, cell ranges, numbers</param>
        /// <returns>Minimum of values in a given range</returns>
        public string ComputeMin(string range)
        {
            // double.MaxValue marks that no number has been seen. When nothing numeric is found,
            // the result is "0".
            double runningMin = double.MaxValue;
            if (!range.Contains(parseArgumentSeparator.ToString()) && !range.Contains(";"))
                AdjustRangeArg(ref range);
            string parseArg;
            string[] args;
            if(range.StartsWith(TIC) && range.EndsWith(TIC) && range.Contains(";"))
            {
                args = range.Replace(TIC, string.Empty).Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
                args = SplitArgsPreservingQuotedCommas(range);
            
            // The empty check comes after splitting, but any empty input is rejected here before
            // the loop.
            if (string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                }
                else
                {
                    return this.FormulaErrorStrings[wrong_number_arguments];
                }
            }
            foreach (string arg in args)
            {
                if (arg.IndexOf(':') > -1 && IsRange(arg))//For any range
                {
                    //For Excel like behaviour - do not check Strings passed in as range args.
                    if (arg.StartsWith(TIC))
                    {
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                        }
                        else
                        {
                            return this.ErrorStrings[1].ToString();
                        }
                    }

                    // Inside a range, error values stop the call, while text and empty cells are
                    // skipped without any error.
                    foreach (string cellArg in GetCellsFromArgs(arg))
                    {
                        try
                        {
                            parseArg = GetValueFromArg(cellArg);
                            DateTime dt;
                            double d;
                            if(parseArg != null)
                                if (DateTime.TryParse(parseArg.Replace(TIC, string.Empty), out dt) && 
                                    !double.TryParse(parseArg, NumberStyles.Any, null, out d))
                                    parseArg = GetSerialDateTimeFromDate(dt).ToString();
                            if (ErrorStrings.Contains(parseArg))
                            {
                                if (RethrowLibraryComputationExceptions)
                                {
                                    throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                                }
                                else
                                {
                                    return parseArg;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            this.ExceptionThrown = true;
                            if (this.rethrowLibraryComputationExceptions && this.LibraryComputationException != null)
                                throw this.LibraryComputationException;
                            return e.Message;
                        }
                        if (parseArg.Length > 0)
                        {
                            double vmin;
                            if (double.TryParse(parseArg.Replace(TIC, string.Empty), NumberStyles.Number | NumberStyles.AllowExponent, null, out vmin))
                                runningMin = Math.Min(runningMin, vmin);
                        }
                    }
                }
                else
                {
                    try
                    {
                        if (!arg.StartsWith(TIC) && string.IsNullOrEmpty(arg))
                            parseArg = "0";
                        else
                        {
                            parseArg = GetValueFromArg(arg);
                            bool result = false;
                            parseArg = bool.TryParse(parseArg, out result) && !IsCellReference(arg) ? Convert.ToInt16(result).ToString() : parseArg;
                            DateTime dt;
                            // Exact date-time text becomes an offset from today. Only when that
                            // parse fails is the general date parse tried, and that one gives the
                            // full serial number.
                            if (TryParseExactDateTime(parseArg.Replace(TIC, string.Empty), out dt))
                                parseArg = (GetSerialDateTimeFromDate(dt) - GetSerialDateTimeFromDate(DateTime.Today)).ToString();
                            else
                            {
                                double d;
                                if(parseArg != null)
                                    if (DateTime.TryParse(parseArg.Replace(TIC, string.Empty), out dt) && 
                                        !double.TryParse(parseArg, NumberStyles.Any, null, out d))
                                    parseArg = GetSerialDateTimeFromDate(dt).ToString();
                            }
                            if (ErrorStrings.Contains(parseArg))
                            {
                                if (RethrowLibraryComputationExceptions)
                                {
                                    throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                                }
                                else
                                {
                                    return parseArg;
                                }
                            }
                            // Unlike ComputeMax, an empty literal value becomes 0 here whether or
                            // not treatStringsAsZero is set. An empty cell reference is still
                            // skipped.
                            if (parseArg == string.Empty && !IsCellReference(arg))
                                parseArg = "0";
                        }
                    }
                    catch (Exception e)
                    {
                        this.ExceptionThrown = true;
                        if (this.rethrowLibraryComputationExceptions && this.LibraryComputationException != null)
                            throw this.LibraryComputationException;
                        return e.Message;
                    }

                    // Non-numeric quoted text fails with ErrorStrings[1]. Unquoted text is
                    // ignored.
                    if (parseArg.Length > 0)
                    {
                        double vmin;
                        if (double.TryParse(parseArg.Replace(TIC, string.Empty), NumberStyles.Number | NumberStyles.AllowExponent, null, out vmin))
                            runningMin = Math.Min(runningMin, vmin);
                        else
                        {
                            if (parseArg.StartsWith(TIC))
                            {
                                if (RethrowLibraryComputationExceptions)
                                {
                                    throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                                }
                                else
                                {
                                    return this.ErrorStrings[1].ToString();
                                }
                            }
                        }
                    }
                }
            }

            // If no number was found, the call returns "0" rather than the sentinel.
            if (runningMin != double.MaxValue)
                return runningMin.ToString();
            return "0";
        }



        /// <summary>
        /// Computes the average of a range
        /// </summary>
        /// <param name="range">The argument containing one or more comma delimited list of cells, cell ranges, numbers</param>
        /// <returns>Average of values in a given range</returns>
        /// <example>
        /// Range is an argument which will be any one of the following cases:
        /// 1. Comma delimited list of cells
        /// 2. Cells ranges
        /// 3. Numerical strings
        /// Eachargument can be an individual argumnet, array of argument, cell referance string.
        /// </example>
        public string ComputeAvg(string range)
        {
            // The result is sum divided by count, and count grows only for values that parsed as
            // numbers.
            double sum = 0.0;

            int count = 0;
            //adjust the range arg
            if(!range.Contains(parseArgumentSeparator.ToString()))
                AdjustRangeArg(ref range);
            string parseArg;
            string[] args  = SplitArgsPreservingQuotedCommas(range);
            // An empty range is rejected with invalid_arguments. This differs from MAX and MIN,
            // which report wrong_number_arguments.
            if (args.Length < 1 || string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.invalid_arguments]);
                }
                else
                {
                    return this.FormulaErrorStrings[invalid_arguments];
                }
            }

            foreach (string arg in args)
            {
                DateTime dt;
                // An argument with a colon is expanded as a range unless it parses as an exact
                // date-time. This keeps date or time text that contains a colon from being treated
                // as cell references.
                if (arg.IndexOf(':') > -1 && !TryParseExactDateTime(arg.Replace(TIC, string.Empty), out dt))
                {
                    foreach (string cellArg in GetCellsFromArgs(arg))
                    {
                        try
                        {
                            parseArg = GetValueFromArg(cellArg);
                            if (ErrorStrings.Contains(parseArg))//check for error strings
                            {
                                if (RethrowLibraryComputationExceptions)
                                {
                                    throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                                }
                                else
                                {
                                    return parseArg;
                                }
                            }

                        }
                        catch
                        {
                            this.ExceptionThrown = true;
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(this.ErrorStrings[4].ToString());
                            }
                            else
                            {
                                return this.ErrorStrings[4].ToString();
                            }
                        }
                        double d;
                        // Only numeric cell values are added and counted. Cells holding 2, "x" and
                        // 4 give sum 6 and count 2, so the average is 3.
                        if (parseArg.Length > 0 &&
                            double.TryParse(parseArg, NumberStyles.Number | NumberStyles.AllowExponent, null, out d))
                        {
                            sum += d;
                            count++;
                        }
                    }
                }
                else
                {
                    try
                    {
                        parseArg = GetValueFromArg(arg);
                        if (ErrorStrings.Contains(parseArg))
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                            }
                            else
                            {
                                return parseArg;
                            }
                        }
                        double dCheck;
                        // Date text is converted only when ExcelLikeComputations and
                        // useDatesInCalcs are both on and the value is not already a number.
                        if (ExcelLikeComputations && useDatesInCalcs && !(double.TryParse(parseArg.Replace(TIC, string.Empty), out dCheck)))
                        {
                            DateTime dt2;
                            if (TryParseExactDateTime(parseArg.Replace(TIC, string.Empty), out dt2))
                                parseArg = (GetSerialDateTimeFromDate(dt2) - GetSerialDateTimeFromDate(DateTime.Today)).ToString();
                            else
                            {
                                if (IsDate(parseArg.Replace(TIC, string.Empty), out dt2))
                                {
                                    parseArg = GetSerialDateTimeFromDate(dt2).ToString();
                                }
                            }
                        }

                        // An empty argument counts as 0 and is included in the count. AVERAGE(,4)
                        // gives (0 + 4) / 2 = 2.
                        if (string.IsNullOrEmpty(arg))
                            parseArg = "0";

                        // When the only argument is a cell reference whose value is empty, the
                        // result is ErrorStrings[3].
                        if (args.Length == 1 && IsCellReference(arg))
                        {
                            if (string.IsNullOrEmpty(parseArg))
                            {
                                if (RethrowLibraryComputationExceptions)
                                {
                                    throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                                }
                                else
                                {
                                    return this.ErrorStrings[3].ToString();
                                }
                            }
                        }
                    }
                    catch
                    {
                        this.ExceptionThrown = true;
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(this.ErrorStrings[4].ToString());
                        }
                        else
                        {
                            return this.ErrorStrings[4].ToString();
                        }
                    }

                    double d;
                    if (parseArg.Length > 0)
                    {
                        if (double.TryParse(parseArg.Replace(TIC, string.Empty), NumberStyles.Number | NumberStyles.AllowExponent, null, out d))
                        {
                            sum += d;
                            count++;
                        }
                        else
                        {
                            // Quoted non-numeric text fails with ErrorStrings[1]. Unquoted text is
                            // skipped and does not count.
                            if (parseArg.StartsWith(TIC))
                            {
                                if (RethrowLibraryComputationExceptions)
                                {
                                    throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                                }
                                else
                                {
                                    return this.ErrorStrings[1].ToString();
                                }
                            }
                        }
                    }
                }
            }

            // When no value was counted, the call fails with ErrorStrings[3] instead of dividing
            // by zero.
            if (count > 0)
                sum /= count;
            else if (count == 0 && sum == 0.0)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.ErrorStrings[3].ToString());
                }
                else
                {
                    return this.ErrorStrings[3].ToString();
                }
            }

            return sum.ToString();
        }


        /// <summary>
        /// returns the harmonic mean of a dataset
        /// </summary>
        public string ComputeHarmean(string range)
        {
            // Reciprocals are summed, and the result is count divided by that sum. For 1, 2 and 4
            // the sum is 1.75, giving 3 / 1.75 ≈ 1.714.
            double harmean = 0.0;
            string parseArg;
            double value;
            int count = 0;
            // AdjustRangeArg runs on every call here, whether the text holds one argument or
            // several.
            AdjustRangeArg(ref range);
            string[] args = SplitArgsPreservingQuotedCommas(range); 
            foreach (string arg in args)
            {
                if (arg.IndexOf(':') > -1)
                {
                    // A quoted argument that contains a colon is rejected instead of being
                    // expanded.
                    if (arg.StartsWith(TIC))
                    {
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                        }
                        else
                        {
                            return this.ErrorStrings[1].ToString();
                        }
                    }
                    foreach (string cellArg in GetCellsFromArgs(arg))
                    {
                        try
                        {
                            parseArg = GetValueFromArg(cellArg);
                        }
                        catch (Exception e)
                        {
                            this.ExceptionThrown = true;
                            if (this.rethrowLibraryComputationExceptions && this.LibraryComputationException != null)
                                throw this.LibraryComputationException;
                            return e.Message;
                        }
                        if (parseArg.Length > 0)
                        {
                            if (ErrorStrings.Contains(parseArg))
                            {
                                if (RethrowLibraryComputationExceptions)
                                {
                                    throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                                }
                                else
                                {
                                    return parseArg;
                                }
                            }

                            if (double.TryParse(parseArg, NumberStyles.Any, null, out value))
                            {
                                // Zero or negative values end the call with ErrorStrings[4]. This
                                // result is returned even when rethrowing is on, since a
                                // reciprocal needs a positive value.
                                if (value <= 0)
                                    return this.ErrorStrings[4].ToString();
                                count++;
                                harmean += 1.0 / value;
                            }
                            else
                            {
                                if (ErrorStrings.Contains(parseArg))
                                {
                                    return parseArg;
                                }
                            }
                        }
                    }
                }
                else
                {
                    try
                    {
                        parseArg = GetValueFromArg(arg);
                    }
                    catch (Exception e)
                    {
                        this.ExceptionThrown = true;
                        if (this.rethrowLibraryComputationExceptions && this.LibraryComputationException != null)
                            throw this.LibraryComputationException;
                        return e.Message;
                    }
                    if (parseArg.Length > 0)
                    {
                        // Literal arguments are first screened by FormulaErrorStringCheck for
                        // numeric arguments, and any error string it produces is returned.
                        string parseArgError = this.FormulaErrorStringCheck(parseArg, FormulaArgumentType.Numbers);
                        if (ErrorStrings.Contains(parseArgError))
                        {
                            return parseArgError;
                        }

                        if (double.TryParse(parseArg, NumberStyles.Any, null, out value))
                        {
                            if (value <= 0)
                                return this.ErrorStrings[4].ToString();
                            count++;
                            harmean += 1.0 / value;
                        }
                        else
                        {
                            if (ErrorStrings.Contains(parseArg))
                            {
                                return parseArg;
                            }
                        }
                    }
                }
            }
            // With no positive numbers found, the result is ErrorStrings[4].
            if (count > 0)
                harmean = count / harmean; 
            else
                return this.ErrorStrings[4].ToString();
            return harmean.ToString();
        }

        public string ComputeHypgeomdist(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int count = args.GetLength(0);
            // Exactly four arguments are required.
            if (count != 4 || string.IsNullOrEmpty(argList))
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                }
                else
                {
                    return this.FormulaErrorStrings[this.wrong_number_arguments];
                }
            }
            // The whole argument text is screened for numeric arguments before any argument is
            // resolved.
            string argListCheck = this.FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (this.ErrorStrings.Contains(argListCheck))
            {
                return argListCheck;
            }
            bool TrueFalse = false;
            for (int i = 0; i < count; i++)
            {
                // Each argument is resolved to its value. Empty values become "0", and TRUE or
                // FALSE become 1 or 0.
                args[i] = this.GetValueFromArg(args[i]);
                args[i] = string.IsNullOrEmpty(args[i]) ? "0" : args[i];
                args[i] = bool.TryParse(this.GetValueFromArg(args[i]), out TrueFalse) ? Convert.ToInt16(TrueFalse).ToString() : args[i];
            }
            double x = 0;
            double n = 0;
            double r = 0;
            double N = 0;
            double result = 0;
            // Parsing uses NumberStyles.Integer, so a fractional value such as "2.5" fails. The
            // checks are then skipped and the call returns "0".
            if (double.TryParse(args[0], NumberStyles.Integer, null, out x) &&
                double.TryParse(args[1], NumberStyles.Integer, null, out n) &&
                double.TryParse(args[2], NumberStyles.Integer, null, out r) &&
                double.TryParse(args[3], NumberStyles.Integer, null, out N))
            {
                int success_count = (int)(x);
                int trials = (int)n;
                int sample_number = (int)(r);
                int population_number = (int)N;
                // Counts must be positive and consistent with one another: successes no more than
                // trials or sample size, and trials and sample size no more than the population
                // size. Otherwise the result is ErrorStrings[4].
                if (success_count < 0 || trials < success_count || sample_number <= 0 || population_number < sample_number || success_count > sample_number || trials > population_number || trials <= 0 || population_number <= 0)
                {
                    if (this.RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                    }
                    else
                    {
                        return this.ErrorStrings[4].ToString();
                    }
                }
                // The probability is the product of two comb values divided by a third, each taken
                // over the validated counts.
                result = comb(success_count, sample_number) * comb(trials - success_count, population_number - sample_number) / comb(trials, population_number);
            }
            return result.ToString();
        }
        public string ComputeHypgeomOdist(string argList)
        {
            string[] args = SplitArgsPreservingQuotedCommas(argList);
            int count = args.GetLength(0);
            // Exactly five arguments are required, and a wrong count is always returned as text,
            // never thrown.
            if (count != 5)
            {
                return this.FormulaErrorStrings[this.wrong_number_arguments];
            }
            double x = 0;
            double n = 0;
            double r = 0;
            double N = 0;
            double result = 0;
            for (int i = 0; i < count; i++)
            {
                args[i] = this.GetValueFromArg(args[i]);
            }
            // Here NumberStyles.Any is used, so "2.5" parses and is truncated to 2 by the int
            // casts below.
            if (double.TryParse(args[0], NumberStyles.Any, null, out x) &&
                double.TryParse(args[1], NumberStyles.Any, null, out n) &&
                double.TryParse(args[2], NumberStyles.Any, null, out r) &&
                double.TryParse(args[3], NumberStyles.Any, null, out N))
            {
                int success_count = (int)(x);
                int trials = (int)n;
                int sample_number = (int)(r);
                int population_number = (int)N;
                if (success_count < 0 || trials < success_count || sample_number <= 0 || population_number < sample_number || success_count > sample_number || trials > population_number || trials <= 0 || population_number <= 0)
                {
                    if (this.RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                    }
                    else
                    {
                        return this.ErrorStrings[4].ToString();
                    }
                }
                // The fifth argument must equal TRUEVALUESTR exactly. Then the single-value terms
                // for 0 up to the success count are summed; any other value gives the single term.
                if (args[4] == TRUEVALUESTR)
                {
                    success_count = (int)(x);
                    for (int i = 0; i <= success_count; i++)
                    {
                        result += comb(i, sample_number) * comb(trials - i, population_number - sample_number) / comb(trials, population_number);
                    }
                }
                else
                {
                    result = comb(success_count, sample_number) * comb(trials - success_count, population_number - sample_number) / comb(trials, population_number);
                }
            }
            else
            {
                // Non-numeric counts give ErrorStrings[1].
                return this.ErrorStrings[1].ToString();
            }
            return result.ToString();
        }
        /// <summary>
        /// For IF formula.
        /// </summary>
        private string CalculateArea(string s)
        {
            // Expands a range into the values of its cells, joined by the argument separator and
            // wrapped in TIC. For example, A1:A2 holding 3 and 4 becomes TIC + "3,4" + TIC when
            // the separator is a comma. For input that is not a range, the result is only a pair
            // of TIC.
            string pvalue = string.Empty;
            string s2 = string.Empty;
            if (IsRange(s))
            {
                string[] refers = GetCellsFromArgs(s);
                for (int n = 0; n < refers.Length; n++)
                {
                    pvalue = GetValueFromArg(refers[n]);
                    if (n != refers.Length - 1)
                        pvalue += parseArgumentSeparator.ToString();
                    s2 += pvalue;
                }
            }
            {
                if (!s2.StartsWith(TIC) && !s2.EndsWith(TIC))
                    s2 = TIC + s2 + TIC;
            }
            return s2;
        }
        public string ComputeIf(string args)
        {
            if (string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                }
                else
                {
                    return this.FormulaErrorStrings[wrong_number_arguments];
                }
            }
            string parseArg = string.Empty;
            // Text with neither a separator nor a colon cannot hold the condition and a branch, so
            // it is rejected with requires_3_args.
            if (args.Length > 0 && args.IndexOfAny(new char[] { ParseArgumentSeparator, ':' }) == -1)
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.requires_3_args]);
                }
                else
                {
                    return this.FormulaErrorStrings[requires_3_args];
                }
            }
            string[] argList = SplitArgsPreservingQuotedCommas(args);
            int nArgList = argList.GetLength(0);
            // One to three arguments are handled. More than three is rejected with
            // requires_3_args.
            if (nArgList <= 3)
            {
                try
                {
                    double d = 0;
                    string parse;
                    // For an array formula whose condition is a range, or when computedValueLevel
                    // is above 1 and the condition holds a colon, ArrayParser evaluates the whole
                    // IF. Its result is used only when it is not empty.
                    if ((this.IsArrayFormula && argList[0].IndexOf(':') > -1 && this.IsRange(argList[0]))
                        || (this.computedValueLevel > 1 && argList[0].IndexOf(':') > -1))
                    {
                        string value = this.ArrayParser.ComputeInteriorFunction(args, "IF", this.computeFunctionLevel);
                        if (value != string.Empty)
                        {
                            return value;
                        }
                    }
                    // An empty condition is read as "0", which selects the false branch.
                    parse = !string.IsNullOrEmpty(argList[0]) ? this.GetValueFromArg(argList[0]) : "0";
                    if (!double.TryParse(parse, out d))
                    {
                        if (this.ErrorStrings.Contains(parse))
                        {
                            if (this.RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                            }
                            else
                            {
                                return parse;
                            }
                        }
                        bool boolResult;
                        // A quoted condition is rejected with ErrorStrings[1], unless it is a
                        // literal whose unquoted text is a boolean.
                        if ((!this.IsCellReference(argList[0]) && !bool.TryParse(parse.Replace(TIC, string.Empty), out boolResult)
                            && parse.StartsWith(TIC))
                            || (this.IsCellReference(argList[0]) && parse.StartsWith(TIC)))
                        {
                            if (this.RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                            }
                            else
                            {
                                return this.ErrorStrings[1].ToString();
                            }
                        }
                    }
                    parseArg = this.GetValueFromArg(argList[0]);
                    double result = 0;
                    // The condition is true when its unquoted text is TRUE in any letter case, or
                    // when it is a non-zero number. "1" and "true" select the second argument,
                    // while "0" does not.
                    if (parseArg.Replace(TIC, string.Empty).ToUpper().Equals(TRUEVALUESTR) ||
                        double.TryParse(parseArg, NumberStyles.Any, null, out result) && result != 0)
                    {
                        // When computedValueLevel is above 1, an unquoted range in the chosen
                        // branch is returned as its reference text so the outer evaluation can
                        // expand it.
                        if (computedValueLevel > 1 && IsRange(argList[1]) && !argList[1].Contains(TIC))
                        {
                            parseArg = argList[1];

                        }
                        else if (string.IsNullOrEmpty(argList[1]) && TreatStringsAsZero)
                        {
                            parseArg = "0";
                        }
                        else if (this.IsAreaCalculation)
                        {
                            parseArg = this.CalculateArea(argList[1]);
                        }
                        else
                        {
                            parseArg = this.GetValueFromArg(argList[1]);
                        }
                        // An empty branch value with TreatStringsAsZero set is passed to
                        // GetExactResultsFromCellReference together with the branch text.
                        if (string.IsNullOrEmpty(parseArg) && TreatStringsAsZero)
                        {
                            parseArg = GetExactResultsFromCellReference(argList[1], parseArg);
                        }
                        else if (!string.IsNullOrEmpty(parseArg) && (parseArg[0] == TIC[0]) && !IsCellReference(argList[1]) && UseNoAmpersandQuotes)
                        {
                            parseArg = Regex.Replace(parseArg, "^\"|\"$", "");
                        }
                    }
                    else
                    {
                        // With only two arguments, a false condition returns FALSEVALUESTR instead
                        // of reading a third branch.
                        if (argList.Length < 3 &&
                            (parseArg.Replace(TIC, string.Empty).ToUpper().Equals(FALSEVALUESTR) || parseArg == string.Empty ||
                            double.TryParse(parseArg, NumberStyles.Any, null, out result) && result == 0))
                        {
                            parseArg = FALSEVALUESTR;
                        }
                        else if (parseArg.Replace(TIC, string.Empty).ToUpper().Equals(FALSEVALUESTR) || parseArg == string.Empty ||
                            double.TryParse(parseArg, NumberStyles.Any, null, out result) && result == 0)
                        {
                            if (computedValueLevel > 1 && IsRange(argList[2]) && !argList[2].Contains(TIC))
                            {
                                parseArg = argList[2];

                            }
                            else if (string.IsNullOrEmpty(argList[2]) && TreatStringsAsZero)
                            {
                                parseArg = "0";

                            }
                            else if (this.IsAreaCalculation)
                            {
                                parseArg = this.CalculateArea(argList[2]);
                            }
                            else
                            {
                                parseArg = this.GetValueFromArg(argList[2]);
                            }
                            if (string.IsNullOrEmpty(parseArg) && TreatStringsAsZero)
                            {
                                parseArg = GetExactResultsFromCellReference(argList[2], parseArg);
                            }
                            else if (!string.IsNullOrEmpty(parseArg) && (parseArg[0] == TIC[0]) && !IsCellReference(argList[2]) && UseNoAmpersandQuotes)
                            {
                                parseArg = argList.GetLength(0) == 3 ? parseArg : FALSEVALUESTR;
                                parseArg = Regex.Replace(parseArg, "^\"|\"$", "");
                            }
                        }
                        else
                        {
                            if (argList[0].Contains(TIC))
                            {
                                int argStartIndex = argList[0].IndexOf(TIC) + 1;
                                int argEndIndex = argList[0].LastIndexOf(TIC) - 1;
                                string argwithoutEqout = argList[0].Substring(argStartIndex, argEndIndex - argStartIndex + 1);
                                foreach (string formulaerrorstring in FormulaErrorStrings)
                                {
                                    if (argwithoutEqout.Equals(formulaerrorstring))
                                    {
                                        return formulaerrorstring;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    this.ExceptionThrown = true;
                    if (this.rethrowLibraryComputationExceptions && this.LibraryComputationException != null)
                    {
                        throw this.LibraryComputationException;
                    }
                    return e.Message;
                }
            }
            else
            {
                if (this.rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.requires_3_args]);
                }
                else
                {
                    return this.FormulaErrorStrings[requires_3_args];
                }
            }
            return parseArg;
        }

        /// <summary>
        /// For IFERROR formula.
        /// </summary>
        public string ComputeIfError(string args)
        {
            string[] argList = SplitArgsPreservingQuotedCommas(args);
            // Exactly two arguments are required, and a wrong count is always returned as text.
            if (argList.Length != 2)
                return this.FormulaErrorStrings[this.wrong_number_arguments];


            string argcheck = argList[0];
            // A first argument with more than one colon is checked as ErrorStrings[1] instead of
            // as its own text.
            if (argList[0].IndexOf(":") == argList[0].LastIndexOf(":"))
                argcheck = argList[0];
            else
                argcheck = ErrorStrings[1].ToString();

            // Text starting with TIC is returned as the value of the first argument without any
            // error test.
            if (argcheck.StartsWith(TIC.ToString()))
            {
                return this.GetValueFromArg(argList[0]);
            }

            try
            {
                if (argcheck[0] == '\u0092')
                {
                    argcheck = argcheck.Replace('\u0092', ' ');
                    argcheck = argcheck.Trim();
                    if (argcheck.StartsWith(double.NaN.ToString().ToUpper()) || argcheck.StartsWith("INFINITY") || argcheck.StartsWith("-INFINITY")
                        || argcheck.StartsWith("#") || argcheck.StartsWith("n#") || argcheck.StartsWith(double.PositiveInfinity.ToString()) || argcheck.StartsWith(double.NegativeInfinity.ToString()))
                    {
                        return this.GetValueFromArg(argList[1]);
                    }
                }
                // Unless the checked text already starts with "#", it is reset to the first
                // argument so that the real value is evaluated.
                if (!argcheck.StartsWith("#"))
                {
                    argcheck = argList[0];
                }
                // The value is upper-cased and stripped of TIC so that the prefix tests below do
                // not depend on letter case or quotes.
                argcheck = this.GetValueFromArg(argcheck).ToUpper().Replace(TIC, string.Empty);
            }
            catch
            {
                return this.GetValueFromArg(argList[1]);
            }
           
            // A value starting with "#", a NaN or infinity text, or the culture's infinity strings
            // counts as an error and selects the second argument. Any other value is returned as
            // the first argument's value.
            if (argcheck.StartsWith(double.NaN.ToString().ToUpper()) || argcheck.StartsWith("INFINITY") || argcheck.StartsWith("-INFINITY")
                     || argcheck.StartsWith("#") || argcheck.StartsWith("n#") || argcheck.StartsWith(double.PositiveInfinity.ToString()) || argcheck.StartsWith(double.NegativeInfinity.ToString()))
            {
                return this.GetValueFromArg(argList[1]);
            }
            return this.GetValueFromArg(argList[0]);
        }

        /// <summary>
        /// Computes the intercept based on the data points passed
        /// </summary>
        /// <param name="range">Range with the data points</param>
        /// <returns>computed interpect</returns>
        /// <example>
        /// valid inputs
        /// 1. "x1,x2,x3,x4,x5,x6","y1,y2,y3,y4,y5,y6"
        /// 2. "A1:A5","B1:B5"
        /// 3. "A1:A5","x1,x2,x3,x4,x5,x6"
        /// </example>
        public string ComputeIntercept(string range)
        {
            string[] argList = SplitArgsPreservingQuotedCommas(range);
            int nArgList = argList.GetLength(0);
            // Exactly two arguments are required: the known Y values, then the known X values.
            if (nArgList != 2 || string.IsNullOrEmpty(range))
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
                }
                else
                {
                    return this.FormulaErrorStrings[this.wrong_number_arguments];
                }
            }
            // The whole text is screened for range arguments, and any error string found is
            // returned.
            string rangeCheck = this.FormulaErrorStringCheck(range, FormulaArgumentType.Range);
            if (this.ErrorStrings.Contains(rangeCheck))
            {
                return rangeCheck;
            }
            bool boolArg;
            // A non-range argument whose value is empty or a boolean is rejected with
            // ErrorStrings[1].
            if ((!this.IsRange(argList[0]) && (string.IsNullOrEmpty(GetValueFromArg(argList[0])) || bool.TryParse(GetValueFromArg(argList[0]), out boolArg)))
                || (!this.IsRange(argList[1]) && (string.IsNullOrEmpty(GetValueFromArg(argList[1])) || bool.TryParse(GetValueFromArg(argList[1]), out boolArg))))
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                }
                else
                {
                    return this.ErrorStrings[1].ToString();
                }
            }
            double[] arr_knownY = this.GetDoubleArray(argList[0]);
            double[] arr_knownX = this.GetDoubleArray(argList[1]);
            int n = arr_knownX.GetLength(0);
            // Both arrays must be non-empty and of equal length. Otherwise the result is
            // ErrorStrings[0].
            if (n <= 0 || n != arr_knownY.GetLength(0))
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                }
                else
                {
                    return this.ErrorStrings[0].ToString();
                }
            }
            double meanX = 0;
            double meanY = 0;
            int count = 0;

            //calc means
            for (int i = 0; i < n; i++)
            {
                if (arr_knownX[i].ToString() != double.NaN.ToString())
                {
                    if (arr_knownY[i].ToString() != double.NaN.ToString())
                    {
                        count = count + 1;
                        meanX += arr_knownX[i];
                        meanY += arr_knownY[i];
                    }
                }
            }
            meanX /= count;
            meanY /= count;
            //calc slope
            double sumSq = 0;
            double sumProd = 0;
            // The second pass reuses the same NaN filter, so the sums cover exactly the pairs used
            // for the means.
            for (int i = 0; i < n; i++)
            {
                if (arr_knownX[i].ToString() != double.NaN.ToString())
                {
                    if (arr_knownY[i].ToString() != double.NaN.ToString())
                    {
                        double xDiff = arr_knownX[i] - meanX;
                        sumProd += xDiff * (arr_knownY[i] - meanY);
                        sumSq += xDiff * xDiff;
                    }
                }
            }
            // The intercept is meanY minus the slope times meanX, where the slope is sumProd
            // divided by sumSq. For x = 1, 2, 3 and y = 3, 5, 7: means 2 and 5, sumProd 4, sumSq
            // 2, slope 2, intercept 1. When all X values are equal, sumSq is 0 and the division is
            // not finite.
            string result = (meanY - sumProd / sumSq * meanX).ToString();
            // When ComputeIsErr flags the formatted result as an error, the call fails with
            // ErrorStrings[3].
            if (this.ComputeIsErr(result) == TRUEVALUESTR)
            {
                if (this.RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
                }
                else
                {
                    return this.ErrorStrings[3].ToString();
                }
            }
            return result;
        }
        #endregion
    }
}
