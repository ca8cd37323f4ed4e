/*
 * Keeps a shared cache of parsed formulas in step with the workbook, keyed by sheet token plus
 * cell reference, and recomputes the cells that depend on a cell when values, ranges, names or
 * sheets change. On load, OpenWorkbookInZipArchive picks a source for the formula list: every used
 * cell for the older binary format, or the workbook's calc chain part. It then queues low-priority
 * dispatcher work that fills ParsedFormulas while IsFormulaParsingInProgress is set, and when
 * parsing ends the cells in EditedCells are recalculated. After an edit, paste or fill,
 * RefreshCell computes the cell and RecalculateDependencyCells walks the engine's PrecedentCells
 * table to recompute and redraw every cell that refers to it. CalculatedValue and DirtyCells are
 * per-operation caches cleared around each recalculation, and row or column inserts and deletes
 * rebuild both dependency tables with shifted keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using Windows.UI.Core;
using Windows.UI.Xaml.Controls;
using XLSIORange = Syncfusion.XlsIO.IRange;
using GridSheetFamilyItem = Syncfusion.Calculate.GridSheetFamilyItem;

namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    internal static class FormulaHelper
    {
        /// <summary>
        /// Chooses where the formula list for a newly opened workbook comes from and starts parsing
        /// it. It returns without work on a null stream, spreadsheet or active sheet, or while the
        /// instance is being disposed.
        /// </summary>
        internal static void OpenWorkbookInZipArchive(Stream fileStream, WeltaTro weltaTro)
        {
            if (fileStream == null || weltaTro == null || weltaTro.ActiveSheet == null)
            {
                return;
            }

            if (weltaTro.isDisposingInstance)
            {
                return;
            }

            // Files in the Excel97to2003 format are handled by scanning every used cell instead of
            // reading a calc chain.
            ExcelVersion version = weltaTro.ActiveSheet.Workbook.Version;
            if (version == ExcelVersion.Excel97to2003)
            {
                weltaTro.ParseXLSFormatFormulas();
                return;
            }

            // When the workbook reports this application name, the chain is read by
            // CustomXmlPartExt rather than from the package parts below.
            if (weltaTro.ActiveSheet.Workbook.BuiltInDocumentProperties.ApplicationName == "Essential XlsIO")
            {
                CustomXmlPartExt.ReadCalcChainXMLElements(weltaTro, fileStream);
                return;
            }

            // The package is opened directly to reach its workbook and calc chain parts; XMLItems
            // maps a part kind to the entry that holds it.
            ZipArchiveExt zipArchive = new ZipArchiveExt();
            zipArchive.Open(fileStream, false);
            zipArchive.GetAllRelation();
            if (zipArchive.XMLItems == null)
            {
                return;
            }

            // The workbook part fills SheetCollection with sheetId-to-name pairs, which calc chain
            // entries need to find their grid, so it must be read before the chain.
            if (zipArchive.XMLItems.ContainsKey("Workbook") && zipArchive.XMLItems["Workbook"] != null)
            {
                XElement xWorkbook = XElement.Load(zipArchive[zipArchive.XMLItems["Workbook"]].DataStream);
                weltaTro.SetWorksheetNames(xWorkbook.ToString());
            }

            // With no calc chain part nothing is queued, and IsFormulaParsingInProgress keeps
            // whatever value it had.
            if (!zipArchive.XMLItems.ContainsKey("CalcChain") || zipArchive.XMLItems["CalcChain"] == null)
            {
                return;
            }

            Stream items = zipArchive[zipArchive.XMLItems["CalcChain"]].DataStream;
            // Rewinds the part stream so XElement reads it from its start.
            items.Position = 0;
            XElement xroot = XElement.Load(items);
            weltaTro.ReadCalcChainXMLElements(xroot.ToString());
            zipArchive.Dispose();
        }

        /// <summary>
        /// Parses each calc chain entry into ParsedFormulas. Each entry names a cell in attribute r
        /// and, optionally, a sheet id in attribute i. The parsing itself is queued on the
        /// dispatcher, so this method returns before ParsedFormulas is full, and completion is
        /// detected later in ParseCalcChainFormulas.
        /// </summary>
        internal static void ReadCalcChainXMLElements(this WeltaTro weltaTro, string xml)
        {
            XDocument doc = XDocument.Parse(xml);
            // Clearing first keeps entries from an earlier load out of the new cache.
            weltaTro.ParsedFormulas.Clear();
            if (doc.Root != null)
            {
                // TotalFormulasCount starts as the number of chain entries and is adjusted for
                // entries without a sheet id by the number of sheets they are parsed on.
                // ParseCalcChainFormulas compares its running count against this total to detect
                // the end of parsing.
                weltaTro.TotalFormulasCount = doc.Root.Elements().Count();
            }

            // Set before any parse is queued; the queued work clears it once its count reaches
            // TotalFormulasCount.
            weltaTro.IsFormulaParsingInProgress = true;
            foreach (XElement element in doc.Root.Elements())
            {
                // Checked per entry so a long chain stops early when the control is being
                // disposed.
                if (weltaTro.isDisposingInstance)
                {
                    return;
                }

                if (!element.HasAttributes)
                {
                    return;
                }

                // r is a cell reference within a sheet; the text passed on for parsing is that
                // cell's Value as read from the worksheet.
                string r = element.Attribute("r").Value;
                if (element.Attribute("i") != null)
                {
                    string sheetId = element.Attribute("i").Value;
                    string name;
                    // The sheet id is mapped to a sheet name through SheetCollection, which
                    // SetWorksheetNames filled from the workbook part.
                    weltaTro.SheetCollection.TryGetValue(sheetId, out name);
                    SpreadsheetGrid grid = GetGrid(weltaTro, name);
                    if (grid != null)
                    {
                        weltaTro.ParseCalcChainFormulas(grid, r, grid.Worksheet[r].Value);
                    }
                }
                else
                {
                    // Without a sheet id, the reference is tried on every known sheet, and each
                    // sheet whose cell at r holds a formula gets its own parse.
                    List<SpreadsheetGrid> matchedGrids = new List<SpreadsheetGrid>();
                    foreach (string sheetName in weltaTro.SheetCollection.Values)
                    {
                        if (weltaTro.isDisposingInstance)
                        {
                            return;
                        }

                        SpreadsheetGrid grid = GetGrid(weltaTro, sheetName);
                        if (grid != null)
                        {
                            WorksheetImpl worksheet = grid.Worksheet as WorksheetImpl;
                            XLSIORange range = grid.Worksheet[r];
                            int row = range.Row;
                            int col = range.Column;
                            if (worksheet.GetCellType(row, col, false) == WorksheetImpl.TRangeValueType.Formula)
                            {
                                matchedGrids.Add(grid);
                            }
                        }
                    }

                    // The entry was counted once; each extra matching sheet adds one. For example,
                    // B2 holding a formula on three sheets adds 2, and on no sheet it subtracts 1,
                    // since nothing is queued for it.
                    weltaTro.TotalFormulasCount += matchedGrids.Count - 1;
                    foreach (SpreadsheetGrid matchedGrid in matchedGrids)
                    {
                        weltaTro.ParseCalcChainFormulas(matchedGrid, r, matchedGrid.Worksheet[r].Value);
                    }
                }
            }

            // A chain with no entries queues nothing, so the flag is cleared here instead of by
            // ParseCalcChainFormulas.
            if (weltaTro.TotalFormulasCount == 0)
            {
                weltaTro.IsFormulaParsingInProgress = false;
            }
        }

        /// <summary>
        /// Collects formulas for the binary format by scanning every cell of each sheet's used
        /// range. It runs as async void: each formula cell is parsed in its own low-priority
        /// dispatcher call, awaited before the next, so the UI thread is free between cells and the
        /// caller gets control back at the first await.
        /// </summary>
        internal static async void ParseXLSFormatFormulas(this WeltaTro weltaTro)
        {
            // The flag is set on the dispatcher so it is ordered with the parse calls queued after
            // it.
            await weltaTro.Dispatcher.RunAsync(CoreDispatcherPriority.Low, delegate()
             {
                 weltaTro.IsFormulaParsingInProgress = true;
             });

            if (weltaTro.ActiveSheet != null)
            {
                foreach (var excelSheet in weltaTro.ActiveSheet.Workbook.Worksheets)
                {
                    SpreadsheetGrid grid = null;
                    // Sheets with no grid in GridCollection, or that are not a WorksheetImpl, are
                    // skipped.
                    weltaTro.GridCollection.TryGetValue(excelSheet.Name, out grid);
                    var worksheet = excelSheet as WorksheetImpl;
                    if (grid == null || worksheet == null)
                    {
                        continue;
                    }

                    // The scan covers rows and columns from 1 up to the used range's last row and
                    // last column.
                    int rows = excelSheet.UsedRange.LastRow;
                    int cols = excelSheet.UsedRange.LastColumn;

                    for (int row = 1; row <= rows; row++)
                    {
                        for (int col = 1; col <= cols; col++)
                        {
                            if (weltaTro.isDisposingInstance)
                            {
                                return;
                            }

                            if (worksheet.GetCellType(row, col, false) == WorksheetImpl.TRangeValueType.Formula)
                            {
                                // The range and grid are captured into locals per cell, so each
                                // queued delegate parses its own cell.
                                var excelRange = excelSheet.Range[row, col];
                                SpreadsheetGrid tokenGrid = grid;
                                await weltaTro.Dispatcher.RunAsync(
                               CoreDispatcherPriority.Low,
                               () =>
                               {
                                   // The grid can lose its worksheet between queuing and running;
                                   // such a cell is skipped.
                                   if (tokenGrid.Worksheet == null)
                                   {
                                       return;
                                   }

                                   string currentCellReference = GridRangeInfo.GetAlphaLabel(excelRange.Column) + excelRange.Row;
                                   // Setting cell before Parse gives the engine the position that
                                   // relative references resolve against.
                                   grid.FormulaEngine.cell = currentCellReference;
                                   string parsedFormula = tokenGrid.FormulaEngine.Parse(excelRange.Formula);
                                   string sheetToken = grid.GetSheetToken(false);
                                   if (string.IsNullOrEmpty(sheetToken))
                                   {
                                       return;
                                   }

                                   // The first parse stored under a key is kept; later ones for
                                   // the same key are dropped.
                                   if (!weltaTro.ParsedFormulas.ContainsKey(sheetToken + currentCellReference))
                                   {
                                       weltaTro.ParsedFormulas.Add(sheetToken + currentCellReference, parsedFormula);
                                   }
                               });
                            }
                        }
                    }
                }
            }

            // Queued after every parse call and awaited in order, so it runs only once all cells
            // are parsed; it then clears the flag and recalculates the cells in EditedCells.
            await weltaTro.Dispatcher.RunAsync(CoreDispatcherPriority.Low, delegate()
            {
                weltaTro.IsFormulaParsingInProgress = false;
                RecalculateEditedCells(weltaTro);
            });
        }

        /// <summary>
        /// Parses one calc chain cell on the grid's dispatcher and stores it under sheet token plus
        /// cellRef; excelRange carries the formula text. Every queued call increments
        /// ParsedFormulaCount first, including calls for disposed grids, missing tokens or failing
        /// parses, so the count can still reach TotalFormulasCount.
        /// </summary>
        internal static async void ParseCalcChainFormulas(this WeltaTro weltaTro, SpreadsheetGrid grid, string cellRef, string excelRange)
        {
            await grid.Dispatcher.RunAsync(CoreDispatcherPriority.Low, delegate()
            {
                weltaTro.ParsedFormulaCount++;
                if (grid.IsDisposed)
                {
                    return;
                }

                string sheetToken = grid.GetSheetToken(false);
                if (string.IsNullOrEmpty(sheetToken))
                {
                    return;
                }

                grid.FormulaEngine.cell = cellRef;
                // A formula that fails to parse leaves no entry; RecalculateDependencyCells and
                // RefreshCell parse such cells on demand later.
                try
                {
                    if (!weltaTro.ParsedFormulas.ContainsKey(sheetToken + cellRef))
                    {
                        weltaTro.ParsedFormulas.Add(sheetToken + cellRef, grid.FormulaEngine.Parse(excelRange));
                    }
                }
                catch (Exception)
                {
                }

                // Equality, not greater-or-equal. If more entries are queued than
                // TotalFormulasCount, the count passes the total only once and the flag is
                // cleared at that moment.
                if (weltaTro.ParsedFormulaCount == weltaTro.TotalFormulasCount)
                {
                    weltaTro.IsFormulaParsingInProgress = false;
                    RecalculateEditedCells(weltaTro);
                }
            });
        }

        /// <summary>
        /// Records undo history when editing of a cell ends, and drops the cell's cached parse when
        /// its content changed. currentCell is the sheet-qualified key from GetCellReference, which
        /// throws when the grid has no sheet token.
        /// </summary>
        internal static void OnEndEdit(this WeltaTro spreadsheet, SpreadsheetGrid grid, SpreadsheetCurrentCell cell)
        {
            string currentCell = grid.GetCellReference(cell.RowIndex, cell.ColumnIndex);
            // Returns only when the cell is both outside HistoryManagerHelper's valid range and
            // unmodified; a modified cell outside that range still goes on.
            if (!HistoryManagerHelper.IsValidRange(grid.Worksheet, cell.RowIndex, cell.ColumnIndex) && !cell.IsModified)
            {
                return;
            }

            string previousFormula;
            // A modified cell that had a cached parse pushes that previous parse as the old value,
            // and the entry is removed so the new content is parsed again on commit.
            if (cell.IsModified && spreadsheet.ParsedFormulas.TryGetValue(currentCell, out previousFormula))
            {
                if (spreadsheet.HistoryManager.Enabled)
                {
                    spreadsheet.HistoryManager.Push(new HistoryCellValueCommand(cell.Column.ExcelRange, spreadsheet, previousFormula, currentCell));
                    // A cell that wraps text also pushes a row-height autofit command after the
                    // value command.
                    if (cell.Column.ExcelRange.WrapText)
                    {
                        spreadsheet.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(cell.Column.ExcelRange, grid.Spreadsheet, false));
                    }
                }

                spreadsheet.ParsedFormulas.Remove(currentCell);
                return;
            }

            // In every other case the history entry carries an empty string as the previous value.
            if (spreadsheet.HistoryManager.Enabled)
            {
                spreadsheet.HistoryManager.Push(new HistoryCellValueCommand(cell.Column.ExcelRange, spreadsheet, string.Empty, currentCell));
                if (cell.Column.ExcelRange.WrapText)
                {
                    spreadsheet.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(cell.Column.ExcelRange, grid.Spreadsheet, false));
                }
            }
        }

        /// <summary>
        /// Recomputes one committed cell and everything that depends on it. DirtyCells is first
        /// filled with every cell reachable through PrecedentCells, so OnGetDependentCellValue
        /// recomputes those cells instead of reading their stored values during this pass. It is
        /// emptied again afterwards, so later reads use stored values.
        /// </summary>
        internal static void OnCommitCellValue(this SpreadsheetGrid grid, string currentCell, int row, int col)
        {
            if (grid.Spreadsheet.SuspendCalculation)
            {
                return;
            }

            var weltaTro = grid.Spreadsheet;
            weltaTro.DirtyCells.Clear();
            weltaTro.MarkDirtyCells(grid, currentCell);
            WorksheetImpl worksheet = grid.Worksheet as WorksheetImpl;
            grid.RefreshCell(weltaTro, worksheet, currentCell, row, col);
            weltaTro.DirtyCells.Clear();
        }

        /// <summary>
        /// Wraps RecalculateDependencyCells with a cleared CalculatedValue cache before and after,
        /// so values computed in this pass are reused within it but not carried into the next one.
        /// </summary>
        internal static void RefreshDependencyCells(this SpreadsheetGrid grid, string precedentCell)
        {
            if (grid == null)
            {
                throw new ArgumentNullException("grid");
            }

            grid.Spreadsheet.CalculatedValue.Clear();
            grid.RecalculateDependencyCells(precedentCell);
            grid.Spreadsheet.CalculatedValue.Clear();
        }

        /// <summary>
        /// Recursively recomputes, writes and redraws each cell listed under precedentCell in the
        /// engine's PrecedentCells table. dependencyLevel counts the nesting depth and
        /// calculatedCells records cells already entered; both are reset when the outermost call
        /// exits, and the calculatedCells check stops a reference cycle from recursing forever.
        /// </summary>
        internal static void RecalculateDependencyCells(this SpreadsheetGrid grid, string precedentCell)
        {
            if (grid.Spreadsheet.SuspendCalculation)
            {
                return;
            }

            // At the outermost call the visited set starts empty.
            if (grid.Model.dependencyLevel == 0)
            {
                grid.Model.calculatedCells.Clear();
            }

            if (grid.FormulaEngine.PrecedentCells[precedentCell] == null)
            {
                return;
            }

            // The starting cell is marked visited before any recursion, so a cycle that leads back
            // to it stops.
            if (!grid.Model.calculatedCells.ContainsKey(precedentCell))
            {
                grid.Model.calculatedCells.Add(precedentCell, "");
            }

            var weltaTro = grid.Spreadsheet;
            // The finally block undoes this even when a computation throws, which keeps the depth
            // and the visited set consistent.
            grid.Model.dependencyLevel++;
            try
            {
                // The entry is cloned because recomputing cells can change the engine's tables
                // while this loop enumerates them.
                Hashtable table = (Hashtable)((Hashtable)grid.FormulaEngine.PrecedentCells[precedentCell]).Clone();
                foreach (object value in table.Keys)
                {
                    if (value.ToString() == string.Empty)
                    {
                        continue;
                    }

                    string cellRef = value as string;
                    // The key is rebuilt from sheet token, column label and row, so that column 3
                    // row 5 becomes the token followed by C5, matching the key format of
                    // ParsedFormulas and CalculatedValue.
                    string sheetToken = grid.FormulaEngine.SheetToken(cellRef);
                    int row = grid.FormulaEngine.RowIndex(cellRef);
                    int col = grid.FormulaEngine.ColumnIndex(cellRef);
                    string colAlpha = GridRangeInfo.GetAlphaLabel(col) + row;
                    string sheetCellRef = sheetToken + colAlpha;
                    // The sheet token selects the grid that owns the dependent cell, which can
                    // belong to another sheet of the same family.
                    SpreadsheetGrid gr = FormulaEngine.GetSheetFamilyItem(grid).GetGridModelForToken(sheetToken) as SpreadsheetGrid;
                    if (gr != null)
                    {
                        XLSIORange range = gr.Worksheet.Range[row, col];
                        // Empty cells and cells without a formula are never computed or written
                        // here.
                        if (string.IsNullOrEmpty(range.Value) || !range.Worksheet.HasFormula(row, col))
                        {
                            if (range.ConditionalFormats.Count > 0)
                            {
                                // Refreshes the conditional formatting cells when cells are referred conditional formatting.
                                gr.InvalidateCell(GridRangeInfo.Cell(row, col), true);
                            }
                        }
                        else
                        {
                            string parsedFormula;
                            // A missing parse is created and cached here, so cells skipped during
                            // loading still compute.
                            if (!weltaTro.ParsedFormulas.TryGetValue(sheetCellRef, out parsedFormula))
                            {
                                parsedFormula = gr.FormulaEngine.Parse(range.Formula);
                                weltaTro.ParsedFormulas.Add(sheetCellRef, parsedFormula);
                            }

                            gr.FormulaEngine.cell = colAlpha;
                            string value1;
                            // Reusing CalculatedValue means a cell reached along several paths in
                            // one pass is computed once.
                            if (!weltaTro.CalculatedValue.TryGetValue(sheetCellRef, out value1))
                            {
                                value1 = gr.FormulaEngine.ComputedValue(parsedFormula);
                                weltaTro.CalculatedValue.Add(sheetCellRef, value1);
                            }

                            WorksheetImpl mWorksheet = gr.Worksheet as WorksheetImpl;
                            mWorksheet.SetCalculatedValue(row, col, value1);
                            // Recurses into this cell's own dependents unless it was already
                            // visited in this pass.
                            if ((cellRef != null) && !grid.Model.calculatedCells.ContainsKey(cellRef))
                            {
                                gr.RecalculateDependencyCells(cellRef);
                            }

                            // Conditional formats, sparklines and the cell itself are redrawn
                            // after the new value is stored.
                            gr.InvalidateConditionalFormats(gr.Worksheet.Range[row, col]);
                            gr.InvalidateSparklines(GridRangeInfo.Cell(row, col));
                            gr.InvalidateCell(GridRangeInfo.Cell(row, col), true);
                        }
                    }
                }
            }
            finally
            {
                grid.Model.dependencyLevel--;
                if (grid.Model.dependencyLevel == 0)
                {
                    grid.Model.calculatedCells.Clear();
                }
            }
        }

        /// <summary>
        /// Recomputes one cell, addressed by its sheet-qualified key, and the cells that depend on
        /// it, with a fresh CalculatedValue cache around the work. A cached parse goes straight to
        /// ComputeValue, which also refreshes dependents. Without one, a formula cell is parsed and
        /// computed, and a plain value cell that others refer to still has its dependents
        /// recalculated.
        /// </summary>
        private static void RefreshCell(this SpreadsheetGrid grid, WeltaTro weltaTro, WorksheetImpl worksheet, string cell, int row, int col)
        {
            grid.Spreadsheet.CalculatedValue.Clear();
            string parsedFormula;
            if (weltaTro.ParsedFormulas.TryGetValue(cell, out parsedFormula))
            {
                grid.ComputeValue(worksheet, cell, parsedFormula, row, col);
            }
            else
            {
                if (worksheet.GetCellType(row, col, false) == WorksheetImpl.TRangeValueType.Formula)
                {
                    grid.ParseandCompute(worksheet, cell, cell, worksheet[row, col].Value, row, col);
                }

                if (grid.FormulaEngine.PrecedentCells.ContainsKey(cell) && grid.FormulaEngine.PrecedentCells[cell] != null)
                {
                    grid.RecalculateDependencyCells(cell);
                }
            }

            grid.Spreadsheet.CalculatedValue.Clear();
        }

        /// <summary>
        /// Paste and fill series both recompute every cell of the affected range the same way.
        /// </summary>
        internal static void OnPaste(this SpreadsheetGrid grid, GridRangeInfo gridRangeInfo)
        {
            grid.ParseandComputeRange(gridRangeInfo);
        }

        internal static void OnFillSeries(this SpreadsheetGrid grid, GridRangeInfo gridRangeInfo)
        {
            grid.ParseandComputeRange(gridRangeInfo);
        }

        /// <summary>
        /// Recomputes each cell of range after widening it with GridExcelHelper.GetExpandRange.
        /// Keys are built with GetSheetToken(false), so a grid without a token yields keys without
        /// a sheet prefix rather than an exception.
        /// </summary>
        private static void ParseandComputeRange(this SpreadsheetGrid grid, GridRangeInfo range)
        {
            if (grid.Spreadsheet.SuspendCalculation)
            {
                return;
            }

            WorksheetImpl worksheet = grid.Worksheet as WorksheetImpl;
            var weltaTro = grid.Spreadsheet;
            if (worksheet == null)
            {
                return;
            }

            string sheetToken = grid.GetSheetToken(false);
            range = GridExcelHelper.GetExpandRange(range, grid);
            for (int row = range.Top; row <= range.Bottom; row++)
            {
                for (int col = range.Left; col <= range.Right; col++)
                {
                    string cell = sheetToken + GridRangeInfo.GetAlphaLabel(col) + row;
                    grid.RefreshCell(weltaTro, worksheet, cell, row, col);
                }
            }
        }

        /// <summary>
        /// Parses formula for the cell at row and col, stores the result under key and returns it.
        /// Removing any existing entry first lets Add succeed when the key is already cached.
        /// </summary>
        internal static string Parse(this SpreadsheetGrid grid, WorksheetImpl worksheet, string cell, string key, string formula, int row, int col)
        {
            var weltaTro = grid.Spreadsheet;
            if (weltaTro.ParsedFormulas.ContainsKey(key))
            {
                weltaTro.ParsedFormulas.Remove(key);
            }

            grid.FormulaEngine.cell = GridRangeInfo.GetAlphaLabel(col) + row;
            // An array formula is wrapped in braces, passed through the engine's array parser
            // before the normal parse, and the engine is flagged as handling an array formula.
            if (worksheet.Range[row, col].HasFormulaArray)
            {
                formula = grid.FormulaEngine.ArrayParser.ParseLibraryFormula("{" + formula + "}");
                grid.FormulaEngine.IsArrayFormula = true;
            }

            // A cell formatted as text ("@") has its content wrapped in quotes, unless it already
            // starts or ends with one, so the engine reads it as a string literal; for example =A1
            // becomes "=A1".
            if (worksheet.Range[row, col].CellStyle.NumberFormat == "@" && !formula.StartsWith("\"") && !formula.EndsWith("\""))
            {
                formula = "\"" + formula + "\"";
            }

            string parsedFormula = grid.FormulaEngine.Parse(formula);
            weltaTro.ParsedFormulas.Add(key, parsedFormula);
            return parsedFormula;
        }

        /// <summary>
        /// Parse then compute. The parse is cached under key while ComputeValue uses cell for the
        /// dependency lookup, so callers pass the same sheet-qualified reference for both.
        /// </summary>
        internal static void ParseandCompute(this SpreadsheetGrid grid, WorksheetImpl worksheet, string cell, string key, string formula, int row, int col)
        {
            string parsedFormula = Parse(grid, worksheet, cell, key, formula, row, col);
            grid.ComputeValue(worksheet, cell, parsedFormula, row, col);
        }

        internal static void ComputeValue(this SpreadsheetGrid grid, WorksheetImpl worksheet, string cell, string parsedFormula, int row, int col)
        {
            // The engine's current cell is set before computing so relative references resolve
            // against this position.
            grid.FormulaEngine.cell = GridRangeInfo.GetAlphaLabel(col) + row;
            string value = grid.FormulaEngine.ComputedValue(parsedFormula);
            // Only a cell that still holds a formula gets the result written; otherwise its cached
            // parse is dropped, so a formula replaced by a plain value is no longer recomputed
            // from it.
            if (worksheet.GetCellType(row, col, false) == WorksheetImpl.TRangeValueType.Formula)
            {
                worksheet.SetCalculatedValue(row, col, value);
            }
            else
            {
                grid.Spreadsheet.ParsedFormulas.Remove(cell);
            }

            // Dependents are refreshed through RefreshDependencyCells, which clears
            // CalculatedValue around that pass.
            if (grid.FormulaEngine.PrecedentCells.ContainsKey(cell) && grid.FormulaEngine.PrecedentCells[cell] != null)
            {
                grid.RefreshDependencyCells(cell);
            }
        }

        /// <summary>
        /// Fills the spreadsheet's DirtyCells list with every cell reachable from precedentCell.
        /// </summary>
        private static void MarkDirtyCells(this WeltaTro weltaTro, SpreadsheetGrid grid, string precedentCell)
        {
            IList<string> dirtyCells = weltaTro.DirtyCells;
            grid.UpdateDirtyCells(dirtyCells, precedentCell);
        }

        /// <summary>
        /// Depth-first walk over the PrecedentCells table; a cell with no entry ends that branch. A
        /// cell already in dirtyCells is neither added nor followed again, which stops cycles and
        /// duplicates. For example, if A1 lists B1 and B1 lists C1, starting at A1 yields B1 and
        /// C1; if C1 also listed A1, A1 would be added once and the walk would stop there.
        /// </summary>
        private static void UpdateDirtyCells(this SpreadsheetGrid grid, IList<string> dirtyCells, string precedentCell)
        {
            if (grid.FormulaEngine.PrecedentCells[precedentCell] == null)
            {
                return;
            }

            // Cloned so the walk enumerates a fixed copy of the entry.
            Hashtable table = (Hashtable)((Hashtable)grid.FormulaEngine.PrecedentCells[precedentCell]).Clone();
            foreach (object value in table.Keys)
            {
                string cellRef = value as string;
                if (!dirtyCells.Contains(cellRef))
                {
                    dirtyCells.Add(cellRef);
                    grid.UpdateDirtyCells(dirtyCells, cellRef);
                }
            }
        }

        /// <summary>
        /// Supplies the value the formula engine reads for a referenced cell. A cell not marked
        /// dirty returns the worksheet's stored value, read by its formula result type. A dirty
        /// cell returns a value already computed in this pass, or one computed from ParsedFormulas
        /// and then cached in CalculatedValue. With IgnoreSubtotal set, the dirty check and the
        /// cache are both bypassed. A cell that needs computing but has no parsed formula yields an
        /// empty string.
        /// </summary>
        internal static string OnGetDependentCellValue(this WeltaTro spreadsheet, SpreadsheetGrid grid, int rowIndex, int colIndex)
        {
            WorksheetImpl mWorksheet = grid.Worksheet as WorksheetImpl;
            string value;
            string currentCell = grid.GetCellReference(rowIndex, colIndex);
            if (!grid.FormulaEngine.IgnoreSubtotal)
            {
                if (!spreadsheet.DirtyCells.Contains(currentCell))
                {
                    ExcelExportType type = GetExcelExportType(mWorksheet[rowIndex, colIndex]);
                    if (type == ExcelExportType.DateTime)
                    {
                        // Dates are formatted with the current culture's full date and time
                        // pattern.
                        return ((DateTime)mWorksheet.GetValue(rowIndex, colIndex, type, false, false)).ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FullDateTimePattern);
                    }
                    else
                    {
                        return mWorksheet.GetValue(rowIndex, colIndex, type, false, false).ToString();
                    }
                }

                if (spreadsheet.CalculatedValue.TryGetValue(currentCell, out value))
                {
                    return value;
                }
            }

            string parsedFormula;
            if (!spreadsheet.ParsedFormulas.TryGetValue(currentCell, out parsedFormula))
            {
                return string.Empty;
            }

            string calculatedValue = grid.FormulaEngine.ComputedValue(parsedFormula);
            // Values computed while IgnoreSubtotal is set are not cached, so they never reach
            // later reads in the same pass.
            if (!spreadsheet.CalculatedValue.ContainsKey(currentCell) && !grid.FormulaEngine.IgnoreSubtotal)
            {
                spreadsheet.CalculatedValue.Add(currentCell, calculatedValue);
            }

            grid.InvalidateCell(GridRangeInfo.Cell(rowIndex, colIndex), true);
            return calculatedValue;
        }

        /// <summary>
        /// Writes a computed result into the cell in the form its type needs. GetCellType is called
        /// here with true and masked with Formula, so any cell type that includes the formula flag
        /// keeps its formula and only gets a new result. Other cells get an error when the text
        /// starts with '#', such as #REF!, and a plain value otherwise.
        /// </summary>
        internal static void SetCalculatedValue(this WorksheetImpl mWorksheet, int row, int col, string value)
        {
            if ((mWorksheet.GetCellType(row, col, true) & WorksheetImpl.TRangeValueType.Formula) == WorksheetImpl.TRangeValueType.Formula)
            {
                mWorksheet.SetFormulaValue(row, col, value);
            }
            else if (!string.IsNullOrEmpty(value) && value[0] == '#')
            {
                mWorksheet.SetError(row, col, value);
            }
            else
            {
                mWorksheet.SetValue(row, col, value);
            }
        }

        /// <summary>
        /// Rebuilds the engine's dependency tables after rows or columns in gridrange are inserted
        /// or deleted. Both tables are cloned, and the live ones and ParsedFormulas are emptied,
        /// then refilled with shifted keys, precedents first. Only the precedent pass marks cells
        /// with #REF! on delete. The cleared parses are created again on demand by the
        /// recalculation methods.
        /// </summary>
        internal static void UpdateInsertDeleteFormulaCells(this SpreadsheetGrid grid, GridRangeInfo gridrange, bool isDelete)
        {
            if (grid.Spreadsheet.SuspendCalculation)
            {
                return;
            }

            if (grid.FormulaEngine.PrecedentCells == null || grid.FormulaEngine.PrecedentCells.Count < 1)
            {
                return;
            }

            Hashtable dependenth = (Hashtable)grid.FormulaEngine.DependentCells.Clone();
            Hashtable precedenth = (Hashtable)grid.FormulaEngine.PrecedentCells.Clone();
            grid.FormulaEngine.PrecedentCells.Clear();
            grid.FormulaEngine.DependentCells.Clear();
            grid.Spreadsheet.ParsedFormulas.Clear();
            grid.UpdateDependentPrecedentCells(gridrange, precedenth, true, isDelete);
            grid.UpdateDependentPrecedentCells(gridrange, dependenth, false, isDelete);
        }

        /// <summary>
        /// Splits a sheet-qualified key into sheet token, row and column, and returns the bare
        /// reference, such as C5. cellkeytext gets the token followed by that reference, and
        /// dependentcell_grid gets the grid registered for the token, or null when the lookup
        /// result is not a SpreadsheetGrid.
        /// </summary>
        internal static string GetDependentCellData(this SpreadsheetGrid grid, string key, out string cellsheet, out int cellrow, out int cellcol, out string cellkeytext, out SpreadsheetGrid dependentcell_grid)
        {
            cellsheet = grid.FormulaEngine.SheetToken(key);
            cellrow = grid.FormulaEngine.RowIndex(key);
            cellcol = grid.FormulaEngine.ColumnIndex(key);
            string newcell = GridRangeInfo.GetAlphaLabel(cellcol) + cellrow;
            cellkeytext = cellsheet + newcell;
            dependentcell_grid = FormulaEngine.GetSheetFamilyItem(grid).GetGridModelForToken(cellsheet) as SpreadsheetGrid;
            return newcell;
        }

        /// <summary>
        /// Marks with #REF! every cell listed in cell that lies outside the deleted block or on
        /// another sheet, then follows each marked cell's own entry in precedentcells. Cells inside
        /// the deleted block itself are skipped. When history is on, each cell's old calculated
        /// value is pushed as a HistoryCalculatedValueCommand before it is overwritten.
        /// </summary>
        internal static void RecursiveSetCalculatedValue(this SpreadsheetGrid grid, Hashtable precedentcells, Hashtable cell, GridRangeInfo gridrange)
        {
            foreach (object val in cell.Keys)
            {
                string cellkey = val.ToString();
                if (cellkey == string.Empty)
                {
                    continue;
                }

                int cellrow, cellcol;
                string cellsheet, cellkeytext;
                SpreadsheetGrid dependentcell_grid;
                grid.GetDependentCellData(cellkey, out cellsheet, out cellrow, out cellcol, out cellkeytext, out dependentcell_grid);
                if (!string.Equals(grid.SheetName, dependentcell_grid.SheetName) || !gridrange.IntersectsWith(GridRangeInfo.Cell(cellrow, cellcol)))
                {
                    if (string.Equals(grid.SheetName, dependentcell_grid.SheetName))
                    {
                        // A same-sheet cell past the deleted block first moves up or left by the
                        // block's size; for example, deleting rows 3 to 4 (height 2) moves a cell
                        // at row 7 to row 5.
                        if ((gridrange.IsCols && cellcol > gridrange.Right) || (gridrange.IsRows && cellrow > gridrange.Bottom))
                        {
                            cellrow = gridrange.IsRows && grid.FormulaEngine.RowIndex(cellkeytext) >= gridrange.Top ? grid.FormulaEngine.RowIndex(cellkeytext) - gridrange.Height : grid.FormulaEngine.RowIndex(cellkeytext);
                            cellcol = gridrange.IsCols && grid.FormulaEngine.ColumnIndex(cellkeytext) >= gridrange.Left ? grid.FormulaEngine.ColumnIndex(cellkeytext) - gridrange.Width : grid.FormulaEngine.ColumnIndex(cellkeytext);
                        }
                    }

                    if (grid.Spreadsheet.HistoryManager.Enabled)
                    {
                        var valueRange = dependentcell_grid.Worksheet[cellrow, cellcol];
                        grid.Spreadsheet.HistoryManager.Push(new HistoryCalculatedValueCommand(grid.Spreadsheet, dependentcell_grid.Worksheet as WorksheetImpl, cellrow, cellcol, grid.GetCalculatedValue(valueRange)));
                    }

                    (dependentcell_grid.Worksheet as WorksheetImpl).SetCalculatedValue(cellrow, cellcol, "#REF!");
                    if (precedentcells.ContainsKey(cellkey))
                    {
                        grid.RecursiveSetCalculatedValue(precedentcells, (Hashtable)precedentcells[cellkey], gridrange);
                    }
                }
            }
        }

        /// <summary>
        /// Copies one old dependency table into the engine's live table, with keys and listed cells
        /// shifted for the insert or delete in gridrange; isPrecedentCells selects the target
        /// table. The listed cells are shifted into valuesHT by PrecedentCellRowColIndex, and the
        /// key is shifted by the same rule. An entry is added only when at least one listed cell
        /// remains, and an existing key is never overwritten.
        /// </summary>
        internal static void UpdateDependentPrecedentCells(this SpreadsheetGrid grid, GridRangeInfo gridrange, Hashtable precedentcells, bool isPrecedentCells, bool isDelete)
        {
            foreach (object key in precedentcells.Keys)
            {
                Hashtable valuehashtable = precedentcells[key] as Hashtable;
                Hashtable valuesHT = new Hashtable();
                Hashtable hashtable = new Hashtable();
                SpreadsheetGrid dependentcell_grid = null;
                int cellrow = 0, cellcol = 0;
                string cellkeytext = string.Empty;
                string cellsheet = string.Empty;
                string newcell = string.Empty;
                // A range key is expanded into its cells, each checked against the deleted block.
                // When the loop ends, cellrow and cellcol hold the range's last cell, and the
                // rebuilt key is made from that cell.
                if (grid.FormulaEngine.IsRange(key.ToString()))
                {
                    foreach (string cell in grid.FormulaEngine.GetCellsFromArgs(key.ToString()))
                    {
                        newcell = grid.GetDependentCellData(cell, out cellsheet, out cellrow, out cellcol, out cellkeytext, out dependentcell_grid);
                        // A precedent on this sheet inside the deleted block turns its dependents
                        // into #REF! instead of being carried over.
                        if (isPrecedentCells && isDelete && string.Equals(grid.SheetName, dependentcell_grid.SheetName) && gridrange.IntersectsWith(GridRangeInfo.Cell(cellrow, cellcol)))
                        {
                            grid.RecursiveSetCalculatedValue(precedentcells, valuehashtable, gridrange);
                        }
                        else
                        {
                            hashtable = valuehashtable;
                            grid.PrecedentCellRowColIndex(gridrange, hashtable, isDelete, ref valuesHT);
                        }
                    }
                }
                else if (key.ToString() != string.Empty)
                {
                    newcell = grid.GetDependentCellData(key.ToString(), out cellsheet, out cellrow, out cellcol, out cellkeytext, out dependentcell_grid);
                    if (isPrecedentCells && isDelete && string.Equals(grid.SheetName, dependentcell_grid.SheetName) && gridrange.IntersectsWith(GridRangeInfo.Cell(cellrow, cellcol)))
                    {
                        grid.RecursiveSetCalculatedValue(precedentcells, valuehashtable, gridrange);
                        // The deleted precedent gets no new entry.
                        continue;
                    }

                    hashtable = valuehashtable;
                    grid.PrecedentCellRowColIndex(gridrange, hashtable, isDelete, ref valuesHT);
                }

                if (valuesHT.Count > 0)
                {
                    // Shift rule: only cells on this grid's sheet past the block's right or bottom
                    // edge move, back by the block's size on delete and forward on insert; for
                    // example, inserting rows 3 to 4 moves a key at row 7 to row 9.
                    if (string.Equals(grid.SheetName, dependentcell_grid.SheetName))
                    {
                        if ((gridrange.IsCols && cellcol > gridrange.Right) || (gridrange.IsRows && cellrow > gridrange.Bottom))
                        {
                            if (isDelete)
                            {
                                cellrow = gridrange.IsRows && grid.FormulaEngine.RowIndex(cellkeytext) >= gridrange.Top ? grid.FormulaEngine.RowIndex(cellkeytext) - gridrange.Height : grid.FormulaEngine.RowIndex(cellkeytext);
                                cellcol = gridrange.IsCols && grid.FormulaEngine.ColumnIndex(cellkeytext) >= gridrange.Left ? grid.FormulaEngine.ColumnIndex(cellkeytext) - gridrange.Width : grid.FormulaEngine.ColumnIndex(cellkeytext);
                            }
                            else
                            {
                                cellrow = gridrange.IsRows && grid.FormulaEngine.RowIndex(cellkeytext) >= gridrange.Top ? grid.FormulaEngine.RowIndex(cellkeytext) + gridrange.Height : grid.FormulaEngine.RowIndex(cellkeytext);
                                cellcol = gridrange.IsCols && grid.FormulaEngine.ColumnIndex(cellkeytext) >= gridrange.Left ? grid.FormulaEngine.ColumnIndex(cellkeytext) + gridrange.Width : grid.FormulaEngine.ColumnIndex(cellkeytext);
                            }
                        }
                    }

                    newcell = GridRangeInfo.GetAlphaLabel(cellcol) + cellrow;
                    cellkeytext = cellsheet + newcell;
                    if (isPrecedentCells)
                    {
                        if (!grid.FormulaEngine.PrecedentCells.ContainsKey(cellkeytext))
                        {
                            grid.FormulaEngine.PrecedentCells.Add(cellkeytext, valuesHT);
                        }
                    }
                    else
                    {
                        if (!grid.FormulaEngine.DependentCells.ContainsKey(cellkeytext))
                        {
                            grid.FormulaEngine.DependentCells.Add(cellkeytext, valuesHT);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shifts each cell listed in valuehashtable into valuesHT, expanding range entries into
        /// their cells. On delete, cells of this sheet inside the deleted block are dropped; every
        /// other cell goes to DependentcellRowColIndex on the grid that owns it.
        /// </summary>
        internal static void PrecedentCellRowColIndex(this SpreadsheetGrid grid, GridRangeInfo gridrange, Hashtable valuehashtable, bool isDelete, ref Hashtable valuesHT)
        {
            if (valuehashtable != null)
            {
                foreach (object val in valuehashtable.Keys)
                {
                    string keytext = val.ToString();
                    SpreadsheetGrid dependentcell_grid;
                    int cellrow, cellcol;
                    string newcell = string.Empty;
                    string cellsheet = string.Empty;
                    string cellkeytext = string.Empty;

                    if (grid.FormulaEngine.IsRange(keytext.ToString()))
                    {
                        foreach (string cell in grid.FormulaEngine.GetCellsFromArgs(keytext.ToString()))
                        {
                            // The output names cross here: cellkeytext receives the bare reference
                            // and newcell the sheet-qualified key. They are passed crossed again
                            // below, so inside DependentcellRowColIndex its cellkeytext parameter
                            // holds the sheet-qualified key.
                            cellkeytext = grid.GetDependentCellData(cell, out cellsheet, out cellrow, out cellcol, out newcell, out dependentcell_grid);
                            if (!isDelete || !string.Equals(grid.SheetName, dependentcell_grid.SheetName) || !gridrange.IntersectsWith(GridRangeInfo.Cell(cellrow, cellcol)))
                            {
                                dependentcell_grid.DependentcellRowColIndex(grid, gridrange, newcell, cellsheet, cellkeytext, cellrow, cellcol, isDelete, ref valuesHT);
                            }
                        }
                    }
                    else if (keytext != string.Empty)
                    {
                        cellkeytext = grid.GetDependentCellData(keytext, out cellsheet, out cellrow, out cellcol, out newcell, out dependentcell_grid);
                        if (!isDelete || !string.Equals(grid.SheetName, dependentcell_grid.SheetName) || !gridrange.IntersectsWith(GridRangeInfo.Cell(cellrow, cellcol)))
                        {
                            dependentcell_grid.DependentcellRowColIndex(grid, gridrange, newcell, cellsheet, cellkeytext, cellrow, cellcol, isDelete, ref valuesHT);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shifts one cell by the insert or delete rule and adds its new sheet-qualified key to
        /// valuesHT once; repeated calls for cells of the same range add no duplicates. Row and
        /// column are read back from cellkeytext, which must be sheet-qualified. The sheet of
        /// dependentcell_grid is compared by name with grid, the grid being edited.
        /// </summary>
        internal static void DependentcellRowColIndex(this SpreadsheetGrid dependentcell_grid, SpreadsheetGrid grid, GridRangeInfo gridrange, string cellkeytext, string cellsheet, string newcell, int cellrow, int cellcol, bool isDelete, ref Hashtable valuesHT)
        {
            if (string.Equals(grid.SheetName, dependentcell_grid.SheetName))
            {
                if ((gridrange.IsCols && cellcol > gridrange.Right) || (gridrange.IsRows && cellrow > gridrange.Bottom))
                {
                    if (isDelete)
                    {
                        cellrow = gridrange.IsRows && grid.FormulaEngine.RowIndex(cellkeytext) >= gridrange.Top ? grid.FormulaEngine.RowIndex(cellkeytext) - gridrange.Height : grid.FormulaEngine.RowIndex(cellkeytext);
                        cellcol = gridrange.IsCols && grid.FormulaEngine.ColumnIndex(cellkeytext) >= gridrange.Left ? grid.FormulaEngine.ColumnIndex(cellkeytext) - gridrange.Width : grid.FormulaEngine.ColumnIndex(cellkeytext);
                    }
                    else
                    {
                        cellrow = gridrange.IsRows && grid.FormulaEngine.RowIndex(cellkeytext) >= gridrange.Top ? grid.FormulaEngine.RowIndex(cellkeytext) + gridrange.Height : grid.FormulaEngine.RowIndex(cellkeytext);
                        cellcol = gridrange.IsCols && grid.FormulaEngine.ColumnIndex(cellkeytext) >= gridrange.Left ? grid.FormulaEngine.ColumnIndex(cellkeytext) + gridrange.Width : grid.FormulaEngine.ColumnIndex(cellkeytext);
                    }
                }
            }

            // newcell and cellkeytext are rebuilt from the final row and column, whether they were
            // shifted or not.
            newcell = GridRangeInfo.GetAlphaLabel(cellcol) + cellrow;
            cellkeytext = cellsheet + newcell;
            if (!valuesHT.ContainsKey(cellkeytext))
            {
                valuesHT.Add(cellkeytext, cellkeytext);
            }
        }

        /// <summary>
        /// Parses the queried cell's value into ParsedFormulas when it has no entry yet, then
        /// parses the formulas it draws on. A cell that is already cached returns at once without
        /// walking its references; with a null Model nothing is added, but the walk still runs.
        /// </summary>
        internal static void OnUpdateColumn(SpreadsheetGrid grid, SpreadsheetQueryRangeEventArgs args)
        {
            string currentCell = grid.GetCellReference(args.Cell.RowIndex, args.Cell.ColumnIndex);
            if (grid.Spreadsheet.ParsedFormulas.ContainsKey(currentCell))
            {
                return;
            }

            if (grid.Model != null)
            {
                grid.Model.FormulaEngine.cell = currentCell;
                grid.Spreadsheet.ParsedFormulas.Add(currentCell, grid.Model.FormulaEngine.Parse(args.CellValue.ToString()));
            }

            grid.ReverseRecursiveParsing(currentCell);
        }

        /// <summary>
        /// Walks the DependentCells table from cell, parses each listed cell that holds a formula
        /// and has no cached parse, and recurses into it. The cached-key and HasFormula checks end
        /// the walk, so a cycle stops once its cells are cached. Sheet names come from the sheet
        /// family, and the owning grids come from GridCollection.
        /// </summary>
        private static void ReverseRecursiveParsing(this SpreadsheetGrid grid, string cell)
        {
            if (grid.FormulaEngine.DependentCells[cell] == null)
            {
                return;
            }

            Hashtable table = (Hashtable)((Hashtable)grid.FormulaEngine.DependentCells[cell]).Clone();
            foreach (object value in table.Keys)
            {
                string key = value as string;
                if (key == null)
                {
                    continue;
                }

                string depSheetToken = grid.FormulaEngine.SheetToken(key);
                int depRow = grid.FormulaEngine.RowIndex(key);
                int depCol = grid.FormulaEngine.ColumnIndex(key);

                string sheetName = FormulaEngine.GetSheetFamilyItem(grid).GetSheetNameForToken(depSheetToken).ToString();
                string cellRef = GridRangeInfo.GetAlphaLabel(depCol) + depRow;
                SpreadsheetGrid dependentcellgrid = grid.Spreadsheet.GridCollection[sheetName];
                // The engine's current cell is set before parsing so relative references resolve
                // against the listed cell.
                dependentcellgrid.FormulaEngine.cell = cellRef;
                if (grid.Spreadsheet.ParsedFormulas.ContainsKey(depSheetToken + cellRef))
                {
                    continue;
                }

                XLSIORange destRange = grid.Worksheet.Workbook.Worksheets[sheetName].Range[cellRef];
                if (!dependentcellgrid.Worksheet.HasFormula(depRow, depCol))
                {
                    continue;
                }

                grid.Spreadsheet.ParsedFormulas.Add(depSheetToken + cellRef, dependentcellgrid.FormulaEngine.Parse(destRange.Value));
                grid.ReverseRecursiveParsing(key);
            }
        }

        /// <summary>
        /// Returns null only when GridCollection is empty; otherwise sheetName is looked up in
        /// GridCollection directly.
        /// </summary>
        internal static SpreadsheetGrid GetGrid(WeltaTro weltaTro, string sheetName)
        {
            if (weltaTro.GridCollection.Count == 0)
            {
                return null;
            }

            return weltaTro.GridCollection[sheetName];
        }

        /// <summary>
        /// Rebuilds SheetCollection from the workbook part's XML, mapping each sheet's sheetId
        /// attribute to its name attribute. Elements are matched by local name, so the namespace is
        /// not checked. A null SheetCollection leaves everything unchanged.
        /// </summary>
        internal static void SetWorksheetNames(this WeltaTro weltaTro, string xml)
        {
            XDocument doc = XDocument.Parse(xml);
            if (weltaTro.SheetCollection == null)
            {
                return;
            }

            weltaTro.SheetCollection.Clear();
            if (doc.Root == null)
            {
                return;
            }

            // Selects the children of each sheets element found directly under the root.
            foreach (XElement sheet in doc.Root.Elements().Where(element => element.Name.LocalName == "sheets").SelectMany((XElement element) => element.Elements(), (element, one) => one))
            {
                if (weltaTro.isDisposingInstance)
                {
                    return;
                }

                weltaTro.SheetCollection.Add(sheet.Attribute("sheetId").Value, sheet.Attribute("name").Value);

                SpreadsheetGrid grid;
                weltaTro.GridCollection.TryGetValue(sheet.Attribute("name").Value, out grid);
            }
        }

        /// <summary>
        /// On a low-priority dispatcher call, reparses and recomputes each cached formula cell
        /// whose current result is an error value. It runs as async void, so the caller does not
        /// wait for it.
        /// </summary>
        internal static async void OnInsertingNameRange(this WeltaTro weltaTro)
        {
            await weltaTro.Dispatcher.RunAsync(CoreDispatcherPriority.Low, delegate()
            {
                // A copy is enumerated because ParseandCompute removes and re-adds entries in
                // ParsedFormulas while this loop runs.
                var formulas = new Dictionary<string, string>(weltaTro.ParsedFormulas);
                SpreadsheetGrid grid = weltaTro.ActiveGrid;
                foreach (var formula in formulas.Keys)
                {
                    string sheetToken = grid.FormulaEngine.SheetToken(formula);
                    int row = grid.FormulaEngine.RowIndex(formula);
                    int col = grid.FormulaEngine.ColumnIndex(formula);
                    SpreadsheetGrid gr = FormulaEngine.GetSheetFamilyItem(grid).GetGridModelForToken(sheetToken) as SpreadsheetGrid;
                    if (gr == null)
                    {
                        return;
                    }

                    WorksheetImpl mWorksheet = gr.Worksheet as WorksheetImpl;
                    XLSIORange range = mWorksheet[row, col];
                    if (range.HasFormulaErrorValue)
                    {
                        string cellRef = GridRangeInfo.GetAlphaLabel(col) + row;
                        // The sheet-qualified reference serves both as the cache key and as the
                        // key for the dependency lookup.
                        gr.ParseandCompute(mWorksheet, sheetToken + cellRef, sheetToken + cellRef, range.Value, row, col);
                        gr.InvalidateCell(row, col);
                    }
                }

                formulas.Clear();
            });
        }

        /// <summary>
        /// Recomputes and redraws the formula cells that depend on the deleted name in the
        /// precedent table, so they now show the error for the missing name. Empty or non-formula cells are
        /// skipped.
        /// </summary>
        internal static void OnDeletingNameRange(this WeltaTro weltaTro, string referToRange)
        {
            SpreadsheetGrid grid = weltaTro.ActiveGrid;
            if (grid.FormulaEngine.PrecedentCells[referToRange] == null)
            {
                return;
            }

            // Cloned because ParseandCompute can change the engine's tables during the loop.
            Hashtable table = (Hashtable)((Hashtable)grid.FormulaEngine.PrecedentCells[referToRange]).Clone();
            foreach (object value in table.Keys)
            {
                object sourceRange = value;
                if (sourceRange.ToString() != string.Empty)
                {
                    string cellRef = value as string;
                    string sheetToken = grid.FormulaEngine.SheetToken(cellRef);
                    int row = grid.FormulaEngine.RowIndex(cellRef);
                    int col = grid.FormulaEngine.ColumnIndex(cellRef);
                    SpreadsheetGrid gr = FormulaEngine.GetSheetFamilyItem(grid).GetGridModelForToken(sheetToken) as SpreadsheetGrid;
                    // Empty and non-formula cells are skipped; only formula cells are reparsed and
                    // redrawn.
                    if (gr != null && (string.IsNullOrEmpty(gr.Worksheet.Range[row, col].Value) || !gr.Worksheet.HasFormula(row, col)))
                    {
                        continue;
                    }

                    if (gr == null)
                    {
                        return;
                    }

                    WorksheetImpl mWorksheet = gr.Worksheet as WorksheetImpl;
                    XLSIORange range = mWorksheet[row, col];
                    string cell = GridRangeInfo.GetAlphaLabel(col) + row;
                    gr.ParseandCompute(mWorksheet, sheetToken + cell, sheetToken + cell, range.Value, row, col);
                    gr.InvalidateCell(GridRangeInfo.Cell(row, col), true);
                }
            }
        }

        /// <summary>
        /// Recomputes the dependents of every cell in EditedCells, each through the grid its sheet
        /// token names, and then empties the list so no entry is handled twice.
        /// ParseXLSFormatFormulas and ParseCalcChainFormulas call it when parsing finishes.
        /// </summary>
        private static void RecalculateEditedCells(WeltaTro weltaTro)
        {
            SpreadsheetGrid grid = weltaTro.ActiveGrid;
            foreach (string entry in weltaTro.EditedCells)
            {
                string cellSheetToken = grid.FormulaEngine.SheetToken(entry);
                (FormulaEngine.GetSheetFamilyItem(grid).GetGridModelForToken(cellSheetToken) as SpreadsheetGrid).RecalculateDependencyCells(entry);
            }

            weltaTro.EditedCells.Clear();
        }

        /// <summary>
        /// Maps the kind of a formula cell's cached result to the export type used to read it. The
        /// checks run string, boolean, date, number in that order, and a cell matching none of them
        /// is read as Int.
        /// </summary>
        private static ExcelExportType GetExcelExportType(XLSIORange range)
        {
            ExcelExportType type = ExcelExportType.Int;
            if (range.HasFormulaStringValue)
            {
                type = ExcelExportType.String;
            }
            else if (range.HasFormulaBoolValue)
            {
                type = ExcelExportType.Boolean;
            }
            else if (range.HasFormulaDateTime)
            {
                type = ExcelExportType.DateTime;
            }
            else if (range.HasFormulaNumberValue)
            {
                type = ExcelExportType.Double;
            }

            return type;
        }

        /// <summary>
        /// True only when the cell's type, read with false rather than the true used in
        /// SetCalculatedValue, equals Formula exactly.
        /// </summary>
        internal static bool HasFormula(this IWorksheet worksheet, int row, int col)
        {
            return (worksheet as WorksheetImpl).GetCellType(row, col, false) == WorksheetImpl.TRangeValueType.Formula;
        }

        /// <summary>
        /// Resets all formula state held by the spreadsheet before an old instance is dropped.
        /// Grids are unregistered from the engine first, then caches, counters and lists are
        /// cleared and the parsing flag is reset. grid is only checked for null.
        /// </summary>
        internal static void OnDisposingOldInstance(this WeltaTro weltaTro, SpreadsheetGrid grid)
        {
            if (weltaTro == null || grid == null)
            {
                throw new ArgumentException("Parameter cannot be null");
            }

            weltaTro.UnregisterFromFormulaEngine();
            weltaTro.ParsedFormulas.Clear();
            weltaTro.ParsedFormulaCount = 0;
            weltaTro.TotalFormulasCount = 0;
            weltaTro.EditedCells.Clear();
            weltaTro.CalculatedValue.Clear();
            weltaTro.SheetCollection.Clear();
            weltaTro.DirtyCells.Clear();
            weltaTro.FormulaCellsList = null;
            weltaTro.IsFormulaParsingInProgress = false;
        }

        /// <summary>
        /// Registers the grid in the engine's sheet family under name and turns on
        /// ForceParsingOfLibraryFunctionArguments for it.
        /// </summary>
        internal static void RegisterIntoFormulaEngine(this SpreadsheetGrid grid, string name, int sheetFamilyId)
        {
            FormulaEngine.RegisterGridAsSheet(name, grid, sheetFamilyId);
            grid.FormulaEngine.ForceParsingOfLibraryFunctionArguments = true;
        }

        internal static void UnregisterFromFormulaEngine(this WeltaTro weltaTro)
        {
            foreach (KeyValuePair<string, SpreadsheetGrid> entry in weltaTro.GridCollection)
            {
                FormulaEngine.UnregisterGridAsSheet(entry.Key, entry.Value);
            }
        }

        /// <summary>
        /// On a low-priority dispatcher call, removes every cached parse whose key starts with
        /// sheetRef. ToList takes a snapshot of the keys, so entries can be removed while the loop
        /// runs.
        /// </summary>
        internal static async void OnSheetDeleting(this WeltaTro spreadsheet, string sheetRef)
        {
            await spreadsheet.Dispatcher.RunAsync(CoreDispatcherPriority.Low, delegate()
            {
                foreach (string key in spreadsheet.ParsedFormulas.Keys.ToList().Where(key => key.StartsWith(sheetRef)))
                {
                    spreadsheet.ParsedFormulas.Remove(key);
                }
            });
        }

        /// <summary>
        /// Builds the sheet-qualified key used throughout: token, then column label, then row. It
        /// throws when the grid has no token.
        /// </summary>
        internal static string GetCellReference(this SpreadsheetGrid grid, int row, int col)
        {
            return grid.GetSheetToken(true) + GridRangeInfo.GetAlphaLabel(col) + row;
        }

        /// <summary>
        /// Looks up the grid's sheet token in its sheet family. With canThrowException false, a
        /// missing family or token gives an empty string, which the loading code treats as a reason
        /// to skip the cell; with true, either case throws ArgumentException.
        /// </summary>
        internal static string GetSheetToken(this SpreadsheetGrid grid, bool canThrowException)
        {
            GridSheetFamilyItem item = FormulaEngine.GetSheetFamilyItem(grid);
            if (item == null)
            {
                if (canThrowException)
                {
                    throw new ArgumentException("Can't get token for specified grid because family is null");
                }

                return string.Empty;
            }

            object token = item.GetTokenForGridModel(grid);
            if (token == null)
            {
                if (canThrowException)
                {
                    throw new ArgumentException("Can't get token for specified grid");
                }

                return string.Empty;
            }

            return token.ToString();
        }
    }
}
