/*
 * Implements spreadsheet functions for INDEX, text search, web download, URL encoding and XML
 * filtering. Each public method takes the raw argument text, splits it on commas that are not
 * inside quotes, and checks the argument count. It returns either a result string or an entry from
 * the engine's error tables, or throws instead when RethrowLibraryComputationExceptions is set.
 * INDEX resolves either an inline array literal (rows split by ';', columns by ',') or a cell
 * range whose open bounds are filled from sheet data. When INDEX is nested inside another formula
 * it returns a cell address; otherwise it returns that cell's value.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Globalization;
using System.Text;
using System.Runtime.Serialization.Json;
using System.Net.Http;
using System.Threading.Tasks;

using System.Linq;





#endregion

namespace Syncfusion.Calculate
{
    /// <summary>
    /// Represents the Calculation Engine which exposes the methods to create, and compute formulas.
    /// </summary>
    /// <remarks>
    /// Syncfusion's Calculation Engine exposes the methods to create, and modify formulas.
    /// Create a Calculation Engine instance to perform the calculations for your application.
    /// </remarks>
    public partial class CalcEngine : IDisposable
    {
		#region Library functions

		#region INDEX(range, row, column)

		/// <summary>
		/// Indices the specified arg list.
		/// </summary>
		/// <param name="arg">The arguments.</param>
		/// <returns>the string of the cell</returns>
		public string ComputeIndex(string arg)
		{
			var args = SplitArgsPreservingQuotedCommas(arg);
			int argc = args.GetLength(0);
			// At least two arguments (the range and a row number) are required. An empty argument
			// string is rejected the same way.
			if (argc < 2 || argc == 0 || string.IsNullOrEmpty(arg))
			{
				if (this.RethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
				}

				return this.FormulaErrorStrings[this.wrong_number_arguments];
			}

			for (var i = 1; i < argc; i++)
			{
				if (i <= argc - 1)
				{
					// Only the row argument args[1] goes through the numeric error check. Any
					// error string it produces is returned unchanged.
					string checkedString = FormulaErrorStringCheck(args[1], FormulaArgumentType.Numbers);
					if (this.ErrorStrings.Contains(checkedString))
					{
						return checkedString;
					}
				}
			}

			var colonPos = args[0].IndexOf(":");
			// An empty row argument is allowed only when both ends of the range share a row, and
			// then row 0 is used. For example, A1:C1 with an empty row selects within row 1.
			if (string.IsNullOrEmpty(args[1]))
			{
				if (RowIndex(args[0].Substring(0, colonPos)) == RowIndex(args[0].Substring(colonPos + 1)))
				{
					args[1] = "0";
				}
				else
				{
					if (this.RethrowLibraryComputationExceptions)
					{
						throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
					}

					return ErrorStrings[1].ToString();
				}
			}
			else if (string.IsNullOrEmpty(args[0]) || (argc == 3 && string.IsNullOrEmpty(args[2]) && ColIndex(args[0].Substring(0, colonPos)) != ColIndex(args[0].Substring(colonPos + 1))))
			{
				// Reached for an empty range argument, or for three arguments with an empty column
				// on a range that spans several columns, such as A1:B3.
				if (this.RethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
				}

				return ErrorStrings[1].ToString();
			}

			string cellToken = args[0];

			// Quote marks are removed so that array literals and references are parsed the same
			// way.
			cellToken = cellToken.Replace(TIC, string.Empty);

			// token delineating parameters for the range.
			int endCell = cellToken.IndexOf(":");
			// Without a colon, the token is either a single cell, which is duplicated into X:X so
			// the range path below handles it, or an inline array literal.
			if (endCell == -1)
			{
				//ARRAY FORMULA
				if (this.IsCellReference(cellToken))
				{
					//there is no column token meaning this is a single cell INDEX reference
					//just duplicate it
					cellToken = string.Concat(cellToken, ":", cellToken);
				}
				else if (cellToken.IndexOf(';') > -1)
				{
					// A literal with both ';' and ',' is two-dimensional and is parsed into a
					// double matrix. Every row must have as many entries as the first row, and
					// every entry must parse as a number.
					var rows = SplitArguments(cellToken, ';');
					if (rows[0].IndexOf(',') > -1)
					{
						var cols = SplitArgsPreservingQuotedCommas(rows[0]).Length;
						var result = new double[rows.Length, cols];
						int temp = cols;
						int colLen = 0;
						// endCell is reused here as the row counter of the literal.
						for (endCell = 0; endCell < rows.Length; endCell++)
						{
							var colValues = SplitArgsPreservingQuotedCommas(rows[endCell]);
							colLen = colValues.Length;
							if (temp != colLen)
							{
								if (this.RethrowLibraryComputationExceptions)
								{
									throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
								}


								return this.FormulaErrorStrings[this.wrong_number_arguments];
							}
							for (var j = 0; j < temp; j++)
							{
								double parsedValue;
								if (!double.TryParse(GetValueFromArg(colValues[j]), out parsedValue))
								{
									if (this.RethrowLibraryComputationExceptions)
									{
										throw new ArgumentException(this.FormulaErrorStrings[this.invalid_arguments]);
									}

									return ErrorStrings[1].ToString();
								}

								result[endCell, j] = parsedValue;
							}
						}
						double firstIndex = -1;
						double secondIndex = -1;
						// Indices must parse as non-negative integers. A zero row or column
						// selects the first row or column. For {1,2;3,4}, the arguments 2,1 give
						// result[1,0] = 3, and 0,2 give result[0,1] = 2.
						if (argc == 3 && double.TryParse(GetValueFromArg(args[1]), NumberStyles.Integer, null, out firstIndex) && firstIndex >= 0 && double.TryParse(GetValueFromArg(args[2]), NumberStyles.Integer, null, out secondIndex) && secondIndex >= 0)
						{
							if (firstIndex == 0 && secondIndex != 0)
							{
								return result[(int)firstIndex, (int)secondIndex - 1].ToString();
							}
							else if (secondIndex == 0 && firstIndex != 0)
							{
								return result[(int)firstIndex - 1, (int)secondIndex].ToString();
							}
							else if (!(secondIndex == 0 && firstIndex == 0))
							{
								return result[(int)firstIndex - 1, (int)secondIndex - 1].ToString();
							}
							else
							{
								return result[0, 0].ToString();
							}
						}
						else if (double.TryParse(GetValueFromArg(args[1]), NumberStyles.Integer, null, out firstIndex) && firstIndex >= 0)
						{
							if (firstIndex != 0)
							{
								return result[(int)firstIndex - 1, 0].ToString();
							}
							else
							{
								return result[0, 0].ToString();
							}
						}
					}
					else
					{
						// A one-dimensional literal, such as one with ';' but no ',' in its first
						// row, is handled by FindArrayIndex.
						return FindArrayIndex(cellToken, args);
					}
				}
				else
				{
					return FindArrayIndex(cellToken, args);
				}
			}
			
			double index;
			string bookToken = string.Empty;
			// A reference with '!' may carry an external book prefix. It is removed here so that
			// row and column parsing sees only sheet and cell, and it is put back when the result
			// address is built.
			if (cellToken.Contains('!'.ToString()))
			{
				bookToken = ExternalBookToken(cellToken);
				//remove external book token
				if (!string.IsNullOrEmpty(bookToken))
				{
					cellToken = cellToken.Replace(bookToken, string.Empty);
				}
			}

			endCell = cellToken.IndexOf(":");
			// Error values found anywhere in the raw argument text, including their '~' forms, are
			// passed straight through.
			if (arg.IndexOf("#N/A") > -1 || arg.IndexOf("#N~A") > -1)
			{
				return "#N/A";

			}
			else if (arg.IndexOf("#DIV/0!") > -1 || arg.IndexOf("#DIV~0!") > -1)
			{
				return "#DIV/0!";
			}

			// token for sheet name if any, if not default to active sheet
			string sheetToken = GetSheetTokenFromReference(cellToken);


			// A non-integer row or column index becomes -1, which produces ErrorStrings[2] just
			// below. The column defaults to 1 when only two arguments are given.
			var rowIndex = argc == 1 ? 1 : double.TryParse(GetValueFromArg(args[1]), NumberStyles.Integer, null, out index) ? (int)index : -1;
			var colIndex = argc <= 2 ? 1 : double.TryParse(GetValueFromArg(args[2]), NumberStyles.Integer, null, out index) ? (int)index : -1;

			if (rowIndex == -1 || colIndex == -1)
			{
				return ErrorStrings[2].ToString();
			}

			// indices of the range
			int absoluteRow1 = RowIndex(cellToken.Substring(0, endCell));
			// -1 marks a range end without a row number, as in a whole-column reference. A range
			// with only one such end is rejected.
			int absoluteRow2 = RowIndex(cellToken.Substring(endCell + 1));
			if (absoluteRow1.Equals(-1) != absoluteRow2.Equals(-1))
			{
				return ErrorStrings[5].ToString();
			}

			#region bounding properties
			// get the row and columns of the upper left and lower right boundaries.
			var sff = GetSheetFamilyItem(grid);
			// Open bounds are filled from the sheet named by the sheet token when it is registered
			// in the sheet family. Otherwise they come from the engine's grid when it implements
			// ISheetData.
			ISheetData sheetData = null;
			if (sheetToken != string.Empty)
			{
				sheetData = sff.TokenToParentObject[sheetToken] as ISheetData;
			}

			if (absoluteRow1 == -1 && sff.TokenToParentObject != null && sheetData != null)
			{
				absoluteRow1 = sheetData.GetFirstRow();
			}
			else if (absoluteRow1 == -1 && grid is ISheetData)
			{
				absoluteRow1 = ((ISheetData)this.grid).GetFirstRow();
			}

			if (absoluteRow2 == -1 && sff.TokenToParentObject != null && sheetData != null)
			{
				absoluteRow2 = sheetData.GetLastRow();
			}
			else if (absoluteRow2 == -1 && grid is ISheetData)
			{
				absoluteRow2 = ((ISheetData)this.grid).GetLastRow();
			}

			int absoluteCol1 = ColIndex(cellToken.Substring(0, endCell));
			int absoluteCol2 = ColIndex(cellToken.Substring(endCell + 1));

			if (absoluteCol1 == -1 && sff.TokenToParentObject != null && sheetData != null)
			{
				absoluteCol1 = sheetData.GetFirstColumn();
			}
			else if (absoluteCol1 == -1 && grid is ISheetData)
			{
				absoluteCol1 = ((ISheetData)this.grid).GetFirstColumn();
			}

			if (absoluteCol2 == -1 && sff.TokenToParentObject != null && sheetData != null)
			{
				absoluteCol2 = sheetData.GetLastColumn();
			}

			if (absoluteCol2 == -1 && grid is ISheetData)
			{
				absoluteCol2 = ((ISheetData)this.grid).GetLastColumn();
			}
			#endregion

			// With two arguments, a row index larger than the range height is treated as a column
			// index. For A1:E1 with 3, the height is 1 and 3 > 1, so the column becomes 3 and the
			// row becomes 1.
			if (argc == 2 && rowIndex > absoluteRow2 - absoluteRow1 + 1)
			{
				colIndex = rowIndex;
				rowIndex = 1;
			}
			// Indices beyond the range height or width produce ErrorStrings[2].
			if (rowIndex > absoluteRow2 - absoluteRow1 + 1 || colIndex > absoluteCol2 - absoluteCol1 + 1)
			{
				return ErrorStrings[2].ToString();
			}
			else
			{
				// The relative index is turned into an absolute row. Index 1 maps to the range's
				// first row, while zero or negative values are added unchanged. For B3:D6, row 2
				// gives 3 + 1 = 4.
				rowIndex = RowIndex(cellToken.Substring(0, endCell)) +
					(rowIndex <= 0 ? rowIndex : rowIndex - 1);
				//for sheet
				if (RowIndex(cellToken.Substring(0, endCell)) == -1 && grid is ISheetData)
				{
					// When the range start has no row number, its RowIndex is -1. Adding 2 makes
					// row k map to absolute row k: -1 + (k - 1) + 2 = k. Columns are shifted the
					// same way below.
					rowIndex += 2;
				}
				colIndex = ColIndex(cellToken.Substring(0, endCell)) +
					(colIndex <= 0 ? colIndex : colIndex - 1);
				//for sheet
				if (ColIndex(cellToken.Substring(0, endCell)) == -1 && grid is ISheetData)
				{
					colIndex += 2;
				}
				//Index function is called interior in another formula
				if (computeFunctionLevel > 0 && isIndexInteriorFormula && this.hitCount == this.computedValueLevel)
				{
					var cells = string.Empty;
					var sheetCells = GetCellsFromArgs(cellToken);
					if (sheetCells.Length != 0)
					{
						// If the token expands to cells, the result is the span from the first to
						// the last cell. The sheet token is stripped from the cells and placed in
						// front once, together with the book token.
						cells = (sheetCells[0] + ":" + sheetCells[sheetCells.Length - 1]).Replace(sheetToken, string.Empty);
						return bookToken + sheetToken + cells;
					}

					// The address is built as book and sheet tokens, then column letters, then row
					// number, for example column 3 and row 4 give C4.
					return string.Format("{2}{0}{1}", RangeInfo.GetAlphaLabel(colIndex), rowIndex, bookToken + sheetToken);
				}
				else
				{
					var returnString = GetValueFromArg(string.Format("{2}{0}{1}",
						RangeInfo.GetAlphaLabel(colIndex), rowIndex, bookToken + sheetToken));
					// An empty cell reads as "0" only at top level and only when
					// treatStringsAsZero is on.
					if (!isIndexInteriorFormula && string.IsNullOrEmpty(returnString) && treatStringsAsZero)
					{
						return "0";
					}
					
					return returnString;
				}
			}
		}

		/// <summary>
		/// Perform Evaluation for Array Formula
		/// </summary>
		/// <param name="r"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		private string FindArrayIndex(string r, string[] args)
		{
			// Resolves INDEX on a one-dimensional literal, which is split on ';' if present and on
			// commas otherwise. Index 0 selects the first element.
			string[] result = null;
			string finalResult = string.Empty;
			double firstIndex = -1;
			double secondIndex = -1;
			int totalArgLength = args.GetLength(0);
			if(r.IndexOf(';') > -1)
			{
				result = SplitArguments(r, ';');
			}
			else
			{
				result = SplitArgsPreservingQuotedCommas(r);
			}
			// With three arguments and a row index of exactly 1, the column index picks the
			// element, so {1,2,3} with 1,2 gives "2". Otherwise the row index picks it, so {1;2;3}
			// with 2 gives "2".
			if (totalArgLength == 3 && double.TryParse(GetValueFromArg(args[1]), NumberStyles.Integer, null, out firstIndex) && firstIndex >= 0 
				&& firstIndex == 1.0d && double.TryParse(GetValueFromArg(args[2]), NumberStyles.Integer, null, out secondIndex) && secondIndex >= 0)
			{
				// A column index beyond the element count leaves the result as an empty string.
				if (result.Length >= secondIndex)
				{
					finalResult = (int)secondIndex == 0 ? result[0] : result[(int)secondIndex - 1];
				}
			}
			else if (double.TryParse(GetValueFromArg(args[1]), NumberStyles.Integer, null, out firstIndex) && firstIndex >= 0)
			{
				// A row index beyond the element count returns ErrorStrings[2], or throws when
				// rethrowing is on.
				if (result.Length >= firstIndex)
				{
					finalResult = (int)firstIndex == 0 ? result[0] : result[(int)firstIndex - 1];
				}
				else
				{
					if(this.RethrowLibraryComputationExceptions)
					{
                        throw new ArgumentNullException(this.FormulaErrorStrings[invalid_arguments]);
					}

                    return this.ErrorStrings[2].ToString();
				}

			}
			else
			{
				// A row index that is not a non-negative integer returns ErrorStrings[1].
				if (this.RethrowLibraryComputationExceptions)
				{
                    throw new ArgumentNullException(this.FormulaErrorStrings[invalid_Math_argument]);
				}

                return this.ErrorStrings[1].ToString();
			}
			return finalResult;
		}
		#endregion

		#region SEARCH(string1, string2, number)

		/// <summary>
		/// Searches the specified arg list.
		/// </summary>
		/// <param name="argList">The arguments.</param>
		/// <returns>the search string</returns>
		public string ComputeSearch(string argList)
		{
			// Finds the first argument inside the second, ignoring case, and returns a 1-based
			// position. For example, "b" in "abc" gives IndexOf 1, which returns 2. The optional
			// third argument is a 1-based start position.
			var args = SplitArgsPreservingQuotedCommas(argList);

			var argc = args.GetLength(0);
			int pos = 1;
			int startPos = 1;

			if (argc != 2 && argc != 3 || string.IsNullOrEmpty(argList))
			{
				if (this.RethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
				}


				return this.FormulaErrorStrings[this.wrong_number_arguments];
			}

			string checkedString = FormulaErrorStringCheck(argList,
				FormulaArgumentType.TwoTextWithNumber);
			if (this.ErrorStrings.Contains(checkedString))
			{
				return checkedString;
			}

			var curString = StripTics0(GetValueFromArg(args[0])).ToLower();
			var s = StripTics0(GetValueFromArg(args[1])).ToLower();
			// Searching inside empty text is rejected as a bad formula.
			if (string.IsNullOrEmpty(s))
			{
				if (this.RethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.FormulaErrorStrings[this.bad_formula]);
				}

				return ErrorStrings[1].ToString();
			}

			pos = s.IndexOf(curString) + 1;
			if (argc == 3 && int.TryParse(GetValueFromArg(args[2]), out startPos))
			{
				try
				{
					// A start position outside the text makes IndexOf throw. For example, start 0
					// passes -1, or a start past the end of the text. The exception is mapped to
					// ErrorStrings[1] and ExceptionThrown is set.
					pos = s.IndexOf(curString, startPos - 1) + 1;
				}
				catch
				{
					this.ExceptionThrown = true;
					if (this.RethrowLibraryComputationExceptions)
					{
						throw new ArgumentException(this.ErrorStrings[1].ToString());
					}

					return ErrorStrings[1].ToString();
				}
			}

			// A missing match gives IndexOf -1, which becomes 0 and is reported as
			// ErrorStrings[1].
			if (pos.Equals(0))
			{
				return ErrorStrings[1].ToString();
			}
			else
			{
				return pos.ToString();
			}
		}
		#endregion

		#region WEBSERVICE(url)

		/// <summary>
		/// Downloads the text content from the specified URL.
		/// </summary>
		/// <param name="argList"></param>
		/// <returns></returns>
		public string ComputeWebService(string argList)
		{
			string[] args = SplitArgsPreservingQuotedCommas(argList);
			int argc = args.GetLength(0);

			if (argc != 1)
			{
				if (this.RethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
				}


				return this.FormulaErrorStrings[this.wrong_number_arguments];
			}

			// Text starting with "ftp" or "file" is refused before any request is made.
			string str = StripTics0(GetValueFromArg(args[0]));

			if (str.StartsWith("ftp") || str.StartsWith("file"))
			{
				if (this.RethrowLibraryComputationExceptions)
				{
					throw new ArgumentException("InValid URL: " + str);
				}

				return ErrorStrings[1].ToString();
			}

			HttpClient client = new HttpClient();
			// download is cleared first, so after a failure it holds no earlier content.
			this.download = string.Empty;
			try
			{
				Task<byte[]> result = client.GetByteArrayAsync(str);
				// Reading Result blocks until the download finishes. The bytes are decoded as
				// UTF-8. Any failure, such as a bad URI or a network error, lands in the catch
				// below.
				this.download = Encoding.UTF8.GetString(result.Result, 0, result.Result.Length);
			}
			catch
			{
				this.ExceptionThrown = true;
				if (this.RethrowLibraryComputationExceptions)
				{
					throw new ArgumentException("InValid URL: " + str);
				}

				return ErrorStrings[1].ToString();
			}

			return this.download;
		}
		#endregion

		#region ENCODEURL(url)

		/// <summary>
		/// encodes the URL
		/// </summary>
		/// <param name="argList"></param>
		/// <returns></returns>
		public string ComputeEncodeURL(string argList)
		{
			string[] args = SplitArgsPreservingQuotedCommas(argList);
			int argc = args.GetLength(0);

			if (argc != 1)
			{
				if (this.RethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
				}

				return this.FormulaErrorStrings[this.wrong_number_arguments];
			}

			string reference = string.Empty;
			// Only a cell reference, a named range or a quoted literal is accepted. Any other
			// argument returns ErrorStrings[5].
			if (this.IsCellReference(args[0]) || this.TryGetNamedRange(args[0], out reference) || args[0].Contains(this.TIC))
			{
				string str = StripTics0(GetValueFromArg(args[0]));
				// Reserved characters in the resolved value are percent-encoded, and any '+' left
				// afterwards becomes %20.
				str = Uri.EscapeDataString(str);
				str = str.Replace("+", "%20");
				return str;
			}

			if (this.RethrowLibraryComputationExceptions)
			{
				throw new ArgumentException(this.FormulaErrorStrings[this.invalid_arguments]);
			}

			return ErrorStrings[5].ToString();
		}
		#endregion

		#region FILTERXML(xml, xpath)

		/// <summary>
		/// Checks the arguments of the XML filter function; the filtering itself is not supported on this platform.
		/// </summary>
		/// <param name="argList"></param>
		/// <returns></returns>
		public string ComputeFilterXml(string argList)
		{
			string[] args = SplitArgsPreservingQuotedCommas(argList);
			int argc = args.GetLength(0);
			string nodeValue = string.Empty;

			if (argc != 2)
			{
				if (this.RethrowLibraryComputationExceptions)
				{
					throw new ArgumentException(this.FormulaErrorStrings[this.wrong_number_arguments]);
				}

				return this.FormulaErrorStrings[this.wrong_number_arguments];
			}

			// Once the count check passes, this fixed message is always returned and no XML is
			// evaluated.
			nodeValue = "Not supported in WINRT";
            return nodeValue;
        }
        #endregion
        #endregion

        #region Inner Classes

        private class LenComparer : IComparer<object>
        {
            #region IComparer<object> Members

            public int Compare(object x, object y)
            {
                // Orders objects by the length of their text, longest first. For "abc" and "a",
                // the result is 1 - 3 = -2, so "abc" sorts first.
                return y.ToString().Length - x.ToString().Length;
            }

            #endregion
        }

        /// <summary>
        /// Holds a list and a string-to-number dictionary for lookups. Both stay null until they
        /// are assigned through the properties.
        /// </summary>
        private class LookUps
        {
            #region Fields

			private List<string> _linearLookUpList;
            private Dictionary<string, int> _matchLookUpList;
            #endregion

            #region Properties

			public List<string> LinearLookUpList
            {
                get { return this._linearLookUpList; }
                set { this._linearLookUpList = value; }
            }

			public Dictionary<string, int> MatchLookUpList
            {
                get { return this._matchLookUpList; }
                set { this._matchLookUpList = value; }
            }
            #endregion
        }
        /// <summary>
        /// Type of arguments in a formula
        /// </summary>
        [FlagsAttribute]
        internal enum FormulaArgumentType
        {
            None = 0x00000000,
            Range = 0x00000001,
            /// <summary>
            /// SEARCH passes TwoTextWithNumber and INDEX passes Numbers when checking arguments for
            /// error strings.
            /// </summary>
            TwoTextWithNumber = 0x00000002,
            TextWithNumber = 0x00000003,
            Numbers = 0x00000004,
            Text = 0x00000005,
            Date = 0x00000006,
        }
        #endregion

        #region Delegates

        /// <summary>
        /// Represents a library function that computes a result from its arguments.
        /// </summary>
        /// <param name="args">the arguments</param>
        /// <returns></returns>
        public delegate string LibraryFunction(string args);

        /// <summary>
        /// A function that maps one double to another.
        /// </summary>
        private delegate double MathFunc(double d);
        #endregion
    }
}
