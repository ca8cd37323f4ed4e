/*
 * Renders a worksheet cell that carries a hyperlink and handles its editing. For display, a
 * HyperlinkButton holds a TextBlock with one underlined Run, and the text, tooltip and Tag all
 * come from the range's last hyperlink. For editing, a TextBox shows the cell value. The wire and
 * unwire overrides attach and detach matching handler pairs on the display and edit elements. A
 * character received before editing starts is kept in PreviewInputText and consumed when the
 * editor loads. Saving reads the TextBox text back and either drops the last hyperlink when the
 * text is empty or hands the text to Grid.SetCellValue.
 */
using System;
using System.Linq;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.UI.Xaml.Grid;
using Windows.ApplicationModel.Core;
using Windows.Storage.Streams;
using Windows.UI.Popups;
using Windows.Storage;
using Windows.UI.Text;
using Syncfusion.UI.Xaml.Spreadsheet;
using Syncfusion.XlsIO;

using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Input;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Xaml.Documents;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Interactivity;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Converter;

namespace Syncfusion.UI.Xaml.Spreadsheet.CellRenderer
{
    /// <summary>
    /// Represents a class that process a hyperlink cell renderer action.
    /// </summary>
    public class SpreadsheetHyperlinkCellRenderer : SpreadsheetVirtualizingCellRendererBase<HyperlinkButton, TextBox>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetHyperlinkCellRenderer"/> class.
        /// </summary>
        public SpreadsheetHyperlinkCellRenderer()
            : base()
        {
        }

        /// <summary>
        /// Initializes display UI element.
        /// </summary>
        /// <param name="rowColumnIndex">rowcolumnindex</param>
        /// <param name="uiElement">UI element</param>
        /// <param name="column">SpreadsheetColumn</param>
        protected override void OnInitializeDisplayElement(RowColumnIndex rowColumnIndex, HyperlinkButton uiElement, SpreadsheetColumn column)
        {

            // Only ranges with at least one hyperlink are populated; with a count of zero the
            // button is left exactly as it was.
            if (column.ExcelRange.Hyperlinks.Count > 0)
            {
                TextBlock textBlock = null;
                // The last entry drives the text, tooltip and Tag. For example, with Count 3 the
                // link at index 2 is used, the same choice OpenHyperlink makes.
                IHyperLink hyperlink = (column.ExcelRange.Hyperlinks[column.ExcelRange.Hyperlinks.Count - 1]);

                Run run = new Run();
                Underline underline = null;

                // NavigateUri is cleared so the button does not launch a URI by itself; opening is
                // done by the Click handler OpenHyperlink.
                uiElement.NavigateUri = null;
                ToolTipService.SetPlacement(uiElement, PlacementMode.Bottom);
                if (!string.IsNullOrEmpty(hyperlink.ScreenTip))
                {
                    ToolTipService.SetToolTip(uiElement, hyperlink.ScreenTip);
                }
                else
                {
                    // With no screen tip, the tooltip is the address, a hyphen, the resource text
                    // and a period.
                    ToolTipService.SetToolTip(uiElement, hyperlink.Address + "-" + GridResourceWrapper.HLink_ToolTip + ".");
                }
                // A recycled button already holds a TextBlock, and clearing its inlines stops runs
                // from earlier cells from piling up.
                if (uiElement.Content is TextBlock && uiElement.Content != null)
                {
                    textBlock = uiElement.Content as TextBlock;
                    textBlock.Inlines.Clear();
                }
                else
                {
                    textBlock = new TextBlock();
                }

                // Each call adds exactly one fresh Underline wrapping the single Run.
                underline = new Underline();
                underline.Inlines.Add(run);
                textBlock.Inlines.Add(underline);
                // A display text starting with "=" takes the column's DisplayText when that is
                // non-empty. Any other non-empty display text takes the range's DisplayText. An
                // empty display text falls back to the raw address.
                if (!string.IsNullOrEmpty(hyperlink.TextToDisplay) && hyperlink.TextToDisplay.StartsWith("=") && !string.IsNullOrEmpty(column.DisplayText))
                {
                    run.Text = column.DisplayText;
                }
                else if (!string.IsNullOrEmpty(hyperlink.TextToDisplay))
                {
                    run.Text = column.ExcelRange.DisplayText;
                }
                else
                {
                    run.Text = hyperlink.Address;
                }
                if (!string.IsNullOrEmpty(hyperlink.Address))
                {
                    // Tag carries the address to OpenHyperlink. An empty address leaves Tag
                    // unassigned here.
                    uiElement.Tag = hyperlink.Address;
                }

                // Blue is the default colour; when a style exists, the font colour below replaces
                // it.
                textBlock.Foreground = new SolidColorBrush(Colors.Blue);
                uiElement.Content = textBlock;
                var style = column.ExcelStyle;
                var horizontalAligment = Windows.UI.Xaml.TextAlignment.Left;
                // The ref alignment starts as Left, and only the returned value is applied to the
                // button.
                uiElement.HorizontalAlignment = column.GetHorizontalAlignment(ref horizontalAligment, null, default(RowColumnIndex), false);
                uiElement.VerticalAlignment = column.GetVerticalAlignment();
                var padding = column.GetPadding(false);
                // Top and bottom padding are each reduced by 1, so a padding of (2,2,2,2) becomes
                // (2,1,2,1).
                uiElement.Padding = new Thickness(padding.Left, padding.Top - 1, padding.Right, padding.Bottom - 1);
                if (style != null)
                {
                    textBlock.Foreground = SpreadsheetImportExtension.ConvertColorToBrush(style.Font.RGBColor);
                    uiElement.Background = SpreadsheetImportExtension.ConvertColorToBrush(style.Interior.Color);
                    uiElement.FontStyle = (style.Font.Italic) ? FontStyle.Italic : FontStyle.Normal;
                    uiElement.FontWeight = style.Font.Bold ? FontWeights.Bold : FontWeights.Normal;
                    uiElement.FontFamily = new FontFamily(style.Font.FontName.ToString());
                    // The size is applied only when the style's font size is positive; otherwise
                    // the TextBlock keeps its current size.
                    if (style.Font.Size > 0)
                    {
                        textBlock.FontSize = SpreadsheetTextBoxPaint.GetFontSize(Grid, style);
                    }
                    uiElement.BorderThickness = new Thickness(0);
                    // A margin of -1 on every side.
                    uiElement.Margin = new Thickness(-1);
                    textBlock.TextWrapping = (style.WrapText) ? TextWrapping.Wrap : TextWrapping.NoWrap;
                }
                else
                {
                    // Without a style, the button gets black text, a transparent background and
                    // the workbook's standard font. The TextBlock's own Foreground, set to blue
                    // above, still takes precedence over the button's Foreground.
                    uiElement.Foreground = new SolidColorBrush(Colors.Black);
                    uiElement.Background = new SolidColorBrush(Colors.Transparent);
                    uiElement.FontWeight = FontWeights.Normal;
                    textBlock.FontSize = SpreadsheetTextBoxPaint.GetFontSize(Grid, null);
                    uiElement.FontFamily = new FontFamily(Grid.Spreadsheet.Workbook.StandardFont);
                    uiElement.BorderThickness = new Thickness(0);
                    uiElement.FontStyle = FontStyle.Normal;
                    uiElement.Margin = new Thickness(-1);
                    textBlock.TextWrapping = TextWrapping.NoWrap;
                }
            }
        }

