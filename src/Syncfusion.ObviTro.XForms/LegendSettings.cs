/*
 * Holds the bindable legend settings (label style, legend size, icon size, icon shape, position,
 * visibility) and records which of them change. Each property's changed callback goes through
 * OnLegendSettingsPropertyChanged, which raises the property-changed notification and appends the
 * property name to PropertiesChanged for a consumer to read. The label style is handled as a
 * child: it is reparented to this object and, if it has no binding context yet, given this
 * object's context and the LegendLabelStyle resource key. Unlike LeafItemSettings, this class has
 * no binding-context override, so a later context change is not pushed to the label style.
 */
using System.Collections.Generic;
using Syncfusion.XForms.Themes;
using Xamarin.Forms;

namespace Syncfusion.ObviTro.XForms
{
    public class LegendSettings : Element, IThemeElement
    {
        #region Fields
        /// <summary>
        /// Seeded with "Initialized"; names are appended in change order, duplicates included, and
        /// only while the list is non-empty.
        /// </summary>
        internal List<string> PropertiesChanged { get; set; }
        /// <summary>
        /// The default Style given here is one object shared by every instance that has not set its
        /// own; the constructor assigns a fresh one.
        /// </summary>
        public static readonly BindableProperty LabelStyleProperty =
            BindableProperty.Create<LegendSettings, Style>(p => p.LabelStyle, new Style(), BindingMode.Default,
                propertyChanged: OnLableStyleChangedChanged);
        public static readonly BindableProperty SizeProperty =
             BindableProperty.Create<LegendSettings, Size>(p => p.Size, new Size(200, 60), BindingMode.Default,
                 propertyChanged: OnSizeChanged);

        public static readonly BindableProperty IconSizeProperty =
              BindableProperty.Create<LegendSettings, Size>(p => p.IconSize, new Size(20, 20), BindingMode.Default,
                  propertyChanged: OnIconSizeChanged);

        public static readonly BindableProperty LegendIconProperty =
     BindableProperty.Create<LegendSettings, LegendIcons>(p => p.LegendIcon, LegendIcons.Rectangle, BindingMode.Default,
         propertyChanged: OnLegendTypeChanged);

        public static readonly BindableProperty LegendPositionProperty =
                BindableProperty.Create<LegendSettings, LegendPositions>(p => p.LegendPosition, LegendPositions.Top, BindingMode.Default, propertyChanged: OnDockPositionChanged);

        public static readonly BindableProperty ShowLegendProperty =
          BindableProperty.Create<LegendSettings, bool>(p => p.ShowLegend, false, BindingMode.Default,
              propertyChanged: OnShowLegendChanged);
        #endregion

        #region constructor
        public LegendSettings()
        {
            // Must exist before LabelStyle is set below, since that assignment runs the callback
            // that reads PropertiesChanged.Count.
            PropertiesChanged = new List<string>();
            PropertiesChanged.Add("Initialized");
            // Runs the style callback at once: the list becomes ["Initialized", "LabelStyle"] and
            // the new style gets the LegendLabelStyle key and this object as Parent.
            LabelStyle = new Style();

            ThemeElement.InitializeThemeResources(this, "ObviTroTheme");
        }
        #endregion

        internal object NativeObject { get; set; }
        #region Public Properties
        private void OnLegendSettingsPropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
            if (PropertiesChanged.Count > 0)
            {
                PropertiesChanged.Add(propertyName);
            }
        }

        /// <summary>
        /// Called only when the value actually changes, and LabelStyle already returns the new
        /// value here; a style that already has a binding context keeps it and is not given the
        /// resource key.
        /// </summary>
        private static void OnLableStyleChangedChanged(BindableObject bindable, Style oldValue, Style newValue)
        {
            var legendSetting = bindable as LegendSettings;
            if (legendSetting.LabelStyle!=null&&legendSetting.LabelStyle.BindingContext==null)
            {
                legendSetting.LabelStyle.BindingContext = bindable.BindingContext;
                legendSetting.LabelStyle.InitializeDynamicResource("LegendLabelStyle");
            }
            legendSetting.OnLegendSettingsPropertyChanged(LabelStyleProperty.PropertyName);
            // Resolves to the two-argument instance overload of the same name, which moves the
            // Parent link from the old style to the new one.
            legendSetting.OnLableStyleChangedChanged(oldValue, newValue);
        }

