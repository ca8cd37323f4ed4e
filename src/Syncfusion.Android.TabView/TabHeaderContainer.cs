/*
 * Hosts the tab strip's child views and positions them itself instead of relying on FrameLayout's
 * stacking: the selection strip sits at index 0, header views follow it, and in drop-down overflow
 * mode a more button is inserted after the visible headers. Android calls OnLayout, which forwards
 * to UpdateLayoutChange. That method adds or removes the more button, then picks one of three
 * layout routines based on the overflow and width modes. A touch release is hit-tested against the
 * children to raise the tab view's tapped event and change the selection. The hit test, the style
 * update and the centre layout all treat child index minus one as the item index.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using static Android.Views.View;

namespace Syncfusion.Android.TabView
{
    /// <summary>
    /// The gesture listener callbacks only return true or do nothing; the selection work is done in
    /// OnTouchEvent.
    /// </summary>
    internal class TabHeaderContainer : FrameLayout, GestureDetector.IOnGestureListener
    {
        #region Fields

        private SfTabView tabView;
        /// <summary>
        /// Child position where the more button is inserted. It stays -1 until drop-down mode sets
        /// it to the visible count plus one, so in other modes any non-empty container counts as
        /// being past it.
        /// </summary>
        private int moreButtonIndex = -1;
        /// <summary>
        /// Reset to false on each AddMoreButton call and set true only on its drop-down branch.
        /// </summary>
        private bool isMoreButtonAdded;

        /// <summary>
        /// Created lazily on the first changed layout with this container as its listener, and
        /// disposed with the view.
        /// </summary>
        private GestureDetector gestureDetector;
        /// <summary>
        /// Running x offset shared by LayoutTabHeader and LayoutAutoWidthTabHeader;
        /// UpdateLayoutChange resets it to 0 before each layout pass.
        /// </summary>
        private int width;
        /// <summary>
        /// Item index of the last child hit by GetTabItem (child index minus one), which
        /// OnTouchEvent passes to UpdateSelectedIndex.
        /// </summary>
        private int tag;
        /// <summary>
        /// Bounds of the child last tested in GetTabItem, kept as a field so Dispose can release
        /// it.
        /// </summary>
        private global::Android.Graphics.RectF hitRect;

        #endregion

        #region Internal Properties

        internal TabHeaderContainer(Context context, SfTabView tab) : base(context)
        {
            this.TabView = tab;
        }

        internal SelectionStrip SelectionStrip { get; set; }

        internal MoreButton Button { get; set; }

        internal SfTabView TabView
        {
            get { return tabView; }
            set { tabView = value; }
        }
        #endregion

        #region Touch and gesture events

        public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            return true;
        }

        public bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
        {
            return true;
        }

        public bool OnDown(MotionEvent e)
        {
            return true;
        }

        public void OnLongPress(MotionEvent e)
        {
        }

        public void OnShowPress(MotionEvent e)
        {
        }

        public bool OnSingleTapUp(MotionEvent e)
        {
            return true;
        }

        /// <summary>
        /// Returns true for every action so the view keeps getting the gesture after Down; only Up
        /// does any work.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    break;
                case MotionEventActions.Move:
                    break;
                case MotionEventActions.Up:
                    // Stays false when the tapped event cannot be raised, so in that case a hit
                    // always changes the selection.
                    bool cancel = false;

                    // Besides returning the item, this call stores its index in tag, which the
                    // selection update below reads.
                    var item = this.GetTabItem(e.GetX(), e.GetY());

                    if (item != null)
                    {
                        if (this.tabView.CanTriggerTabItemTappedEvent())
                        {
                            // The args object is shared across taps, so Cancel is reset before
                            // raising; a handler that sets it to true blocks the selection change.
                            this.tabView.TabItemTappedEventArgs.Cancel = false;
                            this.tabView.TabItemTappedEventArgs.TabItem = item;
                            this.tabView.RaiseTabItemTapped(this.tabView.TabItemTappedEventArgs);
                            cancel = this.tabView.TabItemTappedEventArgs.Cancel;
                        }

                        if (!cancel)
                        {
                            // Set before the index update so the flag is already true while
                            // UpdateSelectedIndex runs.
                            tabView.IsHeaderTouched = true;
                            tabView.UpdateSelectedIndex(tag);
                        }
                    }

                    //To close popup menu when clicked on tab header except more button
                    if (this.Button != null && this.Button.MoreButtonRenderer.Popup != null)
                    {
                        this.Button.MoreButtonRenderer.Popup.Dismiss();
                    }
                      
                    break;
            }

            return true;
        }

        #endregion
        #region Internal Methods

        /// <summary>
        /// Child i is marked selected when i equals selectedIndex + 1, because the selection strip
        /// holds index 0; for example, selectedIndex 2 marks child 3. The loop also refreshes each
        /// header's accessibility description, using AutomationId when it is set and Title
        /// otherwise.
        /// </summary>
        internal void UpdateHeaderStyle(int selectedIndex)
        {
            for (int i = 0; i < this.ChildCount; i++)
            {
                var view = this.GetChildAt(i);
                if (view is TabHeaderView)
                {
                    var headerView = view as TabHeaderView;
                    headerView.TabHeaderRenderer.IsSelected = (i == selectedIndex + 1);
                    if (headerView?.TabHeaderRenderer?.TabItem != null)
                    {
                        if (!string.IsNullOrEmpty(headerView?.TabHeaderRenderer?.TabItem?.AutomationId))
                        {
                            headerView.TabHeaderRenderer.ContentDescription = headerView.TabHeaderRenderer.TabItem.AutomationId;
                        }
                        else
                        {
                            headerView.TabHeaderRenderer.ContentDescription = headerView.TabHeaderRenderer.TabItem.Title;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pushes the tab view's current display mode to every header renderer, then closes any
        /// open overflow popup.
        /// </summary>
        internal void RefreshTabs()
        {
            for (int i = 0; i < this.ChildCount; i++)
            {
                var tabHeaderView = this.GetChildAt(i) as TabHeaderView;
                if (tabHeaderView != null)
                {
                    tabHeaderView.TabHeaderRenderer.TabDisplayMode = this.tabView.DisplayMode;
                }
            }

            //To close pop up menu when changed the size and display mode.
            if (this.Button?.MoreButtonRenderer.Popup != null)
            {
                this.Button?.MoreButtonRenderer.Popup.Dismiss();
            }
        }
        #endregion
        #region OnLayout

        /// <summary>
        /// Does nothing unless changed is true, so a layout pass without a size or position change
        /// leaves the children where they are.
        /// </summary>
        internal void UpdateLayoutChange(bool changed, int left, int top, int right, int bottom)
        {
            if (changed)
            {
                // True only for a left-to-right layout direction whose header direction is not
                // RightToLeft; when false, the routines place headers leftwards from a right edge.
                var flowFactor = tabView.LayoutDirection == LayoutDirection.Ltr &&
                                 (this.tabView.TabHeaderDirection != TabHeaderDirection.RightToLeft);

                int overFlowIndex = -1;

                if (this.gestureDetector == null)
                {
                    this.gestureDetector = new GestureDetector(this.Context, this);
                }

                int headerWidth = 0;
                // An empty container returns before the more button is touched, so the button is
                // neither added nor removed.
                if (this.ChildCount == 0)
                {
                    return;
                }

                headerWidth = (int)this.tabView.GetTabHeaderWidth();

                if (this.tabView.OverflowMode == OverflowMode.DropDown)
                {
                    // With three visible tabs this gives 4: the strip at 0, headers at 1 to 3, and
                    // the button at 4.
                    this.moreButtonIndex = this.tabView.GetVisibleCount() + 1;
                }

                // Example in drop-down mode: 1 strip plus 6 headers gives 7 children, which is
                // more than 4, so the button is added and the extra headers are trimmed. In other
                // modes moreButtonIndex is -1, so this branch is taken whenever children exist.
                if (this.ChildCount > moreButtonIndex)
                {
                    this.AddMoreButton();
                }
                else
                {
                    // When the children fit, the last live MoreButton child, if any, is removed.
                    for (int i = 0; i < this.ChildCount; i++)
                    {
                        if (this.GetChildAt(i)?.Handle != IntPtr.Zero && this.GetChildAt(i) is MoreButton)
                        {
                            overFlowIndex = i;
                        }
                    }

                    if (overFlowIndex >= 0)
                    {
                        this.RemoveViewAt(overFlowIndex);
                    }                  
                }

                var tabIndex = 0;
                // Reset so each pass starts accumulating from x = 0.
                width = 0;
                //// To position the tab layout based on overflow modes
                if (this.tabView.OverflowMode != OverflowMode.CenterButton)
                {
                    // To layout the tabheader items based on tab width mode
                    if (this.tabView.TabWidthMode == TabWidthMode.Minimal)
                    {
                        // Minimal width mode takes this branch under both DropDown and Scroll
                        // overflow.
                        this.LayoutTabHeader(flowFactor, headerWidth, right, bottom, tabIndex);
                    }
                    else if (this.tabView.OverflowMode == OverflowMode.Scroll)
                    {
                        if (!flowFactor)
                        {
                            // Right-to-left auto-width layout starts from the summed tab width
                            // rather than the given right edge, and walks leftwards from there.
                            right = this.tabView.CalculateTotalWidth();   
                        }

                        this.LayoutAutoWidthTabHeader(flowFactor, right, bottom);
                    }
                }
                else
                {
                    ////  To position Tabs When using the Center button overflow mode
                    this.LayoutTabHeaderOnCenter(flowFactor, bottom);
                }
            }
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            this.UpdateLayoutChange(changed, left, top, right, bottom);
        }

        #endregion

        #region DisPose

        /// <summary>
        /// Disposes children from last to first, then the more button, gesture detector, strip and
        /// hit rectangle. It removes all views before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.ChildCount > 0)
                {
                    for (int i = this.ChildCount - 1; i >= 0; i--)
                    {
                        if (this.GetChildAt(i) != null)
                        {
                            this.GetChildAt(i).Dispose();
                        }
                    }
                }

                if (this.Button != null)
                {
                    this.Button.Dispose();
                    this.Button = null;
                }

                if (this.gestureDetector != null)
                {
                    this.gestureDetector.Dispose();
                }

                if (this.SelectionStrip != null)
                {
                    this.SelectionStrip.Dispose();
                    this.SelectionStrip = null;
                }

                if (this.hitRect != null)
                {
                    this.hitRect.Dispose();
                    this.hitRect = null;
                }

                this.RemoveAllViews();
            }

            base.Dispose(disposing);
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Hit-tests every child except the selection strip, using its x, y, right and bottom
        /// edges. The first child containing the point wins, and its index minus one is both stored
        /// in tag and used to index Items; for example, a touch inside child 2 sets tag 1 and
        /// returns Items[1]. Returns null when no child contains the point.
        /// </summary>
        private SfTabItem GetTabItem(float x, float y)
        {
            for (int i = 0; i < this.ChildCount; i++)
            {
                View v = this.GetChildAt(i);
                if (v != null && !(v is SelectionStrip))
                {
                    this.hitRect = new global::Android.Graphics.RectF(v.GetX(), v.GetY(), v.Right, v.Bottom);
                    if (this.hitRect.Contains(x, y))
                    {
                        this.tag = i - 1;

                        return this.tabView.Items[this.tag];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Splits the width into four equal segments and returns the 1-based segment number,
        /// rounding up: width 400 and x 150 give a segment of 100 and index 2.
        /// </summary>
        private int GetIndexfromPosition(float xPosition)
        {
            var index = 4;
            int segment = this.Width / index;
            return (int)Math.Ceiling(xPosition / segment);
        }

        /// <summary>
        /// In scroll mode it removes any existing more button. In drop-down mode it creates the
        /// button once, reuses it on later passes, inserts it at moreButtonIndex and drops every
        /// child after it. Other modes only clear isMoreButtonAdded.
        /// </summary>
        private void AddMoreButton()
        {
            int overFlowIndex = -1;
            this.isMoreButtonAdded = false;
            for (int i = 0; i < this.ChildCount; i++)
            {
                // A zero Handle marks a child whose Java peer is gone, so such children are not
                // treated as the button.
                if (this.GetChildAt(i)?.Handle != IntPtr.Zero && this.GetChildAt(i) is MoreButton)
                {
                    overFlowIndex = i;
                }
            }

            if (this.tabView.OverflowMode == OverflowMode.Scroll)
            {
                if (overFlowIndex >= 0)
                {
                    this.RemoveViewAt(overFlowIndex);
                }
            }
            else if (this.tabView.OverflowMode == OverflowMode.DropDown)
            {
                this.isMoreButtonAdded = true;

                if (this.Button == null)
                {
                    this.Button = new MoreButton(this.Context, this.tabView, this, this.moreButtonIndex);
                }

                Button.SetBackgroundColor(tabView.OverflowButtonSettings.BackgroundColor);

                // Android rejects adding a child that already has a parent, so the button is
                // detached before it is reinserted.
                if (Button.Parent != null)
                {
                    this.RemoveView(Button);
                }

                this.AddView(Button, this.moreButtonIndex);

                // Example: with the button inserted at 4 into 8 children, children 7, 6 and 5 are
                // removed, which leaves the strip, three headers and the button.
                if (this.moreButtonIndex < this.ChildCount)
                {
                    for (int i = this.ChildCount - 1; i > this.moreButtonIndex; i--)
                    {
                        this.RemoveViewAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Gives every header the same headerWidth and the more button its own overflow width,
        /// while the strip fills the whole container.
        /// </summary>
        private void LayoutTabHeader(bool flowFactor, int headerWidth, int right, int bottom, int tabIndex)
        {
            /// Consider headers width wise items to the layout
            for (int i = 0; i < this.ChildCount; i++)
            {
                int rightPosition = right;
                View view = this.GetChildAt(i);

                if (view is SelectionStrip)
                {
                    view.Layout(0, 0, this.Width, this.Height);
                }
                else
                {
                    int startPosition = this.width;
                    this.width += headerWidth;
                    // The overflow button width is stored in dp and converted to pixels here.
                    float overFlowWidth = this.tabView.OverflowButtonSettings.Width.DensityConverter(this.Context);

                    if (view is MoreButton)
                    {
                        // Replaces the headerWidth just added with the overflow width, so the
                        // running offset ends at the button's real right edge.
                        this.width += (int)overFlowWidth - headerWidth;
                    }

                    // Left to right, a header spans startPosition to the running width. Right to
                    // left, it spans right minus the running width plus its own width. With
                    // headerWidth 100 and right 300, the first header is 0..100 left to right and
                    // 200..300 right to left, and the second is 100..200 in both.
                    view.Layout(flowFactor ? startPosition : rightPosition - width, 0, flowFactor ? width : rightPosition - width + (view is MoreButton ? (int)overFlowWidth : headerWidth), bottom);
                    tabIndex++;
                }
            }
        }

        /// <summary>
        /// Sizes each header from its item's CustomTabWidth. Only TabHeaderView children and the
        /// strip are positioned here.
        /// </summary>
        private void LayoutAutoWidthTabHeader(bool flowFactor, int right, int bottom)
        {
            /// Consider headers measure width item to the layout
            for (int i = 0; i < this.ChildCount; i++)
            {
                View view = this.GetChildAt(i);

                if (view is SelectionStrip)
                {
                    view.Layout(0, 0, this.Width, this.Height);
                }
                else if (view is TabHeaderView)
                {
                    if (flowFactor)
                    {
                        // Left to right, the running offset grows first and the header ends at it.
                        this.width += (view as TabHeaderView).TabHeaderRenderer.TabItem.CustomTabWidth;
                        view.Layout(this.width - (view as TabHeaderView).TabHeaderRenderer.TabItem.CustomTabWidth, 0, this.width, bottom);
                    }
                    else
                    {
                        // Right to left, each header ends at the current right edge, which then
                        // moves left by its width; for example, right 500 with widths 120 and 80
                        // gives 380..500, then 300..380.
                        int headerWidth = (view as TabHeaderView).TabHeaderRenderer.TabItem.CustomTabWidth;
                        view.Layout(right - headerWidth, 0, right, bottom);
                        right = right - headerWidth;
                    }
                }
            }
        }

        /// <summary>
        /// Splits the width minus the centre button into two equal sides and divides each side
        /// evenly among its tabs. Children are read from index 1 because the strip is at 0. Does
        /// nothing while the width is 0.
        /// </summary>
        private void LayoutTabHeaderOnCenter(bool flowFactor, int bottom)
        {
            if (this.Width > 0)
            {
                if (this.GetChildAt(0) is SelectionStrip)
                {
                    this.GetChildAt(0).Layout(0, 0, this.Width, this.Height);
                }

                float centerButtonWidth = this.tabView.CenterButtonSettings.Width.DensityConverter(this.Context);
                float sideWidth = ((this.Width / 2) - (centerButtonWidth / 2));

                int leftCount = 0;

                if (tabView.Items.Count % 2 == 0)
                {
                    leftCount = this.tabView.Items.Count / 2;
                }
                else
                {
                    // With an odd item count, the extra tab goes to the first group in
                    // left-to-right layout and to the second group otherwise.
                    leftCount = this.tabView.Items.Count / 2 + (flowFactor ? 1 : 0);
                }

                var leftWidth = (double)(sideWidth / leftCount);
                var rightWidth = (double)(sideWidth / (this.tabView.Items.Count - leftCount));

                // Example, left to right: Width 1000, a 100 px centre button and 5 items give
                // sideWidth 450, leftCount 3, leftWidth 150 and rightWidth 225. The first tabs
                // start at 0, 150 and 300, and the rest start at 550 and 775.
                var centerLeft = this.Width / 2 + (centerButtonWidth / 2);

                for (int tabIndex = 1; tabIndex <= leftCount; tabIndex++)
                {
                    View view = this.GetChildAt(tabIndex);
                    // Right to left, the first group is mirrored onto the right side: with 5
                    // items, leftCount is 2 and leftWidth 225, so child 1 starts at 775 and child
                    // 2 at 550.
                    var left = flowFactor ? (int)((tabIndex - 1) * leftWidth) : (int)(centerLeft + (leftCount - tabIndex) * leftWidth);
                    if (view != null)
                    {
                        view.Layout(left, 0, (left + (int)leftWidth), bottom);
                    }                  
                }

                int layoutIndex = 0;

                for (int tabIndex = leftCount + 1; tabIndex <= this.tabView.Items.Count; tabIndex++)
                {
                    View view = this.GetChildAt(tabIndex);
                    // Right to left, the second group fills the left side moving leftwards: with
                    // rightWidth 150, children 3, 4 and 5 start at 300, 150 and 0.
                    var left = flowFactor ? (int)(centerLeft + rightWidth * layoutIndex) : (int)(sideWidth - (rightWidth * (tabIndex - leftCount)));

                    if (view != null)
                    {
                        view.Layout(left, 0, (left + (int)rightWidth), bottom);
                    }

                    layoutIndex++;
                }
            }
        }
        #endregion
    }
}
