/*
 * Drives the navigation windows with no user: each check opens its window, acts on it with mouse
 * and key input sent through reflection or window messages, reads back what the controls show,
 * reports a line, saves pictures and adds one to the failure count when any expectation misses.
 * RunNavigation runs the tree, XP menus and command bars checks in turn, then RunTabs; each of the
 * first three closes its own window at the end. Click and MouseUp call Control's protected
 * handlers directly, so no window message is sent. ShownNodes and BannerPixels read state by hit
 * testing rows and by counting pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Runtime.InteropServices;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.XPMenus;

namespace WinFormsExample
{
    /// <summary>
    /// The navigation tools' part of the run without a user.
    /// </summary>
    public partial class CheckScript
    {
        private void RunNavigation()
        {
            RunTree();
            RunXPMenus();
            RunCommandBars();
            // If no part of the class implements the partial RunTabs, this call does nothing.
            RunTabs();
        }

        /// <summary>
        /// Runs the tab windows (TabChecks.cs), when they are built.
        /// </summary>
        partial void RunTabs();

        private void RunTree()
        {
            var window = Open(new TreeWindow());
            var tree = window.Tree;
            // TreeWindow starts with Documents expanded, so Letters should show here and
            // Holiday.png should not.
            string before = ShownNodes(tree);
            // A click on the arrow of "Pictures" expands it.
            TreeNodeAdv pictures = tree.Nodes[1];
            Rectangle text = pictures.Bounds;
            // Ten pixels left of the node's text lands on its arrow; the y is the middle of the
            // node's row.
            Click(tree, text.Left - 10, text.Top + text.Height / 2);
            Application.DoEvents();
            string after = ShownNodes(tree);
            Report("tree", "shown " + before + "; after a click on the arrow of Pictures: " + after);
            Save(window, "TreeViewAdv");
            // Passing needs all four: Pictures expanded, Holiday.png shown only after the click,
            // and Letters already shown before it.
            if (!pictures.Expanded || !after.Contains("Holiday.png") || before.Contains("Holiday.png") || !before.Contains("Letters"))
            {
                failures++;
            }
            window.Close();
        }

        private void RunXPMenus()
        {
            var window = Open(new XPMenusWindow());
            XPToolBar[] bars = window.Manager.ToolBars;
            // Each bar is listed by name, its item texts with the '&' removed, and its count of
            // hidden items; the check below expects no hidden items.
            Report("xp menus", bars.Length + " bars: " + string.Join("; ", bars.Select(b => b.Bar.BarName + " (" + string.Join(", ", b.Items.Select(i => i.Text.Replace("&", ""))) + ", " + b.HiddenItems.Length + " hidden)")));
            // The File menu opens under its button and lists its items.
            bars[0].ShowMenu(window.File);
            Application.DoEvents();
            // The popup is taken as the first visible PopupHost among the open forms, or null when
            // none shows.
            PopupHost menu = Application.OpenForms.OfType<PopupHost>().FirstOrDefault(f => f.Visible);
            Save(window, "XPMenus");
            if (menu != null)
            {
                Save(menu, "XPMenus_File");
                // A click on the second row, "Open...", closes the menu and clicks the command.
                Control panel = menu.Controls[0];
                // Menu rows are taken to be the font height plus 8 pixels, starting 2 pixels down;
                // for a font height of 13 a row is 21 and the click lands at y = 2 + 21 + 10 = 33,
                // the middle of the second row.
                int row = panel.Font.Height + 8;
                MouseUp(panel, 20, 2 + row + row / 2);
                Application.DoEvents();
            }
            // Counts as closed only when a menu was found and is hidden now.
            bool closed = menu != null && !menu.Visible;
            Report("xp menus", "File menu " + (menu == null ? "missing" : "shown " + menu.Width + "x" + menu.Height + ", " + (closed ? "closed" : "still open")) + "; status: " + window.Status.Text);
            // The status text comes from the Command click handler of "Open...".
            if (bars.Length != 2 || menu == null || !closed || window.Status.Text != "Clicked Open..." || bars.Any(b => b.HiddenItems.Length > 0))
            {
                failures++;
            }
            // Both follow-up checks reuse this window before it closes; bars[1] is handed over as
            // the bar holding the find box.
            RunXPMenusFind(window, bars[1]);
            RunXPMenusContext(window);
            window.Close();
        }

        /// <summary>
        /// The find box of the tool bar: empty, it shows its banner text; a click edits it in a
        /// text box, Enter keeps the text typed and runs the find, and the banner is gone.
        /// </summary>
        private void RunXPMenusFind(XPMenusWindow window, XPToolBar toolBar)
        {
            // BarRenderer is a non-public property, read by reflection; its item renderers give
            // the find box's bounds and its editor.
            var bar = (BarRenderer)typeof(XPToolBar).GetProperty("BarRenderer", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(toolBar, null);
            var find = bar.BarItemRenderers.OfType<TextBoxItemRenderer>().First();
            Rectangle box = find.GetBoxBounds();
            // The banner colour set in XPMenusWindow, (0, 140, 0), passes BannerPixels' green
            // test, so a non-zero count means the banner shows.
            int bannerBefore = BannerPixels(toolBar, box);
            Save(window, "XPMenus_FindBanner");
            ClickAt(toolBar, box);
            TextBox editor = find.Editor;
            bool editing = editor != null && editor.Focused;
            if (editor != null)
            {
                editor.Text = "report";
                // Enter is delivered to the editor as a WM_KEYDOWN message through wndProc, then
                // DoEvents lets the find run.
                wndProc.Invoke(editor, new object[] { Message.Create(editor.Handle, NativeMethods.WM_KEYDOWN, (IntPtr)(int)Keys.Enter, IntPtr.Zero) });
                Application.DoEvents();
            }
            int bannerAfter = BannerPixels(toolBar, box);
            Save(window, "XPMenus_Find");
            Report("xp menus find box", "banner " + (bannerBefore > 0 ? "shown" : "missing") + " while empty; clicked: " + (editing ? "edited in a text box" : "not edited")
                + "; typed report, Enter: " + window.Status.Text + ", value \"" + window.Find.TextBoxValue + "\", banner " + (bannerAfter > 0 ? "still shown" : "gone"));
            // After Enter the editor must be gone, the Find click handler must have written "Find
            // report" and no banner pixels may remain.
            if (bannerBefore == 0 || !editing || find.Editor != null || window.Status.Text != "Find report" || bannerAfter != 0)
            {
                failures++;
            }
        }

        /// <summary>
        /// A right click on the page opens its context menu at the pointer; the pointer on Insert
        /// (after the line) opens its menu beside, and a click on Table there closes both and
        /// runs it.
        /// </summary>
        private void RunXPMenusContext(XPMenusWindow window)
        {
            Point at = new Point(80, 40);
            // The right button's down and up messages at the same point; the up one makes Page's
            // MouseUp handler show PageMenu there.
            MouseMessage(window.Page, 0x204, at, 2);
            MouseMessage(window.Page, 0x205, at, 0);
            PopupHost menu = Application.OpenForms.OfType<PopupHost>().FirstOrDefault(f => f.Visible);
            // At the pointer means the menu's top-left corner equals the click point in screen
            // coordinates.
            bool atPointer = menu != null && window.PageMenu.IsShowing && menu.Location == window.Page.PointToScreen(at);
            PopupHost sub = null;
            if (menu != null)
            {
                Save(menu, "XPMenus_Context");
                Control panel = menu.Controls[0];
                int row = panel.Font.Height + 8;
                // Insert follows Cut, Copy, Paste and the separator after index 3, taken as 7
                // pixels; with a font height of 13 the row is 21 and y = 2 + 63 + 7 + 10 = 82.
                MouseMessage(panel, NativeMethods.WM_MOUSEMOVE, new Point(20, 2 + 3 * row + 7 + row / 2), 0);
                // The sub-menu is any visible PopupHost other than the context menu.
                sub = Application.OpenForms.OfType<PopupHost>().FirstOrDefault(f => f.Visible && f != menu);
                if (sub != null)
                {
                    Save(window, "XPMenus_ContextInsert");
                    // Table is the second row of the Insert menu, hit by the same row arithmetic.
                    MouseUp(sub.Controls[0], 20, 2 + row + row / 2);
                    Application.DoEvents();
                }
            }
            bool closed = menu != null && !menu.Visible && (sub == null || !sub.Visible);
            Report("xp menus context menu", "right click on the page: " + (menu == null ? "no menu" : "menu " + (atPointer ? "at the pointer" : "away from the pointer"))
                + ", Insert " + (sub != null ? "opened beside it" : "did not open") + "; Table clicked: " + window.Status.Text + (closed ? ", menus closed" : ", menus open"));
            // Short-circuiting keeps sub.Left and menu.Right from being read when either popup is
            // missing; the sub-menu may overlap the menu by at most 4 pixels.
            if (!atPointer || sub == null || sub.Left < menu.Right - 4 || !closed || window.Status.Text != "Clicked Table")
            {
                failures++;
            }
        }

        /// <summary>
        /// Counts the pixels of the box in the banner's green.
        /// </summary>
        private static int BannerPixels(Control control, Rectangle box)
        {
            int count = 0;
            using (Bitmap picture = Picture(control))
            {
                // The box must lie inside the picture; GetPixel throws on coordinates outside it.
                for (int x = box.Left; x < box.Right; x++)
                {
                    for (int y = box.Top; y < box.Bottom; y++)
                    {
                        Color c = picture.GetPixel(x, y);
                        // Green here means G above 90 and more than 40 above both R and B, which
                        // grey, white and black text never reach.
                        if (c.G > 90 && c.G > c.R + 40 && c.G > c.B + 40)
                        {
                            count++;
                        }
                    }
                }
            }
            return count;
        }

        private void RunCommandBars()
        {
            var window = Open(new CommandBarsWindow());
            CommandBar standard = window.Standard, format = window.Format;
            // Docked means Standard sits in a top-docked parent and Format shares that parent, to
            // the right of Standard.
            bool docked = standard.Parent != null && standard.Parent.Dock == DockStyle.Top && format.Parent == standard.Parent && format.Left >= standard.Right;
            string items = string.Join(", ", ((XPToolBar)standard.AttachedControl).Items.Select(i => i.Text));
            Save(window, "CommandBars");
            // The gripper dragged in steps: the bar floats past ten pixels, then follows the mouse.
            List<Point> places = DragInSteps(format, new Point(3, format.Height / 2), new Point(90, 120), 6);
            Form floating = format.FindForm();
            bool floated = floating != window && floating != null && floating.Visible;
            // Following means the first recorded place lies 75 by 100 pixels up and left of where
            // the floating window ends up.
            bool followed = floated && places[0] == floating.Location - new Size(75, 100);
            if (floated)
            {
                Save(floating, "CommandBars_Floating");
            }
            // Setting DockState to Top docks Format again; back is then true only if its form is
            // the main window once more.
            format.DockState = CommandBarDockState.Top;
            Application.DoEvents();
            bool back = format.FindForm() == window;
            Report("command bars", (docked ? "Standard (" + items + ") and Format docked at the top" : "not docked")
                + "; Format's gripper dragged in six steps: " + (floated ? "floats in its own window" : "does not float") + (followed ? " that followed the mouse" : " left behind the mouse")
                + (back ? ", docked again" : ", not docked again"));
            if (!docked || !floated || !followed || !back)
            {
                failures++;
            }
            window.Close();
        }

        /// <summary>
        /// Raises the control's MouseUp handlers for one left-button click at the point, by
        /// reflection since OnMouseUp is protected.
        /// </summary>
        private static void MouseUp(Control control, int x, int y)
        {
            typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        /// <summary>
        /// The texts of the nodes whose rows show, in order.
        /// </summary>
        private static string ShownNodes(TreeViewAdv tree)
        {
            var texts = new List<string>();
            // Steps down one ItemHeight at a time from y = 1, hit testing at x = 1; the first row
            // with no node stops the walk, and an empty tree gives an empty string.
            for (int y = 1; y < tree.ClientSize.Height; y += tree.ItemHeight)
            {
                TreeNodeAdv node = tree.GetNodeAtPoint(1, y);
                if (node == null)
                {
                    break;
                }
                texts.Add(node.Text);
            }
            return string.Join(", ", texts);
        }

        /// <summary>
        /// A click of the left button at the point of the control: its MouseDown handlers run as
        /// for a real click.
        /// </summary>
        private static void Click(Control control, int x, int y)
        {
            // OnMouseDown is protected, so it is found and invoked by reflection with a one-click
            // left-button event.
            typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }
    }
}
