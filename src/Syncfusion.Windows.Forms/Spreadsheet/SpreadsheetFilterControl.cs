/*
 * Drives the drop-down behind a spreadsheet column's autofilter button. It reads the current
 * cell's column into DistinctCollection and binds those values as checkable items. It lets the
 * user search and tick values, and on OK it hides or shows grid rows, rewrites the column's XlsIO
 * text criteria and pushes an undo command. It also sorts the filter range by the column and
 * clears filters. Memory of earlier filters is shared with the active grid through
 * CheckboxFilterItemsCollection and HiddenRowsCollection, lists of pairs whose keys are compared
 * with the current cell's column index. The expected order is Show, which rebuilds the items
 * through InitializeFilterPopup, followed by OK (ApplyFilters, then InvokeCheckboxFilter on a
 * worker thread) or the clear or sort buttons.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Parser.Biff_Records;
using Syncfusion.Windows.Forms.Spreadsheet.Filtering;
using Syncfusion.Windows.Forms.Spreadsheet.History;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// Filter popup for one spreadsheet; each Show re-reads the current cell's column, so what
    /// earlier filters hid is kept in the grid's two pair collections rather than in fields here.
    /// </summary>
    internal class SpreadsheetFilterControl : FilterControlBase, IDisposable
    {
        #region Fields
        /// <summary>
        /// Holds the spreadsheet reference.
        /// </summary>
        internal Spreadsheet Spreadsheet;
        /// <summary>
        /// Holds the DistinctCollection collection for dataSource.
        /// </summary>
        internal List<FilterElement> DistinctCollection = new List<FilterElement>();
        /// <summary>
        /// Holds the blanks string.
        /// </summary>
        private string blankString = GridResourceWrapper.Blanks;
        /// <summary>
        /// Holds the previously selected items.
        /// </summary>
         List<FilterElement> previousDataSource = new List<FilterElement>();
        /// <summary>
        /// Holds the search items collection.
        /// </summary>
        List<FilterElement> searchedItems = new List<FilterElement>();

        /// <summary>
        /// hold the wiring events.
        /// </summary>
        private bool isWired = false;
        /// <summary>
        /// hold the cancel async.
        /// </summary>
        private bool cancelAsync = false;
        /// <summary>
        /// background worker to populate filtering datas.
        /// </summary>
        private BackgroundWorker bgWorkertoPopulate = new BackgroundWorker();
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the SpreadsheetFilterControl class.
        /// </summary>
        /// <param name="_spreadsheet"></param>
        internal SpreadsheetFilterControl(Spreadsheet _spreadsheet)
        {
            this.Spreadsheet = _spreadsheet;
            // Only the handlers are wired here; InitializeFilterPopup calls them directly one
            // after the other, so the list is filled before it is bound.
            bgWorkertoPopulate.DoWork += bgWorker_DoWork;
            bgWorkertoPopulate.RunWorkerCompleted += bgWorker_RunWorkerCompleted;
        }
        #endregion

        #region Implementation

        /// <summary>
        /// Rebuilds DistinctCollection for the current cell's column; with no active grid nothing
        /// is cleared, and the previous list is bound again.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (Spreadsheet.ActiveGrid != null)
            {
                if (DistinctCollection != null)
                {
                    DistinctCollection.Clear();
                }
                GenerateItemSource();
            }
        }

        /// <summary>
        /// Binds the rebuilt list and then sets the empty-state UI: with at least one item the
        /// no-items label is hidden and OK is enabled.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetDataSource();
            // Example: a filter range that yields no rows gives an empty list, so the no-items
            // label is brought to the front and OK is disabled.
            if (DistinctCollection != null && DistinctCollection.Count > 0)
            {
                if (NoItemsLabel != null)
                {
                    NoItemsLabel.Visible = false;
                }
                if(OkButton != null)
                    OkButton.Enabled = true;
            }
            else
            {
                if (NoItemsLabel != null)
                {
                    NoItemsLabel.Visible = true;
                    NoItemsLabel.BringToFront();
                }
                if (OkButton != null)
                    OkButton.Enabled = false;
            }
        }
        /// <summary>
        /// Set the DataSource
        /// </summary>
        private void SetDataSource()
        {
            // Sorting reorders the elements, but each keeps its RowIndex, so the link from an item
            // to its sheet row survives; FilterElementAscendingOrder decides the order.
            DistinctCollection.Sort(new FilterElementAscendingOrder());
            DataSource = DistinctCollection;
            // With cancelAsync set, the list is still bound, but no snapshot is taken and focus is
            // not moved.
            if (cancelAsync)
                return;
            // The snapshot is taken after sorting and binding, so it reflects the selection the
            // popup opens with; ResetDataSource restores from it later.
            SetPreviousDataSource();
            // Invoke runs Focus on the control's own thread and needs a window handle, which
            // InitializeFilterPopup creates first.
            this.Invoke(new Action(() =>
            {
                this.Focus();
            }));
        }

        /// <summary>
        /// Snapshots only the selected items, so previousDataSource never holds an unselected
        /// element; ResetDataSource relies on this when it counts them.
        /// </summary>
        private void SetPreviousDataSource()
        {
            previousDataSource = new List<FilterElement>();
            foreach (FilterElement item in DistinctCollection.Where(i => i.IsSelected))
            {
                // New FilterElement copies are stored, so later toggling IsSelected on
                // DistinctCollection elements leaves the snapshot unchanged; RowIndex is not
                // copied.
                previousDataSource.Add(new FilterElement()
                {
                    ActualValue = item.ActualValue,
                    DisplayText = item.DisplayText,
                    IsSelected = item.IsSelected
                });
            }
        }
        /// <summary>
        /// Method use to update the “Select All” checkbox state based on other checkbox state changed.
        /// </summary>
        private void MaintainSelectAllCheckBox()
        {
            // Only the OK button is updated here: it stays enabled while at least one item is
            // selected. An empty list returns early and leaves OK as it was.
            var source = DistinctCollection;
            if (source == null || source.Count() == 0)
                return;
            var unCheckedItems = source.Where(y => y.IsSelected == false).ToList();

            // Example: with three items, three unselected makes unCheckedItems.Count equal the
            // source count and disables OK; with two, one or none unselected, OK stays enabled.
            if (unCheckedItems.Count == 0)
            {
                if (OkButton != null)
                    OkButton.Enabled = true;
            }
            else if (unCheckedItems.Count == source.Count())
            {
                if (OkButton != null)
                    OkButton.Enabled = false;
            }
            else
            {
                if (OkButton != null)
                    OkButton.Enabled = true;
            }
        }
        /// <summary>
        /// Checkbox filtering
        /// </summary>
        internal void InvokeCheckboxFilter()
        {
            // Applies the ticked values to the current cell's column. Rows whose text is unticked
            // are hidden and ticked rows are shown again. The grid's per-column records are then
            // replaced, an undo command is pushed and the XlsIO autofilter's text list is
            // rewritten. ApplyFilters calls it on a BackgroundWorker thread.
            List<string> listItems = new List<string>();
            List<FilterElement> hiddenRows = new List<FilterElement>();

            IRange filterRange = Spreadsheet.ActiveSheet.AutoFilters.FilterRange;
            // AutoFilters is indexed by offset inside the filter range: with the range starting at
            // column 2 and the current cell in column 4, AutoFilters[2] is used.
            IAutoFilter autoFilter = Spreadsheet.ActiveSheet.AutoFilters[Spreadsheet.ActiveGrid.CurrentCell.ColumnIndex - filterRange.Column];
            _ = autoFilter.FilteredItems;

            // Row-height changes are batched from here on; the finally block below resumes them,
            // so an exception inside the try does not leave updates suspended.
            Spreadsheet.ActiveGrid.RowHeights.SuspendUpdates();

            List<KeyValuePair<int, List<FilterElement>>> hiddenRowsCollection = Spreadsheet.ActiveGrid.HiddenRowsCollection;
            var checkboxItemsValue = CheckListBox.CheckedItems;
            List<FilterElement> checkeditemsCollection = new List<FilterElement>();
            List<string> checkeditemsString = new List<string>();
            int filterCellColumnIndex = Spreadsheet.ActiveGrid.CurrentCell.ColumnIndex;
            try
            {
                #region history checkbox
                //save existing filter items
                List<KeyValuePair<int, List<FilterElement>>> existingItems = Spreadsheet.ActiveGrid.CheckboxFilterItemsCollection;
                // If this column was never filtered, Find returns a default pair whose Value is null,
                // and the search-fallback loop below then uses DistinctCollection.
                KeyValuePair<int, List<FilterElement>> existingColumnItem = existingItems.Find(pair => pair.Key == filterCellColumnIndex);

                //delete existingItemlist
                if (string.IsNullOrEmpty(SearchTextBox.Text))
                {
                    // Only when no search is active, the column's record is replaced by
                    // DistinctCollection itself (the same list, not a copy), so it carries the
                    // IsSelected flags just set; during a search the old record is kept.
                    existingItems.RemoveAll(pair => pair.Key == filterCellColumnIndex);
                    existingItems.Add(new KeyValuePair<int, List<FilterElement>>(filterCellColumnIndex, DistinctCollection));
                }

                #endregion


                // Collect the items that are not checked.
                foreach (FilterElement item in DistinctCollection)
                {
                    // An item counts as unticked only if the list box does not have it checked and
                    // its IsSelected is false. DistinctCollection has one element per row, so a
                    // value shared by several rows can be added several times.
                    if (!CheckListBox.CheckedItems.Contains(item) && item.IsSelected == false)
                    {
                        hiddenRows.Add(item);
                    }
                }

                if (hiddenRows.Count == 0)
                {
                    List<FilterElement> missingRowCollection = new List<FilterElement>();
                    // When nothing is unticked but a search was active, the hidden set is rebuilt
                    // from the column's earlier record, or from DistinctCollection when there is
                    // none. Each element whose text is not among the checked items is hidden and
                    // marked unselected: with record A, B, C and only A checked, the result is B
                    // and C.
                    if (!searchedItems.Count.Equals(0))
                    {
                        foreach (FilterElement element in existingColumnItem.Value ?? DistinctCollection)
                        {
                            if (!checkboxItemsValue.Select(x => (x as FilterElement).DisplayText).Contains(element.DisplayText))
                            {
                                missingRowCollection.Add(element);
                                element.IsSelected = false;
                            }
                        }

                        hiddenRows = missingRowCollection;
                    }
                }

                // Reads the column's previous hidden-rows record before it is replaced below; it
                // is a default pair with a null Value when the column had none.
                KeyValuePair<int, List<FilterElement>> temp = hiddenRowsCollection.Find(pair => pair.Key == filterCellColumnIndex);


                foreach (FilterElement elem in hiddenRows)
                {
                    string removeItem = elem.DisplayText;
                    foreach (FilterElement row in DistinctCollection)
                    {
                        // Every row sharing the unticked text is hidden. The matching element goes
                        // into checkeditemsCollection, which becomes both the column's hidden-rows
                        // record and the row list of the undo command.
                        if (row.DisplayText.Equals(removeItem))
                        {
                            this.Spreadsheet.ActiveGrid.RowHeights.SetHidden(row.RowIndex, row.RowIndex, true);
                            checkeditemsCollection.Add(row);
                        }
                    }
                    // The text is collected once per hidden element, so it can repeat; these texts
                    // are removed from the autofilter's text list below.
                    checkeditemsString.Add(removeItem);
                }

                // Restore the rows which were hidden when clicking OK button in FilterGrid.
                foreach (object elem in checkboxItemsValue)
                {
                    string restoreItem = (elem as FilterElement).DisplayText;

                    // Ticked texts are shown again using the rows this column hid last time when
                    // that record exists, so only those rows are unhidden; otherwise any
                    // DistinctCollection row with that text is unhidden.
                    if (temp.Value != null && temp.Value.Count != 0)
                    {
                        foreach (FilterElement row in temp.Value)
                        {
                            if (row.DisplayText.Equals(restoreItem))
                            {
                                Spreadsheet.ActiveGrid.RowHeights.SetHidden(row.RowIndex, row.RowIndex, false);
                            }
                        }
                    }
                    else
                    {
                        foreach (FilterElement row in DistinctCollection)
                        {
                            if (row.DisplayText.Equals(restoreItem))
                            {
                                this.Spreadsheet.ActiveGrid.RowHeights.SetHidden(row.RowIndex, row.RowIndex, false);
                            }
                        }
                    }

                    listItems.Add(restoreItem);
                }

                // The undo command is pushed inside a named transaction and only when history is
                // enabled. It receives the whole CheckboxFilterItemsCollection and the rows just
                // hidden, with false as its last argument, whereas OnClearFilters passes true.
                Spreadsheet.HistoryManager.BeginTransaction("Filtering");

                #region history checkbox

                if (this.Spreadsheet.HistoryManager.Enabled)
                    this.Spreadsheet.HistoryManager.Push(new HistoryFilterCommand(this.Spreadsheet, this.Spreadsheet.ActiveSheet, filterCellColumnIndex, existingItems, checkeditemsCollection, false));
                #endregion
                Spreadsheet.HistoryManager.CommitTransaction();

                //Removing default hide rows before filtering
                autoFilter.RemoveText(checkeditemsString);
                // After the hidden texts are removed, the ticked texts become the column's text
                // criteria.
                autoFilter.AddTextFilter(listItems);
            }
            finally
            {
                this.Spreadsheet.ActiveGrid.RowHeights.ResumeUpdates();
            }

            // The column's hidden-rows record is replaced only after the try block completes,
            // since an exception skips these lines.
            hiddenRowsCollection.RemoveAll(pair => pair.Key == filterCellColumnIndex);
            hiddenRowsCollection.Add(new KeyValuePair<int, List<FilterElement>>(filterCellColumnIndex, checkeditemsCollection));


            // No hidden rows means every value was kept, so the column's filter is cleared
            // entirely through OnClearFilters; otherwise the cells are repainted.
            if (hiddenRows.Count().Equals(0))
                OnClearFilters();
            else
                Spreadsheet.ActiveGrid.InvalidateCells(true);
        }
        /// <summary>
        /// Apply filtering.
        /// </summary>
        private void ApplyFilters()
        {
            // Runs InvokeCheckboxFilter on a new BackgroundWorker while the spreadsheet's busy
            // indicator is shown. The completion handler turns the indicator off whether or not
            // filtering threw, and repaints the cells after an error.
            BackgroundWorker bgwork = new BackgroundWorker();
            bgwork.DoWork += (object sender, DoWorkEventArgs args) =>
            {
                this.InvokeCheckboxFilter();
            };
            bgwork.RunWorkerCompleted += (object o, RunWorkerCompletedEventArgs args) =>
            {
                if (args.Error != null)
                    Spreadsheet.ActiveGrid.InvalidateCells(true);
                Spreadsheet.BusyIndicator.IsBusy = false;
            };
            Spreadsheet.BusyIndicator.IsBusy = true;
            if (!bgwork.IsBusy)
            {
                bgwork.WorkerReportsProgress = true;
                bgwork.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Handles the ClearFilterButtonClick event.
        /// </summary>
        /// <param name="sender">ClearFilterButton.</param>
        /// <param name="e">The EventArgs instances containing the event data.</param>
        protected override void OnClearFilterButtonClicked(object sender, EventArgs e)
        {
            // Clears this column's filter, returns focus to the grid, then lets the base handler
            // run.
            this.OnClearFilters();
            this.Spreadsheet.ActiveGrid.Focus();
            base.OnClearFilterButtonClicked(sender, e);
        }
        /// <summary>
        /// Clear all the filter in the worksheet.
        /// </summary>
        /// <param name="filterRange">filterRange</param>
        private void ClearAllFilters(IRange filterRange)
        {
            // Shows every row from filterRange.Row to filterRange.LastRow, header included, and
            // removes the dynamic filter of every autofilter in the sheet. The outline refresh is
            // skipped when the sheet's OutlineWrappers list is empty.
            List<IOutlineWrapper> outlineWrappers = (this.Spreadsheet.ActiveSheet as WorksheetImpl).OutlineWrappers;
            this.Spreadsheet.ActiveGrid.RowHeights.SetHidden(filterRange.Row, filterRange.LastRow, false);
            if (outlineWrappers.Count != 0)
            {
                this.Spreadsheet.RefreshOutlines(true, false);
            }
            for (int i = 0; i < this.Spreadsheet.ActiveSheet.AutoFilters.Count; i++)
            {
                this.Spreadsheet.ActiveSheet.AutoFilters[i].RemoveDynamicFilter();
            }
        }
        /// <summary>
        /// Handles the SortAscendingButtonClick event.
        /// </summary>
        /// <param name="sender">Sort button.</param>
        /// <param name="e">The EventArgs instances containing the event data.</param>
        protected override void OnSortAscendingButtonClicked(object sender, EventArgs e)
        {
            // Sorts the filter range by this column in ascending order before the base handler
            // runs.
            this.ApplySorting(Syncfusion.XlsIO.OrderBy.Ascending);
            base.OnSortDescendingButtonClicked(sender, e);
        }
        /// <summary>
        /// Handles the SortDescendingButtonClick event.
        /// </summary>
        /// <param name="sender">Sort button.</param>
        /// <param name="e">The EventArgs instances containing the event data.</param>
        protected override void OnSortDescendingButtonClicked(object sender, EventArgs e)
        {
            this.ApplySorting(Syncfusion.XlsIO.OrderBy.Descending);
            base.OnSortDescendingButtonClicked(sender, e);
        }
        /// <summary>
        /// Apply the sorting
        /// </summary>
        /// <param name="SortingOrder"></param>
        private void ApplySorting(Syncfusion.XlsIO.OrderBy SortingOrder)
        {
            // Sorts the whole filter range by the current column inside one "Sorting" transaction,
            // committed last, so the undo entry and the sort form a single step.
            Spreadsheet.HistoryManager.BeginTransaction("Sorting");
            SpreadsheetCurrentCell currentCell = this.Spreadsheet.ActiveGrid.CurrentCell;
            IDataSort sorter = this.Spreadsheet.Workbook.CreateDataSorter();
            sorter.SortRange = Spreadsheet.ActiveSheet.AutoFilters.FilterRange;
            // The sort key is the current column index minus 1; UpdateSortButtons compares
            // SortedField.Key with the same expression, so both must change together.
            ISortField sortField = sorter.SortFields.Add(currentCell.ColumnIndex - 1, SortOn.Values, SortingOrder);
            #region history checkbox

            // The undo command is created before Sort runs, while the range is still in its
            // unsorted order.
            if (this.Spreadsheet.HistoryManager.Enabled)
                this.Spreadsheet.HistoryManager.Push(new HistorySortCommand(this.Spreadsheet, this.Spreadsheet.ActiveSheet, false));
            #endregion
            sorter.Sort();
            // Remembering the field lets UpdateSortButtons show this column's sort direction the
            // next time the popup opens.
            this.Spreadsheet.ActiveGrid.SortedField = sortField;
            this.Spreadsheet.ActiveGrid.InvalidateCells(true);
            this.Spreadsheet.ActiveGrid.Focus();
            Spreadsheet.HistoryManager.CommitTransaction();
        }
        /// <summary>
        /// Invoke when call clear all.
        /// </summary>
        internal void OnClearFilters()
        {
            #region history checkbox
            // Clears the current column's checkbox filter and drops the column's entries from both
            // grid collections. When the column has no usable record, every filter in the sheet is
            // cleared instead. In every case the column's XlsIO text criteria are emptied at the
            // end.
            List<KeyValuePair<int, List<FilterElement>>> checkboxFilterItems = this.Spreadsheet.ActiveGrid.CheckboxFilterItemsCollection;
            // With no checkbox filter recorded yet (a search that kept every value of a column
            // never filtered), the default pair's key 0 matches no column, so every filter is
            // cleared below.
            KeyValuePair<int, List<FilterElement>> item = checkboxFilterItems.LastOrDefault();
            int lastFilterColumnIndex = item.Key;
            #endregion
            List<string> clearedFilterItems = new List<string>();
            IRange filterRange = Spreadsheet.ActiveSheet.AutoFilters.FilterRange;
            SpreadsheetCurrentCell FilterCell = Spreadsheet.ActiveGrid.CurrentCell;
            IAutoFilter autoFilter = Spreadsheet.ActiveSheet.AutoFilters[FilterCell.ColumnIndex - filterRange.Column];
            List<KeyValuePair<int, List<FilterElement>>> hiddenRowsCollection = Spreadsheet.ActiveGrid.HiddenRowsCollection;
            int columnIndex = FilterCell.ColumnIndex;
            // The current column is treated as the most recently filtered one when its index
            // matches the last key in CheckboxFilterItemsCollection.
            if (columnIndex.Equals(lastFilterColumnIndex))
            {
                #region history filter
                KeyValuePair<int, List<FilterElement>> temp_hidedItems = hiddenRowsCollection.Find(pair => pair.Key == lastFilterColumnIndex);
                KeyValuePair<int, List<FilterElement>> existingItems = checkboxFilterItems.Find(pair => pair.Key == lastFilterColumnIndex);
                // Needs a hidden-rows record for the column and at least one checkbox record. Each
                // recorded row is unhidden, and its text is collected when the column's checkbox
                // record holds that element.
                if (temp_hidedItems.Key == lastFilterColumnIndex && checkboxFilterItems.Count >= 1)
                {
                    foreach (FilterElement hidedValue in temp_hidedItems.Value)
                    {
                        this.Spreadsheet.ActiveGrid.RowHeights.SetHidden(hidedValue.RowIndex, hidedValue.RowIndex, false);
                        if (existingItems.Value.Contains(hidedValue))
                            clearedFilterItems.Add(hidedValue.DisplayText);
                    }

                    // The "ClearFilter" command receives the hidden rows and true as its last
                    // argument; it is pushed before the two records are removed, so it sees them
                    // intact.
                    this.Spreadsheet.HistoryManager.BeginTransaction("ClearFilter");

                    if (this.Spreadsheet.HistoryManager.Enabled)
                        this.Spreadsheet.HistoryManager.Push(new HistoryFilterCommand(this.Spreadsheet, this.Spreadsheet.ActiveSheet, FilterCell.ColumnIndex, checkboxFilterItems, temp_hidedItems.Value, true));

                    this.Spreadsheet.HistoryManager.CommitTransaction();

                    //remove the existing items from filteritemscollection
                    checkboxFilterItems.RemoveAll(pair => pair.Key == FilterCell.ColumnIndex);

                    //remove the existing items from hiderowcollection
                    hiddenRowsCollection.RemoveAll(pair => pair.Key == lastFilterColumnIndex);
                #endregion
                }
                else
                {
                    //clear filter for all
                    ClearAllFilters(filterRange);
                    // After a full clear both collections are empty, so the next
                    // GenerateItemSource takes its empty-collection path and looks through the
                    // sheet's autofilters for a combination filter.
                    checkboxFilterItems.Clear();
                    hiddenRowsCollection.Clear();
                }
            }
            else
            {

                #region history filter
                //check in hided collection for column Index,not empty.checking while changing filters.
                KeyValuePair<int, List<FilterElement>> hiddenItems = hiddenRowsCollection.Find(pair => pair.Key == FilterCell.ColumnIndex);
                // The column is not the last filtered one but has its own hidden-rows record. Its
                // rows are not unhidden here; they are moved into the last hidden-rows record, so
                // they stay on record as hidden.
                if (hiddenItems.Key == FilterCell.ColumnIndex)
                {
                    List<FilterElement> recoveredItems = hiddenItems.Value.ToList();
                    KeyValuePair<int, List<FilterElement>> existingItems = checkboxFilterItems.Find(pair => pair.Key == FilterCell.ColumnIndex);
                    foreach (FilterElement row in recoveredItems)
                    {
                        if (existingItems.Value.Contains(row))
                            clearedFilterItems.Add(row.DisplayText);


                        // item is reused for the last hidden-rows pair; the pair is a value type,
                        // but its Value is a list reference, so Add changes the stored record.
                        item = hiddenRowsCollection.Last();
                        item.Value.Add(row);
                    }
                    hiddenRowsCollection.RemoveAll(pair => pair.Key == FilterCell.ColumnIndex);
                    //remove the existing items from filteritemscollection
                    checkboxFilterItems.RemoveAll(pair => pair.Key == FilterCell.ColumnIndex);
                }
                else
                {
                    //clear for all
                    ClearAllFilters(filterRange);
                    checkboxFilterItems.Clear();
                    hiddenRowsCollection.Clear();
                }
                #endregion
            }

            // The collected texts are added, then every text in the resulting combination filter
            // is removed along with any dynamic filter, so the column ends with no text criteria.
            autoFilter.AddTextFilter(clearedFilterItems);
            CombinationFilter comb = autoFilter.FilteredItems as CombinationFilter;
            autoFilter.RemoveText(comb.TextFiltersCollection);
            autoFilter.RemoveDynamicFilter();

            Spreadsheet.ActiveGrid.InvalidateCells(true);
        }
        #endregion
        /// <summary>
        /// Generates the item source.
        /// </summary>
        private void GenerateItemSource()
        {
            // Fills DistinctCollection with one FilterElement per data row of the current column,
            // skipping the header row. For the most recently filtered column, every row, hidden or
            // not, is listed, with IsSelected taken from the column's text criteria. For any other
            // column only visible rows are listed, all selected.
            DistinctCollection.Clear();
            IRange filterRange = Spreadsheet.ActiveSheet.AutoFilters.FilterRange;
            IAutoFilter filterColumn = null;
            Syncfusion.XlsIO.Implementation.CombinationFilter comb = null;
            int lastFilterCellColumnIndex = 0;
            int hiddenRowValue;
            SpreadsheetCurrentCell FilterCell = Spreadsheet.ActiveGrid.CurrentCell;
            List<KeyValuePair<int, List<FilterElement>>> checkboxFilterItemsCollection = Spreadsheet.ActiveGrid.CheckboxFilterItemsCollection;
            //Checks whether any column filter is applied or not and returns the last applied filter column index.
            if (checkboxFilterItemsCollection.Count == 0)
            {
                // With no checkbox record yet, the autofilters are scanned from last to first, and
                // the first combination filter found supplies comb and a placeholder record.
                for (int i = Spreadsheet.ActiveSheet.AutoFilters.Count; i > 0; i--)
                {
                    filterColumn = Spreadsheet.ActiveSheet.AutoFilters[i - 1];
                    if (filterColumn.FilterType.Equals(ExcelFilterType.CombinationFilter))
                    {
                        comb = filterColumn.FilteredItems as Syncfusion.XlsIO.Implementation.CombinationFilter;
                        KeyValuePair<int, List<FilterElement>> temp = checkboxFilterItemsCollection.Find(pair => pair.Key == i);
                        if (temp.Key == i)
                        {
                            break;
                        }
                        else
                        {
                            // The placeholder's key is i, the 1-based position of that filter in
                            // AutoFilters, and its Value is null.
                            checkboxFilterItemsCollection.Add(new KeyValuePair<int, List<FilterElement>>(i, null));
                            break;
                        }
                    }
                }
            }
            else
            {
                // With records present, comb holds the current column's criteria when they form a
                // CombinationFilter and is null otherwise, because of the as cast.
                comb = Spreadsheet.ActiveSheet.AutoFilters[FilterCell.ColumnIndex - filterRange.Column].FilteredItems as Syncfusion.XlsIO.Implementation.CombinationFilter;
            }

            if (checkboxFilterItemsCollection.Count != 0)
            {
                // The last record's key marks the most recently filtered column; it stays 0 when
                // there are no records.
                lastFilterCellColumnIndex = checkboxFilterItemsCollection.Last().Key;
            }


            // Data rows start one below the header row at filterRange.Row.
            for (int row = filterRange.Row + 1; row <= filterRange.LastRow; row++)
            {
                IRange currentCell = Spreadsheet.ActiveSheet[row, FilterCell.ColumnIndex];
                // Formula cells use their numeric result as the actual value and other cells their
                // stored Value; the list shows the display text.
                string actvalue = currentCell.HasFormula ? currentCell.FormulaNumberValue.ToString() : currentCell.Value;
                string displayText = currentCell.DisplayText;
                // Empty display text becomes the blanks caption and other text is trimmed, so " A"
                // and "A" give the same item text.
                string item = string.IsNullOrEmpty(displayText) ? blankString : displayText.Trim();
                // Example: if column 3 was filtered last with criteria {A}, reopening it lists the
                // A rows and the hidden B and C rows, with only A selected; opening column 5
                // instead lists only its visible rows, all selected.
                if (comb != null && lastFilterCellColumnIndex.Equals(FilterCell.ColumnIndex))
                {
                    FilterElement filterElement = new FilterElement()
                    {
                        DisplayText = item,
                        ActualValue = actvalue,
                        RowIndex = row,
                        IsSelected = comb.TextFiltersCollection.Contains(item)
                    };
                    // Invoke runs the Add on the control's thread; when this method already runs
                    // there, the Add happens at once.
                    this.Invoke(new Action(() =>
                    {
                        DistinctCollection.Add(filterElement);
                    }));
                }
                else
                {
                    // The out value from GetHidden is not used; only the hidden flag decides.
                    if (!Spreadsheet.ActiveGrid.RowHeights.GetHidden(row, out hiddenRowValue))
                    {
                        DistinctCollection.Add(new FilterElement()
                        {
                            DisplayText = item,
                            ActualValue = actvalue,
                            RowIndex = row,
                            IsSelected = true
                        });
                    }
                }
            }

            // Rows past the filter range, up to the sheet's used range, are read too, so data just
            // below the table is listed.
            for (int nextValue = filterRange.LastRow + 1; nextValue <= Spreadsheet.ActiveSheet.UsedRange.LastRow; nextValue++)
            {
                IRange currentCell = Spreadsheet.ActiveSheet[nextValue, FilterCell.ColumnIndex];
                string actCurrValue = (currentCell.HasFormula) ? currentCell.FormulaNumberValue.ToString() : currentCell.Value;
                string displayText = currentCell.DisplayText;
                string item = string.IsNullOrEmpty(displayText) ? blankString : displayText.Trim();

                // A row whose cell here is empty is kept only if another column of the filter
                // range has text in that row, and the first row that is empty across all those
                // columns ends the scan. Example: for a range ending at row 10, if row 11 is blank
                // in every filter column, row 12 is never read.
                if (string.IsNullOrEmpty(displayText))
                {
                    bool hasValue = false;
                    for (int i = filterRange.Column; i <= filterRange.LastColumn; i++)
                    {
                        if (i != FilterCell.ColumnIndex && !string.IsNullOrEmpty(Spreadsheet.ActiveSheet[nextValue, i].DisplayText))
                        {
                            if (comb != null && lastFilterCellColumnIndex.Equals(FilterCell.ColumnIndex))
                            {
                                FilterElement filterElement = new FilterElement()
                                {
                                    DisplayText = item,
                                    ActualValue = actCurrValue,
                                    RowIndex = nextValue,
                                    IsSelected = comb.TextFiltersCollection.Contains(item)
                                };
                                this.Invoke(new Action(() =>
                                {
                                    DistinctCollection.Add(filterElement);
                                }));
                            }
                            else
                            {
                                if (!Spreadsheet.ActiveGrid.RowHeights.GetHidden(nextValue, out hiddenRowValue))
                                {
                                    DistinctCollection.Add(new FilterElement()
                                    {
                                        DisplayText = item,
                                        ActualValue = actCurrValue,
                                        RowIndex = nextValue,
                                        IsSelected = true
                                    });
                                }
                            }

                            hasValue = true;
                            break;
                        }
                    }

                    // continue skips the add below, since this row was already handled inside the
                    // loop.
                    if (hasValue)
                        continue;
                    else
                        break;
                }
                if (comb != null && lastFilterCellColumnIndex.Equals(FilterCell.ColumnIndex))
                {
                    FilterElement filterElement = new FilterElement()
                    {
                        DisplayText = item,
                        ActualValue = actCurrValue,
                        RowIndex = nextValue,
                        IsSelected = comb.TextFiltersCollection.Contains(item)
                    };
                    this.Invoke(new Action(() =>
                   {
                       DistinctCollection.Add(filterElement);
                   }));
                }
                else
                {
                    if (!Spreadsheet.ActiveGrid.RowHeights.GetHidden(nextValue, out hiddenRowValue))
                    {
                        DistinctCollection.Add(new FilterElement()
                        {
                            DisplayText = item,
                            ActualValue = currentCell.Value,
                            RowIndex = nextValue,
                            IsSelected = true
                        });
                    }
                }
            }
            // A combination filter on the column enables the clear button. When this runs from the
            // UI thread, BeginInvoke posts the change to the message queue, so it runs after
            // InitializeFilterPopup resets EnableClearFilter and the button ends enabled.
            if (comb != null)
            {
                if (comb.FilterType.Equals(ExcelFilterType.CombinationFilter))
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        ClearFilterButton.Enabled = this.EnableClearFilter = true;
                        ClearFilterButton.Style.ForeColor = this.ForeColor;
                    }));
                }
            }
        }
        /// <summary>
        /// Handles the OKButtonClick event.
        /// </summary>
        /// <param name="sender">OkButton.</param>
        /// <param name="e">The EventArgs instances containing the event data.</param>
        protected override void OnOKButtonClicked(object sender, EventArgs e)
        {
            // OK applies the filter only when the populate worker is not busy; the base handler
            // runs either way.
            if (!bgWorkertoPopulate.IsBusy)
            {
                ApplyFilters();
            }
            base.OnOKButtonClicked(sender, e);
        }
        /// <summary>
        /// Resets the items source.
        /// </summary>
        protected override void ResetDataSource()
        {
            // Restores the check state captured when the popup opened, then rebinds; a null
            // snapshot, as after Dispose, skips the restore.
            if (previousDataSource != null)
            {

                // The snapshot holds only selected items, so this count is its length, and isValue
                // is false only for an empty snapshot.
                int selectedItems = previousDataSource.Where(x => x.IsSelected).Count();
                bool isValue = true;
                if (selectedItems == 0)
                {
                    isValue = false;
                }
                // CheckListBox_ListViewItemChecking does nothing while InLoading is true.
                InLoading = true;
                foreach (var item in DistinctCollection)
                {
                    // Items missing from the snapshot get !isValue: with an empty snapshot they
                    // become selected, otherwise unselected. Example: with snapshot {A}, A matches
                    // and stays selected, while B is absent and becomes unselected.
                    var oldItem = previousDataSource.FirstOrDefault(i => item.ActualValue == i.ActualValue);
                    item.IsSelected = oldItem != null ? oldItem.IsSelected : !isValue;
                }
                // The second pass matches by DisplayText and overwrites the first pass, so the
                // display text decides for every item.
                foreach (var item in DistinctCollection)
                {
                    var oldItem = previousDataSource.FirstOrDefault(i => item.DisplayText == i.DisplayText);
                    item.IsSelected = oldItem != null ? oldItem.IsSelected : !isValue;
                }
                InLoading = false;
            }
            DataSource = DistinctCollection;
        }

        /// <summary>
        /// Initialize the filter popup.
        /// </summary>
        internal override void InitializeFilterPopup()
        {
            // Prepares the popup before each Show by setting the clear button state and the sort
            // button state, then rebuilding the item list synchronously.
            base.InitializeFilterPopup();
            if ((Spreadsheet != null) && (ClearFilterButton != null))
            {
                ClearFilterButton.Enabled = this.EnableClearFilter;
            }
            UpdateSortButtons();
            // A window handle must exist before the populate steps, since they call Invoke and
            // BeginInvoke on this control.
            if (!IsHandleCreated)
                CreateHandle();
            // The values are read on the window's thread: the sheet is not read from two threads
            // at once (the grid paints from it meanwhile).
            if (!bgWorkertoPopulate.IsBusy)
            {
                // The handlers do not read their event arguments, so empty ones are passed.
                bgWorker_DoWork(bgWorkertoPopulate, new DoWorkEventArgs(null));
                bgWorker_RunWorkerCompleted(bgWorkertoPopulate, new RunWorkerCompletedEventArgs(null, null, false));
            }
            // EnableClearFilter is reset after each open; GenerateItemSource's posted action
            // re-enables the clear button when a combination filter applies.
            this.EnableClearFilter = false;
        }

        /// <summary>
        /// Enables both sort buttons, and sets the ascending or descending state only when the
        /// grid's last sort was on this column; any other case clears both states.
        /// </summary>
        private void UpdateSortButtons()
        {
            if (SortAscendingButton == null || SortDescendingButton == null)
                return;
            SortDescendingButton.Enabled = SortAscendingButton.Enabled = true;
            if (Spreadsheet.ActiveGrid != null && Spreadsheet.ActiveGrid.SortedField != null)
            {
                // Example: a current cell in column 4 matches a SortedField key of 3, the key
                // ApplySorting stores for column 4.
                if (Spreadsheet.ActiveGrid.SortedField.Key.Equals(Spreadsheet.ActiveGrid.CurrentCell.ColumnIndex - 1))
                {
                    OrderBy order = Spreadsheet.ActiveGrid.SortedField.Order;
                    if (order == OrderBy.Ascending)
                    {
                        SortAscending = true;
                        SortDescending = false;
                    }
                    else if (order == OrderBy.Descending)
                    {
                        SortDescending = true;
                        SortAscending = false;
                    }
                    else
                    {
                        SortAscending = SortDescending = false;
                    }
                }
                else
                {
                    SortAscending = SortDescending = false;
                }
            }
            else
            {
                SortAscending = SortDescending = false;
            }
        }
        /// <summary>
        /// Handles the TextChanged event of the SearchTextBox control.
        /// </summary>
        /// <param name="sender">SearchTextBox.</param>
        /// <param name="e">The EventArgs instances containing the event data.</param>
        protected override void OnSearchTextBoxTextChanged(object sender, EventArgs e)
        {
            // A non-empty search shows only the items whose text contains the search text,
            // ignoring case, and checks all of them; clearing the search restores the opening
            // selection through ResetDataSource.
            if (!string.IsNullOrEmpty(SearchTextBox.Text))
            {
                SearchClearButton.Visible = true;
                if (searchedItems != null)
                {
                    searchedItems.Clear();
                }
                // ToLower on both sides gives a case-insensitive match: "ap" finds "Apple" and
                // "GRAPE".
                searchedItems = DistinctCollection.Where(
                     item => item.DisplayText.ToLower().Contains(SearchTextBox.Text.ToLower())).ToList();
                // Elements that FilterControlEqualityComparer treats as equal are shown once,
                // although DistinctCollection has one element per row.
                searchedItems = searchedItems.Distinct(new FilterControlEqualityComparer<FilterElement>()).ToList();
                if (searchedItems.Count > 0)
                {
                    // InLoading keeps the checking handler from writing back into
                    // DistinctCollection while the list is rebound and checked.
                    InLoading = true;
                    CheckListBox.DataSource = searchedItems;
                    CheckListBox.CheckedItems.Clear();
                    CheckListBox.CheckedItems = new ObservableCollection<object>(searchedItems);
                    InLoading = false;
                }
                else
                {
                    CheckListBox.CheckedItems.Clear();
                    CheckListBox.DataSource = null;
                    CheckListBox.Invalidate();
                }
                // The no-match label is shown only when the search found nothing.
                NoMatchLabel.Visible = (searchedItems != null && searchedItems.Count <= 0);
                NoMatchLabel.BringToFront();
            }
            else
            {
                if (searchedItems != null)
                {
                    searchedItems.Clear();
                }
                ResetDataSource();
                if (SearchClearButton.Visible)
                {
                    SearchIconLabel.Visible = true;
                    SearchClearButton.Visible = false;
                }
                NoMatchLabel.Visible = false;
            }
            SearchClearButton.BringToFront();

            if ((searchedItems != null) && (searchedItems.Count > 0))
            {
                // While matches exist, DistinctCollection is brought in line, with matches
                // selected and everything else unselected, so InvokeCheckboxFilter treats
                // non-matches as unticked. The queries run only for their side effect, which
                // ToList forces.
                this.InLoading = true;
                (from x in DistinctCollection where searchedItems.Contains(x) select (x.IsSelected = true)).ToList();
                (from x in DistinctCollection where !searchedItems.Contains(x) select (x.IsSelected = false)).ToList();
                InLoading = false;
                OkButton.Enabled = true;
            }
            else
            {
                // With no matches, OK is disabled only when nothing is left checked.
                if (CheckListBox.CheckedItems.Count == 0)
                    OkButton.Enabled = false;
            }
        }
        /// <summary>
        /// Handles the ItemChecking event of the CheckListBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemCheckingEventArgs"/> instance containing the event data.</param>
        protected override void CheckListBox_ListViewItemChecking(object sender, ItemCheckingEventArgs e)
        {
            // Changes made while InLoading is true are ignored, so only user clicks reach
            // DistinctCollection.
            if (!InLoading)
            {
                // Index 0 is the select-all row, which sets every element; any other row updates
                // only the first element with the same display text.
                if (e.ItemIndex != 0)
                {
                    FilterElement element = DistinctCollection.FirstOrDefault(x => x.DisplayText == (e.ItemData as FilterElement).DisplayText);
                    element.IsSelected = (e.NewState == CheckState.Checked) ? true : false;
                }
                else
                {
                    InLoading = true;
                    DistinctCollection.ForEach(x => { x.IsSelected = (e.NewState == CheckState.Checked) ? true : false; });
                    InLoading = false;
                }
                InLoading = true;
                MaintainSelectAllCheckBox();
                InLoading = false;
            }
        }
        /// <summary>
        /// Sets the data source.
        /// </summary>
        /// <param name="source">source.</param>
        protected override void SetDataSource(object source)
        {
            // Any source other than a FilterElement list is replaced by DistinctCollection and
            // handed to the base class.
            if (!(source is List<FilterElement>))
            {
                base.SetDataSource(DistinctCollection);
                return;
            }
            InLoading = true;
            // Binding is posted with BeginInvoke to run later on the control's thread. The list
            // box gets the comparer-distinct items, shows DisplayText, uses ActualValue as the
            // value and checks the selected items.
            this.BeginInvoke(new Action(() =>
                {
                    List<FilterElement> result = DistinctCollection.Distinct(new FilterControlEqualityComparer<FilterElement>()).ToList();
                    CheckListBox.DataSource = result;
                    CheckListBox.AllowSelectAll = true;
                    CheckListBox.DisplayMember = "DisplayText";
                    CheckListBox.ValueMember = "ActualValue";
                    CheckListBox.CheckedItems = new ObservableCollection<object>(result.Where(x => x.IsSelected).ToList());
                }));
            CheckListBox.Refresh();
            InLoading = false;

        }
        protected override void Dispose(bool disposing)
        {
            // Detaches the populate handlers and drops the worker and the snapshot;
            // ResetDataSource skips its restore when the snapshot is null.
            if (disposing)
            {
                if (bgWorkertoPopulate != null)
                {
                    bgWorkertoPopulate.RunWorkerCompleted -= bgWorker_RunWorkerCompleted;
                    bgWorkertoPopulate.DoWork -= bgWorker_DoWork;
                    bgWorkertoPopulate = null;
                }
                previousDataSource = null;
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Shows the FilterPopupControl at the specified location.
        /// </summary>
        /// <param name="control">Reference of the associated control.</param>
        /// <param name="location">Location of the FilterPopupControl.</param>
        internal override void Show(Control control, Point location)
        {
            // The item list, check state and buttons are rebuilt for the current column on every
            // Show, before the popup appears.
            InitializeFilterPopup();
            base.Show(control, location);
        }


    }
}
