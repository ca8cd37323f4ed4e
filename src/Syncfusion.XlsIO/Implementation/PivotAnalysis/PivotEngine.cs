using System;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Collections;
using System.Reflection;
using System.Linq;
using System.Globalization;




namespace Syncfusion.XlsIO.Implementation.PivotAnalysis
{
    /// <summary>
    /// Represents the definition of PivotTable.
    /// </summary>
    public partial class PivotEngine : INotifyPropertyChanged
    {
        #region Fields

        internal Dictionary<string, PropertyInfo> LookUp
        {
            get { return lookUp; }
            set { lookUp = value; }
        }

        /// <summary>
        /// Index Engine. 
        /// </summary>
        public IndexEngine IndexEngine
        {
            get
            {
                return indexEngine;
            }
        }

        /// <summary>
        /// Delegate to get the values.
        /// </summary>
        public GetValueDelegate GetValue
        {
            get
            {
                return getValue;
            }
        }

        /// <summary>
        /// Indicates whether the pivot cache has been optimized.
        /// </summary>
        public bool EnableDataOptimization
        {
            get
            {
                return enableDataOptimization;
            }
        }

        /// <summary>
        /// Indicates whether the pivot link with Index Engine.
        /// </summary>
        public bool UseIndexedEngine
        {
            get
            {
                return useIndexedEngine;
            }
        }

        /// <summary>
        /// Indicates whether the formatted summary is applied.
        /// </summary>
        public bool ApplyFormattedSummary
        {
            get
            {
                return applyFormattedSummary;
            }
        }

        /// <summary>
        /// Gets the value change info.
        /// </summary>
        public Dictionary<string, Array> EditCellsInfo
        {
            get { return this.editCellsInfo; }
        }

        // Gets the Visible Grand Totals state.
        public bool ShowGrandTotals
        {
            get { return showGrandTotals; }
        }

        // Gets the layout in which PivotTable will be populated.
        [DefaultValue(GridLayout.Normal)]
        public GridLayout GridLayout
        {
            get { return gridLayout; }
        }

        // Gets the single calculation header values is enabled or not
        public bool ShowSingleCalculationHeader
        {
            get { return showSingleCalculationHeader; }
        }

        // Gets the state whether on demand calculations are enabled or not
        public bool EnableOnDemandCalculations
        {
            get
            {
                // On-demand calculation is reported only when every condition holds: the flag is
                // set, the engine is not in row-pivots-only mode, at least one calculation exists
                // and at least one row or column pivot exists. Clearing any of these turns it off
                // without touching the stored flag.
                return enableOnDemandCalculations && !this.RowPivotsOnly && PivotCalculations.Count > 0 && (PivotColumns.Count > 0 || PivotRows.Count > 0);
            }
        }

        // Gets the state whether SubTotal hiding is enabled or not.
        public bool EnableSubTotalHiding
        {
            get { return enableSubTotalHiding; }
        }

        // Gets the state whether aggregating subtotal value for parent element.
        public bool ShowSubTotalsForChildren
        {
            get { return showSubTotalsForChildren; }
        }

        // Gets the state whether to show null as blank.
        public bool ShowNullAsBlank
        {
            get { return showNullAsBlank; }
        }

        // Gets the number of rows in the pivot table.
        public int RowCount
        {
            get
            {
                int calcAreaRow = 0;
                if (this.indexEngine != null)
                {
                    if (!ShowGrandTotals)
                    {
                        // Without grand totals, the hidden area is one row per calculation when
                        // there are several calculations laid out as rows, and one row otherwise.
                        // For example, three calculations as rows give indexEngine.RowCount - 3.
                        calcAreaRow = !this.ShowCalculationsAsColumns && PivotCalculations.Count > 1 ? PivotCalculations.Count : 1;
                        return indexEngine.RowCount - calcAreaRow;
                    }
                    else
                        return indexEngine.RowCount;
                }
                else
                {
                    if (!ShowGrandTotals)
                    {
                        // When there are no calculations and no row pivots, nothing is subtracted.
                        // Otherwise the same rule applies as for the indexed engine: the
                        // calculation count when several run as rows, else one.
                        calcAreaRow = PivotCalculations.Count == 0 && PivotRows.Count == 0 ? 0 : (!this.ShowCalculationsAsColumns && PivotCalculations.Count > 1 ? PivotCalculations.Count : 1);
                    }
                    return rowCount - calcAreaRow;
                }
            }
        }

