/*
 * Lays out two panes of tab pages around a splitter bar, and handles the bar's clicks, drags and
 * painting. Each pane is a TabSplitterPageCollection whose pages are child controls of the
 * container. Any change to pages, selection, orientation or collapse ends in OnPagesChanged, which
 * lays the control out again and repaints the bar. OnLayout splits the client area into first
 * pane, bar and second pane, and shows only the selected page of each pane. The bar works out its
 * tab, button and grip rectangles through TabSplitterLayoutData and sends clicks and drags back to
 * the container; colours come from the Style colour table when it is non-null, otherwise from
 * ThemeStyle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.Accessibility;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The looks of the tab splitter container: Default takes its colours from ThemeStyle, the
    /// Office 2016 looks from their colour tables.
    /// </summary>
    public enum TabSplitterContainerStyle
    {
        Default,
        Office2016Colorful,
        Office2016White,
        Office2016DarkGray,
        Office2016Black
    }

    /// <summary>
    /// A page of the tab splitter container: it shows in its pane while its tab is selected.
    /// </summary>
    [ToolboxItem(false)]
    public class TabSplitterPage : Panel
    {
        /// <summary>
        /// Created the first time AccessibleObject is read, then reused, so the bar's accessibility
        /// tree keeps the same object for this page.
        /// </summary>
        private TabSplitterPageAccessibleObject accessibleObject;

        public TabSplitterPage()
        {
        }

        public TabSplitterPage(string text)
        {
            Text = text;
        }

        /// <summary>Gets or sets the text of the page's tab.</summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            // The tab's width depends on the text, so the container is told to lay out and
            // repaint. This only happens once the page is a child of the container, which
            // TabSplitterPageCollection.Add arranges.
            set
            {
                base.Text = value;
                TabSplitterContainer container = Parent as TabSplitterContainer;
                if (container != null)
                {
                    container.OnPagesChanged();
                }
            }
        }

        /// <summary>Gets the accessible object of the page's tab on the splitter.</summary>
        internal TabSplitterPageAccessibleObject AccessibleObject
        {
            get
            {
                if (accessibleObject == null)
                {
                    accessibleObject = new TabSplitterPageAccessibleObject(this);
                }
                return accessibleObject;
            }
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new TabSplitterPageClientAccessibleObject(this);
        }
    }

    /// <summary>
    /// The pages of one pane of the tab splitter container and the one selected.
    /// </summary>
    public class TabSplitterPageCollection : IEnumerable
    {
        private readonly TabSplitterContainer owner;
        private readonly List<TabSplitterPage> pages = new List<TabSplitterPage>();
        /// <summary>
        /// -1 means no page is selected. Add moves it to 0 once there is a page, and Remove keeps
        /// it inside the list or at -1 when the list is empty.
        /// </summary>
        private int selectedIndex = -1;

        internal TabSplitterPageCollection(TabSplitterContainer owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return pages.Count; }
        }

        public TabSplitterPage this[int index]
        {
            get { return pages[index]; }
        }

        /// <summary>Gets or sets the page shown in the pane (-1 for none).</summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                // Valid values run from -1 to Count - 1. On an empty collection only -1 is
                // accepted.
                if (value < -1 || value >= pages.Count)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                // Setting the current value again does nothing, so no layout pass runs.
                if (selectedIndex != value)
                {
                    selectedIndex = value;
                    owner.OnPagesChanged();
                }
            }
        }

        public TabSplitterPage SelectedPage
        {
            get { return selectedIndex >= 0 ? pages[selectedIndex] : null; }
        }

        /// <summary>Adds a page to the pane; the first page added is selected.</summary>
        public void Add(TabSplitterPage page)
        {
            if (page == null)
            {
                throw new ArgumentNullException("page");
            }
            // The list is not checked for duplicates. The page only joins the container's controls
            // if it is not already a child there, so a page moved in from the other pane keeps its
            // place in Controls.
            pages.Add(page);
            if (page.Parent != owner)
            {
                owner.Controls.Add(page);
            }
            // Only the first page added into an empty, unselected collection becomes selected.
            // Later additions leave the selection alone.
            if (selectedIndex < 0)
            {
                selectedIndex = 0;
            }
            owner.OnPagesChanged();
        }

        public void Remove(TabSplitterPage page)
        {
            int index = pages.IndexOf(page);
            if (index < 0)
            {
                return;
            }
            pages.RemoveAt(index);
            // Keeps the selected page where possible. With [A,B,C] and C selected (2), removing A
            // gives index 0 < 2, so selection becomes 1 and C stays selected. Removing the
            // selected B (1) leaves 1, so C becomes selected. Removing the selected last page C
            // drops the index to 1 (B).
            if (selectedIndex >= pages.Count || index < selectedIndex)
            {
                selectedIndex--;
            }
            // Reached when the index had been -1 with pages left. The first remaining page is then
            // selected, so a non-empty collection always ends with a selection.
            if (selectedIndex < 0 && pages.Count > 0)
            {
                selectedIndex = 0;
            }
            // The page is taken out of the container's controls even if the other pane still lists
            // it.
            owner.Controls.Remove(page);
            owner.OnPagesChanged();
        }

        public bool Contains(TabSplitterPage page)
        {
            return pages.Contains(page);
        }

        public int IndexOf(TabSplitterPage page)
        {
            return pages.IndexOf(page);
        }

        public IEnumerator GetEnumerator()
        {
            return pages.GetEnumerator();
        }
    }

    /// <summary>
    /// Two panes of tab pages with a splitter bar between them. The bar carries the tabs of
    /// both panes (a click shows that page in its pane), a grip that moves the bar, and four
    /// buttons: a vertical bar (panes side by side), a horizontal bar (panes one above the
    /// other), collapse/expand (only the pane of the last tab clicked shows, the bar at the end
    /// of the control) and swap (the panes trade places).
    /// </summary>
    [ToolboxItem(true)]
    public class TabSplitterContainer : Control
    {
        internal TabSplitter m_splitter;
        private TabSplitterPageCollection primaryPages;
        private TabSplitterPageCollection secondaryPages;
        private Orientation orientation = Orientation.Horizontal;
        /// <summary>
        /// Distance in pixels from the top or left edge to the bar. Any negative value centres the
        /// bar in OnLayout, and the stored value is clamped there, not here.
        /// </summary>
        private int splitterPosition = -1;
        private bool collapsed;
        /// <summary>
        /// Tells which collection fills the control while collapsed. SelectPage sets it from the
        /// tab clicked, and SwapPages flips it.
        /// </summary>
        private bool primaryActive = true;
        private TabSplitterContainerStyle style = TabSplitterContainerStyle.Default;
        /// <summary>
        /// Stays null until Style is set. While it is null, every colour in painting is taken from
        /// ThemeStyle.
        /// </summary>
        private TabSplitterContainerRenderer colorTable;
        private TabSplitterContainerVisualStyle themeStyle;

        public TabSplitterContainer()
        {
            primaryPages = new TabSplitterPageCollection(this);
            secondaryPages = new TabSplitterPageCollection(this);
            m_splitter = new TabSplitter(this);
            Controls.Add(m_splitter);
            // Starting size for a new container. With the bar in the middle, this gives each pane
            // about half of the 300 pixels.
            Size = new Size(300, 300);
        }

        /// <summary>Occurs when the panes have swapped.</summary>
        public event EventHandler PagesSwapped;

        /// <summary>Gets the pages of the first pane (above, or at the left).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TabSplitterPageCollection PrimaryPages
        {
            get { return primaryPages; }
        }

        /// <summary>Gets the pages of the second pane (below, or at the right).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TabSplitterPageCollection SecondaryPages
        {
            get { return secondaryPages; }
        }

        /// <summary>
        /// Gets or sets the direction of the splitter bar: a horizontal bar has the panes one
        /// above the other, a vertical bar side by side.
        /// </summary>
        [DefaultValue(Orientation.Horizontal), Category("Appearance")]
        public Orientation Orientation
        {
            get { return orientation; }
            set
            {
                if (orientation != value)
                {
                    orientation = value;
                    // The stored distance was measured along the other axis, so it goes back to -1
                    // and the bar is centred in the new direction.
                    splitterPosition = -1;
                    OnPagesChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the distance of the bar from the top (horizontal bar) or left (vertical
        /// bar); -1 puts it in the middle.
        /// </summary>
        [DefaultValue(-1), Category("Layout")]
        public int SplitterPosition
        {
            get { return splitterPosition; }
            set
            {
                // Not clamped here. OnLayout keeps the bar inside the control, so a drag past
                // either edge simply stops the bar there.
                splitterPosition = value;
                PerformLayout();
            }
        }

        /// <summary>Gets or sets whether only one pane shows, the bar at the control's end.</summary>
        [DefaultValue(false), Category("Appearance")]
        public bool Collapsed
        {
            get { return collapsed; }
            set
            {
                if (collapsed != value)
                {
                    collapsed = value;
                    OnPagesChanged();
                }
            }
        }

        /// <summary>Gets whether the pane shown when collapsed is the first one.</summary>
        [Browsable(false)]
        public bool PrimaryPaneActive
        {
            get { return primaryActive; }
        }

        /// <summary>Gets or sets the look of the bar and its tabs.</summary>
        [DefaultValue(TabSplitterContainerStyle.Default), Category("Appearance")]
        public TabSplitterContainerStyle Style
        {
            get { return style; }
            set
            {
                // Only the bar is repainted. A new colour table does not change any sizes, so no
                // layout pass is needed.
                style = value;
                colorTable = TabSplitterContainerRenderer.GetColorTable(value);
                m_splitter.Invalidate();
            }
        }

        /// <summary>Gets the colours of the bar and tabs in the Default look.</summary>
        [Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TabSplitterContainerVisualStyle ThemeStyle
        {
            get
            {
                if (themeStyle == null)
                {
                    // Created on first use. The identity passes this container to the style
                    // object.
                    themeStyle = new TabSplitterContainerVisualStyle(new TabSplitterContainerStyleInfoIdentity(this));
                }
                return themeStyle;
            }
        }

        internal TabSplitterContainerRenderer ColorTable
        {
            get { return colorTable; }
        }

        /// <summary>The panes trade places: the first pane's pages go to the second and back.</summary>
        public void SwapPages()
        {
            // Only the two collection references change places. The pages stay children of the
            // container, and OnPagesChanged moves them to their new bounds.
            TabSplitterPageCollection pages = primaryPages;
            primaryPages = secondaryPages;
            secondaryPages = pages;
            // Flipped so that, while collapsed, the same pages keep showing. Those pages now sit
            // in the other collection, and this flag has to follow them.
            primaryActive = !primaryActive;
            OnPagesChanged();
            if (PagesSwapped != null)
            {
                PagesSwapped(this, EventArgs.Empty);
            }
        }

        /// <summary>Selects a page of either pane and makes its pane the active one.</summary>
        internal void SelectPage(bool primary, int index)
        {
            // Set before the selection changes, so the layout pass that follows already shows this
            // pane when the control is collapsed.
            primaryActive = primary;
            TabSplitterPageCollection pages = primary ? primaryPages : secondaryPages;
            if (pages.SelectedIndex != index)
            {
                pages.SelectedIndex = index;
            }
            else
            {
                // The selection is unchanged and the collection raises no change, but
                // primaryActive may have switched panes. Layout still has to run so the collapsed
                // view follows the tab clicked.
                OnPagesChanged();
            }
        }

        internal void OnPagesChanged()
        {
            // Layout runs first so the bar has its new bounds before it repaints.
            PerformLayout();
            m_splitter.Invalidate();
        }

        private int BarThickness
        {
            get { return ThemeStyle.SplitterHeight; }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // Returns early while the bar has not been created yet.
            if (m_splitter == null)
            {
                return;
            }
            bool horizontal = orientation == Orientation.Horizontal;
            int length = horizontal ? ClientSize.Height : ClientSize.Width;
            int across = horizontal ? ClientSize.Width : ClientSize.Height;
            int bar = BarThickness;
            // Example: horizontal bar, 300x300 client area and a bar thickness of 24. Uncentred,
            // the position is (300 - 24) / 2 = 138, giving a first pane (0,0,300,138), the bar at
            // (0,138,300,24) and a second pane (0,162,300,138). When collapsed, the position
            // becomes 276, so the bar sits at the bottom or right edge.
            int position = collapsed ? length - bar : splitterPosition < 0 ? (length - bar) / 2 : splitterPosition;
            // Keeps the bar fully inside the control. A drag to 500 in the example becomes 276. If
            // the control is thinner than the bar, the result is 0.
            position = Math.Max(0, Math.Min(position, length - bar));
            Rectangle first = horizontal ? new Rectangle(0, 0, across, position) : new Rectangle(0, 0, position, across);
            Rectangle splitter = horizontal ? new Rectangle(0, position, across, bar) : new Rectangle(position, 0, bar, across);
            Rectangle second = horizontal ? new Rectangle(0, position + bar, across, length - position - bar) : new Rectangle(position + bar, 0, length - position - bar, across);
            m_splitter.Bounds = splitter;
            // When collapsed, the active collection takes the whole first rectangle. The other
            // collection gets Rectangle.Empty, which PlacePages treats as hidden.
            PlacePages(primaryPages, collapsed ? (primaryActive ? first : Rectangle.Empty) : first);
            PlacePages(secondaryPages, collapsed ? (primaryActive ? Rectangle.Empty : first) : second);
        }

        private static void PlacePages(TabSplitterPageCollection pages, Rectangle bounds)
        {
            for (int i = 0; i < pages.Count; i++)
            {
                TabSplitterPage page = pages[i];
                // Only the selected page of a pane is visible, and only if the pane has space.
                // Bounds are set before Visible so the page never shows at an old place.
                bool shown = i == pages.SelectedIndex && !bounds.IsEmpty;
                if (shown)
                {
                    page.Bounds = bounds;
                }
                page.Visible = shown;
            }
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new TabSplitterContainerAccessibleObject(this);
        }

        /// <summary>
        /// The places of the tabs, buttons and grip on the bar, in the bar's coordinates.
        /// Buttons: 0 vertical bar, 1 horizontal bar, 2 collapse/expand, 3 swap.
        /// </summary>
        internal class TabSplitterLayoutData
        {
            /// <summary>
            /// Tab rectangles in the same order as the pages of each collection, rebuilt by every
            /// Calculate.
            /// </summary>
            private readonly List<Rectangle> primaryTabs = new List<Rectangle>();
            private readonly List<Rectangle> secondaryTabs = new List<Rectangle>();
            private readonly Rectangle[] buttons = new Rectangle[4];
            private Rectangle gripBounds;

            public Rectangle GripBounds
            {
                get { return gripBounds; }
            }

            public Rectangle GetPrimaryTabRect(int index)
            {
                return index >= 0 && index < primaryTabs.Count ? primaryTabs[index] : Rectangle.Empty;
            }

            public Rectangle GetSecondaryTabRect(int index)
            {
                return index >= 0 && index < secondaryTabs.Count ? secondaryTabs[index] : Rectangle.Empty;
            }

            public Rectangle GetButtonRect(int index)
            {
                return index >= 0 && index < buttons.Length ? buttons[index] : Rectangle.Empty;
            }

            /// <summary>
            /// Works along the bar: tabs from the start edge, buttons from the far edge, and the
            /// grip centred in the space between them. The Along helper lets one calculation serve
            /// both directions by swapping x and y.
            /// </summary>
            internal void Calculate(TabSplitter splitter, Graphics g)
            {
                TabSplitterContainer owner = splitter.Owner;
                bool horizontal = owner.Orientation == Orientation.Horizontal;
                int along = horizontal ? splitter.Width : splitter.Height;
                int thickness = horizontal ? splitter.Height : splitter.Width;
                Font font = splitter.Font;
                int pos = 2;
                primaryTabs.Clear();
                secondaryTabs.Clear();
                foreach (TabSplitterPage page in owner.PrimaryPages)
                {
                    // Example: a text measuring 30.2 pixels gives 31 + 16 = 47. The first tab is
                    // then (2,1,47,thickness - 2) on a horizontal bar, and the next one starts at
                    // 49.
                    int length = TabLength(g, page, font);
                    primaryTabs.Add(Along(horizontal, pos, 1, length, thickness - 2));
                    pos += length;
                }
                // A 6-pixel gap separates the first pane's tabs from the second pane's.
                pos += 6;
                foreach (TabSplitterPage page in owner.SecondaryPages)
                {
                    int length = TabLength(g, page, font);
                    secondaryTabs.Add(Along(horizontal, pos, 1, length, thickness - 2));
                    pos += length;
                }
                // Square buttons 4 pixels smaller than the bar's thickness, placed from the far
                // end backwards with 2-pixel gaps. On a 300x24 horizontal bar, side is 20, and the
                // swap button (3) is at x 278, with 2 at 256, 1 at 234 and 0 at 212, which leaves
                // end at 210.
                int side = thickness - 4;
                int end = along - 2;
                for (int i = buttons.Length - 1; i >= 0; i--)
                {
                    end -= side;
                    buttons[i] = Along(horizontal, end, 2, side, side);
                    end -= 2;
                }
                TabSplitterContainerVisualStyle style = owner.ThemeStyle;
                // The grip is narrowed to leave at least 4 pixels on each side, and is dropped
                // entirely when 8 pixels or less remain. Example: tabs ending at 100 with end 210
                // give free 110. A GripWidth of 40 keeps 40, centred at 100 + 35 = 135.
                int free = end - pos;
                int grip = Math.Min(style.GripWidth, free - 8);
                gripBounds = grip > 8 ? Along(horizontal, pos + (free - grip) / 2, (thickness - style.GripHeight) / 2, grip, style.GripHeight) : Rectangle.Empty;
            }

            private static int TabLength(Graphics g, TabSplitterPage page, Font font)
            {
                // The 16 pixels add padding around the measured text. The width is rounded up so
                // the text is not clipped.
                return (int)Math.Ceiling(g.MeasureString(page.Text, font).Width) + 16;
            }

            private static Rectangle Along(bool horizontal, int pos, int offset, int length, int thickness)
            {
                // pos and length run along the bar, while offset and thickness run across it. A
                // vertical bar therefore swaps the x/y and width/height pairs.
                return horizontal ? new Rectangle(pos, offset, length, thickness) : new Rectangle(offset, pos, thickness, length);
            }
        }

        /// <summary>
        /// The bar between the panes: the tabs of both panes, the grip and the four buttons.
        /// </summary>
        [ToolboxItem(false)]
        public class TabSplitter : Control
        {
            private readonly TabSplitterContainer owner;
            private readonly TabSplitterLayoutData layoutData = new TabSplitterLayoutData();
            private VerticalSplitButtonAccessibility verticalSplitButtonAccessible;
            private HorizontalSplitButtonAccessibility horizontalSplitButtonAccessible;
            private ExpandCollapseButtonAccessibility expandCollapseButtonAccessible;
            private SwapButtonAccessibility swapButtonAccessible;
            private GripperAccessibility gripperAccessible;
            /// <summary>
            /// Index of the button under the mouse (0 to 3), or -1 for none. Painting uses it for
            /// hover colours.
            /// </summary>
            private int hotButton = -1;
            /// <summary>
            /// Index of the button pressed with the left mouse button and not yet released, or -1.
            /// OnMouseUp acts only when the release is over this same button.
            /// </summary>
            private int pressedButton = -1;
            private bool draggingGrip;
            /// <summary>
            /// Kept in screen coordinates, because the bar moves while it is dragged. Client
            /// coordinates would shift with it and make the delta jitter.
            /// </summary>
            private Point dragStart;
            private int positionAtStart;

            internal TabSplitter(TabSplitterContainer owner)
            {
                this.owner = owner;
                // Double buffering and painting everything in OnPaint stop flicker while dragging
                // and hovering. ResizeRedraw repaints the whole bar after every layout pass that
                // resizes it.
                SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
                // One accessible object for each button and for the grip, created once and reused
                // for the life of the bar.
                verticalSplitButtonAccessible = new VerticalSplitButtonAccessibility(this);
                horizontalSplitButtonAccessible = new HorizontalSplitButtonAccessibility(this);
                expandCollapseButtonAccessible = new ExpandCollapseButtonAccessibility(this);
                swapButtonAccessible = new SwapButtonAccessibility(this);
                gripperAccessible = new GripperAccessibility(this);
            }

            internal TabSplitterContainer Owner
            {
                get { return owner; }
            }

            internal TabSplitterPageCollection PrimaryItemsInternal
            {
                get { return owner.PrimaryPages; }
            }

            internal TabSplitterPageCollection SecondaryItemsInternal
            {
                get { return owner.SecondaryPages; }
            }

            internal bool Collapsed
            {
                get { return owner.Collapsed; }
            }

            internal TabSplitterLayoutData LayoutData
            {
                get
                {
                    // Rectangles are worked out afresh on every read, using a new Graphics to
                    // measure tab text. Callers therefore always see the current pages,
                    // orientation and size, but each read costs a measuring pass.
                    using (Graphics g = CreateGraphics())
                    {
                        layoutData.Calculate(this, g);
                    }
                    return layoutData;
                }
            }

            internal VerticalSplitButtonAccessibility VerticalSplitButtonAccessible
            {
                get { return verticalSplitButtonAccessible; }
            }

            internal HorizontalSplitButtonAccessibility HorizontalSplitButtonAccessible
            {
                get { return horizontalSplitButtonAccessible; }
            }

            internal ExpandCollapseButtonAccessibility ExpandCollapseButtonAccessible
            {
                get { return expandCollapseButtonAccessible; }
            }

            internal SwapButtonAccessibility SwapButtonAccessible
            {
                get { return swapButtonAccessible; }
            }

            internal GripperAccessibility GripperAccessible
            {
                get { return gripperAccessible; }
            }

            protected override AccessibleObject CreateAccessibilityInstance()
            {
                return new TabSplitterAccessibleObject(this);
            }

            private static int ButtonAt(TabSplitterLayoutData data, Point point)
            {
                // Returns the first button whose rectangle holds the point, or -1. Buttons never
                // overlap, so at most one can match.
                for (int i = 0; i < 4; i++)
                {
                    if (data.GetButtonRect(i).Contains(point))
                    {
                        return i;
                    }
                }
                return -1;
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }
                TabSplitterLayoutData data = LayoutData;
                // Tabs are tested before buttons and the grip, so a click on a tab always selects
                // that page.
                for (int i = 0; i < owner.PrimaryPages.Count; i++)
                {
                    if (data.GetPrimaryTabRect(i).Contains(e.Location))
                    {
                        owner.SelectPage(true, i);
                        return;
                    }
                }
                for (int i = 0; i < owner.SecondaryPages.Count; i++)
                {
                    if (data.GetSecondaryTabRect(i).Contains(e.Location))
                    {
                        owner.SelectPage(false, i);
                        return;
                    }
                }
                pressedButton = ButtonAt(data, e.Location);
                if (pressedButton >= 0)
                {
                    Invalidate();
                }
                else if (data.GripBounds.Contains(e.Location) && !owner.Collapsed)
                {
                    draggingGrip = true;
                    dragStart = PointToScreen(e.Location);
                    // The bar's current Top or Left in container coordinates equals the splitter
                    // position in use, so the drag starts from where the bar is.
                    positionAtStart = owner.Orientation == Orientation.Horizontal ? Top : Left;
                }
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                if (draggingGrip)
                {
                    Point screen = PointToScreen(e.Location);
                    // Only movement across the bar counts. Example: starting at 138 and moving the
                    // mouse 20 pixels down gives SplitterPosition 158.
                    int delta = owner.Orientation == Orientation.Horizontal ? screen.Y - dragStart.Y : screen.X - dragStart.X;
                    owner.SplitterPosition = positionAtStart + delta;
                    // Hover tracking is skipped during a drag, so buttons do not light up while
                    // the bar passes under the mouse.
                    return;
                }
                TabSplitterLayoutData data = LayoutData;
                int hot = ButtonAt(data, e.Location);
                if (hot != hotButton)
                {
                    hotButton = hot;
                    Invalidate();
                }
                // The split cursor is shown only over the grip, and only when it can be dragged,
                // matching the test in OnMouseDown.
                Cursor = data.GripBounds.Contains(e.Location) && !owner.Collapsed
                    ? (owner.Orientation == Orientation.Horizontal ? Cursors.HSplit : Cursors.VSplit) : Cursors.Default;
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                // Any mouse release ends a grip drag, including a release by another button.
                draggingGrip = false;
                int pressed = pressedButton;
                pressedButton = -1;
                if (pressed < 0)
                {
                    return;
                }
                Invalidate();
                // Layout is read again, because the button may have moved while the mouse was
                // down. Releasing away from the pressed button cancels the click.
                if (ButtonAt(LayoutData, e.Location) != pressed)
                {
                    return;
                }
                // 0 and 1 set the bar direction, 2 toggles collapse, and any other index (3) swaps
                // the panes.
                switch (pressed)
                {
                    case 0:
                        owner.Orientation = Orientation.Vertical;
                        break;
                    case 1:
                        owner.Orientation = Orientation.Horizontal;
                        break;
                    case 2:
                        owner.Collapsed = !owner.Collapsed;
                        break;
                    default:
                        owner.SwapPages();
                        break;
                }
            }

            protected override void OnMouseLeave(EventArgs e)
            {
                base.OnMouseLeave(e);
                if (hotButton >= 0)
                {
                    hotButton = -1;
                    Invalidate();
                }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                Graphics g = e.Graphics;
                TabSplitterLayoutData data = LayoutData;
                TabSplitterContainerRenderer table = owner.ColorTable;
                TabSplitterPrimitivesStyleInfo primitives = owner.ThemeStyle.SplitterPrimitivesStyle;
                SplitterPageStyleInfo pageStyle = owner.ThemeStyle.TabPageStyle;
                bool enabled = Enabled;
                // Colours come from the colour table when Style has set one, otherwise from the
                // ThemeStyle primitives. The table also has separate disabled colours.
                Color back = table != null ? (enabled ? table.TabSplitterBackColor : table.TabSplitterDisabledBackColor) : primitives.BackColor;
                Color border = table != null ? (enabled ? table.TabSplitterBorderColor : table.TabSplitterDisabledBorderColor) : primitives.BorderColor;
                using (Brush brush = new SolidBrush(back))
                {
                    g.FillRectangle(brush, ClientRectangle);
                }
                using (Pen pen = new Pen(border))
                {
                    // Width - 1 and Height - 1 keep the outline inside the control, since
                    // DrawRectangle covers one more pixel than its size.
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
                bool vertical = owner.Orientation == Orientation.Vertical;
                for (int i = 0; i < owner.PrimaryPages.Count; i++)
                {
                    // The selected tab of each pane is drawn with the active colours, so both
                    // panes show which page they display.
                    bool selected = i == owner.PrimaryPages.SelectedIndex;
                    Color tabBack = table != null ? (selected ? table.TabSplitterContainerPrimaryPageSelectedTabBackColor : table.TabSplitterContainerPrimaryPageNormalTabBackColor) : (selected ? pageStyle.ActiveBackColor : pageStyle.InactiveBackColor);
                    Color tabFore = table != null ? (selected ? table.TabSplitterContainerPrimaryPageSelectedTabForeColor : table.TabSplitterContainerPrimaryPageNormalTabForeColor) : (selected ? pageStyle.ActiveForeColor : pageStyle.InactiveForeColor);
                    DrawTab(g, data.GetPrimaryTabRect(i), owner.PrimaryPages[i].Text, tabBack, tabFore, table, pageStyle, vertical, enabled);
                }
                for (int i = 0; i < owner.SecondaryPages.Count; i++)
                {
                    bool selected = i == owner.SecondaryPages.SelectedIndex;
                    Color tabBack = table != null ? (selected ? table.TabSplitterContainerSecondaryPageSelectedTabBackColor : table.TabSplitterContainerSecondaryPageNormalTabBackColor) : (selected ? pageStyle.ActiveBackColor : pageStyle.InactiveBackColor);
                    Color tabFore = table != null ? (selected ? table.TabSplitterContainerSecondaryPageSelectedTabForeColor : table.TabSplitterContainerSecondaryPageNormalTabForeColor) : (selected ? pageStyle.ActiveForeColor : pageStyle.InactiveForeColor);
                    DrawTab(g, data.GetSecondaryTabRect(i), owner.SecondaryPages[i].Text, tabBack, tabFore, table, pageStyle, vertical, enabled);
                }
                // The grip is hidden while collapsed, matching the mouse handling that ignores it
                // then.
                if (!data.GripBounds.IsEmpty && !owner.Collapsed)
                {
                    Color light = table != null ? table.TabSplitterTopGripLineColorLight : primitives.ForeColor;
                    Color dark = table != null ? table.TabSplitterTopGripLineColorDark : primitives.ForeColor;
                    Rectangle grip = data.GripBounds;
                    using (Pen lightPen = new Pen(light))
                    using (Pen darkPen = new Pen(dark))
                    {
                        // A vertical bar gets two vertical lines at the grip's left and right
                        // edges. A horizontal bar gets lines at its top and bottom edges.
                        if (vertical)
                        {
                            g.DrawLine(lightPen, grip.Left, grip.Top, grip.Left, grip.Bottom);
                            g.DrawLine(darkPen, grip.Right - 1, grip.Top, grip.Right - 1, grip.Bottom);
                        }
                        else
                        {
                            g.DrawLine(lightPen, grip.Left, grip.Top, grip.Right, grip.Top);
                            g.DrawLine(darkPen, grip.Left, grip.Bottom - 1, grip.Right, grip.Bottom - 1);
                        }
                    }
                }
                // All four buttons are always drawn, even where a narrow bar has pushed them over
                // the tabs.
                for (int i = 0; i < 4; i++)
                {
                    DrawButton(g, i, data.GetButtonRect(i), table, primitives, enabled);
                }
            }

            private void DrawTab(Graphics g, Rectangle rect, string text, Color back, Color fore, TabSplitterContainerRenderer table, SplitterPageStyleInfo pageStyle, bool vertical, bool enabled)
            {
                // A disabled control overrides the selected and normal colours passed in, so every
                // tab looks the same when disabled.
                if (!enabled && table != null)
                {
                    back = table.TabSplitterContainerDisabledNormalPageTabBackColor;
                    fore = table.TabSplitterContainerDisabledPageTabForeColor;
                }
                else if (!enabled)
                {
                    back = pageStyle.DisabledBackColor;
                    fore = pageStyle.DisabledForeColor;
                }
                using (Brush brush = new SolidBrush(back))
                {
                    g.FillRectangle(brush, rect);
                }
                using (Pen pen = new Pen(table != null ? table.TabSplitterContainerPageTabBorderColor : pageStyle.BorderColor))
                {
                    g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                }
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                using (Brush brush = new SolidBrush(fore))
                {
                    if (vertical)
                    {
                        // The text turned a quarter clockwise, about the tab's centre (mono draws
                        // nothing legible with StringFormatFlags.DirectionVertical).
                        GraphicsState state = g.Save();
                        // Moving the origin to the tab's centre before rotating means the layout
                        // rectangle, with width and height swapped and centred on the origin,
                        // lands exactly over the tab.
                        g.TranslateTransform(rect.Left + rect.Width / 2f, rect.Top + rect.Height / 2f);
                        g.RotateTransform(90);
                        g.DrawString(text, table != null ? Font : pageStyle.Font, brush, new RectangleF(-rect.Height / 2f, -rect.Width / 2f, rect.Height, rect.Width), format);
                        g.Restore(state);
                    }
                    else
                    {
                        // The control's Font is used with a colour table, otherwise the ThemeStyle
                        // page font. Measuring in Calculate always uses the control's Font.
                        g.DrawString(text, table != null ? Font : pageStyle.Font, brush, rect, format);
                    }
                }
            }

            private void DrawButton(Graphics g, int index, Rectangle rect, TabSplitterContainerRenderer table, TabSplitterPrimitivesStyleInfo primitives, bool enabled)
            {
                // Button 0 is checked while the bar is vertical and button 1 while it is
                // horizontal, so one of the two always shows the current direction.
                bool checkedButton = (index == 0 && owner.Orientation == Orientation.Vertical) || (index == 1 && owner.Orientation == Orientation.Horizontal);
                Color back = Color.Empty;
                Color border = Color.Empty;
                // Pressed wins over hover, and hover over checked. Without a colour table, no
                // border is drawn in any of these states.
                if (index == pressedButton)
                {
                    back = table != null ? table.TabSplitterContainerPressedButtonBackColor : primitives.PressedButtonBackColor;
                    border = table != null ? table.TabSplitterContainerPressedButtonBorderColor : Color.Empty;
                }
                else if (index == hotButton)
                {
                    back = table != null ? table.TabSplitterContainerButtonHoverBackColor : primitives.HoverButtonBackColor;
                    border = table != null ? table.TabSplitterContainerButtonHoverBorderColor : Color.Empty;
                }
                else if (checkedButton)
                {
                    back = table != null ? (enabled ? table.TabSplitterContainerCheckedButtonBackColor : table.TabSplitterContainerDisabledCheckedButtonBackColor) : primitives.ButtonSelectionBackColor;
                    border = table != null ? (enabled ? table.TabSplitterContainerCheckedButtonBorderColor : table.TabSplitterContainerDisabledCheckedButtonBorderColor) : Color.Empty;
                }
                // An unpressed, unhovered, unchecked button keeps the bar's background and gets no
                // fill.
                if (!back.IsEmpty)
                {
                    using (Brush brush = new SolidBrush(back))
                    {
                        g.FillRectangle(brush, rect);
                    }
                }
                if (!border.IsEmpty)
                {
                    using (Pen pen = new Pen(border))
                    {
                        g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                    }
                }
                // The hover icon colour follows hotButton, so a button that is pressed and still
                // under the mouse keeps its hover icon colour.
                Color icon = !enabled ? (table != null ? table.DisabledIconForeColor : primitives.DisabledIconForeColor)
                    : index == hotButton ? (table != null ? table.IconHoverForeColor : primitives.HoverIconForeColor)
                    : (table != null ? table.IconForeColor : primitives.IconForeColor);
                // The glyph is drawn 4 pixels inside the button on every side. With a 20-pixel
                // button, that is a 12x12 area.
                Rectangle glyph = Rectangle.Inflate(rect, -4, -4);
                using (Pen pen = new Pen(icon))
                {
                    switch (index)
                    {
                        case 0:
                            // Two boxes side by side. Width - Width / 2 gives the odd pixel to the
                            // second box, for example 5 and 6 for a width of 11.
                            g.DrawRectangle(pen, glyph.X, glyph.Y, glyph.Width / 2, glyph.Height);
                            g.DrawRectangle(pen, glyph.X + glyph.Width / 2, glyph.Y, glyph.Width - glyph.Width / 2, glyph.Height);
                            break;
                        case 1:
                            g.DrawRectangle(pen, glyph.X, glyph.Y, glyph.Width, glyph.Height / 2);
                            g.DrawRectangle(pen, glyph.X, glyph.Y + glyph.Height / 2, glyph.Width, glyph.Height - glyph.Height / 2);
                            break;
                        case 2:
                            int mid = glyph.Y + glyph.Height / 2;
                            // The arrow points to the top while collapsed and to the bottom
                            // otherwise. A line across the middle completes the glyph.
                            int tip = owner.Collapsed ? glyph.Top + 2 : glyph.Bottom - 2;
                            int back2 = owner.Collapsed ? glyph.Bottom - 2 : glyph.Top + 2;
                            g.DrawLines(pen, new[] { new Point(glyph.Left, back2), new Point(glyph.X + glyph.Width / 2, tip), new Point(glyph.Right, back2) });
                            g.DrawLine(pen, glyph.Left, mid, glyph.Right, mid);
                            break;
                        default:
                            // Two vertical lines at the thirds of the glyph: the left one has an
                            // upward arrowhead and the right one a downward arrowhead.
                            int x1 = glyph.X + glyph.Width / 3;
                            int x2 = glyph.Right - glyph.Width / 3;
                            g.DrawLine(pen, x1, glyph.Top, x1, glyph.Bottom);
                            g.DrawLines(pen, new[] { new Point(x1 - 3, glyph.Top + 3), new Point(x1, glyph.Top), new Point(x1 + 3, glyph.Top + 3) });
                            g.DrawLine(pen, x2, glyph.Top, x2, glyph.Bottom);
                            g.DrawLines(pen, new[] { new Point(x2 - 3, glyph.Bottom - 3), new Point(x2, glyph.Bottom), new Point(x2 + 3, glyph.Bottom - 3) });
                            break;
                    }
                }
            }
        }
    }
}
