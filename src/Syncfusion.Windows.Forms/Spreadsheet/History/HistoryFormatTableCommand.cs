/*
 * Undoes and redoes formatting a worksheet range as a table. The constructor records a table style
 * along with the grid's selected ranges and current cell. Execute first pushes a fresh command
 * onto the opposite stack, which records the state before this one changes it. It then removes or
 * creates the table, or sets the recorded style, and finally restores the recorded selection.
 */
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.XlsIO;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    public class HistoryFormatTableCommand : HistoryCommand
    {
        /// <summary>
        /// removeTable defaults to true, so the first undo of a new table removes it.
        /// </summary>
        public HistoryFormatTableCommand(Spreadsheet weltaTro, IRange range, bool isNewTable, TableBuiltInStyles builtInStyles, bool removeTable = true)
        {
            this.Range = range;
            this.WeltaTro = weltaTro;
            UpdateTableStyles(isNewTable, builtInStyles);
            GridRanges = weltaTro.ActiveGrid.SelectedRanges.Clone();
            RowIndex = weltaTro.ActiveGrid.CurrentCell.RowIndex;
            ColumnIndex = weltaTro.ActiveGrid.CurrentCell.ColumnIndex;
            this.RemoveTable = removeTable;
        }

        private bool RemoveTable { get; set; }
        private bool IsNewTable { get; set; }
        private int RowIndex { get; set; }
        private int ColumnIndex { get; set; }
        private List<GridRangeInfo> GridRanges { get; set; }
        private TableBuiltInStyles BuiltInStyles { get; set; }

        private void UpdateTableStyles(bool isNewTable, TableBuiltInStyles builtInStyles)
        {
            if (isNewTable)

            {
                IsNewTable = true;
                BuiltInStyles = builtInStyles;
                return;
            }
            // If no table has the range's address, BuiltInStyles keeps its default value. If
            // several match, the last one's style is kept.
            foreach (var listObj in Range.Worksheet.ListObjects.Where(listObj => listObj.Location.AddressR1C1 == Range.AddressR1C1))
                this.BuiltInStyles = listObj.BuiltInTableStyle;
        }

        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    // Flipping RemoveTable makes undo remove a new table and the pushed redo
                    // command create it again.
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryFormatTableCommand(this.WeltaTro,Range, IsNewTable, BuiltInStyles, !RemoveTable));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryFormatTableCommand(this.WeltaTro, Range, IsNewTable, BuiltInStyles, !RemoveTable));
                    break;
            }
            if (IsNewTable)
            {
                if (RemoveTable)
                {
                    foreach (var listObj in Range.Worksheet.ListObjects.Where(listObj => listObj.Location.AddressR1C1 == Range.AddressR1C1))

                    {
                        // Breaking right after Remove means only the first matching table is
                        // removed, and the collection is not enumerated after it changes.
                        Range.Worksheet.ListObjects.Remove(listObj);
                        break;

                    }
                }
                else
                {
                    Range.Worksheet.ListObjects.Create("Table" + Range.Worksheet.ListObjects.Count.ToString() + 1.ToString(), Range).BuiltInTableStyle = BuiltInStyles;
                }
            }
            else
            {
                foreach (var listObj in Range.Worksheet.ListObjects)
                {
                    if (listObj.Location.AddressR1C1 == Range.AddressR1C1)
                    {
                        // For an existing table, the pushed command read the style before this
                        // line, so undo and redo swap the two styles.
                        listObj.BuiltInTableStyle = BuiltInStyles;
                    }
                }
            }
            SpreadsheetGrid activeGrid = this.WeltaTro.GridCollection[Range.Worksheet.Name];
            // Restores the selection captured at construction, not the one current at execution.
            HistoryManagerHelper.UpdateGridSelectionFrame(WeltaTro, activeGrid, GridRanges, RowIndex, ColumnIndex);
            base.Execute(mode);
        }
    }
}
