using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Syncfusion.XlsIO.FormatParser;
using Syncfusion.XlsIO.FormulaUtil;
using Syncfusion.XlsIO.Implementation.CellStructures;
using Syncfusion.XlsIO.Implementation.Collections;
using Syncfusion.XlsIO.Implementation.Shapes;
using Syncfusion.XlsIO.Parser.Biff_Records;
#if UWP
using Color = Windows.UI.Color;
#else
using Color = System.Drawing.Color;
#endif

namespace Syncfusion.XlsIO.Implementation
{
    /// <summary>
    /// A rectangle of cells of a worksheet. Values and formats set on it go to each of its cells;
    /// values read come from its first cell.
    /// </summary>
    public class RangeImpl : IRange
    {
        protected WorksheetImpl m_worksheet;

        protected int m_iTopRow;

        protected int m_iLeftColumn;

        protected int m_iBottomRow;

        protected int m_iRightColumn;

        private const int MaxEnumeratedCells = 1000000;

        internal RangeImpl(WorksheetImpl sheet, int row, int column)
            : this(sheet, row, column, row, column)
        {
        }

        internal RangeImpl(WorksheetImpl sheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            if (sheet == null)
                throw new ArgumentNullException("sheet");
            if (firstRow < 1 || lastRow > WorksheetImpl.MaxRowCount || firstRow > lastRow)
                throw new ArgumentOutOfRangeException("firstRow");
            if (firstColumn < 1 || lastColumn > WorksheetImpl.MaxColumnCount || firstColumn > lastColumn)
                throw new ArgumentOutOfRangeException("firstColumn");
            m_worksheet = sheet;
            m_iTopRow = firstRow;
            m_iLeftColumn = firstColumn;
            m_iBottomRow = lastRow;
            m_iRightColumn = lastColumn;
        }

        #region Addresses

        public static string GetColumnName(int column)
        {
            return FormulaReferences.ColumnName(column);
        }

