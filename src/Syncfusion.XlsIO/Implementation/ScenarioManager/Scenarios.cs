using Syncfusion.XlsIO.Implementation.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
#if UWP
using Windows.UI;
#else
using System.Drawing;
#endif

namespace Syncfusion.XlsIO.Implementation.ScenarioManager
{
    /// <summary>
    /// Class for work induvidual Scenarios Names.
    /// </summary>
    class Scenarios : CollectionBaseEx<IScenario>, IScenarios
    {
        #region Fields
        /// <summary>
        /// Parent worksheet; the summary sheet is inserted at this sheet's index and result cells
        /// are recalculated on it.
        /// </summary>
        WorksheetImpl m_worksheet;

        /// <summary>
        /// Name of the scenario last applied by Scenario.Show; the summary copies its values into
        /// the Current Values column.
        /// </summary>
        string m_lastchangingscenario;

        bool m_isShow;


        /// <summary>
        /// Position of the last shown scenario in this collection, stored by Scenario.Show.
        /// </summary>
        int m_lastChaningIndexValues;
        IRange m_resultantCells;

        #endregion

        #region IScenario Members

        /// <summary>
        /// Access to the Count property.
        /// Scenario count.
        /// </summary>
        public int Count
        {
            get { return base.Count; }
        }

        /// <summary>
        /// Special for indexer.
        /// Access to the object.
        /// Gets IScenario object.
        /// </summary>
        public IScenario this[int index]
        {
            get{ return InnerList[index];}
        }

        /// <summary>
        /// Access to the object by name.
        /// Gets IScenario object.
        /// </summary>
        /// <param name="name">Name of scenario.</param>
        /// <returns></returns>
        public IScenario this[string name]
        {
            // Linear search by exact, case-sensitive name; returns the first match or null when
            // none matches.
            get
            {
                foreach (IScenario scenario in InnerList)
                {
                    if (scenario.Name == name)
                        return scenario;
                }

                return null;
            }
        }

        public IRange ResultCells
        {
            get
            {
                return m_resultantCells;
            }
            internal set
            {
                m_resultantCells = value;
            }

        }

        #endregion
        #region Internal - Properties

        /// <summary>
        /// Worksheet parent.
        /// </summary>
        internal WorksheetImpl Worksheet
        {
            get { return m_worksheet; }
            set { m_worksheet = value; }
        }

        internal bool ShowValue
        {
            get { return m_isShow; }
            set { m_isShow = value; }
        }

        internal string LastChangingScenario
        {
            get { return m_lastchangingscenario; }
            set { m_lastchangingscenario = value; }
        }

        internal int LastChangingIndexValues
        {
            get { return m_lastChaningIndexValues; }
            set { m_lastChaningIndexValues = value; }
        }

        #endregion

        #region Internal - Methods
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="worksheet">Worksheet parent.</param>
        /// <param name="application">Application object for this collection.</param>
        internal Scenarios(WorksheetImpl worksheet, IApplication application)
            : base(application, worksheet)
        {
            Worksheet = worksheet;
        }
        #endregion
        #region IScenario Methods

        /// <summary>
        /// Creates a new Scenario object.
        /// </summary>
        /// <param name="name">The name of scenario.</param>
        /// <param name="changingCell">Result range.</param>
        /// <param name="value">Scenario value.</param>
        /// <returns>Scenario Object.</returns>
        public IScenario Add(string name, IRange changingCell, object value)
        {
            // Wraps the single value in a one-item list so both overloads store scenarios the same
            // way.
            return Add(name, changingCell, new List<object>(new[] { value }));
        }


        /// <summary>
        /// Creates a new Scenario object.
        /// </summary>
        /// <param name="name">The name of scenario.</param>
        /// <param name="changingCells">Result range.</param>
        /// <param name="values">Scenario values.</param>
        /// <returns>Scenario Object.</returns>
        public IScenario Add(string name, IRange changingCells, List<object> values)
        {
            // Search for other.
            foreach (IScenario otherScenario in this)
            {
                // Names are compared exactly, so names differing only in case are both accepted.
                if (otherScenario.Name == name)
                {
                    throw new ArgumentException("Scenario names must be unique.");
                }
            }

            // Stays null when the sheet has no parent workbook, so the scenario then has no
            // comment.
            string comment = null;

            WorkbookImpl workbook = Worksheet.ParentWorkbook;
            if (workbook != null)
            {
                IBuiltInDocumentProperties builtin = workbook.BuiltInDocumentProperties;
                // The note uses the workbook author and creation date, not the current user or
                // time.
                comment = "\nCreated by " + builtin.Author + " on " + builtin.CreationDate.ToString("d");
            }

            bool isLocked = true;

            bool hidden = false;

            IScenario result = new Scenario(this, name, changingCells, values, comment, isLocked, hidden);
            // The duplicate check above runs before adding, so a failed Add leaves the collection
            // unchanged.
            base.Add(result);

            return result;
        }


