/*
 * Validates formula arguments and turns formula text into an intermediate form that later
 * evaluation consumes. ParseFormula and ParseAndComputeFormula strip a leading FormulaCharacter
 * and '+', rewrite brace-wrapped array formulas through ArrayParser, and hand the text to Parse.
 * Parse normalizes quotes, named ranges, sheet references, spaces and comparison tokens, then
 * repeatedly replaces the innermost parenthesized group with the result of ParseSimple.
 * ParseSimple collapses sign runs, removes dollar signs and applies per-operator passes in
 * precedence order. The methods share engine state: ExceptionThrown, isRangeOperand (set by
 * ParseFormula and consumed once by Parse), and IsArrayFormula, which is reset only when
 * computedValueLevel is at most 1.
 */
using System;
using System.Collections.Generic;
using System.Text;
using S = System;
using System.Linq;
namespace Syncfusion.Calculate
{
	//=================================================================

	/// <summary>
    /// Implements calc engine.
	/// </summary>
    public partial class CalcEngine
    {
        #region private methods

        #region FormulaError CHecking

        /// <summary>
        /// Formula error string check
        /// </summary>
        /// <param name="args">Formula arguments</param>
        /// <param name="argumentType">Formula argument type </param>
        /// <returns>string value</returns>
        internal string FormulaErrorStringCheck(string args, FormulaArgumentType argumentType)
        {
            // The split array is built once for every case; the None case tests the raw args
            // string instead, and the TwoTextWithNumber and TextWithNumber cases index it
            // directly.
            string[] argsArray = SplitArgsPreservingQuotedCommas(args);
            switch (argumentType)
            {
                // For None, any non-empty argument text is an error, while null or empty args
                // falls through to the final return unchanged.
                case FormulaArgumentType.None:
                    if (!String.IsNullOrEmpty(args))
                    {
                        if (RethrowLibraryComputationExceptions)
                        {
                            libraryComputationException = new S.Exception(FormulaErrorStrings[invalid_arguments]);
                            throw new S.ArgumentException(FormulaErrorStrings[invalid_arguments]);
                        }
                        return FormulaErrorStrings[invalid_arguments];
                    }
                    break;
                // For Range, each argument containing ':' is expanded with GetCellsFromArgs and
                // every cell value is tested against ErrorStrings. An argument without ':' is
                // resolved and then re-validated as Numbers.
                case FormulaArgumentType.Range:
                    // result1 starts empty so that a failed first lookup is skipped by the Length
                    // checks below; it is not cleared between arguments, so after a swallowed
                    // lookup failure the previous value is tested again.
                    string result1 = string.Empty;

                    foreach (string arg in argsArray)
                    {
                        if (arg.IndexOf(':') > -1)
                        {
                            // A range argument that begins with TIC is rejected outright, without
                            // resolving any cells.
                            if (arg.StartsWith(TIC))
                            {
                                if (RethrowLibraryComputationExceptions)
                                {
                                    libraryComputationException = new S.Exception(FormulaErrorStrings[bad_formula]);
                                    throw new S.ArgumentException(FormulaErrorStrings[bad_formula]);
                                }
                                // When rethrowing is off, the caller receives ErrorStrings[1]
                                // rather than the bad_formula text that the exception would carry.
                                return ErrorStrings[1].ToString();
                            }
                            string[] cellsFromArgs = GetCellsFromArgs(arg);
                            foreach (string range in cellsFromArgs)
                            {
                                try
                                {
                                    result1 = GetValueFromArg(range);
                                }
                                catch { }
                                // An empty resolved value, such as a blank cell, is never treated
                                // as an error.
                                if (result1.Length > 0)
                                {
                                    if (ErrorStrings.Contains(result1))
                                    {
                                        if (RethrowLibraryComputationExceptions)
                                        {
                                            libraryComputationException = new S.Exception(FormulaErrorStrings[bad_formula]);
                                            throw new S.ArgumentException(FormulaErrorStrings[bad_formula]);
                                        }
                                        return result1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                result1 = GetValueFromArg(arg);

                            }
                            catch { }
                            if (result1.Length > 0)
                            {
                                // The recursive Numbers check returns either an error string or
                                // its input unchanged, so only a value found in ErrorStrings stops
                                // the loop here; any other result lets the next argument be
                                // checked.
                                string originalReturnValue = FormulaErrorStringCheck(result1, FormulaArgumentType.Numbers);
                                if ((ErrorStrings.Contains(originalReturnValue)))
                                {
                                    return originalReturnValue;
                                }
                            }
                        }
                    }
                    break;
                // The first two entries are both checked as Text and an optional third entry as
                // Numbers; with fewer than two entries the indexing of argsArray[1] throws
                // IndexOutOfRangeException.
                case FormulaArgumentType.TwoTextWithNumber:
                    string textArg1, textArg2, numberArg;

                    textArg1 = FormulaErrorStringCheck(argsArray[0], FormulaArgumentType.Text);
                    if (ErrorStrings.Contains(textArg1))
                        return textArg1;

                    textArg2 = FormulaErrorStringCheck(argsArray[1], FormulaArgumentType.Text);
                    if (ErrorStrings.Contains(textArg2))
                        return textArg2;

                    if (argsArray.Length == 3)
                    {
                        numberArg = FormulaErrorStringCheck(argsArray[2], FormulaArgumentType.Numbers);
                        if (ErrorStrings.Contains(numberArg))
                            return numberArg;
                    }
                    break;
                // Only a first argument that is not numeric once TIC is removed gets resolved; for
                // example "\"12\"" becomes 12 and passes without a lookup.
                case FormulaArgumentType.TextWithNumber:

                    double doubleCheck = 0;
                    double doubleCheck1 = 0;
                    bool boolCheck1 = false;
                    bool arg0Boolean = bool.TryParse(argsArray[0], out boolCheck1);
                    bool arg1Boolean = argsArray.Length == 2 ? bool.TryParse(GetValueFromArg(argsArray[1]), out boolCheck1) : false;
                    if (!Double.TryParse(argsArray[0].Replace(TIC, string.Empty), out doubleCheck))
                    {

                        string textresult = GetValueFromArg(argsArray[0]);
                        if (ErrorStrings.Contains(textresult))
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                libraryComputationException = new S.Exception(FormulaErrorStrings[bad_formula]);
                                throw new S.ArgumentException(FormulaErrorStrings[bad_formula]);
                            }
                            return textresult;
                        }
                    }
                    // The optional second argument is checked only when it is not a plain number,
                    // and the Numbers case decides whether it is acceptable.
                    if (argsArray.Length == 2)
                        if (!Double.TryParse(argsArray[1].Replace(TIC, string.Empty), out doubleCheck1))
                        {
                            string numresult = FormulaErrorStringCheck(argsArray[1], FormulaArgumentType.Numbers);
                            if (ErrorStrings.Contains(numresult))
                                return numresult;
                        }
                    break;
                // Text accepts any resolved value except one in ErrorStrings; numeric arguments
                // are not resolved at all.
                case FormulaArgumentType.Text:

                    double checkError;
                    foreach (string arg16 in argsArray)
                    {
                        bool boolCheck2 = false;
                        bool arg17Boolean = bool.TryParse(argsArray[0], out boolCheck2);
                        if (!Double.TryParse(arg16.Replace(TIC, string.Empty), out checkError))
                        {
                            string result8 = GetValueFromArg(arg16);
                            if (ErrorStrings.Contains(result8))
                            {
                                if (RethrowLibraryComputationExceptions)
                                {
                                    libraryComputationException = new S.Exception(FormulaErrorStrings[bad_formula]);
                                    throw new S.ArgumentException(FormulaErrorStrings[bad_formula]);
                                }
                                return result8;
                            }
                        }
                    }
                    break;
                // For each argument that IsArgumentIsNumber rejects, the resolved value fails in
                // three situations. It fails if it is an error string (returned as is), if it is
                // non-empty text that parses as neither a boolean nor a number, or if the argument
                // holds ':' and IsCellReference accepts it. It also fails if the resolved value
                // starts with TIC and its unquoted text is not a number; these three cases return
                // ErrorStrings[1].
                case FormulaArgumentType.Numbers:
                    double checkError1;
                    foreach (string arg18 in argsArray)
                    {
                        bool boolCheck3 = false;
                        bool arg19Boolean = bool.TryParse(GetValueFromArg(arg18), out boolCheck3);
                        // Because IsArgumentIsNumber splits on the argument separator, a
                        // separator-joined list of numbers counts as a number here as long as
                        // every piece parses.
                        if (!IsArgumentIsNumber(arg18.Replace(TIC, string.Empty)))
                        {

                            string result9 = GetValueFromArg(arg18);
                            if (ErrorStrings.Contains(result9))
                            {
                                if (RethrowLibraryComputationExceptions)
                                {
                                    libraryComputationException = new S.Exception(FormulaErrorStrings[bad_formula]);
                                    throw new S.ArgumentException(FormulaErrorStrings[bad_formula]);
                                }
                                return result9;
                            }
                            else if (!(arg19Boolean) && !Double.TryParse(result9.Replace(TIC, string.Empty), System.Globalization.NumberStyles.Any, null, out checkError1) && !string.IsNullOrEmpty(result9) || (arg18.Contains(":") && (IsCellReference(arg18)) || ((result9.StartsWith(TIC) && !IsArgumentIsNumber(result9.Replace(TIC, string.Empty))))))
                            {
                                if (RethrowLibraryComputationExceptions)
                                {
                                    libraryComputationException = new S.Exception(FormulaErrorStrings[invalid_arguments]);
                                    throw new S.ArgumentException(FormulaErrorStrings[invalid_arguments]);
                                }
                                return ErrorStrings[1].ToString();
                            }
                        }
                    }
                    break;
                // Each argument is resolved and an error value is returned as is. A non-empty
                // value that is not a boolean, a DateTime or a double after StripTics0 yields
                // ErrorStrings[1]; for example "abc" fails all three parses, while "45000" passes
                // as a double.
                case FormulaArgumentType.Date:

                    DateTime checkDate;
                    double doubleargCheck = 0;
                    bool boolCheck = false;
                    foreach (string arg20 in argsArray)
                    {
                        bool argBoolean = bool.TryParse(GetValueFromArg(arg20), out boolCheck);
                        string result10 = GetValueFromArg(arg20);
                        if (ErrorStrings.Contains(result10))
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                libraryComputationException = new S.Exception(FormulaErrorStrings[bad_formula]);
                                throw new S.ArgumentException(FormulaErrorStrings[bad_formula]);
                            }
                            return result10;
                        }
                        else if (!(argBoolean) && !DateTime.TryParse(StripTics0(result10), out checkDate) && !Double.TryParse(StripTics0(result10), out doubleargCheck) && result10 != string.Empty)
                        {
                            if (RethrowLibraryComputationExceptions)
                            {
                                libraryComputationException = new S.Exception(FormulaErrorStrings[bad_formula]);
                                throw new S.ArgumentException(FormulaErrorStrings[bad_formula]);
                            }
                            return ErrorStrings[1].ToString();
                        }
                    }
                    break;
            }
            // Reaching here means no check failed, so the original args come back unchanged;
            // callers tell success apart by testing the result against ErrorStrings.
            return args;
        }

        /// <summary>
        /// Returns true only when every piece split on parseArgumentSeparator parses as a double
        /// after TIC is removed and each 'u' is mapped to '-', the unary-minus marker produced by
        /// ParseSimple. For example "u3" is read as -3 and counts, while an empty string splits
        /// into one empty piece that fails, giving false.
        /// </summary>
        bool IsArgumentIsNumber(string arg)
        {
            string[] args = arg.Split(new char[] { parseArgumentSeparator }, System.StringSplitOptions.None);
            double value;
            bool result = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (Double.TryParse(args[i].Replace(TIC, string.Empty).Replace('u', '-'), System.Globalization.NumberStyles.Any, null, out value))
                    result = true;
                else
                    return false;
            }
            // Split always returns at least one piece and any failing piece returns false early,
            // so the loop has set result to true whenever this line runs.
            return result;
        }

        #endregion

        /// <summary>
        /// Method to parse and execute the formula. 
        /// </summary>
        /// <param name="text">Function text</param>
        /// <returns>string</returns>
		internal string Parse(string text)
		{
            // Cleared first so that ExceptionThrown reflects only this call.
            ExceptionThrown = false;

            if (TextIsEmpty(text)) return text;
            else if (text.Contains(TIC)) text = CheckForStringTIC(text);

			GetFormulaText(ref text);

            // char.MinValue means no formula character is configured; otherwise one leading
            // occurrence is removed.
            if (FormulaCharacter != char.MinValue && text.Length > 0 && FormulaCharacter == text[0])
				text = text.Substring(1);

            // CheckForNamedRange is called again for as long as findNamedRange stays set, which
            // lets a name whose definition uses other names expand fully.
            if (NamedRanges.Count > 0)
            {
                text = CheckForNamedRange(text);
                while(findNamedRange)
                    text = CheckForNamedRange(text);
            }
            // The dictionary collected here is put back into the final result by SetStrings just
            // before Parse returns.
            Dictionary<object, object> Strings = SaveStrings(ref text);
			// Braces become TIC, so brace-delimited segments are treated like quoted text from
			// here on.
			text = text.Replace(BRACELEFT, TIC);
			text = text.Replace(BRACERIGHT, TIC);
            text = text.Replace("-+", "-");
            int sep = 0;
            // Upper-casing is skipped only when the text ends with character 146 and the last
            // token character sits directly before it; otherwise the whole text is upper-cased
            // with the invariant culture, which later lookups such as TryGetNamedRange match
            // against.
            if (!(text.EndsWith(((char)146).ToString(), StringComparison.Ordinal)
                && text.LastIndexOfAny(tokens) == text.Length - 2))
                text = text.ToUpper(System.Globalization.CultureInfo.InvariantCulture);

            // Sheet-qualified text is processed only when the grid's sheet family has at least one
            // sheet name registered.
            if (text.IndexOf('!') > -1)
            {
                GridSheetFamilyItem gridSheetFamilyItem = GetSheetFamilyItem(grid);
                if (gridSheetFamilyItem.SheetNameToParentObject != null && gridSheetFamilyItem.SheetNameToParentObject.Count > 0)
                {
                    try
                    {
                        // Text that already starts with '!' skips external-workbook handling and
                        // PutTokensForSheets.
                        if (!text.StartsWith('!'.ToString()))
                        {
                            if (text.Contains("!"))
                            {
                                // A reference counts as external when it has square brackets or a
                                // quoted path before the last '!' that names a spreadsheet file.
                                // The UpdateExternalFormula subscriber may then replace the text
                                // by setting IsFormulaUpdated and parsedFormula.
                                if ((text.Contains("[") && text.Contains("]")) || CheckHasExternalWorkbook(text)) 
                                {
                                    if (UpdateExternalFormula != null)
                                    {
                                        UpdateExternalFormulaEventArgs arg = new UpdateExternalFormulaEventArgs(text);
                                        UpdateExternalFormula(this, arg);
                                        if (arg.IsFormulaUpdated)
                                        {
                                            text = arg.parsedFormula;
                                        } 
                                    }
                                }
                            }
                            PutTokensForSheets(ref text);
                        }
                        // When the text carries a sheet token and the rest, stripped of
                        // apostrophes and the token, matches a named range through
                        // TryGetNamedRange, the whole text becomes that range's definition.
                        string token = SheetToken(text.Replace(TIC, string.Empty));
                        string scopedText = string.Empty;
                        if (!string.IsNullOrEmpty(token) && NamedRanges.Count > 0 &&
                            TryGetNamedRange(text.Replace("'", string.Empty).Replace(token, string.Empty).ToUpper(), out scopedText))
                        {
                            text = scopedText;
                        }
                    }
                    catch (Exception rce)
                    {
                        // Failures in sheet handling set ExceptionThrown and either propagate or
                        // come back as the exception message instead of a parsed result.
                        ExceptionThrown = true;
                        if (rethrowExceptions)
                            throw rce;
                        return rce.Message;
                    }
                }
            }

            if (SupportLogicalOperators)
                MarkReserveWords(ref text);

            // The flag is cleared before use so that it affects only one Parse call; a range
            // operand goes straight through ParseSimple and GetCellFrom, skipping space and
            // parenthesis handling.
            if (isRangeOperand)
            {
                isRangeOperand = false;
                return GetCellFrom(ParseSimple(text));
            }
            string textResult = string.Empty;
            // With brackets present, spaces are removed everywhere except inside [ ] segments,
            // which are copied verbatim along with their closing bracket. Every '[' needs a later
            // ']', because the inner loop has no end-of-text check.
            if (text.Contains("["))
            {
                sep = 0;
                for (; sep < text.Length; sep++)
                {
                    if (text[sep].Equals('['))
                    {
                        for (; text[sep] != ']'; sep++)
                            textResult += text[sep];
                    }
                    if (!text[sep].Equals(' '))
                        textResult += text[sep];
                }
                text = textResult;
            }
            else if (text.Contains(" ") && NamedRanges.Count > 0)
            {
                // With named ranges defined, the text is rebuilt word by word, where a word is a
                // run of letters, digits, ':', '\\' or '_'. A space survives only where it joins a
                // word taken as a name to the following word. For example "A1 + B1" becomes
                // "A1+B1", because spaces next to an operator are dropped whatever the words are.
                string newtext = string.Empty;
                string valuetext = string.Empty;
                bool isNameFound = false;
                string cell = string.Empty;
                bool inFunctionAfterName = false;
                double outvalue = 0;
                for (int sepRange = 0; sepRange < text.Length; sepRange++)
                {
                    string checktext = string.Empty;

                    while (((sepRange != text.Length) && (char.IsLetterOrDigit(text[sepRange]))) || (sepRange != text.Length && (text[sepRange] == ':' || text[sepRange] == '\\' || text[sepRange] == '_')))
                    {
                        cell += text[sepRange++];
                    }

                    // A token counts as a name when it is a registered named range, or when it is
                    // not a cell reference, library function or number; isNameFound records that one
                    // was seen so a following space-separated word can be joined to it.
                    if (TryGetNamedRange(cell.ToUpper(), out valuetext) || cell != string.Empty && !IsCellReference(cell.ToUpper()) && LibraryFunctions[cell] == null && !double.TryParse(cell.ToUpper(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out outvalue))
                    {
                        checktext += cell;
                        isNameFound = true;
                    }
                    else if (LibraryFunctions[cell] != null)
                        checktext += cell;
                    else if (cell != string.Empty)
                        checktext += cell;
                    // A space straight after a word character or ')' makes the next word be read
                    // now, so it can be joined to a preceding name with the space kept.
                    if (sepRange != text.Length && text[sepRange] == ' ' && sepRange != 0 && (char.IsLetterOrDigit(text[sepRange - 1]) || text[sepRange - 1] == ')'))
                    {
                        cell = string.Empty;
                        sepRange++;

                        while (((sepRange != text.Length) && (char.IsLetterOrDigit(text[sepRange]))) || (sepRange != text.Length && (text[sepRange] == ':' || text[sepRange] == '\\' || text[sepRange] == '_')))
                        {
                            cell += text[sepRange++];
                        }
                        if (isNameFound && !inFunctionAfterName && (TryGetNamedRange(cell.ToUpper(), out valuetext) || cell != string.Empty && !IsCellReference(cell.ToUpper()) && LibraryFunctions[cell] == null && !double.TryParse(cell.ToUpper(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out outvalue)))
                        {
                            checktext += " " + cell;
                        }
                        else if (isNameFound && cell.Contains(":"))
                        {
                            //To Differentiate the conditional checks.
                            checktext += " " + cell;
                        }
                        else if (!TryGetNamedRange(cell.ToUpper(), out valuetext) && LibraryFunctions[cell] != null && isNameFound)
                        {
                            checktext += " " + cell;
                            // inFunctionAfterName stops further words from joining once a function name
                            // follows a name, until the next ')' clears it.
                            inFunctionAfterName = true;
                        }
                        else if (cell != string.Empty) checktext += cell;
                    }
                    // A ')' is copied and ends the function-after-name state, other non-space
                    // characters are copied, and a space is kept only once a name has been seen
                    // and the space follows a word character, ')', '\\' or '_'.
                    if ((sepRange != text.Length && text[sepRange] == ')'))
                    {
                        checktext += text[sepRange];
                        inFunctionAfterName = false;
                    }
                    else if (sepRange != text.Length && ((text[sepRange] != ')') && (text[sepRange]) != ' '))
                        checktext += text[sepRange];
                    else if ((sepRange != text.Length && text[sepRange] == ' ') && isNameFound && (char.IsLetterOrDigit(text[sepRange - 1]) || text[sepRange - 1] == ')' || text[sepRange - 1] == '\\' || text[sepRange - 1] == '_'))
                        checktext += text[sepRange];
                    else if (sepRange != text.Length && cell == string.Empty && !isNameFound && text[sepRange] != ' ')
                        checktext += string.Empty;
                    newtext += checktext;
                    // cell is emptied so that each outer iteration starts a fresh word.
                    cell = string.Empty;
                }
                text = newtext;
            }
            else
                text = text.Replace(" ", string.Empty);
            // The reversed forms "=>" and "=<" become STRING_greatereq and STRING_lesseq, which
            // ParseSimple later maps to single operator characters.
            text = text.Replace("=>", STRING_greatereq);
			text = text.Replace("=<", STRING_lesseq);
            try
            {
                // A failure while marking library formulas sets ExceptionThrown and either
                // rethrows or returns ErrorStrings[5].
                MarkLibraryFormulas(ref text);
            }
            catch (Exception ex)
            {
                ExceptionThrown = true;
                if (rethrowExceptions)
                    throw ex;
                return ErrorStrings[5].ToString();
            }
            // Each pass takes the first ')' and the nearest '(' before it, which is always an
            // innermost group, and splices ParseSimple's result for the group's contents in place
            // of the group. For "(1+(2*3))" the first ')' is at 7 and its '(' at 3, so "2*3" is
            // evaluated first and the outer group on the next pass.
            if (!this.ignoreBracet)
            {
                while ((sep = text.IndexOf(')')) > -1)
                {
                    int pos = text.Substring(0, sep).LastIndexOf('(');
                    // A ')' with no '(' before it, or an empty "()", throws here whatever the
                    // rethrow settings are.
                    if (pos == -1)
                    {
                        throw new ArgumentException(FormulaErrorStrings[mismatched_parentheses]);
                    }
                    else if (pos == sep - 1)
                    {
                        throw new ArgumentException(FormulaErrorStrings[empty_expression]);
                    }

                    string contents = string.Empty;
                    if (this.ignoreBracet)
                    {
                        contents = text.Substring(pos, (sep - pos) + 1);
                    }
                    else
                    {
                        contents = text.Substring(pos + 1, (sep - pos) - 1);
                    }

                    text = text.Substring(0, pos) +
                                      ParseSimple(contents) +
                                      text.Substring(sep + 1);
                }
            }
            if (!this.ignoreBracet)
            {
                // Any '(' still present after every ')' has been consumed has no partner.
                if (text.IndexOf('(') > -1)
                {
                    throw new ArgumentException(FormulaErrorStrings[mismatched_parentheses]);
                }
            }
            // The text left after all groups are collapsed is parsed as one flat expression.
            string res = ParseSimple(text);
			if (Strings != null && Strings.Count > 0) SetStrings(ref res, Strings);
            return res;
        }
        /// <summary>
        /// Method to try to get the named range.
        /// </summary>
        /// <param name="text">Text which need to be parsed</param>
        /// <param name="scopedRange">SCope of the named range to parse</param>
        /// <returns>If true Scoped range else return as it is</returns>
        internal bool TryGetNamedRange(string text, out string scopedRange)
        {
            // First tries a name scoped to a sheet, looked up as SHEETNAME!TEXT for the sheet
            // whose token equals "!id!". The id is the current grid's sheet id unless the text
            // starts with an "!n!" prefix. It then falls back to a global lookup of the original
            // text, upper-cased and without apostrophes, and returns the definition upper-cased.
            scopedRange = string.Empty;
            string textResult = text;
            int sheetid = GetSheetID(grid);
            GridSheetFamilyItem gridSheetFamilyItem = GetSheetFamilyItem(grid);
            // For "!2!TOTAL", the second '!' is at 2, "2" parses, sheetid becomes 2 and text
            // becomes "TOTAL". If the number fails to parse, TryParse still writes 0 into sheetid.
            if (text.StartsWith('!'.ToString()))
            {
                int index = text.IndexOf('!', 1);
                if (index > 1 && int.TryParse(text.Substring(1, index - 1), out sheetid))
                    text = text.Substring(index + 1);
            }
            string sheetref = "!" + sheetid.ToString() + "!";
            if (gridSheetFamilyItem != null && gridSheetFamilyItem.SheetNameToToken != null)
            {
                foreach (string key in gridSheetFamilyItem.SheetNameToToken.Keys)
                {
                    if (gridSheetFamilyItem.SheetNameToToken[key].ToString() == sheetref)
                    {
                        string token = (key + "!" + text).ToUpper();
                        // Only the first sheet whose token matches is tried; if it has no such
                        // scoped name the loop ends and the global lookup runs.
                        if (!NamedRanges.ContainsKey(token))
                            break;
                        scopedRange = ((string)NamedRanges[token]).ToUpper();
                        return true;
                    }
                }
            }
            // The global lookup uses textResult, the text as passed in, including any "!n!"
            // prefix.
            if (NamedRanges.ContainsKey(textResult.ToUpper().Replace("'", string.Empty)))
            {
                scopedRange = ((string)NamedRanges[textResult.ToUpper().Replace("'", string.Empty)]).ToUpper();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Method to check for the embedded text by using double quotes.
        /// </summary>
        /// <param name="text">Text which contains embedded strings</param>
        /// <returns>Text after embedded string</returns>
        private string CheckForStringTIC(string text)
        {
            // Walks the quoted segments one after another. Within a segment each doubled TIC
            // becomes '~' and isDoubleQuotes is set, unless a tripled quote was seen. An escaped
            // pair with no later closing TIC throws mismatched_tics.
            int pos = 0;
            bool flag = false;
            string sTICTIC = TIC + TIC;
            if ((pos = text.IndexOf(TIC)) > -1)
            {
                while (pos > -1 && pos < text.Length - 1)
                {
                    int checkPos = (pos + 1) < text.Length ? text.IndexOf(TIC, pos + 1) : -1;
                    if (checkPos > -1)
                    {
                        // A closing candidate that is followed by another TIC is an escaped pair,
                        // so the search for the real closer resumes after it.
                        if (checkPos < text.Length - 2 && text[checkPos + 1] == TIC[0])
                        { //Checking for double Quotes that embed the string
                            checkPos = text.IndexOf(TIC, checkPos + 2);
                            if (checkPos == -1)
                                throw new ArgumentException(FormulaErrorStrings[mismatched_tics]);
                            //that means the double Quotes is outer Quotes & not embedded.
                        }
                        if (checkPos < text.Length - 2 && text[checkPos + 1] == TIC[0])
                        {//Another check fot triple Quotes that embed the string
                            // flag stays set for the rest of the call, so once a tripled quote is
                            // seen no later segment in the same text has its pairs replaced.
                            flag = true;
                            checkPos = text.IndexOf(TIC, checkPos + 2);
                            if (checkPos == -1)
                                throw new ArgumentException(FormulaErrorStrings[mismatched_tics]);
                        }
                        // For the text "a""b" wrapped in quotes, the escaped pair at 2 and 3
                        // pushes the closer to 5, so the segment is the whole text and becomes
                        // "a~b" in quotes.
                        string checkText = text.Substring(pos, checkPos - pos + 1);
                        if (checkText != sTICTIC && !flag && checkText.Contains(sTICTIC))
                        {
                            checkText = checkText.Replace(sTICTIC, "~");
                            isDoubleQuotes = true;
                        }
                        text = text.Substring(0, pos) + checkText + text.Substring(checkPos + 1);

                        // pos moves past the rewritten segment and then to the next opening TIC;
                        // an IndexOf result of -1 ends the loop.
                        pos += checkText.Length;
                        if (pos < text.Length - 1)
                        {
                            pos = text.IndexOf(TIC, pos);
                        }
                    }
                    else if (checkPos == -1)
                        return text;
                }
            }
            return text;
        }
        /// <summary>
        /// Returns true when any character after the first is a letter; index 0 is never examined.
        /// For example "LOG10" has 'G' and passes, while "2" does not.
        /// </summary>
        bool CheckHasCharBeforeNumber(string tempFormula)
        {
            bool status = false;
            for (int i = tempFormula.Length - 1; i > 0; i--)
            {
                if (char.IsLetter(tempFormula[i]))
                {
                    status = true;
                    break;
                }
            }
            return status;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Method to parse the formula.
        /// </summary>
        /// <param name="formula">Formula text</param>
        /// <returns>string</returns>
        public string ParseFormula(string formula)
        {
            try
            {
                // A brace-wrapped formula whose second character is FormulaCharacter is rewritten
                // by ArrayParser and marked as an array formula. This check comes before
                // FormulaCharacter is stripped, whereas ParseAndComputeFormula strips first.
                if (formula.StartsWith(BRACELEFT) && formula.EndsWith(BRACERIGHT) && formula[1] == FormulaCharacter)
                {
                    formula = ArrayParser.ParseLibraryFormula(formula);
                    IsArrayFormula = true;
                }
                // Only one leading FormulaCharacter and then one leading '+' are removed.
                if (formula.Length > 0 && formula[0] == FormulaCharacter)
                    formula = formula.Substring(1);
                if (formula.Length > 0 && formula[0] == '+')
                    formula = formula.Substring(1);

                // Parse reads this flag on its next call and clears it.
                isRangeOperand = supportRangeOperands && IsRange(formula);

                // With CheckDanglingStack on, BRACERIGHTnLEFT anywhere in the space-free formula
                // fails at once and resets computedValueLevel to 0.
                if (CheckDanglingStack && formula.Replace(" ", string.Empty).IndexOf(BRACERIGHTnLEFT) > -1)
                {
                    computedValueLevel = 0;
                    return FormulaErrorStrings[improper_formula];
                }
                return Parse(formula.Trim());
            }
            finally
            {
                // The array flag is kept while computedValueLevel is above 1, so it is cleared
                // only at the outermost level.
                if (computedValueLevel <= 1)
                    IsArrayFormula = false;
            }
        }

        /// <summary>
        /// Method to parse the formula and compute the corresponding value.
        /// </summary>
        /// <param name="formula">Formula text</param>
        /// <returns>String</returns>
        public string ParseAndComputeFormula(string formula)
        {
            try
            {
                // A null or empty formula is returned unchanged, before any indexing.
                if (string.IsNullOrEmpty(formula))
                {
                    return formula;
                }
                if (formula.Length > 0 && formula[0] == FormulaCharacter)
                    formula = formula.Substring(1);

                if (formula.StartsWith(BRACELEFT) && formula.EndsWith(BRACERIGHT) && formula[1] == FormulaCharacter)
                {
                    formula = ArrayParser.ParseLibraryFormula(formula);
                    IsArrayFormula = true;
                }

                if (formula.Length > 0 && formula[0] == '+')
                    formula = formula.Substring(1);

                // Any formula longer than one character that starts with '#' is rejected; the
                // exception thrown here does not set libraryComputationException.
                if (formula.Length > 1 && formula[0] == '#')
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[bad_formula]);
                    }
                    return ErrorStrings[5].ToString();
                }

                string tempFormula = formula.Replace(" ", string.Empty);
                // Characters 48 to 57 are the digits '0' to '9', so a leading decimal separator
                // followed by a digit gains a zero: ".5" becomes "0.5".
                if (formula.Length > 1 && formula[0] == ParseDecimalSeparator && formula[1] >= 48 && formula[1] <= 57)
                    formula = "0" + ParseDecimalSeparator + formula.Substring(1);
                else if (formula.Length > 1 && formula.StartsWith("(") && formula.EndsWith(")") && formula.Length > formula.LastIndexOf("(") + 1 && tempFormula[tempFormula.IndexOf("(") + 1] == ParseDecimalSeparator)
                {
                    // For a parenthesized formula, a separator right after the last '(' gets a
                    // zero too, so "(.5)" becomes "(0.5)".
                    int index = formula.LastIndexOf("(");
                    if (tempFormula.Length > index + 1 && tempFormula[index + 1] == ParseDecimalSeparator && tempFormula.Length > index + 2 && tempFormula[index + 2] >= 48 && tempFormula[index + 2] <= 57)
                        formula = tempFormula.Substring(0, index + 1) + "0" + ParseDecimalSeparator + tempFormula.Substring(index + 2);
                }
                tempFormula = formula.Replace(" ", string.Empty);

                // After splitting on TIC, even-indexed pieces lie outside quotes, or odd-indexed
                // pieces when the formula begins with a quote, so the loop below checks only
                // unquoted pieces.
                string[] tics = tempFormula.Split(new[] { TIC }, System.StringSplitOptions.RemoveEmptyEntries);

                for (int i = tempFormula.Length > 0 && tempFormula[0] == '"' ? 1 : 0; i < tics.Length; i += 2)
                {
                    tempFormula = tics[i];
                    // A digit directly before '(' is rejected unless a letter appears earlier in
                    // the piece, as in a function name. After each '(' the index jumps to the next
                    // one, so "2(3)" throws with the text "2(".
                    for (int j = tempFormula.IndexOf("("); j > 0 && j < tempFormula.Length; j++)
                    {
                        if (S.Char.IsNumber(tempFormula[j - 1]) && !CheckHasCharBeforeNumber(tempFormula.Substring(0, j)))
                        {
                            throw new ArgumentException(FormulaErrorStrings[bad_formula] + " " + tempFormula.Substring(0, j + 1));
                        }
                        else
                        {
                            int index = tempFormula.Substring(j + 1).IndexOf('(');
                            if (index == -1)
                                break;
                            else
                                j += index;
                        }
                    }
                    // A digit directly after ')' is rejected, so "(1)2" throws with "(1)2"; the
                    // loop bound means a ')' at the very end is never tested.
                    for (int k = tempFormula.IndexOf(")"); k != -1 && k < tempFormula.Length - 1; k++)
                    {
                        if (S.Char.IsNumber(tempFormula[k + 1]))
                            throw new ArgumentException(FormulaErrorStrings[bad_formula] + " " + tempFormula.Substring(0, k + 2));
                        else
                        {
                            int index = tempFormula.Substring(k + 1).IndexOf(')');
                            if (index == -1)
                                break;
                            else
                                k += index;
                        }
                    }
                }
                // multiTick is reset before parsing, then Parse produces the intermediate form and
                // ComputedValue evaluates it.
                this.multiTick = false;
                string dummy = Parse(formula);
                dummy = ComputedValue(dummy);
                // With UseNoAmpersandQuotes, one surrounding pair of TICs is removed from the
                // result, so "\"abc\"" is returned as abc.
                if (UseNoAmpersandQuotes && dummy.Length > 1 && dummy[0] == TIC[0] && dummy[dummy.Length - 1] == TIC[0])
                    dummy = dummy.Substring(1, dummy.Length - 2);
                return dummy;
            }

            finally
            {
                if (computedValueLevel <= 1)
                    IsArrayFormula = false;
            }
        }

        /// <summary>
        /// Method to check whether the external sheet reference in the formula has complte path including the path of the workbook.
        /// </summary>
        /// <param name="formula">External Formula</param>
        /// <returns></returns>
        private bool CheckHasExternalWorkbook(string formula)
        {
            // Looks before the last '!' for text between the first and last apostrophe that
            // contains one of the listed extensions, ignoring case. For example
            // "'[Book1.xlsx]Sheet1'!A1" returns true. The formula must contain '!', otherwise
            // Substring receives -1 and throws.
            bool result = false;
            int index = formula.LastIndexOf('!');
            string tempFormula = formula.Substring(0, index);
            int singleQuoteFirstIndex = tempFormula.IndexOf('\'');
            int singleQuoteSecondIndex = tempFormula.LastIndexOf('\'');
            string[] extensions = new string[] { ".xlsx", ".xls", ".csv", ".xltx", ".xltm", ".xlsm" };
            if (singleQuoteFirstIndex != -1 && singleQuoteFirstIndex != singleQuoteSecondIndex)
            {
                tempFormula = tempFormula.Substring(singleQuoteFirstIndex + 1, singleQuoteSecondIndex - singleQuoteFirstIndex - 1);
                for (int i = 0; i < extensions.Length; i++)
                {
                    if (tempFormula.IndexOf(extensions[i], StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Method to check and return the external sheet reference in the formula.
        /// </summary>
        /// <param name="s">String containing external sheet reference</param>
        /// <returns>Returns External Sheet Token</returns>
        private string ExternalBookToken(string s)
        {
            // Returns the leading "[...]" part including the ']', so "[1]Sheet1" gives "[1]". Text
            // that does not start with '[', has no ']', or is empty gives an empty string.
            int i = 0;
            string token = string.Empty;
            if (i < s.Length && s[i] == '[')
            {
                i++;
                while (i < s.Length && s[i] != ']') i++;
                token = s.Substring(0, i + 1);
            }
            if (i < s.Length) return token;
            else return string.Empty;
        }

        #endregion

        #region formulaParser

        /// <summary>
        /// Method to parse and execute the formula. 
        /// </summary>
        /// <param name="text">Function text</param>
        /// <returns>string</returns>
        string ParseSimple(string text)
        { //Skip unary pluses

            // Only a single leading '+' is dropped here; longer runs are collapsed by the loop
            // below.
            if (text.Length > 0 && text[0] == '+')
                text = text.Substring(1);

            bool bUnchanged;
            bool boolValue = false;
            // Exact "#N/A" and "#DIV/0!" values return at once. When they are embedded, '/' is
            // swapped for '~' so the division pass cannot split them, and the end of this method
            // swaps it back. Boolean text is returned unchanged, but only when no "#N/A" is
            // present, because the checks form one else-if chain.
            if (text == "#N/A" || text == "#N~A") return "#N/A";
            else if (text.IndexOf("#N/A") > -1) text = text.Replace("#N/A", "#N~A");
            else if (bool.TryParse(text, out boolValue)) return text;

            if (text == "#DIV/0!" || text == "#DIV~0!") return "#DIV/0!";
            else if (text.IndexOf("#DIV/0!") > -1) text = text.Replace("#DIV/0!", "#DIV~0!");

            text = HandleEmbeddedEs(text);

            var sb = new System.Text.StringBuilder(text);
            bool bError = true;

            // The rewrites repeat until a pass leaves the text unchanged. For example "2*-3"
            // becomes "2*u3", where the 'u' marks unary minus for the later passes and for
            // IsArgumentIsNumber.
            while (bError)
            {
                //clean up the double ops // run twice to get from a++b to a+b
                sb.Replace("--", "+");
                sb.Replace("++", "+");


                //everything is an add or subtract, these two lines replace plus with minus and minus sign with something that will later be taken as a minus.
                //example would be a+-4 or a---4 equals  a+u4

                sb.Replace(ParseArgumentSeparator.ToString() + "-",
                            ParseArgumentSeparator.ToString() + "u").Replace(LEFTBRACKET.ToString() + "-", LEFTBRACKET.ToString() + "u").Replace("=-", "=u").Replace(">-", ">u").Replace("<-", "<u").Replace("/-", "/u").Replace("*-", "*u").Replace("+-", "+u").Replace("^-", "^u");
                //fourth replace a+++4 changes to a+, and fifth replace a/+4 changes to a/

                sb.Replace(ParseArgumentSeparator.ToString() + ",+",
                            ParseArgumentSeparator.ToString() + ",").Replace(LEFTBRACKET.ToString() + "+", LEFTBRACKET.ToString()).Replace("=+", "=").Replace(">+", ">").Replace("<+", "<").Replace("/+", "/").Replace("*+", "*").Replace("^+", "^");
                // A leading '+' is removed on every pass, so rewrites that expose a new one are
                // handled on the next iteration.
                if (sb.Length > 0 && sb[0] == '+')
                    sb.Remove(0, 1);
                bError = !(text == sb.ToString());
                text = sb.ToString();
            }

            // The multi-character comparison and logical tokens become single characters, so each
            // operator pass below matches one character per operator.
            text = sb.Replace(STRING_lesseq, ((char)(102)).ToString()).Replace(STRING_greatereq, ((char)(104)).ToString()).Replace(STRING_noequal, ((char)(112)).ToString()).Replace(STRING_or, CHAR_or.ToString()).Replace(STRING_and, CHAR_and.ToString()).ToString();
            //Replace special comparison operators

            #region Remove Dollar Signs

            string tempvaluestring=text;
            // Dollar signs are removed one at a time, so "$A$1" becomes "A1". A lone '$', a '$' at
            // the end preceded by an operator character, or a '$' followed by one fails with
            // invalid_char_in_front_of or ErrorStrings[5].
            while (tempvaluestring.Contains("$"))
            {
                int pos = tempvaluestring.IndexOf('$');
                char[] CheckChars = { ')', ParseArgumentSeparator, '}', '+', '-', '*', '/', '<', '>', '=', '&', ':', '%' };
                if ((tempvaluestring.Length == 1 && pos == 0) || (((tempvaluestring.Length - 1 == pos && pos > 0) && tempvaluestring[pos - 1].ToString().IndexOfAny(CheckChars) > -1) || (pos < tempvaluestring.Length && tempvaluestring[pos + 1].ToString().IndexOfAny(CheckChars) > -1)))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        libraryComputationException = new Exception(FormulaErrorStrings[invalid_char_in_front_of] + "operator");
                        throw new ArgumentException(FormulaErrorStrings[invalid_char_in_front_of] + " operator");
                    }
                    return ErrorStrings[5].ToString();
                }

                tempvaluestring = tempvaluestring.Remove(pos, 1);
                text = tempvaluestring;
            }

            #endregion
            //Remove Dollar Sign
            if (text == string.Empty) return text;

            //perform the ops with precedence
            //values: t=%,$ u is unary minus, v=^,
            bUnchanged = true;
            // The ParseSimple overload is called once per precedence level, from highest to
            // lowest, and receives bUnchanged by reference. The first two passes always run; each
            // later pass runs only while bUnchanged is still true.
            text = ParseSimple(text, new char[] { 't', 'v' }, new char[] { CHAR_EP, CHAR_EM }, ref bUnchanged);
            text = ParseSimple(text, new char[] { '~' }, new char[] { CHAR_or }, ref bUnchanged);

            if (bUnchanged)
                text = ParseSimple(text, new char[] { 'm', 'd' }, new char[] { '*', '/' }, ref bUnchanged);

            if (bUnchanged)
                text = ParseSimple(text, new char[] { 'a', 's' }, new char[] { '+', '-' }, ref bUnchanged);

            if (bUnchanged)
                text = ParseSimple(text, new char[] { 'c' }, new char[] { CHAR_and }, ref bUnchanged);

            if (bUnchanged)
                text = ParseSimple(text, new char[] { 'l', 'g', 'e', 'k',
                'j', 'o' }, new char[] { '<', '>', '=', 'f', 'h', 'p' }, ref bUnchanged);

            //Comparison operators should be given lowest precedence
            if (SupportLogicalOperators & bUnchanged)
                text = ParseSimple(text, new char[] { (char)(0x8A) }, new char[] { (char)(0x91) }, ref bUnchanged);

            // These logical-operator passes run only when SupportLogicalOperators is on, after the
            // comparison pass.
            if (SupportLogicalOperators & bUnchanged)
                text = ParseSimple(text, new char[] { (char)(0x84), (char)(0x85), (char)(0x86) }, new char[] { (char)(0x8B), (char)(0x8C), (char)(0x8D) }, ref bUnchanged);

            // The '~' spellings set at the start are restored so callers see the normal error
            // text.
            if (text.IndexOf("#N~A") > -1) text = text.Replace("#N~A", "#N/A");
            if (text.IndexOf("#DIV~0!") > -1) text = text.Replace("#DIV~0!", "#DIV/0!");

            return text;
        }

        /// <summary>
        /// check if character is uppercase; only isupper() in framework is culture specific, use this instead
        /// </summary>
        /// <param name="leter">character to check</param>
        /// <returns>true if character is uppercase; false otherwise</returns>
        internal bool IsUpper(char leter)
        {
            // Any letter that is not lowercase counts, so titlecase letters and letters without
            // case also return true.
            return Char.IsLetter(leter) && (!Char.IsLower(leter));
        }
        #endregion
    }
}
