/*
 * Keeps a worksheet's data validations so that each cell belongs to at most one of them, with each
 * validation's cells held as a list of rectangles of the form {firstRow, firstColumn, lastRow,
 * lastColumn}. A caller asks GetOrCreate for the validation of a range, and editing AllowType or a
 * formula then calls Attach through Changed, which puts the validation on the sheet and cuts its
 * rectangles out of every other validation. Row or column shifts, removals and range copies
 * rewrite the rectangles in place. A validation left with no rectangles is dropped from the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Syncfusion.XlsIO.FormulaUtil;

namespace Syncfusion.XlsIO.Implementation.Collections
{
    /// <summary>
    /// The data validations of a worksheet, each with the cells it applies to.
    /// </summary>
    public class DataValidationCollection : IEnumerable<DataValidationImpl>
    {
        /// <summary>
        /// Sheet that new validations and their addresses are built against.
        /// </summary>
        private readonly WorksheetImpl m_sheet;

        /// <summary>
        /// Validations in the order they were attached; Find returns the first one that matches.
        /// </summary>
        private readonly List<DataValidationImpl> m_list = new List<DataValidationImpl>();

        internal DataValidationCollection(WorksheetImpl sheet)
        {
            m_sheet = sheet;
        }

        public int Count
        {
            get { return m_list.Count; }
        }

        public DataValidationImpl this[int index]
        {
            get { return m_list[index]; }
        }

        /// <summary>
        /// Returns the first validation in list order whose rectangles hold the cell, or null if
        /// none does.
        /// </summary>
        internal DataValidationImpl Find(int row, int column)
        {
            return m_list.Find(v => v.Contains(row, column));
        }

        /// <summary>
        /// The validation of the range's first cell; for a range without one, a new validation
        /// for the range that joins the sheet once its type is set.
        /// </summary>
        internal DataValidationImpl GetOrCreate(RangeImpl range)
        {
            // Only the range's top-left cell is looked up, so a range whose other cells carry a
            // validation still gets a fresh one when that cell has none.
            DataValidationImpl found = Find(range.Row, range.Column);
            // A validation is shared only when one of its rectangles holds the whole range, so
            // edits through it reach all of its cells.
            if (found != null && found.Covers(range))
                return found;
            // The new validation is not in the list yet; it joins through Attach once a setter
            // that calls Changed runs, and until then the sheet is unchanged.
            DataValidationImpl validation = new DataValidationWrapper(this, m_sheet);
            // Starting from the first cell's rules means that editing part of a validated area
            // keeps its other settings, and attaching it then cuts that part out of the old
            // validation.
            if (found != null)
                validation.CopyRules(found);
            validation.AddArea(range.Row, range.Column, range.LastRow, range.LastColumn);
            return validation;
        }

        /// <summary>
        /// Puts a validation on the sheet; the cells it covers leave any other validation.
        /// </summary>
        internal void Attach(DataValidationImpl validation)
        {
            // Every AllowType, FirstFormula and SecondFormula assignment calls back here, so after
            // the first one this returns at once.
            if (m_list.Contains(validation))
                return;
            // The validation is not yet in the list while cutting, so it never cuts its own
            // rectangles; adding it before this loop would empty it.
            foreach (int[] area in validation.Areas)
                RemoveIn(area[0], area[1], area[2], area[3]);
            m_list.Add(validation);
        }

        internal void RemoveIn(int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            // Loops over a snapshot because validations left with no cells are removed from the
            // list during the loop.
            foreach (DataValidationImpl validation in m_list.ToArray())
            {
                validation.Cut(firstRow, firstColumn, lastRow, lastColumn);
                if (validation.Areas.Count == 0)
                    m_list.Remove(validation);
            }
        }

        /// <summary>
        /// The shift delegate maps an old row or column index to its new one; each validation moves
        /// its own rectangles, and any validation left with no rectangles is dropped.
        /// </summary>
        internal void Shift(bool rows, FormulaReferences.ShiftIndex shift)
        {
            foreach (DataValidationImpl validation in m_list.ToArray())
            {
                validation.ShiftAreas(rows, shift);
                if (validation.Areas.Count == 0)
                    m_list.Remove(validation);
            }
        }

        /// <summary>
        /// Copies the validations of a source range's cells, as they were before the copy, to the
        /// same place of a target sheet moved by the offset, in each repeat of a destination of the
        /// given size; they take the place of the validations the destination held.
        /// </summary>
        internal void CopyTo(RangeImpl source, WorksheetImpl target, int rowOffset, int columnOffset, int targetHeight, int targetWidth)
        {
            // Copies are gathered before the destination is cleared, so when the target is this
            // same sheet the copies reflect the validations as they were before the copy.
            List<DataValidationImpl> copies = new List<DataValidationImpl>();
            foreach (DataValidationImpl validation in m_list)
            {
                foreach (int[] area in validation.Areas)
                {
                    // Clips each rectangle to the source range, e.g. rows 1–10 against a source of
                    // rows 5–20 give rows 5–10; a rectangle that misses the source is skipped.
                    int top = Math.Max(area[0], source.Row), left = Math.Max(area[1], source.Column);
                    int bottom = Math.Min(area[2], source.LastRow), right = Math.Min(area[3], source.LastColumn);
                    if (top > bottom || left > right)
                        continue;
                    // One copy is made per clipped rectangle, and it gets every place CopyPlaces
                    // yields for that rectangle.
                    DataValidationImpl copy = new DataValidationWrapper(target.DataValidations, target);
                    copy.CopyRules(validation);
                    foreach (int[] place in source.CopyPlaces(new[] { top, left, bottom, right }, rowOffset, columnOffset, targetHeight, targetWidth))
                        copy.AddArea(place[0], place[1], place[2], place[3]);
                    // A copy with no places would only be an empty validation, so it is not kept.
                    if (copy.Areas.Count > 0)
                        copies.Add(copy);
                }
            }
            // Clears the whole destination block, which starts at the source's top-left plus the
            // offset and is targetHeight by targetWidth cells, so the copies replace what was
            // there.
            target.DataValidations.RemoveIn(source.Row + rowOffset, source.Column + columnOffset, source.Row + rowOffset + targetHeight - 1, source.Column + columnOffset + targetWidth - 1);
            // The copies go straight into the list rather than through Attach; the RemoveIn call
            // above has already cleared their cells.
            target.DataValidations.m_list.AddRange(copies);
        }

        public IEnumerator<DataValidationImpl> GetEnumerator()
        {
            return m_list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A data validation: the kind of value its cells may take, its bounds, and the prompt and
    /// error shown.
    /// </summary>
    public class DataValidationImpl : IDataValidation
    {
        /// <summary>
        /// Collection that Changed attaches this validation to.
        /// </summary>
        private readonly DataValidationCollection m_collection;

        private readonly WorksheetImpl m_sheet;

        /// <summary>
        /// Rectangles as {firstRow, firstColumn, lastRow, lastColumn}, inclusive; ShiftAreas
        /// changes these arrays in place.
        /// </summary>
        private readonly List<int[]> m_areas = new List<int[]>();

        private ExcelDataType m_allowType;

        private string m_firstFormula;

        private string m_secondFormula;

        internal DataValidationImpl(DataValidationCollection collection, WorksheetImpl sheet)
        {
            m_collection = collection;
            m_sheet = sheet;
            // A new validation allows empty cells, shows both boxes and compares with Between.
            IsEmptyCellAllowed = true;
            ShowPromptBox = true;
            ShowErrorBox = true;
            CompareOperator = ExcelDataValidationComparisonOperator.Between;
        }

        internal List<int[]> Areas
        {
            get { return m_areas; }
        }

        /// <summary>
        /// The cells it applies to, as a space-separated list of addresses.
        /// </summary>
        internal string Address
        {
            get
            {
                List<string> parts = new List<string>();
                // One address per rectangle, joined by single spaces in list order.
                foreach (int[] area in m_areas)
                    parts.Add(new RangeImpl(m_sheet, area[0], area[1], area[2], area[3]).AddressLocal);
                return string.Join(" ", parts.ToArray());
            }
        }

        internal void AddArea(int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            m_areas.Add(new[] { firstRow, firstColumn, lastRow, lastColumn });
        }

        /// <summary>
        /// True when any one rectangle holds the cell, bounds inclusive.
        /// </summary>
        internal bool Contains(int row, int column)
        {
            foreach (int[] area in m_areas)
                if (row >= area[0] && row <= area[2] && column >= area[1] && column <= area[3])
                    return true;
            return false;
        }

        /// <summary>
        /// The range must lie inside a single rectangle, so a range spread over two adjoining
        /// rectangles is not covered.
        /// </summary>
        internal bool Covers(RangeImpl range)
        {
            foreach (int[] area in m_areas)
                if (range.Row >= area[0] && range.LastRow <= area[2] && range.Column >= area[1] && range.LastColumn <= area[3])
                    return true;
            return false;
        }

        /// <summary>
        /// Takes a rectangle out of the areas, splitting an area around it.
        /// </summary>
        internal void Cut(int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            List<int[]> result = new List<int[]>();
            foreach (int[] a in m_areas)
            {
                // A rectangle that does not overlap the cut is kept as it is.
                if (firstRow > a[2] || lastRow < a[0] || firstColumn > a[3] || lastColumn < a[1])
                {
                    result.Add(a);
                    continue;
                }
                // What is left is split into at most four pieces: full-width bands above and below
                // the cut, then left and right pieces within the overlapping rows. For example,
                // rows 1–10 and columns 1–5 cut by rows 4–6 and columns 2–3 give {1,1,3,5},
                // {7,1,10,5}, {4,1,6,1} and {4,4,6,5}.
                if (a[0] < firstRow) result.Add(new[] { a[0], a[1], firstRow - 1, a[3] });
                if (a[2] > lastRow) result.Add(new[] { lastRow + 1, a[1], a[2], a[3] });
                int top = Math.Max(a[0], firstRow), bottom = Math.Min(a[2], lastRow);
                if (a[1] < firstColumn) result.Add(new[] { top, a[1], bottom, firstColumn - 1 });
                if (a[3] > lastColumn) result.Add(new[] { top, lastColumn + 1, bottom, a[3] });
            }
            m_areas.Clear();
            m_areas.AddRange(result);
        }

        internal void ShiftAreas(bool rows, FormulaReferences.ShiftIndex shift)
        {
            // Walks backwards so that RemoveAt does not skip the next rectangle.
            for (int i = m_areas.Count - 1; i >= 0; i--)
            {
                int[] a = m_areas[i];
                int first = rows ? a[0] : a[1], last = rows ? a[2] : a[3];
                // The flag passed to shift is false for the first edge and true for the last, so
                // the delegate can treat the two edges differently.
                shift(ref first, false);
                shift(ref last, true);
                // When the first edge ends up past the last one, the rectangle has no cells left
                // and is dropped.
                if (first > last)
                {
                    m_areas.RemoveAt(i);
                    continue;
                }
                if (rows) { a[0] = first; a[2] = last; }
                else { a[1] = first; a[3] = last; }
            }
        }

        /// <summary>
        /// Copies every rule, message and flag but no rectangles. It writes the fields directly, so
        /// the copy is not attached.
        /// </summary>
        internal void CopyRules(DataValidationImpl other)
        {
            m_allowType = other.m_allowType;
            m_firstFormula = other.m_firstFormula;
            m_secondFormula = other.m_secondFormula;
            CompareOperator = other.CompareOperator;
            IsEmptyCellAllowed = other.IsEmptyCellAllowed;
            IsSuppressDropDownArrow = other.IsSuppressDropDownArrow;
            ShowPromptBox = other.ShowPromptBox;
            ShowErrorBox = other.ShowErrorBox;
            PromptBoxTitle = other.PromptBoxTitle;
            PromptBoxText = other.PromptBoxText;
            ErrorBoxTitle = other.ErrorBoxTitle;
            ErrorBoxText = other.ErrorBoxText;
            ErrorStyle = other.ErrorStyle;
        }

        private void Changed()
        {
            // The first change puts a validation made by GetOrCreate on the sheet; later changes
            // do nothing here.
            m_collection.Attach(this);
        }

        public IApplication Application
        {
            get { return m_sheet.Application; }
        }

        public object Parent
        {
            get { return m_sheet; }
        }

        public ExcelDataType AllowType
        {
            get { return m_allowType; }
            set
            {
                m_allowType = value;
                Changed();
            }
        }

        /// <summary>
        /// This setter and the ones below do not call Changed, so setting only them leaves a new
        /// validation unattached.
        /// </summary>
        public ExcelDataValidationComparisonOperator CompareOperator { get; set; }

        /// <summary>
        /// The first bound, or the list source: "\"a,b,c\"" for a list of values, or a
        /// reference such as "=$A$1:$A$5".
        /// </summary>
        public string FirstFormula
        {
            get { return m_firstFormula; }
            set
            {
                m_firstFormula = value;
                Changed();
            }
        }

        public string SecondFormula
        {
            get { return m_secondFormula; }
            set
            {
                m_secondFormula = value;
                Changed();
            }
        }

        public DateTime FirstDateTime
        {
            get { return ToDate(m_firstFormula); }
            // Writes the OLE Automation serial with the invariant culture, which matches the
            // invariant parse that ToDate tries first.
            set { FirstFormula = value.ToOADate().ToString(System.Globalization.CultureInfo.InvariantCulture); }
        }

        public DateTime SecondDateTime
        {
            get { return ToDate(m_secondFormula); }
            set { SecondFormula = value.ToOADate().ToString(System.Globalization.CultureInfo.InvariantCulture); }
        }

        private static DateTime ToDate(string formula)
        {
            double serial;
            // A leading '=' is stripped and a number such as "=2.5" is read as an OLE Automation
            // serial.
            if (formula != null && double.TryParse(formula.TrimStart('='), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out serial))
                return DateTime.FromOADate(serial);
            DateTime date;
            // Otherwise the text is parsed as a date in the current culture; null or unparsable
            // text gives DateTime.MinValue.
            return formula != null && DateTime.TryParse(formula.TrimStart('='), out date) ? date : DateTime.MinValue;
        }

        /// <summary>
        /// The values of a list validation written in its formula; null for a list taken from
        /// cells.
        /// </summary>
        public string[] ListOfValues
        {
            get
            {
                // Only a User validation whose first formula starts with a quote has inline
                // values.
                if (m_allowType != ExcelDataType.User || m_firstFormula == null || !m_firstFormula.StartsWith("\""))
                    return null;
                // Strips the quotes and splits on commas, so "\"a,b\"" gives {"a","b"}; a value
                // that holds a comma comes back as two values.
                return m_firstFormula.Trim('"').Split(',');
            }
            set
            {
                // Setting the type field directly avoids a second Changed call; the FirstFormula
                // assignment below makes the one call.
                m_allowType = ExcelDataType.User;
                FirstFormula = value == null ? null : "\"" + string.Join(",", value) + "\"";
            }
        }

        /// <summary>
        /// The cells a list validation takes its values from.
        /// </summary>
        public IRange DataRange
        {
            get
            {
                // Inline quoted lists, empty formulas and types other than User give null.
                if (m_allowType != ExcelDataType.User || string.IsNullOrEmpty(m_firstFormula) || m_firstFormula.StartsWith("\""))
                    return null;
                return m_sheet.ParentWorkbook.ParseRange(m_firstFormula, m_sheet);
            }
            set
            {
                m_allowType = ExcelDataType.User;
                // The global address makes the range refer to its own sheet.
                FirstFormula = value == null ? null : "=" + value.AddressGlobal;
            }
        }

        public bool IsListInFormula
        {
            // Unlike ListOfValues, this does not check AllowType.
            get { return m_firstFormula != null && m_firstFormula.StartsWith("\""); }
        }

        public bool IsEmptyCellAllowed { get; set; }

        public bool IsSuppressDropDownArrow { get; set; }

        public bool ShowPromptBox { get; set; }

        public bool ShowErrorBox { get; set; }

        public string PromptBoxTitle { get; set; }

        public string PromptBoxText { get; set; }

        public string ErrorBoxTitle { get; set; }

        public string ErrorBoxText { get; set; }

        public ExcelErrorStyle ErrorStyle { get; set; }
    }
}
