/*
 * Undoes and redoes a change to a defined name, choosing what to do from which of the two
 * NameRange values is null. When OldNameRange is null, the recorded action added a name; when
 * NewNameRange is null, it deleted one; when both are set, it changed a name's text or reference.
 * Each branch updates two stores together: the named ranges of a grid's FormulaEngine, and the
 * XlsIO Names collection. That collection is the workbook's when Scope is "Workbook", and
 * otherwise the worksheet whose name equals Scope. After each change,
 * FormulaHelper.OnDeletingNameRange or OnInsertingNameRange is called so formulas react to the
 * added or removed name.
 */
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using System;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Represents the history name range command operation.
    /// </summary>
    public class HistoryNameRangeCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryNameRangeCommand" /> class.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <param name="weltaTro">The WeltaTro instance.</param>
        /// <param name="nameRange">The name range.</param>
        /// <param name="oldNameRange">The old name range.</param>
        public HistoryNameRangeCommand(IRange range, WeltaTro weltaTro, NameRange nameRange, NameRange oldNameRange = null)
        {
            this.Range = range;
            this.WeltaTro = weltaTro;
            this.NewNameRange = nameRange;
            this.OldNameRange = oldNameRange;
            // Grid is the grid active when the command is built. The add and undo-of-add paths use
            // its FormulaEngine. The change and delete paths use whatever grid is active when
            // Execute runs.
            this.Grid = weltaTro.ActiveGrid;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the new name range.
        /// </summary>
        /// <value>
        /// The new name range.
        /// </value>
        private NameRange NewNameRange { get; set; }

        /// <summary>
        /// Gets or sets the old name range.
        /// </summary>
        /// <value>
        /// The old name range.
        /// </value>
        private NameRange OldNameRange { get; set; }

        /// <summary>
        /// Gets or sets the spreadsheet grid.
        /// </summary>
        /// <value>
        /// The spreadsheet grid.
        /// </value>
        private SpreadsheetGrid Grid { get; set; }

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
                        // The redo command gets the same new and old values, because Redo also
                        // picks its case from which one is null rather than from swapped
                        // arguments.
                        WeltaTro.HistoryManager.RedoStack.Push(new HistoryNameRangeCommand(this.Range, this.WeltaTro, this.NewNameRange, this.OldNameRange));
                        IName name;
                        int row;
                        int column;
                        string cellReference;
                        // No old value means the recorded action created the name, so undo removes
                        // it from the formula engine and from the workbook.
                        if (this.OldNameRange == null)
                        {
                            this.Grid.FormulaEngine.RemoveNamedRange(this.NewNameRange.Name);
                            if (this.NewNameRange.Scope != "Workbook")
                            {
                                // Any scope other than "Workbook" is used as a worksheet name to
                                // find the sheet-level Names collection.
                                name = this.WeltaTro.Workbook.Worksheets[this.NewNameRange.Scope].Names[this.NewNameRange.Name];
                                var range = name.RefersToRange;
                                var grid = this.WeltaTro.GridCollection[range.Worksheet.Name];
                                row = range.Row;
                                column = range.Column;
                                // The cell reference of the name's top-left cell is taken before
                                // name.Delete(), so OnDeletingNameRange is given the place the
                                // name pointed to.
                                cellReference = FormulaHelper.GetCellReference(grid, row, column);
                                name.Delete();
                                FormulaHelper.OnDeletingNameRange(this.WeltaTro, cellReference);
                            }
                            else
                            {
                                name = this.WeltaTro.Workbook.Names[this.NewNameRange.Name];
                                var range = name.RefersToRange;
                                var grid = this.WeltaTro.GridCollection[range.Worksheet.Name];
                                row = range.Row;
                                column = range.Column;
                                cellReference = FormulaHelper.GetCellReference(grid, row, column);
                                name.Delete();
                                FormulaHelper.OnDeletingNameRange(this.WeltaTro, cellReference);
                            }
                        }
                        else if (this.NewNameRange == null)
                        {
                            this.Grid.FormulaEngine.AddNamedRange(this.OldNameRange.Name, this.OldNameRange.RefersTo, this.OldNameRange.Scope);
                            if (this.OldNameRange.Scope != "Workbook")
                            {
                                // Names.Add creates the entry by name only, and the indexer then
                                // fetches it so that its value and range can be set.
                                this.WeltaTro.Workbook.Worksheets[this.OldNameRange.Scope].Names.Add(this.OldNameRange.Name);
                                name = this.WeltaTro.Workbook.Worksheets[this.OldNameRange.Scope].Names[this.OldNameRange.Name];
                                name.Value = this.OldNameRange.RefersTo;
                                // Value keeps the text as stored, while RefersToRange is resolved
                                // on Range's worksheet with every "=" removed; for example,
                                // "=A1:B3" becomes "A1:B3".
                                name.RefersToRange = this.Range.Worksheet[this.OldNameRange.RefersTo.Replace("=", "")];
                            }
                            else
                            {
                                this.WeltaTro.Workbook.Names.Add(this.OldNameRange.Name);
                                name = this.WeltaTro.Workbook.Names[this.OldNameRange.Name];
                                name.Value = this.OldNameRange.RefersTo;
                                name.RefersToRange = this.Range.Worksheet[this.OldNameRange.RefersTo.Replace("=", "")];
                            }

                            FormulaHelper.OnInsertingNameRange(this.WeltaTro);
                        }
                        else
                        {
                            // Both values are set, so the name currently exists under its new text
                            // and is found by NewNameRange.Name in the scope's collection.
                            name = this.NewNameRange.Scope != "Workbook" ? this.WeltaTro.Workbook.Worksheets[this.NewNameRange.Scope].Names[this.NewNameRange.Name] : this.WeltaTro.Workbook.Names[this.NewNameRange.Name];
                            // The name is removed from the formula engine in upper case before it
                            // is renamed, so the engine no longer holds it under its new text.
                            this.WeltaTro.ActiveGrid.FormulaEngine.RemoveNamedRange(name.Name.ToUpper());
                            // The old reference is written without "=", and that same string is
                            // then passed to AddNamedRange as the name's value.
                            name.Value = this.OldNameRange.RefersTo.Replace("=", "");
                            name.Name = this.OldNameRange.Name;
                            this.WeltaTro.ActiveGrid.FormulaEngine.AddNamedRange(this.OldNameRange.Name, name.Value, this.OldNameRange.Scope);

                            FormulaHelper.OnInsertingNameRange(this.WeltaTro);
                        }
                    }

                    break;
                case CommandMode.Redo:
                    {
                        WeltaTro.HistoryManager.UndoStack.Push(new HistoryNameRangeCommand(this.Range, this.WeltaTro, this.NewNameRange, this.OldNameRange));

                        // The whole redo body runs only when a grid was active at construction;
                        // the undo command above is pushed either way.
                        if (this.Grid != null)
                        {
                            if (this.OldNameRange == null)
                            {
                                // Re-adding mirrors the undo-of-delete path, but uses
                                // NewNameRange, because redo restores the state after the recorded
                                // action.
                                this.Grid.FormulaEngine.AddNamedRange(this.NewNameRange.Name, this.NewNameRange.RefersTo, this.NewNameRange.Scope);
                                if (this.NewNameRange.Scope != "Workbook")
                                {
                                    this.WeltaTro.Workbook.Worksheets[this.NewNameRange.Scope].Names.Add(this.NewNameRange.Name);
                                    var name = this.WeltaTro.Workbook.Worksheets[this.NewNameRange.Scope].Names[this.NewNameRange.Name];
                                    name.Value = this.NewNameRange.RefersTo;
                                    name.RefersToRange = this.Range.Worksheet[this.NewNameRange.RefersTo.Replace("=", "")];
                                }
                                else
                                {
                                    this.WeltaTro.Workbook.Names.Add(this.NewNameRange.Name);
                                    var name = this.WeltaTro.Workbook.Names[this.NewNameRange.Name];
                                    name.Value = this.NewNameRange.RefersTo;
                                    name.RefersToRange = this.Range.Worksheet[this.NewNameRange.RefersTo.Replace("=", "")];
                                }

                                FormulaHelper.OnInsertingNameRange(this.WeltaTro);
                            }
                            else
                            {
                                if (this.NewNameRange == null)
                                {
                                    // Redoing a delete finds the name by its old text, because
                                    // undo recreated it under OldNameRange.
                                    var name = this.OldNameRange.Scope != "Workbook" ? this.WeltaTro.Workbook.Worksheets[this.OldNameRange.Scope].Names[this.OldNameRange.Name] : this.WeltaTro.Workbook.Names[this.OldNameRange.Name];
                                    this.WeltaTro.ActiveGrid.FormulaEngine.RemoveNamedRange(name.Name.ToUpper());
                                    var range = name.RefersToRange;
                                    var grid = this.WeltaTro.GridCollection[range.Worksheet.Name];
                                    var row = range.Row;
                                    var column = range.Column;
                                    string cellReference = FormulaHelper.GetCellReference(grid, row, column);
                                    name.Delete();

                                    FormulaHelper.OnDeletingNameRange(this.WeltaTro, cellReference);
                                }
                                else
                                {
                                    // Redoing a change finds the entry by the old text that undo
                                    // restored, then renames it and points it at the new
                                    // reference.
                                    var name = this.OldNameRange.Scope != "Workbook" ? this.WeltaTro.Workbook.Worksheets[this.OldNameRange.Scope].Names[this.OldNameRange.Name] : this.WeltaTro.Workbook.Names[this.OldNameRange.Name];
                                    this.WeltaTro.ActiveGrid.FormulaEngine.RemoveNamedRange(name.Name.ToUpper());
                                    name.Value = this.NewNameRange.RefersTo.Replace("=", "");
                                    name.Name = this.NewNameRange.Name;
                                    this.WeltaTro.ActiveGrid.FormulaEngine.AddNamedRange(this.NewNameRange.Name, name.Value, this.NewNameRange.Scope);

                                    FormulaHelper.OnInsertingNameRange(this.WeltaTro);
                                }
                            }
                        }
                    }

                    break;
            }
        }
        #endregion
    }
}
