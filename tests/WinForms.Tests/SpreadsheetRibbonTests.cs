/*
 * Builds a form holding a spreadsheet with the ribbon bound to it, opens a workbook, then drives
 * ribbon controls and checks both the worksheet's cell styles and the controls' checked state. The
 * bold test clicks the button with the mouse and moves the current cell, so the button's state is
 * read back from whichever cell is current; the orientation test clicks menu items directly and
 * checks the stored rotation angles.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The spreadsheet's ribbon joined to a spreadsheet: a ribbon button clicked formats the
    /// selected cells, and the button follows the state of the current cell.
    /// </summary>
    [Collection("Windows")]
    public class SpreadsheetRibbonTests
    {
        [Fact]
        public void BoldButtonBoldsTheSelectionAndFollowsTheCurrentCell()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = SpreadsheetJobTests.Show(form);
                var ribbon = new SpreadsheetRibbon { Spreadsheet = spreadsheet };
                form.ClientSize = new Size(1000, 720);
                form.Controls.Add(ribbon);
                spreadsheet.Open(SpreadsheetJobTests.Workbook());
                // Lets queued window messages run so the opened workbook is shown before its
                // active grid is read.
                Application.DoEvents();
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                var sheet = grid.Worksheet;
                // The ribbon holds several tool strips; the one whose items include the bold
                // button's key is taken, and clicks are sent to that strip.
                ToolStrip strip = JobTests.Find<ToolStrip>(ribbon).First(s => s.Items.ContainsKey("BoldToolStripButton"));
                var bold = (ToolStripButton)strip.Items["BoldToolStripButton"];

                // Cells(2, 1, 3, 1) covers rows 2 to 3 of column 1, that is A2:A3, as the asserts
                // below read back.
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cells(2, 1, 3, 1));
                Assert.False(bold.Checked);
                // The click point is the button's centre in the strip's coordinates, since a
                // ToolStripItem's Bounds are relative to its owner.
                Mouse.Click(strip, Mouse.Centre(bold.Bounds));

                Assert.True(sheet.Range["A2"].CellStyle.Font.Bold);
                Assert.True(sheet.Range["A3"].CellStyle.Font.Bold);
                // A4, just below the range, stays plain, so only the selected cells were
                // formatted.
                Assert.False(sheet.Range["A4"].CellStyle.Font.Bold);
                Assert.True(bold.Checked);

                // Another cell made current: the button shows that cell's font.
                grid.CurrentCell.MoveCurrentCell(2, 2);
                // Pumps messages so the ribbon can refresh from the new current cell, row 2 column
                // 2, which lies outside the bolded range.
                Application.DoEvents();
                Assert.False(bold.Checked);

                // Clicked again on a bold cell, the button takes the bold away.
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cell(2, 1));
                Assert.True(bold.Checked);
                Mouse.Click(strip, Mouse.Centre(bold.Bounds));
                Assert.False(sheet.Range["A2"].CellStyle.Font.Bold);
                Assert.False(bold.Checked);
            }
        }

        [Fact]
        public void OrientationItemsTurnTheTextAsTheWorkbookCountsAngles()
        {
            using (var form = new Form())
            {
                Spreadsheet spreadsheet = SpreadsheetJobTests.Show(form);
                var ribbon = new SpreadsheetRibbon { Spreadsheet = spreadsheet };
                form.Controls.Add(ribbon);
                spreadsheet.Open(SpreadsheetJobTests.Workbook());
                Application.DoEvents();
                SpreadsheetGrid grid = spreadsheet.ActiveGrid;
                // Flattens every drop-down item of every strip into its menu items so the
                // orientation entries can be found by name.
                var items = JobTests.Find<ToolStrip>(ribbon).SelectMany(s => s.Items.OfType<ToolStripDropDownItem>())
                    .SelectMany(i => i.DropDownItems.OfType<ToolStripMenuItem>()).ToList();
                var counterclockwise = items.Single(i => i.Name == "CounterClockwiseToolStripMenuItem");
                var up = items.Single(i => i.Name == "RotateTextUpToolStripMenuItem");

                // A workbook's angles 1 to 90 turn the text counterclockwise, 90 being text up.
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cell(2, 1));
                // PerformClick raises the item's Click without going through the mouse.
                counterclockwise.PerformClick();
                Assert.Equal(45, grid.Worksheet.Range["A2"].CellStyle.Rotation);
                Assert.True(counterclockwise.Checked);
                SpreadsheetJobTests.Select(grid, GridRangeInfo.Cell(3, 1));
                up.PerformClick();
                Assert.Equal(90, grid.Worksheet.Range["A3"].CellStyle.Rotation);
                Assert.True(up.Checked);
            }
        }
    }
}
