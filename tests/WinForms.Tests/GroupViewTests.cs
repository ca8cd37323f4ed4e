/*
 * Checks GroupView selection, scrolling, drag and drop and themed painting by raising its mouse
 * handlers directly, with no shown form. Create fills a view with one-line items, and RowHeight
 * gives the row height the tests expect, so positions are computed as a 2-pixel top margin plus
 * whole rows. Selection shows in SelectedItem, in GroupViewItemSelected and in the accessible
 * objects of the items.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The group view: a click selects an item; items are scrolled to and dragged to another place.
    /// </summary>
    [Collection("Windows")]
    public class GroupViewTests
    {
        private static GroupView Create(int count)
        {
            // SmallImageView and ButtonView give one row per item; image index -1 means no image.
            var view = new GroupView { Size = new Size(120, 200), SmallImageView = true, ButtonView = true };
            for (int i = 0; i < count; i++)
            {
                view.GroupViewItems.Add(new GroupViewItem("Item " + i, -1));
            }
            return view;
        }

        /// <summary>
        /// A left-button event with one click at (x, y), passed to the named mouse handler.
        /// </summary>
        private static void Press(Control control, string method, int x, int y)
        {
            TabBarTests.Raise(control, method, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        private static int RowHeight(GroupView view)
        {
            // The larger of 16 and the font height, plus 8; with a font 13 high a row is 24 high.
            return System.Math.Max(16, view.Font.Height) + 8;
        }

        [Fact]
        public void ClickingAnItemSelectsIt()
        {
            using (GroupView view = Create(4))
            {
                int selected = -1;
                view.GroupViewItemSelected += (sender, e) => selected = view.SelectedItem;
                // With rows 24 high: 2 + 48 + 3 gives 53, 3 pixels into the third row, item 2.
                int y = 2 + RowHeight(view) * 2 + 3;

                Press(view, "OnMouseDown", 30, y);
                Press(view, "OnMouseUp", 30, y);

                Assert.Equal(2, selected);
                Assert.Equal(2, view.SelectedItem);
                Assert.Equal(AccessibleStates.Selected | AccessibleStates.Selectable, view.AccessibilityObject.GetChild(2).State);
            }
        }

        [Fact]
        public void ItemsOutOfViewAreScrolledToAndADraggedItemTakesItsNewPlace()
        {
            using (GroupView view = Create(20))
            {
                view.AllowDragDrop = true;
                // Item 19 lies below the 200-pixel view, so it is not Selectable until it has been
                // scrolled to.
                Assert.False(view.AccessibilityObject.GetChild(19).State.HasFlag(AccessibleStates.Selectable));
                view.EnsureVisible(19);
                Assert.True(view.AccessibilityObject.GetChild(19).State.HasFlag(AccessibleStates.Selectable));
                // Scrolling back to the top makes the row positions below count from item 0 again.
                view.EnsureVisible(0);

                int row = RowHeight(view);
                view.SelectedItem = 0;
                // With rows 24 high, the press is at y 14 on item 0 and the drop at 2 + 72 + 2, y
                // 76, on item 3.
                Press(view, "OnMouseDown", 30, 2 + row / 2);
                TabBarTests.Raise(view, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 30, 2 + row * 3 + 2, 0));
                Press(view, "OnMouseUp", 30, 2 + row * 3 + 2);

                // The dragged item lands in front of the item it was dropped on, at index 2, and
                // the selection follows it there.
                Assert.Equal(new[] { "Item 1", "Item 2", "Item 0", "Item 3" }, view.GroupViewItems.Cast<GroupViewItem>().Take(4).Select(i => i.Text));
                Assert.Equal(2, view.SelectedItem);
            }
        }

        [Fact]
        public void AThemedSelectedItemUnderTheMouseKeepsItsSelectedBackground()
        {
            using (GroupView view = Create(4))
            {
                view.ThemeName = "Office2019Colorful";
                int y = 2 + RowHeight(view) + 3;
                Press(view, "OnMouseDown", 30, y);
                Press(view, "OnMouseUp", 30, y);
                // A move with no button down puts the pointer over the selected item, as a hover
                // would.
                TabBarTests.Raise(view, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 30, y, 0));

                using (var bitmap = new Bitmap(view.Width, view.Height))
                {
                    view.DrawToBitmap(bitmap, new Rectangle(Point.Empty, view.Size));
                    Assert.Equal(1, view.SelectedItem);
                    // The pixel 12 from the right edge on that row still has the theme's selected
                    // back colour, not a hover colour.
                    Assert.Equal(view.ThemeStyle.ItemStyle.SelectedBackColor.ToArgb(), bitmap.GetPixel(view.Width - 12, y).ToArgb());
                }
            }
        }
    }
}
