/*
 * Resolves formula arguments and cell references to string values for the calculation engine.
 * GetValueFromArg classifies an argument string by its leading characters and markers, then sends
 * it to literal handling, numeric parsing, ComputedValue, or a cell lookup through
 * GetValueFromParentObject. The cell lookups temporarily switch the shared grid and cell fields to
 * the target sheet and cell, then restore them before returning. GetValueComputeFormulaIfNecessary
 * reads the raw value, turns it into a serial date where needed, and parses, computes and caches
 * formulas in FormulaInfoTable keyed by the current cell. GetCellsFromArgs expands range text into
 * one reference per cell, and HandleEmbeddedIf reduces an IF expression to the text of the chosen
 * branch.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Calculate;
using Syncfusion.XlsIO;
using System.Globalization;

namespace Syncfusion.Calculate
{
    public partial class CalcEngine : IDisposable
	{

        #region Methods

		/// <summary>
		/// Lets FormulaParsing handlers replace the formula text in place before parsing; if no
		/// handler is attached, the text is left unchanged.
		/// </summary>
		internal void GetFormulaText(ref string s)
		{
			if(FormulaParsing != null)
			{
				FormulaParsingEventArgs args = new FormulaParsingEventArgs(s);
				FormulaParsing(this,args);
				s = args.Text;
			}
		}

		/// <summary>
		/// AdjustRangeArg. 
		/// </summary>
		/// <param name="range"></param>
		public void AdjustRangeArg(ref string range)
		{
			// A range wrapped in character 146 at both ends, with no 146 inside, is evaluated
			// first; the result then goes through the TIC-quote stripping below.
			if (range.Length > 1 && range[0] == (char)146 && range[range.Length - 1] == (char)146 && range.Substring(1, range.Length - 2).IndexOf((char)146) == -1)
			{
				range = ComputedValue(range);
			}
			// Removes one pair of surrounding TIC quotes, so a quoted range name is handled as the
			// bare name.
			if (range.Length > 1 && range[0] == TIC[0] && range[range.Length - 1] == TIC[0])
			{
				range = range.Substring(1, range.Length - 2);
			}
		}

		/// <summary>
		/// ClearLibraryComputationException. 
		/// </summary>
		public void ClearLibraryComputationException()
		{
			libraryComputationException = null;
		}

        /// <summary>
        /// Returns n!/(k!(n-k)!) as a double. The first loop multiplies k+1 through n, giving
        /// n!/k!, and the second multiplies 2 through n-k. Example: k=2, n=4 gives h=3*4=12, a=2,
        /// c=6.
        /// </summary>
        private double comb(int k, int n)
        {
            double h = 1;
            for (int i = k + 1; i <= n; i++)
            {
                h = h * i;
            }
            double a = 1, c;
            for (int i = 2; i <= (n - k); i++)
            {
                a = a * i;
            }
            c = h / a;
            return c;
        }

		/// <summary>
		/// Gets the value from parent object.
		/// </summary>
		/// <param name="cell1">The cell1.</param>
		/// <param name="calculateFormula">if set to <c>true</c> [calculate formula].</param>
		/// <returns></returns>
		public string GetValueFromParentObject(string cell1, bool calculateFormula)
		{
			// Boolean literals are not cell references and are returned without any grid lookup.
			if (cell1 == TRUEVALUESTR || cell1 == FALSEVALUESTR)
				return cell1;
			int n = cell1.LastIndexOf('!');
			int row = 0;
			int col = 0;
			// The current grid is saved here so it can be restored after this method switches
			// this.grid to the referenced sheet.
			ICalcData gd = this.grid;
			GridSheetFamilyItem item = GetSheetFamilyItem(this.grid);
            // A '!' means the reference carries a sheet token; the token is the text up to and
            // including the last '!', and it selects the target sheet object.
            if (n > -1 && item.TokenToParentObject != null)
            {
                // References with both '!' and square brackets raise QueryExternalWorksheet. If a
                // handler supplies an updated worksheet, it is registered in this sheet family and
                // used; otherwise the token table is used.
                if (cell1.Contains("!") && cell1.Contains("[") && cell1.Contains("]"))
                {
                    QueryExternalWorksheetEventArgs queryArg = new QueryExternalWorksheetEventArgs(cell1);
                    QueryExternalWorksheet(this, queryArg);
                    if (queryArg.IsWorksheetUpdated)
                    {
                        this.RegisterGridAsSheet(queryArg.worksheetName, queryArg.worksheet, sheetFamilyID);
                        this.grid = queryArg.worksheet;
                    }
                    else
                        this.grid = (ICalcData)item.TokenToParentObject[cell1.Substring(0, n + 1)];
                }
                else
                    this.grid = (ICalcData)(item.TokenToParentObject[cell1.Substring(0, n + 1)]);
                // A row or column index of -1 means that part is missing from the reference; for
                // ISheetData grids it falls back to the first used row or column.
                row = RowIndex(cell1);
                if (row == -1 && this.grid is ISheetData)
                {
                    row = ((ISheetData)this.grid).GetFirstRow();
                }
                col = ColIndex(cell1);
                if (col == -1 && this.grid is ISheetData)
                {
                    col = ((ISheetData)this.grid).GetFirstColumn();
                }
            }
            else if (n == -1)
            {
                // Scans the leading run of letters, digits, '_', '.', '\\' and spaces. isnum is
                // set when a letter follows a digit or sits at index 3. That shape, or any text
                // that is not a cell reference, is rejected below when the whole string is such a
                // run.
                int i = 0;
                bool isnum = false;
                while (i < cell1.Length && (Char.IsLetterOrDigit(cell1[i]) | cell1[i] == '_' | cell1[i] == '.' | cell1[i] == '\\' | cell1[i] == ' '))
                {
                    if (i > 0 && i < cell1.Length && Char.IsLetter(cell1[i]))
                    {
                        if (Char.IsDigit(cell1[i - 1]) || i == 3)
                        {
                            isnum = true;
                        }
                    }
                    i++;
                }
                if (i == cell1.Length)
                {
                    if (isnum || (!isnum && !IsCellReference(cell1)))
                    {
                        cell1 = cell1.ToLower(CultureInfo.InvariantCulture);
                        // With RethrowLibraryComputationExceptions set, the error is stored in
                        // libraryComputationException and thrown. Otherwise the invalid-argument
                        // entry of ErrorStrings is returned as the cell's value.
                        if(RethrowLibraryComputationExceptions)
                        {
                            this.libraryComputationException = new Exception(FormulaErrorStrings[invalid_arguments]);
                            throw new ArgumentException(FormulaErrorStrings[invalid_arguments]);
                            
                        }
                        return this.ErrorStrings[5].ToString();
                    }
                }
                row = RowIndex(cell1);
                if (row == -1 && this.grid is ISheetData)
                {
                    row = ((ISheetData)this.grid).GetFirstRow();
                }
                col = ColIndex(cell1);
                if (col == -1 && this.grid is ISheetData)
                {
                    col = ((ISheetData)this.grid).GetFirstColumn();
                }
                // On sheeted engines an unqualified reference gets the current grid's sheet token
                // as a prefix, so cache and iteration keys match the qualified form used
                // elsewhere.
                if (this.IsSheeted && item.ParentObjectToToken != null && item.ParentObjectToToken.ContainsKey(this.grid))
                {
                    cell1 = item.ParentObjectToToken[this.grid] + cell1;
                }
            }

			// The caller's cell is saved so every return path below can restore this.cell after
			// evaluating the referenced cell.
			string myCell = this.cell;
			this.cell = cell1;
			// Iterative calculation: when a nested evaluation (computedValueLevel > 0) meets a
			// cell already on circCheckList, the stored iteration value is returned instead of
			// recursing. Because this.cell has just been restored, the lookup and the "0" seed use
			// the calling cell's key.
			if (this.iterationMaxCount > 0)
			{
				if (this.circCheckList.IndexOf(this.cell) > -1 && computedValueLevel > 0)
				{
					this.grid = gd;
					this.cell = myCell;
                    if (!IterationValues.ContainsKey(cell))
                    {
                        IterationValues.Add(cell, "0");
                    }
					return IterationValues[cell].ToString();
				}
				else
				{
					// Here this.cell still holds the referenced cell, so an existing iteration
					// value for it is returned during nested evaluation without recomputing.
					if (IterationValues.ContainsKey(cell) && computedValueLevel > 0)
					{
						string iterValue = IterationValues[cell].ToString();
						this.grid = gd;
						this.cell = myCell;
						return iterValue;
					}
				}
			}
            
			string res = string.Empty;
			// With calculateFormula false, the raw grid value is returned as text and any formula
			// in the cell is neither parsed nor computed.
			if (calculateFormula)
				res = GetValueComputeFormulaIfNecessary(row, col, this.grid);
			else
			{
				object valueObj = this.grid.GetValueRowCol(row, col);
				res = valueObj != null ? valueObj.ToString() : string.Empty;
			}
			this.grid = gd;
			this.cell = myCell;
			return res;
		}

        /// <summary>
        /// Scans right to left. inBracket turns on at LEFTBRACKET and off at RIGHTBRACKET, so the
        /// first 'q' met while it is on is the rightmost 'q' to the left of a LEFTBRACKET with no
        /// RIGHTBRACKET between them. Example: "q(a)" returns 0. Returns -1 when there is none.
        /// </summary>
        private int FindLastqNotInBrackets(string s)
        {
            int result = -1;
            bool inBracket = false;
            for (int i = s.Length - 1; i > -1; i--)
            {
                if (s[i] == 'q' && inBracket)
                {
                    result = i;
                    break;
                }
                else
                {
                    if (s[i] == LEFTBRACKET)
                    {
                        inBracket = true;
                    }
                    else
                    {
                        if (s[i] == RIGHTBRACKET)
                        {
                            inBracket = false;
                        }
                    }
                }
            }
            return result;
        }

		/// <summary>
		/// Gets the value from grid.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <param name="col">The col.</param>
		/// <returns></returns>
		public string GetValueFromGrid(int row, int col)
		{
			// Evaluates against the current grid and current this.cell, computing formulas if
			// needed.
			return GetValueFromParentObject(row, col);
		}


		/// <summary>
		/// Recognizes duration-like text such as "49:36" or "1:02:03 PM", using the current
		/// culture's decimal separator in the pattern. Hours of 24 or more are folded into whole
		/// days, which are added back after parsing.
		/// </summary>
		private bool TryParseExactDateTime(string value, out DateTime result)
		{
			string pattern = "^(\\d{1,4})(:(\\d{1,2}))?:(\\d{1,2})("+ NumberFormatInfo.CurrentInfo.NumberDecimalSeparator +"[\\d]+){0,1}([\\s]+(AM|PM|am|pm)){0,1}[\\s]*$";
			System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(pattern);
			if (regex.IsMatch(value))
			{
				// The hour count is the text before the first colon.
				int totalHour = Convert.ToInt16(value.Substring(0, value.IndexOf(":")));
				int itrCount = 0;
				//Check if the hh:mm (without seconds will be Decimal value). For Ex : The decimal value of (49:36.000) is not 49.36 its (49:36). Because of some round off issue UI displays the value as 49.35999999999999.
				if (value.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator) && !value.Substring(0, value.IndexOf(":")).Contains(":"))
				{
					totalHour = 0;
				}
				else if (totalHour >= 24)
				{
					// Example: "49:36" gives itrCount 2, an hour of 1 and the text "1:36", which
					// parses as 01:36 before 2 days are added.
					itrCount = totalHour / 24;
					totalHour = totalHour % 24;
					value = value.Substring(0, value.IndexOf(":")).Replace(value.Substring(0, value.IndexOf(":")), totalHour.ToString()) + value.Substring(value.IndexOf(":"));
				}
				if (DateTime.TryParse(value, out result))
				{
					result = result.AddDays(Convert.ToDouble(itrCount));
					return true;
				}
				else if (DateTime.TryParseExact(value, "mm:ss" + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + "0", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
				{
					result = result.AddDays(Convert.ToDouble(itrCount));
					return true;
				}
				return false;
			}
			else
				return DateTime.TryParseExact(value, "", null, DateTimeStyles.None, out result);
		}

		/// <summary>
		/// Central evaluation of one cell. It relies on this.cell already holding the key of the
		/// cell at row/col, because FormulaInfoTable and DependentFormulaCells are looked up by
		/// that key.
		/// </summary>
		private string GetValueComputeFormulaIfNecessary(int row, int col, ICalcData grd)
		{
			try
			{
				bool bCompute = false;
				FormulaInfo fi = this.FormulaInfoTable.ContainsKey(this.cell) ? this.FormulaInfoTable[this.cell] as FormulaInfo : null;
				// matchType records whether the cell held any non-empty raw value.
				this.matchType = false;
				object value = grd.GetValueRowCol(row, col);
				string result = value != null && value.ToString() != string.Empty ? value.ToString() : string.Empty;
				if (result != string.Empty)
					this.matchType = true;
				DateTime date;
				if (TryParseExactDateTime(result, out date))
				{
					// A time-only parse lands on today's date, so subtracting today's serial
					// leaves the day fraction plus any rolled-over days. Example: "49:36" gives 2
					// + 96/1440, about 2.0667.
					result = (GetSerialDateTimeFromDate(date) - GetSerialDateTimeFromDate(DateTime.Today)).ToString(CultureInfo.InvariantCulture);
				}
				double results;
				// Date text that is not a number becomes a date serial. On an IWorksheet this
				// happens only when the cell reports a date or formula date; on other grids it
				// always happens.
				if (result != null && !double.TryParse(result.Replace(this.TIC, string.Empty), out results) && DateTime.TryParse(result, out date))
				{
					IWorksheet worksheet = this.grid as IWorksheet;
					if (worksheet != null)
					{
						IRange range = worksheet[row, col];
						if (range != null && (range.HasDateTime || range.HasFormulaDateTime))
						{
							result = this.GetSerialDateTimeFromDate(date).ToString();
						}
					}
					else
					{
						result = this.GetSerialDateTimeFromDate(date).ToString();
					}
				}
				// Brace-wrapped text is marked as an array formula when the cell already has
				// FormulaInfo, or when the character after '{' is the formula character.
				if ((result.EndsWith("}") && result.StartsWith("{") && fi != null) || (result != string.Empty && result.EndsWith("}") && result.StartsWith("{") && result[1].Equals(FormulaCharacter)))
					this.IsArrayFormula = true;
				// Plain values are returned without parsing: an empty cell with no cached formula,
				// or text that does not start with the formula character and has no '%' suffix or
				// brace wrapping.
				if ((result == string.Empty && fi == null) || (result != string.Empty && result[0] != FormulaCharacter && !result.EndsWith("%") && !result.EndsWith("}") && !result.StartsWith("{")))
				{
					if (fi != null && result == fi.FormulaValue)
					{
						return fi.FormulaValue;
					}
					else
					{
						return result;
					}
				}

				if (result.Length > 0 && result[0] == FormulaCharacter || IsArrayFormula)
				{
					if (fi != null)
					{
						// An already cached formula is stamped with the current calcID when
						// UseFormulaValues is on, unless subtotals are being ignored.
						if (this.UseFormulaValues && !IgnoreSubtotal)
							fi.calcID = calcID;
					}
					else
					{
						// First sight of this formula: its FormulaInfo is built, parsed, computed
						// and cached under this.cell, and an empty dependency map is created for
						// it.
						fi = new FormulaInfo();
						fi.FormulaText = value.ToString();
						if (!this.DependentFormulaCells.ContainsKey(this.cell))
							this.DependentFormulaCells.Add(this.cell, new Dictionary<object,object>());
						bool success = true;
						bool tempArrayFormula = this.IsArrayFormula;
						// Parse failures are kept as text. During a pull the message becomes the
						// result and nothing is cached; otherwise the message is stored as the
						// formula value and cached.
						try
						{
							fi.ParsedFormula = ParseFormula(result);
						}
						catch (Exception ex)
						{
							if (this.inAPull)
							{
								result = ex.Message;
								fi = null;
							}
							else
							{
								fi.FormulaValue = ex.Message;
							}
							success = false;
						}
						// ParseFormula may change IsArrayFormula, so the value held before parsing
						// is put back.
						this.IsArrayFormula = tempArrayFormula;
						// IgnoreSubtotal is cleared only while a formula without SUBTOTAL is
						// computed, and its earlier value is restored afterwards.
						bool bIgnoreSubTotal = IgnoreSubtotal;
						if (fi != null && !fi.ParsedFormula.Contains("SUBTOTAL"))
							IgnoreSubtotal = false;
						if (success)
						{
							fi.FormulaValue = ComputeFormula(fi.ParsedFormula);
							bCompute = true;
						}
						if (fi != null)
						{
							if (!IgnoreSubtotal)
							{
								fi.calcID = calcID;
							}
							if (!this.FormulaInfoTable.ContainsKey(this.cell))
								this.FormulaInfoTable.Add(this.cell, fi);
							result = fi.FormulaValue != null ? fi.FormulaValue : string.Empty;
						}
						IgnoreSubtotal = bIgnoreSubTotal;
					}
				}

				// A formula containing SUBTOTAL returns the current result unchanged while
				// IgnoreSubtotal is set.
				if (fi != null)
				{
					if (IgnoreSubtotal && fi.ParsedFormula.Contains("SUBTOTAL"))
						return result;
					// Cached values are used when UseFormulaValues is set, or while calculation is
					// suspended outside a pull or right after a fresh compute.
					if (this.UseFormulaValues || (CalculatingSuspended && (!inAPull || bCompute)))
						result = fi.FormulaValue != null ? fi.FormulaValue : string.Empty;
					else if (!bCompute)
					{
						// A matching calcID means the formula was already computed in this pass.
						// Otherwise it is recomputed and restamped, which keeps each formula to
						// one evaluation per calculation pass.
						if (this.calcID == fi.calcID)
							result = fi.FormulaValue;
						else
						{
							bool bIgnoreSubTotal = IgnoreSubtotal;
							if (!fi.ParsedFormula.Contains("SUBTOTAL"))
								IgnoreSubtotal = false;
							result = ComputeFormula(fi.ParsedFormula);
							fi.FormulaValue = result;
							if (!IgnoreSubtotal || bIgnoreSubTotal)
							{
								fi.calcID = calcID;
							}
							IgnoreSubtotal = bIgnoreSubTotal;
						}
					}
					// With treatStringsAsZero, an empty result seen from a nested evaluation
					// (level above 1) reads as "0", except for formulas whose parsed text starts
					// with the IF marker.
					if (this.treatStringsAsZero && string.IsNullOrEmpty(result) && this.computedValueLevel > 1 && !fi.ParsedFormula.StartsWith(this.IFMarker))
					{
						return "0";
					}
				}

				if (string.IsNullOrEmpty(result))
					result = string.Empty;
				return result;
			}
			finally
			{
				// Runs on every exit, exceptions included, so only the outermost evaluation clears
				// the array-formula flag that nested calls rely on.
				if (computedValueLevel <= 1)
					this.IsArrayFormula = false;
			}
		}

		/// <summary>
		/// Gets the value from parent object.
		/// </summary>
		/// <param name="grd">The GRD.</param>
		/// <param name="row">The row.</param>
		/// <param name="col">The col.</param>
		/// <returns></returns>
		public string GetValueFromParentObject(ICalcData grd, int row, int col)
		{
			return GetValueFromParentObject(grd, row, col, true);
		}

		/// <summary>
		/// Gets the value from parent object.
		/// </summary>
		/// <param name="grd">The GRD.</param>
		/// <param name="row">The row.</param>
		/// <param name="col">The col.</param>
		/// <param name="calculateFormula">if set to <c>true</c> [calculate formula].</param>
		/// <returns></returns>
		public string GetValueFromParentObject(ICalcData grd, int row, int col, bool calculateFormula)
		{
			// The cell key is the grid's sheet token, or empty when no tokens are registered,
			// followed by the column's alpha label and the row number. This is the same key form
			// that formula caching and iteration use.
			GridSheetFamilyItem item = GetSheetFamilyItem(grd);
			string tok = item.ParentObjectToToken == null || item.ParentObjectToToken.Count == 0 ? string.Empty :
                                                  item.ParentObjectToToken[grd].ToString();
			
			tok = tok + RangeInfo.GetAlphaLabel(col) + row.ToString();
            ICalcData gd = this.grid;
			string myCell = this.cell;
			this.cell = tok;
			this.grid = grd;
			string res = string.Empty;
			if (calculateFormula)
				res = GetValueComputeFormulaIfNecessary(row, col, grd);
			else
			{
				object valueObj = grid.GetValueRowCol(row, col);
				res = valueObj != null ? valueObj.ToString() : string.Empty;
			}
			double results;
            DateTime date;
			// In Excel-like mode with dates in use, non-numeric date text on or after dateTime1900
			// is returned as an OLE Automation date serial, so arithmetic receives a number.
			if (this.ExcelLikeComputations && this.UseDatesInCalculations && !double.TryParse(res, out results) && DateTime.TryParse(res, CultureInfo.CurrentCulture, DateTimeStyles.None, out date) && dateTime1900 <= date)
			{
				res = date.ToOADate().ToString();
			}
			this.grid = gd;
			this.cell = myCell;
			return res;
		}

        /// <summary>
        /// GetValueFromArg. 
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public virtual string GetValueFromArg(string arg)
		{
			// Classifies the argument by its first characters and markers and returns its
			// evaluated text. The order of the checks matters, because the later checks assume the
			// earlier forms have been removed.
			if (TextIsEmpty(arg))
				return string.Empty;
			double val;
			DateTime dateVal = this.dateTime1900;
			// An argument with a space that is not a quoted literal may be an intersection of
			// named ranges. If CheckIfNameRangesIntersect yields data, that data replaces the
			// argument.
			if (arg.Contains(" "))
			{
				string namedData;
				if (!arg.Replace(((char)146).ToString(), string.Empty).StartsWith(this.TIC))
				{
					//if name range exists, it is intersection name range else not. 
					this.CheckIfNameRangesIntersect(arg, out namedData);
					arg = namedData != string.Empty ? namedData : arg;
				}
			}
			// A TIC-quoted argument is a string literal and is returned with its quotes. The
			// exception is date text in Excel-like date mode, which becomes an OA date serial.
			if (arg[0] == TIC[0] && !multiTick)
			{
				double results;
				if (this.ExcelLikeComputations && this.UseDatesInCalculations && !double.TryParse(arg.Replace(TIC, string.Empty), out results) && DateTime.TryParse(arg.Replace(TIC, string.Empty), CultureInfo.CurrentCulture, DateTimeStyles.None, out dateVal) && dateTime1900 <= dateVal)
					return dateVal.ToOADate().ToString();
				else
				return arg;
			}
			// Arguments starting with character 146, 'q', or '!' with a colon are evaluated whole
			// by ComputedValue, after braces are turned into parentheses.
			if (arg[0] == (char)146 || arg[0] == 'q' || (arg[0] == '!' && arg.Contains(":")))
			{
				if (arg.StartsWith("{") && arg.EndsWith("}"))
				{
					arg = arg.Replace('{', '(');
					arg = arg.Replace('}', ')');
				}
				return ComputedValue(arg);
			}
			// A "ub" prefix: the text after the 'u' is computed and, when numeric, negated.
			// Example: if "b..." computes to 5, "-5" is returned.
			if (arg.Length > 1 && arg.Substring(0, 2) == "ub")
			{
				arg = arg.Replace('{', '(');
				arg = arg.Replace('}', ')');
				string ss = arg.Substring(1);
				ss = ComputedValue(ss);
				double rv = 0.0;
				if (double.TryParse(ss, out rv))
				{
					rv = -rv;
					return rv.ToString();
				}
				else
					return ComputedValue(arg);
			}
			// Sign markers are normalized: "unu" becomes an 'n' prefix, a leading "un" becomes
			// '-', any remaining 'u' becomes '-', and '~' becomes a doubled TIC.
			if (arg.StartsWith("unu"))
				arg = "n" + arg.Substring(3);
			else if (arg.StartsWith("un", StringComparison.Ordinal))
				arg = "-" + arg.Substring(2);
			arg = arg.Replace('u', '-');
			arg = arg.Replace("~", TIC + TIC);
			if (!Char.IsUpper(arg[0]))
			{
				if (Char.IsDigit(arg[0]) || 
                    arg[0] == ParseDecimalSeparator || 
                    arg[0] == '+' || 
                    arg[0] == '-' || 
                    arg[0] == 'n' || 
                    (arg.Length == 1 && (arg[0] == 'i' || arg[0] == 'j' || arg[0] == 8734)))
				{
					// The 'n' prefix marks a number and is dropped before parsing. Example: "nu3"
					// from HandleEmbeddedIf becomes "n-3" above and then "-3" here.
					if (arg[0] == 'n')
						arg = arg.Substring(1);
					string lastChar = arg.Substring(arg.Length - 1, 1);
					if (lastChar == "i" || lastChar == "j")
						return arg;
					// Numbers are normally reformatted through double.ToString.
					// GetValueFromArgPreserveLeadingZeros returns the original text so that "007"
					// stays "007".
					if (double.TryParse(arg, NumberStyles.Number | NumberStyles.AllowExponent, null, out val))
					{
						if (!GetValueFromArgPreserveLeadingZeros)
							return val.ToString();
						else
							//When the value is leading zero, the value does not convert to string
							return arg;
					}
					else
					{
						if (arg.StartsWith(TRUEVALUESTR) || arg.StartsWith(FALSEVALUESTR))
							return arg;
					}
				}
			}
			// ignoreCellValue is a one-shot flag set by GetCellsFromArgs when it cannot read a row
			// index; the argument is returned as text once and the flag is cleared.
			if (ignoreCellValue && !arg.StartsWith(TRUEVALUESTR) && !arg.StartsWith(FALSEVALUESTR))
			{
				ignoreCellValue = false;
				return arg;
			}
			// By operator precedence, this matches an uppercase-led argument with none of the
			// listed operator characters, or any argument starting with '!'.
			if (arg.IndexOfAny(new char[] { '+', '-', '/', '*', ')', ')', '{' }) == -1 && Char.IsUpper(arg[0]) || arg[0] == '!')
			{
				// A cell referring to itself is circular. The self entry is removed from its
				// dependents and its formula dependents are cleared before the error is thrown, so
				// no stale links remain.
				if (arg == this.cell)
				{
                    List<object> list = (List<object>)this.DependentCells[arg];
                    if (list != null)
                    {
                        int idx = list.IndexOf(arg);
                        if (idx > -1)
                        {
                            list.Remove(arg);
                        }
                    }
					if (this.DependentFormulaCells.ContainsKey(cell))
					{
						ClearFormulaDependentCells(cell);
					}
					throw new ArgumentException(FormulaErrorStrings[circular_reference_] + arg);
				}
				if (!arg.StartsWith('!'+string.Empty))
				{
				    PutTokensForSheets(ref arg);
				}
				// The referenced cell's value is fetched, and formulas are computed if needed. For
				// anything other than a boolean literal, numeric text that is not a cell reference
				// is reformatted and the dependency on the reference is recorded.
				string res = GetValueFromParentObject(arg);
				if (arg != TRUEVALUESTR && arg != FALSEVALUESTR)
				{
					if (!GetValueFromArgPreserveLeadingZeros && !IsCellReference(arg))
					{
						if (res.Length > 0 && double.TryParse(res.Replace(this.TIC, string.Empty), NumberStyles.Any, null, out val))
							res = val.ToString();
					}
					UpdateDependencies(arg);
				}
				return res;
			}

			arg = arg.Replace('{', '(');
			arg = arg.Replace('}', ')');
			// Any other argument is treated as an expression and parsed. A trailing '%' on a
			// number divides it by 100, so "50%" becomes 0.5.
			arg = Parse(arg);
			if (arg.EndsWith("%") && double.TryParse(arg.Substring(0, arg.Length - 1), NumberStyles.Any, null, out val))
				arg = ((val) / 100.0).ToString();
			if (ErrorStrings.Contains(arg) == true)
				return arg;
			return ComputedValue(arg);
		}

        /// <summary>
        /// GetCellsFromArgs. 
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public string[] GetCellsFromArgs(string args)
		{
			return GetCellsFromArgs(args, true);
		}

		/// <summary>
		/// Expands an argument into individual cell references. Comma-separated lists are split;
		/// ranges are filled row by row. With findCellsFromRange false, only the normalized range
		/// text is returned.
		/// </summary>
		internal string[] GetCellsFromArgs(string args, bool findCellsFromRange)
		{
		    // Colons inside quotes are replaced with MarkerChar so they are not taken as range
		    // separators; the no-colon branch below restores them.
		    MarkColonsInQuotes(ref args);
			int bi;
			int ei = 0;
			int bc = 0;
			int indexColon = args.IndexOf(':');
			if(indexColon > -1 &&  args.Contains(" "))
			{
				if (!args.Replace(((char)146).ToString(), string.Empty).StartsWith(this.TIC))
				{
					string[] sSplit = null;
					int lastColonIndex = args.LastIndexOf(':');
					int firstColonIndex = args.IndexOf(':');
					// A range containing both a colon and spaces is split at one colon: the first
					// colon if it precedes the first space, otherwise the last. Each side that
					// contains a space is then resolved as a named-range intersection.
					if(firstColonIndex < args.IndexOf(' '))
					{
						sSplit = new string[2]{
												  args.Substring(0, firstColonIndex),
												  firstColonIndex < args.Length ? args.Substring(firstColonIndex + 1, args.Length - 1 - firstColonIndex) : null
											   };
					}
					else
					{
						sSplit = new string[2]{
												  args.Substring(0, lastColonIndex),
												  lastColonIndex < args.Length ? args.Substring(lastColonIndex + 1, args.Length - 1 - lastColonIndex) : null
											   };
					}
					args = string.Empty;
					string namedData;
					for(int splitIndex = 0; splitIndex < sSplit.Length; splitIndex ++)
					{
						findRangeIfIntersect = true;
						if(sSplit[splitIndex].Contains(" "))
						{
							//if name range exists, it is intersection name range else not.
							CheckIfNameRangesIntersect(sSplit[splitIndex], out namedData);
							sSplit[splitIndex] = namedData != string.Empty ? namedData : sSplit[splitIndex];
						}
						args += splitIndex != sSplit.Length - 1 ? sSplit[splitIndex] + ':' : sSplit[splitIndex];
					}
					findRangeIfIntersect = false;
				}
			}
			if (indexColon == -1)
			{
				args = args.Replace(MarkerChar, ':');
				indexColon = args.IndexOf(ParseArgumentSeparator);
				// With no colon and no argument separator, the argument is a single reference and
				// is returned alone.
				if (indexColon == -1)
				{
					ei = RowIndex(args);
					bc = ColIndex(args);
					return new string[1] { args };
				}
				string[] RetVal = SplitArgsPreservingQuotedCommas(args);
				return RetVal;
			}
			string sheetToken = string.Empty;
			string externalBookToken = string.Empty;
			if (args.Contains('!' +string.Empty))
			{
				// An external book token is removed before the range is analysed and is put back
				// on each generated reference.
				externalBookToken = ExternalBookToken(args);
				if (!string.IsNullOrEmpty(externalBookToken))
				{
					args = args.Replace(externalBookToken, string.Empty);
				}
			}
            string workSheetCheck = args;
			int indexExcl = args.IndexOf('!');
			if (indexExcl > -1)
			{
				// A sheet token is the text from the first '!' through the second. It is removed
				// so the colon position refers to the bare range.
				int indexExcl2 = args.IndexOf('!', indexExcl + 1);
				if (indexExcl2 > -1)
				{
					sheetToken = args.Substring(indexExcl, indexExcl2 - indexExcl + 1);
					args = args.Replace(sheetToken, string.Empty);
					indexColon = args.IndexOf(':');
				}
			}

			// A letter before the colon means whole columns. Example: "A:C" becomes "A1:C50" when
			// there is no row limit and no sheet data; otherwise the sheet's last row or
			// rowMaxCount is used.
			if (indexColon > 0 && Char.IsLetter(args[indexColon - 1]))
			{
				int maxRow = this.rowMaxCount > 0 ? this.rowMaxCount : 50;
				GridSheetFamilyItem item = GetSheetFamilyItem(this.grid);
				ISheetData sheetData = null;
				if (sheetToken != string.Empty)
				{
					sheetData = item.TokenToParentObject[sheetToken] as ISheetData;
				}

				if (item.TokenToParentObject != null && sheetData != null)
				{
					maxRow = sheetData.GetLastRow();
				}
				else if (this.grid is ISheetData)
				{
					maxRow = ((ISheetData)this.grid).GetLastRow();
				}
				args = args.Substring(0, indexColon) + "1:" + args.Substring(indexColon + 1) + maxRow;
				indexColon = args.IndexOf(':');
			}
			else if (indexColon > 0 && Char.IsDigit(args[indexColon - 1]))
			{
				// Digits before the colon with no letter in front mean whole rows. Example: "2:5"
				// becomes "A2:" plus the last column's label plus "5".
				int bx = indexColon - 2;
				while (bx >= 0 && Char.IsDigit(args[bx]))
				{
					bx--;
				}
				if (bx == -1 || !Char.IsLetter(args[bx]))
				{
					int maxCol = this.columnMaxCount > 0 ? this.columnMaxCount : 16384;
					if (this.grid is ISheetData)
					{
						maxCol = ((ISheetData)this.grid).GetLastColumn();
					}
					args = "A" + args.Substring(0, indexColon) + ":" + RangeInfo.GetAlphaLabel(maxCol) + args.Substring(indexColon + 1);

					indexColon = args.IndexOf(':');
				}
			}
			if (!findCellsFromRange)
			{
				return new string[1] { sheetToken + args };
			}
			int lri = 0;
			int lci = 0;
			string[] s = args.Split(':');
			// With more than one colon, the result is the bounding box of every endpoint: the
			// minimum and maximum row and column over all parts.
			if (s.Length > 2)
			{
				int min_bc, min_bi;
				min_bc = min_bi = int.MaxValue;
				int max_lci, max_lri;
				max_lci = max_lri = int.MinValue;
				foreach (string rangeCol in s)
				{
					int i = RowIndex(rangeCol);
					min_bi = Math.Min(min_bi, i);
					max_lri = Math.Max(max_lri, i);

					i = ColIndex(rangeCol);
					min_bc = Math.Min(min_bc, i);
					max_lci = Math.Max(max_lci, i);
				}
				bi = min_bi;
				lri = max_lri;
				bc = min_bc;
				lci = max_lci;
			}
			else
			{
				bi = RowIndex(s[0]);
				bc = ColIndex(s[0]);
				lri = RowIndex(s[1]);
				lci = ColIndex(s[1]);
			}
			// When no row index can be read from the start of the range, the text is not a cell
			// range. The original argument is split instead, and ignoreCellValue makes
			// GetValueFromArg return the next argument as text.
			bool res = CanGetRowIndex(args.Substring(0, indexColon));
			if (!res)
			{
				ignoreCellValue = true;
				args = workSheetCheck;
				string[] RetVal = SplitArgsPreservingQuotedCommas(args);
				return RetVal;
			}
			
			// Exactly one missing row index in the range is an error; both missing means whole
			// columns and is filled in from the sheet below.
			if ((bi == -1 && lri != -1) || (bi != -1 && lri == -1))
			{
				throw new ArgumentException(ErrorStrings[5].ToString());
			}

			if (bi == -1 && this.grid is ISheetData)
			{
				bi = ((ISheetData)this.grid).GetFirstRow();
			}
			if (bc == -1 && this.grid is ISheetData)
			{
				bc = ((ISheetData)this.grid).GetFirstColumn();
			}
			if (lri == -1 && this.grid is ISheetData)
			{
				lri = ((ISheetData)this.grid).GetLastRow();
			}
			if (lci == -1 && this.grid is ISheetData)
			{
				lci = ((ISheetData)this.grid).GetLastColumn();
			}


			// Reversed bounds are swapped, so "B2:A1" yields the same cells as "A1:B2".
			if (bi > lri)
			{
				indexColon = lri;
				lri = bi;
				bi = indexColon;
			}
			if (bc > lci)
			{
				indexExcl = lci;
				lci = bc;
				bc = indexExcl;
			}
			// One slot per cell in the inclusive rectangle. Example: A1:B2 gives (2-1+1)*(2-1+1) =
			// 4, filled as A1, B1, A2, B2, each with the book and sheet tokens in front.
			int nArgs = (lri - bi + 1) * (lci - bc + 1);
			string[] rvlist = new string[nArgs];
			int cur = 0;
			for(indexColon = bi; indexColon <= lri; indexColon ++)
			{
				for(indexExcl = bc; indexExcl <= lci; indexExcl ++)
				{
					try 
					{
						rvlist[cur++] = externalBookToken + sheetToken + RangeInfo.GetAlphaLabel(indexExcl) + indexColon.ToString();
					}
					catch
					{
					}
				}
			}
			return rvlist;
		}

		/// <summary>
		/// Recalculates the range.
		/// </summary>
		/// <param name="range">The range.</param>
		/// <param name="data">The data.</param>
		public void RecalculateRange(RangeInfo range, ICalcData data)
		{
			// Writes each cell's current value back through SetValueRowCol over the inclusive
			// rectangle, with inRecalculateRange set for the duration of the loop.
			this.inRecalculateRange = true;
			for (int row = range.Top; row <= range.Bottom; row++)
			{
				for (int col = range.Left; col <= range.Right; col++)
				{
					data.SetValueRowCol(data.GetValueRowCol(row, col), row, col);
				}
			}
			this.inRecalculateRange = false;
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </returns>
		public override string ToString()
		{
			// Example output: "CalcEngine { Cell: A1 3}", where the number is the DependentCells
			// count, or -1 when that table is null.
			return "CalcEngine { Cell: " + (this.cell != null ? this.cell.ToString() : "null") + " " + (this.DependentCells != null ? this.DependentCells.Count : -1).ToString() + "}";
		}
		#endregion

		/// <summary>
		/// Starts at location and counts 'q' as opening a nested level and each RIGHTBRACKET as
		/// closing one. It stops at the first RIGHTBRACKET at level zero and leaves location on it.
		/// If none is found, it returns false with location at the end of the text.
		/// </summary>
		private bool FindRightBracket(string formula, ref int location)
		{
			int ifDepth = 0;
			bool foundRight = false;
			while (!foundRight && location < formula.Length)
			{
				if (formula[location] == 'q')
					ifDepth++;
				else
					if (ifDepth == 0 && formula[location] == RIGHTBRACKET)
					{
						foundRight = true;
						location = location - 1;
					}
					else
						if (formula[location] == RIGHTBRACKET)
							ifDepth--;
				location = location + 1;
			}
			return foundRight;
		}

		/// <summary>
		/// Resolves an IF expression that starts with IFMarker to the text of the chosen branch.
		/// Numeric results are encoded with an 'n' prefix, or "nu" for negatives, which
		/// GetValueFromArg decodes.
		/// </summary>
		private string HandleEmbeddedIf(string formula)
		{
			int location = this.IFMarker.Length;
			int IFLength = this.IFMarker.Length + 1;
			double t;
			// In this mode the library IF function is always called on the full argument text.
			// Nested IF markers inside it are resolved recursively first, innermost by way of
			// MatchingRightBracket.
			if (this.EnsureIFCallDuringShortCircuit)
			{
				if (this.FindNextSeparator(formula, ref location))
				{
					IFLength = location + 1;
					this.FindRightBracket(formula, ref IFLength);
					if (IFLength > -1)
					{
						CalcEngine.LibraryFunction CF = (CalcEngine.LibraryFunction)this.LibraryFunctions["IF"];
						if (CF != null)
						{
							string arg = formula.Substring(IFMarker.Length, IFLength - IFMarker.Length);
							int index = arg.IndexOf(this.IFMarker);
							while (index > -1)
							{
								int matching = this.MatchingRightBracket(arg.Substring(index));
								if (matching > -1)
								{
									arg = arg.Substring(0, index) + HandleEmbeddedIf(arg.Substring(index)) + arg.Substring(index + matching + 1);
								}
								index = arg.IndexOf(this.IFMarker);
							}
							string ret = CF(arg);
							if (double.TryParse(ret, out t))
							{
								if (t < 0)
								{
									ret = "nu" + (-t).ToString();
								}
								else
								{
									ret = "n" + t.ToString();
								}
							}
							formula = ret;
						}
					}
				}
				return formula;
			}
			// Short-circuit mode. location ends at the separator after the condition; IFLength
			// ends at the separator after the true branch.
			if (this.FindNextSeparator(formula, ref location))
			{
				IFLength = location + 1;
				if (!this.FindNextSeparator(formula, ref IFLength))
				{
					// With no false branch, a separator and FALSEVALUESTR are inserted before the
					// closing bracket, so an IF without an else yields false.
					IFLength = formula.IndexOf(this.RIGHTBRACKET, location);
					if (IFLength > -1)
					{
						formula = formula.Substring(0, IFLength) + ParseArgumentSeparator + this.FALSEVALUESTR + formula.Substring(IFLength);
					}
				}
				string test = this.ComputedValue(formula.Substring(this.IFMarker.Length, location - this.IFMarker.Length));
				// The condition counts as true when it evaluates to TRUEVALUESTR or to a non-zero
				// number; only the chosen branch's text is kept, so the other branch is never
				// evaluated.
				if (test == this.TRUEVALUESTR || (double.TryParse(test, NumberStyles.Any, null, out t) && t != 0))
				{
					formula = formula.Substring(location + 1, IFLength - location - 1);
				}
				else
				{
					int jLocation = IFLength + 1;
					if (this.FindRightBracket(formula, ref jLocation))
					{
						formula = formula.Substring(IFLength + 1, jLocation - IFLength - 1);
					}
				}
				// Example: a branch of "-3" becomes "nu3" and one of "4" becomes "n4".
				if (double.TryParse(formula, out t))
				{
					if (t < 0)
					{
						formula = "nu" + (-t).ToString();
					}
					else
					{
						formula = "n" + t.ToString();
					}
				}
			}
			return formula;
		}

		/// <summary>
		/// Gets the value from parent object.
		/// </summary>
		/// <param name="cell1">The cell1.</param>
		/// <returns></returns>
		public string GetValueFromParentObject(string cell1)
		{
			return this.GetValueFromParentObject(cell1, true);
		}

		/// <summary>
		/// Gets the value from parent object.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <param name="col">The col.</param>
		/// <returns></returns>
		public string GetValueFromParentObject(int row, int col)
		{
			// Uses the current grid and whatever this.cell already holds as the cache key, unlike
			// the ICalcData overload, which builds the key from the row and column.
			return GetValueComputeFormulaIfNecessary(row, col, this.grid);
		}
	}
}
