/*
 * Exposes the range slider's appearance as typed properties over a RangeSliderStyleInfoStore: each
 * getter reads its value through GetValue with the matching static StyleInfoProperty key and casts
 * it, and each setter writes it back through SetValue. One lazily built DefaultStyle holds the
 * preset colors and font and is handed to the base class through GetDefaultStyle. The constructors
 * only decide whether an identity and an existing store are passed on, creating a fresh store when
 * none is given. The private ShouldSerialize methods tell the designer to persist only values set
 * in this style's own store.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Forms;
using Syncfusion.Styles;
using Syncfusion.Runtime.Serialization;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Defines the shape and color for rendering certain RangeSlider elements.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class RangeSliderVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Backing field for DefaultStyle; it stays null until that property is first read, then
        /// holds the one instance every caller shares.
        /// </summary>
        private static RangeSliderVisualStyle defaultStyle;

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the RangeSliderVisualStyle class.
        /// </summary>
        public RangeSliderVisualStyle()
            : base(new RangeSliderStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the RangeSliderVisualStyle class with a style info store.
        /// </summary>
        public RangeSliderVisualStyle(RangeSliderStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Initializes a new instance of the RangeSliderVisualStyle class with a style info identity.
        /// </summary>
        public RangeSliderVisualStyle(RangeSliderStyleInfoIdentity identity)
            : base(identity, new RangeSliderStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the RangeSliderVisualStyle class with a specified style info identity
        /// and a style info store.
        /// </summary>
        public RangeSliderVisualStyle(RangeSliderStyleInfoIdentity identity, RangeSliderStyleInfoStore store)
            : base(identity, store)
        {
        }
        #endregion

        #region Members
        /// <summary>
        /// Built on first access and cached in defaultStyle, so each later read returns the same
        /// object, and any change made to its properties is seen by all code that reads it.
        /// </summary>
        public static RangeSliderVisualStyle DefaultStyle
        {
            get
            {
                // Only the first read fills in the colors and font; on later reads the check fails
                // and the cached instance is returned directly.
                if (defaultStyle == null)
                {
                    // The parameterless constructor gives the default its own new store, and the
                    // assignments below go through the ordinary setters, so HasValue is true for
                    // each of these keys in that store.
                    defaultStyle = new RangeSliderVisualStyle();

                    defaultStyle.ChannelColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.DisabledChannelColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.ThumbColor = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.DisabledThumbColor = ColorTranslator.FromHtml("#ABABAB");
                    // Pressed and hover thumb get the same value here, so the two states look
                    // alike until one of them is changed.
                    defaultStyle.PressedThumbColor = ColorTranslator.FromHtml("#005a9e");                  
                    defaultStyle.ThumbHoverColor = ColorTranslator.FromHtml("#005a9e");
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledForeColor = ColorTranslator.FromHtml("#ABABAB");
                    // The tick color reuses the disabled thumb value, and the disabled tick color
                    // reuses the channel value.
                    defaultStyle.TickColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.DisabledTickColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.RangeColor = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.DisabledRangeColor = ColorTranslator.FromHtml("#ABABAB");

                    // 8 point Regular; when the family override in the Font getter applies, only
                    // this size and style are kept.
                    defaultStyle.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular);
                }
                return defaultStyle;
            }
        }

        [System.ComponentModel.Description("Gets or sets the font used to draw the labels in RangeSlider")]
        [ThemeStudio]
        public Font Font
        {
            get
            {
                // Both conditions must hold; otherwise the stored font is returned unchanged by
                // the else branch.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    // Creates a new Font on every read, taking the family from FontHelper and the
                    // size and style from the stored font: a stored 8 pt Regular font with an
                    // override family set yields that family at 8 pt Regular. The stored value is
                    // fetched twice with an as cast, so if GetValue yields null or something other
                    // than a Font, reading Size throws.
                    return new Font(FontHelper.FontFamily, (this.GetValue(RangeSliderStyleInfoStore.FontProperty) as Font).Size, (this.GetValue(RangeSliderStyleInfoStore.FontProperty) as Font).Style);
                }
                else
                {
                    return (Font)this.GetValue(RangeSliderStyleInfoStore.FontProperty);
                }
            }
            // Writing a value puts it in this style's store, which makes ShouldSerializeFont
            // return true from then on.
            set { this.SetValue(RangeSliderStyleInfoStore.FontProperty, value); }
        }

        [System.ComponentModel.Description("Gets or sets the color used to draw the range of RangeSlider")]
        [ThemeStudio]
        public Color RangeColor
        {
            // Each Color getter unboxes the stored value with a direct cast, so a null result from
            // GetValue throws instead of giving Color.Empty.
            get { return (Color)this.GetValue(RangeSliderStyleInfoStore.RangeColorProperty); }
            set { this.SetValue(RangeSliderStyleInfoStore.RangeColorProperty, value); }
        }

        /// <summary>
        /// Disabled colors use their own keys, so setting RangeColor leaves DisabledRangeColor as
        /// it was.
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the color used to draw the range of RangeSlider in disabled state")]
        [ThemeStudio]
        public Color DisabledRangeColor
        {
            get { return (Color)this.GetValue(RangeSliderStyleInfoStore.DisabledRangeColorProperty); }
            set { this.SetValue(RangeSliderStyleInfoStore.DisabledRangeColorProperty, value); }
        }

        [System.ComponentModel.Description("Gets or sets the foreground color of labels in RangeSlider")]
        [ThemeStudio]
        public Color ForeColor
        {
            get { return (Color)this.GetValue(RangeSliderStyleInfoStore.ForeColorProperty); }
            set { this.SetValue(RangeSliderStyleInfoStore.ForeColorProperty, value); }
        }

        [System.ComponentModel.Description("Gets or sets the foreground color of labels in RangeSlider in disabled state")]
        [ThemeStudio]
        public Color DisabledForeColor
        {
            get { return (Color)this.GetValue(RangeSliderStyleInfoStore.DisabledForeColorProperty); }
            set { this.SetValue(RangeSliderStyleInfoStore.DisabledForeColorProperty, value); }
        }
        
        /// <summary>
        /// The channel is the track behind the range; it has a normal and a disabled key like the
        /// range and tick colors.
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the color used to draw the channel of RangeSlider")]
        [ThemeStudio]
        public Color ChannelColor
        {
            get { return (Color)this.GetValue(RangeSliderStyleInfoStore.ChannelColorProperty); }
            set { this.SetValue(RangeSliderStyleInfoStore.ChannelColorProperty, value); }
        }

        [System.ComponentModel.Description("Gets or sets the color used to draw the channel of RangeSlider in disabled state")]
        [ThemeStudio]
        public Color DisabledChannelColor
        {
            get { return (Color)this.GetValue(RangeSliderStyleInfoStore.DisabledChannelColorProperty); }
            set { this.SetValue(RangeSliderStyleInfoStore.DisabledChannelColorProperty, value); }
        }

        [System.ComponentModel.Description("Gets or sets the color used to draw the tick in RangeSlider")]
        [ThemeStudio]
        public Color TickColor
        {
            get { return (Color)this.GetValue(RangeSliderStyleInfoStore.TickColorProperty); }
            set { this.SetValue(RangeSliderStyleInfoStore.TickColorProperty, value); }
        }

        [System.ComponentModel.Description("Gets or sets the color used to draw the tick in RangeSlider in disabled state")]
        [ThemeStudio]
        public Color DisabledTickColor
        {
            get { return (Color)this.GetValue(RangeSliderStyleInfoStore.DisabledTickColorProperty); }
            set { this.SetValue(RangeSliderStyleInfoStore.DisabledTickColorProperty, value); }
        }
        /// <summary>
        /// The thumb has four keys in all: this one plus pressed, hover and disabled.
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the color used to draw the thumb of RangeSlider")]
        [ThemeStudio]
        public Color ThumbColor
        {
            get { return (Color)this.GetValue(RangeSliderStyleInfoStore.ThumbColorProperty); }
            set { this.SetValue(RangeSliderStyleInfoStore.ThumbColorProperty, value); }
        }

        [System.ComponentModel.Description("Gets or sets the color used to draw the thumb of RangeSlider in pressed state")]
        [ThemeStudio]
        public Color PressedThumbColor
        {
            get { return (Color)this.GetValue(RangeSliderStyleInfoStore.PressedThumbColorProperty); }
            set { this.SetValue(RangeSliderStyleInfoStore.PressedThumbColorProperty, value); }
        }

        [System.ComponentModel.Description("Gets or sets the color used to draw the thumb of RangeSlider in hover state")]
        [ThemeStudio]
        public Color ThumbHoverColor
        {
            get { return (Color)this.GetValue(RangeSliderStyleInfoStore.ThumbHoverColorProperty); }
            set { this.SetValue(RangeSliderStyleInfoStore.ThumbHoverColorProperty, value); }
        }

        [System.ComponentModel.Description("Gets or sets the color used to draw the thumb of RangeSlider in disabled state")]
        [ThemeStudio]
        public Color DisabledThumbColor
        {
            get { return (Color)this.GetValue(RangeSliderStyleInfoStore.DisabledThumbColorProperty); }
            set { this.SetValue(RangeSliderStyleInfoStore.DisabledThumbColorProperty, value); }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Hands the shared DefaultStyle to VisualStyleBase; every RangeSliderVisualStyle gets the
        /// same instance back.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return RangeSliderVisualStyle.DefaultStyle;
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Designer serialization finds private ShouldSerializeX methods by name through
        /// reflection; each here returns true only when the matching property has a value in this
        /// instance's own store, so unset properties are left out of generated code.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            return Store.HasValue(RangeSliderStyleInfoStore.FontProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return Store.HasValue(RangeSliderStyleInfoStore.ForeColorProperty);
        }

        private bool ShouldSerializeDisabledForeColor()
        {
            return Store.HasValue(RangeSliderStyleInfoStore.DisabledForeColorProperty);
        }
      
        private bool ShouldSerializeRangeColor()
        {
            return Store.HasValue(RangeSliderStyleInfoStore.RangeColorProperty);
        }

        private bool ShouldSerializeDisabledRangeColor()
        {
            return Store.HasValue(RangeSliderStyleInfoStore.DisabledRangeColorProperty);
        }
        
        /// <summary>
        /// Tests whether a value is present, not what it is, so an explicitly set color equal to
        /// the default still counts.
        /// </summary>
        private bool ShouldSerializeTickColor()
        {
            return Store.HasValue(RangeSliderStyleInfoStore.TickColorProperty);
        }

        private bool ShouldSerializeDisabledTickColor()
        {
            return Store.HasValue(RangeSliderStyleInfoStore.DisabledTickColorProperty);
        }        

        private bool ShouldSerializeChannelColor()
        {
            return Store.HasValue(RangeSliderStyleInfoStore.ChannelColorProperty);
        }

        private bool ShouldSerializeDisabledChannelColor()
        {
            return Store.HasValue(RangeSliderStyleInfoStore.DisabledChannelColorProperty);
        }

        /// <summary>
        /// Same check as the others, keyed on ThumbColorProperty; the pressed, hover and disabled
        /// thumb colors are judged separately below.
        /// </summary>
        private bool ShouldSerializeThumbColor()
        {
            return Store.HasValue(RangeSliderStyleInfoStore.ThumbColorProperty);
        }

        private bool ShouldSerializeDisabledThumbColor()
        {
            return Store.HasValue(RangeSliderStyleInfoStore.DisabledThumbColorProperty);
        }

        private bool ShouldSerializeThumbHoverColor()
        {
            return Store.HasValue(RangeSliderStyleInfoStore.ThumbHoverColorProperty);
        }

        /// <summary>
        /// Checks only this store, so a style whose pressed color was set explicitly to the default
        /// value is still serialized.
        /// </summary>
        private bool ShouldSerializePressedThumbColor()
        {
            return Store.HasValue(RangeSliderStyleInfoStore.PressedThumbColorProperty);
        }
        #endregion
    }
}
