/*
 * Adds spreadsheet functions to the engine that round a number to a multiple of a significance,
 * stack ranges and inline arrays into one array, compute a normal density and convert between
 * euro-area currencies. It also stores named ranges and the cells that depend on them. Each
 * Compute method takes the raw argument text, splits it with SplitArgsPreservingQuotedCommas and
 * checks it with FormulaErrorStringCheck. It returns the result as a string, or an error string,
 * and throws instead only when RethrowLibraryComputationExceptions is set. Array results are
 * TIC-wrapped text, with rows separated by ';'. Named-range tables live on the sheet family item
 * when IsSheeted and on the engine otherwise, and are created on first access.
 */
using System;
using Syncfusion.Calculate;
using System.Windows.Forms;
using System.Collections;
using System.Text;
using System.Globalization;
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.CellGrid
{
	public partial class FormulaEngine : IDisposable
	{
		#region ComputeMethods
		/// <summary>
        /// Gets the smallest.
		/// </summary>
		/// <param name="args">The args.</param>
		/// <returns></returns>
        public string ComputeFloorPrecise(string args)
        {
            // Arguments are split on separators outside quoted text. More than two pieces, or no
            // text at all, is a wrong-argument-count error, thrown or returned depending on
            // RethrowLibraryComputationExceptions.
            string[] values = this.SplitArgsPreservingQuotedCommas(args);
            int length = values.GetLength(0);
            if (length > 2 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                else
                    return FormulaErrorStrings[wrong_number_arguments];
            }

            string errorcheck;
            double rangeCheck1, rangeCheck2;

            for (int i = 0; i < length; i++)
            {
                // Each argument is checked as a number, and the first check result found in
                // ErrorStrings becomes the formula result before any arithmetic runs.
                errorcheck = FormulaErrorStringCheck(values[i].ToString(), FormulaArgumentType.Numbers);

                if (ErrorStrings.Contains(errorcheck))
                    return errorcheck;
            }
			
			// args[0] is the first character of the raw argument text, so this tests whether the
			// whole argument list opens with TIC. That case, like any array formula, goes to the
			// element-wise path, which receives the split pieces rather than scalars.
			if (IsArrayFormula || args[0].ToString().StartsWith(TIC))
			{
				string result = FloorPreciseArrayCalculation(values);
				return result;
			}
			
            // A zero number returns "0" at once. A zero significance also returns "0" rather than
            // dividing, and an omitted significance defaults to 1, so a single argument rounds to
            // a whole multiple of 1.
            rangeCheck1 = validateArg(values[0]);
            if (rangeCheck1 == 0)
                return "0";
            rangeCheck2 = 0;
            //Assigning second argument
            if (length > 1)
            {
                rangeCheck2 = validateArg(values[1]);
                if (rangeCheck2 == 0)
                    return "0";
            }
            else
                rangeCheck2 = 1;
            
            // For 7 and 2 the quotient 3.5 goes through the rounding helper, and its result is
            // multiplied back by 2. The double is formatted with the current culture.
            return CalculateFloorPrecise(rangeCheck1, rangeCheck2).ToString();
        }

        /// <summary>
        /// Rounds d1 to a multiple of d2 by dividing, rounding the quotient text with the engine's
        /// own ComputeRoundup or ComputeRounddown, parsing that string back and multiplying by d2.
        /// The direction depends only on the sign of d1: negatives use ComputeRoundup and zero or
        /// positives use ComputeRounddown. A zero d2 gives 0 instead of a division.
        /// </summary>
        private double CalculateFloorPrecise(double d1, double d2)
        {
            if (d2 == 0)
                return 0;
            if (d1 < 0)
                return double.Parse(ComputeRoundup((d1 / d2).ToString())) * d2;
            else
                return double.Parse(ComputeRounddown((d1 / d2).ToString())) * d2;
        }

        /// <summary>
        /// Mirror of CalculateFloorPrecise with the two rounding helpers swapped: negative d1 uses
        /// ComputeRounddown and other values use ComputeRoundup. Both ceiling functions share it,
        /// and a zero d2 again gives 0.
        /// </summary>
        private double CalculateCeilingValue(double d1, double d2)
        {
            if (d2 == 0)
                return 0;
            if (d1 < 0)
                return double.Parse(ComputeRounddown((d1 / d2).ToString())) * d2;
            else
                return double.Parse(ComputeRoundup((d1 / d2).ToString())) * d2;
        }

        /// <summary>
        /// Applies CalculateFloorPrecise element by element. A TIC-wrapped first argument is
        /// stripped of TIC and split on ',' into numbers. A second argument in the same form is
        /// paired with it index by index, and anything else is used as one scalar for every
        /// element.
        /// </summary>
        internal string FloorPreciseArrayCalculation(string[] range)
        {
            string[] Values1 = null, Values2 = null;
            string result = string.Empty;
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            double d1 = 0, d2 = 0;
            // Values1 is only filled when the first argument is wrapped in TIC at both ends; the
            // loops below read it unconditionally.
            if (range[0].StartsWith(TIC) && range[0].EndsWith(TIC))
            {
                Values1 = range[0].Replace(TIC, string.Empty).Split(new char[] { ',' });
            }
            if (range.Length > 1 && range[1].StartsWith(TIC) && range[1].EndsWith(TIC))
            {
                Values2 = range[1].Replace(TIC, string.Empty).Split(new char[] { ',' });
            }
            // Pairwise mode needs both arrays and equal lengths. With lengths 3 and 2, the second
            // argument is passed whole as a scalar string instead.
            if (Values2 != null && Values1.Length == Values2.Length)
            {
                // computedValueLevel above 1 returns every result joined by ';' inside TIC. At
                // lower levels only the first pair is computed and returned as a plain number.
                if (computedValueLevel > 1)
                {
                    for (int i = 0; i < Values1.Length; i++)
                    {
                        // ParseArgAsDouble fills d1 and d2 through ref, so both are overwritten on
                        // every pass and never carry over from the previous element.
                        ParseArgAsDouble(Values1[i], Values2[i], ref d1, ref d2);
                        builder.Append(CalculateFloorPrecise(d1, d2).ToString());
                        builder.Append(';');
                    }
                    // Each result is followed by ';', so the last character is dropped. The length
                    // check keeps an empty builder from going negative.
                    if (builder.Length > 0)
                        builder.Length -= 1;
                    result = TIC + builder.ToString() + TIC;
                }
                else
                {
                    ParseArgAsDouble(Values1[0], Values2[0], ref d1, ref d2);
                    result = CalculateFloorPrecise(d1, d2).ToString();
                }
            }
            else
            {
                // With no second argument, arg2 is the empty string and ParseArgAsDouble decides
                // which significance results from it.
                string arg2 = range.Length > 1 ? range[1] : string.Empty;
                if (computedValueLevel > 1)
                {
                    for (int i = 0; i < Values1.Length; i++)
                    {
                        ParseArgAsDouble(Values1[i], arg2, ref d1, ref d2);
                        builder.Append(CalculateFloorPrecise(d1, d2).ToString());
                        builder.Append(';');
                    }
                    if (builder.Length > 0)
                        builder.Length -= 1;
                    result = TIC + builder.ToString() + TIC;
                }
                else
                {
                    ParseArgAsDouble(Values1[0], arg2, ref d1, ref d2);
                    result = CalculateFloorPrecise(d1, d2).ToString();
                }
            }
           return result;
        }

		/// <summary>
		/// Same element-wise scheme as FloorPreciseArrayCalculation, but each element goes through
		/// CalculateCeilingValue. Input elements are split on ',' and output elements are joined
		/// with ';'.
		/// </summary>
		internal string IsoCeilingArrayCalculation(string[] range)
		{
			string[] Values1 = null, Values2 = null;
            string result = string.Empty;
			System.Text.StringBuilder builder =new System.Text.StringBuilder();
			double d1 = 0, d2 = 0;
			if (range[0].StartsWith(TIC) && range[0].EndsWith(TIC))
			{
				Values1 = range[0].Replace(TIC, string.Empty).Split(new char[] { ',' });
			}
			if (range.Length > 1 && range[1].StartsWith(TIC) && range[1].EndsWith(TIC))
			{
				Values2 = range[1].Replace(TIC, string.Empty).Split(new char[] { ',' });
			}
			// Equal-length TIC arrays are combined index by index; otherwise the raw second
			// argument is applied to every element of the first.
			if (Values2 != null && Values1.Length == Values2.Length)
			{
				if (computedValueLevel > 1)
				{
					for (int i = 0; i < Values1.Length; i++)
					{
						ParseArgAsDouble(Values1[i], Values2[i], ref d1, ref d2);
                        builder.Append(CalculateCeilingValue(d1, d2).ToString());
						builder.Append(";");
					}
					if (builder.Length > 0)
						builder.Length -= 1;
					result = TIC + builder.ToString() + TIC;
				}
				else
				{
                    ParseArgAsDouble(Values1[0], Values2[0], ref d1, ref d2);
                    result = CalculateCeilingValue(d1, d2).ToString();
				}
			}
			else
			{
				string arg2 = range.Length > 1 ? range[1] : string.Empty;
				if (computedValueLevel > 1)
				{
					for (int i = 0; i < Values1.Length; i++)
					{
						ParseArgAsDouble(Values1[i], arg2, ref d1, ref d2);
                        builder.Append(CalculateCeilingValue(d1, d2).ToString());
						builder.Append(";");
					}
					if (builder.Length > 0)
						builder.Length -= 1;
					result = TIC + builder.ToString() + TIC;
				}
				else
				{
                    ParseArgAsDouble(Values1[0], arg2, ref d1, ref d2);
                    result = CalculateCeilingValue(d1, d2).ToString();
				}
			}
			return result;
		}
		
		/// <summary>
		/// Identical in structure and arithmetic to IsoCeilingArrayCalculation. Both end in
		/// CalculateCeilingValue, so for the same input the two return the same text.
		/// </summary>
		internal string CeilingPreciseArrayCalculation(string[] range)
		{
			string[] Values1 = null, Values2 = null;
            string result = string.Empty;
			System.Text.StringBuilder builder =new System.Text.StringBuilder();
			double d1 = 0, d2 = 0;
			if (range[0].StartsWith(TIC) && range[0].EndsWith(TIC))
			{
				Values1 = range[0].Replace(TIC, string.Empty).Split(new char[] { ',' });
			}
			if (range.Length > 1 && range[1].StartsWith(TIC) && range[1].EndsWith(TIC))
			{
				Values2 = range[1].Replace(TIC, string.Empty).Split(new char[] { ',' });
			}
			if (Values2 != null && Values1.Length == Values2.Length)
			{
				if (computedValueLevel > 1)
				{
					for (int i = 0; i < Values1.Length; i++)
					{
						ParseArgAsDouble(Values1[i], Values2[i], ref d1, ref d2);
                        builder.Append(CalculateCeilingValue(d1, d2).ToString());
						builder.Append(";");
					}
					if (builder.Length > 0)
						builder.Length -= 1;
					result = TIC + builder.ToString() + TIC;
				}
				else
				{
                    ParseArgAsDouble(Values1[0], Values2[0], ref d1, ref d2);
                    result = CalculateCeilingValue(d1, d2).ToString();
				}
			}
			else
			{
				string arg2 = range.Length > 1 ? range[1] : string.Empty;
				if (computedValueLevel > 1)
				{
					for (int i = 0; i < Values1.Length; i++)
					{
						ParseArgAsDouble(Values1[i], arg2, ref d1, ref d2);
                        builder.Append(CalculateCeilingValue(d1, d2).ToString());
						builder.Append(";");
					}
					if (builder.Length > 0)
						builder.Length -= 1;
					result = TIC + builder.ToString() + TIC;
				}
				else
				{
                    ParseArgAsDouble(Values1[0], arg2, ref d1, ref d2);
                    result = CalculateCeilingValue(d1, d2).ToString();
				}
			}
			return result;
		}

		/// <summary>
		/// Computes the ISO ceiling value for a given number.
		/// </summary>
		/// <param name="args">The consists of two arguments (x,y)y value should be zero or Positive. Default y value is 1</param>
		/// <returns>Returns a result of rounding the number up, away from zero, to the nearest multiple of significance.</returns>
        public string ComputeIsoCeiling(string args)
        {
            // Same validation and flow as ComputeFloorPrecise: at most two arguments, a number
            // check on each, an array path for TIC input, and early "0" for a zero number or
            // significance.
            string[] values = this.SplitArgsPreservingQuotedCommas(args);
            int length = values.GetLength(0);
            if (length > 2 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                else
                    return FormulaErrorStrings[wrong_number_arguments];
            }

            string errorcheck;
            double rangeCheck1, rangeCheck2;
            for (int i = 0; i < length; i++)
            {
                errorcheck = FormulaErrorStringCheck(values[i].ToString(), FormulaArgumentType.Numbers);

                if (ErrorStrings.Contains(errorcheck))
                    return errorcheck;
            }
			
			// TIC input or an array formula is handed, as split pieces, to
			// IsoCeilingArrayCalculation.
			if (IsArrayFormula || args[0].ToString().StartsWith(TIC))
			{
				string result = IsoCeilingArrayCalculation(values);
				return result;
			}
			
            rangeCheck1 = validateArg(values[0]);
            if (rangeCheck1 == 0)
                return "0";
            rangeCheck2 = 0;
            //Assigning second argument
            if (length > 1)
            {
                rangeCheck2 = validateArg(values[1]);
                if (rangeCheck2 == 0)
                    return "0";
            }
            else
                rangeCheck2 = 1;

            // With 7 and 2 the quotient 3.5 is passed to ComputeRoundup and multiplied back by 2.
            // With one argument the significance is 1.
            return CalculateCeilingValue(rangeCheck1, rangeCheck2).ToString();
        }

		/// <summary>
		/// Gets the smallest value.
		/// </summary>
		/// <param name="args">The args.</param>
		/// <returns></returns>
        public string ComputeCeilingPrecise(string args)
        {
            // Follows exactly the steps of ComputeIsoCeiling, including the shared
            // CalculateCeilingValue, so the two functions agree on every scalar input.
            string[] values = this.SplitArgsPreservingQuotedCommas(args);
            int length = values.GetLength(0);
            if (length > 2 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                else
                    return FormulaErrorStrings[wrong_number_arguments];
            }

            string errorcheck;
            double rangeCheck1, rangeCheck2;
            for (int i = 0; i < length; i++)
            {
                errorcheck = FormulaErrorStringCheck(values[i].ToString(), FormulaArgumentType.Numbers);

                if (ErrorStrings.Contains(errorcheck))
                    return errorcheck;
            }
			
			if (IsArrayFormula || args[0].ToString().StartsWith(TIC))
			{
				string result = CeilingPreciseArrayCalculation(values);
				return result;
			}
			
            rangeCheck1 = validateArg(values[0]);
            if (rangeCheck1 == 0)
                return "0";
            rangeCheck2 = 0;
            //Assigning second argument
            if (length > 1)
            {
                rangeCheck2 = validateArg(values[1]);
                if (rangeCheck2 == 0)
                    return "0";
            }
            else
                rangeCheck2 = 1;

            // The significance defaults to 1 when only one argument is given. A negative number
            // rounds through ComputeRounddown because the sign of the number picks the direction.
            return CalculateCeilingValue(rangeCheck1, rangeCheck2).ToString();
        }

		/// <summary>
		/// Vertically stacks arrays.
		/// </summary>
		/// <param name="args">The consists of multiple arguments as array.</param>
		/// <returns>Returns a result of vertically stacks arrays.</returns>
        public string ComputeVStack(string args)
        {
            // Empty text is an argument-count error. Otherwise every argument is kept, and the
            // stack is built from ranges and TIC arrays alone.
            if (string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                else
                    return FormulaErrorStrings[wrong_number_arguments];
            }
			
			List<string> listValues = new List<string>();
			string errorcheck = string.Empty;
			// ValidateStackArgs overwrites errorcheck for each argument, so the value tested here
			// is the check result of the last argument.
			listValues = ValidateStackArgs(args, ref errorcheck);
			if (ErrorStrings.Contains(errorcheck))
					return errorcheck;
                
			return VerticalStackValue(listValues);
        }
		
		/// <summary>
		/// Computes the values horizontally.
		/// </summary>
		/// <param name="args">The consists of multiple arguments as array</param>
		/// <returns>Returns a result of hosortally stacked array.</returns>
        public string ComputeHStack(string args)
        {
            // Same validation as ComputeVStack; only the final layout step differs, placing the
            // arguments side by side instead of one under another.
            if (string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                else
                    return FormulaErrorStrings[wrong_number_arguments];
            }
			
			List<string> listValues = new List<string>();
			string errorcheck = string.Empty;
			listValues = ValidateStackArgs(args, ref errorcheck);
			if (ErrorStrings.Contains(errorcheck))
					return errorcheck;
			
			return HorizontalStackValue(listValues);
        }

		/// <summary>
		/// Validates the stack arguments.
		/// </summary>
		/// <param name="args">The args.</param>
		/// <returns></returns>
        private List<string> ValidateStackArgs(string args, ref string errorCheck)
        {
            // Pieces that neither start nor end with TIC are checked as ranges; a piece with TIC
            // at either end is checked as text. Every piece is added to the list whatever its
            // check returned.
            string[] values = this.SplitArgsPreservingQuotedCommas(args);
            int length = values.GetLength(0);
			List<string> valueList = new List<string>();
            for (int i = 0; i < length; i++)
            {
				if (!values[i].StartsWith(TIC) && !values[i].EndsWith(TIC))
					errorCheck = FormulaErrorStringCheck(values[i], FormulaArgumentType.Range);
				else
					errorCheck = FormulaErrorStringCheck(values[i], FormulaArgumentType.Text);
				valueList.Add(values[i]);
            }
            return valueList;
        }

		/// <summary>
		/// Convert the array to string
		/// </summary>
		/// <param name="result"></param>
		/// <param name="rows"></param>
		/// <param name="col"></param>
		/// <returns></returns>
		private string ConvertArrayToString(string[,] result, int rows, int col)
		{
			// When computeFunctionLevel is above 0, the whole array is emitted row by row. Cells
			// are joined with parseArgumentSeparator, rows with ';', and the result is wrapped in
			// TIC, so a 2×2 grid of 1,2 over 3,4 with ',' becomes TIC1,2;3,4TIC. At level 0 only
			// the top-left cell is returned.
			if (computeFunctionLevel > 0)
			{
				StringBuilder builder = new StringBuilder();
				for (int i = 0; i < rows; i++)
				{
					for (int j = 0; j < col; j++)
					{
						builder.Append(result[i, j].ToString());
						builder.Append(parseArgumentSeparator);
					}
					// Drops the separator after the last cell of a row before the row separator is
					// added. The last ';' is trimmed the same way after the loop.
					if (builder.Length > 0)
						builder.Length -= 1;
					builder.Append(';');
				}
				if (builder.Length > 0)
					builder.Length -= 1;
				return TIC + builder.ToString() + TIC;
			}
			else
				return result[0, 0].ToString();
		}

		/// <summary>
		/// Calculate the vertical stack array value.
		/// </summary>
		/// <param name="arrayList"></param>
		/// <returns></returns>
		private string VerticalStackValue(List<string> arrayList)
        {
            // Builds the vertical stack in two passes over the arguments. The first pass sizes the
            // grid: rows add up and the width is the widest argument. The second pass fills it top
            // to bottom. For A1:B3 followed by TIC1,2,3TIC there are 3+1 = 4 rows and max(2,3) = 3
            // columns.
            string []arrayValues=null ;
            int rows = 0, columns = 0;
			foreach(string str in arrayList)
			{
				// A colon marks a cell range, whose height and width come from RowIndex and
				// ColIndex of its two ends.
				if (str.IndexOf(":") > -1)
				{
					int index = str.IndexOf(':');
					int startRow = RowIndex(str.Substring(0, index));
					int endRow = RowIndex(str.Substring(index + 1));
					int startColumn = ColIndex(str.Substring(0, index));
					int endColumn = ColIndex(str.Substring(index + 1));
					rows+=(endRow - startRow +1);
					columns = Math.Max(columns, (endColumn - startColumn +1));
				}
				else if (str.StartsWith(TIC) && str.EndsWith(TIC))
				{
					// A TIC array with ';' counts one row per ';' segment, and its width is the
					// item count of the first segment.
					if (str.Contains(";"))
					{
						arrayValues = SplitArguments(str.Replace(TIC, ""), ';');
						rows += arrayValues.Length;
                        columns = Math.Max(columns, SplitArgsPreservingQuotedCommas(arrayValues[0]).Length);
					}
					else if (str.Contains(parseArgumentSeparator.ToString()))
					{
						// A TIC array without ';' is treated as a single row. Its items are the
						// separator-split pieces, so the height comes from the first item
						// (normally 1) and the width is the item count.
						arrayValues = SplitArguments(str.Replace(TIC, ""), parseArgumentSeparator);
                        rows += SplitArgsPreservingQuotedCommas(arrayValues[0]).Length;
						columns = Math.Max(columns, arrayValues.Length);
					}
				}
			}
            // Any argument that is neither a range nor a TIC array adds no rows and is skipped in
            // the fill pass as well.
            string[,] result = new string[rows, columns];
            int rowIndex = 0;
            foreach (string str in arrayList)
            {
                int contentsRows = 0, contentsColumns = 0;
				if (str.IndexOf(":") > -1)
				{
					int index = str.IndexOf(':');
					int startRow = RowIndex(str.Substring(0, index));
					int endRow = RowIndex(str.Substring(index + 1));
					int startColumn = ColIndex(str.Substring(0, index));
					int endColumn = ColIndex(str.Substring(index + 1));
					int strIndex = 0;
                    // GetCellsFromArgs lists the range's cells. strIndex walks that list once per
                    // copied cell, taking contentsColumns values for each row.
                    arrayValues = GetCellsFromArgs(str);
					contentsRows = endRow - startRow +1;
					contentsColumns = endColumn - startColumn +1;
					for (int i = 0; i < contentsRows; i++)
					{
						for (int j = 0; j < columns; j++)
						{
							// Columns beyond this argument's width are padded with
							// ErrorStrings[0]. In the 4×3 example, column 3 of the three range
							// rows gets that string.
							if (j < contentsColumns)
							{
								string arrayString = GetValueFromArg(arrayValues[strIndex]); 
								// An empty cell value is stored as "0" so the output never holds
								// blank entries from a range.
								result[rowIndex,j] = arrayString != string.Empty ? arrayString : result[rowIndex,j] = "0";
								strIndex++;
							}
							else
								result[rowIndex, j] = ErrorStrings[0].ToString();
						}
						rowIndex++;
					}
				}
				else if (str.StartsWith(TIC) && str.EndsWith(TIC))
				{
					string strValue = string.Empty;
					// The surrounding else-if already guarantees the TIC wrapping, so strValue is
					// always the text between the first and last characters.
					if (str.StartsWith(TIC) && str.EndsWith(TIC))
						strValue = str.Substring(1, str.Length - 2);
					if (str.Contains(";"))
					{
						// Each ';' segment becomes one output row. Its items are split again with
						// SplitArgsPreservingQuotedCommas so that quoted commas stay inside one
						// cell.
						arrayValues = SplitArguments(strValue, ';');
                        contentsColumns = SplitArgsPreservingQuotedCommas(arrayValues[0]).Length;
						contentsRows = arrayValues.Length - 1;
						for (int i = 0; i < arrayValues.Length; i++)
						{
							string[] arrayCells = SplitArgsPreservingQuotedCommas(arrayValues[i]);
							for (int j = 0; j < columns; j++)
							{
								if (j < contentsColumns)
								{
									result[rowIndex, j] = GetValueFromArg(arrayCells[j]);
								}
								else
									result[rowIndex, j] = ErrorStrings[0].ToString();
							}
							rowIndex++;
						}
					}
					else if (str.Contains(parseArgumentSeparator.ToString()))
					{
						// Single-row array: item j goes to column j. Narrower arrays are padded
						// with ErrorStrings[0] as in the other branches.
						arrayValues = SplitArguments(strValue, parseArgumentSeparator);
                        contentsRows = SplitArgsPreservingQuotedCommas(arrayValues[0]).Length;
						contentsColumns = arrayValues.Length;
						for (int i=0;i<contentsRows;i++)
						{
							for(int j=0;j<columns;j++)
							{
								if (j < contentsColumns)
									result[rowIndex + i,j] = GetValueFromArg(arrayValues[j]);
								else
									result[rowIndex + i, j] = ErrorStrings[0].ToString();
							}
							rowIndex++;
						}
					}
				}
            }
			// The filled grid's shape, not the argument count, decides the output, and
			// computeFunctionLevel decides whether the full array or one cell is returned.
			return ConvertArrayToString(result, rows, columns);
        }
		
		/// <summary>
		/// Calculate the horizontal stack array value.
		/// </summary>
		/// <param name="arrayList"></param>
		/// <returns></returns>
		private string HorizontalStackValue(List<string> arrayList)
        {
            // Transposed counterpart of VerticalStackValue: the first pass sums widths and keeps
            // the tallest height, and the second pass fills left to right. For A1:A2 followed by
            // TIC1,2,3TIC there are max(2,1) = 2 rows and 1+3 = 4 columns.
            string []arrayValues=null ;
            int rows = 0, columns = 0;
			foreach(string str in arrayList)
			{
				if (str.IndexOf(":") > -1)
				{
					int index = str.IndexOf(':');
					int startRow = RowIndex(str.Substring(0, index));
					int endRow = RowIndex(str.Substring(index + 1));
					int startColumn = ColIndex(str.Substring(0, index));
					int endColumn = ColIndex(str.Substring(index + 1));
					// A range sets the height to its own row count if that is larger, and adds its
					// column count to the running width.
					rows = Math.Max(rows, (endRow - startRow + 1));
					columns+= (endColumn - startColumn +1);
				}
				else if (str.StartsWith(TIC) && str.EndsWith(TIC))
				{
					if (str.Contains(";"))
					{
						arrayValues = SplitArguments(str.Replace(TIC, ""), ';');
						rows = Math.Max(rows, arrayValues.Length);
                        columns += SplitArgsPreservingQuotedCommas(arrayValues[0]).Length;
					}
					else if (str.Contains(parseArgumentSeparator.ToString()))
					{
						arrayValues = SplitArguments(str.Replace(TIC, ""), parseArgumentSeparator);
                        rows = Math.Max(rows, SplitArgsPreservingQuotedCommas(arrayValues[0]).Length);
						columns += arrayValues.Length;
					}
				}
			}
            // columnIndex is where the next argument's block starts, and it advances by that
            // argument's width after each block.
            string[,] result = new string[rows, columns];
            int columnIndex = 0;
			foreach(string str in arrayList)
			{
                int contentsRows = 0, contentsColumns = 0;
				if (str.IndexOf(":") > -1)
				{
					int index = str.IndexOf(':');
					int startRow = RowIndex(str.Substring(0, index));
					int endRow = RowIndex(str.Substring(index + 1));
					int startColumn = ColIndex(str.Substring(0, index));
					int endColumn = ColIndex(str.Substring(index + 1));
					int strIndex = 0;
                    arrayValues = GetCellsFromArgs(str);
					contentsRows = endRow - startRow +1;
					contentsColumns = endColumn - startColumn +1;
					// Loops over all output rows, not just the range's own rows, so that rows
					// below a shorter range are padded with ErrorStrings[0] and empty values still
					// become "0".
					for (int i = 0; i < rows; i++)
					{
						for (int j = 0; j < contentsColumns; j++)
						{
							if (i < contentsRows)
							{
								string arrayString = GetValueFromArg(arrayValues[strIndex]);
								result[i, columnIndex + j] = arrayString != string.Empty ? arrayString : result[i, columnIndex + j] = "0";
								strIndex++;
							}
							else
								result[i, columnIndex + j] = ErrorStrings[0].ToString();
						}
					}
					columnIndex += contentsColumns;
				}
				else if (str.StartsWith(TIC) && str.EndsWith(TIC))
				{
					string strValue = string.Empty;
					if (str.StartsWith(TIC) && str.EndsWith(TIC))
						strValue = str.Substring(1, str.Length - 2);
					if (str.Contains(";"))
					{
						arrayValues = SplitArguments(strValue, ';');
                        contentsColumns = SplitArgsPreservingQuotedCommas(arrayValues[0]).Length;
						contentsRows = arrayValues.Length;
						// Rows past this array's height have no segment to split. arrayCells stays
						// null there, and those cells take the padding string instead.
						for (int i = 0; i < rows; i++)
						{
                            string[] arrayCells=null;
						    if (i < contentsRows)
                                arrayCells = SplitArgsPreservingQuotedCommas(arrayValues[i]);
						    for (int j = 0; j < contentsColumns; j++)
						    {
							    if (i < contentsRows)
							    {
								    result[i, columnIndex + j] = GetValueFromArg(arrayCells[j]);
							    }
							    else
								    result[i, columnIndex + j] = ErrorStrings[0].ToString();
						    }
					    }
                        // The start column moves right by the array's width whether or not padding
                        // was written.
                        columnIndex += contentsColumns;
					}
					else if (str.Contains(parseArgumentSeparator.ToString()))
					{
						arrayValues = SplitArguments(strValue, parseArgumentSeparator);
                        contentsRows = SplitArgsPreservingQuotedCommas(arrayValues[0]).Length;
						contentsColumns = arrayValues.Length;
						// A single-row array fills row 0 of its block. In the 2×4 example, row 1
						// of columns 1 to 3 gets ErrorStrings[0].
						for (int i=0;i<rows;i++)
						{
							for (int j=0;j<contentsColumns;j++)
							{
								if (i < contentsRows)
									result[i, columnIndex + j] = GetValueFromArg(arrayValues[j]);
								else
									result[i, columnIndex + j] = ErrorStrings[0].ToString();
							}
						}
						columnIndex += contentsColumns;
					}
				}
			}
            // Uses the same conversion as the vertical stack, so both functions share the TIC,
            // parseArgumentSeparator and ';' output format.
            return ConvertArrayToString(result, rows, columns);
        }		

		/// <summary>
		/// Computes the PHI value of the distribution.
		/// </summary>
		/// <param name="args">The consists of single argument</param>
		/// <returns>Returns a result of PHI value of the distribution.</returns>
        public string ComputePhi(string args)
        {
            // Exactly one argument is accepted; two or more pieces after splitting is an
            // argument-count error.
            if (SplitArgsPreservingQuotedCommas(args).Length!=1 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[wrong_number_arguments]);
                else
                    return FormulaErrorStrings[wrong_number_arguments];
            }
            string errorcheck = FormulaErrorStringCheck(args, FormulaArgumentType.Numbers);

            if (ErrorStrings.Contains(errorcheck))
                return errorcheck;
            double number;
            // The argument is resolved by GetValueFromArg and stripped of TIC before parsing, so a
            // cell reference or quoted number is accepted. Text that is not a number is an
            // invalid-argument error.
            if (!double.TryParse(GetValueFromArg(args).Replace(TIC, string.Empty), out number))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                else
                    return ErrorStrings[1].ToString();
            }
            // Standard normal density 1/√(2π)·e^(−x²/2): x = 0 gives about 0.3989, and x = 1 gives
            // about 0.2420.
            return ((1 / (Math.Sqrt(2 * Math.PI)) * Math.Exp(-Math.Pow(number, 2) / 2))).ToString();
        }

		/// <summary>
		/// Computes the euro value for a given currency.
		/// </summary>
		/// <param name="args">The args</param>
		/// <returns></returns>
        public string ComputeEuroConvert(string args)
        {
            // Accepts three to five arguments: amount, source code, target code, an optional
            // full-precision flag and an optional triangulation precision. Any other count is an
            // invalid-argument error, not a count error.
            string[] values = this.SplitArgsPreservingQuotedCommas(args);
            int length = values.Length;
            if (length < 3 || length > 5 || string.IsNullOrEmpty(args))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                else
                    return ErrorStrings[1].ToString();
            }
            double nNumber = 0;
            string sFromUnit = string.Empty, sToUnit = string.Empty;
            bool bFullPrecision = false;
            // The triangulation precision defaults to 3 and may not be set lower. Math.Round, used
            // later, throws ArgumentOutOfRangeException for more than 15 digits.
            int nTriangulationPrecision = 3;
            double dResult;
            for (int i = 0; i < length; i++)
            {
                // The cases are matched on i, so arguments are handled in positional order
                // whatever order the case labels are written in.
                switch (i)
                {
                    case 0:
                        // The amount must parse as a double after cell references are resolved;
                        // otherwise the call ends with the invalid-argument result.
                        if (!double.TryParse(GetValueFromArg(values[i]), out nNumber))
                        {
                            if (RethrowLibraryComputationExceptions)
                                throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                            else
                                return ErrorStrings[1].ToString();
                        }
                        break;
                    case 4:
                        // The fifth argument must be a whole number of at least 3. A value such as
                        // 2.5 fails int.TryParse and is rejected.
                        if (!int.TryParse(GetValueFromArg(values[i]), out nTriangulationPrecision) || nTriangulationPrecision < 3)
                        {
                            if (RethrowLibraryComputationExceptions)
                                throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                            else
                                return ErrorStrings[1].ToString();
                        }
                        break;
                    case 1:
                    case 2:
                        // A currency argument that resolves to an error string is rejected before
                        // its letters are checked.
                        string str = GetValueFromArg(values[i]);
						if (ErrorStrings.Contains(str))
                        {
                            if (RethrowLibraryComputationExceptions)
                                throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                            else
                                return ErrorStrings[1].ToString();
                        }
						// After TIC is removed, every remaining character must be a letter, so
						// "DEM" passes and "DM1" is rejected. Whether the code is known is decided
						// later.
						string checkLetters = str.Replace(TIC, string.Empty); 
                        for (int j = 0; j < checkLetters.Length; j++)
                        {
                            if (!char.IsLetter(checkLetters[j]))
                            {
                                if (RethrowLibraryComputationExceptions)
                                    throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                                else
                                    return ErrorStrings[1].ToString();
                            }
                        }
                        if (i == 1)
                            sFromUnit = str;
                        else
                            sToUnit = str;
                        break;
                    case 3:
                        // bool.TryParse ignores case, so "TRUE" and "false" are accepted, while
                        // numeric 1 or 0 is rejected.
                        if (!bool.TryParse(GetValueFromArg(values[i]), out bFullPrecision))
                        {
                            if (RethrowLibraryComputationExceptions)
                                throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                            else
                                return ErrorStrings[1].ToString();
                        }
                        break;
                }
            }
            // NaN from the converter means an unknown currency code and becomes the
            // invalid-argument result.
            dResult = ConvertCurrencyUsingEuroRates(nNumber, sFromUnit, sToUnit, bFullPrecision, nTriangulationPrecision);
            if (double.IsNaN(dResult))
            {
                if (RethrowLibraryComputationExceptions)
                    throw new ArgumentException(FormulaErrorStrings[invalid_argument]);
                else
                    return ErrorStrings[1].ToString();
            }
            return dResult.ToString();
        }

        /// <summary>
        /// Converts a currency to an equivalent value between Euro and corresponding Euro member country currency.
        /// </summary>
        /// <param name="amount">The amount that has to be converted from source currency.</param>
        /// <param name="sourceCurrency">The source currency.</param>
        /// <param name="targetCurrency">The target currency.</param>
        /// <param name="fullPrecision">if set to <c>true</c> [full precision].</param>
        /// <param name="triangulationPrecision">The triangulation precision.</param>
        /// <returns></returns>
		private double ConvertCurrencyUsingEuroRates(double amount, string sourceCurrency, string targetCurrency, bool fullPrecision,int triangulationPrecision)
        {
            //initializing a dictionary of currency rates
            Dictionary<string,double> conversionRates = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase) {
			{ "BEF",40.3399 },
			{ "LUF",40.3399 },
			{ "DEM",1.95583 },
			{ "ESP",166.386 },
			{ "FRF",6.55957 },
			{ "IEP",0.787564 },
			{ "ITL",1936.27 },
			{ "NLG",2.20371 },
			{ "ATS",13.7603 },
			{ "PTE",200.482 },
			{ "FIM",5.94573 },
			{ "GRD",340.75 },
			{ "SIT",239.64 },
			{ "EUR",1}};
			// Codes arrive with TIC still in place from argument checking and are stripped here
			// before lookup. The dictionary ignores case, so "dem" finds the DEM rate.
			sourceCurrency=sourceCurrency.Replace(TIC, string.Empty);
			targetCurrency= targetCurrency.Replace(TIC, string.Empty);
			// Each rate is units of that currency per one euro. A code missing from the table on
			// either side yields NaN.
			if(!conversionRates.ContainsKey(sourceCurrency) || !conversionRates.ContainsKey(targetCurrency))
			{
				return double.NaN;
			}
			//if both the source and target currencies are same, the amount needs not be changed.
			if (sourceCurrency==targetCurrency)
			{
				// Equal codes return the amount unrounded. This comparison and the EUR checks
				// below are ordinal and case-sensitive, unlike the lookups.
				return  amount;
			}
            // Dividing by the source rate gives the amount in euros; for EUR the rate is 1, so it
            // is unchanged.
            double result = amount / conversionRates[sourceCurrency];
			//rounding the result based on the triangulationprecision, if sourcecurrency and targetcurrency are not EUR
			if (sourceCurrency != "EUR" && targetCurrency != "EUR")
			{
				// Only a conversion between two non-euro currencies rounds the euro amount. 100
				// DEM to FRF gives 100/1.95583 ≈ 51.12919, rounded to 51.129 at the default
				// precision of 3.
				result = Math.Round(result, triangulationPrecision);
			}
			// Multiplying by the target rate moves from euros into the target currency: 51.129 ×
			// 6.55957 ≈ 335.38425 in the example above.
			result = result * conversionRates[targetCurrency];
            //rounding based on fullprecision.
			if (fullPrecision)
			{
				// Full precision rounds the final amount to triangulationPrecision digits.
				// Math.Round(double, int) rounds midpoints to even.
				result = Math.Round(result, triangulationPrecision);
			}
			else
			{
                //rounding using the rules for each currency
				Dictionary<string,int> roundingDecimalDigits = new Dictionary<string,int>(StringComparer.OrdinalIgnoreCase) {
			    { "BEF", 0 },
			    { "LUF", 0 },
			    { "DEM", 2 },
			    { "ESP", 0 },
			    { "FRF", 2 },
			    { "IEP", 2 },
			    { "ITL", 0 },
			    { "NLG", 2 },
			    { "ATS", 2 },
			    { "PTE", 2 },
			    { "FIM", 2 },
			    { "GRD", 2 },
			    { "SIT", 2 },
			    { "EUR", 2 }};
				// Without full precision, the final amount uses the target currency's digit count:
				// 335.38425 FRF becomes 335.38, and a BEF, LUF, ESP or ITL target becomes a whole
				// number. The default of 2 applies only when the target code is missing from this
				// table.
				int decimalDigits=2;
				if (roundingDecimalDigits.ContainsKey(targetCurrency))
					decimalDigits = roundingDecimalDigits[targetCurrency];
					
			    result = Math.Round(result, decimalDigits);
			}
            return result;
        }
        #endregion

		/// <summary>
		/// NamedRanges allow formulas to refer to ranges of cells using a short name that does not
		/// depend upon a particular starting column name or row number (e.g. A1 is not a NamedRange).
		/// </summary>
		public Hashtable NamedRanges
		{
            get
			{
				// When IsSheeted, all grids of a sheet family share one table held on the family
				// item. Otherwise the table belongs to this engine. Either table is created empty
				// on first access.
				if(IsSheeted){
					var item = GetSheetFamilyItem(Grid);
					if(item.sheetNamedRanges == null)
						item.sheetNamedRanges = new Hashtable();
					return item.sheetNamedRanges;
				}else{
					if (namedRanges == null)
						namedRanges= new Hashtable();
					return namedRanges;
				}
			}
		}

		#region DependsOnNamedRangeCheck

		/// <summary>
		/// Gets the dependent named range cells.
		/// </summary>
		/// <value>The dependent named range cells.</value>
		public Hashtable DependentNamedRangeCells
		{
			get
			{
				// Maps a named-range key to a Hashtable whose keys are the dependent cells; only
				// the keys are used. Sheeted engines share the table through the family item, as
				// NamedRanges does.
				if(IsSheeted){
					GridSheetFamilyItem item = GetSheetFamilyItem(Grid);
					if(item.sheetDependentNamedRangeCells == null)
						item.sheetDependentNamedRangeCells = new Hashtable();
					return item.sheetDependentNamedRangeCells;
				}else{
					if (dependentNamedRangeCells == null)
						dependentNamedRangeCells = new Hashtable();
					return dependentNamedRangeCells;
				}
			}
		}

		/// <summary>
		/// Sets the named range dependency.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="cell1">The cell1.</param>
		public void SetNamedRangeDependency(string key,string cell1)
		{
			// When the family has a SheetNameToParentObject map, a bare cell reference is prefixed
			// with this grid's token from ParentObjectToToken. The same cell from different sheets
			// then gets different keys.
			GridSheetFamilyItem item = GetSheetFamilyItem(Grid);
			if(item.SheetNameToParentObject != null){
				if(cell1.IndexOf('!') == -1)
					cell1 = (item.ParentObjectToToken[Grid] as string)+cell1;
			}
			// A cell already recorded for the key is ignored, so repeated calls never add
			// duplicates. The first dependency for a key creates its set.
			if (DependentNamedRangeCells.ContainsKey(key))
			{
				Hashtable deps = (Hashtable)DependentNamedRangeCells[key];
				if (!deps.ContainsKey(cell1))
					deps.Add(cell1, "");
			}
			else
			{
				Hashtable tempHashTable = new Hashtable();
				tempHashTable.Add(cell1, "");
				DependentNamedRangeCells.Add(key, tempHashTable);
			}
		}

        /// <summary>
        /// Gets the NamedRangesSized.
        /// </summary>
        /// <value>An ArrayList value of NamedRangesSized</value>
		protected ArrayList NamedRangesSized
		{
			get
			{
				// Built once from the keys of NamedRanges on first access. After that, only
				// AddNamedRange (with blank support) and RemoveNamedRange change it, so it can
				// fall out of step with NamedRanges.
				if(namedRangesSized == null)
				{
                    namedRangesSized = new ArrayList();
					foreach(string s in NamedRanges.Keys)
						namedRangesSized.Add(s);
				}
				return namedRangesSized;
			}
		}

		#endregion
		
        /// <summary>
        /// Adds the new Named Range.
        /// </summary>
        /// <param name="name">Name of the NamedRange.</param>
        /// <param name="range">Range of the NamedRange.</param>
        /// <param name="scope">Scope of the NamedRange.</param>
        /// <returns>Returns boolean value to denote whether the NamedRange added successfully or not</returns>
		public bool AddNamedRange(string name, string range,string scope)
		{

            // A leading '=' is dropped, so "=A1:B2" and "A1:B2" are stored the same way.
            if (range.StartsWith("="))
				range = range.Substring(1);
			string sName=string.Empty;
			//Modified for preserving blanks in sheetnames.
			if(!this.SupportBlanksInSheetNames)	
			{	
				// Keys are upper-cased. Any scope other than an empty one or "WORKBOOK" (in any
				// case) becomes a prefix: "Rate" with scope "Sheet1" is stored as "SHEET1!RATE",
				// and with scope "Workbook" as "RATE".
				sName = (name ?? string.Empty).ToUpper();
				if (scope.Length > 0 && scope.ToUpper() != "WORKBOOK")
				sName = (scope + "!" + name).ToUpper();
			}
			else
			{
				string fullName=name.ToUpper();
				if (scope.Length > 0 && scope.ToUpper() != "WORKBOOK")
					fullName = (scope + "!" + name).ToUpper();
					// This assignment runs whether or not the scope test above succeeded, despite
					// its indentation.
					sName=fullName;
			}
			//Check for existing named range
			if(NamedRanges[sName] != null)
			{
				// An existing entry is removed before the new one is added, because Hashtable.Add
				// throws on a duplicate key. Adding an existing name therefore replaces its range.
				if(!this.SupportBlanksInSheetNames)	
					NamedRanges.Remove(sName);
				else
				{	
					NamedRanges.Remove(sName.ToUpper(System.Globalization.CultureInfo.InvariantCulture));
					NamedRangesOriginalNames.Remove(sName);
					NamedRangesSized.Remove(sName);
				}	
			}
			//Modified for preserving blanks in sheetnames.
			if(!this.SupportBlanksInSheetNames)	
				NamedRanges.Add(sName, range.Replace(" ", ""));
			else
			{
				// With blank support, quotes are removed from the stored range, while
				// NamedRangesOriginalNames keeps the range as given and NamedRangesSized records
				// the name. Without it, spaces are removed and only NamedRanges is updated.
				NamedRanges.Add(sName.ToUpper(System.Globalization.CultureInfo.InvariantCulture), range.Replace("'", ""));
				NamedRangesOriginalNames.Add(sName,range);
				NamedRangesSized.Add(sName);
			}
			
			// The result is always true; a name that already existed is replaced rather than
			// refused.
			return true;
		}
		
		/// <summary>
        /// Changes the name of the Named Range.
		/// </summary>
		/// <param name="oldName">Old Named Range</param>
        /// <param name="newName">New Named Range</param>
        /// <param name="grid">Grid</param>
        public static void changeNamedRanges(string oldName, string newName, ObdeDex grid)
		{
			// Works on the grid's own engine, so the static method needs no engine instance.
			var engine = grid.FormulaEngine;
			GetSheetFamilyItem(grid);

			object hashtbl;
			// Only the dependency set moves to the new name; NamedRanges and the other tables keep
			// the old key. A newName that already has dependencies makes Hashtable.Add throw.
			if (engine.DependentNamedRangeCells.ContainsKey(oldName))
				hashtbl = engine.DependentNamedRangeCells[oldName];
			else
				hashtbl = null;
			if (hashtbl != null)
			{
				engine.DependentNamedRangeCells.Remove(oldName);
				engine.DependentNamedRangeCells.Add(newName, hashtbl);
			}
		
		}
		
		/// <summary>
        /// Removes the Named Range.
		/// </summary>
		/// <param name="name">Name of the NamedRange</param>
        /// <returns>Returns boolean value to denote whether the NamedRange removed successfully or not</returns>
		public bool RemoveNamedRange(string name)
		{
			// The name must match the stored key exactly, since no upper-casing is applied here.
			// Removing a missing key from the other two collections does nothing.
			if(NamedRanges[name] != null)
			{
				NamedRanges.Remove(name);
				NamedRangesOriginalNames.Remove(name);
				NamedRangesSized.Remove(name);
				return true;
			}
			return false;
		}
	
		#region OriginalNames
	
        /// <summary>
        /// Gets the OriginalNames in the NamedRangesOriginalNames.
        /// </summary>
        /// <value> Returns a Hashtable value of NamedRangesOriginalNames.</value>
		public Hashtable NamedRangesOriginalNames
		{
            get
			{
				// Holds the range text exactly as passed to AddNamedRange under blank support,
				// keyed by the name before upper-casing. It follows the same sheet-family or
				// per-engine placement as NamedRanges.
				if(IsSheeted){
					var item = GetSheetFamilyItem(Grid);
					if(item.sheetNamedRangesOriginalNames == null)
						item.sheetNamedRangesOriginalNames = new Hashtable();
					return  item.sheetNamedRangesOriginalNames;
				}else{
					if (namedRangesOriginalNames == null)
						namedRangesOriginalNames = new Hashtable();
					return namedRangesOriginalNames;
				}
			}
		}
        #endregion
    }
}
