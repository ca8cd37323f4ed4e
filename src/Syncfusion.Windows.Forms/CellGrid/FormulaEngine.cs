using System;
using Syncfusion.Calculate;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.CellGrid
{
	public partial class FormulaEngine : IDisposable
	{
		#region Parser

		#region Counting leading or trailing 'q' in recursion string
		/// <summary>
		/// This scans from the end and returns the index of a 'q' that sits after a LEFTBRACKET in
		/// the scan, i.e. to its right in the string. It returns -1 if there is none.
		/// </summary>
		private int FindLastqNotInBrackets(string s)
		{
			int last_index = -1;
			bool in_bracket = false;
			for (int i = s.Length - 1; i > -1; i--)
			{
				if ((s[i] =='q') && (in_bracket == true))
				{
					last_index = i;
					break;
				}
				if (s[i] == LEFTBRACKET) 
					in_bracket = true;
				else if (s[i] == RIGHTBRACKET) 
					in_bracket = false;
			}
			return last_index;
		}
		#endregion
		/// <summary>
		/// Gets the Value of a Cell from IGridForFormulaEngine
		/// </summary>
		/// <param name="row">Row Number</param>
		/// <param name="col">Column Number</param>
		/// <returns>Value of cell</returns>
		public string GetValueFromGrid(int row, int col)
		{
			return grid.GetDependentCellValue(row, col);
		}

		private bool TryParseExactDateTime(string value, out DateTime result)
		{
			// This accepts h:ss or h:mm:ss, an optional fraction using the current decimal
			// separator, and an optional AM/PM. The hour field may exceed 23.
			if (Regex.IsMatch(value, @"^(\d{1,4})(:(\d{1,2}))?:(\d{1,2})(" + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + @"[\d]+){0,1}([\s]+(AM|PM|am|pm)){0,1}[\s]*$"))
			{
				int hours = Convert.ToInt16(value.Substring(0, value.IndexOf(":")));
				int quotient = 0;

				// With a fraction, the hours are dropped to 0. The second test is always true
				// because the substring ends before the first colon.
				if (value.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator) &&
					!value.Substring(0, value.IndexOf(":")).Contains(":"))
					hours = 0;
				else if (hours >= 24)
				{
					// Hours of 24 or more roll into whole days, e.g. "50:10:00" parses as 02:10:00
					// plus 2 days.
					quotient = hours / 24;
					hours = hours % 24;
					value = value.Substring(0, value.IndexOf(":")).Replace(value.Substring(0, value.IndexOf(":")), hours.ToString()) + value.Substring(value.IndexOf(":"));
				}
				if (DateTime.TryParse(value, null, DateTimeStyles.None, out result))
				{
					result = result.AddDays(Convert.ToDouble(quotient));
					return true;
				}

				else if (DateTime.TryParseExact(value, "mm:ss" + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + "0", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
				{
					result = result.AddDays(Convert.ToDouble(quotient));
					return true;
				}
				return false;
			}

			// Any text not matching the pattern goes to TryParseExact with an empty format, which
			// always fails.
			return DateTime.TryParseExact(value, "", null, DateTimeStyles.None, out result);
		}
		#region Formula Handlers
		internal List<string> SplitIfArguments(string formula)
	   {
		  List<string> strings = new List<string>();
		  string args = formula.Trim();
		  // This strips the "IF(" prefix and the closing parenthesis, so the formula must start
		  // with IF followed by one character and end with ')'.
		  args = args.Substring(4, args.Length - 5);
		  int depth = 0;
		  bool inQuote = false;
		  int k = 0;
		  for (int i = 0; i < args.Length; i++)
		  {
			 char c = args[i];
			 // A quote toggles the state, so separators and parentheses inside string literals are
			 // ignored.
			 if (c == quote) inQuote = !inQuote;
			 if (!inQuote)
			 {
				if (c == leftParenthesis) depth++;
				if (c == rightParenthesis) depth--;
				if (c == ParseArgumentSeparator && depth == 0)
				{
				   strings.Add(args.Substring(k, i - k).Trim());
				   k = i + 1;
				   // The split stops after two arguments, so any further separators stay inside
				   // the third argument.
				   if (strings.Count == 2) break;
				}
			 }
		  }
		  strings.Add(args.Substring(k).Trim());
		  return strings;
	   }
		#endregion 
		/// <summary>
		/// Used to compute  values For Dependent Cells
		/// </summary>
		/// <param name="row">row number</param>
		/// <param name="col">col number</param>
		/// <param name="grd">IGridForFormulaEngine</param>
		/// <returns>value of cell</returns>
		private string GetValueComputeFormulaIfNecessary(int row, int col, ICalcData grd)
		{
			return grid.GetValueRowCol(row, col).ToString();			
		}
		/// <summary>
		/// Gets the value from Parent GridObjectView
		/// </summary>
		/// <param name="grd">IGridForFormulaEngine</param>
		/// <param name="row">Row Number</param>
		/// <param name="col">Column Number</param>
		/// <returns>value of cell</returns>
		public string GetValueFromParentObject(ICalcData grd, int row, int col)
		{
			return GetValueFromParentObject(grd, row, col, true);
		}

		/// <summary>
		/// Gets the value from Parent GridObjectView
		/// </summary>
		/// <param name="grd">IGridForFormulaEngine</param>
		/// <param name="row">Row Number</param>
		/// <param name="col">Column Number</param>
		/// <param name="calculateFormula">Calculate formula stored in specified cell.</param>
		/// <returns>value of cell</returns>
		public string GetValueFromParentObject(ICalcData grd, int row, int col, bool calculateFormula)
		{
			string s = grd.GetDependentCellValue(row, col);
			// Cell text is upper-cased with quotes removed; calculateFormula is not used.
			s = s.ToUpper();
			s = s.Replace("\"", "");

			return s;
			}

		#region TokenSheet
		internal bool IsEmpty(string s)
		{
			return s == null || s.Length == 0;
		}
		#endregion
public double[] ListToDouble(ArrayList arrayList)
		{
			List<double> result = new List<double>();
			foreach (object o in arrayList)
			{
				// Every element must be a boxed double, or the cast throws.
				result.Add((double)o);
			}
			return result.ToArray();
		}
		/// <summary>
		/// Gets the Value of a Cell from IGridForFormulaEngine
		/// </summary>
		/// <param name="cell1">Valid Cell Reference in A1 format</param>
		/// <returns>Value of Cell</returns>
		public string GetValueFromGrid(string cell1)
		{
			return GetValueFromGrid(cell1, true);
			}

		/// <summary>
		/// Removes the enclosing quotes from a single quoted range.
		/// </summary>
		/// <param name="args">Formula arguments</param>
		private void RemoveQuotesOnSingleRange(ref string args)
		{
			// Quotes are removed only from a single quoted range: it must contain a colon after
			// the first character and no argument separator.
			if (args.Length > 2 && args[0] == TIC[0] && args[args.Length - 1] == TIC[0]
				&& args.IndexOf(":") > 0 && args.IndexOf(ParseArgumentSeparator) == -1)
			{
				args = args.Substring(1, args.Length - 2);
			}
		}

		#region Handling error at Runtime
		/// <summary>
		/// Splits the Formula Arguments into  strings
		/// </summary>
		/// <param name="args">Formula String</param>
		/// <returns>Splitted string</returns>
		/// <remarks>
		/// This is a place where user can cause errors like %, * in formula.
		/// or invlaid characters in the ranges etc.
		/// </remarks>
		public string[] GetCellsFromArgs(string args)
		{
			return GetCellsFromArgs(args, true);
		}

		/// <summary>
		/// Gets the Cells From Args of Formula
		/// </summary>
		/// <param name="args">Formula</param>
		/// <param name="findCellsFromRange">Determines whether to find cells from Range as well</param>
		/// <returns>Array of Strings</returns>
		internal string[] GetCellsFromArgs(string args, bool findCellsFromRange)
		{
			RemoveQuotesOnSingleRange(ref args);
			MarkColonsInQuotes(ref args); //all quoted colons will be marked as MarkerChar
			int top = 0, left = 0;
			int idx = args.IndexOf(':');
			// A space next to a colon marks an intersection of named ranges. Each side containing
			// a space is resolved before the range is expanded.
			if ((idx > -1) && args.Contains(" ") )
			{
				string st=args;
				// 'b' characters are removed before testing for a leading TIC, so quoted strings
				// are not treated as named-range intersections.
				if (!st.Replace('b'.ToString(), string.Empty).StartsWith(TIC))
				{
				 string[] ranges = null;
				 int LastColon = args.LastIndexOf(':');
				 int Index = args.IndexOf(':');
				 if (Index < args.IndexOf(' '))
					 ranges = new string[2] { args.Substring(0, Index), Index < args.Length ? args.Substring((Index) + 1, (args.Length - 1) - Index) : null };
				 else
					 ranges = new string[2] { args.Substring(0, LastColon), LastColon < args.Length ? args.Substring((LastColon) + 1, (args.Length - 1) - LastColon) : null };
				 args = string.Empty;
				 string parameter;
				 System.Text.StringBuilder sb = new System.Text.StringBuilder();
				 for (int i = 0; i < ranges.Length; i++)
				 {
					// This flag is set for each side while CheckIfNameRangesIntersect runs and is
					// cleared once both sides are rebuilt.
					findRangeIfIntersect = true;
					if (ranges[i].Contains(" "))
					 {
						CheckIfNameRangesIntersect(ranges[i], out parameter);
						ranges[i] = (parameter != string.Empty) ? parameter : ranges[i];
					 }
					sb.Append(ranges[i]);
					 if (i != ranges.Length - 1)
						 sb.Append(":");
				 }
				 args = sb.ToString();
				 findRangeIfIntersect = false;
				}
			}

			if (idx == -1)
			{
				// Marked colons inside quotes are restored only after the colon search, so quoted
				// colons never make a range.
				args = args.Replace(MarkerChar, ':');
				idx = args.IndexOf(ParseArgumentSeparator); //ignore marked colons                

				if (idx == -1) //cell reference
				{
					top = RowIndex(args);
					left = ColIndex(args);
					return new string[1] { args };
				} //view range

				return SplitArgsPreservingQuotedCommas(args); // splits up:view,ranges
			}
			else //range of cells e.g. A1:C5 or range of ranges e.g. AC3:'Europe,Asia'!F4
			{
				string nameref;
				string si_sheetName = "";
				string col_s = args;
				string temp_cols = args;
				int ii = temp_cols.IndexOf('!');
				if (ii > -1)
				{
					int jj = temp_cols.IndexOf('!', ii + 1);
					if (jj > -1)
					{
						// The substring runs from the first '!' for jj + 1 characters, not up to
						// the second '!'. It matches the sheet token "!n!" only when that token
						// starts the string.
						si_sheetName = temp_cols.Substring(ii, jj + 1);
						col_s = temp_cols.Replace(si_sheetName, "");
					}
				}

				// A range with no digits is a column-only range such as "B:D". It is widened to
				// row 1 through Grid.RowCount, e.g. "B1:D100" for 100 rows.
				if (!Regex.IsMatch(col_s, @"\d"))
				{
					int i_bang = args.IndexOf('!');
					if (i_bang > -1)
					{
						col_s = args;
						int j = col_s.IndexOf('!', i_bang + 1);
						if (j > -1)
						{
							si_sheetName = col_s.Substring(i_bang, j + 1);
							col_s = col_s.Replace(si_sheetName, "");
						}
						GetSheetFamilyItem(Grid);
						int last_colon = args.IndexOf(':');
						string fullrr = args.Substring(0, last_colon) + "1";
						string digit_ref = args.Substring(last_colon + 1, args.Length - last_colon - 1);
						digit_ref = digit_ref + Grid.RowCount;
						args = fullrr + ":" + digit_ref;
						idx = args.IndexOf(':');
					}
					else
					{

						int last_colon = args.IndexOf(':');
						string fullrr = args.Substring(0, last_colon) + "1";
						string digit_ref = args.Substring(last_colon + 1, args.Length - last_colon - 1);
						digit_ref = digit_ref + Grid.RowCount;
						args = fullrr + ":" + digit_ref;
						idx = args.IndexOf(':');
					}
				}


				nameref = "";
				string cols = args;
				int i2 = cols.IndexOf('!');
				if (i2 > -1)
				{
					int j2 = cols.IndexOf('!', i2 + 1);
					if (j2 > -1)
					{
						nameref = cols.Substring(i2, j2 + 1);
						args = cols.Replace(nameref, "");
						idx = args.IndexOf(':');
					}
				}

				if (!args.Contains("!"))
				{
					// Finds a range whose row numbers sit beside the colon, as in "2:5", to be
					// widened to full rows. The second test allows one character between colon and
					// digit; idx + 2 throws if the colon is the second to last character.
					if ((idx > 0) && (char.IsDigit(args[idx + 1]) && char.IsDigit(args[idx - 1])) ||
						((idx > 0) && (char.IsDigit(args[idx - 1]) && char.IsDigit(args[idx + 2]))))
					{
						int pos = idx - 2;
						for (; (pos >= 0) && char.IsDigit(args[pos]); pos--) { }
						if ((pos == -1) || !char.IsLetter(args[pos]))
						{
							// A row-only range becomes column A through the last grid column, e.g.
							// "2:5" in a 4-column grid gives "A2:D5".
							args = "A" + args.Substring(0, idx) + ":" + RangeInfo.GetAlphaLabel(grid.ColumnCount) + args.Substring(idx + 1);
							idx = args.IndexOf(':');
						}
					}

					// With findCellsFromRange false, the normalised range text is returned
					// unexpanded, sheet token included.
					if (!findCellsFromRange)
					{
						return new string[] { nameref + args };
					}

					#region existing code
					int bottom = 0;
					int right = 0;

					// More than two colon-separated parts, e.g. "A1:C3:B5", is read as the
					// bounding box of all the parts.
					string[] parts = args.Split(':');
					if (parts.Length > 2)
					{
						int minCol = int.MaxValue, minRow = int.MaxValue;
						int maxCol = int.MinValue, maxRow = int.MinValue;
						foreach (string part in parts)
						{
							int row = RowIndex(part);
							minRow = Math.Min(minRow, row);
							maxRow = Math.Max(maxRow, row);

							int col = ColIndex(part);
							minCol = Math.Min(minCol, col);
							maxCol = Math.Max(maxCol, col);
						}

						top = minRow;
						bottom = maxRow;
						left = minCol;
						right = maxCol;
					}
					else
					{
						top = RowIndex(parts[0]);
						left = ColIndex(parts[0]);

						bottom = RowIndex(parts[1]);
						right = ColIndex(parts[1]);
					}

					// The corners are swapped so the loops always run top to bottom and left to
					// right, e.g. "C5:A1" yields the same cells as "A1:C5".
					if (top > bottom)
					{
						idx = bottom;
						bottom = top;
						top = idx;
					}

					if (left > right)
					{
						idx = right;
						right = left;
						left = idx;
					}

					// The array size is rows times columns, e.g. A1:C5 gives 5 * 3 = 15 cells in
					// row-major order.
					string[] cells = new string[(bottom - top + 1) * (right - left + 1)];
					int i = 0;
					for (idx = top; idx <= bottom; idx++)
					{
						for (int col = left; col <= right; col++)
						{
							try
							{
								cells[i++] = nameref + RangeInfo.GetAlphaLabel(col) + idx.ToString();
							}
							catch { }
						}
					}
					return cells;
					#endregion
				}
				else
				{
					string name = string.Empty;
					//ranges are named here SS will have a comma saperated list
					//of sheets.  we will keep the logic very simple.
					int sheetIdx = args.IndexOf('!');
					if (sheetIdx > -1)
					{
						int jdx = args.IndexOf('!', sheetIdx + 1);
						if (jdx > -1)
						{
							// The length passed here is jdx - sheetIdx + 1, so this cuts the
							// whole sheet token "!n!" wherever it sits in the string.
							name = args.Substring(sheetIdx, jdx - sheetIdx + 1);
							args = args.Replace(name, "");
							idx = args.IndexOf(':');
						}
					}
					left = RowIndex(args.Substring(idx + 1, args.Length - idx - 1));
					top = ColumnIndex(args.Substring(idx + 1, args.Length - idx - 1));
					// Both sheet tokens are assumed to be "!n!" with a numeric n. int.Parse
					// ignores the spaces that stand in for the bangs and throws on anything else.
					int start = int.Parse(nameref.Replace('!', ' '));
					int end = int.Parse(name.Replace('!', ' '));
					if (end < start)
					{
						int tmp = start;
						start = end;
						end = tmp;
					}

					// One slot is made per sheet number in start..end. Slots stay null for numbers
					// with no matching sheet in sheetNamesSized.
					string[] cells = new string[end - start + 1];

					int out_idx = 0;

					GridSheetFamilyItem current = GetSheetFamilyItem(Grid);
					if (current.sheetNamesSized != null)
					{
						foreach (string wkname in current.sheetNamesSized)
						{
							string wkToken = (string)current.SheetNameToToken[wkname];
							int wkInt = int.Parse(wkToken.Replace('!', ' '));
							if (wkInt >= start && wkInt <= end)
							{
								try
								{
									// The cross-sheet result is one cell per sheet, taken from the
									// part after the colon, e.g. "!1!B3", "!2!B3". Here top is
									// used as the column and left as the row.
									cells[out_idx++] = wkToken + GridRangeInfo.GetAlphaLabel(top) + left.ToString();
								}
								catch { }
							}
						}
					}
					return cells;
				}
			}

		}

		/// <summary>
		///  Gets the EValue of the ARG
		/// </summary>
		/// <param name="arg">Individual equivalence of the Formula argument</param>
		/// <param name="calculateHiddenRange">
		/// if set to <c>true</c> [calculate hidden range].
		/// </param>
		/// <returns>value of Individual Arg</returns>
		public string GetValueFromArg(string arg, bool calculateHiddenRange)
		{
			//This is the place to handle parsing errors
			//because input must end up at this function.
			//everything other function merge into this one eventually
			//example of this: true+"1" that cannot be converted
			//into a double below
			if (IsEmpty(arg) & (calculateHiddenRange == true))
				return "";

			double result;
			DateTime dt = dateTime1900;
			if (arg.Contains(" ") && (!arg.Replace('b'.ToString(), string.Empty).StartsWith(TIC)))
			{ 
			string parameter;
			CheckIfNameRangesIntersect(arg, out parameter);
			arg = (parameter != string.Empty) ? parameter : arg;
			}
			// A quoted argument stays a string unless date calculations are on. In that case a
			// non-numeric text that parses as a date on or after dateTime1900 returns its OLE
			// Automation date number.
			if (arg[0] == TIC[0])
			{
				double dbl;
				if (ExcelLikeComputations && UseDatesInCalculations && !double.TryParse(arg.Replace(TIC, string.Empty), out dbl)
					&& DateTime.TryParse(arg.Replace(TIC, string.Empty), System.Globalization.CultureInfo.CurrentCulture, DateTimeStyles.None, out dt)
					&& dateTime1900 <= dt)
					return dt.ToOADate().ToString();

				return arg;
			}
			//Encountered some of these tokens.=> A1, q, !
			else if ((arg[0] == 'b') //sheetname
				|| (arg[0] == 'q') //string
				|| ((arg[0] == '!') && arg.Contains(":"))//sheetname with ranges:$!:
				|| ((arg[0] == 'u') && (arg.Length > 1) && ((arg[1] == 'q') || IsCellReference(arg.Substring(1))))
				)
			{
				if (arg.StartsWith("{") && arg.EndsWith("}"))
				{
					arg = arg.Replace('{', '(');
					arg = arg.Replace('}', ')');
				}

				return ComputedValue(arg);
			}
			else if((arg.Length > 1) && (arg.Substring(0, 2) == "ub"))
			{
				arg = arg.Replace('{', '(');
				arg = arg.Replace('}', ')');
				string val = arg.Substring(1);
				val = ComputedValue(val);
				double result1 = 0;
				if (double.TryParse(val, out result1))
				{
					result1 = -result1;
					return result1.ToString();
				}
				else
					return ComputedValue(arg);

			}
			else if (arg.StartsWith("unu"))
			{
				// "unu" is a double negation and collapses to the explicit-negative marker 'n'.
				arg = "n" + arg.Substring(3);
			}

			else if (arg.StartsWith("un", StringComparison.Ordinal)) //negative number
			{
				arg = "-" + arg.Substring(2);
			}

			// Any remaining 'u' marks unary minus and is turned into '-' before numeric parsing.
			arg = arg.Replace('u', '-');
			
			//replace the marker chars we introduced during parsing
			arg = arg.Replace("~", TIC + TIC);

			if (!char.IsUpper(arg[0])) //note this check for first letter uppercase.  That is the view check (A1 format)
			{
				//digit checksS
				if (char.IsDigit(arg[0]) || arg[0] == ParseDecimalSeparator ||
					arg[0] == '+' || arg[0] == '-' || arg[0] == 'n' ||
					(arg.Length == 1 && (arg[0] == 'i' || arg[0] == 'j' || arg[0] == '\u221E')))
				{
					if (arg[0] == 'n') //explicit negative number
					{
						arg = arg.Substring(1);
					}
					else if (arg.Length > 1 && arg[1] == 'n')
					{
						arg = arg.Remove(1, 1);
					}
					// Values ending in i or j are complex-number literals and are returned
					// unparsed.
					string imaginaryNum = arg.Substring(arg.Length - 1, 1);
					if (imaginaryNum == "i" || imaginaryNum == "j")
					{
						return arg;
					}
					if (double.TryParse(arg,
						NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
						NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign |
						NumberStyles.AllowDecimalPoint |
						NumberStyles.AllowThousands | NumberStyles.AllowExponent,
						null, out result))
					{
						return result.ToString();
					}
					else if(arg.StartsWith(TRUEVALUESTR) || arg.StartsWith(FALSEVALUESTR))
					{
						return arg;
					}
					
				}
			}
		    //"&" should be handled in DOUBLE FUNCTION ,"Contains(&)" may come for booleans & strings also
			if ((arg.IndexOfAny(new char[] { '+','-','/','*',')',')','{' }) == -1 && char.IsUpper(arg[0])) || (arg[0] == '!'))
			{
				//load cell and count rec if sub
				string ss = SheetToken(arg.Replace(TIC, string.Empty));
				int sheetID = GetSheetID(grid);
				string sTok = "!" + sheetID.ToString() + "!";
				#region circular reference
				// A reference to the cell being computed on its own sheet is a circular reference.
				// Its precedent entry and dependents are cleared before throwing.
				if (!string.IsNullOrEmpty(ss) && sTok.Equals(ss) 
                    && arg.Replace(ss, string.Empty).Equals(cell) && !isFormulainConditionalFormat)
                {
					Hashtable hash = (Hashtable)PrecedentCells[arg];
					if (hash != null && hash.ContainsKey(arg))
						hash.Remove(arg);
					
					ClearFormulaDependentCells(cell);
					throw new ArgumentException(FormulaErrorStrings[circular_reference_] + arg);
				}
				#endregion

				string result2 = GetValueFromGrid(arg);
				if (!string.IsNullOrEmpty(result2))
				{
					// A trailing percent sign is scaled, e.g. "25%" becomes 0.25. double.Parse
					// throws if the rest is not numeric.
					if (result2.EndsWith("%"))
					{
						result2 = result2.Remove(result2.Length - 1);
						result2 = ((double.Parse(result2)) / 100).ToString();
					}
				}
				// NumberStyles.None accepts only plain digits, so signed or decimal values keep
				// their grid text.
				if ((result2.Length > 0) && double.TryParse(result2.Replace(TIC, ""), System.Globalization.NumberStyles.None,
					CultureInfo.CurrentCulture.NumberFormat, out result))
				{
					result2 = result.ToString();
				}
				// Dependencies are not recorded while library function arguments are being
				// force-parsed.
				if (!forceParsingOfLibraryFunctionArguments)
					UpdateDependencies(arg);
				return result2;
			}
			else
			{
				arg = arg.Replace('{', '(');
				arg = arg.Replace('}', ')');
				arg = Parse(arg);

			//	Handle Percentage format
			if ((arg.EndsWith("%")) && (double.TryParse((arg.Substring(0, arg.Length - 1)), 
				System.Globalization.NumberStyles.Any,CultureInfo.CurrentCulture.NumberFormat,out result)))			
			{
					//Handle Percentage format
					arg = (result / 100).ToString();
			}
			
			// Error values produced by Parse are returned as they are instead of being computed.
			if (ErrorStrings.Contains(arg))
				return arg;
			return ComputedValue(arg);			
			}
		}

		/// <summary>
		/// evaluates an arg.  can be parsed or unparsed.  parses if necessary
		/// to either double or string
		/// </summary>            
		public string GetValueFromArg(string arg)
		{
			return GetValueFromArg(arg, true);
		}

		/// <summary>
		/// This is the function you call when you have a Formula (with
		/// "=" already removed) and need an answer.
		/// </summary>
		/// <param name="formula"></param>
		/// <returns></returns>
		public string ComputedValue(string formula)
		{
			return ComputedValue(formula, null);
		}
		#endregion

		#endregion

		#region Methods
		/// <summary>
		/// Checks whether the string is Errored string or not.
		/// And Pops clears the Stack and Pushes the Error String If it is Errored String
		/// </summary>
		/// <param name="s1">String to check for ErrorString</param>
		/// <param name="_stack">Stack To Clear and Push if it is an Errored String</param>
		/// <param name="i">Index of opertator</param>
		/// <returns>boolean</returns>
		private bool IsErrorString(string s1, ref Stack _stack, ref int i)
		{
			//Replace the quotes which are not rmeoved while unparsing the formula
			s1 = s1.Replace(TIC, string.Empty);
			//If its an erorr string and the error string is present in the FormulaErrorStrings
			//then clear the stack and push the errored string to the stack and return false
			if (s1.Length > 0 && s1[0] == '#' && ErrorStrings.IndexOf(s1) > -1)
			{
				//Clear the stack and push the erorred string
				_stack.Clear(); _stack.Push(s1);
				//Increment the index of the operator
				i = i + 1;
				return true;
			}
			return false;
		}
		#endregion
	}
}
