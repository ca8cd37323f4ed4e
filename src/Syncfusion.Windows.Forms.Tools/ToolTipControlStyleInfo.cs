/*
 * Exposes nine tooltip appearance values, six colors and three fonts, as typed properties over a
 * ToolTipControlStyleInfoStore, reading and writing through GetValue and SetValue keyed by that
 * store's static StyleInfoProperty fields. A lazily built DefaultStyle holds a full set of values
 * and is handed to the base class through GetDefaultStyle. Font getters can swap in a global font
 * family from FontHelper while keeping the stored size and style. Private ShouldSerialize methods
 * tie designer persistence to whether the store holds an explicit value.
 */
using System.Drawing;
using System.ComponentModel;
using Syncfusion.Windows.Forms;
using Syncfusion.WinForms.Theme;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The converter lets a property grid show this object as an expandable node with its
    /// properties listed beneath it.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ToolTipControlStyleInfo : StyleInfoSubObjectBase
    {
        #region Constructors
        /// <summary>
        /// Builds its own empty store and has no identity; DefaultStyle is created this way.
        /// </summary>
        public ToolTipControlStyleInfo()
            : base(new ToolTipControlStyleInfoStore())
        {
        }

        /// <summary>
        /// Attaches the style to an identity while still creating a fresh store of the tooltip
        /// store type.
        /// </summary>
        public ToolTipControlStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new ToolTipControlStyleInfoStore())
           {
           }
        

        /// <summary>
        /// Uses the caller's store as given, so its type is up to the caller.
        /// </summary>
        public ToolTipControlStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
            {
           }
        #endregion

        /// <summary>
        /// Cache for DefaultStyle; null until the getter's first read.
        /// </summary>
        private static ToolTipControlStyleInfo defaultStyle = null;

        /// <summary>
        /// Built on first read and then reused, so all callers share one instance and its three
        /// Font objects; changing a value on it changes what later readers get.
        /// </summary>
        public static ToolTipControlStyleInfo DefaultStyle
        {
            get
            {

                if (defaultStyle == null)
                {
                    defaultStyle = new ToolTipControlStyleInfo();
                    // All six colors come from hex strings through ColorTranslator.FromHtml;
                    // BorderColor and SeperatorColor use the same string, as do
                    // DescriptionForeColor and FooterForeColor.
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.SeperatorColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.HeaderForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.DescriptionForeColor = ColorTranslator.FromHtml("#6D6D6D");
                    defaultStyle.FooterForeColor = ColorTranslator.FromHtml("#6D6D6D");
                    // The header is bold at 8.25 points, while description and footer are regular
                    // at 7.25 points, one point smaller.
                    defaultStyle.HeaderFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
                    defaultStyle.DescriptionFont = new Font("Microsoft Sans Serif", 7.25f);
                    defaultStyle.FooterFont = new Font("Microsoft Sans Serif", 7.25f);
                }

                return defaultStyle;
            
            }
        }



        /// <summary>
        /// Each color getter casts the stored object straight to Color and each setter stores the
        /// value under the matching store property; only the six colors carry the ThemeStudio
        /// attribute, the fonts do not.
        /// </summary>
        [Description("Specifies the back color of the ToolTipControl.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]

        public System.Drawing.Color BackColor
        {
            get
            {
                return (System.Drawing.Color)GetValue(ToolTipControlStyleInfoStore.BackColorProperty);
            }
            set
            {
                SetValue(ToolTipControlStyleInfoStore.BackColorProperty, value);
            }
        }

        [Description("Specifies the header fore color of the ToolTipControl.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]

        public System.Drawing.Color HeaderForeColor
        {
            get
            {
                return (System.Drawing.Color)GetValue(ToolTipControlStyleInfoStore.HeaderForeColorProperty);
            }
            set
            {
                SetValue(ToolTipControlStyleInfoStore.HeaderForeColorProperty, value);
            }
        }

        [Description("Specifies the description fore color of the ToolTipControl.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]

        public System.Drawing.Color DescriptionForeColor
        {
            get
            {
                return (System.Drawing.Color)GetValue(ToolTipControlStyleInfoStore.DescriptionForeColorProperty);
            }
            set
            {
                SetValue(ToolTipControlStyleInfoStore.DescriptionForeColorProperty, value);
            }
        }

        [Description("Specifies the Footer fore color of the ToolTipControl.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]

        public System.Drawing.Color FooterForeColor
        {
            get
            {
                return (System.Drawing.Color)GetValue(ToolTipControlStyleInfoStore.FooterForeColorProperty);
            }
            set
            {
                SetValue(ToolTipControlStyleInfoStore.FooterForeColorProperty, value);
            }
        }

        [Description("Specifies the border color of the ToolTipControl.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]

        public System.Drawing.Color BorderColor
        {
            get
            {
                return (System.Drawing.Color)GetValue(ToolTipControlStyleInfoStore.BorderColorProperty);
            }
            set
            {
                SetValue(ToolTipControlStyleInfoStore.BorderColorProperty, value);
            }
        }

        [Description("Specifies the seperator color of the ToolTipControl.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]

        public System.Drawing.Color SeperatorColor
        {
            get
            {
                return (System.Drawing.Color)GetValue(ToolTipControlStyleInfoStore.SeperatorColorProperty);
            }
            set
            {
                SetValue(ToolTipControlStyleInfoStore.SeperatorColorProperty, value);
            }
        }

        /// <summary>
        /// The three font getters share one rule: when FontHelper allows overriding and supplies a
        /// family, the stored font's size and style are kept but the family is replaced, so a
        /// stored bold 8.25-point header comes back in that family, bold, at 8.25 points. Otherwise
        /// the stored Font object itself is returned.
        /// </summary>
        [Description("Specifies the header font of the SuperToolTip.")]
        public Font HeaderFont
        {
            get
            {
                if(FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    // Each read in this branch allocates a new Font instead of returning the
                    // stored one.
                    var font        = GetValue(ToolTipControlStyleInfoStore.HeaderFontProperty) as Font;
                    var fontFamily  = FontHelper.FontFamily;
                    return new Font(fontFamily, font.Size, font.Style);
                }

                return (Font)GetValue(ToolTipControlStyleInfoStore.HeaderFontProperty);
            }
            // The font is stored as given; the family override applies only on read, so the stored
            // value keeps its own family.
            set
            {
                SetValue(ToolTipControlStyleInfoStore.HeaderFontProperty, value);
            }
        }

        /// <summary>
        /// Same override rule as HeaderFont, applied to the description font.
        /// </summary>
        [Description("Specifies the description font of the SuperToolTip.")]
        public Font DescriptionFont
        {
            get
            {
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    var font        = GetValue(ToolTipControlStyleInfoStore.DescriptionFontProperty) as Font;
                    var fontFamily  = FontHelper.FontFamily;
                    return new Font(fontFamily, font.Size, font.Style);
                }

                return (Font)GetValue(ToolTipControlStyleInfoStore.DescriptionFontProperty);
            }
            set
            {
                SetValue(ToolTipControlStyleInfoStore.DescriptionFontProperty, value);
            }
        }

        /// <summary>
        /// Same override rule as HeaderFont, applied to the footer font.
        /// </summary>
        [Description("Specifies the footer font of the SuperToolTip.")]
        public Font FooterFont
        {
            get
            {
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    var font        = GetValue(ToolTipControlStyleInfoStore.FooterFontProperty) as Font;
                    var fontFamily  = FontHelper.FontFamily;
                    return new Font(fontFamily, font.Size, font.Style);
                }

                return (Font)GetValue(ToolTipControlStyleInfoStore.FooterFontProperty);
            }
            set
            {
                SetValue(ToolTipControlStyleInfoStore.FooterFontProperty, value);
            }
        }

        #region Base Style Members
        /// <summary>
        /// Supplies the shared DefaultStyle to the base class as this style's default.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return ToolTipControlStyleInfo.DefaultStyle;
        }
        #endregion

        #region Serialization Support

        /// <summary>
        /// Follows the ShouldSerialize naming that designers find by reflection: each of these
        /// methods returns true only when the store holds an explicit value for its property, so
        /// values never set on this object are not written out.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(ToolTipControlStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(ToolTipControlStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeDescriptionFont()
        {
            return Store.HasValue(ToolTipControlStyleInfoStore.DescriptionFontProperty);
        }

        private bool ShouldSerializeDescriptionForeColor()
        {
            return Store.HasValue(ToolTipControlStyleInfoStore.DescriptionForeColorProperty);
        }

        private bool ShouldSerializeFooterFont()
        {
            return Store.HasValue(ToolTipControlStyleInfoStore.FooterFontProperty);
        }

        private bool ShouldSerializeFooterForeColor()
        {
            return Store.HasValue(ToolTipControlStyleInfoStore.FooterForeColorProperty);
        }

        private bool ShouldSerializeHeaderFont()
        {
            return Store.HasValue(ToolTipControlStyleInfoStore.HeaderFontProperty);
        }

        private bool ShouldSerializeHeaderForeColor()
        {
            return Store.HasValue(ToolTipControlStyleInfoStore.HeaderForeColorProperty);
        }

        private bool ShouldSerializeSeperatorColor()
        {
            return Store.HasValue(ToolTipControlStyleInfoStore.SeperatorColorProperty);
        }

        #endregion Serialization Support
    }
}
