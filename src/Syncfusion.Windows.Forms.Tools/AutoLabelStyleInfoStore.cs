/*
 * Defines a themable style for the AutoLabel control on top of the Syncfusion.Styles style-info
 * framework. AutoLabelStyleInfoStore registers eight style properties once in shared static data.
 * AutoLabelVisualStyle exposes those properties as typed accessors that read and write through
 * GetValue and SetValue. AutoLabelStyleInfoIdentity ties a style to one label. GetDefaultStyle
 * hands the base class a single, lazily built DefaultStyle with preset values, and when a style
 * change reaches the identity it refreshes its label before passing the change on to the base
 * class.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Provides a Stylesheet mechanism (ala CSS) for <see cref="AutoLabel"/>.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class AutoLabelVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Create an instance of an <see cref="AutoLabelVisualStyle"/> setting
        /// its <see cref="StyleInfoStore"/> appropriately
        /// </summary>
        public AutoLabelVisualStyle()
            : base(new AutoLabelStyleInfoStore())
        {
        }

        /// <summary>
        /// Create an instance of an <see cref="AutoLabelVisualStyle"/> setting
        /// its <see cref="StyleInfoStore"/> appropriately
        /// </summary>
        public AutoLabelVisualStyle(AutoLabelStyleInfoIdentity identity)
            : base(identity, new AutoLabelStyleInfoStore())
        {
        }

        /// <summary>
        /// Create an instance of an <see cref="AutoLabelVisualStyle"/> setting
        /// its <see cref="StyleInfoSubObjectIdentity"/> appropriately
        /// </summary>
        public AutoLabelVisualStyle(AutoLabelStyleInfoIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>
        /// Shared instance behind DefaultStyle. It stays null until the getter first runs and is
        /// then kept for the life of the process.
        /// </summary>
        private static AutoLabelVisualStyle defaultStyle;
        /// <summary>
        /// Default <see cref="AutoLabelVisualStyle"/> used by <see cref="Syncfusion.Windows.Forms.Tools.AutoLabel"/> instances.
        /// </summary>
        public static AutoLabelVisualStyle DefaultStyle
        {
            get
            {
                if (defaultStyle == null)
                {
                    // Built with the parameterless constructor, so it gets a fresh
                    // AutoLabelStyleInfoStore and no AutoLabelStyleInfoIdentity. No label is
                    // refreshed by the assignments below.
                    defaultStyle = new AutoLabelVisualStyle();

                    // Every registered property is assigned here, so the default style holds a
                    // stored value for each of the eight properties.
                    defaultStyle.CornerRadius = 0;
                    defaultStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("Transparent");
                    defaultStyle.DisabledBackColor = System.Drawing.ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledForeColor = System.Drawing.ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.BorderColor = System.Drawing.ColorTranslator.FromHtml("Transparent");
                    defaultStyle.DisabledBorderColor = System.Drawing.ColorTranslator.FromHtml("Transparent");
                    // This Font is created once and then shared by every caller that reads it from
                    // the default style.
                    defaultStyle.Font = new System.Drawing.Font("Microsoft San Serif", 8.25f);
                }

                return defaultStyle;
            }
        }

        /// <summary>
        /// Specifies the corner radius of the <see cref="AutoLabelVisualStyle"/>.
        /// </summary>
        [System.ComponentModel.Description("Specifies the corner radius of the AutoLabel.")]
        internal int CornerRadius
        {
            get
            {
                // Unboxes the stored object, so the stored value must be an int, which matches the
                // typeof(int) used when CornerRadiusProperty is registered.
                return (int)GetValue(AutoLabelStyleInfoStore.CornerRadiusProperty);
            }

            set
            {
                SetValue(AutoLabelStyleInfoStore.CornerRadiusProperty, value);
            }
        }

        /// <summary>
        /// Specifies the font of the <see cref="AutoLabelVisualStyle"/>.
        /// </summary>
        [System.ComponentModel.Description("Specifies the font of the AutoLabel.")]
        public Font Font
        {
            get
            {
                // The theme-wide family replaces the stored one only when the override switch is
                // on and a family has been supplied. Otherwise the stored Font is returned
                // unchanged.
                if (Syncfusion.WinForms.Theme.FontHelper.CanOverrideFontFamily
                    && Syncfusion.WinForms.Theme.FontHelper.FontFamily != null)
                {
                    // Builds a new Font on every read that keeps the stored font's size and style
                    // but swaps the family. For example, a stored 8.25pt Bold font comes back as
                    // 8.25pt Bold in the theme family. Each read yields a distinct object, so
                    // comparing two reads by reference gives false.
                    return new Font(Syncfusion.WinForms.Theme.FontHelper.FontFamily,
                        (GetValue(AutoLabelStyleInfoStore.FontProperty) as Font).Size,
                        (GetValue(AutoLabelStyleInfoStore.FontProperty) as Font).Style);
                }

                return (Font)GetValue(AutoLabelStyleInfoStore.FontProperty);
            }

            set
            {
                // Only the stored value changes here, so the getter may still return a font in
                // another family while the theme override is active.
                SetValue(AutoLabelStyleInfoStore.FontProperty, value);
            }
        }

        /// <summary>
        /// Specifies the back color of  <see cref="AutoLabelVisualStyle"/>.
        /// </summary>
        [System.ComponentModel.Description("Specifies the back color of AutoLabel.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color BackColor
        {
            get
            {
                // Colors are kept as boxed objects, so this getter and the other color getters
                // unbox them with a direct cast to Color.
                return (Color)GetValue(AutoLabelStyleInfoStore.BackColorProperty);
            }

            set
            {
                SetValue(AutoLabelStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the disabled back color of the <see cref="AutoLabelVisualStyle"/>.
        /// </summary>
        [System.ComponentModel.Description("Specifies the disabled fore color of the AutoLabel.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color DisabledBackColor
        {
            get
            {
                return (Color)GetValue(AutoLabelStyleInfoStore.DisabledBackColorProperty);
            }

            set
            {
                SetValue(AutoLabelStyleInfoStore.DisabledBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the fore color of the <see cref="AutoLabelVisualStyle"/>.
        /// </summary>
        [System.ComponentModel.Description("Specifies the fore color of the AutoLabel.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ForeColor
        {
            get
            {
                return (Color)GetValue(AutoLabelStyleInfoStore.ForeColorProperty);
            }

            set
            {
                SetValue(AutoLabelStyleInfoStore.ForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the disabled fore color of the <see cref="AutoLabelVisualStyle"/>.
        /// </summary>
        [System.ComponentModel.Description("Specifies the disabled fore color of the AutoLabel.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color DisabledForeColor
        {
            get
            {
                return (Color)GetValue(AutoLabelStyleInfoStore.DisabledForeColorProperty);
            }

            set
            {
                SetValue(AutoLabelStyleInfoStore.DisabledForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the border color of the <see cref="AutoLabelVisualStyle"/>.
        /// </summary>
        [System.ComponentModel.Description("Specifies the border color of the AutoLabel.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color BorderColor
        {
            get
            {
                return (Color)GetValue(AutoLabelStyleInfoStore.BorderColorProperty);
            }

            set
            {
                SetValue(AutoLabelStyleInfoStore.BorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the disabled Border color of the <see cref="AutoLabelVisualStyle"/>.
        /// </summary>
        [System.ComponentModel.Description("Specifies the disabled Border color of the AutoLabel.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color DisabledBorderColor
        {
            get
            {
                return (Color)GetValue(AutoLabelStyleInfoStore.DisabledBorderColorProperty);
            }

            set
            {
                SetValue(AutoLabelStyleInfoStore.DisabledBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gives the base class the shared DefaultStyle, so every AutoLabelVisualStyle refers to
        /// the same default instance.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        /// <summary>
        /// Follows the designer's ShouldSerialize naming convention, so the property is written
        /// only when this style's own store holds a value. Values that merely come from the default
        /// style are left out. The other ShouldSerialize methods below apply the same check to
        /// their own property.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            return Store.HasValue(AutoLabelStyleInfoStore.FontProperty);
        }

        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(AutoLabelStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(AutoLabelStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeDisabledBackColor()
        {
            return Store.HasValue(AutoLabelStyleInfoStore.DisabledBackColorProperty);
        }

        private bool ShouldSerializeDisabledBorderColor()
        {
            return Store.HasValue(AutoLabelStyleInfoStore.DisabledBorderColorProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return Store.HasValue(AutoLabelStyleInfoStore.ForeColorProperty);
        }

        private bool ShouldSerializeDisabledForeColor()
        {
            return Store.HasValue(AutoLabelStyleInfoStore.DisabledForeColorProperty);
        }

        private bool ShouldSerializeCornerRadius()
        {
            return Store.HasValue(AutoLabelStyleInfoStore.CornerRadiusProperty);
        }        
    }

    /// <summary>
    /// Defines a store for the <see cref="AutoLabelVisualStyle"/> to derive its style properties from.
    /// </summary>
    [Serializable]
    public class AutoLabelStyleInfoStore :
        VisualStyleInfoStore
    {
        /// <summary>
        /// Used by the AutoLabelVisualStyle constructors that are not given a store.
        /// </summary>
        public AutoLabelStyleInfoStore()
        {
        }

        /// <summary>
        /// Deserialization constructor for the [Serializable] pattern. It hands the serialized data
        /// to VisualStyleInfoStore to rebuild the stored values.
        /// </summary>
        protected AutoLabelStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override StaticData StaticDataStore
        {
            // Reading sd triggers the type's static initializers first, and these call
            // GetStaticData through the property fields below, so the value returned here is not
            // null.
            get
            {
                return sd;
            }
        }

        /// <summary>
        /// Property registry for this store type. It has no initializer of its own and is created
        /// by the first GetStaticData call.
        /// </summary>
        private static StaticData sd;

        /// <summary>
        /// The property fields below call this in declaration order, so the first call creates sd
        /// and the next seven reuse it.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (sd == null)
            {
                // Binds the registry to this store type and to AutoLabelVisualStyle as the
                // matching style type.
                sd = new StaticData(typeof(AutoLabelStyleInfoStore), typeof(AutoLabelVisualStyle), false);
            }

            return sd;
        }

        /// <summary>
        /// Each field registers one named, typed property in the shared registry, in this textual
        /// order. The type given must match the cast in the matching AutoLabelVisualStyle accessor:
        /// int for CornerRadius, Font for Font and Color for the six colors.
        /// </summary>
        public static readonly StyleInfoProperty CornerRadiusProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "CornerRadius");
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");
        public static readonly StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");
        public static readonly StyleInfoProperty DisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledForeColor");
        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");
       
    }

    /// <summary>
    /// Links a style to one AutoLabel and reports no parent styles. The visual style constructors
    /// take it so that change notifications reach that label.
    /// </summary>
    public class AutoLabelStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// May be null, and OnStyleChanged checks for that before refreshing.
        /// </summary>
        private AutoLabel autoLabel;

        /// <summary>
        /// Passes null for both base constructor arguments, so the label is held only in the field
        /// below.
        /// </summary>
        public AutoLabelStyleInfoIdentity(AutoLabel autolabel)
            : base(null, null)
        {
            autoLabel = autolabel;
        }

        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            //  This is the outermost identity
            //  Therefore it has no base styles
            return null;
        }

        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // A style whose identity has a null label still forwards the change to the base class.
            // Only the refresh is skipped.
            if (autoLabel != null)
            {
                // Refresh is called once per reported change, so setting several properties in a
                // row refreshes the label several times.
                autoLabel.Refresh();
            }

            // The base handler runs after the refresh, so the label is refreshed before any
            // further change handling in the base class.
            base.OnStyleChanged(style, sip);
        }
    }
}
