using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A tab group of docking windows: a <see cref="DockTabControl"/> with a page a window, the
    /// window's frame filling its page. When one window is left, it takes the group's place.
    /// </summary>
    public class DockTabController : DockStateControllerBase
    {
        public DockTabController(DockingManager manager)
            : base(manager, new DockTabControl(manager))
        {
            TabControl.Controller = this;
        }

        /// <summary>Gets the tab control of the group.</summary>
        public DockTabControl TabControl
        {
            get { return (DockTabControl)hostControl; }
        }

        /// <summary>
        /// Gives the window a page at the index given (the end when beyond).
        /// </summary>
        public override void InsertChild(DockControllerBase child, int index, DockingStyle style)
        {
            DockHostController window = child as DockHostController;
            if (window == null)
            {
                throw new ArgumentException("A tab group holds docking windows only.", "child");
            }
            base.InsertChild(child, index, DockingStyle.Tabbed);
        }

        protected override void AttachChild(DockControllerBase child)
        {
            DockHostController window = (DockHostController)child;
            if (window.DockTab == null)
            {
                window.DockTab = new DockTabPage(window);
            }
            DockTabPage page = window.DockTab;
            if (window.HostControl.Parent != page)
            {
                if (window.HostControl.Parent != null)
                {
                    window.HostControl.Parent.Controls.Remove(window.HostControl);
                }
                window.HostControl.Dock = System.Windows.Forms.DockStyle.Fill;
                page.Controls.Add(window.HostControl);
            }
            if (page.Parent != TabControl)
            {
                TabControl.TabPages.Add(page);
            }
            int from = TabControl.TabPages.IndexOf(page);
            int to = Math.Min(children.IndexOf(child), TabControl.TabPages.Count - 1);
            if (from != to)
            {
                TabControl.MoveTabPage(from, to);
            }
        }

        protected override void DetachChild(DockControllerBase child)
        {
            DockHostController window = (DockHostController)child;
            DockTabPage page = window.DockTab;
            if (page != null)
            {
                page.Controls.Remove(window.HostControl);
                TabControl.TabPages.Remove(page);
                page.Dispose();
                window.DockTab = null;
            }
            window.HostControl.Visible = true;
        }

        /// <summary>
        /// Takes the window's tab out of the group; the window stands beside the group in the
        /// group's parent, at the group's edge. The group is tidied when asked.
        /// </summary>
        public void RemoveDockHostFromTab(DockHostController window, bool refresh)
        {
            if (!children.Contains(window))
            {
                return;
            }
            DockControllerBase parent = ParentController;
            Rectangle bounds = LayoutRect;
            RemoveChild(window);
            if (parent != null)
            {
                int index = parent.IndexOf(this);
                parent.InsertChild(window, index, DICurrent.dStyle == DockingStyle.Tabbed ? DockingStyle.Fill : DICurrent.dStyle);
                window.LayoutRect = bounds;
            }
            if (refresh)
            {
                Refresh();
            }
        }

        /// <summary>
        /// Gives way when one window or none is left: the window takes the group's place.
        /// </summary>
        public override void Refresh()
        {
            DockControllerBase parent = ParentController;
            if (parent != null && children.Count <= 1)
            {
                if (children.Count == 1)
                {
                    DockHostController window = (DockHostController)GetChildAt(0);
                    RemoveChild(window);
                    parent.ReplaceChild(this, window);
                }
                else
                {
                    parent.RemoveChild(this);
                }
                hostControl.Dispose();
                parent.Refresh();
                return;
            }
            base.Refresh();
        }

        /// <summary>
        /// Shows a tab for each window that shows, with its label; a hidden window's tab is
        /// hidden, and another tab is selected in its place.
        /// </summary>
        public override void AdjustLayout()
        {
            DockTabControl tabs = TabControl;
            foreach (DockHostController window in children)
            {
                if (window.AutoHideMode || window.bInMDIMode)
                {
                    if (window.DockTab != null)
                    {
                        window.DockTab.TabVisible = false;
                    }
                    continue;
                }
                AttachChild(window);
                window.DockTab.Text = window.DockLabel;
                window.DockTab.TabVisible = window.IsShown;
                window.HostControl.Visible = true;
            }
            TabPageAdv selected = tabs.SelectedTab;
            if (selected != null && !selected.TabVisible)
            {
                for (int i = 0; i < tabs.TabPages.Count; i++)
                {
                    if (tabs.TabPages[i].TabVisible)
                    {
                        tabs.SelectedIndex = i;
                        break;
                    }
                }
            }
            tabs.UpdateTabPosition();
        }

        /// <summary>
        /// Moves the window to another place among the group's windows, after its tab moved.
        /// </summary>
        internal void MoveChild(DockHostController window, int index)
        {
            children.Remove(window);
            children.Insert(Math.Min(index, children.Count), window);
        }

        /// <summary>
        /// Gets the window of the selected tab.
        /// </summary>
        internal DockHostController ActiveWindow
        {
            get
            {
                DockTabPage page = TabControl.SelectedTab as DockTabPage;
                return page != null ? page.dhcClient : null;
            }
        }
    }

    /// <summary>
    /// The tab control of a tab group of docking windows: its tabs lie below the pages, in one
    /// row, in the manager's tab font, colours and look; a tab may be dragged along the row when
    /// the manager allows tabs to move.
    /// </summary>
    [ToolboxItem(false)]
    public class DockTabControl : TabControlAdv
    {
        private DockingManager dockingManager;
        private bool userMoveTabs = true;
        private int draggedTab = -1;

        public DockTabControl(DockingManager manager)
        {
            dockingManager = manager;
            Alignment = TabAlignment.Bottom;
            if (manager != null)
            {
                ItemSize = new Size(0, manager.DockTabHeight);
                Font = manager.DockTabFont;
                ActiveTabFont = manager.DockTabFont;
                TabPanelBackColor = manager.DockTabPanelBackColor;
                ActiveTabColor = manager.ActiveDockTabBackColor;
                InactiveTabColor = manager.DockTabBackColor;
                ActiveTabForeColor = manager.ActiveDockTabForeColor;
                InActiveTabForeColor = manager.DockTabForeColor;
                UserMoveTabs = manager.AllowTabsMoving;
                TabStyle = GetRendererType();
                ((SingleLineTabPanelRenderer)Renderer).PadX = manager.DockTabPadX;
            }
        }

        /// <summary>Gets or sets the docking manager of the group.</summary>
        [Browsable(false)]
        public DockingManager DockingManager
        {
            get { return dockingManager; }
            set { dockingManager = value; }
        }

        internal DockTabController Controller { get; set; }

        /// <summary>
        /// Gets or sets whether a tab may be dragged to another place in the row.
        /// </summary>
        [DefaultValue(true)]
        public bool UserMoveTabs
        {
            get { return userMoveTabs; }
            set { userMoveTabs = value; }
        }

        protected override TabPanelRenderer CreateTabPanelRenderer()
        {
            return new SingleLineTabPanelRenderer(this);
        }

        /// <summary>
        /// Gets the tab look of the manager: its Office 2016 look, the 3D look when themes are
        /// enabled, the flat look otherwise.
        /// </summary>
        public Type GetRendererType()
        {
            if (dockingManager != null)
            {
                switch (dockingManager.VisualStyle)
                {
                    case VisualStyle.Office2016Colorful:
                        return typeof(TabRendererOffice2016Colorful);
                    case VisualStyle.Office2016White:
                        return typeof(TabRendererOffice2016White);
                    case VisualStyle.Office2016DarkGray:
                        return typeof(TabRendererOffice2016DarkGray);
                    case VisualStyle.Office2016Black:
                        return typeof(TabRendererOffice2016Black);
                    case VisualStyle.Office2007:
                        return typeof(TabRendererOffice2007);
                }
                if (dockingManager.ThemesEnabled)
                {
                    return typeof(TabRenderer3D);
                }
            }
            return typeof(TabRenderer2D);
        }

        /// <summary>
        /// Lays the tabs out again with the panel renderer's settings.
        /// </summary>
        public void UpdateRenderer()
        {
            Renderer.SyncRenderers();
            UpdateTabPosition();
        }


        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            DockTabPage page = SelectedTab as DockTabPage;
            if (page != null && page.dhcClient != null)
            {
                page.dhcClient.HostControl.Invalidate();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            draggedTab = e.Button == MouseButtons.Left && userMoveTabs ? SelectedIndex : -1;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (draggedTab < 0 || e.Button != MouseButtons.Left)
            {
                return;
            }
            // The tab under the mouse, as the base's hit test found it.
            int i = HotTrackedTabPageIndex;
            if (i >= 0 && i != draggedTab)
            {
                MoveTab(draggedTab, i);
                draggedTab = i;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            draggedTab = -1;
        }

        /// <summary>
        /// Moves a tab and its window to another place of the group.
        /// </summary>
        private void MoveTab(int from, int to)
        {
            MoveTabPage(from, to);
            if (Controller != null)
            {
                DockTabPage page = (DockTabPage)TabPages[to];
                Controller.MoveChild(page.dhcClient, to);
            }
        }
    }

    /// <summary>
    /// The page of a docking window in a tab group.
    /// </summary>
    [ToolboxItem(false)]
    public class DockTabPage : TabPageAdv
    {
        /// <summary>The window of the page.</summary>
        internal DockHostController dhcClient;

        public DockTabPage(DockHostController window)
            : base(window.DockLabel)
        {
            dhcClient = window;
            Name = window.UniqueName + "DockTab";
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new Accessibility.DockTabPageAccessibility(this);
        }
    }

    /// <summary>
    /// The panel renderer of the docking windows' tabs: one row, each tab with
    /// <see cref="PadX"/> of room on each side of its text.
    /// </summary>
    public class SingleLineTabPanelRenderer : TabPanelRenderer
    {
        private float padX = 5f;

        public SingleLineTabPanelRenderer(ITabControl parent)
            : base(parent)
        {
        }

        /// <summary>Gets or sets the room on each side of a tab's text.</summary>
        public float PadX
        {
            get { return padX; }
            set { padX = value; }
        }

        protected override SizeF GetTabSize(Graphics g, ITabRenderer renderer)
        {
            SizeF size = base.GetTabSize(g, renderer);
            return new SizeF(size.Width + 2 * padX, size.Height);
        }
    }
}
