/*
 * Keeps a spreadsheet grid's line sizes, covered cells, named ranges and formula references in
 * step when rows or columns are inserted or removed, then raises the matching event and repaints
 * from the affected index to the end of the grid. The insert and remove methods share one order:
 * shift the line-size collection, shift covered cells, mark the scroll axes dirty, raise the
 * event, update names and formulas, then invalidate cells. The class also commits edited cell
 * values and refreshes what depends on them, tests a cell's text against a conditional format,
 * builds header and body display text, and deletes the selected values if the sheet's protection
 * allows it. Its shared state is the grid reference and the calculatedCells table, and Dispose
 * clears both.
 */
using System;
using System.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Windows.Graphics;
using System.Linq;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.UI.Xaml.Grid.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using CalcEngineHelper = Syncfusion.Calculate.CalcEngineHelper;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// This class is used to handle the insert, delete and update operations in a grid.
    /// </summary>
    public class SpreadsheetGridModel : IDisposable
    {
        /// <summary>
        ///  Field used to store the Spreadsheet grid. 
        /// </summary>
        private SpreadsheetGrid grid;

        /// <summary>
        /// Field used to store the dependency level.
        /// </summary>
        internal int dependencyLevel;

        /// <summary>
        /// Field used to store the calculated cells.
        /// </summary>
        internal Hashtable calculatedCells;

        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetGridModel"/> class.
        /// </summary>
        /// <param name="grid">Specifies  grid.</param>
        public SpreadsheetGridModel(SpreadsheetGrid grid)
        {
            // Every member below dereferences this field without a null check, so a null grid
            // fails on first use rather than here.
            this.grid = grid;
            // Starts empty; this class only creates it and, in Dispose, clears and nulls it.
            calculatedCells = new Hashtable();
        }

        /// <summary>
        /// Gets the SpreadSheetGrid.
        /// </summary>
        /// <value>The grid.</value>
        public SpreadsheetGrid Grid
        {
            get { return grid; }
        }

        /// <summary>
        /// Gets the formulaEngine.
        /// </summary>
        /// <value>The formula engine.</value>
        public FormulaEngine FormulaEngine
        {
            // Read through the grid on each call, so after Dispose has nulled the grid this getter
            // throws.
            get { return this.grid.FormulaEngine; }
        }

        /// <summary>
        ///  Occurs when columns that are removed.  
        /// </summary>
        public event GridRangeRemovedEventHandler ColumnsRemoved;

        /// <summary>
        ///  Raise columns removed event.  
        /// </summary>
        /// <param name="e">columns removed event arguments.</param>
        protected virtual void OnColumnsRemoved(GridRangeRemovedEventArgs e)
        {
            // Raised only when a handler is attached; handlers receive this model as the sender.
            if (this.ColumnsRemoved != null)
            {
                this.ColumnsRemoved(this, e);
            }
        }

        /// <summary>
        /// Occurs when columns are inserted.  
        /// </summary>
        public event GridRangeInsertedEventHandler ColumnsInserted;

        /// <summary>
        ///  Raise columns inserted event.  
        /// </summary>
        /// <param name="e">Columns inserted event arguments.</param>
        protected virtual void OnColumnsInserted(GridRangeInsertedEventArgs e)
        {
            // Raised only when a handler is attached, after the widths and covered cells have
            // already been shifted.
            if (this.ColumnsInserted != null)
            {
                this.ColumnsInserted(this, e);
            }
        }

        /// <summary>
        ///  Occurs when rows are removed.  
        /// </summary>
        public event GridRangeRemovedEventHandler RowsRemoved;

        /// <summary>
        ///  Raise rows removed.  
        /// </summary>
        /// <param name="e">Rows removed event arguments.</param>
        protected virtual void OnRowsRemoved(GridRangeRemovedEventArgs e)
        {
            // Raised only when a handler is attached, after row heights and covered cells have
            // been shifted.
            if (this.RowsRemoved != null)
            {
                this.RowsRemoved(this, e);
            }
        }

        /// <summary>
        ///  Occurs when rows are inserted.  
        /// </summary>
        public event GridRangeInsertedEventHandler RowsInserted;

        /// <summary>
        /// Raise rows inserted. 
        /// </summary>
        /// <param name="e">Rows inserted event arguments.</param>
        protected virtual void OnRowsInserted(GridRangeInsertedEventArgs e)
        {
            // Raised only when a handler is attached, with the insert index and count passed to
            // InsertRows.
            if (this.RowsInserted != null)
            {
                this.RowsInserted(this, e);
            }
        }

        /// <summary>
        ///  This method used to remove columns.  
        /// </summary>
        /// <param name="removeAtColumnIndex">Specifies whether the columns are removed from the index.</param>
        /// <param name="count">Specifies count of columns to be removed.</param>
        public void RemoveColumns(int removeAtColumnIndex, int count)
        {
            // Widths are shifted only when the width collection supports insert and remove; all
            // later steps run either way.
            if (this.grid.ColumnWidths.SupportsInsertRemove)
            {
                this.grid.ColumnWidths.RemoveLines(removeAtColumnIndex, count);
            }

            // Covered cells are shifted for every column removal, with no visibility check of the
            // kind InsertColumns uses.
            this.grid.CoveredCells.RemoveColumns(removeAtColumnIndex, count);
            // With a visual container present, the row axis is marked dirty and measuring is
            // invalidated; the column axis is marked in the check below.
            if (this.grid.VisualContainer != null)
            {
                this.grid.VisualContainer.ScrollRows.MarkDirty();
                this.grid.VisualContainer.InvalidateMeasureInfo();
            }

            if (this.grid.VisualContainer != null)
            {
                this.grid.VisualContainer.ScrollColumns.MarkDirty();
            }

            // The arguments carry the first removed column and the count, exactly as passed in.
            GridRangeRemovedEventArgs args = new GridRangeRemovedEventArgs(removeAtColumnIndex, count);
            this.OnColumnsRemoved(args);
            // The affected range is inclusive, so removing 2 columns at index 3 gives Cols(3, 4);
            // the final true flag marks a removal, and both insert methods pass false.
            this.grid.Spreadsheet.UpdateNameRanges(this.grid, GridRangeInfo.Cols(removeAtColumnIndex, removeAtColumnIndex + count - 1));
            FormulaHelper.UpdateInsertDeleteFormulaCells(this.grid, GridRangeInfo.Cols(removeAtColumnIndex, removeAtColumnIndex + count - 1), true);

            // Every column from the removal point through ColumnCount shifts left, so all of them
            // are invalidated, not only the removed ones.
            this.grid.InvalidateCell(GridRangeInfo.Cols(removeAtColumnIndex, this.grid.ColumnCount), true);
            // Only the column methods also call InvalidateVisual; the row methods stop after
            // InvalidateCell.
            this.grid.InvalidateVisual(true);
        }

        /// <summary>
        /// This method used to Inserts columns.  
        /// </summary>
        /// <param name="insertAtColumnIndex">Specifies whether the column are inserted at this index.</param>
        /// <param name="count">Specifies whether the columns count is mentioned.</param>
        public virtual void InsertColumns(int insertAtColumnIndex, int count)
        {
            if (this.grid.ColumnWidths.SupportsInsertRemove)
            {
                this.grid.ColumnWidths.InsertLines(insertAtColumnIndex, count);
            }

            // Covered cells are shifted only when the scroll line after the last visible body
            // column lies below ColumnCount minus HeaderColumns; for example, with 30 columns, 1
            // header column and a next line of 20, 20 < 29 and the shift happens.
            if (this.grid.ScrollColumns.GetNextScrollLineIndex(this.grid.ScrollColumns.LastBodyVisibleLineIndex) < this.grid.ColumnCount - this.grid.HeaderColumns)
            {
                this.grid.CoveredCells.InsertColumns(insertAtColumnIndex, count);
            }

            if (this.grid.VisualContainer != null)
            {
                this.grid.VisualContainer.ScrollColumns.MarkDirty();
                this.grid.VisualContainer.InvalidateMeasureInfo();
            }

            // Raised after widths and covered cells are updated, so handlers see the shifted
            // layout.
            GridRangeInsertedEventArgs args = new GridRangeInsertedEventArgs(insertAtColumnIndex, count);
            this.OnColumnsInserted(args);
            // Inclusive range: inserting 3 columns at index 5 gives Cols(5, 7), and the false flag
            // marks an insert.
            this.grid.Spreadsheet.UpdateNameRanges(this.grid, GridRangeInfo.Cols(insertAtColumnIndex, insertAtColumnIndex + count - 1));
            FormulaHelper.UpdateInsertDeleteFormulaCells(this.grid, GridRangeInfo.Cols(insertAtColumnIndex, insertAtColumnIndex + count - 1), false);

            // All columns from the insert point onward have moved right, so the whole tail through
            // ColumnCount is invalidated.
            this.grid.InvalidateCell(GridRangeInfo.Cols(insertAtColumnIndex, this.grid.ColumnCount), true);
            this.grid.InvalidateVisual(true);
        }

        /// <summary>
        /// This method used to inserts rows.  
        /// </summary>
        /// <param name="insertAtRowIndex">Specifies whether the rows are inserted at this index. </param>
        /// <param name="count">Specifies whether the rows count is mentioned.</param>
        public virtual void InsertRows(int insertAtRowIndex, int count)
        {
            // Unlike the column path, row heights are shifted with no SupportsInsertRemove check.
            this.grid.RowHeights.InsertLines(insertAtRowIndex, count);
            // Same gate as for columns: covered cells shift only when the next scroll line after
            // the last visible body row is below RowCount minus HeaderRows.
            if (this.grid.ScrollRows.GetNextScrollLineIndex(this.grid.ScrollRows.LastBodyVisibleLineIndex) < this.grid.RowCount - this.grid.HeaderRows)
            {
                this.grid.CoveredCells.InsertRows(insertAtRowIndex, count);
            }

            if (this.grid.VisualContainer != null)
            {
                this.grid.VisualContainer.ScrollRows.MarkDirty();
                this.grid.VisualContainer.InvalidateMeasureInfo();
            }

            GridRangeInsertedEventArgs args = new GridRangeInsertedEventArgs(insertAtRowIndex, count);
            this.OnRowsInserted(args);
            // Inclusive range: inserting 2 rows at index 10 gives Rows(10, 11), passed to
            // named-range and formula updates with the insert flag false.
            this.grid.Spreadsheet.UpdateNameRanges(this.grid, GridRangeInfo.Rows(insertAtRowIndex, insertAtRowIndex + count - 1));
            FormulaHelper.UpdateInsertDeleteFormulaCells(this.grid, GridRangeInfo.Rows(insertAtRowIndex, insertAtRowIndex + count - 1), false);

            this.grid.InvalidateCell(GridRangeInfo.Rows(insertAtRowIndex, this.grid.RowCount), true);
        }

        /// <summary>
        /// This method used to Remove rows. 
        /// </summary>
        /// <param name="removeAtRowIndex">Specifies whether the rows are removed at this index.</param>
        /// <param name="count">Specifies whether the rows count is mentioned.</param>
        public virtual void RemoveRows(int removeAtRowIndex, int count)
        {
            // Heights and covered cells are both shifted with no precondition on the index or
            // count.
            this.grid.RowHeights.RemoveLines(removeAtRowIndex, count);
            this.grid.CoveredCells.RemoveRows(removeAtRowIndex, count);
            if (this.grid.VisualContainer != null)
            {
                this.grid.VisualContainer.ScrollRows.MarkDirty();
                this.grid.VisualContainer.InvalidateMeasureInfo();
            }

            GridRangeRemovedEventArgs args = new GridRangeRemovedEventArgs(removeAtRowIndex, count);
            this.OnRowsRemoved(args);
            // Inclusive range: removing 4 rows at index 2 gives Rows(2, 5); the true flag tells
            // the formula update this is a removal.
            this.grid.Spreadsheet.UpdateNameRanges(this.grid, GridRangeInfo.Rows(removeAtRowIndex, removeAtRowIndex + count - 1));
            FormulaHelper.UpdateInsertDeleteFormulaCells(this.grid, GridRangeInfo.Rows(removeAtRowIndex, removeAtRowIndex + count - 1), true);

            // Invalidates from the first removed row through RowCount, since every later row has
            // moved up.
            this.grid.InvalidateCell(GridRangeInfo.Rows(removeAtRowIndex, this.grid.RowCount), true);
        }

        /// <summary>
        /// This method used to commits the cell value.  
        /// </summary>
        /// <param name="cell">specify which cell values are committed.</param>
        /// <param name="value">specify which value is commited.</param>
        internal void OnCommitCellValue(RowColumnIndex cell, object value)
        {
            // Looks the sheet up by the grid's sheet name; when none is found the method returns
            // early and nothing is refreshed.
            IWorksheet sheet = this.grid.Spreadsheet.Workbook.Worksheets[this.grid.SheetName];

            if (sheet == null)
            {
                return;
            }

            // While formula parsing is in progress, the committed cell's reference is recorded in
            // the spreadsheet's EditedCells collection.
            string cellRef = FormulaHelper.GetCellReference(this.grid, cell.RowIndex, cell.ColumnIndex);
            if (grid.Spreadsheet.IsFormulaParsingInProgress)
            {
                grid.Spreadsheet.EditedCells.Add(cellRef);
            }

            // The formula helper handles the committed value before the cell style is read and any
            // refresh happens.
            FormulaHelper.OnCommitCellValue(this.grid, cellRef, cell.RowIndex, cell.ColumnIndex);
            var cellStyle = sheet.Range[cell.RowIndex, cell.ColumnIndex].CellStyle;

            // For rotated text the row height is read back from the sheet and applied to this
            // single row, so the row fits the rotated content.
            if (cellStyle != null && cellStyle.Rotation != 0)
            {
                var height = this.grid.GetRowHeightFromSheet(cell.RowIndex);
                this.grid.SetRowHeight(cell.RowIndex, cell.RowIndex, height);
            }

            // The cell, its conditional formats, any sparklines over it and the graphic layer are
            // all repainted, since each may depend on the new value.
            this.grid.InvalidateCell(cell.RowIndex, cell.ColumnIndex);
            this.grid.InvalidateConditionalFormats(sheet.Range[cell.RowIndex, cell.ColumnIndex]);
            this.grid.InvalidateSparklines(GridRangeInfo.Cell(cell.RowIndex, cell.ColumnIndex));
            this.grid.GraphicModel.InvalidateGraphicVisual();
        }

        /// <summary>
        /// apply conditional formatting.  
        /// </summary>
        /// <param name="value">Specifies value.</param>
        /// <param name="conditionalFormat">Specifies grid conditional format.</param>
        /// <returns> set apply conditional formatting.  </returns>
        internal bool ApplyConditionalFormatting(string value, GridConditionalFormat conditionalFormat)
        {
            // The text is typed by trying int, then double, then bool, then date, and falls back
            // to uppercase text; for example "12" becomes int 12, "12.5" a double, "true" a bool
            // and "abc" the text "ABC".
            bool returnValue = false;
            bool isError = false;
            object val = null;
            int intresult;
            if (int.TryParse(value, out intresult))
            {
                val = intresult;
            }
            else
            {
                double doubleresult;
                if (double.TryParse(value, out doubleresult))
                {
                    val = doubleresult;
                }
                else
                {
                    bool boolresult;
                    if (bool.TryParse(value, out boolresult))
                    {
                        val = boolresult;
                    }
                    else
                    {
                        DateTime dateresult;
                        if (DateTime.TryParse(value, out dateresult))
                        {
                            // Since number value has been stored as date, it is needed to convert correct
                            // number. Date to number conversion has been specified from 1.1.1900 where it should have been
                            // resulted with 1.1.1900. Thus it is needed to reduce single day to correctly use in CF.
                            try
                            {
                                // If the date conversion throws, the value falls back to uppercase
                                // text, the same as for unparsed text.
                                doubleresult = CalcEngineHelper.ToOADate(dateresult);
                                if (doubleresult < 61)
                                {
                                    doubleresult = dateresult.ToOADate() - 1;
                                }

                                val = doubleresult;
                            }
                            catch
                            {
                                val = value.ToString().ToUpper();
                            }
                        }
                        else
                        {
                            val = value.ToString().ToUpper();
                        }
                    }
                }
            }

            try
            {
                // Empty text counts as 0 for every condition type except Equal, NotEqual, Contains
                // and NotContains, so blank cells take part in numeric comparisons.
                if (val.ToString() == string.Empty && conditionalFormat.Condition.ConditionType != GridConditionType.Equal && conditionalFormat.Condition.ConditionType != GridConditionType.NotEqual && conditionalFormat.Condition.ConditionType != GridConditionType.Contains && conditionalFormat.Condition.ConditionType != GridConditionType.NotContains)
                {
                    val = 0;
                }

                // The quoted-literal path runs when a non-DataBar format has a quote in Value1, or
                // when Value2 has a quote; both sides are then compared as uppercase text with
                // quotes removed.
                if ((conditionalFormat.ConditionalFormatType != GridConditionalFormatType.DataBar && conditionalFormat.Condition.Value1 != null && conditionalFormat.Condition.Value1.ToString().Contains("\"")) || (conditionalFormat.Condition.Value2 != null && conditionalFormat.Condition.Value2.ToString().Contains("\"")))
                {
                    bool isevaluate = false;
                    switch (conditionalFormat.Condition.ConditionType)
                    {
                        case GridConditionType.Equal:
                            // Case-insensitive text match after quotes are stripped: a value "abc"
                            // against Value1 "\"ABC\"" gives "ABC" == "ABC", which is true.
                            isevaluate = val.ToString().Replace("\"", string.Empty).ToUpper() == conditionalFormat.Condition.Value1.ToString().Replace("\"", string.Empty).ToUpper();
                            break;
                        case GridConditionType.NotEqual:
                            isevaluate = val.ToString().Replace("\"", string.Empty).ToUpper() != conditionalFormat.Condition.Value1.ToString().Replace("\"", string.Empty).ToUpper();
                            break;
                        case GridConditionType.LessThan:
                            // The ordered cases use string CompareTo, so they order text rather
                            // than numbers, and "10" sorts before "9".
                            isevaluate = val.ToString().ToUpper().Replace("\"", string.Empty).CompareTo(conditionalFormat.Condition.Value1.ToString().ToUpper().Replace("\"", string.Empty)) < 0;
                            break;
                        case GridConditionType.GreaterThan:
                            isevaluate = val.ToString().ToUpper().Replace("\"", string.Empty).CompareTo(conditionalFormat.Condition.Value1.ToString().ToUpper().Replace("\"", string.Empty)) > 0;
                            break;
                        case GridConditionType.LessThanEqual:
                            isevaluate = val.ToString().ToUpper().Replace("\"", string.Empty).CompareTo(conditionalFormat.Condition.Value1.ToString().ToUpper().Replace("\"", string.Empty)) <= 0;
                            break;
                        case GridConditionType.GreaterThanEqual:
                            isevaluate = val.ToString().ToUpper().Replace("\"", string.Empty).CompareTo(conditionalFormat.Condition.Value1.ToString().ToUpper().Replace("\"", string.Empty)) >= 0;
                            break;
                        case GridConditionType.Between:
                            // The bounds may come in either order: the value is between them (ends included)
                            // unless it lies on the same side of both.
                            isevaluate = Math.Sign(val.ToString().ToUpper().Replace("\"", string.Empty).CompareTo(conditionalFormat.Condition.Value1.ToString().ToUpper().Replace("\"", string.Empty))) * Math.Sign(val.ToString().Replace("\"", string.Empty).ToUpper().CompareTo(conditionalFormat.Condition.Value2.ToString().ToUpper().Replace("\"", string.Empty))) <= 0;
                            break;
                        // With text "B" and bounds "A" and "C" the signs are +1 and -1, so Between
                        // is true and NotBetween false; with "D" both signs are +1, their product
                        // is 1, and NotBetween is true.
                        case GridConditionType.NotBetween:
                            isevaluate = Math.Sign(val.ToString().ToUpper().Replace("\"", string.Empty).CompareTo(conditionalFormat.Condition.Value1.ToString().ToUpper().Replace("\"", string.Empty))) * Math.Sign(val.ToString().Replace("\"", string.Empty).ToUpper().CompareTo(conditionalFormat.Condition.Value2.ToString().ToUpper().Replace("\"", string.Empty))) > 0;
                            break;
                    }

                    // Condition types not listed in the switch return false here, and isError
                    // plays no part in this path.
                    return isevaluate;
                }

                // Other conditions are compiled by the format itself from the value's text and
                // runtime type, and compile problems are reported through isError.
                Delegate compiledDelegateWithBool = conditionalFormat.GetCompileDelegate(this.Grid, conditionalFormat, val.ToString(), val.GetType(), out isError);

                if (compiledDelegateWithBool != null)
                {
                    // The delegate takes the typed value and must return a bool; a missing
                    // delegate yields false.
                    returnValue = (bool)compiledDelegateWithBool.DynamicInvoke(val);
                }
                else
                {
                    returnValue = false;
                }

                compiledDelegateWithBool = null;
            }
            catch (Exception ex)
            {
                returnValue = false;
                // Any failure in coercion, compiling or invoking reaches the caller as an
                // InvalidOperationException that keeps only the original message.
                throw new InvalidOperationException(ex.Message);
            }

            // A compile error reported through isError also makes the method return true.
            return returnValue || isError;
        }

        /// <summary>
        ///  get display text.  
        ///  This method is used to get the display text
        /// </summary>
        /// <param name="rowIndex">Specifies RowIndex value.</param>
        /// <param name="colIndex">Specifies column index value.</param>
        /// <returns>display text value.</returns>
        internal string GetDisplayText(int rowIndex, int colIndex)
        {
            // Reads the sheet by the grid's name before the header test, even though only the body
            // branch uses it.
            var grid = this.Grid;
            var sheet = grid.Spreadsheet.Workbook.Worksheets[grid.SheetName];

            // Header cells: the corner (0,0) is empty, row 0 shows the column label from
            // GetAlphaLabel, and other header cells show the row number, so (5,0) gives "5".
            if ((rowIndex < grid.HeaderRows) || (colIndex < grid.HeaderColumns))
            {
                string defaultCaptionText;
                if ((rowIndex == 0) && (colIndex == 0))
                {
                    defaultCaptionText = string.Empty;
                }
                else if (rowIndex == 0)
                {
                    defaultCaptionText = GridRangeInfo.GetAlphaLabel(colIndex);
                }
                else
                {
                    defaultCaptionText = rowIndex.ToString();
                }

                // Handlers of the query-range event may replace the caption; a null CellValue
                // yields an empty string.
                SpreadsheetQueryRangeEventArgs args = new SpreadsheetQueryRangeEventArgs(new RowColumnIndex(rowIndex, colIndex), "Header", defaultCaptionText, grid.Worksheet, null, this.Grid.Spreadsheet.HeaderStyle);
                grid.RaiseQueryRange(args);
                return (args.CellValue == null) ? string.Empty : args.CellValue.ToString();
            }
            else if (rowIndex < grid.Worksheet.UsedRange.LastRow + 1 && colIndex <= grid.Worksheet.UsedRange.LastColumn)
            {
                // Body cells are read only inside the used range, up to its last row and last
                // column; every other cell shows an empty string.
                IRange range = sheet[rowIndex, colIndex];
                // While this same cell is being edited and the formula engine's conditional-format
                // flag is set, the editor's current control value is returned instead of the
                // stored value.
                if (grid.CurrentCell.IsEditing && grid.CurrentCell.RowIndex == rowIndex && grid.CurrentCell.ColumnIndex == colIndex && grid.FormulaEngine.isFormulainConditionalFormat)
                {
                    return grid.CurrentCell.GetColumn(grid.CurrentCell.CellRowColumnIndex).Renderer.GetControlValue().ToString();
                }

                // Date-time cells return the formatted DisplayText and others return the raw Value
                // as text; a null range gives an empty string.
                return (range == null) ? string.Empty : (!range.HasDateTime) ? range.Value.ToString() : range.DisplayText;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Delete the values from selected range. 
        /// This method is used to delete the values from the selected range.
        /// </summary>
        internal async void DeleteValuesFromSelectedRanges()
        {
            // On a protected sheet each selection is expanded to the grid bounds and checked; one
            // locked selection shows the read-only message and stops the whole delete.
            if (grid.Worksheet.IsPasswordProtected)
            {
                foreach (var item in grid.SelectedRanges)
                {
                    GridRangeInfo rangeInfo = item.ExpandRange(grid.HeaderRows, grid.HeaderColumns, grid.RowCount, grid.ColumnCount);
                    var range = grid.Worksheet[rangeInfo.Top, rangeInfo.Left, rangeInfo.Bottom, rangeInfo.Right];
                    // Checks the style reported for the whole range first, then each cell, so a
                    // single locked cell inside the selection also blocks the delete.
                    if (range.CellStyle.Locked)
                    {
                        // The method is async void, so callers return as soon as the message box
                        // is shown and cannot await the outcome.
                        await grid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_ReadOnlyCells, MessageBoxType.Close);
                        return;
                    }
                    else if (range.Cells.FirstOrDefault(ra => ra.CellStyle.Locked) != null)
                    {
                        await grid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_ReadOnlyCells, MessageBoxType.Close);
                        return;
                    }
                }
            }

            // Deletion runs only when editing is allowed; the history helper records and performs
            // it, then the current cell is refreshed to show the cleared value.
            if (this.grid.AllowEditing)
            {
                HistoryManagerHelper.OnDeletingRange(this.Grid);
                this.grid.Spreadsheet.RefreshCurrentCell();
            }
        }

        public void Dispose()
        {
            // Runs the managed cleanup, then suppresses finalization, since the class holds no
            // unmanaged state.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // After this the Grid property returns null, and members that use the grid throw.
                this.grid = null;
                this.calculatedCells.Clear();
                this.calculatedCells = null;
            }
        }
    }
}
