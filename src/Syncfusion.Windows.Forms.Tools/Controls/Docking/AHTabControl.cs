/*
 * Shows the tabs of auto-hidden docking windows along one edge of the host control, and slides a
 * window out over the host when its tab is clicked or hovered long enough. A hover sets the static
 * pendingStrip and pendingController and restarts the show timer; ShowTick then shows that window
 * only if the mouse is still on the strip. ShowController records the window and starts the hide
 * timer, and HideTick hides the window once the mouse is over neither it nor the strip. The timers
 * and this state are static, so all strips together have at most one window out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The auto-hide strip at an edge of the host form: a tab for each window auto-hidden there.
    /// Resting the mouse on a tab (for the manager's AutoHideInterval) or clicking it slides the
    /// window out over the form beside the strip; it slides back once the mouse has left it and
    /// the strip for the same interval, unless it holds the focus (and AutoHideActiveControl is
    /// off). The two timers are shared by all strips.
    /// </summary>
    [ToolboxItem(false)]
    public class AHTabControl : TabControlAdv
    {
        /// <summary>Shows the window of the tab the mouse rests on.</summary>
        internal static Timer tmrShowController;

        /// <summary>Hides the window shown once the mouse has left it.</summary>
        internal static Timer tmrHideController;

        /// <summary>
        /// The strip whose window is currently out; there is only one across all strips, so showing
        /// a window on one strip first hides another strip's window.
        /// </summary>
        private static AHTabControl activeStrip;
        /// <summary>
        /// The strip and window waiting for the show timer; set on hover, and cleared when the
        /// timer fires, when the mouse leaves, or when HideActive runs.
        /// </summary>
        private static AHTabControl pendingStrip;
        private static DockHostController pendingController;

        private DockingManager dockingManager;
        private readonly DockingStyle edge;
        /// <summary>
        /// The window slid out from this strip, or null; showing the same window again does
        /// nothing.
        /// </summary>
        private DockHostController shownController;

        public AHTabControl(DockingManager manager, DockingStyle edge)
        {
            dockingManager = manager;
            this.edge = edge;
            Dock = DockHostController.ToDockStyle(edge);
            switch (edge)
            {
                case DockingStyle.Right:
                    Alignment = TabAlignment.Right;
                    break;
                case DockingStyle.Top:
                    Alignment = TabAlignment.Top;
                    break;
                case DockingStyle.Bottom:
                    Alignment = TabAlignment.Bottom;
                    break;
                default:
                    // Left, and any other edge value, gets left-aligned tabs.
                    Alignment = TabAlignment.Left;
                    break;
            }
            RotateTextWhenVertical = true;
            HotTrack = true;
            FocusOnTabClick = false;
            // The width is 0 and the height is the manager's tab height; the strip's thickness is
            // then set from this height and the font.
            ItemSize = new Size(0, manager.AutoHideTabHeight);
            Font = manager.AutoHideTabFont;
            ActiveTabFont = manager.AutoHideTabFont;
            InActiveTabForeColor = manager.AutoHideTabForeColor;
            SetThickness();
        }

        /// <summary>Gets or sets the docking manager of the strip.</summary>
        [Browsable(false)]
        public DockingManager DockingManager
        {
            get { return dockingManager; }
            set { dockingManager = value; }
        }

        /// <summary>Gets the window slid out of the strip, or null.</summary>
        public DockHostController ShownController
        {
            get { return shownController; }
        }


        /// <summary>
        /// Gives the labels to the tabs again and lays them out.
        /// </summary>
        public void ForceLayout()
        {
            foreach (AHTabPage page in TabPages)
            {
                // Refreshes each tab's text from its window's current DockLabel, so a renamed
                // window shows its new label here.
                page.Text = page.m_dhcClient.DockLabel;
            }
            SetThickness();
            UpdateTabPosition();
        }

        /// <summary>
        /// The strip is as thick as its tabs are high.
        /// </summary>
        private void SetThickness()
        {
            // The thickness is at least the tab height, and at least 8 pixels more than the font
            // height: a tab height of 20 with a font height of 13 gives max(20, 21) = 21.
            int thickness = Math.Max(ItemSize.Height, Font.Height + 8);
            // Top and bottom strips take the thickness as their height, side strips as their
            // width.
            if (edge == DockingStyle.Top || edge == DockingStyle.Bottom)
            {
                Height = thickness;
            }
            else
            {
                Width = thickness;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Re-applied before each layout pass, so changes to ItemSize or Font take effect.
            SetThickness();
            base.OnLayout(levent);
        }

        #region Windows

        /// <summary>
        /// Gives the window a tab of the strip.
        /// </summary>
        internal void AddController(DockHostController controller)
        {
            TabPages.Add(new AHTabPage(controller));
            ForceLayout();
        }

        /// <summary>
        /// Takes the window's tab out of the strip; a window shown slides back first.
        /// </summary>
        internal void RemoveController(DockHostController controller)
        {
            // Does nothing unless this window is the one shown; if it is, it is hidden without
            // animation before its tab is removed.
            HideController(controller, false);
            int index = IndexOf(controller);
            if (index >= 0)
            {
                TabPageAdv page = TabPages[index];
                TabPages.Remove(page);
                // The removed page is disposed here.
                page.Dispose();
            }
        }

        /// <summary>
        /// Slides the window out over the host form, beside the strip, with the size it was
        /// docked with; the window shown by another strip slides back.
        /// </summary>
        public void ShowController(DockHostController controller)
        {
            if (shownController == controller)
            {
                return;
            }
            // Hides whatever any strip has out and drops any pending hover, so that only this
            // window will be out.
            HideActive(false);
            Control host = dockingManager.HostControl;
            DockHost frame = controller.DockHost;
            // The window's frame is moved into the host control if it lives elsewhere, so the
            // bounds set below are in the host's coordinates, as the strip's are.
            if (frame.Parent != host)
            {
                if (frame.Parent != null)
                {
                    frame.Parent.Controls.Remove(frame);
                }
                host.Controls.Add(frame);
            }
            // With Dock cleared, the Bounds set below are not overridden by docking.
            frame.Dock = System.Windows.Forms.DockStyle.None;
            bool across = edge == DockingStyle.Left || edge == DockingStyle.Right;
            int size = across ? frame.Width : frame.Height;
            // A frame with no size yet gets 200 pixels across the strip.
            if (size <= 0)
            {
                size = 200;
            }
            Rectangle strip = Bounds;
            // The frame sits just inside the strip and is as long as the strip: a left strip at
            // (0, 0, 24, 500) with a 250-wide frame puts the frame at (24, 0, 250, 500); a right
            // strip at X 776 puts it at X 526.
            switch (edge)
            {
                case DockingStyle.Right:
                    frame.Bounds = new Rectangle(strip.Left - size, strip.Top, size, strip.Height);
                    break;
                case DockingStyle.Top:
                    frame.Bounds = new Rectangle(strip.Left, strip.Bottom, strip.Width, size);
                    break;
                case DockingStyle.Bottom:
                    frame.Bounds = new Rectangle(strip.Left, strip.Top - size, strip.Width, size);
                    break;
                default:
                    frame.Bounds = new Rectangle(strip.Right, strip.Top, size, strip.Height);
                    break;
            }
            frame.Visible = true;
            // Brought in front of the host's other children so it covers the form's content.
            frame.BringToFront();
            shownController = controller;
            activeStrip = this;
            int index = IndexOf(controller);
            if (index >= 0 && SelectedIndex != index)
            {
                SelectedIndex = index;
            }
            EnsureTimers();
            // From here on, the hide timer checks the mouse every nHideInterval of the manager.
            tmrHideController.Start();
        }

        /// <summary>
        /// Slides the window back into the strip; with animation it shrinks towards the strip
        /// first.
        /// </summary>
        public void HideController(DockHostController controller, bool animate)
        {
            // Ignores any window but the one shown, so a repeated or stale call does nothing.
            if (controller == null || shownController != controller)
            {
                return;
            }
            DockHost frame = controller.DockHost;
            if (animate && frame.Visible)
            {
                Rectangle bounds = frame.Bounds;
                // Three steps, at 3/4, 2/4 and 1/4 of the size, each kept against the strip's
                // side: a 300-wide frame from a right strip goes to 225, 150 and 75 while its
                // right edge stays put. Update repaints each step at once.
                for (int step = 3; step > 0; step--)
                {
                    switch (edge)
                    {
                        case DockingStyle.Right:
                            frame.Bounds = Rectangle.FromLTRB(bounds.Right - bounds.Width * step / 4, bounds.Top, bounds.Right, bounds.Bottom);
                            break;
                        case DockingStyle.Top:
                            frame.Height = bounds.Height * step / 4;
                            break;
                        case DockingStyle.Bottom:
                            frame.Bounds = Rectangle.FromLTRB(bounds.Left, bounds.Bottom - bounds.Height * step / 4, bounds.Right, bounds.Bottom);
                            break;
                        default:
                            frame.Width = bounds.Width * step / 4;
                            break;
                    }
                    frame.Update();
                }
                // The full bounds are restored before hiding, because ShowController reads the
                // frame's width or height as the size to show it with next time.
                frame.Bounds = bounds;
            }
            frame.Visible = false;
            shownController = null;
            // The hide timer is stopped only if this strip is the active one.
            if (activeStrip == this)
            {
                activeStrip = null;
                if (tmrHideController != null)
                {
                    tmrHideController.Stop();
                }
            }
        }

        /// <summary>
        /// Slides back the window any strip shows, and stops the timers.
        /// </summary>
        internal static void HideActive(bool animate)
        {
            // Clearing the pending window and stopping the show timer keeps a hover in progress
            // from popping a window out afterwards.
            pendingController = null;
            if (tmrShowController != null)
            {
                tmrShowController.Stop();
            }
            if (activeStrip != null)
            {
                activeStrip.HideController(activeStrip.shownController, animate);
            }
        }

        private int IndexOf(DockHostController controller)
        {
            for (int i = 0; i < TabPages.Count; i++)
            {
                if (((AHTabPage)TabPages[i]).m_dhcClient == controller)
                {
                    return i;
                }
            }
            return -1;
        }

        #endregion

        #region Mouse and timers

        private void EnsureTimers()
        {
            // Both timers are created together, so testing one of them is enough.
            if (tmrShowController == null)
            {
                tmrShowController = new Timer();
                tmrShowController.Tick += ShowTick;
                tmrHideController = new Timer();
                tmrHideController.Tick += HideTick;
            }
            // The intervals are reset from this strip's manager on each call, because the timers
            // are shared by all strips.
            tmrShowController.Interval = dockingManager.AutoHideInterval;
            tmrHideController.Interval = dockingManager.nHideInterval;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int index = HotTrackedTabPageIndex;
            DockHostController hovered = index >= 0 ? ((AHTabPage)TabPages[index]).m_dhcClient : null;
            // Only a newly hovered tab restarts the timer; moving within the same tab does not, so
            // the interval counts from the moment the tab was entered. Stopping before Start
            // restarts the count.
            if (hovered != null && hovered != shownController && hovered != pendingController)
            {
                EnsureTimers();
                pendingStrip = this;
                pendingController = hovered;
                tmrShowController.Stop();
                tmrShowController.Start();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Only the strip that owns the pending hover cancels it; the timer exists here,
            // because pendingStrip is set only after EnsureTimers.
            if (pendingStrip == this)
            {
                pendingController = null;
                tmrShowController.Stop();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            TabRendererBase tab = Renderer.HitTest(e.Location);
            if (tab != null && e.Button == MouseButtons.Left)
            {
                DockHostController clicked = ((AHTabPage)tab.TabData).m_dhcClient;
                // Clicking the shown tab hides its window. Clicking another tab shows that window
                // and gives it the focus, which keeps it out while AutoHideActiveControl is off.
                if (clicked == shownController)
                {
                    HideController(clicked, false);
                }
                else
                {
                    ShowController(clicked);
                    clicked.DockHost.Focus();
                }
            }
        }

        private static void ShowTick(object sender, EventArgs e)
        {
            // Stopped first, so it fires once per hover.
            tmrShowController.Stop();
            AHTabControl strip = pendingStrip;
            DockHostController controller = pendingController;
            pendingController = null;
            // Shows the window only if the strip still exists and the mouse is still over it when
            // the interval ends.
            if (strip != null && controller != null && !strip.IsDisposed
                && strip.RectangleToScreen(strip.ClientRectangle).Contains(Control.MousePosition))
            {
                strip.ShowController(controller);
            }
        }

        private static void HideTick(object sender, EventArgs e)
        {
            AHTabControl strip = activeStrip;
            // With nothing to watch, the timer stops itself.
            if (strip == null || strip.shownController == null || strip.IsDisposed)
            {
                tmrHideController.Stop();
                return;
            }
            DockHost frame = strip.shownController.DockHost;
            Point mouse = Control.MousePosition;
            bool over = frame.RectangleToScreen(frame.ClientRectangle).Contains(mouse)
                || strip.RectangleToScreen(strip.ClientRectangle).Contains(mouse);
            // A window holding the focus stays out unless the manager's AutoHideActiveControl is
            // set.
            bool kept = frame.ContainsFocus && !strip.dockingManager.AutoHideActiveControl;
            if (!over && !kept)
            {
                strip.HideController(strip.shownController, true);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clears the static references to this strip, so the shared timers do not act on
                // it after it is disposed.
                if (activeStrip == this)
                {
                    activeStrip = null;
                }
                if (pendingStrip == this)
                {
                    pendingStrip = null;
                    pendingController = null;
                }
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The tab of an auto-hidden window in its strip.
    /// </summary>
    [ToolboxItem(false)]
    public class AHTabPage : TabPageAdv
    {
        /// <summary>The window of the tab.</summary>
        internal DockHostController m_dhcClient;

        public AHTabPage(DockHostController window)
            : base(window.DockLabel)
        {
            m_dhcClient = window;
            Name = window.UniqueName + "AutoHideTab";
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new Accessibility.AutoHideTabPageAccessibility(this);
        }
    }
}
