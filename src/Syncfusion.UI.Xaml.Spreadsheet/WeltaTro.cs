using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Controls.Navigation;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.UI.Xaml.Spreadsheet.CellRenderer;
using Syncfusion.UI.Xaml.Spreadsheet.Converter;
using Syncfusion.UI.Xaml.Spreadsheet.GraphicCells;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// The spreadsheet control: shows a workbook with one <see cref="SpreadsheetGrid"/> per
    /// worksheet on sheet tabs, a formula bar above them, and runs the commands on it with undo
    /// and redo.
    /// </summary>
    public partial class WeltaTro : Control, IDisposable, INotifyPropertyChanged
    {
        #region Fields

        private ExcelEngine excelEngine;
        private IWorkbook workbook;
        private SpreadsheetGrid activeGrid;
        private Controls.Navigation.SfTabControl excelTabControl;
        private FormulaBar formulaBar;
        private bool formulaBarVisibility = true;
        private Commands.Commands commands;
        private HistoryManager historyManager;
        private SpreadsheetCopyPaste copyPaste;
        private GraphicCopyPasteController graphicCopyPaste;
        private FormulaRangeSelectionController formulaRangeSelectionController;
        private SearchManager searchManager;
        private bool showBusyIndicator;
        private IStyle formatStyle;

        /// <summary>
        /// Whether the spreadsheet is being torn down; formula parsing still queued stops then.
        /// </summary>
        internal bool isDisposingInstance;

        #endregion

        #region Constructor

        public WeltaTro()
        {
            this.DefaultStyleKey = typeof(WeltaTro);
            DefaultRowCount = 101;
            DefaultColumnCount = 27;
            AllowZooming = true;
            AllowCellContextMenu = true;
            AllowExtendRowColumnCount = true;
            AllowFormulaRangeSelection = true;
            DisplayAlerts = true;

            GridCollection = new Dictionary<string, SpreadsheetGrid>();
            NamedRanges = new List<NameRange>();
            ParsedFormulas = new Dictionary<string, string>();
            CalculatedValue = new Dictionary<string, string>();
            DirtyCells = new List<string>();
            EditedCells = new List<string>();
            SheetCollection = new Dictionary<string, string>();

            excelEngine = new ExcelEngine();
            historyManager = new HistoryManager(this);
            commands = new Commands.Commands(this);
            copyPaste = new SpreadsheetCopyPaste();
            graphicCopyPaste = new GraphicCopyPasteController(this);
            formulaRangeSelectionController = new FormulaRangeSelectionController();
            searchManager = new SearchManager(this);
            excelTabControl = new Controls.Navigation.SfTabControl();
            RowGroupPanel = new OutlinesPanel { WeltaTro = this, Orientation = OutlinesPanel.GroupingOrientaion.Vertical };
            ColumnGroupPanel = new OutlinesPanel { WeltaTro = this, Orientation = OutlinesPanel.GroupingOrientaion.Horizontal };
            excelTabControl.SelectionChanged += OnTabSelectionChanged;
        }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        public event WorkbookCreatingEventHandler WorkbookCreating;

        public event WorkbookLoadedEventHandler WorkbookLoaded;

        public event WorkbookUnloadedEventHandler WorkbookUnloaded;

        public event WorksheetAddingEventHandler WorksheetAdding;

        public event WorksheetAddedEventHandler WorksheetAdded;

        public event WorksheetRemovingEventHandler WorksheetRemoving;

        public event WorksheetRemovedEventHandler WorksheetRemoved;

        public event ZoomFactorChangingEventHandler ZoomFactorChanging;

        public event ZoomFactorChangedEventHandler ZoomFactorChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises <see cref="ZoomFactorChanging"/>; false when a handler cancelled the zoom. A
        /// handler may change the percentage.
        /// </summary>
        internal bool OnZoomFactorChanging(SpreadsheetGrid grid, ref int zoomFactor, ZoomTrigger trigger)
        {
            if (ZoomFactorChanging == null)
                return true;
            var args = new ZoomFactorChangingEventArgs(grid.SheetName, zoomFactor, trigger);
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
        public IWorkbook Workbook
        {
            get { return workbook; }
        }

        /// <summary>
        /// Gets the worksheet of the active sheet tab.
        /// </summary>
        public IWorksheet ActiveSheet
        {
            get { return activeGrid != null ? activeGrid.Worksheet : (workbook != null ? workbook.ActiveSheet : null); }
        }

        /// <summary>
        /// Gets the grid of the active sheet tab.
        /// </summary>
        public SpreadsheetGrid ActiveGrid
        {
            get { return activeGrid; }
        }

        /// <summary>
        /// Gets the grids by sheet name.
        /// </summary>
        public Dictionary<string, SpreadsheetGrid> GridCollection { get; private set; }

        /// <summary>
        /// Gets the sheet tabs.
        /// </summary>
        public Controls.Navigation.SfTabControl ExcelTabControl
        {
            get { return excelTabControl; }
        }

        /// <summary>
        /// Gets or sets the selected sheet tab; setting it activates its sheet.
        /// </summary>
        public SfTabItem SelectedTabItem
        {
            get { return excelTabControl.SelectedItem as SfTabItem; }
            set
            {
                if (value != null && value != excelTabControl.SelectedItem)
                    excelTabControl.SelectedItem = value;
                OnActiveTabChanged();
            }
        }

        public FormulaBar FormulaBar
        {
            get { return formulaBar; }
        }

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
                if (formulaBar != null)
                    formulaBar.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                OnPropertyChanged("FormulaBarVisibility");
            }
        }

        public Commands.Commands Commands
        {
            get { return commands; }
        }

        public HistoryManager HistoryManager
        {
            get { return historyManager; }
        }

        public SpreadsheetCopyPaste CopyPaste
        {
            get { return copyPaste; }
        }

        public GraphicCopyPasteController GraphicCopyPaste
        {
            get { return graphicCopyPaste; }
        }

        public FormulaRangeSelectionController FormulaRangeSelectionController
        {
            get { return formulaRangeSelectionController; }
        }

        public SearchManager SearchManager
        {
            get { return searchManager; }
        }

        /// <summary>
        /// Gets the outline buttons of the row groups of the active sheet.
        /// </summary>
        public OutlinesPanel RowGroupPanel { get; private set; }

        /// <summary>
        /// Gets the outline buttons of the column groups of the active sheet.
        /// </summary>
        public OutlinesPanel ColumnGroupPanel { get; private set; }

        /// <summary>
        /// Gets or sets the listener (the ribbon) told about changes of the state of the spreadsheet.
        /// </summary>
        public SpreadsheetListener SpreadsheetListener { get; set; }

        /// <summary>
        /// Gets or sets the renderer of the chart cells (set by the chart helper library).
        /// </summary>
        internal IGraphicCellRenderer GraphicChartCellRenderer { get; set; }

        /// <summary>
        /// Gets or sets the renderer of the sparkline cells (set by the chart helper library).
        /// </summary>
        internal ISpreadsheetCellRenderer SparklineCellRenderer { get; set; }

        /// <summary>
        /// Gets the names defined in the workbook.
        /// </summary>
        public List<NameRange> NamedRanges { get; private set; }

        /// <summary>
        /// Gets the parsed formulas, by sheet token and cell address.
        /// </summary>
        internal Dictionary<string, string> ParsedFormulas { get; private set; }

        /// <summary>
        /// Gets the values computed in the current recalculation pass.
        /// </summary>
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
        /// Gets or sets the formula cells written into the workbook on saving, so that a workbook
        /// saved here is parsed again from that list.
        /// </summary>
        internal XElement FormulaCellsList { get; set; }

        /// <summary>
        /// Gets the sheet names by sheet id, read from the workbook package.
        /// </summary>
        internal Dictionary<string, string> SheetCollection { get; private set; }

        /// <summary>
        /// Whether recalculation is switched off (while a workbook is loaded).
        /// </summary>
        internal bool SuspendCalculation { get; set; }

        /// <summary>
        /// Gets or sets the style handed with the row and column headers to the QueryRange
        /// handlers.
        /// </summary>
        public IStyle HeaderStyle { get; set; }

        /// <summary>
        /// Gets the style the cells of tables and conditional formats are drawn with: a style of
        /// the workbook that belongs to no cell, written again for each cell shown.
        /// </summary>
        internal IStyle FormatStyle
        {
            get
            {
                if (formatStyle == null && workbook != null)
                    formatStyle = new StyleImpl(workbook as WorkbookImpl, string.Empty, new ExtendedFormatImpl(workbook as WorkbookImpl), false);
                return formatStyle;
            }
        }

        /// <summary>
        /// Whether the formulas of the workbook are still being parsed.
        /// </summary>
        internal bool IsFormulaParsingInProgress { get; set; }

        internal int TotalFormulasCount { get; set; }

        internal int ParsedFormulaCount { get; set; }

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

        /// <summary>
        /// Gets or sets whether the sheets zoom with the pointer wheel and pinch.
        /// </summary>
        public bool AllowZooming { get; set; }

        /// <summary>
        /// Gets or sets whether the cells show a context menu.
        /// </summary>
        public bool AllowCellContextMenu { get; set; }

        /// <summary>
        /// Gets or sets whether rows and columns are added when scrolling past the last one.
        /// </summary>
        public bool AllowExtendRowColumnCount { get; set; }

        /// <summary>
        /// Gets or sets whether references are picked with the pointer while a formula is typed.
        /// </summary>
        public bool AllowFormulaRangeSelection { get; set; }

        /// <summary>
        /// Gets or sets whether the busy indicator is shown while a workbook loads.
        /// </summary>
        public bool ShowBusyIndicator
        {
            get
            {
                return showBusyIndicator;
            }
            set
            {
                showBusyIndicator = value;
                OnPropertyChanged("ShowBusyIndicator");
            }
        }

        /// <summary>
        /// Gets the cell of the current cell of the active sheet.
        /// </summary>
        public IRange CurrentCellRange
        {
            get
            {
                if (activeGrid == null || activeGrid.Worksheet == null || activeGrid.CurrentCell == null || !activeGrid.CurrentCell.HasCurrentCell)
                    return null;
                return activeGrid.Worksheet[activeGrid.CurrentCell.RowIndex, activeGrid.CurrentCell.ColumnIndex];
            }
        }

        /// <summary>
        /// Gets the style of the current cell.
        /// </summary>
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

        #endregion

        #region Template

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            var tabHost = GetTemplateChild("PART_TabControl") as ContentControl;
            if (tabHost != null)
                tabHost.Content = excelTabControl;
            formulaBar = GetTemplateChild("PART_FormulaBar") as FormulaBar;
            if (formulaBar != null)
            {
                formulaBar.DataContext = this;
                formulaBar.Visibility = formulaBarVisibility ? Visibility.Visible : Visibility.Collapsed;
            }
            var rowPanelHost = GetTemplateChild("PART_RowGroupPanel") as ContentControl;
            if (rowPanelHost != null)
                rowPanelHost.Content = RowGroupPanel;
            var columnPanelHost = GetTemplateChild("PART_ColumnGroupPanel") as ContentControl;
            if (columnPanelHost != null)
                columnPanelHost.Content = ColumnGroupPanel;
            // A spreadsheet with no workbook shows a new one.
            if (workbook == null)
                Create(1);
        }

        #endregion

        #region Workbook

        /// <summary>
        /// Creates a new workbook with the given number of sheets.
        /// </summary>
        public void Create(int numberOfSheets)
        {
            var args = new WorkbookCreatingEventArgs();
            if (WorkbookCreating != null)
                WorkbookCreating(this, args);
            if (args.Cancel)
                return;
            IWorkbook newWorkbook = excelEngine.Excel.Workbooks.Create(Math.Max(1, numberOfSheets));
            FilePath = null;
            FileName = null;
            LoadWorkbook(newWorkbook, null);
        }

        /// <summary>
        /// Opens the workbook of the stream.
        /// </summary>
        public void Open(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            copy.Position = 0;
            IWorkbook opened = excelEngine.Excel.Workbooks.Open(copy);
            copy.Position = 0;
            LoadWorkbook(opened, copy);
        }

        /// <summary>
        /// Opens the workbook file of the app's storage.
        /// </summary>
        public async Task Open(StorageFile file)
        {
            if (file == null)
                throw new ArgumentNullException("file");
            ShowBusyIndicator = true;
            try
            {
                using (Stream stream = await file.OpenStreamForReadAsync())
                {
                    Open(stream);
                }
            }
            finally
            {
                ShowBusyIndicator = false;
            }
        }

        /// <summary>
        /// Shows the workbook: one grid per sheet on the tabs, the names and formulas read, the
        /// active sheet selected.
        /// </summary>
        private void LoadWorkbook(IWorkbook newWorkbook, Stream stream)
        {
            UnloadWorkbook();
            workbook = newWorkbook;
            formatStyle = null;
            copyPaste.ActiveGrid = null;
            SuspendCalculation = true;
            try
            {
                // The family comes from the formula engine, so the grids register in the family the
                // engine computes them in (a sheet added later takes the same one).
                int familyId = FormulaEngine.CreateSheetFamilyID();
                SpreadsheetImportExtension.SheetFamilyId = familyId + 1;
                SpreadsheetGrid[] grids = this.ImportExcelToGrid(workbook, familyId);
                for (int i = 0; i < grids.Length; i++)
                {
                    SpreadsheetGrid grid = grids[i];
                    if (grid == null)
                        continue;
                    string name = workbook.TabSheets[i].Name;
                    if (grid.Worksheet != null)
                        EnsureDefaultSize(grid);
                    grid.SheetName = name;
                    GridCollection[name] = grid;
                    AddTab(name, grid, workbook.TabSheets[i].Visibility != WorksheetVisibility.Visible);
                }
                ImportNamedRanges();
            }
            finally
            {
                SuspendCalculation = false;
            }

            IWorksheet active = workbook.ActiveSheet ?? (workbook.Worksheets.Count > 0 ? workbook.Worksheets[0] : null);
            if (active != null && GridCollection.ContainsKey(active.Name))
                SelectedTabItem = HistoryManagerHelper.GetTab(active.Name, this);
            if (stream != null)
                FormulaHelper.OpenWorkbookInZipArchive(stream, this);
            historyManager.Reset();
            if (WorkbookLoaded != null)
                WorkbookLoaded(this, new WorkbookLoadedEventArgs(workbook, GridCollection.Values.ToList()));
            if (SpreadsheetListener != null && SpreadsheetListener.OnWorkbookChanged != null)
                SpreadsheetListener.OnWorkbookChanged();
            OnPropertyChanged("Workbook");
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
        }

        private void AddTab(string name, SpreadsheetGrid grid, bool hidden)
        {
            var item = new SfTabItem { Header = name, Content = grid };
            if (hidden)
                item.Visibility = Visibility.Collapsed;
            excelTabControl.Items.Add(item);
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
                NamedRanges.Add(GetNameRange(name));
            }
            SpreadsheetGrid first = GridCollection.Values.FirstOrDefault(grid => grid.FormulaEngine != null);
            if (first != null)
                first.FormulaEngine.ImportNamedRange(workbook);
        }

        /// <summary>
        /// Closes the workbook shown and drops its grids.
        /// </summary>
        private void UnloadWorkbook()
        {
            if (workbook == null)
                return;
            IWorkbook old = workbook;
            List<SpreadsheetGrid> grids = GridCollection.Values.ToList();
            if (activeGrid != null && activeGrid.CurrentCell.IsEditing)
                activeGrid.CurrentCell.EndEdit(false);
            if (activeGrid != null)
                this.OnDisposingOldInstance(activeGrid);
            excelTabControl.Items.Clear();
            foreach (SpreadsheetGrid grid in grids)
                grid.Dispose();
            GridCollection.Clear();
            NamedRanges.Clear();
            activeGrid = null;
            workbook = null;
            if (WorkbookUnloaded != null)
                WorkbookUnloaded(this, new WorkbookUnloadedEventArgs(old, grids));
            old.Close();
        }

        /// <summary>
        /// Saves the workbook to its file; asks for a file when it has none.
        /// </summary>
        public async Task Save()
        {
            if (workbook == null)
                return;
            StorageFile file = null;
            if (!string.IsNullOrEmpty(FilePath))
            {
                try
                {
                    file = await StorageFile.GetFileFromPathAsync(FilePath);
                }
                catch (Exception)
                {
                    file = null;
                }
            }
            if (file == null)
            {
                await SaveAs();
                return;
            }
            await SaveAs(file);
        }

        /// <summary>
        /// Asks for a file and saves the workbook to it.
        /// </summary>
        public async Task SaveAs()
        {
            if (workbook == null)
                return;
            var picker = new FileSavePicker { SuggestedStartLocation = PickerLocationId.DocumentsLibrary };
            picker.FileTypeChoices.Add("Excel Workbook", new List<string> { ".xlsx" });
            picker.SuggestedFileName = string.IsNullOrEmpty(FileName) ? "Book1" : FileName;
            StorageFile file = await picker.PickSaveFileAsync();
            if (file == null)
                return;
            await SaveAs(file);
            FilePath = file.Path;
            FileName = file.Name.Replace(file.FileType, string.Empty);
        }

        /// <summary>
        /// Saves the workbook into the file; the formula cells are written with it, so the
        /// workbook is parsed again from them when it is opened here.
        /// </summary>
        private async Task SaveAs(StorageFile file)
        {
            EndCurrentEdit();
            FormulaCellsList = new XElement("FormulaCells");
            this.SaveFormulaCellsInXML();
            this.CreateXMLFile(FormulaCellsList);
            await workbook.SaveAsAsync(file);
            (workbook as WorkbookImpl).IsCellModified = false;
        }

        private void EndCurrentEdit()
        {
            if (activeGrid != null && activeGrid.CurrentCell.IsEditing)
                activeGrid.CurrentCell.ValidateAndEndEdit();
        }

        /// <summary>
        /// Shows a message to the user when alerts are on; true when the answer is OK or Yes (or
        /// nothing was shown).
        /// </summary>
        internal async Task<bool> DisplayMessageBox(string message, MessageBoxType type)
        {
            if (!DisplayAlerts)
                return true;
            var result = await GridExcelHelper.ShowMessageBox(message, type);
            return result.Item1;
        }

        #endregion

        #region Active sheet

        private void OnTabSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnActiveTabChanged();
        }

        private void OnActiveTabChanged()
        {
            var item = excelTabControl.SelectedItem as SfTabItem;
            if (item == null)
                return;
            var grid = item.Content as SpreadsheetGrid;
            if (grid == null || grid == activeGrid)
                return;
            if (activeGrid != null && activeGrid.CurrentCell.IsEditing && !FormulaRangeSelectionController.IsFormulaEditing)
                activeGrid.CurrentCell.ValidateAndEndEdit();
            commands.OnSheetNavigating();
            activeGrid = grid;
            copyPaste.ActiveGrid = grid;
            formulaRangeSelectionController.ActiveGrid = grid;
            RowGroupPanel.ActiveGrid = grid;
            ColumnGroupPanel.ActiveGrid = grid;
            if (grid.Worksheet != null)
            {
                grid.Worksheet.Activate();
                SetGroupingSettings(false);
                RefreshOutlines(true, true);
            }
            grid.InvalidateCells(true);
            if (formulaBar != null)
                formulaBar.OnActiveGridChanged();
            RefreshCurrentCell();
            Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandExtensions.FocusActiveGrid(this);
            OnPropertyChanged("ActiveSheet");
        }

        /// <summary>
        /// Activates the named sheet; false when the workbook has no such sheet.
        /// </summary>
        internal bool SetActiveSheet(string sheetName)
        {
            SpreadsheetGrid grid;
            if (sheetName == null || !GridCollection.TryGetValue(sheetName, out grid))
                return false;
            if (grid != activeGrid)
                SelectedTabItem = HistoryManagerHelper.GetTab(sheetName, this);
            return grid == activeGrid;
        }

        /// <summary>
        /// Selects the cells a reference names: an address of the active sheet ("B2",
        /// "A1:C4"), an address of another sheet ("Sheet2!B2") or a defined name. False when the
        /// reference names nothing.
        /// </summary>
        internal bool OnRequestCellReferenceNavigate(string reference)
        {
            if (string.IsNullOrEmpty(reference) || workbook == null || activeGrid == null)
                return false;
            string address = reference.Trim().TrimStart('=');
            NameRange name = GetNameRange(address);
            if (name != null)
                address = name.RefersTo.TrimStart('=');

            string sheetName = activeGrid.SheetName;
            int separator = address.LastIndexOf('!');
            if (separator >= 0)
            {
                sheetName = address.Substring(0, separator).Trim('\'');
                address = address.Substring(separator + 1);
            }

            GridRangeInfo range;
            try
            {
                range = GridExcelHelper.ConvertExcelRangeToGridRange(address.Replace("$", string.Empty));
            }
            catch (Exception)
            {
                return false;
            }
            if (range == null || range.IsEmpty || !SetActiveSheet(sheetName))
                return false;

            activeGrid.SelectionController.ClearSelection();
            activeGrid.SelectionController.AddSelection(range);
            activeGrid.CurrentCell.MoveCurrentCell(range.Top, range.Left);
            activeGrid.ScrollInView(new RowColumnIndex(range.Top, range.Left));
            RefreshCurrentCell();
            return true;
        }

        /// <summary>
        /// Reads the current cell again and shows it in the formula bar.
        /// </summary>
        internal void RefreshCurrentCell()
        {
            if (activeGrid == null)
                return;
            activeGrid.CurrentCell.Refresh();
            OnPropertyChanged("CurrentCellValue");
            OnPropertyChanged("CurrentCellStyle");
            OnPropertyChanged("CurrentCellRange");
        }

        #endregion

        #region Sheets

        /// <summary>
        /// Adds a worksheet and shows it.
        /// </summary>
        internal IWorksheet AddSheet()
        {
            int number = workbook.Worksheets.Count + 1;
            string name = "Sheet" + number;
            while (workbook.Worksheets[name] != null)
                name = "Sheet" + (++number);
            var adding = new WorksheetAddingEventArgs { SheetName = name };
            if (WorksheetAdding != null)
                WorksheetAdding(this, adding);
            if (adding.Cancel)
                return null;
            IWorksheet sheet = workbook.Worksheets.Create(adding.SheetName);
            var grid = new SpreadsheetGrid();
            grid.ZoomFactor = sheet.Zoom / 100d;
            grid.Worksheet = sheet;
            grid.SheetName = sheet.Name;
            grid.Spreadsheet = this;
            grid.GraphicModel.CopyPaste = GraphicCopyPaste;
            grid.RegisterIntoFormulaEngine(sheet.Name, SpreadsheetImportExtension.SheetFamilyId - 1);
            grid.ImportWorksheetToGrid(sheet);
            EnsureDefaultSize(grid);
            GridCollection[sheet.Name] = grid;
            AddTab(sheet.Name, grid, false);
            SelectedTabItem = HistoryManagerHelper.GetTab(sheet.Name, this);
            if (WorksheetAdded != null)
                WorksheetAdded(this, new WorksheetAddedEventArgs { SheetName = sheet.Name });
            return sheet;
        }

        /// <summary>
        /// Removes the worksheet and its tab.
        /// </summary>
        public void RemoveSheet(string sheetName)
        {
            if (workbook == null || workbook.Worksheets.Count <= 1)
                return;
            var removing = new WorksheetRemovingEventArgs { SheetName = sheetName };
            if (WorksheetRemoving != null)
                WorksheetRemoving(this, removing);
            if (removing.Cancel)
                return;
            SpreadsheetGrid grid;
            if (!GridCollection.TryGetValue(sheetName, out grid))
                return;
            this.OnSheetDeleting(grid.GetSheetToken(false));
            SfTabItem item = HistoryManagerHelper.GetTab(sheetName, this);
            int index = item != null ? excelTabControl.Items.IndexOf(item) : -1;
            GridCollection.Remove(sheetName);
            if (item != null)
                excelTabControl.Items.Remove(item);
            workbook.Worksheets.Remove(sheetName);
            if (grid == activeGrid)
                activeGrid = null;
            grid.Dispose();
            historyManager.Reset();
            if (excelTabControl.Items.Count > 0)
                SelectedTabItem = excelTabControl.Items[Math.Max(0, Math.Min(index, excelTabControl.Items.Count - 1))] as SfTabItem;
            if (WorksheetRemoved != null)
                WorksheetRemoved(this, new WorksheetRemovedEventArgs { SheetName = sheetName });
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
            SfTabItem item = HistoryManagerHelper.GetTab(sheetName, this);
            if (item != null)
            {
                item.Visibility = Visibility.Collapsed;
                SfTabItem next = excelTabControl.Items.OfType<SfTabItem>().FirstOrDefault(tab => tab.Visibility == Visibility.Visible);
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
            SfTabItem item = HistoryManagerHelper.GetTab(sheetName, this);
            if (item != null)
            {
                item.Visibility = Visibility.Visible;
                SelectedTabItem = item;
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

        /// <summary>
        /// Protects the windows or the structure of the workbook.
        /// </summary>
        public void Protect(bool isProtectWindow, bool isProtectContent, string password)
        {
            workbook.Protect(isProtectWindow, isProtectContent, password);
            commands.OnProtecWorkbook();
        }

        /// <summary>
        /// Removes the protection of the worksheet; false when the password does not match.
        /// </summary>
        public bool UnProtectSheet(IWorksheet worksheet, string password)
        {
            try
            {
                worksheet.Unprotect(password);
            }
            catch (Exception)
            {
                return false;
            }
            if (worksheet.IsPasswordProtected)
                return false;
            SpreadsheetGrid grid;
            if (GridCollection.TryGetValue(worksheet.Name, out grid))
                grid.CurrentCell.OnUnProtectSheet(worksheet);
            commands.OnUnProtectSheet(worksheet);
            return true;
        }

        /// <summary>
        /// Removes the protection of the workbook; throws when the password does not match.
        /// </summary>
        public void Unprotect(string password)
        {
            workbook.Unprotect(password);
            commands.OnUnProtectWorkbook();
        }

        #endregion

        #region Sizes

        /// <summary>
        /// Sets the height (in pixels) of the rows of the range, with undo.
        /// </summary>
        public void ChangeRowHeight(GridRangeInfo range, double height)
        {
            GridRangeInfo expanded = GridExcelHelper.GetExpandRange(range, activeGrid);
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
        /// Sets the width (in pixels) of the columns of the range, with undo.
        /// </summary>
        public void ChangeColumnWidth(GridRangeInfo range, double width)
        {
            GridRangeInfo expanded = GridExcelHelper.GetExpandRange(range, activeGrid);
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
                historyManager.Push(new HistoryDefaultWidthCommand(worksheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(GridExcelHelper.GetExpandRange(range, activeGrid), activeGrid)], this));
            worksheet.StandardWidth = width;
            SpreadsheetGrid grid;
            if (GridCollection.TryGetValue(worksheet.Name, out grid))
            {
                grid.ResetHeightAndWidth(worksheet);
                grid.InvalidateCells(true);
            }
        }

        #endregion

        #region Outlines

        /// <summary>
        /// Groups the rows or columns of the range, with undo.
        /// </summary>
        public void Group(IWorksheet worksheet, GridRangeInfo range, ExcelGroupBy groupBy)
        {
            IRange excelRange = worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(range, activeGrid)];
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
            IRange excelRange = worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(range, activeGrid)];
            if (historyManager.Enabled)
                historyManager.Push(new HistoryOutlinesCommand(excelRange, this));
            excelRange.Ungroup(groupBy);
            RefreshOutlines(groupBy == ExcelGroupBy.ByRows, groupBy == ExcelGroupBy.ByColumns);
        }

        /// <summary>
        /// Builds again the outline buttons of the rows and/or the columns of the active sheet.
        /// </summary>
        internal void RefreshOutlines(bool isRowGroup, bool isColumnGroup)
        {
            if (activeGrid == null)
                return;
            if (isRowGroup)
                RowGroupPanel.InitializeGroupingElements(ExcelGroupBy.ByRows);
            if (isColumnGroup)
                ColumnGroupPanel.InitializeGroupingElements(ExcelGroupBy.ByColumns);
            activeGrid.InvalidateCells(true);
            RefreshRowGroupPanel();
            RefreshColumnGroupPanel();
        }

        /// <summary>
        /// Applies the summary placement of the outlines of the active sheet.
        /// </summary>
        internal void SetGroupingSettings(bool refresh)
        {
            if (activeGrid == null || ActiveSheet == null)
                return;
            RowGroupPanel.IsSummaryRowBelow = ActiveSheet.PageSetup.IsSummaryRowBelow;
            ColumnGroupPanel.IsSummaryColumnRight = ActiveSheet.PageSetup.IsSummaryColumnRight;
            if (refresh)
                RefreshOutlines(true, true);
        }

        /// <summary>
        /// Lays out the outline buttons of the rows again.
        /// </summary>
        internal void RefreshRowGroupPanel()
        {
            RowGroupPanel.InvalidateMeasure();
            RowGroupPanel.InvalidateArrange();
        }

        /// <summary>
        /// Lays out the outline buttons of the columns again.
        /// </summary>
        internal void RefreshColumnGroupPanel()
        {
            ColumnGroupPanel.InvalidateMeasure();
            ColumnGroupPanel.InvalidateArrange();
        }

        #endregion

        #region Named ranges

        /// <summary>
        /// Defines a name for a reference (scope: "Workbook" or a sheet name), with undo.
        /// </summary>
        public void AddNamedRange(string name, string refersTo, string scope)
        {
            IRange range = workbook.Worksheets[0].Range[refersTo.TrimStart('=')];
            IName defined;
            if (scope == "Workbook" || workbook.Worksheets[scope] == null)
                defined = workbook.Names.Add(name, range);
            else
                defined = workbook.Worksheets[scope].Names.Add(name, range);
            NameRange nameRange = GetNameRange(defined);
            if (historyManager.Enabled)
                historyManager.Push(new HistoryNameRangeCommand(range, this, nameRange, null));
            NamedRanges.Add(nameRange);
            foreach (SpreadsheetGrid grid in GridCollection.Values)
                grid.FormulaEngine.AddNamedRange(name.ToUpper(), refersTo.TrimStart('=').Replace("'", string.Empty), scope);
        }

        /// <summary>
        /// Changes the name or the reference of a defined name, with undo.
        /// </summary>
        public void EditNamedRange(string name, string refersTo, IName oldName)
        {
            if (oldName == null)
                return;
            NameRange old = GetNameRange(oldName.Name);
            string scope = old != null ? old.Scope : "Workbook";
            IRange range = workbook.Worksheets[0].Range[refersTo.TrimStart('=')];
            foreach (SpreadsheetGrid grid in GridCollection.Values)
                grid.FormulaEngine.RemoveNamedRange(oldName.Name.ToUpper());
            workbook.Names.Remove(oldName.Name);
            NameRange nameRange = GetNameRange(workbook.Names.Add(name, range));
            nameRange.Scope = scope;
            if (historyManager.Enabled)
                historyManager.Push(new HistoryNameRangeCommand(range, this, nameRange, old));
            if (old != null)
                NamedRanges[NamedRanges.IndexOf(old)] = nameRange;
            else
                NamedRanges.Add(nameRange);
            foreach (SpreadsheetGrid grid in GridCollection.Values)
                grid.FormulaEngine.AddNamedRange(name.ToUpper(), refersTo.TrimStart('=').Replace("'", string.Empty), scope);
        }

        /// <summary>
        /// Removes a defined name, with undo.
        /// </summary>
        public void DeleteNamedRange(string name)
        {
            NameRange old = GetNameRange(name);
            if (old == null)
                return;
            IRange range = old.RefersToRange ?? workbook.Worksheets[0].Range[old.RefersTo.TrimStart('=')];
            if (historyManager.Enabled)
                historyManager.Push(new HistoryNameRangeCommand(range, this, null, old));
            NamedRanges.Remove(old);
            if (old.Scope != "Workbook" && workbook.Worksheets[old.Scope] != null)
                workbook.Worksheets[old.Scope].Names.Remove(old.Name);
            else if (workbook.Names.Contains(old.Name))
                workbook.Names.Remove(old.Name);
            foreach (SpreadsheetGrid grid in GridCollection.Values)
                grid.FormulaEngine.RemoveNamedRange(old.Name.ToUpper());
            this.OnDeletingNameRange(old.RefersTo);
        }

        /// <summary>
        /// The name of the name box and the name manager for a name of the workbook.
        /// </summary>
        internal NameRange GetNameRange(IName name)
        {
            return new NameRange(name.Name, name.Value, name.Scope) { Visible = name.Visible, RefersToRange = name.RefersToRange };
        }

        /// <summary>
        /// Takes the references of the defined names again from the workbook, after rows or
        /// columns of the grid were inserted or removed.
        /// </summary>
        internal void UpdateNameRanges(SpreadsheetGrid grid, GridRangeInfo range)
        {
            if (workbook == null)
                return;
            foreach (NameRange nameRange in NamedRanges)
            {
                IName name = nameRange.Scope == "Workbook" || workbook.Worksheets[nameRange.Scope] == null
                    ? workbook.Names[nameRange.Name]
                    : workbook.Worksheets[nameRange.Scope].Names[nameRange.Name];
                if (name == null)
                    continue;
                nameRange.RefersTo = name.Value;
                nameRange.RefersToRange = name.RefersToRange;
            }
        }

        /// <summary>
        /// The defined name with the given name, or null.
        /// </summary>
        public NameRange GetNameRange(string name)
        {
            return NamedRanges.FirstOrDefault(n => string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        #endregion

        #region Keys

        /// <summary>
        /// Ctrl+Z and Ctrl+Y, which the grid leaves to the spreadsheet, undo and redo the last change.
        /// </summary>
        protected override void OnKeyDown(KeyRoutedEventArgs e)
        {
            if (historyManager != null && activeGrid != null)
                historyManager.OnkeyDown(e);
            base.OnKeyDown(e);
        }

        #endregion

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            isDisposingInstance = true;
            if (workbook != null)
                UnloadWorkbook();
            if (historyManager != null)
            {
                historyManager.Dispose();
                historyManager = null;
            }
            if (commands != null)
            {
                commands.Dispose();
                commands = null;
            }
            if (excelEngine != null)
            {
                excelEngine.Dispose();
                excelEngine = null;
            }
        }

        #endregion
    }
}
