/*
 * Writes the header-row look of a built-in table style onto one cell style: the fill colour, the
 * font colour and, for most styles, border colours and line weights. A single switch on the style
 * picks the values. The table and excelRange arguments matter only for Light15 to Light21, where
 * the left edge is drawn just on the table's first column. Styles fall into groups that share one
 * layout and differ only by an RGB value. There is no default branch, so a style with no case
 * returns with excelStyle unchanged.
 */
using System.Drawing;
using System.Linq;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    public static partial class TableFormatHelper
    {
        /// <summary>
        /// Table header and last column row background and foreground style properties are implementation is ported from Open source libraries.
        /// </summary>
        /// <param name="table">The table object to access the table properties</param>
        /// <param name="excelStyle">The style object to apply the style changes.</param>
        /// <param name="excelRange">The underlying range of the table object.</param>
        /// <param name="tablestyle">The table built in style to determine the background and foreground.</param>
        /// <remarks>https://github.com/closedxml/closedxml</remarks>
        internal static void ApplyTableHeaderStyle1(IListObject table, IStyle excelStyle, IRange excelRange, TableBuiltInStyles tablestyle)
        {
            // Each case assigns straight into excelStyle and breaks, with nothing reset first. Any
            // property a case leaves out, such as every border for Medium1 to Medium7, keeps
            // whatever excelStyle already held. Table and excelRange are read only in the Light15
            // to Light21 cases, so for every other style the result does not depend on them.
            switch (tablestyle)
            {
                // Medium23 to Medium28 share one pattern: a pale fill, black font and thin
                // borders, with the border RGB a little darker than the fill. For example,
                // Medium28 fills with 253, 233, 217 and borders with 252, 213, 180.
                case TableBuiltInStyles.TableStyleMedium28:
                    excelStyle.Color = Color.FromArgb(255, 253, 233, 217);
                    // The font colour goes through an ExcelKnownColors index here and in every
                    // other case except Light2 to Light7, which use Font.RGBColor instead.
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    // Colour and line style are set on the Borders collection as a whole rather
                    // than edge by edge, so no single edge is singled out for this group.
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 252, 213, 180);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleMedium27:
                    excelStyle.Color = Color.FromArgb(255, 218, 238, 243);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 183, 222, 232);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleMedium26:
                    excelStyle.Color = Color.FromArgb(255, 228, 223, 236);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 204, 192, 218);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleMedium25:
                    excelStyle.Color = Color.FromArgb(255, 235, 241, 222);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 216, 228, 188);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleMedium24:
                    excelStyle.Color = Color.FromArgb(255, 242, 220, 219);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 230, 184, 183);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleMedium23:
                    excelStyle.Color = Color.FromArgb(255, 220, 230, 241);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 184, 204, 228);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                // Medium22 follows the Medium23 to Medium28 pattern with fill 217, 217, 217. Its
                // border colour is set through the ExcelKnownColors index Black rather than
                // through ColorRGB.
                case TableBuiltInStyles.TableStyleMedium22:
                    excelStyle.Color = Color.FromArgb(255, 217, 217, 217);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders.Color = ExcelKnownColors.Black;
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                // Medium16 to Medium21 fill with one RGB value per style under white text, and
                // mark only the top and bottom edges with medium black lines. Left and right edges
                // are not assigned. For example, Medium21 fills with 247, 150, 70.
                case TableBuiltInStyles.TableStyleMedium21:
                    excelStyle.Color = Color.FromArgb(255, 247, 150, 70);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    // Each edge is reached through the Borders indexer and gets its own colour and
                    // line style. Medium sits between the Thin and Thick weights used by other
                    // groups.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Medium;
                    break;
                case TableBuiltInStyles.TableStyleMedium20:
                    excelStyle.Color = Color.FromArgb(255, 75, 172, 198);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Medium;
                    break;
                case TableBuiltInStyles.TableStyleMedium19:
                    excelStyle.Color = Color.FromArgb(255, 128, 100, 162);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Medium;
                    break;
                case TableBuiltInStyles.TableStyleMedium18:
                    excelStyle.Color = Color.FromArgb(255, 155, 187, 89);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Medium;
                    break;
                case TableBuiltInStyles.TableStyleMedium17:
                    excelStyle.Color = Color.FromArgb(255, 192, 80, 77);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Medium;
                    break;
                case TableBuiltInStyles.TableStyleMedium16:
                    excelStyle.Color = Color.FromArgb(255, 79, 129, 189);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Medium;
                    break;
                // Medium15 sets only a black fill and white font, so no edge of excelStyle is
                // touched for it, unlike Medium8 to Medium14.
                case TableBuiltInStyles.TableStyleMedium15:
                    excelStyle.Color = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                // Medium8 to Medium14 pair the fill and white font with a thick white bottom edge
                // only. The fills repeat those of Medium16 to Medium21 in the same order; for
                // example, Medium14 and Medium21 both use 247, 150, 70, and Medium8 uses black.
                case TableBuiltInStyles.TableStyleMedium14:
                    excelStyle.Color = Color.FromArgb(255, 247, 150, 70);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thick;
                    break;
                case TableBuiltInStyles.TableStyleMedium13:
                    excelStyle.Color = Color.FromArgb(255, 75, 172, 198);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thick;
                    break;
                case TableBuiltInStyles.TableStyleMedium12:
                    excelStyle.Color = Color.FromArgb(255, 128, 100, 162);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thick;
                    break;
                case TableBuiltInStyles.TableStyleMedium11:
                    excelStyle.Color = Color.FromArgb(255, 155, 187, 89);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thick;
                    break;
                case TableBuiltInStyles.TableStyleMedium10:
                    excelStyle.Color = Color.FromArgb(255, 192, 80, 77);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thick;
                    break;
                case TableBuiltInStyles.TableStyleMedium9:
                    excelStyle.Color = Color.FromArgb(255, 79, 129, 189);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thick;
                    break;
                case TableBuiltInStyles.TableStyleMedium8:
                    excelStyle.Color = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thick;
                    break;
                // Medium1 to Medium7 set only the fill and white font, with the same fills in the
                // same order as Medium8 to Medium14. Every border stays as excelStyle already had
                // it.
                case TableBuiltInStyles.TableStyleMedium7:
                    excelStyle.Color = Color.FromArgb(255, 247, 150, 70);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                case TableBuiltInStyles.TableStyleMedium6:
                    excelStyle.Color = Color.FromArgb(255, 75, 172, 198);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                case TableBuiltInStyles.TableStyleMedium5:
                    excelStyle.Color = Color.FromArgb(255, 128, 100, 162);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                case TableBuiltInStyles.TableStyleMedium4:
                    excelStyle.Color = Color.FromArgb(255, 155, 187, 89);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                case TableBuiltInStyles.TableStyleMedium3:
                    excelStyle.Color = Color.FromArgb(255, 192, 80, 77);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                case TableBuiltInStyles.TableStyleMedium2:
                    excelStyle.Color = Color.FromArgb(255, 79, 129, 189);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                case TableBuiltInStyles.TableStyleMedium1:
                    excelStyle.Color = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                // Light15 to Light21 keep a white fill and black font and draw the edges in the
                // style's RGB value. The bottom line is medium, the top and right lines are thin,
                // and a thin left line is drawn only on the table's first column.
                case TableBuiltInStyles.TableStyleLight21:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    // The bottom edge gets Medium while the top and right get Thin, so the line
                    // under the header is heavier than the others.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 247, 150, 70);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 247, 150, 70);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 247, 150, 70);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    // The left edge is added only when the cell's column equals the column where
                    // the table starts. The outer left line therefore appears once, and each
                    // cell's right edge supplies the lines between header cells. For a table at
                    // C1:F5, Location.Column is 3: the range C1 matches and gets a left line,
                    // while D1, in column 4, does not.
                    if (table.Location.Column == excelRange.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 247, 150, 70);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light20 repeats the Light21 layout with 75, 172, 198 in place of 247, 150, 70.
                // Light19 down to Light16 swap in 128, 100, 162, then 155, 187, 89, then 192, 80,
                // 77, then 79, 129, 189, the same order as Medium19 down to Medium16.
                case TableBuiltInStyles.TableStyleLight20:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 75, 172, 198);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 75, 172, 198);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 75, 172, 198);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    if (table.Location.Column == excelRange.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 75, 172, 198);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleLight19:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 128, 100, 162);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 128, 100, 162);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 128, 100, 162);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    if (table.Location.Column == excelRange.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 128, 100, 162);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleLight18:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 155, 187, 89);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 155, 187, 89);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 155, 187, 89);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    if (table.Location.Column == excelRange.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 155, 187, 89);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleLight17:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 192, 80, 77);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 192, 80, 77);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 192, 80, 77);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    if (table.Location.Column == excelRange.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 192, 80, 77);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleLight16:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 79, 129, 189);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 79, 129, 189);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 79, 129, 189);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    if (table.Location.Column == excelRange.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 79, 129, 189);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light15 is the black member of this group: every edge colour is 0, 0, 0 while
                // the fill stays white.
                case TableBuiltInStyles.TableStyleLight15:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    if (table.Location.Column == excelRange.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light8 to Light14 turn the Light15 to Light21 layout around. The fill takes the
                // style's RGB value, the font is white, and the whole Borders collection is set
                // thin in that same RGB value, so border and fill match. For example, Light13
                // fills with 75, 172, 198 and outlines in 75, 172, 198.
                case TableBuiltInStyles.TableStyleLight14:
                    excelStyle.Color = Color.FromArgb(255, 247, 150, 70);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    // ColorRGB on the collection repeats the fill value set two lines above, and
                    // the line style applies to the collection as a whole.
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 247, 150, 70);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleLight13:
                    excelStyle.Color = Color.FromArgb(255, 75, 172, 198);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 75, 172, 198);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleLight12:
                    excelStyle.Color = Color.FromArgb(255, 128, 100, 162);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 128, 100, 162);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleLight11:
                    excelStyle.Color = Color.FromArgb(255, 155, 187, 89);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 155, 187, 89);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleLight10:
                    excelStyle.Color = Color.FromArgb(255, 192, 80, 77);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 192, 80, 77);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleLight9:
                    excelStyle.Color = Color.FromArgb(255, 79, 129, 189);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 79, 129, 189);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                // Light8 uses black for both fill and borders, the black entry of this group, as
                // Medium1 and Medium8 are for theirs.
                case TableBuiltInStyles.TableStyleLight8:
                    excelStyle.Color = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                // Light2 to Light7 keep a white fill and carry the style's RGB value in the text,
                // with thin top and bottom edges of that value. Left and right edges are not
                // assigned.
                case TableBuiltInStyles.TableStyleLight7:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    // Font.RGBColor takes a Color, so the text gets this exact RGB value rather
                    // than an ExcelKnownColors index.
                    excelStyle.Font.RGBColor = Color.FromArgb(255, 247, 150, 70);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 247, 150, 70);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 247, 150, 70);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleLight6:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Font.RGBColor = Color.FromArgb(255, 75, 172, 198);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 75, 172, 198);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 75, 172, 198);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleLight5:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Font.RGBColor = Color.FromArgb(255, 128, 100, 162);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 128, 100, 162);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 128, 100, 162);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleLight4:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Font.RGBColor = Color.FromArgb(255, 155, 187, 89);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 155, 187, 89);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 155, 187, 89);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleLight3:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Font.RGBColor = Color.FromArgb(255, 192, 80, 77);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 192, 80, 77);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 192, 80, 77);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    break;
                // Light2 uses 79, 129, 189 for the font and both edges, the same value
                // GetTableContentForeground1 returns for Light2.
                case TableBuiltInStyles.TableStyleLight2:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Font.RGBColor = Color.FromArgb(255, 79, 129, 189);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 79, 129, 189);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 79, 129, 189);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    break;
                // Light1 follows the Light2 to Light7 layout in black, but sets the font through
                // the ExcelKnownColors index Black rather than an RGB value.
                case TableBuiltInStyles.TableStyleLight1:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    break;
                // Dark8 to Dark11 set only the fill and white font and leave every border as
                // excelStyle had it. The fills are 247, 150, 70 for Dark11, 128, 100, 162 for
                // Dark10 and 192, 80, 77 for Dark9.
                case TableBuiltInStyles.TableStyleDark11:
                    excelStyle.Color = Color.FromArgb(255, 247, 150, 70);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                case TableBuiltInStyles.TableStyleDark10:
                    excelStyle.Color = Color.FromArgb(255, 128, 100, 162);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                case TableBuiltInStyles.TableStyleDark9:
                    excelStyle.Color = Color.FromArgb(255, 192, 80, 77);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                // Dark8 is the black member of this group: fill 0, 0, 0 under white text.
                case TableBuiltInStyles.TableStyleDark8:
                    excelStyle.Color = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                // All seven styles from Dark1 to Dark7 share one result: a black fill, white font
                // and a medium white bottom edge, with no other edge assigned.
                case TableBuiltInStyles.TableStyleDark7:
                case TableBuiltInStyles.TableStyleDark6:
                case TableBuiltInStyles.TableStyleDark5:
                case TableBuiltInStyles.TableStyleDark4:
                case TableBuiltInStyles.TableStyleDark3:
                case TableBuiltInStyles.TableStyleDark2:
                case TableBuiltInStyles.TableStyleDark1:
                    excelStyle.Color = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    // This white bottom edge is set through ColorRGB with 255, 255, 255, whereas
                    // the white bottom edges of Medium8 to Medium14 use the ExcelKnownColors index
                    // White.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    break;
            }
        }
    }
}
