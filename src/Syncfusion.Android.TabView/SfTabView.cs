/*
 * Hosts a tabbed control as an Android FrameLayout: a row of tab headers inside a horizontal
 * scroll view, a content container that shows one page per visible item, a gradient shadow strip
 * and an optional center button. Assigning Items subscribes to the collection and builds one
 * header and one content view per visible item, with a SelectionStrip kept as child 0 of the
 * header container. Selection is tracked twice: TempSelectedIndex counts visible headers,
 * SelectedIndex counts all items, and UpdateIndex converts between them, raises SelectionChanging
 * and SelectionChanged, and posts Run to animate the header scroll. OnLayout and every property
 * change go through UpdateLayoutOnChange, which places children by kind and expects the header
 * host to be child 0.
 */
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Syncfusion.Licensing;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Math = System.Math;

namespace Syncfusion.Android.TabView
{
    /// <summary>
    /// Represents the SfTabView class.
    /// </summary>
    public class SfTabView : FrameLayout, INotifyPropertyChanged
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the SfTabView class.
        /// </summary>
        /// <param name="context">context</param>
        public SfTabView(Context context)
            : base(context)
        {
            // Runs before any view exists. A licensing message is posted to the main looper, so
            // the dialog appears after construction finishes rather than while the view is still
            // being built.
            ValidateLicenseKey();
            // Creates the shared event-args objects before the views and defaults. The
            // TempSelectedIndex setter reads selectionChangingEventArgs.Cancel, so those objects
            // must exist before any path reaches it.
            this.AssignDefaultValues();
            // UpdateIndex posts this runnable to the static handler, so the header scroll
            // animation runs on a later message-loop pass, after the header state has been
            // updated.
            this.mrunnable = new Java.Lang.Runnable(() => Run());
        }

