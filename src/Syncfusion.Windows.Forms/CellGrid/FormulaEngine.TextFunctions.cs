/*
 * Spreadsheet text and array functions: splitting text around a delimiter, turning values and
 * arrays into text, flattening arrays into one row or column, and picking columns from an array.
 * Each public Compute method takes the raw argument string, splits it with
 * SplitArgsPreservingQuotedCommas, validates the arguments and passes them through private
 * helpers. The text-splitting pair shares GetValueForArg, CheckForErrorValue and the four Find
 * helpers, then takes a substring at the index they return. The array functions read cells or
 * inline arrays, filter or convert each value, and join the values with ';' or
 * parseArgumentSeparator. All of them follow RethrowLibraryComputationExceptions, which chooses
 * between throwing ArgumentException and returning an error string. Several also follow
 * computeFunctionLevel: above zero the whole array is returned wrapped in TIC, otherwise only its
 * first element.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Linq;
 
namespace Syncfusion.Windows.Forms.CellGrid
{
    public partial class FormulaEngine : IDisposable
    {
        /// <summary>
        /// Checks the six normalized arguments in a fixed order (text, delimiter, instance, match
        /// mode, match end, if-not-found) and returns the first one found in ErrorStrings, setting
        /// check to true. An error stored by GetValueForArg, such as an out-of-range instance,
        /// reaches the caller this way.
        /// </summary>
        string CheckForErrorValue(string text, string delimiter, string instance_num, string match_mode, string match_end, string if_not_found, ref bool check)
        {
            if (ErrorStrings.Contains(text))
            {
                check = true;
                return text;
            }
            if (ErrorStrings.Contains(delimiter))
            {
                check = true;
                return delimiter;
            }
            if (ErrorStrings.Contains(instance_num))
            {
                check = true;
                return instance_num;
            }
            if (ErrorStrings.Contains(match_mode))
            {
                check = true;
                return match_mode;
            }
            if (ErrorStrings.Contains(match_end))
            {
                check = true;
                return match_end;
            }
            if (ErrorStrings.Contains(if_not_found))
            {
                check = true;
                return if_not_found;
            }
            // When no argument is an error value, check stays false and this value is ignored,
            // because callers decide only from check.
            return FALSEVALUESTR;
        }

        /// <summary>
        /// Computes the text after.
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        public string ComputeTextAfter(string args)
        {
            string[] Splitargs = SplitArgsPreservingQuotedCommas(args);
            int argslength = Splitargs.GetLength(0);
            // At least text and delimiter are required. No upper limit is checked here;
            // GetValueForArg reads at most six arguments.
            if (argslength < 2)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return (FormulaErrorStrings[wrong_number_arguments]);
            }

            string text = string.Empty;
            string delimiter = string.Empty;
            string instance_num = string.Empty;
            string match_mode = string.Empty;
            string match_end = string.Empty;
            string if_not_found = string.Empty;

            // Absent or empty optional arguments get defaults: instance "1", match mode "0", match
            // end "0", and if-not-found stays empty.
            GetValueForArg(Splitargs, ref  text, ref  delimiter, ref  instance_num, ref  match_mode, ref  match_end, ref  if_not_found);

            var check = false;
            // Any error value found among the arguments is returned as the result before any
            // search runs.
            var errorString = CheckForErrorValue(text, delimiter, instance_num, match_mode, match_end, if_not_found, ref check);
            if (check.ToString().ToUpper() == TRUEVALUESTR)
            {
                return errorString;
            }

            int index = 0;


            // A one-character delimiter with a "-" or "u" instance is counted from the end. For
            // example, text "a,b,c", delimiter ",", instance "-1" gives index 3, so the result is
            // "c". Multi-character delimiters use the word searches. Any other case, including an
            // empty delimiter, falls to the last branch.
            if ((delimiter.Length == 1 || delimiter == " ") && (instance_num.StartsWith("-") || instance_num.StartsWith("u")))
            {
                index = FindIndexOfCharacterFromEnd(text, delimiter, instance_num);
            }
            else if ((delimiter.Length == 1 || delimiter == " ") && !instance_num.StartsWith("-") && !instance_num.StartsWith("u"))
            {
                // Forward search for a single character. match_mode is not consulted in either
                // single-character branch, so those searches are always case-sensitive.
                index = FindIndexOfCharacter(text, delimiter, instance_num);
            }
            else if (delimiter.Length > 1 && !instance_num.StartsWith("-") && !instance_num.StartsWith("u"))
            {
                // Mode "1" upper-cases both strings only for the search. The substring is still
                // taken from the original text.
                if (match_mode == "1")
                {
                    index = FindIndexOfWord(text.ToUpper(), delimiter.ToUpper(), instance_num);
                }
                else
                {
                    index = FindIndexOfWord(text, delimiter, instance_num);
                }
                if (index != -1)
                {
                    // FindIndexOfWord returns the delimiter's start, and adding the length minus
                    // one moves index to its last character, so the Substring(index + 1) below
                    // starts just after it.
                    index += delimiter.Length - 1;
                }
            }

            else
            {
                // An empty delimiter also reaches this branch. FindIndexOfWordFromEnd returns -1
                // for it, leaving the decision to the fallbacks below.
                if (match_mode == "1")
                {
                    index = FindIndexOfWordFromEnd(text.ToUpper(), delimiter.ToUpper(), instance_num);
                }
                else
                {
                    index = FindIndexOfWordFromEnd(text, delimiter, instance_num);
                }
                if (index != -1)
                {
                    index += delimiter.Length - 1;
                }
            }

            // Fallbacks when nothing is found, checked before if_not_found. With match end "1",
            // instance "-1" returns the whole text and instance "1" returns an empty string, as if
            // the text's end matched the delimiter.
            if (index == -1 && instance_num == "-1" && match_end == "1")
            {
                return text;
            }
            else if (index == -1 && instance_num == "1" && match_end == "1")
            {
                return string.Empty;
            }
            // With an empty delimiter and no match-end rule above, the whole text is the result.
            if (index == -1 && delimiter == string.Empty)
            {
                return text;
            }
            // if_not_found is used only when a sixth argument was given and resolved to non-empty
            // text.
            if (index == -1 && argslength > 5 && if_not_found != string.Empty)
            {
                return if_not_found;
            }
            // No fallback applies, so ErrorStrings[0] is thrown or returned.
            if (index == -1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException((ErrorStrings[0].ToString()));
                }
                return ErrorStrings[0].ToString();
            }
            // A single space right after the delimiter is dropped. For example, "Red Blue" with
            // delimiter "d" gives index 2; Substring(3) is " Blue", so Substring(4) returns
            // "Blue".
            if (text.Substring(index + 1).StartsWith(" "))
            {
                return text.Substring(index + 2);
            }
            return text.Substring(index + 1);
        }

        /// <summary>
        /// Resolves and normalizes the six TEXTAFTER/TEXTBEFORE arguments into the ref strings.
        /// args must hold at least two elements, because args[0] and args[1] are read without a
        /// check. Error values are stored instead of throwing, unless
        /// RethrowLibraryComputationExceptions is set, so that CheckForErrorValue can return them.
        /// </summary>
        void GetValueForArg(string[] args, ref string text, ref string delimiter, ref string instance_num, ref string match_mode, ref string match_end, ref string if_not_found)
        {
            int argslength = args.GetLength(0);
            // Text and delimiter are resolved and stripped of TIC only when validation did not
            // already yield an error value, which is kept as it is.
            text = ValidateArgumentType(args[0], FormulaArgumentType.Text);
            if (!ErrorStrings.Contains(text))
            {
                text = GetValueFromArg(text).Replace(TIC, string.Empty);
            }
            delimiter = ValidateArgumentType(args[1], FormulaArgumentType.Text);
            if (!ErrorStrings.Contains(delimiter))
            {
                delimiter = GetValueFromArg(delimiter).Replace(TIC, string.Empty);
            }
            // A missing or empty third argument leaves the instance at the default "1", meaning
            // the first match from the start.
            if (argslength > 2 && args[2].ToString() != string.Empty)
            {
                instance_num = ValidateArgumentType(args[2], FormulaArgumentType.Numbers);
                if (!ErrorStrings.Contains(instance_num))
                {
                    instance_num = GetValueFromArg(instance_num);
                }
                // int.Parse throws if instance_num is non-numeric; an error string is kept as it
                // is. A zero instance, or one whose magnitude exceeds text.Length, becomes
                // ErrorStrings[1], which the caller later returns through CheckForErrorValue.
                // Negative values skip this upper bound.
                int Instance;
                if (!ErrorStrings.Contains(instance_num) && ((Instance = int.Parse(instance_num)) > text.Length || Instance == 0))
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException((ErrorStrings[1].ToString()));
                    }
                    instance_num = ErrorStrings[1].ToString();
                }
            }
            else
            {
                instance_num = "1";
            }
            // match_mode accepts TRUE/FALSE, mapped to "1"/"0", or a number. Numbers other than 0
            // and 1 become ErrorStrings[1]. Non-numeric text is kept, and because it is not "1"
            // the search is then case-sensitive.
            if (argslength > 3 && args[3].ToString() != string.Empty)
            {
                match_mode = ValidateArgumentType(args[3], FormulaArgumentType.Numbers);
                if (!ErrorStrings.Contains(match_mode))
                {
                    match_mode = GetValueFromArg(match_mode);
                }

                if (match_mode.ToUpper() == TRUEVALUESTR)
                {
                    match_mode = "1";
                }
                else if (match_mode.ToUpper() == FALSEVALUESTR)
                {
                    match_mode = "0";
                }

                double result;
                if (double.TryParse(match_mode.Replace(TIC, string.Empty), out result))
                {
                    if (result != 0 && result != 1)
                    {
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException((FormulaErrorStrings[invalid_argument]));
                        }
                        match_mode = ErrorStrings[1].ToString();
                    }
                }
            }
            else
            {
                match_mode = "0";
            }
            // match_end follows the same 0/1 rule as match_mode but has no TRUE/FALSE mapping, so
            // those words are kept as text and behave like "0".
            if (argslength > 4 && args[4].ToString() != string.Empty)
            {
                match_end = ValidateArgumentType(args[4], FormulaArgumentType.Numbers);
                if (!ErrorStrings.Contains(match_end))
                {
                    match_end = GetValueFromArg(match_end);
                }
                double result;
                if (double.TryParse(match_end.Replace(TIC, string.Empty), out result))
                {
                    if (result != 0 && result != 1)
                    {
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException((FormulaErrorStrings[invalid_argument]));
                        }
                        match_end = ErrorStrings[1].ToString();
                    }
                }
            }
            else
            {
                match_end = "0";
            }
            // Without a non-empty sixth argument, if_not_found keeps the caller's value, which
            // both callers set to string.Empty.
            if (argslength > 5 && args[5].ToString() != string.Empty)
            {
                if_not_found = ValidateArgumentType(args[5], FormulaArgumentType.Text);
                if (!ErrorStrings.Contains(if_not_found))
                {
                    if_not_found = GetValueFromArg(if_not_found);
                }
            }
        }

        /// <summary>
        /// Computes the text before.
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        public string ComputeTextBefore(string args)
        {
            // Same argument handling and search dispatch as ComputeTextAfter. The difference is
            // that the result is the text before the match.
            string[] Splitargs = SplitArgsPreservingQuotedCommas(args);
            int argslength = Splitargs.GetLength(0);
            if (argslength < 2)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return (FormulaErrorStrings[wrong_number_arguments]);
            }

            string text = string.Empty;
            string delimiter = string.Empty;
            string instance_num = string.Empty;
            string match_mode = string.Empty;
            string match_end = string.Empty;
            string if_not_found = string.Empty;

            GetValueForArg(Splitargs, ref  text, ref  delimiter, ref  instance_num, ref  match_mode, ref  match_end, ref  if_not_found);

            bool check = false;
            string errorString = CheckForErrorValue(text, delimiter, instance_num, match_mode, match_end, if_not_found, ref check);
            if (check.ToString().ToUpper() == TRUEVALUESTR)
            {
                return errorString;
            }


            int index = 0;


            if ((delimiter.Length == 1 || delimiter == " ") && (instance_num.StartsWith("-") || instance_num.StartsWith("u")))
            {
                index = FindIndexOfCharacterFromEnd(text, delimiter, instance_num);
            }
            else if ((delimiter.Length == 1 || delimiter == " ") && !instance_num.StartsWith("-") && !instance_num.StartsWith("u"))
            {
                index = FindIndexOfCharacter(text, delimiter, instance_num);
            }
            else if (delimiter.Length > 1 && !instance_num.StartsWith("-") && !instance_num.StartsWith("u"))
            {
                // Word searches return the delimiter's start, and the result ends before that
                // index, so no shift by the delimiter length is needed here.
                if (match_mode == "1")
                {
                    index = FindIndexOfWord(text.ToUpper(), delimiter.ToUpper(), instance_num);
                }
                else
                {
                    index = FindIndexOfWord(text, delimiter, instance_num);
                }
            }

            else
            {
                if (match_mode == "1")
                {
                    index = FindIndexOfWordFromEnd(text.ToUpper(), delimiter.ToUpper(), instance_num);
                }
                else
                {
                    index = FindIndexOfWordFromEnd(text, delimiter, instance_num);
                }

            }


            // Unlike ComputeTextAfter, a given if_not_found is checked before the match-end
            // fallbacks. Here instance "-1" with match end "1" yields an empty string, and
            // instance "1" yields the whole text.
            if (index == -1 && argslength > 5 && if_not_found != string.Empty)
            {
                return if_not_found;
            }
            if (index == -1 && instance_num == "-1" && match_end == "1")
            {
                return string.Empty;
            }
            else if (index == -1 && instance_num == "1" && match_end == "1")
            {
                return text;
            }
            // An empty delimiter with no other fallback yields an empty string, the mirror of the
            // whole text in ComputeTextAfter.
            if (index == -1 && delimiter == string.Empty)
            {
                return string.Empty;
            }


            if (index == -1)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException((ErrorStrings[0].ToString()));
                }
                return ErrorStrings[0].ToString();
            }

            // One space just before the delimiter is dropped. For example, "Red Blue" with
            // delimiter "B" gives index 4; Substring(0, 4) is "Red ", so "Red" is returned. Index
            // 0 gives an empty string.
            if (text.Substring(0, index).EndsWith(" "))
            {
                return text.Substring(0, index - 1);
            }
            return text.Substring(0, index);
        }

        /// <summary>
        /// Scans from the last character backward, counting characters equal to the one-character
        /// delimiter, and returns the position of the requested occurrence, or -1 if there are
        /// fewer.
        /// </summary>
        int FindIndexOfCharacterFromEnd(string text, string delimiter, string instance_num)
        {
            int delimitercount = 0;
            for (int i = text.Length - 1; i >= 0; i--)
            {
                if (text[i].ToString() == delimiter)
                {
                    delimitercount++;
                    // The "-" and "u" markers are removed before parsing, so "-2" and "u2" both
                    // select the second match from the end.
                    if (delimitercount == int.Parse(instance_num.Replace("-", string.Empty).Replace("u", string.Empty)))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        int FindIndexOfWordFromEnd(string text, string delimiter, string instance_num)
        {
            // Occurrences of the delimiter are searched in text from the end, and the position
            // of the counted occurrence is returned. The "-" and "u" prefixes are stripped first.
            if (delimiter.Length == 0)
            {
                return -1;
            }
            int instance = int.Parse(instance_num.Replace("-", string.Empty).Replace("u", string.Empty));
            int delimitercount = 0;
            int start = text.Length;
            // Each pass searches only before the previous match, so matches never overlap. For
            // "a--b--c" with "--" and "-2": start 7 finds 4, then start 4 finds 1, and 1 is
            // returned. ComputeTextAfter then shifts this to 2 and returns "b--c".
            while (start >= delimiter.Length)
            {
                // LastIndexOf with start index start - 1 and count start covers positions 0 to
                // start - 1. A match must lie wholly inside that span.
                int found = text.LastIndexOf(delimiter, start - 1, start, StringComparison.Ordinal);
                if (found == -1)
                {
                    return -1;
                }
                delimitercount++;
                if (delimitercount == instance)
                {
                    return found;
                }
                start = found;
            }

            return -1;
        }

        /// <summary>
        /// Forward counterpart of FindIndexOfWordFromEnd. Each next search starts after the whole
        /// previous match, so matches don't overlap. For "aaaa" with "aa" and instance 2, the
        /// matches are at 0 and 2, and 2 is returned.
        /// </summary>
        int FindIndexOfWord(string text, string delimiter, string instance_num)
        {
            // Parsed without stripping prefixes, because callers reach this only when the instance
            // has no "-" or "u" prefix.
            int instance = int.Parse(instance_num);
            int delimitercount = 0;
            int found = text.IndexOf(delimiter, 0, StringComparison.Ordinal);
            while (found != -1)
            {
                delimitercount++;
                if (delimitercount == instance)
                {
                    return found;
                }
                found = text.IndexOf(delimiter, found + delimiter.Length, StringComparison.Ordinal);
            }

            return -1;
        }

        /// <summary>
        /// Scans left to right for the one-character delimiter and returns the index of the
        /// instance-th occurrence, or -1. For example, "a,b,c" with instance "2" returns 3.
        /// </summary>
        int FindIndexOfCharacter(string text, string delimiter, string instance_num)
        {
            int index = -1;
            int delimitercount = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i].ToString() == delimiter)
                {
                    delimitercount++;
                    if (delimitercount == int.Parse(instance_num))
                    {
                        index = i;
                        break;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Converts a value to text from one or two arguments: the value and an optional format,
        /// where 0 means concise and 1 means strict. Array input goes to
        /// ValueToTextArrayCalculation; anything else goes to ValueToTextCalculation.
        /// </summary>
        public string ComputeValueToText(string args)
        {
            string[] Splitargs = SplitArgsPreservingQuotedCommas(args);
            int argslength = Splitargs.GetLength(0);
            // Both more than two arguments and an empty argument string are rejected as a wrong
            // argument count.
            if (argslength > 2 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return (FormulaErrorStrings[wrong_number_arguments]);
            }

            // Each argument is validated as text or number, and the first error value found is
            // returned as the result.
            for (int i = 0; i < argslength; i++)
            {
                var result = FormulaErrorStringCheck(Splitargs[i].ToString(), FormulaArgumentType.TextWithNumber);
                if (ErrorStrings.Contains(result))
                {
                    return result;
                }
            }
            // An array formula context, or a first argument that starts with TIC and contains the
            // argument separator, is treated as an inline array.
            if (IsArrayFormula || (Splitargs[0].StartsWith(TIC) && Splitargs[0].Contains(parseArgumentSeparator.ToString())))
            {
                return ValueToTextArrayCalculation(Splitargs);
            }
            string value = GetValueFromArg(Splitargs[0]);
            string format = string.Empty;
            bool isText = false;
            if (argslength > 1)
            {
                format = GetValueFromArg(Splitargs[1]);
                // bool.TryParse is case-insensitive, so TRUE or true becomes "1" and FALSE becomes
                // "0". Other values, such as "1" or "5", pass through unchanged for
                // ValueToTextCalculation to check.
                format = bool.TryParse(format.Replace(TIC, string.Empty), out isText) ? Convert.ToInt32(isText).ToString() : format;
            }
            else
            {
                format = "0";
            }
            return ValueToTextCalculation(value, format);
        }

        /// <summary>
        /// Applies the format to one resolved value. Text formats give ErrorStrings[5], numeric
        /// formats other than 0 or 1 give ErrorStrings[1], and booleans and error values come back
        /// unchanged.
        /// </summary>
        string ValueToTextCalculation(string value, string format)
        {
            if (ComputeIsText(format) == TRUEVALUESTR)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException((FormulaErrorStrings[invalid_argument]));
                }
                return (ErrorStrings[5].ToString());
            }
            double result;
            if (double.TryParse(format.Replace(TIC, string.Empty), out result))
            {
                if (result != 0 && result != 1)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException((FormulaErrorStrings[invalid_argument]));
                    }
                    return (ErrorStrings[1].ToString());
                }
            }

            if (value == TRUEVALUESTR.ToString() || value == FALSEVALUESTR.ToString() || ErrorStrings.Contains(value))
            {
                return value;
            }

            // In strict format "1", a text value is wrapped in TIC. Numbers are left bare.
            if (ComputeIsText(value) == TRUEVALUESTR && format == "1")
            {
                return TIC + value + TIC;
            }
            // In concise format "0", any TIC marks are removed from the value.
            if (format == "0" && value.Contains(TIC))
            {
                return value.Replace(TIC, string.Empty);
            }
            return value;
        }

        /// <summary>
        /// Array form of VALUETOTEXT. It collects values from a fully quoted inline array, from
        /// each cell of a range, or from a single argument, then applies one shared format to each.
        /// </summary>
        internal string ValueToTextArrayCalculation(string[] range)
        {
            string[] values = null;
            string result = string.Empty;
            if (range[0].StartsWith(TIC) && range[0].EndsWith(TIC))
            {
                // A fully quoted inline array is split into its elements.
                values = range[0].Replace(TIC, string.Empty).Split(new char[] { ',' });
            }
            else if (IsRange(range[0]))
            {
                // Each cell reference is resolved to its value before formatting.
                values = GetCellsFromArgs(range[0]).Select(cell => GetValueFromArg(cell)).ToArray();
            }
            else
            {
                values = new string[] { GetValueFromArg(range[0]) };
            }
            string format = string.Empty;
            var resultString = new StringBuilder();
            bool isText = false;
            if (range.GetLength(0) > 1)
            {
                format = GetValueFromArg(range[1].ToString());
                format = bool.TryParse(format.Replace(TIC, string.Empty), out isText) ? Convert.ToInt32(isText).ToString() : format;
            }
            else
            {
                format = "0";
            }
            // When computedValueLevel is above 1, every value is converted, wrapped in TIC and
            // ';'-separated; for values 1 and x this gives TIC1TIC;TICxTIC. Otherwise only the
            // first value is converted and returned.
            if (computedValueLevel > 1)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    resultString.Append(TIC).Append(ValueToTextCalculation(values[i], format)).Append(TIC).Append(';');
                }
                result = resultString.ToString();
                // Removes the ';' left after the last value.
                result = result.Remove(result.Length - 1);
            }
            else
            {
                result = ValueToTextCalculation(values[0], format);
            }
            return result;
        }

        /// <summary>
        /// Converts an array to text from one or two arguments. The optional format must be 0, 1,
        /// TRUE or FALSE. The work is done by ConvertArrayToTextValue.
        /// </summary>
        public string ComputeArrayToText(string args)
        {
            string[] Splitargs = SplitArgsPreservingQuotedCommas(args);
            int argslength = Splitargs.GetLength(0);
            if (argslength > 2 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException((FormulaErrorStrings[wrong_number_arguments]));
                }
                return (FormulaErrorStrings[wrong_number_arguments]);
            }

            string result = FormulaErrorStringCheck(Splitargs[0].ToString(), FormulaArgumentType.TextWithNumber);
            if (ErrorStrings.Contains(result))
            {
                return result;
            }
            string format1 = string.Empty;
            if (argslength > 1)
            {
                double format;
                var textFormat = Splitargs[1];
                // The raw second argument, not a resolved value, is compared with TRUEVALUESTR and
                // FALSEVALUESTR, so only exact matches are mapped to "1" and "0".
                if (textFormat == TRUEVALUESTR)
                {
                    textFormat = "1";
                }
                else if (textFormat == FALSEVALUESTR)
                {
                    textFormat = "0";
                }
                if (double.TryParse(textFormat.Replace(TIC, string.Empty), out format))
                {
                    if (format != 0 && format != 1)
                    {
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException((FormulaErrorStrings[invalid_argument]));
                        }
                        return (ErrorStrings[1].ToString());
                    }
                }
                // After the 0/1 range check, the format argument is also validated as a number,
                // and an error value found there is returned.
                result = FormulaErrorStringCheck(Splitargs[1], FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(result))
                {
                    return result;
                }
                format1 = ConvertArrayToTextValue(Splitargs[0], textFormat);
            }
            else
            {
                format1 = ConvertArrayToTextValue(Splitargs[0], "0");
            }
            return format1;
        }

        /// <summary>
        /// Builds the text form of an array. Values are collected from a range, from an inline
        /// array, or from a single value; each is converted by ArrayToTextCalculation, grouped into
        /// rows, and joined according to the format.
        /// </summary>
        string ConvertArrayToTextValue(string range, string format)
        {
            List<string> listResult = new List<string>();
            string[] splitArgs = SplitArgsPreservingQuotedCommas(range);
            string[] test1 = null;
            int rowCount = 0;
            List<List<string>> columnResult;
            var resultString = new StringBuilder();
            if (IsRange(range))
            {
                var test = GetCellsFromArgs((range));
                foreach (var range1 in test)
                {
                    var value = GetValueFromArg(range1);
                    listResult.Add(ArrayToTextCalculation(value, format));
                }
                test1 = range.Split(new char[] { ':' });
                // rowCount holds the number of values per row: the ColIndex difference between the
                // range's two ends plus one. For example, an end column index two above the start
                // gives rows of 3.
                rowCount = ColIndex(test1[1]) - ColIndex(test1[0]) + 1;
            }
            else if (range.Contains(parseArgumentSeparator.ToString()) || range.Contains(";"))
            {
                // Inline arrays lose their outer TIC marks, then split into rows on ';' and into
                // values on parseArgumentSeparator.
                if (range.StartsWith(TIC) && range.EndsWith(TIC))
                {
                    range = range.Replace(TIC, string.Empty);
                }
                test1 = range.Split(new char[] { ';' });
                for (int i = 0; i < test1.Length; i++)
                {
                    var splitArray = test1[i].Split(new char[] { Convert.ToChar(parseArgumentSeparator) });
                    for (int j = 0; j < splitArray.Length; j++)
                    {
                        listResult.Add(ArrayToTextCalculation(splitArray[j], format));
                    }
                }
                // The width of the first row sets the number of values per row for grouping.
                rowCount = test1[0].Split(new char[] { Convert.ToChar(parseArgumentSeparator) }).Length;
            }
            else
            {
                // A single value that is neither a range nor an array is converted alone, and
                // wrapped in TIC when the format is strict.
                var value = GetValueFromArg(range);
                var listResult1 = ArrayToTextCalculation(value, format);
                if (format == "1")
                {
                    return TIC + listResult1 + TIC;
                }
                return listResult1;
            }
            columnResult = ConvertToStructuredData(listResult, rowCount);

            resultString = new StringBuilder();
            // Strict format keeps the array shape, with rows joined by the separator and ended
            // with ';'. Concise format joins everything with the separator. With a comma
            // separator, "1,2;3,4" gives 1,2;3,4 in strict format and 1,2,3,4 in concise format.
            if (format == "1")
            {
                foreach (var result in columnResult)
                {
                    resultString.Append(string.Join(parseArgumentSeparator.ToString(), result)).Append(";");
                }
            }
            else
            {
                foreach (var result in columnResult)
                {
                    resultString.Append(string.Join(parseArgumentSeparator.ToString(), result)).Append(parseArgumentSeparator.ToString());
                }
            }
            // Drops the one trailing ';' or separator that the loop above leaves behind.
            if ((resultString.Length > 0 && resultString[resultString.Length - 1] == ';') || (resultString[resultString.Length - 1] == (parseArgumentSeparator)))
            {
                resultString.Length -= 1;
            }

            // Inside a nested function call, the result is wrapped in TIC so the caller receives
            // it as one text value.
            if (computeFunctionLevel > 0)
            {
                return TIC + resultString.ToString() + TIC;
            }
            if (format == "1")
            {
                return TIC + resultString.ToString() + TIC;
            }
            return resultString.ToString();
        }
        /// <summary>
        /// Splits a flat list into consecutive rows of numberOfColumns items, and the last row may
        /// be shorter. For example, five items with 2 columns give [a,b], [c,d], [e].
        /// </summary>
        List<List<string>> ConvertToStructuredData(List<string> result, int numberOfColumns)
        {
            var groupedResults = new List<List<string>>();
            for (int i = 0; i < result.Count; i += numberOfColumns)
            {
                var row = new List<string>();
                for (int j = 0; j < numberOfColumns && i + j < result.Count; j++)
                {
                    row.Add(result[i + j]);
                }
                groupedResults.Add(row);
            }
            return groupedResults;
        }
        /// <summary>
        /// Formats one array element. Booleans (compared after TIC removal) and error values are
        /// returned as they are. Strict format quotes non-numeric text, while concise format strips
        /// surrounding TIC marks.
        /// </summary>
        string ArrayToTextCalculation(string value, string format)
        {
            if (value.Replace(TIC, string.Empty) == TRUEVALUESTR.ToString() || value.Replace(TIC, string.Empty) == FALSEVALUESTR.ToString() || ErrorStrings.Contains(value))
            {
                return value;
            }
            if (value.StartsWith(TIC) && value.EndsWith(TIC) && format == "1")
            {
                return value;
            }
            // In strict format, only values that ComputeIsNumber rejects are wrapped in TIC, so
            // numbers stay bare.
            if (value != null && format == "1" && ComputeIsNumber(value) == FALSEVALUESTR)
            {
                return TIC + value + TIC;
            }
            if (format == "0" && value.StartsWith(TIC) && value.EndsWith(TIC))
            {
                return value.Replace(TIC, string.Empty);
            }
            return value;
        }

        /// <summary>
        /// Flattens a range or array into one column. Values are filtered by the ignore argument
        /// and joined with ';' by ConvertValuesOfArray.
        /// </summary>
        public string ComputeToCol(string args)
        {
            string range;
            string ignore;
            string scanByColumn;
            var errorString = CheckingErrorStringsOfArgument(out ignore, out scanByColumn, out range, args);
            if (!string.IsNullOrEmpty(errorString))
            {
                return errorString;
            }
            string result = string.Empty;
            bool isFormulaToRow = false;
            result = ConvertValuesOfArray(range, ignore, scanByColumn, isFormulaToRow);
            // Nested calls receive the whole ';'-joined column wrapped in TIC. At top level, only
            // the first element is returned.
            if (computeFunctionLevel > 0)
            {
                return TIC + result + TIC;
            }
            if (result.Contains(";"))
            {
                string[] elements = result.Split(new char[] { ';' });
                return elements[0];
            }
            return result;
        }

        /// <summary>
        /// Validates the shared TOCOL/TOROW arguments and hands back range, ignore and scanByColumn
        /// through out parameters. The return value is an error string or string.Empty. ignore is
        /// normalized to a number from 0 to 3, and scanByColumn to TRUE or FALSE.
        /// </summary>
        string CheckingErrorStringsOfArgument(out string ignore, out string scanByColumn, out string range, string args)
        {
            string[] Splitargs = SplitArgsPreservingQuotedCommas(args);
            ignore = string.Empty;
            scanByColumn = string.Empty;
            // range is assigned before the count check, so it is set even when the method returns
            // an error.
            range = Splitargs[0];
            int argslength = Splitargs.Length;
            int number = argslength;
            if (argslength > 3 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return (FormulaErrorStrings[wrong_number_arguments]);
            }

            string result = string.Empty;
            // An argument quoted at either end is validated as text. An argument with no quotes at
            // either end is validated as a range.
            if (!range.StartsWith(TIC) && !range.EndsWith(TIC))
            {
                result = FormulaErrorStringCheck(range, FormulaArgumentType.Range);
                if (ErrorStrings.Contains(result))
                {
                    return result;
                }
            }
            else
            {
                result = FormulaErrorStringCheck(range, FormulaArgumentType.Text);
                if (ErrorStrings.Contains(result))
                {
                    return result;
                }
            }


            if (number > 1)
            {
                result = FormulaErrorStringCheck(Splitargs[1], FormulaArgumentType.Numbers);
                if (ErrorStrings.Contains(result))
                {
                    return result;
                }
                ignore = GetValueFromArg(Splitargs[1]);
                // Boolean words are mapped to numbers, so TRUE becomes "1" (skip blanks) and FALSE
                // becomes "0".
                if (ignore.ToUpper() == "TRUE")
                {
                    ignore = "1";
                }
                if (ignore.ToUpper() == "FALSE")
                {
                    ignore = "0";
                }
                double digit;
                // Numeric ignore values outside 0 to 3 give ErrorStrings[1].
                if (double.TryParse(ignore.Replace(TIC, string.Empty), out digit))
                {
                    if (digit > 3 || digit < 0)
                    {
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                        }
                        return (ErrorStrings[1].ToString());
                    }
                }
                // An ignore value that is still text after mapping gives ErrorStrings[5].
                if (ComputeIsText(ignore) == TRUEVALUESTR)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                    }
                    return (ErrorStrings[5].ToString());
                }
                if (number > 2)
                {
                    result = FormulaErrorStringCheck(Splitargs[2], FormulaArgumentType.Text);
                    if (ErrorStrings.Contains(result))
                    {
                        return result;
                    }
                    // scan_by_column accepts 0 and 1 as well as TRUE and FALSE in any case.
                    // Anything else gives ErrorStrings[1].
                    scanByColumn = GetValueFromArg(Splitargs[2]);
                    if (scanByColumn == "0")
                    {
                        scanByColumn = "FALSE";
                    }
                    if (scanByColumn == "1")
                    {
                        scanByColumn = "TRUE";
                    }
                    if (scanByColumn.ToUpper() != TRUEVALUESTR && scanByColumn.ToUpper() != FALSEVALUESTR)
                    {
                        if (RethrowLibraryComputationExceptions)
                        {
                            throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                        }
                        return (ErrorStrings[1].ToString());
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Produces the flattened list for TOCOL and TOROW. Each value passes through
        /// CheckConditionsForValue, and the kept values are joined with parseArgumentSeparator when
        /// isFormulaToRow is true, or with ';' otherwise.
        /// </summary>
        string ConvertValuesOfArray(string range, string ignore, string scanByColumn, bool isFormulaToRow)
        {
            string[] Splitargs = SplitArgsPreservingQuotedCommas(range);
            string value = string.Empty;
            List<string> values = new List<string>();
            if (IsRange(range))
            {
                string[] cells = GetCellsFromArgs(range);
                // For column-wise scanning, the range cells are reordered with
                // ReorderCellsColumnWise before their values are read.
                if (scanByColumn == TRUEVALUESTR)
                {
                    cells = ReorderCellsColumnWise(cells);
                }
                foreach (var cell in cells)
                {
                    value = GetValueFromArg(cell).ToString();
                    CheckConditionsForValue(value, ignore, values);
                }
                if (isFormulaToRow)
                {
                    return string.Join(parseArgumentSeparator.ToString(), values);
                }
                return string.Join(";", values);
            }
            int numberOfRows, numberOfColumns;
            // An inline array with only the argument separator is one row. It is read in order,
            // and scanByColumn has no effect on it.
            if (range.Contains(parseArgumentSeparator) && !range.Contains(";"))
            {
                string[] arrayValues1 = (range.Replace(TIC, string.Empty)).Split(parseArgumentSeparator);
                foreach (string arrayValue in arrayValues1)
                {
                    CheckConditionsForValue(arrayValue, ignore, values);
                }
                if (isFormulaToRow)
                {
                    return string.Join(parseArgumentSeparator.ToString(), values);
                }
                return string.Join(";", values);

            }
            // An inline array with only ';' is one column, likewise read in order.
            if (range.Contains(";") && !range.Contains(parseArgumentSeparator))
            {
                string[] arrayValues1 = range.Replace(TIC, string.Empty).Split(';');
                foreach (string arrayValue in arrayValues1)
                {
                    CheckConditionsForValue(arrayValue, ignore, values);
                }
                if (isFormulaToRow)
                {
                    return string.Join(parseArgumentSeparator.ToString(), values);
                }
                return string.Join(";", values);
            }
            List<string> arrayValues = new List<string>();
            // A two-dimensional inline array is read by GetValuesOfArray into a flat row-major
            // list, with its row and column counts.
            GetValuesOfArray(out numberOfColumns, out numberOfRows, out arrayValues, range);
            // Column-wise scanning regroups the list into rows, then reads down each column. For
            // example, "1,2;3,4" gives 1, 3, 2, 4 instead of 1, 2, 3, 4.
            if (scanByColumn.ToUpper() == TRUEVALUESTR)
            {
                List<List<string>> resultList = ConvertToStructuredData(arrayValues, numberOfColumns);
                for (int j = 0; j < numberOfColumns; j++)
                {
                    for (int i = 0; i < (numberOfRows); i++)
                    {
                        string cellValue = resultList[i][j].Replace(TIC, string.Empty);
                        CheckConditionsForValue(cellValue, ignore, values);
                    }
                }
                if (isFormulaToRow)
                {
                    return string.Join(parseArgumentSeparator.ToString(), values);
                }
                return string.Join(";", values);
            }
            foreach (var arrayValue in arrayValues)
            {
                CheckConditionsForValue(arrayValue.Replace(TIC, string.Empty), ignore, values);
            }
            if (isFormulaToRow)
            {
                return string.Join(parseArgumentSeparator.ToString(), values);
            }
            return string.Join(";", values);

        }

        /// <summary>
        /// Appends cellValue to values according to the ignore code. "" or "0" keeps everything and
        /// turns blanks into "0". "1" skips blanks, "2" skips error values, and "3" skips both.
        /// With "0", the inputs "" and "x" give "0" and "x"; with "1", they give only "x".
        /// </summary>
        void CheckConditionsForValue(string cellValue, string ignore, List<string> values)
        {
            if (ignore.Equals(string.Empty) || ignore == "0")
            {
                if (cellValue.Equals(string.Empty))
                {
                    values.Add("0");
                }
                if (cellValue != string.Empty)
                {
                    values.Add(cellValue);
                }
            }
            if (ignore.Equals("1") && cellValue != string.Empty)
            {
                values.Add(cellValue);
            }
            // Under "2", a blank value is kept as an empty string and is not turned into "0".
            if (ignore.Equals("2") && !ErrorStrings.Contains(cellValue)) // Ignore_errors ==True
            {
                values.Add(cellValue);
            }
            if (ignore.Equals("3") && cellValue != string.Empty && !ErrorStrings.Contains(cellValue)) //Ignore_empty && Ignore_errors = True
            {
                values.Add(cellValue);
            }
        }

        /// <summary>
        /// Reads a range or inline array into a flat row-major list. The column count is returned
        /// through the first out parameter and the row count through the second.
        /// </summary>
        void GetValuesOfArray(out int totalNumberOfColumns, out int totalNumberOfRows, out List<string> arrayValues, string range)
        {
            arrayValues = new List<string>();
            if (IsRange(range))
            {
                string[] cells = GetCellsFromArgs(range);
                foreach (var cell in cells)
                {
                    string value = GetValueFromArg(cell);
                    // Empty range cells are stored as "0".
                    arrayValues.Add(value.Equals(string.Empty) ? "0" : value);
                }
                string[] test1 = range.Split(new char[] { ':' });
                totalNumberOfRows = RowIndex(test1[1]) - RowIndex(test1[0]) + 1;
                totalNumberOfColumns = ColIndex(test1[1]) - ColIndex((test1[0])) + 1;
                return;
            }

            var numberOfColumns = 0;
            totalNumberOfRows = 0;
            // Two-dimensional inline array: rows come from ';' and values from the separator, and
            // TIC marks are removed from each value. The first row's width sets the column count.
            if (range.Contains(parseArgumentSeparator) && range.Contains(";"))
            {
                string[] arrayValues1 = (range).Split(';');
                for (int i = 0; i < arrayValues1.Length; i++)
                {
                    string[] arrayValues2 = arrayValues1[i].Split(parseArgumentSeparator);
                    for (int j = 0; j < arrayValues2.Length; j++)
                    {
                        arrayValues.Add(arrayValues2[j].Replace(TIC, string.Empty));
                    }
                }
                numberOfColumns = arrayValues1[0].Split(parseArgumentSeparator).Length;
                totalNumberOfRows = arrayValues1.Length;
            }
            else if (range.Contains(";"))
            {
                // One-column inline array: values are kept with their TIC marks, and the column
                // count stays 0.
                string[] arrayValues1 = range.Split(';');
                for (int j = 0; j < arrayValues1.Length; j++)
                {
                    arrayValues.Add(arrayValues1[j]);
                }
                totalNumberOfRows = arrayValues1.Length;
            }
            else if (range.Contains(parseArgumentSeparator))
            {
                // One-row inline array: the row count stays 0, and the column count is the number
                // of values.
                string[] arrayValues1 = (range).Split(parseArgumentSeparator);
                for (int j = 0; j < arrayValues1.Length; j++)
                {
                    arrayValues.Add(arrayValues1[j]);
                }
                numberOfColumns = arrayValues1.Length;
            }
            totalNumberOfColumns = numberOfColumns;

        }

        /// <summary>
        /// Flattens into one row. It works like ComputeToCol, except that values are joined with
        /// parseArgumentSeparator and the top-level result is the first element before the
        /// separator.
        /// </summary>
        public string ComputeToRow(string args)
        {
            string range, ignore, scanByColumn;
            var errorString = CheckingErrorStringsOfArgument(out ignore, out scanByColumn, out range, args);
            if (!string.IsNullOrEmpty(errorString))
            {
                return errorString;
            }
            string result = string.Empty;
            bool isFormulaToRow = true;
            result = ConvertValuesOfArray(range, ignore, scanByColumn, isFormulaToRow);
            if (computeFunctionLevel > 0)
            {
                return TIC + result + TIC;
            }
            if (result.Contains(parseArgumentSeparator.ToString()))
            {
                string[] elements = result.Split(parseArgumentSeparator);
                return elements[0];
            }
            return result;
        }

        /// <summary>
        /// Selects columns from an array. Argument 0 is the source, and each further argument gives
        /// a column choice. Indexes are resolved by GetIndexes and the values are built by
        /// ChooseValuesFromArray.
        /// </summary>
        public string ComputeChooseCols(string args)
        {
            string[] Splitargs = SplitArgsPreservingQuotedCommas(args);
            int argslength = Splitargs.Length;
            if (string.IsNullOrEmpty(args) || argslength < 2)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                }
                return (FormulaErrorStrings[wrong_number_arguments]);
            }
            string result = string.Empty;
            if (!Splitargs[0].StartsWith(TIC) && !Splitargs[0].EndsWith(TIC))
            {
                result = FormulaErrorStringCheck(Splitargs[0], FormulaArgumentType.Range);
                if (ErrorStrings.Contains(result))
                {
                    return result;
                }
            }
            else
            {
                result = FormulaErrorStringCheck(Splitargs[0], FormulaArgumentType.Text);
                if (ErrorStrings.Contains(result))
                {
                    return result;
                }
            }
            // Every index argument is validated as a range when unquoted and as text when quoted
            // at either end, and the first error value found is returned.
            for (int j = 1; j < argslength; j++)
            {
                if (!Splitargs[j].StartsWith(TIC) && !Splitargs[j].EndsWith(TIC))
                {
                    result = FormulaErrorStringCheck(Splitargs[j], FormulaArgumentType.Range);
                    if (ErrorStrings.Contains(result))
                    {
                        return result;
                    }
                    continue;
                }
                result = FormulaErrorStringCheck(Splitargs[j], FormulaArgumentType.Text);
                if (ErrorStrings.Contains(result))
                {
                    return result;
                }
            }
            bool isFormulaToRow = true;
            int numberOfRows, numberOfColumns;
            var arrayValues = new List<string>();
            // Because GetValuesOfArray returns columns first, numberOfRows here receives the
            // column count and numberOfColumns the row count.
            GetValuesOfArray(out numberOfRows, out numberOfColumns, out arrayValues, Splitargs[0]);
            int[] orderArray;
            // GetIndexes reports a problem as a non-empty string, which is returned as the result.
            string indexError = GetIndexes(Splitargs, numberOfRows, numberOfColumns, isFormulaToRow, out orderArray);
            if (indexError != string.Empty)
            {
                return indexError;
            }
            // Each chosen index is compared with numberOfRows, which holds the column count, and
            // any index above it gives ErrorStrings[1].
            for (int i = 0; i < orderArray.Length; i++)
            {
                if (orderArray[i] > numberOfRows)
                {
                    if (RethrowLibraryComputationExceptions)
                    {
                        throw new ArgumentException(ErrorStrings[1].ToString());
                    }
                    return (ErrorStrings[1].ToString());
                }
            }
            string values = ChooseValuesFromArray(Splitargs[0], orderArray, numberOfRows, numberOfColumns, arrayValues, isFormulaToRow);
            if (computeFunctionLevel > 0)
            {
                return TIC + values + TIC;
            }
            // At top level, only the first element is returned. For a result with both ';' and the
            // separator, that is the first value of the first row.
            string[] elements = null;
            if (values.Contains(';') && !values.Contains(parseArgumentSeparator))
            {
                elements = values.Split(';');
            }
            else if (values.Contains(parseArgumentSeparator) && !values.Contains(';'))
            {
                elements = values.Split(parseArgumentSeparator);
            }
            else if (values.Contains(';') && values.Contains(parseArgumentSeparator))
            {
                elements = values.Split(';');
                return elements[0].Split(parseArgumentSeparator)[0];
            }
            if (elements != null)
            {
                return elements[0];
            }
            return values;
        }
    }
}
