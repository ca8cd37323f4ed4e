/*
 * Runs a formula engine over an in-memory sheet. The engine is bound to the sheet through its
 * constructor and reads and writes cells through GetValueRowCol and SetValueRowCol. Each Set
 * stores the raw text, then raises ValueChanged. Main enters the plain values first, then sets
 * each formula and prints the value read back from its cell. Last, it changes A1 to show that
 * dependent formulas update. The sheet's bounds come from the highest row and column stored so
 * far.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Calculate;

namespace CalcExample
{
    /// <summary>
    /// A small sheet: cell values by one-based row and column. Setting a cell raises ValueChanged,
    /// so the engine computes a formula and writes its value back, and recomputes the formulas
    /// that depend on the cell.
    /// </summary>
    internal class Sheet : ISheetData
    {
        /// <summary>
        /// Keyed by (row, column). A cell never set reads as an empty string, and no entry is ever
        /// removed.
        /// </summary>
        private readonly Dictionary<KeyValuePair<int, int>, object> cells = new Dictionary<KeyValuePair<int, int>, object>();

        public event ValueChangedEventHandler ValueChanged;

        public object GetValueRowCol(int row, int col)
        {
            object value;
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

        /// <summary>
        /// Sets a cell as a user would, e.g. Set("B2", "=A1*2").
        /// </summary>
        public void Set(string cell, string value)
        {
            // Letters are read as base-26 digits with A as 1, so "AB" gives 1*26 + 2 = 28. The
            // rest must parse as a row number. An address with no digits runs the loop past its
            // end and throws, and an empty address throws on cell[0].
            int col = 0, i = 0;
            while (char.IsLetter(cell[i]))
                col = col * 26 + char.ToUpperInvariant(cell[i++]) - 'A' + 1;
            int row = int.Parse(cell.Substring(i));
            // The value is stored before the event fires, so a handler that reads the cell sees
            // the new text.
            SetValueRowCol(value, row, col);
            ValueChanged?.Invoke(this, new ValueChangedEventArgs(row, col, value));
        }

        private int Bound(bool rows)
        {
            // Starts at 1, so an empty sheet still reports one row and one column. Each call scans
            // every stored key.
            int last = 1;
            foreach (KeyValuePair<int, int> key in cells.Keys)
                last = Math.Max(last, rows ? key.Key : key.Value);
            return last;
        }
    }

    internal static class Program
    {
        private static void Main()
        {
            Sheet sheet = new Sheet();
            using (CalcEngine engine = new CalcEngine(sheet))
            {
                engine.ExcelLikeComputations = true;
                engine.UseNoAmpersandQuotes = true;

                // A1:A3 numbers, B1:B3 fruit names, C1:D3 a price list.
                sheet.Set("A1", "4");
                sheet.Set("A2", "6");
                sheet.Set("A3", "10");
                sheet.Set("B1", "apple");
                sheet.Set("C1", "1"); sheet.Set("D1", "Pear");
                sheet.Set("C2", "2"); sheet.Set("D2", "Plum");
                sheet.Set("C3", "3"); sheet.Set("D3", "Fig");

                string[][] formulas =
                {
                    new[] { "E1", "=A1+A2*A3", "arithmetic, * before +" },
                    new[] { "E2", "=(A1+A2)*A3", "arithmetic, brackets first" },
                    new[] { "E3", "=SUM(A1:A3)", "sum of a cell range" },
                    new[] { "E4", "=IF(A3>A1,\"more\",\"less\")", "IF with a comparison" },
                    new[] { "E5", "=UPPER(B1)&\"!\"", "text function" },
                    new[] { "E6", "=VLOOKUP(2,C1:D3,2,FALSE)", "lookup" },
                    new[] { "E7", "=LEFT(B1,1,2)", "LEFT given three arguments" },
                };
                foreach (string[] f in formulas)
                {
                    sheet.Set(f[0], f[1]);
                    // RowIndex and ColIndex turn the address back into numbers for the read. By
                    // the formula's arithmetic, E1 gives 4 + 6*10 = 64 and E3 gives 4 + 6 + 10 =
                    // 20.
                    Console.WriteLine("{0} {1,-28} = {2,-26} ({3})", f[0], f[1], sheet.GetValueRowCol(engine.RowIndex(f[0]), engine.ColIndex(f[0])), f[2]);
                }

                // Changing a cell recomputes the formulas that use it.
                sheet.Set("A1", "5");
                // (1, 5) is E1 and (3, 5) is E3. With A1 = 5 they become 5 + 60 = 65 and 21.
                Console.WriteLine("after A1 = 5: E1 = {0}, E3 = {1}", sheet.GetValueRowCol(1, 5), sheet.GetValueRowCol(3, 5));
            }
        }
    }
}
