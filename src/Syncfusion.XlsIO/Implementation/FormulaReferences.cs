/*
 * Rewrites the cell references inside formula text, all of them found by one regular expression.
 * Rewrite walks the formula, leaves double-quoted string literals untouched, and hands each
 * reference it matches to an evaluator. Shift, Offset and Moved each supply an evaluator that
 * parses the matched groups into 1-based row and column numbers, changes them, and rebuilds the
 * text with the original sheet prefix and '$' markers. ColumnIndex and ColumnName convert between
 * letters and numbers. Shift leaves the index arithmetic to a caller-supplied ShiftIndex. A
 * reference that cannot survive becomes "#REF!".
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Syncfusion.XlsIO.FormulaUtil
{
    /// <summary>
    /// Moves the cell references of a formula: when rows or columns are inserted or deleted, and
    /// when a formula is copied to another cell (relative parts move, $-fixed parts stay).
    /// </summary>
    internal static class FormulaReferences
    {
        /// <summary>
        /// Matches an optional sheet prefix (a quoted name with '' escapes, or a bare name)
        /// followed by '!', and then one of three forms. These are a cell or cell range such as
        /// $A1:B$2, a column range such as A:C, or a row range such as 1:5. The lookbehind rejects
        /// matches that start inside a name, and the lookahead rejects anything followed by a word
        /// character, '(' or '!'. As a result, "LOG10(" and the "Sheet1" of "Sheet1!A1" are not
        /// taken as references.
        /// </summary>
        private static readonly Regex Reference = new Regex(
            @"(?<![\w.$])(?<sheet>(?:'(?:[^']|'')+'|[A-Za-z_][\w.]*)!)?" +
            @"(?:(?<c1d>\$?)(?<c1>[A-Za-z]{1,3})(?<r1d>\$?)(?<r1>\d+)(?::(?<c2d>\$?)(?<c2>[A-Za-z]{1,3})(?<r2d>\$?)(?<r2>\d+))?" +
            @"|(?<cc1d>\$?)(?<cc1>[A-Za-z]{1,3}):(?<cc2d>\$?)(?<cc2>[A-Za-z]{1,3})" +
            @"|(?<rr1d>\$?)(?<rr1>\d+):(?<rr2d>\$?)(?<rr2>\d+))(?![\w(!])",
            RegexOptions.Compiled);

        /// <summary>
        /// Changes the index in place. isEnd is true for the last index of a range, and false is
        /// returned when the cell at that index was removed.
        /// </summary>
        internal delegate bool ShiftIndex(ref int index, bool isEnd);

        /// <summary>
        /// Applies a change of rows (or columns) to the references of a formula that point at
        /// the given sheet. A reference to deleted cells becomes #REF!.
        /// </summary>
        internal static string Shift(string formula, string formulaSheet, string changedSheet, bool rows, ShiftIndex shift)
        {
            return Rewrite(formula, match =>
            {
                // A reference without a prefix belongs to the formula's own sheet. References to
                // any other sheet are returned unchanged.
                string sheet = SheetOf(match, formulaSheet);
                if (!string.Equals(sheet, changedSheet, StringComparison.OrdinalIgnoreCase))
                    return match.Value;
                string prefix = match.Groups["sheet"].Value;
                if (match.Groups["c1"].Success)
                {
                    int r1 = int.Parse(match.Groups["r1"].Value), c1 = ColumnIndex(match.Groups["c1"].Value);
                    bool range = match.Groups["c2"].Success;
                    int r2 = range ? int.Parse(match.Groups["r2"].Value) : r1, c2 = range ? ColumnIndex(match.Groups["c2"].Value) : c1;
                    // A single cell is treated as a range with equal ends. Only the changed axis
                    // passes through shift; the other axis keeps its value.
                    bool ok = rows ? ShiftPair(ref r1, ref r2, range, shift) : ShiftPair(ref c1, ref c2, range, shift);
                    if (!ok)
                        return prefix + "#REF!";
                    string text = prefix + match.Groups["c1d"].Value + ColumnName(c1) + match.Groups["r1d"].Value + r1;
                    if (range)
                        text += ":" + match.Groups["c2d"].Value + ColumnName(c2) + match.Groups["r2d"].Value + r2;
                    return text;
                }
                if (match.Groups["cc1"].Success)
                {
                    // Row changes leave whole-column ranges such as A:C as they are, just as
                    // column changes leave row ranges.
                    if (rows)
                        return match.Value;
                    int c1 = ColumnIndex(match.Groups["cc1"].Value), c2 = ColumnIndex(match.Groups["cc2"].Value);
                    if (!ShiftPair(ref c1, ref c2, true, shift))
                        return prefix + "#REF!";
                    return prefix + match.Groups["cc1d"].Value + ColumnName(c1) + ":" + match.Groups["cc2d"].Value + ColumnName(c2);
                }
                if (!rows)
                    return match.Value;
                int rr1 = int.Parse(match.Groups["rr1"].Value), rr2 = int.Parse(match.Groups["rr2"].Value);
                if (!ShiftPair(ref rr1, ref rr2, true, shift))
                    return prefix + "#REF!";
                return prefix + match.Groups["rr1d"].Value + rr1 + ":" + match.Groups["rr2d"].Value + rr2;
            });
        }

        /// <summary>
        /// Moves the relative parts of the references of a formula copied by the given offset.
        /// </summary>
        internal static string Offset(string formula, int rowOffset, int columnOffset)
        {
            if (rowOffset == 0 && columnOffset == 0)
                return formula;
            return Rewrite(formula, match =>
            {
                string prefix = match.Groups["sheet"].Value;
                if (match.Groups["c1"].Success)
                {
                    // Only A1-style references move; whole-column and whole-row ranges stay as
                    // written. When either end of a range falls below row 1 or column 1, the whole
                    // reference becomes #REF!. For example, B2 offset by -2 rows gives row 0 and
                    // so #REF!, while $B$2 stays put.
                    string text = prefix + Move(match, "c1", "r1", rowOffset, columnOffset);
                    if (text.EndsWith("#REF!"))
                        return prefix + "#REF!";
                    if (match.Groups["c2"].Success)
                    {
                        string end = Move(match, "c2", "r2", rowOffset, columnOffset);
                        if (end.EndsWith("#REF!"))
                            return prefix + "#REF!";
                        text += ":" + end;
                    }
                    return text;
                }
                return match.Value;
            });
        }

        /// <summary>
        /// After cells are moved: the references of a formula on formulaSheet that lie wholly in
        /// the moved cells name the cells where they are now ($-fixed parts too). A formula moved
        /// with them onto another sheet names the sheet of its other references.
        /// </summary>
        internal static string Moved(string formula, string formulaSheet, bool formulaMoves, IRange moved, IRange destination)
        {
            string movedSheet = moved.Worksheet.Name, targetSheet = destination.Worksheet.Name;
            bool otherSheet = !string.Equals(movedSheet, targetSheet, StringComparison.OrdinalIgnoreCase);
            // New references get no prefix when the formula moves along with the cells or sits on
            // the target sheet; otherwise they get the target sheet's prefix.
            string targetPrefix = formulaMoves || string.Equals(formulaSheet, targetSheet, StringComparison.OrdinalIgnoreCase) ? string.Empty : SheetPrefix(targetSheet);
            return Rewrite(formula, match =>
            {
                string prefix = match.Groups["sheet"].Value;
                if (!match.Groups["c1"].Success)
                    return match.Value;
                int r1 = int.Parse(match.Groups["r1"].Value), c1 = ColumnIndex(match.Groups["c1"].Value);
                bool range = match.Groups["c2"].Success;
                int r2 = range ? int.Parse(match.Groups["r2"].Value) : r1, c2 = range ? ColumnIndex(match.Groups["c2"].Value) : c1;
                // Only references on the moved sheet that lie wholly inside the moved block are
                // retargeted; a range that only overlaps the block is left alone. When the formula
                // itself moves to another sheet, its unprefixed references that stay behind gain
                // the prefix of the old sheet, so they still point there.
                if (!string.Equals(SheetOf(match, formulaSheet), movedSheet, StringComparison.OrdinalIgnoreCase)
                    || r1 < moved.Row || r2 > moved.LastRow || c1 < moved.Column || c2 > moved.LastColumn)
                    return prefix.Length == 0 && formulaMoves && otherSheet ? SheetPrefix(formulaSheet) + match.Value : match.Value;
                // The offset is measured between the top-left corners. Moving B2:C3 so that it
                // starts at E5 gives +3 rows and +3 columns, so B2 becomes E5 even when it is
                // written $B$2.
                int rowOffset = destination.Row - moved.Row, columnOffset = destination.Column - moved.Column;
                string text = (otherSheet ? targetPrefix : prefix) + match.Groups["c1d"].Value + ColumnName(c1 + columnOffset) + match.Groups["r1d"].Value + (r1 + rowOffset);
                if (range)
                    text += ":" + match.Groups["c2d"].Value + ColumnName(c2 + columnOffset) + match.Groups["r2d"].Value + (r2 + rowOffset);
                return text;
            });
        }

        /// <summary>
        /// The sheet's name as a formula names it, quoted where it holds a space, a dash or a quote,
        /// followed by "!".
        /// </summary>
        internal static string SheetPrefix(string sheet)
        {
            // "Data" gives "Data!", "Q1 Sales" gives "'Q1 Sales'!", and an inner quote is doubled.
            return (sheet.IndexOfAny(new[] { ' ', '-', '\'' }) >= 0 ? "'" + sheet.Replace("'", "''") + "'" : sheet) + "!";
        }

        private static string Move(Match match, string columnGroup, string rowGroup, int rowOffset, int columnOffset)
        {
            // A part marked with '$' ignores the offset, and its marker is written back.
            bool columnFixed = match.Groups[columnGroup + "d"].Value == "$";
            bool rowFixed = match.Groups[rowGroup + "d"].Value == "$";
            int column = ColumnIndex(match.Groups[columnGroup].Value) + (columnFixed ? 0 : columnOffset);
            int row = int.Parse(match.Groups[rowGroup].Value) + (rowFixed ? 0 : rowOffset);
            if (column < 1 || row < 1)
                return "#REF!";
            return (columnFixed ? "$" : string.Empty) + ColumnName(column) + (rowFixed ? "$" : string.Empty) + row;
        }

        private static bool ShiftPair(ref int first, ref int last, bool range, ShiftIndex shift)
        {
            // Works on copies and shifts the start with isEnd false and the end with isEnd true. A
            // single cell follows only the result for its start. A range is accepted only while
            // its shifted ends do not cross.
            int a = first, b = last;
            bool okA = shift(ref a, false);
            bool okB = shift(ref b, true);
            if (!range)
            {
                first = last = a;
                return okA;
            }
            if (!okA && !okB && a > b)
                return false;
            first = a;
            last = b;
            return first <= last;
        }

        private static string SheetOf(Match match, string formulaSheet)
        {
            Group sheet = match.Groups["sheet"];
            if (!sheet.Success)
                return formulaSheet;
            // Removes the trailing '!', and for a quoted name also the quotes, turning '' back
            // into '.
            string name = sheet.Value.Substring(0, sheet.Value.Length - 1);
            if (name.StartsWith("'"))
                name = name.Substring(1, name.Length - 2).Replace("''", "'");
            return name;
        }

        /// <summary>
        /// Runs over the references outside string literals.
        /// </summary>
        private static string Rewrite(string formula, MatchEvaluator evaluator)
        {
            // Null or empty formulas are returned as given.
            if (string.IsNullOrEmpty(formula))
                return formula;
            StringBuilder result = new StringBuilder();
            int start = 0;
            while (start < formula.Length)
            {
                // The text between literals goes through the regex, while each literal is copied
                // verbatim with its quotes. Inside a literal, a doubled "" is an escaped quote,
                // and an unterminated literal runs to the end. In =A1&"B2" only A1 is rewritten.
                int quote = formula.IndexOf('"', start);
                string part = quote < 0 ? formula.Substring(start) : formula.Substring(start, quote - start);
                result.Append(Reference.Replace(part, evaluator));
                if (quote < 0)
                    break;
                int end = quote + 1;
                while (end < formula.Length)
                {
                    if (formula[end] == '"')
                    {
                        if (end + 1 < formula.Length && formula[end + 1] == '"')
                            end += 2;
                        else
                            break;
                    }
                    else
                        end++;
                }
                end = Math.Min(end + 1, formula.Length);
                result.Append(formula, quote, end - quote);
                start = end;
            }
            return result.ToString();
        }

        internal static int ColumnIndex(string name)
        {
            // Reads the letters in base 26 with A as 1, ignoring case, so "AB" gives 1*26+2 = 28.
            int index = 0;
            foreach (char c in name.ToUpperInvariant())
                index = index * 26 + (c - 'A' + 1);
            return index;
        }

        internal static string ColumnName(int column)
        {
            StringBuilder name = new StringBuilder();
            // Reverses ColumnIndex. For 28, (27 % 26) gives 'B' and 27 / 26 leaves 1, which gives
            // 'A', so the result is "AB". Zero or a negative number gives empty text.
            while (column > 0)
            {
                int rest = (column - 1) % 26;
                name.Insert(0, (char)('A' + rest));
                column = (column - 1) / 26;
            }
            return name.ToString();
        }
    }
}
