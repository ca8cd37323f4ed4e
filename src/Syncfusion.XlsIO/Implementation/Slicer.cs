/*
 * Models a slicer on a worksheet, bound to one column of a table, optionally through a pivot
 * table, and drawn as a textbox shape flagged as a slicer that carries the same name. One
 * constructor builds a new slicer from a table column, creating the textbox, a unique slicer name,
 * a cache name, a workbook defined name and a new SlicerCache. The other two look up an existing
 * cache by name in the workbook's SlicerCacheCollection and fill it with items from the matching
 * table. Size and position setters push changes to the matching textbox and keep point and pixel
 * values in step.
 */
using Syncfusion.XlsIO.Implementation.Shapes;
using Syncfusion.XlsIO.Implementation.Slicers;

namespace Syncfusion.XlsIO.Implementation
{
    internal class Slicer : ISlicer
    {
        private string m_slicerName;
        private string m_columnName;
        private string m_slicerCaption;
        private double m_top;
        private double m_left;
        private double m_height;
        private double m_width;
        private int m_heightInPixels;
        private int m_widthInPixels;
        private double m_slicerItemWidth;
        private int m_slicerItemWidthInPixels;
        private int m_slicerItemHeightInPixels;
        private ExcelSlicerStyle m_slicerStyle;
        private IListObject m_sourceTable;
        private IPivotTable m_sourcePivotTable;
        /// <summary>
        /// Null until a constructor finds or creates a cache. It stays null if no cache in the
        /// workbook has the requested name, and Dispose sets it back to null.
        /// </summary>
        internal ISlicerCache m_slicerCache;
        private IWorksheet m_worksheet;
        private SlicerCollection m_slicerCollection;
        private bool m_isPivottableSlicer;
        private int m_columnIndex;
        /// <summary>
        /// For a slicer built from a table this is "Slicer_" followed by the sanitized caption; the
        /// same string becomes the new cache's Name and a workbook defined name. For a parsed
        /// slicer it is the cache attribute as read.
        /// </summary>
        private string m_slicerCahceName;
        private System.IO.Stream m_slicerStream;

        /// <summary>
        /// Gets or sets the name of the slicer.
        /// </summary>
        /// <value>The name of the slicer.</value>
        public string Name
        {
            get
            {
                return m_slicerName;
            }
            // Renames every shape flagged IsSlicer whose name equals the old slicer name before
            // the field changes, so shape and slicer stay linked by name. The Top, Left, Height
            // and Width setters find the textbox by that same name. With no worksheet, only the
            // field changes.
            set
            {
                if (m_worksheet != null)
                {
                    for (int i = 0; i < m_worksheet.Shapes.Count; i++)
                    {
                        if (m_worksheet.Shapes[i] is ShapeImpl && (m_worksheet.Shapes[i] as ShapeImpl).IsSlicer &&
                            m_worksheet.Shapes[i].Name == m_slicerName)
                        {
                            m_worksheet.Shapes[i].Name = value;
                        }
                    }
                }
                m_slicerName = value;
            }
        }

        internal string ColumnName
        {
            get
            {
                return m_columnName;
            }
        }

        /// <summary>
        /// Gets the slicer cache.
        /// </summary>
        /// <value>The slicer cache.</value>
        public ISlicerCache SlicerCache
        {
            get { return m_slicerCache; }
        }

        /// <summary>
        /// Gets or sets the caption of the slicer.
        /// </summary>
        /// <value>The caption.</value>
        public string Caption
        {
            get { return m_slicerCaption; }
            set { m_slicerCaption = value; }
        }

        /// <summary>
        /// Gets or sets the top position of the slicer.
        /// </summary>
        /// <value>The top.</value>
        public double Top
        {
            get { return m_top; }
            // Moves each slicer-flagged textbox named like this slicer, then keeps the exact
            // value. The shape gets the value truncated to int, so 10.7 puts the textbox at 10
            // while Top still returns 10.7.
            set
            {
                for (int i = 0; i < m_worksheet.TextBoxes.Count; i++)
                {
                    if ((m_worksheet.TextBoxes[i] as TextBoxShapeImpl).IsSlicer &&
                        m_worksheet.TextBoxes[i].Name == m_slicerName)
                    {
                        m_worksheet.TextBoxes[i].Top = (int)value;
                    }
                }
                m_top = value;
            }
        }

