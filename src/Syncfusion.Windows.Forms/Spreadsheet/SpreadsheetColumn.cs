/*
 * Represents one cell of a spreadsheet grid, binding it to the active worksheet and painting it.
 * OnUpdateColumn runs first: it clears the cell's state, reads the worksheet range, style, display
 * text and value-kind flags, raises the query-range event so handlers can override them, then
 * picks a renderer. OnRender later uses that state to paint table and conditional formats, the
 * background, borders, sparklines, the text through the renderer, grid lines and the filter icon,
 * in that order. A separate group of methods measures text and keeps floating (overflowing) text
 * and its borders in step, both in view mode and while editing. Dispose drops every reference the
 * cell holds.
 */
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Implementation.Collections;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.Helpers;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet.CellRenderer;
using Syncfusion.Windows.Forms.Spreadsheet.Converter;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Tools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// Represents the class that defines the spreadsheet column.
    /// </summary>
    public class SpreadsheetColumn : GridColumn
    {
        #region Variables
        /// <summary>
        /// Owning grid, set in the constructor and nulled in Dispose; almost every method
        /// dereferences it, so the cell cannot be updated or rendered after disposal.
        /// </summary>
        internal SpreadsheetGrid Grid = null;
        /// <summary>
        /// Set by OnUpdateColumn when the cell holds a number, date or error;
        /// EnsureFloatingCellSize then returns early unless the cell is being edited, so such
        /// values never spill into neighbouring cells.
        /// </summary>
        private bool skipFloatingCell = false;
        #endregion

        #region Internal Variables
        internal Rectangle TextRect;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the <see cref="ISpreadsheetCellRenderer"/>.
        /// </summary>
        public ISpreadsheetCellRenderer Renderer
        {
            // Assigned by UpdateRenderer from Grid.CellRenderers using the cell type key. OnRender
            // skips text rendering while it is null, but the editing paths and
            // GetCurrentCellRendererElement dereference it directly.
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the cell element.
        /// </summary>
        public Control Element
        {
            // Editing control handed to the renderer by UpdateCellElement and UpdateEditElement;
            // while editing, OnRender measures its Text.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Excel's IRange object of this column object.
        /// </summary>
        public IRange ExcelRange
        {
            // Null for header cells and right after OnUpdateColumn resets; for a spanned cell it
            // points at the top-left cell of the covered range rather than at RowIndex and
            // ColumnIndex.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Excel's IStyle object of this column object.
        /// </summary>
        public IStyle ExcelStyle
        {
            // Starts as the range's CellStyle, can be replaced by a query-range handler, and
            // ApplyTableFormats can swap it for the spreadsheet's shared FormatStyle. Null means
            // the background, wrapping and alignment helpers fall back to header colours, no wrap
            // and left alignment.
            get;
            set;
        }
        /// <summary>
        /// Set from the Number bit of the worksheet's cell type. HasNumber, HasDateTime and
        /// HasError together make OnRender reformat DisplayText for the cell's size, and they stop
        /// the text from floating.
        /// </summary>
        internal bool HasNumber { get; set; }

        internal bool HasDateTime { get; set; }

        /// <summary>
        /// True only when the cell type has both the Formula bit and the Error bit, so a literal
        /// error value with no formula leaves it false.
        /// </summary>
        internal bool HasError { get; set; }

        internal ISparkline Sparkline
        {
            // Filled by UpdateSparklines on every render for the sparkline renderer to read, and
            // cleared before each search so a previous match never lingers.
            get;
            set;
        }

        internal ISparklineGroup SparklineGroup
        {
            // Group that owns Sparkline, set together with it.
            get;
            set;
        }
        /// <summary>
        /// Four-slot pen array created in the constructor and cleared at the start of each
        /// OnUpdateColumn and in Dispose.
        /// </summary>
        internal Pen[] Borders { get; set; }
        #endregion
        /// <summary>
        /// Set when the range holds rich text; GetDisplayText then measures the text bounded by the
        /// cell width instead of unbounded.
        /// </summary>
        internal bool HasRichText { get; set; }


        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetColumn"/> class.
        /// </summary>
        /// <param name="grid">Specify the spreadsheet grid to create column.</param>.
        public SpreadsheetColumn(SpreadsheetGrid grid)
            : base(grid)
        {
            Grid = grid;
            // Four slots are allocated here because OnUpdateColumn and Dispose clear exactly
            // indices 0 to 3.
            Borders = new Pen[4];
        }

        #region Methods

        /// <summary>
        /// Always stores the renderer registered for celltype. Returns true when there was no
        /// renderer before or when it changes, and false when the same instance is looked up again.
        /// </summary>
        private bool UpdateRenderer(string celltype)
        {
            ISpreadsheetCellRenderer newRenderer = Grid.CellRenderers[celltype];

            if (this.Renderer != null && this.Renderer != newRenderer)
            {
                this.Renderer = newRenderer;
                return true;
            }
            else if (this.Renderer == null)
            {
                this.Renderer = newRenderer;
                return true;
            }
            else
            {
                this.Renderer = newRenderer;
                return false;
            }
        }
        /// <summary>
        /// Draws the filter drop-down icon at the bottom-right of the cell when filtering is
        /// enabled and a filter is applied to this cell. A combination filter picks from the
        /// Filtered icon family and any other filter type picks from the Unfiltered family. Within
        /// a family, the sort icons are used when the grid's sorted field refers to this column,
        /// and the plain icon is used otherwise. A new Bitmap is created on every call.
        /// </summary>
        internal void UpdateFilterToggleButtonStatus(WorksheetImpl worksheet, SpreadsheetPaint paint)
        {
            bool isFiltered = this.Grid.Spreadsheet.AllowFiltering && FilteringHelper.IsFilterApplied(worksheet, this.RowIndex, this.ColumnIndex);
            Bitmap image = null;
            if (isFiltered)
            {
                Rectangle cellRect = Grid.GetCellRect(this.RowIndex, this.ColumnIndex);
                // The auto-filter collection is indexed relative to the filter range's first
                // column: with a filter range starting at column 3, a cell in column 5 reads
                // filter index 2.
                if (worksheet.AutoFilters[this.ColumnIndex - worksheet.AutoFilters.FilterRange.Column].FilterType == ExcelFilterType.CombinationFilter)
                {
                    // SortedField.Key is compared with ColumnIndex - 1, so the key is zero-based
                    // while the grid column index is one-based.
                    if (Grid.SortedField != null && Grid.SortedField.Order.Equals(OrderBy.Ascending) && Grid.SortedField.Key.Equals(this.ColumnIndex - 1))
                    {
                        image = new Bitmap(this.Grid.Spreadsheet.FilterControl.Style.FilteredSortAscendingIcon);
                    }
                    else if (Grid.SortedField != null && Grid.SortedField.Order.Equals(OrderBy.Descending) && Grid.SortedField.Key.Equals(this.ColumnIndex - 1))
                    {
                        image = new Bitmap(this.Grid.Spreadsheet.FilterControl.Style.FilteredSortDescendingIcon);
                    }
                    else
                    {
                        image = new Bitmap(this.Grid.Spreadsheet.FilterControl.Style.FilteredIcon);
                    }
                }
                else if (Grid.SortedField != null && Grid.SortedField.Order.Equals(OrderBy.Ascending) && Grid.SortedField.Key.Equals(this.ColumnIndex - 1))
                {
                    image = new Bitmap(this.Grid.Spreadsheet.FilterControl.Style.UnfilteredSortAscendingIcon);
                }
                else if (Grid.SortedField != null && Grid.SortedField.Order.Equals(OrderBy.Descending) && Grid.SortedField.Key.Equals(this.ColumnIndex - 1))
                {
                    image = new Bitmap(this.Grid.Spreadsheet.FilterControl.Style.UnfilteredSortDescendingIcon);
                }
                else
                {
                    image = new Bitmap(this.Grid.Spreadsheet.FilterControl.Style.UnfilteredIcon);
                }
                if (image == null)
                    return;
                // Bottom-aligns the icon with a 1 px gap, clamped so it never rises above Top + 1.
                // For a cell (100,20,64,20) and a 16x16 icon: top = 40 - 17 = 23, which is greater
                // than 21, so top is 23; width and height stay 16; X = 100 + 64 - 16 - 1 = 147.
                var top = cellRect.Bottom - (image.Height + 1) > cellRect.Top + 1 ? cellRect.Bottom - (image.Height + 1) : cellRect.Top + 1;
                var width = image.Width < cellRect.Width - 2 ? image.Width : cellRect.Width - 2;
                var height = image.Height < cellRect.Height - 2 ? image.Height : cellRect.Height - 2;
                // X is computed from the full image width, not the clamped width, so in a narrow
                // cell the icon keeps its right-edge position and is cut on its left.
                var imageRect = new Rectangle(cellRect.X + cellRect.Size.Width - image.Width - 1, top, width, height);
                paint.DrawBitMap(image, imageRect);
            }
        }

        /// <summary>
        /// Only when initialisation is requested, the cell has a range, that range's top-left is
        /// the grid's current cell, and the renderer does not already hold current-cell state, does
        /// it push that state, passing the editing flag. It must run after UpdateRenderer because
        /// it uses Renderer.
        /// </summary>
        private void UpdateCellElement(bool needToInitialize)
        {
            if (needToInitialize && this.ExcelRange != null && new RowColumnIndex(this.ExcelRange.Row, this.ExcelRange.Column) == Grid.CurrentCell.CellRowColumnIndex && !Renderer.HasCurrentCellState)
            {
                this.Renderer.SetCurrentCellState(this.Renderer.Grid.CurrentCell.CellRowColumnIndex, Element, IsEditing, true);
            }
        }

        /// <summary>
        /// Renders the background of the cell.
        /// </summary>
        /// <param name="paint">The drawing context by which the background has to be rendered.</param>
        /// <param name="cellRect">The area of the cell background.</param>
        protected internal override void OnRenderBackground(SpreadsheetPaint paint, Rectangle cellRect)
        {
            // A null style means a header cell, or a cell whose query handler supplied no style.
            // Its colour then comes from the theme header style when visual styles are enabled, or
            // else from the named visual style; the initial White is always replaced in that case.
            Color backColor = ExcelStyle == null ? Color.White : ExcelStyle.Color;
            if (ExcelStyle == null)
            {
                if (Grid.Spreadsheet.IsVisualStyleEnabled)
                    backColor = Grid.Spreadsheet.ThemeStyle.HeaderStyle.BackColor;
                else
                    backColor = GridExcelHelper.GetVisualStyle(Grid.Spreadsheet.ThemeName).HeaderBackGroundColor;
            }
            paint.FillRectangle(backColor, cellRect);
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, false is returned either when there is no
        /// range, or when the text is centred, is not an Alt+Enter floating cell and its floating
        /// height has changed. Otherwise the range's own WrapText is returned, not ExcelStyle's.
        /// </summary>
        internal bool CheckWrapText()
        {
            HorizontalAlignment textAlignment = GetTextAlignment();
            if (ExcelRange == null || textAlignment == HorizontalAlignment.Center && !IsAltEnterFloatingCell && IsFloatingCellHeightChanged)
                return false;
            else
                return ExcelRange.WrapText;
        }
        /// <summary>
        /// Renders the grid column by using the specified graphics and conditions.
        /// </summary>
        ///<param name="paint">The drawing context by which the column has to be rendered.</param>
        /// <param name="cellRect">The <see cref="Rectangle"/> object used to filter the column that is to be rendered.</param>
        /// <param name="clipRect">The <see cref="Rectangle"/> object that represents the area that has to be repainted.</param>
        /// <param name="drawGridLines">To render the grid lines for the column.</param>
        /// <param name="adjustBackgroundRect">To validate the background should be adjusted.</param>
        protected internal override void OnRender(SpreadsheetPaint paint, Rectangle cellRect, Rectangle clipRect,
        bool drawGridLines = true, bool adjustBackgroundRect = false)
        {
            // A cell with no visible area draws nothing of its own. A flood cell still has table
            // formats, conditional formats and borders applied here, so that its neighbours'
            // border state stays correct.
            if (cellRect.Width == 0 || cellRect.Height == 0)
            {
                if (IsFloodCell)
                {
                    if (this.ExcelRange != null)
                    {
                        ApplyTableFormats();
                        ApplyConditionalFormats(paint, cellRect);
                        UpdateCellBorders();
                    }
                }
                return;
            }
            // displayBounds keeps the full cell bounds for text layout, while cellRect may be
            // narrowed to the clip rectangle for background, borders and lines.
            Rectangle displayBounds = cellRect;

            if (clipRect != Rectangle.Empty)
            {
                cellRect = clipRect;
            }

            Rectangle backgroundRect = cellRect;
            // For data cells with grid lines shown (or when asked), the background is inset 1 px
            // at the left and top, leaving room for the neighbour's right and bottom grid lines.
            // For example, (10,10,64,20) becomes (11,11,63,19).
            if ((this.Grid.ShowGridLines | adjustBackgroundRect) && (this.RowIndex >= this.Grid.HeaderRows && this.ColumnIndex >= this.Grid.HeaderColumns))
            {
                backgroundRect = new Rectangle(cellRect.X + 1, cellRect.Y + 1, cellRect.Width - 1, cellRect.Height - 1);
            }

            // ApplyConditionalFormats fills the background itself whenever the range has any
            // conditional format, so OnRenderBackground is skipped in that case. Table formats
            // must run first because that fill uses ExcelStyle.Color, which ApplyTableFormats may
            // replace.
            bool cfApplied = false;

            if (ExcelRange != null)
            {
                ApplyTableFormats();
                cfApplied = ApplyConditionalFormats(paint, backgroundRect);
            }

            if (!cfApplied)
                OnRenderBackground(paint, backgroundRect);

            // Index 0 is the header row or column, so borders and sparklines are only computed for
            // data cells.
            if (RowIndex > 0 && ColumnIndex > 0)
            {
                UpdateCellBorders();
                UpdateSparklines(paint, cellRect, clipRect);
            }
            // While editing, the renderer places its edit control in the cell instead of drawing
            // text. The text is measured here only when floating is disabled in both view and edit
            // mode, since the floating helpers measure it otherwise.
            if (IsEditing)
            {
                if (!Grid.AllowFloatingCell && !Grid.AllowFloatingCellInEdit)
                    DisplayTextSize = paint.MeasureText(Element.Text, this.GetDrawingFont());

                Renderer.UpdateEditElement(Element, cellRect, this);
            }
            else
            {
                // A cell with a comment gets a red triangle indicator.
                if (ExcelRange != null && ExcelRange.Comment != null)
                {
                    paint.DrawTriangle(Color.Red, cellRect);
                }
                // Text is laid out within the unclipped bounds inset by 1 px on every side:
                // (10,10,64,20) gives (11,11,62,18).
                var textRect = new Rectangle(displayBounds.X + 1, displayBounds.Y + 1, displayBounds.Width - 2, displayBounds.Height - 2);
                // Numbers, dates and errors are reformatted for the available size every paint.
                // Other text is only measured when floating cells are off, because the floating
                // path sizes it in EnsureFloatingCellSize.
                if (HasNumber || HasDateTime || HasError)
                    this.DisplayText = paint.GetDisplayText(this.Grid, this, new Size(cellRect.Width, cellRect.Height));
                else if (!Grid.AllowFloatingCell)
                    DisplayTextSize = paint.MeasureText(this.DisplayText, this.GetDrawingFont());
                if (Renderer != null)
                {
                    this.Renderer.Render(paint, textRect, cellRect, this);
                }
            }
            if (drawGridLines)
            {
                // Each cell draws only its bottom and right lines, and header cells always draw
                // them even when grid lines are hidden. The resizing controllers may draw a
                // hidden-row or hidden-column marker in place of a plain line. With visual styles
                // on, the grid line brush is replaced from the theme on every render.
                if (Grid.ShowGridLines || this.RowIndex < this.Grid.HeaderRows || this.ColumnIndex < this.Grid.HeaderColumns)
                {
                    if (this.Grid.Spreadsheet.IsVisualStyleEnabled)
                    {
                        this.Grid.GridLineColor = new SolidBrush(this.Grid.Spreadsheet.ThemeStyle.GridLineColor);
                    }
                    if (!this.Grid.RowResizingController.RenderHiddenRowBorder(paint, cellRect, this.CellRowColumnIndex))
                        paint.DrawLine(new Pen(this.Grid.GridLineColor), cellRect.Left, cellRect.Bottom, cellRect.Right, cellRect.Bottom);
                    if (!this.Grid.ColumnResizingController.RenderHiddenColumnBorder(paint, cellRect, this.CellRowColumnIndex))
                        paint.DrawLine(new Pen(this.Grid.GridLineColor), cellRect.Right, cellRect.Top, cellRect.Right, cellRect.Bottom);
                }
            }
            //Filtering
            if (RowIndex > 0 && ColumnIndex > 0)
            {
                // Drawn last so the filter icon sits on top of text and grid lines.
                UpdateFilterToggleButtonStatus((WorksheetImpl)this.Grid.Worksheet, paint);
            }
        }

        /// <summary>
        /// Updates the specified grid column. 
        /// </summary>
        protected override void OnUpdateColumn()
        {
            // Nothing is updated unless the active sheet is a WorksheetImpl and is the sheet this
            // grid shows.
            WorksheetImpl worksheet = Grid.Spreadsheet.ActiveSheet as WorksheetImpl;
            if (worksheet == null || Grid.SheetName != worksheet.Name)
                return;

            // Every update starts from empty borders, range, style, text and flags, so nothing
            // from the previous update survives when the cell points to a different index.
            Array.Clear(Borders, 0, 4);
            this.ExcelRange = null;
            this.ExcelStyle = null;
            this.IsBordersDirty = false;
            this.DisplayText = string.Empty;

            HasDateTime = false;
            HasNumber = false;
            HasError = false;
            HasRichText = false;
            skipFloatingCell = false;
            object cellValue = null;
            string cellType = "TextBox";
            SpreadsheetQueryRangeEventArgs queryArgs = null;
            // Cells beyond the header rows and columns read from the worksheet; the rest are
            // headers.
            if (RowIndex >= Grid.HeaderRows && ColumnIndex >= Grid.HeaderColumns)
            {
                // A spanned cell takes its value and style from the top-left cell of the covered
                // range.
                this.ExcelRange = IsSpannedColum ? worksheet[CoveredCellInfo.Top, CoveredCellInfo.Left] : worksheet[this.RowIndex, this.ColumnIndex];
                cellValue = this.ExcelRange.Value;

                // The cell type is decided by later checks overriding earlier ones: Hyperlink
                // beats RichText, which beats ComboBox, which beats TextBox. A rich-text cell with
                // a hyperlink becomes "Hyperlink" but keeps HasRichText true. ComboBox needs
                // user-list validation whose drop-down arrow is not suppressed.
                if (ExcelRange.HasDataValidation && !ExcelRange.DataValidation.IsSuppressDropDownArrow && ExcelRange.DataValidation.AllowType == ExcelDataType.User)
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

                this.ExcelStyle = ExcelRange.CellStyle;
                queryArgs = new SpreadsheetQueryRangeEventArgs(new RowColumnIndex(RowIndex, ColumnIndex), cellType, cellValue, worksheet, ExcelRange, ExcelStyle);

            }
            else
            {
                // The top-left corner cell only gets a TextBox renderer and returns before the
                // query event, so it gets no text, style or borders.
                if (RowIndex == 0 && ColumnIndex == 0)
                {
                    UpdateRenderer("TextBox");
                    return;
                }
                cellType = "Header";

                // The column header row shows the column's alpha label and the row header column
                // shows the row number.
                if (RowIndex == 0)
                {
                    cellValue = GridRangeInfo.GetAlphaLabel(this.ColumnIndex);
                }
                else
                {
                    cellValue = this.RowIndex;
                }
                // Header cells pass the spreadsheet's HeaderStyle and a null range to handlers.
                queryArgs = new SpreadsheetQueryRangeEventArgs(new RowColumnIndex(this.RowIndex, this.ColumnIndex), cellType, cellValue, worksheet, ExcelRange, Grid.Spreadsheet.HeaderStyle);


            }
            // Handlers may set Handled and supply a different cell type, style or value, which the
            // branches below apply.
            this.Grid.RaiseQueryRange(queryArgs);

            if (this.ExcelRange == null)
            {
                // For headers, a handled event takes the handler's type and style, even a null
                // style, and its value when that is non-null; otherwise the default label is
                // shown.
                if (queryArgs.Handled)
                {
                    cellType = queryArgs.CellType;
                    ExcelStyle = queryArgs.ExcelStyle;
                    if (queryArgs.CellValue != null)
                        this.DisplayText = queryArgs.CellValue.ToString();
                }
                else if (cellValue != null)
                    this.DisplayText = cellValue.ToString();

                UpdateHeaderCellBorders();
            }
            else
            {
                // For data cells, a handler's value is written back into the worksheet range as a
                // string, so it changes the workbook, not just the display.
                if (queryArgs.Handled)
                {
                    cellType = queryArgs.CellType;
                    ExcelStyle = queryArgs.ExcelStyle;
                    if (queryArgs.CellValue != null)
                        this.ExcelRange.Value = queryArgs.CellValue.ToString();
                }

                // A formula is registered with FormulaHelper only when this cell's reference is
                // not yet in ParsedFormulas and the value text starts with '='. Any exception is
                // swallowed so that a failing formula does not abort the rest of the cell update.
                string cellReference = FormulaHelper.GetCellReference(Grid, queryArgs.Cell.RowIndex, queryArgs.Cell.ColumnIndex);
                if (!Grid.Spreadsheet.ParsedFormulas.ContainsKey(cellReference))
                {
                    try
                    {
                        string cellValueText = queryArgs.CellValue != null ? queryArgs.CellValue.ToString() : string.Empty;
                        if (!string.IsNullOrEmpty(cellValueText) && cellValueText[0] == '=')
                            FormulaHelper.OnUpdateColumn(Grid, queryArgs);
                    }
                    catch (Exception)
                    {
                        //Consume.
                    }
                }


                // The cell type flags are read after any handler write-back, so they describe the
                // value the range now holds.
                WorksheetImpl.TRangeValueType cellType1 = worksheet.GetCellType(this.RowIndex, this.ColumnIndex, true);
                HasNumber = (cellType1 & WorksheetImpl.TRangeValueType.Number) != 0;
                HasDateTime = ExcelRange.HasDateTime || ExcelRange.HasFormulaDateTime;
                HasError = (cellType1 & WorksheetImpl.TRangeValueType.Formula) == WorksheetImpl.TRangeValueType.Formula && (cellType1 & WorksheetImpl.TRangeValueType.Error) == WorksheetImpl.TRangeValueType.Error;

                string displayText = ExcelRange.DisplayText ?? string.Empty;
                // Without wrapping, line breaks are removed so the text shows on one line. Only
                // exact Environment.NewLine sequences are removed, for example "a\r\nb" becomes
                // "ab" on Windows, while a lone "\n" is left in place.
                if (!GetTextWrapping() && displayText.Contains(Environment.NewLine))
                {
                    displayText = displayText.Replace(Environment.NewLine, "");
                }

                DisplayText = displayText;

                UpdateCellBorders();
            }

            // The renderer is chosen after the query event so a handler's cell type wins. It must
            // come before UpdateCellElement, which calls into Renderer.
            UpdateRenderer(cellType);
            UpdateCellElement(true);
            this.IsDirty = false;

            // Numbers, dates and errors are marked to skip floating. Other unwrapped text is
            // measured now so floating layout has a size before rendering.
            if (HasNumber || HasDateTime || HasError)
            {
                skipFloatingCell = true;
            }
            else
            {
                if (Grid.AllowFloatingCell)
                {
                    if (ExcelStyle == null || !ExcelStyle.WrapText)
                        GridFloatingCellHelper.SetDisplayTextSize(this, false);
                }
            }
        }

        /// <summary>
        /// Updates the cell borders.
        /// </summary>
        protected internal override void UpdateCellBorders()
        {
            // Header cells (no range) get their borders from UpdateHeaderCellBorders instead.
            // Neighbours are found among the visible lines, so hidden rows and columns are
            // skipped. VisibleColumn is the next visible column after this one, or this column
            // itself when it is the last visible one; LeftLine and TopLine are the nearest visible
            // lines before.
            if (ExcelRange == null)
                return;

            VisibleLinesCollection vRows = Grid.ScrollRows.GetVisibleLines();
            VisibleLinesCollection vCols = Grid.ScrollColumns.GetVisibleLines();

            var VisibleColumn = vCols.Find(l => l.LineIndex > ColumnIndex);
            var VisibleRow = vRows.Find(l => l.LineIndex > RowIndex);

            if (VisibleRow == null)
                VisibleRow = vRows.Find(l => l.LineIndex == RowIndex);
            if (VisibleColumn == null)
                VisibleColumn = vCols.Find(l => l.LineIndex == ColumnIndex);

            IWorksheet ws = Grid.Spreadsheet.ActiveSheet;

            Pen leftborder = null, topborder = null, bottomborder = null, rightborder = null;

            ExtendedFormatWrapper wrapper = ExcelStyle as ExtendedFormatWrapper;
            ExtendedFormatImpl xf = wrapper == null ? null : wrapper.m_xFormat;
            VisibleLineInfo LeftLine = null, TopLine = null;

            // Judging by the calls below, each vertical line is stored under the column on its
            // left and each horizontal line under the row above it. So a left border is written at
            // LeftLine's index, and a top border at TopLine's index.
            if (ColumnIndex > 1)
            {
                LeftLine = vCols.FindLast(l =>
                {
                    return l.LineIndex < ColumnIndex;
                });

                // The neighbour index passed to each Get*Border call is -1 when there is no
                // visible neighbour line with an index above 0.
                leftborder = this.GetLeftBorder(Grid, ws, ExcelRange, xf, LeftLine != null && LeftLine.LineIndex > 0 ? LeftLine.LineIndex : -1);
            }

            if (RowIndex > 1)
            {
                TopLine = vRows.FindLast(l =>
                {
                    return l.LineIndex < RowIndex;
                });

                topborder = this.GetTopBorder(Grid, ws, ExcelRange, xf, TopLine != null && TopLine.LineIndex > 0 ? TopLine.LineIndex : -1);
            }
            rightborder = this.GetRightBorder(Grid, ws, ExcelRange, xf, VisibleColumn != null ? VisibleColumn.LineIndex : -1);
            bottomborder = this.GetBottomBorder(Grid, ws, ExcelRange, xf, VisibleRow != null ? VisibleRow.LineIndex : -1);

            // In a merged area, every covered cell is visited starting from this cell's own index.
            // Interior lines are set to null so no lines cross the merge. Outer edges are computed
            // from the style of the cell on that edge, and the top-left cell reuses the pens
            // computed above.
            if (IsSpannedColum)
            {
                for (int row = RowIndex; row <= CoveredCellInfo.Bottom; row++)
                {
                    TopLine = vRows.FindLast(l =>
                    {
                        return l.LineIndex < row;
                    });

                    VisibleRow = vRows.Find(l => l.LineIndex > row);

                    if (VisibleRow == null)
                        VisibleRow = vRows.Find(l => l.LineIndex == row);


                    for (int col = ColumnIndex; col <= CoveredCellInfo.Right; col++)
                    {
                        LeftLine = vCols.FindLast(l => l.LineIndex < col);
                        VisibleColumn = vCols.Find(l => l.LineIndex > col);

                        if (VisibleColumn == null)
                            VisibleColumn = vCols.Find(l => l.LineIndex == col);

                        // The left edge is only written for the merged area's first column, and
                        // only when a visible column exists to its left.
                        if (col > 1 && col == CoveredCellInfo.Left && LeftLine != null && LeftLine.LineIndex > 0)
                        {
                            if (row == RowIndex)
                                UpdateBorderStyle(row, LeftLine.LineIndex, leftborder, true);
                            else
                            {
                                var p = this.GetLeftBorder(Grid, ws, ws[row, col], (ws[row, col].CellStyle as ExtendedFormatWrapper).m_xFormat, LeftLine.LineIndex);
                                UpdateBorderStyle(row, LeftLine.LineIndex, p, true);
                            }
                        }

                        // The last column writes its right border only when a visible column index
                        // was found for it; every other column clears its line so the merged area
                        // looks like one cell.
                        if (col == CoveredCellInfo.Right)
                        {
                            if (VisibleColumn != null)
                            {
                                var r = this.GetRightBorder(Grid, ws, ws[row, col], (ws[row, col].CellStyle as ExtendedFormatWrapper).m_xFormat, VisibleColumn.LineIndex);
                                UpdateBorderStyle(row, col, r, true);

                            }
                        }
                        else
                        {
                            UpdateBorderStyle(row, col, null, true);
                        }
                        // The top edge is only written for the merged area's first row, keyed by
                        // the visible row above it.
                        if (row > 1 && row == CoveredCellInfo.Top && TopLine != null && TopLine.LineIndex > 0)
                        {
                            if (col == ColumnIndex)
                                UpdateBorderStyle(TopLine.LineIndex, col, topborder, false);
                            else
                            {
                                var p = this.GetTopBorder(Grid, ws, ws[row, col], (ws[row, col].CellStyle as ExtendedFormatWrapper).m_xFormat, TopLine.LineIndex);
                                UpdateBorderStyle(TopLine.LineIndex, col, p, false);
                            }
                        }

                        if (row == CoveredCellInfo.Bottom)
                        {
                            if (VisibleRow != null)
                            {
                                var r = this.GetBottomBorder(Grid, ws, ws[row, col], (ws[row, col].CellStyle as ExtendedFormatWrapper).m_xFormat, VisibleRow.LineIndex);
                                UpdateBorderStyle(row, col, r, false);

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
                // For an ordinary cell, the right and bottom borders are written only when a next
                // visible line exists, or when the cell is on the used range's last column or row.
                if (LeftLine != null && LeftLine.LineIndex > 0)
                {
                    UpdateBorderStyle(RowIndex, LeftLine.LineIndex, leftborder, true);
                }

                if (TopLine != null && TopLine.LineIndex > 0)
                {
                    UpdateBorderStyle(TopLine.LineIndex, ColumnIndex, topborder, false);
                }

                if (VisibleColumn != null || ColumnIndex == ExcelRange.Worksheet.UsedRange.LastColumn)
                    UpdateBorderStyle(RowIndex, ColumnIndex, rightborder, true);

                if (VisibleRow != null || (RowIndex == ExcelRange.Worksheet.UsedRange.LastRow))
                    UpdateBorderStyle(RowIndex, ColumnIndex, bottomborder, false);
            }
            // This runs last because floating and flood cells clear lines that the steps above may
            // have just set.
            if (IsFloatingCell || IsFloodCell)
            {
                UpdateFloatingCellBorders();
            }
        }


        /// <summary>
        /// Updates the floating cell borders.
        /// </summary>
        protected internal override void UpdateFloatingCellBorders()
        {
            // The floating origin clears vertical lines from FloatingCellRange.Left up to Right -
            // 1, so its text spans them. With Left 2 and Right 5, the lines after columns 2, 3 and
            // 4 are removed.
            if (IsFloatingCell)
            {
                for (int floatColIndex = FloatingCellRange.Left; floatColIndex < FloatingCellRange.Right; floatColIndex++)
                {
                    UpdateBorderStyle(RowIndex, floatColIndex, null, true);
                }
            }
            else if (IsFloodCell)
            {
                // A flood cell, whose area is covered by another cell's floating text, clears the
                // line on its left unless it is the range's left end, and clears the line on its
                // right unless it is the right end.
                GridColumn floatingCell = GridFloatingCellHelper.GetFloatingCell(this);

                if (floatingCell != null)
                {
                    if (floatingCell.FloatingCellRange.Left != this.ColumnIndex)
                    {
                        UpdateBorderStyle(RowIndex, ColumnIndex - 1, null, true);
                    }
                    if (floatingCell.FloatingCellRange.Right != this.ColumnIndex)
                    {
                        UpdateBorderStyle(RowIndex, ColumnIndex, null, true);
                    }
                }
                else if (Grid.CurrentCell.IsEditing)
                {
                    // A flood cell with no floating owner during editing clears the horizontal
                    // line above it, which is stored under row RowIndex - 1.
                    UpdateBorderStyle(RowIndex - 1, ColumnIndex, null, false);
                }
            }
        }

        /// <summary>
        /// Updates the header cell borders.
        /// </summary>
        private void UpdateHeaderCellBorders()
        {
            // Only the last header column and the last header row get borders, on the edge facing
            // the data area. The pens come from the style's right and bottom border settings,
            // converted with the workbook's colours, or are cleared when there is no style.
            IWorkbook workbook = Grid.Worksheet.Workbook;
            if (ExcelStyle != null)
            {
                ExtendedFormatImpl xf = (ExcelStyle as ExtendedFormatWrapper).m_xFormat;
                if (ColumnIndex == Grid.HeaderColumns - 1)
                {
                    UpdateBorderStyle(RowIndex, ColumnIndex, xf.RightBorderLineStyle.ConvertExcelBorder(xf.RightBorderColor.GetRGB(workbook)), true);
                }
                if (RowIndex == Grid.HeaderRows - 1)
                {
                    UpdateBorderStyle(RowIndex, ColumnIndex, xf.BottomBorderLineStyle.ConvertExcelBorder(xf.BottomBorderColor.GetRGB(workbook)), false);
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
        /// Validate the conditional format, to update the rules.
        /// </summary>
        internal bool ApplyConditionalFormats(SpreadsheetPaint drawingContext, Rectangle cellRect)
        {
            // Returns false when there is no range or the range has no conditional formats, so the
            // caller paints the normal background. Otherwise it walks every conditional format
            // collection on the sheet whose address intersects this cell.
            if (ExcelRange == null) return false;
            WorksheetConditionalFormats conditionalFormats = ((ExcelRange.Worksheet as WorksheetImpl).ConditionalFormats);
            if (ExcelRange.ConditionalFormats.Count == 0) return false;

            string value = GridExcelHelper.GetCellValue(ExcelRange);
            IDataBar dataBar = null;
            IIconSet iconSet = null;
            IColorScale colorScale = null;
            string range = string.Empty;
            string iconSetRange = string.Empty;
            string colorScaleRange = string.Empty;
            bool stopIfTrue = false;
            bool tp10BtmRulesApplied = false;
            bool parseTextRules = false;

            GridRangeInfo cellRange = GridExcelHelper.ConvertExcelRangeToGridRange(ExcelRange);
            foreach (ConditionalFormats cf in conditionalFormats)
            {
                var ranges = GridExcelHelper.ConvertExcelRangeToGridRangeList(cf.Address, ExcelRange.Worksheet.Application.ArgumentsSeparator);

                foreach (var range1 in ranges)
                {
                    if (range1.IntersectsWith(cellRange))
                    {
                        var conditions = cf;
                        // The collection held in dataBarFormats contains every rule except icon
                        // sets, data bars and color scales. These highlight rules are evaluated
                        // only when the last of them comes after the last color scale rule in the
                        // collection.
                        var dataBarFormats = conditions.Where(format => format.FormatType != ExcelCFType.IconSet
                        && format.FormatType != ExcelCFType.DataBar
                        && format.FormatType != ExcelCFType.ColorScale);

                        var iconSetFormats = conditions.Where(format => format.FormatType == ExcelCFType.IconSet);
                        var colorScaleFormats = conditions.Where(formt => formt.FormatType == ExcelCFType.ColorScale);
                        var dataBarFormat = conditions.Where(format => format.FormatType == ExcelCFType.DataBar);

                        IConditionalFormat lastDataBarFormat = dataBarFormats.LastOrDefault();
                        IConditionalFormat lastColorFormat = colorScaleFormats.LastOrDefault();

                        // stopIfTrue is reset for each intersecting range; it stays true unless
                        // the highlight rules of the latest range are evaluated.
                        stopIfTrue = true;

                        if (conditions.IndexOf(lastDataBarFormat) > conditions.IndexOf(lastColorFormat))
                        {
                            stopIfTrue = false;
                            for (int i = 0; i < dataBarFormats.Count(); i++)
                            {
                                IConditionalFormat conditionalFormat = dataBarFormats.ElementAt(i);
                                //Expression and CellValue.
                                bool result = ConditionalFormatHelper.ApplyHighlightedCellsRules(this, value,
                                    conditionalFormat, range1, ref tp10BtmRulesApplied, ref parseTextRules);

                                //Need to fill the background color and set the stopifTrue to abort further rule evaluation.
                                if (result)
                                {
                                    // A matching rule flagged StopIfTrue ends all evaluation: the
                                    // cell is filled with the current ExcelStyle colour and true
                                    // is returned, so no bars, icons or scales are drawn.
                                    if (conditionalFormat.StopIfTrue)
                                    {
                                        if (ExcelStyle != null && drawingContext != null && !cellRect.IsEmpty)
                                        {
                                            drawingContext.FillRectangle(ExcelStyle.Color, cellRect);
                                        }

                                        return true;
                                    }
                                }
                            }
                        }

                        // Flood cells get no bars, icons or scales. Bars and icons are also
                        // skipped while editing, but color scales are still collected.
                        if (!IsFloodCell)
                        {
                            if (!IsEditing)
                            {
                                // Data bars cannot be rendered while cell editing.
                                ConditionalFormatHelper.GetDataBar(dataBarFormat, cf.Address, ref dataBar, ref range);
                                ConditionalFormatHelper.GetIconSets(iconSetFormats, cf.Address, ref iconSet, ref iconSetRange);
                            }

                            ConditionalFormatHelper.GetColorScales(colorScaleFormats, cf.Address, ref colorScale, ref colorScaleRange);
                        }
                    }
                }
            }

            // The color scale is applied unless the highlight rules were evaluated and a
            // top/bottom rule matched.
            if (!stopIfTrue && !tp10BtmRulesApplied)
                stopIfTrue = true;

            if (colorScale != null && stopIfTrue)
            {
                ConditionalFormatHelper.ApplyColorScales(this, colorScale, value, colorScaleRange, ref parseTextRules);
            }

            // The background fill comes after the rule steps, so it uses whatever colour they left
            // in ExcelStyle, or white without a style. Because it runs whenever any conditional
            // format exists, the caller never needs to draw the normal background in that case.
            if (drawingContext != null && !cellRect.IsEmpty)
            {
                Color backColor = ExcelStyle != null ? ExcelStyle.Color : Color.White;
                drawingContext.FillRectangle(backColor, cellRect);
            }

            // With grid lines hidden and the cell not in the current column, bars and icons are
            // inset by 1 px: (10,10,64,20) becomes (11,11,63,19).
            var space = Grid.ShowGridLines || this.IsCurrentColumn ? 0 : 1;

            cellRect = new Rectangle(cellRect.X + space, cellRect.Y + space, cellRect.Width - space, cellRect.Height - space);

            if (dataBar != null)
            {
                ApplyDataBars(drawingContext, cellRect, dataBar, value, range);

                // A data bar set not to show its value, or an icon set showing only icons, blanks
                // DisplayText so the renderer draws no text.
                if (!dataBar.ShowValue)
                    this.DisplayText = string.Empty;
            }

            if (iconSet != null)
            {
                ApplyIconSets(iconSet, drawingContext, cellRect, value, iconSetRange);
                if (iconSet.ShowIconOnly)
                    this.DisplayText = string.Empty;
            }
            // Reaching here always returns true, even when no rule matched, because the background
            // has already been filled.
            return true;
        }

        /// <summary>
        /// Draws the data bar inside cellRect. Nothing is drawn for an empty value, a value the
        /// helper cannot parse, or a zero-size bar with no axis offset. EvaluateDataBarLength
        /// returns the bar rectangle, the axis offset from the cell's left edge, and whether the
        /// value is negative.
        /// </summary>
        private void ApplyDataBars(SpreadsheetPaint drawingContext, Rectangle cellRect, IDataBar dataBar, string value, string formatRange)
        {
            if (dataBar == null || cellRect.IsEmpty || drawingContext == null || string.IsNullOrEmpty(value))
            {
                return;
            }

            Color color = dataBar.BarColor, borderColor = dataBar.BorderColor;
            Rectangle dataBarRect = Rectangle.Empty;
            Pen borderPen = null;
            // axixLength is the width taken off the bar (0 by default, 2 when an axis line is
            // drawn, 3 otherwise); valueLength is the height always taken off.
            double axixLength = 0, valueLength = 3, leftMove = 0;
            Rectangle tempRect = cellRect;
            bool isNegative = false;
            double cellValue = 0;

            // Parse the cell value.
            if (!ConditionalFormatHelper.GetCellValue(this, value, out cellValue))
                return;

            // Argument check to return if length is 0.
            cellRect = ConditionalFormatHelper.EvaluateDataBarLength(this, dataBar, cellValue, cellRect, formatRange, out leftMove, out isNegative);

            if (cellRect.Width == 0 || cellRect.Height == 0)
            {
                if (leftMove == 0)
                    return;
            }

            // A negative value, or any axis offset, switches to the negative fill and border
            // colours when the value is negative. A dotted axis line is drawn 1 px left of the
            // offset when the axis lies inside the cell.
            if (leftMove > 0 || isNegative)
            {
                Color axisColor = dataBar.BarAxisColor, negativeFillColor = dataBar.NegativeFillColor, negativeBorderColor = dataBar.NegativeBorderColor;
                axixLength = 2;

                if (isNegative)
                {
                    color = negativeFillColor;
                    borderColor = negativeBorderColor;
                }
                // Draw axis if excel has drawn.
                if (leftMove != tempRect.Width && leftMove > 1)
                {
                    var GridRect = new Rectangle((int)leftMove + tempRect.X, tempRect.Y, 1, tempRect.Height);
                    borderPen = new Pen(axisColor, 1) { DashStyle = DashStyle.Dot };
                    drawingContext.DrawLine(borderPen, GridRect.X - 1, GridRect.Y, GridRect.X - 1, GridRect.Bottom - 1);
                    borderPen = null;
                }
                else
                    axixLength = 3;
            }

            // A bar filling the cell width, or whose X plus Width equals the cell width, loses 3
            // px so it does not touch the right edge.
            if (cellRect.Width >= tempRect.Width || cellRect.Width + cellRect.X == tempRect.Width)
                axixLength = 3;

            // Length check.
            if (cellRect.Width - axixLength <= 0 || cellRect.Height - valueLength <= 0)
                return;

            // Create temporary rectangle to adjust for spacing.
            dataBarRect = new Rectangle(cellRect.X + 1, cellRect.Y + 1, cellRect.Width - (int)axixLength, cellRect.Height - (int)valueLength);
            // A gradient bar without a border uses its fill colour as the border colour.
            borderColor = dataBar.HasGradientFill && !dataBar.HasBorder ? color : borderColor;


            // When an axis is drawn, a negative bar loses 1 px on the right and a positive bar
            // moves 1 px left, so both meet the dotted axis line.
            if (leftMove != tempRect.Width && leftMove > 1)
            {
                if (isNegative)
                    dataBarRect = new Rectangle(dataBarRect.X, dataBarRect.Y, dataBarRect.Width - 1, dataBarRect.Height);
                else
                    dataBarRect = new Rectangle(dataBarRect.X - 1, dataBarRect.Y, dataBarRect.Width, dataBarRect.Height);
            }

            if (!dataBar.HasGradientFill)
            {
                drawingContext.FillRectangle(color, dataBarRect);
                if (dataBar.HasBorder)
                {
                    drawingContext.DrawRectangle(new Pen(borderColor), dataBarRect);
                }
            }
            else
            {
                // GetGradientColor returns the two colours used for the gradient fill. The
                // gradient border is drawn as four lines, and the right line extends one pixel
                // below the bottom so its corner closes.
                Color[] gradColors = ConditionalFormatHelper.GetGradientColor(leftMove, dataBar, isNegative);
                drawingContext.FillGradientRectangle(gradColors[0], gradColors[1], dataBarRect);

                if (dataBar.HasBorder)
                {
                    Pen p = new Pen(borderColor);
                    drawingContext.DrawLine(p, dataBarRect.Left, dataBarRect.Top, dataBarRect.Left, dataBarRect.Bottom);
                    drawingContext.DrawLine(p, dataBarRect.Left, dataBarRect.Top, dataBarRect.Right, dataBarRect.Top);
                    drawingContext.DrawLine(p, dataBarRect.Right, dataBarRect.Top, dataBarRect.Right, dataBarRect.Bottom + 1);
                    drawingContext.DrawLine(p, dataBarRect.Left, dataBarRect.Bottom, dataBarRect.Right, dataBarRect.Bottom);
                }
            }
        }

        /// <summary>
        /// Draws the icon chosen by the helper for this value at the cell's left with a 2 px inset,
        /// bottom-aligned and clamped like the filter icon; no icon means nothing is drawn. For a
        /// cell (10,10,64,20) and a 16x16 icon: top = 30 - 17 = 13, which is greater than 11,
        /// giving (12,13,16,16).
        /// </summary>
        private void ApplyIconSets(IIconSet iconSet, SpreadsheetPaint drawingContext, Rectangle cellRect, string value, string formatRange)
        {
            if (cellRect.IsEmpty || drawingContext == null)
                return;

            Bitmap icon = ConditionalFormatHelper.GetIconSetIcon(this, iconSet, value, formatRange);

            if (icon == null)
                return;

            var top = cellRect.Bottom - (icon.Height + 1) > cellRect.Top + 1 ? cellRect.Bottom - (icon.Height + 1) : cellRect.Top + 1;
            var width = icon.Width < cellRect.Width - 2 ? icon.Width : cellRect.Width - 2;
            var height = icon.Height < cellRect.Height - 2 ? icon.Height : cellRect.Height - 2;
            var imageRect = new Rectangle(cellRect.X + 2, top, width, height);

            drawingContext.DrawBitMap(icon, imageRect);
        }

        /// <summary>
        /// The renderer's Grid is assigned on each call before use. Workbooks saved as Excel
        /// 97-2003 or Excel 2007 are skipped.
        /// </summary>
        private void UpdateSparklines(SpreadsheetPaint paint, Rectangle cellRect, Rectangle clipRect)
        {
            this.Sparkline = null;
            this.SparklineGroup = null;

            ISpreadsheetCellRenderer renderer = Grid.Spreadsheet.SparklineCellRenderer;
            if (renderer == null)
            {
                return;
            }

            renderer.Grid = Grid;

            IWorksheet worksheet = Grid.Worksheet;
            if (worksheet.Workbook.Version == ExcelVersion.Excel97to2003 || worksheet.Workbook.Version == ExcelVersion.Excel2007)
            {
                return;
            }

            // Renders only the first sparkline whose reference cell is this row and column, then
            // stops, so any later sparkline for the same cell is never drawn.
            foreach (ISparklineGroup sparklineGroup in worksheet.SparklineGroups)
            {
                foreach (ISparkline sparkline in sparklineGroup.SelectMany(sparklines =>
                    sparklines.Where(sparkline => sparkline.ReferenceRange.Row == this.RowIndex
                    && sparkline.ReferenceRange.Column == this.ColumnIndex)))
                {
                    this.Sparkline = sparkline;
                    this.SparklineGroup = sparklineGroup;
                    renderer.Render(paint, cellRect, clipRect, this);
                    return;
                }
            }
        }

        /// <summary>
        /// Applies the table formats.
        /// </summary>
        internal void ApplyTableFormats()
        {
            // Uses the list objects of the workbook's active sheet. The first table that fully
            // contains the range wins and the loop breaks. Every table cell is given the same
            // shared FormatStyle object, which this call clears and refills, so its values reflect
            // the cell most recently processed. ExcelRange must be non-null; OnRender only calls
            // this when it is.
            if (Grid.Worksheet.Workbook.ActiveSheet.ListObjects.Count > 0)
            {
                foreach (var listobject in Grid.Worksheet.Workbook.ActiveSheet.ListObjects)
                {
                    var location = listobject.Location;
                    TableBuiltInStyles builtInStyle = listobject.BuiltInTableStyle;

                    // A table with no built-in style is formatted as if it had the enum's default
                    // value.
                    if (builtInStyle == TableBuiltInStyles.None)
                        builtInStyle = default(TableBuiltInStyles);

                    if (location.Row <= ExcelRange.Row && location.Column <= ExcelRange.Column && location.LastRow >= ExcelRange.LastRow && location.LastColumn >= ExcelRange.LastColumn)
                    {
                        ExcelStyle = Grid.Spreadsheet.FormatStyle;
                        TableFormatHelper.ClearStyles(ExcelStyle);
                        ExcelStyle.BeginUpdate();
                        // Header-row cells of a table with a visible header get the header style:
                        // one helper is used for Excel 2013 workbooks and another for all other
                        // versions. All other table cells get the content style.
                        if (location.Row == ExcelRange.Row && listobject.ShowHeaderRow)
                        {
                            if (Grid.Worksheet.Workbook.Version == ExcelVersion.Excel2013)
                                TableFormatHelper.ApplyTableHeaderStyle(listobject, ExcelStyle, ExcelRange, builtInStyle);
                            else
                                TableFormatHelper.ApplyTableHeaderStyle1(listobject, ExcelStyle, ExcelRange, builtInStyle);
                        }
                        else
                            TableFormatHelper.ApplyTableContentStyle(listobject, ExcelStyle, ExcelRange, builtInStyle);

                        // The cell's own formatting is layered on top of the table style before
                        // EndUpdate closes the batch.
                        ApplyExcelStyle(ExcelStyle, ExcelRange);
                        ExcelStyle.EndUpdate();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the cell's own formatting over a table style. Alignment, wrapping, indent,
        /// shrink, size, italic, underline and font name are always copied. The font colour is
        /// copied only when it is not black, and the fill only when it is not white, so default
        /// colours let the table's colours show. Bold can only be turned on, never off.
        /// </summary>
        internal void ApplyExcelStyle(IStyle excelStyle, IRange excelRange)
        {
            IStyle customFormatStyle = excelRange.CellStyle;

            excelStyle.HorizontalAlignment = customFormatStyle.HorizontalAlignment;
            excelStyle.VerticalAlignment = customFormatStyle.VerticalAlignment;
            excelStyle.WrapText = customFormatStyle.WrapText;
            excelStyle.IndentLevel = customFormatStyle.IndentLevel;
            excelStyle.ShrinkToFit = customFormatStyle.ShrinkToFit;

            SolidBrush fontColor = excelRange.CellStyle.Font.RGBColor.ConvertColorToBrush();
            SolidBrush backColor = excelRange.CellStyle.Color.ConvertColorToBrush();

            if (fontColor.Color.ToArgb() != Color.Black.ToArgb())
                excelStyle.Font.Color = excelRange.CellStyle.Font.Color;

            if (backColor.Color.ToArgb() != Color.White.ToArgb())
                excelStyle.Color = excelRange.CellStyle.Color;

            excelStyle.Font.Size = customFormatStyle.Font.Size;

            if (!excelStyle.Font.Bold)
                excelStyle.Font.Bold = customFormatStyle.Font.Bold;

            excelStyle.Font.Italic = customFormatStyle.Font.Italic;
            excelStyle.Font.Underline = customFormatStyle.Font.Underline;
            excelStyle.Font.FontName = customFormatStyle.Font.FontName;

            // Each border edge is copied only when the cell sets a line style for it, so table
            // borders remain on edges the cell leaves at None.
            if (customFormatStyle.HasBorder)
            {
                if (customFormatStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle != ExcelLineStyle.None)
                {
                    excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = customFormatStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB;
                    excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = customFormatStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle;
                }

                if (customFormatStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle != ExcelLineStyle.None)
                {
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = customFormatStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = customFormatStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle;
                }

                if (customFormatStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle != ExcelLineStyle.None)
                {
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = customFormatStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = customFormatStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle;
                }

                if (customFormatStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle != ExcelLineStyle.None)
                {
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = customFormatStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB;
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = customFormatStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle;
                }
            }
        }

        /// <summary>
        /// Ensures the floating cell size.
        /// </summary>
        /// <param name="elements">The elements.</param>
        /// <param name="cellSize">Size of the cell.</param>
        /// <param name="arrayIndex">Index of the array.</param>
        protected internal override void EnsureFloatingCellSize(List<GridColumn> elements, Size cellSize, int arrayIndex)
        {
            // Headers, merged cells, and numbers, dates or errors shown outside edit mode never
            // float.
            if (ColumnIndex < Grid.HeaderColumns || RowIndex < Grid.HeaderRows || CoveredCellInfo != null || (!IsEditing && skipFloatingCell))
                return;

            // This reduces to: outside edit mode, stop when AllowFloatingCell is off; in edit
            // mode, stop when AllowFloatingCellInEdit is off. A cell that was floating is reset
            // first.
            if (!Grid.AllowFloatingCell && (!Grid.AllowFloatingCellInEdit || !IsEditing)
                || (IsEditing && !Grid.AllowFloatingCellInEdit))
            {
                if (IsFloatingCell)
                {
                    GridFloatingCellHelper.ResetFloatingCell(this, true);
                    IsFloatingCell = false;
                }
                return;
            }

            // A cell whose floating range left the view is reset by the helper, and no size is
            // computed.
            if (GridFloatingCellHelper.ResetFloatingCellsInOutOfView(this))
                return;

            bool wrapText = ExcelStyle != null && ExcelStyle.WrapText;

            // Wrapped text does not float unless it is being edited.
            if (wrapText && !IsFloatingCellEditing && !IsEditing)
            {
                GridFloatingCellHelper.ResetFloatingCell(this, true);
                IsFloatingCell = false;
                return;
            }

            // While changing the text rotation the drawing font is not updated. So reseting the display text size.
            if (!DisplayTextSize.IsEmpty && ExcelStyle != null && ExcelStyle.Rotation > 0)
                DisplayTextSize = System.Drawing.Size.Empty;

            // The size is measured lazily, only when none is cached and there is text.
            if (DisplayTextSize.IsEmpty && !string.IsNullOrEmpty(DisplayText) && !IsFloatingCellEditing)
            {
                GridFloatingCellHelper.SetDisplayTextSize(this, wrapText);
            }

            // While editing a formula, number or date, the raw value (for example the formula
            // text) is measured rather than the formatted display text.
            if (ExcelRange != null && IsEditing)
            {
                if (ExcelRange.Value.StartsWith("=") || HasNumber || HasDateTime)
                {
                    DisplayTextSize = GetDisplayTextSize(ExcelRange.Value, cellSize, wrapText);
                }
            }

            // As a fallback while editing, the renderer's TextBox text is measured.
            if (DisplayTextSize.IsEmpty && IsEditing && Renderer.CurrentCellRendererElement != null)
            {
                TextBox textbox = Renderer.CurrentCellRendererElement as TextBox;
                if (textbox != null)
                {
                    DisplayTextSize = GetDisplayTextSize(textbox.Text, cellSize, wrapText);
                }
            }

            // Without a measured size there is nothing to lay out.
            if (DisplayTextSize.IsEmpty)
                return;

            //If a cell wraptext is true floating cell does not work, so made this changes
            bool cellWrapText = ExcelStyle != null && ExcelStyle.WrapText ? true : false;
            TextAlignment alignment = TextAlignment.Left;
            // The alignment is resolved in edit mode when editing and handed to the helper
            // together with the wrap flag and the cell's position among the row's elements.
            System.Windows.Forms.HorizontalAlignment hAlignment = this.GetHorizontalAlignment(ref alignment, Grid, this.CellRowColumnIndex, this.IsEditing);

            GridFloatingCellHelper.EnsureFloatingCellSize(this, elements, cellSize, cellWrapText, hAlignment, arrayIndex);
        }

        /// <summary>
        /// Ensures the size of the floating cell on edit.
        /// </summary>
        /// <param name="text">The text.</param>
        protected internal override void EnsureFloatingCellSizeOnEdit(string text)
        {
            // Merged cells are excluded, and the cell's row and column must both be visible.
            if (this.CoveredCellInfo != null)
                return;

            VisibleLineInfo rInfo = Grid.ScrollRows.GetVisibleLineAtLineIndex(RowIndex);
            VisibleLineInfo cInfo = Grid.ScrollColumns.GetVisibleLineAtLineIndex(ColumnIndex);

            if (rInfo == null || cInfo == null)
                return;

            int height = GetRowHeight();
            bool wrapText = false;
            TextAlignment alignment = TextAlignment.Left;
            if (ExcelStyle != null)
            {
                wrapText = ExcelStyle.WrapText;
            }
            HorizontalAlignment hAlignment = this.GetHorizontalAlignment(ref alignment, Grid, this.CellRowColumnIndex, true);

            // Set before the early returns below, so the flag stays on even when no size is
            // computed.
            IsFloatingCellEditing = true;

            // With empty text, a wrapped cell drops its floating state unless it is an Alt+Enter
            // floating cell. An unwrapped cell whose floating height exceeds the row keeps
            // floating. In both cases no measuring is done.
            if (string.IsNullOrEmpty(text))
            {
                if (wrapText)
                {
                    if (!IsAltEnterFloatingCell)
                    {
                        GridFloatingCellHelper.ResetFloatingCell(this, true);
                        IsFloatingCell = false;
                    }
                    else
                    {
                        GridFloatingCellHelper.SetFloatingCell(this, hAlignment);
                    }
                }
                if (!wrapText && FloatingCellSize.Height > height)
                {
                    GridFloatingCellHelper.SetFloatingCell(this, hAlignment);
                }
                return;
            }
            if (ColumnIndex < 0 || RowIndex < 0)
                return;
            if (GridRow == null || GridRow.ColumnElements == null)
                return;

            // A zero-width or zero-height cell is skipped before measuring.
            var cellBounds = new Size(GetColumnWidth(), height);
            //#2229 : Exception thrown where cell width is zero
            if (cellBounds.Width == 0 || cellBounds.Height == 0)
                return;

            Size floatingCellRect;
            // Wrapped text is measured within the cell width minus horizontal padding and 4 px;
            // unwrapped text may extend up to the view width. For example, width 64 with 2 px
            // padding on each side gives 64 - 4 - 4 = 56.
            double maxWidth = wrapText ? cellBounds.Width : Grid.ScrollColumns.ViewSize;
            Padding padding = this.GetPadding(true);
            Font font = this.GetDrawingFont();

            //Subtracting total padding value to avoid wrong cell size, which leads to restrict the text typing in floating cell.
            if (wrapText)
                maxWidth -= (padding.Left + padding.Right) + 4;

            floatingCellRect = Grid.VisualContainer.SpreadsheetPaint.MeasureText(text, font, (int)maxWidth, wrapText);

            //Adding Font size for floating cell to avoid some characters are not visible. eg: arial font's j character. 
            if (!wrapText && !IsFloatingCellHeightChanged)
            {
                // Extra width is added so the last characters are not clipped: font size + 2 for
                // Alt+Enter cells, otherwise half the size truncated to an int, so an 11 pt font
                // adds 13 or 5.
                int addFontSize = IsAltEnterFloatingCell ? (int)(font.Size + 2) : (int)(font.Size * 0.5);
                floatingCellRect.Width += addFontSize;
            }
            GridFloatingCellHelper.EnsureFloatingCellSize(this, text, cellBounds, floatingCellRect, wrapText, hAlignment);
        }

        /// <summary>
        /// Gets the size of the display text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="cellSize">Size of the cell.</param>
        /// <param name="wrapText">if set to <c>true</c> [wrap text].</param>
        /// <returns></returns>
        protected internal override Size GetDisplayTextSize(string text, Size cellSize, bool wrapText)
        {
            // Unwrapped rich text is measured bounded by the cell width. Unwrapped plain text is
            // measured unbounded, then widened by the padding. Wrapped text is measured within the
            // cell width minus the horizontal padding; cellSize is a struct copy, so the caller's
            // size is unchanged.
            Size txtBounds = Size.Empty;
            if (!wrapText)
            {
                if (HasRichText)
                {
                    txtBounds = Grid.VisualContainer.SpreadsheetPaint.MeasureText(text, this.GetDrawingFont(), cellSize.Width, wrapText);
                }
                else
                {
                    txtBounds = Grid.VisualContainer.SpreadsheetPaint.MeasureText(text, this.GetDrawingFont());

                    //Include the padding and border to the text width, to avoid the double line rendering bug in spreadsheet grid.
                    txtBounds.Width += this.GetPadding(IsEditing).Size.Width;
                }
            }
            else
            {
                Padding padding = this.GetPadding(IsEditing);
                cellSize.Width -= (padding.Left + padding.Right);
                txtBounds = Grid.VisualContainer.SpreadsheetPaint.MeasureText(text, this.GetDrawingFont(), cellSize.Width, wrapText);
            }

            return txtBounds;
        }
        /// <summary>
        /// Without a style there is nothing to store the wrap flag in, so the call does nothing.
        /// </summary>
        protected internal override void SetTextWrapping(bool setWrapText)
        {
            if (ExcelStyle == null)
                return;
            ExcelStyle.WrapText = setWrapText;
        }

        /// <summary>
        /// A cell with no style is treated as not wrapped.
        /// </summary>
        protected internal override bool GetTextWrapping()
        {
            if (ExcelStyle == null)
                return false;
            return ExcelStyle.WrapText;
        }

        /// <summary>
        /// A cell with no style is treated as left-aligned; otherwise the Excel horizontal
        /// alignment is converted to the WinForms value.
        /// </summary>
        protected internal override HorizontalAlignment GetTextAlignment()
        {
            if (ExcelStyle == null)
                return HorizontalAlignment.Left;
            return ExcelStyle.ConvertExcelHorizontalAlign();
        }

        /// <summary>
        /// Gets current cell renderer element.
        /// </summary>
        protected internal override Control GetCurrentCellRendererElement()
        {
            // Renderer must already be set by OnUpdateColumn; it is dereferenced without a null
            // check.
            return Renderer.CurrentCellRendererElement;
        }

        /// <summary>
        /// Dispose all the parameters in spreadsheetcolumn.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose releases references; the finalizer path returns at once.
            if (!disposing)
            {
                return;
            }
            if (Renderer != null)
            {
                // The renderer's UI elements are unloaded before the reference is dropped. The
                // base class is disposed last, after this cell's own references are cleared.
                Renderer.UnloadUIElements();
                Renderer = null;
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
