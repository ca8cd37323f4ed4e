using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Syncfusion.ObviTro.XForms.TreeMap;
using Xamarin.Forms;

namespace Syncfusion.ObviTro.XForms
{
    /// <summary>
    /// The tree map view: its items, levels and settings are drawn by the platform renderer.
    /// </summary>
    public class ObviTro : View
    {
        #region Bindable properties

        public static readonly BindableProperty DataSourceProperty =
            BindableProperty.Create(nameof(DataSource), typeof(object), typeof(ObviTro), null);

        public static readonly BindableProperty ItemsProperty =
            BindableProperty.Create(nameof(Items), typeof(ObservableCollection<TreeMapItem>), typeof(ObviTro), null, propertyChanged: OnCollectionChanged);

        public static readonly BindableProperty LevelsProperty =
            BindableProperty.Create(nameof(Levels), typeof(ObservableCollection<TreeMapLevel>), typeof(ObviTro), null, propertyChanged: OnCollectionChanged);

        public static readonly BindableProperty SelectedItemsProperty =
            BindableProperty.Create(nameof(SelectedItems), typeof(ObservableCollection<object>), typeof(ObviTro), null);

        public static readonly BindableProperty WeightValuePathProperty =
            BindableProperty.Create(nameof(WeightValuePath), typeof(string), typeof(ObviTro), null);

        public static readonly BindableProperty ColorValuePathProperty =
            BindableProperty.Create(nameof(ColorValuePath), typeof(string), typeof(ObviTro), null);

        public static readonly BindableProperty LeafItemSettingsProperty =
            BindableProperty.Create(nameof(LeafItemSettings), typeof(LeafItemSettings), typeof(ObviTro), null, propertyChanged: OnChildChanged);

        public static readonly BindableProperty LeafItemColorMappingProperty =
            BindableProperty.Create(nameof(LeafItemColorMapping), typeof(ColorMapping), typeof(ObviTro), null);

        public static readonly BindableProperty LegendSettingsProperty =
            BindableProperty.Create(nameof(LegendSettings), typeof(LegendSettings), typeof(ObviTro), null, propertyChanged: OnChildChanged);

        public static readonly BindableProperty TooltipSettingsProperty =
            BindableProperty.Create(nameof(TooltipSettings), typeof(TooltipSetting), typeof(ObviTro), null, propertyChanged: OnChildChanged);

        public static readonly BindableProperty DrilldownHeaderStyleProperty =
            BindableProperty.Create(nameof(DrilldownHeaderStyle), typeof(Style), typeof(ObviTro), null, propertyChanged: OnChildChanged);

        public static readonly BindableProperty LayoutTypeProperty =
            BindableProperty.Create(nameof(LayoutType), typeof(LayoutTypes), typeof(ObviTro), LayoutTypes.Squarified);

        public static readonly BindableProperty SelectionModeProperty =
            BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(ObviTro), SelectionMode.Single);

        public static readonly BindableProperty HighlightOnSelectionProperty =
            BindableProperty.Create(nameof(HighlightOnSelection), typeof(bool), typeof(ObviTro), false);

        public static readonly BindableProperty HightlightBorderWidthProperty =
            BindableProperty.Create(nameof(HightlightBorderWidth), typeof(double), typeof(ObviTro), 2d);

        public static readonly BindableProperty HightlightColorProperty =
            BindableProperty.Create(nameof(HightlightColor), typeof(Color), typeof(ObviTro), Color.Black);

        public static readonly BindableProperty ShowTooltipProperty =
            BindableProperty.Create(nameof(ShowTooltip), typeof(bool), typeof(ObviTro), false);