        /// <summary>
        /// Initializes a new instance of the SfTabView class.
        /// </summary>
        /// <param name = "context" > context</param>
        /// <param name = "attribute"> attribute</param>
        public SfTabView(Context context, IAttributeSet attribute)
           : base(context, attribute)
        {
            // The attribute constructor is the one layout inflation uses; it takes the same
            // licensing path as the code constructor.
            ValidateLicenseKey();
            // In a layout-editor preview, MapAttributes reads the XML attributes and fills in
            // sample tabs so the designer has something to draw. Every other case uses the plain
            // defaults.
            if (this.IsInEditMode && context != null)
            {
                this.MapAttributes(context, attribute, 0, 0);
            }
            else
            {
                this.AssignDefaultValues();
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// A single instance is reused for every SelectionChanging raise. Its Index field
        /// suppresses a second raise for the same index, and its Cancel flag is read back after the
        /// raise by the TempSelectedIndex setter and by UpdateSelectedIndex.
        /// </summary>
        internal SelectionChangingEventArgs selectionChangingEventArgs;

        private const int AutoTabItemHeaderPadding = 32;

        /// <summary>
        /// Last index handled by UpdateIndex. It stops repeated work for the same index, is
        /// restored into SelectedIndex when a handler cancels a change, and feeds the
        /// selection-strip offset in ScrollHeaderToWidth.
        /// </summary>
        private int oldindex;

        /// <summary>
        /// While true, UpdateIndex runs even when the index has not changed. OnSelectionChanged
        /// resets it to false.
        /// </summary>
        private bool orientationChanged;

        private bool enableScrollButton;

        /// <summary>
        /// Read once per layout pass in DropDown mode to force the header container to re-lay out,
        /// then cleared.
        /// </summary>
        private bool visibleHeaderCountChanged;

        /// <summary>
        /// Set by the SelectedIndex setter so that the next UpdateLayoutOnChange pass reassigns the
        /// content view's layout size even when its refresh flag is false. It is cleared after the
        /// content child is placed.
        /// </summary>
        private bool isContentRefresh;

        private bool enableSwiping = true;

        private int contentTransitionDuration = 200;

        private TabWidthMode tabWidthMode = TabWidthMode.Default;

        private bool isControlLoaded;

        /// <summary>
        /// True only while ContentContainer_SelectionChanged runs. It stops the SelectedIndex
        /// setter from calling UpdateIndex a second time for a change that came from the content
        /// container.
        /// </summary>
        private bool contentChanged = false;

        private ContentContainer contentContainer;

        private SelectionChangedEventArgs selectionChangedEventArgs;

        /// <summary>
        /// Scratch value for GetTabHeaderWidth: the number of header slots that the available width
        /// is divided among. Null means the width is not divided.
        /// </summary>
        private int? count;

        /// <summary>
        /// Starts as an empty collection so that the first Items assignment does not call
        /// InitializeViews, which the constructor path already called. It becomes null only after
        /// Items is set to null, and then the next non-null assignment rebuilds the views.
        /// </summary>
        private TabItemCollection previousTabItems = new TabItemCollection();

        private TabItemCollection items;

        /// <summary>
        /// Selected position counted among visible headers only. selectedindex counts every item,
        /// hidden ones included.
        /// </summary>
        private int tempSelectedIndex = 0;

        private Color tabHeaderBackgroundColor = Color.Transparent;

        private SelectionIndicatorSettings selectionIndicatorSettings;

        private TabHeaderPosition tabHeaderPosition = TabHeaderPosition.Top;

        private OverflowMode overflowMode;

        private View centerButtonView;

        /// <summary>
        /// Width of each scroll button in dp. Every use multiplies it by the display density to get
        /// pixels, for example 30 × 2 = 60 px.
        /// </summary>
        private readonly int scrollableButtonWidth = 30;

        private Color scrollButtonBackgroundColor = Color.Transparent;

        private Color scrollButtonTextColor = Color.White;

        /// <summary>
        /// UpdateIndex uses its Count to decide whether an incoming index can be trusted. When the
        /// collection is empty, any index is accepted.
        /// </summary>
        private ObservableCollection<SfTabItem> visibleItemsCollection = new ObservableCollection<SfTabItem>();

        private OverflowButtonSettings overflowButtonSettings = new OverflowButtonSettings();

        private CenterButtonSettings centerButtonSettings = new CenterButtonSettings();

        private int? visibleHeaderCount;

        /// <summary>
        /// Wraps Run. Dispose releases it.
        /// </summary>
        private Java.Lang.Runnable mrunnable;

        /// <summary>
        /// Static, so every SfTabView instance shares it. The parameterless Handler constructor
        /// binds it to the looper of the thread that first initializes the class.
        /// </summary>
        private static Handler mhandler = new Handler();

        /// <summary>
        /// Header height in dp. TabViewHelper.DensityConverter converts it before it is used as a
        /// pixel size in layout.
        /// </summary>
        private double tabHeight = 48;

        private HorizontalScrollView scrollView;

        /// <summary>
        /// Side outputs of GetRemovedTabHeaderView. ReplaceNotifyCollectionChangedAction uses them
        /// to put the replacement header back at the same child position and with the same tag.
        /// </summary>
        private int indexOfRemovedTabItem, tagOfRemovedTabItem;

        /// <summary>
        /// Filled by SetShadow from elevationShadowColor and copied into ShadowColors.
        /// </summary>
        private Color shadowGradientStartColor, shadowGradientEndColor;

        /// <summary>
        /// Always inserted at child 0 of the header container. It is recreated by SetChildViews and
        /// animated through its scrollX property when the selection moves.
        /// </summary>
        private SelectionStrip tabSelectionStrip;

        private TabDisplayMode displayMode = TabDisplayMode.Text;

        /// <summary>
        /// Header width in dp. GetTabHeaderWidth treats exactly 100 as the default and then divides
        /// the available width evenly instead of using this value.
        /// </summary>
        private double tabWidth = 100;

        private double elevation = 0;

        private Color elevationShadowColor = Color.Black;

        private LinearLayout scrollableButtonLayout;

        /// <summary>
        /// Previous and next header scroll buttons. They are created once in InitializeViews and
        /// placed inside the effect frames by AddScrollableButton.
        /// </summary>
        private Button firstScrollableButton, secondScrollableButton;

        /// <summary>
        /// Recreated on each header scroll; AnimatorSet plays the two together.
        /// </summary>
        private ObjectAnimator selectionStripAnimator, scrollViewAnimator;

        private AnimatorSet selectionAnimators;

        private string automationId = string.Empty;

        private int selectedindex = 0;

        private double swipingThreshold;

        private TabHeaderDirection tabHeaderDirection;

        /// <summary>
        /// Frames that host the scroll buttons. ScrollButtonBackgroundColor is applied to these
        /// frames, because the buttons themselves are given a transparent background.
        /// </summary>
        private FrameLayout firstButtonEffectsFrame, secondButtonEffectsFrame;

        private readonly string accessibilityText = "Double tap to activate";

        private readonly string overflowAccessibilityText = "Double tap to open the popup";

        private readonly string tag_Of_Tab = "tab.";

        private readonly string tag_Of_Button = "button.";

        private Typeface font;

        private Paint paint;

        /// <summary>
        /// Set while IsVisbilityChanged rebuilds the views. It stops UpdateIndex from moving the
        /// content or rewriting SelectedIndex during that rebuild, and the TempSelectedIndex setter
        /// clears it after an uncancelled update.
        /// </summary>
        private bool isVisibilityChanged;

        #endregion

        #region Events

        /// <summary>
        /// The event will be raised when SelectionChanged.
        /// </summary>
        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        /// <summary>
        /// The event will be raised when OverflowButton Tapped.
        /// </summary>
        public event EventHandler<CancelEventArgs> OverflowButtonTapped;

        /// <summary>
        /// The event will be raised when CenterButton Tapped.
        /// </summary>
        public event EventHandler<EventArgs> CenterButtonTapped;

        /// <summary>
        /// The event will be raised when TabItem is Tapped.
        /// </summary>
        public event EventHandler<TabItemTappedEventArgs> TabItemTapped;

        /// <summary>
        /// The event will be raised when selection is going to changed.
        /// </summary>
        public event EventHandler<SelectionChangingEventArgs> SelectionChanging;

        /// <summary>
        /// The event will be raised when Property has been changed.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Two ARGB colors for the shadow gradient, start then end. They are written by SetShadow
        /// and passed to ShadowGradient.
        /// </summary>
        internal int[] ShadowColors { get; set; } = new int[2];

        internal string AccessibilityText => this.accessibilityText;

        internal string OverflowAccessibilityText => this.overflowAccessibilityText;

        internal string TagOfTab => this.tag_Of_Tab;

        internal string TabOfButton => this.tag_Of_Button;

        /// <summary>
        /// Gets or sets the Items for SfTabView.
        /// </summary>
        public TabItemCollection Items
        {
            get
            {
                return this.items;
            }

            set
            {
                // Only a different collection instance triggers the rebuild; assigning the same
                // instance again does nothing.
                if (this.items != value)
                {
                    this.items = value;
                    // previousTabItems is null only after Items was set to null, so this recreates
                    // the child views that the null assignment removed.
                    if (this.previousTabItems == null)
                    {
                        this.InitializeViews();
                    }

                    if (this.items != null)
                    {
                        // Removing the handler before adding it leaves exactly one subscription,
                        // even if this collection was attached to the control before.
                        Items.CollectionChanged -= Items_CollectionChanged;
                        Items.CollectionChanged += Items_CollectionChanged;
                        this.oldindex = 0;
                        // Clamps the visible selection to the new collection. For example,
                        // TempSelectedIndex 4 with a 3-item collection becomes 2. With an empty
                        // collection the target is -1, which the setter rejects, so the index is
                        // kept.
                        if (this.Items?.Count <= this.TempSelectedIndex)
                        {
                            this.TempSelectedIndex = this.Items.Count - 1;
                        }

                        // Rebuilds every header and content view from the new collection.
                        this.SetChildViews();
                    }
                    else
                    {
                        // A null collection clears every child, including the scroll view and
                        // content container. A later non-null assignment recreates them through
                        // InitializeViews.
                        this.RemoveAllViews();
                    }

                    // Recorded so the next assignment can tell whether the views were torn down by
                    // a null assignment.
                    this.previousTabItems = this.items;
                }
            }
        }

        /// <summary>
        /// Gets or sets the CenterButtonView for SfTabView.
        /// </summary>
        public View CenterButtonView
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
                    // Raised before the swap so that listeners and the layout pass see the new
                    // value first.
                    RaiseOnPropertyChanged(nameof(CenterButtonView), indexUpdate: true);
                    if (centerButtonView != null)
                    {
                        // Removes the built-in renderer so the custom view takes its place in the
                        // child list.
                        if (this.CenterButtonRenderer != null)
                        {
                            for (int i = 0; i < this.ChildCount; i++)
                            {
                                if (this.GetChildAt(i) is CenterButtonRenderer)
                                {
                                    this.RemoveViewAt(i);
                                    break;
                                }
                            }
                        }

                        // Removes an earlier custom view, found by its "customView" tag, so there
                        // is only one at a time.
                        for (int i = 0; i < this.ChildCount; i++)
                        {
                            if ((this.GetChildAt(i).Tag != null) && (this.GetChildAt(i).Tag).ToString() == "customView")
                            {
                                this.RemoveViewAt(i);
                                break;
                            }
                        }

                        // The tag is what UpdateLayoutOnChange matches to center this view using
                        // CenterButtonSettings width and height.
                        centerButtonView.Tag = "customView";

                        this.AddView(centerButtonView);
                        TabViewHelper.RefreshView(this);
                    }
                    else
                    {
                        // Clearing the custom view puts the built-in renderer back: it is removed
                        // first and then re-added, so it ends up last in the child list.
                        if (this.CenterButtonRenderer != null)
                        {
                            for (int i = 0; i < this.ChildCount; i++)
                            {
                                if (this.GetChildAt(i) is CenterButtonRenderer)
                                {
                                    this.RemoveViewAt(i);
                                    break;
                                }
                            }

                            this.AddView(this.CenterButtonRenderer);
                            TabViewHelper.RefreshView(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the TabHeaderBackgroundColor for SfTabView.
        /// </summary>
        public Color TabHeaderBackgroundColor
        {
            get
            {
                return this.tabHeaderBackgroundColor;
            }

            set
            {
                // Both the header container and the scroll view get the color, so any scroll area
                // past the last header matches the headers.
                if (this.tabHeaderBackgroundColor != value)
                {
                    this.tabHeaderBackgroundColor = value;
                    if (this.HeaderContainer != null)
                    {
                        this.HeaderContainer.SetBackgroundColor(TabHeaderBackgroundColor);
                        if (this.scrollView != null)
                        {
                            this.scrollView.SetBackgroundColor(TabHeaderBackgroundColor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the SelectedIndex for SfTabView.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return this.selectedindex;
            }

            set
            {
                // There is no equality check, so every assignment runs the selection pipeline.
                this.selectedindex = value;
                // When the change came from a content swipe, ContentContainer_SelectionChanged has
                // already called UpdateIndex, so it is skipped here.
                if (!contentChanged)
                {
                    this.UpdateIndex(value);
                }

                this.UpdateIsSelected(value);
                // Setting this before raising the property change lets the layout pass that
                // follows resize the content, even though indexUpdate false means refresh is off.
                this.isContentRefresh = true;
                RaiseOnPropertyChanged(nameof(SelectedIndex), indexUpdate: false);
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether to enable swiping by user or not.
        /// </summary>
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
                    this.enableSwiping = value;
                    // The container is created in InitializeViews. Until then the value is only
                    // stored, and InitializeViews copies it in.
                    if (this.contentContainer != null)
                    {
                        this.contentContainer.EnableSwiping = EnableSwiping;
                    }
                }
            }
        }	

        /// <summary>
        /// Gets or sets a value indicating the swiping duration to change selected index.
        /// </summary>
        public int ContentTransitionDuration
        {
            get
            {
                return this.contentTransitionDuration;
            }

            set
            {
                if (this.contentTransitionDuration != value)
                {
                    this.contentTransitionDuration = value;
                    RaiseOnPropertyChanged(nameof(ContentTransitionDuration), indexUpdate: true);
                }
            }
        }

        /// <summary>
        /// Gets or sets the SelectionIndicatorSettings for SfTabView.
        /// </summary>
        public SelectionIndicatorSettings SelectionIndicatorSettings
        {
            get
            {
                return this.selectionIndicatorSettings;
            }

            set
            {
                if (this.selectionIndicatorSettings != value)
                {
                    this.selectionIndicatorSettings = value;
                    // Listens to the new settings so that edits to the indicator redraw the
                    // selection strip without reassigning the settings object.
                    if (this.SelectionIndicatorSettings != null)
                    {
                        this.SelectionIndicatorSettings.PropertyChanged -= SelectionIndicatorSettings_PropertyChanged;
                        this.SelectionIndicatorSettings.PropertyChanged += SelectionIndicatorSettings_PropertyChanged;
                    }

                    RaiseOnPropertyChanged(nameof(SelectionIndicatorSettings), indexUpdate: true);
                }
            }
        }

        /// <summary>
        /// Gets or sets the TabHeaderPosition for SfTabView.
        /// </summary>
        public TabHeaderPosition TabHeaderPosition
        {
            get
            {
                return this.tabHeaderPosition;
            }

            set
            {
                if (this.tabHeaderPosition != value)
                {
                    this.tabHeaderPosition = value;
                    // The refresh comes before the property change, so the layout pass that
                    // follows swaps the header and content positions.
                    TabViewHelper.RefreshView(this);
                    RaiseOnPropertyChanged(nameof(TabHeaderPosition), indexUpdate: true);
                }
            }
        }

        /// <summary>
        /// Gets or sets the OverflowMode for SfTabView.
        /// </summary>
        public OverflowMode OverflowMode
        {
            get
            {
                return this.overflowMode;
            }

            set
            {
                if (this.overflowMode != value)
                {
                    this.overflowMode = value;
                    // Refreshes the view, then asks the header container to rebuild its tabs for
                    // the new mode.
                    TabViewHelper.RefreshView(this);
                    if (this.HeaderContainer != null)
                    {
                        this.HeaderContainer.RefreshTabs();
                    }

                    // Child 0 is a HorizontalScrollView only when no scroll-button layout is
                    // wrapping it. Scrolling it back to the start avoids carrying an offset from
                    // the old mode into the new one.
                    if ((this.GetChildAt(0) is HorizontalScrollView scrollView) && scrollView != null)
                    {
                        scrollView.ScrollTo(0, 0);
                    }

                    // Adds or removes the scroll-button wrapper around child 0, depending on the
                    // new mode.
                    this.AddScrollableButton();
                    RaiseOnPropertyChanged(nameof(OverflowMode), indexUpdate: true);
                }
            }
        }

        /// <summary>
        /// Gets or sets the OverflowButtonSettings for SfTabView.
        /// </summary>
        public OverflowButtonSettings OverflowButtonSettings
        {
            get
            {
                return this.overflowButtonSettings;
            }

            set
            {
                if (this.overflowButtonSettings != value)
                {
                    this.overflowButtonSettings = value;
                    RaiseOnPropertyChanged(nameof(OverflowButtonSettings), indexUpdate: true);
                }
            }
        }

        /// <summary>
        /// Gets or sets the CenterButtonSettings for SfTabView.
        /// </summary>
        public CenterButtonSettings CenterButtonSettings
        {
            get
            {
                return this.centerButtonSettings;
            }

            set
            {
                if (this.centerButtonSettings != value)
                {
                    this.centerButtonSettings = value;
                    RaiseOnPropertyChanged(nameof(CenterButtonSettings), indexUpdate: true);
                }
            }
        }

        /// <summary>
        /// Gets or sets the DisplayModeProperty for SfTabView.
        /// </summary>
        public TabDisplayMode DisplayMode
        {
            get
            {
                return this.displayMode;
            }

            set
            {
                if (this.displayMode != value)
                {
                    this.displayMode = value;
                    RaiseOnPropertyChanged(nameof(DisplayMode), indexUpdate: true);
                    TabViewHelper.RefreshView(this);
                    if (this.HeaderContainer != null)
                    {
                        this.HeaderContainer.RefreshTabs();
                    }

                    // With no header, each content child is given the control's full width and
                    // height, because the header height used in layout drops to 0.
                    if (this.DisplayMode == TabDisplayMode.NoHeader && this.contentContainer != null && (this.contentContainer.ChildCount > 0))
                    {
                        for (int i = 0; i < this.contentContainer.ChildCount; i++)
                        {
                            this.contentContainer.GetChildAt(i).LayoutParameters = new FrameLayout.LayoutParams(this.Width, this.Height);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the VisibleHeaderCount for SfTabView.
        /// </summary>
        public int? VisibleHeaderCount
        {
            get
            {
                return this.visibleHeaderCount;
            }

            set
            {
                if (this.visibleHeaderCount != value)
                {
                    this.visibleHeaderCount = value;

                    RaiseOnPropertyChanged(nameof(VisibleHeaderCount), indexUpdate: true);
                }
            }
        }

        /// <summary>
        /// Gets or sets the TabHeight for SfTabView.
        /// </summary>
        public double TabHeight
        {
            get
            {
                return this.tabHeight;
            }

            set
            {
                if (this.tabHeight != value)
                {
                    this.tabHeight = value;
                    RaiseOnPropertyChanged(nameof(TabHeight), indexUpdate: true);
                    // Each content child is resized to the control height minus the converted new
                    // header height. This matters before the next layout pass, which otherwise
                    // keeps the old sizes.
                    if (this.contentContainer != null && (this.contentContainer.ChildCount > 0))
                    {
                        var height = TabViewHelper.DensityConverter(this.tabHeight, Context);
                        var contentHeight = (int)(this.Height - height);
                        for (int i = 0; i < this.contentContainer.ChildCount; i++)
                        {
                            this.contentContainer.GetChildAt(i).LayoutParameters = new FrameLayout.LayoutParams(this.Width, contentHeight);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the TabWidth for SfTabView.
        /// </summary>
        public double TabWidth
        {
            get
            {
                return this.tabWidth;
            }

            set
            {
                if (this.tabWidth != value)
                {
                    this.tabWidth = value;

                    RaiseOnPropertyChanged(nameof(TabWidth), indexUpdate: true);
                }
            }
        }

        /// <summary>
        /// Gets or sets the Elevation for SfTabView.
        /// </summary>
        public double Elevation
        {
            get
            {
                return this.elevation;
            }

            set
            {
                if (this.elevation != value)
                {
                    this.elevation = value;
                    RaiseOnPropertyChanged(nameof(Elevation), indexUpdate: true);
                    TabViewHelper.RefreshView(this);
                }
            }
        }

        /// <summary>
        /// Gets or sets the Elevation Shadow Color for SfTabView.
        /// </summary>
        public Color ElevationShadowColor
        {
            get
            {
                return this.elevationShadowColor;
            }

            set
            {
                if (this.elevationShadowColor != value)
                {
                    this.elevationShadowColor = value;
                    RaiseOnPropertyChanged(nameof(ElevationShadowColor), indexUpdate: true);
                    // Rebuilds the gradient colors from the new shadow color.
                    this.SetShadow();
                }
            }
        }

        /// <summary>
        /// Gets or sets the EnableScrollButton for SfTabView.
        /// </summary>
        public bool EnableScrollButton
        {
            get
            {
                return this.enableScrollButton;
            }

            set
            {
                if (this.enableScrollButton != value)
                {
                    this.enableScrollButton = value;
                    // Restructures child 0 before the layout pass that the property change
                    // triggers.
                    this.AddScrollableButton();
                    RaiseOnPropertyChanged(nameof(EnableScrollButton), indexUpdate: true);
                }
            }
        }

        /// <summary>
        /// Gets or sets the Background color of ScrollButton for SfTabView.
        /// </summary>
        public Color ScrollButtonBackgroundColor
        {
            get
            {
                return this.scrollButtonBackgroundColor;
            }

            set
            {
                if (this.scrollButtonBackgroundColor != value)
                {
                    this.scrollButtonBackgroundColor = value;

                    // The color is applied only once both frames exist. Until then it is stored,
                    // and the frames are never colored from it later in this class.
                    if (this.firstButtonEffectsFrame != null && this.secondButtonEffectsFrame != null)
                    {
                        this.firstButtonEffectsFrame.SetBackgroundColor(ScrollButtonBackgroundColor);
                        this.secondButtonEffectsFrame.SetBackgroundColor(ScrollButtonBackgroundColor);
                    }

                    RaiseOnPropertyChanged(nameof(ScrollButtonBackgroundColor));
                }
            }
        }

        /// <summary>
        /// Gets or sets the Text color of ScrollButton for SfTabView.
        /// </summary>
        public Color ScrollButtonTextColor
        {
            get
            {
                return this.scrollButtonTextColor;
            }

            set
            {
                if (this.scrollButtonTextColor != value)
                {
                    this.scrollButtonTextColor = value;
                    // The color is applied to both buttons when they exist. AddScrollableButton
                    // also reapplies it whenever the buttons are shown.
                    if (this.firstScrollableButton != null && this.secondScrollableButton != null)
                    {
                        this.firstScrollableButton.SetTextColor(ScrollButtonTextColor);
                        this.secondScrollableButton.SetTextColor(ScrollButtonTextColor);
                    }

                    RaiseOnPropertyChanged(nameof(ScrollButtonTextColor));
                }
            }
        }

        /// <summary>
        /// Gets or sets the TabWidthMode for SfTabView.
        /// </summary>
        public TabWidthMode TabWidthMode
        {
            get
            {
                return this.tabWidthMode;
            }

            set
            {
                if (this.tabWidthMode != value)
                {
                    this.tabWidthMode = value;
                    RaiseOnPropertyChanged(nameof(TabWidthMode), indexUpdate: true);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsAnimationEnd or not.
        /// </summary>
        internal bool IsAnimationEnd { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to change selected index and OnOrientationChanged.
        /// </summary>
        internal bool OrientationChanged
        {
            get
            {
                return this.orientationChanged;
            }
            set
            {
                if (this.orientationChanged != value)
                {
                    this.orientationChanged = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Automation ID to assign for the SfTabView.
        /// </summary>
        internal string AutomationId
        {
            get
            {
                return automationId;
            }

            set
            {
                automationId = value;
                OnAutomationIdChanged();
            }
        }

        /// <summary>
        /// Gets or sets the temp selected index.
        /// </summary>
        internal int TempSelectedIndex
        {
            get
            {
                return this.tempSelectedIndex;
            }

            set
            {
                // Negative values and unchanged values are ignored. The field is updated before
                // SelectionChanging is raised, so handlers read the new value.
                if (this.tempSelectedIndex != value && value >= 0)
                {
                    this.tempSelectedIndex = value;
                    this.RaiseSelectionChangingEvent(tempSelectedIndex);
                    // Cancel comes from the reused args object. When no event was raised, it still
                    // holds the value left by the previous raise.
                    if (!this.selectionChangingEventArgs.Cancel)
                    {
                        this.UpdateIndex(value);
                        // A normal selection update ends any visibility-rebuild mode that was
                        // suppressing content moves.
                        isVisibilityChanged = false;
                        RaiseOnPropertyChanged(nameof(TempSelectedIndex));
                    }
                    else
                    {
                        // When a handler cancels, SelectedIndex falls back to the last index that
                        // UpdateIndex handled.
                        this.SelectedIndex = oldindex;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the swiping threshold.
        /// </summary>
        internal double SwipingThreshold
        {
            get
            {
                return this.swipingThreshold;
            }

            set
            {
                this.swipingThreshold = value;
            }
        }

        /// <summary>
        /// Gets or sets the Tabheader direction.
        /// </summary>
        internal TabHeaderDirection TabHeaderDirection
        {
            get
            {
                return this.tabHeaderDirection;
            }

            set
            {
                if(this.tabHeaderDirection != value)
                {
                    this.tabHeaderDirection = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Shadow Gradient.
        /// </summary>
        internal GradientDrawable ShadowGradient { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the Header index.
        /// </summary>
        internal int HeaderIndex { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the Header is touched.
        /// </summary>
        internal bool IsHeaderTouched { get; set; }

        /// <summary>
        /// Gets or sets the Shadow Layout.
        /// </summary>
        internal LinearLayout ShadowLayout { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the Non Visible Item Count for SfTabView.
        /// </summary>
        internal int NonVisibleItemCount { get; set; }

        /// <summary>
        /// Gets or sets the value indicating the TabHeaderContainer for SfTabView.
        /// </summary>
        internal TabHeaderContainer HeaderContainer { get; set; }

        /// <summary>
        /// Gets or sets the value indicating the CenterButtonRenderer for SfTabView.
        /// </summary>
        internal CenterButtonRenderer CenterButtonRenderer { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the TabItemTappedEventArgs for SfTabView.
        /// </summary>
        internal TabItemTappedEventArgs TabItemTappedEventArgs { get; set; }

        #endregion

        #region Public methods
         
        /// <summary>
        /// Validating license key for sftabview.
        /// </summary>
        private void ValidateLicenseKey()
        {
           
            // The layout editor preview skips licensing entirely.
            if (!this.IsInEditMode)
            {
                // A non-empty message means a notice must be shown. It is posted to the main
                // looper because a dialog can only be shown from the UI thread.
                string message = Syncfusion.Licensing.FusionLicenseProvider.GetLicenseType(Syncfusion.Licensing.Platform.Xamarin);

                if (!string.IsNullOrEmpty(message))
                {
                    Handler alert = new Handler(Looper.MainLooper);

                    alert.Post(() =>
                    {
                        this.ShowLicenseMessage(message);
                    });
                }
            }
        }

        /// <summary>
        /// Method to show the license validation message.
        /// </summary>
        /// <param name="message">license message</param>
        private void ShowLicenseMessage(string message)
        {
            // The OK handler does nothing itself; pressing a dialog button also dismisses the
            // dialog.
            AlertDialog.Builder builder = new AlertDialog.Builder(this.Context);
            AlertDialog alert = builder.Create();
            alert.SetTitle("Syncfusion licensing");
            alert.SetMessage(message);
            alert.SetButton("OK", (sender, e) =>
            {
                return;
            });
            alert.Show();
        }

        /// <summary>
        /// Check whether the SelectionChanged event can be raised or not.
        /// </summary>
        /// <returns>bool</returns>
        internal bool CanTriggerSelectionChangedEvent()
        {
            // Lets callers skip building event data when nothing is subscribed.
            return this.SelectionChanged != null;
        }

        /// <summary>
        /// Check whether the SelectionChanging event can be raised or not.
        /// </summary>
        /// <returns>bool</returns>
        internal bool CanTriggerSelectionChangingEvent()
        {
            return this.SelectionChanging != null;
        }

        /// <summary>
        /// This method is used to raise SelectionChanged event when selection changes.
        /// </summary>
        /// <param name="args">selection changed event args</param>
        internal virtual void RaiseSelectionChanged(SelectionChangedEventArgs args)
        {
            // The shared args instance is passed on to handlers unchanged.
            this.SelectionChanged?.Invoke(this, args);
        }

        /// <summary>
        /// This method is used to raise SelectionChanging event when selection changes.
        /// </summary>
        /// <param name="args">selection changed event args</param>
        internal virtual void RaiseSelectionChanging(SelectionChangingEventArgs args)
        {
            // The same args instance is passed on every raise; handlers signal cancellation
            // through its Cancel flag.
            this.SelectionChanging?.Invoke(this, args);
        }

        /// <summary>
        /// Check whether the overflow button tapped event can be raised or not.
        /// </summary>
        /// <returns>bool</returns>
        internal bool CanTriggerOverflowButtonTappedEvent()
        {
            // Lets callers skip building event data when nothing handles the overflow button.
            return this.OverflowButtonTapped != null;
        }

        /// <summary>
        /// This method is used to raise OverflowButtonTapped event.
        /// </summary>
        /// <param name="args">cancel event args</param>
        internal virtual void RaiseOverflowButtonTapped(CancelEventArgs args)
        {
            // Handlers receive CancelEventArgs and can set Cancel on it.
            this.OverflowButtonTapped?.Invoke(this, args);
        }

        /// <summary>
        /// Check whether the CenterButton tapped event can be raised or not.
        /// </summary>
        /// <returns>bool</returns>
        internal bool CanTriggerCenterButtonTappedEvent()
        {
            // Lets callers skip work when nothing handles the center button.
            return this.CenterButtonTapped != null;
        }

        /// <summary>
        /// This method is used to raise CenterButtonTapped event.
        /// </summary>
        /// <param name="args">cancel event args</param>
        internal virtual void RaiseCenterButtonTapped(EventArgs args)
        {
            // Handlers receive the args object unchanged.
            this.CenterButtonTapped?.Invoke(this, args);
        }

        /// <summary>
        /// Check whether the TabItemTapped event can be raised or not.
        /// </summary>
        /// <returns>bool</returns>
        internal bool CanTriggerTabItemTappedEvent()
        {
            // Lets callers skip building event data when nothing handles tab taps.
            return this.TabItemTapped != null;
        }

        /// <summary>
        /// This method is used to raise TabItemTapped event.
        /// </summary>
        /// <param name="args">cancel event args</param>
        internal virtual void RaiseTabItemTapped(TabItemTappedEventArgs args)
        {
            // Passes the caller's args, typically the shared TabItemTappedEventArgs instance.
            this.TabItemTapped?.Invoke(this, args);
        }

        /// <summary>
        /// Get the visible count.
        /// </summary>
        /// <returns>return visible count.</returns>
        internal int GetVisibleCount()
        {
            // An explicit count wins. The value -1 means every visible item, for example 5 items
            // with 1 hidden gives 4.
            if (this.VisibleHeaderCount != null)
            {
                return this.VisibleHeaderCount == -1 && this.Items != null ? this.Items.Count - this.NonVisibleItemCount : (int)this.VisibleHeaderCount;
            }
            else if (overflowMode == OverflowMode.DropDown)
            {
                // DropDown without a count fits as many tabs as the width allows after the
                // overflow button. For example, Width 1080 px, a converted button width of 120 and
                // a converted tab width of 240 gives 960 / 240 = 4. Math.Round rounds halves to
                // even, so 4.5 becomes 4.
                var width = TabViewHelper.DensityConverter(this.OverflowButtonSettings.Width, Context);
                double visibleCount = Math.Round((double)((this.Width - width) / TabViewHelper.DensityConverter(this.TabWidth, Context)));
                return (int)visibleCount;
            }
            // Any other mode without a count falls back to a single visible header.
            return 1;
        }

        /// <summary>
        /// Returns tab header width.
        /// </summary>
        /// <returns>double</returns>
        internal double GetTabHeaderWidth()
        {
            // Resolves the pixel width of one header slot: either a fixed width, or the available
            // width divided evenly among count slots.
            double width = 0;
            float buttonWidth;
            // Text-sized tabs in Scroll mode without a count use the selected item's own measured
            // width. An out-of-range SelectedIndex gives 0.
            if (this.TabWidthMode == TabWidthMode.BasedOnText && this.OverflowMode == OverflowMode.Scroll && (this.VisibleHeaderCount == null && this.Items != null && this.Items.Count > 0))
            {
                width = this.SelectedIndex < this.Items.Count ? this.Items[this.SelectedIndex].CustomTabWidth : 0;
            }
            else
            {
                width = TabViewHelper.DensityConverter(this.TabWidth, Context);
            }

            // Picks how many slots share the width: the DropDown fit count, all visible items for
            // -1, or the explicit count, which may be null.
            if (this.OverflowMode == OverflowMode.DropDown)
            {
                count = GetVisibleCount();
            }
            else if (this.VisibleHeaderCount == -1)
            {
                count = this.Items.Count - this.NonVisibleItemCount;
            }
            else
            {
                count = this.VisibleHeaderCount;
            }

            var overflowButtonsettings = this.OverflowButtonSettings;

            // The overflow button takes part of the width only in DropDown and CenterButton modes
            // without the -1 count; Scroll mode and -1 zero it.
            buttonWidth = TabViewHelper.DensityConverter(overflowButtonsettings.Width, Context);

            if ((this.OverflowMode == OverflowMode.Scroll) || (this.VisibleHeaderCount == -1))
            {
                buttonWidth = 0;
            }

            if (count != null)
            {
                // Even splitting applies when TabWidth is left at 100 or a count was set. Any
                // other explicit TabWidth keeps the fixed width.
                if (TabWidth == 100 || VisibleHeaderCount != null)
                {
                    if (EnableScrollButton)
                    {
                        // Both scroll buttons are also subtracted. For example, Width 1080,
                        // density 2 and count 4 gives (1080 − 2 × 30 × 2) / 4 = 240 px per header.
                        float headerWidth = this.Width - buttonWidth - 2 * this.scrollableButtonWidth * this.Resources.DisplayMetrics.Density;

                        var val = count.HasValue ? (float)count : default(float?);

                        float? value = val.HasValue ? headerWidth / val.GetValueOrDefault() : default(float?);

                        return (float)value;
                    }
                    else
                    {
                        // Without scroll buttons, DropDown with Width 1080, a converted button
                        // width of 120 and count 4 gives (1080 − 120) / 4 = 240 px.
                        float headerWidth = this.Width - buttonWidth;

                        var val = count.HasValue ? (float)count : default(float?);

                        float? value = val.HasValue ? headerWidth / val.GetValueOrDefault() : default(float?);

                        return (float)value;
                    }
                }
                else
                {
                    return width;
                }
            }
            else
            {
                return width;
            }
        }

        /// <summary>
        /// Find total width of tab items in collection.
        /// </summary>
        /// <returns>total width.</returns>
        internal int CalculateTotalWidth()
        {
            // Sums the measured width of visible items only. It sets the header container width
            // for text-sized tabs and decides whether the headers overflow.
            int totalWidth = 0;
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (this.Items[i].IsVisible == true)
                {
                    totalWidth += this.Items[i].CustomTabWidth;
                }
            }

            return totalWidth;
        }

        /// <summary>
        /// Refresh the given item in tabview.
        /// </summary>
        /// <param name="item">item.</param>
        internal void RefreshItem(SfTabItem item)
        {
            // Runs the replace path with the item as both old and new, rebuilding its header and
            // content in place.
            var newStartingIndex = this.Items.IndexOf(item);
            this.ReplaceNotifyCollectionChangedAction(newStartingIndex, item);
        }

        /// <summary>
        /// Used to refresh the view when visibility changed.
        /// </summary>
        /// <param name="item">The tabitem.</param>
        internal void IsVisbilityChanged(SfTabItem item)
        {
            // Nothing can be rebuilt before InitializeViews has created both containers.
            if (HeaderContainer == null || contentContainer == null)
            {
                return;
            }

            // Every header and content view is rebuilt from scratch so that hidden items drop out
            // and shown items come back in order.
            this.HeaderContainer.RemoveAllViews();
            this.contentContainer.RemoveAllViews();

            int headerIndex = 0;

            // The existing selection strip is reused and put back at child 0, where the other
            // methods expect it.
            if (this.tabSelectionStrip != null)
            {
                this.HeaderContainer.SelectionStrip = this.tabSelectionStrip;
                this.HeaderContainer.AddView(this.tabSelectionStrip, 0);
            }

            foreach (SfTabItem tabItem in this.Items)
            {
                tabItem.TabView = this;
                // Built-in headers and custom HeaderContent views are added the same way; only
                // visible items get a header. Tags count visible headers, so the second visible
                // item gets tag 1 even if an earlier item is hidden.
                if ((tabItem.HeaderContent == null) && tabItem.IsVisible)
                {
                    var tabHeaderView = this.GetTabViewHeaderView(tabItem, headerIndex) as TabHeaderView;

                    if (tabHeaderView != null)
                    {
                        this.HeaderContainer.AddView(tabHeaderView);
                    }
                }
                else if (tabItem.IsVisible)
                {
                    this.HeaderContainer.AddView(this.GetTabViewHeaderView(tabItem, headerIndex) as View);
                }

                if (tabItem.IsVisible)
                {
                    this.contentContainer.AddView(this.GetContentView(tabItem));
                    headerIndex++;
                }
            }

            // The strip disagreeing with SelectedIndex means the visibility change moved the
            // selection. isVisibilityChanged keeps UpdateIndex from moving the content or
            // rewriting SelectedIndex while the index is repaired.
            if (this.HeaderContainer.SelectionStrip != null && this.HeaderContainer.SelectionStrip.SelectedIndex != this.SelectedIndex)
            {
                isVisibilityChanged = true;
                // For a hidden selected item, the visible index is shifted by the number of hidden
                // items up to and including it. For example, SelectedIndex 2 with items 0 and 2
                // hidden gives 4.
                if (!this.Items[this.SelectedIndex].IsVisible)
                {
                    int tempIndex = this.SelectedIndex;

                    if (this.items != null)
                    {
                        var count = 0;
                        for (int j = 0; j <= tempIndex && j < this.Items.Count; j++)
                        {
                            if (!this.Items[j].IsVisible)
                            {
                                count = count + 1;
                            }
                        }

                        this.TempSelectedIndex = this.SelectedIndex + count;
                    }
                }
                else
                {
                    this.TempSelectedIndex = this.SelectedIndex;
                }
            }
            else if (this.HeaderContainer.SelectionStrip != null)
            {
                // The strip agrees with SelectedIndex, but the selected header may no longer exist
                // because fewer headers are visible.
                var childCount = 0;
                var tabindex = 0;
                // ChildCount − 1 excludes the strip. For example, 3 visible headers (ChildCount 4)
                // with SelectedIndex 3 moves the selection to 2. With no headers at all the loop
                // does not run and the index becomes 0.
                if (this.HeaderContainer.ChildCount - 1 <= this.SelectedIndex)
                {
                    for (childCount = 0; childCount < this.HeaderContainer.ChildCount - 1; childCount++)
                    {
                        tabindex = this.SelectedIndex - 1;
                        if (this.Items[tabindex].IsVisible == true)
                        {
                            break;
                        }

                        tabindex = this.SelectedIndex - 1;
                    }

                    isVisibilityChanged = true;
                    this.HeaderContainer.SelectionStrip.SelectedIndex = tabindex;
                    this.TempSelectedIndex = tabindex;
                }
            }

            // Final pass: a visible selected item is mapped to its position in
            // visibleItemsCollection when listed there; otherwise the first visible item is
            // selected.
            if (this.SelectedIndex < this.Items.Count && (this.Items.Count > 0))
            {
                if (this.Items[this.SelectedIndex].IsVisible)
                {
                    SfTabItem visibleItem = this.Items[this.SelectedIndex];

                    if (this.visibleItemsCollection.Contains(visibleItem))
                    {
                        int visibleIndex = this.visibleItemsCollection.IndexOf(visibleItem);

                        this.TempSelectedIndex = visibleIndex;
                    }
                }
                else
                {
                    for (int i = 0; i < this.Items.Count; i++)
                    {
                        if (this.Items[i].IsVisible)
                        {
                            this.TempSelectedIndex = i;
                            break;
                        }
                    }
                }
            }

            // Scrolls the header row so the repaired selection is in view.
            this.Run();
        }

        /// <summary>
        /// Update the selected indices.
        /// </summary>
        /// <param name="index">new index</param>
        internal void UpdateSelectedIndex(int index)
        {
            // Recorded even if the container is missing. OnLayout compares it with
            // TempSelectedIndex to avoid undoing a header tap in progress.
            this.HeaderIndex = index;
            if (this.contentContainer == null)
            {
                return;
            }

            this.RaiseSelectionChangingEvent(index);
            // Only an uncancelled change reaches the content container. Its IndexChangedEvent is
            // handled by ContentContainer_SelectionChanged, which completes the selection.
            if (!this.selectionChangingEventArgs.Cancel)
            {
                this.contentContainer.UpdateSelectedIndex(index);
            }
        }

        /// <summary>
        /// Raise SelectionChanging Event.
        /// </summary>
        /// <param name="index">temp index</param>
        internal void RaiseSelectionChangingEvent(int index)
        {
            // Raised only when someone listens and the index differs from the last raised one.
            // Raising 2 twice in a row calls handlers once, and the second call reads the first
            // call's Cancel.
            if (this.CanTriggerSelectionChangingEvent() && selectionChangingEventArgs.Index != index)
            {
                selectionChangingEventArgs.Index = index;
                this.RaiseSelectionChanging(selectionChangingEventArgs);
            }
        }

        #endregion

        #region Overided methods

        /// <summary>
        /// OnLayout is used to layout the sftabview.
        /// </summary>
        /// <param name="changed">value changed</param>
        /// <param name="left">left value</param>
        /// <param name="top">top value</param>
        /// <param name="right">right value</param>
        /// <param name="bottom">bottom value</param>
        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            // A changed frame gets a full layout with refresh, then the scroll view is resized to
            // leave room for the buttons.
            if (this.Items != null && changed)
            {
                this.UpdateLayoutOnChange(right, true);
                this.UpdateScrollButtonLayout();
                // The index is re-applied unless the user is touching a different header than the
                // selected one, so a layout pass during a tap does not snap the selection back.
                if (!this.IsHeaderTouched || this.HeaderIndex == this.TempSelectedIndex)
                {
                    this.UpdateIndex(this.TempSelectedIndex);
                }
            }
            else if (this.Items != null)
            {
                // An unchanged frame is still re-laid out, without the refresh that resizes views
                // and starts the scroll animation.
                this.UpdateLayoutOnChange(right, false);
            }
        }

        /// <summary>
        /// This event is raised when property is changed.
        /// </summary>
        /// <param name = "propertyName">property name</param>
        /// <param name = "indexUpdate">flag</param>
        protected virtual void RaiseOnPropertyChanged([System.Runtime.CompilerServices.CallerMemberNameAttribute] string propertyName = null, bool indexUpdate = true)
        {
            // Subscribers are notified before layout, so they run even while the control has no
            // size yet.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            // Width 0 means the control has not been measured, so layout waits for OnLayout.
            // indexUpdate becomes the refresh flag, which decides whether content is resized and
            // Run is called.
            if (this.Width > 0)
            {
                this.UpdateLayoutOnChange(this.Width, indexUpdate, propertyName);
            }
        }

        /// <summary>
        /// Dispose the resources used by SfTabView.
        /// </summary>
        /// <param name="disposing">bool</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The handler is removed before Clear so the Reset notification does not run view
                // teardown. Setting Items to null then goes through the setter, which removes
                // every child.
                if (this.Items != null)
                {
                    this.Items.CollectionChanged -= Items_CollectionChanged;
                    this.Items.Clear();
                    this.Items = null;
                }

                // A zero Handle means the Java peer is already gone, so Dispose is skipped for it.
                if (this.HeaderContainer != null && (this.HeaderContainer.Handle != IntPtr.Zero))
                {
                    this.HeaderContainer.Dispose();
                    this.HeaderContainer = null;
                }

                if (this.scrollView != null && (this.scrollView.Handle != IntPtr.Zero))
                {
                    // Event handlers are detached before the native views are disposed.
                    this.scrollView.ScrollChange -= this.ScrollView_ScrollChange;
                    this.scrollView.RemoveAllViews();
                    this.scrollView.Dispose();
                    this.scrollView = null;
                }

                if (this.contentContainer != null && (this.contentContainer.Handle != IntPtr.Zero))
                {
                    this.contentContainer.IndexChangedEvent -= this.ContentContainer_SelectionChanged;
                    this.contentContainer.RemoveAllViews();
                    this.contentContainer.Dispose();
                    this.contentContainer = null;
                }

                if (this.mrunnable != null)
                {
                    this.mrunnable = null;
                }

                if (this.visibleItemsCollection != null)
                {
                    this.visibleItemsCollection.Clear();
                    this.visibleItemsCollection = null;
                }

                if (this.selectionStripAnimator != null)
                {
                    this.selectionStripAnimator.Dispose();
                    this.selectionStripAnimator = null;
                }

                if (this.scrollViewAnimator != null)
                {
                    this.scrollViewAnimator.Dispose();
                    this.scrollViewAnimator = null;
                }

                if (this.selectionAnimators != null)
                {
                    this.selectionAnimators.Dispose();
                    this.selectionAnimators = null;
                }

                if (this.tabSelectionStrip != null)
                {
                    this.tabSelectionStrip.Dispose();
                    this.tabSelectionStrip = null;
                }

                if (this.CenterButtonRenderer != null)
                {
                    this.CenterButtonRenderer.Dispose();
                    this.CenterButtonRenderer = null;
                }

                if (this.ShadowLayout != null)
                {
                    this.ShadowLayout.RemoveAllViews();
                    this.ShadowLayout.Dispose();
                    this.ShadowLayout = null;
                }

                if (this.ShadowColors != null)
                {
                    this.ShadowColors = null;
                }

                if (this.ShadowGradient != null)
                {
                    this.ShadowGradient.Dispose();
                    this.ShadowGradient = null;
                }

                // The handler is detached so the settings object no longer calls back into this
                // control.
                if (selectionIndicatorSettings != null)
                {
                    this.SelectionIndicatorSettings.PropertyChanged -= this.SelectionIndicatorSettings_PropertyChanged;
                    selectionIndicatorSettings = null;
                }

                if (overflowButtonSettings != null)
                {
                    overflowButtonSettings = null;
                }

                if (centerButtonSettings != null)
                {
                    centerButtonSettings = null;
                }

                // The touch handlers are removed here; the buttons themselves are disposed further
                // down only if these fields are still set.
                if (this.firstScrollableButton != null && this.secondScrollableButton != null)
                {
                    this.firstScrollableButton.Touch -= this.FirstScrollableButton_Touch;
                    this.secondScrollableButton.Touch -= this.SecondScrollableButton_Touch;
                    this.firstScrollableButton = null;
                    this.secondScrollableButton = null;
                }

                if (this.firstButtonEffectsFrame != null)
                {
                    this.firstButtonEffectsFrame.Dispose();
                    this.firstButtonEffectsFrame = null;
                }

                if (this.font != null)
                {
                    this.font.Dispose();
                    this.font = null;
                }

                if (this.scrollableButtonLayout != null)
                {
                    this.scrollableButtonLayout.Dispose();
                    this.scrollableButtonLayout = null;
                }

                if (this.mrunnable != null)
                {
                    this.mrunnable.Dispose();
                    this.mrunnable = null;
                }

                if (this.firstScrollableButton != null)
                {
                    this.firstScrollableButton.Dispose();
                    this.firstScrollableButton = null;
                }

                if (this.secondButtonEffectsFrame != null)
                {
                    this.secondButtonEffectsFrame.Dispose();
                    this.secondButtonEffectsFrame = null;
                }

                if (this.secondScrollableButton != null)
                {
                    this.secondScrollableButton.Dispose();
                    this.secondScrollableButton = null;
                }

                // Removes any children left over after the individual releases above.
                this.RemoveAllViews();
            }

            // The base class is called in both the disposing and finalizing paths.
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private void SelectionIndicatorSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the selection strip is redrawn; header sizes do not change with indicator
            // settings.
            if (this.HeaderContainer != null && this.HeaderContainer.SelectionStrip != null)
            {
                TabViewHelper.RefreshView(this.HeaderContainer.SelectionStrip);
            }
        }

        /// <summary>
        /// Places every child for the current mode and position. right is the frame width; refresh
        /// also resizes content and button frames and starts Run; propertyname enables extra header
        /// passes.
        /// </summary>
        private void UpdateLayoutOnChange(int right, bool refresh, string propertyname = null)
        {
            double supportingheight;

            // Header height per display mode. Only NoHeader gives 0, letting content fill the
            // whole control; an unknown mode throws.
            switch (this.DisplayMode)
            {
                case TabDisplayMode.Text:
                    supportingheight = this.TabHeight;
                    break;

                case TabDisplayMode.Image:
                    supportingheight = this.TabHeight;
                    break;

                case TabDisplayMode.ImageWithText:
                    supportingheight = this.TabHeight;
                    break;

                case TabDisplayMode.NoHeader:
                    supportingheight = 0;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Enables and dims the scroll buttons from the current scroll offset. All the button
            // views must exist.
            if (this.EnableScrollButton && this.OverflowMode == OverflowMode.Scroll && this.scrollView != null && this.firstScrollableButton != null &&
                this.secondScrollableButton != null && this.firstButtonEffectsFrame != null && this.secondButtonEffectsFrame != null)
            {
                // Tabs that all fit disable both buttons. For example, 4 tabs × 100 dp × density 2
                // = 800 px inside a 900 px scroll view.
                if ((this.Items.Count * this.TabWidth * this.Resources.DisplayMetrics.Density) <= this.scrollView.Width)
                {
                    this.firstScrollableButton.Enabled = false;
                    this.firstScrollableButton.SetTextColor(ChangeEnableColor(this.ScrollButtonTextColor));
                    this.secondScrollableButton.Enabled = false;
                    this.secondScrollableButton.SetTextColor(ChangeEnableColor(this.ScrollButtonTextColor));
                }
                else
                {
                    // At offset 0 with overflow, only the forward button works. At the far end
                    // (offset equals header width minus viewport), only the back button works.
                    // Offsets in between are left unchanged.
                    if ((this.scrollView.ScrollX == 0) && (this.Items.Count * this.TabWidth * this.Resources.DisplayMetrics.Density) > this.scrollView.Width)
                    {
                        this.firstScrollableButton.Enabled = false;
                        this.firstScrollableButton.SetTextColor(ChangeEnableColor(this.ScrollButtonTextColor));
                        this.secondScrollableButton.Enabled = true;
                        this.secondScrollableButton.SetTextColor(this.ScrollButtonTextColor);
                    }
                    else if ((this.scrollView.ScrollX > 0) && (this.scrollView.ScrollX == this.HeaderContainer.Width - this.scrollView.Width))
                    {
                        this.secondScrollableButton.Enabled = false;
                        this.secondScrollableButton.SetTextColor(ChangeEnableColor(this.ScrollButtonTextColor));
                        this.firstScrollableButton.Enabled = true;
                        this.firstScrollableButton.SetTextColor(this.ScrollButtonTextColor);
                    }
                }
            }

            supportingheight = TabViewHelper.DensityConverter(supportingheight, Context);
            int height = (int)supportingheight;
            // For example, Height 1000 px and a 96 px header give content height 904. With the
            // header at Bottom, the header starts at y 904 and the content at y 0.
            int contentHeight = (int)(this.Height - supportingheight);
            int headerY = this.TabHeaderPosition == TabHeaderPosition.Top ? 0 : contentHeight;
            int contentY = this.TabHeaderPosition == TabHeaderPosition.Top ? height : 0;

            // Children are recognized by position and type: child 0 is the header host, then the
            // center button renderer, any custom "customView", the LinearLayout shadow and, last,
            // the content container.
            for (var i = 0; i < this.ChildCount; i++)
            {
                View view = this.GetChildAt(i);

                // In Scroll mode, the header row is one slot width per header, excluding the
                // strip. For example, 5 headers × 240 = 1200 px, which can be wider than the
                // screen. Other modes use the frame width.
                int headerScrollWidth = this.OverflowMode == OverflowMode.Scroll ? (int)this.GetTabHeaderWidth() * (this.HeaderContainer.ChildCount - 1) : right;

                // DropDown re-lays out the header container once after the visible count changes,
                // then clears the flag.
                if (i == 0 && this.OverflowMode == OverflowMode.DropDown && visibleHeaderCountChanged)
                {
                    this.HeaderContainer.UpdateLayoutChange(true, 0, 0, headerScrollWidth, height);
                    visibleHeaderCountChanged = false;
                }

                // Child 0 is checked before the LinearLayout test, because the scroll-button
                // wrapper is itself a LinearLayout.
                if (i == 0)
                {
                    // A header direction change forces the header container to rebuild its layout
                    // before it is placed.
                    if (propertyname == nameof(TabHeaderDirection))
                    {
                        this.HeaderContainer.UpdateLayoutChange(true, 0, 0, headerScrollWidth, height);
                    }

                    view.Layout(0, headerY, right, headerY + height);
                    // Text-sized tabs get a header container exactly as wide as the sum of their
                    // measured widths, so scrolling stops at the last tab.
                    if(this.TabWidthMode == TabWidthMode.BasedOnText && this.OverflowMode == OverflowMode.Scroll)
                    {
                        int width = CalculateTotalWidth();

                        this.HeaderContainer.Layout(0, 0, width, height);
                    }
                    else
                    {
                        this.HeaderContainer.Layout(0, 0, headerScrollWidth, height);
                    }

                    if (refresh == true)
                    {
                        if (this.EnableScrollButton && this.OverflowMode == OverflowMode.Scroll && this.firstButtonEffectsFrame != null && this.secondButtonEffectsFrame != null)
                        {
                            // Button frames are sized to one scroll button width by the header
                            // height, both scaled by density.
                            this.firstButtonEffectsFrame.LayoutParameters = new LinearLayout.LayoutParams((int)(this.scrollableButtonWidth * this.Resources.DisplayMetrics.Density), (int)(this.TabHeight * this.Resources.DisplayMetrics.Density));
                            this.secondButtonEffectsFrame.LayoutParameters = new LinearLayout.LayoutParams((int)(this.scrollableButtonWidth * this.Resources.DisplayMetrics.Density), (int)(this.TabHeight * this.Resources.DisplayMetrics.Density));
                        }

                        // Scrolls the header to the selected tab after the new geometry is in
                        // place.
                        this.Run();
                    }
                }
                else if (this.GetChildAt(i) is CenterButtonRenderer centerButtonRenderer)
                {
                    // Centered horizontally. For example, Width 1080 and a 160 px button give left
                    // 460 and right 620. It sits flush with the top edge or the bottom edge,
                    // following the header position.
                    if (this.OverflowMode == OverflowMode.CenterButton)
                    {
                        float width = TabViewHelper.DensityConverter(this.CenterButtonSettings.Width, Context);
                        float height1 = TabViewHelper.DensityConverter(this.CenterButtonSettings.Height, Context);
                        if (this.TabHeaderPosition == TabHeaderPosition.Top)
                        {
                            centerButtonRenderer.Layout((int)((this.Width / 2) - (width / 2)), 0, (int)((this.Width / 2) + (width / 2)), (int)height1);
                        }
                        else
                        {
                            centerButtonRenderer.Layout((int)((this.Width / 2) - (width / 2)), (int)(this.Height - height1), (int)((this.Width / 2) + (width / 2)), this.Height);
                        }
                    }
                    else
                    {
                        // In any other mode the renderer collapses to an empty rectangle, so it
                        // stays in the child list without showing.
                        centerButtonRenderer.Layout(0, 0, 0, 0);
                    }
                }
                else if (view.Tag != null && view.Tag.ToString() == "customView")
                {
                    // A custom center view is centered the same way as the renderer, whatever the
                    // OverflowMode.
                    float width = TabViewHelper.DensityConverter(this.CenterButtonSettings.Width, Context);
                    float height1 = TabViewHelper.DensityConverter(this.CenterButtonSettings.Height, Context);
                    if (this.TabHeaderPosition == TabHeaderPosition.Top)
                    {
                        view.Layout((int)((this.Width / 2) - (width / 2)), 0, (int)((this.Width / 2) + (width / 2)), (int)height1);
                    }
                    else
                    {
                        view.Layout((int)((this.Width / 2) - (width / 2)), (int)(this.Height - height1), (int)((this.Width / 2) + (width / 2)), this.Height);
                    }
                }
                else if (view is LinearLayout)
                {
                    // The shadow is a strip as tall as the elevation. It sits just below a top
                    // header, or just above a bottom header and is flipped with RotationX 180 so
                    // the gradient runs the other way.
                    if (this.DisplayMode == TabDisplayMode.NoHeader)
                    {
                        (view as LinearLayout).Layout(0, 0, 0, 0);
                    }
                    else if (this.TabHeaderPosition == TabHeaderPosition.Top)
                    {
                        (view as LinearLayout).Layout(0, (int)(headerY + supportingheight), this.Width, (int)(headerY + supportingheight + (int)TabViewHelper.DensityConverter(this.elevation, Context)));
                    }
                    else
                    {
                        (view as LinearLayout).Layout(0, headerY - (int)TabViewHelper.DensityConverter(this.elevation, Context), this.Width, headerY);
                        (view as LinearLayout).RotationX = 180;
                    }
                }
                else
                {
                    // The content container fills the area not used by the header.
                    view.Layout(0, contentY, right, contentY + contentHeight);

                    if (refresh == true)
                    {
                        view.LayoutParameters = new FrameLayout.LayoutParams(this.Width, contentHeight);
                    }

                    // A pending SelectedIndex refresh also resizes the content. The flag is
                    // cleared after this child so it takes effect once.
                    if (this.isContentRefresh)
                    {
                        view.LayoutParameters = new FrameLayout.LayoutParams(this.Width, contentHeight);
                    }

                    this.isContentRefresh = false;
                }
            }
        }

        private void UpdateScrollButtonLayout()
        {
            // The scroll view gets the width left over after both buttons. For example, 1080 − 2 ×
            // 30 × 2 = 960 px at density 2, at header height.
            if (this.EnableScrollButton && this.OverflowMode == OverflowMode.Scroll)
            {
                this.scrollView.LayoutParameters = new LinearLayout.LayoutParams((int)(this.Width - 2 * this.scrollableButtonWidth * this.Resources.DisplayMetrics.Density), (int)(this.TabHeight * this.Resources.DisplayMetrics.Density));
            }
        }

        private void AddScrollableButton()
        {
            // Builds child 0 as a horizontal row: first button frame, the scroll view, second
            // button frame.
            if (this.OverflowMode == OverflowMode.Scroll && this.EnableScrollButton)
            {
                // The scroll view is detached from this control first, because it is moved into
                // the button row.
                this.RemoveView(this.scrollView);

                this.firstScrollableButton.SetTextColor(this.ScrollButtonTextColor);
                this.secondScrollableButton.SetTextColor(this.ScrollButtonTextColor);
                (this.firstScrollableButton?.Parent as ViewGroup)?.RemoveView(this.firstScrollableButton);
                (this.secondScrollableButton?.Parent as ViewGroup)?.RemoveView(this.secondScrollableButton);
                // Each button is detached from its old parent before being added, since an Android
                // view can have only one parent and adding it again throws.
                this.firstButtonEffectsFrame.AddView(this.firstScrollableButton);
                this.secondButtonEffectsFrame.AddView(this.secondScrollableButton);
                this.UpdateScrollButtonLayout();
                (this.firstButtonEffectsFrame?.Parent as ViewGroup)?.RemoveView(this.firstButtonEffectsFrame);
                this.scrollableButtonLayout.AddView(this.firstButtonEffectsFrame, 0);
                this.scrollableButtonLayout.AddView(this.scrollView, 1);
                (this.secondButtonEffectsFrame?.Parent as ViewGroup)?.RemoveView(this.secondButtonEffectsFrame);
                this.scrollableButtonLayout.AddView(this.secondButtonEffectsFrame, 2);
                (this.scrollableButtonLayout?.Parent as ViewGroup)?.RemoveView(this.scrollableButtonLayout);
                // The row goes in at index 0, because layout and Run treat child 0 as the header
                // host.
                this.AddView(this.scrollableButtonLayout, 0);
            }
            else
            {
                // Without scroll buttons, the row is detached and the bare scroll view goes back
                // to child 0.
                if (this.scrollableButtonLayout != null)
                {
                    (this.scrollableButtonLayout?.Parent as ViewGroup)?.RemoveView(this.scrollableButtonLayout);
                    (this.scrollView?.Parent as ViewGroup)?.RemoveView(this.scrollView);
                    this.AddView(this.scrollView, 0);
                }
            }
        }

        private void SecondScrollableButton_Touch(object sender, View.TouchEventArgs e)
        {
            switch (e.Event.Action)
            {
                // Acts on finger up only, so one tap moves one step.
                case MotionEventActions.Up:
                    // Advances one header slot while there is room. For example, with a 1200 px
                    // header row and a 960 px viewport the limit is 240. At the limit the button
                    // is dimmed instead.
                    if (this.scrollView.ScrollX < this.HeaderContainer.Width - this.scrollView.Width)
                    {
                        this.scrollView.ScrollX = this.scrollView.ScrollX + (int)this.GetTabHeaderWidth();
                    }
                    else if (this.scrollView.ScrollX == this.HeaderContainer.Width - this.scrollView.Width)
                    {
                        this.secondScrollableButton.Enabled = false;
                        this.secondScrollableButton.SetTextColor(ChangeEnableColor(this.ScrollButtonTextColor));
                    }

                    break;
                default:
                    break;
            }
        }

        private void FirstScrollableButton_Touch(object sender, View.TouchEventArgs e)
        {
            switch (e.Event.Action)
            {
                case MotionEventActions.Up:
                    // Moves back one header slot. Once at offset 0, the button is disabled and
                    // dimmed.
                    if (this.scrollView.ScrollX != 0)
                    {
                        this.scrollView.ScrollX = this.scrollView.ScrollX - (int)this.GetTabHeaderWidth();
                    }
                    else
                    {
                        this.firstScrollableButton.Enabled = false;
                        this.firstScrollableButton.SetTextColor(ChangeEnableColor(this.ScrollButtonTextColor));
                    }

                    break;
                default:
                    break;
            }
        }

        private TabHeaderPosition CheckTabPosition(int tabPosition)
        {
            // Attribute value 1 means Bottom; every other value means Top.
            if (tabPosition == 1)
            {
                return TabHeaderPosition.Bottom;
            }

            return TabHeaderPosition.Top;
        }

        private void OnTabItemAutomationIdChanged(SfTabItem tabItem)
        {
            // Copies the given item's AutomationId into the ContentDescription of every
            // TabHeaderView renderer in the header container; the selection strip and custom
            // headers are skipped.
            for (int i = 0; i < this.HeaderContainer?.ChildCount; i++)
            {
                View childView = this.HeaderContainer.GetChildAt(i);
                var childAsClass = childView as TabHeaderView;
                if (childAsClass != null && childAsClass.TabHeaderRenderer != null && !string.IsNullOrEmpty(tabItem.AutomationId))
                {
                    childAsClass.TabHeaderRenderer.ContentDescription = tabItem.AutomationId;
                }
            }

            // In DropDown mode, each popup entry gets the AutomationId of the item at index
            // GetVisibleCount, the first index past the visible headers.
            if (this.OverflowMode == OverflowMode.DropDown)
            {
                for (int j = 0; j < this.HeaderContainer?.Button?.MoreButtonRenderer?.PopupContent?.ChildCount; j++)
                {
                    View childView = this.HeaderContainer.Button.MoreButtonRenderer.PopupContent.GetChildAt(j);
                    if (childView != null)
                    {
                        var overflowIndex = GetVisibleCount();

                        if (overflowIndex < this.Items.Count && !string.IsNullOrEmpty(this.Items[overflowIndex].AutomationId))
                        {
                            childView.ContentDescription = this.Items[overflowIndex].AutomationId;
                        }
                    }
                }
            }
        }

        private void OnAutomationIdChanged()
        {
            // The control's id becomes its accessibility description; the overflow and center
            // buttons get the same id with a suffix so they can be told apart.
            ContentDescription = AutomationId;
            if (HeaderContainer?.Button?.MoreButtonRenderer != null)
            {
                HeaderContainer.Button.MoreButtonRenderer.ContentDescription = AutomationId + " More Button";
            }

            if (this.CenterButtonRenderer != null)
            {
                this.CenterButtonRenderer.ContentDescription = AutomationId + " Center Button";
            }
        }

        private OverflowMode Checkmode(int overflowmode)
        {
            // Attribute values: 2 is CenterButton, 1 is DropDown, anything else is Scroll.
            if (overflowmode == 2)
            {
                return OverflowMode.CenterButton;
            }
            else if (overflowmode == 1)
            {
                return OverflowMode.DropDown;
            }
            
            return OverflowMode.Scroll;
        }

        private SelectionIndicatorPosition Checkposition(int positionValue)
        {
            // Attribute values: 2 is Fill, 1 is Bottom, anything else is Top. The attribute
            // default passed in MapAttributes is 2, which gives Fill.
            if (positionValue == 2)
            {
                return SelectionIndicatorPosition.Fill;
            }
            else if (positionValue == 1)
            {
                return SelectionIndicatorPosition.Bottom;
            }

            return SelectionIndicatorPosition.Top;
        }

        private void MapAttributes(Context context, IAttributeSet attributes, int styleAttributes, int styleRes)
        {
            // Reads the control's styleable attributes from the theme and the XML.
            var array = context.Theme.ObtainStyledAttributes(
              attributes, Resource.Styleable.SfTabView, styleAttributes, styleRes);
            // In the editor preview, defaults, views and three sample tabs are set up first, so
            // the setters below have views to apply to.
            if (this.IsInEditMode)
            {
                this.SetDefaultValues();
                this.InitializeViews();
                this.CreateTabView(this, context);
            }

            this.SelectedIndex = array.GetInteger(Resource.Styleable.SfTabView_tabViewSelectedIndex, 0);

            var tabHeight = array.GetString(Resource.Styleable.SfTabView_tabHeight);

            // Sizes are read as strings and parsed with the invariant culture, so "48.5" parses
            // the same in any locale. Missing values fall back to 48 for height and 100 for width.
            var height = string.IsNullOrEmpty(tabHeight) ? "48" : tabHeight;

            this.TabHeight = double.Parse(height, CultureInfo.InvariantCulture);

            var tabWidth = array.GetString(Resource.Styleable.SfTabView_tabWidth);

            var width = string.IsNullOrEmpty(tabWidth) ? "100" : tabWidth;

            this.TabWidth = double.Parse(width, CultureInfo.InvariantCulture);
            this.TabHeaderBackgroundColor = array.GetColor(Resource.Styleable.SfTabView_tabHeaderBackgroundColor, (int)Color.Transparent);
            this.TabHeaderPosition = this.CheckTabPosition(array.GetInteger(Resource.Styleable.SfTabView_tabHeaderPosition, 0));
            this.OverflowMode = this.Checkmode(array.GetInteger(Resource.Styleable.SfTabView_tabViewOverflowMode, 0));

            // A fresh settings object is filled, stroke thickness defaulting to 10, then assigned
            // in one step, so the property change is raised once.
            var SelectionIndicatorSettings = new SelectionIndicatorSettings();
            SelectionIndicatorSettings.Color = array.GetColor(Resource.Styleable.SfTabView_tabViewColor, (int)Color.SkyBlue);
            var thickness = array.GetString(Resource.Styleable.SfTabView_tabViewStrokeThickness);
            var value = string.IsNullOrEmpty(thickness) ? "10" : thickness;
            SelectionIndicatorSettings.StrokeThickness = double.Parse(value, CultureInfo.InvariantCulture);
            SelectionIndicatorSettings.Position = this.Checkposition(array.GetInteger(Resource.Styleable.SfTabView_tabViewPosition, 2));
            this.SelectionIndicatorSettings = SelectionIndicatorSettings;
        }

        private void CreateTabView(SfTabView tabcontrolView, Context con)
        {
            // Three sample tabs with text content for the layout editor preview.
            TabItemCollection items = new TabItemCollection
            {
                new SfTabItem() { Title = "Calls", Content = new TextView(con) { TextAlignment = TextAlignment.Center, Text = "Content1" } },
                new SfTabItem() { Title = "Favorites", Content = new TextView(con) { TextAlignment = TextAlignment.Center, Text = "Content2" } },
                new SfTabItem() { Title = "Contacts", Content = new TextView(con) { TextAlignment = TextAlignment.Center, Text = "Content3" } },
            };

            tabcontrolView.Items = items;
        }

        private void InitializeViews()
        {
            // Creates the header, content, shadow and center-button children in the order that
            // UpdateLayoutOnChange and Run expect.
            this.isControlLoaded = true;
            this.IsAnimationEnd = true;
            this.firstButtonEffectsFrame = new FrameLayout(this.Context);
            this.secondButtonEffectsFrame = new FrameLayout(this.Context);

            // Buttons, font and row are created only once. Later calls reuse them but still get
            // new effect frames.
            if (this.firstScrollableButton == null && this.secondScrollableButton == null && this.scrollableButtonLayout == null)
            {
                this.font = Typeface.CreateFromAsset(this.Context.Assets, "Font_Scroll_buttons_TabHeader.ttf");
                this.firstScrollableButton = new Button(this.Context);
                this.secondScrollableButton = new Button(this.Context);
                this.firstScrollableButton.SetPadding(0, 0, 0, 0);
                this.secondScrollableButton.SetPadding(0, 0, 0, 0);
                this.scrollableButtonLayout = new LinearLayout(this.Context);
                // The touch handlers are removed before being added, so each button has exactly
                // one.
                this.firstScrollableButton.Touch -= this.FirstScrollableButton_Touch;
                this.secondScrollableButton.Touch -= this.SecondScrollableButton_Touch;
                this.firstScrollableButton.Touch += this.FirstScrollableButton_Touch;
                this.secondScrollableButton.Touch += this.SecondScrollableButton_Touch;
                this.firstScrollableButton.SetBackgroundColor(Color.Transparent);
                this.secondScrollableButton.SetBackgroundColor(Color.Transparent);
                this.firstScrollableButton.Typeface = this.font;
                this.firstScrollableButton.SetTypeface(this.font, TypefaceStyle.Normal);
                this.firstScrollableButton.Text = "\uE700";
                this.firstScrollableButton.TextSize = 12;
                this.secondScrollableButton.Typeface = this.font;
                this.secondScrollableButton.Text = "\uE703";
                this.secondScrollableButton.TextSize = 12;
            }

            if (this.HeaderContainer == null)
            {
                this.HeaderContainer = new TabHeaderContainer(this.Context, this);
            }

            this.HeaderContainer.SetBackgroundColor(this.TabHeaderBackgroundColor);

            if (this.contentContainer == null)
            {
                this.contentContainer = new ContentContainer(this.Context, this);
            }

            // Copies the settings already held by the control into the new container.
            this.contentContainer.EnableSwiping = this.EnableSwiping;
            this.contentContainer.HeaderPadding = this.TabHeight;
            this.contentContainer.IndexChangedEvent -= this.ContentContainer_SelectionChanged;
            this.contentContainer.IndexChangedEvent += this.ContentContainer_SelectionChanged;
            this.scrollView = new HorizontalScrollView(this.Context);
            this.scrollView.SetBackgroundColor(this.tabHeaderBackgroundColor);
            this.scrollView.HorizontalScrollBarEnabled = false;
            // View.ScrollChange maps to setOnScrollChangeListener, added in API level 23, so older
            // devices get no scroll-driven button updates.
            if (int.Parse(global::Android.OS.Build.VERSION.Sdk, CultureInfo.InvariantCulture) >= 23)
            {
                this.scrollView.ScrollChange += this.ScrollView_ScrollChange;
            }

            (this.HeaderContainer?.Parent as ViewGroup)?.RemoveView(this.HeaderContainer);
            // The header container is detached from any earlier parent before being placed inside
            // the new scroll view.
            this.scrollView.AddView(this.HeaderContainer);
            this.CenterButtonRenderer = new CenterButtonRenderer(this.Context, this);
            // The scroll view is added first so that it becomes child 0.
            this.AddView(this.scrollView);
            this.ShadowLayout = new LinearLayout(this.Context);
            this.ShadowGradient = new GradientDrawable(GradientDrawable.Orientation.TopBottom, this.ShadowColors);
            this.SetShadow();
            // An alpha of 127 makes the whole gradient about half transparent, on top of the
            // per-color alpha set in SetShadow.
            this.ShadowGradient.Alpha = 127;
            this.AddView(this.contentContainer);
            this.AddView(this.ShadowLayout);
            // The center button renderer is added last, so it is drawn above the content.
            this.AddView(this.CenterButtonRenderer);
        }

        private Color ChangeEnableColor(Color color)
        {
            // Keeps the color's RGB and sets alpha to 50 out of 255, to mark a disabled button.
            var newColor = new Color(color.R, color.G, color.B, 50);
            return newColor;
        }

        private void ScrollView_ScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            if (this.EnableScrollButton && this.OverflowMode == OverflowMode.Scroll)
            {
                // The scroll position of the selected header is computed first, mirrored for
                // right-to-left layouts.
                var position = GetScrollPosition(this.LayoutDirection == global::Android.Views.LayoutDirection.Ltr && this.TabHeaderDirection != TabHeaderDirection.RightToLeft ? this.TempSelectedIndex : this.Items.Count - this.TempSelectedIndex - 1);
                // At the far end only the back button works; at the selected header's position or
                // anywhere between the ends, both work; at 0 only the forward button works.
                if (this.scrollView.ScrollX == (this.HeaderContainer.Width - this.scrollView.Width))
                {
                    this.secondScrollableButton.Enabled = false;
                    this.secondScrollableButton.SetTextColor(ChangeEnableColor(this.ScrollButtonTextColor));
                    this.firstScrollableButton.Enabled = true;
                    this.firstScrollableButton.SetTextColor(this.ScrollButtonTextColor);
                }
                else if ((this.scrollView.ScrollX > 0) && ((this.scrollView.ScrollX - position) == 0))
                {
                    this.secondScrollableButton.Enabled = true;
                    this.firstScrollableButton.Enabled = true;
                    this.firstScrollableButton.SetTextColor(this.ScrollButtonTextColor);
                    this.secondScrollableButton.SetTextColor(this.ScrollButtonTextColor);
                }
                else if ((this.scrollView.ScrollX > 0) && (this.scrollView.ScrollX < (this.HeaderContainer.Width - this.scrollView.Width)))
                {
                    this.secondScrollableButton.Enabled = true;
                    this.firstScrollableButton.Enabled = true;
                    this.firstScrollableButton.SetTextColor(this.ScrollButtonTextColor);
                    this.secondScrollableButton.SetTextColor(this.ScrollButtonTextColor);
                }
                else if (this.scrollView.ScrollX == 0)
                {
                    this.firstScrollableButton.Enabled = false;
                    this.firstScrollableButton.SetTextColor(ChangeEnableColor(this.ScrollButtonTextColor));
                    this.secondScrollableButton.Enabled = true;
                    this.secondScrollableButton.SetTextColor(this.ScrollButtonTextColor);
                }
            }
        }

        private void ContentContainer_SelectionChanged(object sender, IndexChangedEventArgs e)
        {
            // The flag brackets the update so that the SelectedIndex setter, reached inside
            // UpdateIndex, does not call UpdateIndex again.
            this.contentChanged = true;
            this.UpdateIndex(e.NewValue);
            this.UpdateFormsSelectionChanged();
            this.contentChanged = false;
        }

        private void Run()
        {
            // Skips the run if the control or its child 0 has already lost its Java peer, which
            // can happen when a posted run arrives after disposal.
            if (this?.Handle != IntPtr.Zero && this?.GetChildAt(0)?.Handle != IntPtr.Zero)
            {
                var hScrollView = this.GetChildAt(0) as HorizontalScrollView;
                var hLinearlayout = this.GetChildAt(0) as LinearLayout;
                if (this.GetChildAt(0) != null)
                {
                    // Child 0 must be the scroll view or the scroll-button row; any other child
                    // means the header is not in place.
                    if (hScrollView != null || hLinearlayout != null)
                    {
                        if ((this.Items != null) && (this.Items.Count > 0))
                        {
                            if (this.TabWidthMode == TabWidthMode.BasedOnText && this.OverflowMode == OverflowMode.Scroll)
                            {
                                // Right-to-left mirrors the index across the visible headers. For
                                // example, 6 items, 1 hidden and TempSelectedIndex 1 give 6 − 1 −
                                // 1 − 1 = 3.
                                this.ScrollHeaderToAutoWidth(this.GetScrollPositionEnableAutoSize(this.LayoutDirection == global::Android.Views.LayoutDirection.Ltr && this.TabHeaderDirection != TabHeaderDirection.RightToLeft ? this.TempSelectedIndex : this.Items.Count - this.NonVisibleItemCount - this.TempSelectedIndex - 1));
                            }
                            else
                            {
                                // Fixed or evenly split widths use slot arithmetic; text-sized
                                // tabs use the measured widths above.
                                this.ScrollHeaderToWidth(this.GetScrollPosition(this.LayoutDirection == global::Android.Views.LayoutDirection.Ltr && this.TabHeaderDirection != TabHeaderDirection.RightToLeft ? this.TempSelectedIndex : this.Items.Count - this.NonVisibleItemCount - this.TempSelectedIndex - 1));
                            }
                        }
                    }
                }
            }
        }

        private void ScrollHeaderToWidth(int offsetWidth)
        {
            var scrollX = this.scrollView.ScrollX;
            bool isFlowDirectionLTR = this.LayoutDirection == global::Android.Views.LayoutDirection.Ltr && !(this.TabHeaderDirection == TabHeaderDirection.RightToLeft);

            // The scroll view animates from its current offset to offsetWidth while the strip's
            // scrollX animates back to 0, both in the same AnimatorSet.
            this.scrollViewAnimator = ObjectAnimator.OfInt(this.scrollView, "scrollX", offsetWidth);
            this.selectionStripAnimator = ObjectAnimator.OfInt(this.tabSelectionStrip, "scrollX", 0);
            this.selectionAnimators = new AnimatorSet();

            if (this.SelectionIndicatorSettings != null)
            {
                this.selectionAnimators.SetDuration(this.SelectionIndicatorSettings.AnimationDuration);
            }

            // With a non-default AnimationDuration, the strip starts one slot per index step away.
            // For example, oldindex 1, SelectedIndex 3 and a 240 px slot give −480, negated for
            // right-to-left.
            if (this.SelectionIndicatorSettings != null && this.SelectionIndicatorSettings.AnimationDuration != 200)
            {
                if (isFlowDirectionLTR)
                {
                    this.tabSelectionStrip.ScrollX = (int)((this.oldindex - this.SelectedIndex) * this.GetTabHeaderWidth());
                }
                else
                {
                    this.tabSelectionStrip.ScrollX = -(int)((this.oldindex - this.SelectedIndex) * this.GetTabHeaderWidth());
                }
            }
            else
            {
                // With the default duration, the strip starts offset by the distance the scroll
                // view is about to travel.
                this.tabSelectionStrip.ScrollX = offsetWidth - scrollX;
            }

            this.selectionAnimators.PlayTogether(this.scrollViewAnimator, this.selectionStripAnimator);
            this.selectionAnimators.Start();
        }

        private void ScrollHeaderToAutoWidth(int offsetWidth)
        {
            var scrollX = this.scrollView.ScrollX;
            // Text-sized tabs animate the scroll view only; the strip just animates its offset
            // back to 0.
            bool isFlowDirectionLTR = this.LayoutDirection == global::Android.Views.LayoutDirection.Ltr;

            this.scrollViewAnimator = ObjectAnimator.OfInt(this.scrollView, "scrollX", offsetWidth);
            this.selectionStripAnimator = ObjectAnimator.OfInt(this.tabSelectionStrip, "scrollX", 0);
            this.selectionAnimators = new AnimatorSet();
            this.selectionAnimators.PlayTogether(this.scrollViewAnimator, this.selectionStripAnimator);
            this.selectionAnimators.Start();
        }

        private void UpdateIndex(int index, bool isContentSizechanged = false)
        {
            // Runs only for a new index, or when OrientationChanged forces it. oldindex is updated
            // before the early returns.
            if (index != oldindex || OrientationChanged == true)
            {
                oldindex = index;
                if (this.HeaderContainer == null)
                {
                    return;
                }

                // visibleItemsCollection index is return -1, if item wascreated with ItemSource and we selecting through experssion format.
                // Here used to set index properly incase of index is -1.
                if ((this.visibleItemsCollection.Count > 0 && index < this.visibleItemsCollection.Count) || this.visibleItemsCollection.Count == 0)
                {
                    this.HeaderContainer.UpdateHeaderStyle(index);
                    if (this.HeaderContainer.SelectionStrip != null && this.HeaderContainer.SelectionStrip.SelectedIndex != index)
                    {
                        this.HeaderContainer.SelectionStrip.SelectedIndex = index;
                    }
                }
                else
                {
                    this.HeaderContainer.UpdateHeaderStyle(this.TempSelectedIndex);
                    if (this.HeaderContainer.SelectionStrip != null && this.HeaderContainer.SelectionStrip.SelectedIndex != this.TempSelectedIndex)
                    {
                        this.HeaderContainer.SelectionStrip.SelectedIndex = this.TempSelectedIndex;
                    }
                }

                // To update contenet container index
                if (this.contentContainer == null)
                {
                    return;
                }

                // The content moves only outside a visibility rebuild, and only when it is not
                // already showing the target visible index.
                if (!isVisibilityChanged && index != this.TempSelectedIndex)
                {
                    this.contentContainer.UpdateSelectedIndex(index);
                }

                // Re-enters the TempSelectedIndex setter, which raises SelectionChanging and calls
                // back here. That inner call returns at once because oldindex already equals
                // index, unless OrientationChanged is set.
                if (this.TempSelectedIndex != index)
                {
                    this.TempSelectedIndex = index;
                }

                // Converts the visible index to an item index by skipping hidden items. With
                // visibility [shown, hidden, shown, shown] and index 2, one hidden item is found,
                // so SelectedIndex becomes 3.
                if (this.SelectedIndex != index && !isVisibilityChanged)
                {
                    var tempIndex = index;
                    if (this.items != null)
                    {
                        var count = 0;
                        for (int j = 0; j <= tempIndex && j < this.Items.Count; j++)
                        {
                            if (!this.Items[j].IsVisible)
                            {
                                tempIndex = tempIndex + 1;
                                count = count + 1;
                            }
                        }

                        this.SelectedIndex = index + count;
                        this.OnSelectionChanged(this.SelectedIndex);
                    }
                }

                // The header scroll is posted with a 1 ms delay, and only when AnimationDuration
                // is 200.
                if (this.SelectionIndicatorSettings != null && this.SelectionIndicatorSettings.AnimationDuration == 200)
                {
                    mhandler.PostDelayed(this.mrunnable, 1);
                }
            }
        }

        private void OnSelectionChanged(int index)
        {
            // Any completed selection ends the orientation override.
            this.OrientationChanged = false;
            // Raised only for subscribers and only when the item index differs from the last one
            // reported. The shared args carry the item's Title as Name.
            if (this.CanTriggerSelectionChangedEvent() && this.selectionChangedEventArgs.Index != index)
            {
                this.selectionChangedEventArgs.Index = index;
                this.selectionChangedEventArgs.Name = this.Items[index].Title;
                this.RaiseSelectionChanged(selectionChangedEventArgs);
            }
        }

        private void UpdateIsSelected(int updatedSelectedIndex)
        {
        }

        /// <summary>
        /// Used to refresh the formsView's SelectedIndex.
        /// </summary>
        private void UpdateFormsSelectionChanged()
        {
        }

        /// <summary>
        /// Assign the default values for the features.
        /// </summary>
        private void AssignDefaultValues()
        {
            // The shared event args are created before InitializeViews and SetDefaultValues, which
            // can reach code that reads them.
            this.selectionChangedEventArgs = new SelectionChangedEventArgs();
            this.TabItemTappedEventArgs = new TabItemTappedEventArgs();
            this.selectionChangingEventArgs = new SelectionChangingEventArgs();
            this.InitializeViews();
            this.SetDefaultValues();
        }

        /// <summary>
        /// Set default values for features.
        /// </summary>
        private void SetDefaultValues()
        {
            // Assigning a new collection goes through the Items setter, which subscribes to it and
            // builds the selection strip.
            this.SetBackgroundColor(Color.ParseColor("#F5F5F5"));
            this.Items = new TabItemCollection();
            this.TempSelectedIndex = 0;
        }

        /// <summary>
        /// Gets the scroll position of the header.
        /// </summary>
        /// <param name="index">index</param> 
        /// <returns>scrollPosition</returns>
        private int GetScrollPosition(int index)
        {
            // Returns the scroll offset that brings the header at index into view, centering it
            // where possible.
            bool isFlowDirectionLTR = this.LayoutDirection == global::Android.Views.LayoutDirection.Ltr && !(this.TabHeaderDirection == TabHeaderDirection.RightToLeft);

            // Half of what is left of the viewport around one slot. For example, a 960 px viewport
            // and a 240 px slot give 360.
            double tabWidth = (int)(this.scrollView.Width - this.GetTabHeaderWidth()) / 2;

            double visibilityCount;

            if (this.EnableScrollButton)
            {
                // About half the number of slots that fit. For example, 960 / 240 / 2 = 2. With
                // scroll buttons, the width of the whole row is used.
                visibilityCount = Math.Round((double)this.scrollableButtonLayout.Width / this.GetTabHeaderWidth() / 2);
            }
            else
            {
                visibilityCount = Math.Round((double)this.scrollView.Width / this.GetTabHeaderWidth() / 2);
            }

            if (this.visibleHeaderCount == null)
            {
                // Without a count: no offset if the headers fit or the index is within the first
                // half-screen. Otherwise centering, for example index 5 gives 5 × 240 − 360 = 840.
                // Near the end, the offset is the maximum: header width minus viewport.
                var willItScroll = this.GetTabHeaderWidth() * (this.Items.Count - this.NonVisibleItemCount) > this.scrollView.Width;

                if (isFlowDirectionLTR)
                {
                    if ((index < visibilityCount) || (willItScroll == false))
                    {
                        return 0;
                    }

                    if ((this.Items.Count - this.NonVisibleItemCount - this.TempSelectedIndex) > visibilityCount)
                    {
                        return (int)(index * this.GetTabHeaderWidth() - tabWidth);
                    }
                    else
                    {
                        return this.HeaderContainer.Width - this.scrollView.Width;
                    }
                }
                else
                {
                    // Right-to-left mirrors the tests: the last half-screen of headers pins to the
                    // maximum offset, and other indexes are centered the same way.
                    if ((((this.Items.Count) - 1 - this.NonVisibleItemCount) - index < visibilityCount) || (willItScroll == false))
                    {
                        return this.HeaderContainer.Width - this.scrollView.Width;
                    }
                    else
                    {
                        if (index >= visibilityCount)
                        {
                            return (int)((index * this.GetTabHeaderWidth()) - tabWidth);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
            }
            else if (this.visibleHeaderCount > 0)
            {
                // Align selected header always at center for header ,we need to align based on header width because this GetScroll position used for both direction
                tabWidth = this.GetTabHeaderWidth() * Math.Floor((double)this.visibleHeaderCount / 2);

                // With a count, for example 3 with 320 px slots, the centering offset is one slot.
                // Indexes 0 and 1 stay at 0; index 2 gives 2 × 320 − 320 = 320 while it is at most
                // Items.Count − 1.5; later indexes pin to the end.
                if (index / this.visibleHeaderCount == 0)
                {
                    if ((index % this.visibleHeaderCount) < (this.visibleHeaderCount / 2.0))
                    {
                        return 0;
                    }
                }

                if (index <= this.items.Count - ((double)this.visibleHeaderCount / 2))
                {
                    return (int)((index * this.GetTabHeaderWidth()) - tabWidth);
                }

                return this.HeaderContainer.Width - this.scrollView.Width;
            }

            // A count of 0 or below, including -1, does not scroll.
            return 0;
        }

        /// <summary>
        /// Gets the scroll position of the header.
        /// </summary>
        /// <param name="index">index</param> 
        /// <returns>scrollPosition</returns>
        private int GetScrollPositionEnableAutoSize(int index)
        {
            bool isFlowDirectionLTR = this.LayoutDirection == global::Android.Views.LayoutDirection.Ltr;

            double visibleCount = 0;
            double customCount = 0;

            var willItScroll = false;

            if (this.EnableScrollButton)
            {
                // visibleCount becomes the last index whose running width is still under half the
                // viewport. For example, widths 200 and 300 in an 800 px viewport give 0, since
                // 500 is not under 400.
                for (int i = 0; i <= index; i++)
                {
                    customCount = customCount + this.Items[i].CustomTabWidth;

                    if (customCount < (this.scrollableButtonLayout.Width / 2))
                    {
                        visibleCount = i;
                    }
                }
            }
            else
            {
                for (int i = 0; i <= index; i++)
                {
                    customCount = customCount + this.Items[i].CustomTabWidth;

                    if (customCount < (this.scrollView.Width / 2))
                    {
                        visibleCount = i;
                    }
                }
            }

            // An explicit visible count turns off auto-size scrolling, and the method returns 0.
            if (this.visibleHeaderCount == null)
            {
                if (EnableScrollButton)
                {
                    willItScroll = CalculateTotalWidth() > this.scrollableButtonLayout.Width;
                }
                else
                {
                    willItScroll = CalculateTotalWidth() > this.scrollView.Width;
                }

                if (isFlowDirectionLTR)
                {
                    if ((index < visibleCount) || (willItScroll == false))
                    {
                        return 0;
                    }

                    if ((this.Items.Count - this.NonVisibleItemCount - this.TempSelectedIndex) > visibleCount)
                    {
                        // Centers the header by its measured width. For example, widths 200, 300,
                        // 250 in an 800 px viewport and index 2 give 500 − 400 + 125 = 225.
                        return (int)((this.GetItemHeaderOffset(index) - (this.scrollView.Width / 2)) + this.Items[index].CustomTabWidth / 2);
                    }
                    else
                    {
                        return this.HeaderContainer.Width - this.scrollView.Width;
                    }
                }
                else
                {
                    // Right-to-left pins near-end headers to the maximum offset and centers the
                    // rest.
                    if ((((this.Items.Count) - 1 - this.NonVisibleItemCount) - index < visibleCount) || (willItScroll == false))
                    {
                        return this.HeaderContainer.Width - this.scrollView.Width;
                    }
                    else
                    {
                        if (index >= visibleCount)
                        {
                            return (int)((this.GetItemHeaderOffset(index) - (this.scrollView.Width / 2)) + this.Items[index].CustomTabWidth / 2);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Return total width.
        /// </summary>
        /// <param name="index">index</param> 
        /// <returns>double</returns>
        private double GetItemHeaderOffset(int index)
        {
            // Sum of the measured widths of every item before index, hidden ones included. For
            // example, widths 200, 300, 250 and index 2 give 500.
            double totalWidth = 0;
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (index <= i)
                {
                    return totalWidth;
                }
                else
                {
                    totalWidth = totalWidth + this.Items[i].CustomTabWidth;
                }
            }

            return totalWidth;
        }

        /// <summary>
        /// Create a new instance of ContentView.
        /// </summary>
        /// <param name="tabItem">Tabitem instance</param>
        /// <returns>View</returns>
        private View GetContentView(SfTabItem tabItem)
        {
            if (tabItem != null)
            {
                View content = tabItem.Content;
                // Items without content get a blank white FrameLayout so each visible header still
                // has a page.
                if (content == null)
                {
                    FrameLayout defaultLayout = new FrameLayout(this.Context);
                    defaultLayout.SetBackgroundColor(Color.White);
                    content = defaultLayout;
                }

                (content?.Parent as ViewGroup)?.RemoveView(content);
                // Detached from any earlier parent so it can be added to the content container.
                return content;
            }

            return null;
        }

        /// <summary>
        /// Create a new instance of TabHeaderView.
        /// </summary>
        /// <param name="tabItem">Tabitem instance</param>
        /// <param name="tag">Tag of current tabitem</param>
        /// <returns>TabHeaderView</returns>
        private object GetTabViewHeaderView(SfTabItem tabItem, int tag)
        {
            if (tabItem != null)
            {
                // Built-in headers are tagged with their visible position, and the one matching
                // TempSelectedIndex starts selected.
                if (tabItem.HeaderContent == null)
                {
                    TabHeaderView tabHeader = new TabHeaderView(Context, this, tabItem, this.DisplayMode, tabItem.IconFont, tabItem.ImageSource) { Tag = tag };
                    if (tabHeader != null && tag == this.TempSelectedIndex)
                    {
                        tabHeader.TabHeaderRenderer.IsSelected = true;
                    }

                    return tabHeader;
                }
                else
                {
                    // A custom header view is detached from its old parent and set to wrap content
                    // (-2 is WRAP_CONTENT) before being returned.
                    if (tabItem.HeaderContent.Parent != null)
                    {
                        var parent = tabItem.HeaderContent.Parent as ViewGroup;
                        if (parent != null)
                        {
                            parent.RemoveView(tabItem.HeaderContent);
                        }
                    }

                    if (tabItem.HeaderContent != null)
                    {
                        tabItem.HeaderContent.LayoutParameters = new FrameLayout.LayoutParams(-2, -2);
                    }

                    return tabItem.HeaderContent;
                }
            }

            // Returns object so callers can cast to TabHeaderView or View depending on
            // HeaderContent.
            return null;
        }

        /// <summary>
        /// Method invoked when items collection changed.
        /// </summary>
        private void ResetNotifyCollectionChangedAction()
        {
            if (this.HeaderContainer != null && this.contentContainer != null)
            {
                int count = this.HeaderContainer.ChildCount;
                // Walks backwards so removing a child does not shift the ones still to visit.
                // Headers and custom views are removed; the strip is kept but hidden, and the add
                // path shows it again.
                for (int i = count - 1; i >= 0; i--)
                {
                    var view = this.HeaderContainer.GetChildAt(i) as TabHeaderView;
                    if (view != null)
                    {
                        this.HeaderContainer.RemoveViewAt(i);
                    }
                    else
                    {
                        var selectionStrip = this.HeaderContainer.GetChildAt(i) as SelectionStrip;
                        if (selectionStrip != null)
                        {
                            selectionStrip.Visibility = ViewStates.Invisible;
                        }
                        else
                        {
                            var customview = this.HeaderContainer.GetChildAt(i);
                            if (customview != null)
                            {
                                this.HeaderContainer.RemoveViewAt(i);
                            }
                        }
                    }
                }

                int contentCount = this.contentContainer.ChildCount;
                // Removes child 0 once per original child, emptying the container.
                for (int i = 0; i < contentCount; i++)
                {
                    this.contentContainer.RemoveViewAt(0);
                }

                this.contentContainer.FirstContentView = null;
            }
        }

        /// <summary>
        /// Method invoked when item added in items collection.
        /// </summary>
        /// <param name="newStartingIndex">newStartingIndex</param>
        private void AddNotifyCollectionChangedAction(int newStartingIndex)
        {
            // Create the tabitem at given starting index
            if (this.Items?.Count > newStartingIndex)
            {
                // Clamps the selection to the new size, ignored when the list is empty.
                if (this.Items.Count <= this.TempSelectedIndex && (this.Items.Count > 0))
                {
                    this.TempSelectedIndex = this.Items.Count - 1;
                }

                var tabItem = this.Items[newStartingIndex];
                // Hidden items get no views; the containers must exist.
                if (this.HeaderContainer != null && this.contentContainer != null && tabItem != null && tabItem.IsVisible)
                {
                    var selction = this.HeaderContainer.GetChildAt(0) as SelectionStrip;
                    if (selction != null && selction.Visibility == ViewStates.Invisible)
                    {
                        selction.Visibility = ViewStates.Visible;
                    }

                    object headerView = this.GetTabViewHeaderView(tabItem, newStartingIndex + 1);
                    View customHeaderView = tabItem.HeaderContent == null ? headerView as TabHeaderView : headerView as View;
                    // If the header container is empty, for example after a rebuild, a new strip
                    // is created at child 0 before the header is added.
                    if (this.HeaderContainer.ChildCount == 0)
                    {
                        SelectionStrip stripView = new SelectionStrip(this.Context, this)
                        {
                            Count = this.Items.Count
                        };

                        this.HeaderContainer.SelectionStrip = stripView;
                        this.HeaderContainer.AddView(stripView, 0);
                    }

                    // Counts every hidden item in the collection. It corrects the insert position
                    // when there are fewer children than the raw index.
                    var headerIndex = 0;
                    foreach (SfTabItem Item in this.Items)
                    {
                        if (Item.IsVisible == false)
                        {
                            headerIndex++;
                        }
                    }

                    // Header children start at 1 because the strip is child 0. For example, adding
                    // at index 4 with 1 hidden item and 4 children goes to child 4 + 1 − 1 = 4,
                    // and the content goes to 3.
                    if (this.HeaderContainer.ChildCount > newStartingIndex)
                    {
                        this.HeaderContainer.AddView(customHeaderView, newStartingIndex + 1);
                        // Tags are renumbered after each insert so every header's tag again
                        // matches its visible position.
                        this.UpdateTagOfHeaderView();
                        this.HeaderContainer.UpdateHeaderStyle(this.TempSelectedIndex);
                        this.contentContainer.AddView(this.GetContentView(tabItem), newStartingIndex);
                        this.contentContainer.FirstContentView = this.contentContainer.GetChildAt(0);
                        this.contentContainer.SetIndex(this.TempSelectedIndex);
                    }
                    else
                    {
                        this.HeaderContainer.AddView(customHeaderView, (newStartingIndex + 1 - headerIndex));
                        this.UpdateTagOfHeaderView();
                        this.HeaderContainer.UpdateHeaderStyle(this.TempSelectedIndex);
                        this.contentContainer.AddView(this.GetContentView(tabItem), newStartingIndex - headerIndex);
                        this.contentContainer.FirstContentView = this.contentContainer.GetChildAt(0);
                        this.contentContainer.SetIndex(this.TempSelectedIndex);
                    }

                    // Re-positions the content after the insert.
                    this.contentContainer.SetContentX();
                }
            }
        }

        /// <summary>
        /// Get TabHeaderView of passed tabitem.
        /// </summary>
        /// <param name="tabItem">tab item</param>
        /// <returns>TabHeaderView</returns>
        private TabHeaderView GetRemovedTabHeaderView(SfTabItem tabItem)
        {
            // Finds the header built for tabItem and records its child index and tag as side
            // outputs. It returns null for custom headers.
            if (this.HeaderContainer != null && tabItem != null)
            {
                for (int i = 0; i < this.HeaderContainer.ChildCount; i++)
                {
                    if (this.HeaderContainer.GetChildAt(i) is TabHeaderView)
                    {
                        var tabHeaderView = this.HeaderContainer.GetChildAt(i) as TabHeaderView;
                        if (tabHeaderView != null && tabHeaderView.TabHeaderRenderer.TabItem.Equals(tabItem))
                        {
                            this.indexOfRemovedTabItem = i;
                            this.tagOfRemovedTabItem = (int)tabHeaderView.Tag;
                            return tabHeaderView;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Method invoked, when tabitem removed from items collection.
        /// </summary>
        /// <param name="oldStartingIndex">oldStartingIndex</param>
        /// <param name="tabItem">tab item</param>
        private void RemoveNotifyCollectionChangedAction(int oldStartingIndex, object tabItem)
        {
            bool isExists = false;
            int headerIndex = 0;
            // Counts hidden items to correct the content index when the raw index is past the last
            // child.
            foreach (SfTabItem Item in this.Items)
            {
                if (Item.IsVisible == false)
                {
                    headerIndex++;
                }
            }

            if (this.contentContainer.ChildCount > oldStartingIndex)
            {
                this.contentContainer.RemoveViewAt(oldStartingIndex);
            }
            else
            {
                this.contentContainer.RemoveViewAt(oldStartingIndex + 1 - headerIndex);
            }

            // The container's first view is refreshed after every removal.
            this.contentContainer.FirstContentView = this.contentContainer.GetChildAt(0);
            var removedHeaderView = this.GetRemovedTabHeaderView(tabItem as SfTabItem);
            if (removedHeaderView != null && removedHeaderView.TabHeaderRenderer.TabItem != null && removedHeaderView.TabHeaderRenderer.TabItem.Equals(tabItem as SfTabItem))
            {
                this.HeaderContainer.RemoveView(removedHeaderView);
            }
            else if (removedHeaderView == null)
            {
                // Custom header views are not TabHeaderView, so they are matched by reference and
                // removed only if present.
                View customView = (tabItem as SfTabItem)?.HeaderContent;
                if (customView != null)
                {
                    for (int i = 0; i < this.HeaderContainer.ChildCount; i++)
                    {
                        if (this.HeaderContainer.GetChildAt(i).Equals(customView))
                        {
                            isExists = true;
                        }
                    }

                    if (isExists)
                    {
                        this.HeaderContainer.RemoveView(customView);
                    }
                }
            }

            // A removal at or before the selection shifts it back. For example, TempSelectedIndex
            // 2 with item 1 removed becomes 1. The setter ignores −1.
            if (this.TempSelectedIndex >= oldStartingIndex)
            {
                this.TempSelectedIndex--;
            }

            this.RefreshContainer(oldStartingIndex);
        }

        /// <summary>
        /// To refresh the header and content container.
        /// </summary>
        /// <param name="oldStartingIndex">old starting index</param>
        private void RefreshContainer(int oldStartingIndex)
        {
            // Renumbers tags, clamps the selection to the shrunk list, then restyles the selected
            // header.
            this.UpdateTagOfHeaderView();
            if (this.TempSelectedIndex >= this.Items?.Count && this.Items.Count > 0)
            {
                this.TempSelectedIndex = this.Items.Count - 1;
            }

            this.HeaderContainer.UpdateHeaderStyle(this.TempSelectedIndex);
        }

        /// <summary>
        /// To update the tag value of header views.
        /// </summary>
        private void UpdateTagOfHeaderView()
        {
            // Tags equal child index minus 1 because the strip holds child 0. An index past the
            // end returns null and is skipped.
            for (int i = 1; i <= this.HeaderContainer.ChildCount; i++)
            {
                var headerView = this.HeaderContainer.GetChildAt(i) as TabHeaderView;
                if (headerView != null)
                {
                    headerView.Tag = i - 1;
                }
            }

            if (this.OverflowMode == OverflowMode.DropDown)
            {
                // In DropDown mode, headers past the visible count get descending tags. For
                // example, 7 children and count 3 give 5, 4, 3 for children 4, 5, 6.
                // VisibleHeaderCount must be set here, or the cast throws.
                for (int i = (int)this.VisibleHeaderCount + 1; i < this.HeaderContainer.ChildCount; i++)
                {
                    var header = this.HeaderContainer.GetChildAt(i) as TabHeaderView;
                    if (header != null)
                    {
                        header.Tag = this.HeaderContainer.ChildCount - i + 2;
                    }
                }
            }
        }

        /// <summary>
        /// Collection changed action for items collection.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">notify collection changed event args</param>
        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Each change is handled in place instead of rebuilding everything. Other actions,
            // such as Move, leave the views unchanged.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    this.AddNotifyCollectionChangedAction(e.NewStartingIndex);
                    this.UpdateIsSelected(e.NewStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    this.RemoveNotifyCollectionChangedAction(e.OldStartingIndex, e.OldItems[0] as SfTabItem);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    this.ResetNotifyCollectionChangedAction();
                    break;
                case NotifyCollectionChangedAction.Replace:
                    this.ReplaceNotifyCollectionChangedAction(e.NewStartingIndex, e.OldItems[0] as SfTabItem);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Method invoked when item replaced in items collection.
        /// </summary>
        /// <param name="newStartingIndex">new starting index</param>
        /// <param name="oldTabItem">old tab item</param>
        private void ReplaceNotifyCollectionChangedAction(int newStartingIndex, object oldTabItem)
        {
            if (this.HeaderContainer != null && this.Items != null)
            {
                // The new header takes the removed one's child position and tag, and the content
                // is swapped at the same index.
                SfTabItem newTabItem = this.Items[newStartingIndex];
                SfTabItem removedItem = oldTabItem as SfTabItem;
                TabHeaderView removedHeader = this.GetRemovedTabHeaderView(removedItem);
                this.HeaderContainer.RemoveView(removedHeader);

                object headerView = this.GetTabViewHeaderView(newTabItem, this.tagOfRemovedTabItem);
                View customHeaderView = newTabItem.HeaderContent == null ? headerView as TabHeaderView : headerView as View;

                this.HeaderContainer.AddView(customHeaderView, this.indexOfRemovedTabItem);
                this.contentContainer.RemoveViewAt(newStartingIndex);
                this.contentContainer.AddView(this.GetContentView(newTabItem), newStartingIndex);

                this.contentContainer.FirstContentView = this.contentContainer.GetChildAt(0);
            }
        }

        /// <summary>
        /// Method invoked from constructor for setting up child elements.
        /// </summary>
        private void SetChildViews()
        {
            // Rebuilds headers and content from Items. It does nothing until both containers
            // exist.
            double supportingheight;

            switch (this.DisplayMode)
            {
                case TabDisplayMode.Text:
                    supportingheight = this.TabHeight;
                    break;

                case TabDisplayMode.Image:
                    supportingheight = this.TabHeight;
                    break;

                case TabDisplayMode.ImageWithText:
                    supportingheight = this.TabHeight;
                    break;

                case TabDisplayMode.NoHeader:
                    supportingheight = 0;
                    break;

                default:
                    throw new ArgumentOutOfRangeException(string.Empty);
            }

            supportingheight = TabViewHelper.DensityConverter(supportingheight, Context);

            if (this.HeaderContainer == null || this.contentContainer == null)
            {
                return;
            }

            this.HeaderContainer.RemoveAllViews();
            this.contentContainer.RemoveAllViews();

            var headerIndex = 0;

            // The old strip is disposed and a new one, sized to the full item count, is put at
            // child 0.
            if (this.tabSelectionStrip != null)
            {
                this.tabSelectionStrip.Dispose();
            }

            this.tabSelectionStrip = new SelectionStrip(this.Context, this)
            {
                Count = this.Items.Count
            };

            this.HeaderContainer.SelectionStrip = tabSelectionStrip;
            this.HeaderContainer.AddView(this.tabSelectionStrip, 0);

            // Each item gets a back-reference to this control. Visible items get consecutive
            // header tags and a content page in the same order.
            foreach (SfTabItem tabItem in this.Items)
            {
                tabItem.TabView = this;

                if ((tabItem.HeaderContent == null) && tabItem.IsVisible)
                {
                    var tabHeaderView = this.GetTabViewHeaderView(tabItem, headerIndex) as TabHeaderView;

                    if (tabHeaderView != null)
                    {
                        this.HeaderContainer.AddView(tabHeaderView);
                    }
                }
                else if (tabItem.IsVisible)
                {
                    this.HeaderContainer.AddView(this.GetTabViewHeaderView(tabItem, headerIndex) as View);
                }

                if (tabItem.IsVisible)
                {
                    this.contentContainer.AddView(this.GetContentView(tabItem));
                    headerIndex++;
                }
            }

            // Clamps only when the index is strictly past the end.
            if (this.TempSelectedIndex > this.Items.Count && (this.Items.Count > 0))
            {
                this.TempSelectedIndex = this.Items.Count - 1;
            }
        }


        /// <summary>
        /// This method used to set the shadow to sftabview.
        /// </summary>
        private void SetShadow()
        {
            // The start color is the shadow color at alpha 127, the end color is the same color
            // fully transparent, so the top-to-bottom gradient fades out.
            this.shadowGradientStartColor = Color.Argb(127, (int)this.elevationShadowColor.R, (int)this.elevationShadowColor.G, (int)this.elevationShadowColor.B);
            this.shadowGradientEndColor = Color.Argb(0, (int)this.elevationShadowColor.R, (int)this.elevationShadowColor.G, (int)this.elevationShadowColor.B);
            this.ShadowColors[0] = (int)this.shadowGradientStartColor;
            this.ShadowColors[1] = (int)this.shadowGradientEndColor;
            this.ShadowGradient.SetColors(ShadowColors);
            // The gradient is reassigned as the shadow strip's background so the new colors show.
            this.ShadowLayout.Background = this.ShadowGradient;
        }

        #endregion
    }
}
