/*
 * Drives the smaller tool controls with the Mouse helper's clicks and drags, as a user would, then
 * checks the limits they keep: clamping, selection order, cancellation and layout. Most tests put
 * one control on a shown form, read a hit rectangle the control exposes, and click its centre
 * through Mouse.Centre. They then assert on the resulting state and events. The private helpers
 * WaitFor, which pumps messages until a condition holds, and Navigator, which builds a two-level
 * TreeNavigator, serve the later tests.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The tools' smaller controls, each doing its job with the mouse as a user does; then the
    /// rules those jobs rest on.
    /// </summary>
    [Collection("Windows")]
    public class ToolControlsTests
    {
        [Fact]
        public void CheckBoxAndRadioButtonsToggleWhenClicked()
        {
            using (var form = new Form())
            {
                var box = new CheckBoxAdv { Text = "Copy", ThreeState = true };
                var plain = new RadioButtonAdv { Text = "Plain", Checked = true, Location = new Point(0, 30) };
                var html = new RadioButtonAdv { Text = "HTML", Location = new Point(0, 60), ThemeName = "Office2016Black" };
                form.Controls.AddRange(new Control[] { box, plain, html });
                form.Show();

                // Select is lazy, so the three clicks happen only when ToArray enumerates it, each
                // click followed by a read of the state. With ThreeState the box cycles from
                // Unchecked to Checked, then Indeterminate, then back to Unchecked.
                var states = new[] { CheckState.Checked, CheckState.Indeterminate, CheckState.Unchecked }.Select(s =>
                {
                    Mouse.Click(box, Mouse.Centre(box.TickBoxRect));
                    return box.CheckState;
                });
                Assert.Equal(new[] { CheckState.Checked, CheckState.Indeterminate, CheckState.Unchecked }, states.ToArray());

                // The two radio buttons share a parent, and checking HTML clears Plain even though
                // their ThemeName values differ.
                Mouse.Click(html, Mouse.Centre(html.RadioRectBox));
                Assert.True(html.Checked);
                Assert.False(plain.Checked);
            }
        }

        [Fact]
        public void ToggleButtonSwitchesOnAndOffWhenClicked()
        {
            using (var form = new Form())
            {
                var toggle = new ToggleButton { Text = "Wi-Fi", ThemeName = "Office2016Colorful" };
                int changes = 0;
                toggle.ToggleStateChanged += (s, e) => changes++;
                form.Controls.Add(toggle);
                form.Show();

                Mouse.Click(toggle, Mouse.Centre(toggle.ClientRectangle));
                Assert.Equal(ToggleButtonState.Active, toggle.ToggleState);
                // Active puts the slider in the right half of the button.
                Assert.True(toggle.SliderBounds.X > toggle.Width / 2);
                Mouse.Click(toggle, Mouse.Centre(toggle.ClientRectangle));
                Assert.Equal(ToggleButtonState.Inactive, toggle.ToggleState);
                Assert.Equal(2, changes);
            }
        }

        [Fact]
        public void SplitButtonDropsItsMenuFromTheArrowAndClicksFromTheButton()
        {
            using (var form = new Form())
            {
                var split = new SplitButton { Text = "Paste", Size = new Size(120, 28) };
                split.DropDownItems.Add("Paste values");
                string picked = null;
                int clicks = 0;
                split.DropDownItemClicked += (s, e) => picked = e.ClickedItem.Text;
                split.Click += (s, e) => clicks++;
                form.Controls.Add(split);
                form.Show();

                // A click on the arrow opens the list without raising Click.
                Mouse.Click(split, Mouse.Centre(split.DropDownButtonBounds));
                Assert.True(split.IsDroppedDown);
                Assert.Equal(0, clicks);
                // Choosing an item reports its text and closes the list. A later click at (10,
                // 10), on the button part, raises Click and leaves the list shut.
                Mouse.Click(split.DropDown, Mouse.Centre(split.DropDownItems[0].Bounds));
                Assert.Equal("Paste values", picked);
                Assert.False(split.IsDroppedDown);

                Mouse.Click(split, new Point(10, 10));
                Assert.Equal(1, clicks);
                Assert.False(split.IsDroppedDown);
            }
        }

        [Fact]
        public void ToolStripSplitButtonClicksFromItsImageAndDropsFromItsText()
        {
            using (var form = new Form())
            {
                var strip = new ToolStrip { AutoSize = false, Height = 70 };
                var split = new ToolStripSplitButtonEx("Paste");
                split.DropDownItems.Add("Paste link");
                int clicks = 0;
                string picked = null;
                split.Click += (s, e) => clicks++;
                split.DropDownItemClicked += (s, e) => picked = e.ClickedItem.Text;
                strip.Items.Add(split);
                form.Controls.Add(strip);
                form.Show();

                // ButtonBounds is relative to the item, so it is shifted by the item's place on
                // the strip before the click: bounds (20, 0, 40, 60) on an item at (3, 2) become
                // (23, 2, 40, 60). On this button the text part drops the list and the image part
                // raises Click.
                Rectangle text = split.ButtonBounds;
                text.Offset(split.Bounds.Location);
                Mouse.Click(strip, Mouse.Centre(text));
                Assert.True(split.DropDown.Visible);
                Assert.Equal(0, clicks);
                Mouse.Click(split.DropDown, Mouse.Centre(split.DropDownItems[0].Bounds));
                Assert.Equal("Paste link", picked);
                // After a pick, the button state is back to Normal.
                Assert.Equal(ToolStripSplitButtonEx.SplitButtonState.Normal, split.ButtonState);

                Rectangle image = split.ImageBounds;
                image.Offset(split.Bounds.Location);
                Mouse.Click(strip, Mouse.Centre(image));
                Assert.Equal(1, clicks);
                Assert.False(split.DropDown.Visible);
            }
        }

        [Fact]
        public void RangeSliderKeepsItsRangeWhenAThumbIsDraggedPastTheOther()
        {
            using (var form = new Form())
            {
                var slider = new RangeSlider { Size = new Size(300, 50), Maximum = 100, SliderMin = 20, SliderMax = 60 };
                form.Controls.Add(slider);
                form.Show();

                Point start = Mouse.Centre(slider.MinThumbBounds);
                // Dragging the lower thumb to the far right stops it at the upper thumb, 60, and
                // the upper thumb stays put.
                Mouse.Drag(slider, start, new Point(slider.Width - 2, start.Y));
                Assert.Equal(60, slider.SliderMin);
                Assert.Equal(60, slider.SliderMax);

                Point end = Mouse.Centre(slider.MaxThumbBounds);
                // Dragging the upper thumb past the control's right edge clamps it to Maximum,
                // 100.
                Mouse.Drag(slider, end, new Point(slider.Width + 50, end.Y));
                Assert.Equal(100, slider.SliderMax);
            }
        }

        [Fact]
        public void RangeSliderClampsItsRangeToItsLimits()
        {
            var slider = new RangeSlider { Maximum = 100, SliderMin = 20, SliderMax = 60 };
            // Each setter clamps against the other thumb and the limits. SliderMin 80 stops at
            // SliderMax 60, and SliderMax 10 stops at SliderMin 60. Maximum 50 pulls both thumbs
            // to 50, and Minimum 70 pushes Maximum and both thumbs up to 70. SetRange(-5, 500)
            // then leaves the thumbs at 70. No form is needed for any of this.
            slider.SliderMin = 80;
            Assert.Equal(60, slider.SliderMin);
            slider.SliderMax = 10;
            Assert.Equal(60, slider.SliderMax);
            slider.Maximum = 50;
            Assert.Equal(new[] { 50, 50 }, new[] { slider.SliderMin, slider.SliderMax });
            slider.Minimum = 70;
            Assert.Equal(new[] { 70, 70, 70 }, new[] { slider.Maximum, slider.SliderMin, slider.SliderMax });
            slider.SetRange(-5, 500);
            Assert.Equal(new[] { 70, 70 }, new[] { slider.SliderMin, slider.SliderMax });
        }

        [Fact]
        public void TrackBarButtonsStepItsValueWithinItsLimits()
        {
            using (var form = new Form())
            {
                var zoom = new TrackBarEx { Size = new Size(200, 22), Minimum = 10, Maximum = 30, Value = 20, SmallChange = 8 };
                form.Controls.Add(zoom);
                form.Show();

                // Each button click moves the value by SmallChange 8 within 10 to 30: from 20 to
                // 28, then 36 clamped to 30, then back down to 22.
                Mouse.Click(zoom, Mouse.Centre(zoom.IncreaseButtonBounds));
                Assert.Equal(28, zoom.Value);
                Mouse.Click(zoom, Mouse.Centre(zoom.IncreaseButtonBounds));
                Assert.Equal(30, zoom.Value);
                Mouse.Click(zoom, Mouse.Centre(zoom.DecreaseButtonBounds));
                Assert.Equal(22, zoom.Value);
                // A click on the track just past the decrease button sets the value from that
                // position, here the Minimum, 10.
                Mouse.Click(zoom, new Point(zoom.DecreaseButtonBounds.Right + 1, 10));
                Assert.Equal(10, zoom.Value);
            }
        }

        [Fact]
        public void FontListListsEachInstalledFontOnceAndGivesTheChosenFont()
        {
            using (var form = new Form())
            using (var fonts = new System.Drawing.Text.InstalledFontCollection())
            {
                var list = new FontListBox { Size = new Size(200, 200) };
                form.Controls.Add(list);
                form.Show();

                // The expected list is the installed family names with duplicates removed, sorted
                // ignoring case in the current culture. Comparing whole arrays checks that each
                // font appears once and in that order.
                var installed = fonts.Families.Select(f => f.Name).Distinct().OrderBy(n => n, StringComparer.CurrentCultureIgnoreCase).ToArray();
                Assert.Equal(installed, list.Items.Cast<string>().ToArray());
                Mouse.Click(list, Mouse.Centre(list.GetItemRectangle(0)));
                // Clicking the first row makes SelectedFont a font of that family.
                Assert.Equal(installed[0], list.SelectedFont.FontFamily.Name);
            }
        }

        [Fact]
        public void NavigationDrawerOpensAndPicksAnItem()
        {
            using (var form = new Form { ClientSize = new Size(400, 300) })
            {
                var drawer = new NavigationDrawer { Dock = DockStyle.Fill, Text = "Mail", Transition = DrawerTransition.Push, DrawerWidth = 150 };
                drawer.Items.Add(new DrawerMenuItem { Text = "Inbox" });
                drawer.Items.Add(new DrawerMenuItem { Text = "Sent" });
                DrawerMenuItem picked = null;
                drawer.MenuItemClicked += (s, e) => picked = e.MenuItem;
                form.Controls.Add(drawer);
                form.Show();

                // Queued messages are pumped after ToggleDrawer, before the containers are read.
                // With Push, the content moves right by DrawerWidth, 150.
                drawer.ToggleDrawer();
                Application.DoEvents();
                Assert.True(drawer.DrawerViewContainer.Visible);
                Assert.Equal(150, drawer.ContentViewContainer.Left);
                // Clicking an item raises MenuItemClicked, selects the item and closes the drawer,
                // and the content goes back to 0.
                Mouse.Click(drawer.Items[1], new Point(10, 10));
                Assert.Same(drawer.Items[1], picked);
                Assert.Same(picked, drawer.SelectedItem);
                Assert.False(drawer.IsOpen);
                Assert.False(drawer.DrawerViewContainer.Visible);
                Assert.Equal(0, drawer.ContentViewContainer.Left);
            }
        }

        [Fact]
        public void NavigationDrawerSlidesOverTheContentAtItsSide()
        {
            using (var form = new Form { ClientSize = new Size(400, 300) })
            {
                var drawer = new NavigationDrawer { Dock = DockStyle.Fill, Position = DockStyle.Right, DrawerWidth = 120 };
                form.Controls.Add(drawer);
                form.Show();
                drawer.ToggleDrawer();
                Application.DoEvents();
                // On the right side, the drawer takes the last 120 of 400 pixels, starting at x
                // 280, while the content keeps the whole client area beneath it. Fill is refused
                // as a Position with an ArgumentException.
                Assert.Equal(new Rectangle(280, 0, 120, 300), drawer.DrawerViewContainer.Bounds);
                Assert.Equal(drawer.ClientRectangle, drawer.ContentViewContainer.Bounds);
                Assert.Throws<ArgumentException>(() => drawer.Position = DockStyle.Fill);
            }
        }

        [Fact]
        public void TreeNavigatorOpensALevelSelectsALeafAndGoesBack()
        {
            using (var form = new Form())
            {
                TreeNavigator navigator = Navigator(form);
                TreeMenuItem mail = navigator.Items[0];
                // In the default mode, clicking Mail opens its level: its children show and the
                // top-level Contacts hides. The back button returns to the top and reverses both.
                Mouse.Click(mail, new Point(10, 10));
                Assert.Same(mail, navigator.CurrentLevel);
                Assert.True(mail.Items[1].Visible);
                Assert.False(navigator.Items[1].Visible);

                Mouse.Click(mail.Items[1], new Point(10, 10));
                Assert.Same(mail.Items[1], navigator.SelectedItem);
                Mouse.Click(navigator, Mouse.Centre(navigator.BackButtonBounds));
                Assert.Null(navigator.CurrentLevel);
                Assert.True(navigator.Items[1].Visible);
                Assert.False(mail.Items[1].Visible);
            }
        }

        [Fact]
        public void TreeNavigatorInExpanderModeOpensItemsInPlace()
        {
            using (var form = new Form())
            {
                TreeNavigator navigator = Navigator(form);
                // In Expander mode Mail opens in place and CurrentLevel stays null; ordering the
                // visible children by Top gives Mail, Inbox, Sent, Contacts. A second click folds
                // Mail, and Contacts moves up to one ItemHeight, straight below Mail.
                navigator.NavigationMode = NavigationMode.Expander;
                TreeMenuItem mail = navigator.Items[0];
                Mouse.Click(mail, new Point(10, 10));
                Assert.Null(navigator.CurrentLevel);
                Assert.True(mail.Expanded);
                Assert.Equal(new[] { "Mail", "Inbox", "Sent", "Contacts" },
                    navigator.Controls.Cast<Control>().Where(c => c.Visible).OrderBy(c => c.Top).Select(c => c.Text).ToArray());
                Mouse.Click(mail, new Point(10, 10));
                Assert.False(mail.Items[0].Visible);
                Assert.Equal(navigator.ItemHeight, navigator.Items[1].Top);
            }
        }

        [Fact]
        public void SplitContainerSplitterMovesAndKeepsThePanelsMinimumSizes()
        {
            using (var form = new Form { ClientSize = new Size(400, 200) })
            {
                var split = new SplitContainerAdv { Dock = DockStyle.Fill, SplitterDistance = 300, Panel2MinSize = 50 };
                form.Controls.Add(split);
                form.Show();
                Application.DoEvents();
                Assert.Equal(300, split.SplitterDistance);

                Point grip = Mouse.Centre(split.SplitterRectangle);
                // Dragging the splitter 100 pixels left moves the distance from 300 to 200,
                // matched by Panel1's width.
                Mouse.Drag(split, grip, new Point(grip.X - 100, grip.Y));
                Assert.Equal(200, split.SplitterDistance);
                Assert.Equal(200, split.Panel1.Width);
                // Dragging past the left edge clamps the distance to Panel1MinSize. A distance of
                // 1000 is then clamped so Panel2 keeps its 50-pixel minimum.
                Mouse.Drag(split, Mouse.Centre(split.SplitterRectangle), new Point(-50, grip.Y));
                Assert.Equal(split.Panel1MinSize, split.SplitterDistance);
                split.SplitterDistance = 1000;
                Assert.Equal(50, split.Panel2.Width);
                // Turning horizontal clamps again against the 200-pixel height: 200 minus the
                // splitter width minus Panel2's 50, so 146 with a 4-pixel splitter.
                split.Orientation = Orientation.Horizontal;
                Assert.Equal(200 - split.SplitterWidth - 50, split.SplitterDistance);
            }
        }

        [Fact]
        public void MultiSelectionComboBoxSelectsFromItsListAndTheTypedText()
        {
            using (var form = new Form())
            {
                var box = new MultiSelectionComboBox { Width = 250 };
                box.Items.AddRange(new object[] { "Apples", "Pears", "Plums" });
                form.Controls.Add(box);
                form.Show();

                Mouse.Click(box, Mouse.Centre(box.DropDownButtonBounds));
                Assert.True(box.DroppedDown);
                // Items are picked Plums first, then Apples, and SelectedItems keeps that order
                // rather than list order.
                Mouse.Click(box.ListBox, Mouse.Centre(box.ListBox.GetItemRectangle(2)));
                Mouse.Click(box.ListBox, Mouse.Centre(box.ListBox.GetItemRectangle(0)));
                box.HideDropDown();
                // Typing ", PEARS" and pressing Enter adds Pears, matched regardless of case,
                // after the two picks, and Text joins the selections with ", ". Enter goes through
                // Control.OnKeyDown by reflection, which dispatches to any override on the text
                // box.
                box.TextBox.Text += ", PEARS";
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(box.TextBox, new object[] { new KeyEventArgs(Keys.Enter) });
                Assert.Equal(new object[] { "Plums", "Apples", "Pears" }, box.SelectedItems.ToArray());
                Assert.Equal("Plums, Apples, Pears", box.Text);
            }
        }

        [Fact]
        public void MultiSelectionComboBoxVisualItemsCloseWithTheirButton()
        {
            using (var form = new Form())
            {
                // In VisualItems mode the text box stays empty and sits to the right of the
                // selected items. Text still lists the selections in the order chosen, joined by
                // the ';' delimiter and a space.
                var box = new MultiSelectionComboBox { Size = new Size(300, 26), DisplayMode = DisplayMode.VisualItems, DelimiterChar = ';' };
                box.Items.AddRange(new object[] { "Cheese", "Olives", "Onions" });
                form.Controls.Add(box);
                form.Show();
                box.Select("Olives");
                box.Select("Cheese");
                Assert.Equal("Olives; Cheese", box.Text);
                Assert.Equal(string.Empty, box.TextBox.Text);
                Assert.True(box.TextBox.Left > 2 * TextRenderer.MeasureText("Cheese", box.Font).Width);

                // Aims 10 pixels inside the right end of the first item, taken as starting at x 3
                // and as wide as its text plus 20; with text 40 pixels wide that is x 53. The
                // click removes Olives from SelectedItems and unchecks it in the list.
                int olives = TextRenderer.MeasureText("Olives", box.Font).Width + 20;
                Mouse.Click(box, new Point(3 + olives - 10, box.ClientSize.Height / 2));
                Assert.Equal(new object[] { "Cheese" }, box.SelectedItems.ToArray());
                Assert.False(box.ListBox.GetItemChecked(1));
            }
        }

        [Fact]
        public void ColorPaletteTellsTheColourClickedAndKeepsCustomColoursAsRecent()
        {
            var picks = new System.Collections.Generic.List<Color>();
            // The callback given to FormsWatcher answers a ColorDlgAdv by setting Teal and OK, so
            // More Colors returns Teal with no user input.
            using (var form = new Form())
            using (new FormsWatcher(dialog =>
            {
                var colors = dialog as ColorDlgAdv;
                if (colors != null)
                {
                    colors.Color = Color.Teal;
                    colors.DialogResult = DialogResult.OK;
                }
            }))
            {
                var palette = new ColorPickerUIAdv { Size = new Size(220, 290) };
                palette.Picked += (s, e) => picks.Add(e.Color);
                form.Controls.Add(palette);
                form.Show();

                // The picks come, in order, from a standard swatch, a theme shade, two More Colors
                // dialogs and the state button, and the asserts below check them in that order.
                Mouse.Click(palette, Mouse.Centre(palette.StandardGroup.Items[1].Bounds));
                Mouse.Click(palette, Mouse.Centre(palette.ThemeGroup.Items[1].SubItems[0].Bounds));
                palette.MoreColorsButton.PerformClick();
                palette.MoreColorsButton.PerformClick();
                palette.StateButton.PerformClick();

                Assert.Equal(Color.Red.ToArgb(), picks[0].ToArgb());
                Assert.True(picks[1].GetBrightness() > 0.2f && picks[1].GetBrightness() < 1f);
                // Both dialog picks report Teal, yet the recent group holds Teal only once. The
                // state button picks Color.Empty and clears SelectedColor.
                Assert.Equal(new[] { Color.Teal, Color.Teal, Color.Empty }, picks.Skip(2).ToArray());
                Assert.Equal(new[] { Color.Teal }, palette.RecentGroup.Items.Select(i => i.Color).ToArray());
                Assert.Equal(Color.Empty, palette.SelectedColor);
                // The hit test maps the centre of the second standard swatch back to Point(1, 1).
                Assert.Equal(new Point(1, 1), palette.GetItemUnderPoint(Mouse.Centre(palette.StandardGroup.Items[1].Bounds)));
            }
        }

        [Fact]
        public void HubTileChangesToItsNextImageUnlessTheChangeIsCancelled()
        {
            using (var form = new Form())
            {
                var tile = new HubTile { Interval = 60000, SlideTransition = TransitionDirection.TopToBottom };
                tile.ImageStreams.Add(new Bitmap(10, 10));
                tile.ImageStreams.Add(new Bitmap(10, 10));
                var done = new System.Collections.Generic.List<TransitionCompletedEventArgs>();
                bool cancel = false;
                tile.BeforeTransition += (s, e) => e.Cancel = cancel;
                tile.TransitionCompleted += (s, e) => done.Add(e);
                form.Controls.Add(tile);
                form.Show();

                // Each ShowNextImage starts a transition that WaitFor lets run to its end. With
                // two images, the index goes to 1 and then wraps to 0.
                for (int i = 0; i < 2; i++)
                {
                    tile.ShowNextImage();
                    Assert.True(tile.IsInTransition);
                    WaitFor(() => !tile.IsInTransition);
                }
                Assert.Equal(new[] { 1, 0 }, done.Select(e => e.ImageIndex).ToArray());
                Assert.Equal(TransitionDirection.TopToBottom, done[0].SlideTransition);

                // With BeforeTransition cancelling, ShowNextImage starts nothing and the index
                // stays at 0.
                cancel = true;
                tile.ShowNextImage();
                Assert.False(tile.IsInTransition);
                Assert.Equal(0, tile.ImageIndex);
            }
        }

        private static void WaitFor(Func<bool> condition)
        {
            // Polls the condition every 10 ms while pumping messages, for at most 5 seconds. On
            // timeout it returns quietly, and the caller's asserts report the failure.
            DateTime until = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        private static TreeNavigator Navigator(Form form)
        {
            // Builds Mail with the children Inbox and Sent, followed by Contacts, on a 200 by 300
            // navigator inside a shown form.
            var navigator = new TreeNavigator { Size = new Size(200, 300) };
            var mail = new TreeMenuItem { Text = "Mail" };
            mail.Items.Add(new TreeMenuItem { Text = "Inbox" });
            mail.Items.Add(new TreeMenuItem { Text = "Sent" });
            navigator.Items.Add(mail);
            navigator.Items.Add(new TreeMenuItem { Text = "Contacts" });
            form.Controls.Add(navigator);
            form.Show();
            return navigator;
        }

        [Fact]
        public void AGalleryAndASplitButtonOnAPlainToolStripGiveTheirAccessibleBoundsAndEveryGalleryItem()
        {
            using (var form = new Form())
            {
                var strip = new ToolStrip { AutoSize = false, Height = 70 };
                var gallery = new ToolStripGallery { ItemDisplayStyle = ToolStripItemDisplayStyle.Text, ItemSize = new Size(60, 26), Size = new Size(140, 56) };
                foreach (string style in new[] { "Normal", "Title", "Quote" })
                {
                    gallery.Items.Add(new ToolStripGalleryItem { Text = style });
                }
                var split = new ToolStripSplitButtonEx("Paste");
                strip.Items.Add(gallery);
                strip.Items.Add(split);
                form.Controls.Add(strip);
                form.Show();

                AccessibleObject styles = gallery.ToolStripGalleryAccessibility;
                // The gallery's accessible bounds are in screen coordinates, so its bounds on the
                // strip are converted with RectangleToScreen before the comparison.
                Assert.Equal(strip.RectangleToScreen(gallery.Bounds), styles.Bounds);
                // The accessible children are the gallery items, named by their text and in the
                // same order.
                Assert.Equal(new[] { "Normal", "Title", "Quote" }, Enumerable.Range(0, styles.GetChildCount()).Select(i => styles.GetChild(i).Name));
                // The split button's push-button part reports the size of ImageBounds.
                Assert.Equal(split.ImageBounds.Size, split.PushButtonAccessibility.Bounds.Size);
            }
        }

        [Fact]
        public void AThemedContextMenuPaintsALabelBesideItsMenuItems()
        {
            using (var menu = new ContextMenuStripEx { ThemeName = "Office2019Colorful" })
            using (var bitmap = new Bitmap(200, 100))
            {
                menu.Items.Add(new ToolStripMenuItem("Cut"));
                var recent = new ToolStripLabel("Recent");
                menu.Items.Add(recent);
                menu.Show(new Point(100, 100));

                // The menu is drawn from the bitmap's origin, so the label's bounds, which are
                // relative to the menu, index the bitmap directly.
                menu.DrawToBitmap(bitmap, new Rectangle(Point.Empty, menu.Size));
                Rectangle label = recent.Bounds;
                // More than one distinct colour inside the label's rectangle means something was
                // painted there rather than a flat fill.
                Assert.True(Enumerable.Range(label.Left, label.Width).SelectMany(x => Enumerable.Range(label.Top, label.Height).Select(y => bitmap.GetPixel(x, y).ToArgb())).Distinct().Count() > 1);
                menu.Close();
            }
        }
    }
}
