/*
 * Makes creating, removing or restyling a table (an XlsIO list object) undoable. The constructor
 * records the table style through UpdateTableStyles, along with the active grid's selected ranges
 * and current cell. Execute first pushes a counterpart with RemoveTable flipped onto the opposite
 * stack. It then removes or creates the table at the range's address, or reapplies the recorded
 * style to the table already there. It finishes by restoring the recorded selection frame on the
 * grid of the range's sheet.
 */
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.DragAndDrop;
using Syncfusion.UI.Xaml.CellGrid.Input;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Defines the <see cref="HistoryFormatTableCommand" />
    /// </summary>
    public class HistoryFormatTableCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryFormatTableCommand"/> class.
        /// </summary>
        /// <param name="weltaTro">the spreadsheet</param>
        /// <param name="range">the Range</param>
        /// <param name="isNewTable">is new table</param>
        /// <param name="builtInStyles">the build in styles</param>
        /// <param name="removeTable">remove the table</param>
        public HistoryFormatTableCommand(WeltaTro weltaTro , IRange range , bool isNewTable , TableBuiltInStyles builtInStyles , bool removeTable = true)
        {
            this.Range = range;
            this.WeltaTro = weltaTro;
            // UpdateTableStyles reads this.Range for an existing table, so Range must be assigned
            // before it is called.
            this.UpdateTableStyles(isNewTable, builtInStyles);
            this.GridRanges = weltaTro.ActiveGrid.SelectedRanges.Clone();
            this.RowIndex = weltaTro.ActiveGrid.CurrentCell.RowIndex;
            this.ColumnIndex = weltaTro.ActiveGrid.CurrentCell.ColumnIndex;
            // RemoveTable defaults to true, and each counterpart built in Execute gets its
            // negation, so successive undo and redo of a new table alternate between removing and
            // recreating it.
            this.RemoveTable = removeTable;
        }

        /// <summary>
        /// Gets or sets the RemoveTable
        /// </summary>
        private bool RemoveTable { get; set; }

        /// <summary>
        /// Gets or sets the IsNewTable
        /// </summary>
        private bool IsNewTable { get; set; }

        /// <summary>
        /// Gets or sets the RowIndex
        /// </summary>
        private int RowIndex { get; set; }

        /// <summary>
        /// Gets or sets the ColumnIndex
        /// </summary>
        private int ColumnIndex { get; set; }

        /// <summary>
        /// Gets or sets the GridRanges
        /// </summary>
        private List<GridRangeInfo> GridRanges { get; set; }

        /// <summary>
        /// Gets or sets the BuiltInStyles
        /// </summary>
        private TableBuiltInStyles BuiltInStyles { get; set; }

        /// <summary>
        /// Update the table styles
        /// </summary>
        /// <param name="isNewTable">the IsNewTable</param>
        /// <param name="builtInStyles">the BuiltInStyles</param>
        private void UpdateTableStyles(bool isNewTable, TableBuiltInStyles builtInStyles)
        {
            // For a new table the passed style is kept. Otherwise the argument is ignored and the
            // style is read from the table whose R1C1 location equals the range's. If several
            // tables match, the last one wins; if none match, BuiltInStyles keeps its default.
            // IsNewTable is only ever set to true here.
            if (isNewTable)
            {
                IsNewTable = true;
                this.BuiltInStyles = builtInStyles;
            }
            else
            {
                foreach (var listobj in this.Range.Worksheet.ListObjects.Where(listObj => listObj.Location.AddressR1C1 == this.Range.AddressR1C1))
                {
                    this.BuiltInStyles = listobj.BuiltInTableStyle;
                }
            }
        }

        /// <inheritdoc/>
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    // The counterpart is built before anything changes, so for a restyle its
                    // constructor reads the style the table has now, and that old style stays
                    // ready to be put back.
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryFormatTableCommand(this.WeltaTro, this.Range, this.IsNewTable, this.BuiltInStyles,!this.RemoveTable));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryFormatTableCommand(this.WeltaTro, this.Range, this.IsNewTable, this.BuiltInStyles, !this.RemoveTable));
                    break;
                default:
                    break;
            }

            if (IsNewTable)
            {
                // Only the first table at the range's address is removed; the break also ends the
                // enumeration right after the collection is modified.
                if (this.RemoveTable)
                {
                    foreach (var listobj in this.Range.Worksheet.ListObjects.Where(listObj => listObj.Location.AddressR1C1 == this.Range.AddressR1C1))
                    {
                        this.Range.Worksheet.ListObjects.Remove(listobj);
                        break;
                    }
                }
                else
                {
                    // The name is based on the count of existing tables: with two tables on the
                    // sheet, the new one is named Table3.
                    var listObj = this.Range.Worksheet.ListObjects.Create("Table" + (this.Range.Worksheet.ListObjects.Count + 1), this.Range);
                    listObj.BuiltInTableStyle = this.BuiltInStyles;
                }
            }
            else
            {
                // Every table whose location matches the range's address receives the recorded
                // style.
                foreach (var listobj in this.Range.Worksheet.ListObjects)
                {
                    if (listobj.Location.AddressR1C1 == this.Range.AddressR1C1)
                    {
                        listobj.BuiltInTableStyle = this.BuiltInStyles;
                    }
                }
            }

            var grid = this.WeltaTro.GridCollection[this.Range.Worksheet.Name];
            HistoryManagerHelper.UpdateGridSelectionFrame(this.WeltaTro, grid, this.GridRanges, this.RowIndex, this.ColumnIndex);
            base.Execute(mode);
        }
    }
}
