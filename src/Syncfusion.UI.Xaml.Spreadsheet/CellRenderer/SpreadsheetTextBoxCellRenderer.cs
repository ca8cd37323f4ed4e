using System;
using System.Linq;
#if UWP
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.Devices.Input;
using Windows.UI.Input;
using Windows.UI.Xaml.Input;
using Windows.System;
#else
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
#endif
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.CellGrid;
#if UWP
using Syncfusion.UI.Xaml.Grid.Helpers;
#else
using Syncfusion.Windows.Controls.Input;
#endif
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
#if UWP
using Syncfusion.UI.Xaml.CellGrid.Helpers;
#else
using System.Windows.Interop;
#endif
using Windows.UI.Xaml.Input;
using System.Runtime.InteropServices.WindowsRuntime;
namespace Syncfusion.UI.Xaml.Spreadsheet.CellRenderer
{
    /// <summary>
    /// Represents the cell renderer for TextBoxCell.
    /// </summary>
    public class SpreadsheetTextBoxCellRenderer : SpreadsheetVirtualizingCellRendererBase<TextBlock, TextBox>
    {
        private KeyEventHandler keyeventHandler;
        private PointerEventHandler mouseEventHandler;
        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetTextBoxCellRenderer"/> class.
        /// </summary>
        public SpreadsheetTextBoxCellRenderer()
        {
            this.keyeventHandler = new KeyEventHandler(this.uiElement_KeyDown);
            this.mouseEventHandler = new PointerEventHandler(this.uiElement_PointerPressed);
        }

        /// <summary>
        /// This method will be called to initialize the display element of the cell.
        /// </summary>
        /// <param name="rowColumnIndex">Specifies the cell row and column index</param>
        /// <param name="uiElement">This is the cell's UIElement which displays value in state of non-editing</param>
        /// <param name="column">Specifies the Column object which is associated with the cell.</param>
        protected override void OnInitializeDisplayElement(RowColumnIndex rowColumnIndex, TextBlock uiElement, SpreadsheetColumn column)
        {
            if (string.IsNullOrEmpty(column.DisplayText))
            {
                uiElement.Text = string.Empty;
                this.ApplyCellStyle(uiElement, column);
                return;
            }
            uiElement.Text = column.DisplayText;
            this.ApplyCellStyle(uiElement, column);
        }

        /// <summary>
        /// This method will be called to initialize the edit element of the cell for editing value.
        /// </summary>
        /// <param name="rowColumnIndex">Specifies the cell row and column index</param>
        /// <param name="uiElement">This is the cell's UIElement which display value in state of editing</param>
        /// <param name="column">Specifies the Column object which is associated with the cell.</param>
        protected override void OnInitializeEditElement(RowColumnIndex rowColumnIndex, TextBox uiElement, SpreadsheetColumn column)
        {
            var range = column.ExcelRange;
            string cellValue = range.Value;
            if (!range.WrapText && cellValue.Contains(Environment.NewLine))
            {
                cellValue = cellValue.Replace(Environment.NewLine, "");
            }
            uiElement.Text = cellValue ?? string.Empty;
            uiElement.TextWrapping = TextWrapping.Wrap;
            uiElement.IsSpellCheckEnabled = false;
            this.ApplyEditCellStyle(uiElement, column);
        }

        /// <summary>
        /// Called when the edit element get loaded in visual tree.
        /// </summary>
        /// <param name="sender">The edit element that is loaded</param>
        /// <param name="e">The event data</param>
        protected override void OnEditElementLoaded(object sender, RoutedEventArgs e)
        {
            if(!this.Grid.Spreadsheet.FormulaRangeSelectionController.IsInSelection())
            {
                var currentCellElement = (TextBox)sender;
                currentCellElement.AcceptsReturn = false;
                currentCellElement.Focus(FocusState.Programmatic);
                if (this.Grid.EditorSelectionBehavior == EditorSelectionBehavior.SelectAll && this.PreviewInputText == null)
                    currentCellElement.SelectAll();
                else
                {
                    if (this.PreviewInputText == null)
                    {
                        var len = currentCellElement.Text.Length+1;
                        currentCellElement.Select(len, 0);
                        this.MoveCurrentCell = string.IsNullOrEmpty(currentCellElement.Text);
                        return;
                    }
                    else
                    {
                        currentCellElement.Text = this.PreviewInputText.ToString();
                        var position = currentCellElement.Text.IndexOf(this.PreviewInputText.ToString());
                        currentCellElement.Select(position + 1, 0);
                        this.MoveCurrentCell = true;
                    }
                }
                this.PreviewInputText = null;
                VisualStateManager.GoToState(currentCellElement, "Normal", false);
            }
        }

