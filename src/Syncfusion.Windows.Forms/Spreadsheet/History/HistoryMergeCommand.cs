/*
 * Reverses and reapplies a merge of cells, keeping the grid's covered-cell spans and the
 * worksheet's merged ranges in step. The command holds two lists: the spans the merge created
 * (CoverdCells, handled on Grid) and the spans that existed before it (ExistingCoveredCells,
 * looked up on SourceGrid). Undo unmerges the created spans and re-merges the earlier ones. Redo
 * unmerges the earlier ones and merges the created ones again. Each Execute first pushes a command
 * with the same grids onto the other stack, so the step can be reversed once more.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    using Syncfusion.Windows.Forms.CellGrid;
    using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents a history command for merging cells.
    /// </summary>
    public class HistoryMergeCommand : HistoryCommand
    {
        /// <summary>
        /// The two lists are kept as the references passed in. Any later change made to them
        /// through this command is also seen by every other command that holds the same list.
        /// </summary>
        public HistoryMergeCommand(Spreadsheet weltaTro, List<GridRangeInfo> existingCoveredCells, List<CoveredCellInfo> coveredCells
            , SpreadsheetGrid grid, SpreadsheetGrid sourceGrid)
        {
            this.WeltaTro = weltaTro;
            this.Grid = grid;
            this.CoverdCells = coveredCells;
            this.ExistingCoveredCells = existingCoveredCells;
            this.SourceGrid = sourceGrid;
        }

        private List<CoveredCellInfo> CoverdCells { get; set; }

        private List<GridRangeInfo> ExistingCoveredCells { get; set; }

        private SpreadsheetGrid Grid { get; set; }

        private SpreadsheetGrid SourceGrid { get; set; }
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    {
                        // The opposite command is pushed with the same lists before anything
                        // changes.
                        this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryMergeCommand(this.WeltaTro, this.ExistingCoveredCells, this.CoverdCells, this.Grid, this.SourceGrid));
                        // Each created span is turned into a GridRangeInfo so it can be cleared
                        // from the grid's covered cells. The same rectangle is then unmerged in
                        // the worksheet.
                        foreach (GridRangeInfo range in this.CoverdCells.Select(coveredCell => GridRangeInfo.Cells(coveredCell.Top, coveredCell.Left, coveredCell.Bottom, coveredCell.Right)))
                        {
                            this.Grid.CoveredCells.Clear(range);
                            this.Grid.Worksheet.Range[range.Top, range.Left, range.Bottom, range.Right].UnMerge();
                        }

                        // Earlier spans are rebuilt as CoveredCellInfo and restored on SourceGrid.
                        // CheckExistCellSpan skips any span already present there, so a span is
                        // not added or merged twice.
                        foreach (CoveredCellInfo coveredCells in this.ExistingCoveredCells.Select(existingCoveredCell => new CoveredCellInfo(existingCoveredCell.Top, existingCoveredCell.Left, existingCoveredCell.Bottom, existingCoveredCell.Right)))
                        {
                            if (!this.SourceGrid.CoveredCells.CheckExistCellSpan(coveredCells))
                            {
                                this.SourceGrid.CoveredCells.Add(coveredCells);
                                this.SourceGrid.Worksheet.Range[coveredCells.Top, coveredCells.Left, coveredCells.Bottom, coveredCells.Right].Merge();
                            }
                        }
                    }

                    break;
                case CommandMode.Redo:
                    {
                        // A copy of CoverdCells goes to the undo command because the loop below
                        // removes entries from this command's own list. The pushed command keeps
                        // the full set of created spans.
                        this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryMergeCommand(this.WeltaTro, this.ExistingCoveredCells, new List<CoveredCellInfo>(this.CoverdCells), this.Grid, this.SourceGrid));
                        // Each earlier span is looked up on SourceGrid by its top-left cell. A
                        // null result means no covered cell starts there, and that entry is
                        // skipped.
                        foreach (var coveredCells in this.ExistingCoveredCells.Select(existingCoveredCell => this.SourceGrid.CoveredCells.GetCoveredCell(existingCoveredCell.Top, existingCoveredCell.Left)))
                        {
                            if (coveredCells != null)
                            {
                                this.SourceGrid.Worksheet.Range[coveredCells.Top, coveredCells.Left, coveredCells.Bottom, coveredCells.Right].UnMerge();
                                this.SourceGrid.CoveredCells.Remove(coveredCells);
                                // The span is also removed from CoverdCells, if a matching entry
                                // is there, before the next loop walks that list.
                                this.CoverdCells.Remove(coveredCells);
                            }
                        }

                        // A created span is added to Grid and merged only when CheckExistCellSpan
                        // finds no matching span on SourceGrid.
                        foreach (var coveredCells in this.CoverdCells)
                        {
                            if (!this.SourceGrid.CoveredCells.CheckExistCellSpan(coveredCells))
                            {
                                this.Grid.CoveredCells.Add(coveredCells);
                                this.Grid.Worksheet.Range[coveredCells.Top, coveredCells.Left, coveredCells.Bottom, coveredCells.Right].Merge();
                            }
                        }
                    }

                    break;
            }

            base.Execute(mode);
        }
    }
}
