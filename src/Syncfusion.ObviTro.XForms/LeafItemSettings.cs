/*
 * Holds the bindable settings for leaf items and records which of them change. Every property's
 * changed callback goes through OnLeafLevelSettingsPropertyChanged, which raises the
 * property-changed notification and appends the property name to PropertiesChanged, so a consumer
 * can read that list. The label style is handled as a child: it is reparented to this object,
 * given a binding context and tied to a dynamic resource key. The constructor must create the list
 * before assigning LabelStyle, because that assignment already runs a callback.
 */
using System.Collections.Generic;
using Syncfusion.XForms.Themes;
using Xamarin.Forms;

namespace Syncfusion.ObviTro.XForms
{
    public class LeafItemSettings : Element, IThemeElement
    {
        #region Fields
        /// <summary>
        /// Log of changed property names, seeded with "Initialized" by the constructor; names are
        /// appended in change order and repeats are kept, so changing Gap twice adds "Gap" twice.
        /// </summary>
        internal List<string> PropertiesChanged { get; set; }

        /// <summary>
        /// The default Style given here is one object shared by every instance that has not set its
        /// own; the constructor replaces it with a fresh Style per instance.
        /// </summary>
        public static readonly BindableProperty LabelStyleProperty =
            BindableProperty.Create<LeafItemSettings, Style>(p => p.LabelStyle, new Style(), BindingMode.Default,
                propertyChanged: OnLableStyleChangedChanged);

        public static readonly BindableProperty LabelPathProperty =
            BindableProperty.Create<LeafItemSettings, string>(p => p.LabelPath, null, BindingMode.Default,
                propertyChanged: OnLablePathChanged);

        public static readonly BindableProperty GapProperty =
            BindableProperty.Create<LeafItemSettings, double>(p => p.Gap, 2.0, BindingMode.Default,
                propertyChanged: OnGapChanged);

        public static readonly BindableProperty ShowLabelsProperty =
            BindableProperty.Create<LeafItemSettings, bool>(p => p.ShowLabels, true, BindingMode.Default,
                propertyChanged: OnShowLabelsChanged);

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create<LeafItemSettings, Color>(p => p.BorderColor, Color.Gray, BindingMode.Default,
                propertyChanged: OnBorderColorChanged);

        public static readonly BindableProperty BorderWidthProperty =
            BindableProperty.Create<LeafItemSettings, double>(p => p.BorderWidth, 1.0, BindingMode.Default,
                propertyChanged: OnBorderWidthChanged);

        public static readonly BindableProperty OverflowModeProperty =
            BindableProperty.Create<LeafItemSettings, LabelOverflowMode>(p => p.OverflowMode,
                LabelOverflowMode.Trim, BindingMode.Default, propertyChanged: OnOverflowModeChanged);
        #endregion

        #region constructor
        public LeafItemSettings()
        {
            // Created first because the LabelStyle assignment below fires
            // OnLableStyleChangedChanged, which reads PropertiesChanged.Count and would fail on a
            // null list.
            PropertiesChanged = new List<string>();
            // A non-empty list is what lets later changes be recorded; if it is ever cleared to
            // empty, OnLeafLevelSettingsPropertyChanged stops appending until something else adds
            // an entry.
            PropertiesChanged.Add("Initialized");
            // A new Style differs from the default, so the callback runs here: the style gets this
            // object's binding context, the LeafItemLabelStyle resource key and this object as
            // Parent, and the list becomes ["Initialized", "LabelStyle"].
            LabelStyle = new Style();

            ThemeElement.InitializeThemeResources(this, "ObviTroTheme");
        }
        #endregion

        #region Public Properties
        internal object NativeObject { get; set; }

        private void OnLeafLevelSettingsPropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
            if (PropertiesChanged.Count > 0)
            {
                PropertiesChanged.Add(propertyName);
            }
        }

        /// <summary>
        /// BindableProperty calls this only when the value actually changes, and LabelStyle already
        /// returns the new value at this point.
        /// </summary>
        private static void OnLableStyleChangedChanged(BindableObject bindable, Style oldValue, Style newValue)
        {
            var legendSetting = bindable as LeafItemSettings;

            // Only a style without a binding context is given this object's context and the
            // LeafItemLabelStyle resource key; a style that already has a context is left alone
            // here, though OnBindingContextChanged later overwrites it.
            if (legendSetting.LabelStyle != null && legendSetting.LabelStyle.BindingContext == null)
            {
                legendSetting.LabelStyle.BindingContext = bindable.BindingContext;
                legendSetting.LabelStyle.InitializeDynamicResource("LeafItemLabelStyle");
            }
            legendSetting.OnLeafLevelSettingsPropertyChanged(LabelStyleProperty.PropertyName);
            legendSetting.OnLableStyleChanged(oldValue, newValue);
        }

