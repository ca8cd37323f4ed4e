/*
 * Holds the colors of the split button's main button part, as a background and a text color for
 * each of the normal, pressed, hover, focused and disabled states. Every property reads or writes
 * one StyleInfoProperty of SplitButtonStyleInfoStore through GetValue and SetValue. A lazily built
 * static DefaultStyle is handed to the base class as the default. The object is exposed as a
 * nested style of SplitButtonAdvVisualStyle, the identity-taking constructors let it be attached
 * to an owner, and the private ShouldSerialize methods let the designer omit colors that were
 * never set.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Runtime.Serialization.Formatters.Binary;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;


namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The converter lets a property grid expand this nested style in place under its owner.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SplitButtonStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Cached instance shared by every caller of DefaultStyle, including
        /// SplitButtonAdvVisualStyle.DefaultStyle.
        /// </summary>
        private static SplitButtonStyleInfo defaultStyle;

        /// <summary>
        /// Starts with a fresh, empty store and no identity.
        /// </summary>
        public SplitButtonStyleInfo()
            : base(new SplitButtonStyleInfoStore())
        {
        }

        /// <summary>
        /// Takes the identity that links it to an owning style, with a new empty store.
        /// </summary>
        public SplitButtonStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new SplitButtonStyleInfoStore())
        {
        }

        /// <summary>
        /// Accepts any StyleInfoStore; the getters read SplitButtonStyleInfoStore properties from
        /// it.
        /// </summary>
        public SplitButtonStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>Creates a default SplitButtonStyleInfo </summary>
        public static SplitButtonStyleInfo DefaultStyle
        {
            get
            {
                // Built once on first read. All ten colors are set, so the default has a back and
                // a fore color for every state.
                if (defaultStyle == null)
                {
                    defaultStyle = new SplitButtonStyleInfo();
                    // Colors are parsed from HTML hex strings, and each assignment goes through
                    // SetValue into the default instance's own store.
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#F2F2F2");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#F2F2F2");
                    defaultStyle.HoverBackColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.PressedBackColor = ColorTranslator.FromHtml("#CCCCCC");
                    defaultStyle.FocusedBackColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#333333");
                    // Pressed and focused text use the named Color.Black rather than a parsed hex
                    // value.
                    defaultStyle.PressedForeColor = Color.Black;
                    defaultStyle.HoverForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.DisabledForeColor = ColorTranslator.FromHtml("#CCCCCC");
                    defaultStyle.FocusedForeColor = Color.Black ;
                }

                return defaultStyle;
            }
        }

        #region BackColor
        ///<summary>
        ///Specifies the <see cref="BackColorProperty">BackColor</see> of the SplitButton.
        ///</summary>
        [Description("Specifies the back color of the button.")]
        [ThemeStudio]
        public Color BackColor
        {
            get
            {
                // Each getter casts straight to Color, so any value stored under these keys must
                // be a Color.
                return (Color)GetValue(SplitButtonStyleInfoStore.BackColorProperty);
            }
            set
            {
                SetValue(SplitButtonStyleInfoStore.BackColorProperty, value);
            }
        }
        #endregion
        #region PressedBackColor
        ///<summary>
        ///Specifies the <see cref="PressedBackColorProperty">PressedBackColor</see> of the SplitButton.
        ///</summary>
        [Description("Specifies the pressed back color of the button.")]
        [ThemeStudio]
        public Color PressedBackColor
        {
            get
            {
                return (Color)GetValue(SplitButtonStyleInfoStore.PressedBackColorProperty);
            }
            set
            {
                SetValue(SplitButtonStyleInfoStore.PressedBackColorProperty, value);
            }
        }
        #endregion
        #region HoverBackColor
        ///<summary>
        ///Specifies the <see cref="HoverBackColorProperty">HoverBackColor</see> of the SplitButton.
        ///</summary>
        [Description("Specifies the hover back color of the button.")]
        [ThemeStudio]
        public Color HoverBackColor
        {
            // In DefaultStyle the hover and focused backgrounds come from the same hex string, and
            // the pressed background from a different one.
            get
            {
                return (Color)GetValue(SplitButtonStyleInfoStore.HoverBackColorProperty);
            }
            set
            {
                SetValue(SplitButtonStyleInfoStore.HoverBackColorProperty, value);
            }
        }
        #endregion
        #region FocusedBackColor
        ///<summary>
        ///Specifies the <see cref="FocusedBackColorProperty">FocusedBackColor</see> of the SplitButton.
        ///</summary>
        [Description("Specifies the pressed fore color of the button.")]
        [ThemeStudio]
        public Color FocusedBackColor
        {
            get
            {
                return (Color)GetValue(SplitButtonStyleInfoStore.FocusedBackColorProperty);
            }
            set
            {
                SetValue(SplitButtonStyleInfoStore.FocusedBackColorProperty, value);
            }
        }
        #endregion
        #region DisabledBackColor
        ///<summary>
        ///Specifies the <see cref="DisabledBackColorProperty">DisabledBackColor</see> of the SplitButton.
        ///</summary>
        [Description("Specifies the disabled back color of the button.")]
        [ThemeStudio]
        public Color DisabledBackColor
        {
            // In DefaultStyle this is parsed from the same string as BackColor, so the default
            // disabled background equals the normal one.
            get
            {
                return (Color)GetValue(SplitButtonStyleInfoStore.DisabledBackColorProperty);
            }
            set
            {
                SetValue(SplitButtonStyleInfoStore.DisabledBackColorProperty, value);
            }
        }
        #endregion
        #region ForeColor
        ///<summary>
        ///Specifies the <see cref="ForeColorProperty">ForeColor</see> of the SplitButton.
        ///</summary>
        [Description("Specifies the fore color of the button.")]
        [ThemeStudio]
        public Color ForeColor
        {
            // In DefaultStyle the normal and hover text colors come from the same hex string,
            // while disabled text uses the same string as the pressed background.
            get
            {
                return (Color)GetValue(SplitButtonStyleInfoStore.ForeColorProperty);
            }
            set
            {
                SetValue(SplitButtonStyleInfoStore.ForeColorProperty, value);
            }
        }
        #endregion
        #region PressedForeColor
        ///<summary>
        ///Specifies the <see cref="PressedForeColorProperty">PressedForeColor</see> of the SplitButton.
        ///</summary>
        [Description("Specifies the pressed fore color of the button.")]
        [ThemeStudio]
        public Color PressedForeColor
        {
            // Shares its default value, Color.Black, with FocusedForeColor.
            get
            {
                return (Color)GetValue(SplitButtonStyleInfoStore.PressedForeColorProperty);
            }
            set
            {
                SetValue(SplitButtonStyleInfoStore.PressedForeColorProperty, value);
            }
        }
        #endregion
        #region  FocusedForeColor
        ///<summary>
        ///Specifies the <see cref="FocusedForeColorProperty">FocusedForeColor</see> of the SplitButton.
        ///</summary>
        [Description("Specifies the pressed fore color of the button.")]
        [ThemeStudio]
        public Color FocusedForeColor
        {
            get
            {
                return (Color)GetValue(SplitButtonStyleInfoStore.FocusedForeColorProperty);
            }
            set
            {
                SetValue(SplitButtonStyleInfoStore.FocusedForeColorProperty, value);
            }
        }
        #endregion
        #region HoverForeColor
        /// <summary>
        ///Specifies the <see cref="HoverForeColorProperty">HoverForeColor</see> of the SplitButton.
        ///</summary>
        [Description("Specifies the hover fore color of the button.")]
        [ThemeStudio]
        public Color HoverForeColor
        {
            get
            {
                return (Color)GetValue(SplitButtonStyleInfoStore.HoverForeColorProperty);
            }
            set
            {
                SetValue(SplitButtonStyleInfoStore.HoverForeColorProperty, value);
            }
        }
        #endregion
        #region DisabledForeColor
        ///<summary>
        ///Specifies the <see cref="DisabledForeColorProperty">DisabledForeColor</see> of the SplitButton.
        ///</summary>
        [Description("Specifies the disabled fore color of the button.")]
        [ThemeStudio]
        public Color DisabledForeColor
        {
            get
            {
                return (Color)GetValue(SplitButtonStyleInfoStore.DisabledForeColorProperty);
            }
            set
            {
                SetValue(SplitButtonStyleInfoStore.DisabledForeColorProperty, value);
            }
        }
        #endregion


        /// <summary>
        /// Called by the base class to get the default; returning the cached DefaultStyle means
        /// every SplitButtonStyleInfo shares one default object.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return SplitButtonStyleInfo.DefaultStyle;
        }

        /// <summary>
        /// Designer serialization finds these by name. Each reports whether the store holds an
        /// explicit value for the matching color, so colors left at the default are not written
        /// out.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return this.Store.HasValue(SplitButtonStyleInfoStore.BackColorProperty);
        }
        private bool ShouldSerializeHoverBackColor()
        {
            return this.Store.HasValue(SplitButtonStyleInfoStore.HoverBackColorProperty);
        }

        private bool ShouldSerializeFocusedBackColor()
        {
            return this.Store.HasValue(SplitButtonStyleInfoStore.FocusedBackColorProperty);
        }
        private bool ShouldSerializePressedBackColor()
        {
            return this.Store.HasValue(SplitButtonStyleInfoStore.PressedBackColorProperty);
        }

        private bool ShouldSerializeDisabledBackColor()
        {
            return this.Store.HasValue(SplitButtonStyleInfoStore.DisabledBackColorProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return this.Store.HasValue(SplitButtonStyleInfoStore.ForeColorProperty);
        }
        private bool ShouldSerializeHoverForeColor()
        {
            return this.Store.HasValue(SplitButtonStyleInfoStore.HoverForeColorProperty);
        }

        private bool ShouldSerializeFocusedForeColor()
        {
            return this.Store.HasValue(SplitButtonStyleInfoStore.FocusedForeColorProperty);
        }
        private bool ShouldSerializePressedForeColor()
        {
            return this.Store.HasValue(SplitButtonStyleInfoStore.PressedForeColorProperty);
        }

        private bool ShouldSerializeDisabledForeColor()
        {
            return this.Store.HasValue(SplitButtonStyleInfoStore.DisabledForeColorProperty);
        }



    }
}
