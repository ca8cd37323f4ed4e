using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Specifies the visual style of the <see cref="ProgressBarAdv"/> control.
	/// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ProgressBarAdvVisualStyle : VisualStyleBase
    {
       
        /// <summary>
        /// This is one instance shared across the process. It is created on first access to
        /// DefaultStyle and never replaced, so a change made to it shows in every
        /// ProgressBarAdvVisualStyle that falls back to it.
        /// </summary>
        private static ProgressBarAdvVisualStyle defaultStyle = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressBarAdvVisualStyle"/> class.
        /// </summary>
        public ProgressBarAdvVisualStyle()
            : base(new ProgressBarAdvStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressBarAdvVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">The progress base style info identity.</param>
        public ProgressBarAdvVisualStyle(ProgressBarAdvStyleInfoIdentity identity)
            : base (identity, new ProgressBarAdvStyleInfoStore())
        {
        }


        /// <summary>
        /// Gets the default styles.
        /// </summary>
        public static ProgressBarAdvVisualStyle DefaultStyle
        {
            get
            {
                // The defaults are filled in only on the first access. Later reads return the same
                // object with whatever values it holds then.
                if (defaultStyle == null)
                {
                    defaultStyle = new ProgressBarAdvVisualStyle();
                    // ColorTranslator.FromHtml parses "#RRGGBB" into an opaque colour. For
                    // example, "#D2D2D2" gives R = G = B = 210 with alpha 255.
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#D2D2D2"); 
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.DisabledBorderColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444");
                    // "#0078d4" gives R = 0, G = 120, B = 212. Hex case does not matter to
                    // FromHtml.
                    defaultStyle.FillColor = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.DisabledFillColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.DisabledForeColor = ColorTranslator.FromHtml("#808080");
                    // This is 8.25 points, the Font constructor's default unit. The Font getter
                    // keeps this size and style even when the theme swaps the family.
                    defaultStyle.Font = new Font("Microsoft Sans Serif", 8.25f);
                    defaultStyle.BorderThickness = 1;
                    defaultStyle.FillPadding = 0;

               }
                return defaultStyle;
            }
        }


        /// <summary>
        /// Gets or sets font used to draw the progress value of the <see cref="ProgressBarAdv"/> control.
        /// </summary>
        [Description("Gets or sets font used to draw the progress value of the ProgressBarAdv control.")]
        public Font Font
        {
            get
            {
                // When the theme helper allows a font family override and supplies one, a new Font
                // is built on every read. It takes the helper's family and keeps the stored size
                // and style. For example, a stored 8.25pt Regular font comes back as the helper's
                // family at 8.25pt Regular. Callers therefore never get the stored Font instance
                // itself on this path.
                if (Syncfusion.WinForms.Theme.FontHelper.CanOverrideFontFamily)
                {
                    // The stored value is read twice and cast with "as". If no Font is found for
                    // FontProperty, the Size access throws instead of returning null.
                    if (Syncfusion.WinForms.Theme.FontHelper.FontFamily != null)
                        return new Font(Syncfusion.WinForms.Theme.FontHelper.FontFamily, (GetValue(ProgressBarAdvStyleInfoStore.FontProperty) as Font).Size, (GetValue(ProgressBarAdvStyleInfoStore.FontProperty) as Font).Style);

                }
                // Without the theme override, the stored Font is returned as it is, and the same
                // instance is shared with whoever set it.
                return (Font)GetValue(ProgressBarAdvStyleInfoStore.FontProperty);
            }
            set
            {
                SetValue(ProgressBarAdvStyleInfoStore.FontProperty, value);
            }

        }

        /// <summary>
        /// Gets or sets an integer value that describes the thickness of the ProgressBarAdv border.
        /// </summary>
        [Description("Gets or sets an integer value that describes the thickness of the ProgressBarAdv border.")]
        public int BorderThickness
        {
            get
            {
                // This is an unboxing cast, so the stored value must be exactly an int.
                // BorderThicknessProperty is registered with typeof(int) for that reason.
                return (int)GetValue(ProgressBarAdvStyleInfoStore.BorderThicknessProperty);
            }
            set
            {
                SetValue(ProgressBarAdvStyleInfoStore.BorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets an integer value that describes the amount of space between a progress rectangle and its element border.
        /// </summary>
        [Description("Gets or sets an integer value that describes the amount of space between a progress rectangle and its element border.")]
        public int FillPadding
        {
            get
            {
                return (int)GetValue(ProgressBarAdvStyleInfoStore.FillPaddingProperty);
            }
            set
            {
                SetValue(ProgressBarAdvStyleInfoStore.FillPaddingProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the <see cref="ProgressBarAdv"/> control.
        /// </summary>
        [Description("Gets or sets the background color of the ProgressBarAdv control.")]
        [Syncfusion.WinForms.Theme.ThemeStudioAttribute()]
        public Color BackColor
        {
            get
            {
                return (Color)GetValue(ProgressBarAdvStyleInfoStore.BackColorProperty);
            }
            set
            {
                SetValue(ProgressBarAdvStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the <see cref="ProgressBarAdv"/> control in disabled state.
        /// </summary>
        [Description("Gets or sets the background color of the ProgressBarAdv control in disabled state.")]
        [Syncfusion.WinForms.Theme.ThemeStudioAttribute()]
        public Color DisabledBackColor
        {
            get
            {
                return (Color)GetValue(ProgressBarAdvStyleInfoStore.DisabledBackColorProperty);
            }
            set
            {
                SetValue(ProgressBarAdvStyleInfoStore.DisabledBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the fore color value used to draw the text of <see cref="ProgressBarAdv"/> control.
        /// </summary>
        [Description("Gets or sets the fore color value used to draw the text of ProgressBarAdv control.")]
        [Syncfusion.WinForms.Theme.ThemeStudioAttribute()]
        public Color ForeColor
        {
            get
            {
                return (Color)GetValue(ProgressBarAdvStyleInfoStore.ForeColorProperty);
            }
            set
            {
                SetValue(ProgressBarAdvStyleInfoStore.ForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the progress fill color value used to draw the progress rectangle of <see cref="ProgressBarAdv"/> control.
        /// </summary>
        [Description("Gets or sets the progress fill color value used to draw the progress rectangle of ProgressBarAdv control.")]
        [Syncfusion.WinForms.Theme.ThemeStudioAttribute()]
        public Color FillColor
        {
            get
            {
                return (Color)GetValue(ProgressBarAdvStyleInfoStore.FillColorProperty);
            }
            set
            {
                SetValue(ProgressBarAdvStyleInfoStore.FillColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the progress fill color value used to draw the progress rectangle of <see cref="ProgressBarAdv"/> control in disabled state.
        /// </summary>
        [Description("Gets or sets the progress fill color value used to draw the progress rectangle of ProgressBarAdv control in disabled state.")]
        [Syncfusion.WinForms.Theme.ThemeStudioAttribute()]
        public Color DisabledFillColor
        {
            get
            {
                return (Color)GetValue(ProgressBarAdvStyleInfoStore.DisabledFillColorProperty);
            }
            set
            {
                SetValue(ProgressBarAdvStyleInfoStore.DisabledFillColorProperty, value);
            }
        }

        [Description("Gets or sets the border color used to draw the border of ProgressBarAdv control in disabled state.")]
        [Syncfusion.WinForms.Theme.ThemeStudioAttribute()]
        public Color DisabledBorderColor
        {
            get
            {
                return (Color)GetValue(ProgressBarAdvStyleInfoStore.DisabledBorderColorProperty);
            }
            set
            {
                SetValue(ProgressBarAdvStyleInfoStore.DisabledBorderColorProperty, value);
            }
        }


        /// <summary>
        /// Gets or sets the foreground color used to draw the text of the <see cref="ProgressBarAdv"/> control to in disabled state.
        /// </summary>
        [Description("Gets or sets the foreground color used to draw the text of the ProgressBarAdv control to in disabled state.")]
        [Syncfusion.WinForms.Theme.ThemeStudioAttribute()]
        public Color DisabledForeColor
        {
            get
            {
                return (Color)GetValue(ProgressBarAdvStyleInfoStore.DisabledForeColorProperty);
            }
            set
            {
                SetValue(ProgressBarAdvStyleInfoStore.DisabledForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border color used to draw the border of the <see cref="ProgressBarAdv"/> control in default state.
        /// </summary>
        [Description("Gets or sets the color used to draw the border of the ProgressBarAdv control in default state.")]
        [Syncfusion.WinForms.Theme.ThemeStudioAttribute()]
        public Color BorderColor
        {
            get
            {
                return (Color)GetValue(ProgressBarAdvStyleInfoStore.BorderColorProperty);
            }
            set
            {
                SetValue(ProgressBarAdvStyleInfoStore.BorderColorProperty, value);
            }
        }

        /// <summary>
        /// Overrides the protected ProgressBarAdvVisualStyle.GetDefaultStyle method.
        /// </summary>
        /// <returns>The default progressbaradv's StyleInfo style.</returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // All instances share this single static default style rather than building their own.
            return DefaultStyle;
        }

        #region SerializeMethods

        /// <summary>
        /// The Windows Forms designer finds ShouldSerialize methods by name through reflection,
        /// even private ones. Only values set on this instance's store are written, and values that
        /// come from DefaultStyle are left out.
        /// </summary>
        private bool ShouldSerializeBorderThickness()
        {
            return Store.HasValue(ProgressBarAdvStyleInfoStore.BorderThicknessProperty);
        }

        private bool ShouldSerializeFillPadding()
        {
            return Store.HasValue(ProgressBarAdvStyleInfoStore.FillPaddingProperty);
        }

        private bool ShouldSerializeFont()
        {
            return Store.HasValue(ProgressBarAdvStyleInfoStore.FontProperty);
        }

        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(ProgressBarAdvStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeDisabledBackColor()
        {
            return Store.HasValue(ProgressBarAdvStyleInfoStore.DisabledBackColorProperty);
        }

        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(ProgressBarAdvStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeDisabledBorderColor()
        {
            return Store.HasValue(ProgressBarAdvStyleInfoStore.DisabledBorderColorProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return Store.HasValue(ProgressBarAdvStyleInfoStore.ForeColorProperty);
        }

        private bool ShouldSerializeDisabledForeColor()
        {
            return Store.HasValue(ProgressBarAdvStyleInfoStore.DisabledForeColorProperty);
        }

        private bool ShouldSerializeFillColor()
        {
            return Store.HasValue(ProgressBarAdvStyleInfoStore.FillColorProperty);
        }

        private bool ShouldSerializeDisabledFillColor()
        {
            return Store.HasValue(ProgressBarAdvStyleInfoStore.DisabledFillColorProperty);
        }
        #endregion
    }

    /// <summary>
    /// Serializable types that use the base's serialization constructor need their own matching
    /// protected constructor below for deserialization to work.
    /// </summary>
    [Serializable]
    public class ProgressBarAdvStyleInfoStore : VisualStyleInfoStore
    {
  
        #region Constructors
        public ProgressBarAdvStyleInfoStore():base()
        {
        }

        /// <summary>
        /// This is the deserialization constructor. It hands the serialized data to the base store.
        /// </summary>
        protected ProgressBarAdvStyleInfoStore(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
         #endregion

        #region Static Data Store
        /// <summary>
        /// This is shared by every instance of the store and set only through GetStaticData.
        /// StaticDataStore returns it without creating it, so it relies on the static property
        /// fields below having run GetStaticData during type initialization.
        /// </summary>
        private static StaticData sd;
        protected override StaticData StaticDataStore
        {
            get { return sd; }
        }

        /// <summary>
        /// Every static StyleInfoProperty field calls this. The first call creates the StaticData,
        /// and later calls add their property to that same instance.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (sd == null)
            {
                // This pairs the store with ProgressBarAdvVisualStyle, the style type whose
                // properties read from these StyleInfoProperty keys.
                sd = new StaticData(typeof(ProgressBarAdvStyleInfoStore), typeof(ProgressBarAdvVisualStyle), false);
            }

            return sd;
        }
        #endregion

        #region Style Info Properties
        /// <summary>
        /// Gets the StyleInfoProperty corresponding to BorderThickness.
        /// </summary>
        public static readonly StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");

        /// <summary>
        /// Gets the StyleInfoProperty corresponding to FillPadding.
        /// </summary>
        public static readonly StyleInfoProperty FillPaddingProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "FillPadding");

        /// <summary>
        /// Gets the StyleInfoProperty corresponding to BackColor.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

        /// <summary>
        /// Gets the StyleInfoProperty corresponding to border color.
        /// </summary>
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");

        /// <summary>
        /// Gets the StyleInfoProperty corresponding to Font.
        /// </summary>
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");

        /// <summary>
        /// Gets the StyleInfoProperty corresponding to progress value text color.
        /// </summary>
        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

        /// <summary>
        /// Gets the StyleInfoProperty corresponding to progress color.
        /// </summary>
        public static readonly StyleInfoProperty FillColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "FillColor");

        /// <summary>
        /// Gets the StyleInfoProperty corresponding to color used to draw the ProgressBarAdv control in disabled state.
        /// </summary>
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");

        /// <summary>
        /// Gets the StyleInfoProperty corresponding to border color of the control in disabled state.
        /// </summary>
        public static readonly StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");

        /// <summary>
        /// Gets the StyleInfoProperty corresponding to foreground color of controls in disabled state.
        /// </summary>
        public static readonly StyleInfoProperty DisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledForeColor");

        /// <summary>
        /// Gets the StyleInfoProperty corresponding to progress color of controls in disabled state.
        /// </summary>
        public static readonly StyleInfoProperty DisabledFillColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledFillColor");

       #endregion
    }


    public class ProgressBarAdvStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        ProgressBarAdv progressBarAdv = null;
        /// <summary>
        /// The base identity is created with no owner style and no sub-object property. Only the
        /// control reference is kept.
        /// </summary>
        public ProgressBarAdvStyleInfoIdentity(ProgressBarAdv progressbarAdv):base(null,null)
        {
            this.progressBarAdv = progressbarAdv;
        }

        /// <summary>
        /// No base styles are given for this identity.
        /// </summary>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        /// <summary>
        /// Each style property change repaints the control at once through Control.Refresh. Setting
        /// several properties in a row repaints once per change. The control is refreshed before
        /// the base handler runs.
        /// </summary>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // progressBarAdv is null when the identity was built with no control, and then no
            // redraw happens.
            if (progressBarAdv != null)
                progressBarAdv.Refresh();

            base.OnStyleChanged(style, sip);

        }

    }




    /// <summary>
    /// This follows the same static-data pattern as ProgressBarAdvStyleInfoStore, paired with
    /// TextBoxExtVisualStyle. Its StaticDataStore also depends on the field initializers below
    /// having called GetStaticData.
    /// </summary>
    [Serializable]
    public class TextBoxExtStyleInfoStore : VisualStyleInfoStore
    {

        #region constructors
        public TextBoxExtStyleInfoStore() : base()
        {
        }

        protected TextBoxExtStyleInfoStore(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion


        #region Static Data Store
        private static StaticData staticData;
        protected override StaticData StaticDataStore
        {
            get
            {
                return staticData;
            }
        }

        /// <summary>
        /// The first static StyleInfoProperty initializer creates the shared StaticData, and every
        /// later one reuses it.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (staticData == null)
                staticData = new StaticData(typeof(TextBoxExtStyleInfoStore), typeof(TextBoxExtVisualStyle), false);

            return staticData;
        }

        #endregion

        #region Static StyleInfoProperty

        /// <summary>
        /// NegativeForeColorProperty - Fore Color of TextBoxExt for negative values.
        /// </summary>
        public static readonly StyleInfoProperty NegativeForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "NegativeForeColor");

        /// <summary>
        /// ZeroForeColorProperty - Fore Color of TextBoxExt for zero values.
        /// </summary>
        public static readonly StyleInfoProperty ZeroForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ZeroForeColor");

        /// <summary>
        /// ReadOnlyBackColorProperty - Back Color Property in read-only state.
        /// </summary>
        public static readonly StyleInfoProperty ReadOnlyBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ReadOnlyBackColor");

        /// <summary>
        /// Sets the value TextBoxExt Font.
        /// </summary>
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Font), "Font");

        /// <summary>
        /// CornerRadiusProperty Property.
        /// </summary>
        public static readonly StyleInfoProperty CornerRadiusProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "CornerRadius");

        /// <summary>
        /// BackColorProperty Property.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

        /// <summary>
        /// DisabledBackColorProperty - Disable Back Color Property.
        /// </summary>
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");

        /// <summary>
        /// ForeColorProperty - Fore Color Property.
        /// </summary>
        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

        /// <summary>
        /// DisabledForeColorProperty - Disabled Fore Color Property.
        /// </summary>
        public static readonly StyleInfoProperty DisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledForeColor");

        /// <summary>
        /// BorderColorProperty - Border Color Property.
        /// </summary>
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");

        /// <summary>
        /// FocusedBorderColorProperty - Border Color Property when TextBoxExt is Focused.
        /// </summary>
        public static readonly StyleInfoProperty FocusedBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "FocusedBorderColor");

        /// <summary>
        /// DisabledBorderColorProperty - Disabled Border Color Propery.
        /// </summary>
        public static readonly StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");

        /// <summary>
        /// HoverBorderColorProperty - Border Color Property when TextBoxExt is hovered.
        /// </summary>
        public static readonly StyleInfoProperty HoverBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBorderColor");
        #endregion

    }

    /// <summary>
    /// This only forwards the owner style and sub-object property to the cached base identity and
    /// adds no behaviour of its own.
    /// </summary>
    public class TextBoxExtInfoSubObjectIdentity:CachedStyleInfoSubObjectIdentity
    {
        public TextBoxExtInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {
        }


    }

}