        /// <summary>
        /// Moves the Parent link from the replaced style to the new one, so a style that is swapped
        /// out no longer points back at this object.
        /// </summary>
        private void OnLableStyleChanged(Style oldValue, Style newValue)
        {
            if (oldValue!=null)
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


        private static void OnLablePathChanged(BindableObject bindable, string oldValue, string newValue)
        {
            (bindable as LeafItemSettings).OnLeafLevelSettingsPropertyChanged(LabelPathProperty.PropertyName);
        }
        /// <summary>
        /// Get or set the name of the field in the DataSource that contains the label text.
        /// </summary>
        public string LabelPath
        {
            get { return (string)GetValue(LabelPathProperty); }
            set { SetValue(LabelPathProperty, value); ; }
        }

        /// <summary>
        /// Like every callback below, this only records the change: setting Gap from 2.0 to 5
        /// raises PropertyChanged for "Gap" and appends "Gap", while assigning 2.0 to a fresh
        /// instance does nothing because the value is unchanged.
        /// </summary>
        private static void OnGapChanged(BindableObject bindable, double oldValue, double newValue)
        {
            (bindable as LeafItemSettings).OnLeafLevelSettingsPropertyChanged(GapProperty.PropertyName);
        }
        /// <summary>
        /// Get or set the gap between rectangle.
        /// </summary>
        public double Gap
        {
            get { return (double)GetValue(GapProperty); }
            set { SetValue(GapProperty, value); ; }
        }

        private static void OnShowLabelsChanged(BindableObject bindable, bool oldValue, bool newValue)
        {
            (bindable as LeafItemSettings).OnLeafLevelSettingsPropertyChanged(ShowLabelsProperty.PropertyName);
        }

        /// <summary>
        /// Get or set the binding label value data to rectangle.
        /// </summary>
        public bool ShowLabels
        {
            get { return (bool)GetValue(ShowLabelsProperty); }
            set { SetValue(ShowLabelsProperty, value); }
        }

        private static void OnBorderColorChanged(BindableObject bindable, Color oldValue, Color newValue)
        {
            (bindable as LeafItemSettings).OnLeafLevelSettingsPropertyChanged(BorderColorProperty.PropertyName);
        }

        /// <summary>
        /// Get or set the border color of the rectangle.
        /// </summary>
        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }

        private static void OnBorderWidthChanged(BindableObject bindable, double oldValue, double newValue)
        {
            (bindable as LeafItemSettings).OnLeafLevelSettingsPropertyChanged(BorderWidthProperty.PropertyName);
        }

        /// <summary>
        /// Both theme callbacks are empty, so theme switches do not touch these settings directly;
        /// the label style's dynamic resource key is the theme link in this class.
        /// </summary>
        void IThemeElement.OnControlThemeChanged(string oldTheme, string newTheme)
        {
        }

        void IThemeElement.OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }


        /// <summary>
        /// Get or set the border width of the rectangle.
        /// </summary>
        public double BorderWidth
        {
            get { return (double)GetValue(BorderWidthProperty); }
            set { SetValue(BorderWidthProperty, value); }
        }

        private static void OnOverflowModeChanged(BindableObject bindable, LabelOverflowMode oldValue, LabelOverflowMode newValue)
        {
            (bindable as LeafItemSettings).OnLeafLevelSettingsPropertyChanged(OverflowModeProperty.PropertyName);
        }

        /// <summary>
        /// Get or set the overflow label in the rectangle.
        /// </summary>
        public LabelOverflowMode OverflowMode
        {
            get { return (LabelOverflowMode)GetValue(OverflowModeProperty); }
            set { SetValue(OverflowModeProperty, value); }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Method that will be called when the binding context changed
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            // Pushes the new context to LabelStyle unconditionally, unlike the style callback,
            // which only fills in a missing context.
            base.OnBindingContextChanged();
            if (LabelStyle != null)
            {
                LabelStyle.BindingContext = BindingContext;
            }
        }
        #endregion
    }
}
