/*
 * Turns mouse drags, arrow keys and sheet switches into cell references typed into a formula being
 * edited, and parses the references already in that text back into grid ranges for highlighting.
 * The text lives in the current cell's TextBox and the formula bar, or, after Start(), in
 * selectedRangeValue until End() returns it. SetRendererText writes each new reference and calls
 * ParseRendererText, which refills SelectedFormulaRanges and ExistingFormulaRanges before the
 * selection panel is invalidated. The methods share an anchor cell, a moving end cell,
 * FormulaRange, the inserted text CurrentFormulaRange and several mode flags.
 * OnCurrentCellStartEditing or SetEditingGrid sets EditingGrid, ActiveGridChanging runs before
 * ActiveGridChanged, and OnCurrentCellEndEdit resets the state.
 */
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// Represents the FormulaRangeSelectionController.
    /// </summary>
    public class FormulaRangeSelectionController : IDisposable
    {
        #region Fields

        /// <summary>
        /// Identifies that range is selecting or not.
        /// </summary>
        private bool rangeSelection = false;

        /// <summary>
        /// Represents the RangeSelectionStart to get the cursor position.
        /// </summary>
        private int rangeSelectionStart = 0;

        /// <summary>
        /// Gets or sets the selected range value.
        /// </summary>
        /// <value>The selected range value.</value>
        private string selectedRangeValue = " ";

        /// <summary>
        /// Reference text produced by the latest SetRendererText call, such as "B2:C4" or
        /// "Sheet2!B2". While a drag or Shift extension is in progress, SetRendererText removes
        /// this text before inserting the new one, so the reference is replaced instead of
        /// appended. It is cleared on typed text changes and when focus moves to the formula bar
        /// after a sheet switch.
        /// </summary>
        private string lastSelectedRange;

        /// <summary>
        /// True from a pointer press made while a formula is being edited until the pointer is
        /// released. While it is set, OnTextChanged keeps CurrentFormulaRange, and auto-scroll
        /// events may extend the range.
        /// </summary>
        private bool isInSelection;

        /// <summary>
        /// Set while the left button is dragged and during Shift-key extension. When it is true,
        /// SetRendererText treats lastSelectedRange, not the whole CurrentFormulaRange, as the text
        /// to replace. It is cleared on release, on press, on non-Shift key moves and when a
        /// non-navigation key is typed.
        /// </summary>
        private bool isInMove;

        /// <summary>
        /// Refreshed on press, release, key down and in SetRendererText. When it is true, a new
        /// reference is joined to CurrentFormulaRange with a separator instead of replacing it, and
        /// OnTextChanged leaves the current reference alone.
        /// </summary>
        private bool isCtrlKeyPressed;

        /// <summary>
        /// Editor text prepared by ActiveGridChanging, with the last reference removed or rewritten
        /// for the new sheet. ActiveGridChanged writes it back into the editor, so the adjusted
        /// text survives the grid switch.
        /// </summary>
        private string rText = string.Empty;

        /// <summary>
        /// Anchor cell of the range being built. It is set on press, when editing starts and after
        /// every non-Shift key move. Shift navigation and drags span from it to the moving end. A
        /// row or column below 1 means the anchor is on a header.
        /// </summary>
        internal RowColumnIndex StartRowColumnIndex;

        /// <summary>
        /// Moving end of the range. ProcessKeyNavigation steps it by one cell, page or edge, and
        /// ProcessShiftKeyNavigation pushes it to the outer edge of merged blocks.
        /// </summary>
        internal RowColumnIndex LastRowColumnIndex;

        /// <summary>
        /// Range currently being selected. It is a field rather than a property because
        /// AdjustBasedOnCoveredCell takes it by ref to widen it over merged cells.
        /// </summary>
        internal GridRangeInfo FormulaRange;

        /// <summary>
        /// Grid of the sheet now shown. Nothing here assigns it except Dispose, which sets it to
        /// null. Nearly every method dereferences it, so it must be set before any handler runs.
        /// </summary>
        internal SpreadsheetGrid ActiveGrid;

        #endregion Fields
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FormulaRangeSelectionController"/> class.
        /// </summary>
        public FormulaRangeSelectionController()
        {
            // Both lists start empty. ParseRendererText clears and refills them on each text
            // change, and Dispose sets them to null.
            this.SelectedFormulaRanges = new List<GridRangeInfo>();
            this.ExistingFormulaRanges = new List<GridRangeInfo>();
            // Mouse selection, selection while editing and key navigation all start enabled.
            // EnableKeyNavigation is then toggled per interaction.
            this.AllowMouseSelection = true;
            this.AllowSelectionOnEditing = true;
            this.EnableKeyNavigation = true;
        }

        #endregion Constructor
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether this instance is in selection.
        /// </summary>
        /// <value><c>true</c> if this instance is in selection; otherwise, <c>false</c>.</value>
        public bool AllowMouseSelection { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [allow selection on editing].
        /// </summary>
        /// <value><c>true</c> if [allow selection on editing]; otherwise, <c>false</c>.</value>
        public bool AllowSelectionOnEditing { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is formula editing.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is formula editing; otherwise, <c>false</c>.
        /// </value>
        internal bool IsFormulaEditing
        {
            get
            {
                // In explicit range-selection mode the answer is true whatever the text is.
                // Otherwise it depends on the editor text: "=SUM(" gives true, "SUM(" gives false,
                // and no editor gives false.
                if (rangeSelection)
                {
                    return true;
                }
                else
                {
                    if (this.CurrentCellRendererElement != null && this.CurrentCellRendererElement.Text.StartsWith("="))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Gets the current cell renderer element.
        /// </summary>
        /// <value>The current cell renderer element.</value>
        private TextBox CurrentCellRendererElement
        {
            get
            {
                // Prefers EditingGrid when it differs from ActiveGrid, so after switching to
                // another sheet the editor of the original cell is still returned. The result is
                // null unless that grid's current cell is editing with a renderer, or when the
                // renderer element is not a TextBox.
                SpreadsheetGrid editingGrid = this.EditingGrid != null && this.EditingGrid != this.ActiveGrid ? this.EditingGrid : this.ActiveGrid;
                if (editingGrid != null && editingGrid.CurrentCell.IsEditing && editingGrid.CurrentCell.Column != null && editingGrid.CurrentCell.Column.Renderer != null)
                {
                    return editingGrid.CurrentCell.Column.Renderer.CurrentCellRendererElement as TextBox;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets or sets the selecting range.
        /// </summary>
        /// <value>The selecting range.</value>
        internal string CurrentFormulaRange { get; set; }

        /// <summary>
        /// Set when Return, Tab, Escape or a click sends the user back to the sheet whose cell is
        /// being edited. ActiveGridChanging then skips rewriting the text, and ActiveGridChanged
        /// skips inserting a sheet reference.
        /// </summary>
        internal bool BackToEditingGrid { get; set; }

        /// <summary>
        /// True once the reference being built belongs to a sheet switched to during editing.
        /// SetRendererText then prefixes new references with the active sheet name, and
        /// ParseRendererText counts matching ranges as selected.
        /// </summary>
        internal bool IsInSheetReference { get; set; }

        /// <summary>
        /// True while EditingGrid differs from ActiveGrid and its cell is still editing. In that
        /// state, formula bar keys and pointer presses route back to the editing grid, and
        /// GetGridRange accepts any sheet prefix.
        /// </summary>
        internal bool IsSheetNavigated { get; set; }

        /// <summary>
        /// When false, HandleKeyDown lets arrow keys move the text caret instead of selecting
        /// cells. Clicking the editor or the formula bar clears it, as does an arrow key pressed
        /// where no reference can go. Start of editing and a pointer press that can insert a
        /// reference set it again.
        /// </summary>
        internal bool EnableKeyNavigation { get; set; }

        /// <summary>
        /// Grid whose current cell holds the formula. After a sheet switch it differs from
        /// ActiveGrid until the user returns.
        /// </summary>
        internal SpreadsheetGrid EditingGrid { get; set; }

        /// <summary>
        /// Ranges whose text belongs to the reference being built (CurrentFormulaRange). Each piece
        /// of a Ctrl-joined reference is added once.
        /// </summary>
        internal List<GridRangeInfo> SelectedFormulaRanges { get; set; }

        /// <summary>
        /// Ranges of other references already in the formula. They are not collected while the user
        /// is on another sheet.
        /// </summary>
        internal List<GridRangeInfo> ExistingFormulaRanges { get; set; }

        /// <summary>
        /// Gets or sets the value of is in key navigation.
        /// </summary>
        internal bool isInKeyNavigation { get; set; }

        #endregion Properties
        #region Methods

        /// <summary>
        /// Starts the range selection.
        /// </summary>
        public void Start()
        {
            // Switches to explicit mode, where references go into selectedRangeValue at
            // rangeSelectionStart instead of into the cell editor.
            this.rangeSelection = true;
        }

        /// <summary>
        /// Ends the range selection.
        /// </summary>
        /// <returns>Entered range.</returns>
        public string End()
        {
            // Hands back the accumulated text and resets it to a single space, the same value the
            // field starts with. OnCurrentCellEndEdit then clears rangeSelection and the other
            // per-edit state, so ActiveGrid must still be set.
            string value = this.selectedRangeValue;
            this.selectedRangeValue = " ";
            this.OnCurrentCellEndEdit();
            return value;
        }

        /// <summary>
        /// Determines whether this instance is in selection.
        /// </summary>
        /// <returns><c>true</c> if this instance is in selection; otherwise, <c>false</c>.</returns>
        internal bool IsInSelection()
        {
            return this.rangeSelection;
        }

        /// <summary>
        /// Processes the mouse pointer events.
        /// </summary>
        /// <param name="args">Returns the grid mouse event arguments.</param>
        /// <param name="rowcolIndex">Returns the rowcolumn index.</param>
        /// <returns><c>True</c> if mouse event processed; otherwise <c>false</c></returns>
        protected internal virtual bool HandlePointerOperations(GridPointerEventArgs args, RowColumnIndex rowcolIndex)
        {
            // Returning false leaves the pointer event to the grid's normal cell selection
            // whenever no formula is being edited.
            if (!this.IsFormulaEditing)
            {
                return false;
            }

            // Each operation goes to its own handler with the original mouse arguments. Other
            // operations fall through to false.
            if (args.Operation == PointerOperation.Pressed)
            {
                return this.OnPointerPressed(args.OriginalEventArgs as MouseEventArgs, rowcolIndex);
            }
            else if (args.Operation == PointerOperation.Move)
            {
                return this.OnPointerMoved(args.OriginalEventArgs as MouseEventArgs, rowcolIndex);
            }
            else if (args.Operation == PointerOperation.Released)
            {
                return this.OnPointerReleased(args.OriginalEventArgs as MouseEventArgs, rowcolIndex);
            }

            return false;
        }

        /// <summary>
        /// Called when [U user interface element pointer pressed].
        /// </summary>
        internal void OnUiElement_PointerPressed()
        {
            if (this.IsFormulaEditing)
            {
                // Clicking into the editor hands arrow keys back to the caret. Forgetting the
                // current reference means the next selection is inserted at the caret rather than
                // replacing earlier text. The text is re-parsed so the existing references stay
                // highlighted.
                this.EnableKeyNavigation = false;
                this.CurrentFormulaRange = string.Empty;
                this.ParseRendererText(this.CurrentCellRendererElement.Text);
                this.ActiveGrid.VisualContainer.SelectionPanel.Invalidate();
            }
        }

        /// <summary>
        /// Called when [u user interface Element_ got focus].
        /// </summary>
        internal void OnUiElementGotFocus()
        {
            if (this.CurrentCellRendererElement != null && !this.rangeSelection)
            {
                int selectStart = this.CurrentCellRendererElement.SelectionStart;
                if (this.IsFormulaEditing && this.CurrentCellRendererElement.SelectionStart < 0 && this.CurrentCellRendererElement.Text.Length > 1)
                {
                    int length = this.CurrentCellRendererElement.Text.Length;
                }
            }
        }

        internal bool SetEditingGrid(SpreadsheetGrid grid)
        {
            // The text to test comes from selectedRangeValue in explicit mode, and otherwise from
            // the cell editor.
            string renderedText = "";
            if (this.rangeSelection)
            {
                renderedText = this.selectedRangeValue != null ? this.selectedRangeValue : string.Empty;
            }
            else
            {
                renderedText = this.CurrentCellRendererElement != null ? this.CurrentCellRendererElement.Text : string.Empty;
            }

            // The active grid becomes the editing grid only when the spreadsheet allows formula
            // range selection and the caret sits where a reference may be typed; otherwise the
            // method returns false.
            if (this.ActiveGrid.Spreadsheet.AllowFormulaRangeSelection && this.CanSelectFormulaRange(renderedText))
            {
                this.EditingGrid = this.ActiveGrid;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Called when [active grid changing].
        /// </summary>
        internal void ActiveGridChanging(SpreadsheetGrid grid)
        {
            this.BackToEditingGrid = this.BackToEditingGrid;
            // The text is rewritten only when an editor exists and the move is not a return to the
            // editing sheet; in the other case rText just captures the current text.
            if (this.CurrentCellRendererElement != null && !this.BackToEditingGrid)
            {
                string renderText = this.CurrentCellRendererElement.Text;
                int selectionStart = this.CurrentCellRendererElement.SelectionStart;
                // The caret position is read from the formula bar when it has focus, since typing
                // then happens there.
                selectionStart = this.ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.Focused ? this.ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.SelectionStart : this.CurrentCellRendererElement.SelectionStart;
                // When leaving the sheet that holds the edited cell, the last inserted reference
                // is cut from just before the caret. Example: text "=A1+B2", CurrentFormulaRange
                // "B2", caret 6 gives Remove(4, 2), leaving "=A1+".
                if (this.EditingGrid == this.ActiveGrid)
                {
                    if (!string.IsNullOrEmpty(this.CurrentFormulaRange))
                    {
                        string oldSheetRange = this.CurrentFormulaRange;
                        if (renderText.Contains(oldSheetRange))
                        {
                            // This assumes the reference ends exactly at the caret, which holds
                            // right after SetRendererText has placed the caret behind it.
                            renderText = renderText.Remove(selectionStart - oldSheetRange.Length, oldSheetRange.Length);
                            // Only the part before the first argument separator is kept. With a
                            // comma separator, "Sheet1!A1,Sheet1!B2" becomes "Sheet1!A1".
                            int index = oldSheetRange.IndexOf(FormulaEngine.ParseArgumentSeparator);
                            index = index > -1 ? index : oldSheetRange.Length;
                            oldSheetRange = oldSheetRange.Substring(0, index);
                            // A reference naming the old sheet is renamed to the new one. Quotes
                            // are dropped when the new name has no space and added when it has
                            // one: "Sheet1!A1" moving to "My Data" gives "'My Data'!A1".
                            if (oldSheetRange.Contains(this.ActiveGrid.SheetName))
                            {
                                oldSheetRange = oldSheetRange.Replace(this.ActiveGrid.SheetName, grid.SheetName);
                                if (!grid.SheetName.Contains(" ") && oldSheetRange.Contains("'"))
                                {
                                    oldSheetRange = oldSheetRange.Replace("'", "");
                                }
                                else if (grid.SheetName.Contains(" ") && !oldSheetRange.Contains("'"))
                                {
                                    oldSheetRange = oldSheetRange.Replace(grid.SheetName, "'" + grid.SheetName + "'");
                                }
                            }

                            this.CurrentFormulaRange = oldSheetRange;
                            // Outside a sheet reference the trimmed text is dropped. Inside one,
                            // it is appended back to the end of the text.
                            if (this.IsInSheetReference == false)
                            {
                                this.CurrentFormulaRange = string.Empty;
                            }
                            else
                            {
                                renderText += this.CurrentFormulaRange;
                            }
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(this.CurrentFormulaRange) && renderText.Contains(this.CurrentFormulaRange))
                {
                    renderText = renderText.Remove(selectionStart - this.CurrentFormulaRange.Length, this.CurrentFormulaRange.Length);
                    int index = this.CurrentFormulaRange.IndexOf(FormulaEngine.ParseArgumentSeparator);
                    index = index > -1 ? index : this.CurrentFormulaRange.Length;
                    this.CurrentFormulaRange = this.CurrentFormulaRange.Substring(0, index);
                    if (this.CurrentFormulaRange.Contains(this.ActiveGrid.SheetName))
                    {
                        this.CurrentFormulaRange = this.CurrentFormulaRange.Replace(this.ActiveGrid.SheetName, grid.SheetName);
                        if (!grid.SheetName.Contains(" ") && this.CurrentFormulaRange.Contains("'"))
                        {
                            this.CurrentFormulaRange = this.CurrentFormulaRange.Replace("'", "");
                        }
                    }

                    if (this.IsInSheetReference == false)
                    {
                        this.CurrentFormulaRange = string.Empty;
                    }
                    if (this.EditingGrid != null)
                    {
                        this.CurrentFormulaRange = this.CurrentFormulaRange;
                    }

                    renderText += this.CurrentFormulaRange;
                }

                // With nothing left, the reference starts as the new sheet prefix, for example
                // "Sheet2!" or "'My Data'!". ActiveGridChanged inserts it at the caret.
                if (string.IsNullOrEmpty(this.CurrentFormulaRange))
                {
                    string sheetName = grid.SheetName;
                    if (sheetName.Contains(" "))
                    {
                        sheetName = "'" + grid.SheetName + "'";
                    }

                    this.CurrentFormulaRange = sheetName + "!";
                }

                this.CurrentFormulaRange = this.CurrentFormulaRange;
                // Moving to any grid other than the editing grid marks the edit as navigated.
                // IsInSheetReference is set in every case on this path.
                if (this.EditingGrid != null && grid != this.EditingGrid)
                {
                    this.IsSheetNavigated = true;
                    this.IsInSheetReference = true;
                }
                this.IsSheetNavigated = this.IsSheetNavigated;
                this.IsInSheetReference = true;
                // The prepared text is held for ActiveGridChanged, which writes it into the editor
                // after the switch.
                this.rText = renderText;
                // The caret moves past the reference when the text contains it, and otherwise goes
                // to the end. It is then clamped to the editor's current text length, which is
                // taken before rText is applied.
                selectionStart = this.CurrentFormulaRange != null && renderText.Contains(this.CurrentFormulaRange) ? (selectionStart + this.CurrentFormulaRange.Length) : this.CurrentCellRendererElement.Text.Length;
                selectionStart = selectionStart <= this.CurrentCellRendererElement.Text.Length ? selectionStart : this.CurrentCellRendererElement.Text.Length;
                this.CurrentCellRendererElement.SelectionStart = selectionStart;
                this.SelectedFormulaRanges = this.SelectedFormulaRanges;
            }
            else
            {
                this.rText = this.CurrentCellRendererElement != null ? this.CurrentCellRendererElement.Text : string.Empty;
            }
        }

        /// <summary>
        /// Called when [active grid changed].
        /// </summary>
        internal void ActiveGridChanged(SpreadsheetGrid grid)
        {
            // Recomputed on every switch: true only when editing continues on a grid other than
            // the one now shown.
            if (this.EditingGrid != null && this.EditingGrid != this.ActiveGrid && this.EditingGrid.CurrentCell.IsEditing)
            {
                this.IsSheetNavigated = true;
            }
            else
            {
                this.IsSheetNavigated = false;
            }

            if (this.EditingGrid != null && this.EditingGrid.CurrentCell.IsEditing && this.CurrentCellRendererElement != null)
            {
                // Restores the text prepared by ActiveGridChanging before adjusting it.
                this.CurrentCellRendererElement.Text = this.rText;
                int cursorPosition = this.CurrentCellRendererElement.SelectionStart;
                // A caret at 0 is treated as unset and placed at the end of the text.
                cursorPosition = cursorPosition > 0 ? cursorPosition : this.CurrentCellRendererElement.Text.Length;
                string renderedText = this.CurrentCellRendererElement.Text;
                // A leftover reference that is not part of a sheet reference, with nothing
                // selected, is removed. The caret goes where it stood.
                if (!string.IsNullOrEmpty(this.CurrentFormulaRange) && !this.IsInSheetReference && this.SelectedFormulaRanges.Count < 1)
                {
                    cursorPosition = renderedText.IndexOf(this.CurrentFormulaRange);
                    renderedText = renderedText.Replace(this.CurrentFormulaRange, string.Empty);
                }

                if (!string.IsNullOrEmpty(this.CurrentFormulaRange) && !this.IsInSheetReference && this.SelectedFormulaRanges.Count < 1)
                {
                    cursorPosition = renderedText.IndexOf(this.CurrentFormulaRange);
                    renderedText = renderedText.Replace(this.CurrentFormulaRange, string.Empty);
                }

                // Inserts the sheet prefix for the reference being built, unless the user is
                // returning to the editing grid.
                if (this.IsInSheetReference && !string.IsNullOrEmpty(renderedText) && !this.BackToEditingGrid)
                {
                    cursorPosition = cursorPosition > -1 ? cursorPosition : this.CurrentCellRendererElement.Text.Length;
                    // When the text has an operator or separator that is not the last character,
                    // and no reference is pending, a separator is appended and the caret moves one
                    // step right.
                    int index = renderedText.LastIndexOfAny(new char[] { FormulaEngine.ParseArgumentSeparator, '+', '-', '/', '^', '*', '<', '>', '(', '!' });
                    if (index > -1 && index != this.CurrentCellRendererElement.Text.Length - 1 && string.IsNullOrEmpty(this.CurrentFormulaRange))
                    {
                        renderedText += FormulaEngine.ParseArgumentSeparator.ToString();
                        cursorPosition++;
                    }

                    // The reference is inserted at the caret unless it already ends there.
                    // Example: "=SUM(" with caret 5 and reference "Sheet2!" gives "=SUM(Sheet2!"
                    // with caret 12.
                    if (!renderedText.Contains(this.CurrentFormulaRange) || (renderedText.Contains(this.CurrentFormulaRange) && renderedText.LastIndexOf(this.CurrentFormulaRange) != cursorPosition - this.CurrentFormulaRange.Length))
                    {
                        renderedText = renderedText.Insert(cursorPosition, this.CurrentFormulaRange);
                        cursorPosition = cursorPosition + this.CurrentFormulaRange.Length;
                    }
                }

                // When the text is unchanged it is parsed here, so the highlights are refreshed
                // without reassigning Text.
                if (this.CurrentCellRendererElement.Text == renderedText)
                {
                    this.ParseRendererText(renderedText);
                }
                else
                {
                    this.CurrentCellRendererElement.Text = renderedText;
                }

                // IndexOf may have returned -1 above, so a negative caret falls back to the end of
                // the text.
                this.CurrentCellRendererElement.SelectionStart = cursorPosition > -1 ? cursorPosition : this.CurrentCellRendererElement.Text.Length;
            }

            if (this.ActiveGrid.Container != null)
            {
                this.ActiveGrid.VisualContainer.SelectionPanel.Invalidate();
            }

            // While the cell on another sheet is still being edited, focus moves to the formula
            // bar. BeginInvoke runs this after the current event finishes, the formula bar caret
            // goes to its end, and lastSelectedRange is cleared so the next pick is not treated as
            // a replacement.
            if ((this.EditingGrid != null && this.EditingGrid != this.ActiveGrid) && this.EditingGrid.CurrentCell.IsEditing && this.IsSheetNavigated)
            {
                lastSelectedRange = string.Empty;
                this.ActiveGrid.BeginInvoke(new Action(() =>
                {
                    this.ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.Focus();
                }));
                this.ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.SelectionStart = this.ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.Text.Length;
            }
        }

        /// <summary>
        /// Called when [current cell validating].
        /// </summary>
        internal void OnCurrentCellValidating()
        {
            if (this.IsFormulaEditing)
            {
                // Before the formula is committed, one trailing operator or separator is removed.
                // Example: "=SUM(A1:B2," becomes "=SUM(A1:B2", and "=A1+-" loses only the "-".
                string text = this.CurrentCellRendererElement.Text;
                int lastCharIndex = this.CurrentCellRendererElement.Text.LastIndexOfAny(new char[] { FormulaEngine.ParseArgumentSeparator, '+', '-', '/', '^', '*', '<', '>', '(' });
                if (lastCharIndex > -1 && lastCharIndex == text.Length - 1)
                {
                    text = text.Substring(0, text.Length - 1);
                }

                // Bracket Completion.
                int openCount = text.Split(new char[] { '(' }).Length - 1;
                // Parentheses are counted with Split: "=SUM(MAX(A1" splits into 3 parts on '(',
                // giving 2 opens and 0 closes, so "))" is appended. Extra closing brackets are
                // left as they are.
                int closeCount = text.Split(new char[] { ')' }).Length - 1;
                if (closeCount < openCount)
                {
                    for (int openCnt = openCount - closeCount; openCnt > 0; openCnt--)
                    {
                        text += ")";
                    }
                }

                this.CurrentCellRendererElement.Text = text;
            }
        }

        /// <summary>
        /// Called when [current cell start editing].
        /// </summary>
        internal void OnCurrentCellStartEditing()
        {
            // Whichever grid starts editing becomes the editing grid, so later sheet switches can
            // be detected against it.
            if (this.EditingGrid != this.ActiveGrid)
            {
                this.EditingGrid = this.ActiveGrid;
            }

            // Range selection setup runs only when the spreadsheet and this controller both allow
            // it.
            if (this.ActiveGrid.Spreadsheet.AllowFormulaRangeSelection && this.AllowSelectionOnEditing)
            {
                this.IsSheetNavigated = false;
                if (this.CurrentCellRendererElement != null && this.IsFormulaEditing)
                {
                    this.EnableKeyNavigation = true;
                    this.ParseRendererText(this.CurrentCellRendererElement.Text);
                }

                // The current cell becomes the anchor, so the first arrow key moves the reference
                // away from the edited cell.
                this.StartRowColumnIndex = this.ActiveGrid.CurrentCell.CellRowColumnIndex;
            }
            // Set even when range selection is disabled. With it set, OnTextChanged does not
            // discard the current reference during the editor's initial text load.
            this.isInKeyNavigation = true;
            this.ActiveGrid.VisualContainer.SelectionPanel.Invalidate();
        }

        /// <summary>
        /// Called when [current cell end edit].
        /// </summary>
        internal virtual void OnCurrentCellEndEdit()
        {
            // Ends every per-edit mode at once. The lists are cleared rather than replaced, so
            // references to them stay valid.
            this.CurrentFormulaRange = string.Empty;
            this.isInKeyNavigation = false;
            this.IsInSheetReference = false;
            this.IsSheetNavigated = false;
            this.BackToEditingGrid = false;
            this.rangeSelection = false;
            this.rangeSelectionStart = 0;
            this.SelectedFormulaRanges.Clear();
            this.ExistingFormulaRanges.Clear();
            this.ActiveGrid.InvalidateVisual();
        }

        internal void OnTextChanged()
        {
            // Runs when selection during editing is allowed, or when a drag is in progress.
            if (this.AllowSelectionOnEditing || this.isInSelection)
            {
                if (this.CurrentCellRendererElement != null && this.IsFormulaEditing)
                {
                    // A change made by plain typing, outside any drag, key navigation, Ctrl use or
                    // sheet switch, forgets the current reference so the next pick inserts a new
                    // one. Inside a sheet reference the pending "Sheet!" prefix is kept.
                    if (!this.isInSelection && !this.isInMove && !this.isInKeyNavigation && !this.isCtrlKeyPressed && !this.IsSheetNavigated)
                    {
                        if (!this.IsInSheetReference)
                        {
                            this.CurrentFormulaRange = string.Empty;
                        }

                        lastSelectedRange = string.Empty;
                    }

                    this.ParseRendererText(this.CurrentCellRendererElement.Text);
                }
                else
                {
                    // Once the text no longer starts with "=", all highlights are dropped.
                    this.ExistingFormulaRanges.Clear();
                    this.SelectedFormulaRanges.Clear();
                }

                if (this.ActiveGrid.VisualContainer != null)
                {
                    this.ActiveGrid.VisualContainer.SelectionPanel.Invalidate();
                }
            }
        }

        /// <summary>
        /// Called when [formula bar left button down].
        /// </summary>
        internal bool OnFormulaBarLeftButtonDown()
        {
            // Returns false when no cell is being edited, so the click is left alone.
            if (this.EditingGrid == null)
            {
                return false;
            }

            // A click in the formula bar gives arrow keys back to the caret there.
            this.EnableKeyNavigation = false;
            TextBox textBox = (this.IsSheetNavigated ? this.EditingGrid.CurrentCell.Column.Renderer.CurrentCellRendererElement : this.ActiveGrid.CurrentCell.Column.Renderer.CurrentCellRendererElement) as TextBox;
            // On another sheet, the reference being built and its highlights are abandoned.
            // Otherwise the editing grid's text is re-parsed with no current reference, so every
            // range shows as existing.
            if (this.IsSheetNavigated)
            {
                textBox = this.EditingGrid.CurrentCell.Column.Renderer.CurrentCellRendererElement as TextBox;
                this.CurrentFormulaRange = string.Empty;
                this.SelectedFormulaRanges.Clear();
            }
            else if (textBox != null)
            {
                string renderedText = textBox.Text;
                this.CurrentFormulaRange = string.Empty;
                this.ParseRendererText(renderedText);
            }

            // Returns true only in the navigated state. The caller receives false when the user is
            // still on the editing sheet.
            if (this.IsSheetNavigated)
            {
                this.ActiveGrid.VisualContainer.SelectionPanel.Invalidate();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Called when [formula bar key down].
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        internal bool OnFormulaBarKeyDown(KeyEventArgs e)
        {
            // Formula bar keys are handled here only while the user is on another sheet; otherwise
            // false leaves them to the text box.
            if (this.IsSheetNavigated)
            {
                // Arrow keys, Home, PageDown (Keys.Next) and PageUp (Keys.Prior) move the
                // reference on the shown sheet through HandleKeyDown.
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Home || e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior)
                {
                    this.HandleKeyDown(e);
                    return true;
                }
                else if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.ShiftKey)
                {
                    // A lone Ctrl or Shift is reported as handled, so pressing a modifier does not
                    // end the sheet reference.
                    return true;
                }
                else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Escape)
                {
                    // Return, Tab and Escape go back to the editing sheet. Escape first restores
                    // the editor text to the cell's stored worksheet value, discarding the
                    // formula. Return targets the row below and Tab the column to the right;
                    // Escape targets the edited cell itself.
                    int rIndex = this.EditingGrid.CurrentCell.RowIndex;
                    int cIndex = this.EditingGrid.CurrentCell.ColumnIndex;
                    if (e.KeyCode == Keys.Escape)
                    {
                        TextBox textBox = this.EditingGrid.CurrentCell.Column.Renderer.CurrentCellRendererElement as TextBox;
                        if (textBox != null)
                        {
                            textBox.Text = (this.EditingGrid.Worksheet.Range[this.EditingGrid.CurrentCell.RowIndex, this.EditingGrid.CurrentCell.ColumnIndex].Value);
                        }
                    }

                    this.BackToEditingGrid = true;
                    this.CurrentFormulaRange = string.Empty;
                    if (e.KeyCode == Keys.Return)
                    {
                        rIndex++;
                    }
                    else if (e.KeyCode == Keys.Tab)
                    {
                        cIndex++;
                    }

                    this.ActiveGrid.OnCellRequestNavigate(new CellGrid.Helpers.CellRequestNavigateEventArgs()
                    {
                        Name = this.EditingGrid.SheetName,
                        Range = GridRangeInfo.Cell(rIndex, cIndex),
                        RowColumnIndex = new RowColumnIndex(rIndex, cIndex),
                    });
                    // Focus then goes to the editing grid.
                    History.HistoryManagerHelper.SetGridFocus(this.ActiveGrid.Spreadsheet, this.EditingGrid);
                }

                // Any key reaching this point, including typed characters, abandons the reference
                // being built and is reported as handled.
                this.CurrentFormulaRange = string.Empty;
                this.SelectedFormulaRanges.Clear();
                this.ActiveGrid.VisualContainer.SelectionPanel.Invalidate();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether [can select formula range].
        /// </summary>
        /// <param name="renderedText">The rendered text.</param>
        /// <returns><c>true</c> if [can select formula range] [the specified rendered text]; otherwise, <c>false</c>.</returns>
        protected virtual bool CanSelectFormulaRange(string renderedText)
        {
            // Without a formula bar text box no range can be selected.
            if (this.ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox == null)
            {
                return false;
            }

            int cursorStartPos = 0;
            if (this.CurrentCellRendererElement != null)
            {
                // The caret comes from the formula bar when it has focus, otherwise from the cell
                // editor, and the text is cut at that caret.
                cursorStartPos = this.ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.Focused ? this.ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.SelectionStart : this.CurrentCellRendererElement.SelectionStart;
            }

            renderedText = renderedText.Substring(0, cursorStartPos);
            // During a drag the reference already inserted is removed, so the position is judged
            // as if it were not there yet.
            if (this.isInMove && !string.IsNullOrEmpty(this.CurrentFormulaRange))
            {
                cursorStartPos = cursorStartPos - this.CurrentFormulaRange.Length - 1;
                renderedText = renderedText.Replace(this.CurrentFormulaRange, string.Empty);
            }

            int curCharIndex = renderedText.LastIndexOfAny(new char[] { FormulaEngine.ParseArgumentSeparator, ' ', '+', '-', '/', '^', '*', '<', '>', '(', '!' });
            // The text must start with "=". It qualifies when ranges are already selected, when
            // the text before the caret is just "=", or when it ends with a separator, space,
            // operator, "(" or "!". Examples: "=SUM(" gives true, "=SUM(A1" with nothing selected
            // gives false, and "=A1" gives false.
            if (renderedText.StartsWith("="))
            {
                if (this.SelectedFormulaRanges.Count < 1 && (curCharIndex < 0 || (curCharIndex > 0 && curCharIndex != renderedText.Length - 1)))
                {
                    if (renderedText.Length != 1)
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Handles the key down.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        /// <returns><c>True</c> if key down processed; otherwise <c>false</c></returns>
        protected internal virtual bool HandleKeyDown(KeyEventArgs e)
        {
            if (this.rangeSelection)
            {
                // In explicit mode, Escape discards the accumulated text and its highlights, and
                // the key is consumed.
                if (e.KeyCode == Keys.Escape)
                {
                    if (this.selectedRangeValue != null)
                    {
                        this.selectedRangeValue = " ";
                        this.SelectedFormulaRanges.Clear();
                        this.ExistingFormulaRanges.Clear();
                        this.ActiveGrid.InvalidateVisual();
                        return true;
                    }
                }
            }

            // Commit and delete keys, and every key while key navigation is off, are handled below
            // and never move the reference.
            if (!this.EnableKeyNavigation || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Escape || e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Escape)
                {
                    // Return, Tab and Escape on another sheet navigate back to the edited cell
                    // itself. Escape also restores the stored cell value into the editor and
                    // focuses the formula bar.
                    if (this.IsSheetNavigated)
                    {
                        int rIndex = this.EditingGrid.CurrentCell.RowIndex;
                        int cIndex = this.EditingGrid.CurrentCell.ColumnIndex;

                        this.BackToEditingGrid = true;
                        if (this.IsSheetNavigated && e.KeyCode == Keys.Escape)
                        {
                            TextBox textBox = this.EditingGrid.CurrentCell.Column.Renderer.CurrentCellRendererElement as TextBox;
                            if (textBox != null)
                            {
                                textBox.Text = (this.EditingGrid.Worksheet.Range[this.EditingGrid.CurrentCell.RowIndex, this.EditingGrid.CurrentCell.ColumnIndex].Value);
                            }

                            this.ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.Focus();
                        }

                        this.ActiveGrid.OnCellRequestNavigate(new CellGrid.Helpers.CellRequestNavigateEventArgs()
                        {
                            Name = this.EditingGrid.SheetName,
                            Range = GridRangeInfo.Cell(rIndex, cIndex),
                            RowColumnIndex = new RowColumnIndex(rIndex, cIndex),
                        });
                    }
                }

                this.isInKeyNavigation = false;
                // Backspace forgets the current reference, so the next pick inserts fresh text
                // instead of replacing what the user is deleting.
                if (e.KeyCode == Keys.Back)
                {
                    this.CurrentFormulaRange = string.Empty;
                }

                // Outside explicit mode the key goes to the editor (false). When the user is on
                // another sheet, focus goes to the formula bar and the key is consumed. In
                // explicit mode it falls through.
                if (this.rangeSelection == false)
                {
                    if (this.IsSheetNavigated)
                    {
                        this.ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.Focus();
                        return true;
                    }

                    return false;
                }
            }

            if (this.EnableKeyNavigation == false)
            {
                return false;
            }

            // Ctrl state is refreshed so ProcessKeyNavigation and SetRendererText see the current
            // modifier.
            isCtrlKeyPressed = SelectionHelper.CheckControlKeyPressed();
            SelectionHelper.CheckShiftKeyPressed();
            // Selection keys act on the reference in explicit mode or when the caret allows a
            // reference; e.Handled keeps the text caret from moving too.
            if (this.rangeSelection || (this.CurrentCellRendererElement != null && this.CanSelectFormulaRange(this.CurrentCellRendererElement.Text)))
            {
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Home || e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior || e.KeyCode == Keys.End)
                {
                    this.isInKeyNavigation = true;
                    this.ProcessKeyNavigation(e);
                    e.Handled = true;
                }
                else
                {
                    // In explicit mode every other key is consumed, so no typing reaches the text.
                    if (this.rangeSelection && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right && e.KeyCode != Keys.Up && e.KeyCode != Keys.Down && e.KeyCode != Keys.Next && e.KeyCode != Keys.Prior && e.KeyCode != Keys.Home && e.KeyCode != Keys.End)
                    {
                        e.Handled = true;
                        return true;
                    }

                    // Any real key other than a lone Shift or Ctrl ends the current reference and
                    // goes to the editor. On another sheet, focus moves to the formula bar and the
                    // key is consumed.
                    if ((e.KeyCode != Keys.ShiftKey) && (e.KeyCode != Keys.ControlKey))
                    {
                        this.isInMove = false;
                        this.CurrentFormulaRange = string.Empty;
                        if (this.IsSheetNavigated)
                        {
                            if (!this.rangeSelection)
                            {
                                this.ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.Focus();
                            }

                            return true;
                        }

                        return false;
                    }
                }

                // A lone Shift or Ctrl only repaints the highlights and is consumed.
                this.ActiveGrid.VisualContainer.SelectionPanel.Invalidate();
                return true;
            }
            else
            {
                // When the caret is inside a token, arrow keys switch navigation off so later
                // arrows move the caret. A pointer press or a new edit turns it back on.
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    this.EnableKeyNavigation = false;
                }

                return false;
            }
        }

        /// <summary>
        /// Called when [pointer pressed].
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        /// <param name="rowColIndex">Index of the row col.</param>
        /// <returns><c>True</c> if mouse event processed; otherwise <c>false</c></returns>
        protected internal virtual bool OnPointerPressed(MouseEventArgs e, RowColumnIndex rowColIndex)
        {
            // Ctrl is read at press time so the new reference is appended rather than replacing
            // the previous one.
            this.isCtrlKeyPressed = SelectionHelper.CheckControlKeyPressed();
            if ((this.selectedRangeValue != null && this.rangeSelection) || (this.CurrentCellRendererElement != null && this.IsFormulaEditing))
            {
                this.isInSelection = true;
                // A press inside the data area (indices from 1 up to the counts minus 1) anchors
                // at that cell. AdjustBasedOnCoveredCell widens it over a merged block, and the
                // anchor moves to the block's top-left.
                if (rowColIndex.RowIndex > 0 && rowColIndex.ColumnIndex > 0 && rowColIndex.RowIndex < this.ActiveGrid.RowCount && rowColIndex.ColumnIndex < this.ActiveGrid.ColumnCount)
                {
                    this.StartRowColumnIndex = rowColIndex;
                    this.FormulaRange = GridRangeInfo.Cell(this.StartRowColumnIndex.RowIndex, this.StartRowColumnIndex.ColumnIndex);
                    this.ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref this.FormulaRange);
                    this.StartRowColumnIndex = new RowColumnIndex(this.FormulaRange.Top, this.FormulaRange.Left);
                    this.LastRowColumnIndex = this.StartRowColumnIndex;
                }
                else if (rowColIndex.RowIndex < 1 || rowColIndex.ColumnIndex < 1)
                {
                    this.StartRowColumnIndex = rowColIndex;
                    this.LastRowColumnIndex = rowColIndex;
                    this.ProcessHeaderSelection(rowColIndex);
                }
            }

            // When a reference may go at the caret, the picked range is written into the text.
            // Subscribing to the auto-scroller lets a drag past the edge keep extending the range
            // until release unsubscribes.
            if ((this.selectedRangeValue != null && this.rangeSelection) || (this.CurrentCellRendererElement != null && this.CanSelectFormulaRange(this.CurrentCellRendererElement.Text)))
            {
                this.EnableKeyNavigation = true;
                this.isInKeyNavigation = false;
                this.isInMove = false;
                this.SetRendererText(this.FormulaRange);
                if (this.SelectedFormulaRanges.Count > 0)
                {
                    this.EnableKeyNavigation = true;
                }

                this.ActiveGrid.AutoScroller.AutoScrollerValueChanged += AutoScroller_ValueChanged;
                return true;
            }
            else
            {
                // Otherwise a click while on another sheet, or in explicit mode, returns to the
                // editing sheet at the clicked row and column indices and focuses that grid.
                if ((this.selectedRangeValue != null && this.rangeSelection) || (this.IsSheetNavigated && this.CurrentCellRendererElement != null))
                {
                    int rIndex = rowColIndex.RowIndex;
                    int cIndex = rowColIndex.ColumnIndex;

                    this.BackToEditingGrid = true;
                    this.ActiveGrid.OnCellRequestNavigate(new CellGrid.Helpers.CellRequestNavigateEventArgs()
                    {
                        Name = this.EditingGrid.SheetName,
                        Range = GridRangeInfo.Cell(rIndex, cIndex),
                        RowColumnIndex = new RowColumnIndex(rIndex, cIndex),
                    });
                    History.HistoryManagerHelper.SetGridFocus(this.ActiveGrid.Spreadsheet, this.EditingGrid);
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Called when [pointer moved].
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        /// <param name="rowColIndex">Index of the row col.</param>
        /// <returns><c>True</c> if mouse event processed; otherwise <c>false</c></returns>
        protected internal virtual bool OnPointerMoved(MouseEventArgs e, RowColumnIndex rowColIndex)
        {
            if (this.IsFormulaEditing)
            {
                // Only a left-button drag that began with a handled press extends the range.
                // isInMove makes SetRendererText replace the previous pick.
                if (this.isInSelection && e.Button == MouseButtons.Left)
                {
                    this.isInMove = true;
                    if (rowColIndex.RowIndex > 0 && rowColIndex.ColumnIndex > 0 && rowColIndex.RowIndex < this.ActiveGrid.RowCount && rowColIndex.ColumnIndex < this.ActiveGrid.ColumnCount)
                    {
                        // Span from the anchor to the cell under the pointer, updated only while
                        // the pointer is inside the data area.
                        this.FormulaRange = GridRangeInfo.Cells(this.StartRowColumnIndex.RowIndex, this.StartRowColumnIndex.ColumnIndex, rowColIndex.RowIndex, rowColIndex.ColumnIndex);
                        this.LastRowColumnIndex = rowColIndex;
                    }

                    // A drag that began on a header is turned into a span of rows or columns up to
                    // the pointer.
                    if (this.StartRowColumnIndex.RowIndex < 1 || this.StartRowColumnIndex.ColumnIndex < 1)
                    {
                        if (rowColIndex.RowIndex >= 1 || rowColIndex.ColumnIndex >= 1)
                        {
                            this.ProcessHeaderSelection(rowColIndex);
                        }
                    }

                    // The range is widened over merged cells, written into the text, and the move
                    // is reported as handled.
                    if ((this.selectedRangeValue != null && !this.FormulaRange.IsEmpty) || (this.CurrentCellRendererElement != null && this.CanSelectFormulaRange(this.CurrentCellRendererElement.Text)))
                    {
                        this.ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref this.FormulaRange);
                        this.SetRendererText(this.FormulaRange);
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Called when [pointer release].
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        /// <param name="rowColIndex">Index of the row col.</param>
        /// <returns><c>True</c> if mouse event processed; otherwise <c>false</c></returns>
        protected internal virtual bool OnPointerReleased(MouseEventArgs e, RowColumnIndex rowColIndex)
        {
            // Stops auto-scroll extension that began at the press.
            this.ActiveGrid.AutoScroller.AutoScrollerValueChanged -= AutoScroller_ValueChanged;
            // Focus returns to where typing continues: the formula bar on another sheet, with the
            // caret copied from the editor, and otherwise the cell editor. Returning false lets
            // the grid finish its own release handling.
            if (!this.rangeSelection && this.CurrentCellRendererElement != null)
            {
                if (this.IsSheetNavigated)
                {
                    this.ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.Focus();
                    this.ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.SelectionStart = this.CurrentCellRendererElement.SelectionStart;
                }
                else
                {
                    this.CurrentCellRendererElement.Focus();
                }
            }

            this.isCtrlKeyPressed = SelectionHelper.CheckControlKeyPressed();
            this.isInSelection = false;
            this.isInMove = false;
            return false;
        }

        /// <summary>
        /// Processes the header selection.
        /// </summary>
        /// <param name="rowColIndex">Index of the row col.</param>
        protected virtual void ProcessHeaderSelection(RowColumnIndex rowColIndex)
        {
            // The anchor decides the kind of range: a corner header gives the whole table, a
            // column header gives columns, and a row header gives rows. Example: pressing column
            // header 3 and dragging to column 5 gives Cols(5, 3). Without a drag or key navigation
            // only the anchor's column or row is used.
            int rIndex = this.StartRowColumnIndex.RowIndex;
            int cIndex = this.StartRowColumnIndex.ColumnIndex;
            if (rIndex < this.ActiveGrid.HeaderRows && cIndex < this.ActiveGrid.HeaderColumns)
            {
                this.FormulaRange = GridRangeInfo.Table();
            }
            else if (rIndex < this.ActiveGrid.HeaderRows)
            {
                if ((this.isInKeyNavigation || this.isInMove) && rowColIndex.ColumnIndex > 0)
                {
                    this.FormulaRange = GridRangeInfo.Cols(rowColIndex.ColumnIndex, cIndex);
                }
                else
                {
                    this.FormulaRange = GridRangeInfo.Col(cIndex);
                }
            }
            else if (cIndex < this.ActiveGrid.HeaderColumns)
            {
                if ((this.isInKeyNavigation || this.isInMove) && rowColIndex.RowIndex > 0)
                {
                    this.FormulaRange = GridRangeInfo.Rows(rowColIndex.RowIndex, rIndex);
                }
                else
                {
                    this.FormulaRange = GridRangeInfo.Row(rIndex);
                }
            }

            // Widens the header range over any merged blocks it cuts.
            this.ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref this.FormulaRange);
        }

        /// <summary>
        /// Processes the shift key navigation.
        /// </summary>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        protected virtual void ProcessShiftKeyNavigation(KeyEventArgs e)
        {
            // ProcessKeyNavigation has already moved LastRowColumnIndex. The range spans from the
            // anchor, or from the current cell before any reference exists, to that end.
            int rowIndex1 = this.LastRowColumnIndex.RowIndex;
            int columnIndex1 = this.LastRowColumnIndex.ColumnIndex;
            int selectionStartRowIndex = this.SelectedFormulaRanges.Count > 0 ? this.StartRowColumnIndex.RowIndex : this.ActiveGrid.CurrentCell.RowIndex;
            int selectionStartColumnIndex = this.SelectedFormulaRanges.Count > 0 ? this.StartRowColumnIndex.ColumnIndex : this.ActiveGrid.CurrentCell.ColumnIndex;
            this.FormulaRange = GridRangeInfo.Cells(selectionStartRowIndex, selectionStartColumnIndex, rowIndex1, columnIndex1);
            this.ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref this.FormulaRange);
            // After merge widening, the end is pushed to the range edge facing away from the
            // anchor, so the next Shift+arrow continues past the merged block. Example: anchor
            // column 2, end column 3, and a merge that widens Right to 4 make the end column 4.
            if (this.FormulaRange.Width > 1 && this.FormulaRange.Right > this.StartRowColumnIndex.ColumnIndex)
            {
                this.LastRowColumnIndex = new RowColumnIndex(rowIndex1, this.FormulaRange.Right);
            }

            if (this.FormulaRange.Height > 1 && this.FormulaRange.Bottom > this.StartRowColumnIndex.RowIndex)
            {
                this.LastRowColumnIndex = new RowColumnIndex(this.FormulaRange.Bottom, columnIndex1);
            }

            if (this.FormulaRange.Width > 1 && this.FormulaRange.Left < this.StartRowColumnIndex.ColumnIndex)
            {
                this.LastRowColumnIndex = new RowColumnIndex(rowIndex1, this.FormulaRange.Left);
            }

            if (this.FormulaRange.Height > 1 && this.FormulaRange.Top < this.StartRowColumnIndex.RowIndex)
            {
                this.LastRowColumnIndex = new RowColumnIndex(this.FormulaRange.Top, columnIndex1);
            }

            // An end that lands inside a merged cell snaps to its top-left.
            CoveredCellInfo coveredCell = this.ActiveGrid.CoveredCells.GetCoveredCell(this.LastRowColumnIndex.RowIndex, this.LastRowColumnIndex.ColumnIndex);
            if (coveredCell != null)
            {
                this.LastRowColumnIndex = new RowColumnIndex(coveredCell.Top, coveredCell.Left);
            }

            // isInMove makes SetRendererText replace the previous reference text instead of
            // appending a new one.
            this.isInMove = true;
            this.SetRendererText(this.FormulaRange);
            this.ActiveGrid.ScrollInView(this.LastRowColumnIndex);
        }

        /// <summary>
        /// Processes the key navigation.
        /// </summary>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        protected virtual void ProcessKeyNavigation(KeyEventArgs e)
        {
            bool isShiftKeyPressed = SelectionHelper.CheckShiftKeyPressed();
            // Before any reference exists, movement starts from the edited cell; afterwards it
            // continues from the moving end.
            int rowIndex = this.SelectedFormulaRanges.Count > 0 ? this.LastRowColumnIndex.RowIndex : this.ActiveGrid.CurrentCell.RowIndex;
            int columnIndex = this.SelectedFormulaRanges.Count > 0 ? this.LastRowColumnIndex.ColumnIndex : this.ActiveGrid.CurrentCell.ColumnIndex;
            // With no reference yet, the range collapses to the starting cell so the merged-block
            // lookup has something to test.
            if (this.SelectedFormulaRanges.Count < 1 || this.FormulaRange == null || this.FormulaRange.IsEmpty)
            {
                this.FormulaRange = GridRangeInfo.Cell(rowIndex, columnIndex);
            }

            // Merged blocks overlapping the current range let a step jump over the whole block
            // instead of landing inside it.
            GridRangeInfoList intersectingList = this.ActiveGrid.CoveredCells.Ranges.GetRangesIntersecting(this.FormulaRange);
            GridRangeInfo coveredRangeInfo = GridRangeInfo.Empty;

            switch (e.KeyCode)
            {
                case Keys.Left:
                    // Ctrl+Left jumps to the first data column. Plain Left steps one column,
                    // clamped at HeaderColumns; with Shift it steps from the range's left edge
                    // when the range already extends left of the anchor.
                    if (!this.isCtrlKeyPressed)
                    {
                        if (isShiftKeyPressed)
                        {
                            columnIndex = this.FormulaRange.Left < this.StartRowColumnIndex.ColumnIndex ? this.FormulaRange.Left : columnIndex;
                        }

                        columnIndex = (columnIndex - 1) < this.ActiveGrid.HeaderColumns ? this.ActiveGrid.HeaderColumns : columnIndex - 1;

                        // With merged blocks, the one nearest the moving side is chosen. Without
                        // Shift the new column is one left of that block: a block over columns 3
                        // to 5 gives column 2. With Shift the range either shrinks past a block at
                        // its right edge or grows past its left edge.
                        if (intersectingList.Count > 0)
                        {
                            if (this.FormulaRange.Left < this.StartRowColumnIndex.ColumnIndex)
                            {
                                coveredRangeInfo = intersectingList[0];
                            }
                            else
                            {
                                coveredRangeInfo = intersectingList[intersectingList.Count - 1];
                            }

                            if (isShiftKeyPressed)
                            {
                                if (coveredRangeInfo.Right == this.FormulaRange.Right && coveredRangeInfo.Left != this.StartRowColumnIndex.ColumnIndex)
                                {
                                    columnIndex = coveredRangeInfo.Left - 1;
                                }
                                else if (this.FormulaRange.Right <= this.StartRowColumnIndex.ColumnIndex)
                                {
                                    columnIndex = this.FormulaRange.Left - 1;
                                }
                            }
                            else
                            {
                                columnIndex = coveredRangeInfo.Left - 1;
                            }
                        }
                    }
                    else
                    {
                        columnIndex = this.ActiveGrid.HeaderColumns;
                    }

                    break;
                case Keys.Right:
                    // Mirrors Left. Ctrl goes to ColumnCount - 1, plain steps are clamped there,
                    // and merged blocks are jumped to one past their right edge.
                    if (!this.isCtrlKeyPressed)
                    {
                        if (isShiftKeyPressed)
                        {
                            columnIndex = this.FormulaRange.Right > this.StartRowColumnIndex.ColumnIndex ? this.FormulaRange.Right : columnIndex;
                        }

                        columnIndex = (columnIndex + 1) > this.ActiveGrid.ColumnCount - 1 ? this.ActiveGrid.ColumnCount - 1 : columnIndex + 1;

                        if (intersectingList.Count > 0)
                        {
                            if (this.FormulaRange.Right > this.StartRowColumnIndex.ColumnIndex && this.ActiveGrid.CoveredCells.GetCoveredCell(this.FormulaRange.Top, this.FormulaRange.Right) == null)
                            {
                                coveredRangeInfo = intersectingList[intersectingList.Count - 1];
                            }
                            else
                            {
                                coveredRangeInfo = intersectingList[0];
                            }

                            if (isShiftKeyPressed)
                            {
                                if (coveredRangeInfo.Left == this.FormulaRange.Left && this.FormulaRange.Left != this.StartRowColumnIndex.ColumnIndex)
                                {
                                    columnIndex = coveredRangeInfo.Right + 1;
                                }
                                else if (this.FormulaRange.Left >= this.StartRowColumnIndex.ColumnIndex)
                                {
                                    columnIndex = this.FormulaRange.Right + 1;
                                }
                            }
                            else
                            {
                                columnIndex = coveredRangeInfo.Right + 1;
                            }
                        }
                    }
                    else
                    {
                        columnIndex = this.ActiveGrid.ColumnCount - 1;
                    }

                    break;
                case Keys.Down:
                    // Mirrors Right for rows. Ctrl goes to RowCount - 1, and merged blocks are
                    // jumped to one below their bottom.
                    if (!this.isCtrlKeyPressed)
                    {
                        if (isShiftKeyPressed)
                        {
                            rowIndex = this.FormulaRange.Bottom > this.StartRowColumnIndex.RowIndex ? this.FormulaRange.Bottom : rowIndex;
                        }

                        rowIndex = (rowIndex + 1) > this.ActiveGrid.RowCount - 1 ? this.ActiveGrid.RowCount - 1 : rowIndex + 1;

                        if (intersectingList.Count > 0)
                        {
                            if (this.FormulaRange.Bottom > this.StartRowColumnIndex.RowIndex && this.ActiveGrid.CoveredCells.GetCoveredCell(this.FormulaRange.Bottom, this.FormulaRange.Left) == null)
                            {
                                coveredRangeInfo = intersectingList[intersectingList.Count - 1];
                            }
                            else
                            {
                                coveredRangeInfo = intersectingList[0];
                            }

                            if (isShiftKeyPressed)
                            {
                                if (coveredRangeInfo.Top == this.FormulaRange.Top && this.FormulaRange.Top != this.StartRowColumnIndex.RowIndex)
                                {
                                    rowIndex = coveredRangeInfo.Bottom + 1;
                                }
                                else if (this.FormulaRange.Top >= this.StartRowColumnIndex.RowIndex)
                                {
                                    rowIndex = this.FormulaRange.Bottom + 1;
                                }
                            }
                            else
                            {
                                rowIndex = coveredRangeInfo.Bottom + 1;
                            }
                        }
                    }
                    else
                    {
                        rowIndex = this.ActiveGrid.RowCount - 1;
                    }

                    break;
                case Keys.Up:
                    // Mirrors Left for rows. Ctrl goes to HeaderRows, and merged blocks are jumped
                    // to one above their top.
                    if (!this.isCtrlKeyPressed)
                    {
                        if (isShiftKeyPressed)
                        {
                            rowIndex = this.FormulaRange.Top < this.StartRowColumnIndex.RowIndex ? this.FormulaRange.Top : rowIndex;
                        }

                        rowIndex = (rowIndex - 1) < this.ActiveGrid.HeaderRows ? this.ActiveGrid.HeaderRows : rowIndex - 1;

                        if (intersectingList.Count > 0)
                        {
                            if (this.FormulaRange.Top < this.StartRowColumnIndex.RowIndex)
                            {
                                coveredRangeInfo = intersectingList[0];
                            }
                            else
                            {
                                coveredRangeInfo = intersectingList[intersectingList.Count - 1];
                            }

                            if (isShiftKeyPressed)
                            {
                                if (coveredRangeInfo.Bottom == this.FormulaRange.Bottom && coveredRangeInfo.Top != this.StartRowColumnIndex.RowIndex)
                                {
                                    rowIndex = coveredRangeInfo.Top - 1;
                                }
                                else if (this.FormulaRange.Bottom <= this.StartRowColumnIndex.RowIndex)
                                {
                                    rowIndex = this.FormulaRange.Top - 1;
                                }
                            }
                            else
                            {
                                rowIndex = coveredRangeInfo.Top - 1;
                            }
                        }
                    }
                    else
                    {
                        rowIndex = this.ActiveGrid.HeaderRows;
                    }

                    break;
                case Keys.Home:
                    // Ctrl+Home goes to the first data cell; plain Home goes to the first data
                    // column of the same row.
                    if (this.isCtrlKeyPressed)
                    {
                        rowIndex = this.ActiveGrid.HeaderRows;
                        columnIndex = this.ActiveGrid.HeaderColumns;
                    }
                    else
                    {
                        columnIndex = this.ActiveGrid.HeaderColumns;
                    }

                    break;
                case Keys.Next:
                    // PageDown and PageUp move by one visible page of rows.
                    rowIndex = this.ActiveGrid.VisualContainer.ScrollRows.GetNextPage(rowIndex);
                    break;
                case Keys.Prior:
                    rowIndex = this.ActiveGrid.VisualContainer.ScrollRows.GetPreviousPage(rowIndex);
                    break;
            }

            // Clamps to the data area: rows to HeaderRows through RowCount - 1 and columns to
            // HeaderColumns through ColumnCount - 1. With HeaderRows 1, a row of 0 becomes 1.
            rowIndex = rowIndex >= this.ActiveGrid.RowCount ? this.ActiveGrid.RowCount - 1 : rowIndex;
            rowIndex = rowIndex < this.ActiveGrid.HeaderRows ? this.ActiveGrid.HeaderRows : rowIndex;
            columnIndex = columnIndex >= this.ActiveGrid.ColumnCount ? this.ActiveGrid.ColumnCount - 1 : columnIndex;
            columnIndex = columnIndex < this.ActiveGrid.HeaderColumns ? this.ActiveGrid.HeaderColumns : columnIndex;
            this.LastRowColumnIndex = new RowColumnIndex(rowIndex, columnIndex);
            if (isShiftKeyPressed)
            {
                // Shift with a header anchor extends a row or column span to the new position.
                // Otherwise ProcessShiftKeyNavigation builds a rectangle from the anchor.
                if (this.StartRowColumnIndex.RowIndex < 1 || this.StartRowColumnIndex.ColumnIndex < 1)
                {
                    this.isInKeyNavigation = true;
                    this.ProcessHeaderSelection(this.LastRowColumnIndex);
                    this.SetRendererText(this.FormulaRange);
                    this.ActiveGrid.ScrollInView(this.LastRowColumnIndex);
                }
                else
                {
                    this.ProcessShiftKeyNavigation(e);
                }
            }
            else
            {
                // Without Shift a single cell is picked, widened over merges. It becomes both
                // anchor and end, with the top-left used for a merged block, so later Shift moves
                // start from it.
                this.FormulaRange = GridRangeInfo.Cell(rowIndex, columnIndex);
                this.ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref this.FormulaRange);
                this.isInKeyNavigation = true;
                this.isInMove = false;
                this.SetRendererText(this.FormulaRange);
                if (this.FormulaRange.Height > 1 || this.FormulaRange.Width > 1)
                {
                    this.StartRowColumnIndex = new RowColumnIndex(this.FormulaRange.Top, this.FormulaRange.Left);
                    this.LastRowColumnIndex = this.StartRowColumnIndex;
                }
                else
                {
                    this.StartRowColumnIndex = new RowColumnIndex(rowIndex, columnIndex);
                    this.LastRowColumnIndex = this.StartRowColumnIndex;
                }

                this.ActiveGrid.ScrollInView(this.StartRowColumnIndex);
            }
        }

        /// <summary>
        /// Parses the renderer text.
        /// </summary>
        /// <param name="renderedText">The rendered text.</param>
        private void ParseRendererText(string renderedText)
        {
            // Both lists are rebuilt from scratch on every call, so highlights always match the
            // current text.
            this.ExistingFormulaRanges.Clear();
            this.SelectedFormulaRanges.Clear();
            foreach (string text in this.GetParsedText(renderedText))
            {
                try
                {
                    string range = text;
                    // Spaces are dropped unless the token has a sheet prefix, whose name may
                    // contain spaces.
                    if (!range.Contains("!"))
                    {
                        range = range.Replace(" ", "");
                    }

                    // For a function-call token the text between the last "(" and the first ")" is
                    // used. Example: "SUM(A1:B2)" gives Substring(4, 5) = "A1:B2".
                    if (text.Contains("("))
                    {
                        int closeBraceIndex = text.IndexOf(')') > -1 ? text.IndexOf(')') : text.Length;
                        int openBraceIndex = text.LastIndexOf('(');
                        range = text.Substring(openBraceIndex + 1, closeBraceIndex - openBraceIndex - 1);
                    }

                    // One trailing ")" is stripped, so "B2)" becomes "B2".
                    if (range.Contains(")"))
                    {
                        if (range[range.Length - 1].Equals(')'))
                        {
                            range = range.Substring(0, range.Length - 1);
                        }
                    }

                    // A prefix naming the active sheet, compared case-insensitively, is removed
                    // before conversion.
                    if ((text.Contains("!") && range.Substring(0, range.IndexOf('!')).Equals(this.ActiveGrid.SheetName, StringComparison.OrdinalIgnoreCase)))
                    {
                        range = range.Substring(range.IndexOf('!') + 1, range.Length - (range.IndexOf('!') + 1));
                    }

                    GridRangeInfo rangeInfo = GridRangeInfo.Empty;
                    if (text.Contains(":"))
                    {
                        rangeInfo = this.GetGridRange(range);
                    }
                    else
                    {
                        // A token that is not a cell reference is looked up among the workbook's
                        // defined names, case-insensitively, and converted to the grid range it
                        // refers to.
                        rangeInfo = this.GetGridRange(range);
                        if (rangeInfo.IsEmpty)
                        {
                            IName name = this.ActiveGrid.Worksheet.Workbook.Names.Cast<IName>().FirstOrDefault(n => n.Name.Equals(range, StringComparison.OrdinalIgnoreCase));
                            if (name != null && name.RefersToRange != null)
                            {
                                rangeInfo = Helpers.GridExcelHelper.ConvertExcelRangeToGridRange(name.RefersToRange);
                            }
                        }
                    }

                    if (!rangeInfo.IsEmpty)
                    {
                        this.ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref rangeInfo);
                        // A range is "selected" when its text occurs in CurrentFormulaRange during
                        // a drag, key navigation or sheet reference. Otherwise it is "existing".
                        // Example: "=A1+B2" with CurrentFormulaRange "B2" during key navigation
                        // gives B2 selected and A1 existing.
                        if ((!string.IsNullOrEmpty(this.CurrentFormulaRange) && (this.isInSelection || this.isInMove || this.isInKeyNavigation || this.IsInSheetReference) && this.CurrentFormulaRange.Contains(range)))
                        {
                            this.SelectedFormulaRanges.Add(rangeInfo);
                        }
                        else
                        {
                            if (!this.IsSheetNavigated)
                            {
                                this.ExistingFormulaRanges.Add(rangeInfo);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sets the renderer text.
        /// </summary>
        /// <param name="gridRange">The grid range.</param>
        private void SetRendererText(GridRangeInfo gridRange)
        {
            isCtrlKeyPressed = SelectionHelper.CheckControlKeyPressed();
            if (this.selectedRangeValue != null || this.CurrentCellRendererElement != null)
            {
                int curCursorPos = 0;
                string renderedText = "";
                // Normal mode edits the cell editor text at its caret, or at the formula bar caret
                // when that has focus. Explicit mode edits selectedRangeValue at
                // rangeSelectionStart.
                if (!rangeSelection)
                {
                    curCursorPos = this.ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.Focused ? this.ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.SelectionStart : this.CurrentCellRendererElement.SelectionStart;
                    renderedText = this.CurrentCellRendererElement.Text;
                }
                else
                {
                    curCursorPos = this.rangeSelectionStart;
                    renderedText = this.selectedRangeValue;
                }

                // For displaying range inside formula.
                int cursorPos = curCursorPos;
                string formulaRange = string.Empty;
                // Ctrl during key navigation removes every occurrence of the current reference and
                // moves the caret back by its length, so the keys start a new piece.
                if (isCtrlKeyPressed && isInKeyNavigation && !string.IsNullOrEmpty(CurrentFormulaRange) && renderedText.Contains(CurrentFormulaRange))
                {
                    renderedText = renderedText.Replace(CurrentFormulaRange, string.Empty);
                    curCursorPos -= CurrentFormulaRange.Length;
                    CurrentFormulaRange = string.Empty;
                }

                // Decides which text is replaced. Without a drag it is the whole
                // CurrentFormulaRange, assumed to end at the caret. During a drag it is only
                // lastSelectedRange, the latest piece of a Ctrl-joined reference.
                if (!isInMove)
                {
                    cursorPos = CurrentFormulaRange != null && (curCursorPos - CurrentFormulaRange.Length) >= 0 ? (curCursorPos - CurrentFormulaRange.Length) : curCursorPos;
                    formulaRange = CurrentFormulaRange;
                }
                else
                {
                    cursorPos = !string.IsNullOrEmpty(lastSelectedRange) && (curCursorPos - lastSelectedRange.Length) >= 0 ? (curCursorPos - lastSelectedRange.Length) : curCursorPos;
                    formulaRange = lastSelectedRange;
                }

                // Ctrl without a drag inserts at the caret instead of over the old reference.
                cursorPos = isCtrlKeyPressed && !isInMove ? curCursorPos : cursorPos;

                // Example without Ctrl: text "=SUM(A1", caret 7 and CurrentFormulaRange "A1" give
                // cursorPos 5, and Remove leaves "=SUM(".
                if (!string.IsNullOrEmpty(formulaRange) && renderedText.Contains(formulaRange))
                {
                    if (!isCtrlKeyPressed || isInMove)
                    {
                        renderedText = renderedText.Remove(cursorPos, formulaRange.Length);
                    }

                    // During a drag the old piece is also cut from CurrentFormulaRange, so the new
                    // pick takes its place.
                    if (isInMove && !string.IsNullOrEmpty(CurrentFormulaRange) && CurrentFormulaRange.Contains(formulaRange))
                    {
                        CurrentFormulaRange = CurrentFormulaRange.Remove(CurrentFormulaRange.LastIndexOf(formulaRange), formulaRange.Length);
                    }
                }

                // With Ctrl the accumulated reference gets a trailing comma, unless it already
                // ends with one or with a sheet "!". Without Ctrl or a drag it is reset and will
                // hold only the new pick.
                if (isCtrlKeyPressed && !string.IsNullOrEmpty(this.CurrentFormulaRange))
                {
                    if (!this.CurrentFormulaRange[this.CurrentFormulaRange.Length - 1].Equals(',') && !this.CurrentFormulaRange[this.CurrentFormulaRange.Length - 1].Equals('!'))
                    {
                        this.CurrentFormulaRange += ",";
                    }
                }
                else if (!this.isCtrlKeyPressed && !this.isInMove)
                {
                    this.CurrentFormulaRange = string.Empty;
                }

                // Builds the reference text. The table becomes "1:" plus the last row, for example
                // "1:100" when RowCount is 101. Rows look like "3:7", and columns use letter
                // labels such as "B:D".
                if (gridRange.IsTable)
                {
                    this.lastSelectedRange = "1:" + (this.ActiveGrid.RowCount - 1);
                }
                else if (gridRange.IsRows)
                {
                    this.lastSelectedRange = gridRange.Top.ToString() + ":" + gridRange.Bottom.ToString();
                }
                else if (gridRange.IsCols)
                {
                    this.lastSelectedRange = GridRangeInfo.GetAlphaLabel(gridRange.Left) + ":" + GridRangeInfo.GetAlphaLabel(gridRange.Right);
                }
                else
                {
                    this.lastSelectedRange = GridExcelHelper.ConvertGridRangeToExcelRange(gridRange, this.ActiveGrid);
                    // A single cell keeps only the part before the colon: "B3:B3" has length 5 and
                    // colon index 2, giving Substring(0, 2) = "B3".
                    if (gridRange.Height <= 1 && gridRange.Width <= 1 && gridRange.IsCells)
                    {
                        this.lastSelectedRange = this.lastSelectedRange.Substring(0, this.lastSelectedRange.Length - this.lastSelectedRange.IndexOf(":") - 1);
                    }
                }

                // In a sheet reference the active sheet name is prefixed, quoted when it has a
                // space, unless the text already ends with a typed "!".
                if (this.IsInSheetReference && !renderedText.EndsWith("!"))
                {
                    string sheet = this.ActiveGrid.SheetName;
                    if (sheet.Contains(" "))
                    {
                        sheet = "'" + this.ActiveGrid.SheetName + "'";
                    }

                    this.lastSelectedRange = sheet + "!" + this.lastSelectedRange;
                }

                this.CurrentFormulaRange += this.lastSelectedRange;
                // Ctrl inserts a separator before the new piece when needed. Example: "=SUM(A1"
                // with caret 7, Ctrl-clicking B2, gives "=SUM(A1," and then "=SUM(A1,B2" with the
                // caret at 10, assuming a comma separator.
                if (isCtrlKeyPressed)
                {
                    string character = FormulaEngine.ParseArgumentSeparator.ToString();
                    curCursorPos = formulaRange != null ? curCursorPos - formulaRange.Length : curCursorPos;
                    string curText = renderedText.Substring(0, curCursorPos);
                    int lastCharIndex = curText.LastIndexOfAny(new char[] { FormulaEngine.ParseArgumentSeparator, '+', '-', '/', '^', '*', '<', '>', '(', '!' });
                    if (lastCharIndex != curText.Length - 1 && curText.Length > 1)
                    {
                        renderedText += character;
                        cursorPos++;
                    }
                    else if (renderedText.Length > 1)
                    {
                        if (!renderedText[cursorPos - 1].Equals(FormulaEngine.ParseArgumentSeparator) && !renderedText[cursorPos - 1].Equals('!') && (cursorPos - 1) != lastCharIndex)
                        {
                            renderedText = renderedText.Insert(cursorPos, character);
                            cursorPos++;
                        }
                    }

                    renderedText = renderedText.Insert(cursorPos, this.lastSelectedRange);
                    curCursorPos = cursorPos + this.lastSelectedRange.Length;
                }
                else if (SelectionHelper.CheckShiftKeyPressed() && !string.IsNullOrEmpty(this.lastSelectedRange) && this.isInKeyNavigation)
                {
                    renderedText = renderedText.Insert(cursorPos, this.lastSelectedRange);
                    curCursorPos = cursorPos + this.lastSelectedRange.Length;
                }
                else
                {
                    renderedText = renderedText.Insert(cursorPos, this.CurrentFormulaRange);
                    curCursorPos = cursorPos + this.CurrentFormulaRange.Length;
                }

                // The result goes back to the editor with both carets synced, or to the
                // explicit-mode buffer.
                if (!this.rangeSelection)
                {
                    this.CurrentCellRendererElement.Text = renderedText;
                    this.CurrentCellRendererElement.SelectionStart = curCursorPos;
                    this.ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.SelectionStart = curCursorPos;
                }
                else
                {
                    this.selectedRangeValue = renderedText;
                    this.rangeSelectionStart = curCursorPos;
                }

                // On another sheet only the reference being built is parsed, since the rest of the
                // formula belongs to the edited sheet.
                if (this.IsSheetNavigated)
                {
                    this.ParseRendererText(this.CurrentFormulaRange);
                }
                else if (!rangeSelection)
                {
                    this.ParseRendererText(this.CurrentCellRendererElement.Text);
                }
                else
                {
                    this.ParseRendererText(this.selectedRangeValue);
                }

                if (!string.IsNullOrEmpty(this.CurrentFormulaRange))
                {
                    // Every piece of the accumulated reference is added to the selected list, once
                    // each, so Ctrl-joined ranges all stay highlighted.
                    foreach (string formulaRng in this.CurrentFormulaRange.Split(new char[] { FormulaEngine.ParseArgumentSeparator }))
                    {
                        GridRangeInfo formulaGridRange = this.GetGridRange(formulaRng);
                        if (!formulaGridRange.IsEmpty && !this.SelectedFormulaRanges.Contains(formulaGridRange))
                        {
                            this.SelectedFormulaRanges.Add(formulaGridRange);
                        }
                    }
                }

                if (!this.rangeSelection)
                {
                    // A caret at 0 goes to the end of the text. Focus returns to the editor so
                    // typing continues there.
                    if (this.CurrentCellRendererElement.SelectionStart < 1)
                    {
                        this.CurrentCellRendererElement.SelectionStart = this.CurrentCellRendererElement.Text.Length;
                    }

                    this.CurrentCellRendererElement.Focus();
                }
                else if (this.rangeSelectionStart < 1)
                {
                    this.rangeSelectionStart = this.selectedRangeValue.Length;
                }
            }

            if (!this.rangeSelection)
            {
                // The formula bar is repainted so it shows the new text.
                this.ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.Refresh();
            }

            this.ActiveGrid.VisualContainer.SelectionPanel.Invalidate();
        }

        /// <summary>
        /// Gets the grid range.
        /// </summary>
        /// <param name="value">The value.</param>
        private GridRangeInfo GetGridRange(string value)
        {
            // Parses the sheet reference from formula.
            if (value.Contains("!"))
            {
                // A prefix naming the active sheet, or any prefix while the user is on another
                // sheet, is removed. A reference to some other sheet gives Empty.
                if (value.Substring(0, value.IndexOf('!')).Equals(this.ActiveGrid.SheetName, StringComparison.OrdinalIgnoreCase) || this.IsSheetNavigated)
                {
                    value = value.Substring(value.IndexOf('!') + 1, value.Length - (value.IndexOf('!') + 1));
                }
                else
                {
                    return GridRangeInfo.Empty;
                }
            }

            // Each side of the colon is converted separately. The second side gets -1 when the
            // text has no colon.
            List<string> tmpValue = value.Split(new char[] { ':' }).ToList();
            int rowIndex1 = GridExcelHelper.RowIndex(tmpValue[0]);
            int colIndex1 = GridExcelHelper.ColumnIndex(tmpValue[0]);
            int rowIndex2 = tmpValue.Count > 1 ? GridExcelHelper.RowIndex(tmpValue[1]) : -1;
            int colIndex2 = tmpValue.Count > 1 ? GridExcelHelper.ColumnIndex(tmpValue[1]) : -1;

            GridRangeInfo rangeInfo = GridRangeInfo.Empty;
            // A first part inside the data area (1 to count minus 1) gives a single cell.
            if (rowIndex1 > 0 && rowIndex1 < this.ActiveGrid.RowCount && colIndex1 > 0 && colIndex1 < this.ActiveGrid.ColumnCount)
            {
                rangeInfo = GridRangeInfo.Cell(rowIndex1, colIndex1);
            }
            else
            {
                // Letters on both sides with no row numbers, such as "B:D", give those columns
                // across all data rows.
                if (Regex.IsMatch(tmpValue[0], "^[a-zA-Z]+$") && tmpValue.Count > 1 && Regex.IsMatch(tmpValue[1], "^[a-zA-Z]+$") && rowIndex1 <= 0 && rowIndex2 <= 0 && colIndex1 < this.ActiveGrid.ColumnCount && colIndex2 < this.ActiveGrid.ColumnCount)
                {
                    rangeInfo = GridRangeInfo.Cells(1, colIndex1, this.ActiveGrid.RowCount - 1, colIndex2);
                }
            }

            // A valid second part makes a rectangle with a valid first part, or just that cell
            // alone.
            if (rowIndex2 > 0 && rowIndex2 < this.ActiveGrid.RowCount && colIndex2 > 0 && colIndex2 < this.ActiveGrid.ColumnCount)
            {
                if ((rowIndex1 > 0 && rowIndex1 < this.ActiveGrid.RowCount && colIndex1 > 0 && colIndex1 < this.ActiveGrid.ColumnCount))
                {
                    rangeInfo = GridRangeInfo.Cells(rowIndex1, colIndex1, rowIndex2, colIndex2);
                }
                else
                {
                    rangeInfo = GridRangeInfo.Cell(rowIndex2, colIndex2);
                }
            }
            else
            {
                // Digits on both sides with no column letters, such as "3:7", give those rows
                // across all data columns.
                if (Regex.IsMatch(tmpValue[0], "^[0-9]+$") && tmpValue.Count > 1 && Regex.IsMatch(tmpValue[1], "^[0-9]+$") && colIndex1 <= 0 && colIndex2 <= 0 && rowIndex1 < this.ActiveGrid.RowCount && rowIndex2 < this.ActiveGrid.RowCount)
                {
                    rangeInfo = GridRangeInfo.Cells(rowIndex1, 1, rowIndex2, this.ActiveGrid.ColumnCount - 1);
                }
            }

            return rangeInfo;
        }

        /// <summary>
        /// Gets the parsed text.
        /// </summary>
        /// <param name="text">The text.</param>
        private string[] GetParsedText(string text)
        {
            // Normalises the formula before splitting. Quotes become commas, so string literals
            // separate tokens. "&" is removed, "--" and "++" collapse to "+", and a "+" after an
            // operator is dropped. Apostrophes and "$" go away, so "'My Data'!$A$1" becomes "My
            // Data!A1".
            text = text.StartsWith("=") ? text.Substring(1) : text;
            string newText = string.Empty;

            // Replaces the '&' and '"' from the text.
            // 'The '"' and '&' symbols are used to link texts in the formula instead of '+'. Avoid it in this scenario.
            StringBuilder sb = new StringBuilder(text);
            sb.Replace("\"", ",");
            sb.Replace("&", "");
            sb.Replace("--", "+");
            sb.Replace("++", "+");
            sb.Replace(",+", ",").Replace("[+", "[").Replace("=+", "=").Replace(">+", ">").Replace("<+", "<").Replace("/+", "/").Replace("*+", "*").Replace("^+", "^");
            sb.Replace("'", "").Replace("$", "");
            sb.Replace(",,", ",");
            text = sb.ToString();

            bool isRead = true;
            // Each separator or operator is replaced by a comma. A trailing one is dropped so no
            // empty last token appears. Example: "SUM(A1:B2)+C3" gives "SUM(A1:B2)" and "C3".
            while (isRead)
            {
                int curIndex = text.IndexOfAny(new char[] { FormulaEngine.ParseArgumentSeparator, '+', '-', '/', '^', '*', '<', '>' });
                if (curIndex > -1 && curIndex != text.Length - 1)
                {
                    newText += text.Substring(0, curIndex);
                    newText += ",";
                    text = text.Substring(curIndex + 1, text.Length - (curIndex + 1));
                }
                else
                {
                    if (curIndex > -1 && curIndex == text.Length - 1)
                    {
                        text = text.Substring(0, text.Length - 1);
                    }

                    newText += text;
                    isRead = false;
                }
            }

            return newText.Split(new char[] { ',' });
        }

        /// <summary>
        /// s the AUTO scroll formula range selection.
        /// </summary>
        /// <param name="rowColIndex">Index of the row col.</param>
        private void ProcessAutoScrollFormulaRangeSelection(RowColumnIndex rowColIndex)
        {
            // Runs only during a drag. The range is extended from the anchor to the cell the grid
            // auto-scrolled to, keeping its kind as rows, columns or cells.
            if (this.isInSelection && this.isInMove)
            {
                if (this.FormulaRange.IsRows)
                {
                    // Treat as rows selection.
                    this.FormulaRange = GridRangeInfo.Rows(this.StartRowColumnIndex.RowIndex, rowColIndex.RowIndex);
                }
                else if (this.FormulaRange.IsCols)
                {
                    // Treat as cols selection
                    this.FormulaRange = GridRangeInfo.Cols(this.StartRowColumnIndex.ColumnIndex, rowColIndex.ColumnIndex);
                }
                else if (this.FormulaRange.IsCells)
                {
                    this.FormulaRange = GridRangeInfo.Cells(this.StartRowColumnIndex.RowIndex, this.StartRowColumnIndex.ColumnIndex, rowColIndex.RowIndex, rowColIndex.ColumnIndex);
                }

                this.ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref this.FormulaRange);
                this.SetRendererText(this.FormulaRange);
            }
        }

        /// <summary>
        /// Active_s the grid_ value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="AutoScrollerValueChangedEventArgs"/> instance containing the event data.</param>
        private void AutoScroller_ValueChanged(object sender, AutoScrollerValueChangedEventArgs args)
        {
            // Events where both indices are 0 or less are ignored.
            if (args.RowColumnIndex.RowIndex > 0 || args.RowColumnIndex.ColumnIndex > 0)
            {
                this.ProcessAutoScrollFormulaRangeSelection(args.RowColumnIndex);
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="FormulaRangeSelectionController"/> and optionally releases the managed resources.
        /// </summary>
        public virtual void Dispose()
        {
            // Runs the disposing path, and SuppressFinalize stops a finalizer from running it a
            // second time.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only managed state is released. After this the lists and grids are null, so the
            // handlers must not be called again.
            if (!disposing)
            {
                return;
            }

            if (this.SelectedFormulaRanges != null)
            {
                this.SelectedFormulaRanges.Clear();
                this.SelectedFormulaRanges = null;
            }

            if (this.ExistingFormulaRanges != null)
            {
                this.ExistingFormulaRanges.Clear();
                this.ExistingFormulaRanges = null;
            }

            this.ActiveGrid = null;
            this.EditingGrid = null;
            this.CurrentFormulaRange = null;
            this.FormulaRange = null;
        }
        #endregion Methods
    }
}
