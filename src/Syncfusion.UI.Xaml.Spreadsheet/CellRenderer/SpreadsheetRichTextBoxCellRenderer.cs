using System;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;

using Windows.System;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;
using Windows.UI.Text;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Documents;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.UI.Xaml.CellGrid.Interactivity;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet;
using Syncfusion.UI.Xaml.Spreadsheet.Converter;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.CellRenderer
{
    /// <summary>
    /// Represents a class that process a rich text box cell renderer action.
    /// </summary>
    public class SpreadsheetRichTextBoxCellRenderer : SpreadsheetVirtualizingCellRendererBase<RichTextBlock, RichEditBox>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetRichTextBoxCellRenderer"/> class.
        /// </summary>
        public SpreadsheetRichTextBoxCellRenderer()
            : base()
        {
            //not allow user to edit rich textbox content in formula bar 
            this.AllowEditInFormulaBar = false;

        }

        /// <summary>
        /// Initializes display UI element.
        /// </summary>
        /// <param name="rowColumnIndex">rowcolumnindex</param>
        /// <param name="uiElement">UI element</param>
        /// <param name="column">SpreadsheetColumn</param>
        protected override void OnInitializeDisplayElement(RowColumnIndex rowColumnIndex, RichTextBlock uiElement, SpreadsheetColumn column)
        {
            // The cell's rich text runs are converted into blocks of the RichTextBlock.
            RichTextBoxHelper.ConvertRichTextToBlocks(Grid, column.ExcelRange.RichText, uiElement);
            // Hit testing is turned off so pointer input reaches the grid cell instead of the text
            // block.
            uiElement.IsHitTestVisible = false; //not allow mouse action
            uiElement.TextTrimming = TextTrimming.None;

            var style = column.ExcelStyle;

            // The style is used here before the null check below, so a null style fails at this
            // point.
            uiElement.HorizontalAlignment = style.ConvertExcelHorizontalAlign();
            uiElement.VerticalAlignment = style.ConvertExcelVerticalAlign();

            uiElement.Padding = column.GetPadding(false);

            // Text wraps only when the style asks for it. Otherwise it stays on one line.
            if (style != null && style.WrapText)
                uiElement.TextWrapping = TextWrapping.Wrap;
            else
                uiElement.TextWrapping = TextWrapping.NoWrap;
        }

        /// <summary>
        /// Initializes edit UI element.
        /// </summary>
        /// <param name="rowColumnIndex">rowcolumnindex</param>
        /// <param name="uiElement">UI element</param>
        /// <param name="column">SpreadsheetColumn</param>
        protected override void OnInitializeEditElement(RowColumnIndex rowColumnIndex, RichEditBox uiElement, SpreadsheetColumn column)
        {
            uiElement.IsSpellCheckEnabled = false;
            // The editor is loaded from the range's RTF so that the formatting is kept while
            // editing.
            uiElement.Document.SetText(TextSetOptions.FormatRtf, column.ExcelRange.RichText.RtfText);
            var style = column.ExcelStyle;
            uiElement.HorizontalContentAlignment = style.ConvertExcelHorizontalAlign();
            uiElement.VerticalContentAlignment = style.ConvertExcelVerticalAlign();
            uiElement.Background = style.Color.ConvertColorToBrush();
            uiElement.Padding = column.GetPadding(true);
            uiElement.BorderThickness = new Thickness(0);
            uiElement.Margin = new Thickness(0);
            // Wrapping is only ever turned on here and never reset, so a reused editor keeps
            // wrapping from an earlier cell.
            if (style != null && style.WrapText)
                uiElement.TextWrapping = TextWrapping.Wrap;
        }

        /// <summary>
        /// Update current cell on property changes.
        /// </summary>
        /// <param name="cellRowColumnIndex">RowColumnIndex</param>
        /// <param name="uiElement">UI element</param>
        /// <param name="column">SpreadsheetColumn</param>
        protected override void OnUpdateCellStyle(RowColumnIndex cellRowColumnIndex, RichTextBlock uiElement, SpreadsheetColumn column)
        {
            this.OnInitializeDisplayElement(cellRowColumnIndex, uiElement, column);
        }

        /// <summary>
        /// Represents the void methos that returns weather the grid would handle the actiion or not.
        /// </summary>
        /// <param name="e">key routed event arguments</param>
        /// <returns>true or false</returns>
        protected override bool ShouldGridTryToHandleKeyDown(KeyRoutedEventArgs e)
        {
            var key = e.Key;
            // Enter is left to the editor rather than the grid, so the editor's key handler
            // decides between a new line and ending the edit.
            if (key == VirtualKey.Enter)
                return false;

            return base.ShouldGridTryToHandleKeyDown(e);
        }

        /// <summary>
        /// Update current edit cell on property changes.
        /// </summary>
        /// <param name="cellRowColumnIndex">RowColumnIndex</param>
        /// <param name="uiElement">UI element</param>
        /// <param name="column">SpreadsheetColumn</param>
        protected override void OnUpdateEditCellStyle(RowColumnIndex cellRowColumnIndex, RichEditBox uiElement, SpreadsheetColumn column)
        {
            this.OnInitializeEditElement(cellRowColumnIndex, uiElement, column);
        }

        /// <summary>
        /// Gets the control value.
        /// </summary>
        /// <returns>value</returns>
        public override object GetControlValue()
        {
            // While editing, the value is the editor content as RTF, which keeps the formatting.
            // Otherwise the base value is used.
            if (HasCurrentCellState && this.CurrentCellRendererElement != null)
            {
                string text = null;
                (this.CurrentCellRendererElement as RichEditBox).Document.GetText(TextGetOptions.FormatRtf, out text);
                return text;
            }
            return base.GetControlValue();
        }

        protected override void OnSaveChanges()
        {
            var range = Grid.Worksheet[CurrentCellIndex.RowIndex, CurrentCellIndex.ColumnIndex];
        }

        /// <summary>
        /// Element is entered.
        /// </summary>
        /// <param name="uiElement">ui element</param>
        protected override void OnWireEditUIElement(RichEditBox uiElement)
        {
            // handledEventsToo is true so that this handler still runs after the RichEditBox has
            // handled Enter itself.
            uiElement.AddHandler(RichEditBox.KeyDownEvent, new KeyEventHandler(uiElement_KeyDown), true);
            uiElement.TextChanged += uiElement_TextChanged;
        }

        void uiElement_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            var key = e.Key;
            if (key == VirtualKey.Enter)
            {
                // Alt+Enter is marked handled. A plain Enter stays unhandled, as the line comment
                // notes.
                e.Handled = SelectionHelper.CheckAltKeyPressed(); //returns false when alter key not pressed(handle wrapping)
            }
        }

        /// <summary>
        /// Element is leaved.
        /// </summary>
        /// <param name="uiElement">ui element</param>
        protected override void OnUnwireEditUIElement(RichEditBox uiElement)
        {
            // RemoveHandler matches on the method, so a new delegate for the same method removes
            // the one that was added.
            uiElement.RemoveHandler(RichEditBox.KeyDownEvent, new KeyEventHandler(uiElement_KeyDown));
            uiElement.TextChanged -= uiElement_TextChanged;
        }

        private void uiElement_TextChanged(object sender, RoutedEventArgs e)
        {
            // Plain text, not RTF, is reported as the changing value.
            string value = null; ;
            (sender as RichEditBox).Document.GetText(TextGetOptions.None, out value);
            CurrentCellValueChanged(value);
        }

        /// <summary>
        /// Triggers on edit element loaded.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">arguement</param>
        protected override void OnEditElementLoaded(object sender, RoutedEventArgs e)
        {
            var richEditbox = sender as RichEditBox;
            var text = this.Grid.Worksheet.Range[this.CurrentCellIndex.RowIndex, this.CurrentCellIndex.ColumnIndex].RichText.Text;
            // When the cell has text, the caret is collapsed at its end and the editor takes
            // keyboard focus. Empty text leaves both untouched.
            if (!string.IsNullOrEmpty(text))
            {
                richEditbox.Document.Selection.StartPosition = text.Length;
                richEditbox.Document.Selection.EndPosition = text.Length;
                richEditbox.Focus(FocusState.Keyboard);
            }
        }
    }
}