        /// <summary>
        /// Builds a new summary sheet: one column per scenario from column F, the changing cells
        /// from row 5, then the result cells, then a three-line note.
        /// </summary>
        public void CreateSummary(IRange resultantcells)
        {
            int startRow = 2;

            int startColumn = 2;
            int scenariostartrow = 5;
            // Derived from startRow, not startColumn: 2 + 4 gives column 6, the first scenario
            // column.
            int scenariostartcolumn = startRow + 4;

            IWorksheet summaryWorksheet = m_worksheet.ParentWorkbook.Worksheets.Create();
            summaryWorksheet.IsGridLinesVisible = false;

            string name = "Scenario Summary";
            int GenerateNum = 0;

            // Appends a counter until the name is free, e.g. "Scenario Summary 1", then "Scenario
            // Summary 2".
            while (m_worksheet.ParentWorkbook.Worksheets[name] != null)
            {
                GenerateNum++;
                name = "Scenario Summary " + GenerateNum;
            }
            summaryWorksheet.Name = name;

            int index = m_worksheet.Index;
            // Moves the summary sheet to this sheet's index.
            summaryWorksheet.Move(index);

            summaryWorksheet.Range[startRow, startColumn].Text = "Scenario Summmay";
            // Overwritten below; the used range is read again once the changing cells are written.
            IRange range = summaryWorksheet.UsedRange;

            summaryWorksheet.Range[startRow + 1, 4].Text = "Current Values:";
            summaryWorksheet.Range[startRow + 3, startColumn].Text = "Changing Cells:";
            

            // The argument order differs from the parameter names: AddChangingCells gets column 6
            // as scenariostartRow and row 5 as scenariostartColumn, and uses them the other way
            // round.
            AddChangingCells(summaryWorksheet, startRow, scenariostartcolumn, scenariostartrow, startColumn);
            // Labels go in column C from row 6, one row per distinct changing cell, matching the
            // value rows written from row 5 onward.
            SaveChangingCellIntoNameManager(summaryWorksheet, startRow + 4, startColumn + 1);

            // The used range now covers the title, headers and all changing-cell rows; the styles
            // below are placed relative to it.
            range = summaryWorksheet.UsedRange;
            IRange cell1 = summaryWorksheet.Range[range.Row, range.Column, range.Row, range.LastColumn];

            cell1.CellStyle.Font.Bold = true;
            cell1.CellStyle.Font.Size = 12;
            cell1.CellStyle.Font.Color = ExcelKnownColors.White;
            cell1.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;

            IRange cell3 = summaryWorksheet.Range[range.Row + 1, range.Column, range.Row + 1, range.LastColumn];
            cell3.CellStyle.Font.Color = ExcelKnownColors.White;
            cell3.CellStyle.HorizontalAlignment = ExcelHAlign.HAlignRight;
            cell3.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

            IRange cell4 = summaryWorksheet.Range[range.Row + 2, range.Column, range.Row + 2, range.LastColumn];
            cell4.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
            cell4.CellStyle.Font.Size = 8;

            IRange cell5 = summaryWorksheet.Range[range.Row, range.Column, range.Row + 1, range.LastColumn];
            cell5.CellStyle.Color = Color.FromArgb(255, 128, 0, 128);

            IRange cell6 = summaryWorksheet.Range[range.Row + 3, range.Column, range.Row + 3, range.LastColumn];
            cell6.CellStyle.Font.Color = ExcelKnownColors.Dark_blue;
            cell6.CellStyle.Font.Bold = true;
            cell6.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

            IRange cell7 = summaryWorksheet.Range[range.Row + 4, range.Column + 1, range.LastRow, range.Column + 1];
            cell7.CellStyle.Font.Bold = true;
            summaryWorksheet.Range[startRow + 4, startColumn + 1].AutofitColumns();

            //For grouping - Shows minus and plus
            IRange rgCellGroup3 = summaryWorksheet.Range[range.Row, range.Column + 2, range.Row, range.LastColumn];
            // Column group over the scenario columns, shown expanded.
            rgCellGroup3.Group(ExcelGroupBy.ByColumns, true);
            rgCellGroup3.ExpandGroup(ExcelGroupBy.ByColumns, ExpandCollapseFlags.ExpandParent);

            IRange rgCellGroup = summaryWorksheet.Range[range.Row + 2, range.Column, range.Row + 2, range.LastColumn];
            // The comment row is put in a collapsed row group, so the author and date notes start
            // out hidden.
            rgCellGroup.Group(ExcelGroupBy.ByRows, false);
            rgCellGroup.CollapseGroup(ExcelGroupBy.ByRows);

            IRange rgCellGroup2 = summaryWorksheet.Range[range.Row + 4, range.Column, range.LastRow, range.LastColumn];
            rgCellGroup2.Group(ExcelGroupBy.ByRows, true);
            rgCellGroup2.ExpandGroup(ExcelGroupBy.ByRows, ExpandCollapseFlags.ExpandParent);
            //for grouping-ends

            //Result cells
            int normalrow = range.LastRow + 1;
            summaryWorksheet.Range[range.LastRow + 1, startColumn].Text = "Result Cells:";

            IRange rgResultantCells = summaryWorksheet.Range[range.LastRow + 1, range.Column, range.LastRow + 1, range.LastColumn];
            rgResultantCells.CellStyle.Font.Color = ExcelKnownColors.Dark_blue;
            rgResultantCells.CellStyle.Font.Bold = true;
            rgResultantCells.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
            rgResultantCells.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;


            // Read again so the result rows start below the header just written.
            range = summaryWorksheet.UsedRange;

            // The argument order differs from the parameter names: AddResultCells gets the start
            // row first and column 5 as scenariostartColumn.
            AddResultCells(summaryWorksheet, range.LastRow + 1, scenariostartrow, startColumn, resultantcells);
            AddResultantCellNameManager(summaryWorksheet, range.LastRow + 1, startColumn + 1, resultantcells);

            range = summaryWorksheet.UsedRange;
            // Bolds the result cell labels in column C, from the row after the header down to the
            // last used row.
            summaryWorksheet.Range[normalrow + 1, startColumn + 1, range.LastRow, startColumn + 1].CellStyle.Font.Bold = true;


            IRange rgCellGroup4 = summaryWorksheet.Range[normalrow + 1, range.Column, range.LastRow, range.LastColumn];
            rgCellGroup4.Group(ExcelGroupBy.ByRows, true);
            rgCellGroup4.ExpandGroup(ExcelGroupBy.ByRows, ExpandCollapseFlags.ExpandParent);

            // range was read after the result rows were written, so this border lies under the
            // last result row.
            IRange summaryBottomBorder = summaryWorksheet.Range[range.LastRow, range.Column, range.LastRow, range.LastColumn];
            summaryBottomBorder.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

            //Adding comments. 
            summaryWorksheet.Range[range.LastRow + 1, range.Column, range.LastRow + 1, range.Column].Text = "Notes:  Current Values column represents values of changing cells at";
            summaryWorksheet.Range[range.LastRow + 2, range.Column, range.LastRow + 2, range.Column].Text = "time Scenario Summary Report was created.  Changing cells for each";
            summaryWorksheet.Range[range.LastRow + 3, range.Column, range.LastRow + 3, range.Column].Text = "scenario are highlighted in gray.";

         
        }

