using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
#if UWP
using Color = Windows.UI.Color;
#else
using Color = System.Drawing.Color;
#endif

namespace Syncfusion.XlsIO.Implementation
{
    /// <summary>
    /// Colours as ARGB numbers and the default 56-colour palette of a workbook.
    /// </summary>
    internal static class ColorExtension
    {
        internal static readonly int[] DefaultPalette =
        {
            0x000000, 0xFFFFFF, 0xFF0000, 0x00FF00, 0x0000FF, 0xFFFF00, 0xFF00FF, 0x00FFFF,
            0x800000, 0x008000, 0x000080, 0x808000, 0x800080, 0x008080, 0xC0C0C0, 0x808080,
            0x9999FF, 0x993366, 0xFFFFCC, 0xCCFFFF, 0x660066, 0xFF8080, 0x0066CC, 0xCCCCFF,
            0x000080, 0xFF00FF, 0xFFFF00, 0x00FFFF, 0x800080, 0x800000, 0x008080, 0x0000FF,
            0x00CCFF, 0xCCFFFF, 0xCCFFCC, 0xFFFF99, 0x99CCFF, 0xFF99CC, 0xCC99FF, 0xFFCC99,
            0x3366FF, 0x33CCCC, 0x99CC00, 0xFFCC00, 0xFF9900, 0xFF6600, 0x666699, 0x969696,
            0x003366, 0x339966, 0x003300, 0x333300, 0x993300, 0x993366, 0x333399, 0x333333,
        };

        internal const int Black = unchecked((int)0xFF000000);

        internal const int White = unchecked((int)0xFFFFFFFF);

        internal static Color FromArgb(int argb)
        {
            return Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
        }

        internal static int ToArgb(Color color)
        {
            return (color.A << 24) | (color.R << 16) | (color.G << 8) | color.B;
        }

        /// <summary>
        /// The ARGB of a palette colour; Automatic and None give black.
        /// </summary>
        internal static int IndexToArgb(ExcelKnownColors index)
        {
            int i = (int)index - 8;
            if (i >= 0 && i < DefaultPalette.Length)
                return unchecked((int)0xFF000000) | DefaultPalette[i];
            return Black;
        }

