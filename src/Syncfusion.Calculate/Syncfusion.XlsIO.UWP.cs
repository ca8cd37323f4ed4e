namespace Syncfusion.Calculate
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Collections.Concurrent;

    public partial class CalcEngine : IDisposable
    {
        private string ParseSimple(string text, char[] markers, char[] operators, ref bool needToContinue)
        {
            // Position of the operator being rewritten in the current pass. The validation branch
            // also reuses it as a scan index.
            var markerIndex = 0;
            string operator_string = string.Empty;
            // markers[k] is paired with operators[k] through this string's IndexOf, so both arrays
            // must hold the same count in the same order.
            foreach (char c in operators)
            {
                operator_string += c.ToString();
            }
            // keep is the index where the left operand begins, and the text before it is copied in
            // front of the new block. moveFrom is the index just after the right operand, and the
            // rest of the text is appended behind the block from there. Both are reset on each
            // pass.
            string leftOperand;
            string rightOperand;
            int keep;
            int moveFrom;
            bool isLogicalOperator;
            int sheetStart;
            int i;
            int moveTo;
            string theOperator;
            // Every sign rewrite below edits this buffer in place and then copies it back into
            // text.
            var sv = new StringBuilder(text);
            // A minus that directly follows a TIC (quoted literal) and is followed by a digit is a
            // sign, not subtraction. The replacement applies to every TIC- in the text, not only
            // the first.
            if (text.Contains(this.TIC + "-"))
            {
                // whichTic is the first TIC in the whole text and lastTic the last one.
                int whichTic = text.IndexOf(this.TIC);
                int lastTic = text.LastIndexOf(this.TIC);
                // lastHyphen is counted from whichTic, so whichTic + lastHyphen is the absolute
                // index of the first minus after the first TIC. The character after it is the one
                // tested for a digit.
                int lastHyphen = text.Substring(whichTic).IndexOf('-');
                if (lastHyphen < lastTic && text.Length > whichTic + lastHyphen + 1 && Char.IsNumber(text[whichTic + lastHyphen + 1]))
                {
                    // Writing the buffer back keeps text and sv equal for the checks that follow.
                    text = sv.Replace(this.TIC + "-", this.TIC + "u").ToString();
                }
            }
            // An argument separator or a percent sign has no left operand to attach to, so a
            // leading one is rejected before any rewriting.
            if (text.StartsWith(parseArgumentSeparator.ToString()) || text.StartsWith("%"))
            {
                // With rethrowing on, the error is both recorded in libraryComputationException
                // and thrown. This throw is outside the try block below, so ExceptionThrown is not
                // set for it.
                if (this.RethrowLibraryComputationExceptions)
                {
                    this.libraryComputationException = new Exception(this.FormulaErrorStrings[this.invalid_char_in_front_of] + "operator");
                    throw new ArgumentException(this.FormulaErrorStrings[this.invalid_char_in_front_of] + " operator");
                }
                // With rethrowing off, the error string at index 5 is returned and no operator is
                // rewritten.
                return this.ErrorStrings[5].ToString();
            }
            // These replacements run on sv itself, so stringBuilder, stringBuilder2 and sv are one
            // buffer. "---" collapses to "-" before "--" becomes "+": with "--" handled first,
            // "---" would turn into "+-".
            StringBuilder stringBuilder = sv.Replace("---", "-").Replace("--", "+");
            // A separator followed by a minus becomes the separator followed by 'u', so for a
            // comma separator ",-" becomes ",u".
            string Str = ParseArgumentSeparator + "-";
            string WithStr = ParseArgumentSeparator + "u";
            // A minus that follows a separator, left bracket, comparison, '/', '*' or 'w' is unary
            // and becomes 'u'. "+-" ends up as plain subtraction. A "--" that survives the first
            // pass becomes "-u".
            StringBuilder stringBuilder2 = stringBuilder.Replace(Str, WithStr).Replace(this.LEFTBRACKET + "-",
                this.LEFTBRACKET + "u").Replace("=-", "=u").Replace(">-", ">u").Replace("<-", "<u").Replace("/-", "/u").Replace("*-",
                "*u").Replace("+-", "-").Replace("--", "-u").Replace("w-", "wu");
            text = stringBuilder2.ToString();
            // The same buffer again: a unary plus after a separator, bracket, comparison, '/' or
            // '*' is dropped, and "++" collapses to "+".
            StringBuilder stringBuilder3 = sv;
            string Str2 = ParseArgumentSeparator + "+";
            string WithStr2 = ParseArgumentSeparator.ToString();
            StringBuilder stringBuilder4 = stringBuilder3.Replace(Str2, WithStr2).Replace(this.LEFTBRACKET + "+", this.LEFTBRACKET.ToString()).Replace(
                "=+", "=").Replace(">+", ">").Replace("<+", "<").Replace("/+", "/").Replace("*+", "*").Replace("++", "+");
            text = stringBuilder4.ToString();
            if (text.Length > 0 && text[0] == '-')
            {
                text = text.Substring(1).Replace('-', '\u0084');
                text = "0-" + text;
                text = this.ParseSimple(text, new char[] { 's' }, new char[] { '-' }, ref needToContinue);
                text = text.Replace('\u0084', '-');
            }
            else if (text.Length > 0 && text[0] == '+')
            {
                // A leading plus is dropped, so "+5" becomes "5".
                text = text.Substring(1);
            }
            try
            {
                // Text holding none of the given operators skips the rewriting loop and is only
                // checked by the else branch.
                if (text.IndexOfAny(operators) > -1)
                {
                    // Each pass replaces one operator with a block that contains no operator
                    // characters, so the loop ends once all of them have been consumed.
                    while ((markerIndex = text.IndexOfAny(operators)) > -1)
                    {
                        leftOperand = string.Empty;
                        rightOperand = string.Empty;
                        keep = 0;
                        moveFrom = 0;
                        isLogicalOperator = this.SupportLogicalOperators && text[markerIndex] == '\u0091';
                        if (!isLogicalOperator)
                        {
                            // Only '-' may appear at position 0. Any other operator there has no
                            // left operand.
                            if (text[markerIndex] != '-' && markerIndex < 1)
                            {
                                throw new ArgumentException(this.FormulaErrorStrings[this.operators_cannot_start_an_expression]);
                            }
                            // The left scan starts at the character just before the operator, and
                            // the branch that runs depends on that character.
                            sheetStart = markerIndex - 1;
                            // A minus at the very start cannot be a subtraction. The rest of the
                            // text is wrapped as a block headed by "nu", and the loop looks for
                            // the next operator.
                            if (markerIndex == 0 && text[markerIndex] == '-')
                            {
                                text = "\u0092nu" + text.Substring(1) + "\u0092";
                                continue;
                            }
                            // The left operand is a quoted literal, so the scan goes back to the
                            // matching opening TIC. The search ends before sheetStart-1, which
                            // skips the closing TIC itself.
                            if (text[sheetStart] == this.TIC[0])
                            {
                                int ticStart = text.Substring(0, sheetStart - 1).LastIndexOf(this.TIC);
                                if (ticStart < 0)
                                {
                                    throw new ArgumentException(this.FormulaErrorStrings[this.cannot_parse]);
                                }
                                // leftOperand runs from the opening TIC through the closing one,
                                // quotes included, and keep is the opening TIC's index.
                                leftOperand = text.Substring(ticStart, sheetStart - ticStart + 1);
                                keep = ticStart;
                            }
                            else if (text[sheetStart] == '\u0092')
                            {
                                int qbStart = this.FindLastNonQB(text.Substring(0, sheetStart - 1));
                                if (qbStart < 0)
                                {
                                    throw new ArgumentException(this.FormulaErrorStrings[this.cannot_parse]);
                                }
                                leftOperand = text.Substring(qbStart + 1, sheetStart - qbStart - 1);
                                keep = qbStart + 1;
                            }
                            else if (text[sheetStart] == '!' || text[sheetStart] == '?')
                            {
                                // An operand ending in '!' or '?' is scanned back to the nearest
                                // '#', with its length counted in i. Example: in "#AB!+1" the scan
                                // stops at the '#' with i = 3, and Substring(0, i + 1) gives
                                // "#AB!".
                                i = 1;
                                sheetStart--;
                                while (text[sheetStart] != '#')
                                {
                                    i++;
                                    sheetStart--;
                                }
                                leftOperand = text.Substring(sheetStart, i + 1);
                                keep = sheetStart;
                            }
                            else if ((markerIndex > text.IndexOf("#N/A") && text.IndexOf("#N/A") > -1) || (markerIndex > text.IndexOf("#N~A") && text.IndexOf("#N~A") > -1))
                            {
                                // If #N/A or #N~A occurs anywhere before the operator, the four
                                // characters just before the operator become the left operand, and
                                // keep is markerIndex - 4.
                                i = 4;
                                sheetStart -= 3;
                                leftOperand = text.Substring(markerIndex - i, i);
                                keep = sheetStart;
                            }
                            else if (text[sheetStart] == this.RIGHTBRACKET)
                            {
                                // A left operand ending in the right bracket is a library call.
                                // The scan moves left, counting nested right brackets in i_Min_1
                                // (up on each bracket, down on each 'q'), until it meets a 'q' at
                                // depth zero, which starts the call.
                                int i_Min_1 = 0;
                                i = sheetStart - 1;
                                while (i > 0 && !(text[i] == 'q' && i_Min_1 == 0))
                                {
                                    if (text[i] == 'q')
                                    {
                                        i_Min_1--;
                                    }
                                    else if (text[i] == this.RIGHTBRACKET)
                                    {
                                        i_Min_1++;
                                    }
                                    i--;
                                }
                                if (i < 0)
                                {
                                    throw new ArgumentException(this.FormulaErrorStrings[this.bad_library]);
                                }
                                // leftOperand runs from that 'q' through the closing bracket, and
                                // keep is the index of the 'q'.
                                leftOperand = text.Substring(i, sheetStart - i + 1);
                                keep = i;
                            }
                            else if (!Char.IsDigit(text[sheetStart]) && text[sheetStart] != '%' && (!text.Contains(":") || markerIndex < text.IndexOf(':')))
                            {
                                // Anything else that is neither a digit nor '%' is read as a name,
                                // provided the operator comes before any ':' in the text. Reading
                                // right to left, "]]" turns isBrace on and "[[" turns it off, so
                                // the argument separator is part of the name only between them.
                                bool isBrace = false;
                                while (sheetStart >= 0 && (IsUpper(text[sheetStart]) || text[sheetStart] == '_' || text[sheetStart] == '.' || text[sheetStart] == '[' || text[sheetStart] == ']' || text[sheetStart] == '#' || text[sheetStart] == ' ' || text[sheetStart] == '%' || (text[sheetStart] == parseArgumentSeparator && isBrace) || text[sheetStart] == '\\'))
                                {
                                    if (text[sheetStart] == '[' && text[sheetStart + 1] == '[')
                                    {
                                        isBrace = false;
                                    }
                                    if (text[sheetStart] == ']' && text[sheetStart + 1] == ']')
                                    {
                                        isBrace = true;
                                    }
                                    sheetStart--;
                                }
                                // A second loop takes in the upper-case letters, digits, '_' and
                                // '.' that the first loop stopped at, such as the digits of a
                                // name.
                                while (sheetStart > -1 && (IsUpper(text[sheetStart]) || Char.IsDigit(text[sheetStart]) || text[sheetStart] == '_' || text[sheetStart] == '.'))
                                {
                                    sheetStart--;
                                }
                                // leftOperand is everything from the first character after the
                                // scan up to the operator, and keep marks its start.
                                leftOperand = text.Substring(sheetStart + 1, markerIndex - sheetStart - 1);
                                keep = sheetStart + 1;
                                // CheckForNamedRange may set findNamedRange. Every fallback below
                                // is skipped when a named range was recognised.
                                if (this.NamedRanges.Count > 0 && !string.IsNullOrEmpty(leftOperand.Trim()))
                                {
                                    leftOperand = this.CheckForNamedRange(leftOperand);
                                }
                                if (!this.findNamedRange)
                                {
                                    // TRUE and FALSE texts get the same "n" tag as numbers.
                                    if (leftOperand == this.TRUEVALUESTR)
                                    {
                                        leftOperand = "n" + this.TRUEVALUESTR;
                                    }
                                    else if (leftOperand == this.FALSEVALUESTR)
                                    {
                                        leftOperand = "n" + this.FALSEVALUESTR;
                                    }
                                    else if (this.NamedRanges.Count > 0 && !this.IsCellReference(leftOperand) && leftOperand != string.Empty && (leftOperand.Contains(" ") || !leftOperand.StartsWith(this.TIC)))
                                    {
                                        leftOperand = this.ErrorStrings[5].ToString();
                                    }
                                    else if (this.RethrowLibraryComputationExceptions)
                                    {
                                        // The throw is inside the try, so the catch below also
                                        // sets ExceptionThrown before rethrowing.
                                        this.libraryComputationException = new Exception(this.FormulaErrorStrings[this.invalid_char_in_front_of] + " " + text[markerIndex]);
                                        throw new ArgumentException(this.FormulaErrorStrings[this.invalid_char_in_front_of] + " " + text[markerIndex]);
                                    }
                                    else if (text.Substring(0, keep).Replace(this.LEFTBRACKET.ToString(), string.Empty).Contains("IFERROR") || text.Substring(0, keep).Replace(this.LEFTBRACKET.ToString(), string.Empty).Contains("ISERROR"))
                                    {
                                        leftOperand = this.ErrorStrings[5].ToString();
                                    }
                                    else
                                    {
                                        return this.ErrorStrings[5].ToString();
                                    }
                                }
                                // The flag is reset for each operand so a match does not leak into
                                // the next lookup.
                                this.findNamedRange = false;
                            }
                            else
                            {
                                // Scan back over a number: digits, at most one decimal separator
                                // and at most one '%'. A 'u' or '_' inside the run is taken along
                                // with it.
                                bool hasPoint = false, hasPct = false;
                                while (sheetStart > -1 && (Char.IsDigit(text[sheetStart]) || (!hasPoint && text[sheetStart] == ParseDecimalSeparator) || (!hasPct && text[sheetStart] == '%') || text[sheetStart] == 'u' || text[sheetStart] == '_'))
                                {
                                    if (text[sheetStart] == ParseDecimalSeparator)
                                    {
                                        hasPoint = true;
                                    }
                                    else if (text[sheetStart] == '%')
                                    {
                                        hasPct = true;
                                    }
                                    sheetStart--;
                                }
                                // A second separator just before a number that already has one, as
                                // in 1.2.3, makes the number invalid.
                                if (sheetStart > -1 & hasPoint && text[sheetStart] == ParseDecimalSeparator)
                                {
                                    throw new ArgumentException(this.FormulaErrorStrings[this.number_contains_2_decimal_points]);
                                }
                                // sheetStart moves forward onto the first character of the number.
                                sheetStart++;
                                // If the digits are not preceded by a letter, they form a numeric
                                // literal tagged "n". After a letter, the digits are the row part
                                // of a cell reference such as A12.
                                if (sheetStart == 0 || sheetStart > 0 && !IsUpper(text[sheetStart - 1]))
                                {
                                    // Example: in "2*3" the scan ends at -1, sheetStart becomes 0
                                    // and leftOperand is "n2".
                                    leftOperand = "n" + text.Substring(sheetStart, markerIndex - sheetStart);
                                    keep = sheetStart;
                                }
                                else
                                {
                                    // Backs over the column letters (and any digits, '_' or '\\')
                                    // of the reference. Example: in "A12+1" the number scan stops
                                    // at index 1, so 'A' at index 0 sends control here. This loop
                                    // then leaves sheetStart at -1, and leftOperand becomes "A12".
                                    sheetStart--;
                                    while (sheetStart > -1 && (IsUpper(text[sheetStart]) || char.IsDigit(text[sheetStart]) || text[sheetStart] == '_' || text[sheetStart] == '\\'))
                                    {
                                        sheetStart--;
                                    }
                                    // Steps over an optional unary marker, then a sheet token of
                                    // the form !n!, so the sheet prefix stays with the reference.
                                    if (sheetStart > -1 && text[sheetStart] == 'u')
                                    {
                                        sheetStart--;
                                    }
                                    if (sheetStart > -1 && text[sheetStart] == '!')
                                    {
                                        sheetStart--;
                                        // Example: in "!0!A1+1" the closing '!' is at index 2 and
                                        // this loop stops at the opening '!' at index 0. The step
                                        // past it leaves -1, so leftOperand becomes "!0!A1".
                                        while (sheetStart > -1 && text[sheetStart] != '!')
                                        {
                                            sheetStart--;
                                        }
                                        // With '[' and ']' before the sheet token, this is an
                                        // external workbook reference, so the scan also backs over
                                        // the bracketed book name and its quote.
                                        if (text.Substring(0, sheetStart + 1).Contains("[") && text.Substring(0, sheetStart + 1).Contains("]"))
                                        {
                                            // Walks back to the '[' of the book name, or to a '!',
                                            // then steps over that '[' and a single quote when
                                            // present.
                                            sheetStart--;
                                            while (sheetStart < text.Length && (text[sheetStart] != '[' && text[sheetStart] != '!'))
                                            {
                                                sheetStart--;
                                            }
                                            if (text[sheetStart] == '[')
                                            {
                                                sheetStart--;
                                            }
                                            if (text[sheetStart] == '\'')
                                            {
                                                sheetStart--;
                                            }
                                        }
                                        else
                                        {
                                            // Without a book name, sheetStart is brought to rest
                                            // on the token's opening '!'.
                                            while (sheetStart > -1 && text[sheetStart] != '!')
                                            {
                                                sheetStart--;
                                            }
                                        }
                                        // Steps past the opening '!' and an optional 'u', so the
                                        // scan now sits just before the whole reference.
                                        if (sheetStart > -1 && text[sheetStart] == '!')
                                        {
                                            sheetStart--;
                                        }
                                        if (sheetStart > -1 && text[sheetStart] == 'u')
                                        {
                                            sheetStart--;
                                        }
                                    }
                                    // The left operand is the end of a range such as A1:B5
                                    // (possibly with sheet tokens). The scan covers the whole
                                    // range, and GetCellsFromArgs reduces it to its first cell.
                                    if (sheetStart > -1 && text[sheetStart] == ':')
                                    {
                                        // Backs over the row digits and column letters of the
                                        // range's first cell, then over its optional sheet token
                                        // and 'u', in the same way as for a single reference.
                                        sheetStart--;
                                        while (sheetStart > -1)
                                        {
                                            if (!char.IsDigit(text[sheetStart]))
                                            {
                                                break;
                                            }
                                            sheetStart--;
                                        }
                                        while (sheetStart > -1 && IsUpper(text[sheetStart]))
                                        {
                                            sheetStart--;
                                        }
                                        if (sheetStart > -1 && text[sheetStart] == '!')
                                        {
                                            sheetStart--;
                                            while (sheetStart > -1 && text[sheetStart] != '!')
                                            {
                                                sheetStart--;
                                            }
                                            if (sheetStart > -1 && text[sheetStart] == '!')
                                            {
                                                sheetStart--;
                                            }
                                            if (sheetStart > -1 && text[sheetStart] == 'u')
                                            {
                                                sheetStart--;
                                            }
                                        }
                                        sheetStart++;
                                        leftOperand = text.Substring(sheetStart, markerIndex - sheetStart);
                                        string[] arr = this.GetCellsFromArgs(leftOperand, false);
                                        // When GetCellsFromArgs returns no cells, the range text
                                        // itself stays the left operand.
                                        if (arr.Length != 0)
                                        {
                                            leftOperand = arr[0];
                                        }
                                    }
                                    else
                                    {
                                        sheetStart++;
                                        leftOperand = text.Substring(sheetStart, markerIndex - sheetStart);
                                    }
                                    // Recording the reference as a dependency lets a change to
                                    // that cell trigger recalculation of this formula.
                                    this.UpdateDependencies(leftOperand);
                                    // keep points at the start of the reference, with its sheet
                                    // token and 'u' included.
                                    keep = sheetStart;
                                    // Whenever any named range exists, the reference text is also
                                    // passed to CheckForNamedRange, and its result replaces
                                    // leftOperand.
                                    if (this.NamedRanges.Count > 0)
                                    {
                                        leftOperand = this.CheckForNamedRange(leftOperand);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // For the logical operator no left operand is scanned. leftOperand
                            // stays empty and keep is the operator's own index, so everything
                            // before the operator stays in front of the block.
                            keep = markerIndex;
                        }
                        // A trailing operator has no right operand.
                        if (markerIndex == text.Length - 1)
                        {
                            throw new ArgumentException(this.FormulaErrorStrings[this.expression_cannot_end_with_an_operator]);
                        }
                        // The right scan starts just after the operator and, like the left one,
                        // branches on the first character it finds.
                        sheetStart = markerIndex + 1;
                        // A 'u' right after the operator marks the right operand as negated. It is
                        // skipped here and re-attached below in a form that depends on the
                        // operand's kind.
                        bool isUnary = text[sheetStart] == 'u';
                        if (isUnary)
                        {
                            sheetStart++;
                        }
                        if (text[sheetStart] == this.TIC[0])
                        {
                            // ticEnd is taken from the substring after the opening TIC. Adding 2
                            // covers both quote characters.
                            int ticEnd = text.Substring(sheetStart + 1).IndexOf(this.TIC);
                            if (ticEnd < 0)
                            {
                                throw new ArgumentException(this.FormulaErrorStrings[this.cannot_parse]);
                            }
                            // Example: with the opening TIC at 5 and the closing one at 9, ticEnd
                            // is 3. rightOperand is then Substring(5, 5), and moveFrom is 3 + 5 +
                            // 2 = 10, just past the closing TIC.
                            rightOperand = text.Substring(sheetStart, ticEnd + 2);
                            moveFrom = ticEnd + sheetStart + 2;
                        }
                        else if (text[sheetStart] == '\u0092')
                        {
                            int qbEnd = this.FindNonQB(text.Substring(sheetStart + 1));
                            if (qbEnd < 0)
                            {
                                throw new ArgumentException(this.FormulaErrorStrings[this.cannot_parse]);
                            }
                            // rightOperand is those qbEnd characters, without the opening
                            // delimiter.
                            rightOperand = text.Substring(sheetStart + 1, qbEnd);
                            // A negated block operand gets "nu1m" appended. This follows the same
                            // postfix layout as the other blocks.
                            if (isUnary)
                            {
                                rightOperand += "nu1m";
                            }
                            // moveFrom skips the opening delimiter, the qbEnd characters and one
                            // more character after them.
                            moveFrom = qbEnd + sheetStart + 2;
                        }
                        else if (text[sheetStart] == '#')
                        {
                            // The first error string found anywhere in the text sets the length,
                            // not necessarily the one at this position. '/' is compared as '~'
                            // because the text stores it that way.
                            int errorLength = 0;
                            foreach (string error in this.ErrorStrings)
                            {
                                string s = error.Replace('/', '~');
                                if (text.IndexOf(s) > -1)
                                {
                                    errorLength += s.Length;
                                    sheetStart += s.Length - 1;
                                    break;
                                }
                            }
                            // rightOperand starts at markerIndex + 1 and takes errorLength
                            // characters. If no error string is found anywhere, it is empty and
                            // moveFrom lands just past the '#'.
                            rightOperand = text.Substring(markerIndex + 1, errorLength);
                            moveFrom = sheetStart + 1;
                        }
                        else if (text[sheetStart] == 'q')
                        {
                            // The right operand is a library call from 'q' to its matching right
                            // bracket, found with a nesting count. An unclosed call hits the end
                            // of the text and fails to parse.
                            int i_Min_2 = 0;
                            i = sheetStart + 1;
                            while (i < text.Length && !(text[i] == this.RIGHTBRACKET && i_Min_2 == 0))
                            {
                                if (text[i] == this.RIGHTBRACKET)
                                {
                                    i_Min_2++;
                                }
                                else if (text[i] == 'q')
                                {
                                    i_Min_2--;
                                }
                                i++;
                            }
                            if (i == text.Length)
                            {
                                throw new ArgumentException(this.FormulaErrorStrings[this.cannot_parse]);
                            }
                            // rightOperand runs from the 'q' through its closing bracket, a
                            // negated call gets 'u' in front, and moveFrom is the index after the
                            // bracket.
                            rightOperand = text.Substring(sheetStart, i - sheetStart + 1);
                            if (isUnary)
                            {
                                rightOperand = "u" + rightOperand;
                            }
                            moveFrom = i + 1;
                        }
                        else if (char.IsDigit(text[sheetStart]) || text[sheetStart] == ParseDecimalSeparator)
                        {
                            // Scan forward over a number with at most one decimal separator and an
                            // optional trailing '%', e.g. "12.5%" gives "n12.5%".
                            bool hasPoint = text[sheetStart] == ParseDecimalSeparator;
                            sheetStart++;
                            while (sheetStart < text.Length && (char.IsDigit(text[sheetStart]) || (!hasPoint && text[sheetStart] == ParseDecimalSeparator)))
                            {
                                if (text[sheetStart] == ParseDecimalSeparator)
                                {
                                    hasPoint = true;
                                }
                                sheetStart++;
                            }
                            if (sheetStart < text.Length && text[sheetStart] == '%')
                            {
                                sheetStart++;
                            }
                            // Example: for "1.2.3" the scan stops at the second separator with
                            // hasPoint set, so this throws.
                            if (hasPoint && sheetStart < text.Length && text[sheetStart] == ParseDecimalSeparator)
                            {
                                throw new ArgumentException(this.FormulaErrorStrings[this.number_contains_2_decimal_points]);
                            }
                            // The substring starts at markerIndex + 1, so a skipped 'u' stays in
                            // the operand: "*u5" gives "nu5".
                            rightOperand = "n" + text.Substring(markerIndex + 1, sheetStart - markerIndex - 1);
                            moveFrom = sheetStart;
                        }
                        else if (IsUpper(text[sheetStart]) || text[sheetStart] == '!' || text[sheetStart] == 'u' || text.Contains("!") && text.Contains("'[") && text.Contains("]") || text[sheetStart] == '\\' || text[sheetStart] == '_')
                        {
                            // For a sheet token, sheetStart moves to the token's closing '!'.
                            if (text[sheetStart] == '!')
                            {
                                sheetStart++;
                                while (sheetStart < text.Length && text[sheetStart] != '!')
                                {
                                    sheetStart++;
                                }
                            }
                            // External reference '[Book]Sheet'!A1: skip the bracketed book name,
                            // the sheet name and the sheet token to reach the cell part.
                            if (text.Contains("!") && text.Contains("'[") && text.Contains("]"))
                            {
                                if (sheetStart < text.Length - 1 && text[sheetStart] == '[')
                                {
                                    sheetStart++;
                                    while (sheetStart < text.Length - 1 && text[sheetStart] != ']')
                                    {
                                        sheetStart++;
                                    }
                                    sheetStart++;
                                }
                                while (sheetStart < text.Length - 1 && (IsUpper(text[sheetStart]) || char.IsDigit(text[sheetStart])))
                                {
                                    sheetStart++;
                                }
                                if (sheetStart < text.Length - 1 && text[sheetStart] == '!')
                                {
                                    sheetStart++;
                                    while (sheetStart < text.Length - 1 && text[sheetStart] != '!')
                                    {
                                        sheetStart++;
                                    }
                                }
                            }
                            // Moves past the current character (the token's closing '!' or the
                            // operand's first character), so length counts only the characters
                            // after it.
                            sheetStart++;
                            int length = 0;
                            bool isInsideBrace = false;
                            // A run longer than one character is a name (table, defined name)
                            // rather than a column letter, and it may contain spaces and dots.
                            while (sheetStart < text.Length && (IsUpper(text[sheetStart]) || text[sheetStart] == '_' || text[sheetStart] == '.' || text[sheetStart] == '[' || text[sheetStart] == ']' || text[sheetStart] == '#' || text[sheetStart] == ' ' || text[sheetStart] == '%' || (text[sheetStart] == parseArgumentSeparator && isInsideBrace) || text[sheetStart] == '\\'))
                            {
                                // Reading left to right, "[[" turns isInsideBrace on and "]]"
                                // turns it off, so the separator belongs to the name only inside
                                // double brackets.
                                if (sheetStart != text.Length - 1 && text[sheetStart] == '[' && text[sheetStart + 1] == '[')
                                {
                                    isInsideBrace = true;
                                }
                                if (sheetStart != text.Length - 1 && text[sheetStart] == ']' && text[sheetStart + 1] == ']')
                                {
                                    isInsideBrace = false;
                                }
                                sheetStart++;
                                length++;
                            }
                            bool isName = sheetStart == text.Length || !char.IsDigit(text[sheetStart]);
                            // Two or more further name characters mark a name, and the scan goes
                            // on over letters, digits, whitespace, '_', '.' and '\\'.
                            if (length > 1)
                            {
                                while (sheetStart < text.Length && (IsUpper(text[sheetStart]) || char.IsDigit(text[sheetStart]) || char.IsWhiteSpace(text[sheetStart]) || text[sheetStart] == '_' || text[sheetStart] == '.' || text[sheetStart] == '\\'))
                                {
                                    sheetStart++;
                                }
                                isName = true;
                            }
                            else
                            {
                                // Otherwise this is read as a cell reference such as "A12", and
                                // the scan takes the remaining letters, digits, '_' and '.'.
                                while (sheetStart < text.Length && IsUpper(text[sheetStart]) | char.IsDigit(text[sheetStart]) | text[sheetStart] == '_' | text[sheetStart] == '.')
                                {
                                    sheetStart++;
                                }
                            }
                            // A range on the right, such as A1:B5 or A1:!2!B5, is reduced to its
                            // first cell through GetCellsFromArgs.
                            if (sheetStart < text.Length && text[sheetStart] == ':')
                            {
                                // Skips an optional sheet token of the end cell, then its column
                                // letters and row digits.
                                sheetStart++;
                                if (sheetStart < text.Length && text[sheetStart] == '!')
                                {
                                    sheetStart++;
                                    while (sheetStart < text.Length && text[sheetStart] != '!')
                                    {
                                        sheetStart++;
                                    }
                                    if (sheetStart < text.Length && text[sheetStart] == '!')
                                    {
                                        sheetStart++;
                                    }
                                }
                                while (sheetStart < text.Length)
                                {
                                    if (!IsUpper(text[sheetStart]))
                                    {
                                        break;
                                    }
                                    sheetStart++;
                                }
                                while (sheetStart < text.Length)
                                {
                                    if (!char.IsDigit(text[sheetStart]))
                                    {
                                        break;
                                    }
                                    sheetStart++;
                                }
                                // sheetStart steps back to the last character of the range, so the
                                // substring from markerIndex + 1 has length sheetStart -
                                // markerIndex.
                                sheetStart--;
                                rightOperand = text.Substring(markerIndex + 1, sheetStart - markerIndex);
                                string[] arr = this.GetCellsFromArgs(rightOperand, false);
                                if (arr.Length != 0)
                                {
                                    rightOperand = arr[0];
                                }
                            }
                            else
                            {
                                // The same step back: the operand is the text from markerIndex + 1
                                // through its last scanned character.
                                sheetStart--;
                                rightOperand = text.Substring(markerIndex + 1, sheetStart - markerIndex);
                                // A cell reference that ends in 'u' is treated as negated and gets
                                // a 'u' prefix.
                                isUnary = text[sheetStart] == 'u';
                                if (isUnary)
                                {
                                    rightOperand = "u" + rightOperand;
                                }
                            }
                            // isName is recomputed from the operand itself. The scan-based value
                            // above is discarded.
                            isName = !this.IsCellReference(rightOperand);
                            if (!isName)
                            {
                                // An external workbook reference is offered to the
                                // UpdateExternalFormula handler, which may replace it with a
                                // parsed form.
                                if (rightOperand.Contains("!") && rightOperand.Contains("[") && rightOperand.Contains("]") && this.UpdateExternalFormula != null)
                                {
                                    UpdateExternalFormulaEventArgs args = new UpdateExternalFormulaEventArgs(rightOperand);
                                    this.UpdateExternalFormula(this, args);
                                    // parsedFormula replaces the operand only when the handler
                                    // sets IsFormulaUpdated.
                                    if (args.IsFormulaUpdated)
                                    {
                                        rightOperand = args.parsedFormula;
                                    }
                                }
                                // Each cell reference on the right, after any external rewriting,
                                // is recorded as a dependency of the formula.
                                this.UpdateDependencies(rightOperand);
                            }
                            else
                            {
                                // A right operand that is not a cell reference goes through the
                                // same name checks as a left one, with one extra case for NaN.
                                if (this.NamedRanges.Count > 0 && !string.IsNullOrEmpty(rightOperand.Trim()))
                                {
                                    rightOperand = this.CheckForNamedRange(rightOperand);
                                }
                                if (!this.findNamedRange)
                                {
                                    if (rightOperand == this.TRUEVALUESTR)
                                    {
                                        rightOperand = "n" + this.TRUEVALUESTR;
                                    }
                                    else if (rightOperand == this.FALSEVALUESTR)
                                    {
                                        rightOperand = "n" + this.FALSEVALUESTR;
                                    }
                                    else if (!this.ExcelLikeComputations && rightOperand.ToUpper().Equals(Double.NaN.ToString().ToUpper()))
                                    {
                                        rightOperand = "n" + rightOperand;
                                    }
                                    else if (this.NamedRanges.Count > 0 && !this.IsCellReference(rightOperand) && rightOperand != string.Empty && (rightOperand.Contains(" ") || !rightOperand.StartsWith(this.TIC)))
                                    {
                                        rightOperand = this.ErrorStrings[5].ToString();
                                    }
                                    else if (this.RethrowLibraryComputationExceptions)
                                    {
                                        this.libraryComputationException = new Exception(this.FormulaErrorStrings[this.invalid_characters_following_an_operator]);
                                        throw new ArgumentException(this.FormulaErrorStrings[this.invalid_characters_following_an_operator]);
                                    }
                                    else if (text.Substring(0, keep).Replace(this.LEFTBRACKET.ToString(), string.Empty).Contains("IFERROR") || text.Substring(0, keep).Replace(this.LEFTBRACKET.ToString(), string.Empty).Contains("ISERROR"))
                                    {
                                        rightOperand = this.ErrorStrings[5].ToString();
                                    }
                                    else
                                    {
                                        return this.ErrorStrings[5].ToString();
                                    }
                                }
                                this.findNamedRange = false;
                            }
                            // The rest of the text resumes at the character after the operand's
                            // last one.
                            moveFrom = sheetStart + 1;
                        }
                        else
                        {
                            // A single character that equals the culture's infinity symbol is
                            // accepted as a number when ExcelLikeComputations is off.
                            if (!this.ExcelLikeComputations && text[sheetStart].ToString().Equals(Double.PositiveInfinity.ToString()))
                            {
                                rightOperand = "n" + Double.PositiveInfinity.ToString();
                                moveFrom = sheetStart + 1;
                            }
                            else
                            {
                                throw new ArgumentException(this.FormulaErrorStrings[this.invalid_characters_following_an_operator]);
                            }
                        }
                        // The operator's index in operator_string picks its marker, so
                        // operators[k] is always written with markers[k].
                        moveTo = operator_string.IndexOf(text[markerIndex]);
                        theOperator = "\u0092" + this.ZapBlocks(leftOperand) + this.ZapBlocks(rightOperand) + markers[moveTo] + "\u0092";
                        // keep = 0 means the left operand starts the text, so nothing is copied in
                        // front of the block.
                        if (keep > 0)
                        {
                            theOperator = text.Substring(0, keep) + theOperator;
                        }
                        // When the right operand ends the text, nothing is appended.
                        if (moveFrom < text.Length)
                        {
                            theOperator += text.Substring(moveFrom);
                        }
                        theOperator = theOperator.Replace(this.BMARKER2, '\u0092'.ToString());
                        text = theOperator;
                    }
                }
                else
                {
                    // With no operator left, the text is only checked to be a single, well-formed
                    // operand: block, library call or number.
                    var lastItem = text.Length - 1;
                    if (text[lastItem] == '\u0092')
                    {
                        int qbStart = this.FindLastNonQB(text.Substring(0, lastItem - 1));
                        if (qbStart < 0)
                        {
                            throw new ArgumentException(this.FormulaErrorStrings[this.cannot_parse]);
                        }
                    }
                    else if (text[lastItem] == this.RIGHTBRACKET)
                    {
                        // Text ending in the right bracket must have a matching 'q', found with
                        // the same nesting count as in the left-operand scan.
                        int i_Min_3 = 0;
                        markerIndex = lastItem - 1;
                        while (markerIndex > 0 && !(text[markerIndex] == 'q' && i_Min_3 == 0))
                        {
                            if (text[markerIndex] == 'q')
                            {
                                i_Min_3--;
                            }
                            else if (text[markerIndex] == this.RIGHTBRACKET)
                            {
                                i_Min_3++;
                            }
                            markerIndex--;
                        }
                        if (markerIndex < 0)
                        {
                            throw new ArgumentException(this.FormulaErrorStrings[this.bad_library]);
                        }
                    }
                    else if (char.IsDigit(text[lastItem]))
                    {
                        // Text ending in a digit is checked for a second decimal separator.
                        // Example: for "1.2.3" the scan stops at index 1 with hasPoint set, and
                        // the error is thrown.
                        bool hasPoint = false, hasPct = false;
                        while (lastItem > -1 && (char.IsDigit(text[lastItem]) || (!hasPoint && text[lastItem] == ParseDecimalSeparator) || (!hasPct && text[lastItem] == '%')))
                        {
                            if (text[lastItem] == ParseDecimalSeparator)
                            {
                                hasPoint = true;
                            }
                            else if (text[lastItem] == '%')
                            {
                                hasPct = true;
                            }
                            lastItem--;
                        }
                        if (lastItem > -1 & hasPoint && text[lastItem] == ParseDecimalSeparator)
                        {
                            throw new ArgumentException(this.FormulaErrorStrings[this.number_contains_2_decimal_points]);
                        }
                    }
                    if (text.Length > 0)
                    {
                        // Recognises text that is only a cell reference with sheet tokens, such as
                        // !1!A1. needToContinue=false then tells the caller that no further
                        // parsing is needed.
                        if (char.IsUpper(text, 0) || text[0] == '!')
                        {
                            // starts_with_sheetname stays true only for upper-case letters
                            // followed by digits, optionally preceded by sheet tokens such as !0!.
                            // is_valid_formula records that a token has been seen.
                            bool starts_with_sheetname = true;
                            bool kanjElUpper = true, is_valid_formula = false;
                            for (int index = 0; index < text.Length; index++)
                            {
                                if (text[index] == '!')
                                {
                                    // A '!' after other characters without an earlier sheet token
                                    // means the sheet is missing.
                                    if (index > 0 && !is_valid_formula)
                                    {
                                        // rethrowExceptions decides here, not
                                        // RethrowLibraryComputationExceptions. With it off, the
                                        // error string at index 2 is returned.
                                        if (this.rethrowExceptions)
                                        {
                                            throw new ArgumentException(this.FormulaErrorStrings[this.missing_sheet]);
                                        }
                                        else
                                        {
                                            return this.ErrorStrings[2].ToString();
                                        }
                                    }
                                    is_valid_formula = true;
                                    // Skips the token's digits. A closing '!' means a complete
                                    // token, and continue moves past it.
                                    for (index++; index < text.Length && char.IsDigit(text[index]); index++) ;
                                    if (index != text.Length && text[index] == '!')
                                    {
                                        continue;
                                    }
                                    // A '!' not followed by digits and a second '!' ends the
                                    // check, because the text is not a bare reference.
                                    starts_with_sheetname = false;
                                    break;
                                }
                                // Once a lowercase letter or digit has been seen, any further
                                // letter shows this is not a plain reference.
                                if (!kanjElUpper && char.IsLetter(text, index))
                                {
                                    starts_with_sheetname = false;
                                    break;
                                }
                                if (char.IsLetterOrDigit(text, index) || text[index] == '!')
                                {
                                    // Example: "!0!A1" passes, because the token is skipped, 'A'
                                    // sets kanjElUpper to true and '1' sets it to false. "A1B"
                                    // fails because 'B' is a letter after a digit.
                                    kanjElUpper = char.IsUpper(text, index);
                                }
                                else
                                {
                                    // Any character that is neither a letter, a digit nor '!' also
                                    // ends the check.
                                    starts_with_sheetname = false;
                                    break;
                                }
                            }
                            if (starts_with_sheetname)
                            {
                                // The whole text is one reference, so it is recorded as a
                                // dependency and returned unchanged.
                                this.UpdateDependencies(text);
                                needToContinue = false;
                            }
                        }
                    }
                }
                return text;
            }
            catch (Exception ex2)
            {
                // Failures are recorded in ExceptionThrown. When rethrowing is off, the message is
                // returned in place of the parsed text.
                this.ExceptionThrown = true;
                // Every exception thrown inside the try lands here, whether it comes from the
                // ArgumentExceptions above or from the helpers called.
                if (this.RethrowLibraryComputationExceptions)
                {
                    this.libraryComputationException = ex2;
                    throw ex2;
                }
                else
                {
                    // The message replaces the parsed text, so the caller gets, for example, the
                    // FormulaErrorStrings entry given to the ArgumentException.
                    return ex2.Message;
                }
            }
        }

        /// <summary>
        /// Replaces every sheet name with its token from the sheet family. External references are
        /// first offered to UpdateExternalFormula.
        /// </summary>
        public void PutTokensForSheets(ref string text)
        {
            // The branch is entered only when a handler is attached and the text names an
            // external .XLSX or .XLSM workbook.
            if (this.UpdateExternalFormula != null && text.Contains("[") && text.Contains("]") && (text.Contains(".XLSX") || text.Contains(".XLSM")))
            {
                // The handler sees the whole formula and may set parsedFormula. Within this
                // branch, CheckForNamedRange runs on the text whether or not it was updated.
                UpdateExternalFormulaEventArgs args = new UpdateExternalFormulaEventArgs(text);
                this.UpdateExternalFormula(this, args);
                if (args.IsFormulaUpdated)
                {
                    text = args.parsedFormula;
                }
                text = this.CheckForNamedRange(text);
            }
            // The family of this engine's grid supplies the SheetNameToToken map used below.
            GridSheetFamilyItem family = GetSheetFamilyItem(this.grid);
            if (this.SupportsSheetRanges)
            {
                // Sheet ranges (Sheet1:Sheet3!A1) are expanded first, while the names are still
                // readable.
                this.HandleSheetRanges(ref text, family);
            }
            if (this.SortedSheetNames != null)
            {
                // The token's own '!' is swapped for a placeholder so that a later, shorter name
                // cannot match inside a token that has already been inserted. The placeholder is
                // restored at the end.
                foreach (string name in this.SortedSheetNames)
                {
                    // The Dictionary indexer throws for a name that is not a key, so every name in
                    // SortedSheetNames must be registered in this family. The null check only
                    // skips a null token.
                    string token = (string)family.SheetNameToToken[name];
                    if (token != null)
                    {
                        token = token.Replace('!', this.tempSheetPlaceHolder);
                        // The quoted form 'NAME'! is tried first, and !NAME! only when the quoted
                        // form is absent. The bare NAME! is always replaced afterwards.
                        string sheetString = "'" + name.ToUpper() + "'!";
                        if (text.IndexOf(sheetString) == -1)
                        {
                            sheetString = "!" + name.ToUpper() + "!";
                        }
                        // Example: with SHEET1 mapped to !0!, "SHEET1!A1" becomes the
                        // placeholder-wrapped token followed by A1, and the final replace gives
                        // "!0!A1". Names are matched in upper case, so only upper-case text is
                        // rewritten.
                        text = text.Replace(sheetString, token);
                        sheetString = name.ToUpper() + "!";
                        text = text.Replace(sheetString, token);
                    }
                }
            }
            // Every placeholder becomes '!' again, giving tokens such as !0!.
            text = text.Replace(this.tempSheetPlaceHolder, '!');
        }

        /// <summary>
        /// Expands each sheet range written FIRST:LAST!ref into ref on every sheet whose token
        /// number lies between the two, joined by ParseArgumentSeparator. Example: if SHEET1,
        /// SHEET2 and SHEET3 have tokens !1!, !2! and !3!, and the names and range are bounded by
        /// marker characters, SHEET1:SHEET3!A1 becomes SHEET1!A1, SHEET2!A1 and SHEET3!A1. They are
        /// listed in SortedSheetNames order.
        /// </summary>
        private void HandleSheetRanges(ref string text, GridSheetFamilyItem family)
        {
            int markerIndex;
            // markerIndex is the offset of the next '!' from searchFrom. A '!' at index 0, or none
            // at all, skips the loop.
            markerIndex = text.IndexOf('!');
            int searchFrom = 0;
            string seperators = "%!@#$%^&*()?/>.<,:;'\\|}]{[_~`+=-\"";
            char[] seperatorArray = seperators.ToCharArray();
            while (markerIndex > 0)
            {
                // Substring(searchFrom, markerIndex) is the text from searchFrom up to the '!', so
                // tokenStart, the last ':' in it, is also counted from searchFrom.
                int tokenStart = text.Substring(searchFrom, markerIndex).LastIndexOf(':');
                if (tokenStart > -1)
                {
                    // endSheetName is the text between that ':' and the '!', upper-cased with
                    // quotes removed. After trimming, it must be a key of SheetNameToToken.
                    string endSheetName = text.Substring(searchFrom + tokenStart + 1, markerIndex - tokenStart - 1).ToUpper().Replace("'", string.Empty);
                    if (family.SheetNameToToken.ContainsKey(endSheetName.Trim()))
                    {
                        // tokenEnd starts at the character just before the ':'.
                        int tokenEnd = searchFrom + tokenStart - 1;

                        // A sheet name that contains punctuation cannot be bounded by the marker
                        // scan, so its length is used to find the start instead.
                        if (SortedSheetNames.Contains(endSheetName) && endSheetName.IndexOfAny(seperatorArray) != -1)
                        {
                            // tokenEnd steps back by the end sheet name's length plus one.
                            tokenEnd = tokenEnd - endSheetName.Length - 1;
                        }
                        else
                        {
                            // Otherwise tokenEnd walks left until a character in markers bounds
                            // the start sheet name, stopping at index 0 at the latest.
                            while (tokenEnd > 0 && this.markers.IndexOf(text[tokenEnd]) == -1)
                            {
                                tokenEnd--;
                            }
                        }
                        // startSheetName is the text between that bound and the ':', cleaned in
                        // the same way.
                        string startSheetName = text.Substring(tokenEnd + 1, tokenStart - tokenEnd + searchFrom - 1).ToUpper().Replace("'", string.Empty);
                        if (family.SheetNameToToken.ContainsKey(startSheetName.Trim()))
                        {
                            // rangeEnd begins just after the '!' and walks right to the next
                            // marker character, so range holds only the cell part.
                            int rangeEnd = markerIndex + searchFrom + 1;
                            if (SortedSheetNames.Contains(startSheetName.Trim()) && startSheetName.IndexOfAny(seperatorArray) != -1)
                            {
                                // When the start sheet name contains punctuation, the range is
                                // taken to run up to the last character of the text.
                                rangeEnd = text.Length - 1;
                            }
                            else
                            {
                                while (rangeEnd < text.Length && this.markers.IndexOf(text[rangeEnd]) == -1)
                                {
                                    rangeEnd++;
                                }
                            }
                            string range = text.Substring(searchFrom + markerIndex + 1, rangeEnd - searchFrom - markerIndex - 1);
                            // endToken comes from the start name and beginToken from the end name.
                            // The swap below makes beginToken the lower-numbered one, so the two
                            // names may be written in either order.
                            string endToken = family.SheetNameToToken[startSheetName.Trim()].ToString();
                            string beginToken = family.SheetNameToToken[endSheetName.Trim()].ToString();
                            // Replace the single ranges with a formula containing all involved sheets
                            if (int.Parse(endToken.Replace("!", string.Empty)) < int.Parse(beginToken.Replace("!", string.Empty)))
                            {
                                string temp = endToken;
                                endToken = beginToken;
                                beginToken = temp;
                            }
                            string tokenList = string.Empty;
                            foreach (string sheetName in this.SortedSheetNames)
                            {
                                string sheetToken = family.SheetNameToToken[sheetName].ToString();
                                // Tokens are "!n!". After the '!' characters are removed, the
                                // number gives the sheet order, e.g. "!2!" gives 2.
                                int current = int.Parse(sheetToken.Replace("!", string.Empty));
                                int begin = int.Parse(beginToken.Replace("!", string.Empty));
                                int end = int.Parse(endToken.Replace("!", string.Empty));
                                // Both bounds are inclusive, so the first and last sheets of the
                                // range are listed too.
                                if (current.CompareTo(begin) >= 0 && current.CompareTo(end) <= 0)
                                {
                                    if (tokenList.Length > 0)
                                    {
                                        tokenList += ParseArgumentSeparator.ToString();
                                    }
                                    tokenList += sheetName + "\u0083" + range;
                                }
                            }
                            // The whole FIRST:LAST!range text, from the start bound to rangeEnd,
                            // is replaced by the list.
                            text = text.Substring(0, tokenEnd + 1) + tokenList + text.Substring(rangeEnd);
                            searchFrom = text.Length - rangeEnd;
                        }
                        else
                        {
                            // The start name is not a registered sheet, so the text is left alone
                            // and the search moves on from this '!'.
                            searchFrom = markerIndex + searchFrom;
                        }
                    }
                    else
                    {
                        // The name after ':' is not a registered sheet, so the search moves on
                        // from this '!'.
                        searchFrom = markerIndex + searchFrom;
                    }
                }
                else
                {
                    // No ':' comes before this '!', so the search moves on from it.
                    searchFrom = markerIndex + searchFrom;
                }
                // IndexOf gives -1 when no '!' follows, so markerIndex becomes 0 and the loop
                // stops. Otherwise markerIndex is the next '!' counted from searchFrom.
                markerIndex = text.Substring(searchFrom + 1).IndexOf('!') + 1;
            }
            text = text.Replace('\u0083', '!');
        }

        private bool NotInBlock(string text, int position)
        {
            int startPosition = text.IndexOf('\u0092');
            bool whacky = false;
            while (startPosition > -1 && startPosition < position)
            {
                // whacky flips on each delimiter before position, tracking whether the scan is
                // inside a block.
                whacky = !whacky;
                startPosition = text.IndexOf('\u0092', startPosition + 1);
            }
            return !whacky;
        }

    }
}
