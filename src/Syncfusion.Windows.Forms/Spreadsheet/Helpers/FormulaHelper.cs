using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Syncfusion.Calculate;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using FormulaEngine = Syncfusion.Windows.Forms.CellGrid.FormulaEngine;
using XLSIORange = Syncfusion.XlsIO.IRange;

namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    /// <summary>
    /// Keeps the formulas of the spreadsheet computed: each formula cell is parsed once (kept in
    /// <see cref="Spreadsheet.ParsedFormulas"/> under its sheet token and address, e.g. "!0!B3"),
    /// and after an edit the cells that depend on the edited one are computed again and their
    /// values written to the sheet. The dependencies are the ones the engine records while it
    /// computes (a cell to the formula cells that read it).
    /// </summary>
    internal static class FormulaHelper
    {
        #region Loading

        /// <summary>
        /// Reads the formulas of a workbook just shown: every formula cell of every sheet is
        /// parsed and computed. (The stream of the file is
        /// not read again: the cells themselves tell which hold formulas.)
        /// </summary>
        internal static void OpenWorkbookInZipArchive(Stream fileStream, Spreadsheet spreadsheet)
        {
            if (spreadsheet == null || spreadsheet.Workbook == null || spreadsheet.isDisposingInstance)
                return;
            spreadsheet.ParseXLSFormatFormulas();
        }

        /// <summary>
        /// Parses every formula cell of the workbook, sheet by sheet and row by row over the used
        /// range, then computes them all, so the engine records the cells each one reads (its
        /// dependents are computed again after an edit, as those of a formula typed).
        /// </summary>
        internal static void ParseXLSFormatFormulas(this Spreadsheet spreadsheet)
        {
            if (spreadsheet.Workbook == null)
                return;
            spreadsheet.IsFormulaParsingInProgress = true;
            List<KeyValuePair<SpreadsheetGrid, string>> missing = new List<KeyValuePair<SpreadsheetGrid, string>>();
            try
            {
                foreach (KeyValuePair<string, SpreadsheetGrid> entry in spreadsheet.GridCollection)
                {
                    SpreadsheetGrid grid = entry.Value;
                    WorksheetImpl worksheet = grid.Worksheet as WorksheetImpl;
                    if (worksheet == null)
                        continue;
                    string sheetToken = grid.GetSheetToken(false);
                    if (string.IsNullOrEmpty(sheetToken))
                        continue;
                    foreach (RowColumnIndex cell in FormulaCells(worksheet))
                    {
                        if (spreadsheet.isDisposingInstance)
                            return;
                        string cellRef = GridRangeInfo.GetAlphaLabel(cell.ColumnIndex) + cell.RowIndex;
                        XLSIORange range = worksheet[cell.RowIndex, cell.ColumnIndex];
                        try
                        {
                            grid.Parse(worksheet, cellRef, sheetToken + cellRef, range.Formula, cell.RowIndex, cell.ColumnIndex);
                        }
                        catch (Exception)
                        {
                            // A formula the engine cannot parse is left with its stored value.
                            continue;
                        }
                        missing.Add(new KeyValuePair<SpreadsheetGrid, string>(grid, sheetToken + cellRef));
                    }
                }
            }
            finally
            {
                spreadsheet.IsFormulaParsingInProgress = false;
            }

            if (missing.Count > 0)
            {
                spreadsheet.DirtyCells.Clear();
                spreadsheet.DirtyCells.AddRange(missing.Select(m => m.Value));
                spreadsheet.CalculatedValue.Clear();
                foreach (KeyValuePair<SpreadsheetGrid, string> entry in missing)
                    entry.Key.ComputeStoredCell(entry.Value);
                spreadsheet.DirtyCells.Clear();
                spreadsheet.CalculatedValue.Clear();
            }
            RecalculateEditedCells(spreadsheet);
        }

        /// <summary>
        /// Parses one formula of the calculation chain (a cell of a sheet) unless it is parsed
        /// already; a formula the engine cannot parse is skipped.
        /// </summary>
        internal static void ParseCalcChainFormulas(this Spreadsheet spreadsheet, SpreadsheetGrid grid, string cellRef, string formula)
        {
            spreadsheet.ParsedFormulaCount++;
            if (grid == null || grid.IsDisposed)
                return;
            string sheetToken = grid.GetSheetToken(false);
            if (string.IsNullOrEmpty(sheetToken))
                return;
            grid.FormulaEngine.cell = cellRef;
            try
            {
                if (!spreadsheet.ParsedFormulas.ContainsKey(sheetToken + cellRef))
                    spreadsheet.ParsedFormulas.Add(sheetToken + cellRef, grid.FormulaEngine.Parse(formula));
            }
            catch (Exception)
            {
            }
            if (spreadsheet.ParsedFormulaCount == spreadsheet.TotalFormulasCount)
            {
                spreadsheet.IsFormulaParsingInProgress = false;
                RecalculateEditedCells(spreadsheet);
            }
        }

        /// <summary>
        /// Parses and computes every formula cell of the workbook again (after rows, columns or
        /// cells moved, or names changed): the dependencies are recorded anew, each formula sees
        /// the values the formulas it reads computed first.
        /// </summary>
        internal static void ReCalculateAllFormulaCells(SpreadsheetGrid grid, bool invalidate)
        {
            if (grid == null || grid.Spreadsheet == null || grid.Spreadsheet.SuspendCalculation)
                return;
            Spreadsheet spreadsheet = grid.Spreadsheet;
            grid.FormulaEngine.PrecedentCells.Clear();
            spreadsheet.ParsedFormulas.Clear();
            spreadsheet.CalculatedValue.Clear();
            spreadsheet.DirtyCells.Clear();

            List<KeyValuePair<SpreadsheetGrid, string>> cells = new List<KeyValuePair<SpreadsheetGrid, string>>();
            foreach (SpreadsheetGrid sheetGrid in spreadsheet.GridCollection.Values)
            {
                WorksheetImpl worksheet = sheetGrid.Worksheet as WorksheetImpl;
                string sheetToken = sheetGrid.GetSheetToken(false);
                if (worksheet == null || string.IsNullOrEmpty(sheetToken))
                    continue;
                foreach (RowColumnIndex cell in FormulaCells(worksheet))
                {
                    string cellRef = GridRangeInfo.GetAlphaLabel(cell.ColumnIndex) + cell.RowIndex;
                    try
                    {
                        sheetGrid.Parse(worksheet, cellRef, sheetToken + cellRef, worksheet[cell.RowIndex, cell.ColumnIndex].Formula, cell.RowIndex, cell.ColumnIndex);
                        cells.Add(new KeyValuePair<SpreadsheetGrid, string>(sheetGrid, sheetToken + cellRef));
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            spreadsheet.DirtyCells.AddRange(cells.Select(c => c.Value));
            foreach (KeyValuePair<SpreadsheetGrid, string> entry in cells)
                entry.Key.ComputeStoredCell(entry.Value);
            spreadsheet.DirtyCells.Clear();
            spreadsheet.CalculatedValue.Clear();
            if (invalidate)
            {
                foreach (SpreadsheetGrid sheetGrid in spreadsheet.GridCollection.Values)
                    sheetGrid.InvalidateCells();
            }
        }

        /// <summary>
        /// Computes the formula of a cell (key with sheet token) and writes the value to its sheet.
        /// </summary>
        private static void ComputeStoredCell(this SpreadsheetGrid grid, string key)
        {
            Spreadsheet spreadsheet = grid.Spreadsheet;
            string sheetToken = grid.FormulaEngine.SheetToken(key);
            int row = grid.FormulaEngine.RowIndex(key);
            int col = grid.FormulaEngine.ColumnIndex(key);
            SpreadsheetGrid owner = GetGridForToken(grid, sheetToken) ?? grid;
            WorksheetImpl worksheet = owner.Worksheet as WorksheetImpl;
            if (worksheet == null)
                return;
            string value;
            if (!spreadsheet.CalculatedValue.TryGetValue(key, out value))
            {
                string parsedFormula;
                if (!spreadsheet.ParsedFormulas.TryGetValue(key, out parsedFormula))
                    return;
                value = owner.ComputeParsed(parsedFormula, row, col);
                if (!spreadsheet.CalculatedValue.ContainsKey(key))
                    spreadsheet.CalculatedValue.Add(key, value);
            }
            worksheet.SetCalculatedValue(row, col, value);
        }

        /// <summary>
        /// Computes a parsed formula as the formula of a cell of the grid's sheet (so the cells it
        /// reads become its precedents), also while the engine is reading a cell of another sheet
        /// for a formula there; the engine's current cell and sheet are put back afterwards.
        /// </summary>
        private static string ComputeParsed(this SpreadsheetGrid grid, string parsedFormula, int row, int col)
        {
            FormulaEngine engine = grid.FormulaEngine;
            string oldCell = engine.cell;
            engine.cell = GridRangeInfo.GetAlphaLabel(col) + row;
            try
            {
                return engine.ComputedValue(parsedFormula, grid);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                engine.cell = oldCell;
                engine.IsArrayFormula = false;
            }
        }

        /// <summary>
        /// The formula cells of a sheet (row, column), row by row over the used range.
        /// </summary>
        private static IEnumerable<RowColumnIndex> FormulaCells(WorksheetImpl worksheet)
        {
            IRange used = worksheet.UsedRange;
            if (used == null)
                yield break;
            int lastRow = used.LastRow;
            int lastColumn = used.LastColumn;
            for (int row = Math.Max(1, used.Row); row <= lastRow; row++)
            {
                for (int col = Math.Max(1, used.Column); col <= lastColumn; col++)
                {
                    if (worksheet.GetCellType(row, col, false) == WorksheetImpl.TRangeValueType.Formula)
                        yield return new RowColumnIndex(row, col);
                }
            }
        }

        #endregion

        #region Editing

        /// <summary>
        /// Records the undo step of an in-place edit: the previous parsed formula of the cell when
        /// it had one (which is then dropped so the new content is parsed again), else none.
        /// </summary>
        internal static void OnEndEdit(Spreadsheet spreadsheet, SpreadsheetGrid grid, SpreadsheetCurrentCell cell)
        {
            string currentCell = grid.GetCellReference(cell.RowIndex, cell.ColumnIndex);
            if (!HistoryManagerHelper.IsValidRange(grid.Worksheet, cell.RowIndex, cell.ColumnIndex) && !cell.IsModified)
                return;

            string previousFormula;
            if (cell.IsModified && spreadsheet.ParsedFormulas.TryGetValue(currentCell, out previousFormula))
            {
                if (spreadsheet.HistoryManager.Enabled)
                {
                    spreadsheet.HistoryManager.Push(new HistoryCellValueCommand(cell.Column.ExcelRange, spreadsheet, previousFormula, currentCell));
                    if (cell.Column.ExcelRange.WrapText)
                        spreadsheet.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(cell.Column.ExcelRange, grid.Spreadsheet, false));
                }
                spreadsheet.ParsedFormulas.Remove(currentCell);
                return;
            }

            if (spreadsheet.HistoryManager.Enabled)
            {
                spreadsheet.HistoryManager.Push(new HistoryCellValueCommand(cell.Column.ExcelRange, spreadsheet, string.Empty, currentCell));
                if (cell.Column.ExcelRange.WrapText)
                    spreadsheet.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(cell.Column.ExcelRange, grid.Spreadsheet, false));
            }
        }

        /// <summary>
        /// After a value is committed: every cell that depends on it, directly or not, is marked
        /// out of date (so reading it computes it again), then the cell and its dependents are
        /// computed.
        /// </summary>
        internal static void OnCommitCellValue(this SpreadsheetGrid grid, string currentCell, int row, int col)
        {
            if (grid.Spreadsheet.SuspendCalculation)
                return;
            Spreadsheet spreadsheet = grid.Spreadsheet;
            spreadsheet.DirtyCells.Clear();
            spreadsheet.MarkDirtyCells(grid, currentCell);
            grid.RefreshCell(spreadsheet, grid.Worksheet as WorksheetImpl, currentCell, row, col);
            spreadsheet.DirtyCells.Clear();
        }

        /// <summary>
        /// Computes the dependents of a cell again, with a fresh cache of computed values.
        /// </summary>
        internal static void RefreshDependencyCells(this SpreadsheetGrid grid, string precedentCell)
        {
            if (grid == null)
                throw new ArgumentNullException("grid");
            grid.Spreadsheet.CalculatedValue.Clear();
            grid.RecalculateDependencyCells(precedentCell);
            grid.Spreadsheet.CalculatedValue.Clear();
        }

        /// <summary>
        /// Computes the dependents of a cell, depth first: each dependent formula is computed,
        /// its value written to its sheet and its cell drawn again, then its own dependents. A cell
        /// met twice in one pass (a circular reference, also through other sheets) is not gone into
        /// again: the pass keeps the cells it met in the model of the grid it began in.
        /// </summary>
        internal static void RecalculateDependencyCells(this SpreadsheetGrid grid, string precedentCell)
        {
            grid.RecalculateDependencyCells(precedentCell, grid.Model);
        }

        private static void RecalculateDependencyCells(this SpreadsheetGrid grid, string precedentCell, SpreadsheetGridModel pass)
        {
            if (grid.Spreadsheet.SuspendCalculation)
                return;
            if (pass.dependencyLevel == 0)
                pass.calculatedCells.Clear();
            Hashtable dependents = grid.FormulaEngine.PrecedentCells[precedentCell] as Hashtable;
            if (dependents == null)
                return;
            if (!pass.calculatedCells.ContainsKey(precedentCell))
                pass.calculatedCells.Add(precedentCell, "");

            Spreadsheet spreadsheet = grid.Spreadsheet;
            pass.dependencyLevel++;
            try
            {
                Hashtable table = (Hashtable)dependents.Clone();
                foreach (object value in table.Keys)
                {
                    string cellRef = value as string;
                    if (string.IsNullOrEmpty(cellRef))
                        continue;
                    string sheetToken = grid.FormulaEngine.SheetToken(cellRef);
                    int row = grid.FormulaEngine.RowIndex(cellRef);
                    int col = grid.FormulaEngine.ColumnIndex(cellRef);
                    string colAlpha = GridRangeInfo.GetAlphaLabel(col) + row;
                    string sheetCellRef = sheetToken + colAlpha;
                    SpreadsheetGrid gr = GetGridForToken(grid, sheetToken);
                    if (gr == null || gr.Worksheet == null)
                        continue;
                    XLSIORange range = gr.Worksheet.Range[row, col];
                    if (string.IsNullOrEmpty(range.Value) || !gr.Worksheet.HasFormula(row, col))
                    {
                        if (range.ConditionalFormats.Count > 0)
                            gr.InvalidateCell(GridRangeInfo.Cell(row, col), true);
                        continue;
                    }

                    string parsedFormula;
                    if (!spreadsheet.ParsedFormulas.TryGetValue(sheetCellRef, out parsedFormula))
                    {
                        gr.FormulaEngine.cell = colAlpha;
                        parsedFormula = gr.FormulaEngine.Parse(range.Formula);
                        spreadsheet.ParsedFormulas.Add(sheetCellRef, parsedFormula);
                    }

                    string computed;
                    if (!spreadsheet.CalculatedValue.TryGetValue(sheetCellRef, out computed))
                    {
                        computed = gr.ComputeParsed(parsedFormula, row, col);
                        if (!spreadsheet.CalculatedValue.ContainsKey(sheetCellRef))
                            spreadsheet.CalculatedValue.Add(sheetCellRef, computed);
                    }

                    (gr.Worksheet as WorksheetImpl).SetCalculatedValue(row, col, computed);
                    if (!pass.calculatedCells.ContainsKey(cellRef))
                        gr.RecalculateDependencyCells(cellRef, pass);
                    gr.InvalidateCell(GridRangeInfo.Cell(row, col), true);
                }
            }
            finally
            {
                pass.dependencyLevel--;
                if (pass.dependencyLevel == 0)
                    pass.calculatedCells.Clear();
            }
        }

        /// <summary>
        /// Computes one cell and its dependents: the cell's formula (parsed now if it is new), then
        /// the formulas that read it.
        /// </summary>
        private static void RefreshCell(this SpreadsheetGrid grid, Spreadsheet spreadsheet, WorksheetImpl worksheet, string cell, int row, int col)
        {
            if (worksheet == null)
                return;
            spreadsheet.CalculatedValue.Clear();
            string parsedFormula;
            if (spreadsheet.ParsedFormulas.TryGetValue(cell, out parsedFormula))
            {
                grid.ComputeValue(worksheet, cell, parsedFormula, row, col);
            }
            else
            {
                if (worksheet.GetCellType(row, col, false) == WorksheetImpl.TRangeValueType.Formula)
                {
                    try
                    {
                        grid.ParseandCompute(worksheet, cell, cell, worksheet[row, col].Formula, row, col);
                    }
                    catch (Exception ex)
                    {
                        worksheet.SetCalculatedValue(row, col, ex.Message);
                    }
                }
                else if (grid.FormulaEngine.PrecedentCells.ContainsKey(cell))
                {
                    grid.RecalculateDependencyCells(cell);
                }
            }
            spreadsheet.CalculatedValue.Clear();
        }

        internal static void OnPaste(SpreadsheetGrid grid, GridRangeInfo gridRangeInfo)
        {
            grid.ParseandComputeRange(gridRangeInfo);
        }

        internal static void OnFillSeries(SpreadsheetGrid grid, GridRangeInfo gridRangeInfo)
        {
            grid.ParseandComputeRange(gridRangeInfo);
        }

        /// <summary>
        /// Computes every cell of a pasted or filled range, and the cells depending on them.
        /// </summary>
        private static void ParseandComputeRange(this SpreadsheetGrid grid, GridRangeInfo range)
        {
            if (grid.Spreadsheet.SuspendCalculation)
                return;
            WorksheetImpl worksheet = grid.Worksheet as WorksheetImpl;
            if (worksheet == null)
                return;
            string sheetToken = grid.GetSheetToken(false);
            range = GridExcelHelper.GetExpandRange(range, grid);
            for (int row = range.Top; row <= range.Bottom; row++)
            {
                for (int col = range.Left; col <= range.Right; col++)
                {
                    string cell = sheetToken + GridRangeInfo.GetAlphaLabel(col) + row;
                    grid.Spreadsheet.ParsedFormulas.Remove(cell);
                    grid.RefreshCell(grid.Spreadsheet, worksheet, cell, row, col);
                }
            }
        }

        /// <summary>
        /// Parses the formula of a cell and keeps it under key (replacing an earlier one). An
        /// array formula is parsed as one; in a cell formatted as text the formula is text.
        /// </summary>
        internal static string Parse(this SpreadsheetGrid grid, WorksheetImpl worksheet, string cell, string key, string formula, int row, int col)
        {
            Spreadsheet spreadsheet = grid.Spreadsheet;
            spreadsheet.ParsedFormulas.Remove(key);
            grid.FormulaEngine.cell = GridRangeInfo.GetAlphaLabel(col) + row;
            XLSIORange range = worksheet.Range[row, col];
            if (range.HasFormulaArray)
            {
                formula = grid.FormulaEngine.ArrayParser.ParseLibraryFormula("{" + formula + "}");
                grid.FormulaEngine.IsArrayFormula = true;
            }
            if (range.CellStyle.NumberFormat == "@" && !formula.StartsWith("\"") && !formula.EndsWith("\""))
                formula = "\"" + formula + "\"";
            string parsedFormula = grid.FormulaEngine.Parse(formula);
            spreadsheet.ParsedFormulas.Add(key, parsedFormula);
            return parsedFormula;
        }

        internal static void ParseandCompute(this SpreadsheetGrid grid, WorksheetImpl worksheet, string cell, string key, string formula, int row, int col)
        {
            string parsedFormula = Parse(grid, worksheet, cell, key, formula, row, col);
            grid.ComputeValue(worksheet, cell, parsedFormula, row, col);
        }

        /// <summary>
        /// Computes a parsed formula for its cell and writes the value when the cell still holds
        /// a formula (else the parsed formula is dropped); then the dependents are computed.
        /// </summary>
        internal static void ComputeValue(this SpreadsheetGrid grid, WorksheetImpl worksheet, string cell, string parsedFormula, int row, int col)
        {
            string value = grid.ComputeParsed(parsedFormula, row, col);
            if (worksheet.GetCellType(row, col, false) == WorksheetImpl.TRangeValueType.Formula)
                worksheet.SetCalculatedValue(row, col, value);
            else
                grid.Spreadsheet.ParsedFormulas.Remove(cell);
            grid.InvalidateCell(GridRangeInfo.Cell(row, col), true);
            if (grid.FormulaEngine.PrecedentCells.ContainsKey(cell))
                grid.RefreshDependencyCells(cell);
        }

        private static void MarkDirtyCells(this Spreadsheet spreadsheet, SpreadsheetGrid grid, string precedentCell)
        {
            grid.UpdateDirtyCells(spreadsheet.DirtyCells, precedentCell);
        }

        /// <summary>
        /// Adds every cell depending on a cell, directly or not, to the out-of-date cells.
        /// </summary>
        private static void UpdateDirtyCells(this SpreadsheetGrid grid, IList<string> dirtyCells, string precedentCell)
        {
            Hashtable dependents = grid.FormulaEngine.PrecedentCells[precedentCell] as Hashtable;
            if (dependents == null)
                return;
            foreach (object value in ((Hashtable)dependents.Clone()).Keys)
            {
                string cellRef = value as string;
                if (cellRef != null && !dirtyCells.Contains(cellRef))
                {
                    dirtyCells.Add(cellRef);
                    grid.UpdateDirtyCells(dirtyCells, cellRef);
                }
            }
        }

        /// <summary>
        /// The value of a cell a formula reads: the value in the sheet, typed as the formula
        /// result stored there; a cell out of date is computed from its parsed formula first (and
        /// kept for the pass).
        /// </summary>
        internal static string OnGetDependentCellValue(this Spreadsheet spreadsheet, SpreadsheetGrid grid, int rowIndex, int colIndex)
        {
            WorksheetImpl worksheet = grid.Worksheet as WorksheetImpl;
            if (worksheet == null)
                return string.Empty;
            string value;
            string currentCell = grid.GetCellReference(rowIndex, colIndex);
            if (!grid.FormulaEngine.IgnoreSubtotal)
            {
                if (!spreadsheet.DirtyCells.Contains(currentCell))
                    return StoredValue(worksheet, rowIndex, colIndex);
                if (spreadsheet.CalculatedValue.TryGetValue(currentCell, out value))
                    return value;
            }

            string parsedFormula;
            if (!spreadsheet.ParsedFormulas.TryGetValue(currentCell, out parsedFormula))
            {
                if (!worksheet.HasFormula(rowIndex, colIndex))
                    return StoredValue(worksheet, rowIndex, colIndex);
                string cellRef = GridRangeInfo.GetAlphaLabel(colIndex) + rowIndex;
                parsedFormula = grid.Parse(worksheet, cellRef, currentCell, worksheet[rowIndex, colIndex].Formula, rowIndex, colIndex);
            }

            string calculatedValue = grid.ComputeParsed(parsedFormula, rowIndex, colIndex);
            if (!grid.FormulaEngine.IgnoreSubtotal)
            {
                if (!spreadsheet.CalculatedValue.ContainsKey(currentCell))
                    spreadsheet.CalculatedValue.Add(currentCell, calculatedValue);
                worksheet.SetCalculatedValue(rowIndex, colIndex, calculatedValue);
            }
            grid.InvalidateCell(GridRangeInfo.Cell(rowIndex, colIndex), true);
            return calculatedValue;
        }

        private static string StoredValue(WorksheetImpl worksheet, int rowIndex, int colIndex)
        {
            ExcelExportType type = GetExcelExportType(worksheet[rowIndex, colIndex]);
            object stored = worksheet.GetValue(rowIndex, colIndex, type, false, false);
            if (stored == null)
                return string.Empty;
            if (stored is DateTime)
                return ((DateTime)stored).ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FullDateTimePattern);
            return stored.ToString();
        }

        /// <summary>
        /// Writes a computed value: a formula cell keeps its formula and takes the value as its
        /// result; any other cell takes it as an error ("#REF!") or as its value.
        /// </summary>
        internal static void SetCalculatedValue(WorksheetImpl worksheet, int row, int col, string value)
        {
            worksheet.SetCalculatedValue(row, col, value);
        }

        /// <summary>
        /// After rows or columns are inserted or deleted (the sheet moves the formulas and their
        /// references): every formula is parsed and computed again.
        /// </summary>
        internal static void UpdateInsertDeleteFormulaCells(SpreadsheetGrid grid, GridRangeInfo gridrange, bool isDelete)
        {
            if (grid.Spreadsheet.SuspendCalculation)
                return;
            ReCalculateAllFormulaCells(grid, true);
        }

        /// <summary>
        /// Parses the formula of a cell being drawn the first time, and the formulas depending on
        /// it not parsed yet.
        /// </summary>
        internal static void OnUpdateColumn(SpreadsheetGrid grid, SpreadsheetQueryRangeEventArgs args)
        {
            string currentCell = grid.GetCellReference(args.Cell.RowIndex, args.Cell.ColumnIndex);
            if (grid.Spreadsheet.ParsedFormulas.ContainsKey(currentCell))
                return;
            if (grid.Model != null)
            {
                grid.Model.FormulaEngine.cell = GridRangeInfo.GetAlphaLabel(args.Cell.ColumnIndex) + args.Cell.RowIndex;
                grid.Spreadsheet.ParsedFormulas.Add(currentCell, grid.Model.FormulaEngine.Parse(args.CellValue.ToString()));
            }
            grid.ReverseRecursiveParsing(currentCell);
        }

        /// <summary>
        /// Parses the formula cells depending on a cell that are not parsed yet, and theirs.
        /// </summary>
        private static void ReverseRecursiveParsing(this SpreadsheetGrid grid, string cell)
        {
            Hashtable dependents = grid.FormulaEngine.PrecedentCells[cell] as Hashtable;
            if (dependents == null)
                return;
            foreach (object value in ((Hashtable)dependents.Clone()).Keys)
            {
                string key = value as string;
                if (key == null)
                    continue;
                string depSheetToken = grid.FormulaEngine.SheetToken(key);
                int depRow = grid.FormulaEngine.RowIndex(key);
                int depCol = grid.FormulaEngine.ColumnIndex(key);
                string cellRef = GridRangeInfo.GetAlphaLabel(depCol) + depRow;
                if (grid.Spreadsheet.ParsedFormulas.ContainsKey(depSheetToken + cellRef))
                    continue;
                SpreadsheetGrid dependentGrid = GetGridForToken(grid, depSheetToken);
                if (dependentGrid == null || !dependentGrid.Worksheet.HasFormula(depRow, depCol))
                    continue;
                dependentGrid.FormulaEngine.cell = cellRef;
                grid.Spreadsheet.ParsedFormulas.Add(depSheetToken + cellRef, dependentGrid.FormulaEngine.Parse(dependentGrid.Worksheet[depRow, depCol].Formula));
                grid.ReverseRecursiveParsing(key);
            }
        }

        #endregion

        #region Names and sheets

        /// <summary>
        /// The grid of a sheet, or null when the spreadsheet has no sheets.
        /// </summary>
        internal static SpreadsheetGrid GetGrid(Spreadsheet spreadsheet, string sheetName)
        {
            if (spreadsheet.GridCollection.Count == 0 || sheetName == null)
                return null;
            SpreadsheetGrid grid;
            spreadsheet.GridCollection.TryGetValue(sheetName, out grid);
            return grid;
        }

        /// <summary>
        /// After a named range is added: formulas whose value is an error (which may have read
        /// the missing name) are computed again.
        /// </summary>
        internal static void OnInsertingNameRange(this Spreadsheet spreadsheet)
        {
            SpreadsheetGrid grid = spreadsheet.ActiveGrid;
            if (grid == null)
                return;
            foreach (string formula in spreadsheet.ParsedFormulas.Keys.ToList())
            {
                string sheetToken = grid.FormulaEngine.SheetToken(formula);
                int row = grid.FormulaEngine.RowIndex(formula);
                int col = grid.FormulaEngine.ColumnIndex(formula);
                SpreadsheetGrid gr = GetGridForToken(grid, sheetToken);
                if (gr == null)
                    return;
                WorksheetImpl worksheet = gr.Worksheet as WorksheetImpl;
                XLSIORange range = worksheet[row, col];
                if (range.HasFormulaErrorValue)
                {
                    string cellRef = GridRangeInfo.GetAlphaLabel(col) + row;
                    gr.ParseandCompute(worksheet, sheetToken + cellRef, sheetToken + cellRef, range.Formula, row, col);
                    gr.InvalidateCell(row, col);
                }
            }
        }

        /// <summary>
        /// After a named range is removed: the formulas reading the range it referred to are
        /// parsed and computed again (and show the error of a missing name).
        /// </summary>
        internal static void OnDeletingNameRange(this Spreadsheet spreadsheet, string referToRange)
        {
            SpreadsheetGrid grid = spreadsheet.ActiveGrid;
            if (grid == null || referToRange == null)
                return;
            Hashtable dependents = grid.FormulaEngine.PrecedentCells[referToRange] as Hashtable;
            if (dependents == null)
                return;
            foreach (object value in ((Hashtable)dependents.Clone()).Keys)
            {
                string cellRef = value as string;
                if (cellRef == null)
                    continue;
                string sheetToken = grid.FormulaEngine.SheetToken(cellRef);
                int row = grid.FormulaEngine.RowIndex(cellRef);
                int col = grid.FormulaEngine.ColumnIndex(cellRef);
                SpreadsheetGrid gr = GetGridForToken(grid, sheetToken);
                if (gr == null)
                    return;
                if (string.IsNullOrEmpty(gr.Worksheet.Range[row, col].Value) || !gr.Worksheet.HasFormula(row, col))
                    continue;
                WorksheetImpl worksheet = gr.Worksheet as WorksheetImpl;
                string cell = GridRangeInfo.GetAlphaLabel(col) + row;
                gr.ParseandCompute(worksheet, sheetToken + cell, sheetToken + cell, worksheet[row, col].Formula, row, col);
                gr.InvalidateCell(GridRangeInfo.Cell(row, col), true);
            }
        }

        /// <summary>
        /// Cells edited while formulas were being read: their dependents are computed now.
        /// </summary>
        private static void RecalculateEditedCells(Spreadsheet spreadsheet)
        {
            SpreadsheetGrid grid = spreadsheet.ActiveGrid;
            if (grid != null)
            {
                foreach (string entry in spreadsheet.EditedCells)
                {
                    SpreadsheetGrid owner = GetGridForToken(grid, grid.FormulaEngine.SheetToken(entry));
                    if (owner != null)
                        owner.RecalculateDependencyCells(entry);
                }
            }
            spreadsheet.EditedCells.Clear();
        }

        private static ExcelExportType GetExcelExportType(XLSIORange range)
        {
            if (range.HasFormulaStringValue)
                return ExcelExportType.Text;
            if (range.HasFormulaBoolValue)
                return ExcelExportType.Bool;
            if (range.HasFormulaDateTime)
                return ExcelExportType.DateTime;
            return ExcelExportType.Number;
        }

        internal static bool HasFormula(this IWorksheet worksheet, int row, int col)
        {
            WorksheetImpl impl = worksheet as WorksheetImpl;
            return impl != null && impl.GetCellType(row, col, false) == WorksheetImpl.TRangeValueType.Formula;
        }

        /// <summary>
        /// Adds the grid of a sheet to the family of sheets of its workbook, under the sheet name.
        /// </summary>
        internal static void RegisterIntoFormulaEngine(SpreadsheetGrid grid, string name, int sheetFamilyId)
        {
            grid.FormulaEngine.RegisterGridAsSheet(name, grid, sheetFamilyId);
        }

        /// <summary>
        /// Takes the grids of the spreadsheet out of their family of sheets.
        /// </summary>
        internal static void UnregisterFromFormulaEngine(this Spreadsheet spreadsheet)
        {
            foreach (KeyValuePair<string, SpreadsheetGrid> entry in spreadsheet.GridCollection)
                CalcEngine.UnregisterGridAsSheet(entry.Key, entry.Value);
        }

        /// <summary>
        /// Drops the parsed formulas of a sheet being removed.
        /// </summary>
        internal static void OnSheetDeleting(this Spreadsheet spreadsheet, string sheetRef)
        {
            if (string.IsNullOrEmpty(sheetRef))
                return;
            foreach (string key in spreadsheet.ParsedFormulas.Keys.Where(key => key.StartsWith(sheetRef)).ToList())
                spreadsheet.ParsedFormulas.Remove(key);
        }

        /// <summary>
        /// The key of a cell in the parsed formulas and dependencies: sheet token and address
        /// ("!0!B3"). The grid must be in a family of sheets.
        /// </summary>
        internal static string GetCellReference(this SpreadsheetGrid grid, int row, int col)
        {
            return GetSheetToken(grid, true) + GridRangeInfo.GetAlphaLabel(col) + row;
        }

        /// <summary>
        /// The sheet token of a grid; an empty string (or an exception, when asked) when the grid
        /// is in no family of sheets.
        /// </summary>
        internal static string GetSheetToken(this SpreadsheetGrid grid, bool canThrowException)
        {
            GridSheetFamilyItem item = CalcEngine.GetSheetFamilyItem(grid);
            string token = item == null ? string.Empty : item.GetTokenForGridModel(grid);
            if (string.IsNullOrEmpty(token))
            {
                if (canThrowException)
                    throw new ArgumentException("Can't get token for specified grid");
                return string.Empty;
            }
            return token;
        }

        private static SpreadsheetGrid GetGridForToken(SpreadsheetGrid grid, string sheetToken)
        {
            if (string.IsNullOrEmpty(sheetToken))
                return grid;
            GridSheetFamilyItem item = CalcEngine.GetSheetFamilyItem(grid);
            return item == null ? null : item.GetGridModelForToken(sheetToken) as SpreadsheetGrid;
        }

        #endregion
    }
}
