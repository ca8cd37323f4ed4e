/*
 * Defines the style object that holds a tab control's colors, fonts and item height, along with
 * its identity type and its backing store. TabStyleInfo has no fields of its own for these values:
 * each property reads or writes one StyleInfoProperty key through GetValue and SetValue, and
 * TabStyleInfoStore declares those keys against one lazily created StaticData. A static
 * DefaultStyle instance is built on first use and handed to the base class through
 * GetDefaultStyle. The ShouldSerialize methods report only values present in the store, so the
 * designer writes only explicitly set properties.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.ComponentModel;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand this object into its individual color,
    /// font and height entries instead of showing it as a single value.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TabStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Backing field for DefaultStyle; it stays null until the DefaultStyle getter first runs
        /// and is then shared by every caller.
        /// </summary>
        static TabStyleInfo defaultStyle;
        /// <summary>
        /// Gives the style a new, empty TabStyleInfoStore of its own, so this instance shares no
        /// values with other styles.
        /// </summary>
        public TabStyleInfo()
            : base(new TabStyleInfoStore())
        {
        }
        /// <summary>
        /// Attaches the style to the given identity but still creates a fresh store, so values set
        /// here are not seen by other styles.
        /// </summary>
        public TabStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new TabStyleInfoStore())
        {
        }
        /// <summary>
        /// Uses the caller's store as is, so any other style built on the same store reads and
        /// writes the same values.
        /// </summary>
        public TabStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>
        /// Builds the shared default style on first access and returns the same instance every time
        /// after that, so changing its properties changes the defaults everywhere it is used.
        /// </summary>
        public static TabStyleInfo DefaultStyle
        {
            get
            {
                // The property values are set only inside this null check, so they are assigned
                // exactly once, on the call that creates the instance.
                if (defaultStyle == null)
                {
                    defaultStyle = new TabStyleInfo();
                    defaultStyle.ActiveBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.InactiveBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.DisabledActiveBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    // ActiveFont and InactiveFont get two separate Font objects with the same
                    // family, size and style rather than one shared instance.
                    defaultStyle.ActiveFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
                    defaultStyle.InactiveFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
                    defaultStyle.ActiveForeColor = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.InactiveForeColor = ColorTranslator.FromHtml("#6D6D6D");
                    defaultStyle.HoverActiveForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.HoverInactiveForeColor = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.ActiveBorderColor = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.HoverActiveBorderColor = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.DisabledBorderColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.InactiveCloseButtonForeColor = ColorTranslator.FromHtml("#6D6D6D");
                    defaultStyle.HoverActiveCloseButtonForeColor = ColorTranslator.FromHtml("#6D6D6D");
                    defaultStyle.ActiveCloseButtonForeColor = ColorTranslator.FromHtml("#6D6D6D");
                    defaultStyle.HoverInactiveCloseButtonForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.PressedCloseButtonForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.PressedCloseButtonBackColor = ColorTranslator.FromHtml("#c7e0f4");
                    defaultStyle.InactiveCloseButtonBackColor = ColorTranslator.FromHtml("#deecf9");
                    defaultStyle.ActiveCloseButtonBackColor = ColorTranslator.FromHtml("#deecf9");
                    defaultStyle.SeparatorColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.DisabledForeColor = ColorTranslator.FromHtml("#6D6D6D");
                    defaultStyle.DisabledActiveForeColor = ColorTranslator.FromHtml("#6D6D6D");
                    // ItemHeight is the only non-visual value in the defaults; the getter unboxes
                    // it as int, so the stored value must stay an int.
                    defaultStyle.ItemHeight = 28;
                }
                return defaultStyle;
            }
        }

        #region Properties
        /// <summary>
        /// Internal height value stored under ItemHeightProperty; unlike the public properties, it
        /// has no ShouldSerialize method here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Gets or sets the Size of the TabPage")]
        [ThemeStudio]
        internal int ItemHeight
        {
            get
            {
                // Unboxing with (int) only works when the stored object is a boxed int; a value of
                // any other type makes this cast throw InvalidCastException.
                return (int)GetValue(TabStyleInfoStore.ItemHeightProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.ItemHeightProperty, value);
            }
        }

        #region Backround Color
        /// <summary>
        /// Like every color property in this class, the getter unboxes the value stored under its
        /// key, and the setter stores the value under that key in this instance's store.
        /// </summary>
        [Description("Gets or sets a color value which is used to fill the background of active tabpage in TabControlAdv.")]
        [ThemeStudio]
        public Color ActiveBackColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.ActiveBackColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.ActiveBackColorProperty, value);
            }
        }

        [Description("Gets or sets a color value which is used to fill the background of inactive tabpage in TabControlAdv.")]
        [ThemeStudio]
        public Color InactiveBackColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.InactiveBackColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.InactiveBackColorProperty, value);
            }
        }
        #endregion

        #region ForeColor
        [Description("Gets or sets a color value which is used to draw the text of active tabpage in TabControlAdv.")]
        [ThemeStudio]
        public Color ActiveForeColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.ActiveForeColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.ActiveForeColorProperty, value);
            }
        }

        [Description("Gets or sets a color value which is used to draw the text of inactive tabpage in TabControlAdv.")]
        [ThemeStudio]
        public Color InactiveForeColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.InactiveForeColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.InactiveForeColorProperty, value);
            }
        }

        [Description("Gets or sets a color value which is used to draw the text of active tabpage on hover state in TabControlAdv.")]
        [ThemeStudio]
        public Color HoverActiveForeColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.HoverActiveForeColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.HoverActiveForeColorProperty, value);
            }
        }

        [Description("Gets or sets a color value which is used to draw the text of InactiveTabPage on hover state in TabControlAdv.")]
        [ThemeStudio]
        public Color HoverInactiveForeColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.HoverInactiveForeColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.HoverInactiveForeColorProperty, value);
            }
        }
        #endregion

        #region BorderColor
        [Description("Gets or sets a color value which is used to draw the Top border of active tabpage in TabControlAdv.")]
        [ThemeStudio]
        public Color ActiveBorderColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.ActiveBorderColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.ActiveBorderColorProperty, value);
            }
        }

        [Description("Gets or sets a color value which is used to draw the separator between header of tabpages in TabControlAdv.")]
        [ThemeStudio]
        public Color SeparatorColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.SeparatorColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.SeparatorColorProperty, value);
            }
        }

        #region "Disable Style"

        /// <summary>
        /// The disabled-state properties keep separate values for the active tab and for the other
        /// tabs, so a disabled control can still mark its selected tab.
        /// </summary>
        [Description("Gets or sets a font value which is used to draw the text of InactiveTabPage of TabControlAdv.")]
        [ThemeStudio]
        public Color DisabledForeColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.DisabledForeColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.DisabledForeColorProperty, value);
            }
        }
        [Description("Gets or sets a font value which is used to draw the text of disabled active TabPage of TabControlAdv.")]
        [ThemeStudio]
        public Color DisabledActiveForeColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.DisabledActiveForeColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.DisabledActiveForeColorProperty, value);
            }
        }
        [Description("Gets or sets a color value which is used to fill the back ground of disabled active tabpage of TabControlAdv.")]
        [ThemeStudio]
        public Color DisabledActiveBackColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.DisabledActiveBackColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.DisabledActiveBackColorProperty, value);
            }
        }

        [Description("Gets or sets a color value which is used to fill the back ground of disabled inactive tabpage of TabControlAdv.")]
        [ThemeStudio]
        public Color DisabledBackColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.DisabledBackColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.DisabledBackColorProperty, value);
            }
        }

        [Description("Gets or sets a color value which is used to draw the Top border of active tabpage on hover state in TabControlAdv.")]
        [ThemeStudio]
        public Color HoverActiveBorderColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.HoverActiveBorderColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.HoverActiveBorderColorProperty, value);
            }
        }

        [Description("Gets or sets a color value which is used to draw the Top border of active tabpage on disabled state in TabControlAdv.")]
        [ThemeStudio]
        public Color DisabledBorderColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.DisabledBorderColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.DisabledBorderColorProperty, value);
            }
        }
        #endregion
        #endregion

        #region CloseButtonColor
        /// <summary>
        /// Close-button colors are kept per state (active, inactive, hovered, pressed), each as a
        /// separate store key, so any one of them can be changed without affecting the others.
        /// </summary>
        [Description("Gets or sets a color value which is used to draw the inactive closebutton in TabControlAdv.")]
        [ThemeStudio]
        public Color InactiveCloseButtonForeColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.InactiveCloseButtonForeColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.InactiveCloseButtonForeColorProperty, value);
            }
        }

        [Description("Gets or sets a color value which is used to draw the closebutton on pressed state in TabControlAdv.")]
        [ThemeStudio]
        public Color PressedCloseButtonForeColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.PressedCloseButtonForeColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.PressedCloseButtonForeColorProperty, value);
            }
        }

        [Description("Gets or sets a color value which is used to draw the background of closebutton on pressed state in TabControlAdv.")]
        [ThemeStudio]
        public Color PressedCloseButtonBackColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.PressedCloseButtonBackColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.PressedCloseButtonBackColorProperty, value);
            }
        }

        [Description("Gets or sets a color value which is used to draw the active closebutton in TabControlAdv.")]
        [ThemeStudio]
        public Color ActiveCloseButtonForeColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.ActiveCloseButtonForeColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.ActiveCloseButtonForeColorProperty, value);
            }
        }
        [Description("Gets or sets a color value which is used to draw the background of active closebutton on hover state in TabControlAdv.")]
        [ThemeStudio]
        public Color ActiveCloseButtonBackColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.ActiveCloseButtonBackColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.ActiveCloseButtonBackColorProperty, value);
            }
        }
        [Description("Gets or sets a color value which is used to draw the background of inactive closebutton on hover state in TabControlAdv.")]
        [ThemeStudio]
        public Color InactiveCloseButtonBackColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.InactiveCloseButtonBackColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.InactiveCloseButtonBackColorProperty, value);
            }
        }
        [Description("Gets or sets a color value which is used to draw the active closebutton on hover state in TabControlAdv.")]
        [ThemeStudio]
        public Color HoverActiveCloseButtonForeColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.HoverActiveCloseButtonForeColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.HoverActiveCloseButtonForeColorProperty, value);
            }
        }

        [Description("Gets or sets a color value which is used to draw the inactive closebutton on hover state in TabControlAdv.")]
        [ThemeStudio]
        public Color HoverInactiveCloseButtonForeColor
        {
            get
            {
                return (Color)GetValue(TabStyleInfoStore.HoverInactiveCloseButtonForeColorProperty);
            }
            set
            {
                SetValue(TabStyleInfoStore.HoverInactiveCloseButtonForeColorProperty, value);
            }
        }
        #endregion

        #region Font
        /// <summary>
        /// Returns the stored font, or a replacement that takes the family from FontHelper when
        /// that helper allows overriding.
        /// </summary>
        [Description("Gets or sets a font value which is used to draw the text of ActiveTabPage of TabControlAdv.")]
        [ThemeStudio]
        public Font ActiveFont
        {
            get
            {
                // The override is applied only when CanOverrideFontFamily is true and a FontFamily
                // is set; if either check fails, the stored Font object is returned unchanged.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    // The stored size and style are kept, and only the family is swapped. For
                    // example, a stored 8.25pt Regular font with an override family F returns new
                    // Font(F, 8.25f, Regular). A new Font is created on every get.
                    return new Font(FontHelper.FontFamily, (GetValue(TabStyleInfoStore.ActiveFontProperty) as Font).Size,
                        (GetValue(TabStyleInfoStore.ActiveFontProperty) as Font).Style);
                }
                else
                {
                    // Without an override, this returns the same Font object that was stored by
                    // the setter or by the default style.
                    return (Font)GetValue(TabStyleInfoStore.ActiveFontProperty);
                }
            }
            set
            {
                SetValue(TabStyleInfoStore.ActiveFontProperty, value);
            }
        }

        /// <summary>
        /// Follows the same family-override rule as ActiveFont, but reads InactiveFontProperty.
        /// </summary>
        [Description("Gets or sets a font value which is used to draw the text of InactiveTabPage of TabControlAdv.")]
        [ThemeStudio]
        public Font InactiveFont
        {
            get
            {
                if (Syncfusion.WinForms.Theme.FontHelper.CanOverrideFontFamily && Syncfusion.WinForms.Theme.FontHelper.FontFamily != null)
                {
                    return new Font(Syncfusion.WinForms.Theme.FontHelper.FontFamily, (GetValue(TabStyleInfoStore.InactiveFontProperty) as Font).Size,
                        (GetValue(TabStyleInfoStore.InactiveFontProperty) as Font).Style);
                }
                else
                {
                    return (Font)GetValue(TabStyleInfoStore.InactiveFontProperty);
                }
            }
            set
            {
                SetValue(TabStyleInfoStore.InactiveFontProperty, value);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Supplies DefaultStyle to the base class, so the lazy default instance is created the
        /// first time the base class requests it.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return TabStyleInfo.DefaultStyle;
        }
        #region "ShouldSerialize"
        /// <summary>
        /// By WinForms designer convention, each ShouldSerializeX method controls whether property
        /// X is written. Returning Store.HasValue means only values set in this style's own store
        /// are serialized.
        /// </summary>
        bool ShouldSerializeActiveBackColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.ActiveBackColorProperty);
        }

        bool ShouldSerializeInactiveBackColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.InactiveBackColorProperty);
        }

        bool ShouldSerializeActiveFont()
        {
            return this.Store.HasValue(TabStyleInfoStore.ActiveFontProperty);
        }

        bool ShouldSerializeInactiveFont()
        {
            return this.Store.HasValue(TabStyleInfoStore.InactiveFontProperty);
        }

        bool ShouldSerializeActiveForeColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.ActiveForeColorProperty);
        }

        bool ShouldSerializeInactiveForeColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.InactiveForeColorProperty);
        }

        bool ShouldSerializeHoverActiveForeColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.HoverActiveForeColorProperty);
        }

        bool ShouldSerializeHoverInactiveForeColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.HoverInactiveForeColorProperty);
        }

        bool ShouldSerializeActiveBorderColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.ActiveBorderColorProperty);
        }
        /// <summary>
        /// The border, close-button, separator and disabled checks below follow the same rule: each
        /// returns true only when its key has been set in this instance's store.
        /// </summary>
        bool ShouldSerializeHoverActiveBorderColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.HoverActiveBorderColorProperty);
        }

        bool ShouldSerializeDisabledBorderColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.DisabledBorderColorProperty);
        }
        bool ShouldSerializeInactiveCloseButtonForeColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.InactiveCloseButtonForeColorProperty);
        }

        bool ShouldSerializeHoverActiveCloseButtonForeColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.HoverActiveCloseButtonForeColorProperty);
        }

        bool ShouldSerializeActiveCloseButtonForeColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.ActiveCloseButtonForeColorProperty);
        }

        bool ShouldSerializeHoverInactiveCloseButtonForeColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.HoverInactiveCloseButtonForeColorProperty);
        }

        bool ShouldSerializePressedCloseButtonForeColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.PressedCloseButtonForeColorProperty);
        }
        bool ShouldSerializePressedCloseButtonBackColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.PressedCloseButtonBackColorProperty);
        }
        bool ShouldSerializeInactiveCloseButtonBackColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.InactiveCloseButtonBackColorProperty);
        }
        bool ShouldSerializeActiveCloseButtonBackColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.ActiveCloseButtonBackColorProperty);
        }

        bool ShouldSerializeSeparatorColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.SeparatorColorProperty);
        }

        bool ShouldSerializeDisabledForeColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.DisabledForeColorProperty);
        }

        bool ShouldSerializeDisabledActiveForeColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.DisabledActiveForeColorProperty);
        }

        bool ShouldSerializeDisabledActiveBackColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.DisabledActiveBackColorProperty);
        }

        bool ShouldSerializeDisabledBackColor()
        {
            return this.Store.HasValue(TabStyleInfoStore.DisabledBackColorProperty);
        }
        #endregion
    }
    /// <summary>
    /// Identity used for tab styles; it is given no owning objects and supplies no base styles.
    /// </summary>
    public class TabStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Passes null for both base constructor arguments.
        /// </summary>
        public TabStyleInfoIdentity()
            : base(null, null)
        {
        }

        /// <summary>
        /// Returns null, so no base styles are supplied for this identity to inherit from.
        /// </summary>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }
        /// <summary>
        /// Passes the change notification to the base implementation and adds no handling of its
        /// own.
        /// </summary>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            base.OnStyleChanged(style, sip);
        }
    }
    #region TabStyleInfoStore

    /// <summary>
    /// Holds the values of a TabStyleInfo. Serializable, together with the protected
    /// SerializationInfo constructor, lets a store be serialized and rebuilt by the runtime
    /// formatter.
    /// </summary>
    [Serializable]
    public class TabStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Shared StaticData for every store instance. It is created by the first static field
        /// initializer that calls GetStaticData, so all property keys below are created against
        /// this one object, in the order they are declared.
        /// </summary>
        static StaticData staticData;
        // Constructors
        public TabStyleInfoStore()
        {
        }

        /// <summary>
        /// Deserialization constructor; it passes the serialized data to the base store to restore
        /// the saved values.
        /// </summary>
        protected TabStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        // Fields
        public static readonly StyleInfoProperty ActiveBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "ActiveBackColor");

        public static readonly StyleInfoProperty InactiveBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "InactiveBackColor");

        public static readonly StyleInfoProperty DisabledBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");

        public static readonly StyleInfoProperty ActiveForeColorProperty =
        GetStaticData().CreateStyleInfoProperty(typeof(Color), "ActiveForeColor");

        public static readonly StyleInfoProperty InactiveForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "InactiveForeColor");

        public static readonly StyleInfoProperty HoverActiveForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverActiveForeColor");

        public static readonly StyleInfoProperty HoverInactiveForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverInactiveForeColor");

        public static readonly StyleInfoProperty DisabledForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledForeColor");

        public static readonly StyleInfoProperty DisabledActiveForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledActiveForeColor");

        public static readonly StyleInfoProperty DisabledActiveBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledActiveBackColor");

        /// <summary>
        /// The type passed here is the type each getter expects back. The font keys are
        /// typeof(Font), so ActiveFont and InactiveFont can cast the stored value to Font.
        /// </summary>
        public static readonly StyleInfoProperty ActiveFontProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Font), "ActiveFont");

        public static readonly StyleInfoProperty InactiveFontProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Font), "InactiveFont");

        public static readonly StyleInfoProperty InactiveCloseButtonForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "InactiveCloseButtonForeColor");

        public static readonly StyleInfoProperty PressedCloseButtonForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedCloseButtonForeColor");

        public static readonly StyleInfoProperty PressedCloseButtonBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedCloseButtonBackColor");

        public static readonly StyleInfoProperty ActiveCloseButtonForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "ActiveCloseButtonForeColor");

        public static readonly StyleInfoProperty ActiveCloseButtonBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "ActiveCloseButtonBackColor");

        public static readonly StyleInfoProperty InactiveCloseButtonBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "InactiveCloseButtonBackColor");

        public static readonly StyleInfoProperty HoverActiveCloseButtonForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverActiveCloseButtonForeColor");

        public static readonly StyleInfoProperty HoverInactiveCloseButtonForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverInactiveCloseButtonForeColor");

        public static readonly StyleInfoProperty ActiveBorderColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "ActiveBorderColor");

        public static readonly StyleInfoProperty HoverActiveBorderColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverActiveBorderColor");

        public static readonly StyleInfoProperty DisabledBorderColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");

        public static readonly StyleInfoProperty SeparatorColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "SeparatorColor");
        /// <summary>
        /// Internal key for ItemHeight, declared as typeof(int) to match the (int) unboxing in the
        /// TabStyleInfo getter.
        /// </summary>
        internal static readonly StyleInfoProperty ItemHeightProperty =
        GetStaticData().CreateStyleInfoProperty(typeof(int), "ItemHeight");

        /// <summary>
        /// Creates the StaticData on first call and returns the same object afterwards. The static
        /// field initializers above depend on it because they run before staticData has any value.
        /// </summary>
        static StaticData GetStaticData()
        {
            // staticData has no initializer, so it is null when the first key initializer runs;
            // this check makes that first call create it and every later call reuse it.
            if (staticData == null)
            {
                staticData = new StaticData(typeof(TabStyleInfoStore), typeof(TabStyleInfo), false);
            }

            return staticData;
        }

        // Properties
        protected override StaticData StaticDataStore
        {
            // Returns the field directly instead of calling GetStaticData. This cannot be null on
            // an instance, because static field initializers always run before any instance
            // constructor and have already created staticData.
            get { return staticData; }
        }
    }
    #endregion
}
