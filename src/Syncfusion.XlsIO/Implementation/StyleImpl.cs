/*
 * Keeps a workbook's named cell styles. Each StyleImpl wraps one ExtendedFormatImpl, writes its
 * name into that format, and sends every read and change to it through the ExtendedFormatBase
 * overrides and the IFormatHolder members. StylesCollection starts with a built-in "Normal" style.
 * It builds any other built-in style only when the name indexer is first asked for it, using
 * CreateBuiltIn to fill a fresh format. User styles come from Add and are the only ones Remove
 * deletes.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Syncfusion.XlsIO.Implementation
{
    /// <summary>
    /// A named cell style of the workbook. Giving a range a style copies the style's format into
    /// the cells' formats under the style's name.
    /// </summary>
    public class StyleImpl : ExtendedFormatBase, IStyle, IFormatHolder
    {
        /// <summary>
        /// Enum names in declared order; IsBuiltInName matches against them exactly and
        /// case-sensitively, unlike the collection's case-insensitive lookups.
        /// </summary>
        private static readonly string[] BuiltInNames = Enum.GetNames(typeof(BuiltInStyles));

        private readonly WorkbookImpl m_book;

        private readonly ExtendedFormatImpl m_format;

        private readonly bool m_builtIn;

        /// <summary>
        /// The constructor writes the name into the given format, so the format itself carries the
        /// style name that Name later reads back.
        /// </summary>
        internal StyleImpl(WorkbookImpl book, string name, ExtendedFormatImpl format, bool builtIn)
        {
            m_book = book;
            m_format = format;
            m_format.m_styleName = name;
            m_builtIn = builtIn;
        }

        internal static bool IsBuiltInName(string name)
        {
            return Array.IndexOf(BuiltInNames, name) >= 0;
        }

        internal override ExtendedFormatImpl Format
        {
            get { return m_format; }
        }

        internal override WorkbookImpl Book
        {
            get { return m_book; }
        }

        internal override IFormatHolder Holder
        {
            get { return this; }
        }

        /// <summary>
        /// Applies the change directly to this style's own format. The IFormatHolder.Change member
        /// below does the same, so both paths edit one shared object.
        /// </summary>
        internal override void Change(Action<ExtendedFormatImpl> change)
        {
            change(m_format);
        }

        ExtendedFormatImpl IFormatHolder.Format
        {
            get { return m_format; }
        }

        WorkbookImpl IFormatHolder.Book
        {
            get { return m_book; }
        }

        void IFormatHolder.Change(Action<ExtendedFormatImpl> change)
        {
            change(m_format);
        }

        public string Name
        {
            get { return m_format.m_styleName; }
        }

        public bool BuiltIn
        {
            get { return m_builtIn; }
        }

        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
        }

        /// <summary>
        /// The format of a built-in style.
        /// </summary>
        internal static ExtendedFormatImpl CreateBuiltIn(WorkbookImpl book, BuiltInStyles style)
        {
            ExtendedFormatImpl f = new ExtendedFormatImpl(book);
            // Names with a case here get fixed settings. Any other name falls to default, where
            // only names starting with "Accent" get a fill; the rest keep the plain new format.
            switch (style)
            {
                case BuiltInStyles.Comma: f.m_numberFormat = FormatParser.FormatParserImpl.GetBuiltInFormat(43); break;
                case BuiltInStyles.Comma0: f.m_numberFormat = FormatParser.FormatParserImpl.GetBuiltInFormat(41); break;
                case BuiltInStyles.Currency: f.m_numberFormat = FormatParser.FormatParserImpl.GetBuiltInFormat(44); break;
                case BuiltInStyles.Currency0: f.m_numberFormat = FormatParser.FormatParserImpl.GetBuiltInFormat(42); break;
                case BuiltInStyles.Percent: f.m_numberFormat = "0%"; break;
                case BuiltInStyles.Title: Font(f, 18, true, 0x1F497D); break;
                case BuiltInStyles.Heading1: Font(f, 15, true, 0x1F497D); Border(f, 2, ExcelLineStyle.Thick, 0x4F81BD); break;
                case BuiltInStyles.Heading2: Font(f, 13, true, 0x1F497D); Border(f, 2, ExcelLineStyle.Thick, 0xA7BFDE); break;
                case BuiltInStyles.Heading3: Font(f, 11, true, 0x1F497D); Border(f, 2, ExcelLineStyle.Medium, 0x95B3D7); break;
                case BuiltInStyles.Heading4: Font(f, 11, true, 0x1F497D); break;
                case BuiltInStyles.Good: Fill(f, 0xC6EFCE); Font(f, 0, false, 0x006100); break;
                case BuiltInStyles.Bad: Fill(f, 0xFFC7CE); Font(f, 0, false, 0x9C0006); break;
                case BuiltInStyles.Neutral: Fill(f, 0xFFEB9C); Font(f, 0, false, 0x9C6500); break;
                case BuiltInStyles.Input: Fill(f, 0xFFCC99); Font(f, 0, false, 0x3F3F76); AllBorders(f, ExcelLineStyle.Thin, 0x7F7F7F); break;
                case BuiltInStyles.Output: Fill(f, 0xF2F2F2); Font(f, 0, true, 0x3F3F3F); AllBorders(f, ExcelLineStyle.Thin, 0x3F3F3F); break;
                case BuiltInStyles.Calculation: Fill(f, 0xF2F2F2); Font(f, 0, true, 0xFA7D00); AllBorders(f, ExcelLineStyle.Thin, 0x7F7F7F); break;
                case BuiltInStyles.CheckCell: Fill(f, 0xA5A5A5); Font(f, 0, true, 0xFFFFFF); AllBorders(f, ExcelLineStyle.Double, 0x3F3F3F); break;
                case BuiltInStyles.LinkedCell: Font(f, 0, false, 0xFA7D00); Border(f, 2, ExcelLineStyle.Double, 0xFF8001); break;
                case BuiltInStyles.Note: Fill(f, 0xFFFFCC); AllBorders(f, ExcelLineStyle.Thin, 0xB2B2B2); break;
                case BuiltInStyles.WarningText: Font(f, 0, false, 0xFF0000); break;
                case BuiltInStyles.ExplanatoryText: Font(f, 0, false, 0x7F7F7F); f.m_italic = true; break;
                case BuiltInStyles.Total: Font(f, 0, true, 0x000000); Border(f, 1, ExcelLineStyle.Thin, 0x4F81BD); Border(f, 2, ExcelLineStyle.Double, 0x4F81BD); break;
                case BuiltInStyles.Hyperlink: Font(f, 0, false, 0x0000FF); f.m_underline = ExcelUnderline.Single; break;
                default:
                    string name = style.ToString();
                    // Example: for "Accent3", name[6] is '3', so the accent index is 2. The length
                    // is 7, so tint is 100 and the fill is the accent unchanged. For a longer
                    // name, the digits from index 8 onward are parsed as the tint, and character 7
                    // is skipped.
                    if (name.StartsWith("Accent"))
                    {
                        int[] accents = { 0x4F81BD, 0xC0504D, 0x9BBB59, 0x8064A2, 0x4BACC6, 0xF79646 };
                        int accent = accents[name[6] - '1'];
                        int tint = name.Length > 7 ? int.Parse(name.Substring(8)) : 100;
                        Fill(f, tint == 100 ? accent : Lighten(accent, tint));
                        // A tint of 60 or more also gets a white font, passed with size 0 and not
                        // bold; a lower tint keeps the default font.
                        if (tint >= 60)
                            Font(f, 0, false, 0xFFFFFF);
                    }
                    break;
            }
            return f;
        }

        /// <summary>
        /// Moves each channel toward 255 by (100 - percent)%. At 100 the colour is unchanged, and
        /// at 0 it is white. Example: Lighten(0x000000, 40) gives 255 - 255*40/100 = 153 per
        /// channel, so the result is 0x999999.
        /// </summary>
        private static int Lighten(int rgb, int percent)
        {
            int r = (rgb >> 16) & 0xFF, g = (rgb >> 8) & 0xFF, b = rgb & 0xFF;
            r = 255 - (255 - r) * percent / 100;
            g = 255 - (255 - g) * percent / 100;
            b = 255 - (255 - b) * percent / 100;
            return (r << 16) | (g << 8) | b;
        }

        /// <summary>
        /// A size of 0 leaves the existing font size. The colour is always stored with the alpha
        /// byte forced to 0xFF, and auto colour is turned off so the explicit colour is used.
        /// </summary>
        private static void Font(ExtendedFormatImpl f, double size, bool bold, int rgb)
        {
            if (size > 0)
                f.m_fontSize = size;
            f.m_bold = bold;
            // unchecked is needed because 0xFF000000 is above int.MaxValue. The OR keeps the low
            // 24 bits as the given RGB.
            f.m_fontColor = unchecked((int)0xFF000000) | rgb;
            f.m_fontAutoColor = false;
        }

        private static void Fill(ExtendedFormatImpl f, int rgb)
        {
            f.m_fillPattern = ExcelPattern.Solid;
            f.m_fillColor = unchecked((int)0xFF000000) | rgb;
        }

        /// <summary>
        /// The slot indexes the format's border arrays. AllBorders fills slots 0 to 3, while
        /// headings, LinkedCell and Total set single slots.
        /// </summary>
        private static void Border(ExtendedFormatImpl f, int slot, ExcelLineStyle style, int rgb)
        {
            f.m_borderStyles[slot] = style;
            f.m_borderColors[slot] = unchecked((int)0xFF000000) | rgb;
        }

        private static void AllBorders(ExtendedFormatImpl f, ExcelLineStyle style, int rgb)
        {
            for (int i = 0; i < 4; i++)
                Border(f, i, style, rgb);
        }
    }

    /// <summary>
    /// The named styles of a workbook; a built-in style is made when it is first asked for.
    /// </summary>
    public class StylesCollection : IStyles
    {
        private readonly WorkbookImpl m_book;

        private readonly List<StyleImpl> m_list = new List<StyleImpl>();

        internal StylesCollection(WorkbookImpl book)
        {
            m_book = book;
            // "Normal" is always index 0. Because it is built-in, Remove can never delete it.
            m_list.Add(new StyleImpl(book, "Normal", new ExtendedFormatImpl(book), true));
        }

        public IApplication Application
        {
            get { return m_book.Application; }
        }

        public object Parent
        {
            get { return m_book; }
        }

        public int Count
        {
            get { return m_list.Count; }
        }

        public IStyle this[int index]
        {
            get { return m_list[index]; }
        }

        /// <summary>
        /// Looks up a name case-insensitively first. A getter can add to the list, so Count grows
        /// after asking for an unmade built-in style, and calling it while enumerating throws.
        /// </summary>
        public IStyle this[string name]
        {
            get
            {
                foreach (StyleImpl style in m_list)
                    if (string.Equals(style.Name, name, StringComparison.OrdinalIgnoreCase))
                        return style;
                BuiltInStyles builtIn;
                if (Enum.TryParse(name, true, out builtIn))
                {
                    // The style is stored under the enum's own spelling, so asking for "good"
                    // creates a style whose Name matches the enum spelling.
                    StyleImpl style = new StyleImpl(m_book, builtIn.ToString(), StyleImpl.CreateBuiltIn(m_book, builtIn), true);
                    m_list.Add(style);
                    return style;
                }
                return null;
            }
        }

        public IStyle Add(string name)
        {
            return Add(name, null);
        }

        /// <summary>
        /// Duplicates are checked case-insensitively against styles already in the list only. A
        /// built-in name not yet asked for can therefore be added as a user style, and the indexer
        /// will return that one afterwards.
        /// </summary>
        public IStyle Add(string name, object basedOn)
        {
            if (Contains(name))
                throw new ArgumentException("The style " + name + " already exists.", "name");
            // Only an ExtendedFormatBase, such as another StyleImpl, supplies a format to clone.
            // Null or any other object gives a fresh default format.
            ExtendedFormatBase baseStyle = basedOn as ExtendedFormatBase;
            ExtendedFormatImpl format = baseStyle != null ? baseStyle.Format.Clone() : new ExtendedFormatImpl(m_book);
            StyleImpl style = new StyleImpl(m_book, name, format, false);
            m_list.Add(style);
            return style;
        }

        public bool Contains(string name)
        {
            foreach (StyleImpl style in m_list)
                if (string.Equals(style.Name, name, StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }

        /// <summary>
        /// Deletes every user style whose name matches case-insensitively. A built-in or unknown
        /// name leaves the list unchanged without an error.
        /// </summary>
        public void Remove(string styleName)
        {
            m_list.RemoveAll(s => !s.BuiltIn && string.Equals(s.Name, styleName, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerator<IStyle> GetEnumerator()
        {
            foreach (StyleImpl style in m_list)
                yield return style;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
