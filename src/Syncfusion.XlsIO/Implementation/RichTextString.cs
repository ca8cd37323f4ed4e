/*
 * Keeps a text, either a cell's text or a standalone text box text, together with a list of
 * formatting runs. Each run holds a start index and a font format. A run's font applies from its
 * start up to the next run's start. Characters before the first run use the base font. SetFont and
 * Append split the run list and link this object to its cell through Attach, while replacing the
 * text or clearing the formatting unlinks it through Detach. RtfText writes the text and runs as
 * RTF with font and colour tables, and reads them back with a small group-stack parser.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Syncfusion.XlsIO.Implementation.CellStructures;

namespace Syncfusion.XlsIO.Implementation
{
    /// <summary>
    /// The text of a cell (or a text box) with runs that have their own fonts. It reads and
    /// writes the text as RTF for the editors that show it.
    /// </summary>
    public class RichTextString : IRichTextString
    {
        /// <summary>
        /// One formatting run: the font in Font applies to the characters from Start until the next
        /// run's Start, or to the end of the text.
        /// </summary>
        internal sealed class Run
        {
            internal int Start;
            internal ExtendedFormatImpl Font;
        }

        /// <summary>
        /// The bound range, or null for a standalone text; null makes Text, BaseFont, Attach and
        /// Detach work on m_text alone.
        /// </summary>
        private RangeImpl m_range;

        /// <summary>
        /// Holds the text only while m_range is null; a bound text is read from and written to the
        /// range.
        /// </summary>
        private string m_text = string.Empty;

        /// <summary>
        /// Kept sorted by ascending Start; GetFont, FontAt and the RTF writer all rely on that
        /// order to find the font in effect.
        /// </summary>
        private List<Run> m_runs = new List<Run>();

        private readonly WorkbookImpl m_book;

        /// <summary>
        /// Binds to the range's cell and, when that cell already carries rich text, picks up its
        /// formatting.
        /// </summary>
        internal RichTextString(RangeImpl range)
        {
            m_range = range;
            m_book = range.Book;
            CellData cell = ((WorksheetImpl)range.Worksheet).GetCell(range.Row, range.Column);
            if (cell != null && cell.RichText != null)
            {
                // Takes the same list object, not a copy, so run changes made through either
                // RichTextString show in both.
                m_runs = cell.RichText.m_runs;
            }
        }

        /// <summary>
        /// A text of its own, as a text box holds.
        /// </summary>
        internal RichTextString(WorkbookImpl book)
        {
            m_book = book;
        }

        internal RichTextString Clone()
        {
            RichTextString copy = (RichTextString)MemberwiseClone();
            // The copy is standalone; m_text is whatever MemberwiseClone carried over from this
            // object.
            copy.m_range = null;
            // Runs and their fonts are cloned so that editing the copy's formatting leaves this
            // object's runs untouched.
            copy.m_runs = new List<Run>();
            foreach (Run run in m_runs)
                copy.m_runs.Add(new Run { Start = run.Start, Font = run.Font.Clone() });
            return copy;
        }

        public IApplication Application
        {
            get { return m_book.Application; }
        }

        public object Parent
        {
            get { return m_range; }
        }

        public string Text
        {
            get
            {
                // For a bound cell, a plain string value is returned as stored; formulas and
                // non-string values give the range's display text instead.
                if (m_range == null)
                    return m_text;
                CellData cell = ((WorksheetImpl)m_range.Worksheet).GetCell(m_range.Row, m_range.Column);
                return cell != null && cell.Formula == null && cell.Value is string ? (string)cell.Value : m_range.DisplayText;
            }
            set
            {
                if (m_range == null)
                    m_text = value ?? string.Empty;
                else
                    m_range.Text = value;
                // A new text drops every run, and a bound cell is unlinked so it no longer reports
                // rich text.
                m_runs.Clear();
                if (m_range != null)
                    Detach();
            }
        }

        internal List<Run> Runs
        {
            get { return m_runs; }
        }

        public bool IsFormatted
        {
            get { return m_runs.Count > 0; }
        }

        /// <summary>
        /// The font for characters that no run covers: the bound cell's extended format, or a fresh
        /// default format on every call for a standalone text.
        /// </summary>
        private ExtendedFormatImpl BaseFont
        {
            get
            {
                if (m_range == null)
                    return new ExtendedFormatImpl(m_book);
                return m_book.InnerExtFormats[m_range.ExtendedFormatIndex];
            }
        }

        /// <summary>
        /// Takes the last run whose Start is at or before iPosition. For example, with runs at 0
        /// (A) and 5 (B), position 3 gives A and 7 gives B; with no run at or before it, the base
        /// font is used.
        /// </summary>
        public IFont GetFont(int iPosition)
        {
            ExtendedFormatImpl font = BaseFont;
            foreach (Run run in m_runs)
                if (run.Start <= iPosition)
                    font = run.Font;
            return new FontImpl(font);
        }

        /// <summary>
        /// Gives the characters from iStartPos to iEndPos (both included) the font.
        /// </summary>
        public void SetFont(int iStartPos, int iEndPos, IFont font)
        {
            // The text is used only for its length, to decide whether a run restoring the old font
            // is needed after iEndPos.
            string text = Text ?? string.Empty;
            if (iStartPos < 0 || iEndPos < iStartPos)
                throw new ArgumentOutOfRangeException("iStartPos");
            // The new run's format starts from the cell's base format and takes the given font's
            // properties on top.
            ExtendedFormatImpl format = BaseFont.Clone();
            CopyFont(font, format);
            // Read before any runs are removed, so the character after the range keeps the font it
            // had.
            ExtendedFormatImpl after = FontAt(iEndPos + 1);
            // Drops runs starting inside the range or right after it; they are replaced by the new
            // run and the restoring run.
            m_runs.RemoveAll(r => r.Start >= iStartPos && r.Start <= iEndPos + 1);
            m_runs.Add(new Run { Start = iStartPos, Font = format });
            // Example: with the text "HelloWorld" and no runs, SetFont(2, 4, bold) leaves runs [2
            // bold, 5 base], and characters 0 and 1 still use the base font.
            if (iEndPos + 1 < text.Length)
                m_runs.Add(new Run { Start = iEndPos + 1, Font = after });
            m_runs.Sort((a, b) => a.Start.CompareTo(b.Start));
            Attach();
        }

        /// <summary>
        /// Same lookup as GetFont, but it returns the stored format itself rather than a wrapper.
        /// </summary>
        private ExtendedFormatImpl FontAt(int position)
        {
            ExtendedFormatImpl font = BaseFont;
            foreach (Run run in m_runs)
                if (run.Start <= position)
                    font = run.Font;
            return font;
        }

        /// <summary>
        /// Writes the font's properties straight into the format's fields.
        /// </summary>
        internal static void CopyFont(IFont font, ExtendedFormatImpl target)
        {
            target.m_bold = font.Bold;
            target.m_italic = font.Italic;
            target.m_underline = font.Underline;
            target.m_strikeout = font.Strikethrough;
            target.m_fontSize = font.Size;
            target.m_fontName = font.FontName;
            target.m_fontVAlign = font.VerticalAlignment;
            // The auto-colour flag is taken only from a FontImpl; any other IFont gives false.
            target.m_fontAutoColor = font is FontImpl && ((FontImpl)font).IsAutoColor;
            target.m_fontColor = ColorExtension.ToArgb(font.RGBColor);
        }

        /// <summary>
        /// Example: with the text "ab", Append("cd", f) sets the text to "abcd" and then applies
        /// SetFont(2, 3, f), so the earlier runs stay as they were.
        /// </summary>
        public void Append(string text, IFont font)
        {
            int start = (Text ?? string.Empty).Length;
            string whole = (Text ?? string.Empty) + text;
            // The run list reference is held across the write to the text and put back afterwards,
            // so the existing runs survive the text change.
            List<Run> runs = m_runs;
            if (m_range == null)
                m_text = whole;
            else
                m_range.Text = whole;
            m_runs = runs;
            // An empty text adds no run; SetFont would otherwise get an end before its start and
            // throw.
            if (text.Length > 0)
                SetFont(start, whole.Length - 1, font);
        }

        /// <summary>
        /// Keeps the text but removes all runs and unlinks the cell's rich text.
        /// </summary>
        public void ClearFormatting()
        {
            m_runs.Clear();
            Detach();
        }

        public void Clear()
        {
            m_runs.Clear();
            // The Text setter also clears the runs and detaches the object from the cell.
            Text = string.Empty;
        }

        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
        }

        /// <summary>
        /// Links this object to the bound cell, creating the cell if it does not exist yet; a
        /// standalone text has nothing to link.
        /// </summary>
        private void Attach()
        {
            if (m_range == null)
                return;
            CellData cell = ((WorksheetImpl)m_range.Worksheet).GetOrCreateCell(m_range.Row, m_range.Column);
            cell.RichText = this;
        }

        /// <summary>
        /// Unlinks only when the cell exists, so it never creates a cell.
        /// </summary>
        private void Detach()
        {
            CellData cell = m_range == null ? null : ((WorksheetImpl)m_range.Worksheet).GetCell(m_range.Row, m_range.Column);
            if (cell != null)
                cell.RichText = null;
        }

        #region RTF

        /// <summary>
        /// The text with its fonts as RTF; setting it reads the text and the bold, italic,
        /// underline, strike-out, size, font and colour of its runs.
        /// </summary>
        public string RtfText
        {
            get
            {
                string text = Text ?? string.Empty;
                List<string> fonts = new List<string>();
                List<int> colors = new List<int>();
                StringBuilder body = new StringBuilder();
                List<Run> runs = new List<Run>(m_runs);
                // A base-font run at 0 is inserted, so text before the first run, or an
                // unformatted text, is still written with an explicit font.
                if (runs.Count == 0 || runs[0].Start > 0)
                    runs.Insert(0, new Run { Start = 0, Font = BaseFont });
                for (int i = 0; i < runs.Count; i++)
                {
                    Run run = runs[i];
                    // A run ends where the next one starts, and the last run ends at the end of
                    // the text.
                    int end = i + 1 < runs.Count ? runs[i + 1].Start : text.Length;
                    // Runs starting past the end of the text are left out; an empty text still
                    // writes one run's control words.
                    if (run.Start >= text.Length && text.Length > 0)
                        break;
                    ExtendedFormatImpl f = run.Font;
                    if (!fonts.Contains(f.m_fontName))
                        fonts.Add(f.m_fontName);
                    // Alpha is masked off because RTF colours are plain RGB; equal colours share
                    // one table entry.
                    int rgb = f.m_fontColor & 0xFFFFFF;
                    if (!colors.Contains(rgb))
                        colors.Add(rgb);
                    // Font and colour numbers are indexes in first-use order. Size is given in
                    // half points, so 11 becomes \fs22. \cf adds 1 because colour table entry 0 is
                    // the empty auto entry written below.
                    body.Append("\\f").Append(fonts.IndexOf(f.m_fontName)).Append("\\fs").Append((int)Math.Round(f.m_fontSize * 2))
                        .Append("\\cf").Append(colors.IndexOf(rgb) + 1)
                        .Append(f.m_bold ? "\\b" : "\\b0").Append(f.m_italic ? "\\i" : "\\i0")
                        .Append(f.m_underline != ExcelUnderline.None ? "\\ul" : "\\ulnone").Append(f.m_strikeout ? "\\strike" : "\\strike0").Append(' ');
                    // The start is clamped to the text length and the length never goes negative,
                    // so a run that reaches past the text copies only what exists.
                    AppendEscaped(body, text.Substring(Math.Min(run.Start, text.Length), Math.Max(0, Math.Min(end, text.Length) - run.Start)));
                }
                StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl");
                for (int i = 0; i < fonts.Count; i++)
                    rtf.Append("{\\f").Append(i).Append(' ').Append(fonts[i]).Append(";}");
                // The leading ';' creates the empty entry 0. For example, RGB 0xFF0000 is written
                // as \red255\green0\blue0.
                rtf.Append("}{\\colortbl;");
                foreach (int rgb in colors)
                    rtf.Append("\\red").Append((rgb >> 16) & 0xFF).Append("\\green").Append((rgb >> 8) & 0xFF).Append("\\blue").Append(rgb & 0xFF).Append(';');
                rtf.Append('}').Append(body).Append('}');
                return rtf.ToString();
            }
            set
            {
                // A value that is empty or does not begin with "{\rtf" is taken as plain text,
                // which clears all formatting.
                if (string.IsNullOrEmpty(value) || !value.TrimStart().StartsWith("{\\rtf"))
                {
                    Text = value;
                    return;
                }
                StringBuilder text = new StringBuilder();
                List<Run> runs = new List<Run>();
                ParseRtf(value, text, runs);
                // Trailing newlines, such as those produced by a final \par, are removed.
                string plain = text.ToString().TrimEnd('\n');
                // Runs starting past the text are dropped; Math.Max keeps a run at 0 when the text
                // is empty.
                List<Run> kept = runs.FindAll(r => r.Start < Math.Max(1, plain.Length));
                if (m_range == null)
                    m_text = plain;
                else
                    m_range.Text = plain;
                m_runs = kept;
                // The cell is linked only if formatting remains; otherwise it is unlinked.
                if (kept.Count > 0)
                    Attach();
                else
                    Detach();
            }
        }

        private static void AppendEscaped(StringBuilder body, string text)
        {
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}')
                    body.Append('\\').Append(c);
                else if (c == '\n')
                    body.Append("\\line ");
                else if (c == '\r')
                    continue;
                else if (c > 127)
                    body.Append("\\u").Append((int)(short)c).Append('?');
                else
                    body.Append(c);
            }
        }

        /// <summary>
        /// Parses the RTF one character at a time. The destination string decides where content
        /// goes: null means body text, while the font table, the colour table, an entry in the font
        /// table and skipped groups such as stylesheet or info hold their own content. Entering a
        /// group saves the formatting state and the destination, and leaving it restores both.
        /// </summary>
        private void ParseRtf(string rtf, StringBuilder text, List<Run> runs)
        {
            List<string> fonts = new List<string>();
            List<int> colors = new List<int>();
            Stack<ExtendedFormatImpl> states = new Stack<ExtendedFormatImpl>();
            ExtendedFormatImpl state = BaseFont.Clone();
            string destination = null;
            Stack<string> destinations = new Stack<string>();
            StringBuilder tableText = new StringBuilder();
            int red = 0, green = 0, blue = 0;
            bool colorSeen = false;
            int skipChars = 0;
            // Called before each character is added. If the last run has no characters yet, its
            // font is replaced. Otherwise a new run is started only when the format Key differs,
            // so "\b A\b0 B" gives a bold run at 0 and a plain run at 1.
            Action markRun = () =>
            {
                ExtendedFormatImpl copy = state.Clone();
                if (runs.Count > 0 && runs[runs.Count - 1].Start == text.Length)
                    runs[runs.Count - 1].Font = copy;
                else if (runs.Count == 0 || runs[runs.Count - 1].Font.Key != copy.Key)
                    runs.Add(new Run { Start = text.Length, Font = copy });
            };
            for (int i = 0; i < rtf.Length; i++)
            {
                char c = rtf[i];
                if (c == '{')
                {
                    states.Push(state.Clone());
                    destinations.Push(destination);
                }
                else if (c == '}')
                {
                    // Closing a font-table entry stores its collected name without the ';'. Fonts
                    // are numbered by the order of their entries, so \fN is looked up as the Nth
                    // entry parsed.
                    if (destination == "fonttbl-entry" && tableText.Length > 0)
                    {
                        fonts.Add(tableText.ToString().TrimEnd(';').Trim());
                        tableText.Clear();
                    }
                    if (states.Count > 0)
                        state = states.Pop();
                    destination = destinations.Count > 0 ? destinations.Pop() : null;
                }
                else if (c == '\\' && i + 1 < rtf.Length)
                {
                    char next = rtf[i + 1];
                    // An escaped \, { or } is literal text only in the body; elsewhere it is
                    // consumed and ignored.
                    if (next == '\\' || next == '{' || next == '}')
                    {
                        if (destination == null) { markRun(); text.Append(next); }
                        i++;
                        continue;
                    }
                    if (next == '\'' && i + 3 < rtf.Length)
                    {
                        if (destination == null && skipChars == 0)
                        {
                            markRun();
                            text.Append((char)int.Parse(rtf.Substring(i + 2, 2), NumberStyles.HexNumber));
                        }
                        else if (skipChars > 0)
                            skipChars--;
                        i += 3;
                        continue;
                    }
                    // Reads a control word: letters, then an optional signed number and one
                    // optional space delimiter. Setting i to k - 1 makes the loop's i++ land on
                    // the next unread character.
                    int start = i + 1, j = start;
                    while (j < rtf.Length && char.IsLetter(rtf[j])) j++;
                    string word = rtf.Substring(start, j - start);
                    int k = j;
                    if (k < rtf.Length && (rtf[k] == '-' || char.IsDigit(rtf[k]))) { k++; while (k < rtf.Length && char.IsDigit(rtf[k])) k++; }
                    string numberText = rtf.Substring(j, k - j);
                    int number;
                    bool hasNumber = int.TryParse(numberText, out number);
                    if (k < rtf.Length && rtf[k] == ' ') k++;
                    i = k - 1;
                    switch (word)
                    {
                        case "fonttbl": destination = "fonttbl"; break;
                        case "colortbl": destination = "colortbl"; break;
                        case "stylesheet": case "info": case "pict": case "header": case "footer": case "generator": destination = "skip"; break;
                        case "f":
                            // Inside the font table, \f starts an entry. In the body it selects a
                            // font by table index, and an index out of range is ignored.
                            if (destination == "fonttbl") destination = "fonttbl-entry";
                            else if (destination == null && hasNumber && number < fonts.Count) state.m_fontName = fonts[number];
                            break;
                        // The value is in half points, so \fs21 gives 10.5.
                        case "fs": if (hasNumber) state.m_fontSize = number / 2.0; break;
                        case "b": state.m_bold = !hasNumber || number != 0; break;
                        case "i": state.m_italic = !hasNumber || number != 0; break;
                        case "ul": state.m_underline = !hasNumber || number != 0 ? ExcelUnderline.Single : ExcelUnderline.None; break;
                        case "uldb": state.m_underline = ExcelUnderline.Double; break;
                        case "ulnone": state.m_underline = ExcelUnderline.None; break;
                        case "strike": state.m_strikeout = !hasNumber || number != 0; break;
                        case "super": state.m_fontVAlign = ExcelFontVertialAlignment.Superscript; break;
                        case "sub": state.m_fontVAlign = ExcelFontVertialAlignment.Subscript; break;
                        case "nosupersub": state.m_fontVAlign = ExcelFontVertialAlignment.Baseline; break;
                        // Resets every character property back to the cell's base format.
                        case "plain": state = BaseFont.Clone(); break;
                        case "cf":
                            // Index 0 is the auto entry, so it and indexes out of range leave the
                            // colour unchanged; a match is stored as an opaque ARGB value.
                            if (hasNumber && number > 0 && number < colors.Count)
                            {
                                state.m_fontColor = unchecked((int)0xFF000000) | colors[number];
                                state.m_fontAutoColor = false;
                            }
                            break;
                        case "red": red = number; colorSeen = true; break;
                        case "green": green = number; colorSeen = true; break;
                        case "blue": blue = number; colorSeen = true; break;
                        // Paragraph and line breaks before any text are dropped, so leading breaks
                        // produce no empty line.
                        case "par": case "line": if (destination == null && text.Length > 0) { markRun(); text.Append('\n'); } break;
                        case "tab": if (destination == null) { markRun(); text.Append('\t'); } break;
                        case "u":
                            // Negative values are shifted into the 16-bit range (-3 becomes
                            // 65533), and exactly one following fallback character is skipped.
                            if (destination == null && hasNumber) { markRun(); text.Append((char)(number < 0 ? number + 65536 : number)); skipChars = 1; }
                            break;
                    }
                }
                else if (c == ';' && destination == "colortbl")
                {
                    // Each ';' closes a colour-table entry. An entry without colour words, such as
                    // the leading empty one, stores 0 so indexes match the \cf numbers.
                    if (colorSeen)
                        colors.Add((red << 16) | (green << 8) | blue);
                    else
                        colors.Add(0);
                    red = green = blue = 0;
                    colorSeen = false;
                }
                else if (c == '\r' || c == '\n')
                    continue;
                else if (destination == "fonttbl-entry")
                    tableText.Append(c);
                else if (destination == null)
                {
                    if (skipChars > 0)
                    {
                        skipChars--;
                        continue;
                    }
                    markRun();
                    text.Append(c);
                }
            }
        }

        #endregion
    }
}
