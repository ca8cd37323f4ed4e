/*
 * Implements a group of spreadsheet worksheet functions for the calculation engine: blank
 * counting, single- and multi-criteria conditional counting, covariance, an inverse binomial
 * search, the exponential and F distributions and the F inverse, the Fisher transform and its
 * inverse, linear forecasting, kurtosis and the k-th largest value. Most public Compute methods
 * take the raw argument text, split it with SplitArgsPreservingQuotedCommas, resolve references
 * and literals through GetValueFromArg or GetDoubleArray, and return the result as a string. Bad
 * input either throws an ArgumentException or returns a string from ErrorStrings or
 * FormulaErrorStrings, depending on the rethrow flag. The numeric work for CRITBINOM, FDIST and
 * FINV is done by the private helpers critbinom, fdensity, fdist and finv.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using System.Globalization;
namespace Syncfusion.Calculate
{
    /// <summary> CalcEngine - Calculation engine (can be used as a parser/evaluator). </summary>
    /// <remarks> This is the core component of the Formula Engine, providing common expression
    /// services by implementing functions like pow(), log(), abs(), etc. </remarks>
    public partial class CalcEngine : IDisposable
    {
        //[Syncfusion] 48314 - COUNTBLANK formula is not calculated in JS formulas - start
        /// <summary> Compute countblank. </summary>
        /// <param name="range"> The range. </param>
        /// <returns>
        /// The number of blank cells.
        /// </returns>
        public string ComputeCountblank(string range)
        {
            int countBlankValue = 0;          
            string value;
            // An empty quoted literal, two TIC characters with nothing between them, counts as
            // blank just like an empty string, so a cell holding "" is counted.
            string emptyVal = TIC + TIC;
            // The interior-formula flag is cleared before evaluating, the same reset that
            // ComputeCountIFFunctions performs.
            if (isIndexInteriorFormula)
            {
                isIndexInteriorFormula = false;
            }
            AdjustRangeArg(ref range);
            string[] args = this.SplitArgsPreservingQuotedCommas(range);
            // COUNTBLANK takes exactly one argument: empty text, or text that splits into more
            // than one part, is rejected, so the loop below runs once.
            if (string.IsNullOrEmpty(range) || args.Length > 1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[invalid_arguments]);
                }
                return FormulaErrorStrings[invalid_arguments];
            }
            foreach (var arg in args)
            {
                // A colon marks a range: every cell in it is resolved, and the cell is counted
                // when its value is empty or an empty quoted literal.
                if (arg.IndexOf(':') > -1)
                {
                    var cells = GetCellsFromArgs(arg);
                    for (int j = 0; j < cells.Length; j++)
                    {
                        try
                        {
                            value = GetValueFromArg(cells[j]);
                        }
                        catch (System.Exception)
                        {
                            // A failure while resolving any cell stops the whole count; the stored
                            // library exception is rethrown only when rethrowing is on and one
                            // exists, otherwise an error string is returned.
                            ExceptionThrown = true;//Exception thrown
                            if (rethrowLibraryComputationExceptions && LibraryComputationException != null)
                            {
                                throw LibraryComputationException;
                            }
                            return ErrorStrings[4].ToString();
                        }
                        if (value == string.Empty || value == emptyVal)
                        {
                            countBlankValue++;
                        }
                    }

                }
                else
                {
                    try
                    {
                        double tempResult;
                        // invalid arguments, return #VALUE!
                        if (!double.TryParse(arg, out tempResult) && !IsCellReference(arg))
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(ErrorStrings[5].ToString());
                            }
                            return ErrorStrings[5].ToString();
                        }
                        value = GetValueFromArg(arg);
                    }
                    catch (System.Exception)
                    {
                        ExceptionThrown = true;//Exception thrown
                        if (rethrowLibraryComputationExceptions && LibraryComputationException != null)
                        {
                            throw LibraryComputationException;
                        }
                        return ErrorStrings[4].ToString();
                    }
                    // A single argument that is not a cell reference never reaches the counter: a
                    // numeric or error value, a non-empty text and an empty quoted text each end
                    // in an error string.
                    if (!(IsCellReference(arg)))
                    {
                        double tempResult;
                        if (double.TryParse(value, out tempResult) || ErrorStrings.Contains(value))
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(FormulaErrorStrings[invalid_arguments].ToString());
                            }
                            return FormulaErrorStrings[invalid_arguments].ToString();
                        }
                        if (!(value.Replace(TIC, string.Empty).Equals(string.Empty)))
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                throw new ArgumentException(ErrorStrings[5].ToString());
                            }
                            return ErrorStrings[5].ToString();
                        }
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(FormulaErrorStrings[invalid_arguments].ToString());
                        }
                        return FormulaErrorStrings[invalid_arguments].ToString();
                    }
                    // For a single cell reference the result is "1" when the cell is blank and "0"
                    // otherwise.
                    if (value == string.Empty || value == emptyVal)
                    {
                        // all ok
                        countBlankValue++;
                    }
                }
            }
            return countBlankValue.ToString();
        }
        //[Syncfusion] 48314 - COUNTBLANK formula is not calculated in JS formulas - end
        /// <summary>
        /// Evaulate the COUNTIF function.
        /// </summary>
        /// <param name="argList">
        /// cell range, comparison criteria. 
        /// </param>
        /// <returns>
        /// The number of cells that match criteria.
        /// </returns>
        public String ComputeCountif(String argList)
        {
            // COUNTIF and COUNTIFS share one implementation; true selects COUNTIF rules, where
            // only a single range and criteria pair gets through the checks and every match in it
            // is counted.
            return this.ComputeCountIFFunctions(argList, true);
        }
        /// <summary> Compute count if functions. </summary>
        /// <param name="argList"> List of arguments. </param>
        /// <param name="isCountif"> True if this instance is countif. </param>
        /// <returns>
        /// The computed count if functions.
        /// </returns>
        private string ComputeCountIFFunctions(string argList, bool isCountif)
        {
            // Arguments alternate range, criteria, range, criteria; the loop below splits them
            // into two parallel lists, argsSection and criteriaSection.
            string[] args = this.SplitArgsPreservingQuotedCommas(argList);
            int numArgs = args.GetLength(0);
            double count = 0;
            string Output = string.Empty;
            if (isIndexInteriorFormula)
            {
                isIndexInteriorFormula = false;
            }
            bool isLastArgs = false;
            List<string> argsSection = new List<string>();
            List<string> criteriaSection = new List<string>();
            List<string> prevIntersectionCells = new List<string>();
            List<string> lastIntersectionCells = new List<string>();
            for (int intArgs = 0; intArgs < numArgs; intArgs++)
            {
                argsSection.Add(args[intArgs]);
                // The loop variable is advanced inside the body, so each pass consumes a pair. An
                // odd argument count leaves a range without criteria and gives the wrong-number
                // error; for example, five arguments form pairs (0,1) and (2,3), and index 4 has
                // no partner.
                intArgs = intArgs + 1;
                if (intArgs >= numArgs)
                {
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                    }
                    return FormulaErrorStrings[wrong_number_arguments];
                }
                criteriaSection.Add(args[intArgs]);
            }
            // Cells of the first range; every later range must resolve to the same number of cells
            // or an error string is returned.
            string[] prevCells = GetCellsFromArgs(argsSection[0]);

            if (numArgs < 2 && argsSection.Count == criteriaSection.Count && !isCountif)
            {
                return FormulaErrorStrings[wrong_number_arguments];
            }
            if (argsSection.Count != criteriaSection.Count)
            {
                return ErrorStrings[1].ToString();
            }
            // COUNTIF accepts a count of two or three here; because of the pairing above, only two
            // can reach this point.
            if ((numArgs != 2 && numArgs != 3) & isCountif)
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            // Each pass filters one range by one criterion. COUNTIFS narrows the matches pass by
            // pass through prevIntersectionCells and lastIntersectionCells, and only the pass
            // marked by isLastArgs adds to count.
            for (int numArgsSec = 0; numArgsSec < criteriaSection.Count; numArgsSec++)
            {
                // condition starts as 'e' and is handed to findCriteria by ref, which may replace
                // it along with the criterion text.
                char condition = 'e';
                string criteria = criteriaSection[numArgsSec];
                // A criterion that is not quoted and does not start with =, > or < is resolved
                // through GetValueFromArg first, so a criterion held in a cell is used by its
                // value.
                if (criteria[0] != TIC[0] && "=><".IndexOf(criteria[0]) == -1)
                {
                    criteria = GetValueFromArg(criteria);
                }
                // isLastArgs marks the pass whose matches are counted: every pass for COUNTIF, and
                // only the last pair for COUNTIFS.
                if ((numArgsSec == argsSection.Count - 1) && (!isCountif))
                {
                    isLastArgs = true;
                }
                if (isCountif)
                {
                    isLastArgs = true;
                }               
                // An empty COUNTIF criterion short-circuits to a count of zero.
                if (criteria.Length < 1 & isCountif)
                {
                    return "0";
                }
                
                
                //[Syncfusion : Different calc results -  Syncfusion countif returns null issue] - Start
                if(IsArrayFormula & isCountif) {
                    // In array-formula COUNTIF mode, the unresolved first criteria text, with one
                    // marker character removed, is parsed instead of the resolved value.
                    criteria = findCriteria((criteriaSection[0]).Replace("\u0092", string.Empty), ref condition);
                }
                else {
                    criteria = findCriteria(criteria, ref condition);
                }
                //[Syncfusion::Different calc results issue] - End
                string[] cells = GetCellsFromArgs(argsSection[numArgsSec]);
                // A range with a different cell count from the first range returns an error
                // string, so the ranges can be compared row by row.
                if (cells.GetLength(0) != prevCells.GetLength(0))
                {
                    return ErrorStrings[1].ToString();
                }
                // A first cell equal to ErrorStrings[5] is treated as a bad range and reported as
                // that error.
                if ((cells[0]).Equals(ErrorStrings[5]))
                {
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_index]);
                    }
                    return ErrorStrings[5].ToString();
                }
                int cnt = cells.GetLength(0);
                string value;
                double valueNumber = double.MinValue;
                // Numeric form of the criterion, parsed once per pair and passed to
                // CheckForCriteriaMatch with its flag; TryParse leaves valueNumber at 0 when the
                // text is not a number.
                bool isNumber = double.TryParse(criteria, out valueNumber);
                // In array-formula mode, a criterion containing a colon is handed whole to
                // ArrayParser. Its output is returned at once, so any remaining pairs are not
                // processed.
                if (IsArrayFormula && criteria.Contains(":"))
                {
                    Output = ArrayParser.ComputeCountIF(cells, condition, criteria, isNumber, valueNumber, this.computeFunctionLevel, cnt);
                    return Output;
                }
                string[] findargs = null;
                List<string> arg = new List<string>();
                // A criterion containing the argument separator is split into alternatives. Each
                // alternative is tested over all cells and the matches are added up, so a cell
                // that matches two alternatives is counted twice.
                if (criteria.Contains(ParseArgumentSeparator.ToString()))
                {
                    findargs = criteria.Split(ParseArgumentSeparator);
                }
                else
                {
                    arg.Add(criteria);
                    findargs = arg.ToArray();
                }
                foreach (string findarg in findargs)
                {
                criteria = findarg;//isArray splitting the criteria and mainting PAsS condition -start
                    for (int ictcells = 0; ictcells < cnt; ictcells++)
                    {
                        value = GetValueFromArg(cells[ictcells]);
                        //v.3.5.0.31 : COUNTIF function compare values were case sensitive.
                        bool checkMatch = CheckForCriteriaMatch(value.ToUpper(), condition, criteria.ToUpper(), isNumber, valueNumber);
                        if (checkMatch)
                        {
                            // Direct counting applies to COUNTIF and to a COUNTIFS call with a
                            // single pair, where no row intersection is needed.
                            if (((isCountif) && (isLastArgs)) || (isLastArgs && criteriaSection.Count == 1))
                            {
                                count = count + 1;
                            }
                            else if (prevIntersectionCells.Count > 0 && numArgsSec != 0)
                            {
                                // On later COUNTIFS passes, a matching cell survives only if a
                                // cell that matched the previous pair lies on the same row by
                                // RowIndex, and on the last pass each such row match adds one.
                                // Example: COUNTIFS(A1:A3,">1",B1:B3,"x") with A = 1,2,3 and B =
                                // x,y,x keeps A2 and A3 on the first pass; on the second, B1 has
                                // no partner in row 1 and B3 pairs with A3, giving 1.
                                int rowCnt = prevIntersectionCells.Count;
                                for (int prevrowICells = 0; prevrowICells < rowCnt; prevrowICells++)
                                {
                                    //Added null checks because of COUNTIFS Multiple argument issue.
                                    if (prevIntersectionCells[prevrowICells] != null)
                                    {
                                        if ((RowIndex((prevIntersectionCells[prevrowICells]).ToString()).Equals(RowIndex(cells[ictcells]))))
                                        {
                                            // it is true.now check the args values are in both are same
                                            lastIntersectionCells.Add(cells[ictcells]);
                                            if (isLastArgs)
                                            {
                                                count = count + 1;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // First-pass matches, and matches found when no earlier cell
                                // survived, are collected without a row check and without
                                // counting.
                                lastIntersectionCells.Add(cells[ictcells]);
                            }                            
                        }              
                    }                                     
                }                                                  
                // This pass's survivors become the reference set for the next pair, and a fresh
                // list collects the next pass's matches.
                prevIntersectionCells = lastIntersectionCells;
                lastIntersectionCells = new List<string>();
            }
            // The count is held as a double and returned in string form, for example "3".
            return count.ToString();
        }
        /// <summary> Evaulate the COUNTIFS function. </summary>
        /// <param name="argList"> cell range, comparison criteria. </param>
        /// <returns>
        /// The number of cells that match criteria.
        /// </returns>
        public String ComputeCOUNTIFS(String argList)
        {
            // false selects COUNTIFS rules: an even number of arguments forming range and criteria
            // pairs, intersected by row.
            return this.ComputeCountIFFunctions(argList, false);
        }
        /// <summary>
        /// Evaulate the COVAR function.
        /// </summary>
        /// <param name="range">
        /// The range.
        /// </param>
        /// <returns>
        /// Covariance of two data sets.
        /// </returns>
        public String ComputeCovar(String range)
        {
            string[] args = this.SplitArgsPreservingQuotedCommas(range);
            int numArgs = args.GetLength(0);
            // Exactly two data sets are required.
            if (numArgs != 2 || String.IsNullOrEmpty(range))
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            // The whole argument text is checked as range arguments; any error string found is
            // returned unchanged.
            String errorstring = this.FormulaErrorStringCheck(range, FormulaArgumentType.Range);
            if (ErrorStrings.Contains(errorstring))
            {
                return errorstring;
            }
            double[] values1 = this.GetDoubleArray(args[0]);
            double[] values2 = this.GetDoubleArray(args[1]);
            // Both sets must be non-empty and of equal length, because values are paired by
            // position.
            int num = values2.GetLength(0);
            if (num <= 0 || num != values1.GetLength(0))
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[0].ToString();
            }
            // Because && binds tighter than ||, a non-range argument that resolves to an empty
            // value is rejected even when the lengths agree.
            if (!IsRange(args[0]) && String.IsNullOrEmpty(GetValueFromArg(args[0])) ||
                !IsRange(args[1]) && String.IsNullOrEmpty(GetValueFromArg(args[1])))
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[1].ToString();
            }
            double mean2 = 0;
            double mean1 = 0;

            // Population covariance: the sum of products of deviations from each mean is divided
            // by num, not num - 1. Example: values1 = 1,2,3 and values2 = 2,4,6 have means 2 and
            // 4; the products are 2, 0 and 2, so the result is 4 / 3 ≈ 1.333.
            for (int n = 0; n < num; n++)
            {
                mean2 += values2[n];
                mean1 += values1[n];
            }
            mean2 = mean2 / num;
            mean1 = mean1 / num;
            //  covariance
            double covariance = 0;
            for (int n = 0; n < num; n++)
            {
                covariance += ((values2[n] - mean2) *
                    (values1[n] - mean1));
            }
            return (covariance / num).ToString();
        }
        /// <summary>
        /// Evaulate the CRITBINOM function.
        /// </summary>
        /// <param name="argList">
        /// The arg list.
        /// </param>
        /// <returns>
        /// Smallest value for which the cumulative binomial distribution
        /// is greater than or equal to a criterion value.
        /// </returns>
        public String ComputeCritbinom(String argList)
        {
            string[] args = this.SplitArgsPreservingQuotedCommas(argList);
            int numArgs = args.GetLength(0);
            // Takes trials, probability and criterion, in that order.
            if (numArgs != 3 || String.IsNullOrEmpty(argList))
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            String errorstring = this.FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorstring))
            {
                return errorstring;
            }
            double nTrials, p;
            double alpha = 0;
            int result = 0;
            bool isBoolean;
            for (int n = 0; n < numArgs; n++)
            {
                // Each argument is resolved and passed through StripTics. Empty values then become
                // "0", and TRUE or FALSE become "1" or "0" through Convert.ToInt16, so
                // CRITBINOM(TRUE, ...) runs with one trial.
                args[n] = this.GetValueFromArg(args[n]);
                args[n] = this.StripTics(args[n]);
            }
            args[0] = string.IsNullOrEmpty(args[0]) ? "0" : args[0];
            args[0] = Boolean.TryParse(args[0], out isBoolean) ? Convert.ToInt16(isBoolean).ToString() : args[0];
            args[1] = string.IsNullOrEmpty(args[1]) ? "0" : args[1];
            args[1] = Boolean.TryParse(args[1], out isBoolean) ? Convert.ToInt16(isBoolean).ToString() : args[1];
            args[2] = string.IsNullOrEmpty(args[2]) ? "0" : args[2];
            args[2] = Boolean.TryParse(args[2], out isBoolean) ? Convert.ToInt16(isBoolean).ToString() : args[2];
            // If any value fails to parse, no search is made; result stays 0 and "0" is returned.
            if (double.TryParse(args[0], NumberStyles.Any, CultureInfo.CurrentCulture, out nTrials) &&
                  double.TryParse(args[1], NumberStyles.Any, CultureInfo.CurrentCulture, out p) &&
                double.TryParse(args[2], NumberStyles.Any, CultureInfo.CurrentCulture, out alpha))
            {
                // p and alpha must lie strictly between 0 and 1. The trial count is truncated by
                // the int cast, so 10.9 trials become 10.
                if (p > 0 && p < 1 && alpha > 0 && alpha < 1)
                {
                    result = critbinom((int)nTrials, p, alpha);
                    // critbinom returns int.MaxValue when a binomdist value is NaN, and that
                    // sentinel becomes the overflow error string.
                    if (result == int.MaxValue)
                    {
                        return FormulaErrorStrings[calculation_overflow];
                    }
                }
                else
                {
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                    }
                    return ErrorStrings[4].ToString();
                }

            }
            return result.ToString();
        }
        /// <summary> Critbinom. </summary>
        /// <param name="nTrials"> The number trials. </param>
        /// <param name="p"> The probability of success on each trial. </param>
        /// <param name="alpha"> The criterion value. </param>
        /// <returns>
        /// An int.
        /// </returns>
        int critbinom(int nTrials, double p, double alpha)
        {
            // Searches the number of successes, starting at nTrials and moving by a shrinking
            // step. incr is recomputed as incr / 2 + 1 on each pass, so for nTrials = 10 the steps
            // are 6, 4, 3, 2, 2, and so on; from a start of at least 2 the step never falls below
            // 2.
            int trial = nTrials;
            int incr = nTrials;
            // result starts at 1, so the first pass always takes the downward branch and evaluates
            // trial - 1.
            double result = 1;
            double bd = 1;
            do
            {
                incr = (incr / 2) + 1;
                // While the value at trial is at least alpha, the search checks trial - 1. If that
                // value is positive and below alpha, trial is the answer; otherwise trial steps
                // down by incr.
                if (result >= alpha)
                {
                    bd = binomdist(nTrials, trial - 1, p);
                    if (double.IsNaN(bd))
                    {
                        return int.MaxValue;
                    }
                    else if (bd < alpha && bd > 0)
                    {
                        break;
                    }
                    trial -= incr;
                }
                else
                {
                    // Below alpha, the search checks trial + 1 and stops there once its value
                    // reaches alpha; otherwise trial steps up by incr.
                    bd = binomdist(nTrials, trial + 1, p);

                    if (bd >= alpha)
                    {
                        trial++;
                        break;
                    }
                    trial += incr;
                }
                result = binomdist(nTrials, trial, p);
            }
            while (trial < nTrials && trial > 0);
            return trial;
        }
        /// <summary>
        /// Evaulate the EXPONDIST function.
        /// </summary>
        /// <param name="argList">
        /// The arg list.
        /// </param>
        /// <returns>
        /// The exponential distribution.
        /// </returns>
        public String ComputeExpondist(String argList)
        {
            string[] args = this.SplitArgsPreservingQuotedCommas(argList);
            int numArgs = args.GetLength(0);
            if (numArgs != 3 || String.IsNullOrEmpty(argList))
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            String errorstring = this.FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorstring))
            {
                return errorstring;
            }
            double x, lambda;
            double cumulative = 0;
            double result = 0;
            // Each argument is resolved; empty becomes "0" and a boolean becomes 1 or 0, so TRUE
            // as the third argument selects the cumulative form.
            for (int n = 0; n < numArgs; n++)
            {
                args[n] = GetValueFromArg(args[n]);
                args[n] = string.IsNullOrEmpty(args[n]) ? "0" : args[n];
                bool tempIsBoolean;
                args[n] = Boolean.TryParse(GetValueFromArg(args[n]), out tempIsBoolean) ? Convert.ToInt16(tempIsBoolean).ToString() : args[n];
            }
            // If any value fails to parse, result stays 0 and "0" is returned.
            if (double.TryParse(args[0], NumberStyles.Any, CultureInfo.CurrentCulture, out x) &&
                double.TryParse(args[1], NumberStyles.Any, CultureInfo.CurrentCulture, out lambda) &&
                double.TryParse(args[2], NumberStyles.Any, CultureInfo.CurrentCulture, out cumulative))
            {
                // x must be non-negative and lambda strictly positive.
                if (x < 0 || lambda <= 0)
                {
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                    }
                    return ErrorStrings[4].ToString();
                }
                // cumulative equal to 0 gives the density lambda·e^(−lambda·x); any other number
                // gives the cumulative form 1 − e^(−lambda·x). Example: x = 1 and lambda = 2 give
                // about 0.2707 as a density and about 0.8647 cumulative.
                if (cumulative == 0)
                {
                    result = lambda * Math.Exp(-lambda * x);
                }
                else
                {
                    result = (1 - Math.Exp(-lambda * x));
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Evaulate the FDIST function.
        /// </summary>
        /// <param name="argList">
        /// The arg list.
        /// </param>
        /// <returns>
        /// F Probability Distribution.
        /// </returns>
        public String ComputeFdist(String argList)
        {
            string[] args = this.SplitArgsPreservingQuotedCommas(argList);
            int numArgs = args.GetLength(0);
            if (numArgs != 3 || String.IsNullOrEmpty(argList))
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            String errorstring = this.FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorstring))
            {
                return errorstring;
            }
            double x;
            double df1 = 0;
            double df2 = 0;
            double result = 0;

            bool isBoolean;
            // Each argument is resolved; empty becomes "0" and booleans become 1 or 0. A value
            // that fails TryParse below becomes 0, so unparsable degrees of freedom fail the range
            // check.
            string arg0Value = GetValueFromArg(args[0]);
            arg0Value = string.IsNullOrEmpty(arg0Value) ? "0" : arg0Value;
            arg0Value = Boolean.TryParse(arg0Value, out isBoolean) ? Convert.ToInt16(isBoolean).ToString() : arg0Value;
            string arg1Value = GetValueFromArg(args[1]);
            arg1Value = string.IsNullOrEmpty(arg1Value) ? "0" : arg1Value;
            arg1Value = Boolean.TryParse(arg1Value, out isBoolean) ? Convert.ToInt16(isBoolean).ToString() : arg1Value;
            string arg2Value = GetValueFromArg(args[2]);
            arg2Value = string.IsNullOrEmpty(arg2Value) ? "0" : arg2Value;
            arg2Value = Boolean.TryParse(arg2Value, out isBoolean) ? Convert.ToInt16(isBoolean).ToString() : arg2Value;
            double.TryParse(arg0Value, NumberStyles.Any, CultureInfo.CurrentCulture, out x);
            double.TryParse(arg1Value, NumberStyles.Any, CultureInfo.CurrentCulture, out df1);
            double.TryParse(arg2Value, NumberStyles.Any, CultureInfo.CurrentCulture, out df2);
            // x must be non-negative, and both degrees of freedom must be at least 1 and below
            // 10^10.
            if (x < 0 || df1 < 1 || df1 >= Math.Pow(10, 10) || df2 < 1 || df2 >= Math.Pow(10, 10))
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[4].ToString();
            }
            else
            {
                // z combines GammaLn terms into exp(GammaLn((df1+df2)/2) − GammaLn(df1/2) −
                // GammaLn(df2/2)) · (df1/df2)^(df1/2), the factor that fdensity's expression
                // leaves out. result is 1 minus z times the integral of fdensity from 0 to x.
                double z = Math.Exp(GammaLn((df1 + df2) / 2) - GammaLn(df1 / 2)
                    - GammaLn(df2 / 2) + (df1 / 2) * Math.Log((df1 / df2)));
                // The degrees of freedom are truncated to int for the integral but not for z, so
                // 2.5 is used as 2 in fdist and as 2.5 in z.
                result = 1 - z * fdist(x, (int)df1, (int)df2);
                // For x = 1 with df1 = df2 = 1, result is replaced by exp(GammaLn(1)) / 2 rounded
                // to two places. With df1 = 1, the integrand at 0 is Math.Pow(0, -0.5), which is
                // positive infinity.
                if (x == 1 && df1 == 1 && df2 == 1)
                {
                    result = Math.Round(Math.Exp(GammaLn((df1 + df2) / 2)) / 2, 2);
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// The F probability density function.
        /// </summary>
        /// <param name="x">
        /// A numerical value.
        /// </param>
        /// <param name="df1">
        /// Degree of freedom1.
        /// </param>
        /// <param name="df2">
        /// Degree of freedom2.
        /// </param>
        /// <returns>
        /// F probability density.
        /// </returns>
        private double fdensity(double x, int df1, int df2)
        {
            // Computes x^((df1−2)/2) / (1 + df1·x/df2)^((df1+df2)/2), with double division so an
            // odd sum keeps its half. Example: x = 1 and df1 = df2 = 2 give 1 / 2^2 = 0.25.
            return Math.Pow(x, (((double)df1 - 2) / 2)) /
                Math.Pow(1.0 + df1 * x / df2, ((df1 + df2) / 2d));
        }

        /// <summary>
        /// The F probability distribution.
        /// </summary>
        /// <param name="x">
        /// A numerical value.
        /// </param>
        /// <param name="df1">
        /// Degree of freedom1.
        /// </param>
        /// <param name="df2">
        /// Degree of freedom2.
        /// </param>
        /// <returns>
        /// F probability distribution.
        /// </returns>
        private double fdist(double x, int df1, int df2)
        {
            // Composite Simpson's rule on [0, x], starting with 32 intervals; sections must stay
            // even for the 1, 4, 2, ..., 4, 1 weights to apply.
            int sections = 32;       // Arbitrary value, could be anything even
            double lower = 0;
            double upper = x;
            double step = (upper - lower) / sections;
            double change = step / 3;

            // previous holds the two end-point values, add4 holds the odd interior points weighted
            // 4, and add2 the even interior points weighted 2. The estimate is step / 3 times
            // their sum.
            double previous = fdensity(lower, df1, df2) + fdensity(upper, df1, df2);
            double add4 = 0;
            for (int n = 1; n < sections; n = n + 2)
            {
                add4 = add4 + 4 * fdensity((lower + n * step), df1, df2);
            }

            double add2 = 0;
            for (int n = 2; n < sections; n = n + 2)
            {
                add2 = add2 + 2 * fdensity((lower + n * step), df1, df2);
            }
            double current = change * (previous + add2 + add4);
            double diff = current;
            double epsilon = 0.0000001;
            int num;
            // Refinement: up to 10 doublings, reaching at most 32·2^10 = 32768 intervals. The old
            // odd points become new even points, so add2 absorbs add4 / 2 and only the new odd
            // points need evaluating.
            for (num = 0; num < 10; num++)
            {
                sections = sections * 2;
                add2 = add2 + add4 / 2;
                add4 = 0;
                step = (upper - lower) / sections;
                // Every n is visited, but fdensity is called only for the odd ones.
                for (int n = 0; n < sections; n++)
                {
                    if (n % 2 == 1)
                    {
                        double wert = fdensity((lower + (step * n)), df1, df2);
                        add4 = add4 + wert;
                    }
                }
                add4 = 4 * add4;
                change = step / 3;
                current = change * (previous + add2 + add4);
                // Stops once the relative change from the previous estimate is below 1e-7;
                // otherwise the loop runs to its limit and the last estimate is returned.
                if (Math.Abs((current - diff) / diff) < epsilon)
                {
                    break;
                }
                diff = current;
            }
            return current;
        }

        /// <summary>
        /// Evaulate the FINV function.
        /// </summary>
        /// <param name="p">
        /// probability.
        /// </param>
        /// <param name="df1">
        /// degree of freedom1.
        /// </param>
        /// <param name="df2">
        /// degree of freedom2.
        /// </param>
        /// <returns>
        /// F probability distribution.
        /// </returns>
        private double finv(double p, int df1, int df2)
        {
            // gammalnx is the same factor z as in ComputeFdist, computed with double division. It
            // is the first guess for x and, multiplied by fdist, turns the integral into a
            // probability.
            double gammalnx = Math.Exp(GammaLn((df1 + df2) / 2d) - GammaLn(df1 / 2d)
                - GammaLn(df2 / 2d) + (df1 / 2d) * Math.Log((df1 / (double)df2)));
            double fstart = gammalnx;
            double fdif = fstart / 2;
            double current = 0;
            double epsilon = 0.0000001;
            double big = 1000;
            int i = 100;
            int maxdivide = 3;
            int calcs = 0;
            // limit caps upward moves and is reset to half of fstart whenever fstart is scaled
            // down.
            double limit = gammalnx / 2;
            // A starting point above 1000 is scaled down repeatedly. When fstart prints in
            // exponent form, the exponent is read from the text after the last sign: 1.5E+20 gives
            // 20, so fstart is divided by 2^20 and then by 2. Otherwise it is divided by 2^2 and
            // then by 2, which is 8 in all.
            while (fstart > big)
            {
                double zahl = 2;
                if (System.Text.RegularExpressions.Regex.IsMatch(fstart.ToString(), @"[0-9.]+E[-+][0-9]+"))
                {
                    string[] m = fstart.ToString().Split('+', '-');
                    zahl = double.Parse(m[m.Length - 1]);
                }

                fstart = fstart / Math.Pow(2, zahl);
                fstart = fstart / 2;
                limit = fstart / 2;
            }
            // Up to three rounds, each halving fstart and running up to 100 adjustment steps. A
            // round that breaks out early leaves i below 100 and ends the search.
            while (i == 100 && maxdivide > 0)
            {
                maxdivide = maxdivide - 1;
                fstart = fstart / 2;
                fdif = fstart / 2;
                i = 0;
                for (i = 0; i < 100; i++)
                {
                    calcs = calcs + 1;
                    // current is the right-tail probability at fstart, 1 − gammalnx times the
                    // integral. The search stops when current is within a relative 1e-7 of p.
                    current = (1 - gammalnx * fdist(fstart, df1, df2));
                    if (Math.Abs(((current - p) / p)) < epsilon) break;
                    // A tail at or below p means fstart is too large. The step fdif is halved,
                    // kept from pushing fstart below zero, and subtracted; once the step falls
                    // below epsilon, fstart and fdif are halved again.
                    if (!(current > p))
                    {
                        fdif = fdif / 2;
                        if ((fstart - fdif) < 0) fdif = (fstart / 2);
                        fstart = fstart - fdif;
                        if (fdif < epsilon)
                        {
                            fstart = fstart / 2;
                            fdif = fstart / 2;
                        }
                    }
                    else
                    {
                        // A tail above p means fstart is too small, so it moves up by fdif.
                        // Passing limit sets fstart to fdif and halves the step.
                        fstart = fstart + fdif;
                        if (fstart > limit)
                        {
                            fstart = fdif * 2;
                            fstart = fstart / 2;
                            fdif = fstart / 2;
                        }
                    }

                }
            }
            // If every round used all 100 steps without meeting the tolerance, −1 is returned;
            // ComputeFinv turns any result at or below 0 into "0".
            if (i == 100)
            {
                fstart = -1;
            }
            return fstart;
        }
        
        //[Syncfusion::Different calc results - FINV function returns nonzero for all values] - End
        /// <summary>
        /// Evaulate the FINV function.
        /// </summary>
        /// <param name="argList">
        /// The arg list.
        /// </param>
        /// <returns>
        /// Right-tailed inverse of the F probability distribution.
        /// </returns>
        public String ComputeFinv(String argList)
        {
            string[] args = this.SplitArgsPreservingQuotedCommas(argList);
            int numArgs = args.GetLength(0);
            if (numArgs != 3 || String.IsNullOrEmpty(argList))
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            String errorstring = this.FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorstring))
            {
                return errorstring;
            }
            
            double p, df1, df2;
            double result = 0;
            bool isBoolean;
            for (int n = 0; n < numArgs; n++)
            {
                // Arguments are resolved; empty values then become "0" and booleans become 1 or 0.
                args[n] = this.GetValueFromArg(args[n]);
            }
            args[0] = string.IsNullOrEmpty(args[0]) ? "0" : args[0];
            args[0] = Boolean.TryParse(args[0], out isBoolean) ? Convert.ToInt16(isBoolean).ToString() : args[0];
            args[1] = string.IsNullOrEmpty(args[1]) ? "0" : args[1];
            args[1] = Boolean.TryParse(args[1], out isBoolean) ? Convert.ToInt16(isBoolean).ToString() : args[1];
            args[2] = string.IsNullOrEmpty(args[2]) ? "0" : args[2];
            args[2] = Boolean.TryParse(args[2], out isBoolean) ? Convert.ToInt16(isBoolean).ToString() : args[2];
            if (double.TryParse(args[0], NumberStyles.Any, CultureInfo.CurrentCulture, out p) &&
                double.TryParse(args[1], NumberStyles.Any, CultureInfo.CurrentCulture, out df1) &&
                double.TryParse(args[2], NumberStyles.Any, CultureInfo.CurrentCulture, out df2))
            {
                // p must lie in [0, 1] and both degrees of freedom must be at least 1; the degrees
                // of freedom are truncated to int before the search.
                if (p < 0 || p >1|| df1 < 1 || df2 < 1)
                {
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_arg_value]);
                    }
                    return ErrorStrings[4].ToString();
                } else
                {
                    result = finv(p, (int)df1, (int)df2);
                }
            }
            // A parse failure leaves result at 0, and the −1 sentinel from finv is also at or
            // below 0, so both return "0".
            if(result <= 0)
            {
                return "0";
            }
            return result.ToString();
        }
        /// <summary>
        /// The Fisher transformation at x.
        /// </summary>
        /// <param name="argList">
        /// The args list.
        /// </param>
        /// <returns>
        /// The Fisher transformation at x.
        /// </returns>
        public String ComputeFisher(String argList)
        {
            string[] args = this.SplitArgsPreservingQuotedCommas(argList);
            int numArgs = args.GetLength(0);
            // Exactly one argument is required; the wrong-count error is returned as a string even
            // when rethrowing is on.
            if (numArgs != 1 || String.IsNullOrEmpty(argList))
            {
                return FormulaErrorStrings[wrong_number_arguments];
            }
            String errorstring = this.FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorstring))
            {
                return errorstring;
            }
            double x = 0;
            double result = 0;
            string arg0Value = GetValueFromArg(args[0]);
            // x must parse and lie strictly inside (−1, 1), since either end makes the logarithm
            // infinite. Example: x = 0.5 gives 0.5·ln(3) ≈ 0.5493.
            if (double.TryParse(arg0Value, NumberStyles.Any, CultureInfo.CurrentCulture, out x) &&
                x > -1 && x < 1)
            {
                result = 0.5 * Math.Log((1 + x) / (1 - x));
            }
            else
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[4].ToString();
            }
            return result.ToString();
        }
        /// <summary>
        /// The inverse of the Fisher transformation at x.
        /// </summary>
        /// <param name="argList">
        /// The args list.
        /// </param>
        /// <returns>
        /// The inverse of the Fisher transformation at x.
        /// </returns>
        public String ComputeFisherinv(String argList)
        {
            string[] args = this.SplitArgsPreservingQuotedCommas(argList);
            int numArgs = args.GetLength(0);
            if (numArgs != 1 || String.IsNullOrEmpty(argList))
            {
                return FormulaErrorStrings[wrong_number_arguments];
            }
            String errorstring = this.FormulaErrorStringCheck(argList, FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorstring))
            {
                return errorstring;
            }
            double x = 0;
            double result = 0;
            string arg0Value = GetValueFromArg(args[0]);
            // Computes (e^(2x) − 1) / (e^(2x) + 1), which is tanh(x); x = 0.5493 gives about 0.5,
            // undoing FISHER. Text that does not parse returns "0".
            if (double.TryParse(arg0Value, NumberStyles.Any, CultureInfo.CurrentCulture, out x))
            {
                double z = Math.Exp(2 * x);
                result = (z - 1) / (z + 1);
            }
            return result.ToString();
        }

        /// <summary>
        /// Evaulate the FORECAST function.
        /// </summary>
        /// <param name="range">
        /// The range.
        /// </param>
        /// <returns>
        /// A double value.
        /// </returns>
        public String ComputeForecast(String range)
        {
            string[] args = this.SplitArgsPreservingQuotedCommas(range);
            int numArgs = args.GetLength(0);
            if (numArgs != 3 || String.IsNullOrEmpty(range))
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            // Only the x argument is checked as a number; the two known-value arguments are
            // checked as ranges.
            String errorstring = this.FormulaErrorStringCheck(args[0], FormulaArgumentType.Numbers);
            if (ErrorStrings.Contains(errorstring))
            {
                return errorstring;
            }

            for (int n = 1; n <= 2; n++)
            {
                string errorstring1 = this.FormulaErrorStringCheck(args[n], FormulaArgumentType.Range);
                if (ErrorStrings.Contains(errorstring1))
                {
                    return errorstring1;
                }
            }

            bool isBoolean;
            // Because && binds tighter than ||, the error is raised when known_y is a non-range
            // that resolves empty or is literal boolean text, when known_x is a non-range that
            // resolves empty, or when x is a non-range literal boolean.
            if (!IsRange(args[1]) && (string.IsNullOrEmpty(GetValueFromArg(args[1])) || Boolean.TryParse(args[1], out isBoolean)) ||
                (!IsRange(args[2]) && string.IsNullOrEmpty(GetValueFromArg(args[2])) || !IsRange(args[0]) && Boolean.TryParse(args[0], out isBoolean)))
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[1].ToString();
            }

            String strX = this.GetValueFromArg(args[0]);
            strX = string.IsNullOrEmpty(strX) ? "0" : strX;
            // An empty x has already become "0", and text that fails to parse also leaves x at 0
            // because the TryParse result is ignored.
            double.TryParse(strX, NumberStyles.Any, CultureInfo.CurrentCulture, out double x);
            double[] knownYs = this.GetDoubleArray(args[1]);
            double[] knownXs = this.GetDoubleArray(args[2]);
            int num = knownXs.GetLength(0);
            // Both known sets must be non-empty and of equal length, because values are paired by
            // position.
            if (num <= 0 || num != knownYs.GetLength(0))
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[0].ToString();
            }
            double meanX = 0, meanY = 0;
            int xcount = num;
            // Pairs where either value is NaN are left out of both means and both sums.
            // double.Equals treats NaN as equal to NaN, so the test finds them, and xcount ends as
            // the number of pairs kept.
            for (int n = 0; n < num; n++)
            {
                if (knownXs[n].Equals(Double.NaN) || knownYs[n].Equals(Double.NaN))
                {
                    xcount = xcount - 1;
                    continue;
                }
                meanX += knownXs[n];
                meanY += knownYs[n];
            }

            meanX /= xcount;
            meanY /= xcount;

            double slope_num = 0;
            double slope_den = 0;

            // Least squares over the kept pairs: slope = Σ(x − meanX)(y − meanY) / Σ(x − meanX)^2.
            for (int n = 0; n < num; n++)
            {
                if (!knownXs[n].Equals(Double.NaN) && !knownYs[n].Equals(Double.NaN))
                {
                    double xdif = knownXs[n] - meanX;
                    slope_num += xdif * (knownYs[n] - meanY);
                    slope_den += xdif * xdif;
                }

            }
            double slope = slope_num / slope_den;
            // When all kept x values are equal, the denominator is 0 and the slope is not finite;
            // if ComputeIsErr reports the slope's text as an error, an error string is returned.
            if (ComputeIsErr(slope.ToString()) == TRUEVALUESTR)
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[3].ToString();
            }
            // Example: known_x = 1,2,3, known_y = 2,4,6 and x = 4 give means 2 and 4, slope 4 / 2
            // = 2, intercept 0 and a forecast of 8.
            double intercept = meanY - slope * meanX;
            return (intercept + slope * x).ToString();
        }
        /// <summary>
        /// Computes the variance.
        /// </summary>
        /// <param name="x">
        /// The number array.
        /// </param>
        /// <returns>
        /// Variance of the matrix.
        /// </returns>
        private double var(double[] x)
        {
            // Sample variance: the squared deviations are divided by length − 1. Example: 2, 4, 6
            // have mean 4 and squared deviations summing to 8, giving a variance of 4. A single
            // value gives 0 / 0, which is NaN in double arithmetic.
            double mean = 0;
            int length = x.GetLength(0);
            for (int i = 0; i < length; i++)
            {
                mean += x[i];
            }
            mean /= length;
            double variance = 0;
            for (int i = 0; i < length; i++)
            {
                double dif = x[i] - mean;
                variance += dif * dif;
            }
            return (variance / (length - 1));
        }
        /// <summary>
        /// Evaulate the KURT function.
        /// </summary>
        /// <param name="range">
        /// The range.
        /// </param>
        /// <returns>
        /// Kurtosis of a data set.
        /// </returns>
        public String ComputeKurt(String range)
        {
            // Text without an argument separator is passed through AdjustRangeArg first; a list
            // goes to GetDoubleArray as it stands.
            if (!range.Contains(ParseArgumentSeparator.ToString()))
            {
                AdjustRangeArg(ref range);
            }
            double[] y = this.GetDoubleArray(range);
            int N = y.GetLength(0);
            // An empty data set returns the wrong-count error string without throwing.
            if (N < 1)
            {
                return FormulaErrorStrings[wrong_number_arguments];
            }
            double mean = 0;
            for (int j = 0; j < N; j++)
            {
                mean += y[j];
            }
            mean /= N;
            double output = 0;
            double sum = mean;
            int length = N;
            double runningSum = 0;
            double n1 = length;
            for (int j = 1; j <= length; j++)
            {
                runningSum += Math.Pow(y[j - 1] - sum, 2);
            }
            double kurt1 = 0;
            // se is the sample standard deviation, with divisor n − 1. Each value is standardised
            // by it, and the fourth powers are summed into kurt1.
            double se = Math.Sqrt(runningSum / (n1 - 1));
            foreach (double myDouble in y)
            {
                double z = (myDouble - sum) / se;
                kurt1 += Math.Pow(z, 4);
            }
            // Sample excess kurtosis: n(n+1) / ((n−1)(n−2)(n−3)) times the sum, minus 3(n−1)^2 /
            // ((n−2)(n−3)). Example: 1,2,3,4 have mean 2.5, se ≈ 1.291 and fourth powers summing
            // to 3.69; adj = 20/6 and add = 13.5, so the result is 12.3 − 13.5 = −1.2.
            double adj = n1 * (n1 + 1) / ((n1 - 1) * (n1 - 2) * (n1 - 3));
            double add = 3 * Math.Pow(n1 - 1, 2) / ((n1 - 2) * (n1 - 3));
            output = adj * kurt1 - add;
            return (output).ToString();
        }
        /// <summary> Evaulate the LARGE function. </summary>
        /// <param name="range"> The range. </param>
        /// <returns>
        /// The largest value.
        /// </returns>
        public String ComputeLarge(String range)
        {
            string[] args = null;
            string[] parameters = new string[2];
            bool isInterior = false;
            double nthArg;
            // Without a colon or leading quote, the argument list is rebuilt into two parameters.
            // Every cell reference is joined with the separator into parameters[0], with no
            // trailing separator after the one just before the last argument, and the last text
            // that parses as a number becomes parameters[1]. isInterior then skips the
            // empty-or-boolean check below.
            if (!range.Contains(":") && !range.StartsWith(TIC))
            {
                args = this.SplitArgsPreservingQuotedCommas(range);
                for (int i = 0; i < args.Length; i++)
                {
                    if (IsCellReference(args[i]))
                    {
                        if (i == (args.Length - 2))
                        {
                            parameters[0] += args[i];
                        }
                        else
                        {
                            parameters[0] += args[i] + parseArgumentSeparator;
                        }
                    }
                    if (double.TryParse(args[i], out nthArg))
                    {
                        parameters[1] = args[i];
                    }
                }
                args = parameters;
                isInterior = true;
            }
            else
            {
                args = this.SplitArgsPreservingQuotedCommas(range);
            }
            int numArgs = args.GetLength(0);
            // LARGE needs exactly the array and k; any other count, or empty text, returns or
            // throws the wrong-count error.
            if (numArgs != 2 || String.IsNullOrEmpty(range))
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return FormulaErrorStrings[wrong_number_arguments];
            }
            String errorstring = this.FormulaErrorStringCheck(args[0], FormulaArgumentType.Range);
            if (ErrorStrings.Contains(errorstring))
            {
                return errorstring;
            }
            String errorstring1 = this.FormulaErrorStringCheck(args[1], FormulaArgumentType.Range);
            if (ErrorStrings.Contains(errorstring1))
            {
                return errorstring1;
            }
            //If range contains reference, applying value from arg function
            if (args[1].Contains("n"))
            {
                args[1] = GetValueFromArg(args[1]);
            }
            // When k is not a plain number and the list was not rebuilt above, an empty or boolean
            // array or k value is rejected.
            if (!double.TryParse(args[1], out double val) && !isInterior)
            {
                if (string.IsNullOrEmpty(GetValueFromArg(args[0])) || string.IsNullOrEmpty(GetValueFromArg(args[1])) ||
                    Boolean.TryParse(GetValueFromArg(args[0]), out bool isBoolean) || Boolean.TryParse(GetValueFromArg(args[1]), out bool isBoolean1))
                {
                    if (rethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                    }
                    return ErrorStrings[4].ToString();

                }
            }
            String strK = this.GetValueFromArg(args[1]);
            double temp;
            // k must parse under NumberStyles.Integer, so "2.5" is rejected rather than truncated.
            if (!double.TryParse(strK, NumberStyles.Integer, CultureInfo.CurrentCulture, out temp))
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[1].ToString();
            }
            int k = (int)temp;
            double[] numbers = this.GetDoubleArray(args[0]);
            int length = numbers.GetLength(0);
            //Sort the given double array using the sort method.
            System.Array.Sort(numbers);
            // After the ascending sort, the k-th largest value sits at index length − k. The
            // bounds tests short-circuit before indexing, so an empty array or a k outside
            // 1..length returns an error. Array.Sort places NaN first, so a NaN at that index
            // means k reached past the numeric values. Example: 3, 9, 1, 7 with k = 2 sorts to 1,
            // 3, 7, 9 and returns 7.
            if (k < 1 || k > length || numbers[length - k].Equals(Double.NaN))
            {
                if (rethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                }
                return ErrorStrings[4].ToString();
            }
            //Return the nth largest value of the array.
            return numbers[length - k].ToString();
        }
    }
}
