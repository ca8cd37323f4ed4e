/*
 * Exposes the drawer's appearance settings as typed properties backed by the store registered in
 * the companion store class. Each getter reads, and each setter writes, one registered
 * StyleInfoProperty through GetValue and SetValue, so the store is the single place where values
 * live. A lazily built DefaultStyle supplies a value for every setting and is handed to the base
 * class as this style's default style. Private ShouldSerialize methods report only the values held
 * explicitly in this instance's store.
 */
using System.Drawing;
using Syncfusion.WinForms.Theme;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    ///The NavigationDrawerVisualStyle class is a container for the visual style information for a single
    ///object state in the NavigationDrawer control.
    ///</summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class NavigationDrawerVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Cached instance behind DefaultStyle. It is null until that property is first read.
        /// </summary>
        private static NavigationDrawerVisualStyle defaultStyle;
        /// <summary>
        /// Creates its own empty store and passes no identity, so no drawer is tied to this
        /// instance.
        /// </summary>
        public NavigationDrawerVisualStyle()
            : base(new Syncfusion.Windows.Forms.Tools.NavigationDrawerVisualStyleInfoStore())
        {

        }
        /// <summary>
        /// Uses the store the caller gives instead of creating one. No identity is passed, so no
        /// drawer is attached.
        /// </summary>
        public NavigationDrawerVisualStyle(NavigationDrawerVisualStyleInfoStore store)
            : base(store)
        {

        }
        /// <summary>
        /// Pairs a new empty store with an identity. That identity's OnStyleChanged is what
        /// refreshes its drawer.
        /// </summary>
        public NavigationDrawerVisualStyle(NavigationDrawerVisualStyleInfoIdentity identity)
            : base(identity, new Syncfusion.Windows.Forms.Tools.NavigationDrawerVisualStyleInfoStore())
        {

        }
        /// <summary>
        /// The most general form: the caller supplies both the identity that links to a drawer and
        /// the store that holds the values.
        /// </summary>
        public NavigationDrawerVisualStyle(NavigationDrawerVisualStyleInfoIdentity identity, NavigationDrawerVisualStyleInfoStore store)
            : base(identity, store)
        {

        }
        /// <summary>
        /// Shared fallback style, built once on the first read and cached. Every later read returns
        /// that same object, so changing a property on it changes what every later reader sees.
        /// </summary>
        public static NavigationDrawerVisualStyle DefaultStyle
        {
            get
            {
                if (defaultStyle == null)
                {
                    // Fills in each of the 22 registered properties, so the default has a value
                    // for every setting. Colors are parsed from HTML hex notation by
                    // ColorTranslator.FromHtml.
                    defaultStyle = new NavigationDrawerVisualStyle();
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    // In the default, the panel, header and footer backgrounds all get the same
                    // value.
                    defaultStyle.PanelBackColor = ColorTranslator.FromHtml("#0078d4");
                    // HTML hex parsing ignores letter case, so this spelling gives the same color
                    // as PanelBackColor.
                    defaultStyle.DisabledPanelBackColor = ColorTranslator.FromHtml("#0078D4");
                    defaultStyle.HeaderBackColor = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.DisabledHeaderBackColor = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.HeaderForeColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.DisabledHeaderForeColor = ColorTranslator.FromHtml("#FFFFFF");
                    // Both fonts are 10 points in the regular style. When FontHelper allows an
                    // override, the getters replace the family but keep this size and style.
                    defaultStyle.HeaderFont = new Font("Microsoft San Serif ", 10, FontStyle.Regular);
                    defaultStyle.FooterFont = new Font("Microsoft San Serif ", 10, FontStyle.Regular);
                    defaultStyle.FooterBackColor = ColorTranslator.FromHtml("#0078d4");
                    // The hover and selected footer backgrounds differ from the normal one, while
                    // the disabled footer background repeats the normal one.
                    defaultStyle.FooterHoverBackColor = ColorTranslator.FromHtml("#0086ed");
                    defaultStyle.SelectedFooterBackColor = ColorTranslator.FromHtml("#006fc5");
                    defaultStyle.DisabledFooterBackColor = ColorTranslator.FromHtml("#0078d4");
                    // In the default, all four footer text colors (normal, hover, selected and
                    // disabled) get the same value.
                    defaultStyle.SelectedFooterForeColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.FooterHoverForeColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.FooterForeColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.DisabledFooterForeColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.FooterBorderColor = ColorTranslator.FromHtml("#71AFE5");
                    // Unlike most disabled pairs, the disabled footer border gets a value
                    // different from the normal border.
                    defaultStyle.DisabledFooterBorderColor = ColorTranslator.FromHtml("#4fb3ff");
                    defaultStyle.FooterBorderThickness = 2;
                    // Assigns NavigationDrawerItemStyleInfo.DefaultStyle, the item style class's
                    // own default, as the nested item style.
                    defaultStyle.ItemStyle = NavigationDrawerItemStyleInfo.DefaultStyle;
                }

                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the font used to draw the text in header of the NavigationDrawer
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the font used to draw the text in header of the NavigationDrawer")]
        [ThemeStudioAttribute]
        public Font HeaderFont
        {
            get
            {
                // When FontHelper allows an override and names a family, every read builds a new
                // Font from that family with the stored font's size and style. For example, a
                // stored 10-point regular font comes back as a 10-point regular font in
                // FontHelper.FontFamily. If the stored value is not a Font, the as-cast yields
                // null and reading Size throws.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    return new Font(FontHelper.FontFamily, (GetValue(NavigationDrawerVisualStyleInfoStore.HeaderFontProperty) as Font).Size, (GetValue(NavigationDrawerVisualStyleInfoStore.HeaderFontProperty) as Font).Style);
                }
                // Without an override, the stored Font is returned as it is.
                return (Font)GetValue(NavigationDrawerVisualStyleInfoStore.HeaderFontProperty);
            }

            set
            {
                // Stores the font unchanged. Any family override happens only when the font is
                // read.
                SetValue(NavigationDrawerVisualStyleInfoStore.HeaderFontProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the font used to draw the text in footer of the NavigationDrawer
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the font used to draw the text in footer of the NavigationDrawer")]
        [ThemeStudioAttribute]
        public Font FooterFont
        {
            get
            {
                // Applies the same family override as HeaderFont, here to the footer font.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    return new Font(FontHelper.FontFamily, (GetValue(NavigationDrawerVisualStyleInfoStore.FooterFontProperty) as Font).Size, (GetValue(NavigationDrawerVisualStyleInfoStore.FooterFontProperty) as Font).Style);
                }
                return (Font)GetValue(NavigationDrawerVisualStyleInfoStore.FooterFontProperty);
            }

            set
            {
                // Stores the footer font unchanged. The override is applied only in the getter.
                SetValue(NavigationDrawerVisualStyleInfoStore.FooterFontProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the NavigationDrawer.
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the background color of the NavigationDrawer.")]
        [ThemeStudioAttribute]
        public Color BackColor
        {
            get
            {
                // The cast requires the stored value to be a Color. The same requirement holds for
                // every Color getter below.
                return (Color)GetValue(NavigationDrawerVisualStyleInfoStore.BackColorProperty);
            }
            set
            {
                // SetValue writes into this style's store. After that, ShouldSerializeBackColor
                // reports the value as present.
                SetValue(NavigationDrawerVisualStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the NavigationDrawer in the disabled state.
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the background color of the NavigationDrawer in the disabled state.")]
        [ThemeStudioAttribute]
        public Color DisabledBackColor
        {
            get
            {
                // Disabled counterpart of BackColor. The default gives both the same value, so a
                // disabled drawer looks the same until one of them is changed.
                return (Color)GetValue(NavigationDrawerVisualStyleInfoStore.DisabledBackColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerVisualStyleInfoStore.DisabledBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the panel background color of NavigationDrawer
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the panel background color of NavigationDrawer")]
        [ThemeStudioAttribute]
        public Color PanelBackColor
        {
            get
            {
                // Kept separate from BackColor. In the default it shares its value with the header
                // and footer backgrounds instead.
                return (Color)GetValue(NavigationDrawerVisualStyleInfoStore.PanelBackColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerVisualStyleInfoStore.PanelBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the panel background color of NavigationDrawer in the disabled state
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the panel background color of NavigationDrawer in the disabled state")]
        [ThemeStudioAttribute]
        public Color DisabledPanelBackColor
        {
            get
            {
                return (Color)GetValue(NavigationDrawerVisualStyleInfoStore.DisabledPanelBackColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerVisualStyleInfoStore.DisabledPanelBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of DrawerHeader
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the background color of DrawerHeader")]
        [ThemeStudioAttribute]
        public Color HeaderBackColor
        {
            get
            {
                // Header fill in the normal state. The default gives the disabled state the same
                // value.
                return (Color)GetValue(NavigationDrawerVisualStyleInfoStore.HeaderBackColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerVisualStyleInfoStore.HeaderBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of DrawerHeader in the disabled state
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the background color of DrawerHeader in the disabled state")]
        [ThemeStudioAttribute]
        public Color DisabledHeaderBackColor
        {
            get
            {
                return (Color)GetValue(NavigationDrawerVisualStyleInfoStore.DisabledHeaderBackColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerVisualStyleInfoStore.DisabledHeaderBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the foreground color of text in the DrawerHeader
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the foreground color of text in the DrawerHeader")]
        [ThemeStudioAttribute]
        public Color HeaderForeColor
        {
            get
            {
                // Text color of the header. The default gives the disabled header text the same
                // value.
                return (Color)GetValue(NavigationDrawerVisualStyleInfoStore.HeaderForeColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerVisualStyleInfoStore.HeaderForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the foreground color of text in the DrawerHeader in the disabled state
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the foreground color of text in the DrawerHeader in the disabled state")]
        [ThemeStudioAttribute]
        public Color DisabledHeaderForeColor
        {
            get
            {
                return (Color)GetValue(NavigationDrawerVisualStyleInfoStore.DisabledHeaderForeColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerVisualStyleInfoStore.DisabledHeaderForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of DrawerFooter
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the background color of DrawerFooter")]
        [ThemeStudioAttribute]
        public Color FooterBackColor
        {
            get
            {
                // Normal footer fill. The hover, selected and disabled states each have their own
                // property.
                return (Color)GetValue(NavigationDrawerVisualStyleInfoStore.FooterBackColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerVisualStyleInfoStore.FooterBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of DrawerFooter in the hover state
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the background color of DrawerFooter in the hover state")]
        [ThemeStudioAttribute]
        public Color FooterHoverBackColor
        {
            get
            {
                // Fill used while the footer is hovered. In the default it differs from both the
                // normal and the selected fill.
                return (Color)GetValue(NavigationDrawerVisualStyleInfoStore.FooterHoverBackColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerVisualStyleInfoStore.FooterHoverBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of DrawerFooter in the selected state
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the background color of DrawerFooter in the selected state")]
        [ThemeStudioAttribute]
        public Color SelectedFooterBackColor
        {
            get
            {
                // Fill used while the footer is selected.
                return (Color)GetValue(NavigationDrawerVisualStyleInfoStore.SelectedFooterBackColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerVisualStyleInfoStore.SelectedFooterBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of DrawerFooter in the disabled state
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the background color of DrawerFooter in the disabled state")]
        [ThemeStudioAttribute]
        public Color DisabledFooterBackColor
        {
            get
            {
                // In the default this equals FooterBackColor. Among the default values, only hover
                // and selected change the footer fill.
                return (Color)GetValue(NavigationDrawerVisualStyleInfoStore.DisabledFooterBackColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerVisualStyleInfoStore.DisabledFooterBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the foreground color of text in the DrawerFooter
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the foreground color of text in the DrawerFooter")]
        [ThemeStudioAttribute]
        public Color FooterForeColor
        {
            get
            {
                // Footer text in the normal state. The default gives the hover, selected and
                // disabled text the same value.
                return (Color)GetValue(NavigationDrawerVisualStyleInfoStore.FooterForeColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerVisualStyleInfoStore.FooterForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the foreground color of text in DrawerFooter in the hover state
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the foreground color of text in DrawerFooter in the hover state")]
        [ThemeStudioAttribute]
        public Color FooterHoverForeColor
        {
            get
            {
                return (Color)GetValue(NavigationDrawerVisualStyleInfoStore.FooterHoverForeColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerVisualStyleInfoStore.FooterHoverForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the foreground color of text in DrawerFooter in the selected state
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the foreground color of text in DrawerFooter in the selected state")]
        [ThemeStudioAttribute]
        public Color SelectedFooterForeColor
        {
            get
            {
                return (Color)GetValue(NavigationDrawerVisualStyleInfoStore.SelectedFooterForeColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerVisualStyleInfoStore.SelectedFooterForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the foreground color of text in DrawerFooter in the disabled state
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the foreground color of text in DrawerFooter in the disabled state")]
        [ThemeStudioAttribute]
        public Color DisabledFooterForeColor
        {
            get
            {
                return (Color)GetValue(NavigationDrawerVisualStyleInfoStore.DisabledFooterForeColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerVisualStyleInfoStore.DisabledFooterForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border color of DrawerFooter
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the border color of DrawerFooter")]
        [ThemeStudioAttribute]
        public Color FooterBorderColor
        {
            get
            {
                // Footer border in the normal state. In the default, its disabled counterpart
                // holds a different value.
                return (Color)GetValue(NavigationDrawerVisualStyleInfoStore.FooterBorderColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerVisualStyleInfoStore.FooterBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border color of DrawerFooter in disabled state
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the border color of DrawerFooter in disabled state")]
        [ThemeStudioAttribute]
        public Color DisabledFooterBorderColor
        {
            get
            {
                return (Color)GetValue(NavigationDrawerVisualStyleInfoStore.DisabledFooterBorderColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerVisualStyleInfoStore.DisabledFooterBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value specifies the thickness of border in DrawerFooter
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the value specifies the thickness of border in DrawerFooter")]
        [ThemeStudioAttribute]
        public int FooterBorderThickness
        {
            get
            {
                // Unlike the color getters, this one casts to int, so the stored value must be an
                // int. The default stores 2.
                return (int)GetValue(NavigationDrawerVisualStyleInfoStore.FooterBorderThicknessProperty);
            }
            set
            {
                // No range check is made here, so any int, including zero or a negative value, is
                // stored as given.
                SetValue(NavigationDrawerVisualStyleInfoStore.FooterBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the style for item of the NavigationDrawer.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
        System.ComponentModel.Description("Gets or sets the style for item of the NavigationDrawer.")]
        [ThemeStudioAttribute]
        public NavigationDrawerItemStyleInfo ItemStyle
        {
            // DesignerSerializationVisibility.Content tells the designer to write out the nested
            // object's own properties instead of assigning a new object to ItemStyle.
            get
            {
                // Returns the nested item style object held by the store. The getter itself makes
                // no copy.
                return (NavigationDrawerItemStyleInfo)GetValue(NavigationDrawerVisualStyleInfoStore.ItemStyleProperty);
            }
            set
            {
                SetValue(NavigationDrawerVisualStyleInfoStore.ItemStyleProperty, value);
            }
        }

        /// <summary>
        /// Builds the identity for a nested style value under the property sip, recording this
        /// style as its owner. The base class decides when to call it.
        /// </summary>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            return new NavigationDrawerInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Hands DefaultStyle to the base class as this style's default style.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        #region ShouldSerialize Methods

        /// <summary>
        /// The Windows Forms designer finds these private ShouldSerialize methods by name through
        /// reflection. Each returns true only when this instance's store holds an explicit value
        /// for its property, so values never set are not written out.
        /// </summary>
        private bool ShouldSerializeHeaderFont()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.HeaderFontProperty);
        }

        private bool ShouldSerializeFooterFont()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.FooterFontProperty);
        }

        /// <summary>
        /// A value assigned in DefaultStyle lives in the default style's own store. A style that
        /// never set BackColor itself therefore returns false here.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeDisabledBackColor()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.DisabledBackColorProperty);
        }

        private bool ShouldSerializePanelBackColor()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.PanelBackColorProperty);
        }

        private bool ShouldSerializeDisabledPanelBackColor()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.DisabledPanelBackColorProperty);
        }

        private bool ShouldSerializeHeaderBackColor()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.HeaderBackColorProperty);
        }

        private bool ShouldSerializeDisabledHeaderBackColor()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.DisabledHeaderBackColorProperty);
        }

        private bool ShouldSerializeHeaderForeColor()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.HeaderForeColorProperty);
        }

        private bool ShouldSerializeDisabledHeaderForeColor()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.DisabledHeaderForeColorProperty);
        }

        private bool ShouldSerializeFooterBackColor()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.FooterBackColorProperty);
        }

        private bool ShouldSerializeSelectedFooterBackColor()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.SelectedFooterBackColorProperty);
        }

        private bool ShouldSerializeFooterHoverBackColor()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.FooterHoverBackColorProperty);
        }

        private bool ShouldSerializeDisabledFooterBackColor()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.DisabledFooterBackColorProperty);
        }

        private bool ShouldSerializeFooterForeColor()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.FooterForeColorProperty);
        }

        private bool ShouldSerializeDisabledFooterForeColor()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.DisabledFooterForeColorProperty);
        }

        private bool ShouldSerializeSelectedFooterForeColor()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.SelectedFooterForeColorProperty);
        }

        private bool ShouldSerializeFooterHoverForeColor()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.FooterHoverForeColorProperty);
        }

        private bool ShouldSerializeFooterBorderColor()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.FooterBorderColorProperty);
        }

        private bool ShouldSerializeDisabledFooterBorderColor()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.DisabledFooterBorderColorProperty);
        }

        /// <summary>
        /// HasValue checks only whether a value is present, not whether it is equal to the default.
        /// An explicit 2 matching the default thickness still makes this return true.
        /// </summary>
        private bool ShouldSerializeFooterBorderThickness()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.FooterBorderThicknessProperty);
        }

        /// <summary>
        /// Checks only that the nested item style is held in this store.
        /// DesignerSerializationVisibility.Content then governs how its contents are written.
        /// </summary>
        private bool ShouldSerializeItemStyle()
        {
            return this.Store.HasValue(NavigationDrawerVisualStyleInfoStore.ItemStyleProperty);
        }
        #endregion
    }
}
