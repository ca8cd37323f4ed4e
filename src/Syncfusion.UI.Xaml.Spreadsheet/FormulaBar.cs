/*
 * Keeps a name box and a formula text box in step with the active grid of a WeltaTro spreadsheet,
 * which is taken from DataContext when the template is applied. The spreadsheet calls the internal
 * On* methods on cell activation, editing, end of edit, selection, pointer release, shape
 * selection and active grid changes; these methods return early once the spreadsheet reference is
 * null. While a cell is editing, the formula text box is bound two-way to the cell editor's Text;
 * otherwise it is bound one-way to CurrentCellValue. Enter in the name box can go to a typed
 * address, range list or sheet reference, select or rename a shape, jump to a named range, or
 * create a workbook-scoped named range for the selection. Dispose unwires every handler that
 * WireEvents attached and then clears all references.
 */
using System;
using Syncfusion.UI.Xaml.Spreadsheet.CellRenderer;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Data;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using System.Collections.ObjectModel;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Controls.Input;
using Syncfusion.UI.Xaml.Grid.Utility;
using Syncfusion.UI.Xaml.CellGrid.Utility;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.UI.Xaml.Spreadsheet.GraphicCells;
using Windows.System;
using Windows.UI.Xaml.Shapes;
using Windows.Foundation;
using System.Threading.Tasks;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Represents a control that provides a NameBox and a text box for viewing and editing contents in the current spreadsheet cell.
    /// </summary>
    public partial class FormulaBar : Control, IDisposable
    {
        /// <summary>
        /// Holds reference to WeltaTro.
        /// </summary>
        private WeltaTro spreadsheet;

        /// <summary>
        /// Determines whether current editing is performed from FormulaBar or not.
        /// </summary>
        private bool isInFormulabarEditing = false;

        /// <summary>
        /// Represents TextEditor.
        /// </summary>
        private SfTextBoxExt TextEditor;

        /// <summary>
        /// Represents NameBox for viewing the name of current cell Address.
        /// </summary>
        internal TorvoDex NameBox;

        /// <summary>
        /// Represents Formula text box for viewing and editing contents in a spreadsheet cell.
        /// </summary>
        internal TextBox FormulaTextBox;

        /// <summary>
        /// Represents End edit button for ending the current cell editing.
        /// </summary>
        internal Button EndEditButton;

        /// <summary>
        /// Represents cancel edit button for cancel the current cell editing.
        /// </summary>
        internal Button CancelEditButton;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormulaBar"/> class.
        /// </summary>
        public FormulaBar()
        {
            // Ties the control to the FormulaBar default style, whose template must supply the
            // NameBox, FormulaTextBox, EndEditButton and CancelEditButton parts looked up in
            // OnApplyTemplate.
            this.DefaultStyleKey = typeof(FormulaBar);
        }

        /// <summary>
        /// Template is applied to the instance of the <see cref="FormulaBar"/> class.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // DataContext must already be the WeltaTro when the template is applied;
            // otherwise the template parts are still looked up but no events are wired, so the bar
            // stays inert until the template is applied again.
            this.spreadsheet = this.DataContext as WeltaTro;
            // Parts are fetched by name with as casts, so a part that is missing or has another
            // type leaves its field null; WireEvents skips null parts when attaching handlers.
            this.NameBox = this.GetTemplateChild("NameBox") as TorvoDex;
            this.FormulaTextBox = this.GetTemplateChild("FormulaTextBox") as TextBox;
            this.EndEditButton = this.GetTemplateChild("EndEditButton") as Button;
            this.CancelEditButton = this.GetTemplateChild("CancelEditButton") as Button;

            if (this.spreadsheet == null)
            {
                return;
            }

            // Builds the drop-down list from the spreadsheet's named ranges, keeping only those
            // FilterNamedRanges accepts; UpdateNameboxItemsource repeats the same filtering each
            // time the name box is refreshed.
            ObservableCollection<NameRange> collection = new ObservableCollection<NameRange>();

            for (int i = 0; i < this.spreadsheet.NamedRanges.Count; i++)
            {
                if (FilterNamedRanges(this.spreadsheet.NamedRanges[i]))
                {
                    collection.Add(this.spreadsheet.NamedRanges[i]);
                }
            }

            this.NameBox.ItemsSource = collection;

            this.WireEvents();
        }

        /// <summary>
        /// Filter the scoped and worksheet level name range.
        /// </summary>
        private bool FilterNamedRanges(object item)
        {
            // A name is listed only when it is visible and resolves to a range, and its Scope is
            // either the active sheet's name or "WORKBOOK" in any casing; for example, a name
            // scoped to "Sheet2" is left out while "Sheet1" is active.
            var namedRange = item as NameRange;

            if (!namedRange.Visible || namedRange.RefersToRange == null)
            {
                return false;
            }
            else if (namedRange.Scope == this.spreadsheet.ActiveSheet.Name)
            {
                return true;
            }
            else if (namedRange.Scope.ToUpper() == "WORKBOOK")
            {
                return true;
            }

            return false;
        }

        #region Formula Box Updation

        /// <summary>
        /// Handles the CurrentCellActivated event of the WeltaTro control.
        /// </summary>
        internal void OnCurrentCellActivated()
        {
            if (this.spreadsheet == null)
            {
                return;
            }

            // The formula text box is disabled only when the current cell has a Column whose
            // CellRowColumnIndex equals the current cell's own and whose renderer reports
            // AllowEditInFormulaBar as false; every other case enables it again.
            if (this.spreadsheet.ActiveGrid.CurrentCell.Column != null && this.spreadsheet.ActiveGrid.CurrentCell.CellRowColumnIndex == this.spreadsheet.ActiveGrid.CurrentCell.Column.CellRowColumnIndex
                && !this.spreadsheet.ActiveGrid.CurrentCell.Column.Renderer.AllowEditInFormulaBar)
            {
                this.FormulaTextBox.IsEnabled = false;
            }
            else
            {
                this.FormulaTextBox.IsEnabled = true;
            }

            // While Shift is held, the name box is not refreshed here; OnSelectionChanged still
            // shows the size of an extended range.
            bool isShiftPressed = SelectionHelper.CheckShiftKeyPressed();
            // The grid's current row and column indexes are passed directly to the worksheet's
            // 1-based Range indexer to read the cell's Locked style.
            IRange range = this.spreadsheet.Workbook.ActiveSheet.Range[this.spreadsheet.ActiveGrid.CurrentCell.RowIndex, this.spreadsheet.ActiveGrid.CurrentCell.ColumnIndex];
            if (!isShiftPressed)
            {
                // The name box is refreshed only when the sheet's protection settings allow
                // selecting a cell in this Locked state: locked cells need CanSelectLockedCells
                // and unlocked cells need CanSelectUnLockedCells.
                if ((range.CellStyle.Locked && GridExcelHelper.CanSelectLockedCells(this.spreadsheet.Workbook.ActiveSheet)) ||
                    (!range.CellStyle.Locked && GridExcelHelper.CanSelectUnLockedCells(this.spreadsheet.Workbook.ActiveSheet)))
                {
                    this.UpdateNameBox();
                }
            }
        }

        /// <summary>
        /// Handles the CurrentCellActivating event of the WeltaTro control.
        /// </summary>
        internal void OnCurrentCellEditing()
        {
            if (this.spreadsheet == null)
            {
                return;
            }

            // Binds the formula text box two-way to the cell editor, disables the name box and
            // enables both edit buttons for the length of the edit; OnCurrentCellEndEdit reverses
            // all four steps.
            this.UpdateFormulaTextBoxBinding(true);
            this.NameBox.IsEnabled = false;
            this.CancelEditButton.IsEnabled = true;
            this.EndEditButton.IsEnabled = true;
        }

        /// <summary>
        /// Handles the CurrentCellEndEdit event of the WeltaTro control.
        /// </summary>
        internal void OnCurrentCellEndEdit()
        {
            if (this.spreadsheet == null)
            {
                return;
            }

            // Replaces the two-way editor binding with a one-way binding to CurrentCellValue; the
            // binding has no Source, so it resolves against the text box's inherited DataContext.
            this.UpdateFormulaTextBoxBinding(false);
            this.NameBox.IsEnabled = true;
            this.CancelEditButton.IsEnabled = false;
            this.EndEditButton.IsEnabled = false;
        }

        /// <summary>
        /// Handles the SelectionChanged event of the WeltaTro control.
        /// </summary>
        internal void OnSelectionChanged()
        {
            if (this.spreadsheet == null)
            {
                return;
            }

            GridRangeInfo selectRange = this.spreadsheet.ActiveGrid.SelectedRanges.ActiveRange;
            // An empty range or one with negative height or width leaves the name box text
            // unchanged.
            if (selectRange.IsEmpty || selectRange.Height < 0 || selectRange.Width < 0)
            {
                return;
            }

            string actualRowValue = string.Empty;
            // A single cell, or a range that exactly matches a covered-cell range, is shown by
            // name through GetCellName; any other range is shown by its size, so a 3-row by
            // 2-column selection appears as "3R x 2C".
            if ((selectRange.Height == 1 && selectRange.Width == 1) ||
                this.spreadsheet.ActiveGrid.CoveredCells.Ranges.Contains(selectRange))
            {
                actualRowValue = this.GetCellName(selectRange);
            }
            else if (selectRange.Height > 1 || selectRange.Width > 1)
            {
                actualRowValue = selectRange.Height + "R x " + selectRange.Width + "C";
            }

            if (!string.IsNullOrEmpty(actualRowValue))
            {
                this.SetNameBoxText(actualRowValue);
            }
        }

        internal void OnPointerReleased()
        {
            // Skips the refresh when there is no active grid or when the current cell's row or
            // column index is below 1, which the 1-based worksheet Range indexer below cannot
            // take; otherwise it applies the same lock and protection check as
            // OnCurrentCellActivated.
            if (this.spreadsheet == null || this.spreadsheet.ActiveGrid == null || this.spreadsheet.ActiveGrid.CurrentCell.RowIndex < 1 || this.spreadsheet.ActiveGrid.CurrentCell.ColumnIndex < 1)
            {
                return;
            }

            IRange range = this.spreadsheet.Workbook.ActiveSheet.Range[this.spreadsheet.ActiveGrid.CurrentCell.RowIndex, this.spreadsheet.ActiveGrid.CurrentCell.ColumnIndex];

            if ((range.CellStyle.Locked && GridExcelHelper.CanSelectLockedCells(this.spreadsheet.Workbook.ActiveSheet)) ||
                (!range.CellStyle.Locked && GridExcelHelper.CanSelectUnLockedCells(this.spreadsheet.Workbook.ActiveSheet)))
            {
                this.UpdateNameBox();
            }
        }

        /// <summary>
        /// Handles the GraphicCellSelection event of the WeltaTro control.
        /// </summary>
        internal void OnGraphicCellSelectionChanged()
        {
            if (this.spreadsheet == null)
            {
                return;
            }

            // While any shape is selected, the name box is refreshed and the formula text box is
            // disabled; it is enabled again once the shape selection is empty.
            if (this.spreadsheet.ActiveGrid.GraphicModel.SelectedShapes.Count > 0)
            {
                this.UpdateNameBox();
                this.FormulaTextBox.IsEnabled = false;
            }
            else
            {
                this.FormulaTextBox.IsEnabled = true;
            }
        }

        /// <summary>
        /// Handles ActiveGridChanged event of the WeltaTro control.
        /// </summary>
        internal void OnActiveGridChanged()
        {
            if (this.spreadsheet == null)
            {
                return;
            }

            // A grid without a Worksheet has nothing to name, so the name box is disabled and its
            // text cleared; because SetNameBoxText ignores empty text for the watermark, the
            // previous watermark stays in place.
            if (this.spreadsheet.ActiveGrid.Worksheet == null)
            {
                this.NameBox.IsEnabled = false;
                this.SetNameBoxText(string.Empty);
            }
            else
            {
                this.NameBox.IsEnabled = true;
                this.UpdateNameBox();
            }
        }

        /// <summary>
        /// Builds a fresh collection on each call, so the listed names follow the scope of the
        /// sheet that is currently active and include any names added since the template was
        /// applied.
        /// </summary>
        private void UpdateNameboxItemsource()
        {
            if (this.spreadsheet == null)
            {
                return;
            }

            ObservableCollection<NameRange> collection = new ObservableCollection<NameRange>();

            for (int i = 0; i < this.spreadsheet.NamedRanges.Count; i++)
            {
                if (FilterNamedRanges(this.spreadsheet.NamedRanges[i]))
                {
                    collection.Add(this.spreadsheet.NamedRanges[i]);
                }
            }

            this.NameBox.ItemsSource = collection;
        }

        /// <summary>
        /// Updates the NameBox content with current cell or range properties.
        /// </summary>
        internal void UpdateNameBox()
        {
            if (this.NameBox == null || this.spreadsheet == null || this.spreadsheet.ActiveGrid == null)
            {
                return;
            }

            // The drop-down list is rebuilt before the text is chosen, because FilterNamedRanges
            // depends on which sheet is active.
            this.UpdateNameboxItemsource();

            if (this.spreadsheet.ActiveGrid.CurrentCell.HasCurrentCell)
            {
                // With more than one selected range, the name box shows only the current cell's
                // address, such as "B3" for column 2 and row 3, and no named range is looked up.
                if (this.spreadsheet.ActiveGrid.SelectedRanges.Count > 1)
                {
                    this.SetNameBoxText(GridRangeInfo.GetAlphaLabel(this.spreadsheet.ActiveGrid.CurrentCell.ColumnIndex) + this.spreadsheet.ActiveGrid.CurrentCell.RowIndex);
                }
                else
                {
                    GridRangeInfo selectRange = this.spreadsheet.ActiveGrid.SelectedRanges.ActiveRange;
                    this.GetCellName(selectRange);

                    int rI = this.spreadsheet.ActiveGrid.CurrentCell.RowIndex;
                    int cI = this.spreadsheet.ActiveGrid.CurrentCell.ColumnIndex;

                    // When the current cell lies in a covered block and the selection is exactly
                    // that block, the name found for the whole block is kept only if the formula
                    // engine knows it as a named range; otherwise the name is looked up again for
                    // the single current cell, which falls back to that cell's address.
                    var span = this.spreadsheet.ActiveGrid.CoveredCells.GetCoveredCell(rI, cI);
                    if (span != null)
                    {
                        GridRangeInfo newSelectRange = GridRangeInfo.Cells(span.Top, span.Left, span.Bottom, span.Right);
                        if (newSelectRange == selectRange)
                        {
                            string strCell = this.GetCellName(newSelectRange);
                            string s = string.Empty;
                            if (!this.spreadsheet.ActiveGrid.FormulaEngine.TryGetNamedRange(strCell, out s))
                            {
                                strCell = this.GetCellName(GridRangeInfo.Cell(rI, cI));
                            }

                            this.SetNameBoxText(strCell);
                        }
                        else
                        {
                            this.SetNameBoxText(this.GetCellName(selectRange));
                        }
                    }
                    else
                    {
                        this.SetNameBoxText(this.GetCellName(selectRange));
                    }
                }
            }
            else if (this.spreadsheet.ActiveGrid.GraphicModel.SelectedShapes.Count > 0)
            {
                // With no current cell, one selected shape shows its Name; with more than one
                // shape the text is cleared, and the watermark keeps the last non-empty text.
                this.SetNameBoxText(this.spreadsheet.ActiveGrid.GraphicModel.SelectedShapes.Count > 1 ? string.Empty : this.spreadsheet.ActiveGrid.GraphicModel.SelectedShapes[0].Name);
            }
        }

        /// <summary>
        /// Writes to the SfTextBoxExt inside NameBox, which is found in the visual tree on first
        /// use and cached; the first time it is found, wrapping is turned on and autocomplete
        /// turned off. If it is not found yet, only the watermark changes and the next call
        /// searches again.
        /// </summary>
        private void SetNameBoxText(string text)
        {
            if (this.TextEditor == null)
            {
                this.TextEditor = GridUtil.GetVisualChild<SfTextBoxExt>(this.NameBox);
                if (this.TextEditor != null)
                {
                    this.TextEditor.Text = text;
                    this.TextEditor.TextWrapping = TextWrapping.Wrap; 
                    this.TextEditor.AutoCompleteMode = Controls.Input.AutoCompleteMode.None;
                }
            }
            else
            {
                this.TextEditor.Text = text;
            }

            // The watermark copies the last non-empty text, so clearing the text still leaves the
            // previous name visible as a hint.
            if (!string.IsNullOrEmpty(text))
            {
                this.NameBox.Watermark = text;
            }
        }

        /// <summary>
        /// Returns what is typed in the name box, or an empty string while the inner editor has not
        /// been found.
        /// </summary>
        private string GetNameBoxText()
        {
            if (this.TextEditor == null)
            {
                return string.Empty;
            }

            return this.TextEditor.Text;
        }

        /// <summary>
        /// Event methods and handlers of the Formulabar
        /// </summary>
        private void WireEvents()
        {
            if (this.FormulaTextBox != null)
            {
                // The pointer handlers are added with handledEventsToo set to true, so they still
                // run after the TextBox has marked its pointer events as handled.
                this.FormulaTextBox.AddHandler(TextBox.PointerPressedEvent, new PointerEventHandler(this.OnFormulaTextBoxLeftMouseButtonDown), true);
                this.FormulaTextBox.AddHandler(TextBox.PointerReleasedEvent, new PointerEventHandler(this.OnFormulaTextBoxLeftMouseButtonUp), true);
                this.FormulaTextBox.TextChanged += this.OnFormulaBarTextChanged;
                this.FormulaTextBox.KeyDown += this.OnFormulaTextBoxKeyDown;
                this.FormulaTextBox.GotFocus += this.OnFormulaTextBoxGotFocus;
                this.FormulaTextBox.LostFocus += this.OnFormulaTextBoxLostFocus;
            }

            if (this.EndEditButton != null)
            {
                this.EndEditButton.Click += this.EndEditButton_Click;
            }

            if (this.CancelEditButton != null)
            {
                this.CancelEditButton.Click += this.CancelEditButton_Click;
            }

            if (this.NameBox != null)
            {
                this.NameBox.KeyDown += this.OnNameBoxKeyDown;
                this.NameBox.DropDownClosed += this.OnNameBoxDropDownClosed;
                this.NameBox.GotFocus += this.OnNameBoxGotFocus;
                this.NameBox.Loaded += this.NameBox_Loaded;
                this.NameBox.SelectionChanged += OnNameBoxSelectionChanged;
            }
        }

        /// <summary>
        /// Unwires the events wired by <see cref="WireEvents"/>.
        /// </summary>
        private void UnWireEvents()
        {
            if (this.FormulaTextBox != null)
            {
                // RemoveHandler matches delegates by target and method, so a new delegate over the
                // same method removes the one that WireEvents added.
                this.FormulaTextBox.RemoveHandler(TextBox.PointerPressedEvent, new PointerEventHandler(this.OnFormulaTextBoxLeftMouseButtonDown));
                this.FormulaTextBox.RemoveHandler(TextBox.PointerReleasedEvent, new PointerEventHandler(this.OnFormulaTextBoxLeftMouseButtonUp));
                this.FormulaTextBox.TextChanged -= this.OnFormulaBarTextChanged;
                this.FormulaTextBox.KeyDown -= this.OnFormulaTextBoxKeyDown;
                this.FormulaTextBox.GotFocus -= this.OnFormulaTextBoxGotFocus;
                this.FormulaTextBox.LostFocus -= this.OnFormulaTextBoxLostFocus;
            }

            if (this.EndEditButton != null)
            {
                this.EndEditButton.Click -= this.EndEditButton_Click;
            }

            if (this.CancelEditButton != null)
            {
                this.CancelEditButton.Click -= this.CancelEditButton_Click;
            }

            if (this.NameBox != null)
            {
                this.NameBox.KeyDown -= this.OnNameBoxKeyDown;
                this.NameBox.DropDownClosed -= this.OnNameBoxDropDownClosed;
                this.NameBox.GotFocus -= this.OnNameBoxGotFocus;
                this.NameBox.Loaded -= this.NameBox_Loaded;
                this.NameBox.SelectionChanged -= OnNameBoxSelectionChanged;
            }
        }

        /// <summary>
        /// Updates the formula text box when the cell is editing or not
        /// </summary>
        /// <param name="isEditing">True, if the mode is set as Begin editing</param>
        private void UpdateFormulaTextBoxBinding(bool isEditing)
        {
            if (isEditing)
            {
                // For combo box cells, the editing text box is the first SfTextBoxExt inside the
                // renderer's element; for other renderers the element itself is used. If the
                // result is not a TextBox, the existing binding is left as it is.
                var renderer = this.spreadsheet.ActiveGrid.CurrentCell.Column.Renderer;

                object rendererElement;
                if(renderer is SpreadsheetComboBoxCellRenderer)
                {
                    rendererElement = (renderer.CurrentCellRendererElement).FindVisualChildren<SfTextBoxExt>().FirstOrDefault();
                }
                else
                {
                    rendererElement = renderer.CurrentCellRendererElement;
                }               

                var cellEditorElement = rendererElement as TextBox;
                if (cellEditorElement == null)
                {
                    return;
                }

                // The two-way binding to the editor's Text carries typing in either box into the
                // other; OnFormulaBarTextChanged also copies text into the editor directly while
                // the bar has focus.
                Binding binding = new Binding();
                binding.Path = new PropertyPath("Text");
                binding.Mode = BindingMode.TwoWay;
                binding.Source = cellEditorElement;
                BindingOperations.SetBinding(this.FormulaTextBox, TextBox.TextProperty, binding);
            }
            else
            {
                Binding binding = new Binding();
                binding.Path = new PropertyPath("CurrentCellValue");
                binding.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(this.FormulaTextBox, TextBox.TextProperty, binding);
            }
        }

        /// <summary>
        /// Get the name of the current range
        /// </summary>
        /// <param name="range">Current selected cells</param>
        /// <returns>Returns the name of the current range</returns>
        private string GetCellName(GridRangeInfo range)
        {
            var activeGrid = this.spreadsheet.ActiveGrid;
            // Converts the range to a workbook-wide address and returns the first visible named
            // range whose RefersTo, with '=' and quote characters removed, equals that address
            // exactly. If no name matches, the result is the current cell's address rather than
            // the range's, so a selection of C5:D8 with C5 current gives "C5".
            var cellAddress = GridExcelHelper.ConvertToGlobalWorkbookRange(range, activeGrid);
            if (!string.IsNullOrEmpty(cellAddress))
            {
                foreach (var namedRange in this.spreadsheet.NamedRanges.Where(i => i.Visible))
                {
                    if (namedRange.RefersTo != null && namedRange.RefersTo.Replace("=", string.Empty).Replace("'", string.Empty).Equals(cellAddress))
                    {
                        return namedRange.Name;
                    }
                }
            }

            return GridRangeInfo.GetAlphaLabel(activeGrid.CurrentCell.ColumnIndex) + activeGrid.CurrentCell.RowIndex;
        }

        /// <summary>
        /// Add Selection based on Respective Text in NameBox
        /// </summary>
        private async void AddSelection()
        {
            // Treats the name box text in three ways: "R" selects the current row, "C" selects the
            // current column, and any other text is read as comma-separated ranges. Any exception
            // while parsing or selecting shows the ValidNameRange message, and the name box is
            // refreshed afterwards in every case.
            var goToText = this.GetNameBoxText();
            try
            {
                if (goToText.Equals("R"))
                {
                    // The current cell moves to column 1 of its own row before the old selection
                    // is cleared, and the new range spans columns 1 through ColumnCount - 1 of
                    // that row.
                    this.spreadsheet.ActiveGrid.CurrentCell.MoveCurrentCell(this.spreadsheet.ActiveGrid.CurrentCell.RowIndex, 1);
                    this.spreadsheet.ActiveGrid.SelectionController.ClearSelection();
                    GridRangeInfo range = GridRangeInfo.Cells(this.spreadsheet.ActiveGrid.CurrentCell.RowIndex, 1, this.spreadsheet.ActiveGrid.CurrentCell.RowIndex, this.spreadsheet.ActiveGrid.ColumnCount - 1);
                    this.spreadsheet.ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref range);
                    this.spreadsheet.ActiveGrid.SelectionController.AddSelection(range);
                }
                else if (goToText.Equals("C"))
                {
                    // Mirrors the "R" case: the current cell moves to row 1 of its column, and
                    // rows 1 through RowCount - 1 of that column are selected.
                    this.spreadsheet.ActiveGrid.CurrentCell.MoveCurrentCell(1, this.spreadsheet.ActiveGrid.CurrentCell.ColumnIndex);
                    this.spreadsheet.ActiveGrid.SelectionController.ClearSelection();
                    GridRangeInfo range = GridRangeInfo.Cells(1, this.spreadsheet.ActiveGrid.CurrentCell.ColumnIndex, this.spreadsheet.ActiveGrid.RowCount - 1, this.spreadsheet.ActiveGrid.CurrentCell.ColumnIndex);
                    this.spreadsheet.ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref range);
                    this.spreadsheet.ActiveGrid.SelectionController.AddSelection(range);
                }
                else
                {
                    // The last comma-separated part decides where the current cell goes, so
                    // "A1:B2,D4:E6" moves it to D4. That last part must contain a colon, or
                    // reading its second half throws and the catch shows the message; earlier
                    // parts without a colon are skipped by the loop below.
                    var strSelectText = goToText.Split(',').ToList();
                    var strStartCell = strSelectText[strSelectText.Count - 1].Split(':');
                    int startRow, startColumn, endRow, endColumn;
                    startRow = GridExcelHelper.RowIndex(strStartCell[0]);
                    startColumn = GridExcelHelper.ColumnIndex(strStartCell[0]);
                    endRow = GridExcelHelper.RowIndex(strStartCell[1]);
                    endColumn = GridExcelHelper.ColumnIndex(strStartCell[1]);
                    GridRangeInfo selectionCurrentCellIndex = GridRangeInfo.Empty;

                    // Handle for RowColumn Header selection EXCEL-33151
                    if (startRow <= 0 || endRow <= 0)
                    {
                        selectionCurrentCellIndex = GridRangeInfo.Cell(1, startColumn);
                    }
                    else if (startColumn <= 0 || endColumn <= 0)
                    {
                        selectionCurrentCellIndex = GridRangeInfo.Cell(startRow, 1);
                    }
                    else
                    {
                        selectionCurrentCellIndex = GridRangeInfo.Cells(startRow, startColumn, endRow, endColumn);
                    }

                    this.spreadsheet.ActiveGrid.CurrentCell.MoveCurrentCell(selectionCurrentCellIndex.Top, selectionCurrentCellIndex.Left);
                    this.spreadsheet.ActiveGrid.SelectionController.ClearSelection();
                    foreach (var text in strSelectText)
                    {
                        if (text.Contains(":"))
                        {
                            var strCell = text.Split(':').ToList();
                            int stRow, stColumn, edRow, edColumn;
                            stRow = GridExcelHelper.RowIndex(strCell[0]);
                            stColumn = GridExcelHelper.ColumnIndex(strCell[0]);
                            edRow = GridExcelHelper.RowIndex(strCell[1]);
                            edColumn = GridExcelHelper.ColumnIndex(strCell[1]);
                            GridRangeInfo range = GridRangeInfo.Empty;

                            // Handle for RowColumn Header selection EXCEL-33151
                            if (Regex.IsMatch(strCell[0], "^[a-zA-Z]+$") && Regex.IsMatch(strCell[1], "^[a-zA-Z]+$"))
                            {
                                if (stRow <= 0 && edRow <= 0)
                                {
                                    range = GridRangeInfo.Cells(1, stColumn, this.spreadsheet.ActiveGrid.RowCount - 1, edColumn);
                                }
                            }
                            else if (Regex.IsMatch(strCell[0], "^[0-9]+$") && Regex.IsMatch(strCell[1], "^[0-9]+$"))
                            {
                                if (stColumn <= 0 && edColumn <= 0)
                                {
                                    range = GridRangeInfo.Cells(stRow, 1, edRow, this.spreadsheet.ActiveGrid.ColumnCount - 1);
                                }
                            }
                            else
                            {
                                // Mixed parts such as "A1:C4" select the rectangle between the two
                                // cell references.
                                range = GridRangeInfo.Cells(stRow, stColumn, edRow, edColumn);
                            }

                            // Each range is adjusted in place for covered cells before it is
                            // added, so every part joins the selection as a separate range.
                            this.spreadsheet.ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref range);

                            this.spreadsheet.ActiveGrid.SelectionController.AddSelection(range);
                        }
                    }
                }
            }
            catch
            {
                await this.spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidNameRange, Syncfusion.UI.Xaml.Spreadsheet.Helpers.MessageBoxType.OK);
            }

            // Runs after success or failure, so the name box shows the name of the resulting
            // selection instead of the text the user typed.
            this.UpdateNameBox();
        }

        /// <summary>
        /// Add, Update the named range.
        /// </summary>
        /// <param name="name">Name of the named range</param>
        /// <param name="range">Range of the named range</param>
        internal async Task<bool> AddNamedRange(string name, GridRangeInfo range)
        {
            // tempName keeps the user's casing and is used for shape names; name is uppercased for
            // named range lookup and storage, so "Sales" is stored as "SALES".
            var tempName = name;
            name = name.ToUpper();
            var cmdName = string.Empty;
            var grid = this.spreadsheet.ActiveGrid;
            range = GridExcelHelper.GetExpandRange(range, this.spreadsheet.ActiveGrid);
            // regex accepts only letters, digits, underscore and period, and regex1 accepts digits
            // only; both match an empty string. A name takes the first branch only when it uses
            // those characters and is not all digits, so "Total_1" does while "12" and "my name"
            // take the else branch.
            var regex = new Regex("^[a-zA-Z0-9_.]*$");
            var regex1 = new Regex("^[0-9]*$");
            var strAddress = GridExcelHelper.ConvertToGlobalWorkbookRange(range, grid);

            // Looks up a graphic object with the typed name, ignoring case, before either branch
            // runs, so typing an existing shape's name selects that shape instead of creating a
            // named range.
            var textBoxObject = grid.GraphicModel.GraphicObjects.FirstOrDefault(graphicsCell => graphicsCell.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (regex.IsMatch(name) && !regex1.IsMatch(name))
            {
                var row = GridExcelHelper.RowIndex(name);
                var column = GridExcelHelper.ColumnIndex(name);
                // A name that parses as a cell reference inside the grid, such as "B7" when the
                // grid has at least 7 rows and 2 columns, only moves the current cell and returns
                // false without creating a name.
                if (row != int.MinValue && column != int.MinValue && row > 0 && column > 0 && row <= grid.RowCount && column <= grid.ColumnCount)
                {
                    grid.CurrentCell.MoveCurrentCell(row, column);
                    return false;
                }

                if (!string.IsNullOrEmpty(strAddress) && !string.IsNullOrEmpty(name))
                {
                    try
                    {
                        // When the typed name matches a shape, that shape becomes the only
                        // selected one, which sends the next check down the shape branch.
                        if (grid.GraphicModel.GraphicObjects.Count > 0 && textBoxObject != null)
                        {
                            grid.GraphicModel.ClearSelection();
                            grid.GraphicModel.AddSelectedShapes(textBoxObject.Shape);
                        }

                        // With a shape selected and no named range of that name, the typed text
                        // renames the one selected shape using the user's casing; a
                        // password-protected sheet returns false with no rename, and with several
                        // shapes selected nothing is renamed.
                        if (grid.GraphicModel.SelectedShapes.Count > 0 && !grid.FormulaEngine.TryGetNamedRange(name, out cmdName))
                        {
                            if (this.spreadsheet.ActiveSheet.IsPasswordProtected)
                            {
                                return false;
                            }

                            if (grid.GraphicModel.SelectedShapes.Count == 1 && !grid.GraphicModel.SelectedShapes[0].Name.Equals(tempName))
                            {
                                grid.GraphicModel.SelectedShapes[0].Name = tempName;
                            }
                        }
                        else
                        {
                            // A new name is registered in three places: the formula engine with
                            // Workbook scope, the XlsIO workbook Names pointing at the selected
                            // range, and the spreadsheet's NamedRanges list, followed by an undo
                            // entry when history is enabled. This is the only path that returns
                            // true.
                            if (!grid.FormulaEngine.TryGetNamedRange(name, out cmdName))
                            {
                                if (this.spreadsheet.ActiveSheet.IsPasswordProtected)
                                {
                                    return false;
                                }                                

                                grid.FormulaEngine.AddNamedRange(name, strAddress, "Workbook");

                                var worksheet = grid.Worksheet;
                                var nameRange = worksheet.Workbook.Names.Add(name);
                                nameRange.RefersToRange = worksheet.Range[strAddress];
                                var nname = this.spreadsheet.GetNameRange(nameRange);
                                this.spreadsheet.NamedRanges.Add(nname);
                                if (this.spreadsheet.HistoryManager.Enabled)
                                {
                                    this.spreadsheet.HistoryManager.Push(new HistoryNameRangeCommand(worksheet.Range[strAddress], this.spreadsheet, nname));
                                }

                                FormulaHelper.OnInsertingNameRange(this.spreadsheet);
                                return true;
                            }
                            else
                            {
                                // An existing name jumps to its range: the matching IName is found
                                // ignoring case, and if its sheet is visible, that sheet's grid
                                // gets the range's top-left cell as current cell, the range as its
                                // only selection, and focus; names on hidden sheets do nothing.
                                var newName = this.spreadsheet.ActiveGrid.Worksheet.Workbook.Names.Cast<IName>().FirstOrDefault(n => n.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
                                if (newName != null)
                                {
                                    var iname = newName.RefersToRange;
                                    var gridName = this.spreadsheet.GridCollection[iname.Worksheet.Name];
                                    if (gridName.Worksheet.Visibility == WorksheetVisibility.Visible)
                                    {
                                        GridRangeInfo range1 = GridRangeInfo.Cells(iname.Row, iname.Column, iname.LastRow, iname.LastColumn);
                                        gridName.CurrentCell.MoveCurrentCell(range1.Top, range1.Left);
                                        gridName.SelectionController.ClearSelection();
                                        gridName.SelectionController.AdjustBasedOnCoveredCell(ref range1);
                                        gridName.SelectionController.AddSelection(range1);

                                        // Set the grid active.
                                        HistoryManagerHelper.SetGridFocus(this.spreadsheet, gridName);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Validate conditions before using Name range
                    }
                    
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(strAddress) && !string.IsNullOrEmpty(name))
                {
                    try
                    {
                        // For names that fail the character check: an existing named range does
                        // nothing; a single selected shape with a different name is renamed, or,
                        // if another shape already uses the typed name, that shape is selected
                        // instead; a matching shape is selected; and only when nothing matches is
                        // the invalid-name message shown.
                        if (grid.FormulaEngine.TryGetNamedRange(name, out cmdName))
                        {
                            // Nothing to do
                        }
                        else if (grid.GraphicModel.SelectedShapes.Count == 1 && !grid.GraphicModel.SelectedShapes[0].Name.Equals(tempName))
                        {
                            if (textBoxObject == null)
                            {
                                grid.GraphicModel.SelectedShapes[0].Name = tempName;
                            }
                            else
                            {
                                grid.GraphicModel.ClearSelection();
                                grid.GraphicModel.AddSelectedShapes(textBoxObject.Shape);
                            }
                        }
                        else if (textBoxObject != null)
                        {
                            grid.GraphicModel.ClearSelection();
                            grid.GraphicModel.AddSelectedShapes(textBoxObject.Shape);
                        }
                        else
                        {
                            if (!(regex.IsMatch(name) && !regex1.IsMatch(name)))
                            {
                                await this.spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidNameRange, Syncfusion.UI.Xaml.Spreadsheet.Helpers.MessageBoxType.OK);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Validate conditions before using Name range
                    }
                }
                else
                {
                    // An empty name, or a range that converts to no address, shows the
                    // invalid-name message.
                    await this.spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidNameRange, Syncfusion.UI.Xaml.Spreadsheet.Helpers.MessageBoxType.OK);
                }
            }

            // Every path other than registering a new name ends with false, including moving to a
            // cell, renaming or selecting a shape, and jumping to an existing name.
            return false;
        }
        #endregion

        #region StatusBar

        private void NameBox_Loaded(object sender, RoutedEventArgs e)
        {
            // Fills the name box once it has loaded, when GetVisualChild in SetNameBoxText can
            // find its inner editor in the visual tree.
            this.UpdateNameBox();
        }

        private void OnNameBoxDropDownClosed(object sender, object e)
        {
            // Closing the drop-down sends keyboard focus back to the active grid.
            this.spreadsheet.ActiveGrid.Focus(FocusState.Programmatic);
        }

        /// <summary>
        /// Need to handle for Named Range selection Requirement
        /// </summary>
        private async void OnNameBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Choosing one entry from the drop-down either creates that name for the current
            // selection through AddNamedRange, when the formula engine does not know it, or goes
            // to the range of the NamedRanges entry with the same name and scope.
            if (e.AddedItems.Count == 1)
            {  
                var namedRange = (e.AddedItems[0] as NameRange).Name;
                var namedrangeScope = (e.AddedItems[0] as NameRange).Scope;
                var name = string.Empty;
                // The formula engine is queried with the uppercased name, matching the way
                // AddNamedRange stores names.
                if (!this.spreadsheet.ActiveGrid.FormulaEngine.TryGetNamedRange(namedRange.ToUpper(), out name))
                {
                    await this.AddNamedRange(namedRange, this.spreadsheet.ActiveGrid.SelectedRanges.ActiveRange);
                    this.SetNameBoxText(namedRange);
                }
                else
                {
                    IRange range = null;
                    foreach (var item in this.spreadsheet.NamedRanges)
                    {
                        // The scope must match as well as the name, so two names with the same
                        // text in different scopes each lead to their own range.
                        if (item.Name.Equals(namedRange, StringComparison.OrdinalIgnoreCase) && namedrangeScope == item.Scope)
                        {
                            range = item.RefersToRange;
                            break;
                        }
                    }

                    if (range != null)
                    {
                        var grid = this.spreadsheet.GridCollection[range.Worksheet.Name];
                        if (grid.Worksheet.Visibility == WorksheetVisibility.Visible)
                        {
                            GridRangeInfo selected = GridRangeInfo.Cells(range.Row, range.Column, range.LastRow, range.LastColumn);
                            // The current cell is moved and the selection replaced only when they
                            // differ from the target, so choosing the name that is already
                            // selected makes no move or selection change.
                            if (grid.CurrentCell.CellRowColumnIndex != new RowColumnIndex(selected.Top, selected.Left))
                            {
                                grid.CurrentCell.MoveCurrentCell(selected.Top, selected.Left);
                            }

                            grid.SelectionController.AdjustBasedOnCoveredCell(ref selected);

                            if (!grid.SelectedRanges.Count.Equals(1) || !grid.SelectedRanges.ActiveRange.Equals(selected))
                            {
                                grid.SelectionController.ClearSelection();
                                grid.SelectionController.AddSelection(selected);
                            }

                            // EXCEL-44060- Redundant history entry was pushed in history and further undo/redo has not worked as expected. 
                            // Hence avoided MoveCurrentCell event from history cycle. and adding selection have rendering issue. Ok to handle setting grid focus incase for history manager only.
                            HistoryManagerHelper.SetGridFocus(this.spreadsheet, grid);
                        }
                    }
                }

                namedRange = null;
            }
        }

        private void OnNameBoxGotFocus(object sender, RoutedEventArgs e)
        {
            if (this.spreadsheet == null || this.spreadsheet.ActiveGrid == null)
            {
                return;
            }

            // If a cell is being edited, focus goes straight back to the grid; the existing text
            // is then selected so it can be typed over, and any cell context menu is hidden.
            if (this.spreadsheet.ActiveGrid.CurrentCell.IsEditing)
            {
                this.spreadsheet.ActiveGrid.Focus(FocusState.Programmatic);
            }

            if (this.TextEditor != null)
            {
                this.TextEditor.SelectAll();
            }

            if (this.spreadsheet.ActiveGrid.CellContextMenu != null)
            {
                this.spreadsheet.ActiveGrid.CellContextMenu.ShowHidePopup(false);
            }
        }

        private async void OnNameBoxKeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (this.spreadsheet != null)
            {
                // Shift+Enter with a cell address extends the selection from the current cell to
                // that cell, so with A1 current, typing "C4" selects A1:C4. Plain Enter acts on
                // the text, Escape restores the name box and returns focus to the grid, and Tab is
                // swallowed.
                var text = this.GetNameBoxText();

                bool isShiftPressed = SelectionHelper.CheckShiftKeyPressed();
                if ((e.Key == VirtualKey.Enter) && isShiftPressed)
                {
                    var row = GridExcelHelper.RowIndex(text);
                    var column = GridExcelHelper.ColumnIndex(text);
                    // If the text is not a valid cell address, the selection is left alone, but
                    // the name box is still refreshed and focus still returns to the grid.
                    if (row > 0 && column > 0)
                    {
                        this.spreadsheet.ActiveGrid.SelectionController.ClearSelection();
                        GridRangeInfo range = GridRangeInfo.Cells(this.spreadsheet.ActiveGrid.CurrentCell.RowIndex, this.spreadsheet.ActiveGrid.CurrentCell.ColumnIndex, row, column);
                        this.spreadsheet.ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref range);
                        this.spreadsheet.ActiveGrid.SelectionController.AddSelection(range);
                    }

                    this.UpdateNameBox();
                    e.Handled = true;
                    this.spreadsheet.ActiveGrid.Focus(FocusState.Programmatic);
                }
                else if (e.Key == VirtualKey.Enter)
                {
                    // Range text such as "A1:B3", "B:D" or "A1:A2,C1:C2", and the single letters
                    // "R" and "C", are handed to AddSelection.
                    if (text.Contains(":") || text.Equals("R") || text.Equals("C"))
                    {
                        this.AddSelection();
                    }
                    else if (text.Contains("!"))
                    {
                        // For "'Sheet 2'!$B$3", the sheet part becomes "Sheet 2" and the cell part
                        // becomes "B3" once quotes and dollar signs are stripped.
                        var strsheet = text.Substring(0, text.IndexOf('!'));
                        strsheet = strsheet.Replace("'", string.Empty).Replace("$", string.Empty);
                        // Splits the textbox text
                        var strcell = text.Substring(text.IndexOf('!') + 1);
                        var strCell = strcell.Replace("$", string.Empty);
                        var startRow = GridExcelHelper.RowIndex(strCell);
                        var startColumn = GridExcelHelper.ColumnIndex(strCell);

                        // Find name based on the index and name
                        var name = this.spreadsheet.ActiveGrid.Worksheet.Workbook.Names.Cast<IName>().FirstOrDefault(n => n.Name.Equals(strCell, StringComparison.OrdinalIgnoreCase));
                        GridRangeInfo range = GridRangeInfo.Empty;
                        if (startRow < 1 || startColumn < 1)
                        {
                            if (name != null)
                            {
                                var iname = name.RefersToRange;
                                var grid = this.spreadsheet.GridCollection[iname.Worksheet.Name];
                                range = GridRangeInfo.Cells(iname.Row, iname.Column, iname.LastRow, iname.LastColumn);
                                startRow = range.Top;
                                startColumn = range.Left;
                            }
                        }

                        // The start cell must be below the active grid's RowCount and ColumnCount,
                        // or the invalid-name message is shown; the move itself is requested
                        // through OnCellRequestNavigate with the sheet name, range, raw text and
                        // start cell.
                        if ((startRow > 0 && startColumn > 0) || name != null)
                        {
                            if (startRow < this.spreadsheet.ActiveGrid.RowCount && startColumn < this.spreadsheet.ActiveGrid.ColumnCount)
                            {
                                var arg = new CellRequestNavigateEventArgs()
                                {
                                    Name = strsheet,
                                    Range = range,
                                    NavigateText = text,
                                    RowColumnIndex = new RowColumnIndex(startRow, startColumn)
                                };

                                this.spreadsheet.ActiveGrid.OnCellRequestNavigate(arg);
                            }
                            else
                            {
                                e.Handled = true;
                                await this.spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidNameRange, Syncfusion.UI.Xaml.Spreadsheet.Helpers.MessageBoxType.OK);
                            }
                        }
                        else
                        {
                            e.Handled = true;
                            await this.spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidNameRange, Syncfusion.UI.Xaml.Spreadsheet.Helpers.MessageBoxType.OK);
                        }
                    }
                    else
                    {
                        // Any other text, such as a plain name or a single cell address, goes to
                        // AddNamedRange, which moves to the cell, selects or renames a shape,
                        // jumps to an existing name or creates a new one.
                        e.Handled = true;
                        await this.AddNamedRange(text, this.spreadsheet.ActiveGrid.SelectedRanges.ActiveRange);
                    }

                    // After plain Enter, the name box is refreshed to show the resulting selection
                    // and focus returns to the active grid through
                    // HistoryManagerHelper.SetGridFocus.
                    this.UpdateNameBox();
                    HistoryManagerHelper.SetGridFocus(this.spreadsheet, this.spreadsheet.ActiveGrid);
                    e.Handled = true;
                }

                if (e.Key == VirtualKey.Escape)
                {
                    // Escape drops the typed text by showing the current selection's name again.
                    this.UpdateNameBox();
                    this.spreadsheet.ActiveGrid.Focus(FocusState.Programmatic);
                    e.Handled = true;
                }

                if (e.Key == VirtualKey.Tab)
                {
                    // Need to avoid the focus set on Namebox to avoid the input events in grid since focus moved to the respective range.
                    e.Handled = true;
                }
            }
        }
        #endregion

        #region SfFormulaTextBox
        private void OnFormulaBarTextChanged(object sender, TextChangedEventArgs e)
        {
            if(this.spreadsheet == null)
            {
                return;
            }

            // Only changes made while the formula bar has focus are copied into the cell editor,
            // so text arriving through the binding while the bar is unfocused is not written back.
            // When formula range selection has moved to another sheet, the editor of the grid
            // where editing began is used.
            if (this.FormulaTextBox.FocusState != FocusState.Unfocused)
            {
                ISpreadsheetCellRenderer renderer = this.spreadsheet.ActiveGrid.CurrentCell.Column.Renderer;
                if (this.spreadsheet.FormulaRangeSelectionController.IsSheetNavigated)
                {
                    renderer = this.spreadsheet.FormulaRangeSelectionController.EditingGrid.CurrentCell.Column.Renderer;
                }

                var cellEditorElement = renderer.CurrentCellRendererElement as TextBox;
                if (cellEditorElement != null)
                {
                    cellEditorElement.Text = this.FormulaTextBox.Text;
                }
            }
        }

        private void OnFormulaTextBoxKeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (this.spreadsheet == null)
            {
                return;
            }

            // When formula range selection is allowed and its controller handles the key, nothing
            // else runs for it.
            if (this.spreadsheet.AllowFormulaRangeSelection && this.spreadsheet.FormulaRangeSelectionController.OnFormulaBarKeyDown(e))
            {
                return;
            }
            else if (SelectionHelper.CheckControlKeyPressed() && SelectionHelper.CheckShiftKeyPressed())
            {
                // Ctrl+Shift+Enter commits an array formula, but only when the current column uses
                // the text box renderer; the key is marked handled either way.
                if (e.Key == VirtualKey.Enter)
                {
                    var renderer = this.spreadsheet.ActiveGrid.CurrentCell.Column.Renderer;
                    if (renderer is SpreadsheetTextBoxCellRenderer)
                    {
                        ((SpreadsheetTextBoxCellRenderer)renderer).ProcessArrayFormulaCalculation();
                    }

                    e.Handled = true;
                }                
            }
            else if (e.Key == VirtualKey.Enter || e.Key == VirtualKey.Tab)
            {
                // Enter moves the current cell one row down and Tab one column right, the same
                // moves the grid makes from these keys.
                if (e.Key == VirtualKey.Enter)
                {
                    this.spreadsheet.ActiveGrid.CurrentCell.MoveCurrentCell(this.spreadsheet.ActiveGrid.CurrentCell.RowIndex + 1, this.spreadsheet.ActiveGrid.CurrentCell.ColumnIndex);
                }
                else
                {
                    this.spreadsheet.ActiveGrid.CurrentCell.MoveCurrentCell(this.spreadsheet.ActiveGrid.CurrentCell.RowIndex, this.spreadsheet.ActiveGrid.CurrentCell.ColumnIndex + 1);
                }

                e.Handled = true;
            }

            if (e.Key == VirtualKey.Escape)
            {
                // Escape ends the edit with EndEdit, the same call the cancel button makes, rather
                // than ValidateAndEndEdit.
                if (this.spreadsheet.ActiveGrid.CurrentCell.IsEditing)
                {
                    this.spreadsheet.ActiveGrid.CurrentCell.EndEdit();
                }

                e.Handled = true;
            }
        }

        private void OnFormulaTextBoxLeftMouseButtonDown(object sender, PointerRoutedEventArgs e)
        {
            if (this.spreadsheet == null)
            {
                return;
            }

            // A press that formula range selection takes for mouse selection is left to that
            // controller.
            if (this.spreadsheet.AllowFormulaRangeSelection && this.spreadsheet.FormulaRangeSelectionController.AllowMouseSelection
                && this.spreadsheet.FormulaRangeSelectionController.OnFormulaBarLeftButtonDown())
            {
                return;
            }

            // When the grid shows one visible row or column or fewer, pressing in the bar neither
            // scrolls nor starts editing.
            if (this.spreadsheet.ActiveGrid.ScrollRows.GetVisibleLines(false).Count <= 1 || this.spreadsheet.ActiveGrid.ScrollColumns.GetVisibleLines(false).Count <= 1)
            {
                return;
            }

            this.spreadsheet.ActiveGrid.ScrollInView(this.spreadsheet.ActiveGrid.CurrentCell.CellRowColumnIndex);
            
            // Editing starts if it has not already; if BeginEdit refuses, the bar is not focused
            // here.
            if (!this.spreadsheet.ActiveGrid.CurrentCell.IsEditing && !this.spreadsheet.ActiveGrid.CurrentCell.BeginEdit())
            {
                return;
            }

            if (this.spreadsheet.ActiveGrid.CurrentCell.IsEditing)
            {
                this.FormulaTextBox.Focus(FocusState.Programmatic);
            }
        }

        private async void OnFormulaTextBoxLeftMouseButtonUp(object sender, PointerRoutedEventArgs e)
        {
            if(this.spreadsheet == null)
            {
                return;
            }

            // Focus is requested through the dispatcher, so it runs after the current
            // pointer-release handling has finished.
            await this.FormulaTextBox.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                this.FormulaTextBox.Focus(FocusState.Programmatic);
            });
        }

        /// <summary>
        /// Focus can come from another development like the focus moves to other controls in the application. It can also happen if the end user switches to another control,
        /// rearranges the controls appearance on the parent form, or if a new modal dialog is displayed, such as a message box.
        /// The below method used to check whether the cell is protected or not. If protected, the below method will display the error message as "The contents of protected cell and workbook structure"
        /// </summary>
        private async void OnFormulaTextBoxGotFocus(object sender, RoutedEventArgs e)
        {
            if (this.spreadsheet == null)
            {
                return;
            }

            // While formula range selection has moved to another sheet, focus coming back to the
            // bar leaves its read-only state and editing flag as they are.
            if (this.spreadsheet.AllowFormulaRangeSelection && this.spreadsheet.FormulaRangeSelectionController.AllowMouseSelection && this.spreadsheet.FormulaRangeSelectionController.IsSheetNavigated)
            {
                return;
            }

            if (this.spreadsheet.ActiveGrid.CellContextMenu != null)
            {
                this.spreadsheet.ActiveGrid.CellContextMenu.ShowHidePopup(false);
            }

            // A grid showing one visible row or column or fewer makes the bar read-only, matching
            // the pointer handler that refuses to start editing in that case.
            if (this.spreadsheet.ActiveGrid.ScrollRows.GetVisibleLines(false).Count <= 1 || this.spreadsheet.ActiveGrid.ScrollColumns.GetVisibleLines(false).Count <= 1)
            {
                this.FormulaTextBox.IsReadOnly = true;
                return;
            }

            // A locked current cell on a password-protected sheet makes the bar read-only, shows
            // the SheetProtected message and sends focus back to the grid; otherwise the bar
            // becomes writable and is marked as the source of the edit.
            if (this.spreadsheet.ActiveSheet.IsPasswordProtected && this.spreadsheet.CurrentCellStyle.Locked)
            {
                this.FormulaTextBox.IsReadOnly = true;
                await this.spreadsheet.DisplayMessageBox(GridResourceWrapper.SheetProtected, Syncfusion.UI.Xaml.Spreadsheet.Helpers.MessageBoxType.OK);
                this.spreadsheet.ActiveGrid.Focus(FocusState.Programmatic);
            }
            else
            {
                this.FormulaTextBox.IsReadOnly = false;
                this.isInFormulabarEditing = true;
            }
        }

        private void OnFormulaTextBoxLostFocus(object sender, RoutedEventArgs e)
        {
            if (this.spreadsheet == null)
            {
                return;
            }

            // When editing began in the bar and the cell is still editing but not yet validated,
            // focus is pulled back with the text selected and the cell is flagged as validating
            // and validated, so the next loss of focus takes the else branch and lets focus go.
            if (this.isInFormulabarEditing && !this.spreadsheet.ActiveGrid.CurrentCell.IsValidated && this.spreadsheet.ActiveGrid.CurrentCell.IsEditing)
            {
                this.FormulaTextBox.Focus(FocusState.Programmatic);
                this.FormulaTextBox.SelectAll();
                this.spreadsheet.ActiveGrid.CurrentCell.IsValidating = true;
                this.spreadsheet.ActiveGrid.CurrentCell.IsValidated = true;
            }
            else
            {
                this.isInFormulabarEditing = false;
                this.spreadsheet.ActiveGrid.CurrentCell.IsValidating = false;
            }
        }
        #endregion

        #region End and Cancel Button

        private void EndEditButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.spreadsheet == null)
            {
                return;
            }

            // The end button commits through ValidateAndEndEdit, while the cancel button uses
            // EndEdit; both do nothing unless the current cell is editing.
            if (this.spreadsheet.ActiveGrid.CurrentCell.IsEditing)
            {
                this.spreadsheet.ActiveGrid.CurrentCell.ValidateAndEndEdit();
            }
        }

        private void CancelEditButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.spreadsheet == null)
            {
                return;
            }

            if (this.spreadsheet.ActiveGrid.CurrentCell.IsEditing)
            {
                this.spreadsheet.ActiveGrid.CurrentCell.EndEdit(); 
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Releases the unmanaged resources used by FormulaBar and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        ///   <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Handlers are unwired before the fields are cleared, because UnWireEvents needs
                // the part references to detach from; after this, the methods that check the
                // spreadsheet reference return early.
                this.UnWireEvents();
                this.TextEditor = null;
                this.CancelEditButton = null;
                this.EndEditButton = null;
                this.NameBox = null;
                this.FormulaTextBox = null;
                this.spreadsheet = null;
            }
        }

        /// <summary>
        /// Releases all resources used by FormulaBar.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
