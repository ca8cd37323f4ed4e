/*
 * Lets the user insert cell references into a formula being typed by clicking, dragging or
 * pressing arrow keys on the sheet, and tracks the referenced ranges for highlighting. Pointer and
 * key handlers build FormulaRange from StartRowColumnIndex and LastRowColumnIndex. SetRendererText
 * renders that range as A1-style text at the caret, and ParseRendererText re-reads the formula
 * into SelectedFormulaRanges and ExistingFormulaRanges before the highlight panel is invalidated.
 * CurrentFormulaRange and lastSelectedRange remember the last insertion, so the next pick replaces
 * or extends it. Between Start and End the text goes into selectedRangeValue instead of the cell
 * editor, and ActiveGridChanging followed by ActiveGridChanged carry the text across a sheet
 * switch.
 */
using System;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Every handler dereferences ActiveGrid, which this class only ever sets to null (in Dispose),
    /// so the owner has to assign it before any call. EditingGrid is set here from ActiveGrid when
    /// editing starts or a pick becomes possible.
    /// </summary>
    public class FormulaRangeSelectionController : IDisposable
    {
        #region Fields

        /// <summary>
        /// True from Start until End or OnCurrentCellEndEdit. While set, IsFormulaEditing is true
        /// whatever the editor holds, and SetRendererText reads and writes selectedRangeValue and
        /// rangeSelectionStart instead of the cell's TextBox.
        /// </summary>
        bool rangeSelection;
        /// <summary>
        /// Caret position inside selectedRangeValue, used only in range selection mode.
        /// SetRendererText moves it past each inserted reference and puts it at the end of the text
        /// when it would fall below 1.
        /// </summary>
        private int rangeSelectionStart;
        /// <summary>
        /// Text collected in range selection mode. End hands it back and Escape in that mode
        /// discards it, both by resetting it to the single space it starts with.
        /// </summary>
        string selectedRangeValue = " ";
        /// <summary>
        /// Editor text prepared by ActiveGridChanging before a sheet switch and written back into
        /// the editor by ActiveGridChanged once the switch is done.
        /// </summary>
        string rText = string.Empty;
        /// <summary>
        /// A1-style text of the range last produced by SetRendererText, including any sheet prefix.
        /// While dragging, it is found just before the caret by its length and removed, so each
        /// step replaces the previous rectangle. It is cleared when the user types or moves to
        /// another sheet.
        /// </summary>
        string lastSelectedRange;
        /// <summary>
        /// Set when a pointer press starts a pick during formula editing and cleared on release.
        /// OnPointerMoved only extends the range while this is set and the left button is held.
        /// </summary>
        bool isInSelection;
        /// <summary>
        /// Set while a range is being extended by dragging or Shift+arrow. It makes SetRendererText
        /// replace lastSelectedRange instead of the whole CurrentFormulaRange, and makes
        /// CanSelectFormulaRange ignore the reference under construction.
        /// </summary>
        bool isInMove;
        /// <summary>
        /// Sampled on pointer press, pointer release and key down. When set, SetRendererText keeps
        /// earlier references and appends the new one after a separator instead of replacing.
        /// </summary>
        bool isCtrlKeyPressed;
        /// <summary>
        /// Anchor of the current pick. A row or column index below 1 means a header was clicked,
        /// which routes extension through ProcessHeaderSelection.
        /// </summary>
        internal RowColumnIndex StartRowColumnIndex;
        /// <summary>
        /// Moving end of the current pick. Arrow keys step from here once a pick exists, otherwise
        /// from the grid's current cell.
        /// </summary>
        internal RowColumnIndex LastRowColumnIndex;
        /// <summary>
        /// Range being picked; it is passed through AdjustBasedOnCoveredCell before being written
        /// as text, so covered cells are taken whole.
        /// </summary>
        internal GridRangeInfo FormulaRange;
        internal SpreadsheetGrid ActiveGrid;

        /// <summary>
        /// Tell whether to perform mouse selection.
        /// </summary>
        public bool AllowMouseSelection { get; set; }

        /// <summary>
        /// Tell whether to perform key navigation when grid editing.
        /// </summary>
        public bool AllowSelectionOnEditing { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Both range lists are created here so handlers can clear and fill them without null
        /// checks. Mouse picking, picking during editing and key navigation all start enabled.
        /// </summary>
        public FormulaRangeSelectionController()
        {
            SelectedFormulaRanges = new List<GridRangeInfo>();
            ExistingFormulaRanges = new List<GridRangeInfo>();
            AllowMouseSelection = true;
            AllowSelectionOnEditing = true;
            EnableKeyNavigation = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Uses EditingGrid when it differs from ActiveGrid, so while another sheet is shown it
        /// still returns the text box of the cell being edited on the original sheet. Returns null
        /// when that grid is not editing or its renderer element is not a TextBox.
        /// </summary>
        private TextBox CurrentCellRendererElement
        {
            get
            {
                var activeGrid = this.EditingGrid != null && this.EditingGrid != ActiveGrid ? this.EditingGrid : ActiveGrid;
                if (activeGrid != null && activeGrid.CurrentCell.IsEditing && activeGrid.CurrentCell.Column != null && activeGrid.CurrentCell.Column.Renderer != null)
                    return activeGrid.CurrentCell.Column.Renderer.CurrentCellRendererElement as TextBox;
                return null;
            }
        }

        /// <summary>
        /// For example, editor text "=SUM(" gives true and "SUM(" gives false. In range selection
        /// mode the text is not consulted.
        /// </summary>
        internal bool IsFormulaEditing
        {
            get
            {
                if (rangeSelection) return true;
                if (CurrentCellRendererElement != null && CurrentCellRendererElement.Text.StartsWith("=")) return true;
                return false;
            }
        }

        /// <summary>
        /// Reference text this controller last inserted. After Ctrl picks it may hold several
        /// references joined by commas, and it may start with a sheet name and "!". Its presence
        /// just before the caret is what lets a new pick remove the old one.
        /// </summary>
        internal string CurrentFormulaRange { get; set; }

        /// <summary>
        /// Set when Enter, Tab, Escape or a click leads back from another sheet to the editing
        /// sheet. ActiveGridChanging then skips its text rewrite and ActiveGridChanged skips
        /// inserting a reference.
        /// </summary>
        internal bool BackToEditingGrid { get; set; }

        /// <summary>
        /// Once true, SetRendererText prefixes each new reference with the shown sheet's name,
        /// quoted when it contains a space. ActiveGridChanging sets it on every sheet switch that
        /// has an editor, and OnCurrentCellEndEdit clears it.
        /// </summary>
        internal bool IsInSheetReference { get; set; }

        /// <summary>
        /// True while the shown grid is a different sheet from EditingGrid and that grid's cell is
        /// still in edit mode. Keys and clicks are then routed back to the formula bar or the
        /// editing sheet.
        /// </summary>
        internal bool IsSheetNavigated { get; set; }

        /// <summary>
        /// When false, HandleKeyDown lets arrow keys move the editor caret instead of picking
        /// cells. Clicking into the editor or the formula bar turns it off; starting an edit or
        /// picking with the pointer turns it back on.
        /// </summary>
        internal bool EnableKeyNavigation { get; set; }

        /// <summary>
        /// Grid whose cell holds the formula being edited; it can differ from ActiveGrid after the
        /// user switches sheets.
        /// </summary>
        internal SpreadsheetGrid EditingGrid { get; set; }

        /// <summary>
        /// Ranges whose text is part of CurrentFormulaRange, that is, the reference still being
        /// picked. ParseRendererText and SetRendererText rebuild this list.
        /// </summary>
        internal List<GridRangeInfo> SelectedFormulaRanges { get; set; }

        /// <summary>
        /// Every other resolvable reference already in the formula, also rebuilt on each parse.
        /// Nothing is added here while IsSheetNavigated is set.
        /// </summary>
        internal List<GridRangeInfo> ExistingFormulaRanges { get; set; }

        /// <summary>
        /// Set while arrow-key picking is in progress. OnTextChanged then keeps
        /// CurrentFormulaRange, so the next arrow step can replace the reference it just wrote.
        /// </summary>
        internal bool isInKeyNavigation { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Start the formula range selection.
        /// </summary>
        public void Start()
        {
            // Only sets the mode flag. References picked afterwards go into selectedRangeValue at
            // rangeSelectionStart instead of into the cell editor.
            this.rangeSelection = true;
        }

        /// <summary>
        /// End the formula range selection.
        /// </summary>
        /// <returns></returns>
        public string End()
        {
            // The value is copied first because the reset below and OnCurrentCellEndEdit leave the
            // field at a single space and clear the range lists, CurrentFormulaRange and the mode
            // flag.
            var selectedRangeValue = this.selectedRangeValue;
            this.selectedRangeValue = " ";
            OnCurrentCellEndEdit();
            return selectedRangeValue;
        }

        /// <summary>
        /// Checks whether range selection tracking is enabled or not.
        /// </summary>
        /// <returns></returns>
        internal bool IsInSelection()
        {
            return rangeSelection;
        }

        #endregion

        #region Protected Virtual Methods

        /// <summary>
        /// Perform the pointer operations.
        /// </summary>
        /// <param name="args"></param>
        /// <param name="rowcolIndex"></param>
        /// <returns></returns>
        protected internal virtual bool HandlePointerOperations(GridPointerEventArgs args, RowColumnIndex rowcolIndex)
        {
            // Outside formula editing nothing is handled here, so the grid performs its usual
            // selection. A press is processed further only if ActiveGrid.OnCellClick returns true.
            if (!IsFormulaEditing) return false;
            switch (args.Operation)
            {
                case PointerOperation.Pressed:
                    var eventArgs = new GridCellClickEventArgs(rowcolIndex.RowIndex, rowcolIndex.ColumnIndex, args.OriginalEventArgs as PointerRoutedEventArgs);
                    if (!ActiveGrid.OnCellClick(eventArgs))
                        return false;
                    else
                        return this.OnPointerPressed(args.OriginalEventArgs as PointerRoutedEventArgs, rowcolIndex);
                case PointerOperation.Moved:
                    return this.OnPointerMoved(args.OriginalEventArgs as PointerRoutedEventArgs, rowcolIndex);
                case PointerOperation.Released:
                    return this.OnPointerReleased(args.OriginalEventArgs as PointerRoutedEventArgs, rowcolIndex);
            }

            return false;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Invokes when the UI element is clicked.
        /// </summary>
        internal void OnUiElement_PointerPressed()
        {
            // Clicking into the editor stops arrow-key picking, so arrows move the caret. Because
            // CurrentFormulaRange is cleared before parsing, every reference lands in
            // ExistingFormulaRanges (or nowhere while IsSheetNavigated is set), and the next pick
            // inserts rather than replaces.
            if (IsFormulaEditing)
            {
                EnableKeyNavigation = false;
                CurrentFormulaRange = string.Empty;
                ParseRendererText(CurrentCellRendererElement.Text);
                ActiveGrid.Container.FormulaRangeSelectionPanel.InvalidateMeasure();
                ActiveGrid.Container.FormulaRangeSelectionPanel.InvalidateArrange();
            }
        }

        /// <summary>
        /// Invokes when the UI element is focused.
        /// </summary>
        internal void OnUiElementGotFocus()
        {
            if (CurrentCellRendererElement != null && !rangeSelection)
            {
                var selectionStart = CurrentCellRendererElement.SelectionStart;
                if (IsFormulaEditing && CurrentCellRendererElement.SelectionStart < 0 && CurrentCellRendererElement.Text.Length > 1)
                {
                    var textLength = CurrentCellRendererElement.Text.Length;
                }
            }
        }

        /// <summary>
        /// Sets the editing grid.
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        internal bool SetEditingGrid(SpreadsheetGrid grid)
        {
            // In range selection mode the collected text is tested, otherwise the editor text.
            // EditingGrid becomes ActiveGrid only when the spreadsheet allows formula range
            // selection and CanSelectFormulaRange accepts the text before the caret.
            var renderedText = "";
            if (this.rangeSelection)
                renderedText = selectedRangeValue != null ? selectedRangeValue : string.Empty;
            else
                renderedText = CurrentCellRendererElement != null ? CurrentCellRendererElement.Text : string.Empty;
            if (ActiveGrid.Spreadsheet.AllowFormulaRangeSelection && this.CanSelectFormulaRange(renderedText))
            {
                this.EditingGrid = ActiveGrid;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Invokes when the ActiveGrid is changing.
        /// </summary>
        /// <param name="grid"></param>
        internal void ActiveGridChanging(SpreadsheetGrid grid)
        {
            this.BackToEditingGrid = this.BackToEditingGrid;
            // Runs before ActiveGrid switches to grid, so ActiveGrid is still the sheet being
            // left. When an editor exists and this is not a return to the editing sheet, the
            // reference just before the caret is cut out, renamed to the new sheet and, in a sheet
            // reference, put back. The result is kept in rText for ActiveGridChanged.
            if (CurrentCellRendererElement != null && !BackToEditingGrid)
            {
                var rendererText = CurrentCellRendererElement.Text;
                var selectionStart = CurrentCellRendererElement.SelectionStart;
                // The caret comes from the formula bar whenever that box has any focus, since
                // typing may be happening there rather than in the cell editor.
                selectionStart = ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.FocusState != FocusState.Unfocused ? ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.SelectionStart : CurrentCellRendererElement.SelectionStart;
                if (this.EditingGrid == ActiveGrid)
                {
                    if (!string.IsNullOrEmpty(CurrentFormulaRange))
                    {
                        var range = CurrentFormulaRange;
                        if (rendererText.Contains(range))
                        {
                            // Relies on the last inserted reference ending at the caret. For
                            // example, text "=SUM(Sheet1!A1" with the caret at 14 and
                            // CurrentFormulaRange "Sheet1!A1" removes 9 characters from index 5,
                            // leaving "=SUM(".
                            rendererText = rendererText.Remove(selectionStart - range.Length, range.Length);
                            // Only the part before the first argument separator is carried over,
                            // so after Ctrl picks "A1,B2" only "A1" is renamed for the new sheet.
                            var index = range.IndexOf(FormulaEngine.ParseArgumentSeparator);
                            index = index > -1 ? index : range.Length;
                            range = range.Substring(0, index);
                            if (range.Contains(ActiveGrid.SheetName))
                            {
                                // Continuing the example, switching to a sheet named "Sheet2"
                                // turns the range into "Sheet2!A1".
                                range = range.Replace(this.ActiveGrid.SheetName, grid.SheetName);
                                // Quotes are dropped when the new sheet name has no space, and
                                // added around the name when it has one, as in "'My Sheet'!A1".
                                if (!grid.SheetName.Contains(" ") && range.Contains("'"))
                                    range = range.Replace("'", "");
                                else if (grid.SheetName.Contains(" ") && !range.Contains("'"))
                                    range = range.Replace(grid.SheetName, "'" + grid.SheetName + "'");
                            }
                            CurrentFormulaRange = range;
                            // Outside a sheet reference the carried range is discarded, and the
                            // empty value is then replaced by a bare sheet prefix below.
                            if (IsInSheetReference)
                                rendererText += CurrentFormulaRange;
                            else
                                CurrentFormulaRange = string.Empty;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(CurrentFormulaRange) && rendererText.Contains(CurrentFormulaRange))
                {
                    // Same cut as above, for the case where EditingGrid is not the grid being
                    // left; here only quote removal is applied to the renamed range.
                    rendererText = rendererText.Remove(selectionStart - CurrentFormulaRange.Length, CurrentFormulaRange.Length);
                    var index = CurrentFormulaRange.IndexOf(FormulaEngine.ParseArgumentSeparator);
                    index = index > -1 ? index : CurrentFormulaRange.Length;
                    CurrentFormulaRange = CurrentFormulaRange.Substring(0, index);
                    if (CurrentFormulaRange.Contains(ActiveGrid.SheetName))
                    {
                        CurrentFormulaRange = CurrentFormulaRange.Replace(this.ActiveGrid.SheetName, grid.SheetName);
                        if (!grid.SheetName.Contains(" ") && CurrentFormulaRange.Contains("'"))
                            CurrentFormulaRange = CurrentFormulaRange.Replace("'", "");
                    }
                    if (!IsInSheetReference)
                        CurrentFormulaRange = string.Empty;
                    rendererText += CurrentFormulaRange;
                }

                // With nothing carried over, a bare prefix such as "Sheet2!" or "'My Sheet'!"
                // becomes CurrentFormulaRange. ActiveGridChanged inserts it at the caret, so the
                // next pick continues after it.
                if (string.IsNullOrEmpty(CurrentFormulaRange))
                {
                    var name = grid.SheetName;
                    if (name.Contains(" "))
                        name = "'" + grid.SheetName + "'";
                    CurrentFormulaRange = name + "!";
                }

                // Leaving for a sheet other than EditingGrid marks the edit as sheet-navigated.
                // IsInSheetReference is set on every run of this branch.
                if (EditingGrid != null && grid != EditingGrid)
                {
                    IsSheetNavigated = true;
                    IsInSheetReference = true;
                }
                this.IsSheetNavigated = IsSheetNavigated;
                this.IsInSheetReference = true;

                rText = rendererText;
                // The caret moves past CurrentFormulaRange when that text is present, otherwise to
                // the end of the current editor text. It is then capped at the editor's current
                // length, because rendererText has not been written back yet.
                selectionStart = CurrentFormulaRange != null && rendererText.Contains(CurrentFormulaRange) ? selectionStart + CurrentFormulaRange.Length : CurrentCellRendererElement.Text.Length;
                selectionStart = selectionStart <= CurrentCellRendererElement.Text.Length ? selectionStart : CurrentCellRendererElement.Text.Length;
                CurrentCellRendererElement.SelectionStart = selectionStart;
                ParseRendererText(rendererText);
                SelectedFormulaRanges = SelectedFormulaRanges;
            }
            else
            {
                // Without an editor, or when returning to the editing sheet, the editor text is
                // captured unchanged.
                rText = CurrentCellRendererElement != null ? CurrentCellRendererElement.Text : string.Empty;
            }
        }

        /// <summary>
        /// InvokesWhen the ActiveGrid has been changed.
        /// </summary>
        /// <param name="grid"></param>
        internal async void ActiveGridChanged(SpreadsheetGrid grid)
        {
            // If Active Grid is set to another grid while active grid has current cell with cell editing, then that grid is considered to nav from another sheet.
            if (EditingGrid != null && EditingGrid != ActiveGrid && EditingGrid.CurrentCell.IsEditing)
            {
                this.IsSheetNavigated = true;
            }
            else
            {
                this.IsSheetNavigated = false;
            }
            // Writes back the text prepared by ActiveGridChanging and places the caret at its
            // current position, or at the end when that position is 0.
            if (EditingGrid != null && EditingGrid.CurrentCell.IsEditing && CurrentCellRendererElement != null)
            {
                CurrentCellRendererElement.Text = rText;
                int index = CurrentCellRendererElement.SelectionStart;
                index = CurrentCellRendererElement.SelectionStart > 0 ? CurrentCellRendererElement.SelectionStart : CurrentCellRendererElement.Text.Length;
                string renderedText = CurrentCellRendererElement.Text;
                // Outside a sheet reference, with no pick in progress, the leftover
                // CurrentFormulaRange is taken out of the text and the caret index is set where it
                // stood.
                if (!string.IsNullOrEmpty(CurrentFormulaRange) && !IsInSheetReference && SelectedFormulaRanges.Count < 1)
                {
                    index = renderedText.IndexOf(CurrentFormulaRange);
                    renderedText = renderedText.Replace(CurrentFormulaRange, string.Empty);
                }

                if (!string.IsNullOrEmpty(CurrentFormulaRange) && !IsInSheetReference && SelectedFormulaRanges.Count < 1)
                {
                    index = renderedText.IndexOf(CurrentFormulaRange);
                    renderedText = renderedText.Replace(CurrentFormulaRange, string.Empty);
                }
                // In a sheet reference, CurrentFormulaRange is inserted at the caret unless the
                // text already has it ending exactly there. For example, text "=SUM(" with the
                // caret at 5 and CurrentFormulaRange "Sheet2!" gives "=SUM(Sheet2!" with the caret
                // at 12.
                if (IsInSheetReference && !string.IsNullOrEmpty(renderedText) && !BackToEditingGrid)
                {
                    index = index > -1 ? index : CurrentCellRendererElement.Text.Length;
                    // A separator is appended only when no reference is pending and the last
                    // operator, separator, "(" or "!" found is not the editor text's final
                    // character.
                    var charIndex = renderedText.LastIndexOfAny(new char[] { FormulaEngine.ParseArgumentSeparator, '+', '-', '/', '^', '*', '<', '>', '(', '!' });
                    if (charIndex > -1 && charIndex != CurrentCellRendererElement.Text.Length - 1 && string.IsNullOrEmpty(CurrentFormulaRange))
                    {
                        renderedText += FormulaEngine.ParseArgumentSeparator;
                        index++;
                    }

                    if (!renderedText.Contains(CurrentFormulaRange) || (renderedText.Contains(CurrentFormulaRange) && ((renderedText.LastIndexOf(CurrentFormulaRange)) != (index - CurrentFormulaRange.Length))))
                    {
                        renderedText = renderedText.Insert(index, CurrentFormulaRange);
                        index += CurrentFormulaRange.Length;
                    }
                }

                // Parsing runs here directly only when the text is already equal, since no new
                // text is assigned in that case.
                if (CurrentCellRendererElement.Text == renderedText)
                    ParseRendererText(renderedText);
                else
                    CurrentCellRendererElement.Text = renderedText;
                CurrentCellRendererElement.SelectionStart = index > -1 ? index : CurrentCellRendererElement.Text.Length;
            }
            if (ActiveGrid.Container != null)
            {
                ActiveGrid.Container.FormulaRangeSelectionPanel.InvalidateMeasure();
                ActiveGrid.Container.FormulaRangeSelectionPanel.InvalidateArrange();
            }
            // Focus moves to the formula bar through a call queued on the dispatcher; after the
            // await, the formula bar's caret is aligned with the editor's. lastSelectedRange is
            // cleared so a first drag on the new sheet does not try to remove text picked on the
            // old one.
            if (EditingGrid != null && EditingGrid != ActiveGrid && EditingGrid.CurrentCell.IsEditing && IsSheetNavigated)
            {
                this.lastSelectedRange = string.Empty;
                await ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                {
                    ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.Focus(FocusState.Programmatic);
                });
                ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.SelectionStart = this.CurrentCellRendererElement.SelectionStart;
            }
        }

        /// <summary>
        /// Invokes when the current cell is validating.
        /// </summary>
        internal void OnCurrentCellValidating()
        {
            // Tidies a formula before the cell is validated: one trailing operator or separator is
            // dropped and missing closing parentheses are appended. For example, "=SUM(A1:B2,"
            // becomes "=SUM(A1:B2" and then, with one "(" and no ")", "=SUM(A1:B2)".
            if (IsFormulaEditing)
            {
                var text = CurrentCellRendererElement.Text;
                int index = CurrentCellRendererElement.Text.LastIndexOfAny(new char[] { FormulaEngine.ParseArgumentSeparator, '+', '-', '/', '^', '*', '<', '>', '(' });
                if (index > -1 && index == text.Length - 1)
                {
                    text = text.Substring(0, text.Length - 1);
                }
                // Splitting on a character yields one more piece than the number of occurrences,
                // hence the minus one.
                var startCount = text.Split('(').Length - 1;
                var endCount = text.Split(')').Length - 1;
                if (endCount < startCount)
                {
                    for (int i = startCount - endCount; i > 0; i--)
                    {
                        text += ")";
                    }
                }

                CurrentCellRendererElement.Text = text;
            }
        }

        /// <summary>
        /// Invokes when the current cell bgein editing.
        /// </summary>
        internal void OnCurrentCellStartEditing()
        {
            // EditingGrid follows ActiveGrid at the start of every edit, so later sheet switches
            // can be told apart from the editing sheet.
            if (EditingGrid != ActiveGrid)
                this.EditingGrid = ActiveGrid;
            if (ActiveGrid.Spreadsheet.AllowFormulaRangeSelection && AllowSelectionOnEditing)
            {
                this.IsSheetNavigated = false;
                if (CurrentCellRendererElement != null && IsFormulaEditing)
                {
                    EnableKeyNavigation = true;
                    ParseRendererText(CurrentCellRendererElement.Text);
                }
                // The edited cell becomes the anchor that ProcessKeyNavigation compares against
                // when extending with Shift.
                StartRowColumnIndex = ActiveGrid.CurrentCell.CellRowColumnIndex;
            }
            // Set on every edit start, so OnTextChanged keeps CurrentFormulaRange until a key that
            // ends picking clears the flag.
            isInKeyNavigation = true;
            ActiveGrid.Container.FormulaRangeSelectionPanel.InvalidateMeasure();
            ActiveGrid.Container.FormulaRangeSelectionPanel.InvalidateMeasure();
        }

        /// <summary>
        ///  Invokes when the current cell end the editing.
        /// </summary>
        /// <returns></returns>
        internal virtual void OnCurrentCellEndEdit()
        {
            // Resets the per-edit picking state; lastSelectedRange and selectedRangeValue are not
            // touched here. The method is virtual, so an override that skips this base call leaves
            // the lists and flags from the previous edit in place.
            this.CurrentFormulaRange = string.Empty;
            isInKeyNavigation = false;
            this.IsInSheetReference = false;
            this.IsSheetNavigated = false;
            this.BackToEditingGrid = false;
            rangeSelection = false;
            rangeSelectionStart = 0;
            SelectedFormulaRanges.Clear();
            ExistingFormulaRanges.Clear();
            ActiveGrid.InvalidateVisual();
        }

        /// <summary>
        /// Invokes when the TextChanged event is called.
        /// </summary>
        internal void OnTextChanged()
        {
            // Text changes matter here only when picking during editing is allowed or a pointer
            // pick is running.
            if (AllowSelectionOnEditing || isInSelection)
            {
                if (CurrentCellRendererElement != null && IsFormulaEditing)
                {
                    // A change not caused by picking, Ctrl or a sheet switch counts as typing. The
                    // record of the last insertion is dropped (CurrentFormulaRange only outside a
                    // sheet reference), so the next pick inserts fresh text instead of replacing
                    // what the user typed around it.
                    if (!isInSelection && !isInMove && !isInKeyNavigation && !isCtrlKeyPressed 
                        && !this.IsSheetNavigated)
                    {
                        if (!IsInSheetReference)
                        {
                            CurrentFormulaRange = string.Empty;
                        }
                        lastSelectedRange = string.Empty;
                    }
                    ParseRendererText(CurrentCellRendererElement.Text);
                }
                else
                {
                    // Text that is not a formula has no references, so all highlights are removed.
                    this.ExistingFormulaRanges.Clear();
                    this.SelectedFormulaRanges.Clear();
                }
                if (ActiveGrid.Container != null)
                {
                    ActiveGrid.Container.FormulaRangeSelectionPanel.InvalidateMeasure();
                    ActiveGrid.Container.FormulaRangeSelectionPanel.InvalidateArrange();
                }
            }
        }

        internal bool OnFormulaBarLeftButtonDown()
        {
            // Clicking in the formula bar turns arrow-key picking off. While navigated to another
            // sheet, the picks shown there are discarded and true is returned. Otherwise the
            // editor text is reparsed, with every reference listed as existing, and false is
            // returned.
            if (EditingGrid == null)
                return false;
            this.EnableKeyNavigation = false;
            var textBox = (IsSheetNavigated ? EditingGrid.CurrentCell.Column.Renderer.CurrentCellRendererElement : ActiveGrid.CurrentCell.Column.Renderer.CurrentCellRendererElement) as TextBox;
            if (IsSheetNavigated)
            {
                textBox = EditingGrid.CurrentCell.Column.Renderer.CurrentCellRendererElement as TextBox;
                CurrentFormulaRange = string.Empty;
                this.SelectedFormulaRanges.Clear();
            }
            else if (textBox != null)
            {
                var renderedText = textBox.Text;
                CurrentFormulaRange = string.Empty;
                ParseRendererText(renderedText);
            }
            if (IsSheetNavigated)
            {
                this.ActiveGrid.Container.FormulaRangeSelectionPanel.InvalidateMeasure();
                this.ActiveGrid.Container.FormulaRangeSelectionPanel.InvalidateArrange();
                return true;
            }

            return false;
        }

        internal bool OnFormulaBarKeyDown(KeyRoutedEventArgs e)
        {
            // Applies only while the formula belongs to a sheet other than the one shown; every
            // key is then reported as handled.
            if (IsSheetNavigated)
            {
                // Navigation keys pick cells on the shown sheet through HandleKeyDown. Control and
                // Shift alone are swallowed, so they do not end the pick.
                if (e.Key == Windows.System.VirtualKey.Left || e.Key == Windows.System.VirtualKey.Right || e.Key == Windows.System.VirtualKey.Up || e.Key == Windows.System.VirtualKey.Down
                    || e.Key == Windows.System.VirtualKey.Home || e.Key == Windows.System.VirtualKey.PageDown || e.Key == Windows.System.VirtualKey.PageUp)
                {
                    HandleKeyDown(e);
                    return true;
                }
                if (e.Key == Windows.System.VirtualKey.Control || e.Key == Windows.System.VirtualKey.Shift)
                {
                    return true;
                }
                // Enter, Tab and Escape request navigation back to the editing cell's sheet and
                // focus EditingGrid. Escape first replaces the editor text with the cell's stored
                // value from the worksheet.
                if (e.Key == Windows.System.VirtualKey.Enter || e.Key == Windows.System.VirtualKey.Tab || e.Key == Windows.System.VirtualKey.Escape)
                {
                    int row = this.EditingGrid.CurrentCell.RowIndex;
                    int column = this.EditingGrid.CurrentCell.ColumnIndex;
                    if (e.Key == Windows.System.VirtualKey.Escape)
                    {
                        var textBox = EditingGrid.CurrentCell.Column.Renderer.CurrentCellRendererElement as TextBox;
                        if (textBox != null)
                            textBox.Text = EditingGrid.Worksheet.Range[EditingGrid.CurrentCell.RowIndex, EditingGrid.CurrentCell.ColumnIndex].Value;
                    }
                    BackToEditingGrid = true;
                    CurrentFormulaRange = string.Empty;
                    ActiveGrid.OnCellRequestNavigate(new CellRequestNavigateEventArgs() { Name = EditingGrid.SheetName, Range = GridRangeInfo.Cell(row, column), RowColumnIndex = new RowColumnIndex(row, column), });
                    HistoryManagerHelper.SetGridFocus(this.ActiveGrid.Spreadsheet, EditingGrid);
                }
                // Any other key also drops the pending reference and its highlight, so the typed
                // text is not replaced by the next pick.
                this.CurrentFormulaRange = string.Empty;
                this.SelectedFormulaRanges.Clear();
                this.ActiveGrid.Container.FormulaRangeSelectionPanel.InvalidateMeasure();
                this.ActiveGrid.Container.FormulaRangeSelectionPanel.InvalidateArrange();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check whether it is possible to select the formula range or not.
        /// </summary>
        /// <param name="renderedText"></param>
        /// <returns></returns>
        protected virtual bool CanSelectFormulaRange(string renderedText)
        {
            // Decides whether the text before the caret can take a reference. It must start with
            // "=". Unless a pick is already active, it must also be just "=" or end with an
            // operator, separator, space, "(" or "!". For example, "=SUM(" is accepted and "=A1"
            // is not.
            if (ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox == null)
                return false;
            var selectionStart = 0;
            if (CurrentCellRendererElement != null)
            {
                // The caret comes from the formula bar when it has focus, otherwise from the
                // editor. With no editor the prefix is empty, so false is returned.
                selectionStart = ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.FocusState != FocusState.Unfocused ? ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.SelectionStart : CurrentCellRendererElement.SelectionStart;
            }
            renderedText = renderedText.Substring(0, selectionStart);
            // While dragging, the reference being replaced is removed first, so the test sees the
            // text as it was before that reference.
            if (isInMove && !string.IsNullOrEmpty(CurrentFormulaRange))
            {
                selectionStart = selectionStart - CurrentFormulaRange.Length - 1;
                renderedText = renderedText.Replace(CurrentFormulaRange, string.Empty);
            }
            var charIndex = renderedText.LastIndexOfAny(new char[] { FormulaEngine.ParseArgumentSeparator, ' ', '+', '-', '/', '^', '*', '<', '>', '(', '!' });
            if (renderedText.StartsWith("=") && SelectedFormulaRanges.Count < 1 && (charIndex < 0 || (charIndex > 0 && charIndex != renderedText.Length - 1)) && renderedText.Length != 1) return false;
            return renderedText.StartsWith("=");
        }

        /// <summary>
        /// Handle the key down event.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        protected internal virtual bool HandleKeyDown(KeyRoutedEventArgs e)
        {
            // In range selection mode, Escape discards the collected text and highlights but
            // leaves the mode on; the key is reported as handled.
            if (rangeSelection && e.Key == Windows.System.VirtualKey.Escape && selectedRangeValue != null)
            {
                selectedRangeValue = " ";
                SelectedFormulaRanges.Clear();
                ExistingFormulaRanges.Clear();
                ActiveGrid.InvalidateVisual();
                return true;
            }
            // Commit and deletion keys, and any key while key navigation is off, are handled here
            // first. Only in range selection mode can processing continue past this block.
            if ((!EnableKeyNavigation || e.Key == Windows.System.VirtualKey.Enter || e.Key == Windows.System.VirtualKey.Tab || e.Key == Windows.System.VirtualKey.Escape
                || e.Key == Windows.System.VirtualKey.Back || e.Key == Windows.System.VirtualKey.Delete
                ))
            {
                if (e.Key == Windows.System.VirtualKey.Enter || e.Key == Windows.System.VirtualKey.Tab || e.Key == Windows.System.VirtualKey.Escape)
                {
                    // Enter, Tab or Escape while on another sheet ask ActiveGrid to navigate back
                    // to the editing cell. Escape outside range mode also restores the cell's
                    // stored value and focuses EditingGrid through the dispatcher.
                    if (IsSheetNavigated)
                    {
                        int row = this.EditingGrid.CurrentCell.RowIndex;
                        int column = this.EditingGrid.CurrentCell.ColumnIndex;
                        this.BackToEditingGrid = true;
                        if (!this.rangeSelection && IsSheetNavigated && e.Key == Windows.System.VirtualKey.Escape)
                        {
                            var textBox = EditingGrid.CurrentCell.Column.Renderer.CurrentCellRendererElement as TextBox;
                            if (textBox != null)
                                textBox.Text = EditingGrid.Worksheet.Range[EditingGrid.CurrentCell.RowIndex, EditingGrid.CurrentCell.ColumnIndex].Value;
                            ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                            {
                                EditingGrid.Focus(FocusState.Programmatic);
                            });
                        }
                        ActiveGrid.OnCellRequestNavigate(new CellRequestNavigateEventArgs() { Name = EditingGrid.SheetName, Range = GridRangeInfo.Cell(row, column), RowColumnIndex = new RowColumnIndex(row, column), });
                    }
                }
                isInKeyNavigation = false;
                // Backspace forgets the last insertion, so the next pick inserts instead of
                // replacing text the user is deleting around.
                if (e.Key == Windows.System.VirtualKey.Back)
                {
                    this.CurrentFormulaRange = string.Empty;
                }
                // While navigated, focus stays in the formula bar and the key counts as handled.
                if (!this.rangeSelection && IsSheetNavigated)
                {
                    ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.Focus(FocusState.Programmatic);
                    return true;

                }
                if (!rangeSelection)
                {
                    return false;
                }
            }
            if (!EnableKeyNavigation)
                return false;
            this.isCtrlKeyPressed = SelectionHelper.CheckControlKeyPressed();
            SelectionHelper.CheckShiftKeyPressed();
            var selectionStart = ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox != null && ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.FocusState != FocusState.Unfocused && IsSheetNavigated ? ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.SelectionStart : CurrentCellRendererElement.SelectionStart;
            selectionStart = CurrentCellRendererElement.SelectionStart;
            // The caret is shifted by one against the arrow's direction and capped at the text
            // length; a result of zero or less becomes the text end. For example, with text length
            // 8 and caret 5, Left gives 6 and Right gives 4.
            if (e.Key == Windows.System.VirtualKey.Left)
            {
                selectionStart = selectionStart + 1 < CurrentCellRendererElement.Text.Length ? selectionStart + 1 : CurrentCellRendererElement.Text.Length;
            }
            else if (e.Key == Windows.System.VirtualKey.Right && selectionStart != CurrentCellRendererElement.Text.Length)
            {
                selectionStart = selectionStart - 1 > 0 ? selectionStart - 1 : CurrentCellRendererElement.Text.Length;
            }
            if (selectionStart <= 0)
            {
                selectionStart = CurrentCellRendererElement.Text.Length;
            }
            // Written to the formula bar when it has focus during sheet navigation, otherwise to
            // the editor.
            if (ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox != null && ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.FocusState != FocusState.Unfocused && IsSheetNavigated)
                ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.SelectionStart = selectionStart;
            else
                CurrentCellRendererElement.SelectionStart = selectionStart;
            // Picking happens in range selection mode, or when the caret position allows a
            // reference.
            if ((!this.rangeSelection && CanSelectFormulaRange(CurrentCellRendererElement.Text)) || this.rangeSelection)
            {
                // Navigation keys move or extend the pick. Marking the event handled keeps the
                // editor from also moving its caret.
                if (e.Key == Windows.System.VirtualKey.Left || e.Key == Windows.System.VirtualKey.Right || e.Key == Windows.System.VirtualKey.Up || e.Key == Windows.System.VirtualKey.Down
                        || e.Key == Windows.System.VirtualKey.Home || e.Key == Windows.System.VirtualKey.PageDown || e.Key == Windows.System.VirtualKey.PageUp || e.Key == Windows.System.VirtualKey.End)
                {
                    isInKeyNavigation = true;
                    ProcessKeyNavigation(e);

                    e.Handled = true;
                }
                else
                {
                    // In range selection mode every other key is swallowed, so nothing can be
                    // typed into the collected text.
                    if (this.rangeSelection && e.Key != Windows.System.VirtualKey.Left && e.Key != Windows.System.VirtualKey.Right && e.Key != Windows.System.VirtualKey.Up && e.Key != Windows.System.VirtualKey.Down && e.Key != Windows.System.VirtualKey.PageDown && e.Key != Windows.System.VirtualKey.PageUp && e.Key != Windows.System.VirtualKey.Home && e.Key != Windows.System.VirtualKey.End)
                    {
                        e.Handled = true;
                        return true;
                    }
                    // Any other key except Control or Shift ends picking. CurrentFormulaRange is
                    // cleared so the typed character follows the reference instead of replacing
                    // it. While navigated, the key is handled and, outside range mode, focus goes
                    // to the formula bar.
                    if (e.Key != Windows.System.VirtualKey.Control && e.Key != Windows.System.VirtualKey.Shift)
                    {
                        isInMove = false;
                        CurrentFormulaRange = string.Empty;
                        if (IsSheetNavigated)
                        {
                            if (!this.rangeSelection)
                                ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.Focus(FocusState.Programmatic);
                            return true;
                        }
                        return false;
                    }
                }
                ActiveGrid.Container.FormulaRangeSelectionPanel.InvalidateMeasure();
                ActiveGrid.Container.FormulaRangeSelectionPanel.InvalidateArrange();
                return true;
            }
            else
            {
                // When the caret does not allow a reference, the first arrow key switches key
                // navigation off, so later arrows move the caret.
                if (e.Key == Windows.System.VirtualKey.Left || e.Key == Windows.System.VirtualKey.Right || e.Key == Windows.System.VirtualKey.Down || e.Key == Windows.System.VirtualKey.Up)
                {
                    EnableKeyNavigation = false;
                }
            }
            return false;
        }

        /// <summary>
        /// Handle the pointer pressed event.
        /// </summary>
        /// <param name="e"></param>
        /// <param name="rowColIndex"></param>
        /// <returns></returns>
        protected internal virtual bool OnPointerPressed(PointerRoutedEventArgs e, RowColumnIndex rowColIndex)
        {
            // Ctrl is sampled here so that a Ctrl+click adds a further reference instead of
            // replacing the last one.
            this.isCtrlKeyPressed = SelectionHelper.CheckControlKeyPressed();
            if ((selectedRangeValue != null && rangeSelection) || (CurrentCellRendererElement != null && IsFormulaEditing))
            {
                isInSelection = true;
                // A data cell becomes the anchor, moved to the top-left of any covered block
                // containing it. A row or column of 0 or below is a header and goes to
                // ProcessHeaderSelection. Indices at RowCount or ColumnCount match neither branch
                // and leave the anchor unchanged.
                if (rowColIndex.RowIndex > 0 && rowColIndex.ColumnIndex > 0 && rowColIndex.RowIndex < ActiveGrid.RowCount && rowColIndex.ColumnIndex < ActiveGrid.ColumnCount)
                {
                    this.StartRowColumnIndex = rowColIndex;
                    FormulaRange = GridRangeInfo.Cell(StartRowColumnIndex.RowIndex, StartRowColumnIndex.ColumnIndex);
                    ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref FormulaRange);
                    StartRowColumnIndex = new RowColumnIndex(FormulaRange.Top, FormulaRange.Left);
                    LastRowColumnIndex = StartRowColumnIndex;
                }
                else if ((rowColIndex.RowIndex < 1 || rowColIndex.ColumnIndex < 1))
                {
                    StartRowColumnIndex = rowColIndex;
                    LastRowColumnIndex = rowColIndex;
                    ProcessHeaderSelection(rowColIndex);
                }
            }
            // When a reference may be inserted, the range is written into the text at once and
            // auto-scroll updates are followed until release, so dragging past the edge keeps
            // extending the range.
            if ((selectedRangeValue != null && rangeSelection) || (CurrentCellRendererElement != null && CanSelectFormulaRange(CurrentCellRendererElement.Text)))
            {
                this.EnableKeyNavigation = true;
                this.isInKeyNavigation = false;
                this.isInMove = false;
                SetRendererText(FormulaRange);
                if (SelectedFormulaRanges.Count > 0)
                {
                    EnableKeyNavigation = true;
                }
                ActiveGrid.AutoScroller.AutoScrollerValueChanged += AutoScroller_ValueChanged;
                return true;
            }
            else if ((selectedRangeValue != null && rangeSelection) || (IsSheetNavigated && CurrentCellRendererElement != null))
            {
                // Otherwise, in range mode or when navigated, the click leads back to the editing
                // sheet. Navigation is requested with EditingGrid's sheet name and the clicked row
                // and column, and the event is marked handled.
                int row = rowColIndex.RowIndex;
                int column = rowColIndex.ColumnIndex;
                this.BackToEditingGrid = true;
                ActiveGrid.OnCellRequestNavigate(new CellRequestNavigateEventArgs() { Name = EditingGrid.SheetName, Range = GridRangeInfo.Cell(row, column), RowColumnIndex = new RowColumnIndex(row, column), });
                HistoryManagerHelper.SetGridFocus(this.ActiveGrid.Spreadsheet, EditingGrid);
                e.Handled = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Handle the pointer moved event.
        /// </summary>
        /// <param name="e"></param>
        /// <param name="rowColIndex"></param>
        /// <returns></returns>
        protected internal virtual bool OnPointerMoved(PointerRoutedEventArgs e, RowColumnIndex rowColIndex)
        {
            if (!IsFormulaEditing)
                return false;
            var point = e.GetCurrentPoint(ActiveGrid.Container);
            // Only a drag that began with a press here and still has the left button down extends
            // the range. For example, an anchor at row 2, column 1 and the pointer at row 5,
            // column 3 give rows 2–5 by columns 1–3.
            if (isInSelection && point.Properties.IsLeftButtonPressed)
            {
                isInMove = true;
                if (rowColIndex.RowIndex > 0 && rowColIndex.ColumnIndex > 0 && rowColIndex.RowIndex < ActiveGrid.RowCount && rowColIndex.ColumnIndex < ActiveGrid.ColumnCount)
                {
                    FormulaRange = GridRangeInfo.Cells(StartRowColumnIndex.RowIndex, StartRowColumnIndex.ColumnIndex, rowColIndex.RowIndex, rowColIndex.ColumnIndex);
                    this.LastRowColumnIndex = rowColIndex;
                }
                // For a header anchor, the drag instead widens whole rows or columns via
                // ProcessHeaderSelection.
                if (StartRowColumnIndex.RowIndex < 1 || StartRowColumnIndex.ColumnIndex < 1)
                    if (rowColIndex.RowIndex >= 1 || rowColIndex.ColumnIndex >= 1)
                    {
                        ProcessHeaderSelection(rowColIndex);
                    }
                // The text is rewritten on every move; isInMove makes SetRendererText replace the
                // previous rectangle rather than add to it.
                if ((selectedRangeValue != null && !FormulaRange.IsEmpty) || (CurrentCellRendererElement != null && CanSelectFormulaRange(CurrentCellRendererElement.Text)))
                {
                    ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref FormulaRange);
                    SetRendererText(FormulaRange);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Handle the pointer released event.
        /// </summary>
        /// <param name="e"></param>
        /// <param name="rowColIndex"></param>
        /// <returns></returns>
        protected internal virtual bool OnPointerReleased(PointerRoutedEventArgs e, RowColumnIndex rowColIndex)
        {
            // Stops following the auto-scroll updates that OnPointerPressed subscribed to. Focus
            // returns to the editor, or to the shown grid while navigated, so arrows keep picking
            // there.
            this.ActiveGrid.AutoScroller.AutoScrollerValueChanged -= AutoScroller_ValueChanged;
            if (!rangeSelection && CurrentCellRendererElement != null)
            {
                if (IsSheetNavigated)
                    ActiveGrid.Focus(FocusState.Programmatic);
                else
                    CurrentCellRendererElement.Focus(FocusState.Programmatic);
            }
            isCtrlKeyPressed = SelectionHelper.CheckControlKeyPressed();
            isInSelection = false;
            isInMove = false;
            if (IsSheetNavigated)
                e.Handled = true;
            // Always false, so the release is left for the grid to process as well.
            return false;
        }

        /// <summary>
        /// Performs the processing of the header selection.
        /// </summary>
        /// <param name="rowColIndex"></param>
        protected virtual void ProcessHeaderSelection(RowColumnIndex rowColIndex)
        {
            // The result depends on the anchor: both indices within the header give the whole
            // table, a header row gives columns, and a header column gives rows. During a drag or
            // key navigation with a positive index, the band spans from the current index to the
            // anchor; for example, column 3's header dragged to column 5 gives Cols(5, 3).
            // Otherwise only the anchor's single column or row is used.
            var row = StartRowColumnIndex.RowIndex;
            var column = StartRowColumnIndex.ColumnIndex;
            if (row < ActiveGrid.HeaderRows && column < ActiveGrid.HeaderColumns)
                FormulaRange = GridRangeInfo.Table();
            else if (row < ActiveGrid.HeaderRows)
            {
                if ((isInMove || isInKeyNavigation) && rowColIndex.ColumnIndex > 0)
                    FormulaRange = GridRangeInfo.Cols(rowColIndex.ColumnIndex, column);
                else
                    FormulaRange = GridRangeInfo.Col(column);
            }
            else if (column < ActiveGrid.HeaderColumns)
            {
                if ((isInMove || isInKeyNavigation) && rowColIndex.RowIndex > 0)
                    FormulaRange = GridRangeInfo.Rows(rowColIndex.RowIndex, row);
                else
                    FormulaRange = GridRangeInfo.Row(row);
            }
            ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref FormulaRange);
        }

        /// <summary>
        /// Handle the shift key navigation.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void ProcessShiftKeyNavigation(KeyRoutedEventArgs e)
        {
            // Extends from the anchor, or from the grid's current cell when no pick exists yet, to
            // LastRowColumnIndex.
            var lastRow = this.LastRowColumnIndex.RowIndex;
            var lastCol = this.LastRowColumnIndex.ColumnIndex;
            var startRow = this.SelectedFormulaRanges.Count > 0 ? StartRowColumnIndex.RowIndex : ActiveGrid.CurrentCell.RowIndex;
            var startCol = this.SelectedFormulaRanges.Count > 0 ? StartRowColumnIndex.ColumnIndex : ActiveGrid.CurrentCell.ColumnIndex;
            this.FormulaRange = GridRangeInfo.Cells(startRow, startCol, lastRow, lastCol);
            ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref FormulaRange);
            // Covered-cell adjustment may have grown the rectangle, so the moving end is pushed to
            // the rectangle's edge on the side away from the anchor. The next arrow step then
            // starts beyond a covered block instead of inside it.
            if (FormulaRange.Width > 1 && FormulaRange.Right > StartRowColumnIndex.ColumnIndex)
                this.LastRowColumnIndex = new RowColumnIndex(lastRow, FormulaRange.Right);
            if (FormulaRange.Height > 1 && FormulaRange.Bottom > StartRowColumnIndex.RowIndex)
                this.LastRowColumnIndex = new RowColumnIndex(FormulaRange.Bottom, lastCol);
            if (FormulaRange.Width > 1 && FormulaRange.Left < StartRowColumnIndex.ColumnIndex)
                this.LastRowColumnIndex = new RowColumnIndex(lastRow, FormulaRange.Left);
            if (FormulaRange.Height > 1 && FormulaRange.Top < StartRowColumnIndex.RowIndex)
                this.LastRowColumnIndex = new RowColumnIndex(FormulaRange.Top, lastCol);
            // If the moving end sits in a covered block, it moves to that block's top-left cell.
            var coveredCell = ActiveGrid.CoveredCells.GetCoveredCell(LastRowColumnIndex.RowIndex, LastRowColumnIndex.ColumnIndex);
            if (coveredCell != null)
                this.LastRowColumnIndex = new RowColumnIndex(coveredCell.Top, coveredCell.Left);
            // isInMove makes SetRendererText swap out lastSelectedRange, so each Shift step
            // replaces the previous rectangle.
            isInMove = true;
            SetRendererText(FormulaRange);
            ActiveGrid.ScrollInView(LastRowColumnIndex);
        }

        /// <summary>
        /// Handle the key navigation.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void ProcessKeyNavigation(KeyRoutedEventArgs e)
        {
            // Steps from LastRowColumnIndex once a pick exists, otherwise from the grid's current
            // cell. With no pick, the range is reset to that single cell.
            var isShiftPressed = SelectionHelper.CheckShiftKeyPressed();
            var row = SelectedFormulaRanges.Count > 0 ? LastRowColumnIndex.RowIndex : ActiveGrid.CurrentCell.RowIndex;
            var column = SelectedFormulaRanges.Count > 0 ? LastRowColumnIndex.ColumnIndex : ActiveGrid.CurrentCell.ColumnIndex;
            if (SelectedFormulaRanges.Count < 1 || FormulaRange == null || FormulaRange.IsEmpty)
            {
                FormulaRange = GridRangeInfo.Cell(row, column);
            }
            // Covered blocks overlapping the range decide how far one step jumps, so a step moves
            // past such a block instead of into it.
            var ranges = ActiveGrid.CoveredCells.Ranges.GetRangesIntersecting(this.FormulaRange);
            var orgRange = GridRangeInfo.Empty;
            switch (e.Key)
            {
                // Left moves one column, but not below HeaderColumns, the first data column. With
                // a covered block in the way, it jumps to one left of the block, or with Shift
                // grows or shrinks the range by it. Ctrl jumps to the first data column. For
                // example, column 3 gives 2, and column 1 with HeaderColumns 1 stays 1.
                case Windows.System.VirtualKey.Left:
                    if (!isCtrlKeyPressed)
                    {
                        if (isShiftPressed)
                            column = FormulaRange.Left < StartRowColumnIndex.ColumnIndex ? FormulaRange.Left : column;
                        column = column - 1 < ActiveGrid.HeaderColumns ? ActiveGrid.HeaderColumns : column - 1;
                        if (ranges.Count > 0)
                        {
                            if (FormulaRange.Left < StartRowColumnIndex.ColumnIndex)
                                orgRange = ranges[0];
                            else
                                orgRange = ranges[ranges.Count - 1];
                            if (isShiftPressed)
                            {
                                if (orgRange.Right == FormulaRange.Right && orgRange.Left != StartRowColumnIndex.ColumnIndex)
                                    column = orgRange.Left - 1;
                                else if (FormulaRange.Right <= StartRowColumnIndex.ColumnIndex)
                                    column = FormulaRange.Left - 1;
                            }
                            else
                                column = orgRange.Left - 1;
                        }
                    }
                    else
                        column = ActiveGrid.HeaderColumns;
                    break;
                // Right mirrors Left, capped at ColumnCount - 1, and Ctrl jumps to the last
                // column. Whether the range's top-right corner is covered decides which
                // overlapping block is used.
                case Windows.System.VirtualKey.Right:
                    if (!isCtrlKeyPressed)
                    {
                        if (isShiftPressed)
                            column = FormulaRange.Right > StartRowColumnIndex.ColumnIndex ? FormulaRange.Right : column;
                        column = column + 1 > ActiveGrid.ColumnCount - 1 ? ActiveGrid.ColumnCount - 1 : column + 1;
                        if (ranges.Count > 0)
                        {
                            if (FormulaRange.Right > StartRowColumnIndex.ColumnIndex && ActiveGrid.CoveredCells.GetCoveredCell(FormulaRange.Top, FormulaRange.Right) == null)
                                orgRange = ranges[ranges.Count - 1];
                            else
                                orgRange = ranges[0];
                            if (isShiftPressed)
                            {
                                if (orgRange.Left == FormulaRange.Left && FormulaRange.Left != StartRowColumnIndex.ColumnIndex)
                                    column = orgRange.Right + 1;
                                else if (FormulaRange.Left >= StartRowColumnIndex.ColumnIndex)
                                    column = FormulaRange.Right + 1;
                            }
                            else
                                column = orgRange.Right + 1;
                        }
                    }
                    else
                        column = ActiveGrid.ColumnCount - 1;
                    break;
                // Down is the row counterpart of Right, capped at RowCount - 1. Whether the
                // range's bottom-left corner is covered decides the block used.
                case Windows.System.VirtualKey.Down:
                    if (!isCtrlKeyPressed)
                    {
                        if (isShiftPressed)
                            row = FormulaRange.Bottom > StartRowColumnIndex.RowIndex ? FormulaRange.Bottom : row;
                        row = row + 1 > ActiveGrid.RowCount - 1 ? ActiveGrid.RowCount - 1 : row + 1;
                        if (ranges.Count > 0)
                        {
                            if (FormulaRange.Bottom > StartRowColumnIndex.RowIndex && ActiveGrid.CoveredCells.GetCoveredCell(FormulaRange.Bottom, FormulaRange.Left) == null)
                                orgRange = ranges[ranges.Count - 1];
                            else
                                orgRange = ranges[0];
                            if (isShiftPressed)
                            {
                                if (orgRange.Top == FormulaRange.Top && FormulaRange.Top != StartRowColumnIndex.RowIndex)
                                    row = orgRange.Bottom + 1;
                                else if (FormulaRange.Top >= StartRowColumnIndex.RowIndex)
                                    row = FormulaRange.Bottom + 1;
                            }
                            else
                                row = orgRange.Bottom + 1;
                        }
                    }
                    else
                        row = ActiveGrid.RowCount - 1;
                    break;
                // Up mirrors Left for rows, not going above HeaderRows; Ctrl jumps to the first
                // data row.
                case Windows.System.VirtualKey.Up:
                    if (!isCtrlKeyPressed)
                    {
                        if (isShiftPressed)
                            row = FormulaRange.Top < StartRowColumnIndex.RowIndex ? FormulaRange.Top : row;
                        row = row - 1 < ActiveGrid.HeaderRows ? ActiveGrid.HeaderRows : row - 1;
                        if (ranges.Count > 0)
                        {
                            if (FormulaRange.Top < StartRowColumnIndex.RowIndex)
                                orgRange = ranges[0];
                            else
                                orgRange = ranges[ranges.Count - 1];
                            if (isShiftPressed)
                            {
                                if (orgRange.Bottom == FormulaRange.Bottom && orgRange.Top != StartRowColumnIndex.RowIndex)
                                    row = orgRange.Top - 1;
                                else if (FormulaRange.Bottom <= StartRowColumnIndex.RowIndex)
                                    row = FormulaRange.Top - 1;
                            }
                            else
                                row = orgRange.Top - 1;
                        }
                    }
                    else
                        row = ActiveGrid.HeaderRows;
                    break;
                // Home goes to the first data column, and with Ctrl also to the first data row.
                case Windows.System.VirtualKey.Home:
                    if (isCtrlKeyPressed)
                    {
                        row = ActiveGrid.HeaderRows;
                        column = ActiveGrid.HeaderColumns;
                    }
                    else
                        column = ActiveGrid.HeaderColumns;
                    break;
                // Page keys take the next or previous page from the row scroll axis.
                case Windows.System.VirtualKey.PageDown:
                    row = ActiveGrid.VisualContainer.ScrollRows.GetNextPage(row);
                    break;
                case Windows.System.VirtualKey.PageUp:
                    row = ActiveGrid.VisualContainer.ScrollRows.GetPreviousPage(row);
                    break;
            }
            // The final clamp keeps the position inside the data area whatever a jump computed,
            // for example orgRange.Left - 1 falling into the header.
            row = row >= ActiveGrid.RowCount ? ActiveGrid.RowCount - 1 : row;
            row = row < ActiveGrid.HeaderRows ? ActiveGrid.HeaderRows : row;
            column = column >= ActiveGrid.ColumnCount ? ActiveGrid.ColumnCount - 1 : column;
            column = column < ActiveGrid.HeaderColumns ? ActiveGrid.HeaderColumns : column;
            this.LastRowColumnIndex = new RowColumnIndex(row, column);
            // With Shift the range extends: header anchors widen rows or columns, and other
            // anchors go through ProcessShiftKeyNavigation.
            if (isShiftPressed)
            {
                if (StartRowColumnIndex.RowIndex < 1 || StartRowColumnIndex.ColumnIndex < 1)
                {
                    isInKeyNavigation = true;
                    ProcessHeaderSelection(LastRowColumnIndex);
                    SetRendererText(FormulaRange);
                    ActiveGrid.ScrollInView(LastRowColumnIndex);
                    return;
                }
                ProcessShiftKeyNavigation(e);
            }
            else
            {
                // Without Shift, a single cell, or the covered block around it, becomes both
                // anchor and moving end and is scrolled into view.
                FormulaRange = GridRangeInfo.Cell(row, column);
                ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref FormulaRange);
                isInKeyNavigation = true;
                isInMove = false;
                SetRendererText(FormulaRange);
                if (FormulaRange.Height > 1 || FormulaRange.Width > 1)
                {
                    this.StartRowColumnIndex = new RowColumnIndex(FormulaRange.Top, FormulaRange.Left);
                    LastRowColumnIndex = StartRowColumnIndex;
                }
                else
                {
                    this.StartRowColumnIndex = new RowColumnIndex(row, column);
                    LastRowColumnIndex = StartRowColumnIndex;
                }
                ActiveGrid.ScrollInView(StartRowColumnIndex);
            }
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Parses the current renderer text.
        /// </summary>
        /// <param name="renderedText"></param>
        private void ParseRendererText(string renderedText)
        {
            // Rebuilds both highlight lists from scratch on each call. For example,
            // "=SUM(A1:B2)+C3" yields the tokens "SUM(A1:B2)" and "C3", and the first is cut to
            // the text between its last "(" and first ")", giving "A1:B2".
            this.ExistingFormulaRanges.Clear();
            this.SelectedFormulaRanges.Clear();
            var texts = this.GetParsedText(renderedText);
            foreach (var text in texts)
            {
                // An exception while handling one token skips only that token.
                try
                {
                    var range = text;
                    // Spaces are removed except in sheet-qualified tokens, where they may belong
                    // to the sheet name.
                    if (!range.Contains("!"))
                        range = range.Replace(" ", "");
                    if (text.Contains("("))
                    {
                        var value = text.IndexOf(')') > -1 ? text.IndexOf(')') : text.Length;
                        var lastIndex = text.LastIndexOf('(');
                        range = text.Substring(lastIndex + 1, value - lastIndex - 1);
                    }
                    if (range.Contains(")"))
                    {
                        if (range[range.Length - 1].Equals(')'))
                            range = range.Substring(0, range.Length - 1);
                    }
                    // A prefix naming the active sheet, compared case-insensitively, is stripped.
                    // Other prefixes are left for GetGridRange, which accepts them only while
                    // navigated.
                    if (text.Contains("!") && range.Substring(0, range.IndexOf('!')).Equals(this.ActiveGrid.SheetName, StringComparison.OrdinalIgnoreCase))
                        range = range.Substring(range.IndexOf('!') + 1, range.Length - range.IndexOf('!') - 1);
                    var gridRange = GridRangeInfo.Empty;
                    if (text.Contains(":"))
                    {
                        gridRange = GetGridRange(range);
                    }
                    else
                    {
                        // A token that is not a cell reference is looked up as a workbook defined
                        // name, matched case-insensitively, and its target range is converted.
                        gridRange = GetGridRange(range);
                        if (gridRange.IsEmpty)
                        {
                            var excelName = this.ActiveGrid.Worksheet.Workbook.Names.Cast<IName>().FirstOrDefault(n => n.Name.Equals(range, StringComparison.OrdinalIgnoreCase));
                            if (excelName != null && excelName.RefersToRange != null)
                                gridRange = GridExcelHelper.ConvertExcelRangeToGridRange(excelName.RefersToRange);
                        }
                    }
                    if (!gridRange.IsEmpty)
                    {
                        this.ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref gridRange);
                        // A reference counts as the one being picked only while some picking is
                        // under way and its text appears in CurrentFormulaRange. The rest are
                        // listed as existing, unless the view is on another sheet.
                        if (!string.IsNullOrEmpty(CurrentFormulaRange) && ((this.isInSelection || this.isInMove || this.isInKeyNavigation || this.IsInSheetReference) && CurrentFormulaRange.Contains(range)))
                            SelectedFormulaRanges.Add(gridRange);
                        else if (!IsSheetNavigated)
                            ExistingFormulaRanges.Add(gridRange);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Sets the new range to  renderer text.
        /// </summary>
        /// <param name="gridRange"></param>
        private void SetRendererText(GridRangeInfo gridRange)
        {
            // Skipped only when there is neither range-mode text nor an editor; the panel is
            // invalidated either way.
            if (selectedRangeValue != null || CurrentCellRendererElement != null)
            {
                int selectionStart = 0;
                string rendererText = "";
                // Takes the text and caret from the editor (the caret from the formula bar when it
                // has focus), or in range mode from selectedRangeValue and rangeSelectionStart.
                if (!this.rangeSelection)
                {
                    selectionStart = this.ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.FocusState == FocusState.Unfocused ? this.CurrentCellRendererElement.SelectionStart : ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.SelectionStart;
                    rendererText = this.CurrentCellRendererElement.Text;
                }
                else
                {
                    selectionStart = this.rangeSelectionStart;
                    rendererText = this.selectedRangeValue;
                }
                int start = selectionStart;
                string range = string.Empty;
                // Ctrl+arrow starts a new list: the whole previous CurrentFormulaRange is taken
                // out of the text and the caret moves back by its length.
                if (isCtrlKeyPressed && isInKeyNavigation && rendererText.Contains(this.CurrentFormulaRange))
                {
                    rendererText = rendererText.Replace(this.CurrentFormulaRange, string.Empty);
                    selectionStart -= this.CurrentFormulaRange.Length;
                    this.CurrentFormulaRange = string.Empty;
                }
                // Finds the text to replace, which must end at the caret: CurrentFormulaRange
                // normally, lastSelectedRange while dragging. For example, "=SUM(A1" with the
                // caret at 7 and CurrentFormulaRange "A1" gives start 5, and removing it leaves
                // "=SUM(" for the new reference.
                if (!this.isInMove)
                {
                    start = this.CurrentFormulaRange != null && (selectionStart - this.CurrentFormulaRange.Length) >= 0 ? selectionStart - this.CurrentFormulaRange.Length : selectionStart;
                    range = CurrentFormulaRange;
                }
                else
                {
                    start = !string.IsNullOrEmpty(this.lastSelectedRange) && (selectionStart - this.lastSelectedRange.Length) >= 0 ? selectionStart - this.lastSelectedRange.Length : selectionStart;
                    range = this.lastSelectedRange;
                }
                // A Ctrl pick that is not a drag inserts at the caret and removes nothing, keeping
                // earlier references.
                start = isCtrlKeyPressed && !isInMove ? selectionStart : start;

                if (!string.IsNullOrEmpty(range) && rendererText.Contains(range))
                {
                    if (!isCtrlKeyPressed || isInMove)
                        rendererText = rendererText.Remove(start, range.Length);
                    // During a drag, the replaced piece is also cut from the end of
                    // CurrentFormulaRange so the new rectangle takes its place there.
                    if (isInMove && !string.IsNullOrEmpty(CurrentFormulaRange) && CurrentFormulaRange.Contains(range))
                        this.CurrentFormulaRange = this.CurrentFormulaRange.Remove(this.CurrentFormulaRange.LastIndexOf(range), range.Length);
                }

                // With Ctrl, a comma is appended to CurrentFormulaRange (unless it already ends
                // with a comma or "!") to join the next reference. A plain pick starts
                // CurrentFormulaRange afresh.
                if (isCtrlKeyPressed && !string.IsNullOrEmpty(CurrentFormulaRange))
                {
                    if (!this.CurrentFormulaRange[this.CurrentFormulaRange.Length - 1].Equals(',') && !this.CurrentFormulaRange[this.CurrentFormulaRange.Length - 1].Equals('!'))
                        CurrentFormulaRange += ",";
                }
                else if (!isCtrlKeyPressed && !isInMove)
                {
                    this.CurrentFormulaRange = string.Empty;
                }

                // Text form of the range: the whole table becomes "1:" followed by RowCount - 1,
                // rows become "top:bottom", and columns their letter labels. Anything else uses
                // the helper's A1 text. For a single cell, a text of length 5 with ":" at index 2
                // is cut to 5 - 2 - 1 = 2 characters.
                if (gridRange.IsTable)
                    this.lastSelectedRange = "1:" + (ActiveGrid.RowCount - 1);
                else if (gridRange.IsRows)
                    this.lastSelectedRange = gridRange.Top + ":" + gridRange.Bottom;
                else if (gridRange.IsCols)
                    this.lastSelectedRange = GridRangeInfo.GetAlphaLabel(gridRange.Left) + ":" + GridRangeInfo.GetAlphaLabel(gridRange.Right);
                else
                {
                    this.lastSelectedRange = GridExcelHelper.ConvertGridRangeToExcelRange(gridRange, ActiveGrid);
                    if (gridRange.Height <= 1 && gridRange.Width <= 1 && gridRange.IsCells)
                        lastSelectedRange = lastSelectedRange.Substring(0, lastSelectedRange.Length - lastSelectedRange.IndexOf(":") - 1);
                }
                // In a sheet reference, the shown sheet's name and "!" are prefixed, quoted when
                // the name holds a space. This is skipped when the text already ends with "!", as
                // after a prefix inserted by ActiveGridChanged.
                if (IsInSheetReference && !rendererText.EndsWith("!"))
                {
                    var name = this.ActiveGrid.SheetName;
                    if (name.Contains(" "))
                        name = "'" + this.ActiveGrid.SheetName + "'";
                    lastSelectedRange = name + "!" + lastSelectedRange;
                }

                CurrentFormulaRange += lastSelectedRange;
                // A Ctrl pick inserts at the caret, adding the argument separator first when the
                // text before the replaced range does not already end with one. With "," as
                // separator, "=SUM(A1" plus Ctrl+click on B2 gives "=SUM(A1,B2", with the caret at
                // 10 and CurrentFormulaRange "A1,B2".
                if (isCtrlKeyPressed)
                {
                    var separator = FormulaEngine.ParseArgumentSeparator.ToString();
                    selectionStart = range != null ? selectionStart - range.Length : selectionStart;
                    var subString = rendererText.Substring(0, selectionStart);
                    var charIndex = subString.LastIndexOfAny(new char[] { FormulaEngine.ParseArgumentSeparator, '+', '-', '/', '^', '*', '<', '>', '(', '!' });
                    if (charIndex != subString.Length - 1 && subString.Length > 1)
                    {
                        rendererText += separator;
                        start++;
                    }
                    else if (rendererText.Length > 1)
                    {
                        if (!rendererText[start - 1].Equals(FormulaEngine.ParseArgumentSeparator) && !rendererText[start - 1].Equals('!') && (start - 1) != charIndex)
                        {
                            rendererText = rendererText.Insert(start, separator);
                            start++;
                        }
                    }

                    rendererText = rendererText.Insert(start, lastSelectedRange);
                    selectionStart = start + lastSelectedRange.Length;
                }
                else if (SelectionHelper.CheckShiftKeyPressed() && !string.IsNullOrEmpty(lastSelectedRange) && isInKeyNavigation)
                {
                    // A Shift step with the keyboard inserts only the new rectangle, since the
                    // previous one was removed above.
                    rendererText = rendererText.Insert(start, lastSelectedRange);
                    selectionStart = start + lastSelectedRange.Length;
                }
                else
                {
                    // Otherwise the whole CurrentFormulaRange, holding every reference of the
                    // current pick, is inserted.
                    rendererText = rendererText.Insert(start, this.CurrentFormulaRange);
                    selectionStart = start + CurrentFormulaRange.Length;
                }
                // The caret is written to both the editor and the formula bar so the two stay
                // aligned.
                if (!this.rangeSelection)
                {
                    this.CurrentCellRendererElement.Text = rendererText;
                    this.CurrentCellRendererElement.SelectionStart = selectionStart;
                    ActiveGrid.Spreadsheet.FormulaBar.FormulaTextBox.SelectionStart = selectionStart;
                }
                else
                {
                    selectedRangeValue = rendererText;
                    this.rangeSelectionStart = selectionStart;
                }

                // While navigated, only CurrentFormulaRange is parsed, so the highlights describe
                // the references on the shown sheet rather than the rest of the formula.
                if (IsSheetNavigated)
                    ParseRendererText(this.CurrentFormulaRange);
                else if(!rangeSelection)
                    ParseRendererText(CurrentCellRendererElement.Text);
                else
                    ParseRendererText(selectedRangeValue);

                // Ensures every part of CurrentFormulaRange that resolves on this sheet is in the
                // selected list, without duplicates, even when parsing did not place it there.
                if (!string.IsNullOrEmpty(CurrentFormulaRange))
                {
                    var ranges = CurrentFormulaRange.Split(FormulaEngine.ParseArgumentSeparator);
                    foreach (var r in ranges)
                    {
                        var selRange = GetGridRange(r);
                        if (!selRange.IsEmpty && !this.SelectedFormulaRanges.Contains(selRange))
                            this.SelectedFormulaRanges.Add(selRange);
                    }
                }
                // A caret at 0 is moved to the end, and the editor regains focus so typing
                // continues after the reference.
                if (!this.rangeSelection)
                {
                    if (CurrentCellRendererElement.SelectionStart < 1)
                        this.CurrentCellRendererElement.SelectionStart = this.CurrentCellRendererElement.Text.Length;
                    CurrentCellRendererElement.Focus(FocusState.Programmatic);
                }
                else if (rangeSelectionStart < 1)
                    this.rangeSelectionStart = selectedRangeValue.Length;
            }
            this.ActiveGrid.Container.FormulaRangeSelectionPanel.InvalidateMeasure();
            this.ActiveGrid.Container.FormulaRangeSelectionPanel.InvalidateArrange();
        }

        /// <summary>
        /// Gets the GridRange.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private GridRangeInfo GetGridRange(string value)
        {
            // Turns one reference text into a grid range, or Empty. A sheet prefix is accepted
            // when it names the active sheet or while navigated; any other sheet yields Empty.
            if (value.Contains("!"))
            {
                if (value.Substring(0, value.IndexOf('!')).Equals(this.ActiveGrid.SheetName, StringComparison.OrdinalIgnoreCase) || IsSheetNavigated)
                    value = value.Substring(value.IndexOf('!') + 1, value.Length - value.IndexOf('!') - 1);
                else
                    return GridRangeInfo.Empty;
            }
            var ranges = value.Split(':').ToList();
            var row = GridExcelHelper.RowIndex(ranges[0]);
            var column = GridExcelHelper.ColumnIndex(ranges[0]);
            var endRow = ranges.Count > 1 ? GridExcelHelper.RowIndex(ranges[1]) : -1;
            var endColumn = ranges.Count > 1 ? GridExcelHelper.ColumnIndex(ranges[1]) : -1;
            GridRangeInfo gridRange = GridRangeInfo.Empty;
            // A valid start cell gives a single cell. Letters only on both sides, such as "B:D",
            // give those whole columns from row 1 to RowCount - 1.
            if (row > 0 && row < ActiveGrid.RowCount && column > 0 && column < ActiveGrid.ColumnCount)
                gridRange = GridRangeInfo.Cell(row, column);
            else if (Regex.IsMatch(ranges[0], "^[a-zA-Z]+$") && ranges.Count > 1 && Regex.IsMatch(ranges[1], "^[a-zA-Z]+$") && row <= 0 && endRow <= 0 && column < ActiveGrid.ColumnCount && endColumn < ActiveGrid.ColumnCount)
                gridRange = GridRangeInfo.Cells(1, column, ActiveGrid.RowCount - 1, endColumn);

            // A valid end cell widens the range to a rectangle, or gives that cell alone when the
            // start was not a valid cell. Digits only on both sides, such as "3:5", give whole
            // rows from column 1 to ColumnCount - 1. Index 0 and the counts themselves lie outside
            // the data area and are rejected.
            if (endRow > 0 && endRow < ActiveGrid.RowCount && endColumn > 0 && endColumn < ActiveGrid.ColumnCount)
            {
                if (row > 0 && row < ActiveGrid.RowCount && column > 0 && column < ActiveGrid.ColumnCount)
                    gridRange = GridRangeInfo.Cells(row, column, endRow, endColumn);
                else
                    gridRange = GridRangeInfo.Cell(endRow, endColumn);
            }
            else if (Regex.IsMatch(ranges[0], "^[0-9]+$") && ranges.Count > 1 && Regex.IsMatch(ranges[1], "^[0-9]+$") && column <= 0 && endColumn <= 0 && row < ActiveGrid.RowCount && endRow < ActiveGrid.RowCount)
                gridRange = GridRangeInfo.Cells(row, 1, endRow, ActiveGrid.ColumnCount - 1);
            return gridRange;
        }

        /// <summary>
        /// Gets the Parsed Text.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string[] GetParsedText(string text)
        {
            // Splits a formula into candidate reference tokens by normalising it and turning every
            // operator and argument separator into a comma.
            text = text.StartsWith("=") ? text.Substring(1) : text;
            string newText = string.Empty;
            var sBuilder = new StringBuilder(text);
            // Quotes become commas, so string literals break into separate tokens. "&" is dropped,
            // doubled signs collapse, and a "+" after another operator is removed, so unary signs
            // do not produce empty tokens.
            sBuilder.Replace("\"", ",");
            sBuilder.Replace("&", "");
            sBuilder.Replace("--", "+");
            sBuilder.Replace("++", "+");
            sBuilder.Replace(",+", ",").Replace("[+", "[").Replace("=+", "=").Replace(">+", ">").Replace("<+", "<").Replace("/+", "/").Replace("*+", "*").Replace("^+", "^");
            // Sheet-name quotes and absolute markers are removed; for example, "'My Sheet'!$A$1"
            // becomes "My Sheet!A1".
            sBuilder.Replace("'", "").Replace("$", "");
            sBuilder.Replace(",,", ",");
            text = sBuilder.ToString();
            bool isReplacingAll = true;
            // Each pass cuts at the first operator or separator and appends a comma; a trailing
            // one is dropped instead. "(", ")", ":" and "!" are kept, so "SUM(A1:B2)" stays one
            // token.
            while (isReplacingAll)
            {
                var index = text.IndexOfAny(new char[] { FormulaEngine.ParseArgumentSeparator, '+', '-', '/', '^', '*', '<', '>' });
                if (index > -1 && index != text.Length - 1)
                {
                    newText += text.Substring(0, index);
                    newText += ",";
                    text = text.Substring(index + 1, text.Length - index - 1);
                }
                else
                {
                    if (index > -1 && index == text.Length - 1)
                        text = text.Substring(0, text.Length - 1);
                    newText += text;
                    isReplacingAll = false;
                }
            }
            return newText.Split(',');
        }

        /// <summary>
        /// Process auto-scroll while formula range selection performing.
        /// </summary>
        /// <param name="rowColIndex"></param>
        private void ProcessAutoScrollFormulaRangeSelection(RowColumnIndex rowColIndex)
        {
            // Only during a drag: rebuilds the range to the scrolled-to cell in the current
            // range's shape (whole rows, whole columns or a rectangle), then rewrites the text.
            if (isInSelection && isInMove)
            {
                if (FormulaRange.IsRows)
                    FormulaRange = GridRangeInfo.Rows(StartRowColumnIndex.RowIndex, rowColIndex.RowIndex);
                else if (FormulaRange.IsCols)
                    FormulaRange = GridRangeInfo.Cols(StartRowColumnIndex.ColumnIndex, rowColIndex.ColumnIndex);
                else if (FormulaRange.IsCells)
                    FormulaRange = GridRangeInfo.Cells(StartRowColumnIndex.RowIndex, StartRowColumnIndex.ColumnIndex, rowColIndex.RowIndex, rowColIndex.ColumnIndex);
                ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref FormulaRange);
                SetRendererText(FormulaRange);
            }
        }

        /// <summary>
        /// Invokes when the ValueChanged event triggered by AutoScroller.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void AutoScroller_ValueChanged(object sender, AutoScrollerValueChangedEventArgs args)
        {
            // Updates where neither index is positive are ignored.
            if (args.RowColumnIndex.RowIndex > 0 || args.RowColumnIndex.ColumnIndex > 0)
                ProcessAutoScrollFormulaRangeSelection(args.RowColumnIndex);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Dispose the FormulaRangeSelectionController.
        /// </summary>
        public virtual void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose the FormulaRangeSelectionController.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the disposing path does work: both lists are emptied and set to null, and the
            // grid and range references are dropped.
            if (!disposing)
                return;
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

        #endregion
    }
}
