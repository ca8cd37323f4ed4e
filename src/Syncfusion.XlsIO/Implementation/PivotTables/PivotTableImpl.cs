namespace Syncfusion.XlsIO.Implementation.PivotTables
{
    /// <summary>
    /// A pivot table of a worksheet: its name and the cache of the data it summarizes. The
    /// object model reads and writes no pivot tables; a slicer of a table may name one.
    /// </summary>
    public class PivotTableImpl : IPivotTable
    {
        private readonly PivotCacheImpl m_cache = new PivotCacheImpl();

        public string Name { get; set; }

        public PivotCacheImpl Cache
        {
            get { return m_cache; }
        }

        IPivotCache IPivotTable.Cache
        {
            get { return m_cache; }
        }
    }

    /// <summary>
    /// The data a pivot table summarizes: its source and how it is kept in the file.
    /// </summary>
    public class PivotCacheImpl : IPivotCache
    {
        public int Index { get; internal set; }

        public ExcelDataSourceType SourceType { get; internal set; }

        public IRange SourceRange { get; set; }

        public bool IsSerializePivotCache { get; set; }

        /// <summary>
        /// Whether a slicer filters the pivot tables of this cache.
        /// </summary>
        public bool HasSlicer { get; set; }

        /// <summary>
        /// Whether the cache is to be refreshed from its source when the file is opened.
        /// </summary>
        public bool IsRefreshOnLoad { get; set; }
    }
}
