using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Provides a Benefit for visual style settings of the GradientLabel control in GradientLabel. 
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GradientLabelVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// The default GradientLabel visual style. 
        /// </summary>
        private static GradientLabelVisualStyle defaultStyle;

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientLabelVisualStyle"/> class.
        /// </summary>
        public GradientLabelVisualStyle()
            : base(new GradientLabelStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientLabelVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public GradientLabelVisualStyle(GradientLabelStyleInfoIdentity identity)
            : base(identity, new GradientLabelStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientLabelVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public GradientLabelVisualStyle(GradientLabelStyleInfoIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>
        /// Gets the default GradientLabel visual style.
        /// </summary>
        /// <value>The default style.</value>
        public static GradientLabelVisualStyle DefaultStyle
        {
            get
            {
                //// Create the default visual style and change some values to have the
                //// GradientLabel appear different from others, not really necessary
                //// but may give interesting results in some cases.
                if (defaultStyle == null)
                {
                    // The default instance is created lazily on first read and then shared by
                    // every style that falls back to it, so changing one of its values changes the
                    // fallback for all GradientLabel styles.
                    defaultStyle = new GradientLabelVisualStyle();
                    // All the default colours are parsed from HTML hex strings;
                    // ColorTranslator.FromHtml returns an opaque colour, so the defaults carry no
                    // transparency.
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledForeColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#C5C5C5");
                    defaultStyle.BorderThickness = 1;
                    defaultStyle.DisabledBorderColor = ColorTranslator.FromHtml("#DADADA");
                    // The default font is 11 point Regular; the Font getter keeps this size and
                    // style even when a theme font family replaces the family.
                    defaultStyle.Font = new Font("Microsoft Sans Serif", 11, FontStyle.Regular);
                }

                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the font of the GradientLabel control.
        /// </summary>
        /// <value></value>
        /// <returns>A <see cref="T:System.Drawing.Font"/> used to paint the control with it specified Font.
        /// </returns>
        [System.ComponentModel.Description("Specifies the font of the GradientLabel.")]
        public Font Font
        {
            get
            {
                // When a theme font family may override the control font, a new Font is built from
                // that family with the stored size and style, so callers get a fresh object on
                // each read rather than the stored one.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                    return new Font(FontHelper.FontFamily, (this.GetValue(GradientLabelStyleInfoStore.FontProperty) as Font).Size, (this.GetValue(GradientLabelStyleInfoStore.FontProperty) as Font).Style);
                // Without a family override the stored Font is returned as is, which is the same
                // instance on every read.
                return (Font)this.GetValue(GradientLabelStyleInfoStore.FontProperty);
            }
            set
            {
                // Setting a value records it in this style's own store, which makes the matching
                // ShouldSerialize method return true so the designer saves it.
                this.SetValue(GradientLabelStyleInfoStore.FontProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the back color of a GradientLabel control.
        /// </summary>
        /// <value></value>
        /// <returns>A <see cref="T:System.Drawing.Color"/> that represents the back color of the control.
        /// </returns>
        [System.ComponentModel.Description("Specifies the back color of GradientLabel.")]
        [ThemeStudioAttribute()]
        public Color BackColor
        {
            get
            {
                return (Color)this.GetValue(GradientLabelStyleInfoStore.BackColorProperty);
            }
            set
            {
                this.SetValue(GradientLabelStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the disabled back color of a GradientLabel control.
        /// </summary>
        /// <value></value>
        /// <returns>A <see cref="T:System.Drawing.Color"/> that represents the disabled back color of the control.
        /// </returns>
        [System.ComponentModel.Description("Specifies the disabled fore color of the GradientLabel.")]
        [ThemeStudioAttribute()]
        public Color DisabledBackColor
        {
            get
            {
                return (Color)this.GetValue(GradientLabelStyleInfoStore.DisabledBackColorProperty);
            }
            set
            {
                this.SetValue(GradientLabelStyleInfoStore.DisabledBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the fore color of a GradientLabel control.
        /// </summary>
        /// <value></value>
        /// <returns>A <see cref="T:System.Drawing.Color"/> that represents the fore color of the control.
        /// </returns>
        [System.ComponentModel.Description("Specifies the fore color of the GradientLabel.")]
        [ThemeStudioAttribute()]
        public Color ForeColor
        {
            get
            {
                return (Color)this.GetValue(GradientLabelStyleInfoStore.ForeColorProperty);
            }
            set
            {
                this.SetValue(GradientLabelStyleInfoStore.ForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the disabled fore color of a GradientLabel control.
        /// </summary>
        /// <value></value>
        /// <returns>A <see cref="T:System.Drawing.Color"/> that represents the disabled fore color of the control.
        /// </returns>
        [System.ComponentModel.Description("Specifies the disabled fore color of the GradientLabel.")]
        [ThemeStudioAttribute()]
        public Color DisabledForeColor
        {
            get
            {
                return (Color)this.GetValue(GradientLabelStyleInfoStore.DisabledForeColorProperty);
            }
            set
            {
                this.SetValue(GradientLabelStyleInfoStore.DisabledForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border color of a GradientLabel control.
        /// </summary>
        /// <value></value>
        /// <returns>A <see cref="T:System.Drawing.Color"/> that represents the border color of the control.
        /// </returns>
        [System.ComponentModel.Description("Specifies the border color of the GradientLabel.")]
        [ThemeStudioAttribute()]
        public Color BorderColor
        {
            get
            {
                return (Color)this.GetValue(GradientLabelStyleInfoStore.BorderColorProperty);
            }
            set
            {
                this.SetValue(GradientLabelStyleInfoStore.BorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the disabled border color of a GradientLabel control.
        /// </summary>
        /// <value></value>
        /// <returns>A <see cref="T:System.Drawing.Color"/> that represents the disabled border color of the control.
        /// </returns>
        [System.ComponentModel.Description("Specifies the disabled Border color of the GradientLabel.")]
        [ThemeStudioAttribute()]
        public Color DisabledBorderColor
        {
            get
            {
                return (Color)this.GetValue(GradientLabelStyleInfoStore.DisabledBorderColorProperty);
            }
            set
            {
                this.SetValue(GradientLabelStyleInfoStore.DisabledBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border thickness of a GradientLabel control.
        /// </summary>
        /// <value></value>
        /// <returns>An <see cref="T:System.Int32"/> that represents the border thickness of the control.
        /// </returns>
        [System.ComponentModel.Description("Specifies the border thickness of  GradientLabel.")]
        [ThemeStudioAttribute()]
        public int BorderThickness
        {
            get
            {
                // The cast to int assumes the stored or default value is boxed as an int, which
                // matches the type the property was declared with in the store.
                return (int)this.GetValue(GradientLabelStyleInfoStore.BorderThicknessProperty);
            }
            set
            {
                this.SetValue(GradientLabelStyleInfoStore.BorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <returns></returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Values not set on this instance are resolved from the shared DefaultStyle, so its
            // fields decide what an unset property reads as.
            return DefaultStyle;
        }

        /// <summary>
        /// Determines whether the font is set.
        /// </summary>
        /// <returns>true if the font is set; otherwise, false.</returns>
        private bool ShouldSerializeFont()
        {
            // Only values set on this instance are saved; a value that comes from the default
            // style is left out, so later changes to the defaults still reach it.
            return this.Store.HasValue(GradientLabelStyleInfoStore.FontProperty);
        }

        /// <summary>
        /// Determines whether the back color is set.
        /// </summary>
        /// <returns>true if the back color is set; otherwise, false.</returns>
        private bool ShouldSerializeBackColor()
        {
            return this.Store.HasValue(GradientLabelStyleInfoStore.BackColorProperty);
        }

        /// <summary>
        /// Determines whether the border color is set.
        /// </summary>
        /// <returns>true if the border color is set; otherwise, false.</returns>
        private bool ShouldSerializeBorderColor()
        {
            return this.Store.HasValue(GradientLabelStyleInfoStore.BorderColorProperty);
        }

        /// <summary>
        /// Determines whether the disabled back color is set.
        /// </summary>
        /// <returns>true if the disabled back color is set; otherwise, false.</returns>
        private bool ShouldSerializeDisabledBackColor()
        {
            return this.Store.HasValue(GradientLabelStyleInfoStore.DisabledBackColorProperty);
        }

        /// <summary>
        /// Determines whether the disabled border color is set.
        /// </summary>
        /// <returns>true if the disabled border color is set; otherwise, false.</returns>
        private bool ShouldSerializeDisabledBorderColor()
        {
            return this.Store.HasValue(GradientLabelStyleInfoStore.DisabledBorderColorProperty);
        }

        /// <summary>
        /// Determines whether the fore color is set.
        /// </summary>
        /// <returns>true if the fore color is set; otherwise, false.</returns>
        private bool ShouldSerializeForeColor()
        {
            return this.Store.HasValue(GradientLabelStyleInfoStore.ForeColorProperty);
        }

        /// <summary>
        /// Determines whether the disabled fore color is set.
        /// </summary>
        /// <returns>true if the disabled fore color is set; otherwise, false.</returns>
        private bool ShouldSerializeDisabledForeColor()
        {
            return this.Store.HasValue(GradientLabelStyleInfoStore.DisabledForeColorProperty);
        }

        /// <summary>
        /// Determines whether the border thickness is set.
        /// </summary>
        /// <returns>true if the border thickness is set; otherwise, false.</returns>
        private bool ShouldSerializeBorderThickness()
        {
            // A thickness of 0 set explicitly still counts as set and is saved, because the test
            // is whether the store holds a value, not what the value is.
            return this.Store.HasValue(GradientLabelStyleInfoStore.BorderThicknessProperty);
        }
    }
}
