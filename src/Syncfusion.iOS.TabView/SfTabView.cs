/*
 * Implements an iOS tab control built from a header strip (a UIScrollView holding a selection
 * strip, one TabHeaderView per item and an optional overflow button) and a content area in which
 * two ContentControl containers take turns holding the visible tab's content, so one can slide out
 * while the other slides in. A Xamarin.Forms renderer drives it through UpdateTabViewProperties,
 * which stores the forms control and converts its items and settings into native SfTabItem objects
 * and settings. Assigning Items or SelectedIndex rebuilds the header with CreateTabHeader and
 * places the selected content with NavigateTabItem; LayoutSubviews repeats this on every layout
 * pass unless CanRestrictLayoutSubviewsUpdate is set. Pan gestures and header taps first prepare
 * both containers with UpdateTabItemFrame(xAxis) and then animate them through HandleAction.
 * HandleAction picks its branch from the isOverflowMode and isTouchInvoled flags, which are set
 * only around the animation calls that need them.
 */
using System;
using System.Linq;
using Foundation;
using UIKit;
using CoreGraphics;
using System.ComponentModel;
using Xamarin.Forms;
using Syncfusion.XForms.TabView;
using System.Runtime.CompilerServices;
using Syncfusion.XForms.iOS.TabView;
using System.Collections.Specialized;

namespace Syncfusion.iOS.TabView
{
	/// <summary>
	/// Native tab view that can be used directly or hosted by the Xamarin.Forms renderer; the
	/// Register and Export attributes make the class and its exported properties visible to the
	/// Objective-C runtime and the iOS designer.
	/// </summary>
	[Register("SfTabView")]
    [DesignTimeVisible(true)]
    [DisplayName("SfTabView")]
    public class SfTabView : UIView, INotifyPropertyChanged
    {
        #region Variable

        /// <summary>
        /// One args instance is reused: TriggerSelectionChanged overwrites Index and Name on this
        /// same object before each raise, so a handler that keeps the reference will later see
        /// newer values.
        /// </summary>
        internal TabItemTappedEventArgs TabItemTappedEventArgs = new TabItemTappedEventArgs();
        internal SelectionChangedEventArgs SelectionChangedEventArgs = new SelectionChangedEventArgs();
        /// <summary>
        /// Divisor applied to the frame width: a pan released before it has moved a quarter of the
        /// width snaps back (320 points wide gives an 80-point threshold), and header taps pass
        /// minus a quarter width into UpdateTabItemFrame, where only the sign of that value
        /// matters.
        /// </summary>
        private double splitedFrameValue = 4;
        /// <summary>
        /// Duration in seconds of the keyframe slide that moves the content containers after a pan
        /// release or a header tap.
        /// </summary>
        private double keyframeAnimationDuration = 0.3;
        private TabDisplayMode displayMode = TabDisplayMode.Text;
        private bool enableSwiping = true;
        /// <summary>
        /// Duration of the animation that shrinks and hides the overflow popup when a touch lands
        /// outside it.
        /// </summary>
        private double overflowPopupDuration = 0.1;
        /// <summary>
        /// Type names compared with the hit view's type name in HandlePanGesture, so a pan that
        /// starts on a header view or the overflow button does not swipe the content.
        /// </summary>
        private string tabHeaderViewText = "TabHeaderView";
        private string overflowText = "OverFlowButton";
        private TabItemCollection items = new TabItemCollection();
        /// <summary>
        /// Duration of the selection strip slide in AnimateSelectedTab.
        /// </summary>
        private double animationDuration = 0.2;
        /// <summary>
        /// Initial frame size used by Initialize before any layout assigns the real bounds.
        /// </summary>
        private int tabViewWidth = 300;
        private int tabViewHeight = 200;
        private UIColor tabHeaderBackgroundColor = UIColor.Clear;
        private SelectionIndicatorSettings selectionIndicatorSettings = new SelectionIndicatorSettings();
        /// <summary>
        /// Tag given to the overflow button when it is added to the header, which keeps it apart
        /// from the one-based tags of the header views.
        /// </summary>
        private int overflowTag = 1000;
        /// <summary>
        /// Initial header height used by Initialize and by HandleAction when placing the collapsed
        /// popup; the live header height comes from TabHeight in UpdateTabItemFrame.
        /// </summary>
        private int tabHeaderHeight = 20;
        private double tabHeight = 60;
        /// <summary>
        /// Number of header views that fit beside the overflow button in drop-down mode;
        /// UpdateTabHeaderFrame resets it to zero and the drop-down layout counts it up again.
        /// </summary>
        internal int overFlowPopupIndex;
        private double tabWidth = 80;
        private OverflowButtonSettings overflowButtonSettings = new OverflowButtonSettings();
        private CenterButtonSettings centerButtonSettings = new CenterButtonSettings();
        /// <summary>
        /// Number of tabs placed left of the center button, computed in
        /// UpdateHeaderFrameOfCenterButtonMode.
        /// </summary>
        private int centerTabItemIndex = 0;
        /// <summary>
        /// True only while NavigateTabItemWithAnimation starts its animation, so HandleAction moves
        /// the containers to the pan-release position instead of the tap position.
        /// </summary>
        private bool isTouchInvoled = false;
        /// <summary>
        /// Offset applied to the outgoing container by a header-tap slide; AnimateOnTabItemClick
        /// sets it and HandleAction reads it.
        /// </summary>
        private double updatedPositionOnClick = 0;

        #endregion

        #region Public Properties

        /// <summary>
        /// Setting this only stores the value and raises PropertyChanged; the header and content
        /// frames pick it up the next time UpdateTabItemFrame runs, for example from
        /// LayoutSubviews.
        /// </summary>
        [Export("TabHeight")]
        [Browsable(true)]
        public double TabHeight
        {
            get
            {
                return tabHeight;
            }
            set
            {
                tabHeight = value;
                RaiseOnPropertyChanged();
            }
        }

        [Export("TabWidth")]
        [Browsable(true)]
        public double TabWidth
        {
            get
            {
                return tabWidth;
            }
            set
            {
                tabWidth = value;
                RaiseOnPropertyChanged();
            }
        }

        [Export("DisplayMode")]
        [Browsable(true)]
        public TabDisplayMode DisplayMode
        {
            get
            {
                return displayMode;
            }
            set
            {
                displayMode = value;
                RaiseOnPropertyChanged();
                // Items are rebuilt from the forms control first (nothing happens without one),
                // then the frames are recomputed, so switching to NoHeader collapses the header to
                // zero height and gives the content the full height.
                this.UpdateItemsFromXForms();
                this.UpdateTabItems();
            }
        }

        TabHeaderPosition tabHeaderPosition = new TabHeaderPosition();

        [Export("TabHeaderPosition")]
        [Browsable(true)]
        public TabHeaderPosition TabHeaderPosition
        {
            get
            {
                return tabHeaderPosition;
            }
            set
            {
                // The equality guard skips relayout when the same position is assigned again.
                if (tabHeaderPosition != value)
                {
                    tabHeaderPosition = value;
                    // Moves the header to the top or bottom edge and gives the content area the
                    // remaining height.
                    this.UpdateTabItemFrame();
                    RaiseOnPropertyChanged();
                    SetNeedsDisplay();
                }
            }
        }