        private void OnLableStyleChangedChanged(Style oldValue, Style newValue)
        {
            if (oldValue != null)
            {
                oldValue.Parent = null;
            }

            if (newValue != null)
            {
                newValue.Parent = this;
            }
        }
        public Style LabelStyle
        {
            get
            {
                return (Style)GetValue(LabelStyleProperty);
            }
            set { SetValue(LabelStyleProperty, value); }
        }
        /// <summary>
        /// Setting Size from 200 x 60 to 300 x 80 raises PropertyChanged for "Size" and appends
        /// "Size"; assigning an equal Size does neither.
        /// </summary>
        private static void OnSizeChanged(BindableObject bindable, Size oldValue, Size newValue)
        {
            (bindable as LegendSettings).OnLegendSettingsPropertyChanged(SizeProperty.PropertyName);
        }
        /// <summary>
        /// Size of icon and text in the legend.
        /// </summary>
        /// <value>
        /// It accepts a <see cref="Size"/> value and its default value is 200 x 60.
        /// </value>
        public Size Size
        {
            get { return (Size)GetValue(SizeProperty); }
            set { SetValue(SizeProperty, value); }
        }

        private static void OnIconSizeChanged(BindableObject bindable, Size oldValue, Size newValue)
        {
            (bindable as LegendSettings).OnLegendSettingsPropertyChanged(IconSizeProperty.PropertyName);
        }
        /// <summary>
        /// Get or set size of the Icon.
        /// </summary>
        /// <value>
        /// It accepts a <see cref="Size"/> value and its default value is 20 x 20.
        /// </value>
        public Size IconSize
        {
            get { return (Size)GetValue(IconSizeProperty); }
            set { SetValue(IconSizeProperty, value); }
        }

        private static void OnLegendTypeChanged(BindableObject bindable, LegendIcons oldValue, LegendIcons newValue)
        {
            (bindable as LegendSettings).OnLegendSettingsPropertyChanged(LegendIconProperty.PropertyName);

        }
        /// <summary>
        /// Get or set the Icon type of the legend.
        /// </summary>
        public LegendIcons LegendIcon
        {
            get { return (LegendIcons)GetValue(LegendIconProperty); }
            set { SetValue(LegendIconProperty, value); }
        }

        private static void OnDockPositionChanged(BindableObject bindable, LegendPositions oldValue, LegendPositions newValue)
        {
            (bindable as LegendSettings).OnLegendSettingsPropertyChanged(LegendPositionProperty.PropertyName);
        }
        /// <summary>
        /// Gets or sets the position of the legend.
        /// </summary>
        /// <value>
        /// It accepts <see cref="LegendPositions"/> enum values 
        /// and default value is <see cref="LegendPositions.Top"/>
        /// </value>
        public LegendPositions LegendPosition
        {
            get { return (LegendPositions)GetValue(LegendPositionProperty); }
            set { SetValue(LegendPositionProperty, value); }
        }

        /// <summary>
        /// ShowLegend defaults to false, so setting it to true is recorded as "ShowLegend"; setting
        /// false on a fresh instance is not a change and records nothing.
        /// </summary>
        private static void OnShowLegendChanged(BindableObject bindable, bool oldValue, bool newValue)
        {
            (bindable as LegendSettings).OnLegendSettingsPropertyChanged(ShowLegendProperty.PropertyName);
        }

        /// <summary>
        /// Both theme callbacks are empty, so theme switches reach these settings only through the
        /// label style's dynamic resource key.
        /// </summary>
        void IThemeElement.OnControlThemeChanged(string oldTheme, string newTheme)
        {
        }

        void IThemeElement.OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        /// <summary>
        /// Get or set whether legend should be shown or not.
        /// </summary>
        ///<value>
        /// False, if the legend should not be shown; otherwise true.The default value is False.
        /// </value>
        public bool ShowLegend
        {
            get { return (bool)GetValue(ShowLegendProperty); }
            set { SetValue(ShowLegendProperty, value); }
        }
        #endregion
    }
}
