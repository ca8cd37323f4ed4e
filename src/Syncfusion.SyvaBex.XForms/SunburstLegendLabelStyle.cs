using System.Collections.Generic;
using Syncfusion.XForms.Themes;
using Xamarin.Forms;

namespace Syncfusion.SyvaBex.XForms
{
    /// <summary>    
    /// Provides access to the options of a legend label.    
    /// </summary> 
    public class SunburstLegendLabelStyle: Element, IThemeElement
    {
        /// <summary>
        /// Identifies the <see cref="TextColor"/> dependency property.
        /// </summary>
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create("TextColor", typeof(Color), typeof(SunburstLegendLabelStyle), Color.Default, BindingMode.Default, null, OnTextColorChanged, null, null);

        /// <summary>
        /// Identifies the <see cref="Margin"/> dependency property.
        /// </summary>
        public static readonly BindableProperty MarginProperty = BindableProperty.Create("Margin", typeof(Thickness), typeof(SunburstLegendLabelStyle), Device.OnPlatform<Thickness>(new Thickness(0, 5, 0, 0), new Thickness(0, 5, 0, 0), new Thickness(double.NaN)), BindingMode.Default, null, OnMarginChanged, null, null);

        /// <summary>
        /// Identifies the <see cref="FontFamily"/> dependency property.
        /// </summary>
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create("FontFamily", typeof(string), typeof(SunburstLegendLabelStyle), string.Empty, BindingMode.Default, null, OnFontFamilyChanged, null, null);

        /// <summary>
        /// Identifies the <see cref="FontSize"/> dependency property.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create("FontSize", typeof(double), typeof(SunburstLegendLabelStyle), 11d, BindingMode.Default, null, OnFontSizeChanged, null, null);

        /// <summary>
        /// Identifies the <see cref="FontAttributes"/> dependency property.
        /// </summary>
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create("FontAttributes", typeof(FontAttributes), typeof(SunburstLegendLabelStyle),FontAttributes.None, BindingMode.Default, null, OnFontAttributesChanged, null, null);


        internal object NativeObject { get; set; }

        /// <summary>
        /// Gets or sets the text color of the legend item.
        ///  </summary>
        ///  <value>
        /// The color of the label. The default value is Color.Default.
        /// </value>
        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

         /// <summary>
        /// Gets or sets the margin around the legend text.
        /// <value>
        /// the margin around the legend text. default value is Thickness(0, 5, 0, 0).</value>
        /// </summary>
        public Thickness Margin
        {
            // The default comes from Device.OnPlatform, evaluated once when the type is
            // initialized: (0, 5, 0, 0) on iOS and Android, NaN on every side for the third
            // platform.
            get { return (Thickness)GetValue(MarginProperty); }
            set { SetValue(MarginProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets the font family of the label text.
        /// </summary>
        /// <value>
        /// The family of the label font. The default value is an empty string.
        /// </value>
      
        public string FontFamily
        {
            // Defaults to an empty string, not null.
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets the font size of the label text.
        /// </summary>
        /// <value>
        /// system font size of the label.
        /// </value>
      
        public double FontSize
        {
            // Defaults to 11 when never set.
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        private object FormObject { get; set; }

        /// <summary>
        /// Names of properties changed since construction, after the "Initialized" entry; each name
        /// appears at most once, in order of first change.
        /// </summary>
        private List<string> PropertiesChanged { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="SunburstLegendLabelStyle"/> class.
        /// </summary>
        public SunburstLegendLabelStyle()
        {
            PropertiesChanged = new List<string>();
            PropertiesChanged.Add("Initialized");
            // The list must exist before this call: any property set while theme resources are
            // applied runs a changed callback that reads it.
            ThemeElement.InitializeThemeResources(this, "SyvaBexTheme");
        }

        private void OnLegendLabelStyleChanged(string propertyName)
        {
            // The Count check skips recording when the list is empty; the Contains check keeps
            // each name from being added twice.
            if (PropertiesChanged.Count > 0 && !PropertiesChanged.Contains(propertyName))
            {
                PropertiesChanged.Add(propertyName);
            }
        }

        /// <summary>
        /// Xamarin.Forms runs this only when the stored value actually changes, so assigning the
        /// current value, or the default to an unset property, records nothing.
        /// </summary>
        private static void OnTextColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SunburstLegendLabelStyle).OnLegendLabelStyleChanged(TextColorProperty.PropertyName);
        }

        private static void OnMarginChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SunburstLegendLabelStyle).OnLegendLabelStyleChanged(MarginProperty.PropertyName);
        }

        private static void OnFontFamilyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SunburstLegendLabelStyle).OnLegendLabelStyleChanged(FontFamilyProperty.PropertyName);
        }

        private static void OnFontSizeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SunburstLegendLabelStyle).OnLegendLabelStyleChanged(FontSizeProperty.PropertyName);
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
		 /// <summary>
        /// Gets or sets the font attributes for the label text.
        /// </summary>
        /// <value>
        /// font weight of the label of the legend item.
        /// </value>
      
        public FontAttributes FontAttributes
        {
            get { return (FontAttributes)GetValue(FontAttributesProperty); }
            set { SetValue(FontAttributesProperty, value); }
        }
        
        /// <summary>
        /// Records under the name "FontAttributes", the same key the property was registered with.
        /// </summary>
        private static void OnFontAttributesChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as SunburstLegendLabelStyle).OnLegendLabelStyleChanged(FontAttributesProperty.PropertyName);
        }
    }
}