        /// <summary>
        /// Gets or sets the left position of the slicer.
        /// </summary>
        /// <value>The left.</value>
        public double Left
        {
            get { return m_left; }
            // Same name matching and int truncation as Top, applied to the textbox's Left.
            set
            {
                for (int i = 0; i < m_worksheet.TextBoxes.Count; i++)
                {
                    if ((m_worksheet.TextBoxes[i] as TextBoxShapeImpl).IsSlicer &&
                        m_worksheet.TextBoxes[i].Name == m_slicerName)
                    {
                        m_worksheet.TextBoxes[i].Left = (int)value;
                    }
                }
                m_left = value;
            }
        }

        /// <summary>
        /// Gets or sets the height of the slicer.
        /// </summary>
        /// <value>The height.</value>
        public double Height
        {
            get { return m_height; }
            set
            {
                for (int i = 0; i < m_worksheet.TextBoxes.Count; i++)
                {
                    if ((m_worksheet.TextBoxes[i] as TextBoxShapeImpl).IsSlicer &&
                        m_worksheet.TextBoxes[i].Name == m_slicerName)
                    {
                        m_worksheet.TextBoxes[i].Height = (int)value;
                    }
                }
                m_height = value;
                // Pixel height is points divided by 0.75, truncated: 260 points gives 346 pixels
                // (346.67 cut down).
                m_heightInPixels = (int)(value / 0.75);
            }
        }

        /// <summary>
        /// Gets or sets the width of the slicer.
        /// </summary>
        /// <value>The width.</value>
        public double Width
        {
            get { return m_width; }
            set
            {
                for (int i = 0; i < m_worksheet.TextBoxes.Count; i++)
                {
                    if ((m_worksheet.TextBoxes[i] as TextBoxShapeImpl).IsSlicer &&
                        m_worksheet.TextBoxes[i].Name == m_slicerName)
                    {
                        m_worksheet.TextBoxes[i].Width = (int)value;
                    }
                }
                m_width = value;
                // Item width is the slicer width less 8 * 2.5 = 20 points, and pixel width is
                // points / 0.75 truncated. A width of 190 gives an item width of 170 and 253
                // pixels. SlicerItemWidth relies on this recomputation.
                m_slicerItemWidth = value - 8 * 2.5;
                m_widthInPixels = (int)(value / 0.75);
            }
        }

        /// <summary>
        /// Gets or sets the height of the slicer in pixels.
        /// </summary>
        /// <value>The height in pixels.</value>
        public int HeightInPixels
        {
            get { return m_heightInPixels; }
            set
            {
                m_heightInPixels = value;
                // Goes through Height so the textbox is resized. Height then overwrites
                // m_heightInPixels with a value computed back from points, e.g. 100 pixels becomes
                // 75 points and again 100 pixels.
                Height = value * 0.75;
            }
        }

        /// <summary>
        /// Gets or sets the width of the slicer in pixels.
        /// </summary>
        /// <value>The width in pixels.</value>
        public int WidthInPixels
        {
            get { return m_widthInPixels; }
            set
            {
                m_widthInPixels = value;
                // Routed through Width, which resizes the textbox and also recomputes the item
                // width and the pixel width from the new point value.
                Width = value * 0.75;
            }
        }

        /// <summary>
        /// Gets or sets the width of the slicer items.
        /// </summary>
        /// <value>The width of the slicer items.</value>
        public double SlicerItemWidth
        {
            get { return m_slicerItemWidth; }
            set
            {
                m_slicerItemWidth = value;
                // Width becomes item width + 20 points, and the Width setter then writes
                // m_slicerItemWidth back as width - 20. Example: 170 gives Width 190, 253 width
                // pixels and 226 item pixels (170 / 0.75 = 226.67).
                Width = value + 8 * 2.5;
                m_slicerItemWidthInPixels = (int)(value / 0.75);
            }
        }

