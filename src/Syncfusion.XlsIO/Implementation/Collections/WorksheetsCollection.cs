/*
 * Keeps a workbook's worksheets in a list whose order is the tab order, and the defined names of a
 * workbook or of one sheet in a second list. Sheets and names are looked up by name without regard
 * to case, and adding a duplicate is refused. Each sheet's Index is rewritten after every add,
 * remove or move so that it always equals its list position. Adding or removing a sheet restarts
 * sheet calculations on whichever sheet has an engine. Removing a sheet also clamps the workbook's
 * active sheet index, and it signals a cell change when a formula or defined name mentions the
 * sheet.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Syncfusion.XlsIO.Implementation.Collections
{
    /// <summary>
    /// The worksheets of a workbook, in tab order; it is also the workbook's tab sheets.
    /// </summary>
    public class WorksheetsCollection : IWorksheets, ITabSheets
    {
        private readonly WorkbookImpl m_book;

        private readonly List<WorksheetImpl> m_list = new List<WorksheetImpl>();

        internal WorksheetsCollection(WorkbookImpl book)
        {
            m_book = book;
        }

        internal List<WorksheetImpl> InnerList
        {
            get { return m_list; }
        }

        public IApplication Application
        {
            get { return m_book.Application; }
        }

        public object Parent
        {
            get { return m_book; }
        }

        public int Count
        {
            get { return m_list.Count; }
        }

        public IWorksheet this[int index]
        {
            get { return m_list[index]; }
        }

        ITabSheet ITabSheets.this[int index]
        {
            get { return m_list[index]; }
        }

        public IWorksheet this[string sheetName]
        {
            get
            {
                foreach (WorksheetImpl sheet in m_list)
                    if (string.Equals(sheet.Name, sheetName, StringComparison.OrdinalIgnoreCase))
                        return sheet;
                // No sheet has that name: callers get null instead of an exception.
                return null;
            }
        }

        public IWorksheet Create()
        {
            // Starts after the current count and skips taken names, e.g. with Sheet1, Sheet2 and
            // Sheet4 it tries Sheet4, then takes Sheet5; the lookup ignores case, so "sheet4" also
            // counts as taken.
            int i = m_list.Count + 1;
            while (this["Sheet" + i] != null)
                i++;
            return Create("Sheet" + i);
        }

        public IWorksheet Create(string name)
        {
            // Null, empty and duplicate names (compared without case) are rejected before anything
            // changes.
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("A sheet needs a name.", "name");
            if (this[name] != null)
                throw new ArgumentException("A sheet with the name " + name + " already exists.", "name");
            WorksheetImpl sheet = new WorksheetImpl(m_book, name);
            m_list.Add(sheet);
            // The sheet was just appended, so its position is Count - 1; the index is set before
            // calculations restart.
            sheet.Index = m_list.Count - 1;
            RegisterSheetsAgain();
            return sheet;
        }

        public void Remove(IWorksheet sheet)
        {
            // A sheet that is not a WorksheetImpl, or is not in this list, gives -1 and nothing
            // happens.
            int index = m_list.IndexOf(sheet as WorksheetImpl);
            if (index >= 0)
                Remove(index);
        }

        public void Remove(string sheetName)
        {
            IWorksheet sheet = this[sheetName];
            if (sheet != null)
                Remove(sheet);
        }

        public void Remove(int index)
        {
            WorksheetImpl sheet = m_list[index];
            // Calculations are turned off on the sheet and the engines dropped while it is still
            // listed, before the list and the indexes change.
            sheet.DisableSheetCalculations();
            m_book.DropInternalEngines();
            m_list.RemoveAt(index);
            Renumber();
            RegisterSheetsAgain();
            // Keeps the active index inside the list, e.g. three sheets with the active one at 2:
            // after a removal the count is 2, so it becomes 1; an empty list gives 0.
            if (m_book.ActiveSheetIndex >= m_list.Count)
                m_book.ActiveSheetIndex = Math.Max(0, m_list.Count - 1);
            // The sheet is out of the list by now, so its own local names are not searched; only
            // the workbook's and the remaining sheets' names are.
            if (IsNamed(sheet.Name))
                m_book.OnCellChanged();
        }

        /// <summary>
        /// Whether a formula or a defined name of the workbook names the sheet: only then can its
        /// removal change a computed value.
        /// </summary>
        private bool IsNamed(string sheetName)
        {
            // Any non-null result from the formula search counts as a mention.
            if (m_book.FindAll(sheetName, ExcelFindType.Formula) != null)
                return true;
            List<INames> names = new List<INames> { m_book.Names };
            foreach (WorksheetImpl other in m_list)
                names.Add(other.Names);
            // A case-insensitive substring search in each name's Value, where a null Value is
            // searched as empty.
            foreach (INames collection in names)
                for (int i = 0; i < collection.Count; i++)
                    if ((collection[i].Value ?? string.Empty).IndexOf(sheetName, StringComparison.OrdinalIgnoreCase) >= 0)
                        return true;
            return false;
        }

        public void Move(int iOldIndex, int iNewIndex)
        {
            WorksheetImpl sheet = m_list[iOldIndex];
            // The insert index applies to the shortened list, e.g. [A,B,C] with Move(0,2) gives
            // [B,C] and then [B,C,A]; calculations are not restarted.
            m_list.RemoveAt(iOldIndex);
            m_list.Insert(iNewIndex, sheet);
            Renumber();
        }

        // With sheet calculations on, they start again on the sheets there now, as after a
        // rename: an added sheet gets its own engine, and a removed one leaves the sheet family.
        private void RegisterSheetsAgain()
        {
            // Only the first sheet with an engine is restarted; when none has one, calculations
            // are off and nothing happens.
            WorksheetImpl calculating = m_list.Find(s => s.CalcEngine != null);
            if (calculating != null)
                calculating.RestartSheetCalculations();
        }

        private void Renumber()
        {
            for (int i = 0; i < m_list.Count; i++)
                m_list[i].Index = i;
        }

        public IRange[] FindAll(string findValue, ExcelFindType flags)
        {
            return m_book.FindAll(findValue, flags);
        }

        public IEnumerator<IWorksheet> GetEnumerator()
        {
            // Walks a copy of the list, so removing or adding sheets during a foreach does not
            // break the enumeration.
            foreach (WorksheetImpl sheet in m_list.ToArray())
                yield return sheet;
        }

        IEnumerator<ITabSheet> IEnumerable<ITabSheet>.GetEnumerator()
        {
            foreach (WorksheetImpl sheet in m_list.ToArray())
                yield return sheet;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The defined names of a workbook, or the local names of one worksheet.
    /// </summary>
    public class WorkbookNamesCollection : INames
    {
        private readonly WorkbookImpl m_book;

        /// <summary>
        /// Null for the workbook's own names; Parent then falls back to the book.
        /// </summary>
        private readonly WorksheetImpl m_sheet;

        private readonly List<NameImpl> m_list = new List<NameImpl>();

        internal WorkbookNamesCollection(WorkbookImpl book, WorksheetImpl sheet)
        {
            m_book = book;
            m_sheet = sheet;
        }

        internal WorkbookImpl Book
        {
            get { return m_book; }
        }

        internal WorksheetImpl Worksheet
        {
            get { return m_sheet; }
        }

        public IApplication Application
        {
            get { return m_book.Application; }
        }

        public object Parent
        {
            get { return (object)m_sheet ?? m_book; }
        }

        public int Count
        {
            get { return m_list.Count; }
        }

        public IName this[int index]
        {
            get { return m_list[index]; }
        }

        public IName this[string name]
        {
            get
            {
                foreach (NameImpl item in m_list)
                    if (string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase))
                        return item;
                return null;
            }
        }

        public IName Add(string name)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("A name is needed.", "name");
            if (Contains(name))
                throw new ArgumentException("The name " + name + " already exists.", "name");
            // Null, empty and duplicate names (compared without case) are rejected first, so the
            // list never holds two entries that differ only in case.
            NameImpl item = new NameImpl(this, name);
            m_list.Add(item);
            return item;
        }

        public IName Add(string name, IRange namedObject)
        {
            IName item = Add(name);
            // The name is already listed when the range is assigned, so a failing assignment
            // leaves it in place.
            item.RefersToRange = namedObject;
            return item;
        }

        public IName Add(IName name)
        {
            IName item = Add(name.Name);
            // Only the name and its Value are copied from the given name.
            item.Value = name.Value;
            return item;
        }

        public void Remove(string name)
        {
            // An unknown name is ignored.
            NameImpl item = this[name] as NameImpl;
            if (item != null)
                m_list.Remove(item);
        }

        public void RemoveAt(int index)
        {
            m_list.RemoveAt(index);
        }

        internal void Remove(NameImpl name)
        {
            m_list.Remove(name);
        }

        public bool Contains(string name)
        {
            return this[name] != null;
        }

        internal int IndexOf(NameImpl name)
        {
            return m_list.IndexOf(name);
        }

        public IEnumerator<IName> GetEnumerator()
        {
            // Enumerates a snapshot, so names can be removed while iterating.
            foreach (NameImpl item in m_list.ToArray())
                yield return item;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
