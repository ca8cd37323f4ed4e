/*
 * Drives the tools-controls window without a user. RunControls opens it and walks its pages in a
 * fixed order; each Run method selects its tab with ShowTab, acts on the control and compares
 * labels and control state with expected values. The actions are mouse clicks and drags at bounds
 * the controls report, or key messages. A miss adds to the shared failures count, every step is
 * reported, and pictures are saved along the way. ClickAt turns any bounds into a click at their
 * centre, and most checks here and in the browsing checks build on it. The wndProc field holds the
 * protected Control.WndProc so other methods of the class can hand window messages straight to a
 * control.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace WinFormsExample
{
    /// <summary>
    /// The run without a user of the tools' smaller controls: shows each page and does the
    /// control's job with the mouse, as a user does.
    /// </summary>
    public partial class CheckScript
    {
        /// <summary>
        /// Reflected once, when the class loads. Invoking it with a Message calls the control's
        /// window procedure directly instead of going through the message queue.
        /// </summary>
        private static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

        private void RunControls()
        {
            var window = Open(new ToolControlsWindow());
            RunCheckBoxes(window);
            RunToggle(window);
            RunSplitButton(window);
            RunSliders(window);
            RunFontList(window);
            RunDrawer(window);
            RunNavigator(window);
            RunSplitter(window);
            RunMultiSelection(window);
            RunPalette(window);
            RunHubTiles(window);
            window.Close();
        }

        private void RunCheckBoxes(ToolControlsWindow window)
        {
            ShowTab(window, "Check boxes");
            // Clicks at the centre of each tick box. The first box is clicked once. The
            // three-state box is clicked twice, which the check expects to leave Indeterminate.
            // The third radio button must uncheck the first, and the remember box must end checked
            // with the label ending in remembered: True.
            ClickAt(window.CheckBox, window.CheckBox.TickBoxRect);
            ClickAt(window.ThreeStateBox, window.ThreeStateBox.TickBoxRect);
            ClickAt(window.ThreeStateBox, window.ThreeStateBox.TickBoxRect);
            ClickAt(window.Radios[2], window.Radios[2].RadioRectBox);
            ClickAt(window.RememberBox, window.RememberBox.TickBoxRect);
            Report("check boxes", "clicked the first box once, the three-state box twice, the last radio button and the CheckBoxExt: \"" + window.ChoiceLabel.Text + "\"");
            if (!window.CheckBox.Checked || window.ThreeStateBox.CheckState != CheckState.Indeterminate || window.Radios[0].Checked || !window.Radios[2].Checked
                || !window.RememberBox.Checked || !window.ChoiceLabel.Text.EndsWith("remembered: True"))
            {
                failures++;
            }
            Save(window, "Controls_CheckBoxes");
        }

        private void RunToggle(ToolControlsWindow window)
        {
            ShowTab(window, "Toggle");
            // One click anywhere in the toggle should make it Active and set the label to Wi-Fi
            // on.
            ClickAt(window.Toggle, window.Toggle.ClientRectangle);
            Report("toggle button", "clicked: " + window.Toggle.ToggleState + ", \"" + window.ToggleLabel.Text + "\"");
            if (window.Toggle.ToggleState != ToggleButtonState.Active || window.ToggleLabel.Text != "Wi-Fi on")
            {
                failures++;
            }
            Save(window, "Controls_Toggle");
        }

        private void RunSplitButton(ToolControlsWindow window)
        {
            ShowTab(window, "Split button");
            // The arrow is clicked at DropDownButtonBounds, and the menu gets 200 ms to open
            // before IsDroppedDown is read.
            ClickAt(window.Split, window.Split.DropDownButtonBounds);
            Wait(200);
            bool dropped = window.Split.IsDroppedDown;
            Report("split button", "arrow clicked: menu " + (dropped ? "dropped with " + string.Join(", ", window.Split.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text)) : "missing"));
            Save(window.Split.DropDown, "Controls_SplitMenu");
            if (dropped)
            {
                // Item 1 is clicked only if the menu opened, so a missing menu ends as a counted
                // failure rather than an exception.
                ClickAt(window.Split.DropDown, window.Split.DropDownItems[1].Bounds);
                Wait(100);
            }
            // The button part is everything left of the arrow. Clicking it is expected to give
            // Did: Paste values, with the menu closed.
            ClickAt(window.Split, new Rectangle(0, 0, window.Split.Width - window.Split.DropDownButtonBounds.Width, window.Split.Height));
            Report("split button", "picked the second item, then clicked the button: \"" + window.SplitLabel.Text + "\", menu " + (window.Split.IsDroppedDown ? "still open" : "closed"));
            if (!dropped || window.SplitLabel.Text != "Did: Paste values" || window.Split.IsDroppedDown)
            {
                failures++;
            }
            Save(window, "Controls_Split");

            ToolStripSplitButtonEx strip = window.StripSplit;
            ToolStrip owner = strip.Owner;
            // ButtonBounds and ImageBounds are relative to the item, so they are offset by the
            // item's location in the tool strip before the click is sent to the owner.
            Rectangle arrowPart = strip.ButtonBounds;
            arrowPart.Offset(strip.Bounds.Location);
            ClickAt(owner, arrowPart);
            Wait(200);
            bool stripDropped = strip.DropDown.Visible;
            Save(strip.DropDown, "Controls_StripSplitMenu");
            // After the ButtonBounds click opens the menu, its second item should give Did: Paste
            // link (tool strip). The later ImageBounds click should give Did: Paste (tool strip).
            if (stripDropped)
            {
                ClickAt(strip.DropDown, strip.DropDownItems[1].Bounds);
            }
            string stripPicked = window.SplitLabel.Text;
            Rectangle imagePart = strip.ImageBounds;
            imagePart.Offset(strip.Bounds.Location);
            ClickAt(owner, imagePart);
            Report("tool strip split button", "text part: menu " + (stripDropped ? "dropped" : "missing") + ", picked: \"" + stripPicked + "\"; image part: \"" + window.SplitLabel.Text + "\"");
            if (!stripDropped || stripPicked != "Did: Paste link (tool strip)" || window.SplitLabel.Text != "Did: Paste (tool strip)")
            {
                failures++;
            }
        }

        private void RunSliders(ToolControlsWindow window)
        {
            ShowTab(window, "Sliders");
            Rectangle start = window.Range.MinThumbBounds;
            // Drag takes an offset, so the start thumb's centre is carried to 2 px short of the
            // right edge, past the end thumb. The check expects both values to meet at 60.
            Drag(window.Range, Centre(start), new Point(window.Range.Width - 2 - Centre(start).X, 0));
            Report("range slider", "start thumb dragged past the end thumb: \"" + window.RangeLabel.Text + "\"");
            if (window.Range.SliderMin != 60 || window.Range.SliderMax != 60)
            {
                failures++;
            }
            Rectangle end = window.Range.MaxThumbBounds;
            // The end thumb goes to nine tenths of the width. Setting SliderMin to 150, above it,
            // is expected to end equal to SliderMax, which must land above 60 and at most 100.
            Drag(window.Range, Centre(end), new Point(window.Range.Width * 9 / 10 - Centre(end).X, 0));
            window.Range.SliderMin = 150;
            Report("range slider", "end thumb dragged right, start set to 150: \"" + window.RangeLabel.Text + "\"");
            if (window.Range.SliderMin != window.Range.SliderMax || window.Range.SliderMax <= 60 || window.Range.SliderMax > 100)
            {
                failures++;
            }
            // Plus twice and minus once leave the zoom one step up, which the check expects to be
            // 110.
            ClickAt(window.Zoom, window.Zoom.IncreaseButtonBounds);
            ClickAt(window.Zoom, window.Zoom.IncreaseButtonBounds);
            ClickAt(window.Zoom, window.Zoom.DecreaseButtonBounds);
            Report("zoom track bar", "plus twice, minus once: \"" + window.ZoomLabel.Text + "\"");
            if (window.Zoom.Value != 110)
            {
                failures++;
            }
            Save(window, "Controls_Sliders");
        }

        private void RunFontList(ToolControlsWindow window)
        {
            ShowTab(window, "Fonts");
            // TopIndex 0 scrolls the list to the top so that item 1's rectangle is on screen when
            // clicked.
            window.Fonts.TopIndex = 0;
            ClickAt(window.Fonts, window.Fonts.GetItemRectangle(1));
            Report("font list", window.Fonts.Items.Count + " fonts listed; clicked the second: \"" + window.FontLabel.Text + "\"");
            // The label must name the clicked font and be drawn in it. An empty list fails on the
            // first test, before Items[1] is read.
            if (window.Fonts.Items.Count == 0 || window.FontLabel.Text != "Font: " + window.Fonts.Items[1] || window.FontLabel.Font.FontFamily.Name != (string)window.Fonts.Items[1])
            {
                failures++;
            }
            Save(window, "Controls_Fonts");
        }

        private void RunDrawer(ToolControlsWindow window)
        {
            ShowTab(window, "Drawer");
            // DoEvents lets the drawer open before its state is read. Open means the drawer view
            // is visible and the content is pushed right by DrawerWidth.
            window.DrawerButton.PerformClick();
            Application.DoEvents();
            bool opened = window.Drawer.IsOpen && window.Drawer.DrawerViewContainer.Visible && window.Drawer.ContentViewContainer.Left == window.Drawer.DrawerWidth;
            Save(window, "Controls_DrawerOpen");
            // Item 1 is Sent. Choosing it is expected to close the drawer and bring the content
            // back to the left edge.
            DrawerMenuItem sent = window.Drawer.Items[1];
            ClickAt(sent, sent.ClientRectangle);
            Report("navigation drawer", "opened: " + opened + " (" + window.Drawer.Items.Count + " items and " + window.Drawer.Footer.Text + "); clicked Sent: \""
                + window.DrawerLabel.Text + "\", selected " + window.Drawer.SelectedItem.Text + ", drawer " + (window.Drawer.IsOpen ? "still open" : "closed"));
            if (!opened || window.DrawerLabel.Text != "Folder: Sent" || window.Drawer.SelectedItem != sent || window.Drawer.IsOpen || window.Drawer.ContentViewContainer.Left != 0)
            {
                failures++;
            }
            Save(window, "Controls_Drawer");
        }

        private void RunNavigator(ToolControlsWindow window)
        {
            ShowTab(window, "Navigator");
            TreeNavigator navigator = window.Navigator;
            // Clicking Mail, the first top item, opens its level: its own items show and the other
            // top items hide.
            ClickAt(navigator.Items[0], navigator.Items[0].ClientRectangle);
            bool opened = navigator.CurrentLevel == navigator.Items[0] && navigator.Items[0].Items[1].Visible && !navigator.Items[1].Visible;
            Save(window, "Controls_NavigatorLevel");
            TreeMenuItem sentItem = navigator.Items[0].Items[1];
            ClickAt(sentItem, sentItem.ClientRectangle);
            string chosen = window.NavigatorLabel.Text;
            // The back button should return to the first level, where CurrentLevel is null and
            // Sent is hidden again.
            ClickAt(navigator, navigator.BackButtonBounds);
            bool back = navigator.CurrentLevel == null && navigator.Items[1].Visible && !sentItem.Visible;
            Report("tree navigator", "clicked Mail: " + (opened ? "its items shown" : "its items missing") + "; clicked Sent: \"" + chosen + "\"; back button: " + (back ? "first level shown" : "still in Mail"));
            if (!opened || chosen != "Chosen: Sent" || !back)
            {
                failures++;
            }
            Save(window, "Controls_Navigator");
        }

        private void RunSplitter(ToolControlsWindow window)
        {
            ShowTab(window, "Splitter");
            SplitContainerAdv splitter = window.Splitter;
            // The splitter is grabbed at its centre and moved 60 px right, which the check expects
            // to give a distance of 210.
            Point grip = Centre(splitter.SplitterRectangle);
            Drag(splitter, grip, new Point(60, 0));
            int moved = splitter.SplitterDistance;
            // A drag by the whole width runs past the right edge. The splitter must stop where
            // panel 2 keeps exactly Panel2MinSize, at Width - SplitterWidth - Panel2MinSize.
            Drag(splitter, Centre(splitter.SplitterRectangle), new Point(splitter.Width, 0));
            int stopped = splitter.SplitterDistance;
            // The status bar must read Width followed by the stop position, and its second panel
            // must start to the right of the first.
            var panels = window.Status.Controls.Cast<StatusBarAdvPanel>().ToList();
            Report("split container", "splitter dragged 60 px: at " + moved + "; dragged past the right: stops at " + stopped + " (panel 2 keeps "
                + splitter.Panel2.Width + " px); status bar: " + string.Join(" | ", panels.Select(p => p.Text)));
            if (moved != 210 || stopped != splitter.Width - splitter.SplitterWidth - splitter.Panel2MinSize || splitter.Panel2.Width != splitter.Panel2MinSize
                || window.StatusText.Text != "Width " + stopped || panels[1].Left <= panels[0].Right)
            {
                failures++;
            }
            Save(window, "Controls_Splitter");
        }

        private void RunMultiSelection(ToolControlsWindow window)
        {
            ShowTab(window, "Multi select");
            MultiSelectionComboBox fruits = window.Fruits;
            // The drop-down gets 200 ms to open. Items 2 and 0, Plums and Apples, are then checked
            // in that order, which is the order the text is expected to list them in.
            ClickAt(fruits, fruits.DropDownButtonBounds);
            Wait(200);
            bool dropped = fruits.DroppedDown;
            Save(fruits.ListBox, "Controls_MultiSelectDropDown");
            ClickAt(fruits.ListBox, fruits.ListBox.GetItemRectangle(2));
            ClickAt(fruits.ListBox, fruits.ListBox.GetItemRectangle(0));
            fruits.HideDropDown();
            // Typing , pears after the text and pressing Enter should add Pears with the item's
            // own capital letter.
            fruits.TextBox.Text += ", pears";
            PressKey(fruits.TextBox, Keys.Enter);
            MultiSelectionComboBox toppings = window.Toppings;
            toppings.Select("Cheese");
            toppings.Select("Onions");
            // The close glyph of the Cheese chip is found from the drawing's geometry. The chip
            // starts at 3,3, is as wide as the text plus 20 and as high as the client height less
            // 6, and the glyph is 12 px square, 16 px in from the chip's right and vertically
            // centred. For a 40 px text the chip ends at x 63 and the glyph spans 47 to 59.
            // Clicking it should leave only Onions.
            Rectangle cheese = new Rectangle(3, 3, TextRenderer.MeasureText("Cheese", toppings.Font).Width + 20, toppings.ClientSize.Height - 6);
            ClickAt(toppings, new Rectangle(cheese.Right - 16, cheese.Y + (cheese.Height - 12) / 2, 12, 12));
            Report("multi selection combo box", "drop-down " + (dropped ? "shown" : "missing") + "; checked Plums and Apples, typed pears: \"" + fruits.Text
                + "\"; toppings Cheese and Onions, Cheese closed: \"" + toppings.Text + "\"");
            if (!dropped || fruits.Text != "Plums, Apples, Pears" || toppings.Text != "Onions")
            {
                failures++;
            }
            Save(window, "Controls_MultiSelect");
        }

        private void RunPalette(ToolControlsWindow window)
        {
            ShowTab(window, "Palette");
            ColorPickerUIAdv palette = window.Palette;
            // Item 1 of the standard group is expected to give Picked Red.
            ColorItem red = palette.StandardGroup.Items[1];
            ClickAt(palette, red.Bounds);
            string picked = window.PaletteLabel.Text;
            // The first sub-item under theme colour 4 is expected to be a lighter shade than that
            // colour itself.
            ColorItem shade = palette.ThemeGroup.Items[4].SubItems[0];
            ClickAt(palette, shade.Bounds);
            string shadePicked = window.PaletteLabel.Text;
            Save(window, "Controls_Palette");
            // More Colors is expected to add teal as the only recent colour, and the state button
            // then sets the label to Automatic colour.
            palette.MoreColorsButton.PerformClick();
            string recent = string.Join(", ", palette.RecentGroup.Items.Select(i => i.Color.Name));
            palette.StateButton.PerformClick();
            Report("colour palette", "clicked the standard red: \"" + picked + "\"; a light shade of blue: \"" + shadePicked + "\"; More Colors chose teal, recent colours: "
                + recent + "; Automatic: \"" + window.PaletteLabel.Text + "\"");
            if (picked != "Picked Red" || shade.Color.GetBrightness() <= palette.ThemeGroup.Items[4].Color.GetBrightness() || recent != "Teal" || window.PaletteLabel.Text != "Automatic colour")
            {
                failures++;
            }
        }

        private void RunHubTiles(ToolControlsWindow window)
        {
            ShowTab(window, "Hub tiles");
            // The picture taken 150 ms in catches the slide under way, and 400 ms more let it
            // finish before the label is read.
            window.SlideTile.ShowNextImage();
            Wait(150);
            Save(window, "Controls_HubTileSliding");
            Wait(400);
            string slid = window.TileLabel.Text;
            // The turning tile gets 550 ms. Both tiles must then show image 1, and the label must
            // start with Weather tile turned.
            window.TurnTile.ShowNextImage();
            Wait(550);
            Report("hub tiles", "\"" + slid + "\"; \"" + window.TileLabel.Text + "\"");
            if (window.SlideTile.ImageIndex != 1 || window.TurnTile.ImageIndex != 1 || !window.TileLabel.Text.StartsWith("Weather tile turned"))
            {
                failures++;
            }
            Save(window, "Controls_HubTiles");

            using (Bitmap picture = Picture(window.Banner))
            {
                // Pixels 4 px in from the bottom-left and bottom-right corners of the label's
                // picture must differ in brightness by at least 0.2 for the gradient to count.
                Color left = picture.GetPixel(4, picture.Height - 4), right = picture.GetPixel(picture.Width - 4, picture.Height - 4);
                Report("gradient label", "\"" + window.Banner.Text + "\" on a gradient from " + left.Name + " to " + right.Name);
                if (Math.Abs(left.GetBrightness() - right.GetBrightness()) < 0.2f)
                {
                    failures++;
                }
            }
        }

        /// <summary>
        /// Shows the tab page of the given text.
        /// </summary>
        private void ShowTab(ToolControlsWindow window, string text)
        {
            // First throws if no page has the text. DoEvents lets the page come up before the step
            // acts on it.
            window.Tabs.SelectedTab = window.Tabs.TabPages.Cast<TabPage>().First(p => p.Text == text);
            Application.DoEvents();
            Report("tools controls", "page \"" + text + "\" shown");
        }

        /// <summary>
        /// A click of the left button in the middle of the bounds.
        /// </summary>
        private static void ClickAt(Control control, Rectangle bounds)
        {
            // The click goes to the rectangle's centre in the control's own coordinates, so the
            // bounds must be relative to that control.
            Click(control, Centre(bounds));
        }
    }
}
