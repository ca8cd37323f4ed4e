/*
 * Turns a cell value and a number-format string into the text the cell shows. FormatNumber uses
 * SplitSections to divide the format at unquoted semicolons and picks one section by the value's
 * sign. It clears bracket tags with StripBrackets, then passes the section to FormatGeneral,
 * FormatDate or FormatDigits. The date route is taken when IsDateFormat, reading the section
 * through StripLiterals, finds date or time letters. FormatText handles text values through a
 * fourth section or an '@' placeholder. A read-only table maps built-in format indexes to their
 * strings in both directions, and it is the only state the static methods share.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Syncfusion.XlsIO.FormatParser
{
    /// <summary>
    /// Applies a number format (such as "0.00", "#,##0", "0%", "m/d/yyyy" or
    /// "[Red]-#,##0.00;0") to a cell value, giving the text the cell shows.
    /// </summary>
    internal static class FormatParserImpl
    {
        /// <summary>
        /// Keys are the built-in number format indexes. Indexes 23 to 36 have no entry, so lookups
        /// of them find nothing.
        /// </summary>
        private static readonly Dictionary<int, string> BuiltIn = new Dictionary<int, string>
        {
            { 0, "General" }, { 1, "0" }, { 2, "0.00" }, { 3, "#,##0" }, { 4, "#,##0.00" },
            { 5, "\"$\"#,##0_);\\(\"$\"#,##0\\)" }, { 6, "\"$\"#,##0_);[Red]\\(\"$\"#,##0\\)" },
            { 7, "\"$\"#,##0.00_);\\(\"$\"#,##0.00\\)" }, { 8, "\"$\"#,##0.00_);[Red]\\(\"$\"#,##0.00\\)" },
            { 9, "0%" }, { 10, "0.00%" }, { 11, "0.00E+00" }, { 12, "# ?/?" }, { 13, "# ??/??" },
            { 14, "m/d/yyyy" }, { 15, "d-mmm-yy" }, { 16, "d-mmm" }, { 17, "mmm-yy" }, { 18, "h:mm AM/PM" },
            { 19, "h:mm:ss AM/PM" }, { 20, "h:mm" }, { 21, "h:mm:ss" }, { 22, "m/d/yyyy h:mm" },
            { 37, "#,##0_);\\(#,##0\\)" }, { 38, "#,##0_);[Red]\\(#,##0\\)" }, { 39, "#,##0.00_);\\(#,##0.00\\)" },
            { 40, "#,##0.00_);[Red]\\(#,##0.00\\)" },
            { 41, "_(* #,##0_);_(* \\(#,##0\\);_(* \"-\"_);_(@_)" },
            { 42, "_(\"$\"* #,##0_);_(\"$\"* \\(#,##0\\);_(\"$\"* \"-\"_);_(@_)" },
            { 43, "_(* #,##0.00_);_(* \\(#,##0.00\\);_(* \"-\"??_);_(@_)" },
            { 44, "_(\"$\"* #,##0.00_);_(\"$\"* \\(#,##0.00\\);_(\"$\"* \"-\"??_);_(@_)" },
            { 45, "mm:ss" }, { 46, "[h]:mm:ss" }, { 47, "mm:ss.0" }, { 48, "##0.0E+0" }, { 49, "@" },
        };

        internal static string GetBuiltInFormat(int index)
        {
            string format;
            // An index missing from the table, such as 30, yields null rather than throwing.
            return BuiltIn.TryGetValue(index, out format) ? format : null;
        }

        internal static int GetBuiltInIndex(string format)
        {
            // A linear scan with case-insensitive comparison. The first key whose string matches
            // is returned, and -1 is returned when none matches, for example for a custom "0.000".
            foreach (KeyValuePair<int, string> pair in BuiltIn)
                if (string.Equals(pair.Value, format, StringComparison.OrdinalIgnoreCase))
                    return pair.Key;
            return -1;
        }

        /// <summary>
        /// Whether the format shows a number as a date or a time.
        /// </summary>
        internal static bool IsDateFormat(string format)
        {
            if (string.IsNullOrEmpty(format) || format.Equals("General", StringComparison.OrdinalIgnoreCase))
                return false;
            // Only the first section is tested. Quoted text, escaped characters, padding
            // characters and bracket tags other than elapsed [h]/[m]/[s] are removed first, so the
            // 'd' in "[Red]" or in a quoted "days" does not make the format a date. Lowercasing
            // lets "YYYY" count as well.
            string section = StripLiterals(SplitSections(format)[0]).ToLowerInvariant();
            // Any one of y, d, h, s or m is enough. "0.00" contains none of them, while "m/d/yyyy"
            // matches at its first character.
            foreach (char c in section)
                if (c == 'y' || c == 'd' || c == 'h' || c == 's' || c == 'm')
                    return true;
            return false;
        }

        internal static string FormatNumber(double value, string format)
        {
            // Separators, month names and day names follow the culture of the current thread.
            return FormatNumber(value, format, CultureInfo.CurrentCulture);
        }

        internal static string FormatNumber(double value, string format, CultureInfo culture)
        {
            if (string.IsNullOrEmpty(format) || format.Equals("General", StringComparison.OrdinalIgnoreCase))
                return FormatGeneral(value, culture);
            List<string> sections = SplitSections(format);
            string section;
            bool useAbsolute = false;
            // The first section serves positive values, formats with a single section, and zero
            // when there are fewer than three sections. For "0;(0)", -5 takes "(0)" and shows
            // "(5)", while 0 takes "0". With three or more sections, zero takes the third.
            if (value > 0 || sections.Count == 1 || (value == 0 && sections.Count < 3))
                section = sections[0];
            else if (value < 0)
            {
                // A negative section writes its own sign marks, such as parentheses, so the
                // absolute value is formatted. A negative value under a one-section format keeps
                // its minus sign instead.
                section = sections[1];
                useAbsolute = true;
            }
            else
                section = sections[2];
            // Colour and condition tags are removed before dispatch so their letters cannot be
            // read as date codes. Elapsed-time tags survive for FormatDate.
            section = StripBrackets(section, ref value);
            if (section.Equals("General", StringComparison.OrdinalIgnoreCase))
                return FormatGeneral(useAbsolute ? Math.Abs(value) : value, culture);
            // The date route receives the signed value; useAbsolute is applied only on the numeric
            // routes.
            if (IsDateFormat(section))
                return FormatDate(value, section, culture);
            return FormatDigits(useAbsolute ? Math.Abs(value) : value, section, culture);
        }

        internal static string FormatText(string text, string format)
        {
            // A null or empty format returns the text unchanged.
            if (string.IsNullOrEmpty(format))
                return text;
            List<string> sections = SplitSections(format);
            // Without a fourth section and without any '@', the text is shown as it is.
            if (sections.Count < 4 && !format.Contains("@"))
                return text;
            // The fourth section is the text section. Otherwise the first section is used, which
            // must hold the '@'. For example, "0;-0;0;\"Item: \"@" shows "A1" as "Item: A1".
            string section = sections.Count >= 4 ? sections[3] : sections[0];
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < section.Length; i++)
            {
                // '@' inserts the text, and quoted text is copied without its quotes. A backslash
                // emits the next character, '_' and '*' are dropped together with the character
                // after them, and a bracket tag is skipped up to its ']'.
                char c = section[i];
                if (c == '@')
                    result.Append(text);
                else if (c == '"')
                {
                    int end = section.IndexOf('"', i + 1);
                    // An unterminated quote runs to the end of the section.
                    if (end < 0) end = section.Length;
                    result.Append(section, i + 1, end - i - 1);
                    i = end;
                }
                else if (c == '\\' && i + 1 < section.Length)
                    result.Append(section[++i]);
                else if (c == '_' || c == '*')
                    i++;
                else if (c != '[')
                    result.Append(c);
                else
                    i = Math.Max(i, section.IndexOf(']', i));
            }
            return result.ToString();
        }

        private static string FormatGeneral(double value, CultureInfo culture)
        {
            // Whole numbers below 1e11 in magnitude print without decimals, so 42.0 gives "42".
            if (value == Math.Floor(value) && Math.Abs(value) < 1e11)
                return value.ToString("0", culture);
            string text = value.ToString("G10", culture);
            // When G10 gives more than 11 characters without an exponent, precision is cut by the
            // count of integer digits minus one. For example, -12345.67891234 gives "-12345.67891"
            // (12 characters), log10 floors to 4, and G6 gives "-12345.7".
            if (text.Length > 11 && text.IndexOf('E') < 0)
                text = value.ToString("G" + Math.Max(1, 10 - (int)Math.Max(0, Math.Floor(Math.Log10(Math.Abs(value))))), culture);
            return text;
        }

        private static List<string> SplitSections(string format)
        {
            // Splits at ';' outside double quotes. A backslash pair is kept whole, so "\;" does
            // not split. At least one section is always returned, and "0;" yields two sections,
            // the second of them empty.
            List<string> sections = new List<string>();
            StringBuilder current = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < format.Length; i++)
            {
                char c = format[i];
                if (c == '"')
                    quoted = !quoted;
                if (c == '\\' && i + 1 < format.Length)
                {
                    current.Append(c).Append(format[++i]);
                    continue;
                }
                if (c == ';' && !quoted)
                {
                    sections.Add(current.ToString());
                    current.Clear();
                    continue;
                }
                current.Append(c);
            }
            sections.Add(current.ToString());
            return sections;
        }

        private static string StripLiterals(string section)
        {
            // Keeps only the characters that can be date codes or separators. Quoted text goes,
            // and a backslash, '_' or '*' goes together with the character after it. A bracket tag
            // survives only as its letters when it is an elapsed h, hh, m, mm, s or ss tag, so
            // "[h]:mm" becomes "h:mm". An unterminated '[' drops the rest of the section.
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < section.Length; i++)
            {
                char c = section[i];
                if (c == '"')
                {
                    int end = section.IndexOf('"', i + 1);
                    i = end < 0 ? section.Length : end;
                }
                else if (c == '\\' || c == '_' || c == '*')
                    i++;
                else if (c == '[')
                {
                    int end = section.IndexOf(']', i);
                    string inner = end < 0 ? string.Empty : section.Substring(i + 1, end - i - 1).ToLowerInvariant();
                    if (inner == "h" || inner == "hh" || inner == "m" || inner == "mm" || inner == "s" || inner == "ss")
                        result.Append(inner);
                    i = end < 0 ? section.Length : end;
                }
                else
                    result.Append(c);
            }
            return result.ToString();
        }

        /// <summary>
        /// Drops colour and condition tags; a currency tag [$€-409] leaves its symbol.
        /// </summary>
        private static string StripBrackets(string section, ref double value)
        {
            // Quoted literals are kept together with their quotes so later steps still see them as
            // literals. An unterminated quote takes the rest of the section.
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < section.Length; i++)
            {
                char c = section[i];
                if (c == '"')
                {
                    int end = section.IndexOf('"', i + 1);
                    if (end < 0) end = section.Length - 1;
                    result.Append(section, i, end - i + 1);
                    i = end;
                }
                else if (c == '[')
                {
                    int end = section.IndexOf(']', i);
                    // An unterminated '[' ends the section at that point.
                    if (end < 0)
                        break;
                    string inner = section.Substring(i + 1, end - i - 1);
                    if (inner.StartsWith("$"))
                    {
                        int dash = inner.IndexOf('-');
                        // A tag without a dash, such as [$USD], keeps everything after the '$' as
                        // quoted text.
                        result.Append('"').Append(dash < 0 ? inner.Substring(1) : inner.Substring(1, dash - 1)).Append('"');
                    }
                    else if (inner.Length > 0 && (inner[0] == 'h' || inner[0] == 'H' || inner[0] == 'm' || inner[0] == 'M' || inner[0] == 's' || inner[0] == 'S') && inner.TrimEnd('h', 'H', 'm', 'M', 's', 'S').Length == 0)
                        result.Append('[').Append(inner).Append(']');
                    // Tags made only of h, m and s letters (elapsed time) are kept with their
                    // brackets. All other tags, such as [Red] or [>100], are dropped.
                    i = end;
                }
                else
                    result.Append(c);
            }
            return result.ToString();
        }

        private static string FormatDigits(double value, string section, CultureInfo culture)
        {
            NumberFormatInfo info = culture.NumberFormat;
            // Split the pattern into literal text and the numeric placeholder block.
            int percentCount = 0;
            // Set by a comma that sits between integer placeholders, as in "#,##0", which turns on
            // digit grouping.
            bool thousands = false;
            // Each comma not followed by a placeholder divides the value by 1000, so "0.0,," shows
            // millions.
            int scaleCommas = 0;
            // Only '0' placeholders before the decimal point are counted; '#' and '?' there just
            // mark that digits started.
            int intZeros = 0;
            // decimals counts the '0' placeholders after the point, and decimalOptional counts the
            // '#' and '?' placeholders there; together they give the rounding precision.
            int decimals = 0;
            int decimalOptional = 0;
            bool inDecimals = false;
            bool exponent = false;
            // exponentDigits is the count of 0/# after "E+" or "E-", and it sets the minimum width
            // of the exponent.
            int exponentDigits = 0;
            bool exponentPlus = false;
            StringBuilder prefix = new StringBuilder();
            StringBuilder suffix = new StringBuilder();
            // Once a placeholder or point is seen, literal text goes to the suffix instead of the
            // prefix.
            bool seenDigit = false;
            // Set by a literal that follows the digits. After it, placeholder characters are
            // treated as plain text, so "0 \"m\"" keeps its suffix whole.
            bool afterDigits = false;
            for (int i = 0; i < section.Length; i++)
            {
                char c = section[i];
                StringBuilder literal = seenDigit ? suffix : prefix;
                if (c == '"')
                {
                    int end = section.IndexOf('"', i + 1);
                    if (end < 0) end = section.Length;
                    literal.Append(section, i + 1, end - i - 1);
                    i = end;
                    if (seenDigit) afterDigits = true;
                }
                else if (c == '\\' && i + 1 < section.Length)
                {
                    literal.Append(section[++i]);
                    if (seenDigit) afterDigits = true;
                }
                else if (c == '_')
                {
                    // '_' leaves one space for the width of the character after it and skips that
                    // character. '*' drops its fill character in the same way.
                    literal.Append(' ');
                    i++;
                }
                else if (c == '*')
                    i++;
                else if (c == '%')
                {
                    // Each '%' multiplies the value by 100 later on and also appears where it was
                    // written.
                    percentCount++;
                    literal.Append('%');
                }
                else if ((c == 'E' || c == 'e') && seenDigit && i + 1 < section.Length && (section[i + 1] == '+' || section[i + 1] == '-'))
                {
                    // An exponent is recognised only after a placeholder and when a sign follows.
                    // For "0.00E+00" it records a plus sign and two exponent digits. The i--
                    // undoes the loop's own increment.
                    exponent = true;
                    exponentPlus = section[i + 1] == '+';
                    i += 2;
                    while (i < section.Length && (section[i] == '0' || section[i] == '#'))
                    {
                        exponentDigits++;
                        i++;
                    }
                    i--;
                }
                else if ((c == '0' || c == '#' || c == '?') && !afterDigits && !exponent)
                {
                    seenDigit = true;
                    // In the fraction part, '#' and '?' both count as optional digits.
                    if (inDecimals)
                    {
                        if (c == '0') decimals++;
                        else decimalOptional++;
                    }
                    else if (c == '0')
                        intZeros++;
                }
                else if (c == '.' && !afterDigits && !exponent)
                {
                    // A leading point also starts the number, so ".00" begins the suffix there.
                    seenDigit = true;
                    inDecimals = true;
                }
                else if (c == ',' && seenDigit && !afterDigits)
                {
                    // A comma followed directly by a placeholder outside the decimals means
                    // grouping; any other comma scales. In "#,##0," the first comma groups and the
                    // last one divides by 1000.
                    bool nextIsDigit = i + 1 < section.Length && (section[i + 1] == '0' || section[i + 1] == '#' || section[i + 1] == '?');
                    if (nextIsDigit && !inDecimals)
                        thousands = true;
                    else
                        scaleCommas++;
                }
                else
                {
                    // Any other character is literal text, and after the digits it closes the
                    // numeric block.
                    literal.Append(c);
                    if (seenDigit) afterDigits = true;
                }
            }
            // A section with no placeholders shows only its literals and ignores the value, so
            // "\"N/A\"" gives "N/A".
            if (!seenDigit)
                return prefix.ToString() + suffix.ToString();
            for (int i = 0; i < percentCount; i++)
                value *= 100;
            for (int i = 0; i < scaleCommas; i++)
                value /= 1000;
            string number;
            if (exponent)
            {
                // The mantissa keeps at least one integer digit. The exponent is the floor of
                // log10 of the magnitude, and zero uses exponent 0. For 12345 with "0.00E+00", exp
                // is 4 and the mantissa 1.2345 gives "1.23", so the result is "1.23E+04". A
                // negative exponent always gets "-", and "+" appears only with "E+".
                string mantissaFormat = new string('0', Math.Max(1, intZeros)) + (decimals + decimalOptional > 0 ? "." + new string('0', decimals) + new string('#', decimalOptional) : string.Empty);
                int exp = value == 0 ? 0 : (int)Math.Floor(Math.Log10(Math.Abs(value)));
                double mantissa = value / Math.Pow(10, exp);
                number = mantissa.ToString(mantissaFormat, culture) + "E" + (exp < 0 ? "-" : exponentPlus ? "+" : string.Empty) + Math.Abs(exp).ToString(new string('0', Math.Max(1, exponentDigits)), culture);
            }
            else
            {
                // Rebuilds an equivalent .NET custom pattern. "#,##0.00" stays "#,##0.00", so
                // 1234.5 gives "1,234.50". Without grouping and without integer zeros the pattern
                // is "#".
                string pattern = (thousands ? "#,##" : string.Empty) + new string('0', Math.Max(intZeros, thousands ? 1 : 0));
                if (pattern.Length == 0 || (!thousands && intZeros == 0))
                    pattern = "#";
                if (decimals + decimalOptional > 0)
                    pattern += "." + new string('0', decimals) + new string('#', decimalOptional);
                // The value is rounded away from zero to the displayed decimals before formatting,
                // so 2.5 under "0" shows "3".
                number = Math.Round(value, decimals + decimalOptional, MidpointRounding.AwayFromZero).ToString(pattern, culture);
                // With no integer zeros and no decimals, a zero result is shown as empty text; for
                // example, "#,###" shows nothing for 0.
                if (intZeros == 0 && number.StartsWith(info.NumberDecimalSeparator) == false && number == "0" && decimals + decimalOptional == 0)
                    number = string.Empty;
            }
            return prefix.ToString() + number + suffix.ToString();
        }

        private static string FormatDate(double value, string section, CultureInfo culture)
        {
            DateTime date;
            try
            {
                // The value is an OLE Automation serial number: whole days plus a fraction for the
                // time of day. Values outside the range FromOADate accepts make it throw
                // ArgumentException.
                date = DateTime.FromOADate(value);
            }
            catch (ArgumentException)
            {
                // An unrepresentable date is shown as eight '#' characters.
                return new string('#', 8);
            }
            // Round to the nearest second as the cell shows it.
            date = new DateTime((date.Ticks + TimeSpan.TicksPerSecond / 2) / TimeSpan.TicksPerSecond * TimeSpan.TicksPerSecond);
            // An AM/PM or A/P marker anywhere in the section switches every hour code to the
            // 12-hour clock.
            bool ampm = section.IndexOf("AM/PM", StringComparison.OrdinalIgnoreCase) >= 0 || section.IndexOf("A/P", StringComparison.OrdinalIgnoreCase) >= 0;
            StringBuilder result = new StringBuilder();
            string lower = section.ToLowerInvariant();
            // Tells whether the last date code was an hour, so that a following "m" or "mm" means
            // minutes. Colons and spaces do not reset it.
            bool lastWasHour = false;
            for (int i = 0; i < section.Length; i++)
            {
                char c = lower[i];
                int run = 1;
                // Runs are counted only for the letters y, m, d, h and s; every other character is
                // handled alone.
                while (i + run < section.Length && lower[i + run] == c && "ymdhs".IndexOf(c) >= 0)
                    run++;
                if (section[i] == '"')
                {
                    int end = section.IndexOf('"', i + 1);
                    if (end < 0) end = section.Length;
                    result.Append(section, i + 1, end - i - 1);
                    i = end;
                    continue;
                }
                if (section[i] == '\\' && i + 1 < section.Length)
                {
                    result.Append(section[++i]);
                    continue;
                }
                if (section[i] == '_' || section[i] == '*')
                {
                    i++;
                    continue;
                }
                if (section[i] == '[')
                {
                    int end = section.IndexOf(']', i);
                    string inner = section.Substring(i + 1, end - i - 1).ToLowerInvariant();
                    double totalHours = value * 24;
                    // Elapsed tags use the unrounded serial value, floored and padded to the tag's
                    // length. For example, 1.5 under [h] gives 36. Minutes and seconds written
                    // after such a tag come from the rounded clock time.
                    if (inner[0] == 'h') result.Append(((long)Math.Floor(totalHours)).ToString(new string('0', inner.Length)));
                    else if (inner[0] == 'm') result.Append(((long)Math.Floor(totalHours * 60)).ToString(new string('0', inner.Length)));
                    else result.Append(((long)Math.Floor(totalHours * 3600)).ToString(new string('0', inner.Length)));
                    i = end;
                    lastWasHour = inner[0] == 'h';
                    continue;
                }
                // Matching runs on the lowercased copy, so any letter case is accepted, while the
                // output is always uppercase. The i += 4, together with the loop increment, skips
                // all five characters.
                if (lower.Substring(i).StartsWith("am/pm"))
                {
                    result.Append(date.Hour < 12 ? "AM" : "PM");
                    i += 4;
                    continue;
                }
                if (lower.Substring(i).StartsWith("a/p"))
                {
                    result.Append(date.Hour < 12 ? "A" : "P");
                    i += 2;
                    continue;
                }
                switch (c)
                {
                    case 'y':
                        // One or two y letters give a two-digit year; three or more give four
                        // digits.
                        result.Append(run <= 2 ? (date.Year % 100).ToString("00") : date.Year.ToString("0000"));
                        break;
                    case 'm':
                        // An m run is read as minutes after an hour code or when the next letter
                        // is an s, so "mm:ss" gives minutes and "m/d/yyyy" gives the month. Runs
                        // of three or more are always month names: five letters give only the
                        // first letter of the name, and four or six or more give the full name.
                        bool minutes = lastWasHour || NextIsSeconds(lower, i + run);
                        if (minutes && run <= 2)
                            result.Append(run == 1 ? date.Minute.ToString() : date.Minute.ToString("00"));
                        else if (run == 1)
                            result.Append(date.Month);
                        else if (run == 2)
                            result.Append(date.Month.ToString("00"));
                        else if (run == 3)
                            result.Append(culture.DateTimeFormat.GetAbbreviatedMonthName(date.Month));
                        else if (run == 5)
                            result.Append(culture.DateTimeFormat.GetMonthName(date.Month)[0]);
                        else
                            result.Append(culture.DateTimeFormat.GetMonthName(date.Month));
                        break;
                    case 'd':
                        // One d gives the day number and two give it padded; three give the
                        // abbreviated weekday name and four or more give the full weekday name,
                        // from the culture.
                        if (run == 1) result.Append(date.Day);
                        else if (run == 2) result.Append(date.Day.ToString("00"));
                        else if (run == 3) result.Append(culture.DateTimeFormat.GetAbbreviatedDayName(date.DayOfWeek));
                        else result.Append(culture.DateTimeFormat.GetDayName(date.DayOfWeek));
                        break;
                    case 'h':
                        // In 12-hour mode, hours 0 and 12 both show as 12.
                        int hour = ampm ? (date.Hour % 12 == 0 ? 12 : date.Hour % 12) : date.Hour;
                        result.Append(run == 1 ? hour.ToString() : hour.ToString("00"));
                        break;
                    case 's':
                        result.Append(run == 1 ? date.Second.ToString() : date.Second.ToString("00"));
                        break;
                    default:
                        // Separators and any letters that are not codes are copied in their
                        // original case.
                        result.Append(section[i]);
                        break;
                }
                if (c != ':' && c != ' ')
                    lastWasHour = c == 'h';
                // Skips the rest of the run just consumed.
                i += run - 1;
            }
            return result.ToString();
        }

        private static bool NextIsSeconds(string lower, int start)
        {
            // Skips non-letters and lets the first letter decide. After the "mm" of "mm:ss" it
            // passes ':' and finds 's', while in "mm/dd" it meets 'd' and returns false.
            for (int i = start; i < lower.Length; i++)
            {
                char c = lower[i];
                if (c == 's')
                    return true;
                if (char.IsLetter(c))
                    return false;
            }
            return false;
        }
    }
}
