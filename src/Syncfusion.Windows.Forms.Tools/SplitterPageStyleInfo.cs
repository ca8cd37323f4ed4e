/*
 * Holds the look of splitter pages: a font plus back, fore and border colors for inactive, active,
 * disabled and focused states. Each value lives in a TabPageStyleInfoStore and is read and written
 * through the GetValue and SetValue calls of the Syncfusion.Styles base class. That base class
 * gets its defaults through GetDefaultStyle, which returns a shared DefaultStyle built lazily on
 * first use. The private ShouldSerialize methods let the designer write out only values actually
 * held in the store. SplitterPageStyleInfoIdentity is a minimal identity that supplies no base
 * styles and adds nothing to change handling.
 */
using Syncfusion.Styles;
using System.ComponentModel;
using System.Drawing;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show this style as an expandable node, so the
    /// font and each color can be edited one by one.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SplitterPageStyleInfo : StyleInfoSubObjectBase
    {
        #region Constructor

        /// <summary>
        /// Creates its own fresh TabPageStyleInfoStore, so a new instance shares no stored values
        /// with any other; DefaultStyle is built through this constructor.
        /// </summary>
        public SplitterPageStyleInfo()
            : base(new TabPageStyleInfoStore())
        {

        }

        /// <summary>
        ///  Initializes a new instance of the <see cref="SplitterPageStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">Identifies the control object.</param>
        public SplitterPageStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new TabPageStyleInfoStore())
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SplitterPageStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">Identifies the control object</param>
        /// <param name="store">Store that holds all custom properties values.</param>
        public SplitterPageStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {

        }

        #endregion

        #region Static Members

        /// <summary>
        /// Cache behind DefaultStyle; null until that property is first read, and nothing in this
        /// file clears it again.
        /// </summary>
        private static SplitterPageStyleInfo defaultStyle;

        public static SplitterPageStyleInfo DefaultStyle
        {
            get
            {
                // Built once, on first access; every later read returns this same instance, so a
                // change made to its properties is seen by every later caller of DefaultStyle and
                // GetDefaultStyle.
                if (defaultStyle == null)
                {
                    // All nine store properties are set here, so the default style holds a value
                    // for every property this class exposes.
                    defaultStyle = new SplitterPageStyleInfo();
                    defaultStyle.InactiveBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.ActiveBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#D2D2D2");
                    // InactiveForeColor and ActiveForeColor are given the same value here.
                    defaultStyle.InactiveForeColor = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.ActiveForeColor = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.DisabledForeColor = ColorTranslator.FromHtml("#ABABAB");
                    // Both border colors are Color.Transparent, whose alpha is zero, so anything
                    // drawn with them by default leaves the pixels unchanged.
                    defaultStyle.BorderColor = Color.Transparent;
                    defaultStyle.FocusedBorderColor = Color.Transparent;
                    defaultStyle.Font = new Font("Microsoft Sans Serif", 8.25f);
                }
                return defaultStyle;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the Font for the SplitterPage in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the Font value of splitter page in TabSplitterContainer.")]
        public Font Font
        {
            get
            {
                // When FontHelper allows a family override and supplies a family, a new Font is
                // built from that family with the stored font's size and style. For example, a
                // stored 8.25-point bold font comes back as an 8.25-point bold font in the
                // override family. In that branch each get returns a new Font object and the
                // stored Font is left as it was.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    return new Font(FontHelper.FontFamily, (GetValue(TabPageStyleInfoStore.FontProperty) as Font).Size, (GetValue(TabPageStyleInfoStore.FontProperty) as Font).Style);
                }
                else
                    return (Font)GetValue(TabPageStyleInfoStore.FontProperty);
            }
            set
            {
                // Stores the font exactly as given; the family override is applied only when
                // reading, so the stored value keeps its own family.
                SetValue(TabPageStyleInfoStore.FontProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the BackColor for the inactive SplitterPage in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the  background color of inactive splitter page in TabSplitterContainer.")]
        [ThemeStudio]
        public Color InactiveBackColor
        {
            get
            {
                // The stored object is unboxed straight to Color, so the value held under this
                // property must be a Color; the other color getters below follow the same rule.
                return (Color)GetValue(TabPageStyleInfoStore.InactiveBackColorProperty);
            }
            set
            {
                SetValue(TabPageStyleInfoStore.InactiveBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the BackColor for the active SplitterPage in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the background color of active splitter page in the focused state in TabSplitterContainer.")]
        [ThemeStudio]
        public Color ActiveBackColor
        {
            get
            {
                return (Color)GetValue(TabPageStyleInfoStore.ActiveBackColorProperty);
            }
            set
            {
                SetValue(TabPageStyleInfoStore.ActiveBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the BackColor for the disabled SplitterPage in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the background color of splitter page in the disabled state in TabSplitterContainer.")]
        [ThemeStudio]
        public Color DisabledBackColor
        {
            get
            {
                return (Color)GetValue(TabPageStyleInfoStore.DisabledBackColorProperty);
            }
            set
            {
                SetValue(TabPageStyleInfoStore.DisabledBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ForeColor for the inactive SplitterPage in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the foreground color of inactive splitter page in TabSplitterContainer.")]
        [ThemeStudio]

        public Color InactiveForeColor
        {
            get
            {
                return (Color)GetValue(TabPageStyleInfoStore.InactiveForeColorProperty);
            }
            set
            {
                SetValue(TabPageStyleInfoStore.InactiveForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ForeColor for the active SplitterPage in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the foreground color of active splitter page in the focused state in TabSplitterContainer.")]
        [ThemeStudio]

        public Color ActiveForeColor
        {
            get
            {
                return (Color)GetValue(TabPageStyleInfoStore.ActiveForeColorProperty);
            }
            set
            {
                SetValue(TabPageStyleInfoStore.ActiveForeColorProperty, value);
            }
        }

        /// <summary>
        ///Gets or sets disabled fore color for tabpage.
        /// </summary>
        [Description("Specifies the disabled fore color of the tabpage.")]
        [ThemeStudio]

        public Color DisabledForeColor
        {
            get
            {
                return (Color)GetValue(TabPageStyleInfoStore.DisabledForeColorProperty);
            }
            set
            {
                SetValue(TabPageStyleInfoStore.DisabledForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the BorderColor for the SplitterPage in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the border color of splitter page in TabSplitterContainer.")]
        [ThemeStudio]

        public Color BorderColor
        {
            get
            {
                return (Color)GetValue(TabPageStyleInfoStore.BorderColorProperty);
            }
            set
            {
                SetValue(TabPageStyleInfoStore.BorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the FocusedBorderColor for the SplitterPage in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the border color of splitter page in the focused state in TabSplitterContainer.")]
        [ThemeStudio]

        public Color FocusedBorderColor
        {
            get
            {
                return (Color)GetValue(TabPageStyleInfoStore.FocusedBorderColorProperty);
            }
            set
            {
                SetValue(TabPageStyleInfoStore.FocusedBorderColorProperty, value);
            }
        }
        #endregion

        #region Implementation

        /// <summary>
        /// Gives the Syncfusion.Styles base class the shared DefaultStyle as the default for this
        /// style.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        /// <summary>
        /// By the .NET designer convention, a ShouldSerializeFont method is found by name, and when
        /// it returns false the Font property is not written out. Here it returns true only when
        /// the store holds its own value for Font. The eight color methods below follow the same
        /// pattern for their properties.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            return Store.HasValue(TabPageStyleInfoStore.FontProperty);
        }

        private bool ShouldSerializeInactiveBackColor()
        {
            return Store.HasValue(TabPageStyleInfoStore.InactiveBackColorProperty);
        }

        private bool ShouldSerializeActiveBackColor()
        {
            return Store.HasValue(TabPageStyleInfoStore.ActiveBackColorProperty);
        }

        private bool ShouldSerializeDisabledBackColor()
        {
            return Store.HasValue(TabPageStyleInfoStore.DisabledBackColorProperty);
        }

        private bool ShouldSerializeInactiveForeColor()
        {
            return Store.HasValue(TabPageStyleInfoStore.InactiveForeColorProperty);
        }

        private bool ShouldSerializeActiveForeColor()
        {
            return Store.HasValue(TabPageStyleInfoStore.ActiveForeColorProperty);
        }

        private bool ShouldSerializeDisabledForeColor()
        {
            return Store.HasValue(TabPageStyleInfoStore.DisabledForeColorProperty);
        }

        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(TabPageStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeFocusedBorderColor()
        {
            return Store.HasValue(TabPageStyleInfoStore.FocusedBorderColorProperty);
        }

        #endregion

    }

    /// <summary>
    /// Identity passed to the base with null for both constructor arguments; it reports no base
    /// styles and only forwards style change notices.
    /// </summary>
    public class SplitterPageStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        public SplitterPageStyleInfoIdentity()
            : base(null, null)
        {
        }

        /// <summary>
        /// Reports no base styles by returning null rather than an empty array, so anything that
        /// calls it has to handle null.
        /// </summary>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            base.OnStyleChanged(style, sip);
        }
    }
}
