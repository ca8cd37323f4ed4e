using System.Collections.Generic;
using System.Reflection;

namespace Syncfusion.XlsIO.Implementation.PivotAnalysis
{
    /// <summary>
    /// Reads the value of a field of a record.
    /// </summary>
    public delegate object GetValueDelegate(object component, string property);

    /// <summary>
    /// Index engine: computes the PivotTable of a PivotEngine that is linked to it (UseIndexedEngine) and
    /// answers its cells. It indexes the source with the engine's fields, filters and calculations.
    /// </summary>
    public class IndexEngine
    {
        private readonly PivotEngine engine;
        private PivotEngine index;

        /// <summary>
        /// Initializes a new instance of the <see cref="IndexEngine"/> class for the given engine.
        /// </summary>
        public IndexEngine(PivotEngine engine)
        {
            this.engine = engine;
        }

        /// <summary>Gets or sets the delegate that reads field values.</summary>
        public GetValueDelegate GetValue { get; set; }

        /// <summary>Gets or sets the source of the records.</summary>
        public object DataSource { get; set; }

        /// <summary>Gets or sets the properties of the item type, by name.</summary>
        public Dictionary<string, PropertyInfo> LookUp { get; set; }

        /// <summary>Gets the number of rows of the indexed table.</summary>
        public int RowCount
        {
            get { return index == null ? 0 : index.RowCount; }
        }

        /// <summary>Gets the number of columns of the indexed table.</summary>
        public int ColumnCount
        {
            get { return index == null ? 0 : index.ColumnCount; }
        }

        /// <summary>Gets the merged ranges of the indexed table.</summary>
        public List<CoveredCellRange> CoveredRanges
        {
            get { return index == null ? new List<CoveredCellRange>() : index.CoveredRanges; }
        }

        /// <summary>
        /// Gets the cell at the given row and column, or null outside the table.
        /// </summary>
        public PivotCellInfo this[int rowIndex, int columnIndex]
        {
            get
            {
                if (index == null || rowIndex < 0 || columnIndex < 0 || rowIndex >= index.RowCount || columnIndex >= index.ColumnCount)
                    return null;
                return index[rowIndex, columnIndex];
            }
        }

        /// <summary>
        /// Indexes the source with the fields of the engine and computes the table.
        /// </summary>
        public void IndexData(bool onDemand)
        {
            index = new PivotEngine();
            index.DataSource = DataSource;
            index.PivotRows.AddRange(engine.PivotRows);
            index.PivotColumns.AddRange(engine.PivotColumns);
            index.PivotCalculations.AddRange(engine.PivotCalculations);
            index.Filters.AddRange(engine.Filters);
            index.AllowedFields.AddRange(engine.AllowedFields);
            index.Populate();
        }
    }
}
