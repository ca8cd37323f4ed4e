using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.Calculate;

namespace Syncfusion.UI.Xaml.CellGrid
{
    /// <summary>
    /// The formula engine of a grid: the calculation engine of the object model, with what the
    /// grid adds (named ranges by scope, the cells a formula depends on, the grid's sheet
    /// registration).
    /// </summary>
    public partial class FormulaEngine : CalcEngine
    {
        /// <summary>
        /// Set while a formula of a conditional format or a data validation is computed, so the
        /// grid does not take it for the edit of the cell.
        /// </summary>
        public bool isFormulainConditionalFormat;

        private CellTable precedentCells;
        private CellTable dependentCells;

        /// <summary>
        /// Creates the engine of a grid.
        /// </summary>
        public FormulaEngine(ICalcData grid)
            : base(grid)
        {
        }

        /// <summary>
        /// Gets or sets whether the references inside the arguments of library functions count as
        /// cells the formula depends on. The calculation engine reads each cell of a function's
        /// ranges through <see cref="CalcEngine.GetValueFromArg(string)"/>, which records it, so
        /// the grid's setting of true is what the engine does.
        /// </summary>
        public bool ForceParsingOfLibraryFunctionArguments { get; set; }

        /// <summary>
        /// The formula cells that depend on each cell: cell key ("!0!A1") to a table whose keys
        /// are the dependent formula cells. The tables are views of the engine's own dependency
        /// lists, so the dependencies the grid moves or removes are the engine's.
        /// </summary>
        public Hashtable PrecedentCells
        {
            get
            {
                if (precedentCells == null)
                    precedentCells = new CellTable(this, true);
                return precedentCells;
            }
        }

        /// <summary>
        /// The cells each formula cell refers to: formula cell key to a table whose keys are the
        /// cells of its formula (views of the engine's own lists, like <see cref="PrecedentCells"/>).
        /// </summary>
        public new Hashtable DependentCells
        {
            get
            {
                if (dependentCells == null)
                    dependentCells = new CellTable(this, false);
                return dependentCells;
            }
        }

        /// <summary>
        /// The column number of a cell reference such as "B3" (2).
        /// </summary>
        public int ColumnIndex(string s)
        {
            return ColIndex(s);
        }

        /// <summary>
        /// Registers a grid as a sheet of a family, with its own engine.
        /// </summary>
        public static new void RegisterGridAsSheet(string refName, ICalcData model, int sheetFamilyID)
        {
            var grid = model as ObdeDex;
            CalcEngine engine = grid != null ? (CalcEngine)grid.FormulaEngine : null;
            if (engine != null)
                engine.RegisterGridAsSheet(refName, model, sheetFamilyID);
        }

        /// <summary>
        /// Defines a name for a range, known in the workbook ("Workbook" scope) or on one sheet
        /// (the scope is the sheet's name).
        /// </summary>
        public bool AddNamedRange(string name, string range, string scope)
        {
            if (string.IsNullOrEmpty(scope) || scope == "Workbook")
                return AddNamedRange(name, range);
            return AddNamedRange(scope + "!" + name, range);
        }

        /// <summary>
        /// A table over one of the engine's dependency lists: the cells each cell's formula
        /// dependents are (the engine's DependentCells, lists) or the cells each formula cell
        /// refers to (the engine's DependentFormulaCells, tables).
        /// </summary>
        private sealed class CellTable : Hashtable
        {
            private readonly CalcEngine engine;
            private readonly bool dependents;

            internal CellTable(CalcEngine engine, bool dependents)
            {
                this.engine = engine;
                this.dependents = dependents;
            }

            private Dictionary<object, object> Source
            {
                get { return dependents ? engine.DependentCells : engine.DependentFormulaCells; }
            }

            public override object this[object key]
            {
                get
                {
                    object cells;
                    if (key == null || !Source.TryGetValue(key, out cells))
                        return null;
                    if (cells is List<object>)
                        return new DependentList((List<object>)cells);
                    if (cells is Dictionary<object, object>)
                        return new ReferenceTable((Dictionary<object, object>)cells);
                    return null;
                }
                set
                {
                    Hashtable table = value as Hashtable;
                    if (table == null)
                    {
                        Source.Remove(key);
                        return;
                    }
                    if (dependents)
                        Source[key] = table.Keys.Cast<object>().ToList();
                    else
                        Source[key] = table.Keys.Cast<object>().ToDictionary(k => k, k => (object)string.Empty);
                }
            }

            public override int Count
            {
                get { return Source.Count; }
            }

            public override ICollection Keys
            {
                get { return Source.Keys.ToList(); }
            }

            public override ICollection Values
            {
                get { return Source.Keys.Select(k => this[k]).ToList(); }
            }

            public override bool ContainsKey(object key)
            {
                return key != null && Source.ContainsKey(key);
            }

            public override bool Contains(object key)
            {
                return ContainsKey(key);
            }

            public override void Add(object key, object value)
            {
                if (Source.ContainsKey(key))
                    throw new ArgumentException("An item with the same key has already been added.");
                this[key] = value;
            }

            public override void Remove(object key)
            {
                Source.Remove(key);
            }

            public override void Clear()
            {
                Source.Clear();
            }

            public override object Clone()
            {
                Hashtable copy = new Hashtable();
                foreach (object key in Source.Keys)
                    copy[key] = this[key];
                return copy;
            }

            public override IDictionaryEnumerator GetEnumerator()
            {
                return ((Hashtable)Clone()).GetEnumerator();
            }
        }

        /// <summary>
        /// The cells one formula cell refers to, as the keys of a table.
        /// </summary>
        private sealed class ReferenceTable : Hashtable
        {
            private readonly Dictionary<object, object> cells;

            internal ReferenceTable(Dictionary<object, object> cells)
            {
                this.cells = cells;
                foreach (var pair in cells)
                    base.Add(pair.Key, pair.Value);
            }

            public override void Remove(object key)
            {
                base.Remove(key);
                cells.Remove(key);
            }

            public override void Add(object key, object value)
            {
                base.Add(key, value);
                cells[key] = value;
            }

            public override void Clear()
            {
                base.Clear();
                cells.Clear();
            }

            public override object Clone()
            {
                Hashtable copy = new Hashtable();
                foreach (DictionaryEntry entry in (IDictionary)this)
                    copy.Add(entry.Key, entry.Value);
                return copy;
            }
        }

        /// <summary>
        /// The dependent formula cells of one cell, as the keys of a table.
        /// </summary>
        private sealed class DependentList : Hashtable
        {
            private readonly List<object> list;

            internal DependentList(List<object> list)
            {
                this.list = list;
                foreach (object item in list)
                {
                    if (item != null && !base.ContainsKey(item))
                        base.Add(item, string.Empty);
                }
            }

            public override void Remove(object key)
            {
                base.Remove(key);
                list.Remove(key);
            }

            public override void Add(object key, object value)
            {
                base.Add(key, value);
                if (!list.Contains(key))
                    list.Add(key);
            }

            public override void Clear()
            {
                base.Clear();
                list.Clear();
            }

            public override object Clone()
            {
                Hashtable copy = new Hashtable();
                foreach (DictionaryEntry entry in (IDictionary)this)
                    copy.Add(entry.Key, entry.Value);
                return copy;
            }
        }
    }
}
