using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.Helpers;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet.CellRenderer;
using Syncfusion.Windows.Forms.Spreadsheet.Converter;
using Syncfusion.Windows.Forms.Spreadsheet.GraphicCells;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Implementation.Collections;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// The grid of one worksheet of a <see cref="Spreadsheet"/>: shows the cells of the sheet,
    /// edits them through the cell renderers, and hands the values to the formula engine.
    /// </summary>
    [ToolboxItem(false)]
    public class SpreadsheetGrid : ObdeDex, ICalcData
    {
        #region Fields

        private Spreadsheet spreadsheet;
        private IWorksheet worksheet;
        private SpreadsheetGridModel model;
        private GraphicModel graphicModel;
        private FillSeriesController fillSeriesController;
        private SpreadsheetCellRendererCollection cellRenderers;

        #endregion

        #region Constructor

        public SpreadsheetGrid()
        {
            model = new SpreadsheetGridModel(this);
            cellRenderers = new SpreadsheetCellRendererCollection(this);
            cellRenderers.Add("TextBox", new SpreadsheetTextBoxCellRenderer());
            cellRenderers.Add("ComboBox", new SpreadsheetComboBoxCellRenderer());
            cellRenderers.Add("RichText", new SpreadsheetRichTextBoxCellRenderer());
            cellRenderers.Add("Hyperlink", new SpreadsheetHyperlinkCellRenderer());
            cellRenderers.Add("Header", new SpreadsheetTextBoxCellRenderer());
            graphicModel = new GraphicModel(this);
            Container.GraphicsPanel.WireEvents();
            fillSeriesController = new FillSeriesController(this);
            RowGroupPanel = new OutlinesPanel(this, OutlinesPanel.GroupingOrientaion.Vertical);
            ColumnGroupPanel = new OutlinesPanel(this, OutlinesPanel.GroupingOrientaion.Horizontal);
            CheckboxFilterItemsCollection = new List<KeyValuePair<int, List<FilterElement>>>();
            HiddenRowsCollection = new List<KeyValuePair<int, List<FilterElement>>>();
            FormulaEngine = new FormulaEngine(this);
            IsRowColumnHeaderVisible = true;
            AllowExcelLikeKeyNavigation = true;
            CurrentCellActivated += OnCurrentCellActivatedChanged;
            SelectionChanged += OnSelectionChangedChanged;
            CellClick += OnCellClicked;
            CurrentCellEndEdit += OnCurrentCellEndEditChanged;
            CurrentCellValidating += OnCurrentCellValidatingChanged;
        }

        /// <summary>
        /// Places the graphic cells (pictures, text boxes, charts) in view once the grid is laid out.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (graphicModel != null)
                graphicModel.OnUpdateLayout();
        }

        protected override VisualContainer CreateVisualContainer()
        {
            return new VisualContainerExt(this);
        }

        protected override GridCurrentCell CreateCurrentCell()
        {
            return new SpreadsheetCurrentCell(this);
        }

        protected internal override GridColumn CreateColumn()
        {
            return new SpreadsheetColumn(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the spreadsheet that owns the grid.
        /// </summary>
        [Browsable(false)]
        public Spreadsheet Spreadsheet
        {
            get { return spreadsheet; }
            set
            {
                spreadsheet = value;
                // The graphic cells' renderers, with the chart renderers the spreadsheet holds.
                graphicModel.InitializeCellRendererCollection();
            }
        }

        /// <summary>
        /// Gets or sets the worksheet shown.
        /// </summary>
        [Browsable(false)]
        public IWorksheet Worksheet
        {
            get { return worksheet; }
            set { worksheet = value; }
        }

        /// <summary>
        /// Gets or sets the name of the worksheet shown.
        /// </summary>
        public string SheetName { get; set; }

        [Browsable(false)]
        public SpreadsheetGridModel Model
        {
            get { return model; }
        }

        [Browsable(false)]
        public GraphicModel GraphicModel
        {
            get { return graphicModel; }
        }

        [Browsable(false)]
        public FillSeriesController FillSeriesController
        {
            get { return fillSeriesController; }
        }

        /// <summary>
        /// Gets the renderers of the cell types ("TextBox", "ComboBox", "RichText", "Hyperlink", "Header").
        /// </summary>
        [Browsable(false)]
        public SpreadsheetCellRendererCollection CellRenderers
        {
            get { return cellRenderers; }
        }

        /// <summary>
        /// Gets the outline buttons of the row groups.
        /// </summary>
        [Browsable(false)]
        public OutlinesPanel RowGroupPanel { get; private set; }

        /// <summary>
        /// Gets the outline buttons of the column groups.
        /// </summary>
        [Browsable(false)]
        public OutlinesPanel ColumnGroupPanel { get; private set; }

        /// <summary>
        /// Gets the area that shows the cells.
        /// </summary>
        [Browsable(false)]
        public new VisualContainerExt Container
        {
            get { return VisualContainer as VisualContainerExt; }
        }

        [Browsable(false)]
        public new SpreadsheetCurrentCell CurrentCell
        {
            get { return base.CurrentCell as SpreadsheetCurrentCell; }
        }

        /// <summary>
        /// Gets or sets the last sort applied through the filter, shown on the filter buttons.
        /// </summary>
        [Browsable(false)]
        public ISortField SortedField { get; set; }

        /// <summary>
        /// Gets or sets the items checked in the filter lists, by column.
        /// </summary>
        [Browsable(false)]
        internal List<KeyValuePair<int, List<FilterElement>>> CheckboxFilterItemsCollection { get; set; }

        /// <summary>
        /// Gets or sets the rows hidden by the filter lists, by column.
        /// </summary>
        [Browsable(false)]
        internal List<KeyValuePair<int, List<FilterElement>>> HiddenRowsCollection { get; set; }

        /// <summary>
        /// Gets or sets the values cached by the conditional formats (percentiles, minimum, maximum).
        /// </summary>
        [Browsable(false)]
        public GridConditionalFormats GridConditionalFormats { get; set; }

        /// <summary>
        /// Gets or sets whether the row and column headers are shown.
        /// </summary>
        public bool IsRowColumnHeaderVisible
        {
            get
            {
                return RowHeights.LineCount == 0 || !RowHeights.IsHidden(0);
            }
            set
            {
                RowHeights.SetHidden(0, 0, !value);
                ColumnWidths.SetHidden(0, 0, !value);
                InvalidateVisual(true);
            }
        }

        /// <summary>
        /// Gets or sets the zoom; changing it scales the rows and columns of the sheet.
        /// </summary>
        public override double ZoomFactor
        {
            get
            {
                return base.ZoomFactor;
            }
            set
            {
                if (base.ZoomFactor == value)
                    return;
                base.ZoomFactor = value;
                if (worksheet != null && Spreadsheet != null)
                {
                    this.ResetHeightAndWidth(worksheet);
                    InvalidateCells(true);
                    if (GraphicModel != null)
                        GraphicModel.InvalidateGraphicVisual(true);
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs before a cell is shown, so a handler can change its type, style or value.
        /// </summary>
        public event SpreadsheetQueryRangeEventHandler QueryRange;

        internal void RaiseQueryRange(SpreadsheetQueryRangeEventArgs e)
        {
            if (QueryRange != null)
                QueryRange(this, e);
        }

        private void OnCurrentCellActivatedChanged(object sender, CurrentCellActivatedEventArgs e)
        {
            if (Spreadsheet != null)
            {
                Spreadsheet.OnCurrentCellChanged(this);
                Spreadsheet.Commands.OnCurrentCellActivated();
                if (Spreadsheet.ActiveGrid == this)
                    Spreadsheet.CopyPaste.OnCurrentCellActivated();
            }
        }

        private void OnSelectionChangedChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Spreadsheet != null)
            {
                if (Spreadsheet.ActiveGrid == this && Spreadsheet.FormulaBar != null)
                    Spreadsheet.FormulaBar.OnSelectionChanged();
                Spreadsheet.Commands.OnSelectionChanged();
            }
        }

        private void OnCurrentCellEndEditChanged(object sender, CurrentCellEndEditEventArgs e)
        {
            if (Spreadsheet != null)
            {
                if (Spreadsheet.ActiveGrid == this && Spreadsheet.FormulaBar != null)
                    Spreadsheet.FormulaBar.OnCurrentCellEndEdit();
                Spreadsheet.Commands.OnCurrentCellEndEdit();
            }
        }

        /// <summary>
        /// A value that breaks the data validation rule of the cell is refused with the rule's
        /// message: the edit goes on when the user tries again, the value is dropped when he cancels.
        /// </summary>
        private void OnCurrentCellValidatingChanged(object sender, CurrentCellValidatingEventArgs e)
        {
            if (Spreadsheet == null || !DataValidation.Validate(Worksheet, e, CurrentCell, Spreadsheet))
                return;
            if (e.IsValid)
                CurrentCell.EndEdit(false);
            e.Cancel = true;
        }

        private void OnCellClicked(object sender, GridCellClickEventArgs e)
        {
            if (Spreadsheet != null)
                Spreadsheet.Commands.OnCellClick();
        }

        internal void OnCurrentCellEditing()
        {
            if (Spreadsheet != null)
            {
                if (Spreadsheet.ActiveGrid == this && Spreadsheet.FormulaBar != null)
                    Spreadsheet.FormulaBar.OnCurrentCellEditing();
                Spreadsheet.Commands.OnCurrentCellEditing();
            }
        }

        protected internal override bool RaiseResizingColumns(ResizingColumnsEventArgs e)
        {
            if (!base.RaiseResizingColumns(e))
                return false;
            if (worksheet != null && (e.Reason == ResizingReason.PointerReleased || e.Reason == ResizingReason.DoubleTapped || e.Reason == ResizingReason.Hidden))
            {
                IRange column = worksheet.Range[1, e.ColumnIndex];
                if (Spreadsheet != null && Spreadsheet.HistoryManager.Enabled)
                    Spreadsheet.HistoryManager.Push(new HistoryResizeColumnCommand(column, Spreadsheet));
                if (e.Reason == ResizingReason.DoubleTapped)
                {
                    worksheet.AutofitColumn(e.ColumnIndex);
                    e.Width = GetColumnWidthFromSheet(e.ColumnIndex);
                }
                else
                {
                    worksheet.SetColumnWidthInPixels(e.ColumnIndex, (int)Math.Round(e.Width / ZoomFactor));
                }
            }
            return true;
        }

        protected internal override bool RaiseResizingRows(ResizingRowsEventArgs e)
        {
            if (!base.RaiseResizingRows(e))
                return false;
            if (worksheet != null && (e.Reason == ResizingReason.PointerReleased || e.Reason == ResizingReason.DoubleTapped || e.Reason == ResizingReason.Hidden))
            {
                IRange row = worksheet.Range[e.RowIndex, 1];
                if (Spreadsheet != null && Spreadsheet.HistoryManager.Enabled)
                    Spreadsheet.HistoryManager.Push(new HistoryResizeRowCommand(row, Spreadsheet));
                if (e.Reason == ResizingReason.DoubleTapped)
                {
                    worksheet.AutofitRow(e.RowIndex);
                    e.Height = GetRowHeightFromSheet(e.RowIndex);
                }
                else
                {
                    worksheet.SetRowHeightInPixels(e.RowIndex, e.Height / ZoomFactor);
                }
            }
            return true;
        }

        #endregion

        #region Values

        /// <summary>
        /// Writes a value (or a formula, starting with '=') into a cell of the sheet and
        /// recomputes the cells that depend on it.
        /// </summary>
        public void SetCellValue(IRange range, string value)
        {
            if (range == null)
                return;
            value = value ?? string.Empty;
            if (value.Length > 1 && value[0] == '=')
                range.Formula = value;
            else
                range.Value = value;
            Model.OnCommitCellValue(new RowColumnIndex(range.Row, range.Column), value);
        }

        /// <summary>
        /// The value shown for a cell computed by a formula.
        /// </summary>
        internal string GetCalculatedValue(IRange range)
        {
            if (range == null)
                return string.Empty;
            if (range.HasFormula)
                return range.CalculatedValue == null ? string.Empty : range.CalculatedValue.ToString();
            return range.Value;
        }

        /// <summary>
        /// The text of a "General" number: too many digits turn into the exponential form.
        /// </summary>
        internal string GetExponentialFormatText(SpreadsheetColumn column)
        {
            string text = column.DisplayText;
            double number;
            if (column.ExcelRange == null || !double.TryParse(column.ExcelRange.Value2 != null ? Convert.ToString(column.ExcelRange.Value2, System.Globalization.CultureInfo.CurrentCulture) : text, out number))
                return text;
            double magnitude = Math.Abs(number);
            if (magnitude >= 1e11 || (magnitude > 0 && magnitude < 1e-9))
                return number.ToString("0.#####E+00", System.Globalization.CultureInfo.CurrentCulture);
            return text;
        }

        #endregion

        #region ICalcData

        public event Syncfusion.Calculate.ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// The value of a cell for the formula engine: the value of a formula cell is its result
        /// (computed again when it is out of date).
        /// </summary>
        public object GetValueRowCol(int row, int col)
        {
            if (worksheet == null)
                return string.Empty;
            return GetDependentCellValue(row, col);
        }

        /// <summary>
        /// Puts a value into a cell (the spreadsheet computes the formulas depending on it).
        /// </summary>
        public void SetValueRowCol(object value, int row, int col)
        {
            if (worksheet == null)
                return;
            SetCellValue(worksheet[row, col], value == null ? string.Empty : value.ToString());
        }

        public void WireParentObject()
        {
        }

        /// <summary>
        /// The value of a cell a formula refers to.
        /// </summary>
        public string GetDependentCellValue(int row, int col)
        {
            return Spreadsheet.OnGetDependentCellValue(this, row, col);
        }

        #endregion

        #region Sizes

        /// <summary>
        /// The height of the row in the sheet, in zoomed pixels.
        /// </summary>
        public double GetRowHeightFromSheet(int rowIndex)
        {
            return this.GetHeight(worksheet.GetRowHeightInPixels(rowIndex));
        }

        /// <summary>
        /// The width of the column in the sheet, in zoomed pixels.
        /// </summary>
        public double GetColumnWidthFromSheet(int columnIndex)
        {
            return this.GetWidth(worksheet.GetColumnWidthInPixels(columnIndex));
        }

        /// <summary>
        /// Fits the height of the row to its content, unless it was sized by hand.
        /// </summary>
        public void AutoFitRowHeight(int rowIndex)
        {
            if (worksheet == null || RowResizingController.ResizedRowCollection.Contains(rowIndex))
                return;
            worksheet.AutofitRow(rowIndex);
            SetRowHeight(rowIndex, rowIndex, GetRowHeightFromSheet(rowIndex));
        }

        /// <summary>
        /// Widens the column of a number or date that no longer fits, as the sheet does when a
        /// value is entered.
        /// </summary>
        internal void AdjustColumnWidth(SpreadsheetColumn column, string displayText, IStyle style, bool hasNumber)
        {
            if (column == null || string.IsNullOrEmpty(displayText) || worksheet == null)
                return;
            Font font = column.GetDrawingFont();
            int textWidth = TextRenderer.MeasureText(displayText, font).Width + 4;
            int columnIndex = column.ColumnIndex;
            if (textWidth <= ColumnWidths[columnIndex])
                return;
            worksheet.SetColumnWidthInPixels(columnIndex, (int)Math.Ceiling(textWidth / ZoomFactor));
            SetColumnWidth(columnIndex, columnIndex, textWidth);
        }

        #endregion

        #region Invalidation

        /// <summary>
        /// Repaints the cells covered by the conditional formats of the range.
        /// </summary>
        internal void InvalidateConditionalFormats(IRange range)
        {
            if (range == null || worksheet == null)
                return;
            WorksheetConditionalFormats formats = (worksheet as WorksheetImpl).ConditionalFormats;
            if (formats == null || formats.Count == 0)
                return;
            for (int i = 0; i < formats.Count; i++)
            {
                IRange address = worksheet.Range[formats[i].Address];
                if (address != null)
                    InvalidateCell(address.ConvertExcelRangeToGridRange(), false);
            }
            GridConditionalFormats = null;
        }

        /// <summary>
        /// Repaints the sparklines whose data lies in the range.
        /// </summary>
        internal void InvalidateSparklines(GridRangeInfo range)
        {
            if (worksheet == null || worksheet.SparklineGroups == null)
                return;
            foreach (ISparklineGroup group in worksheet.SparklineGroups)
            {
                foreach (ISparklines sparklines in group)
                {
                    foreach (ISparkline sparkline in sparklines)
                    {
                        if (sparkline.DataRange != null && sparkline.ReferenceRange != null && sparkline.DataRange.ConvertExcelRangeToGridRange().IntersectsWith(range))
                            InvalidateCell(sparkline.ReferenceRange.ConvertExcelRangeToGridRange(), false);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the values of the selected cells.
        /// </summary>
        internal void DeleteValuesFromSelectedRanges()
        {
            Model.DeleteValuesFromSelectedRanges();
        }

        #endregion

        #region Popups and pointer

        /// <summary>
        /// Shows or hides the paste and fill option buttons.
        /// </summary>
        internal void ShowHidePopup(bool isOpen)
        {
            if (Spreadsheet != null && Spreadsheet.CopyPaste != null && Spreadsheet.CopyPaste.PasteOptionPopup != null)
                Spreadsheet.CopyPaste.PasteOptionPopup.IsOpen = isOpen;
            if (FillSeriesController != null && FillSeriesController.FillOptionPopup != null)
                FillSeriesController.FillOptionPopup.IsOpen = isOpen;
        }

        /// <summary>
        /// Opens the context menu of the cell under the pointer.
        /// </summary>
        internal void ContextMenuStripOpening(RowColumnIndex rowColumnIndex)
        {
            if (Spreadsheet == null || !Spreadsheet.AllowCellContextMenu)
                return;
            CellContextMenuOpeningEventArgs args = new CellContextMenuOpeningEventArgs(rowColumnIndex)
            {
                CellContextMenu = CellContextMenu ?? Spreadsheet.GetDefaultCellContextMenu()
            };
            RaiseCellContextMenuOpening(args);
            if (!args.Handled && args.CellContextMenu != null)
                args.CellContextMenu.Show(VisualContainer, VisualContainer.PointToClient(Cursor.Position));
        }

        /// <summary>
        /// Called by the cell area after it handled a press.
        /// </summary>
        internal new void MouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        internal new void MouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        internal new void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        internal new void DoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
        }

        #endregion

        #region Keys

        protected internal override void ProcessKeyDown(KeyEventArgs e)
        {
            if (Spreadsheet != null && !CurrentCell.IsEditing)
            {
                if (e.KeyCode == Keys.Delete && !GridExcelHelper.HasSelectedShapes(this))
                {
                    DeleteValuesFromSelectedRanges();
                    e.Handled = true;
                    return;
                }
                if (e.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.C:
                            Spreadsheet.Commands.Copy.Execute(null);
                            e.Handled = true;
                            return;
                        case Keys.X:
                            Spreadsheet.Commands.Cut.Execute(null);
                            e.Handled = true;
                            return;
                        case Keys.V:
                            Spreadsheet.Commands.Paste.Execute(null);
                            e.Handled = true;
                            return;
                        case Keys.A:
                            SelectionController.ClearSelection();
                            SelectionController.AddSelection(GridRangeInfo.Table());
                            e.Handled = true;
                            return;
                    }
                }
            }
            base.ProcessKeyDown(e);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (cellRenderers != null)
                {
                    cellRenderers.Dispose();
                    cellRenderers = null;
                }
                if (model != null)
                {
                    model.Dispose();
                    model = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
