/*
 * Tests three colour picker pieces. A ColorPickerButton has its palette found through its private
 * colorUI field and pressed near the top-left corner. A ColorUIControl must show tabs that follow
 * the requested ColorGroups and keep its list selections in step with SelectedColor. A
 * ColorPickerUIAdv must have its accessibility hit test name the group under each group's centre.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The colour picker: the button drops a colour control down, and the colour picked there
    /// becomes the button's.
    /// </summary>
    [Collection("Windows")]
    public class ColorPickerTests
    {
        [Fact]
        public void ColorPickerButtonPicksAColourFromItsDropDown()
        {
            using (var form = new Form())
            {
                var button = new ColorPickerButton { Text = "Colour", Size = new Size(120, 30), SelectedColor = Color.Red };
                form.Controls.Add(button);
                form.Show();
                int picked = 0;
                button.ColorSelected += (sender, e) => picked++;

                button.PerformClick();
                Assert.True(button.IsDroppedDown);
                // The palette panel is found by its type name among the descendants of the private
                // colour control, which colorUIForTests reaches.
                Control palette = JobTests.Find<Control>(button.colorUIForTests()).First(c => c.GetType().Name == "PalettePanel");
                // A press at 6,6 lands on the first palette cell, which should hold
                // CustomColors[0]. Picking it raises ColorSelected once and closes the drop-down.
                TabBarTests.Raise(palette, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 6, 6, 0));

                Assert.Equal(1, picked);
                Assert.Equal(ColorUIControl.CustomColors[0], button.SelectedColor);
                Assert.False(button.IsDroppedDown);
            }
        }

        [Fact]
        public void TheGroupsAskedForGetATabAndAListPickIsTaken()
        {
            using (var colors = new ColorUIControl { ColorGroups = ColorUIGroups.StandardColors | ColorUIGroups.SystemColors })
            {
                TabControl tabs = colors.Controls.OfType<TabControl>().Single();
                // Only the two groups asked for become tabs, in the order Standard then System.
                Assert.Equal(new[] { "Standard", "System" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));

                colors.SelectedColorGroup = ColorUISelectedGroup.SystemColors;
                Assert.Equal("System", tabs.SelectedTab.Text);

                Color chosen = Color.Empty;
                colors.ColorSelected += (sender, e) => chosen = colors.SelectedColor;
                ListBox standard = JobTests.Find<ListBox>(tabs.TabPages[0]).Single();
                standard.SelectedItem = Color.Teal;
                Assert.Equal(Color.Teal, chosen);

                // Setting a system colour selects it in the System list and clears the selection
                // in the Standard list.
                colors.SelectedColor = SystemColors.Window;
                ListBox system = JobTests.Find<ListBox>(tabs.TabPages[1]).Single();
                Assert.Equal(SystemColors.Window, system.SelectedItem);
                Assert.Null(standard.SelectedItem);
            }
        }

        [Fact]
        public void AScreenReaderPointingAtAGroupOfTheColourPaletteFindsThatGroup()
        {
            using (var form = new Form { ClientSize = new Size(600, 450) })
            {
                var palette = new ColorPickerUIAdv { Location = new Point(300, 100), Size = new Size(220, 290) };
                form.Controls.Add(palette);
                form.Show();
                Application.DoEvents();

                // Hidden groups and groups with empty bounds are skipped, as no point lies inside
                // them.
                foreach (ColorUIAdvGroup group in palette.Groups.Where(g => g.Visible && !g.Bounds.IsEmpty))
                {
                    // HitTest takes screen coordinates, so each group's centre is converted from
                    // the palette's client coordinates.
                    Point centre = palette.PointToScreen(new Point(group.Bounds.X + group.Bounds.Width / 2, group.Bounds.Y + group.Bounds.Height / 2));
                    Assert.Equal(group.Name, palette.AccessibilityObject.HitTest(centre.X, centre.Y).Name);
                }
            }
        }
    }

    internal static class ColorPickerButtonAccess
    {
        /// <summary>
        /// Reads the button's private colorUI field by reflection.
        /// </summary>
        public static ColorUIControl colorUIForTests(this ColorPickerButton button)
        {
            return (ColorUIControl)typeof(ColorPickerButton).GetField("colorUI", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(button);
        }
    }
}
