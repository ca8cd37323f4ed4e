/*
 * Keeps a spreadsheet grid in step with structural edits, cell commits and conditional formats.
 * Each row or column insert or remove follows one sequence: shift line sizes and covered cells,
 * mark the scroll axes dirty, raise the matching event, update named ranges and formula
 * references, then invalidate from the edit point onward and refresh scroll bars.
 * OnCommitCellValue passes a committed value to the formula helpers and repaints the affected
 * visuals. ApplyConditionalFormatting converts a cell's text to a typed value and tests it against
 * a condition. GetDisplayText and DeleteValuesFromSelectedRanges read from, or clear, the
 * worksheet behind the grid.
 */
using System;
using System.Collections;
using System.Linq;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.Helpers;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.Windows.Forms;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
	public class SpreadsheetGridModel : IDisposable
	{
		#region Fields

		private SpreadsheetGrid grid;
		internal int dependencyLevel;

		/// <summary>
		/// Stores calculated cells and its value.
		/// </summary>
		internal Hashtable calculatedCells;

		#endregion Fields

		public SpreadsheetGridModel( SpreadsheetGrid grid )
		{
			this.grid = grid;
			this.calculatedCells = new Hashtable();
		}

		public SpreadsheetGrid Grid
		{
			get
			{
				return grid;
			}
		}

		public FormulaEngine FormulaEngine
		{
			get
			{
				return grid.FormulaEngine;
			}
		}

		public event GridRangeRemovedEventHandler ColumnsRemoved;
		protected virtual void OnColumnsRemoved( GridRangeRemovedEventArgs e )
		{
			if ( this.ColumnsRemoved != null )
			{
				this.ColumnsRemoved( this, e );
			}
		}

		public event GridRangeInsertedEventHandler ColumnsInserted;
		protected virtual void OnColumnsInserted( GridRangeInsertedEventArgs e )
		{
			if ( ColumnsInserted != null )
			{
				ColumnsInserted( this, e );
			}
		}

		public event GridRangeRemovedEventHandler RowsRemoved;
		protected virtual void OnRowsRemoved( GridRangeRemovedEventArgs e )
		{
			if ( RowsRemoved != null )
			{
				RowsRemoved( this, e );
			}
		}

		public event GridRangeInsertedEventHandler RowsInserted;
		protected virtual void OnRowsInserted( GridRangeInsertedEventArgs e )
		{
			if ( this.RowsInserted != null )
			{
				this.RowsInserted( this, e );
			}
		}

		/// <summary>
		/// Removes count columns starting at removeAtColumnIndex; the line model is changed before
		/// the event is raised, so handlers see the new layout.
		/// </summary>
		public void RemoveColumns( int removeAtColumnIndex, int count )
		{
			// Column widths are shifted only when the width collection supports it; covered
			// (merged) cells are shifted either way.
			if ( this.grid.ColumnWidths.SupportsInsertRemove )
			{
				this.grid.ColumnWidths.RemoveLines( removeAtColumnIndex, count );
			}

			this.grid.CoveredCells.RemoveColumns( removeAtColumnIndex, count );
						
			// Reset Scroll Rows.
			if ( this.grid.VisualContainer != null )
			{
				grid.VisualContainer.ScrollRows.MarkDirty();		
				grid.VisualContainer.InvalidateMeasureInfo();
			}
			
			// Resete scroll columns.
			if (this.grid.VisualContainer != null)
			{
				grid.VisualContainer.ScrollColumns.MarkDirty();
			}

			GridRangeRemovedEventArgs args = new GridRangeRemovedEventArgs(removeAtColumnIndex, count);
			this.OnColumnsRemoved( args );
			// Names and formulas are updated for the removed block; removeAt 3 with count 2 gives
			// Cols(3, 4). The true flag marks this as a deletion for the formula update.
			this.grid.Spreadsheet.UpdateNameRanges(this.grid, GridRangeInfo.Cols(removeAtColumnIndex, removeAtColumnIndex + count - 1));
			FormulaHelper.UpdateInsertDeleteFormulaCells(grid, GridRangeInfo.Cols(removeAtColumnIndex, removeAtColumnIndex + count - 1), true);
			// Every column from the removal point to the last one is repainted, because their
			// contents have moved left.
			grid.InvalidateCell(GridRangeInfo.Cols(removeAtColumnIndex, grid.ColumnCount), true);
			grid.InvalidateVisual(true);
			grid.UpdateScrollBars();
		}

		/// <summary>
		/// Same sequence as RemoveColumns, but the inserted block is passed to named ranges and
		/// formulas with the deletion flag set to false.
		/// </summary>
		public virtual void InsertColumns( int insertAtColumnIndex, int count )
		{
			if ( this.grid.ColumnWidths.SupportsInsertRemove )
			{
				this.grid.ColumnWidths.InsertLines( insertAtColumnIndex, count );
			}

			// Covered cells are shifted only when the next scroll line after the last visible body
			// column is below ColumnCount minus HeaderColumns.
			if ( this.grid.ScrollColumns.GetNextScrollLineIndex( this.grid.ScrollColumns.LastBodyVisibleLineIndex ) < this.grid.ColumnCount - this.grid.HeaderColumns )
			{
				this.grid.CoveredCells.InsertColumns( insertAtColumnIndex, count );
			}			

			// Resete scroll columns.
			if (this.grid.VisualContainer != null)
			{
				grid.VisualContainer.ScrollColumns.MarkDirty();		
				grid.VisualContainer.InvalidateMeasureInfo();
			}

			GridRangeInsertedEventArgs args = new GridRangeInsertedEventArgs( insertAtColumnIndex, count );
			this.OnColumnsInserted( args );
			this.grid.Spreadsheet.UpdateNameRanges( this.grid, GridRangeInfo.Cols( insertAtColumnIndex, insertAtColumnIndex + count - 1 ) );
			FormulaHelper.UpdateInsertDeleteFormulaCells( grid, GridRangeInfo.Cols( insertAtColumnIndex, insertAtColumnIndex + count - 1 ), false );
			grid.InvalidateCell( GridRangeInfo.Cols( insertAtColumnIndex, grid.ColumnCount ), true );
			grid.InvalidateVisual( true );
			grid.UpdateScrollBars();
		}
		
		/// <summary>
		/// Row heights are always shifted here; no SupportsInsertRemove check is made, unlike for
		/// column widths.
		/// </summary>
		public virtual void InsertRows( int insertAtRowIndex, int count )
		{
			grid.RowHeights.InsertLines( insertAtRowIndex, count );
			
			// Same guard as for columns, but on the row axis: covered cells move only when the
			// next line after the last visible body row is below RowCount minus HeaderRows.
			if ( this.grid.ScrollRows.GetNextScrollLineIndex( this.grid.ScrollRows.LastBodyVisibleLineIndex ) < this.grid.RowCount - this.grid.HeaderRows )
			{
				this.grid.CoveredCells.InsertRows( insertAtRowIndex, count );
			}

			// Reset Scroll Rows.
			if ( this.grid.VisualContainer != null )
			{
				grid.VisualContainer.ScrollRows.MarkDirty();		
				grid.VisualContainer.InvalidateMeasureInfo();
			}

			GridRangeInsertedEventArgs args = new GridRangeInsertedEventArgs( insertAtRowIndex, count );
			this.OnRowsInserted( args );
			this.grid.Spreadsheet.UpdateNameRanges( this.grid, GridRangeInfo.Rows( insertAtRowIndex, insertAtRowIndex + count - 1 ) );
			FormulaHelper.UpdateInsertDeleteFormulaCells( grid, GridRangeInfo.Rows( insertAtRowIndex, insertAtRowIndex + count - 1 ), false );
			grid.InvalidateCell( GridRangeInfo.Rows( insertAtRowIndex, grid.RowCount ), true );
			grid.UpdateScrollBars();
		}
				
		/// <summary>
		/// Mirrors RemoveColumns on the row axis; rows from removeAtRowIndex to RowCount are
		/// invalidated because their contents moved up.
		/// </summary>
		public virtual void RemoveRows(int removeAtRowIndex, int count)
        {
			grid.RowHeights.RemoveLines(removeAtRowIndex, count);
			this.grid.CoveredCells.RemoveRows(removeAtRowIndex, count);
			
			// Reset Scroll Rows.
			if (this.grid.VisualContainer != null)
			{
				grid.VisualContainer.ScrollRows.MarkDirty();		
				grid.VisualContainer.InvalidateMeasureInfo();
			}

			GridRangeRemovedEventArgs args = new GridRangeRemovedEventArgs(removeAtRowIndex, count);			
			this.OnRowsRemoved(args);
			this.grid.Spreadsheet.UpdateNameRanges(this.grid, GridRangeInfo.Rows(removeAtRowIndex, removeAtRowIndex + count - 1));
			FormulaHelper.UpdateInsertDeleteFormulaCells(grid, GridRangeInfo.Rows(removeAtRowIndex, removeAtRowIndex + count - 1), true);
			grid.InvalidateCell(GridRangeInfo.Rows(removeAtRowIndex, grid.RowCount), true);
			grid.UpdateScrollBars();
		}

		/// <summary>
		/// Returns early when the workbook has no sheet with the grid's SheetName.
		/// </summary>
		internal void OnCommitCellValue(RowColumnIndex cell, object value)
		{
			IWorksheet worksheet = this.grid.Spreadsheet.Workbook.Worksheets[this.grid.SheetName];

			if (worksheet == null)
				return;

			string cellReference = FormulaHelper.GetCellReference(grid, cell.RowIndex, cell.ColumnIndex);
			// While formula parsing is under way, the reference is also recorded in EditedCells.
			if (grid.Spreadsheet.IsFormulaParsingInProgress)
				grid.Spreadsheet.EditedCells.Add(cellReference);
			FormulaHelper.OnCommitCellValue(grid, cellReference, cell.RowIndex, cell.ColumnIndex);
			IStyle style = worksheet.Range[cell.RowIndex, cell.ColumnIndex].CellStyle;
	      
			// Rotated text can change the needed height, so the row height is read again from the
			// sheet.
			if (style != null && style.Rotation != 0)
	        {
			    grid.SetRowHeight(cell.RowIndex, cell.RowIndex, grid.GetRowHeightFromSheet(cell.RowIndex));
			}

			// Repaints the cell, its conditional formats, its sparklines and the graphic layer,
			// since any of them may depend on the new value.
			grid.InvalidateCell(cell.RowIndex, cell.ColumnIndex);
			grid.InvalidateConditionalFormats(worksheet.Range[cell.RowIndex, cell.ColumnIndex]);
			grid.InvalidateSparklines(GridRangeInfo.Cell(cell.RowIndex, cell.ColumnIndex));
			grid.GraphicModel.InvalidateGraphicVisual(true);
		}

		/// <summary>
		/// Tests a cell's text against a conditional format. It returns true when the condition
		/// holds, and also when the compiled delegate reports that a mask is needed.
		/// </summary>
		internal bool ApplyConditionalFormatting( string value, GridConditionalFormat conditionalFormat )
		{
			bool doChange = false;
			bool isMaskNeed = false;
			object valueObject = null; 
		   

			int intValue;
			// The text is typed in this order: int, then double, then bool, then DateTime;
			// anything else is compared as upper-case text.
			if ( Int32.TryParse( value, out intValue ) )
			{
				valueObject = intValue;
			}
			else
			{
				double doubleValue;
				if ( double.TryParse( value, out doubleValue ) )
				{
					valueObject = doubleValue;
				}
				else
				{
					bool boolValue;
					if ( bool.TryParse( value, out boolValue ) )
					{
						valueObject = boolValue;
					}
					else
					{
						DateTime dtValue;
						if ( System.DateTime.TryParse( value, out dtValue ) )
						{
							try
							{
								// Dates become OLE Automation serial numbers; below 61, the
								// DateTime's own ToOADate minus one is used instead.
								doubleValue = CalcEngineHelper.ToOADate( dtValue );
								if ( doubleValue < 61 )
									doubleValue = dtValue.ToOADate() - 1;
								valueObject = doubleValue;
							}
							catch
							{
								// When the date conversion throws, the value is compared as
								// upper-case text.
								valueObject = value.ToString().ToUpper();
							}
						}
						else
						{
							valueObject = value.ToString().ToUpper();
						}
					}
				}
			}       
		    	
			try
			{
				 // Empty text is treated as 0, except for None, NotEqual, Contains and NotContains
				 // conditions, which keep the empty string.
				 if (valueObject.ToString() == string.Empty && conditionalFormat.Condition.ConditionType != GridConditionType.None && conditionalFormat.Condition.ConditionType != GridConditionType.NotEqual && conditionalFormat.Condition.ConditionType != GridConditionType.Contains && conditionalFormat.Condition.ConditionType != GridConditionType.NotContains)
				{
					valueObject = 0;
				}
				// Because && binds tighter than ||, this branch runs when the format is not a
				// formula type and Value1 holds a double quote, or whenever Value2 holds one.
				if (conditionalFormat.ConditionalFormatType != GridConditionalFormatType.Formula && (conditionalFormat.Condition.Value1 != null && conditionalFormat.Condition.Value1.ToString().Contains("\"")) || (conditionalFormat.Condition.Value2 != null && conditionalFormat.Condition.Value2.ToString().Contains("\"")))
				{
					bool returnVal = false;
					switch (conditionalFormat.Condition.ConditionType)
					{
						case GridConditionType.Equal:
							// In this branch, quotes are stripped and both sides upper-cased, so
							// "abc" matches ABC; ordering uses string.CompareTo, a culture-aware
							// comparison.
							returnVal = valueObject.ToString().Replace("\"", string.Empty).ToUpper() == conditionalFormat.Condition.Value1.ToString().Replace("\"", string.Empty).ToUpper();
							break;
						case GridConditionType.NotEqual:
							returnVal = valueObject.ToString().Replace("\"", string.Empty).ToUpper() != conditionalFormat.Condition.Value1.ToString().Replace("\"", string.Empty).ToUpper();
							break;
						case GridConditionType.LessThan:
							returnVal = valueObject.ToString().ToUpper().Replace("\"", string.Empty).CompareTo(conditionalFormat.Condition.Value1.ToString().ToUpper().Replace("\"", string.Empty)) < 0;
							break;
						case GridConditionType.GreaterThan:
							returnVal = valueObject.ToString().ToUpper().Replace("\"", string.Empty).CompareTo(conditionalFormat.Condition.Value1.ToString().ToUpper().Replace("\"", string.Empty)) > 0;
							break;
						case GridConditionType.LessThanOrEqual:
							returnVal = valueObject.ToString().ToUpper().Replace("\"", string.Empty).CompareTo(conditionalFormat.Condition.Value1.ToString().ToUpper().Replace("\"", string.Empty)) <= 0;
							break;
						case GridConditionType.GreaterThanOrEqual:
							returnVal = valueObject.ToString().ToUpper().Replace("\"", string.Empty).CompareTo(conditionalFormat.Condition.Value1.ToString().ToUpper().Replace("\"", string.Empty)) >= 0;
							break;
						case GridConditionType.Between:
							// The bounds may come in either order: the value is between them (ends included)
							// unless it lies on the same side of both.
							returnVal = Math.Sign(valueObject.ToString().ToUpper().Replace("\"", string.Empty).CompareTo(conditionalFormat.Condition.Value1.ToString().ToUpper().Replace("\"", string.Empty))) * Math.Sign(valueObject.ToString().Replace("\"", string.Empty).ToUpper().CompareTo(conditionalFormat.Condition.Value2.ToString().ToUpper().Replace("\"", string.Empty))) <= 0;
							break;
						case GridConditionType.NotBetween:
							// A value strictly on the same side of both bounds gives a positive
							// sign product; with bounds A and C, value D gives 1 times 1, so
							// NotBetween is true.
							returnVal = Math.Sign(valueObject.ToString().ToUpper().Replace("\"", string.Empty).CompareTo(conditionalFormat.Condition.Value1.ToString().ToUpper().Replace("\"", string.Empty))) * Math.Sign(valueObject.ToString().Replace("\"", string.Empty).ToUpper().CompareTo(conditionalFormat.Condition.Value2.ToString().ToUpper().Replace("\"", string.Empty))) > 0;
							break;
					}
					// Condition types without a case here return false.
					return returnVal;
				}
				// For any other case, the format compiles a delegate from the value's text and
				// runtime type, and the delegate is invoked with the typed value; a null delegate
				// means no match.
				Delegate dtl = conditionalFormat.GetCompileDelegate( this.Grid, conditionalFormat, valueObject.ToString(), valueObject.GetType(), out isMaskNeed );
				if ( dtl != null )
				{
					doChange = (bool)dtl.DynamicInvoke( new object[] { valueObject } );
				}
				else
				{
					doChange = false;
				}
				dtl = null;
			}
			catch ( Exception ex )
			{
				doChange = false;
                // Any failure is rethrown as InvalidOperationException carrying only the original
                // message.
                throw new System.InvalidOperationException(ex.Message);
            }
			
			return doChange | isMaskNeed;
		}

		/// <summary>
		/// Header cells show labels that QueryRange handlers may replace. Body cells show worksheet
		/// text only inside the used range; every other cell gives an empty string.
		/// </summary>
		internal string GetDisplayText(int rowIndex, int colIndex)
		{
			SpreadsheetGrid grid = this.Grid;
			IWorksheet worksheet = grid.Spreadsheet.Workbook.Worksheets[this.Grid.SheetName];
			if (rowIndex < grid.HeaderRows || colIndex < grid.HeaderColumns)
			{
				string text;
				// The corner cell is blank, row 0 shows the column letter from GetAlphaLabel, and
				// other header cells show the row number.
				if (rowIndex == 0 && colIndex == 0)
					text = string.Empty;
				else if (rowIndex == 0)
					text = GridRangeInfo.GetAlphaLabel(colIndex);
				else
					text = rowIndex.ToString();
                SpreadsheetQueryRangeEventArgs e = new SpreadsheetQueryRangeEventArgs(new RowColumnIndex(rowIndex, colIndex), "Header", text, grid.Worksheet, null, Grid.Spreadsheet.HeaderStyle);
                // Handlers can change CellValue; a null value after the event gives an empty
                // string.
                grid.RaiseQueryRange(e);
                if (e.CellValue == null)
                    return string.Empty;
                return e.CellValue.ToString();
			}
			else if (rowIndex <= grid.Worksheet.UsedRange.LastRow && colIndex <= grid.Worksheet.UsedRange.LastColumn)
			{
				IRange range = worksheet[rowIndex, colIndex];
				
                // While this cell is being edited and the formula engine's
                // isFormulainConditionalFormat flag is set, the editor's current control value is
                // returned instead of the stored one.
                if (grid.CurrentCell.IsEditing && grid.CurrentCell.RowIndex == rowIndex && grid.CurrentCell.ColumnIndex == colIndex && grid.FormulaEngine.isFormulainConditionalFormat)
                {
                    return grid.CurrentCell.GetColumn(grid.CurrentCell.CellRowColumnIndex).Renderer.GetControlValue().ToString();
                }
				else if (range == null)
				{
					return string.Empty;
				}
				else if (!range.HasDateTime)
				{
					// Non-date cells return Value as a string; date cells return DisplayText, so
					// the number format is applied.
					return range.Value.ToString();
				}
				else
				{
					return range.DisplayText;
				}
			}
			return String.Empty;
		}

		internal void DeleteValuesFromSelectedRanges()
		{
			// On a password-protected sheet, one locked cell in any selected range stops the whole
			// delete, and a message is shown.
			if(this.Grid.Worksheet.IsPasswordProtected)
			{
				foreach (GridRangeInfo info in this.Grid.SelectedRanges)
				{
					// Each selection is expanded against the header and cell counts first, so that
					// its top, left, bottom and right can index the worksheet.
					GridRangeInfo range = info.ExpandRange(this.Grid.HeaderRows, this.Grid.HeaderColumns, this.Grid.RowCount, this.Grid.ColumnCount);
					IRange irange = this.Grid.Worksheet[range.Top, range.Left, range.Bottom, range.Right];
					if(irange.CellStyle.Locked)
					{
						this.Grid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_ReadOnlyCells, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
					if (irange.Cells.FirstOrDefault(ra => ra.CellStyle.Locked) != null)
					{
						this.Grid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_ReadOnlyCells, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
				}
			}
			// The deletion runs through the history helper, so it can be undone, and the current
			// cell is refreshed afterwards.
			if (this.grid.AllowEditing)
			{
				HistoryManagerHelper.OnDeletingRange(this.Grid);
				this.grid.Spreadsheet.RefreshCurrentCell();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposing releases the grid reference and empties and drops the calculated-cells table.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.grid = null;
				this.calculatedCells.Clear();
				this.calculatedCells = null;
			}
		}
	}
}
