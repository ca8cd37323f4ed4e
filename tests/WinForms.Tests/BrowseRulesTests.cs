/*
 * Drives four browsing controls through their rules. The carousel, navigation view and combo boxes
 * are never put on a form. The task box test clicks points worked out from the box's own layout
 * rectangles. The carousel and combo box are stepped by raising their key handlers, and the
 * navigation view is walked through its history and its path lookup. A last test draws a combo box
 * to a bitmap and reads one pixel to see which border colour the theme settings chose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.Navigation;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The rules of the browsing controls: when a task box toggles and takes clicks, which item a
    /// carousel keeps in front, how the address bar's history and typed paths go, and how the
    /// combo box chooses by keys and typing.
    /// </summary>
    [Collection("Windows")]
    public class BrowseRulesTests
    {
        [Fact]
        public void TaskBoxTogglesOnlyWithItsButtonAndTakesNoItemClicksWhileCollapsed()
        {
            using (var form = new Form())
            {
                var bar = new XPTaskBar { Dock = DockStyle.Fill };
                var box = new XPTaskBarBox { Text = "Tasks" };
                box.Items.Add("Copy");
                bar.Controls.Add(box);
                form.Controls.Add(bar);
                form.Show();
                XPTaskBarItem clicked = null;
                box.ItemClick += (sender, e) => clicked = e.XPTaskBarItem;
                object buttonSender = null;
                var button = new XPTaskBarCustomButton(7, "Pin", new Bitmap(12, 12), null, box);
                button.Click += (sender, e) => buttonSender = sender;
                box.CustomButtons.Add(button);
                // RefreshLayout gives the custom button and the item their bounds before they are
                // clicked.
                box.RefreshLayout();

                // A click on the custom button is the button's, not the header's.
                Mouse.Click(box, Mouse.Centre(button.Bounds));
                Assert.Same(box, buttonSender);
                Assert.False(box.Collapsed);

                // The item's bounds are read while the box is expanded, because collapsing leaves
                // only the header.
                Rectangle item = box.Items[0].Bounds;
                Mouse.Click(box, Mouse.Centre(box.HeaderRectangle));
                Assert.True(box.Collapsed);
                Assert.Equal(box.HeaderRectangle.Height, box.Height);
                Mouse.Click(box, Mouse.Centre(item));
                Assert.Null(clicked);

                box.Collapsed = false;
                // With the collapse button hidden, a header click no longer toggles the box, and
                // items take clicks again.
                box.ShowCollapseButton = false;
                Mouse.Click(box, Mouse.Centre(box.HeaderRectangle));
                Assert.False(box.Collapsed);
                Mouse.Click(box, Mouse.Centre(box.Items[0].Bounds));
                Assert.Same(box.Items[0], clicked);
            }
        }

        [Fact]
        public void CarouselKeepsItsFrontItemWhenAnotherGoesAndWrapsRoundWithTheKeys()
        {
            using (var carousel = new Carousel())
            {
                foreach (string name in new[] { "a", "b", "c", "d" })
                {
                    carousel.Items.Add(new Panel { Text = name });
                }
                // Trace: with items a b c d, index 2 is c. Removing a shifts c to index 1, but c
                // stays selected. Removing c itself moves the selection to d, the item that takes
                // its place.
                carousel.SelectedIndex = 2;
                carousel.Items.Remove(carousel.Items[0]);
                Assert.Equal("c", carousel.SelectedItem.Text);
                carousel.Items.Remove(carousel.SelectedItem);
                Assert.Equal("d", carousel.SelectedItem.Text);

                // With b and d left and d selected, Right wraps round to b and Left wraps back to
                // d. Clearing leaves no selection, so SelectedIndex is -1.
                TabBarTests.Raise(carousel, "OnKeyDown", new KeyEventArgs(Keys.Right));
                Assert.Equal("b", carousel.SelectedItem.Text);
                TabBarTests.Raise(carousel, "OnKeyDown", new KeyEventArgs(Keys.Left));
                Assert.Equal("d", carousel.SelectedItem.Text);
                carousel.Items.Clear();
                Assert.Equal(-1, carousel.SelectedIndex);
            }
        }

        [Fact]
        public void AddressBarHistoryDropsTheForwardBarsOnANewVisitAndAnUnknownPathGoesNowhere()
        {
            using (var view = new NavigationView())
            {
                Bar computer = view.Bars.Add("This PC");
                Bar documents = computer.Bars.Add("Documents");
                Bar pictures = computer.Bars.Add("Pictures");
                view.SelectedBar = computer;
                view.SelectedBar = documents;
                // The history is This PC, then Documents. Going back leaves Documents ahead, and
                // visiting Pictures from there drops it, so Back then returns to This PC.
                view.GoBack();
                Assert.Same(computer, view.SelectedBar);
                Assert.True(view.CanGoForward);
                view.SelectedBar = pictures;
                Assert.False(view.CanGoForward);
                view.GoBack();
                Assert.Same(computer, view.SelectedBar);

                view.GoForward();
                view.GoUp();
                Assert.Same(computer, view.SelectedBar);
                // Path lookup ignores case, surrounding spaces and a trailing separator. A path
                // with an unknown last name gives null rather than the nearest bar.
                Assert.Same(documents, view.FindBar(" THIS PC \\documents\\"));
                Assert.Null(view.FindBar("This PC\\Music"));
            }
        }

        [Fact]
        public void ComboBoxChoosesATypedItemTextAndStopsAtTheEndsOfItsList()
        {
            using (var combo = new ComboBoxAdv())
            {
                combo.Items.AddRange(new object[] { "Small", "Large" });
                int changes = 0;
                combo.SelectedIndexChanged += (sender, e) => changes++;
                // A partial text selects nothing. The full text in a different case selects Large
                // and raises one change.
                combo.Text = "lar";
                Assert.Equal(-1, combo.SelectedIndex);
                combo.Text = "large";
                Assert.Equal("Large", combo.SelectedItem);
                Assert.Equal(1, changes);

                // Down on the last item stays at index 1 with no new change. Of the two Ups, the
                // first reaches Small and the second, at the top, changes nothing, so the count
                // only reaches 2.
                TabBarTests.Raise(combo, "OnKeyDown", new KeyEventArgs(Keys.Down));
                Assert.Equal(1, combo.SelectedIndex);
                Assert.Equal(1, changes);
                TabBarTests.Raise(combo, "OnKeyDown", new KeyEventArgs(Keys.Up));
                TabBarTests.Raise(combo, "OnKeyDown", new KeyEventArgs(Keys.Up));
                Assert.Equal("Small", combo.Text);
                Assert.Equal(2, changes);
            }
        }

        [Fact]
        public void ComboBoxesTakeTheirThemeStyleColoursOnlyUnderAVisualStyleTheme()
        {
            // A ThemeStyle border colour shows only under a ThemeName that uses it.
            // Office2019Black shows the blue, while Metro, like no theme name, falls back to the
            // Office2016Black colour table.
            Color blue = Color.FromArgb(0, 120, 215);
            using (var combo = new ComboBoxAdv { Style = Syncfusion.Windows.Forms.VisualStyle.Office2016Black, Size = new Size(120, 22) })
            using (var fonts = new FontComboBox { BackColor = Color.White })
            {
                combo.ThemeStyle.EditorStyle.BorderColor = blue;
                Color table = ComboBoxAdvRenderer.GetColorTable(Syncfusion.Windows.Forms.VisualStyle.Office2016Black).ComboBoxEnableBorderColor;
                Assert.Equal(table.ToArgb(), BorderOf(combo).ToArgb());
                combo.ThemeName = "Office2019Black";
                Assert.Equal(blue.ToArgb(), BorderOf(combo).ToArgb());
                combo.ThemeName = "Metro";
                Assert.Equal(table.ToArgb(), BorderOf(combo).ToArgb());

                fonts.ThemeStyle.EditorStyle.BackColor = Color.Beige;
                // The font combo takes the ThemeStyle back colour under Office2019Colorful and
                // returns to its own White once the theme name is cleared.
                fonts.ThemeName = "Office2019Colorful";
                Assert.Equal(Color.Beige.ToArgb(), fonts.BackColor.ToArgb());
                fonts.ThemeName = string.Empty;
                Assert.Equal(Color.White.ToArgb(), fonts.BackColor.ToArgb());
            }
        }

        /// <summary>
        /// Draws the control off screen and returns the pixel at its left edge, halfway down, which
        /// is read as the border colour.
        /// </summary>
        private static Color BorderOf(Control control)
        {
            using (var picture = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(picture, new Rectangle(Point.Empty, control.Size));
                return picture.GetPixel(0, control.Height / 2);
            }
        }
    }
}