        /// <summary>
        /// Writes each scenario's name, comment and values into its own column; a cell used by more
        /// than one scenario shares one row.
        /// </summary>
        private void AddChangingCells(IWorksheet summaryWorksheet, int startRow, int scenariostartRow, int scenariostartColumn, int startColumn)
        {
            // Maps a cell address to the summary row already assigned to it.
            Dictionary<string, int> keyValuePairs = new Dictionary<string, int>();
            foreach (IScenario scenario in this)
            {
                //Bind Scenario Name into summary
                summaryWorksheet.Range[startRow + 1, scenariostartColumn].Text = scenario.Name;
                summaryWorksheet.Range[startRow + 2, scenariostartColumn].Text = scenario.Comment;

                foreach (IRange range in scenario.ChangingCells)
                {
                    if (keyValuePairs.ContainsKey(range.AddressLocal))
                    {
                        int Selectedscnariocolumn = keyValuePairs[range.AddressLocal];
                        // The value is written to the row first given to this address.
                        AddChangingcellValues(summaryWorksheet, scenario, Selectedscnariocolumn, scenariostartColumn, range.AddressLocal);
                        if (LastChangingScenario == scenario.Name)
                        {
                            AddChangingcellValues(summaryWorksheet, scenario, Selectedscnariocolumn, startColumn + 2, range.AddressLocal);
                            // The Current Values copy is painted white, replacing the gray set by
                            // AddChangingcellValues.
                            summaryWorksheet.Range[Selectedscnariocolumn, startColumn + 2].CellStyle.Color = Color.FromArgb(255, 255, 255, 255);
                        }
                    }
                    else
                    {
                        AddChangingcellValues(summaryWorksheet, scenario, scenariostartRow, scenariostartColumn, range.AddressLocal);
                        if (LastChangingScenario == scenario.Name)
                        {
                            AddChangingcellValues(summaryWorksheet, scenario, scenariostartRow, startColumn + 2, range.AddressLocal);
                            summaryWorksheet.Range[scenariostartRow, startColumn + 2].CellStyle.Color = Color.FromArgb(255, 255, 255, 255);
                        }
                        keyValuePairs.Add(range.AddressLocal, scenariostartRow);
                        // Only a new address takes a new row, so rows stay in the order cells are
                        // first seen across scenarios.
                        scenariostartRow++;
                    }
                }
                // Each scenario takes the next column, in collection order.
                scenariostartColumn++;
            }

            summaryWorksheet.Range.AutofitColumns();
        }

