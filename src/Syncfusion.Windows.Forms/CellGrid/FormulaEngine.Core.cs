using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Syncfusion.Calculate;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// Data of a grid for the formula engine: the values of its cells, and the values of the
    /// cells its formulas refer to.
    /// </summary>
    public interface ICalcData : Syncfusion.Calculate.ICalcData
    {
        /// <summary>
        /// The value of a cell a formula refers to (computed again when it is out of date).
        /// </summary>
        string GetDependentCellValue(int row, int col);

        /// <summary>
        /// The number of rows of the grid (whole-column references end here).
        /// </summary>
        int RowCount { get; }

        /// <summary>
        /// The number of columns of the grid (whole-row references end here).
        /// </summary>
        int ColumnCount { get; }
    }

    /// <summary>
    /// The formula engine of a grid: the calculation engine of the object model, with the
    /// grid's own additions (dynamic-array and text functions, named ranges kept by name and
    /// scope, the cells a formula depends on).
    /// </summary>
    public partial class FormulaEngine : Syncfusion.Calculate.CalcEngine
    {
        /// <summary>Quote, and the parentheses, as the argument splitters see them.</summary>
        internal char quote = '"';
        internal char leftParenthesis = '(';
        internal char rightParenthesis = ')';

        /// <summary>
        /// Set while a formula of a conditional format or a data validation is computed: a
        /// reference to the cell itself is then no circular reference.
        /// </summary>
        public bool isFormulainConditionalFormat;

        /// <summary>
        /// Set while the arguments of a library function are parsed ahead of its computation:
        /// the cells read then are no dependencies of the formula cell.
        /// </summary>
        internal bool forceParsingOfLibraryFunctionArguments;

        private Hashtable namedRanges;
        private Hashtable dependentNamedRangeCells;
        private Hashtable namedRangesOriginalNames;
        private ArrayList namedRangesSized;
        private PrecedentCellTable precedentCells;

        /// <summary>
        /// Creates the engine of a grid.
        /// </summary>
        public FormulaEngine(ICalcData grid)
            : base(grid)
        {
            AddGridFunctions();
        }

        /// <summary>
        /// The grid the engine computes for.
        /// </summary>
        public ICalcData Grid
        {
            get { return grid; }
        }

        private new ICalcData grid
        {
            get { return base.grid as ICalcData; }
        }

        /// <summary>
        /// Whether sheet names in named ranges keep their blanks (names are then stored with
        /// their original text too).
        /// </summary>
        public bool SupportBlanksInSheetNames { get; set; }

        /// <summary>
        /// The formula cells that depend on each cell: cell key to a table whose keys are the
        /// dependent formula cells. The tables are views of the engine's own dependency lists,
        /// so removing a key removes the dependency.
        /// </summary>
        public Hashtable PrecedentCells
        {
            get
            {
                if (precedentCells == null)
                    precedentCells = new PrecedentCellTable(this);
                return precedentCells;
            }
        }

        /// <summary>
        /// The family of sheets a grid belongs to.
        /// </summary>
        public static GridSheetFamilyItem GetSheetFamilyItem(ObdeDex grid)
        {
            return GetSheetFamilyItem(grid as Syncfusion.Calculate.ICalcData);
        }

        /// <summary>
        /// The value of a cell given by its reference (with the token of its sheet, or on the
        /// grid of the engine): the result of a formula cell, computed again when out of date.
        /// </summary>
        public string GetValueFromGrid(string cell1, bool calculateFormula)
        {
            ICalcData data = grid;
            string token = SheetToken(cell1);
            if (!string.IsNullOrEmpty(token))
            {
                GridSheetFamilyItem item = GetSheetFamilyItem(base.grid);
                ICalcData tokenGrid = item == null ? null : item.GetGridModelForToken(token) as ICalcData;
                if (tokenGrid != null)
                    data = tokenGrid;
            }
            string address = StripSheet(cell1);
            int row = RowIndex(address);
            int col = ColIndex(address);
            if (data == null || row < 1 || col < 1)
                return string.Empty;
            return calculateFormula ? data.GetDependentCellValue(row, col) : (data.GetValueRowCol(row, col) ?? string.Empty).ToString();
        }

        /// <summary>
        /// Computes a parsed formula, on another grid when one is given.
        /// </summary>
        public string ComputedValue(string formula, ICalcData data)
        {
            if (data == null || ReferenceEquals(data, base.grid))
                return base.ComputedValue(formula);
            Syncfusion.Calculate.ICalcData saved = base.grid;
            base.grid = data;
            try
            {
                return base.ComputedValue(formula);
            }
            finally
            {
                base.grid = saved;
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
        /// Parses a formula after the named ranges of the grid (kept by name and scope) are
        /// handed to the engine's parser.
        /// </summary>
        internal new string Parse(string text)
        {
            SyncNamedRanges();
            return base.Parse(text);
        }

        #region Named ranges for the parser

        /// <summary>
        /// Copies the named ranges (NamedRanges, by upper-case name with its scope) into the
        /// table the parser reads, when they differ.
        /// </summary>
        internal void SyncNamedRanges()
        {
            Hashtable table = IsSheeted ? GetSheetFamilyItem(base.grid).sheetNamedRanges : namedRanges;
            Dictionary<object, object> parserTable = base.NamedRanges;
            int count = table == null ? 0 : table.Count;
            bool same = count == parserTable.Count;
            if (same && table != null)
            {
                foreach (DictionaryEntry entry in table)
                {
                    object value;
                    if (!parserTable.TryGetValue(entry.Key, out value) || !Equals(value, entry.Value))
                    {
                        same = false;
                        break;
                    }
                }
            }
            if (same)
                return;
            Dictionary<object, object> copy = new Dictionary<object, object>();
            if (table != null)
            {
                foreach (DictionaryEntry entry in table)
                    copy[entry.Key] = entry.Value;
            }
            base.NamedRanges = copy;
        }

        #endregion

        #region Argument checks

        /// <summary>
        /// Checks an argument against the kind the function takes: the error string when it does
        /// not fit, else the argument itself.
        /// </summary>
        internal string ValidateArgumentType(string arg, FormulaArgumentType argumentType)
        {
            string error = FormulaErrorStringCheck(arg, argumentType);
            if (!string.IsNullOrEmpty(error) && ErrorStrings.Contains(error))
                return error;
            return arg;
        }

        /// <summary>
        /// The number an argument stands for: TRUE is 1, FALSE and empty are 0; text that is no
        /// number is an invalid argument.
        /// </summary>
        internal double validateArg(string arg)
        {
            string value = GetValueFromArg(arg).Replace(TIC, string.Empty);
            if (value.Length == 0 || value == FALSEVALUESTR)
                return 0;
            if (value == TRUEVALUESTR)
                return 1;
            double result;
            if (double.TryParse(value, NumberStyles.Any, CultureInfo.CurrentCulture, out result))
                return result;
            DateTime date;
            if (DateTime.TryParse(value, out date))
                return date.ToOADate();
            throw new ArgumentException(FormulaErrorStrings[invalid_arguments]);
        }

        /// <summary>
        /// The numbers two arguments stand for (see <see cref="validateArg"/>).
        /// </summary>
        internal void ParseArgAsDouble(string arg1, string arg2, ref double d1, ref double d2)
        {
            d1 = validateArg(arg1);
            d2 = validateArg(arg2);
        }

        #endregion

        #region Arrays

        /// <summary>
        /// The cells of a range, which come row by row, put column by column.
        /// </summary>
        internal string[] ReorderCellsColumnWise(string[] cells)
        {
            return cells
                .Select((c, i) => new { Cell = c, Index = i, Row = RowIndex(StripSheet(c)), Col = ColIndex(StripSheet(c)) })
                .OrderBy(x => x.Col).ThenBy(x => x.Row).ThenBy(x => x.Index)
                .Select(x => x.Cell).ToArray();
        }

        private static string StripSheet(string cell)
        {
            int bang = cell.LastIndexOf('!');
            return bang > -1 ? cell.Substring(bang + 1) : cell;
        }

        /// <summary>
        /// SORTBY: the rows (or, when the by-arrays run along a row, the columns) of the array
        /// ordered by the by-arrays, each with its order (1 ascending, -1 descending). The result
        /// has its rows joined by ';' and its values by the argument separator; at the top level
        /// only the first value is kept.
        /// </summary>
        internal string PerformSorting(List<string> valuesInArray, List<string> data, List<string> sortOrder, int numberOfColumns, bool isSameRow)
        {
            if (numberOfColumns < 1)
                numberOfColumns = 1;
            List<List<string>> table = new List<List<string>>();
            for (int i = 0; i < valuesInArray.Count; i += numberOfColumns)
                table.Add(valuesInArray.Skip(i).Take(numberOfColumns).ToList());

            List<string[]> keys = data.Select(d => d.Split(parseArgumentSeparator)).ToList();
            List<int> orders = new List<int>();
            for (int i = 0; i < keys.Count; i++)
            {
                double order;
                orders.Add(i < sortOrder.Count && double.TryParse(sortOrder[i].Replace(TIC, string.Empty), out order) && order < 0 ? -1 : 1);
            }

            int count = isSameRow ? numberOfColumns : table.Count;
            foreach (string[] key in keys)
            {
                if (key.Length != count)
                {
                    if (RethrowLibraryComputationExceptions)
                        throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                    return ErrorStrings[1].ToString();
                }
            }

            List<int> positions = Enumerable.Range(0, count).ToList();
            positions.Sort((a, b) =>
            {
                for (int k = 0; k < keys.Count; k++)
                {
                    int c = CompareValues(keys[k][a], keys[k][b], orders[k]);
                    if (c != 0)
                        return c;
                }
                return a.CompareTo(b);
            });

            List<List<string>> sorted;
            if (isSameRow)
                sorted = table.Select(row => positions.Select(p => p < row.Count ? row[p] : string.Empty).ToList()).ToList();
            else
                sorted = positions.Select(p => table[p]).ToList();

            string result = string.Join(";", sorted.Select(row => string.Join(parseArgumentSeparator.ToString(), row)));
            if (computeFunctionLevel > 0)
                return TIC + result + TIC;
            return result.Split(parseArgumentSeparator, ';')[0];
        }

        #endregion

        #region Grid functions

        /// <summary>
        /// Adds the grid's functions the engine's library lacks.
        /// </summary>
        private void AddGridFunctions()
        {
            AddGridFunction("FLOOR.PRECISE", ComputeFloorPrecise);
            AddGridFunction("ISO.CEILING", ComputeIsoCeiling);
            AddGridFunction("CEILING.PRECISE", ComputeCeilingPrecise);
            AddGridFunction("VSTACK", ComputeVStack);
            AddGridFunction("HSTACK", ComputeHStack);
            AddGridFunction("PHI", ComputePhi);
            AddGridFunction("EUROCONVERT", ComputeEuroConvert);
            AddGridFunction("TEXTAFTER", ComputeTextAfter);
            AddGridFunction("TEXTBEFORE", ComputeTextBefore);
            AddGridFunction("VALUETOTEXT", ComputeValueToText);
            AddGridFunction("ARRAYTOTEXT", ComputeArrayToText);
            AddGridFunction("TOCOL", ComputeToCol);
            AddGridFunction("TOROW", ComputeToRow);
            AddGridFunction("CHOOSECOLS", ComputeChooseCols);
            AddGridFunction("CHOOSEROWS", ComputeChooseRows);
            AddGridFunction("SEQUENCE", ComputeSequence);
            AddGridFunction("TEXTSPLIT", ComputeTextSplit);
            AddGridFunction("TAKE", ComputeTake);
            AddGridFunction("DROP", ComputeDrop);
            AddGridFunction("EXPAND", ComputeExpand);
            AddGridFunction("WRAPROWS", ComputeWrapRows);
            AddGridFunction("WRAPCOLS", ComputeWrapCols);
            AddGridFunction("SORT", ComputeSort);
            AddGridFunction("SORTBY", ComputeSortBy);
        }

        private void AddGridFunction(string name, LibraryFunction function)
        {
            if (!LibraryFunctions.ContainsKey(name))
                AddFunction(name, function);
        }

        #endregion

        /// <summary>
        /// The dependents of each cell, as tables over the engine's dependency lists.
        /// </summary>
        private sealed class PrecedentCellTable : Hashtable
        {
            private readonly FormulaEngine engine;

            internal PrecedentCellTable(FormulaEngine engine)
            {
                this.engine = engine;
            }

            private Dictionary<object, object> Source
            {
                get { return engine.DependentCells; }
            }

            public override object this[object key]
            {
                get
                {
                    object list;
                    if (key == null || !Source.TryGetValue(key, out list) || !(list is List<object>))
                        return null;
                    return new DependentList((List<object>)list);
                }
                set
                {
                    Hashtable table = value as Hashtable;
                    if (table == null)
                    {
                        Source.Remove(key);
                        return;
                    }
                    Source[key] = table.Keys.Cast<object>().ToList();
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
                engine.DependentFormulaCells.Clear();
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

    /// <summary>
    /// Conversions between dates and their serial numbers.
    /// </summary>
    internal static class CalcEngineHelper
    {
        internal static DateTime FromOADate(double d)
        {
            return Syncfusion.Calculate.CalcEngineHelper.FromOADate(d);
        }

        internal static double ToOADate(DateTime date)
        {
            return Syncfusion.Calculate.CalcEngineHelper.ToOADate(date);
        }
    }
}

namespace Syncfusion.Windows.Forms.CellGrid.Utility
{
    using System.Windows.Forms;

    /// <summary>
    /// Helpers over the controls of a grid.
    /// </summary>
    internal static class GridUtil
    {
        /// <summary>
        /// The first control of type T among the children of a control (depth first), or null.
        /// </summary>
        internal static T GetVisualChild<T>(Control parent) where T : Control
        {
            if (parent == null)
                return null;
            foreach (Control child in parent.Controls)
            {
                T found = child as T ?? GetVisualChild<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
