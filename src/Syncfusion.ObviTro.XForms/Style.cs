using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.XForms.Themes;
using Xamarin.Forms;

namespace Syncfusion.ObviTro.XForms
{
    /// <summary>
    /// Class holding the text style of the tree map labels.
    /// </summary>
    public class Style : Element ,IThemeElement
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Style"/> class.
        /// </summary>
        public Style()
        {
            // Every property change callback reads this list through OnTreeMapTextStyleChanged. It
            // is created before the theme resources are initialized on the next lines, so a value
            // set from there finds a list to use.
            PropertiesChanged = new List<string>();
            // The marker makes the list non-empty from the start, and OnTreeMapTextStyleChanged
            // records property names only while the list has entries. If a consumer empties the
            // list, later changes are not recorded until some entry is added back.
            PropertiesChanged.Add("Initialized");
            ThemeElement.InitializeThemeResources(this, "ObviTroTheme");
        }

        /// <summary>
        /// This method is called, when any properties of this class is being changed and sets the PropertiedChanged
        /// list values.
        /// </summary>
        internal void OnTreeMapTextStyleChanged(string propertyName)
        { 
            // The change notification goes out on every call, whether or not the name is recorded
            // below.
            OnPropertyChanged(propertyName);
            // When the list is empty, the change is still raised through OnPropertyChanged above
            // but is not recorded here.
            if (PropertiesChanged.Count > 0)
            {
                // Names are appended with no check for duplicates. Changing Color twice leaves
                // "Color" in the list twice, after "Initialized".
                PropertiesChanged.Add(propertyName);
            }
        }
        #endregion

        #region Properties With Bindable propertyies
        /// <summary>
        /// Color BindableProperty variable.
        /// </summary>
        public static readonly BindableProperty ColorProperty = BindableProperty.Create<Style, Color>(p => p.Color, Color.White, BindingMode.Default, null, OnColorChanged);

        /// <summary>
        /// This callback method is called when the Color BindableProperty is being changed.
        /// </summary>
        /// <param name="bindable">bindable.</param>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        private static void OnColorChanged(BindableObject bindable, Color oldValue, Color newValue)
        {
            (bindable as Style).OnTreeMapTextStyleChanged(ColorProperty.PropertyName);
        }

        /// <summary>
        ///  It holds the normal Label color.
        /// </summary> 
        public Color Color
        {
            get
            {
                return (Color)GetValue(ColorProperty);
            }

            set
            {
                SetValue(ColorProperty, value);
            }
        }
        /// <summary>
        /// BackgroundColor bindable property variable.
        /// </summary>
        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create<Style, Color>(p => p.BackgroundColor, Color.Transparent, BindingMode.Default, null, OnBackgroundtColorChanged);

        /// <summary>
        /// This callback method is called when the BackgroundColor Bindable property is being changed.
        /// </summary>
        /// <param name="bindable">bindable.</param>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        private static void OnBackgroundtColorChanged(BindableObject bindable, Color oldValue, Color newValue)
        {
            (bindable as Style).OnTreeMapTextStyleChanged(BackgroundColorProperty.PropertyName);
        }


        /// <summary>
        ///  It holds the label background color.
        /// </summary>
        public Color BackgroundColor
        {    
            get
            {
                return (Color)GetValue(BackgroundColorProperty);
            }

            set
            {
                SetValue(BackgroundColorProperty, value);
            }
        }
        /// <summary>
        /// Margin bindable property variable.
        /// </summary>
        public static readonly BindableProperty MarginProperty = BindableProperty.Create<Style, Thickness>(p => p.Margin, new Thickness(5, 5), BindingMode.Default, null, OnMarginChanged);

        /// <summary>
        /// This callback method will be called when the Margin Bindable property is being changed.
        /// </summary>
        /// <param name="bindable">bindable.</param>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        private static void OnMarginChanged(BindableObject bindable, Thickness oldValue, Thickness newValue)
        {
            (bindable as Style).OnTreeMapTextStyleChanged(MarginProperty.PropertyName);
        }

        /// <summary>
        ///  It holds the label margin.
        /// </summary>
        public Thickness Margin
        {
            get
            {
                return (Thickness)GetValue(MarginProperty);
            }

            set
            {
                // With the default Thickness(5, 5), the margin is 5 on the left and right and 5 on
                // the top and bottom. Any new value is recorded as "Margin".
                SetValue(MarginProperty, value);
            }
        }

        /// <summary>
        /// Font bindable property variable.
        /// </summary>
        public static readonly BindableProperty FontProperty = BindableProperty.Create<Style, Font>(p => p.Font, Font.SystemFontOfSize(12), BindingMode.Default, null, OnFontChanged);

        /// <summary>
        ///  Binding trigered then Font been changed
        /// </summary>
        /// <param name="bindable">BindableObject</param>
        /// <param name="oldValue">Old Object</param>
        /// <param name="newValue">New Object</param>
        private static void OnFontChanged(BindableObject bindable, Font oldValue, Font newValue)
        {
            (bindable as Style).OnTreeMapTextStyleChanged(FontProperty.PropertyName);
        }

        /// <summary>
        /// It is not meant for users
        /// </summary>
        /// <param name="oldTheme">old theme</param>
        /// <param name="newTheme">new theme</param>
        void IThemeElement.OnControlThemeChanged(string oldTheme, string newTheme)
        {
         
        }
        
