/*
 * Turns one computed summary from the valuesArea grid into a displayed cell of the pivotValues
 * output grid, as part of the PivotEngine class. PopulateValueCell maps a valuesArea position to
 * an output position by adding the value-area start offsets. It creates the PivotCellInfo there if
 * needed and picks a formula from the CalculationType of the computation that owns the column,
 * chosen by col modulo the number of calculations. Many calculation types read other valuesArea
 * cells as their base: the last row and the last block of columns (one per calculation) serve as
 * the column and row totals. Header text already written into pivotValues, plus the rowHeaders and
 * columnHeaders grids, is used to find parent, sibling and base items, and the cell is finally
 * marked as a value cell and, where it applies, a total cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Globalization;
namespace Syncfusion.XlsIO.Implementation.PivotAnalysis
{
    /// <summary>
    /// Class used to calculate Pivot.
    /// </summary>
    public partial class PivotEngine : INotifyPropertyChanged
    {
        #region Methods
        /// <summary>
        /// Fills the output cell for valuesArea[row, col]. valueRowStart and valueColStart place it
        /// in pivotValues, and isSummaryRow marks a total row. k is handed by reference to
        /// IsSummaryColumn and then reused as a loop counter. key, key1 and count are value
        /// parameters, so any change made to them here lasts only for this call. Calculation types
        /// that need a BaseField (or BaseItem) throw ArgumentNullException when it is missing.
        /// </summary>
        private void PopulateValueCell(bool isSummaryRow, int row, int col, int valueColStart, int valueRowStart, int k,int key,int key1,int count)
        {
            // Positions outside valuesArea are ignored, so nothing is created, formatted or marked
            // for them.
            if (row < 0 || col < 0 || row >= this.valuesArea.GetLength(0) || col >= this.valuesArea.GetLength(1))
                return;
            int targetRow = 0, targetCol = 0;

            // format stays empty until a branch below rebuilds it from the calculation's Format as
            // a composite format item.
            string format = "";
            bool isSummaryColumn = false;
            // Both pairs start as two zeros. The parent-index helpers return a pair: element 0 is
            // used as a valuesArea row for rows, and element 1 as a valuesArea column for columns.
            var ParentRowIndex = new int[2];
            var ParentColumnIndex = new int[2];
            List<PivotItem> pivotRow = this.PivotRows;
            List<PivotItem> pivotColumn = this.PivotColumns;
            
            // Collects the non-total column header text found at level PivotColumns.Count - 1
            // above this column. It is created fresh on each call and widens the run of columns
            // marked as totals at the end.
            var PivotTotalColumn = new BinaryList();
            // totalitems holds either the item list of a base field or, for ranks, the values
            // being ranked; the rank branches clear it before filling it.
            List<object> totalitems = new List<object>();
            // pivotcolumnValue gathers header labels that match the base item; its size becomes
            // count or itemColumnCount.
            var pivotcolumnValue = new List<string>();
            // Maps key to a base value taken from a column under BaseItem in the
            // PercentageOf/DifferenceFrom column path.
            var tempColumnHeader = new Dictionary<int,object>(); 
            // The -1 in the row offset puts values row 0 on output row valueRowStart - 1. For
            // example, valueRowStart 4 and row 2 give targetRow 5, while col 3 with valueColStart
            // 2 gives targetCol 5.
            targetRow = row + valueRowStart -1;
            targetCol= col + valueColStart;
            // columnSummary is indexed by output column. The flag decides where
            // PercentageOfParentColumnTotal starts its parent search, and it is passed to
            // GetParentColumnIndex.
            isSummaryColumn = this.columnSummary[targetCol];
            // The output cell is created lazily with its own coordinates so that every later step
            // can write Value, FormattedText and CellType into it.
            if (pivotValues[targetRow, targetCol] == null)
                pivotValues[targetRow, targetCol] = new PivotCellInfo() { RowIndex = targetRow, ColumnIndex = targetCol };
            if (targetCol < this.pivotValues.GetLength(1) && targetRow < this.pivotValues.GetLength(0))
            {

                // A non-null summary goes through the calculation-specific formatting below. A
                // null summary goes to the else branch, which may show a formatted zero.
                if (this.valuesArea[row, col] != null)
                {
                    // The computation for a column is chosen cyclically. With 3 calculations,
                    // columns 0, 3 and 6 use calculation 0 and column 4 uses calculation 1. It is
                    // null only when no calculations exist.
                    PivotComputationInfo compInfo = this.PivotCalculations.Count == 0 ? null : this.PivotCalculations[col % this.PivotCalculations.Count];
                    // tempValue is the raw result, except that a null result or one whose text is
                    // "NaN" becomes null, so later checks treat both as missing.
                    object tempValue = this.valuesArea[row, col].GetResult() != null && this.valuesArea[row, col].GetResult().ToString() != "NaN" ? this.valuesArea[row, col].GetResult() : null;
                    
                    // With subtotals for children and more than two column fields, the header text
                    // in row PivotColumns.Count - 1 above this column is remembered unless it
                    // reads as a total (contains "TOTAL" in any case, or the last column field's
                    // TotalHeader). That header decides how many columns are marked as totals at
                    // the end.
                    if (this.ShowSubTotalsForChildren && PivotColumns.Count > 2 && this.pivotValues[this.PivotColumns.Count - 1, targetCol] != null && this.pivotValues[this.PivotColumns.Count - 1, targetCol].FormattedText != null && !this.pivotValues[this.PivotColumns.Count - 1, targetCol].FormattedText.ToUpper().Contains("TOTAL") && !this.pivotValues[this.PivotColumns.Count - 1, targetCol].FormattedText.Contains(this.PivotColumns[this.PivotColumns.Count - 1].TotalHeader))
                    {
                            PivotTotalColumn.AddIfUnique(this.pivotValues[this.PivotColumns.Count - 1, targetCol].FormattedText);
                    }
                    {
                        // The raw summary object is kept on the cell alongside the value and text
                        // derived from it.
                        pivotValues[targetRow, targetCol].Summary = this.valuesArea[row, col];
                        // Wraps the calculation's format in a composite format item, so a Format
                        // of "#.##" becomes "{0:#.##}" for the string.Format calls below.
                        format = "{0:" + compInfo.Format + "}";
                        // The .NET custom format "#.##" prints zero as an empty string, so a
                        // double zero is written out as "0.0", or "0.00%" for percentage types.
                        // Equals on the boxed value matches only a double 0.0 here. Formula
                        // results skip this branch and reach CalculateFormula.
                        if (format.Equals("{0:#.##}") && tempValue != null && tempValue.Equals(0.0) && compInfo.CalculationType != CalculationType.Formula)
                        {
                            if (this.pivotValues[targetRow, targetCol] != null)
                            {
                                // Percentage types are recognised by an enum name that contains
                                // "Percentage", so any such member takes the percent text.
                                if (this.PivotCalculations[col % this.PivotCalculations.Count].CalculationType.ToString().Contains("Percentage"))
                                {
                                    this.pivotValues[targetRow, targetCol].FormattedText = "0.00" + "%";
                                }
                                else
                                    this.pivotValues[targetRow, targetCol].FormattedText = "0.0";
                            }
                        }
                        else if (format.Equals("{0:###}") && tempValue != null && tempValue.Equals(0))
                        {
                            // Same idea for "###", which also renders zero as empty text. This
                            // branch matches a boxed int 0, because Equals on boxed values
                            // compares type as well as value.
                            if (this.pivotValues[targetRow, targetCol] != null)
                            {
                                if (this.PivotCalculations[col % this.PivotCalculations.Count].CalculationType.ToString().Contains("Percentage"))
                                {
                                    this.pivotValues[targetRow, targetCol].FormattedText = "0" + "%";
                                }
                                else
                                    this.pivotValues[targetRow, targetCol].FormattedText = "0";
                            }
                        }
                        else
                        {
                        // All other values go through the calculation type of their column. Each
                        // case sets Value and usually FormattedText; Format is copied once after
                        // the switch.
                        switch (this.PivotCalculations[col % this.PivotCalculations.Count].CalculationType)
                        {
                             
                            // Plain and distinct values are shown as computed. With
                            // ShowNullAsBlank, a missing value keeps whatever text the cell
                            // already had, while Value is still overwritten with null.
                            case CalculationType.NoCalculation:
                            case CalculationType.Distinct:
                                if (this.pivotValues[targetRow, targetCol] != null)
                                {
                                    if (tempValue != null || !this.ShowNullAsBlank)
                                        this.pivotValues[targetRow, targetCol].FormattedText = string.Format(CultureInfo.CurrentUICulture, format, tempValue);
                                    this.pivotValues[targetRow, targetCol].Value = tempValue;
                                }
                                break;
                            // The grand total is read from the last valuesArea row, in this
                            // calculation's column within the last N columns: GetLength(1) + (col
                            // % N - N). For example, width 10, N = 2 and col 5 give 10 + (1 - 2) =
                            // 9.
                            case CalculationType.PercentageOfGrandTotal:
                                object gravalue = this.valuesArea[this.valuesArea.GetLength(0) - 1, this.valuesArea.GetLength(1) + (col % this.PivotCalculations.Count -
                                    this.PivotCalculations.Count)].GetResult();
                                if (this.pivotValues[targetRow, targetCol] != null)
                                {
                                    // Value is on a 0 to 100 scale: 25 against a grand total of
                                    // 200 gives 12.5. Without UsePercentageFormat the column
                                    // format is applied to that number; with it the text is two
                                    // decimals plus "%", as in "12.50%".
                                    this.pivotValues[targetRow, targetCol].Value = Convert.ToDouble(tempValue) / Convert.ToDouble(gravalue) * 100;
                                    if (!UsePercentageFormat)
                                        this.pivotValues[targetRow, targetCol].FormattedText = string.Format(CultureInfo.CurrentUICulture, format, (double)this.pivotValues[targetRow, targetCol].Value);
                                    else
                                        this.pivotValues[targetRow, targetCol].FormattedText = ((double)this.pivotValues[targetRow, targetCol].Value).ToString("0.00", CultureInfo.CurrentUICulture) + "%";
                                }
                                break;
                            case CalculationType.PercentageOfColumnTotal:
                                // The column total is the last valuesArea row in the same column;
                                // the value and text follow the same rules as the grand-total
                                // case.
                                object coltotValue = this.valuesArea[this.valuesArea.GetLength(0) - 1, col].GetResult();
                                if (this.pivotValues[targetRow, targetCol] != null)
                                {
                                    this.pivotValues[targetRow, targetCol].Value = Convert.ToDouble(tempValue) / Convert.ToDouble(coltotValue) * 100;
                                    if (!UsePercentageFormat)
                                        this.pivotValues[targetRow, targetCol].FormattedText = string.Format(CultureInfo.CurrentUICulture, format, (double)this.pivotValues[targetRow, targetCol].Value);
                                    else
                                        this.pivotValues[targetRow, targetCol].FormattedText = ((double)this.pivotValues[targetRow, targetCol].Value).ToString("0.00", CultureInfo.CurrentUICulture) + "%";
                                }
                                break;
                            case CalculationType.PercentageOfRowTotal:
                                // The row total is this row's value in the same calculation's
                                // column among the last N columns, found with the same offset as
                                // the grand total.
                                object rowtotValue = this.valuesArea[row, this.valuesArea.GetLength(1) + (col % this.PivotCalculations.Count -
                                    this.PivotCalculations.Count)].GetResult();
                                if (this.pivotValues[targetRow, targetCol] != null)
                                {
                                    this.pivotValues[targetRow, targetCol].Value = Convert.ToDouble(tempValue) / Convert.ToDouble(rowtotValue) * 100;
                                     if (!UsePercentageFormat)
                                    this.pivotValues[targetRow, targetCol].FormattedText = string.Format(CultureInfo.CurrentUICulture, format, (double)this.pivotValues[targetRow, targetCol].Value);
                                     else
                                         this.pivotValues[targetRow, targetCol].FormattedText = ((double)this.pivotValues[targetRow, targetCol].Value).ToString("0.00", CultureInfo.CurrentUICulture) + "%";
                                }
                                break;
                            case CalculationType.PercentageOfParentColumnTotal:
                                object colTotalvalue;
                                // For a summary column the parent search starts from
                                // ParentColumnIndex[0], which is still zero here.
                                if(isSummaryColumn)
                                {
                                     ParentColumnIndex = this.GetNextParentColumnIndex(ParentColumnIndex[0], targetCol);
                                     // Element 1 of the returned pair is used as the valuesArea
                                     // column that holds the parent total for this values row.
                                     colTotalvalue = this.valuesArea[row, ParentColumnIndex[1]].GetResult();
                                }
                                else
                                {
                                    // A detail column starts its parent search at the
                                    // columnHeaders row count minus one, minus one more when
                                    // IsCalculationHeaderVisible is set.
                                    ParentColumnIndex = this.GetNextParentColumnIndex(this.columnHeaders.GetLength(0) - (1 + (this.IsCalculationHeaderVisible ? 1 : 0)), targetCol);
                                    colTotalvalue = this.valuesArea[row, ParentColumnIndex[1]].GetResult();
                                }
                                if (this.pivotValues[targetRow, targetCol] != null)
                                {
                                     this.pivotValues[targetRow, targetCol].Value = Convert.ToDouble(tempValue) / Convert.ToDouble(colTotalvalue) * 100;
                                     if (!UsePercentageFormat)
                                    this.pivotValues[targetRow, targetCol].FormattedText = string.Format(CultureInfo.CurrentUICulture, format, (double)this.pivotValues[targetRow, targetCol].Value);
                                    else
                                        this.pivotValues[targetRow, targetCol].FormattedText = ((double)this.pivotValues[targetRow, targetCol].Value).ToString("0.00", CultureInfo.CurrentUICulture) + "%";
                                }
                                break;
                            case CalculationType.PercentageOfParentRowTotal:
                                object ParentRowTotal = 0;

                                // For a summary row, basefield becomes one less than the first
                                // row-header level that is null at targetRow, and stays 0 when
                                // none is null. With levels 0 and 1 filled and level 2 null,
                                // basefield is 1.
                                if (isSummaryRow)
                                {
                                    int basefield = 0;
                                    for (int i = 0; i < this.PivotRows.Count; i++)
                                    {
                                        if (this.rowHeaders[targetRow, i] == null)
                                        {
                                            basefield = i - 1; break;
                                        }
                                    }
                                    // That level is used only with more than two row fields and a
                                    // level above 0. Otherwise the search starts at the rowHeaders
                                    // width minus the number of row fields.
                                    if (PivotRows.Count > 2 && basefield > 0)
                                    {
                                        ParentRowIndex = this.GetNextParentRowIndex(targetRow, basefield);
                                        ParentRowTotal = this.valuesArea[ParentRowIndex[0], col].GetResult();
                                    }
                                    else
                                    {
                                        ParentRowIndex = this.GetNextParentRowIndex(targetRow, this.rowHeaders.GetLength(1) - this.PivotRows.Count);
                                        ParentRowTotal = this.valuesArea[ParentRowIndex[0], col].GetResult();
                                    }
                                }
                                else
                                {
                                    // A detail row starts its parent search from the last
                                    // rowHeaders column; element 0 of the result is the valuesArea
                                    // row that holds the parent total.
                                    ParentRowIndex = this.GetNextParentRowIndex(targetRow, this.rowHeaders.GetLength(1) - 1);
                                    ParentRowTotal = this.valuesArea[ParentRowIndex[0], col].GetResult();
                                }

                                if (this.pivotValues[targetRow, targetCol] != null)
                                {
                                     this.pivotValues[targetRow, targetCol].Value = Convert.ToDouble(tempValue) / Convert.ToDouble(ParentRowTotal) * 100;
                                     if (!UsePercentageFormat)
                                    this.pivotValues[targetRow, targetCol].FormattedText = string.Format(CultureInfo.CurrentUICulture, format, (double)this.pivotValues[targetRow, targetCol].Value);
                                     else
                                         this.pivotValues[targetRow, targetCol].FormattedText = ((double)this.pivotValues[targetRow, targetCol].Value).ToString("0.00", CultureInfo.CurrentUICulture) + "%";
                                }
                                break;
                            case CalculationType.PercentageOfParentTotal:
                                // BaseField is matched on FieldMappingName, first among row fields
                                // and then among column fields; a null BaseField ends in the
                                // exception below.
                                if (compInfo.BaseField != null)
                                {
                                    int basefield = this.PivotRows.FindIndex(delegate(PivotItem i)
                                    {
                                        return i.FieldMappingName == compInfo.BaseField;
                                    });
                                    object baseValue = null;
                                    if (basefield != -1)
                                    {
                                        // GetParentRowIndex turns the field level into the
                                        // valuesArea row of this row's parent at that level. A
                                        // result of -1 leaves baseValue null.
                                        basefield = this.GetParentRowIndex(row, basefield, isSummaryRow);
                                        baseValue = basefield != -1 ? this.valuesArea[basefield, col].GetResult() : null;
                                    }
                                    else
                                    {
                                        basefield = this.PivotColumns.FindIndex(delegate(PivotItem i)
                                        {
                                            return i.FieldMappingName == compInfo.BaseField;
                                        });
                                        if (basefield != -1)
                                        {
                                            // The column counterpart returns the valuesArea column
                                            // of the parent at that column level, again with -1
                                            // leaving baseValue null.
                                            basefield = this.GetParentColumnIndex(basefield, col, isSummaryColumn);
                                            baseValue = basefield != -1 ? this.valuesArea[row, basefield].GetResult() : null;
                                        }
                                    }
                                    // Without a base value the cell is blanked, with Value null
                                    // and empty text, rather than showing the raw summary.
                                    if (baseValue != null && this.pivotValues[targetRow, targetCol] != null)
                                    {
                                         this.pivotValues[targetRow, targetCol].Value = Convert.ToDouble(tempValue) / Convert.ToDouble(baseValue) * 100;
                                         if (!UsePercentageFormat)
                                        this.pivotValues[targetRow, targetCol].FormattedText = string.Format(CultureInfo.CurrentUICulture, format, (double)this.pivotValues[targetRow, targetCol].Value);
                                         else
                                             this.pivotValues[targetRow, targetCol].FormattedText = ((double)this.pivotValues[targetRow, targetCol].Value).ToString("0.00", CultureInfo.CurrentUICulture) + "%";

                                    }
                                    else if (this.pivotValues[targetRow, targetCol] != null)
                                    {
                                        this.pivotValues[targetRow, targetCol].Value = null;
                                        this.pivotValues[targetRow, targetCol].FormattedText = string.Empty;
                                    }
                                }
                                else
                                {
                                    throw new ArgumentNullException("Base Field value should be required.");
                                }
                                break;
                            // Index is (cell × grand total) / (row total × column total), with the
                            // totals read as in the cases above. A cell of 10, grand total 100,
                            // row total 20 and column total 25 gives 1000 / 500 = 2.
                            case CalculationType.Index://(cellval * overallval)/(colval*rowval)
                                object gravalue1 = this.valuesArea[this.valuesArea.GetLength(0) - 1, this.valuesArea.GetLength(1) + (col % this.PivotCalculations.Count -
                                    this.PivotCalculations.Count)].GetResult();
                                object coltotValue1 = this.valuesArea[this.valuesArea.GetLength(0) - 1, col].GetResult();
                                object rowtotValue1 = this.valuesArea[row, this.valuesArea.GetLength(1) + (col % this.PivotCalculations.Count -
                                    this.PivotCalculations.Count)].GetResult();
                                if (this.pivotValues[targetRow, targetCol] != null)
                                {
                                    this.pivotValues[targetRow, targetCol].Value = (Convert.ToDouble(tempValue) * Convert.ToDouble(gravalue1)) / (Convert.ToDouble(rowtotValue1) * Convert.ToDouble(coltotValue1));
                                    if (!UsePercentageFormat)
                                        this.pivotValues[targetRow, targetCol].FormattedText = string.Format(CultureInfo.CurrentUICulture, format, (double)this.pivotValues[targetRow, targetCol].Value,9);
                                    else
                                        this.pivotValues[targetRow, targetCol].FormattedText = (Math.Round((double)this.pivotValues[targetRow, targetCol].Value,9).ToString(CultureInfo.CurrentUICulture));
                                }
                                break;
                            // Formula cells are left to CalculateFormula, which receives both the
                            // output position and the valuesArea column. Nothing is written when
                            // the summary is missing.
                            case CalculationType.Formula:
                                if (tempValue != null)
                                    CalculateFormula(targetRow, targetCol,col, compInfo);
                                break;
                            case CalculationType.PercentageOf:
                            case CalculationType.DifferenceFrom:
                            case CalculationType.PercentageOfDifferenceFrom:
                                // These three types compare a cell with the cell of BaseItem in
                                // BaseField, so both must be set. FindRowColumnItems runs before
                                // PivotBaseRowItems or PivotBaseColumnItems are read.
                                if (compInfo.BaseField != null && compInfo.BaseItem != null)
                                {
                                    FindRowColumnItems(pivotRow, pivotColumn);
                                    int indexOf = 0;
                                    int basefield = this.PivotRows.FindIndex(delegate(PivotItem i)
                                    {
                                        return i.FieldMappingName == compInfo.BaseField;
                                    });
                                    object baseValue = null;
                                    if (basefield != -1)
                                    {
                                        // tempindex is the first calculation with the same
                                        // FieldName. The label scan below runs only for values row
                                        // 0 in that calculation's column; other calls use the
                                        // count passed in.
                                        int tempindex = this.pivotCalculations.FindIndex((delegate(PivotComputationInfo  p){return p.FieldName == compInfo.FieldName;}));
                                        if(row == 0 && col == tempindex)
                                        {
                                            // Scans output rows below the column headers, from
                                            // PivotColumns.Count + 1 to rowCount - 2, in column
                                            // basefield + 1. Labels whose UniqueText contains
                                            // BaseItem are collected, and their number becomes
                                            // count.
                                            for (int i = this.pivotColumns.Count + 1; i < this.rowCount - 1; i++)
                                            {
                                                if (pivotValues[i, basefield+1] != null)
                                                {
                                                    if (pivotValues[i, basefield + 1].UniqueText != null)
                                                    {
                                                        string item = pivotValues[i, basefield + 1].FormattedText;
                                                        if (item!= null)
                                                        {
                                                            if (pivotValues[i, basefield + 1] != null)
                                                            {
                                                                if (pivotValues[i, basefield + 1].UniqueText.Contains(compInfo.BaseItem))
                                                                {
                                                                    pivotcolumnValue.Add(item);
                                                               }
                                                            }
                                                         
                                                        }
                                                    }
                                                }
                                            }
                                            count = pivotcolumnValue.Count;
                                        }
                                        // indexOf is BaseItem's position among the base field's
                                        // items, matched by ToString, or -1 when it is absent.
                                        totalitems = this.PivotBaseRowItems[basefield] as List<object>;
                                        indexOf = totalitems.FindIndex(delegate(object f)
                                        {
                                            return f.ToString() == compInfo.BaseItem;
                                        });
                                        // temp is the row header text at this row's output
                                        // position in the base field's column. The offset
                                        // PivotColumns.Count + 1 skips the header rows.
                                        string temp = this.pivotValues[row + this.pivotColumns.Count + 1, basefield] != null ? this.pivotValues[row + this.pivotColumns.Count + 1, basefield].UniqueText : "";
                                        // For the innermost row field, the index PivotRows.Count -
                                        // basefield - 1 + indexOf reduces to indexOf. When row
                                        // exceeds the item count, indexOf shifts by item count +
                                        // 1: with three items and BaseItem second, index 1 becomes
                                        // 3 + 1 + 1 = 5.
                                        if (basefield == this.PivotRows.Count - 1)
                                        {
                                            if (row > totalitems.Count)
                                            {
                                                indexOf = totalitems.Count + indexOf + 1;
                                            }
                                            if (this.valuesArea[this.PivotRows.Count - basefield - 1 + indexOf, col] != null)
                                                baseValue = basefield != -1 ? this.valuesArea[this.PivotRows.Count - basefield - 1 + indexOf, col].GetResult() : null;
                                        }
                                        else if (basefield == 0)
                                        {
                                            // For the outermost field with BaseItem first, rows up
                                            // to count read themselves and later rows read count +
                                            // 1 rows up. A row whose header contains BaseItem
                                            // reads itself. Other rows, unless their header
                                            // contains "Grand", read count rows further down when
                                            // that row exists.
                                            if (indexOf == 0)
                                            {
                                                if (row <= count)
                                                    baseValue = basefield != -1 ? this.valuesArea[basefield + row, col].GetResult() : null;
                                                else if (this.valuesArea[basefield + row - count - 1, col] != null)
                                                    baseValue = basefield != -1 ? this.valuesArea[basefield + row - count - 1, col].GetResult() : null;
                                            }
                                            else if (temp != null && temp.Contains(compInfo.BaseItem))
                                                baseValue = basefield != -1 ? this.valuesArea[basefield + row, col].GetResult() : null;
                                            else if (temp != null && !temp.Contains("Grand") && basefield + row + count < this.valuesArea.GetLength(0) && this.valuesArea[basefield + row + count, col] != null)
                                                baseValue = basefield != -1 ? this.valuesArea[basefield + row + count, col].GetResult() : null;
                                        }
                                    }
                                    else
                                    {
                                        basefield = PivotColumns.FindIndex((delegate(PivotItem i)
                                        {
                                            return i.FieldMappingName == compInfo.BaseField;
                                        }));
                                        if (basefield != -1)
                                        {
                                            int tempindex = this.pivotCalculations.FindIndex((delegate(PivotComputationInfo p) { return p.FieldName == compInfo.FieldName; }));
                                            if (col == tempindex && row == 0)
                                            {
                                                // Column headers are scanned from the first value
                                                // column, pivotRows.Count, in steps of the
                                                // calculation count, so each item is visited once
                                                // per calculation block. Labels at level basefield +
                                                // 1 whose UniqueText contains BaseItem are counted.
                                                for (int i = pivotRows.Count; i < this.columnCount-1; i += pivotCalculations.Count)
                                                {
                                                    if(this.pivotValues[basefield + 1, i].FormattedText != null)
                                                    {
                                                        string basefieldvalue = this.pivotValues[basefield + 1, i].FormattedText;
                                                        if (basefieldvalue != null)
                                                        {
                                                            if (this.pivotValues[basefield+1,i] != null )
                                                            {
                                                                if (this.pivotValues[basefield + 1, i].UniqueText != null)
                                                                {
                                                                    if (this.pivotValues[basefield+1,i].UniqueText.Contains(compInfo.BaseItem))
                                                                    {
                                                                        pivotcolumnValue.Add(basefieldvalue);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                count = pivotcolumnValue.Count;
                                            }
                                            // columnHeader is the header at level basefield over
                                            // this column; adding pivotRows.Count turns the
                                            // valuesArea column into an output column.
                                            string columnHeader = this.pivotValues[basefield, pivotRows.Count + col].UniqueText;
                                            totalitems = this.PivotBaseColumnItems[basefield] as List<object>;
                                            indexOf = totalitems.FindIndex(delegate(object f)
                                            {
                                                return f.ToString() == compInfo.BaseItem;
                                            });
                                            if (basefield == pivotColumns.Count - 1)
                                            {
                                                    // For the innermost column field, the first output
                                                    // column whose header at this level equals BaseItem
                                                    // and whose next header row equals FieldName
                                                    // supplies the base, read from the same values row.
                                                    for (int j = pivotRows.Count;j < columnCount-1;++j)
                                                    {
                                                        string rowname = this.pivotValues[basefield, j] != null ? this.pivotValues[basefield, j].FormattedText : " ";
                                                        string fieldname = this.pivotValues[basefield + 1, j] != null ? this.pivotValues[basefield + 1, j].FormattedText : " ";
                                                        if (rowname != null && fieldname != null && rowname == compInfo.BaseItem && fieldname == compInfo.FieldName)
                                                        {
                                                            if (this.valuesArea[row, j - pivotRows.Count] != null)
                                                            {
                                                                baseValue = this.valuesArea[row, j - pivotRows.Count].GetResult();
                                                                break;
                                                            }
                                                        }
                                                    }
                                            }
                                            else if (columnHeader != null && columnHeader.Contains(compInfo.BaseItem))
                                            {
                                                // A column under BaseItem takes its own value as
                                                // base, so DifferenceFrom gives 0 and PercentageOf
                                                // gives 100 there. The value is also stored under
                                                // key.
                                                baseValue = basefield != -1 ? this.valuesArea[row, col].GetResult() : null;
                                                tempColumnHeader.Add(key,baseValue);
                                                key++;
                                            }
                                            else if (tempColumnHeader.Count != 0)
                                            {
                                                // key and key1 are value parameters, so these
                                                // increments last only for this call; key1 wraps to
                                                // 0 once it reaches key.
                                                if (key1 >= key)
                                                    key1 = 0;
                                                baseValue = tempColumnHeader[key1];
                                                key1++;
                                            }
                                        }
                                    }
                                    // Results are written only when a base value exists and the
                                    // row is not the last values row (rowCount - valueRowStart -
                                    // 1). Otherwise the cell is blanked.
                                    if (this.pivotValues[targetRow, targetCol] != null && baseValue != null && row != this.rowCount - valueRowStart - 1)
                                    {
                                        bool percentageFormat = UsePercentageFormat;
                                        if (compInfo.CalculationType == CalculationType.PercentageOf)
                                        {
                                            // PercentageOf: a value of 30 against a base of 60
                                            // gives 50.
                                            this.pivotValues[targetRow, targetCol].Value = Convert.ToDouble(tempValue) / Convert.ToDouble(baseValue) * 100;
                                        }
                                        if (compInfo.CalculationType == CalculationType.DifferenceFrom)
                                        {
                                            // DifferenceFrom stores the absolute gap: 30 against
                                            // 50 and 50 against 30 both give 20.
                                            if (Convert.ToDouble(tempValue) > Convert.ToDouble(baseValue))
                                            {
                                                this.pivotValues[targetRow, targetCol].Value = Convert.ToDouble(tempValue) - Convert.ToDouble(baseValue);
                                            }
                                            else
                                            {
                                                this.pivotValues[targetRow, targetCol].Value = Convert.ToDouble(baseValue) - Convert.ToDouble(tempValue);
                                            }
                                            // A DifferenceFrom cell is formatted with its column
                                            // format instead of "0.00%".
                                            percentageFormat = false;
                                        }
                                        if (compInfo.CalculationType == CalculationType.PercentageOfDifferenceFrom)
                                        {
                                            // PercentageOfDifferenceFrom divides the absolute gap
                                            // by the base: 30 against 50 gives 20 / 50 × 100 = 40.
                                            if (Convert.ToDouble(tempValue) > Convert.ToDouble(baseValue))
                                            {
                                                this.pivotValues[targetRow, targetCol].Value = (Convert.ToDouble(tempValue) - Convert.ToDouble(baseValue)) / Convert.ToDouble(baseValue) * 100;
                                            }
                                            else
                                            {
                                                this.pivotValues[targetRow, targetCol].Value = (Convert.ToDouble(baseValue) - Convert.ToDouble(tempValue)) / Convert.ToDouble(baseValue) * 100;
                                            }
                                        }
                                        // All three results share this formatting step;
                                        // percentageFormat starts from UsePercentageFormat.
                                        if (!percentageFormat)
                                            this.pivotValues[targetRow, targetCol].FormattedText = string.Format(CultureInfo.CurrentUICulture, format, (double)this.pivotValues[targetRow, targetCol].Value);
                                        else
                                            this.pivotValues[targetRow, targetCol].FormattedText = ((double)this.pivotValues[targetRow, targetCol].Value).ToString("0.00", CultureInfo.CurrentUICulture) + "%";

                                    }
                                    else if (this.pivotValues[targetRow, targetCol] != null)
                                    {
                                        this.pivotValues[targetRow, targetCol].Value = null;
                                        this.pivotValues[targetRow, targetCol].FormattedText = string.Empty;
                                    }
                                }
                                else
                                {
                                    throw new ArgumentNullException("Base Field value should be required.");
                                }
                                break;
                            case CalculationType.RunningTotalIn:
                            case CalculationType.PercentageOfRunningTotalIn:
                                // Running totals need only BaseField. A missing BaseField throws
                                // like the other base-field types.
                                if (compInfo.BaseField != null)
                                {
                                    FindRowColumnItems(pivotRow, pivotColumn);
                                    int basefield = this.PivotRows.FindIndex(delegate(PivotItem i)
                                    {
                                        return i.FieldMappingName == compInfo.BaseField;
                                    });
                                    object baseValue = null;
                                    if (basefield != -1)
                                    {
                                        // totalitems is the item list of the innermost row field,
                                        // whichever row field is named as base.
                                        totalitems = this.PivotBaseRowItems[this.pivotRows.Count - 1] as List<object>;
                                        // When the base is the innermost row field, the row just
                                        // past the items (item count + 1) is its own base and
                                        // every other row uses row 0. With 3 items, row 4 is its
                                        // own base and row 2 uses row 0.
                                        if (basefield == this.PivotRows.Count - 1)
                                        {
                                            if (row == totalitems.Count + 1)
                                            {
                                                basefield = row;
                                            }
                                            else
                                            {
                                                basefield = 0;
                                            }
                                            if (this.valuesArea[basefield, col] != null)
                                                baseValue = this.valuesArea[basefield, col].GetResult();
                                        }
                                        else
                                        {
                                            // For an outer base field, rows up to the item count
                                            // use themselves and later rows use the row item count
                                            // + 1 above. With 3 items, row 6 reads row 2.
                                            basefield = totalitems.Count;
                                            if (row <= basefield && this.valuesArea[row, col] != null)
                                            {
                                                baseValue = this.valuesArea[row, col].GetResult();
                                                
                                            }
                                            else if (this.valuesArea[row - basefield - 1, col] != null)
                                                baseValue = this.valuesArea[row - basefield - 1, col].GetResult();
                                        }
                                    }
                                    else
                                    {
                                        basefield = PivotColumns.FindIndex((delegate(PivotItem i)
                                        {
                                            return i.FieldMappingName == compInfo.BaseField;
                                        }));
                                        // Column headers at the base level whose UniqueText
                                        // contains the first item of the base field are collected;
                                        // their number becomes itemColumnCount.
                                        totalitems = this.PivotBaseColumnItems[basefield] as List<object>;
                                        string baseField = totalitems[0].ToString();
                                        pivotcolumnValue.Clear();
                                        for (int i = pivotRows.Count; i < columnCount-1; i++)
                                        {
                                            string tempBaseField = this.pivotValues[basefield, i].UniqueText;
                                            if(tempBaseField != null)
                                            {
                                                if (tempBaseField.Contains(baseField))
                                                {
                                                    pivotcolumnValue.Add(tempBaseField);
                                                }
                                            } 
                                        }
                                        // temnindex is the first calculation sharing this
                                        // FieldName; it becomes the base column when the innermost
                                        // field test fails.
                                        int itemColumnCount = pivotcolumnValue.Count;
                                        int temnindex = this.pivotCalculations.FindIndex((delegate(PivotComputationInfo p) { return p.FieldName == compInfo.FieldName; }));
                                        if (basefield != -1)
                                        {
                                            
                                            if (basefield == pivotColumns.Count - 1)
                                            {
                                                // This compares the field level with itemColumnCount + 1, and
                                                // on a match the base is the current column.
                                                // Otherwise, the base is the first column of this
                                                // calculation.
                                                if (basefield == itemColumnCount + 1)
                                                {
                                                    basefield = col;
                                                }
                                                else
                                                {
                                                    basefield = temnindex;
                                                }
                                                if (this.valuesArea[row, basefield] != null)
                                                    baseValue = this.valuesArea[row, basefield].GetResult();
                                            }
                                            else
                                            {
                                                // For an outer column field, the first
                                                // itemColumnCount columns use themselves and later
                                                // columns use the column itemColumnCount places to
                                                // the left.
                                                if (col < itemColumnCount && this.valuesArea[row, col] != null)
                                                    baseValue = this.valuesArea[row, col].GetResult();
                                                else if (this.valuesArea[row, col - itemColumnCount] != null)
                                                    baseValue = this.valuesArea[row, col - itemColumnCount].GetResult();
                                                
                                            }
                                        }
                                        
                                    }
                                    // The same guard as the difference types applies: a base must
                                    // exist and the last values row is skipped, or the cell is
                                    // blanked.
                                    if (this.pivotValues[targetRow, targetCol] != null && baseValue != null && row != this.rowCount - valueRowStart - 1)
                                    {
                                        // RunningTotalIn: a base equal to the cell leaves the
                                        // value unchanged; otherwise it adds the base, so 10 with
                                        // a base of 15 gives 25. The text always uses the column
                                        // format.
                                        if (compInfo.CalculationType == CalculationType.RunningTotalIn)
                                        {
                                            if (Convert.ToDouble(tempValue) == Convert.ToDouble(baseValue))
                                            {
                                                this.pivotValues[targetRow, targetCol].Value = Convert.ToDouble(tempValue);
                                            }
                                            else
                                            {
                                                this.pivotValues[targetRow, targetCol].Value = Convert.ToDouble(tempValue) + Convert.ToDouble(baseValue);
                                            }
                                            this.pivotValues[targetRow, targetCol].FormattedText = string.Format(CultureInfo.CurrentUICulture, format, (double)this.pivotValues[targetRow, targetCol].Value);
                                        }
                                        else
                                        {
                                            // PercentageOfRunningTotalIn: equal values give 100;
                                            // otherwise (value + base) / base × 100, so 10 with a
                                            // base of 15 gives "166.67%". The text is always two
                                            // decimals plus "%", whatever UsePercentageFormat
                                            // says.
                                            if (Convert.ToDouble(tempValue) == Convert.ToDouble(baseValue))
                                            {
                                                this.pivotValues[targetRow, targetCol].Value = Convert.ToDouble(tempValue) / Convert.ToDouble(baseValue) * 100;
                                            }

                                            else
                                            {
                                                this.pivotValues[targetRow, targetCol].Value = (Convert.ToDouble(tempValue) + Convert.ToDouble(baseValue)) / Convert.ToDouble(baseValue) * 100;
                                            }
                                            this.pivotValues[targetRow, targetCol].FormattedText = ((double)this.pivotValues[targetRow, targetCol].Value).ToString("0.00", CultureInfo.CurrentUICulture) + "%";
                                        }
                                    }
                                    else if (this.pivotValues[targetRow, targetCol] != null)
                                    {
                                        this.pivotValues[targetRow, targetCol].Value = null;
                                        this.pivotValues[targetRow, targetCol].FormattedText = string.Empty;
                                    }

                                }
                                else
                                {
                                    throw new ArgumentNullException("Base Field value should be required.");
                                }
                                break;
                            case CalculationType.RankSmallestToLargest:
                            case CalculationType.RankLargestToSmallest:
                                // Ranks need BaseField. The rank is a 1-based position in a sorted
                                // list of sibling values taken from the same calculation column.
                                if (compInfo.BaseField != null)
                                {
                                    FindRowColumnItems(pivotRow, pivotColumn);
                                    int basefield = this.PivotRows.FindIndex(delegate(PivotItem i)
                                    {
                                        return i.FieldMappingName == compInfo.BaseField;
                                    });
                                    object baseValue = null;
                                    if (basefield != -1)
                                    {
                                        // For an outer row field, the siblings are rows whose
                                        // label at level basefield + 1 equals this row's label. No
                                        // rank is computed when this row's header at the base
                                        // level contains "Total".
                                        if (basefield != this.pivotRows.Count - 1)
                                        {
                                            totalitems.Clear();
                                            string rowHeader = this.pivotValues[targetRow, basefield] != null ? this.pivotValues[targetRow, basefield].UniqueText : null;
                                            string rowLabel = this.pivotValues[targetRow, basefield + 1] != null ? this.pivotValues[targetRow, basefield + 1].FormattedText : null;
                                            if (rowHeader != null && !rowHeader.Contains("Total"))
                                            {
                                                // Output row i maps to valuesArea row i -
                                                // (PivotColumns.Count + 1), the same header offset
                                                // used elsewhere.
                                                for (int i = pivotColumns.Count + 1; i < this.rowCount - 1; i++)
                                                {
                                                    string siblingLabel = this.pivotValues[i, basefield + 1] != null ? this.pivotValues[i, basefield + 1].FormattedText : null;
                                                    if (siblingLabel != null && rowLabel != null && rowLabel == siblingLabel &&  this.valuesArea[i - (pivotColumns.Count+1), col] != null)
                                                    {
                                                        totalitems.Add(this.valuesArea[i - (pivotColumns.Count+1), col].GetResult());
                                                    }
                                                }
                                                // Sort uses the default comparer, so the gathered
                                                // results must all be of one comparable type. [5, 9,
                                                // 7] sorts to [5, 7, 9]: 7 ranks 2 in either
                                                // direction, and 9 ranks 1 after Reverse. IndexOf
                                                // returns the first equal entry, so ties share a
                                                // rank, and a value not found yields 0.
                                                totalitems.Sort();
                                                if (compInfo.CalculationType == CalculationType.RankLargestToSmallest)
                                                {
                                                    totalitems.Reverse();
                                                }
                                                baseValue = totalitems.IndexOf(tempValue) + 1;
                                            }
                                        }
                                        else
                                        {
                                            // For the innermost row field, the siblings are rows
                                            // whose header at this level contains the parent
                                            // header from level basefield - 1. With basefield 0
                                            // there is no parent, so no rank is computed.
                                            totalitems.Clear();
                                            string parentHeader = basefield > 0 && this.pivotValues[targetRow, basefield - 1] != null ? this.pivotValues[targetRow, basefield - 1].UniqueText : null;
                                            if (parentHeader != null && !parentHeader.Contains("Total"))
                                            {
                                                for (int i = pivotColumns.Count + 1; i < this.rowCount - 1; i++)
                                                {
                                                    string siblingHeader = this.pivotValues[i, basefield] != null ? this.pivotValues[i, basefield].UniqueText : null;
                                                    if (siblingHeader != null && siblingHeader.Contains(parentHeader) && this.valuesArea[i - (pivotColumns.Count+1), col] != null)
                                                    {
                                                        totalitems.Add(this.valuesArea[i - (pivotColumns.Count+1), col].GetResult());
                                                    }
                                                }
                                                totalitems.Sort();
                                                if (compInfo.CalculationType == CalculationType.RankLargestToSmallest)
                                                    totalitems.Reverse();
                                                baseValue = totalitems.IndexOf(tempValue) + 1;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        basefield = PivotColumns.FindIndex((delegate(PivotItem i)
                                        {
                                            return i.FieldMappingName == compInfo.BaseField;
                                        }));
                                        if (basefield != -1)
                                        {
                                            List<object> rowtotal = new List<object>();
                                            int tempindex = this.pivotCalculations.FindIndex((delegate(PivotComputationInfo x) { return x.FieldName == compInfo.FieldName; }));
                                            // For an outer column field, this row's values are
                                            // gathered when row equals key: data columns into
                                            // totalitems and "Total" columns into rowtotal. key is
                                            // then set to row + 1.
                                            if (basefield != this.pivotColumns.Count - 1)
                                            {
                                                if (row == key)
                                                {
                                                    totalitems.Clear();
                                                    // Output columns are visited in steps of the
                                                    // calculation count, and each is read from
                                                    // valuesArea column i - tempindex.
                                                    for (int i = this.pivotRows.Count; i < this.columnCount-1; i = i + this.PivotCalculations.Count)
                                                    {
                                                        string columnHeader = this.pivotValues[basefield, i] != null ? this.pivotValues[basefield, i].UniqueText : null;
                                                        if (columnHeader != null && !columnHeader.Contains("Total") && this.valuesArea[row, i-tempindex] != null)
                                                        {
                                                            totalitems.Add(this.valuesArea[row, i-tempindex].GetResult());
                                                        }
                                                        else if (i - tempindex < this.valuesArea.GetLength(1))
                                                        {
                                                            if (this.valuesArea[row, i-tempindex] != null)
                                                                rowtotal.Add(this.valuesArea[row, i-tempindex].GetResult());
                                                        }
                                                    }
                                                    key = row+1;
                                                }
                                                // A data column is ranked among totalitems, and a
                                                // column whose header at this level contains "Total"
                                                // is ranked among rowtotal.
                                                if (this.pivotValues[basefield, targetCol] != null && this.pivotValues[basefield, targetCol].UniqueText != null && !this.pivotValues[basefield, targetCol].UniqueText.Contains("Total"))
                                                {
                                                    totalitems.Sort();
                                                    if (compInfo.CalculationType == CalculationType.RankLargestToSmallest)
                                                    {
                                                        totalitems.Reverse();
                                                    }
                                                    baseValue = totalitems.IndexOf(tempValue) + 1;
                                                }
                                                else
                                                {
                                                    rowtotal.Sort();
                                                    if (compInfo.CalculationType == CalculationType.RankLargestToSmallest)
                                                    {
                                                        rowtotal.Reverse();
                                                    }
                                                    baseValue = rowtotal.IndexOf(tempValue) + 1;
                                                }
                                            }
                                            
                                            else
                                            {
                                                totalitems.Clear();
                                                // For the innermost column field, the siblings are
                                                // columns whose header at this level contains the
                                                // parent header from row basefield - 1 over this
                                                // column.
                                                string parentHeader = basefield > 0 && this.pivotValues[basefield-1, targetCol] != null ? this.pivotValues[basefield-1, targetCol].UniqueText : null;
                                                if (parentHeader != null && !parentHeader.Contains("Total"))
                                                {
                                                    for (int i = pivotRows.Count; i < this.columnCount-1; i = i + this.PivotCalculations.Count)
                                                    {
                                                        string siblingHeader = this.pivotValues[basefield, i] != null ? this.pivotValues[basefield, i].UniqueText : null;
                                                        if (siblingHeader != null && siblingHeader.Contains(parentHeader))
                                                        {
                                                            if (this.valuesArea[row, i-tempindex] != null)
                                                                totalitems.Add(this.valuesArea[row, i-tempindex].GetResult());
                                                        }
                                                    }
                                                    totalitems.Sort();
                                                    if (compInfo.CalculationType == CalculationType.RankLargestToSmallest)
                                                    {
                                                        totalitems.Reverse();
                                                    }
                                                    baseValue = totalitems.IndexOf(tempValue) + 1;
                                                }
                                            }
                                        }

                                    }

                                    // A found rank becomes both Value and text. When no rank was
                                    // computed but a value exists, the raw value is shown with the
                                    // column format; otherwise the cell is blanked.
                                    if (this.pivotValues[targetRow, targetCol] != null && baseValue != null)
                                    {
                                        this.pivotValues[targetRow, targetCol].Value= baseValue;
                                        this.pivotValues[targetRow, targetCol].FormattedText = this.pivotValues[targetRow, targetCol].Value.ToString();
                                    }
                                    else if (this.pivotValues[targetRow, targetCol] != null && baseValue == null && tempValue != null)
                                    {
                                        this.pivotValues[targetRow, targetCol].Value = Convert.ToDouble(tempValue);
                                        this.pivotValues[targetRow, targetCol].FormattedText = string.Format(CultureInfo.CurrentUICulture, format, tempValue);
                                    }
                                    else if (this.pivotValues[targetRow, targetCol] != null)
                                    {
                                        this.pivotValues[targetRow, targetCol].Value = null;
                                        this.pivotValues[targetRow, targetCol].FormattedText = string.Empty;
                                    }
                                }
                                else
                                {
                                    throw new ArgumentNullException("Base Field value should be required.");
                                }
                                break;
                        }
                        }
                        // Format is copied after the switch, so cells from every branch, including
                        // the zero special cases, carry the calculation's format string.
                        if (this.pivotValues[targetRow, targetCol] != null)
                        {
                            this.pivotValues[targetRow, targetCol].Format = this.PivotCalculations[col % this.PivotCalculations.Count].Format;
                        }

                    }
                    

                }
                else
                {

                    // Here the summary is null, so the condition holds only when ShowEmptyCells is
                    // false. Such cells show zero in the column format, for example "0.00" for
                    // "0.00", while "#.##" gives empty text.
                    if (this.valuesArea[row, col] != null || !this.ShowEmptyCells)
                    {
                        format = "{0:" + this.PivotCalculations[col % this.PivotCalculations.Count].Format + "}";
                        if (this.pivotValues[targetRow, targetCol] != null)
                        {
                             this.pivotValues[targetRow, targetCol].FormattedText = string.Format(CultureInfo.CurrentUICulture, format, 0.0);
                             this.pivotValues[targetRow, targetCol].Format = this.PivotCalculations[col % this.PivotCalculations.Count].Format;
                        }
                        
                    }

                    // The same header is recorded for empty cells, so the width of the
                    // total-column run below does not depend on whether the cell had a value.
                    if (this.ShowSubTotalsForChildren && PivotColumns.Count > 2 && this.pivotValues[this.PivotColumns.Count - 1, targetCol] != null && this.pivotValues[this.PivotColumns.Count - 1, targetCol].FormattedText != null
                        && !this.pivotValues[this.PivotColumns.Count - 1, targetCol].FormattedText.ToUpper().Contains("TOTAL") && !this.pivotValues[this.PivotColumns.Count - 1, targetCol].FormattedText.Contains(this.PivotColumns[this.PivotColumns.Count - 1].TotalHeader))
                    {
                        PivotTotalColumn.AddIfUnique(this.pivotValues[this.PivotColumns.Count - 1, targetCol].FormattedText);
                    }
                }
                // In a summary row only this cell is marked as a total; the column path below may
                // mark several cells to the right.
                if (isSummaryRow && this.pivotValues[targetRow, targetCol] != null)
                    this.pivotValues[targetRow, targetCol].CellType = PivotCellType.ValueCell |PivotCellType.TotalCell ;
                else if (IsSummaryColumn(targetCol, ref k))
                {
                    // IsSummaryColumn may change k through ref. k is then reset and reused as the
                    // offset of each cell marked from targetCol.
                    k = 0;
                    // Normally N cells are marked from targetCol, one per calculation and at least
                    // 1. With subtotals for children, more than two column fields, a recorded
                    // header and a top header with UniqueText, the run widens to N + N × recorded
                    // headers. Once targetCol + k reaches columnCount, the bound falls back to N.
                    while (k < (this.ShowSubTotalsForChildren && PivotTotalColumn.Count > 0 && PivotColumns.Count > 2 && targetCol + k < columnCount && this.pivotValues[0, targetCol] != null && this.pivotValues[0, targetCol].UniqueText != null ?
                           this.PivotCalculations.Count + this.PivotCalculations.Count * PivotTotalColumn.Count : ((this.PivotCalculations.Count > 0 ? this.PivotCalculations.Count : 1))))
                    {
                        // Cells to the right may not exist yet, so they are created before being
                        // marked. The loop also checks targetCol + k against columnCount.
                        if(this.pivotValues[targetRow, targetCol + k] == null)
                        this.pivotValues[targetRow, targetCol + k] = new PivotCellInfo() { RowIndex = targetRow, ColumnIndex = targetCol+k };
                        this.pivotValues[targetRow, targetCol+k].CellType = PivotCellType.ValueCell | PivotCellType.TotalCell ;
                        k++;
                    }
                    // After a run wider than N, the recorded headers are cleared.
                    if (k > this.PivotCalculations.Count && ShowSubTotalsForChildren && PivotTotalColumn.Count > 0)
                    {
                        PivotTotalColumn.Clear();
                    }
                }
            }
        }
        #endregion
    }
}
