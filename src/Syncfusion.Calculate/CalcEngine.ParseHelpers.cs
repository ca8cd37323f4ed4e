using System;
using System.Collections.Generic;
using System.Globalization;

namespace Syncfusion.Calculate
{
    /// <summary>
    /// The class version of formula engine
    /// </summary>
    public partial class CalcEngine : IDisposable
    {
        #region Private Methods

        /// <summary>
        /// Marks the function enclosed in parens with a .
        /// so we know to ignore that for calculating dependencies. 
        /// Also changes the arg separatorm for functions, as per LIBRARY_ARGUMENT_SEPARATOR.
        /// </summary>
        /// <param name="formula">String containing the formula</param>
        private void MarkLibraryFormulas(ref string formula)
        {
            // The first ')' always closes an innermost group. Each pass rewrites that group's
            // parens into brackets or braces, so the next IndexOf(')') finds the next group out,
            // and the loop ends when no ')' is left.
            int pos = formula.IndexOf(')');
            if (pos == -1)
            {

                // A formula with no parens never enters the loop, so named ranges are marked here
                // instead.
                MarkNamedRanges(ref formula);

            }
            while (pos > -1)
            {
                int level = 0;

                // Walks left from the ')' to its matching '('. The level counter keeps nested
                // pairs from being taken as the match.
                int count = pos - 1;
                // find the matching left paren
                while ((count > -1) && ((formula[count] != '(') || (level != 0)))
                {
                    if (formula[count] == '(')
                        level++;
                    else if (formula[count] == ')')
                        level--;
                    count--;
                }

                // Reaching -1 means no '(' comes before this ')'.
                if (count == -1) // mismatched parentheses
                    throw new ArgumentException(this.FormulaErrorStrings[this.mismatched_parentheses]);

                /*start index of the function name*/
                int functionNameStart = count - 1;
                // Walks left over letters, digits, validFunctionNameChars and the decimal
                // separator to find where the function name starts. Any other character ends the
                // name.
                while (functionNameStart > -1 && (char.IsLetterOrDigit(formula[functionNameStart]) ||
                    validFunctionNameChars.IndexOf(formula[functionNameStart]) > -1 ||
                    formula[functionNameStart].Equals(parseDecimalSeparator)))
                    functionNameStart--;

                // For "=SUM(A1)", count is 4 (the '(') and functionNameStart stops at 0 (the '='),
                // so the length is 4 - 0 - 1 = 3, which gives "SUM".
                int functionNameLength = count - functionNameStart - 1;

                // A name registered with a null delegate is handled like an unknown function.
                if (functionNameLength > 0 && this.LibraryFunctions.ContainsKey(formula.Substring(functionNameStart + 1, functionNameLength)) && this.LibraryFunctions[formula.Substring(functionNameStart + 1, functionNameLength)] != null)
                {
                    // ignoreBracet is reset on every known function, so only the function marked
                    // most recently decides its value.
                    if (formula.Substring(functionNameStart + 1, functionNameLength) == "AREAS")
                        ignoreBracet = true;
                    else
                        ignoreBracet = false;

                    // errorFormula is only ever set to true here, never cleared.
                    if (formula.Substring(functionNameStart + 1, functionNameLength) == "IFERROR" || formula.Substring(functionNameStart + 1, functionNameLength) == "ISERROR")
                        errorFormula = true;
                    // replace the portion containing the range + func with token
                    string funcPart = formula.Substring(count, pos - count + 1);

                    // An array constant passed straight to a function, as in ({...}), is scanned
                    // brace by brace so that a named range written inside braces can be
                    // recognised.
                    if (funcPart.Contains("({") && funcPart.Contains("})"))
                    {
                        string actualFormula = string.Empty;
                        string containsArrayNamedRange = string.Empty;
                        for (int i = 0; i < funcPart.Length; i++)
                        {
                            string currentValue = string.Empty;

                            if (funcPart[i].Equals('{'))
                            {
                                currentValue += funcPart[i++];
                                while (funcPart[i] != '}')
                                {
                                    containsArrayNamedRange += funcPart[i++];
                                }
                            }
                            if (containsArrayNamedRange.IndexOf("[") > -1 && containsArrayNamedRange.IndexOf("]") == -1)
                            {
                                containsArrayNamedRange += funcPart[i++];
                                while (funcPart[i] != '}')
                                {
                                    if (funcPart[i] == ']')
                                        containsArrayNamedRange = CheckForNamedRange(containsArrayNamedRange.Replace("{", "(").Replace("}", ")") + funcPart[i++].ToString());
                                    containsArrayNamedRange += funcPart[i++];
                                }
                            }
                            currentValue += containsArrayNamedRange;
                            currentValue += funcPart[i];
                            // When the braced text turns out to be a named range, the braces are
                            // dropped so it is handled as a plain reference. findNamedRange is
                            // reset afterwards so the next segment starts clean.
                            if (NamedRanges.Count > 0 && !string.IsNullOrEmpty(containsArrayNamedRange.Trim()))
                            {
                                this.CheckForNamedRange(containsArrayNamedRange.ToUpper());
                                if (findNamedRange)
                                    currentValue = currentValue.Replace("{", string.Empty).Replace("}", string.Empty);
                                findNamedRange = false;
                            }
                            containsArrayNamedRange = string.Empty;
                            actualFormula += currentValue;
                        }
                        funcPart = actualFormula;
                    }
                    // Named ranges inside the call are marked before its parens become brackets.
                    MarkNamedRanges(ref funcPart);
                    // parens are not legal chars for function arguments, so we use brackets
                    formula =
                        formula.Substring(0, functionNameStart + 1) +
                        'q' + formula.Substring(functionNameStart + 1, functionNameLength) +
                        funcPart.Replace('(', this.LEFTBRACKET).Replace(')', this.RIGHTBRACKET) +
                        formula.Substring(pos + 1);
                }
                else if (functionNameLength > 0)
                {
                    // The UnknownFunction event is raised before deciding whether to throw, so a
                    // handler sees every unknown name, including ones later tolerated inside
                    // IFERROR/ISERROR.
                    if (UnknownFunction != null)
                    {
                        GridSheetFamilyItem family = GetSheetFamilyItem(grid);
                        ICalcData gridView = grid;
                        /* sheet token of the current cell being calculated*/
                        string currentCellToken = this.SheetToken(cell);
                        string currentCellAddress = cell;
                        if (currentCellToken.Length > 0)
                        {
                            // For a sheet-qualified cell, the grid is looked up from the sheet
                            // token and the token prefix is cut off the address.
                            gridView = family.TokenToParentObject[currentCellToken] as ICalcData;
                            currentCellAddress = currentCellAddress.Substring(currentCellAddress.LastIndexOf('!') + 1);
                        }

                        // The handler receives the address as "SheetName!Address", using the first
                        // sheet name that maps to the same grid object.
                        foreach (string sheetName in family.SheetNameToParentObject.Keys)
                        {
                            // current cell sheet object is matching with look up object
                            if (family.SheetNameToParentObject[sheetName].Equals(gridView))
                            {
                                currentCellAddress = sheetName + "!" + currentCellAddress;
                                break;
                            }
                        }


                        UnknownFunctionEventArgs args = new UnknownFunctionEventArgs();
                        args.MissingFunctionName = formula.Substring(functionNameStart + 1, functionNameLength);
                        args.CellLocation = currentCellAddress;
                        UnknownFunction(this, args);

                        if (formula.Substring(functionNameStart + 1, functionNameLength) == "AREAS")
                        {
                            ignoreBracet = true;
                        }
                        else
                        {
                            ignoreBracet = false;
                        }

                    }
                    // An unknown function that directly follows IFERROR or ISERROR does not throw.
                    // Every occurrence of its name is replaced with ErrorStrings[5], and the whole
                    // formula is marked again recursively.
                    if (((formula.Contains("IFERROR") && formula.Substring(0, formula.IndexOf(formula.Substring(functionNameStart + 1, functionNameLength)) - 1).EndsWith("IFERROR")) || (formula.Contains("ISERROR") && formula.Substring(0, formula.IndexOf(formula.Substring(functionNameStart + 1, functionNameLength)) - 1).EndsWith("ISERROR"))))
                    {
                        formula = formula.Replace(formula.Substring(functionNameStart + 1, functionNameLength), ErrorStrings[5].ToString());
                        MarkLibraryFormulas(ref formula);

                    }
                    else
                        throw new ArgumentException(this.FormulaErrorStrings[this.bad_index]); // invalid function name
                }
                else // just parens, no function name
                {
                    // Plain grouping parens become braces, which keeps them out of the ')' search.
                    // They are turned back into parens at the end.
                    string arrayNamedRange = string.Empty;
                    if (count > 0)
                    {
                        arrayNamedRange = formula.Substring(0, count);
                    }

                    arrayNamedRange = arrayNamedRange + '{' + formula.Substring(count + 1, pos - count - 1) + '}';
                    if (pos < formula.Length)
                    {
                        arrayNamedRange = arrayNamedRange + formula.Substring(pos + 1);
                    }
                    // Named-range marking is skipped while doubled parens remain in the text.
                    if (!arrayNamedRange.Contains("((") && !arrayNamedRange.Contains("))"))
                        MarkNamedRanges(ref arrayNamedRange);
                    formula = arrayNamedRange;

                }
                pos = formula.IndexOf(')');
            }
            // Restores every brace to a paren. This also applies to braces that came from array
            // constants.
            formula = formula.Replace('{', '(').Replace('}', ')');
        }
        /// <summary>
        /// Find and store all strings in motones
        /// </summary>
        /// <param name="text">String to clean</param>
        /// <returns>Cleaned text containing internal mones</returns>
        internal Dictionary<Object, Object> SaveStrings(ref string text)
        {
            // Stays null when the text contains no TIC at all. Callers receive null in that case,
            // and SetStrings enumerates its Keys, so it expects a non-null dictionary.
            Dictionary<object, object> strings = null;
            /*Used to replace ""for single quote"" in internal string for IF condition.*/
            string doubleTic = TIC + TIC;
            // saves strings internally in mortons
            int count = 0;
            int pos = -1;
            if ((pos = text.IndexOf(TIC)) > -1)
            {
                while (pos > -1 && pos < text.Length)
                {
                    if (strings == null)
                        strings = new Dictionary<object, object>();
                    // A TIC in the last position has no possible closing partner, so it is treated
                    // as unmatched.
                    int strEnd = pos + 1 < text.Length ? text.IndexOf(TIC, pos + 1) : -1;
                    if (strEnd > -1)
                    {
                        // The counter is increased until the key does not already appear in the
                        // text. This stops a literal that happens to look like a marker from being
                        // confused with one.
                        string uniqueKey = TIC + UNIQUESTRINGMARKER + count.ToString() + TIC;
                        while (text.Contains(uniqueKey))
                        {
                            count++;
                            uniqueKey = TIC + UNIQUESTRINGMARKER + count.ToString() + TIC;
                        }
                        // A TIC directly after the closing one is an escaped quote (doubled TIC),
                        // so the literal is extended to the next TIC. If there is none, the quotes
                        // are mismatched.
                        if (strEnd < text.Length - 2 && text[strEnd + 1] == TIC[0])
                        {
                            strEnd = text.IndexOf(TIC, strEnd + 2);
                            if (strEnd == -1)
                            {
                                throw new ArgumentException(this.FormulaErrorStrings[this.mismatched_tics]); // odd number of tics
                            }
                        }
                        // The stored value keeps its surrounding TICs, so SetStrings restores the
                        // literal exactly as written.
                        string textValue = text.Substring(pos, strEnd - pos + 1);

                        strings.Add(uniqueKey, textValue);

                        /*Replace "" with ' to display and count the length of the string appropriately.*/
                        textValue = textValue.Replace(doubleTic, TIC);

                        count++;

                        // The literal is swapped for its key, and the search restarts just past
                        // the key so the key's own TICs are not read as new strings.
                        text = text.Substring(0, pos) + uniqueKey + text.Substring(strEnd + 1);

                        pos = pos + uniqueKey.Length;
                        if (pos < text.Length)
                            pos = text.IndexOf(TIC, pos); // find next string
                    }
                    else if (strEnd == -1 && text.IndexOf('!') > -1 && pos < text.IndexOf('!', pos))
                    /*For sheet tab name enclosed with TIC symbol*/
                    {
                        string tabName = string.Empty;
                        // Collects characters leftward from the '!' until a ValidPrecedingChars
                        // character is reached. That span must begin and end with TIC.
                        for (int currentPos = text.IndexOf('!', pos) - 1; currentPos > -1; currentPos--)
                        {
                            if (ValidPrecedingChars.Contains(text[currentPos].ToString()))
                            {
                                break;
                            }
                            else
                                tabName = text[currentPos].ToString() + tabName;
                        }
                        /*Check whether tab name not enclosed in TIC symbol then throw an error*/
                        if (!tabName.StartsWith("'") || !tabName.EndsWith("'"))
                            throw new ArgumentException(this.FormulaErrorStrings[this.mismatched_tics]);
                        if (tabName.StartsWith("'"))
                            tabName = tabName.Remove(0, 1);
                        if (tabName.EndsWith("'"))
                            tabName = tabName.Remove(tabName.Length - 1, 1);
                        /*Check whether tab name not contains in sheet name list then throw an error*/
						if (!this.SortedSheetNames.Contains(tabName.ToUpper()))
						{
                            throw new ArgumentException(this.FormulaErrorStrings[this.missing_sheet]);
                        }
                        // Continues from the TIC after the opening one, which is the closing quote
                        // of the sheet name.
                        if (pos + 1 < text.Length)
                            pos = text.IndexOf(TIC, pos + 1);
                    }
                    else
                        throw new ArgumentException(this.FormulaErrorStrings[this.mismatched_tics]); // odd number of tics
                }


            }

            return strings;
        }

