/*
 * Exposes the drawing settings of a navigation drawer menu item as typed properties over a
 * NavigationDrawerItemStyleInfoStore. These are the font, the background and text colors for the
 * normal, hover, selected and disabled states, and the selection-marker colors and thickness. Each
 * property reads and writes through GetValue and SetValue, using the matching StyleInfoProperty
 * key defined on the store, so the store holds the actual values. A lazily built, shared
 * DefaultStyle supplies a full set of values and is handed to the base class through
 * GetDefaultStyle. The private ShouldSerialize methods follow the designer naming convention, so
 * only values held by this instance's store are written out.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    using System.ComponentModel;
    using Syncfusion.Styles;
    using System.Drawing;
    using Syncfusion.WinForms.Theme;

    /// <summary>
    /// Represents the style adopted during rendering of different integral components of DrawerMenuItem.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class NavigationDrawerItemStyleInfo : StyleInfoSubObjectBase
    {
        #region Private Members

        /// <summary>
        /// Stays null until DefaultStyle is first read, then holds the single shared default
        /// instance.
        /// </summary>
        static NavigationDrawerItemStyleInfo defaultStyle;

        #endregion

        #region Constructor


        /// <summary>
        /// Creates a fresh, empty store, so HasValue is false for every property and each
        /// ShouldSerialize method returns false until a setter runs.
        /// </summary>
        public NavigationDrawerItemStyleInfo()
            : base(new NavigationDrawerItemStyleInfoStore())
        {
        }

        /// <summary>
        /// Passes the other style's Store to the base constructor; style must not be null, because
        /// its Store is read before the base constructor runs.
        /// </summary>
        public NavigationDrawerItemStyleInfo(NavigationDrawerItemStyleInfo style)
            : base(style.Store)
        {
        }

        public NavigationDrawerItemStyleInfo(NavigationDrawerItemStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Like the parameterless form, but also passes an identity to the base class; a new empty
        /// store is still created here.
        /// </summary>
        public NavigationDrawerItemStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new NavigationDrawerItemStyleInfoStore())
        {
        }

        /// <summary>
        /// Uses both the caller's identity and the caller's store; neither is checked here.
        /// </summary>
        public NavigationDrawerItemStyleInfo(StyleInfoSubObjectIdentity identity, NavigationDrawerItemStyleInfoStore store)
            : base(identity, store)
        {
        }

        #endregion

        /// <summary>
        /// The WinForms designer finds this method by its name, ShouldSerialize plus the property
        /// name, so being private does not hide it. BackColor is persisted only when this
        /// instance's store holds an explicit value for it.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return this.Store.HasValue(NavigationDrawerItemStyleInfoStore.BackColorProperty);
        }

        /// <summary>
        /// Same rule for Font: the font is written out only if one was set on this store, whatever
        /// the getter returns.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            return this.Store.HasValue(NavigationDrawerItemStyleInfoStore.FontProperty);
        }

        private bool ShouldSerializeHoverBackColor()
        {
            return this.Store.HasValue(NavigationDrawerItemStyleInfoStore.HoverBackColorProperty);
        }

        private bool ShouldSerializeSelectedBackColor()
        {
            return this.Store.HasValue(NavigationDrawerItemStyleInfoStore.SelectedBackColorProperty);
        }

        private bool ShouldSerializeHoverForeColor()
        {
            return this.Store.HasValue(NavigationDrawerItemStyleInfoStore.HoverForeColorProperty);
        }

        private bool ShouldSerializeSelectedForeColor()
        {
            return this.Store.HasValue(NavigationDrawerItemStyleInfoStore.SelectedForeColorProperty);
        }

        private bool ShouldSerializeDisabledBackColor()
        {
            return this.Store.HasValue(NavigationDrawerItemStyleInfoStore.DisabledBackColorProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return this.Store.HasValue(NavigationDrawerItemStyleInfoStore.ForeColorProperty);
        }

        private bool ShouldSerializeDisabledForeColor()
        {
            return this.Store.HasValue(NavigationDrawerItemStyleInfoStore.DisabledForeColorProperty);
        }

        private bool ShouldSerializeSelectionMarkerColor()
        {
            return this.Store.HasValue(NavigationDrawerItemStyleInfoStore.SelectionMarkerColorProperty);
        }
        private bool ShouldSerializeDisabledSelectionMarkerColor()
        {
            return this.Store.HasValue(NavigationDrawerItemStyleInfoStore.DisabledSelectionMarkerColorProperty);
        }

        /// <summary>
        /// Same rule for the integer thickness: an unset thickness is not written, even though
        /// DefaultStyle carries 3.
        /// </summary>
        private bool ShouldSerializeSelectionMarkerThickness()
        {
            return this.Store.HasValue(NavigationDrawerItemStyleInfoStore.SelectionMarkerThicknessProperty);
        }

        #region DefaultStyles

        /// <summary>
        /// Built on the first read and then reused. When defaultStyle is null it is created once,
        /// filled with a font, four background colors, four text colors, two marker colors and a
        /// thickness of 3, and cached. Every caller gets the same instance, so a change made
        /// through it is seen by every later reader of DefaultStyle.
        /// </summary>
        public static NavigationDrawerItemStyleInfo DefaultStyle
        {
            get
            {
                if (defaultStyle == null)
                {
                    // Uses the parameterless constructor, so the default style has its own store;
                    // the setters below fill that store, making HasValue true for every property
                    // on it.
                    defaultStyle = new NavigationDrawerItemStyleInfo();
                    defaultStyle.Font = new System.Drawing.Font("Microsoft San Serif ", 10, System.Drawing.FontStyle.Regular);
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#0078D4");
                    defaultStyle.HoverBackColor = ColorTranslator.FromHtml("#0086ed");
                    defaultStyle.SelectedBackColor = ColorTranslator.FromHtml("#006fc5");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#0078D4");
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.HoverForeColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.SelectedForeColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.DisabledForeColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.SelectionMarkerColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.DisabledSelectionMarkerColor = ColorTranslator.FromHtml("#007acc");
                    defaultStyle.SelectionMarkerThickness = 3;
                }
                return defaultStyle;
            }
        }

        [Description("Gets or sets the font used to draw the text in DrawerMenuItem")]
        [ThemeStudioAttribute]
        public Font Font
        {
            get
            {
                // When FontHelper allows overriding and supplies a family, the stored font keeps
                // its size and style but its family is replaced. For example, a stored 10pt
                // Regular font with an override family yields a new 10pt Regular Font in that
                // family. A new Font object is created on every read in this branch.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    return new Font(FontHelper.FontFamily, (this.GetValue(NavigationDrawerItemStyleInfoStore.FontProperty) as Font).Size, (this.GetValue(NavigationDrawerItemStyleInfoStore.FontProperty) as Font).Style);
                }
                // Without an active override, the stored Font is returned as it is.
                return (Font)this.GetValue(NavigationDrawerItemStyleInfoStore.FontProperty);

            }
            set
            {
                // Stores the given font unchanged; the family override is applied only on read, so
                // the store keeps the family that was assigned.
                SetValue(NavigationDrawerItemStyleInfoStore.FontProperty, value);
            }
        }

        [Description("Gets or sets the background color of DrawerMenuItem")]
        [ThemeStudioAttribute]
        public Color BackColor
        {
            get
            {
                // GetValue returns object, so the cast unboxes the stored Color; this works
                // because BackColorProperty is registered with typeof(Color).
                return (Color)GetValue(NavigationDrawerItemStyleInfoStore.BackColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerItemStyleInfoStore.BackColorProperty, value);
            }
        }

        [Description("Gets or sets the background color of DrawerMenuItem in the hover state")]
        [ThemeStudioAttribute]
        public Color HoverBackColor
        {
            get
            {
                return (Color)GetValue(NavigationDrawerItemStyleInfoStore.HoverBackColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerItemStyleInfoStore.HoverBackColorProperty, value);
            }
        }

        [Description("Gets or sets the background color of DrawerMenuItem in selected state")]
        [ThemeStudioAttribute]
        public Color SelectedBackColor
        {
            get
            {
                return (Color)GetValue(NavigationDrawerItemStyleInfoStore.SelectedBackColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerItemStyleInfoStore.SelectedBackColorProperty, value);
            }
        }

        [Description("Gets or sets the background color of DrawerMenuItem in the disabled state")]
        [ThemeStudioAttribute]
        public Color DisabledBackColor
        {
            get
            {
                return (Color)GetValue(NavigationDrawerItemStyleInfoStore.DisabledBackColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerItemStyleInfoStore.DisabledBackColorProperty, value);
            }
        }

        [Description("Gets or sets the foreground color of text in DrawerMenuItem")]
        [ThemeStudioAttribute]
        public Color ForeColor
        {
            get
            {
                return (Color)GetValue(NavigationDrawerItemStyleInfoStore.ForeColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerItemStyleInfoStore.ForeColorProperty, value);
            }
        }

        /// <summary>
        /// Browsable(false) keeps HoverForeColor out of the property grid, but it is still stored
        /// and persisted through the store like the other colors.
        /// </summary>
        [Description("Gets or sets the foreground color of text in DrawerMenuItem in the hover state")]
        [ThemeStudioAttribute]
        [Browsable(false)]
        public Color HoverForeColor
        {
            get
            {
                return (Color)GetValue(NavigationDrawerItemStyleInfoStore.HoverForeColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerItemStyleInfoStore.HoverForeColorProperty, value);
            }
        }

        /// <summary>
        /// Also hidden from the property grid; its value still goes through the store and
        /// ShouldSerializeSelectedForeColor.
        /// </summary>
        [Description("Gets or sets the foreground color of text in DrawerMenuItem in selected state")]
        [ThemeStudioAttribute]
        [Browsable(false)]
        public Color SelectedForeColor
        {
            get
            {
                return (Color)GetValue(NavigationDrawerItemStyleInfoStore.SelectedForeColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerItemStyleInfoStore.SelectedForeColorProperty, value);
            }
        }

        [Description("Gets or sets the foreground color of text in DrawerMenuItem in the disabled state")]
        [ThemeStudioAttribute]
        public Color DisabledForeColor
        {
            get
            {
                return (Color)GetValue(NavigationDrawerItemStyleInfoStore.DisabledForeColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerItemStyleInfoStore.DisabledForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the color used to draw the selection marker in DrawerMenuItem
        /// </summary>
        [Description("Gets or sets the value specifies the thickness of selection marker in DrawerMenuItem")]
        [ThemeStudioAttribute]
        public Color SelectionMarkerColor
        {
            get
            {
                return (Color)GetValue(NavigationDrawerItemStyleInfoStore.SelectionMarkerColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerItemStyleInfoStore.SelectionMarkerColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the color used to draw the selection marker in DrawerMenuItem in disabled state
        /// </summary>
        [Description("Gets or sets the color used to draw the selection marker in DrawerMenuItem in disabled state")]
        [ThemeStudioAttribute]
        public Color DisabledSelectionMarkerColor
        {
            get
            {
                return (Color)GetValue(NavigationDrawerItemStyleInfoStore.DisabledSelectionMarkerColorProperty);
            }
            set
            {
                SetValue(NavigationDrawerItemStyleInfoStore.DisabledSelectionMarkerColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value specifies the thickness of selection marker in DrawerMenuItem
        /// </summary>
        [Description("Gets or sets the value specifies the thickness of selection marker in DrawerMenuItem")]
        [ThemeStudioAttribute]
        public int SelectionMarkerThickness
        {
            get
            {
                // The cast unboxes the stored value, which matches the typeof(int) registration of
                // SelectionMarkerThicknessProperty.
                return (int)GetValue(NavigationDrawerItemStyleInfoStore.SelectionMarkerThicknessProperty);
            }
            set
            {
                SetValue(NavigationDrawerItemStyleInfoStore.SelectionMarkerThicknessProperty, value);
            }
        }

        /// <summary>
		/// Returns the default StyleInfo.
		/// </summary>
		/// <returns>default StyleInfo</returns>
		protected override StyleInfoBase GetDefaultStyle()
        {
            // Returns the shared DefaultStyle, so the first call here also triggers its lazy
            // construction.
            return DefaultStyle;
        }

        #endregion

    }
}