        void OnTextChanged(object sender, TextChangedEventArgs e)
            {
            var textBox = sender as TextBox;
            this.CurrentCellValueChanged(textBox.Text);
            if ((CurrentCellElement as GridCell).GridColumn.IsAltEnterFloatingCell)
                {
                var index = textBox.Text.IndexOf('\n');
                if (textBox.SelectionStart == 0 && index > 0)
                    textBox.SelectionStart = index;
                }
            if (this.Grid.Spreadsheet.AllowFormulaRangeSelection)
                this.Grid.Spreadsheet.FormulaRangeSelectionController.OnTextChanged();
            VisualStateManager.GoToState(textBox, "Normal", false);
        }

        internal void ProcessArrayFormulaCalculation()
        {
            string formula = this.GetControlValue().ToString();
            var cellRangeExcelNotation = GridExcelHelper.ConvertGridRangeToExcelRange(this.Grid.SelectedRanges.ActiveRange,this.Grid);
            var spreadsheetRange = this.Grid.Worksheet.Range[cellRangeExcelNotation];
            spreadsheetRange.FormulaArray = formula;
            foreach (var cell in spreadsheetRange)
                this.Grid.SetCellValue(cell, formula);
            this.Grid.CurrentCell.ValidateAndEndEdit();
        }

        private void ProcessFloatingCellOperationOnAltEnter()
            {
            var textBox = this.CurrentCellRendererElement as TextBox;
            var cellValue = textBox.Text.Insert(textBox.SelectionStart,Environment.NewLine);
            var gridCell = this.CurrentCellElement as GridCell;

            if (gridCell.GridColumn.IsAltEnterFloatingCell)
                return;
            textBox.AcceptsReturn = true;
            textBox.Text = cellValue;
            textBox.SelectionStart = cellValue.LastIndexOf('\n');
            GridFloatingCellHelper.UpdateFloatingCellSize(cellValue, gridCell, true);
            }

        /// <summary>
        /// Gets the value of the element in the edit element of the current cell.
        /// </summary>
        /// <returns></returns>
        public override object GetControlValue()
        {
            if (this.HasCurrentCellState && this.CurrentCellRendererElement != null)
                return (this.CurrentCellRendererElement as TextBox).Text;
            return base.GetControlValue();
        }

        /// <summary>
        /// Sets the value to the element in the edit element of the current cell.
        /// </summary>
        /// <param name="value">The value to set to the current cell</param>
        public override bool SetControlValue(object value)
        {
            if (this.HasCurrentCellState && this.CurrentCellRendererElement != null)
            {
                (this.CurrentCellRendererElement as TextBox).Text = value == null ? string.Empty : value.ToString();
                return true;
            }
            return base.SetControlValue(value);
        }

        /// <summary>
        /// Updates the cell appearance
        /// </summary>
        /// <param name="cellRowColumnIndex">Specifies the cell row and column index.</param>
        /// <param name="uiElement">UI Element of the cell</param>
        /// <param name="column">The Column object for the cell</param>
        protected override void OnUpdateCellStyle(RowColumnIndex cellRowColumnIndex, TextBlock uiElement, SpreadsheetColumn column)
        {
            this.OnInitializeDisplayElement(cellRowColumnIndex, uiElement, column);
        }

        /// <summary>
        /// Updates the appearance of the edit element.
        /// </summary>
        /// <param name="cellRowColumnIndex">Specifies the cell row and column index.</param>
        /// <param name="uiElement">The edit element of the which appearance to be updated</param>
        /// <param name="column">The Column object of the cell</param>
        protected override void OnUpdateEditCellStyle(RowColumnIndex cellRowColumnIndex, TextBox uiElement, SpreadsheetColumn column)
        {
            this.OnInitializeEditElement(cellRowColumnIndex, uiElement, column);
        }

        /// <summary>
        /// Save Changes
        /// </summary>
        protected override void OnSaveChanges()
        {
            if(!SelectionHelper.CheckControlKeyPressed() || !SelectionHelper.CheckShiftKeyPressed())
            {
                string str = this.GetControlValue().ToString();
                this.Grid.SetCellValue(this.Grid.Worksheet[this.CurrentCellIndex.RowIndex, this.CurrentCellIndex.ColumnIndex], str);
            }   
        }

