using System;
using Syncfusion.Styles;
using System.Drawing;
using System.ComponentModel;
using System.Security.Permissions;
using Syncfusion.WinForms.Theme;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents a VisualStyle for the GradientPanelExt control.
    /// 
    /// The GradientPanelExt class represents the visual style related to drawing
    /// the gradient panel control.Use the default values of the GradientPanelAdvStyle in 
    /// case the developer doesnt specify the values of the control
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GradientPanelVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Static instance of <see cref="GradientPanelVisualStyle"/>.
        /// </summary>
        private static GradientPanelVisualStyle defaultStyle;

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientPanelVisualStyle"/> class.
        /// </summary>
        public GradientPanelVisualStyle()
            : base(new GradientPanelStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientPanelVisualStyle"/> class.
        /// </summary>
        /// <param name="store">The Store.</param>
        public GradientPanelVisualStyle(GradientPanelStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientPanelVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public GradientPanelVisualStyle(GradientPanelStyleInfoIdentity identity)
            : base(identity, new GradientPanelStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientPanelVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public GradientPanelVisualStyle(GradientPanelStyleInfoIdentity identity, GradientPanelStyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <value>The default style.</value>
        public static GradientPanelVisualStyle DefaultStyle
        {
            // The default style is built lazily on first access and then shared by every instance
            // through GetDefaultStyle. The null check has no lock, so two threads reaching it at
            // once may each build a style, and the last assignment wins.
            get
            {
                if (defaultStyle == null)
                {
                    defaultStyle = new GradientPanelVisualStyle();

                    // BackColor and DisabledBackColor share the same value, so only the border
                    // distinguishes the disabled panel by default.
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#C5C5C5");

                    defaultStyle.DisabledBorderColor = ColorTranslator.FromHtml("#DADADA");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#F3F3F3");

                    // The thickness is kept as an Int32 in the store, and the getter casts the
                    // stored object straight back to int.
                    defaultStyle.BorderThickness = 1;
                }

                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or Sets a Int32 value used to draw the border thickness of the GradientPanelExt control.
        /// </summary>
        [Description("Gets or sets the Int32 value used to draw the border thickness of the GradientPanelExt control.")]
        [ThemeStudio]
        public int BorderThickness
        {
            get
            {
                // The cast assumes the store holds an Int32 for this property, which holds because
                // BorderThicknessProperty is created with typeof(System.Int32).
                return (int)this.GetValue(GradientPanelStyleInfoStore.BorderThicknessProperty);
            }

            set
            {
                this.SetValue(GradientPanelStyleInfoStore.BorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or Sets a Color value used to draw the back color of the GradientPanel control in the default state.
        /// </summary>
        [Description("Gets or sets the Color value used to draw the back color of the GradientPanel control in the default state.")]
        [ThemeStudio]
        public Color BackColor
        {
            get
            {
                // The cast to Color matches the typeof(System.Drawing.Color) used when
                // BackColorProperty was created. Changing either side alone breaks the unboxing.
                return (Color)this.GetValue(GradientPanelStyleInfoStore.BackColorProperty);
            }

            set
            {
                this.SetValue(GradientPanelStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or Sets a Color value used to draw the back color of the GradientPanel control in the disabled state.
        /// </summary>
        [Description("Gets or sets the Color value used to draw the back color of the GradientPanel control in the disabled state.")]
        [ThemeStudio]
        public Color DisabledBackColor
        {
            get
            {
                return (Color)this.GetValue(GradientPanelStyleInfoStore.DisabledBackColorProperty);
            }

            set
            {
                this.SetValue(GradientPanelStyleInfoStore.DisabledBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or Sets a Color value used to draw the border color of the GradientPanel control in the default state.
        /// </summary>
        [Description("Gets or sets the Color value used to draw the border color of the GradientPanel control in the default state.")]
        [ThemeStudio]
        public Color BorderColor
        {
            get
            {
                return (Color)this.GetValue(GradientPanelStyleInfoStore.BorderColorProperty);
            }

            set
            {
                this.SetValue(GradientPanelStyleInfoStore.BorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or Sets a Color value used to draw the border color of the GradientPanel control in the disabled state.
        /// </summary>
        [Description("Gets or sets the Color value used to draw the border color of the GradientPanel control in the disabled state.")]
        [ThemeStudio]
        public Color DisabledBorderColor
        {
            get
            {
                return (Color)this.GetValue(GradientPanelStyleInfoStore.DisabledBorderColorProperty);
            }

            set
            {
                this.SetValue(GradientPanelStyleInfoStore.DisabledBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <returns>return the default style</returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // When this style has no value of its own, lookups fall back to the shared
            // DefaultStyle, so changing DefaultStyle affects every style that leaves a property
            // unset.
            return DefaultStyle;
        }

        /// <summary>
        /// Creates the sub object identity.
        /// </summary>
        /// <param name="sip">style info property.</param>
        /// <returns>returns style info sub object identity</returns>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            // Each sub-object gets an identity tied to this style and the given property, so
            // changes to it can be traced back to this owner.
            return new GradientPanelInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Determines whether to persist the border thickness value.
        /// </summary>
        /// <returns>
        /// returns true if border thickness has stored value
        /// </returns>
        private bool ShouldSerializeBorderThickness()
        {
            // Only values set directly in this store are persisted. Values inherited from
            // DefaultStyle are not, which keeps designer output free of default colors.
            return Store.HasValue(GradientPanelStyleInfoStore.BorderThicknessProperty);
        }

        /// <summary>
        /// Determines whether to persist the back color value.
        /// </summary>
        /// <returns>
        /// returns true if back color has stored value
        /// </returns>
        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(GradientPanelStyleInfoStore.BackColorProperty);
        }

        /// <summary>
        /// Determines whether to persist the disabled back color value.
        /// </summary>
        /// <returns>returns true if disabled back color has stored value
        /// </returns>
        private bool ShouldSerializeDisabledBackColor()
        {
            return Store.HasValue(GradientPanelStyleInfoStore.DisabledBackColorProperty);
        }

        /// <summary>
        /// Determines whether to persist the border color value.
        /// </summary>
        /// <returns>returns true if border color has stored value
        /// </returns>
        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(GradientPanelStyleInfoStore.BorderColorProperty);
        }

        /// <summary>
        /// Determines whether to persist the disabled border color value.
        /// </summary>
        /// <returns>returns true if disabled border color has stored value
        /// </returns>
        private bool ShouldSerializeDisabledBorderColor()
        {
            return Store.HasValue(GradientPanelStyleInfoStore.DisabledBorderColorProperty);
        }
    }

    /// <summary>
    /// Derived from the StyleInfoSubObjectIdentity intended to help identify the GradientPanel object.
    /// </summary>
    public class GradientPanelStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Holds the GradientPanel object.
        /// </summary>
        private GradientPanel gradientPanel;

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientPanelStyleInfoIdentity"/> class.
        /// </summary>
        /// <param name="GradientPanel">The panel whose style is identified.</param>
        public GradientPanelStyleInfoIdentity(GradientPanel GradientPanel)
            : base(null, null)
        {
            // The panel may be null. OnStyleChanged checks for that before touching it.
            this.gradientPanel = GradientPanel;
        }

        /// <summary>
        /// Gets the base styles of the given style.
        /// </summary>
        /// <param name="thisStyleInfo">The style whose base styles are requested.</param>
        /// <returns>returns null</returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // Returning null means this identity supplies no base styles of its own, so resolution
            // goes straight to the default style.
            return null;
        }

        /// <summary>
        /// VisualStyle OnStyleChange event.
        /// </summary>
        /// <param name="style">Style info base object</param>
        /// <param name="sip">style info property object</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Property changes are copied onto the panel only when the panel uses a visual-style
            // theme. Otherwise the panel's own values are left untouched.
            if (this.gradientPanel != null && ThemeHelper.IsVisualStyleBasedTheme(gradientPanel))
            {
                if ((style) is GradientPanelVisualStyle && sip != null)
                {
                    // Each color is pushed only when it matches the panel's current state. A
                    // disabled color changed while the panel is enabled is not applied here.
                    // BorderColor and BorderThickness changes are not copied onto the panel at
                    // all, and rely on the refresh below.
                    if (sip.PropertyName == "BackColor" && gradientPanel.Enabled)
                    {
                        this.gradientPanel.BackColor = (style as GradientPanelVisualStyle).BackColor;
                    }
                    else if (sip.PropertyName == "DisabledBackColor" && !gradientPanel.Enabled)
                    {
                        this.gradientPanel.BackColor = (style as GradientPanelVisualStyle).DisabledBackColor;
                    }
                    else if (sip.PropertyName == "DisabledBorderColor" && !gradientPanel.Enabled)
                    {
                        this.gradientPanel.BorderColor = (style as GradientPanelVisualStyle).DisabledBorderColor;
                    }
                }
            }

            // The refresh runs for every change, themed or not, so the panel repaints with the new
            // style values.
            if (gradientPanel != null)
            {
                gradientPanel.Refresh();
            }

            // The base handler runs last, after the panel has been updated and repainted.
            base.OnStyleChanged(style, sip);
        }
    }

    /// <summary>
    /// Holds the store of the values of an GradientPanelStyleInfoStore.
    /// </summary>
    [Serializable()]
    public class GradientPanelStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Holds the static data object.
        /// </summary>
        private static StaticData staticData;

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientPanelStyleInfoStore"/> class.
        /// </summary>
        public GradientPanelStyleInfoStore()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientPanelStyleInfoStore"/> class.
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming context object</param>
        protected GradientPanelStyleInfoStore(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Gets the static data store.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                // This returns the shared field without calling GetStaticData. It relies on the
                // static property fields below having already created the data during type
                // initialization.
                return staticData;
            }
        }

        /// <summary>
        /// Gets the static data.
        /// </summary>
        /// <returns>static data object</returns>
        private static StaticData GetStaticData()
        {
            // The static data is created by the first property field initializer. Each later
            // initializer reuses it, so all properties register in the same StaticData in
            // declaration order.
            if (staticData == null)
                staticData = new StaticData(typeof(GradientPanelStyleInfoStore), typeof(GradientPanelVisualStyle), false);
            return staticData;
        }

        /// <summary>
        /// Represents a back color object.
        /// </summary>

        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BackColor");

        /// <summary>
        /// Represents a disabled back color object.
        /// </summary>

        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "DisabledBackColor");

        /// <summary>
        /// Represents a inner back color object.
        /// </summary>
        public static readonly StyleInfoProperty InnerBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "InnerBackColor");

        /// <summary>
        /// Represents a disabled inner back color object.
        /// </summary>
        public static readonly StyleInfoProperty DisabledInnerBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "DisabledInnerBackColor");

        /// <summary>
        /// Represents a border color object.
        /// </summary>
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BorderColor");

        /// <summary>
        /// Represents a disabled border color object.
        /// </summary>
        public static readonly StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "DisabledBorderColor");

        /// <summary>
        /// Represents a inner border color object.
        /// </summary>
        public static readonly StyleInfoProperty InnerBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "InnerBorderColor");

        /// <summary>
        /// Represents a disabled inner border color object.
        /// </summary>
        public static readonly StyleInfoProperty DisabledInnerBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "DisabledInnerBorderColor");

        /// <summary>
        /// Represents a border thickness object.
        /// </summary>
        public static readonly StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Int32), "BorderThickness");

        /// <summary>
        /// Represents a inner border thickness object.
        /// </summary>
        public static readonly StyleInfoProperty InnerBorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Int32), "InnerBorderThickness");

        /// <summary>
        /// Represents a corner radius object.
        /// </summary>
        public static readonly StyleInfoProperty CornerRadiusProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Int32), "CornerRadius");

        /// <summary>
        /// Represents a inner corner radius object.
        /// </summary>
        public static readonly StyleInfoProperty InnerCornerRadiusProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Int32), "InnerCornerRadius");
    }

    /// <summary>
    /// A sub-object identity used during the lookup for an VisualStyle.
    /// </summary>
    public class GradientPanelInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GradientPanelInfoSubObjectIdentity"/> class.
        /// </summary>
        /// <param name="owner">StyleInfo base object.</param>
        /// <param name="sip">Style info property object.</param>
        public GradientPanelInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {
        }
    }

}
