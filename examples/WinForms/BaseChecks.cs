/*
 * Drives the base controls' window without a user. RunBase opens the window and checks that its
 * content starts below the form's own title bar. It then visits the pages in tab order through
 * ShowPage, sets or clicks each control, reports what the control shows and saves a picture of
 * each page. A check that misses its expected value adds one to the shared failures count instead
 * of stopping, so later pages still run. ShowPage selects a page by clicking its tab, as a user
 * does, and counts its own failure when another page or no page ends up shown.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace WinFormsExample
{
    /// <summary>
    /// The base controls' part of the run without a user: opens their window, shows each page
    /// through its tab and does the page's job.
    /// </summary>
    public partial class CheckScript
    {
        private void RunBase()
        {
            var window = Open(new BaseControlsWindow());
            window.Refresh();
            Report("SfForm", "\"" + window.Text + "\", title bar " + window.GetCaptionBarHeight() + " px high, controls from y " + window.Padding.Top);
            // The tabs must start no higher than the title bar's height and exactly at the top
            // padding, so the title bar does not lie over them.
            if (window.Padding.Top < window.GetCaptionBarHeight() || window.Tabs.Top != window.Padding.Top)
            {
                failures++;
            }

            ShowPage(window, "Numbers");
            window.DoubleBox.Text = "1234.5";
            window.IntegerBox.Text = "250";
            window.PercentBox.Text = "abc";
            // ValidateChildren makes the three boxes validate what was typed. The check expects an
            // out-of-range value to end at the nearest bound and text that is no number to give
            // zero: 1234.5 becomes 1000, 250 becomes 100 and abc gives 0.
            window.ValidateChildren();
            Report("number boxes", "typed 1234.5, 250, abc; kept " + window.DoubleBox.Text + " (" + window.DoubleBox.DoubleValue + "), "
                + window.IntegerBox.Text + " (" + window.IntegerBox.IntegerValue + "), " + window.PercentBox.Text);
            if (window.DoubleBox.DoubleValue != 1000 || window.IntegerBox.IntegerValue != 100 || window.PercentBox.PercentValue != 0)
            {
                failures++;
            }
            Save(window, "Base_Numbers");

            ShowPage(window, "Progress");
            // Each Step click runs PerformStep with Step 25, and the right scroll button adds 1
            // through the window's Scroll handler. The check below expects 51, which is two steps
            // of 25 plus one increment of 1.
            window.StepButton.PerformClick();
            window.StepButton.PerformClick();
            var right = window.Stepper.GetButtonBounds(ScrollButton.Right);
            // The press lands in the middle of the right button's bounds, at half the button's
            // height, and a separate MouseUp at the same point releases it.
            Click(window.Stepper, right.X + right.Width / 2, right.Height / 2);
            MouseUp(window.Stepper, right.X + right.Width / 2, right.Height / 2);
            Report("progress bar", "two steps of " + window.Progress.Step + " and one scroll button press: " + window.Progress.Value + " of " + window.Progress.Maximum);
            if (window.Progress.Value != 51)
            {
                failures++;
            }
            // Each of the three clicks steps ProgressBarEx by 20, so 60 is expected.
            for (int i = 0; i < 3; i++)
            {
                Click(window.CopyButton, Centre(window.CopyButton.ClientRectangle));
            }
            Report("progress bar (ProgressBarEx)", "\"Copy a file\" clicked three times: " + window.Copied.Value + " of " + window.Copied.Maximum + " files copied");
            if (window.Copied.Value != 60)
            {
                failures++;
            }
            Save(window, "Base_Progress");

            ShowPage(window, "Colours");
            // The drop-down opens in a PopupHost form. After a 200 ms wait, the first visible
            // ColorUIControl among the open popup hosts is taken, and null means no drop-down
            // appeared.
            window.ColorPicker.PerformClick();
            Wait(200);
            ColorUIControl colours = Application.OpenForms.OfType<PopupHost>().SelectMany(h => Find<ColorUIControl>(h)).FirstOrDefault(c => c.Visible);
            if (colours == null)
            {
                failures++;
                Report("colour picker", "no drop-down");
            }
            else
            {
                Save(colours.FindForm(), "Base_ColourDropDown");
                // The standard colours group is shown, then Teal is chosen in whichever list box
                // of the control holds it (First throws if none does). The picker is expected to
                // take the colour and close, and its ColorSelected handler writes the colour's
                // name to the label.
                colours.SelectedColorGroup = ColorUISelectedGroup.StandardColors;
                Find<ListBox>(colours).First(l => l.Items.Contains(Color.Teal)).SelectedItem = Color.Teal;
                Wait(100);
                Report("colour picker", "picked " + window.ColorPicker.SelectedColor.Name + ", drop-down " + (window.ColorPicker.IsDroppedDown ? "still open" : "closed") + ", label \"" + window.ColorLabel.Text + "\"");
                if (window.ColorPicker.SelectedColor != Color.Teal || window.ColorPicker.IsDroppedDown)
                {
                    failures++;
                }
            }
            Save(window, "Base_Colours");

            ShowPage(window, "Items");
            // Index 2 is Sent among Inbox, Drafts, Sent, Archive and Junk, so the selection
            // handler writes Sent chosen.
            window.Items.SelectItem(2);
            Report("group view", window.Items.GroupViewItems.Count + " items, selected " + window.Items.SelectedItem + ": \"" + window.ItemLabel.Text + "\"");
            if (window.ItemLabel.Text != "Sent chosen")
            {
                failures++;
            }
            Save(window, "Base_Items");

            ShowPage(window, "Choose");
            window.Fruit.ShowDropDown();
            Wait(200);
            // Single requires exactly one list box inside the popup container and throws
            // otherwise.
            ListBox fruits = Find<ListBox>(window.Fruit.PopupControl).Single();
            Report("combo drop-down", "dropped down: " + window.Fruit.DroppedDown + ", " + fruits.Items.Count + " fruits");
            Save(window.Fruit.PopupControl.PopupHost, "Base_DropDown");
            fruits.SelectedIndex = 2;
            // Setting SelectedIndex does not raise Click, and the window picks a fruit only in the
            // list's Click handler. The protected OnClick is therefore invoked through reflection.
            // Index 2 is Plums, and the handler copies it into the combo and closes the popup.
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(fruits, new object[] { EventArgs.Empty });
            Report("combo drop-down", "chose \"" + window.Fruit.Text + "\", closed: " + !window.Fruit.DroppedDown);
            // Item 1, Ben, is selected, the list's button is pressed, Bert is typed and Enter is
            // pressed in the edit box. The check expects Bert to replace Ben at index 1.
            window.Names.SelectedIndex = 1;
            window.Names.Button.PerformClick();
            window.Names.TextBox.Text = "Bert";
            PressKey(window.Names.TextBox, Keys.Enter);
            Report("editable list", "edited: " + string.Join(", ", window.Names.Items.Cast<object>()));
            // The banner text is read back from the provider for the search box, which has been
            // left empty.
            Report("banner text", "\"" + window.Banner.GetBannerText(window.Search).Text + "\" in the empty search box");
            if (window.Fruit.Text != "Plums" || window.Fruit.DroppedDown || (string)window.Names.Items[1] != "Bert")
            {
                failures++;
            }
            Save(window, "Base_Choose");

            ShowPage(window, "Panel");
            Report("rounded panel", window.RoundedPanel.Size + ", corner radius " + window.RoundedPanel.CornerRadius + ", content from " + window.RoundedPanel.Padding.Left + " px in");
            Save(window, "Base_Panel");
            window.Close();
        }

        /// <summary>
        /// Clicks the page's tab, as the user does, and checks that its page is the one shown.
        /// </summary>
        private void ShowPage(BaseControlsWindow window, string text)
        {
            // The tab strip is the single TabBar child of the splitter control. LayoutTabs runs
            // first so the tabs' Bounds are laid out before one is clicked.
            TabBar bar = window.Tabs.Controls.OfType<TabBar>().Single();
            bar.LayoutTabs();
            InternalTab tab = bar.Tabs.Cast<InternalTab>().First(t => t.Label == text);
            // The click point is the tab's horizontal middle, at half its height.
            Point at = new Point(tab.Bounds.X + tab.Bounds.Width / 2, tab.Bounds.Height / 2);
            Click(bar, at.X, at.Y);
            // DoEvents lets the queued click be handled before the active page is read.
            Application.DoEvents();
            TabBarPage page = window.Tabs.ActivePage;
            // The page counts as shown only when it is active, carries the clicked text, is
            // visible and is the only visible page.
            bool shown = page != null && page.Text == text && page.Visible && window.Tabs.TabBarPages.Cast<TabBarPage>().Count(p => p.Visible) == 1;
            Report("tab bar", "clicked \"" + text + "\": " + (shown ? "its page shown" : "page missing"));
            if (!shown)
            {
                failures++;
            }
        }
    }
}