        /// <summary>
        /// Initializes edit UI element.
        /// </summary>
        /// <param name="rowColumnIndex">rowcolumnindex</param>
        /// <param name="uiElement">UI element</param>
        /// <param name="column">SpreadsheetColumn</param>
        protected override void OnInitializeEditElement(RowColumnIndex rowColumnIndex, TextBox uiElement, SpreadsheetColumn column)
        {
            object value = null;
            // A date-time cell is edited through its DateTime value rather than Value. Either
            // value is converted to text with ToString, and null gives an empty string.
            if (column.ExcelRange.HasDateTime)
            {
                value = column.ExcelRange.DateTime;
            }
            else
            {
                value = column.ExcelRange.Value;
            }
            uiElement.Text = value != null ? value.ToString() : string.Empty;
            // The editor always wraps, whatever the cell's wrap setting is.
            uiElement.TextWrapping = TextWrapping.Wrap;
            uiElement.IsSpellCheckEnabled = false;
            //Apply style
            ApplyEditCellStyle(uiElement, column);
        }

        /// <summary>
        /// Update current cell on property changes.
        /// </summary>
        /// <param name="cellRowColumnIndex">RowColumnIndex</param>
        /// <param name="uiElement">UI element</param>
        /// <param name="column">SpreadsheetColumn</param>
        protected override void OnUpdateCellStyle(RowColumnIndex cellRowColumnIndex, HyperlinkButton uiElement, SpreadsheetColumn column)
        {
            // Any style change rebuilds the whole display element.
            this.OnInitializeDisplayElement(cellRowColumnIndex, uiElement, column);
        }

        /// <summary>
        /// Update current edit cell on property changes.
        /// </summary>
        /// <param name="cellRowColumnIndex">RowColumnIndex</param>
        /// <param name="uiElement">UI element</param>
        /// <param name="column">SpreadsheetColumn</param>
        protected override void OnUpdateEditCellStyle(RowColumnIndex cellRowColumnIndex, TextBox uiElement, SpreadsheetColumn column)
        {
            this.OnInitializeEditElement(cellRowColumnIndex, uiElement, column);
        }