        OverflowMode overflowMode = new OverflowMode();
        /// <summary>
        /// Gets or sets the overflow mode.
        /// </summary>
        /// <value>The overflow mode.</value>
        [Export("OverflowMode")]
        [Browsable(true)]
        public OverflowMode OverflowMode
        {
            get
            {
                return overflowMode;
            }
            set
            {
                overflowMode = value;
                // Re-runs the header layout, which switches between the scroll, drop-down and
                // center-button arrangements.
                this.UpdateTabItems();
                RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the overflow button settings.
        /// </summary>
        /// <value>The overflow button settings.</value>
        public OverflowButtonSettings OverflowButtonSettings
        {
            get
            {
                return overflowButtonSettings;
            }
            set
            {
                overflowButtonSettings = value;

                // Removing the handler before adding it leaves at most one subscription on the
                // assigned object, even if the same instance is assigned twice.
                if (overflowButtonSettings != null)
                {
                    overflowButtonSettings.PropertyChanged -= OverflowButtonSettings_PropertyChanged;
                    overflowButtonSettings.PropertyChanged += OverflowButtonSettings_PropertyChanged;
                }

                RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the center button settings.
        /// </summary>
        /// <value>The center button settings.</value>
        public CenterButtonSettings CenterButtonSettings
        {
            get
            {
                return centerButtonSettings;
            }
            set
            {
                centerButtonSettings = value;

                if (centerButtonSettings != null)
                {
                    centerButtonSettings.PropertyChanged -= CenterButtonSettings_PropertyChanged;
                    centerButtonSettings.PropertyChanged += CenterButtonSettings_PropertyChanged;
                }

                RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Null means each header uses TabWidth in scroll and drop-down modes; in center-button
        /// mode with null, UpdateItemsFromXForms skips every forms item.
        /// </summary>
        int? visibleHeaderCount = null;
        /// <summary>
        /// Gets or sets the visible tab header count.
        /// </summary>
        /// <value>The visible tab header count.</value>
        public int? VisibleHeaderCount
        {
            get
            {
                return visibleHeaderCount;
            }
            set
            {
                visibleHeaderCount = value;
                this.UpdateTabItems();
                RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the selection strip settings.
        /// </summary>
        /// <value>The selection indicator settings.</value>
        public SelectionIndicatorSettings SelectionIndicatorSettings
        {
            get
            {
                return selectionIndicatorSettings;
            }
            set
            {
                selectionIndicatorSettings = value;

                if (selectionIndicatorSettings != null)
                {
                    selectionIndicatorSettings.PropertyChanged -= SelectionIndicatorSettings_PropertyChanged;
                    selectionIndicatorSettings.PropertyChanged += SelectionIndicatorSettings_PropertyChanged;
                }

                RaiseOnPropertyChanged();
            }
        }

        [Export("TabHeaderBackgroundColor")]
        [Browsable(true)]
        public UIColor TabHeaderBackgroundColor
        {
            get
            {
                return tabHeaderBackgroundColor;
            }
            set
            {
                if (tabHeaderBackgroundColor != value)
                {
                    tabHeaderBackgroundColor = value;

                    // The header scroll view is created in Initialize; the check covers calls made
                    // before that point.
                    if (tabHeader != null)
                    {
                        tabHeader.BackgroundColor = this.TabHeaderBackgroundColor;
                    }

                    RaiseOnPropertyChanged();
                    SetNeedsDisplay();
                }
            }
        }

        UIView centerButtonView;
        public UIView CenterButtonView
        {
            get
            {
                return centerButtonView;
            }
            set
            {
                if (centerButtonView != value)
                {
                    centerButtonView = value;
                    // Rebuilding the header also recreates the center button renderer through
                    // AddCenterButton.
                    CreateTabHeader();
                    RaiseOnPropertyChanged();
                    SetNeedsDisplay();
                }
            }
        }

        public bool EnableSwiping
        {
            get
            {
                return enableSwiping;
            }
            set
            {
                // HandlePanGesture reads this flag on every pan event, so the change applies to
                // the next gesture without further work.
                if (enableSwiping != value)
                {
                    enableSwiping = value;
                    SetNeedsDisplay();
                }
            }
        }

        public TabItemCollection Items
        {
            get
            {
                return items;
            }
            set
            {
                // A different collection is rewired to this view's change handler and fully
                // rebuilt; assigning the same instance again does nothing.
                if (items != value)
                {
                    items = value;

                    if (items != null)
                    {
                        items.CollectionChanged -= Items_CollectionChanged;
                        items.CollectionChanged += Items_CollectionChanged;

                        // Clamping goes through the SelectedIndex setter, so selection events fire
                        // and the strip animates when the old index no longer exists; for example,
                        // a selected index of 4 with a new three-item collection becomes 0.
                        if (items.Count <= SelectedIndex)
                        {
                            SelectedIndex = 0;
                        }

                        if (items.Count > 0)
                        {
                            // Rebuild order matters: the header needs the new items for its
                            // TabHeaderView children, and NavigateTabItem then loads the selected
                            // item's content into the current container.
                            CreateTabHeader();
                            NavigateTabItem();
                        }
                        else
                        {
                            // An empty collection clears the header and content views and removes
                            // every other subview of the tab view.
                            if (Subviews != null)
                            {
                                foreach (var view in Subviews)
                                {
                                    // The content and header views created in Initialize stay
                                    // attached but are emptied of their children, so later layout
                                    // passes can reuse them; every other subview, such as the
                                    // center button renderer, is detached.
                                    if (view == contentView || view == tabHeader)
                                    {
                                        RemoveFromParentview(view);
                                    }
                                    else
                                    {
                                        view.RemoveFromSuperview();
                                    }
                                }
                            }
                        }
                    }

                    RaiseOnPropertyChanged();
                    SetNeedsDisplay();
                }
            }
        }

        /// <summary>
        /// Set by UpdateTabViewProperties; while it is null the control behaves as a standalone
        /// native view and skips all forms synchronisation.
        /// </summary>
        internal Syncfusion.XForms.TabView.SfTabView formsTabViewControl;

        internal Syncfusion.XForms.TabView.SelectionChangedEventArgs formsSelectionChangedEventArgs;

        private int selectedIndex;

        [Export("SelectedIndex")]
        [Browsable(true)]
        public int SelectedIndex
        {
            get
            {
                return selectedIndex;
            }
            set
            {
                // Order of effects: store the value, raise the native SelectionChanged, then with
                // a forms control sync its index and raise its event, reload content unless a
                // header tap is animating, reset an out-of-range index, and finally slide the
                // strip.
                if (selectedIndex != value)
                {
                    selectedIndex = value;

                    TriggerSelectionChanged();

                    if (formsTabViewControl == null)
                    {
                        return;
                    }

                    // The value is pushed back to the forms control only when it differs, so a
                    // change that came from the forms side is not written back.
                    if (formsTabViewControl != null && formsTabViewControl.SelectedIndex != this.SelectedIndex)
                    {
                        formsTabViewControl.SelectedIndex = this.SelectedIndex;
                    }

                    if (formsTabViewControl.CanTriggerSelectionChangedEvent())
                    {
                        // The bounds check protects the Title lookup when the index is beyond the
                        // current items.
                        if (this.Items.Count > this.SelectedIndex)
                        {
                            if (formsSelectionChangedEventArgs == null)
                            {
                                formsSelectionChangedEventArgs = new Syncfusion.XForms.TabView.SelectionChangedEventArgs();
                            }

                            formsSelectionChangedEventArgs.Index = this.SelectedIndex;

                            formsSelectionChangedEventArgs.Name = this.Items[this.SelectedIndex].Title;

                            formsTabViewControl.RaiseSelectionChanged(formsSelectionChangedEventArgs);
                        }
                    }

                    // During a header tap, UpdateOnNavigationButtonClick has already filled and
                    // started animating both containers, so NavigateTabItem is skipped to avoid
                    // rebuilding them mid-slide.
                    if (!isTouchInteracted && this.Items.Count > 0)
                    {
                        NavigateTabItem();
                    }

                    // An index past the end re-enters this setter with 0, which repeats the whole
                    // sequence for index 0 before this call continues.
                    if (Items != null && selectedIndex >= Items.Count)
                    {
                        this.SelectedIndex = 0;
                    }
                   
                    // Runs on every accepted change, including changes made during swipes, so the
                    // strip always follows the selected index.
                    this.AnimateSelectedTab();
                    SetNeedsDisplay();
                }
            }
        }

        #endregion

#region Public_Events
        /// <summary>
        /// Occurs when tab item is selected.
        /// </summary>
        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        /// <summary>
        /// Occurs when overflow button is clicked in dropdown mode.
        /// </summary>
        public event EventHandler<CancelEventArgs> OverflowButtonTapped;

        /// <summary>
        /// Occurs when center button is clicked in Center button mode.
        /// </summary>
        public event EventHandler<EventArgs> CenterButtonTapped;

        public event EventHandler<TabItemTappedEventArgs> TabItemTapped;

        public event PropertyChangedEventHandler PropertyChanged;
#endregion

        #region Internal Properties

        /// <summary>
        /// Added to each header view's tag; it is never assigned in this class, so it stays zero
        /// and header tags run from 1 to Count, matching the ViewWithTag(i) lookups in the layout
        /// methods.
        /// </summary>
        static int tagOffset;
        /// <summary>
        /// Created by AddCenterButton and added to the tab view itself rather than the header, so
        /// it can overlap both areas.
        /// </summary>
        CenterButtonRenderer centerButtonRenderer;
        /// <summary>
        /// Added as the first child of the header, so header view i sits at tabHeader.Subviews[i +
        /// 1] in the indexing used by the strip and scroll code.
        /// </summary>
        SelectionStrip selectionStrip;
        UIView tabItemContentView;
        UIView contentView;
        OverFlowButton overFlowButton;
        UIScrollView tabHeader;
        /// <summary>
        /// Tells which of the two containers is current: 0 means selectedTabItem, 1 means
        /// unselectedTabItem; the names do not track the selected tab.
        /// </summary>
        int currentTabIndex;
        /// <summary>
        /// Zero-based target of a header tap, taken from the tapped view's one-based tag.
        /// </summary>
        int clickedIndex = 0;
        /// <summary>
        /// TabHeight, or 0 when DisplayMode is NoHeader.
        /// </summary>
        double defaultTabHeaderHeight = 0;
        double position;
        /// <summary>
        /// True only while HitTest starts the popup-hiding animation, so HandleAction collapses the
        /// popup instead of moving content.
        /// </summary>
        bool isOverflowMode;
        /// <summary>
        /// True when a tapped tab lies left of the selected one, which reverses the slide
        /// direction; pans always clear it.
        /// </summary>
        bool canSwipeFromLeft;
        /// <summary>
        /// Set by MoveForward when moving past the last tab, so GetTabItemIndex returns 0 and
        /// LoopForward selects 0.
        /// </summary>
        bool isIndexChanged;
        /// <summary>
        /// True while a header tap is being processed; it makes GetTabItemIndex return clickedIndex
        /// and stops the SelectedIndex setter and UpdateOnAnimationEnds from doing their own
        /// navigation.
        /// </summary>
        bool isTouchInteracted;
        /// <summary>
        /// Records which container holds the current content after a slide: true when
        /// currentTabIndex ended at 1, so UpdateTabItemFrame fills unselectedTabItem with the
        /// current tab instead of selectedTabItem.
        /// </summary>
        bool IsTabItemChanged = false;
        /// <summary>
        /// Direction of the latest drag, used by UpdateOnAnimationEnds to step SelectedIndex and
        /// choose which header to scroll into view.
        /// </summary>
        bool isSwipedLeft;
        bool isSwipedRight;
        /// <summary>
        /// Set when a pan tries to move before the first or after the last tab; the Changed and
        /// Ended phases are then ignored, so swiping does not wrap.
        /// </summary>
        bool isImageSwiped;
        /// <summary>
        /// True when a pan release fell short of the threshold and the slide is reverted.
        /// </summary>
        bool isAnimated;
        /// <summary>
        /// While true, LayoutSubviews skips rebuilding the header and content, though forms items
        /// are still refreshed.
        /// </summary>
        bool canRestrictLayoutSubviewsUpdate;
        int currentTabItemIndex = 0;
        /// <summary>
        /// Width of one header view, recomputed by the layout method for the current overflow mode
        /// and reused by the strip animation and header conversion.
        /// </summary>
        double defaultTabHeaderWidth;
        CGPoint swipeLocation;
        UIPanGestureRecognizer panGesture;
        /// <summary>
        /// The two alternating content containers; only the one chosen by currentTabIndex is shown
        /// once a slide ends.
        /// </summary>
        ContentControl selectedTabItem;
        ContentControl unselectedTabItem;

        internal bool CanRestrictLayoutSubviewsUpdate
        {
            get
            {
                return canRestrictLayoutSubviewsUpdate;
            }
            set
            {
                canRestrictLayoutSubviewsUpdate = value;
            }
        }

        #endregion

        #region RTL

        internal bool IsLTRLayoutDirection
        {
            get
            {
                // Reads the layout direction from SemanticContentAttribute, so the result follows
                // the view's semantic setting rather than the app-wide language setting.
                return GetUserInterfaceLayoutDirection(this.SemanticContentAttribute) == UIUserInterfaceLayoutDirection.LeftToRight;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Used when the view is created from a storyboard or nib; three placeholder tabs are
        /// assigned so the control shows content at design time.
        /// </summary>
        public SfTabView(IntPtr handle) : base(handle)
        {
            this.Initialize();

            TabItemCollection tabCollection = new TabItemCollection {
                new SfTabItem()
                {
                    Title = "Tab 1",
                    Content = new UILabel()
                    {
                        Text = "Tab Content",
                        TextAlignment = UITextAlignment.Center
                    }
                },
                new SfTabItem()
                {
                    Title = "Tab 2",
                    Content = new UILabel()
                    {
                        Text = "Tab Content",
                        TextAlignment = UITextAlignment.Center
                    }
                },
                new SfTabItem()
                {
                    Title = "Tab 3",
                    Content = new UILabel()
                    {
                        Text = "Tab Content",
                        TextAlignment = UITextAlignment.Center
                    }
                }
            };

            // To set sample Items from native view
            this.Items = tabCollection;
        }

        /// <summary>
        /// Code-created instances start with an empty item collection.
        /// </summary>
        public SfTabView()
        {
            this.Initialize();
        }

        #endregion

        #region OverRide Methods

        /// <summary>
        /// A new touch clears tap and wrap state, so a following pan or selection change is handled
        /// as a fresh interaction.
        /// </summary>
        public override void TouchesBegan(NSSet touches, UIEvent evt)
        {
            isTouchInteracted = false;
            isIndexChanged = false;
        }

        public override void TouchesEnded(NSSet touches, UIEvent evt)
        {
        }

        /// <summary>
        /// Sent when the nib file has loaded.
        /// </summary>
        public override void AwakeFromNib()
        {
            
        }

        /// <summary>
        /// Each layout pass rebuilds the header and reloads the selected content, then rebuilds
        /// Items from the forms control; setting CanRestrictLayoutSubviewsUpdate skips only the
        /// first part.
        /// </summary>
        public override void LayoutSubviews()
        {
            base.LayoutSubviews();

            if (!this.canRestrictLayoutSubviewsUpdate)
            {
                if (Items != null && Items.Count > 0)
                {
                    this.CreateTabHeader();
                    this.NavigateTabItem();
                }
            }
            this.UpdateItemsFromXForms();
        }

        /// <summary>
        /// A touch outside the open overflow popup collapses it; HandlePanGesture also calls
        /// HitTest, so starting a pan outside the popup closes it too.
        /// </summary>
        public override UIView HitTest(CGPoint point, UIEvent uievent)
        {
            if (overFlowButton != null && overFlowButton.PopupMenu != null && !overFlowButton.PopupMenu.Hidden)
            {
                if (!overFlowButton.PopupMenu.Frame.Contains(point))
                {
                    // UIKit runs the animations block synchronously inside UIView.Animate, so
                    // HandleAction sees the flag as true; it is cleared straight after the call
                    // returns.
                    isOverflowMode = true;
                    UIView.Animate(this.overflowPopupDuration, 0, UIViewAnimationOptions.CurveEaseIn, () =>
                    {
                        this.HandleAction();
                    }, () =>
                    {
                        this.AnimationEnd();
                    });
                    isOverflowMode = false;
                }
            }
            // Dismissing the popup does not consume the touch; normal hit testing still decides
            // which view receives it.
            return base.HitTest(point, uievent);
        }

        /// <summary>
        /// The Can/Raise pairs let internal callers check for subscribers before building event
        /// arguments and then raise the event with this control as sender.
        /// </summary>
        internal bool CanTriggerSelectionChangedEvent()
        {
            return SelectionChanged != null;
        }

        internal virtual void RaiseSelectionChanged(SelectionChangedEventArgs args)
        {
            SelectionChanged?.Invoke(this, args);
        }

        internal bool CanTriggerOverflowButtonTappedEvent()
        {
            return OverflowButtonTapped != null;
        }

        internal virtual void RaiseOverflowButtonTapped(CancelEventArgs args)
        {
            OverflowButtonTapped?.Invoke(this, args);
        }

        internal bool CanTriggerCenterButtonTappedEvent()
        {
            return CenterButtonTapped != null;
        }

        internal virtual void RaiseCenterButtonTapped(EventArgs args)
        {
            CenterButtonTapped?.Invoke(this, args);
        }

        internal bool CanTriggerTabItemTappedEvent()
        {
            return TabItemTapped != null;
        }

        internal virtual void RaiseTabItemTapped(TabItemTappedEventArgs args)
        {
            TabItemTapped?.Invoke(this, args);
        }
        #endregion

        #region Method

        /// <summary>
        /// Completion of the popup-collapse animation: the popup is hidden only once it has shrunk.
        /// </summary>
        private void AnimationEnd()
        {
            if (overFlowButton != null && overFlowButton.PopupMenu != null)
            {
                overFlowButton.PopupMenu.Hidden = true;
            }
        }

        /// <summary>
        /// Entry point from the forms renderer: it stores the forms control, hands it to the
        /// overflow and center buttons on every call, and then copies only the named property
        /// across.
        /// </summary>
        internal void UpdateTabViewProperties(string propertyName, Syncfusion.XForms.TabView.SfTabView formsTabView, SfTabViewRenderer tabViewRenderer)
        {
            formsTabViewControl = formsTabView;

            if (formsTabViewControl != null && formsTabView != null)
            {
                if (overFlowButton != null)
                {
                    overFlowButton.FormsTabView = formsTabView;
                }

                if (centerButtonRenderer != null)
                {
                    centerButtonRenderer.FormsTabView = formsTabView;
                }

                switch (propertyName)
                {
                    case "Items":
                        if (formsTabViewControl.Items != null)
                        {
                            // Unsubscribing first keeps a single handler when Items is reported
                            // more than once for the same collection.
                            formsTabView.Items.CollectionChanged -= ItemsOnCollectionChanged;
                            formsTabView.Items.CollectionChanged += ItemsOnCollectionChanged;
                            this.SetNativeItems(formsTabViewControl);
                        }
                        break;
                    case "SelectionIndicatorSettings":
                        if (formsTabViewControl.SelectionIndicatorSettings != null)
                        {
                            // A missing native settings object is created before forms values are
                            // copied into it.
                            if (this.SelectionIndicatorSettings == null)
                            {
                                this.SelectionIndicatorSettings = new SelectionIndicatorSettings();
                            }

                            var formsSelectionIndicatorSettings = formsTabView.SelectionIndicatorSettings;
                            // Listening to the forms settings keeps later changes flowing into the
                            // native copy; the native copy's own handler then redraws the strip.
                            formsSelectionIndicatorSettings.PropertyChanged -= FormsSelectionSettings_PropertyChanged;
                            formsSelectionIndicatorSettings.PropertyChanged += FormsSelectionSettings_PropertyChanged;
                            this.SelectionIndicatorSettings.UpdateFormsSettings(formsSelectionIndicatorSettings);
                            this.SelectionIndicatorSettings.PropertyChanged -= SelectionIndicatorSettings_PropertyChanged;
                            this.SelectionIndicatorSettings.PropertyChanged += SelectionIndicatorSettings_PropertyChanged;
                        }
                        break;
                    case "OverflowButtonSettings":
                        if (formsTabViewControl.OverflowButtonSettings != null)
                        {
                            if (this.OverflowButtonSettings == null)
                            {
                                this.OverflowButtonSettings = new OverflowButtonSettings();
                            }

                            var formsOverflowButtonSettings = formsTabView.OverflowButtonSettings;
                            formsOverflowButtonSettings.PropertyChanged -= FormsOverflowButtonSettings_PropertyChanged;
                            formsOverflowButtonSettings.PropertyChanged += FormsOverflowButtonSettings_PropertyChanged;
                            this.OverflowButtonSettings.UpdateFormsSettings(formsOverflowButtonSettings);
                            this.OverflowButtonSettings.PropertyChanged -= OverflowButtonSettings_PropertyChanged;
                            this.OverflowButtonSettings.PropertyChanged += OverflowButtonSettings_PropertyChanged;
                        }
                        break;
                    case "CenterButtonSettings":
                        if (formsTabViewControl.CenterButtonSettings != null)
                        {
                            if (this.CenterButtonSettings == null)
                            {
                                this.CenterButtonSettings = new CenterButtonSettings();
                            }

                            var formsCenterButtonSettings = formsTabView.CenterButtonSettings;
                            formsCenterButtonSettings.PropertyChanged -= FormsCenterButtonSettings_PropertyChanged;
                            formsCenterButtonSettings.PropertyChanged += FormsCenterButtonSettings_PropertyChanged;
                            this.CenterButtonSettings.UpdateFormsSettings(formsCenterButtonSettings);
                            this.CenterButtonSettings.PropertyChanged -= CenterButtonSettings_PropertyChanged;
                            this.CenterButtonSettings.PropertyChanged += CenterButtonSettings_PropertyChanged;
                        }
                        break;
                    case "CenterButtonView":
                        // The forms view is converted to a native view sized to the center button
                        // width and height; a null forms view clears it, and either way the header
                        // is rebuilt by the setter.
                        CenterButtonView = formsTabViewControl.CenterButtonView == null ? null : FormsHelper.ConvertFormsToNativeView(formsTabViewControl.CenterButtonView, new CGRect(0, 0, this.CenterButtonSettings.Width, this.CenterButtonSettings.Height), formsTabViewControl);
                        break;
                    case "SelectedIndex":
                        if (SelectedIndex != formsTabView.SelectedIndex)
                        {
                            SelectedIndex = formsTabView.SelectedIndex;
                        }
                        break;
                    case "EnableSwiping":
                        EnableSwiping = formsTabView.EnableSwiping;
                        break;
                    case "TabHeaderBackgroundColor":
                        TabHeaderBackgroundColor = FormsHelper.ConvertToNativeColor(formsTabView.TabHeaderBackgroundColor);
                        break;
                    case "DisplayMode":
                        // Each forms enum value maps to the native value of the same name; any
                        // other value leaves DisplayMode unchanged.
                        switch (formsTabView.DisplayMode)
                        {
                            case Syncfusion.XForms.TabView.TabDisplayMode.Text:
                                DisplayMode = TabDisplayMode.Text;
                                break;
                            case Syncfusion.XForms.TabView.TabDisplayMode.Image:
                                DisplayMode = TabDisplayMode.Image;
                                break;
                            case Syncfusion.XForms.TabView.TabDisplayMode.ImageWithText:
                                DisplayMode = TabDisplayMode.ImageWithText;
                                break;
                            case Syncfusion.XForms.TabView.TabDisplayMode.NoHeader:
                                DisplayMode = TabDisplayMode.NoHeader;
                                break;
                        }
                        break;
                    case "OverflowMode":
                        // A value outside the three listed modes leaves OverflowMode unchanged.
                        switch (formsTabView.OverflowMode)
                        {
                            case Syncfusion.XForms.TabView.OverflowMode.Scroll:
                                this.OverflowMode = Syncfusion.iOS.TabView.OverflowMode.Scroll;
                                break;
                            case Syncfusion.XForms.TabView.OverflowMode.DropDown:
                                this.OverflowMode = Syncfusion.iOS.TabView.OverflowMode.DropDown;
                                break;
                            case Syncfusion.XForms.TabView.OverflowMode.CenterButton:
                                this.OverflowMode = Syncfusion.iOS.TabView.OverflowMode.CenterButton;
                                break;
                        }
                        break;
                    case "VisibleHeaderCount":
                        VisibleHeaderCount = formsTabView.VisibleHeaderCount;
                        break;
                    case "TabHeight":
                        TabHeight = formsTabView.TabHeight;
                        break;
                    case "TabWidth":
                        TabWidth = formsTabView.TabWidth;
                        break;
                    case "TabHeaderPosition":
                        // Anything other than Bottom maps to Top.
                        this.TabHeaderPosition = formsTabView.TabHeaderPosition == Syncfusion.XForms.TabView.TabHeaderPosition.Bottom ? Syncfusion.iOS.TabView.TabHeaderPosition.Bottom : Syncfusion.iOS.TabView.TabHeaderPosition.Top;
                        break;
                    case "BackgroundColor":
                        this.BackgroundColor = FormsHelper.ConvertToNativeColor(formsTabView.BackgroundColor);
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole native Items collection from the forms items; it runs from every
        /// LayoutSubviews and from the DisplayMode setter, so forms views are converted again on
        /// each pass.
        /// </summary>
        private void UpdateItemsFromXForms()
        {
            if (formsTabViewControl == null)
            {
                return;
            }

            TabItemCollection formsToIOSTabItems = new TabItemCollection();

            double height = this.TabHeight;

            // Without a header the content is converted at the full forms height instead of height
            // minus TabHeight.
            if (this.DisplayMode == TabDisplayMode.NoHeader)
            {
                height = 0;
            }
       
            string imageSource = string.Empty;

            foreach (var item in formsTabViewControl.Items)
            {
                imageSource = string.Empty;

                // Only file-based image sources are carried over as a file name; any other source
                // type leaves the item with an empty image string.
                if (item.ImageSource != null && item.ImageSource is FileImageSource)
                {
                    imageSource = ((FileImageSource)item.ImageSource).File.ToString();
                }

                // In center-button mode without a VisibleHeaderCount each forms item is skipped,
                // so the resulting collection is empty.
                if ((this.OverflowMode == Syncfusion.iOS.TabView.OverflowMode.CenterButton) && (this.VisibleHeaderCount == null))
                {
                    continue;
                }

                // Re-subscribing on every rebuild would stack handlers, so the handler is removed
                // first.
                item.PropertyChanged -= Item_PropertyChanged;
                item.PropertyChanged += Item_PropertyChanged;
                // In center-button mode the header width is the space beside the button split over
                // VisibleHeaderCount - 1 headers: a 375-point frame with a 70-point button and a
                // count of 5 gives 305 / 4 = 76.25 points; other modes use the width from the last
                // header layout.
                var xamTabItem = new SfTabItem()
                {
                    Title = item.Title,
                    FormsTabItem = item,
                    ImageSource = imageSource,
                    HeaderContent = item.HeaderContent != null ? FormsHelper.ConvertFormsToNativeView(item.HeaderContent, new CGRect(0, 0, this.OverflowMode == Syncfusion.iOS.TabView.OverflowMode.CenterButton ? ((nfloat)(this.Frame.Width - this.CenterButtonSettings.Width)) / (this.VisibleHeaderCount.Value - 1) : defaultTabHeaderWidth, TabHeight), formsTabViewControl) : null,
                    Content = item.Content != null ? FormsHelper.ConvertFormsToNativeView(item.Content, new CGRect(0, 0, formsTabViewControl.Width, formsTabViewControl.Height - height), formsTabViewControl) : null,
                    IconFont = item.IconFont,
                    FontIconFont = FormsHelper.ConvertToNativeFont(item.FontIconFontFamily, item.FontIconFontAttributes, item.FontIconFontSize),
                    TitleFont = FormsHelper.ConvertToNativeFont(item.TitleFontFamily, item.TitleFontAttributes, item.TitleFontSize),
                    TitleFontColor = FormsHelper.ConvertToNativeColor(item.TitleFontColor),
                    SelectionColor = FormsHelper.ConvertToNativeColor(item.SelectionColor),
                    FontIconFontColor = FormsHelper.ConvertToNativeColor(item.FontIconFontColor)
                };

                formsToIOSTabItems.Add(xamTabItem);
            }

            // A new collection instance always differs from the current one, so the Items setter
            // rebuilds the header and content; the forms selection is then copied if the two
            // disagree.
            this.Items = formsToIOSTabItems;
            if (this.formsTabViewControl != null && this.formsTabViewControl.SelectedIndex != this.SelectedIndex)
            {
                SelectedIndex = this.formsTabViewControl.SelectedIndex;
            }
        }

        /// <summary>
        /// Any change on the forms selection settings copies all values again into the native
        /// settings.
        /// </summary>
        void FormsSelectionSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.SelectionIndicatorSettings != null)
            {
                this.SelectionIndicatorSettings.UpdateFormsSettings(sender as Syncfusion.XForms.TabView.SelectionIndicatorSettings);
            }
        }

        void FormsOverflowButtonSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.OverflowButtonSettings != null)
            {
                this.OverflowButtonSettings.UpdateFormsSettings(sender as Syncfusion.XForms.TabView.OverflowButtonSettings);
            }
        }

        /// <summary>
        /// Besides copying the values, the existing center button is restyled at once, because its
        /// colours and layer values are set only when it is created.
        /// </summary>
        void FormsCenterButtonSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.CenterButtonSettings != null)
            {
                this.CenterButtonSettings.UpdateFormsSettings(sender as Syncfusion.XForms.TabView.CenterButtonSettings);

                if (this.centerButtonRenderer != null)
                {
                    this.centerButtonRenderer.BackgroundColor = this.CenterButtonSettings.BackgroundColor;
                    this.centerButtonRenderer.Layer.CornerRadius = ((nfloat)this.CenterButtonSettings.CornerRadius);
                    this.centerButtonRenderer.Layer.BorderColor = this.CenterButtonSettings.BorderColor.CGColor;
                    this.centerButtonRenderer.Layer.BorderWidth = ((nfloat)this.CenterButtonSettings.BorderThickness);
                    this.centerButtonRenderer.SetNeedsDisplay();
                }
            }
        }

        #region ItemsCollectionMethods
        /// <summary>
        /// Keeps Parent correct on forms items for Add and Replace; for every action, including
        /// Remove and Reset, the native items are rebuilt from scratch.
        /// </summary>
        void ItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (formsTabViewControl != null)
            {
                if (notifyCollectionChangedEventArgs.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in notifyCollectionChangedEventArgs.NewItems)
                    {
                        ((Syncfusion.XForms.TabView.SfTabItem)item).Parent = this.formsTabViewControl;
                    }
                }
                else if (notifyCollectionChangedEventArgs.Action == NotifyCollectionChangedAction.Replace)
                {
                    foreach (var item in notifyCollectionChangedEventArgs.OldItems)
                    {
                        ((Syncfusion.XForms.TabView.SfTabItem)item).Parent = null;
                    }

                    foreach (var item in notifyCollectionChangedEventArgs.NewItems)
                    {
                        ((Syncfusion.XForms.TabView.SfTabItem)item).Parent = this.formsTabViewControl;
                    }
                }

                this.SetNativeItems(formsTabViewControl);
            }
        }

        /// <summary>
        /// Copies one changed property from a forms item to the native item at the same position,
        /// then requests redraw and relayout.
        /// </summary>
        void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var tabItem = sender as Syncfusion.XForms.TabView.SfTabItem;

            if (tabItem != null)
            {
                if (formsTabViewControl != null && formsTabViewControl.Items != null && formsTabViewControl.Items.Count > 0)
                {
                    // The forms index is used directly as the native index, so this relies on both
                    // collections listing the same items in the same order.
                    var index = formsTabViewControl.Items.IndexOf(tabItem);

                    if (index >= 0)
                    {
                        var item = this.Items[index];

                        switch (e.PropertyName)
                        {
                            case "Title":
                                item.Title = tabItem.Title;
                                break;
                            case "FormsTabItem":
                                item.FormsTabItem = tabItem;
                                break;
                            case "HeaderContent":
                                // Header content is converted at TabWidth by TabHeight here, while
                                // UpdateItemsFromXForms sizes it from the current mode's header
                                // width.
                                item.HeaderContent = tabItem.HeaderContent != null ? FormsHelper.ConvertFormsToNativeView(tabItem.HeaderContent, new CGRect(0, 0, this.TabWidth, this.TabHeight), formsTabViewControl) : null;
                                break;
                            case "Content":
                                item.Content = tabItem.Content != null ? FormsHelper.ConvertFormsToNativeView(tabItem.Content, new CGRect(0, 0, formsTabViewControl.Width, formsTabViewControl.Height - this.TabHeight), formsTabViewControl) : null;
                                break;
                            case "IconFont":
                                item.IconFont = tabItem.IconFont;
                                break;
                            case "FontIconFont":
                                item.FontIconFont = FormsHelper.ConvertToNativeFont(tabItem.FontIconFontFamily, tabItem.FontIconFontAttributes, tabItem.FontIconFontSize);
                                break;
                            case "FontIconFontColor":
                                item.FontIconFontColor = FormsHelper.ConvertToNativeColor(tabItem.FontIconFontColor);
                                break;
                            case "TitleFont":
                                item.TitleFont = FormsHelper.ConvertToNativeFont(tabItem.TitleFontFamily, tabItem.TitleFontAttributes, tabItem.TitleFontSize);
                                break;
                            case "TitleFontColor":
                                item.TitleFontColor = FormsHelper.ConvertToNativeColor(tabItem.TitleFontColor);
                                break;
                            case "SelectionColor":
                                item.SelectionColor = FormsHelper.ConvertToNativeColor(tabItem.SelectionColor);
                                break;
                            // Attribute changes rebuild the whole icon font, because family,
                            // attributes and size are combined into one native font.
                            case "FontIconFontAttributes":
                                item.FontIconFont = FormsHelper.ConvertToNativeFont(tabItem.FontIconFontFamily, tabItem.FontIconFontAttributes, tabItem.FontIconFontSize);
                                break;
                        }

                        this.RefreshView();
                    }
                }
            }
        }

        /// <summary>
        /// Only marks the view; the next LayoutSubviews does the actual rebuild.
        /// </summary>
        void RefreshView()
        {
            this.SetNeedsDisplay();
            this.SetNeedsLayout();
        }

        /// <summary>
        /// Converts forms items into native ones, skipping items without Content; each kept item's
        /// content gets the forms tab view's parent (or the tab view itself) as Parent and, when
        /// available, that parent's resources.
        /// </summary>
        void SetNativeItems(Syncfusion.XForms.TabView.SfTabView formsTabView)
        {
            TabItemCollection tabItems = new TabItemCollection();

            var resource = GetResources(formsTabView);
            var imageSourceString = string.Empty;

            if (formsTabView != null && formsTabView.Items != null)
            {
                foreach (var tabItem in formsTabView.Items)
                {
                    if (tabItem != null && tabItem.Content != null)
                    {
                        // Parenting the content before conversion lets it take part in the forms
                        // element tree above the tab view.
                        tabItem.Content.Parent = formsTabView.Parent == null ? formsTabView : formsTabView.Parent;

                        imageSourceString = string.Empty;

                        if (tabItem.ImageSource != null)
                        {
                            var fileImageSource = tabItem.ImageSource as FileImageSource;
                            if (fileImageSource != null && !string.IsNullOrEmpty(fileImageSource.File))
                            {
                                imageSourceString = fileImageSource.File.ToString();
                            }
                        }

                        if (resource != null)
                        {
                            tabItem.Content.Resources = resource;
                        }

                        tabItems.Add(new SfTabItem()
                        {
                            Title = tabItem.Title,
                            FormsTabItem = tabItem,
                            ImageSource = imageSourceString,
                            HeaderContent = tabItem.HeaderContent != null ? FormsHelper.ConvertFormsToNativeView(tabItem.HeaderContent, new CGRect(0, 0, this.TabWidth, this.TabHeight), formsTabView) : null,
                            Content = tabItem.Content != null ? FormsHelper.ConvertFormsToNativeView(tabItem.Content, new CGRect(0, 0, formsTabView.Width, formsTabView.Height - this.TabHeight), formsTabView) : null,
                            IconFont = tabItem.IconFont,
                            FontIconFont = FormsHelper.ConvertToNativeFont(tabItem.FontIconFontFamily, tabItem.FontIconFontAttributes, tabItem.FontIconFontSize),
                            TitleFont = FormsHelper.ConvertToNativeFont(tabItem.TitleFontFamily, tabItem.TitleFontAttributes, tabItem.TitleFontSize),
                            TitleFontColor = FormsHelper.ConvertToNativeColor(tabItem.TitleFontColor),
                            SelectionColor = FormsHelper.ConvertToNativeColor(tabItem.SelectionColor),
                            FontIconFontColor = FormsHelper.ConvertToNativeColor(tabItem.FontIconFontColor)
                        });
                    }
                }
            }

            // Assigning a new collection triggers the full rebuild in the Items setter, after
            // which the forms selection is copied if it differs.
            Items = tabItems;
            if (formsTabViewControl != null && formsTabViewControl.SelectedIndex != SelectedIndex)
            {
                SelectedIndex = formsTabViewControl.SelectedIndex;
            }
        }

        /// <summary>
        /// Returns the resources of the forms tab view's parent only when that parent is a
        /// VisualElement with resources; otherwise null.
        /// </summary>
        ResourceDictionary GetResources(VisualElement formsTabView)
        {
            if (formsTabView.Parent is VisualElement)
            {
                if ((formsTabView.Parent as VisualElement).Resources != null)
                {
                    return (formsTabView.Parent as VisualElement).Resources;
                }
                return null;
            }
            return null;
        }
        #endregion

        #region Common
        /// <summary>
        /// Flips currentTabIndex between 0 and 1, handing the current role to the other container;
        /// the direction of travel comes from the frames set in UpdateTabItemFrame.
        /// </summary>
        internal void MoveToNext()
        {
            this.currentTabIndex = currentTabIndex == 0 ? 1 : 0;
        }

        /// <summary>
        /// Identical flip to MoveToNext; the caller's frame setup decides whether the slide goes
        /// left or right.
        /// </summary>
        internal void MoveToPrevious()
        {
            this.currentTabIndex = this.currentTabIndex == 0 ? 1 : 0;
        }

        /// <summary>
        /// Full refresh: rebuild the header, detach both containers and reload the selected
        /// content.
        /// </summary>
        internal void Update()
        {
            if (Items.Count > 0)
            {
                CreateTabHeader();
                this.RemoveViewFromParent();
                NavigateTabItem();
            }
        }

        /// <summary>
        /// Handles a header tap whose tag is one-based, so tag 3 selects index 2; a target left of
        /// the current tab slides in from the left.
        /// </summary>
        internal void UpdateOnNavigationButtonClick(int tagValue)
        {
            this.isTouchInteracted = true;
            int selectedValue = 0;
            clickedIndex = tagValue - 1;

            if (clickedIndex < SelectedIndex)
            {
                canSwipeFromLeft = true;
            }
            else
            {
                canSwipeFromLeft = false;
            }

            if (SelectedIndex != clickedIndex)
            {
                // Finds the index matching the tag; a tag beyond the item count leaves
                // selectedValue at 0, for example tag 5 with three items.
                for (int index = 0; index < Items.Count; index++)
                {
                    if (index == tagValue - 1)
                    {
                        selectedValue = index;
                    }
                }
                // A negative value sends UpdateTabItemFrame down its next path when
                // canSwipeFromLeft is false and its previous path otherwise; because
                // isTouchInteracted is set, the incoming container receives clickedIndex's
                // content.
                UpdateTabItemFrame((double)-Frame.Size.Width / splitedFrameValue);
                AnimateOnTabItemClick();
                // The containers are prepared and the animation started before the index changes;
                // the setter then skips NavigateTabItem because isTouchInteracted is still true.
                SelectedIndex = selectedValue;
            }
            // Cleared afterwards so later programmatic index changes reload content again.
            this.isTouchInteracted = false;
        }

        internal void OnTabItemTapped(TabItemTappedEventArgs args)
        {
            if (TabItemTapped != null)
            {
                TabItemTapped(this, args);
            }
        }

        internal void OnOverflowButtonTapped(CancelEventArgs args)
        {
            if (OverflowButtonTapped != null)
            {
                OverflowButtonTapped(this, args);
            }
        }

        /// <summary>
        /// For right-to-left layout the whole view is mirrored, which reverses header order, and
        /// the content view is mirrored again so the two flips cancel for the content.
        /// </summary>
        internal void UpdateFlowDirection()
        {
            if (!this.IsLTRLayoutDirection)
            {
                this.Transform = CGAffineTransform.MakeScale(-1, 1);
                this.contentView.Transform = CGAffineTransform.MakeScale(-1, 1);
            }
        }

        internal void OnCenterButtonTapped(CancelEventArgs args)
        {
            if (CenterButtonTapped != null)
            {
                CenterButtonTapped(this, args);
            }
        }
        #endregion

        #region ChangeProperties

        /// <summary>
        /// Detaches and disposes every subview, then releases the strip, overflow button, both
        /// containers and the pan recognizer reference.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                if (this.SelectionIndicatorSettings != null)
                {
                    this.SelectionIndicatorSettings.PropertyChanged -= SelectionIndicatorSettings_PropertyChanged;
                }

                if (Subviews != null)
                {
                    foreach (var view in Subviews)
                    {
                        view.RemoveFromSuperview();
                        view.Dispose();
                    }
                }

                if (selectionStrip != null)
                {
                    selectionStrip.RemoveFromSuperview();
                    selectionStrip.Dispose();
                }

                if (overFlowButton != null)
                {
                    overFlowButton.RemoveFromSuperview();
                    overFlowButton.Dispose();
                    overFlowButton = null;
                }

                if (selectedTabItem != null)
                {
                    selectedTabItem.RemoveFromSuperview();
                    selectedTabItem.Dispose();
                }

                if (unselectedTabItem != null)
                {
                    unselectedTabItem.RemoveFromSuperview();
                    unselectedTabItem.Dispose();
                }

                if (panGesture != null)
                {
                    this.panGesture = null;
                }
            }
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so setters call this without
        /// arguments.
        /// </summary>
        protected virtual void RaiseOnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The overflow button reads its settings when drawing, so a redraw is enough.
        /// </summary>
        void OverflowButtonSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (overFlowButton != null)
            {
                overFlowButton.SetNeedsDisplay();
            }
        }

        /// <summary>
        /// Re-applies the settings' corner radius, border colour and border width to the center
        /// button layer and redraws it.
        /// </summary>
        void CenterButtonSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (centerButtonRenderer != null)
            {
                centerButtonRenderer.Layer.CornerRadius = ((nfloat)this.CenterButtonSettings.CornerRadius);
                this.centerButtonRenderer.Layer.BorderColor = this.CenterButtonSettings.BorderColor.CGColor;
                this.centerButtonRenderer.Layer.BorderWidth = ((nfloat)this.CenterButtonSettings.BorderThickness);
                centerButtonRenderer.SetNeedsDisplay();
            }
        }

        /// <summary>
        /// Raises the native SelectionChanged with the reused args object; Name is refreshed only
        /// when the index is inside Items, otherwise it keeps the previous title.
        /// </summary>
        void TriggerSelectionChanged()
        {
            if (this.CanTriggerSelectionChangedEvent())
            {
                if (this.SelectionChangedEventArgs != null)
                {
                    this.SelectionChangedEventArgs.Index = SelectedIndex;

                    if (this.Items != null && this.Items.Count > SelectedIndex)
                    {
                        this.SelectionChangedEventArgs.Name = this.Items[this.SelectedIndex].Title;
                    }

                    this.RaiseSelectionChanged(this.SelectionChangedEventArgs);
                }
            }
        }

        // Animation to move the strip smoothly
        void AnimateSelectedTab()
        {
            // Moves the selection strip to the selected header in an animation and, when it
            // finishes, marks only the header whose tag equals SelectedIndex + 1 as selected.
            if (Items != null)
            {
                UIView.Animate(this.animationDuration, () =>
                {
                    if (Items.Count > 0)
                    {
                        if (this.OverflowMode == Syncfusion.iOS.TabView.OverflowMode.DropDown)
                        {
                            // In drop-down mode the strip shows only when the selected header ends
                            // before the overflow button: with 80-point headers, a 375-point
                            // header and a 50-point button, index 3 ends at 320 and is shown,
                            // index 4 ends at 400 and the strip parks at the right edge with zero
                            // width.
                            if ((defaultTabHeaderWidth * (SelectedIndex + 1)) <= tabHeader.Frame.Width - this.OverflowButtonSettings.Width)
                            {
                                selectionStrip.Frame = new CGRect(SelectedIndex * defaultTabHeaderWidth, 0, defaultTabHeaderWidth, (double)tabHeader.Frame.Height);
                            }
                            else
                            {
                                selectionStrip.Frame = new CGRect(tabHeader.Frame.Width, 0, 0, tabHeader.Frame.Height);
                            }
                        }
                        else if (this.OverflowMode == Syncfusion.iOS.TabView.OverflowMode.Scroll)
                        {
                            selectionStrip.Frame = new CGRect(SelectedIndex * defaultTabHeaderWidth, 0, defaultTabHeaderWidth, (double)tabHeader.Frame.Height);
                        }
                        else
                        {
                            // Center-button headers differ in width on each side of the button, so
                            // the strip copies the frame of the selected header view instead of
                            // multiplying a fixed width.
                            selectionStrip.Frame = new CGRect(tabHeader.Subviews[SelectedIndex + 1].Frame.X, 0, tabHeader.Subviews[SelectedIndex + 1].Frame.Width, tabHeader.Frame.Height);
                        }
                    }

                }, () =>
                {
                    if (tabHeader != null && tabHeader.Subviews != null && tabHeader.Subviews.Length > 0)
                    {
                        foreach (var view in tabHeader.Subviews)
                        {
                            if (view is TabHeaderView)
                            {
                                ((TabHeaderView)view).IsSelected = view.Tag == (SelectedIndex + 1);

                            }
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Redraws only SelectionStrip children of the header.
        /// </summary>
        void SelectionIndicatorSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (tabHeader != null && tabHeader.Subviews != null && tabHeader.Subviews.Length > 0)
            {
                foreach (var view in tabHeader.Subviews)
                {
                    if (view is SelectionStrip)
                    {
                        view.SetNeedsDisplay();

                    }
                }
            }
        }

        /// <summary>
        /// A change to the native collection clamps the selection and rebuilds frames, header and
        /// content; an empty result leaves the old views in place.
        /// </summary>
        void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Items != null)
            {
                if (Items.Count <= SelectedIndex)
                {
                    this.SelectedIndex = 0;
                }

                if (Items.Count > 0)
                {
                    this.UpdateTabItemFrame();
                    CreateTabHeader();
                    NavigateTabItem();
                }
            }
        }

        /// <summary>
        /// The overflow button starts with a zero frame; UpdateHeaderFrameOfDropDownMode gives it
        /// its real position.
        /// </summary>
        void InitializeOverflowButton()
        {
            if (overflowButtonSettings != null)
            {
                overFlowButton = new OverFlowButton(this, new SfTabItem()
                {
                    Title = overflowButtonSettings.Title
                });

                overFlowButton.Frame = new CGRect(0, 0, 0, 0);
            }
        }

        void OnSelectionChanged(SelectionChangedEventArgs args)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, args);
            }
        }

        #endregion

        #region InitialSetup

        /// <summary>
        /// Setup order: set the default frame, create the settings and an empty collection, create
        /// the header at the bottom edge and a full-size content view, then add content before
        /// header so the header draws above it, and attach the pan recognizer.
        /// </summary>
        void Initialize()
        {
            Frame = new CGRect(0, 0, tabViewWidth, tabViewHeight);
            this.SelectionIndicatorSettings = new SelectionIndicatorSettings();
            // Assigned before the header and content views exist; the empty collection takes the
            // branch that only clears current subviews, of which there are none yet.
            Items = new TabItemCollection();
            tabHeader = new UIScrollView()
            {
                Frame = new CGRect(0, Frame.Size.Height - tabHeaderHeight, Frame.Size.Width, tabHeaderHeight),
                BackgroundColor = TabHeaderBackgroundColor,
            };
            contentView = new UIView()
            {
                Frame = Frame,
                BackgroundColor = UIColor.Clear,
                ClipsToBounds = true,
                UserInteractionEnabled = true
            };
            InitializeOverflowButton();
            UpdateCurrentTabItemView();
            this.Add(contentView);
            this.Add(tabHeader);
            InitializePanGesture();
            ClipsToBounds = true;
            UserInteractionEnabled = true;
        }

        /// <summary>
        /// Lays out center-button mode: each side of the button is half the frame minus half the
        /// button, the left side gets half the items rounded up and the right side the rest, each
        /// side split evenly.
        /// </summary>
        void UpdateHeaderFrameOfCenterButtonMode()
        {
            if (this.centerButtonSettings != null)
            {
                this.overFlowButton.Hidden = this.overFlowButton != null;
                defaultTabHeaderWidth = (Frame.Width / 2) - (this.CenterButtonSettings.Width / 2);

                if (tabHeader != null && Items != null)
                {
                    tabHeader.ContentSize = new CGSize(tabHeader.Frame.Size.Width, tabHeader.Frame.Size.Height);
                    tabHeader.ShowsHorizontalScrollIndicator = false;

                    // With 5 items the left side gets 3 and the right side 2; with 4 items each
                    // side gets 2.
                    if ((Items.Count % 2) == 0)
                    {
                        centerTabItemIndex = Items.Count / 2;

                    }
                    else
                    {
                        centerTabItemIndex = (Items.Count / 2) + 1;
                    }

                    double widthOfTabHeaderView;

                    // Example: a 375-point frame and a 75-point button give 150 points per side,
                    // so 3 left headers are 50 points wide and 2 right headers 75 points wide,
                    // starting at x = 225.
                    widthOfTabHeaderView = defaultTabHeaderWidth / centerTabItemIndex;

                    for (int i = 1; i <= centerTabItemIndex; i++)
                    {
                        TabHeaderView headerView = tabHeader.ViewWithTag(i) as TabHeaderView;

                        if (headerView != null)
                        {
                            headerView.Frame = new CGRect((i - 1) * widthOfTabHeaderView, 0, widthOfTabHeaderView, TabHeight);
                            headerView.SetNeedsLayout();
                        }
                    }

                    widthOfTabHeaderView = defaultTabHeaderWidth / (Items.Count - centerTabItemIndex);
                    var xPosition = (Frame.Width / 2) + (this.CenterButtonSettings.Width / 2);


                    int count = 0;
                    for (int i = centerTabItemIndex + 1; i <= Items.Count; i++)
                    {
                        TabHeaderView headerView = tabHeader.ViewWithTag(i) as TabHeaderView;

                        if (headerView != null)
                        {
                            headerView.Frame = new CGRect(xPosition + (widthOfTabHeaderView * count), 0, widthOfTabHeaderView, TabHeight);
                            headerView.SetNeedsLayout();
                            count++;
                        }
                    }
                }

                if (centerButtonRenderer != null)
                {
                    // At the top the button is flush with the view's top edge; at the bottom its
                    // lower edge meets the view's lower edge, whatever the header height.
                    var yPosition = this.TabHeaderPosition == TabHeaderPosition.Top ? 0 : ((double)Frame.Height - this.CenterButtonSettings.Height);
                    centerButtonRenderer.Frame = new CGRect((Frame.Width / 2) - (this.CenterButtonSettings.Width / 2), yPosition, this.CenterButtonSettings.Width, this.CenterButtonSettings.Height);
                }

                if (selectionStrip != null && Items != null && Items.Count > 0)
                {
                    if (tabHeader.Subviews != null)
                    {
                        // Index SelectedIndex + 1 skips the selection strip, which is the header's
                        // first child.
                        var subview = tabHeader.Subviews[SelectedIndex + 1];

                        if (subview != null)
                        {
                            selectionStrip.Frame = new CGRect(subview.Frame.X, 0, subview.Frame.Width, tabHeader.Frame.Height);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lays out drop-down mode: headers share the width left of the overflow button, and any
        /// header that would cross into that area collapses to a zero frame so it is reachable only
        /// through the popup.
        /// </summary>
        void UpdateHeaderFrameOfDropDownMode()
        {
            if (centerButtonRenderer != null)
            {
                centerButtonRenderer.Hidden = true;
             }

            if (this.OverflowButtonSettings != null && tabHeader != null)
            {
                // With a VisibleHeaderCount the free width is split evenly: 375 points, a 55-point
                // button and a count of 4 give 80-point headers; without one each header is
                // TabWidth.
                defaultTabHeaderWidth = VisibleHeaderCount != null ? (Frame.Width - this.OverflowButtonSettings.Width) / (int)VisibleHeaderCount : TabWidth;
                tabHeader.ContentSize = new CGSize(tabHeader.Frame.Size.Width, tabHeader.Frame.Size.Height);
                tabHeader.ShowsHorizontalScrollIndicator = false;
                var widthOfHeaderArea = tabHeader.Frame.Width - this.OverflowButtonSettings.Width;

                for (int i = 1; i <= Items.Count; i++)
                {
                    TabHeaderView headerView = tabHeader.ViewWithTag(i) as TabHeaderView;

                    if (headerView != null)
                    {
                        // A header is shown only when its right edge i × width stays within the
                        // free width; with 80-point headers and 320 free points, headers 1 to 4
                        // fit and header 5 collapses.
                        if (i * defaultTabHeaderWidth <= widthOfHeaderArea)
                        {
                            headerView.Frame = new CGRect((i - 1) * defaultTabHeaderWidth, 0, defaultTabHeaderWidth, TabHeight);
                            overFlowPopupIndex++;
                        }
                        else
                        {
                            headerView.Frame = new CGRect(0, 0, 0, 0);
                        }
                        headerView.SetNeedsLayout();
                    }

                }

                if (selectionStrip != null && Items != null && Items.Count > 0)
                {
                    if (defaultTabHeaderWidth * (SelectedIndex + 1) <= widthOfHeaderArea)
                    {
                        selectionStrip.Frame = new CGRect(defaultTabHeaderWidth * SelectedIndex, 0, defaultTabHeaderWidth, tabHeader.Frame.Height);
                    }
                    else
                    {
                        selectionStrip.Frame = new CGRect(tabHeader.Frame.Width, 0, 0, tabHeader.Frame.Height);
                    }
                }

                if (overFlowButton != null)
                {
                    overFlowButton.Hidden = false;
                    // The overflow button fills the strip right of the header area, at the full
                    // header height.
                    overFlowButton.Frame = new CGRect(widthOfHeaderArea, 0, this.OverflowButtonSettings.Width, tabHeader.Frame.Height);

                }
            }
        }

        /// <summary>
        /// Lays out scroll mode: headers share one width and the scroll content grows to fit all of
        /// them, so extra tabs are reached by scrolling.
        /// </summary>
        void UpdateHeaderFrameOfScrollMode()
        {
            if (overFlowButton != null)
            {
                overFlowButton.Hidden = true;
            }

            if (centerButtonRenderer != null)
            {
                centerButtonRenderer.Hidden = true; 
            }

            // The width comes from VisibleHeaderCount when it is set and non-zero, otherwise from
            // TabWidth; six 80-point tabs give a 480-point content width.
            defaultTabHeaderWidth = VisibleHeaderCount != null && visibleHeaderCount != 0 ? (double)Frame.Width / (int)VisibleHeaderCount : TabWidth;
            double x = (defaultTabHeaderWidth * Items.Count);

            if (tabHeader != null)
            {
                tabHeader.ContentSize = new CGSize(x, (double)tabHeader.Frame.Size.Height);
                tabHeader.ShowsHorizontalScrollIndicator = true;

                for (int i = 1; i <= Items.Count; i++)
                {
                    TabHeaderView headerView = tabHeader.ViewWithTag(i) as TabHeaderView;

                    if (headerView != null)
                    {
                        headerView.Frame = new CGRect((i - 1) * defaultTabHeaderWidth, 0, defaultTabHeaderWidth, TabHeight);
                        headerView.SetNeedsLayout();
                    }
                }
            }

            if (selectionStrip != null && Items != null && Items.Count > 0)
            {
                selectionStrip.Frame = new CGRect(defaultTabHeaderWidth * SelectedIndex, 0, defaultTabHeaderWidth, tabHeader.Frame.Height);
            }
        }

        /// <summary>
        /// Resets the drop-down visible count before dispatching to the layout for the current
        /// overflow mode.
        /// </summary>
        void UpdateTabHeaderFrame()
        {
            overFlowPopupIndex = 0;

            switch (this.OverflowMode)
            {
                case OverflowMode.Scroll:
                    UpdateHeaderFrameOfScrollMode();
                    break;
                case OverflowMode.DropDown:
                    UpdateHeaderFrameOfDropDownMode();
                    break;
                case OverflowMode.CenterButton:
                    UpdateHeaderFrameOfCenterButtonMode();
                    break;
            }
        }

        /// <summary>
        /// Updates the tab item content view frame.
        /// </summary>
        /// <param name="isSelected">Whether the selected tab item is updated.</param>
        void UpdateTabItemContentSize(bool isSelected)
        {
            if (isSelected)
            {
                if (selectedTabItem != null && contentView != null)
                {
                    selectedTabItem.Frame = new CGRect(selectedTabItem.Frame.X, selectedTabItem.Frame.Y, contentView.Frame.Size.Width, contentView.Frame.Size.Height);
                }
            }
            else
            {
                if (unselectedTabItem != null && contentView != null)
                {
                    unselectedTabItem.Frame = new CGRect(unselectedTabItem.Frame.X, unselectedTabItem.Frame.Y, contentView.Frame.Size.Width, contentView.Frame.Size.Height);
                }
            }
        }

        void UpdateCenterButtonSize()
        {
            if (this.OverflowMode == OverflowMode.CenterButton)
            {
                if (centerButtonRenderer != null && centerButtonSettings != null)
                {
                    var yPosition = this.TabHeaderPosition == TabHeaderPosition.Top ? 0 : ((double)Frame.Height - this.CenterButtonSettings.Height);
                    centerButtonRenderer.Frame = new CGRect((Frame.Width / 2) - (this.CenterButtonSettings.Width / 2), yPosition, this.CenterButtonSettings.Width, this.CenterButtonSettings.Height);
                }
            }
        }

        /// <summary>
        /// Splits the frame between header and content: with the header on top, content starts at
        /// TabHeight and fills the rest; at the bottom, content starts at 0 and the header takes
        /// the last TabHeight points.
        /// </summary>
        void UpdateTabItemFrame()
        {
            defaultTabHeaderHeight = this.DisplayMode != TabDisplayMode.NoHeader ? TabHeight : 0;

            if (this.TabHeaderPosition == TabHeaderPosition.Top)
            {
                contentView.Frame = new CGRect(0, defaultTabHeaderHeight, (double)Frame.Size.Width, (double)Frame.Size.Height - defaultTabHeaderHeight);
                tabHeader.Frame = new CGRect(0, 0, (double)Frame.Size.Width, defaultTabHeaderHeight);
            }
            else
            {
                contentView.Frame = new CGRect(0, 0, (double)Frame.Size.Width, (double)Frame.Size.Height - defaultTabHeaderHeight);
                tabHeader.Frame = new CGRect(0, (double)Frame.Size.Height - defaultTabHeaderHeight, (double)Frame.Size.Width, defaultTabHeaderHeight);
            }

            UpdateTabItemContentSize(true);
            UpdateTabItemContentSize(false);
            UpdateCenterButtonSize();
        }

        /// <summary>
        /// Creates an empty transparent container the size of the content view, or returns null
        /// before the content view exists.
        /// </summary>
        ContentControl CreateTabItemContentView()
        {
            if (contentView != null)
            {
                return new ContentControl(contentView.Frame.Size.Width, contentView.Frame.Size.Height, 0, 0, this)
                {
                    BackgroundColor = UIColor.Clear
                };
            }

            return null;
        }

        /// <summary>
        /// Detaches each child of the given view while leaving the view itself in place.
        /// </summary>
        void RemoveFromParentview(UIView view)
        {
            foreach (var subView in view)
            {
                ((UIView)subView).RemoveFromSuperview();
            }
        }

        /// <summary>
        /// A new strip is created on each rebuild and sent to the back, so it sits behind the
        /// header views and at child index 0.
        /// </summary>
        void AddSelectionStrip()
        {
            selectionStrip = new SelectionStrip(this);
            tabHeader.Add(selectionStrip);
            tabHeader.SendSubviewToBack(selectionStrip);
        }

        void AddOverFlowButton()
        {
            if (overFlowButton != null)
            {
                overFlowButton.Tag = overflowTag;
                tabHeader.Add(overFlowButton);
            }
        }

        /// <summary>
        /// Any previous renderer is removed and a new one styled from the settings; it is added to
        /// the tab view and brought to the front so it can overlap header and content.
        /// </summary>
        void AddCenterButton()
        {
            if (this.CenterButtonSettings != null)
            {
                if (centerButtonRenderer != null)
                {
                    centerButtonRenderer.RemoveFromSuperview();
                }

                centerButtonRenderer = new CenterButtonRenderer(this);
                centerButtonRenderer.Frame = new CGRect(0, 0, 0, 0);

                centerButtonRenderer.BackgroundColor = this.CenterButtonSettings.BackgroundColor;
                centerButtonRenderer.Layer.CornerRadius = ((nfloat)this.CenterButtonSettings.CornerRadius);
                this.centerButtonRenderer.Layer.BorderColor = this.CenterButtonSettings.BorderColor.CGColor;
                this.centerButtonRenderer.Layer.BorderWidth = ((nfloat)this.CenterButtonSettings.BorderThickness);

                centerButtonRenderer.SetNeedsDisplay();

                if (formsTabViewControl != null)
                {
                    centerButtonRenderer.FormsTabView = this.formsTabViewControl;
                }

                this.Add(centerButtonRenderer);
                this.BringSubviewToFront(centerButtonRenderer);
            }
        }

        /// <summary>
        /// Adds one header view per item in item order, tagged from 1, and pre-marks the one at
        /// SelectedIndex as selected.
        /// </summary>
        void AddTabHeaderView()
        {
            if (Items != null)
            {
                for (int i = 1; i <= Items.Count; i++)
                {
                    var item = new TabHeaderView(this, Items[i - 1]);
                    item.TabView = this;
                    item.ClipsToBounds = true;
                    item.Tag = (nint)(tagOffset + i);
                    item.IsSelected = (tagOffset + i) == SelectedIndex + 1;
                    tabHeader.Add(item);
                }
            }
        }

        /// <summary>
        /// Rebuild order: empty the header, set the header and content frames, add the strip first
        /// so it stays at index 0, add the header views and buttons, then lay them out for the
        /// current mode, which finds them by tag.
        /// </summary>
        void CreateTabHeader()
        {
            if (tabHeader != null)
            {
                RemoveFromParentview(tabHeader);
                UpdateTabItemFrame();

                AddSelectionStrip();
                AddTabHeaderView();
                AddOverFlowButton();
                AddCenterButton();

                UpdateTabHeaderFrame();
            }
        }

        void RemoveViewFromParent()
        {
            if (selectedTabItem != null)
            {
                selectedTabItem.RemoveFromSuperview();
            }
            if (unselectedTabItem != null)
            {
                unselectedTabItem.RemoveFromSuperview();
            }
        }

        /// <summary>
        /// Puts the selected item's content into a freshly created container in the slot named by
        /// currentTabIndex, at the back of the content view; the other container is left detached.
        /// </summary>
        void NavigateTabItem()
        {
            RemoveViewFromParent();

            if (currentTabIndex == 0)
            {

                if (selectedTabItem != null)
                {
                    selectedTabItem = null;
                }

                if (contentView != null)
                {
                    selectedTabItem = new ContentControl(contentView.Frame.Size.Width, contentView.Frame.Size.Height, 0, 0, this)
                    {
                        BackgroundColor = UIColor.Clear
                    };
                }

                foreach (var uiItem in selectedTabItem)
                {
                    ((UIView)uiItem).RemoveFromSuperview();
                }

                if (Items != null && Items.Count > SelectedIndex && Items[SelectedIndex] != null)
                {
                    if (selectedTabItem != null)
                    {
                        tabItemContentView = Items[SelectedIndex].Content;

                        if (tabItemContentView != null)
                        {
                            tabItemContentView.Frame = new CGRect(0, 0, selectedTabItem.Frame.Width, selectedTabItem.Frame.Height);
                            selectedTabItem.Add(tabItemContentView);
                        }
                    }
                }

                // Inserting at index 0 keeps any other child of the content view above the
                // container.
                contentView.InsertSubview(selectedTabItem, 0);
            }
            else
            {
                if (unselectedTabItem != null)
                {
                    unselectedTabItem = null;
                }

                if (contentView != null)
                {
                    unselectedTabItem = new ContentControl(contentView.Frame.Size.Width, contentView.Frame.Size.Height, 0, 0, this)
                    {
                        BackgroundColor = UIColor.Clear
                    };
                }

                foreach (var uiItem in unselectedTabItem)
                {
                    ((UIView)uiItem).RemoveFromSuperview();
                }

                if (Items != null && Items.Count > SelectedIndex && Items[SelectedIndex] != null)
                {
                    if (unselectedTabItem != null)
                    {
                        tabItemContentView = Items[SelectedIndex].Content;

                        if (tabItemContentView != null)
                        {
                            tabItemContentView.Frame = new CGRect(0, 0, unselectedTabItem.Frame.Width, unselectedTabItem.Frame.Height);
                            unselectedTabItem.Add(tabItemContentView);
                        }
                    }
                }

                contentView.InsertSubview(unselectedTabItem, 0);
            }
        }

        /// <summary>
        /// Loads the selected content and resets the current container's scale to identity.
        /// </summary>
        void UpdateCurrentTabItemView()
        {
            if (Items != null && Items.Count > 0)
            {
                this.NavigateTabItem();

                if (currentTabIndex == 0)
                {
                    if (selectedTabItem != null)
                    {
                        selectedTabItem.Transform = CGAffineTransform.MakeScale(1, 1);
                    }
                }
                else
                {
                    if (unselectedTabItem != null)
                    {
                        unselectedTabItem.Transform = CGAffineTransform.MakeScale(1, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes each subview through TabViewHelper, recomputes header and content frames, and
        /// redraws every header child.
        /// </summary>
        void UpdateTabItems()
        {
            if (Subviews != null)
            {
                foreach (var view in Subviews)
                {
                    TabViewHelper.RefreshView(view);
                }
            }

            this.UpdateTabItemFrame();
            this.UpdateTabHeaderFrame();

            if (tabHeader != null && tabHeader.Subviews != null && tabHeader.Subviews.Length > 0)
            {
                foreach (var view in tabHeader.Subviews)
                {
                    view.SetNeedsDisplay();
                }
            }
        }

        /// <summary>
        /// One pan recognizer on the whole view drives swiping; HandlePanGesture filters where it
        /// starts.
        /// </summary>
        void InitializePanGesture()
        {
            panGesture = new UIPanGestureRecognizer();
            panGesture.AddTarget(HandlePanGesture);
            this.AddGestureRecognizer(panGesture);
        }

        /// <summary>
        /// Creates either container only if it is missing, so existing ones and their positions are
        /// reused.
        /// </summary>
        void CreateSequenceTabItem()
        {
            if (selectedTabItem == null)
            {
                selectedTabItem = CreateTabItemContentView();
            }

            if (unselectedTabItem == null)
            {
                unselectedTabItem = CreateTabItemContentView();
            }
        }

        /// <summary>
        /// Inserts the container named by currentTabIndex at the back of the content view, but only
        /// when both containers exist.
        /// </summary>
        void InsertCurrentTabItem()
        {
            if (contentView != null)
            {
                if (selectedTabItem != null && unselectedTabItem != null)
                {
                    contentView.InsertSubview(currentTabIndex == 0 ? selectedTabItem : unselectedTabItem, 0);
                }
            }
        }

        /// <summary>
        /// Empties both containers so their content views can be reassigned in a new arrangement.
        /// </summary>
        void RemoveSubViews()
        {
            if (unselectedTabItem != null)
            {
                foreach (var uiItem in unselectedTabItem)
                {
                    ((UIView)uiItem).RemoveFromSuperview();
                }
            }

            if (selectedTabItem != null)
            {
                foreach (var uiItem in selectedTabItem)
                {
                    ((UIView)uiItem).RemoveFromSuperview();
                }
            }
        }

        /// <summary>
        /// Adding an item's content view to a container moves it out of any container that held it
        /// before, since a UIKit view has only one superview.
        /// </summary>
        void UpdateContentOfTabItem(int index, ContentControl tabItem)
        {
            if (Items != null && Items.Count > 0)
            {
                tabItemContentView = Items[index].Content;

                if (tabItemContentView != null)
                {
                    tabItemContentView.Frame = new CGRect(0, 0, tabItem.Frame.Width, tabItem.Frame.Height);
                    tabItem.Add(tabItemContentView);
                }
            }
        }

        /// <summary>
        /// Picks the tab for the incoming container: a tap uses clickedIndex, a wrap uses 0,
        /// otherwise the next tab (false) or previous tab (true) with wraparound; with 4 items,
        /// next from 3 gives 0 and previous from 0 gives 3.
        /// </summary>
        int GetTabItemIndex(bool isIndexUpdated)
        {
            int indexUpdated = 0;

            if (isTouchInteracted)
            {
                indexUpdated = clickedIndex;
            }

            else if (isIndexChanged)
            {
                indexUpdated = 0;
            }
            else if (!isIndexUpdated)
            {
                if (SelectedIndex == Items.Count - 1)
                {
                    indexUpdated = 0;
                }
                else
                {
                    indexUpdated = SelectedIndex + 1;
                }
            }
            else
            {
                if (SelectedIndex == 0)
                {
                    indexUpdated = Items.Count - 1;
                }
                else
                {
                    indexUpdated = SelectedIndex - 1;
                }
            }

            return indexUpdated;
        }

        /// <summary>
        /// Prepares a slide: the container holding the current tab keeps SelectedIndex's content,
        /// the other receives the neighbour's content and is placed one width to the right for next
        /// or to the left for previous, and currentTabIndex is flipped to the incoming container.
        /// </summary>
        void UpdateTabItemFrame(double xAxis)
        {
            double tabItemXPosition = 0;
            int currentIndex = 0;
            isImageSwiped = false;

            CreateSequenceTabItem();

            if (contentView != null)
            {
                // Makes sure the current container is in the content view before its contents are
                // rearranged.
                contentView.InsertSubview(currentTabIndex == 0 ? selectedTabItem : unselectedTabItem, 0);

                if (xAxis < 0 && !canSwipeFromLeft)
                {
                    // On the last tab a move to the next one is refused and isImageSwiped is set,
                    // so swipes stop at the ends instead of wrapping.
                    if (SelectedIndex != Items.Count - 1)
                    {
                        RemoveSubViews();
                        // When IsTabItemChanged is true, unselectedTabItem holds the current tab,
                        // so the two containers swap roles for this slide.
                        if (IsTabItemChanged)
                        {
                            this.UpdateContentOfTabItem(SelectedIndex, unselectedTabItem);
                            currentIndex = GetTabItemIndex(false);
                            this.UpdateContentOfTabItem(currentIndex, selectedTabItem);
                        }
                        else
                        {
                            this.UpdateContentOfTabItem(SelectedIndex, selectedTabItem);
                            currentIndex = GetTabItemIndex(false);
                            this.UpdateContentOfTabItem(currentIndex, unselectedTabItem);
                        }
                        if ((this.TabHeaderPosition == TabHeaderPosition.Top) || this.TabHeaderPosition == TabHeaderPosition.Bottom)
                        {
                            // For top and bottom header positions the incoming container starts a
                            // full view width to the right of the visible one.
                            tabItemXPosition = (double)Frame.Size.Width;
                        }
                        else if (isTouchInteracted)
                        {
                            tabItemXPosition = (double)contentView.Frame.Size.Width;
                        }
                        this.MoveToNext();
                    }
                    else
                    {
                        isImageSwiped = true;
                    }
                }
                else
                {
                    if (SelectedIndex != 0)
                    {
                        RemoveSubViews();
                        if (IsTabItemChanged)
                        {
                            this.UpdateContentOfTabItem(SelectedIndex, unselectedTabItem);
                            currentIndex = GetTabItemIndex(true);
                            this.UpdateContentOfTabItem(currentIndex, selectedTabItem);
                        }
                        else
                        {
                            this.UpdateContentOfTabItem(SelectedIndex, selectedTabItem);
                            currentIndex = GetTabItemIndex(true);
                            this.UpdateContentOfTabItem(currentIndex, unselectedTabItem);
                        }
                        if ((this.TabHeaderPosition == TabHeaderPosition.Top) || this.TabHeaderPosition == TabHeaderPosition.Bottom)
                        {
                            // Moving to the previous tab starts the incoming container a full
                            // width to the left.
                            tabItemXPosition = -(double)Frame.Size.Width;
                        }
                        else if (isTouchInteracted)
                        {
                            tabItemXPosition = -(double)contentView.Frame.Size.Width;
                        }
                        this.MoveToPrevious();
                    }
                    else
                    {
                        isImageSwiped = true;
                    }
                }

                // After the flip, the container now named by currentTabIndex is moved to the start
                // position and the other keeps its x; with a 320-point view moving next, the
                // incoming container sits at x = 320.
                if (!isImageSwiped)
                {
                    // Inserts the newly current container as well, so both containers are in the
                    // content view for the slide.
                    InsertCurrentTabItem();

                    CGRect unSelectedItemFrame = currentTabIndex == 1 ? new CGRect((double)tabItemXPosition, 0, (double)unselectedTabItem.Frame.Size.Width, (double)unselectedTabItem.Frame.Size.Height) : new CGRect(unselectedTabItem.Frame.X, 0, unselectedTabItem.Frame.Size.Width, unselectedTabItem.Frame.Size.Height);
                    CGRect selectedItemFrame = currentTabIndex == 1 ? new CGRect(selectedTabItem.Frame.X, 0, selectedTabItem.Frame.Size.Width, selectedTabItem.Frame.Size.Height) : new CGRect((double)tabItemXPosition, 0, (double)selectedTabItem.Frame.Size.Width, (double)selectedTabItem.Frame.Size.Height);

                    unselectedTabItem.Frame = unSelectedItemFrame;
                    selectedTabItem.Frame = selectedItemFrame;
                }
            }
        }

        /// <summary>
        /// Places both containers during a drag: the incoming one at currentTabItemXPosition and
        /// the outgoing one at previousTabItemXPosition, chosen by currentTabIndex.
        /// </summary>
        void UpdateTabItemPosition(double currentTabItemXPosition, double previousTabItemXPosition)
        {
            if (selectedTabItem != null && unselectedTabItem != null)
            {
                CGRect unselectedItemFrame = currentTabIndex == 1 ? new CGRect(currentTabItemXPosition, 0, (double)unselectedTabItem.Frame.Size.Width, (double)unselectedTabItem.Frame.Size.Height) : new CGRect(previousTabItemXPosition, 0, (double)unselectedTabItem.Frame.Size.Width, (double)unselectedTabItem.Frame.Size.Height);
                CGRect selectedItemFrame = currentTabIndex == 1 ? new CGRect(previousTabItemXPosition, 0, (double)selectedTabItem.Frame.Size.Width, (double)selectedTabItem.Frame.Size.Height) : new CGRect(currentTabItemXPosition, 0, (double)selectedTabItem.Frame.Size.Width, (double)selectedTabItem.Frame.Size.Height);

                selectedTabItem.Frame = selectedItemFrame;
                unselectedTabItem.Frame = unselectedItemFrame;
            }
        }

        /// <summary>
        /// Advances one tab; from the last tab it first selects 0, sets currentTabItemIndex to -1
        /// so LoopForward animates toward index 0, and toggles IsTabItemChanged.
        /// </summary>
        void MoveForward()
        {
            this.CreateSequenceTabItem();
            isIndexChanged = false;

            if (Items != null && Items.Count > 0)
            {
                currentTabItemIndex = SelectedIndex;

                if (SelectedIndex == Items.Count - 1)
                {
                    isIndexChanged = true;
                    SelectedIndex = 0;
                    currentTabItemIndex = -1;
                    IsTabItemChanged = !IsTabItemChanged;
                    this.LoopForward();
                    return;
                }
                this.LoopForward();
            }
        }

        /// <summary>
        /// Runs the slide only when currentTabItemIndex + 1 is a valid index, then selects the next
        /// tab, or 0 after a wrap.
        /// </summary>
        void LoopForward()
        {
            if (Items != null)
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    if (i == (currentTabItemIndex + 1))
                    {
                        UpdateTabItemFrame((double)-Frame.Size.Width / splitedFrameValue);
                        this.AnimateOnTabItemClick();
                    }
                }

                // The inner and outer assignments store the same value; the second changes nothing
                // because the setter ignores an unchanged value.
                SelectedIndex = !isIndexChanged ? SelectedIndex = SelectedIndex + 1 : 0;
            }
        }

        /// <summary>
        /// After a slide, detaches the container that is no longer current.
        /// </summary>
        void RemoveSelectedAndUnselectedItem()
        {
            if (currentTabIndex == 0)
            {
                if (unselectedTabItem != null)
                {
                    unselectedTabItem.RemoveFromSuperview();
                }
            }
            else
            {
                if (selectedTabItem != null)
                {
                    selectedTabItem.RemoveFromSuperview();
                }
            }
        }

        /// <summary>
        /// A tap on a tab to the left pushes the outgoing container one width to the right;
        /// otherwise it goes one width to the left, while the current container moves to x = 0.
        /// </summary>
        void AnimateOnTabItemClick()
        {
            updatedPositionOnClick = 0;
            updatedPositionOnClick = canSwipeFromLeft ? contentView.Frame.Size.Width : -contentView.Frame.Size.Width;

            // The animations block runs inside the call with both flags clear, so HandleAction
            // takes its header-tap branch; the completion detaches the outgoing container.
            UIView.AnimateKeyframes(keyframeAnimationDuration, 0, UIViewKeyframeAnimationOptions.CalculationModeLinear, () =>
            {
                this.HandleAction();
                return;
            }, (bool finished) =>
            {
                RemoveSelectedAndUnselectedItem();
                return;
            });
        }

        /// <summary>
        /// Turns pan phases into content slides: Began prepares the neighbour by velocity
        /// direction, Changed drags both containers with the finger, and Ended commits or reverts
        /// through NavigateTabItemWithAnimation.
        /// </summary>
        void HandlePanGesture()
        {
            if (panGesture != null)
            {
                // HitTest finds the view under the finger so header and overflow touches can be
                // excluded; it also collapses the overflow popup when the touch is outside it.
                var gestureView = this.HitTest(panGesture.LocationInView(this), null);
                panGesture.CancelsTouchesInView = false;

                // To Disable the Gesture in header and overflow button
                string gestureViewName = string.Empty;

                if (gestureView != null)
                {
                    gestureViewName = gestureView.GetType().Name;
                }

                // Only the hit view's own type name is compared, so the exclusion applies when
                // that view's class has exactly one of these two names.
                if (this.EnableSwiping && gestureView != null && !string.IsNullOrEmpty(gestureViewName) && !gestureViewName.Equals(tabHeaderViewText) && !gestureViewName.Equals(overflowText))
                {
                    // Pans never use the tap direction; the direction comes from the gesture
                    // itself.
                    this.canSwipeFromLeft = false;

                    CGPoint velocity = new CGPoint(0, 0);
                    if (panGesture.State == UIGestureRecognizerState.Began)
                    {
                        // A negative horizontal velocity, a leftward flick, prepares the next tab;
                        // any other value prepares the previous one.
                        velocity = panGesture.VelocityInView(this);
                        this.swipeLocation = velocity;
                        double xAxis = velocity.X;
                        CreateSequenceTabItem();
                        UpdateTabItemFrame(xAxis);
                    }
                    else if (panGesture.State == UIGestureRecognizerState.Changed)
                    {
                        if (!isImageSwiped)
                        {
                            CGPoint translation = panGesture.TranslationInView(this);
                            double position = 0;
                            double updatedPosition = 0;

                            if (translation.X < 0)
                            {
                                isSwipedLeft = true;
                                isSwipedRight = false;
                                // With a 320-point view and a drag of -100, the incoming container
                                // sits at 220 and the outgoing one at -100, so they stay edge to
                                // edge.
                                position = (double)Frame.Size.Width - Math.Abs((double)translation.X);
                                updatedPosition = -(Math.Abs((double)translation.X));
                            }
                            else
                            {
                                isSwipedLeft = false;
                                isSwipedRight = true;
                                position = -(double)Frame.Size.Width + Math.Abs((double)translation.X);
                                updatedPosition = Math.Abs((double)translation.X);
                            }
                            if ((selectedTabItem != null) && (unselectedTabItem != null))
                            {
                                UpdateTabItemPosition(position, updatedPosition);
                            }
                        }
                    }
                    else if (panGesture.State == UIGestureRecognizerState.Ended)
                    {
                        if (!isImageSwiped)
                        {
                            if ((selectedTabItem != null) && (unselectedTabItem != null))
                            {
                                // The release uses total translation, not velocity, to decide
                                // whether the slide is committed.
                                velocity = panGesture.TranslationInView(this);
                                double translation = (double)velocity.X;
                                this.NavigateTabItemWithAnimation(translation);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finishes a pan: a drag shorter than a quarter width flips currentTabIndex back and
        /// reverts, otherwise the incoming container becomes current; position is where the
        /// non-current container ends up.
        /// </summary>
        void NavigateTabItemWithAnimation(double xAxis)
        {
            double changeItemTop = 1;
            position = 0;
            this.isAnimated = false;
            isTouchInvoled = true;

            // With a 320-point view the threshold is 80: a drag of -150 commits and sends the
            // outgoing container to -320, while a drag of -50 reverts and pushes the incoming
            // container back to +320.
            if (Math.Abs(xAxis) < (double)Frame.Size.Width / splitedFrameValue)
            {
                currentTabIndex = currentTabIndex == 0 ? 1 : 0;
                this.isAnimated = true;
            }

            if (currentTabIndex == 0)
            {
                selectedTabItem.SetNeedsDisplay();
            }
            else
            {
                unselectedTabItem.SetNeedsLayout();
            }

            if (isAnimated)
            {
                // A revert reverses the sign so the non-current container goes back to the side it
                // came from.
                changeItemTop = -1;
            }

            if (contentView != null)
            {
                if (xAxis < 0 && !canSwipeFromLeft)
                {
                    position = -contentView.Frame.Size.Width * changeItemTop;
                }
                else
                {
                    position = contentView.Frame.Size.Width * changeItemTop;
                }
            }

            // The animations block runs during this call with isTouchInvoled true, so HandleAction
            // uses position; the completion updates the index and header scrolling.
            UIView.AnimateKeyframes(keyframeAnimationDuration, 0, UIViewKeyframeAnimationOptions.CalculationModeLinear, () =>
            {
                this.HandleAction();
            }, new UICompletionHandler(this.HandleUICompletionHandler));
            isTouchInvoled = false;
        }

        /// <summary>
        /// Sets the final frames for whichever animation is running: collapse the popup, finish a
        /// pan, or finish a header tap; the current container always ends at x = 0.
        /// </summary>
        void HandleAction()
        {
            if (isOverflowMode)
            {
                if (overFlowButton != null && overFlowButton.PopupMenu != null)
                {
                    if (this.TabHeaderPosition == TabHeaderPosition.Top)
                    {
                        // The popup collapses to a zero-size rectangle at the right edge, at a
                        // height that depends on the header position.
                        overFlowButton.PopupMenu.Frame = new CGRect(this.Frame.Width, this.Frame.Height - tabHeaderHeight, 0, 0);
                    }
                    else
                    {
                        overFlowButton.PopupMenu.Frame = new CGRect(this.Frame.Width, (this.Frame.Y + this.Frame.Height) - this.TabHeight + this.tabHeaderHeight, 0, 0);
                    }
                }
            }
            else if (isTouchInvoled)
            {
                if ((selectedTabItem != null) && (unselectedTabItem != null))
                {
                    // The container named by currentTabIndex goes to x = 0 and the other to the
                    // release position.
                    var updatedUnSelectedItemPosition = currentTabIndex == 0 ? position : 0;
                    var updatedSelectedItemPosition = currentTabIndex == 0 ? 0 : position;
                    unselectedTabItem.Frame = new CGRect(updatedUnSelectedItemPosition, unselectedTabItem.Frame.Y, unselectedTabItem.Frame.Size.Width, unselectedTabItem.Frame.Size.Height);
                    selectedTabItem.Frame = new CGRect(updatedSelectedItemPosition, selectedTabItem.Frame.Y, selectedTabItem.Frame.Size.Width, selectedTabItem.Frame.Size.Height);
                }
            }
            else
            {
                if ((selectedTabItem != null) && (unselectedTabItem != null))
                {
                    var updatedUnSelectedItemPosition = currentTabIndex == 0 ? updatedPositionOnClick : 0;
                    var updatedSelectedItemPosition = currentTabIndex == 0 ? 0 : updatedPositionOnClick;
                    unselectedTabItem.Frame = new CGRect(updatedUnSelectedItemPosition, unselectedTabItem.Frame.Y, unselectedTabItem.Frame.Size.Width, unselectedTabItem.Frame.Size.Height);
                    selectedTabItem.Frame = new CGRect(updatedSelectedItemPosition, selectedTabItem.Frame.Y, selectedTabItem.Frame.Size.Width, selectedTabItem.Frame.Size.Height);
                    // Records which container now holds the current tab for the next
                    // UpdateTabItemFrame.
                    IsTabItemChanged = currentTabIndex == 0 ? false : true;
                }
            }
        }

        /// <summary>
        /// Updates state only when the animation ran to completion.
        /// </summary>
        void HandleUICompletionHandler(bool finished)
        {
            if (finished)
            {
                UpdateOnAnimationEnds();
            }
        }

        /// <summary>
        /// After a pan animation, steps SelectedIndex one tab in the drag direction with wraparound
        /// unless the pan reverted or a tap is in progress, detaches the old container, and scrolls
        /// the header so the relevant header view is visible.
        /// </summary>
        void UpdateOnAnimationEnds()
        {
            IsTabItemChanged = currentTabIndex == 0 ? false : true;

            if (Items != null && tabHeader != null)
            {
                if (!isAnimated && !isTouchInteracted)
                {
                    if (isSwipedLeft)
                    {
                        // The inner and outer assignments store the same value; a swipe left from
                        // the last tab selects 0.
                        SelectedIndex = SelectedIndex != Items.Count - 1 ? SelectedIndex = SelectedIndex + 1 : 0;
                    }
                    else
                    {
                        SelectedIndex = SelectedIndex != 0 ? SelectedIndex = SelectedIndex - 1 : Items.Count - 1;
                    }
                }

                RemoveSelectedAndUnselectedItem();

                if (tabHeader.Subviews != null)
                {
                    // Because the strip is child 0, Subviews[SelectedIndex + 1] is the selected
                    // header and Subviews[SelectedIndex] is the child just before it.
                    var selectedView = tabHeader.Subviews[SelectedIndex];
                    var unselectedView = tabHeader.Subviews[SelectedIndex + 1];
                    // The visible part of the header in content coordinates, used to test whether
                    // a header view is fully on screen.
                    var tabHeaderFrame = new CGRect(tabHeader.ContentOffset.X, 0, tabHeader.Frame.Width, tabHeader.Frame.Height);

                    if (isSwipedRight)
                    {
                        if (selectedView != null && !tabHeaderFrame.Contains(selectedView.Frame))
                        {
                            // After a right swipe the child before the selected header is scrolled
                            // to the left edge when it is not fully visible; otherwise the
                            // selected header is.
                            tabHeader.ContentOffset = new CGPoint(selectedView.Frame.X, 0);
                        }
                    }
                    else
                    {

                        if (unselectedView != null && !tabHeaderFrame.Contains(unselectedView.Frame))
                        {
                            tabHeader.ContentOffset = new CGPoint(unselectedView.Frame.X, 0);
                        }
                    }
                }
            }
        }

        #endregion

        #endregion

      }
}
