/*
 * Drives three example windows without a user and checks how they behave: RunMenus runs the radial
 * menu, ribbon and docking manager scenarios in turn. Each scenario opens its window with Open and
 * acts on it through Click, which feeds mouse messages straight to a control through wndProc, or
 * through DragInSteps, which moves the display's pointer with UserInput. It then reads back
 * control state, calls Save at each stage and writes one line with Report. A scenario with any
 * failed condition adds exactly one to the shared failures count, and each window is closed at the
 * end. RunRibbon passes its open window to the gallery, key tip and minimize checks, so their
 * order matters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace WinFormsExample
{
    /// <summary>
    /// The run without a user of the radial menu, the ribbon and the docking manager.
    /// </summary>
    public partial class CheckScript
    {
        private void RunMenus()
        {
            // Each scenario opens and closes its own window, so none relies on the state another
            // leaves behind.
            RunRadialMenu();
            RunRibbon();
            RunDocking();
        }

        private void RunDocking()
        {
            var window = Open(new DockingWindow());
            DockingManager docking = window.Docking;
            // Describes a pane as its name followed by floats or by its lower-case dock style,
            // plus (hidden) when it is not visible, for example Output bottom.
            Func<Control, string> where = c => c.Name + " " + (docking.IsFloating(c) ? "floats" : docking.GetDockStyle(c).ToString().ToLower()) + (docking.GetDockVisibility(c) ? "" : " (hidden)");
            string docked = string.Join(", ", new Control[] { window.Solution, window.Classes, window.Properties, window.Output }.Select(where));
            // Solution's parent is its host, whose parent is the tab page compared in tabbed
            // below, whose parent is the tab control of the Solution and Classes group.
            Control group = window.Solution.Parent.Parent.Parent;
            // edges holds only when the group touches the left edge, the Properties host the right
            // edge and the Output host the bottom of the client area.
            bool edges = group.Left == 0 && window.Properties.Parent.Right == window.ClientSize.Width && window.Output.Parent.Bottom == window.ClientSize.Height;
            // The Solution tab of the Solution and Classes group shows its window.
            var tabs = (DockTabControl)group;
            // The tab rectangle is in the tab control's own coordinates, which is what Click
            // expects.
            Rectangle solutionTab = tabs.GetTabRect(0);
            Click(tabs, solutionTab.Left + solutionTab.Width / 2, solutionTab.Top + solutionTab.Height / 2);
            // tabbed requires the selected page to be Solution's page and Classes to be hidden
            // behind it.
            bool tabbed = tabs.SelectedTab == window.Solution.Parent.Parent && window.Solution.Visible && !window.Classes.Visible;
            Save(window, "Docking");
            DockHost outputHost = (DockHost)docking.GetController(window.Output).HostControl;
            // The drag starts at 40, 10 in the Output host's coordinates and moves 120 right and
            // 60 up in six equal steps of 20, -10.
            List<Point> places = DragInSteps(outputHost, new Point(40, 10), new Point(120, -60), 6);
            FloatingForm floating = docking.GetController(window.Output).FloatingForm;
            // floated requires the controller's floating form to exist, to be shown and to be the
            // form that now holds Output.
            bool floated = docking.IsFloating(window.Output) && floating != null && floating.Visible && window.Output.FindForm() == floating;
            // Floated at the first step past the drag size, it follows each step of 20, -10.
            bool followed = floated && places[0] == floating.Location - new Size(100, -50);
            Save(window, "Docking_Floating");
            // Docks Output back at the bottom of the window with a size of 110.
            docking.DockControl(window.Output, window, DockingStyle.Bottom, 110);
            // floating is the form read before re-docking, and back requires it to be hidden now.
            bool back = !docking.IsFloating(window.Output) && window.Output.FindForm() == window && !floating.Visible;
            DockHost propertiesHost = (DockHost)docking.GetController(window.Properties).HostControl;
            // Clicks the centre of the Properties host's close button.
            Click(propertiesHost, Centre(propertiesHost.CloseButtonBounds));
            bool closed = !docking.GetDockVisibility(window.Properties) && !propertiesHost.Visible;
            Save(window, "Docking_Closed");
            Report("docking manager", "docked " + docked + (edges ? " at the edges" : " off the edges") + "; Solution tab clicked: " + (tabbed ? "Solution shown" : "not shown")
                + "; Output dragged in six steps: " + (floated ? "floats in its own window" : "still docked") + (followed ? " that followed the mouse" : " left behind the mouse")
                + ", docked again: " + back + "; Properties closed: " + closed);
            // Any failed check counts as a single failure for the whole docking scenario.
            if (!edges || !tabbed || !floated || !followed || !back || !closed)
            {
                failures++;
            }
            window.Close();
        }

        /// <summary>
        /// A drag with the left button from the point by the offset.
        /// </summary>
        private static void Drag(Control control, Point from, Point by)
        {
            // Packs a point into a mouse message's lParam, with Y in the high 16 bits and X masked
            // to the low 16: (30, 12) becomes 0xC001E, and a negative X cannot spill into Y.
            Func<Point, IntPtr> position = p => (IntPtr)((p.Y << 16) | (p.X & 0xffff));
            Point to = new Point(from.X + by.X, from.Y + by.Y);
            // Each tuple holds a message, its point and its button state: move to the start, press
            // there, move to the end with the button held, then release; no points in between are
            // visited.
            foreach (var step in new[] { Tuple.Create(0x200, from, 0), Tuple.Create(0x201, from, 1), Tuple.Create(0x200, to, 1), Tuple.Create(0x202, to, 0) })
            {
                wndProc.Invoke(control, new object[] { Message.Create(control.Handle, step.Item1, (IntPtr)step.Item3, position(step.Item2)) });
            }
            // Lets any messages queued while the control handled the drag run before the caller
            // reads state.
            Application.DoEvents();
        }

        /// <summary>
        /// A drag with the left button as a user makes it, with the display's own pointer: pressed
        /// at the point of the control, moved by the offset in steps (the control may move with
        /// the pointer), released. Gives where the control's form stood after each step.
        /// </summary>
        private static List<Point> DragInSteps(Control control, Point from, Point by, int steps)
        {
            // The start is turned into screen coordinates once, before any step, because the
            // control may move with the pointer.
            Point start = control.PointToScreen(from);
            var places = new List<Point>();
            UserInput.MoveTo(start, 1);
            UserInput.Button(1, true);
            for (int i = 1; i <= steps; i++)
            {
                // Each point is computed from the start rather than from the previous point, so
                // rounding does not add up: 120, -60 over 6 steps gives 20i, -10i at step i.
                UserInput.MoveTo(new Point(start.X + by.X * i / steps, start.Y + by.Y * i / steps), 1);
                // FindForm is called again after each step because the control may have moved into
                // a different form during the drag.
                places.Add(control.FindForm().Location);
            }
            // The button is released only after the last step, so the whole move is one drag.
            UserInput.Button(1, false);
            return places;
        }

        private void RunRibbon()
        {
            var window = Open(new RibbonWindow());
            RibbonControlAdv ribbon = window.Ribbon;
            // Tabs are in header order; the checks below take index 0 as Home and index 1 as
            // Insert.
            var tabs = ribbon.Header.MainItems.Cast<ToolStripTabItem>().ToList();
            string home = Describe(tabs[0]);
            Save(window, "Ribbon_Home");
            // Clicking Insert's tab must show its panel and hide Home's.
            Click(ribbon.Header, Centre(tabs[1].Bounds));
            string insert = ribbon.SelectedTab.Text + (tabs[1].Panel.Visible && !tabs[0].Panel.Visible ? " shown" : " not shown") + ": " + Describe(tabs[1]);
            // The first group of Insert is clicked on its first item, which must set Status to
            // Clicked Table.
            var table = (ToolStripEx)tabs[1].Panel.Controls[0];
            Click(table, Centre(table.Items[0].Bounds));
            string clicked = window.Status.Text;
            Save(window, "Ribbon_Insert");
            // The header's menu button opens the backstage; Recent is then found by its text and
            // clicked through its item bounds.
            Click(ribbon.Header, Centre(ribbon.Header.MenuButton.Bounds));
            bool backStageShown = ribbon.BackStageView.IsVisible;
            BackStage backStage = window.BackStage;
            var recent = backStage.Controls.OfType<BackStageTab>().First(t => t.Text == "Recent");
            Click(backStage, Centre(backStage.GetItemBounds(recent)));
            string selected = backStage.SelectedTab.Text;
            Save(window, "Ribbon_BackStage");
            var save = backStage.Controls.OfType<BackStageButton>().First(b => b.Text == "Save");
            // Save is clicked at 10, 10 inside its own control; it must both set Status to Clicked
            // Save and close the backstage.
            Click(save, new Point(10, 10));
            bool hiddenBySave = !ribbon.BackStageView.IsVisible;
            // The backstage is opened again so that the back arrow is tested on its own.
            Click(ribbon.Header, Centre(ribbon.Header.MenuButton.Bounds));
            Click(backStage, Centre(backStage.BackArrowBounds));
            bool hiddenByArrow = !ribbon.BackStageView.IsVisible;
            Report("ribbon", "Home " + home + "; " + insert + "; " + clicked + "; backstage " + (backStageShown ? "shown" : "missing")
                + ", tab " + selected + " selected, " + window.Status.Text + (hiddenBySave ? " closed it" : " left it open") + "; back arrow " + (hiddenByArrow ? "closes it" : "leaves it open"));
            // The ribbon must still be on Insert, the state RunRibbonGallery starts from.
            if (ribbon.SelectedTab != tabs[1] || clicked != "Clicked Table" || !backStageShown || selected != "Recent" || window.Status.Text != "Clicked Save" || !hiddenBySave || !hiddenByArrow)
            {
                failures++;
            }
            // These reuse this window in this order; minimize runs last because it folds the
            // ribbon and unfolds it again.
            RunRibbonGallery(window);
            RunKeyTips(window);
            RunRibbonMinimize(window);
            window.Close();
        }

        /// <summary>
        /// The minimize button at the panel's bottom right folds the ribbon to its header (the
        /// panel's last accessible child names it); a click on a tab unfolds it.
        /// </summary>
        private void RunRibbonMinimize(RibbonWindow window)
        {
            RibbonControlAdv ribbon = window.Ribbon;
            RibbonPanel panel = ribbon.SelectedTab.Panel;
            // The height before folding is kept, and after unfolding the ribbon must return to
            // exactly this height.
            int height = ribbon.Height;
            AccessibleObject panelObject = panel.AccessibilityObject;
            // The panel's last accessible child must be named Minimize Button, which shows that
            // the spot clicked next is that button.
            string button = panelObject.GetChild(panelObject.GetChildCount() - 1).Name;
            // 13 pixels in from the right and 8 up from the bottom of the panel is where the click
            // lands on the minimize button.
            Click(panel, new Point(panel.Width - 13, panel.Height - 8));
            int folded = ribbon.Height;
            bool panelHidden = !panel.Visible;
            Save(window, "Ribbon_Minimized");
            // Clicking the selected tab's header unfolds the ribbon.
            Click(ribbon.Header, Centre(ribbon.SelectedTab.Bounds));
            Report("ribbon minimize", "\"" + button + "\" clicked: height " + height + " -> " + folded + (panelHidden ? ", panel hidden" : ", panel shown") + "; tab clicked: height " + ribbon.Height + (panel.Visible ? ", panel shown" : ", panel hidden"));
            if (button != "Minimize Button" || folded >= height || !panelHidden || ribbon.Height != height || !panel.Visible)
            {
                failures++;
            }
        }

        /// <summary>
        /// The Styles gallery of Home: a click on the cell of Heading 1 takes that style; the
        /// arrow opens all the styles in a drop-down, where Emphasis, not in the strip, is clicked.
        /// </summary>
        private void RunRibbonGallery(RibbonWindow window)
        {
            RibbonControlAdv ribbon = window.Ribbon;
            // Home is selected first because RunRibbon left Insert selected and the gallery is on
            // Home.
            Click(ribbon.Header, Centre(ribbon.Header.MainItems[0].Bounds));
            ToolStripGallery styles = window.Styles;
            Control strip = styles.Control;
            // One cell spans an item plus its horizontal and vertical margins.
            int width = styles.ItemSize.Width + styles.ItemMargin.Horizontal, height = styles.ItemSize.Height + styles.ItemMargin.Vertical;
            // cell maps an index to the centre of its item, row by row: with 60 by 40 items,
            // margins of 2 and 3 columns, cell(1, 3) is column 1, row 0, at 64 + 2 + 30, 0 + 2 +
            // 20 = 96, 22.
            Func<int, int, Point> cell = (index, columns) => new Point((index % columns) * width + styles.ItemMargin.Left + styles.ItemSize.Width / 2,
                (index / columns) * height + styles.ItemMargin.Top + styles.ItemSize.Height / 2);
            // 16 pixels at the right are kept out of the columns; shown is whole columns times
            // whole rows, so a 208 by 88 strip with 64 by 44 cells shows 3 times 2 = 6 styles.
            int shown = (strip.Width - 16) / width * (strip.Height / height);
            Click(strip, cell(1, (strip.Width - 16) / width));
            string heading = window.Status.Text + ", " + window.Document.Font.SizeInPoints + " pt" + (window.Document.Font.Bold ? " bold" : "");
            // Width - 8 falls inside that right band, near its bottom, where the arrow is clicked.
            Click(strip, new Point(strip.Width - 8, strip.Height - 10));
            // The drop-down is read from the gallery's non-public m_dropDown field through
            // reflection, to reach its Visible state and its first item.
            var dropDown = (ToolStripDropDown)typeof(ToolStripGallery).GetField("m_dropDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(styles);
            bool dropped = dropDown.Visible;
            // The drop-down's first item hosts the control listing every style, and its column
            // count comes from that control's own width.
            Control all = ((ToolStripControlHost)dropDown.Items[0]).Control;
            Save(window, "Ribbon_Gallery");
            Click(all, cell(5, all.Width / width));
            Report("ribbon gallery", styles.Items.Count + " styles, " + shown + " in the strip; Heading 1 clicked: " + heading + "; arrow: drop-down "
                + (dropped ? "of all styles" : "missing") + ", Emphasis clicked: " + window.Status.Text + (window.Document.Font.Italic ? ", italic" : "") + (dropDown.Visible ? ", drop-down open" : ", drop-down closed"));
            // After the pick the drop-down must be closed, the list must sit at the top, and the
            // strip must show fewer styles than the gallery holds.
            if (!heading.StartsWith("Style Heading 1, 14 pt bold") || !dropped || window.Status.Text != "Style Emphasis" || !window.Document.Font.Italic || dropDown.Visible
                || all.Top != 0 || shown >= styles.Items.Count)
            {
                failures++;
            }
        }

        /// <summary>
        /// The key tips of the ribbon: Alt pressed and let go alone shows the keys of the tabs,
        /// the File button and Undo; N opens Insert and shows the keys of its items; S leaves
        /// Shapes' SH alone and H clicks it; X, which no key starts with, hides them; Alt, N, T
        /// clicks Table and Alt, H, B Bold; Alt and Escape hide them again.
        /// </summary>
        private void RunKeyTips(RibbonWindow window)
        {
            // All keys go to the document, which is given focus first.
            Control focus = window.Document;
            focus.Focus();
            // Badges are found by type name among the window's direct controls; only visible ones
            // count, and they are sorted so the result does not depend on control order.
            Func<string> badges = () => string.Join(" ", window.Controls.Cast<Control>().Where(c => c.GetType().Name == "Badge" && c.Visible).Select(c => c.Text).OrderBy(t => t));
            Action<string> type = keys =>
            {
                foreach (string key in keys.Split(' '))
                {
                    // Alt maps to Keys.Menu; any other name is parsed as a Keys member, so N, T
                    // and Escape must match member names exactly.
                    Keys code = key == "Alt" ? Keys.Menu : (Keys)Enum.Parse(typeof(Keys), key);
                    bool alt = code == Keys.Menu;
                    // Alt is sent as one pair of messages and every other key as another pair;
                    // each key's down and up are both sent and processed before the next key.
                    wndProc.Invoke(focus, new object[] { Message.Create(focus.Handle, alt ? 0x104 : 0x100, (IntPtr)(int)code, IntPtr.Zero) });
                    wndProc.Invoke(focus, new object[] { Message.Create(focus.Handle, alt ? 0x105 : 0x101, (IntPtr)(int)code, IntPtr.Zero) });
                    Application.DoEvents();
                }
            };
            type("Alt");
            string first = badges();
            Save(window, "Ribbon_KeyTips");
            type("N");
            string insert = window.Ribbon.SelectedTab.Text + ": " + badges();
            Save(window, "Ribbon_KeyTipsInsert");
            type("S");
            string narrowed = badges();
            type("H");
            string shapes = window.Status.Text;
            // Alt shows the tips again before X, and X then matches no key tip and hides them.
            type("Alt X");
            bool hidden = !window.KeyTips.IsShowing;
            type("Alt N T");
            string table = window.Status.Text;
            type("Alt H B");
            string bold = window.Ribbon.SelectedTab.Text + ", " + window.Status.Text;
            type("Alt Escape");
            Report("key tips", "Alt: " + first + "; N: " + insert + "; S: " + narrowed + "; H: " + shapes + "; Alt X: " + (hidden ? "hidden" : "still shown") + "; Alt N T: " + table
                + "; Alt H B: " + bold + "; Alt Escape: " + (window.KeyTips.IsShowing ? "still shown" : "hidden") + "; text \"" + window.Document.Text + "\"");
            // The document text must be unchanged, which shows that no typed key reached it as
            // input.
            if (first != "1 F H N" || insert != "Insert: P SH T" || narrowed != "SH" || shapes != "Clicked Shapes" || !hidden || table != "Clicked Table" || bold != "Home, Clicked Bold"
                || window.KeyTips.IsShowing || window.Document.Text != "A document under a ribbon.")
            {
                failures++;
            }
        }

        private static string Describe(ToolStripTabItem tab)
        {
            // Each group reads as its text followed by its items' texts in brackets; a
            // ToolStripPanelItem is flattened one level into its own items' texts.
            return string.Join(", ", tab.Panel.Controls.Cast<ToolStripEx>().Select(g => g.Text + " (" + string.Join(" ", g.Items.Cast<ToolStripItem>().Select(i => i is ToolStripPanelItem ? string.Join(" ", ((ToolStripPanelItem)i).Items.Cast<ToolStripItem>().Select(p => p.Text)) : i.Text)) + ")"));
        }

        private static Point Centre(Rectangle bounds)
        {
            // Integer halves round down: a rectangle at 10, 20 sized 25 by 9 gives 22, 24.
            return new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
        }

        private void RunRadialMenu()
        {
            var window = Open(new RadialMenuWindow());
            RadialMenu menu = window.RadialMenu;
            window.ShowMenu();
            // The menu is given 200 milliseconds to pop up before IsShowing is read.
            Wait(200);
            bool popped = menu.IsShowing();
            // Clicking the centre opens the ring, and MenuVisibility must then report it open.
            Click(menu, new Point(menu.Width / 2, menu.Height / 2));
            bool opened = menu.MenuVisibility;
            Save(menu.PopupHost, "RadialMenu");
            // Wedge 1 of the first ring must set Picked to Copy.
            Click(menu, WedgePoint(menu, 1, menu.Items.Count));
            string copy = window.Picked.Text;
            Click(menu, WedgePoint(menu, 5, menu.Items.Count));
            // Wedge 5 opens a sub-level; ItemOnLoad is that item while the sub-level shows and
            // null on the first level.
            string level = menu.ItemOnLoad == null ? "first level" : menu.ItemOnLoad.Text + ": " + string.Join(", ", menu.ItemOnLoad.Items.Cast<Control>().Select(c => c.Text));
            Save(menu.PopupHost, "RadialMenu_Align");
            // Wedge 1 of the sub-level must pick Center and check its item, which is Items[1].
            Click(menu, WedgePoint(menu, 1, menu.ItemOnLoad == null ? menu.Items.Count : menu.ItemOnLoad.Items.Count));
            string center = window.Picked.Text;
            bool centerChecked = menu.ItemOnLoad != null && ((RadialMenuItem)menu.ItemOnLoad.Items[1]).Checked;
            Point centre = new Point(menu.Width / 2, menu.Height / 2);
            // The centre click steps back one level, leaving ItemOnLoad null.
            Click(menu, centre);
            bool back = menu.ItemOnLoad == null;

            // Zoom opens its dial: the left is 180 of its 300 degrees from the right, 60 %.
            Click(menu, WedgePoint(menu, 6, menu.Items.Count));
            Save(menu.PopupHost, "RadialMenu_Zoom");
            // An x of 12 at mid-height is near the menu's left edge, the left end of the dial.
            Click(menu, new Point(12, menu.Height / 2));
            string zoom = window.Picked.Text;
            Click(menu, centre);
            // Colour opens its hues: the first one's wedge picks red.
            Click(menu, WedgePoint(menu, 7, menu.Items.Count));
            Save(menu.PopupHost, "RadialMenu_Colour");
            // The ring is sized by the palette's count, and wedge 0 lies straight to the right of
            // the centre.
            Click(menu, WedgePoint(menu, 0, window.Colour.DefaultColorPaletteItemCollection.Count));
            string colour = window.Picked.Text;
            Click(menu, centre);
            // Font opens its list over the menu: the second font is clicked, the header goes back.
            Click(menu, WedgePoint(menu, 8, menu.Items.Count));
            RadialMenuFontListBoxHost fontHost = window.FontList.RadialMenuFontListBox;
            bool listed = fontHost.Visible;
            Save(menu.PopupHost, "RadialMenu_Font");
            var fonts = (ListBox)fontHost.Controls[0];
            // The centre of item 1's rectangle in the list box clicks the second font.
            Click(fonts, Centre(fonts.GetItemRectangle(1)));
            string font = window.Picked.Text;
            // The list host's second control is the header, and a click near its corner must close
            // the list.
            Click(fontHost.Controls[1], new Point(5, 5));
            bool fontBack = fontHost.Parent == null || !fontHost.Parent.Visible;
            Click(menu, centre);
            Report("radial menu", (popped ? "popped up" : "not shown") + ", " + (opened ? "opened" : "closed") + "; " + copy + "; Align opened " + level
                + "; " + center + (centerChecked ? " (checked)" : "") + "; back to the first level: " + back + "; Zoom's dial clicked at the left: " + zoom
                + "; Colour's first hue: " + colour + "; Font's list " + (listed ? "shown" : "missing") + ", second font clicked: " + font + ", header: "
                + (fontBack ? "back to the menu" : "list stays") + "; closed: " + !menu.MenuVisibility);
            // Besides the texts, the results themselves are checked: zoom 60 must make the
            // document font 20, red must be both selected and applied, and the document must take
            // the second font's name.
            if (!popped || !opened || copy != "Picked: Copy" || center != "Picked: Center" || !centerChecked || !back || menu.MenuVisibility
                || Math.Round(window.Zoom.SliderValue) != 60 || Math.Round(window.Document.Font.Size) != 20 || window.Colour.SelectedColor != Color.Red || window.Document.ForeColor != Color.Red
                || !listed || font != "Font: " + fonts.Items[1] || window.Document.Font.Name != (string)fonts.Items[1] || !fontBack)
            {
                failures++;
            }
            // The popup is hidden explicitly before the window closes.
            menu.HidePopup(Syncfusion.Windows.Forms.PopupCloseType.Done);
            window.Close();
        }

        /// <summary>
        /// The middle of the wedge at the index, on a ring of the given number of wedges.
        /// </summary>
        private static Point WedgePoint(RadialMenu menu, int index, int count)
        {
            // Angles start at the right and, because screen y grows downward, run clockwise: index
            // 1 of 8 sits 45 degrees below the right.
            double radians = index * 2 * Math.PI / count;
            // The radius lies halfway between the centre circle's edge and the inside of the outer
            // rim: a 300 by 300 menu with centre width 80 and rim 20 gives (40 + 150 - 20) / 2 =
            // 85, so index 0 lands at 235, 150.
            double radius = (menu.CenterCircleRadiusFactor.Width / 2.0 + menu.Width / 2.0 - menu.OuterRimThickness) / 2;
            return new Point(menu.Width / 2 + (int)(radius * Math.Cos(radians)), menu.Height / 2 + (int)(radius * Math.Sin(radians)));
        }

        /// <summary>
        /// A click of the left button at the point: the mouse messages go through the control's
        /// window procedure as for a real click.
        /// </summary>
        private static void Click(Control control, Point point)
        {
            // The point is packed as in Drag, with Y in the high 16 bits and X in the low 16.
            IntPtr position = (IntPtr)((point.Y << 16) | (point.X & 0xffff));
            // Move, press and release all happen at one point; the move and press carry 1 as the
            // button state and the release carries 0.
            foreach (int message in new[] { 0x200, 0x201, 0x202 })
            {
                var args = new object[] { Message.Create(control.Handle, message, message == 0x202 ? IntPtr.Zero : (IntPtr)1, position) };
                wndProc.Invoke(control, args);
            }
            // Processes what the click queued, so state read right after the call reflects the
            // click.
            Application.DoEvents();
        }
    }
}