        /// <summary>
        /// Gets or sets the size of the slicer item.
        /// </summary>
        /// <value>The size of the slicer item.</value>
        public double SlicerItemHeight
        {
            get { return m_slicerItemHeight * 72 / 914400; }
            set
            {
                // Stored as item height in points multiplied by 914400 / 72; the getter converts
                // it back to points.
                m_slicerItemHeight = value * 914400 / 72;
                // Pixel height uses the points value given, not the scaled field: 19 points gives
                // 25 pixels (25.33 truncated).
                m_slicerItemHeightInPixels = (int)(value / 0.75);
            }
        }

        /// <summary>
        /// Gets or sets the width of the slicer items in pixels.
        /// </summary>
        /// <value>The width of the slicer items.</value>
        public int SlicerItemWidthInPixels
        {
            get { return m_slicerItemWidthInPixels; }
            set
            {
                m_slicerItemWidthInPixels = value;
                // Goes through SlicerItemWidth, so the slicer Width and textbox are resized too.
                // m_slicerItemWidthInPixels is recomputed from points, replacing the value just
                // stored.
                SlicerItemWidth = value * 0.75;
            }
        }

        /// <summary>
        /// Pixel height of each slicer item. It stays 0 until a setter runs, even though the height
        /// field itself starts at 19 points.
        /// </summary>
        public int SlicerItemHeightInPixels
        {
            get { return m_slicerItemHeightInPixels; }
            set
            {
                m_slicerItemHeightInPixels = value;
                // Goes through SlicerItemHeight, so the stored height is scaled by 914400 / 72 as well.
                SlicerItemHeight = value * 0.75;
            }
        }

