/*
 * Holds the sheet-level state of a workbook and the structural edits of a worksheet. The base
 * class keeps name, position, visibility, protection and shapes. The worksheet part owns its
 * per-sheet collections, builds outline groups, inserts and deletes rows and columns, and runs
 * find and replace. Insert and delete first move the cell storage and column records, then call
 * ShiftEverything. ShiftEverything runs one shift delegate over formulas on every sheet, names,
 * merges, hyperlinks, comments, rules and validations. A rename takes a similar path: the Name
 * setter calls OnRenamed, which rewrites sheet prefixes in every formula. Both paths end in
 * OnFormulasRewritten, which throws away cached calculation engines and starts them again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Syncfusion.XlsIO.FormulaUtil;
using Syncfusion.XlsIO.Implementation.CellStructures;
using Syncfusion.XlsIO.Implementation.Collections;
using Syncfusion.XlsIO.Implementation.ScenarioManager;
using Syncfusion.XlsIO.Implementation.Shapes;
using Syncfusion.XlsIO.Implementation.Tables;
using Syncfusion.XlsIO.Interfaces;
using Syncfusion.XlsIO.Parser.Biff_Records;

namespace Syncfusion.XlsIO.Implementation
{
    /// <summary>
    /// What every sheet of a workbook has: its name, place, visibility, protection and shapes.
    /// </summary>
    public abstract class WorksheetBaseImpl : ITabSheet
    {
        /// <summary>
        /// Set once in the constructor; Application, Parent, Workbook and the sheet operations all
        /// go through it.
        /// </summary>
        private readonly WorkbookImpl m_book;

        private string m_name;

        /// <summary>
        /// Stored as given by Protect and compared with ordinal equality by Unprotect. Null or
        /// empty means Unprotect accepts any password.
        /// </summary>
        private string m_password;

        /// <summary>
        /// Created in the constructor, so it is not null after construction. InnerShapesBase,
        /// InnerShapes and Shapes all return this same instance under different types.
        /// </summary>
        internal ShapesCollection m_shapes;

        internal WorksheetBaseImpl(WorkbookImpl book, string name)
        {
            m_book = book;
            m_name = name;
            m_shapes = new ShapesCollection(this);
        }

        public IApplication Application
        {
            get { return m_book.Application; }
        }

        public object Parent
        {
            get { return m_book.Worksheets; }
        }

        public WorkbookImpl ParentWorkbook
        {
            get { return m_book; }
        }

        public IWorkbook Workbook
        {
            get { return m_book; }
        }

        public string Name
        {
            get { return m_name; }
            set
            {
                // Null and empty names are refused before any lookup, so a rename never clears a
                // sheet's name.
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentException("A sheet needs a name.", "value");
                // The comparison is ordinal; an identical name returns before OnRenamed, so no
                // formulas are rewritten.
                if (value == m_name)
                    return;
                // Another sheet already found under the new name blocks the rename. Finding this
                // sheet itself does not block it.
                IWorksheet other = m_book.Worksheets[value];
                if (other != null && other != this)
                    throw new ArgumentException("A sheet with the name " + value + " already exists.", "value");
                // The field changes before OnRenamed runs, so Name already gives the new name
                // there, while oldName lets the override find the old references.
                string oldName = m_name;
                m_name = value;
                OnRenamed(oldName);
            }
        }

        /// <summary>
        /// Hook called after a rename; the base class does nothing, and WorksheetImpl overrides it
        /// to rewrite formulas.
        /// </summary>
        internal virtual void OnRenamed(string oldName)
        {
        }

        /// <summary>
        /// Activate, Remove, Move and TabIndex all act through this value, so it has to match the
        /// sheet's position in the workbook's collection.
        /// </summary>
        public int Index { get; internal set; }

        /// <summary>
        /// The position of the sheet among the sheet tabs (every tab of this model is a
        /// worksheet, so it is its index).
        /// </summary>
        public int TabIndex
        {
            get { return Index; }
        }

        public WorksheetVisibility Visibility { get; set; }

        public ExcelKnownColors TabColor { get; set; }

        public bool IsPasswordProtected { get; private set; }

        public ExcelSheetProtection Protection { get; private set; }

        /// <summary>
        /// The shapes of the sheet (pictures, text boxes, check boxes, charts).
        /// </summary>
        public ShapeCollectionBase InnerShapesBase
        {
            get { return m_shapes; }
        }

        public ShapesCollection InnerShapes
        {
            get { return m_shapes; }
        }

        public IShapes Shapes
        {
            get { return m_shapes; }
        }

        public void Activate()
        {
            // Select does exactly this too, so both only change the workbook's active index.
            m_book.ActiveSheetIndex = Index;
        }

        public void Select()
        {
            Activate();
        }

        public void Remove()
        {
            // The sheet is removed by its current Index, not by reference.
            m_book.Worksheets.Remove(Index);
        }

        public void Move(int iNewIndex)
        {
            ((WorksheetsCollection)m_book.Worksheets).Move(Index, iNewIndex);
        }

        public void Protect(string password)
        {
            // The options name what users may still do, so the default still lets them select
            // locked and unlocked cells.
            Protect(password, ExcelSheetProtection.LockedCells | ExcelSheetProtection.UnLockedCells);
        }

        /// <summary>
        /// Protects the sheet; the options name what a user may still do.
        /// </summary>
        public void Protect(string password, ExcelSheetProtection options)
        {
            // A new Protect overwrites any earlier password and options without checking the old
            // password.
            IsPasswordProtected = true;
            m_password = password;
            Protection = options;
        }

        public void Unprotect(string password)
        {
            // With no stored password, any argument, null included, unprotects. Otherwise the
            // argument must match exactly, case included, or nothing is changed.
            if (!string.IsNullOrEmpty(m_password) && m_password != password)
                throw new ArgumentException("The password is wrong.");
            IsPasswordProtected = false;
            m_password = null;
            Protection = ExcelSheetProtection.None;
        }

        internal string Password
        {
            get { return m_password; }
        }
    }

    public partial class WorksheetImpl
    {
        private WorkbookNamesCollection m_names;
        private CommentsCollection m_comments;
        private HyperLinksCollection m_hyperlinks;
        private ListObjectCollection m_listObjects;
        private AutoFiltersCollection m_autoFilters;
        private WorksheetConditionalFormats m_conditionalFormats;
        private DataValidationCollection m_dataValidations;
        private SparklineGroups m_sparklineGroups;
        private PageSetupImpl m_pageSetup;
        private Scenarios m_scenarios;
        /// <summary>
        /// One list reused by OutlineWrappers. Each read clears and refills it, so a list returned
        /// earlier changes on the next read.
        /// </summary>
        private readonly List<IOutlineWrapper> m_outlineWrappers = new List<IOutlineWrapper>();

        /// <summary>
        /// The collection properties below return these fields directly, so this has to run before
        /// any of them is read, or they give null. Scenarios are not created here; that property
        /// creates them on demand.
        /// </summary>
        private void InitializeObjects()
        {
            m_names = new WorkbookNamesCollection(ParentWorkbook, this);
            m_comments = new CommentsCollection(this);
            m_hyperlinks = new HyperLinksCollection(this);
            m_listObjects = new ListObjectCollection(this);
            m_autoFilters = new AutoFiltersCollection(this);
            m_conditionalFormats = new WorksheetConditionalFormats(this);
            m_dataValidations = new DataValidationCollection(this);
            m_sparklineGroups = new SparklineGroups(this);
            m_pageSetup = new PageSetupImpl(this);
        }

        public INames Names
        {
            get { return m_names; }
        }

        public IComments Comments
        {
            get { return m_comments; }
        }

        public IHyperLinks HyperLinks
        {
            get { return m_hyperlinks; }
        }

        internal HyperLinksCollection InnerHyperLinks
        {
            get { return m_hyperlinks; }
        }

        public IListObjects ListObjects
        {
            get { return m_listObjects; }
        }

        public IAutoFilters AutoFilters
        {
            get { return m_autoFilters; }
        }

        /// <summary>
        /// The conditional format blocks of the sheet, one for each range with rules.
        /// </summary>
        public WorksheetConditionalFormats ConditionalFormats
        {
            get { return m_conditionalFormats; }
        }

        internal DataValidationCollection DataValidations
        {
            get { return m_dataValidations; }
        }

        public IPictures Pictures
        {
            get { return m_shapes.Pictures; }
        }

        public ITextBoxes TextBoxes
        {
            get { return m_shapes.TextBoxes; }
        }

        public ICheckBoxes CheckBoxes
        {
            get { return m_shapes.CheckBoxes; }
        }

        public IChartShapes Charts
        {
            get { return m_shapes.Charts; }
        }

        public ISparklineGroups SparklineGroups
        {
            get { return m_sparklineGroups; }
        }

        public IPageSetup PageSetup
        {
            get { return m_pageSetup; }
        }

        public IScenarios Scenarios
        {
            get
            {
                // Created on first read and kept, so a sheet whose scenarios are never used never
                // builds the collection.
                if (m_scenarios == null)
                    m_scenarios = new Scenarios(this, Application);
                return m_scenarios;
            }
        }

        public int FirstVisibleRow { get; set; }

        public int FirstVisibleColumn { get; set; }

        /// <summary>
        /// The number of frozen rows.
        /// </summary>
        public int HorizontalSplit { get; set; }

        /// <summary>
        /// The number of frozen columns.
        /// </summary>
        public int VerticalSplit { get; set; }

        public bool IsFreezePanes
        {
            // Either split count above zero counts as frozen; RemovePanes sets both to 0, which
            // makes this false.
            get { return HorizontalSplit > 0 || VerticalSplit > 0; }
        }

        public bool IsGridLinesVisible { get; set; }

        public bool IsRowColumnHeadersVisible { get; set; }

        public int Zoom { get; set; }

        public void RemovePanes()
        {
            HorizontalSplit = 0;
            VerticalSplit = 0;
        }

        public void AutofitRow(int rowIndex)
        {
            // The range covers the whole row, from column 1 to MaxColumnCount, so every cell in it
            // is taken into account.
            new RangeImpl(this, rowIndex, 1, rowIndex, MaxColumnCount).AutofitRows();
        }

        internal void FreezePanes(int row, int column)
        {
            // Takes the first unfrozen cell, one-based. Row 3, column 2 freezes 2 rows and 1
            // column; row 1, column 1 gives 0 and 0, which is no freeze.
            HorizontalSplit = row - 1;
            VerticalSplit = column - 1;
        }

        internal override void OnRenamed(string oldName)
        {
            // Every sheet is rewritten, since formulas anywhere may name this sheet. The engines
            // are reset once, after all sheets are done.
            foreach (WorksheetImpl sheet in ParentWorkbook.InnerWorksheets)
                sheet.RewriteFormulas(f => RenameSheetInFormula(f, oldName, Name));
            OnFormulasRewritten();
        }

        /// <summary>
        /// After a rename, a move or a shift rewrote the workbook's formulas. The engines keep the
        /// formulas they parsed from the old text and know the sheets by the names they were registered
        /// under (GetFormulaValue asks for its cell by the sheet's name): sheet calculations start again.
        /// </summary>
        internal void OnFormulasRewritten()
        {
            // Order: mark the workbook changed, drop the workbook's engines, then restart sheet
            // calculations only when this sheet has an engine (m_calcEngine set).
            ParentWorkbook.OnCellChanged();
            ParentWorkbook.DropInternalEngines();
            if (m_calcEngine != null)
                RestartSheetCalculations();
        }

        /// <summary>
        /// Starts sheet calculations again on the sheets the workbook holds now.
        /// </summary>
        internal void RestartSheetCalculations()
        {
            // Every sheet is disabled before this sheet enables again, so nothing stays registered
            // under an old sheet name or an old formula.
            foreach (WorksheetImpl sheet in ParentWorkbook.InnerWorksheets)
                sheet.DisableSheetCalculations();
            EnableSheetCalculations();
        }

        private static string RenameSheetInFormula(string formula, string oldName, string newName)
        {
            // The prefix to write comes from FormulaReferences.SheetPrefix, so the new name gets
            // whatever quoting that method applies.
            string newPrefix = FormulaReferences.SheetPrefix(newName);
            // First pass, quoted form, case-sensitive. Single quotes inside the old name are
            // doubled to match formula syntax, so a name O'Hara is found as 'O''Hara'!.
            formula = formula.Replace("'" + oldName.Replace("'", "''") + "'!", newPrefix);
            // Second pass, unquoted form, case-insensitive. It only matches where the old name is
            // not preceded by a word character, dot or quote. Renaming Sheet1 to prefix P turns
            // "=sheet1!A1+XSheet1!B1" into "=PA1+XSheet1!B1".
            return System.Text.RegularExpressions.Regex.Replace(formula, @"(?<![\w.'])" + System.Text.RegularExpressions.Regex.Escape(oldName) + "!", newPrefix, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        internal void RewriteFormulas(Func<string, string> rewrite)
        {
            // Only cells with a formula are touched. The stored text has no leading "=", which is
            // why Find adds one before matching.
            foreach (KeyValuePair<long, CellData> pair in m_cells.EnumerateCells())
                if (pair.Value.Formula != null)
                    pair.Value.Formula = rewrite(pair.Value.Formula);
        }

        #region Outline

        /// <summary>
        /// The row and column groups of the sheet, by outline level.
        /// </summary>
        public List<IOutlineWrapper> OutlineWrappers
        {
            get
            {
                m_outlineWrappers.Clear();
                int rowLevels = RowsOutlineLevel;
                // One pass per level from 1 up to the deepest, so a nested group shows up once for
                // each level it reaches. Rows 2-5 at level 1 with rows 3-4 at level 2 give 2-5 at
                // level 1, then 2-5 and 3-4... more exactly, level 1 yields 2-5 and level 2 yields
                // 3-4.
                for (int level = 1; level <= rowLevels; level++)
                    AddWrappers(level, ExcelGroupBy.ByRows, m_cells.Table.Rows.GetCount(), i => GetRow(i) != null ? GetRow(i).OutlineLevel : 0, i => GetRow(i) != null && GetRow(i).IsCollapsed);
                int columnLevels = ColumnsOutlineLevel;
                for (int level = 1; level <= columnLevels; level++)
                    AddWrappers(level, ExcelGroupBy.ByColumns, MaxColumnCount, i => m_columns[i] != null ? m_columns[i].OutlineLevel : 0, i => m_columns[i] != null && m_columns[i].IsCollapsed);
                return m_outlineWrappers;
            }
        }

        /// <summary>
        /// Finds each maximal run of indexes whose level is at least the given level and records it
        /// as one group.
        /// </summary>
        private void AddWrappers(int level, ExcelGroupBy groupBy, int count, Func<int, int> levelOf, Func<int, bool> collapsedAt)
        {
            int start = -1;
            // Runs to count + 1, which never counts as in a group, so a run that reaches the last
            // index is still closed and added.
            for (int i = 1; i <= count + 1; i++)
            {
                // The test is "at least" the level, so deeper nested indexes also extend the run
                // at this level.
                bool inGroup = i <= count && levelOf(i) >= level;
                if (inGroup && start < 0)
                    start = i;
                else if (!inGroup && start >= 0)
                {
                    OutlineWrapper wrapper = new OutlineWrapper();
                    wrapper.FirstIndex = start;
                    wrapper.LastIndex = i - 1;
                    wrapper.OutlineLevel = (ushort)level;
                    wrapper.GroupBy = groupBy;
                    // The group counts as collapsed when the index just after it is marked
                    // collapsed, or the index just before it is (when there is one). Index 1 has
                    // no neighbour before it.
                    wrapper.IsCollapsed = collapsedAt(i) || (start > 1 && collapsedAt(start - 1));
                    // The range covers the full width for row groups and the full height for
                    // column groups.
                    wrapper.OutlineRange = groupBy == ExcelGroupBy.ByRows ? new RangeImpl(this, start, 1, i - 1, MaxColumnCount) : new RangeImpl(this, 1, start, MaxRowCount, i - 1);
                    m_outlineWrappers.Add(wrapper);
                    start = -1;
                }
            }
        }

        public int RowsOutlineLevel
        {
            get
            {
                int level = 0;
                // Highest level across the stored row records; 0 when no row is grouped, which
                // makes OutlineWrappers add no row groups.
                for (int i = 0; i < m_cells.Table.Rows.GetCount(); i++)
                    if (m_cells.Table.Rows[i] != null)
                        level = Math.Max(level, m_cells.Table.Rows[i].OutlineLevel);
                return level;
            }
        }

        public int ColumnsOutlineLevel
        {
            get
            {
                int level = 0;
                // Empty slots are skipped; the insert and delete code keep this array indexed by
                // one-based column, with slot 0 unused.
                foreach (ColumnInfoRecord info in m_columns)
                    if (info != null)
                        level = Math.Max(level, info.OutlineLevel);
                return level;
            }
        }

        #endregion

        #region Insert and delete

        public void InsertRow(int iRowIndex)
        {
            InsertRow(iRowIndex, 1, ExcelInsertOptions.FormatDefault);
        }

        public void InsertRow(int iRowIndex, int iRowCount)
        {
            InsertRow(iRowIndex, iRowCount, ExcelInsertOptions.FormatDefault);
        }

        /// <summary>
        /// Inserts empty rows before a row; the rows below move down and formulas that refer to
        /// them follow. FormatAsBefore and FormatAsAfter copy the format of the row above or below.
        /// </summary>
        public void InsertRow(int iRowIndex, int iRowCount, ExcelInsertOptions insertOptions)
        {
            // Row numbers are one-based; the count is only checked to be positive.
            if (iRowIndex < 1 || iRowIndex > MaxRowCount)
                throw new ArgumentOutOfRangeException("iRowIndex");
            if (iRowCount < 1)
                throw new ArgumentOutOfRangeException("iRowCount");
            // The storage works with zero-based positions, so row 5 is position 4.
            m_cells.Table.Rows.Insert(iRowIndex - 1, iRowCount);
            // FormatAsBefore takes the row above; for row 1 that is 0, so nothing is copied.
            // FormatAsAfter takes the row that was at iRowIndex and now sits below the new rows.
            // Inserting 2 rows at 5 copies from row 7, which was row 5. Any other option gives 0,
            // so nothing is copied.
            int formatRow = insertOptions == ExcelInsertOptions.FormatAsBefore ? iRowIndex - 1 : insertOptions == ExcelInsertOptions.FormatAsAfter ? iRowIndex + iRowCount : 0;
            RowStorage source = formatRow > 0 ? GetRow(formatRow) : null;
            if (source != null)
            {
                for (int i = 0; i < iRowCount; i++)
                {
                    // Only the height and each cell's style index are copied, not values. New rows
                    // get empty, formatted cells in the columns where the source row had cells.
                    RowStorage row = GetOrCreateRow(iRowIndex + i);
                    row.Height = source.Height;
                    row.HasRowHeight = source.HasRowHeight;
                    foreach (KeyValuePair<int, CellData> cell in source.Cells)
                        GetOrCreateCell(iRowIndex + i, cell.Key).XFIndex = cell.Value.XFIndex;
                }
            }
            // References are shifted after the storage moved, so they end up pointing to where the
            // cells are now.
            ShiftEverything(true, iRowIndex, iRowCount);
        }

        public void InsertColumn(int iColumnIndex)
        {
            InsertColumn(iColumnIndex, 1, ExcelInsertOptions.FormatDefault);
        }

        public void InsertColumn(int iColumnIndex, int iColumnCount)
        {
            InsertColumn(iColumnIndex, iColumnCount, ExcelInsertOptions.FormatDefault);
        }

        public void InsertColumn(int iColumnIndex, int iColumnCount, ExcelInsertOptions insertOptions)
        {
            if (iColumnIndex < 1 || iColumnIndex > MaxColumnCount)
                throw new ArgumentOutOfRangeException("iColumnIndex");
            if (iColumnCount < 1)
                throw new ArgumentOutOfRangeException("iColumnCount");
            // Each row's cells are moved into a new sorted dictionary. Cells at or right of the
            // insert point move right by the count; inserting 2 at column 3 sends 3 to 5 and 4 to
            // 6.
            for (int i = 0; i < m_cells.Table.Rows.GetCount(); i++)
            {
                RowStorage row = m_cells.Table.Rows[i];
                if (row == null)
                    continue;
                SortedDictionary<int, CellData> moved = new SortedDictionary<int, CellData>();
                foreach (KeyValuePair<int, CellData> cell in row.Cells)
                {
                    int column = cell.Key >= iColumnIndex ? cell.Key + iColumnCount : cell.Key;
                    // Cells pushed past MaxColumnCount are dropped.
                    if (column <= MaxColumnCount)
                        moved[column] = cell.Value;
                }
                row.Cells = moved;
                // Same choice as for rows. FormatAsAfter reads iColumnIndex + iColumnCount after
                // the move, which is the old column at the insert point. Only rows that have a
                // cell in that column get formatted new cells.
                int formatColumn = insertOptions == ExcelInsertOptions.FormatAsBefore ? iColumnIndex - 1 : insertOptions == ExcelInsertOptions.FormatAsAfter ? iColumnIndex + iColumnCount : 0;
                CellData source;
                if (formatColumn > 0 && row.Cells.TryGetValue(formatColumn, out source))
                    for (int c = 0; c < iColumnCount; c++)
                        GetOrCreateCell(i + 1, iColumnIndex + c).XFIndex = source.XFIndex;
            }
            // Column records are rebuilt into a new array indexed by one-based column. Each moved
            // record is set to cover only its new column, stored zero-based in FirstColumn and
            // LastColumn. Records pushed past the end are dropped.
            ColumnInfoRecord[] columns = new ColumnInfoRecord[MaxColumnCount + 1];
            for (int c = 1; c <= MaxColumnCount; c++)
            {
                ColumnInfoRecord info = m_columns[c];
                if (info == null)
                    continue;
                int column = c >= iColumnIndex ? c + iColumnCount : c;
                if (column <= MaxColumnCount)
                {
                    info.FirstColumn = info.LastColumn = (ushort)(column - 1);
                    columns[column] = info;
                }
            }
            m_columns = columns;
            ShiftEverything(false, iColumnIndex, iColumnCount);
        }

        public void DeleteRow(int index)
        {
            DeleteRow(index, 1);
        }

        /// <summary>
        /// Deletes rows; the rows below move up, and references to deleted cells become #REF!.
        /// </summary>
        public void DeleteRow(int index, int count)
        {
            if (index < 1 || index > MaxRowCount)
                throw new ArgumentOutOfRangeException("index");
            if (count < 1)
                throw new ArgumentOutOfRangeException("count");
            // Storage removal is zero-based; the negative count tells ShiftEverything that rows
            // were deleted.
            m_cells.Table.Rows.Remove(index - 1, count);
            ShiftEverything(true, index, -count);
        }

        public void DeleteColumn(int index)
        {
            DeleteColumn(index, 1);
        }

        public void DeleteColumn(int index, int count)
        {
            if (index < 1 || index > MaxColumnCount)
                throw new ArgumentOutOfRangeException("index");
            if (count < 1)
                throw new ArgumentOutOfRangeException("count");
            for (int i = 0; i < m_cells.Table.Rows.GetCount(); i++)
            {
                RowStorage row = m_cells.Table.Rows[i];
                if (row == null)
                    continue;
                SortedDictionary<int, CellData> moved = new SortedDictionary<int, CellData>();
                foreach (KeyValuePair<int, CellData> cell in row.Cells)
                {
                    // Cells in the deleted columns are dropped, and cells after them move left.
                    // Deleting 2 at column 3 drops 3 and 4 and sends 5 to 3.
                    if (cell.Key >= index && cell.Key < index + count)
                        continue;
                    moved[cell.Key >= index + count ? cell.Key - count : cell.Key] = cell.Value;
                }
                row.Cells = moved;
            }
            ColumnInfoRecord[] columns = new ColumnInfoRecord[MaxColumnCount + 1];
            for (int c = 1; c <= MaxColumnCount; c++)
            {
                ColumnInfoRecord info = m_columns[c];
                // Records of deleted columns are dropped; the rest are moved left and narrowed to
                // their single column, as in InsertColumn.
                if (info == null || (c >= index && c < index + count))
                    continue;
                int column = c >= index + count ? c - count : c;
                info.FirstColumn = info.LastColumn = (ushort)(column - 1);
                columns[column] = info;
            }
            m_columns = columns;
            ShiftEverything(false, index, -count);
        }

        /// <summary>
        /// Moves what refers to rows or columns after an insert (count above 0) or a delete:
        /// formulas of every sheet, merges, names, hyperlinks, comments, rules and validations.
        /// </summary>
        private void ShiftEverything(bool rows, int index, int count)
        {
            // Maps one row or column index to its new value. A true result means the index just
            // moved or stayed; false means it sat on a deleted line and was clamped. When 2 rows
            // are inserted at 5, 7 becomes 9 and 4 stays. When rows 5-6 are deleted, 8 becomes 6
            // and 4 stays. A range start of 5 or 6 becomes 5, and a range end becomes 4, each with
            // false.
            FormulaReferences.ShiftIndex shift = delegate (ref int i, bool isEnd)
            {
                if (count > 0)
                {
                    if (i >= index)
                        i += count;
                    return true;
                }
                int deleted = -count;
                if (i >= index + deleted)
                {
                    i -= deleted;
                    return true;
                }
                if (i >= index)
                {
                    // A deleted edge: the start of a range moves to the first row after the
                    // deletion, its end to the last row before it.
                    i = isEnd ? index - 1 : index;
                    return false;
                }
                return true;
            };
            foreach (WorksheetImpl sheet in ParentWorkbook.InnerWorksheets)
                sheet.RewriteFormulas(f => FormulaReferences.Shift(f, sheet.Name, Name, rows, shift));
            foreach (WorksheetImpl sheet in ParentWorkbook.InnerWorksheets)
                foreach (IName name in sheet.Names)
                    ShiftName(name, sheet.Name, rows, shift);
            // Workbook names are read with the active sheet's name as context, or this sheet's
            // name when none is active.
            foreach (IName name in ParentWorkbook.Names)
                ShiftName(name, ActiveSheetName, rows, shift);
            // Walked backwards so RemoveAt does not skip the next merge. The true/false results
            // are not used; the clamped edges are enough.
            for (int i = m_merges.Count - 1; i >= 0; i--)
            {
                MergedRegion merge = m_merges[i];
                int first = rows ? merge.FirstRow : merge.FirstColumn, last = rows ? merge.LastRow : merge.LastColumn;
                bool okFirst = shift(ref first, false), okLast = shift(ref last, true);
                // A merge is removed when all of its lines were deleted, as when merged rows 5-6
                // are deleted and become 5..4. It is also removed when it shrinks to one line
                // while being one wide the other way, which leaves a single cell.
                if (first > last || (first == last && (rows ? merge.FirstColumn == merge.LastColumn : merge.FirstRow == merge.LastRow)))
                {
                    m_merges.RemoveAt(i);
                    continue;
                }
                if (rows) { merge.FirstRow = first; merge.LastRow = last; }
                else { merge.FirstColumn = first; merge.LastColumn = last; }
            }
            // These collections move their own references with the same delegate, so their results
            // stay in step with the formulas.
            m_hyperlinks.Shift(rows, shift);
            m_comments.Shift(rows, shift);
            m_conditionalFormats.Shift(rows, shift);
            m_dataValidations.Shift(rows, shift);
            // Only row deletes change the frozen rows. With 5 frozen rows, deleting 2 at row 3
            // leaves max(2, 3) = 3. Deleting 4 at row 4 leaves max(3, 1) = 3. Inserts and column
            // changes leave the splits as they were.
            if (rows && HorizontalSplit >= index && count < 0)
                HorizontalSplit = Math.Max(index - 1, HorizontalSplit + count);
            // Engine reset runs once, after every collection has been shifted.
            OnFormulasRewritten();
        }

        private string ActiveSheetName
        {
            get { return ParentWorkbook.ActiveSheet != null ? ParentWorkbook.ActiveSheet.Name : Name; }
        }

        private void ShiftName(IName name, string sheetName, bool rows, FormulaReferences.ShiftIndex shift)
        {
            // Names with no value are left as they are.
            if (!string.IsNullOrEmpty(name.Value))
                name.Value = FormulaReferences.Shift(name.Value, sheetName, Name, rows, shift);
        }

        #endregion

        #region Find and replace

        public IRange[] FindAll(string findValue, ExcelFindType flags)
        {
            return FindAll(findValue, flags, ExcelFindOptions.None);
        }

        public IRange[] FindAll(string findValue, ExcelFindType flags, ExcelFindOptions findOptions)
        {
            return Find(UsedRange, findValue, flags, findOptions, false);
        }

        /// <summary>
        /// The cells of a range whose formula or shown value holds the text; null when none does.
        /// </summary>
        public IRange[] Find(IRange range, string findValue, ExcelFindType flags, ExcelFindOptions findOptions, bool bIsFindFirst)
        {
            // A null text returns null without scanning. An empty text is found by IndexOf at
            // position 0, so it matches every non-blank cell unless MatchEntireCellContent is set.
            if (findValue == null)
                return null;
            List<IRange> found = new List<IRange>();
            foreach (KeyValuePair<long, CellData> pair in m_cells.EnumerateCells())
            {
                // The key holds the row in its high 32 bits and the column in its low 32 bits. Row
                // 3, column 2 is (3 << 32) | 2.
                int row = (int)(pair.Key >> 32), column = (int)(pair.Key & 0xFFFFFFFF);
                // Every stored cell is visited and filtered here, so the cost follows the number
                // of cells, not the size of the range.
                if (row < range.Row || row > range.LastRow || column < range.Column || column > range.LastColumn)
                    continue;
                CellData cell = pair.Value;
                if (cell.IsBlank)
                    continue;
                bool match = false;
                // Formulas are matched with a leading "=", so searching for "=SUM" finds formula
                // cells.
                if (cell.Formula != null && (flags & ExcelFindType.Formula) != 0)
                    match = Matches("=" + cell.Formula, findValue, findOptions);
                // The shown text is tried when any value flag is set, or when only Formula is set
                // and the cell holds a constant. A formula search therefore also finds plain
                // values by their shown text.
                if (!match && ((flags & (ExcelFindType.Values | ExcelFindType.Text | ExcelFindType.Number | ExcelFindType.FormulaValue | ExcelFindType.FormulaStringValue)) != 0 || (cell.Formula == null && (flags & ExcelFindType.Formula) != 0)))
                    match = Matches(new RangeImpl(this, row, column).DisplayText, findValue, findOptions);
                if (match)
                {
                    found.Add(new RangeImpl(this, row, column));
                    // With bIsFindFirst the search stops at the first hit in the order
                    // EnumerateCells gives, which is the single entry returned.
                    if (bIsFindFirst)
                        break;
                }
            }
            // Null rather than an empty array when nothing matches; Replace relies on this.
            return found.Count > 0 ? found.ToArray() : null;
        }

        private static bool Matches(string text, string findValue, ExcelFindOptions options)
        {
            if (text == null)
                return false;
            // Comparison is culture-aware; without MatchCase it ignores case.
            StringComparison comparison = (options & ExcelFindOptions.MatchCase) != 0 ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
            if ((options & ExcelFindOptions.MatchEntireCellContent) != 0)
                return string.Equals(text, findValue, comparison);
            return text.IndexOf(findValue, comparison) >= 0;
        }

        public void Replace(string oldValue, string newValue)
        {
            Replace(oldValue, newValue, ExcelFindOptions.None);
        }

        /// <summary>
        /// Replaces a text in the string values and formulas of the cells.
        /// </summary>
        public void Replace(string oldValue, string newValue, ExcelFindOptions findOptions)
        {
            // Each cell Find returns gets RangeImpl.Replace with the same options. A null oldValue
            // makes Find return null, so nothing changes.
            IRange[] found = Find(UsedRange, oldValue, ExcelFindType.Formula | ExcelFindType.Values, findOptions, false);
            if (found == null)
                return;
            foreach (RangeImpl range in found)
                range.Replace(oldValue, newValue, findOptions);
        }

        #endregion
    }

    /// <summary>
    /// A group of rows or columns.
    /// </summary>
    public class OutlineWrapper : IOutlineWrapper
    {
        /// <summary>
        /// One-based and inclusive, as AddWrappers fills them in.
        /// </summary>
        public int FirstIndex { get; set; }

        public int LastIndex { get; set; }

        public ushort OutlineLevel { get; set; }

        public ExcelGroupBy GroupBy { get; set; }

        public bool IsCollapsed { get; set; }

        public IRange OutlineRange { get; set; }
    }

    /// <summary>
    /// Row records of a worksheet for callers that work on them directly.
    /// </summary>
    public static class WorksheetHelper
    {
        /// <summary>
        /// Gets the record of a row (zero-based), creating it when bCreate is set.
        /// </summary>
        public static RowStorage GetOrCreateRow(IInternalWorksheet sheet, int rowIndex, bool bCreate)
        {
            // The cast throws InvalidCastException for a sheet that is not a WorksheetImpl.
            WorksheetImpl worksheet = (WorksheetImpl)sheet;
            // rowIndex is zero-based here; adding 1 gives the one-based row that GetRow and
            // GetOrCreateRow take.
            return bCreate ? worksheet.GetOrCreateRow(rowIndex + 1) : worksheet.GetRow(rowIndex + 1);
        }
    }
}

namespace Syncfusion.XlsIO.Interfaces
{
    /// <summary>
    /// A worksheet as the implementation sees it: with its row records.
    /// </summary>
    public interface IInternalWorksheet : IWorksheet
    {
        Syncfusion.XlsIO.Implementation.Collections.CellRecordCollection CellRecords { get; }
    }

    /// <summary>
    /// Gets the shape collection of a sheet.
    /// </summary>
    public interface IShapeGetter
    {
        Syncfusion.XlsIO.Implementation.Collections.ShapeCollectionBase GetShapes(Syncfusion.XlsIO.Implementation.WorksheetBaseImpl sheet);
    }
}
