/*
 * Sets the borders of one table body cell from a built-in table style, writing colour and line
 * style straight into the IStyle it is given. ApplyTableContentBorders is one switch over the
 * style enum. Each case compares the cell's column with table.Location.Column and LastColumn, its
 * row with Location.LastRow, and the parity of the row argument, then assigns EdgeLeft, EdgeRight
 * and EdgeBottom as ColorRGB and LineStyle pairs. Calls share no state and return nothing, so the
 * caller's excelStyle carries the whole result. Within a case a later assignment to the same edge
 * replaces an earlier one, and the Medium cases depend on that order. No case ever writes the top
 * edge.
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
        /// Sets the left, right and bottom edges of one body cell in excelStyle from the built-in
        /// tableStyle. It only assigns edges and never clears any, so an edge a branch leaves alone
        /// keeps whatever excelStyle already held. Stripe parity comes from the row argument, while
        /// the last-row tests use excelRange.Row, so the two inputs decide different things and a
        /// change to how the caller counts row shifts every stripe. Each test reads only
        /// excelRange.Column and excelRange.Row, so a wider range is judged by those values alone.
        /// Every handled style reads excelRange, table and table.Location, so a null there throws
        /// NullReferenceException; excelStyle is only touched when an edge is actually set.
        /// Example: with row = 3 a Dark1 cell takes the odd branch; with row = 4 it takes the else
        /// branch unless it is in an emphasised column.
        /// </summary>
        private static void ApplyTableContentBorders(TableBuiltInStyles tableStyle, IStyle excelStyle, IRange excelRange, IListObject table, int row)
        {
            // The enum value alone picks one block. The stacked labels for Medium8 to Medium14 and
            // for Medium16 to Medium21 each share a single block, and every block ends in break,
            // so one call runs at most one set of assignments. Example: TableStyleMedium10 runs
            // the shared white-grid block, while TableStyleLight3 runs only its own block.
            switch (tableStyle)
            {
                // Dark1 writes a right edge and a bottom edge for every column, and a left edge
                // only for the first column. The stripe test below decides only which tone each of
                // these edges takes. Example: a second-column cell on row = 4 with no emphasised
                // columns gets a 115-grey right edge, a 64-grey bottom and no left edge from this
                // case.
                case TableBuiltInStyles.TableStyleDark1:
                    // The && tests bind tighter than ||, so this reads as: odd row value, or
                    // (ShowFirstColumn and the cell is in Location.Column), or (ShowLastColumn and
                    // the cell is in Location.LastColumn - 1). An emphasised column therefore
                    // takes this branch on every row, even when row is even. Example: with
                    // ShowFirstColumn true and row = 2, a cell in Location.Column still gets the
                    // 64-grey left and bottom edges and the white right edge below, not the
                    // 115-grey pair from the else branch.
                    if (row % 2 != 0 || (table.ShowFirstColumn && excelRange.Column == table.Location.Column || table.ShowLastColumn && excelRange.Column == table.Location.LastColumn - 1))
                    {
                        // Only the table's first column gets a left edge. Every other cell shares
                        // its left line with the right edge of the cell before it, so each
                        // vertical divider is set once, by the right edge.
                        if (excelRange.Column == table.Location.Column)
                        {
                            // Color.FromArgb takes alpha first; 255 makes every colour in this
                            // method fully opaque, so only the last three arguments vary between
                            // styles.
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 64, 64, 64);
                            // The first column's outer left line gets the same tone and Thin style
                            // as the inner right edges of an ordinary odd row, so on that row the
                            // frame and the dividers match.
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        // Uses the same grouping as the outer test. On an emphasised column the
                        // right edge becomes a white Medium line instead of the thin dark tone, so
                        // that column stands apart from its neighbour. This check is only reached
                        // inside the branch that already admits every emphasised cell, so it never
                        // fires on the else branch.
                        if (table.ShowFirstColumn && excelRange.Column == table.Location.Column || table.ShowLastColumn && excelRange.Column == table.Location.LastColumn - 1)
                        {
                            // When an emphasised cell is also the first column, the dark left edge
                            // set just above stays in place. Such a ShowFirstColumn cell therefore
                            // ends with a dark thin left edge and a white Medium right edge.
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 255, 255, 255);
                            // Medium is a heavier line than Thin, and white, so the divider stays
                            // visible against the dark tone of the neighbouring column.
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Medium;
                        }
                        else
                        {
                            // Odd rows on columns that are not emphasised land here. The emphasis
                            // test names Location.LastColumn - 1, so a cell at Location.LastColumn
                            // on an odd row takes this thin dark right edge too.
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 64, 64, 64);
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                        }

                        // The bottom edge uses the darker tone in both branches, so horizontal
                        // lines keep one colour while the vertical edges alternate between the two
                        // tones.
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 64, 64, 64);
                        // Every cell that reaches this branch gets a bottom edge, so on odd or
                        // emphasised rows each body cell is closed underneath whatever its column.
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }
                    else
                    {
                        // Even, non-emphasised rows: the left and right edges use the lighter 115
                        // grey, against the 64 grey on odd rows; the bottom stays 64 grey.
                        if (excelRange.Column == table.Location.Column)
                        {
                            // The table's outer left line changes tone with the row value.
                            // Example: with ShowFirstColumn false, row = 3 gives 64,64,64 at
                            // Location.Column and row = 4 gives 115,115,115.
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 115, 115, 115);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        // Example: with ShowLastColumn true and row = 4, a cell at
                        // Location.LastColumn - 1 never reaches this branch, while its neighbour
                        // at Location.LastColumn does and gets this 64-grey bottom.
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 64, 64, 64);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                        // No emphasis check is needed here, because the outer test already sent
                        // every emphasised cell to the other branch. Every cell here gets a plain
                        // thin right edge in the lighter tone.
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 115, 115, 115);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    // Leaving the switch here means no other block can adjust a Dark1 cell. Any
                    // emphasis or last-row treatment for this style must be written inside the
                    // block above.
                    break;
                // Dark2 to Dark7 repeat the Dark1 layout and differ only in their two tones: the
                // darker one for bottom edges and odd-row sides, the lighter one for even-row
                // sides.
                case TableBuiltInStyles.TableStyleDark2:
                    // Same grouping as the Dark1 test: odd row, or an emphasised first or last
                    // column as tested there.
                    if (row % 2 != 0 || (table.ShowFirstColumn && excelRange.Column == table.Location.Column || table.ShowLastColumn && excelRange.Column == table.Location.LastColumn - 1))
                    {
                        // As in Dark1, only the first column gets a left edge, here in the darker
                        // 47,117,181. Other columns take their left line from the right edge of
                        // the cell before them.
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 47, 117, 181);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        // White Medium right edge on the emphasised column, as in Dark1.
                        if (table.ShowFirstColumn && excelRange.Column == table.Location.Column || table.ShowLastColumn && excelRange.Column == table.Location.LastColumn - 1)
                        {
                            // Example: with ShowLastColumn true, a cell at Location.LastColumn - 1
                            // on row = 2 passes the outer test through emphasis, matches here
                            // again, and gets a white Medium right edge while its bottom stays
                            // 47,117,181.
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 255, 255, 255);
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Medium;
                        }
                        else
                        {
                            // Odd-row cells that are not emphasised, including the one at
                            // Location.LastColumn, get the darker 47,117,181 as a thin right edge.
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 47, 117, 181);
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                        }

                        // Bottom edge in the darker tone on both branches, as in Dark1.
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 47, 117, 181);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }
                    else
                    {
                        // Even, non-emphasised rows use the lighter blue on the left and right
                        // edges.
                        if (excelRange.Column == table.Location.Column)
                        {
                            // Even rows that are not emphasised put 91,155,213 on the first
                            // column's left edge, so in Dark2, as in Dark1, the outer left line
                            // changes tone with row parity.
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 91, 155, 213);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        // Example: row = 6 in a middle column gets a 47,117,181 bottom and a
                        // 91,155,213 right edge, so the horizontal and vertical lines of that row
                        // differ in tone.
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 47, 117, 181);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 91, 155, 213);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Dark3 keeps the Dark1 arrangement, with 198,89,17 as its darker tone and
                // 237,125,49 as its lighter one.
                case TableBuiltInStyles.TableStyleDark3:
                    // Example: row = 7 takes this branch for every column, while row = 8 takes it
                    // only for an emphasised column, as the Dark1 test decides.
                    if (row % 2 != 0 || (table.ShowFirstColumn && excelRange.Column == table.Location.Column || table.ShowLastColumn && excelRange.Column == table.Location.LastColumn - 1))
                    {
                        if (excelRange.Column == table.Location.Column)
                        {
                            // On this branch the first column's left edge uses 198,89,17, the same
                            // value as the bottom and as the right edge of a column that is not
                            // emphasised.
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 198, 89, 17);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        // Emphasised columns get the white Medium right edge. Every other cell on
                        // this branch falls through to the thin 198,89,17 right edge.
                        if (table.ShowFirstColumn && excelRange.Column == table.Location.Column || table.ShowLastColumn && excelRange.Column == table.Location.LastColumn - 1)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 255, 255, 255);
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Medium;
                        }
                        else
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 198, 89, 17);
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                        }

                        // Both branches write the bottom as 198,89,17. A change to Dark3's darker
                        // tone must be made on both branches, or the horizontal lines will differ
                        // between odd and even rows.
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 198, 89, 17);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }
                    else
                    {
                        // On the even branch the first column's left edge uses the lighter
                        // 237,125,49, matching this branch's right edges.
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 198, 89, 17);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                        // Example: row = 2 in an interior column that is not emphasised ends with
                        // a 198,89,17 bottom and a 237,125,49 right edge.
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Dark4 uses 123,123,123 as its darker tone and 165,165,165 as its lighter one.
                // The branches otherwise match Dark1.
                case TableBuiltInStyles.TableStyleDark4:
                    if (row % 2 != 0 || (table.ShowFirstColumn && excelRange.Column == table.Location.Column || table.ShowLastColumn && excelRange.Column == table.Location.LastColumn - 1))
                    {
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 123, 123, 123);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        // On a one-column table with ShowFirstColumn true, the first clause
                        // matches because the cell sits at Location.Column. The second clause can
                        // match only when Location.LastColumn - 1 is a column of the table, which
                        // needs at least two columns.
                        if (table.ShowFirstColumn && excelRange.Column == table.Location.Column || table.ShowLastColumn && excelRange.Column == table.Location.LastColumn - 1)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 255, 255, 255);
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Medium;
                        }
                        else
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 123, 123, 123);
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                        }

                        // Example: an emphasised first-column cell on row = 2 ends with a 123-grey
                        // thin left edge, a white Medium right edge and a 123-grey thin bottom.
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 123, 123, 123);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }
                    else
                    {
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 165, 165, 165);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        // The bottom stays 123 grey on this branch while the sides use 165 grey.
                        // Higher RGB components give a paler line, so even rows look lighter only
                        // at their sides.
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 123, 123, 123);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 165, 165, 165);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Dark5 uses the same structure, with 191,143,0 as its darker tone and 255,192,0
                // as its lighter one.
                case TableBuiltInStyles.TableStyleDark5:
                    if (row % 2 != 0 || (table.ShowFirstColumn && excelRange.Column == table.Location.Column || table.ShowLastColumn && excelRange.Column == table.Location.LastColumn - 1))
                    {
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 191, 143, 0);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        // The white Medium right edge is the same in Dark1 to Dark7, so the only
                        // difference among these cases is their tone pair.
                        if (table.ShowFirstColumn && excelRange.Column == table.Location.Column || table.ShowLastColumn && excelRange.Column == table.Location.LastColumn - 1)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 255, 255, 255);
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Medium;
                        }
                        else
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 191, 143, 0);
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                        }

                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 191, 143, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }
                    else
                    {
                        // Even rows that are not emphasised get 255,192,0 on the first column's
                        // left edge and on every right edge. The bottom keeps the darker
                        // 191,143,0.
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 255, 192, 0);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 191, 143, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 255, 192, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Dark6 uses 48,84,150 for bottoms and odd-row sides, and 68,114,196 for even-row
                // sides.
                case TableBuiltInStyles.TableStyleDark6:
                    if (row % 2 != 0 || (table.ShowFirstColumn && excelRange.Column == table.Location.Column || table.ShowLastColumn && excelRange.Column == table.Location.LastColumn - 1))
                    {
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 48, 84, 150);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        // With both ShowFirstColumn and ShowLastColumn true, two columns per row
                        // take the white Medium right edge: Location.Column and
                        // Location.LastColumn - 1.
                        if (table.ShowFirstColumn && excelRange.Column == table.Location.Column || table.ShowLastColumn && excelRange.Column == table.Location.LastColumn - 1)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 255, 255, 255);
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Medium;
                        }
                        else
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 48, 84, 150);
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                        }

                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 48, 84, 150);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }
                    else
                    {
                        // Example: row = 10 at Location.Column with neither flag set gets a
                        // 68,114,196 left edge, a 68,114,196 right edge and a 48,84,150 bottom.
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 68, 114, 196);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 48, 84, 150);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 68, 114, 196);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Dark7 uses 84,130,53 as its darker tone and 112,173,71 as its lighter one,
                // arranged as in Dark1.
                case TableBuiltInStyles.TableStyleDark7:
                    if (row % 2 != 0 || (table.ShowFirstColumn && excelRange.Column == table.Location.Column || table.ShowLastColumn && excelRange.Column == table.Location.LastColumn - 1))
                    {
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 84, 130, 53);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        // The same grouped test is written out in full in every Dark case. A
                        // change to which columns count as emphasised must be repeated in the
                        // outer test and in this inner test for each of the seven cases.
                        if (table.ShowFirstColumn && excelRange.Column == table.Location.Column || table.ShowLastColumn && excelRange.Column == table.Location.LastColumn - 1)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 255, 255, 255);
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Medium;
                        }
                        else
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 84, 130, 53);
                            excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                        }

                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 84, 130, 53);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }
                    else
                    {
                        // Even rows that are not emphasised put 112,173,71 on the first column's
                        // left edge.
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 112, 173, 71);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        // The bottom uses 84,130,53 on both branches, as the other Dark cases do
                        // with their darker tone.
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 84, 130, 53);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 112, 173, 71);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleDark8:
                    // Dark8 to Dark11 ignore ShowFirstColumn and ShowLastColumn. Odd row values
                    // use the darker tone and even ones the lighter tone on all three edges, so
                    // every row is fully outlined. In C# the % result keeps the sign of the
                    // dividend, so a negative odd row gives -1 and still counts as odd here.
                    if (row % 2 != 0)
                    {
                        // Dark8 still limits the left edge to the first column, so the lines
                        // between columns come only from right edges.
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 166, 166, 166);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        // The right edge has no column test, so Location.LastColumn gets it as
                        // well. That gives the table an outer right line in the same tone as its
                        // inner dividers.
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 166, 166, 166);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                        // The bottom edge uses the same 166,166,166 as the sides, so an odd row is
                        // outlined in one tone.
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 166, 166, 166);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }
                    else
                    {
                        // Example: row = 4 at Location.Column gets its left, right and bottom
                        // edges in 217,217,217, while row = 5 gets 166,166,166 on the same three
                        // edges.
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 217, 217, 217);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 217, 217, 217);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                        // Every row writes its own bottom edge, so the line under a row takes that
                        // row's tone. An odd row is underlined in 166 grey and the even row below
                        // it in 217 grey.
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 217, 217, 217);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleDark9:
                    // Same pattern as Dark8: darker tone on odd rows, lighter tone on even rows,
                    // full outline on every row.
                    if (row % 2 != 0)
                    {
                        // Dark9 uses 189,215,238 on odd rows and 221,235,247 on even rows, for the
                        // left edge of the first column and for the right and bottom edges of
                        // every column.
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 189, 215, 238);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 189, 215, 238);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 189, 215, 238);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }
                    else
                    {
                        // Example: row = 2 at Location.Column gets 221,235,247 on all three edges,
                        // the paler of Dark9's two values.
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 221, 235, 247);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 221, 235, 247);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 221, 235, 247);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleDark10:
                    // Same pattern as Dark8, with grey tones.
                    if (row % 2 != 0)
                    {
                        // Dark10 uses 219,219,219 on odd rows and 237,237,237 on even rows. A row
                        // value of 0 counts as even, since 0 % 2 is 0.
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 219, 219, 219);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 219, 219, 219);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 219, 219, 219);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }
                    else
                    {
                        // Even rows use the 237 grey for the first column's left edge too, so the
                        // outer left line also changes tone from row to row.
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 237, 237, 237);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 237, 237, 237);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 237, 237, 237);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleDark11:
                    // Same pattern as Dark8, with blue tones.
                    if (row % 2 != 0)
                    {
                        // Dark11 uses 180,198,231 on odd rows and 217,225,242 on even rows, in the
                        // Dark8 arrangement.
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 180, 198, 231);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 180, 198, 231);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 180, 198, 231);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }
                    else
                    {
                        // Example: row = 8 in any column gets 217,225,242 right and bottom edges.
                        // Only the cell at Location.Column also gets the left edge.
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 217, 225, 242);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 217, 225, 242);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 217, 225, 242);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleLight1:
                    // Light1 to Light7 give a bottom edge only to the table's last row, in the
                    // style's strong colour. Rows above it get no horizontal line from this
                    // method.
                    if (excelRange.Row == table.Location.LastRow)
                    {
                        // Example: a cell whose Row equals Location.LastRow gets the thin 0,0,0
                        // bottom whatever value row holds. A cell one row higher gets no bottom
                        // edge from this case.
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }

                    // Odd row values get pale left and right edges; even rows get no edges here at
                    // all. On the last row both blocks can apply: row = 5 on Location.LastRow gets
                    // the black bottom plus the grey sides.
                    if (row % 2 != 0)
                    {
                        // Only odd row values reach here, and again only the first column gets a
                        // left edge. Even rows of a Light1 body get no vertical lines from this
                        // method.
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 217, 217, 217);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        // On odd rows every column, including Location.LastColumn, gets the
                        // 217,217,217 right edge.
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 217, 217, 217);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleLight2:
                    // Same layout as Light1: bottom edge only on the last row, pale sides only on
                    // odd rows.
                    if (excelRange.Row == table.Location.LastRow)
                    {
                        // Light2 uses 91,155,213 for the last-row bottom and 221,235,247 for the
                        // stripe sides.
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 91, 155, 213);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }

                    if (row % 2 != 0)
                    {
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 221, 235, 247);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 221, 235, 247);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light3 follows Light1, with a 237,125,49 last-row bottom and 252,228,214 stripe
                // sides.
                case TableBuiltInStyles.TableStyleLight3:
                    if (excelRange.Row == table.Location.LastRow)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }

                    // The last-row block writes only EdgeBottom and this stripe block writes only
                    // EdgeLeft and EdgeRight. Unlike the Medium cases, where two blocks both write
                    // EdgeRight, the two blocks here never assign the same edge.
                    if (row % 2 != 0)
                    {
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 252, 228, 214);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 252, 228, 214);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light4 uses a 165,165,165 last-row bottom and 237,237,237 stripe sides.
                case TableBuiltInStyles.TableStyleLight4:
                    if (excelRange.Row == table.Location.LastRow)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 165, 165, 165);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }

                    if (row % 2 != 0)
                    {
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 237, 237, 237);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 237, 237, 237);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light5 uses a 255,192,0 last-row bottom and 255,242,204 stripe sides.
                case TableBuiltInStyles.TableStyleLight5:
                    if (excelRange.Row == table.Location.LastRow)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 255, 192, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }

                    if (row % 2 != 0)
                    {
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 255, 242, 204);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 255, 242, 204);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light6 uses a 68,114,196 last-row bottom and 217,225,242 stripe sides.
                case TableBuiltInStyles.TableStyleLight6:
                    if (excelRange.Row == table.Location.LastRow)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 68, 114, 196);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }

                    if (row % 2 != 0)
                    {
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 217, 225, 242);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 217, 225, 242);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light7 uses a 112,173,71 last-row bottom and 226,239,218 stripe sides.
                case TableBuiltInStyles.TableStyleLight7:
                    if (excelRange.Row == table.Location.LastRow)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 112, 173, 71);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
                    }

                    // Example: row = 1 in a middle column gets only a 226,239,218 right edge. Row
                    // = 2 in the same column gets nothing from this case unless the cell sits on
                    // Location.LastRow.
                    if (row % 2 != 0)
                    {
                        if (excelRange.Column == table.Location.Column)
                        {
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 226, 239, 218);
                            excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                        }

                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 226, 239, 218);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleLight8:
                    // Light8 to Light14 give every cell a bottom edge, but a left edge only in the
                    // table's first column and a right edge only in its last, so interior columns
                    // have no vertical dividers, only horizontal lines and an outer frame.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                    // The bottom is written on every cell, the last row included, so the table's
                    // lower line here is the same thin 0,0,0 as the lines between rows.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    // Light8 reads neither row nor the ShowFirstColumn and ShowLastColumn flags,
                    // so every body row gets the same treatment, chosen only by column.
                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }

                    // On a one-column table Location.Column equals Location.LastColumn, so that
                    // single cell gets both the left and the right outer edge.
                    if (excelRange.Column == table.Location.LastColumn)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleLight9:
                    // Same layout as Light8: bottom on every cell, left and right only on the
                    // outer columns.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 91, 155, 213);
                    // Light9 uses 91,155,213 on all three edges, arranged as in Light8.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 91, 155, 213);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }

                    if (excelRange.Column == table.Location.LastColumn)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 91, 155, 213);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light10 repeats Light8 with 237,125,49 on all three edges.
                case TableBuiltInStyles.TableStyleLight10:
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }

                    // Example: on a three-column table, a cell at Location.Column + 1 gets only
                    // the bottom edge, with no left or right line from this case.
                    if (excelRange.Column == table.Location.LastColumn)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light11 repeats Light8 with 165,165,165.
                case TableBuiltInStyles.TableStyleLight11:
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 165, 165, 165);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 165, 165, 165);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }

                    if (excelRange.Column == table.Location.LastColumn)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 165, 165, 165);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light12 repeats Light8 with 255,192,0.
                case TableBuiltInStyles.TableStyleLight12:
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 255, 192, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 255, 192, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }

                    if (excelRange.Column == table.Location.LastColumn)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 255, 192, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light13 repeats Light8 with 68,114,196.
                case TableBuiltInStyles.TableStyleLight13:
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 68, 114, 196);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 68, 114, 196);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }

                    if (excelRange.Column == table.Location.LastColumn)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 68, 114, 196);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light14 repeats Light8 with 112,173,71.
                case TableBuiltInStyles.TableStyleLight14:
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 112, 173, 71);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 112, 173, 71);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }

                    if (excelRange.Column == table.Location.LastColumn)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 112, 173, 71);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleLight15:
                    // Light15 to Light21 draw a full grid in one colour: bottom and right on every
                    // cell, plus left on the first column to close the frame.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                    // As in Light8, the bottom has no last-row test, so the table's lowest body
                    // row is underlined like every other row.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    // The right edge has no column test. Interior cells get a vertical divider,
                    // and Location.LastColumn gets the outer right line from this same assignment.
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                    // Example: a cell at Location.Column gets all three edges, while any other
                    // column gets only bottom and right and takes its left line from its
                    // neighbour's right edge.
                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleLight16:
                    // Same layout as Light15: full one-colour grid.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 91, 155, 213);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 91, 155, 213);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                    // Light16 uses 91,155,213 on every edge it sets.
                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 91, 155, 213);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light17 repeats the Light15 layout with 237,125,49 on all three edges.
                case TableBuiltInStyles.TableStyleLight17:
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light18 repeats the Light15 layout with 165,165,165.
                case TableBuiltInStyles.TableStyleLight18:
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 165, 165, 165);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 165, 165, 165);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 165, 165, 165);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light19 repeats the Light15 layout, with 237,125,49 on every edge it sets.
                case TableBuiltInStyles.TableStyleLight19:
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light20 repeats the Light15 layout with 68,114,196.
                case TableBuiltInStyles.TableStyleLight20:
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 68, 114, 196);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 68, 114, 196);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 68, 114, 196);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Light21 repeats the Light15 layout with 112,173,71.
                case TableBuiltInStyles.TableStyleLight21:
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 112, 173, 71);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 112, 173, 71);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                    // Light15 to Light21 read neither row nor Location.LastRow, so the last body
                    // row is drawn exactly like the rows above it.
                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 112, 173, 71);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleMedium1:
                    // Medium1 to Medium7 give every cell a bottom edge in the style's outer
                    // colour, outer left and right edges on the table's first and last columns,
                    // and an inner right edge in a paler colour only on stripe rows.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                    // Every cell, the last row included, gets the thin 0,0,0 bottom here. Medium1
                    // has no separate rule for the last row.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    // The stripe right edge is set before the last-column check below, which
                    // relies on running second to restore the outer colour on the table's right
                    // side.
                    if (row % 2 != 0)
                    {
                        // Example: row = 3 in a middle column gets a 217,217,217 right edge, while
                        // row = 4 in the same column keeps whatever right edge excelStyle already
                        // had. Left and bottom edges do not change with parity.
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 217, 217, 217);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }

                    if (excelRange.Column == table.Location.Column)
                    {
                        // The first column's left edge is the outer 0,0,0 on every row, whatever
                        // the parity.
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }

                    // This block must stay after the stripe block above. On the table's last
                    // column it overwrites the pale stripe right edge with the outer black edge;
                    // if it ran first, odd rows would end with a pale line on the table's right
                    // side.
                    if (excelRange.Column == table.Location.LastColumn)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleMedium2:
                    // Same layout as Medium1, apart from the stripe parity noted below.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 91, 155, 213);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    // This style draws the pale inner right edge on even row values, the other
                    // parity from the Medium1 and Medium3 to Medium7 cases. Example: row = 2 gets
                    // the 155,194,230 edge, row = 3 gets none.
                    if (row % 2 == 0)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 155, 194, 230);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }

                    // The first column's left edge uses the outer 91,155,213 on every row.
                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 91, 155, 213);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }

                    // Same ordering rule as the other Medium cases: this runs after the stripe
                    // block so the table's last column ends with the outer blue right edge on
                    // every row.
                    if (excelRange.Column == table.Location.LastColumn)
                    {
                        // Example: at Location.LastColumn with row = 2, the stripe block first
                        // writes 155,194,230 and this block then replaces it with 91,155,213. With
                        // row = 3 only this block writes the right edge.
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 91, 155, 213);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleMedium3:
                    // Same layout as Medium1: outer bottom on every cell, pale inner right edges
                    // on odd rows.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                    // Medium3 uses 237,125,49 as its outer colour for the bottom, the first
                    // column's left edge and the last column's right edge.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    if (row % 2 != 0)
                    {
                        // Example: row = 5 in an interior column ends with a 252,228,214 right
                        // edge and a 237,125,49 bottom. Row = 6 in that column gets only the
                        // bottom.
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 252, 228, 214);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }

                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }

                    // Must follow the stripe block so the table's last column keeps the outer
                    // colour.
                    if (excelRange.Column == table.Location.LastColumn)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 237, 125, 49);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleMedium4:
                    // Medium4 uses 165,165,165 as its outer colour and 237,237,237 for the odd-row
                    // stripe right edge.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 165, 165, 165);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    if (row % 2 != 0)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 237, 237, 237);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }

                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 165, 165, 165);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }

                    // Must follow the stripe block so the table's last column keeps the outer
                    // colour.
                    if (excelRange.Column == table.Location.LastColumn)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 165, 165, 165);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleMedium5:
                    // Medium5 uses 255,192,0 as its outer colour and 255,242,204 for the odd-row
                    // stripe right edge.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 255, 192, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    if (row % 2 != 0)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 255, 242, 204);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }

                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 255, 192, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }

                    // Must follow the stripe block so the table's last column keeps the outer
                    // colour.
                    if (excelRange.Column == table.Location.LastColumn)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 255, 192, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleMedium6:
                    // Medium6 uses 68,114,196 as its outer colour and 217,225,242 for the odd-row
                    // stripe right edge.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 68, 114, 196);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    if (row % 2 != 0)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 217, 225, 242);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }

                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 68, 114, 196);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }

                    // Must follow the stripe block so the table's last column keeps the outer
                    // colour.
                    if (excelRange.Column == table.Location.LastColumn)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 68, 114, 196);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleMedium7:
                    // Medium7 uses 112,173,71 as its outer colour and 226,239,218 for the odd-row
                    // stripe right edge.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 112, 173, 71);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    if (row % 2 != 0)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 226, 239, 218);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }

                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 112, 173, 71);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }

                    // Must follow the stripe block so the table's last column keeps the outer
                    // colour.
                    if (excelRange.Column == table.Location.LastColumn)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 112, 173, 71);
                        excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Seven labels share the block below, so a change to it affects Medium8 to
                // Medium14 at once. Splitting one style out means giving it its own case before
                // the shared block is reached.
                case TableBuiltInStyles.TableStyleMedium8:
                case TableBuiltInStyles.TableStyleMedium9:
                case TableBuiltInStyles.TableStyleMedium10:
                case TableBuiltInStyles.TableStyleMedium11:
                case TableBuiltInStyles.TableStyleMedium12:
                case TableBuiltInStyles.TableStyleMedium13:
                case TableBuiltInStyles.TableStyleMedium14:
                    // Medium8 to Medium14 share one block: thin white bottom and right edges on
                    // every cell and a white left edge on the first column, so body cells are
                    // divided by white lines.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    // The right edge has no column test, so Location.LastColumn also ends with a
                    // white right edge. These styles set no frame colour apart from the inner
                    // lines.
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 255, 255, 255);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                    // The left edge is set only on the first column; interior lines come from the
                    // white right edges above.
                    if (excelRange.Column == table.Location.Column)
                    {
                        // Example: a cell at Location.Column gets white left, right and bottom
                        // edges, while its neighbour gets only white right and bottom edges.
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 255, 255, 255);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                case TableBuiltInStyles.TableStyleMedium15:
                    // Medium15 draws a black grid on every cell; the last row's bottom is then
                    // made thick below.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                    // Example: on a cell at Location.LastRow this thin bottom is written first and
                    // then replaced by the Thick one further down. On any other row it stays Thin.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    // The right edge has no column test, so every column, Location.LastColumn
                    // included, gets a thin black right line.
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                    // Left edge only on the first column closes the black frame on the table's
                    // left side.
                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }

                    // Runs after the general bottom edge set at the top of this case, so on the
                    // last row the thin black bottom becomes Thick. Reversing the two would leave
                    // the last row Thin.
                    if (excelRange.Row == table.Location.LastRow)
                    {
                        // Only the line style changes to Thick. The colour written here is the
                        // same 0,0,0 set at the top of this case.
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thick;
                    }
                    break;
                // Six labels share this block, so these styles get identical body borders from
                // this method whatever colours they use elsewhere.
                case TableBuiltInStyles.TableStyleMedium16:
                case TableBuiltInStyles.TableStyleMedium17:
                case TableBuiltInStyles.TableStyleMedium18:
                case TableBuiltInStyles.TableStyleMedium19:
                case TableBuiltInStyles.TableStyleMedium20:
                case TableBuiltInStyles.TableStyleMedium21:
                    // Medium16 to Medium21 touch only the bottom edge of the table's last row, as
                    // a thick black line. All other body cells, and the left and right edges of
                    // every cell, come back exactly as they were passed in.
                    if (excelRange.Row == table.Location.LastRow)
                    {
                        // Example: a TableStyleMedium18 cell at Location.LastRow gets a thick
                        // 0,0,0 bottom, while the same column one row up leaves this method
                        // unchanged.
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thick;
                    }
                    break;
                case TableBuiltInStyles.TableStyleMedium22:
                    // Medium22 to Medium28 draw the same one-colour grid as Light15 to Light21,
                    // each in its own pale tone.
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                    // Medium22 writes 0,0,0 on each edge it sets, with the left edge only on the
                    // first column.
                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 0, 0, 0);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Medium23 uses 189,215,238 on all three edges, with the left edge only on the
                // first column.
                case TableBuiltInStyles.TableStyleMedium23:
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 189, 215, 238);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 189, 215, 238);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 189, 215, 238);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Medium24 uses 248,203,173 on all three edges.
                case TableBuiltInStyles.TableStyleMedium24:
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 248, 203, 173);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 248, 203, 173);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 248, 203, 173);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Medium25 uses 219,219,219 on all three edges.
                case TableBuiltInStyles.TableStyleMedium25:
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 219, 219, 219);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 219, 219, 219);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 219, 219, 219);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Medium26 uses 255,230,153 on all three edges.
                case TableBuiltInStyles.TableStyleMedium26:
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 255, 230, 153);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 255, 230, 153);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 255, 230, 153);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Medium27 uses 180,198,231 on all three edges.
                case TableBuiltInStyles.TableStyleMedium27:
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 180, 198, 231);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 180, 198, 231);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 180, 198, 231);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Medium28 uses 198,224,180 on all three edges.
                case TableBuiltInStyles.TableStyleMedium28:
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = Color.FromArgb(255, 198, 224, 180);
                    excelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;

                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = Color.FromArgb(255, 198, 224, 180);
                    excelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;

                    // Like Light15 to Light21, the Medium22 to Medium28 cases read neither row,
                    // ShowFirstColumn, ShowLastColumn nor Location.LastRow. Only the first-column
                    // test varies the result.
                    if (excelRange.Column == table.Location.Column)
                    {
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = Color.FromArgb(255, 198, 224, 180);
                        excelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
                    }
                    break;
                // Any style without a case here returns without touching excelStyle, so its cells
                // keep the borders they already had.
                default:
                    // This path neither throws nor reads table or excelRange, so an unhandled
                    // style with a null table or range returns quietly, unlike every handled
                    // style.
                    break;
            }
        }
    }
}
