using System.Collections.Generic;
using Syncfusion.XForms.Themes;
using Xamarin.Forms;

namespace Syncfusion.SyvaBex.XForms
{
    /// <summary>
    /// Provides options to customize the Sunburst chart slice selection.
    /// </summary>
    public class SelectionSettings : Element, IThemeElement
    {
        #region Properties
        /// <summary>
        /// Names of changed properties, after the "Initialized" entry. Internal, so other code in
        /// this assembly can read or empty it.
        /// </summary>
        internal List<string> PropertiesChanged { get; set; }

     
        internal object NativeObject { get; set; }

        #region EnableSelection Property
        /// <summary>
        /// Identifies the <see cref="EnableSelection"/> dependency property.
        /// </summary>
        public static readonly BindableProperty EnableSelectionProperty = BindableProperty.Create("EnableSelection", typeof(bool), typeof(SelectionSettings),
            false, BindingMode.Default, null, OnSelectionChanged,null,null);

        /// <summary>
        /// Gets or sets a value indicating whether to enable the selection of the Sunburst chart slice.
        /// </summary>
        /// <value>
        /// <c>True</c>, if <see cref="EnableSelection"/> is enabled; otherwise, <c>False</c>. The default value is false.
        /// </value>
        public bool EnableSelection
        {
            get { return (bool)GetValue(EnableSelectionProperty); }
            set { SetValue(EnableSelectionProperty, value); }
        }

