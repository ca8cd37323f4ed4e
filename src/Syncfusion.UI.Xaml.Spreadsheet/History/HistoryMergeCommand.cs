/*
 * Records a cell merge so it can be undone and redone, while keeping each grid's covered-cell list
 * and its worksheet's merged ranges in step. Undo pushes a matching redo command first. It then
 * clears and unmerges every covered cell on Grid, and re-merges on SourceGrid each range that was
 * already merged there. Redo pushes a matching undo command first. It then unmerges the
 * pre-existing merged cells on SourceGrid and merges the remaining covered cells on Grid. Both
 * directions then call the base Execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.UI.Xaml.CellGrid;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Represents the history merge command operation.
    /// </summary>
    public class HistoryMergeCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryMergeCommand"/> class.
        /// </summary>
        /// <param name="weltaTro">The WeltaTro instance.</param>
        /// <param name="existingCoveredCells">The covered cells that existed in the source grid.</param>
        /// <param name="coveredCells">The covered cell</param>
        /// <param name="grid">The spreadsheet grid instance</param>
        /// <param name="sourceGrid">The source spreadsheet grid instance</param>
        public HistoryMergeCommand(WeltaTro weltaTro, List<GridRangeInfo> existingCoveredCells, List<CoveredCellInfo> coveredCells, SpreadsheetGrid grid, SpreadsheetGrid sourceGrid)
        {
            // The lists and grids are kept as given, so this command and any command it pushes
            // share the same existing-range list and the same grid objects.
            this.WeltaTro = weltaTro;
            this.Grid = grid;
            // The redo branch removes entries from this list, so the undo command it pushes
            // takes a copy.
            this.CoverdCells = coveredCells;
            this.ExistingCoveredCells = existingCoveredCells;
            this.SourceGrid = sourceGrid;
        }

        #region Properties

        private List<CoveredCellInfo> CoverdCells { get; set; }

        private List<GridRangeInfo> ExistingCoveredCells { get; set; }

        private SpreadsheetGrid Grid { get; set; }

        private SpreadsheetGrid SourceGrid { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Executes the specified history command mode.
        /// </summary>
        /// <param name="mode">The <see cref="CommandMode"/> mode.</param>
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    {
                        // The undo branch only reads CoverdCells, so the redo command can be given
                        // the same list without a copy.
                        WeltaTro.HistoryManager.RedoStack.Push(new HistoryMergeCommand(WeltaTro, this.ExistingCoveredCells, CoverdCells, this.Grid, this.SourceGrid));

                        // Each CoveredCellInfo is turned into a GridRangeInfo from its Top, Left,
                        // Bottom and Right, because that is the form the grid's Clear call takes.
                        foreach (var item in this.CoverdCells.Select(coveredCell => GridRangeInfo.Cells(coveredCell.Top, coveredCell.Left, coveredCell.Bottom, coveredCell.Right)))
                        {
                            this.Grid.CoveredCells.Clear(item);
                            // The worksheet's range is unmerged as well as the grid entry, so the
                            // grid and the workbook model both lose the merge.
                            this.Grid.Worksheet.Range[item.Top, item.Left, item.Bottom, item.Right].UnMerge();
                        }

                        // The stored ranges go the other way, into CoveredCellInfo, which is what
                        // SourceGrid's covered-cell list adds and checks.
                        foreach (var item in this.ExistingCoveredCells.Select(existingCoveredCell => new CoveredCellInfo(existingCoveredCell.Top, existingCoveredCell.Left, existingCoveredCell.Bottom, existingCoveredCell.Right)))
                        {
                            // A range that SourceGrid already reports as spanned is neither added
                            // nor merged again.
                            if(!this.SourceGrid.CoveredCells.CheckExistCellSpan(item))
                            {
                                this.SourceGrid.CoveredCells.Add(item);
                                this.SourceGrid.Worksheet.Range[item.Top, item.Left, item.Bottom, item.Right].Merge();
                            }
                        }
                    }

                    break;
                case CommandMode.Redo:
                    {
                        WeltaTro.HistoryManager.UndoStack.Push(new HistoryMergeCommand(WeltaTro, this.ExistingCoveredCells, new List<CoveredCellInfo>(CoverdCells), this.Grid, this.SourceGrid));

                        // GetCoveredCell looks each range up by its top-left cell only, so the
                        // result is whatever covered cell SourceGrid now holds at that corner, or
                        // null.
                        foreach (var item in this.ExistingCoveredCells.Select(existingCoveredCell => this.SourceGrid.CoveredCells.GetCoveredCell(existingCoveredCell.Top,existingCoveredCell.Left)))
                        {
                            // Null means nothing is merged at that corner any more, so that range
                            // is skipped.
                            if(null!=item)
                            {
                                this.SourceGrid.Worksheet.Range[item.Top, item.Left, item.Bottom, item.Right].UnMerge();
                                this.SourceGrid.CoveredCells.Remove(item);
                                // The found cell is also removed from CoverdCells, so that, where
                                // it matches an entry, the loop below does not merge it onto Grid.
                                this.CoverdCells.Remove(item);
                            }
                        }

                        foreach (var item in this.CoverdCells)
                        {
                            // The span check is made against SourceGrid, while the add and merge
                            // are made on Grid.
                            if(!this.SourceGrid.CoveredCells.CheckExistCellSpan(item))
                            {
                                this.Grid.CoveredCells.Add(item);
                                this.Grid.Worksheet.Range[item.Top, item.Left, item.Bottom, item.Right].Merge();
                            }
                        }
                    }

                    break;
            }

            // Runs only after the grids and worksheets have been updated in either direction.
            base.Execute(mode);
        }
        #endregion
    }
}
