/*
 * Binds one grid cell to its worksheet cell, or to a row or column header, and keeps its on-screen
 * element in step with it. OnUpdateColumn is the main pass. It resolves the worksheet range or
 * header label and raises the query-range event, which may override the cell type, value or style.
 * It then computes display text and value flags and applies table formats, conditional formats,
 * borders and sparklines, in that order. Last, it picks a renderer by cell type and either
 * prepares a new element or only restyles the existing one. Pointer events go first to the
 * fill-series and formula-range-selection controllers, and reach the base grid handling only when
 * those decline. The floating-cell methods measure the text to decide whether it spills across
 * neighbouring columns, and clear the border lines under that spill.
 */
using System;
using System.Collections.Generic;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;

using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.CellGrid.Renderers;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Syncfusion.UI.Xaml.Spreadsheet.CellRenderer;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using s = System.Math;
using Syncfusion.UI.Xaml.Spreadsheet.Converter;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Interfaces;
using static Syncfusion.UI.Xaml.Spreadsheet.DataValidation;
using Syncfusion.XlsIO.Implementation.Collections;
using Syncfusion.UI.Xaml.Grid.Utility;
using Syncfusion.XlsIO.Parser.Biff_Records;
using System.Linq;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Represents a column in the WeltaTro.
    /// </summary>
    public class SpreadsheetColumn : GridColumn
    {
        /// <summary>
        /// Set by the constructor and set to null again by Dispose, so any member that reaches
        /// through Grid must not run after disposal.
        /// </summary>
        internal SpreadsheetGrid Grid;

        /// <summary>
        /// Set to true by OnUpdateColumn for number, date and error cells, and reset to false at
        /// the start of each update. While it is true and the cell is not being edited,
        /// EnsureFloatingCellSize returns at once, so such values never overflow into neighbouring
        /// cells.
        /// </summary>
        private bool skipFloatingCell;

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the SpreadsheetColumn class.
        /// </summary>
        /// <param name="grid">The SpreadsheetGrid that contains the column.</param>
        public SpreadsheetColumn(SpreadsheetGrid grid)
            : base(grid)
        {
            Grid = grid;
            // Four pen slots. OnUpdateColumn sets all four to null before each refresh, and
            // Dispose clears them before dropping the array.
            Borders = new Pen[4];
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the cell renderer for the column.
        /// </summary>
        public ISpreadsheetCellRenderer Renderer { get; set; }

        /// <summary>
        /// Gets or sets the Excel range represented by the column.
        /// </summary>
        public IRange ExcelRange { get; set; }

        /// <summary>
        /// Gets or sets the Excel style for the column.
        /// </summary>
        public IStyle ExcelStyle { get; set; }

        /// <summary>
        /// Recomputed on every data-cell update from the Number bit of the worksheet cell type.
        /// Together with HasDateTime and HasError, it makes the display text be regenerated for the
        /// cell size and stops the cell from floating.
        /// </summary>
        internal bool HasNumber { get; set; }

        /// <summary>
        /// True when the range holds a date/time value or a formula whose result is a date/time.
        /// </summary>
        internal bool HasDateTime { get; set; }

        /// <summary>
        /// True only when the cell type carries both the Formula and the Error bits. A formula that
        /// evaluates to an error sets it; an error value without the Formula bit does not.
        /// </summary>
        internal bool HasError { get; set; }

        /// <summary>
        /// The sparkline whose reference range starts at this cell's row and column, found by
        /// UpdateSparklines, or null when there is none.
        /// </summary>
        internal ISparkline Sparkline { get; set; }

        /// <summary>
        /// The group that owns Sparkline; it is set and cleared together with Sparkline.
        /// </summary>
        internal ISparklineGroup SparklineGroup { get; set; }

        internal Pen[] Borders { get; set; }

        /// <summary>
        /// Set when the range has rich text; that case also selects the "RichText" renderer unless
        /// a hyperlink overrides the renderer choice.
        /// </summary>
        internal bool HasRichText { get; set; }

        #endregion

        #region Methods
        /// <summary>
        /// Looks up the renderer registered for the cell type key and returns whether the element
        /// must be prepared from scratch. That is true when there was no renderer yet, or when the
        /// renderer changes; in the second case the old renderer first unloads its UI elements from
        /// Element. It is false when the same renderer is kept, and then only the style is
        /// refreshed. Example: a cell that goes from "TextBox" to "Hyperlink" unloads the text-box
        /// parts and returns true.
        /// </summary>
        private bool UpdateRenderer(string celltype)
        {
            ISpreadsheetCellRenderer newRenderer = Grid.CellRenderers[celltype];
            if (Renderer != null && Renderer != newRenderer)
            {
                // Unloading has to happen before the swap, while Renderer still refers to the
                // renderer that built Element's current parts.
                Renderer.UnloadUIElements(Element);
                Renderer = newRenderer;
                return true;
            }
            else if (Renderer == null)
            {
                Renderer = newRenderer;
                return true;
            }
            else
            {
                Renderer = newRenderer;
                return false;
            }
        }

        internal void UpdateFilterToggleButtonStatus(Syncfusion.XlsIO.Implementation.WorksheetImpl worksheet)
        {
        } 

        /// <summary>
        /// With true, the renderer builds or reuses the element through PrepareUIElements and the
        /// column is attached. If this cell is the grid's current cell and the renderer does not
        /// yet hold current-cell state, that state is applied too. With false, only UpdateCellStyle
        /// runs on the existing element.
        /// </summary>
        private void UpdateCellElement(bool needToInitialize)
        {
            if (needToInitialize)
            {
                Element = Renderer.PrepareUIElements(new RowColumnIndex(RowIndex, ColumnIndex), Element, this, IsEditing);

                SetGridColumn();

                if (ExcelRange != null)
                {
                    // The comparison uses the range's first row and column. For a spanned cell
                    // ExcelRange is the span's top-left cell, so the match holds when the current
                    // cell is that top-left cell.
                    if (new RowColumnIndex(ExcelRange.Row, ExcelRange.Column) == this.Grid.CurrentCell.CellRowColumnIndex)
                    {
                        if (!this.Renderer.HasCurrentCellState)
                        {
                            Renderer.SetCurrentCellState(Renderer.Grid.CurrentCell.CellRowColumnIndex, Element, this.IsEditing, true);
                        }
                    }
                }
            }
            else
            {
                Renderer.UpdateCellStyle(CellRowColumnIndex, Element, this, IsEditing);
            }
        }

        /// <summary>
        /// Returns false when there is no range. It also returns false for centred text whose
        /// floating-cell height has changed, unless the cell floats because of Alt+Enter. Otherwise
        /// it returns the range's own WrapText setting.
        /// </summary>
        internal bool CheckWrapText()
        {
            if (ExcelRange == null)
            {
                return false;
            }

            var columnAlignment = this.GetTextAlignment();
            if (columnAlignment == HorizontalAlignment.Center && !IsAltEnterFloatingCell && this.IsFloatingCellHeightChanged)
            {
                return false;
            }

            return ExcelRange.WrapText;
        }

        #endregion

        #region Protected Internal Methods
        /// <inheritdoc/>
        protected internal override async void PointerReleased(PointerRoutedEventArgs e)
        {

            // The position is relative to Element; Element.CheckFloodCell(position) supplies the
            // flood-cell argument for the formula selection controller.
            var position = e.GetCurrentPoint(Element).Position;

            // While formula range selection is active with mouse selection, the controller handles
            // the release first. When it returns false, pointer capture is released and neither
            // the fill-series step nor the base handling runs.
            if (Grid.Spreadsheet.AllowFormulaRangeSelection && Grid.Spreadsheet.FormulaRangeSelectionController.AllowMouseSelection)
            {
                if (!this.Grid.Spreadsheet.FormulaRangeSelectionController.HandlePointerOperations(new GridPointerEventArgs(PointerOperation.MouseUp, e), Element.CheckFloodCell(position)))
                {
                    Element.ReleasePointerCapture(e.Pointer);
                    return;
                }
            }

            // The fill-series release is awaited, so the base handling runs only after it
            // finishes. Because the method is async void, the event source does not wait for
            // either step. Capture is released when the controller returns false; the base call
            // follows in both cases.
            bool result = await this.Grid.FillSeriesController.PointerReleased(e);
            if (!result)
                Element.ReleasePointerCapture(e.Pointer);

            base.PointerReleased(e);
        }

        /// <inheritdoc/>
        protected internal override void PointerPressed(PointerRoutedEventArgs e)
        {           

            var position = e.GetCurrentPoint(Element).Position;

            // The fill-series controller gets the press first; when it takes it, neither formula
            // selection nor the base handling sees the press.
            if (this.Grid.FillSeriesController.PointerPressed(e))
            {
                return;
            }

            // The condition reduces to: formula range selection is off, or mouse selection is not
            // allowed for it. In that case the normal grid press handling applies.
            if (!Grid.Spreadsheet.AllowFormulaRangeSelection || (Grid.Spreadsheet.AllowFormulaRangeSelection && !Grid.Spreadsheet.FormulaRangeSelectionController.AllowMouseSelection))
            {
                base.PointerPressed(e);
                return;
            }

            // When the controller handles the press (returns true), the method ends without the
            // base handling, so the press does not also start a normal selection.
            if (!this.Grid.Spreadsheet.FormulaRangeSelectionController.HandlePointerOperations(new GridPointerEventArgs(PointerOperation.MouseDown, e), Element.CheckFloodCell(position)))
            {
                base.PointerPressed(e);
                return;
            }            
        }

        /// <inheritdoc/>
        protected internal override void PointerMoved(PointerRoutedEventArgs e)
        {            

            var position = e.GetCurrentPoint(Element).Position;

            // The controller is told about every move while formula selection is active; its
            // result is ignored, so the fill-series check below still runs.
            if (Grid.Spreadsheet.AllowFormulaRangeSelection && Grid.Spreadsheet.FormulaRangeSelectionController.AllowMouseSelection)
            {
                Grid.Spreadsheet.FormulaRangeSelectionController.HandlePointerOperations(new GridPointerEventArgs(PointerOperation.MouseMove, e), Element.CheckFloodCell(position));
            }

            // While a fill-series drag is in progress, the pointer is captured so that moves
            // outside the cell keep arriving, and the base move handling is skipped.
            if (this.Grid.FillSeriesController.ProcessFillSeriesDragSelection(e))
            {                
                Element.CapturePointer(e.Pointer);
                return;
            }

            base.PointerMoved(e);
        }

        #region OnUpdateColumn

        /// <inheritdoc/>
        protected override void OnUpdateColumn(out FrameworkElement oldElement)
        {
            // oldElement stays null unless a different renderer is chosen. In that case it
            // receives the element that was in place before UpdateCellElement prepared the new
            // one.
            oldElement = null;
            // When the active sheet is not a WorksheetImpl, or this grid shows another sheet, the
            // method returns before anything is reset, so all state from the previous update
            // remains.
            if (!(this.Grid.Spreadsheet.ActiveSheet is WorksheetImpl worksheet) || this.Grid.SheetName != worksheet.Name)
                return;

            // Every per-cell value is reset here so that nothing from the previous update survives
            // when the new cell lacks that feature.
            for (int i = 0; i < 4; i++)
                Borders[i] = null;

            ExcelRange = null;
            ExcelStyle = null;
            IsBordersDirty = false;
            DisplayText = string.Empty;
            HasDateTime = false;
            HasNumber = false;
            HasError = false;
            HasRichText = false;
            this.skipFloatingCell = false;
            object value = null;
            // The default renderer key. The checks below override it in order: ComboBox for a list
            // validation that shows its drop-down arrow, then RichText, then Hyperlink, and the
            // last match wins. Example: a cell with both rich text and a hyperlink gets
            // "Hyperlink", yet HasRichText remains true.
            var cellType = "TextBox";
            SpreadsheetQueryRangeEventArgs queryRangeExcelEventArgs = null;

            // Cells at or past the header row and column counts are worksheet cells; everything
            // before them is a header.
            if (RowIndex >= Grid.HeaderRows && ColumnIndex >= Grid.HeaderColumns)
            {
                // A spanned cell reads the top-left cell of its covered range, so every cell of
                // the span shows that cell's value and style.
                ExcelRange = this.IsSpannedColum ? worksheet[this.CoveredCellInfo.Top, this.CoveredCellInfo.Left] : worksheet[RowIndex, ColumnIndex];
                value = ExcelRange.Value;
                
                 if (ExcelRange.HasDataValidation
                          && ExcelRange.DataValidation.AllowType == ExcelDataType.List
                          && !ExcelRange.DataValidation.IsSuppressDropDownArrow)
                {
                     cellType = "ComboBox";
                }
                
                if (ExcelRange.HasRichText)
                {
                    cellType = "RichText";
                    HasRichText = true;
                }

                if (ExcelRange.Hyperlinks.Count > 0)
                {
                    cellType = "Hyperlink";
                }
                // The style comes from the range read above, so for a spanned cell it is the
                // top-left cell's style.
                ExcelStyle = ExcelRange.CellStyle;
                queryRangeExcelEventArgs = new SpreadsheetQueryRangeEventArgs(
                    new RowColumnIndex(RowIndex, ColumnIndex), cellType, value, worksheet, ExcelRange, ExcelStyle);
            }
            else
            {
                // The corner cell only gets the header renderer and returns before the query
                // event, the borders and the rest of the update.
                if (RowIndex == 0 && ColumnIndex == 0)
                {
                    UpdateCellElement(UpdateRenderer("Header"));
                    return;
                }
                cellType = "Header";
                // Cells in row 0 show the column's letter label from GetAlphaLabel; other header
                // cells show their row index number.
                if (RowIndex == 0)
                {
                    value = GridRangeInfo.GetAlphaLabel(ColumnIndex);
                }
                else
                {
                    value = RowIndex;
                }

                // Header arguments carry the spreadsheet's HeaderStyle and a null range.
                queryRangeExcelEventArgs = new SpreadsheetQueryRangeEventArgs(new RowColumnIndex(RowIndex, ColumnIndex), cellType, value, worksheet, ExcelRange, Grid.Spreadsheet.HeaderStyle);
            }

            // Handlers may mark the event Handled and replace CellType, ExcelStyle and CellValue.
            // Both branches below read those results back.
            Grid.RaiseQueryRange(queryRangeExcelEventArgs);
            
            // Header path: a handled event supplies the type, style and text. Otherwise the label
            // or row number computed above becomes the text. Borders are drawn only on the last
            // header row and column.
            if (ExcelRange == null)
            {
                if (queryRangeExcelEventArgs.Handled)
                {
                    cellType = queryRangeExcelEventArgs.CellType;
                    ExcelStyle = queryRangeExcelEventArgs.ExcelStyle;

                    if (queryRangeExcelEventArgs.CellValue != null)
                    {
                        DisplayText = queryRangeExcelEventArgs.CellValue.ToString();
                    }
                }
                else if (value != null)
                {
                    DisplayText = value.ToString();
                }                

                UpdateHeaderCellBorders();
            }
            else
            {
                // Data path: a handled value is written into the worksheet range itself, so the
                // display text computed below reflects it.
                if (queryRangeExcelEventArgs.Handled)
                {
                    cellType = queryRangeExcelEventArgs.CellType;
                    ExcelStyle = queryRangeExcelEventArgs.ExcelStyle;

                    if (queryRangeExcelEventArgs.CellValue != null)
                    {
                        ExcelRange.Value = queryRangeExcelEventArgs.CellValue.ToString();
                    }
                }                
            
                // Formula handling runs only when this cell's reference is not yet in
                // ParsedFormulas and the event's value, as a string, starts with '='. Any
                // exception from it is caught and ignored, so the rest of the update still runs.
                var cellReference = FormulaHelper.GetCellReference(this.Grid, queryRangeExcelEventArgs.Cell.RowIndex, queryRangeExcelEventArgs.Cell.ColumnIndex);
                if (!this.Grid.Spreadsheet.ParsedFormulas.ContainsKey(cellReference))
                {
                    try
                    {
                        var val = queryRangeExcelEventArgs.CellValue != null ? queryRangeExcelEventArgs.CellValue.ToString() : string.Empty;
                        if (!string.IsNullOrEmpty(val) && val[0] == '=')
                        {
                            FormulaHelper.OnUpdateColumn(this.Grid, queryRangeExcelEventArgs);
                        }                        
                    }
                    catch (Exception)
                    {
                    }
                }

                // The value flags come from the worksheet's type bits, not from the displayed
                // string.
                WorksheetImpl.TRangeValueType type = worksheet.GetCellType(RowIndex, ColumnIndex, true);
                HasNumber = (type & WorksheetImpl.TRangeValueType.Number) != 0;
                HasDateTime = ExcelRange.HasDateTime || ExcelRange.HasFormulaDateTime;
                HasError = (type & WorksheetImpl.TRangeValueType.Formula) == WorksheetImpl.TRangeValueType.Formula && (type & WorksheetImpl.TRangeValueType.Error) == WorksheetImpl.TRangeValueType.Error;
                // A null display text becomes empty. When the cell does not wrap, platform
                // newlines are removed so the text stays on one line; for example, "a", newline,
                // "b" becomes "ab".
                string display = ExcelRange.DisplayText != null ? ExcelRange.DisplayText : string.Empty;
                if (!GetTextWrapping() && display.Contains(Environment.NewLine))
                {
                    display = display.Replace(Environment.NewLine, "");
                }
                DisplayText = display;

                // Numbers, dates and errors get their text regenerated by
                // SpreadsheetTextBoxPaint.GetDisplayText from the current column width and row
                // height.
                if (HasNumber || this.HasDateTime || this.HasError)
                {
                    DisplayText = SpreadsheetTextBoxPaint.GetDisplayText(this.Grid, this, new Size(GetColumnWidth(), GetRowHeight()));
                }

                if (ExcelRange != null)
                {
                    // Apply table styles over Excel Style.
                    ApplyTableFormats();
                }

                // Runs after table formats have replaced ExcelStyle and before the borders, so the
                // conditional formatting acts on the table-adjusted style. It may clear
                // DisplayText for data bars or icon sets set to hide the value.
                ApplyConditionalFormats();

                UpdateCellBorders();

                UpdateSparklines();
            }

            // The renderer is picked only after every override above, so the type set by the query
            // event decides it.
            bool needToInitializeElements = UpdateRenderer(cellType);

            if (needToInitializeElements)
                oldElement = Element;

            UpdateCellElement(needToInitializeElements);
            Element.RowIndex = RowIndex;
            Element.ColumnIndex = ColumnIndex;
            IsDirty = false;
            // The cell background comes from the style colour, or is transparent when there is no
            // style.
            Element.Background = ExcelStyle != null ? ExcelStyle.Color.ConvertColorToBrush() : new SolidColorBrush(Colors.Transparent);

            // Header cells finish here, without comments, the floating-cell sizing or the
            // value-type checks below.
            if (Element is GridHeaderCell)
            {
                UpdateHeaderCell();
                return;
            }

            Element.UpdateCellComment(false);

            // Number, date and error cells are marked to skip floating and return before any text
            // measuring.
            if (HasNumber || HasDateTime || HasError)
            {
                this.skipFloatingCell = true;
                return;
            }

            // Text is measured for floating only when floating cells are allowed and the cell does
            // not wrap; wrapping text stays inside its cell.
            if (Grid.AllowFloatingCell)
            {
                if (ExcelStyle == null || !ExcelStyle.WrapText)
                {
                    GridFloatingCellHelper.SetDisplayTextSize(this, false);
                }
            }
        }        

        #endregion

        #region UpdateCellBorders

        /// <inheritdoc/>
        protected internal override void UpdateCellBorders()
        {
            // Only data cells have borders. Each edge is computed against the neighbouring visible
            // line, so that hidden rows and columns are skipped.
            if (ExcelRange == null)
            {
                return;
            }

            var visibleRows = Grid.ScrollRows.GetVisibleLines(false);
            var visibleColumns = Grid.ScrollColumns.GetVisibleLines(false);

            var visibleColumnInfo = visibleColumns.Find(l => l.LineIndex > ColumnIndex);
            var visibleRowInfo = visibleRows.Find(l => l.LineIndex > RowIndex);

            // When no visible row follows, as for the last visible row, the cell's own line is
            // used instead; the same applies to columns below.
            if (visibleRowInfo == null)
            {
                visibleRowInfo = visibleRows.Find(l => l.LineIndex == RowIndex);
            }

            if (visibleColumnInfo == null)
            {
                visibleColumnInfo = visibleColumns.Find(l => l.LineIndex == ColumnIndex);
            }

            IWorksheet sheet = Grid.Spreadsheet.ActiveSheet;

            Pen left = null;
            Pen top = null;
            Pen bottom = null;
            Pen right = null;
            // The underlying format is null when the style is not an ExtendedFormatWrapper. That
            // happens when there is no style or a query handler supplied a different style type.
            var xFormat = this.ExcelStyle as Syncfusion.XlsIO.Implementation.ExtendedFormatWrapper;
            var wrapper = xFormat == null ? null : xFormat.m_xFormat;

            VisibleLineInfo visibleCol = null;
            VisibleLineInfo visibleRow = null;
            if (ColumnIndex > 1)
            {
                visibleCol = visibleColumns.FindLast(l => l.LineIndex < ColumnIndex);
                left = SpreadsheetImportExtension.GetLeftBorder(this, this.Grid, sheet, ExcelRange, wrapper, visibleCol != null && visibleCol.LineIndex > 0 ? visibleCol.LineIndex : -1);
            }

            // The top edge follows the same rule against the nearest visible row above, past row
            // 1.
            if (RowIndex > 1)
            {
                visibleRow = visibleRows.FindLast(l => l.LineIndex < RowIndex);
                top = SpreadsheetImportExtension.GetTopBorder(this, this.Grid, sheet, ExcelRange, wrapper, visibleRow != null && visibleRow.LineIndex > 0 ? visibleRow.LineIndex : -1);
            }

            right = SpreadsheetImportExtension.GetRightBorder(this, this.Grid, sheet, ExcelRange, wrapper, visibleColumnInfo != null ? visibleColumnInfo.LineIndex : -1);
            bottom = SpreadsheetImportExtension.GetBottomBorder(this, this.Grid, sheet, ExcelRange, wrapper, visibleRowInfo != null ? visibleRowInfo.LineIndex : -1);
            
            // A spanned cell walks every covered cell. Left and top edges are set only along the
            // span's left column and top row, and right and bottom edges only along its right
            // column and bottom row. Every interior right or bottom edge inside the span is set to
            // null.
            if (IsSpannedColum)
            {
                for (int row = RowIndex; row <= this.CoveredCellInfo.Bottom; row++)
                {
                    visibleRow = visibleRows.FindLast(l => l.LineIndex < row);
                    visibleRowInfo = visibleRows.Find(l => l.LineIndex > row);                    

                    if (visibleRowInfo == null)
                    {
                        visibleRowInfo = visibleRows.Find(l => l.LineIndex == row);
                    }                   
                    
                    for (int col = ColumnIndex; col <= this.CoveredCellInfo.Right; col++)
                    {
                        visibleCol = visibleColumns.FindLast(l => l.LineIndex < col);
                        visibleColumnInfo = visibleColumns.Find(l => l.LineIndex > col);
                       
                        if (visibleColumnInfo == null)
                        {
                            visibleColumnInfo = visibleColumns.Find(l => l.LineIndex == col);
                        }

                        if (col > 1 && col == this.CoveredCellInfo.Left)
                        {
                            if (visibleCol != null && visibleCol.LineIndex > 0)
                            {
                                // The first row reuses the left pen already computed from
                                // ExcelRange; lower rows read each cell's own style.
                                if (row == RowIndex)
                                {
                                    // The boolean is true for left/right edges and false for
                                    // top/bottom edges. A left edge is stored at the previous
                                    // visible column, the same key that column's right edge uses.
                                    UpdateBorderStyle(row, visibleCol.LineIndex, left, true);
                                }
                                else
                                {
                                    var newleft = SpreadsheetImportExtension.GetLeftBorder(this, this.Grid, sheet, sheet[row, col], (sheet[row, col].CellStyle as ExtendedFormatWrapper).m_xFormat, visibleCol.LineIndex);
                                    UpdateBorderStyle(row, visibleCol.LineIndex, newleft, true);
                                }
                            }
                        }
                        
                        // Only the span's right column gets a real right border, and only when a
                        // visible column lies to its right.
                        if (col == this.CoveredCellInfo.Right)
                        {
                            if (visibleColumnInfo != null)
                            {
                                var newRight = SpreadsheetImportExtension.GetRightBorder(this, this.Grid, sheet, sheet[row, col], (sheet[row, col].CellStyle as ExtendedFormatWrapper).m_xFormat, visibleColumnInfo.LineIndex);
                                UpdateBorderStyle(row, col, newRight, true);
                            }
                        }
                        else
                        {
                            UpdateBorderStyle(row, col, null, true);
                        }

                        // Top edges are stored at the previous visible row index, as horizontal
                        // lines, only on the span's top row.
                        if (row > 1 && row == this.CoveredCellInfo.Top)
                        {
                            if (visibleRow != null && visibleRow.LineIndex > 0)
                            {
                                if (col == ColumnIndex)
                                {
                                    UpdateBorderStyle(visibleRow.LineIndex, col, top, false);
                                }
                                else
                                {
                                    var newTop = SpreadsheetImportExtension.GetTopBorder(this, this.Grid, sheet, sheet[row, col], (sheet[row, col].CellStyle as ExtendedFormatWrapper).m_xFormat, visibleRow.LineIndex);
                                    UpdateBorderStyle(visibleRow.LineIndex, col, newTop, false);
                                }
                            }
                        }
                        // Only the span's bottom row gets a real bottom border; covered rows above
                        // it get null.
                        if (row == this.CoveredCellInfo.Bottom)
                        {
                            if (visibleRowInfo != null)
                            {
                                var newBottom = SpreadsheetImportExtension.GetBottomBorder(this, this.Grid, sheet, sheet[row, col], (sheet[row, col].CellStyle as ExtendedFormatWrapper).m_xFormat, visibleRowInfo.LineIndex);
                                UpdateBorderStyle(row, col, newBottom, false);
                            }
                        }
                        else
                        {
                            UpdateBorderStyle(row, col, null, false);
                        }
                    }
                }
            }
            else
            {
                // A single cell writes its left and top pens at the preceding visible column and
                // row, only when those lines are greater than 0.
                if (visibleCol != null && visibleCol.LineIndex > 0)
                {
                    UpdateBorderStyle(RowIndex, visibleCol.LineIndex, left, true);
                }

                if (visibleRow != null && visibleRow.LineIndex > 0)
                {
                    UpdateBorderStyle(visibleRow.LineIndex, ColumnIndex, top, false);
                }

                // A right border is written when a visible column follows, or when the cell is in
                // the used range's last column; the bottom border follows the same rule for rows.
                if (visibleColumnInfo != null || ColumnIndex == ExcelRange.Worksheet.UsedRange.LastColumn)
                {
                    UpdateBorderStyle(RowIndex, ColumnIndex, right, true);
                }

                if (visibleRowInfo != null || RowIndex == ExcelRange.Worksheet.UsedRange.LastRow)
                {
                    UpdateBorderStyle(RowIndex, ColumnIndex, bottom, false);
                }
            }

            // Floating adjustments run after the regular borders, because they overwrite some of
            // them with null.
            if (IsFloatingCell || IsFloodCell)
                UpdateFloatingCellBorders();
        }
        #endregion

        #region UpdateFloatingCellBorders
        /// <inheritdoc/>
        protected internal override void UpdateFloatingCellBorders()
        {
            // A floating cell clears the vertical lines from FloatingCellRange.Left up to, but not
            // including, Right. Example: Left 2 and Right 5 clear the lines stored at columns 2, 3
            // and 4, so the text runs across them.
            if (IsFloatingCell)
            {
                for (int i = FloatingCellRange.Left; i < FloatingCellRange.Right; i++)
                {
                    UpdateBorderStyle(RowIndex, i, null, true);
                }
            }
            else if (IsFloodCell)
            {
                // A flood cell is one that another cell's text spills over. If this column is not
                // the spill's leftmost, the line stored at the previous column is cleared; if it
                // is not the rightmost, its own vertical line is cleared.
                GridColumn floatingCellColumn = GridFloatingCellHelper.GetFloatingCell(this);

                if (floatingCellColumn != null)
                {                   
                    var sheet = Grid.Spreadsheet.ActiveSheet;
                    var visibleRow = Grid.ScrollRows.GetVisibleLines(false).Find(l => l.LineIndex > RowIndex);

                    if (floatingCellColumn.FloatingCellRange.Left != this.ColumnIndex)
                    {
                        UpdateBorderStyle(RowIndex, ColumnIndex - 1, null, true);
                    }

                    if (floatingCellColumn.FloatingCellRange.Right != this.ColumnIndex)
                    {
                        UpdateBorderStyle(RowIndex, ColumnIndex, null, true);                        
                    }                   
                }
                else if (Grid.CurrentCell.IsEditing)
                {
                    UpdateBorderStyle(RowIndex - 1, ColumnIndex, null, false);
                }
            }
        }
        #endregion

        /// <summary>
        /// Draws only two edges: the right edge on the last header column and the bottom edge on
        /// the last header row. Example: with one header column, only ColumnIndex 0 gets a right
        /// edge. The pens are converted from the style's underlying format with colours resolved
        /// against the workbook; without a style, both edges are set to null.
        /// </summary>
        private void UpdateHeaderCellBorders()
        {
            IWorkbook workbook = Grid.Worksheet.Workbook;

            if (ExcelStyle != null)
            {
                var xFormat = (ExcelStyle as ExtendedFormatWrapper).m_xFormat;
                if (ColumnIndex == Grid.HeaderColumns - 1)
                {
                    UpdateBorderStyle(RowIndex, ColumnIndex, SpreadsheetImportExtension.ConvertExcelBorder(xFormat.RightBorderLineStyle,
                        xFormat.RightBorderColor.GetRGB(workbook)), true);
                }

                if (RowIndex == Grid.HeaderRows - 1)
                {
                    UpdateBorderStyle(RowIndex, ColumnIndex, SpreadsheetImportExtension.ConvertExcelBorder(xFormat.BottomBorderLineStyle,
                        xFormat.BottomBorderColor.GetRGB(workbook)), false);
                }
            }
            else
            {                
                if (ColumnIndex == Grid.HeaderColumns - 1)
                {
                    UpdateBorderStyle(RowIndex, ColumnIndex, null, true);
                }

                if (RowIndex == Grid.HeaderRows - 1)
                {
                    UpdateBorderStyle(RowIndex, ColumnIndex, null, false);
                }
            }
        }

        /// <summary>
        /// Returns false, after hiding any data bar, axis line and icon parts, when there is no
        /// range or the sheet has no conditional formats. Otherwise it returns true. For every
        /// format collection with an address range that intersects this cell, the rules are split
        /// into highlight, data bar, icon set and colour scale groups. Data bars, icon sets and
        /// colour scales are then collected and applied after the loop.
        /// </summary>
        internal bool ApplyConditionalFormats()
        {
            if (ExcelRange == null)
                return false;

            var conditionalFormats = (ExcelRange.Worksheet as WorksheetImpl).ConditionalFormats;
            if (conditionalFormats.Count == 0)
            {
                if (Element != null)
                {
                    Element.UpdateDataBarBorder(false);
                    Element.UpdateAxisBarLine(false);
                    Element.UpdatedIconSetsBorder(false);
                }

                return false;
            }

            // The cell value is read once and shared by every rule type below.
            var cellValue = GridExcelHelper.GetCellValue(ExcelRange);

            IDataBar dataBar = null;
            IIconSet iconSet = null;
            IColorScale colorScale = null;
            string dataBarFormatRange = string.Empty;
            string iconSetFormatRange = string.Empty;
            string colorScaleFormatRange = string.Empty;
            var checkFirst = false;
            var isCellIcon = false;
            var colorscaleConditionApplied = false;

            var gridRange = GridExcelHelper.ConvertExcelRangeToGridRange(ExcelRange);

            foreach (Syncfusion.XlsIO.Implementation.Collections.ConditionalFormats cf in conditionalFormats)
            {
                foreach (GridRangeInfo formattedCellRange in GridExcelHelper.ConvertExcelRangeToGridRangeList(cf.Address, ExcelRange.Worksheet.Application.ArgumentsSeparator))
                {
                    if (formattedCellRange.IntersectsWith(gridRange))
                    {
                        var conditionalFormat = cf;
                        var highlightRules = from format in conditionalFormat where (format.FormatType != ExcelCFType.DataBar && format.FormatType != ExcelCFType.ColorScale && format.FormatType != ExcelCFType.IconSet) select format;
                        var dataBarRules = from format in conditionalFormat where format.FormatType == ExcelCFType.DataBar select format;
                        var iconSetRules = from formt in conditionalFormat where formt.FormatType == ExcelCFType.IconSet select formt;
                        var colorScalesRules = from format in conditionalFormat where format.FormatType == ExcelCFType.ColorScale select format;

                        var lastHighlightRule = highlightRules.LastOrDefault();
                        var lastColorScaleRule = colorScalesRules.LastOrDefault();

                        // Highlight rules are evaluated only when the last highlight rule appears
                        // after the last colour scale rule in the collection. Example:
                        // [ColorScale, CellValue] gives 1 > 0, so highlights run. [CellValue,
                        // ColorScale] gives 0 > 1, which is false, so the highlight rules are
                        // skipped and the colour scale keeps priority. Each intersecting
                        // collection overwrites checkFirst, so the last one decides.
                        checkFirst = true;
                        if (conditionalFormat.IndexOf(lastHighlightRule) > conditionalFormat.IndexOf(lastColorScaleRule))
                        {
                            checkFirst = false;

                            for (int i = 0; i < highlightRules.Count();i ++)
                            {
                                var highlightRule = highlightRules.ElementAt(i);
                                // A matching rule with StopIfTrue returns at once, skipping data
                                // bars, icon sets, colour scales and the element reset below.
                                if (ConditionalFormatHelper.ApplyHighlightedCellsRules(this, cellValue, highlightRule, formattedCellRange, ref isCellIcon, ref colorscaleConditionApplied) && highlightRule.StopIfTrue)
                                    return true;
                                
                            }
                        }

                        //Formatting is not done if the current column is undergoing a "flood cell" operation.
                        if (!IsFloodCell)
                        {
                            // Data bars and icon sets are not applied while the cell is in editing state.
                            if (!IsEditing)
                            {
                                ConditionalFormatHelper.GetDataBar(dataBarRules, conditionalFormat.Address, ref dataBar, ref dataBarFormatRange);
                                ConditionalFormatHelper.GetIconSets(iconSetRules, conditionalFormat.Address, ref iconSet, ref iconSetFormatRange);
                            }

                            ConditionalFormatHelper.GetColorScales(colorScalesRules, conditionalFormat.Address, ref colorScale, ref colorScaleFormatRange);
                        }
                    }
                }
            }

            // When highlights were evaluated, the colour scale still applies unless a highlight
            // rule set isCellIcon.
            if (!checkFirst && !isCellIcon)
                checkFirst = true;

            if (colorScale != null && checkFirst)
                ConditionalFormatHelper.ApplyColorScales(this, colorScale, cellValue, colorScaleFormatRange, ref colorscaleConditionApplied);

            // Existing bar, axis and icon parts are hidden before anything is applied, so visuals
            // from the previous update never linger.
            if (Element != null)
            {
                Element.UpdateDataBarBorder(false);
                Element.UpdateAxisBarLine(false);
                Element.UpdatedIconSetsBorder(false);
            }

            if (dataBar != null)
            {
                ApplyDataBars(dataBar, cellValue, dataBarFormatRange);

                // A data bar set not to show its value empties DisplayText; an icon set showing
                // only the icon does the same below.
                if (!dataBar.ShowValue)
                {
                    DisplayText = string.Empty;
                }
            }
            else if (Element != null)
            {
                Element.UpdateDataBarBorder(false);
                Element.UpdateAxisBarLine(false);
            }

            if (iconSet != null)
            {
                ApplyIconSets(iconSet, cellValue, iconSetFormatRange);

                if (iconSet.ShowIconOnly)
                {
                    DisplayText = string.Empty;
                }
            }
            else if (Element != null)
            {
                Element.UpdatedIconSetsBorder(false);
            }

            return true;
        }

        /// <summary>
        /// Draws the data bar for a numeric value; when the value does not parse as a number,
        /// nothing changes. A scratch Border collects the background, border and margin. It is the
        /// element's PART_DataBarBorder when one exists, otherwise a new Border. Its values are
        /// then copied onto that part, or into the DataBarBorder property when the element has no
        /// such part.
        /// </summary>
        private void ApplyDataBars(IDataBar dataBar, string value, string formatRange)
        {
            var barColor = dataBar.BarColor.ConvertColorToBrush();
            var barBorderColor = dataBar.BorderColor.ConvertColorToBrush();
            var cellRect = new Rect();
            int marginRight = 0;
            const int marginBottom = 3;
            Border cellDataBarBorder = Element?.PART_DataBarBorder;
            double dataBarLength = 0;
            bool negativeDataBar = false;

            var cellWidth = GetColumnWidth();
            if (cellDataBarBorder == null)
            {
                cellDataBarBorder = new Border();
            }

            cellRect.Width = cellWidth;

            double cellValue = 0;
            if (!ConditionalFormatHelper.GetCellValue(this, value, out cellValue))
            {
                return;
            }

            // EvaluateDataBarLength returns the bar rectangle, plus the length and whether the bar
            // is negative. The length is also used as the x position of the axis line.
            cellRect = ConditionalFormatHelper.EvaluateDataBarLength(this, dataBar, cellValue, cellRect, formatRange, out dataBarLength, out negativeDataBar);
 
            // The non-short-circuit | evaluates both sides; negative bars always take this branch,
            // even with zero length.
            if (dataBarLength > 0 | negativeDataBar)
            {
                Brush barAxisColor = dataBar.BarAxisColor.ConvertColorToBrush();
                var negativeFillColor = dataBar.NegativeFillColor.ConvertColorToBrush();
                var negativeBorderColor = dataBar.NegativeBorderColor.ConvertColorToBrush();

                if (negativeDataBar)
                {
                    barColor = negativeFillColor;
                    barBorderColor = negativeBorderColor;
                }

                // An axis line is drawn vertically at x = dataBarLength, from the rectangle's top
                // to the row height, unless the length equals 1.
                if (dataBarLength != 1)
                {
                    var cellheight = this.GetRowHeight();

                    // Without an element part, the line is kept in AxisBarLine for later use
                    // instead of being shown now.
                    if (Element?.PART_AxisBarLine == null)
                    {
                        AxisBarLine = new Windows.UI.Xaml.Shapes.Line();
                        AxisBarLine.Stroke = barAxisColor;
                        AxisBarLine.X1 = dataBarLength;
                        AxisBarLine.Y1 = cellRect.Y;
                        AxisBarLine.X2 = dataBarLength;
                        AxisBarLine.Y2 = cellheight;
                    }
                    else
                    {
                        Element.PART_AxisBarLine.Visibility = Visibility.Visible;
                        Element.PART_AxisBarLine.Stroke = barAxisColor;
                        Element.PART_AxisBarLine.X1 = dataBarLength;
                        Element.PART_AxisBarLine.Y1 = cellRect.Y;
                        Element.PART_AxisBarLine.X2 = dataBarLength;
                        Element.PART_AxisBarLine.Y2 = cellheight;
                    }
                }
                else if (Element != null)
                {
                    Element.UpdateAxisBarLine(false);
                }
            }
            else if (Element != null)
            {
                Element.UpdateAxisBarLine(false);
            }

            if (dataBar.HasGradientFill)
            {
                // A gradient fill depends on the length and the sign; otherwise the solid colour
                // is used, which is the negative fill colour for negative bars.
                cellDataBarBorder.Background = ConditionalFormatHelper.GetGradientColor(dataBarLength, dataBar, negativeDataBar);
            }
            else
            {
                cellDataBarBorder.Background = barColor;
            }

            if (dataBar.HasBorder)
            {
                cellDataBarBorder.BorderThickness = new Thickness(1);
                cellDataBarBorder.BorderBrush = barBorderColor;
            }

            if (dataBarLength > 0 && cellRect.Width != 0)
            {
                marginRight = 0;
            }

            // Worked example: with cellRect X 0, Y 0, Width 40 and Height 2, the margin is
            // Thickness(1, 1, 40, 5), because marginRight is 0 and marginBottom adds 3.
            cellDataBarBorder.Margin = new Thickness(cellRect.X + 1, cellRect.Y + 1, cellRect.Width + marginRight, cellRect.Height + marginBottom);

            if (Element != null && Element.PART_DataBarBorder != null)
            {
                Element.PART_DataBarBorder.Visibility = Visibility.Visible;
                Element.PART_DataBarBorder.Background = cellDataBarBorder.Background;
                Element.PART_DataBarBorder.BorderBrush = cellDataBarBorder.BorderBrush;
                Element.PART_DataBarBorder.BorderThickness = cellDataBarBorder.BorderThickness;
                Element.PART_DataBarBorder.Margin = cellDataBarBorder.Margin;
            }
            else
            {
                DataBarBorder = new Border();
                DataBarBorder.Background = cellDataBarBorder.Background;
                DataBarBorder.BorderBrush = cellDataBarBorder.BorderBrush;
                DataBarBorder.BorderThickness = cellDataBarBorder.BorderThickness;
                DataBarBorder.Margin = cellDataBarBorder.Margin;
            }
        }

        /// <summary>
        /// Places the icon chosen for the value and range. A null icon leaves everything as it is.
        /// Without an element part, the icon becomes the child of DataBarBorder, which is created
        /// when absent, so the icon and bar share that border.
        /// </summary>
        private void ApplyIconSets(IIconSet iconSet, string value, string formatRange)
        {
            var displayElement = ConditionalFormatHelper.GetIconSetIcon(this, iconSet, value, formatRange);
            if (displayElement == null)
            {
                return;
            }

            if (Element != null && Element.PART_IconSetsBorder != null)
            {
                Element.PART_IconSetsBorder.Visibility = Visibility.Visible;
                Element.PART_IconSetsBorder.Child = displayElement;
            }
            else
            {
                if (DataBarBorder == null)
                {
                    DataBarBorder = new Border();
                }

                DataBarBorder.Child = displayElement;
            }
        }

        /// <summary>
        /// Clears the previous match, then looks for a sparkline whose reference range starts at
        /// this cell. Without a sparkline renderer, or for Excel97to2003 and Excel2007 workbooks,
        /// it returns before the search and before UpdateSparklineBorder. The finally block makes
        /// the border update run after the search, whether or not a match was found.
        /// </summary>
        private void UpdateSparklines()
        {
            Sparkline = null;
            SparklineGroup = null;
            var sparklineRenderer = Grid.Spreadsheet.SparklineCellRenderer;

            if (sparklineRenderer == null)
            {
                return;
            }

            // The shared renderer is pointed at this grid before use, and again in
            // UpdateSparklineBorder.
            sparklineRenderer.Grid = this.Grid;

            var sheet = Grid.Worksheet;
            if (sheet.Workbook.Version == ExcelVersion.Excel97to2003 || sheet.Workbook.Version == ExcelVersion.Excel2007)
            {
                return;
            }

            try
            {
                foreach (var sparklineGroup in sheet.SparklineGroups)
                {
                    // Within each group, the first sparkline whose reference row and column equal
                    // this cell's indices wins, and the search stops at the first group that has
                    // one.
                    var sparkline = sparklineGroup.SelectMany(sparklines =>
                        {
                            return sparklines.Where(line =>
                            {
                                return line.ReferenceRange.Row == RowIndex
                                       && line.ReferenceRange.Column == ColumnIndex;
                            });
                        })
                        .FirstOrDefault();

                    if (sparkline != null)
                    {
                        Sparkline = sparkline;
                        SparklineGroup = sparklineGroup;
                        return;
                    }
                }
            }
            finally
            {
                UpdateSparklineBorder();
            }

           
        }

        #region UpdateSparklineBorder
        /// <inheritdoc/>
        protected internal override void UpdateSparklineBorder()
        {
            // The sparkline part is collapsed when there is no renderer, no sparkline, no element
            // or part, or the cell is being edited. Otherwise it is made visible and the sparkline
            // renderer styles it for this cell.
            var sparklineRenderer = Grid.Spreadsheet.SparklineCellRenderer;

            if (sparklineRenderer == null || Sparkline == null || Element == null || Element.PART_SparklineBorder == null ||
                this.IsEditing)
            {
                if (Element != null && Element.PART_SparklineBorder != null)
                {
                    Element.PART_SparklineBorder.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                sparklineRenderer.Grid = this.Grid;
                Element.PART_SparklineBorder.Visibility = Visibility.Visible;
                sparklineRenderer.UpdateCellStyle(CellRowColumnIndex, Element, this, false);
            }
        }
        #endregion
        /// <summary>
        /// Uses the tables of the workbook's active sheet. The first table whose location fully
        /// contains the cell's range replaces ExcelStyle with the spreadsheet's FormatStyle after
        /// clearing it. Between BeginUpdate and EndUpdate it applies the header style to the
        /// table's first row when ShowHeaderRow is set, or the content style otherwise, and then
        /// overlays the cell's own formatting with ApplyExcelStyle. A table with no built-in style
        /// is drawn as TableStyleLight1.
        /// </summary>
        internal void ApplyTableFormats()
        {
            //if there is no table there is  not need to apply table format
            //so to avoid performance issue this condition is added.
            // The list objects are actually tables inside the workbook.
            //Tables in an Excel workbook are actually ListObjects in XlsIO.
            if(this.Grid.Worksheet.Workbook.ActiveSheet.ListObjects.Count>0)
            {
            foreach (IListObject table in this.Grid.Worksheet.Workbook.ActiveSheet.ListObjects)
            {
                var tableLocation = table.Location;

                    var builtinStyle = table.BuiltInTableStyle;
                    if (builtinStyle == TableBuiltInStyles.None)
                    {
                        builtinStyle = TableBuiltInStyles.TableStyleLight1;
                    }

                // Containment needs all four edges inside the table; a cell range that only partly
                // overlaps is left with its own style.
                if (tableLocation.Row <= ExcelRange.Row && tableLocation.Column <= ExcelRange.Column
                               && tableLocation.LastRow >= ExcelRange.LastRow && tableLocation.LastColumn >= ExcelRange.LastColumn)
                {
                    ExcelStyle = Grid.Spreadsheet.FormatStyle;
                    TableFormatHelper.ClearStyles(ExcelStyle);
                    ExcelStyle.BeginUpdate();

                    if (tableLocation.Row == ExcelRange.Row && table.ShowHeaderRow)
                    {
                        // Excel2013 workbooks use ApplyTableHeaderStyle; every other version uses
                        // ApplyTableHeaderStyle1.
                        if (this.Grid.Worksheet.Workbook.Version == ExcelVersion.Excel2013)
                        {
                            TableFormatHelper.ApplyTableHeaderStyle(table, ExcelStyle, ExcelRange, builtinStyle);
                        }
                        else
                        {
                            TableFormatHelper.ApplyTableHeaderStyle1(table, ExcelStyle, ExcelRange, builtinStyle);
                        }
                    }
                    else
                    {
                        TableFormatHelper.ApplyTableContentStyle(table, ExcelStyle, ExcelRange, builtinStyle);
                    }

                    ApplyExcelStyle(ExcelStyle, ExcelRange);
                    ExcelStyle.EndUpdate();
                    // Only the first containing table is applied.
                    break;
                }
            }
        }
        }

        /// <summary>
        /// Overlays the cell's own formatting onto a table style. Alignment, wrap, indent,
        /// shrink-to-fit, font size, italic, underline and font name are copied as they are. Font
        /// colour is copied only when it is not black, and fill only when it is not white, so
        /// default cell colours leave the table colours intact. Bold can only be switched on, never
        /// off.
        /// </summary>
        internal void ApplyExcelStyle(IStyle excelStyle, IRange excelRange)
        {
            IStyle style = excelRange.CellStyle;
            //Applies Alignment
            excelStyle.HorizontalAlignment = style.HorizontalAlignment;
            excelStyle.VerticalAlignment = style.VerticalAlignment;
            excelStyle.WrapText = style.WrapText;
            excelStyle.IndentLevel = style.IndentLevel;
            excelStyle.ShrinkToFit = style.ShrinkToFit;

            var fontColor = excelRange.CellStyle.Font.RGBColor.ConvertColorToBrush();
            var foreColor = excelRange.CellStyle.Color.ConvertColorToBrush();

            if (fontColor.Color != Colors.Black)
            {
                excelStyle.Font.Color = excelRange.CellStyle.Font.Color;
            }

            if (foreColor.Color != Colors.White)
            {
                excelStyle.Color = excelRange.CellStyle.Color;
            }

            excelStyle.Font.Size = style.Font.Size;

            if (!excelStyle.Font.Bold)
            {
                excelStyle.Font.Bold = style.Font.Bold;
            }

            excelStyle.Font.Italic = style.Font.Italic;
            excelStyle.Font.Underline = style.Font.Underline;
            excelStyle.Font.FontName = style.Font.FontName;

            // Each border edge is copied only when the cell's own edge has a line style other than
            // None; otherwise the table's edge stays.
            if (style.HasBorder)
            {
                if (style.Borders[ExcelBordersIndex.EdgeBottom].LineStyle != ExcelLineStyle.None)
                {
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = style.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = style.Borders[ExcelBordersIndex.EdgeBottom].LineStyle;
                }

                if (style.Borders[ExcelBordersIndex.EdgeLeft].LineStyle != ExcelLineStyle.None)
                {
                    excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = style.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB;
                    excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = style.Borders[ExcelBordersIndex.EdgeLeft].LineStyle;
                }

                if (style.Borders[ExcelBordersIndex.EdgeRight].LineStyle != ExcelLineStyle.None)
                {
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = style.Borders[ExcelBordersIndex.EdgeRight].ColorRGB;
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = style.Borders[ExcelBordersIndex.EdgeRight].LineStyle;
                }

                if (style.Borders[ExcelBordersIndex.EdgeTop].LineStyle != ExcelLineStyle.None)
                {
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = style.Borders[ExcelBordersIndex.EdgeTop].ColorRGB;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = style.Borders[ExcelBordersIndex.EdgeTop].LineStyle;
                }
            }
        }

        #region EnsureFloatingCellSize

        /// <inheritdoc/>
        protected internal override void EnsureFloatingCellSize(List<GridColumn> elements, Size cellSize, int arrayIndex)
        {
            // Headers, spanned cells, and number, date or error cells outside editing never float.
            if (Element is GridHeaderCell || this.CoveredCellInfo!=null || (!this.IsEditing && this.skipFloatingCell))
            {
                return;
            }

            // The condition reduces to this: when not editing, floating is off if
            // AllowFloatingCell is off; when editing, floating is off if AllowFloatingCellInEdit
            // is off. An existing float is then reset.
            if (!Grid.AllowFloatingCell && (!Grid.AllowFloatingCellInEdit || !this.IsEditing)
                || (this.IsEditing && !Grid.AllowFloatingCellInEdit))
            {
                if (this.IsFloatingCell)
                {
                    GridFloatingCellHelper.ResetFloatingCell(this, true);
                    this.IsFloatingCell = false;
                }

                return;
            }

            // Return when all the floating cells are not in the grid view area.
            if (GridFloatingCellHelper.ResetFloatingCellsInOutOfView(this))
                return;

            // A wrapping cell that is neither being edited nor floating-edited has its float
            // reset, because wrapped text stays in its cell.
            bool wrapText = ExcelStyle != null && ExcelStyle.WrapText;

            ////Reset the floating cell that is not editing and it's wrap text is on.
            if (wrapText && !this.IsFloatingCellEditing && !this.IsEditing)
            {
                GridFloatingCellHelper.ResetFloatingCell(this, true);
                this.IsFloatingCell = false;
                return;
            }

            // A cached size is dropped for rotated text, so it is measured again below.
            if (!DisplayTextSize.IsEmpty && ExcelStyle != null && ExcelStyle.Rotation > 0)
            {
                DisplayTextSize = Size.Empty;
            }

            // The display text is measured only when no size is cached, the text is not empty and
            // no floating edit is in progress.
            if (DisplayTextSize.IsEmpty && !string.IsNullOrEmpty(this.DisplayText) && !this.IsFloatingCellEditing)
            {
                GridFloatingCellHelper.SetDisplayTextSize(this, wrapText);
            }

            // While editing a formula, number or date, the raw value is measured rather than the
            // formatted result. For example, "=SUM(A1:A3)" is measured instead of its total.
            if (ExcelRange != null && IsEditing)
            {
                if (ExcelRange.Value.StartsWith("=") || HasNumber || HasDateTime)
                    DisplayTextSize = GetDisplayTextSize(ExcelRange.Value, cellSize, wrapText);
            }


            // A further fallback measures the text currently in the editor's TextBox.
            if (DisplayTextSize.IsEmpty && IsEditing && Renderer.CurrentCellRendererElement != null)
            {
                var textBox = Renderer.CurrentCellRendererElement as TextBox;
                if (textBox != null)
                {
                    DisplayTextSize = GetDisplayTextSize(textBox.Text, cellSize, wrapText);
                }
            }

            // With nothing measured, the cell does not float.
            if (DisplayTextSize.IsEmpty)
            {
                return;
            }

            TextWrapping wrap = ExcelStyle != null && ExcelStyle.WrapText ? TextWrapping.Wrap : TextWrapping.NoWrap;

            TextAlignment textAlignment;
            HorizontalAlignment alignment;

            // Left is only the starting value for the ref argument; only the returned horizontal
            // alignment is used below.
            textAlignment = TextAlignment.Left;
            alignment = SpreadsheetImportExtension.GetHorizontalAlignment(this, ref textAlignment, this.Grid, this.CellRowColumnIndex, IsEditing);
            GridFloatingCellHelper.EnsureFloatingCellSize(this, elements, cellSize, wrap, alignment, arrayIndex);
        }

        /// <inheritdoc/>
        protected internal override void EnsureFloatingCellSizeOnEdit(string text)
        {
            // Resizes the float while text is typed. Spanned cells, and cells whose row or column
            // is not visible, are skipped. IsFloatingCellEditing is set before the text checks, so
            // the non-edit path in EnsureFloatingCellSize stops remeasuring from the display text.
            if (CoveredCellInfo != null)
                return;

            var goRow = this.Grid.ScrollRows.GetVisibleLineAtLineIndex(RowIndex);
            var goColumn = this.Grid.ScrollColumns.GetVisibleLineAtLineIndex(ColumnIndex);

            if (goRow == null || goColumn == null)
            {
                return;
            }

            var cellHeight = this.GetRowHeight();

            bool wrapText = false;
            
            TextWrapping wrap;
            TextAlignment textAlignment;
            HorizontalAlignment alignment;

            if (ExcelStyle == null)
            {
                wrap = TextWrapping.NoWrap;
            }
            else
            {
                wrap = ExcelStyle.WrapText ? TextWrapping.Wrap : TextWrapping.NoWrap;

                wrapText = ExcelStyle.WrapText;
            }

            textAlignment = TextAlignment.Left;
            alignment = SpreadsheetImportExtension.GetHorizontalAlignment(this, ref textAlignment, this.Grid, this.CellRowColumnIndex, true);

            IsFloatingCellEditing = true;

            // Empty text in a wrapping cell resets the float, unless the cell floats because of
            // Alt+Enter, in which case the float is kept. A non-wrapping cell whose floating
            // height exceeds the row height keeps its float.
            if (string.IsNullOrEmpty(text))
            {
                if (wrapText)
                {
                    if (!this.IsAltEnterFloatingCell)
                    {
                        GridFloatingCellHelper.ResetFloatingCell(this, true);
                        this.IsFloatingCell = false;
                    }
                    else
                    {
                        GridFloatingCellHelper.SetFloatingCell(this, alignment);
                    }
                }

                if (!wrapText && FloatingCellSize.Height > cellHeight)
                {
                    GridFloatingCellHelper.SetFloatingCell(this, alignment);
                }
               
                return;
            }

            if (ColumnIndex < 0 || RowIndex < 0)
            {
                return;
            }

            if (GridRow == null || GridRow.ColumnElements == null)
            { 
                return;
            }

            // Zero width or height means there is nothing to measure against, so the method
            // returns.
            var cellWidth = GetColumnWidth();
            var cellSize = new Size(cellWidth, cellHeight);

            if (cellSize.Width == 0 || cellSize.Height == 0)
            {
                return;
            }

            Size size;
            // Measurement uses the current floating size when there is one, so growing text is
            // measured from the extent already reached; otherwise the plain cell size is used.
            var currentFloatingCellSize = (this.FloatingCellSize != Size.Empty) ? this.FloatingCellSize : cellSize;

            // Alt+Enter text is always measured as wrapped, even when the style does not wrap.
            if (this.IsAltEnterFloatingCell)
                wrapText = true;

            size = this.GetDisplayTextSize(text, currentFloatingCellSize, wrapText);            
            
            GridFloatingCellHelper.EnsureFloatingCellSize(this, text, cellSize, size, wrap, alignment);
        }

        #endregion

        #region GetDisplayTextSize

        /// <inheritdoc/>
        protected internal override Size GetDisplayTextSize(string text, Size cellSize, bool wrapText)
        {
            // Measures with the current ExcelStyle, which after ApplyTableFormats may be the
            // table-derived style.
            IStyle style = ExcelStyle;
            Size size = Size.Empty;

            size = SpreadsheetTextBoxPaint.MeasureText(this.Grid, text, cellSize, style, wrapText, true);

            return size;
        }
        #endregion

        #region SetTextWrapping

        /// <inheritdoc/>
        protected internal override void SetTextWrapping(bool setWrapText)
        {            
            // Without a style this does nothing; otherwise it writes into the style object that
            // ExcelStyle refers to.
            if (ExcelStyle == null)
            {
                return;
            }

            ExcelStyle.WrapText = setWrapText;
        }

        #endregion

        #region GetTextWrapping

        /// <inheritdoc/>
        protected internal override bool GetTextWrapping()
        {
            // A cell without a style reports no wrapping, which OnUpdateColumn relies on when it
            // strips newlines.
            if (ExcelStyle == null)
            {
                return false;
            }

            var wrap = ExcelStyle.WrapText;

            return wrap;
        }

        #endregion

        #region GetTextAlignment
        /// <inheritdoc/>
        protected internal override HorizontalAlignment GetTextAlignment()
        {
            // A cell without a style is aligned left.
            if (ExcelStyle == null)
            {
                return HorizontalAlignment.Left;
            }

            var alignment = ExcelStyle.ConvertExcelHorizontalAlign();

            return alignment;
        }
        #endregion

        /// <inheritdoc/>
        protected internal override UIElement GetCurrentCellRendererElement()
        {
            return Renderer.CurrentCellRendererElement;
        }
        #endregion

 

        #region Dispose
        /// <inheritdoc/cref="System.IDisposable.Dispose"/>
        protected override void Dispose(bool disposing)
        {
            // Only explicit disposal releases anything. The renderer unloads its UI elements
            // first, while Element is still set, and then every reference and the border pens are
            // dropped before the base disposal.
            if (!disposing)
                return;

            if (Renderer != null)
            {
                Renderer.UnloadUIElements(this.Element);
                this.Renderer = null;
            }

            Grid = null;

            ExcelRange = null;

            ExcelStyle = null;

            Sparkline = null;

            SparklineGroup = null;

            if (Borders != null)
                Array.Clear(Borders, 0, 4);

            Borders = null;

            base.Dispose(disposing);
        }
        #endregion
    }
}