        public static readonly BindableProperty EnableDrilldownProperty =
            BindableProperty.Create(nameof(EnableDrilldown), typeof(bool), typeof(ObviTro), false);

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ObviTro), null);

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ObviTro"/> class.
        /// </summary>
        public ObviTro()
        {
            Items = new ObservableCollection<TreeMapItem>();
            Levels = new ObservableCollection<TreeMapLevel>();
            SelectedItems = new ObservableCollection<object>();
            LeafItemSettings = new LeafItemSettings();
            LegendSettings = new LegendSettings();
            TooltipSettings = new TooltipSetting();
        }

        /// <summary>
        /// Raised when the renderer must push every property again, as when items or levels are added or removed
        /// inside their collections, which raises no property change.
        /// </summary>
        public event Action<object> RefreshTreeMap;

        /// <summary>
        /// Raised when an item is selected or deselected on the platform tree map.
        /// </summary>
        public event EventHandler<TreeMapItemSelectedEventArgs> TreeMapItemSelected;

        internal object NativeObject { get; set; }

        #region Properties

        /// <summary>
        /// Gets or sets the data objects that the levels group.
        /// </summary>
        public object DataSource
        {
            get { return GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        /// <summary>
        /// Gets or sets the items of the tree map, each with its own child items.
        /// </summary>
        public ObservableCollection<TreeMapItem> Items
        {
            get { return (ObservableCollection<TreeMapItem>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the levels that group the data source.
        /// </summary>
        public ObservableCollection<TreeMapLevel> Levels
        {
            get { return (ObservableCollection<TreeMapLevel>)GetValue(LevelsProperty); }
            set { SetValue(LevelsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the data of the selected items.
        /// </summary>
        public ObservableCollection<object> SelectedItems
        {
            get { return (ObservableCollection<object>)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the path of the data property that sizes each item.
        /// </summary>
        public string WeightValuePath
        {
            get { return (string)GetValue(WeightValuePathProperty); }
            set { SetValue(WeightValuePathProperty, value); }
        }

        /// <summary>
        /// Gets or sets the path of the data property that the color mapping reads.
        /// </summary>
        public string ColorValuePath
        {
            get { return (string)GetValue(ColorValuePathProperty); }
            set { SetValue(ColorValuePathProperty, value); }
        }

        public LeafItemSettings LeafItemSettings
        {
            get { return (LeafItemSettings)GetValue(LeafItemSettingsProperty); }
            set { SetValue(LeafItemSettingsProperty, value); }
        }

        public ColorMapping LeafItemColorMapping
        {
            get { return (ColorMapping)GetValue(LeafItemColorMappingProperty); }
            set { SetValue(LeafItemColorMappingProperty, value); }
        }

        public LegendSettings LegendSettings
        {
            get { return (LegendSettings)GetValue(LegendSettingsProperty); }
            set { SetValue(LegendSettingsProperty, value); }
        }

        public TooltipSetting TooltipSettings
        {
            get { return (TooltipSetting)GetValue(TooltipSettingsProperty); }
            set { SetValue(TooltipSettingsProperty, value); }
        }

        public Style DrilldownHeaderStyle
        {
            get { return (Style)GetValue(DrilldownHeaderStyleProperty); }
            set { SetValue(DrilldownHeaderStyleProperty, value); }
        }

        public LayoutTypes LayoutType
        {
            get { return (LayoutTypes)GetValue(LayoutTypeProperty); }
            set { SetValue(LayoutTypeProperty, value); }
        }

        public SelectionMode SelectionMode
        {
            get { return (SelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        public bool HighlightOnSelection
        {
            get { return (bool)GetValue(HighlightOnSelectionProperty); }
            set { SetValue(HighlightOnSelectionProperty, value); }
        }

        public double HightlightBorderWidth
        {
            get { return (double)GetValue(HightlightBorderWidthProperty); }
            set { SetValue(HightlightBorderWidthProperty, value); }
        }

        public Color HightlightColor
        {
            get { return (Color)GetValue(HightlightColorProperty); }
            set { SetValue(HightlightColorProperty, value); }
        }

        public bool ShowTooltip
        {
            get { return (bool)GetValue(ShowTooltipProperty); }
            set { SetValue(ShowTooltipProperty, value); }
        }

        public bool EnableDrilldown
        {
            get { return (bool)GetValue(EnableDrilldownProperty); }
            set { SetValue(EnableDrilldownProperty, value); }
        }

        /// <summary>
        /// Gets or sets the template that draws each item.
        /// </summary>
        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Raises <see cref="TreeMapItemSelected"/> for the data of an item selected on the platform tree map, or
        /// with null when an item is deselected.
        /// </summary>
        internal void OnTreeMapItemSelected(object item)
        {
            TreeMapItemSelected?.Invoke(this, new TreeMapItemSelectedEventArgs { Item = item, IsSelected = item != null });
        }

        private static void OnCollectionChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var tree = (ObviTro)bindable;
            if (oldValue is INotifyCollectionChanged oldItems)
            {
                oldItems.CollectionChanged -= tree.OnItemsChanged;
            }

            if (newValue is INotifyCollectionChanged newItems)
            {
                newItems.CollectionChanged += tree.OnItemsChanged;
            }
        }

        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RefreshTreeMap?.Invoke(this);
        }

        private static void OnChildChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Settings are parented to the tree map, so their theme resources and binding context come from it.
            if (oldValue is Element oldChild)
            {
                oldChild.Parent = null;
            }

            if (newValue is Element newChild)
            {
                newChild.Parent = (ObviTro)bindable;
            }
        }

        #endregion
    }
}