        /// <summary>
        /// Replace strings back in text
        /// </summary>
        /// <param name="retValue">Input by reference text string</param>
        /// <param name="strings">String Dictionary</param>
        internal void SetStrings(ref string retValue, Dictionary<Object, Object> strings)
        {
            foreach (string uniqueKey in strings.Keys)
            {
                // Each key is replaced wherever it occurs, in the order the dictionary enumerates
                // its keys.
                retValue = retValue.Replace(uniqueKey, (string)strings[uniqueKey]);
            }
        }
        /// <summary>
        /// walk through text backwards looking for the (char)146 block marker, skipping the
        /// arguments between LEFTBRACKET and RIGHTBRACKET.
        /// If no range exists continue until we have looked at the whole string.
        /// </summary>
        /// <param name="text">Text to be parsed</param>
        /// <returns>the index of the next non quoted, non bracketed 
        /// block marker as we move backwards through the string</returns>
        private int FindLastNonQB(string text)
        {
            // -1 is returned when the text has no block marker or no position qualifies.
            int pos = -1; // put at one to start

            if (text.IndexOf((char)146) > -1)
            {
                int level = 0;
                for (int i = text.Length - 1; i >= 0; i--)
                {
                    if (text[i] == this.RIGHTBRACKET)
                        level--;
                    else if (text[i] == this.LEFTBRACKET)
                        level++;
                    else if (text[i] == (char)146 && level == 0) // need to skip any text in params to a function 
                    {
                        pos = i;
                        break;
                    }
                }
            }
            return pos;
        }