        /// <summary>
        /// It is not meant for users
        /// </summary>
        /// <param name="oldTheme">old theme</param>
        /// <param name="newTheme">new theme</param>
        void IThemeElement.OnCommonThemeChanged(string oldTheme, string newTheme)
        {
         
        }


        /// <summary>
        ///  It holds the label font.
        /// </summary>
        [Obsolete("Font property is deprecated from v17.1, please use FontSize, FontAtrributes and FontFamily instead")]
        public Font Font
        {
            get
            {
                return (Font)GetValue(FontProperty);
            }

            set
            {
                // The obsolete Font setter still runs OnFontChanged, so "Font" is recorded just
                // like the FontSize, FontFamily and FontAttributes changes are.
                SetValue(FontProperty, value);
            }
        }

        /// <summary>
        /// FontFamily bindable property variable.
        /// </summary>
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create<Style, string>(p => p.FontFamily, string.Empty, BindingMode.Default, null, OnFontFamilyChanged);

        /// <summary>
        ///  Binding trigered then FontFamily been changed
        /// </summary>
        /// <param name="bindable">BindableObject</param>
        /// <param name="oldValue">Old Object</param>
        /// <param name="newValue">New Object</param>
        private static void OnFontFamilyChanged(BindableObject bindable, string oldValue, string newValue)
        {
            (bindable as Style).OnTreeMapTextStyleChanged(FontFamilyProperty.PropertyName);
        }

        /// <summary>
        ///  It holds the label font family.
        /// </summary>
       public string FontFamily
        {
            get
            {
                return (string)GetValue(FontFamilyProperty);
            }

            set
            {
                SetValue(FontFamilyProperty, value);
            }
        }

        /// <summary>
        /// FontSize bindable property variable.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create<Style, double>(p => p.FontSize, (double)12, BindingMode.Default, null, OnFontSizeChanged);

        /// <summary>
        ///  Binding trigered then FontSize been changed
        /// </summary>
        /// <param name="bindable">BindableObject</param>
        /// <param name="oldValue">Old Object</param>
        /// <param name="newValue">New Object</param>
        private static void OnFontSizeChanged(BindableObject bindable, double oldValue, double newValue)
        {
            (bindable as Style).OnTreeMapTextStyleChanged(FontSizeProperty.PropertyName);
        }

        /// <summary>
        ///  It holds the label font size.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize
        {
            get
            {
                return (double)GetValue(FontSizeProperty);
            }

            set
            {
                // FontSize starts at 12, the same size as the default Font. Setting it does not
                // update Font, and setting Font does not update it.
                SetValue(FontSizeProperty, value);
            }
        }

        /// <summary>
        /// FontAttributes bindable property variable.
        /// </summary>
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create<Style, FontAttributes>(p => p.FontAttributes, FontAttributes.None, BindingMode.Default, null, OnFontAttributesChanged);

        /// <summary>
        ///  Binding trigered then FontAttributes been changed
        /// </summary>
        /// <param name="bindable">BindableObject</param>
        /// <param name="oldValue">Old Object</param>
        /// <param name="newValue">New Object</param>
        private static void OnFontAttributesChanged(BindableObject bindable, FontAttributes oldValue, FontAttributes newValue)
        {
            (bindable as Style).OnTreeMapTextStyleChanged(FontAttributesProperty.PropertyName);
        }

        /// <summary>
        ///  It holds the label font attributes.
        /// </summary>
        public FontAttributes FontAttributes
        {
            get
            {
                return (FontAttributes)GetValue(FontAttributesProperty);
            }

            set 
            {
                SetValue(FontAttributesProperty, value); 
            }
        }
        #endregion
        #region Internal Properties

        /// <summary>
        /// Gets or sets the propertiesChanged value.
        /// </summary>
        internal List<string> PropertiesChanged { get; set; }

        /// <summary>
        /// Gets or sets the NativeObject as internal.
        /// </summary>
        internal object NativeObject { get; set; }

        /// <summary>
        /// Gets or sets the FormObject as internal.
        /// </summary>
        internal object FormObject { get; set; }

        /// <summary>
        /// Method to initialize the dynamic resources of style class.
        /// </summary>
        /// <param name="currentStyle">current style name.</param>
        internal void InitializeDynamicResource(string currentStyle)
        {
            // The style name must match one of these three strings exactly, with the same case.
            // Any other name, including null, binds nothing, and Color keeps its current value
            // (white by default).
            if (currentStyle == "LeafItemLabelStyle")
            {
                // Color now follows the theme resource under this key, so a theme switch that
                // changes the resource also fires OnColorChanged. The key is used as written here;
                // its casing differs from the legend key below.
                this.SetDynamicResource(ColorProperty , "ObviTroLabelColor");
            }
            else if (currentStyle == "LegendLabelStyle")
            {
                // Legend labels read their colour from a separate key from leaf and header labels,
                // so each can be themed on its own.
                this.SetDynamicResource(ColorProperty, "ObviTroLegendTextColor");
            }
            else if (currentStyle == "HeaderLabelStyle")
            {
                // Header labels use their own key, so they can be coloured apart from leaf labels.
                this.SetDynamicResource(ColorProperty , "ObviTroHeaderTextColor");
            }     
        }

        #endregion
    }
}
