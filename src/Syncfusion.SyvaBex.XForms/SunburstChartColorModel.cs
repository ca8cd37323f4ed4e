using System.Collections.Generic;
using Xamarin.Forms;

namespace Syncfusion.SyvaBex.XForms
{
    /// <summary>
    /// Represents a class that provides  the color pallete appearance.
    /// </summary>
    public class SunburstChartColorModel : BindableObject
    {
       #region Properties

        /// <summary>
        /// Names of changed properties, after the "Initialized" entry; each name is recorded once.
        /// </summary>
        private List<string> PropertiesChanged { get; set; }


      
        internal object NativeObject { get; set; }
        
        #region Palette Property
        /// <summary>  
        /// Identifies the <see cref="Palette"/> dependency property.
        /// </summary>
        public static readonly BindableProperty PaletteProperty = BindableProperty.Create("Palette", typeof(SunburstColorPalette), typeof(SunburstChartColorModel),
            SunburstColorPalette.Natural, BindingMode.Default, null, OnPaletteChanged,null,null);

        /// <summary>
        /// Gets or sets a value describing the color palette. 
        /// </summary>
        /// <value>
        /// A <see cref="SunburstColorPalette"/> Enumeration value. The default value is SunburstColorPalette.Natural.
        /// </value>
        public SunburstColorPalette Palette
        {
            get { return (SunburstColorPalette)GetValue(PaletteProperty); }
            set { SetValue(PaletteProperty, value); }
        }

        private static void OnPaletteChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SunburstChartColorModel).OnSunburstColorModelPropertyChanged(PaletteProperty.PropertyName);
        }
        #endregion

        #region  CustomBrushes Property
        /// <summary>  
        /// Identifies the <see cref="CustomBrushes"/> dependency property.
        /// </summary>
        public static readonly BindableProperty CustomBrushesProperty = BindableProperty.Create("CustomBrushes", typeof(IList<Color>), typeof(SunburstChartColorModel), null, BindingMode.Default, null, OnCustomBrushesChanged, null, null);

        /// <summary>
        /// Gets or sets a collection of custom colors used in the <see cref="SunburstChartColorModel"/>.
        /// </summary>
        /// <value>
        /// Collection of <see cref="Color"/> class that represents the color pallet.
        /// </value>
        public IList<Color> CustomBrushes
        {
            // Defaults to null, so readers must handle a missing list. Only assigning a new list
            // records "CustomBrushes"; adding or removing colors in the current list runs no
            // callback.
            get { return (IList<Color>)GetValue(CustomBrushesProperty); }
            set { SetValue(CustomBrushesProperty, value); }
        }

        private static void OnCustomBrushesChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SunburstChartColorModel).OnSunburstColorModelPropertyChanged(CustomBrushesProperty.PropertyName);
        }
        #endregion

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="SunburstChartColorModel"/> class.
        /// </summary>
        public SunburstChartColorModel()
        {
            // This is a plain BindableObject, so unlike the Element-based settings, no theme
            // resources are applied here.
            PropertiesChanged = new List<string>() { "Initialized" };
        }

        #region Private Methods

        /// <summary>
        /// Listener function to all the property change events.
        /// </summary>
        /// <param name="propertyName"></param>
        private void OnSunburstColorModelPropertyChanged(string propertyName)
        {
            // Skips recording on an empty list and keeps each name only once.
            if (PropertiesChanged.Count > 0 && !PropertiesChanged.Contains(propertyName))
                PropertiesChanged.Add(propertyName);
        }

      
        #endregion

    }
}