        // Gets the number of columns in the pivot table
        public int ColumnCount
        {
            get
            {
                int calcAreaCol = 0;
                if (this.indexEngine != null)
                {
                    if (!ShowGrandTotals)
                    {
                        calcAreaCol = ShowCalculationsAsColumns && PivotCalculations.Count > 1 ? PivotCalculations.Count : 1;
                        // With no column pivots the indexed engine has no grand-total columns to
                        // hide, so its full column count is returned.
                        if (PivotColumns.Count > 0)
                        {
                            return indexEngine.ColumnCount - (calcAreaCol);
                        }
                        else
                            return this.IndexEngine.ColumnCount;
                    }
                    else
                        return indexEngine.ColumnCount;
                }
                else
                {
                    if (!ShowGrandTotals)
                    {
                        // A column is hidden only when grand totals are off. Nothing is hidden
                        // when there are no calculations and either pivot list is empty. Otherwise
                        // one column is hidden, or one per calculation when several are shown as
                        // columns.
                        calcAreaCol = (PivotCalculations.Count == 0 && (PivotRows.Count == 0 || PivotColumns.Count == 0)) ? 0 : (ShowCalculationsAsColumns && PivotCalculations.Count > 1 ? PivotCalculations.Count : 1);
                    }
                    return columnCount - calcAreaCol;
                }
            }
        }

        // Gets the list of Covered Ranges (merged cell list) in the pivot values.
        public List<CoveredCellRange> CoveredRanges
        {
            get
            {
                if (this.indexEngine != null)
                {
                    return indexEngine.CoveredRanges;
                }

                if (this.coveredRanges == null)
                {
                    coveredRanges = new List<CoveredCellRange>();
                }
                return coveredRanges;
            }
        }

        // Gets the list of filters, can add filters which cannot be shown in the PivotTable.
        public List<FilterExpression> Filters
        {
            get
            {
                if (filters == null)
                {
                    filters = new FilterHelper();
                }
                return filters.filterExpressions;
            }
        }

        /// <summary>
        /// Gets the result of PivotEngine computation.
        /// </summary>
        public PivotCellInfos PivotValues
        {
            get { return this.pivotValues; }
        }

        /// <summary>
        /// Gets a value indicating whether this PivotEngine is in single category mode.
        /// </summary>
        public bool RowPivotsOnly
        {
            get { return this.rowPivotsOnly; }
        }

        /// <summary>
        /// Gets the collection of rows.
        /// </summary>
        public List<PivotItem> PivotRows
        {
            get
            {
                if (this.pivotRows == null)
                {
                    this.pivotRows = new List<PivotItem>();
                }

                return this.pivotRows;
            }
        }

        /// <summary>
        /// Gets the collection of columns.
        /// </summary>
        public List<PivotItem> PivotColumns
        {
            get
            {
                if (this.pivotColumns == null)
                {
                    this.pivotColumns = new List<PivotItem>();
                }

                return this.pivotColumns;
            }
        }

        /// <summary>
        /// Gets the collection of calculation levels.
        /// </summary>
        public List<PivotComputationInfo> PivotCalculations
        {
            get
            {
                if (this.pivotCalculations == null)
                {
                    this.pivotCalculations = new List<PivotComputationInfo>();
                }

                return this.pivotCalculations;
            }
        }

        /// <summary>
        /// Set the caption text in the top left cell of the resulted PivotTable.
        /// If set to true, description will be set to the caption text else the name will be set to caption text.
        /// </summary>
        [DefaultValue(false)]
        public bool UseDescriptionInCalculationHeader
        {
            get
            {
                return this.useDescriptionInCalculationHeader;
            }
        }

        /// <summary>
        /// Indicates if PivotEngine had resulted a empty PivotTable.
        /// </summary>
        public bool EmptyPivot
        {
            get { return this.emptyPivot; }
        }

        /// <summary>
        /// Gets the string when no records are displayed.
        /// </summary>
        [DefaultValue("No items in result.")]
        public string EmptyPivotString
        {
            get { return this.emptyPivotString; }
        }

