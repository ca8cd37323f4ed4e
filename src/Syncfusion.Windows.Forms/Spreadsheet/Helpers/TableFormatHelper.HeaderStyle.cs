/*
 * Sets the header-row look of a worksheet table on one XlsIO cell style, chosen by a built-in
 * table style value: fill colour, font colour and some or all borders. The single method is one
 * switch, and each case writes its values straight onto the passed-in IStyle and returns nothing.
 * The table and range arguments are read only in the Light15 to Light21 cases, where they decide
 * whether a left edge is drawn. Six accent colours recur across most groups: 91,155,213;
 * 237,125,49; 165,165,165; 255,192,0; 68,114,196; and 112,173,71. Changing an accent means editing
 * every group that uses it.
 */
using System.Drawing;
using System.Linq;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    /// <summary>
    /// Specifies Table format options.
    /// </summary> 
    public static partial class TableFormatHelper
    {
        /// <summary>
        /// Apply style to specified table header.
        /// </summary>
        /// <param name="table">Represents a Table.</param>
        /// <param name="excelStyle">Represents a style to be applied.</param>
        /// <param name="excelRange">Represents a Range to which the style should be applied.</param>
        /// <param name="tablestyle">Represents table style to be applied.</param>
        internal static void ApplyTableHeaderStyle(IListObject table, IStyle excelStyle, IRange excelRange, TableBuiltInStyles tablestyle)
        {
            // Each branch only assigns fill, font colour and some borders on excelStyle. Nothing
            // is reset first, so any border or colour this branch does not touch keeps whatever
            // value the style already had. A caller that reuses a style between different table
            // styles carries the old edges over. A tablestyle with no matching case, including
            // every value that falls to default, leaves excelStyle completely unchanged.
            switch (tablestyle)
            {
                // Dark1 through Dark7 share one header look: an opaque black fill (alpha 255, RGB
                // 0,0,0), white text and a white medium bottom line. The white line only shows up
                // because the fill behind it is black. Changing the fill here without changing the
                // line colour would make the line blend away or clash.
                case TableBuiltInStyles.TableStyleDark1:
                // Dark2 to Dark7 have no body of their own and fall through to the shared body
                // below, so all seven produce exactly the same header. To give one of them a
                // different look, it has to be moved out into a case of its own with its own
                // break.
                case TableBuiltInStyles.TableStyleDark2:
                case TableBuiltInStyles.TableStyleDark3:
                case TableBuiltInStyles.TableStyleDark4:
                case TableBuiltInStyles.TableStyleDark5:
                case TableBuiltInStyles.TableStyleDark6:
                case TableBuiltInStyles.TableStyleDark7:
                    // Every colour in this method is built with alpha 255, so no header fill or
                    // line is partly transparent and none lets the cell underneath show through.
                    excelStyle.Color = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    // The white here is given as an RGB value through ColorRGB. Medium8 to
                    // Medium14 set their white bottom line through the known White colour on Color
                    // instead, so the two groups set the same colour by different properties.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 255, 255, 255);
                    // Three line weights are used across the method: Thin in the Light groups,
                    // Medium here and in Light15 to Light21 and Medium16 to Medium21, and Thick
                    // only in Medium8 to Medium14.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    break;
                // Dark8 through Dark11 set only fill and white text and add no borders, so any
                // borders already on the style stay as they were.
                case TableBuiltInStyles.TableStyleDark8:
                    // Dark8 makes exactly the same assignments as Medium1 and Medium15: a black
                    // fill and white text with no border. A change to one of these three has to be
                    // copied to the others to keep them alike.
                    excelStyle.Color = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                case TableBuiltInStyles.TableStyleDark9:
                    // Dark9 uses the 237,125,49 fill that Medium3 also uses, and the two headers
                    // come out the same because neither case sets a border.
                    excelStyle.Color = Color.FromArgb(255, 237, 125, 49);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                case TableBuiltInStyles.TableStyleDark10:
                    // Dark10 matches Medium5: a 255,192,0 fill, white text and no borders.
                    excelStyle.Color = Color.FromArgb(255, 255, 192, 0);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                case TableBuiltInStyles.TableStyleDark11:
                    // Dark11 matches Medium7 with a 112,173,71 fill. The Dark group uses only
                    // three of the six accents. The 91,155,213, 165,165,165 and 68,114,196 fills
                    // have no Dark case.
                    excelStyle.Color = Color.FromArgb(255, 112, 173, 71);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                // Light1 keeps a white fill with black text, and only the top and bottom edges are
                // given thin black lines. The left and right edges are not assigned, so adjacent
                // header cells show no vertical dividers.
                case TableBuiltInStyles.TableStyleLight1:
                    // The fill is set to white explicitly instead of being left alone. A style
                    // that had a coloured fill from earlier use therefore comes out white.
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    // Black is set through the known-colour property Font.Color, not Font.RGBColor
                    // as in Light2 to Light7.
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    // Top and bottom each get a colour and then a thin line style, and both use
                    // the same black as the text.
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    break;
                // In Light2 through Light7 the text colour and both horizontal lines share one RGB
                // value, for example 91,155,213 here. Font.RGBColor is used instead of Font.Color
                // because these colours are given as RGB values rather than as known colours. Keep
                // the text and the lines in step when changing one of them.
                case TableBuiltInStyles.TableStyleLight2:
                    // The fill stays white in Light2 to Light7, so the accent colour shows only in
                    // the text and in the two horizontal lines.
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    // The six accents go through Light2 to Light7 in a fixed order, starting with
                    // 91,155,213 here. Light9 to Light14, Light16 to Light21, Medium2 to Medium7,
                    // Medium9 to Medium14 and Medium16 to Medium21 follow the same order.
                    excelStyle.Font.RGBColor = Color.FromArgb(255, 91, 155, 213);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 91, 155, 213);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    // Here each edge's colour and line style are set together. The cases below set
                    // both colours first and then both line styles, and the resulting values are
                    // the same either way.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 91, 155, 213);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleLight3:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    // Light3 uses the second accent, 237,125,49, for text, top line and bottom
                    // line alike.
                    excelStyle.Font.RGBColor = Color.FromArgb(255, 237, 125, 49);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleLight4:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    // Light4 uses the grey accent, 165,165,165, so on the white fill the text is
                    // drawn in mid grey.
                    excelStyle.Font.RGBColor = Color.FromArgb(255, 165, 165, 165);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 165, 165, 165);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 165, 165, 165);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleLight5:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    // Light5 uses 255,192,0 for text and lines on white.
                    excelStyle.Font.RGBColor = Color.FromArgb(255, 255, 192, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 255, 192, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 255, 192, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleLight6:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    // Light6 uses 68,114,196, the fifth accent in the sequence.
                    excelStyle.Font.RGBColor = Color.FromArgb(255, 68, 114, 196);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 68, 114, 196);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 68, 114, 196);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleLight7:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    // Light7 ends the sequence with 112,173,71.
                    excelStyle.Font.RGBColor = Color.FromArgb(255, 112, 173, 71);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 112, 173, 71);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 112, 173, 71);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    break;
                // Light8 through Light14 assign the whole Borders collection at once, so every
                // edge the collection covers gets the same colour and a thin line. The border
                // colour equals the fill colour, for example 0,0,0 for both here, so the grid
                // lines merge into the header fill and do not show as separate lines.
                case TableBuiltInStyles.TableStyleLight8:
                    // Unlike Light1, which has a white fill and black text, Light8 turns the
                    // header black with white text.
                    excelStyle.Color = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    // Setting ColorRGB and LineStyle on the collection itself, not on one indexed
                    // edge, writes the whole collection in two statements. Any edge set earlier on
                    // this style, such as a medium bottom line left by another table style, is
                    // overwritten as well.
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleLight9:
                    // Light9 uses the first accent for both the fill and all thin lines.
                    excelStyle.Color = Color.FromArgb(255, 91, 155, 213);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 91, 155, 213);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleLight10:
                    // Light10 uses 237,125,49 for fill and lines, the same fill as Dark9 and
                    // Medium3, but here with borders.
                    excelStyle.Color = Color.FromArgb(255, 237, 125, 49);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 237, 125, 49);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleLight11:
                    // Light11 uses grey 165,165,165, the same fill as Medium4, with the borders in
                    // the same grey.
                    excelStyle.Color = Color.FromArgb(255, 165, 165, 165);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 165, 165, 165);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleLight12:
                    // Light12 uses 255,192,0 for fill and lines, with white text on top.
                    excelStyle.Color = Color.FromArgb(255, 255, 192, 0);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 255, 192, 0);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleLight13:
                    // Light13 uses 68,114,196 for both the fill and the borders.
                    excelStyle.Color = Color.FromArgb(255, 68, 114, 196);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 68, 114, 196);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleLight14:
                    // Light14 closes the group with 112,173,71, the same fill as Medium7 and
                    // Dark11.
                    excelStyle.Color = Color.FromArgb(255, 112, 173, 71);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 112, 173, 71);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                // Light15 through Light21 draw a medium bottom line under a thin top line and a
                // thin right line. All of them use one colour per style, here black (0,0,0), on a
                // white fill with black text.
                case TableBuiltInStyles.TableStyleLight15:
                    // In Light15 to Light21 the fill is white and the text stays black, while the
                    // accent colour goes only to the lines. Light2 to Light7 work differently,
                    // since there the text takes the accent too.
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                    // The bottom edge is Medium and the top is Thin, so the line under the header
                    // is heavier than the line above it.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    // The right edge is set for every header range whatever its column. Only the
                    // left edge depends on position.
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    // Cells whose range starts on the table's first column get a left edge, so the
                    // table's outer left side is closed. For other columns only the right edge is
                    // drawn, and each column's right line then serves as the divider for the next
                    // one. Only the range's starting column is compared. A multi-column range that
                    // starts on the first column therefore gets a left edge on the whole style,
                    // and one that starts further right gets none. The same rule applies in
                    // Light16 through Light21.
                    if (table.Location.Column == excelRange.Column)
                    {
                        // For a table whose Location.Column is 3, a header range starting at
                        // column 3 gets this thin black left line. A range starting at column 4
                        // skips the block and keeps only its right, top and bottom lines.
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light16 follows the Light15 layout line for line, with the first accent,
                // 91,155,213, in place of black.
                case TableBuiltInStyles.TableStyleLight16:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 91, 155, 213);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 91, 155, 213);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 91, 155, 213);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    // This is where table and excelRange are read. A null table or range would
                    // throw a NullReferenceException here. The cases outside Light15 to Light21
                    // never read either argument and so would not throw.
                    if (table.Location.Column == excelRange.Column)
                    {
                        // The left line uses the same accent as the other three edges, so the
                        // outer frame of the header has one colour.
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 91, 155, 213);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light17 keeps the same four-edge layout with 237,125,49.
                case TableBuiltInStyles.TableStyleLight17:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    // If the same style object serves the first-column range and then a later
                    // column, that later column keeps the left line from the first call. Nothing
                    // in this case clears EdgeLeft.
                    if (table.Location.Column == excelRange.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light18 uses grey 165,165,165 for the lines around black text on white.
                case TableBuiltInStyles.TableStyleLight18:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 165, 165, 165);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 165, 165, 165);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 165, 165, 165);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    // Only the column is compared, never the row. A header range on any row that
                    // starts at the table's first column gets the left edge.
                    if (table.Location.Column == excelRange.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 165, 165, 165);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light19 uses 255,192,0 for all four possible edges.
                case TableBuiltInStyles.TableStyleLight19:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 255, 192, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 255, 192, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 255, 192, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    // If the range starts left of the table, its Column is smaller than
                    // Location.Column, the test is false, and no left edge is drawn.
                    if (table.Location.Column == excelRange.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 255, 192, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light20 uses 68,114,196 with the same bottom-medium, top-thin and right-thin
                // pattern.
                case TableBuiltInStyles.TableStyleLight20:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 68, 114, 196);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 68, 114, 196);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 68, 114, 196);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    // Left edge rule for Light20, with the same column comparison as Light15.
                    if (table.Location.Column == excelRange.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 68, 114, 196);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light21 is the last case that reads the table and range arguments.
                case TableBuiltInStyles.TableStyleLight21:
                    excelStyle.Color = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 112, 173, 71);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = Color.FromArgb(255, 112, 173, 71);
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 112, 173, 71);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    // Left edge rule for Light21, again comparing only the starting columns.
                    if (table.Location.Column == excelRange.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 112, 173, 71);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Medium1 through Medium7 set only the fill and white text, with no borders.
                // Medium1 matches Dark8 and Medium15, which use the same black fill and white
                // text.
                case TableBuiltInStyles.TableStyleMedium1:
                    // Medium1 sets only the fill and font. Borders from any earlier styling of
                    // this object are kept.
                    excelStyle.Color = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                case TableBuiltInStyles.TableStyleMedium2:
                    // Medium2 to Medium7 use the same fills as Light9 to Light14 but set no
                    // borders. For the same accent, the two groups differ only in whether the
                    // borders are touched.
                    excelStyle.Color = Color.FromArgb(255, 91, 155, 213);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                case TableBuiltInStyles.TableStyleMedium3:
                    // Medium3, orange-red fill 237,125,49 with white text, identical to Dark9.
                    excelStyle.Color = Color.FromArgb(255, 237, 125, 49);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                case TableBuiltInStyles.TableStyleMedium4:
                    // Medium4, grey fill 165,165,165 with white text and no lines.
                    excelStyle.Color = Color.FromArgb(255, 165, 165, 165);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                case TableBuiltInStyles.TableStyleMedium5:
                    // Medium5, fill 255,192,0, identical to Dark10.
                    excelStyle.Color = Color.FromArgb(255, 255, 192, 0);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                case TableBuiltInStyles.TableStyleMedium6:
                    // Medium6, fill 68,114,196 with white text.
                    excelStyle.Color = Color.FromArgb(255, 68, 114, 196);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                case TableBuiltInStyles.TableStyleMedium7:
                    // Medium7, fill 112,173,71, identical to Dark11.
                    excelStyle.Color = Color.FromArgb(255, 112, 173, 71);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                // Medium8 through Medium14 add a thick bottom line set through the known White
                // colour rather than an RGB value. The line stays visible only because every fill
                // in this group is opaque and darker than white.
                case TableBuiltInStyles.TableStyleMedium8:
                    // Medium8 has the same black fill and white text as Medium1 and adds a thick
                    // white bottom edge.
                    excelStyle.Color = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    // The line colour comes from the known White colour through Color, while the
                    // fill beside it is an RGB value.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thick;
                    break;
                case TableBuiltInStyles.TableStyleMedium9:
                    // Medium9 uses the first accent fill with the thick white bottom line.
                    excelStyle.Color = Color.FromArgb(255, 91, 155, 213);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thick;
                    break;
                case TableBuiltInStyles.TableStyleMedium10:
                    // Medium10 uses the 237,125,49 fill with the thick white bottom line.
                    excelStyle.Color = Color.FromArgb(255, 237, 125, 49);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thick;
                    break;
                case TableBuiltInStyles.TableStyleMedium11:
                    // Medium11 uses grey 165,165,165 with the thick white bottom line.
                    excelStyle.Color = Color.FromArgb(255, 165, 165, 165);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thick;
                    break;
                case TableBuiltInStyles.TableStyleMedium12:
                    // Medium12 uses the 255,192,0 fill with the thick white bottom line.
                    excelStyle.Color = Color.FromArgb(255, 255, 192, 0);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thick;
                    break;
                case TableBuiltInStyles.TableStyleMedium13:
                    // Medium13 uses the 68,114,196 fill with the thick white bottom line.
                    excelStyle.Color = Color.FromArgb(255, 68, 114, 196);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thick;
                    break;
                case TableBuiltInStyles.TableStyleMedium14:
                    // Medium14 uses the 112,173,71 fill with the thick white bottom line.
                    excelStyle.Color = Color.FromArgb(255, 112, 173, 71);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thick;
                    break;
                // Medium15 sits after the thick-line cases but sets no border at all. Its output
                // matches Medium1 and Dark8, not Medium8 to Medium14.
                case TableBuiltInStyles.TableStyleMedium15:
                    excelStyle.Color = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    break;
                // Medium16 through Medium21 frame the coloured header with medium black lines on
                // the top and bottom only. The fill colours repeat the ones used in Medium2 to
                // Medium7, for example 91,155,213 here.
                case TableBuiltInStyles.TableStyleMedium16:
                    // Medium16 uses the first accent fill, with the medium black frame set below.
                    excelStyle.Color = Color.FromArgb(255, 91, 155, 213);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    // Black comes from the known colour on Borders[...].Color. The left and right
                    // edges are not assigned, so the frame is only horizontal.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Medium;
                    break;
                case TableBuiltInStyles.TableStyleMedium17:
                    // Medium17 uses the 237,125,49 fill between medium black top and bottom lines.
                    excelStyle.Color = Color.FromArgb(255, 237, 125, 49);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Medium;
                    break;
                case TableBuiltInStyles.TableStyleMedium18:
                    // Medium18 uses grey 165,165,165 with the same black top and bottom.
                    excelStyle.Color = Color.FromArgb(255, 165, 165, 165);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Medium;
                    break;
                case TableBuiltInStyles.TableStyleMedium19:
                    // Medium19 uses the 255,192,0 fill with black horizontal lines.
                    excelStyle.Color = Color.FromArgb(255, 255, 192, 0);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Medium;
                    break;
                case TableBuiltInStyles.TableStyleMedium20:
                    // Medium20 uses the 68,114,196 fill with black horizontal lines.
                    excelStyle.Color = Color.FromArgb(255, 68, 114, 196);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Medium;
                    break;
                case TableBuiltInStyles.TableStyleMedium21:
                    // Medium21 uses the 112,173,71 fill, ending the accent sequence for this
                    // group.
                    excelStyle.Color = Color.FromArgb(255, 112, 173, 71);
                    excelStyle.Font.Color = ExcelKnownColors.White;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Medium;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].Color = ExcelKnownColors.Black;
                    excelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Medium;
                    break;
                // Medium22 through Medium28 use a pale fill with black text, and every edge of the
                // Borders collection is thin. From Medium23 on, the border colour is one shade
                // darker than the fill, for example a fill of 221,235,247 with lines of
                // 189,215,238. Medium22 instead uses the known Black colour for its lines on a
                // grey fill of 217,217,217.
                case TableBuiltInStyles.TableStyleMedium22:
                    // Medium22 has a grey fill of 217,217,217 with black text. It is the only case
                    // from here to the end without a coloured tint.
                    excelStyle.Color = Color.FromArgb(255, 217, 217, 217);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    // This is the only case that sets the whole Borders collection through Color
                    // with a known colour. Light8 to Light14 and Medium23 to Medium28 use ColorRGB
                    // on the collection.
                    excelStyle.Borders.Color = ExcelKnownColors.Black;
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleMedium23:
                    // Medium23 has a light blue fill of 221,235,247 and lines of 189,215,238. Each
                    // channel of the line colour is lower than the fill's, so the lines are
                    // darker.
                    excelStyle.Color = Color.FromArgb(255, 221, 235, 247);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 189, 215, 238);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleMedium24:
                    // Medium24 has a fill of 252,228,214 and lines of 248,203,173. The line colour
                    // is lower on every channel, so it is a darker version of the same tint.
                    excelStyle.Color = Color.FromArgb(255, 252, 228, 214);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 248, 203, 173);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleMedium25:
                    // Medium25 has a grey fill of 237,237,237 and lines of 219,219,219, 18 lower
                    // on each channel.
                    excelStyle.Color = Color.FromArgb(255, 237, 237, 237);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 219, 219, 219);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleMedium26:
                    // Medium26 has a fill of 255,242,204 and lines of 255,230,153. Red stays at
                    // 255, and only green and blue drop.
                    excelStyle.Color = Color.FromArgb(255, 255, 242, 204);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 255, 230, 153);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleMedium27:
                    // Medium27 has a fill of 217,225,242 and lines of 180,198,231.
                    excelStyle.Color = Color.FromArgb(255, 217, 225, 242);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 180, 198, 231);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                case TableBuiltInStyles.TableStyleMedium28:
                    // Medium28, the last case, has a fill of 226,239,218 and lines of 198,224,180.
                    excelStyle.Color = Color.FromArgb(255, 226, 239, 218);
                    excelStyle.Font.Color = ExcelKnownColors.Black;
                    excelStyle.Borders.ColorRGB = Color.FromArgb(255, 198, 224, 180);
                    excelStyle.Borders.LineStyle = ExcelLineStyle.Thin;
                    break;
                // Any style not listed above is left unstyled here on purpose of the switch: the
                // method returns without touching excelStyle.
                default:
                    // The method returns void, so a caller cannot tell from the call whether a
                    // case matched or the style was left as it was.
                    break;
            }
        }


    }
}
