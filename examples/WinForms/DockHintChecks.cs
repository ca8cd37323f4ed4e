using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace WinFormsExample
{
    /// <summary>
    /// The run without a user of the dock hints (a docking window dragged in an Office 2016
    /// look, dropped on a hint), the tabbed MDI manager and the tab splitter container.
    /// </summary>
    public partial class CheckScript
    {
        private void RunDockHintsAndTabGroups()
        {
            RunDockHints();
            RunTabbedMdi();
            RunTabSplitter();
        }

        private void RunTabSplitter()
        {
            var window = Open(new TabSplitterWindow());
            TabSplitterContainer splitter = window.Splitter;
            var bar = splitter.Controls.OfType<TabSplitterContainer.TabSplitter>().Single();
            Func<string> shown = () => string.Join(" above ", splitter.Controls.OfType<TabSplitterPage>().Where(p => p.Visible).OrderBy(p => p.Top + p.Left).Select(p => p.Text));
            string start = shown();
            // The Preview tab, then the swap and collapse buttons, found by the bar's accessible
            // children: the tabs (first pane, second pane), then the four buttons and the grip.
            Func<int, Point> at = child => bar.PointToClient(Centre(bar.AccessibilityObject.GetChild(child).Bounds));
            ClickAt(bar, at(1));
            string preview = shown();
            Save(window, "TabSplitter");
            ClickAt(bar, at(3 + 3));
            string swapped = shown();
            ClickAt(bar, at(3 + 2));
            bool collapsed = splitter.Collapsed && bar.Bottom == splitter.ClientSize.Height && splitter.Controls.OfType<TabSplitterPage>().Count(p => p.Visible) == 1;
            Report("tab splitter", "panes " + start + "; Preview tab clicked: " + preview + "; swapped: " + swapped + "; collapsed: " + (collapsed ? "one pane, the bar at the bottom" : "not collapsed"));
            if (preview != "Preview above Source" || swapped != "Source above Preview" || !collapsed)
            {
                failures++;
            }
            window.Close();
        }

        private void RunDockHints()
        {
            var window = Open(new DockHintsWindow());
            DockingManager docking = window.Docking;
            DockHost outputHost = (DockHost)docking.GetController(window.Output).HostControl;
            // The caption of Output pressed with the display's pointer and dragged up in steps:
            // the hints show.
            Point start = outputHost.PointToScreen(new Point(40, 10));
            UserInput.MoveTo(start, 1);
            UserInput.Button(1, true);
            UserInput.MoveTo(new Point(start.X, start.Y - 70), 4);
            var hints = HintForms();
            Save(window, "DockHints");
            Rectangle client = window.RectangleToScreen(window.ClientRectangle);
            // Dropped on the edge hint nearest the left edge of the form.
            Form left = hints.OrderBy(f => Math.Abs(f.Left - client.Left)).FirstOrDefault();
            if (left != null)
            {
                UserInput.MoveTo(Centre(left.Bounds), 6);
            }
            UserInput.Button(1, false);
            bool docked = left != null && !docking.IsFloating(window.Output) && docking.GetDockStyle(window.Output) == DockingStyle.Left;
            bool gone = HintForms().Count == 0;
            Report("dock hints", hints.Count + " hints shown while Output was dragged; dropped on the left hint: "
                + (docked ? "Output docked left" : "Output " + docking.GetDockStyle(window.Output).ToString().ToLower()) + "; hints " + (gone ? "gone" : "still shown"));
            if (hints.Count < 4 || !docked || !gone)
            {
                failures++;
            }
            window.Close();
        }

        private void RunTabbedMdi()
        {
            var window = Open(new TabbedMdiWindow());
            TabbedMDIManager manager = window.Manager;
            TabHost tabs = manager.TabGroupHosts[0];
            string titles = string.Join(", ", tabs.TabPages.Cast<TabPageAdv>().Select(p => p.Text));
            // The first tab clicked: its document comes to the front.
            Rectangle first = tabs.GetTabRect(0);
            Click(tabs, first.Left + first.Width / 2, first.Top + first.Height / 2);
            bool activated = window.ActiveMdiChild != null && window.ActiveMdiChild.Text == "Document 1" && tabs.SelectedIndex == 0;
            Save(window, "TabbedMDI");
            window.MdiChildren[1].Close();
            Application.DoEvents();
            bool closed = tabs.TabPages.Count == 1;
            Report("tabbed MDI", tabs.TabPages.Count + 1 + " tabs before a close: " + titles + "; first tab clicked: "
                + (activated ? "Document 1 active" : "not active") + "; Document 2 closed: " + (closed ? "its tab gone" : "its tab stays"));
            if (titles != "Document 1, Document 2" || !activated || !closed)
            {
                failures++;
            }
            window.Close();
        }

        private static System.Collections.Generic.List<Form> HintForms()
        {
            return Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "DragTargetForm").ToList();
        }

        private static void ClickAt(Control control, Point point)
        {
            MouseMessage(control, 0x201, point, 1);
            MouseMessage(control, 0x202, point, 0);
        }

        /// <summary>A mouse message at a point of the control, with the buttons given (1 = left).</summary>
        private static void MouseMessage(Control control, int message, Point point, int buttons)
        {
            wndProc.Invoke(control, new object[] { Message.Create(control.Handle, message, (IntPtr)buttons, (IntPtr)((point.Y << 16) | (point.X & 0xffff))) });
            Application.DoEvents();
        }
    }
}