        public static string GetCellName(int column, int row)
        {
            return GetColumnName(column) + row.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads an address: "A1", "$B$2:C4", "A:C" or "3:5".
        /// </summary>
        internal static bool TryParseAddress(string address, out int firstRow, out int firstColumn, out int lastRow, out int lastColumn)
        {
            firstRow = firstColumn = lastRow = lastColumn = 0;
            if (string.IsNullOrEmpty(address))
                return false;
            string[] parts = address.Replace("$", string.Empty).Trim().Split(':');
            if (parts.Length > 2)
                return false;
            int r1, c1, r2, c2;
            if (!ParseCellPart(parts[0], out r1, out c1))
                return false;
            if (parts.Length == 1)
            {
                if (r1 == 0 || c1 == 0)
                    return false;
                r2 = r1;
                c2 = c1;
            }
            else if (!ParseCellPart(parts[1], out r2, out c2))
                return false;
            if ((r1 == 0) != (r2 == 0) || (c1 == 0) != (c2 == 0))
                return false;
            if (r1 == 0) { r1 = 1; r2 = WorksheetImpl.MaxRowCount; }
            if (c1 == 0) { c1 = 1; c2 = WorksheetImpl.MaxColumnCount; }
            firstRow = Math.Min(r1, r2);
            lastRow = Math.Max(r1, r2);
            firstColumn = Math.Min(c1, c2);
            lastColumn = Math.Max(c1, c2);
            return lastRow <= WorksheetImpl.MaxRowCount && lastColumn <= WorksheetImpl.MaxColumnCount;
        }

        private static bool ParseCellPart(string part, out int row, out int column)
        {
            row = column = 0;
            int i = 0;
            while (i < part.Length && char.IsLetter(part[i]))
                i++;
            if (i > 3)
                return false;
            string letters = part.Substring(0, i), digits = part.Substring(i);
            if (letters.Length == 0 && digits.Length == 0)
                return false;
            if (letters.Length > 0)
                column = FormulaReferences.ColumnIndex(letters);
            if (digits.Length > 0 && !int.TryParse(digits, NumberStyles.None, CultureInfo.InvariantCulture, out row))
                return false;
            return column <= WorksheetImpl.MaxColumnCount && (digits.Length == 0 || row >= 1);
        }

        private string LocalAddress(bool absolute)
        {
            string d = absolute ? "$" : string.Empty;
            bool wholeColumns = m_iTopRow == 1 && m_iBottomRow == WorksheetImpl.MaxRowCount;
            bool wholeRows = m_iLeftColumn == 1 && m_iRightColumn == WorksheetImpl.MaxColumnCount;
            if (wholeColumns && !wholeRows)
                return d + GetColumnName(m_iLeftColumn) + ":" + d + GetColumnName(m_iRightColumn);
            if (wholeRows && !wholeColumns)
                return d + m_iTopRow + ":" + d + m_iBottomRow;
            string first = d + GetColumnName(m_iLeftColumn) + d + m_iTopRow;
            if (IsSingleCell)
                return first;
            return first + ":" + d + GetColumnName(m_iRightColumn) + d + m_iBottomRow;
        }

        private string SheetPrefix
        {
            get
            {
                string name = m_worksheet.Name;
                bool quote = false;
                foreach (char c in name)
                    if (!char.IsLetterOrDigit(c) && c != '_' && c != '.')
                        quote = true;
                return (quote ? "'" + name.Replace("'", "''") + "'" : name) + "!";
            }
        }

        public string Address
        {
            get { return SheetPrefix + LocalAddress(true); }
        }

        public string AddressLocal
        {
            get { return LocalAddress(false); }
        }

        public string AddressGlobal
        {
            get { return SheetPrefix + LocalAddress(true); }
        }

        public string AddressR1C1
        {
            get { return SheetPrefix + AddressR1C1Local; }
        }

        public string AddressR1C1Local
        {
            get
            {
                string first = "R" + m_iTopRow + "C" + m_iLeftColumn;
                return IsSingleCell ? first : first + ":R" + m_iBottomRow + "C" + m_iRightColumn;
            }
        }

        #endregion

        #region Shape

        public IApplication Application
        {
            get { return m_worksheet.Application; }
        }

        public object Parent
        {
            get { return m_worksheet; }
        }

        public IWorksheet Worksheet
        {
            get { return m_worksheet; }
        }

        internal WorkbookImpl Book
        {
            get { return m_worksheet.ParentWorkbook; }
        }

        public int Row
        {
            get { return m_iTopRow; }
        }

        public int Column
        {
            get { return m_iLeftColumn; }
        }

        public int LastRow
        {
            get { return m_iBottomRow; }
        }

        public int LastColumn
        {
            get { return m_iRightColumn; }
        }

        public bool IsSingleCell
        {
            get { return m_iTopRow == m_iBottomRow && m_iLeftColumn == m_iRightColumn; }
        }

        public int Count
        {
            get { return (int)Math.Min(int.MaxValue, (long)(m_iBottomRow - m_iTopRow + 1) * (m_iRightColumn - m_iLeftColumn + 1)); }
        }

        public IRange this[int row, int column]
        {
            get { return new RangeImpl(m_worksheet, row, column); }
        }

        public IRange this[int row, int column, int lastRow, int lastColumn]
        {
            get { return new RangeImpl(m_worksheet, row, column, lastRow, lastColumn); }
        }

        /// <summary>
        /// A range of the sheet by address ("B2", "A1:C3", "Sheet2!A1") or by defined name.
        /// </summary>
        public IRange this[string name]
        {
            get { return this[name, false]; }
        }

        public IRange this[string name, bool IsR1C1Notation]
        {
            get
            {
                if (string.IsNullOrEmpty(name))
                    throw new ArgumentNullException("name");
                if (IsR1C1Notation)
                {
                    IRange r1c1 = ParseR1C1(name);
                    if (r1c1 != null)
                        return r1c1;
                }
                IRange range = Book.ParseRange(name, m_worksheet);
                if (range == null)
                    throw new ArgumentException("The address " + name + " is not valid.", "name");
                return range;
            }
        }

        private IRange ParseR1C1(string name)
        {
            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(name, @"^R(\d+)C(\d+)(?::R(\d+)C(\d+))?$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (!match.Success)
                return null;
            int r1 = int.Parse(match.Groups[1].Value), c1 = int.Parse(match.Groups[2].Value);
            if (!match.Groups[3].Success)
                return new RangeImpl(m_worksheet, r1, c1);
            return new RangeImpl(m_worksheet, r1, c1, int.Parse(match.Groups[3].Value), int.Parse(match.Groups[4].Value));
        }

        /// <summary>
        /// The cells of the range, row by row; a very large range gives only the cells within the
        /// sheet's used area.
        /// </summary>
        public IRange[] Cells
        {
            get
            {
                int top = m_iTopRow, left = m_iLeftColumn, bottom = m_iBottomRow, right = m_iRightColumn;
                if ((long)(bottom - top + 1) * (right - left + 1) > MaxEnumeratedCells)
                {
                    IRange used = m_worksheet.UsedRange;
                    top = Math.Max(top, used.Row);
                    left = Math.Max(left, used.Column);
                    bottom = Math.Min(bottom, used.LastRow);
                    right = Math.Min(right, used.LastColumn);
                }
                List<IRange> cells = new List<IRange>();
                for (int r = top; r <= bottom; r++)
                    for (int c = left; c <= right; c++)
                        cells.Add(new RangeImpl(m_worksheet, r, c));
                return cells.ToArray();
            }
        }

        public IRange[] Rows
        {
            get
            {
                int bottom = Math.Min(m_iBottomRow, Math.Max(m_iTopRow, m_iBottomRow == WorksheetImpl.MaxRowCount ? m_worksheet.LastRow : m_iBottomRow));
                IRange[] rows = new IRange[bottom - m_iTopRow + 1];
                for (int i = 0; i < rows.Length; i++)
                    rows[i] = new RangeImpl(m_worksheet, m_iTopRow + i, m_iLeftColumn, m_iTopRow + i, m_iRightColumn);
                return rows;
            }
        }

        public IRange[] Columns
        {
            get
            {
                int right = Math.Min(m_iRightColumn, Math.Max(m_iLeftColumn, m_iRightColumn == WorksheetImpl.MaxColumnCount ? m_worksheet.LastColumn : m_iRightColumn));
                IRange[] columns = new IRange[right - m_iLeftColumn + 1];
                for (int i = 0; i < columns.Length; i++)
                    columns[i] = new RangeImpl(m_worksheet, m_iTopRow, m_iLeftColumn + i, m_iBottomRow, m_iLeftColumn + i);
                return columns;
            }
        }

        public IRange EntireRow
        {
            get { return new RangeImpl(m_worksheet, m_iTopRow, 1, m_iBottomRow, WorksheetImpl.MaxColumnCount); }
        }

        public IRange EntireColumn
        {
            get { return new RangeImpl(m_worksheet, 1, m_iLeftColumn, WorksheetImpl.MaxRowCount, m_iRightColumn); }
        }

        /// <summary>
        /// The last cell of the range.
        /// </summary>
        public IRange End
        {
            get { return new RangeImpl(m_worksheet, m_iBottomRow, m_iRightColumn); }
        }

        public IRange IntersectWith(IRange range)
        {
            if (range == null || range.Worksheet != m_worksheet)
                return null;
            int top = Math.Max(m_iTopRow, range.Row), left = Math.Max(m_iLeftColumn, range.Column);
            int bottom = Math.Min(m_iBottomRow, range.LastRow), right = Math.Min(m_iRightColumn, range.LastColumn);
            if (top > bottom || left > right)
                return null;
            return new RangeImpl(m_worksheet, top, left, bottom, right);
        }

        internal IEnumerable<int[]> EachCell()
        {
            foreach (IRange cell in Cells)
                yield return new[] { cell.Row, cell.Column };
        }

        public IEnumerator<IRange> GetEnumerator()
        {
            return ((IEnumerable<IRange>)Cells).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region Values

        private CellData FirstCell
        {
            get { return m_worksheet.GetCell(m_iTopRow, m_iLeftColumn); }
        }

        private void ForEachCell(Action<int, int> action)
        {
            for (int r = m_iTopRow; r <= m_iBottomRow; r++)
                for (int c = m_iLeftColumn; c <= m_iRightColumn; c++)
                    action(r, c);
        }

        private object ValueOrFormulaValue
        {
            get
            {
                CellData cell = FirstCell;
                if (cell == null)
                    return null;
                return cell.Formula != null ? m_worksheet.GetFormulaValue(cell, m_iTopRow, m_iLeftColumn) : cell.Value;
            }
        }

        /// <summary>
        /// The value as text: the formula (starting with '=') of a formula cell, a date as the
        /// current culture writes it, else the stored value. Setting it reads the text as a
        /// number, date, boolean or formula where it is one.
        /// </summary>
        public string Value
        {
            get
            {
                CellData cell = FirstCell;
                if (cell == null)
                    return string.Empty;
                if (cell.Formula != null)
                    return "=" + cell.Formula;
                if (cell.Value is double && HasDateTime)
                    return DateTime.ToString();
                return WorksheetImpl.ValueText(cell.Value);
            }
            set { ForEachCell((r, c) => m_worksheet.SetValue(r, c, value)); }
        }

        /// <summary>
        /// The value as an object: a double, bool, string, DateTime, or the formula text.
        /// </summary>
        public object Value2
        {
            get
            {
                CellData cell = FirstCell;
                if (cell == null)
                    return null;
                if (cell.Formula != null)
                    return "=" + cell.Formula;
                if (cell.Value is double && HasDateTime)
                    return DateTime;
                return cell.Value is CellError ? cell.Value.ToString() : cell.Value;
            }
            set
            {
                if (value == null)
                    ForEachCell((r, c) => m_worksheet.SetBlank(r, c));
                else if (value is DateTime)
                    DateTime = (DateTime)value;
                else if (value is TimeSpan)
                    TimeSpan = (TimeSpan)value;
                else if (value is bool)
                    Boolean = (bool)value;
                else if (value is double || value is int || value is float || value is decimal || value is long || value is short)
                    Number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                else
                    Value = value.ToString();
            }
        }

        /// <summary>
        /// The string of a text cell (null for other cells); setting it stores the text as is.
        /// </summary>
        public string Text
        {
            get
            {
                CellData cell = FirstCell;
                return cell != null && cell.Formula == null && cell.Value is string ? (string)cell.Value : null;
            }
            set { ForEachCell((r, c) => m_worksheet.SetText(r, c, value)); }
        }

        /// <summary>
        /// The text the cell shows: its value (or the computed value of its formula) in its
        /// number format.
        /// </summary>
        public string DisplayText
        {
            get
            {
                CellData cell = FirstCell;
                if (cell == null)
                    return string.Empty;
                object value = cell.Formula != null ? m_worksheet.GetFormulaValue(cell, m_iTopRow, m_iLeftColumn) : cell.Value;
                string format = m_worksheet.NumberFormatOf(cell);
                if (value is double)
                    return FormatParserImpl.FormatNumber((double)value, format);
                if (value is bool)
                    return (bool)value ? "TRUE" : "FALSE";
                if (value == null)
                    return string.Empty;
                if (value is string)
                    return FormatParserImpl.FormatText((string)value, format);
                return value.ToString();
            }
        }

        public double Number
        {
            get
            {
                CellData cell = FirstCell;
                return cell != null && cell.Formula == null && cell.Value is double ? (double)cell.Value : double.NaN;
            }
            set { ForEachCell((r, c) => m_worksheet.SetNumber(r, c, value)); }
        }

        public bool Boolean
        {
            get
            {
                CellData cell = FirstCell;
                return cell != null && cell.Formula == null && cell.Value is bool && (bool)cell.Value;
            }
            set { ForEachCell((r, c) => m_worksheet.SetBoolean(r, c, value)); }
        }

        /// <summary>
        /// The date of a number cell; setting it stores the date's serial number and gives the
        /// cell a date format when it has none.
        /// </summary>
        public DateTime DateTime
        {
            get
            {
                CellData cell = FirstCell;
                if (cell == null || cell.Formula != null || !(cell.Value is double))
                    return DateTime.MinValue;
                return ToDate((double)cell.Value);
            }
            set
            {
                double serial = value.ToOADate();
                bool hasTime = value.TimeOfDay != TimeSpan.Zero;
                ForEachCell((r, c) =>
                {
                    m_worksheet.SetNumber(r, c, serial);
                    CellData cell = m_worksheet.GetCell(r, c);
                    if (!FormatParserImpl.IsDateFormat(m_worksheet.NumberFormatOf(cell)))
                        m_worksheet.ChangeCellFormat(cell, f => f.m_numberFormat = hasTime ? "m/d/yyyy h:mm" : "m/d/yyyy");
                });
            }
        }

        private static DateTime ToDate(double serial)
        {
            try
            {
                return DateTime.FromOADate(serial);
            }
            catch (ArgumentException)
            {
                return DateTime.MinValue;
            }
        }

        public TimeSpan TimeSpan
        {
            get
            {
                CellData cell = FirstCell;
                return cell != null && cell.Value is double ? TimeSpan.FromDays((double)cell.Value) : TimeSpan.MinValue;
            }
            set
            {
                ForEachCell((r, c) =>
                {
                    m_worksheet.SetNumber(r, c, value.TotalDays);
                    CellData cell = m_worksheet.GetCell(r, c);
                    if (!FormatParserImpl.IsDateFormat(m_worksheet.NumberFormatOf(cell)))
                        m_worksheet.ChangeCellFormat(cell, f => f.m_numberFormat = "[h]:mm:ss");
                });
            }
        }

        public string Error
        {
            get
            {
                object value = ValueOrFormulaValue;
                return value is CellError ? value.ToString() : null;
            }
        }

        /// <summary>
        /// The formula with its leading '=', or null when the cell has none.
        /// </summary>
        public string Formula
        {
            get
            {
                CellData cell = FirstCell;
                return cell != null && cell.Formula != null ? "=" + cell.Formula : null;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    ForEachCell((r, c) => m_worksheet.SetBlank(r, c));
                    return;
                }
                string formula = value[0] == '=' ? value.Substring(1) : value;
                ForEachCell((r, c) => m_worksheet.SetFormula(r, c, FormulaReferences.Offset(formula, r - m_iTopRow, c - m_iLeftColumn)));
            }
        }

        /// <summary>
        /// An array formula over the whole range; each of its cells computes it.
        /// </summary>
        public string FormulaArray
        {
            get
            {
                CellData cell = FirstCell;
                return cell != null && cell.Array != null ? "{=" + cell.Array.Formula + "}" : null;
            }
            set
            {
                string formula = value.Trim('{', '}');
                if (formula.StartsWith("="))
                    formula = formula.Substring(1);
                ArrayRecord record = new ArrayRecord { FirstRow = m_iTopRow, FirstColumn = m_iLeftColumn, LastRow = m_iBottomRow, LastColumn = m_iRightColumn, Formula = formula };
                ForEachCell((r, c) =>
                {
                    m_worksheet.SetFormula(r, c, formula);
                    m_worksheet.GetCell(r, c).Array = record;
                });
            }
        }

        private object FormulaValue
        {
            get
            {
                CellData cell = FirstCell;
                return cell != null && cell.Formula != null ? m_worksheet.GetFormulaValue(cell, m_iTopRow, m_iLeftColumn) : null;
            }
        }

        public object CalculatedValue
        {
            get
            {
                object value = FormulaValue;
                return value is CellError ? value.ToString() : value;
            }
        }

        public string FormulaStringValue
        {
            get { return FormulaValue as string; }
            set { SetFormulaValue(value); }
        }

        public double FormulaNumberValue
        {
            get
            {
                object value = FormulaValue;
                return value is double ? (double)value : double.NaN;
            }
            set { SetFormulaValue(value.ToString("R", CultureInfo.InvariantCulture)); }
        }

        public bool FormulaBoolValue
        {
            get
            {
                object value = FormulaValue;
                return value is bool && (bool)value;
            }
            set { SetFormulaValue(value ? "TRUE" : "FALSE"); }
        }

        public string FormulaErrorValue
        {
            get
            {
                object value = FormulaValue;
                return value is CellError ? value.ToString() : null;
            }
            set { SetFormulaValue(value); }
        }

        public DateTime FormulaDateTime
        {
            get
            {
                object value = FormulaValue;
                return value is double ? ToDate((double)value) : DateTime.MinValue;
            }
            set { SetFormulaValue(value.ToOADate().ToString("R", CultureInfo.InvariantCulture)); }
        }

        private void SetFormulaValue(string value)
        {
            ForEachCell((r, c) => m_worksheet.SetFormulaValue(r, c, value));
        }

        public bool HasFormula
        {
            get
            {
                CellData cell = FirstCell;
                if (m_iTopRow == m_iBottomRow && m_iLeftColumn == m_iRightColumn)
                    return cell != null && cell.Formula != null;
                // A range holds formulas when any of its cells does (the fill copies such a range
                // with its formulas moved, not as values).
                bool found = false;
                ForEachStoredCell((r, c) => found |= m_worksheet.GetCell(r, c).Formula != null);
                return found;
            }
        }

        public bool HasFormulaArray
        {
            get
            {
                CellData cell = FirstCell;
                return cell != null && cell.Array != null;
            }
        }

        public bool HasFormulaStringValue
        {
            get { return FormulaValue is string; }
        }

        public bool HasFormulaNumberValue
        {
            get { return FormulaValue is double && !HasFormulaDateTime; }
        }

        public bool HasFormulaBoolValue
        {
            get { return FormulaValue is bool; }
        }

        public bool HasFormulaErrorValue
        {
            get { return FormulaValue is CellError; }
        }

        public bool HasFormulaDateTime
        {
            get
            {
                CellData cell = FirstCell;
                return FormulaValue is double && FormatParserImpl.IsDateFormat(m_worksheet.NumberFormatOf(cell));
            }
        }

        public bool HasString
        {
            get
            {
                CellData cell = FirstCell;
                return cell != null && cell.Formula == null && cell.Value is string;
            }
        }

        public bool HasNumber
        {
            get
            {
                CellData cell = FirstCell;
                return cell != null && cell.Formula == null && cell.Value is double && !FormatParserImpl.IsDateFormat(m_worksheet.NumberFormatOf(cell));
            }
        }

        public bool HasBoolean
        {
            get
            {
                CellData cell = FirstCell;
                return cell != null && cell.Formula == null && cell.Value is bool;
            }
        }

        public bool HasDateTime
        {
            get
            {
                CellData cell = FirstCell;
                return cell != null && cell.Formula == null && cell.Value is double && FormatParserImpl.IsDateFormat(m_worksheet.NumberFormatOf(cell));
            }
        }

        public bool HasRichText
        {
            get
            {
                CellData cell = FirstCell;
                return cell != null && cell.RichText != null && cell.RichText.IsFormatted;
            }
        }

        public bool HasStyle
        {
            get
            {
                CellData cell = FirstCell;
                return cell != null && cell.XFIndex != 0;
            }
        }

        /// <summary>
        /// Replaces a text in the string values and formulas of the range's cells.
        /// </summary>
        public void Replace(string oldValue, string newValue)
        {
            Replace(oldValue, newValue, ExcelFindOptions.None);
        }

        internal void Replace(string oldValue, string newValue, ExcelFindOptions options)
        {
            if (string.IsNullOrEmpty(oldValue))
                return;
            bool matchCase = (options & ExcelFindOptions.MatchCase) != 0;
            bool whole = (options & ExcelFindOptions.MatchEntireCellContent) != 0;
            ForEachCell((r, c) =>
            {
                CellData cell = m_worksheet.GetCell(r, c);
                if (cell == null || cell.IsBlank)
                    return;
                string text = cell.Formula != null ? "=" + cell.Formula : WorksheetImpl.ValueText(cell.Value);
                string replaced;
                if (whole)
                    replaced = string.Equals(text, oldValue, matchCase ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase) ? newValue : text;
                else
                    replaced = ReplaceText(text, oldValue, newValue, matchCase);
                if (replaced != text)
                    m_worksheet.SetValue(r, c, replaced);
            });
        }

        private static string ReplaceText(string text, string oldValue, string newValue, bool matchCase)
        {
            StringBuilder result = new StringBuilder();
            StringComparison comparison = matchCase ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
            int start = 0;
            int index;
            while ((index = text.IndexOf(oldValue, start, comparison)) >= 0)
            {
                result.Append(text, start, index - start).Append(newValue);
                start = index + oldValue.Length;
            }
            result.Append(text, start, text.Length - start);
            return result.ToString();
        }

        public IRange[] FindAll(string findValue, ExcelFindType flags)
        {
            return m_worksheet.Find(this, findValue, flags, ExcelFindOptions.None, false);
        }

        #endregion

        #region Formats

        /// <summary>
        /// The index in the workbook's format list of the first cell's format.
        /// </summary>
        public int ExtendedFormatIndex
        {
            get
            {
                CellData cell = FirstCell;
                if (cell != null)
                    return cell.XFIndex;
                RowStorage row = m_worksheet.GetRow(m_iTopRow);
                if (row != null && row.IsFormatted)
                    return row.ExtendedFormatIndex;
                ColumnInfoRecord column = m_worksheet.ColumnInformation[m_iLeftColumn];
                return column != null ? column.ExtendedFormatIndex : 0;
            }
        }

        /// <summary>
        /// Changes the format of each cell of the range (a whole row or column keeps the change
        /// as its own format, for cells written later).
        /// </summary>
        internal void ChangeFormat(Action<ExtendedFormatImpl> change)
        {
            ExtendedFormatsCollection formats = Book.InnerExtFormats;
            Dictionary<int, int> done = new Dictionary<int, int>();
            Func<int, int> apply = index =>
            {
                int result;
                if (!done.TryGetValue(index, out result))
                {
                    ExtendedFormatImpl format = formats[index].Clone();
                    change(format);
                    result = formats.Add(format);
                    done[index] = result;
                }
                return result;
            };
            bool wholeRows = m_iLeftColumn == 1 && m_iRightColumn == WorksheetImpl.MaxColumnCount;
            bool wholeColumns = m_iTopRow == 1 && m_iBottomRow == WorksheetImpl.MaxRowCount;
            if (wholeRows || wholeColumns)
            {
                if (wholeRows && !wholeColumns)
                {
                    for (int r = m_iTopRow; r <= m_iBottomRow; r++)
                    {
                        RowStorage row = m_worksheet.GetOrCreateRow(r);
                        row.ExtendedFormatIndex = apply(row.IsFormatted ? row.ExtendedFormatIndex : 0);
                        row.IsFormatted = true;
                    }
                }
                else
                {
                    for (int c = m_iLeftColumn; c <= m_iRightColumn; c++)
                    {
                        ColumnInfoRecord info = m_worksheet.GetOrCreateColumnInfo(c);
                        info.ExtendedFormatIndex = (ushort)apply(info.ExtendedFormatIndex);
                    }
                }
                foreach (KeyValuePair<long, CellData> pair in m_worksheet.CellRecords.EnumerateCells())
                {
                    int r = (int)(pair.Key >> 32), c = (int)(pair.Key & 0xFFFFFFFF);
                    if (r >= m_iTopRow && r <= m_iBottomRow && c >= m_iLeftColumn && c <= m_iRightColumn)
                        pair.Value.XFIndex = apply(pair.Value.XFIndex);
                }
            }
            else
                ForEachCell((r, c) =>
                {
                    CellData cell = m_worksheet.GetOrCreateCell(r, c);
                    cell.XFIndex = apply(cell.XFIndex);
                });
            Book.OnCellChanged();
        }

        public IStyle CellStyle
        {
            get { return new CellStyle(this); }
            set
            {
                ExtendedFormatBase style = value as ExtendedFormatBase;
                if (style == null)
                    return;
                ExtendedFormatImpl source = style.Format;
                string name = value is StyleImpl ? ((StyleImpl)value).Name : source.m_styleName;
                ChangeFormat(f => CopyFormat(source, f, name));
            }
        }

        private static void CopyFormat(ExtendedFormatImpl source, ExtendedFormatImpl target, string styleName)
        {
            ExtendedFormatImpl copy = source.Clone();
            foreach (System.Reflection.FieldInfo field in typeof(ExtendedFormatImpl).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
                if (field.Name.StartsWith("m_") && field.Name != "m_index" && field.Name != "m_book")
                    field.SetValue(target, field.GetValue(copy));
            target.m_styleName = styleName;
        }

        public string CellStyleName
        {
            get { return Book.InnerExtFormats[ExtendedFormatIndex].m_styleName; }
            set
            {
                IStyle style = Book.Styles[value];
                if (style == null)
                    throw new ArgumentException("There is no style " + value + ".", "value");
                CellStyle = style;
            }
        }

        /// <summary>
        /// The built-in style of the first cell, or null when it has another style.
        /// </summary>
        public BuiltInStyles? BuiltInStyle
        {
            get
            {
                BuiltInStyles style;
                string name = CellStyleName;
                if (Enum.TryParse(name, false, out style))
                    return style;
                return null;
            }
            set
            {
                CellStyleName = value.HasValue ? value.Value.ToString() : "Normal";
            }
        }

        public string NumberFormat
        {
            get { return Book.InnerExtFormats[ExtendedFormatIndex].m_numberFormat; }
            set { CellStyle.NumberFormat = value; }
        }

        /// <summary>
        /// The borders of the range: an edge goes to the cells along that edge; a value set on the
        /// collection goes to every edge of every cell.
        /// </summary>
        public IBorders Borders
        {
            get { return new RangeBorders(this); }
        }

        public ExcelHAlign HorizontalAlignment
        {
            get { return CellStyle.HorizontalAlignment; }
            set { CellStyle.HorizontalAlignment = value; }
        }

        public ExcelVAlign VerticalAlignment
        {
            get { return CellStyle.VerticalAlignment; }
            set { CellStyle.VerticalAlignment = value; }
        }

        public int IndentLevel
        {
            get { return CellStyle.IndentLevel; }
            set { CellStyle.IndentLevel = value; }
        }

        public bool WrapText
        {
            get { return CellStyle.WrapText; }
            set { CellStyle.WrapText = value; }
        }

        public void BorderAround()
        {
            BorderAround(ExcelLineStyle.Thin, ExcelKnownColors.Black);
        }

        public void BorderAround(ExcelLineStyle borderLine)
        {
            BorderAround(borderLine, ExcelKnownColors.Black);
        }

        public void BorderAround(ExcelLineStyle borderLine, ExcelKnownColors borderColor)
        {
            ExcelBordersIndex[] edges = { ExcelBordersIndex.EdgeTop, ExcelBordersIndex.EdgeBottom, ExcelBordersIndex.EdgeLeft, ExcelBordersIndex.EdgeRight };
            foreach (ExcelBordersIndex edge in edges)
            {
                IBorder border = Borders[edge];
                border.LineStyle = borderLine;
                border.Color = borderColor;
            }
        }

        public void BorderAround(ExcelLineStyle borderLine, Color borderColor)
        {
            ExcelBordersIndex[] edges = { ExcelBordersIndex.EdgeTop, ExcelBordersIndex.EdgeBottom, ExcelBordersIndex.EdgeLeft, ExcelBordersIndex.EdgeRight };
            foreach (ExcelBordersIndex edge in edges)
            {
                IBorder border = Borders[edge];
                border.LineStyle = borderLine;
                border.ColorRGB = borderColor;
            }
        }

        public void BorderInside()
        {
            BorderInside(ExcelLineStyle.Thin, ExcelKnownColors.Black);
        }

        public void BorderInside(ExcelLineStyle borderLine)
        {
            BorderInside(borderLine, ExcelKnownColors.Black);
        }

        /// <summary>
        /// Draws the lines between the cells of the range (not its outer edge).
        /// </summary>
        public void BorderInside(ExcelLineStyle borderLine, ExcelKnownColors borderColor)
        {
            BorderInside(borderLine, ColorExtension.IndexToArgb(borderColor));
        }

        public void BorderInside(ExcelLineStyle borderLine, Color borderColor)
        {
            BorderInside(borderLine, ColorExtension.ToArgb(borderColor));
        }

        private void BorderInside(ExcelLineStyle borderLine, int argb)
        {
            if (m_iBottomRow > m_iTopRow)
            {
                RangeImpl upper = new RangeImpl(m_worksheet, m_iTopRow, m_iLeftColumn, m_iBottomRow - 1, m_iRightColumn);
                upper.ChangeFormat(f => { f.m_borderStyles[2] = borderLine; f.m_borderColors[2] = argb; });
                RangeImpl lower = new RangeImpl(m_worksheet, m_iTopRow + 1, m_iLeftColumn, m_iBottomRow, m_iRightColumn);
                lower.ChangeFormat(f => { f.m_borderStyles[1] = borderLine; f.m_borderColors[1] = argb; });
            }
            if (m_iRightColumn > m_iLeftColumn)
            {
                RangeImpl left = new RangeImpl(m_worksheet, m_iTopRow, m_iLeftColumn, m_iBottomRow, m_iRightColumn - 1);
                left.ChangeFormat(f => { f.m_borderStyles[3] = borderLine; f.m_borderColors[3] = argb; });
                RangeImpl right = new RangeImpl(m_worksheet, m_iTopRow, m_iLeftColumn + 1, m_iBottomRow, m_iRightColumn);
                right.ChangeFormat(f => { f.m_borderStyles[0] = borderLine; f.m_borderColors[0] = argb; });
            }
        }

        public void BorderNone()
        {
            ChangeFormat(f => { for (int i = 0; i < f.m_borderStyles.Length; i++) f.m_borderStyles[i] = ExcelLineStyle.None; });
        }

        #endregion

        #region Sizes and groups

        public double ColumnWidth
        {
            get { return m_worksheet.GetColumnWidth(m_iLeftColumn); }
            set
            {
                for (int c = m_iLeftColumn; c <= m_iRightColumn; c++)
                    m_worksheet.SetColumnWidth(c, value);
            }
        }

        public double RowHeight
        {
            get { return m_worksheet.GetRowHeight(m_iTopRow); }
            set
            {
                for (int r = m_iTopRow; r <= m_iBottomRow; r++)
                    m_worksheet.SetRowHeight(r, value);
            }
        }

        public int ColumnGroupLevel
        {
            get
            {
                ColumnInfoRecord info = m_worksheet.ColumnInformation[m_iLeftColumn];
                return info != null ? info.OutlineLevel : 0;
            }
        }

        public IRange Group(ExcelGroupBy groupBy)
        {
            return Group(groupBy, false);
        }

        /// <summary>
        /// Puts the rows (or columns) of the range one outline level deeper (at most 7).
        /// </summary>
        public IRange Group(ExcelGroupBy groupBy, bool bCollapsed)
        {
            if (groupBy == ExcelGroupBy.ByRows)
            {
                for (int r = m_iTopRow; r <= m_iBottomRow; r++)
                {
                    RowStorage row = m_worksheet.GetOrCreateRow(r);
                    row.OutlineLevel = (ushort)Math.Min(7, row.OutlineLevel + 1);
                    if (bCollapsed)
                        row.IsHidden = true;
                }
            }
            else
            {
                for (int c = m_iLeftColumn; c <= m_iRightColumn; c++)
                {
                    ColumnInfoRecord info = m_worksheet.GetOrCreateColumnInfo(c);
                    info.OutlineLevel = (ushort)Math.Min(7, info.OutlineLevel + 1);
                    if (bCollapsed)
                        info.IsHidden = true;
                }
            }
            return this;
        }

        public IRange Ungroup(ExcelGroupBy groupBy)
        {
            if (groupBy == ExcelGroupBy.ByRows)
            {
                for (int r = m_iTopRow; r <= m_iBottomRow; r++)
                {
                    RowStorage row = m_worksheet.GetRow(r);
                    if (row != null && row.OutlineLevel > 0)
                        row.OutlineLevel--;
                }
            }
            else
            {
                for (int c = m_iLeftColumn; c <= m_iRightColumn; c++)
                {
                    ColumnInfoRecord info = m_worksheet.ColumnInformation[c];
                    if (info != null && info.OutlineLevel > 0)
                        info.OutlineLevel--;
                }
            }
            return this;
        }

        /// <summary>
        /// Hides the rows (or columns) of the range's groups and marks them collapsed.
        /// </summary>
        public void CollapseGroup(ExcelGroupBy groupBy)
        {
            SetGroupVisibility(groupBy, false);
        }

        public void ExpandGroup(ExcelGroupBy groupBy)
        {
            ExpandGroup(groupBy, ExpandCollapseFlags.Default);
        }

        public void ExpandGroup(ExcelGroupBy groupBy, ExpandCollapseFlags flags)
        {
            SetGroupVisibility(groupBy, true);
        }

        private void SetGroupVisibility(ExcelGroupBy groupBy, bool visible)
        {
            if (groupBy == ExcelGroupBy.ByRows)
            {
                for (int r = m_iTopRow; r <= m_iBottomRow; r++)
                {
                    RowStorage row = m_worksheet.GetOrCreateRow(r);
                    if (row.OutlineLevel > 0)
                        row.IsHidden = !visible;
                }
                RowStorage after = m_worksheet.GetOrCreateRow(Math.Min(WorksheetImpl.MaxRowCount, m_iBottomRow + 1));
                after.IsCollapsed = !visible;
            }
            else
            {
                for (int c = m_iLeftColumn; c <= m_iRightColumn; c++)
                {
                    ColumnInfoRecord info = m_worksheet.GetOrCreateColumnInfo(c);
                    if (info.OutlineLevel > 0)
                        info.IsHidden = !visible;
                }
                m_worksheet.GetOrCreateColumnInfo(Math.Min(WorksheetImpl.MaxColumnCount, m_iRightColumn + 1)).IsCollapsed = !visible;
            }
        }

        /// <summary>
        /// Fits the widths of the range's columns to the longest text they show.
        /// </summary>
        public void AutofitColumns()
        {
            for (int c = m_iLeftColumn; c <= Math.Min(m_iRightColumn, m_worksheet.LastColumn); c++)
            {
                double width = 0;
                foreach (KeyValuePair<long, CellData> pair in m_worksheet.CellRecords.EnumerateCells())
                {
                    int r = (int)(pair.Key >> 32), column = (int)(pair.Key & 0xFFFFFFFF);
                    if (column != c || r < m_iTopRow || r > m_iBottomRow || m_worksheet.FindMerge(r, c) != null)
                        continue;
                    string text = new RangeImpl(m_worksheet, r, c).DisplayText;
                    ExtendedFormatImpl format = Book.InnerExtFormats[pair.Value.XFIndex];
                    double scale = format.m_fontSize / Book.StandardFontSize * (format.m_bold ? 1.1 : 1);
                    foreach (string line in text.Split('\n'))
                        width = Math.Max(width, line.Length * scale);
                }
                if (width > 0)
                    m_worksheet.SetColumnWidth(c, Math.Min(255, width + 0.71));
            }
        }

        /// <summary>
        /// Fits the heights of the range's rows to their largest font and their lines of text.
        /// </summary>
        public void AutofitRows()
        {
            for (int r = m_iTopRow; r <= Math.Min(m_iBottomRow, m_worksheet.LastRow); r++)
            {
                RowStorage row = m_worksheet.GetRow(r);
                if (row == null)
                    continue;
                double height = m_worksheet.StandardHeight;
                foreach (KeyValuePair<int, CellData> pair in row.Cells)
                {
                    ExtendedFormatImpl format = Book.InnerExtFormats[pair.Value.XFIndex];
                    string text = new RangeImpl(m_worksheet, r, pair.Key).DisplayText;
                    int lines = text.Split('\n').Length;
                    height = Math.Max(height, Math.Round(format.m_fontSize * 15 / 11 * 4) / 4 * lines);
                }
                m_worksheet.InnerSetRowHeight(r, height, false, MeasureUnits.Point, false);
                row.AutoHeight = true;
            }
        }

        public void FreezePanes()
        {
            m_worksheet.FreezePanes(m_iTopRow, m_iLeftColumn);
        }

        #endregion

        #region Merge

        public bool IsMerged
        {
            get
            {
                foreach (WorksheetImpl.MergedRegion merge in m_worksheet.Merges)
                    if (merge.Intersects(m_iTopRow, m_iLeftColumn, m_iBottomRow, m_iRightColumn))
                        return true;
                return false;
            }
        }

        public IRange MergeArea
        {
            get
            {
                WorksheetImpl.MergedRegion merge = m_worksheet.FindMerge(m_iTopRow, m_iLeftColumn);
                return merge == null ? null : new RangeImpl(m_worksheet, merge.FirstRow, merge.FirstColumn, merge.LastRow, merge.LastColumn);
            }
        }

        public void Merge()
        {
            Merge(false);
        }

        public void Merge(bool clearCells)
        {
            m_worksheet.AddMerge(m_iTopRow, m_iLeftColumn, m_iBottomRow, m_iRightColumn, clearCells);
        }

        public void UnMerge()
        {
            m_worksheet.RemoveMerges(m_iTopRow, m_iLeftColumn, m_iBottomRow, m_iRightColumn);
        }

        #endregion

        #region Objects

        public ICommentShape Comment
        {
            get { return ((CommentsCollection)m_worksheet.Comments)[m_iTopRow, m_iLeftColumn]; }
        }

        public ICommentShape AddComment()
        {
            return m_worksheet.Comments.AddComment(m_iTopRow, m_iLeftColumn);
        }

        /// <summary>
        /// The text of the first cell with its formatted runs.
        /// </summary>
        public IRichTextString RichText
        {
            get { return new RichTextString(this); }
        }

        public IHyperLinks Hyperlinks
        {
            get { return new HyperLinksCollection(m_worksheet, this); }
        }

        /// <summary>
        /// The validation of the range's first cell; a range without one gets a new validation,
        /// which holds once a rule is set on it.
        /// </summary>
        public IDataValidation DataValidation
        {
            get { return m_worksheet.DataValidations.GetOrCreate(this); }
        }

        public bool HasDataValidation
        {
            get { return m_worksheet.DataValidations.Find(m_iTopRow, m_iLeftColumn) != null; }
        }

        /// <summary>
        /// The rules of exactly this range; AddCondition on a range without rules starts its block.
        /// </summary>
        public IConditionalFormats ConditionalFormats
        {
            get { return m_worksheet.ConditionalFormats.GetOrCreate(this); }
        }

        #endregion

        #region Clear, copy and move

        public void Clear()
        {
            Clear(ExcelClearOptions.ClearAll);
        }

        public void Clear(bool isClearFormat)
        {
            Clear(isClearFormat ? ExcelClearOptions.ClearAll : ExcelClearOptions.ClearContent);
        }

        public void Clear(ExcelClearOptions option)
        {
            bool content = option == ExcelClearOptions.ClearContent || option == ExcelClearOptions.ClearAll;
            bool format = option == ExcelClearOptions.ClearFormat || option == ExcelClearOptions.ClearAll;
            if (content)
                ForEachStoredCell((r, c) => m_worksheet.SetBlank(r, c));
            if (format)
            {
                ForEachStoredCell((r, c) => m_worksheet.GetCell(r, c).XFIndex = 0);
                UnMerge();
            }
            if (option == ExcelClearOptions.ClearComment || option == ExcelClearOptions.ClearAll)
                ((CommentsCollection)m_worksheet.Comments).RemoveIn(m_iTopRow, m_iLeftColumn, m_iBottomRow, m_iRightColumn);
            if (option == ExcelClearOptions.ClearConditionalFormats || option == ExcelClearOptions.ClearAll)
                m_worksheet.ConditionalFormats.RemoveIn(m_iTopRow, m_iLeftColumn, m_iBottomRow, m_iRightColumn);
            if (option == ExcelClearOptions.ClearDataValidations || option == ExcelClearOptions.ClearAll)
                m_worksheet.DataValidations.RemoveIn(m_iTopRow, m_iLeftColumn, m_iBottomRow, m_iRightColumn);
            Book.OnCellChanged();
        }

        public void Clear(ExcelMoveDirection direction)
        {
            Clear(direction, ExcelCopyRangeOptions.None);
        }

        /// <summary>
        /// Clears the range and moves the cells to its right (or below) into its place.
        /// </summary>
        public void Clear(ExcelMoveDirection direction, ExcelCopyRangeOptions options)
        {
            Clear(ExcelClearOptions.ClearAll);
            if (direction == ExcelMoveDirection.MoveLeft && m_iRightColumn < WorksheetImpl.MaxColumnCount)
            {
                int last = Math.Max(m_iRightColumn + 1, m_worksheet.LastColumn);
                new RangeImpl(m_worksheet, m_iTopRow, m_iRightColumn + 1, m_iBottomRow, last).MoveTo(new RangeImpl(m_worksheet, m_iTopRow, m_iLeftColumn));
            }
            else if (direction == ExcelMoveDirection.MoveUp && m_iBottomRow < WorksheetImpl.MaxRowCount)
            {
                int last = Math.Max(m_iBottomRow + 1, m_worksheet.LastRow);
                new RangeImpl(m_worksheet, m_iBottomRow + 1, m_iLeftColumn, last, m_iRightColumn).MoveTo(new RangeImpl(m_worksheet, m_iTopRow, m_iLeftColumn));
            }
        }

        private void ForEachStoredCell(Action<int, int> action)
        {
            List<long> keys = new List<long>();
            foreach (KeyValuePair<long, CellData> pair in m_worksheet.CellRecords.EnumerateCells())
            {
                int r = (int)(pair.Key >> 32), c = (int)(pair.Key & 0xFFFFFFFF);
                if (r >= m_iTopRow && r <= m_iBottomRow && c >= m_iLeftColumn && c <= m_iRightColumn)
                    keys.Add(pair.Key);
            }
            foreach (long key in keys)
                action((int)(key >> 32), (int)(key & 0xFFFFFFFF));
        }

        public IRange CopyTo(IRange destination)
        {
            return CopyTo(destination, ExcelCopyRangeOptions.All);
        }

        /// <summary>
        /// Copies the cells to the range starting at the destination's first cell, as the options
        /// say: None the values (a formula gives its computed value) without styles;
        /// CopyValueAndSourceFormatting the values with the styles; CopyStyles alone the styles
        /// and no contents; UpdateFormulas the formulas moved by the offset (else word for word);
        /// UpdateMerges, CopyConditionalFormats and CopyDataValidations the merges, rules and
        /// validations.
        /// </summary>
        public IRange CopyTo(IRange destination, ExcelCopyRangeOptions options)
        {
            if (destination == null)
                throw new ArgumentNullException("destination");
            WorksheetImpl target = (WorksheetImpl)destination.Worksheet;
            int rowOffset = destination.Row - m_iTopRow, columnOffset = destination.Column - m_iLeftColumn;
            int lastRow = Math.Min(m_iBottomRow, Math.Max(m_iTopRow, Math.Max(m_worksheet.LastRow, target.LastRow - rowOffset)));
            int lastColumn = Math.Min(m_iRightColumn, Math.Max(m_iLeftColumn, Math.Max(m_worksheet.LastColumn, target.LastColumn - columnOffset)));
            bool values = (options & ~ExcelCopyRangeOptions.CopyValueAndSourceFormatting) == ExcelCopyRangeOptions.None;
            List<KeyValuePair<long, CellData>> copies = new List<KeyValuePair<long, CellData>>();
            for (int r = m_iTopRow; r <= lastRow; r++)
                for (int c = m_iLeftColumn; c <= lastColumn; c++)
                {
                    CellData cell = m_worksheet.GetCell(r, c), copy = cell == null ? null : cell.Clone();
                    if (values && copy != null && copy.Formula != null)
                    {
                        copy.Value = m_worksheet.GetFormulaValue(cell, r, c);
                        copy.Formula = null;
                    }
                    copies.Add(new KeyValuePair<long, CellData>(((long)r << 32) | (uint)c, copy));
                }
            // A destination that holds the source a whole number of times takes its cells and merges
            // in each place (a fill's repeats), as they were before the copy; another size takes them
            // once, at its first cell. Rules and validations go to each place too.
            int height = m_iBottomRow - m_iTopRow + 1, width = m_iRightColumn - m_iLeftColumn + 1;
            int targetHeight = destination.LastRow - destination.Row + 1, targetWidth = destination.LastColumn - destination.Column + 1;
            if (targetHeight % height != 0 || targetWidth % width != 0)
            {
                targetHeight = height;
                targetWidth = width;
            }
            List<WorksheetImpl.MergedRegion> merges = (options & ExcelCopyRangeOptions.UpdateMerges) == 0 ? new List<WorksheetImpl.MergedRegion>()
                : m_worksheet.Merges.FindAll(merge => merge.FirstRow >= m_iTopRow && merge.LastRow <= m_iBottomRow && merge.FirstColumn >= m_iLeftColumn && merge.LastColumn <= m_iRightColumn);
            for (int repeatRow = 0; repeatRow < targetHeight; repeatRow += height)
                for (int repeatColumn = 0; repeatColumn < targetWidth; repeatColumn += width)
                    CopyCells(target, copies, merges, rowOffset + repeatRow, columnOffset + repeatColumn, options);
            if ((options & ExcelCopyRangeOptions.CopyConditionalFormats) != 0)
                m_worksheet.ConditionalFormats.CopyTo(this, target, rowOffset, columnOffset, targetHeight, targetWidth);
            if ((options & ExcelCopyRangeOptions.CopyDataValidations) != 0)
                m_worksheet.DataValidations.CopyTo(this, target, rowOffset, columnOffset, targetHeight, targetWidth);
            return new RangeImpl(target, destination.Row, destination.Column, Math.Min(WorksheetImpl.MaxRowCount, m_iBottomRow + rowOffset), Math.Min(WorksheetImpl.MaxColumnCount, m_iRightColumn + columnOffset));
        }

        /// <summary>
        /// The places (first row, first column, last row, last column) a block of this range takes
        /// in a copy moved by the offset over a destination of the given size: one block where it
        /// spans this range's rows or columns (its repeats adjoin there), else one in each repeat;
        /// cut at the sheet's edge, as the cells are.
        /// </summary>
        internal IEnumerable<int[]> CopyPlaces(int[] area, int rowOffset, int columnOffset, int targetHeight, int targetWidth)
        {
            int height = m_iBottomRow - m_iTopRow + 1, width = m_iRightColumn - m_iLeftColumn + 1;
            bool tall = area[0] == m_iTopRow && area[2] == m_iBottomRow, wide = area[1] == m_iLeftColumn && area[3] == m_iRightColumn;
            for (int r = 0; r < targetHeight; r += tall ? targetHeight : height)
                for (int c = 0; c < targetWidth; c += wide ? targetWidth : width)
                {
                    int[] place = { area[0] + rowOffset + r, area[1] + columnOffset + c,
                        Math.Min(WorksheetImpl.MaxRowCount, area[2] + rowOffset + r + (tall ? targetHeight - height : 0)),
                        Math.Min(WorksheetImpl.MaxColumnCount, area[3] + columnOffset + c + (wide ? targetWidth - width : 0)) };
                    if (place[0] <= place[2] && place[1] <= place[3])
                        yield return place;
                }
        }

        private void CopyCells(WorksheetImpl target, List<KeyValuePair<long, CellData>> copies, List<WorksheetImpl.MergedRegion> merges, int rowOffset, int columnOffset, ExcelCopyRangeOptions options)
        {
            bool contents = options != ExcelCopyRangeOptions.CopyStyles;
            bool copyStyles = (options & (ExcelCopyRangeOptions.CopyStyles | ExcelCopyRangeOptions.CopyValueAndSourceFormatting)) != 0;
            bool otherBook = target.ParentWorkbook != Book;
            foreach (KeyValuePair<long, CellData> pair in copies)
            {
                int r = (int)(pair.Key >> 32) + rowOffset, c = (int)(pair.Key & 0xFFFFFFFF) + columnOffset;
                if (r > WorksheetImpl.MaxRowCount || c > WorksheetImpl.MaxColumnCount)
                    continue;
                CellData source = pair.Value;
                if (source == null)
                {
                    if (contents)
                        target.SetBlank(r, c);
                    if (copyStyles && target.GetCell(r, c) != null)
                        target.GetCell(r, c).XFIndex = 0;
                    continue;
                }
                if (contents)
                {
                    if (source.Formula != null)
                        target.SetFormula(r, c, (options & ExcelCopyRangeOptions.UpdateFormulas) != 0 ? FormulaReferences.Offset(source.Formula, rowOffset, columnOffset) : source.Formula);
                    else if (source.Value is string)
                        target.SetText(r, c, (string)source.Value);
                    else if (source.Value is CellError)
                        target.SetError(r, c, source.Value.ToString());
                    else if (source.Value == null)
                        target.SetBlank(r, c);
                    else if (source.Value is bool)
                        target.SetBoolean(r, c, (bool)source.Value);
                    else
                        target.SetNumber(r, c, (double)source.Value);
                }
                CellData copy = target.GetOrCreateCell(r, c);
                if (contents && copyStyles && source.RichText != null)
                    copy.RichText = source.RichText.Clone();
                if (copyStyles)
                    copy.XFIndex = otherBook ? target.ParentWorkbook.InnerExtFormats.Add(Book.InnerExtFormats[source.XFIndex].Clone(target.ParentWorkbook)) : source.XFIndex;
            }
            foreach (WorksheetImpl.MergedRegion merge in merges)
                target.AddMerge(merge.FirstRow + rowOffset, merge.FirstColumn + columnOffset, merge.LastRow + rowOffset, merge.LastColumn + columnOffset, false);
        }

        /// <summary>
        /// Moves the cells to the destination: they are copied there and cleared here, and the
        /// references of the workbook's formulas to them name them where they are now.
        /// </summary>
        public void MoveTo(IRange destination)
        {
            if (destination == null)
                throw new ArgumentNullException("destination");
            if (destination.Worksheet.Workbook == m_worksheet.Workbook)
            {
                foreach (WorksheetImpl sheet in Book.InnerWorksheets)
                    foreach (KeyValuePair<long, CellData> pair in sheet.CellRecords.EnumerateCells())
                    {
                        int r = (int)(pair.Key >> 32), c = (int)(pair.Key & 0xFFFFFFFF);
                        if (pair.Value.Formula != null)
                            pair.Value.Formula = FormulaReferences.Moved(pair.Value.Formula, sheet.Name, sheet == m_worksheet && r >= m_iTopRow && r <= m_iBottomRow && c >= m_iLeftColumn && c <= m_iRightColumn, this, destination);
                    }
                m_worksheet.OnFormulasRewritten();
            }
            IRange copied = CopyTo(destination, ExcelCopyRangeOptions.CopyStyles | ExcelCopyRangeOptions.UpdateMerges);
            WorksheetImpl target = (WorksheetImpl)destination.Worksheet;
            ForEachStoredCell((r, c) =>
            {
                if (target == m_worksheet && r >= copied.Row && r <= copied.LastRow && c >= copied.Column && c <= copied.LastColumn)
                    return;
                m_worksheet.SetBlank(r, c);
                m_worksheet.GetCell(r, c).XFIndex = 0;
            });
            foreach (WorksheetImpl.MergedRegion merge in m_worksheet.Merges.ToArray())
                if (merge.FirstRow >= m_iTopRow && merge.LastRow <= m_iBottomRow && merge.FirstColumn >= m_iLeftColumn && merge.LastColumn <= m_iRightColumn
                    && !(target == m_worksheet && merge.FirstRow >= copied.Row && merge.LastRow <= copied.LastRow && merge.FirstColumn >= copied.Column && merge.LastColumn <= copied.LastColumn))
                    m_worksheet.Merges.Remove(merge);
        }

        #endregion

        public override string ToString()
        {
            return AddressGlobal;
        }

        public override bool Equals(object obj)
        {
            RangeImpl other = obj as RangeImpl;
            return other != null && other.m_worksheet == m_worksheet && other.m_iTopRow == m_iTopRow && other.m_iLeftColumn == m_iLeftColumn
                && other.m_iBottomRow == m_iBottomRow && other.m_iRightColumn == m_iRightColumn;
        }

        public override int GetHashCode()
        {
            return m_iTopRow ^ (m_iLeftColumn << 20) ^ (m_iBottomRow << 7) ^ (m_iRightColumn << 13);
        }
    }

    /// <summary>
    /// The borders of a range: an edge applies to the cells along it.
    /// </summary>
    internal class RangeBorders : IBorders
    {
        private readonly RangeImpl m_range;

        internal RangeBorders(RangeImpl range)
        {
            m_range = range;
        }

        public IApplication Application
        {
            get { return m_range.Application; }
        }

        public object Parent
        {
            get { return m_range; }
        }

        public int Count
        {
            get { return 6; }
        }

        private BordersCollection All
        {
            get { return new BordersCollection((IFormatHolder)m_range.CellStyle); }
        }

        public IBorder this[ExcelBordersIndex index]
        {
            get
            {
                RangeImpl edge;
                switch (index)
                {
                    case ExcelBordersIndex.EdgeTop: edge = new RangeImpl((WorksheetImpl)m_range.Worksheet, m_range.Row, m_range.Column, m_range.Row, m_range.LastColumn); break;
                    case ExcelBordersIndex.EdgeBottom: edge = new RangeImpl((WorksheetImpl)m_range.Worksheet, m_range.LastRow, m_range.Column, m_range.LastRow, m_range.LastColumn); break;
                    case ExcelBordersIndex.EdgeLeft: edge = new RangeImpl((WorksheetImpl)m_range.Worksheet, m_range.Row, m_range.Column, m_range.LastRow, m_range.Column); break;
                    case ExcelBordersIndex.EdgeRight: edge = new RangeImpl((WorksheetImpl)m_range.Worksheet, m_range.Row, m_range.LastColumn, m_range.LastRow, m_range.LastColumn); break;
                    default: edge = m_range; break;
                }
                return new BorderImpl((IFormatHolder)edge.CellStyle, index);
            }
        }

        public ExcelKnownColors Color
        {
            get { return All.Color; }
            set { All.Color = value; }
        }

        public Color ColorRGB
        {
            get { return All.ColorRGB; }
            set { All.ColorRGB = value; }
        }

        public ExcelLineStyle LineStyle
        {
            get { return All.LineStyle; }
            set { All.LineStyle = value; }
        }

        public ExcelLineStyle Value
        {
            get { return LineStyle; }
            set { LineStyle = value; }
        }

        public IEnumerator<IBorder> GetEnumerator()
        {
            return All.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// One range moved from cell to cell by ResetRowColumn.
    /// </summary>
    public class MigrantRangeImpl : RangeImpl, IMigrantRange
    {
        internal MigrantRangeImpl(WorksheetImpl sheet)
            : base(sheet, 1, 1)
        {
        }

        public void ResetRowColumn(int iRow, int iColumn)
        {
            m_iTopRow = m_iBottomRow = iRow;
            m_iLeftColumn = m_iRightColumn = iColumn;
        }
    }
}