        /// <summary>
        /// Gets or sets the number of columns.
        /// </summary>
        /// <value>The number of columns.</value>
        public int NumberOfColumns
        {
            // Starts at 1; the parsing constructor overwrites it only when a columnCount attribute
            // is present.
            get { return m_numberOfColumns; }
            set { m_numberOfColumns = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [display header].
        /// </summary>
        /// <value><c>true</c> if [display header]; otherwise, <c>false</c>.</value>
        public bool DisplayHeader
        {
            get { return m_displayHeader; }
            set { m_displayHeader = value; }
        }

        /// <summary>
        /// Gets or sets the slicer style.
        /// </summary>
        /// <value>The slicer style.</value>
        public ExcelSlicerStyle SlicerStyle
        {
            get { return m_slicerStyle; }
            set { m_slicerStyle = value; }
        }

        /// <summary>
        /// Gets or sets the source table.
        /// </summary>
        /// <value>The source table.</value>
        public IListObject SourceTable
        {
            get { return m_sourceTable; }
            set { m_sourceTable = value; }
        }

        internal IPivotTable SourcePivotTable
        {
            get { return m_sourcePivotTable; }
            set { m_sourcePivotTable = value; }
        }

        internal IWorksheet Worksheet
        {
            get { return m_worksheet; }
        }

        internal bool IsPivottableSlicer
        {
            get { return m_isPivottableSlicer; }
            set { m_isPivottableSlicer = value; }
        }

        internal int ColumnIndex
        {
            // When built from a table this holds the table column's Id, not its 1-based position.
            // The two cache-lookup constructors leave it at 0.
            get { return m_columnIndex; }
            set { m_columnIndex = value; }
        }

        internal SlicerCollection SlicerCollection
        {
            get { return m_slicerCollection; }
            set { m_slicerCollection = value; }
        }

        internal string SlicerCahceName
        {
            get
            {
                return m_slicerCahceName;
            }
        }

        internal int Level
        {
            // -1 unless the parsing constructor receives a level attribute.
            get { return m_level; }
            set { m_level = value; }
        }

        internal System.IO.Stream SlicerStream
        {
            get { return m_slicerStream; }
            set { m_slicerStream = value; }
        }

        #region constructors

        /// <summary>
        /// Visits every cache in the workbook whose Name equals the given name. A pivot cache is
        /// attached at once. For the sheet table whose Index equals the cache's TableIndex, the
        /// column name is read and the cache gets items for that column. With no matching cache,
        /// the slicer has no cache, name or caption.
        /// </summary>
        internal Slicer(string cache, IWorksheet sheet)
        {
            m_worksheet = sheet;
            foreach (ISlicerCache slicerCache in ((WorkbookImpl)sheet.Workbook).SlicerCacheCollection)
            {
                if (((SlicerCache)slicerCache).Name == cache)
                {
                    int tableIndex = ((SlicerCache)slicerCache).TableIndex;
                    int columnIndex = ((SlicerCache)slicerCache).ColumnIndex;
                    IListObject list = null;
                    if (((SlicerCache)slicerCache).IsPivotSlicer)
                    {
                        m_slicerCache = slicerCache;
                    }
                    foreach (IListObject obj in sheet.ListObjects)
                    {
                        if (obj.Index == tableIndex)
                        {
                            list = obj;
                            m_sourceTable = list;
                            // The cache's ColumnIndex is 1-based, hence the - 1: a column index of
                            // 3 reads Columns[2].
                            m_columnName = list.Columns[columnIndex - 1].Name;
                            SlicerCacheItemCollection itemCollection = new SlicerCacheItemCollection(list.Worksheet, list.Worksheet.Application);
                            // Builds a fresh item collection from that table column and passes it
                            // to the cache's AddSlicerCacheItems before the cache is attached.
                            itemCollection.Add(list, columnIndex, null, null);
                            ((SlicerCache)slicerCache).AddSlicerCacheItems(itemCollection);

                            m_slicerCache = slicerCache;
                        }
                    }
                }
            }
        }

        // Slicer: Creates instance of slicer.
        internal Slicer(IListObject table, int columnIndex, int row, int column, SlicerCollection slicers, IPivotTable pivottable)
        {
            m_worksheet = table.Worksheet;
            // The new textbox is placed at the given row and column, and the 260 and 190 passed
            // here are the same values stored below as m_height and m_width.
            ITextBoxShape textbox = m_worksheet.TextBoxes.AddTextBox(row, column, 260, 190);
            // The textbox is set not to move with cells and is flagged IsSlicer both as textbox
            // and as shape, which is what the name, position and size setters look for. Its
            // SlicerID is the collection count plus 2, so the first slicer in the collection gets
            // 2.
            textbox.IsMoveWithCell = false;
            (textbox as TextBoxShapeImpl).IsSlicer = true;
            (textbox as ShapeImpl).IsSlicer = true;
            (textbox as TextBoxShapeImpl).SlicerID = slicers.Count + 2;
            m_slicerName = table.Columns[columnIndex - 1].Name;
            string sIndex = m_slicerName;
            int i = 0;
            var nameCollection = ((WorkbookImpl)m_worksheet.Workbook).SlicerNames;
            // Makes the name unique across the workbook: if the base name is already listed, each
            // listed name starting with it counts once, and the count is appended. Only the
            // unsuffixed base name is recorded afterwards. So a second slicer on a "Region" column
            // becomes "Region 1" and a third "Region 2".
            if (nameCollection.Contains(m_slicerName))
            {
                for (int j = 0; j < nameCollection.Count; j++)
                {
                    if (nameCollection[j].Length >= m_slicerName.Length && m_slicerName == nameCollection[j].Substring(0, m_slicerName.Length))
                    {
                        i++;
                    }
                }
                if (i != 0)
                {
                    m_slicerName = m_slicerName + " " + i;
                }
            }

            ((WorkbookImpl)m_worksheet.Workbook).SlicerNames.Add(sIndex);
            // The shape takes the final, possibly suffixed name, which is the key the position and
            // size setters use to find it.
            textbox.Name = m_slicerName;
            m_columnName = table.Columns[columnIndex - 1].Name;
            m_slicerCaption = table.Columns[columnIndex - 1].Name;
            // Top and Left hold the row and column numbers unconverted. Width and height hold 190
            // and 260, with the item width already reduced by 20 to 170.
            m_top = row;
            m_left = column;
            m_width = 190;
            m_height = 260;
            m_slicerItemWidth = 190 - 8 * 2.5;
            m_numberOfColumns = 1;
            m_displayHeader = true;
            m_slicerStyle = ExcelSlicerStyle.SlicerStyleLight1;
            m_sourceTable = table;
            // Builds the cache name from the caption: every character that is not a letter or
            // digit becomes '_', then trailing underscores are removed, never touching the first
            // character. "Sales Region (EU)" gives "Sales_Region__EU_", trimmed to
            // "Sales_Region__EU", so the cache name is "Slicer_Sales_Region__EU".
            char[] charArray = m_slicerCaption.ToCharArray();
            char[] newCharArray = new char[charArray.Length];
            int index = 0;
            for (int chIndex = 0; chIndex < charArray.Length; chIndex++)
            {
                if (char.IsLetterOrDigit(charArray[chIndex]))
                {
                    newCharArray[index] = charArray[chIndex];
                    index++;
                }
                else
                {
                    newCharArray[index] = '_';
                    index++;
                }
            }
            string newString = new string(newCharArray);
            for (int j = newString.Length - 1; j > 0; j--)
            {
                if (newString[j] != '_')
                    break;
                else
                    newString = newString.Remove(j);
            }
            m_slicerCahceName = "Slicer_" + newString;
            // The cache name is also registered as a workbook defined name.
            m_worksheet.Workbook.Names.Add("Slicer_" + newString);
            m_columnIndex = table.Columns[columnIndex - 1].Id;
            // With a pivot table, the cache is built against it and the pivot cache is marked as
            // having a slicer and as refreshing on load. SlicerCollection.Add passes null, so
            // slicers added through it get a table-only cache.
            if (pivottable != null)
            {
                m_slicerCache = new SlicerCache(table, columnIndex, pivottable);
                m_isPivottableSlicer = true;
                m_sourcePivotTable = pivottable;
                (pivottable as Implementation.PivotTables.PivotTableImpl).Cache.HasSlicer = true;
                (pivottable as Implementation.PivotTables.PivotTableImpl).Cache.IsRefreshOnLoad = true;
            }
            else
                m_slicerCache = new SlicerCache(table, columnIndex);
            ((SlicerCache)m_slicerCache).Name = m_slicerCahceName;
            m_slicerCollection = slicers;
        }

        //Used when parsing the slicers.
        internal Slicer(string name, string cache, string caption, string columnCount,
             string level, string style, string rowHeight,
            IWorksheet sheet)
        {
            // Fills the slicer from attribute strings. rowHeight goes through int.Parse with no
            // null check, so it must be present and numeric. level and columnCount are parsed only
            // when present, keeping -1 and 1 otherwise.
            m_worksheet = sheet;
            m_slicerName = name;               
            m_slicerCaption = caption;
            // The row height is stored as parsed: the file gives it in EMU, the unit the setter stores.
            m_slicerItemHeight = int.Parse(rowHeight);
            IListObject list = null;
            m_slicerCahceName = cache;
            if (level != null)
            {
                m_level = int.Parse(level);
            }

            if (columnCount != null)
            {
                m_numberOfColumns = int.Parse(columnCount);
            }
            // Maps the style name to the enum; a name not listed, or null, leaves m_slicerStyle at
            // its default value.
            switch (style)
            {
                case "SlicerStyleDark1":
                    m_slicerStyle = ExcelSlicerStyle.SlicerStyleDark1; break;
                case "SlicerStyleDark2":
                    m_slicerStyle = ExcelSlicerStyle.SlicerStyleDark2; break;
                case "SlicerStyleDark3":
                    m_slicerStyle = ExcelSlicerStyle.SlicerStyleDark3; break;
                case "SlicerStyleDark4":
                    m_slicerStyle = ExcelSlicerStyle.SlicerStyleDark4; break;
                case "SlicerStyleDark5":
                    m_slicerStyle = ExcelSlicerStyle.SlicerStyleDark5; break;
                case "SlicerStyleDark6":
                    m_slicerStyle = ExcelSlicerStyle.SlicerStyleDark6; break;
                case "SlicerStyleLight1":
                    m_slicerStyle = ExcelSlicerStyle.SlicerStyleLight1; break;
                case "SlicerStyleLight2":
                    m_slicerStyle = ExcelSlicerStyle.SlicerStyleLight2; break;
                case "SlicerStyleLight3":
                    m_slicerStyle = ExcelSlicerStyle.SlicerStyleLight3; break;
                case "SlicerStyleLight4":
                    m_slicerStyle = ExcelSlicerStyle.SlicerStyleLight4; break;
                case "SlicerStyleLight5":
                    m_slicerStyle = ExcelSlicerStyle.SlicerStyleLight5; break;
                case "SlicerStyleLight6":
                    m_slicerStyle = ExcelSlicerStyle.SlicerStyleLight6; break;
                case "SlicerStyleOther1":
                    m_slicerStyle = ExcelSlicerStyle.SlicerStyleOther1; break;
                case "SlicerStyleOther2":
                    m_slicerStyle = ExcelSlicerStyle.SlicerStyleOther2; break;
            }
            int id, index;
            // Same cache lookup as the cache-name constructor. A matching pivot cache is attached
            // directly, and a matching table supplies the column name, the source table and a new
            // item collection for the cache.
            foreach (ISlicerCache slicerCache in ((WorkbookImpl)sheet.Workbook).SlicerCacheCollection)
            {
                   if (((SlicerCache)slicerCache).Name == cache)
                {
                     id = ((SlicerCache)slicerCache).TableIndex;
                     index = ((SlicerCache)slicerCache).ColumnIndex;
                    if (((SlicerCache)slicerCache).IsPivotSlicer)
                    {
                        m_slicerCache = slicerCache;
                    }
                    foreach (IListObject obj in sheet.ListObjects)
                    {
                        if (obj.Index == id)
                        {
                            list = obj;
                            m_sourceTable = list;
                            m_columnName = list.Columns[index - 1].Name;
                            SlicerCacheItemCollection itemCollection = new SlicerCacheItemCollection(list.Worksheet, list.Worksheet.Application);
                            itemCollection.Add(list, index, null, null);
                            ((SlicerCache)slicerCache).AddSlicerCacheItems(itemCollection);
                            m_slicerCache = slicerCache;
                        }
                    }
                }
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// MemberwiseClone copies every field, so the worksheet, source table, pivot table and
        /// stream are the same objects as in the original. Only the cache is cloned, with the new
        /// slicer passed in, and the owning collection is replaced.
        /// </summary>
        internal ISlicer Clone(SlicerCollection slicers)
        {
            Slicer clone = (Slicer)this.MemberwiseClone();

            if (this.m_slicerCache != null)
            {
                clone.m_slicerCache = ((SlicerCache)clone.m_slicerCache).Clone(clone);
            }

            clone.m_slicerCollection = slicers;
            return clone;
        }

        /// <summary>
        /// Disposes the cache and drops it; a second call finds it null and does nothing. Other
        /// references are left in place.
        /// </summary>
        internal void Dispose()
        {
            if (m_slicerCache != null)
            {
                (m_slicerCache as SlicerCache).Dispose();
                m_slicerCache = null;
            }
        }

        #endregion

        #region const
        /// <summary>
        /// Default item height, kept in the scaled unit: SlicerItemHeight reads it as 241300 * 72 /
        /// 914400 = 19 points.
        /// </summary>
        private double m_slicerItemHeight = 241300;
        /// <summary>
        /// These defaults match what the table constructor sets explicitly: one column and the
        /// header shown. A level of -1 marks a slicer with no parsed level.
        /// </summary>
        private int m_numberOfColumns = 1;
        private int m_level = -1;
        private bool m_displayHeader = true;
        #endregion
    }
}