        /// <summary>
        /// The palette colour nearest to an ARGB.
        /// </summary>
        internal static ExcelKnownColors ArgbToIndex(int argb)
        {
            int best = 0;
            int bestDistance = int.MaxValue;
            for (int i = 0; i < DefaultPalette.Length; i++)
            {
                int c = DefaultPalette[i];
                int dr = ((c >> 16) & 0xFF) - ((argb >> 16) & 0xFF);
                int dg = ((c >> 8) & 0xFF) - ((argb >> 8) & 0xFF);
                int db = (c & 0xFF) - (argb & 0xFF);
                int distance = dr * dr + dg * dg + db * db;
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    best = i;
                }
            }
            return (ExcelKnownColors)(best + 8);
        }
    }

    /// <summary>
    /// A colour of a format, kept as ARGB; Automatic when no colour was given.
    /// </summary>
    public class ColorObject
    {
        private int m_argb;

        private bool m_isAutomatic;

        internal ColorObject(int argb, bool isAutomatic)
        {
            m_argb = argb;
            m_isAutomatic = isAutomatic;
        }

        public bool IsAutomatic
        {
            get { return m_isAutomatic; }
        }

        public Color GetRGB(IWorkbook book)
        {
            return ColorExtension.FromArgb(m_argb);
        }

        public ExcelKnownColors GetIndexed(IWorkbook book)
        {
            return m_isAutomatic ? ExcelKnownColors.Black : ColorExtension.ArgbToIndex(m_argb);
        }
    }

    /// <summary>
    /// What a format's font, fill and border objects read and change: a shared format of the
    /// workbook changed in place, or the formats of the cells of a range.
    /// </summary>
    internal interface IFormatHolder
    {
        ExtendedFormatImpl Format { get; }

        WorkbookImpl Book { get; }

        void Change(Action<ExtendedFormatImpl> change);
    }

    /// <summary>
    /// The properties of a format, read from and written through an <see cref="IFormatHolder"/>.
    /// </summary>
    public abstract class ExtendedFormatBase : IExtendedFormat
    {
        internal abstract ExtendedFormatImpl Format { get; }

        internal abstract WorkbookImpl Book { get; }

        internal abstract void Change(Action<ExtendedFormatImpl> change);

        public IApplication Application
        {
            get { return Book != null ? Book.Application : null; }
        }

        public virtual object Parent
        {
            get { return Book; }
        }

        public IBorders Borders
        {
            get { return new BordersCollection(Holder); }
        }

        public IFont Font
        {
            get { return new FontImpl(Holder); }
        }

        public IInterior Interior
        {
            get { return new InteriorImpl(Holder); }
        }

        internal abstract IFormatHolder Holder { get; }

        public ExcelKnownColors ColorIndex
        {
            get { return ColorExtension.ArgbToIndex(Format.m_fillColor); }
            set
            {
                Change(f =>
                {
                    f.m_fillColor = ColorExtension.IndexToArgb(value);
                    if (f.m_fillPattern == ExcelPattern.None)
                        f.m_fillPattern = ExcelPattern.Solid;
                });
            }
        }

        public Color Color
        {
            get { return ColorExtension.FromArgb(Format.m_fillPattern == ExcelPattern.None ? ColorExtension.White : Format.m_fillColor); }
            set
            {
                int argb = ColorExtension.ToArgb(value);
                Change(f =>
                {
                    f.m_fillColor = argb;
                    if (f.m_fillPattern == ExcelPattern.None)
                        f.m_fillPattern = ExcelPattern.Solid;
                });
            }
        }

        public ExcelPattern FillPattern
        {
            get { return Format.m_fillPattern; }
            set { Change(f => f.m_fillPattern = value); }
        }

        public bool HasBorder
        {
            get
            {
                ExtendedFormatImpl format = Format;
                for (int i = 0; i < format.m_borderStyles.Length; i++)
                    if (format.m_borderStyles[i] != ExcelLineStyle.None)
                        return true;
                return false;
            }
        }

        public ExcelHAlign HorizontalAlignment
        {
            get { return Format.m_hAlign; }
            set { Change(f => f.m_hAlign = value); }
        }

        public ExcelVAlign VerticalAlignment
        {
            get { return Format.m_vAlign; }
            set { Change(f => f.m_vAlign = value); }
        }

        public int IndentLevel
        {
            get { return Format.m_indent; }
            set { Change(f => f.m_indent = value); }
        }

        public int Rotation
        {
            get { return Format.m_rotation; }
            set { Change(f => f.m_rotation = value); }
        }

        public bool ShrinkToFit
        {
            get { return Format.m_shrink; }
            set { Change(f => f.m_shrink = value); }
        }

        public bool WrapText
        {
            get { return Format.m_wrap; }
            set { Change(f => f.m_wrap = value); }
        }

        public bool Locked
        {
            get { return Format.m_locked; }
            set { Change(f => f.m_locked = value); }
        }

        public bool FormulaHidden
        {
            get { return Format.m_hidden; }
            set { Change(f => f.m_hidden = value); }
        }

        public string NumberFormat
        {
            get { return Format.m_numberFormat; }
            set { Change(f => f.m_numberFormat = string.IsNullOrEmpty(value) ? "General" : value); }
        }

#if UWP
        /// <summary>
        /// Gets the number format with the kind of values it shows.
        /// </summary>
        public INumberFormat NumberFormatSettings
        {
            get { return new NumberFormatSettings(NumberFormat); }
        }
#endif
    }

    /// <summary>
    /// One format of the workbook's format list, shared by the cells that point at its index.
    /// </summary>
    public class ExtendedFormatImpl : ExtendedFormatBase, IFormatHolder
    {
        internal string m_fontName = "Calibri";
        internal double m_fontSize = 11;
        internal bool m_bold;
        internal bool m_italic;
        internal bool m_strikeout;
        internal ExcelUnderline m_underline;
        internal ExcelFontVertialAlignment m_fontVAlign;
        internal int m_fontColor = ColorExtension.Black;
        internal bool m_fontAutoColor = true;
        internal ExcelPattern m_fillPattern;
        internal int m_fillColor = ColorExtension.White;
        internal int m_patternColor = ColorExtension.Black;
        // Left, Top, Bottom, Right, DiagonalDown, DiagonalUp.
        internal ExcelLineStyle[] m_borderStyles = new ExcelLineStyle[6];
        internal int[] m_borderColors = { ColorExtension.Black, ColorExtension.Black, ColorExtension.Black, ColorExtension.Black, ColorExtension.Black, ColorExtension.Black };
        internal ExcelHAlign m_hAlign;
        internal ExcelVAlign m_vAlign = ExcelVAlign.VAlignBottom;
        internal int m_indent;
        internal int m_rotation;
        internal bool m_wrap;
        internal bool m_shrink;
        internal bool m_locked = true;
        internal bool m_hidden;
        internal bool m_quotePrefix;
        internal string m_numberFormat = "General";
        internal string m_styleName = "Normal";
        internal int m_index = -1;
        private WorkbookImpl m_book;

        internal ExtendedFormatImpl(WorkbookImpl book)
        {
            m_book = book;
            if (book != null)
            {
                m_fontName = book.StandardFont;
                m_fontSize = book.StandardFontSize;
            }
        }

        public int Index
        {
            get { return m_index; }
        }

        internal override ExtendedFormatImpl Format
        {
            get { return this; }
        }

        internal override WorkbookImpl Book
        {
            get { return m_book; }
        }

        internal override IFormatHolder Holder
        {
            get { return this; }
        }

        ExtendedFormatImpl IFormatHolder.Format
        {
            get { return this; }
        }

        WorkbookImpl IFormatHolder.Book
        {
            get { return m_book; }
        }

        void IFormatHolder.Change(Action<ExtendedFormatImpl> change)
        {
            change(this);
        }

        internal override void Change(Action<ExtendedFormatImpl> change)
        {
            change(this);
        }

        public ColorObject LeftBorderColor
        {
            get { return BorderColor(0); }
        }

        public ColorObject TopBorderColor
        {
            get { return BorderColor(1); }
        }

        public ColorObject BottomBorderColor
        {
            get { return BorderColor(2); }
        }

        public ColorObject RightBorderColor
        {
            get { return BorderColor(3); }
        }

        public ExcelLineStyle LeftBorderLineStyle
        {
            get { return m_borderStyles[0]; }
            set { m_borderStyles[0] = value; }
        }

        public ExcelLineStyle TopBorderLineStyle
        {
            get { return m_borderStyles[1]; }
            set { m_borderStyles[1] = value; }
        }

        public ExcelLineStyle BottomBorderLineStyle
        {
            get { return m_borderStyles[2]; }
            set { m_borderStyles[2] = value; }
        }

        public ExcelLineStyle RightBorderLineStyle
        {
            get { return m_borderStyles[3]; }
            set { m_borderStyles[3] = value; }
        }

        /// <summary>
        /// Whether the format sets any border (a cell style that includes borders).
        /// </summary>
        public bool IncludeBorder
        {
            get { return HasBorder; }
        }

        private ColorObject BorderColor(int i)
        {
            return new ColorObject(m_borderColors[i], m_borderStyles[i] == ExcelLineStyle.None);
        }

        internal ExtendedFormatImpl Clone()
        {
            ExtendedFormatImpl copy = (ExtendedFormatImpl)MemberwiseClone();
            copy.m_borderStyles = (ExcelLineStyle[])m_borderStyles.Clone();
            copy.m_borderColors = (int[])m_borderColors.Clone();
            copy.m_index = -1;
            return copy;
        }

        internal ExtendedFormatImpl Clone(WorkbookImpl book)
        {
            ExtendedFormatImpl copy = Clone();
            copy.m_book = book;
            return copy;
        }

        /// <summary>
        /// A text that is equal for two formats exactly when they format a cell alike.
        /// </summary>
        internal string Key
        {
            get
            {
                StringBuilder key = new StringBuilder();
                key.Append(m_fontName).Append('|').Append(m_fontSize).Append('|').Append(m_bold).Append(m_italic).Append(m_strikeout)
                    .Append('|').Append(m_underline).Append('|').Append(m_fontVAlign).Append('|').Append(m_fontColor).Append(m_fontAutoColor)
                    .Append('|').Append(m_fillPattern).Append('|').Append(m_fillColor).Append('|').Append(m_patternColor);
                for (int i = 0; i < 6; i++)
                    key.Append('|').Append(m_borderStyles[i]).Append(':').Append(m_borderColors[i]);
                key.Append('|').Append(m_hAlign).Append(m_vAlign).Append(m_indent).Append('|').Append(m_rotation).Append(m_wrap).Append(m_shrink)
                    .Append(m_locked).Append(m_hidden).Append(m_quotePrefix).Append('|').Append(m_numberFormat).Append('|').Append(m_styleName);
                return key.ToString();
            }
        }
    }

    /// <summary>
    /// The style of a range: it reads the format of the range's first cell, and a value set on it
    /// goes to the format of every cell of the range (each cell keeping its other settings).
    /// </summary>
    public class ExtendedFormatWrapper : ExtendedFormatBase, IStyle, IFormatHolder
    {
        /// <summary>
        /// The format the wrapper reads (the format of the range's first cell).
        /// </summary>
        public ExtendedFormatImpl m_xFormat;

        private readonly RangeImpl m_range;

        private int m_updateCount;

        internal ExtendedFormatWrapper(RangeImpl range)
        {
            m_range = range;
            m_xFormat = range.Book.InnerExtFormats[range.ExtendedFormatIndex];
        }

        internal override ExtendedFormatImpl Format
        {
            get { return m_xFormat; }
        }

        internal override WorkbookImpl Book
        {
            get { return m_range.Book; }
        }

        internal override IFormatHolder Holder
        {
            get { return this; }
        }

        public override object Parent
        {
            get { return m_range; }
        }

        ExtendedFormatImpl IFormatHolder.Format
        {
            get { return m_xFormat; }
        }

        WorkbookImpl IFormatHolder.Book
        {
            get { return m_range.Book; }
        }

        void IFormatHolder.Change(Action<ExtendedFormatImpl> change)
        {
            Change(change);
        }

        internal override void Change(Action<ExtendedFormatImpl> change)
        {
            m_range.ChangeFormat(change);
            m_xFormat = m_range.Book.InnerExtFormats[m_range.ExtendedFormatIndex];
        }

        public string Name
        {
            get { return m_xFormat.m_styleName; }
        }

        public bool BuiltIn
        {
            get { return StyleImpl.IsBuiltInName(m_xFormat.m_styleName); }
        }

        public void BeginUpdate()
        {
            m_updateCount++;
        }

        public void EndUpdate()
        {
            if (m_updateCount > 0)
                m_updateCount--;
        }
    }

    /// <summary>
    /// The font of a format.
    /// </summary>
    public class FontImpl : IFont
    {
        private readonly IFormatHolder m_holder;

        internal FontImpl(IFormatHolder holder)
        {
            m_holder = holder;
        }

        public IApplication Application
        {
            get { return m_holder.Book != null ? m_holder.Book.Application : null; }
        }

        public object Parent
        {
            get { return m_holder; }
        }

        public bool Bold
        {
            get { return m_holder.Format.m_bold; }
            set { m_holder.Change(f => f.m_bold = value); }
        }

        public bool Italic
        {
            get { return m_holder.Format.m_italic; }
            set { m_holder.Change(f => f.m_italic = value); }
        }

        public ExcelUnderline Underline
        {
            get { return m_holder.Format.m_underline; }
            set { m_holder.Change(f => f.m_underline = value); }
        }

        public bool Strikethrough
        {
            get { return m_holder.Format.m_strikeout; }
            set { m_holder.Change(f => f.m_strikeout = value); }
        }

        public bool Subscript
        {
            get { return m_holder.Format.m_fontVAlign == ExcelFontVertialAlignment.Subscript; }
            set { m_holder.Change(f => f.m_fontVAlign = value ? ExcelFontVertialAlignment.Subscript : ExcelFontVertialAlignment.Baseline); }
        }

        public bool Superscript
        {
            get { return m_holder.Format.m_fontVAlign == ExcelFontVertialAlignment.Superscript; }
            set { m_holder.Change(f => f.m_fontVAlign = value ? ExcelFontVertialAlignment.Superscript : ExcelFontVertialAlignment.Baseline); }
        }

        public ExcelFontVertialAlignment VerticalAlignment
        {
            get { return m_holder.Format.m_fontVAlign; }
            set { m_holder.Change(f => f.m_fontVAlign = value); }
        }

        public double Size
        {
            get { return m_holder.Format.m_fontSize; }
            set { m_holder.Change(f => f.m_fontSize = value); }
        }

        public string FontName
        {
            get { return m_holder.Format.m_fontName; }
            set { m_holder.Change(f => f.m_fontName = value); }
        }

        public ExcelKnownColors Color
        {
            get { return m_holder.Format.m_fontAutoColor ? ExcelKnownColors.Black : ColorExtension.ArgbToIndex(m_holder.Format.m_fontColor); }
            set
            {
                m_holder.Change(f =>
                {
                    f.m_fontAutoColor = value == ExcelKnownColors.Automatic;
                    f.m_fontColor = ColorExtension.IndexToArgb(value);
                });
            }
        }

        public Color RGBColor
        {
            get { return ColorExtension.FromArgb(m_holder.Format.m_fontColor); }
            set
            {
                int argb = ColorExtension.ToArgb(value);
                m_holder.Change(f =>
                {
                    f.m_fontAutoColor = false;
                    f.m_fontColor = argb;
                });
            }
        }

        public bool IsAutoColor
        {
            get { return m_holder.Format.m_fontAutoColor; }
        }

        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
        }
    }

    /// <summary>
    /// The fill of a format.
    /// </summary>
    public class InteriorImpl : IInterior
    {
        private readonly IFormatHolder m_holder;

        internal InteriorImpl(IFormatHolder holder)
        {
            m_holder = holder;
        }

        public ExcelKnownColors ColorIndex
        {
            get { return ColorExtension.ArgbToIndex(m_holder.Format.m_fillColor); }
            set { m_holder.Change(f => f.m_fillColor = ColorExtension.IndexToArgb(value)); }
        }

        public Color Color
        {
            get { return ColorExtension.FromArgb(m_holder.Format.m_fillColor); }
            set
            {
                int argb = ColorExtension.ToArgb(value);
                m_holder.Change(f => f.m_fillColor = argb);
            }
        }

        public ExcelPattern FillPattern
        {
            get { return m_holder.Format.m_fillPattern; }
            set { m_holder.Change(f => f.m_fillPattern = value); }
        }
    }

    /// <summary>
    /// The borders of a format; a value set on the collection goes to the four edges.
    /// </summary>
    public class BordersCollection : IBorders
    {
        private static readonly ExcelBordersIndex[] Edges = { ExcelBordersIndex.EdgeLeft, ExcelBordersIndex.EdgeTop, ExcelBordersIndex.EdgeBottom, ExcelBordersIndex.EdgeRight };

        private readonly IFormatHolder m_holder;

        internal BordersCollection(IFormatHolder holder)
        {
            m_holder = holder;
        }

        public IApplication Application
        {
            get { return m_holder.Book != null ? m_holder.Book.Application : null; }
        }

        public object Parent
        {
            get { return m_holder; }
        }

        public int Count
        {
            get { return 6; }
        }

        public IBorder this[ExcelBordersIndex index]
        {
            get { return new BorderImpl(m_holder, index); }
        }

        public ExcelKnownColors Color
        {
            get { return this[ExcelBordersIndex.EdgeLeft].Color; }
            set
            {
                int argb = ColorExtension.IndexToArgb(value);
                m_holder.Change(f => { for (int i = 0; i < 4; i++) f.m_borderColors[i] = argb; });
            }
        }

        public Color ColorRGB
        {
            get { return this[ExcelBordersIndex.EdgeLeft].ColorRGB; }
            set
            {
                int argb = ColorExtension.ToArgb(value);
                m_holder.Change(f => { for (int i = 0; i < 4; i++) f.m_borderColors[i] = argb; });
            }
        }

        public ExcelLineStyle LineStyle
        {
            get { return this[ExcelBordersIndex.EdgeLeft].LineStyle; }
            set { m_holder.Change(f => { for (int i = 0; i < 4; i++) f.m_borderStyles[i] = value; }); }
        }

        public ExcelLineStyle Value
        {
            get { return LineStyle; }
            set { LineStyle = value; }
        }

        public IEnumerator<IBorder> GetEnumerator()
        {
            foreach (ExcelBordersIndex index in Edges)
                yield return this[index];
            yield return this[ExcelBordersIndex.DiagonalDown];
            yield return this[ExcelBordersIndex.DiagonalUp];
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// One border of a format.
    /// </summary>
    public class BorderImpl : IBorder
    {
        private readonly IFormatHolder m_holder;

        private readonly int m_slot;

        internal BorderImpl(IFormatHolder holder, ExcelBordersIndex index)
        {
            m_holder = holder;
            m_slot = Slot(index);
        }

        internal static int Slot(ExcelBordersIndex index)
        {
            switch (index)
            {
                case ExcelBordersIndex.EdgeLeft: return 0;
                case ExcelBordersIndex.EdgeTop: return 1;
                case ExcelBordersIndex.EdgeBottom: return 2;
                case ExcelBordersIndex.EdgeRight: return 3;
                case ExcelBordersIndex.DiagonalDown: return 4;
                case ExcelBordersIndex.DiagonalUp: return 5;
                default: throw new ArgumentOutOfRangeException("index");
            }
        }

        public IApplication Application
        {
            get { return m_holder.Book != null ? m_holder.Book.Application : null; }
        }

        public object Parent
        {
            get { return m_holder; }
        }

        public ExcelKnownColors Color
        {
            get { return ColorExtension.ArgbToIndex(m_holder.Format.m_borderColors[m_slot]); }
            set
            {
                int argb = ColorExtension.IndexToArgb(value);
                m_holder.Change(f => f.m_borderColors[m_slot] = argb);
            }
        }

        public ColorObject ColorObject
        {
            get { return new ColorObject(m_holder.Format.m_borderColors[m_slot], false); }
        }

        public Color ColorRGB
        {
            get { return ColorExtension.FromArgb(m_holder.Format.m_borderColors[m_slot]); }
            set
            {
                int argb = ColorExtension.ToArgb(value);
                m_holder.Change(f => f.m_borderColors[m_slot] = argb);
            }
        }

        public ExcelLineStyle LineStyle
        {
            get { return m_holder.Format.m_borderStyles[m_slot]; }
            set { m_holder.Change(f => f.m_borderStyles[m_slot] = value); }
        }

        public bool ShowDiagonalLine
        {
            get { return m_slot >= 4 && m_holder.Format.m_borderStyles[m_slot] != ExcelLineStyle.None; }
            set
            {
                if (m_slot >= 4 && !value)
                    LineStyle = ExcelLineStyle.None;
            }
        }
    }
}
