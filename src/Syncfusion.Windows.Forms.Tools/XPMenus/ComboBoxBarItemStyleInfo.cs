using System;
using System.Drawing;
using Syncfusion.Styles;
using System.Runtime.Serialization;
using System.ComponentModel;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    /// <summary>
    /// Holds the appearance properties of the ComboBoxBarItem.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ComboBoxBarItemStyleInfo : StyleInfoSubObjectBase
    {

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ComboBoxBarItemStyleInfo"/> class.
        /// </summary>
        public ComboBoxBarItemStyleInfo()
            : base(new ComboBoxBarItemStyleInfoStore())
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComboBoxBarItemStyleInfo"/> class.
        /// </summary>
        public ComboBoxBarItemStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new ComboBoxBarItemStyleInfoStore())
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComboBoxBarItemStyleInfo"/> class.
        /// </summary>
        public ComboBoxBarItemStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {

        }
        #endregion

        #region Static Data

        private static ComboBoxBarItemStyleInfo defaultStyle;
        /// <summary>
        /// Specifies the default properties of the ComboBoxBarItem.
        /// </summary>
        public static ComboBoxBarItemStyleInfo DefaultStyle
        {
            get
            {

                // The default style is created once on first access and then shared by every
                // instance. Changing its properties afterwards affects all items that have not set
                // their own values.
                if (defaultStyle == null)
                {
                    defaultStyle = new ComboBoxBarItemStyleInfo();
                    // ColorTranslator.FromHtml parses "#RRGGBB" into an opaque color, so "#444444"
                    // yields R = G = B = 68 with alpha 255. Upper- and lowercase hex digits parse
                    // alike.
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
                    // A thickness of 1 and a radius of 0 give a one-pixel border with square
                    // corners by default.
                    defaultStyle.BorderThickness = 1;
                    defaultStyle.CornerRadius = 0;
                    // 8.25f is the size in points, which is the usual Windows Forms default size.
                    defaultStyle.Font = new Font("Microsoft Sans Serif", 8.25f);
                }

                return defaultStyle;
            }
        }
        #endregion

        #region StyleInfoSubObjectBase
        /// <summary>
        /// Specifies the default appearence properties to the ComboBoxBarItem.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // The style framework consults this instance for any property not set on this object.
            // That is why an unset property still returns a value instead of failing the cast in
            // its getter.
            return DefaultStyle;
        }
        #endregion

        #region Appearance

        #region Public Properties
        /// <summary>
        /// Specifies the fore color of the combobox bar item.
        /// </summary>
        [Description("Specifies the back color of the combobox bar item.")]
        [ThemeStudio]
        public Color ForeColor
        {
            get
            {
                // Every color getter unboxes a Color from the store. A value is always available
                // because DefaultStyle sets all eleven colors.
                return (Color)GetValue(ComboBoxBarItemStyleInfoStore.ForeColorProperty);
            }
            set
            {
                SetValue(ComboBoxBarItemStyleInfoStore.ForeColorProperty, value);
            }
        }
        /// <summary>
        /// Specifies the back color of the combobox bar item.
        /// </summary>
        [Description("Specifies the back color of the combobox bar item.")]
        [ThemeStudio]
        public Color BackColor
        {
            get
            {
                // BackColor is stored under the key ComboBoxBackColor, not BackColor. The store
                // name is the one used for serialization and theming, so renaming either side
                // changes which saved value is picked up.
                return (Color)GetValue(ComboBoxBarItemStyleInfoStore.ComboBoxBackColorProperty);
            }
            set
            {

                SetValue(ComboBoxBarItemStyleInfoStore.ComboBoxBackColorProperty, value);
            }
        }
        /// <summary>
        /// Specifies the arrow back color of the combobox bar item.
        /// </summary>
        [Description("Specifies the back color of the combobox bar item.")]
        [ThemeStudio]
        public Color ArrowBackColor
        {
            get
            {
                return (Color)GetValue(ComboBoxBarItemStyleInfoStore.ArrowBackColorProperty);
            }
            set
            {
                SetValue(ComboBoxBarItemStyleInfoStore.ArrowBackColorProperty, value);
            }
        }
        /// <summary>
        /// Specifies the hover arrow back color of the combobox bar item.
        /// </summary>
        [Description("Specifies the back color of the combobox bar item.")]
        [ThemeStudio]
        public Color HoverArrowBackColor
        {
            get
            {
                return (Color)GetValue(ComboBoxBarItemStyleInfoStore.HoverArrowBackColorProperty);
            }
            set
            {

                SetValue(ComboBoxBarItemStyleInfoStore.HoverArrowBackColorProperty, value);
            }
        }
        /// <summary>
        /// Specifies the pressed arrow back color of the combobox bar item.
        /// </summary>
        [Description("Specifies the back color of the combobox bar item.")]
        [ThemeStudio]
        public Color PressedArrowBackColor
        {
            get
            {
                return (Color)GetValue(ComboBoxBarItemStyleInfoStore.PressedArrowBackColorProperty);
            }
            set
            {

                SetValue(ComboBoxBarItemStyleInfoStore.PressedArrowBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the arrow color of the combobox bar item.
        /// </summary>
        [Description("Specifies the arrow color of the combobox bar item.")]
        [ThemeStudio]
        public Color ArrowColor
        {
            get
            {
                // ArrowColor is stored under ComboBoxArrowColor. The hover and pressed arrow
                // colors likewise use the HoverComboBoxArrowColor and PressedComboBoxArrowColor
                // keys.
                return (Color)GetValue(ComboBoxBarItemStyleInfoStore.ComboBoxArrowColorProperty);
            }
            set
            {
                SetValue(ComboBoxBarItemStyleInfoStore.ComboBoxArrowColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the pressed arrow color of the combo box.
        /// </summary>
        [Description("Specifies the pressed arrow color of the combo box.")]
        [ThemeStudio]
        public Color PressedArrowColor
        {
            get
            {
                return (Color)GetValue(ComboBoxBarItemStyleInfoStore.PressedComboBoxArrowColorProperty);
            }
            set
            {
                SetValue(ComboBoxBarItemStyleInfoStore.PressedComboBoxArrowColorProperty, value);
            }
        }
        /// <summary>
        /// Specifies the hover arrow color of the combo box bar item.
        /// </summary>
        [Description("Specifies the hover back color of the combo box bar item.")]
        [ThemeStudio]
        public Color HoverArrowColor
        {
            get
            {
                return (Color)GetValue(ComboBoxBarItemStyleInfoStore.HoverComboBoxArrowColorProperty);
            }
            set
            {
                SetValue(ComboBoxBarItemStyleInfoStore.HoverComboBoxArrowColorProperty, value);
            }
        }
        /// <summary>
        /// Specifies the border color of the combo box bar item.
        /// </summary>
        [Description("Specifies the border color of the combo box bar item.")]
        [ThemeStudio]
        public Color ComboBoxBorderColor
        {
            get
            {
                return (Color)GetValue(ComboBoxBarItemStyleInfoStore.ComboBoxBorderColorProperty);
            }
            set
            {

                SetValue(ComboBoxBarItemStyleInfoStore.ComboBoxBorderColorProperty, value);
            }
        }
        /// <summary>
        /// Specifies the pressed border color of the combo box bar item.
        /// </summary>
        [Description("Specifies the pressed border color of the combo box bar item.")]
        [ThemeStudio]
        public Color PressedComboBoxBorderColor
        {
            get
            {
                return (Color)GetValue(ComboBoxBarItemStyleInfoStore.PressedComboBoxBorderColorProperty);
            }
            set
            {

                SetValue(ComboBoxBarItemStyleInfoStore.PressedComboBoxBorderColorProperty, value);
            }
        }
        /// <summary>
        /// Specifies the hover border color of the combobox bar item.
        /// </summary>
        [Description("Specifies the hover border color of the combobox bar item.")]
        [ThemeStudio]
        public Color HoverComboBoxBorderColor
        {
            get
            {
                return (Color)GetValue(ComboBoxBarItemStyleInfoStore.HoverComboBoxBorderColorProperty);
            }
            set
            {

                SetValue(ComboBoxBarItemStyleInfoStore.HoverComboBoxBorderColorProperty, value);
            }
        }



        /// <summary>
        /// Specifies the border thickness of the bar item.
        /// </summary>
        [Description("Specifies the border thickness of the bar item.")]
        [ThemeStudio]
        internal int BorderThickness
        {
            get
            {
                // The explicit (int) unboxing requires the stored or default value to be an int.
                // Any other boxed numeric type would throw an InvalidCastException.
                return (int)GetValue(ComboBoxBarItemStyleInfoStore.BorderThicknessProperty);
            }
            set
            {
                // BorderThickness and CornerRadius are internal, so they are set only from within
                // this assembly, as DefaultStyle does.
                SetValue(ComboBoxBarItemStyleInfoStore.BorderThicknessProperty, value);
            }

        }

        /// <summary>
        /// Specifies the Font of the ComboBoxBarItem.
        /// </summary>
        [Description("Specifies the Font of the ComboBoxBarItem.")]
        public Font Font
        {
            get
            {
                // When the font family override is active, the getter returns a new Font on every
                // call, built from the override family plus the stored font's size and style. For
                // example, a stored 8.25pt bold font comes back as 8.25pt bold in the override
                // family. The stored value must be a non-null Font here, because both reads
                // dereference the result of the `as` cast.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    // The store is read twice, once for Size and once for Style. Both reads
                    // resolve through the same store and default chain, so they refer to the same
                    // font.
                    return new Font(FontHelper.FontFamily, (GetValue(ComboBoxBarItemStyleInfoStore.FontProperty) as Font).Size, (GetValue(ComboBoxBarItemStyleInfoStore.FontProperty) as Font).Style);
                }
                // Without the override, the stored or inherited Font object is returned as is,
                // with no copy made in this getter.
                return (Font)GetValue(ComboBoxBarItemStyleInfoStore.FontProperty);
            }
            set
            {
                // Setting Font stores the object itself. The family override above is applied only
                // when reading, never on write.
                SetValue(ComboBoxBarItemStyleInfoStore.FontProperty, value);
            }

        }

        /// <summary>
        /// Specifies the corner radius of the button.
        /// </summary>
        [Description("Specifies the corner radius of the button.")]
        [ThemeStudio]
        internal int CornerRadius
        {
            get
            {
                return (int)GetValue(ComboBoxBarItemStyleInfoStore.CornerRadiusProperty);
            }
            set
            {
                SetValue(ComboBoxBarItemStyleInfoStore.CornerRadiusProperty, value);
            }

        }

        #endregion

        #endregion

        #region Serialization Methods

        /// <summary>
        /// Determines whether to persist corner radius property or not.
        /// </summary>
        /// <returns>True or False</returns>
        private bool ShouldSerializeCornerRadius()
        {
            // The ShouldSerialize methods are found by the designer and serializer through
            // reflection by name, so they work while private. Each name must match its property
            // exactly, for example ShouldSerializeCornerRadius for CornerRadius.
            return Store.HasValue(ComboBoxBarItemStyleInfoStore.CornerRadiusProperty);
        }

        /// <summary>
        /// Determines whether to persist border thickness property or not.
        /// </summary>
        /// <returns>True or False</returns>
        private bool ShouldSerializeBorderThickness()
        {
            return Store.HasValue(ComboBoxBarItemStyleInfoStore.BorderThicknessProperty);
        }

        /// <summary>
        /// Determines whether to persist font property or not.
        /// </summary>
        /// <returns>True or False</returns>
        private bool ShouldSerializeFont()
        {
            return Store.HasValue(ComboBoxBarItemStyleInfoStore.FontProperty);
        }
        /// <summary>
        /// Determines whether to persist combobox bar item back color or not.
        /// </summary>
        /// <returns>True or False</returns>
        private bool ShouldSerializeBackColor()
        {
            // BackColor is checked against ComboBoxBackColorProperty, the same key its accessors
            // use. The check and the property have to stay paired this way, or persistence would
            // test the wrong key.
            return Store.HasValue(ComboBoxBarItemStyleInfoStore.ComboBoxBackColorProperty);
        }
        /// <summary>
        /// Determines whether to persist combobox bar item border color or not.
        /// </summary>
        /// <returns>True or False</returns>
        private bool ShouldSerializeComboBoxBorderColor()
        {
            return Store.HasValue(ComboBoxBarItemStyleInfoStore.ComboBoxBorderColorProperty);
        }
        /// <summary>
        /// Determines whether to persist combobox bar item fore color or not.
        /// </summary>
        /// <returns>True or False</returns>
        private bool ShouldSerializeForeColor()
        {
            return Store.HasValue(ComboBoxBarItemStyleInfoStore.ForeColorProperty);
        }
        /// <summary>
        /// Determines whether to persist combobox bar item hover arrow back color or not.
        /// </summary>
        /// <returns>True or False</returns>
        private bool ShouldSerializeHoverArrowBackColor()
        {
            return Store.HasValue(ComboBoxBarItemStyleInfoStore.HoverArrowBackColorProperty);
        }
        /// <summary>
        /// Determines whether to persist combobox bar item hover border color or not.
        /// </summary>
        /// <returns>True or False</returns>
        private bool ShouldSerializeHoverComboBoxBorderColor()
        {
            return Store.HasValue(ComboBoxBarItemStyleInfoStore.HoverComboBoxBorderColorProperty);
        }
        /// <summary>
        /// Determines whether to persist pressed arrow back color or not.
        /// </summary>
        /// <returns>True or False</returns>
        private bool ShouldSerializePressedArrowBackColor()
        {
            return Store.HasValue(ComboBoxBarItemStyleInfoStore.PressedArrowBackColorProperty);
        }
        /// <summary>
        /// Determines whether to persist pressed border color or not.
        /// </summary>
        /// <returns>True or False</returns>
        private bool ShouldSerializePressedComboBoxBorderColor()
        {
            return Store.HasValue(ComboBoxBarItemStyleInfoStore.PressedComboBoxBorderColorProperty);
        }
        /// <summary>
        /// Determines whether to persist arrow color or not.
        /// </summary>
        /// <returns>True or False</returns>
        private bool ShouldSerializeArrowColor()
        {
            // ArrowColor is checked against ComboBoxArrowColorProperty, matching the key used by
            // its getter and setter.
            return Store.HasValue(ComboBoxBarItemStyleInfoStore.ComboBoxArrowColorProperty);
        }

        /// <summary>
        /// Determines whether to persist pressed arrow color or not.
        /// </summary>
        /// <returns>True or False</returns>
        private bool ShouldSerializePressedArrowColor()
        {
            return Store.HasValue(ComboBoxBarItemStyleInfoStore.PressedComboBoxArrowColorProperty);
        }


        /// <summary>
        /// Determines whether to persist hover arrow color or not.
        /// </summary>
        /// <returns>True or False</returns>
        private bool ShouldSerializeHoverArrowColor()
        {
            return Store.HasValue(ComboBoxBarItemStyleInfoStore.HoverComboBoxArrowColorProperty);
        }
        /// <summary>
        /// Determines whether to persist combobox bar item arrow back color or not.
        /// </summary>
        /// <returns>True or False</returns>
        private bool ShouldSerializeArrowBackColor()
        {
            return Store.HasValue(ComboBoxBarItemStyleInfoStore.ArrowBackColorProperty);
        }



        #endregion
    }

    /// <summary>
    /// Provides StyleInfoSubObjectIdentity for the ComboBoxBarItemStyleInfo.
    /// </summary>
    /// <seealso cref="Syncfusion.Styles.StyleInfoSubObjectIdentity" />
    public class ComboBoxBarItemStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>Initializes a new instance of the <see cref="ComboBoxBarItemStyleInfoIdentity"/> class.</summary>
        public ComboBoxBarItemStyleInfoIdentity()
            : base(null, null)
        {

        }

        /// <summary>
        /// Gets the base styles.
        /// </summary>
        /// <param name="thisStyleInfo">The this style information.</param>
        /// <returns>IStyleInfo.</returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // Returning null means this identity supplies no base styles. Unset values then come
            // only from the default style.
            return null;
        }
        /// <summary>Handles changes to a set of properties of the StyleInfoSubObjectBase.</summary>
        /// <param name="style">The changed style.</param>
        /// <param name="sip">The StyleInfoProperty that has changed.</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // This override only forwards to the base class, so change notification behaves
            // exactly as in StyleInfoSubObjectIdentity.
            base.OnStyleChanged(style, sip);
        }
    }

    /// <summary>
    /// Holds the properties and their corresponding backing data for a different combination of ComboBoxBarItem properties.
    /// </summary>
    [Serializable]
    public class ComboBoxBarItemStyleInfoStore : VisualStyleInfoStore
    {

        #region Public & Protected & Internals

        /// <summary>
        /// Initializes a new instance of the <see cref="ComboBoxBarItemStyleInfoStore"/> class.
        /// </summary>
        public ComboBoxBarItemStyleInfoStore()
        {
        }

        /// <summary>
        /// Serialization constructor
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">StreamingContext</param>
        protected ComboBoxBarItemStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion

        #region New Stuff
        /// <summary>
        /// Static Data
        /// </summary>
        private static StaticData staticData;

        /// <summary>
        /// StaticDataStore
        /// </summary>
        protected override StaticData StaticDataStore
        {
            // The base class reads property metadata through this accessor. The field is already
            // filled by the static property initializers below before any instance can exist.
            get { return staticData; }
        }

        /// <summary>
        /// Get Static Data
        /// </summary>
        /// <returns>StaticData</returns>
        private static StaticData GetStaticData()
        {
            // The field is created lazily because the static readonly property fields below call
            // GetStaticData during type initialization. A plain field initializer placed after
            // them would run too late and leave those calls without a StaticData to register
            // against.
            if (staticData == null)
            {
                // This StaticData ties the store type to ComboBoxBarItemStyleInfo. Each
                // CreateStyleInfoProperty call then registers one property in declaration order.
                staticData = new StaticData(typeof(ComboBoxBarItemStyleInfoStore), typeof(ComboBoxBarItemStyleInfo), false);
            }
            return staticData;
        }
        #endregion

        #region Properties

        #region Public Members

        /// <summary>
        /// Backing store for the ForeColor property.
        /// </summary>
        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

        /// <summary>
        /// Backing store for the ArrowBackColor property.
        /// </summary>
        public static readonly StyleInfoProperty ArrowBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowBackColor");

        /// <summary>
        /// Backing store for the HoverArrowBackColor property.
        /// </summary>
        public static readonly StyleInfoProperty HoverArrowBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverArrowBackColor");

        /// <summary>
        /// Backing store for the PressedArrowBackColor property.
        /// </summary>
        public static readonly StyleInfoProperty PressedArrowBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedArrowBackColor");

        /// <summary>
        /// Backing store for the ComboBoxBorderColor property.
        /// </summary>
        public static readonly StyleInfoProperty ComboBoxBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ComboBoxBorderColor");

        /// <summary>
        /// Backing store for the PressedComboBoxBorderColor property.
        /// </summary>
        public static readonly StyleInfoProperty PressedComboBoxBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedComboBoxBorderColor");

        /// <summary>
        /// Backing store for the HoverComboBoxBorderColor property.
        /// </summary>
        public static readonly StyleInfoProperty HoverComboBoxBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverComboBoxBorderColor");


        /// <summary>
        /// Backing store for the Font property.
        /// </summary>
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");

        /// <summary>
        /// Backing store for the CornerRadius property.
        /// </summary>
        public static readonly StyleInfoProperty CornerRadiusProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "CornerRadius");

        /// <summary>
        /// Backing store for the BorderThickness property.
        /// </summary>
        public static readonly StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");

        /// <summary>
        /// Backing store for the ComboBoxBackColor property.
        /// </summary>
        public static readonly StyleInfoProperty ComboBoxBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ComboBoxBackColor");

        /// <summary>
        /// Backing store for the ComboBoxArrowColor property.
        /// </summary>
        public static readonly StyleInfoProperty ComboBoxArrowColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ComboBoxArrowColor");

        /// <summary>
        /// Backing store for the PressedComboBoxArrowColor property.
        /// </summary>
        public static readonly StyleInfoProperty PressedComboBoxArrowColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedComboBoxArrowColor");

        /// <summary>
        /// Backing store for the HoverComboBoxArrowColor property.
        /// </summary>
        public static readonly StyleInfoProperty HoverComboBoxArrowColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverComboBoxArrowColor");

        #endregion

        #endregion

    }
}