        /// <summary>
        /// Despite its general name, this callback records only "EnableSelection". Like every
        /// callback here, it runs only when the value actually changes.
        /// </summary>
        private static void OnSelectionChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SelectionSettings).OnSelectionPropertyChanged(EnableSelectionProperty.PropertyName);
        }
        #endregion

        #region SelectionType Property
        /// <summary>
        /// Identifies the <see cref="SelectionType"/> dependency property.
        /// </summary>
        public static readonly BindableProperty SelectionTypeProperty = BindableProperty.Create("SelectionType", typeof(SelectionType), typeof(SelectionSettings),
            SelectionType.Child, BindingMode.Default, null, OnSelectionTypeChanged, null, null);

        /// <summary>
        /// Gets or sets a value controlling the type of selection. 
        /// </summary>
        /// <value>
        /// A <see cref="SelectionType"/> Enumeration value. The default value is SelectionType.Child.
        /// </value>
        public SelectionType SelectionType
        {
            // Defaults to SelectionType.Child.
            get { return (SelectionType)GetValue(SelectionTypeProperty); }
            set { SetValue(SelectionTypeProperty, value); }
        }

        private static void OnSelectionTypeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SelectionSettings).OnSelectionPropertyChanged(SelectionTypeProperty.PropertyName);
        }
        #endregion

        #region SelectionBrush Property
        /// <summary>
        /// Identifies the <see cref="SelectionBrush"/> dependency property.
        /// </summary>
        public static readonly BindableProperty SelectionBrushProperty = BindableProperty.Create("SelectionBrush", typeof(Color), typeof(SelectionSettings),
           Color.FromHex("#555555"), BindingMode.Default, null, OnSelectionBrushChanged, null, null);

        /// <summary>
        /// Gets or sets the color to fill the selected slice.
        /// </summary>
        /// <value>
        /// A <see cref="Color"/> indicating the color is used to fill the selected slice.
        /// </value>
        public Color SelectionBrush
        {
            // SelectionBrush and SelectionStrokeBrush share the same default, so the selected fill
            // and border match until one of them is set.
            get { return (Color)GetValue(SelectionBrushProperty); }
            set { SetValue(SelectionBrushProperty, value); }
        }

        private static void OnSelectionBrushChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SelectionSettings).OnSelectionPropertyChanged(SelectionBrushProperty.PropertyName);

        }
        #endregion

        #region SelectionStrokeBrush Property
        /// <summary>
        /// Identifies the <see cref="SelectionStrokeBrush"/> dependency property.
        /// </summary>
        public static readonly BindableProperty SelectionStrokeBrushProperty = BindableProperty.Create("SelectionStrokeBrush", typeof(Color), typeof(SelectionSettings),
            Color.FromHex("#555555"), BindingMode.Default, null, OnSelectionStrokeBrushChanged, null, null);

        /// <summary>
        /// Gets or sets the color to define the selected region's border.
        /// </summary>
        /// <value>
        /// A <see cref="Color"/> indicating color of the selected slice border.
        /// </value>
        public Color SelectionStrokeBrush
        {
            get { return (Color)GetValue(SelectionStrokeBrushProperty); }
            set { SetValue(SelectionStrokeBrushProperty, value); }
        }

        private static void OnSelectionStrokeBrushChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SelectionSettings).OnSelectionPropertyChanged(SelectionStrokeBrushProperty.PropertyName);
        }
        #endregion

        #region SelectionStrokeWidth Property
        /// <summary>
        /// Identifies the <see cref="SelectionStrokeWidth"/> dependency property.
        /// </summary>
        public static readonly BindableProperty SelectionStrokeWidthProperty = BindableProperty.Create("SelectionStrokeWidth", typeof(double), typeof(SelectionSettings), 
            2d, BindingMode.Default, null, SelectionStrokeWidthChanged,null,null);


        /// <summary>
        /// Gets or sets a value defining the border width of the selected region.
        /// </summary>
        /// <value>
        /// A double value indicating the border width of the selected region. The default value is 2.
        /// </value>
        public double SelectionStrokeWidth
        {
            // No range check: any double, including zero, negative or NaN, is stored and recorded
            // as a change.
            get
            {
                return (double)GetValue(SelectionStrokeWidthProperty);
            }
            set
            {
                SetValue(SelectionStrokeWidthProperty, value);
            }
        }

        /// <summary>
        /// Named without the On prefix used by the other callbacks, but it records
        /// "SelectionStrokeWidth" in the same way.
        /// </summary>
        private static void SelectionStrokeWidthChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SelectionSettings).OnSelectionPropertyChanged(SelectionStrokeWidthProperty.PropertyName);
        }

        #endregion

        #region SelectionDisplayMode Property
        /// <summary>
        /// Identifies the <see cref="SelectionDisplayMode"/> dependency property.
        /// </summary>
        public static readonly BindableProperty SelectionDisplayModeProperty = BindableProperty.Create("SelectionDisplayMode", typeof(SelectionDisplayMode), typeof(SelectionSettings),
            SelectionDisplayMode.HighlightByOpacity, BindingMode.Default, null, OnSelectionDisplayModeChanged,null,null);

        /// <summary>
        /// Gets or sets a value that controls the degree of the contrast of the color in a selected slice.
        /// </summary>
        /// <value>
        /// A <see cref="SelectionDisplayMode"/> Enumeration values. The default value is SelectionDisplayMode.HighlightByOpacity.
        /// </value>
        public SelectionDisplayMode SelectionDisplayMode
        {
            // Defaults to SelectionDisplayMode.HighlightByOpacity.
            get { return (SelectionDisplayMode)GetValue(SelectionDisplayModeProperty); }
            set { SetValue(SelectionDisplayModeProperty, value); }
        }

        private static void OnSelectionDisplayModeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SelectionSettings).OnSelectionPropertyChanged(SelectionDisplayModeProperty.PropertyName);
        }


        #endregion

        #region Opacity Property
        /// <summary>  
        /// Identifies the <see cref="Opacity"/> dependency property.
        /// </summary>
        public static readonly BindableProperty OpacityProperty = BindableProperty.Create("Opacity", typeof(double), typeof(SelectionSettings), 
            0.25, BindingMode.Default,  null, OnOpacityChanged,null,null);

        /// <summary>
        /// Gets or sets a value indicating the color opacity of the contrast that is applied to the selected slice.
        /// </summary>
        /// <value>
        /// A double value indicating the opacity of the selected slice. The default value is 0.25.
        /// </value>
        public double Opacity
        {
            // Defaults to 0.25. Values are not clamped to the 0 to 1 range, so out-of-range values
            // are stored as given.
            get
            {
                return (double)GetValue(OpacityProperty);
            }

            set
            {
                SetValue(OpacityProperty, value);
            }
        }

        private static void OnOpacityChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SelectionSettings).OnSelectionPropertyChanged(OpacityProperty.PropertyName);

        }
        #endregion

        #endregion

       /// <summary>
       /// Initializes a new instance of the <see cref="SelectionSettings"/> class.
       /// </summary>
        public SelectionSettings()
        {
            // The list is created before theme resources are applied, because any property the
            // theme sets runs a callback that reads it.
            PropertiesChanged = new List<string>() { "Initialized" };
            ThemeElement.InitializeThemeResources(this, "SyvaBexTheme");
        }

        #region Private Methods

        /// <summary>
        /// Listener function to all the property change events.
        /// </summary>
        /// <param name="propertyName"></param>
        private void OnSelectionPropertyChanged(string propertyName)
        {
            // If other code empties this list, later changes are no longer recorded. A name
            // already present is never added again.
            if (PropertiesChanged.Count > 0 && !PropertiesChanged.Contains(propertyName))
                PropertiesChanged.Add(propertyName);
        }

        /// <summary>
        /// Theme switches leave the recorded property list untouched.
        /// </summary>
        void IThemeElement.OnControlThemeChanged(string oldTheme, string newTheme)
        {
           
        }

       
        void IThemeElement.OnCommonThemeChanged(string oldTheme, string newTheme)
        {
            
        }


        #endregion
    }
}