        /// <summary>
        /// Triggers on edit element loaded.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">arguement</param>
        protected override void OnEditElementLoaded(object sender, RoutedEventArgs e)
        {
            TextBox editElement = (TextBox)sender;
            // When editing began with a typed character, that character replaces the editor text
            // and the caret goes after it. Otherwise the caret goes to the end of the existing
            // text.
            if (this.PreviewInputText != null)
            {
                editElement.Text = this.PreviewInputText.ToString();
                editElement.SelectionStart = this.PreviewInputText.ToString().Length;
            }
            else
            {
                editElement.SelectionStart = editElement.Text.Length;
            }
            // PreviewInputText is cleared so the next edit session does not reuse a stale
            // character.
            this.PreviewInputText = null;
            editElement.Focus(FocusState.Programmatic);
        }

        /// <summary>
        /// Event triggers on editor text changed.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">argument</param>
        void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textbox = (TextBox)sender;
            // Every text change is pushed to CurrentCellValueChanged.
            CurrentCellValueChanged(textbox.Text);
        }

        /// <summary>
        /// Gets the control value.
        /// </summary>
        /// <returns>value</returns>
        public override object GetControlValue()
        {
            // While a cell is being edited, the current renderer element is the TextBox and its
            // text is the value; otherwise the base result is returned.
            if (HasCurrentCellState && this.CurrentCellRendererElement != null)
            {
                return (this.CurrentCellRendererElement as TextBox).Text;
            }

            return base.GetControlValue();
        }

        /// <summary>
        /// Sets the control value.
        /// </summary>
        /// <param name="value">value</param>
        /// <returns>bool type</returns>
        public override bool SetControlValue(object value)
        {
            // While editing, null is written to the TextBox as an empty string and true is
            // returned.
            if (HasCurrentCellState && this.CurrentCellRendererElement != null)
            {
                (this.CurrentCellRendererElement as TextBox).Text = value == null ? string.Empty : value.ToString();
                return true;
            }

            return base.SetControlValue(value);
        }

        /// <summary>
        /// Element is entered.
        /// </summary>
        /// <param name="uiElement">ui element</param>
        protected override void OnWireEditUIElement(TextBox uiElement)
        {
            // These handlers must stay paired with the removals in OnUnwireEditUIElement, or
            // recycled editors would collect duplicate handlers.
            uiElement.TextChanged += OnTextChanged;
            uiElement.ContextMenuOpening += uiElement_ContextMenuOpening;
            base.OnWireEditUIElement(uiElement);
        }

        /// <summary>
        /// Triggers on context menu opening.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">arguement</param>
        void uiElement_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // The editor's context menu is suppressed when the grid disallows editor context
            // menus.
            if (!this.Grid.AllowEditorsContextMenu)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Element is leaved.
        /// </summary>
        /// <param name="uiElement">ui element</param>
        protected override void OnUnwireEditUIElement(TextBox uiElement)
        {
            uiElement.TextChanged -= OnTextChanged;
            uiElement.ContextMenuOpening -= uiElement_ContextMenuOpening;
            base.OnUnwireEditUIElement(uiElement);
        }
        /// <summary>
        /// Character entered.
        /// </summary>
        /// <param name="args">arguments</param>
        protected override void OnCharacterReceived(CharacterReceivedEventArgs args)
        {
            base.OnCharacterReceived(args);
            // The key code is converted to a char. Code 8 stores an empty preview, and any other
            // character becomes the preview text that OnEditElementLoaded puts into the editor.
            char c = Convert.ToChar(args.KeyCode);
            if (c.ToString() != ((char)8).ToString())
                PreviewInputText = c.ToString();
            else
                PreviewInputText = string.Empty;
        }

        /// <summary>
        /// Element is entered.
        /// </summary>
        /// <param name="uiElement">UI element</param>
        protected override void OnWireDisplayUIElement(HyperlinkButton uiElement)
        {
            var hyperlinkcontrol = uiElement;
            // Click opens the link, while pointer enter and exit switch the window cursor between
            // hand and arrow.
            hyperlinkcontrol.Click += OpenHyperlink;
            hyperlinkcontrol.PointerEntered += hyperlinkcontrol_PointerEntered;
            hyperlinkcontrol.PointerExited += hyperlinkcontrol_PointerExited;
            base.OnWireDisplayUIElement(uiElement);
        }

        /// <summary>
        /// Triggers on pointer exited.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argument</param>
        void hyperlinkcontrol_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            // The arrow cursor is restored once the pointer leaves the button.
            Window.Current.CoreWindow.PointerCursor = new CoreCursor(CoreCursorType.Arrow, 1);
        }

        /// <summary>
        /// Triggers on pointer entered.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argument</param>
        void hyperlinkcontrol_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            Window.Current.CoreWindow.PointerCursor = new CoreCursor(CoreCursorType.Hand, 1);
        }

        /// <summary>
        /// element is leaved.
        /// </summary>
        /// <param name="uiElement">UI Element</param>
        protected override void OnUnwireDisplayUIElement(HyperlinkButton uiElement)
        {
            // These removals mirror OnWireDisplayUIElement so a recycled button keeps only one set
            // of handlers.
            uiElement.Click -= OpenHyperlink;
            uiElement.PointerEntered -= hyperlinkcontrol_PointerEntered;
            uiElement.PointerExited -= hyperlinkcontrol_PointerExited;
            base.OnUnwireDisplayUIElement(uiElement);
        }

        /// <summary>
        /// Triggers Hyperlink open.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argument</param>
        protected internal virtual async void OpenHyperlink(object sender, RoutedEventArgs e)
        {
            var hyperlink = sender as HyperlinkButton;
            // The button's parent is cast to GridCell, whose row and column locate the worksheet
            // range.
            var cell = hyperlink.Parent as GridCell;
            // The current cell moves first, so a click always selects the cell even when the link
            // is not opened.
            this.Grid.CurrentCell.MoveCurrentCell(cell.RowIndex, cell.ColumnIndex);
            var range = Grid.Worksheet[cell.RowIndex, cell.ColumnIndex];
            // The last hyperlink is chosen, matching the one used for display.
            var link = range.Hyperlinks[range.Hyperlinks.Count - 1];

            // With Ctrl held, the click only selects the cell; otherwise the link opens using the
            // address stored in Tag.
            if (link != null && !SelectionHelper.CheckControlKeyPressed())
            {
                await GridExcelHelper.OpenHyperlink(link, this.Grid, Convert.ToString(hyperlink.Tag));
            }
        }

        /// <summary>
        /// Cell request navigate method.
        /// </summary>
        /// <param name="args">cell request navigate event arguments</param>
        /// <returns>true if event will be handled</returns>
        protected bool cellRequestNavigate(CellRequestNavigateEventArgs args)
        {
            // The grid's navigation handler decides the result, which is returned unchanged.
            return Grid.OnCellRequestNavigate(args);
        }

        /// <summary>
        /// Trigger on save changes.
        /// </summary>
        protected override void OnSaveChanges()
        {
            try
            {

                // The worksheet range is found from the current cell index, and the new value is
                // read from the TextBox.
                var range = this.Grid.Worksheet[CurrentCellIndex.RowIndex, CurrentCellIndex.ColumnIndex];
                var cellValue = GetControlValue().ToString();
                if (range != null)
                {
                    // Empty text removes the range's last hyperlink, writes the empty value and
                    // commits it through the model.
                    if (string.IsNullOrEmpty(cellValue))
                    {
                        range.Hyperlinks.RemoveAt(range.Hyperlinks.Count - 1);
                        range.Value = cellValue;
                        this.Grid.Model.OnCommitCellValue(this.CurrentCellIndex, cellValue);
                    }
                    else
                    {
                        // Non-empty text is written through Grid.SetCellValue.
                        Grid.SetCellValue(range, cellValue);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Get row index from given string.
        /// </summary>
        /// <param name="s">string to be checked</param>
        /// <returns>row index</returns>
        private int RowIndex(string s)
        {
            int index;
            int pos;

            pos = 0;
            // Leading letters are skipped and the remainder is parsed. "B12" gives 12, while "B",
            // "12x" and "B1x" give -1.
            while (pos < s.Length && Char.IsLetter(s[pos]))
            {
                pos++;
            }

            if (pos < s.Length && Int32.TryParse(s.Substring(pos), out index))
            {
                return index;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Get column index from given string.
        /// </summary>
        /// <param name="s">string to be checked</param>
        /// <returns>column index</returns>
        private int ColIndex(string s)
        {
            int pos;
            int val;

            pos = 0;
            val = 0;
            s = s.ToUpper();
            // Letters are read as base-26 digits with A worth 1, after converting to upper case,
            // so "ab" gives 1*26 + 2 = 28. Reading stops at the first non-letter, and a string
            // with no leading letters gives 0.
            while (pos < s.Length && Char.IsLetter(s[pos]))
            {
                val *= 26;
                val += (s[pos] - 'A') + 1;
                pos++;
            }

            return val;
        }
    }
}
