/*
 * Keeps a worksheet's cells, merged areas and row and column sizes in memory, and computes its
 * formulas through a calculation engine that reads cells back through the ICalcData members.
 * Writes go through GetOrCreateCell and StoreValue or SetFormula, then OnValueChanged, which tells
 * the workbook a cell changed, drops the workbook's internal engines and raises ValueChanged.
 * Formula results are cached on each cell with the workbook's CalcStamp and reused while the stamp
 * matches. The m_isCalculating flag is shared by GetFormulaValue, SetValueRowCol and
 * OnValueChanged, so that values the engine writes back never count as user edits. The used-area
 * bounds are cached under a key built from the stamp and m_version.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Syncfusion.Calculate;
using Syncfusion.XlsIO.FormatParser;
using Syncfusion.XlsIO.Implementation.CellStructures;
using Syncfusion.XlsIO.Implementation.Collections;
using Syncfusion.XlsIO.Interfaces;
using Syncfusion.XlsIO.Parser.Biff_Records;

namespace Syncfusion.XlsIO.Implementation
{
    /// <summary>
    /// A worksheet held in memory. Its cells are kept row by row; formulas are computed by the
    /// calculation engine, which reads the cells through <see cref="ICalcData"/>.
    /// </summary>
    public partial class WorksheetImpl : WorksheetBaseImpl, IWorksheet, IInternalWorksheet, ISheetData
    {
        /// <summary>
        /// The kind of value of a cell; a formula cell is Formula combined with the kind of its
        /// computed value.
        /// </summary>
        [Flags]
        public enum TRangeValueType
        {
            Blank = 0,
            /// <summary>
            /// Each kind is its own bit, so a formula cell's type is Formula OR'ed with its
            /// result's kind; a formula yielding a number gives 8 | 4 = 12.
            /// </summary>
            Error = 1,
            Boolean = 2,
            Number = 4,
            Formula = 8,
            String = 16,
        }

        public const int MaxRowCount = 1048576;

        public const int MaxColumnCount = 16384;

        private readonly CellRecordCollection m_cells = new CellRecordCollection();

        /// <summary>
        /// Indexed by one-based column, so the array has one unused slot at 0; an entry stays null
        /// until the column is given a width, visibility or record.
        /// </summary>
        private ColumnInfoRecord[] m_columns = new ColumnInfoRecord[MaxColumnCount + 1];

        private readonly List<MergedRegion> m_merges = new List<MergedRegion>();

        /// <summary>
        /// The sheet's own engine, set only while sheet calculations are enabled; m_internalEngine
        /// is a lazily built engine used for formulas when this one is null.
        /// </summary>
        private CalcEngine m_calcEngine;

        private CalcEngine m_internalEngine;

        private MigrantRangeImpl m_migrantRange;

        private double m_standardWidth = 8.43;

        private double m_standardHeight = 15;

        /// <summary>
        /// True while a formula is being computed or the engine is writing a value back; it
        /// suppresses OnValueChanged and nested computations.
        /// </summary>
        private bool m_isCalculating;

        public event ValueChangedEventHandler ValueChanged;

        internal WorksheetImpl(WorkbookImpl book, string name)
            : base(book, name)
        {
            Zoom = 100;
            IsGridLinesVisible = true;
            IsRowColumnHeadersVisible = true;
            // Derives the default row height from the workbook's standard font size and rounds it
            // to a quarter point; size 11 gives 11 * 15 / 11 = 15, times 4 = 60, rounded and
            // divided by 4 = 15.
            m_standardHeight = Math.Round(book.StandardFontSize * 15 / 11 * 4) / 4;
            InitializeObjects();
        }

        #region Cells

        /// <summary>
        /// The rows and cells of the sheet.
        /// </summary>
        public CellRecordCollection CellRecords
        {
            get { return m_cells; }
        }

        internal CellData GetCell(int row, int column)
        {
            return m_cells.GetCell(row, column);
        }

        /// <summary>
        /// Validates the one-based indexes, then returns the stored cell or a new one; m_version is
        /// bumped even when the cell already existed, which invalidates the cached used-area
        /// bounds.
        /// </summary>
        internal CellData GetOrCreateCell(int row, int column)
        {
            CheckIndexes(row, column);
            m_version++;
            CellData cell = m_cells.GetOrCreateCell(row, column);
            // A cell still on format 0 takes its column's format, when that column has a record
            // with a non-zero format index.
            if (cell.XFIndex == 0)
            {
                ColumnInfoRecord info = m_columns[column];
                if (info != null && info.ExtendedFormatIndex != 0)
                    cell.XFIndex = info.ExtendedFormatIndex;
            }
            return cell;
        }

        private static void CheckIndexes(int row, int column)
        {
            // Both indexes are one-based: rows run 1 to 1048576 and columns 1 to 16384; anything
            // outside throws ArgumentOutOfRangeException.
            if (row < 1 || row > MaxRowCount)
                throw new ArgumentOutOfRangeException("row");
            if (column < 1 || column > MaxColumnCount)
                throw new ArgumentOutOfRangeException("column");
        }

        /// <summary>
        /// The kind of value a cell holds; with bNeedFormulaSubType a formula cell also tells the
        /// kind of its computed value.
        /// </summary>
        public TRangeValueType GetCellType(int row, int column, bool bNeedFormulaSubType)
        {
            // A cell with no record reads as Blank; a formula cell reports plain Formula unless
            // the subtype is asked for, in which case the formula is computed or its cached value
            // used.
            CellData cell = GetCell(row, column);
            if (cell == null)
                return TRangeValueType.Blank;
            if (cell.Formula != null)
            {
                if (!bNeedFormulaSubType)
                    return TRangeValueType.Formula;
                return TRangeValueType.Formula | CellData.TypeOf(GetFormulaValue(cell, row, column));
            }
            return cell.Type;
        }

        /// <summary>
        /// Sets a value from its text: a formula when it starts with '=', else a number, a date,
        /// a boolean, an error or a string, as the text reads.
        /// </summary>
        public void SetValue(int iRow, int iColumn, string value)
        {
            SetValue(iRow, iColumn, value, true);
        }

        internal void SetValue(int row, int column, string value, bool detectDate)
        {
            // Null or empty text clears the cell's value rather than storing an empty string.
            if (string.IsNullOrEmpty(value))
            {
                SetBlank(row, column);
                return;
            }
            // A lone "=" is too short to be a formula and falls through to be stored as text.
            if (value.Length > 1 && value[0] == '=')
            {
                SetFormula(row, column, value);
                return;
            }
            CellData cell = GetOrCreateCell(row, column);
            double number;
            bool boolean;
            DateTime date;
            // Parsing uses the trimmed text, but the final text branch stores the untrimmed value.
            // The tests run in order: percent, number, boolean, error, date, then text.
            string text = value.Trim();
            // A trailing '%' divides by 100: "12.5%" stores 0.125, and a cell on the General
            // format gets "0.00%" because the text holds the culture's decimal separator; "50%"
            // gets "0%".
            if (text.EndsWith("%") && double.TryParse(text.Substring(0, text.Length - 1), NumberStyles.Any, CultureInfo.CurrentCulture, out number))
            {
                StoreValue(cell, row, column, number / 100);
                if (NumberFormatOf(cell) == "General")
                    ChangeCellFormat(cell, f => f.m_numberFormat = text.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) ? "0.00%" : "0%");
            }
            else if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out number))
                StoreValue(cell, row, column, number);
            else if (bool.TryParse(text, out boolean))
                StoreValue(cell, row, column, boolean);
            else if (CellError.IsError(text))
                StoreValue(cell, row, column, new CellError(text.ToUpperInvariant()));
            else if (detectDate && text.Length > 4 && DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
            {
                StoreValue(cell, row, column, date.ToOADate());
                if (!FormatParserImpl.IsDateFormat(NumberFormatOf(cell)))
                    ChangeCellFormat(cell, f => f.m_numberFormat = date.TimeOfDay == TimeSpan.Zero ? "m/d/yyyy" : (date.Date == DateTime.MinValue.Date ? "h:mm:ss" : "m/d/yyyy h:mm"));
            }
            else
                StoreValue(cell, row, column, value);
        }

        public void SetNumber(int row, int column, double value)
        {
            StoreValue(GetOrCreateCell(row, column), row, column, value);
        }

        public void SetBoolean(int row, int column, bool value)
        {
            StoreValue(GetOrCreateCell(row, column), row, column, value);
        }

        public void SetText(int row, int column, string value)
        {
            // Null text clears the cell instead of storing a string.
            if (value == null)
                SetBlank(row, column);
            else
                StoreValue(GetOrCreateCell(row, column), row, column, value);
        }

        public void SetError(int row, int column, string value)
        {
            StoreValue(GetOrCreateCell(row, column), row, column, new CellError(value));
        }

        public void SetBlank(int row, int column)
        {
            CellData cell = GetCell(row, column);
            // No cell or an already blank one is left alone, and no ValueChanged event is raised
            // for it.
            if (cell == null || cell.IsBlank)
                return;
            cell.ClearValue();
            OnValueChanged(row, column, string.Empty);
        }

        public void SetFormula(int row, int column, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                SetBlank(row, column);
                return;
            }
            CellData cell = GetOrCreateCell(row, column);
            cell.ClearValue();
            // The formula is stored without its leading '=': "=SUM(A1:A2)" is kept as
            // "SUM(A1:A2)", and the event reports it with the '=' put back.
            cell.Formula = value[0] == '=' ? value.Substring(1) : value;
            OnValueChanged(row, column, "=" + cell.Formula);
        }

        /// <summary>
        /// Stores the computed value of a formula cell, typed as its text reads.
        /// </summary>
        public void SetFormulaValue(int row, int column, string value)
        {
            CellData cell = GetCell(row, column);
            // Only formula cells take a computed value; calls on any other cell, or on a missing
            // one, are ignored.
            if (cell == null || cell.Formula == null)
                return;
            cell.FormulaValue = ParseComputed(value);
            // Stamping with the workbook's current CalcStamp makes GetFormulaValue return this
            // value instead of computing it again.
            cell.CalcStamp = ParentWorkbook.CalcStamp;
        }

        /// <summary>
        /// Stores a value computed outside the sheet: the cached value of a formula cell, an
        /// error, or a plain value.
        /// </summary>
        public void SetCalculatedValue(int row, int column, string value)
        {
            // A formula cell keeps its formula and only its cached result changes; text starting
            // with '#' becomes an error value; anything else is parsed by SetValue with date
            // detection on.
            if ((GetCellType(row, column, false) & TRangeValueType.Formula) != 0)
                SetFormulaValue(row, column, value);
            else if (!string.IsNullOrEmpty(value) && value[0] == '#')
                SetError(row, column, value);
            else
                SetValue(row, column, value);
        }

        private void StoreValue(CellData cell, int row, int column, object value)
        {
            // Clearing first removes any formula and cached result, so a plain value written over
            // a formula cell replaces the formula.
            cell.ClearValue();
            cell.Value = value;
            cell.Type = CellData.TypeOf(value);
            OnValueChanged(row, column, ValueText(value));
        }

        internal static object ParseComputed(string value)
        {
            // A null result reads as an empty string.
            if (value == null)
                return string.Empty;
            // The engine writes a text result in quotes; such a result stays text even when it
            // reads as a number.
            if (value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
                return value.Substring(1, value.Length - 2).Replace("\"\"", "\"");
            double number;
            // Invariant culture is tried before the current culture, so "1.5" parses as 1.5 even
            // where the comma is the decimal separator.
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ||
                double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
                return number;
            if (string.Equals(value, "TRUE", StringComparison.OrdinalIgnoreCase))
                return true;
            if (string.Equals(value, "FALSE", StringComparison.OrdinalIgnoreCase))
                return false;
            if (CellError.IsError(value))
                return new CellError(value.ToUpperInvariant());
            return value;
        }

        /// <summary>
        /// Gives the text reported with ValueChanged and used for formula-free cells: numbers in
        /// the current culture, booleans as TRUE or FALSE, and null as an empty string.
        /// </summary>
        internal static string ValueText(object value)
        {
            if (value == null)
                return string.Empty;
            if (value is double)
                return ((double)value).ToString(CultureInfo.CurrentCulture);
            if (value is bool)
                return (bool)value ? "TRUE" : "FALSE";
            return value.ToString();
        }

        /// <summary>
        /// The value of a cell read as the given kind (a DateTime for dates).
        /// </summary>
        public object GetValue(int row, int column, ExcelExportType type, bool preserveOLEDate, bool exportBoolAsNumber)
        {
            CellData cell = GetCell(row, column);
            // A missing cell gives null here; each branch below turns that null into an empty
            // string, except the Formula branch, which hands it to ValueText.
            object value = cell == null ? null : cell.Formula != null ? GetFormulaValue(cell, row, column) : cell.Value;
            switch (type)
            {
                case ExcelExportType.DateTime:
                    if (value is double)
                        return preserveOLEDate ? value : DateTime.FromOADate((double)value);
                    return value ?? string.Empty;
                case ExcelExportType.Number:
                    if (value is bool)
                        return exportBoolAsNumber ? ((bool)value ? 1.0 : 0.0) : value;
                    return value ?? string.Empty;
                case ExcelExportType.Bool:
                    // Booleans become 1.0 or 0.0 only when exportBoolAsNumber is set; other values
                    // pass through unchanged.
                    return value is bool && exportBoolAsNumber ? ((bool)value ? 1.0 : 0.0) : value ?? string.Empty;
                case ExcelExportType.Formula:
                    // Formula cells give their formula text with '=' put back; every other cell
                    // gives its value as text.
                    return cell != null && cell.Formula != null ? "=" + cell.Formula : ValueText(value);
                default:
                    return value ?? string.Empty;
            }
        }

        internal string NumberFormatOf(CellData cell)
        {
            // Reads the number format of the workbook format entry at the cell's format index.
            return ParentWorkbook.InnerExtFormats[cell.XFIndex].m_numberFormat;
        }

        internal void ChangeCellFormat(CellData cell, Action<ExtendedFormatImpl> change)
        {
            // The shared format entry is cloned, never edited in place, so other cells that use
            // the same index keep their format; the cell then takes the index that Add returns for
            // the changed copy.
            ExtendedFormatImpl format = ParentWorkbook.InnerExtFormats[cell.XFIndex].Clone();
            change(format);
            cell.XFIndex = ParentWorkbook.InnerExtFormats.Add(format);
        }

        /// <summary>
        /// The value of a formula: the one computed last while no cell changed since, else one
        /// computed now by the sheet's calculation engine.
        /// </summary>
        internal object GetFormulaValue(CellData cell, int row, int column)
        {
            // A cached result is reused when it carries the workbook's current stamp, or whenever
            // a computation is already running.
            if (cell.FormulaValue != null && (cell.CalcStamp == ParentWorkbook.CalcStamp || m_isCalculating))
                return cell.FormulaValue;
            if (m_isCalculating)
                return cell.FormulaValue ?? string.Empty;
            CalcEngine engine = GetEngineForComputing();
            string computed;
            // The previous flag is saved and restored in finally, so an exception from the engine
            // cannot leave the sheet stuck in calculating mode.
            bool wasCalculating = m_isCalculating;
            m_isCalculating = true;
            try
            {
                // A bare address is read on the sheet whose change the engine handled last; the
                // sheet's name (quotes doubled, as it is registered) points the engine at this one.
                computed = engine.PullUpdatedValue(Name.Replace("'", "''") + "!" + RangeImpl.GetCellName(column, row));
            }
            finally
            {
                m_isCalculating = wasCalculating;
            }
            // The engine's text result is typed by ParseComputed and cached with the current
            // stamp.
            cell.FormulaValue = ParseComputed(computed);
            cell.CalcStamp = ParentWorkbook.CalcStamp;
            return cell.FormulaValue;
        }

        private void OnValueChanged(int row, int column, string value)
        {
            // Values written during a computation are not edits: they neither notify the workbook
            // nor drop engines while one is in use.
            if (m_isCalculating)
                return;
            ParentWorkbook.OnCellChanged();
            ParentWorkbook.DropInternalEngines();
            // The event is raised only while this sheet has its own engine enabled and there are
            // subscribers.
            if (m_calcEngine != null && ValueChanged != null)
                ValueChanged(this, new Syncfusion.Calculate.ValueChangedEventArgs(row, column, value));
        }

        #endregion

        #region Calculation

        /// <summary>
        /// The calculation engine of the sheet while sheet calculations are enabled; else null.
        /// </summary>
        public CalcEngine CalcEngine
        {
            get { return m_calcEngine; }
        }

        /// <summary>
        /// Gives each sheet of the workbook a calculation engine, registered in the workbook's
        /// sheet family so that formulas can refer to other sheets.
        /// </summary>
        public void EnableSheetCalculations()
        {
            // Internal engines are dropped first, so formulas are computed from then on by the
            // sheets' own engines; sheets that already have one keep it.
            ParentWorkbook.DropInternalEngines();
            foreach (WorksheetImpl sheet in ParentWorkbook.InnerWorksheets)
            {
                if (sheet.m_calcEngine == null)
                    sheet.m_calcEngine = sheet.CreateEngine();
            }
        }

        public void DisableSheetCalculations()
        {
            if (m_calcEngine != null)
            {
                // An edit on another sheet points the engine at that sheet; disposed as this
                // sheet's engine, it drops this workbook's family and no other.
                m_calcEngine.grid = this;
                // Only this sheet's engine is disposed and only its ValueChanged handlers cleared;
                // other sheets keep their engines.
                m_calcEngine.Dispose();
                m_calcEngine = null;
            }
            ValueChanged = null;
            // Each sheet that still has an engine registers itself again under the workbook's
            // family id, restoring what disposing this engine dropped.
            foreach (WorksheetImpl sheet in ParentWorkbook.InnerWorksheets)
                if (sheet.m_calcEngine != null)
                    sheet.ReRegister();
        }

        private CalcEngine CreateEngine()
        {
            CalcEngine engine = new CalcEngine(this);
            // Every other sheet of the workbook is registered under the same family id, then this
            // sheet last, so references to other sheets resolve.
            engine.ExcelLikeComputations = true;
            int family = ParentWorkbook.SheetFamilyId;
            foreach (WorksheetImpl sheet in ParentWorkbook.InnerWorksheets)
                if (sheet != this)
                    engine.RegisterGridAsSheet(sheet.Name, sheet, family);
            engine.RegisterGridAsSheet(Name, this, family);
            return engine;
        }

        private void ReRegister()
        {
            // Registers this sheet again in its own engine under the workbook's current family id.
            m_calcEngine.RegisterGridAsSheet(Name, this, ParentWorkbook.SheetFamilyId);
        }

        /// <summary>
        /// The engine that computes a formula now: the sheet's own while calculations are
        /// enabled, else one the workbook keeps until a cell changes.
        /// </summary>
        private CalcEngine GetEngineForComputing()
        {
            if (m_calcEngine != null)
                return m_calcEngine;
            // Built on first use and reused for every formula of this sheet until
            // DropInternalEngine disposes it.
            if (m_internalEngine == null)
                m_internalEngine = CreateEngine();
            return m_internalEngine;
        }

        internal void DropInternalEngine()
        {
            if (m_internalEngine != null)
            {
                m_internalEngine.Dispose();
                m_internalEngine = null;
                // Handlers are cleared only when the sheet has no engine of its own; with
                // calculations enabled they stay attached.
                if (m_calcEngine == null)
                    ValueChanged = null;
            }
        }

        /// <summary>
        /// Computes every formula of the sheet again.
        /// </summary>
        public void Calculate()
        {
            // The workbook is told a cell changed and its internal engines are dropped; an enabled
            // sheet engine is rebuilt from scratch rather than reused.
            ParentWorkbook.OnCellChanged();
            ParentWorkbook.DropInternalEngines();
            if (m_calcEngine != null)
            {
                m_calcEngine.Dispose();
                m_calcEngine = CreateEngine();
            }
            // Each cell key packs the row in its high 32 bits and the column in its low 32 bits;
            // row 5, column 3 is (5 << 32) | 3. Every formula cell goes through GetFormulaValue,
            // which computes again any result whose stamp differs from the workbook's.
            foreach (KeyValuePair<long, CellData> pair in m_cells.EnumerateCells())
                if (pair.Value.Formula != null)
                    GetFormulaValue(pair.Value, (int)(pair.Key >> 32), (int)(pair.Key & 0xFFFFFFFF));
        }

        /// <summary>
        /// Gives the engine a cell's raw contents: formulas with their '=', numbers in round-trip
        /// "R" format so no digits are lost, and an empty string for a missing cell.
        /// </summary>
        object ICalcData.GetValueRowCol(int row, int col)
        {
            CellData cell = GetCell(row, col);
            if (cell == null)
                return string.Empty;
            if (cell.Formula != null)
                return "=" + cell.Formula;
            if (cell.Value is double)
                return ((double)cell.Value).ToString("R", CultureInfo.CurrentCulture);
            return ValueText(cell.Value);
        }

        void ICalcData.SetValueRowCol(object value, int row, int col)
        {
            CellData cell = GetCell(row, col);
            string text = value == null ? string.Empty : value.ToString();
            // On a formula cell the engine's write is treated as a result: text starting with '='
            // is ignored so the formula is not overwritten, and any other text is cached as the
            // computed value.
            if (cell != null && cell.Formula != null)
            {
                if (text.Length > 0 && text[0] == '=')
                    return;
                cell.FormulaValue = ParseComputed(text);
                cell.CalcStamp = ParentWorkbook.CalcStamp;
                return;
            }
            // Plain cells are set without date detection and with the flag raised, so the write
            // raises no ValueChanged event and does not drop the engine doing the work.
            bool wasCalculating = m_isCalculating;
            m_isCalculating = true;
            try
            {
                SetValue(row, col, text, false);
            }
            finally
            {
                m_isCalculating = wasCalculating;
            }
        }

        void ICalcData.WireParentObject()
        {
        }

        public int GetFirstRow()
        {
            return FirstRow;
        }

        public int GetLastRow()
        {
            return LastRow;
        }

        public int GetFirstColumn()
        {
            return FirstColumn;
        }

        public int GetLastColumn()
        {
            return LastColumn;
        }

        #endregion

        #region Used area

        /// <summary>
        /// The first row with a value, a formula or a format; 1 on an empty sheet.
        /// </summary>
        public int FirstRow
        {
            get { return UsedBounds()[0]; }
        }

        public int FirstColumn
        {
            get { return UsedBounds()[1]; }
        }

        public int LastRow
        {
            get { return UsedBounds()[2]; }
        }

        public int LastColumn
        {
            get { return UsedBounds()[3]; }
        }

        private int[] m_usedBounds;

        private long m_usedBoundsKey = -1;

        private int m_version;

        /// <summary>
        /// The bounds of the used area (first row, first column, last row, last column), kept
        /// until a cell, a format or a merge changes.
        /// </summary>
        private int[] UsedBounds()
        {
            // The cache key holds CalcStamp in the high 32 bits and m_version in the low 32 bits;
            // casting to uint keeps a negative version from filling the high bits. Stamp 2 and
            // version 7 give (2 << 32) | 7.
            long key = ((long)ParentWorkbook.CalcStamp << 32) | (uint)m_version;
            if (m_usedBounds == null || key != m_usedBoundsKey)
            {
                m_usedBounds = ComputeUsedBounds();
                m_usedBoundsKey = key;
            }
            return m_usedBounds;
        }

        private int[] ComputeUsedBounds()
        {
            int firstRow = int.MaxValue, firstColumn = int.MaxValue, lastRow = 0, lastColumn = 0;
            foreach (KeyValuePair<long, CellData> pair in m_cells.EnumerateCells())
            {
                // Blank cells on the default format do not count; a blank cell with a format of
                // its own does.
                if (pair.Value.IsBlank && pair.Value.XFIndex == 0)
                    continue;
                int row = (int)(pair.Key >> 32), column = (int)(pair.Key & 0xFFFFFFFF);
                firstRow = Math.Min(firstRow, row);
                lastRow = Math.Max(lastRow, row);
                firstColumn = Math.Min(firstColumn, column);
                lastColumn = Math.Max(lastColumn, column);
            }
            // Merged areas widen the bounds even where their cells hold nothing: cells at (3,2)
            // and (5,4) with a merge over rows 1-2, columns 6-7 give 1, 2, 5, 7.
            foreach (MergedRegion merge in m_merges)
            {
                firstRow = Math.Min(firstRow, merge.FirstRow);
                lastRow = Math.Max(lastRow, merge.LastRow);
                firstColumn = Math.Min(firstColumn, merge.FirstColumn);
                lastColumn = Math.Max(lastColumn, merge.LastColumn);
            }
            // No used cell and no merge leaves lastRow at 0, and the sheet reports A1 as its used
            // area.
            if (lastRow == 0)
                return new[] { 1, 1, 1, 1 };
            return new[] { firstRow, firstColumn, lastRow, lastColumn };
        }

        public IRange UsedRange
        {
            get
            {
                int[] bounds = UsedBounds();
                return new RangeImpl(this, bounds[0], bounds[1], bounds[2], bounds[3]);
            }
        }

        /// <summary>
        /// The cells that hold a value or a formula.
        /// </summary>
        public IRange[] UsedCells
        {
            get
            {
                List<IRange> cells = new List<IRange>();
                foreach (KeyValuePair<long, CellData> pair in m_cells.EnumerateCells())
                    if (!pair.Value.IsBlank)
                        cells.Add(new RangeImpl(this, (int)(pair.Key >> 32), (int)(pair.Key & 0xFFFFFFFF)));
                return cells.ToArray();
            }
        }

        #endregion

        #region Ranges

        /// <summary>
        /// The whole sheet as a range; its indexers take sheet addresses and indexes.
        /// </summary>
        public IRange Range
        {
            // Spans every row and column of the sheet, from 1,1 to MaxRowCount,MaxColumnCount.
            get { return new RangeImpl(this, 1, 1, MaxRowCount, MaxColumnCount); }
        }

        public IRange this[int row, int column]
        {
            get { return new RangeImpl(this, row, column); }
        }

        public IRange this[int row, int column, int lastRow, int lastColumn]
        {
            get { return new RangeImpl(this, row, column, lastRow, lastColumn); }
        }

        public IRange this[string name]
        {
            // The address is resolved by the whole-sheet range's indexer.
            get { return Range[name]; }
        }

        public IMigrantRange MigrantRange
        {
            get
            {
                // One instance is created on first access and the same one is returned after that.
                if (m_migrantRange == null)
                    m_migrantRange = new MigrantRangeImpl(this);
                return m_migrantRange;
            }
        }

        /// <summary>
        /// A range from an address ("A1", "$B$2:C4", "A:C", "3:5"); null when it is none.
        /// </summary>
        internal IRange TryGetRange(string address)
        {
            int r1, c1, r2, c2;
            if (!RangeImpl.TryParseAddress(address, out r1, out c1, out r2, out c2))
                return null;
            return new RangeImpl(this, r1, c1, r2, c2);
        }

        #endregion

        #region Merges

        /// <summary>
        /// A merged area with inclusive one-based bounds on all four sides.
        /// </summary>
        internal sealed class MergedRegion
        {
            internal int FirstRow;
            internal int FirstColumn;
            internal int LastRow;
            internal int LastColumn;

            internal MergedRegion(int firstRow, int firstColumn, int lastRow, int lastColumn)
            {
                FirstRow = firstRow;
                FirstColumn = firstColumn;
                LastRow = lastRow;
                LastColumn = lastColumn;
            }

            internal bool Contains(int row, int column)
            {
                return row >= FirstRow && row <= LastRow && column >= FirstColumn && column <= LastColumn;
            }

            internal bool Intersects(int firstRow, int firstColumn, int lastRow, int lastColumn)
            {
                // Two inclusive rectangles overlap when each starts no later than the other ends
                // on both axes; (1,1)-(2,2) and (2,2)-(3,3) share cell (2,2) and intersect.
                return firstRow <= LastRow && lastRow >= FirstRow && firstColumn <= LastColumn && lastColumn >= FirstColumn;
            }
        }

        internal List<MergedRegion> Merges
        {
            get { return m_merges; }
        }

        /// <summary>
        /// The merged areas of the sheet, or null when there are none.
        /// </summary>
        public IRange[] MergedCells
        {
            get
            {
                // Null rather than an empty array when the sheet has no merges.
                if (m_merges.Count == 0)
                    return null;
                IRange[] result = new IRange[m_merges.Count];
                for (int i = 0; i < result.Length; i++)
                    result[i] = new RangeImpl(this, m_merges[i].FirstRow, m_merges[i].FirstColumn, m_merges[i].LastRow, m_merges[i].LastColumn);
                return result;
            }
        }

        internal MergedRegion FindMerge(int row, int column)
        {
            // Returns the first merge in list order that contains the cell, or null.
            foreach (MergedRegion merge in m_merges)
                if (merge.Contains(row, column))
                    return merge;
            return null;
        }

        internal void AddMerge(int firstRow, int firstColumn, int lastRow, int lastColumn, bool clearCells)
        {
            // A one-cell area is not stored as a merge.
            if (firstRow == lastRow && firstColumn == lastColumn)
                return;
            // Any merge overlapping the new area is removed first, so stored merges never overlap.
            m_merges.RemoveAll(m => m.Intersects(firstRow, firstColumn, lastRow, lastColumn));
            if (clearCells)
            {
                for (int r = firstRow; r <= lastRow; r++)
                    for (int c = firstColumn; c <= lastColumn; c++)
                        if (r != firstRow || c != firstColumn)
                            SetBlank(r, c);
            }
            m_merges.Add(new MergedRegion(firstRow, firstColumn, lastRow, lastColumn));
            // The version bump makes UsedBounds recompute, since merges widen the used area.
            m_version++;
        }

        internal void RemoveMerges(int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            m_merges.RemoveAll(m => m.Intersects(firstRow, firstColumn, lastRow, lastColumn));
            // The version is bumped even when no merge was removed.
            m_version++;
        }

        #endregion

        #region Rows and columns

        /// <summary>
        /// The column records by one-based column (item 0 unused); null for a column never set.
        /// </summary>
        public ColumnInfoRecord[] ColumnInformation
        {
            get { return m_columns; }
        }

        internal ColumnInfoRecord GetOrCreateColumnInfo(int column)
        {
            ColumnInfoRecord info = m_columns[column];
            if (info == null)
            {
                info = new ColumnInfoRecord();
                // The record stores zero-based column numbers, while the array index is one-based.
                info.FirstColumn = info.LastColumn = (ushort)(column - 1);
                // Widths are kept in 1/256 of a character: the standard 8.43 becomes 2158 after
                // rounding.
                info.ColumnWidth = (ushort)Math.Round(m_standardWidth * 256);
                m_columns[column] = info;
            }
            return info;
        }

        internal RowStorage GetOrCreateRow(int row)
        {
            // Row storage is zero-based, so sheet row 1 is storage row 0.
            return m_cells.Table.Rows.GetOrCreate(row - 1);
        }

        internal RowStorage GetRow(int row)
        {
            return m_cells.Table.Rows[row - 1];
        }

        /// <summary>
        /// The width of a column that has none of its own, in characters.
        /// </summary>
        public double StandardWidth
        {
            get { return m_standardWidth; }
            set { m_standardWidth = value; }
        }

        /// <summary>
        /// The height of a row that has none of its own, in points.
        /// </summary>
        public double StandardHeight
        {
            get { return m_standardHeight; }
            set
            {
                m_standardHeight = value;
                // Setting the height marks it as custom rather than derived from the standard
                // font.
                CustomHeight = true;
            }
        }

        /// <summary>
        /// True when the standard height was set, not taken from the standard font.
        /// </summary>
        public bool CustomHeight { get; set; }

        /// <summary>
        /// The width of a column in characters; 0 for a hidden column.
        /// </summary>
        public double GetColumnWidth(int iColumnIndex)
        {
            ColumnInfoRecord info = m_columns[iColumnIndex];
            if (info == null)
                return m_standardWidth;
            return info.IsHidden ? 0 : info.ColumnWidth / 256.0;
        }

        public void SetColumnWidth(int iColumnIndex, double value)
        {
            ColumnInfoRecord info = GetOrCreateColumnInfo(iColumnIndex);
            // A width of zero or less hides the column but keeps its stored width.
            if (value <= 0)
                info.IsHidden = true;
            else
            {
                // The width is clamped to the ushort range: 300 characters would be 76800 units
                // and is stored as 65535.
                info.ColumnWidth = (ushort)Math.Min(ushort.MaxValue, Math.Round(value * 256));
                info.IsHidden = false;
            }
            // Any width set here marks the column as set by the user.
            info.IsUserSet = true;
        }

        public int ColumnWidthToPixels(double width)
        {
            return (int)ParentWorkbook.FileWidthToPixels(width);
        }

        public int GetColumnWidthInPixels(int iColumnIndex)
        {
            double width = GetColumnWidth(iColumnIndex);
            // Hidden columns give 0 pixels without going through the workbook's conversion.
            return width == 0 ? 0 : ColumnWidthToPixels(width);
        }

        /// <summary>
        /// The height of a row in points; 0 for a hidden row.
        /// </summary>
        public double GetRowHeight(int iRow)
        {
            RowStorage row = GetRow(iRow);
            // A row without a height of its own reports the standard height, or 0 when it is
            // hidden.
            if (row == null || !row.HasRowHeight)
                return row != null && row.IsHidden ? 0 : m_standardHeight;
            // Row heights are kept in twentieths of a point: a stored 300 reads as 15 points.
            return row.IsHidden ? 0 : row.Height / 20.0;
        }

        public int GetRowHeightInPixels(int iRowIndex)
        {
            return (int)Math.Round(ApplicationImpl.ConvertToPixels(GetRowHeight(iRowIndex), MeasureUnits.Point));
        }

        public void SetRowHeight(int iRowIndex, double value)
        {
            InnerSetRowHeight(iRowIndex, value, true, MeasureUnits.Point, true);
        }

        /// <summary>
        /// Sets the height of a row in the given unit; bIsBadFontHeight marks a height set by hand
        /// rather than fitted to the font.
        /// </summary>
        public void InnerSetRowHeight(int iRowIndex, double value, bool bIsBadFontHeight, MeasureUnits units, bool bRaiseEvents)
        {
            // The value is converted to points first, so every unit ends up in the same
            // twentieths-of-a-point storage.
            double points = ApplicationImpl.ConvertUnits(value, units, MeasureUnits.Point);
            RowStorage row = GetOrCreateRow(iRowIndex);
            if (points <= 0)
                row.IsHidden = true;
            else
            {
                // Clamped to the ushort range; a height of zero or less hides the row and leaves
                // its stored height unchanged.
                row.Height = (ushort)Math.Min(ushort.MaxValue, Math.Round(points * 20));
                row.IsHidden = false;
            }
            // The row is marked as having its own height in both branches, including when it is
            // hidden.
            row.HasRowHeight = true;
            row.IsBadFontHeight = bIsBadFontHeight;
        }

        public bool IsRowVisible(int rowIndex)
        {
            RowStorage row = GetRow(rowIndex);
            // A row with no storage is visible; otherwise it must not be hidden, and an own
            // height, when set, must be above 0.
            return row == null || (!row.IsHidden && (!row.HasRowHeight || row.Height > 0));
        }

        public bool IsColumnVisible(int columnIndex)
        {
            ColumnInfoRecord info = m_columns[columnIndex];
            // A column with no record is visible; otherwise it must not be hidden and must have a
            // width above 0.
            return info == null || (!info.IsHidden && info.ColumnWidth > 0);
        }

        public void ShowRow(int rowIndex, bool isVisible)
        {
            // Showing or hiding creates the row's storage when it does not exist yet.
            GetOrCreateRow(rowIndex).IsHidden = !isVisible;
        }

        public void ShowColumn(int columnIndex, bool isVisible)
        {
            // Showing or hiding creates the column's record, with the standard width, when it does
            // not exist yet.
            GetOrCreateColumnInfo(columnIndex).IsHidden = !isVisible;
        }

        public void HideRow(int rowIndex)
        {
            ShowRow(rowIndex, false);
        }

        public void HideColumn(int columnIndex)
        {
            ShowColumn(columnIndex, false);
        }

        #endregion
    }
}
