using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Drawing;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Represents a nested style collection for splitter types in the forms framework.
    /// </summary>
    [System.Serializable]
    public class TabBarSplitterStyleInfoStore : SplitterControlStyleInfoStore
    {
        /// <summary>
        /// Properties start unset, so each value resolves to DefaultStyle until it is assigned.
        /// </summary>
        public TabBarSplitterStyleInfoStore()
        {
        }

        /// <summary>
        /// This is the serialization constructor that ISerializable deserialization needs, because
        /// the class is marked Serializable.
        /// </summary>
        protected TabBarSplitterStyleInfoStore(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// These properties are registered on the splitter store's shared static data rather than
        /// on a store of their own. Their names, such as "TabStyle", are the keys used when the
        /// values are serialized.
        /// </summary>
        public static readonly StyleInfoProperty TabBarStyleProperty = SplitterControlStyleInfoStore.GetStaticData().CreateStyleInfoProperty(typeof(TabBarStyleInfo), "TabStyle");

        public static readonly StyleInfoProperty BackgroundColorProperty = SplitterControlStyleInfoStore.GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackgroundColor");

        public static readonly StyleInfoProperty ArrowButtonStyleProperty = SplitterControlStyleInfoStore.GetStaticData().CreateStyleInfoProperty(typeof(NavigateArrowStyleInfo), "ArrowButtonStyle");
    }

    /// <summary>
    /// Represents a nested style info object for splitter styles.
    /// </summary>
	public class TabBarSplitterStyleInfoIdentity : SplitterControlStyleInfoIdentity
    {
        #region Fields
            TabBarSplitterControl tabBarSplitterControl;
        #endregion

        #region Constructor
            /// <summary>
            /// Initializes a new instance of the <see cref="TabBarSplitterStyleInfoIdentity" /> class.
            /// </summary>
            /// <param name="tabBarSplitterControl">The tabbar splitter control.</param>
            public TabBarSplitterStyleInfoIdentity(TabBarSplitterControl tabBarSplitterControl) : base(null)
            {
                // This reference is what lets OnStyleChanged repaint the owning control, and it
                // may be null.
                this.tabBarSplitterControl = tabBarSplitterControl;
            }
        #endregion

        #region Styles Implementation
            /// <summary>
            /// Implements base styles (no inheritance).
            /// </summary>
            /// <param name="thisStyleInfo">The this style info.</param>
            public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
            {
                // Returning null gives splitter styles no base styles to inherit from. Unset
                // values resolve only through the default style.
                return null;
            }

            /// <summary>
            /// Raises the style changed.
            /// </summary>
            /// <param name="style">The style.</param>
            /// <param name="sip">The sip.</param>
            public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
            {
                // The identity may be created with no control. In that case only the base
                // notification runs and nothing is redrawn.
                if (tabBarSplitterControl != null)
                {
                    // The control is refreshed before the base handler runs. Every style change
                    // therefore repaints the whole tab bar splitter right away, whichever property
                    // changed.
                    this.tabBarSplitterControl.Refresh();
                }
                base.OnStyleChanged(style, sip);
            }
        #endregion

    }
    /// <summary>
    /// Represents the shared sub objects for a splitter control.
    /// </summary>
    public class TabBarSplitterStyleInfoSubObjectIdentity : SplitterControlInfoSubObjectIdentity
    {
        #region Constructor
        /// <summary>
        /// This identity only forwards its owner and property to the base. It adds no behaviour of
        /// its own.
        /// </summary>
        public TabBarSplitterStyleInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip) : base(owner, sip)
        {
        }
    }
        #endregion
	/// <summary>
	/// Represents a style descriptor for a common splitter style.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TabBarStyleInfo : StyleInfoSubObjectBase
	{	
		#region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="TabBarStyleInfo" /> class.
        /// </summary>
		public TabBarStyleInfo() : base(new TabBarStyleInfoStore())
		{
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="TabBarStyleInfo" /> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
		public TabBarStyleInfo(StyleInfoSubObjectIdentity identity) : base(identity, new TabBarStyleInfoStore())
		{
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="TabBarStyleInfo" /> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
		public TabBarStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store) : base(identity, store)
		{
		}

		#endregion

		#region Default Style Implementation
		/// <summary>
		/// This is the shared cache behind DefaultStyle. It stays null until the property is first
		/// read.
		/// </summary>
		private static TabBarStyleInfo defaultStyle;

		/// <summary>
		/// Gets the default style (see also base class).
		/// </summary>
		/// <returns></returns>
		protected override StyleInfoBase GetDefaultStyle()
		{ 
			// The style system falls back to this object for any property not set in this style's
			// own store.
			return DefaultStyle; 
		}

        /// <summary>
        /// Creates the sub object identity.
        /// </summary>
        /// <param name="sip">The sip.</param>
        /// <returns></returns>
        [System.Diagnostics.DebuggerStepThrough]
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            // Nested sub-objects get a TabBarSplitterStyleInfoSubObjectIdentity that points back
            // to this style and the property that holds them.
            return new TabBarSplitterStyleInfoSubObjectIdentity(this, sip);
        }
		#endregion

		#region Themed
        /// <summary>
        ///  Gets the default style.
        /// </summary>
		public static TabBarStyleInfo DefaultStyle
		{
			get
			{ 
                // DefaultStyle is built lazily on first read and then shared by every
                // TabBarStyleInfo through GetDefaultStyle. Changing a value on the returned object
                // changes the fallback for all tab bars that leave that property unset. There is
                // no lock, so two threads reading it first at the same moment could each build an
                // instance.
                if (defaultStyle == null)
                {
                    // This uses the parameterless constructor, so the default has its own
                    // TabBarStyleInfoStore and no identity. Setting values here therefore raises
                    // no control refresh.
                    defaultStyle = new TabBarStyleInfo();
                    // Both tab fonts start equal, so active and inactive tabs look the same unless
                    // a theme or the user sets one of them.
                    defaultStyle.ActiveTabFont = new Font("Microsoft San Serif", 8.25F, FontStyle.Regular);
                    defaultStyle.InActiveTabFont = new Font("Microsoft San Serif", 8.25F, FontStyle.Regular);
                    // The default dotted line colour and tab background use the same value, which
                    // makes the dotted line blend into the tab background.
                    defaultStyle.DottedLineColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.TabBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.TabForeColor = ColorTranslator.FromHtml("#444444");
                    // Hover text, pressed text and the bottom line share one accent value in the
                    // defaults. A theme that changes the accent has to set all three.
                    defaultStyle.HoverTabForeColor = ColorTranslator.FromHtml("#0078d4");                    
                    defaultStyle.PressedTabBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.PressedTabForeColor = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#D2D2D2");                    
                    defaultStyle.BottomLineColor = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.SeparatorLineColor = ColorTranslator.FromHtml("#6D6D6D");
                    defaultStyle.AddTabButtonColor= ColorTranslator.FromHtml("#6D6D6D");
                    defaultStyle.AddTabButtonHoverColor = ColorTranslator.FromHtml("#444444");
                }

				return defaultStyle;
			}
		}
        /// <summary>
        /// Gets or sets the color of the dotted line.
        /// </summary>
        /// <value>
        /// The color of the dotted line.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ThemeStudio]
        public Color DottedLineColor
        {
            get
            {
                return (Color)GetValue(TabBarStyleInfoStore.DottedLineColorProperty);
            }
            set
            {
                // SetValue goes through the style system, which raises OnStyleChanged on the
                // identity when there is one. Under a TabBarSplitterStyleInfoIdentity, that
                // repaints the control.
                SetValue(TabBarStyleInfoStore.DottedLineColorProperty, value);
               
            }
        }

        /// <summary>
        /// Gets or sets the color of the tab back.
        /// </summary>
        /// <value>
        /// The color of the tab back.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ThemeStudio]
        public Color TabBackColor
        {
            get
            {
                return (Color)GetValue(TabBarStyleInfoStore.TabBackColorProperty);
            }
            set
            {
                SetValue(TabBarStyleInfoStore.TabBackColorProperty, value);                
            }
        }

        /// <summary>
        /// Gets or sets the color of the pressed tab back.
        /// </summary>
        /// <value>
        /// The color of the pressed tab back.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ThemeStudio]
        public Color PressedTabBackColor
        {
            get
            {
                return (Color)GetValue(TabBarStyleInfoStore.PressedTabBackColorProperty);
            }
            set
            {
                SetValue(TabBarStyleInfoStore.PressedTabBackColorProperty, value);
                
            }
        }

        /// <summary>
        /// Gets or sets the color of the border.
        /// </summary>
        /// <value>
        /// The color of the border.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ThemeStudio]
        public Color BorderColor
        {
            get
            {
                return (Color)GetValue(TabBarStyleInfoStore.BorderColorProperty);
            }
            set
            {
                SetValue(TabBarStyleInfoStore.BorderColorProperty, value);                
            }
        }

        /// <summary>
        /// Gets or sets the color of the bottom line.
        /// </summary>
        /// <value>
        /// The color of the bottom line.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ThemeStudio]
        public Color BottomLineColor    
        {
            get
            {
                return (Color)GetValue(TabBarStyleInfoStore.BottomLineColorProperty);
            }
            set
            {
                SetValue(TabBarStyleInfoStore.BottomLineColorProperty, value);                
            }
        }

        /// <summary>
        /// Gets or sets the color of the separator line.
        /// </summary>
        /// <value>
        /// The color of the separator line.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ThemeStudio]
        public Color SeparatorLineColor
        {
            get
            {
                return (Color)GetValue(TabBarStyleInfoStore.SeparatorLineColorProperty);
            }
            set
            {
                SetValue(TabBarStyleInfoStore.SeparatorLineColorProperty, value);
                
            }
        }

        /// <summary>
        /// Gets or sets the color of the tab fore.
        /// </summary>
        /// <value>
        /// The color of the tab fore.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ThemeStudio]
        public Color TabForeColor
        {
            get
            {
                return (Color)GetValue(TabBarStyleInfoStore.TabForeColorProperty);
            }
            set
            {
                SetValue(TabBarStyleInfoStore.TabForeColorProperty, value);
                
            }
        }

        /// <summary>
        /// Gets or sets the color of the hover tab fore.
        /// </summary>
        /// <value>
        /// The color of the hover tab fore.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ThemeStudio]
        public Color HoverTabForeColor
        {
            get
            {
                return (Color)GetValue(TabBarStyleInfoStore.HoverTabForeColorProperty);
            }
            set
            {
                SetValue(TabBarStyleInfoStore.HoverTabForeColorProperty, value);
                
            }
        }

        /// <summary>
        /// Gets or sets the color of the pressed tab fore.
        /// </summary>
        /// <value>
        /// The color of the pressed tab fore.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ThemeStudio]
        public Color PressedTabForeColor
        {
            get
            {
                return (Color)GetValue(TabBarStyleInfoStore.PressedTabForeColorProperty);
            }
            set
            {
                SetValue(TabBarStyleInfoStore.PressedTabForeColorProperty, value);
                
            }
        }
        /// <summary>
        /// Gets or sets the color of the add tab button.
        /// </summary>
        /// <value>
        /// The color of the add tab button.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color AddTabButtonColor
        {
            get
            {
                return (Color)GetValue(TabBarStyleInfoStore.AddTabButtonColorProperty);
            }
            set
            {
                SetValue(TabBarStyleInfoStore.AddTabButtonColorProperty, value);

            }
        }
        /// <summary>
        /// Gets or sets the color of the add tab button hover.
        /// </summary>
        /// <value>
        /// The color of the add tab button hover.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color AddTabButtonHoverColor
        {
            get
            {
                return (Color)GetValue(TabBarStyleInfoStore.AddTabButtonHoverColorProperty);
            }
            set
            {
                SetValue(TabBarStyleInfoStore.AddTabButtonHoverColorProperty, value);

            }
        }

        /// <summary>
        /// Determines whether the color of the dotted line should be serialized.
        /// </summary>
        private bool ShouldSerializeDottedLineColor()
        {
            // The designer writes DottedLineColor only when this style's own store holds a value.
            // Values inherited from DefaultStyle are left out of generated code.
            return Store.HasValue(TabBarStyleInfoStore.DottedLineColorProperty);
        }

        /// <summary>
        /// Determines whether the color of the tab back should be serialized.
        /// </summary>
        private bool ShouldSerializeTabBackColor()
        {
            // This is the same rule as for the dotted line: only an explicitly set tab background
            // is persisted.
            return Store.HasValue(TabBarStyleInfoStore.TabBackColorProperty);
        }

        /// <summary>
        /// Determines whether the color of the pressed tab back should be serialized.
        /// </summary>
        private bool ShouldSerializePressedTabBackColor()
        {
            return Store.HasValue(TabBarStyleInfoStore.PressedTabBackColorProperty);
        }

        /// <summary>
        /// Determines whether the color of the border should be serialized.
        /// </summary>
        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(TabBarStyleInfoStore.BorderColorProperty);
        }

        /// <summary>
        /// Determines whether the color of the bottom line should be serialized.
        /// </summary>
        private bool ShouldSerializeBottomLineColor()
        {
            return Store.HasValue(TabBarStyleInfoStore.BottomLineColorProperty);
        }

        /// <summary>
        /// Determines whether the color of the separator line should be serialized.
        /// </summary>
        private bool ShouldSerializeSeperatorLineColor()
        {
            // The method name says "Seperator" while the property is SeparatorLineColor. Designer
            // lookup pairs a ShouldSerialize method with its property by exact name.
            return Store.HasValue(TabBarStyleInfoStore.SeparatorLineColorProperty);
        }

        /// <summary>
        /// Determines whether the color of the tab fore should be serialized.
        /// </summary>
        private bool ShouldSerializeTabForeColor()
        {
            return Store.HasValue(TabBarStyleInfoStore.TabForeColorProperty);
        }

        /// <summary>
        /// Determines whether the color of the hover tab fore should be serialized.
        /// </summary>
        private bool ShouldSerializeHoverTabForeColor()
        {
            return Store.HasValue(TabBarStyleInfoStore.HoverTabForeColorProperty);
        }

        /// <summary>
        /// Determines whether the color of the pressed tab fore should be serialized.
        /// </summary>
        private bool ShouldSerializePressedTabForeColor()
        {
            return Store.HasValue(TabBarStyleInfoStore.PressedTabForeColorProperty);
        }
        /// <summary>
        /// Determines whether the color of the add tab button should be serialized.
        /// </summary>
        private bool ShouldSerializeAddTabButtonColor()
        {
            // An add-tab button colour is persisted only when it was set on this style, not when
            // it comes from the default.
            return Store.HasValue(TabBarStyleInfoStore.AddTabButtonColorProperty);
        }
        /// <summary>
        /// Determines whether the hover color of the add tab button should be serialized.
        /// </summary>
        private bool ShouldSerializeAddTabButtonHoverColor()
        {
            return Store.HasValue(TabBarStyleInfoStore.AddTabButtonHoverColorProperty);
        }
        #endregion

        /// <summary>
        /// Gets or sets the active tab font.
        /// </summary>
        /// <value>The active tab font.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Font ActiveTabFont
        {
            get
            {
                // When FontHelper allows a family override and supplies a family, a new Font is
                // built from that family with the stored font's size and style. So a stored 8.25
                // point regular font comes back as 8.25 point regular in the override family. Each
                // read then returns a new Font object, not the stored instance.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                    return new Font(FontHelper.FontFamily, (GetValue(TabBarStyleInfoStore.ActiveTabFontProperty) as Font).Size,
                   (GetValue(TabBarStyleInfoStore.ActiveTabFontProperty) as Font).Style);
                // Without an override, the stored Font is returned as it is. This is either the
                // value set on this object or, through the style system, the one from
                // DefaultStyle.
                return (Font)GetValue(TabBarStyleInfoStore.ActiveTabFontProperty);
            }
            set
            {
                // The font given here is stored as is. The FontHelper override applies only when
                // the value is read back, so the stored family keeps whatever was set.
                SetValue(TabBarStyleInfoStore.ActiveTabFontProperty, value);
                
            }
        }

        /// <summary>
        /// Gets or sets the in active tab font.
        /// </summary>
        /// <value>The in active tab font.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Font InActiveTabFont
        {
            get
            {
                // This follows the same override rule as ActiveTabFont. The family comes from
                // FontHelper, while size and style still come from the stored inactive-tab font,
                // so both fonts follow one global family.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                    return new Font(FontHelper.FontFamily, (GetValue(TabBarStyleInfoStore.InActiveTabFontProperty) as Font).Size,
                   (GetValue(TabBarStyleInfoStore.InActiveTabFontProperty) as Font).Style);
                // Without an override, the stored or inherited inactive-tab font is returned
                // unchanged.
                return (Font)GetValue(TabBarStyleInfoStore.InActiveTabFontProperty);
            }
            set
            {
                SetValue(TabBarStyleInfoStore.InActiveTabFontProperty, value);
               
            }
        }

        #region Serialization
        /// <summary>
        /// Determines whether the active tab font should be serialized.
        /// </summary>
        private bool ShouldSerializeActiveTabFont()
        {
            // This is true only for a font stored on this style itself. A font produced by the
            // FontHelper override is not stored, so it does not make the value serializable on its
            // own.
            return Store.HasValue(TabBarStyleInfoStore.ActiveTabFontProperty);
        }

        /// <summary>
        /// Determines whether the in active tab font should be serialized.
        /// </summary>
        private bool ShouldSerializeInActiveTabFont()
        {
            // This follows the same rule as the active tab font. The override family is never
            // written unless a font was set explicitly.
            return Store.HasValue(TabBarStyleInfoStore.InActiveTabFontProperty);
        }
        #endregion
    }

    /// <summary>
    /// Represents the style collection of a common splitter style.
    /// </summary>
    [System.Serializable]
	public class TabBarStyleInfoStore : VisualStyleInfoStore
	{
		#region Constructor
		/// <summary>
		/// Properties in a new store start unset, so every read falls back to
		/// TabBarStyleInfo.DefaultStyle until a value is set.
		/// </summary>
		public TabBarStyleInfoStore()
			: base()
		{
		}

		/// <summary>
		/// This is the deserialization constructor for the Serializable store. It is kept so that
		/// saved tab bar styles can be read back.
		/// </summary>
		protected TabBarStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
		{
		}
		#endregion
		

		#region StyleInfoProperties		
        /// <summary>
        /// Gets the active tab font.
        /// </summary>
        /// <value>The active tab font.</value>
        public static readonly StyleInfoProperty ActiveTabFontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "ActiveTabFont");
		/// <summary>
        /// Gets the in active tab font.
		/// </summary>
		/// <value>The in active tab font.</value>
		public static readonly StyleInfoProperty InActiveTabFontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "InActiveTabFont");
		/// <summary>
        /// Gets the tab back color.
		/// </summary>
		/// <value>The color of the tab back.</value>
        public static readonly StyleInfoProperty TabBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TabBackColor");
        /// <summary>
        /// Gets the pressed tab back color.
        /// </summary>
        /// <value>The color of the pressed tab back.</value>
        public static readonly StyleInfoProperty PressedTabBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedTabBackColor");
        /// <summary>
        /// Gets the border color.
        /// </summary>
        /// <value>The color of the border.</value>
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");
        /// <summary>
        /// Gets the bottom line color.
        /// </summary>
        /// <value>The color of the bottom line.</value>
        public static readonly StyleInfoProperty BottomLineColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BottomLineColor");
        /// <summary>
        /// Gets the tab border color.
        /// </summary>
        /// <value>The color of the tab border.</value>
        public static readonly StyleInfoProperty TabBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TabBorderColor");
        /// <summary>
        /// Gets the seperator line color.
        /// </summary>
        /// <value>The color of the seperator line.</value>
        public static readonly StyleInfoProperty SeparatorLineColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SeperatorLineColor");
        /// <summary>
        /// Gets the tab fore color.
        /// </summary>
        /// <value>The color of the tab fore.</value>
        public static readonly StyleInfoProperty TabForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TabForeColor");
        /// <summary>
        /// Gets the hover tab fore color.
        /// </summary>
        /// <value>The color of the hover tab fore.</value>
        public static readonly StyleInfoProperty HoverTabForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverTabForeColor");
        /// <summary>
        /// Gets the pressed tab fore color.
        /// </summary>
        /// <value>The color of the pressed tab fore.</value>
        public static readonly StyleInfoProperty PressedTabForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedTabForeColor");
        /// <summary>
        /// Gets the Add Tab Button color.
        /// </summary>
        /// <value>The color of the add tab button.</value>
        public static readonly StyleInfoProperty AddTabButtonColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "AddTabButtonColor");
        /// <summary>
        /// Gets the Add Tab Button hover color.
        /// </summary>
        /// <value>The color of the add tab button hover.</value>
        public static readonly StyleInfoProperty AddTabButtonHoverColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "AddTabButtonHoverColor");
        /// <summary>
        /// Gets the dotted line color.
        /// </summary>
        /// <value>The color of the dotted line.</value>
        public static readonly StyleInfoProperty DottedLineColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DottedLineColor");
		#endregion

		#region PrivateStaticVariables
		private static StaticData staticData;
		#endregion

		#region StaticProperties
		/// <summary>
		/// Each store instance exposes the shared static data, so property lookups resolve against
		/// the registrations declared in this class.
		/// </summary>
		protected override StaticData StaticDataStore
		{
			get { return staticData; }
		}

		private static StaticData GetStaticData()
		{						
			// This is lazy creation without a lock. The static field initializers that call it run
			// under the type initializer, which the runtime executes once.
			if(staticData == null)
			{
				// All TabBarStyleInfoStore property registrations share this one StaticData
				// instance, which is created on first use. The static property fields call
				// GetStaticData during type initialization, so it must not depend on any instance
				// state.
				staticData = new StaticData(typeof(TabBarStyleInfoStore), typeof(TabBarStyleInfo), false);
			}
			
			return staticData;
		}
		#endregion		
	}

    /// <summary>
    /// Represents a nested style info object for tab bar styles.
    /// </summary>
    public class TabBarStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TabBarStyleInfoIdentity" /> class.
        /// </summary>
        public TabBarStyleInfoIdentity()
            : base(null, null)
        {
        }
        #endregion

        #region Styles Implementation
        /// <summary>
        /// Implements base styles (no inheritance).
        /// </summary>
        /// <param name="thisStyleInfo">The this style info.</param>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // There are no base styles here either. Lookups for unset tab bar values fall through
            // to TabBarStyleInfo.DefaultStyle.
            return null;
        }

        /// <summary>
        /// Raises the style changed.
        /// </summary>
        /// <param name="style">The style.</param>
        /// <param name="sip">The sip.</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Unlike the splitter identity, this handler holds no control reference and triggers
            // no repaint. It only forwards the notification.
            base.OnStyleChanged(style, sip);
        }
        #endregion


    }
}
