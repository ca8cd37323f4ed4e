namespace Syncfusion.Windows.Forms.Tools
{
    using System.ComponentModel;
    using System.Drawing;
    using Syncfusion.Styles;
    using Syncfusion.WinForms.Theme;

    /// <summary>
    /// GradientPanelExtVisualStyle Declared
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GradientPanelExtVisualStyle : GradientPanelVisualStyle
    {
        /// <summary>
        /// Shared single instance backing DefaultStyle. It is created on first read and reused by
        /// every GradientPanelExtVisualStyle after that.
        /// </summary>
        private static GradientPanelExtVisualStyle defaultStyle;

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientPanelExtVisualStyle"></see> class.
        /// </summary>
        public GradientPanelExtVisualStyle()
                : base(new GradientPanelStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientPanelExtVisualStyle"></see> class.
        /// </summary>
        /// <param name="store">The store.</param>
        public GradientPanelExtVisualStyle(GradientPanelStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientPanelExtVisualStyle"></see> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public GradientPanelExtVisualStyle(GradientPanelExtStyleInfoIdentity identity)
            : base(identity, new GradientPanelStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientPanelExtVisualStyle"></see> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public GradientPanelExtVisualStyle(GradientPanelExtStyleInfoIdentity identity, GradientPanelStyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>
        /// Gets the default style of GradientPanelExt.
        /// </summary>
        public static GradientPanelExtVisualStyle DefaultStyle
        {
            get
            {
                // The instance is built only once and later reads return the same object, so
                // changing a property on DefaultStyle changes it for every style that falls back
                // to it.
                if (defaultStyle == null)
                {
                    // The parameterless constructor gives the default instance its own new
                    // GradientPanelStyleInfoStore.
                    defaultStyle = new GradientPanelExtVisualStyle();
                    // Colours are parsed from HTML hex strings. The first four are for the normal
                    // state and the Disabled ones below are for the disabled state.
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#DADADA");
                    defaultStyle.InnerBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#C5C5C5");
                    defaultStyle.InnerBorderColor = ColorTranslator.FromHtml("#C5C5C5");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.DisabledInnerBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.DisabledBorderColor = ColorTranslator.FromHtml("#DADADA");
                    defaultStyle.DisabledInnerBorderColor = ColorTranslator.FromHtml("#DADADA");
                    // These two values shape the outline. When they change on a style attached to
                    // a control, GradientPanelExtStyleInfoIdentity.OnStyleChanged rebuilds the
                    // path.
                    defaultStyle.BorderThickness = 1;
                    defaultStyle.CornerRadius = 12;
                }

                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or Sets the Color value used to draw the inner border color of the GradientPanelExt control in default state..
        /// </summary>
        [Description("Gets or sets the Color value used to draw the inner border color of the GradientPanelExt control in default state..")]
        [ThemeStudio]
        public Color InnerBorderColor
        {
            get
            {
                // This is an unboxing cast, so the value stored under InnerBorderColorProperty
                // must be a Color or this throws InvalidCastException.
                return (Color)GetValue(GradientPanelStyleInfoStore.InnerBorderColorProperty);
            }

            set
            {
                SetValue(GradientPanelStyleInfoStore.InnerBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Color value used to draw the disabled inner border color of the GradientPanelExt control in disabled state.
        /// </summary>
        [Description("Gets or sets the Color value used to draw the disabled inner border color of the GradientPanelExt control in disabled state.")]
        [ThemeStudio]
        public Color DisabledInnerBorderColor
        {
            get
            {
                return (Color)GetValue(GradientPanelStyleInfoStore.DisabledInnerBorderColorProperty);
            }

            set
            {
                SetValue(GradientPanelStyleInfoStore.DisabledInnerBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Color value used to draw the inner back color of the GradientPanelExt control in default state.
        /// </summary>
        [Description("Gets or sets the Color value used to draw the inner back color of the GradientPanelExt control in default state.")]
        [ThemeStudio]
        public Color InnerBackColor
        {
            get
            {
                return (Color)GetValue(GradientPanelStyleInfoStore.InnerBackColorProperty);
            }

            set
            {
                SetValue(GradientPanelStyleInfoStore.InnerBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Color value used to draw the inner back color of the GradientPanelExt control in disabled state.
        /// </summary>
        [Description("Gets or sets the Color value used to draw the inner back color of the GradientPanelExt control in disabled state.")]
        [ThemeStudio]
        public Color DisabledInnerBackColor
        {
            get
            {
                return (Color)GetValue(GradientPanelStyleInfoStore.DisabledInnerBackColorProperty);
            }

            set
            {
                SetValue(GradientPanelStyleInfoStore.DisabledInnerBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Int32 value used to draw the CornerRadius of the GradientPanelExt control.
        /// </summary>
        [Description("Gets or sets the Int32 value used to draw the CornerRadius of the GradientPanelExt control.")]
        [ThemeStudio]
        public int CornerRadius
        {
            get
            {
                // The stored value must be a boxed int, and any other type makes this cast throw.
                return (int)GetValue(GradientPanelStyleInfoStore.CornerRadiusProperty);
            }

            set
            {
                SetValue(GradientPanelStyleInfoStore.CornerRadiusProperty, value);
            }
        }

        /// <summary>
        /// Creates the sub object identity.
        /// </summary>
        /// <param name="sip">The sip.</param>
        /// <returns>GradientPanelExtSubObject</returns>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            // Each sub-object gets an identity that keeps this style as its owner along with the
            // property it belongs to.
            return new GradientPanelExtInfoSubObjectIdentity(this, sip);
        }

        /// <inheritdoc/>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Hands the framework the shared DefaultStyle instance, which is created here lazily
            // if it was not read before.
            return DefaultStyle;
        }

        /// <summary>
        /// Shoulds the serialize CornerRadius.
        /// </summary>
        /// <returns>True to serialize CornerRadius.</returns>
        private bool ShouldSerializeCornerRadius()
        {
            // Windows Forms finds ShouldSerialize plus the property name by reflection, so this
            // name must follow CornerRadius. It returns true only when the value is set in this
            // style's own Store, so values inherited from DefaultStyle are not written out.
            return Store.HasValue(GradientPanelStyleInfoStore.CornerRadiusProperty);
        }

        /// <summary>
        /// Shoulds the serialize InnerBorderColor.
        /// </summary>
        /// <returns>True to serialize InnerBorderColor.</returns>
        private bool ShouldSerializeInnerBorderColor()
        {
            // InnerBorderColor follows the same rule, and only an explicitly stored value is
            // serialized.
            return Store.HasValue(GradientPanelStyleInfoStore.InnerBorderColorProperty);
        }

        /// <summary>
        /// Shoulds the serialize DisabledInnerBorderColor.
        /// </summary>
        /// <returns>True to serialize DisabledInnerBorderColor.</returns>
        private bool ShouldSerializeDisabledInnerBorderColor()
        {
            return Store.HasValue(GradientPanelStyleInfoStore.DisabledInnerBorderColorProperty);
        }

        /// <summary>
        /// Shoulds the serialize InnerBackColor.
        /// </summary>
        /// <returns>True to serialize InnerBackColor.</returns>
        private bool ShouldSerializeInnerBackColor()
        {
            return Store.HasValue(GradientPanelStyleInfoStore.InnerBackColorProperty);
        }

        /// <summary>
        /// Shoulds the serialize DisabledInnerBackColor.
        /// </summary>
        /// <returns>True to serialize DisabledInnerBackColor.</returns>
        private bool ShouldSerializeDisabledInnerBackColor()
        {
            return Store.HasValue(GradientPanelStyleInfoStore.DisabledInnerBackColorProperty);
        }
    }
}