        /// <summary>
        /// Finds the cell with the given address among the scenario's changing cells and writes the
        /// value at the same position. Cells past the end of Values are skipped.
        /// </summary>
        private void AddChangingcellValues(IWorksheet worksheet, IScenario scenario, int startRow, int startColumn, string range)
        {
            List<object> values = scenario.Values;
            int i = 0;
            foreach (IRange sheetrange in scenario.ChangingCells.Cells)
            {
                if (i < values.Count)
                {
                    if (sheetrange.AddressLocal == range)
                    {
                        IRange SummaryRangecell = worksheet.Range[startRow, startColumn];

                        // Stored as text from ToString, so the original value type is not kept.
                        SummaryRangecell.Value = values[i].ToString();
                        SummaryRangecell.CellStyle.Color = Color.FromArgb(255, 192, 192, 192);
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// For each scenario, applies its values to the source sheet and writes the recalculated
        /// result cells into that scenario's column.
        /// </summary>
        private void AddResultCells(IWorksheet summaryWorksheet, int scenariostartRow, int scenariostartColumn, int startColumn, IRange resultancells)
        {
            Dictionary<string, string> originalValues = new Dictionary<string, string>();
            foreach (IScenario scenario in this)
            {
                foreach (IRange cell in scenario.ChangingCells.Cells)
                {
                    if (!originalValues.ContainsKey(cell.AddressLocal))
                        originalValues.Add(cell.AddressLocal, m_worksheet.Range[cell.AddressLocal].Value);
                }
            }

            foreach (IScenario scenario in this)
            {
                AddResultantCellValues(summaryWorksheet, scenario, scenariostartRow, scenariostartColumn, resultancells);
                if (LastChangingScenario == scenario.Name)
                {
                    AddResultantCellValues(summaryWorksheet, scenario, scenariostartRow, startColumn + 2, resultancells);
                }
                scenariostartColumn++;
            }

            // The source sheet gets back the values it had before.
            foreach (KeyValuePair<string, string> pair in originalValues)
                m_worksheet.Range[pair.Key].Value = pair.Value;

            summaryWorksheet.Range.AutofitColumns();
        }

        /// <summary>
        /// Writes the scenario's values into the real changing cells of the source sheet,
        /// recalculates, and copies each result cell's display text down one column.
        /// </summary>
        private void AddResultantCellValues(IWorksheet worksheet, IScenario scenario, int startRow, int startColumn, IRange resultantcells)
        {
            List<object> values = scenario.Values;
            IRange scenariochangingCells = scenario.ChangingCells;
            int i = 0;
            foreach (IRange range in scenariochangingCells.Cells)
            {
                if (i < values.Count)
                {
                    // This changes the source worksheet, not the summary sheet.
                    m_worksheet.Range[range.AddressLocal].Value = values[i].ToString();
                    i++;
                }
            }

            // Calculation is turned on only while DisplayText is read, so the results show formula
            // values for these inputs.
            m_worksheet.EnableSheetCalculations();

            foreach (IRange range in resultantcells.Cells)
            {
                IRange SummaryResultRangecell = worksheet.Range[startRow, startColumn];

                // DisplayText keeps the formatted text, so results are written as strings.
                SummaryResultRangecell.Value = range.DisplayText;
                startRow++;
            }

            m_worksheet.DisableSheetCalculations();
        }

        /// <summary>
        /// Writes one label per distinct changing cell: each defined name whose range matches the
        /// address, or the bare address from the sheet-qualified form.
        /// </summary>
        private void SaveChangingCellIntoNameManager(IWorksheet worksheet, int startRow, int startColumn)
        {
            Dictionary<string, string> keyvaluePairsRange = new Dictionary<string, string>();
            foreach (IScenario scenario in this)
            {
                for (int i = 0; i < scenario.ChangingCells.Count; i++)
                {
                    IRange range = scenario.ChangingCells.Cells[i];
                    string rangeref = range.AddressLocal;
                    string retrievedName = null;
                    // Addresses already written are skipped, so the labels line up with the row
                    // order used in AddChangingCells.
                    if (keyvaluePairsRange.Count <= 0 || !keyvaluePairsRange.TryGetValue(rangeref, out retrievedName))
                    {
                        bool rangefnd = false;
                        foreach (IName name in m_worksheet.Names)
                        {
                            if (name.RefersToRange.AddressLocal == rangeref)
                            {
                                rangefnd = true;
                                // Every matching name gets its own row, so two names on one cell
                                // add an extra row.
                                worksheet.Range[startRow, startColumn].Value = name.Name;
                                keyvaluePairsRange[rangeref] = name.Name;
                                startRow++;
                            }
                        }
                        if (!rangefnd)
                        {
                            // Takes the part after '!', dropping the sheet name.
                            worksheet.Range[startRow, startColumn].Value = range.AddressGlobal.Split('!')[1];
                            keyvaluePairsRange.Add(rangeref, range.AddressGlobal.Split('!')[1]);
                            startRow++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same labeling as above for the result cells, but repeated cells are not skipped.
        /// </summary>
        private void AddResultantCellNameManager(IWorksheet worksheet, int startRow, int startColumn, IRange resultantCells)
        {
            for (int i = 0; i < resultantCells.Count; i++)
            {
                IRange range = resultantCells.Cells[i];
                bool NameFound = false;
                foreach (IName name in m_worksheet.Names)
                {
                    if (name.RefersToRange.AddressLocal == range.AddressLocal)
                    {
                        NameFound = true;
                        worksheet.Range[startRow, startColumn].Value = name.Name;
                        startRow++;
                    }
                }
                if (!NameFound)
                {
                    worksheet.Range[startRow, startColumn].Value = range.AddressGlobal.Split('!')[1];
                    startRow++;
                }
            }
        }

        /// <summary>
        /// Copies every scenario of the given sheet into this collection and points its changing
        /// cells at the same address on this sheet.
        /// </summary>
        public IScenarios Merge(IWorksheet sheet)
        {
            if (sheet != null)
            {
                IScenarios FormerScenarios = sheet.Scenarios;
                // Read before the null check on FormerScenarios.
                int SheetCount = sheet.Scenarios.Count;

                if (FormerScenarios != null)
                {
                    for (int iCount = 0; iCount < SheetCount; iCount++)
                    {
                        IScenario scenario = FormerScenarios[iCount];

                        Scenario scenario1 = (scenario as Scenario).Clone(this);
                        // Uses the same row and column bounds on this worksheet, so the copy
                        // affects this sheet's cells.
                        scenario1.ChangingCells = m_worksheet[scenario1.ChangingCells.Row, scenario1.ChangingCells.Column, scenario1.ChangingCells.LastRow, scenario1.ChangingCells.LastColumn];
                        // Calls the base Add, so the unique-name check in Add(name, ...) does not
                        // run.
                        this.Add(scenario1);
                    }
                }
            }

            return this;
        }
        #endregion

        #region Implementaion
        /// <summary>
        /// Deep copy for another worksheet; each scenario is cloned with the new collection as
        /// parent, and changing cells keep their ranges.
        /// </summary>
        internal Scenarios Clone(IWorksheet worksheet, IApplication application)
        {
            Scenarios result = new Scenarios((WorksheetImpl)worksheet, application);
            for (int i = 0; i < Count; i++)
            {
                IScenario neew = (this[i] as Scenario).Clone(result);
                // Adds through InnerList directly, so no name check is run.
                result.InnerList.Add(neew);
            }

            return result;
        }

        internal void Dispose()
        {
            if (InnerList != null)
            {
                // Each scenario is detached from this collection before the list is cleared.
                for (int i = 0; i < Count; i++)
                {
                    (InnerList[i] as Scenario).Dispose();
                    InnerList[i] = null;
                }

                Clear();
            }
        }
        #endregion
    }
}
