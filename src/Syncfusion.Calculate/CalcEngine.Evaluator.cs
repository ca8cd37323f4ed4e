/*
 * Evaluates a formula already in the engine's internal encoded form and returns the result as a
 * string. ComputedValue scans the text left to right with an operand stack. Literals, quoted text,
 * cell references resolved through GetValueFromParentObject and library function results are
 * pushed. Single-character operator codes pop their operands, right-hand one first, and push a
 * string result. Nested function calls are evaluated by recursive calls to ComputedValue, so the
 * shared computedValueLevel counter tracks the depth and is reset or clamped on every exit.
 * Failures come back as error strings, or are rethrown when RethrowLibraryComputationExceptions is
 * set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace Syncfusion.Calculate
{
    #region CalcEngine
    /// <summary>
    /// The main class which does all the Calculation
    /// </summary>
    /// <example>
    /// Some examples are ,
    /// <para>
    /// 
    /// <code>
    ///  <![CDATA[
    ///double result;
    ///using (CalcEngine ce = new CalcEngine(null))
    ///{
    ///    result = ce.ParseAndComputeFormula("=40-20+10");
    ///}
    ///]]>
    /// </code>
    /// 
    ///</para>
    ///</example>
    public partial class CalcEngine : IDisposable
    {
        /// <summary>
        /// The result is one of these: a number as text, TRUEVALUESTR or FALSEVALUESTR, quoted
        /// text, an entry of ErrorStrings or FormulaErrorStrings, an empty string, or an exception
        /// message. Every binary operator treats the top stack item as its right operand op1 and
        /// the item below it as the left operand op2. For example, with 10 pushed and then 4, case
        /// s pops op1 = 4 and op2 = 10 and pushes 6.
        /// </summary>
        public string ComputedValue(string formula)
        {
            // ExceptionThrown is cleared at the start of every call and set to true by either
            // catch block below, so a caller can read it after the call returns.
            ExceptionThrown = false;
            // textnul records that a concatenation joined two empty texts. The final unwinding
            // then leaves an empty result empty instead of turning it into 0 for a cell reference.
            bool textnul = false;
            // These two early returns happen before the try block and before the depth counter is
            // raised, so the finally block has nothing to undo for them.
            if (TextIsEmpty(formula))
                return formula;
            string ret;
            // When CheckIfNameRangesIntersect reports an intersection, its out value ret is the
            // whole result and no scanning takes place.
            if (CheckIfNameRangesIntersect(formula, out ret))
                return ret;
            try
            {
                // computedValueLevel counts how deeply ComputedValue is nested through function
                // arguments. This increment is matched by the decrement in finally, which runs on
                // every return and throw inside the try.
                this.computedValueLevel++;

                // Past maximumRecursiveCalls the counter is zeroed and too_complex is thrown. The
                // catch block below turns that into the returned message, or rethrows it when
                // RethrowLibraryComputationExceptions is set.
                if (this.computedValueLevel > this.maximumRecursiveCalls)
                {
                    this.computedValueLevel = 0;
                    throw new ArgumentException(
                        this.FormulaErrorStrings[too_complex]);
                }
                // The capacity argument only sizes the initial buffer. The stack still grows
                // beyond MaxStackDepth if the formula pushes more items.
                Stack<object> stk = new Stack<object>(this.MaxStackDepth);
                int ix;
                stk.Clear();
                // worksheetName holds a bracketed run read at a '['. Nothing clears it during the
                // call, so once set it is put in front of every later cell reference in this scan.
                string worksheetName = string.Empty;
                // array holds a run between two '!' characters. It is passed by reference to
                // ProcessUpperCase whenever a reference is read.
                string array = string.Empty;
                //if the formula contains IF - put into a special loop to short circuit
                if (this.AllowShortCircuitIFs && formula.Length > 0
                   && formula.IndexOf(this.IFMarker) > -1)
                {
                    // Both helpers take formula by ref and rewrite it. Every step below scans the
                    // rewritten text, not the text the caller passed in.
                    if (this.EnsureIFCallDuringShortCircuit)
                        this.ComputeEnsureIFCall(ref formula);
                    else this.ComputeShortCircuitIFFormula(ref formula);

                    //shortcircuit returns false but string has been evaluated
                    //and should be false returned immediately without further computation
                    //as FALSE is a ErrorString
                    if (formula.StartsWith(TIC) && formula.EndsWith(TIC))
                        return formula;
                }
                // ix is the scan position. Each branch below must move it past the token it
                // consumed; a branch that left it unchanged would repeat the same token forever.
                ix = 0;

                // unaryminus is assigned again at the head of every pass, so a pending minus
                // applies only to the token read in that same pass.
                bool unaryminus;
                while (ix < formula.Length)
                {
                    if (formula[ix] == '\u0092')
                    {
                        ix++;
                        continue;
                    }
                    // A 'u' marks a unary minus for the following token and is consumed here. The
                    // flag is then used by the reference, digit and n branches. If the text ends
                    // right after the 'u', continue lets the loop condition end the scan.
                    unaryminus = formula[ix] == 'u';
                    if (unaryminus)
                    {
                        ix++;
                        if (ix >= formula.Length)
                            continue;
                        if (formula[ix] == '\u0092')
                            ix++;
                        if (ix >= formula.Length)
                            continue;
                    }
                    // A '%' divides a numeric top item by 100, e.g. 25 becomes 0.25, and a
                    // non-numeric top is left unchanged. When the stack is empty, the '%' falls
                    // through to the remaining branches instead.
                    if (formula[ix] == '%' && stk.Count>0)
                    {
                        object o = stk.Peek();
                        double res;
                        // NumberStyles.Any with a null provider parses in the current culture, so
                        // the top item may carry currency symbols, thousands separators or
                        // exponents.
                        if (double.TryParse(o.ToString(), NumberStyles.Any, null, out res))
                        {
                            stk.Pop();
                            // The percentage replaces the top item as a double object rather than
                            // as text.
                            stk.Push(res / 100);
                        }
                        ix++;
                    }
                    else
                    {
                        // A '[' starts a bracketed run that is kept with both brackets in
                        // worksheetName. If no ']' follows, ix reaches the end and continue ends
                        // the loop.
                        if (formula[ix] == '[')
                        {
                            worksheetName = formula[ix].ToString();
                            ix++;
                            while (ix < formula.Length && formula[ix] != ']')
                            {
                                worksheetName += formula[ix].ToString();
                                ix++;
                            }
                            if (ix >= formula.Length)
                                continue;
                            worksheetName += formula[ix].ToString();
                            ix++;
                        }
                        // A run from one '!' to the next, both marks included, is copied into
                        // array. An unclosed run ends the scan in the same way as an unclosed
                        // bracket.
                        if (formula[ix] == '!')
                        {
                            array = formula[ix].ToString();
                            ix++;
                            while (ix < formula.Length && formula[ix] != '!')
                            {
                                array += formula[ix].ToString();
                                ix++;
                            }
                            if (ix >= formula.Length)
                                continue;
                            array += formula[ix].ToString();
                            ix++;
                        }
                        // A bare '*' is pushed as a char object, not as a string.
                        if (formula[ix] == '*')
                        {
                            stk.Push('*');
                            ix++;
                        }
                        else if (formula.Substring(ix).StartsWith(TRUEVALUESTR))
                        {
                            stk.Push(TRUEVALUESTR);
                            ix += TRUEVALUESTR.Length;
                        }
                        else if (formula.Substring(ix).StartsWith(FALSEVALUESTR))
                        {
                            stk.Push(FALSEVALUESTR);
                            ix += FALSEVALUESTR.Length;
                        }
                        else if (formula[ix] == TIC[0] || formula[ix] == '|')
                        {
                            // With exactly three items already on the stack, CombineStack is given
                            // the position two characters before the literal and returns the stack
                            // that is used from here on.
                            if (stk.Count == 3)
                                stk = this.CombineStack(formula, (ix - 2), stk);
                            string s = formula[ix].ToString();
                            ix++;
                            while (ix < formula.Length &&
                                   formula[ix] != TIC[0])
                            {
                                s += formula[ix].ToString();
                                ix++;
                            }
                            // With multiTick on, each '|' inside the collected text, including an
                            // opening one, is turned into TIC.
                            if (multiTick)
                                s = s.Replace("|", TIC);

                            // s holds the opening character but not the closing one, so TIC is
                            // appended here. A literal read as quote-abc is stacked as
                            // quote-abc-quote. A TIC is added even when the text ended before any
                            // closing mark.
                            stk.Push(s + TIC);
                            // Steps over the closing TIC, which was not copied into s.
                            ix++;
                        }
                        else if (char.IsUpper(formula[ix]))
                        {
                            // ProcessUpperCase reads the whole reference or name that starts at ix
                            // and leaves ix after it. formula and array are passed by reference.
                            string name = ProcessUpperCase(ref formula, ref ix, ref array);

                            // An error string produced in place of a name ends the whole
                            // evaluation at once with that string.
                            if (ErrorStrings.Contains(name))
                                return name; //return the error string

                            if (worksheetName != string.Empty)
                                name = worksheetName + name;
                            // xlt stuff what happens to negative sign
                            if (unaryminus)
                            {
                                // Under a unary minus the reference is resolved at once and
                                // negated when numeric, so a cell holding 5 pushes -5. A
                                // non-numeric value is pushed without any sign.
                                name = GetValueFromParentObject(name);
                                double res;
                                if (double.TryParse(name, out res))
                                {
                                    res = -res;
                                    // The negated value is pushed as text formatted in the current
                                    // culture.
                                    stk.Push(res.ToString());
                                }
                                else
                                    stk.Push(name);
                            }
                            else
                            {
                                // When nesting is deeper than MaxStackDepth with UseFormulaValues
                                // on, a reference not yet in breakedFormulaCells is qualified with
                                // the sheet id between '!' marks, unless it already starts with
                                // '!'. It is then recorded in both lists, and break stops the scan
                                // so the items stacked so far are unwound as the result. A
                                // reference that was already recorded pushes FALSE and then
                                // carries on into the lookup below.
                                if (this.UseFormulaValues && this.computedValueLevel > this.MaxStackDepth)
                                {
                                    if (!breakedFormulaCells.Contains(name) && UseFormulaValues)
                                    {
                                        GridSheetFamilyItem item = GetSheetFamilyItem(grid);
                                        if (!name.StartsWith("!"))//check for defined names
                                            name = "!" + this.GetSheetID(grid) + "!" + name;
                                        breakedFormulaCells.Add(name);
                                        tempBreakedFormulaCells.Add(name);
                                        break;
                                    }
                                    else stk.Push("FALSE");
                                }

                                // In area calculation, a range reference containing ':' is pushed
                                // as its text. The final unwinding then returns the range itself
                                // instead of a looked-up value.
                                if (this.IsAreaCalculation && this.IsRange(name) && name.Contains(":"))
                                {
                                    stk.Push(name);
                                }
                                else
                                {
                                    // In every other case the reference, including any bracket
                                    // prefix added above, is replaced by the value that
                                    // GetValueFromParentObject returns.
                                    stk.Push(GetValueFromParentObject(name));


                                }
                            }
                        }
                        else if (formula[ix] == 'q')
                        {
                            // A 'q' introduces a library function call: a name followed by a
                            // bracketed argument list. ComputeInteriorFunctions rewrites formula
                            // first. pos is the offset of the left bracket counted from the
                            // character after the q, so the name is formula.Substring(ix + 1,
                            // pos).
                            formula = this.ComputeInteriorFunctions(formula);
                            int pos = formula.Substring(ix + 1).IndexOf(this.LEFTBRACKET);
                            // pos > 0 requires a name of at least one character before the
                            // bracket.
                            if (pos > 0)
                            {
                                // par_count counts brackets opened inside the argument list, and
                                // inner_func records that at least one was seen.
                                int par_count = 0;
                                bool inner_func = false;
                                // get the arguments for the function and evaluate the value
                                int start = 0;
                                // start is the first character after the left bracket, and end is
                                // moved to the matching right bracket. Take qSUM(1,2) at ix 0,
                                // with LEFTBRACKET and RIGHTBRACKET as ( and ): pos is 3, start is
                                // 5, and end stops at 8.
                                start = pos + ix + 2;
                                int end = start;
                                while (end < formula.Length && (formula[end] != this.RIGHTBRACKET || par_count > 0))
                                {
                                    if (formula[end] == this.LEFTBRACKET)
                                    {
                                        par_count++;
                                        inner_func = true;
                                    }
                                    else if (formula[end] == this.RIGHTBRACKET)
                                    {
                                        par_count--;
                                    }
                                    end++;
                                }

                                // The arguments are split and evaluated only when a bracket
                                // appears inside the argument list. Each piece is split by
                                // SplitArgsPreservingQuotedCommas. The text from index k returned
                                // by FindLastqNotInBrackets is computed by a recursive
                                // ComputedValue, and the text before k is kept as it is. The
                                // results are joined with commas and spliced back in place of the
                                // original arguments.
                                if (inner_func)
                                {
                                    // args spans from start up to, but not including, the matching
                                    // right bracket.
                                    string args = formula.Substring(start, end - start);
                                    string argsubstitute = string.Empty;
                                    string[] innerfuncs = SplitArgsPreservingQuotedCommas(args);

                                    foreach (string innerfunc in innerfuncs)
                                    {
                                        if (argsubstitute.Length > 0)
                                            argsubstitute += ",";
                                        int k = this.FindLastqNotInBrackets(innerfunc);
                                        if (k > 0)
                                            argsubstitute += innerfunc.Substring(0, k) + this.ComputedValue(innerfunc.Substring(k));
                                        else argsubstitute += this.ComputedValue(innerfunc);
                                    }
                                    // The closing bracket at end is kept, so the argument list
                                    // stays closed after the splice.
                                    formula = formula.Substring(0, start) + argsubstitute + formula.Substring(end);
                                }
                                // The splice only changes text after start, so ix and pos still
                                // point at the same function name. AVG is rejected with bad_index
                                // when excelLikeComputations is on.
                                string fname = formula.Substring(ix + 1, pos);
                                if (fname == "AVG" && excelLikeComputations)
                                    return this.FormulaErrorStrings[bad_index];
                                // LibraryFunctions yields null for a name it does not hold, and
                                // that case ends the evaluation with missing_formula.
                                if (this.LibraryFunctions[fname] != null)
                                {
                                    // funclen is the distance from the left bracket to the first
                                    // right bracket after it. That bracket closes this call
                                    // whenever the arguments hold no bracket, which is why nested
                                    // calls are spliced out first. In the qSUM(1,2) example,
                                    // funclen is 4 and args becomes 1,2.
                                    int funclen = formula.Substring(ix + pos + 1).IndexOf(this.RIGHTBRACKET);
                                    string args = formula.Substring((ix + pos + 2),
                                                                    funclen - 1);
                                    try
                                    {
                                        // The table entry is cast to the LibraryFunction delegate.
                                        // A failed cast throws inside this try and is handled by
                                        // the catch below in the same way as a failing function.
                                        LibraryFunction  lib =
                                            (LibraryFunction)
                                            this.LibraryFunctions[fname];
                                        // Each argument is checked for named ranges and for
                                        // external workbook references. The rebuilt list replaces
                                        // args only when a named range was found or an external
                                        // reference was updated. Otherwise the original argument
                                        // text goes to the function unchanged.
                                        string[] argarr = SplitArgsPreservingQuotedCommas(args);
                                        StringBuilder newArgs = new StringBuilder();
                                        bool isExternalRef = false;
                                        bool anyNamedRange = false;
                                        for (int y = 0; y < argarr.Length; y++)
                                        {
                                            string argpart = argarr[y];
                                            // The flag is cleared before each argument. After the
                                            // loop anyNamedRange is true only if the named-range
                                            // check set the flag on some argument.
                                            findNamedRange = false;
                                            // The named-range lookup is skipped when no named
                                            // ranges exist or the argument is blank.
                                            // CheckForNamedRange may set findNamedRange and may
                                            // return changed text.
                                            if (NamedRanges.Count > 0 && !string.IsNullOrEmpty(argpart.Trim()))
                                                argpart = CheckForNamedRange(argpart);
                                            if (findNamedRange)
                                                anyNamedRange = true;
                                            //For updating Parsed Formula externally
                                            if (!findNamedRange && !argpart.StartsWith("!") && argpart.Contains("!") && argpart.Contains("'[") && argpart.Contains("]"))
                                            {
                                                // An argument that has a '!' after its first
                                                // character, plus the two characters '[ and a ], is
                                                // offered to the UpdateExternalFormula handlers.
                                                // Only when a handler sets IsFormulaUpdated is
                                                // parsedFormula taken and isExternalRef set, which
                                                // makes the rebuilt list be used.
                                                UpdateExternalFormulaEventArgs e = new UpdateExternalFormulaEventArgs(argpart);
                                                UpdateExternalFormula(this, e);
                                                if (e.IsFormulaUpdated)
                                                {
                                                    argpart = e.parsedFormula;
                                                    isExternalRef = true;
                                                }
                                            }

                                            // No separator follows the last argument, so three
                                            // arguments are joined with two ParseArgumentSeparator
                                            // characters.
                                            if (y == argarr.Length - 1)
                                                newArgs.Append(argpart);
                                            else
                                                newArgs.Append(argpart + ParseArgumentSeparator.ToString());
                                        }

                                        if (isExternalRef || anyNamedRange)
                                            args = newArgs.ToString();

                                        // findNamedRange is cleared again so the value left by the
                                        // last argument does not stay set after this call.
                                        findNamedRange = false;
                                        // The library delegate receives the whole argument text as
                                        // one string and returns its result as a string.
                                        string v = lib(args);
                                        // FormulaComputed handlers receive the function name, its
                                        // value, this.cell, and whether this evaluation is nested
                                        // (the level is above 1). A handler that sets Handled
                                        // replaces the value that is pushed.
                                        if (FormulaComputed != null)
                                        {
                                            FormulaComputedEventArgs fe = new FormulaComputedEventArgs(fname, v, this.cell, this.computedValueLevel > 1 );
                                            FormulaComputed(this, fe);

                                            if (fe.Handled)
                                                v = fe.ComputedValue;
                                        }
                                        // The function result, possibly replaced by a handler,
                                        // becomes one stack item.
                                        stk.Push(v);
                                    }
                                    catch (Exception e2)
                                    {
                                        // A failing library function sets ExceptionThrown. With
                                        // RethrowLibraryComputationExceptions set, the exception
                                        // is stored in libraryComputationException and rethrown to
                                        // the outer catch.
                                        ExceptionThrown = true;
                                        if (this.RethrowLibraryComputationExceptions)
                                        {
                                            libraryComputationException = e2;
                                            throw (e2);
                                        }
                                        else
                                        {
                                            // A message that is itself one of ErrorStrings is
                                            // returned as the result. Any other message maps to
                                            // ErrorStrings[1].
                                            if (this.ErrorStrings.Contains(e2.Message))
                                                return e2.Message;
                                            else return this.ErrorStrings[1].ToString();
                                        }
                                    }

                                    // Moves ix to the character after the closing bracket. In the
                                    // qSUM(1,2) example, 4 + 3 + 2 adds 9 to ix 0, which is the
                                    // end of the text.
                                    ix += funclen + pos + 2;
                                    continue;
                                }
                                else
                                    return this.FormulaErrorStrings[missing_formula];
                            }
                            else if (formula[0] == '\u0092' && formula[formula.Length - 1] == '\u0092')
                            {
                                ix = 0;
                                stk.Clear();
                                continue;
                            }
                            else 
                            {
                                // Any other q without a usable bracket is an improper formula,
                                // which is thrown or returned depending on
                                // RethrowLibraryComputationExceptions.
                                if (RethrowLibraryComputationExceptions)
                                    throw new Exception(this.FormulaErrorStrings[improper_formula]);
                                return this.FormulaErrorStrings[improper_formula];
                            }
                            
                        }
                        else if (char.IsDigit(formula[ix]) || formula[ix] == 'u')
                        {
                            // A number token: digits, ParseDecimalSeparator and ':' are gathered
                            // into one string, so 3:5 stays one item. A pending unary minus puts
                            // '-' in front. When a minus is followed by an uppercase letter, the
                            // referenced value is taken instead, so '-' and a cell holding 7 give
                            // -7.
                            string num = string.Empty;
                            // xlt stuff
                            if (formula[ix] == 'u' | unaryminus)
                            {
                                // Only a 'u' read at this point is stepped over. A pending minus
                                // was already consumed at the loop head, so only its flag is
                                // cleared.
                                num = "-";
                                if (!unaryminus)
                                    ix++;
                                else unaryminus = false;

                            }
                            if (ix < formula.Length && char.IsUpper(formula[ix]))
                                num += GetValueFromParentObject(ProcessUpperCase(ref formula, ref ix, ref array));
                            else
                            {
                                while (ix < formula.Length &&
                                      (char.IsDigit(formula[ix]) ||
                                       formula[ix] == ParseDecimalSeparator || formula[ix].Equals(':')))
                                {
                                    num += formula[ix];
                                    ix++;
                                }
                            }
                            // The number is pushed as text, and the arithmetic cases convert it
                            // when they pop it through Pop.
                            stk.Push(num);
                        }
                        else if (formula[ix] == ParseDateTimeSeparator)
                        {
                            // A run of ParseDateTimeSeparator characters pulls every item off the
                            // stack and joins them, bottom item first, in front of the separators.
                            // The joined string is pushed as one item. If the separator were /,
                            // items 1 and 2 would become the single item 12/.
                            string temp = "";
                            if (ix < formula.Length && formula[ix] == ParseDateTimeSeparator)
                            {
                                while (ix < formula.Length && formula[ix] == ParseDateTimeSeparator)
                                {
                                    temp += formula[ix];
                                    ix++;
                                }
                            }
                            while (stk.Count > 0)
                                temp = stk.Pop() + temp;
                            stk.Push(temp);
                        }
                        else if (formula[ix] == ParseArgumentSeparator)
                            ix++;
                        else
                        {
                            // The remaining characters are single-letter operator codes or literal
                            // markers. Every binary case pops op1, the right operand, before op2,
                            // the left one, and pushes its result back as one string.
                            int n; string s; double x;
                            switch (formula[ix])
                            {
                                case '#':
                                    {
                                        // An error literal runs from ix to its closing character:
                                        // to the end of #N/A, to the first ? for #NAME?, or to the
                                        // first ! otherwise. For #DIV/0! at ix, the pushed item is
                                        // those seven characters.
                                        n = 0;
                                        if (formula.Substring(ix).Contains("#N/A") ||
                                            formula.Substring(ix).Contains("#VALUE!") ||
                                            formula.Substring(ix).Contains("#REF!") ||
                                            formula.Substring(ix).Contains("#DIV/0!") ||
                                            formula.Substring(ix).Contains("#NUM!") ||
                                            formula.Substring(ix).Contains("#NAME?") ||
                                            formula.Substring(ix).Contains("#NULL!"))
                                        {
                                            if ((formula.IndexOf('!') == -1) || (formula.Substring(ix).IndexOf('!') == -1))
                                            {
                                                if (formula.Substring(ix).IndexOf("#N/A") > -1)
                                                    n = formula.Substring(ix).IndexOf("#N/A") + 4 + ix;
                                                else
                                                    n = formula.Substring(ix).IndexOf('?') + 1 + ix;
                                            }
                                            else
                                                n = formula.Substring(ix).IndexOf('!') + 1 + ix;
                                            stk.Push(formula.Substring(ix, n - ix));
                                        }
                                        else
                                        {
                                            // A # with none of the listed error texts in the rest
                                            // of the formula is pushed as a one-character item,
                                            // and scanning resumes right after it.
                                            n = ix + 1;
                                            stk.Push(formula.Substring(ix, n - ix));
                                        }
                                        ix = n;
                                        break;
                                    }
                                case 'n':
                                    {
                                        // An n marks a numeric literal. Infinities, boolean
                                        // literals and NaN are recognised first; after that come
                                        // digits with an optional minus, percent sign or exponent.
                                        ix++;
                                        s = string.Empty;
                                        if (formula.Substring(ix).StartsWith("Infinity") ||
                                            formula.Substring(ix).StartsWith("" + double.PositiveInfinity))
                                        {
                                            // Positive infinity is pushed in the text form that
                                            // double.PositiveInfinity has in the current culture.
                                            s = "" + double.PositiveInfinity;
                                            ix += s.Length;
                                        }
                                        else if (formula.Substring(ix).StartsWith("uInfinity") ||
                                            formula.Substring(ix).StartsWith("" + double.NegativeInfinity))
                                        {
                                            s = "" + double.NegativeInfinity;
                                            ix += s.Length + 1;
                                        }
                                        else if (formula.Substring(ix).StartsWith(TRUEVALUESTR))
                                        {
                                            s = TRUEVALUESTR;
                                            ix += s.Length;
                                        }
                                        else if (formula.Substring(ix).StartsWith(FALSEVALUESTR))
                                        {
                                            s = FALSEVALUESTR;
                                            ix += s.Length;
                                        }
                                        else if (ix <= formula.Length - 3 && formula.Substring(ix, 3).ToUpper() == Convert.ToString(Double.NaN).ToUpper())
                                        {
                                            // NaN is matched case-insensitively on exactly three
                                            // characters. With ExcelLikeComputations it is pushed
                                            // as ErrorStrings[1] instead of NaN.
                                            ix += 3;
                                            if (ExcelLikeComputations)
                                                s = this.ErrorStrings[1].ToString();
                                            else s = Convert.ToString(double.NaN);
                                        }
                                        else
                                        {
                                            // A 'u' at this point, or a pending unary minus, puts
                                            // '-' in front of the digits. Only a 'u' read here is
                                            // skipped, because the loop head already stepped over
                                            // the pending one.
                                            if (formula[ix] == 'u' | unaryminus)
                                            {
                                                s = "-";
                                                if (!unaryminus)
                                                    ix++;
                                                else unaryminus = false;
                                            }
                                            // Only digits and the decimal separator are accepted
                                            // here. ':' is not, unlike the bare digit branch.
                                            while (ix < formula.Length &&
                                                  (char.IsDigit(formula[ix]) ||
                                                  formula[ix] == ParseDecimalSeparator))
                                            {
                                                s += formula[ix];
                                                ix++;
                                            }
                                            // A trailing % divides by 100, so n50% pushes 0.5.
                                            // With no digits before it, a numeric top item is
                                            // popped and divided instead. If that top item is not
                                            // numeric, nothing is popped and an empty string is
                                            // pushed.
                                            if (ix < formula.Length && formula[ix] == '%')
                                            {
                                                ix++;
                                                if (s == string.Empty)
                                                {
                                                    if (stk.Count > 0)
                                                    {
                                                        object o = stk.Peek();
                                                        double res;
                                                        if (double.TryParse(o.ToString(), NumberStyles.Any, null, out res))
                                                        {
                                                            stk.Pop();
                                                            x = res / 100;
                                                            s = x.ToString();
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // double.Parse throws on text that is only a minus
                                                    // sign. The outer catch then turns that failure into
                                                    // the returned message.
                                                    x = double.Parse(s) / 100;
                                                    s = x.ToString();
                                                }
                                            }
                                            else if ( ix < formula.Length -2 && formula[ix] == 'E') //scientific notation
                                            {
                                                // Scientific notation takes exactly four characters:
                                                // E, the sign and two digits. So 1.5 followed by
                                                // E+03 pushes 1.5E+03. An E without a sign is left
                                                // for the next pass.
                                                if (formula[ix + 1] == '+' || formula[ix + 1] == '-')
                                                {
                                                    s += formula.Substring(ix, 4);                                    
                                                    ix += 4;
                                                }
                                            }
                                        }
                                        stk.Push(s);
                                        break;
                                    }
                                case 'a':
                                    {
                                        // Adds the two operands. If a popped operand is an integer
                                        // while isErrorString is set, it is used as an index into
                                        // ErrorStrings, and that string ends the evaluation. The
                                        // flag is cleared first so that later operations are not
                                        // affected.
                                        double op1 = Pop(stk);
                                        int result;
                                        if (int.TryParse(op1.ToString(), out result) && this.isErrorString)
                                        {
                                            this.isErrorString = false;
                                            return this.ErrorStrings[result].ToString();
                                        }
                                        double op2 = Pop(stk);
                                        if (int.TryParse(op2.ToString(), out result) && this.isErrorString)
                                        {
                                            this.isErrorString = false;
                                            return this.ErrorStrings[result].ToString();
                                        }
                                        // A NaN operand gives #VALUE! when excelLikeComputations
                                        // is on, and NaN otherwise. 2 then 3 push 5.
                                        if (op1.Equals(Double.NaN) || op2.Equals(Double.NaN) || op1.Equals("#VALUE!") || op2.Equals("#VALUE!"))
                                        {
                                            if (excelLikeComputations)
                                                stk.Push("#VALUE!");
                                            else if (op1.Equals(Double.NaN) || op2.Equals(Double.NaN))
                                                stk.Push(Double.NaN.ToString());
                                        }
                                        else
                                        {
                                            stk.Push((op2 + op1).ToString());
                                        }
                                        ix++;
                                        break;
                                    }
                                case 's':
                                    {
                                        // Subtracts the top operand from the one below, so 10 then
                                        // 4 give 6. The error-index and NaN rules are the same as
                                        // for addition.
                                        double op1 = Pop(stk);
                                        int result;
                                        if (int.TryParse(op1.ToString(), out result) && this.isErrorString)
                                        {
                                            this.isErrorString = false;
                                            return this.ErrorStrings[result].ToString();
                                        }
                                        double op2 = Pop(stk);
                                        if (int.TryParse(op2.ToString(), out result) && this.isErrorString)
                                        {
                                            this.isErrorString = false;
                                            return this.ErrorStrings[result].ToString();
                                        }
                                        if (op1.Equals(Double.NaN) || op2.Equals(Double.NaN) || op1.Equals("#VALUE!") || op2.Equals("#VALUE!"))
                                        {
                                            if (excelLikeComputations)
                                                stk.Push("#VALUE!");
                                            else if (op1.Equals(Double.NaN) || op2.Equals(Double.NaN))
                                                stk.Push(Double.NaN.ToString());
                                        }
                                        else
                                        {
                                            stk.Push((op2 - op1).ToString());
                                        }
                                        ix++;
                                        break;
                                    }
                                case 'm':
                                    {
                                        // Multiplies with the same error-index and NaN rules, so 3
                                        // and 4 give 12. An infinite operand on either side yields
                                        // NaN instead of an infinite product.
                                        double op1 = Pop(stk);
                                        int result;
                                        if (int.TryParse(op1.ToString(), out result) && this.isErrorString)
                                        {
                                            this.isErrorString = false;
                                            return this.ErrorStrings[result].ToString();
                                        }
                                        double op2 = Pop(stk);

                                        if (int.TryParse(op2.ToString(), out result) && this.isErrorString)
                                        {
                                            this.isErrorString = false;
                                            return this.ErrorStrings[result].ToString();
                                        }

                                        if (op1.Equals(Double.NaN) || op2.Equals(Double.NaN) || op1.Equals("#VALUE!") || op2.Equals("#VALUE!"))
                                        {
                                            if (excelLikeComputations)
                                                stk.Push("#VALUE!");
                                            else if (op1.Equals(Double.NaN) || op2.Equals(Double.NaN))
                                                stk.Push(Double.NaN.ToString());
                                        }
                                        else if (op1.Equals(Double.PositiveInfinity) || op1.Equals(double.NegativeInfinity) || op2.Equals(Double.PositiveInfinity) || op2.Equals(Double.NegativeInfinity))
                                        {
                                            stk.Push(Double.NaN.ToString());
                                        }
                                        else
                                        {
                                            stk.Push((op2 * op1).ToString());
                                        }
                                        ix++;
                                        break;
                                    }
                                case 'd':
                                    {
                                        // Divides the lower operand by the top one, so 12 then 4
                                        // give 3. Error indexes and NaN operands are handled as in
                                        // the other arithmetic cases.
                                        double op1 = Pop(stk);
                                        int result;
                                        if (int.TryParse(op1.ToString(), out result) && this.isErrorString)
                                        {
                                            this.isErrorString = false;
                                            return this.ErrorStrings[result].ToString();
                                        }

                                        double op2 = Pop(stk);
                                        if (int.TryParse(op2.ToString(), out result) && this.isErrorString)
                                        {
                                            this.isErrorString = false;
                                            return this.ErrorStrings[result].ToString();
                                        }

                                        if (op1.Equals(Double.NaN) || op2.Equals(Double.NaN) || op1.Equals("#VALUE!") || op2.Equals("#VALUE!"))
                                        {
                                            if (ExcelLikeComputations)
                                                stk.Push("#VALUE!");
                                            else
                                                stk.Push(Double.NaN.ToString());
                                        }
                                        //check for division by zero----400/0 should be divzeroerr
                                        else if (op1.Equals(0.0))
                                        {
                                            // A zero divisor gives ErrorStrings[3] in Excel-like
                                            // mode. Otherwise 0/0 is NaN, and 400/0 or -400/0
                                            // follow the sign of the dividend to positive or
                                            // negative infinity.
                                            if (ExcelLikeComputations)
                                                stk.Push(this.ErrorStrings[3].ToString());
                                            else
                                            {
                                                if (op2 == 0.0)
                                                    stk.Push(Double.NaN.ToString());
                                                else if (op2 > 0.0)
                                                    stk.Push(Double.PositiveInfinity.ToString());
                                                else
                                                    stk.Push(Double.NegativeInfinity.ToString());
                                            }
                                        }
                                        else
                                        {
                                            stk.Push((op2 / op1).ToString());
                                        }
                                        ix++;
                                        break;
                                    }
                                case 't':
                                    {
                                        // Scales the lower operand by ten to the power of the top
                                        // one, so 2 then 3 give 2000. The result is formatted with
                                        // the round-trip R format so no digits are lost.
                                        double op1 = Pop(stk);
                                        int result;
                                        if (int.TryParse(op1.ToString(), out result) && this.isErrorString)
                                        {
                                            this.isErrorString = false;
                                            return this.ErrorStrings[result].ToString();
                                        }
                                        double op2 = Pop(stk);

                                        if (int.TryParse(op2.ToString(), out result) && this.isErrorString)
                                        {
                                            this.isErrorString = false;
                                            return this.ErrorStrings[result].ToString();
                                        }
                                        stk.Push((op2 * Math.Pow(10, op1)).ToString("R"));
                                        ix++;
                                        break;
                                    }

                                case 'v':
                                    {
                                        // Same as the previous case with the exponent negated, so
                                        // the lower operand is divided by a power of ten.
                                        double op1 = Pop(stk);
                                        int result;
                                        if (int.TryParse(op1.ToString(), out result) && this.isErrorString)
                                        {
                                            this.isErrorString = false;
                                            return this.ErrorStrings[result].ToString();
                                        }
                                        double op2 = Pop(stk);
                                        if (int.TryParse(op2.ToString(), out result) && this.isErrorString)
                                        {
                                            this.isErrorString = false;
                                            return this.ErrorStrings[result].ToString();
                                        }
                                        stk.Push((op2 * Math.Pow(10, -op1)).ToString("R"));
                                        ix++;
                                        break;
                                    }

                                case 'l':
                                    {
                                        // Less-than test of the lower operand against the top one.
                                        // Empty or quote-only operands count as 0 when
                                        // treatStringsAsZero is on. Two numbers compare
                                        // numerically. An error string in either operand, the top
                                        // one checked first, becomes the result.
                                        string op1 = this.PopString(stk);
                                        string op2 = this.PopString(stk);
                                        double dop1, dop2;
                                        string rs = string.Empty;
                                        if (op1.Replace(TIC, string.Empty) == string.Empty && treatStringsAsZero)
                                            op1 = "0";
                                        if (op2.Replace(TIC, string.Empty) == string.Empty && treatStringsAsZero)
                                            op2 = "0";
                                        if (double.TryParse(op1, NumberStyles.Any, null, out dop1) &&
                                               double.TryParse(op2, NumberStyles.Any, null, out dop2))
                                        {
                                            // The lower operand stands on the left, so 3 then 5
                                            // ask whether 3 < 5 and give TRUE.
                                            rs = dop2 < dop1 ? TRUEVALUESTR : FALSEVALUESTR;
                                        }
                                        else if (op1.Length > 0 && op1[0] == '#' && this.ErrorStrings.IndexOf(op1) > -1)
                                            rs = op1;
                                        else if (op2.Length > 0 && op2[0] == '#' && this.ErrorStrings.IndexOf(op2) > -1)
                                            rs = op2;
                                        else
                                        {
                                            // When either side is quoted and either side parses as
                                            // a number once the quotes are removed, quoted text
                                            // ranks above an unquoted number: 3 < quoted abc is
                                            // TRUE, and the reverse is FALSE. Otherwise the texts
                                            // are compared ignoring case, with quotes removed,
                                            // using the culture-sensitive string ordering of
                                            // CompareTo.
                                            if (op1.Contains(TIC) || op2.Contains(TIC))
                                            {
                                                if (double.TryParse(op1.Replace(TIC, string.Empty), out dop1) ||
                                                  double.TryParse(op2.Replace(TIC, string.Empty), out dop2))
                                                {
                                                    if (op1.StartsWith(TIC) && op2.IndexOf(TIC) == -1)
                                                    {
                                                        rs = TRUEVALUESTR;
                                                    }
                                                    else if (op2.StartsWith(TIC) && op1.IndexOf(TIC) == -1)
                                                    {
                                                        rs = FALSEVALUESTR;
                                                    }
                                                }
                                                else
                                                    rs = op2.ToUpper().Replace(TIC, string.Empty).CompareTo(
                                                        op1.ToUpper().Replace(TIC, string.Empty)) < 0 ? TRUEVALUESTR : FALSEVALUESTR;
                                            }
                                            else
                                                rs = op2.ToUpper().Replace(TIC, string.Empty).CompareTo(
                                                        op1.ToUpper().Replace(TIC, string.Empty)) < 0 ? TRUEVALUESTR : FALSEVALUESTR;
                                        }

                                        stk.Push(rs);
                                        ix++;
                                        break;
                                    }
                                case 'g':
                                    {
                                        // Greater-than, mirroring the less-than case with the
                                        // quoted-text rule reversed. With TreatStringsAsZero off,
                                        // an empty operand is replaced by the other operand with 1
                                        // appended. For example, an empty top item above 5 makes
                                        // op1 51, so 5 > 51 gives FALSE.
                                        string op1 = this.PopString(stk);
                                        string op2 = this.PopString(stk);
                                        if (op1.Replace(TIC, string.Empty) == string.Empty)
                                        {
                                            if (this.TreatStringsAsZero)
                                                op1 = "0";
                                            else op1 = op2 + 1;
                                        }
                                        if (op2.Replace(TIC, string.Empty) == string.Empty)
                                        {
                                            if (this.TreatStringsAsZero)
                                                op2 = "0";
                                            else op2 = op1 + 1;
                                        }
                                        double dop1, dop2;
                                        string rs = string.Empty;
                                        if (double.TryParse(op1, NumberStyles.Any, null, out dop1) && double.TryParse(op2, NumberStyles.Any, null, out dop2))
                                        {
                                            // The lower operand stands on the left, so 5 then 3
                                            // give TRUE.
                                            rs = dop2 > dop1 ? TRUEVALUESTR : FALSEVALUESTR;
                                        }
                                        // rs is still empty only when the numeric comparison did
                                        // not apply.
                                        if (rs == string.Empty)
                                        {
                                            if (op1.Length > 0 && op1[0] == '#' && this.ErrorStrings.IndexOf(op1) > -1)
                                                rs = op1;
                                            else if (op2.Length > 0 && op2[0] == '#' && this.ErrorStrings.IndexOf(op2) > -1)
                                                rs = op2;
                                            else
                                            {
                                                if (op1.Contains(TIC) || op2.Contains(TIC))
                                                {
                                                    if (double.TryParse(op1.Replace(TIC, string.Empty), out dop1) ||
                                                     double.TryParse(op2.Replace(TIC, string.Empty), out dop2))
                                                    {
                                                        if (op1.StartsWith(TIC) && op2.IndexOf(TIC) == -1)
                                                        {
                                                            rs = FALSEVALUESTR;
                                                        }
                                                        else if (op2.StartsWith(TIC) && op1.IndexOf(TIC) == -1)
                                                        {
                                                            rs = TRUEVALUESTR;
                                                        }
                                                    }
                                                    else rs = op2.ToUpper().Replace(TIC, string.Empty).CompareTo(
                                                            op1.ToUpper().Replace(TIC, string.Empty)) > 0 ? TRUEVALUESTR : FALSEVALUESTR;
                                                }
                                                else
                                                    rs = op2.ToUpper().Replace(TIC, string.Empty).CompareTo(
                                                            op1.ToUpper().Replace(TIC, string.Empty)) > 0 ? TRUEVALUESTR : FALSEVALUESTR;
                                            }
                                        }
                                        stk.Push(rs);
                                        ix++;
                                        break;
                                    }
                                case 'e':
                                    {
                                        // Equality test. With TreatStringsAsZero, an empty operand
                                        // becomes 0, and so does a quote-only operand when the
                                        // other side is empty. Errors from ErrorStrings propagate,
                                        // top operand first. An operand found in
                                        // formulaErrorStrings gives #VALUE!.
                                        string op1 = this.PopString(stk);
                                        string op2 = this.PopString(stk);
                                        string rs = string.Empty;

                                        if (this.TreatStringsAsZero)
                                        {
                                            if (op1 == string.Empty ||
                                            (op1.Replace(TIC, string.Empty) == string.Empty && op2 == string.Empty))
                                                op1 = "0";
                                        }
                                        if (this.TreatStringsAsZero)
                                        {
                                            if (op2 == string.Empty ||
                                            (op2.Replace(TIC, string.Empty) == string.Empty && op1 == string.Empty))
                                                op2 = "0";
                                        }

                                        if (rs == string.Empty)
                                        {

                                            if (op1.Length > 0 && op1[0] == '#' && this.ErrorStrings.IndexOf(op1) > -1)
                                                rs = op1;
                                            else if (op2.Length > 0 && op2[0] == '#' && this.ErrorStrings.IndexOf(op2) > -1)
                                                rs = op2;
                                            else if ((op1.Length > 0 && this.formulaErrorStrings.IndexOf(op1) > -1) ||
                                                (op2.Length > 0 && this.formulaErrorStrings.IndexOf(op2) > -1))
                                                rs = "#VALUE!";
                                            else if ((op1.StartsWith(TIC) && op2.IndexOf(TIC) == -1) ||
                                                (op2.StartsWith(TIC) && op1.IndexOf(TIC) == -1))
                                            {
                                                // Quoted text against an unquoted operand is equal
                                                // only when neither side is numeric and the texts
                                                // match ignoring case and quotes. So quoted 5
                                                // against 5 gives FALSE, while quoted abc against
                                                // ABC gives TRUE.
                                                double dop1, dop2;
                                                if (!double.TryParse(op1.Replace(TIC, string.Empty), out dop1)
                                                    && !double.TryParse(op2.Replace(TIC, string.Empty), out dop2))
                                                    rs = op1.Replace(TIC, string.Empty).ToUpper() ==
                                                         op2.Replace(TIC, string.Empty).ToUpper() ? TRUEVALUESTR : FALSEVALUESTR;
                                                else
                                                    rs = FALSEVALUESTR;
                                            }
                                            else
                                            {
                                                // In every other case the full texts, quotes
                                                // included, are compared ignoring case; no numeric
                                                // parsing happens on this path.
                                                rs = op1.ToUpper() == op2.ToUpper() ? TRUEVALUESTR : FALSEVALUESTR;
                                            }
                                        }
                                        stk.Push(rs);
                                        ix++;
                                        break;
                                    }
                                case 'k': //<=
                                    {
                                        // Less-than-or-equal. It follows the less-than case step
                                        // for step, using <= in both the numeric and the text
                                        // comparison.
                                        string op1 = this.PopString(stk);
                                        string op2 = this.PopString(stk);
                                        double dop1, dop2;
                                        string rs = string.Empty;
                                        if (op1.Replace(TIC, string.Empty) == string.Empty && this.TreatStringsAsZero)
                                            op1 = "0";
                                        if (op2.Replace(TIC, string.Empty) == string.Empty && this.TreatStringsAsZero)
                                            op2 = "0";
                                        if (double.TryParse(op1, NumberStyles.Any, null, out dop1) &&
                                               double.TryParse(op2, NumberStyles.Any, null, out dop2))
                                        {
                                            // For example, 4 then 4 give TRUE.
                                            rs = dop2 <= dop1 ? TRUEVALUESTR : FALSEVALUESTR;
                                        }
                                        else if (op1.Length > 0 && op1[0] == '#' && this.ErrorStrings.IndexOf(op1) > -1)
                                            rs = op1;
                                        else if (op2.Length > 0 && op2[0] == '#' && this.ErrorStrings.IndexOf(op2) > -1)
                                            rs = op2;
                                        else
                                        {
                                            if (op1.Contains(TIC) || op2.Contains(TIC))
                                            {
                                                if (double.TryParse(op1.Replace(TIC, string.Empty), out dop1) ||
                                                  double.TryParse(op2.Replace(TIC, string.Empty), out dop2))
                                                {
                                                    if (op1.StartsWith(TIC) && op2.IndexOf(TIC) == -1)
                                                    {
                                                        rs = TRUEVALUESTR;
                                                    }
                                                    else if (op2.StartsWith(TIC) && op1.IndexOf(TIC) == -1)
                                                    {
                                                        rs = FALSEVALUESTR;
                                                    }
                                                }
                                                else
                                                    rs = op2.ToUpper().Replace(TIC, string.Empty).CompareTo(
                                                            op1.ToUpper().Replace(TIC, string.Empty)) <= 0 ? TRUEVALUESTR : FALSEVALUESTR;
                                            }
                                            else
                                                rs = op2.ToUpper().Replace(TIC, string.Empty).CompareTo(
                                                            op1.ToUpper().Replace(TIC, string.Empty)) <= 0 ? TRUEVALUESTR : FALSEVALUESTR;
                                        }

                                        stk.Push(rs);
                                        ix++;
                                        break;
                                    }
                                case 'j': // >=
                                    {
                                        // Greater-than-or-equal. It follows the greater-than
                                        // case's quoted-text rule, but empty operands become 0
                                        // only under TreatStringsAsZero and are otherwise left
                                        // empty.
                                        string op1 = this.PopString(stk);
                                        string op2 = this.PopString(stk);
                                        double dop1, dop2;
                                        string rs = string.Empty;
                                        if (op1.Replace(TIC, string.Empty) == string.Empty && this.TreatStringsAsZero)
                                            op1 = "0";
                                        if (op2.Replace(TIC, string.Empty) == string.Empty && this.TreatStringsAsZero )
                                            op2 = "0";
                                        if (double.TryParse(op1, NumberStyles.Any, null, out dop1) &&
                                               double.TryParse(op2, NumberStyles.Any, null, out dop2))
                                        {
                                            // For example, 3 then 5 give FALSE.
                                            rs = dop2 >= dop1 ? TRUEVALUESTR : FALSEVALUESTR;
                                        }
                                        else if (op1.Length > 0 && op1[0] == '#' && this.ErrorStrings.IndexOf(op1) > -1)
                                            rs = op1;
                                        else if (op2.Length > 0 && op2[0] == '#' && this.ErrorStrings.IndexOf(op2) > -1)
                                            rs = op2;
                                        else
                                        {
                                            if (op1.Contains(TIC) || op2.Contains(TIC) )
                                            {
                                                if (double.TryParse(op1.Replace(TIC, string.Empty), out dop1) ||
                                                  double.TryParse(op2.Replace(TIC, string.Empty), out dop2))
                                                {
                                                    if (op1.StartsWith(TIC) && op2.IndexOf(TIC) == -1)
                                                    {
                                                        rs = FALSEVALUESTR;
                                                    }
                                                    else if (op2.StartsWith(TIC) && op1.IndexOf(TIC) == -1)
                                                    {
                                                        rs = TRUEVALUESTR;
                                                    }
                                                }
                                                else
                                                    rs = op2.ToUpper().Replace(TIC, string.Empty).CompareTo(
                                                            op1.ToUpper().Replace(TIC, string.Empty)) >= 0 ? TRUEVALUESTR : FALSEVALUESTR;
                                            }
                                            else
                                                rs = op2.ToUpper().Replace(TIC, string.Empty).CompareTo(
                                                            op1.ToUpper().Replace(TIC, string.Empty)) >= 0 ? TRUEVALUESTR : FALSEVALUESTR;
                                        }
                                        stk.Push(rs);
                                        ix++;
                                        break;
                                    }
                                case 'o':
                                    {
                                        // Not-equal. Two numbers compare by value and errors
                                        // propagate. Quoted text against an unquoted operand
                                        // counts as different unless neither side is numeric, in
                                        // which case the texts are compared. Everything else is
                                        // compared ignoring case, with quotes removed.
                                        string op1 = this.PopString(stk);
                                        string op2 = this.PopString(stk);
                                        string rs = string.Empty;

                                        if (this.TreatStringsAsZero)
                                        {
                                            if (op1 == string.Empty ||
                                            (op1.Replace(TIC, string.Empty) == string.Empty && op2 == string.Empty))
                                                op1 = "0";
                                        }
                                        if (this.TreatStringsAsZero)
                                        {
                                            if (op2 == string.Empty ||
                                            (op2.Replace(TIC, string.Empty) == string.Empty && op1 == string.Empty))
                                                op2 = "0";
                                        }
                                        double dop1, dop2;
                                        if (double.TryParse(op1, NumberStyles.Any, null, out dop1) &&
                                               double.TryParse(op2, NumberStyles.Any, null, out dop2))
                                        {
                                            // Numbers compare by value, so 2 and 2.0 are not
                                            // different here and give FALSE.
                                            rs = dop2 != dop1 ? TRUEVALUESTR : FALSEVALUESTR;
                                        }
                                        else if (op1.Length > 0 && op1[0] == '#' && this.ErrorStrings.IndexOf(op1) > -1)
                                            rs = op1;
                                        else if (op2.Length > 0 && op2[0] == '#' && this.ErrorStrings.IndexOf(op2) > -1)
                                            rs = op2;
                                        else if ((op1.StartsWith(TIC) && op2.IndexOf(TIC) == -1) ||
                                                (op2.StartsWith(TIC) && op1.IndexOf(TIC) == -1))
                                        {
                                            if (!double.TryParse(op1.Replace(TIC, string.Empty), out dop1)
                                                && !double.TryParse(op2.Replace(TIC, string.Empty), out dop2))
                                                rs = op1.Replace(TIC, string.Empty).ToUpper() !=
                                                     op2.Replace(TIC, string.Empty).ToUpper() ? TRUEVALUESTR : FALSEVALUESTR;
                                            else
                                                rs = TRUEVALUESTR;
                                        }
                                        else
                                        {
                                            rs = op1.ToUpper().Replace(TIC, string.Empty) !=
                                                 op2.ToUpper().Replace(TIC, string.Empty) ? TRUEVALUESTR : FALSEVALUESTR;
                                        }

                                        stk.Push(rs);
                                        ix++;
                                        break;
                                    }

                                case 'c':
                                    {
                                        // Concatenation. Each operand loses one surrounding pair
                                        // of TIC marks, and the result is quoted again, so quoted
                                        // ab below quoted cd pushes quoted abcd. An item that is a
                                        // single TIC character is left unchanged, because its
                                        // length must exceed 1.
                                        string op1 = this.PopString(stk);
                                        if (op1.Length > 0 && op1[0] == TIC[0] &&
                                            op1.Length > 1 && op1[op1.Length - 1] == TIC[0])
                                            op1 = op1.Substring(1, op1.Length - 2);
                                        string op2 = string.Empty;
                                        // With an empty stack the lower operand stays empty, and
                                        // the top item is simply quoted again.
                                        if (stk.Count > 0)
                                            op2 = this.PopString(stk);
                                        if (op2.Length > 0 && op2[0] == TIC[0] &&
                                            op2.Length > 1 && op2[op2.Length - 1] == TIC[0])
                                            op2 = op2.Substring(1, op2.Length - 2);
                                        // Joining two empty texts sets textnul, so the empty
                                        // result is not later turned into 0.
                                        if (op1 == string.Empty && op2 == string.Empty)
                                            textnul = true;

                                        // An error string in either operand, the top one checked
                                        // first, is pushed in place of the joined text.
                                        if (op1.Length > 0 && op1[0] == '#' && this.ErrorStrings.IndexOf(op1) > -1)
                                            stk.Push(op1);
                                        else if (op2.Length > 0 && op2[0] == '#' && this.ErrorStrings.IndexOf(op2) > -1)
                                            stk.Push(op2);
                                        else
                                            stk.Push((TIC) + (op2) + (op1) + (TIC));
                                        ix++;
                                        break;
                                    }

                                case '~':
                                    {
                                        // Raises the lower operand to the power of the top one, so
                                        // 2 then 3 give 8. The result is formatted with R.
                                        double op1 = Pop(stk);
                                        int result;
                                        if (int.TryParse(op1.ToString(), out result) && this.isErrorString)
                                        {
                                            this.isErrorString = false;
                                            return this.ErrorStrings[result].ToString();
                                        }

                                        double op2 = Pop(stk);
                                        if (int.TryParse(op2.ToString(), out result) && this.isErrorString)
                                        {
                                            this.isErrorString = false;
                                            return this.ErrorStrings[result].ToString();
                                        }
                                        stk.Push((Math.Pow(op2, op1)).ToString("R"));
                                        ix++;
                                        break;
                                    }
                                case '\u0084':
                                    {
                                        // Logical test that is TRUE when either operand is true.
                                        // Empty operands count as FALSE, and numbers count as TRUE
                                        // when non-zero, so 0 and 2 give TRUE. Error strings
                                        // propagate, top operand first.
                                        string op1 = PopString(stk);
                                        string op2 = PopString(stk);
                                        double d;
                                        if (op1 == string.Empty)
                                            op1 = FALSEVALUESTR;
                                        else if (double.TryParse(op1, NumberStyles.Any, null, out d))
                                            op1 = d != 0 ? TRUEVALUESTR : FALSEVALUESTR;
                                        if (op2 == string.Empty)
                                            op2 = FALSEVALUESTR;
                                        else if (double.TryParse(op2, NumberStyles.Any, null, out d))
                                            op2 = d != 0 ? TRUEVALUESTR : FALSEVALUESTR;
                                        if (op1.Length > 0 && op1[0] == '#' && this.ErrorStrings.IndexOf(op1) > -1)
                                            s = op1;
                                        else if (op2.Length > 0 && op2[0] == '#' && this.ErrorStrings.IndexOf(op2) > -1)
                                            s = op2;
                                        else
                                            s = op1.ToUpper().Replace(TIC, string.Empty) == TRUEVALUESTR ||
                                                op2.ToUpper().Replace(TIC, string.Empty) == TRUEVALUESTR ?
                                                TRUEVALUESTR : FALSEVALUESTR;
                                        stk.Push(s);
                                        ix++;
                                        break;
                                    }
                                case '\u0085':
                                    {
                                        // TRUE only when both operands are true under the same
                                        // conversion, so 0 and 2 give FALSE and 1 and 2 give TRUE.
                                        string op1 = PopString(stk);
                                        string op2 = PopString(stk);
                                        double d;
                                        if (op1 == string.Empty)
                                            op1 = FALSEVALUESTR;
                                        else if (double.TryParse(op1, NumberStyles.Any, null, out d))
                                            op1 = d != 0 ? TRUEVALUESTR : FALSEVALUESTR;
                                        if (op2 == string.Empty)
                                            op2 = FALSEVALUESTR;
                                        else if (double.TryParse(op2, NumberStyles.Any, null, out d))
                                            op2 = d != 0 ? TRUEVALUESTR : FALSEVALUESTR;
                                        if (op1.Length > 0 && op1[0] == '#' && this.ErrorStrings.IndexOf(op1) > -1)
                                            s = op1;
                                        else if (op2.Length > 0 && op2[0] == '#' && this.ErrorStrings.IndexOf(op2) > -1)
                                            s = op2;
                                        else
                                            s = op1.ToUpper().Replace(TIC, string.Empty) == TRUEVALUESTR &&
                                                op2.ToUpper().Replace(TIC, string.Empty) == TRUEVALUESTR ?
                                                TRUEVALUESTR : FALSEVALUESTR;
                                        stk.Push(s);
                                        ix++;
                                        break;
                                    }

                                case '\u0086':
                                    {
                                        // TRUE when exactly one operand is true under the same
                                        // conversion, so 2 and 3 give FALSE and 0 and 3 give TRUE.
                                        string op1 = PopString(stk);
                                        string op2 = PopString(stk);
                                        double d;
                                        if (op1 == string.Empty)
                                            op1 = FALSEVALUESTR;
                                        else if (double.TryParse(op1, NumberStyles.Any, null, out d))
                                            op1 = d != 0 ? TRUEVALUESTR : FALSEVALUESTR;
                                        if (op2 == string.Empty)
                                            op2 = FALSEVALUESTR;
                                        else if (double.TryParse(op2, NumberStyles.Any, null, out d))
                                            op2 = d != 0 ? TRUEVALUESTR : FALSEVALUESTR;
                                        if (op1.Length > 0 && op1[0] == '#' && this.ErrorStrings.IndexOf(op1) > -1)
                                            s = op1;
                                        else if (op2.Length > 0 && op2[0] == '#' && this.ErrorStrings.IndexOf(op2) > -1)
                                            s = op2;
                                        else s = op1.ToUpper().Replace(TIC, string.Empty) == TRUEVALUESTR &&
                                                op2.ToUpper().Replace(TIC, string.Empty) != TRUEVALUESTR ||
                                                op2.ToUpper().Replace(TIC, string.Empty) == TRUEVALUESTR &&
                                                op1.ToUpper().Replace(TIC, string.Empty) != TRUEVALUESTR ?
                                                TRUEVALUESTR : FALSEVALUESTR;
                                        stk.Push(s);
                                        ix++;
                                        break;
                                    }
                                case '\u008A':
                                    {
                                        // Single-operand case: TRUE when the operand converts to
                                        // FALSEVALUESTR. So 0 or an empty item gives TRUE, and 5
                                        // gives FALSE.
                                        string op1 = PopString(stk);
                                        double d;
                                        if (op1 == string.Empty)
                                            op1 = FALSEVALUESTR;
                                        else if (double.TryParse(op1, NumberStyles.Any, null, out d))
                                            op1 = d != 0 ? TRUEVALUESTR : FALSEVALUESTR;
                                        if (op1.Length > 0 && op1[0] == '#' && this.ErrorStrings.IndexOf(op1) > -1)
                                            s = op1;
                                        else
                                            s = op1.ToUpper().Replace(TIC, string.Empty) == FALSEVALUESTR ?
                                                TRUEVALUESTR : FALSEVALUESTR;
                                        stk.Push(s);
                                        ix++;
                                        break;
                                    }
                                default:
                                    {
                                        // Any other character is an unknown token. The depth
                                        // counter is zeroed, and the formula is reported as
                                        // invalid_expression, either thrown or returned as
                                        // ErrorStrings[1].
                                        this.computedValueLevel = 0;
                                        if (RethrowLibraryComputationExceptions)
                                            throw new ArgumentException(
                                                this.FormulaErrorStrings[invalid_expression]);
                                        else return this.ErrorStrings[1].ToString();
                                    }
                            }
                        }
                    }
                }
                object oo;
                if (checkDanglingStack && stk.Count > 1 && formula.Length > 1)
                {
                    if (formula.StartsWith(((char)146).ToString()) && formula.EndsWith(((char)146).ToString()) && formula.IndexOf(BMARKER2) <= -1)
                    {
                        //trailing operator stuff!
                    }
                    else
                    {
                        this.computedValueLevel = 0;
                        if (this.RethrowLibraryComputationExceptions)
                            throw new Exception(this.FormulaErrorStrings[improper_formula]);
                        return this.FormulaErrorStrings[improper_formula];
                    }
                }
                if (stk.Count == 0)
                    return string.Empty;

                string v2 = string.Empty;
                {
                    // y limits the unwinding to the number of stacked items. In area calculation,
                    // every item above the bottom one is prefixed with the argument separator so
                    // the list keeps stack order: 1, 2, 3 unwind to 1,2,3 when the separator is a
                    // comma. Otherwise the items are joined directly.
                    double d; int y = stk.Count;
                    do
                    {
                        if (stk.Count > 1 && IsAreaCalculation)
                            v2 = parseArgumentSeparator.ToString() + stk.Pop().ToString() + v2;
                        else
                        {
                            // An item that is an error string stops the unwinding and alone
                            // becomes the result, dropping anything joined so far.
                            oo = stk.Pop().ToString();
                            if (this.ErrorStrings.Contains(oo))
                            {
                                v2 = (oo.ToString());
                                break;
                            }
                            v2 = oo + v2;
                        }                         

                        // An empty result for a plain cell reference becomes 0 when
                        // treatStringsAsZero is set, unless textnul shows it came from joining
                        // empty texts. Without checkDanglingStack, a result that already parses as
                        // a number is returned at once, and any lower items are left unread.
                        if (v2 == string.Empty && IsCellReference(formula) && treatStringsAsZero && !textnul)
                            v2 = "0";
                        //if v2 is a double don't check further.....
                        if (!this.checkDanglingStack && double.TryParse(v2, out d))
                            return v2;
                        // When isDoubleQuotes is set, each ~ in the joined text becomes two TIC
                        // marks and the flag is cleared, so the replacement happens once per
                        // setting of the flag.
                        if (v2.Contains("~") && isDoubleQuotes)
                        {
                            v2 = v2.Replace("~", TIC + TIC); 
                            isDoubleQuotes = false;
                        }
                        // The loop also stops as soon as the joined text contains TRUEVALUESTR or
                        // FALSEVALUESTR, so items below a boolean are never read.
                        y--;
                    }
                    while (y > 0 && (!v2.Contains(FALSEVALUESTR) && !v2.Contains(TRUEVALUESTR)));
                    // Doubled TIC marks collapse to single ones unless multiTick is on or the
                    // whole result is exactly two TIC marks, which stays as quoted empty text.
                    if (v2.Contains(TIC + TIC) && !v2.Equals(TIC + TIC) && !multiTick)
                        v2 = v2.Replace(TIC + TIC, TIC);
                    // A final value that is an error string is thrown as a generic
                    // ArgumentException when rethrowing is on; otherwise it is returned.
                    if (this.ErrorStrings.Contains(v2))
                    {
                        if (this.RethrowLibraryComputationExceptions)
                            throw new ArgumentException("bad formula");
                        else return v2;
                    }
                    return v2;
                }

            }//end try
            catch (Exception exception)
            {
                // Any failure sets ExceptionThrown and zeroes the depth counter.
                // Circular-reference messages are always rethrown, and so is a stored library
                // exception when rethrowing is on, the stored one taking precedence. A cell_empty
                // message yields an empty result.
                ExceptionThrown = true;
                this.computedValueLevel = 0;
                if (exception.Message.IndexOf(this.FormulaErrorStrings[circular_reference_]) > -1 ||
                    (RethrowLibraryComputationExceptions) && this.LibraryComputationException != null)
                {
                    if (RethrowLibraryComputationExceptions && this.LibraryComputationException != null)
                        throw LibraryComputationException;
                    throw exception;
                }
                else if (exception.Message.IndexOf(this.FormulaErrorStrings[cell_empty]) > -1)
                    return string.Empty;
                else if (RethrowLibraryComputationExceptions)
                {
                    // Other exceptions are stored and rethrown when
                    // RethrowLibraryComputationExceptions is set. Otherwise the message itself
                    // becomes the returned value.
                    this.libraryComputationException = exception;
                    throw exception;
                }
                return exception.Message;
            }
            finally
            {
                // The decrement pairs with the increment at the top of the try. Several paths zero
                // the counter before reaching here, so the clamp keeps it from going below zero.
                this.computedValueLevel--;
                if (this.computedValueLevel < 0)
                    this.computedValueLevel = 0;
            }
        }
    }
}
#endregion 
