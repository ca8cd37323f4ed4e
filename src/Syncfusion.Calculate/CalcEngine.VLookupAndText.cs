/*
 * Implements spreadsheet lookup and text functions for the formula engine. Each public Compute
 * method takes the raw argument text of one call, splits it with SplitArgsPreservingQuotedCommas
 * and resolves each argument through GetValueFromArg. It returns the result as a string, wraps
 * text in TIC characters, and returns error strings instead of throwing unless
 * RethrowLibraryComputationExceptions is set. The vertical lookup scans the first column of a
 * range row by row; with caching on, it keeps per-range value lists and a value-to-row dictionary
 * in the instance field lookupTables so later calls over the same range can skip the scan. Text
 * functions shift their counts around a leading and trailing TIC so they apply to the content
 * only, and the indirect function turns text into a reference or hands the range itself back to an
 * enclosing function.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using Syncfusion.XlsIO.Implementation;

namespace Syncfusion.Calculate
{
    /// <summary>
    /// Class to perform calculations based on a string arguments expression.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    public partial class CalcEngine : IDisposable
    {
        #region Public methods

        /// <summary>
        /// Returns the value of Cell from the Cell Array based on the match found within.
        /// </summary>
        /// <param name="range">Comma seperated Arguments.</param>
        /// <returns></returns>       
        public string ComputeVLookUp(string range)
        {
            // Both switches are read once per call. With caching on, lookupTables is created
            // lazily here and is then shared by every later lookup on this engine instance.
            bool enableVlookUpCaching = IsVLookupCachingEnabled();
            bool enableOptimizedMatches = IsOptimizedMatchesEnabled();
            if (enableVlookUpCaching && lookupTables == null)
            {
                lookupTables = new Dictionary<string, LookUps>();
            }

            // Arguments are the lookup value, the table range, the column index and an optional
            // range-lookup flag. Callers must supply at least three, since args[0] through args[2]
            // are read without a count check.
            string[] args = SplitArgsPreservingQuotedCommas(range);            
           
            string find = GetValueFromArg(args[0]);
            double value = 0;
            // treatAsNumber decides whether the lookup value keeps its form. Text loses its TIC
            // and is upper-cased so it compares case-insensitively with the upper-cased cell text
            // read below; for example, a quoted abc becomes ABC.
            bool treatAsNumber = Double.TryParse(find.Replace(TIC, string.Empty), NumberStyles.Any, null, out value);
            find = treatAsNumber ? find : find.Replace(TIC, string.Empty).ToUpper();
            DateTime dateTime;
            double doubleValue;
            // A non-numeric value that parses as a date is replaced by its serial date number, so
            // a date given as text matches cells holding serials. The same conversion is applied
            // to each scanned cell further down.
            if (find != null && !double.TryParse(find.Replace(TIC, string.Empty), out doubleValue) && DateTime.TryParse(find, out dateTime))
                find = GetSerialDateTimeFromDate(dateTime).ToString();
            // beginCell keeps the range text with quotes removed, and a "#REF!" range is returned
            // unchanged.
            string beginCell = args[1].Replace("\"", string.Empty);
            if (beginCell == "#REF!") { return beginCell; }
            string value1 = GetValueFromArg(args[2]).Replace("\"", string.Empty);
            double index = 0;
            // A logical column index is converted through ComputeN. Any other non-numeric index,
            // or "NaN", gives "#N/A", and an index below 1 returns ErrorStrings[1].
            if (ComputeIsLogical(value1).Equals(TRUEVALUESTR)) { index = double.Parse(ComputeN(value1)); }
            else
            if (!double.TryParse(value1, NumberStyles.Any, null, out index) || value1 == "NaN")
                return "#N/A";

            if (index < 1)
                return ErrorStrings[1].ToString();

            // The column index is truncated, so 2.9 selects the second column. It is saved here
            // because index is overwritten below by the numericFind parse and afterwards holds the
            // numeric lookup value.
            int indexInt = (int)index;
            bool sorted = true;
            bool isVLookup = true;
            bool isExactMatch = false;
            // With a fourth argument, isVLookup and sorted both follow it: TRUE or 1 means an
            // approximate, sorted lookup and anything else an exact one. Without it the lookup
            // stays approximate, and FindExactMatch pre-checks the range for the value.
            if (args.GetLength(0) == 4)
            {
                var val = GetValueFromArg(args[3]) == TRUEVALUESTR || GetValueFromArg(args[3].Replace(TIC, string.Empty)) == "1";
                isVLookup = val;
                sorted = val;
            }
            else
            {
                isExactMatch = FindExactMatch(args[1], find);
            }

            //numericFind = true if the value to find in the table is a number.
            bool numericFind = Double.TryParse(find.Replace(TIC, string.Empty), NumberStyles.Any, null, out index);

            // A single-cell reference is widened to "A1:A1" so the start and end halves are parsed
            // the same way.
            int colon_index = beginCell.IndexOf(":");
            if (colon_index == -1)
            {
                beginCell = beginCell + ":" + beginCell;
                colon_index = beginCell.IndexOf(":");
            }

            // A '!' in the start half marks a sheet token, and the table's sheet is then resolved
            // into extWorksheet instead of using grid.
            int sheetTokenIndex = beginCell.Substring(0, colon_index).LastIndexOf('!');

            GridSheetFamilyItem sfItem = GetSheetFamilyItem(grid);
            ICalcData extWorksheet = null;
            if (sheetTokenIndex > -1)
            {
                // A reference containing '!', '[' and ']' first raises QueryExternalWorksheet. If
                // the handler supplies a sheet, it is registered in this sheet family and used;
                // otherwise the sheet is looked up by its token.
                if (beginCell.Contains("!") && beginCell.Contains("[") && beginCell.Contains("]"))
                {
                    QueryExternalWorksheetEventArgs e = new QueryExternalWorksheetEventArgs(beginCell);
                    QueryExternalWorksheet(this, e);
                    if (e.IsWorksheetUpdated)
                    {
                        RegisterGridAsSheet(e.worksheetName, e.worksheet, sheetFamilyID);
                        extWorksheet = e.worksheet;
                    }
                    else
                    {
                        extWorksheet = (ICalcData)sfItem.TokenToParentObject[beginCell.Substring(0, sheetTokenIndex + 1)];
                    }
                }
                else if (sfItem.TokenToParentObject != null)
                {
                    // The cast uses 'as', so a token mapped to an object that is not ICalcData
                    // leaves extWorksheet null and the lookup reads from grid.
                    extWorksheet = sfItem.TokenToParentObject[beginCell.Substring(0, sheetTokenIndex + 1)] as ICalcData;
                }
            }
            // A part the reference leaves out comes back as -1. For sheet data, it is filled in
            // below from the target sheet's used bounds.
            int beginRow = RowIndex(beginCell.Substring(0, colon_index));
            int endRow = RowIndex(beginCell.Substring(colon_index + 1));
            int beginColumn = ColIndex(beginCell.Substring(0, colon_index));
            int endColumn = ColIndex(beginCell.Substring(colon_index + 1));

            if (grid is ISheetData || extWorksheet is ISheetData)
            {
                // A reference where only one end lacks a row is inconsistent and returns
                // ErrorStrings[5].
                if (beginRow.Equals(-1) != endRow.Equals(-1))
                {
                    return ErrorStrings[5].ToString();
                }
                // Missing bounds take the first or last used row and column of the target sheet.
                // An ExternWorksheetImpl supplies them through its properties and other sheets
                // through the ISheetData getters; grids that are not ISheetData keep -1.
                if (beginRow == -1)
                {
                    if (extWorksheet != null)
                    {
                        if (extWorksheet is Syncfusion.XlsIO.Implementation.ExternWorksheetImpl)
                            beginRow = ((extWorksheet as Syncfusion.XlsIO.Implementation.ExternWorksheetImpl)).FirstRow;
                        else beginRow = ((ISheetData)extWorksheet).GetFirstRow();
                    }
                    else { beginRow = ((ISheetData)grid).GetFirstRow(); }
                }
                if (beginColumn == -1)
                {
                    if (extWorksheet != null)
                    {
                        if (extWorksheet is Syncfusion.XlsIO.Implementation.ExternWorksheetImpl)
                            beginColumn = ((extWorksheet as Syncfusion.XlsIO.Implementation.ExternWorksheetImpl)).FirstColumn;
                        else beginColumn = ((ISheetData)extWorksheet).GetFirstColumn();
                    }
                    else
                    {
                        beginColumn = ((ISheetData)grid).GetFirstColumn();
                    }
                }
                if (endRow == -1)
                {
                    if (extWorksheet != null)
                    {
                        if (extWorksheet is Syncfusion.XlsIO.Implementation.ExternWorksheetImpl)
                            endRow = ((extWorksheet as Syncfusion.XlsIO.Implementation.ExternWorksheetImpl)).LastRow;
                        else 
                            endRow = ((ISheetData)extWorksheet).GetLastRow();
                    }
                    else { endRow = ((ISheetData)grid).GetLastRow(); }
                }
                if (endColumn == -1)
                {
                    if (extWorksheet != null)
                    {
                        if (extWorksheet is Syncfusion.XlsIO.Implementation.ExternWorksheetImpl)
                            endColumn = ((extWorksheet as Syncfusion.XlsIO.Implementation.ExternWorksheetImpl)).LastColumn;
                        else
                            endColumn = ((ISheetData)extWorksheet).GetLastColumn();
                    }
                    else { endColumn = ((ISheetData)grid).GetLastColumn(); }
                }
            }

            // callAPI true means cell values are read from the sheet rather than the cached list.
            // It becomes false after the first counted hit, which lets the scan stop at the next
            // qualifying row.
            bool callAPI = true;
            string lookupKey = string.Empty;
            List<string> linearLookupEntries = null;
            Dictionary<string, int> matchLookupEntries = null;

            if (enableVlookUpCaching)
            {
                // The cache key combines the first column, the row bounds and the target sheet's
                // hash code. Lookups over the same first column and rows therefore share one entry
                // even when their end column or column index differ; for example, column 2, rows 1
                // to 10 on a sheet hashing to 77 gives "2_1_10_77".
                lookupKey = string.Format("{0}_{1}_{2}_{3}", beginColumn, beginRow, endRow, grid.GetHashCode());
                if (extWorksheet != null)
                    lookupKey = string.Format("{0}_{1}_{2}_{3}", beginColumn, beginRow, endRow, extWorksheet.GetHashCode());

                // A new entry starts with empty lists. The dictionary is only created when
                // optimized matches are on, so matchLookupEntries stays null otherwise.
                if (!lookupTables.ContainsKey(lookupKey))
                {
                    if (enableOptimizedMatches)
                    {
                        LookUps lookups = new LookUps();
                        lookups.LinearLookUpList = new List<string>();
                        lookups.MatchLookUpList = new Dictionary<string, int>();
                        lookupTables.Add(lookupKey, lookups);
                    }
                    else
                    {
                        LookUps lookups = new LookUps();
                        lookups.LinearLookUpList = new List<string>();
                        lookupTables.Add(lookupKey, lookups);
                    }
                    callAPI = true;
                }
                linearLookupEntries = lookupTables[lookupKey].LinearLookUpList;
                if (enableOptimizedMatches)
                {
                    matchLookupEntries = lookupTables[lookupKey].MatchLookUpList;
                }
            }
            // rowIndex starts at the first row. While isMatching stays true, each scanned row
            // becomes the candidate, which gives the last row not past the lookup value on sorted
            // data.
            string output = string.Empty;
            int rowIndex = beginRow;
            int numberOfcellsFound = 0;           
            string current = string.Empty;
            double cell = 0;
            bool isMatching = true;

            // Collects the distinct scanned values so the check after the loop can tell whether
            // any number lies at or below the lookup value.
            List<string> possibleApproximateMatches = new List<string>();

            // Fast path: when the dictionary already maps the lookup value to a row, that row is
            // used and no cells are scanned.
            if (enableOptimizedMatches && enableVlookUpCaching && matchLookupEntries.Count>0 && matchLookupEntries.ContainsKey(find))
            {
                if (matchLookupEntries.ContainsKey(find))
                {
                    rowIndex = matchLookupEntries[find];
                    current = find;
                    isExactMatch = true;
                }
            }
            else
            {
                // Walks the first column from top to bottom. Each row is a candidate for the
                // result and, with caching on, an entry recorded for later calls.
                for (int i = beginRow; i <= endRow; i++)
                {
                    // Optimized branch: every row is read and recorded. The dictionary keeps the
                    // first row where each value appears, so duplicate values map to their
                    // earliest row.
                    if (enableOptimizedMatches && enableVlookUpCaching)
                    {
                        if (extWorksheet != null)
                            current = GetValueFromParentObject(extWorksheet, i, beginColumn).ToUpper().Replace("\"", string.Empty);
                        else
                            current = GetValueFromParentObject(grid, i, beginColumn).ToUpper().Replace("\"", string.Empty);

                        if (!linearLookupEntries.Contains(current)) { linearLookupEntries.Add(current); }
                        if (enableOptimizedMatches && !matchLookupEntries.ContainsKey(current))
                        {
                            matchLookupEntries.Add(current, i);
                        }

                        // By operator precedence this is (last row and value found anywhere) or
                        // (approximate mode and the cell exceeds the lookup value). The comparison
                        // is numeric when the lookup value is a number and ordinal string
                        // comparison otherwise.
                        if (i == endRow && matchLookupEntries.ContainsKey(find) || isVLookup && (numericFind ? Double.TryParse(current, NumberStyles.Any, null, out cell) && cell.CompareTo(index) > 0 : current.CompareTo(find) > 0))
                        {
                            // A known exact match wins and records its row. Otherwise isMatching
                            // is cleared, so rowIndex stays on the last row that did not exceed
                            // the lookup value.
                            if (matchLookupEntries.ContainsKey(find))
                            {
                                rowIndex = matchLookupEntries[find];
                                current = find;
                                isExactMatch = true;
                            }
                            else
                            {
                                isMatching = false;
                            }
                        }
                        // Until a match is known or the value has been passed, the current row is
                        // the approximate candidate.
                        if (isMatching && !matchLookupEntries.ContainsKey(find))
                        {
                            rowIndex = i;
                        }
                    }
                    else
                    {
                        // The sheet is read when caching is off, when this row lies beyond the
                        // cached list, or while callAPI is true. Because callAPI starts true,
                        // cached values are only used for rows after the first counted hit.
                        if ((!enableVlookUpCaching || !(i - beginRow < linearLookupEntries.Count)) || callAPI)
                        {
                            if (extWorksheet != null)
                                current = GetValueFromParentObject(extWorksheet, i, beginColumn).ToString().ToUpper();
                            else
                                current = GetValueFromParentObject(grid, i, beginColumn).ToString().ToUpper();
                            
                            // Quotes are stripped only for text lookups, mirroring how find was
                            // prepared.
                            current = treatAsNumber ? current : current.Replace("\"", string.Empty);

                            DateTime dateTimeValue;
                            double doubleVal;
                            if (current != null && !double.TryParse(current.Replace(TIC, string.Empty), out doubleVal) && DateTime.TryParse(current, out dateTimeValue))
                                current = GetSerialDateTimeFromDate(dateTimeValue).ToString();

                            if (!possibleApproximateMatches.Contains(current)) { possibleApproximateMatches.Add(current); }

                            if (enableVlookUpCaching)
                            {
                                if (!linearLookupEntries.Contains(current)) { linearLookupEntries.Add(current); }
                                if (enableOptimizedMatches && !matchLookupEntries.ContainsKey(current)) { matchLookupEntries.Add(current, i); }
                            }
                        }
                        else
                        {
                            // The cached value is found by its offset from beginRow, so the list
                            // order must follow row order.
                            current = linearLookupEntries[i - beginRow];
                       }
                        // Entered when the cell equals the lookup value or, in approximate mode,
                        // is the first to exceed it.
                        if ((current.Replace(TIC, string.Empty).Equals(find) || isVLookup && (numericFind ? Double.TryParse(current, NumberStyles.Any, null, out cell) && cell.CompareTo(index) > 0 : current.CompareTo(find) > 0)))
                        {
                            if (current.ToUpper().Replace(TIC, string.Empty).Equals(find)) //exact match.
                            {
                                // An empty lookup value skips over matching empty cells unless
                                // matchType is set.
                                if (find == string.Empty && !matchType)
                                    continue;
                                // Records the exact row and counts the hit. A literal FALSE fourth
                                // argument stops the scan at this first hit.
                                rowIndex = i;
                                //Return the approximate match if there is an exact match.
                                isVLookup = true; isExactMatch = true;
                                numberOfcellsFound++;
                                if (args.GetLength(0) == 4 && args[3] == FALSEVALUESTR)
                                    break;
                            }
                            // On the row that counts the first hit, callAPI is still true, so the
                            // scan continues with isMatching cleared. Once callAPI has turned
                            // false, the next qualifying row ends the scan.
                            if (!callAPI) break;
                            isMatching = false;
                        }
                        // Prefix fallback for sorted lookups: a non-empty cell that the lookup
                        // value starts with counts as a match. For example, cell "AB" matches
                        // lookup "ABC".
                        if (!isExactMatch && sorted && find.ToUpper().StartsWith(current.ToUpper()) && current != string.Empty) //approximate match
                        {
                            rowIndex = i;
                            isVLookup = true; isExactMatch = true;
                            if (!callAPI) break;
                            isMatching = false;
                        }
                        // For wildcards, '~' compares literally after removing tildes and
                        // collapsing "**" to "*". A '*' at the start, end or both becomes an
                        // ends-with, starts-with or contains test, and '?' needs equal length with
                        // any character at each '?'. Any wildcard clears isMatching after the
                        // first row, so rowIndex then moves only on wildcard hits.
                        if (find.Contains("*") || find.Contains("?") || find.Contains("~")) //wild cards
                        {
                            bool isValid = false;
                            if (find.Contains("~"))
                            {
                                isValid = current.ToUpper().Equals(find.Replace("~", string.Empty).Replace("**", "*"));
                            }
                            else if (find.Contains("*"))
                            {
                                string temp = find.Replace("*", string.Empty);
                                if (find.StartsWith("*") && find.EndsWith("*"))
                                {
                                    isValid = current.ToUpper().Replace(TIC, string.Empty).Contains(temp.ToUpper());
                                }
                                else if (find.StartsWith("*"))
                                {
                                    isValid = current.ToUpper().Replace(TIC, string.Empty).EndsWith(temp.ToUpper());
                                }
                                else if (find.EndsWith("*"))
                                {
                                    isValid = current.ToUpper().Replace(TIC, string.Empty).StartsWith(temp.ToUpper());
                                }
                            }
                            else if (find.Contains("?"))
                            {
                                isValid = MatchesSingleCharWildcard(current.ToUpper(), find.ToUpper());
                            }
                            if (isValid)
                            {
                                rowIndex = i;
                                isVLookup = true; isExactMatch = true;
                                numberOfcellsFound++;
                            }
                            if (!callAPI) break;
                            isMatching = false;
                        }
                        if (isMatching) { rowIndex = i; }
                        // callAPI stays true until something has been counted, so rows keep being
                        // read from the sheet. isVLookup is reset to true, so the result branch
                        // below is always taken on this path.
                        if (numberOfcellsFound == 0)
                        {
                            callAPI = true;
                        }
                        else
                        {
                            callAPI = false;
                        }
                        isVLookup = true;
                    }
                }
            }
            // Builds the answer for approximate lookups or when the last value seen equals the
            // lookup value; otherwise the result is "#N/A".
            if (isVLookup || current.Equals(find))
            {
                if (linearLookupEntries != null && linearLookupEntries.Count > 0)
                {
                    if (!enableVlookUpCaching)
                        linearLookupEntries.Sort();
                    linearLookupEntries[0] = linearLookupEntries[0] == string.Empty ? "0" : linearLookupEntries[0];
                }

                // When caching is off, the collected values are sorted. An empty first value is
                // replaced by "0" so it can parse as a number in the check below.
                if (possibleApproximateMatches != null && possibleApproximateMatches.Count > 0 && find != string.Empty)
                {
                    if (!enableVlookUpCaching)
                        possibleApproximateMatches.Sort();
                    possibleApproximateMatches[0] = possibleApproximateMatches[0] == string.Empty ? "0" : possibleApproximateMatches[0];
                }

                // Returns "#N/A" when there is no exact match and the lookup value is text, or
                // when every collected number exceeds the lookup value, or when the lookup is
                // unsorted. For example, looking up 5 in 10, 20, 30 finds no number at or below 5.
                if ((!isExactMatch && (!numericFind || (numericFind && possibleApproximateMatches != null && possibleApproximateMatches.Count > 0 && HasNoNumberAtOrBelow(possibleApproximateMatches, index)))
                    || (!isExactMatch && enableVlookUpCaching && numericFind && linearLookupEntries != null && HasNoNumberAtOrBelow(linearLookupEntries, index))) || (!sorted && !isExactMatch))
                    return "#N/A";
                // The result column is offset from the table's first column: a column index of 3
                // with the table starting at column 2 reads column 4.
                if (extWorksheet != null)
                    output = GetValueFromParentObject(extWorksheet, rowIndex, indexInt + beginColumn - 1).ToString();
                else
                    output = GetValueFromParentObject(grid, rowIndex, indexInt + beginColumn - 1).ToString();

                // An empty result becomes "0". It stays empty when the target cell's formula text
                // starts with "=IF" or when the lookup runs inside an IF formula.
                if (string.IsNullOrEmpty(output) && !GetValueFromParentObject(grid, rowIndex, indexInt + beginColumn - 1, false).ToUpper().StartsWith("=IF") && !vlookupInsideIFFormula)
                    output = "0";
                // A result that is itself a formula is evaluated through ParseFormula before being
                // returned.
                if (output.Length > 0 && output[0] == FormulaCharacter)
                    output = ParseFormula(output);                

                value = 0;
                // Non-numeric text is wrapped in TIC so callers treat it as a string; numbers and
                // already quoted values pass through unchanged.
                if (output.Length > 0 && output[0] != TIC[0] && !Double.TryParse(output, NumberStyles.Any, null, out value))
                    output = TIC + output + TIC;
            }
            else
            {
                output = "#N/A";
            }

            return output;
        }

        /// <summary>
        /// Returns the left portion of a string.
        /// </summary>
        /// <param name="range">Comma seperated Arguments</param>
        /// <returns></returns>
        public string ComputeLeft(string range)
        {
            // More than two arguments, or empty argument text, returns or throws the
            // wrong-number-of-arguments message.
            string[] args = SplitArgsPreservingQuotedCommas(range);
            int args_count = args.GetLength(0);

            if (args_count > 2 || string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new System.ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                else
                    return FormulaErrorStrings[this.wrong_number_arguments];
            }
            // FormulaErrorStringCheck validates the whole argument text, and any error string it
            // yields is returned as the result.
            string curArg = FormulaErrorStringCheck(range, FormulaArgumentType.TextWithNumber);
            if (ErrorStrings.Contains(curArg))
            {
                return curArg;
            }
            string ret = args[0];

            ret = GetValueFromArg(ret);

            double value = 0;
            // treatAsNumber records that the source was numeric. The result is re-wrapped in TIC
            // at the end so it stays text; for example, taking 2 characters of 123 gives a quoted
            // "12".
            bool treatAsNumber = Double.TryParse(ret.Replace(TIC, string.Empty), NumberStyles.Any, null, out value);

            // hasTics means the value is still wrapped in TIC, so the count below is shifted by
            // one to step over the opening TIC.
            bool hasTics = ret.StartsWith(TIC) && ret.EndsWith(TIC);
            // The count defaults to 1. An explicit but empty count means 0, and TRUE or FALSE
            // become 1 or 0.
            string count = args_count == 2 ? GetValueFromArg(args[1].Replace(TIC, string.Empty)) : "1";
            count = args_count == 2 && string.IsNullOrEmpty(count) ? "0" : count;

            bool boolCount;
            count = Boolean.TryParse(count, out boolCount) ? Convert.ToInt16(boolCount).ToString() : count;
            double d;
            // A negative count returns ErrorStrings[1], or throws a bad-formula error when
            // rethrowing is enabled.
            if (Double.TryParse(count, out d) && d < 0)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new System.ArgumentException(FormulaErrorStrings[this.bad_formula]);
                else
                    return ErrorStrings[1].ToString();
            }
            // The count is resolved and then truncated, so 2.7 takes two characters.
            count = ComputedValue(count);
            count = ((int)double.Parse(count)).ToString();
            if (int.Parse(count) == 0)
                ret = string.Empty;

            else
            {
                // Example: a quoted HELLO is 7 characters long with its TIC, so count 2 gives c =
                // 3 and keeps the opening TIC plus "HE", after which the closing TIC is added
                // back. A count longer than the text is clamped to its length.
                int c = int.Parse(count) + (hasTics ? 1 : 0);
                c = ret.Length >= c ? c : ret.Length;
                ret = ret.Substring(0, c);
                if (hasTics && !ret.EndsWith(TIC))
                    ret += TIC;
            }

            // With UseNoAmpersandQuotes, a plain quoted result loses its outer TIC; a result
            // containing doubled TIC keeps them.
            if (UseNoAmpersandQuotes && ret.Length > 1 && ret[0] == TIC[0] && ret[ret.Length - 1] == TIC[0] && !ret.Contains(TIC + TIC))
            {
                ret = ret.Substring(1, ret.Length - 2);
            }

            // Doubled TIC inside the result collapse to single ones before numeric sources are
            // re-wrapped.
            if (ret.Contains(TIC + TIC))
            {
                ret = ret.Replace(TIC + TIC, TIC);
            }
            if (treatAsNumber)
                ret = TIC + ret.Replace(TIC, string.Empty) + TIC;

            return ret;
        }

        /// <summary>
        ///  Gets the length of text within the cell range.
        /// </summary>
        /// <param name="range">Comma Seperated areguments</param>
        /// <returns></returns>
        public string ComputeLen(string range)
        {
            // Only one argument is accepted unless an array formula is being evaluated.
            string[] args = SplitArgsPreservingQuotedCommas(range);
            int args_count = args.GetLength(0);

            if (args_count != 1 && !IsArrayFormula)
                return FormulaErrorStrings[this.wrong_number_arguments];

            string arg = args[0];
            string cellText = "";
            double length = 0;
            string argsResult = "";

            //This condition is used to handle LEN function within array formula.
            if (IsArrayFormula)
            {
                // In an array formula, ArrayParser evaluates LEN first. If that yields nothing,
                // only the first cell of a range argument is measured.
                string str = this.ArrayParser.ComputeInteriorFunction(range, "LEN", computeFunctionLevel);
                if (str != string.Empty)
                    return str;
                if (arg.IndexOf(':') > -1)
                {
                    arg = GetCellsFromArgs(arg)[0];
                }
            }            
            // A range whose colon appears after the third character produces a TIC-wrapped,
            // ';'-separated list of lengths, one per cell. A failing cell read sets
            // ExceptionThrown and either rethrows LibraryComputationException or returns the
            // exception message.
            if (arg.IndexOf(':') > -1 && arg.IndexOf(':') > 2)
            {
                foreach (string str in GetCellsFromArgs(arg))
                {
                    try
                    {
                        cellText = GetValueFromArg(str).Replace(TIC, string.Empty);

                    }
                    catch (System.Exception o)
                    {
                        ExceptionThrown = true;
                        if (rethrowLibraryComputationExceptions && LibraryComputationException != null)
                        {
                            throw LibraryComputationException;
                        }
                        else
                            return o.Message;
                    }
                    bool perform_Len = cellText.StartsWith(TIC) && cellText.EndsWith(TIC);
                    argsResult += (perform_Len) ? cellText.Length - 2 : cellText.Length;
                    argsResult += ";";                    
                }
                argsResult = TIC + argsResult.Substring(0, argsResult.Length - 1) + TIC;
            }
            else if(arg.StartsWith(TIC) && arg.EndsWith(TIC)&&(arg.IndexOf(";")>-1))
            {
                // A TIC-wrapped array literal is split on ';' and each element's length is listed;
                // for example, elements ab and c give "2;1" wrapped in TIC.
                string[] tempSplit=arg.Replace(TIC,string.Empty).Split(';');                
                foreach (string str in tempSplit)
                {                   
                    bool perform_Len = str.StartsWith(TIC) && str.EndsWith(TIC);
                    argsResult += (perform_Len) ? str.Length - 2 : str.Length;
                    argsResult += ";";
                }
                argsResult = TIC + argsResult.Substring(0, argsResult.Length - 1) + TIC;
            }
            else
            {
                // A single value is resolved first, and its surrounding TIC are excluded from the
                // count, so a quoted abc gives 3.
                arg = GetValueFromArg(arg);
                bool perform_Len = arg.StartsWith(TIC) && arg.EndsWith(TIC);
                length = (perform_Len) ? arg.Length - 2 : arg.Length;
                return length.ToString();
            }
            return argsResult;
        }

        /// <summary>
        /// Returns the middle part of a text string.
        /// </summary>
        /// <param name="range">Comma seperated arguments.</param>
        /// <returns></returns>
        public string ComputeMid(string range)
        {
            string[] args = SplitArgsPreservingQuotedCommas(range);
            int args_count = args.GetLength(0);
            // Exactly three arguments are required: the text, the 1-based start and the length.
            if (args_count != 3)
            {
                return FormulaErrorStrings[this.wrong_number_arguments];
            }
            string ret = args[0];

            ret = GetValueFromArg(ret);

            // An error value given as the text is returned, or thrown as a bad-formula error.
            if (ErrorStrings.Contains(ret))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new System.ArgumentException(FormulaErrorStrings[this.bad_formula]);
                else
                    return ret;
            }
            bool hasTics = ret.StartsWith(TIC) && ret.EndsWith(TIC);
            string number1 = GetValueFromArg(args[2]);
            if (ErrorStrings.Contains(number1))
                return number1;
            // The length is truncated to an int. The start's raw text is checked for "#VALUE!"
            // before it is resolved and parsed.
            int i2 = (int)double.Parse(number1);
            if (args[1].IndexOf("#VALUE!") > -1)
                return "#VALUE!";
            number1 = GetValueFromArg(args[1]);
            number1 = ((int)double.Parse(number1)).ToString();
            // With TIC, the opening TIC already occupies position 0, so the 1-based start needs no
            // shift. For example, a quoted HELLO with start 2 and length 3 gives Substring(2, 3) =
            // "ELL", and both TIC are then restored.
            int i1 = int.Parse(number1) + (hasTics ? 0 : -1);
            // A start below 1 or a negative length gives "#VALUE!". A start past the end gives
            // empty text, and a span past the end is cut to the remainder.
            if (int.Parse(number1) < 1 || i2 < 0)
                return "#VALUE!";
            if (i1 > ret.Length)
                return "";
            else if (i1 + i2 > ret.Length)
                ret = ret.Substring(i1);
            else
                ret = ret.Substring(i1, i2);

            // Restores any TIC the slice dropped; an empty slice ends as two TIC, an empty quoted
            // string.
            if (hasTics && !ret.StartsWith(TIC)) ret = TIC + ret;
            if (hasTics && !ret.EndsWith(TIC)) ret = ret + TIC;
            if (hasTics && ret == TIC) ret += TIC;

            return ret;
        }

        /// <summary>
        /// Returns the right portion of the given string.
        /// </summary>
        /// <param name="range">Comma seperated arguments.</param>
        /// <returns></returns>
        public string ComputeRight(string range)
        {
            // Applies the same argument checks and count rules as ComputeLeft.
            string[] args = SplitArgsPreservingQuotedCommas(range);
            int args_count = args.GetLength(0);

            if (args_count > 2 || string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new System.ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                else
                    return FormulaErrorStrings[this.wrong_number_arguments];
            }
            string curArg = FormulaErrorStringCheck(range, FormulaArgumentType.TextWithNumber);
            if (ErrorStrings.Contains(curArg))
            {
                return curArg;
            }
            string ret = args[0];

            ret = GetValueFromArg(ret);

            bool hasTics = ret.StartsWith(TIC) && ret.EndsWith(TIC);
            string count = args_count == 2 ? GetValueFromArg(args[1].Replace(TIC, string.Empty)) : "1";
            count = args_count == 2 && string.IsNullOrEmpty(count) ? "0" : count;

            bool boolCount;
            count = Boolean.TryParse(count, out boolCount) ? Convert.ToInt16(boolCount).ToString() : count;
            double d;
            if (Double.TryParse(count, out d) && d < 0)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new System.ArgumentException(FormulaErrorStrings[this.bad_formula]);
                else
                    return ErrorStrings[1].ToString();
            }
            count = ComputedValue(count);
            count = ((int)double.Parse(count)).ToString();
            if (int.Parse(count) == 0)
                ret = string.Empty;
            else
            {
                // Takes the last c characters, where c includes the closing TIC when quoted, then
                // puts back the opening TIC. For example, a quoted HELLO with count 2 becomes a
                // quoted "LO"; a count beyond the length returns the whole text.
                int c = int.Parse(count) + (hasTics ? 1 : 0);
                int ind = ret.Length >= c ? (ret.Length - c) : 0;
                ret = ret.Substring(ind);
                if (hasTics && !ret.StartsWith(TIC))
                    ret = TIC + ret;
            }

            // Unlike ComputeLeft, doubled TIC are not collapsed here and numeric sources are not
            // re-wrapped.
            if (UseNoAmpersandQuotes && ret.Length > 1 && ret[0] == TIC[0] && ret[ret.Length - 1] == TIC[0] && !ret.Contains(TIC + TIC))
            {
                ret = ret.Substring(1, ret.Length - 2);
            }

            return ret;
        }

        /// <summary>
        /// Check whether the separation argument exists with in TIC.
        /// </summary>
        /// <param name="s">String to check</param>
        /// <returns>if found true, else false.</returns>
        public bool IsSeparatorInTIC(string s)
        {
            // Scanning starts just after the first TIC. With no TIC, si is 0, the loop never runs
            // and the result is false.
            int si = s.IndexOf(TIC) + 1;
            var startTIC = true;
            // startTIC flips at each later TIC, and a separator counts only while it is true, that
            // is, inside a quoted section. Example with Q for TIC: QaQ,QbQ returns false, while
            // Qa,bQ returns true.
            while ((si > 0) && (si < s.Length))
            {
                if (((s[si] == ParseArgumentSeparator) && startTIC))
                {
                    return true;
                }
                if (s[si] == TIC[0])
                {
                    startTIC = !startTIC;
                }
                si++;
            }
            return false;
        }

        /// <summary>
        /// Gets the separated string array.
        /// </summary>
        /// <param name="s">String to split</param>
        /// <returns>Returns string array.</returns>
        public string[] GetStringArray(string s)
        {
            // Splits on ParseArgumentSeparator only outside TIC-quoted sections, keeping the TIC
            // inside the pieces. Example with Q for TIC: Qa,bQ,c gives Qa,bQ and c; an empty
            // string yields one empty element.
            List<string> result = new List<string>();
            int oldSeparatorIndex = 0;
            bool startTIC = false;
            for (int i = 0; i < s.Length; i++)
            {
                char ch = s[i];
                if (ch == TIC[0])
                {
                    startTIC = !startTIC;
                }
                else if (!startTIC && ch == ParseArgumentSeparator)
                {
                    result.Add(s.Substring(oldSeparatorIndex, i - oldSeparatorIndex));
                    oldSeparatorIndex = i + 1;
                }
            }
            result.Add(s.Substring(oldSeparatorIndex));
            string[] resultArray = new string[result.Count];
            result.CopyTo(resultArray);
            return resultArray;
        }

        /// <summary>
        /// Concatenates the text within arguments.
        /// </summary>
        /// <param name="range">Comma seperated arguments.</param>
        /// <returns></returns>
        public string ComputeConcatenate(string range)
        {
            string ret = string.Empty;
            // The builder starts with an opening TIC, and each argument's own quotes are merged
            // into this single quoted result.
            StringBuilder sb = new StringBuilder(TIC);
            // Argument text with no separator is first passed through AdjustRangeArg.
            if (!range.Contains(parseArgumentSeparator.ToString()))
            {
                AdjustRangeArg(ref range);
            }

            // The TIC-aware splitter is used when a separator sits inside quotes, so a literal
            // containing a comma stays whole.
            string[] args = IsSeparatorInTIC(range) ? GetStringArray(range) : SplitArgsPreservingQuotedCommas(range);

            // Empty argument text returns or throws the wrong-number-of-arguments message.
            if (string.IsNullOrEmpty(range))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new System.ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                else    
                    return FormulaErrorStrings[this.wrong_number_arguments];
            }
            foreach (string str in args)
            {
                string currentArg = str;
                bool b;
                string Value = GetValueFromArg(str);
                bool boolValue = Boolean.TryParse(Value, out b);

                // Any argument resolving to an error value ends the concatenation with that value.
                if (ErrorStrings.Contains(Value))
                {
                    if (RethrowLibraryComputationExceptions)
                        throw new System.ArgumentException(FormulaErrorStrings[this.bad_formula]);
                    return Value;
                }
                // A range reference such as A1:B2 is rejected with ErrorStrings[1], so only single
                // values are joined.
                if(str.Contains(":")&&IsCellReference(str))
                {
                  if (RethrowLibraryComputationExceptions)
                        throw new System.ArgumentException(FormulaErrorStrings[this.bad_formula]);
                    else
                        return ErrorStrings[1].ToString();
                }

                // Quoted literals are kept as written; other arguments are replaced by their
                // resolved values.
                if (str == string.Empty || str[0] != TIC[0]) //To prevent double quotes.
                    currentArg = GetValueFromArg(str);
                // Drops the closing TIC of the text so far and the opening TIC of the next piece,
                // so quoted ab and cd join as a quoted abcd.
                if (sb.Length > 1 && sb[sb.Length - 1] == TIC[0])
                    sb.Length--;
                if (currentArg.Length > 0 && currentArg[0] == TIC[0])
                    sb.Append(currentArg.Substring(1));
                else
                    sb.Append(currentArg);
            }
            if (sb[sb.Length - 1] != TIC[0])
                sb.Append(TIC);
            ret = sb.ToString();
            // Any "#N/A" appearing in the joined text makes the whole result "#N/A".
            if (ret.IndexOf("#N/A") > -1)
            {
                ret = "#N/A";
            }
            // XlsIO needs actual value of formula without double quotes.
            if (excelLikeComputations)
            {
                // When the result starts with TIC, this keeps everything between that first TIC
                // and the last one.
                string result = ret.Substring(ret.IndexOf(TIC) + 1, ret.LastIndexOf(TIC) - 1);
                return result;
            }
            return ret;
        }

        /// <summary>
        /// Indirectly references text with in the argument.
        /// </summary>
        /// <param name="args">String to compute</param>
        /// <returns></returns>
        public string ComputeIndirect(string args)
        {
             bool range_address = false;
            if(args[args.Length-1]=='\u0092')
            {
                args = GetValueFromArg(args);
                range_address = true;
            }
            // libraryComputationException is set before throwing so the engine keeps the error
            // after this call.
            if (ErrorStrings.Contains(args))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    libraryComputationException = new Exception(FormulaErrorStrings[this.bad_formula]);
                    throw new System.ArgumentException(FormulaErrorStrings[this.bad_formula]);
                }
                else
                {
                    return args;
                }
            }

            string foundName = string.Empty;
            string[] vars = SplitArgsPreservingQuotedCommas(args);
            // One or two arguments are accepted. A second argument equal to FALSEVALUESTR switches
            // the reference text to row-and-column parsing below.
            if (vars.Length == 0 || vars.Length > 2)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new System.ArgumentException(FormulaErrorStrings[this.wrong_number_arguments]);
                else
                    return FormulaErrorStrings[this.wrong_number_arguments];
            }
            // Text containing engine tokens that is not itself a cell reference is computed first,
            // so an expression can produce the reference text.
            if (vars[0].ToString().IndexOfAny(tokens) > -1 && !IsCellReference(vars[0].Replace(TIC, string.Empty).ToUpper()))
            {
                if (args[0].ToString().StartsWith('\u0092'.ToString()))
                {
                   range_address = true;
                }
                vars[0] = ComputedValue(vars[0].ToString());
            }

            //To convert lower case text into upper case.
            vars[0] = vars[0].ToUpper();
            PutTokensForSheets(ref vars[0]);
            //To prevent ! symbol, where it not supports.
            if (IsCellReference(vars[0].Replace(TIC, string.Empty)) && vars[0].Replace(TIC, string.Empty).StartsWith('!'.ToString()) || TryGetNamedRange(vars[0].ToUpper().Replace(TIC, string.Empty), out foundName))
                {
                    // Reached for a reference starting with '!' or a name TryGetNamedRange knows.
                    // The TIC are removed so it is handled as a reference rather than as text.
                    vars[0] = vars[0].Replace(TIC, string.Empty);
                 }

            // The sheet part is cut from vars[0] and kept in sheet, which is later put back in
            // front of the final reference.
            string sheet = SheetToken(vars[0].Replace(TIC, string.Empty));
            if (!string.IsNullOrEmpty(sheet))
                vars[0] = vars[0].Replace(sheet, string.Empty);

            // Row-and-column form: "R3C2" splits on 'R' and 'C' into row "3" and column "2", and
            // GetAlphaLabel turns the column number into letters placed before the row. More than
            // two parts return ErrorStrings[2]; the second half of a range is converted the same
            // way after its sheet token is removed.
            if (vars.Length == 2 && vars[1] == FALSEVALUESTR)
            {
                bool hasTics = vars[0].StartsWith(TIC) && vars[0].EndsWith(TIC);
                string result = vars[0].ToUpper().Replace(TIC, string.Empty);
                string[] refers = result.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                string[] row_column = refers[0].Split(new char[] { 'R', 'C' }, StringSplitOptions.RemoveEmptyEntries);

                if (refers.Length > 2)
                {

                    return ErrorStrings[2].ToString();
                }
                vars[0] = RangeInfo.GetAlphaLabel(Convert.ToInt32(row_column[1])) + (row_column[0]);
                if (refers.Length == 2)
                {
                    string refersheet = SheetToken(refers[1]);
                    if (!string.IsNullOrEmpty(refersheet))
                        refers[1] = refers[1].Replace(refersheet, string.Empty);
                    row_column = refers[1].Split(new char[] { 'R', 'C' }, StringSplitOptions.RemoveEmptyEntries);
                    vars[0] += ":" + RangeInfo.GetAlphaLabel(Convert.ToInt32(row_column[1])) + (row_column[0]);
                }
                if (hasTics)
                    vars[0] = TIC + vars[0] + TIC;
            }
            string computed_args = string.Empty;
            // Quoted text is taken as the reference itself, with the sheet put back in front.
            if (vars[0].StartsWith(TIC))
            {
                computed_args = sheet + vars[0].Replace(TIC, string.Empty);
            }
            else if (IsCellReference(vars[0]))
            {
                // An unquoted cell reference is dereferenced: the cell's content becomes the
                // reference text, unless the reference is itself a known name. Empty content reads
                // as "0".
                if (TryGetNamedRange(vars[0].ToUpper(), out foundName))
                {
                    computed_args = vars[0];
                }
                else
                {
                    computed_args = GetValueFromArg(sheet + vars[0]);
                }
                if (string.IsNullOrEmpty(computed_args))
                    computed_args = "0";
                // Inside a nested computation (computedValueLevel above 1), a range is handed back
                // with '$' removed and isInteriorFunction set, so the enclosing function receives
                // the range rather than a value.
                if (computedValueLevel > 1 && !TryGetNamedRange(computed_args.ToUpper(), out foundName) && vars[0].Contains(":"))
                {
                    isInteriorFunction = true;
                    return sheet + vars[0].Replace("$", string.Empty);
                }
                // If the content names a range, the name's target replaces it, upper-cased,
                // without '$' and with sheet tokens applied; the sheet is prefixed when the target
                // has none. Otherwise a cell address in the content is read directly, the content
                // is returned when range_address is set, and anything else gives ErrorStrings[2].
                if (TryGetNamedRange(computed_args.ToUpper(), out foundName))
                {
                    computed_args = Convert.ToString(foundName);
                    computed_args = computed_args.ToUpper();
                    computed_args = computed_args.Replace("$", "");
                    PutTokensForSheets(ref computed_args);
                    if (!computed_args.StartsWith('!'.ToString()))
                        computed_args = sheet + computed_args;
                   
                }
                else
                {
                    if (IsCellReference(computed_args))
                        return GetValueFromArg(computed_args);
                    else if (range_address)
                    {
                        return computed_args;
                    }
                    return ErrorStrings[2].ToString();
                }
            }
            else
            {
                computed_args = vars[0];
            }
            // Text that is still not a cell reference must be a named range; otherwise the result
            // is ErrorStrings[2].
            if (!IsCellReference(computed_args.Replace("$", "")))
            {
                if (TryGetNamedRange(computed_args.ToUpper(), out foundName))
                {
                    computed_args = Convert.ToString(foundName);
                    PutTokensForSheets(ref computed_args);
                    if (!computed_args.StartsWith('!'.ToString()))
                        computed_args = sheet + computed_args;
                }
                else
                    return ErrorStrings[2].ToString();
            }
            // Ranges, whole columns, and references without a leading '!' inside nested calls are
            // returned as references with isInteriorFunction set. A single cell outside those
            // cases is read and its value returned.
            if (computedValueLevel > 1 && !computed_args.StartsWith('!'.ToString()) || (computed_args.Contains(":") && (IsRange(computed_args) || ISColumn(computed_args))))
            {
                isInteriorFunction = true;
                return computed_args.Replace("$", string.Empty);
            }
            string value = GetValueFromArg(computed_args.Replace("$", string.Empty));
            // With treatStringsAsZero, an empty referenced cell reads as "0".
            if (treatStringsAsZero && string.IsNullOrEmpty(value))
            {
                return "0";
            }
            return value;
        }

        /// <summary>
        /// Both sides arrive upper-cased from the caller. The lengths must be equal and each '?'
        /// matches exactly one character, so "C?T" matches "CAT" but not "CART".
        /// </summary>
        private static bool MatchesSingleCharWildcard(string text, string pattern)
        {
            if (text.Length != pattern.Length)
                return false;
            for (int k = 0; k < text.Length; k++)
            {
                if (pattern[k] != '?' && pattern[k] != text[k])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True when no entry parses as a number not greater than target; text entries are ignored.
        /// For example, entries "10" and "X" give true for target 5 and false for target 12.
        /// </summary>
        private static bool HasNoNumberAtOrBelow(List<string> entries, double target)
        {
            foreach (string entry in entries)
            {
                double number;
                if (double.TryParse(entry, NumberStyles.Any, null, out number) && number <= target)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// With no instance number, every occurrence is replaced. Otherwise only the nth occurrence
        /// from the left changes, and each search starts one past the previous hit, so overlaps
        /// count; replacing the 2nd "a" in "banana" with "o" gives "banona". A negative or
        /// unparsable instance, or one beyond the number of occurrences, leaves the text unchanged.
        /// </summary>
        private string SubstituteText(string text, string old_Text, string new_Text, string instance_num)
        {
            if (instance_num.Equals(string.Empty))
            {
                text = text.Replace(old_Text, new_Text);
            }
            else
            {
                double curIt = 0;
                if (double.TryParse(instance_num, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign, null, out curIt))
                {
                    int c = (int)curIt;
                    int index = -1;
                    while (c > 0 && (index = text.IndexOf(old_Text, index + 1)) > -1)
                    {
                        c--;
                    }
                    if (c == 0)
                    {
                        text = text.Substring(0, index) + new_Text + text.Substring(index + old_Text.Length);
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// Takes three or four arguments, and the old and new text lose their outer TIC through
        /// StripTics0 before use. The result is always wrapped in TIC.
        /// </summary>
        public string ComputeSubstitute(string range)
        {
            string[] args = SplitArgsPreservingQuotedCommas(range);
            if (args.Length != 3 && args.Length != 4)
            {
                return FormulaErrorStrings[this.wrong_number_arguments];
            }
            var res = string.Empty;
            string oldText = StripTics0(GetValueFromArg(args[1]));
            string newText = StripTics0(GetValueFromArg(args[2]));
            string instanceNum = args.Length == 4 ? GetValueFromArg(args[3]) : string.Empty;
            // A range first argument gives a ';'-separated list of substituted cell texts, with
            // the trailing separator trimmed. For example, cells "aa" and "ba" with old "a" and
            // new "x" give "xx;bx".
            if (IsRange(args[0]))
            {
                foreach (string cell in GetCellsFromArgs(args[0]))
                {
                    string text = StripTics0(GetValueFromArg(cell));
                    res += SubstituteText(text, oldText, newText, instanceNum) + ";";
                }
                res = res.Substring(0, res.Length - 1);
            }
            else
            {
                res = StripTics0(GetValueFromArg(args[0]));
                res = SubstituteText(res, oldText, newText, instanceNum);
            }
            return TIC + res + TIC;
        }       
        #endregion
    }
}
