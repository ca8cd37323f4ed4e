/*
 * Fills one row of the pivot grid (pivotValues) from the row header, column header and values
 * arrays, then reshapes the whole grid for layouts that lack some kinds of field. PopulateRow
 * sizes the grid from the header arrays and grand-total settings and allocates it on first use. It
 * then writes header cells for the given row, calls PopulateValueCell for each value column and,
 * depending on which of PivotRows, PivotColumns and PivotCalculations are empty, may add a header
 * row or column and rebuild coveredRanges. DoCalculationTable fills one row of valuesArea with
 * summaries looked up by key, or with fresh summaries seeded from each calculation's DefaultValue.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Syncfusion.XlsIO.Implementation.Shapes;
using Syncfusion.XlsIO.Implementation.Collections;
using Syncfusion.XlsIO.Implementation.XmlSerialization;


namespace Syncfusion.XlsIO.Implementation.PivotAnalysis
{
    /// <summary>
    /// Defines the logic of arranging the fields data depending on layout and providing source.
    /// </summary>
    public partial class PivotEngine : INotifyPropertyChanged
    {
        /// <summary>
        /// Populate rows into pivot cell info
        /// </summary>
        private void PopulateRow(int row)
        {
            // The grid height is the row header rows plus one grand-total row, minus
            // grandRowIndex. The extra row is left out only when no row field exists, columns and
            // calculations are not both present, and either grand totals are hidden or there are
            // neither rows nor calculations. Example: 5 header rows, one row field, grandRowIndex
            // 0 gives rowCount 6.
            rowCount = rowHeaders.GetLength(0) + ((((PivotRows.Count <= 0 && PivotCalculations.Count <= 0) || !ShowGrandTotals) && !(PivotRows.Count > 0 || (PivotColumns.Count > 0 && PivotCalculations.Count > 0))) ? 0 : 1) - grandRowIndex;

            // Mirrors the row count with the axes swapped: the column header width, plus one
            // grand-total column under the same kind of test, minus grandColumnIndex.
            columnCount = columnHeaders.GetLength(1) + ((((PivotColumns.Count <= 0 && PivotCalculations.Count <= 0) || !ShowGrandTotals) && !(PivotColumns.Count > 0 || (PivotRows.Count > 0 && PivotCalculations.Count > 0))) ? 0 : 1) - grandColumnIndex;

            // The grid is created only once, and only when both sizes are nonzero, so later calls
            // write into the same grid. The reshaping branches below may replace it with a larger
            // one.
            if (pivotValues == null && rowCount != 0 && columnCount != 0)
                pivotValues = new PivotCellInfos(rowCount, columnCount);

            // columnSize is the width of the row header block, which is the number of leading grid
            // columns that hold row labels.
            int columnSize = rowHeaders.GetLength(1);
            // Rows with an index below actualRowIndex - 1 lie in the column header band; rows at
            // or after it carry row header labels.
            int actualRowIndex = columnHeaders.GetLength(0) + 1;

            if (row >= actualRowIndex - 1)
            {
                // Row header cells are always replaced with new objects, so nothing from an
                // earlier pass survives in these columns.
                for (int col=0;col<columnSize;col++)
                {
                    pivotValues[row, col] = new PivotCellInfo()
                    {
                        RowIndex = row,
                        ColumnIndex = col,
                    };

                    // A label is shown only on row 0 or where it differs from the label directly
                    // above, so a group's repeated label appears once. The short-circuit ensures
                    // row - 1 is read only when row > 0. UniqueText and Key are still set on every
                    // row.
                    if (row == 0 || (rowHeaders[row, col] != null && (rowHeaders[row, col].CompareTo(rowHeaders[row - 1, col])) != 0))
                    {
                        pivotValues[row, col].Value = rowHeaders[row, col];
                        pivotValues[row, col].FormattedText = rowHeaders[row, col] == null ? null : rowHeaders[row, col].ToString();
                    }
                    pivotValues[row, col].UniqueText = this.rowHeaderUniqueValues[row, col];

                    // The key falls back from the header's text to its unique text, and is null
                    // only when both are missing.
                    if (rowHeaders[row, col] != null)
                        PivotValues[row, col].Key = rowHeaders[row, col].ToString();
                    else if (pivotValues[row, col].UniqueText != null)
                        PivotValues[row, col].Key = pivotValues[row, col].UniqueText;
                    else
                        PivotValues[row, col].Key = null;
                }
            }
            else if(row<actualRowIndex-1)
            {
                // This covers only the column header columns, without the grand-total column
                // counted by grandColumnIndex.
                for (int col=0;col<columnHeaders.GetLength(1)-grandColumnIndex;col++)
                {
                    // Unlike row header cells, an existing column header cell is reused, so
                    // properties set on it earlier are kept.
                    if(pivotValues[row,col]==null)
                        pivotValues[row, col] = new PivotCellInfo()
                        {
                            RowIndex = row,
                            ColumnIndex = col
                        };

                    // Value and text are written in column 0 and wherever a unique value exists.
                    // Other cells keep whatever Value they already hold.
                    if (col == 0 || columnHeaderUniqueValues[row, col] != null)
                    {
                        pivotValues[row, col].Value = columnHeaders[row, col];
                        pivotValues[row, col].FormattedText = columnHeaders[row, col] == null ? null : columnHeaders[row, col].ToString();
                    }
                    pivotValues[row, col].UniqueText = this.columnHeaderUniqueValues[row, col];

                    if (columnHeaders[row, col] != null)
                        PivotValues[row, col].Key = columnHeaders[row, col].ToString();

                    else if (pivotValues[row, col].UniqueText != null)
                        PivotValues[row, col].Key = pivotValues[row, col].UniqueText;

                    else 
                        PivotValues[row, col].Key = null;
                }
            }    


            // IsRowSummary takes the row offset by the header band height, not the grid row
            // itself.
            bool isRowSummary = this.IsRowSummary(row + actualRowIndex - 1);
            // Each value column is filled through PopulateValueCell, which is given the row header
            // width and the header band height (column header rows + 1) as offsets into the grid.
            for (int col = 0; col < valuesArea.GetLength(1); col++)
            {
                PopulateValueCell(isRowSummary, row, col, rowHeaders.GetLength(1), (columnHeaders.GetLength(0) + 1), 0, 0, 0, 0);
            }

            // This branch applies to a layout with only row fields, at most one calculation and a
            // hidden calculation header. No header row exists yet, so the grid is rebuilt one row
            // taller and row 0 becomes a header row.
            if (this.PivotColumns.Count == 0 && this.PivotRows.Count > 0 && this.PivotCalculations.Count <= 1 && !this.IsCalculationHeaderVisible)
            {
                int newRows = pivotValues.GetLength(0) + 1;
                int newColumns = pivotValues.GetLength(1);
                List<CoveredCellRange> newCoveredRanges = new List<CoveredCellRange>();

                PivotCellInfos newCells = new PivotCellInfos(newRows, newColumns);

                // Every row is shifted down by one. Its covered range moves down with
                // it, and only ranges that OkToAddRange accepts are kept.
                for (int calcRow = 1; calcRow < newRows; calcRow++)
                for (int col = 0; col < newColumns; col++)
                {
                    // This reads the row above calcRow, so calcRow starts at 1.
                    newCells[calcRow, col] = pivotValues[calcRow - 1, col];
                    // Only cells that carry a merged range need remapping. Ranges are rebuilt one
                    // row lower, so the old range objects are not edited in place.
                    if (newCells[calcRow, col] != null && newCells[calcRow, col].CellRange != null)
                    {
                        newCells[calcRow, col].CellRange = new CoveredCellRange(newCells[calcRow, col].CellRange.Top + 1, newCells[calcRow, col].CellRange.Left, newCells[calcRow, col].CellRange.Bottom + 1, newCells[calcRow, col].CellRange.Right);

                        if (OkToAddRange(newCells[calcRow, col].CellRange, newCoveredRanges))
                        {
                            newCoveredRanges.Add(newCells[calcRow, col].CellRange);
                        }
                    }
                }

                // Despite its name, this holds the number of row fields, which is the width of the
                // row label block. The calculation headers start just after it.
                int columnHeadersCount = this.pivotRows.Count;
                for (int col = columnHeadersCount; col < columnHeadersCount + this.PivotCalculations.Count; col++)
                {

                    // Each calculation header shows the Description when
                    // UseDescriptionInCalculationHeader is set. Otherwise Value takes FieldName
                    // and the text takes FieldHeader. Example: two row fields and one calculation
                    // put the header in column 2.
                    newCells[0, col] = new PivotCellInfo()
                    {
                        CellType = PivotCellType.CalculationHeaderCell | PivotCellType.ColumnHeaderCell,
                        RowIndex = 0,
                        ColumnIndex = col,
                        Value = UseDescriptionInCalculationHeader ? PivotCalculations[col - columnHeadersCount].Description : PivotCalculations[col - columnHeadersCount].FieldName,
                        FormattedText = UseDescriptionInCalculationHeader ? PivotCalculations[col - columnHeadersCount].Description : PivotCalculations[col - columnHeadersCount].FieldHeader
                    };
                }
                // The top-left cell spans row 0 across all row label columns. Two row fields give
                // the range (0,0)-(0,1). It is added to the covered ranges without going through
                // OkToAddRange.
                newCells[0, 0] = new PivotCellInfo()
                {
                    ColumnIndex = 0,
                    RowIndex = 0,
                    CellType = PivotCellType.TopLeftCell,
                    CellRange = new CoveredCellRange(0, 0, 0, columnHeadersCount - 1)
                };
                newCoveredRanges.Add(newCells[0, 0].CellRange);

                // The remaining cells under the top-left span get empty placeholders so that no
                // cell in row 0 is null.
                for (int col = 1; col < columnHeadersCount; col++)
                {
                    newCells[0, col] = new PivotCellInfo()
                    {
                        RowIndex = 0,
                        ColumnIndex = col,
                    };
                }

                // The grid, its row count and its covered ranges are replaced together, so they
                // describe the same shifted layout.
                pivotValues = newCells;
                this.rowCount++;
                this.coveredRanges = newCoveredRanges;

            }
            else if (this.PivotColumns.Count == 0 && this.PivotRows.Count > 0 && this.PivotCalculations.Count > 0)
            {
                // When row fields and calculations exist but no column field, and the first branch
                // does not apply, the grid keeps its shape. Row 0 already holds the calculation
                // headers, so only their cell types are set. The width check skips any index past
                // the grid.
                int columnHeadersCount = this.pivotRows.Count;
                for (int col = columnHeadersCount; col < columnHeadersCount + this.PivotCalculations.Count; col++)
                {
                    if (col < pivotValues.GetLength(1))
                    {
                        if (pivotValues[0, col] != null)
                        {
                            pivotValues[0, col].CellType = PivotCellType.CalculationHeaderCell | PivotCellType.ColumnHeaderCell;
                        }
                    }
                }
            }
            else if (this.PivotColumns.Count > 0 && this.PivotRows.Count == 0 && this.PivotCalculations.Count > 0)
            {
                // This branch applies to a layout with column fields and calculations but no row
                // field. The grid gains one column on the left to hold row labels, and every cell
                // and covered range moves one column right.
                int newRows = pivotValues.GetLength(0);
                int newColumns = pivotValues.GetLength(1) + 1;
                List<CoveredCellRange> newCoveredRanges = new List<CoveredCellRange>();

                PivotCellInfos newCells = new PivotCellInfos(newRows, newColumns);

                for (int rowIndex = 0; rowIndex < newRows; rowIndex++)
                {
                    for (int col = 1; col < newColumns; col++)
                    {
                        newCells[rowIndex, col] = pivotValues[rowIndex, col - 1];
                        if (newCells[rowIndex, col] != null && newCells[rowIndex, col].CellRange != null)
                        {
                            newCells[rowIndex, col].CellRange = new CoveredCellRange(newCells[rowIndex, col].CellRange.Top, newCells[rowIndex, col].CellRange.Left + 1, newCells[rowIndex, col].CellRange.Bottom, newCells[rowIndex, col].CellRange.Right + 1);

                            if (OkToAddRange(newCells[rowIndex, col].CellRange, newCoveredRanges))
                            {
                                newCoveredRanges.Add(newCells[rowIndex, col].CellRange);
                            }
                        }
                    }
                }


                // The top-left cell spans column 0 down through the header band:
                // PivotColumns.Count rows when the calculation header is hidden, one more when it
                // is shown. Example: two column fields with a visible header cover rows 0 to 2.
                newCells[0, 0] = new PivotCellInfo()
                {
                    ColumnIndex = 0,
                    RowIndex = 0,
                    CellType = PivotCellType.TopLeftCell,
                    CellRange = new CoveredCellRange(0, 0, this.PivotColumns.Count - (this.IsCalculationHeaderVisible ? 0 : 1), 0)
                };
                newCoveredRanges.Add(newCells[0, 0].CellRange);

                // Every row below row 0 gets a grand-total row label built from GrandString, the
                // delimiter and the first column field's TotalHeader. Rows inside the top-left
                // span are retagged later.
                for (int rowIndex = newRows - 1; rowIndex > 0; rowIndex--)
                {
                    newCells[rowIndex, 0] = new PivotCellInfo()
                    {
                        RowIndex = rowIndex,
                        ColumnIndex = 0,
                        CellType = PivotCellType.HeaderCell | PivotCellType.RowHeaderCell | PivotCellType.GrandTotalCell,
                        FormattedText = GrandString + delimiter + " " + PivotColumns[0].TotalHeader
                    };
                }

                pivotValues = newCells;
                // Unlike the last branch, this adds the new column to columnCount whether or not
                // grand totals are shown.
                this.columnCount++;
                this.coveredRanges = newCoveredRanges;
            }
            else if (this.PivotColumns.Count == 0 && this.PivotRows.Count == 0 && this.PivotCalculations.Count > 0)
            {
                // This branch applies when only calculations exist. It inserts a left label column
                // in the same way as the previous branch.
                int newRows = pivotValues.GetLength(0);
                int newColumns = pivotValues.GetLength(1) + 1;
                List<CoveredCellRange> newCoveredRanges = new List<CoveredCellRange>();

                PivotCellInfos newCells = new PivotCellInfos(newRows, newColumns);

                for (int rowIndex = 0; rowIndex < newRows; rowIndex++)
                {
                    for (int col = 1; col < newColumns; col++)
                    {
                        newCells[rowIndex, col] = pivotValues[rowIndex, col - 1];
                        if (newCells[rowIndex, col] != null && newCells[rowIndex, col].CellRange != null)
                        {
                            newCells[rowIndex, col].CellRange = new CoveredCellRange(newCells[rowIndex, col].CellRange.Top, newCells[rowIndex, col].CellRange.Left + 1, newCells[rowIndex, col].CellRange.Bottom, newCells[rowIndex, col].CellRange.Right + 1);

                            if (OkToAddRange(newCells[rowIndex, col].CellRange, newCoveredRanges))
                            {
                                newCoveredRanges.Add(newCells[rowIndex, col].CellRange);
                            }
                        }
                    }
                }

                // With one calculation the top-left cell covers only (0,0). With more, the span
                // uses the same formula as the previous branch, and with no column fields that
                // gives bottom 0 or -1.
                if (this.PivotCalculations.Count == 1)
                {
                    newCells[0, 0] = new PivotCellInfo()
                    {
                        RowIndex = 0,
                        ColumnIndex = 0,
                        CellType = PivotCellType.TopLeftCell,
                        CellRange = new CoveredCellRange(0, 0, 0, 0)
                    };
                }
                else
                {
                    newCells[0, 0] = new PivotCellInfo()
                    {
                        RowIndex = 0,
                        ColumnIndex = 0,
                        CellType = PivotCellType.TopLeftCell,
                        CellRange = new CoveredCellRange(0, 0, this.PivotColumns.Count - (this.IsCalculationHeaderVisible ? 0 : 1), 0)
                    };
                }
                newCoveredRanges.Add(newCells[0, 0].CellRange);

                // Each lower row is labelled as a grand-total row with the fixed word "Total",
                // because no field is available to supply a header.
                for (int rowIndex = newRows - 1; rowIndex > 0; rowIndex--)
                {
                    newCells[rowIndex, 0] = new PivotCellInfo()
                    {
                        RowIndex = rowIndex,
                        ColumnIndex = 0,
                        CellType = PivotCellType.HeaderCell | PivotCellType.RowHeaderCell | PivotCellType.GrandTotalCell,
                        FormattedText = GrandString + delimiter + " Total"
                    };
                }

                pivotValues = newCells;
                // The inserted column counts toward columnCount only when grand totals are shown,
                // even though the grid is always widened.
                this.columnCount += this.ShowGrandTotals ? 1 : 0;
                this.coveredRanges = newCoveredRanges;
            }

            // When any row or column field exists, each non-null cell inside the top-left span is
            // tagged ValueCell | TopLeftCell. Cell (0,0) itself is then reset to TopLeftCell
            // alone.
            if (this.PivotColumns.Count > 0 || this.PivotRows.Count > 0)
            {
                if (pivotValues != null && pivotValues[0, 0].CellRange != null)
                {
                    for (int rows = 0; rows <= pivotValues[0, 0].CellRange.Bottom; rows++)
                    {
                        for (int cols = 0; cols <= pivotValues[0, 0].CellRange.Right; cols++)
                        {
                            if (pivotValues[rows, cols] != null)
                                pivotValues[rows, cols].CellType = PivotCellType.ValueCell | PivotCellType.TopLeftCell;
                        }
                    }
                }

                if (pivotValues != null && pivotValues[0, 0] != null)
                    pivotValues[0, 0].CellType = PivotCellType.TopLeftCell;
            }
        }

        #region Private Methods
        /// <summary>
        /// Perform the calculation table applied function
        /// </summary>
        private void DoCalculationTable(int i)
        {
            // j moves in steps of the calculation count, so each pass handles one block of
            // adjacent calculation columns that share a single key. Example: 3 calculations in 6
            // columns give j = 0 and 3.
            for (int j = 0; j < this.valuesArea.GetLength(1);j += PivotCalculations.Count)
            {

                // BinarySearch requires tableKeysCalcValues to be sorted by the same ordering
                // KeysCalculationValues uses. The probe carries only Keys, so a match depends on
                // how those keys compare. A negative result means no entry was found.
                int index = this.tableKeysCalcValues.BinarySearch(new KeysCalculationValues()
                {
                    Keys = this.GetKeyAt(i + rowOffSet, j + colOffSet)
                });
                if (index > -1)
                {
                    for (int k = 0; k < PivotCalculations.Count; k++)
                    {
                        // On a hit, the stored summaries are placed into the block one per
                        // calculation, in PivotCalculations order, and take the engine's
                        // ShowNullAsBlank setting.
                        valuesArea[i, j + k] = ((KeysCalculationValues)tableKeysCalcValues[index]).Values[k];
                        valuesArea[i, j + k].ShowNullAsBlank = this.ShowNullAsBlank;
                    }
                }
                else
                {
                    // calculationIndex tracks the column offset inside the block, because foreach
                    // gives no index.
                    int calculationIndex = 0;
                    SummaryBase instance;
                    foreach (PivotComputationInfo info in PivotCalculations)
                    {
                        instance = info.Summary.GetInstance();
                        instance.ShowNullAsBlank = this.ShowNullAsBlank;
                        // With no stored entry, a fresh summary is seeded with DefaultValue. When
                        // ShowNullAsBlank is set and DefaultValue is null, neither branch runs,
                        // and that cell keeps whatever valuesArea already held.
                        if (!ShowNullAsBlank && info.DefaultValue == null)
                        {
                            instance.Combine(info.DefaultValue);
                            valuesArea[i, j + calculationIndex] = instance;
                        }
                        else if (info.DefaultValue != null)
                        {
                            instance.Combine(info.DefaultValue);
                            valuesArea[i, j + calculationIndex] = instance;
                        }
                        // The offset advances even when no summary was written, so each
                        // calculation stays in its own column.
                        calculationIndex++;
                    }
                }
            }
        }
        #endregion
    }
}
