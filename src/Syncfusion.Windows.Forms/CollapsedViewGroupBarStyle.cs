/*
 * Defines the style for a group bar's collapsed view as three cooperating types: a value store
 * that registers the property keys, a style class whose typed colour, font and nested item-style
 * properties read and write through GetValue/SetValue with those keys, and an identity that
 * reports no base styles. The property keys are registered once, in the store's shared static
 * metadata, while the store's static fields initialize. A lazily built DefaultStyle holds the
 * preset values and is handed to the base class through GetDefaultStyle. ShouldSerialize methods
 * let the designer write out only the values the store actually holds.
 */
namespace Syncfusion.Windows.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using Syncfusion.Styles;
    using Syncfusion.Windows.Forms.Tools;
    using Syncfusion.WinForms.Theme;
    /// <summary>
    /// Identity for a collapsed-view style that stands alone: both base constructor arguments are
    /// null and no base styles are reported.
    /// </summary>
    public class CollapsedViewGroupBarStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <include file='GroupBarStyle.xml' path='StyleIdentity/Constructors/Default/*'/>
        public CollapsedViewGroupBarStyleInfoIdentity():base(null,null)
        {
        }
        /// <summary>
        /// Returns null, so no parent styles are offered to the style system for this identity.
        /// </summary>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }
        /// <summary>
        /// Adds nothing to the base change handling; unlike GroupBarStyleInfoIdentity, it does not
        /// refresh any control when a property changes.
        /// </summary>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            base.OnStyleChanged(style, sip);
        }
    }
    /// <summary>
    /// Holds one collapsed-view style's values; the list of registered properties is per type,
    /// shared through the static StaticData object.
    /// </summary>
    [Serializable]
    public class CollapsedViewGroupBarStyleInfoStore : VisualStyleInfoStore
    {
        public CollapsedViewGroupBarStyleInfoStore()
        {
        }

        /// <summary>
        /// Constructor used when a serialized store is read back; restoring the values is left
        /// entirely to the base store.
        /// </summary>
        protected CollapsedViewGroupBarStyleInfoStore(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Stays null until GetStaticData first runs. The property fields below initialize in
        /// declaration order and each registers through GetStaticData, so the first of them creates
        /// this object and the rest add to it.
        /// </summary>
        private static StaticData staticData; 
        /// <summary>
        /// Each field registers one property under a value type and a name. The registered type
        /// must match the cast in the style class getter, e.g. BackColor is read back with a
        /// (Color) cast.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
        public static readonly StyleInfoProperty SelectedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectedBackColor");
        public static readonly StyleInfoProperty HoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBackColor");
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");
        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");
        public static readonly StyleInfoProperty HoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverForeColor");
        public static readonly StyleInfoProperty SelectedForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectedForeColor");
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");
        /// <summary>
        /// Registers a nested GroupBarItemStyleInfo sub-object, which the style class exposes as
        /// ItemStyle.
        /// </summary>
        public static readonly StyleInfoProperty ItemStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(GroupBarItemStyleInfo), "ItemStyle");

        /// <summary>
        /// Gives the base store the shared metadata, so every instance of this store sees the same
        /// registered property set.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                return staticData;
            }
        }

        /// <summary>
        /// Creates the metadata on the first call, pairing this store type with
        /// CollapsedViewGroupBarStyleInfo, and returns that same object on every later call.
        /// </summary>
        static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(CollapsedViewGroupBarStyleInfoStore), typeof(CollapsedViewGroupBarStyleInfo), false);
            }
            return staticData;
        }
    }

    /// <summary>
    /// ExpandableObjectConverter lets a property grid show this style as an expandable node listing
    /// its own properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CollapsedViewGroupBarStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Single shared default instance, created on the first read of DefaultStyle.
        /// </summary>
        private static CollapsedViewGroupBarStyleInfo defaultStyle;

        /// <summary>
        /// Supplies the shared DefaultStyle as this type's default style to the base class.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        /// <summary>
        /// Three constructors: no identity with a fresh store, an identity with a fresh store, or
        /// an identity with a store the caller already holds.
        /// </summary>
        public CollapsedViewGroupBarStyleInfo() : base(new CollapsedViewGroupBarStyleInfoStore()){}
        public CollapsedViewGroupBarStyleInfo(StyleInfoSubObjectIdentity identity) : base(identity, new CollapsedViewGroupBarStyleInfoStore()){} 
        public CollapsedViewGroupBarStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store) : base(identity, store){}

        /// <summary>
        /// Gets the default style of this class.
        /// </summary>
        /// <value>The default style of this class.</value>
        public static CollapsedViewGroupBarStyleInfo DefaultStyle
        {
            get
            {
                // Built once and then reused, so any change made through this shared instance is
                // seen by every later caller of DefaultStyle.
                if (defaultStyle == null)
                {
                    defaultStyle = new CollapsedViewGroupBarStyleInfo();
                    // BackColor and BorderColor get the same value, and the three fore colours
                    // share one value, so by default only the back colours differ between the
                    // normal, hover and selected states.
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.HoverBackColor = ColorTranslator.FromHtml("#e6f2fa");
                    defaultStyle.SelectedBackColor = ColorTranslator.FromHtml("#c7e0f4");
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.HoverForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.SelectedForeColor = ColorTranslator.FromHtml("#444444");
                    // Font(string, float) measures size in points, so the default is an 11-point
                    // regular font; ItemStyle is not given a default here.
                    defaultStyle.Font = new Font("Microsoft Sans Serif", 11);             
                }

                return defaultStyle;
            }
        }

		/// <summary>
		/// Specifies the back color of the navigation pane.
		/// </summary>
		[Description("Specifies the back color of the navigation pane.")]
		[ThemeStudio(true)]
		public Color BackColor {
		    get
		    {
				return (Color)GetValue(CollapsedViewGroupBarStyleInfoStore.BackColorProperty);
		    }
		    set
		    {
				SetValue(CollapsedViewGroupBarStyleInfoStore.BackColorProperty, value);
		    }
		}

		/// <summary>
		/// Specifies the selected back color of the navigation pane.
		/// </summary>
		[Description("Specifies the selected back color of the navigation pane.")]
		[ThemeStudio(true)]
		public Color SelectedBackColor {
		    get
		    {
				return (Color)GetValue(CollapsedViewGroupBarStyleInfoStore.SelectedBackColorProperty);
		    }
		    set
		    {
				SetValue(CollapsedViewGroupBarStyleInfoStore.SelectedBackColorProperty, value);
		    }
		}

		/// <summary>
		/// Specifies the hover back color of the navigation pane.
		/// </summary>
		[Description("Specifies the hover back color of the navigation pane.")]
		[ThemeStudio(true)]
		public Color HoverBackColor {
		    get
		    {
				return (Color)GetValue(CollapsedViewGroupBarStyleInfoStore.HoverBackColorProperty);
		    }
		    set
		    {
				SetValue(CollapsedViewGroupBarStyleInfoStore.HoverBackColorProperty, value);
		    }
		}

		/// <summary>
		/// Specifies the border color of the navigation pane.
		/// </summary>
		[Description("Specifies the border color of the navigation pane.")]
		[ThemeStudio(true)]
		public Color BorderColor {
		    get
		    {
				return (Color)GetValue(CollapsedViewGroupBarStyleInfoStore.BorderColorProperty);
		    }
		    set
		    {
				SetValue(CollapsedViewGroupBarStyleInfoStore.BorderColorProperty, value);
		    }
		}

		/// <summary>
		/// Specifies the fore color of the navigation pane.
		/// </summary>
		[Description("Specifies the fore color of the navigation pane.")]
		[ThemeStudio(true)]
		public Color ForeColor {
		    get
		    {
				return (Color)GetValue(CollapsedViewGroupBarStyleInfoStore.ForeColorProperty);
		    }
		    set
		    {
				SetValue(CollapsedViewGroupBarStyleInfoStore.ForeColorProperty, value);
		    }
		}

		/// <summary>
		/// Specifies the hover fore color of the navigation pane.
		/// </summary>
		[Description("Specifies the hover fore color of the navigation pane.")]
		[ThemeStudio(true)]
		public Color HoverForeColor {
		    get
		    {
				return (Color)GetValue(CollapsedViewGroupBarStyleInfoStore.HoverForeColorProperty);
		    }
		    set
		    {
				SetValue(CollapsedViewGroupBarStyleInfoStore.HoverForeColorProperty, value);
		    }
		}

		/// <summary>
		/// Specifies the selected fore color of the navigation pane.
		/// </summary>
		[Description("Specifies the selected fore color of the navigation pane.")]
		[ThemeStudio(true)]
		public Color SelectedForeColor {
		    get
		    {
				return (Color)GetValue(CollapsedViewGroupBarStyleInfoStore.SelectedForeColorProperty);
		    }
		    set
		    {
				SetValue(CollapsedViewGroupBarStyleInfoStore.SelectedForeColorProperty, value);
		    }
		}

		/// <summary>
		/// Specifies the Font of the navigation pane.
		/// </summary>
		[Description("Specifies the Font of the navigation pane.")]
		public Font Font {
			// When FontHelper allows a family override and names a family, a new Font is built
			// from that family with the stored font's size and style. For example, a stored
			// 11-point bold font comes back as 11-point bold in the override family. In this
			// branch the stored value must be a Font, because the as-cast result is dereferenced,
			// and each read creates a new Font object.
			get {
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    return new Font(FontHelper.FontFamily, (GetValue(CollapsedViewGroupBarStyleInfoStore.FontProperty) as Font).Size, (GetValue(CollapsedViewGroupBarStyleInfoStore.FontProperty) as Font).Style);
                }
                else
                {
                    // Without an override, the value from GetValue is returned unchanged.
                    return (Font)GetValue(CollapsedViewGroupBarStyleInfoStore.FontProperty);
                }
			}
			set {
				SetValue(CollapsedViewGroupBarStyleInfoStore.FontProperty, value);
			}
		}

        /// <summary>
        /// Specifies the GroupBarItemStyle of the CollapsedViewGroupBarStyle
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GroupBarItemStyleInfo ItemStyle
        {
            // Nested item style for the collapsed view. DesignerSerializationVisibility.Content
            // makes the designer write out its inner properties instead of a single object
            // reference.
            get
            {
                return (GroupBarItemStyleInfo)GetValue(CollapsedViewGroupBarStyleInfoStore.ItemStyleProperty);
            }
            set
            {
                SetValue(CollapsedViewGroupBarStyleInfoStore.ItemStyleProperty, value);
            }
        }

        /// <summary>
        /// Gives each nested sub-object property, such as ItemStyle, an identity that links it back
        /// to this style and to the property sip.
        /// </summary>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            return new GroupBarInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// The designer finds ShouldSerialize&lt;Property&gt; methods by name. Each one returns
        /// true only when this style's own store holds a value, comparing presence and not
        /// equality, so untouched properties are left out of generated code.
        /// </summary>
        private bool ShouldSerializeFont()
		{
		    return Store.HasValue(CollapsedViewGroupBarStyleInfoStore.FontProperty);
		}

		private bool ShouldSerializeBackColor()
		{
		    return Store.HasValue(CollapsedViewGroupBarStyleInfoStore.BackColorProperty);
		}

		private bool ShouldSerializeSelectedBackColor()
		{
		    return Store.HasValue(CollapsedViewGroupBarStyleInfoStore.SelectedBackColorProperty);
		}

		private bool ShouldSerializeHoverBackColor()
		{
		    return Store.HasValue(CollapsedViewGroupBarStyleInfoStore.HoverBackColorProperty);
		}

		private bool ShouldSerializeBorderColor()
		{
		    return Store.HasValue(CollapsedViewGroupBarStyleInfoStore.BorderColorProperty);
		}

		private bool ShouldSerializeForeColor()
		{
		    return Store.HasValue(CollapsedViewGroupBarStyleInfoStore.ForeColorProperty);
		}

		private bool ShouldSerializeHoverForeColor()
		{
		    return Store.HasValue(CollapsedViewGroupBarStyleInfoStore.HoverForeColorProperty);
		}

		private bool ShouldSerializeSelectedForeColor()
		{
		    return Store.HasValue(CollapsedViewGroupBarStyleInfoStore.SelectedForeColorProperty);
		}


        private bool ShouldSerializeItemStyle()
        {
            return Store.HasValue(CollapsedViewGroupBarStyleInfoStore.ItemStyleProperty);
        }
    }
    
}
