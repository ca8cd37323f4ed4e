using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The data of a tab dragged to another place; a handler may cancel the move.
    /// </summary>
    public class TabDraggingEventArgs : CancelEventArgs
    {
        public TabDraggingEventArgs(TabPageAdv tab, int currentIndex, int newIndex)
        {
            Tab = tab;
            CurrentIndex = currentIndex;
            NewIndex = newIndex;
        }

        /// <summary>
        /// The page of the dragged tab.
        /// </summary>
        public TabPageAdv Tab { get; private set; }

        /// <summary>
        /// The index of the tab before the move.
        /// </summary>
        public int CurrentIndex { get; private set; }

        /// <summary>
        /// The index the tab moves to.
        /// </summary>
        public int NewIndex { get; private set; }
    }

    /// <summary>
    /// The data of the context menu about to open over a tab; a handler may change or cancel it.
    /// </summary>
    public class ContextMenuOpeningEventArgs : CancelEventArgs
    {
        public ContextMenuOpeningEventArgs(ContextMenuStrip contextMenu, TabPageAdv tab)
        {
            ContextMenu = contextMenu;
            Tab = tab;
        }

        /// <summary>
        /// The menu to open.
        /// </summary>
        public ContextMenuStrip ContextMenu { get; set; }

        /// <summary>
        /// The page of the tab clicked.
        /// </summary>
        public TabPageAdv Tab { get; private set; }
    }

    /// <summary>
    /// The tab control inside an <see cref="SfTabbedFormControl"/>: its tabs are drawn by the
    /// tabbed form renderer in the colours of its theme style, may be dragged to another place,
    /// and a right click opens the tab context menu.
    /// </summary>
    [ToolboxItem(false)]
    internal class SfTabbedControl : TabControlAdv
    {
        private const int DragThreshold = 4;

        /// <summary>
        /// Whether a tab is being dragged: the renderer leaves the selected tab out meanwhile.
        /// </summary>
        internal bool startDragging;

        private Point dragStart;
        private int dragIndex = -1;

        static SfTabbedControl()
        {
            SfTabbedFormRenderer.RegisterTabType();
        }

        public SfTabbedControl()
        {
            TabStyle = typeof(SfTabbedFormRenderer);
            HotTrack = true;
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Whether the close button of the hovered tab shows a background.
        /// </summary>
        public bool ShowCloseButtonHighLightBackColor { get; set; }

        /// <summary>
        /// The menu a right click on a tab opens.
        /// </summary>
        public ContextMenuStrip TabContextMenu { get; set; }

        /// <summary>
        /// The height the title bar of the tabbed form needs for the tabs, set as they are measured.
        /// </summary>
        public int TitleBarHeight { get; set; }

        private SfTabbedFormControl Owner
        {
            get { return Parent as SfTabbedFormControl; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            TabRendererBase tab = Renderer.HitTest(e.Location);
            if (tab != null && e.Button == MouseButtons.Right)
            {
                ShowTabContextMenu(tab, e.Location);
                return;
            }
            base.OnMouseDown(e);
            if (tab != null && e.Button == MouseButtons.Left && !tab.CloseButtonClicked)
            {
                dragStart = e.Location;
                dragIndex = TabPages.IndexOf((TabPageAdv)tab.TabData);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragIndex >= 0 && !startDragging && Owner != null && Owner.AllowDraggingTabs &&
                (Math.Abs(e.X - dragStart.X) > DragThreshold || Math.Abs(e.Y - dragStart.Y) > DragThreshold))
            {
                startDragging = true;
                Invalidate();
            }
        }

        /// <summary>
        /// A dragged tab dropped on another tab takes its place, unless a TabDragging handler cancels.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            int from = dragIndex;
            bool dragging = startDragging;
            dragIndex = -1;
            startDragging = false;
            if (!dragging)
            {
                return;
            }
            Invalidate();
            TabRendererBase target = Renderer.HitTest(e.Location);
            int to = target != null ? TabPages.IndexOf((TabPageAdv)target.TabData) : -1;
            if (to < 0 || to == from)
            {
                return;
            }
            TabPageAdv page = TabPages[from];
            TabDraggingEventArgs args = new TabDraggingEventArgs(page, from, to);
            if (Owner != null && Owner.CanTabDraggingEvent())
            {
                Owner.RaiseTabDraggingEvent(args);
            }
            if (!args.Cancel)
            {
                MoveTabPage(from, to);
            }
        }

        private void ShowTabContextMenu(TabRendererBase tab, Point location)
        {
            ContextMenuOpeningEventArgs args = new ContextMenuOpeningEventArgs(TabContextMenu, (TabPageAdv)tab.TabData);
            if (Owner != null && Owner.CanContextMenuShowingEvent())
            {
                Owner.RaiseContextMenuShowingEvent(args);
            }
            if (!args.Cancel && args.ContextMenu != null)
            {
                args.ContextMenu.Show(this, location);
            }
        }
    }

    /// <summary>
    /// Ties the style of an <see cref="SfTabbedFormControl"/> to the control: a change repaints it.
    /// </summary>
    public class TabbedFormStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        private readonly SfTabbedFormControl control;

        public TabbedFormStyleInfoIdentity(SfTabbedFormControl control)
            : base(null, null)
        {
            this.control = control;
        }

        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            if (control != null && control.TabbedControl != null)
            {
                control.TabbedControl.UpdateTabPosition();
            }
            base.OnStyleChanged(style, sip);
        }
    }

    /// <summary>
    /// The identity of a style nested in a <see cref="TabbedFormVisualStyle"/>.
    /// </summary>
    public class TabbedFormVisualStyleInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        public TabbedFormVisualStyleInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {
        }
    }
}
