/*
 * Shows a tab control for UIKit: a row of tab headers above or below a content area that shows one
 * item's Content at a time, with navigation by tapping a header or by swiping the content.
 * CreateTabHeader rebuilds the header scroll view (selection strip, one header per item, overflow
 * button, center button) and then sizes it for the current OverflowMode. NavigateTabItem puts the
 * selected item's Content into one of two ContentControl containers inside contentView. The two
 * containers take turns as the visible page: currentTabIndex picks the current one, and each swipe
 * or tap refills both, slides them, and flips that flag. All slide animations share HandleAction,
 * which reads isOverflowMode, isTouchInvoled, position and updatedPositionOnClick, so callers must
 * set those fields before each Animate call.
 */
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using UIKit;

namespace Syncfusion.iOS.TabView
{
    /// <summary>
    /// SfTabView is simple container and navigational control with advanced customization lets you to display more content in a limited space.
    /// </summary>
    [DesignTimeVisible(true), DisplayName("SfTabView")]
    [Register("SfTabView")]
    public class SfTabView : UIView, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Divisor for the negative x passed to UpdateTabItemFrame by taps and LoopForward. Only
        /// the sign of that value is read, so a 320-wide view passing -80 just selects the forward
        /// branch.
        /// </summary>
        private readonly double splitedFrameValue = 4;

        /// <summary>
        /// Length in seconds of the page slide animations run by AnimateOnTabItemClick and
        /// NavigateTabItemWithAnimation.
        /// </summary>
        private readonly double keyframeAnimationDuration = 0.3;

        /// <summary>
        /// NoHeader makes UpdateTabItemFrame give the header a height of 0, so the content fills
        /// the whole view.
        /// </summary>
        private TabDisplayMode displayMode = TabDisplayMode.Text;

        /// <summary>
        /// Read only by HandlePanGesture. When false, pans are ignored and pages change only
        /// through header taps or SelectedIndex.
        /// </summary>
        private bool enableSwiping = true;

        /// <summary>
        /// Length in seconds of the collapse animation HitTest runs on the overflow popup.
        /// </summary>
        private readonly double overflowPopupDuration = 0.1;

        /// <summary>
        /// Occurs when selection changes.
        /// </summary>
        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        /// <summary>
        /// Raised with a CancelEventArgs through RaiseOverflowButtonTapped or
        /// OnOverflowButtonTapped.
        /// </summary>
        public event EventHandler<CancelEventArgs> OverflowButtonTapped;

        /// <summary>
        /// Raised by RaiseCenterButtonTapped, and by OnCenterButtonTapped, which passes its
        /// CancelEventArgs as the EventArgs.
        /// </summary>
        public event EventHandler<EventArgs> CenterButtonTapped;

        /// <summary>
        /// Raised by RaiseTabItemTapped and OnTabItemTapped. Both only invoke handlers when at
        /// least one is attached.
        /// </summary>
        public event EventHandler<TabItemTappedEventArgs> TabItemTapped;

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reset to 0 in UpdateTabHeaderFrame, then raised by one in drop-down mode for each header
        /// that fits before the overflow button. After a drop-down layout it holds the count of
        /// visible headers.
        /// </summary>
        internal int overFlowPopupIndex;

        /// <summary>
        /// HandlePanGesture compares the runtime type name of the view under the finger against
        /// this name and overflowText. A pan that starts on a header or on the overflow button
        /// therefore never swipes the content.
        /// </summary>
        private const string tabHeaderViewText = "TabHeaderView";

        private const string overflowText = "OverFlowButton";

        /// <summary>
        /// One shared instance that is passed to TabItemTapped handlers.
        /// </summary>
        internal TabItemTappedEventArgs TabItemTappedEventArgs = new TabItemTappedEventArgs();

        /// <summary>
        /// One shared instance. TriggerSelectionChanged overwrites Index and Name before each
        /// raise, so a handler that keeps the object sees it change later.
        /// </summary>
        internal SelectionChangedEventArgs SelectionChangedEventArgs = new SelectionChangedEventArgs();

        /// <summary>
        /// Replaced through the Items setter, which also moves the CollectionChanged subscription
        /// to the new collection.
        /// </summary>
        private TabItemCollection items = new TabItemCollection();

        /// <summary>
        /// Length in seconds of the selection strip move in AnimateSelectedTab.
        /// </summary>
        private readonly double animationDuration = 0.2;

        /// <summary>
        /// With tabViewHeight, this sets the 300 by 200 frame Initialize gives the view before any
        /// layout.
        /// </summary>
        private readonly int tabViewWidth = 300;

        private readonly int tabViewHeight = 200;

        /// <summary>
        /// Copied to tabHeader.BackgroundColor in Initialize and in the TabHeaderBackgroundColor
        /// setter.
        /// </summary>
        private UIColor tabHeaderBackgroundColor = UIColor.Clear;

        private SelectionIndicatorSettings selectionIndicatorSettings = new SelectionIndicatorSettings();

        /// <summary>
        /// Tag given to the overflow button in AddOverFlowButton. Header tags count up from 1.
        /// </summary>
        private readonly int overflowTag = 1000;

        /// <summary>
        /// Initial header height in Initialize. HandleAction also uses it to place the collapsed
        /// overflow popup.
        /// </summary>
        private readonly int tabHeaderHeight = 20;

        /// <summary>
        /// Static and added to every header tag in AddTabHeaderView. This class never assigns it,
        /// so tags run 1 to Items.Count, which matches the SelectedIndex + 1 lookups elsewhere.
        /// </summary>
        private static int tagOffset;

        /// <summary>
        /// Header height used when the header is shown, and the height of each header frame in
        /// every overflow layout.
        /// </summary>
        private double tabHeight = 60;

        /// <summary>
        /// Header width in Scroll and DropDown modes when VisibleHeaderCount gives no width.
        /// </summary>
        private double tabWidth = 80;

        private OverflowButtonSettings overflowButtonSettings = new OverflowButtonSettings();

        private CenterButtonSettings centerButtonSettings = new CenterButtonSettings();

        /// <summary>
        /// Number of headers placed left of the center button in center-button mode. The rest go to
        /// its right.
        /// </summary>
        private int centerTabItemIndex;

        /// <summary>
        /// True only around the AnimateKeyframes call in NavigateTabItemWithAnimation. It steers
        /// HandleAction to the swipe branch, which uses position.
        /// </summary>
        private bool isTouchInvoled = false;

        /// <summary>
        /// Target x for the outgoing page in a tap animation. AnimateOnTabItemClick sets it to plus
        /// or minus the content width.
        /// </summary>
        private double updatedPositionOnClick = 0;

        private TabHeaderPosition tabHeaderPosition;

        /// <summary>
        /// Target x for the outgoing page when a swipe ends. NavigateTabItemWithAnimation sets it.
        /// </summary>
        private double position = 0;

        private int selectedIndex;

        /// <summary>
        /// True only around HitTest's Animate call. It makes HandleAction collapse the overflow
        /// popup and leave the pages alone.
        /// </summary>
        private bool isOverflowMode;

        /// <summary>
        /// Compares the view's semantic content attribute with left-to-right. UpdateFlowDirection
        /// uses it to decide whether to mirror the view.
        /// </summary>
        internal bool IsLTRLayoutDirection
        {
            get
            {
                return GetUserInterfaceLayoutDirection(SemanticContentAttribute) == UIUserInterfaceLayoutDirection.LeftToRight;
            }
        }

        /// <summary>
        /// Width of one header, set by the mode layout methods. AnimateSelectedTab reuses it to
        /// place the selection strip.
        /// </summary>
        private double defaultTabHeaderWidth = 0;

        /// <summary>
        /// Holds the pan velocity read when a pan begins.
        /// </summary>
        private CGPoint swipeLocation;

        private UIPanGestureRecognizer panGesture;

        /// <summary>
        /// One of the two page containers. The names don't say which one is shown: currentTabIndex
        /// 0 makes selectedTabItem the current page and 1 makes unselectedTabItem current.
        /// </summary>
        private ContentControl selectedTabItem;

        private ContentControl unselectedTabItem;

        private CenterButtonRenderer centerButtonRenderer;

        /// <summary>
        /// Recreated by every CreateTabHeader and sent to the back of tabHeader, so it is subview 0
        /// and the header of item i is subview i + 1.
        /// </summary>
        private SelectionStrip selectionStrip;

        /// <summary>
        /// The item Content most recently placed into a container.
        /// </summary>
        private UIView tabItemContentView;

        /// <summary>
        /// Holds the page containers. It is sized beside the header by UpdateTabItemFrame and clips
        /// its pages, so a page slid off to the side is not drawn.
        /// </summary>
        private UIView contentView;

        private OverFlowButton overFlowButton;

        /// <summary>
        /// Scroll view that holds the selection strip, the headers and the overflow button. In
        /// scroll mode its content can be wider than its frame.
        /// </summary>
        private UIScrollView tabHeader;

        /// <summary>
        /// Either 0 or 1. It picks which container is the current page, and MoveToNext,
        /// MoveToPrevious and NavigateTabItemWithAnimation flip it.
        /// </summary>
        private int currentTabIndex;

        /// <summary>
        /// Zero-based index of the tapped header. UpdateOnNavigationButtonClick sets it, and
        /// GetTabItemIndex returns it while isTouchInteracted is true.
        /// </summary>
        private int clickedIndex;

        /// <summary>
        /// Header height worked out by UpdateTabItemFrame: TabHeight, or 0 in NoHeader mode.
        /// </summary>
        private double defaultTabHeaderHeight = 0;

        /// <summary>
        /// True when a tap targets a lower index, and cleared at the start of each pan. When true,
        /// UpdateTabItemFrame takes its backward branch and the tap animation slides the outgoing
        /// page to the right.
        /// </summary>
        private bool canSwipeFromLeft;

        /// <summary>
        /// Set by MoveForward when it wraps from the last item to the first. It makes
        /// GetTabItemIndex return 0.
        /// </summary>
        private bool isIndexChanged = false;

        /// <summary>
        /// True while UpdateOnNavigationButtonClick runs. It stops the SelectedIndex setter from
        /// rebuilding the page and makes GetTabItemIndex use clickedIndex. TouchesBegan also clears
        /// it.
        /// </summary>
        private bool isTouchInteracted = false;

        /// <summary>
        /// True when unselectedTabItem is the page on screen. UpdateTabItemFrame uses it to decide
        /// which container gets the current content and which gets the incoming content.
        /// </summary>
        private bool IsTabItemChanged;

        /// <summary>
        /// With isSwipedRight, this records the direction of the latest pan movement.
        /// UpdateOnAnimationEnds uses it to step SelectedIndex and to choose which header to scroll
        /// into view.
        /// </summary>
        private bool isSwipedLeft;

        private bool isSwipedRight;

        /// <summary>
        /// Set by UpdateTabItemFrame when there is no neighbour in the swipe direction (forward
        /// from the last item, backward from the first). Drag updates and the end animation are
        /// then skipped.
        /// </summary>
        private bool isImageSwiped;

        /// <summary>
        /// True when a swipe ended too short and the pages snap back. UpdateOnAnimationEnds then
        /// leaves SelectedIndex as it is.
        /// </summary>
        private bool isAnimated;

        /// <summary>
        /// Index MoveForward starts from. LoopForward slides only at the position after it.
        /// </summary>
        private int currentTabItemIndex;

