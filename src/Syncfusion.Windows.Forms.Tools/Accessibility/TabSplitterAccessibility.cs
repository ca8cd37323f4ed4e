/*
 * Builds the accessibility tree for a tab splitter container. The container's object has one
 * child, the splitter bar. The splitter bar's object exposes a flat child list: primary tabs, then
 * secondary tabs, then four buttons and a gripper. Before returning a child, the splitter works
 * out that child's screen position from its layout data and stores it in the child. Pages store a
 * whole rectangle; buttons and the gripper store only a screen point. Each button and the gripper
 * later rebuild their rectangle in Bounds by finding the layout rectangle that contains that
 * point, so their Bounds follow the last point stored by GetChild or HitTest.
 */
#region Namespaces

using System;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Accessible object for the container control; it exposes only the splitter bar (m_splitter)
    /// as a child, and default behaviour comes from the control-based base class.
    /// </summary>
    public class TabSplitterContainerAccessibleObject : Control.ControlAccessibleObject
    {
        #region private variables

        private TabSplitterContainer tabSplitterContainer;

        #endregion

        #region constructor

        /// <summary>
        /// The control goes to the base class so fallback members such as base.HitTest work on the
        /// same control; a typed copy is kept to reach the container's splitter and properties.
        /// </summary>
        public TabSplitterContainerAccessibleObject(TabSplitterContainer tabSplitterContainer)
            : base(tabSplitterContainer)
        {
            this.tabSplitterContainer = tabSplitterContainer;

        }
        #endregion

        #region overrides

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Pane;
            }
        }

        public override string Name
        {
            get
            {
                // Mirrors the control's AccessibleName, so the reported name changes only when
                // that property is assigned.
                return tabSplitterContainer.AccessibleName;
            }
        }

        public override Rectangle Bounds
        {
            get
            {
                // Converting ClientRectangle to screen coordinates leaves out any border or
                // non-client area of the container.
                return tabSplitterContainer.RectangleToScreen(tabSplitterContainer.ClientRectangle);
            }
        }

        public override string Description
        {
            get
            {
                return "TabSplitterContainer";
            }
        }

        public override AccessibleObject Parent
        {
            get
            {
                // Parent is read without a check, so the container must sit inside a parent
                // control whenever a client asks for its parent.
                return tabSplitterContainer.Parent.AccessibilityObject;
            }
        }

        public override AccessibleStates State
        {
            get
            {
                // Only Invisible or None is reported; focus and selection flags are not merged in
                // here.
                if (!tabSplitterContainer.Visible)
                    return AccessibleStates.Invisible;

                return AccessibleStates.None;
            }
        }

        public override int GetChildCount()
        {
            // The splitter bar is the one and only child, whatever the number of pages.
            return 1;

        }

        public override AccessibleObject GetChild(int index)
        {
            // The index is not consulted; every index yields the splitter bar's accessibility
            // object.
            return tabSplitterContainer.m_splitter.AccessibilityObject;
        }

        /// <summary>
        /// Value reads and writes the container's Text, so a client that sets Value renames the
        /// control itself.
        /// </summary>
        public override string Value
        {
            get
            {
                return tabSplitterContainer.Text;
            }
            set
            {
                tabSplitterContainer.Text = value;
            }
        }

        public override AccessibleObject GetFocused()
        {
            // Returns this object only when the container itself holds focus; focus on a nested
            // control gives null.
            if (tabSplitterContainer.Focused)
                return this;

            return null;
        }

        public override AccessibleObject HitTest(int x, int y)
        {
            // The screen point is converted to container client coordinates before it is compared
            // with the splitter's Bounds; points outside the splitter fall through to base hit
            // testing.
            if (tabSplitterContainer.m_splitter.Bounds.Contains(
                    tabSplitterContainer.PointToClient(new Point(x, y))
                    ))
            {
                return tabSplitterContainer.m_splitter.AccessibilityObject;
            }

            return base.HitTest(x, y);
        }

        #endregion
    }

    /// <summary>
    /// Accessible object for the splitter bar. Children are indexed as primary tabs, then secondary
    /// tabs, then five fixed entries: offsets 0 to 3 are the vertical split, horizontal split,
    /// expand/collapse and swap buttons, and offset 4 is the gripper.
    /// </summary>
    internal class TabSplitterAccessibleObject : Control.ControlAccessibleObject
    {

        #region private variables

        private TabSplitterContainer.TabSplitter tabSplitter;

        #endregion


        #region constructor

        /// <summary>
        /// Keeps the splitter so each query can read its item collections and LayoutData, which
        /// hold tab, button and grip rectangles in the splitter's client coordinates.
        /// </summary>
        public TabSplitterAccessibleObject(TabSplitterContainer.TabSplitter tabSplitter)
            : base(tabSplitter)
        {
            this.tabSplitter = tabSplitter;
        }
        #endregion

        #region overrides

        public override AccessibleRole Role
        {
            get
            {
                // The bar is reported as a toolbar because it holds the tab buttons and command
                // buttons.
                return AccessibleRole.ToolBar;

            }
        }
        public override string Name
        {
            get
            {
                return "TabSplitter";
            }
        }

        public override Rectangle Bounds
        {
            get
            {
                return tabSplitter.RectangleToScreen(tabSplitter.ClientRectangle);
            }
        }

        public override string Description
        {
            get
            {
                // Description is taken from the control's AccessibleDescription rather than a
                // fixed string.
                return tabSplitter.AccessibleDescription;
            }
        }

        public override AccessibleObject Parent
        {
            get
            {
                // The splitter must have a parent control when this is read, as Parent is
                // dereferenced directly.
                return tabSplitter.Parent.AccessibilityObject;
            }
        }

        public override AccessibleStates State
        {
            get
            {
                if (!tabSplitter.Visible)
                    return AccessibleStates.Invisible;

                return AccessibleStates.None;
            }
        }

        /// <summary>
        /// Tab counts plus five fixed entries; for example, 3 primary and 2 secondary pages give 3
        /// + 2 + 5 = 10 children.
        /// </summary>
        public override int GetChildCount()
        {
            return tabSplitter.PrimaryItemsInternal.Count +
                tabSplitter.SecondaryItemsInternal.Count + 5;
        }

        public override AccessibleObject GetChild(int index)
        {
            // Indices at or above the child count return null.
            if (index < this.GetChildCount())
            {
                if (index < tabSplitter.PrimaryItemsInternal.Count)
                {
                    // The page object's bounds field is refreshed from the current layout on every
                    // call, so its Bounds match the tab as drawn now.
                    tabSplitter.PrimaryItemsInternal[index].AccessibleObject.bounds =
                        tabSplitter.RectangleToScreen(tabSplitter.
                        LayoutData.GetPrimaryTabRect(index));
                    return tabSplitter.PrimaryItemsInternal[index].AccessibleObject;

                }
                else
                {
                    // Indices past the primary tabs are rebased into the secondary list; with 3
                    // primary tabs, index 4 becomes secondary index 1.
                    if ((index - tabSplitter.PrimaryItemsInternal.Count) < tabSplitter.SecondaryItemsInternal.Count)
                    {
                        index = index - tabSplitter.PrimaryItemsInternal.Count;
                        tabSplitter.SecondaryItemsInternal[index].AccessibleObject.bounds =
                            tabSplitter.RectangleToScreen(tabSplitter.LayoutData.GetSecondaryTabRect(index));
                        return tabSplitter.SecondaryItemsInternal[index].AccessibleObject;
                    }
                    else
                    {
                        // The remaining index is rebased to 0 to 4 within the fixed entries; with
                        // 3 primary and 2 secondary tabs, index 8 becomes 8 - 5 = 3, the swap
                        // button.
                        index = index - (tabSplitter.PrimaryItemsInternal.Count +
                            tabSplitter.SecondaryItemsInternal.Count);

                        if (index == 4)
                        {
                            // Only the top-left corner of the grip rectangle is stored; the
                            // gripper's Bounds later finds GripBounds again by testing that point.
                            Rectangle gripDimensions = tabSplitter.RectangleToScreen(tabSplitter.LayoutData.GripBounds);
                            tabSplitter.GripperAccessible.point = new Point(gripDimensions.X, gripDimensions.Y);
                            return tabSplitter.GripperAccessible;
                        }

                        // The button rectangle is looked up before the branches below, because all
                        // four buttons store its corner in the same way.
                        Rectangle buttonRect = tabSplitter.RectangleToScreen(tabSplitter.LayoutData.GetButtonRect(index));
                        
                        // Offset 0 is the vertical split button; its stored point is the top-left
                        // corner of button rectangle 0 in screen coordinates.
                        if (index == 0)
                        {
                            tabSplitter.VerticalSplitButtonAccessible.point = new Point(buttonRect.X, buttonRect.Y);
                            return tabSplitter.VerticalSplitButtonAccessible;
                        }

                        if (index == 1)
                        {
                            tabSplitter.HorizontalSplitButtonAccessible.point = new Point(buttonRect.X,
                                buttonRect.Y);
                            return tabSplitter.HorizontalSplitButtonAccessible;
                        }

                        if (index == 2)
                        {
                            tabSplitter.ExpandCollapseButtonAccessible.point = new Point(buttonRect.X, 
                                buttonRect.Y);
                            return tabSplitter.ExpandCollapseButtonAccessible;
                        }

                        // Only offset 3 reaches this line, because 0, 1, 2 and 4 have already
                        // returned.
                        tabSplitter.SwapButtonAccessible.point = new Point(buttonRect.X, buttonRect.Y);
                        return tabSplitter.SwapButtonAccessible;
                    }
                }
            }
            else
            {
                return null;
            }

        }

        public override string Value
        {
            get
            {
                return tabSplitter.Text;
            }
            set
            {
                tabSplitter.Text = value;
            }
        }

        public override AccessibleObject GetFocused()
        {
            if (tabSplitter.Focused)
                return this;

            return null;
        }

        public override AccessibleObject HitTest(int x, int y)
        {

            // Primary tabs are tested first, then secondary tabs, then buttons and the grip, and
            // the first rectangle that contains the point wins.
            for (int i = 0; i < tabSplitter.PrimaryItemsInternal.Count; i++)
            {
                if (tabSplitter.LayoutData.GetPrimaryTabRect(i)
                    .Contains(tabSplitter.PointToClient(new Point(x, y))))
                {
                    tabSplitter.PrimaryItemsInternal[i].AccessibleObject.bounds =
                        tabSplitter.RectangleToScreen(tabSplitter.
                        LayoutData.GetPrimaryTabRect(i));
                    // The result of the page's own HitTest is not used; it is called because that
                    // method also recomputes the page's bounds from the same point.
                    tabSplitter.PrimaryItemsInternal[i].AccessibleObject.HitTest(x, y);
                    return tabSplitter.PrimaryItemsInternal[i].AccessibleObject;
                }
            }

            for (int i = 0; i < tabSplitter.SecondaryItemsInternal.Count; i++)
            {
                if (tabSplitter.LayoutData.GetSecondaryTabRect(i)
                    .Contains(tabSplitter.PointToClient(new Point(x, y))))
                {
                    tabSplitter.SecondaryItemsInternal[i].AccessibleObject.bounds =
                        tabSplitter.RectangleToScreen(tabSplitter.LayoutData.GetSecondaryTabRect(i));
                    // As with primary tabs, the page's HitTest is called only so it can update its
                    // bounds.
                    tabSplitter.SecondaryItemsInternal[i].AccessibleObject.HitTest(x, y);
                    return tabSplitter.SecondaryItemsInternal[i].AccessibleObject;
                }
            }

            // Offsets 0 to 3 test the button rectangles and offset 4 tests the grip rectangle,
            // matching the order of the fixed children in GetChild.
            for (int i = 0; i < 5; i++)
            {
                if (i == 4)
                {
                    if (tabSplitter.LayoutData.GripBounds
                        .Contains(tabSplitter.PointToClient(new Point(x, y))))
                    {
                        // Calling HitTest stores the screen point in the gripper, which its Bounds
                        // uses to return GripBounds on screen.
                        tabSplitter.GripperAccessible.HitTest(x, y);
                        return tabSplitter.GripperAccessible;
                    }
                }
                if (i < 4)
                {
                    // The point is tested against each button rectangle in splitter client
                    // coordinates; a match at i selects the same button that GetChild returns for
                    // offset i.
                    if (tabSplitter.LayoutData.GetButtonRect(i)
                        .Contains(tabSplitter.PointToClient(new Point(x, y))))
                    {
                        if (i == 0)
                        {
                            // Storing the hit point lets the button's Bounds return the rectangle
                            // under the pointer.
                            tabSplitter.VerticalSplitButtonAccessible.HitTest(x, y);
                            return tabSplitter.VerticalSplitButtonAccessible;
                        }

                        if (i == 1)
                        {
                            tabSplitter.HorizontalSplitButtonAccessible.HitTest(x, y);
                            return tabSplitter.HorizontalSplitButtonAccessible;
                        }

                        if (i == 2)
                        {
                            tabSplitter.ExpandCollapseButtonAccessible.HitTest(x, y);
                            return tabSplitter.ExpandCollapseButtonAccessible;
                        }

                        tabSplitter.SwapButtonAccessible.HitTest(x, y);
                        return tabSplitter.SwapButtonAccessible;
                    }
                }
            }

            // Points over no tab, button or grip fall back to the control-based hit test.
            return base.HitTest(x, y);
        }

        public override AccessibleObject GetSelected()
        {
            // The primary collection is checked first, so if both collections report a selected
            // index, the primary tab is returned. The page's AccessibilityObject is returned here,
            // not the AccessibleObject that GetChild returns.
            if (tabSplitter.PrimaryItemsInternal != null &&
                tabSplitter.PrimaryItemsInternal.SelectedIndex >= 0)
                return tabSplitter.PrimaryItemsInternal[tabSplitter.PrimaryItemsInternal.SelectedIndex]
                    .AccessibilityObject;

            if (tabSplitter.SecondaryItemsInternal != null &&
                tabSplitter.SecondaryItemsInternal.SelectedIndex >= 0)
                return tabSplitter.SecondaryItemsInternal[tabSplitter.SecondaryItemsInternal.SelectedIndex].
                    AccessibilityObject;

            // When neither collection has a selection (SelectedIndex below 0), the base result is
            // used.
            return base.GetSelected();
        }

        #endregion

    }

    /// <summary>
    /// Accessible object for a page's client area. It reports the Client role, while the page's tab
    /// on the splitter bar is represented by a separate push-button object.
    /// </summary>
    internal class TabSplitterPageClientAccessibleObject : Control.ControlAccessibleObject
    {

        #region private variables

        private TabSplitterPage splitterPage;

        #endregion

        #region constructor

        public TabSplitterPageClientAccessibleObject(TabSplitterPage splitterPage)
            :base(splitterPage)
        {
            this.splitterPage = splitterPage;
  
        }

        #endregion

        #region overrides

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Client;
            }
        }

        public override AccessibleObject Parent
        {
            get
            {
                // The page must be placed in a parent control, as its Parent is used without a
                // check.
                return splitterPage.Parent.AccessibilityObject;
            }
        }

        public override string Name
        {
            get
            {
                return splitterPage.AccessibleName;
            }
        }

        public override Rectangle Bounds
        {
            get
            {
                // The client rectangle is reported in screen coordinates.
                return splitterPage.RectangleToScreen(splitterPage.ClientRectangle);
            }
        }

        public override AccessibleObject GetFocused()
        {
            // When the page has focus, the question is passed on to the page's own
            // AccessibilityObject, and whatever that returns is reported.
            if (splitterPage.Focused)
                return splitterPage.AccessibilityObject.GetFocused();

            return null;
        }

        public override string Description
        {
            get
            {
                return "TabSplitterPage";
            }
        }

        public override string Value
        {
            get
            {
                // Only the getter is overridden, so the value reported is always the page's
                // current Text.
                return splitterPage.Text;
            }
        }

        #endregion

    }

    /// <summary>
    /// Represents the standard accessibility for the TabSplitterPageAccessibility
    /// </summary>
    public class TabSplitterPageAccessibleObject : AccessibleObject
    {
        
        #region private variables

        /// <summary>
        /// The page whose tab this object describes; its Parent is expected to be a
        /// TabSplitterContainer.
        /// </summary>
        private TabSplitterPage tabSplitterPage;
        /// <summary>
        /// Screen rectangle of the page's tab. The splitter's GetChild and HitTest write it, and so
        /// does this class's HitTest; it stays Rectangle.Empty until one of them runs.
        /// </summary>
        internal Rectangle bounds = Rectangle.Empty;
        
        #endregion
        
        #region constructor
        
        public TabSplitterPageAccessibleObject(TabSplitterPage tabSplitterPage)
        {
            this.tabSplitterPage = tabSplitterPage;
        }
        
        #endregion
        
        #region overrides
        
        public override AccessibleRole Role
        {
            get
            {
                // The tab is presented to clients as a push button.
                return AccessibleRole.PushButton;
            }
        }
        
        public override Rectangle Bounds
        {
            get
            {
                // Returns the cached rectangle as it is; nothing is recomputed here.
                return bounds;
            }
        }
        
        public override string Name
        {
            get
            {
             
                // The tab is named after the page's Text.
                return tabSplitterPage.Text;
            }
        }
        
        public override AccessibleObject HitTest(int x, int y)
        {
            // Every primary tab rectangle is tested against the point, converted to splitter
            // client coordinates, and a match sets bounds to that tab's screen rectangle. The loop
            // bound reads the parent as a TabSplitterContainer before the type check inside, so
            // the parent must be one.
            for (int i = 0; i < (tabSplitterPage.Parent as TabSplitterContainer).m_splitter.PrimaryItemsInternal.Count; i++)
            {
                if (tabSplitterPage.Parent is TabSplitterContainer)
                {
                    if ((tabSplitterPage.Parent as TabSplitterContainer).m_splitter.LayoutData.GetPrimaryTabRect(i)
                    .Contains((tabSplitterPage.Parent as TabSplitterContainer)
                    .m_splitter.PointToClient(new Point(x, y))))
                    {
                        bounds = (tabSplitterPage.Parent as TabSplitterContainer)
                            .m_splitter.RectangleToScreen((tabSplitterPage.Parent as TabSplitterContainer)
                            .m_splitter.LayoutData.GetPrimaryTabRect(i));
                    }
                }
            }
            // The secondary loop runs after the primary loop, so a secondary match overwrites a
            // primary one; with no match in either loop, bounds keeps its previous value.
            for (int i = 0; i < (tabSplitterPage.Parent as TabSplitterContainer).m_splitter.SecondaryItemsInternal.Count; i++)
            {
                if (tabSplitterPage.Parent != null && tabSplitterPage.Parent is TabSplitterContainer)
                {
                    if ((tabSplitterPage.Parent as TabSplitterContainer).m_splitter.LayoutData.GetSecondaryTabRect(i)
                    .Contains((tabSplitterPage.Parent as TabSplitterContainer)
                    .m_splitter.PointToClient(new Point(x, y))))
                    {
                        bounds = (tabSplitterPage.Parent as TabSplitterContainer)
                            .m_splitter.RectangleToScreen((tabSplitterPage.Parent as TabSplitterContainer)
                            .m_splitter.LayoutData.GetSecondaryTabRect(i));

                    }
                }
            }

            // The base result is returned; this method is called mainly for its effect on bounds.
            return base.HitTest(x, y);

        }

        public override AccessibleObject Parent
        {
            get
            {
                // The tab's parent is the splitter bar's object, not the container or the page.
                return (tabSplitterPage.Parent as TabSplitterContainer).m_splitter.AccessibilityObject;
            }
        }
        public override AccessibleObject GetFocused()
        {
            // If the page has focus, the answer comes from the page control's own accessibility
            // object.
            if (tabSplitterPage != null && tabSplitterPage.Focused)
                return tabSplitterPage.AccessibilityObject.GetFocused();

            return null;
        }

        public override string Description
        {
            get
            {
                return "TabSplitterPage";
            }
        }

        public override string Value
        {
            get
            {
                return tabSplitterPage.Text;
            }
        }

        #endregion
    }
    #region buttons/gripper

    /// <summary>
    /// Accessible object for the vertical split button. The splitter stores a screen point in it
    /// through GetChild or HitTest, and Bounds turns that point back into a rectangle.
    /// </summary>
    internal class VerticalSplitButtonAccessibility : AccessibleObject
    {
        #region private members

        private TabSplitterContainer.TabSplitter tabSplitter;
        /// <summary>
        /// Screen-coordinate point written by the splitter's GetChild (button top-left corner) or
        /// by HitTest (pointer position).
        /// </summary>
        internal Point point;

        #endregion

        #region constructor

        public VerticalSplitButtonAccessibility(TabSplitterContainer.TabSplitter tabSplitter)
        {
            this.tabSplitter = tabSplitter;
        }

        #endregion

        #region overrides

        public override string Name
        {
            get
            {
                return "VerticalSplit Button";
            }
        }

        public override AccessibleObject Parent
        {
            get
            {
                return tabSplitter.AccessibilityObject;
            }
        }

        public override string Description
        {
            get
            {
                return "Select vertical split button in TabSplitter";
            }
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.PushButton;
            }
        }

        public override string Help
        {
            get
            {
                return "Used to set the orientation of the TabSplitter to be vertical";
            }
        }

        public override AccessibleObject HitTest(int x, int y)
        {
            // The pointer position is recorded so that Bounds reports the button under it.
            point = new Point(x, y);
            return base.HitTest(x, y);
        }

        public override Rectangle Bounds
        {
            get
            {
                // All four button rectangles are searched, not only this button's own. For
                // example, GetChild stores the top-left corner of rectangle 0; converted back to
                // client coordinates, that corner lies inside rectangle 0 because Contains
                // includes the left and top edges, so rectangle 0 is returned in screen
                // coordinates.
                for (int i = 0; i < 4; i++)
                {
                    if (tabSplitter.LayoutData.GetButtonRect(i)
                        .Contains(tabSplitter.PointToClient(point)))
                    {
                        return tabSplitter.RectangleToScreen(tabSplitter.
                            LayoutData.GetButtonRect(i));
                    }
                }

                // When the stored point is in no button rectangle, an empty rectangle is reported.
                return Rectangle.Empty;
            }
        }

        #endregion
    }

    /// <summary>
    /// Accessible object for the horizontal split button; it uses the same stored-point scheme as
    /// the vertical split button, at offset 1.
    /// </summary>
    internal class HorizontalSplitButtonAccessibility : AccessibleObject
    {
        #region private members

        private TabSplitterContainer.TabSplitter tabSplitter;
        internal Point point;

        #endregion

        #region constructor

        public HorizontalSplitButtonAccessibility(TabSplitterContainer.TabSplitter tabSplitter)
        {
            this.tabSplitter = tabSplitter;
        }

        #endregion

        #region overrides

        public override string Name
        {
            get
            {
                return "HorizontalSplit Button";
            }
        }

        public override AccessibleObject Parent
        {
            get
            {
                return tabSplitter.AccessibilityObject;
            }
        }

        public override string Description
        {
            get
            {
                return "Select horizontal split button in TabSplitter";
            }
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.PushButton;
            }
        }

        public override string Help
        {
            get
            {
                return "Used to set the orientation of the TabSplitter to be horizontal";
            }
        }

        public override AccessibleObject HitTest(int x, int y)
        {
            // The hit point is kept for Bounds.
            point = new Point(x, y);
            return base.HitTest(x, y);
        }

        public override Rectangle Bounds
        {
            get
            {
                // The first of the four button rectangles that contains the stored point is
                // returned, in screen coordinates.
                for (int i = 0; i < 4; i++)
                {
                    if (tabSplitter.LayoutData.GetButtonRect(i)
                        .Contains(tabSplitter.PointToClient(point)))
                    {
                        return tabSplitter.RectangleToScreen(tabSplitter.
                            LayoutData.GetButtonRect(i));
                    }
                }

                return Rectangle.Empty;
            }
        }

        #endregion
    }

    /// <summary>
    /// Accessible object for the expand/collapse button at offset 2; its name follows the
    /// splitter's collapsed state.
    /// </summary>
    internal class ExpandCollapseButtonAccessibility : AccessibleObject
    {
        #region private members

        private TabSplitterContainer.TabSplitter tabSplitter;
        internal Point point;

        #endregion

        #region constructor

        public ExpandCollapseButtonAccessibility(TabSplitterContainer.TabSplitter tabSplitter)
        {
            this.tabSplitter = tabSplitter;
        }

        #endregion

        #region overrides

        public override string Name
        {
            get
            {
                // The name describes the action the button would take: "Expand" while collapsed,
                // "Collapse" otherwise.
                if (tabSplitter.Collapsed)
                    return "Expand Button";

                return "Collapse Button";
            }
        }

        public override AccessibleObject Parent
        {
            get
            {
                return tabSplitter.AccessibilityObject;
            }
        }

        public override string Description
        {
            get
            {
                return "Select expand or collapse button in TabSplitter";
            }
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.PushButton;
            }
        }

        public override string Help
        {
            get
            {
                return "Used to expand or collapse the secondary pane in TabSplitterContainer";
            }
        }

        public override AccessibleObject HitTest(int x, int y)
        {
            // Records the hit point for Bounds.
            point = new Point(x, y);
            return base.HitTest(x, y);
        }

        public override Rectangle Bounds
        {
            get
            {
                // The stored point picks the button rectangle; if it is in none of them, the
                // result is Rectangle.Empty.
                for (int i = 0; i < 4; i++)
                {
                    if (tabSplitter.LayoutData.GetButtonRect(i)
                        .Contains(tabSplitter.PointToClient(point)))
                    {
                        return tabSplitter.RectangleToScreen(tabSplitter.
                            LayoutData.GetButtonRect(i));
                    }
                }

                return Rectangle.Empty;
            }
        }

        #endregion
    }

    /// <summary>
    /// Accessible object for the swap button at offset 3, which swaps the primary and secondary
    /// pages.
    /// </summary>
    internal class SwapButtonAccessibility : AccessibleObject
    {
        #region private members

        private TabSplitterContainer.TabSplitter tabSplitter;
        internal Point point;

        #endregion

        #region constructor

        public SwapButtonAccessibility(TabSplitterContainer.TabSplitter tabSplitter)
        {
            this.tabSplitter = tabSplitter;
        }

        #endregion

        #region overrides

        public override string Name
        {
            get
            {
                return "Swap Button";
            }
        }

        public override AccessibleObject Parent
        {
            get
            {
                return tabSplitter.AccessibilityObject;
            }
        }

        public override string Description
        {
            get
            {
                return "Select swap button in TabSplitter";
            }
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.PushButton;
            }
        }

        public override string Help
        {
            get
            {
                return "Used to swap between primary and secondary pages in TabSplitter";
            }
        }

        public override AccessibleObject HitTest(int x, int y)
        {
            // The point stored here decides which rectangle Bounds reports.
            point = new Point(x, y);
            return base.HitTest(x, y);
        }

        public override Rectangle Bounds
        {
            get
            {
                // Same lookup as the other buttons: the first of the four button rectangles that
                // contains the stored point.
                for (int i = 0; i < 4; i++)
                {
                    if (tabSplitter.LayoutData.GetButtonRect(i)
                        .Contains(tabSplitter.PointToClient(point)))
                    {
                        return tabSplitter.RectangleToScreen(tabSplitter.
                            LayoutData.GetButtonRect(i));
                    }
                }

                return Rectangle.Empty;
            }
        }

        #endregion
    }

    /// <summary>
    /// Accessible object for the drag grip at fixed offset 4, reported with the Grip role.
    /// </summary>
    internal class GripperAccessibility : AccessibleObject
    {
        #region private members

        private TabSplitterContainer.TabSplitter tabSplitter;
        internal Point point;

        #endregion

        #region constructor

        public GripperAccessibility(TabSplitterContainer.TabSplitter tabSplitter)
        {
            this.tabSplitter = tabSplitter;
        }

        #endregion

        #region overrides

        public override string Name
        {
            get
            {
                return "Gripper";
            }
        }

        public override AccessibleObject Parent
        {
            get
            {
                return tabSplitter.AccessibilityObject;
            }
        }

        public override string Description
        {
            get
            {
                return "Drag Gripper in TabSplitter";
            }
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Grip;
            }
        }

        public override string Help
        {
            get
            {
                return "Used to drag and drop the TabSplitter";
            }
        }

        public override AccessibleObject HitTest(int x, int y)
        {
            // Records the hit point so that Bounds can confirm it lies on the grip.
            point = new Point(x, y);
            return base.HitTest(x, y);
        }

        public override Rectangle Bounds
        {
            get
            {
                // Only GripBounds is tested; the grip's screen rectangle is reported only when the
                // stored point lies inside it, and otherwise Rectangle.Empty.
                if (tabSplitter.LayoutData.GripBounds
                    .Contains(tabSplitter.PointToClient(point)))
                {
                    return tabSplitter.
                        RectangleToScreen(tabSplitter.LayoutData.GripBounds);
                }


                return Rectangle.Empty;
            }
        }

        #endregion
    }

    #endregion
}
