using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Syncfusion.XlsIO.Implementation.PivotAnalysis
{
    /// <summary>
    /// Where the subtotals of the PivotTable are placed.
    /// </summary>
    public enum GridLayout
    {
        /// <summary>Subtotals below their group.</summary>
        Normal,
        /// <summary>Subtotals above their group, for rows and columns.</summary>
        TopSummary,
        /// <summary>Row subtotals above their group, column subtotals after it.</summary>
        ExcelLikeLayout
    }

    /// <summary>
    /// What changed in the layout of the PivotTable.
    /// </summary>
    [Flags]
    public enum SchemaChangeHints
    {
        /// <summary>Nothing in particular.</summary>
        None = 0,
        /// <summary>The grand totals (and with them the whole table) were computed again.</summary>
        GrandTotalVisibility = 1
    }

    /// <summary>
    /// Data of the <see cref="PivotEngine.PivotSchemaChanged"/> event.
    /// </summary>
    public class PivotSchemaChangedArgs : EventArgs
    {
        /// <summary>Gets or sets what changed.</summary>
        public SchemaChangeHints ChangeHints { get; set; }
    }

    /// <summary>
    /// The state of the PivotEngine and the computation of the PivotTable: the records are read into
    /// sorted row keys, column keys and a table of summaries per (row key, column key); subtotal and grand
    /// total slots are inserted; the value area is filled and totalled; then the grid of cells is laid out.
    /// </summary>
    public partial class PivotEngine
    {
        #region Fields

        // Level of a value row or column block: a row of records, the grand total, or else the level of
        // the field whose group the subtotal closes (0 = outermost).
        private const int DetailLevel = -2;
        private const int GrandLevel = -1;

        private Dictionary<string, PropertyInfo> lookUp;
        private IndexEngine indexEngine;
        private GetValueDelegate getValue;
        private bool enableDataOptimization;
        private bool useIndexedEngine;
        private bool applyFormattedSummary;
        private Dictionary<string, Array> editCellsInfo;
        private bool showGrandTotals;
        private GridLayout gridLayout = GridLayout.Normal;
        private bool showSingleCalculationHeader;
        private bool enableOnDemandCalculations;
        private bool enableSubTotalHiding;
        private bool showSubTotalsForChildren;
        private bool showNullAsBlank;
        private int rowCount;
        private int columnCount;
        private List<CoveredCellRange> coveredRanges;
        private FilterHelper filters;
        private PivotCellInfos pivotValues;
        private bool rowPivotsOnly;
        private List<PivotItem> pivotRows;
        private List<PivotItem> pivotColumns;
        private List<PivotComputationInfo> pivotCalculations;
        private bool useDescriptionInCalculationHeader;
        private bool emptyPivot;
        private string emptyPivotString;
        private string grandString;
        private bool usePercentageFormat;
        private bool ignoreWhitespace;
        private bool loadInBackground;
        private bool cacheRawValues;
        private bool showCalculationsAsColumns;
        private bool showEmptyCell;
        private object dataSource;
        private IEnumerable dataSourceList;
        private PropertyDescriptorCollection itemProperties;
        private bool isDataDynamic;
        private List<FieldInfo> allowedFields;
        private bool? notPopulated;
        private List<object> visibleRecords;
        private Dictionary<int, List<int>> colSummands;
        private Dictionary<int, List<int>> rowSummands;
        private List<int> columnIndexes;
        private List<SortKeys> sortKeys;
        private List<int> sortColIndexes;
        private List<ListSortDirection> sortDirs;
        private int highRowLevel;
        private int initialRowLoadAmount;
        private int rowOffSet;
        private int colOffSet;
        private int highWaterRowIndex;
        private int highWaterColumnIndex;
        private bool populationCompleted;
        private bool lockComputations;
        private bool isForRawItem;
        private string delimiter;
        private int[] parentRowLocation;
        private int[] parentColLocation;

        // The value area (value rows × value columns) and the headers, indexed by row and column of the grid.
        private SummaryBase[,] valuesArea;
        private IComparable[,] rowHeaders;
        private IComparable[,] columnHeaders;
        private string[,] rowHeaderUniqueValues;
        private string[,] columnHeaderUniqueValues;
        private bool[] rowSummary;
        private bool[] columnSummary;
        private int grandRowIndex;
        private int grandColumnIndex;

        // The sorted keys of the records: value rows, column blocks (one column per calculation) and the
        // summaries per row key and column key.
        private BinaryList tableKeysCalcValues;
        private BinaryList rowKeys;
        private BinaryList columnKeys;
        private IComparer[] tableComparers;
        private int[] rowKeyLevels;
        private int[] columnKeyLevels;
        private int calculationsPerBlock;
        private List<CoveredCellRange> columnHeaderRanges;
        private List<object> pivotBaseRowItems;
        private List<object> pivotBaseColumnItems;

        #endregion

        #region Events

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Occurs when the layout of the PivotTable has been computed again or its source changed.
        /// </summary>
        public event EventHandler<PivotSchemaChangedArgs> PivotSchemaChanged;

        #endregion

        #region Properties

        // Type of the items of the source, taken from the first item.
        internal Type ItemType { get; set; }

        // Whether ItemProperties holds the descriptors of the current source.
        internal bool IsItemPropertiesFilled { get; set; }

        // The distinct items of each row field, in order (one list per field).
        internal List<object> PivotBaseRowItems
        {
            get
            {
                if (pivotBaseRowItems == null)
                    pivotBaseRowItems = new List<object>();
                return pivotBaseRowItems;
            }
        }

        // The distinct items of each column field, in order (one list per field).
        internal List<object> PivotBaseColumnItems
        {
            get
            {
                if (pivotBaseColumnItems == null)
                    pivotBaseColumnItems = new List<object>();
                return pivotBaseColumnItems;
            }
        }

        /// <summary>
        /// A row of the sorted view of the PivotTable.
        /// </summary>
        public partial class SortKeys
        {
            internal int index;
        }

        #endregion

        #region Computation

        /// <summary>
        /// Reads the records that pass the filters into sorted row keys, column keys and summaries, inserts the
        /// subtotal and grand total slots and builds the headers. With no record (or no field at all) the
        /// PivotTable is empty and shows EmptyPivotString.
        /// </summary>
        private void PopulatePivotTable()
        {
            this.notPopulated = true;
            this.emptyPivot = false;
            this.pivotValues = null;
            this.valuesArea = null;
            int rowFieldCount = PivotRows.Count;
            int columnFieldCount = PivotColumns.Count;
            int calculationCount = PivotCalculations.Count;

            PropertyDescriptor[] rowProperties = ProcessList(PivotRows);
            PropertyDescriptor[] columnProperties = ProcessList(PivotColumns);
            PropertyDescriptor[] calculationProperties = GetCalcValuesPDs();
            IComparer[] rowComparers = GetComparers(PivotRows);
            IComparer[] columnComparers = GetComparers(PivotColumns);
            this.tableComparers = rowComparers.Concat(columnComparers).ToArray();

            this.rowKeys = new BinaryList();
            this.columnKeys = new BinaryList();
            this.tableKeysCalcValues = new BinaryList();
            this.visibleRecords = new List<object>();
            if (this.DataSourceList != null)
            {
                foreach (object record in this.DataSourceList)
                {
                    if (this.filters != null && this.filters.filterExpressions.Count > 0 && !this.filters.IsVisible(delegate(string name) { return ReadField(record, name, null); }))
                        continue;
                    this.visibleRecords.Add(record);
                    List<IComparable> rowKey = ReadKeys(record, PivotRows, rowProperties);
                    List<IComparable> columnKey = ReadKeys(record, PivotColumns, columnProperties);
                    this.rowKeys.AddIfUnique(new KeysCalculationValues { Keys = rowKey, Comparers = rowComparers });
                    this.columnKeys.AddIfUnique(new KeysCalculationValues { Keys = columnKey, Comparers = columnComparers });

                    KeysCalculationValues tableKey = new KeysCalculationValues { Keys = rowKey.Concat(columnKey).ToList(), Comparers = this.tableComparers };
                    int found = this.tableKeysCalcValues.BinarySearch(tableKey);
                    if (found < 0)
                    {
                        tableKey.Values = new List<SummaryBase>(calculationCount);
                        foreach (PivotComputationInfo info in PivotCalculations)
                        {
                            SummaryBase summary = info.Summary.GetInstance();
                            summary.ShowNullAsBlank = this.ShowNullAsBlank;
                            tableKey.Values.Add(summary);
                        }

                        this.tableKeysCalcValues.Insert(~found, tableKey);
                    }
                    else
                    {
                        tableKey = (KeysCalculationValues)this.tableKeysCalcValues[found];
                    }

                    for (int i = 0; i < calculationCount; i++)
                    {
                        tableKey.Values[i].Combine(ReadField(record, PivotCalculations[i].FieldName, calculationProperties[i]));
                    }
                }
            }

            if (this.visibleRecords.Count == 0 || (rowFieldCount == 0 && columnFieldCount == 0 && calculationCount == 0))
            {
                this.emptyPivot = true;
                this.pivotValues = new PivotCellInfos(1, 1);
                this.pivotValues[0, 0] = new PivotCellInfo { Value = this.EmptyPivotString, FormattedText = this.EmptyPivotString };
                this.rowCount = 1;
                this.columnCount = 1;
                this.rowOffSet = 0;
                this.colOffSet = 0;
                this.notPopulated = false;
                return;
            }

            // Subtotal slots after each group of an outer field, then the grand total slot. Without row
            // fields the one value row holds the totals; without calculations there is none.
            DoUniqueValuesCount(PivotRows, this.rowKeys, 1);
            if (rowFieldCount > 0)
                this.rowKeys.Add(new KeysCalculationValues());
            else if (calculationCount == 0)
                this.rowKeys.Clear();
            DoUniqueValuesCount(PivotColumns, this.columnKeys, 1);
            if (columnFieldCount > 0)
                this.columnKeys.Add(new KeysCalculationValues());

            this.calculationsPerBlock = columnFieldCount > 0 ? Math.Max(calculationCount, 1) : calculationCount;
            this.grandRowIndex = rowFieldCount > 0 ? 1 : 0;
            this.grandColumnIndex = columnFieldCount > 0 ? this.calculationsPerBlock : 0;
            BuildRowHeaders();
            BuildColumnHeaders();
        }

        /// <summary>
        /// Fills the value area with the summaries of each (row key, column key), then computes the subtotals
        /// and grand totals.
        /// </summary>
        private void CalculateValues()
        {
            int blockWidth = this.calculationsPerBlock;
            this.valuesArea = new SummaryBase[this.rowKeys.Count, this.columnKeys.Count * blockWidth];
            if (PivotCalculations.Count == 0)
                return;
            for (int i = 0; i < this.rowKeys.Count; i++)
            {
                List<IComparable> rowKey = ((KeysCalculationValues)this.rowKeys[i]).Keys;
                if (rowKey == null)
                    continue;
                for (int block = 0; block < this.columnKeys.Count; block++)
                {
                    List<IComparable> columnKey = ((KeysCalculationValues)this.columnKeys[block]).Keys;
                    if (columnKey == null)
                        continue;
                    int found = this.tableKeysCalcValues.BinarySearch(new KeysCalculationValues { Keys = rowKey.Concat(columnKey).ToList(), Comparers = this.tableComparers });
                    if (found < 0)
                        continue;
                    List<SummaryBase> values = ((KeysCalculationValues)this.tableKeysCalcValues[found]).Values;
                    for (int k = 0; k < PivotCalculations.Count; k++)
                    {
                        this.valuesArea[i, block * blockWidth + k] = values[k];
                    }
                }
            }

            CalculateTotals();
        }

        /// <summary>
        /// Applies the edited values (EditCellsInfo) to the value area before the totals are built. Each
        /// entry holds { row, column, value } of a value cell, counted from the first value cell; the cell then
        /// holds just that value.
        /// </summary>
        private void CellEditing()
        {
            if (this.valuesArea == null || PivotCalculations.Count == 0)
                return;
            foreach (KeyValuePair<string, Array> edit in EditCellsInfo)
            {
                if (edit.Value == null || edit.Value.Length < 3)
                    continue;
                int row = Convert.ToInt32(edit.Value.GetValue(0));
                int column = Convert.ToInt32(edit.Value.GetValue(1));
                if (row < 0 || column < 0 || row >= this.valuesArea.GetLength(0) || column >= this.valuesArea.GetLength(1))
                    continue;
                SummaryBase summary = PivotCalculations[column % PivotCalculations.Count].Summary.GetInstance();
                summary.ShowNullAsBlank = this.ShowNullAsBlank;
                summary.Combine(edit.Value.GetValue(2));
                this.valuesArea[row, column] = summary;
            }
        }

        /// <summary>
        /// Lays out the grid of cells: the top-left area, the column headers, the row headers and the values;
        /// merges the spanning headers; adds the header row or label column a layout without row or column
        /// fields lacks.
        /// </summary>
        private void PopulatePivotGridControl()
        {
            int rowFieldCount = PivotRows.Count;
            int columnFieldCount = PivotColumns.Count;
            int headerRows = this.columnHeaders.GetLength(0);
            int rows = this.rowHeaders.GetLength(0);
            int columns = this.columnHeaders.GetLength(1);
            this.rowCount = rows;
            this.columnCount = columns;
            this.rowOffSet = headerRows;
            this.colOffSet = rowFieldCount;
            this.pivotValues = new PivotCellInfos(rows, columns);
            this.coveredRanges = new List<CoveredCellRange>();

            for (int row = 0; row < headerRows; row++)
            {
                for (int col = 0; col < rowFieldCount; col++)
                {
                    this.pivotValues[row, col] = new PivotCellInfo { RowIndex = row, ColumnIndex = col, CellType = PivotCellType.TopLeftCell };
                }
            }

            if (headerRows > 0 && rowFieldCount > 0)
                AddCoveredRange(new CoveredCellRange(0, 0, headerRows - 1, rowFieldCount - 1));

            for (int row = 0; row < headerRows; row++)
            {
                for (int col = rowFieldCount; col < columns; col++)
                {
                    PivotCellInfo cell = new PivotCellInfo { RowIndex = row, ColumnIndex = col, CellType = PivotCellType.HeaderCell | PivotCellType.ColumnHeaderCell };
                    if (row == columnFieldCount)
                        cell.CellType |= PivotCellType.CalculationHeaderCell;
                    cell.CellType |= TotalCellType(this.columnKeyLevels[(col - rowFieldCount) / this.calculationsPerBlock]);
                    IComparable header = this.columnHeaders[row, col];
                    if (this.columnHeaderUniqueValues[row, col] != null)
                    {
                        cell.Value = header;
                        cell.FormattedText = header == null ? null : header.ToString();
                    }

                    cell.UniqueText = this.columnHeaderUniqueValues[row, col];
                    cell.Key = header != null ? header.ToString() : cell.UniqueText;
                    this.pivotValues[row, col] = cell;
                }
            }

            foreach (CoveredCellRange range in this.columnHeaderRanges)
            {
                AddCoveredRange(range);
            }

            for (int row = headerRows; row < rows; row++)
            {
                PivotCellType totalType = TotalCellType(this.rowKeyLevels[row - headerRows]);
                for (int col = 0; col < rowFieldCount; col++)
                {
                    PivotCellInfo cell = new PivotCellInfo { RowIndex = row, ColumnIndex = col, CellType = PivotCellType.HeaderCell | PivotCellType.RowHeaderCell | totalType };
                    string unique = this.rowHeaderUniqueValues[row, col];
                    // A header is shown where it differs from the one above, so a group's label appears once.
                    if (unique != null && (row == headerRows || unique != this.rowHeaderUniqueValues[row - 1, col]))
                    {
                        cell.Value = this.rowHeaders[row, col];
                        cell.FormattedText = cell.Value == null ? null : cell.Value.ToString();
                    }

                    cell.UniqueText = unique;
                    cell.Key = this.rowHeaders[row, col] != null ? this.rowHeaders[row, col].ToString() : unique;
                    this.pivotValues[row, col] = cell;
                }

                CoverRowHeader(row);
            }

            PopulateValueCells();
            AddMissingHeaders();
            this.notPopulated = false;
        }

        /// <summary>
        /// A layout without column fields and with one calculation gets a header row naming it; one without
        /// row fields gets a label column for its totals.
        /// </summary>
        private void AddMissingHeaders()
        {
            int rowFieldCount = PivotRows.Count;
            int columnFieldCount = PivotColumns.Count;
            int calculationCount = PivotCalculations.Count;
            if (columnFieldCount == 0 && rowFieldCount > 0 && calculationCount <= 1 && !this.IsCalculationHeaderVisible)
            {
                ShiftCells(1, 0);
                for (int col = rowFieldCount; col < rowFieldCount + calculationCount; col++)
                {
                    PivotComputationInfo info = PivotCalculations[col - rowFieldCount];
                    this.pivotValues[0, col] = new PivotCellInfo
                    {
                        CellType = PivotCellType.CalculationHeaderCell | PivotCellType.ColumnHeaderCell,
                        RowIndex = 0,
                        ColumnIndex = col,
                        Value = UseDescriptionInCalculationHeader ? info.Description : info.FieldName,
                        FormattedText = UseDescriptionInCalculationHeader ? info.Description : info.FieldHeader
                    };
                }

                this.pivotValues[0, 0] = new PivotCellInfo { RowIndex = 0, ColumnIndex = 0, CellType = PivotCellType.TopLeftCell };
                for (int col = 1; col < rowFieldCount; col++)
                {
                    this.pivotValues[0, col] = new PivotCellInfo { RowIndex = 0, ColumnIndex = col };
                }

                AddCoveredRange(new CoveredCellRange(0, 0, 0, rowFieldCount - 1));
            }
            else if (columnFieldCount == 0 && rowFieldCount > 0 && calculationCount > 0)
            {
                for (int col = rowFieldCount; col < rowFieldCount + calculationCount && col < this.pivotValues.GetLength(1); col++)
                {
                    if (this.pivotValues[0, col] != null)
                        this.pivotValues[0, col].CellType = PivotCellType.CalculationHeaderCell | PivotCellType.ColumnHeaderCell;
                }
            }
            else if (rowFieldCount == 0 && calculationCount > 0)
            {
                ShiftCells(0, 1);
                int bottom = columnFieldCount == 0 && calculationCount == 1 ? 0 : columnFieldCount - (this.IsCalculationHeaderVisible ? 0 : 1);
                this.pivotValues[0, 0] = new PivotCellInfo { RowIndex = 0, ColumnIndex = 0, CellType = PivotCellType.TopLeftCell };
                AddCoveredRange(new CoveredCellRange(0, 0, bottom, 0));
                string label = columnFieldCount > 0 ? this.GrandString + this.delimiter + " " + (PivotColumns[0].TotalHeader ?? "Total") : this.GrandString + this.delimiter + " Total";
                for (int row = this.rowCount - 1; row > 0; row--)
                {
                    this.pivotValues[row, 0] = new PivotCellInfo
                    {
                        RowIndex = row,
                        ColumnIndex = 0,
                        CellType = PivotCellType.HeaderCell | PivotCellType.RowHeaderCell | PivotCellType.GrandTotalCell,
                        Value = label,
                        FormattedText = label
                    };
                }
            }

            PivotCellInfo topLeft = this.pivotValues[0, 0];
            if (topLeft != null && (topLeft.CellType & PivotCellType.TopLeftCell) != 0)
            {
                // Cells under the top-left span are part of it, not data.
                if (topLeft.CellRange != null)
                {
                    for (int row = 0; row <= topLeft.CellRange.Bottom; row++)
                    {
                        for (int col = 0; col <= topLeft.CellRange.Right; col++)
                        {
                            if (this.pivotValues[row, col] != null)
                                this.pivotValues[row, col].CellType = PivotCellType.ValueCell | PivotCellType.TopLeftCell;
                        }
                    }
                }

                topLeft.CellType = PivotCellType.TopLeftCell;
            }
        }

        #endregion

        #region Headers

        // Column header rows: one per column field, and one naming the calculations when it is shown.
        private int HeaderRowCount
        {
            get { return PivotColumns.Count + (this.IsCalculationHeaderVisible ? 1 : 0); }
        }

        private string GrandTotalLabel
        {
            get { return this.GrandString + this.delimiter + " Total"; }
        }

        private string TotalLabel(IComparable key)
        {
            return (key == null ? string.Empty : key.ToString()) + this.delimiter + " Total";
        }

        private static string JoinPath(List<IComparable> keys, int level)
        {
            return string.Join(".", keys.Take(level + 1).Select(key => key == null ? string.Empty : key.ToString()).ToArray());
        }

        private static PivotCellType TotalCellType(int level)
        {
            return level == GrandLevel ? PivotCellType.GrandTotalCell : (level >= 0 ? PivotCellType.TotalCell : 0);
        }

        /// <summary>
        /// Builds the row headers: the keys of each value row (the path of keys as unique text) and the labels
        /// of the subtotal and grand total rows. A run of slots after a group holds its subtotals from the
        /// innermost field outwards; the last slot is the grand total.
        /// </summary>
        private void BuildRowHeaders()
        {
            int rowFieldCount = PivotRows.Count;
            int headerRows = this.HeaderRowCount;
            int valueRows = this.rowKeys.Count;
            this.rowHeaders = new IComparable[headerRows + valueRows, rowFieldCount];
            this.rowHeaderUniqueValues = new string[headerRows + valueRows, rowFieldCount];
            this.rowSummary = new bool[headerRows + valueRows];
            this.rowKeyLevels = new int[valueRows];
            List<IComparable> previous = null;
            int slot = 0;
            for (int i = 0; i < valueRows; i++)
            {
                int row = headerRows + i;
                List<IComparable> keys = ((KeysCalculationValues)this.rowKeys[i]).Keys;
                if (keys != null)
                {
                    this.rowKeyLevels[i] = DetailLevel;
                    for (int level = 0; level < rowFieldCount; level++)
                    {
                        this.rowHeaders[row, level] = keys[level];
                        this.rowHeaderUniqueValues[row, level] = JoinPath(keys, level);
                    }

                    previous = keys;
                    slot = 0;
                    continue;
                }

                this.rowSummary[row] = true;
                int closed = rowFieldCount - 2 - slot++;
                if (closed < 0 || previous == null)
                {
                    this.rowKeyLevels[i] = GrandLevel;
                    this.rowHeaders[row, 0] = this.GrandTotalLabel;
                    this.rowHeaderUniqueValues[row, 0] = this.GrandTotalLabel;
                    continue;
                }

                this.rowKeyLevels[i] = closed;
                for (int level = 0; level < closed; level++)
                {
                    this.rowHeaders[row, level] = previous[level];
                    this.rowHeaderUniqueValues[row, level] = JoinPath(previous, level);
                }

                string label = TotalLabel(previous[closed]);
                this.rowHeaders[row, closed] = label;
                this.rowHeaderUniqueValues[row, closed] = closed == 0 ? label : JoinPath(previous, closed - 1) + "." + label;
            }
        }

        /// <summary>
        /// Builds the column headers: per column block (one column per calculation) the keys of each level,
        /// the subtotal and grand total labels, and the calculation names when that row is shown. Unique text is
        /// kept at the first column of a span only; spans are merged.
        /// </summary>
        private void BuildColumnHeaders()
        {
            int rowFieldCount = PivotRows.Count;
            int columnFieldCount = PivotColumns.Count;
            int headerRows = this.HeaderRowCount;
            int blockWidth = this.calculationsPerBlock;
            int blocks = this.columnKeys.Count;
            int width = rowFieldCount + blocks * blockWidth;
            this.columnHeaders = new IComparable[headerRows, width];
            this.columnHeaderUniqueValues = new string[headerRows, width];
            this.columnSummary = new bool[width];
            this.columnKeyLevels = new int[blocks];
            this.columnHeaderRanges = new List<CoveredCellRange>();
            string[,] paths = new string[columnFieldCount, width];
            bool[,] labels = new bool[columnFieldCount, width];
            List<IComparable> previous = null;
            int slot = 0;
            for (int block = 0; block < blocks; block++)
            {
                List<IComparable> keys = ((KeysCalculationValues)this.columnKeys[block]).Keys;
                int closed = DetailLevel;
                IComparable[] values = new IComparable[columnFieldCount];
                string[] blockPaths = new string[columnFieldCount];
                if (keys != null)
                {
                    for (int level = 0; level < columnFieldCount; level++)
                    {
                        values[level] = keys[level];
                        blockPaths[level] = JoinPath(keys, level);
                    }

                    previous = keys;
                    slot = 0;
                }
                else
                {
                    closed = columnFieldCount - 2 - slot++;
                    if (closed < 0 || previous == null)
                    {
                        closed = GrandLevel;
                        values[0] = this.GrandTotalLabel;
                        blockPaths[0] = this.GrandTotalLabel;
                    }
                    else
                    {
                        for (int level = 0; level < closed; level++)
                        {
                            values[level] = previous[level];
                            blockPaths[level] = JoinPath(previous, level);
                        }

                        string label = TotalLabel(previous[closed]);
                        values[closed] = label;
                        blockPaths[closed] = closed == 0 ? label : JoinPath(previous, closed - 1) + "." + label;
                    }
                }

                this.columnKeyLevels[block] = closed;
                string lastPath = blockPaths.LastOrDefault(path => path != null);
                for (int k = 0; k < blockWidth; k++)
                {
                    int col = rowFieldCount + block * blockWidth + k;
                    for (int level = 0; level < columnFieldCount; level++)
                    {
                        this.columnHeaders[level, col] = values[level];
                        paths[level, col] = blockPaths[level];
                        labels[level, col] = keys == null && (level == closed || (closed == GrandLevel && level == 0));
                    }

                    if (headerRows > columnFieldCount && k < PivotCalculations.Count)
                    {
                        PivotComputationInfo info = PivotCalculations[k];
                        string name = UseDescriptionInCalculationHeader ? info.Description : info.FieldHeader;
                        this.columnHeaders[columnFieldCount, col] = name;
                        this.columnHeaderUniqueValues[columnFieldCount, col] = (lastPath != null ? lastPath + "." : string.Empty) + name;
                    }
                }

                if (keys == null && blockWidth > 0)
                    this.columnSummary[rowFieldCount + block * blockWidth] = true;
            }

            for (int level = 0; level < columnFieldCount; level++)
            {
                int start = rowFieldCount;
                for (int col = rowFieldCount; col <= width; col++)
                {
                    bool sameSpan = col < width && col > start && paths[level, col] != null && paths[level, col] == paths[level, start];
                    if (sameSpan)
                        continue;
                    if (col > start && paths[level, start] != null)
                    {
                        this.columnHeaderUniqueValues[level, start] = paths[level, start];
                        int bottom = labels[level, start] ? columnFieldCount - 1 : level;
                        if (col - 1 > start || bottom > level)
                            this.columnHeaderRanges.Add(new CoveredCellRange(level, start, bottom, col - 1));
                    }

                    start = col;
                }
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Reads the keys of a record for the given fields; a value that is not comparable is keyed by its text.
        /// </summary>
        private List<IComparable> ReadKeys(object record, List<PivotItem> items, PropertyDescriptor[] properties)
        {
            List<IComparable> keys = new List<IComparable>(items.Count);
            for (int i = 0; i < items.Count; i++)
            {
                object value = ReadField(record, items[i].FieldMappingName, properties[i]);
                keys.Add(value == null ? null : (value as IComparable ?? value.ToString()));
            }

            return keys;
        }

        /// <summary>
        /// Reads a field of a record: through its property descriptor, or along a dotted path of properties.
        /// Missing fields and DBNull read as null.
        /// </summary>
        private object ReadField(object record, string name, PropertyDescriptor property)
        {
            if (record == null || string.IsNullOrEmpty(name))
                return null;
            if (property == null || !property.ComponentType.IsInstanceOfType(record))
                property = this.ItemProperties.Find(name, false);
            object value;
            if (property != null && property.ComponentType.IsInstanceOfType(record))
            {
                value = property.GetValue(record);
            }
            else
            {
                value = record;
                foreach (string part in name.Split('.'))
                {
                    if (value == null)
                        break;
                    PropertyDescriptor partProperty = TypeDescriptor.GetProperties(value).Find(part, false);
                    if (partProperty == null)
                        return null;
                    value = partProperty.GetValue(value);
                }
            }

            return value is DBNull ? null : value;
        }

        /// <summary>
        /// Chooses the comparer for the keys of a field of the given type: numbers are compared as numbers,
        /// other types by their own order.
        /// </summary>
        private IComparer AddComparers(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return new DoubleComparer();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Answers whether the grid row is a subtotal or grand total row, with the level of its summary
        /// (0 for the grand total).
        /// </summary>
        private bool IsSummaryRow(int row, ref int index)
        {
            if (!IsRowSummary(row))
                return false;
            index = Math.Max(this.rowKeyLevels[row - this.columnHeaders.GetLength(0)], 0);
            return true;
        }

        /// <summary>
        /// Answers whether the grid row is a subtotal or grand total row.
        /// </summary>
        private bool IsRowSummary(int row)
        {
            return this.rowSummary != null && row >= 0 && row < this.rowSummary.Length && this.rowSummary[row];
        }

        /// <summary>
        /// Answers whether the grid column is the first column of a subtotal or grand total block, with the
        /// level of its summary (0 for the grand total).
        /// </summary>
        private bool IsSummaryColumn(int column, ref int index)
        {
            if (this.columnSummary == null || column < 0 || column >= this.columnSummary.Length || !this.columnSummary[column])
                return false;
            index = Math.Max(this.columnKeyLevels[(column - PivotRows.Count) / this.calculationsPerBlock], 0);
            return true;
        }

        /// <summary>
        /// Answers whether the range can be merged: it overlaps none of the ranges already merged.
        /// </summary>
        private bool OkToAddRange(CoveredCellRange range, List<CoveredCellRange> ranges)
        {
            return range != null && !ranges.Any(other => other.Intersects(range));
        }

        private void AddCoveredRange(CoveredCellRange range)
        {
            PivotCellInfo cell = this.pivotValues[range.Top, range.Left];
            if (cell != null && OkToAddRange(range, this.CoveredRanges))
            {
                cell.CellRange = range;
                this.CoveredRanges.Add(range);
            }
        }

        /// <summary>
        /// Merges the label of a subtotal or grand total row with the empty headers of the deeper fields.
        /// </summary>
        private void CoverRowHeader(int row)
        {
            if (this.rowKeyLevels == null || !IsRowSummary(row))
                return;
            int valueRow = row - this.columnHeaders.GetLength(0);
            int first = Math.Max(this.rowKeyLevels[valueRow], 0);
            int last = this.rowHeaders.GetLength(1) - 1;
            if (last > first)
                AddCoveredRange(new CoveredCellRange(row, first, row, last));
        }

        /// <summary>
        /// Moves every cell down and right; the merged ranges move with their cells.
        /// </summary>
        private void ShiftCells(int rows, int columns)
        {
            PivotCellInfos shifted = new PivotCellInfos(this.pivotValues.GetLength(0) + rows, this.pivotValues.GetLength(1) + columns);
            List<CoveredCellRange> ranges = new List<CoveredCellRange>();
            for (int row = 0; row < this.pivotValues.GetLength(0); row++)
            {
                for (int col = 0; col < this.pivotValues.GetLength(1); col++)
                {
                    PivotCellInfo cell = this.pivotValues[row, col];
                    if (cell == null)
                        continue;
                    cell.RowIndex = row + rows;
                    cell.ColumnIndex = col + columns;
                    if (cell.CellRange != null)
                    {
                        CoveredCellRange range = cell.CellRange;
                        cell.CellRange = new CoveredCellRange(range.Top + rows, range.Left + columns, range.Bottom + rows, range.Right + columns);
                        ranges.Add(cell.CellRange);
                    }

                    shifted[row + rows, col + columns] = cell;
                }
            }

            this.pivotValues = shifted;
            this.coveredRanges = ranges;
            this.rowCount += rows;
            this.columnCount += columns;
            this.rowOffSet += rows;
            this.colOffSet += columns;
        }

        /// <summary>
        /// Takes the header delimiter out of the texts of the cells.
        /// </summary>
        private void RemoveDelimeter()
        {
            if (this.pivotValues == null)
                return;
            for (int row = 0; row < this.pivotValues.GetLength(0); row++)
            {
                for (int col = 0; col < this.pivotValues.GetLength(1); col++)
                {
                    PivotCellInfo cell = this.pivotValues[row, col];
                    if (cell == null)
                        continue;
                    cell.FormattedText = RemoveDelimeter(cell.FormattedText);
                    cell.UniqueText = RemoveDelimeter(cell.UniqueText);
                    cell.Key = RemoveDelimeter(cell.Key);
                    if (cell.Value is string)
                        cell.Value = RemoveDelimeter((string)cell.Value);
                }
            }
        }

        private string RemoveDelimeter(string text)
        {
            return text == null ? null : text.Replace(this.delimiter, string.Empty);
        }

        /// <summary>
        /// Raises <see cref="PivotSchemaChanged"/>.
        /// </summary>
        private void RaisePivotSchemaChangedEvent(PivotSchemaChangedArgs args)
        {
            EventHandler<PivotSchemaChangedArgs> handler = this.PivotSchemaChanged;
            if (handler != null)
                handler(this, args);
        }

        /// <summary>
        /// Collects the distinct items of each row and column field, in order, for the calculations that
        /// refer to a base item.
        /// </summary>
        private void FindRowColumnItems(List<PivotItem> pivotRow, List<PivotItem> pivotColumn)
        {
            FillBaseItems(this.PivotBaseRowItems, pivotRow.Count, this.rowKeys);
            FillBaseItems(this.PivotBaseColumnItems, pivotColumn.Count, this.columnKeys);
        }

        private static void FillBaseItems(List<object> items, int fieldCount, BinaryList keys)
        {
            items.Clear();
            for (int level = 0; level < fieldCount; level++)
            {
                List<object> fieldItems = new List<object>();
                foreach (KeysCalculationValues entry in keys)
                {
                    if (entry.Keys != null && entry.Keys[level] != null && !fieldItems.Contains(entry.Keys[level]))
                        fieldItems.Add(entry.Keys[level]);
                }

                items.Add(fieldItems);
            }
        }

        /// <summary>
        /// Computes a formula over date fields (given as OLE Automation dates); a numeric result is read back as
        /// a date.
        /// </summary>
        private object CalculateValuesForDateTime(PivotComputationInfo compInfo, Dictionary<string, double> values)
        {
            object result = compInfo.Expression.ComputedValue(values);
            double number;
            if (SummaryBase.TryGetNumber(result, out number) && number > -657435.0 && number < 2958466.0)
                return DateTime.FromOADate(number);
            return result;
        }

        #endregion
    }
}
