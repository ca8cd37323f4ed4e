using System;
using System.Collections;
using System.Collections.Generic;
using Syncfusion.XlsIO.FormulaUtil;
#if UWP
using Color = Windows.UI.Color;
#else
using Color = System.Drawing.Color;
#endif

namespace Syncfusion.XlsIO.Implementation.Collections
{
    /// <summary>
    /// The conditional format blocks of a worksheet: for each range with rules, its rules.
    /// </summary>
    public class WorksheetConditionalFormats : IEnumerable<ConditionalFormats>
    {
        private readonly WorksheetImpl m_sheet;

        private readonly List<ConditionalFormats> m_list = new List<ConditionalFormats>();

        internal WorksheetConditionalFormats(WorksheetImpl sheet)
        {
            m_sheet = sheet;
        }

        public int Count
        {
            get { return m_list.Count; }
        }

        public ConditionalFormats this[int index]
        {
            get { return m_list[index]; }
        }

        public void Clear()
        {
            m_list.Clear();
        }

        internal void Add(ConditionalFormats formats)
        {
            if (!m_list.Contains(formats))
                m_list.Add(formats);
        }

        public void Remove(ConditionalFormats formats)
        {
            m_list.Remove(formats);
        }

        /// <summary>
        /// The block of a range (by its local address); a new block joins the sheet when its first
        /// rule is added.
        /// </summary>
        internal ConditionalFormats GetOrCreate(RangeImpl range)
        {
            string address = range.AddressLocal;
            ConditionalFormats found = m_list.Find(f => f.Address == address);
            return found ?? new ConditionalFormats(m_sheet, address);
        }

        internal void RemoveIn(int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            m_list.RemoveAll(f =>
            {
                foreach (int[] area in f.Areas)
                    if (!(area[0] >= firstRow && area[2] <= lastRow && area[1] >= firstColumn && area[3] <= lastColumn))
                        return false;
                return true;
            });
        }

        internal void Shift(bool rows, FormulaReferences.ShiftIndex shift)
        {
            for (int i = m_list.Count - 1; i >= 0; i--)
            {
                string address = m_list[i].ShiftAddress(rows, shift);
                if (address == null)
                    m_list.RemoveAt(i);
                else
                    m_list[i].Address = address;
            }
        }

        /// <summary>
        /// Copies the blocks that lie inside a source range to the same place of a target sheet,
        /// moved by the offset, in each repeat of a destination of the given size.
        /// </summary>
        internal void CopyTo(RangeImpl source, WorksheetImpl target, int rowOffset, int columnOffset, int targetHeight, int targetWidth)
        {
            foreach (ConditionalFormats formats in m_list.ToArray())
            {
                int[] area = formats.Areas[0];
                if (area[0] < source.Row || area[2] > source.LastRow || area[1] < source.Column || area[3] > source.LastColumn)
                    continue;
                foreach (int[] place in source.CopyPlaces(area, rowOffset, columnOffset, targetHeight, targetWidth))
                {
                    ConditionalFormats copy = (ConditionalFormats)formats.Clone(target);
                    copy.Address = new RangeImpl(target, place[0], place[1], place[2], place[3]).AddressLocal;
                    target.ConditionalFormats.m_list.Add(copy);
                }
            }
        }