        /// <summary>
        /// Backs CanRestrictLayoutSubviewsUpdate, which turns off the rebuild that LayoutSubviews
        /// does on every pass.
        /// </summary>
        private bool canRestrictLayoutSubviewsUpdate;

        private UIView centerButtonView;

        /// <summary>
        /// Picks which of the three header layouts UpdateTabHeaderFrame runs.
        /// </summary>
        private OverflowMode overflowMode;

        /// <summary>
        /// Null means each header is TabWidth wide. Otherwise the width is split into this many
        /// headers.
        /// </summary>
        private int? visibleHeaderCount;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SfTabView" /> class.
        /// </summary>
        public SfTabView(nint handle): base(handle)
        {
            // This constructor is used when the native side creates the view from a handle.
            // Initialize runs first, so contentView and tabHeader exist before the sample items
            // below are assigned.
            this.Initialize();
            // Assigning through the setter hooks CollectionChanged and, because the count is above
            // 0, builds the headers and the first page for the three sample items.
            this.Items = new TabItemCollection() 
            { 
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
            // The license check here runs after setup. In the default constructor it runs before
            // Initialize.
            this.ValidateLicenseKey();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SfTabView" /> class.
        /// </summary>
        public SfTabView()
        {
            // No sample items are added here, so Items stays as the empty collection Initialize
            // assigns until the caller sets it.
            this.ValidateLicenseKey();
            this.Initialize();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the height of the tab.
        /// </summary>
        /// <value>The height of the tab.</value>
        [Export("TabHeight")]
        [Browsable(true)]
        public double TabHeight
        {
            get
            {
                return this.tabHeight;
            }
            set
            {
                // Only the field changes and PropertyChanged is raised. The new height is applied
                // the next time the header is rebuilt, for example in LayoutSubviews.
                this.tabHeight = value;
                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the width of the tab.
        /// </summary>
        /// <value>The width of the tab.</value>
        [Export("TabWidth")]
        [Browsable(true)]
        public double TabWidth
        {
            get
            {
                return this.tabWidth;
            }
            set
            {
                // As with TabHeight, the width is used on the next header rebuild in Scroll or
                // DropDown mode when VisibleHeaderCount is null.
                this.tabWidth = value;
                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the header display fashion, it can be Image, Text, ImageWithText or NoHeader.
        /// </summary>
        /// <value>The display mode.</value>
        [Export("DisplayMode")]
        [Browsable(true)]
        public TabDisplayMode DisplayMode
        {
            get
            {
                return this.displayMode;
            }
            set
            {
                // UpdateTabItems re-sizes the header and content for the new mode. NoHeader
                // collapses the header to height 0.
                this.displayMode = value;
                this.RaiseOnPropertyChanged();
                this.UpdateTabItems();
            }
        }

        /// <summary>
        /// Gets or sets the layout that will be applied to the SfTabView, when the whole tabitem is not capable to display
        /// </summary>
        /// <value>The layout</value>
        [Export("OverflowMode")]
        [Browsable(true)]
        public OverflowMode OverflowMode
        {
            get
            {
                return this.overflowMode;
            }
            set
            {
                // UpdateTabItems re-runs UpdateTabHeaderFrame, which lays out the headers for the
                // newly chosen mode.
                this.overflowMode = value;
                this.UpdateTabItems();
                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the overflow properties.
        /// </summary>
        /// <value>The overflow properties.</value>
        public OverflowButtonSettings OverflowButtonSettings
        {
            get
            {
                return this.overflowButtonSettings;
            }
            set
            {
                this.overflowButtonSettings = value;
                // Removing the handler before adding it keeps a single subscription when the same
                // settings object is assigned again.
                if (this.overflowButtonSettings != null)
                {
                    this.overflowButtonSettings.PropertyChanged -= this.OverflowButtonSettings_PropertyChanged;
                    this.overflowButtonSettings.PropertyChanged += this.OverflowButtonSettings_PropertyChanged;
                }

                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the center properties.
        /// </summary>
        /// <value>The center properties.</value>
        public CenterButtonSettings CenterButtonSettings
        {
            get
            {
                return this.centerButtonSettings;
            }
            set
            {
                this.centerButtonSettings = value;
                if (this.centerButtonSettings != null)
                {
                    // Same remove-then-add pattern as the other settings setters, so the handler
                    // runs once per change.
                    this.centerButtonSettings.PropertyChanged -= this.CenterButtonSettings_PropertyChanged;
                    this.centerButtonSettings.PropertyChanged += this.CenterButtonSettings_PropertyChanged;
                }

                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets an integer value that represents the number of header to be displayed in the view currently.
        /// </summary>
        /// <value>The visible header count.</value>
        public int? VisibleHeaderCount
        {
            get
            {
                return this.visibleHeaderCount;
            }
            set
            {
                // Scroll mode divides the full width by this count and drop-down mode divides the
                // width minus the overflow button. A 320-wide view with a count of 4 gives 80 in
                // Scroll mode, and with a 40-wide overflow button gives 70 in DropDown mode.
                this.visibleHeaderCount = value;
                this.UpdateTabItems();
                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the selection indicator properties
        /// </summary>
        /// <value>The selection indicator properties.</value>
        public SelectionIndicatorSettings SelectionIndicatorSettings
        {
            get
            {
                return this.selectionIndicatorSettings;
            }
            set
            {
                this.selectionIndicatorSettings = value;
                if (this.selectionIndicatorSettings != null)
                {
                    this.selectionIndicatorSettings.PropertyChanged -= this.SelectionIndicatorSettings_PropertyChanged;
                    this.selectionIndicatorSettings.PropertyChanged += this.SelectionIndicatorSettings_PropertyChanged;
                }

                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the header position, it can be be top or bottom.
        /// </summary>
        /// <value>The tab header position.</value>
        [Export("TabHeaderPosition")]
        [Browsable(true)]
        public TabHeaderPosition TabHeaderPosition
        {
            get
            {
                return this.tabHeaderPosition;
            }

            set
            {
                // Only an actual change moves the header to the other edge and resizes the content
                // area.
                if (this.tabHeaderPosition != value)
                {
                    this.tabHeaderPosition = value;
                    this.UpdateTabItemFrame();
                    this.RaiseOnPropertyChanged();
                    this.SetNeedsDisplay();
                }
            }
        }

        /// <summary>
        /// Gets or sets background color of SfTabView.
        /// </summary>
        /// <value>The tab header background color.</value>
        [Export("TabHeaderBackgroundColor")]
        [Browsable(true)]
        public UIColor TabHeaderBackgroundColor
        {
            get
            {
                return this.tabHeaderBackgroundColor;
            }

            set
            {
                if (this.tabHeaderBackgroundColor != value)
                {
                    this.tabHeaderBackgroundColor = value;
                    // The header may not exist yet when this runs. Initialize copies the color
                    // when it creates the header.
                    if (this.tabHeader != null)
                    {
                        this.tabHeader.BackgroundColor = this.TabHeaderBackgroundColor;
                    }

                    this.RaiseOnPropertyChanged();
                    this.SetNeedsDisplay();
                }
            }
        }

        /// <summary>
        /// Gets or sets the view of center button.
        /// </summary>
        /// <value>The center button view.</value>
        public UIView CenterButtonView
        {
            get
            {
                return this.centerButtonView;
            }

            set
            {
                // A new view triggers a full header rebuild through CreateTabHeader.
                if (this.centerButtonView != value)
                {
                    this.centerButtonView = value;
                    this.CreateTabHeader();
                    this.RaiseOnPropertyChanged();
                    this.SetNeedsDisplay();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether swiping is enabled or disabled
        /// </summary>
        /// <value><c>true</c> if enable swiping; otherwise, <c>false</c></value>
        public bool EnableSwiping
        {
            get
            {
                return this.enableSwiping;
            }

            set
            {
                if (this.enableSwiping != value)
                {
                    // Only the flag and a redraw change. HandlePanGesture reads the flag on the
                    // next pan.
                    this.enableSwiping = value;
                    this.SetNeedsDisplay();
                }
            }
        }

        /// <summary>
        /// Gets or sets the collection of tab items.
        /// </summary>
        /// <value>The items.</value>
        public TabItemCollection Items
        {
            get
            {
                return this.items;
            }
            set
            {
                if (this.items != value)
                {
                    this.items = value;
                    if (this.items != null)
                    {
                        // The subscription is moved to the new collection. Removing first keeps a
                        // single handler if the collection is assigned again.
                        this.items.CollectionChanged -= this.Items_CollectionChanged;
                        this.items.CollectionChanged += this.Items_CollectionChanged;

                        // The index is clamped before anything is built, so NavigateTabItem
                        // indexes inside the new collection. A selection of 4 with a new 3-item
                        // collection becomes 0.
                        if (this.items.Count <= this.SelectedIndex)
                        {
                            this.SelectedIndex = 0;
                        }

                        // A non-empty collection rebuilds the header row and the current page at
                        // once.
                        if (this.items.Count > 0)
                        {
                            this.CreateTabHeader();
                            this.NavigateTabItem();
                        }
                        else if (this.Subviews != null)
                        {
                            // An empty collection clears the header and the content container and
                            // removes every other subview of the control.
                            foreach (var subview in this.Subviews)
                            {
                                if (subview == this.contentView || subview == this.tabHeader)
                                {
                                    // The header and content container stay attached to the
                                    // control but lose all their children.
                                    this.RemoveFromParentview(subview);
                                }
                                else
                                {
                                    subview.RemoveFromSuperview();
                                }
                            }
                        }
                    }

                    this.RaiseOnPropertyChanged();
                    this.SetNeedsDisplay();
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected index.
        /// </summary>
        /// <value>The index of the selected.</value>
        [Export("SelectedIndex")]
        [Browsable(true)]
        public int SelectedIndex
        {
            get
            {
                return this.selectedIndex;
            }
            set
            {
                if (this.selectedIndex != value)
                {
                    // The field is stored and SelectionChanged is raised before the range check
                    // below. A negative value, or one at or past Items.Count, is then reset to 0
                    // by a nested set, which raises SelectionChanged a second time, for index 0.
                    this.selectedIndex = value;
                    this.TriggerSelectionChanged();
                    // During a header tap, UpdateOnNavigationButtonClick has already filled and
                    // slid the pages, so the page is not rebuilt here.
                    if (!this.isTouchInteracted && this.Items.Count > 0 &&
                        this.selectedIndex >= 0 && this.selectedIndex < this.Items.Count)
                    {
                        this.NavigateTabItem();
                    }

                    // This check runs after the event and the possible page rebuild, so an
                    // out-of-range value is reported once before it is reset to 0.
                    if (this.Items != null)
                    {
                        if (this.selectedIndex >= this.Items.Count || this.selectedIndex < 0)
                        {
                            this.SelectedIndex = 0;
                        }
                    }
                    
                    // Runs on every change, including tap navigation, so the selection strip
                    // follows the selected header.
                    this.AnimateSelectedTab();
                    this.SetNeedsDisplay();
                }
            }
        }

        /// <summary>
        /// When true, LayoutSubviews keeps the current header and page instead of rebuilding them.
        /// </summary>
        internal bool CanRestrictLayoutSubviewsUpdate
        {
            get
            {
                return this.canRestrictLayoutSubviewsUpdate;
            }

            set
            {
                this.canRestrictLayoutSubviewsUpdate = value;
            }
        }
        #endregion

        #region Override Methods
        public override void TouchesBegan(NSSet touches, UIEvent evt)
        {
            // Clears the tap and wrap flags at the start of a touch, so a later selection change
            // rebuilds the page and does not reuse a stale clickedIndex.
            this.isTouchInteracted = false;
            this.isIndexChanged = false;
        }

        public override void TouchesEnded(NSSet touches, UIEvent evt)
        {
        }

        public override void AwakeFromNib()
        {
            // Views loaded from a nib also go through the license check.
            base.AwakeFromNib();
            this.ValidateLicenseKey();
        }

        public override void LayoutSubviews()
        {
            base.LayoutSubviews();
            // Unless turned off through CanRestrictLayoutSubviewsUpdate, each layout pass rebuilds
            // the whole header row and a fresh page container. This is how frame and orientation
            // changes reach the tab layout.
            if (!this.canRestrictLayoutSubviewsUpdate)
            {
                if (this.Items != null)
                {
                    if (this.Items.Count > 0)
                    {
                        this.CreateTabHeader();
                        this.NavigateTabItem();
                    }
                }
            }
        }

        public override UIView HitTest(CGPoint point, UIEvent uievent)
        {
            // A touch outside the open overflow popup collapses it, and the touch still goes on to
            // the normal hit test.
            if (this.overFlowButton != null && this.overFlowButton.PopupMenu != null && !this.overFlowButton.PopupMenu.Hidden)
            {
                if (!this.overFlowButton.PopupMenu.Frame.Contains(point))
                {
                    this.isOverflowMode = true;
                    // The flag set just before this call makes HandleAction shrink the popup to a
                    // zero-size frame at the right edge. AnimationEnd then hides it.
                    UIView.Animate(
                        this.overflowPopupDuration,
                        0,
                        UIViewAnimationOptions.CurveEaseIn,
                        this.HandleAction,
                        this.AnimationEnd);

                    this.isOverflowMode = false;
                }
            }

            // The base hit test runs whether or not the popup was closed, so the touch still
            // reaches the view under it.
            return base.HitTest(point, uievent);
        }

        #endregion

        #region RaiseCallbacks
        /// <summary>
        /// return true, when SelectionChanged event can be triggered.
        /// </summary>
        /// <returns>true/false</returns>
        internal bool CanTriggerSelectionChangedEvent()
        {
            // True when at least one SelectionChanged handler is attached.
            if (this.SelectionChanged != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Raise the SelectionChanged event.
        /// </summary>
        /// <param name="args">event args</param>
        internal virtual void RaiseSelectionChanged(SelectionChangedEventArgs args)
        {
            // Handlers receive this control as sender and the shared args object.
            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, args);
            }
        }

        /// <summary>
        /// return true, when association can be set 
        /// </summary>
        /// <returns><c>true</c>, if overflowbutton tapped event  was caned, <c>false</c> otherwise.</returns>
        internal bool CanTriggerOverflowButtonTappedEvent()
        {
            // True when at least one OverflowButtonTapped handler is attached.
            if (this.OverflowButtonTapped != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Raise the On OverflowButtonTapped
        /// </summary>
        /// <param name="args">event args</param>
        internal virtual void RaiseOverflowButtonTapped(CancelEventArgs args)
        {
            if (this.OverflowButtonTapped != null)
            {
                this.OverflowButtonTapped(this, args);
            }
        }

        /// <summary>
        /// return true, when association can be set 
        /// </summary>
        /// <returns><c>true</c>, if centerbutton tapped event  was caned, <c>false</c> otherwise.</returns>
        internal bool CanTriggerCenterButtonTappedEvent()
        {
            // True when at least one CenterButtonTapped handler is attached.
            if (this.CenterButtonTapped != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Raise the On CenterButtonTapped
        /// </summary>
        /// <param name="args">event args</param>
        internal virtual void RaiseCenterButtonTapped(EventArgs args)
        {
            if (this.CenterButtonTapped != null)
            {
                this.CenterButtonTapped(this, args);
            }
        }

        /// <summary>
        /// return true, when association can be set 
        /// </summary>
        /// <returns><c>true</c>, if TabItemTappedEvent was caned, <c>false</c> otherwise.</returns>
        internal bool CanTriggerTabItemTappedEvent()
        {
            // True when at least one TabItemTapped handler is attached.
            if (this.TabItemTapped != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Raise the TabItemTapped
        /// </summary>
        /// <param name="args">event args</param>
        internal virtual void RaiseTabItemTapped(TabItemTappedEventArgs args)
        {
            if (this.TabItemTapped != null)
            {
                this.TabItemTapped(this, args);
            }
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// To move the SelectedTabItem to the next tab item.
        /// </summary>
        internal void MoveToNext()
        {
            // Flips the current container between 0 and 1, the same as MoveToPrevious. Direction
            // comes from the frames UpdateTabItemFrame sets, not from this method.
            this.currentTabIndex = this.currentTabIndex != 0 ? 0 : 1;
        }

        /// <summary>
        /// To move the SelectedTabItem to the previous tab item.
        /// </summary>
        internal void MoveToPrevious()
        {
            // Identical flip to MoveToNext: 0 becomes 1 and 1 becomes 0.
            this.currentTabIndex = this.currentTabIndex != 0 ? 0 : 1;
        }

        /// <summary>
        /// Updating tab header and content layout
        /// </summary>
        internal void Update()
        {
            // Rebuilds the header, detaches both page containers and creates the current page
            // again. An empty collection leaves everything as it is.
            if (this.Items.Count > 0)
            {
                this.CreateTabHeader();
                this.RemoveViewFromParent();
                this.NavigateTabItem();
            }
        }

        /// <summary>
        /// Simulate Move to next or move to previous all tab items
        /// </summary>
        /// <param name="tagValue">The item position where user wants to navigate</param>
        internal void UpdateOnNavigationButtonClick(int tagValue)
        {
            // tagValue is the header's tag, so it is one above the item index: tag 3 gives
            // clickedIndex 2.
            this.isTouchInteracted = true;
            int selectedIndex = 0;
            this.clickedIndex = tagValue - 1;
            // A lower target slides the pages to the right. An equal or higher target slides them
            // to the left.
            if (this.clickedIndex < this.SelectedIndex)
            {
                this.canSwipeFromLeft = true;
            }
            else
            {
                this.canSwipeFromLeft = false;
            }

            // Tapping the header that is already selected does nothing apart from clearing the
            // flag at the end.
            if (this.SelectedIndex != this.clickedIndex)
            {
                // The loop leaves selectedIndex equal to clickedIndex when that index is in range.
                // Otherwise it stays 0, so tag 5 with 3 items selects item 0.
                for (int i = 0; i < this.Items.Count; i++)
                {
                    if (i == tagValue - 1)
                    {
                        selectedIndex = i;
                    }
                }

                // Only the negative sign of this value matters. Because isTouchInteracted is set,
                // the incoming page gets clickedIndex's content, and canSwipeFromLeft decides the
                // branch.
                this.UpdateTabItemFrame((-this.Frame.Size.Width) / this.splitedFrameValue);
                // Slides the outgoing page off and the incoming page to x 0, then removes the
                // outgoing container.
                this.AnimateOnTabItemClick();
                // Raises SelectionChanged and moves the strip. The page is not rebuilt because
                // isTouchInteracted is still true.
                this.SelectedIndex = selectedIndex;
            }

            // Cleared after the selection update, so later programmatic changes rebuild the page
            // again.
            this.isTouchInteracted = false;
        }

        /// <summary>
        /// To trigger the TabItemTappedEvent and update the EventArgs with the TabItemTappedEventArgs
        /// </summary>
        /// <param name="args">The tabitems tapped event args</param>
        internal void OnTabItemTapped(TabItemTappedEventArgs args)
        {
            // Same effect as RaiseTabItemTapped, but not virtual.
            if (this.TabItemTapped != null)
            {
                this.TabItemTapped(this, args);
            }
        }

        /// <summary>
        /// To OverflowButtonTapped event.
        /// </summary>
        /// <param name="args">The event args.</param>
        internal void OnOverflowButtonTapped(CancelEventArgs args)
        {
            // Same effect as RaiseOverflowButtonTapped, but not virtual.
            if (this.OverflowButtonTapped != null)
            {
                this.OverflowButtonTapped(this, args);
            }
        }

        /// <summary>
        /// Updates the direction of the UIView according to the FlowDirection
        /// </summary>
        internal void UpdateFlowDirection()
        {
            // Right-to-left layout mirrors the whole control, which reverses the header order.
            // contentView is mirrored a second time, so as a child of the mirrored view its
            // content shows unmirrored.
            if (!this.IsLTRLayoutDirection)
            {
                this.Transform = CGAffineTransform.MakeScale(-1, 1);
                this.contentView.Transform = CGAffineTransform.MakeScale(-1, 1);
            }
        }

        /// <summary>
        /// To CenterButtonTapped event.
        /// </summary>
        /// <param name="args">The event args.</param>
        internal void OnCenterButtonTapped(CancelEventArgs args)
        {
            // CancelEventArgs derives from EventArgs, so it can be passed to the
            // CenterButtonTapped handlers.
            if (this.CenterButtonTapped != null)
            {
                this.CenterButtonTapped(this, args);
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Dispose all resources
        /// </summary>
        /// <param name="disposing">disposing condition</param>
        protected override void Dispose(bool disposing)
        {
            // Invoking base class implementation of Dispose
            base.Dispose(disposing);
            // Managed clean-up only runs for explicit disposal. It detaches the indicator settings
            // handler and then removes and disposes each child view.
            if (disposing)
            {
                if (this.SelectionIndicatorSettings != null)
                {
                    this.SelectionIndicatorSettings.PropertyChanged -= this.SelectionIndicatorSettings_PropertyChanged;
                }

                foreach (var view in Subviews)
                {
                    view.RemoveFromSuperview();
                    view.Dispose();
                }

                if (this.selectionStrip != null)
                {
                    this.selectionStrip.RemoveFromSuperview();
                    this.selectionStrip.Dispose();
                }

                if (this.overFlowButton != null)
                {
                    this.overFlowButton.RemoveFromSuperview();
                    this.overFlowButton.Dispose();
                    this.overFlowButton = null;
                }

                if (this.selectedTabItem != null)
                {
                    this.selectedTabItem.RemoveFromSuperview();
                    this.selectedTabItem.Dispose();
                }

                if (this.unselectedTabItem != null)
                {
                    this.unselectedTabItem.RemoveFromSuperview();
                    this.unselectedTabItem.Dispose();
                }

                // Only the reference is cleared. The recognizer stays registered on the view.
                if (this.panGesture != null)
                {
                    this.panGesture = null;
                }
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Raises the on property changed.
        /// </summary>
        /// <param name="propertyName">Property name.</param>
        protected virtual void RaiseOnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // CallerMemberName fills in the calling property's name, so each setter reports itself
            // without passing a string.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Hides the overflow popup menu when its closing animation ends.
        /// </summary>
        private void AnimationEnd()
        {
            // Completion of HitTest's collapse animation. Hiding the popup here, after it has
            // shrunk, makes it vanish only once the animation is done.
            if (this.overFlowButton != null && this.overFlowButton.PopupMenu != null)
            {
                this.overFlowButton.PopupMenu.Hidden = true;
            }
        }

        /// <summary>
        /// Occurs when overflow button settings property changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void OverflowButtonSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A settings change only redraws the existing button. Its frame is updated on the next
            // drop-down layout.
            if (this.overFlowButton != null)
            {
                this.overFlowButton.SetNeedsDisplay();
            }
        }

        /// <summary>
        /// Occurs when center button settings property changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void CenterButtonSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only corner radius and border are refreshed on a change. Background color is applied
            // when AddCenterButton creates the renderer.
            if (this.centerButtonRenderer != null)
            {
                this.centerButtonRenderer.Layer.CornerRadius = (nfloat)this.CenterButtonSettings.CornerRadius;
                this.centerButtonRenderer.Layer.BorderColor = this.CenterButtonSettings.BorderColor.CGColor;
                this.centerButtonRenderer.Layer.BorderWidth = (nfloat)this.CenterButtonSettings.BorderThickness;
                this.centerButtonRenderer.SetNeedsDisplay();
            }
        }

        /// <summary>
        /// To Trigger the SelectionChanged events with the current index.
        /// </summary>
        private void TriggerSelectionChanged()
        {
            // Does nothing when no handler is attached, so the shared args are not touched then.
            if (this.CanTriggerSelectionChangedEvent() && this.SelectionChangedEventArgs != null)
            {
                this.SelectionChangedEventArgs.Index = this.SelectedIndex;

                if (this.Items != null)
                {
                    // Name is updated only for an index inside Items. For an out-of-range index
                    // the args keep the previous Name while Index holds the new value.
                    if (this.Items.Count > this.SelectedIndex)
                    {
                        this.SelectionChangedEventArgs.Name = this.Items[this.SelectedIndex].Title;
                    }
                }

                this.RaiseSelectionChanged(this.SelectionChangedEventArgs);
            }
        }

        /// <summary>
        /// Handles the change in SfTabView when SelectedIndex is changed.
        /// </summary>
        private void AnimateSelectedTab()
        {
            // Moves the strip inside an animation using the layout of the current mode. The
            // completion then marks as selected only the header whose tag equals SelectedIndex +
            // 1.
            if (this.Items != null)
            {
                UIView.Animate(animationDuration, () =>
                {
                    if (this.Items.Count > 0)
                    {
                        if (this.OverflowMode == OverflowMode.DropDown)
                        {
                            // The strip covers the selected header only if that header fits before
                            // the overflow button. With 70-wide headers, a 320-wide header and a
                            // 40-wide button, index 3 ends at 280 and fits, while index 4 ends at
                            // 350 and the strip collapses to zero width at the right edge.
                            if ((this.defaultTabHeaderWidth * (this.SelectedIndex + 1)) <=
                                this.tabHeader.Frame.Width - this.OverflowButtonSettings.Width)
                            {
                                this.selectionStrip.Frame = new CGRect(
                                    this.SelectedIndex * this.defaultTabHeaderWidth,
                                    0,
                                    this.defaultTabHeaderWidth,
                                    this.tabHeader.Frame.Height);
                            }
                            else
                            {
                                this.selectionStrip.Frame = new CGRect(
                                    this.tabHeader.Frame.Width,
                                    0,
                                    0,
                                    this.tabHeader.Frame.Height);
                            }
                        }
                        else if (this.OverflowMode == OverflowMode.Scroll)
                        {
                            // Scroll mode spaces headers evenly, so the strip position is simply
                            // index times header width.
                            this.selectionStrip.Frame = new CGRect(
                                this.SelectedIndex * this.defaultTabHeaderWidth,
                                0,
                                this.defaultTabHeaderWidth,
                                this.tabHeader.Frame.Height);
                        }
                        else
                        {
                            // Center-button headers have unequal widths, so the strip copies the
                            // real frame of subview SelectedIndex + 1 (subview 0 is the strip
                            // itself).
                            this.selectionStrip.Frame = new CGRect(
                            this.tabHeader.Subviews[this.SelectedIndex + 1].Frame.X,
                            0,
                            this.tabHeader.Subviews[this.SelectedIndex + 1].Frame.Width,
                            this.tabHeader.Frame.Height);
                        }
                    }
                },
                () =>
                {
                    // Runs after the strip animation, so the header highlight switches when the
                    // strip arrives.
                    if (this.tabHeader != null &&
                        this.tabHeader.Subviews != null &&
                        this.tabHeader.Subviews.Length > 0)
                    {
                        foreach (var view in this.tabHeader.Subviews)
                        {
                            if (view is TabHeaderView)
                            {
                                ((TabHeaderView)view).IsSelected = view.Tag == this.SelectedIndex + 1;
                            }
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Handles the PropertyChanged event of the SelectionIndicatorSettings control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void SelectionIndicatorSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only SelectionStrip subviews are redrawn, so header views don't repaint for
            // indicator changes.
            if (this.tabHeader != null &&
                this.tabHeader.Subviews != null &&
                this.tabHeader.Subviews.Length > 0)
            {
                foreach (var view in this.tabHeader.Subviews)
                {
                    if (view is SelectionStrip)
                    {
                        view.SetNeedsDisplay();
                    }
                }
            }
        }

        /// <summary>
        /// Handles the change in SfTabView when the TabItem collection is changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.Items != null)
            {
                // Removing items can leave the selection past the end. It is reset to 0 before the
                // rebuild reads Items[SelectedIndex].
                if (this.Items.Count <= this.SelectedIndex)
                {
                    this.SelectedIndex = 0;
                }

                // An empty collection is not rebuilt here, so the header and page built for the
                // earlier items stay on screen.
                if (this.Items.Count > 0)
                {
                    // Frames are sized first so CreateTabHeader and NavigateTabItem size their
                    // views from the current frame.
                    this.UpdateTabItemFrame();
                    this.CreateTabHeader();
                    this.NavigateTabItem();
                }
            }
        }

        /// <summary>
        /// Creates the overflow button.
        /// </summary>
        private void InitializeOverflowButton()
        {
            // Created once, when the view is set up, with its title from the current overflow
            // settings. It keeps a zero frame until the drop-down layout places it.
            if (this.overflowButtonSettings != null)
            {
                this.overFlowButton =
                    new OverFlowButton(this, new SfTabItem() { Title = this.overflowButtonSettings.Title });
                this.overFlowButton.Frame = new CGRect(0, 0, 0, 0);
            }
        }

        /// <summary>
        /// To trigger the SelectionChanged event.
        /// </summary>
        /// <param name="args">The event args</param>
        private void OnSelectionChanged(SelectionChangedEventArgs args)
        {
            // Raises SelectionChanged directly, without the handler check or args update
            // TriggerSelectionChanged performs.
            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, args);
            }
        }

        /// <summary>
        /// To initialize tabview default values.
        /// </summary>
        private void Initialize()
        {
            // The frame is set first because the header and content frames below are computed from
            // it.
            this.Frame = new CGRect(
                0,
                0,
                (float)this.tabViewWidth,
                (float)this.tabViewHeight);
            // Assigned through the setter, so the indicator handler is attached.
            this.SelectionIndicatorSettings = new SelectionIndicatorSettings();
            // The empty collection goes through the setter, which attaches CollectionChanged and
            // builds nothing, since the count is 0.
            this.Items = new TabItemCollection();
            // The header starts as a 20-high strip along the bottom edge. UpdateTabItemFrame moves
            // and resizes it before any real layout.
            this.tabHeader = new UIScrollView()
            {
                Frame = new CGRect(
                0,
                this.Frame.Size.Height - this.tabHeaderHeight,
                this.Frame.Size.Width,
                this.tabHeaderHeight),
                BackgroundColor = this.TabHeaderBackgroundColor
            };
            this.contentView = new UIView()
            {
                Frame = this.Frame,
                BackgroundColor = UIColor.Clear,
                ClipsToBounds = true,
                UserInteractionEnabled = true
            };

            this.InitializeOverflowButton();
            // Only acts when Items has entries, so on this path it returns without building a
            // page.
            this.UpdateCurrentTabItemView();
            // contentView is added before tabHeader, so the header is drawn above the content
            // wherever the two overlap.
            this.Add(this.contentView);
            this.Add(this.tabHeader);
            // The pan recognizer is attached to the control itself, so drags anywhere on it reach
            // HandlePanGesture, which then checks what lies under the finger.
            this.InitializePanGesture();
            this.ClipsToBounds = true;
            this.UserInteractionEnabled = true;
        }

        /// <summary>
        /// Updates the tab header frame of center button mode.
        /// </summary>
        private void UpdateHeaderFrameOfCenterButtonMode()
        {
            if (this.centerButtonSettings != null)
            {
                this.overFlowButton.Hidden = this.overFlowButton != null;
                // Each side of the center button gets half the width minus half the button. A
                // 320-wide view with a 60-wide button gives 130 per side.
                this.defaultTabHeaderWidth = (this.Frame.Width / 2) - (this.CenterButtonSettings.Width / 2);
                if (this.tabHeader != null && this.Items != null)
                {
                    this.tabHeader.ContentSize = new CGSize(this.tabHeader.Frame.Size.Width, this.tabHeader.Frame.Size.Height);
                    this.tabHeader.ShowsHorizontalScrollIndicator = false;
                    // An odd count puts the extra header on the left side. Five items give 3 left
                    // and 2 right, and 4 items give 2 and 2.
                    if (this.Items.Count % 2 == 0)
                    {
                        this.centerTabItemIndex = this.Items.Count / 2;
                    }
                    else
                    {
                        this.centerTabItemIndex = (this.Items.Count / 2) + 1;
                    }

                    // The left headers share the left side equally. With 130 and 3 items each is
                    // about 43.3 wide.
                    var tabItemWidth = this.defaultTabHeaderWidth / this.centerTabItemIndex;

                    for (int count = 1; count <= this.centerTabItemIndex; count++)
                    {
                        var tabHeaderView = this.tabHeader.ViewWithTag(count) as TabHeaderView;
                        if (tabHeaderView != null)
                        {
                            tabHeaderView.Frame = new CGRect((count - 1) * tabItemWidth, 0, tabItemWidth, this.TabHeight);
                            tabHeaderView.SetNeedsLayout();
                        }
                    }

                    // The right headers share the other 130 and start just past the button. With 2
                    // items each is 65 wide, placed at 190 and 255 in a 320-wide view. With a
                    // single item this loop has nothing to place.
                    var lastTabItemWidth =
                            this.defaultTabHeaderWidth / (this.Items.Count - this.centerTabItemIndex);
                    var lastItemXPosition = (this.Frame.Width / 2) + (this.CenterButtonSettings.Width / 2);
                    double tempIndex = 0.0;
                    for (int count = this.centerTabItemIndex + 1; count <= this.Items.Count; count++)
                    {
                        var tabHeaderView = this.tabHeader.ViewWithTag(count) as TabHeaderView;
                        if (tabHeaderView != null)
                        {
                            tabHeaderView.Frame = new CGRect(
                                                            lastItemXPosition + (lastTabItemWidth * tempIndex),
                                                            0,
                                                            lastTabItemWidth,
                                                            this.TabHeight);
                            tabHeaderView.SetNeedsLayout();
                            tempIndex++;
                        }
                    }
                }

                if (this.centerButtonRenderer != null)
                {
                    // The button sits at the top edge when the header is on top and against the
                    // bottom edge otherwise. Its height comes from the settings, not from the
                    // header height.
                    var centerButtonYPosition = this.TabHeaderPosition == TabHeaderPosition.Top ? 0
                        : this.Frame.Height - this.CenterButtonSettings.Height;
                    this.centerButtonRenderer.Frame = new CGRect(
                        (this.Frame.Width / 2) - this.CenterButtonSettings.Width / 2,
                        centerButtonYPosition,
                        this.CenterButtonSettings.Width,
                        this.CenterButtonSettings.Height);
                }

                if (this.selectionStrip != null && this.Items != null && this.Items.Count > 0 && this.tabHeader.Subviews != null)
                {
                    // Uses subview SelectedIndex + 1 because the selection strip holds subview 0.
                    var selectedTabHeader = this.tabHeader.Subviews[this.SelectedIndex + 1];
                    if (selectedTabHeader != null)
                    {
                        this.selectionStrip.Frame = new CGRect(
                            selectedTabHeader.Frame.X,
                            0,
                            selectedTabHeader.Frame.Width,
                            this.tabHeader.Frame.Height);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the tab header frame of drop down mode.
        /// </summary>
        private void UpdateHeaderFrameOfDropDownMode()
        {
            if (this.centerButtonRenderer != null)
            {
                // Center and drop-down modes don't mix, so the center renderer stays hidden here.
                this.centerButtonRenderer.Hidden = true;
            }

            if (this.OverflowButtonSettings != null && this.tabHeader != null)
            {
                // With VisibleHeaderCount set, the width left of the overflow button is split by
                // that count. Otherwise each header is TabWidth wide.
                this.defaultTabHeaderWidth = this.VisibleHeaderCount != null ? ((this.Frame.Width - this.OverflowButtonSettings.Width) / (double)this.VisibleHeaderCount) : this.TabWidth;
                // Content size equals the frame, so this mode does not scroll and the extra
                // headers go behind the overflow button.
                this.tabHeader.ContentSize = new CGSize(
                    this.tabHeader.Frame.Size.Width,
                    this.tabHeader.Frame.Size.Height);
                this.tabHeader.ShowsHorizontalScrollIndicator = false;
                // Left edge of the overflow button, which is also the limit a visible header must
                // end before.
                var hiddenItemXPosition = this.tabHeader.Frame.Width - this.OverflowButtonSettings.Width;
                for (int i = 1; i <= this.Items.Count; i++)
                {
                    var tabHeaderView = this.tabHeader.ViewWithTag(i) as TabHeaderView;
                    if (tabHeaderView != null)
                    {
                        // Header i is shown only if its right edge fits. With a 320-wide header, a
                        // 40-wide button and 80-wide headers the limit is 280, so headers 1 to 3
                        // fit (ending at 240) and header 4 (ending at 320) gets a zero frame.
                        if (i * this.defaultTabHeaderWidth <= hiddenItemXPosition)
                        {
                            tabHeaderView.Frame = new CGRect(
                            (i - 1) * this.defaultTabHeaderWidth,
                            0,
                            this.defaultTabHeaderWidth,
                            this.TabHeight);
                            this.overFlowPopupIndex++;
                        }
                        else
                        {
                            tabHeaderView.Frame = new CGRect(
                                0,
                                0,
                                0,
                                0);
                        }

                        tabHeaderView.SetNeedsLayout();
                    }
                }

                if (this.selectionStrip != null && this.Items != null && this.Items.Count > 0)
                {
                    if ((this.defaultTabHeaderWidth * (this.SelectedIndex + 1)) <= hiddenItemXPosition)
                    {
                        this.selectionStrip.Frame = new CGRect(
                            this.defaultTabHeaderWidth * this.SelectedIndex,
                            0,
                            this.defaultTabHeaderWidth,
                            this.tabHeader.Frame.Height);
                    }
                    else
                    {
                        this.selectionStrip.Frame = new CGRect(
                            this.tabHeader.Frame.Width,
                            0,
                            0,
                            this.tabHeader.Frame.Height);
                    }
                }

                if (this.overFlowButton != null)
                {
                    this.overFlowButton.Hidden = false;
                    // The button fills the header height at the limit, just right of the last
                    // header that can fit.
                    this.overFlowButton.Frame = new CGRect(
                        hiddenItemXPosition,
                        0,
                        this.OverflowButtonSettings.Width,
                        this.tabHeader.Frame.Height);
                }
            }
        }

        /// <summary>
        /// Updates the tab header frame of scroll mode.
        /// </summary>
        private void UpdateHeaderFrameOfScrollMode()
        {
            // Scroll mode shows neither the overflow button nor the center button.
            if (this.overFlowButton != null)
            {
                this.overFlowButton.Hidden = true;
            }

            if (this.centerButtonRenderer != null)
            {
                this.centerButtonRenderer.Hidden = true;
            }

            // A VisibleHeaderCount of 0 also falls back to TabWidth, so the division never uses 0.
            // A 320-wide view with a count of 4 makes each header 80 wide.
            this.defaultTabHeaderWidth = this.VisibleHeaderCount != null && this.VisibleHeaderCount != 0 ? ((double)this.Frame.Width / this.VisibleHeaderCount.Value) : this.TabWidth;
            // Total scrollable width: 5 items at 80 give 400, so a 320-wide header can scroll by
            // 80.
            var contentWidth = this.defaultTabHeaderWidth * this.Items.Count;
            if (this.tabHeader != null)
            {
                this.tabHeader.ContentSize = new CGSize(contentWidth, this.tabHeader.Frame.Size.Height);
                this.tabHeader.ShowsHorizontalScrollIndicator = true;

                for (int count = 1; count <= this.Items.Count; count++)
                {
                    var tabHeaderView = this.tabHeader.ViewWithTag(count) as TabHeaderView;
                    if (tabHeaderView != null)
                    {
                        tabHeaderView.Frame = new CGRect((count - 1) * this.defaultTabHeaderWidth, 0, this.defaultTabHeaderWidth, this.TabHeight);
                        tabHeaderView.SetNeedsLayout();
                    }
                }
            }

            if (this.selectionStrip != null && this.Items != null && this.Items.Count > 0)
            {
                this.selectionStrip.Frame = new CGRect(this.defaultTabHeaderWidth * this.SelectedIndex, 0, this.defaultTabHeaderWidth, this.tabHeader.Frame.Height);
            }
        }

        /// <summary>
        /// To update tab header layout on scrolling and orientation changes.
        /// </summary>
        private void UpdateTabHeaderFrame()
        {
            // The drop-down layout counts visible headers into this field, so it is reset before
            // each layout.
            this.overFlowPopupIndex = 0;
            switch (this.OverflowMode)
            {
                case Syncfusion.iOS.TabView.OverflowMode.Scroll:
                    this.UpdateHeaderFrameOfScrollMode();
                    break;
                case Syncfusion.iOS.TabView.OverflowMode.DropDown:
                    this.UpdateHeaderFrameOfDropDownMode();
                    break;
                case Syncfusion.iOS.TabView.OverflowMode.CenterButton:
                    this.UpdateHeaderFrameOfCenterButtonMode();
                    break;
                // OverflowMode values other than these three leave the header frames as they are.
                default:
                    break;
            }
        }

        /// <summary>
        /// Checks the license of SfTabView
        /// </summary>
        private void ValidateLicenseKey()
        {
            // A non-empty license type string from the licensing provider means a message must be
            // shown.
            var Trialappversion = Syncfusion.Licensing.FusionLicenseProvider.GetLicenseType(Syncfusion.Licensing.Platform.iOS);
            if (!string.IsNullOrEmpty(Trialappversion))
            {
                // Posting to the main run loop lets construction finish before the alert is
                // presented.
                NSRunLoop.Main.BeginInvokeOnMainThread(() =>
                {
                    this.ShowLicenseMessage(Trialappversion);
                });
            }
        }

        /// <summary>
        /// Shows the license message.
        /// </summary>
        /// <param name="message">message to show</param>
        private void ShowLicenseMessage(string message)
        {
            // The alert has a single OK button and no handler.
            var alert = UIAlertController.Create("Syncfusion License", message, UIAlertControllerStyle.Alert);
            alert.AddAction(UIAlertAction.Create("OK", UIAlertActionStyle.Default, null));
            // Each null-conditional step skips presenting when there is no application, key window
            // or root controller.
            UIApplication.SharedApplication?.KeyWindow?.RootViewController?.PresentViewController(alert, true, null);
        }

        /// <summary>
        /// Toupdate the tabitem content size based on tab items frame
        /// </summary>
        /// <param name="isSelected">used to represent selected or pervious tabitem view</param>
        private void UpdateTabItemContentSize(bool isSelected)
        {
            // The container keeps its x and y, which may be off screen during a slide, and only
            // takes the size of contentView.
            if (isSelected)
            {
                if (this.selectedTabItem != null && this.contentView != null)
                {
                    this.selectedTabItem.Frame = new CGRect(
                        this.selectedTabItem.Frame.X,
                        this.selectedTabItem.Frame.Y,
                        this.contentView.Frame.Size.Width,
                        this.contentView.Frame.Size.Height);
                }
            }
            else
            {
                if (this.unselectedTabItem != null && this.contentView != null)
                {
                    this.unselectedTabItem.Frame = new CGRect(
                        this.unselectedTabItem.Frame.X,
                        this.unselectedTabItem.Frame.Y,
                        this.contentView.Frame.Size.Width,
                        this.contentView.Frame.Size.Height);
                }
            }
        }

        /// <summary>
        /// Updates the frame of center button.
        /// </summary>
        private void UpdateCenterButtonSize()
        {
            // Only center-button mode places the renderer. In other modes its frame is left as it
            // is.
            if (this.OverflowMode == OverflowMode.CenterButton &&
                this.centerButtonRenderer != null && this.CenterButtonSettings != null)
            {
                var centerButtonYPosition = this.TabHeaderPosition == TabHeaderPosition.Top ? 0
                        : this.Frame.Height - this.CenterButtonSettings.Height;
                this.centerButtonRenderer.Frame = new CGRect(
                    (this.Frame.Width / 2) - (this.CenterButtonSettings.Width / 2),
                    centerButtonYPosition,
                    this.CenterButtonSettings.Width,
                    this.CenterButtonSettings.Height);
            }
        }

        /// <summary>
        /// To update tab items layout for scrolling and orientation changes.
        /// </summary>
        private void UpdateTabItemFrame()
        {
            // The header height and the content area always add up to the view height. With Height
            // 200 and TabHeight 60 the content is 140 high, starting at 60 when the header is on
            // top and at 0 when it is at the bottom, where the header starts at 140.
            this.defaultTabHeaderHeight = this.DisplayMode != TabDisplayMode.NoHeader ? this.TabHeight : 0;
            if (this.TabHeaderPosition == TabHeaderPosition.Top)
            {
                this.contentView.Frame = new CGRect(
                    0,
                    this.defaultTabHeaderHeight,
                    (double)this.Frame.Size.Width,
                    (double)this.Frame.Size.Height - this.defaultTabHeaderHeight);
                this.tabHeader.Frame = new CGRect(
                    0,
                    0,
                    (double)this.Frame.Size.Width,
                    this.defaultTabHeaderHeight);
            }
            else
            {
                this.contentView.Frame = new CGRect(
                    0,
                    0,
                    (double)this.Frame.Size.Width,
                    (double)this.Frame.Size.Height - this.defaultTabHeaderHeight);
                this.tabHeader.Frame = new CGRect(
                    0,
                    (double)this.Frame.Size.Height - this.defaultTabHeaderHeight,
                    (double)this.Frame.Size.Width,
                    this.defaultTabHeaderHeight);
            }

            // Both containers are resized so the page on screen and the one off screen match the
            // new content size.
            this.UpdateTabItemContentSize(true);
            this.UpdateTabItemContentSize(false);

            // Keeps the center button aligned with the edge that now holds the header.
            this.UpdateCenterButtonSize();
        }

        /// <summary>
        /// To create the SequenceView
        /// </summary>
        /// <returns> Returns the ContentControl class</returns>
        private ContentControl CreateTabItemContentView()
        {
            // The check is false only when contentView is null, and then no container is created.
            return this.contentView is UIView ? new ContentControl(
                this.contentView.Frame.Size.Width,
                this.contentView.Frame.Size.Height,
                0,
                0,
                this)
            { BackgroundColor = UIColor.Clear } : null;
        }

        /// <summary>
        /// Remove ftom parent view
        /// </summary>
        /// <param name="view">custom view</param>
        private void RemoveFromParentview(UIView view)
        {
            // Enumerating a UIView walks its subviews, so this detaches every child of the given
            // view and leaves the view itself in place.
            foreach (UIView v in view)
            {
                v.RemoveFromSuperview();
            }
        }

        /// <summary>
        /// Method to insert the selection strip to the tabheader
        /// </summary>
        private void AddSelectionStrip()
        {
            // Sent to the back so it draws under the headers and stays at subview 0. Lookups of
            // subview SelectedIndex + 1 depend on that.
            this.selectionStrip = new SelectionStrip(this);
            this.tabHeader.Add(this.selectionStrip);
            this.tabHeader.SendSubviewToBack(this.selectionStrip);
        }

        /// <summary>
        /// Method to insert the overflow button to the tabheader
        /// </summary>
        private void AddOverFlowButton()
        {
            // Tagged and added each rebuild. Whether it shows is decided later by the mode layout.
            if (this.overFlowButton != null)
            {
                this.overFlowButton.Tag = this.overflowTag;
                this.tabHeader.Add(this.overFlowButton);
            }
        }

        /// <summary>
        /// Method to insert the center button to the tabview
        /// </summary>
        private void AddCenterButton()
        {
            if (this.CenterButtonSettings != null)
            {
                // Any previous renderer is detached before a new one replaces it, so rebuilds
                // don't stack buttons.
                if (this.centerButtonRenderer != null)
                {
                    this.centerButtonRenderer.RemoveFromSuperview();
                }

                this.centerButtonRenderer = new CenterButtonRenderer(this);
                // Zero frame until the center-button layout sizes it. Other modes hide it.
                this.centerButtonRenderer.Frame = new CGRect(0, 0, 0, 0);
                this.centerButtonRenderer.BackgroundColor = this.CenterButtonSettings.BackgroundColor;
                this.centerButtonRenderer.Layer.CornerRadius = (nfloat)this.CenterButtonSettings.CornerRadius;
                this.centerButtonRenderer.Layer.BorderColor = this.CenterButtonSettings.BorderColor.CGColor;
                this.centerButtonRenderer.Layer.BorderWidth = (nfloat)this.CenterButtonSettings.BorderThickness;
                this.centerButtonRenderer.SetNeedsDisplay();

                // Added to the control itself rather than the header and brought to the front, so
                // it can overlap the header and the content.
                this.Add(this.centerButtonRenderer);
                this.BringSubviewToFront(this.centerButtonRenderer);
            }
        }

        /// <summary>
        /// Method to insert the tabheader view to the tab header
        /// </summary>
        private void AddTabHeaderView()
        {
            if (this.Items != null)
            {
                for (int i = 1; i <= this.Items.Count; i++)
                {
                    // Each header gets its item and a 1-based tag. The header whose tag equals
                    // SelectedIndex + 1 starts out marked as selected.
                    TabHeaderView headerView = new TabHeaderView(this, this.Items[i - 1]);
                    headerView.TabView = this;
                    headerView.ClipsToBounds = true;
                    headerView.Tag = tagOffset + i;
                    headerView.IsSelected = (tagOffset + i) == (this.SelectedIndex + 1);
                    this.tabHeader.Add(headerView);
                }
            }
        }

        /// <summary>
        /// To create tabheader layout
        /// </summary>
        private void CreateTabHeader()
        {
            if (this.tabHeader != null)
            {
                // The order matters: clear the header, size frames, add the strip first (subview
                // 0), then the headers (subviews 1 to Count), the overflow button and the center
                // button. Only then are frames applied, since the mode layouts look these views
                // up.
                this.RemoveFromParentview(this.tabHeader);
                this.UpdateTabItemFrame();
                this.AddSelectionStrip();
                this.AddTabHeaderView();
                this.AddOverFlowButton();
                this.AddCenterButton();
                this.UpdateTabHeaderFrame();
            }
        }

        /// <summary>
        /// To remove tab view
        /// </summary>
        private void RemoveViewFromParent()
        {
            // Detaches both page containers from contentView without releasing them.
            if (this.selectedTabItem != null)
            {
                this.selectedTabItem.RemoveFromSuperview();
            }

            if (this.unselectedTabItem != null)
            {
                this.unselectedTabItem.RemoveFromSuperview();
            }
        }

        /// <summary>
        /// To navigating tabitem views
        /// </summary>
        private void NavigateTabItem()
        {
            // Rebuilds the current page from scratch: both containers are detached, a new one
            // replaces the container that currentTabIndex points at, and the selected item's
            // Content is placed in it.
            this.RemoveViewFromParent();
            if (this.currentTabIndex == 0)
            {
                if (this.selectedTabItem != null)
                {
                    this.selectedTabItem = null;
                }

                if (this.contentView != null)
                {
                    // Sized to contentView at origin 0, so the page fills the content area.
                    this.selectedTabItem = new ContentControl(
                        this.contentView.Frame.Size.Width,
                        this.contentView.Frame.Size.Height,
                        0,
                        0,
                        this)
                    { BackgroundColor = UIColor.Clear };
                }

                // A newly created container has no children, so this loop has nothing to detach.
                foreach (UIView view in this.selectedTabItem)
                {
                    view.RemoveFromSuperview();
                }

                if (this.Items != null)
                {
                    if (this.Items.Count > 0)
                    {
                        // Indexes Items with SelectedIndex, so callers must keep the selection in
                        // range first. The Items setter and the collection handler clamp it for
                        // this reason.
                        if (this.Items[this.SelectedIndex] != null)
                        {
                            if (this.selectedTabItem != null)
                            {
                                this.tabItemContentView = this.Items[this.SelectedIndex].Content;
                                if (this.tabItemContentView != null)
                                {
                                    // The item's content is stretched to fill the container.
                                    this.tabItemContentView.Frame = new CGRect(
                                        0,
                                        0,
                                        this.selectedTabItem.Frame.Width,
                                        this.selectedTabItem.Frame.Height);
                                    this.selectedTabItem.Add(this.tabItemContentView);
                                }
                            }
                        }
                    }
                }

                // Inserted at index 0 so it sits behind any other child of contentView.
                this.contentView.InsertSubview(this.selectedTabItem, 0);
            }
            else
            {
                // The same rebuild as above, using the second container when currentTabIndex is 1.
                if (this.unselectedTabItem != null)
                {
                    this.unselectedTabItem = null;
                }

                if (this.contentView != null)
                {
                    this.unselectedTabItem = new ContentControl(
                    this.contentView.Frame.Size.Width,
                    this.contentView.Frame.Size.Height,
                    0,
                    0,
                    this)
                    { BackgroundColor = UIColor.Clear };
                }

                foreach (UIView view in this.unselectedTabItem)
                {
                    view.RemoveFromSuperview();
                }

                if (this.Items != null)
                {
                    if (this.Items.Count > 0)
                    {
                        if (this.Items[this.SelectedIndex] != null)
                        {
                            if (this.unselectedTabItem != null)
                            {
                                this.tabItemContentView = this.Items[this.SelectedIndex].Content;
                                if (this.tabItemContentView != null)
                                {
                                    this.tabItemContentView.Frame = new CGRect(
                                        0,
                                        0,
                                        this.unselectedTabItem.Frame.Width,
                                        this.unselectedTabItem.Frame.Height);
                                    this.unselectedTabItem.Add(this.tabItemContentView);
                                }
                            }
                        }
                    }
                }

                this.contentView.InsertSubview(this.unselectedTabItem, 0);
            }
        }

        /// <summary>
        /// To update current tabitem view
        /// </summary>
        private void UpdateCurrentTabItemView()
        {
            // After building the current page, its transform is reset to unscaled.
            if (this.Items != null)
            {
                if (this.Items.Count > 0)
                {
                    this.NavigateTabItem();
                    if (this.currentTabIndex == 0)
                    {
                        if (this.selectedTabItem != null)
                        {
                            this.selectedTabItem.Transform = CGAffineTransform.MakeScale(1, 1);
                        }
                    }
                    else
                    {
                        if (this.unselectedTabItem != null)
                        {
                            this.unselectedTabItem.Transform = CGAffineTransform.MakeScale(1, 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// To update tabitems based on properties.
        /// </summary>
        private void UpdateTabItems()
        {
            // Passes each direct child to TabViewHelper.RefreshView, then re-sizes frames and
            // re-runs the mode layout. The header views are redrawn but not recreated.
            if (this.Subviews != null)
            {
                foreach (var view in this.Subviews)
                {
                    TabViewHelper.RefreshView(view);
                }
            }

            this.UpdateTabItemFrame();
            this.UpdateTabHeaderFrame();
            if (this.tabHeader != null && this.tabHeader.Subviews != null && this.tabHeader.Subviews.Length > 0)
            {
                foreach (var view in this.tabHeader.Subviews)
                {
                    view.SetNeedsDisplay();
                }
            }
        }

        /// <summary>
        /// To performe the pangesture method and it`s event
        /// </summary>
        private void HandlePanGesture()
        {
            if (this.panGesture != null)
            {
                // Finds the view under the finger with this control's own HitTest, which may also
                // close an open overflow popup.
                var currentTapView = this.HitTest(this.panGesture.LocationInView(this), null);

                // Touches are not cancelled when the pan is recognized, so views in the page still
                // receive them.
                this.panGesture.CancelsTouchesInView = false;
                string viewName = string.Empty;
                if (currentTapView != null)
                {
                    viewName = currentTapView.GetType().Name;
                }

                // Swipes start only on content, not on a header or the overflow button, and only
                // while swiping is enabled.
                if (this.EnableSwiping && currentTapView != null && !string.IsNullOrEmpty(viewName) &&
                    !viewName.Equals(tabHeaderViewText) && !viewName.Equals(overflowText))
                {
                    this.canSwipeFromLeft = false;

                    var locationPoint = new CGPoint(0, 0);

                    // At the start of a pan, the sign of the horizontal velocity picks the
                    // direction: negative (finger moving left) prepares the next item to enter
                    // from the right.
                    if (this.panGesture.State == UIGestureRecognizerState.Began)
                    {
                        locationPoint = this.panGesture.VelocityInView(this);
                        this.swipeLocation = locationPoint;

                        var xVelocity = (double)locationPoint.X;

                        this.CreateSequenceTabItem();
                        this.UpdateTabItemFrame(xVelocity);
                    }

                    // Skipped when UpdateTabItemFrame found no neighbour in that direction.
                    if (this.panGesture.State == UIGestureRecognizerState.Changed && !this.isImageSwiped)
                    {
                        var translation = this.panGesture.TranslationInView(this);
                        double currentTabItemXPosition = 0, previousTabItemXPosition = 0;
                        if (translation.X < 0)
                        {
                            this.isSwipedLeft = true;
                            this.isSwipedRight = false;
                            // Both pages follow the finger. With a 320-wide view and a translation
                            // of -100, the incoming page sits at 220 and the current page at -100.
                            currentTabItemXPosition = this.Frame.Size.Width - Math.Abs((double)translation.X);
                            previousTabItemXPosition = -Math.Abs((double)translation.X);
                        }
                        else
                        {
                            this.isSwipedLeft = false;
                            this.isSwipedRight = true;
                            // Moving right by 100 puts the incoming page at -220 and the current
                            // page at 100.
                            currentTabItemXPosition = (-this.Frame.Size.Width) + Math.Abs((double)translation.X);
                            previousTabItemXPosition = Math.Abs((double)translation.X);
                        }

                        if (this.selectedTabItem != null && this.unselectedTabItem != null)
                        {
                            this.UpdateTabItemPosition(currentTabItemXPosition, previousTabItemXPosition);
                        }
                    }
                    else if (this.panGesture.State == UIGestureRecognizerState.Ended && !this.isImageSwiped)
                    {
                        if (this.selectedTabItem != null && this.unselectedTabItem != null)
                        {
                            // The total horizontal translation decides whether the swipe completes
                            // or snaps back.
                            locationPoint = this.panGesture.TranslationInView(this);
                            var updatedLocationXValue = (double)locationPoint.X;
                            this.NavigateTabItemWithAnimation(updatedLocationXValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initialization of gestures
        /// </summary>
        private void InitializePanGesture()
        {
            // The target is HandlePanGesture, which reads the recognizer state itself.
            this.panGesture = new UIPanGestureRecognizer();
            this.panGesture.AddTarget(new Action(this.HandlePanGesture));
            this.AddGestureRecognizer(this.panGesture);
        }

        /// <summary>
        /// Create the SequenceView
        /// </summary>
        private void CreateSequenceTabItem()
        {
            // Both containers are created only when missing, so later calls reuse them.
            if (this.selectedTabItem == null)
            {
                this.selectedTabItem = this.CreateTabItemContentView();
            }

            if (this.unselectedTabItem == null)
            {
                this.unselectedTabItem = this.CreateTabItemContentView();
            }
        }

        /// <summary>
        /// To Insert Current tabitem
        /// </summary>
        private void InsertCurrentTabItem()
        {
            // Puts whichever container is current at the back of contentView.
            if (this.contentView != null && this.selectedTabItem != null && this.unselectedTabItem != null)
            {
                this.contentView.InsertSubview(
                    this.currentTabIndex == 0 ? this.selectedTabItem : this.unselectedTabItem, 0);
            }
        }

        /// <summary>
        /// To Remove subviews
        /// </summary>
        private void RemoveSubViews()
        {
            // Empties both containers so they can be refilled with the right item contents.
            if (this.unselectedTabItem != null)
            {
                foreach (UIView view in this.unselectedTabItem)
                {
                    view.RemoveFromSuperview();
                }
            }

            if (this.selectedTabItem != null)
            {
                foreach (UIView view in this.selectedTabItem)
                {
                    view.RemoveFromSuperview();
                }
            }
        }

        /// <summary>
        /// To update content of old tabItem to new tabitem
        /// </summary>
        /// <param name="index">tabItem index</param>
        /// <param name="tabItem">new Tabitem which you want to update</param>
        private void UpdateContentOfTabItem(int index, ContentControl tabItem)
        {
            if (this.Items != null && this.Items.Count > 0)
            {
                // A UIView has a single superview, so adding the item's Content here moves it out
                // of any container that held it.
                this.tabItemContentView = this.Items[index].Content;
                if (this.tabItemContentView != null)
                {
                    this.tabItemContentView.Frame =
                        new CGRect(0, 0, tabItem.Frame.Width, tabItem.Frame.Height);
                    tabItem.Add(this.tabItemContentView);
                }
            }
        }

        /// <summary>
        /// Get tab items Index
        /// </summary>
        /// <param name="isIndexUpdated">whether Index has been updated or not</param>
        /// <returns>The index of the tab item to show next.</returns>
        private int GetTabItemIndex(bool isIndexUpdated)
        {
            // Checked in order: a pending tap returns clickedIndex, a forward wrap returns 0, and
            // otherwise the next or previous neighbour is returned with wrap-around. With 4 items
            // and SelectedIndex 3, forward gives 0; with SelectedIndex 0, backward gives 3.
            int index = 0;
            if (this.isTouchInteracted)
            {
                index = this.clickedIndex;
            }
            else if (this.isIndexChanged)
            {
                index = 0;
            }
            else if (!isIndexUpdated)
            {
                if (this.SelectedIndex == this.Items.Count - 1)
                {
                    index = 0;
                }
                else
                {
                    index = this.SelectedIndex + 1;
                }
            }
            else if (this.SelectedIndex == 0)
            {
                index = this.Items.Count - 1;
            }
            else
            {
                index = this.SelectedIndex - 1;
            }

            return index;
        }

        /// <summary>
        /// Update the TabItemFrame
        /// </summary>
        /// <param name="xAxis">X axis of the tabitem</param>
        private void UpdateTabItemFrame(double xAxis)
        {
            // Prepares both containers for a slide. One gets the current item's content and the
            // other the incoming item's. The incoming one is placed one width off screen, and
            // currentTabIndex is flipped to it.
            double currentX = 0;
            int index = 0;
            this.isImageSwiped = false;
            this.CreateSequenceTabItem();
            if (this.contentView != null)
            {
                this.contentView.InsertSubview(
                    this.currentTabIndex == 0 ? this.selectedTabItem : this.unselectedTabItem,
                    0);

                // Forward unless a tap asked to slide from the left. Only the sign of xAxis is
                // used.
                if (xAxis < 0 && !this.canSwipeFromLeft) ////Move Forward
                {
                    // The last item has no forward neighbour, so isImageSwiped blocks this pan
                    // instead of wrapping.
                    if (this.SelectedIndex != this.Items.Count - 1)
                    {
                        this.RemoveSubViews();
                        // When the second container is on screen it keeps the current content, and
                        // the first receives the incoming item.
                        if (this.IsTabItemChanged)
                        {
                            this.UpdateContentOfTabItem(this.SelectedIndex, this.unselectedTabItem);
                            index = this.GetTabItemIndex(false);
                            this.UpdateContentOfTabItem(index, this.selectedTabItem);
                        }
                        else
                        {
                            this.UpdateContentOfTabItem(this.SelectedIndex, this.selectedTabItem);
                            index = this.GetTabItemIndex(false);
                            this.UpdateContentOfTabItem(index, this.unselectedTabItem);
                        }

                        // The incoming page starts one view width to the right, for example at x
                        // 320 in a 320-wide view.
                        if (this.TabHeaderPosition == TabHeaderPosition.Top || this.TabHeaderPosition == TabHeaderPosition.Bottom)
                        {
                            currentX = this.Frame.Size.Width;
                        }
                        else if (this.isTouchInteracted)
                        {
                            currentX = this.contentView.Frame.Size.Width;
                        }

                        this.MoveToNext();
                    }
                    else
                    {
                        this.isImageSwiped = true;
                    }
                }
                else ////Move Backward
                {
                    // The first item has no backward neighbour, so the pan is blocked.
                    if (this.SelectedIndex != 0)
                    {
                        this.RemoveSubViews();
                        if (this.IsTabItemChanged)
                        {
                            this.UpdateContentOfTabItem(this.SelectedIndex, this.unselectedTabItem);
                            index = this.GetTabItemIndex(true);
                            this.UpdateContentOfTabItem(index, this.selectedTabItem);
                        }
                        else
                        {
                            this.UpdateContentOfTabItem(this.SelectedIndex, this.selectedTabItem);
                            index = this.GetTabItemIndex(true);
                            this.UpdateContentOfTabItem(index, this.unselectedTabItem);
                        }

                        if (this.TabHeaderPosition == TabHeaderPosition.Top || this.TabHeaderPosition == TabHeaderPosition.Bottom)
                        {
                            // The incoming page starts one view width to the left, for example at
                            // x -320.
                            currentX = -this.Frame.Size.Width;
                        }
                        else if (this.isTouchInteracted)
                        {
                            currentX = -this.contentView.Frame.Size.Width;
                        }

                        this.MoveToPrevious();
                    }
                    else
                    {
                        this.isImageSwiped = true;
                    }
                }

                // After the flip, the container that currentTabIndex now points at is placed at
                // currentX, and the other keeps its x. Going forward from 0 in a 320-wide view
                // leaves unselectedTabItem at 320 and selectedTabItem at 0.
                if (!this.isImageSwiped)
                {
                    this.InsertCurrentTabItem();
                    var currentTabItemFrame = this.currentTabIndex == 1
                        ? new CGRect(
                        currentX,
                        0,
                        this.unselectedTabItem.Frame.Size.Width,
                        this.unselectedTabItem.Frame.Size.Height)
                        : new CGRect(
                        this.unselectedTabItem.Frame.X,
                        0,
                        this.unselectedTabItem.Frame.Size.Width,
                        this.unselectedTabItem.Frame.Size.Height);

                    var previousTabItemFrame = this.currentTabIndex == 1
                        ? new CGRect(
                        this.selectedTabItem.Frame.X,
                        0,
                        this.selectedTabItem.Frame.Size.Width,
                        this.selectedTabItem.Frame.Size.Height)
                        : new CGRect(
                        currentX,
                        0,
                        this.selectedTabItem.Frame.Size.Width,
                        this.selectedTabItem.Frame.Size.Height);

                    this.unselectedTabItem.Frame = currentTabItemFrame;
                    this.selectedTabItem.Frame = previousTabItemFrame;
                }
            }
        }

        /// <summary>
        /// Update tab items position when drag started or dragging and while drag ended.
        /// </summary>
        /// <param name="currentTabItemXPosition">current tab item x position</param>
        /// <param name="previousTabItemXPosition">previous tab item x position</param>
        private void UpdateTabItemPosition(double currentTabItemXPosition, double previousTabItemXPosition)
        {
            // Moves both pages during a drag. The container currentTabIndex points at (the
            // incoming page) takes currentTabItemXPosition, and the other takes
            // previousTabItemXPosition.
            if (this.selectedTabItem != null && this.unselectedTabItem != null)
            {
                var currentTabItemFrame = this.currentTabIndex == 1
                        ? new CGRect(
                        currentTabItemXPosition,
                        0,
                        this.unselectedTabItem.Frame.Size.Width,
                        this.unselectedTabItem.Frame.Size.Height)
                        : new CGRect(
                        previousTabItemXPosition,
                        0,
                        this.unselectedTabItem.Frame.Size.Width,
                        this.unselectedTabItem.Frame.Size.Height);

                    var previousTabItemFrame = this.currentTabIndex == 1
                        ? new CGRect(
                        previousTabItemXPosition,
                        0,
                        this.selectedTabItem.Frame.Size.Width,
                        this.selectedTabItem.Frame.Size.Height)
                        : new CGRect(
                        currentTabItemXPosition,
                        0,
                        this.selectedTabItem.Frame.Size.Width,
                        this.selectedTabItem.Frame.Size.Height);

                    this.selectedTabItem.Frame = previousTabItemFrame;
                    this.unselectedTabItem.Frame = currentTabItemFrame;
            }
        }

        /// <summary>
        /// Move forward the tab item when tab item is changed
        /// </summary>
        private void MoveForward()
        {
            // Advances one item with a slide. From the last item it selects 0 at once, sets the
            // wrap flag and flips which container holds the current content.
            this.CreateSequenceTabItem();
            this.isIndexChanged = false;
            if (this.Items != null && this.Items.Count > 0)
            {
                this.currentTabItemIndex = this.SelectedIndex;
                if (this.SelectedIndex == this.Items.Count - 1)
                {
                    this.isIndexChanged = true;
                    this.SelectedIndex = 0;
                    // -1 makes LoopForward slide at position 0 for the wrap case.
                    this.currentTabItemIndex = -1;
                    this.IsTabItemChanged = !this.IsTabItemChanged;
                    this.LoopForward();
                }
                else
                {
                    this.LoopForward();
                }
            }
        }

        /// <summary>
        /// To loop the tabitems based on current tab index
        /// </summary>
        private void LoopForward()
        {
            // The loop acts only where count equals currentTabItemIndex + 1, so it makes at most
            // one slide.
            if (this.Items != null)
            {
                for (int count = 0; count < this.Items.Count; count++)
                {
                    if (count == this.currentTabItemIndex + 1)
                    {
                        this.UpdateTabItemFrame((-this.Frame.Size.Width) / this.splitedFrameValue);
                        this.AnimateOnTabItemClick();
                    }
                }

                // The inner assignment already stores the new index. The outer one stores the same
                // value, which the setter ignores, so SelectionChanged is raised once. With 3
                // items and index 1 the result is 2; after a wrap it is 0.
                this.SelectedIndex = !this.isIndexChanged ? this.SelectedIndex = this.SelectedIndex + 1 : 0;
            }
        }

        /// <summary>
        /// Used to remove the selected and unselected item from layout
        /// </summary>
        private void RemoveSelectedAndUnselectedItem()
        {
            // After a slide, the container that is no longer current is detached from contentView.
            if (this.currentTabIndex == 0)
            {
                if (this.unselectedTabItem != null)
                {
                    this.unselectedTabItem.RemoveFromSuperview();
                }
            }
            else
            {
                if (this.selectedTabItem != null)
                {
                    this.selectedTabItem.RemoveFromSuperview();
                }
            }
        }

        /// <summary>
        /// To animate the tabitem when tab item is tapped from the tab header
        /// </summary>
        private void AnimateOnTabItemClick()
        {
            // The outgoing page goes one content width right when sliding from the left and one
            // width left otherwise. In a 320-wide view going forward it ends at -320 while the
            // incoming page moves to 0.
            this.updatedPositionOnClick = 0;
            this.updatedPositionOnClick = (this.canSwipeFromLeft)
                ? this.contentView.Frame.Size.Width
                : -this.contentView.Frame.Size.Width;

            // With isOverflowMode and isTouchInvoled both false, HandleAction takes its tap
            // branch. The completion then detaches the outgoing container.
            UIView.AnimateKeyframes(this.keyframeAnimationDuration, 0, 0, this.HandleAction, (finished) =>
            {
                this.RemoveSelectedAndUnselectedItem();
            });
        }

        /// <summary>
        /// To do the swipe animation, when drag action is end. 
        /// </summary>
        /// <param name="xAxis">X position of the TabItem</param>
        private void NavigateTabItemWithAnimation(double xAxis)
        {
            double variableXCordinate = 1;
            this.position = 0;
            this.isAnimated = false;
            this.isTouchInvoled = true;
            // A drag shorter than a quarter of the width is undone. Flipping currentTabIndex back
            // makes the original page current again. In a 320-wide view the limit is 80.
            if (Math.Abs(xAxis) < (double)this.Frame.Size.Width / 4)
            {
                this.currentTabIndex = this.currentTabIndex != 0 ? 0 : 1;
                this.isAnimated = true;
            }

            if (this.currentTabIndex == 0)
            {
                this.selectedTabItem.SetNeedsDisplay();
            }
            else
            {
                this.unselectedTabItem.SetNeedsLayout();
            }

            // A snap-back reverses the target sign, so the other page returns the way it came
            // instead of completing the slide.
            if (this.isAnimated)
            {
                variableXCordinate = -1;
            }

            if (this.contentView != null)
            {
                // Forward drags move the outgoing page to -width. A forward snap-back gives -320
                // times -1 = 320, so the incoming page goes back to the right.
                if (xAxis < 0 && !this.canSwipeFromLeft) ////Move Forward
                {
                    this.position = -this.contentView.Frame.Size.Width * variableXCordinate;
                }
                else
                {
                    this.position = this.contentView.Frame.Size.Width * variableXCordinate;
                }
            }

            // The completion handler updates the selection only if the animation actually
            // finished.
            UIView.AnimateKeyframes(this.keyframeAnimationDuration, 0, 0, this.HandleAction, this.HandleUICompletionHandler);
            // Set only around this call, whose animation block is HandleAction.
            this.isTouchInvoled = false;
        }

        /// <summary>
        /// To do animation using start and end points on swith tabitem
        /// </summary>
        private void HandleAction()
        {
            // The branch comes from the flags set around each Animate call: popup collapse, swipe
            // end, or tap.
            if (this.isOverflowMode)
            {
                if (this.overFlowButton != null && this.overFlowButton.PopupMenu != null)
                {
                    // The popup shrinks to a zero-size frame at the right edge. Its y depends on
                    // which edge holds the header.
                    if (this.TabHeaderPosition == TabHeaderPosition.Top)
                    {
                        this.overFlowButton.PopupMenu.Frame = new CGRect(
                            this.Frame.Width,
                            this.Frame.Height - this.tabHeaderHeight,
                            0,
                            0);
                    }
                    else
                    {
                        this.overFlowButton.PopupMenu.Frame = new CGRect(
                        this.Frame.Width,
                        (this.Frame.Y + this.Frame.Height) - this.TabHeight + this.tabHeaderHeight,
                        0,
                        0);
                    }
                }
            }
            else if (this.isTouchInvoled)
            {
                if (this.selectedTabItem != null && this.unselectedTabItem != null)
                {
                    // The current container moves to x 0 and the other moves to position, which is
                    // off screen or back where it came from.
                    var unselectTabItemFrame = this.currentTabIndex == 0 ? this.position : 0;
                    var selectTabItemFrame = this.currentTabIndex == 0 ? 0 : this.position;

                    this.unselectedTabItem.Frame = new CGRect(
                        unselectTabItemFrame,
                        this.unselectedTabItem.Frame.Y,
                        this.unselectedTabItem.Frame.Size.Width,
                        this.unselectedTabItem.Frame.Size.Height);

                    this.selectedTabItem.Frame = new CGRect(
                        selectTabItemFrame,
                        this.selectedTabItem.Frame.Y,
                        this.selectedTabItem.Frame.Size.Width,
                        this.selectedTabItem.Frame.Size.Height);
                }
            }
            else
            {
                if (this.selectedTabItem != null && this.unselectedTabItem != null)
                {
                    // Same placement as the swipe branch, using the tap target. It also records
                    // whether the second container now holds the page on screen.
                    var unselectTabItemFrame = this.currentTabIndex == 0 ? this.updatedPositionOnClick : 0;
                    var selectTabItemFrame = this.currentTabIndex == 0 ? 0 : this.updatedPositionOnClick;

                    this.unselectedTabItem.Frame = new CGRect(
                        unselectTabItemFrame,
                        this.unselectedTabItem.Frame.Y,
                        this.unselectedTabItem.Frame.Size.Width,
                        this.unselectedTabItem.Frame.Size.Height);

                    this.selectedTabItem.Frame = new CGRect(
                        selectTabItemFrame,
                        this.selectedTabItem.Frame.Y,
                        this.selectedTabItem.Frame.Size.Width,
                        this.selectedTabItem.Frame.Size.Height);

                    this.IsTabItemChanged = this.currentTabIndex == 0 ? false : true;
                }
            }
        }

        /// <summary>
        /// Used to update after animation was ended while swiping
        /// </summary>
        /// <param name="finished">parameter to determining whether animation is finished or not</param>
        private void HandleUICompletionHandler(bool finished)
        {
            if (finished)
            {
                this.UpdateOnAnimationEnds();
            }
        }

        /// <summary>
        /// On end the swipe to update layout of the SfTabView
        /// </summary>
        private void UpdateOnAnimationEnds()
        {
            // Records which container is now on screen before the selection is stepped, so the
            // next slide fills the right one.
            this.IsTabItemChanged = this.currentTabIndex == 0 ? false : true;
            if (this.Items != null)
            {
                if (this.tabHeader != null)
                {
                    // A completed swipe steps SelectedIndex: left goes to the next item (last
                    // wraps to 0) and right goes to the previous one (0 wraps to the last). A
                    // snap-back or a tap leaves it as it is.
                    if (!this.isAnimated && !this.isTouchInteracted)
                    {
                        if (this.isSwipedLeft)
                        {
                            // As in LoopForward, the inner assignment sets the value and the outer
                            // one repeats it, so SelectionChanged is raised once.
                            this.SelectedIndex = this.SelectedIndex != this.Items.Count - 1
                                ? this.SelectedIndex = this.SelectedIndex + 1 : 0;
                        }
                        else
                        {
                            this.SelectedIndex = this.SelectedIndex != 0
                                ? this.SelectedIndex = this.SelectedIndex - 1 : this.Items.Count - 1;
                        }
                    }

                    // The page that slid away is detached before the header is scrolled.
                    this.RemoveSelectedAndUnselectedItem();
                    if (this.tabHeader.Subviews != null)
                    {
                        // Subview 0 is the strip, so subview SelectedIndex + 1 is the selected
                        // header and subview SelectedIndex is the one before it, or the strip when
                        // SelectedIndex is 0.
                        var currentTabHeader = this.tabHeader.Subviews[this.SelectedIndex];
                        var nextTabHeader = this.tabHeader.Subviews[this.SelectedIndex + 1];
                        // The visible part of the header, in content coordinates, starts at the
                        // current scroll offset.
                        var tabHeaderFrame = new CGRect(
                            this.tabHeader.ContentOffset.X,
                            0,
                            this.tabHeader.Frame.Width,
                            this.tabHeader.Frame.Height);
                        // A header that isn't fully visible is scrolled so its left edge lines up
                        // with the view. With offset 0, width 320 and a header at 320 to 400, the
                        // offset becomes 320.
                        if (this.isSwipedRight)
                        {
                            if (currentTabHeader != null && !tabHeaderFrame.Contains(currentTabHeader.Frame))
                            {
                                this.tabHeader.ContentOffset = new CGPoint(currentTabHeader.Frame.X, 0);
                            }
                        }
                        else
                        {
                            if (nextTabHeader != null && !tabHeaderFrame.Contains(nextTabHeader.Frame))
                            {
                                this.tabHeader.ContentOffset = new CGPoint(nextTabHeader.Frame.X, 0);
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
