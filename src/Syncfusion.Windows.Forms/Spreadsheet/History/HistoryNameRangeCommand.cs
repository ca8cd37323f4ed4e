/*
 * Undoes and redoes the adding, removing or editing of a named range, keeping the formula engine's
 * names and the workbook's names in step. The two snapshots show which change it was. OldNameRange
 * null means a name was added, NewNameRange null means a name was removed, and both set means a
 * name was edited. Undo brings the workbook back to OldNameRange and Redo forward to NewNameRange;
 * each first pushes a command with the same pair onto the other stack. A scope of "Workbook"
 * selects the workbook's Names collection, and any other scope is used as the name of the
 * worksheet whose Names hold the entry.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
    using Syncfusion.XlsIO;

    /// <summary>
    /// Represents the name range command.
    /// </summary>
    public class HistoryNameRangeCommand : HistoryCommand
    {
        public HistoryNameRangeCommand(IRange range, Spreadsheet weltaTro, NameRange nameRange, NameRange oldNameRange)
        {
            Range = range;
            this.WeltaTro = weltaTro;
            this.NewNameRange = nameRange;
            this.OldNameRange = oldNameRange;
            // The grid is the one active when the command is built. Redo changes names only when
            // it is not null.
            this.Grid = weltaTro.ActiveGrid;
        }

        private NameRange NewNameRange { get; set; }

        private NameRange OldNameRange { get; set; }

        private SpreadsheetGrid Grid { get; set; }
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    // The pair is passed unchanged because Undo and Redo read Old and New the same
                    // way, and only the mode decides the direction.
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryNameRangeCommand(this.Range, this.WeltaTro, this.NewNameRange, this.OldNameRange));
                    // No old name means the name was added, so undo deletes it.
                    if (this.OldNameRange == null)
                    {
                        // The name is removed from the formula engine first, then from the
                        // worksheet's Names collection for that scope.
                        this.Grid.FormulaEngine.RemoveNamedRange(this.NewNameRange.Name);
                        if (this.NewNameRange.Scope != "Workbook")
                        {
                            var newName = this.WeltaTro.Workbook.Worksheets[this.NewNameRange.Scope].Names[this.NewNameRange.Name];
                            // The grid for the sheet the name points to is found by sheet name.
                            // The address of the name's first cell is worked out before Delete and
                            // passed to OnDeletingNameRange afterwards.
                            var autoShapeGrid = this.WeltaTro.GridCollection[newName.RefersToRange.Worksheet.Name];
                            var row = newName.RefersToRange.Row;
                            var column = newName.RefersToRange.Column;
                            var cellAddress = FormulaHelper.GetCellReference(autoShapeGrid, row, column);
                            newName.Delete();
                            FormulaHelper.OnDeletingNameRange(this.WeltaTro, cellAddress);
                        }
                        else
                        {
                            // Same steps for a workbook-scoped name, found in the workbook's Names
                            // instead of a sheet's.
                            var newName = this.WeltaTro.Workbook.Names[this.NewNameRange.Name];
                            var autoShapeGrid = this.WeltaTro.GridCollection[newName.RefersToRange.Worksheet.Name];
                            var row = newName.RefersToRange.Row;
                            var column = newName.RefersToRange.Column;
                            var cellAddress = FormulaHelper.GetCellReference(autoShapeGrid, row, column);
                            newName.Delete();
                            FormulaHelper.OnDeletingNameRange(this.WeltaTro, cellAddress);
                        }
                    }
                    else
                    {
                        // Old set and new null means the name was removed, so undo adds it back:
                        // first to the engine with its scope, then to the workbook.
                        if (this.NewNameRange == null)
                        {
                            this.Grid.FormulaEngine.AddNamedRange(this.OldNameRange.Name, this.OldNameRange.RefersTo, this.OldNameRange.Scope);
                            if (this.OldNameRange.Scope != "Workbook")
                            {
                                this.WeltaTro.Workbook.Worksheets[this.OldNameRange.Scope].Names.Add(this.OldNameRange.Name);
                                var name = this.WeltaTro.Workbook.Worksheets[this.OldNameRange.Scope].Names[this.OldNameRange.Name];
                                name.Value = this.OldNameRange.RefersTo;
                                // RefersTo holds a formula-style address. Stripping "=" turns
                                // "=A1:B2" into "A1:B2", which is then resolved on the worksheet
                                // of this command's Range.
                                name.RefersToRange = this.Range.Worksheet[this.OldNameRange.RefersTo.Replace("=", string.Empty)];
                            }
                            else
                            {
                                this.WeltaTro.Workbook.Names.Add(this.OldNameRange.Name);
                                var name = this.WeltaTro.Workbook.Names[this.OldNameRange.Name];
                                name.Value = this.OldNameRange.RefersTo;
                                name.RefersToRange = this.Range.Worksheet[this.OldNameRange.RefersTo.Replace("=", string.Empty)];
                            }

                            // Called once the name exists in both the engine and the workbook.
                            FormulaHelper.OnInsertingNameRange(this.WeltaTro);
                        }
                        else
                        {
                            // Both set means the name was edited. It is found under NewNameRange's
                            // name and scope, which is what the workbook holds after the edit.
                            var actualName = this.NewNameRange.Scope != "Workbook" ? this.WeltaTro.Workbook.Worksheets[this.NewNameRange.Scope].Names[this.NewNameRange.Name] : this.WeltaTro.Workbook.Names[this.NewNameRange.Name];
                            // The engine entry is removed under the current name, upper-cased,
                            // before the name is changed back. It is then added again under the
                            // old name.
                            this.WeltaTro.ActiveGrid.FormulaEngine.RemoveNamedRange(actualName.Name.ToUpper());
                            // Only the value and name change. The entry stays in the collection
                            // chosen by NewNameRange.Scope, and the value is stored here without
                            // the leading "=".
                            actualName.Value = this.OldNameRange.RefersTo.Replace("=", string.Empty);
                            actualName.Name = this.OldNameRange.Name;
                            this.WeltaTro.ActiveGrid.FormulaEngine.AddNamedRange(this.OldNameRange.Name, actualName.Value, this.OldNameRange.Scope);
                            FormulaHelper.OnInsertingNameRange(this.WeltaTro);
                        }
                    }

                    break;
                case CommandMode.Redo:
                    // Same pair pushed as in Undo; the mode alone sets the direction.
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryNameRangeCommand(this.Range, this.WeltaTro, this.NewNameRange, this.OldNameRange));
                    // With no grid, Redo does nothing beyond pushing its opposite.
                    if (this.Grid != null)
                    {
                        if (this.OldNameRange == null)
                        {
                            // No old name means redoing an add: the new name goes into the engine,
                            // then into the Names collection for its scope, mirroring the undo of
                            // a removal.
                            this.Grid.FormulaEngine.AddNamedRange(this.NewNameRange.Name, this.NewNameRange.RefersTo, this.NewNameRange.Scope);
                            if (this.NewNameRange.Scope != "Workbook")
                            {
                                this.WeltaTro.Workbook.Worksheets[this.NewNameRange.Scope].Names.Add(this.NewNameRange.Name);
                                var name = this.WeltaTro.Workbook.Worksheets[this.NewNameRange.Scope].Names[this.NewNameRange.Name];
                                name.Value = this.NewNameRange.RefersTo;
                                name.RefersToRange = this.Range.Worksheet[this.NewNameRange.RefersTo.Replace("=", string.Empty)];
                            }
                            else
                            {
                                this.WeltaTro.Workbook.Names.Add(this.NewNameRange.Name);
                                var name = this.WeltaTro.Workbook.Names[this.NewNameRange.Name];
                                name.Value = this.NewNameRange.RefersTo;
                                name.RefersToRange = this.Range.Worksheet[this.NewNameRange.RefersTo.Replace("=", string.Empty)];
                            }

                            FormulaHelper.OnInsertingNameRange(this.WeltaTro);
                        }
                        else
                        {
                            if (this.NewNameRange == null)
                            {
                                // New null means redoing a removal. The name still exists under
                                // OldNameRange's name and scope, so it is found there, removed
                                // from the engine and deleted.
                                var actualName = this.OldNameRange.Scope != "Workbook" ? this.WeltaTro.Workbook.Worksheets[this.OldNameRange.Scope].Names[this.OldNameRange.Name] : this.WeltaTro.Workbook.Names[this.OldNameRange.Name];
                                this.WeltaTro.ActiveGrid.FormulaEngine.RemoveNamedRange(actualName.Name.ToUpper());
                                var autoShapeGrid = this.WeltaTro.GridCollection[actualName.RefersToRange.Worksheet.Name];
                                var row = actualName.RefersToRange.Row;
                                var column = actualName.RefersToRange.Column;
                                var cellAddress = FormulaHelper.GetCellReference(autoShapeGrid, row, column);
                                actualName.Delete();
                                FormulaHelper.OnDeletingNameRange(this.WeltaTro, cellAddress);
                            }
                            else
                            {
                                // Both set means redoing an edit. The name is found under the old
                                // name and scope and renamed to the new one, but stays in the
                                // collection of OldNameRange.Scope.
                                var actualName = this.OldNameRange.Scope != "Workbook" ? this.WeltaTro.Workbook.Worksheets[this.OldNameRange.Scope].Names[this.OldNameRange.Name] : this.WeltaTro.Workbook.Names[this.OldNameRange.Name];
                                this.WeltaTro.ActiveGrid.FormulaEngine.RemoveNamedRange(actualName.Name.ToUpper());
                                actualName.Value = this.NewNameRange.RefersTo.Replace("=", string.Empty);
                                actualName.Name = this.NewNameRange.Name;
                                this.WeltaTro.ActiveGrid.FormulaEngine.AddNamedRange(this.NewNameRange.Name, actualName.Value, this.NewNameRange.Scope);
                                FormulaHelper.OnInsertingNameRange(this.WeltaTro);
                            }
                        }
                    }

                    break;
            }
        }
    }
}
