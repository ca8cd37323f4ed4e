/*
 * Describes a tab view as bindable state for a platform renderer: the tab items, the selected
 * index, header layout and size, overflow and display modes, swiping, and three settings objects
 * for the overflow button, the center button and the selection indicator. The constructor gives
 * each instance its own item collection and settings objects, so none of them is null right after
 * construction. Four events report selection and taps, and each has an internal pair of methods:
 * one tells whether any handler is attached and the other raises the event. For the two tap events
 * that pass CancelEventArgs, the caller reads Cancel after raising.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace Syncfusion.XForms.TabView
{
    /// <summary>
    /// The tab view: its items, selection and header settings are shown by the platform renderer, which reports
    /// the selection and taps back through the events here.
    /// </summary>
    public class SfTabView : View
    {
        #region Bindable properties

        /// <summary>
        /// The default is null rather than a collection because a reference-type default given to
        /// BindableProperty.Create is one object shared by every SfTabView. The constructor sets a
        /// new TabItemCollection for each instance instead.
        /// </summary>
        public static readonly BindableProperty ItemsProperty =
            BindableProperty.Create(nameof(Items), typeof(TabItemCollection), typeof(SfTabView), null);

        /// <summary>
        /// This binds two-way by default, so a change to this property flows back to a bound source
        /// without the binding naming a mode. The index is not checked against Items, so a negative
        /// or out-of-range value is stored as given.
        /// </summary>
        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(SfTabView), 0, BindingMode.TwoWay);

        public static readonly BindableProperty TabHeaderPositionProperty =
            BindableProperty.Create(nameof(TabHeaderPosition), typeof(TabHeaderPosition), typeof(SfTabView), TabHeaderPosition.Top);

        public static readonly BindableProperty TabHeaderBackgroundColorProperty =
            BindableProperty.Create(nameof(TabHeaderBackgroundColor), typeof(Color), typeof(SfTabView), Color.Transparent);

        /// <summary>
        /// Declared as int? so that the null default is a valid value; zero or negative counts are
        /// not rejected.
        /// </summary>
        public static readonly BindableProperty VisibleHeaderCountProperty =
            BindableProperty.Create(nameof(VisibleHeaderCount), typeof(int?), typeof(SfTabView), null);

        public static readonly BindableProperty OverflowModeProperty =
            BindableProperty.Create(nameof(OverflowMode), typeof(OverflowMode), typeof(SfTabView), OverflowMode.Scroll);

        public static readonly BindableProperty DisplayModeProperty =
            BindableProperty.Create(nameof(DisplayMode), typeof(TabDisplayMode), typeof(SfTabView), TabDisplayMode.Text);

        /// <summary>
        /// The three settings properties default to null for the same sharing reason as Items, and
        /// the constructor fills them. Assigning null later leaves the property null.
        /// </summary>
        public static readonly BindableProperty OverflowButtonSettingsProperty =
            BindableProperty.Create(nameof(OverflowButtonSettings), typeof(OverflowButtonSettings), typeof(SfTabView), null);

        public static readonly BindableProperty CenterButtonSettingsProperty =
            BindableProperty.Create(nameof(CenterButtonSettings), typeof(CenterButtonSettings), typeof(SfTabView), null);

        public static readonly BindableProperty SelectionIndicatorSettingsProperty =
            BindableProperty.Create(nameof(SelectionIndicatorSettings), typeof(SelectionIndicatorSettings), typeof(SfTabView), null);

        public static readonly BindableProperty CenterButtonViewProperty =
            BindableProperty.Create(nameof(CenterButtonView), typeof(View), typeof(SfTabView), null);

        /// <summary>
        /// The defaults are 60 for TabHeight and 80 for TabWidth, written as doubles to match the
        /// declared type.
        /// </summary>
        public static readonly BindableProperty TabHeightProperty =
            BindableProperty.Create(nameof(TabHeight), typeof(double), typeof(SfTabView), 60d);

        public static readonly BindableProperty TabWidthProperty =
            BindableProperty.Create(nameof(TabWidth), typeof(double), typeof(SfTabView), 80d);

        /// <summary>
        /// Swiping is on by default.
        /// </summary>
        public static readonly BindableProperty EnableSwipingProperty =
            BindableProperty.Create(nameof(EnableSwiping), typeof(bool), typeof(SfTabView), true);

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="SfTabView"/> class with no items and default settings.
        /// </summary>
        public SfTabView()
        {
            // These are local values set through SetValue, so style setters for the same
            // properties do not replace them.
            Items = new TabItemCollection();
            OverflowButtonSettings = new OverflowButtonSettings();
            CenterButtonSettings = new CenterButtonSettings();
            SelectionIndicatorSettings = new SelectionIndicatorSettings();
        }

        #region Events

        /// <summary>
        /// Occurs when a tab item is selected.
        /// </summary>
        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        /// <summary>
        /// Occurs when a tab header is tapped, before it is selected.
        /// </summary>
        public event EventHandler<TabItemTappedEventArgs> TabItemTapped;

        /// <summary>
        /// Occurs when the overflow button is tapped in drop-down mode, before the drop-down opens.
        /// </summary>
        public event EventHandler<CancelEventArgs> OverflowButtonTapped;

        /// <summary>
        /// Occurs when the center button is tapped in center button mode.
        /// </summary>
        public event EventHandler<EventArgs> CenterButtonTapped;

        #endregion

        #region Properties

        /// <summary>
        /// Setting a new collection replaces the one made by the constructor; null is accepted and
        /// stored.
        /// </summary>
        public TabItemCollection Items
        {
            get { return (TabItemCollection)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        public TabHeaderPosition TabHeaderPosition
        {
            get { return (TabHeaderPosition)GetValue(TabHeaderPositionProperty); }
            set { SetValue(TabHeaderPositionProperty, value); }
        }

        public Color TabHeaderBackgroundColor
        {
            get { return (Color)GetValue(TabHeaderBackgroundColorProperty); }
            set { SetValue(TabHeaderBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets how many headers share the width; null keeps each header at <see cref="TabWidth"/>.
        /// </summary>
        public int? VisibleHeaderCount
        {
            get { return (int?)GetValue(VisibleHeaderCountProperty); }
            set { SetValue(VisibleHeaderCountProperty, value); }
        }

        public OverflowMode OverflowMode
        {
            get { return (OverflowMode)GetValue(OverflowModeProperty); }
            set { SetValue(OverflowModeProperty, value); }
        }

        public TabDisplayMode DisplayMode
        {
            get { return (TabDisplayMode)GetValue(DisplayModeProperty); }
            set { SetValue(DisplayModeProperty, value); }
        }

        public OverflowButtonSettings OverflowButtonSettings
        {
            get { return (OverflowButtonSettings)GetValue(OverflowButtonSettingsProperty); }
            set { SetValue(OverflowButtonSettingsProperty, value); }
        }

        public CenterButtonSettings CenterButtonSettings
        {
            get { return (CenterButtonSettings)GetValue(CenterButtonSettingsProperty); }
            set { SetValue(CenterButtonSettingsProperty, value); }
        }

        public SelectionIndicatorSettings SelectionIndicatorSettings
        {
            get { return (SelectionIndicatorSettings)GetValue(SelectionIndicatorSettingsProperty); }
            set { SetValue(SelectionIndicatorSettingsProperty, value); }
        }

        /// <summary>
        /// Gets or sets a view shown as the center button instead of its title and icon.
        /// </summary>
        public View CenterButtonView
        {
            get { return (View)GetValue(CenterButtonViewProperty); }
            set { SetValue(CenterButtonViewProperty, value); }
        }

        public double TabHeight
        {
            get { return (double)GetValue(TabHeightProperty); }
            set { SetValue(TabHeightProperty, value); }
        }

        public double TabWidth
        {
            get { return (double)GetValue(TabWidthProperty); }
            set { SetValue(TabWidthProperty, value); }
        }

        public bool EnableSwiping
        {
            get { return (bool)GetValue(EnableSwipingProperty); }
            set { SetValue(EnableSwipingProperty, value); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns true when at least one handler is attached, which lets a caller skip building
        /// SelectionChangedEventArgs when no one listens.
        /// </summary>
        internal bool CanTriggerSelectionChangedEvent()
        {
            return SelectionChanged != null;
        }

        /// <summary>
        /// Invokes the handlers with this view as sender; when none is attached, the
        /// null-conditional call does nothing. Because the method is internal virtual, a type in
        /// the same assembly can override it.
        /// </summary>
        internal virtual void RaiseSelectionChanged(SelectionChangedEventArgs args)
        {
            SelectionChanged?.Invoke(this, args);
        }

        internal bool CanTriggerTabItemTappedEvent()
        {
            return TabItemTapped != null;
        }

        /// <summary>
        /// The handlers run synchronously, so when this returns the caller can read args.Cancel. If
        /// several handlers set it, the last write wins.
        /// </summary>
        internal virtual void RaiseTabItemTapped(TabItemTappedEventArgs args)
        {
            TabItemTapped?.Invoke(this, args);
        }

        internal bool CanTriggerOverflowButtonTappedEvent()
        {
            return OverflowButtonTapped != null;
        }

        /// <summary>
        /// Follows the same pattern as the tap raiser above: the CancelEventArgs passed in carries
        /// any Cancel set by handlers back to the caller.
        /// </summary>
        internal virtual void RaiseOverflowButtonTapped(CancelEventArgs args)
        {
            OverflowButtonTapped?.Invoke(this, args);
        }

        internal bool CanTriggerCenterButtonTappedEvent()
        {
            return CenterButtonTapped != null;
        }

        /// <summary>
        /// Unlike the other tap raisers, this one carries plain EventArgs, so handlers cannot
        /// cancel anything through it.
        /// </summary>
        internal virtual void RaiseCenterButtonTapped(EventArgs args)
        {
            CenterButtonTapped?.Invoke(this, args);
        }

        #endregion
    }
}
