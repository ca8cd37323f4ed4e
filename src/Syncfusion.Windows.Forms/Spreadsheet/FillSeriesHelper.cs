/*
 * Works out the values written into cells when a selection is drag-filled. CalculateValues walks
 * the original range in the drag direction, collects least-squares sums over its numbers
 * (including numbers found inside text such as "Week 3" or "3rd Floor") and the step between
 * adjacent dates. SetValue then walks the new cells and sends each one to UpDownValue or
 * LeftRightValue, which call InvokeFillSeries for numbers and text and DateTimeCalculation for
 * dates, writing through the grid's SetCellValue. The fields value2, numberValue, isFirstCell and
 * hasZeroDifference carry state from cell to cell and are reset between series.
 * StringValueCalculation with PrintStringValue is a separate one-step path that moves a single
 * text value by one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// Helper class for manipulating the series of data on drag fill operation.
    /// </summary>
    internal class FillSeriesHelper : IDisposable
    {
        #region private field

        /// <summary>
        /// Fill series controller reference instance.
        /// </summary>
        private FillSeriesController fillSeriesController;

        /// <summary>
        /// To store string in the range.
        /// </summary> 
        private string value1 = string.Empty;

        /// <summary>
        /// To store number in the range.
        /// </summary>
        private string value2 = string.Empty;

        /// <summary>
        /// To store number value.
        /// </summary>
        private double numberValue;

        /// <summary>
        /// Spreadsheet grid reference instance.
        /// </summary>
        private SpreadsheetGrid spreadsheetGrid;

        /// <summary>
        /// To check whether the fillseries is executed on cell.
        /// </summary>
        private bool isFirstCell = true;

        /// <summary>
        /// Check whether difference is a zero.
        /// </summary>
        private bool hasZeroDifference = true;
        #endregion

        #region constructor

        /// <summary>
        /// Intializes class instance for <see cref="FillSeriesHelper"/> class.
        /// </summary>
        /// 
        /// <param name="FillSeriesController"> fillSeriesController parameter</param>
        /// 
        /// <param name="grid"> grid parameter</param>
        public FillSeriesHelper(FillSeriesController FillSeriesController, SpreadsheetGrid grid)
        {
            // Both references are kept until Dispose. Every method reads MoveDirection,
            // fillOption, HasCombination or TempOriginalRange from the controller at call time, so
            // the controller must already describe the current drag.
            this.fillSeriesController = FillSeriesController;
            this.spreadsheetGrid = grid;
        }
        #endregion

        #region public method

        /// <summary>
        /// Calculation process for IXlsIO.DataTime by using days, months or years method.
        /// </summary>
        /// <param name="top">top parameter</param>
        /// <param name="left">left parameter</param>
        /// <param name="sheet">sheet parameter</param>
        /// <param name="result">result parameter</param>
        /// <param name="difference">difference parameter</param>
        internal string DateTimeCalculation(int top, int left, Syncfusion.XlsIO.IWorksheet sheet, string result, double difference)
        {
            // Builds the text for a date cell by shifting the date in the source cell [top, left]
            // by difference, in the unit chosen by fillOption. Any incoming value of result is
            // ignored and replaced.
            DateTime date;
            if (this.fillSeriesController.fillOption == "FillWeekDays")
            {
                // Week days move by whole days first; a date that lands on a weekend is then
                // pushed off it in the direction of the drag.
                date = sheet[top, left].DateTime.AddDays(difference);
                if (this.fillSeriesController.MoveDirection == MovingDirection.Down || this.fillSeriesController.MoveDirection == MovingDirection.Right)
                {
                    // Going down or right, Saturday gains 2 days and Sunday 1, so both land on the
                    // following Monday.
                    if (date.DayOfWeek == DayOfWeek.Saturday)
                        date = date.AddDays(2);
                    else if (date.DayOfWeek == DayOfWeek.Sunday)
                        date = date.AddDays(1);
                }
                else
                {
                    // Going up or left, Saturday loses 1 day and Sunday 2, so both land on the
                    // preceding Friday.
                    if (date.DayOfWeek == DayOfWeek.Saturday)
                        date = date.AddDays(-1);
                    else if (date.DayOfWeek == DayOfWeek.Sunday)
                        date = date.AddDays(-2);
                }
            }
            else if (this.fillSeriesController.fillOption == "FillMonths")
            {
                // When difference comes from DateTimeDifferenceCalculation it is a whole count of
                // months, so its text parses as an int.
                date = sheet[top, left].DateTime.AddMonths(int.Parse(difference.ToString()));
            }
            else if (this.fillSeriesController.fillOption == "FillYears")
            {
                date = sheet[top, left].DateTime.AddYears(int.Parse(difference.ToString()));
            }
            else
            {
                // Any other option counts in days, with fractions of a day kept because difference
                // is a double.
                date = sheet[top, left].DateTime.AddDays(difference);
            }
            // The date is written as text in the current culture's full date and time pattern, not
            // as a date value.
            result = date.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FullDateTimePattern);
            return result;
        }

        /// <summary>
        /// Calculation for IXlsIO.String incrementing values.
        /// </summary>
        /// <param name="top">row index</param>
        /// <param name="left">column index</param>
        /// <param name="sheet">Actual worksheet- IXlsIO.IWorksheet </param>
        /// <param name="oldRange"> selected range - GridRangeInfo </param>
        /// <param name="newRange">dragged new range - GridRangeInfo</param>
        /// <param name="isZero">boolean value to set zero.</param>
        internal bool StringValueCalculation(int top, int left, Syncfusion.XlsIO.IWorksheet sheet, Syncfusion.Windows.Forms.CellGrid.GridRangeInfo oldRange, Syncfusion.Windows.Forms.CellGrid.GridRangeInfo newRange, bool isZero)
        {
            // Moves one text cell by one step and writes the result through PrintStringValue.
            // Three shapes are recognised, tried in order: an ordinal first word ("3rd Floor"), a
            // first word of only digits ("4 Week") and text ending in digits ("Item9"). Other text
            // is left alone.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^\\d+$");

            string cellValue = sheet[top, left].Value;
            value1 = string.Empty;
            value2 = string.Empty;
            string temString = string.Empty, newString = string.Empty;
            bool isNewStringAssigned = false;
            // Only the first space-separated word is checked for an ordinal or a leading number.
            string[] resultArray = cellValue.Split(' ');
            // temString is the first word without its last two characters, so for "12th" it is
            // "12"; words of two characters or fewer leave it empty and the regex then fails.
            if (resultArray[0].Length > 2)
                temString = resultArray[0].Substring(0, resultArray[0].Length - 2);
            // Both a suffix in the first word and digits before it are required, so "Month" passes
            // the suffix test but fails the digits test.
            if ((resultArray[0].Contains("1st") || resultArray[0].Contains("2nd") || resultArray[0].Contains("3rd") || resultArray[0].Contains("th")) && regex.IsMatch(temString))
            {
                // value2 becomes everything after the first space: "3rd Floor" gives "Floor".
                // Without a space value2 stays empty.
                if (cellValue.ToCharArray().Contains(' '))
                    value2 = cellValue.Remove(0, (cellValue.IndexOf(' ') + 1));
                double result = double.Parse(temString);
                // Down and right always add 1.
                if (this.fillSeriesController.MoveDirection == MovingDirection.Down || this.fillSeriesController.MoveDirection == MovingDirection.Right)
                    result += 1;
                else
                {
                    // Up and left subtract 1 until the number is 0; from then on isZero stays set
                    // and the number goes up again. From "Week 2" upward: 1, 0, then 1, 2, 3 on
                    // later calls when the caller passes isZero back.
                    if (result == 0 | isZero)
                    {
                        result += 1;
                        isZero = true;
                    }
                    else if (!isZero)
                    {
                        result -= 1;
                    }
                }
                string resultedString = result.ToString();
                // The suffix is picked from the new number: a tens digit of 1 gives "th" (11th,
                // 12th, 13th, 112th); otherwise a last digit of 1, 2 or 3 gives "st", "nd" or
                // "rd", and any other gives "th". So "20th" going down becomes "21st".
                if (resultedString.Length >= 2 && resultedString[(resultedString.Length - 2)] == '1')
                    resultedString += "th";
                else if (resultedString[resultedString.Length - 1] == '1')
                    resultedString += "st";
                else if (resultedString[resultedString.Length - 1] == '2')
                    resultedString += "nd";
                else if (resultedString[resultedString.Length - 1] == '3')
                    resultedString += "rd";
                else
                    resultedString += "th";
                // The remaining words are joined back after one space, for example "4th Floor".
                newString = resultedString + " " + value2;
                isNewStringAssigned = true;
            }
            else if (char.IsNumber(resultArray[0].First()) && char.IsNumber(resultArray[0].Last()) && regex.IsMatch(resultArray[0])) //For 4 Week numeric String
            {
                // The whole first word is the number: "4 Week" gives value1 "4" and value2 "Week".
                value1 = resultArray[0];
                // With no space IndexOf returns -1, Remove(0, 0) removes nothing and value2 is the
                // whole text.
                value2 = cellValue.Remove(0, (cellValue.IndexOf(' ') + 1));
                double result = double.Parse(value1);
                if (this.fillSeriesController.MoveDirection == MovingDirection.Down || this.fillSeriesController.MoveDirection == MovingDirection.Right)
                    result += 1;
                else
                {
                    if (result == 0 | isZero)
                    {
                        result += 1;
                        isZero = true;
                    }
                    else if (!isZero)
                    {
                        result -= 1;
                    }
                }
                // The number is put back in front: "4 Week" going down becomes "5 Week".
                newString = result + " " + value2;
                isNewStringAssigned = true;
            }
            else if (char.IsNumber(sheet[top, left].Value.Last())) //For Week Numeric String
            {
                // The number is the run of digits at the end of the text, read from right to left.
                int position = 0;
                double numValue = 0;
                // The loop stops at the first non-digit and remembers its position; "Item9" stops
                // at 'm', position 3.
                for (int i = cellValue.Length - 1; i >= 0; i--)//It will get the serial number
                {
                    if (char.IsDigit(cellValue[i]))
                        value1 += cellValue[i].ToString();
                    else
                    {
                        position = i;
                        break;
                    }
                }
                // value2 keeps everything up to and including that non-digit, so "Week 12" gives
                // "Week " with its space.
                value2 = cellValue.Substring(0, position + 1);
                char[] charArray = value1.ToCharArray();
                // The digits were gathered back to front ("21" for "Week 12"), so they are
                // reversed before parsing.
                Array.Reverse(charArray);
                value1 = new string(charArray);
                numValue = double.Parse(value1);
                if (this.fillSeriesController.MoveDirection == MovingDirection.Down || this.fillSeriesController.MoveDirection == MovingDirection.Right)
                    numValue += 1;
                else
                {
                    if (numValue == 0 | isZero)
                    {
                        numValue += 1;
                        isZero = true;
                    }
                    else if (!isZero)
                    {
                        numValue -= 1;
                    }
                }
                // The text part is put in front again: "Item9" going down becomes "Item10".
                newString = value2 + numValue;
                isNewStringAssigned = true;
            }
            // Nothing is written for text that fits none of the three shapes.
            if (isNewStringAssigned)
                PrintStringValue(top, left, sheet, newString, fillSeriesController.TempOriginalRange, newRange);
            // The caller passes the returned isZero into the next call, so counting back up after
            // 0 continues across cells.
            return isZero;
        }

        /// <summary>
        /// Printing the String Value data by using the top and left values of the IXlsIO range.
        /// </summary>
        /// <param name="left">left value</param>
        /// <param name="result">value assigned variable</param>
        /// <param name="newRange">dragged new range - GridRangeInfo</param>
        /// <param name="oldRange">selected range - GridRangeInfo</param>
        internal void PrintStringValue(int top, int left, Syncfusion.XlsIO.IWorksheet sheet, string result, Syncfusion.Windows.Forms.CellGrid.GridRangeInfo oldRange, Syncfusion.Windows.Forms.CellGrid.GridRangeInfo newRange)
        {
            // Writes result into the cell one block away from [top, left] in the drag direction, a
            // block being oldRange's height or width, and only when that cell lies inside
            // newRange. Down from row 5 with height 2 writes row 7 when newRange.Bottom is 8, but
            // nothing from row 7.
            if (fillSeriesController.MoveDirection == MovingDirection.Down)
            {
                if (top + oldRange.Height <= newRange.Bottom)
                {
                    spreadsheetGrid.SetCellValue(sheet[top + oldRange.Height, left], result);
                }
            }
            else if (fillSeriesController.MoveDirection == MovingDirection.Up)
            {
                if (top - oldRange.Height >= newRange.Top)
                {
                    spreadsheetGrid.SetCellValue(sheet[top - oldRange.Height, left], result);
                }
            }
            else if (fillSeriesController.MoveDirection == MovingDirection.Right)
            {
                if (left + oldRange.Width <= newRange.Right)
                {
                    spreadsheetGrid.SetCellValue(sheet[top, left + oldRange.Width], result);
                }
            }
            else if (fillSeriesController.MoveDirection == MovingDirection.Left)
            {
                if (left - oldRange.Width >= newRange.Left)
                {
                    spreadsheetGrid.SetCellValue(sheet[top, left - oldRange.Width], result);
                }
            }
        }
        /// <summary>
        /// To Calculate Trend and Linear Trend series values based on prior values.
        /// </summary>
        /// <param name="index">index parameter</param>
        /// <param name="oldRange">oldRange parameter</param>
        /// <param name="newRange">newRange parameter</param>
        /// <param name="sheet">sheet parameter</param>
        /// <param name="stepValue">stepValue parameter</param>
        /// <param name="intercept">intercept parameter</param>
        /// <param name="difference">difference parameter</param>
        /// <param name="count">count parameter</param>
        internal void CalculateValues(int index, Syncfusion.Windows.Forms.CellGrid.GridRangeInfo oldRange, Syncfusion.Windows.Forms.CellGrid.GridRangeInfo newRange, 
            Syncfusion.XlsIO.IWorksheet sheet, ref double stepValue, ref double intercept, ref double difference, ref double count)
        {
            
            // Fits a straight line through the numeric values of one row or column of oldRange.
            // Each number y gets x = 1, 2, 3, ... in the order of the drag; stepValue becomes the
            // slope and intercept the value predicted for the first new cell. count comes out as
            // the number of values used.
            double XYTotal = 0;
            double NewRangeTotal = 0;
            double XTotal = 0;
            double oldRangeTotal = 0;
            double XSquareTotal = 0;
            count = 1;
            // count starts at 1 because it is the x of the next numeric value found, not a cell
            // count.
            difference = XYTotal = NewRangeTotal = XTotal = oldRangeTotal = XSquareTotal = 0;
            switch (fillSeriesController.MoveDirection)
            {
                // Going down, the top cell is x = 1, so the line rises in the direction the fill
                // grows.
                case MovingDirection.Down:
                    for (int k = oldRange.Top; k <= oldRange.Bottom; k++)
                    {
                        string cellValue = sheet[k, index].Value;
                        // Text cells contribute their embedded number when one is found; otherwise
                        // the text stays as it is and ComputeValue skips it when it does not
                        // parse.
                        if (sheet[k, index].HasString)
                        {
                            GetNumericValue(sheet, k, index, cellValue, value1, ref value2, ref numberValue);
                            // numberValue is a shared field, so it is cleared at once so the next
                            // cell's number cannot leak into this one.
                            if (numberValue != 0)
                            {
                                cellValue = numberValue.ToString();
                                numberValue = 0;
                            }
                        }
                        else if (sheet[k, index].HasDateTime && sheet[k + 1, index].HasDateTime && k < oldRange.Bottom)
                        {
                            // For adjacent date cells inside the range, difference becomes the
                            // step from this cell to the next in the drag direction; with several
                            // pairs the last pair's step is kept.
                            difference = DateTimeDifferenceCalculation(k + 1, index, sheet, difference);
                        }
                        // Values that do not parse as numbers add nothing and do not advance x.
                        ComputeValue(ref XYTotal, ref XTotal, ref XSquareTotal, ref count, ref oldRangeTotal, cellValue);
                    }
                    break;

                // Going up, the bottom cell is x = 1. Rows 5 and 6 holding 10 and 8 give x=1 y=8
                // and x=2 y=10, so slope 2 and the first new cell above gets 12.
                case MovingDirection.Up:
                    for (int k = oldRange.Bottom; k >= oldRange.Top; k--)
                    {
                        string cellValue = sheet[k, index].Value;
                        if (sheet[k, index].HasString)
                        {
                            GetNumericValue(sheet, k, index, cellValue, value1, ref value2, ref numberValue);
                            if (numberValue != 0)
                            {
                                cellValue = numberValue.ToString();
                                numberValue = 0;
                            }
                        }
                        else if (sheet[k, index].HasDateTime && sheet[k - 1, index].HasDateTime && k > oldRange.Top)
                        {
                            difference = DateTimeDifferenceCalculation(k - 1, index, sheet, difference);
                        }
                        ComputeValue(ref XYTotal, ref XTotal, ref XSquareTotal, ref count, ref oldRangeTotal, cellValue);
                    }
                    break;

                // Going right, the leftmost cell is x = 1; the same steps run along row index.
                case MovingDirection.Right:
                    for (int m = oldRange.Left; m <= oldRange.Right; m++)
                    {
                        string cellValue = sheet[index, m].Value;
                        if (sheet[index, m].HasString)
                        {
                            GetNumericValue(sheet, index, m, cellValue, value1, ref value2, ref numberValue);
                            if (numberValue != 0)
                            {
                                cellValue = numberValue.ToString();
                                numberValue = 0;
                            }
                        }
                        else if (sheet[index, m].HasDateTime && sheet[index, m + 1].HasDateTime && m < oldRange.Right)
                        {
                            difference = DateTimeDifferenceCalculation(index, m + 1, sheet, difference);
                        }
                        ComputeValue(ref XYTotal, ref XTotal, ref XSquareTotal, ref count, ref oldRangeTotal, cellValue);
                    }
                    break;

                // Going left, the rightmost cell is x = 1.
                case MovingDirection.Left:
                    for (int m = oldRange.Right; m >= oldRange.Left; m--)
                    {
                        string cellValue = sheet[index, m].Value;
                        if (sheet[index, m].HasString)
                        {
                            GetNumericValue(sheet, index, m, cellValue, value1, ref value2, ref numberValue);
                            if (numberValue != 0)
                            {
                                cellValue = numberValue.ToString();
                                numberValue = 0;
                            }
                        }
                        else if (sheet[index, m].HasDateTime && sheet[index, m - 1].HasDateTime && m > oldRange.Left)
                        {
                            difference = DateTimeDifferenceCalculation(index, m - 1, sheet, difference);
                        }
                        ComputeValue(ref XYTotal, ref XTotal, ref XSquareTotal, ref count, ref oldRangeTotal, cellValue);
                    }
                    break;
            }

            // count was left one past the last x used, so this makes it n, the number of numeric
            // values.
            count = count - 1;
            XYTotal = count * XYTotal;
            NewRangeTotal = XTotal;
            XTotal = oldRangeTotal * XTotal;
            XSquareTotal = count * XSquareTotal;
            double XTotalSquare = Math.Pow(NewRangeTotal, 2);
            double YTotal = oldRangeTotal;
            // Slope b = (n·Σxy − Σx·Σy) / (n·Σx² − (Σx)²). For 2, 4, 6: n = 3, Σx = 6, Σy = 12,
            // Σxy = 28, Σx² = 14, so b = (84 − 72) / (42 − 36) = 2.
            stepValue = ((XYTotal - XTotal) / (XSquareTotal - XTotalSquare));
            double XYTotalStepTotal = stepValue * NewRangeTotal;
            // (Σy − b·Σx)/n is the line's value at x = 0, so adding b·(n+1) gives its value at x =
            // n+1, the first new cell. For 2, 4, 6: 0 + 2·4 = 8.
            intercept = (((YTotal - XYTotalStepTotal) / count) + (stepValue * (count + 1)));
        }

        /// <summary>
        /// Set the value for new range.
        /// </summary>
        /// <param name="oldRange">oldRange parameter</param>
        /// <param name="newRange">newRange parameter</param>
        /// <param name="sheet">sheet parameter</param>
        /// <param name="index">index parameter</param>
        /// <param name="stepValue">stepValue parameter</param>
        /// <param name="intercept">intercept parameter</param>
        /// <param name="difference">difference parameter</param>
        /// <param name="count">count parameter</param>
        internal void SetValue(Syncfusion.Windows.Forms.CellGrid.GridRangeInfo oldRange, Syncfusion.Windows.Forms.CellGrid.GridRangeInfo newRange,
            Syncfusion.XlsIO.IWorksheet sheet, int index, double stepValue,
             double intercept, double difference, double count)
        {
            // Without a combination each new cell is one step from its source. With one, the step
            // is a whole block of the original selection, so each new cell takes the matching cell
            // of the previous block as its source.
            int combinationCount = 1;
            if (fillSeriesController.HasCombination)
            {
                if (this.fillSeriesController.MoveDirection == MovingDirection.Down || this.fillSeriesController.MoveDirection == MovingDirection.Up)
                    combinationCount = fillSeriesController.TempOriginalRange.Height;
                else
                    combinationCount = fillSeriesController.TempOriginalRange.Width;
            }
            switch (fillSeriesController.MoveDirection)
            {
                case MovingDirection.Down:
                    // Here oldRange is part of a taller block. With a block height of 3 and
                    // oldRange rows 10–11, the filled rows are 13, 14, 16, 17, 19, 20, …, up to
                    // newRange.Bottom.
                    if (fillSeriesController.HasCombination && oldRange.Height != 1)
                    {
                        int up = oldRange.Top + combinationCount;
                        while (up <= newRange.Bottom)
                        {
                            // The first cell of each group uses its source offset combinationCount
                            // − height + 1 rows back (2 in the example, row 13 reading row 11);
                            // the following cells of the group read the row just above.
                            UpDownValue(sheet, combinationCount - oldRange.Height + 1, up, index, count, stepValue, ref intercept, ref difference, newRange);
                            for (int k = 1; k < oldRange.Height; k++)
                            {
                                up++;
                                UpDownValue(sheet, 1, up, index, count, stepValue, ref intercept, ref difference, newRange);
                            }
                            // The group's extra rows are stepped back before moving on by a whole
                            // block, so each group starts exactly one block after the last one.
                            up -= oldRange.Height - 1;
                            up += combinationCount;
                        }
                    }
                    else
                    {
                        // The simple case fills every combinationCount-th row after oldRange; with
                        // no combination that is every row down to newRange.Bottom.
                        int top = oldRange.Bottom + combinationCount;
                        while (top <= newRange.Bottom)
                        {
                            UpDownValue(sheet, combinationCount, top, index, count, stepValue, ref intercept, ref difference, newRange);
                            top += combinationCount;
                        }
                    }
                    break;
                // The same walk mirrored upward, starting above oldRange and stopping at
                // newRange.Top.
                case MovingDirection.Up:
                    if (fillSeriesController.HasCombination && oldRange.Height != 1)
                    {
                        int up = oldRange.Bottom - combinationCount;
                        while (up >= newRange.Top)
                        {
                            UpDownValue(sheet, combinationCount - oldRange.Height + 1, up, index, count, stepValue, ref intercept, ref difference, newRange);
                            for (int k = 1; k < oldRange.Height; k++)
                            {
                                up--;
                                UpDownValue(sheet, 1, up, index, count, stepValue, ref intercept, ref difference, newRange);
                            }
                            up += oldRange.Height - 1;
                            up -= combinationCount;
                        }
                    }
                    else
                    {
                        int top = oldRange.Top - combinationCount;
                        while (top >= newRange.Top)
                        {
                            UpDownValue(sheet, combinationCount, top, index, count, stepValue, ref intercept, ref difference, newRange);
                            top -= combinationCount;
                        }
                    }

                    break;
                // The same walks along a row, using widths instead of heights.
                case MovingDirection.Right:
                    if (fillSeriesController.HasCombination && oldRange.Width != 1)
                    {
                        int left = oldRange.Left + combinationCount;
                        while (left <= newRange.Right)
                        {
                            LeftRightValue(sheet, combinationCount - oldRange.Width + 1, index, left, count, stepValue, ref intercept, ref difference, newRange);
                            for (int k = 1; k < oldRange.Width; k++)
                            {
                                left++;
                                LeftRightValue(sheet, 1, index, left, count, stepValue, ref intercept, ref difference, newRange);
                            }
                            left -= oldRange.Width - 1;
                            left += combinationCount;
                        }
                    }
                    else
                    {
                        int left = oldRange.Right + combinationCount;
                        while (left <= newRange.Right)
                        {
                            LeftRightValue(sheet, combinationCount, index, left, count, stepValue, ref intercept, ref difference, newRange);
                            left += combinationCount;
                        }
                    }
                    break;
                case MovingDirection.Left:
                    if (fillSeriesController.HasCombination && oldRange.Width != 1)
                    {
                        int left = oldRange.Right - combinationCount;
                        while (left >= newRange.Left)
                        {
                            LeftRightValue(sheet, combinationCount - oldRange.Width + 1, index, left, count, stepValue, ref intercept, ref difference, newRange);
                            for (int k = 1; k < oldRange.Width; k++)
                            {
                                left--;
                                LeftRightValue(sheet, 1, index, left, count, stepValue, ref intercept, ref difference, newRange);
                            }
                            left += oldRange.Width - 1;
                            left -= combinationCount;
                        }
                    }
                    else
                    {
                        int left = oldRange.Left - combinationCount;
                        while (left >= newRange.Left)
                        {
                            LeftRightValue(sheet, combinationCount, index, left, count, stepValue, ref intercept, ref difference, newRange);
                            left -= combinationCount;
                        }
                    }

                    break;
            }
            // The flags are reset so the next row or column filled with this helper starts a new
            // series from its intercept.
            isFirstCell = true;
            hasZeroDifference = true;
        }

        /// <summary>
        /// Calculation for DateTime.
        /// </summary>
        /// <param name="rowIndex">row index</param>
        /// <param name="columnIndex">column index</param>
        /// <param name="sheet">IXlsIO  Range sheet</param>
        /// <param name="difference">difference by given count value</param>
        /// <returns>calculated difference</returns>
        private double DateTimeDifferenceCalculation(int rowIndex, int columnIndex, Syncfusion.XlsIO.IWorksheet sheet, double difference)
        {
            // Gives the step from the neighbouring date (the one before it in the drag direction)
            // to the date at [rowIndex, columnIndex], in days, months or years by fillOption. The
            // incoming difference is always replaced.
            DateTime date = sheet[rowIndex, columnIndex].DateTime;
            DateTime oldRangeCompareDate;
            // Going down, the neighbour is the row above, so a later date further down gives a
            // positive step: 1 Jan then 3 Jan gives 2.
            if (fillSeriesController.MoveDirection == MovingDirection.Down)
            {
                oldRangeCompareDate = sheet[rowIndex - 1, columnIndex].DateTime;
                if (fillSeriesController.fillOption == "FillWeekDays")
                {
                    difference = (date - oldRangeCompareDate).TotalDays;
                }
                else if (fillSeriesController.fillOption == "FillMonths")
                {
                    // Months count only month and year; day numbers are ignored. March 2020 to
                    // January 2021 gives 1 − 3 + 12·1 = 10.
                    difference = date.Month - oldRangeCompareDate.Month + (12 * (date.Year - oldRangeCompareDate.Year));
                }
                else if (fillSeriesController.fillOption == "FillYears")
                {
                    // Years compare only the year part, so a date late in one year and one early
                    // the next differ by 1.
                    difference = date.Year - oldRangeCompareDate.Year;
                }
                else
                {
                    difference = (date - oldRangeCompareDate).TotalDays;
                }
            }
            else if (fillSeriesController.MoveDirection == MovingDirection.Up)
            {
                // Going up, the neighbour is the row below, so dates that increase downward give a
                // negative step upward.
                oldRangeCompareDate = sheet[rowIndex + 1, columnIndex].DateTime;
                if (fillSeriesController.fillOption == "FillWeekDays")
                {
                    difference = (date - oldRangeCompareDate).TotalDays;
                }
                else if (fillSeriesController.fillOption == "FillMonths")
                {
                    difference = date.Month - oldRangeCompareDate.Month + (12 * (date.Year - oldRangeCompareDate.Year));
                }
                else if (fillSeriesController.fillOption == "FillYears")
                {
                    difference = date.Year - oldRangeCompareDate.Year;
                }
                else
                {
                    difference = (date - oldRangeCompareDate).TotalDays;
                }
            }
            else if (fillSeriesController.MoveDirection == MovingDirection.Right)
            {
                // Going right, the neighbour is the column to the left.
                oldRangeCompareDate = sheet[rowIndex, columnIndex - 1].DateTime;
                if (fillSeriesController.fillOption == "FillWeekDays")
                {
                    difference = (date - oldRangeCompareDate).TotalDays;
                }
                else if (fillSeriesController.fillOption == "FillMonths")
                {
                    difference = date.Month - oldRangeCompareDate.Month + (12 * (date.Year - oldRangeCompareDate.Year));
                }
                else if (fillSeriesController.fillOption == "FillYears")
                {
                    difference = date.Year - oldRangeCompareDate.Year;
                }
                else
                {
                    difference = (date - oldRangeCompareDate).TotalDays;
                }
            }
            else
            {
                // Any other direction is treated as left, with the neighbour in the column to the
                // right.
                oldRangeCompareDate = sheet[rowIndex, columnIndex + 1].DateTime;
                if (fillSeriesController.fillOption == "FillWeekDays")
                {
                    difference = (date - oldRangeCompareDate).TotalDays;
                }
                else if (fillSeriesController.fillOption == "FillMonths")
                {
                    difference = date.Month - oldRangeCompareDate.Month + (12 * (date.Year - oldRangeCompareDate.Year));
                }
                else if (fillSeriesController.fillOption == "FillYears")
                {
                    difference = date.Year - oldRangeCompareDate.Year;
                }
                else
                {
                    difference = (date - oldRangeCompareDate).TotalDays;
                }
            }
            // Week days use the plain day difference here; skipping weekends happens later in
            // DateTimeCalculation.
            return difference;
        }

        /// <summary>
        /// To get the numeric value from the cell.
        /// </summary>
        /// <param name="sheet">instance of sheet</param>
        /// <param name="top">top index</param>
        /// <param name="index">left index</param>
        /// <param name="value">cell value</param>
        /// <param name="value1">value1 parameter</param>
        /// <param name="value2">value2 parameter</param>
        /// <param name="numberValue">numberValue parameter</param>
        private void GetNumericValue(Syncfusion.XlsIO.IWorksheet sheet, int top, int index, string value, string value1, ref string value2, ref double numberValue)
        {
            // Finds the number inside a text cell and stores it in the numberValue field and the
            // surrounding words in the value2 field, through the ref arguments the callers pass.
            // The shapes and their order match StringValueCalculation.
            string[] resultArray = value.Split(' ');
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^\\d+$");
            // value1 is passed by value, so the clearing and parsing below touch only this local
            // copy.
            value1 = string.Empty;
            value2 = string.Empty;
            string temString = string.Empty;
            if (resultArray[0].Length > 2)
                temString = resultArray[0].Substring(0, resultArray[0].Length - 2);
            // "3rd Floor" gives numberValue 3 and value2 "Floor"; a suffix without digits before
            // it falls through to the later checks.
            if (resultArray[0].Contains("1st") || resultArray[0].Contains("2nd") || resultArray[0].Contains("3rd") || resultArray[0].Contains("th"))
            {
                if (regex.IsMatch(temString))
                {
                    if (value.ToCharArray().Contains(' '))
                        value2 = value.Remove(0, (value.IndexOf(' ') + 1));
                    numberValue = double.Parse(temString);
                    return;
                }
            }
            // "4 Week" gives numberValue 4 and value2 "Week".
            if (char.IsNumber(resultArray[0].First()) && char.IsNumber(resultArray[0].Last()) && regex.IsMatch(resultArray[0])) //For 4 Week numeric String
            {
                value1 = resultArray[0];
                value2 = value.Remove(0, (value.IndexOf(' ') + 1));
                numberValue = double.Parse(value1);
                return;
            }
            else if (char.IsNumber(sheet[top, index].Value.Last())) //For Week Numeric String
            {
                // "Week 12" gives value1 "12", numberValue 12 and value2 "Week ".
                int position = 0;
                for (int i = value.Length - 1; i >= 0; i--)//It will get the serial number
                {
                    if (char.IsDigit(value[i]))
                        value1 += value[i].ToString();
                    else
                    {
                        position = i;
                        break;
                    }
                }
                value2 = value.Substring(0, position + 1);
                char[] charArray = value1.ToCharArray();
                Array.Reverse(charArray);
                value1 = new string(charArray);
                // char.IsNumber also accepts characters such as '½' that char.IsDigit rejects, so
                // the loop can collect no digits and value1 can stay empty; then numberValue is
                // left unchanged.
                if (value1 != string.Empty)
                {
                    numberValue = double.Parse(value1);
                    return;
                }
            }
            else
                value2 = value;
        }

        /// <summary>
        /// To Calculate values to find trend.
        /// </summary>
        /// <param name="XYTotal">XYTotal parameter</param>
        /// <param name="XTotal">XTotal parameter</param>
        /// <param name="XSquareTotal">XSquareTotal parameter</param>
        /// <param name="count">count parameter</param>
        /// <param name="oldRangeTotal">oldRangeTotal parameter</param>
        /// <param name="value">value parameter</param>
        private void ComputeValue(ref double XYTotal, ref double XTotal, ref double XSquareTotal, ref double count, ref double oldRangeTotal, string value)
        {
            // Adds one point to the sums: x is count, y the parsed value. With count at 2 and
            // value "4", XYTotal gains 8, oldRangeTotal 4, XTotal 2 and XSquareTotal 4.
            double temp;
            if (double.TryParse(value, out temp))
            {
                XYTotal = XYTotal + (count * System.Convert.ToDouble(value));
                oldRangeTotal = oldRangeTotal + System.Convert.ToDouble(value);
                XTotal = XTotal + count;
                XSquareTotal = XSquareTotal + Math.Pow(count, 2);
                // count advances only for values that parse, so x stays consecutive over the
                // numbers and skips blank or pure-text cells.
                count = count + 1;
            }
        }
        /// <summary>
        /// Fill the cell value of moving LeftRight Direction.
        /// </summary>
        /// <param name="sheet">sheet parameter</param>
        /// <param name="h">h parameter</param>
        /// <param name="index">index parameter</param>
        /// <param name="left">left parameter</param>
        /// <param name="count">count parameter</param>
        /// <param name="stepValue">stepValue parameter</param>
        /// <param name="intercept">intercept parameter</param>
        /// <param name="difference">difference parameter</param>
        /// <param name="newRange">newRange parameter</param>
        private void LeftRightValue(Syncfusion.XlsIO.IWorksheet sheet, int h, int index, int left, double count, double stepValue,
            ref double intercept, ref double difference, Syncfusion.Windows.Forms.CellGrid.GridRangeInfo newRange)
        {
            // Fills one cell of a row for a left or right drag. The kind of content the target
            // cell holds when it is reached picks the branch; h is how many columns back toward
            // the selection the date source sits.
            Syncfusion.XlsIO.IRange range = sheet[index, left];
            // Numbers and text go through InvokeFillSeries, whose returned running value is fed
            // back through difference for the next cell.
            if (range.HasNumber || range.HasString)
            {
                difference = this.InvokeFillSeries(sheet, index, left , count, stepValue, ref intercept, difference);
            }
            else if (range.HasDateTime)
            {
                string result = string.Empty;
                // A date is rebuilt from the cell h columns back in the drag direction; outside
                // newRange result stays empty and the cell is cleared.
                if (this.fillSeriesController.MoveDirection == MovingDirection.Right && left <= newRange.Right)
                {
                    result = this.DateTimeCalculation(index, left - h, sheet, result, difference);
                }
                else if (this.fillSeriesController.MoveDirection == MovingDirection.Left && left >= newRange.Left)
                {
                    result = this.DateTimeCalculation(index, left + h, sheet, result, difference);
                }
                this.spreadsheetGrid.SetCellValue(range, result);
            }
            else
            {
                // Any other cell is written as empty text.
                this.spreadsheetGrid.SetCellValue(range, string.Empty);
            }
        }
        /// <summary>
        /// Fill the cell value of moving UpDown Direction.
        /// </summary>
        /// <param name="sheet">sheet parameter</param>
        /// <param name="h">h parameter</param>
        /// <param name="top">top parameter</param>
        /// <param name="index">index parameter</param>
        /// <param name="count">count parameter</param>
        /// <param name="stepValue">stepValue parameter</param>
        /// <param name="intercept">intercept parameter</param>
        /// <param name="difference">difference parameter</param>
        /// <param name="newRange">newRange parameter</param>
        private void UpDownValue(Syncfusion.XlsIO.IWorksheet sheet, int h, int top, int index, double count, double stepValue, ref double intercept, ref double difference, Syncfusion.Windows.Forms.CellGrid.GridRangeInfo newRange)
        {
            // Fills one cell of a column for an up or down drag, choosing the branch the same way
            // as LeftRightValue, with h counted in rows.
            Syncfusion.XlsIO.IRange range = sheet[top, index];
            if (range.HasNumber || range.HasString)
            {
                difference = this.InvokeFillSeries(sheet, top, index, count, stepValue, ref intercept, difference);
            }
            else if (range.HasDateTime)
            {
                string result = string.Empty;
                // Going down the date source is h rows above the target, going up h rows below.
                if (this.fillSeriesController.MoveDirection == MovingDirection.Down && top <= newRange.Bottom)
                {
                    result = this.DateTimeCalculation(top - h, index, sheet, result, difference);
                }
                else if (this.fillSeriesController.MoveDirection == MovingDirection.Up && top >= newRange.Top)
                {
                    result = this.DateTimeCalculation(top + h, index, sheet, result, difference);
                }
                this.spreadsheetGrid.SetCellValue(range, result);
            }
            else
            {
                // Cells with no number, text or date are written as empty text.
                this.spreadsheetGrid.SetCellValue(range, string.Empty);
            }
        }

        /// <summary>
        /// Process of checking the type for fill series calculation.
        /// </summary>
        /// <param name="sheet">sheet parameter</param>
        /// <param name="rowIndex">rowIndex parameter</param>
        /// <param name="columnIndex">columnIndex parameter</param>
        /// <param name="count">count parameter</param>
        /// <param name="stepValue">stepValue parameter</param>
        /// <param name="intercept">intercept parameter</param>
        /// <param name="difference">difference parameter</param>
        /// <returns>calculated difference</returns>
        private double InvokeFillSeries(Syncfusion.XlsIO.IWorksheet sheet, int rowIndex, int columnIndex, double count, double stepValue, ref double intercept, double difference)
        {
            // Writes one numeric or text cell of the series and returns the running value. The
            // first cell gets intercept; each later cell adds stepValue to difference. For 2, 4, 6
            // the new cells get 8, 10, 12.
            string result = string.Empty;
            double numberResult = 0;

            // to check whether the given value is a number or numeric string.
            bool value = double.TryParse(sheet[rowIndex, columnIndex].Value, out numberResult);

            // isFirstCell stays false after the first cell until SetValue resets it at the end of
            // the series.
            if (this.isFirstCell)
            {
                // Text that does not parse as a number goes through the embedded-number path;
                // numeric text is handled as a number.
                if (sheet[rowIndex, columnIndex].HasString && !value)
                {
                    this.GetNumericValue(sheet, rowIndex, columnIndex, sheet[rowIndex, columnIndex].Value, value1, ref value2, ref numberValue);
                    // The absolute value is used, so text never carries a minus sign. Cells "Week
                    // 1" and "Week 2" give intercept 3 and first cell "Week 3".
                    result = Math.Abs(intercept).ToString();
                    if (this.numberValue != 0)
                    {
                        result = this.AppendStringValue(sheet, rowIndex, columnIndex, result);
                    }
                    else
                    {
                        // When the text holds no number, value2 is the whole text, so it is
                        // written unchanged.
                        result = this.value2;
                    }
                }
                else if (sheet[rowIndex, columnIndex].HasNumber || value)
                {
                    //For formated cell we need to check leading zero.
                    if (sheet[rowIndex, columnIndex].Value.ToString().StartsWith("0"))
                    {
                        // A value with leading zeros keeps its width: "007" with intercept 8 gives
                        // "008", with 12 gives "012"; a result as long as the text or longer
                        // replaces it.
                        string cellValue = sheet[rowIndex, columnIndex].Value;
                        if (intercept.ToString().Length >= cellValue.Length)
                        {
                            result = intercept.ToString();
                        }
                        else
                        {
                            result = cellValue.Substring(0, cellValue.Length - intercept.ToString().Length) + intercept.ToString();
                        }
                    }
                    else
                    {
                        // Other numbers are written as the intercept's plain text.
                        result = intercept.ToString();
                    }
                }
                // Later cells now go through the accumulating branch.
                this.isFirstCell = false;
            }
            else
            {
                if (sheet[rowIndex, columnIndex].HasNumber || value)
                {
                    // The second cell starts from intercept + stepValue; after that
                    // hasZeroDifference is false, so a sum that reaches 0 is not taken for a fresh
                    // start. For −6, −4: first −2, then 0, then 2.
                    if (difference == 0 && this.hasZeroDifference)
                    {
                        difference += intercept + stepValue;
                    }
                    else
                    {
                        difference += stepValue;
                    }

                    //For formated cell we need to check leading zero.
                    if (sheet[rowIndex, columnIndex].Value.ToString().StartsWith("0"))
                    {
                        // The same leading-zero padding as the first cell, applied to the running
                        // value.
                        string cellValue = sheet[rowIndex, columnIndex].Value;
                        if (difference.ToString().Length >= cellValue.Length)
                        {
                            result = difference.ToString();
                        }
                        else
                        {
                            result = cellValue.Substring(0, cellValue.Length - difference.ToString().Length) + difference.ToString();
                        }
                    }
                    else
                    {
                        result = difference.ToString();
                    }
                }
                else if (sheet[rowIndex, columnIndex].HasString)
                {
                    // The target cell's own text supplies the words placed around the new number.
                    this.GetNumericValue(sheet, rowIndex, columnIndex, sheet[rowIndex, columnIndex].Value, value1, ref value2, ref numberValue);
                    if (this.numberValue != 0)
                    {
                        if (difference == 0 && this.hasZeroDifference)
                        {
                            difference += intercept + stepValue;
                        }
                        else
                        {
                            difference += stepValue;
                        }
                        // The absolute running value is used for text, as for the first cell.
                        result = Math.Abs(difference).ToString();
                        result = this.AppendStringValue(sheet, rowIndex, columnIndex, result);
                    }
                    else
                    {
                        result = this.value2;
                    }
                }
                // Cleared after the second cell has been written, whichever branch it took.
                hasZeroDifference = false;
            }
            // Cells matching no branch get an empty result written.
            this.spreadsheetGrid.SetCellValue(sheet[rowIndex, columnIndex], result);
            // numberValue is shared, so it is cleared before the next cell.
            this.numberValue = 0;
            return difference;
        }

        /// <summary>
        /// To append string value.
        /// </summary>
        /// <param name="sheet">sheet parameter</param>
        /// <param name="rowIndex">rowIndex parameter</param>
        /// <param name="columnIndex">columnIndex parameter</param>
        /// <param name="result">result parameter</param>
        /// <returns>calculated value</returns>
        private string AppendStringValue(Syncfusion.XlsIO.IWorksheet sheet, int rowIndex, int columnIndex, string result)
        {
            // Puts the words of the cell's text back around the number in result, using value2
            // from the last GetNumericValue call.
            double temp;
            string[] resultArray = sheet[rowIndex, columnIndex].Value.Split(' ');
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^\\d+$");
            string temString = string.Empty;
            if (resultArray[0].Length > 2)
                temString = resultArray[0].Substring(0, resultArray[0].Length - 2);
            if ((sheet[rowIndex, columnIndex].Value.Contains("1st") || sheet[rowIndex, columnIndex].Value.Contains("2nd") ||
                sheet[rowIndex, columnIndex].Value.Contains("3rd") || sheet[rowIndex, columnIndex].Value.Contains("th")) && regex.IsMatch(temString))
            {
                // Ordinal text gets the suffix that fits the new number, by the same rule as in
                // StringValueCalculation; value2 is not joined in this branch.
                if (result.Length >= 2 && result[result.Length - 2] == '1')
                    result += "th";
                else if (result[result.Length - 1] == '1')
                    result += "st";
                else if (result[result.Length - 1] == '2')
                    result += "nd";
                else if (result[result.Length - 1] == '3')
                    result += "rd";
                else
                    result += "th";
            }
            else if (double.TryParse(resultArray[0], out temp))
            {
                // A leading number keeps its place: result "5" with value2 "Week" gives "5 Week".
                result = result + " " + this.value2;
            }
            else
            {
                // A trailing number follows the text: value2 "Week " with result "13" gives "Week
                // 13".
                result = this.value2 + result;
            }
            this.numberValue = 0;
            return result;
        }

        /// <summary>
        /// Releases only the two references; the helper does not dispose the controller or the
        /// grid.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Dispose(false) does nothing, since the helper holds only references to objects it
            // does not own.
            if (!disposing)
                return;

            this.fillSeriesController = null;
            this.spreadsheetGrid = null;
        }

        #endregion
    }
}