        /// <summary>
        /// Gets the string of Grand Total.
        /// </summary>
        [DefaultValue("Grand")]
        public string GrandString
        {
            get { return this.grandString; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether PivotEngine returns only summed value or with PercentageFormat in string.
        /// </summary>
        public bool UsePercentageFormat
        {
            get
            {
                return this.usePercentageFormat;
            }

            set
            {
                this.usePercentageFormat = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether to ignore the rows have only WhiteSpace in the Data.
        /// </summary>
        public bool IgnoreWhitespace
        {
            get
            {
                return this.ignoreWhitespace;
            }
        }

        /// <summary>
        /// Indicates if the load in background has called.
        /// </summary>
        public bool LoadInBackground
        {
            get
            {
                return this.loadInBackground;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the computation has called(Populate method) without storing value in PivotValues.
        /// </summary>
        public bool CacheRawValues
        {
            get
            {
                return this.cacheRawValues;
            }
        }

        // Gets the state whether the calculations are shown as columns.
        public bool ShowCalculationsAsColumns
        {
            get { return showCalculationsAsColumns; }
        }

        // Gets the state whether empty cells are shown.
        [DefaultValue(true)]
        public bool ShowEmptyCells
        {
            get { return showEmptyCell; }
        }

        /// <summary>
        /// Gets or sets the data source. The data source must be an IList, IListSource or IEnumerable. This is the default data member property.
        /// </summary>
        public object DataSource
        {
            get { return this.dataSource; }
            set
            {
                // Changing the source discards the cached list, item type, property descriptors
                // and both lookups, so the next read rebuilds them from the new source. Assigning
                // the same reference does nothing and raises no event.
                if (this.dataSource != value)
                {
                    this.dataSource = value;
                    this.dataSourceList = null;
                    this.ItemType = null;
                    this.itemProperties = null;
                    if (this.IndexEngine != null && this.IndexEngine.LookUp != null)
                        this.IndexEngine.LookUp = null;
                    if (LookUp != null) LookUp = null;
                    this.RefreshItemProperties();
                    this.RaisePivotSchemaChangedEvent(new PivotSchemaChangedArgs());
                }
            }
        }

        /// <summary>
        /// Gets the data source list.
        /// </summary>
        public virtual IEnumerable DataSourceList
        {
            get
            {
                // create the dataSource list based on the given dataSource
                // this data source can be a DataTable or IEnumerable                
                if (this.dataSourceList == null)
                {
                    // A DataTable is also IEnumerable, so it is excluded here and read through its
                    // DefaultView. Any other source type leaves the list null.
                    if (this.DataSource is IEnumerable && !(this.DataSource is DataTable))
                    {
                        this.dataSourceList = this.DataSource as IEnumerable;
                    }
                    else if (this.DataSource is DataTable)
                    {
                        this.dataSourceList = ((DataTable)this.DataSource).DefaultView;
                    }
                }
                return this.dataSourceList;
            }
        }

        /// <summary>
        /// Gets the collection of item properties that are contained in the list being used as the data source.
        /// </summary>
        public PropertyDescriptorCollection ItemProperties
        {
            get
            {
                // The cached descriptors are reused unless the data is dynamic. The cache is
                // marked filled only when at least one descriptor was built, so an empty result is
                // rebuilt on every read.
                if (this.IsItemPropertiesFilled && !this.isDataDynamic)
                    return itemProperties;
                CalculationExtensions.Engine = this;
                List<PropertyDescriptor> descriptorList;
                if (this.DataSourceList != null || this.ItemType != null)
                {
                    // this may be a typed list
                    if (this.dataSourceList is System.ComponentModel.ITypedList)
                    {
                        this.itemProperties = ((ITypedList)this.dataSourceList).GetItemProperties(null);
                    }
                    else
                    {
                        // the type will be the same as for items in the list.
                        if (this.ItemType == null)
                        {
                            // The item type is taken from the first element. An empty source instead
                            // falls back to the last class-typed property declared on the source
                            // type.
                            if (this.DataSourceList.Cast<object>().Any())
                            {
                                foreach (var item in this.DataSourceList)
                                {
                                    this.ItemType = item.GetType();
                                    break;
                                }
                            }
                            else
                            {
                                for (int i = 0; i < this.DataSourceList.GetType().GetProperties().Count(); i++)
                                {
                                    if (this.DataSourceList.GetType().GetProperties()[i].PropertyType.IsClass == true)
                                        this.ItemType = this.DataSourceList.GetType().GetProperties()[i].PropertyType;
                                }
                            }
                        }

                        // create the propertyDescriptors to bind the calc fields.
                        if (this.ItemType != null)
                            this.itemProperties = TypeDescriptor.GetProperties(this.ItemType);
                    }
                }
                descriptorList = new List<PropertyDescriptor>();
                if (this.itemProperties != null)
                {
                    foreach (PropertyDescriptor descriptor in this.itemProperties)
                    {
                        // Both branches add the descriptor, so every source property ends up in
                        // the list whatever AllowedFields holds.
                        if (this.AllowedFields.Count == 0 || this.AllowedFields.IndexOf(new FieldInfo { Name = descriptor.Name }) > -1)
                        {
                            descriptorList.Add(descriptor);
                        }
                        else if (!descriptorList.Contains(descriptor))
                        {
                            descriptorList.Add(descriptor);
                        }
                    }
                }

                // Generate calc field property desciptors.
                foreach (FieldInfo fieldInfo in AllowedFields)
                {
                    // Expression fields from AllowedFields are appended as computed descriptors.
                    // Each is added at most once, as far as the descriptor's equality allows.
                    if (fieldInfo.FieldType == FieldTypes.Expression)
                    {
                        if (descriptorList.IndexOf(new ExpressionPropertyDescriptor(fieldInfo.Name, null, fieldInfo.Expression, fieldInfo.Format, filters)) == -1)
                            descriptorList.Add(new ExpressionPropertyDescriptor(fieldInfo.Name, null, fieldInfo.Expression, fieldInfo.Format, filters));
                    }
                }

                this.itemProperties = new PropertyDescriptorCollection(descriptorList.ToArray());
                if (this.itemProperties != null && this.itemProperties.Count > 0)
                    this.IsItemPropertiesFilled = true;
                return this.itemProperties;
            }
        }

        /// <summary>
        /// Gets the list of fields that are allowed in the PivotTable.
        /// </summary>
        public List<FieldInfo> AllowedFields
        {
            get
            {
                if (allowedFields == null)
                {
                    allowedFields = new List<FieldInfo>();
                }

                return allowedFields;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the PivotEngine has calculated any computations.
        /// </summary>
        public bool? NotPopulated
        {
            get
            {
                return this.notPopulated;
            }
        }

        /// <summary>
        /// Gets the records that will be displayed in resulted PivotTable.
        /// </summary>
        public List<object> VisibleRecords
        {
            get
            {
                return visibleRecords;
            }
            set
            {
                this.visibleRecords = value;
            }
        }

        // Gets the summed column indices.
        internal Dictionary<int, List<int>> ColSummands
        {
            get
            {
                if (colSummands == null)
                {
                    colSummands = new Dictionary<int, List<int>>();
                }
                return colSummands;
            }
        }

        // Gets the summed row indices.
        internal Dictionary<int, List<int>> RowSummands
        {
            get
            {
                if (rowSummands == null)
                {
                    rowSummands = new Dictionary<int, List<int>>();
                }
                return rowSummands;
            }
        }

        #endregion

        #region Properties
        // Indicates that single calculation header value is enabled or not.
        private bool IsCalculationHeaderVisible
        {
            get
            {
                return ShowSingleCalculationHeader || PivotCalculations.Count > 1;
            }
        }
        /// <summary>
        /// Returns the PivotCellInfo at the given row and column indices.
        /// </summary>
        /// <param name="rowIndex">RowIndex</param>
        /// <param name="columnIndex1">ColumnIndex</param>
        /// <returns>PivotCellInfo based on the row and column index</returns>
        public PivotCellInfo this[int rowIndex, int columnIndex1]
        {
            get
            {
                return this.GetPivotEngineValueFor(rowIndex, columnIndex1, true);
            }
        }

        #endregion

        #region PublicMethod

        /// <summary>
        /// Invalidate the item property list.
        /// </summary>
        public void RefreshItemProperties()
        {
            IsItemPropertiesFilled = false;
        }
        /// <summary>
        /// Returns the PivotCellInfo at the given row and column indices.
        /// </summary>
        /// <param name="rowIndex">Row index</param>
        /// <param name="columnIndex1">Column index</param>
        /// <param name="shouldCalculateTotal">Should calculate total</param>
        /// <returns>PivotCellInfo</returns>
        public PivotCellInfo GetPivotEngineValueFor(int rowIndex, int columnIndex1, bool shouldCalculateTotal)
        {
            // In row-pivots-only mode the requested column is first mapped through columnIndexes.
            // An index past the end of that list is used as given.
            int columnIndex = this.rowPivotsOnly && this.columnIndexes != null && (columnIndex1 < this.columnIndexes.Count)
                                  ? this.columnIndexes[columnIndex1]
                                  : columnIndex1;

            // Until population has completed (notPopulated is null or true), every cell request
            // returns an empty PivotCellInfo and the range checks are not applied.
            if (this.notPopulated != false)
            {
                return new PivotCellInfo();
            }

            if (rowIndex < 0 || rowIndex >= this.rowCount)
            {
                throw new ArgumentOutOfRangeException("RowIndex out of range.");
            }

            if (columnIndex < 0 || columnIndex >= this.columnCount)
            {
                throw new ArgumentOutOfRangeException("ColumnIndex out of range.");
            }

            if (EnableDataOptimization)
            {
                // With data optimization on, rows beyond the loaded amount are computed when first
                // requested. The steps follow the same order as ResumeComputations: swap,
                // calculate, totals, populate, rearrange, transpose, swap back.
                // initialRowLoadAmount is moved to the requested row.
                if (highRowLevel > -1 && rowIndex > initialRowLoadAmount)
                {
                    bool oldGrandState = ShowGrandTotals;
                    if (!this.ShowCalculationsAsColumns && this.PivotCalculations.Count > 0)
                    {
                        showGrandTotals = true;
                        SwapRowsColumns(true);
                    }
                    DoCalculationTable(rowIndex);
                    initialRowLoadAmount = rowIndex;
                    CalculateTotals();
                    PopulateRow(rowIndex);
                    CoverRowHeader(rowIndex);
                    if (this.PivotRows.Any(x => x.ShowSubTotal == false) || this.PivotColumns.Any(x => x.ShowSubTotal == false) || this.EnableOnDemandCalculations || !ShowCalculationsAsColumns)
                    {
                        if ((this.GridLayout == GridLayout.TopSummary) || (this.GridLayout == GridLayout.ExcelLikeLayout))
                        {
                            this.ReArrangePivotValuesForRows();
                            if (this.GridLayout == GridLayout.TopSummary)
                                this.ReArrangePivotValuesForColumn();
                        }
                    }
                    if (!this.ShowCalculationsAsColumns && this.PivotCalculations.Count > 0)
                    {
                        TransposePivotTable();

                        SwapRowsColumns(false);

                        // Grand totals are forced on during the swapped calculation. Only a state
                        // that was originally off is put back; one that was already on stays on.
                        if (!oldGrandState) showGrandTotals = oldGrandState;
                    }

                    RemoveDelimeter();
                }
            }
            if (indexEngine != null)
            {
                PivotCellInfo cell = indexEngine[rowIndex, columnIndex];
                if (cell != null)
                {
                    cell.RowIndex = rowIndex;
                    cell.ColumnIndex = columnIndex;
                }

                if (cell == null)
                {
                    return new PivotCellInfo { RowIndex = rowIndex, ColumnIndex = columnIndex };
                }
                else
                {
                    return cell;
                }
            }
            else
            {
                if (EnableOnDemandCalculations)
                {
                    // Cells are calculated on demand only in the value area: past the row header
                    // rows, past the column header columns (plus the calculation header column
                    // when it is visible), and only after population has finished.
                    if (rowIndex >= (showCalculationsAsColumns ? this.rowOffSet : this.PivotRows.Count))
                    {
                        if (columnIndex >= (this.ShowCalculationsAsColumns ? this.colOffSet : (this.PivotColumns.Count + (this.IsCalculationHeaderVisible ? 1 : 0))) && this.populationCompleted == true)
                            EnsureCalculationAt(rowIndex, columnIndex, shouldCalculateTotal);
                    }
                }
                // When sort keys exist, value columns are read through the sorted row order.
                // Header columns before the last row pivot keep their physical row.
                if (sortKeys != null && rowIndex < sortKeys.Count &&
                    (columnIndex >= this.PivotRows.Count - 1))
                {
                    return pivotValues[sortKeys[rowIndex].Index, columnIndex];
                }
                else
                {
                    return pivotValues[rowIndex, columnIndex];
                }
            }
        }

        /// <summary>
        /// Calculates if PivotEngine was at halt.
        /// </summary>
        /// <param name="resetPivotCollections">Reset pivot collections</param>
        public void ResumeComputations(bool resetPivotCollections)
        {
            // Both arguments are fixed to true, so resetPivotCollections has no effect here.
            this.ResumeComputations(true, true);
        }

        /// <summary>
        /// Calculates if PivotEngine was at halt.
        /// </summary>
        /// <param name="resetPivotCollections">Reset pivot collections</param>
        /// <param name="shouldRefresh">Check whethere compuatation is delayed.</param>
        public void ResumeComputations(bool resetPivotCollections, bool shouldRefresh)
        {
            if (EnableDataOptimization)
            {
                highRowLevel = 0;
            }
            if (resetPivotCollections)
            {
                // This is an optimization for overall calculations, need to perform row tabulation before other.
                bool oldGrandState = ShowGrandTotals;
                // Calculations laid out as rows are computed transposed: grand totals are forced
                // on and pivots are swapped first, then restored after the transpose.
                if (!this.ShowCalculationsAsColumns && this.PivotCalculations.Count > 0)
                {
                    showGrandTotals = true;
                    SwapRowsColumns(true);
                }
                PopulatePivotTable();
                // An empty result marks population as complete and skips value calculation and all
                // later layout steps, restoring only the swapped pivots and grand-total state.
                if (this.EmptyPivot)
                {
                    this.populationCompleted = true;
                    if (!this.ShowCalculationsAsColumns && this.PivotCalculations.Count > 0)
                    {
                        SwapRowsColumns(false);
                        if (!oldGrandState) showGrandTotals = oldGrandState;
                    }
                    return;
                }
                CalculateValues();
                if (EnableDataOptimization == false)
                    PopulatePivotGridControl();
                if (this.PivotRows.Any(x => x.ShowSubTotal == false) || this.PivotColumns.Any(x => x.ShowSubTotal == false) || this.EnableOnDemandCalculations || !ShowCalculationsAsColumns)
                {
                    if ((this.GridLayout == GridLayout.TopSummary) || (this.GridLayout == GridLayout.ExcelLikeLayout))
                    {
                        this.ReArrangePivotValuesForRows();
                        if (this.GridLayout == GridLayout.TopSummary)
                            this.ReArrangePivotValuesForColumn();
                    }
                }
                if (!this.ShowCalculationsAsColumns && this.PivotCalculations.Count > 0)
                {
                    TransposePivotTable();

                    SwapRowsColumns(false);

                    if (!oldGrandState) showGrandTotals = oldGrandState;
                }
                // Summand indices are prepared only for on-demand mode, after the layout has its
                // final orientation.
                if (EnableOnDemandCalculations)
                {
                    this.SetSummands();

                }
                RemoveDelimeter();

                // The schema event is raised only when refreshing is requested. When not in
                // row-pivots-only mode, it is also skipped while loading in the background. In
                // row-pivots-only mode it needs computations to still be locked.
                if (!RowPivotsOnly)
                {
                    if (shouldRefresh && !this.LoadInBackground)
                    {
                        this.lockComputations = false;
                        RaisePivotSchemaChangedEvent(new PivotSchemaChangedArgs { ChangeHints = SchemaChangeHints.GrandTotalVisibility });
                    }
                }
                else if (RowPivotsOnly && this.lockComputations)
                {
                    if (shouldRefresh)
                    {
                        this.lockComputations = false;
                        RaisePivotSchemaChangedEvent(new PivotSchemaChangedArgs { ChangeHints = SchemaChangeHints.GrandTotalVisibility });
                    }
                }
            }
        }

        /// <summary>
        /// Computes the PivotTable.
        /// </summary>
        public void Populate()
        {
            // The caller's on-demand setting is saved here because it is switched off for
            // calculations other than None or Formula, for no calculations, or for the TopSummary
            // layout, and it is put back at the end of both branches.
            bool df = this.enableOnDemandCalculations;
            if (enableOnDemandCalculations)
            {
                if (this.PivotCalculations.Count == 0 ||
                    (this.PivotCalculations.Any(o => o.CalculationType != CalculationType.None && o.CalculationType != CalculationType.Formula) ||
                    this.GridLayout == GridLayout.TopSummary))
                    this.enableOnDemandCalculations = false;
            }

            if (UseIndexedEngine)
            {
                if (indexEngine == null)
                {
                    indexEngine = new IndexEngine(this);
                }
                indexEngine.GetValue = this.GetValue;
                indexEngine.DataSource = this.DataSource;

                CoveredRanges.Clear();

                //to display the cell data based on row wise column.and for get the data in the column wise row wise method we have sent false.
                if (!this.ShowCalculationsAsColumns)
                {
                    SwapRowsColumns(true);
                }
                indexEngine.IndexData(EnableOnDemandCalculations);
                // The stored counts are one more than the index engine's. RowCount and ColumnCount
                // subtract the calculation header area from the index engine's own counts instead,
                // so the two values are not interchangeable.
                rowCount = indexEngine.RowCount + 1;
                columnCount = indexEngine.ColumnCount + 1;
                if (!this.ShowCalculationsAsColumns)
                {
                    TransposePivotTable();

                    SwapRowsColumns(false);
                }
                this.enableOnDemandCalculations = df;
            }
            else
            {
                sortKeys = null;
                this.populationCompleted = false;
                CoveredRanges.Clear();
                if (!this.lockComputations)
                {
                    this.ResumeComputations(true);
                }

                if (RowPivotsOnly)
                {
                    // The map covers ColumnCount - 1 columns, one fewer than ColumnCount reports.
                    columnIndexes = Enumerable.Range(0, ColumnCount - 1).ToList();
                }
                this.highWaterRowIndex = this.rowOffSet;
                if (this.highWaterColumnIndex != this.colOffSet)
                    this.highWaterColumnIndex = this.colOffSet;
                this.populationCompleted = true;
                this.enableOnDemandCalculations = df;
            }
        }

        // PopulateValueCells() is added for the PivotTable control
        /// <summary>
        /// Populates the pivot value cells based on the computed results.
        /// </summary>
        public void PopulateValueCells()
        {
            if (this.valuesArea != null)
            {
                int valuesAreaRows = this.valuesArea.GetLength(0);
                for (int row1 = 0; row1 < valuesAreaRows; row1++)
                {
                    // Value rows start after the column header rows plus one, which is why
                    // rowSummary is read at that offset.
                    int columnHeaderRowCount = this.columnHeaders.GetLength(0) + 1;
                    bool isSummaryCell = this.rowSummary[row1 + columnHeaderRowCount - 1];
                    for (int column1 = 0; column1 < this.valuesArea.GetLength(1); column1++)
                    {
                        this.PopulateValueCell(isSummaryCell, row1, column1, this.rowHeaders.GetLength(1), columnHeaderRowCount, 0, 0, 0, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Computes the specified calaculation formula.
        /// </summary>
        /// <param name="row1">Row1</param>
        /// <param name="col1">Col1</param>
        /// <param name="col">Column</param>
        /// <param name="compInfo">Pivot Computation Information</param>
        public void CalculateFormula(int row1, int col1, int col, PivotComputationInfo compInfo)
        {
            Dictionary<string, double> dic = new Dictionary<string, double>();
            Dictionary<string, object> functions = new Dictionary<string, object>();
            List<string> fieldNames = new List<string>();
            string modFormula = string.Empty;
            string modExpression = string.Empty;
            string[] splitdata = null;
            if (pivotValues[row1, col1] != null && pivotCalculations.Count > 0)
            {
                // col2 steps back to the first calculation column of the current group. With 3
                // calculations and col = 5 it starts at col1 - 2, then moves forward one column
                // per calculation.
                int col2 = (col1) - (col % PivotCalculations.Count);
                for (int i = 0; i < PivotCalculations.Count; i++)
                {
                    // Calculations without a name get "Computation" plus their position, for
                    // example "Computation0", so they can be referenced.
                    if (PivotCalculations[i].CalculationName == null)
                    {
                        PivotCalculations[i].CalculationName = string.Format("Computation{0}", i);
                        pivotCalculations[i].AllowRunTimeGroupByField = false;
                    }
                    if (PivotCalculations[i].CalculationType != CalculationType.Formula)
                    {
                        // Non-formula calculations provide the variables for the formula, keyed by
                        // caption or else by field name. An empty cell counts as 0 and a DateTime
                        // field is given as its OLE Automation date. Of two calculations with the
                        // same key, such as a sum and a count of one field, the first one's value is kept.
                        string variable = PivotCalculations[i].FieldCaption != null ? PivotCalculations[i].FieldCaption : PivotCalculations[i].FieldName;
                        if (!dic.ContainsKey(variable))
                            dic.Add(variable, pivotValues[row1, col2] == null ? 0 : (ItemProperties[PivotCalculations[i].FieldName] != null && ItemProperties[PivotCalculations[i].FieldName].PropertyType == typeof(DateTime) ? Convert.ToDateTime(pivotValues[row1, col2].Value).ToOADate() : pivotValues[row1, col2].DoubleValue));
                        pivotCalculations[i].AllowRunTimeGroupByField = false;
                    }
                    else
                    {
                        pivotCalculations[i].AllowRunTimeGroupByField = false;
                    }
                    fieldNames.Add(pivotCalculations[i].FieldName);
                    col2++;
                }
                if (compInfo.Expression == null)
                {
                    compInfo.Expression = new FilterExpression(compInfo.CalculationName, compInfo.Formula);
                }
                else
                {
                    compInfo.Expression.Expression = compInfo.Formula;
                }
                // The DateTime path is taken only when the formula text contains the field name of
                // the first DateTime-typed calculation. The result there is formatted with the
                // calculation's format.
                if (this.ItemProperties.Cast<PropertyDescriptor>().ToList().Any(x => x.PropertyType == typeof(DateTime))
                    && compInfo.FieldType == null && this.PivotCalculations.Any(x => ItemProperties[x.FieldName] != null && ItemProperties[x.FieldName].PropertyType == typeof(DateTime))
                    && compInfo.Formula.ToString().Contains
                    (this.PivotCalculations.Where(x => ItemProperties[x.FieldName] != null && ItemProperties[x.FieldName].PropertyType == typeof(DateTime)).FirstOrDefault().FieldName))
                {
                    pivotValues[row1, col1].Value = CalculateValuesForDateTime(compInfo, dic);
                    pivotValues[row1, col1].FormattedText = pivotValues[row1, col1].Value != null ? (compInfo.Format != null ? string.Format(CultureInfo.CurrentUICulture, "{0:" + compInfo.Format + "}", pivotValues[row1, col1].Value) : pivotValues[row1, col1].Value.ToString()) : "";
                }
                else
                {
                    if (compInfo.Formula != null)
                    {
                        modFormula = compInfo.Formula;
                    }
                    // Field names are removed from the copies of the formula so that words inside
                    // field names are not matched as IF, AND, OR, NOT, COUNT and the like by the
                    // checks below.
                    fieldNames.ForEach(x =>
                    {
                        if (compInfo.Formula.Contains(x)) modFormula = modFormula.Replace(x, "");
                    });
                    modExpression = compInfo.Expression.Expression;
                    fieldNames.ForEach(x =>
                    {
                        if (compInfo.Expression.Expression.Contains(x)) modExpression = modExpression.Replace(x, "");
                    });
                    if (!string.IsNullOrEmpty(modFormula) && modFormula.ToUpper().Contains("IF"))
                    {
                        // A single IF with one opening parenthesis is reduced to its comparison
                        // part, taken as the first piece containing >, < or !.
                        if (modFormula.ToList().Where(x => x.ToString() == "(").Count() == 1)
                        {
                            splitdata = compInfo.Formula.Split(new char[] { ',', '(', ')' });
                            compInfo.Expression.Expression = splitdata.Where(x => x.ToString().Contains(">") || x.ToString().Contains("<") || x.ToString().Contains("!")).FirstOrDefault();
                        }
                    }
                    // Because && binds tighter than ||, the empty-string guard covers only the AND
                    // test. The later tests call ToUpper on modFormula directly.
                    if (!string.IsNullOrEmpty(modFormula) && modFormula.ToUpper().Contains("AND") || modFormula.ToUpper().Contains("OR") || modFormula.ToUpper().Contains("&&") || modFormula.ToUpper().Contains("||") ||
                        modFormula.ToUpper().Contains("NOT") || modFormula.ToUpper().Contains("!"))
                            
                    {
                        if (compInfo.Formula.ToList().Where(x => x.ToString() == "(").Count() > 1)
                            splitdata = compInfo.Formula.Split(new char[] { '(' });
                        else
                            splitdata = compInfo.Formula.Split(new char[] { ',', '(', ')' });
                        // Each inner piece, skipping the first and the last, is evaluated on its
                        // own. The result is 1 when all are true for AND, any is true for OR, or
                        // any is false for NOT, and 0 otherwise. A repeated piece makes Add throw.
                        for (int i = 1; i < splitdata.Count() - 1; i++)
                        {
                            compInfo.Expression.Expression = splitdata[i];
                            object data = compInfo.Expression.ComputedValue(dic);
                            functions.Add(splitdata[i], data);
                        }
                        pivotValues[row1, col1].Value = ((modFormula.ToUpper().Contains("AND") || modFormula.Contains("&&")) && functions.Values.All(x => x.ToString() == "True")) ? 1 : ((modFormula.ToUpper().Contains("OR") || modFormula.Contains("||")) && functions.Values.Any(x => x.ToString() == "True")) ? 1 : ((modFormula.ToUpper().Contains("NOT") || modFormula.Contains("!")) && functions.Values.Any(x => x.ToString() == "False")) ? 1 : 0;
                    }
                    else
                    {
                        pivotValues[row1, col1].Value = compInfo.Expression.ComputedValue(dic);
                        if (modExpression.ToUpper().Contains("AVERAGE"))
                        {
                            // An AVERAGE result is divided by the number of variables. For
                            // example, a sum of 30 over 3 calculations gives 10.
                            pivotValues[row1, col1].Value = (double)pivotValues[row1, col1].Value / (dic.Count);
                        }
                        if (modExpression.ToUpper().Contains("COUNT"))
                        {
                            if (!dic.Any(x => x.Key.ToUpper().Contains("COUNT")))
                            {
                                // COUNT without a COUNT variable becomes the number of variable
                                // entries whose text contains a digit.
                                pivotValues[row1, col1].Value = dic.ToList().FindAll(x => Regex.IsMatch(x.ToString(), @"\d")).Count;
                            }
                        }
                    }
                    if (pivotValues[row1, col1].Value is bool)
                    {
                       // A boolean result of a MIN or MAX formula is replaced by the smallest or
                       // largest variable value.
                       pivotValues[row1, col1].Value = modExpression.ToUpper().Contains("MIN") ? dic.OrderBy(x => x.Value).ToList()[0].Value : modExpression.ToUpper().Contains("MAX") ? dic.OrderBy(x => x.Value).ToList()[dic.Count - 1].Value : pivotValues[row1, col1].Value;
                    }
                    // NaN, for example from 0/0, is stored as null so the cell shows as empty.
                    if (pivotValues[row1, col1].Value != null && pivotValues[row1, col1].Value.ToString() == "NaN")
                    {
                        pivotValues[row1, col1].Value = null;
                    }

                    if (pivotValues[row1, col1].Value != null && compInfo.Format != null && compInfo.Format.Length > 0 && !(pivotValues[row1, col1].Value is bool))
                    {
                        if (pivotValues[row1, col1].Value != null)
                        {
                            // Integer and string results are shown unformatted. Infinity is shown
                            // as a single space.
                            if (pivotValues[row1, col1].Value.GetType().ToString().Contains("Int") || pivotValues[row1, col1].Value.GetType() == typeof(string))
                                pivotValues[row1, col1].FormattedText = pivotValues[row1, col1].Value.ToString();
                            else
                                pivotValues[row1, col1].FormattedText = pivotValues[row1, col1].Value.ToString() != "Infinity" ? (double.TryParse(pivotValues[row1, col1].Value.ToString(),out double result) ? ((double)pivotValues[row1, col1].Value).ToString(compInfo.Format, CultureInfo.CurrentUICulture): null) : " ";
                        }
                        // Parentheses are stripped, so a format that puts negative numbers in
                        // parentheses shows them without them.
                        pivotValues[row1, col1].FormattedText = pivotValues[row1, col1].FormattedText.Replace("(", "").Replace(")", "");
                    }
                    else if ((pivotValues[row1, col1].Value != null && splitdata != null && splitdata.Count() > 1) && pivotValues[row1, col1].Value is bool)
                    {
                        int index = splitdata.ToList().FindIndex(x => x.ToString() == compInfo.Expression.Expression);
                        // For a boolean IF result, the text is taken from the piece after the
                        // condition when true and the one after that when false. When a piece
                        // names a variable, its value is shown instead.
                        pivotValues[row1, col1].FormattedText = pivotValues[row1, col1].Value.ToString() == "True" ? (splitdata[index].Contains(splitdata[index + 1]) ? dic[splitdata[index + 1]].ToString() : splitdata[index + 1]) : (dic.ContainsKey(splitdata[index + 2]) ? dic[splitdata[index + 2]].ToString() : splitdata[index + 2]);
                    }
                    else if (pivotValues[row1, col1].Value != null)
                    {
                        // Other numeric results are rounded to 9 decimals before display, for
                        // example 0.1 + 0.2 shows as 0.3.
                        pivotValues[row1, col1].FormattedText = (pivotValues[row1, col1].Value is bool) ? pivotValues[row1, col1].Value.ToString() : (Math.Round((double)pivotValues[row1, col1].Value, 9)).ToString(CultureInfo.CurrentUICulture);
                    }
                }
                dic = null;
                functions = null;

            }
        }
    }
    #endregion
}
