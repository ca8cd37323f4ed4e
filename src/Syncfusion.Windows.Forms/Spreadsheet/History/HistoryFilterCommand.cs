using Syncfusion.XlsIO;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using System.Linq;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    /// <summary>
    /// Class that performs the filter functionalities
    /// </summary>
    internal class HistoryFilterCommand : HistoryCommand
    {
        /// <summary>
        /// Flag variable to check  whether the filter is cleared
        /// </summary>
        private bool isClearFilter;

        /// <summary>
        /// Initializes a new instance of <see cref="HistoryFilterCommand"/> class.
        /// </summary>
        /// <param name="weltaTro">Spreadsheet instance</param>
        /// <param name="activeSheet">Active worksheet instance</param>
        /// <param name="filterCellColumnIndex">Column Index in which the filter is applied</param>
        /// <param name="checkboxFilterItems">Checked items</param>
        /// <param name="unCheckedItems">Unchecked items</param>
        /// <param name="isClear">True indicates that the existing filters are cleared</param>
        public HistoryFilterCommand(Spreadsheet weltaTro, IWorksheet activeSheet, int filterCellColumnIndex,
                                    List<KeyValuePair<int, List<FilterElement>>> checkboxFilterItems,
                                    List<FilterElement> unCheckedItems, bool isClear = false)
        {
            isClearFilter = isClear;
            this.WeltaTro = weltaTro;
            this.ActiveSheet = activeSheet;
            this.FilterCellColumnIndex = filterCellColumnIndex;
            this.UnCheckedItemsCollection = unCheckedItems;
            // The list is copied so that later edits to the caller's list do not change the saved
            // state. The FilterElement objects inside it are still shared.
            this.CheckboxFilterItems = checkboxFilterItems.ToList();
        }

        #region Properties
        /// <summary>
        /// Gets or sets the instance of active worksheet
        /// </summary>
        private IWorksheet ActiveSheet { get; set; }
        /// <summary>
        /// Gets the column index in which the filter is invoked
        /// </summary>
        private int FilterCellColumnIndex { get; set; }
        /// <summary>
        /// Gets or sets the checked cell items in the filter list.
        /// </summary>
        private List<KeyValuePair<int, List<FilterElement>>> CheckboxFilterItems { get; set; }
        /// <summary>
        /// Gets or sets the list of unchecked cell items in the filter list.
        /// </summary>
        private List<FilterElement> UnCheckedItemsCollection { get; set; }
        #endregion

        #region Private Methods
        /// <summary>
        /// Used to execute the undo and redo operation for Filter option.
        /// </summary>
        /// <param name="mode">The mode of command operation</param>
        public override void Execute(CommandMode mode)
        {
            // The opposite step is given the same data and the same isClear flag; only the mode
            // decides whether the filter is applied or removed.
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryFilterCommand(this.WeltaTro, this.ActiveSheet, this.FilterCellColumnIndex,
                                                this.CheckboxFilterItems.ToList(), this.UnCheckedItemsCollection, isClearFilter));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryFilterCommand(this.WeltaTro, this.ActiveSheet, this.FilterCellColumnIndex,
                                                this.CheckboxFilterItems.ToList(), this.UnCheckedItemsCollection, isClearFilter));
                    break;
            }
            SpreadsheetGrid activeGrid = this.WeltaTro.GridCollection[this.ActiveSheet.Name];
            // A cleared filter reverses the meaning of the modes: redoing a clear removes the
            // filter, and undoing it puts the filter back.
            if ((isClearFilter && mode == CommandMode.Redo) || (!isClearFilter && mode == CommandMode.Undo))
            {
                OnFilterUndoOperation(activeGrid);
                HideRows(activeGrid, false);
            }
            else if ((isClearFilter && mode == CommandMode.Undo) || (!isClearFilter && mode == CommandMode.Redo))
            {
                OnFilterRedoOperation(activeGrid);
                HideRows(activeGrid, true);
            }
            // If the sheet has no filter range at this point, this line fails, so a filter range
            // must be present when Execute runs.
            activeGrid.InvalidateCell(GridExcelHelper.ConvertExcelRangeToGridRange(ActiveSheet.AutoFilters.FilterRange), true);
            base.Execute(mode);
        }

        private void HideRows(SpreadsheetGrid ActiveGrid, bool isHidden)
        {
            // Only the rows that were unchecked are shown or hidden; rows that were checked are
            // left as they are.
            foreach (FilterElement filterItem in this.UnCheckedItemsCollection)
            {
                ActiveGrid.RowHeights.SetHidden(filterItem.RowIndex, filterItem.RowIndex, isHidden);
            }
        }

        /// <summary>
        /// Perform the undo operation.
        /// </summary>
        internal void OnFilterUndoOperation(SpreadsheetGrid ActiveGrid)
        {
            ActiveGrid.CheckboxFilterItemsCollection.RemoveAll(x => x.Key == this.FilterCellColumnIndex);
            // The AutoFilters index is relative to the start of the filter range. For example,
            // sheet column 5 in a range that starts at column 3 gives index 2.
            this.ActiveSheet.AutoFilters[FilterCellColumnIndex - this.ActiveSheet.AutoFilters.FilterRange.Column].RemoveDynamicFilter();
        }

        /// <summary>
        /// Perform the redo operation.
        /// </summary>
        private void OnFilterRedoOperation(SpreadsheetGrid ActiveGrid)
        {
            List<string> currentFilterItems = new List<string>();
            ActiveGrid.CheckboxFilterItemsCollection.RemoveAll(x => x.Key == this.FilterCellColumnIndex);
            // The whole grid collection is replaced by the saved copy, so the entries for the
            // other columns are restored as well.
            ActiveGrid.CheckboxFilterItemsCollection = CheckboxFilterItems.ToList();
            // Last() assumes that the saved list is not empty and that its final entry is the
            // column this step restores; an empty list throws.
            KeyValuePair<int, List<FilterElement>> itemLists = ActiveGrid.CheckboxFilterItemsCollection.Last();
            foreach (FilterElement items in itemLists.Value)
            {
                if (items.IsSelected)
                    currentFilterItems.Add(items.DisplayText);
            }
            this.ActiveSheet.AutoFilters[this.FilterCellColumnIndex - this.ActiveSheet.AutoFilters.FilterRange.Column].AddTextFilter(currentFilterItems);

        }

        #endregion
    }
}