        public IEnumerator<ConditionalFormats> GetEnumerator()
        {
            return m_list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The rules of one range (its address may list several areas, separated by spaces).
    /// </summary>
#if UWP
    public class ConditionalFormats : CollectionBase<IConditionalFormat>, IConditionalFormats
#else
    public class ConditionalFormats : IConditionalFormats
#endif
    {
        private WorksheetImpl m_sheet;

        private readonly List<ConditionalFormatImpl> m_list = new List<ConditionalFormatImpl>();

        internal ConditionalFormats(WorksheetImpl sheet, string address)
        {
            m_sheet = sheet;
            Address = address;
        }

        public IApplication Application
        {
            get { return m_sheet.Application; }
        }

        public object Parent
        {
            get { return m_sheet; }
        }

        internal WorksheetImpl Sheet
        {
            get { return m_sheet; }
        }

        /// <summary>
        /// The local address of the range the rules apply to ("A1:B4").
        /// </summary>
        public string Address { get; set; }

        internal List<int[]> Areas
        {
            get
            {
                List<int[]> areas = new List<int[]>();
                foreach (string part in Address.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int r1, c1, r2, c2;
                    if (RangeImpl.TryParseAddress(part, out r1, out c1, out r2, out c2))
                        areas.Add(new[] { r1, c1, r2, c2 });
                }
                return areas;
            }
        }

        internal string ShiftAddress(bool rows, FormulaReferences.ShiftIndex shift)
        {
            List<string> parts = new List<string>();
            foreach (int[] area in Areas)
            {
                int first = rows ? area[0] : area[1], last = rows ? area[2] : area[3];
                shift(ref first, false);
                shift(ref last, true);
                if (first > last)
                    continue;
                RangeImpl range = rows ? new RangeImpl(m_sheet, first, area[1], last, area[3]) : new RangeImpl(m_sheet, area[0], first, area[2], last);
                parts.Add(range.AddressLocal);
            }
            return parts.Count == 0 ? null : string.Join(" ", parts.ToArray());
        }

        public int Count
        {
            get { return m_list.Count; }
        }

        public IConditionalFormat this[int index]
        {
            get { return m_list[index]; }
        }

        /// <summary>
        /// Adds a rule (a cell-value rule until its type is set); a block of a range without
        /// rules joins its sheet here.
        /// </summary>
        public IConditionalFormat AddCondition()
        {
            ConditionalFormatImpl format = new ConditionalFormatImpl(this);
            m_list.Add(format);
            m_sheet.ConditionalFormats.Add(this);
            return format;
        }

        public void Remove()
        {
            m_list.Clear();
            m_sheet.ConditionalFormats.Remove(this);
        }

        public void Remove(IConditionalFormat format)
        {
            m_list.Remove(format as ConditionalFormatImpl);
            if (m_list.Count == 0)
                m_sheet.ConditionalFormats.Remove(this);
        }

        public void RemoveAt(int index)
        {
            Remove(m_list[index]);
        }

#if UWP
        public override int IndexOf(IConditionalFormat format)
#else
        public int IndexOf(IConditionalFormat format)
#endif
        {
            return m_list.IndexOf(format as ConditionalFormatImpl);
        }

        /// <summary>
        /// A copy of the block and its rules for the given sheet (or this one).
        /// </summary>
        public object Clone(object parent)
        {
            WorksheetImpl sheet = parent as WorksheetImpl ?? m_sheet;
            ConditionalFormats copy = new ConditionalFormats(sheet, Address);
            foreach (ConditionalFormatImpl format in m_list)
                copy.m_list.Add(format.Clone(copy));
            return copy;
        }

        public IEnumerator<IConditionalFormat> GetEnumerator()
        {
            foreach (ConditionalFormatImpl format in m_list)
                yield return format;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// One rule: its test and the font, fill and borders it gives a cell that passes.
    /// </summary>
    public class ConditionalFormatImpl : IConditionalFormat
    {
        private ConditionalFormats m_parent;

        private ExcelCFType m_formatType = ExcelCFType.CellValue;

        private int m_fontColor = ColorExtension.Black;

        private int m_backColor = ColorExtension.White;

        private int m_patternColor = ColorExtension.Black;

        private ExcelLineStyle[] m_borderStyles = new ExcelLineStyle[4];

        private int[] m_borderColors = { ColorExtension.Black, ColorExtension.Black, ColorExtension.Black, ColorExtension.Black };

        private bool[] m_borderModified = new bool[4];

        private bool m_bold;

        private bool m_italic;

        private bool m_strike;

        private ExcelUnderline m_underline;

        private ExcelPattern m_fillPattern = ExcelPattern.None;

        private DataBarImpl m_dataBar;

        private IconSetImpl m_iconSet;

        private ColorScaleImpl m_colorScale;

        internal ConditionalFormatImpl(ConditionalFormats parent)
        {
            m_parent = parent;
            Operator = ExcelComparisonOperator.Between;
        }

        internal ConditionalFormatImpl Clone(ConditionalFormats parent)
        {
            ConditionalFormatImpl copy = (ConditionalFormatImpl)MemberwiseClone();
            copy.m_parent = parent;
            copy.m_borderStyles = (ExcelLineStyle[])m_borderStyles.Clone();
            copy.m_borderColors = (int[])m_borderColors.Clone();
            copy.m_borderModified = (bool[])m_borderModified.Clone();
            copy.m_dataBar = m_dataBar == null ? null : m_dataBar.Clone();
            copy.m_iconSet = m_iconSet == null ? null : m_iconSet.Clone();
            copy.m_colorScale = m_colorScale == null ? null : m_colorScale.Clone();
            return copy;
        }

        public IApplication Application
        {
            get { return m_parent.Application; }
        }

        public object Parent
        {
            get { return m_parent; }
        }

        public ExcelCFType FormatType
        {
            get { return m_formatType; }
            set
            {
                m_formatType = value;
                if (value == ExcelCFType.DataBar && m_dataBar == null)
                    m_dataBar = new DataBarImpl();
                if (value == ExcelCFType.IconSet && m_iconSet == null)
                    m_iconSet = new IconSetImpl();
                if (value == ExcelCFType.ColorScale && m_colorScale == null)
                    m_colorScale = new ColorScaleImpl();
            }
        }

        public ExcelComparisonOperator Operator { get; set; }

        public CFTimePeriods TimePeriodType { get; set; }

        public string FirstFormula { get; set; }

        public string SecondFormula { get; set; }

        public string Text { get; set; }

        public bool StopIfTrue { get; set; }

        public int Priority { get; set; }

        public bool IsBold
        {
            get { return m_bold; }
            set { m_bold = value; IsFontFormatPresent = true; }
        }

        public bool IsItalic
        {
            get { return m_italic; }
            set { m_italic = value; IsFontFormatPresent = true; }
        }

        public bool IsStrikeThrough
        {
            get { return m_strike; }
            set { m_strike = value; IsFontFormatPresent = true; }
        }

        public ExcelUnderline Underline
        {
            get { return m_underline; }
            set { m_underline = value; IsFontFormatPresent = true; }
        }

        public ExcelKnownColors FontColor
        {
            get { return ColorExtension.ArgbToIndex(m_fontColor); }
            set { FontColorArgb = ColorExtension.IndexToArgb(value); }
        }

        public Color FontColorRGB
        {
            get { return ColorExtension.FromArgb(m_fontColor); }
            set { FontColorArgb = ColorExtension.ToArgb(value); }
        }

        internal int FontColorArgb
        {
            get { return m_fontColor; }
            set
            {
                m_fontColor = value;
                IsFontColorPresent = true;
                IsFontFormatPresent = true;
            }
        }

        /// <summary>
        /// The pattern colour of the fill.
        /// </summary>
        public ExcelKnownColors Color
        {
            get { return ColorExtension.ArgbToIndex(m_patternColor); }
            set
            {
                m_patternColor = ColorExtension.IndexToArgb(value);
                IsPatternFormatPresent = true;
            }
        }

        public Color ColorRGB
        {
            get { return ColorExtension.FromArgb(m_patternColor); }
            set
            {
                m_patternColor = ColorExtension.ToArgb(value);
                IsPatternFormatPresent = true;
            }
        }

        public ExcelKnownColors BackColor
        {
            get { return ColorExtension.ArgbToIndex(m_backColor); }
            set { BackColorArgb = ColorExtension.IndexToArgb(value); }
        }

        public Color BackColorRGB
        {
            get { return ColorExtension.FromArgb(m_backColor); }
            set { BackColorArgb = ColorExtension.ToArgb(value); }
        }

        internal int BackColorArgb
        {
            get { return m_backColor; }
            set
            {
                m_backColor = value;
                IsBackgroundColorPresent = true;
                if (m_fillPattern == ExcelPattern.None)
                    m_fillPattern = ExcelPattern.Solid;
            }
        }

        public ExcelPattern FillPattern
        {
            get { return m_fillPattern; }
            set
            {
                m_fillPattern = value;
                IsPatternFormatPresent = true;
            }
        }

        public string NumberFormat { get; set; }

        public ExcelLineStyle LeftBorderStyle { get { return GetStyle(0); } set { SetStyle(0, value); } }

        public ExcelLineStyle TopBorderStyle { get { return GetStyle(1); } set { SetStyle(1, value); } }

        public ExcelLineStyle BottomBorderStyle { get { return GetStyle(2); } set { SetStyle(2, value); } }

        public ExcelLineStyle RightBorderStyle { get { return GetStyle(3); } set { SetStyle(3, value); } }

        public ExcelKnownColors LeftBorderColor { get { return ColorExtension.ArgbToIndex(m_borderColors[0]); } set { SetColor(0, ColorExtension.IndexToArgb(value)); } }

        public ExcelKnownColors TopBorderColor { get { return ColorExtension.ArgbToIndex(m_borderColors[1]); } set { SetColor(1, ColorExtension.IndexToArgb(value)); } }

        public ExcelKnownColors BottomBorderColor { get { return ColorExtension.ArgbToIndex(m_borderColors[2]); } set { SetColor(2, ColorExtension.IndexToArgb(value)); } }

        public ExcelKnownColors RightBorderColor { get { return ColorExtension.ArgbToIndex(m_borderColors[3]); } set { SetColor(3, ColorExtension.IndexToArgb(value)); } }

        public Color LeftBorderColorRGB { get { return ColorExtension.FromArgb(m_borderColors[0]); } set { SetColor(0, ColorExtension.ToArgb(value)); } }

        public Color TopBorderColorRGB { get { return ColorExtension.FromArgb(m_borderColors[1]); } set { SetColor(1, ColorExtension.ToArgb(value)); } }

        public Color BottomBorderColorRGB { get { return ColorExtension.FromArgb(m_borderColors[2]); } set { SetColor(2, ColorExtension.ToArgb(value)); } }

        public Color RightBorderColorRGB { get { return ColorExtension.FromArgb(m_borderColors[3]); } set { SetColor(3, ColorExtension.ToArgb(value)); } }

        internal ExcelLineStyle GetStyle(int slot)
        {
            return m_borderStyles[slot];
        }

        internal int GetColor(int slot)
        {
            return m_borderColors[slot];
        }

        internal void SetStyle(int slot, ExcelLineStyle style)
        {
            m_borderStyles[slot] = style;
            m_borderModified[slot] = true;
            IsBorderFormatPresent = true;
        }

        internal void SetColor(int slot, int argb)
        {
            m_borderColors[slot] = argb;
            m_borderModified[slot] = true;
            IsBorderFormatPresent = true;
        }

        internal int PatternColorArgb
        {
            get { return m_patternColor; }
        }

        public bool IsFontFormatPresent { get; set; }

        public bool IsFontColorPresent { get; set; }

        public bool IsBackgroundColorPresent { get; set; }

        public bool IsPatternFormatPresent { get; set; }

        public bool IsBorderFormatPresent { get; set; }

        public bool IsLeftBorderModified { get { return m_borderModified[0]; } set { m_borderModified[0] = value; } }

        public bool IsTopBorderModified { get { return m_borderModified[1]; } set { m_borderModified[1] = value; } }

        public bool IsBottomBorderModified { get { return m_borderModified[2]; } set { m_borderModified[2] = value; } }

        public bool IsRightBorderModified { get { return m_borderModified[3]; } set { m_borderModified[3] = value; } }

        public IDataBar DataBar
        {
            get { return m_dataBar; }
        }

        public IIconSet IconSet
        {
            get { return m_iconSet; }
        }

        public IColorScale ColorScale
        {
            get { return m_colorScale; }
        }
    }

    /// <summary>
    /// A point of a data bar, colour scale or icon set.
    /// </summary>
    public class ConditionValue : IColorConditionValue, IIconConditionValue
    {
        internal ConditionValue(ConditionValueType type, string value)
        {
            Type = type;
            Value = value;
            Operator = ConditionalFormatOperator.GreaterThanorEqualTo;
        }

        public ConditionValueType Type { get; set; }

        public string Value { get; set; }

        public ConditionalFormatOperator Operator { get; set; }

        public Color FormatColorRGB { get; set; }

        public ExcelIconSetType IconSet { get; set; }

        public int Index { get; set; }

        internal ConditionValue Clone()
        {
            return (ConditionValue)MemberwiseClone();
        }
    }

    public class DataBarImpl : IDataBar
    {
        internal DataBarImpl()
        {
            MinPoint = new ConditionValue(ConditionValueType.Automatic, null);
            MaxPoint = new ConditionValue(ConditionValueType.Automatic, null);
            BarColor = ColorExtension.FromArgb(unchecked((int)0xFF638EC6));
            BarAxisColor = ColorExtension.FromArgb(ColorExtension.Black);
            NegativeFillColor = ColorExtension.FromArgb(unchecked((int)0xFFFF0000));
            NegativeBorderColor = ColorExtension.FromArgb(unchecked((int)0xFFFF0000));
            ShowValue = true;
            DataBarAxisPosition = DataBarAxisPosition.Automatic;
            DataBarDirection = DataBarDirection.context;
        }

        internal DataBarImpl Clone()
        {
            DataBarImpl copy = (DataBarImpl)MemberwiseClone();
            copy.MinPoint = ((ConditionValue)MinPoint).Clone();
            copy.MaxPoint = ((ConditionValue)MaxPoint).Clone();
            return copy;
        }

        public IConditionValue MinPoint { get; private set; }

        public IConditionValue MaxPoint { get; private set; }

        public Color BarColor { get; set; }

        public Color BarAxisColor { get; set; }

        private Color m_borderColor;

        private bool m_hasBorder;

        public Color BorderColor
        {
            get { return m_borderColor; }
            set
            {
                m_borderColor = value;
                m_hasBorder = true;
            }
        }

        public bool HasBorder
        {
            get { return m_hasBorder; }
        }

        public Color NegativeFillColor { get; set; }

        public Color NegativeBorderColor { get; set; }

        public bool HasGradientFill { get; set; }

        public bool ShowValue { get; set; }

        public DataBarAxisPosition DataBarAxisPosition { get; set; }

        public DataBarDirection DataBarDirection { get; set; }
    }

    public class IconSetImpl : IIconSet
    {
        private List<IConditionValue> m_criteria = new List<IConditionValue>();

        private ExcelIconSetType m_iconSet;

        internal IconSetImpl()
        {
            IconSet = ExcelIconSetType.ThreeTrafficLights1;
        }

        internal IconSetImpl Clone()
        {
            IconSetImpl copy = (IconSetImpl)MemberwiseClone();
            copy.m_criteria = m_criteria.ConvertAll(c => (IConditionValue)((ConditionValue)c).Clone());
            return copy;
        }

        public IList<IConditionValue> IconCriteria
        {
            get { return m_criteria; }
        }

        /// <summary>
        /// The icons; setting it gives the set its number of points, evenly spread by percent.
        /// </summary>
        public ExcelIconSetType IconSet
        {
            get { return m_iconSet; }
            set
            {
                m_iconSet = value;
                string name = value.ToString();
                int count = name.StartsWith("Five") ? 5 : name.StartsWith("Four") ? 4 : 3;
                if (m_criteria.Count != count)
                {
                    m_criteria.Clear();
                    for (int i = 0; i < count; i++)
                    {
                        ConditionValue point = new ConditionValue(ConditionValueType.Percent, (i * 100 / count).ToString());
                        point.IconSet = value;
                        point.Index = i;
                        m_criteria.Add(point);
                    }
                }
            }
        }

        public bool ReverseOrder { get; set; }

        public bool ShowIconOnly { get; set; }
    }

    public class ColorScaleImpl : IColorScale
    {
        private List<IColorConditionValue> m_criteria = new List<IColorConditionValue>();

        internal ColorScaleImpl()
        {
            SetConditionCount(3);
        }

        internal ColorScaleImpl Clone()
        {
            ColorScaleImpl copy = (ColorScaleImpl)MemberwiseClone();
            copy.m_criteria = m_criteria.ConvertAll(c => (IColorConditionValue)((ConditionValue)c).Clone());
            return copy;
        }

        public IList<IColorConditionValue> Criteria
        {
            get { return m_criteria; }
        }

        /// <summary>
        /// Makes a two- or three-colour scale: lowest value, (50th percentile,) highest value.
        /// </summary>
        public void SetConditionCount(int count)
        {
            if (count < 2 || count > 3)
                throw new ArgumentOutOfRangeException("count");
            m_criteria.Clear();
            m_criteria.Add(new ConditionValue(ConditionValueType.LowestValue, "0") { FormatColorRGB = ColorExtension.FromArgb(unchecked((int)0xFFF8696B)) });
            if (count == 3)
                m_criteria.Add(new ConditionValue(ConditionValueType.Percentile, "50") { FormatColorRGB = ColorExtension.FromArgb(unchecked((int)0xFFFFEB84)) });
            m_criteria.Add(new ConditionValue(ConditionValueType.HighestValue, "0") { FormatColorRGB = ColorExtension.FromArgb(unchecked((int)0xFF63BE7B)) });
        }
    }
}