        /// <summary>
        /// Get cell from range.
        /// </summary>
        /// <param name="range">range</param>
        /// <returns>Cell Reference address</returns>
        private string GetCellFrom(string range)
        {
            string address = string.Empty;
            // A single cell comes back as a one-element array and is returned unchanged.
            string[] rangeVal = GetCellsFromArgs(range);
            if (rangeVal.Length == 1)
                return rangeVal[0];
            int endpoint = rangeVal.Length - 1;
            int startIndex = RowIndex(rangeVal[0]);
            // A single-row range picks the column of the current cell. For A5:D5 with the current
            // cell at C9, the result is C5. If the current column lies outside the range, the
            // fallback below applies.
            if (startIndex == RowIndex(rangeVal[endpoint]))
            {
                int startCol = ColIndex(rangeVal[0]);
                int endCol = ColIndex(rangeVal[endpoint]);
                int currentColIndex = ColIndex(this.cell);
                if (currentColIndex >= startCol && currentColIndex <= endCol)
                {
                    address = string.Format("{0}{1}", RangeInfo.GetAlphaLabel(currentColIndex), startIndex);
                }
            }
            else
            {
                int startIndexCol;
                // A single-column range picks the row of the current cell. For B2:B10 with the
                // current row 7, the result is B7. A row outside 2..10 returns ErrorStrings[1].
                if ((startIndexCol = ColIndex(rangeVal[0])) == ColIndex(rangeVal[endpoint]))
                {
                    int currentRowIndex = 0;
                    int endRowIndex = RowIndex(rangeVal[endpoint]);

                    // With no current cell, the row stays 0, which is below any start row, so
                    // ErrorStrings[1] is returned.
                    if (this.cell != string.Empty)
                        currentRowIndex = RowIndex(this.cell);
                    if (currentRowIndex >= startIndex && currentRowIndex <= endRowIndex)
                    {
                        return string.Format("{0}{1}", RangeInfo.GetAlphaLabel(startIndexCol), currentRowIndex);
                    }
                    else
                        return ErrorStrings[1].ToString();
                }
            }

            // Fallback for a row range whose columns do not include the current column, or a range
            // that is neither a single row nor a single column: it gives the first column at the
            // start row. A range spanning several rows and columns only gets this value when
            // IsRange accepts it; otherwise the empty string is returned.
            if (address.Equals(string.Empty) && IsRange(range))
            {
                address = string.Format("{0}{1}", RangeInfo.GetAlphaLabel(ColIndex(rangeVal[0])), startIndex);
            }
            return address;
        }
        /// <summary>
        /// walk through text looking for the (char)146 block marker, skipping the arguments
        /// between LEFTBRACKET and RIGHTBRACKET
        /// </summary>
        /// <param name="text">Text to be parsed</param>
        /// <returns>the index of the first non quoted, non bracketed block marker</returns>
        private int FindNonQB(string text)
        {
            // -1 is returned when the text has no block marker or no position qualifies.
            int pos = -1;
            if (text.IndexOf((char)146) > -1)
            {
                int level = 0;
                for (int i = 0; i < text.Length; i++)
                {
                    if (text[i] == this.RIGHTBRACKET)
                        level--;
                    else if (text[i] == this.LEFTBRACKET)
                        level++;
                    else if (text[i] == (char)146 && level == 0) // need to skip any text in params to a function 
                    {
                        pos = i;
                        break;
                    }
                }
            }

            return pos;
        }

