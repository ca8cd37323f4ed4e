/*
 * Keeps the sheet and dependency bookkeeping that lets formulas refer across registered sheets and
 * be recomputed after edits, along with the string helpers the formula parser and evaluator use.
 * Each registered model gets a "!n!" token, stored in the sheet family item it belongs to. Cell
 * keys in the dependency maps are prefixed with that token when the active grid has one, and
 * SheetToken, RowIndex and ColIndex skip it before reading the A1 part. While a formula is
 * computed, UpdateDependencies records which cells it reads. UpdateDependenciesAndCell later walks
 * those maps to recompute values and write them back through the grid. The engine fields cell,
 * grid and calcID are shared state that these methods save and restore around nested work.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Collections.Specialized;
using global::System.Globalization;
using global::System.IO;
using global::System.Linq;
using global::System.Reflection;
using global::System.Text;
using global::System.Text.RegularExpressions;

namespace Syncfusion.Calculate
{
    /// <summary>
    /// Represents the CalcEngine
    /// </summary>
    public partial class CalcEngine : IDisposable
    {
        #region Method

        /// <summary>
        /// Creates the sheet family ID.
        /// </summary>
        /// <returns></returns>
        public static int CreateSheetFamilyID()
        {
            // The counter is post-incremented, so the caller gets the value held before the call.
            // At int.MaxValue it is reset to int.MinValue instead of overflowing: that call
            // returns int.MinValue and leaves int.MinValue + 1 for the next call.
            if (sheetFamilyID == int.MaxValue)
                sheetFamilyID = int.MinValue;
            return sheetFamilyID++;
        }

        /// <summary>
        /// Registers the grid as sheet.
        /// </summary>
        /// <param name="refName">Name of the reference.</param>
        /// <param name="model">The model.</param>
        /// <param name="sheetFamilyID">The sheet family ID.</param>
        public void RegisterGridAsSheet(string refName, ICalcData model, int sheetFamilyID)
        {
            // Parent wiring and the ValueChanged subscription happen only when the model-to-family
            // map already exists. The call that creates the map below skips both.
            if (modelToSheetID != null)
            {
                model.WireParentObject();
                model.ValueChanged += grid_ValueChanged;
            }

            // Quotes are doubled here and the name is upper-cased below, so name lookups are
            // case-insensitive. RenameSheet stores new names in the same form.
            refName = refName.Replace("'", "''");
            if (modelToSheetID == null)
                modelToSheetID = new Dictionary<object, object>();

            // A model keeps the first family ID it was registered with. A later call with another
            // ID does not move it.
            if (!modelToSheetID.ContainsKey(model))
                modelToSheetID.Add(model, sheetFamilyID);
            // GetSheetFamilyItem reads the model's entry in modelToSheetID, so the entry has to be
            // added above before this call.
            GridSheetFamilyItem item = GetSheetFamilyItem(model);
            item.isSheeted = true;

            string tempRefName = refName.ToUpper();

            // The four maps are created lazily and are kept in step: name to token, token to
            // model, name to model and model to token.
            if (item.SheetNameToParentObject == null)
                item.SheetNameToParentObject = new Dictionary<object, object>();

            if (item.TokenToParentObject == null)
                item.TokenToParentObject = new Dictionary<object, object>();

            if (item.SheetNameToToken == null)
                item.SheetNameToToken = new Dictionary<object, object>();

            if (item.ParentObjectToToken == null)
                item.ParentObjectToToken = new Dictionary<object, object>();

            string token;
            // Registering a known name again keeps its token and only rebinds that token to the
            // new model. This path returns before sortedSheetNames is reset.
            if (item.SheetNameToParentObject.ContainsKey(tempRefName))
            {
                token = (string)item.SheetNameToToken[tempRefName];
                item.TokenToParentObject[token] = model;
                item.ParentObjectToToken[model] = token;
                return;
            }
            else
            {
                // A new name gets the next number from TokenCount wrapped in '!'. For example,
                // TokenCount 3 gives "!3!" and leaves TokenCount at 4.
                token = '!' + TokenCount.ToString() + '!';
                TokenCount++;
                item.TokenToParentObject.Add(token, model);
                item.SheetNameToToken.Add(tempRefName, token);
                item.SheetNameToParentObject.Add(tempRefName, model);
                item.ParentObjectToToken.Add(model, token);
            }

            // sortedSheetNames is set to null only when a new name has been added.
            sortedSheetNames = null;
        }

        /// <summary>
        /// Unregisters the grid as sheet.
        /// </summary>
        /// <param name="refName">Name of the reference.</param>
        /// <param name="model">The model.</param>
        public static void UnregisterGridAsSheet(string refName, ICalcData model)
        {
            // Works on the family the model is mapped to. Nothing changes when the upper-cased
            // name was never registered, and TokenCount is left as it is here.
            GridSheetFamilyItem item = GetSheetFamilyItem(model);

            string tempRefName = refName.ToUpper();

            if (item.SheetNameToParentObject != null && item.SheetNameToParentObject.ContainsKey(tempRefName))
            {
                item.SheetNameToParentObject.Remove(tempRefName);
                string token = (string)item.SheetNameToToken[tempRefName];
                item.SheetNameToToken.Remove(tempRefName);
                item.TokenToParentObject.Remove(token);
                item.ParentObjectToToken.Remove(model);
            }
        }

        /// <summary>
        /// Rename the sheet inside sheetFamiliy
        /// </summary>
        /// <param name="sheetName">New sheetName</param>
        /// <param name="model">Object which sheet name changed</param>
        public void RenameSheet(string sheetName, ICalcData model)
        {
            // Only the name keys change. The token stays the same, so cell keys and token maps
            // that hold it still lead to the same model after a rename.
            GridSheetFamilyItem item = GetSheetFamilyItem(model);
            string refName = string.Empty;
            if (sheetName.Contains("/") || sheetName.Contains("?") || sheetName.Contains("*") || sheetName.Contains("[") || sheetName.Contains("]") || sheetName.Contains(":") || sheetName.Contains("\\"))
            {
                throw new ArgumentException("The name does not contain any of following characters:  / ? *  [ ] : \\");
            }
            // The new name is stored as RegisterGridAsSheet stores one: quotes doubled, upper-cased.
            sheetName = sheetName.Replace("'", "''").ToUpper();
            // The current name is the first key whose model equals the given one.
            foreach (string name in item.SheetNameToParentObject.Keys)
            {
                if (item.SheetNameToParentObject[name].Equals(model))
                {
                    refName = name;
                    break;
                }
            }
            // The token is read before the old name is removed, and is then filed under the new
            // name.
            object token = item.SheetNameToToken[refName];
            if (item.SheetNameToParentObject.ContainsKey(refName))
            {
                item.SheetNameToParentObject.Remove(refName);
                item.SheetNameToParentObject.Add(sheetName, model);
            }
            if (item.TokenToParentObject.ContainsKey(token))
            {
                // Removing and re-adding the token binds it to the same model again.
                item.TokenToParentObject.Remove(token);
                item.TokenToParentObject.Add(token, model);
            }
            if (item.SheetNameToToken.ContainsKey(refName))
            {
                item.SheetNameToToken.Remove(refName);
                item.SheetNameToToken.Add(sheetName, token);
            }
            if (item.ParentObjectToToken.ContainsKey(refName))
            {
                item.ParentObjectToToken.Remove(refName);
                item.ParentObjectToToken.Add(sheetName, token);
            }
        }

        /// <summary>
        /// Gets the dependent cells.
        /// </summary>
        /// <value>The dependent cells.</value>
        public Dictionary<object, object> DependentCells
        {
            // Maps a referenced cell key to a List of the formula cells that read it, as filled by
            // UpdateDependencies. While the engine is sheeted, the map lives on the family item,
            // so engines whose grids share a family also share the map; otherwise each engine has
            // its own. Either map is created on first use.
            get
            {
                if (IsSheeted)
                {
                    GridSheetFamilyItem item = GetSheetFamilyItem(grid);
                    if (item.sheetDependentCells == null)
                        item.sheetDependentCells = new Dictionary<object, object>();
                    return item.sheetDependentCells;
                }
                else
                {
                    if (dependentCells == null)
                        dependentCells = new Dictionary<object, object>();
                    return dependentCells;
                }
            }
        }

        /// <summary>
        /// Gets the dependent formula cells.
        /// </summary>
        /// <value>The dependent formula cells.</value>
        public Dictionary<object, object> DependentFormulaCells
        {
            // Maps a formula cell key to a Dictionary, used as a set whose keys and values are
            // equal, of the cells that formula reads. It is filled by AddToFormulaDependentCells
            // and is per family or per engine in the same way as DependentCells.
            get
            {
                if (IsSheeted)
                {
                    GridSheetFamilyItem item = GetSheetFamilyItem(grid);
                    if (item.sheetDependentFormulaCells == null)
                        item.sheetDependentFormulaCells = new Dictionary<object, object>();
                    return item.sheetDependentFormulaCells;
                }
                else
                {
                    if (dependentFormulaCells == null)
                        dependentFormulaCells = new Dictionary<object, object>();
                    return dependentFormulaCells;
                }
            }
        }

        /// <summary>
        /// Updates the dependencies and cell.
        /// </summary>
        /// <param name="cell1">The cell1.</param>
        public void UpdateDependenciesAndCell(string cell1)
        {
            // The active grid is saved because a sheet token in cell1 switches grid to the owning
            // sheet. The grid is restored after the value is written to the owning sheet.
            ICalcData activeGrid = grid;
            GridSheetFamilyItem item = GetSheetFamilyItem(grid);
            // SheetToken throws on an empty string or an unterminated token, so cell1 must be a
            // key such as "!0!B3" or "B3".
            string token = this.SheetToken(cell1);
            if (token.Length > 0)
                grid = item.TokenToParentObject[token] as ICalcData;

            // Only keys that hold a formula are recomputed. Any other key returns without writing
            // anything.
            if (FormulaInfoTable.ContainsKey(cell1))
            {
                FormulaInfo formula = FormulaInfoTable[cell1] as FormulaInfo;
                // calcID marks the pass in which a formula was last computed. A formula already
                // marked with the current calcID keeps its FormulaValue and is only written back.
                if (formula.calcID != calcID)
                {
                    string oldCell = cell;
                    // cell is switched to cell1 because parsing and computing key their dependency
                    // records and iteration values on this.cell. The old value is restored
                    // afterwards.
                    cell = cell1;
                    formula.ParsedFormula = ParseFormula(formula.FormulaText);
                    // When iteration is on (iterationMaxCount above zero), cells listed in
                    // circCheckList are solved by repeated computation. All other cells are
                    // computed once.
                    if (iterationMaxCount > 0 && circCheckList.IndexOf(this.cell) > -1)
                        this.HandleIterations(formula);
                    else
                        formula.FormulaValue = ComputeFormula(formula.ParsedFormula);

                    // Each formula that reads cell1 gets calcID int.MinValue, so it no longer
                    // matches the current pass and is recomputed when it is next reached.
                    if (DependentCells.ContainsKey(cell1))
                    {
                        List<object> l = (List<object>)DependentCells[cell1];
                        foreach (string s in l)
                        {
                            FormulaInfo fi = FormulaInfoTable[s] as FormulaInfo;
                            if (fi != null)
                                fi.calcID = int.MinValue;
                        }
                    }
                    formula.calcID = calcID;
                    cell = oldCell;
                }

                // The formula text is written with IgnoreValueChanged set, and the previous flag
                // value is restored straight after. The value write below is therefore not covered
                // by the flag.
                bool oldIgnoreValueChanged = IgnoreValueChanged;
                IgnoreValueChanged = true;
                int i = RowIndex(cell1);
                int j = ColIndex(cell1);
                if (PreserveFormula)
                    grid.SetValueRowCol(formula.FormulaText, i, j);
                IgnoreValueChanged = oldIgnoreValueChanged;
                // processedCells stops the recursion below from writing a cell twice. On a repeat
                // visit, the active grid is restored before returning, just as on the normal path.
                if (processedCells.Contains(cell1))
                {
                    grid = activeGrid;
                    return;
                }
                processedCells.Add(cell1);

                // grid is still the sheet that owns cell1 at this point; it goes back to the
                // active sheet straight after.
                grid.SetValueRowCol(formula.FormulaValue, i, j);
                grid = activeGrid;

                // Recursion visits the cells recorded under cell1 in DependentFormulaCells. Each
                // nested call switches grid again according to its own token.
                if (DependentFormulaCells.ContainsKey(cell1))
                {
                    Dictionary<object, object> d = (Dictionary<object, object>)DependentFormulaCells[cell1];
                    foreach (string s in d.Keys)
                    {
                        UpdateDependenciesAndCell(s);
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes a formula that is in circCheckList until two successive numeric results agree
        /// within iterationMaxTolerance or the pass limit is reached. inHandleIterations is set for
        /// the duration.
        /// </summary>
        private void HandleIterations(FormulaInfo formula)
        {
            inHandleIterations = true;
            // d and oldValue hold the last two numeric results. A result that does not parse
            // leaves d at 0.
            double oldValue = 0;
            double d = 0;
            // The first pass always runs, and later passes run only while the change is not under
            // tolerance. Because the bound is iterationMaxCount - 1, there are at most
            // iterationMaxCount - 2 computations: for example, 3 when iterationMaxCount is 5, and
            // none when it is 2 or less.
            for (int i = 1; i < this.iterationMaxCount - 1 && ((i == 1) || !CheckUnderTolerance(d, oldValue)); i++)
            {
                if (!this.IterationValues.ContainsKey(cell))
                    this.IterationValues.Add(cell, "0");
                // Before each computation the previous result is stored under cell, with an empty
                // value stored as "0".
                this.IterationValues[cell] = formula.FormulaValue == string.Empty ? "0" : formula.FormulaValue;
                formula.FormulaValue = ComputeFormula(formula.ParsedFormula);
                oldValue = d;
                double.TryParse(formula.FormulaValue, NumberStyles.Any, null, out d);
            }
            // The final result is stored the same way, so IterationValues ends up matching
            // FormulaValue.
            this.IterationValues[cell] = formula.FormulaValue == string.Empty ? "0" : formula.FormulaValue;
            inHandleIterations = false;
        }

        private bool CheckUnderTolerance(double d, double oldValue)
        {
            // Uses the relative change when oldValue is away from zero, and the absolute change
            // otherwise. For example, old 100, new 100.05 and tolerance 0.001 give 0.0005, which
            // is under tolerance.
            if (Math.Abs(oldValue) > ABSOLUTEZERO)
                return Math.Abs((d - oldValue) / oldValue) < this.iterationMaxTolerance;
            else
                return Math.Abs(d - oldValue) < this.iterationMaxTolerance;
        }

        /// <summary>
        /// Called with a cell s that the formula in this.cell reads. It files c under s in
        /// DependentCells and s under c in DependentFormulaCells. It also files c under every cell
        /// that s itself reads, so a change to any of them reaches c.
        /// </summary>
        internal void UpdateDependencies(string s)
        {
            // A formula computed outside any cell (cell is empty) has no cell to depend on s.
            if (this.lockDependencies || !UseDependencies || string.IsNullOrEmpty(cell))
                return;
            GridSheetFamilyItem item = GetSheetFamilyItem(grid);
            string c = cell;
            // Both keys are made sheet-qualified: when the active grid has a token, it is prefixed
            // to c and to s unless they already contain '!'. For example, token "!1!" and s "A2"
            // give "!1!A2".
            if (item.ParentObjectToToken != null && item.ParentObjectToToken.ContainsKey(grid))
            {
                if (c.IndexOf('!') == -1)
                {
                    string token = item.ParentObjectToToken[grid] as string;
                    c = token + c;
                }
            }
            if (item.ParentObjectToToken != null && item.ParentObjectToToken.ContainsKey(grid))
            {
                if (s.IndexOf('!') == -1)
                {
                    string token = item.ParentObjectToToken[grid] as string;
                    s = token + s;
                }
            }
            // This branch handles the first time s is read by any formula.
            if (!DependentCells.ContainsKey(s))
            {
                List<object> l = new List<object>();
                DependentCells.Add(s, l);
                l.Add(c);

                if (DependentFormulaCells.ContainsKey(s))
                {
                    Dictionary<object, object> d = (Dictionary<object, object>)DependentFormulaCells[s];
                    if (d != null)
                    {
                        foreach (object o in d.Keys)
                        {
                            string s1 = o as string;
                            // If s is a formula, each cell it reads also gets c, so a change there
                            // reaches c through s.
                            List<object> l1 = (List<object>)DependentCells[s1];
                            if (l1 == null)
                            {
                                l1 = new List<object>();
                                DependentCells.Add(s1, l1);
                            }
                            if (l1.IndexOf(c) == -1)
                            {
                                l1.Add(c);
                            }
                        }
                    }
                }
                AddToFormulaDependentCells(s);
                // Formulas that already depend on c are copied onto s's list, since a change to s
                // now reaches them through c. In this branch they are appended without a duplicate
                // check.
                if (DependentCells.ContainsKey(c))
                {
                    List<object> l1 = (List<object>)DependentCells[c];

                    // The l1 != l test covers c and s being the same key; without it the loop
                    // would add to the list it is enumerating.
                    if (l1 != null && l1 != l)
                    {
                        foreach (object o in l1)
                        {
                            string s1 = o as string;
                            l.Add(s1);
                        }
                    }
                }
            }
            else
            {
                // s already has dependents, so c is added only if it is not already listed.
                List<object> l = (List<object>)DependentCells[s];
                if (l.IndexOf(c) == -1)
                {
                    l.Add(c);
                }

                AddToFormulaDependentCells(s);
                if (DependentFormulaCells.ContainsKey(s))
                {
                    Dictionary<object, object> d = (Dictionary<object, object>)DependentFormulaCells[s];
                    if (d != null)
                    {
                        foreach (object o in d.Keys)
                        {
                            string s1 = o as string;
                            List<object> l1 = (List<object>)DependentCells[s1];
                            if (l1 == null)
                            {
                                l1 = new List<object>();
                                DependentCells.Add(s1, l1);
                            }
                            if (l1.IndexOf(c) == -1)
                            {
                                l1.Add(c);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Undoes the records made for a formula cell. The cell is removed from the dependents list
        /// of every cell it reads, lists left empty are dropped, and then the cell's own entry is
        /// removed. The cell must have an entry in DependentFormulaCells, and each cell it reads
        /// must still have a list in DependentCells, because the dictionary indexer throws
        /// KeyNotFoundException for a missing key.
        /// </summary>
        internal void ClearFormulaDependentCells(string cell)
        {
            Dictionary<object, object> d = (Dictionary<object, object>)DependentFormulaCells[cell];
            if (d != null)
            {
                foreach (object o in d.Keys)
                {
                    string s = o as string;
                    List<object> l = DependentCells[s] as List<object>;
                    l.Remove(cell);
                    if (l.Count == 0)
                        DependentCells.Remove(s);
                }

                DependentFormulaCells.Remove(cell);
            }
        }

        /// <summary>
        /// Gets the sheet family item.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        public static GridSheetFamilyItem GetSheetFamilyItem(ICalcData model)
        {
            // A null model gives null, so callers that dereference the result need a non-null
            // model.
            if (model == null)
            {
                return null;
            }
            else
            {
                // While the static sheetFamilyID counter is zero, every model shares one default
                // item.
                if (sheetFamilyID == 0)
                {
                    if (defaultFamilyItem == null)
                        defaultFamilyItem = new GridSheetFamilyItem();
                    return defaultFamilyItem;
                }
                else
                {
                    GridSheetFamilyItem item;
                    if (sheetFamiliesList == null)
                        sheetFamiliesList = new Dictionary<object, object>();
                    // modelToSheetID must exist and the model must be one of its keys, since the
                    // indexer throws otherwise. A null value falls back to family 0.
                    int value = modelToSheetID[model] != null ? (int)modelToSheetID[model] : 0;
                    // A family item is created on the first request for its ID and is then kept in
                    // sheetFamiliesList.
                    if (!sheetFamiliesList.ContainsKey(value))
                        sheetFamiliesList.Add(value, new GridSheetFamilyItem());
                    item = sheetFamiliesList[value] as GridSheetFamilyItem;
                    return item;
                }
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Files s under the current formula cell c, using the same token prefixing as
        /// UpdateDependencies so that both maps use the same key forms. The inner Dictionary acts
        /// as a set: key and value are both s, and a repeated s is ignored.
        /// </summary>
        private void AddToFormulaDependentCells(string s)
        {
            string c = cell;
            GridSheetFamilyItem item = GetSheetFamilyItem(grid);
            if (item.ParentObjectToToken != null && item.ParentObjectToToken.ContainsKey(grid))
            {
                if (c.IndexOf('!') == -1)
                {
                    string token = item.ParentObjectToToken[grid] as string;
                    c = token + c;
                }
            }
            if (!DependentFormulaCells.ContainsKey(c))
            {
                DependentFormulaCells.Add(c, new Dictionary<object, object>());
                ((Dictionary<object, object>)DependentFormulaCells[c]).Add(s, s);
            }
            else
            {
                if (!((Dictionary<object, object>)DependentFormulaCells[c]).ContainsKey(s))
                    ((Dictionary<object, object>)DependentFormulaCells[c]).Add(s, s);
            }
        }

        internal string SheetToken(string s)
        {
            int count = 0;
            string token = string.Empty;
            // Returns the leading token including both '!' characters, or an empty string if there
            // is none. For example, "!2!A1" gives "!2!", "!2!" gives "!2!", and "A1" gives "".
            if (count < s.Length && s[count] == '!')
            {
                count++;
                while (count < s.Length && s[count] != '!')
                {
                    count++;
                }
                if (count < s.Length)
                {
                    token = s.Substring(0, count + 1);
                }
            }
            // An empty string, or one that ends before the closing '!', throws improper_formula.
            if (count < s.Length)
                return token;
            else
                throw (new ArgumentException(FormulaErrorStrings[improper_formula]));
        }

        /// <summary>
        /// Explicitly releases the unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // _isDisposed makes repeated calls do nothing.
            if (!_isDisposed)
            {
                // currID stays 0 unless the grid is mapped to a family, in which case family 0 is
                // the one removed below.
                int currID = 0;
                if (_formulaInfoTable != null)
                {
                    _formulaInfoTable.Clear();
                    _formulaInfoTable = null;
                }

                if (circCheckList != null)
                {
                    circCheckList.Clear();
                    circCheckList = null;
                }

                if (dependentFormulaCells != null)
                {
                    dependentFormulaCells.Clear();
                    dependentFormulaCells = null;
                }

                if (grid != null && modelToSheetID != null && modelToSheetID.ContainsKey(grid) &&
                    modelToSheetID[grid] != null)
                {
                    currID = (int)modelToSheetID[grid];
                    grid.ValueChanged -= grid_ValueChanged;
                    grid.ValueChanged -= grid_ValueChanged;
                }

                // The whole family item for this grid's family ID is dropped, so
                // GetSheetFamilyItem creates a new, empty one on the next request for that ID.
                if (sheetFamiliesList != null && sheetFamiliesList.Count > 0 && sheetFamiliesList.ContainsKey(currID))
                {
                    sheetFamiliesList[currID] = null;
                    sheetFamiliesList.Remove(currID);
                }

                if (modelToSheetID != null && modelToSheetID.Count > 0 && grid != null && modelToSheetID.ContainsKey(grid))
                    modelToSheetID.Remove(grid);

                if (dependentCells != null)
                {
                    dependentCells.Clear();
                    dependentCells = null;
                }

                if (iterationValues != null)
                {
                    iterationValues.Clear();
                    iterationValues = null;
                }

                if (libraryFunctions != null)
                {
                    libraryFunctions.Clear();
                    libraryFunctions = null;
                }

                if (lookupTables != null)
                {
                    lookupTables.Clear();
                    lookupTables = null;
                }

                // errorStrings and namedRanges are emptied but kept non-null.
                if (errorStrings != null)
                    errorStrings.Clear();

                if (namedRanges != null)
                    namedRanges.Clear();

                if (refreshedCells != null)
                {
                    refreshedCells.Clear();
                    refreshedCells = null;
                }

                // TokenCount is decremented once per disposed engine, and sheetID is reset to -1
                // once the count reaches zero.
                if (TokenCount > 0)
                    TokenCount--;

                if (TokenCount == 0)
                    sheetID = -1;

                grid = null;
                _isDisposed = true;
            }
        }

        /// <summary>
        /// Scans from location for the next ParseArgumentSeparator outside brackets: a 'q' raises
        /// the depth and RIGHTBRACKET lowers it. On success, location is left on the separator and
        /// true is returned. Otherwise location ends at formula.Length and false is returned. For
        /// example, "a,b" with ',' as separator, starting at 0, ends with location 1.
        /// </summary>
        private bool FindNextSeparator(string formula, ref int location)
        {
            int parenCount = 0;
            bool found = false;
            while (!found && location < formula.Length)
            {
                if (formula[location] == 'q')
                    parenCount++;
                else
                    if (formula[location] == RIGHTBRACKET)
                        parenCount--;
                    else
                        if (parenCount == 0 && formula[location] == ParseArgumentSeparator)
                        {
                            // The decrement cancels the loop's increment, so location points at
                            // the separator itself.
                            found = true;
                            location--;
                        }

                location++;
            }
            return found;
        }

        /// <summary>
        /// Rewrites a computed result into the form used inside parsed formulas. A number gets an
        /// 'n' prefix, so "12" becomes "n12". A brace list keeps only its numeric items. A range
        /// stays bare, and any other text is wrapped in TIC.
        /// </summary>
        private void MarkupResultToIncludeInFormula(ref string s)
        {
            double d;
            // A negative number has its minus sign replaced by "nu", so "-5" becomes "nu5".
            if (s.Length > 0 && s[0] == '-' && double.TryParse(s, out d))
                s = "nu" + s.Substring(1);
            else
            {
                // Text starting with TIC, char 146 or '#' is left as it is, and so is text
                // starting with TRUEVALUESTR or FALSEVALUESTR.
                if (s.Length <= 0 || (s[0] != TIC[0] && s[0] != (char)146 && s[0] != '#'))
                {
                    if (!s.StartsWith(TRUEVALUESTR) && !s.StartsWith(FALSEVALUESTR))
                    {
                        double tempD = 0;
                        if (double.TryParse(s, out tempD))
                        {
                            s = string.Format("{0:d}", s);
                            // Any ParseArgumentSeparator in the number text becomes a space, so it
                            // cannot be read as an argument boundary.
                            s = s.Replace(ParseArgumentSeparator, ' ');
                            s = 'n' + s;
                        }
                        else
                        {
                            // An array literal such as {1,2} becomes "n1" and "n2" joined by the
                            // separator. Items that are not numbers are left out, so {a,b} becomes
                            // empty.
                            if (!IsRange(s) && s.StartsWith(BRACELEFT) && s.EndsWith(BRACERIGHT))
                            {
                                s = s.Replace("{", "").Replace("}", "");
                                string value = string.Empty;
                                string[] totalVal = SplitArgsPreservingQuotedCommas(s);
                                foreach (string str in totalVal)
                                {
                                    double arrVal = 0;
                                    if (double.TryParse(str, out arrVal))
                                        value += 'n' + str + ParseArgumentSeparator;
                                }
                                // The trailing separator left by the loop is removed. For example,
                                // "{1,2}" with ',' as separator gives "n1,n2".
                                s = value.Length > 0 ? value.Remove(value.Length - 1) : value;
                            }
                            else if (!IsRange(s))
                                s = TIC + s + TIC;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the bounds of the rectangle around the current formula.
        /// </summary>
        /// <param name="currentCell">The current cell.</param>
        /// <param name="arrayHeight">Height of the array.</param>
        /// <param name="arrayWidth">Width of the array.</param>
        /// <param name="firstRowIndex">First index of the row.</param>
        /// <param name="firstColIndex">First index of the column.</param>
        /// <param name="lastRowIndex">Last index of the row.</param>
        /// <param name="lastColIndex">Last index of the column.</param>
        /// <returns><c>true</c> if [is formula array] [the specified current cell]; otherwise, <c>false</c>.</returns>
        public bool GetFormulaArrayBounds(string currentCell, int arrayHeight, int arrayWidth, out int firstRowIndex, out int firstColIndex, out int lastRowIndex, out int lastColIndex)
        {
            // Works from the engine's current cell (this.cell) and compares the formula text of
            // neighbouring cells with its own, using FormulaInfoTable when a cell has an entry
            // there and the grid value otherwise.
            int currentCellColIndex = ColIndex(this.cell);
            int currentCellRowIndex = RowIndex(this.cell);
            string currentFormula = string.Empty;
            var formulaInfo = FormulaInfoTable.ContainsKey(this.cell) ? FormulaInfoTable[this.cell] as FormulaInfo : null;
            if (formulaInfo != null)
                currentFormula = formulaInfo.FormulaText;
            else
                currentFormula = this.grid.GetValueRowCol(currentCellRowIndex, currentCellColIndex).ToString();

            // These defaults of 1 remain when the current cell is in column 1 or row 1, since the
            // walks below cannot move.
            int firstRow = 1;
            int firstCol = 1;

            // Walks left up to arrayHeight columns, moving firstCol while cells hold the same
            // formula text. The first cell that differs stops the walk one column to its right.
            // For example, current cell C5 with arrayHeight 2, where B5 matches and A5 differs,
            // gives firstCol 2. With an empty current formula nothing counts as different, so the
            // walk uses the full count.
            for (int i = 1; i <= arrayHeight; i++)
            {
                if (currentCellColIndex - i > 0)
                {
                    string cellName = GetSheetTokenFromReference(this.cell) + RangeInfo.GetAlphaLabel(currentCellColIndex - i) + currentCellRowIndex;
                    string formula = string.Empty;
                    var info = FormulaInfoTable.ContainsKey(cellName) ? FormulaInfoTable[cellName] as FormulaInfo : null;
                    if (info != null)
                        formula = info.FormulaText;
                    else
                        formula = this.grid.GetValueRowCol(currentCellRowIndex, currentCellColIndex - i).ToString();
                    firstCol = (currentCellColIndex - i);
                    if (!string.IsNullOrEmpty(currentFormula) && formula != currentFormula)
                    {
                        firstCol = firstCol + 1;
                        break;
                    }
                }
            }

            // Then walks up in column firstCol, up to arrayWidth rows, by the same rule.
            for (int i = 1; i <= arrayWidth; i++)
            {
                if (currentCellRowIndex - i > 0)
                {
                    string cellName = GetSheetTokenFromReference(this.cell) + RangeInfo.GetAlphaLabel(firstCol) + (currentCellRowIndex - i);
                    string formula = string.Empty;
                    var info = FormulaInfoTable.ContainsKey(cellName) ? FormulaInfoTable[cellName] as FormulaInfo : null;
                    if (info != null)
                        formula = info.FormulaText;
                    else
                        formula = this.grid.GetValueRowCol(currentCellRowIndex - i, firstCol).ToString();
                    firstRow = (currentCellRowIndex - i);
                    if (!string.IsNullOrEmpty(currentFormula) && formula != currentFormula)
                    {
                        firstRow = firstRow + 1;
                        break;
                    }
                }
            }

            firstRowIndex = firstRow;
            firstColIndex = firstCol;
            // The last indices are the first index plus the size. For example, firstRow 3 and
            // arrayHeight 2 give lastRowIndex 5. The method returns true on every path.
            lastRowIndex = firstRow + arrayHeight;
            lastColIndex = firstCol + arrayWidth;

            return true;
        }

        /// <summary>
        /// Makes three passes, for STRING_EP, STRING_EM and STRING_E. Each match not rejected by
        /// NotInBlock is replaced with CHAR_EP, or CHAR_EM for STRING_EM, when it directly follows
        /// digits or ParseDecimalSeparator and is directly followed by at least one digit.
        /// </summary>
        private string HandleEmbeddedEs(string text)
        {
            int location = 0;
            while (location > -1 && (location = text.IndexOf(STRING_EP, location)) > -1)
            {
                if (NotInBlock(text, location))
                {
                    int rightLoc = location;
                    // rightLoc moves back over the digits and decimal separators just before the
                    // match.
                    while (rightLoc > 0 && (char.IsDigit(text[rightLoc - 1]) || text[rightLoc - 1] == ParseDecimalSeparator))
                        rightLoc--;
                    if (rightLoc != location)
                    {
                        // A digit run that follows an uppercase letter, as in a cell label, is
                        // left alone.
                        if (rightLoc == 0 || !char.IsUpper(text[rightLoc - 1]))
                        {
                            int i = location + STRING_EP.Length;
                            while (i < text.Length && char.IsDigit(text[i]))
                                i++;
                            // At least one digit must follow the match before it is replaced.
                            if (i != location + STRING_EP.Length)
                                text = text.Substring(0, location) + CHAR_EP + text.Substring(location + STRING_EP.Length);
                        }
                    }
                }
                // Advancing past the match stops the same position from being found again.
                location++;
            }
            location = 0;
            while (location > -1 && (location = text.IndexOf(STRING_EM, location)) > -1)
            {
                if (NotInBlock(text, location))
                {
                    int rightLoc = location;
                    while (rightLoc > 0 && (char.IsDigit(text[rightLoc - 1]) || text[rightLoc - 1] == ParseDecimalSeparator))
                        rightLoc--;
                    if (rightLoc != location)
                    {
                        if (rightLoc == 0 || !char.IsUpper(text[rightLoc - 1]))
                        {
                            int i = location + STRING_EM.Length;
                            while (i < text.Length && char.IsDigit(text[i]))
                                i++;
                            if (i != location + STRING_EM.Length)
                                text = text.Substring(0, location) + CHAR_EM + text.Substring(location + STRING_EM.Length);
                        }
                    }
                }
                location++;
            }
            location = 0;
            // The STRING_E pass is skipped entirely when the text starts with char 146.
            while (location > -1 && (location = text.IndexOf(STRING_E, location)) > -1
                && text[0] != (char)146)
            {
                if (NotInBlock(text, location))
                {
                    int rightLoc = location;
                    while (rightLoc > 0 && (char.IsDigit(text[rightLoc - 1]) || text[rightLoc - 1] == ParseDecimalSeparator))
                        rightLoc--;
                    if (rightLoc != location)
                    {
                        if (rightLoc == 0 || !char.IsUpper(text[rightLoc - 1]))
                        {
                            int i = location + STRING_E.Length;
                            while (i < text.Length && char.IsDigit(text[i]))
                                i++;
                            if (i != location + STRING_E.Length)
                            {
                                if (rightLoc == -1 || !char.IsUpper(text[rightLoc]))
                                    text = text.Substring(0, location) + CHAR_EP + text.Substring(location + STRING_E.Length);
                            }
                        }
                    }
                }
                location++;
            }
            return text;
        }

        /// <summary>
        /// Gets the row index.
        /// </summary>
        /// <param name="s">The s.</param>
        /// <returns></returns>
        public int RowIndex(string s)
        {
            // Skips an optional leading [..] block, an optional !token! and any letters, then
            // parses the rest as the row. For example, "!0!B12" gives 12 and "[x]A3" gives 3.
            if (this.CurrentRowNotationEnabled && s.Length == 0)
                return 0;
            int location = 0;
            int value;
            bool foundLetter = false;
            if (location < s.Length && s[location] == '[')
            {
                location++;
                while (location < s.Length && s[location] != ']')
                {
                    location++;
                }
                location++;
            }
            if (location < s.Length && s[location] == '!')
            {
                location++;
                while (location < s.Length && s[location] != '!')
                {
                    location++;
                }
                location++;
            }
            while (location < s.Length && char.IsLetter(s[location]))
            {
                foundLetter = true;
                location++;
            }
            // Letters without a valid number give -1. Text with neither throws bad_index. An empty
            // string gives 0 only when CurrentRowNotationEnabled is set.
            if (location < s.Length && int.TryParse(s.Substring(location), out value))
                return value;
            else if (foundLetter)
                return -1;
            else
                throw (new ArgumentException(FormulaErrorStrings[bad_index]));
        }

        /// <summary>
        /// Gets the col index.
        /// </summary>
        /// <param name="s">The s.</param>
        /// <returns></returns>
        public int ColIndex(string s)
        {
            // Reads the letters after the optional [..] and !token! as base 26 with A = 1. For
            // example, "AB" gives 1 * 26 + 2 = 28, and "!0!C5" gives 3. Because of the
            // invariant-culture upper-casing, "ab" also gives 28.
            int value = 0;
            int location = 0;
            s = s.ToUpper(CultureInfo.InvariantCulture);
            if (location < s.Length && s[location] == '[')
            {
                location++;
                while (location < s.Length && s[location] != ']')
                {
                    location++;
                }
                location++;
            }
            if (location < s.Length && s[location] == '!')
            {
                location++;
                while (location < s.Length && s[location] != '!')
                {
                    location++;
                }
                location++;
            }
            while (location < s.Length && char.IsLetter(s[location]))
            {
                value = value * 26 + s[location] - 65 + 1;
                location++;
            }
            // No letters gives -1.
            if (value == 0)
                return -1;
            return value;
        }

        /// <summary>
        /// Decides whether text is a plain cell or area reference. PutTokensForSheets runs first,
        /// and then any external book token and leading sheet token are removed. After that, only
        /// letters, digits and at most one colon may remain.
        /// </summary>
        internal bool IsCellReference(string args)
        {
            if (string.IsNullOrEmpty(args))
                return false;

            PutTokensForSheets(ref args);
            var externalBookToken = string.Empty;
            var containsExternalToken = args.Contains("!");
            if (containsExternalToken)
            {
                externalBookToken = this.ExternalBookToken(args);
                if (!string.IsNullOrEmpty(externalBookToken))
                    args = args.Replace(externalBookToken, string.Empty);
            }
            // SheetToken throws here if the text begins with an unterminated '!' token.
            var strToken = this.SheetToken(args);
            var isAreaRef = false;
            if (!string.IsNullOrEmpty(strToken))
                args = args.Replace(strToken, string.Empty);
            bool isCharExist = false;
            bool isNumberExist = false;
            // More than one colon means the text is rejected at once.
            if (args.IndexOf(':') != args.LastIndexOf(':'))
                return false;
            // Each side of a colon is tallied separately. isAreaRef is set when the part before
            // the colon had both letters and digits, and the flags then restart for the part after
            // it.
            foreach (char c in args.ToCharArray())
            {
                if (char.IsLetter(c))
                    isCharExist = true;
                else if (char.IsDigit(c))
                    isNumberExist = true;
                else if (object.Equals(c, ':'))
                {
                    if (isCharExist && isNumberExist)
                        isAreaRef = true;
                    isCharExist = false;
                    isNumberExist = false;
                }
                else
                    return false;
            }
            // For example, "A1:B2" passes as an area, and "A:C" and "1:5" pass with letters only
            // or digits only on each side. "A1:B" fails.
            if (args.Contains(":") && !args.Contains(TIC))
            {
                //Handling for validating the given pattern as (single digit or character):(single digit or character)
                if (isAreaRef & isCharExist & isNumberExist)
                    return true;
                else if ((isCharExist && !isNumberExist || !isCharExist & isNumberExist) && !isAreaRef)
                    return true;
                else
                    return false;
            }
            else
            {
                // Without a colon, both letters and digits are needed: "B7" passes and "B" fails.
                if (isCharExist && isNumberExist && !args.Contains(TIC))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Returns true when, after an optional !token! and any letters, the next character is a
        /// digit. "!1!C4" and "C4" give true; "C" and "" give false. Unlike RowIndex, it does not
        /// skip a [..] block.
        /// </summary>
        private bool CanGetRowIndex(string s)
        {
            int location = 0;
            if (location < s.Length && s[location] == '!')
            {
                location++;
                while (location < s.Length && s[location] != '!')
                {
                    location++;
                }
                location++;
            }
            while (location < s.Length && char.IsLetter(s[location]))
            {
                location++;
            }
            if (location < s.Length)
            {
                if (char.IsDigit(s[location]))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Each colon inside a TIC-quoted span is replaced with MarkerChar, so later searches for
        /// ':' see only the colons outside quotes. Every TIC flips the quoted state.
        /// </summary>
        internal void MarkColonsInQuotes(ref string args)
        {
            bool inQuote = false;
            if (args.IndexOf(':') == -1)
                return;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == TIC[0])
                    inQuote = !inQuote;
                else if (args[i] == ':' & inQuote)
                    args = args.Substring(0, i) + MarkerChar + args.Substring(i + 1);
            }
        }

        /// <summary>
        /// Returns the index of the RIGHTBRACKET that closes the bracket assumed to be at index 0,
        /// or -1 if there is none. Scanning starts at index 1, and each RIGHTBRACKET closes one
        /// nesting level before a match is accepted at depth zero.
        /// </summary>
        private int MatchingRightBracket(string formula)
        {
            int result = -1;
            int i = 1;
            int bracketNesting = 0;
            // SheetToken throws if the formula begins with an unterminated '!' token.
            string token = SheetToken(formula);
            while (result == -1 && i < formula.Length)
            {
                if (formula[i] == RIGHTBRACKET)
                {
                    if (bracketNesting == 0)
                        result = i;
                    else
                        bracketNesting--;
                }
                else if (formula[i] == 'q')
                {
                    // A 'q' opens a nested level only when ProcessUpperCase reads a name after it
                    // that LibraryFunctions contains. j is a local copy, so i is not moved past
                    // the name.
                    int j = i + 1;
                    if (j < formula.Length)
                    {
                        string funcName = this.ProcessUpperCase(ref formula, ref j, ref token);

                        if (funcName != string.Empty && LibraryFunctions.ContainsKey(funcName))
                            bracketNesting++;
                    }
                }
                i++;
            }
            return result;
        }

        /// <summary>
        /// Splits the arguments.
        /// </summary>
        /// <param name="args">The args.</param>
        /// <param name="argSeperator">The arg seperator.</param>
        /// <returns></returns>
        internal string[] SplitArguments(string args, char argSeperator)
        {
            // Splits on argSeperator except inside double-quoted text. The quotes stay in the
            // pieces, so a,"b,c",d gives a, "b,c" and d. An empty args gives an empty array.
            List<object> split = new List<object>();
            int currPos = 0;
            int isQuote = 0;

            for (int i = 0; i < args.Length; i++)
            {
                // Every '"' flips the quoted state.
                if (args[i].Equals('"'))
                {
                    if (isQuote == 0)
                        isQuote++;
                    else
                        isQuote = 0;
                }
                if (args[i].Equals(argSeperator) && !isQuote.Equals(1))
                {
                    split.Add(args.Substring(currPos, i - currPos));
                    currPos = i + 1;
                }
                // The piece after the last separator is added on the final character. A trailing
                // separator therefore yields an empty last piece: "a," gives "a" and "".
                if (i.Equals(args.Length - 1))
                {
                    split.Add(args.Substring(currPos, i - currPos + 1));
                }
            }

            string[] array = new string[split.Count];
            Array.Copy(split.ToArray(), array, array.Length);
            return array;
        }

        private string StripTics0(string s)
        {
            // Strips one outer TIC pair whatever the text inside. A lone TIC is left as it is.
            if (s.Length > 1 && s[0] == TIC[0] && s[s.Length - 1] == TIC[0])
                s = s.Substring(1, s.Length - 2);
            return s;
        }

        ///<summary>
        ///Removes the single tics from the formula string
        ///</summary>
        ///<param name="s">string that tics be stripped from</param>
        ///<returns>returns the stripped string</returns>
        public string StripTics(string s)
        {
            // Strips the outer pair only when the inner text contains no other TIC, unless
            // multiTick allows it anyway.
            if (s.Length > 1 && s[0] == TIC[0] && s[s.Length - 1] == TIC[0])
            {
                if (s.Substring(1, s.Length - 2).IndexOf(TIC) == -1)
                    s = s.Substring(1, s.Length - 2);
                else if (multiTick)
                    s = s.Substring(1, s.Length - 2);
            }
            return s;
        }

        private string[] SplitArguments(string array)
        {
            // ';' takes priority as the separator when present; otherwise ParseArgumentSeparator
            // is used. Quotes are not respected.
            if (array.IndexOf(';') > -1)
                return array.Split(new char[] { ';' });
            else
                return array.Split(new char[] { ParseArgumentSeparator });
        }

        // we build an array of all the strings between quotes so that when we split we still have quotes left intact.
        /// <summary>
        /// Splits the args preserving quoted commas.
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        public string[] SplitArgsPreservingQuotedCommas(string args)
        {
            // Without any TIC, a plain split on ParseArgumentSeparator is enough.
            if (args.IndexOf(TIC) == -1)
                return args.Split(new char[] { ParseArgumentSeparator });
            // args is passed by ref to SaveStrings and split afterwards. The dictionary
            // SaveStrings returns is then applied to every piece through SetStrings.
            Dictionary<object, object> stringDictionary = SaveStrings(ref args);
            string[] split = args.Split(new char[] { ParseArgumentSeparator });
            List<string> newSplit = new List<string>();

            foreach (string s in split)
            {
                string s0 = s;
                SetStrings(ref s0, stringDictionary);

                newSplit.Add(s0);
            }

            return newSplit.ToArray();
        }

        /// <summary>
        /// Texts the is empty.
        /// </summary>
        /// <param name="s">The s.</param>
        /// <returns></returns>
        private static bool TextIsEmpty(string s)
        {
            return (s == null || s == string.Empty);
        }

        /// <summary>
        /// Pops one stack entry as text, with null becoming an empty string.
        /// </summary>
        private string PopString(Stack<object> _stack)
        {
            object toPop = _stack.Pop();
            if (toPop == null)
                toPop = string.Empty;
            double d;
            // Numeric text is reformatted through double, so "007" comes back as "7", unless
            // GetValueFromArgPreserveLeadingZeros is set.
            if (!this.GetValueFromArgPreserveLeadingZeros && double.TryParse(toPop.ToString(), out d))
            {
                return d.ToString();
            }
            ErrorStrings.Contains(toPop.ToString().Replace(TIC, string.Empty));
            return toPop.ToString();
        }

        /// <summary>
        /// Pops the specified _stack.
        /// </summary>
        /// <param name="_stack">The _stack.</param>
        /// <returns></returns>
        private double Pop(Stack<object> _stack)
        {
            // Converts a popped operand to a number by trying, in order: NaN markers, error
            // strings, '#' or empty text, the true and false strings, a current-culture number,
            // and then dates. Anything else is handled at the end.
            object toPop = _stack.Pop();
            string tempS = string.Empty;
            if (toPop != null)
            {
                // An empty quoted pair (TIC + TIC) gives NaN, and so does NaN text when
                // ExcelLikeComputations is off.
                if (toPop.ToString() == TIC + TIC || (!this.ExcelLikeComputations && toPop.ToString().ToUpper().Equals(double.NaN.ToString().ToUpper())))
                    return double.NaN;
                tempS = toPop.ToString().Replace(TIC, string.Empty);
                double result;
                if ((tempS.Contains("i") || tempS.Contains("j") || tempS.Contains("I") || tempS.Contains("J")) && (tempS.Substring(tempS.Length - 1, 1) == "i" || tempS.Substring(tempS.Length - 1, 1) == "j" || tempS.Substring(tempS.Length - 1, 1) == "I" || tempS.Substring(tempS.Length - 1, 1) == "J"))
                {
                    return double.NaN;
                }
                // An error string returns its position in ErrorStrings and sets isErrorString, so
                // the caller can tell this result from an ordinary number.
                if (ErrorStrings.Contains(tempS))
                {
                    this.isErrorString = true;
                    return ErrorStrings.IndexOf(tempS);
                }
                // Any other text starting with '#', and text that was nothing but TICs, counts as
                // zero.
                if (tempS.StartsWith("#") || tempS == string.Empty)
                    return 0.0;
                if (tempS == TRUEVALUESTR)
                    return 1.0;

                if (tempS == FALSEVALUESTR)
                    return 0.0;

                // NumberStyles.Any with the current culture accepts forms such as currency symbols
                // and thousands separators.
                if (double.TryParse(tempS, NumberStyles.Any, CultureInfo.CurrentCulture, out result))
                {
                    return result;
                }
                // With useDatesInCalcs set, text that TryParseExactDateTime accepts gives its
                // serial value minus today's serial value. Otherwise, text that IsDate accepts
                // gives its full serial value.
                if (this.useDatesInCalcs)
                {
                    DateTime tempD;
                    if (this.TryParseExactDateTime(tempS, out tempD))
                    {
                        return (GetSerialDateTimeFromDate(tempD) - GetSerialDateTimeFromDate(DateTime.Today));
                    }
                    if (this.IsDate(tempS, out tempD))
                        return GetSerialDateTimeFromDate(tempD);
                }
            }
            // tempS can only be empty here for a null entry, which gives 0.0 whether or not
            // treatStringsAsZero is set.
            if ((tempS == null || tempS.Length == 0) && this.treatStringsAsZero)
                return 0.0;
            // Leftover non-numeric text throws invalid_arguments when
            // RethrowLibraryComputationExceptions is set, and gives NaN otherwise.
            if (toPop != null && toPop.ToString().Length > 0)
            {
                if (RethrowLibraryComputationExceptions)
                {
                    throw (new ArgumentException(FormulaErrorStrings[invalid_arguments]));
                }
                return double.NaN;
            }
            return 0.0;
        }

        #endregion
    }
}
