/*
 * Rearranges an already computed pivot grid for other layouts. To show calculations as rows, the
 * row and column fields are swapped before computing and swapped back afterwards, and the grid is
 * then mirrored on its diagonal. To place subtotals at the top, grid rows or column blocks are
 * moved into an order built from the key lists. After each move, the covered ranges are collected
 * again. The summand maps record which detail rows or columns each total adds up. Value cells are
 * computed lazily when they are first asked for.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.XlsIO.Implementation.PivotAnalysis
{
    /// <summary>
    /// The layouts of a computed PivotTable: calculations as rows (swap and transpose), subtotals at the top,
    /// the summands of the totals and the values computed on demand.
    /// </summary>
    public partial class PivotEngine
    {
        /// <summary>
        /// Swaps the row and column fields, so that a table with calculations as rows is computed as one with
        /// calculations as columns and then transposed; called with true before and false after.
        /// </summary>
        private void SwapRowsColumns(bool beforeComputation)
        {
            // Exchanging the two lists is its own inverse, so the call after computation restores
            // the fields that were swapped before it.
            List<PivotItem> rows = this.pivotRows;
            this.pivotRows = this.pivotColumns;
            this.pivotColumns = rows;
        }

        /// <summary>
        /// Turns rows into columns: every cell, merged range and header kind is mirrored on the diagonal.
        /// </summary>
        private void TransposePivotTable()
        {
            // There is no grid to mirror yet.
            if (this.pivotValues == null)
                return;
            int rows = this.pivotValues.GetLength(0);
            int columns = this.pivotValues.GetLength(1);
            // The new grid has the old dimensions swapped.
            PivotCellInfos transposed = new PivotCellInfos(columns, rows);
            List<CoveredCellRange> ranges = new List<CoveredCellRange>();
            for (int row = 0; row < rows; row++)
            {
                for (int col = 0; col < columns; col++)
                {
                    PivotCellInfo cell = this.pivotValues[row, col];
                    if (cell != null)
                    {
                        // The cell object is reused, and only its indices are exchanged.
                        cell.RowIndex = col;
                        cell.ColumnIndex = row;
                        if (cell.CellRange != null)
                        {
                            CoveredCellRange range = cell.CellRange;
                            // Passing Left as top and Top as left mirrors a merged block: a block
                            // in row 2 spanning columns 5 to 7 becomes column 2 spanning rows 5 to
                            // 7.
                            cell.CellRange = new CoveredCellRange(range.Left, range.Top, range.Right, range.Bottom);
                            // These ranges replace coveredRanges below, because the old ones
                            // describe the unmirrored grid.
                            ranges.Add(cell.CellRange);
                        }

                        // Only the row and column header flags are exchanged, and all other flags
                        // are kept; a cell that has both flags keeps both.
                        PivotCellType type = cell.CellType & ~(PivotCellType.RowHeaderCell | PivotCellType.ColumnHeaderCell);
                        if ((cell.CellType & PivotCellType.RowHeaderCell) != 0)
                            type |= PivotCellType.ColumnHeaderCell;
                        if ((cell.CellType & PivotCellType.ColumnHeaderCell) != 0)
                            type |= PivotCellType.RowHeaderCell;
                        cell.CellType = type;
                    }

                    // Null cells are copied as well, so empty positions stay empty in the mirrored
                    // grid.
                    transposed[col, row] = cell;
                }
            }

            this.pivotValues = transposed;
            this.coveredRanges = ranges;
            // Counts and header offsets are exchanged as well, so code that skips the header band
            // by offset finds it on its new side.
            int count = this.rowCount;
            this.rowCount = this.columnCount;
            this.columnCount = count;
            int offset = this.rowOffSet;
            this.rowOffSet = this.colOffSet;
            this.colOffSet = offset;
        }

        /// <summary>
        /// Puts each row subtotal above the rows of its group (the grand total stays last).
        /// </summary>
        private void ReArrangePivotValuesForRows()
        {
            // This needs both a grid and row keys; otherwise the grid is left as it is.
            if (this.pivotValues == null || this.rowKeys == null)
                return;
            // order[k] is the key index whose data row goes to data position k.
            List<int> order = TopSummaryOrder(this.rowKeys, this.rowKeyLevels, PivotRows.Count);
            PivotCellInfos arranged = new PivotCellInfos(this.pivotValues.GetLength(0), this.pivotValues.GetLength(1));
            for (int row = 0; row < this.pivotValues.GetLength(0); row++)
            {
                // Header rows above rowOffSet and rows past the key list keep their place. For
                // example, with rowOffSet 2 and order [2,0,1], row 2 takes source row 4 and row 3
                // takes source row 2.
                int source = row < this.rowOffSet || row - this.rowOffSet >= order.Count ? row : this.rowOffSet + order[row - this.rowOffSet];
                for (int col = 0; col < this.pivotValues.GetLength(1); col++)
                {
                    PivotCellInfo cell = this.pivotValues[source, col];
                    if (cell != null)
                    {
                        cell.RowIndex = row;
                        // A data cell's merged range is moved to start on its new row with the
                        // same height; header ranges are not moved.
                        if (cell.CellRange != null && source >= this.rowOffSet)
                            cell.CellRange = new CoveredCellRange(row, cell.CellRange.Left, row + cell.CellRange.Bottom - cell.CellRange.Top, cell.CellRange.Right);
                    }

                    arranged[row, col] = cell;
                }
            }

            this.pivotValues = arranged;
            // Covered ranges are rebuilt from the moved cells.
            CollectCoveredRanges();
        }

        /// <summary>
        /// Puts each column subtotal block before the columns of its group (the grand total stays last).
        /// </summary>
        private void ReArrangePivotValuesForColumn()
        {
            // A zero block width would divide by zero below, so nothing is rearranged.
            if (this.pivotValues == null || this.columnKeys == null || this.calculationsPerBlock == 0)
                return;
            List<int> order = TopSummaryOrder(this.columnKeys, this.columnKeyLevels, PivotColumns.Count);
            int blockWidth = this.calculationsPerBlock;
            PivotCellInfos arranged = new PivotCellInfos(this.pivotValues.GetLength(0), this.pivotValues.GetLength(1));
            for (int col = 0; col < this.pivotValues.GetLength(1); col++)
            {
                // Each column key owns blockWidth adjacent columns, one per calculation. For
                // example, with colOffSet 1, blockWidth 2 and order [2,0,1], columns 1 and 2 take
                // source columns 5 and 6, and column 3 takes source column 1.
                int block = (col - this.colOffSet) / blockWidth;
                int source = col < this.colOffSet || block >= order.Count ? col : this.colOffSet + order[block] * blockWidth + (col - this.colOffSet) % blockWidth;
                for (int row = 0; row < this.pivotValues.GetLength(0); row++)
                {
                    PivotCellInfo cell = this.pivotValues[row, source];
                    if (cell != null)
                    {
                        cell.ColumnIndex = col;
                        // A data cell's merged range is moved to its new column with the same
                        // width.
                        if (cell.CellRange != null && source >= this.colOffSet)
                            cell.CellRange = new CoveredCellRange(cell.CellRange.Top, col, cell.CellRange.Bottom, col + cell.CellRange.Right - cell.CellRange.Left);
                    }

                    arranged[row, col] = cell;
                }
            }

            this.pivotValues = arranged;
            CollectCoveredRanges();
        }

        /// <summary>
        /// The order of the entries of a key list with each subtotal moved to the start of its group; an outer
        /// subtotal that starts at the same place goes above the inner one.
        /// </summary>
        private static List<int> TopSummaryOrder(BinaryList keys, int[] levels, int fieldCount)
        {
            List<int> order = new List<int>();
            // start[l] is the position in order where the current group at depth l begins; the
            // array always has at least one slot.
            int[] start = new int[Math.Max(fieldCount, 1)];
            List<IComparable> previous = null;
            for (int i = 0; i < keys.Count; i++)
            {
                int level = levels[i];
                if (level == DetailLevel)
                {
                    List<IComparable> current = ((KeysCalculationValues)keys[i]).Keys;
                    // A new detail entry begins a group at every depth from the first key that
                    // differs from the previous detail entry.
                    int first = previous == null ? 0 : FirstDifference(previous, current);
                    for (int l = first; l < fieldCount; l++)
                    {
                        start[l] = order.Count;
                    }

                    order.Add(i);
                    previous = current;
                }
                else if (level >= 0)
                {
                    // A subtotal is inserted where its group starts, ahead of that group's
                    // details. For example, with two fields, details (A,x) and (A,y) then a
                    // level-0 subtotal give the order [2,0,1].
                    order.Insert(start[level], i);
                }
                else
                {
                    // Entries with a negative level stay in sequence at the end of the order so
                    // far.
                    order.Add(i);
                }
            }

            return order;
        }

        private static int FirstDifference(List<IComparable> previous, List<IComparable> current)
        {
            // The keys are compared with object.Equals, so two null keys count as equal; if every
            // key matches, the length of current is returned.
            for (int level = 0; level < current.Count; level++)
            {
                if (!object.Equals(previous[level], current[level]))
                    return level;
            }

            return current.Count;
        }

        private void CollectCoveredRanges()
        {
            this.coveredRanges = new List<CoveredCellRange>();
            for (int row = 0; row < this.pivotValues.GetLength(0); row++)
            {
                for (int col = 0; col < this.pivotValues.GetLength(1); col++)
                {
                    if (this.pivotValues[row, col] != null && this.pivotValues[row, col].CellRange != null)
                        this.coveredRanges.Add(this.pivotValues[row, col].CellRange);
                }
            }
        }

        /// <summary>
        /// Records which value rows (columns) each subtotal and grand total row (column) sums, by grid index.
        /// </summary>
        private void SetSummands()
        {
            // The maps are cleared first, so values from an earlier layout are never kept.
            RowSummands.Clear();
            ColSummands.Clear();
            if (this.rowKeys == null || this.columnKeys == null)
                return;
            // A row total occupies one grid row, while a column total spans a block of
            // calculationsPerBlock columns.
            FillSummands(RowSummands, this.rowKeys, this.rowKeyLevels, this.rowOffSet, 1);
            FillSummands(ColSummands, this.columnKeys, this.columnKeyLevels, this.colOffSet, this.calculationsPerBlock);
        }

        private static void FillSummands(Dictionary<int, List<int>> summands, BinaryList keys, int[] levels, int offset, int width)
        {
            List<IComparable> previous = null;
            for (int i = 0; i < keys.Count; i++)
            {
                List<IComparable> current = ((KeysCalculationValues)keys[i]).Keys;
                // Entries with keys are detail entries; the most recent one defines the group of
                // the totals that follow it.
                if (current != null)
                {
                    previous = current;
                    continue;
                }

                List<int> indexes = new List<int>();
                for (int j = 0; j < keys.Count; j++)
                {
                    List<IComparable> other = ((KeysCalculationValues)keys[j]).Keys;
                    // A grand total takes every detail entry. Any other total takes the detail
                    // entries that match the last preceding detail on more than levels[i] leading
                    // keys.
                    if (other != null && (levels[i] == GrandLevel || (previous != null && FirstDifference(previous, other) > levels[i])))
                        indexes.Add(offset + j * width);
                }

                // Positions are grid indices: with offset 2 and width 3, key entry 4 maps to
                // column 14.
                summands[offset + i * width] = indexes;
            }
        }

        /// <summary>
        /// Computes a value cell when it is first asked for; totals only when asked to.
        /// </summary>
        private void EnsureCalculationAt(int rowIndex, int columnIndex, bool shouldCalculateTotal)
        {
            // Grid indices are turned into values-area indices, and anything outside the values
            // area is ignored.
            int row = rowIndex - this.rowOffSet;
            int col = columnIndex - this.colOffSet;
            if (this.valuesArea == null || row < 0 || col < 0 || row >= this.valuesArea.GetLength(0) || col >= this.valuesArea.GetLength(1))
                return;
            // The summary test takes the row counted with the column-header rows included.
            bool isSummaryRow = IsRowSummary(row + this.columnHeaders.GetLength(0));
            if (isSummaryRow && !shouldCalculateTotal)
                return;
            PivotCellInfo cell = this.pivotValues[rowIndex, columnIndex];
            // Only a missing or uncomputed cell is populated, so repeated requests compute it
            // once.
            if (cell == null || cell.Summary == null)
                PopulateValueCell(isSummaryRow, row, col, this.colOffSet, this.rowOffSet + 1, 0, 0, 0, 0);
        }
    }
}