        /// <summary>
        /// Remove bracket
        /// </summary>
        /// <param name="text">Source string</param>
        /// <returns>String without bracket</returns>
        private string ZapBlocks(string text)
        {
            if (text.IndexOf(this.LEFTBRACKET) > -1)
            {
                int level = 0;
                for (int i = text.Length - 1; i > 0; i--)
                {
                    if (text[i] == this.RIGHTBRACKET)
                        level--;
                    else if (text[i] == this.LEFTBRACKET)
                        level++;
                    else if (text[i] == this.LEFTBRACKET && level == 0) // need to skip any text in params to a function 
                    {
                        text.Remove(i, 1);
                    }
                }
            }
            return text;
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Adds a new function to the parser.
        /// </summary>
        /// <param name="name">Name of the function.</param>
        /// <param name="func">Function definition as a delegate.</param>
        /// <returns>True if function is added, false if a function with that name already exits.</returns>
        /// <example>This example adds a new function that calculates the sum of the squares
        /// of the arguments. The function example includes an example of creating new functions. This
        /// example shows how to interact with the parser to evaluate expressions, create new functions
        /// and remove existing functions.
        /// <code lang="C#">
        /// CalcEngine ce = new CalcEngine();
        /// ce.AddFunction("SumSq", new CalcEngine.LibraryFunction(Calc.SumSq));
        /// string formula = "=SumSq(5,12)";
        /// double result = (double)ce.Evaluate(formula);
        /// </code> 
        /// </example>
        public bool AddFunction(string name, LibraryFunction func)
        {
            // Names are stored in invariant upper case, so "SumSq" and "SUMSQ" are the same
            // function.
            name = name.ToUpper(CultureInfo.InvariantCulture);
            // An existing entry is never overwritten. It must be removed first.
            if (!LibraryFunctions.ContainsKey(name))
            {
                LibraryFunctions.Add(name, func);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Removes an existing function from the parser.
        /// </summary>
        /// <param name="name">Name of the function</param>
        /// <returns>True if the function is removed.</returns>
        /// <example>This example adds a new function that calculates the sum of the squares
        /// of the arguments. The function example includes an example of creating new functions. This
        /// example shows how to interact with the parser to evaluate expressions, create new functions
        /// and remove existing functions.
        /// <code lang="C#">
        /// CalcEngine ce = new CalcEngine();
        /// ce.RemoveFunction("Exp"); // If the function is not required then remove this function.
        /// </code> 
        /// </example>
        public bool RemoveFunction(string name)
        {
            // The name is not upper-cased here, so it must match the stored upper-case key
            // exactly. An entry whose delegate is null is reported as not removed and stays in the
            // table.
            if (LibraryFunctions.ContainsKey(name) && LibraryFunctions[name] != null)
            {
                LibraryFunctions.Remove(name);
                return true;
            }
            else
                return false;
        }
        #endregion
    }
}
