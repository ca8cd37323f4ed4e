namespace Syncfusion.Windows.Forms
{
	using System.Drawing;
	using System.ComponentModel;
	using Syncfusion.Styles;
    using Syncfusion.WinForms.Theme;


    /// <summary>
    /// Represents the visual style of the ButtonAdv control.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ButtonAdvVisualStyle : VisualStyleBase
    {

        /// <summary>
        /// Represents the default style of the button.
        /// </summary>
        private static ButtonAdvVisualStyle defaultStyle;

        /// <summary>
        /// Initializes a new instance of the <see cref="ButtonAdvVisualStyle" /> class.
        /// </summary>
        public ButtonAdvVisualStyle()
            : base(new ButtonAdvStyleInfoStore())
        {
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="ButtonAdvVisualStyle" /> class.
        /// </summary>
        /// <param name="store">The ButtonAdvStyleInfoStore instance.</param>
        public ButtonAdvVisualStyle(ButtonAdvStyleInfoStore store)
            : base(store)
        {
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="ButtonAdvVisualStyle" /> class.
        /// </summary>
        /// <param name="identity">The <see cref="ButtonAdvStyleInfoIdentity" />
        /// instance.</param>
        public ButtonAdvVisualStyle(ButtonAdvStyleInfoIdentity identity)
            : base(identity, new ButtonAdvStyleInfoStore())
        {
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="ButtonAdvVisualStyle" /> class.
        /// </summary>
        /// <param name="identity">The idenity of the visual style.</param>
        /// <param name="store">The store that holds the style properties.</param>
        public ButtonAdvVisualStyle(ButtonAdvStyleInfoIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {
        }


        /// <summary>
        /// Gets the default style of the button.
        /// </summary>
        public static ButtonAdvVisualStyle DefaultStyle
        {
            // Built on first read and then shared. GetDefaultStyle hands this same object to every
            // ButtonAdvVisualStyle, so a later change to it alters the fallback for every style
            // that has no value of its own.
            get
            {
                if (defaultStyle == null)
                {
                    //initialize the default style for button
                    defaultStyle = new ButtonAdvVisualStyle();
                    // Every property that the getters cast (Color, int, Font) is assigned here, so
                    // each cast has a default to resolve to when an instance's store leaves it
                    // unset. Each state has its own border, back and fore color, and the renderer
                    // picks among them by Enabled and ButtonAdvState.
                    defaultStyle.BorderColor = System.Drawing.ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.PressedBorderColor = System.Drawing.ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.DisabledBorderColor = System.Drawing.ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.HoverBorderColor = System.Drawing.ColorTranslator.FromHtml("#71afe5");
                    defaultStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.PressedBackColor = System.Drawing.ColorTranslator.FromHtml("#cde6f7");
                    defaultStyle.DisabledBackColor = System.Drawing.ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.HoverBackColor = System.Drawing.ColorTranslator.FromHtml("#deecf9");
                    // Normal, hover and pressed text share one value, and only disabled text
                    // differs. The renderer's Color.FromArgb(68, 68, 68) is the same color, since
                    // hex 44 is 68.
                    defaultStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#444444");
                    defaultStyle.HoverForeColor = System.Drawing.ColorTranslator.FromHtml("#444444");
                    defaultStyle.PressedForeColor = System.Drawing.ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledForeColor = System.Drawing.ColorTranslator.FromHtml("#ABABAB");
                    // The 8.25-point size and the style set here are what the Font getter keeps
                    // when it swaps in an overriding family.
                    defaultStyle.Font = new Font("Microsoft Sans Serif", 8.25f);
                    // CornerRadius and BorderThickness are internal, so outside this assembly only
                    // these defaults supply them.
                    defaultStyle.CornerRadius = 1;
                    defaultStyle.BorderThickness = 1;
                }

                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the Font of the corresponding ButtonAdv for which the customization is done.
        /// </summary>
        [Description("Specifies the Font of the ButtonAdv")]
        public new Font Font
        {
            // When FontHelper allows a family override and provides a family, the getter builds a
            // new Font from that family with the stored size and style. Otherwise it returns the
            // stored Font unchanged. In the override case every read allocates a separate Font
            // object, so two reads are never the same reference.
            get
            {
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    // This relies on the resolved value being a non-null Font. The "as" cast
                    // yields null for anything else, and .Size would then throw. The default
                    // style's 8.25-point font is what meets this when the instance sets none.
                    return new Font(FontHelper.FontFamily, (GetValue(ButtonAdvStyleInfoStore.FontProperty) as Font).Size, (GetValue(ButtonAdvStyleInfoStore.FontProperty) as Font).Style);
                }
                else
                {
                    return (Font)GetValue(ButtonAdvStyleInfoStore.FontProperty);
                }
            }

            set
            {
                // This writes only this instance's store. From then on ShouldSerializeFont reports
                // true and the designer persists the value.
                SetValue(ButtonAdvStyleInfoStore.FontProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the corner radius for the buttons corresponding to the ButtonAdv customization is done.
        /// </summary>
        [Description("Specifies the corner radius of the ButtonAdv.")]
        internal int CornerRadius
        {
            get
            {
                // This is an unboxing cast, so the stored object must be exactly Int32. The store
                // registers CornerRadiusProperty with that type.
                return (int)GetValue(ButtonAdvStyleInfoStore.CornerRadiusProperty);
            }

            set
            {
                SetValue(ButtonAdvStyleInfoStore.CornerRadiusProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border thickness of the corresponding ButtonAdv for which the customization is done.
        /// </summary>
        [Description("Specifies the border thickness of the ButtonAdv")]
        internal int BorderThickness
        {
            get
            {
                return (int)GetValue(ButtonAdvStyleInfoStore.BorderThicknessProperty);
            }

            set
            {
                SetValue(ButtonAdvStyleInfoStore.BorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border color of the corresponding ButtonAdv for which the customization is done.
        /// </summary>
        [Description("Specifies the border color of the button.")]
        [ThemeStudio]
        public Color BorderColor
        {
            get
            {
                // Unboxing cast: the store registers BorderColorProperty as Color, so a value of
                // any other type would fail with InvalidCastException here.
                return (Color)GetValue(ButtonAdvStyleInfoStore.BorderColorProperty);
            }

            set
            {
                SetValue(ButtonAdvStyleInfoStore.BorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value of pressed border color of corresponding ButtonAdv for which the customization is done.
        /// </summary>
        [Description("Specifies the pressed border of the button.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color PressedBorderColor
        {
            get
            {
                // Browsable(false) only hides this from the property grid. Code can still set it,
                // and ShouldSerializePressedBorderColor still decides whether the designer writes
                // it.
                return (Color)GetValue(ButtonAdvStyleInfoStore.PressedBorderColorProperty);
            }

            set
            {
                SetValue(ButtonAdvStyleInfoStore.PressedBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value of hover border color of corresponding ButtonAdv for which the customization is done.
        /// </summary>
        [Description("Specifies the hover border of the button.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color HoverBorderColor
        {
            get
            {
                return (Color)GetValue(ButtonAdvStyleInfoStore.HoverBorderColorProperty);
            }

            set
            {
                SetValue(ButtonAdvStyleInfoStore.HoverBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value of disabled border color of corresponding ButtonAdv for which the customization is done.
        /// </summary>
        [Description("Specifies the disabled border of the button.")]
        [ThemeStudio]
        public Color DisabledBorderColor
        {
            get
            {
                return (Color)GetValue(ButtonAdvStyleInfoStore.DisabledBorderColorProperty);
            }

            set
            {
                SetValue(ButtonAdvStyleInfoStore.DisabledBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the backcolor of the corresponding ButtonAdv for which the customization is done.
        /// </summary>
        [Description("Specifies the back color of the button.")]
        [ThemeStudio]
        public Color BackColor
        {
            get
            {
                // The property behind BackColor is registered in the store under the name
                // "ButtonAdvBackColor", not "BackColor". Anything that matches stored entries by
                // name must use that key.
                return (Color)GetValue(ButtonAdvStyleInfoStore.BackColorProperty);
            }

            set
            {
                SetValue(ButtonAdvStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the backcolor of the corresponding ButtonAdv in the pressed state for which the customization is done.
        /// </summary>
        [Description("Specifies the pressed back color of the button.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color PressedBackColor
        {
            get
            {
                return (Color)GetValue(ButtonAdvStyleInfoStore.PressedBackColorProperty);
            }

            set
            {
                SetValue(ButtonAdvStyleInfoStore.PressedBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the backcolor of the corresponding ButtonAdv in the hover state for which the customization is done.
        /// </summary>
        [Description("Specifies the hover back of the button.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color HoverBackColor
        {
            get
            {
                return (Color)GetValue(ButtonAdvStyleInfoStore.HoverBackColorProperty);
            }

            set
            {
                SetValue(ButtonAdvStyleInfoStore.HoverBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the backcolor of the corresponding ButtonAdv in the disabled state for which the customization is done.
        /// </summary>
        [Description("Specifies the disabled back color of the button.")]
        [ThemeStudio]
        public Color DisabledBackColor
        {
            get
            {
                return (Color)GetValue(ButtonAdvStyleInfoStore.DisabledBackColorProperty);
            }

            set
            {
                SetValue(ButtonAdvStyleInfoStore.DisabledBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the forecolor of the corresponding ButtonAdv for which the customization is done.
        /// </summary>
        [Description("Specifies the forecolor of the button.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color ForeColor
        {
            get
            {
                return (Color)GetValue(ButtonAdvStyleInfoStore.ForeColorProperty);
            }

            set
            {
                SetValue(ButtonAdvStyleInfoStore.ForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the forecolor of the corresponding ButtonAdv in hover state for which the customization is done.
        /// </summary>
        [Description("Specifies the forecolor of the button in hover state.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color HoverForeColor
        {
            get
            {
                return (Color)GetValue(ButtonAdvStyleInfoStore.HoverForeColorProperty);
            }

            set
            {
                SetValue(ButtonAdvStyleInfoStore.HoverForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the forecolor of the corresponding ButtonAdv in pressed state for which the customization is done.
        /// </summary>
        [Description("Specifies the forecolor of the button in pressed state.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color PressedForeColor
        {
            get
            {
                return (Color)GetValue(ButtonAdvStyleInfoStore.PressedForeColorProperty);
            }

            set
            {
                SetValue(ButtonAdvStyleInfoStore.PressedForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the forecolor of the corresponding ButtonAdv in the disabled state for which the customization is done.
        /// </summary>
        [Description("Specifies the disabled back color of the button.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color DisabledForeColor
        {
            get
            {
                return (Color)GetValue(ButtonAdvStyleInfoStore.DisabledForeColorProperty);
            }

            set
            {
                SetValue(ButtonAdvStyleInfoStore.DisabledForeColorProperty, value);
            }
        }

        /// <summary>
        /// Returns the default style of the button.
        /// </summary>
        /// <returns>Returns the default style of the button.</returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Every instance returns the same shared object, so values assigned in DefaultStyle
            // are the fallback for all button styles.
            return ButtonAdvVisualStyle.DefaultStyle;
        }

        /// <summary>
        /// Determines whether the <see cref="Font" /> should be serialized.
        /// </summary>
        /// <returns>
        /// true if font should be serialized; otherwise, false.
        /// </returns>
        private bool ShouldSerializeFont()
        {
            // The designer finds ShouldSerialize<PropertyName> methods by reflection, including
            // private ones. Each of these returns true only when this instance's own store holds
            // the value, so values that come from DefaultStyle are never written into designer
            // code. Renaming a property without renaming its method breaks that pairing.
            return Store.HasValue(ButtonAdvStyleInfoStore.FontProperty);
        }

        /// <summary>
        /// Determines whether the <see cref="BorderColor" /> should be serialized.
        /// </summary>
        /// <returns>
        /// true if the button border color should be serialized; otherwise, false.
        /// </returns>
        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(ButtonAdvStyleInfoStore.BorderColorProperty);
        }

        /// <summary>
        /// Determines whether the hover border color of the corresponding ButtonAdv for which the customization is done  should be serialized or not.
        /// </summary>
        /// <returns>
        /// True if the hover border color should be serialized; otherwise, false.
        /// </returns>
        private bool ShouldSerializeHoverBorderColor()
        {
            // Like the other hidden color properties, HoverBorderColor is still serialized when
            // set, because this method does not depend on Browsable.
            return Store.HasValue(ButtonAdvStyleInfoStore.HoverBorderColorProperty);
        }

        /// <summary>
        /// Determines whether the pressed border color of the corresponding ButtonAdv for which the customization is done  should be serialized or not.
        /// </summary>
        /// <returns>
        /// True if the pressed border color should be serialized; otherwise, false.
        /// </returns>
        private bool ShouldSerializePressedBorderColor()
        {
            return Store.HasValue(ButtonAdvStyleInfoStore.PressedBorderColorProperty);
        }

        /// <summary>
        /// Determines whether the disabled border color of the corresponding ButtonAdv for which the customization is done  should be serialized or not.
        /// </summary>
        /// <returns>
        /// True if the disabled border color of the button should be serialized; otherwise, false.
        /// </returns>
        private bool ShouldSerializeDisabledBorderColor()
        {
            return Store.HasValue(ButtonAdvStyleInfoStore.DisabledBorderColorProperty);
        }

        /// <summary>
        /// Determines whether the backcolor of the corresponding ButtonAdv for which the customization is done  should be serialized or not.
        /// </summary>
        /// <returns>
        /// True if the backcolor should be serialized; otherwise, false.
        /// </returns>
        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(ButtonAdvStyleInfoStore.BackColorProperty);
        }

        /// <summary>
        /// Determines whether the hover backcolor of the corresponding ButtonAdv for which the customization is done  should be serialized or not.
        /// </summary>
        /// <returns>
        /// True if the hover backcolor of the button should be serialized; otherwise, false.
        /// </returns>
        private bool ShouldSerializeHoverBackColor()
        {
            return Store.HasValue(ButtonAdvStyleInfoStore.HoverBackColorProperty);
        }

        /// <summary>
        /// Determines whether the pressed backcolor of the corresponding ButtonAdv for which the customization is done  should be serialized or not.
        /// </summary>
        /// <returns>
        /// True if the pressed backcolor of the button should be serialized; otherwise, false.
        /// </returns>
        private bool ShouldSerializePressedBackColor()
        {
            return Store.HasValue(ButtonAdvStyleInfoStore.PressedBackColorProperty);
        }

        /// <summary>
        /// Determines whether the disabled backcolor of the corresponding ButtonAdv for which the customization is done  should be serialized or not.
        /// </summary>
        /// <returns>
        /// True if the disabled backcolor of the button should be serialized; otherwise, false.
        /// </returns>
        private bool ShouldSerializeDisabledBackColor()
        {
            return Store.HasValue(ButtonAdvStyleInfoStore.DisabledBackColorProperty);
        }

        /// <summary>
        /// Determines whether the forecolor of the corresponding ButtonAdv for which the customization is done  should be serialized or not.
        /// </summary>
        /// <returns>
        /// True if the forecolor of the button should be serialized; otherwise, false.
        /// </returns>
        private bool ShouldSerializeForeColor()
        {
            return Store.HasValue(ButtonAdvStyleInfoStore.ForeColorProperty);
        }

        /// <summary>
        /// Determines whether the forecolor of the corresponding ButtonAdv in hover state for which the customization is done  should be serialized or not.
        /// </summary>
        /// <returns>
        /// True if the forecolor of the button in its hover state should be serialized; otherwise, false.
        /// </returns>
        private bool ShouldSerializeHoverForeColor()
        {
            return Store.HasValue(ButtonAdvStyleInfoStore.HoverForeColorProperty);
        }

        /// <summary>
        /// Determines whether the forecolor of the corresponding ButtonAdv in pressed state for which the customization is done  should be serialized or not.
        /// </summary>
        /// <returns>
        /// True if the forecolor of the button in its pressed state should be serialized; otherwise, false.
        /// </returns>
        private bool ShouldSerializePressedForeColor()
        {
            return Store.HasValue(ButtonAdvStyleInfoStore.PressedForeColorProperty);
        }

        /// <summary>
        /// Determines whether the forecolor of the corresponding ButtonAdv in disabled state for which the customization is done  should be serialized or not.
        /// </summary>
        /// <returns>
        /// True if the forecolor of the button in its disabled state should be serialized; otherwise, false.
        /// </returns>
        private bool ShouldSerializeDisabledForeColor()
        {
            return Store.HasValue(ButtonAdvStyleInfoStore.DisabledForeColorProperty);
        }

        /// <summary>
        /// Determines whether the border thickness of the corresponding ButtonAdv for which the customization is done  should be serialized or not.
        /// </summary>
        /// <returns>
        /// True if the border thickness should be serialized; otherwise, false.
        /// </returns>
        private bool ShouldSerializeBorderThickness()
        {
            // BorderThickness and CornerRadius are internal properties, which the designer's
            // public property list does not include. These two methods therefore apply only where
            // the properties are reached by name.
            return Store.HasValue(ButtonAdvStyleInfoStore.BorderThicknessProperty);
        }

        /// <summary>
        /// Determines whether the corner radius of the corresponding ButtonAdv for which the customization is done  should be serialized or not.
        /// </summary>
        /// <returns>
        /// True if the corner radius of the buttons should be serialized; otherwise, false.
        /// </returns>
        private bool ShouldSerializeCornerRadius()
        {
            return Store.HasValue(ButtonAdvStyleInfoStore.CornerRadiusProperty);
        }
    }
}
