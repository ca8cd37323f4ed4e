using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;
using System.ComponentModel;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// VisualStyle class for the ToggleButton.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ToggleButtonVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Shared by every instance through GetDefaultStyle and built on first read of
        /// DefaultStyle; the lazy check has no lock, so two threads reading it first at the same
        /// moment can each build one and the later write wins.
        /// </summary>
        private static ToggleButtonVisualStyle defaultStyle;

        /// <summary>
        /// Constructor initalizes a new instance of the ToggleButtonVisualStyle class using default values. 
        /// </summary>
        public ToggleButtonVisualStyle()
            : base(new ToggleButtonStyleInfoStore())
        {
        }

        /// <summary>
        /// Constructor for registering Custom Property.
        /// </summary>
        /// <param name="store"></param>
        public ToggleButtonVisualStyle(ToggleButtonStyleInfoStore store) : base(store)
        {
        }

        /// <summary>
        ///  Constructor initalizes a new instance of the ToggleButtonVisualStyle class from the specified identity.
        /// </summary>
        /// <param name="identity"></param>
        public ToggleButtonVisualStyle(ToggleButtonStyleInfoIdentity identity)
            : base(identity, new ToggleButtonStyleInfoStore())
        {
        }

        /// <summary>
        /// Constructor initalizes a new instance of the ToggleButtonVisualStyle class from the specified identity and Style.
        /// </summary>
        /// <param name="identity"></param>
        /// <param name="store"></param>
        public ToggleButtonVisualStyle(ToggleButtonStyleInfoIdentity identity, ToggleButtonStyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>
        /// Gets the Default value for the ToggleButton's visual style.
        /// </summary>
        public static ToggleButtonVisualStyle DefaultStyle
        {
            get
            {
                // Built only once; every later read returns this same object, so any change made
                // to it shows in every style that falls back to the defaults.
                if (defaultStyle == null)
                {
                    // This instance gets its own empty store, so each assignment below is an
                    // explicitly set value, not one inherited from elsewhere.
                    defaultStyle = new ToggleButtonVisualStyle();

                    // Species the default Font of the ToggleButton.
                    defaultStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);

                    // Specifies the default border thickness of the button.
                    defaultStyle.BorderThickness = 2;

                    // Specifies the default corner radius of the button.
                    defaultStyle.CornerRadius = 0;

					// Specifies the default active border color of the button.
					defaultStyle.ActiveBorderColor = ColorTranslator.FromHtml("#0078d4");
                    
                    // Specifies the default active hover border color of the button.
                    defaultStyle.ActiveHoverBorderColor = ColorTranslator.FromHtml("#005a9e");

                    // Specifies the default active back color of the button.
                    defaultStyle.ActiveBackColor = ColorTranslator.FromHtml("#0078d4");
                    
                    // Specifies the default active hover back color of the button.
                    defaultStyle.ActiveHoverBackColor = ColorTranslator.FromHtml("#005a9e");

                    // Specifies the default active fore color of the button.
                    defaultStyle.ActiveForeColor = ColorTranslator.FromHtml("#FFFFFF");

                    // Specifies the default inactive border color of the button.
                    defaultStyle.InActiveBorderColor = ColorTranslator.FromHtml("#ABABAB");

                    // Specifies the default inactive hover border color of the button.
                    defaultStyle.InActiveHoverBorderColor = ColorTranslator.FromHtml("#71afe5");

                    // Specifies the default inactive back color of the button.
                    defaultStyle.InActiveBackColor = ColorTranslator.FromHtml("#FFFFFF");

                    // Specifies the default inactive hover back color of the button.
                    defaultStyle.InActiveHoverBackColor = ColorTranslator.FromHtml("#deecf9");

                    // Specifies the default inactive fore color of the button.
                    defaultStyle.InActiveForeColor = ColorTranslator.FromHtml("#444444");

                    // Specifies the default disabled border color of the button.
                    defaultStyle.DisabledBorderColor = ColorTranslator.FromHtml("#E6E6E6");

                    // Specifies the default disabled back color of the button.
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#F3F3F3");

                    // Specifies the default disabled fore color of the button.
                    defaultStyle.DisabledForeColor = ColorTranslator.FromHtml("#ABABAB");

                    // Specifies the default SliderStyle of the button.
                    defaultStyle.ToggleButttonSliderStyle = ToggleButtonSliderStyleInfo.DefaultStyle;
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Specifies the Font of the ToggleButton.
        /// </summary>
        [Description("Specifies the Font of the ToggleButton.")]
        public new Font Font
        {
            get
            {
                // Both conditions must hold: the override must be allowed and a family must be
                // set, otherwise the stored font is returned as it is.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    // With a theme family override on, a new Font is built on every read, taking
                    // only size and style from the stored font, so the result is never the stored
                    // instance and two reads never return the same object. If nothing is stored,
                    // the "as Font" cast gives null and reading Size throws.
                    return new Font(FontHelper.FontFamily, (GetValue(ToggleButtonStyleInfoStore.FontProperty) as Font).Size, (GetValue(ToggleButtonStyleInfoStore.FontProperty) as Font).Style);
                }
                // Returns null when no font is stored, since the "as" cast gives null for a
                // missing value.
                return (GetValue(ToggleButtonStyleInfoStore.FontProperty) as Font);
            }

            set
            {
                // Stores the font exactly as given, so the theme family override is applied only
                // when reading, never when writing.
                SetValue(ToggleButtonStyleInfoStore.FontProperty, value);
            }

        }

        /// <summary>
        /// Specifies the corner radius of the button.
        /// </summary>
        [Description("Specifies the corner radius of the button.")]
        internal int CornerRadius
        {
            get
            {
                // The unboxing cast needs an int stored under this property; a value of any other
                // type throws here.
                return (int)GetValue(ToggleButtonStyleInfoStore.CornerRadiusProperty);
            }
            set
            {
                SetValue(ToggleButtonStyleInfoStore.CornerRadiusProperty, value);
            }
        }

        /// <summary>
        /// Specifies the border thickness of the button.
        /// </summary>
        [Description("Specifies the border thickness of the button.")]
        [ThemeStudio]
        public int BorderThickness
        {
            get
            {
                // As with CornerRadius, the stored value must be a boxed int or the cast throws.
                return (int)GetValue(ToggleButtonStyleInfoStore.BorderThicknessProperty);
            }
            set
            {
                SetValue(ToggleButtonStyleInfoStore.BorderThicknessProperty, value);
            }
        }


        /// <summary>
        /// Specifies the active border color of the button.
        /// </summary>
        [Description("Specifies the active border color of the button.")]
        [ThemeStudio]
        public Color ActiveBorderColor
        {
            get
            {
                // Each color getter unboxes straight to Color, so the property must resolve to a
                // Color; the defaults in DefaultStyle supply one for every color read here.
                return (Color)GetValue(ToggleButtonStyleInfoStore.ActiveBorderColorProperty);
            }
            set
            {
                SetValue(ToggleButtonStyleInfoStore.ActiveBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the inactive border color of the button.
        /// </summary>
        [Description("Specifies the inactive border color of the button.")]
        [ThemeStudio]
        public Color InActiveBorderColor
        {
            get
            {
                return (Color)GetValue(ToggleButtonStyleInfoStore.InActiveBorderColorProperty);
            }
            set
            {
                SetValue(ToggleButtonStyleInfoStore.InActiveBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the active hover border of the button.
        /// </summary>
        [Description("Specifies the active hover border of the button.")]
        [ThemeStudio]
        public Color ActiveHoverBorderColor
        {
            get
            {
                return (Color)GetValue(ToggleButtonStyleInfoStore.ActiveHoverBorderColorProperty);
            }
            set
            {
                SetValue(ToggleButtonStyleInfoStore.ActiveHoverBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the inactive hover border of the button.
        /// </summary>
        [Description("Specifies the inactive hover border of the button.")]
        [ThemeStudio]
        public Color InActiveHoverBorderColor
        {
            get
            {
                return (Color)GetValue(ToggleButtonStyleInfoStore.InActiveHoverBorderColorProperty);
            }
            set
            {
                SetValue(ToggleButtonStyleInfoStore.InActiveHoverBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the disabled border of the button.
        /// </summary>
        [Description("Specifies the disabled border of the button.")]
        [ThemeStudio]
        public Color DisabledBorderColor
        {
            get
            {
                return (Color)GetValue(ToggleButtonStyleInfoStore.DisabledBorderColorProperty);
            }
            set
            {
                SetValue(ToggleButtonStyleInfoStore.DisabledBorderColorProperty, value);
            }
        }


        /// <summary>
        /// Specifies the active back color of the button.
        /// </summary>
        [Description("Specifies the active back color of the button.")]
        [ThemeStudio]
        public Color ActiveBackColor
        {
            get
            {
                return (Color)GetValue(ToggleButtonStyleInfoStore.ActiveBackColorProperty);
            }
            set
            {
                SetValue(ToggleButtonStyleInfoStore.ActiveBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the inactive back color of the button.
        /// </summary>
        [Description("Specifies the inactive back color of the button.")]
        [ThemeStudio]
        public Color InActiveBackColor
        {
            get
            {
                return (Color)GetValue(ToggleButtonStyleInfoStore.InActiveBackColorProperty);
            }
            set
            {
                SetValue(ToggleButtonStyleInfoStore.InActiveBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the active hover back color of the button.
        /// </summary>
        [Description("Specifies the active hover back color of the button.")]
        [ThemeStudio]
        public Color ActiveHoverBackColor
        {
            get
            {
                return (Color)GetValue(ToggleButtonStyleInfoStore.ActiveHoverBackColorProperty);
            }
            set
            {
                SetValue(ToggleButtonStyleInfoStore.ActiveHoverBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the inactive hover back color of the button.
        /// </summary>
        [Description("Specifies the inactive hover back color of the button.")]
        [ThemeStudio]
        public Color InActiveHoverBackColor
        {
            get
            {
                return (Color)GetValue(ToggleButtonStyleInfoStore.InActiveHoverBackColorProperty);
            }
            set
            {
                SetValue(ToggleButtonStyleInfoStore.InActiveHoverBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the disabled back color of the button.
        /// </summary>
        [Description("Specifies the disabled back color of the button.")]
        [ThemeStudio]
        public Color DisabledBackColor
        {
            get
            {
                return (Color)GetValue(ToggleButtonStyleInfoStore.DisabledBackColorProperty);
            }
            set
            {
                SetValue(ToggleButtonStyleInfoStore.DisabledBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the active fore color of the button.
        /// </summary>
        [Description("Specifies the active fore color of the button.")]
        [ThemeStudio]
        public Color ActiveForeColor
        {
            get
            {
                return (Color)GetValue(ToggleButtonStyleInfoStore.ActiveForeColorProperty);
            }
            set
            {
                SetValue(ToggleButtonStyleInfoStore.ActiveForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the inactive fore color of the button.
        /// </summary>
        [Description("Specifies the inactive fore color of the button.")]
        [ThemeStudio]
        public Color InActiveForeColor
        {
            get
            {
                return (Color)GetValue(ToggleButtonStyleInfoStore.InActiveForeColorProperty);
            }
            set
            {
                SetValue(ToggleButtonStyleInfoStore.InActiveForeColorProperty, value);
            }
        }


        /// <summary>
        /// Specifies the disabled fore color of the button.
        /// </summary>
        [Description("Specifies the disabled fore color of the button.")]
        [ThemeStudio]
        public Color DisabledForeColor
        {
            get
            {
                return (Color)GetValue(ToggleButtonStyleInfoStore.DisabledForeColorProperty);
            }
            set
            {
                SetValue(ToggleButtonStyleInfoStore.DisabledForeColorProperty, value);
            }
        }

        /// <summary>
        /// ToggleButttonSliderStyle content 
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public ToggleButtonSliderStyleInfo ToggleButttonSliderStyle
        {
            get
            {
                // The cast needs a ToggleButtonSliderStyleInfo under SliderStyleProperty; the
                // default style fills it from ToggleButtonSliderStyleInfo.DefaultStyle.
                return (ToggleButtonSliderStyleInfo)GetValue(ToggleButtonStyleInfoStore.SliderStyleProperty);
            }
            set
            {
                SetValue(ToggleButtonStyleInfoStore.SliderStyleProperty, value);
            }
        }

        /// <summary>
        /// Sub-objects such as the slider style get an identity tied to this style and property, so
        /// their changes are reported through this owner.
        /// </summary>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            return new ToggleButtonInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Values not set on this instance are looked up in the shared DefaultStyle.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        #region private Method

        // It is called by the designer to check whether the border thickness value is changed or not.

        private bool ShouldSerializeBorderThickness()
        {
            // True only for a value set on this instance's own store; values inherited from the
            // defaults are not written by the designer.
            return Store.HasValue(ToggleButtonStyleInfoStore.BorderThicknessProperty); 
        }

        // It is called by the designer to check whether the Font is changed or not.
        
        private bool ShouldSerializeFont()
        {
            // Checks the store, not the getter, so a family swapped in by the theme override never
            // counts as a change by itself.
            return Store.HasValue(ToggleButtonStyleInfoStore.FontProperty);
        }

        // It is called by the designer to check whether the ActiveBorderColor is changed or not.
        private bool ShouldSerializeActiveBorderColor()
        {
            return Store.HasValue(ToggleButtonStyleInfoStore.ActiveBorderColorProperty);
        }

        // It is called by the designer to check whether the InActiveBorderColor is changed or not.
        private bool ShouldSerializeInActiveBorderColor()
        {
            return Store.HasValue(ToggleButtonStyleInfoStore.InActiveBorderColorProperty);
        }
        // It is called by the designer to check whether the ActiveHoverBorderColor is changed or not.
        private bool ShouldSerializeActiveHoverBorderColor()
        {
            return Store.HasValue(ToggleButtonStyleInfoStore.ActiveHoverBorderColorProperty);
        }

        // It is called by the designer to check whether the InActiveHoverBorderColor is changed or not.
        private bool ShouldSerializeInActiveHoverBorderColor()
        {
            return Store.HasValue(ToggleButtonStyleInfoStore.InActiveHoverBorderColorProperty);
        }

        // It is called by the designer to check whether the DisabledBorderColor is changed or not.
        private bool ShouldSerializeDisabledBorderColor()
        {
            return Store.HasValue(ToggleButtonStyleInfoStore.DisabledBorderColorProperty);
        }

        // It is called by the designer to check whether the ActiveForeColor is changed or not.
        private bool ShouldSerializeActiveForeColor()
        {
            return Store.HasValue(ToggleButtonStyleInfoStore.ActiveForeColorProperty);
        }

        // It is called by the designer to check whether the InActiveForeColor is changed or not.
        private bool ShouldSerializeInActiveForeColor()
        {
            return Store.HasValue(ToggleButtonStyleInfoStore.InActiveForeColorProperty);
        }
        // It is called by the designer to check whether the DisabledForeColor is changed or not.
        private bool ShouldSerializeDisabledForeColor()
        {
            return Store.HasValue(ToggleButtonStyleInfoStore.DisabledForeColorProperty);
        }

        // It is called by the designer to check whether the ActiveBackColor is changed or not.
        private bool ShouldSerializeActiveBackColor()
        {
            return Store.HasValue(ToggleButtonStyleInfoStore.ActiveBackColorProperty);
        }

        // It is called by the designer to check whether the InActiveBackColor is changed or not.
        private bool ShouldSerializeInActiveBackColor()
        {
            return Store.HasValue(ToggleButtonStyleInfoStore.InActiveBackColorProperty);
        }
        // It is called by the designer to check whether the ActiveHoverBackColor is changed or not.
        private bool ShouldSerializeActiveHoverBackColor()
        {
            return Store.HasValue(ToggleButtonStyleInfoStore.ActiveHoverBackColorProperty);
        }

        // It is called by the designer to check whether the InActiveHoverBackColor is changed or not.
        private bool ShouldSerializeInActiveHoverBackColor()
        {
            return Store.HasValue(ToggleButtonStyleInfoStore.InActiveHoverBackColorProperty);
        }

        // It is called by the designer to check whether the DisabledBackColor is changed or not.
        private bool ShouldSerializeDisabledBackColor()
        {
            return Store.HasValue(ToggleButtonStyleInfoStore.DisabledBackColorProperty);
        }


        //It is called by the designer to check whether the SliderStyle is changed or not.
        private bool ShouldSerializeSliderStyle()
        {
            // The designer pairs ShouldSerialize methods with properties by name; this one is
            // named after SliderStyle while the property is ToggleButttonSliderStyle.
            return Store.HasValue(ToggleButtonStyleInfoStore.SliderStyleProperty);
        }

        #endregion
    }
}
