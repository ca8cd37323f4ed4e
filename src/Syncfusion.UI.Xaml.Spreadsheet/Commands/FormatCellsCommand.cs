/*
 * Reads and changes the formatting of the spreadsheet's current selection through its Format Cells
 * page. OnExecute opens a FormatCellsPage tied to the control. GetStyleFromExcel reads the first
 * selected range's formatting into the shared data dictionary, then replaces any value that
 * differs in a later range with a fixed value. The Apply methods turn choices given as indices,
 * flags or Line shapes into calls on the control's other formatting commands. The Apply methods
 * for wrap text, font style, locking and hiding read data, so GetStyleFromExcel must run first on
 * the same instance. The string lists built in the constructor supply the page's choices and let
 * GetNumberFormatType sort a number format string into a category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Command that opens the Format Cells page and holds the lookup lists and the last read style
    /// that the page's helper methods share.
    /// </summary>
    public class FormatCellsCommand : CommandBase
    {
        /// <summary>
        /// Style values read by GetStyleFromExcel, keyed by GridResourceWrapper strings. The
        /// dictionary starts empty, so indexing it in an Apply method before GetStyleFromExcel has
        /// run throws KeyNotFoundException.
        /// </summary>
        Dictionary<string, object> data;
        /// <summary>
        /// One flag per data key. True means every selected range checked so far agrees with the
        /// first range on that property. Once a flag turns false, later ranges can no longer change
        /// that data entry.
        /// </summary>
        Dictionary<string, bool> evaluator;

        public FormatCellsCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
            // Both dictionaries are created once and cleared on each GetStyleFromExcel call, so
            // the same instances are reused for the life of the command.
            data = new Dictionary<string, object>();
            evaluator = new Dictionary<string, bool>();
            commandlist = new List<string>();
            // The order of category_list, fontstyle_list, underlinelist and the alignment lists is
            // significant: ApplyFontStyle, ApplyUnderline and the alignment methods pick their
            // action by an index that lines up position by position with these lists.
            category_list = new List<string>() { GridResourceWrapper.General, GridResourceWrapper.Number, GridResourceWrapper.Currency,
                                             GridResourceWrapper.Accounting, GridResourceWrapper.FormatCells_Date, GridResourceWrapper.Time, GridResourceWrapper.Percentage,
                                             GridResourceWrapper.Fraction, GridResourceWrapper.Scientific, GridResourceWrapper.Text, GridResourceWrapper.Special, GridResourceWrapper.Custom};
            fontstyle_list = new List<string>() { GridResourceWrapper.FormatCells_Regular, GridResourceWrapper.FormatCells_Italic, GridResourceWrapper.FormatCells_Bold, GridResourceWrapper.FormatCells_BoldItalic};
            underlinelist = new List<string> { GridResourceWrapper.FormatCells_None, GridResourceWrapper.FormatCells_Single, GridResourceWrapper.FormatCells_DoubleUnderline };
            horizontal_alignmentlist = new List<string>() { GridResourceWrapper.General, GridResourceWrapper.FormatCells_LeftIndent, GridResourceWrapper.FormatCells_Center, GridResourceWrapper.FormatCells_RightIndent };
            vertical_alignmentlist = new List<string>() { GridResourceWrapper.FormatCells_Top, GridResourceWrapper.FormatCells_Center, GridResourceWrapper.FormatCells_Bottom };
            date_list = new List<string> { "*3/14/2012", GridResourceWrapper.FormatCells_Datelist1, "3/14",
                                           "3/14/12", "03/14/12",GridResourceWrapper.FormatCells_Datelist2,GridResourceWrapper.FormatCells_Datelist3, GridResourceWrapper.FormatCells_Datelist4,
                                           GridResourceWrapper.FormatCells_Datelist5,GridResourceWrapper.FormatCells_Datelist6,"3/14/12 1:30 PM", "3/14/12 13:30","M",
                                           "M-12","3/14/2012",GridResourceWrapper.FormatCells_Datelist7};

            specialformat_list = new List<string> { GridResourceWrapper.FormatCells_Special1, GridResourceWrapper.FormatCells_Special2, GridResourceWrapper.FormatCells_Special3, GridResourceWrapper.FormatCells_Special4 };
            fraction_list = new List<string> { GridResourceWrapper.FormatCells_FractionType1, GridResourceWrapper.FormatCells_FractionType2, GridResourceWrapper.FormatCells_FractionType3,
                                         GridResourceWrapper.FormatCells_FractionType4,GridResourceWrapper.FormatCells_FractionType5,GridResourceWrapper.FormatCells_FractionType6,
                                         GridResourceWrapper.FormatCells_FractionType7,GridResourceWrapper.FormatCells_FractionType8,GridResourceWrapper.FormatCells_FractionType9};
            fontsizelist = new List<string> { "8", "9", "10", "11", "12", "14", "16", "18", "20", "22", "24", "26", "28",
                                          "36", "48", "72" };
            time_list = new List<string> { "* 1:30:55 PM","13:30", "1:30 PM", "13:30:55", "1:30:55 PM", "30:55.2", "37:30:55", "3/14/12 1:30 PM", "3/14/12 13:30" };
            // The number format lists below are the lookup tables GetNumberFormatType checks with
            // exact string matches, so a format must match an entry character for character to be
            // sorted into that category.
            specialnumberformats = new List<string>() { "00000", "00000-0000", "[<=9999999]###-####;(###) ###-####", "000-00-0000" };
            fractionnumberformats = new List<string>() { "# ?/?", "# ??/??", "# ???/???", "# ?/2", "# ?/4", "# ?/8", "# ??/16", "# ?/10", "# ??/100" };
            datenumberformats = new List<string> { "m/d/yyyy", "[$-F800]dddd, mmmm dd, yyyy", "m/d;@", "m/d/yy;@", "mm/dd/yy;@", "[$-409]d-mmm;@", "[$-409]d-mmm-yy;@", "[$-409]mmm-yy;@", "[$-409]mmmm-yy;@",
            "[$-409]mmmm d, yyyy;@","[$-409]m/d/yy h:mm AM/PM;@","m/d/yy h:mm;@","[$-409]mmmmm;@","[$-409]mmmmm-yy;@","m/d/yyyy;@","[$-409]d-mmm-yyyy;@", "[$-F800]dddd\\, mmmm\\ dd\\, yyyy", "[$-F800]dddd\\,\\ mmmm\\ dd\\,\\ yyyy" };
            timenumberformats = new List<string>() { "[$-f400]h:mm:ss AM/PM", "h:mm;@", "[$-409]h:mm AM/PM;@", "h:mm:ss;@","[$-409]h:mm:ss AM/PM;@",
        "mm:ss.0;@","[h]:mm:ss;@","[$-409]m/d/yy h:mm AM/PM;@","m/d/yy h:mm;@","[$-F400]h:mm:ss\\ AM/PM", "h:mm"};
            // customnumberformats is not fixed. GetNumberFormatType appends any format string it
            // cannot place, so the list grows by one entry per distinct unknown format.
            customnumberformats = new List<string> { "General", "0", "0.00", "#,##0", "#,##0.00", "#,##0_);(#,##0)", "#,##0.00_);(#,##0.00)", "$#,##0_);($#,##0)",
            "$#,##0.00_);($#,##0.00)", "0%", "0.00%", "0.00E+00", "##0.0E+0", "# ?/?", "# ??/??",
            "m/d/yyyy", "d-mmm-yy", "d-mmm", "mmm-yy", "h:mm AM/PM", "h:mm:ss AM/PM", "h:mm", "h:mm:ss", "m/d/yyyy h:mm",
            "mm:ss", "mm:ss.0", "@", "[h]:mm:ss" };
            fonttype_list = new List<string> { "Arial", "Algerian", "Calibri", "Consolas", "Georgia", "Segoe", "SketchFlow Print", "Tahoma", "Times New Roman", "Verdana", "Euphemia" };
        }

        /// <summary>
        /// Refuses the command when there is no active grid, when shapes are selected, or when the
        /// helper reports the active sheet cannot be formatted. Otherwise the base class decides.
        /// </summary>
        public override bool OnCanExecute(object parameter)
        {
            if (this.WeltaTro.ActiveGrid == null || GridExcelHelper.HasSelectedShapes(this.WeltaTro.ActiveGrid)
                || !GridExcelHelper.CanFormatCells(this.WeltaTro.ActiveSheet))
                return false;

            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Opens the page modally, passing the command name and the control. Nothing is done with
        /// the page's result here.
        /// </summary>
        protected override void OnExecute(object parameter)
        {
            FormatCellsPage page = new FormatCellsPage(CommandName);
            page.WeltaTro = this.WeltaTro;
            page.Title = GridResourceWrapper.FormatCells_Title;
            page.ShowDialog();
        }

        /// <summary>
        /// Sorts a format string into a category by checks tried in a fixed order, so earlier
        /// checks win. "0.00%" is also in customnumberformats but returns Percentage, because the
        /// "%" test runs before the custom list lookup. "# ?/?" returns Fraction from the fraction
        /// list, and "0.00E+00" returns Scientific. The Number branch looks at the current cell
        /// range's format type, not at the argument, so its result depends on which cell is
        /// current. A null format gets past the list lookups and then throws at string.Contains. An
        /// unmatched format is appended to customnumberformats and reported as Custom.
        /// </summary>
        internal string GetNumberFormatType(string format)
        {
            // The lists are read through the control's registered FormatCells command rather than
            // through this instance's fields, so the appended custom format lands in that
            // command's list.
            if (format == GridResourceWrapper.General)
                return GridResourceWrapper.General;
            else if (this.WeltaTro.Commands.FormatCells.datenumberformats.Contains(format))
                return GridResourceWrapper.FormatCells_Date;
            else if (this.WeltaTro.Commands.FormatCells.timenumberformats.Contains(format))
                return GridResourceWrapper.Time;
            else if (this.WeltaTro.Commands.FormatCells.fractionnumberformats.Contains(format))
                return GridResourceWrapper.Fraction;
            else if (this.WeltaTro.Commands.FormatCells.specialnumberformats.Contains(format))
                return GridResourceWrapper.Special;
            else if (format.Contains("%"))
                return GridResourceWrapper.Percentage;
            else if (format.Length == 1 && format.Equals("@"))
                return GridResourceWrapper.Text;
            else if (format.Contains("@"))
                return GridResourceWrapper.Accounting;
            else if (format.Contains("$"))
                return GridResourceWrapper.Currency;
            else if (format.Contains("E+"))
                return GridResourceWrapper.Scientific;
            else if (this.WeltaTro.CurrentCellRange.CellStyle.NumberFormatSettings.FormatType == ExcelFormatType.Number)
                return GridResourceWrapper.Number;
            else if (this.WeltaTro.Commands.FormatCells.customnumberformats.Contains(format))
                return GridResourceWrapper.Custom;
            else
                this.WeltaTro.Commands.FormatCells.customnumberformats.Add(format);
            return GridResourceWrapper.Custom;
        }

        /// <summary>
        /// Returns the first selected range's number format when every other selected range has the
        /// same format, and GridResourceWrapper.General otherwise. With ranges formatted "0.00",
        /// "0.00" and "0%", the loop reaches index 2, sees the mismatch and stops with General. A
        /// null format from the first range also becomes General, so the result is never null.
        /// </summary>
        internal string FindNumberFormat()
        {
            SpreadsheetGrid activegrid = this.WeltaTro.ActiveGrid;
            // The selection must hold at least one range: SelectedRanges[0] is indexed without a
            // check.
            string exelrange = GridExcelHelper.ConvertGridRangeToExcelRange(activegrid.SelectedRanges[0], activegrid);
            string currentformat = activegrid.Worksheet[exelrange].NumberFormat;
            // The loop starts at 1 because index 0 supplied the starting value.
            for (int i = 1; i < activegrid.SelectedRanges.Count; i++)

            {
                GridRangeInfo selectedRange = activegrid.SelectedRanges[i];
                IRange range = activegrid.Worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(selectedRange, activegrid)];
                if (range.NumberFormat != currentformat)
                {
                    currentformat = GridResourceWrapper.General;
                    break;
                }
            }
            if (currentformat != null)
                return currentformat;
            else
                return GridResourceWrapper.General;
        }

        /// <summary>
        /// Builds the data dictionary from the first selected range, then walks the other selected
        /// ranges. For each property that differs in a later range, the method puts a fixed value
        /// in place of the first range's value and clears the matching evaluator flag. The returned
        /// object is the shared data field itself, not a copy, so a later call replaces its
        /// contents.
        /// </summary>
        internal Dictionary<string, object> GetStyleFromExcel()
        {
            SpreadsheetGrid activegrid = this.WeltaTro.ActiveGrid;
            string exelrange = GridExcelHelper.ConvertGridRangeToExcelRange(activegrid.SelectedRanges[0], activegrid);
            // These four values keep their defaults (no line, white) unless the selection spans
            // more than one cell in the relevant direction. A single cell therefore reports no
            // inside or outside border.
            ExcelLineStyle outsideborderstyle = ExcelLineStyle.None;
            ExcelLineStyle insideborderstyle = ExcelLineStyle.None;
            Color fill = Colors.White;
            Color nofill = Colors.White;
            string numberformat = activegrid.Worksheet[exelrange].NumberFormat;
            ExcelHAlign horizontal = activegrid.Worksheet[exelrange].HorizontalAlignment;
            ExcelVAlign vertical = activegrid.Worksheet[exelrange].VerticalAlignment;
            int indentlevel = activegrid.Worksheet[exelrange].CellStyle.IndentLevel;
            int degree = activegrid.Worksheet[exelrange].CellStyle.Rotation;
            bool haswraptext = activegrid.Worksheet[exelrange].WrapText;
            bool mergecells = activegrid.Worksheet[exelrange].IsMerged;
            string fonttype = activegrid.Worksheet[exelrange].CellStyle.Font.FontName;
            bool strikethrough = activegrid.Worksheet[exelrange].CellStyle.Font.Strikethrough;
            bool fontbold = activegrid.Worksheet[exelrange].CellStyle.Font.Bold;
            bool fontitalic = activegrid.Worksheet[exelrange].CellStyle.Font.Italic;
            double fontsize = activegrid.Worksheet[exelrange].CellStyle.Font.Size;
            ExcelUnderline underline = activegrid.Worksheet[exelrange].CellStyle.Font.Underline;
            // Every color read here is rebuilt with alpha forced to 255 from its R, G and B parts.
            // Later comparisons therefore ignore any alpha in the source color.
            var cr = this.WeltaTro.ActiveSheet.Range[exelrange].CellStyle.Font.RGBColor;
            Color fontcolor = Color.FromArgb(255, cr.R, cr.G, cr.B);
            var cr1 = this.WeltaTro.ActiveSheet.Range[exelrange].CellStyle.Color;
            Color backgroundcolor = Color.FromArgb(255, cr1.R, cr1.G, cr1.B);
            bool locked = activegrid.Worksheet[exelrange].CellStyle.Locked;
            bool hidden = activegrid.Worksheet[exelrange].CellStyle.FormulaHidden;
            var cr2 = activegrid.Worksheet[exelrange].CellStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle;
            var cr3 = activegrid.Worksheet[exelrange].CellStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle;
            var cr4 = activegrid.Worksheet[exelrange].CellStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle;
            var cr5 = activegrid.Worksheet[exelrange].CellStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle;
            var cr6 = activegrid.Worksheet[exelrange].CellStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB;
            Color leftbordercolor = Color.FromArgb(255, cr6.R, cr6.G, cr6.B);
            var cr7 = activegrid.Worksheet[exelrange].CellStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB;
            Color rightbordercolor = Color.FromArgb(255, cr7.R, cr7.G, cr7.B);
            var cr8 = activegrid.Worksheet[exelrange].CellStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB;
            Color topbordercolor = Color.FromArgb(255, cr8.R, cr8.G, cr8.B);
            var cr9 = activegrid.Worksheet[exelrange].CellStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB;
            Color bottombordercolor = Color.FromArgb(255, cr9.R, cr9.G, cr9.B);
            // For whole-column selections, the outside border is sampled from the EdgeRight line
            // style and color of the range that ExpandRange builds. That range uses the
            // selection's top-left corner, the grid's last row index (RowCount - 1) and Width - 1.
            // The values go into outsideborderstyle and fill.
            if (activegrid.SelectedRanges[0].IsCols)
            {
                string rangevalue = GridExcelHelper.ConvertGridRangeToExcelRange(activegrid.SelectedRanges[0].ExpandRange(activegrid.SelectedRanges[0].Top, activegrid.SelectedRanges[0].Left, activegrid.RowCount - 1, activegrid.SelectedRanges[0].Width - 1), this.WeltaTro.ActiveGrid);
                outsideborderstyle = activegrid.Worksheet[rangevalue].CellStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle;
                var cc = activegrid.Worksheet[rangevalue].CellStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB;
                fill = Color.FromArgb(255, cc.R, cc.G, cc.B);
            }
            else if (activegrid.SelectedRanges[0].IsRows)
            {
                string rangevalue = GridExcelHelper.ConvertGridRangeToExcelRange(activegrid.SelectedRanges[0].ExpandRange(activegrid.SelectedRanges[0].Top, activegrid.SelectedRanges[0].Left, activegrid.SelectedRanges[0].Height - 1, activegrid.ColumnCount - 1), this.WeltaTro.ActiveGrid);
                insideborderstyle = activegrid.Worksheet[rangevalue].CellStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle;
                var cc1 = activegrid.Worksheet[rangevalue].CellStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB;
                nofill = Color.FromArgb(255, cc1.R, cc1.G, cc1.B);
            }
            else
            {
                // For an ordinary block, each direction is sampled only when it spans more than
                // one cell. A one-row, three-column block takes only the Width branch, so
                // insideborderstyle stays None and nofill stays white.
                if (activegrid.SelectedRanges[0].Width > 1)
                {
                    string rangevalue = GridExcelHelper.ConvertGridRangeToExcelRange(activegrid.SelectedRanges[0].ExpandRange(activegrid.SelectedRanges[0].Top, activegrid.SelectedRanges[0].Left, activegrid.SelectedRanges[0].Height, activegrid.SelectedRanges[0].Width - 1), this.WeltaTro.ActiveGrid);
                    outsideborderstyle = activegrid.Worksheet[rangevalue].CellStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle;
                    var cc = activegrid.Worksheet[rangevalue].CellStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB;
                    fill = Color.FromArgb(255, cc.R, cc.G, cc.B);
                }
                if (activegrid.SelectedRanges[0].Height > 1)
                {
                    string rangevalue = GridExcelHelper.ConvertGridRangeToExcelRange(activegrid.SelectedRanges[0].ExpandRange(activegrid.SelectedRanges[0].Top, activegrid.SelectedRanges[0].Left, activegrid.SelectedRanges[0].Height - 1, activegrid.SelectedRanges[0].Width), this.WeltaTro.ActiveGrid);
                    insideborderstyle = activegrid.Worksheet[rangevalue].CellStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle;
                    var cc1 = activegrid.Worksheet[rangevalue].CellStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB;
                    nofill = Color.FromArgb(255, cc1.R, cc1.G, cc1.B);
                }
            }

            // Both dictionaries are cleared before Add, because Dictionary.Add throws
            // ArgumentException on a key that is already present. For the same reason, every
            // GridResourceWrapper string used as a key must be distinct.
            evaluator.Clear();
            evaluator.Add(GridResourceWrapper.NumberFormat, true);
            evaluator.Add(GridResourceWrapper.FormatCells_Horizontal, true);
            evaluator.Add(GridResourceWrapper.FormatCells_Vertical, true);
            evaluator.Add(GridResourceWrapper.FormatCells_Indent, true);
            evaluator.Add(GridResourceWrapper.FormatCells_Degrees, true);
            evaluator.Add(GridResourceWrapper.WrapText, true);
            evaluator.Add(GridResourceWrapper.MergeCells, true);
            evaluator.Add(GridResourceWrapper.FormatCells_Font, true);
            evaluator.Add(GridResourceWrapper.FormatCells_Strikethrough, true);
            evaluator.Add(GridResourceWrapper.FormatCells_Bold, true);
            evaluator.Add(GridResourceWrapper.FormatCells_Italic, true);
            evaluator.Add(GridResourceWrapper.FormatCells_FontSize, true);
            evaluator.Add(GridResourceWrapper.FormatCells_Underline, true);
            evaluator.Add(GridResourceWrapper.FormatCells_Color, true);
            evaluator.Add(GridResourceWrapper.FormatCells_BackgroundColor, true);
            evaluator.Add(GridResourceWrapper.FormatCells_Locked, true);
            evaluator.Add(GridResourceWrapper.FormatCells_Hidden, true);
            evaluator.Add(GridResourceWrapper.LeftBorder, true);
            evaluator.Add(GridResourceWrapper.RightBorder, true);
            evaluator.Add(GridResourceWrapper.TopBorder, true);
            evaluator.Add(GridResourceWrapper.BottomBorder, true);
            evaluator.Add(GridResourceWrapper.FormatCells_Top, true);
            evaluator.Add(GridResourceWrapper.FormatCells_Bottom, true);
            evaluator.Add(GridResourceWrapper.FormatCells_Left, true);
            evaluator.Add(GridResourceWrapper.FormatCells_Right, true);
            evaluator.Add(GridResourceWrapper.OutSideBorder, true);
            evaluator.Add(GridResourceWrapper.FormatCells_Center, true);
            evaluator.Add(GridResourceWrapper.FormatCells_Fill, true);
            evaluator.Add(GridResourceWrapper.FormatCells_NoColor, true);
            // data is filled with the same keys as evaluator. The loop below indexes both by the
            // same key, so a key added to one dictionary must be added to the other.
            data.Clear();
            data.Add(GridResourceWrapper.NumberFormat, numberformat);
            data.Add(GridResourceWrapper.FormatCells_Horizontal, horizontal);
            data.Add(GridResourceWrapper.FormatCells_Vertical, vertical);
            data.Add(GridResourceWrapper.FormatCells_Indent, indentlevel);
            data.Add(GridResourceWrapper.FormatCells_Degrees, degree);
            data.Add(GridResourceWrapper.WrapText, haswraptext);
            data.Add(GridResourceWrapper.MergeCells, mergecells);
            data.Add(GridResourceWrapper.FormatCells_Font, fonttype);
            data.Add(GridResourceWrapper.FormatCells_Strikethrough, strikethrough);
            data.Add(GridResourceWrapper.FormatCells_Bold, fontbold);
            data.Add(GridResourceWrapper.FormatCells_Italic, fontitalic);
            data.Add(GridResourceWrapper.FormatCells_FontSize, fontsize);
            data.Add(GridResourceWrapper.FormatCells_Underline, underline);
            data.Add(GridResourceWrapper.FormatCells_Color, fontcolor);
            data.Add(GridResourceWrapper.FormatCells_BackgroundColor, backgroundcolor);
           
            data.Add(GridResourceWrapper.LeftBorder, cr2);
            data.Add(GridResourceWrapper.RightBorder, cr3);
            data.Add(GridResourceWrapper.TopBorder, cr4);
            data.Add(GridResourceWrapper.BottomBorder, cr5);
            data.Add(GridResourceWrapper.FormatCells_Left, leftbordercolor);
            data.Add(GridResourceWrapper.FormatCells_Right, rightbordercolor);
            data.Add(GridResourceWrapper.FormatCells_Top, topbordercolor);
            data.Add(GridResourceWrapper.FormatCells_Bottom, bottombordercolor);
            // The sampled border values are stored under keys whose names differ from the variable
            // names: outsideborderstyle goes under OutSideBorder, insideborderstyle under
            // FormatCells_Center, fill under FormatCells_Fill and nofill under
            // FormatCells_NoColor.
            data.Add(GridResourceWrapper.OutSideBorder, outsideborderstyle);
            data.Add(GridResourceWrapper.FormatCells_Center, insideborderstyle);
            data.Add(GridResourceWrapper.FormatCells_Fill, fill);
            data.Add(GridResourceWrapper.FormatCells_NoColor, nofill);
            data.Add(GridResourceWrapper.FormatCells_Locked, locked);
            data.Add(GridResourceWrapper.FormatCells_Hidden, hidden);

            // Compares each further selected range with the values taken from the first range.
            // With three ranges that are bold, bold and not bold, the check at index 2 sets the
            // Bold entry to false and clears its flag. Any fourth range then leaves Bold alone.
            for (int i = 1; i < activegrid.SelectedRanges.Count; i++)
            {
                // The walk ends early only when every evaluator entry has been cleared.
                if (evaluator.All(val => val.Value == false))
                {
                    break;
                }
                GridRangeInfo selectedRange = activegrid.SelectedRanges[i];
                // In each check below, the cast on the data value runs before the evaluator flag
                // is tested. Every replacement value must therefore keep the boxed type of the
                // original, or the next iteration's unboxing throws InvalidCastException.
                IRange range = activegrid.Worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(selectedRange, activegrid)];
                //Cell format
                if (range.NumberFormat != (string)data[GridResourceWrapper.NumberFormat] && evaluator[GridResourceWrapper.NumberFormat])
                {
                    data[GridResourceWrapper.NumberFormat] = GridResourceWrapper.General;
                    evaluator[GridResourceWrapper.NumberFormat] = false;
                }

                if (range.HorizontalAlignment != (ExcelHAlign)data[GridResourceWrapper.FormatCells_Horizontal] && evaluator[GridResourceWrapper.FormatCells_Horizontal])
                {
                    // A differing horizontal alignment is replaced by HAlignCenterAcrossSelection,
                    // and a differing vertical alignment below by VAlignJustify.
                    data[GridResourceWrapper.FormatCells_Horizontal] = ExcelHAlign.HAlignCenterAcrossSelection;
                    evaluator[GridResourceWrapper.FormatCells_Horizontal] = false;
                }

                if (range.VerticalAlignment != (ExcelVAlign)data[GridResourceWrapper.FormatCells_Vertical] && evaluator[GridResourceWrapper.FormatCells_Vertical])
                {
                    data[GridResourceWrapper.FormatCells_Vertical] = ExcelVAlign.VAlignJustify;
                    evaluator[GridResourceWrapper.FormatCells_Vertical] = false;
                }

                // Indent and rotation fall back to the int 0, which matches the (int) casts used
                // on these entries.
                if (range.CellStyle.IndentLevel != (int)data[GridResourceWrapper.FormatCells_Indent] && evaluator[GridResourceWrapper.FormatCells_Indent])
                {
                    data[GridResourceWrapper.FormatCells_Indent] = 0;
                    evaluator[GridResourceWrapper.FormatCells_Indent] = false;
                }

                if (range.CellStyle.Rotation != (int)data[GridResourceWrapper.FormatCells_Degrees] && evaluator[GridResourceWrapper.FormatCells_Degrees])
                {
                    data[GridResourceWrapper.FormatCells_Degrees] = 0;
                    evaluator[GridResourceWrapper.FormatCells_Degrees] = false;
                }

                if (range.IsMerged != (bool)data[GridResourceWrapper.MergeCells] && evaluator[GridResourceWrapper.MergeCells])
                {
                    data[GridResourceWrapper.MergeCells] = false;
                    evaluator[GridResourceWrapper.MergeCells] = false;
                }

                // A differing font name becomes null, and a null survives the (string) cast on
                // later iterations.
                if (range.CellStyle.Font.FontName != (string)data[GridResourceWrapper.FormatCells_Font] && evaluator[GridResourceWrapper.FormatCells_Font])
                {
                    data[GridResourceWrapper.FormatCells_Font] = null;
                    evaluator[GridResourceWrapper.FormatCells_Font] = false;
                }

                if (range.CellStyle.Font.Strikethrough != (bool)data[GridResourceWrapper.FormatCells_Strikethrough] && evaluator[GridResourceWrapper.FormatCells_Strikethrough])
                {
                    data[GridResourceWrapper.FormatCells_Strikethrough] = false;
                    evaluator[GridResourceWrapper.FormatCells_Strikethrough] = false;
                }

                if (range.CellStyle.Font.Bold != (bool)data[GridResourceWrapper.FormatCells_Bold] && evaluator[GridResourceWrapper.FormatCells_Bold])
                {
                    data[GridResourceWrapper.FormatCells_Bold] = false;
                    evaluator[GridResourceWrapper.FormatCells_Bold] = false;
                }

                if (range.CellStyle.Font.Italic != (bool)data[GridResourceWrapper.FormatCells_Italic] && evaluator[GridResourceWrapper.FormatCells_Italic])
                {
                    data[GridResourceWrapper.FormatCells_Italic] = false;
                    evaluator[GridResourceWrapper.FormatCells_Italic] = false;
                }

                // The replacement is written as 0d, not 0, because the next iteration unboxes this
                // entry with (double). A boxed int would make that cast throw.
                if (range.CellStyle.Font.Size != (double)data[GridResourceWrapper.FormatCells_FontSize] && evaluator[GridResourceWrapper.FormatCells_FontSize])
                {
                    data[GridResourceWrapper.FormatCells_FontSize] = 0d;
                    evaluator[GridResourceWrapper.FormatCells_FontSize] = false;
                }

                if (range.CellStyle.Font.Underline != (ExcelUnderline)data[GridResourceWrapper.FormatCells_Underline] && evaluator[GridResourceWrapper.FormatCells_Underline])
                {
                    data[GridResourceWrapper.FormatCells_Underline] = ExcelUnderline.None;
                    evaluator[GridResourceWrapper.FormatCells_Underline] = false;
                }
                
                
                // The font color of this range is rebuilt with alpha 255 so that it compares equal
                // to fontcolor when only the alpha differs. A mismatch puts black in place of the
                // value.
                var b1= activegrid.Worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(selectedRange, activegrid)].CellStyle.Font.RGBColor;
                Color a1 = Color.FromArgb(255, b1.R, b1.G, b1.B);

                if (!fontcolor.Equals(a1) && evaluator[GridResourceWrapper.FormatCells_Color])
                {
              
                    data[GridResourceWrapper.FormatCells_Color] = Colors.Black;
                    evaluator[GridResourceWrapper.FormatCells_Color] = false;
                }

                // A differing background color is replaced by white.
                var b2= activegrid.Worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(selectedRange, activegrid)].CellStyle.Color;
                Color a2 = Color.FromArgb(255, b2.R, b2.G, b2.B);
                if (!backgroundcolor.Equals(a2) && evaluator[GridResourceWrapper.FormatCells_BackgroundColor])
                {
                    data[GridResourceWrapper.FormatCells_BackgroundColor] = Colors.White;
                    evaluator[GridResourceWrapper.FormatCells_BackgroundColor] = false;
                }

                if (range.CellStyle.Locked != (bool)data[GridResourceWrapper.FormatCells_Locked] && evaluator[GridResourceWrapper.FormatCells_Locked])
                {
                    data[GridResourceWrapper.FormatCells_Locked] = false;
                    evaluator[GridResourceWrapper.FormatCells_Locked] = false;
                }

                if (range.CellStyle.FormulaHidden != (bool)data[GridResourceWrapper.FormatCells_Hidden] && evaluator[GridResourceWrapper.FormatCells_Hidden])
                {
                    data[GridResourceWrapper.FormatCells_Hidden] = false;
                    evaluator[GridResourceWrapper.FormatCells_Hidden] = false;
                }
                // Each edge's line style is compared separately. A mismatch on an edge sets that
                // edge's entry to ExcelLineStyle.None.
                if (range.CellStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle != (ExcelLineStyle)data[GridResourceWrapper.LeftBorder] && evaluator[GridResourceWrapper.LeftBorder])
                {
                    data[GridResourceWrapper.LeftBorder] = ExcelLineStyle.None;
                    evaluator[GridResourceWrapper.LeftBorder] = false;
                }
                if (range.CellStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle != (ExcelLineStyle)data[GridResourceWrapper.RightBorder] && evaluator[GridResourceWrapper.RightBorder])
                {
                    data[GridResourceWrapper.RightBorder] = ExcelLineStyle.None;
                    evaluator[GridResourceWrapper.RightBorder] = false;
                }
                if (range.CellStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle != (ExcelLineStyle)data[GridResourceWrapper.TopBorder] && evaluator[GridResourceWrapper.TopBorder])
                {
                    data[GridResourceWrapper.TopBorder] = ExcelLineStyle.None;
                    evaluator[GridResourceWrapper.TopBorder] = false;
                }
                if (range.CellStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle != (ExcelLineStyle)data[GridResourceWrapper.BottomBorder] && evaluator[GridResourceWrapper.BottomBorder])
                {
                    data[GridResourceWrapper.BottomBorder] = ExcelLineStyle.None;
                    evaluator[GridResourceWrapper.BottomBorder] = false;
                }

               
                var b = activegrid.Worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(selectedRange, activegrid)].CellStyle.Borders.ColorRGB;       
                Color a = Color.FromArgb(255, b.R, b.G, b.B);
                if (!leftbordercolor.Equals(a) && evaluator[GridResourceWrapper.FormatCells_Left])
                {
                    data[GridResourceWrapper.FormatCells_Left] = Color.FromArgb(255, 255, 255, 255);
                    evaluator[GridResourceWrapper.FormatCells_Left] = false;
                }

                var b3= activegrid.Worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(selectedRange, activegrid)].CellStyle.Borders.ColorRGB;              
                Color b4 = Color.FromArgb(255, b3.R, b3.G, b3.B);
                if (!rightbordercolor.Equals(b4) && evaluator[GridResourceWrapper.FormatCells_Right])
                {
                    data[GridResourceWrapper.FormatCells_Right] = Color.FromArgb(255, 255, 255, 255);
                    evaluator[GridResourceWrapper.FormatCells_Right] = false;
                }

                var cr10= activegrid.Worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(selectedRange, activegrid)].CellStyle.Borders.ColorRGB;              
                Color cs= Color.FromArgb(255, cr10.R, cr10.G, cr10.B);
                if (!topbordercolor.Equals(cs) && evaluator[GridResourceWrapper.FormatCells_Top])
                {
                    data[GridResourceWrapper.FormatCells_Top] = Color.FromArgb(255, 255, 255, 255);
                    evaluator[GridResourceWrapper.FormatCells_Top] = false;
                }

                var td = activegrid.Worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(selectedRange, activegrid)].CellStyle.Borders.ColorRGB;
                Color tdc = Color.FromArgb(255, td.R, td.G, td.B);
               
                if (!bottombordercolor.Equals(tdc) && evaluator[GridResourceWrapper.FormatCells_Bottom])
                {
                    data[GridResourceWrapper.FormatCells_Bottom] = Color.FromArgb(255, 255, 255, 255);
                    evaluator[GridResourceWrapper.FormatCells_Bottom] = false;
                }

                // The inner-border samples are taken only from ranges that span more than one cell
                // in that direction, using the same ExpandRange arguments as the ordinary-block
                // case above. Ranges one cell wide or tall never clear these flags.
                if (selectedRange.Width > 1)
                {
                    string rangevalue = GridExcelHelper.ConvertGridRangeToExcelRange(selectedRange.ExpandRange(selectedRange.Top, selectedRange.Left, selectedRange.Height, selectedRange.Width - 1), this.WeltaTro.ActiveGrid);
                    ExcelLineStyle cbordersyle = activegrid.Worksheet[rangevalue].CellStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle;              
                    if (!outsideborderstyle.Equals(cbordersyle) && evaluator[GridResourceWrapper.OutSideBorder])
                    {
                        data[GridResourceWrapper.OutSideBorder] = ExcelLineStyle.None;
                        evaluator[GridResourceWrapper.OutSideBorder] = false;
                    }
                }
                if (selectedRange.Height > 1)
                {
                    string rangevalue = GridExcelHelper.ConvertGridRangeToExcelRange(selectedRange.ExpandRange(selectedRange.Top, selectedRange.Left, selectedRange.Height - 1, selectedRange.Width), this.WeltaTro.ActiveGrid);
                    ExcelLineStyle insidebordersyle = activegrid.Worksheet[rangevalue].CellStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle;
                    if (!insideborderstyle.Equals(insidebordersyle) && evaluator[GridResourceWrapper.FormatCells_Center])
                    {
                        data[GridResourceWrapper.FormatCells_Center] = ExcelLineStyle.None;
                        evaluator[GridResourceWrapper.FormatCells_Center] = false;
                    }
                }

                // The sampled inner-border colors are compared with fill and nofill from the first
                // range. A mismatch puts white in place of the value.
                if (selectedRange.Width > 1)
                {
                    string rangevalue = GridExcelHelper.ConvertGridRangeToExcelRange(selectedRange.ExpandRange(selectedRange.Top, selectedRange.Left, selectedRange.Height, selectedRange.Width - 1), this.WeltaTro.ActiveGrid);
                    var cg = activegrid.Worksheet[rangevalue].CellStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB;
                    
                    Color cgc = Color.FromArgb(255, cg.R, cg.G, cg.B);
                    if (!fill.Equals(cgc) && evaluator[GridResourceWrapper.FormatCells_Fill])
                    {
                        data[GridResourceWrapper.FormatCells_Fill] = Colors.White;
                        evaluator[GridResourceWrapper.FormatCells_Fill] = false;
                    }
                }
                if (selectedRange.Height > 1)
                {
                    string rangevalue = GridExcelHelper.ConvertGridRangeToExcelRange(selectedRange.ExpandRange(selectedRange.Top, selectedRange.Left, selectedRange.Height - 1, selectedRange.Width), this.WeltaTro.ActiveGrid);
                    var ch = activegrid.Worksheet[rangevalue].CellStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB;

                    Color chc = Color.FromArgb(255, ch.R, ch.G, ch.B);
                    if (!nofill.Equals(chc) && evaluator[GridResourceWrapper.FormatCells_NoColor])
                    {
                        data[GridResourceWrapper.FormatCells_NoColor] = Colors.White;
                        evaluator[GridResourceWrapper.FormatCells_NoColor] = false;
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Reports whether any selected range spans more than one row or column. Several separate
        /// single cells return false, and so does an empty selection.
        /// </summary>
        internal bool HasMultipleCells()
        {
            foreach (GridRangeInfo range in this.WeltaTro.ActiveGrid.SelectedRanges)
            {
                if (range.Height > 1 || range.Width > 1)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Index positions follow horizontal_alignmentlist: 0 General, 1 left, 2 center, 3 right.
        /// An index outside 0 to 3 leaves value empty, and the alignment command still runs with an
        /// empty string.
        /// </summary>
        internal void ApplyHorizontalAlignment(int index)
        {
            string value = string.Empty;
            switch (index)
            {
                case 0:
                    value = "HorizontalAlignment.General";
                    break;
                case 1:
                    value = "HorizontalAlignment.Left";
                    break;
                case 2:
                    value = "HorizontalAlignment.Center";
                    break;

                case 3:
                    value = "HorizontalAlignment.Right";
                    break;
            }
            // RaiseCanExecuteChanged is called before Execute here and in the other Apply methods,
            // so the target command re-evaluates its state before it runs.
            this.WeltaTro.Commands.FormatHorizontalAlignment.RaiseCanExecuteChanged();
            this.WeltaTro.Commands.FormatHorizontalAlignment.Execute(value);
        }

        /// <summary>
        /// Index positions follow vertical_alignmentlist: 0 top, 1 center, 2 bottom. Any other
        /// index passes an empty string to the command.
        /// </summary>
        internal void ApplyVerticalAlignment(int index)
        {
            string value = string.Empty;
            switch (index)
            {
                case 0:
                    value = "VerticalAlignment.Top";
                    break;
                case 1:
                    value = "VerticalAlignment.Center";
                    break;

                case 2:
                    value = "VerticalAlignment.Bottom";
                    break;
            }
            this.WeltaTro.Commands.FormatVerticalAlignment.RaiseCanExecuteChanged();
            this.WeltaTro.Commands.FormatVerticalAlignment.Execute(value);
        }

        /// <summary>
        /// Runs the WrapText command with true only when the requested state differs from the state
        /// GetStyleFromExcel recorded. Asking for the recorded state does nothing.
        /// </summary>
        internal void ApplyWrapText(bool haswraptext)
        {
            if ((bool)data[GridResourceWrapper.WrapText] != haswraptext)
            {
                this.WeltaTro.Commands.WrapText.RaiseCanExecuteChanged();
                this.WeltaTro.Commands.WrapText.Execute(true);
            }
        }

        /// <summary>
        /// Unlike the other flag setters, this does not consult data and runs the merge command on
        /// every call, passing "MergeCells" or "UnMerge".
        /// </summary>
        internal void ApplyMergeCells(bool hasmerged)
        {
            string value = string.Empty;
            if (hasmerged)
                value = "MergeCells";
            else
                value = "UnMerge";
            this.WeltaTro.Commands.MergeCells.RaiseCanExecuteChanged();
            this.WeltaTro.Commands.MergeCells.Execute(value);
        }

        /// <summary>
        /// Index positions follow fontstyle_list: regular, italic, bold, bold italic. Each case
        /// runs the bold or italic command according to the flags recorded in data. Case 0 runs a
        /// command when the recorded flag is true, and cases 1 to 3 when it is false. Case 1 leaves
        /// bold untouched and case 2 leaves italic untouched. An index outside 0 to 3 does nothing.
        /// </summary>
        internal void ApplyFontStyle(int index)
        {
            switch (index)
            {
                case 0:
                    if ((bool)data[GridResourceWrapper.FormatCells_Bold])
                    {
                        this.WeltaTro.Commands.FormatFontBold.RaiseCanExecuteChanged();
                        this.WeltaTro.Commands.FormatFontBold.Execute(true);
                    }
                    if ((bool)data[GridResourceWrapper.FormatCells_Italic])
                    {
                        this.WeltaTro.Commands.FormatFontItalic.RaiseCanExecuteChanged();
                        this.WeltaTro.Commands.FormatFontItalic.Execute(true);
                    }
                    break;

                case 1:
                    if (!(bool)data[GridResourceWrapper.FormatCells_Italic])
                    {
                        this.WeltaTro.Commands.FormatFontItalic.RaiseCanExecuteChanged();
                        this.WeltaTro.Commands.FormatFontItalic.Execute(true);
                    }
                    break;

                case 2:
                    if (!(bool)data[GridResourceWrapper.FormatCells_Bold])
                    {
                        this.WeltaTro.Commands.FormatFontBold.RaiseCanExecuteChanged();
                        this.WeltaTro.Commands.FormatFontBold.Execute(true);
                    }
                    break;

                case 3:
                    if (!(bool)data[GridResourceWrapper.FormatCells_Italic])
                    {
                        this.WeltaTro.Commands.FormatFontItalic.RaiseCanExecuteChanged();
                        this.WeltaTro.Commands.FormatFontItalic.Execute(true);
                    }
                    if (!(bool)data[GridResourceWrapper.FormatCells_Bold])
                    {
                        this.WeltaTro.Commands.FormatFontBold.RaiseCanExecuteChanged();
                        this.WeltaTro.Commands.FormatFontBold.Execute(true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Index positions follow underlinelist: 0 none, 1 single, 2 double. Any other index runs
        /// nothing.
        /// </summary>
        internal void ApplyUnderline(int index)
        {
            switch (index)
            {
                case 0:
                    this.WeltaTro.Commands.FormatFontUnderline.RaiseCanExecuteChanged();
                    this.WeltaTro.Commands.FormatFontUnderline.Execute(ExcelUnderline.None);
                    break;

                case 1:
                    this.WeltaTro.Commands.FormatFontUnderline.RaiseCanExecuteChanged();
                    this.WeltaTro.Commands.FormatFontUnderline.Execute(ExcelUnderline.Single);
                    break;

                case 2:
                    this.WeltaTro.Commands.FormatFontUnderline.RaiseCanExecuteChanged();
                    this.WeltaTro.Commands.FormatFontUnderline.Execute(ExcelUnderline.Double);
                    break;
            }
        }

        /// <summary>
        /// Applies one side of the border using the color and line style stored on a preview Line.
        /// line.Stroke must be a SolidColorBrush, as ApplyBorderLineStyle sets it, or the cast
        /// yields null and reading Color throws. A Tag that is not an ExcelLineStyle falls back to
        /// Thin. Border styles other than the five handled cases do nothing.
        /// </summary>
        internal void ApplyCellBorders(FormatBorderCommand.ExcelBorderStyle borderstyle, Line line)
        {
            Color Style = (line.Stroke as SolidColorBrush).Color;
            // The line's Tag holds the line style ApplyBorderLineStyle gave it.
            var value = line.Tag is ExcelLineStyle ? (ExcelLineStyle)line.Tag : ExcelLineStyle.Thin;
            switch (borderstyle)
            {
                case FormatBorderCommand.ExcelBorderStyle.LeftBorder:
                    this.WeltaTro.Commands.FormatBorder.RaiseCanExecuteChanged();
                    this.WeltaTro.Commands.FormatBorder.ChangeBorder(FormatBorderCommand.ExcelBorderStyle.LeftBorder, Style, value);
                    break;

                case FormatBorderCommand.ExcelBorderStyle.RightBorder:
                    this.WeltaTro.Commands.FormatBorder.RaiseCanExecuteChanged();
                    this.WeltaTro.Commands.FormatBorder.ChangeBorder(FormatBorderCommand.ExcelBorderStyle.RightBorder, Style, value);
                    break;

                case FormatBorderCommand.ExcelBorderStyle.TopBorder:
                    this.WeltaTro.Commands.FormatBorder.RaiseCanExecuteChanged();
                    this.WeltaTro.Commands.FormatBorder.ChangeBorder(FormatBorderCommand.ExcelBorderStyle.TopBorder, Style, value);
                    break;

                case FormatBorderCommand.ExcelBorderStyle.BottomBorder:
                    this.WeltaTro.Commands.FormatBorder.RaiseCanExecuteChanged();
                    this.WeltaTro.Commands.FormatBorder.ChangeBorder(FormatBorderCommand.ExcelBorderStyle.BottomBorder, Style, value);
                    break;

                case FormatBorderCommand.ExcelBorderStyle.InsideBorder:
                    this.WeltaTro.Commands.FormatBorder.RaiseCanExecuteChanged();
                    this.WeltaTro.Commands.FormatBorder.ChangeBorder(FormatBorderCommand.ExcelBorderStyle.InsideBorder, Style, value);
                    break;
            }
        }

        /// <summary>
        /// Lists built in the constructor and shared with the page. commandlist starts empty and
        /// grows only through AddItemToCommandList.
        /// </summary>
        internal List<string> commandlist;
        internal List<string> category_list;
        internal List<string> fontstyle_list;
        internal List<string> underlinelist;
        internal List<string> horizontal_alignmentlist;
        internal List<string> vertical_alignmentlist;
        internal List<string> date_list;
        internal List<string> specialformat_list;
        internal List<string> fraction_list;
        internal List<string> fontsizelist;
        internal List<string> time_list;
        internal List<string> specialnumberformats;
        internal List<string> fractionnumberformats;
        internal List<string> datenumberformats;
        internal List<string> timenumberformats;
        internal List<string> customnumberformats;
        internal List<string> fonttype_list;

        /// <summary>
        /// Appends item to the registered FormatCells command's commandlist unless it is already
        /// present, so each item is kept once.
        /// </summary>
        internal void AddItemToCommandList(string item)
        {
            var list = this.WeltaTro.Commands.FormatCells.commandlist;
            if (!list.Contains(item))
                list.Add(item);
        }
        /// <summary>
        /// Runs the LockCell command with true only when the requested flag differs from the Locked
        /// value GetStyleFromExcel recorded.
        /// </summary>
        internal void ApplyLockedCells(bool haslocked)
        {
            if ((bool)data[GridResourceWrapper.FormatCells_Locked] != haslocked)
            {
                this.WeltaTro.Commands.LockCell.RaiseCanExecuteChanged();
                this.WeltaTro.Commands.LockCell.Execute(true);
            }
        }

        /// <summary>
        /// Same rule as ApplyLockedCells, checked against the recorded Hidden value and running the
        /// HiddenCell command.
        /// </summary>
        internal void ApplyHiddenCells(bool haslocked)
        {
            if ((bool)data[GridResourceWrapper.FormatCells_Hidden] != haslocked)
            {
                this.WeltaTro.Commands.HiddenCell.RaiseCanExecuteChanged();
                this.WeltaTro.Commands.HiddenCell.Execute(true);
            }
        }

        /// <summary>
        /// Styles a preview Line for an Excel line style and records that style in Tag for
        /// ApplyCellBorders to read back. The stroke brush is always replaced with bordercolor.
        /// Dash array values are multiples of StrokeThickness, so Medium_dashed's {3, 3, 3, 3} at
        /// thickness 2 draws 6-unit dashes with 6-unit gaps. Styles without a case leave thickness,
        /// dash array and Tag as they were, so an earlier Tag survives.
        /// </summary>
        internal void ApplyBorderLineStyle(ExcelLineStyle linestyle, Line line, Color bordercolor)
        {
            line.Stroke = new SolidColorBrush(bordercolor);
            switch (linestyle)
            {
                // The light dashed styles keep thickness 1, so their dash array values map
                // directly to units.
                case ExcelLineStyle.Dash_dot:
                    {
                        line.StrokeThickness = 1;
                        line.StrokeDashArray = new DoubleCollection() { 6, 2, 2, 2 };
                        line.Tag = ExcelLineStyle.Dash_dot;
                        break;
                    }
                case ExcelLineStyle.Dash_dot_dot:
                    {
                        line.StrokeThickness = 1;
                        line.StrokeDashArray = new DoubleCollection() { 8, 2, 2, 2, 2, 2, 8, 2, 2, 2, 2, 2 };
                        line.Tag = ExcelLineStyle.Dash_dot_dot;
                        break;
                    }
                case ExcelLineStyle.Dashed:
                    {
                        line.StrokeThickness = 1;
                        line.StrokeDashArray = new DoubleCollection() { 3 };
                        line.Tag = ExcelLineStyle.Dashed;
                        break;
                    }
                case ExcelLineStyle.Dotted:
                    {
                        line.StrokeThickness = 1;
                        line.StrokeDashArray = new DoubleCollection() { 2 };
                        line.Tag = ExcelLineStyle.Dotted;
                        break;
                    }
                // Hair uses 0.9-unit dashes and gaps at thickness 1 to suggest a very fine line.
                case ExcelLineStyle.Hair:
                    {
                        line.StrokeThickness = 1;
                        line.StrokeDashArray = new DoubleCollection() { .9, .9 };
                        line.Tag = ExcelLineStyle.Hair;
                        break;
                    }
               
                // Solid styles clear any dash array left by an earlier call, so the line is drawn
                // unbroken at the new thickness.
                case ExcelLineStyle.Medium:
                    {
                        line.StrokeDashArray = null;
                        line.StrokeThickness = 2;
                        line.Tag = ExcelLineStyle.Medium;
                        break;
                    }
                case ExcelLineStyle.Medium_dash_dot:
                    {
                        line.StrokeDashArray = new DoubleCollection() { 4, 1, 1, 1 };
                        line.StrokeThickness = 2;
                        line.Tag = ExcelLineStyle.Medium_dash_dot;
                        break;
                    }
                case ExcelLineStyle.Medium_dash_dot_dot:
                    {
                        line.StrokeDashArray = new DoubleCollection() { 6, 2, 2, 2, 2, 2, 8, 2, 2, 2, 2, 2 };
                        line.StrokeThickness = 2;
                        line.Tag = ExcelLineStyle.Medium_dash_dot_dot;
                        break;
                    }
                case ExcelLineStyle.Medium_dashed:
                    {
                        line.StrokeDashArray = new DoubleCollection() { 3, 3, 3, 3 };
                        line.StrokeThickness = 2;
                        line.Tag = ExcelLineStyle.Medium_dashed;
                        break;
                    }
                // None hides the line by setting its thickness to 0. It does not reset the dash
                // array, so a later solid style still clears the leftover array itself.
                case ExcelLineStyle.None:
                    {
                        line.StrokeThickness = 0;
                        line.Tag = ExcelLineStyle.None;
                        break;
                    }
                case ExcelLineStyle.Thick:
                    {
                        line.StrokeDashArray = null;
                        line.StrokeThickness = 3;
                        line.Tag = ExcelLineStyle.Thick;
                        break;
                    }
                case ExcelLineStyle.Thin:
                    {
                        line.StrokeDashArray = null;
                        line.StrokeThickness = 1;
                        line.Tag = ExcelLineStyle.Thin;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
    }
}
