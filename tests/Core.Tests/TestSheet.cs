/*
 * Keeps cells in a dictionary keyed by (row, column) for the calculation engine through
 * ISheetData, and lets a test address them as text such as "B3". Set stores the value first and
 * then raises ValueChanged, so a handler already finds the new value in the cell; SetValueRowCol
 * alone raises nothing.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Calculate;

namespace Core.Tests
{
    /// <summary>
    /// The cells a test hands to the engine. Set raises ValueChanged as an edit would.
    /// </summary>
    internal class TestSheet : ISheetData
    {
        private readonly Dictionary<KeyValuePair<int, int>, object> cells = new Dictionary<KeyValuePair<int, int>, object>();

        public event ValueChangedEventHandler ValueChanged;

        public object GetValueRowCol(int row, int col)
        {
            object value;
            // An unset cell reads as an empty string rather than null, so Get can call ToString on
            // any address.
            return cells.TryGetValue(new KeyValuePair<int, int>(row, col), out value) ? value : string.Empty;
        }

        public void SetValueRowCol(object value, int row, int col)
        {
            cells[new KeyValuePair<int, int>(row, col)] = value;
        }

        public void WireParentObject()
        {
        }

        public int GetFirstRow() { return 1; }

        public int GetLastRow() { return Bound(true); }

        public int GetFirstColumn() { return 1; }

        public int GetLastColumn() { return Bound(false); }

        public void Set(string cell, string value)
        {
            int row = RowOf(cell), col = ColOf(cell);
            SetValueRowCol(value, row, col);
            ValueChanged?.Invoke(this, new ValueChangedEventArgs(row, col, value));
        }

        public string Get(string cell)
        {
            return GetValueRowCol(RowOf(cell), ColOf(cell)).ToString();
        }

        private static int ColOf(string cell)
        {
            int col = 0;
            // Reads the leading letters in base 26 with A as 1: "AB3" gives 1, then 1 * 26 + 2 =
            // 28.
            for (int i = 0; char.IsLetter(cell[i]); i++)
                col = col * 26 + cell[i] - 'A' + 1;
            return col;
        }

        private static int RowOf(string cell)
        {
            // Strips leading A to H, so "B12" gives 12.
            return int.Parse(cell.TrimStart('A', 'B', 'C', 'D', 'E', 'F', 'G', 'H'));
        }

        private int Bound(bool rows)
        {
            // Starts at 1, so an empty sheet still reports row and column 1 as its last.
            int last = 1;
            foreach (KeyValuePair<int, int> key in cells.Keys)
                last = Math.Max(last, rows ? key.Key : key.Value);
            return last;
        }
    }
}
