/*
 * Holds the look of an SfForm (back and fore colors, active and inactive border pens and colors,
 * shadow opacities, and nested title bar and MDI child styles) as properties read and written
 * through the style store, keyed by FormStyleInfoStore properties. Values not set on an instance
 * fall back to a lazily built default style, which GetDefaultStyle hands to the base class. Nested
 * style objects get a cached sub-object identity from CreateSubObjectIdentity.
 */
namespace Syncfusion.WinForms.Controls.Styles
{
    using Syncfusion.Styles;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;

    /// <summary>
    /// ExpandableObjectConverter lets a property grid show this style as an expandable node listing
    /// its own properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FormVisualStyle : VisualStyleBase
    {
        #region Fields

        /// <summary>
        /// Per-instance cache filled by DefaultStyle on first read, so each FormVisualStyle builds
        /// and keeps its own default object.
        /// </summary>
        private FormVisualStyle defaultStyle;

        #endregion

        /// <summary>
        /// Creates a style with no owner identity; DefaultStyle uses this constructor for the
        /// default object itself.
        /// </summary>
        public FormVisualStyle()
            : base(new FormStyleInfoStore())
        {
        }

        /// <summary>
        /// Passes the identity to the base class; the FormStyleInfoIdentity shown above refreshes
        /// its SfForm from OnStyleChanged.
        /// </summary>
        public FormVisualStyle(FormStyleInfoIdentity identity)
            : base(identity, new FormStyleInfoStore())
        {
        }

        #region Properties

        [Browsable(false)]
        public FormVisualStyle DefaultStyle
        {
            get
            {
                if (this.defaultStyle == null)
                {
                    this.defaultStyle = new FormVisualStyle();
                    // The default is its own default, so unset values end there.
                    this.defaultStyle.defaultStyle = this.defaultStyle;

                    // These match the DefaultValue attributes on the properties below (White,
                    // Black, 255 and 120), so the designer treats these values as unchanged.
                    this.defaultStyle.BackColor = Color.White;
                    this.defaultStyle.ForeColor = Color.Black;
                    this.defaultStyle.Border = new Pen(ColorTranslator.FromHtml("#CCCCCC"), 1);
                    this.defaultStyle.InactiveBorder = new Pen(ColorTranslator.FromHtml("#E6E6E6"), 1);
                    this.defaultStyle.ShadowOpacity = 255;
                    this.defaultStyle.InactiveShadowOpacity = 120;

                    // Nested styles are taken from the static DefaultStyle of TitleBarStyleInfo
                    // and MdiChildStyleInfo rather than built here.
                    this.defaultStyle.TitleBar = TitleBarStyleInfo.DefaultStyle;
                    this.defaultStyle.MdiChild = MdiChildStyleInfo.DefaultStyle;

                    // Color.Empty leaves the internal border colors unspecified in the default,
                    // and IsEmpty tells it apart from any real color.
                    this.defaultStyle.BorderColor = Color.Empty;
                    this.defaultStyle.InactiveBorderColor = Color.Empty;
                }

                return this.defaultStyle;
            }
        }

        /// <summary>
        /// Content serialization makes the designer write out the nested style's own properties
        /// instead of assigning a new object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MdiChildStyleInfo MdiChild
        {
            get
            {
                // The as cast gives null, rather than throwing, when the stored value is not an
                // MdiChildStyleInfo.
                return this.GetValue(FormStyleInfoStore.MdiChildProperty) as MdiChildStyleInfo;
            }

            set
            {
                this.SetValue(FormStyleInfoStore.MdiChildProperty, value);
            }
        }

        [Description("Specifies the appearance of the title bar")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(true)]
        public TitleBarStyleInfo TitleBar
        {
            get
            {
                return this.GetValue(FormStyleInfoStore.TitleBarProperty) as TitleBarStyleInfo;
            }

            set
            {
                this.SetValue(FormStyleInfoStore.TitleBarProperty, value);
            }
        }

        [Description("Specifies the back color of the form.")]
        [DefaultValue(typeof(Color), "White")]
        public Color BackColor
        {
            get { return (Color)this.GetValue(FormStyleInfoStore.BackColorProperty); }
            set { this.SetValue(FormStyleInfoStore.BackColorProperty, value); }
        }

        [Description("Specifies the fore color of the form.")]
        [DefaultValue(typeof(Color), "Black")]
        public Color ForeColor
        {
            get { return (Color)this.GetValue(FormStyleInfoStore.ForeColorProperty); }
            set { this.SetValue(FormStyleInfoStore.ForeColorProperty, value); }
        }

        /// <summary>
        /// Pens are hidden from the property grid, so they are set from code rather than the grid.
        /// </summary>
        [Browsable(false)]
        public Pen Border
        {
            get { return (Pen)this.GetValue(FormStyleInfoStore.BorderProperty); }
            set { this.SetValue(FormStyleInfoStore.BorderProperty, value); }
        }

        [Browsable(false)]
        public Pen InactiveBorder
        {
            get { return (Pen)this.GetValue(FormStyleInfoStore.InactiveBorderProperty); }
            set { this.SetValue(FormStyleInfoStore.InactiveBorderProperty, value); }
        }

        [Description("Specifies the opacity of the form's shadow in selected state")]
        [DefaultValue(typeof(byte), "255")]
        public byte ShadowOpacity
        {
            // A byte keeps the opacity within 0 to 255; the default 255 is the top of that range
            // and 120 is a little under half.
            get { return (byte)this.GetValue(FormStyleInfoStore.ShadowOpacityProperty); }
            set { this.SetValue(FormStyleInfoStore.ShadowOpacityProperty, value); }
        }

        [Description("Specifies the opacity of the form's shadow in normal state")]
        [DefaultValue(typeof(byte), "120")]
        public byte InactiveShadowOpacity
        {
            get { return (byte)this.GetValue(FormStyleInfoStore.InactiveShadowOpacityProperty); }
            set { this.SetValue(FormStyleInfoStore.InactiveShadowOpacityProperty, value); }
        }

        /// <summary>
        /// Internal and hidden, so code outside this assembly cannot reach the border colors.
        /// </summary>
        [Description("Specifies the active state border color of the SfForm.")]
        [Browsable(false)]
        internal Color BorderColor
        {
            get
            {
                return (Color)this.GetValue(FormStyleInfoStore.BorderColorProperty);
            }

            set
            {
                SetValue(FormStyleInfoStore.BorderColorProperty, value);
            }
        }

        [Description("Specifies the inactive state border color of the SfForm.")]
        [Browsable(false)]
        internal Color InactiveBorderColor
        {
            get
            {
                return (Color)this.GetValue(FormStyleInfoStore.InactiveBorderColorProperty);
            }

            set
            {
                SetValue(FormStyleInfoStore.InactiveBorderColorProperty, value);
            }
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Gives a nested style stored under sip an identity that names this style as its owner.
        /// </summary>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            return new FormVisualStyleInfoSubObjectIdentity(this, sip);
        }
        /// <summary>
        /// Hands the lazily built DefaultStyle to the base class as the fallback for unset values.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return this.DefaultStyle;
        }

        #endregion
    }

    /// <summary>
    /// Adds nothing to CachedStyleInfoSubObjectIdentity; it gives nested form styles a type of
    /// their own.
    /// </summary>
    public class FormVisualStyleInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        public FormVisualStyleInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {

        }
    }
}
