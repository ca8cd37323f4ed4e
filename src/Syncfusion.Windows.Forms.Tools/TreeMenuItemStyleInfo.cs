namespace Syncfusion.Windows.Forms.Tools
{
    using System;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using Syncfusion.Runtime.Serialization;
    using Syncfusion.Styles;
    using Syncfusion.WinForms.Theme; 

    /// <summary>
    /// Summary description for TreeMenuItemStyleInfo.
    /// </summary>  
    public class TreeMenuItemStyleInfo : Syncfusion.Styles.StyleInfoSubObjectBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeMenuItemStyleInfo"/> class.
        /// </summary>
        public TreeMenuItemStyleInfo()
            : base(new TreeMenuItemStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeMenuItemStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The style info sub object identity.</param>
        public TreeMenuItemStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new TreeMenuItemStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeMenuItemStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The style info sub object identity.</param>
        /// <param name="store">The style info store.</param>
        public TreeMenuItemStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {
        }

        #endregion

        #region Static

        /// <summary>
        /// This holds the shared fallback style. It is built on the first read of DefaultStyle, and
        /// every instance resolves unset values against it through GetDefaultStyle.
        /// </summary>
        private static TreeMenuItemStyleInfo defaultStyle = null;

        /// <summary>
        /// Defaults the style.
        /// </summary>
        /// <value>The default style.</value>
        public static TreeMenuItemStyleInfo DefaultStyle
        {
            // This property must not return null, since GetDefaultStyle hands its result to the
            // base class for every unset value.
            get
            {
                // This is built once and then reused. Changing a value on the returned object
                // changes the default for every item that has not set its own value.
                if (defaultStyle == null)
                {
                    defaultStyle = new TreeMenuItemStyleInfo();
                    // The disabled back colour matches the normal one, so only the text colour
                    // marks a disabled item.
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#ffffff");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#ffffff");
                    // Hover and pressed are the only states with a tinted background, and pressed
                    // is the darker of the two.
                    defaultStyle.HoverBackColor= ColorTranslator.FromHtml("#deecf9");
                    defaultStyle.PressedBackColor = ColorTranslator.FromHtml("#c7e0f4");
                    // Normal, pressed and hover text share one colour. Only the disabled text is
                    // lighter.
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444"); 
                    defaultStyle.PressedForeColor = ColorTranslator.FromHtml("#444444"); 
                    defaultStyle.HoverForeColor = ColorTranslator.FromHtml("#444444");  
                    defaultStyle.DisabledForeColor = ColorTranslator.FromHtml("#ABABAB");  
                    // 8.25 points is the classic Windows Forms default control font size.
                    defaultStyle.Font = new Font("Microsoft Sans Serif", 8.25f);
                }
                return defaultStyle;
            }
        }
        #endregion
        #region Properties

		/// <summary>
		/// Specifies the Font of the TreeMenuItem.
		/// </summary>	 
		[Description("Specifies the Font of the TreeMenuItem.")]
		public Font Font
        {
			// A stored Font is read here, and a new Font is built on each read while the family
			// override is on. Two reads then never return the same instance, so compare fonts by
			// value, not by reference.
			get 
            {
				if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily !=null)
                {
					// Only the family comes from FontHelper. Size and style are kept from the
					// stored or default font, so the default of 8.25 points still applies under an
					// overridden family.
					return new Font(FontHelper.FontFamily,(GetValue(TreeMenuItemStyleInfoStore.FontProperty) as Font).Size, (GetValue(TreeMenuItemStyleInfoStore.FontProperty) as Font).Style);
				}
				// With no override, the stored Font is returned as is, which is the default
				// style's font when none was set here.
				return (Font) GetValue(TreeMenuItemStyleInfoStore.FontProperty); 
			}
			set
            {
                // Setting a value records it in this instance's store, which makes the matching
                // ShouldSerialize method return true.
                SetValue(TreeMenuItemStyleInfoStore.FontProperty, value); 
            }
		}

		/// <summary>
		/// Specifies the back color of the TreeMenuItem.
		/// </summary>	 
		[Description("Specifies the back color of the TreeMenuItem.")]
        [ThemeStudioAttribute]
		public Color BackColor
        {
			// The value is cast straight to Color, so the store is expected to return a value for
			// every registered property, falling back to the default style when unset.
			get { return (Color) GetValue(TreeMenuItemStyleInfoStore.BackColorProperty); }
			set { SetValue(TreeMenuItemStyleInfoStore.BackColorProperty, value); }
		}

        /// <summary>
        /// Specifies the pressed back color of the TreeMenuItem.
        /// </summary>	 
        [Description("Specifies the pressed back color of the TreeMenuItem.")]
        [ThemeStudioAttribute]
		public Color PressedBackColor
        {
			get { return (Color) GetValue(TreeMenuItemStyleInfoStore.PressedBackColorProperty); }
			set { SetValue(TreeMenuItemStyleInfoStore.PressedBackColorProperty, value); }
		} 

        /// <summary>
        /// Specifies the hover back color of the TreeMenuItem.
        /// </summary>	 
        [Description("Specifies the hover back color of the TreeMenuItem.")]
        [ThemeStudioAttribute]
		public Color HoverBackColor
        {
			get { return (Color) GetValue(TreeMenuItemStyleInfoStore.HoverBackColorProperty); }
			set { SetValue(TreeMenuItemStyleInfoStore.HoverBackColorProperty, value); }
		}

        /// <summary>
        /// Specifies the disabled back color of the TreeMenuItem.
        /// </summary>	 
        [Description("Specifies the disabled back color of the TreeMenuItem.")]
        [ThemeStudioAttribute]
		public Color DisabledBackColor
        {
			get { return (Color) GetValue(TreeMenuItemStyleInfoStore.DisabledBackColorProperty); }
			set { SetValue(TreeMenuItemStyleInfoStore.DisabledBackColorProperty, value); }
		}


		/// <summary>
		/// Specifies the fore color of the TreeMenuItem.
		/// </summary>	 
		[Description("Specifies the fore color of the TreeMenuItem.")]
        [ThemeStudioAttribute]
		public Color ForeColor 
        {
			get { return (Color) GetValue(TreeMenuItemStyleInfoStore.ForeColorProperty); }
			set { SetValue(TreeMenuItemStyleInfoStore.ForeColorProperty, value); }
		}

        /// <summary>
        /// Specifies the pressed fore color of the TreeMenuItem.
        /// </summary>	 
        [Description("Specifies the pressed fore color of the TreeMenuItem.")]
        [ThemeStudioAttribute]
		public Color PressedForeColor 
        {
			get { return (Color) GetValue(TreeMenuItemStyleInfoStore.PressedForeColorProperty); }
			set { SetValue(TreeMenuItemStyleInfoStore.PressedForeColorProperty, value); }
		} 

        /// <summary>
        /// Specifies the hover fore color of the TreeMenuItem.
        /// </summary>	 
        [Description("Specifies the hover fore color of the TreeMenuItem.")]
        [ThemeStudioAttribute]
		public Color HoverForeColor 
        {
			get { return (Color) GetValue(TreeMenuItemStyleInfoStore.HoverForeColorProperty); }
			set { SetValue(TreeMenuItemStyleInfoStore.HoverForeColorProperty, value); }
		}

        /// <summary>
        /// Specifies the disabled fore color of the TreeMenuItem.
        /// </summary>	 
        [Description("Specifies the disabled fore color of the TreeMenuItem.")]
        [ThemeStudioAttribute]
		public Color DisabledForeColor
        {
			get { return (Color) GetValue(TreeMenuItemStyleInfoStore.DisabledForeColorProperty); }
			set { SetValue(TreeMenuItemStyleInfoStore.DisabledForeColorProperty, value); }
		}

		#endregion

        #region Serialize methods

        /// <summary>
        /// The base class uses this style for any property this instance has not set.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        /// <summary>
        /// These private ShouldSerialize methods are found by name by the designer and property
        /// grid. Each returns true only when the value was set on this instance, so values that
        /// still come from DefaultStyle are not written out.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return this.Store.HasValue(TreeMenuItemStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeHoverBackColor()
        {
            return this.Store.HasValue(TreeMenuItemStyleInfoStore.HoverBackColorProperty);
        }

        private bool ShouldSerializePressedBackColor()
        {
            return this.Store.HasValue(TreeMenuItemStyleInfoStore.PressedBackColorProperty);
        }

        /// <summary>
        /// Font is checked against the store rather than the getter, so a family substituted by
        /// FontHelper alone does not cause the font to be saved.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            return this.Store.HasValue(TreeMenuItemStyleInfoStore.FontProperty);
        }

        private bool ShouldSerializeDisabledBackColor()
        {
            return this.Store.HasValue(TreeMenuItemStyleInfoStore.DisabledBackColorProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return this.Store.HasValue(TreeMenuItemStyleInfoStore.ForeColorProperty);
        }

        private bool ShouldSerializeHoverForeColor()
        {
            return this.Store.HasValue(TreeMenuItemStyleInfoStore.HoverForeColorProperty);
        }

        private bool ShouldSerializePressedForeColor()
        {
            return this.Store.HasValue(TreeMenuItemStyleInfoStore.PressedForeColorProperty);
        }

        private bool ShouldSerializeDisabledForeColor()
        {
            return this.Store.HasValue(TreeMenuItemStyleInfoStore.DisabledForeColorProperty);
        }

        #endregion
    }
    /// <summary>
    /// Specifies the TreeMenuItemStyleInfoIdentity class.
    /// </summary>    
    public class TreeMenuItemStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Instantiate the TreeMenuItemStyleInfoIdentity base class.
        /// </summary>
        public TreeMenuItemStyleInfoIdentity(): base(null,null)
        {
        }

        /// <summary>
        /// Returns a list of base state info to be used for style property resolution of component.
        /// </summary>
        /// <param name="thisStyleInfo">The styleinfo object that will provide style properties to the component.</param>
        /// <returns>Always null.</returns>
		public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
		{
			// No base styles are supplied, so resolution does not pass through any parent style
			// from this identity.
			return null;
		}

        /// <summary>
        /// Called when style is changed or reapplied.
        /// </summary>
        /// <param name="style">The style.</param>
        /// <param name="sip">The sip.</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // This only forwards to the base handler and adds no extra reaction to style changes.
            base.OnStyleChanged(style, sip);
        }
    }


    /// <summary>
    /// Summary description for TreeMenuItemStyleInfoStore.
    /// </summary>
    [Serializable()]
    public class TreeMenuItemStyleInfoStore : VisualStyleInfoStore
    {
        #region Constructor

        /// <summary>
        /// Constructs the TreeMenuItemStyleInfoStore instance.
        /// </summary>
        public TreeMenuItemStyleInfoStore()
        {
        }

        /// <summary>
        /// Constructs the TreeMenuItemStyleInfoStore instance.
        /// </summary>
        /// <param name="info">Serialization information.</param>
        /// <param name="context">Context of serialization.</param>
        protected TreeMenuItemStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion

        /// <summary>
        /// This field must stay above the property fields below. Static initializers run in textual
        /// order, so if it moved below them its null initializer would run after GetStaticData had
        /// filled it and would wipe the registered properties.
        /// </summary>
        private static StaticData staticData = null;

        /// <summary>
        /// Gets the static data store.
        /// </summary>
        /// <value>The static data store.</value>
        protected override StaticData StaticDataStore
        {
            // This returns the field directly with no lazy creation. It relies on the static
            // property fields having already run GetStaticData.
            get { return staticData; }
        }

        #region Static

        /// <summary>
        /// This is created on the first call, which comes from the first property field
        /// initializer. Every later field registers into the same StaticData.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // This ties the store type to TreeMenuItemStyleInfo, so the properties created
                // below belong to that style class.
                staticData = new StaticData(typeof(TreeMenuItemStyleInfoStore), typeof(TreeMenuItemStyleInfo), false);
            }
            return staticData;
        }

        /// <summary>
        /// Font Property - Specifies the font of the TreeMenuItem.
        /// </summary>
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");

        /// <summary>
        /// Fore Color Property - Specifies the fore color of the TreeMenuItem.
        /// </summary>
        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

        /// <summary>
        /// Pressed Fore Color Property- Specifies the pressed fore color of the TreeMenuItem.
        /// </summary>
        public static readonly StyleInfoProperty PressedForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedForeColor");

        /// <summary>
        /// Hover Fore Color Property - Specifies the hover fore color of the TreeMenuItem.
        /// </summary>
        public static readonly StyleInfoProperty HoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverForeColor");

        /// <summary>
        /// Disabled Fore Color Property - Specifies the disabled fore color of the TreeMenuItem.
        /// </summary>
        public static readonly StyleInfoProperty DisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledForeColor");

        /// <summary>
        /// Back Color Property - Specifies the back color of the TreeMenuItem.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

        /// <summary>
        /// Pressed Back Color Property - Specifies the pressed back color of the TreeMenuItem.
        /// </summary>
        public static readonly StyleInfoProperty PressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedBackColor");

        /// <summary>
        /// Hover Back Color Property - Specifies the hover back color of the TreeMenuItem.
        /// </summary>
        public static readonly StyleInfoProperty HoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBackColor");

        /// <summary>
        /// Disabled Back Color Property - Specifies the disabled back color of the TreeMenuItem.
        /// </summary>
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");

        #endregion
    }
}
