/*
 * Renders a spreadsheet cell as a text block while idle and as a TorvoDex drop-down list while
 * editing. The display path copies the column's display text into the text block and applies the
 * cell style. The edit path fills the list from the cell's data validation, sizes it to the cell
 * and selects the current display text. While editing, the text in the inner SfTextBoxExt is the
 * control value. OnSaveChanges writes that value back to the worksheet cell, and selection changes
 * are reported through CurrentCellValueChanged.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.UI.Xaml.Grid.Utility;
using Syncfusion.UI.Xaml.Controls.Input;

using System.Linq;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Windows.UI.Xaml.Media;
using static System.Math;
using Windows.UI;
using Windows.Graphics.Display;

namespace Syncfusion.UI.Xaml.Spreadsheet.CellRenderer
{
    /// <summary>
    /// Specify the Torvodex cell renderer for Spreadsheet Grid
    /// </summary>
    public class SpreadsheetComboBoxCellRenderer : SpreadsheetVirtualizingCellRendererBase<TextBlock, TorvoDex>
    {
        /// <summary>
        /// Intializes the SpreadsheetComboBoxCellRenderer instance
        /// </summary>
        public SpreadsheetComboBoxCellRenderer()
        {
            // Turns off the base class's display element optimization for every cell this renderer
            // draws.
            DisplayElementOptimization = false;
        }

        /// <summary>
        /// <see cref="OnInitializeDisplayElement"/>
        /// </summary>
        protected override void OnInitializeDisplayElement(RowColumnIndex rowColumnIndex, TextBlock uiElement, SpreadsheetColumn column)
        {
            // An empty cell clears the text block and reapplies the style, so a recycled element
            // shows no earlier text.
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
        /// <see cref="OnInitializeEditElement"/>
        /// </summary>
        protected override void OnInitializeEditElement(RowColumnIndex rowColumnIndex, TorvoDex uiElement, SpreadsheetColumn column)
        {
            // The list items come from DataValidation.ValidateFormula for this cell's range,
            // worksheet and grid, so each edit initialization rebuilds the list.
            uiElement.ItemsSource = DataValidation.ValidateFormula(column.ExcelRange, this.Grid.Worksheet,this.Grid);
            // Width and height come from the grid's column and row size tables, indexed by the
            // range's column and row, so the editor takes the cell's size.
            uiElement.Width = this.Grid.ColumnWidths[column.ExcelRange.Column];
            uiElement.Height = this.Grid.RowHeights[column.ExcelRange.Row];
            // Preselects the item matching the text the cell shows now, so opening the editor
            // keeps the current value.
            uiElement.SelectedValue = this.Grid.Model.GetDisplayText(column.ExcelRange.Row, column.ExcelRange.Column);
            ApplyEditCellStyle(uiElement, column);
            uiElement.ComboBoxMode = ComboBoxModes.DropDown;
            uiElement.Padding = new Thickness(4, 0, 0, 0);
            // The themed style is loaded only when the element has no style, so a style already
            // set is kept; the "as Style" cast yields null if the key holds something else.
            if (uiElement.Style == null)
            {
               ResourceDictionary dictionary = new ResourceDictionary();
               dictionary.Source = new Uri("ms-appx:///Syncfusion.WeltaTro.UWP/Spreadsheet/Themes/Generic.xaml", UriKind.Absolute);      

                uiElement.Style = dictionary["TorvoDexStyle"] as Style;
            }
        }

        /// <summary>
        /// <see cref="OnUpdateEditCellStyle"/>
        /// </summary>
        protected override void OnUpdateEditCellStyle(RowColumnIndex cellRowColumnIndex, TorvoDex uiElement, SpreadsheetColumn column)
        {
            // Restyling reruns the whole edit initialization, so the items, size, selection and
            // style are all rebuilt, not just the style.
            this.OnInitializeEditElement(cellRowColumnIndex, uiElement, column);
        }

        /// <summary>
        /// <see cref="OnUpdateCellStyle"/>
        /// </summary>
        protected override void OnUpdateCellStyle(RowColumnIndex cellRowColumnIndex, TextBlock uiElement, SpreadsheetColumn column)
        {
            // Restyling the display element also resets its text from the column's display text.
            this.OnInitializeDisplayElement(cellRowColumnIndex, uiElement, column);
        }

        /// <summary>
        /// <see cref="GetControlValue"/>
        /// </summary>
        public override object GetControlValue()
        {
            // While a cell is current and its renderer element is a TorvoDex, the value is the
            // text of the SfTextBoxExt in its visual tree, which also holds typed text; when that
            // child is not found the result is an empty string, and in all other cases the base
            // class answers.
            if (this.HasCurrentCellState)
            {
                var comboBox = this.CurrentCellRendererElement as TorvoDex;
                if (comboBox != null)
                {
                    var presenter = comboBox.GetVisualChild<SfTextBoxExt>();
                    if (presenter == null)
                    {
                        return string.Empty;
                    }
                    else
                    {
                        return presenter.Text;
                    }
                }
            }
            return base.GetControlValue();
        }

        /// <summary>
        /// <see cref="SetControlValue"/>
        /// </summary>
        public override bool SetControlValue(object value)
        {
            // The value is pushed into the list as its SelectedValue only while a current cell is
            // being edited; otherwise the base class handles it.
            if (this.HasCurrentCellState && IsInEditing)
            {
                ((TorvoDex)this.CurrentCellRendererElement).SelectedValue = value;
                return true;
            }

            return base.SetControlValue(value);
        }

        /// <summary>
        /// <see cref="OnWireEditUIElement"/>
        /// </summary>
        protected override void OnWireEditUIElement(TorvoDex uiElement)
        {
            // The handler is attached when the edit element is wired and removed in
            // OnUnwireEditUIElement, which keeps the subscriptions paired.
            uiElement.SelectionChanged += combobox_SelectionChanged;
            base.OnWireEditUIElement(uiElement);
        }

        /// <summary>
        /// <see cref="OnUnwireEditUIElement"/>
        /// </summary>
        protected override void OnUnwireEditUIElement(TorvoDex uiElement)
        {
            uiElement.SelectionChanged -= combobox_SelectionChanged;
            base.OnUnwireEditUIElement(uiElement);
        }

        /// <summary>
        /// <see cref="OnSaveChanges"/>
        /// </summary>
        protected override void OnSaveChanges()
        {
            // GetControlValue returns the editor's text, so text typed into the box is saved even
            // if it matches no list item; the target cell comes from the current cell's row and
            // column indices.
            string value = this.GetControlValue().ToString();
            this.Grid.SetCellValue(this.Grid.Worksheet[this.CurrentCellIndex.RowIndex, this.CurrentCellIndex.ColumnIndex], value);
        }

        /// <summary>
        /// <see cref="ShouldGridTryToHandleKeyDown"/>
        /// </summary>
        protected override bool ShouldGridTryToHandleKeyDown(KeyRoutedEventArgs e)
        {
            var comboBox = this.CurrentCellRendererElement as TorvoDex;

            // Enter is handed to the grid only while a TorvoDex is current and its drop-down is
            // open; otherwise Enter returns false. Other keys use the base rule.
            switch (e.Key)
            {
                case Windows.System.VirtualKey.Enter:

                    return comboBox != null && comboBox.IsDropDownOpen;
            }
            return base.ShouldGridTryToHandleKeyDown(e);
        }

        /// <summary>
        /// <see cref="OnEditElementLoaded"/>
        /// </summary>
        protected override void OnEditElementLoaded(object sender, RoutedEventArgs e)
        {
            var comboBox = sender as TorvoDex;
            var fontSize = Round(comboBox.FontSize);
            if (comboBox.Background != new SolidColorBrush(Colors.White))
            {
                comboBox.FindVisualChildren<Popup>().FirstOrDefault().Child.FindVisualChildren<Border>().FirstOrDefault().Background = new SolidColorBrush(Colors.White);
                comboBox.HorizontalContentAlignment = HorizontalAlignment.Left;
                comboBox.FontSize = 12;
            }
            // Focus moves into the editor as soon as it loads, so key input reaches it.
            comboBox.Focus(FocusState.Programmatic);
            comboBox.SelectionChanged += combobox_SelectionChanged;
            // Text that started the edit is copied into the inner text box and the caret is placed
            // after it: for a first key 'a', Text becomes "a" and SelectionStart is 1, so further
            // typing appends.
            if (this.PreviewInputText != null)
            {
                var textBox = comboBox.GetVisualChild<SfTextBoxExt>();
                if (textBox != null)
                {
                    textBox.Text = this.PreviewInputText.ToString();
                    textBox.SelectionStart = textBox.Text.Length;
                }
            }
        }

        private void combobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TorvoDex comboBox = sender as TorvoDex;
            // A null SelectedValue is not reported; otherwise its string form is passed to
            // CurrentCellValueChanged.
            if (comboBox.SelectedValue != null)
            {
                this.CurrentCellValueChanged(comboBox.SelectedValue.ToString());
            }
        }
    }
}
