/*
 * Exposes the visual settings of a StatusBarAdv as typed properties over a
 * StatusBarAdvStyleInfoStore: font, border, fore, back and size-grip colors (each color with a
 * disabled variant), and a nested panel-item style. Every property reads and writes its value
 * through GetValue and SetValue with the matching StyleInfoProperty. GetDefaultStyle points the
 * base class at a lazily built DefaultStyle that carries the built-in values. An identity passed
 * to a constructor links the style to its owner, and nested objects get a
 * StatusBarAdvInfoSubObjectIdentity from CreateSubObjectIdentity. The ShouldSerialize methods
 * report only values set in the store.
 */
using System.ComponentModel;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class StatusBarAdvVisualStyle : VisualStyleBase
    {
        #region Private Members
        /// <summary>
        /// Single shared default instance, created on the first read of DefaultStyle and reused
        /// afterwards.
        /// </summary>
        private static StatusBarAdvVisualStyle defaultStyle;
        #endregion
        #region Constructors
        /// <summary>
        /// Starts with a fresh, empty store and no identity.
        /// </summary>
        public StatusBarAdvVisualStyle()
            : base(new StatusBarAdvStyleInfoStore())
        { }

        /// <summary>
        /// Uses the given store instead of creating a new one.
        /// </summary>
        public StatusBarAdvVisualStyle(StatusBarAdvStyleInfoStore store)
            : base(store)
        { }

        /// <summary>
        /// Attaches the identity, for example a StatusBarAdvStyleInfoIdentity that refreshes its
        /// control, to a fresh empty store.
        /// </summary>
        public StatusBarAdvVisualStyle(StatusBarAdvStyleInfoIdentity identity)
            : base(identity, new StatusBarAdvStyleInfoStore())
        { }

        public StatusBarAdvVisualStyle(StatusBarAdvStyleInfoIdentity identity, StatusBarAdvStyleInfoStore store)
            : base(identity, store)
        { }
        #endregion
        #region Public Properties

        /// <summary>
        /// GetDefaultStyle hands this instance to the base class as the source of default values.
        /// </summary>
        public static StatusBarAdvVisualStyle DefaultStyle
        {
            get
            {
                // The style is filled only once. Later reads return the same object, so any change
                // made to it is seen by every later reader of DefaultStyle.
                if (defaultStyle == null)
                {
                    // Every property is set here, so the default has a value for each one. Colors
                    // are parsed from HTML hex strings; for example, "#D2D2D2" gives red, green
                    // and blue of 210 each.
                    defaultStyle = new StatusBarAdvVisualStyle();
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.BorderThickness = 1;
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledBorderColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.DisabledForeColor = ColorTranslator.FromHtml("#808080");
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#E6E6E6");
                    // A fixed 8.25-point font. The Font getter may still swap its family while
                    // keeping this size and style.
                    defaultStyle.Font = new Font("Microsoft Sans Serif", 8.25f);
                    defaultStyle.SizeGripColor = ColorTranslator.FromHtml("#969696");
                    defaultStyle.DisabledSizeGripColor = ColorTranslator.FromHtml("#D2D2D2");
                    // Stores null, so the default carries no grip image.
                    defaultStyle.GripImage = null;
                    // Nests the panel-item defaults here, so
                    // StatusBarPanelItemStyleInfo.DefaultStyle becomes the default for
                    // StatusBarPanelItemStyle.
                    defaultStyle.StatusBarPanelItemStyle = StatusBarPanelItemStyleInfo.DefaultStyle;
                }
                return StatusBarAdvVisualStyle.defaultStyle;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal Image GripImage
        {
            get
            {
                // The stored value is cast to Bitmap, so it must be a Bitmap or null. Any other
                // Image type throws InvalidCastException.
                return (Bitmap)(this.GetValue(StatusBarAdvStyleInfoStore.GripImageProperty));
            }
            set
            {
                this.SetValue(StatusBarAdvStyleInfoStore.GripImageProperty, value);
            }
        }
        [Description("Specifies the Font of the StatusBarAdv.")]
        public Font Font
        {
            get
            {
                // When FontHelper allows an override and supplies a family, the stored font
                // contributes only its size and style. For example, a stored 8.25-point Bold font
                // comes back as a new 8.25-point Bold font in FontHelper.FontFamily, built afresh
                // on each read.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    var font = (this.GetValue(StatusBarAdvStyleInfoStore.FontProperty) as Font);
                    return new Font(FontHelper.FontFamily, font.Size, font.Style);
                }
                else
                return (Font)this.GetValue(StatusBarAdvStyleInfoStore.FontProperty);
            }
            set
            {
                // Stores the font as given. The family override applies only when the font is
                // read.
                this.SetValue(StatusBarAdvStyleInfoStore.FontProperty, value);
            }
        }
        [Description("Specifies the border color of the button.")]
        [ThemeStudio]
        public Color BorderColor
        {
            get
            {
                return (Color)(this.GetValue(StatusBarAdvStyleInfoStore.BorderColorProperty));
            }
            set
            {
                this.SetValue(StatusBarAdvStyleInfoStore.BorderColorProperty, value);
            }
        }
        [Description("Specifies the border thickness of the StatusBarAdv.")]
        [ThemeStudio]
        internal int BorderThickness
        {
            get
            {
                // Unboxes the stored value as int, the type BorderThicknessProperty is registered
                // with.
                return (int)this.GetValue(StatusBarAdvStyleInfoStore.BorderThicknessProperty);
            }
            set
            {
                this.SetValue(StatusBarAdvStyleInfoStore.BorderThicknessProperty, value);
            }
        }
        [Description("Specifies the disabled border of the button.")]
        [ThemeStudio]
        public Color DisabledBorderColor
        {
            get
            {
                // Each color getter casts the stored object to Color, the type its
                // StyleInfoProperty is registered with.
                return (Color)(this.GetValue(StatusBarAdvStyleInfoStore.DisabledBorderColorProperty));
            }
            set
            {
                this.SetValue(StatusBarAdvStyleInfoStore.DisabledBorderColorProperty, value);
            }
        }
        [Description("Specifies the pressed border of the button.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color ForeColor
        {
            get
            {
                return (Color)(this.GetValue(StatusBarAdvStyleInfoStore.ForeColorProperty));
            }
            set
            {
                this.SetValue(StatusBarAdvStyleInfoStore.ForeColorProperty, value);
            }
        }
        [Description("Specifies the pressed border of the button.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color DisabledForeColor
        {
            get
            {
                return (Color)(this.GetValue(StatusBarAdvStyleInfoStore.DisabledForeColorProperty));
            }
            set
            {
                this.SetValue(StatusBarAdvStyleInfoStore.DisabledForeColorProperty, value);
            }
        }
        [Description("Specifies the pressed border of the button.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color BackColor
        {
            get
            {
                return (Color)(this.GetValue(StatusBarAdvStyleInfoStore.BackColorProperty));
            }
            set
            {
                this.SetValue(StatusBarAdvStyleInfoStore.BackColorProperty, value);
            }
        }
        [Description("Specifies the pressed border of the button.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color DisabledBackColor
        {
            get
            {
                return (Color)(this.GetValue(StatusBarAdvStyleInfoStore.DisabledBackColorProperty));
            }
            set
            {
                this.SetValue(StatusBarAdvStyleInfoStore.DisabledBackColorProperty, value);
            }
        }
        [Description("Specifies the pressed border of the button.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color SizeGripColor
        {
            get
            {
                return (Color)(this.GetValue(StatusBarAdvStyleInfoStore.SizeGripColorProperty));
            }
            set
            {
                this.SetValue(StatusBarAdvStyleInfoStore.SizeGripColorProperty, value);
            }
        }
        [Description("Specifies the pressed border of the button.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color DisabledSizeGripColor
        {
            get
            {
                return (Color)(this.GetValue(StatusBarAdvStyleInfoStore.DisabledSizeGripColorProperty));
            }
            set
            {
                this.SetValue(StatusBarAdvStyleInfoStore.DisabledSizeGripColorProperty, value);
            }
        }


        /// <summary>
        /// Content serialization makes the designer write the nested style's properties rather than
        /// the object reference.
        /// </summary>
        [ThemeStudio]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public StatusBarPanelItemStyleInfo StatusBarPanelItemStyle
        {
            get
            {
                return (StatusBarPanelItemStyleInfo)this.GetValue(StatusBarAdvStyleInfoStore.StatusBarPanelItemStyleProperty);
            }
            set
            {
                this.SetValue(StatusBarAdvStyleInfoStore.StatusBarPanelItemStyleProperty, value);
            }
        }
        #endregion
        #region Protected Methods

        public override Syncfusion.Styles.StyleInfoSubObjectIdentity CreateSubObjectIdentity(Syncfusion.Styles.StyleInfoProperty sip)
        {
            // Gives a nested style object an identity that records this style as its owner and sip
            // as the property holding it.
            return new StatusBarAdvInfoSubObjectIdentity(this, sip);
        } 
        #endregion
        #region Protected Overrides
        protected override Syncfusion.Styles.StyleInfoBase GetDefaultStyle()
        {
            // Lets the base class fall back to the shared DefaultStyle instance.
            return DefaultStyle;
        }
        #endregion

        #region ShouldSerialize Methods

        /// <summary>
        /// The WinForms designer finds ShouldSerialize&lt;Name&gt; methods by naming convention,
        /// even private ones. Returning Store.HasValue means only values set on this style are
        /// written, not values taken from DefaultStyle.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            return Store.HasValue(StatusBarAdvStyleInfoStore.FontProperty);
        }

        private bool ShouldSerializeGripImage()
        {
            // Uses the same store test for the internal GripImage.
            return Store.HasValue(StatusBarAdvStyleInfoStore.GripImageProperty);
        }


        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(StatusBarAdvStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeBorderThickness()
        {
            return Store.HasValue(StatusBarAdvStyleInfoStore.BorderThicknessProperty);
        }


        private bool ShouldSerializeDisabledBorderColor()
        {
            return Store.HasValue(StatusBarAdvStyleInfoStore.DisabledBorderColorProperty);
        }


        private bool ShouldSerializeForeColor()
        {
            return Store.HasValue(StatusBarAdvStyleInfoStore.ForeColorProperty);
        }


        private bool ShouldSerializeDisabledForeColor()
        {
            return Store.HasValue(StatusBarAdvStyleInfoStore.DisabledForeColorProperty);
        }


        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(StatusBarAdvStyleInfoStore.BackColorProperty);
        }


        private bool ShouldSerializeDisabledBackColor()
        {
            return Store.HasValue(StatusBarAdvStyleInfoStore.DisabledBackColorProperty);
        }


        private bool ShouldSerializeSizeGripColor()
        {
            return Store.HasValue(StatusBarAdvStyleInfoStore.SizeGripColorProperty);
        }


        private bool ShouldSerializeDisabledSizeGripColor()
        {
            return Store.HasValue(StatusBarAdvStyleInfoStore.DisabledSizeGripColorProperty);
        }
        /// <summary>
        /// Checks only whether the nested panel-item style object is held in this store, not which
        /// values that object holds.
        /// </summary>
        private bool ShouldSerializeStatusBarPanelItemStyle()
        {
            return Store.HasValue(StatusBarAdvStyleInfoStore.StatusBarPanelItemStyleProperty);
        }
        #endregion
    }
}
