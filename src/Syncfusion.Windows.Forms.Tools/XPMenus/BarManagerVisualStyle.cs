/*
 * Supplies the styles for the bar items of a BarManager. These cover per-state back, fore and
 * border colors (normal, hover, pressed, focused, disabled), check-mark, separator and text-box
 * colors, border thickness, corner radius and font. Each style class reads and writes through a
 * matching store class, whose static StyleInfoProperty fields register one typed slot per setting.
 * Each style class also exposes a lazily built static DefaultStyle, returned from its
 * GetDefaultStyle override. BarManagerVisualStyle holds a BarItemStyleInfo and a
 * ComboBoxBarItemStyleInfo as nested values, and its own default is made by assigning each nested
 * type's DefaultStyle.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.Serialization;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    #region XPMenuStyleInfoIdentity
    /// <summary>
    /// Identity that hands null for both base constructor arguments, so it names no owner and no
    /// property, and it reports no base styles to inherit from.
    /// </summary>
    public class BarItemStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        public BarItemStyleInfoIdentity() :base(null, null) 
		{
		}

		/// <summary>
		/// Returning null means a style under this identity has no base styles in its lookup chain.
		/// </summary>
		public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
		{
			return null;
		}

        /// <summary>
        /// Forwards the change to the base handler unchanged, so every property change gets the
        /// default notification behaviour and nothing more.
        /// </summary>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
		{
			base.OnStyleChanged(style, sip); 
		}
    }
    #endregion

    #region StyleInfo class

    /// <summary>
    /// Typed wrapper over a BarItemStyleInfoStore: each property getter casts GetValue of the
    /// matching store slot and each setter calls SetValue, while ExpandableObjectConverter lets a
    /// property grid expand the style into its members.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class BarItemStyleInfo : Syncfusion.Styles.StyleInfoSubObjectBase
    {
        #region Constructor

        /// <summary>
        /// Creates a style with a fresh, empty store of its own and no identity.
        /// </summary>
        public BarItemStyleInfo()
            : base(new BarItemStyleInfoStore())
        {
        }

        /// <summary>
        /// Attaches the given identity and creates a fresh store, so the style starts with no
        /// values of its own.
        /// </summary>
        public BarItemStyleInfo(StyleInfoSubObjectIdentity identity) 
            : base(identity, new BarItemStyleInfoStore())
        {
        }
        /// <summary>
        /// Wraps the given store instead of creating one, so reads and writes go straight to values
        /// that store already holds and are shared with anyone else using it.
        /// </summary>
        public BarItemStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Built on the first read and kept in the static field; every later read returns that same
        /// instance, so a change made to it is seen by every caller that reads DefaultStyle or gets
        /// it through GetDefaultStyle.
        /// </summary>
        public static BarItemStyleInfo DefaultStyle
        {
            get
            {
                // Creation is checked only by the null test, so the block runs on the first read
                // and is skipped afterwards.
                if (defaultStyle == null)
                {
                    // A plain style with its own store; each assignment below writes a value into
                    // that store, and the ShouldSerialize methods will report true for all of them
                    // on this instance.
                    defaultStyle = new BarItemStyleInfo();

                    // State colors are assigned in groups (back, fore, border), with normal, hover
                    // and pressed in each group. FocusedBorderColor and DisabledBorderColor take
                    // the normal border color.
                    defaultStyle.BackColor =  ColorTranslator.FromHtml("#ffffff");
                    // Hover uses a strong blue back color paired with a white hover fore color, so
                    // text stays readable on the highlighted item.
                    defaultStyle.HoverBackColor = ColorTranslator.FromHtml("#2a8ad4");
                    defaultStyle.PressedBackColor =  ColorTranslator.FromHtml("#ffffff");
                    //ForeColor Properties
                    defaultStyle.ForeColor =  ColorTranslator.FromHtml("#000000");
                    defaultStyle.HoverForeColor =  ColorTranslator.FromHtml("#ffffff");
                    defaultStyle.PressedForeColor =  ColorTranslator.FromHtml("#0173c7");
                    //Border Properties
                    defaultStyle.BorderColor =  ColorTranslator.FromHtml("#c5c5c5");
                    defaultStyle.PressedBorderColor =  ColorTranslator.FromHtml("#aeaeae");
                    defaultStyle.HoverBorderColor =  ColorTranslator.FromHtml("#969696");
                    // Color is a struct, so this copies the gray border value rather than linking
                    // to it; changing BorderColor later leaves FocusedBorderColor and
                    // DisabledBorderColor at the old value.
                    defaultStyle.FocusedBorderColor = defaultStyle.BorderColor;
                    // Same copy as the line above: it must come after BorderColor is assigned, or
                    // it would read the value before the default was set.
                    defaultStyle.DisabledBorderColor = defaultStyle.BorderColor;


                    // Tick Promotion
                    defaultStyle.TickColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.TickBorderColor = ColorTranslator.FromHtml("#c5c5c5");


                    // Hover tick colors are set apart from the normal tick colors so a check mark
                    // can get a darker border while its item is hovered.
                    defaultStyle.HoverTickColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.HoverTickBorderColor = ColorTranslator.FromHtml("#969696");

                    // Separator Promotion
                    defaultStyle.SeparatorColor = ColorTranslator.FromHtml("#d2d2d2");


                    //TextBox Promotion
                    defaultStyle.TextBoxForeColor = ColorTranslator.FromHtml("#ffffff");
		            //Other Properties
		            defaultStyle.BorderThickness = 1;
		            // A radius of 0 with a thickness of 1 gives square one-pixel borders by
		            // default.
		            defaultStyle.CornerRadius = 0;
		            // The stored font is 8.25 pt; the Font getter may still replace its family at
		            // read time when FontHelper allows an override.
		            defaultStyle.Font = new Font("Microsoft Sans Serif", (float)8.25);
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Specifies the back color of the button.
        /// </summary>
        [Description("Specifies the back color of the button.")]
        [ThemeStudioAttribute]
        public Color BackColor
        {
            get
            {
                // GetValue returns object, and the cast unboxes it to Color; it relies on the slot
                // being registered with typeof(Color), as BackColorProperty is.
                return (Color)GetValue(BarItemStyleInfoStore.BackColorProperty);
            }
            set
            {
                SetValue(BarItemStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the pressed back color of the button.
        /// </summary>
        [Description("Specifies the pressed back color of the button.")]
        [ThemeStudioAttribute]
        public Color PressedBackColor
        {
            get
            {
                return (Color)GetValue(BarItemStyleInfoStore.PressedBackColorProperty);
            }
            set
            {
                SetValue(BarItemStyleInfoStore.PressedBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the hover back color of the bar item.
        /// </summary>
        [Description("Specifies the hover back color of the bar item.")]
        [ThemeStudioAttribute]
        public Color HoverBackColor
        {
            get
            {
                return (Color)GetValue(BarItemStyleInfoStore.HoverBackColorProperty);
            }
            set
            {
                SetValue(BarItemStyleInfoStore.HoverBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the fore color of the button.
        /// </summary>
        [Description("Specifies the fore color of the button.")]
        [ThemeStudioAttribute]
        public Color ForeColor
        {
            get
            {
                return (Color)GetValue(BarItemStyleInfoStore.ForeColorProperty);
            }
            set
            {
                SetValue(BarItemStyleInfoStore.ForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the pressed fore color of the button.
        /// </summary>
        [Description("Specifies the pressed fore color of the button.")]
        [ThemeStudioAttribute]
        public Color PressedForeColor
        {
            get
            {
                return (Color)GetValue(BarItemStyleInfoStore.PressedForeColorProperty);
            }
            set
            {
                SetValue(BarItemStyleInfoStore.PressedForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the hover fore color of the bar item.
        /// </summary>
        [Description("Specifies the hover fore color of the bar item.")]
        [ThemeStudioAttribute]
        public Color HoverForeColor
        {
            get
            {
                return (Color)GetValue(BarItemStyleInfoStore.HoverForeColorProperty);
            }
            set
            {
                SetValue(BarItemStyleInfoStore.HoverForeColorProperty, value);
            }
        }
        /// <summary>
        /// Specifies the fore color of the text box of the bar item.
        /// </summary>
        [Description("Specifies the hover fore color of the bar item.")]
        [ThemeStudioAttribute]
        public Color TextBoxForeColor
        {
            get
            {
                return (Color)GetValue(BarItemStyleInfoStore.TextBoxForeColorProperty);
            }
            set
            {
                SetValue(BarItemStyleInfoStore.TextBoxForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the border color of the bar item.
        /// </summary>
        [Description("Specifies the border color of the bar item.")]
        [ThemeStudioAttribute]
        public Color BorderColor
        {
            get
            {
                return (Color)GetValue(BarItemStyleInfoStore.BorderColorProperty);
            }
            set
            {
                SetValue(BarItemStyleInfoStore.BorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the pressed border color of the bar item.
        /// </summary>
        [Description("Specifies the pressed border color of the bar item.")]
        [ThemeStudioAttribute]
        public Color PressedBorderColor
        {
            get
            {
                return (Color)GetValue(BarItemStyleInfoStore.PressedBorderColorProperty);
            }
            set
            {
                SetValue(BarItemStyleInfoStore.PressedBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the focused border color of the bar item.
        /// </summary>
        [Description("Specifies the pressed border color of the bar item.")]
        [ThemeStudioAttribute]
        public Color FocusedBorderColor
        {
            get
            {
                return (Color)GetValue(BarItemStyleInfoStore.FocusedBorderColorProperty);
            }
            set
            {
                SetValue(BarItemStyleInfoStore.FocusedBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the hover border color of the bar item.
        /// </summary>
        [Description("Specifies the hover border color of the bar item.")]
        [ThemeStudioAttribute]
        public Color HoverBorderColor
        {
            get
            {
                return (Color)GetValue(BarItemStyleInfoStore.HoverBorderColorProperty);
            }
            set
            {
                SetValue(BarItemStyleInfoStore.HoverBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the disabled border color of the bar item.
        /// </summary>
        [Description("Specifies the disabled border color of the bar item.")]
        [ThemeStudioAttribute]
        public Color DisabledBorderColor
        {
            get
            {
                return (Color)GetValue(BarItemStyleInfoStore.DisabledBorderColorProperty);
            }
            set
            {
                SetValue(BarItemStyleInfoStore.DisabledBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the border thickness of the bar item.
        /// </summary>
        [Description("Specifies the border thickness of the bar item.")]
        [ThemeStudioAttribute]
        internal int BorderThickness
        {
            get
            {
                // The slot is registered as Int32, so the boxed value unboxes to int here; the
                // same holds for CornerRadius.
                return (int)GetValue(BarItemStyleInfoStore.BorderThicknessProperty);
            }
            set
            {
                SetValue(BarItemStyleInfoStore.BorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Specifies the Font of the BarItem.
        /// </summary>
        [Description("Specifies the Font of the BarItem.")]
        public Font Font
        {
            get
            {
                // When FontHelper.CanOverrideFontFamily is true and FontHelper.FontFamily is set,
                // a new Font is built from that family plus the stored font's size and style;
                // otherwise the stored Font is returned as is. Example: stored 8.25 pt Regular
                // with an override family F gives a new F 8.25 pt Regular on each read, so two
                // reads return different Font objects.
                return (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null) ? new Font(FontHelper.FontFamily, (GetValue(BarItemStyleInfoStore.FontProperty) as Font).Size, (GetValue(BarItemStyleInfoStore.FontProperty) as Font).Style) : (Font) GetValue(BarItemStyleInfoStore.FontProperty); 

            }
            set
            {
                // Stores the font unchanged; any family override is applied only when the value is
                // read back.
                SetValue(BarItemStyleInfoStore.FontProperty, value);
            }
        }

        /// <summary>
        /// Specifies the corner radius of the button.
        /// </summary>
        [Description("Specifies the corner radius of the button.")]
        [ThemeStudioAttribute]
        internal int CornerRadius
        {
            get
            {
                return (int)GetValue(BarItemStyleInfoStore.CornerRadiusProperty);
            }
            set
            {
                SetValue(BarItemStyleInfoStore.CornerRadiusProperty, value);
            }
        }

        /// <summary>
        /// Specifies the fore color of the check mark of bar item.
        /// </summary>
        [Description("Specifies the fore color of the check mark of bar item.")]
        [ThemeStudioAttribute]
        public Color TickColor
        {
            get
            {
                return (Color)GetValue(BarItemStyleInfoStore.TickColorProperty);
            }
            set
            {
                SetValue(BarItemStyleInfoStore.TickColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the fore color of the check mark of bar item in hover state.
        /// </summary>
        [Description("Specifies the fore color of the check mark of bar item in hover state.")]
        [ThemeStudioAttribute]
        public Color HoverTickColor
        {
            get
            {
                return (Color)GetValue(BarItemStyleInfoStore.HoverTickColorProperty);
            }
            set
            {
                SetValue(BarItemStyleInfoStore.HoverTickColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the border color of the check mark of bar item.
        /// </summary>
        [Description("Specifies the border color of the check mark of bar item.")]
        [ThemeStudioAttribute]
        public Color TickBorderColor
        {
            get
            {
                return (Color)GetValue(BarItemStyleInfoStore.TickBorderColorProperty);
            }
            set
            {
                SetValue(BarItemStyleInfoStore.TickBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the border color of the check mark of bar item in hover state.
        /// </summary>
        [Description("Specifies the border color of the check mark of bar item in hover state.")]
        [ThemeStudioAttribute]
        public Color HoverTickBorderColor
        {
            get
            {
                return (Color)GetValue(BarItemStyleInfoStore.HoverTickBorderColorProperty);
            }
            set
            {
                SetValue(BarItemStyleInfoStore.HoverTickBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the fore color of the separator of bar item.
        /// </summary>
        [Description("Specifies the fore color of the separator of bar item.")]
        [ThemeStudioAttribute]
        public Color SeparatorColor
        {
            get
            {
                return (Color)GetValue(BarItemStyleInfoStore.SeparatorColorProperty);
            }
            set
            {
                SetValue(BarItemStyleInfoStore.SeparatorColorProperty, value);
            }
        }

        #endregion

        #region Serialization
        /// <summary>
        /// The designer and property grid find ShouldSerialize methods by their name pattern and
        /// persist the property only when the method returns true; HasValue checks this style's own
        /// store, so values that were never set here are not written out.
        /// </summary>
        private bool ShouldSerializeTextBoxForeColor()
        {
            return Store.HasValue(BarItemStyleInfoStore.TextBoxForeColorProperty);
        }
        /// <summary>
        /// Same store check as the method above, for BackColor; every ShouldSerialize method below
        /// follows this pattern with its own slot.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(BarItemStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeHoverBackColor()
        {
            return Store.HasValue(BarItemStyleInfoStore.HoverBackColorProperty);
        }

        private bool ShouldSerializePressedBackColor()
        {
            return Store.HasValue(BarItemStyleInfoStore.PressedBackColorProperty);
        }

        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(BarItemStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeHoverBorderColor()
        {
            return Store.HasValue(BarItemStyleInfoStore.HoverBorderColorProperty);
        }

        private bool ShouldSerializeFocusedBorderColor()
        {
            return Store.HasValue(BarItemStyleInfoStore.FocusedBorderColorProperty);
        }

        private bool ShouldSerializePressedBorderColor()
        {
            return Store.HasValue(BarItemStyleInfoStore.PressedBorderColorProperty);
        }

        private bool ShouldSerializeDisabledBorderColor()
        {
            return Store.HasValue(BarItemStyleInfoStore.DisabledBorderColorProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return Store.HasValue(BarItemStyleInfoStore.ForeColorProperty);
        }

        private bool ShouldSerializeHoverForeColor()
        {
            return Store.HasValue(BarItemStyleInfoStore.HoverForeColorProperty);
        }

        private bool ShouldSerializePressedForeColor()
        {
            return Store.HasValue(BarItemStyleInfoStore.PressedForeColorProperty);
        }

        /// <summary>
        /// CornerRadius and BorderThickness are internal, but their ShouldSerialize methods use the
        /// same check so a value set on the store is still reported.
        /// </summary>
        private bool ShouldSerializeCornerRadius()
        {
            return Store.HasValue(BarItemStyleInfoStore.CornerRadiusProperty);
        }

        private bool ShouldSerializeBorderThickness()
        {
            return Store.HasValue(BarItemStyleInfoStore.BorderThicknessProperty);
        }

        /// <summary>
        /// Checks the stored slot, not the Font getter, so a family swapped in by FontHelper does
        /// not by itself make the font count as set.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            return Store.HasValue(BarItemStyleInfoStore.FontProperty);
        }

		private bool ShouldSerializeTickBorderColor()
        {
            return Store.HasValue(BarItemStyleInfoStore.TickBorderColorProperty);
        }

		private bool ShouldSerializeTickColor()
        {
            return Store.HasValue(BarItemStyleInfoStore.TickColorProperty);
        }

		private bool ShouldSerializeHoverTickBorderColor()
        {
            return Store.HasValue(BarItemStyleInfoStore.HoverTickBorderColorProperty);
        }

		private bool ShouldSerializeHoverTickColor()
        {
            return Store.HasValue(BarItemStyleInfoStore.HoverTickColorProperty);
        }

		private bool ShouldSerializeSeparatorColor()
        {
            return Store.HasValue(BarItemStyleInfoStore.SeparatorColorProperty);
        }

        #endregion
        
        #region Private Members

        /// <summary>
        /// Backing field for DefaultStyle: it stays null until the first read, then keeps the one
        /// shared instance.
        /// </summary>
        private static BarItemStyleInfo defaultStyle = null;
        #endregion

        #region Overrides and Messages
        /// <summary>
        /// The base class asks for this when it needs this style type's defaults; returning the
        /// shared DefaultStyle means all BarItemStyleInfo objects get the same one.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return BarItemStyleInfo.DefaultStyle;
        }
        #endregion
    }
    #endregion

    #region StyleInfo Store

    /// <summary>
    /// Serializable store holding the raw values of a BarItemStyleInfo; its static fields register
    /// one slot per property, and each slot's type must match the cast in the matching property.
    /// </summary>
    [Serializable()]
    public class BarItemStyleInfoStore : Syncfusion.Styles.VisualStyleInfoStore
    {
        #region Constructor

        /// <summary>
        /// Metadata shared by every instance of this store; it is null until GetStaticData first
        /// runs.
        /// </summary>
        static Syncfusion.Styles.StaticData staticData;
        /// <summary>
        /// Creates the StaticData on the first call and returns the same object after that, so all
        /// property fields below register into one metadata object.
        /// </summary>
        static Syncfusion.Styles.StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // Links the store type to its style type, BarItemStyleInfo, with the flag marked
                // as isVirtual set to false.
                staticData = new Syncfusion.Styles.StaticData(typeof(BarItemStyleInfoStore), typeof(BarItemStyleInfo), false /*isVirtual*/);
            }

            return staticData;
        }
        /// <summary>
        /// An empty store; every slot starts without a value of its own.
        /// </summary>
        public BarItemStyleInfoStore()
        {
        }

        /// <summary>
        /// Deserialization constructor for the serializable pattern: the formatter calls it, and it
        /// hands info and context to the base to read the saved state.
        /// </summary>
        protected BarItemStyleInfoStore(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        #endregion

        #region Properties

        protected override Syncfusion.Styles.StaticData StaticDataStore
        {
            // The static property fields below call GetStaticData while the type initializes, so
            // this field is already set whenever an instance reads it.
            get { return staticData; }
        }
        #endregion

        #region StyleInfo properties and collections

        /// <summary>
        /// Static initializers run in textual order, so this first field creates the StaticData
        /// through GetStaticData and the rest register into the same object. Each registered type
        /// must match its getter's cast, e.g. Int32 for CornerRadius read back as int.
        /// </summary>
        public static readonly Syncfusion.Styles.StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty PressedBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedBorderColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty FocusedBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "FocusedBorderColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty HoverBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBorderColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");
        /// <summary>
        /// Registered as Font, a reference type, so the getter's as-casts yield null rather than
        /// throwing if the slot ever holds something else.
        /// </summary>
        public static readonly Syncfusion.Styles.StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");
        public static readonly Syncfusion.Styles.StyleInfoProperty CornerRadiusProperty = GetStaticData().CreateStyleInfoProperty(typeof(Int32), "CornerRadius");
        public static readonly Syncfusion.Styles.StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(Int32), "BorderThickness");
        public static readonly Syncfusion.Styles.StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty PressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedBackColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty HoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBackColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty PressedForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedForeColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty HoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverForeColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty TextBoxForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TextBoxForeColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty TickColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TickColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty HoverTickColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverTickColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty TickBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TickBorderColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty HoverTickBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverTickBorderColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty SeparatorColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SeparatorColor");
        #endregion
    }
    #endregion

    #region BarManager Visual Style
    /// <summary>
    /// Holds general settings and information for the BarManager.
    /// </summary>
    /// <remarks>
    /// Usually this class can be used to change Style related properties of the bar items
    /// like Color of each element.
    /// </remarks>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class BarManagerVisualStyle : Syncfusion.Styles.VisualStyleBase
    {
        #region Constructor

        /// <summary>
        /// Creates the visual style with a fresh BarManagerStyleInfoStore and no identity.
        /// </summary>
        public BarManagerVisualStyle()
            
            : base(new BarManagerStyleInfoStore())
        {
        }
        /// <summary>
        /// Wraps an existing store, so its nested BarItemStyle and ComboBoxBarItemStyle values are
        /// used directly.
        /// </summary>
        public BarManagerVisualStyle(BarManagerStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Pairs the given identity with a fresh, empty store.
        /// </summary>
        public BarManagerVisualStyle(BarManagerStyleInfoIdentity identity)
            : base(identity,new BarManagerStyleInfoStore())
        {
        }

        public BarManagerVisualStyle(BarManagerStyleInfoIdentity identity, BarManagerStyleInfoStore store)
            : base(identity, store)
        {
        }

        #endregion

        #region Public Properties


        /// <summary>
        /// Built once on the first read and shared afterwards; it holds no colors of its own, only
        /// the two nested default styles.
        /// </summary>
        public static BarManagerVisualStyle DefaultStyle
        {
            get
            {
                if (defaultStyle == null)
                {
                    // Created through the parameterless constructor, so this default gets its own
                    // empty store before the nested styles are assigned.
                    defaultStyle = new BarManagerVisualStyle();

                    // Reading BarItemStyleInfo.DefaultStyle here also triggers that default's
                    // one-time build if nothing has read it yet.
                    defaultStyle.BarItemStyle = BarItemStyleInfo.DefaultStyle;
                    // Assigns the combo-box default the same way, so both nested slots are filled
                    // before the instance is returned.
                    defaultStyle.ComboBoxBarItemStyle = ComboBoxBarItemStyleInfo.DefaultStyle;
                }
                // Later reads skip the block above and return this same instance.
                return defaultStyle;
            }
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets BarItemStyle of the BarManager class.
        /// </summary>
        /// <value>A <see cref="BarItemStyleInfo"/> value.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudioAttribute]
        public BarItemStyleInfo BarItemStyle
        {
            // Content visibility makes the designer write out the nested style's own members
            // instead of one object reference; the getter casts the value stored under
            // BarItemStyleProperty to BarItemStyleInfo.
            get
            {
                return (BarItemStyleInfo)GetValue(BarManagerStyleInfoStore.BarItemStyleProperty);
            }
            set
            {
                // Replaces the whole nested style object in the slot, not single colors inside it.
                SetValue(BarManagerStyleInfoStore.BarItemStyleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets ComboBoxBarItemStyle of the BarManager class.
        /// </summary>
        /// <value>A <see cref="ComboBoxBarItemStyleInfo"/> value.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudioAttribute]
        public ComboBoxBarItemStyleInfo ComboBoxBarItemStyle
        {
            get
            {
                // Same pattern as BarItemStyle, for the combo-box style slot.
                return (ComboBoxBarItemStyleInfo)GetValue(BarManagerStyleInfoStore.ComboBoxBarItemStyleProperty);
            }
            set
            {
                // Replaces the whole nested combo-box style object in its slot.
                SetValue(BarManagerStyleInfoStore.ComboBoxBarItemStyleProperty, value);
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Backing field for DefaultStyle; it stays null until the first read.
        /// </summary>
        private static BarManagerVisualStyle defaultStyle = null;
        #endregion

        #region Overrides and Messages

        /// <summary>
        /// Create a identity keeper
        /// </summary>
        public override Syncfusion.Styles.StyleInfoSubObjectIdentity CreateSubObjectIdentity(Syncfusion.Styles.StyleInfoProperty sip)
        {
            // Each nested style slot gets an identity that records this visual style as its owner
            // and sip as the property it is stored under.
            return new BarManagerStyleInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Hands the base class the shared DefaultStyle as the source of defaults for this visual
        /// style.
        /// </summary>
        protected override Syncfusion.Styles.StyleInfoBase GetDefaultStyle()
        {
            return BarManagerVisualStyle.DefaultStyle;
        }
        #endregion
    }
        #endregion

        #region BarManagerStyleInfoIdentity
    /// <summary>
    /// Identity that keeps a reference to a BarManager while passing null owner and property to the
    /// base, and that reports no base styles.
    /// </summary>
    public class BarManagerStyleInfoIdentity : Syncfusion.Styles.StyleInfoSubObjectIdentity
    {
        #region Private Members
        /// <summary>
        /// Assigned only in the constructor and not read anywhere else in this class.
        /// </summary>
        private BarManager BarManager;
        #endregion

        #region Constructor
        public BarManagerStyleInfoIdentity(BarManager barManager)
            : base(null, null)
        {
            // Keeps whatever manager was passed, null included; nothing here checks it.
            BarManager = barManager;
        }
        #endregion

        #region Overrides and Messages
		/// <summary>
		/// Null here means no base styles take part in value lookup for a style under this
		/// identity.
		/// </summary>
		public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
		{
			return null;
		}

        /// <summary>
        /// Forwards each change to the base handler and adds no handling of its own.
        /// </summary>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
		{
			base.OnStyleChanged(style, sip); 
		}
        #endregion
    }
        #endregion

        #region BarManagerStyleInfoStore

	/// <summary>
	/// Serializable store for BarManagerVisualStyle; it has two slots, one per nested style object.
	/// </summary>
	[Serializable()]
    public class BarManagerStyleInfoStore : Syncfusion.Styles.VisualStyleInfoStore
    {
        #region Constructor
        /// <summary>
        /// Metadata shared by all instances of this store; it is created by the first GetStaticData
        /// call.
        /// </summary>
        static Syncfusion.Styles.StaticData staticData;

        /// <summary>
        /// Creates the StaticData once and returns it on every later call, so both slots below
        /// register into the same object.
        /// </summary>
        static Syncfusion.Styles.StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // Links this store to BarManagerVisualStyle as its style type, with the flag
                // marked as isVirtual set to false.
                staticData = new Syncfusion.Styles.StaticData(typeof(BarManagerStyleInfoStore), typeof(BarManagerVisualStyle), false /*isVirtual*/);
            }

            return staticData;
        }
        public BarManagerStyleInfoStore()
        {
        }

        /// <summary>
        /// Deserialization constructor: the formatter calls it, and the base reads the saved state
        /// from info and context.
        /// </summary>
        protected BarManagerStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }
        #endregion

        #region Properties
        protected override Syncfusion.Styles.StaticData StaticDataStore
        {
            // Set by the field initializers below during type initialization, so it is available
            // to every instance.
            get { return staticData; }
        }
        #endregion

        #region StyleInfo properties and collections

        /// <summary>
        /// Slot types match the casts in BarItemStyle and ComboBoxBarItemStyle; a differently typed
        /// value would make those getters throw.
        /// </summary>
        public static readonly Syncfusion.Styles.StyleInfoProperty BarItemStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(Syncfusion.Windows.Forms.Tools.XPMenus.BarItemStyleInfo), "BarItemStyle");
        public static readonly Syncfusion.Styles.StyleInfoProperty ComboBoxBarItemStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(ComboBoxBarItemStyleInfo), "ComboBoxBarItemStyle");
        #endregion
    }
    #endregion

        #region BarManagerStyleInfoSubObjectIdentity
    /// <summary>
	/// For internal use.
	/// </summary>
    public class BarManagerStyleInfoSubObjectIdentity : Syncfusion.Styles.CachedStyleInfoSubObjectIdentity
    {
        #region Constructor

        /// <summary>
        /// Create a identity keeper
        /// </summary>
        public BarManagerStyleInfoSubObjectIdentity(Syncfusion.Styles.StyleInfoBase owner, Syncfusion.Styles.StyleInfoProperty sip)
            : base(owner, sip)
        {
        }
        #endregion

    }
    #endregion
}
