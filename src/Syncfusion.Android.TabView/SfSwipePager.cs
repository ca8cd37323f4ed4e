/*
 * Pages tab content horizontally. Each child view is laid out one pager-width apart, and a drag
 * shifts every child's TranslationX by the same amount before an ObjectAnimator snaps them to a
 * page boundary. OnInterceptTouchEvent claims only flat horizontal drags; OnTouchEvent then moves
 * the pages, asks the tab view to raise its selection-changing event through GetSwipeDirection,
 * and on release calls MoveToNextView. When an animation ends, the page is read back from the
 * first child's X, and SetIndex raises IndexChangedEvent if the page changed. UpdateSelectedIndex
 * sends selection made outside a swipe through the same animation path. Right-to-left layout or
 * headers flip the sign of every offset.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Animation;
using Android.Widget;

namespace Syncfusion.Android.TabView
{
    /// <summary>
    /// Implements IOnGestureListener so its own GestureDetector can report flings and scrolls back
    /// to it.
    /// </summary>
    internal class SfSwipePager : FrameLayout, GestureDetector.IOnGestureListener
    {
        /// <summary>
        /// A single reused instance whose NewValue holds the current page. SetIndex shifts the
        /// previous NewValue into OldValue, and AllowNavigation reads NewValue as the page being
        /// swiped from.
        /// </summary>
        private readonly IndexChangedEventArgs selectionChangedEventArgs;

        /// <summary>
        /// Fraction of the pager width used on release. If the last recorded touch X is below it,
        /// the move is committed; otherwise it is cancelled. For a width of 1000 the threshold is
        /// 600 px.
        /// </summary>
        private readonly double scrollDeltaOffset = 0.6;

        private double headerPadding;

        /// <summary>
        /// Zero makes page moves jump instantly. MoveToNextView sets it from
        /// ContentTransitionDuration, and the animation-end handler resets it to 0.
        /// </summary>
        private long animationDuration;

        private double yOffsetValue;

        private bool isFling;

        private bool isMoved;

        private bool isForwardAction;

        private SfTabView tabView;

        /// <summary>
        /// Page last accepted by SetIndex; UpdateSelectedIndex measures jumps from it.
        /// </summary>
        private int index;

        private bool enableSwiping = true;

        /// <summary>
        /// Result of AllowNavigation for the latest move. OnFling records a fling only while this
        /// is true.
        /// </summary>
        private bool enableNavigation = true;

        /// <summary>
        /// Raw X of the previous touch event. Subtracting the current X gives the drag since that
        /// event, not since Down.
        /// </summary>
        private double position;

        private GestureDetector gestureDetector;

        /// <summary>
        /// Raw coordinates of the Down event, truncated to whole pixels and used to measure the
        /// drag angle.
        /// </summary>
        private float yPosition;

        private float xPosition;

        private ObjectAnimator objectAnimator;

        /// <summary>
        /// GetViewIndex treats a page ratio below this as 0.
        /// </summary>
        private int minimumOffsetValue = -1000;

        /// <summary>
        /// Cleared once a drag turns steeper than 45 degrees, so later moves in the same gesture
        /// are ignored until Down or Up resets it.
        /// </summary>
        private bool allow = true;

        private double xOffsetValue = 10;

        /// <summary>
        /// Set once an ancestor ScrollView has been found and told not to intercept. Later moves
        /// then reuse parentView instead of walking the tree again.
        /// </summary>
        private bool isDisallowScroll;

        private IViewParent parentView;

        private float dX;

        private float dY;

        /// <summary>
        /// Start minus current position, so diffX is positive when the finger has moved left and
        /// diffY when it has moved up.
        /// </summary>
        private float diffX;

        private float diffY;

        /// <summary>
        /// Ends of the item range for GetSwipeDirection; they are swapped when the pager itself is
        /// laid out right to left.
        /// </summary>
        private int lastIndex;

        private int firstIndex;

        /// <summary>
        /// Creates the detector with this pager as listener, so OnTouchEvent can feed it every
        /// event.
        /// </summary>
        internal SfSwipePager(Context context, SfTabView tabview) : base(context)
        {            
            this.selectionChangedEventArgs= new IndexChangedEventArgs();
            this.tabView = tabview;
            this.Focusable = true;
            this.gestureDetector = new GestureDetector(this.Context, this);
        }

        #region property

        internal event EventHandler<IndexChangedEventArgs> IndexChangedEvent;

        /// <summary>
        /// Child 0, refreshed on every SetContentX. Its X is the reference GetViewIndex uses to
        /// work out the current page.
        /// </summary>
        internal View FirstContentView { get; set; }

        internal bool EnableSwiping
        {
            get
            {
                return this.enableSwiping;
            }

            set
            {
                this.enableSwiping = value;
            }
        }

        internal double HeaderPadding
        {
            get
            {
                return this.headerPadding;
            }

            set
            {
                this.headerPadding = value;
            }
        }

        #endregion property

        #region override

        /// <summary>
        /// Any touch first closes an open more-button popup. Returns false at once when swiping is
        /// disabled, so children get every event.
        /// </summary>
        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            if (this.tabView.HeaderContainer.Button != null && this.tabView.HeaderContainer.Button.MoreButtonRenderer.Popup != null && this.tabView.HeaderContainer.Button.MoreButtonRenderer.Popup.IsShowing)
            {
                this.tabView.HeaderContainer.Button.MoreButtonRenderer.Popup.Dismiss();
            }

            if (!this.EnableSwiping)
            {
                return false;
            }            
            var touchSlop = 0.0;
            var xOffset = 10.0;
            switch (ev.Action)
            {
                // Only records the start point; Down itself is never intercepted, so children
                // still see taps.
                case MotionEventActions.Down:
                    yPosition = (int)ev.RawY;
                    xPosition = (int)ev.RawX;
                    position = xPosition;
                    isMoved = false;

                    break;
                case MotionEventActions.Move:
                    // A Move is claimed when the drag angle is under 35 degrees and horizontal
                    // travel exceeds vertical by more than 25 px. For example, 60 px across and 10
                    // px down gives about 9.5 degrees and a margin of 50, so the pager takes over.
                    touchSlop = Math.Abs(yPosition - (int)ev.RawY);
                    xOffset = Math.Abs(xPosition - (int)ev.RawX);
                    var offsetAngle = (float)Math.Atan2(touchSlop, xOffset) * 180 / (float)Math.PI;
                    if (offsetAngle >= 0 && offsetAngle < 35 && xOffset - touchSlop > 25)
                    {
                        return true;
                    }

                    return false;

                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                    // Lets ancestors intercept again after the gesture ends.
                    this.Parent.RequestDisallowInterceptTouchEvent(false);
                    break;
            }

            if (touchSlop <= ViewConfiguration.Get(this.Context).ScaledTouchSlop && touchSlop < xOffset && xOffset > 10)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Drags all pages with the finger and decides on release whether to commit or cancel. It
        /// returns false for steep or blocked moves so ancestors can scroll instead.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            var offsetAngle = 0f;

            if (!this.EnableSwiping)
            {
                return false;
            }

            if (this.ChildCount <= 0)
            {
                return false;
            }

            // Fed before the switch so OnFling and OnScroll have updated isFling by the time the
            // Up branch reads it.
            this.gestureDetector.OnTouchEvent(e);
            var x = e.RawX;
            // Positive when the finger moved left since the previous event.
            var diffX = this.position - x;
            double totalWidth = this.Width;
            totalWidth *= scrollDeltaOffset;
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    this.yPosition = (int)e.RawY;
                    this.xPosition = (int)e.RawX;
                    isMoved = false;
                    this.allow = true;
                    this.position = x;
                    break;
                case MotionEventActions.Move:

                    if (this.allow)
                    {
                        if (isDisallowScroll && parentView != null)
                        {
                            parentView.RequestDisallowInterceptTouchEvent(true);
                        }

                        // Forward means the finger moved left, or not at all, since the previous
                        // event.
                        this.isForwardAction = !(diffX < 0);
                        yOffsetValue = Math.Abs(yPosition - (int)e.RawY);
                        xOffsetValue = Math.Abs(xPosition - (int)e.RawX);
                        offsetAngle = (float)Math.Atan2(yOffsetValue, xOffsetValue) * 180 / (float)Math.PI;
                        // A steeper drag counts as vertical and disables paging for the rest of
                        // the gesture.
                        if (offsetAngle > 45)
                        {
                            this.allow = false;
                        }
                        else
                        {
                            // Backward drags are ignored while SwipingThreshold exceeds half the
                            // start X. With a start X of 100 and a threshold of 60, 60 > 50, so
                            // the move is not handled.
                            if (!isForwardAction && tabView.SwipingThreshold > xPosition / 2)
                            {
                                return false;
                            }

                            // May raise the tab view's selection-changing event. If a handler sets
                            // Cancel, the drag stops here and the pages stay put.
                            GetSwipeDirection(e);

                            if (this.tabView.selectionChangingEventArgs.Cancel)
                            {
                                return false;
                            }

                            if (isDisallowScroll && parentView != null)
                            {
                                parentView.RequestDisallowInterceptTouchEvent(true);
                            }
                            else
                            {
                                // Walks up the ancestors until it finds a ScrollView, then stops
                                // it stealing the horizontal drag.
                                this.parentView = this.Parent;
                                while (this.parentView != null)
                                {                                    
                                    if (this.parentView is ScrollView || isDisallowScroll)
                                    {
                                        this.parentView.RequestDisallowInterceptTouchEvent(true);
                                        this.isDisallowScroll = true;
                                        break;
                                    }

                                    this.parentView = this.parentView.Parent;
                                }
                            }

                            this.isMoved = false;
                            // Checks that the current page has a neighbour in the drag direction,
                            // or is already displaced. Without one, no child moves.
                            this.enableNavigation = AllowNavigation((int)diffX);
                            if (this.enableNavigation)
                            {
                                this.isMoved = true;
                                float direction = (float)diffX;
                                if (this.ChildCount > 1)
                                {
                                    for (int i = 0; i < this.ChildCount; i++)
                                    {
                                        // Every child is shifted by the same per-event delta, so
                                        // the pages move as one row. A move that fails the angle
                                        // test ends the drag for this event.
                                        if (offsetAngle > 0 && offsetAngle < 45 && xOffsetValue - yOffsetValue > 1)
                                        {
                                            // Left limit of the row in left-to-right layout: with
                                            // 3 children and a width of 1000 it is -2000.
                                            var width = -(base.Width * (ChildCount - 1));

                                            var transX = GetChildAt(i).TranslationX;

                                            if (tabView.LayoutDirection == LayoutDirection.Ltr && tabView.TabHeaderDirection != TabHeaderDirection.RightToLeft)
                                            {
                                                if (isForwardAction)
                                                {
                                                    // A forward drag that has run past the limit
                                                    // restarts from the limit instead of moving further
                                                    // out.
                                                    if (width <= transX)
                                                    {
                                                        this.GetChildAt(i).TranslationX = transX - direction;
                                                    }
                                                    else
                                                    {
                                                        this.GetChildAt(i).TranslationX = width - direction;
                                                    }
                                                }
                                                else if (transX <= 0)
                                                {
                                                    this.GetChildAt(i).TranslationX = transX - direction;
                                                }
                                                else
                                                {
                                                    this.GetChildAt(i).TranslationX = 0 - direction;
                                                }
                                            }
                                            else if (tabView.LayoutDirection == LayoutDirection.Rtl || tabView.TabHeaderDirection == TabHeaderDirection.RightToLeft)
                                            {
                                                // Mirrors the left-to-right rules: the allowed range
                                                // runs from 0 to +(ChildCount - 1) × width.
                                                if (!isForwardAction)
                                                {
                                                    if (transX <= -width)
                                                    {
                                                        this.GetChildAt(i).TranslationX = transX - direction;
                                                    }
                                                    else
                                                    {
                                                        this.GetChildAt(i).TranslationX = -width - direction;
                                                    }
                                                }
                                                else if (transX <= 0)
                                                {
                                                    this.GetChildAt(i).TranslationX = 0 - direction;
                                                }
                                                else
                                                {
                                                    this.GetChildAt(i).TranslationX = transX - direction;
                                                }
                                            }
                                            else
                                            {
                                                this.GetChildAt(i).TranslationX = transX - direction;
                                            }
                                        }
                                        else
                                        {
                                            this.isMoved = false;
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    break;
                case MotionEventActions.Up:
                    // A fling, or a release with the last X below 60% of the width, moves to the
                    // next page. Otherwise the pending index is reset to SelectedIndex and the
                    // move is cancelled, sliding the pages back.
                    if (isMoved)
                    {
                        if (isFling)
                        {
                            this.MoveToNextView(false);
                        }
                        else
                        {
                            if (position < totalWidth)
                            {
                                this.MoveToNextView(false);
                            }
                            else
                            {
                                this.tabView.selectionChangingEventArgs.Index = this.tabView.SelectedIndex;
                                this.MoveToNextView(true);
                            }
                        }                   
                    }
                    else
                    {
                        // offsetAngle is a fresh local and is 0 on Up. A pending
                        // selection-changing index that differs from SelectedIndex is therefore
                        // rolled back and the pages re-snapped.
                        if (offsetAngle == 0 && this.tabView.selectionChangingEventArgs.Index != this.tabView.SelectedIndex)
                        {
                            this.tabView.selectionChangingEventArgs.Index = this.tabView.SelectedIndex;
                            this.MoveToNextView(true);
                        }
                    }

                    // Resets per-gesture state so the next Down starts clean.
                    this.allow = true;
                    this.isDisallowScroll = false;
                    this.isFling = false;
                    break;
            }

            // Updated after every event, so the next diffX is a delta from this event only.
            this.position = x;
            return true;
        }

        /// <summary>
        /// A fling counts only if the latest move was allowed to navigate.
        /// </summary>
        bool GestureDetector.IOnGestureListener.OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            if (this.enableNavigation)
            {
                this.isFling = true;
            }
            else
            {
                this.isFling = false;
            }

            return true;
        }

        /// <summary>
        /// Scrolls are reported during moves, so isFling stays true only if the fling comes after
        /// the last scroll.
        /// </summary>
        bool GestureDetector.IOnGestureListener.OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
        {
            isFling = false;
            return true;
        }

        bool GestureDetector.IOnGestureListener.OnDown(MotionEvent e)
        {
            return true;
        }
        void GestureDetector.IOnGestureListener.OnLongPress(MotionEvent e)
        {
        }

        void GestureDetector.IOnGestureListener.OnShowPress(MotionEvent e)
        {
        }

        bool GestureDetector.IOnGestureListener.OnSingleTapUp(MotionEvent e)
        {
            return true;
        }

        #endregion override

        #region public method

        /// <summary>
        /// Runs only while the tab view still has a native handle. Each child is laid out in its
        /// own full-size slot at i × width, or -i × width when right to left. Its X is then set so
        /// TempSelectedIndex sits at 0. With a width of 1000 and TempSelectedIndex 2 in
        /// left-to-right layout, children 0 to 3 get X values of -2000, -1000, 0 and 1000. After an
        /// orientation change each child is placed at its slot, which shows page 0.
        /// </summary>
        internal void SetContentX()
        {
            if (this.tabView.Handle != System.IntPtr.Zero)
            {
                var direction = tabView.LayoutDirection == LayoutDirection.Ltr && tabView.TabHeaderDirection != TabHeaderDirection.RightToLeft;
                this.FirstContentView = this.GetChildAt(0);
                var viewWidth = this.Right - this.Left;
                var viewHeight = this.Bottom - this.Top;
                for (int i = 0; i < this.ChildCount; i++)
                {
                    var childView = this.GetChildAt(i);
                    int value = direction ? i * viewWidth : (0 - (i * viewWidth));
                    childView.Layout(value, 0, value + viewWidth, viewHeight);
                    if (tabView.OrientationChanged)
                    {
                        childView.SetX(value);
                    }
                    else
                    {
                        if (tabView.LayoutDirection == LayoutDirection.Ltr && tabView.TabHeaderDirection != TabHeaderDirection.RightToLeft)
                        {
                            if (tabView.TempSelectedIndex == i)
                            {
                                childView.SetX(0);
                            }
                            else if (i < tabView.TempSelectedIndex)
                            {
                                childView.SetX(-((tabView.TempSelectedIndex - i) * viewWidth));
                            }
                            else
                            {
                                childView.SetX((i - tabView.TempSelectedIndex) * viewWidth);
                            }
                        }
                        else
                        {
                            if (tabView.TempSelectedIndex == i)
                            {
                                childView.SetX(0);
                            }
                            else if (i < tabView.TempSelectedIndex)
                            {
                                childView.SetX((tabView.TempSelectedIndex - i) * viewWidth);
                            }
                            else
                            {
                                childView.SetX(-((i - tabView.TempSelectedIndex) * viewWidth));
                            }
                        }
                    }
                }
            }
        }

        internal int GetIndex()
        {
            return this.index;
        }

        /// <summary>
        /// True when at least one handler is subscribed.
        /// </summary>
        internal bool CanTriggerSelectionChangedEvent()
        {
            return this.IndexChangedEvent != null;
        }

        internal virtual void RaiseSelectionChanged(IndexChangedEventArgs args)
        {
            if (this.IndexChangedEvent != null)
            {
                this.IndexChangedEvent(this, args);
            }
        }

        /// <summary>
        /// Values at or beyond Items.Count are ignored. The event fires only on a real change. With
        /// NewValue 1, SetIndex(2) gives OldValue 1 and NewValue 2 and raises the event; calling
        /// SetIndex(2) again gives 2 and 2 and raises nothing.
        /// </summary>
        internal void SetIndex(int value)
        {
            if (value < this.tabView.Items.Count)
            {
                this.index = value;

                // Setting the OldValue and NewValue of  event
                this.selectionChangedEventArgs.OldValue = this.selectionChangedEventArgs.NewValue;
                this.selectionChangedEventArgs.NewValue = this.GetIndex();
                if (this.selectionChangedEventArgs.OldValue != this.selectionChangedEventArgs.NewValue)
                {
                    this.RaiseSelectionChanged(this.selectionChangedEventArgs);
                }
            }
        }

        /// <summary>
        /// Moves to a page chosen outside a swipe. It first closes an open more-button popup.
        /// </summary>
        internal void UpdateSelectedIndex(int newValue)
        {
            if (this.tabView.HeaderContainer.Button != null && this.tabView.HeaderContainer.Button.MoreButtonRenderer.Popup != null && this.tabView.HeaderContainer.Button.MoreButtonRenderer.Popup.IsShowing)
            {
                this.tabView.HeaderContainer.Button.MoreButtonRenderer.Popup.Dismiss();
            }

            if (newValue == this.index && !tabView.OrientationChanged)
            {
                return;
            }

            // After an orientation change the pages were just reset to page 0 by SetContentX, so
            // the jump is measured from 0 and runs with no animation.
            if (tabView.OrientationChanged)
            {
                this.index = 0;
                this.animationDuration = 0;
            }

            isForwardAction = newValue > this.index;
            // The signed page distance is passed to MoveToNextView as indexOffset, which turns it
            // into whole-page shifts. In left-to-right layout, going from page 1 to 3 gives a
            // moveCount of 2.
            int moveCount = newValue - this.index;
            int position = this.index + moveCount;
            if (position < 0 || position > this.ChildCount)
            {
                return;
            }

            if (isForwardAction)
            {
                if (tabView.LayoutDirection == LayoutDirection.Rtl || tabView.TabHeaderDirection == TabHeaderDirection.RightToLeft)
                {
                    moveCount++;
                }
            }

            this.MoveToNextView(false, moveCount);
        }

        #endregion public method

        #region protected method
        /// <summary>
        /// Children are positioned only through SetContentX, so every layout pass re-aligns the
        /// pages to TempSelectedIndex.
        /// </summary>
        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            if (this.ChildCount <= 0)
            {
                return;
            }

            this.SetContentX();
        }

        /// <summary>
        /// Releases the last animator and the gesture detector, and removes the pages, before the
        /// base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (objectAnimator != null)
                {
                    objectAnimator.Dispose();
                    objectAnimator = null;
                }

                this.RemoveAllViews();
                this.gestureDetector?.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region private and protected method

        /// <summary>
        /// Page number from a view's X as ceiling(X / width). In left-to-right layout, child 0 at
        /// -2000 with a width of 1000 gives -2, which callers turn into page 2 with Math.Abs; right
        /// to left it gives +2. A null view, or a ratio below minimumOffsetValue, gives 0.
        /// </summary>
        private int GetViewIndex(View view)
        {
            if (null == view)
            {
                return 0;
            }

            if ((int)Math.Ceiling(view.GetX() / base.Width) >= minimumOffsetValue)
            {
                return (int)Math.Ceiling(view.GetX() / base.Width);
            }

            return 0;
        }

        /// <summary>
        /// Asks the tab view to raise its selection-changing event for the neighbouring page. The
        /// first branch holds when |diffY| ≤ diffX (a leftward drag at most 45 degrees), requesting
        /// SelectedIndex + 1; the second holds when |diffY| ≤ -diffX (rightward), requesting
        /// SelectedIndex - 1. From X 500 to 400 with 20 px of vertical travel, diffX is 100, so the
        /// next page is requested unless already at lastIndex.
        /// </summary>
        private void GetSwipeDirection(MotionEvent e)
        {
            this.dY = e.RawY;
            this.diffY = this.yPosition - this.dY;

            this.dX = e.RawX;
            this.diffX = this.xPosition - this.dX;

            // Skips the check when the truncated deltas are equal (for example no movement) or
            // when there is only one page.
            if ((int)this.diffX != (int)this.diffY && this.ChildCount > 1)
            {
                lastIndex = this.tabView.Items.Count - 1;
                firstIndex = 0;

                if (this.LayoutDirection == LayoutDirection.Rtl)
                {
                    firstIndex = this.tabView.Items.Count - 1;
                    lastIndex = 0;
                }

                if (!(diffY > diffX || diffY < diffX * -1))
                {
                    if (this.tabView.SelectedIndex != lastIndex)
                    {
                        this.tabView.RaiseSelectionChangingEvent(this.tabView.SelectedIndex + 1);
                    }
                }
                else if (!(diffY > (diffX * -1) || diffY < diffX))
                {
                    if (this.tabView.SelectedIndex != firstIndex)
                    {
                        this.tabView.RaiseSelectionChangingEvent(this.tabView.SelectedIndex - 1);
                    }                    
                }
            }
        }

        /// <summary>
        /// Works out a target TranslationX for every child and animates each one. Duration is set
        /// from ContentTransitionDuration when the header was touched, a drag happened, or a
        /// selection is pending, and HeaderIndex differs from TempSelectedIndex. Otherwise the
        /// previous duration, often 0, is used.
        /// </summary>
        private void MoveToNextView(bool isCancelTransition = false, int indexOffset = 0)
        {
            if (this.tabView.IsHeaderTouched || isMoved || this.tabView.SelectedIndex != this.tabView.TempSelectedIndex)
            {
                if (animationDuration == 0 && tabView.HeaderIndex != this.tabView.TempSelectedIndex)
                {
                    this.animationDuration = tabView.ContentTransitionDuration;
                }
            }
            bool direction = tabView.LayoutDirection == LayoutDirection.Ltr && tabView.TabHeaderDirection != TabHeaderDirection.RightToLeft;
            if (this.ChildCount <= 1)
            {
                return;
            }

            if (this.FirstContentView == null)
            {
                return;
            }

            // Current page from the first child's X; it is negative in left-to-right layout.
            var index = GetViewIndex(this.FirstContentView);
            // Stops on a forward fling when already at or past the last page in left-to-right
            // layout. It also stops on a backward fling from page 1 while TempSelectedIndex is 1.
            if ((((isFling && isForwardAction) & direction) && Math.Abs(index) >= this.tabView.Items.Count - 1) || (Math.Abs(index) == 1 && tabView.TempSelectedIndex == 1 && !isForwardAction && isFling))
            {
                return;
            }

            isFling = false;
            // viewX is how far the row sits past a page boundary, plus one width. Take page 2, a
            // width of 1000, left to right, dragged 300 px left: child 0 is at -2300, index is -2,
            // and child 1 is at -1300, so viewX is 700. Child 0's target becomes -2300 - 700 =
            // -3000, which is page 3. Cancelling adds the width back, giving -2000, page 2.
            var viewX = this.GetChildAt(1).GetX();
            var viewWidth = base.Width;
            viewX -= viewWidth * index;
            for (int i = 0; i < this.ChildCount; i++)
            {
                var view = this.GetChildAt(i);
                var x = view.TranslationX;
                x -= viewX;

                if (isForwardAction)
                {
                    x += direction ? 0 : -2 * viewWidth;
                }
                else
                {
                    x += (direction ? 1 : -1) * viewWidth;
                }

                if (isCancelTransition && isForwardAction)
                {
                    x += viewWidth;
                }
                else if (isCancelTransition && !isForwardAction)
                {
                    x -= viewWidth;
                }

                // Extra whole-page shifts for jumps from UpdateSelectedIndex; the inner loop runs
                // offset - 1 times. In left-to-right layout, a jump from 1 to 3 gives an offset of
                // 2, adding one width beyond the single-page step.
                var offset = indexOffset < 0 ? (Math.Abs(indexOffset) + 1) : direction ? indexOffset : indexOffset + 1;
                if (offset > 0)
                {
                    for (int j = 1; j < offset; j++)
                    {
                        if (isForwardAction)
                        {
                            x = x - (viewWidth * (direction ? 1 : -1));
                        }
                        else
                        {
                            x = x + (viewWidth * (direction ? 1 : -1));
                        }
                    }
                }

                // Clamps targets to the row's range: [-(ChildCount - 1) × width, 0] in
                // left-to-right layout and [0, (ChildCount - 1) × width] right to left. With 3
                // pages of width 1000 the range is -2000 to 0.
                var maxWidth = (tabView.LayoutDirection == LayoutDirection.Rtl || tabView.TabHeaderDirection == TabHeaderDirection.RightToLeft) ? view.Width * (ChildCount - 1) : -(view.Width * (ChildCount - 1));
                if (tabView.LayoutDirection == LayoutDirection.Ltr && tabView.TabHeaderDirection != TabHeaderDirection.RightToLeft) 
                {
                    if (x < maxWidth)
                    {
                        x = maxWidth;
                    }
                    else if (x > 0)
                    {
                        x = 0;
                    }
                }
                else if (tabView.LayoutDirection == LayoutDirection.Rtl || tabView.TabHeaderDirection == TabHeaderDirection.RightToLeft)
                {
                    if (x > maxWidth)
                    {
                        x = maxWidth;
                    }
                    else if (x < 0)
                    {
                        x = 0;
                    }
                }

                // Each child gets its own animator, started with the shared duration.
                var animator = this.GetAnimator(view, x);
                if (animator != null)
                {
                    animator.SetDuration((long)animationDuration).Start();
                }
            }
        }


        /// <summary>
        /// Animates the view's TranslationX to delta. The objectAnimator field is overwritten on
        /// each call, so it refers to the animator created most recently. The start handler marks
        /// the tab view as animating. The end handler, guarded by isCalled, reads the page from the
        /// first child, reports it through SetIndex, and resets duration, header-touch and move
        /// state.
        /// </summary>
        private Animator GetAnimator(View view, float delta)
        {
            var value = "TranslationX";
            this.objectAnimator = ObjectAnimator.OfFloat(view, value, delta);
            bool isCalled = false;
            this.objectAnimator.AnimationStart += (object sender, System.EventArgs e) =>
            {
                this.tabView.IsAnimationEnd = false;
            };

            this.objectAnimator.AnimationEnd += (object sender, System.EventArgs e) =>
            {
                if (!isCalled)
                {
                    if (objectAnimator != null)
                    {
                        isCalled = true;
                        objectAnimator.RemoveAllListeners();
                        if (this.tabView.Items != null && this.tabView.Items.Count != 0)
                        {
                            var index = Math.Abs(GetViewIndex(this.FirstContentView));
                            this.SetIndex(index);
                            this.tabView.IsAnimationEnd = true;
                            animationDuration = 0;
                            tabView.IsHeaderTouched = false;
                            this.isMoved = false;
                        }
                    }
                }
            };
            return this.objectAnimator;
        }

        /// <summary>
        /// Decides whether a drag may move the pages from the page in NewValue. isNewIndexValid
        /// checks that the neighbour in the drag direction exists. isViewNavigated checks whether
        /// the first or last page is already displaced from its resting translation. If either
        /// holds, the result is true when the drag is forward or the offset is zero or negative.
        /// Take 3 pages of width 1000, left to right, on page 2, dragging forward: 3 &lt; 3 fails,
        /// and child 2 rests at -2000, so the result is false and nothing moves.
        /// </summary>
        private bool AllowNavigation(int offset)
        {
            bool direction = this.tabView.LayoutDirection == LayoutDirection.Ltr && tabView.TabHeaderDirection != TabHeaderDirection.RightToLeft;
            // Without the shared args there is no current page to check.
            var eventArgs = this.selectionChangedEventArgs != null;
            if (!eventArgs)
            {
                return false;
            }

            var index = this.selectionChangedEventArgs?.NewValue;
            var isSwipeLeft = offset <= 0 ? true : false; 
            var isNewIndexValid = direction ? isForwardAction ? (index + 1 < ChildCount) : (index - 1 >= 0) : !isForwardAction ? (index + 1 >= 0 && index + 1 < ChildCount) : (index - 1 < ChildCount && index - 1 >= 0);
            var isViewNavigated = false;
            if (index == 0)
            {
                isViewNavigated = GetChildAt((int)index).TranslationX != 0;
            }
            else if (index == ChildCount - 1)
            {
                isViewNavigated = GetChildAt((int)index).TranslationX != base.Width * (ChildCount - 1) * ((direction) ? (-1) : (1));
            }
            
            if (isNewIndexValid || isViewNavigated)
            {
                return isForwardAction | isSwipeLeft;
            }

            return false;
        }
        #endregion private and protected method
    }
}
