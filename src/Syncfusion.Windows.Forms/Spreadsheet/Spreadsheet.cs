using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.Helpers;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet.Commands;
using Syncfusion.Windows.Forms.Spreadsheet.Converter;
using Syncfusion.Windows.Forms.Spreadsheet.GraphicCells;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// The spreadsheet control: shows a workbook with one <see cref="SpreadsheetGrid"/> per
    /// worksheet on sheet tabs, a formula bar above them, and runs the commands on it with undo
    /// and redo.
    /// </summary>
    [ToolboxItem(true)]
    public partial class Spreadsheet : UserControl
    {
        #region Fields

        private ExcelEngine excelEngine;
        private IWorkbook workbook;
        private SpreadsheetGrid activeGrid;
        private TabBarSplitterControl excelTabControl;
        private FormulaBar formulaBar;
        private bool formulaBarVisibility = true;
        private Commands.Commands commands;
        private History.HistoryManager historyManager;
        private SpreadsheetCopyPaste copyPaste;
        private GraphicCopyPasteController graphicCopyPaste;
        private FormulaRangeSelectionController formulaRangeSelectionController;
        private SpreadsheetFilterControl filterControl;
        private IStyle headerStyle;
        private IStyle formatStyle;
        private string themeName = "Default";
        private SpreadsheetVisualStyle themeStyle;

        /// <summary>
        /// The context menu of the cells, built on first use.
        /// </summary>
        internal ContextMenuStrip defaultCellContextMenu;

        /// <summary>
        /// Whether the backstage of the ribbon is open.
        /// </summary>
        internal bool isBackStageOpened;

        /// <summary>
        /// Whether the workbook was opened read-only (saving asks for a new file).
        /// </summary>
        internal bool isOpenReadOnly;

        /// <summary>
        /// Whether the spreadsheet is being torn down.
        /// </summary>
        internal bool isDisposingInstance;

        #endregion

        #region Constructor

        public Spreadsheet()
        {
            DefaultRowCount = 101;
            DefaultColumnCount = 27;
            AllowZooming = true;
            AllowCellContextMenu = true;
            AllowTabItemContextMenu = true;
            AllowExtendRowColumnCount = true;
            AllowFormulaRangeSelection = true;
            AllowFiltering = true;
            DisplayAlerts = true;

            GridCollection = new Dictionary<string, SpreadsheetGrid>();
            NamedRanges = new List<NameRange>();
            ParsedFormulas = new Dictionary<string, string>();
            CalculatedValue = new Dictionary<string, string>();
            DirtyCells = new List<string>();
            EditedCells = new List<string>();
            FormulaCellsList = new List<string>();
            SheetCollection = new Dictionary<string, string>();

            excelEngine = new ExcelEngine();
            commands = new Commands.Commands(this);
            historyManager = new History.HistoryManager(this);
            copyPaste = new SpreadsheetCopyPaste();
            graphicCopyPaste = new GraphicCopyPasteController(this);
            formulaRangeSelectionController = new FormulaRangeSelectionController();
            BusyIndicator = new SpreadsheetBusyIndicator(this);

            excelTabControl = new TabBarSplitterControl { Dock = DockStyle.Fill };
            excelTabControl.ActivePageChanged += (s, e) => OnActiveTabChanged();
            excelTabControl.EndLabelEdit += (s, e) => OnTabRenamed(e.Text);
            formulaBar = new FormulaBar(this) { Dock = DockStyle.Top };

            this.SuspendLayout();
            this.Controls.Add(excelTabControl);
            this.Controls.Add(formulaBar);
            this.Size = new Size(640, 480);
            this.ResumeLayout(false);
        }

        #endregion

        #region Events

        public event WorkbookCreatingEventHandler WorkbookCreating;

        public event WorkbookLoadedEventHandler WorkbookLoaded;

        public event WorkbookUnloadedEventHandler WorkbookUnloaded;

        public event WorksheetAddingEventHandler WorksheetAdding;

        public event WorksheetAddedEventHandler WorksheetAdded;

        public event WorksheetRemovingEventHandler WorksheetRemoving;

        public event WorksheetRemovedEventHandler WorksheetRemoved;

        public event ZoomFactorChangingEventHandler ZoomFactorChanging;

        public event ZoomFactorChangedEventHandler ZoomFactorChanged;

        /// <summary>
        /// Raises <see cref="ZoomFactorChanging"/>; false when a handler cancelled the zoom. A handler
        /// may change the percentage.
        /// </summary>
        internal bool OnZoomFactorChanging(SpreadsheetGrid grid, ref int zoomFactor, ZoomTrigger trigger)
        {
            if (ZoomFactorChanging == null)
                return true;
            ZoomFactorChangingEventArgs args = new ZoomFactorChangingEventArgs(grid.SheetName, zoomFactor, trigger);
            ZoomFactorChanging(this, args);
            zoomFactor = args.ZoomFactor;
            return !args.Cancel;
        }

        internal void OnZoomFactorChanged(SpreadsheetGrid grid, int zoomFactor, ZoomTrigger trigger)
        {
            if (ZoomFactorChanged != null)
                ZoomFactorChanged(this, new ZoomFactorChangedEventArgs(grid.SheetName, zoomFactor, trigger));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the workbook shown.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IWorkbook Workbook
        {
            get { return workbook; }
        }

        /// <summary>
        /// Gets the worksheet of the active sheet tab.
        /// </summary>
        [Browsable(false)]
        public IWorksheet ActiveSheet
        {
            get { return activeGrid != null ? activeGrid.Worksheet : (workbook != null ? workbook.ActiveSheet : null); }
        }

        /// <summary>
        /// Gets the grid of the active sheet tab.
        /// </summary>
        [Browsable(false)]
        public SpreadsheetGrid ActiveGrid
        {
            get { return activeGrid; }
        }

        /// <summary>
        /// Gets the grids by sheet name.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, SpreadsheetGrid> GridCollection { get; private set; }

        /// <summary>
        /// Gets the sheet tabs.
        /// </summary>
        [Browsable(false)]
        public TabBarSplitterControl ExcelTabControl
        {
            get { return excelTabControl; }
        }

        /// <summary>
        /// Gets or sets the selected sheet tab; setting it activates its sheet.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TabBarPage SelectedTabItem
        {
            get
            {
                return excelTabControl.ActivePage;
            }
            set
            {
                if (value != null && value != excelTabControl.ActivePage)
                    excelTabControl.ActivePage = value;
                OnActiveTabChanged();
            }
        }

        /// <summary>
        /// Makes the sheet of the given name the active one (its tab selected, its grid shown).
        /// </summary>
        public void SetActiveSheet(string sheetName)
        {
            TabBarPage page = HistoryManagerHelper.GetTab(sheetName, this);
            if (page != null)
                SelectedTabItem = page;
        }

        /// <summary>
        /// Gets the index of the active sheet.
        /// </summary>
        [Browsable(false)]
        public int ActiveSheetIndex
        {
            get { return ActiveSheet != null ? ActiveSheet.Index : -1; }
        }

        [Browsable(false)]
        public FormulaBar FormulaBar
        {
            get { return formulaBar; }
        }

        /// <summary>
        /// Gets or sets the renderer of the charts on the sheets (none: charts are not drawn).
        /// </summary>
        public GraphicCells.IGraphicCellRenderer GraphicChartCellRenderer { get; set; }

        /// <summary>
        /// Gets or sets the renderer of the 3-D charts on the sheets.
        /// </summary>
        public GraphicCells.IGraphicCellRenderer Graphic3DChartCellRenderer { get; set; }

        /// <summary>
        /// Gets or sets the renderer of the cells with sparklines.
        /// </summary>
        public CellRenderer.ISpreadsheetCellRenderer SparklineCellRenderer { get; set; }

        /// <summary>
        /// Gets or sets whether the formula bar is shown.
        /// </summary>
        public bool FormulaBarVisibility
        {
            get
            {
                return formulaBarVisibility;
            }
            set
            {
                formulaBarVisibility = value;
                formulaBar.Visible = value;
            }
        }

        [Browsable(false)]
        public Commands.Commands Commands
        {
            get { return commands; }
        }

        [Browsable(false)]
        public History.HistoryManager HistoryManager
        {
            get { return historyManager; }
        }

        [Browsable(false)]
        public SpreadsheetCopyPaste CopyPaste
        {
            get { return copyPaste; }
        }

        [Browsable(false)]
        public GraphicCopyPasteController GraphicCopyPaste
        {
            get { return graphicCopyPaste; }
        }

        [Browsable(false)]
        public FormulaRangeSelectionController FormulaRangeSelectionController
        {
            get { return formulaRangeSelectionController; }
        }

        /// <summary>
        /// Gets the popup of the filter buttons.
        /// </summary>
        [Browsable(false)]
        internal SpreadsheetFilterControl FilterControl
        {
            get
            {
                if (filterControl == null)
                    filterControl = new SpreadsheetFilterControl(this);
                return filterControl;
            }
        }

        /// <summary>
        /// Gets the indicator shown while a long job runs.
        /// </summary>
        [Browsable(false)]
        internal SpreadsheetBusyIndicator BusyIndicator { get; private set; }

        /// <summary>
        /// Gets or sets the listener (the ribbon) told about changes of the state of the spreadsheet.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ISpreadsheetRibbonControlAdvNotifier SpreadsheetListener { get; set; }

        /// <summary>
        /// Gets the names defined in the workbook.
        /// </summary>
        [Browsable(false)]
        public List<NameRange> NamedRanges { get; private set; }

        /// <summary>
        /// Gets the parsed formulas, by sheet token and cell address.
        /// </summary>
        [Browsable(false)]
        internal Dictionary<string, string> ParsedFormulas { get; private set; }

        /// <summary>
        /// Gets the values computed in the current recalculation pass.
        /// </summary>
        [Browsable(false)]
        internal Dictionary<string, string> CalculatedValue { get; private set; }

        /// <summary>
        /// Gets the cells to compute again in the current recalculation pass.
        /// </summary>
        internal List<string> DirtyCells { get; private set; }

        /// <summary>
        /// Gets the cells edited while the formulas of the workbook were being parsed.
        /// </summary>
        internal List<string> EditedCells { get; private set; }

        /// <summary>
        /// Gets the formula cells collected while parsing.
        /// </summary>
        internal List<string> FormulaCellsList { get; private set; }

        /// <summary>
        /// Gets the sheet names by sheet id, read from the workbook package.
        /// </summary>
        internal Dictionary<string, string> SheetCollection { get; private set; }

        /// <summary>
        /// Whether the formulas of the workbook are still being parsed.
        /// </summary>
        internal bool IsFormulaParsingInProgress { get; set; }

        internal int TotalFormulasCount { get; set; }

        internal int ParsedFormulaCount { get; set; }

        /// <summary>
        /// Whether recalculation is switched off (while a workbook is loaded).
        /// </summary>
        internal bool SuspendCalculation { get; set; }

        /// <summary>
        /// Gets or sets the path of the workbook file.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Gets or sets the name of the workbook file, without extension.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets the number of rows a new sheet shows.
        /// </summary>
        public int DefaultRowCount { get; set; }

        /// <summary>
        /// Gets or sets the number of columns a new sheet shows.
        /// </summary>
        public int DefaultColumnCount { get; set; }

        /// <summary>
        /// Gets or sets whether messages are shown to the user.
        /// </summary>
        public bool DisplayAlerts { get; set; }

        public bool AllowZooming { get; set; }

        public bool AllowCellContextMenu { get; set; }

        public bool AllowTabItemContextMenu { get; set; }

        /// <summary>
        /// Gets or sets whether rows and columns are added when scrolling past the last one.
        /// </summary>
        public bool AllowExtendRowColumnCount { get; set; }

        /// <summary>
        /// Gets or sets whether references are picked with the mouse while a formula is typed.
        /// </summary>
        public bool AllowFormulaRangeSelection { get; set; }

        public bool AllowFiltering { get; set; }

        /// <summary>
        /// Gets the cell of the current cell of the active sheet.
        /// </summary>
        [Browsable(false)]
        public IRange CurrentCellRange
        {
            get
            {
                if (activeGrid == null || activeGrid.Worksheet == null || !activeGrid.CurrentCell.HasCurrentCell)
                    return null;
                return activeGrid.Worksheet[activeGrid.CurrentCell.RowIndex, activeGrid.CurrentCell.ColumnIndex];
            }
        }

        /// <summary>
        /// Gets the style of the current cell.
        /// </summary>
        [Browsable(false)]
        public IStyle CurrentCellStyle
        {
            get
            {
                IRange range = CurrentCellRange;
                return range != null ? range.CellStyle : null;
            }
        }

        /// <summary>
        /// Gets the value of the current cell.
        /// </summary>
        [Browsable(false)]
        public string CurrentCellValue
        {
            get
            {
                IRange range = CurrentCellRange;
                return range != null ? range.Value : null;
            }
        }

        /// <summary>
        /// Whether more than one cell is selected.
        /// </summary>
        [Browsable(false)]
        public bool HasSelectedRange
        {
            get
            {
                if (activeGrid == null)
                    return false;
                GridRangeInfo range = activeGrid.SelectedRanges.ActiveRange;
                return activeGrid.SelectedRanges.Count > 1 || (!range.IsEmpty && (!range.IsCells || range.Height > 1 || range.Width > 1));
            }
        }

        /// <summary>
        /// Gets the style of the row and column headers.
        /// </summary>
        [Browsable(false)]
        public IStyle HeaderStyle
        {
            get { return headerStyle; }
            set { headerStyle = value; }
        }

        /// <summary>
        /// Gets the style the table cells are drawn with.
        /// </summary>
        [Browsable(false)]
        internal IStyle FormatStyle
        {
            get
            {
                WorkbookImpl book = workbook as WorkbookImpl;
                if (formatStyle == null && book != null)
                    formatStyle = new StyleImpl(book, "SpreadsheetFormatStyle", book.InnerExtFormats[0].Clone(), false);
                return formatStyle;
            }
        }

        /// <summary>
        /// Gets or sets the name of the visual theme.
        /// </summary>
        public string ThemeName
        {
            get
            {
                return themeName;
            }
            set
            {
                themeName = string.IsNullOrEmpty(value) ? "Default" : value;
                if (activeGrid != null)
                    activeGrid.InvalidateCells(true);
            }
        }

        /// <summary>
        /// Whether a visual style (rather than a named theme) is used.
        /// </summary>
        internal bool IsVisualStyleEnabled
        {
            get { return themeStyle != null; }
        }

        /// <summary>
        /// Gets or sets the visual style of the spreadsheet.
        /// </summary>
        [Browsable(false)]
        public SpreadsheetVisualStyle ThemeStyle
        {
            get { return themeStyle; }
            set { themeStyle = value; if (activeGrid != null) activeGrid.InvalidateCells(true); }
        }

        /// <summary>
        /// The DPI scaling of the spreadsheet's controls.
        /// </summary>
        internal static class DpiAware
        {
            public static float GetCurrentDpi()
            {
                return Syncfusion.Windows.Forms.DpiAware.GetCurrentDpi();
            }

            public static float LogicalToDeviceUnits(float value)
            {
                return Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(value);
            }
        }

        #endregion

        #region Workbook

        /// <summary>
        /// Creates a new workbook with the given number of sheets.
        /// </summary>
        public void Create(int numberOfSheets)
        {
            WorkbookCreatingEventArgs args = new WorkbookCreatingEventArgs();
            if (WorkbookCreating != null)
                WorkbookCreating(this, args);
            if (args.Cancel)
                return;
            IWorkbook newWorkbook = excelEngine.Excel.Workbooks.Create(Math.Max(1, numberOfSheets));
            FilePath = null;
            FileName = null;
            isOpenReadOnly = false;
            LoadWorkbook(newWorkbook, null);
        }

        /// <summary>
        /// Opens the workbook of the stream.
        /// </summary>
        public void Open(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            copy.Position = 0;
            IWorkbook opened = excelEngine.Excel.Workbooks.Open(copy);
            copy.Position = 0;
            LoadWorkbook(opened, copy);
        }

        /// <summary>
        /// Opens the workbook file.
        /// </summary>
        public void Open(string file)
        {
            using (FileStream stream = File.OpenRead(file))
            {
                FilePath = file;
                FileName = Path.GetFileNameWithoutExtension(file);
                Open(stream);
            }
        }

        /// <summary>
        /// Opens a workbook file that another program holds; saving asks for a new file.
        /// </summary>
        public void OpenReadOnly(string file)
        {
            using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                FilePath = file;
                FileName = Path.GetFileNameWithoutExtension(file);
                Open(stream);
            }
            isOpenReadOnly = true;
        }

        /// <summary>
        /// Shows the workbook: one grid per sheet on the tabs, the names and formulas read, the
        /// active sheet selected.
        /// </summary>
        private void LoadWorkbook(IWorkbook newWorkbook, Stream stream)
        {
            UnloadWorkbook();
            workbook = newWorkbook;
            headerStyle = null;
            formatStyle = null;
            SuspendCalculation = true;
            try
            {
                copyPaste.ActiveGrid = null;
                // Each workbook is its own family of sheets in the formula engine (the sheets of
                // two spreadsheets with the same names stay apart).
                int familyId = FormulaEngine.CreateSheetFamilyID();
                SpreadsheetImportExtension.SheetFamilyId = familyId + 1;
                SpreadsheetGrid[] grids = this.ImportExcelToGrid(workbook, familyId);
                excelTabControl.SuspendLayout();
                for (int i = 0; i < grids.Length; i++)
                {
                    SpreadsheetGrid grid = grids[i];
                    if (grid == null)
                        continue;
                    string name = workbook.TabSheets[i].Name;
                    if (grid.Worksheet != null)
                        EnsureDefaultSize(grid);
                    GridCollection[name] = grid;
                    AddTab(name, grid, workbook.TabSheets[i].Visibility != WorksheetVisibility.Visible);
                }
                excelTabControl.ResumeLayout();
                ImportNamedRanges();
            }
            finally
            {
                SuspendCalculation = false;
            }

            IWorksheet active = workbook.ActiveSheet ?? (workbook.Worksheets.Count > 0 ? workbook.Worksheets[0] : null);
            if (active != null && GridCollection.ContainsKey(active.Name))
            {
                TabBarPage page = HistoryManagerHelper.GetTab(active.Name, this);
                SelectedTabItem = page;
            }
            FormulaHelper.OpenWorkbookInZipArchive(stream, this);
            historyManager.Reset();
            if (WorkbookLoaded != null)
                WorkbookLoaded(this, new WorkbookLoadedEventArgs(workbook, GridCollection.Values.ToList()));
        }

        /// <summary>
        /// Gives a sheet at least the default number of rows and columns.
        /// </summary>
        private void EnsureDefaultSize(SpreadsheetGrid grid)
        {
            if (grid.RowCount < DefaultRowCount)
                grid.RowCount = DefaultRowCount;
            if (grid.ColumnCount < DefaultColumnCount)
                grid.ColumnCount = DefaultColumnCount;
            if (grid.Worksheet != null && grid.Worksheet.IsPasswordProtected)
                grid.CurrentCell.OnProtectSheet();
        }

        private void AddTab(string name, SpreadsheetGrid grid, bool hidden)
        {
            TabBarPage page = new TabBarPage { Text = name };
            grid.Dock = DockStyle.Fill;
            page.Controls.Add(grid);
            page.Controls.Add(grid.RowGroupPanel);
            page.Controls.Add(grid.ColumnGroupPanel);
            excelTabControl.TabBarPages.Add(page);
            if (hidden)
                page.TabVisible = false;
        }

        private void ImportNamedRanges()
        {
            NamedRanges.Clear();
            if (workbook == null)
                return;
            foreach (IName name in workbook.Names)
            {
                if (name.Value == null)
                    continue;
                NamedRanges.Add(new NameRange(name));
            }
            // The grids of the workbook are one family of sheets, which shares its named ranges.
            foreach (SpreadsheetGrid grid in GridCollection.Values)
            {
                if (grid.FormulaEngine != null)
                {
                    grid.FormulaEngine.ImportNamedRange(workbook);
                    break;
                }
            }
        }

        /// <summary>
        /// Closes the workbook shown and drops its grids.
        /// </summary>
        private void UnloadWorkbook()
        {
            if (workbook == null)
                return;
            IWorkbook old = workbook;
            List<SpreadsheetGrid> oldGrids = GridCollection.Values.ToList();
            if (activeGrid != null && activeGrid.CurrentCell.IsEditing)
                activeGrid.CurrentCell.EndEdit(false);
            // The last paste ends with its workbook, so the next workbook's first current cell
            // does not take a sheet of that name out of it.
            if (activeGrid != null)
                copyPaste.OnCurrentCellActivated();
            this.UnregisterFromFormulaEngine();
            excelTabControl.TabBarPages.Clear();
            foreach (SpreadsheetGrid grid in GridCollection.Values)
                grid.Dispose();
            GridCollection.Clear();
            NamedRanges.Clear();
            ParsedFormulas.Clear();
            CalculatedValue.Clear();
            DirtyCells.Clear();
            EditedCells.Clear();
            SheetCollection.Clear();
            activeGrid = null;
            workbook = null;
            if (WorkbookUnloaded != null)
                WorkbookUnloaded(this, new WorkbookUnloadedEventArgs(old, oldGrids));
            old.Close();
        }

        /// <summary>
        /// Saves the workbook to its file; asks for a file when it has none.
        /// </summary>
        public void Save()
        {
            if (workbook == null)
                return;
            EndCurrentEdit();
            if (string.IsNullOrEmpty(FilePath) || isOpenReadOnly)
            {
                SaveAs();
                return;
            }
            workbook.SaveAs(FilePath);
            (workbook as WorkbookImpl).IsCellModified = false;
        }

        /// <summary>
        /// Asks for a file and saves the workbook to it.
        /// </summary>
        public void SaveAs()
        {
            if (workbook == null)
                return;
            EndCurrentEdit();
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Excel Workbook (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                dialog.FileName = string.IsNullOrEmpty(FileName) ? "Book1" : FileName;
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                    return;
                SaveAs(dialog.FileName);
            }
        }

        /// <summary>
        /// Saves the workbook to the file.
        /// </summary>
        public void SaveAs(string file)
        {
            EndCurrentEdit();
            workbook.SaveAs(file);
            FilePath = file;
            FileName = Path.GetFileNameWithoutExtension(file);
            isOpenReadOnly = false;
            (workbook as WorkbookImpl).IsCellModified = false;
        }

        /// <summary>
        /// Saves the workbook to the stream.
        /// </summary>
        public void SaveAs(Stream stream)
        {
            EndCurrentEdit();
            workbook.SaveAs(stream);
        }

        private void EndCurrentEdit()
        {
            if (activeGrid != null && activeGrid.CurrentCell.IsEditing)
                activeGrid.CurrentCell.ValidateAndEndEdit();
            // A save ends the last paste as a move of the current cell does: the paste's
            // temporary sheet ("Copy$Temp") leaves the workbook and is not written.
            if (activeGrid != null)
                copyPaste.OnCurrentCellActivated();
        }

        #endregion

        #region Active sheet

        private void OnActiveTabChanged()
        {
            TabBarPage page = excelTabControl.ActivePage;
            if (page == null)
                return;
            SpreadsheetGrid grid;
            if (!GridCollection.TryGetValue(page.Text, out grid) || grid == activeGrid)
                return;
            if (activeGrid != null && activeGrid.CurrentCell.IsEditing && !FormulaRangeSelectionController.IsFormulaEditing)
                activeGrid.CurrentCell.ValidateAndEndEdit();
            commands.OnSheetNavigating();
            copyPaste.OnGridUnLoaded();
            activeGrid = grid;
            copyPaste.ActivateGrid(grid);
            copyPaste.OnGridLoaded();
            formulaRangeSelectionController.ActiveGrid = grid;
            if (grid.Worksheet != null)
            {
                grid.Worksheet.Activate();
                if (!grid.CurrentCell.HasCurrentCell)
                    grid.CurrentCell.MoveCurrentCell(grid.FrozenRows, grid.FrozenColumns);
            }
            grid.UpdateScrollBars();
            grid.InvalidateCells(true);
            if (formulaBar != null)
                formulaBar.OnActiveGridChanged();
            OnCurrentCellChanged(grid);
            FocusActiveGrid();
        }

        /// <summary>
        /// Shows the content of the current cell in the formula bar.
        /// </summary>
        internal void OnCurrentCellChanged(SpreadsheetGrid grid)
        {
            if (grid == activeGrid && formulaBar != null)
                formulaBar.OnCurrentCellActivated();
        }

        /// <summary>
        /// Gives the keyboard focus to the active grid.
        /// </summary>
        internal void FocusActiveGrid()
        {
            if (activeGrid != null && activeGrid.IsHandleCreated)
                activeGrid.VisualContainer.Focus();
        }

        /// <summary>
        /// Activates the sheet of the grid and gives it the focus.
        /// </summary>
        internal void SetGridFocus(SpreadsheetGrid grid)
        {
            HistoryManagerHelper.SetGridFocus(this, grid);
            FocusActiveGrid();
        }

        /// <summary>
        /// Reads the current cell again and shows it in the formula bar; nothing while a graphic
        /// cell is selected in its place.
        /// </summary>
        internal void RefreshCurrentCell()
        {
            if (activeGrid == null || !activeGrid.CurrentCell.HasCurrentCell)
                return;
            activeGrid.CurrentCell.Refresh();
            OnCurrentCellChanged(activeGrid);
        }

        #endregion

        #region Sheets

        /// <summary>
        /// Adds a worksheet after the active one and shows it.
        /// </summary>
        internal IWorksheet AddSheet()
        {
            string name = "Sheet" + (workbook.Worksheets.Count + 1);
            int number = workbook.Worksheets.Count + 1;
            while (workbook.Worksheets[name] != null)
                name = "Sheet" + (++number);
            WorksheetAddingEventArgs adding = new WorksheetAddingEventArgs { SheetName = name };
            if (WorksheetAdding != null)
                WorksheetAdding(this, adding);
            if (adding.Cancel)
                return null;
            IWorksheet sheet = workbook.Worksheets.Create(name);
            SpreadsheetGrid grid = new SpreadsheetGrid();
            grid.ZoomFactor = sheet.Zoom / 100.0d;
            grid.Worksheet = sheet;
            grid.SheetName = sheet.Name;
            grid.Spreadsheet = this;
            grid.GraphicModel.CopyPaste = GraphicCopyPaste;
            grid.RowGroupPanel.WeltaTro = this;
            grid.ColumnGroupPanel.WeltaTro = this;
            FormulaHelper.RegisterIntoFormulaEngine(grid, sheet.Name, SpreadsheetImportExtension.SheetFamilyId - 1);
            grid.ImportWorksheetToGrid(sheet);
            EnsureDefaultSize(grid);
            GridCollection[name] = grid;
            AddTab(name, grid, false);
            SelectedTabItem = HistoryManagerHelper.GetTab(name, this);
            if (WorksheetAdded != null)
                WorksheetAdded(this, new WorksheetAddedEventArgs { SheetName = name });
            return sheet;
        }

        /// <summary>
        /// Removes the worksheet and its tab.
        /// </summary>
        public void RemoveSheet(string sheetName)
        {
            if (workbook == null || workbook.Worksheets.Count <= 1)
                return;
            WorksheetRemovingEventArgs removing = new WorksheetRemovingEventArgs { SheetName = sheetName };
            if (WorksheetRemoving != null)
                WorksheetRemoving(this, removing);
            if (removing.Cancel)
                return;
            SpreadsheetGrid grid;
            if (!GridCollection.TryGetValue(sheetName, out grid))
                return;
            this.OnSheetDeleting(grid.GetSheetToken(false));
            TabBarPage page = HistoryManagerHelper.GetTab(sheetName, this);
            int index = page != null ? excelTabControl.TabBarPages.IndexOf(page) : -1;
            GridCollection.Remove(sheetName);
            if (page != null)
                excelTabControl.TabBarPages.Remove(page);
            workbook.Worksheets.Remove(sheetName);
            if (grid == activeGrid)
                activeGrid = null;
            grid.Dispose();
            historyManager.Reset();
            if (excelTabControl.TabBarPages.Count > 0)
            {
                TabBarPage next = excelTabControl.TabBarPages[Math.Max(0, Math.Min(index, excelTabControl.TabBarPages.Count - 1))];
                SelectedTabItem = next;
            }
            if (WorksheetRemoved != null)
                WorksheetRemoved(this, new WorksheetRemovedEventArgs { SheetName = sheetName });
        }

        /// <summary>
        /// Gives the label typed on the active tab to its sheet: the worksheet (which rewrites the
        /// formulas naming it), its grid and its entry in the formula engine's family take it. A
        /// name the worksheet or the engine refuses (empty, taken, or with / ? * [ ] : \) puts the
        /// old label back.
        /// </summary>
        private void OnTabRenamed(string name)
        {
            TabBarPage page = excelTabControl.ActivePage;
            SpreadsheetGrid grid = page != null ? page.Controls.OfType<SpreadsheetGrid>().FirstOrDefault() : null;
            if (grid == null || grid.Worksheet == null)
                return;
            string oldName = grid.Worksheet.Name;
            try
            {
                grid.Worksheet.Name = name;
                grid.FormulaEngine.RenameSheet(name.ToUpper(), grid);
            }
            catch (ArgumentException)
            {
                grid.Worksheet.Name = oldName;
                page.Text = oldName;
                return;
            }
            GridCollection.Remove(oldName);
            GridCollection[name] = grid;
            grid.SheetName = name;
            // The steps kept before the rename name the sheet by its old name: they are dropped.
            HistoryManager.Reset();
            RefreshCurrentCell();
        }

        /// <summary>
        /// Hides the worksheet and its tab; the last visible sheet stays.
        /// </summary>
        public void HideSheet(string sheetName)
        {
            IWorksheet sheet = workbook.Worksheets[sheetName];
            if (sheet == null || workbook.Worksheets.Cast<IWorksheet>().Count(w => w.Visibility == WorksheetVisibility.Visible) <= 1)
                return;
            sheet.Visibility = WorksheetVisibility.Hidden;
            TabBarPage page = HistoryManagerHelper.GetTab(sheetName, this);
            if (page != null)
            {
                page.TabVisible = false;
                TabBarPage next = excelTabControl.TabBarPages.Cast<TabBarPage>().FirstOrDefault(p => p.TabVisible);
                if (next != null)
                    SelectedTabItem = next;
            }
            commands.OnSheetVisiblityChanged();
        }

        /// <summary>
        /// Shows the hidden worksheet and its tab again.
        /// </summary>
        public void UnhideSheet(string sheetName)
        {
            IWorksheet sheet = workbook.Worksheets[sheetName];
            if (sheet == null)
                return;
            sheet.Visibility = WorksheetVisibility.Visible;
            TabBarPage page = HistoryManagerHelper.GetTab(sheetName, this);
            if (page != null)
            {
                page.TabVisible = true;
                SelectedTabItem = page;
            }
            commands.OnSheetVisiblityChanged();
        }

        /// <summary>
        /// Shows or hides the grid lines of the active sheet.
        /// </summary>
        public void SetGridLinesVisibility(bool isVisible)
        {
            if (ActiveSheet == null)
                return;
            ActiveSheet.IsGridLinesVisible = isVisible;
            activeGrid.ShowGridLines = isVisible;
            activeGrid.InvalidateCells(true);
        }

        /// <summary>
        /// Shows or hides the row and column headers of the active sheet.
        /// </summary>
        public void SetRowColumnHeadersVisibility(bool isVisible)
        {
            if (ActiveSheet == null)
                return;
            ActiveSheet.IsRowColumnHeadersVisible = isVisible;
            activeGrid.IsRowColumnHeaderVisible = isVisible;
        }

        #endregion

        #region Protection

        /// <summary>
        /// Protects the worksheet with the password and the allowed actions.
        /// </summary>
        public void ProtectSheet(IWorksheet worksheet, string password, ExcelSheetProtection options)
        {
            worksheet.Protect(password, options);
            SpreadsheetGrid grid;
            if (GridCollection.TryGetValue(worksheet.Name, out grid))
                grid.CurrentCell.OnProtectSheet();
            commands.OnProtectSheet(worksheet);
        }

        public void ProtectSheet(IWorksheet worksheet, string password)
        {
            ProtectSheet(worksheet, password, ExcelSheetProtection.LockedCells | ExcelSheetProtection.UnLockedCells);
        }

        /// <summary>
        /// Removes the protection of the worksheet when the password matches.
        /// </summary>
        public void UnProtectSheet(IWorksheet worksheet, string password)
        {
            worksheet.Unprotect(password);
            if (worksheet.IsPasswordProtected)
                return;
            SpreadsheetGrid grid;
            if (GridCollection.TryGetValue(worksheet.Name, out grid))
                grid.CurrentCell.OnUnProtectSheet(worksheet);
            commands.OnUnProtectSheet(worksheet);
        }

        /// <summary>
        /// Protects the windows or the structure of the workbook.
        /// </summary>
        public void Protect(bool isProtectWindow, bool isProtectContent, string password)
        {
            (workbook as WorkbookImpl).Protect(isProtectWindow, isProtectContent, password);
            commands.OnProtecWorkbook();
        }

        /// <summary>
        /// Removes the protection of the workbook when the password matches.
        /// </summary>
        public void Unprotect(string password)
        {
            workbook.Unprotect(password);
            commands.OnUnProtectWorkbook();
        }

        #endregion

        #region Sizes and fonts

        /// <summary>
        /// Sets the height of the rows of the range, with undo.
        /// </summary>
        public void ChangeRowHeight(GridRangeInfo range, double height)
        {
            GridRangeInfo expanded = range.GetExpandRange(activeGrid);
            historyManager.BeginTransaction("RowHeight");
            for (int row = expanded.Top; row <= expanded.Bottom; row++)
            {
                if (historyManager.Enabled)
                    historyManager.Push(new HistoryResizeRowCommand(ActiveSheet.Range[row, 1], this));
                ActiveSheet.SetRowHeightInPixels(row, height);
                activeGrid.SetRowHeight(row, row, activeGrid.GetRowHeightFromSheet(row));
                if (!activeGrid.RowResizingController.ResizedRowCollection.Contains(row))
                    activeGrid.RowResizingController.ResizedRowCollection.Add(row);
            }
            historyManager.CommitTransaction();
            activeGrid.InvalidateCells(true);
        }

        /// <summary>
        /// Sets the width of the columns of the range, with undo.
        /// </summary>
        public void ChangeColumnWidth(GridRangeInfo range, double width)
        {
            GridRangeInfo expanded = range.GetExpandRange(activeGrid);
            historyManager.BeginTransaction("ColumnWidth");
            for (int column = expanded.Left; column <= expanded.Right; column++)
            {
                if (historyManager.Enabled)
                    historyManager.Push(new HistoryResizeColumnCommand(ActiveSheet.Range[1, column], this));
                ActiveSheet.SetColumnWidthInPixels(column, (int)Math.Round(width));
                activeGrid.SetColumnWidth(column, column, activeGrid.GetColumnWidthFromSheet(column));
            }
            historyManager.CommitTransaction();
            activeGrid.InvalidateCells(true);
        }

        /// <summary>
        /// Sets the standard column width of the worksheet (in characters), with undo.
        /// </summary>
        public void ChangeDefaultColumnWidth(IWorksheet worksheet, GridRangeInfo range, double width)
        {
            if (historyManager.Enabled)
                historyManager.Push(new HistoryDefaultWidthCommand(worksheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(range.GetExpandRange(activeGrid), activeGrid)], this));
            worksheet.StandardWidth = width;
            SpreadsheetGrid grid;
            if (GridCollection.TryGetValue(worksheet.Name, out grid))
            {
                grid.ResetHeightAndWidth(worksheet);
                grid.InvalidateCells(true);
            }
        }

        /// <summary>
        /// Sets the font size of the selected cells, with undo.
        /// </summary>
        public void ChangeFontSize(double size)
        {
            if (activeGrid == null)
                return;
            historyManager.BeginTransaction("FontSize");
            foreach (GridRangeInfo selected in activeGrid.SelectedRanges)
            {
                GridRangeInfo expanded = selected.GetExpandRange(activeGrid);
                IRange range = ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(expanded, activeGrid)];
                if (historyManager.Enabled)
                    historyManager.Push(new HistoryFontCommand(range, this));
                range.CellStyle.Font.Size = size;
                for (int row = expanded.Top; row <= expanded.Bottom; row++)
                    activeGrid.AutoFitRowHeight(row);
                activeGrid.InvalidateCell(expanded, true);
            }
            historyManager.CommitTransaction();
            commands.OnFontSizeChanged();
        }

        #endregion

        #region Outlines

        /// <summary>
        /// Groups the rows or columns of the range, with undo.
        /// </summary>
        public void Group(IWorksheet worksheet, GridRangeInfo range, ExcelGroupBy groupBy)
        {
            IRange excelRange = ToExcelRange(worksheet, range);
            if (excelRange == null)
                return;
            if (historyManager.Enabled)
                historyManager.Push(new HistoryOutlinesCommand(excelRange, this));
            excelRange.Group(groupBy);
            RefreshOutlines(groupBy == ExcelGroupBy.ByRows, groupBy == ExcelGroupBy.ByColumns);
        }

        /// <summary>
        /// Ungroups the rows or columns of the range, with undo.
        /// </summary>
        public void UnGroup(IWorksheet worksheet, GridRangeInfo range, ExcelGroupBy groupBy)
        {
            IRange excelRange = ToExcelRange(worksheet, range);
            if (excelRange == null)
                return;
            if (historyManager.Enabled)
                historyManager.Push(new HistoryOutlinesCommand(excelRange, this));
            excelRange.Ungroup(groupBy);
            RefreshOutlines(groupBy == ExcelGroupBy.ByRows, groupBy == ExcelGroupBy.ByColumns);
        }

        /// <summary>
        /// The cells of the sheet a grid range covers (whole rows or columns start at the first
        /// column or row).
        /// </summary>
        private static IRange ToExcelRange(IWorksheet worksheet, GridRangeInfo range)
        {
            if (worksheet == null || range == null || range.IsEmpty)
                return null;
            int top = range.IsCols ? 1 : Math.Max(1, range.Top);
            int bottom = range.IsCols ? 1 : Math.Max(top, range.Bottom);
            int left = range.IsRows ? 1 : Math.Max(1, range.Left);
            int right = range.IsRows ? 1 : Math.Max(left, range.Right);
            return worksheet[top, left, bottom, right];
        }

        /// <summary>
        /// Builds again the outline buttons of the rows and/or the columns of the active sheet.
        /// </summary>
        internal void RefreshOutlines(bool isRowGroup, bool isColumnGroup)
        {
            if (activeGrid == null)
                return;
            if (isRowGroup)
                activeGrid.RowGroupPanel.InitializeGroupingElements(ExcelGroupBy.ByRows);
            if (isColumnGroup)
                activeGrid.ColumnGroupPanel.InitializeGroupingElements(ExcelGroupBy.ByColumns);
            activeGrid.InvalidateCells(true);
            RefreshRowGroupPanel();
            RefreshColumnGroupPanel();
        }

        /// <summary>
        /// Applies the summary placement of the outlines of the active sheet.
        /// </summary>
        internal void SetGroupingSettings(bool refresh)
        {
            if (activeGrid == null)
                return;
            activeGrid.RowGroupPanel.IsSummaryRowBelow = ActiveSheet.PageSetup.IsSummaryRowBelow;
            activeGrid.ColumnGroupPanel.IsSummaryColumnRight = ActiveSheet.PageSetup.IsSummaryColumnRight;
            if (refresh)
                RefreshOutlines(true, true);
        }

        /// <summary>
        /// Lays out the outline buttons of the rows again.
        /// </summary>
        internal void RefreshRowGroupPanel()
        {
            if (activeGrid == null || activeGrid.RowGroupPanel == null)
                return;
            activeGrid.RowGroupPanel.ArrangeUIElements(activeGrid.RowGroupPanel.Size);
            activeGrid.RowGroupPanel.Invalidate();
        }

        /// <summary>
        /// Lays out the outline buttons of the columns again.
        /// </summary>
        internal void RefreshColumnGroupPanel()
        {
            if (activeGrid == null || activeGrid.ColumnGroupPanel == null)
                return;
            activeGrid.ColumnGroupPanel.ArrangeUIElements(activeGrid.ColumnGroupPanel.Size);
            activeGrid.ColumnGroupPanel.Invalidate();
        }

        #endregion

        #region Named ranges

        /// <summary>
        /// Defines a name for the reference (scope: "Workbook" or a sheet name), with undo.
        /// </summary>
        public void AddNamedRange(string name, string refersTo, string scope)
        {
            IName defined;
            IRange range = workbook.Worksheets[0].Range[refersTo.TrimStart('=')];
            if (scope == "Workbook" || workbook.Worksheets[scope] == null)
                defined = workbook.Names.Add(name, range);
            else
                defined = workbook.Worksheets[scope].Names.Add(name, range);
            NameRange nameRange = new NameRange(name, refersTo.TrimStart('='), scope) { RefersToRange = range };
            if (historyManager.Enabled)
                historyManager.Push(new HistoryNameRangeCommand(range, this, nameRange, null));
            NamedRanges.Add(nameRange);
            foreach (SpreadsheetGrid grid in GridCollection.Values)
                grid.FormulaEngine.AddNamedRange(name.ToUpper(), nameRange.RefersTo.Replace("'", string.Empty), scope);
            this.OnInsertingNameRange();
        }

        /// <summary>
        /// Changes the name or the reference of a defined name, with undo.
        /// </summary>
        public void EditNamedRange(string name, string refersTo, IName oldName)
        {
            if (oldName == null)
                return;
            NameRange old = NamedRanges.FirstOrDefault(n => n.Name == oldName.Name);
            string scope = old != null ? old.Scope : "Workbook";
            IRange range = workbook.Worksheets[0].Range[refersTo.TrimStart('=')];
            NameRange nameRange = new NameRange(name, refersTo.TrimStart('='), scope) { RefersToRange = range };
            if (historyManager.Enabled)
                historyManager.Push(new HistoryNameRangeCommand(range, this, nameRange, old));
            foreach (SpreadsheetGrid grid in GridCollection.Values)
                grid.FormulaEngine.RemoveNamedRange(oldName.Name.ToUpper());
            workbook.Names.Remove(oldName.Name);
            workbook.Names.Add(name, range);
            if (old != null)
                NamedRanges[NamedRanges.IndexOf(old)] = nameRange;
            else
                NamedRanges.Add(nameRange);
            foreach (SpreadsheetGrid grid in GridCollection.Values)
                grid.FormulaEngine.AddNamedRange(name.ToUpper(), nameRange.RefersTo.Replace("'", string.Empty), scope);
            if (activeGrid != null)
                FormulaEngine.changeNamedRanges(oldName.Name.ToUpper(), name.ToUpper(), activeGrid);
        }

        /// <summary>
        /// Removes a defined name, with undo.
        /// </summary>
        public void DeleteNamedRange(string name)
        {
            NameRange old = NamedRanges.FirstOrDefault(n => string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase));
            if (old == null)
                return;
            IRange range = workbook.Worksheets[0].Range[old.RefersTo];
            if (historyManager.Enabled)
                historyManager.Push(new HistoryNameRangeCommand(range, this, null, old));
            NamedRanges.Remove(old);
            if (workbook.Names.Contains(old.Name))
                workbook.Names.Remove(old.Name);
            foreach (SpreadsheetGrid grid in GridCollection.Values)
                grid.FormulaEngine.RemoveNamedRange(old.Name.ToUpper());
            this.OnDeletingNameRange(old.RefersTo);
        }

        /// <summary>
        /// Removes a defined name of the workbook, with undo.
        /// </summary>
        public void DeleteNamedRange(IName name)
        {
            if (name != null)
                DeleteNamedRange(name.Name);
        }

        /// <summary>
        /// The entry of a name of the workbook, as the name box and the name manager list it.
        /// </summary>
        public NameRange GetNameRange(IName name)
        {
            return name == null ? null : new NameRange(name);
        }

        /// <summary>
        /// The defined name with the given name, or null.
        /// </summary>
        public NameRange GetNameRange(string name)
        {
            return NamedRanges.FirstOrDefault(n => string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Moves the references of the defined names after rows or columns of the grid were
        /// inserted or removed.
        /// </summary>
        internal void UpdateNameRanges(SpreadsheetGrid grid, GridRangeInfo range)
        {
            if (workbook == null)
                return;
            foreach (NameRange nameRange in NamedRanges)
            {
                IName name = workbook.Names[nameRange.Name];
                if (name != null && name.Value != null)
                    nameRange.RefersTo = name.Value;
            }
        }

        #endregion


        #region Messages and menus

        /// <summary>
        /// Shows a message to the user when alerts are on; true when the answer is OK or Yes (or
        /// nothing was shown).
        /// </summary>
        internal bool DisplayMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (!DisplayAlerts)
                return true;
            DialogResult result = MessageBox.Show(FindForm(), text, caption, buttons, icon);
            return result == DialogResult.OK || result == DialogResult.Yes;
        }

        /// <summary>
        /// Builds the context menu of the cells: clipboard, insert and delete, comments, format.
        /// </summary>
        internal ContextMenuStrip GetDefaultCellContextMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add(MenuItem("Cut", GridResourceWrapper.Cut, (s, e) => commands.Cut.Execute(null)));
            menu.Items.Add(MenuItem("Copy", GridResourceWrapper.Copy, (s, e) => commands.Copy.Execute(null)));
            menu.Items.Add(MenuItem("Paste", GridResourceWrapper.Paste, (s, e) => commands.Paste.Execute(null)));
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(MenuItem("InsertCells", GridResourceWrapper.InsertCells, (s, e) => commands.InsertCells.Execute(null)));
            menu.Items.Add(MenuItem("InsertCopiedCells", GridResourceWrapper.InsertCopiedCells, (s, e) => commands.InsertCutCopiedCells.Execute(null)));
            menu.Items.Add(MenuItem("InsertCutCells", GridResourceWrapper.InsertCutCells, (s, e) => commands.InsertCutCopiedCells.Execute(null)));
            menu.Items.Add(MenuItem("DeleteCells", GridResourceWrapper.DeleteCells, (s, e) => commands.DeleteCells.Execute(null)));
            menu.Items.Add(MenuItem("ClearContents", GridResourceWrapper.ClearAll, (s, e) => commands.ClearContents.Execute("ClearAll")));
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(MenuItem("InsertComment", GridResourceWrapper.NewComment, (s, e) => commands.NewComment.Execute(null)));
            menu.Items.Add(MenuItem("FormatCells", GridResourceWrapper.Context_FormatCells, (s, e) => commands.FormatCells.Execute(null)));
            menu.Items.Add(MenuItem("DefineName", GridResourceWrapper.NewName, (s, e) => commands.NewNameRange.Execute(null)));
            return menu;
        }

        private static ToolStripMenuItem MenuItem(string name, string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text) { Name = name };
            item.Click += click;
            return item;
        }

        #endregion

        #region Keys

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (historyManager != null && activeGrid != null && ((keyData & Keys.Control) == Keys.Control))
            {
                KeyEventArgs args = new KeyEventArgs(keyData);
                historyManager.OnkeyDown(args);
                if (args.Handled)
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                isDisposingInstance = true;
                if (workbook != null)
                    UnloadWorkbook();
                if (historyManager != null)
                    historyManager.Dispose();
                if (commands != null)
                    commands.Dispose();
                if (excelEngine != null)
                {
                    excelEngine.Dispose();
                    excelEngine = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
