using Syncfusion.Drawing;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A renderer that provides the capability to draw a Metro styled 'Toogle Button'.
    /// </summary>
    public class Office2016DarkGrayToggleButtonRenderer : Office2016ToggleButtonRenderer
    {
        #region Constructor region

        /// <summary>
        /// Initializes a new instance of the <see cref="Office2016DarkGrayToggleButtonRenderer"/> class.
        /// </summary>
        /// <since>9.2400.0.18</since>
        public Office2016DarkGrayToggleButtonRenderer()
        {
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Gets the at 'Active State' keyboard focus color.
        /// </summary>
        /// <value>
        /// The color of the toggle button active state back.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonActiveStateBackColor
        {
            // This renderer overrides only the colours below. Anything not overridden, such as the
            // active fore colour, comes from Office2016ToggleButtonRenderer.
            get
            {
                // Alpha 255 makes the colour fully opaque. The same active colour appears in the
                // Black renderer.
                return Color.FromArgb(255, 1, 115, 199);
            }
        }

        /// <summary>
        /// Gets the at 'InActive State' hover color.
        /// </summary>
        /// <value>
        /// The color of the toggle button in active state hover.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonInactiveStateHoverColor
        {
            get
            {
                // The inactive hover colour is identical to the inactive back colour, so hovering
                // an inactive switch does not change its back colour in this theme.
                return Color.FromArgb(255, 178, 178, 178);
            }
        }

        /// <summary>
        /// Gets the at 'InActive State' fore color.
        /// </summary>
        /// <value>
        /// The color of the toggle button in active state fore.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonInactiveStateForeColor
        {
            get
            {
                return Color.FromArgb(255, 38, 38, 38);
            }
        }

        /// <summary>
        /// Gets the at 'InActive State'sliders hover color.
        /// </summary>
        /// <value>
        /// The color of the toggle button in active slider hover.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonInactiveSliderHoverColor
        {
            get
            {
                // The inactive slider hover colour and the inactive hover border colour are both
                // 68,68,68.
                return Color.FromArgb(255, 68, 68, 68);
            }
        }

        /// <summary>
        /// Gets the at 'InActive State'hover border colors.
        /// </summary>
        /// <value>
        /// The inactive state hover border color.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonInactiveStateHoverBorderColor
        {
            get
            {
                return Color.FromArgb(255, 68, 68, 68);
            }
        }

        /// <summary>
        /// Gets the at 'InActive State' back color.
        /// </summary>
        /// <value>
        /// The color of the toggle button in active state back.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonInactiveStateBackColor
        {
            get
            {
                return Color.FromArgb(255, 178, 178, 178);
            }
        }

        /// <summary>
        /// Gets the at 'InActive State' border colors.
        /// </summary>
        /// <value>
        /// The inactive state border color.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonInactiveStateBorderColor
        {
            get
            {
                return Color.FromArgb(255, 38, 38, 38);
            }
        }

        /// <summary>
        /// Gets the at 'Inactive' sliders color.
        /// </summary>
        /// <value>The slider back color.</value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonInactiveSliderBackColor
        {
            get
            {
                return Color.FromArgb(255, 38, 38, 38);
            }
        }

        /// <summary>
        /// Gets the Disables state colors.
        /// </summary>
        /// <value>
        /// The disabled slider back color.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonDisabledSliderBackColor
        {
            get
            {
                // In this theme the disabled slider and the disabled border share 128,128,128.
                return Color.FromArgb(255, 128, 128, 128);
            }
        }

        /// <summary>
        /// Gets the Disables state colors.
        /// </summary>
        /// <value>
        /// The disabled state border color.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonDisabledStateBorderColor
        {
            get
            {
                return Color.FromArgb(255, 128, 128, 128);
            }
        }

        /// <summary>
        /// Gets the Disables state back colors.
        /// </summary>
        /// <value>
        /// The disabled state back color.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonDisabledStateBackColor
        {
            get
            {
                return Color.FromArgb(255, 178, 178, 178);
            }
        }

        /// <summary>
        /// Gets the Disabled state color.
        /// </summary>
        /// <value>The disabled fore color.</value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonDisabledForeColor
        {
            get
            {
                return Color.FromArgb(255, 240, 240, 240);
            }
        }

        #endregion
    }

    /// <summary>
    /// A renderer that provides the capability to draw a Metro styled 'Toogle Button'.
    /// </summary>
    public class Office2016BlackToggleButtonRenderer : Office2016ToggleButtonRenderer
    {
        #region Constructor region

        /// <summary>
        /// Initializes a new instance of the <see cref="Office2016BlackToggleButtonRenderer"/> class.
        /// </summary>
        /// <since>9.2400.0.18</since>
        public Office2016BlackToggleButtonRenderer()
        {
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Gets the at 'Active State' keyboard focus color.
        /// </summary>
        /// <value>
        /// The color of the toggle button active state back.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonActiveStateBackColor
        {
            // Unlike the DarkGray renderer, this one also overrides the active fore colour,
            // setting it to white.
            get
            {
                return Color.FromArgb(255, 1, 115, 199);
            }
        }

        /// <summary>
        /// Gets the at 'Active State' fore color.
        /// </summary>
        /// <value>
        /// The color of the toggle button active state fore.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonActiveStateForeColor
        {
            get
            {
                return Color.FromArgb(255, 255, 255, 255);
            }
        }

        /// <summary>
        /// Gets the at 'InActive State' hover color.
        /// </summary>
        /// <value>
        /// The color of the toggle button in active state hover.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonInactiveStateHoverColor
        {
            get
            {
                // The inactive hover colour, 102,102,102, matches the inactive slider back colour.
                return Color.FromArgb(255, 102, 102, 102);
            }
        }

        /// <summary>
        /// Gets the at 'InActive State'sliders hover color.
        /// </summary>
        /// <value>
        /// The color of the toggle button in active slider hover.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonInactiveSliderHoverColor
        {
            get
            {
                // The inactive slider hover colour and the inactive hover border colour are both
                // 192,192,192.
                return Color.FromArgb(255, 192, 192, 192);
            }
        }

        /// <summary>
        /// Gets the at 'InActive State'hover border colors.
        /// </summary>
        /// <value>
        /// The inactive state hover border color.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonInactiveStateHoverBorderColor
        {
            get
            {
                return Color.FromArgb(255, 192, 192, 192);
            }
        }

        /// <summary>
        /// Gets the at 'InActive State' sliders color.
        /// </summary>
        /// <value>
        /// The inactive slider back color.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonInactiveSliderBackColor
        {
            get
            {
                return Color.FromArgb(255, 102, 102, 102);
            }
        }

        /// <summary>
        /// Gets the at 'InActive State' border colors.
        /// </summary>
        /// <value>
        /// The inactive state border color.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonInactiveStateBorderColor
        {
            get
            {
                return Color.FromArgb(255, 136, 136, 136);
            }
        }

        /// <summary>
        /// Gets the at 'InActive State' fore colors.
        /// </summary>
        /// <value>
        /// The inactive state fore color.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonInactiveStateForeColor
        {
            get
            {
                return Color.FromArgb(255, 255, 255, 255);
            }
        }

        /// <summary>
        /// Gets the at 'InActive State' back colors.
        /// </summary>
        /// <value>
        /// The inactive state back color.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonInactiveStateBackColor
        {
            get
            {
                return Color.FromArgb(255, 37, 37, 37);
            }
        }

        /// <summary>
        /// Gets the Disables state at 'Disabled' sliders color.
        /// </summary>
        /// <value>
        /// The disabled slider back color.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonDisabledSliderBackColor
        {
            get
            {
                // The disabled slider and the disabled border share 94,94,94. The disabled back
                // colour equals the inactive back colour of 37,37,37.
                return Color.FromArgb(255, 94, 94, 94);
            }
        }

        /// <summary>
        /// Gets the Disables state border colors.
        /// </summary>
        /// <value>
        /// The disabled state border color.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonDisabledStateBorderColor
        {
            get
            {
                return Color.FromArgb(255, 94, 94, 94);
            }
        }

        /// <summary>
        /// Gets the Disables state back colors.
        /// </summary>
        /// <value>
        /// The disabled state back color.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonDisabledStateBackColor
        {
            get
            {
                return Color.FromArgb(255, 37, 37, 37);
            }
        }

        /// <summary>
        /// Gets the Disables state color.
        /// </summary>
        /// <value>
        /// The disabled fore color.
        /// </value>
        /// <since>9.2400.0.18</since>
        internal override Color ToggleButtonDisabledForeColor
        {
            get
            {
                return Color.FromArgb(255, 80, 80, 80);
            }
        }

        #endregion
    }

    /// <summary>
    /// ExpandableObjectConverter lets the property grid show this sub-object as a node whose
    /// individual properties can be edited.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ToggleButtonSliderStyleInfo : Syncfusion.Styles.StyleInfoSubObjectBase
    {
        #region Constructors

        /// <summary>
        /// Each parameterless instance gets a fresh store, so values set on one slider style never
        /// leak into another.
        /// </summary>
        public ToggleButtonSliderStyleInfo()
          : base(new ToggleButtonSliderStyleInfoStore())
        {
        }

        /// <summary>
        /// Links the style to its owning identity while still starting from an empty store.
        /// </summary>
        public ToggleButtonSliderStyleInfo(Syncfusion.Styles.StyleInfoSubObjectIdentity identity)
          : base(identity, new ToggleButtonSliderStyleInfoStore())
        {
        }

        /// <summary>
        /// Uses the caller's store as is, so any values already in it become this style's values.
        /// </summary>
        public ToggleButtonSliderStyleInfo(
          Syncfusion.Styles.StyleInfoSubObjectIdentity identity,
          Syncfusion.Styles.StyleInfoStore store)
          : base(identity, store)
        {
        }

        #endregion

        #region Properties

        private static ToggleButtonSliderStyleInfo defaultStyle;
        /// <summary>
        /// Built once on first access and then shared by every slider style. GetDefaultStyle
        /// returns this object, so a value set on it shows up in every instance that has not stored
        /// its own value.
        /// </summary>
        public static ToggleButtonSliderStyleInfo DefaultStyle
        {
            get
            {
                if (defaultStyle == null)
                {
                    // The default style gets its own empty store, and then each value below is
                    // written into that store explicitly.
                    defaultStyle = new ToggleButtonSliderStyleInfo();
                    defaultStyle.BorderThickness = 1;
                    // A radius of 0 gives square corners on the knob by default.
                    defaultStyle.CornerRadius = 0;
                    defaultStyle.ActiveSliderBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.ActiveSliderHoverBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.InActiveSliderBackColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.InActiveSliderHoverBackColor = ColorTranslator.FromHtml("#6D6D6D");
                    // The three border colours default to Transparent, so no knob border is
                    // visible until a border colour is set, even though BorderThickness is 1.
                    defaultStyle.SliderBorderColor = Color.Transparent;
                    defaultStyle.SliderHoverBorderColor = Color.Transparent;
                    defaultStyle.SliderDisabledBorderColor = Color.Transparent;
                    defaultStyle.SliderDisabledBackColor = ColorTranslator.FromHtml("#D2D2D2");
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Specifies the corner radius of the Slider.
        /// </summary>
        [Description("Specifies the corner radius of the Slider.")]
        internal int CornerRadius
        {
            get
            {
                // GetValue returns object, and the value falls back to DefaultStyle when this
                // instance has none, so the unboxing cast expects a boxed int exactly as
                // registered in the store.
                return (int)GetValue(ToggleButtonSliderStyleInfoStore.CornerRadiusProperty);
            }
            set
            {
                SetValue(ToggleButtonSliderStyleInfoStore.CornerRadiusProperty, value);
            }
        }

        /// <summary>
        /// Specifies the border thickness of the Slider.
        /// </summary>
        [Description("Specifies the border thickness of the Slider.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public int BorderThickness
        {
            get
            {
                // Unboxes to int. Any value stored under this property must be an int, or this
                // cast throws.
                return (int)GetValue(ToggleButtonSliderStyleInfoStore.BorderThicknessProperty);
            }
            set
            {
                SetValue(ToggleButtonSliderStyleInfoStore.BorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Specifies the border color of the Slider.
        /// </summary>
        [Description("Specifies the border color of the Slider.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color SliderBorderColor
        {
            get
            {
                // Unboxes to Color. The value is this instance's own or, when unset, the one from
                // DefaultStyle.
                return (Color)GetValue(ToggleButtonSliderStyleInfoStore.SliderBorderColorProperty);
            }
            set
            {
                SetValue(ToggleButtonSliderStyleInfoStore.SliderBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the hover border of the Slider.
        /// </summary>
        [Description("Specifies the hover border of the Slider.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color SliderHoverBorderColor
        {
            get
            {
                return (Color)GetValue(ToggleButtonSliderStyleInfoStore.SliderHoverBorderColorProperty);
            }
            set
            {
                SetValue(ToggleButtonSliderStyleInfoStore.SliderHoverBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the disabled border of the Slider.
        /// </summary>
        [Description("Specifies the disabled border of the Slider.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color SliderDisabledBorderColor
        {
            get
            {
                return (Color)GetValue(ToggleButtonSliderStyleInfoStore.SliderDisabledBorderColorProperty);
            }
            set
            {
                SetValue(ToggleButtonSliderStyleInfoStore.SliderDisabledBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the active back color of the Slider.
        /// </summary>
        [Description("Specifies the active back color of the Slider.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ActiveSliderBackColor
        {
            get
            {
                return (Color)GetValue(ToggleButtonSliderStyleInfoStore.ActiveSliderBackColorProperty);
            }
            set
            {
                SetValue(ToggleButtonSliderStyleInfoStore.ActiveSliderBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the active hover back color of the Slider.
        /// </summary>
        [Description("Specifies the active hover back color of the Slider.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ActiveSliderHoverBackColor
        {
            get
            {
                return (Color)GetValue(ToggleButtonSliderStyleInfoStore.ActiveSliderHoverBackColorProperty);
            }
            set
            {
                SetValue(ToggleButtonSliderStyleInfoStore.ActiveSliderHoverBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the inactive back color of the Slider.
        /// </summary>
        [Description("Specifies the inactive back color of the Slider.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color InActiveSliderBackColor
        {
            get
            {
                return (Color)GetValue(ToggleButtonSliderStyleInfoStore.InActiveSliderBackColorProperty);
            }
            set
            {
                SetValue(ToggleButtonSliderStyleInfoStore.InActiveSliderBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the inactive hover back color of the Slider.
        /// </summary>
        [Description("Specifies the inactive hover back color of the Slider.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color InActiveSliderHoverBackColor
        {
            get
            {
                return (Color)GetValue(ToggleButtonSliderStyleInfoStore.InActiveSliderHoverBackColorProperty);
            }
            set
            {
                SetValue(ToggleButtonSliderStyleInfoStore.InActiveSliderHoverBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the disabled back color of the Slider.
        /// </summary>
        [Description("Specifies the disabled back color of the Slider.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color SliderDisabledBackColor
        {
            get
            {
                return (Color)GetValue(ToggleButtonSliderStyleInfoStore.SliderDisabledBackColorProperty);
            }
            set
            {
                SetValue(ToggleButtonSliderStyleInfoStore.SliderDisabledBackColorProperty, value);
            }
        }
        #endregion


        #region methods
        /// <summary>
        /// Supplies the fallback for values this instance has not set itself. Without it, reading
        /// an unset property would have no default to return.
        /// </summary>
        protected override Syncfusion.Styles.StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        /// <summary>
        /// Windows Forms designer convention: a private ShouldSerialize&lt;Name&gt; method is found
        /// by name through reflection. Returning HasValue means only values set on this instance
        /// are written, and values inherited from DefaultStyle are not. Renaming the method or the
        /// property breaks this pairing.
        /// </summary>
        private bool ShouldSerializeBorderThickness()
        {
            return Store.HasValue(ToggleButtonSliderStyleInfoStore.BorderThicknessProperty);
        }

        /// <summary>
        /// Same rule: serialize only when SliderBorderColor is stored on this instance.
        /// </summary>
        private bool ShouldSerializeSliderBorderColor()
        {
            return Store.HasValue(ToggleButtonSliderStyleInfoStore.SliderBorderColorProperty);
        }

        /// <summary>
        /// Same rule for SliderHoverBorderColor.
        /// </summary>
        private bool ShouldSerializeSliderHoverBorderColor()
        {
            return Store.HasValue(ToggleButtonSliderStyleInfoStore.SliderHoverBorderColorProperty);
        }

        /// <summary>
        /// Same rule for SliderDisabledBorderColor.
        /// </summary>
        private bool ShouldSerializeSliderDisabledBorderColor()
        {
            return Store.HasValue(ToggleButtonSliderStyleInfoStore.SliderDisabledBorderColorProperty);
        }

        /// <summary>
        /// Same rule for ActiveSliderBackColor.
        /// </summary>
        private bool ShouldSerializeActiveSliderBackColor()
        {
            return Store.HasValue(ToggleButtonSliderStyleInfoStore.ActiveSliderBackColorProperty);
        }

        /// <summary>
        /// Same rule for ActiveSliderHoverBackColor.
        /// </summary>
        private bool ShouldSerializeActiveSliderHoverBackColor()
        {
            return Store.HasValue(ToggleButtonSliderStyleInfoStore.ActiveSliderHoverBackColorProperty);
        }

        /// <summary>
        /// Same rule for InActiveSliderBackColor.
        /// </summary>
        private bool ShouldSerializeInActiveSliderBackColor()
        {
            return Store.HasValue(ToggleButtonSliderStyleInfoStore.InActiveSliderBackColorProperty);
        }

        /// <summary>
        /// Same rule for InActiveSliderHoverBackColor.
        /// </summary>
        private bool ShouldSerializeInActiveSliderHoverBackColor()
        {
            return Store.HasValue(ToggleButtonSliderStyleInfoStore.InActiveSliderHoverBackColorProperty);
        }

        /// <summary>
        /// Same rule for SliderDisabledBackColor.
        /// </summary>
        private bool ShouldSerializeSliderDisabledBackColor()
        {
            return Store.HasValue(ToggleButtonSliderStyleInfoStore.SliderDisabledBackColorProperty);
        }
        #endregion
    }

    /// <summary>
    /// Identity for a slider style that stands alone and is not tied to a parent style.
    /// </summary>
    public class ToggleButtonSliderStyleInfoIdentity : Syncfusion.Styles.StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Both the owning style and the property are null, meaning no parent object and no parent
        /// property.
        /// </summary>
        public ToggleButtonSliderStyleInfoIdentity()
          : base(null, null)
        {
        }
        /// <summary>
        /// Reports no base styles for this identity. Unset values therefore resolve only through
        /// GetDefaultStyle.
        /// </summary>
        public override Syncfusion.Styles.IStyleInfo[] GetBaseStyles(Syncfusion.Styles.IStyleInfo thisStyleInfo)
        {
            return null;
        }

        /// <summary>
        /// Passes change notifications straight to the base identity.
        /// </summary>
        public override void OnStyleChanged(Syncfusion.Styles.StyleInfoBase style, Syncfusion.Styles.StyleInfoProperty sip)
        {
            base.OnStyleChanged(style, sip);
        }
    }

    [Serializable]
    public class ToggleButtonSliderStyleInfoStore : Syncfusion.Styles.VisualStyleInfoStore
    {
        private static Syncfusion.Styles.StaticData staticData;

        public ToggleButtonSliderStyleInfoStore()
        {
        }

        /// <summary>
        /// Deserialization constructor that the Serializable store relies on. It passes the
        /// serialized state straight to the base store.
        /// </summary>
        protected ToggleButtonSliderStyleInfoStore(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
          : base(info, context)
        {
        }

        /// <summary>
        /// Hands the base store the metadata built by the static property registrations below.
        /// Every instance of this store shares it.
        /// </summary>
        protected override Syncfusion.Styles.StaticData StaticDataStore
        {
            get
            {
                return staticData;
            }
        }

        /// <summary>
        /// Creates the per-type metadata on first use and returns the same instance afterwards. All
        /// property descriptors and StaticDataStore share this one object.
        /// </summary>
        private static Syncfusion.Styles.StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new Syncfusion.Styles.StaticData(typeof(ToggleButtonSliderStyleInfoStore), typeof(ToggleButtonSliderStyleInfo), false);
            }
            return staticData;
        }


        /// <summary>
        /// Static initializers run in declaration order, so this first call creates the shared
        /// StaticData and every later property registers against that same instance. Registering
        /// through GetStaticData rather than the field keeps this working even though staticData
        /// has no initializer of its own.
        /// </summary>
        public static readonly Syncfusion.Styles.StyleInfoProperty CornerRadiusProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "CornerRadius");
        public static readonly Syncfusion.Styles.StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");
        public static readonly Syncfusion.Styles.StyleInfoProperty SliderBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SliderBorderColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty SliderHoverBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SliderHoverBorderColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty SliderDisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SliderDisabledBorderColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty ActiveSliderBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ActiveSliderBackColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty ActiveSliderHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ActiveSliderHoverBackColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty InActiveSliderBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "InActiveSliderBackColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty InActiveSliderHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "InActiveSliderHoverBackColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty SliderDisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SliderDisabledBackColor");
    }
}
