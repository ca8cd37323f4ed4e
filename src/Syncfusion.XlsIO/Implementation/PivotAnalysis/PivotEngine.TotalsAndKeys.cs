/*
 * Computes the subtotal and grand-total cells of the pivot value grid and supplies the helpers
 * that locate summary headers, build cell keys, reserve summary slots in sorted key lists, and
 * resolve comparers and property descriptors. CalculateTotals first applies pending cell edits,
 * then walks down each value column accumulating row-level summaries, then walks across each row
 * accumulating column-level summaries, relying on IsSummaryRow and IsSummaryColumn to say where a
 * total belongs. The methods share valuesArea, rowHeaders, columnHeaders, the header unique-value
 * arrays, the PivotRows, PivotColumns and PivotCalculations collections, and the delimiter and
 * grandString markers that tag summary headers. DoUniqueValuesCount inserts empty
 * KeysCalculationValues entries at group breaks so that key positions line up with the summary
 * rows and columns that the totals fill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Collections;
using System.Reflection;
using System.Globalization;
namespace Syncfusion.XlsIO.Implementation.PivotAnalysis
{
    /// <summary>
    /// Pivot Engine.
    /// </summary>
    public partial class PivotEngine : INotifyPropertyChanged
    {
        #region private members
        /// <summary>
        /// Fills the subtotal and grand total cells of the value area, first down each value column
        /// and then across each row, after applying any edited cell values.
        /// </summary>
        void CalculateTotals()
        {
            //Cell Formula - Calculate Before building columns/rows for correct sorting
            if (EditCellsInfo != null && EditCellsInfo.Count > 0)
            {
                // Edits are applied before any summing so that totals are built from the edited
                // values rather than the original ones.
                CellEditing();
            }

            // When the grid has no rows, the column pass is skipped and the row pass loop also
            // runs zero times.
            var rowCount = valuesArea.GetLength(0);
            // Value column j corresponds to header column baseIndex + j - 1, the row-header width
            // plus j. For example, with two row-header columns, value column 0 maps to header
            // column 2.
            var baseIndex = rowHeaders.GetLength(1) + 1;
            // Value row k corresponds to row-header row loop + k - 1, the column-header height
            // plus k. For example, with three header rows, value row 0 maps to row-header row 3.
            var loop = columnHeaders.GetLength(0) + 1;
            // These two lists collect the distinct last-level header texts seen since the last
            // level-0 total, for rows and columns respectively. Their count says how many
            // child-subtotal slots come before that total.
            var duplicateRowHeader = new BinaryList();
            var duplicateColumnHeader = new BinaryList();
            // For Distinct calculations with a base item, spItems holds each base-item header text
            // the first time it appears, and count holds the rows (later, the columns) where a
            // text repeats. Repeated cells are then combined into only one level.
            var spItems = new List<string>();
            var count = new List<int>();
            List<SummaryBase> summary = new List<SummaryBase>();
            List<SummaryBase> summaryColumn = new List<SummaryBase>();
            int index = 0;
            int summaryIndex = 0;

            SummaryBase clonedSummaryBase;
            // One accumulator per summary level plus the grand total. With 0 or 1 row fields there
            // are Count + 1 accumulators; with 2 or more there are exactly Count. For example, 3
            // row fields give 3 accumulators and 1 row field gives 2.
            int summaryVolume = (PivotRows.Count < 2) ? PivotRows.Count + 1 : PivotRows.Count;
            int summarySlot, calculationCount;


            if (rowCount > 0)
            {
                // First pass: each value column is walked top to bottom, and row subtotals and the
                // grand-total row are filled.
                for (var j = 0; j < valuesArea.GetLength(1); j++)
                {
                    // Calculations repeat across the value columns, so the column index modulo the
                    // calculation count selects the calculation. For example, with 2 calculations,
                    // column 5 uses calculation 1.
                    PivotComputationInfo info = this.PivotCalculations[j % this.PivotCalculations.Count];
                    int length = columnHeaders.GetLength(0);
                    if (ShowSubTotalsForChildren)
                    {
                        // A fresh single accumulator per column is used for child subtotals. Only
                        // the element at index 0 is read, because the child branch runs only when
                        // index is 0.
                        summaryColumn.Clear();
                        summaryColumn.Add(this.PivotCalculations[j % this.PivotCalculations.Count].Summary.GetInstance());
                    }
                    // Columns that are themselves summary columns are left for the row pass, which
                    // writes them. IsSummaryColumn also updates summaryIndex through its ref
                    // argument.
                    if (!IsSummaryColumn(baseIndex + j - 1, ref summaryIndex))
                    {
                        // New accumulators are created per column so that no total carries values
                        // over from the previous column.
                        summary.Clear();
                        for (int i = 0; i < summaryVolume; i++)
                        {
                            summary.Add(this.PivotCalculations[j % this.PivotCalculations.Count].Summary.GetInstance());
                        }
                        for (var k = 0; k < valuesArea.GetLength(0); k++)
                        {
                            if (info != null && info.CalculationType == CalculationType.Distinct && info.BaseItem != null)
                            {
                                if (PivotRows.Any(x => x.FieldMappingName == info.BaseItem || x.FieldHeader == info.BaseItem))
                                {
                                    var r = PivotRows.IndexOf(PivotRows.Where(x => x.FieldMappingName == info.BaseItem || x.FieldHeader == info.BaseItem).FirstOrDefault());
                                    // Converts value row k to a row-header row: it skips the
                                    // column-field rows, plus one calculation-header row when
                                    // there are several calculations. For example, with 2 column
                                    // fields, 3 calculations and k = 4, the result is 7.
                                    var headerRowIndex = k + PivotColumns.Count + ((PivotCalculations.Count > 1) ? 1 : 0);
                                    if (headerRowIndex > -1 && r > -1 && rowHeaders[headerRowIndex, r] != null)
                                    {
                                        // The first occurrence of a base-item text with a value is
                                        // recorded in spItems; any later occurrence with a value
                                        // records its row in count.
                                        if (!spItems.Contains(rowHeaders[headerRowIndex, r].ToString()) && valuesArea[k, j] != null)
                                            spItems.Add(rowHeaders[headerRowIndex, r].ToString());
                                        else if (valuesArea[k, j] != null)
                                            count.Add(k);
                                    }
                                }
                            }
                            // With child subtotals and more than two row fields, the last-level
                            // header text of each row is collected so the next level-0 total knows
                            // how many child rows to reserve.
                            if (ShowSubTotalsForChildren && PivotRows.Count > 2 && rowHeaders[loop + k - 1, this.PivotRows.Count - 1] != null)
                                duplicateRowHeader.AddIfUnique(rowHeaders[loop + k - 1, PivotRows.Count - 1]);
                            // IsSummaryRow reports whether this row holds a subtotal or grand
                            // total and sets index to the accumulator level to write.
                            if (IsSummaryRow(loop + k - 1, ref index))
                            {
                                // An accumulator with no result is written as a fresh empty
                                // instance marked blank, and the accumulator itself is not
                                // replaced.
                                if (ShowNullAsBlank && summary[index].GetResult() == null)
                                {
                                    clonedSummaryBase = summary[index].GetInstance();
                                    clonedSummaryBase.ShowNullAsBlank = ShowNullAsBlank;
                                    valuesArea[k, j] = clonedSummaryBase;
                                }
                                else if (ShowSubTotalsForChildren && PivotRows.Count > 2 && index == 0)
                                {
                                    // The level-0 total goes below the reserved child-subtotal
                                    // rows. For example, with k = 10 and 2 distinct children, the
                                    // total lands in row 12, and rows 10 and 11 receive the child
                                    // subtotals.
                                    int totalRow = k + duplicateRowHeader.Count;
                                    valuesArea[totalRow, j] = summary[index];
                                    // The written object stays in the grid, and a new instance
                                    // takes its slot so the next group starts from an empty
                                    // accumulator.
                                    summary[index] = summary[index].GetInstance();
                                    duplicateRowHeader.Clear();
                                    // Each reserved row gets one child subtotal. Header rows are
                                    // scanned upward from the current row down to length, and the
                                    // values are combined whose last-level header text equals the
                                    // current row's text.
                                    for (int m = k; m < totalRow; m++)
                                    {
                                        for (int n = loop + k - 1; n >= length; n--)
                                        {
                                            if (rowHeaders[n, PivotRows.Count - 1] != null)
                                            {
                                                // The value-row index is the header row minus the
                                                // column-field rows and one calculation-header row.
                                                // That header row counts when there are several
                                                // calculations, or when there is one and
                                                // showSingleCalculationHeader is set.
                                                if (rowHeaders[loop + k - 1, PivotRows.Count - 1].ToString() == rowHeaders[n, PivotRows.Count - 1].ToString()
                                                    && valuesArea[n - (PivotColumns.Count + ((PivotCalculations.Count > 1) || (PivotCalculations.Count > 0 && showSingleCalculationHeader) ? 1 : 0)), j] != null)
                                                {
                                                    if (valuesArea[n - (PivotColumns.Count + ((PivotCalculations.Count > 1) || (PivotCalculations.Count > 0 && showSingleCalculationHeader) ? 1 : 0)), j] != null)
                                                    {
                                                        foreach (var summaryObj in summaryColumn)
                                                        {
                                                            summaryObj.ShowNullAsBlank = ShowNullAsBlank;
                                                            summaryObj.CombineSummary(valuesArea[n - (PivotColumns.Count + ((PivotCalculations.Count > 1) || (PivotCalculations.Count > 0 && showSingleCalculationHeader) ? 1 : 0)), j]);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Writes the child subtotal and resets its accumulator.
                                        // Incrementing k moves to the next reserved row, so after
                                        // the loop k equals totalRow, and the outer loop continues
                                        // past the level total.
                                        valuesArea[k, j] = summaryColumn[index];
                                        summaryColumn[index] = summaryColumn[index].GetInstance();
                                        k++;
                                    }
                                    // Later groups scan upward only as far as this point, so child
                                    // subtotals do not include values from earlier groups.
                                    length = loop + k;
                                }
                                else
                                {
                                    // A plain subtotal stores the accumulator object itself in the
                                    // cell, and a new instance replaces it for the next group.
                                    valuesArea[k, j] = summary[index];
                                    summary[index] = summary[index].GetInstance();
                                    // Because && binds tighter than ?:, the test reads as:
                                    // (Distinct with a base item and more than two row fields) ?
                                    // index != Count - 2 : index == 0. When the first part is
                                    // false, the tracking lists are cleared at level-0 totals.
                                    if (info != null && info.CalculationType == CalculationType.Distinct && info.BaseItem != null && PivotRows.Count > 2 ? (index != PivotRows.Count - 2) : (index == 0))
                                    {
                                        spItems.Clear();
                                        count.Clear();
                                    }
                                }
                            }
                            else if (valuesArea[k, j] != null && valuesArea[k, j] != null)
                            {
                                // A data cell is combined into the accumulator of every level, so
                                // each subtotal above it and the grand total include it.
                                foreach (var summaryObj in summary)
                                {
                                    summaryObj.ShowNullAsBlank = ShowNullAsBlank;
                                    // Each total is passed through the calculation's format string
                                    // and parsed back, so later sums use the displayed precision.
                                    // For example, in a culture with "," grouping, 1234.56 with
                                    // format N1 becomes "1,234.6" and is stored as 1234.6. The
                                    // cell's own total is changed in place.
                                    if (ApplyFormattedSummary)
                                    {
                                        double doubleValue;
                                        int intValue;
                                        string formatString = "{0:" + PivotCalculations[j % PivotCalculations.Count].Format + "}";
                                        var summaryType = this.PivotCalculations[j % this.PivotCalculations.Count].SummaryType;
                                        if (summaryType == SummaryType.DoubleTotalSum && double.TryParse(string.Format(CultureInfo.CurrentUICulture, formatString, ((DoubleTotalSummary)valuesArea[k, j]).total), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentUICulture, out doubleValue))
                                            ((DoubleTotalSummary)valuesArea[k, j]).total = double.Parse(string.Format(CultureInfo.CurrentUICulture, formatString, ((DoubleTotalSummary)valuesArea[k, j]).total), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentUICulture);
                                        else if (summaryType == SummaryType.IntTotalSum && int.TryParse(string.Format(CultureInfo.CurrentUICulture, formatString, ((IntTotalSummary)valuesArea[k, j]).total), NumberStyles.Integer, CultureInfo.CurrentUICulture, out intValue))
                                            ((IntTotalSummary)valuesArea[k, j]).total = int.Parse(string.Format(CultureInfo.CurrentUICulture, formatString, ((IntTotalSummary)valuesArea[k, j]).total), NumberStyles.Integer, CultureInfo.CurrentUICulture);
                                    }
                                    // A repeated Distinct row goes only into the accumulator at
                                    // the current index, which is the level last set by
                                    // IsSummaryRow. All other rows go into every accumulator.
                                    if ((count.Contains(k) && summary.IndexOf(summaryObj) == index) || (!count.Contains(k)))
                                    {
                                        summaryObj.CombineSummary(valuesArea[k, j]);
                                    }
                                }
                            }
                        }
                        // The bottom row of the column receives the last accumulator, which has
                        // collected every data cell of the column.
                        valuesArea[valuesArea.GetLength(0) - 1, j] = summary[summary.Count - 1];
                    }
                }
            }
            // The shared counters and Distinct-tracking lists are reset before the row pass, and
            // the number of levels is recomputed from the column fields by the same rule as for
            // rows.
            index = 0;
            summarySlot = 0;
            calculationCount = this.PivotCalculations.Count;
            spItems.Clear();
            count.Clear();
            summaryVolume = (PivotColumns.Count < 2) ? PivotColumns.Count + 1 : PivotColumns.Count;
            // Second pass: each row is walked left to right, and column subtotals and the
            // grand-total columns are filled.
            for (var k = 0; k < valuesArea.GetLength(0); k++)
            {
                // groupBoundary starts at the first value column in header coordinates and marks
                // the left edge of the current child-subtotal group.
                int colCount = rowHeaders.GetLength(1);
                var groupBoundary = colCount;
                summary.Clear();
                // Accumulators are laid out level by level, with one per calculation inside each
                // level, so level m and calculation n use slot m * calcCount + n. For example,
                // with 2 levels and 3 calculations there are 6 slots, and level 1, calculation 2
                // is slot 5.
                for (var m = 0; m < summaryVolume; m++)
                {
                    for (var n = 0; n < this.PivotCalculations.Count; n++)
                    {
                        summary.Add(this.PivotCalculations[n].Summary.GetInstance());
                    }
                    summary[m].ShowNullAsBlank = ShowNullAsBlank;
                }
                // The loop stops short of the grandColumnIndex columns at the right edge; the loop
                // after the row writes those.
                for (var j = 0; j < valuesArea.GetLength(1) - grandColumnIndex; j++)
                {
                    int ind = 0;
                    int ind2 = 0;
                    PivotComputationInfo info = this.PivotCalculations[j % this.PivotCalculations.Count];
                    if (info.CalculationType == CalculationType.Distinct && info.BaseItem != null && PivotColumns.Any(x => x.FieldMappingName == info.BaseItem || x.FieldHeader == info.BaseItem))
                    {
                        var r = PivotColumns.IndexOf(PivotColumns.Where(x => x.FieldMappingName == info.BaseItem || x.FieldHeader == info.BaseItem).FirstOrDefault());
                        if (columnHeaders[r, j + PivotRows.Count] != null)
                        {
                            // When several calculations are shown as columns, the calculation
                            // header is appended, so each calculation tracks its own base items
                            // separately. For example, "East" plus "Sum" gives "East.Sum".
                            string name = (PivotCalculations.Count > 1) && showCalculationsAsColumns && columnHeaders[PivotColumns.Count, j + PivotRows.Count] != null ? columnHeaders[r, j + PivotRows.Count].ToString() + "." + columnHeaders[PivotColumns.Count, j + PivotRows.Count].ToString() : columnHeaders[r, j + PivotRows.Count].ToString();
                            if (!spItems.Contains(name) && valuesArea[k, j] != null && valuesArea[k, j] != null)
                                spItems.Add(name);
                            else if (valuesArea[k, j] != null && valuesArea[k, j] != null)
                                count.Add(j);
                        }
                    }
                    // Last-level column texts containing "Total" are excluded, so only child
                    // header texts are counted for the reserved child-subtotal columns.
                    if (ShowSubTotalsForChildren && PivotColumns.Count > 2 && columnHeaders[this.PivotColumns.Count - 1, baseIndex + j - 1] != null && !columnHeaders[this.PivotColumns.Count - 1, baseIndex + j - 1].ToString().Contains("Total"))
                        duplicateColumnHeader.AddIfUnique(this.columnHeaders[this.PivotColumns.Count - 1, baseIndex + j - 1]);


                    // A summary column block holds one column per calculation. The inner loop
                    // advances j for each one, and the decrement after it offsets the outer loop's
                    // increment.
                    if (this.IsSummaryColumn(baseIndex + j - 1, ref summaryIndex))
                    {
                        for (int i = 0; i < PivotCalculations.Count; i++)
                        {
                            info = this.PivotCalculations[j % this.PivotCalculations.Count];
                            // An accumulator with no result is written as a fresh blank instance
                            // and not reset, the same as in the column pass.
                            if (ShowNullAsBlank && summary[summaryIndex * this.PivotCalculations.Count + i].GetResult() == null)
                            {
                                clonedSummaryBase = summary[summaryIndex * this.PivotCalculations.Count + i].GetInstance();
                                clonedSummaryBase.ShowNullAsBlank = ShowNullAsBlank;
                                valuesArea[k, j++] = clonedSummaryBase;
                            }
                            else if (ShowSubTotalsForChildren && PivotColumns.Count > 2 && summaryIndex == 0)
                            {
                                // ind keeps the first column of the block; the child-subtotal
                                // columns are filled from there.
                                if (ind == 0)
                                    ind = j;
                                // Skips over the reserved child columns, one per distinct child
                                // and calculation, to reach the level-total column. For example,
                                // with j = 8, 2 children and 2 calculations, the total goes to
                                // column 12.
                                j += (duplicateColumnHeader.Count * PivotCalculations.Count);
                                valuesArea[k, j++] = summary[summaryIndex * this.PivotCalculations.Count + i];
                                summary[summaryIndex * this.PivotCalculations.Count + i] = summary[summaryIndex * this.PivotCalculations.Count + i].GetInstance();
                                duplicateColumnHeader.Clear();
                                if (ind2 == 0)
                                {
                                    ind2 = ind;
                                    // Every column from ind up to the one before the total gets a
                                    // child subtotal, built from a fresh accumulator of that
                                    // column's calculation.
                                    for (; ind2 < j - 1; ind2++)
                                    {                                        
                                        summaryColumn.Clear();
                                        summaryColumn.Add(this.PivotCalculations[ind2 % this.PivotCalculations.Count].Summary.GetInstance());
                                        // This walks left in steps of the calculation count
                                        // and combines earlier columns whose last-level header
                                        // text matches this child. It stops at the previous group
                                        // boundary held in groupBoundary.
                                        for (int earlierColumn = ind2; earlierColumn >= groupBoundary + this.PivotCalculations.Count + 1; )
                                        {
                                            // The header column examined is earlierColumn minus
                                            // (calcCount * 2 - PivotRows.Count), and subtracting
                                            // colCount from that gives the value column. The > -1
                                            // test keeps the header index in range. For example,
                                            // with 2 calculations and 2 row fields the offset is
                                            // 2.
                                            if (earlierColumn - (PivotCalculations.Count * 2 - PivotRows.Count) > -1 && this.columnHeaders[this.PivotColumns.Count - 1, earlierColumn - (this.PivotCalculations.Count * 2 - PivotRows.Count)] != null && columnHeaders[this.PivotColumns.Count - 1, baseIndex + ind2 - 1].ToString() == this.columnHeaders[this.PivotColumns.Count - 1, earlierColumn - (this.PivotCalculations.Count * 2 - PivotRows.Count)].ToString() && this.valuesArea[k, earlierColumn - (PivotCalculations.Count * 2 - PivotRows.Count) - colCount] != null)
                                            {
                                                foreach (var item in summaryColumn)
                                                {
                                                    item.ShowNullAsBlank = ShowNullAsBlank;
                                                    item.CombineSummary(this.valuesArea[k, earlierColumn - (PivotCalculations.Count * 2 - PivotRows.Count) - colCount]);
                                                }
                                            }
                                            // The scan steps by the calculation count, so only
                                            // columns of the same calculation are combined.
                                            earlierColumn -= calculationCount;
                                        }
                                        // This child-subtotal branch runs only when summaryIndex
                                        // is 0, so the single accumulator at index 0 is read.
                                        valuesArea[k, ind2] = summaryColumn[summaryIndex];
                                        summaryColumn[summaryIndex] = summaryColumn[summaryIndex].GetInstance();
                                    }
                                    // The next group's leftward scan stops here, so it does not
                                    // combine columns that belong to this group.
                                    groupBoundary = baseIndex + j;
                                }
                            }
                            else
                            {
                                // A plain subtotal column receives the accumulator for its level
                                // and calculation, and a new instance replaces that accumulator.
                                valuesArea[k, j++] = summary[summaryIndex * this.PivotCalculations.Count + i];
                                summary[summaryIndex * this.PivotCalculations.Count + i] = summary[summaryIndex * this.PivotCalculations.Count + i].GetInstance();
                                if (info != null && info.CalculationType == CalculationType.Distinct && info.BaseItem != null)
                                {
                                    // Distinct tracking is cleared when a group closes. With more
                                    // than two column fields this happens at every level except
                                    // Count - 2; otherwise it happens only at level 0.
                                    if (PivotColumns.Count > 2 ? (summaryIndex != PivotColumns.Count - 2) : (summaryIndex == 0))
                                    {
                                        spItems.Clear();
                                        count.Clear();
                                    }
                                }

                            }
                        }
                        // Undoes the extra increment left by the inner loop, so the outer loop's
                        // j++ lands on the first column after the block.
                        j--;
                    }
                    else if (valuesArea[k, j] != null && valuesArea[k, j] != null)
                    {
                        // A data cell feeds the slot of its calculation at every level: it starts
                        // at j % calcCount and steps by calcCount. For example, with 3
                        // calculations and j = 4, it feeds slots 1, 4 and 7.
                        summarySlot = j % this.PivotCalculations.Count;
                        for (; summarySlot < summary.Count; summarySlot += this.PivotCalculations.Count)
                        {
                            // A repeated Distinct column is combined only into the slot of the
                            // current level, summaryIndex * calcCount + j % calcCount.
                            if ((count.Contains(j) && summary.IndexOf(summary[summarySlot]) == summaryIndex * this.PivotCalculations.Count + j % this.PivotCalculations.Count) || (!count.Contains(j)))
                            {
                                summary[summarySlot].CombineSummary(valuesArea[k, j]);
                            }
                        }
                    }
                }
                // The last calcCount columns of the row are the grand-total columns, and they take
                // the last calcCount accumulators in order. The width check avoids writing into an
                // empty grid.
                for (int i = 0; i < PivotCalculations.Count; i++)
                {
                    if (valuesArea.GetLength(1) != 0)
                    {
                        valuesArea[k, valuesArea.GetLength(1) - PivotCalculations.Count + i] = summary[summary.Count - PivotCalculations.Count + i];
                    }
                }
            }
        }

        /// <summary>
        /// Process the GrandTotal row or column
        /// </summary>
        /// <param name="currentRow">Current row index</param>
        /// <param name="column">Column index</param>
        /// <returns>Return row index</returns>
        int GetParentRowIndex(int currentRow, int column, bool isSummaryRow)
        {
            // The innermost row field is its own parent, so the current row is returned unchanged.
            if (column == PivotRows.Count - 1)
                return currentRow;

            // currentRow is a value-row index, so it is shifted by the column-field rows and the
            // optional calculation-header row before rowHeaders is indexed.
            for (int i = currentRow + (PivotColumns.Count + (IsCalculationHeaderVisible ? 1 : 0)); i < rowHeaders.GetLength(0); i++)
            {
                // For a summary row, reaching an empty header cell before any marker ends the
                // search with -1.
                if (rowHeaders[i, column] == null && isSummaryRow)
                    return -1;

                if (rowHeaders[i, column] != null)
                {
                    // A header containing the delimiter marks a summary row, and grand-total
                    // headers contain it as well. The match is converted back to a value-row index
                    // by undoing the header offset.
                    if ((rowHeaders[i, column].ToString().IndexOf(delimiter, StringComparison.Ordinal) > -1) || (rowHeaders[i, column].ToString().IndexOf(GrandString + delimiter, StringComparison.Ordinal) > -1))
                        return i - (PivotColumns.Count + (IsCalculationHeaderVisible ? 1 : 0));
                }
            }

            // No marked header below the current row: -1.
            return -1;
        }

        /// <summary>
        /// Process the GrandTotal row or column
        /// </summary>
        /// <param name="row">Row index</param>
        /// <param name="currentColumn">Current column index</param>
        /// <returns>Return column index</returns>
        int GetParentColumnIndex(int row, int currentColumn, bool isSummaryColumn)
        {
            // The innermost column field is its own parent, so the current column is returned
            // unchanged.
            if (row == PivotColumns.Count - 1)
                return currentColumn;

            // The scan runs in header coordinates, which are shifted right by the number of row
            // fields.
            for (int i = currentColumn + PivotRows.Count; i < columnHeaders.GetLength(1); i++)
            {
                // Unlike the row version, an empty header cell in a summary column returns that
                // column's position instead of -1.
                if (columnHeaders[row, i] == null && isSummaryColumn)
                    return i - PivotRows.Count;

                if (columnHeaders[row, i] != null)
                {
                    // Adding currentColumn % calcCount selects the same calculation inside the
                    // summary block. For example, with 3 calculations, currentColumn 7, a match at
                    // header column 12 and 2 row fields, the result is 10 + 1 = 11.
                    if ((columnHeaders[row, i].ToString().IndexOf(delimiter, StringComparison.Ordinal) > -1) || (columnHeaders[row, i].ToString().IndexOf(GrandString + delimiter, StringComparison.Ordinal) > -1))
                        return i - PivotRows.Count + (currentColumn % this.PivotCalculations.Count);
                }
            }
            return -1;
        }

        /// <summary>
        /// Process the GrandTotal row or column
        /// </summary>
        /// <param name="currentRowIndex">Current row index</param>
        /// <param name="parentColumnIndex">Column index</param>
        /// <returns>Return next index</returns>
        int[] GetNextParentRowIndex(int currentRowIndex, int parentColumnIndex)
        {
            // The result is a [value row, header column] pair. The column stays 0 unless a match
            // sets it.
            int[] nextIndex = new int[2];

            // currentRowIndex is read here as a rowHeaders row; only the returned row is converted
            // back to value-row coordinates.
            for (int i = currentRowIndex + 1; i < rowHeaders.GetLength(0); i++)
            {
                if (parentColumnIndex > 0)
                {
                    // Below level 0, the outer header columns are searched from parentColumnIndex
                    // - 1 toward 0 for the first summary marker on the row.
                    for (int j = parentColumnIndex - 1; j >= 0; j--)
                    {
                        if ((rowHeaders[i, j] != null) && (rowHeaders[i, j].ToString().IndexOf(this.delimiter, StringComparison.Ordinal) > -1))
                        {
                            nextIndex[0] = i - (PivotColumns.Count + (IsCalculationHeaderVisible ? 1 : 0));
                            nextIndex[1] = j;
                            return nextIndex;
                        }
                    }
                }
                else
                {
                    // At level 0 there is no outer column, so only a grand-total marker in the
                    // same column counts.
                    if ((rowHeaders[i, parentColumnIndex] != null) && (rowHeaders[i, parentColumnIndex].ToString().IndexOf(this.GrandString + this.delimiter, StringComparison.Ordinal) > -1))
                    {
                        nextIndex[0] = i - (PivotColumns.Count + (IsCalculationHeaderVisible ? 1 : 0));
                        nextIndex[1] = parentColumnIndex;
                        return nextIndex;
                    }
                }
            }
            // When no later marker exists, the current row is returned in value-row coordinates,
            // and the column slot keeps its default of 0.
            nextIndex[0] = currentRowIndex - (PivotColumns.Count + (IsCalculationHeaderVisible ? 1 : 0));
            return nextIndex;
        }

        /// <summary>
        /// Process the GrandTotal row or column
        /// </summary>
        /// <param name="parentRowIndex">Row index</param>
        /// <param name="currentColumnIndex">Current column index</param>
        /// <returns>Return next index</returns>
        int[] GetNextParentColumnIndex(int parentRowIndex, int currentColumnIndex)
        {
            // The result is a [header row, value column] pair, the mirror of
            // GetNextParentRowIndex.
            int[] nextIndex = new int[2];
            for (int i = currentColumnIndex + 1; i < columnHeaders.GetLength(1); i++)
            {
                if (parentRowIndex > 0)
                {
                    for (int j = parentRowIndex - 1; j >= 0; j--)
                    {
                        if ((columnHeaders[j, i] != null) && (columnHeaders[j, i].ToString().IndexOf(this.delimiter, StringComparison.Ordinal) > -1))
                        {
                            // The match is moved back by the row fields, and the calculation
                            // offset of the current column is added back. For example, with 2 row
                            // fields, 3 calculations, currentColumnIndex 9 and a match at column
                            // 14, the result is 14 - (2 - 1) = 13.
                            nextIndex[1] = i - (PivotRows.Count - ((currentColumnIndex - PivotRows.Count) % this.PivotCalculations.Count));
                            nextIndex[0] = j;
                            return nextIndex;
                        }
                    }
                }
                else
                {
                    // At level 0 only a grand-total marker in the same header row counts.
                    if ((columnHeaders[parentRowIndex, i] != null) && (columnHeaders[parentRowIndex, i].ToString().IndexOf(this.GrandString + this.delimiter, StringComparison.Ordinal) > -1))
                    {
                        nextIndex[1] = i - (PivotRows.Count - ((currentColumnIndex - PivotRows.Count) % this.PivotCalculations.Count));
                        nextIndex[0] = parentRowIndex;
                        return nextIndex;
                    }
                }
            }
            // When no later marker exists, the current column is returned in value coordinates,
            // and the row slot keeps its default of 0.
            nextIndex[1] = currentColumnIndex - PivotRows.Count;
            return nextIndex;
        }

        /// <summary>
        /// Determines whether the specified cell is grand total.
        /// </summary>
        /// <param name="rowIndex">Index of the row.</param>
        /// <param name="colIndex">Index of the col.</param>
        /// <returns>True or false</returns>
        bool IsGrandTotalCell(int rowIndex, int colIndex)
        {
            bool isGrandTotalCell = false;
            // Both indexes are header coordinates. An index out of range skips its check, and the
            // result is then false unless the other check matches.
            if (colIndex < columnHeaders.GetLength(1))
            {
                for (int i = 0; i < columnHeaders.GetLength(0); i++)
                {
                    // Column checks use the unique-value strings, which hold the composed text,
                    // and any header row containing the grand marker makes the cell a grand total.
                    if ((columnHeaderUniqueValues[i, colIndex] != null) &&
                        columnHeaderUniqueValues[i, colIndex].ToString().IndexOf(grandString + this.delimiter, StringComparison.Ordinal) > -1)
                    {
                        isGrandTotalCell = true;
                        break;
                    }
                }
            }
            if (!isGrandTotalCell && rowIndex < rowHeaders.GetLength(0))
            {
                for (int i = 0; i < rowHeaders.GetLength(1); i++)
                {
                    // Row checks read the displayed row headers at rowIndex.
                    if ((this.rowHeaders[rowIndex, i] != null) &&
                        rowHeaders[rowIndex, i].ToString().IndexOf(grandString + this.delimiter, StringComparison.Ordinal) > -1)
                    {
                        isGrandTotalCell = true;
                        break;
                    }
                }
            }
            return isGrandTotalCell;
        }

        /// <summary>
        /// Gets the key at a specific cell.
        /// </summary>
        List<IComparable> GetKeyAt(int i, int j)
        {
            // The raw-item form of the key is used unless on-demand calculation is off and no sort
            // keys are set.
            if (!EnableOnDemandCalculations)
            {
                if (sortKeys == null || (sortKeys != null && sortKeys.Count == 0))
                {
                    return GetKeyAt(i, j, false);
                }
            }
            return GetKeyAt(i, j, true);
        }


        /// <summary>
        /// Gets the key at a specific cell.
        /// </summary>
        List<IComparable> GetKeyAt(int i, int j, bool isForGetRawItem)
        {
            List<IComparable> vals = new List<IComparable>();
            if (!isForGetRawItem)
            {
                // When building raw-item keys with calculations shown as rows, the row and column
                // header counts are swapped.
                int rowCount = isForRawItem && !ShowCalculationsAsColumns ? PivotColumns.Count : PivotRows.Count;
                int columnCount = isForRawItem && !ShowCalculationsAsColumns ? PivotRows.Count : PivotColumns.Count;
                if (i < rowHeaders.GetLength(0) && i > -1)
                {
                    for (int k = 0; k < rowCount; k++)
                    {

                        if (rowHeaders[i, k] != null)
                            vals.Add(rowHeaders[i, k].ToString());
                        else
                        {
                            // An empty header cell falls back to the last '.'-separated segment of
                            // its unique value. For example, "East.Seattle" gives "Seattle", and
                            // "East." gives null.
                            string s = rowHeaderUniqueValues[i, k];
                            if (s != null)
                            {
                                string[] vs = s.Split('.');
                                if (!string.IsNullOrEmpty(vs[vs.Length - 1]))
                                    vals.Add(vs[vs.Length - 1]);
                                else
                                    vals.Add(null);
                            }
                            else
                                vals.Add(null);

                        }

                    }
                }
                if (j < columnHeaders.GetLength(1) && j > -1)
                {
                    for (int k = 0; k < columnCount; k++)
                    {
                        if (columnHeaders[k, j] != null)
                            vals.Add(columnHeaders[k, j].ToString());
                        else if (j < columnHeaders.GetLength(1))
                        {
                            string s = columnHeaderUniqueValues[k, j];
                            if (s != null)
                            {
                                string[] vs = s.Split('.');
                                if (!string.IsNullOrEmpty(vs[vs.Length - 1]))
                                    vals.Add(vs[vs.Length - 1]);
                                else
                                    vals.Add(null);
                            }
                            else
                                vals.Add(null);
                        }
                    }
                }
                else
                {
                    // An index past the header columns walks leftward instead. It first steps back
                    // one column when there are no row fields or only one calculation, and then
                    // moves one column left per level, adding only headers that are not null.
                    if (PivotRows.Count == 0 || PivotCalculations.Count == 1)
                        j--;
                    for (int k = 0; k < PivotColumns.Count; k++)
                    {
                        if (j < columnHeaders.GetLength(1) && columnHeaders[k, j] != null)
                            vals.Add(columnHeaders[k, j]);
                        j--;
                    }
                }
            }
            else if (!ShowCalculationsAsColumns)
            {
                // In raw-item mode with calculations shown as rows, the column keys come first and
                // the row keys after them, taken from the engine indexer's Key values.
                if (j < columnHeaders.GetLength(1) && j > -1)
                {
                    for (int k = 0; k < PivotColumns.Count; k++)
                    {
                        if (this[k, j] != null && this[k, j].Key != null)
                            vals.Add(this[k, j].Key.ToString());
                        else
                            vals.Add(null);
                    }
                }
                else
                {
                    // The same leftward step applies for an index outside the columns, but Key
                    // values are added even when they are null.
                    if (PivotRows.Count == 0 || PivotCalculations.Count == 1)
                        j--;
                    for (int k = 0; k < PivotColumns.Count; k++)
                    {
                        if (this[k, j] != null)
                            vals.Add(this[k, j].Key);
                    }
                }
                for (int k = 0; k < PivotRows.Count; k++)
                {
                    if (this[i, k] != null && this[i, k].Key != null)
                        vals.Add(this[i, k].Key.ToString());
                    else
                        vals.Add(null);
                }
            }
            else
            {
                // With calculations shown as columns, the row keys come first and then the column
                // keys. A missing cell or Key adds null, so each level keeps its position in the
                // list.
                if (i < rowHeaders.GetLength(0) && i > -1)
                {
                    for (int k = 0; k < PivotRows.Count; k++)
                    {
                        if (this[i, k] != null && this[i, k].Key != null)
                            vals.Add(this[i, k].Key.ToString());
                        else
                            vals.Add(null);
                    }
                }
                if (j < columnHeaders.GetLength(1) && j > -1)
                {
                    for (int k = 0; k < PivotColumns.Count; k++)
                    {
                        if (this[k, j] != null && this[k, j].Key != null)
                            vals.Add(this[k, j].Key.ToString());
                        else
                            vals.Add(null);
                    }
                }
                else 
                {
                    for (int k = 0; k < PivotColumns.Count; k++)
                    {
                        if (this[k, j] != null)
                            vals.Add(this[k, j].Key);
                    }
                }
            }
            return vals;
        }

        /// <summary>
        /// Obtain unique keys values.
        /// </summary>
        /// <param name="insertCount">row or column header have more than one header.</param>
        void DoUniqueValuesCount(List<PivotItem> list, BinaryList bList, int insertCount)
        {
            // With zero or one field there are no outer levels to break on, so no slots are
            // inserted.
            if (list.Count <= 1)
                return;
            var duplicateColumnHeader = new BinaryList();
            int lastLevel = -1;
            // The loop runs once per outer level. lastLevel counts up from 0 and ends at
            // list.Count - 2.
            for (int i = list.Count - 2; i >= 0; i--)
            {
                lastLevel++;
                int m = bList.Count;
                if (m > 0)
                {
                    // The first entry sets the starting group key. Insertions happen only at
                    // positions from 1 upward, so that entry stays first.
                    IComparable lastKey = ((KeysCalculationValues)bList[0]).Keys[lastLevel];
                    int lastIndex = 0;
                    IComparable currentKey = null;
                    for (int j = 1; j < m; j++)
                    {
                        // Entries with null Keys are skipped, so slots inserted by an earlier
                        // level are not treated as group members.
                        if (((KeysCalculationValues)bList[j]).Keys != null)
                        {
                            currentKey = ((KeysCalculationValues)bList[j]).Keys[lastLevel];
                            if (currentKey != null)
                            {
                                // At level 0 the last-level key of the previous entry is
                                // collected, so at a break the set holds the distinct children of
                                // the group that just ended.
                                if (lastLevel == 0 && ShowSubTotalsForChildren)
                                    duplicateColumnHeader.AddIfUnique(((KeysCalculationValues)bList[j - 1]).Keys[list.Count - 1]);
                                // A new group starts when this level's key changes, or when any
                                // outer level's key differs from the group's first entry.
                                if (currentKey.CompareTo(lastKey) != 0 || (lastLevel > 0 && AnyPreviousLevelNotEqual(bList, j, lastIndex, lastLevel)))
                                {
                                    if (!ShowSubTotalsForChildren)
                                    {
                                        // insertCount empty entries go before the first entry of
                                        // the new group. j and m are advanced by the same amount,
                                        // so the scan resumes at that entry and still reaches the
                                        // end of the list.
                                        for (int k = 0; k < insertCount; k++)
                                        {
                                            bList.Insert(j, new KeysCalculationValues());
                                        }
                                        j += insertCount;
                                        m += insertCount;
                                    }
                                    else
                                    {
                                        if (list.Count > 2 && lastLevel == 0)
                                        {
                                            // With child subtotals and more than two fields, a
                                            // level-0 break inserts one slot per distinct
                                            // last-level key plus one for the level total. This
                                            // mirrors the layout CalculateTotals fills.
                                            for (int l = 0; l <= duplicateColumnHeader.Count; l++)
                                            {
                                                // The loop runs duplicateColumnHeader.Count + 1
                                                // times. For example, 2 distinct children give 3
                                                // inserted entries.
                                                bList.Insert(j, new KeysCalculationValues());
                                            }
                                            j += duplicateColumnHeader.Count + 1;
                                            m += duplicateColumnHeader.Count + 1;
                                            duplicateColumnHeader.Clear();
                                        }
                                        else
                                        {
                                            for (int k = 0; k < insertCount; k++)
                                            {
                                                bList.Insert(j, new KeysCalculationValues());
                                            }
                                            j += insertCount;
                                            m += insertCount;
                                        }
                                    }
                                    // The new group's key and starting position are remembered for
                                    // the next comparison and for AnyPreviousLevelNotEqual.
                                    lastKey = currentKey;
                                    lastIndex = j;
                                }
                            }
                            else
                            {
                                // A null key after a key that is not null closes the group.
                                // lastKey then becomes null, so a run of null keys inserts slots
                                // only once.
                                if (lastKey != null)
                                {
                                    for (int k = 0; k < insertCount; k++)
                                    {
                                        bList.Insert(j, new KeysCalculationValues());
                                    }
                                    j += insertCount;
                                    m += insertCount;
                                    lastKey = currentKey;
                                    lastIndex = j;
                                }
                            }
                        }

                    }
                    // The last entry's child key is added because the loop only collects keys of
                    // the entries before each position.
                    if (lastLevel == 0 && ShowSubTotalsForChildren)
                        duplicateColumnHeader.AddIfUnique(((KeysCalculationValues)bList[m - 1]).Keys[list.Count - 1]);
                }
            }
            // Trailing entries are appended for the totals after the last group. There are
            // lastLevel + 1 of them, or lastLevel + duplicateColumnHeader.Count + 1 with child
            // subtotals and more than two fields; for example, 2 fields give 1.
            for (int i = 0; i < lastLevel + (ShowSubTotalsForChildren && list.Count > 2 ? duplicateColumnHeader.Count + 1 : 1); i++)
            {
                bList.Add(new KeysCalculationValues());
            }
        }

        /// <summary>
        /// Checks for previous level if any  does not the equal..
        /// </summary>
        bool AnyPreviousLevelNotEqual(BinaryList bList, int i, int prevCount, int level)
        {
            // Without both field collections there are no levels to compare, and the result is
            // false.
            if (PivotColumns == null || PivotRows == null)
                return false;
            IComparable c = null;
            IComparable pc = null;

            // Only the levels outside the given one are compared, working outward; for example,
            // level 2 checks level 1 and then level 0. A null key on the current entry never
            // counts as a difference.
            for (int j = level - 1; j >= 0; j--)
            {
                c = ((KeysCalculationValues)bList[i]).Keys[j];
                pc = ((KeysCalculationValues)bList[prevCount]).Keys[j];

                if (c != null && c.CompareTo(pc) != 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Get comparers.
        /// </summary>
        IComparer[] GetComparers(List<PivotItem> pivotItems)
        {
            int Count = pivotItems.Count;
            IComparer[] Comparers = new IComparer[Count];

            for (int i = 0; i < Count; i++)
            {
                // An explicit comparer on the field is kept as is.
                Comparers[i] = pivotItems[i].Comparer;
                // The test is case-insensitive and applies to formats "P" and "E".
                bool isPercentageFormat = !string.IsNullOrEmpty(pivotItems[i].Format) && (pivotItems[i].Format.ToUpper() == "P" || pivotItems[i].Format.ToUpper() == "E");
                // When no comparer is set, one is derived from the bound property's type and
                // stored on the field, so later calls reuse it.
                if (Comparers[i] == null && !isPercentageFormat && ItemProperties != null && ItemProperties[pivotItems[i].FieldMappingName] != null)
                {
                    Comparers[i] = AddComparers(ItemProperties[pivotItems[i].FieldMappingName].PropertyType);
                    pivotItems[i].Comparer = Comparers[i];
                }
                else if (pivotItems[i].Comparer == null && isPercentageFormat)
                {
                    // Fields with "P" or "E" formats and no comparer get a DoubleComparer, stored
                    // both on the field and in the returned array.
                    pivotItems[i].Comparer = Comparers[i] = new DoubleComparer();
                }
            }
            return Comparers;
        }

        /// <summary>
        /// process the list.
        /// </summary>
        PropertyDescriptor[] ProcessList(List<PivotItem> pivotItems)
        {
            // The returned array is aligned with pivotItems by index. Slots that neither lookup
            // resolves stay null.
            int Count = pivotItems.Count;
            PropertyDescriptor[] Props = new PropertyDescriptor[Count];
            for (int i = 0; i < Count; i++)
            {
                if (ItemProperties != null)
                    Props[i] = ItemProperties[pivotItems[i].FieldMappingName];
                if (Props[i] == null)
                    Props[i] = GetComplexPropertyDescriptor(itemProperties, pivotItems[i].FieldMappingName);
            }
            return Props;
        }
        /// <summary>
        /// Gets the calc values property descriptors.
        /// </summary>
        PropertyDescriptor[] GetCalcValuesPDs()
        {
            // The array is aligned by index with PivotCalculations, so the descriptor for
            // calculation i is at slot i.
            PropertyDescriptor[] Props = new PropertyDescriptor[PivotCalculations.Count];
            for (int i = 0; i < PivotCalculations.Count; i++)
            {
                if (ItemProperties != null)
                    Props[i] = ItemProperties[PivotCalculations[i].FieldName];
                if (Props[i] == null)
                    Props[i] = GetComplexPropertyDescriptor(itemProperties, PivotCalculations[i].FieldName);
            }
            return Props;
        }

        /// <summary>
        /// Resolves a dotted property path. Segments before the last are looked up in pdc itself,
        /// and the last segment in the properties of the type found. For example, "Address.City"
        /// finds Address in pdc and then City among Address's properties. A name without a dot
        /// returns null, and the match is case-sensitive.
        /// </summary>
        PropertyDescriptor GetComplexPropertyDescriptor(PropertyDescriptorCollection pdc, string columnName)
        {
            if (ItemProperties == null)
                return null;
            PropertyDescriptorCollection pdc1 = null;
            if (columnName == null || pdc.Count == 0)
                return null;
            if (columnName.Split('.').Count() > 0)
            {
                for (int i = 0; i < columnName.Split('.').Count(); i++)
                {
                    // The final segment resolves only after an earlier segment has set pdc1.
                    // Otherwise the loop ends and null is returned.
                    if (i == columnName.Split('.').Count() - 1 && pdc1 != null)
                    {
                        return pdc1.Find(columnName.Split('.')[i], false);
                    }
                    if (pdc.Find(columnName.Split('.')[i], false) != null)
                    {
                        pdc1 = TypeDescriptor.GetProperties(pdc.Find(columnName.Split('.')[i], false).PropertyType);
                    }
                }
            }
            return null;
        }
        #endregion

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PivotEngine"/> class.
        /// </summary>
        public PivotEngine()
        {
            // Defaults: grand totals shown, nulls shown as blank, calculations laid out as
            // columns, empty cells shown, and percentage formatting on.
            sortColIndexes = new List<int>();
            notPopulated = false;
            editCellsInfo = new Dictionary<string, Array>();
            showGrandTotals = true;
            showNullAsBlank = true;
            initialRowLoadAmount = 40;
            highRowLevel = -1;
            sortDirs = new List<ListSortDirection>();
            emptyPivotString = "No items in result.";
            // grandString and delimiter together form the marker that the totals and parent-lookup
            // methods search for in header text.
            grandString = "Grand";
            usePercentageFormat = true;
            showCalculationsAsColumns = true;
            showEmptyCell = true;
            // A single-character string used as the summary-header marker throughout the total and
            // lookup methods.
            delimiter = new string('\u0083', 1);
            parentRowLocation = new int[2];
            parentColLocation = new int[2];
        }

        #endregion

        #region Properties

        /// <summary>
        /// Temporary public entities y/n
        /// </summary>
        public partial class SortKeys
        {
            /// <summary>
            /// Index property.
            /// </summary>
            public int Index { get { return index; } }
        }

        #endregion
    }
}