        protected override bool ShouldGridTryToHandleKeyDown(KeyRoutedEventArgs e)
        {
            if (this.HasCurrentCellState == false)
                return true;
            switch (e.Key)
            {
                case VirtualKey.Escape:
                    return false;
                case VirtualKey.Delete:
                    if (this.IsInEditing)
                        return true;
                    else
                        return false;
                case VirtualKey.Enter:
                    if (GridFloatingCellHelper.CheckAltKeyPressed() && IsInEditing && this.Grid.AllowFloatingCellInEdit)
                    {
                        ProcessFloatingCellOperationOnAltEnter();
                        return true;
                    }
                    else if (SelectionHelper.CheckControlKeyPressed() && SelectionHelper.CheckShiftKeyPressed())
                    {
                        ProcessArrayFormulaCalculation();
                        return true;
                    }
                    return false;
                default:
                    return base.ShouldGridTryToHandleKeyDown(e);
            }
        }

        protected override void OnWireEditUIElement(TextBox uiElement)
        {
            base.OnWireEditUIElement(uiElement);
            uiElement.PointerEntered += UiElement_PointerEntered;
            uiElement.PointerExited += UiElement_PointerExited;
            uiElement.LostFocus += UiElement_LostFocus;
            uiElement.TextChanged += OnTextChanged;
            uiElement.GotFocus += this.uiElement_GotFocus;
            uiElement.AddHandler(TextBox.KeyDownEvent, this.keyeventHandler, true);
            uiElement.ContextMenuOpening += uiElement_ContextMenuOpening;
            uiElement.AddHandler(TextBox.PointerPressedEvent, this.mouseEventHandler, true);
        }

        private void UiElement_LostFocus(object sender, RoutedEventArgs e)
        {
            VisualStateManager.GoToState(sender as TextBox, "Normal", false);
        }

        private void UiElement_PointerExited(object sender, Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            VisualStateManager.GoToState(sender as TextBox, "Normal", false);
        }

        private void UiElement_PointerEntered(object sender, Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            VisualStateManager.GoToState(sender as TextBox, "Normal", false);
        }

        private void uiElement_GotFocus(object sender, RoutedEventArgs e)
        {
            VisualStateManager.GoToState(sender as TextBox, "Normal", false);
            if (this.Grid.Spreadsheet.AllowFormulaRangeSelection && this.Grid.Spreadsheet.FormulaRangeSelectionController.AllowMouseSelection)
                this.Grid.Spreadsheet.FormulaRangeSelectionController.OnUiElementGotFocus();
        }

        private void uiElement_PointerPressed(object sender, Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            if (this.Grid.Spreadsheet.AllowFormulaRangeSelection && this.Grid.Spreadsheet.FormulaRangeSelectionController.AllowMouseSelection)
                this.Grid.Spreadsheet.FormulaRangeSelectionController.OnUiElement_PointerPressed();
        }

        void uiElement_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            if (!this.Grid.AllowEditorsContextMenu)
                e.Handled = true;
        }

        protected override void OnUnwireEditUIElement(TextBox uiElement)
        {
            base.OnUnwireEditUIElement(uiElement);            
            uiElement.PointerEntered -= UiElement_PointerEntered;
            uiElement.PointerExited -= UiElement_PointerExited;
            uiElement.LostFocus -= UiElement_LostFocus;
            uiElement.RemoveHandler(TextBox.KeyDownEvent, this.keyeventHandler);
            uiElement.TextChanged -= OnTextChanged;
            uiElement.GotFocus -= uiElement_GotFocus;
            uiElement.ContextMenuOpening -= uiElement_ContextMenuOpening;
            uiElement.RemoveHandler(TextBox.PointerPressedEvent, this.mouseEventHandler);
        }

        void uiElement_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (this.Grid.Spreadsheet.AllowFormulaRangeSelection && this.Grid.Spreadsheet.FormulaRangeSelectionController.IsFormulaEditing && this.Grid.Spreadsheet.FormulaRangeSelectionController.HandleKeyDown(e))
                e.Handled = true;

        }

        protected override void Dispose(bool disposing)
        {
            this.mouseEventHandler = null;
            this.keyeventHandler = null;
            base.Dispose(disposing);
        }
    }
}
