/*
 * Defines the theme style for a combo box item on a toolbar. It covers colors for the normal,
 * hover and pressed states, plus border thickness, corner radius and font. The values live in a
 * property store that registers one StyleInfoProperty per setting. Each accessor reads or writes
 * through GetValue/SetValue, keyed by a static descriptor of ComboBoxBarItemStyleStore, so those
 * descriptors are created by the store's static initializers before any value is read. A lazily
 * built shared DefaultStyle holds the built-in values and reaches the styles framework through
 * GetDefaultStyle. The ShouldSerialize methods report only values held explicitly in the store.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Drawing;

using Syncfusion.WinForms.Theme;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    #region ComboBoxBarItemStyleInfo

    /// <summary>
    /// Style sub-object whose values are kept in a ComboBoxBarItemStyleStore; XPToolBarVisualStyle
    /// holds one as its combo box sub-style.
    /// </summary>
    internal class ComboBoxBarItemToolBarStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Creates a style with a fresh empty store and no identity, the form DefaultStyle is built
        /// with.
        /// </summary>
        public ComboBoxBarItemToolBarStyleInfo():
            base(new ComboBoxBarItemStyleStore()){}
        
        /// <summary>
        /// Attaches an identity, through which change notifications are routed, but still starts
        /// from a fresh empty store.
        /// </summary>
        public ComboBoxBarItemToolBarStyleInfo(StyleInfoSubObjectIdentity identity):
			base(identity, new ComboBoxBarItemStyleStore()){}

		/// <summary>
		/// Takes both the identity and the store from the caller instead of creating a store.
		/// </summary>
		public ComboBoxBarItemToolBarStyleInfo(StyleInfoSubObjectIdentity identity,StyleInfoStore store) :
			base(identity, store){}

        #region "DefaultStyle"

        /// <summary>
        /// Shared instance behind DefaultStyle; null until the first read of that property.
        /// </summary>
        private static ComboBoxBarItemToolBarStyleInfo defaultStyle;

        internal static ComboBoxBarItemToolBarStyleInfo DefaultStyle
        {
            get 
            {
                // Built only on the first read; every later read returns the same object, so a
                // change made to it is seen by every caller that uses DefaultStyle.
                if (defaultStyle == null)
                {
                    defaultStyle = new ComboBoxBarItemToolBarStyleInfo();
                    // Sets all fourteen settings the class exposes, so the default has a value for
                    // each key. Colors are parsed from HTML hex strings by
                    // ColorTranslator.FromHtml, e.g. "#FFFFFF" becomes opaque white.
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.ArrowBackColor = ColorTranslator.FromHtml("#ffffff");
                    defaultStyle.HoverArrowBackColor = ColorTranslator.FromHtml("#969696");
                    defaultStyle.PressedArrowBackColor = ColorTranslator.FromHtml("#ffffff");
                    defaultStyle.ArrowColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.HoverArrowColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.PressedArrowColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.ComboBoxBorderColor = ColorTranslator.FromHtml("#c5c5c5");
                    defaultStyle.PressedComboBoxBorderColor = ColorTranslator.FromHtml("#aeaeae");
                    defaultStyle.HoverComboBoxBorderColor = ColorTranslator.FromHtml("#969696");
                    // The integer settings are stored boxed and read back by the (int) casts in
                    // their getters.
                    defaultStyle.BorderThickness = 1;
                    defaultStyle.CornerRadius = 0;
                    // An 8.25-point font; when FontHelper allows it, the Font getter swaps in
                    // another family at read time while keeping this size and style.
                    defaultStyle.Font = new System.Drawing.Font("Microsoft San Serif", 8.25F);
                }
                return defaultStyle;
            }
        }
		#endregion

        /// <summary>
        /// Stored under ForeColorProperty and unboxed with a Color cast, so the store must hold a
        /// Color for this key.
        /// </summary>
        [Description("Specifies the back color of the combobox bar item.")]
        [ThemeStudio]
        internal Color ForeColor
        {
            get
            {
                return (Color)GetValue(ComboBoxBarItemStyleStore.ForeColorProperty);
            }
            set
            {
                SetValue(ComboBoxBarItemStyleStore.ForeColorProperty, value);
            }
        }

        /// <summary>
        /// Backed by the descriptor registered as "ComboBoxBackColor", so the store's key name
        /// differs from this accessor's name; ShouldSerializeBackColor checks the same descriptor.
        /// </summary>
        [Description("Specifies the back color of the combobox bar item.")]
        [ThemeStudio]
        internal Color BackColor
        {
            get
            {
                return (Color)GetValue(ComboBoxBarItemStyleStore.ComboBoxBackColorProperty);
            }
            set
            {
                SetValue(ComboBoxBarItemStyleStore.ComboBoxBackColorProperty, value);
            }
        }

        /// <summary>
        /// Normal-state arrow background; the hover and pressed variants below are kept under
        /// separate keys and are set independently.
        /// </summary>
        [Description("Specifies the back color of the combobox bar item.")]
        [ThemeStudio]
        internal Color ArrowBackColor
        {
            get
            {
                return (Color)GetValue(ComboBoxBarItemStyleStore.ArrowBackColorProperty);
            }
            set
            {
                SetValue(ComboBoxBarItemStyleStore.ArrowBackColorProperty, value);
            }
        }

        [Description("Specifies the back color of the combobox bar item.")]
        [ThemeStudio]
        internal Color HoverArrowBackColor
        {
            get
            {
                return (Color)GetValue(ComboBoxBarItemStyleStore.HoverArrowBackColorProperty);
            }
            set
            {
                SetValue(ComboBoxBarItemStyleStore.HoverArrowBackColorProperty, value);
            }
        }

        [Description("Specifies the back color of the combobox bar item.")]
        [ThemeStudio]
        internal Color PressedArrowBackColor
        {
            get
            {
                return (Color)GetValue(ComboBoxBarItemStyleStore.PressedArrowBackColorProperty);
            }
            set
            {
                SetValue(ComboBoxBarItemStyleStore.PressedArrowBackColorProperty, value);
            }
        }

        /// <summary>
        /// Keyed by ComboBoxArrowColorProperty, registered as "ComboBoxArrowColor"; the pressed and
        /// hover variants use the same ComboBox-prefixed naming.
        /// </summary>
        [Description("Specifies the arrow color of the combobox bar item.")]
        [ThemeStudio]
        internal Color ArrowColor
        {
            get
            {
                return (Color)GetValue(ComboBoxBarItemStyleStore.ComboBoxArrowColorProperty);
            }
            set
            {
                SetValue(ComboBoxBarItemStyleStore.ComboBoxArrowColorProperty, value);
            }
        }

        [Description("Specifies the pressed arrow color of the combo box.")]
        [ThemeStudio]
        internal Color PressedArrowColor
        {
            get
            {
                return (Color)GetValue(ComboBoxBarItemStyleStore.PressedComboBoxArrowColorProperty);
            }
            set
            {
                SetValue(ComboBoxBarItemStyleStore.PressedComboBoxArrowColorProperty, value);
            }
        }

        [Description("Specifies the hover back color of the combo box bar item.")]
        [ThemeStudio]
        internal Color HoverArrowColor
        {
            get
            {
                return (Color)GetValue(ComboBoxBarItemStyleStore.HoverComboBoxArrowColorProperty);
            }
            set
            {
                SetValue(ComboBoxBarItemStyleStore.HoverComboBoxArrowColorProperty, value);
            }
        }

        /// <summary>
        /// Normal-state border color; the pressed and hover border colors are separate entries, so
        /// setting this one leaves them unchanged.
        /// </summary>
        [Description("Specifies the border color of the combo box bar item.")]
        [ThemeStudio]
        internal Color ComboBoxBorderColor
        {
            get
            {
                return (Color)GetValue(ComboBoxBarItemStyleStore.ComboBoxBorderColorProperty);
            }
            set
            {
                SetValue(ComboBoxBarItemStyleStore.ComboBoxBorderColorProperty, value);
            }
        }

        [Description("Specifies the pressed border color of the combo box bar item.")]
        [ThemeStudio]
        internal Color PressedComboBoxBorderColor
        {
            get
            {
                return (Color)GetValue(ComboBoxBarItemStyleStore.PressedComboBoxBorderColorProperty);
            }
            set
            {
                SetValue(ComboBoxBarItemStyleStore.PressedComboBoxBorderColorProperty, value);
            }
        }

        [Description("Specifies the hover border color of the combobox bar item.")]
        [ThemeStudio]
        internal Color HoverComboBoxBorderColor
        {
            get
            {
                return (Color)GetValue(ComboBoxBarItemStyleStore.HoverComboBoxBorderColorProperty);
            }
            set
            {
                SetValue(ComboBoxBarItemStyleStore.HoverComboBoxBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Registered with typeof(int), so the value is boxed in the store and unboxed here.
        /// </summary>
        [Description("Specifies the border thickness of the bar item.")]
        [ThemeStudio]
        internal int BorderThickness
        {
            get
            {
                return (int)GetValue(ComboBoxBarItemStyleStore.BorderThicknessProperty);
            }
            set
            {
                SetValue(ComboBoxBarItemStyleStore.BorderThicknessProperty, value);
            }
        }
        
        /// <summary>
        /// Unlike the other settings, this property carries no ThemeStudio attribute.
        /// </summary>
        [Description("Specifies the Font of the ComboBoxBarItem.")]
        internal Font Font
        {
            get
            {                
                // When FontHelper permits overriding and supplies a family, a new Font is built on
                // every read from that family plus the stored font's size and style. For example,
                // a stored 8.25-point Regular font with override family F yields F at 8.25 points
                // Regular. Otherwise the stored Font object itself is returned.
                if(FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                return new Font(FontHelper.FontFamily, (GetValue(ComboBoxBarItemStyleStore.FontProperty) as Font).Size, (GetValue(ComboBoxBarItemStyleStore.FontProperty) as Font).Style);
                return (Font)GetValue(ComboBoxBarItemStyleStore.FontProperty);
            }
            set
            {
                SetValue(ComboBoxBarItemStyleStore.FontProperty, value);
            }
        }

        /// <summary>
        /// Integer setting stored like BorderThickness; the default style sets it to 0.
        /// </summary>
        [Description("Specifies the corner radius of the button.")]
        [ThemeStudio]
        internal int CornerRadius
        {
            get
            {
                return (int)GetValue(ComboBoxBarItemStyleStore.CornerRadiusProperty);
            }
            set
            {
                SetValue(ComboBoxBarItemStyleStore.CornerRadiusProperty, value);
            }
        }
        
        /// <summary>
        /// Hands the shared DefaultStyle to the styles base class as this type's default style.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        #region "ShouldSerialize"
        /// <summary>
        /// Designer serialization hooks found by the ShouldSerialize-plus-property-name convention.
        /// Each returns true only when the store holds an explicitly set value for that key, so
        /// settings left unset are not written out.
        /// </summary>
        private bool ShouldSerializeCornerRadius()
        {
            return Store.HasValue(ComboBoxBarItemStyleStore.CornerRadiusProperty);
        }

        private bool ShouldSerializeBorderThickness()
        {
            return Store.HasValue(ComboBoxBarItemStyleStore.BorderThicknessProperty);
        }

        private bool ShouldSerializeFont()
        {
            return Store.HasValue(ComboBoxBarItemStyleStore.FontProperty);
        }

        /// <summary>
        /// Checks ComboBoxBackColorProperty, the key the BackColor accessor uses, although the
        /// method is named after BackColor.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(ComboBoxBarItemStyleStore.ComboBoxBackColorProperty);
        }

        private bool ShouldSerializeComboBoxBorderColor()
        {
            return Store.HasValue(ComboBoxBarItemStyleStore.ComboBoxBorderColorProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return Store.HasValue(ComboBoxBarItemStyleStore.ForeColorProperty);
        }

        private bool ShouldSerializeHoverArrowBackColor()
        {
            return Store.HasValue(ComboBoxBarItemStyleStore.HoverArrowBackColorProperty);
        }

        private bool ShouldSerializeHoverComboBoxBorderColor()
        {
            return Store.HasValue(ComboBoxBarItemStyleStore.HoverComboBoxBorderColorProperty);
        }

        private bool ShouldSerializePressedArrowBackColor()
        {
            return Store.HasValue(ComboBoxBarItemStyleStore.PressedArrowBackColorProperty);
        }

        private bool ShouldSerializePressedComboBoxBorderColor()
        {
            return Store.HasValue(ComboBoxBarItemStyleStore.PressedComboBoxBorderColorProperty);
        }

        private bool ShouldSerializeArrowColor()
        {
            return Store.HasValue(ComboBoxBarItemStyleStore.ComboBoxArrowColorProperty);
        }

        private bool ShouldSerializePressedArrowColor()
        {
            return Store.HasValue(ComboBoxBarItemStyleStore.PressedComboBoxArrowColorProperty);
        }

        private bool ShouldSerializeHoverArrowColor()
        {
            return Store.HasValue(ComboBoxBarItemStyleStore.HoverComboBoxArrowColorProperty);
        }

        private bool ShouldSerializeArrowBackColor()
        {
            return Store.HasValue(ComboBoxBarItemStyleStore.ArrowBackColorProperty);
        }
        #endregion
    }
    #endregion

    #region ComboBoxBarItemStyleIdentity

    /// <summary>
    /// Identity created with null for both base arguments; it reports no base styles and passes
    /// change notifications to the base implementation unchanged.
    /// </summary>
    internal class ComboBoxBarItemStyleIdentity : StyleInfoSubObjectIdentity
    {
        #region Constructors

        public ComboBoxBarItemStyleIdentity() : base(null, null) { }

        #endregion

        #region Overrided

        /// <summary>
        /// Returns null for every style, so no base styles are reported.
        /// </summary>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            base.OnStyleChanged(style, sip);
        }

        #endregion
    }
    #endregion

    #region ComboBoxBarItemStyleStore

    /// <summary>
    /// Serializable store for the settings of ComboBoxBarItemToolBarStyleInfo. Its keys are the
    /// static StyleInfoProperty fields below, all registered in one StaticData shared by every
    /// instance.
    /// </summary>
    [Serializable]
    internal class ComboBoxBarItemStyleStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Shared registry of this store's properties; it stays null until the first property field
        /// initializer calls GetStaticData.
        /// </summary>
        internal static StaticData staticData;
        /// <summary>
        /// Gives the base store the registry that holds this type's properties.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get { return staticData; }
        }

        /// <summary>
        /// Static field initializers run in declaration order and each one calls this method. The
        /// first call creates the registry, and every later call returns that same instance;
        /// because staticData has no initializer of its own, nothing resets it afterwards.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(ComboBoxBarItemStyleStore), typeof(ComboBoxBarItemStyleInfo), false);
            }
            return staticData;
        }        

        public ComboBoxBarItemStyleStore()
        {
        }

        #region Protected Constructor

        /// <summary>
        /// Serialization constructor with the standard SerializationInfo/StreamingContext
        /// signature; restoring the values is left to the base class.
        /// </summary>
        protected ComboBoxBarItemStyleStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

		#region Properties

        /// <summary>
        /// Each field registers one setting with its value type and name; the type given here is
        /// what the style's getters cast the stored value to.
        /// </summary>
        internal readonly static StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

        internal readonly static StyleInfoProperty ArrowBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowBackColor");

        internal readonly static StyleInfoProperty HoverArrowBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverArrowBackColor");

        internal readonly static StyleInfoProperty PressedArrowBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedArrowBackColor");

        internal readonly static StyleInfoProperty ComboBoxBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ComboBoxBorderColor");
       
        internal readonly static StyleInfoProperty PressedComboBoxBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedComboBoxBorderColor");
       
        internal readonly static StyleInfoProperty HoverComboBoxBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverComboBoxBorderColor");
                               
        internal readonly static StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");

        internal readonly static StyleInfoProperty CornerRadiusProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "CornerRadius");

        internal readonly static StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");

        /// <summary>
        /// The registered names for the back color and arrow color carry a ComboBox prefix that the
        /// matching accessors, BackColor and ArrowColor, do not.
        /// </summary>
        internal readonly static StyleInfoProperty ComboBoxBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ComboBoxBackColor");

        internal readonly static StyleInfoProperty ComboBoxArrowColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ComboBoxArrowColor");

        internal readonly static StyleInfoProperty PressedComboBoxArrowColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedComboBoxArrowColor");

        internal readonly static StyleInfoProperty HoverComboBoxArrowColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverComboBoxArrowColor");

        #endregion
    }
    #endregion
}
