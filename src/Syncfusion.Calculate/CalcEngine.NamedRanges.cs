/*
 * Resolves named ranges, table references and space-separated range intersections inside formula
 * text, rewrites leading IF/THEN/ELSE and the logical reserved words into the engine's own forms,
 * and computes a date serial from year, month and day, a serial from date text, and the day of a
 * date. MarkNamedRanges walks an argument list segment by segment, cutting at break characters or,
 * for bracketed table references, at the matching ']' found by FindNextEndIndex, and hands each
 * segment to CheckForNamedRange. That method tries the UpdateExternalFormula event, GetTableRange,
 * a direct TryGetNamedRange lookup and the UpdateNamedRange event in turn, and reports a hit
 * through the shared findNamedRange field, which MarkNamedRanges reads and then clears. The
 * namedRanges dictionary and its namedRangesNonScoped companion, keyed by the text after '!', are
 * kept in step by the NamedRanges setter, AddNamedRange and RemoveNamedRange.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
namespace Syncfusion.Calculate
{
    /// <summary>
    /// The calculation engine parses and evaluates formulas. It is typically
    /// used to enable formulas in data grids, spreadsheets, and other similar
    /// applications.
    /// </summary>
    public partial class CalcEngine : IDisposable
    {
        /// <summary>
        /// grd Spreadsheet
        /// </summary>
        public string GetFormulaRowCol(ICalcData grd, int row, int col)
        {
            // The lookup key is the column label from RangeInfo.GetAlphaLabel followed by the row
            // number. When the sheet family maps sheet names to parent objects, the grid's token
            // is put in front, so cells of different sheets get distinct keys. The stored formula
            // text goes through GetFormulaText before it is returned. A cell with no FormulaInfo
            // entry yields an empty string rather than null.
            GridSheetFamilyItem grdItem = GetSheetFamilyItem(grd);
            string key = RangeInfo.GetAlphaLabel(col) + row.ToString();
            if (grdItem.SheetNameToParentObject != null)
            {
                string token = grdItem.ParentObjectToToken[grd] as string;
                key = token + key;
            }
            if (this.FormulaInfoTable.ContainsKey(key))
            {
                FormulaInfo info = this.FormulaInfoTable[key] as FormulaInfo;
                string txt = info.FormulaText;
                GetFormulaText(ref txt);
                return txt;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the engine's current calcID field unchanged.
        /// </summary>
        public int GetCalcID()
        {
            return this.calcID;
        }

        /// <summary>
        /// Each element is unboxed straight to double. An element boxed as another numeric type,
        /// such as an int, throws InvalidCastException instead of being converted. An empty list
        /// yields an empty array.
        /// </summary>
        public double[] ListToDouble(List<object> arrayList)
        {
            List<double> list = new List<double>();
            foreach (object s in arrayList)
                list.Add((double)s);
            return list.ToArray();
        }

        /// <summary>
        /// Replaces every occurrence of op in the lowercased copy with the single marker character
        /// token. The same span is also replaced in text at the same index. Both strings shrink by
        /// the same amount on each replacement, so positions found in copy stay valid for text,
        /// provided copy is the lowercased form of text. With checkPrecedingChar set, an occurrence
        /// only counts when FindAndCheckPrecedingChar accepts the character before it.
        /// </summary>
        private void Mark(ref string copy, ref string text, string op, char token, bool checkPrecedingChar)
        {
            int loc = 0;
            if (checkPrecedingChar)
                loc = FindAndCheckPrecedingChar(ref copy, op, loc);
            else
                loc = copy.IndexOf(op);
            int opLen = op.Length;
            while (loc > -1)
            {
                // The search restarts at loc. The marker now sits there, so an occurrence is not
                // found again unless the marker itself begins op.
                copy = copy.Substring(0, loc) + token + copy.Substring(loc + opLen);
                text = text.Substring(0, loc) + token + text.Substring(loc + opLen);
                if (checkPrecedingChar)
                    loc = FindAndCheckPrecedingChar(ref copy, op, loc);
                else
                    loc = copy.IndexOf(op, loc);
            }
        }

        /// <summary>
        /// Rewrites an "if ... then ... else ..." formula into the function form
        /// IF((cond),(then),(else)) using ParseArgumentSeparator. Without ELSE the result has two
        /// arguments, and without THEN nothing changes. Keyword positions come from the lowercase
        /// copy but the pieces are cut from text, so text keeps its casing. For example, if the
        /// operators were "if ", " then " and " else " with a comma separator, "if a then b else c"
        /// has THEN at 4 and ELSE at 11, and it becomes "IF((a),(b),(c))".
        /// </summary>
        private void MarkIF(ref string copy, ref string text)
        {
            int loc0 = copy.IndexOf(this.ReservedWordOperators[this.reservedWord_IF]);
            int loc1 = copy.IndexOf(this.ReservedWordOperators[this.reservedWord_THEN]);
            int loc2 = copy.IndexOf(this.ReservedWordOperators[this.reservedWord_ELSE]);
            if ((loc2 > -1) && (loc1 > -1))
            {
                // The condition starts right after the IF keyword and runs to THEN. The then-part
                // runs from the end of THEN to ELSE. The else-part runs from the end of ELSE to
                // the end of text.
                int len0 = ReservedWordOperators[reservedWord_IF].Length;
                int len1 = loc1 - len0;
                int loc3 = loc1 + ReservedWordOperators[reservedWord_THEN].Length;
                int len2 = loc2 - loc3;
                int loc4 = loc2 + ReservedWordOperators[reservedWord_ELSE].Length;
                int len3 = text.Length - loc4;
                text = string.Format("IF(({0}){3}({1}){3}({2}))",
                    text.Substring(len0, len1),
                    text.Substring(loc3, len2),
                    text.Substring(loc4, len3), ParseArgumentSeparator);
                copy = string.Format("IF(({0}){3}({1}){3}({2}))",
                    copy.Substring(len0, len1), copy.Substring(loc3, len2),
                    copy.Substring(loc4, len3), ParseArgumentSeparator);
            }
            else if (loc1 > -1)
            {
                int loc3 = ReservedWordOperators[reservedWord_IF].Length;
                int len1 = loc1 - loc3;
                int loc4 = loc1 + ReservedWordOperators[reservedWord_THEN].Length;
                int len2 = text.Length - loc4;
                text = string.Format("IF(({0}){2}({1}))",
                    text.Substring(loc3, len1),
                    text.Substring(loc4, len2), ParseArgumentSeparator);
                copy = string.Format("IF(({0}){2}({1}))",
                    copy.Substring(loc3, len1),
                    copy.Substring(loc4, len2), ParseArgumentSeparator);
            }
        }

        /// <summary>
        /// Matching runs on a lowercased copy while the replacements go into text. The IF rewrite
        /// runs first, and only when the trimmed formula begins with the IF operator. After that,
        /// NOT, OR, AND and XOR are each replaced by their own one-character marker, in that order.
        /// Only NOT is restricted by the preceding-character check.
        /// </summary>
        private void MarkReserveWords(ref string text)
        {
            string copy = text.ToLower();
            int loc = copy.TrimStart().IndexOf(this.ReservedWordOperators[reservedWord_IF]);
            if (loc == 0)
                MarkIF(ref copy, ref text);
            Mark(ref copy, ref text, this.ReservedWordOperators[reservedWord_NOT], '\x91', true);
            Mark(ref copy, ref text, this.ReservedWordOperators[reservedWord_OR], '\x8B', false);
            Mark(ref copy, ref text, this.ReservedWordOperators[reservedWord_AND], '\x8C', false);
            Mark(ref copy, ref text, this.ReservedWordOperators[reservedWord_XOR], '\x8D', false );
        }

        /// <summary>
        /// Returns the index of the next occurrence of op at or after loc whose preceding character
        /// appears in ValidPrecedingChars, or -1 if there is none. A match at index 0 is returned
        /// at once, because it has no preceding character to check. Occurrences with a preceding
        /// character outside that set are skipped by searching again one position further on.
        /// </summary>
        private int FindAndCheckPrecedingChar(ref string copy, string op, int loc)
        {
            int cur = copy.IndexOf(op, loc);
            if (cur > 0 && cur <= copy.Length)
            {
                while (cur > -1)
                {
                    if (this.ValidPrecedingChars.IndexOf(copy[cur - 1]) == -1)
                        cur = copy.IndexOf(op, cur + 1);
                    else
                        break;
                }
            }
            return cur;
        }

        /// <summary>
        /// Acts only when the stack holds exactly two items; otherwise the stack comes back
        /// unchanged. It pops both and joins them in their original order. A popped item equal to
        /// two TIC characters adds a single TIC at the end instead of itself. For example, top "b"
        /// over "a" becomes one item "ab", and top TIC+TIC over "a" becomes "a" followed by TIC.
        /// The first item popped is kept in tobecheck. i must not exceed formula.Length, or the
        /// Substring call throws.
        /// </summary>
        private Stack<object> CombineStack(string formula, int i, Stack<object> _tempStack)
        {
            string combinedString = string.Empty;
            if (_tempStack.Count == 2)
            {
                int count = 3;
                string tobecheck = formula.Substring(i);

                while (count > 1)
                {
                    string poppedItem = _tempStack.Pop().ToString();
                    combinedString = poppedItem.Equals(TIC + TIC) ? combinedString + TIC : poppedItem + combinedString;
                    tobecheck = (count == 3) ? poppedItem : tobecheck;
                    count--;
                }
                // After the two pops the stack may be empty, so Peek is only called when an item
                // remains.
                if (_tempStack.Count > 0 && _tempStack.Peek().Equals(TIC + TIC))
                {
                    _tempStack.Pop();
                }
                // Only when i has reached the end of the formula and the top item was empty or
                // made only of TIC characters is that item appended once more.
                combinedString = (formula.Length == i && string.IsNullOrEmpty(tobecheck.Replace(TIC, string.Empty))) ?
                                combinedString + tobecheck : combinedString;
                _tempStack.Push(combinedString);
            }
            return _tempStack;
        }

        /// <summary>
        /// These fields are static, so the reset affects every engine instance. The ID counter is
        /// zeroed and the model-to-sheet map and family list are cleared and dropped. TokenCount is
        /// reset only when a family list existed.
        /// </summary>
        public static void ResetSheetFamilyID()
        {
            sheetFamilyID = 0;
            if (modelToSheetID != null)
            {
                modelToSheetID.Clear();
                modelToSheetID = null;
            }
            if (sheetFamiliesList != null)
            {
                sheetFamiliesList.Clear();
                sheetFamiliesList = null;
                ResetSheetIDs();
            }
        }
        /// <summary>
        /// Zeroes TokenCount.
        /// </summary>
        public static void ResetSheetIDs()
        {
            TokenCount = 0;
        }
        /// <summary>
        /// Stores formula under key s, replacing any earlier entry for that key. The iteration step
        /// runs only when iteration is enabled (iterationMaxCount above zero) and s is the cell
        /// currently being computed. FormulaValue is read after that step, so the returned value
        /// reflects whatever HandleIterations left in formula.
        /// </summary>
        public string HandleIteration(string s, FormulaInfo formula)
        {
            // If the formula info data is being passed, save to cache.
            if (this.FormulaInfoTable.ContainsKey(s))
            {
                this.FormulaInfoTable[s] = formula;
            }
            else
            {
                this.FormulaInfoTable.Add(s, formula);
            }
            if (this.iterationMaxCount > 0 && s == this.cell)
            {
                // Handle circular reference iterations.
                this.HandleIterations(formula);
            }
            return formula.FormulaValue;
        }

        /// <summary>
        /// The getter creates both dictionaries together the first time, so the non-scoped
        /// companion exists whenever the scoped one was made here. The setter rebuilds the
        /// companion from the new dictionary. Assigning null leaves both as fresh empty
        /// dictionaries, because the rebuild reads NamedRanges through this getter.
        /// </summary>
        public Dictionary<object, object> NamedRanges
        {
            get
            {
                if (this.namedRanges == null)
                {
                    this.namedRanges = new Dictionary<object, object>();
                    this.namedRangesNonScoped = new Dictionary<object, object>();
                }
                return namedRanges;
            }
            set
            {
                this.namedRanges = value;
                PopulateNamedRangesNonScoped();
            }
        }

        /// <summary>
        /// Rebuilds the non-scoped map from scratch from every key of NamedRanges. Keys are cast to
        /// string, so a non-string key throws InvalidCastException.
        /// </summary>
        private void PopulateNamedRangesNonScoped()
        {
            if (this.namedRangesNonScoped == null)
            {
                this.namedRangesNonScoped = new Dictionary<object, object>();
            }
            this.namedRangesNonScoped.Clear();
            foreach (string key in NamedRanges.Keys)
            {
                CheckAddNonScopedNamedRange(key);
            }
        }

        /// <summary>
        /// Sheet scoped named ranges are added only to the scoped dictionary and non scoped.
        /// From non scoped dictiornary non scoped named ranges can be retrieved.
        /// When a sheet scoped named range is retrieved, from the sheet name the value is retrieved from dictinory namedRanges.
        /// </summary>
        private void CheckAddNonScopedNamedRange(string key)
        {
            // The first '!' splits the key. For example, "SHEET1!RATE" also registers "RATE" with
            // the same value. When two sheets define the same name, the first one added keeps the
            // non-scoped entry. Keys without '!' are not copied.
            int index = -1;
            if ((index = key.IndexOf('!')) > -1)
            {
                string val = key.Substring(index + 1);
                if(!this.namedRangesNonScoped.ContainsKey(val))
                    this.namedRangesNonScoped.Add(val, NamedRanges[key]);
            }
        }

        /// <summary>
        /// The name is uppercased with the invariant culture, so stored keys are always uppercase.
        /// An existing name returns false and keeps its old range. A null name throws on the
        /// ToUpper call.
        /// </summary>
        public bool AddNamedRange(string name, string range)
        {
            name = name.ToUpper(CultureInfo.InvariantCulture);
            if (!NamedRanges.ContainsKey(name))
            {
                this.NamedRanges.Add(name, range);
                CheckAddNonScopedNamedRange(name);
                return true;
            }
            return false;
        }

        /// <summary>
        /// An entry whose value is null is neither removed nor reported as removed. After a removal
        /// the whole non-scoped map is rebuilt, because another sheet's entry with the same
        /// unqualified name may now take that slot.
        /// </summary>
        public bool RemoveNamedRange(string name)
        {
            name = name.ToUpper(CultureInfo.InvariantCulture);
            if (NamedRanges.ContainsKey(name) && NamedRanges[name] != null)
            {
                this.NamedRanges.Remove(name);
                PopulateNamedRangesNonScoped();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces every named range and table reference in argList with its range text, in place.
        /// startIndex is the start of the current segment, and length is the segment's length
        /// measured from startIndex, ending at the next break character. When a '[' opens a table
        /// reference, the segment ends at its matching ']' instead. The findNamedRange flag set by
        /// CheckForNamedRange decides whether a returned value counts as a hit, and it is cleared
        /// after each segment. The errorFormula flag is cleared before the method returns, so it
        /// affects at most one call.
        /// </summary>
        internal void MarkNamedRanges(ref string argList)
        {
            // Each of these characters ends a name segment.
            char[] breaks = new char[] {')', CalcEngine.ParseArgumentSeparator, '}', '+', '-', '*', '/', '<', '>', '=', '&', ':', '%'};
            int startIndex = 0;
            // Leading '(' and '{' are skipped so the first segment starts at a name. The scan
            // stops before the last character.
            while ((startIndex < argList.Length - 1) && (argList[startIndex] == '(' || argList[startIndex] == '{'))
                startIndex++;
            if (argList.IndexOf("#N/A") > -1)//to avoid #N/A values in N/A change it to different identifier & After named ranges parsed change back to #N/A 
             argList= argList.Replace("#N/A","#N~A");
            // The '/' in this error literal is a break character, so it is masked the same way and
            // restored before returning.
            if (argList.IndexOf("#DIV/0!") > -1)
                argList = argList.Replace("#DIV/0!", "#DIV~0!");
            int length = startIndex;
            // A bracket that comes after the first break character belongs to a later segment, so
            // the plain break search is enough. Otherwise FindNextEndIndex measures to the closing
            // ']', keeping break characters inside a table reference such as Table1[Col-1] within
            // one segment.
            if ((argList.IndexOf("[") == -1 && !argList.StartsWith("!")) || (argList.Substring(startIndex).IndexOf("[") > argList.Substring(startIndex).IndexOfAny(breaks)))
                length = argList.Substring(startIndex).IndexOfAny(breaks);
            else
                this.FindNextEndIndex(argList, ref length);
            string value = null;
            string updatedValue = string.Empty;
            // The loop runs only while a break character still follows the segment. The final
            // segment with no break after it, where length is -1, is handled at the bottom of the
            // loop.
            while (length > -1 && ((length + startIndex) < argList.Length))
            {

                value = null;
                value = this.CheckForNamedRange(argList.Substring(startIndex, length));
                if (string.IsNullOrEmpty(value) || findNamedRange == false)
                {
                    // Fallback for a segment of the form "!x!NAME". The text after the second '!'
                    // is looked up on its own. For "!1!RATE" that text is "RATE". The check on one
                    // extra character skips the segment when ':' follows it, because that is a
                    // range start rather than a name.
                    if (argList.Substring(startIndex, length).StartsWith("!"))
                    {
                        int exclamatoryIndex = argList.Substring(startIndex, length).IndexOf('!', 1);
                        if (exclamatoryIndex > 1 && !(argList.Substring(startIndex, length + 1).Contains(":")))
                        {
                            string exclmtRange = argList.Substring(startIndex).Substring(exclamatoryIndex + 1, length - exclamatoryIndex - 1);
                            if (this.TryGetNamedRange(exclmtRange, out updatedValue))
                            {
                                findNamedRange = true;
                                value = Convert.ToString(updatedValue);
                            }
                        }
                    }
                }
                if (!string.IsNullOrEmpty(value) && findNamedRange)
                {
                    // The found value is resolved once more, so a name defined as another name is
                    // expanded one further level.
                    value = this.CheckForNamedRange(value);
                    // When errorFormula is set, argument separators in the value become ':' and
                    // the flag is used up.
                    if (value.Contains(CalcEngine.parseArgumentSeparator.ToString()) && errorFormula)
                    {
                        value = value.Replace(CalcEngine.parseArgumentSeparator, ':');
                        errorFormula = false;
                    }
                    // A braced array constant has its braces turned into TIC characters before
                    // library formulas inside it are marked.
                    if (value.StartsWith(BRACELEFT) && value.EndsWith(BRACERIGHT))
                    {
                        value = value.Replace(BRACELEFT, TIC);
                        value = value.Replace(BRACERIGHT, TIC);
                    }
                    MarkLibraryFormulas(ref value);
                }
                if (!string.IsNullOrEmpty(value))
                {
                    // The segment is spliced out and the value put in its place. The scan then
                    // moves past the value and the break character after it.
                    argList = argList.Substring(0, startIndex) + value + argList.Substring(startIndex + length);
                    startIndex += value.Length + 1;
                }
                else
                {
                    // An unresolved segment is skipped together with its break character. A run of
                    // digits right after it is skipped too, so a numeric literal following an
                    // operator is never looked up as a name.
                    startIndex += length + 1;
                    while (startIndex < argList.Length && Char.IsDigit(argList[startIndex]) && argList[startIndex] != '!')
                    {
                        startIndex++;
                    }
                }

                findNamedRange = false;
                // One opening '{' or '(' at the new position is skipped, matching the skip done
                // before the first segment.
                if (startIndex < argList.Length - 1)
                {
                    if (argList[startIndex] == '{' || argList[startIndex] == '(')
                        startIndex++;
                }
                length = startIndex;
                if (argList.IndexOf("[") == -1 || argList.Substring(startIndex).IndexOf("[") > argList.Substring(startIndex).IndexOfAny(breaks))
                    length = argList.Substring(startIndex).IndexOfAny(breaks);
                else
                    this.FindNextEndIndex(argList, ref length);
                // A zero length means two break characters are adjacent, as in "),". The start
                // advances until a segment of non-zero length is found or the text ends.
                while (length == 0 && startIndex < argList.Length - 1)
                {
                    startIndex++;
                    int curIndex = startIndex;
                    int offset;
                    if (argList.Substring(startIndex)[0] == '(' || argList.Substring(startIndex)[0] == '{')
                        offset = 1;
                    else
                        offset = 0;
                    startIndex = curIndex + offset;
                    if (argList.Substring(startIndex).IndexOf("[") > argList.Substring(startIndex).IndexOfAny(breaks))
                        length = argList.Substring(startIndex).IndexOfAny(breaks); //Done to handle nested breakers when tables are inside
                    else
                        this.FindNextEndIndex(argList.Substring(startIndex), ref length);
                }
                // This is the tail with no break character after it, or a tail that still contains
                // '['. The whole remainder is looked up as one name. On a hit it replaces the rest
                // of argList, and a single trailing ')' is put back if the tail ended with one.
                if (length == -1 || argList.Substring(startIndex).Contains("["))
                    if (startIndex < argList.Length)
                    {
                        value = this.CheckForNamedRange(argList.Substring(startIndex));
                        if (!string.IsNullOrEmpty(value) && findNamedRange) //To avoid infinitive loop
                        {
                            findNamedRange = false;
                            MarkLibraryFormulas(ref value);
                            if (value != null)
                            {
                                if (argList.Substring(startIndex).EndsWith(")"))
                                {
                                    argList = argList.Substring(0, startIndex) + value + ")";
                                }
                                else
                                {
                                    argList = argList.Substring(0, startIndex) + value;
                                }
                                startIndex += (value).ToString().Length + 1;
                            }
                        }
                    }
            }
            if (errorFormula)
                errorFormula = false;
            // The masked error literals are restored so the caller sees the original spelling.
            if (argList.IndexOf("#N~A") > -1)
                argList = argList.Replace("#N~A", "#N/A");
            if (argList.IndexOf("#DIV~0!") > -1)
                argList = argList.Replace("#DIV~0!", "#DIV/0!");
        }

        /// <summary>
        /// Converts a table reference into the cell range it covers by looking up the table parts
        /// as named ranges. Each lookup sets findNamedRange; any failed lookup clears it and
        /// returns null. Table references using the row marker resolve against the row of the
        /// current cell, this.cell. Other references resolve a column, a special part or a span of
        /// columns. The result is uppercased.
        /// </summary>
        internal string GetTableRange(string text)
        {
            string result = null;
            string val = text.Replace(TABLE_DATA, "");
            string Service = string.Empty;
            string matchedString = string.Empty;
            // The separator is stripped from the text only when the text as a whole is not a named
            // range itself.
            if (val.IndexOf(CalcEngine.ParseArgumentSeparator) > -1
                && !NamedRanges.ContainsKey(val))
            {
                //Remove the compute engine delimiter from ranges
                val = val.Replace(CalcEngine.ParseArgumentSeparator.ToString(), "");
            }
            string names = "";
            if (text.ToUpper().Contains(TABLE_ROW))
            {
                //Retrieving current row reference with the current cell reference
                //sample format:
                // Table1[#This Row]; Table1[[#This Row],[Col1]]; 
                // [#This Row] removed from range.

                val = val.EndsWith(")") ? val.Replace(")", "") : val;
                // A span such as Table1[[#This Row],[Col1]:[Col2]]. The text before the row marker
                // is put in front of each endpoint, and each endpoint is looked up. The cell the
                // lookup yields for each endpoint, as returned by GetCellFrom, is joined with ':'
                // in between. The sheet token of the last endpoint goes in front of the whole
                // span.
                if (val.Contains(":"))
                {
                    string sheetName = string.Empty;
                    string[] nameRange = val.ToUpper().Split(new string[] { TABLE_ROW }, StringSplitOptions.None);
                    string[] args = SplitArguments(nameRange[1], ':');

                    for (int i = 0; i <= args.Length - 1; i++)
                    {
                        args[i] = nameRange[0] + args[i];
                        matchedString = args[i].ToUpper().Replace(TABLE_ROW, "").Replace("[[", "[").Replace("]]", "]");
                        if (this.TryGetNamedRange(matchedString, out Service))
                        {
                            findNamedRange = true;
                            result = Convert.ToString(Service);
                        }
                        if (result == null)
                        {
                            findNamedRange = false;
                            return result;
                        }
                        result = result.ToUpper();
                        PutTokensForSheets(ref result);
                        result = result.Replace("$", "");
                        sheetName = SheetToken(result.Replace(TIC, string.Empty));
                        if (i == args.Length - 1)
                            names += GetCellFrom(result);
                        else
                            names += GetCellFrom(result) + ":";
                    }
                    names = sheetName + names;
                }
                else
                {
                    // For a single column, the column's full range is looked up. The cell in the
                    // current row is then chosen by offsetting from the range's top row. For
                    // example, with the range starting at row 2 and the current cell in row 5,
                    // element 3 of the GetCellsFromArgs list is taken. The current row must lie
                    // within the column's rows, or the index falls outside the array.
                    matchedString = val.ToUpper().Replace(TABLE_ROW, "").Replace("[[", "[").Replace("]]", "]");
                    if (this.TryGetNamedRange(matchedString, out Service))
                    {
                        findNamedRange = true;
                        result = Convert.ToString(Service);
                    }
                    if (result == null)
                    {
                        findNamedRange = false;
                        return result;
                    }

                    result = result.ToUpper();
                    int rowIndex = this.RowIndex(this.cell);
                    result = result.Replace("$", "");
                    this.PutTokensForSheets(ref result);
                    int topIndex = this.GetTopRowIndexFromRange(result);
                    names = this.GetCellsFromArgs(result)[rowIndex - topIndex];
                }
            }
            else
            {
                //Retrieving columns in a table
                //sample format:
                // Sales[Amount] => range = "Sales[Amount"
                // Sales[[#All], [#Headers],[Amounts]]]  => range = "Sales[[#All], [Amounts"

                if (val.EndsWith("["))
                    val = val.Replace("[", "");
                val = val.EndsWith(")") ? val.Replace(")", "") : val;
                // For totals, headers, data and #All placed right after '[', every '#' is removed,
                // so the lookup key carries no '#'.
                if ((val.ToUpper().Contains(TABLE_TOTALS) || (val.ToUpper().Contains("#ALL")
                    && val.IndexOf("[") == (val.ToUpper().IndexOf("#ALL") - 1)) || val.ToUpper().Contains(TABLE_HEADERS)
                    || (val.ToUpper().Contains(TABLE_DATA))))
                    val = val.Replace("#", "");
                if (this.TryGetNamedRange(val.ToUpper(), out Service))
                {
                    findNamedRange = true;
                    names = Convert.ToString(Service);
                }

                // Calculated columns are retrieved from table.
                if (val.Contains(":") && val.EndsWith("]") && string.IsNullOrEmpty(names))
                {
                    string sheetName = string.Empty;
                    string tableName = string.Empty;
                    int val1 = 0;
                    if (!val[val1].Equals('['))
                    {
                        while (!val[val1].Equals('['))
                        {
                            tableName += text[val1];
                            val1++;
                        }
                    }
                    if (NamedRanges.ContainsKey(tableName))
                    {
                        tableName = tableName + "[";
                        string[] args = SplitArguments(val.Substring(val1 + 1), ':');
                        for (int i = 0; i <= args.Length - 1; i++)
                        {
                            args[i] = tableName + args[i];
                            matchedString = args[i].ToUpper().Replace("[[", "[").Replace("]]", "]");
                            if (TryGetNamedRange(matchedString, out Service))
                            {
                                findNamedRange = true;
                                result = Convert.ToString(Service);
                            }
                            if (result == null)
                            {
                                findNamedRange = false;
                                return result;
                            }

                            result = result.ToUpper();
                            PutTokensForSheets(ref result);
                            result = result.Replace("$", "");

                            sheetName = SheetToken(result.Replace(TIC, string.Empty));
                            string[] cells = GetCellsFromArgs(result);
                            if (i == args.Length - 1)
                                names += string.Format("{0}{1}",
                                  RangeInfo.GetAlphaLabel(ColIndex(cells[cells.Length - 1])),
                                  RowIndex(cells[cells.Length - 1]));
                            else
                                names += string.Format("{0}{1}",
                                   RangeInfo.GetAlphaLabel(ColIndex(cells[0])),
                                   RowIndex(cells[0])) + ":";
                        }
                        names = sheetName + names;

                    }
                }

                // Nothing resolved, so the flag is cleared and null tells CheckForNamedRange to
                // try other lookups.
                if (string.IsNullOrEmpty(names))
                {
                    findNamedRange = false;
                    return null;
                }
            }
            return names.ToUpper();
        }

        /// <summary>
        /// Returns the row of the first cell of a range, or the row of the cell itself when the
        /// range has no ':'. MarkColonsInQuotes processes the range before the ':' search. A sheet
        /// token enclosed by two '!' characters is removed before the ':' is located. For example,
        /// "!0!A3:A9" becomes "A3:A9", and the row is taken from "A3".
        /// </summary>
        internal int GetTopRowIndexFromRange(string range)
        {
            MarkColonsInQuotes(ref range);
            int count;
            int index = range.IndexOf(':');
            if (index == -1)
            {
                //This case while, the given range is only one cell, eg., A1
                return RowIndex(range);
            }
            string eqSign = string.Empty;
            int eqIndex = range.IndexOf('!');
            if (eqIndex > -1)
            {
                int eqLastIndex = range.IndexOf('!', eqIndex + 1);
                if (eqLastIndex > -1)
                {
                    eqSign = range.Substring(eqIndex, eqLastIndex - eqIndex + 1);
                    range = range.Replace(eqSign, string.Empty);
                    index = range.IndexOf(':');
                }
            }

            count = RowIndex(range.Substring(0, index));
            return count;
        }

        /// <summary>
        /// Tries in turn: the UpdateExternalFormula handler for text with '!' and brackets or an
        /// external workbook; GetTableRange for text with '[' but without both ']' and '!'; a
        /// direct lookup with quotes removed and the text uppercased; and, when names exist and the
        /// text is not blank, the UpdateNamedRange handler. boo records a hit made by this call, so
        /// a findNamedRange value still true from an earlier call is cleared when nothing matched
        /// here. On a miss the text is returned unchanged.
        /// </summary>
        internal string CheckForNamedRange(string text)
        {
            string result = string.Empty;
            bool boo = false;
            if (text.Contains("!"))
            {
                if ((text.Contains("[") && text.Contains("]")) || CheckHasExternalWorkbook(text))
                {
                    if (this.UpdateExternalFormula != null)
                    {
                        UpdateExternalFormulaEventArgs args = new UpdateExternalFormulaEventArgs(text);
                        this.UpdateExternalFormula(this, args);
                        if (args.IsFormulaUpdated)
                        {
                            text = args.parsedFormula;
                            findNamedRange = true;
                            boo = true;
                        }
                    }
                }
            }
            if (text.Contains("[") && (!text.Contains("]") || !text.Contains("!")))
            {
                // For table ranges.
                string addressBookValues = GetTableRange(text);
                if (addressBookValues != null)
                {
                    findNamedRange = true;
                    boo = true;
                    text = addressBookValues;
                }
            }
            else if (TryGetNamedRange(text.ToUpper().Replace("'",string.Empty), out result))
            {
                findNamedRange = true;
                boo = true;
                text = result;
            }
            else if (this.NamedRanges.Count > 0 && !string.IsNullOrEmpty(text.Trim()))
            {
                if (UpdateNamedRange != null)
                {
                    UpdateNamedRangeEventArgs args = new UpdateNamedRangeEventArgs(text);
                    this.UpdateNamedRange(this, args);
                    if (args.IsFormulaUpdated)
                    {
                        findNamedRange = true;
                        boo = true;
                        text = args.Address;
                        text = text.ToUpper();
                    }
                }
            }
            if (!boo && findNamedRange)
            {
                findNamedRange = false;
            }
            if (findNamedRange)
            {
                // Text starting with '!', "q" or "bq" is left without sheet tokens being added.
                if ((!text.StartsWith("!"))
                    && (!text.StartsWith("q"))
                    && (!text.StartsWith("bq")))
                {
                    PutTokensForSheets(ref text);
                }
                // Only a single cell reference with a '$' gets the treatment below; ranges just
                // lose their '$' characters. Two '$' characters, as in "$B$7", mean a fully
                // absolute cell, which is returned stripped. With only the column fixed, the row
                // is replaced by the current cell's row, so "$B7" with the current cell in row 12
                // becomes "B12". With only the row fixed, the column is replaced by the current
                // cell's column label. When this.cell is empty, row and column index 0 are used.
                if (text.Contains("$"))// To support $ reference in named ranges.
                {
                    if (IsCellReference(text.Replace("$", "")) && (!text.Contains(":")))
                    {
                        string resValue = string.Empty;
                        string sheetName = SheetToken(text.Replace(TIC, string.Empty));
                        if (!string.IsNullOrEmpty(sheetName))
                        {
                            text = text.Replace(sheetName, string.Empty);
                        }
                        string[] array = text.Split(new char[] { '$' });
                        if (array.Length > 2)
                        {
                            return sheetName + text.Replace("$", "");
                        }
                        string replaceValue = string.Empty;
                        int row = 0;
                        int col = 0;
                        if (this.cell != string.Empty)
                        {
                            row = this.RowIndex(this.cell);
                            col = this.ColIndex(this.cell);
                        }
                        if (text.StartsWith("$"))
                        {
                            resValue += text[0];
                            for (int i = 1; i < text.Length; i++)
                            {
                                if ((i < text.Length) && Char.IsLetter(text[i]))
                                {
                                    resValue += text[i];
                                }
                                else if ((i < text.Length) && char.IsDigit(text[i]))
                                {
                                    replaceValue += text[i];
                                }
                            }
                            replaceValue = row.ToString();
                            resValue += replaceValue;
                        }
                        else
                        {
                            // Letters before the '$' are dropped in favour of the current column's
                            // label, and the row digits after it are kept. For example, "B$7" with
                            // the current column 4 becomes the label for 4 followed by 7.
                            for (int i = 0; i < text.Length; i++)
                            {
                                if ((i < text.Length) && Char.IsLetter(text[i]))
                                {
                                    replaceValue += text[i];
                                }
                                else
                                {
                                    if ((i < text.Length) && ('$' == text[i]))
                                    {
                                        replaceValue = RangeInfo.GetAlphaLabel(col).ToString();
                                        resValue += replaceValue + text[i];
                                    }
                                    if ((i < text.Length) && char.IsDigit(text[i]))
                                    {
                                        resValue += text[i];
                                    }
                                }
                            }
                        }
                        text = sheetName + resValue;
                    }
                    text = text.Replace("$", "");
                }

            }
            return text;
        }
        /// <summary>
        /// Handles the space-separated intersection operator. It returns true only when the
        /// UpdateNamedRange handler reports an update; otherwise finalValue is empty and the result
        /// is false. It is tried only when names exist and the formula has a space, no '[' and no
        /// doubled TIC.
        /// </summary>
        internal bool CheckIfNameRangesIntersect(string formula, out string finalValue)
        {
            string[] splitRanges = null;
            string parsedFormula = string.Empty;
            if (this.NamedRanges != null && formula.Contains(" ") && NamedRanges.Count > 0 && !formula.Contains("[") && !formula.Contains(TIC + TIC))
            {
                /* Intersection operator shouldn't adds if any named range are available with in tic */
                bool isRangeWithinTic = false;
                // When quotes are present and none of the pieces between them is a named range,
                // the text is treated as quoted and the method falls through to return false.
                if (formula.Contains(TIC))
                {
                    isRangeWithinTic = true;
                    splitRanges = formula.Split(new string[] { TIC }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < splitRanges.Length; i++)
                    {
                        string range = string.Empty;
                        if (this.TryGetNamedRange(splitRanges[i].ToUpper(), out range))
                        {
                            isRangeWithinTic = false;
                        }
                        if (i == splitRanges.Length - 1)
                        {
                            parsedFormula += splitRanges[i];
                        }
                        else
                        {
                            parsedFormula += splitRanges[i] + TIC;
                        }
                    }
                    finalValue = parsedFormula;
                }
                if (!isRangeWithinTic)
                {
                    string range = string.Empty;
                    parsedFormula = string.Empty;
                    string sheetName = string.Empty;
                    string rangeWithOutSheetName = string.Empty;
                    // Each space-separated part is rewritten: a name becomes its range; a part
                    // starting with "q" and ending in RIGHTBRACKET is computed; a range with ':'
                    // and no token characters is kept. Any other part has its sheet token removed.
                    // Its leading run of cell-reference characters is collected into sheetName,
                    // and the letters, digits and quotes after that run are collected into
                    // rangeWithOutSheetName. The part is then replaced by the token plus the
                    // leading run.
                    splitRanges = formula.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < splitRanges.Length; i++)
                    {
                        if (this.TryGetNamedRange(splitRanges[i].ToUpper(), out range)) //Support Of Names(Intersection operator when names are entered directly in formula)
                        {
                            splitRanges[i] = range.ToUpper();
                        }
                        else if (splitRanges[i].StartsWith("q") && splitRanges[i].EndsWith(RIGHTBRACKET.ToString())) //Support Of Aggregative functions for ranges intersection     
                        {
                            splitRanges[i] = this.ComputedValue(splitRanges[i]); //To Compute the Aggregate function   (eg,SUM(A1:B2 C1:D1))                       
                        }
                        else if (splitRanges[i].Contains(":") && splitRanges[i].IndexOfAny(tokens) == -1) //Range intersection without Colon
                        {
                            splitRanges[i] = splitRanges[i];
                        }
                        else
                        {
                            int j = 0;
                            splitRanges[i] = splitRanges[i].Replace('\x92'.ToString(), string.Empty);
                            string token = SheetToken(splitRanges[i]); // Avoids conflicts when performing intersection with a sheet name
                            if (token != string.Empty)
                                splitRanges[i] = splitRanges[i].Replace(token, string.Empty);
                            while (j < splitRanges[i].Length && (Char.IsDigit(splitRanges[i][j]) | splitRanges[i][j] == ':' |
                             (j != 0 && IsUpper(splitRanges[i][j]) && !Char.IsDigit(splitRanges[i][j - 1])) | (j != 0 && splitRanges[i][j] == '!' && !Char.IsDigit(splitRanges[i][j - 1])) | (j == 0 && IsUpper(splitRanges[i][j]))))
                            {//To support range like=> (A1:A2:A3 A2...) eradicate the error in same case
                                sheetName += splitRanges[i][j++];
                            }
                            while (j != splitRanges[i].Length && (splitRanges[i][j] == '"' | Char.IsLetter(splitRanges[i][j]) | Char.IsDigit(splitRanges[i][j])))//For matching ranges
                            {
                                rangeWithOutSheetName += splitRanges[i][j++];
                            }

                            splitRanges[i] = token + sheetName;
                        }
                        if (i == splitRanges.Length - 1)
                        {
                            parsedFormula += splitRanges[i];
                        }
                        else
                        {
                            parsedFormula += splitRanges[i] + " ";
                        }
                    }
                    // The rebuilt text goes to the UpdateNamedRange handler. Unless
                    // findRangeIfIntersect is set, the handler's address is resolved through
                    // GetValueFromParentObject. When text was collected after the range, that text
                    // is computed together with the resolved range, or with "0" when the range
                    // came back empty. An empty result with no collected text gives "0".
                    UpdateNamedRangeEventArgs Args = new UpdateNamedRangeEventArgs(parsedFormula);
                    if (UpdateNamedRange != null)
                    {
                        UpdateNamedRange.Invoke(this, Args);
                        if (Args.IsFormulaUpdated)
                        {
                            // Support for intersection of Ranges when the ranges are combination of named and unnamed ranges
                            parsedFormula = Args.Address;
                            parsedFormula = parsedFormula.Replace("$", "");
                            parsedFormula = parsedFormula.ToUpper();
                            this.PutTokensForSheets(ref parsedFormula);
                            if (!findRangeIfIntersect)
                            {
                                parsedFormula = GetValueFromParentObject(parsedFormula); // To Retrieve ranges 
                                if ((rangeWithOutSheetName != string.Empty) && (parsedFormula == string.Empty))// Supporting Intersection operator for Matching Ranges 
                                {
                                    finalValue = ComputedValue("0" + rangeWithOutSheetName);
                                }
                                else if (rangeWithOutSheetName != string.Empty)// To support aggregation function mixed up with Range intersection (SUM(A1:B2 IFDATA(1,3) where 3 is nonrangeable)
                                {
                                    finalValue = ComputedValue(parsedFormula + rangeWithOutSheetName);
                                }
                                else if (parsedFormula == string.Empty)
                                {
                                    finalValue = "0";
                                }
                                else
                                {
                                    finalValue = parsedFormula;
                                }
                            }
                            else
                            {
                                finalValue = parsedFormula;
                            }
                            return true;
                        }
                    }
                }
            }
            finalValue = string.Empty;
            return false;
        }
        /// <summary>
        /// On entry, location is the start index. On return it holds a length measured from that
        /// start. When both '[' and ']' occur after the start, the length reaches just past the ']'
        /// that brings the bracket depth back to zero. For example, "Table1[Col1]+2" from 0 gives
        /// 12, which covers "Table1[Col1]". Otherwise the length runs to the next break character,
        /// or is -1 when there is none. Returns whether a balanced ']' was found.
        /// </summary>
        private bool FindNextEndIndex(string formula, ref int location)
        {
            int flag = 0; char startChar = '['; char endChar = ']';
            char[] breaks = new char[] {')', CalcEngine.ParseArgumentSeparator, '}', '+', '-', '*', '/', '<', '>', '=', '&', ':', '%'};
            int loc = location;
            bool isContinue = false;
            if (formula.Substring(loc).IndexOf(startChar) > -1 && formula.Substring(loc).IndexOf(endChar) > -1)
            {
                while (!isContinue && location < formula.Length)
                {
                    if (formula[location] == '[')
                    {
                        flag++;
                    }
                    else if (formula[location] == ']')
                    {
                        flag--;
                        if (flag == 0)
                        {
                            isContinue = true;
                            //Support of External Workbook References in the formula
                            if (this.UpdateExternalFormula != null && location + 1 < formula.Length)
                            {
                                // With an external-formula handler attached, a ']' followed
                                // directly by '!' extends the segment to the next break character.
                                // For example, "[1]!Name+2" gives a length of 8, which covers
                                // "[1]!Name".
                                if (formula[location + 1].Equals('!'))
                                {
                                    location = location + formula.Substring(location + 1).IndexOfAny(breaks);
                                }
                            }
                        }
                    }
                    location = location + 1;
                }
            }
            else
            {
                location = location + formula.Substring(loc).IndexOfAny(breaks);
            }
            location = location - loc;
            return isContinue;
        }
        /// <summary>
        /// Requires exactly three arguments, otherwise it returns or throws the
        /// wrong-number-of-arguments error. Each argument is resolved through GetValueFromArg. An
        /// error string found in any argument is returned as is. Parsed values are truncated to int
        /// before GetSerialDateFromDate, so a month of 2.9 counts as 2. sInt keeps its initial 0
        /// when any argument fails to parse; only a -1 from GetSerialDateFromDate gives the
        /// bad-index error.
        /// </summary>
        public string ComputeDate(string argList)
        {
            string[] arguments = SplitArgsPreservingQuotedCommas(argList);
            int length = arguments.GetLength(0);
            if (length != 3 || string.IsNullOrEmpty(argList))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                else
                    return FormulaErrorStrings[wrong_number_arguments];
            }
            double year, month, day;
            year = month = day = 0;
            int sInt = 0;
            bool boo;
            for (int i = 0; i < length; i++)
            {

                double d;
                string error = string.Empty;
                arguments[i] = GetValueFromArg(arguments[i]);
                if (Double.TryParse(arguments[i].Replace(TIC, string.Empty), NumberStyles.Any, null, out d))
                    error = arguments[i];
                else
                    error = FormulaErrorStringCheck(arguments[i], FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(error))
                    return error;
            }
            // Boolean and empty arguments are converted to numbers.
            arguments[0] = (bool.TryParse(arguments[0], out boo)) ? Convert.ToInt16(boo).ToString() : (string.IsNullOrEmpty(arguments[0]) && TreatStringsAsZero) ? "0" : arguments[0];
            arguments[1] = (bool.TryParse(arguments[1], out boo)) ? Convert.ToInt16(boo).ToString() : (string.IsNullOrEmpty(arguments[1]) && TreatStringsAsZero) ? "0" : arguments[1];
            arguments[2] = (bool.TryParse(arguments[2], out boo)) ? Convert.ToInt16(boo).ToString() : (string.IsNullOrEmpty(arguments[2]) && TreatStringsAsZero) ? "0" : arguments[2];

            if (double.TryParse(arguments[0].Replace(TIC, string.Empty),NumberStyles.Any,null, out year) 
                && double.TryParse(arguments[1].Replace(TIC, string.Empty), NumberStyles.Any, null, out month) 
                && double.TryParse(arguments[2].Replace(TIC, string.Empty), NumberStyles.Any, null, out day))
                sInt = GetSerialDateFromDate((int)year, (int)month, (int)day);

            if (sInt == -1)
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[bad_index]);
                else
                    return ErrorStrings[4].ToString();
            }
            // At the outermost computation level with ExcelLikeComputations set, the serial is
            // shown as a short date in the current culture. Nested calls get the bare serial so
            // outer functions can do arithmetic on it.
            if ((computedValueLevel <= 1) && ExcelLikeComputations)
            {
                return CalcEngineHelper.FromOADate(sInt).ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
            }
            else
            {
                return sInt.ToString();
            }
        }
        /// <summary>
        /// TIC characters are removed first. Text that parses as a number, or that does not parse
        /// as a date in the current culture, is handled specially. A positive number is taken as an
        /// OLE date serial. Anything else is computed as a formula and then parsed with
        /// DateTime.Parse. Any exception gives the bad-formula error. The number test uses
        /// CurrentUICulture while the date test uses CurrentCulture.
        /// </summary>
        public string ComputeDatevalue(string argList)
        {
            argList = argList.Replace(TIC, string.Empty);
            DateTime dateT;
            double oValue = 0;
            int day=0;
            try
            {
                if ((Double.TryParse(argList,NumberStyles.Any,CultureInfo.CurrentUICulture,out oValue))
                   || (!(DateTime.TryParse(argList, CultureInfo.CurrentCulture,DateTimeStyles.None, out dateT))))
                {
                    if (oValue > 0)
                    {
                        dateT = CalcEngineHelper.FromOADate(oValue);
                    }
                    else
                    {
                        string txt = this.ComputedValue(argList);
                        txt = txt.Replace(TIC, string.Empty);
                        dateT = DateTime.Parse(txt);
                    }
                }
            }
            catch
            {
                this.ExceptionThrown = true;
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                else
                    return ErrorStrings[1].ToString();
            }
            // The result is one more than the whole days since dateTime1900. With
            // Treat1900AsLeapYear set, every result above 59 is raised by one, so a computed 60 is
            // returned as 61.
            TimeSpan ts = dateT - dateTime1900;
            day = 1 + ts.Days;
            if (Treat1900AsLeapYear)
            {
                if (day > 59)
                {
                    day++;
                }
            }
            return day.ToString();        
        }
        /// <summary>
        /// A value that parses as a date yields its day of month. Otherwise a numeric value is
        /// treated as a serial truncated to int. Below 1 it gives 0, so 0.5 gives 0, while 2.7 is
        /// read as serial 2. Non-numeric text gives the invalid-arguments error.
        /// </summary>
        public string ComputeDay(string argList)
        {
            double val1 = 1;
            DateTime dateT;
            string arg = GetValueFromArg(argList);
            if (DateTime.TryParse(arg.Replace(TIC,string.Empty),out dateT))
            {
                val1 = dateT.Day;
            }
            else
            {
                double num;
                if (double.TryParse(GetValueFromArg(argList),NumberStyles.Any,null, out num))
                {
                    if (num < 1)
                    {
                        val1 = 0;
                    }
                    else
                    {
                        dateT = GetDateFromSerialDate((int)num);
                        val1 = dateT.Day;
                    }
                }
                else
                {
                    return FormulaErrorStrings[invalid_arguments];
                }
            }
            return val1.ToString();
        }
    }
}
