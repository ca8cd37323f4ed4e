/*
 * Drives the browsing window without a user. RunBrowsing opens it and works through the task pane,
 * carousel, address bar and combo box pages in order. Each step shows its page through the
 * TabControl overload of ShowPage, acts through clicks or key messages, then compares the window's
 * labels and the controls' state with fixed expected values. A miss adds to the shared failures
 * count and is reported, and a picture is saved along the way. RunThemedComboBoxes shows no page
 * of its own and works on the combo box page that RunComboBoxAdv leaves shown. ChooseFromPopup
 * acts on whichever drop-down is visible, so it must follow the click that opens one.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Runtime.InteropServices;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.Navigation;

namespace WinFormsExample
{
    /// <summary>
    /// The run without a user of the browsing controls: the task pane, the carousel, the address
    /// bar and the combo box, each used with the mouse or the keys as a user does.
    /// </summary>
    public partial class CheckScript
    {
        private void RunBrowsing()
        {
            var window = Open(new BrowseWindow());
            RunTaskPane(window);
            RunCarousel(window);
            RunAddressBar(window);
            RunComboBoxAdv(window);
            RunThemedComboBoxes(window);
            window.Close();
        }

        private void RunTaskPane(BrowseWindow window)
        {
            ShowPage(window.Tabs, "Task pane");
            XPTaskBarBox tasks = window.FolderTasks;
            // Places' top is kept so the check can see the collapse move the lower box up and the
            // expand move it back.
            int placesTop = window.Places.Top;
            ClickAt(tasks, tasks.HeaderRectangle);
            // Collapsed means the box shrinks to its header's height and Places, below it, moves
            // up.
            bool collapsed = tasks.Collapsed && tasks.Height == tasks.HeaderRectangle.Height && window.Places.Top < placesTop;
            Save(window, "Browse_TaskPaneCollapsed");
            ClickAt(tasks, tasks.HeaderRectangle);
            bool expanded = !tasks.Collapsed && window.Places.Top == placesTop;
            // Item 1 is Publish this folder. Item 2, Share this folder, is disabled, so its click
            // must leave the label unchanged.
            ClickAt(tasks, tasks.Items[1].Bounds);
            string done = window.TaskLabel.Text;
            ClickAt(tasks, tasks.Items[2].Bounds);
            Report("task pane", "header clicked: " + (collapsed ? "collapsed, the box under it moved up" : "not collapsed")
                + "; again: " + (expanded ? "expanded" : "not expanded") + "; \"" + done + "\"; the disabled task left \"" + window.TaskLabel.Text + "\"");
            if (!collapsed || !expanded || done != "Task: Publish this folder" || window.TaskLabel.Text != done)
            {
                failures++;
            }
            Save(window, "Browse_TaskPane");
        }

        private void RunCarousel(BrowseWindow window)
        {
            ShowPage(window.Tabs, "Carousel");
            Carousel carousel = window.Carousel;
            Control harbour = carousel.Items[3];
            ClickAt(harbour, harbour.ClientRectangle);
            // Harbour, item 3, counts as in front when it is the selected item, has the carousel's
            // full item width and is first in the child order.
            bool front = carousel.SelectedItem == harbour && harbour.Width == carousel.ItemSize.Width && carousel.Controls.GetChildIndex(harbour) == 0;
            Report("carousel", "clicked Harbour: \"" + window.CarouselLabel.Text + "\", " + (front ? "in front at full size" : "not in front"));
            if (!front || window.CarouselLabel.Text != "In front: Harbour")
            {
                failures++;
            }
            Save(window, "Browse_Carousel");
        }

        private void RunAddressBar(BrowseWindow window)
        {
            ShowPage(window.Tabs, "Address bar");
            NavigationView view = window.Address;
            // The first arrow lists the top bars: This PC is chosen, then Pictures from its arrow.
            ClickAt(view, view.GetBarBounds(null, true));
            ChooseFromPopup(0);
            Bar computer = view.SelectedBar;
            // The arrow of This PC lists its bars, Documents and Pictures, so index 1 picks
            // Pictures and the label shows that bar's path.
            ClickAt(view, view.GetBarBounds(computer, true));
            Save(window, "Browse_AddressList");
            ChooseFromPopup(1);
            string chosen = window.AddressLabel.Text;
            // A click on the free part of the box lets the path be typed.
            ClickAt(view, new Rectangle(view.Width - 60, 0, 20, view.Height));
            // The path is typed into the TextBox the view holds as a child. IsEditing is read
            // before typing to confirm that the click started editing.
            TextBox box = view.Controls.OfType<TextBox>().First();
            bool editing = view.IsEditing;
            // The path is typed in lower case, and the check expects the label to show the bars'
            // own spelling, This PC\Documents\Invoices.
            box.Text = "this pc\\documents\\invoices";
            // Enter is delivered as a WM_KEYDOWN straight to the box's WndProc through the
            // reflected wndProc field. DoEvents then lets any follow-up messages run.
            wndProc.Invoke(box, new object[] { Message.Create(box.Handle, NativeMethods.WM_KEYDOWN, (IntPtr)(int)Keys.Enter, IntPtr.Zero) });
            Application.DoEvents();
            string typed = window.AddressLabel.Text;
            // Clicking the This PC bar itself rather than its arrow selects that bar, so the label
            // goes up to Location: This PC.
            ClickAt(view, view.GetBarBounds(computer, false));
            string up = window.AddressLabel.Text;
            // The leftmost 24 px are clicked as the back button, and the check expects the
            // location to return to the typed path.
            ClickAt(view, new Rectangle(0, 0, 24, view.Height));
            string back = window.AddressLabel.Text;
            Report("address bar", "chosen: \"" + chosen + "\"; typed: \"" + typed + "\"; This PC clicked: \"" + up + "\"; Back: \"" + back + "\"");
            if (chosen != "Location: This PC\\Pictures" || !editing || typed != "Location: This PC\\Documents\\Invoices"
                || up != "Location: This PC" || back != typed)
            {
                failures++;
            }
            Save(window, "Browse_AddressBar");
        }

        private void RunComboBoxAdv(BrowseWindow window)
        {
            ShowPage(window.Tabs, "Combo box");
            ComboBoxAdv sizes = window.Sizes;
            // The click lands 8 px in from the right edge at mid-height, the middle of the given 8
            // px strip where the drop button is drawn.
            ClickAt(sizes, new Rectangle(sizes.Width - 12, 2, 8, sizes.Height - 4));
            bool dropped = sizes.DroppedDown;
            Save(window, "Browse_ComboBoxDropped");
            // Index 2 of Small, Medium, Large and Extra large is Large, and the drop-down is
            // expected to close after the choice.
            ChooseFromPopup(2);
            string chosen = window.SizeLabel.Text;
            // A Down key sent to the edit box's WndProc is expected to move the selection to Extra
            // large, in both the label and the text.
            wndProc.Invoke(sizes.TextBox, new object[] { Message.Create(sizes.TextBox.Handle, NativeMethods.WM_KEYDOWN, (IntPtr)(int)Keys.Down, IntPtr.Zero) });
            Application.DoEvents();
            Report("combo box", (dropped ? "dropped down" : "not dropped down") + "; chosen: \"" + chosen + "\"; Down: \"" + window.SizeLabel.Text + "\"");
            if (!dropped || sizes.DroppedDown || chosen != "Size: Large" || window.SizeLabel.Text != "Size: Extra large" || sizes.Text != "Extra large")
            {
                failures++;
            }
            Save(window, "Browse_ComboBox");
        }

        /// <summary>
        /// The combo boxes under a visual-style theme: the box of sizes, given the theme, draws its
        /// border and button in its theme style's colours; the font box shows its style's fill.
        /// </summary>
        private void RunThemedComboBoxes(BrowseWindow window)
        {
            ComboBoxAdv sizes = window.Sizes;
            // The theme style's colours are set before ThemeName. The picture is then read at the
            // middle of the left edge for the border and near the top-right corner for the button.
            sizes.ThemeStyle.EditorStyle.BorderColor = Color.FromArgb(0, 120, 215);
            sizes.ThemeStyle.DropDownButtonStyle.BackColor = Color.FromArgb(220, 235, 250);
            sizes.ThemeName = "Office2019Colorful";
            Color border, button;
            using (Bitmap picture = Picture(sizes))
            {
                border = picture.GetPixel(0, sizes.Height / 2);
                button = picture.GetPixel(sizes.Width - 4, 3);
            }
            // The font box is expected to show the editor back colour its theme style was given in
            // the window.
            Color fonts = window.Fonts.BackColor;
            Save(window, "Browse_ThemedComboBoxes");
            Report("combo boxes under a theme", "border " + border.Name + ", button " + button.Name + "; font box fill " + fonts.Name + ", " + window.Fonts.Items.Count + " fonts");
            // Colours are compared by ToArgb, so only their channel values count.
            if (border.ToArgb() != Color.FromArgb(0, 120, 215).ToArgb() || button.ToArgb() != Color.FromArgb(220, 235, 250).ToArgb()
                || fonts.ToArgb() != Color.FromArgb(255, 248, 225).ToArgb())
            {
                failures++;
            }
        }

        /// <summary>
        /// Clicks the item of the given index in the list of the drop-down that is open.
        /// </summary>
        private void ChooseFromPopup(int index)
        {
            // Takes the first visible PopupHost form and the first ListBox inside it. With no
            // popup, no list or too few items, it reports the miss, counts a failure and returns
            // without clicking.
            PopupHost popup = Application.OpenForms.OfType<PopupHost>().FirstOrDefault(f => f.Visible);
            ListBox list = popup == null ? null : Find<ListBox>(popup).FirstOrDefault();
            if (list == null || list.Items.Count <= index)
            {
                Report("drop-down", "no list with an item " + index);
                failures++;
                return;
            }
            // The click goes to the middle of the item's rectangle.
            ClickAt(list, list.GetItemRectangle(index));
        }

        private static void ShowPage(TabControl tabs, string text)
        {
            // Selects the page directly rather than clicking its tab. First throws if no page has
            // the text.
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(p => p.Text == text);
            Application.DoEvents();
            Report("browsing controls", "page \"" + text + "\" shown");
        }
    }
}
