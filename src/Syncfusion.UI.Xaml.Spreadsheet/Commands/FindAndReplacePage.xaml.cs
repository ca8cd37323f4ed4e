/*
 * Runs the spreadsheet's find-and-replace dialog. It reads the search text and options from a Find
 * tab (index 0) and a Replace tab (index 1), hands them to WeltaTro.SearchManager, and moves the
 * active grid's selection to each cell that is found. Find Next and Replace work on one match at a
 * time, while Find All fills FindAllDetailGrid from FoundRanges, and picking a row there jumps to
 * that cell. Search text, combo boxes and check boxes are copied between the two tabs so that both
 * show the same settings. The dialog height is recomputed from three fixed heights whenever the
 * option panel or the results list is shown or hidden.
 */
using System;

using System.Collections.Generic;
using System.Linq;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;

using Windows.UI.Core;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Spreadsheet;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    public sealed partial class FindAndReplacePage : CommandPage
    {
        /// <summary>
        /// Backing list for FoundRanges. It is bound to FindAllDetailGrid, replaced by each
        /// successful Find All, and cleared by Close, Escape and Dispose.
        /// </summary>
        private List<IRange> _foundRanges;
        /// <summary>
        /// Compared with "Find" in OnWindowVisible to choose the starting tab. Any other value,
        /// including null, opens the Replace tab.
        /// </summary>
        internal string ribbonItem;
        /// <summary>
        /// Last array returned by FindAll or ReplaceAll. The handlers treat null, or for ReplaceAll
        /// an empty array, as no match.
        /// </summary>
        IRange[] found_Ranges;
        /// <summary>
        /// Last single cell returned by FindNext or Replace, or null when nothing matched.
        /// </summary>
        IRange found_Range;
        /// <summary>
        /// Dialog height with the option panels shown and no results list. The three heights
        /// combine as 272 with options and no results, 150 + 272 = 422 with options and results,
        /// 150 + 220 = 370 with results and no options, and 220 with neither.
        /// </summary>
        double findAndReplaceWindowHeight = 272;
        /// <summary>
        /// Extra height added whenever the Find All results area is visible.
        /// </summary>
        double findAllGridViewHeight = 150;
        /// <summary>
        /// Dialog height used while both option panels are collapsed.
        /// </summary>
        double optionInnerGridHeight = 220;

        /// <summary>
        /// Initializes a new instance of the <see cref="FindAndReplacePage"/> class.
        /// </summary>
        /// <param name="commandName">Name of the command.</param>
        public FindAndReplacePage(string commandName)
            : base(commandName)
        {
            // This must run before any named XAML element is touched.
            this.InitializeComponent();
            // Starts with an empty list so that the Count read in OnWindowVisible and the Clear
            // calls in the close paths never meet null before the first Find All.
            this.FoundRanges = new List<IRange>();
        }

        /// <summary>
        /// Gets or sets the founded ranges and populate they in find all grid.
        /// </summary>
        /// <value>Founded ranges.</value>
        public List<IRange> FoundRanges
        {
            get
            {
                return _foundRanges;
            }
            set { _foundRanges = value; }
        }

        /// <summary>
        /// Refreshes the cells-found label and selects the tab that matches ribbonItem. Focus is
        /// queued through the dispatcher rather than set directly, so it is applied after this call
        /// returns and the tab switch has been processed.
        /// </summary>
        internal void OnWindowVisible()
        {
            this.CellsFoundDetail.Text = this.FoundRanges.Count.ToString() + " " + Spreadsheet.Resources.GridResourceWrapper.Find_CellsFoundDetail;
            if (this.ribbonItem == "Find")
            {
                this.tabcontrol.SelectedIndex = 0;
                this.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    this.FindSearchTextBox.Focus(Windows.UI.Xaml.FocusState.Programmatic);
                });
            }
            else
            {
                this.tabcontrol.SelectedIndex = 1;
                this.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    this.ReplaceSearchTextBox.Focus(Windows.UI.Xaml.FocusState.Programmatic);
                });
            }
        }

        /// <summary>
        /// Unwires events first so that no handler runs against the state cleared below. Afterwards
        /// FoundRanges and FindAllDetailGrid are null, so the page must not be shown or used again.
        /// </summary>
        internal void Dispose()
        {
            this.UnWireEvents();
            this.FoundRanges.Clear();
            this.FoundRanges = null;
            this.FindAllDetailGrid.ItemsSource = null;
            this.FindAllDetailGrid.Items.Clear();
            this.FindAllDetailGrid = null;
        }

        /// <summary>
        /// The sheet-tab subscription is made here, after the base load logic, so that changing
        /// sheets resets the search. OnWindowVisible then picks the starting tab and focus.
        /// </summary>
        protected override void OnPageLoaded()
        {
            base.OnPageLoaded();
            //Subscribes ExcelTabControlSelectionChanged event for clearing the founded ranges.
            this.WeltaTro.ExcelTabControl.SelectionChanged += ExcelTabControl_SelectionChanged;

            this.OnWindowVisible();
        }

        /// <summary>
        /// Clears the found ranges when selecting a sheet.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExcelTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This resets the state held by SearchManager. It does not touch this page's
            // FoundRanges list or the results grid.
            this.WeltaTro.SearchManager.ClearFoundRanges();
        }

        /// <summary>
        /// All six combo boxes share one handler that keeps the two tabs' search-by and within
        /// choices in step, and both option buttons share one toggle handler. The check-box
        /// handlers further down are not attached here.
        /// </summary>
        protected override void WireEvents()
        {
            base.WireEvents();

            this.FindSearchWithinComboBox.SelectionChanged += this.ComboBox_SelectionChanged;
            this.FindSearchByComboBox.SelectionChanged += this.ComboBox_SelectionChanged;
            this.FindLookinComboBox.SelectionChanged += this.ComboBox_SelectionChanged;
            this.ReplaceSearchByComboBox.SelectionChanged += this.ComboBox_SelectionChanged;
            this.ReplaceWithinComboBox.SelectionChanged += this.ComboBox_SelectionChanged;
            this.ReplaceLookinComboBox.SelectionChanged += this.ComboBox_SelectionChanged;
            this.tabcontrol.SelectionChanged += this.Tabcontrol_SelectionChanged;
            this.FindAllDetailGrid.SelectionChanged += this.FindAllDetailGrid_SelectionChanged;
            this.FindOptionButton.Click += this.OptionButton_Click;
            this.ReplaceOptionButton.Click += this.OptionButton_Click;
            this.FindAllButton.Click += this.FindAllButton_Click;
            this.FindNextButton.Click += this.FindNextButton_Click;
            this.ReplaceButton.Click += this.ReplaceButton_Click;
            this.ReplaceAllButton.Click += this.ReplaceAllButton_Click;
            this.CloseButton.Click += this.CloseButton_Click;
        }

        /// <summary>
        /// Performs one Find Next. The search text comes from the box on the current tab. The scope
        /// is the whole workbook when FindSearchWithinComboBox is at index 1 and the active sheet
        /// otherwise; UpdateComboBoxItems keeps that combo equal to the Replace tab's within combo.
        /// Direction and look-in come from SearchByOption and LookinOption, which also follow the
        /// current tab.
        /// </summary>
        protected override void OnApplySettings()
        {
            if (this.tabcontrol.SelectedIndex == 0)
            {
                if (this.FindSearchWithinComboBox.SelectedIndex == 1)
                {
                    found_Range = this.WeltaTro.SearchManager.FindNext(this.WeltaTro.Workbook, FindSearchTextBox.Text, SearchByOption(), LookinOption(), (bool)FindMatchCase.IsChecked, (bool)FindMatchEntireCellContents.IsChecked);
                }
                else
                {
                    found_Range = this.WeltaTro.SearchManager.FindNext(this.WeltaTro.ActiveSheet, FindSearchTextBox.Text, SearchByOption(), LookinOption(), (bool)FindMatchCase.IsChecked, (bool)FindMatchEntireCellContents.IsChecked);
                }
            }
            else if (this.FindSearchWithinComboBox.SelectedIndex == 1)
            {
                found_Range = this.WeltaTro.SearchManager.FindNext(this.WeltaTro.Workbook, ReplaceSearchTextBox.Text, SearchByOption(), LookinOption(), (bool)FindMatchCase.IsChecked, (bool)FindMatchEntireCellContents.IsChecked);
            }
            else
            {
                found_Range = this.WeltaTro.SearchManager.FindNext(this.WeltaTro.ActiveSheet, ReplaceSearchTextBox.Text, SearchByOption(), LookinOption(), (bool)FindMatchCase.IsChecked, (bool)FindMatchEntireCellContents.IsChecked);
            }

            //If found text navigates the command page.
            if (found_Range != null)
            {
                // On a match, the cell is selected and focus stays on Find Next, so that Enter,
                // which OnKeyDown routes to that button, continues the search from there.
                this.MoveCurrentCell(found_Range);
                this.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    this.FindNextButton.Focus(Windows.UI.Xaml.FocusState.Programmatic);
                });
            }
            else
            {
                //Displaying message box for the not found data.            
                this.WeltaTro.DisplayMessageBox(Spreadsheet.Resources.GridResourceWrapper.FindError, MessageBoxType.OK);
                // After the not-found message, focus goes back to the search box of whichever tab
                // is showing, so the user can edit the text.
                if (this.tabcontrol.SelectedIndex == 0)
                {
                    this.FindSearchTextBox.Focus(Windows.UI.Xaml.FocusState.Programmatic);
                }
                else
                {
                    this.ReplaceSearchTextBox.Focus(Windows.UI.Xaml.FocusState.Programmatic);
                }
            }
        }

        /// <summary>
        /// Escape does the same cleanup as the Close button. Enter only moves focus to Find Next;
        /// it does not run a search itself.
        /// </summary>
        protected override void OnKeyDown(KeyRoutedEventArgs e)
        {
            if (e.Key == Windows.System.VirtualKey.Escape)
            {
                this.FoundRanges.Clear();
                this.FindAllDetailGrid.ItemsSource = null;
                this.Hide();
                this.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    this.WeltaTro.ActiveGrid.Focus(Windows.UI.Xaml.FocusState.Programmatic);
                });
            }

            if (e.Key == Windows.System.VirtualKey.Enter)
            {
                this.FindNextButton.Focus(Windows.UI.Xaml.FocusState.Programmatic);
            }
        }

        /// <summary>
        /// Listens “close” button click event for closing find and replace window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // Clearing the list and detaching ItemsSource keeps stale rows from showing when the
            // dialog opens again. Focus is handed back to the spreadsheet grid through the
            // dispatcher, so it happens after Hide has taken effect.
            this.FoundRanges.Clear();
            this.FindAllDetailGrid.ItemsSource = null;
            this.Hide();
            this.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                this.WeltaTro.ActiveGrid.Focus(Windows.UI.Xaml.FocusState.Programmatic);
            });
        }

        /// <summary>
        /// Replaces every match in the workbook when ReplaceWithinComboBox is at index 1, and
        /// otherwise in the active sheet. Match case and entire-cell flags are read from the Find
        /// tab's check boxes, which the handlers below mirror to the Replace tab. The results grid
        /// is rebound to FoundRanges, and the replaced ranges only feed the count in the message;
        /// for example, three replacements give the start text, " 3 ", then the end text. The
        /// message is awaited, so focus returns to Replace All only after it is dismissed.
        /// </summary>
        private async void ReplaceAllButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            this.found_Ranges = this.found_Ranges = this.ReplaceWithinComboBox.SelectedIndex == 1 ? this.WeltaTro.SearchManager.ReplaceAll(this.WeltaTro.Workbook, this.ReplaceSearchTextBox.Text, this.ReplaceWithTextBox.Text, (bool)this.FindMatchCase.IsChecked, (bool)this.FindMatchEntireCellContents.IsChecked) : this.WeltaTro.SearchManager.ReplaceAll(this.WeltaTro.ActiveSheet, this.ReplaceSearchTextBox.Text, this.ReplaceWithTextBox.Text, (bool)this.FindMatchCase.IsChecked, (bool)this.FindMatchEntireCellContents.IsChecked);
            if (this.found_Ranges != null && this.found_Ranges.Count() > 0)
            {
                this.FindAllDetailGrid.ItemsSource = this.FoundRanges;
                await this.WeltaTro.DisplayMessageBox(Spreadsheet.Resources.GridResourceWrapper.ReplaceAllStartMessage + " " + "" + this.found_Ranges.Count<IRange>() + " " + "" + Spreadsheet.Resources.GridResourceWrapper.ReplaceAllEndMessage, MessageBoxType.OK);
            }
            else
            {
                await this.WeltaTro.DisplayMessageBox(Spreadsheet.Resources.GridResourceWrapper.ReplaceAllWarning, MessageBoxType.OK);
            }
            this.ReplaceAllButton.Focus(Windows.UI.Xaml.FocusState.Programmatic);
        }

        private async void ReplaceButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // Takes the current cell of the active sheet before replacing. If that cell holds a
            // formula with an entry in ParsedFormulas, the entry is removed so that the cache does
            // not keep data for text that is about to change.
            var cell = this.WeltaTro.ActiveSheet.Range[this.WeltaTro.ActiveGrid.CurrentCell.RowIndex, this.WeltaTro.ActiveGrid.CurrentCell.ColumnIndex];
            var cellReference = FormulaHelper.GetCellReference(WeltaTro.ActiveGrid, cell.Row, cell.Column);
            string parsedFormula;

            if (cell.HasFormula && this.WeltaTro.ParsedFormulas.TryGetValue(cellReference, out parsedFormula))
            {
                this.WeltaTro.ParsedFormulas.Remove(cellReference);
            }

            // Replace returns the next match. When there is one, the selection moves to it; when
            // there is none, the awaited error message is shown. Either way, focus ends on the
            // Replace button.
            this.found_Range = this.FindSearchWithinComboBox.SelectedIndex == 1 ? this.WeltaTro.SearchManager.Replace(this.WeltaTro.Workbook, this.ReplaceSearchTextBox.Text, this.ReplaceWithTextBox.Text, this.SearchByOption(), this.LookinOption(), (bool)this.FindMatchCase.IsChecked, (bool)this.FindMatchEntireCellContents.IsChecked) : this.WeltaTro.SearchManager.Replace(this.WeltaTro.ActiveSheet, this.ReplaceSearchTextBox.Text, this.ReplaceWithTextBox.Text, this.SearchByOption(), this.LookinOption(), (bool)this.FindMatchCase.IsChecked, (bool)this.FindMatchEntireCellContents.IsChecked);
            if (this.found_Range != null)
            {
                this.FindAllDetailGrid.ItemsSource = this.FoundRanges;
                this.MoveCurrentCell(this.found_Range);
            }
            else
            {
                await this.WeltaTro.DisplayMessageBox(Spreadsheet.Resources.GridResourceWrapper.ReplaceError, MessageBoxType.OK);
            }
            this.ReplaceButton.Focus(Windows.UI.Xaml.FocusState.Programmatic);
        }

        /// <summary>
        /// Listens “find next” button click event for finding sheet searching data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FindNextButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            this.OnApplySettings();
        }

        /// <summary>
        /// Listens “find all“ button click event for finding all sheets searching data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void FindAllButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // Shows the results area and grows the dialog to fit it: 150 + 220 = 370 when the
            // options are collapsed, and 150 + 272 = 422 when they are shown. The current tab's
            // search text is then copied into the other tab's box, so that the checks below can
            // compare the two boxes. These checks give three cases: empty text on an empty sheet,
            // empty text with used cells, or a real search.
            if (FindSearchTextBox != null && ReplaceSearchTextBox != null)
            {
                this.FindAllGridBorder.Visibility = Windows.UI.Xaml.Visibility.Visible;
                this.CellsFoundDetail.Visibility = Windows.UI.Xaml.Visibility.Visible;
                if (this.FindInnerGrid.Visibility == Windows.UI.Xaml.Visibility.Collapsed && this.ReplaceInnerGrid.Visibility == Windows.UI.Xaml.Visibility.Collapsed)
                {
                    this.Height = this.findAllGridViewHeight + this.optionInnerGridHeight;
                }
                else
                {
                    this.Height = this.findAllGridViewHeight + this.findAndReplaceWindowHeight;
                }
                if (this.tabcontrol.SelectedIndex == 0)
                {
                    this.ReplaceSearchTextBox.Text = this.FindSearchTextBox.Text;
                }
                else
                {
                    this.FindSearchTextBox.Text = this.ReplaceSearchTextBox.Text;
                }
                // The emptiness test uses the used cells of Workbook.ActiveSheet. With no search
                // text and no used cells, only the not-found message is shown and the results are
                // left as they were.
                if (this.FindSearchTextBox.Text == string.Empty && this.WeltaTro.Workbook.ActiveSheet.UsedCells.Count<IRange>() == 0)
                {
                    await this.WeltaTro.DisplayMessageBox(Spreadsheet.Resources.GridResourceWrapper.FindError, MessageBoxType.OK);
                }
                else if (this.FindSearchTextBox.Text == string.Empty && this.ReplaceSearchTextBox.Text == string.Empty && this.WeltaTro.Workbook.ActiveSheet.UsedCells.Count() > 0)
                {
                    // With empty search text, the grid is unbound before the list is changed and
                    // rebound afterwards, so it shows the new contents.
                    this.FindAllDetailGrid.ItemsSource = null;
                    this.FoundRanges.Clear();
                    if (this.FindSearchWithinComboBox.SelectedIndex == 0)
                    {
                        // Lists only cell [1,1] of the active sheet, or of each worksheet when
                        // searching the workbook; for example, a workbook with three sheets gives
                        // three rows.
                        this.FoundRanges.Add(this.WeltaTro.ActiveSheet.Range[1, 1]);
                    }
                    else
                    {
                        for (int i = 0; i < this.WeltaTro.Workbook.Worksheets.Count; i++)
                        {
                            this.FoundRanges.Add(this.WeltaTro.Workbook.Worksheets[i].Range[1, 1]);
                        }
                    }
                    this.FindAllDetailGrid.ItemsSource = this.FoundRanges;
                    this.CellsFoundDetail.Text = this.FindAllDetailGrid.Items.Count.ToString() + " " + Spreadsheet.Resources.GridResourceWrapper.Find_CellsFoundDetail;
                }
                else
                {
                    if (this.tabcontrol.SelectedIndex == 0)
                    {
                        if (this.FindSearchWithinComboBox.SelectedIndex == 1)
                        {
                            // The four FindAll calls differ only in scope (whole workbook or
                            // active sheet) and in which tab's text box supplies the search text.
                            found_Ranges = this.WeltaTro.SearchManager.FindAll(this.WeltaTro.Workbook, FindSearchTextBox.Text, SearchByOption(), LookinOption(), (bool)FindMatchCase.IsChecked, (bool)FindMatchEntireCellContents.IsChecked);
                        }
                        else
                        {
                            found_Ranges = this.WeltaTro.SearchManager.FindAll(this.WeltaTro.ActiveSheet, FindSearchTextBox.Text, SearchByOption(), LookinOption(), (bool)FindMatchCase.IsChecked, (bool)FindMatchEntireCellContents.IsChecked);
                        }
                    }
                    else if (this.FindSearchWithinComboBox.SelectedIndex == 1)
                    {
                        found_Ranges = this.WeltaTro.SearchManager.FindAll(this.WeltaTro.Workbook, ReplaceSearchTextBox.Text, SearchByOption(), LookinOption(), (bool)FindMatchCase.IsChecked, (bool)FindMatchEntireCellContents.IsChecked);
                    }
                    else
                    {
                        found_Ranges = this.WeltaTro.SearchManager.FindAll(this.WeltaTro.ActiveSheet, ReplaceSearchTextBox.Text, SearchByOption(), LookinOption(), (bool)FindMatchCase.IsChecked, (bool)FindMatchEntireCellContents.IsChecked);
                    }

                    if (found_Ranges != null)
                    {
                        // ToList copies the returned array into a new list that FoundRanges then
                        // owns. Setting SelectedIndex to 0 raises
                        // FindAllDetailGrid_SelectionChanged, which moves the current cell to the
                        // first match.
                        this.FoundRanges = found_Ranges.ToList();
                        this.FindAllDetailGrid.ItemsSource = this.FoundRanges;
                        this.FindAllButton.Focus(Windows.UI.Xaml.FocusState.Programmatic);
                        // The count is read from the grid's Items after binding, so it matches the
                        // rows that are actually shown.
                        this.CellsFoundDetail.Text = this.FindAllDetailGrid.Items.Count.ToString() + " " + Spreadsheet.Resources.GridResourceWrapper.Find_CellsFoundDetail;
                        this.FindAllDetailGrid.Focus(Windows.UI.Xaml.FocusState.Programmatic);
                        this.FindAllDetailGrid.SelectedIndex = 0;
                    }
                    else
                    {
                        // On no match, the list and grid are emptied first so the label shows 0
                        // before the awaited message. Focus then returns to the current tab's
                        // search box.
                        this.FoundRanges.Clear();
                        this.FindAllDetailGrid.ItemsSource = null;
                        this.CellsFoundDetail.Text = this.FindAllDetailGrid.Items.Count.ToString() + " " + Spreadsheet.Resources.GridResourceWrapper.Find_CellsFoundDetail;
                        await this.WeltaTro.DisplayMessageBox(Spreadsheet.Resources.GridResourceWrapper.FindError, MessageBoxType.OK);
                        if (this.tabcontrol.SelectedIndex == 0)
                        {
                            this.FindSearchTextBox.Focus(Windows.UI.Xaml.FocusState.Programmatic);
                        }
                        else
                        {
                            this.ReplaceSearchTextBox.Focus(Windows.UI.Xaml.FocusState.Programmatic);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Displays options for replace and find pages.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OptionButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // Focus goes to the current tab's search box first. Then the option panels toggle:
            // both collapsed means expand to 272, or 422 with results; otherwise collapse to 220,
            // or 370 with results. The button text on both tabs is updated together, so the tabs
            // stay consistent.
            if (this.tabcontrol.SelectedIndex == 1)
            {
                this.ReplaceSearchTextBox.Focus(Windows.UI.Xaml.FocusState.Programmatic);
            }
            else
            {
                this.FindSearchTextBox.Focus(Windows.UI.Xaml.FocusState.Programmatic);
            }
            if (this.FindInnerGrid.Visibility == Windows.UI.Xaml.Visibility.Collapsed && this.ReplaceInnerGrid.Visibility == Windows.UI.Xaml.Visibility.Collapsed)
            {
                // Check whether FindAllGridBorder visible.
                if (this.FindAllGridBorder.Visibility == Windows.UI.Xaml.Visibility.Visible)
                {
                    this.CellsFoundDetail.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    // Here height set to findAllGridViewHeight and findAndReplaceWindowHeight since when it's followed by the single click.
                    this.Height = this.findAllGridViewHeight + this.findAndReplaceWindowHeight;
                }
                else
                {
                    this.CellsFoundDetail.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                    this.Height = this.findAndReplaceWindowHeight;
                }
                this.FindOptionButton.Content = Spreadsheet.Resources.GridResourceWrapper.Find_OptionsCollapse;
                this.ReplaceOptionButton.Content = Spreadsheet.Resources.GridResourceWrapper.Find_OptionsCollapse;
                this.FindInnerGrid.Visibility = Windows.UI.Xaml.Visibility.Visible;
                this.ReplaceInnerGrid.Visibility = Windows.UI.Xaml.Visibility.Visible;
            }
            else
            {
                if (this.FindAllGridBorder.Visibility == Windows.UI.Xaml.Visibility.Visible)
                {
                    this.CellsFoundDetail.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    // Here height set to findAllGridViewHeight and optionInnerGridHeight since when it's followed by the single click.
                    this.Height = this.findAllGridViewHeight + this.optionInnerGridHeight;
                }
                else
                {
                    this.CellsFoundDetail.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                    // Here height set to optionInnerGridHeight since when it's followed by the single click.
                    this.Height = this.optionInnerGridHeight;
                }
                this.FindOptionButton.Content = Spreadsheet.Resources.GridResourceWrapper.Find_OptionsExpand;
                this.ReplaceOptionButton.Content = Spreadsheet.Resources.GridResourceWrapper.Find_OptionsExpand;
                this.FindInnerGrid.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                this.ReplaceInnerGrid.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The selected row is cast to IRange with as, and the current cell moves to it. Focus is
        /// put back on the results grid so that arrow keys keep stepping through the matches.
        /// </summary>
        private void FindAllDetailGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.FindAllDetailGrid.SelectedItem != null)
            {
                IRange FoundRange = this.FindAllDetailGrid.SelectedItem as IRange;
                MoveCurrentCell(FoundRange);
            }
            this.FindAllDetailGrid.Focus(Windows.UI.Xaml.FocusState.Programmatic);
        }

        /// <summary>
        /// Switching to Replace shows its button panel and copies the Find text across. If that
        /// text is non-empty, focus goes to the Replace With box; otherwise it goes to the search
        /// box. Switching back to Find copies the text the other way and queues focus at Low
        /// priority. The null checks cover the event firing before both text boxes exist.
        /// UpdateComboBoxItems then aligns the combo boxes from the newly selected tab.
        /// </summary>
        private void Tabcontrol_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.tabcontrol.SelectedIndex == 1)
            {
                this.ReplaceButtonPanel.Visibility = Windows.UI.Xaml.Visibility.Visible;
                if (this.FindSearchTextBox != null && this.ReplaceSearchTextBox != null)
                {
                    this.ReplaceSearchTextBox.Text = this.FindSearchTextBox.Text;
                    if (this.ReplaceSearchTextBox.Text != string.Empty)
                    {
                        this.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                        {
                            this.ReplaceWithTextBox.Focus(Windows.UI.Xaml.FocusState.Programmatic);
                        });
                    }
                    else
                    {
                        this.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                        {
                            this.ReplaceSearchTextBox.Focus(Windows.UI.Xaml.FocusState.Programmatic);
                        });
                    }
                }
                this.UpdateComboBoxItems();
            }
            else
            {
                this.ReplaceButtonPanel.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                if (this.FindSearchTextBox != null && this.ReplaceSearchTextBox != null)
                {
                    this.FindSearchTextBox.Text = this.ReplaceSearchTextBox.Text;
                    this.Dispatcher.RunAsync(CoreDispatcherPriority.Low, () =>
                    {
                        this.FindSearchTextBox.Focus(Windows.UI.Xaml.FocusState.Programmatic);
                    });
                }
                this.UpdateComboBoxItems();
            }
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.UpdateComboBoxItems();
        }

        /// <summary>
        /// Synchronize the find and replace page entire cell contents.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FindMatchEntireCellContents_Checked(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // Mirrors the two entire-cell-contents boxes. If the Find box is checked, the Replace
            // box is checked to match; otherwise the Find box is checked from the Replace box.
            // Setting a box that already has that value raises no further Checked event, so the
            // mirroring stops after one step.
            if (FindMatchEntireCellContents.IsChecked == true)
                this.ReplaceMatchEntireCellContents.IsChecked = true;
            else if (ReplaceMatchEntireCellContents.IsChecked == true)
                this.FindMatchEntireCellContents.IsChecked = true;
        }

        private void FindMatchEntireCellContents_Unchecked(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // Same mirroring as the Checked handler, for unchecking. Whichever box is already
            // false carries its state to the other.
            if (this.FindMatchEntireCellContents.IsChecked == false)
                this.ReplaceMatchEntireCellContents.IsChecked = false;
            else if (this.ReplaceMatchEntireCellContents.IsChecked == false)
                this.FindMatchEntireCellContents.IsChecked = false;
        }

        /// <summary>
        /// Synchronize the find and replace page match case.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FindMatchCase_Checked(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // Mirrors the match-case boxes in the same way as the entire-cell-contents pair.
            if (this.FindMatchCase.IsChecked == true)
                this.ReplaceMatchCase.IsChecked = true;
            else if (this.ReplaceMatchCase.IsChecked == true)
                this.FindMatchCase.IsChecked = true;
        }

        private void FindMatchCase_Unchecked(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // Unchecking either match-case box clears the other one too.
            if (this.FindMatchCase.IsChecked == false)
                this.ReplaceMatchCase.IsChecked = false;
            else if (this.ReplaceMatchCase.IsChecked == false)
                this.FindMatchCase.IsChecked = false;
        }

        /// <summary>
        /// Reads the look-in combo of the current tab: index 0 maps to Formula, and any other
        /// index, including -1 when nothing is selected, maps to Text. Enum.Parse by name gives the
        /// same value as the named enum member.
        /// </summary>
        private ExcelFindType LookinOption()
        {
            ExcelFindType findType;
            if (tabcontrol.SelectedIndex == 0)
            {
                if (this.FindLookinComboBox.SelectedIndex == 0)
                    findType = (ExcelFindType)Enum.Parse(typeof(ExcelFindType), "Formula");
                else
                    findType = (ExcelFindType)Enum.Parse(typeof(ExcelFindType), "Text");

            }
            else
            {
                if (this.ReplaceLookinComboBox.SelectedIndex == 0)
                    findType = (ExcelFindType)Enum.Parse(typeof(ExcelFindType), "Formula");
                else
                    findType = (ExcelFindType)Enum.Parse(typeof(ExcelFindType), "Text");
            }
            return findType;
        }

        /// <summary>
        /// Moves active cell to found cell.
        /// </summary>
        private void MoveCurrentCell(IRange found_Range)
        {
            // Does nothing unless SetActiveSheet accepts the found cell's sheet name. Otherwise
            // the old selection is cleared and the match is selected. For a merged cell the whole
            // merge area is selected, so a match at B2 inside B2:D3 selects B2:D3. The current
            // cell is still set to the found row and column, scrolled into view, refreshed, and
            // reported to the formula bar.
            if (this.WeltaTro.SetActiveSheet(found_Range.Worksheet.Name))
            {
                this.WeltaTro.ActiveGrid.SelectionController.ClearSelection();
                if (found_Range.IsMerged)
                {
                    this.WeltaTro.ActiveGrid.SelectionController.AddSelection(GridExcelHelper.ConvertExcelRangeToGridRange(found_Range.MergeArea.AddressLocal));
                }
                else
                {
                    this.WeltaTro.ActiveGrid.SelectionController.AddSelection(GridExcelHelper.ConvertExcelRangeToGridRange(found_Range.AddressLocal));
                }
                this.WeltaTro.ActiveGrid.CurrentCell.SelectCurrentCell(found_Range.Row, found_Range.Column);
                this.WeltaTro.ActiveGrid.CurrentCell.ScrollInView(new Syncfusion.UI.Xaml.Grid.ScrollAxis.RowColumnIndex(found_Range.Row, found_Range.Column));
                this.WeltaTro.RefreshCurrentCell();
                this.WeltaTro.FormulaBar.OnSelectionChanged();
            }
        }

        /// <summary>
        /// Reads the search-by combo of the current tab: index 0 maps to ByRows, and any other
        /// index maps to ByColumns.
        /// </summary>
        private SearchBy SearchByOption()
        {
            SearchBy sarchBy;
            if (tabcontrol.SelectedIndex == 0)
            {
                if (FindSearchByComboBox.SelectedIndex == 0)
                    sarchBy = (SearchBy)Enum.Parse(typeof(SearchBy), "ByRows");
                else
                    sarchBy = (SearchBy)Enum.Parse(typeof(SearchBy), "ByColumns");

            }
            else
            {
                if (ReplaceSearchByComboBox.SelectedIndex == 0)
                    sarchBy = (SearchBy)Enum.Parse(typeof(SearchBy), "ByRows");
                else
                    sarchBy = (SearchBy)Enum.Parse(typeof(SearchBy), "ByColumns");
            }
            return sarchBy;
        }


        /// <summary>
        /// Copies the search-by and within choices from the current tab's combos to the other
        /// tab's. Any index other than 1, including -1, is stored as 0 on both. For example, on the
        /// Replace tab with ReplaceWithinComboBox at 1, FindSearchWithinComboBox is set to 1.
        /// Changing an index raises ComboBox_SelectionChanged, which runs this again, but that
        /// second pass finds both tabs already equal.
        /// </summary>
        private void UpdateComboBoxItems()
        {
            if (this.tabcontrol.SelectedIndex == 1)
            {
                if (this.ReplaceSearchByComboBox.SelectedIndex == 1)
                {
                    this.ReplaceSearchByComboBox.SelectedIndex = this.FindSearchByComboBox.SelectedIndex = 1;
                }
                else
                {
                    this.ReplaceSearchByComboBox.SelectedIndex = this.FindSearchByComboBox.SelectedIndex = 0;
                }
                if (this.ReplaceWithinComboBox.SelectedIndex == 1)
                {
                    this.FindSearchWithinComboBox.SelectedIndex = this.ReplaceWithinComboBox.SelectedIndex = 1;
                }
                else
                {
                    this.ReplaceWithinComboBox.SelectedIndex = this.FindSearchWithinComboBox.SelectedIndex = 0;
                }
            }
            else
            {
                if (this.FindSearchByComboBox.SelectedIndex == 1)
                {
                    this.FindSearchByComboBox.SelectedIndex = this.ReplaceSearchByComboBox.SelectedIndex = 1;
                }
                else
                {
                    this.FindSearchByComboBox.SelectedIndex = this.ReplaceSearchByComboBox.SelectedIndex = 0;
                }

                if (this.FindSearchWithinComboBox.SelectedIndex == 1)
                {
                    this.FindSearchWithinComboBox.SelectedIndex = this.ReplaceWithinComboBox.SelectedIndex = 1;
                }
                else
                {
                    this.FindSearchWithinComboBox.SelectedIndex = this.ReplaceWithinComboBox.SelectedIndex = 0;
                }
            }
        }
    }
}
