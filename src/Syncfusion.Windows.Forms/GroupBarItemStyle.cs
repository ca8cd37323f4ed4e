/*
 * Describes how individual group bar items look, using a value store, a style class and an
 * identity with no base styles. The store registers eleven properties: one Font, one int
 * BorderThickness and nine Colors. The style class reads and writes them through GetValue/SetValue
 * with those keys. The store's static metadata is built lazily while its static property fields
 * initialize. A shared DefaultStyle, returned from GetDefaultStyle, carries the preset values.
 * Besides normal, hover and selected colours, items have disabled colours and a border thickness,
 * and ShouldSerialize methods let the designer skip the properties the store does not hold.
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
    /// Standalone identity: both base arguments are null and GetBaseStyles returns no styles.
    /// </summary>
    public class GroupBarItemStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <include file='GroupBarStyle.xml' path='StyleIdentity/Constructors/Default/*'/>
        public GroupBarItemStyleInfoIdentity():base(null,null)
        {
        }
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }
        /// <summary>
        /// Only forwards to the base handler; no control is refreshed from here.
        /// </summary>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            base.OnStyleChanged(style, sip);
        }
    }
    /// <summary>
    /// Value store for item styles; the registered property list is shared per type through
    /// staticData.
    /// </summary>
    [Serializable]
    public class GroupBarItemStyleInfoStore : VisualStyleInfoStore
    {
        public GroupBarItemStyleInfoStore()
        {
        }

        /// <summary>
        /// Used when a serialized store is read back; restoring the values is left to the base
        /// store.
        /// </summary>
        protected GroupBarItemStyleInfoStore(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Null until the first property field initializer calls GetStaticData; the fields below
        /// then register in declaration order.
        /// </summary>
        private static StaticData staticData; 
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
        public static readonly StyleInfoProperty SelectedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectedBackColor");
        public static readonly StyleInfoProperty HoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBackColor");
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");
        /// <summary>
        /// The only property that is neither a Color nor a Font; its getter casts to int, so any
        /// stored value must be a boxed int.
        /// </summary>
        public static readonly StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");
        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");
        public static readonly StyleInfoProperty HoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverForeColor");
        public static readonly StyleInfoProperty SelectedForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectedForeColor");
        public static readonly StyleInfoProperty DisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledForeColor");
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");

        /// <summary>
        /// Returns the shared metadata so that all item stores use one property set.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                return staticData;
            }
        }

        /// <summary>
        /// Creates the metadata on the first call, pairing this store with GroupBarItemStyleInfo,
        /// and returns that same object afterwards.
        /// </summary>
        static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(GroupBarItemStyleInfoStore), typeof(GroupBarItemStyleInfo), false);
            }
            return staticData;
        }
    }
    /// <summary>
    /// Shown in a property grid as an expandable node of its own properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GroupBarItemStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Shared default instance, created when DefaultStyle is first read.
        /// </summary>
        private static GroupBarItemStyleInfo defaultStyle;

        /// <summary>
        /// Hands the shared DefaultStyle to the base class as this type's default style.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        /// <summary>
        /// Constructors for no identity, an identity with a fresh store, or an identity together
        /// with an existing store.
        /// </summary>
        public GroupBarItemStyleInfo() : base(new GroupBarItemStyleInfoStore()){}
        public GroupBarItemStyleInfo(StyleInfoSubObjectIdentity identity) : base(identity, new GroupBarItemStyleInfoStore()){} 
        public GroupBarItemStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store) : base(identity, store){}

        /// <summary>
        /// Gets the default style of this class.
        /// </summary>
        /// <value>The default style of this class.</value>
        public static GroupBarItemStyleInfo DefaultStyle
        {
            get
            {
                // Built on the first read and shared afterwards; GroupBarVisualStyle.DefaultStyle
                // assigns this same instance as its ItemStyle.
                if (defaultStyle == null)
                {
                    defaultStyle = new GroupBarItemStyleInfo();
                    // An 11-point regular font with BorderThickness 1. DisabledBackColor matches
                    // BackColor, so a disabled item keeps the normal fill and differs only in its
                    // fore colour.
                    defaultStyle.Font = new Font("Microsoft Sans Serif", 11);                    
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    // The hover back colour differs from the collapsed-view default's hover
                    // colour, while the selected back colour has the same value in both.
                    defaultStyle.HoverBackColor = ColorTranslator.FromHtml("#deecf9");
                    defaultStyle.SelectedBackColor = ColorTranslator.FromHtml("#c7e0f4");
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.BorderThickness = 1;
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledForeColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.HoverForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.SelectedForeColor = ColorTranslator.FromHtml("#444444");
                }

                return defaultStyle;
            }
        }

		/// <summary>
		/// Specifies the Font of the GroupBarItem.
		/// </summary>
		[Description("Specifies the Font of the GroupBarItem.")]
		public Font Font {
			// If FontHelper permits an override and supplies a family, the result is a new Font in
			// that family with the stored size and style, e.g. a stored 11-point regular font
			// becomes 11-point regular in that family. This branch reads the stored value twice
			// and needs it to be a non-null Font.
			get {
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    return new Font(FontHelper.FontFamily, (GetValue(GroupBarItemStyleInfoStore.FontProperty) as Font).Size, (GetValue(GroupBarItemStyleInfoStore.FontProperty) as Font).Style);
                }
                else
                {
                    // With no override in effect, whatever GetValue returns is cast to Font and
                    // returned.
                    return (Font)GetValue(GroupBarItemStyleInfoStore.FontProperty);
                }
			}
			set {
				SetValue(GroupBarItemStyleInfoStore.FontProperty, value);
			}
		}

		/// <summary>
		/// Specifies the back color of the GroupBarItem.
		/// </summary>
		[Description("Specifies the back color of the GroupBarItem.")]
		[ThemeStudio(true)]
		public Color BackColor {
		    get
		    {
				return (Color)GetValue(GroupBarItemStyleInfoStore.BackColorProperty);
		    }
		    set
		    {
				SetValue(GroupBarItemStyleInfoStore.BackColorProperty, value);
		    }
		}

		/// <summary>
		/// Specifies the pressed back color of the GroupBarItem.
		/// </summary>
		[Description("Specifies the pressed back color of the GroupBarItem.")]
		[ThemeStudio(true)]
		public Color SelectedBackColor {
		    get
		    {
				return (Color)GetValue(GroupBarItemStyleInfoStore.SelectedBackColorProperty);
		    }
		    set
		    {
				SetValue(GroupBarItemStyleInfoStore.SelectedBackColorProperty, value);
		    }
		}

		/// <summary>
		/// Specifies the hover back color of the GroupBarItem.
		/// </summary>
		[Description("Specifies the hover back color of the GroupBarItem.")]
		[ThemeStudio(true)]
		public Color HoverBackColor {
		    get
		    {
				return (Color)GetValue(GroupBarItemStyleInfoStore.HoverBackColorProperty);
		    }
		    set
		    {
				SetValue(GroupBarItemStyleInfoStore.HoverBackColorProperty, value);
		    }
		}

		/// <summary>
		/// Specifies the border color of the GroupBarItem.
		/// </summary>
		[Description("Specifies the border color of the GroupBarItem.")]
		[ThemeStudio(true)]
		public Color BorderColor {
		    get
		    {
				return (Color)GetValue(GroupBarItemStyleInfoStore.BorderColorProperty);
		    }
		    set
		    {
				SetValue(GroupBarItemStyleInfoStore.BorderColorProperty, value);
		    }
		}


		/// <summary>
		/// Specifies the border thickness of the GroupBarItem.
		/// </summary>
		[Description("Specifies the border thickness of the GroupBarItem.")]
		[ThemeStudio(true)]
		public int BorderThickness {
		    // Read back with an int cast; the setter does no range check, so any int, including 0
		    // or a negative value, is stored as given.
		    get
		    {
				return (int)GetValue(GroupBarItemStyleInfoStore.BorderThicknessProperty);
		    }
		    set
		    {
				SetValue(GroupBarItemStyleInfoStore.BorderThicknessProperty, value);
		    }
		}

		/// <summary>
		/// Specifies the disabled back color of the GroupBarItem.
		/// </summary>
		[Description("Specifies the disabled back color of the GroupBarItem.")]
		[ThemeStudio(true)]
		public Color DisabledBackColor {
		    get
		    {
				return (Color)GetValue(GroupBarItemStyleInfoStore.DisabledBackColorProperty);
		    }
		    set
		    {
				SetValue(GroupBarItemStyleInfoStore.DisabledBackColorProperty, value);
		    }
		}

		/// <summary>
		/// Specifies the fore color of the GroupBarItem.
		/// </summary>
		[Description("Specifies the fore color of the GroupBarItem.")]
		[ThemeStudio(true)]
		public Color ForeColor {
		    get
		    {
				return (Color)GetValue(GroupBarItemStyleInfoStore.ForeColorProperty);
		    }
		    set
		    {
				SetValue(GroupBarItemStyleInfoStore.ForeColorProperty, value);
		    }
		}

		/// <summary>
		/// Specifies the hover fore color of the GroupBarItem.
		/// </summary>
		[Description("Specifies the hover fore color of the GroupBarItem.")]
		[ThemeStudio(true)]
		public Color HoverForeColor {
		    get
		    {
				return (Color)GetValue(GroupBarItemStyleInfoStore.HoverForeColorProperty);
		    }
		    set
		    {
				SetValue(GroupBarItemStyleInfoStore.HoverForeColorProperty, value);
		    }
		}

		/// <summary>
		/// Specifies the fore color of the GroupBarItem.
		/// </summary>
		[Description("Specifies the fore color of the GroupBarItem.")]
		[ThemeStudio(true)]
		public Color SelectedForeColor {
		    get
		    {
				return (Color)GetValue(GroupBarItemStyleInfoStore.SelectedForeColorProperty);
		    }
		    set
		    {
				SetValue(GroupBarItemStyleInfoStore.SelectedForeColorProperty, value);
		    }
		}

		/// <summary>
		/// Specifies the disabled fore color of the GroupBarItem.
		/// </summary>
		[Description("Specifies the disabled fore color of the GroupBarItem.")]
		[ThemeStudio(true)]
		public Color DisabledForeColor {
		    get
		    {
				return (Color)GetValue(GroupBarItemStyleInfoStore.DisabledForeColorProperty);
		    }
		    set
		    {
				SetValue(GroupBarItemStyleInfoStore.DisabledForeColorProperty, value);
		    }
		}

		/// <summary>
		/// Each ShouldSerialize method is matched to its property by name and reports only whether
		/// this store holds its own value for that property.
		/// </summary>
		private bool ShouldSerializeFont()
		{
		    return Store.HasValue(GroupBarItemStyleInfoStore.FontProperty);
		}

		private bool ShouldSerializeBackColor()
		{
		    return Store.HasValue(GroupBarItemStyleInfoStore.BackColorProperty);
		}

		private bool ShouldSerializeSelectedBackColor()
		{
		    return Store.HasValue(GroupBarItemStyleInfoStore.SelectedBackColorProperty);
		}

		private bool ShouldSerializeHoverBackColor()
		{
		    return Store.HasValue(GroupBarItemStyleInfoStore.HoverBackColorProperty);
		}

		private bool ShouldSerializeBorderColor()
		{
			return Store.HasValue(GroupBarItemStyleInfoStore.BorderColorProperty);
		}


		/// <summary>
		/// An explicitly set thickness is written out even when it equals 1, the DefaultStyle
		/// value, because only presence in the store is checked.
		/// </summary>
		private bool ShouldSerializeBorderThickness()
		{
		    return Store.HasValue(GroupBarItemStyleInfoStore.BorderThicknessProperty);
		}

		private bool ShouldSerializeDisabledBackColor()
		{
		    return Store.HasValue(GroupBarItemStyleInfoStore.DisabledBackColorProperty);
		}

		private bool ShouldSerializeForeColor()
		{
		    return Store.HasValue(GroupBarItemStyleInfoStore.ForeColorProperty);
		}

		private bool ShouldSerializeHoverForeColor()
		{
		    return Store.HasValue(GroupBarItemStyleInfoStore.HoverForeColorProperty);
		}

		private bool ShouldSerializeDisabledForeColor()
		{
		    return Store.HasValue(GroupBarItemStyleInfoStore.DisabledForeColorProperty);
		}
    }


    
}
