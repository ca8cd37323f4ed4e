using System;
using System.Collections;
using System.Collections.Generic;
using Syncfusion.XlsIO.Implementation.Collections;
#if UWP
using Color = Windows.UI.Color;
#else
using Color = System.Drawing.Color;
#endif

namespace Syncfusion.XlsIO.Implementation.Tables
{
    /// <summary>
    /// A table: a range whose first row names its columns, shown in a table style.
    /// </summary>
    public class ListObject : IListObject
    {
        private readonly WorksheetImpl m_sheet;

        private readonly List<IListObjectColumn> m_columns = new List<IListObjectColumn>();

        private readonly List<ISlicer> m_slicers = new List<ISlicer>();

        private IRange m_location;

        internal ListObject(WorksheetImpl sheet, string name, IRange location)
        {
            m_sheet = sheet;
            Name = name;
            DisplayName = name;
            ShowHeaderRow = true;
            ShowTableStyleRowStripes = true;
            BuiltInTableStyle = TableBuiltInStyles.TableStyleMedium2;
            Location = location;
        }

        public string Name { get; set; }

        public string DisplayName { get; set; }

        public int Index
        {
            get { return m_sheet.ListObjects.IndexOf(this); }
        }

        /// <summary>
        /// The range of the table; setting it names the columns after the header cells (a blank
        /// header cell becomes "ColumnN").
        /// </summary>
        public IRange Location
        {
            get { return m_location; }
            set
            {
                m_location = value;
                m_columns.Clear();
                for (int c = value.Column; c <= value.LastColumn; c++)
                {
                    string name = value.Worksheet[value.Row, c].DisplayText;
                    if (string.IsNullOrEmpty(name))
                    {
                        name = "Column" + (c - value.Column + 1);
                        if (ShowHeaderRow)
                            value.Worksheet[value.Row, c].Text = name;
                    }
                    m_columns.Add(new ListObjectColumn(name, c - value.Column + 1));
                }
            }
        }

        public IWorksheet Worksheet
        {
            get { return m_sheet; }
        }

        public IList<IListObjectColumn> Columns
        {
            get { return m_columns; }
        }

        public TableBuiltInStyles BuiltInTableStyle { get; set; }

        public bool ShowHeaderRow { get; set; }

        public bool ShowTotals { get; set; }

        public bool ShowFirstColumn { get; set; }

        public bool ShowLastColumn { get; set; }

        public bool ShowTableStyleRowStripes { get; set; }

        public bool ShowTableStyleColumnStripes { get; set; }

        public IAutoFilters AutoFilters
        {
            get { return m_sheet.AutoFilters; }
        }

        /// <summary>
        /// The slicers that filter the table.
        /// </summary>
        public List<ISlicer> TableSlicers
        {
            get { return m_slicers; }
        }
    }

    public class ListObjectColumn : IListObjectColumn
    {
        internal ListObjectColumn(string name, int id)
        {
            Name = name;
            Id = id;
        }

        public string Name { get; set; }

        public int Id { get; private set; }
    }

    /// <summary>
    /// The tables of a worksheet.
    /// </summary>
    public class ListObjectCollection : List<IListObject>, IListObjects
    {
        private readonly WorksheetImpl m_sheet;

        internal ListObjectCollection(WorksheetImpl sheet)
        {
            m_sheet = sheet;
        }

        public IListObject this[string name]
        {
            get { return Find(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        /// <summary>
        /// Makes a table of a range; tables may not overlap and their names are unique.
        /// </summary>
        public IListObject Create(string name, IRange range)
        {
            if (range == null)
                throw new ArgumentNullException("range");
            foreach (WorksheetImpl sheet in m_sheet.ParentWorkbook.InnerWorksheets)
                if (sheet.ListObjects[name] != null)
                    throw new ArgumentException("A table named " + name + " already exists.", "name");
            foreach (IListObject table in this)
                if (table.Location.IntersectWith(range) != null)
                    throw new ArgumentException("Tables cannot overlap.", "range");
            ListObject created = new ListObject(m_sheet, name, range);
            Add(created);
            return created;
        }
    }
}

namespace Syncfusion.XlsIO.Implementation.Collections
{
    /// <summary>
    /// The sparkline groups of a worksheet.
    /// </summary>
    public class SparklineGroups : List<ISparklineGroup>, ISparklineGroups
    {
        private readonly WorksheetImpl m_sheet;

        internal SparklineGroups(WorksheetImpl sheet)
        {
            m_sheet = sheet;
        }

        public ISparklineGroup Add()
        {
            SparklineGroup group = new SparklineGroup();
            Add(group);
            return group;
        }
    }

    /// <summary>
    /// Sparklines that share a type and colours.
    /// </summary>
    public class SparklineGroup : List<ISparklines>, ISparklineGroup
    {
        internal SparklineGroup()
        {
            SparklineColor = ColorExtension.FromArgb(unchecked((int)0xFF376092));
            NegativePointColor = ColorExtension.FromArgb(unchecked((int)0xFFD00000));
            MarkersColor = FirstPointColor = LastPointColor = HighPointColor = LowPointColor = ColorExtension.FromArgb(unchecked((int)0xFFD00000));
        }

        public SparklineType SparklineType { get; set; }

        public SparklineEmptyCells DisplayEmptyCellsAs { get; set; }

        public bool DisplayAxis { get; set; }

        public bool ShowFirstPoint { get; set; }

        public bool ShowLastPoint { get; set; }

        public bool ShowHighPoint { get; set; }

        public bool ShowLowPoint { get; set; }

        public bool ShowMarkers { get; set; }

        public bool ShowNegativePoint { get; set; }

        public Color SparklineColor { get; set; }

        public Color FirstPointColor { get; set; }

        public Color LastPointColor { get; set; }

        public Color HighPointColor { get; set; }

        public Color LowPointColor { get; set; }

        public Color MarkersColor { get; set; }

        public Color NegativePointColor { get; set; }

        public ISparklines Add()
        {
            Sparklines sparklines = new Sparklines();
            Add(sparklines);
            return sparklines;
        }
    }

    public class Sparklines : List<ISparkline>, ISparklines
    {
        public ISparkline Add(IRange dataRange, IRange referenceRange)
        {
            Sparkline sparkline = new Sparkline { DataRange = dataRange, ReferenceRange = referenceRange };
            Add(sparkline);
            return sparkline;
        }
    }

    public class Sparkline : ISparkline
    {
        public IRange DataRange { get; set; }

        public IRange ReferenceRange { get; set; }
    }

    /// <summary>
    /// The print settings of a worksheet that the outline uses.
    /// </summary>
    public class PageSetupImpl : IPageSetup
    {
        private readonly WorksheetImpl m_sheet;

        internal PageSetupImpl(WorksheetImpl sheet)
        {
            m_sheet = sheet;
            IsSummaryRowBelow = true;
            IsSummaryColumnRight = true;
        }

        public IApplication Application
        {
            get { return m_sheet.Application; }
        }

        public object Parent
        {
            get { return m_sheet; }
        }

        public bool IsSummaryRowBelow { get; set; }

        public bool IsSummaryColumnRight { get; set; }
    }
}
