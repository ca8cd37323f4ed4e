using System;
using System.Globalization;
using System.Linq;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.UI.Xaml.Spreadsheet.CellRenderer;
using Syncfusion.UI.Xaml.Spreadsheet.Converter;
using Syncfusion.UI.Xaml.Spreadsheet.GraphicCells;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using Windows.UI.Core;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// The grid of one worksheet of a <see cref="WeltaTro"/>: shows the cells of the sheet, edits
    /// them through the cell renderers, and hands the values to the formula engine.
    /// </summary>
    public partial class SpreadsheetGrid : ObdeDex, Syncfusion.Calculate.ICalcData
    {
        #region Fields

        private WeltaTro spreadsheet;
        private SpreadsheetGridModel model;
        private GraphicModel graphicModel;
        private FillSeriesController fillSeriesController;
        private SpreadsheetCellRendererCollection cellRenderers;
        private double zoomFactor = 1d;

        #endregion

        #region Constructor

        public SpreadsheetGrid()
        {
            this.DefaultStyleKey = typeof(SpreadsheetGrid);
            model = new SpreadsheetGridModel(this);
            cellRenderers = new SpreadsheetCellRendererCollection(this);
            cellRenderers.Add("TextBox", new SpreadsheetTextBoxCellRenderer());
            cellRenderers.Add("ComboBox", new SpreadsheetComboBoxCellRenderer());
            cellRenderers.Add("RichText", new SpreadsheetRichTextBoxCellRenderer());
            cellRenderers.Add("Hyperlink", new SpreadsheetHyperlinkCellRenderer());
            cellRenderers.Add("Header", new SpreadsheetHeaderCellRenderer());
            graphicModel = new GraphicModel(this);
            fillSeriesController = new FillSeriesController(this);
            CommentTooltipService = new GridCommentTooltipService(this);
            CreateGridColumn = () => new SpreadsheetColumn(this);
            FormulaEngine = new FormulaEngine(this);
            AllowExcelLikeKeyNavigation = true;
            CurrentCellActivated += (s, e) => OnCurrentCellActivated();
            SelectionChanged += (s, e) => OnSelectionChanged();
            CellClick += (s, e) => { if (Spreadsheet != null) Spreadsheet.Commands.OnCellClick(); };
            CurrentCellEndEdit += (s, e) => OnCurrentCellEndEdit();
            CellRequestNavigate += OnCellRequestNavigate;
            PointerWheelChanged += OnPointerWheelChanged;
        }

        protected override VisualContainer CreateVisualContainer()
        {
            return new VisualContainerExt();
        }

        protected override GridCurrentCell CreateCurrentCell()
        {
            return new SpreadsheetCurrentCell(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the spreadsheet that owns the grid.
        /// </summary>
        public WeltaTro Spreadsheet
        {
            get { return spreadsheet; }
            set { spreadsheet = value; }
        }

        /// <summary>
        /// Gets or sets the worksheet shown.
        /// </summary>
        public IWorksheet Worksheet { get; set; }

        /// <summary>
        /// Gets or sets the name of the worksheet shown.
        /// </summary>
        public string SheetName { get; set; }

        public SpreadsheetGridModel Model
        {
            get { return model; }
        }

        public GraphicModel GraphicModel
        {
            get { return graphicModel; }
        }

        public FillSeriesController FillSeriesController
        {
            get { return fillSeriesController; }
        }

        /// <summary>
        /// Gets the renderers of the cell types ("TextBox", "ComboBox", "RichText", "Hyperlink",
        /// "Header").
        /// </summary>
        public SpreadsheetCellRendererCollection CellRenderers
        {
            get { return cellRenderers; }
        }

        /// <summary>
        /// Gets the popup that shows the comment of the cell under the pointer.
        /// </summary>
        public GridCommentTooltipService CommentTooltipService { get; private set; }

        /// <summary>
        /// Gets the area that shows the cells.
        /// </summary>
        public VisualContainerExt Container
        {
            get { return VisualContainer as VisualContainerExt; }
        }

        /// <summary>
        /// Gets the current cell of the sheet.
        /// </summary>
        public new SpreadsheetCurrentCell CurrentCell
        {
            get { return base.CurrentCell as SpreadsheetCurrentCell; }
        }

        /// <summary>
        /// Gets or sets the values cached by the conditional formats (percentiles, minimum, maximum).
        /// </summary>
        public GridConditionalFormats GridConditionalFormats { get; set; }

        /// <summary>
        /// Gets or sets whether the row and column headers are shown.
        /// </summary>
        public bool IsRowColumnHeaderVisible
        {
            get
            {
                return RowHeights.LineCount == 0 || !RowHeights.GetHidden(0);
            }
            set
            {
                RowHeights.SetHidden(0, 0, !value);
                ColumnWidths.SetHidden(0, 0, !value);
                InvalidateVisual(true);
            }
        }

        /// <summary>
        /// Gets or sets the zoom (1 is 100%); the rows and columns of the sheet are scaled by it.
        /// </summary>
        public double ZoomFactor
        {
            get
            {
                return zoomFactor;
            }
            set
            {
                if (zoomFactor == value)
                    return;
                zoomFactor = value;
                if (Worksheet != null && Spreadsheet != null)
                {
                    this.ResetHeightAndWidth(Worksheet);
                    InvalidateCells(true);
                    if (GraphicModel != null)
                        GraphicModel.InvalidateGraphicVisual();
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

        private void OnCurrentCellActivated()
        {
            if (Spreadsheet == null || Spreadsheet.ActiveGrid != this)
                return;
            Spreadsheet.RefreshCurrentCell();
            if (Spreadsheet.FormulaBar != null)
                Spreadsheet.FormulaBar.OnCurrentCellActivated();
            Spreadsheet.Commands.OnCurrentCellActivated();
        }

        private void OnSelectionChanged()
        {
            if (Spreadsheet == null || Spreadsheet.ActiveGrid != this)
                return;
            if (Spreadsheet.FormulaBar != null)
                Spreadsheet.FormulaBar.OnSelectionChanged();
            Spreadsheet.Commands.OnSelectionChanged();
        }

        protected internal override void OnCurrentCellEditing()
        {
            base.OnCurrentCellEditing();
            if (Spreadsheet == null)
                return;
            if (Spreadsheet.FormulaBar != null)
                Spreadsheet.FormulaBar.OnCurrentCellEditing();
            Spreadsheet.Commands.OnCurrentCellEditing();
        }

        private void OnCurrentCellEndEdit()
        {
            if (Spreadsheet == null)
                return;
            if (Spreadsheet.FormulaBar != null)
                Spreadsheet.FormulaBar.OnCurrentCellEndEdit();
            Spreadsheet.Commands.OnCurrentCellEndEdit();
        }

        /// <summary>
        /// Follows a link to cells of the workbook: a sheet name and range, or a reference
        /// ("Sheet2!B4" or a defined name).
        /// </summary>
        private void OnCellRequestNavigate(object sender, CellRequestNavigateEventArgs e)
        {
            if (Spreadsheet == null)
                return;
            if (e.Range != null && !string.IsNullOrEmpty(e.Name))
            {
                if (!Spreadsheet.SetActiveSheet(e.Name))
                    return;
                var grid = Spreadsheet.ActiveGrid;
                grid.SelectionController.ClearSelection();
                grid.SelectionController.AddSelection(e.Range);
                grid.CurrentCell.MoveCurrentCell(e.Range.Top, e.Range.Left);
                grid.ScrollInView(new RowColumnIndex(e.Range.Top, e.Range.Left));
                e.Handled = true;
            }
            else if (!string.IsNullOrEmpty(e.NavigateText))
            {
                e.Handled = Spreadsheet.OnRequestCellReferenceNavigate(e.NavigateText);
            }
        }

        /// <summary>
        /// Zooms the sheet with the wheel while Ctrl is held, between 10% and 400%.
        /// </summary>
        private void OnPointerWheelChanged(object sender, PointerRoutedEventArgs e)
        {
            if (Spreadsheet == null || !Spreadsheet.AllowZooming || Worksheet == null)
                return;
            var ctrl = Windows.UI.Core.CoreWindow.GetForCurrentThread().GetKeyState(Windows.System.VirtualKey.Control);
            if ((ctrl & CoreVirtualKeyStates.Down) != CoreVirtualKeyStates.Down)
                return;
            int delta = e.GetCurrentPoint(this).Properties.MouseWheelDelta;
            int zoom = (int)Math.Round(ZoomFactor * 100) + (delta > 0 ? 10 : -10);
            SetZoomFactor(zoom, ZoomTrigger.MouseWheel);
            e.Handled = true;
        }

        /// <summary>
        /// Zooms the sheet to the percentage, when no handler cancels it.
        /// </summary>
        internal void SetZoomFactor(int zoom, ZoomTrigger trigger)
        {
            zoom = Math.Max(10, Math.Min(400, zoom));
            if (!Spreadsheet.OnZoomFactorChanging(this, ref zoom, trigger))
                return;
            Worksheet.Zoom = zoom;
            ZoomFactor = zoom / 100d;
            Spreadsheet.OnZoomFactorChanged(this, zoom, trigger);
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
        /// The value shown for a cell computed by a formula (its value for any other cell).
        /// </summary>
        internal string GetCalculatedValue(IRange range)
        {
            if (range == null)
                return string.Empty;
            if (range.HasFormula)
                return Convert.ToString(range.CalculatedValue, CultureInfo.CurrentCulture) ?? string.Empty;
            return range.Value;
        }

        /// <summary>
        /// Clears the values of the selected cells, with undo.
        /// </summary>
        internal void DeleteValuesFromSelectedRanges()
        {
            Model.DeleteValuesFromSelectedRanges();
        }

        /// <summary>
        /// The text a cell shows.
        /// </summary>
        internal string GetDisplayText(int rowIndex, int columnIndex)
        {
            return Model.GetDisplayText(rowIndex, columnIndex);
        }

        /// <summary>
        /// The text of a "General" number: a number too long or too small for the cell is shown
        /// in the exponential form.
        /// </summary>
        internal string GetExponentialFormatText(SpreadsheetColumn column)
        {
            string text = column.DisplayText;
            double number;
            if (column.ExcelRange == null || !column.ExcelRange.HasNumber)
                return text;
            number = column.ExcelRange.Number;
            double magnitude = Math.Abs(number);
            if (magnitude >= 1e11 || (magnitude > 0 && magnitude < 1e-9))
                return number.ToString("0.#####E+00", CultureInfo.CurrentCulture);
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
            if (Worksheet == null)
                return string.Empty;
            return GetDependentCellValue(row, col);
        }

        public void SetValueRowCol(object value, int row, int col)
        {
            if (Worksheet == null)
                return;
            string text = value == null ? string.Empty : value.ToString();
            SetCellValue(Worksheet[row, col], text);
            if (ValueChanged != null)
                ValueChanged(this, new Syncfusion.Calculate.ValueChangedEventArgs(row, col, text));
        }

        public void WireParentObject()
        {
        }

        /// <summary>
        /// The value of a cell a formula refers to (computed again when it is out of date).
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
            return this.GetHeight(Worksheet.GetRowHeightInPixels(rowIndex));
        }

        /// <summary>
        /// The width of the column in the sheet, in zoomed pixels.
        /// </summary>
        public double GetColumnWidthFromSheet(int columnIndex)
        {
            return this.GetWidth(Worksheet.GetColumnWidthInPixels(columnIndex));
        }

        /// <summary>
        /// Fits the height of the row to its content, unless it was sized by hand.
        /// </summary>
        public void AutoFitRowHeight(int rowIndex)
        {
            if (Worksheet == null || RowResizingController.ResizedRowCollection.Contains(rowIndex))
                return;
            Worksheet.AutofitRow(rowIndex);
            SetRowHeight(rowIndex, rowIndex, GetRowHeightFromSheet(rowIndex));
        }

        /// <summary>
        /// Widens the column of a number or date that no longer fits, as the sheet does when a
        /// value is entered.
        /// </summary>
        internal void AdjustColumnWidth(SpreadsheetColumn column, string displayText, IStyle style, bool hasNumber)
        {
            if (column == null || string.IsNullOrEmpty(displayText) || Worksheet == null || !hasNumber)
                return;
            int columnIndex = column.ColumnIndex;
            // The text is measured at the cell's font, 1.3 pixels a point, plus the cell padding.
            var block = new TextBlock { Text = displayText, FontSize = style.Font.Size * 1.3 * ZoomFactor, FontFamily = new Windows.UI.Xaml.Media.FontFamily(style.Font.FontName) };
            block.Measure(new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity));
            double textWidth = block.DesiredSize.Width + 4;
            if (textWidth <= ColumnWidths[columnIndex])
                return;
            Worksheet.SetColumnWidthInPixels(columnIndex, (int)Math.Ceiling(textWidth / ZoomFactor));
            SetColumnWidth(columnIndex, columnIndex, textWidth);
        }

        #endregion

        #region Invalidation

        /// <summary>
        /// Repaints the cells covered by the conditional formats of the sheet; the values cached
        /// for them are computed again.
        /// </summary>
        internal void InvalidateConditionalFormats(IRange range)
        {
            if (range == null || Worksheet == null)
                return;
            var formats = (Worksheet as WorksheetImpl).ConditionalFormats;
            if (formats == null || formats.Count == 0)
                return;
            for (int i = 0; i < formats.Count; i++)
            {
                IRange address = Worksheet.Range[formats[i].Address];
                if (address != null)
                    InvalidateCell(GridExcelHelper.ConvertExcelRangeToGridRange(address), false);
            }
            GridConditionalFormats = null;
        }

        /// <summary>
        /// Repaints the sparklines whose data lies in the range.
        /// </summary>
        internal void InvalidateSparklines(GridRangeInfo range)
        {
            if (Worksheet == null || Worksheet.SparklineGroups == null)
                return;
            foreach (ISparklineGroup group in Worksheet.SparklineGroups)
            {
                foreach (ISparklines sparklines in group)
                {
                    foreach (ISparkline sparkline in sparklines)
                    {
                        if (sparkline.DataRange != null && sparkline.ReferenceRange != null && GridExcelHelper.ConvertExcelRangeToGridRange(sparkline.DataRange).IntersectsWith(range))
                            InvalidateCell(GridExcelHelper.ConvertExcelRangeToGridRange(sparkline.ReferenceRange), false);
                    }
                }
            }
        }

        #endregion

        #region Context menu

        /// <summary>
        /// Fills the context menu with the commands of a selected picture, text box or chart.
        /// </summary>
        internal void OpenGraphicCellContextMenu(IShape shape)
        {
            InitializeContextMenu();
            CellContextMenu.Items.Clear();
            if (Spreadsheet == null || shape == null)
                return;
            var commands = Spreadsheet.Commands;
            CellContextMenu.Items.Add(new Button { Content = GridResourceWrapper.Cut, Command = commands.Cut });
            CellContextMenu.Items.Add(new Button { Content = GridResourceWrapper.Copy, Command = commands.Copy });
            CellContextMenu.Items.Add(new Button { Content = GridResourceWrapper.Paste, Command = commands.Paste });
            CellContextMenu.Items.Add(new Button { Content = GridResourceWrapper.Delete, Command = commands.DeleteCells });
        }

        /// <summary>
        /// Raises the graphic model's context menu event, where a handler may give its own menu.
        /// </summary>
        internal void OnGraphicCellContextMenuOpening(GraphicCellContextMenuOpeningEventArgs args)
        {
            GraphicModel.OnGraphicCellContextMenuOpening(this, args);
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
                if (graphicModel != null)
                {
                    graphicModel.Dispose();
                    graphicModel = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
