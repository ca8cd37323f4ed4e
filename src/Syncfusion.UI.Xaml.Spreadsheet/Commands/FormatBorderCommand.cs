/*
 * Applies cell borders to the active worksheet's selected ranges when a ribbon parameter string
 * such as "TopBorder" arrives. OnExecute maps the string to an ExcelBorderStyle and a line style,
 * always in opaque black, and passes them to ChangeBorder. ChangeBorder walks each selected range,
 * records undo entries for every cell when history is enabled, and narrows the range to the edge
 * rows or columns the style touches. ChangeCellBorder then writes the edges through the XlsIO
 * range API. All of one ChangeBorder call's changes sit inside one history transaction, and each
 * touched region is redrawn afterwards.
 */
using System;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.XlsIO;
using Windows.UI.Xaml;
using Windows.UI;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the FormatBorderCommand command class for changing the border of selected cells using ribbon.
    /// </summary>
    public class FormatBorderCommand : FontCommand
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the specified FormatBorderCommand.
        /// </summary>
        /// <param name="spreadsheetControl">Specifies the spreadsheet control to work with command</param>
        /// <param name="commandName">Specifies the commandName to set value to property of spreadsheet control</param>
        public FormatBorderCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        #endregion

        #region ExecuteCallBack

        /// <summary>
        /// Determines whether the specified FormatBorderCommand can exceute
        /// </summary>
        /// <param name="parameter">Reference for command parameter</param>
        /// <returns>True if the specified FormatBorderCommand can exceute; otherwise false</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Blocks the command when there is no active grid or sheet, or when the sheet is
            // password protected and a current cell or comment is being edited. In every other
            // case the base command decides.
            if (this.WeltaTro.ActiveGrid == null || this.WeltaTro.Workbook.ActiveSheet == null || (this.WeltaTro.Workbook.ActiveSheet.IsPasswordProtected && this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell && (this.WeltaTro.ActiveGrid.CurrentCell.IsEditing || this.WeltaTro.Commands.IsCommentInEditing)))
                return false;
            // Reached only when none of the blocking conditions above hold.
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Occurs when command is executed
        /// </summary>
        /// <param name="parameter">Specifies the parameter</param>
        protected override void OnExecute(object parameter)
        {
            // A null or empty parameter skips all border work, but base.OnExecute below still
            // runs.
            if (parameter != null && !string.IsNullOrEmpty(parameter.ToString()))
            {
                // Every border this command draws uses this opaque black, with alpha 255 and all
                // channels zero.
                Color excelbordercolor = Windows.UI.Color.FromArgb(255, 0, 0, 0);
                //changing border style and border colour for selected range.
                switch (parameter.ToString())
                {
                    // Each case fixes the line style: Thin for the plain edge and box styles,
                    // Thick for ThickBoxBorder and ThickBottomBorder.
                    case "BottomBorder":
                        this.ChangeBorder(ExcelBorderStyle.BottomBorder, excelbordercolor, ExcelLineStyle.Thin);
                        break;
                    case "TopBorder":
                        this.ChangeBorder(ExcelBorderStyle.TopBorder, excelbordercolor, ExcelLineStyle.Thin);
                        break;
                    case "LeftBorder":
                        this.ChangeBorder(ExcelBorderStyle.LeftBorder, excelbordercolor, ExcelLineStyle.Thin);
                        break;
                    case "RightBorder":
                        this.ChangeBorder(ExcelBorderStyle.RightBorder, excelbordercolor, ExcelLineStyle.Thin);
                        break;
                    // AllBorder draws the outline and, for ranges of more than one cell, the
                    // inside grid (see ChangeCellBorder).
                    case "AllBorder":
                        this.ChangeBorder(ExcelBorderStyle.AllBorder, excelbordercolor, ExcelLineStyle.Thin);
                        break;
                    case "OutSideBorder":
                        this.ChangeBorder(ExcelBorderStyle.OutSideBorder, excelbordercolor, ExcelLineStyle.Thin);
                        break;
                    // The same outline path as OutSideBorder; only the Thick line style makes it
                    // different.
                    case "ThickBoxBorder":
                        this.ChangeBorder(ExcelBorderStyle.ThickBoxBorder, excelbordercolor, ExcelLineStyle.Thick);
                        break;
                    case "ThickBottomBorder":
                        this.ChangeBorder(ExcelBorderStyle.ThickBottomBorder, excelbordercolor, ExcelLineStyle.Thick);
                        break;
                    case "TopAndBottomBorder":
                        this.ChangeBorder(ExcelBorderStyle.TopAndBottomBorder, excelbordercolor, ExcelLineStyle.Thin);
                        break;
                    // Two ChangeBorder calls run one after the other, so the top row gets a thin
                    // edge and the bottom row a thick one. Each call opens and commits its own
                    // history transaction.
                    case "TopAndThickBottomBorder":
                        this.ChangeBorder(ExcelBorderStyle.TopBorder, excelbordercolor, ExcelLineStyle.Thin);
                        this.ChangeBorder(ExcelBorderStyle.ThickBottomBorder, excelbordercolor, ExcelLineStyle.Thick);
                        break;
                    // Any string not listed above, including an unrecognised one, clears the
                    // borders of the selected ranges.
                    default:
                        this.ChangeBorder(ExcelBorderStyle.NoBorder, excelbordercolor, ExcelLineStyle.None);
                        break;
                }
                // The listener receives the raw parameter string after the borders have changed,
                // even when it matched no case.
                this.WeltaTro.SpreadsheetListener.OnChangeCellBorders(parameter.ToString());
            }
            base.OnExecute(parameter);
        }
        /// <summary>
        /// Runs inside one history transaction that is begun before the loop and committed after
        /// it. For each selected region it picks the sub-range to format and writes the border
        /// through ChangeCellBorder.
        /// </summary>
        internal void ChangeBorder(ExcelBorderStyle excelBorderStyle,Color excelbordercolor,ExcelLineStyle excel_linestyle)
        {
            this.WeltaTro.HistoryManager.BeginTransaction("Border Command");
            // The sheet is read once and used both for the undo snapshots and for the range
            // lookups.
            IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
            foreach (GridRangeInfo selectedRegion in this.WeltaTro.ActiveGrid.SelectedRanges)
            {
                GridRangeInfo gridRange;
                string excel_range = string.Empty;
                // All later row and column bounds, the undo entries and the final redraw use this
                // range, not the raw selection.
                var expandRange = GridExcelHelper.GetExpandRange(selectedRegion, this.WeltaTro.ActiveGrid);
                // The undo entries are pushed before any border changes, so each
                // HistoryBorderCommand is built from its cell as it was. A 4-row by 2-column range
                // pushes 8 entries.
                if (this.WeltaTro.HistoryManager.Enabled)
                {
                    for (int row = expandRange.Top; row <= expandRange.Bottom; row++)
                    {
                        for (int column = expandRange.Left; column <= expandRange.Right; column++)
                        {
                            this.WeltaTro.HistoryManager.Push(new HistoryBorderCommand(sheet[row, column], this.WeltaTro));
                        }
                    }
                }
                // Narrows the range to the edges the style affects. For example, with Top=2,
                // Left=3, Bottom=5 and Right=4, RightBorder picks Cells(2,4,5,4), the right column
                // only. TopBorder picks Cells(2,3,2,4), the top row only.
                switch (excelBorderStyle)
                {
                    // Thick edge styles share the plain style's sub-range. The thickness comes
                    // only from excel_linestyle.
                    case ExcelBorderStyle.RightBorder:
                    case ExcelBorderStyle.ThickRightBorder:
                        {
                            gridRange = GridRangeInfo.Cells(expandRange.Top, expandRange.Right, expandRange.Bottom, expandRange.Right);
                        }
                        break;
                    case ExcelBorderStyle.LeftBorder:
                    case ExcelBorderStyle.ThickLeftBorder:
                        {
                            gridRange = GridRangeInfo.Cells(expandRange.Top, expandRange.Left, expandRange.Bottom, expandRange.Left);
                        }
                        break;
                    case ExcelBorderStyle.TopBorder:
                    case ExcelBorderStyle.ThickTopBorder:
                        {
                            gridRange = GridRangeInfo.Cells(expandRange.Top, expandRange.Left, expandRange.Top, expandRange.Right);
                        }
                        break;
                    case ExcelBorderStyle.BottomBorder:
                    case ExcelBorderStyle.ThickBottomBorder:
                        {
                            gridRange = GridRangeInfo.Cells(expandRange.Bottom, expandRange.Left, expandRange.Bottom, expandRange.Right);
                        }
                        break;
                   
                    // The top row is kept as an Excel address string, and gridRange holds the
                    // bottom row. Both are read in the branches below. With the example bounds
                    // these are Cells(2,3,2,4) and Cells(5,3,5,4).
                    case ExcelBorderStyle.TopAndBottomBorder:
                    case ExcelBorderStyle.TopAndThickBottomBorder :
                        {
                            excel_range = GridExcelHelper.ConvertGridRangeToExcelRange(GridRangeInfo.Cells(expandRange.Top, expandRange.Left, expandRange.Top, expandRange.Right), this.WeltaTro.ActiveGrid);
                            gridRange = GridRangeInfo.Cells(expandRange.Bottom, expandRange.Left, expandRange.Bottom, expandRange.Right);
                           
                        }
                        break;
                    // Outline, all, inside, thick box and no-border styles use the whole expanded
                    // range.
                    default:
                        gridRange = expandRange;
                        break;
                }
                // The combined style is split into two one-edge calls: a top edge on the top row
                // and a bottom edge on the bottom row.
                if (excelBorderStyle == ExcelBorderStyle.TopAndBottomBorder)
                {
                    string bottom_range = GridExcelHelper.ConvertGridRangeToExcelRange(gridRange, this.WeltaTro.ActiveGrid);
                    IRange firstrange = sheet.Range[excel_range];
                    IRange secondrange = sheet.Range[bottom_range];
                    ChangeCellBorder(firstrange, ExcelBorderStyle.TopBorder, excelbordercolor, excel_linestyle);
                    ChangeCellBorder(secondrange, ExcelBorderStyle.BottomBorder, excelbordercolor, excel_linestyle);
                }
                else if (excelBorderStyle == ExcelBorderStyle.TopAndThickBottomBorder)
                {
                    string bottom_range = GridExcelHelper.ConvertGridRangeToExcelRange(gridRange, this.WeltaTro.ActiveGrid);
                    IRange firstrange = sheet.Range[excel_range];
                    IRange secondrange = sheet.Range[bottom_range];
                    ChangeCellBorder(firstrange, ExcelBorderStyle.TopBorder, excelbordercolor, excel_linestyle);
                    ChangeCellBorder(secondrange, ExcelBorderStyle.ThickBottomBorder, excelbordercolor, excel_linestyle);
                }
                else
                {
                    // A single-edge or whole-range style is converted to one Excel address and
                    // formatted in one call.
                    excel_range = GridExcelHelper.ConvertGridRangeToExcelRange(gridRange, this.WeltaTro.ActiveGrid);
                    IRange range = sheet.Range[excel_range];
                    ChangeCellBorder(range, excelBorderStyle, excelbordercolor, excel_linestyle);
                }
                // Redraws the whole expanded region, not just the edited edge, so cells whose
                // neighbouring edge changed are repainted too.
                this.WeltaTro.ActiveGrid.InvalidateCell(expandRange, true);
            }
            // Also reached when ChangeCellBorder reported an error, because that method handles
            // its own exceptions.
            this.WeltaTro.HistoryManager.CommitTransaction();
        }
        /// <summary>
        /// Maps each style to XlsIO calls on the given range. Outline styles use BorderAround, and
        /// single-edge styles set the LineStyle and ColorRGB of one ExcelBordersIndex edge. Every
        /// style not matched by a branch removes all borders.
        /// </summary>
        private void ChangeCellBorder(IRange range, ExcelBorderStyle excelBorderStyle, Color excelbordercolor, ExcelLineStyle linestyle)
        {
            try
            {
                // InsideBorder draws only interior lines. It needs at least two cells, because a
                // single cell has no inside edge.
                if (excelBorderStyle == ExcelBorderStyle.InsideBorder)
                {
                    if (range.Count > 1)
                        range.BorderInside(linestyle, excelbordercolor);
                }
                else if (excelBorderStyle == ExcelBorderStyle.AllBorder)
                {
                    // Outline first, then interior lines when the range has more than one cell. A
                    // single cell gets only its four outer edges.
                    range.BorderAround(linestyle, excelbordercolor);
                    if (range.Count > 1)
                        range.BorderInside(linestyle, excelbordercolor);

                }
                else if (excelBorderStyle == ExcelBorderStyle.OutSideBorder)
                {
                    range.BorderAround(linestyle, excelbordercolor);
                }
                else if (excelBorderStyle == ExcelBorderStyle.ThickBoxBorder)
                {
                    // Same call as OutSideBorder; a box looks thick only because the caller passes
                    // the thick line style.
                    range.BorderAround(linestyle, excelbordercolor);
                }
                else if (excelBorderStyle == ExcelBorderStyle.BottomBorder)
                {
                    // Each edge needs both its line style and its color set; the same pattern
                    // repeats in the branches below.
                    range.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = linestyle;
                    range.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = excelbordercolor;
                }
                else if (excelBorderStyle == ExcelBorderStyle.LeftBorder)
                {
                    range.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = linestyle;
                    range.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = excelbordercolor;
                }
                else if (excelBorderStyle == ExcelBorderStyle.RightBorder)
                {
                    range.Borders[ExcelBordersIndex.EdgeRight].LineStyle = linestyle;
                    range.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = excelbordercolor;
                }
                else if (excelBorderStyle == ExcelBorderStyle.TopBorder)
                {
                    range.Borders[ExcelBordersIndex.EdgeTop].LineStyle = linestyle;
                    range.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = excelbordercolor;
                }
                else if (excelBorderStyle == ExcelBorderStyle.ThickBottomBorder)
                {
                    // Thick variants set the same edge as their plain forms; the caller's line
                    // style decides the weight.
                    range.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = linestyle;
                    range.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = excelbordercolor;
                }
                else if (excelBorderStyle == ExcelBorderStyle.ThickTopBorder)
                {
                    range.Borders[ExcelBordersIndex.EdgeTop].LineStyle = linestyle;
                    range.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = excelbordercolor;
                }
                else if (excelBorderStyle == ExcelBorderStyle.ThickLeftBorder)
                {
                    range.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = linestyle;
                    range.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = excelbordercolor;
                }
                else if (excelBorderStyle == ExcelBorderStyle.ThickRightBorder)
                {
                    range.Borders[ExcelBordersIndex.EdgeRight].LineStyle = linestyle;
                    range.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = excelbordercolor;
                }
                else if (excelBorderStyle == ExcelBorderStyle.TopAndBottomBorder)
                {
                    // Sets both horizontal edges on this one range, unlike ChangeBorder, which
                    // splits the combined style across two rows.
                    range.Borders[ExcelBordersIndex.EdgeTop].LineStyle = linestyle;
                    range.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = excelbordercolor;
                    range.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = linestyle;
                    range.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = excelbordercolor;
                }
                else
                {
                    // NoBorder and any other value that reaches here remove every border from the
                    // range.
                    range.BorderNone();
                }
            }
            catch (Exception ex)
            {
                // An XlsIO failure is shown to the user with an OK box and is not rethrown. The
                // caller then goes on with the next selected region, its redraw and the commit.
                this.WeltaTro.DisplayMessageBox(ex.Message, MessageBoxType.OK);
            }
        }
        #endregion
        //Enum for border style declaration.
        public enum ExcelBorderStyle
        {
            /// <summary>
            /// Plain and Thick members pick the same edges in ChangeBorder; the line style passed
            /// alongside sets the weight.
            /// </summary>
            BottomBorder,
            TopBorder,
            LeftBorder,
            RightBorder,
            NoBorder,
            AllBorder,
            OutSideBorder,
            InsideBorder,
            ThickBoxBorder,
            ThickTopBorder,
            ThickLeftBorder,
            ThickRightBorder,
            ThickBottomBorder,
            TopAndBottomBorder,
            TopAndThickBottomBorder,
        }

    }
}
