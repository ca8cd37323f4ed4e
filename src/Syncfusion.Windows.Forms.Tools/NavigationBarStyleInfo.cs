namespace Syncfusion.Windows.Forms.Tools
{
    using Syncfusion.Drawing;
    using Syncfusion.Styles;
    using Syncfusion.WinForms.Theme;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;

    /// <summary>
    /// Custom StyleInfoSubObjectBase for handling Navigationbar-related style configurations.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class NavigationBarStyleInfo : StyleInfoSubObjectBase
    {
        #region Private Members

        /// <summary>
        /// Holds the default NavigationBarStyleInfo
        /// </summary>
        private static NavigationBarStyleInfo defaultStyle;

        #endregion Private Members

        #region Constructor

        /// <summary>
        /// Public Constructor for NavigationBarStyleInfo that creates a default NavigationBarStyleInfoStore
        /// </summary>
        public NavigationBarStyleInfo() : base(new NavigationBarStyleInfoStore())
        {
        }

        /// <summary>
        /// Public Constructor for NavigationBarStyleInfo that uses the same store as the NavigationBarStyleInfo instance passed in
        /// </summary>
        /// <param name="style"></param>
        public NavigationBarStyleInfo(NavigationBarStyleInfo style) : base(style.Store)
        {
        }

        /// <summary>
        /// Public Constructor for NavigationBarStyleInfo that uses the NavigationBarStyleInfoStore passed in
        /// </summary>
        /// <param name="store"></param>
        public NavigationBarStyleInfo(NavigationBarStyleInfoStore store) : base(store)
        {
        }

        /// <summary>
        /// Public Constructor for NavigationBarStyleInfo that takes in StyleInfoSubObjectIdentity to identify itself to a parent StyleInfo and creates a default StyleInfoStore to save its values.
        /// </summary>
        /// <param name="identity"></param>
        public NavigationBarStyleInfo(StyleInfoSubObjectIdentity identity) : base(identity, new NavigationBarStyleInfoStore())
        {
        }

        /// <summary>
        /// Public Constructor for NavigationBarStyleInfo that takes in StyleInfoSubObjectIdentity to identify itself to a parent StyleInfo and the StyleInfoStore to save its values.
        /// </summary>
        /// <param name="identity"></param>
        /// <param name="store"></param>
        public NavigationBarStyleInfo(StyleInfoSubObjectIdentity identity, NavigationBarStyleInfoStore store) : base(identity, store)
        {
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Lazily built default shared by every instance, since GetDefaultStyle returns it. Any
        /// value written here becomes the fallback for every navigation bar that has not set that
        /// property in its own store. Changing it at run time therefore changes all of them.
        /// </summary>
        public static NavigationBarStyleInfo DefaultStyle
        {
            get
            {
                // The default is built on the first read and then reused. Every later call returns
                // the same object, so its values are set only once.
                if (NavigationBarStyleInfo.defaultStyle == null)
                {
                    // This uses the parameterless constructor, so the default keeps its values in
                    // a store of its own and is not tied to a parent style.
                    NavigationBarStyleInfo.defaultStyle = new NavigationBarStyleInfo();
                    #region Default Values
                    // ColorTranslator.FromHtml reads "#RRGGBB" as an opaque colour. For example,
                    // "#deecf9" gives R=222, G=236, B=249 with alpha 255. Hover back colours use
                    // this value and pressed back colours use "#c7e0f4", so buttons and items
                    // match in both states.
                    defaultStyle.ItemHoverBackColor = ColorTranslator.FromHtml("#deecf9");
                    defaultStyle.PressedItemBackColor = ColorTranslator.FromHtml("#c7e0f4");
                    // Items use "#444444" (R=G=B=68) for text in the normal, hover and pressed
                    // states, so only the back colour changes as the pointer moves. Disabled text
                    // is the lighter "#ABABAB" (171).
                    defaultStyle.ItemForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.ItemHoverForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.PressedItemForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledItemForeColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.ButtonHoverBackColor = ColorTranslator.FromHtml("#deecf9");
                    defaultStyle.PressedButtonBackColor = ColorTranslator.FromHtml("#c7e0f4");
                    // The up button starts on white (255,255,255). Its hover and pressed back
                    // colours match the item and button ones set above.
                    defaultStyle.UpButtonBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.UpButtonHoverBackColor = ColorTranslator.FromHtml("#deecf9");
                    defaultStyle.PressedUpButtonBackColor = ColorTranslator.FromHtml("#c7e0f4");
                    // Up button text is "#6D6D6D" (109) at rest and darkens to "#444444" (68) on
                    // hover and press. When disabled it is "#D2D2D2" (210).
                    defaultStyle.UpButtonForeColor = ColorTranslator.FromHtml("#6D6D6D");
                    defaultStyle.UpButtonHoverForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.PressedUpButtonForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledUpButtonForeColor = ColorTranslator.FromHtml("#D2D2D2");
                    // Each icon is given an explicit null entry, so the default store holds a
                    // value for every icon. A bar that sets no icon of its own falls back to no
                    // image.
                    defaultStyle.DownNavigationIcon = null;
                    defaultStyle.RightNavigationIcon = null;
                    defaultStyle.RightNavigationHoverIcon = null;
                    defaultStyle.DisabledRightNavigationIcon = null;
                    defaultStyle.DropDownIcon = null;
                    defaultStyle.DropDownHoverIcon = null;
                    defaultStyle.PressedDropDownIcon = null;
                    defaultStyle.DisabledDropDownIcon = null;
                    defaultStyle.ForwardIcon = null;
                    defaultStyle.ForwardHoverIcon = null;
                    defaultStyle.PressedForwardIcon = null;
                    defaultStyle.DisabledForwardIcon = null;
                    defaultStyle.BackwardIcon = null;
                    defaultStyle.BackwardHoverIcon = null;
                    defaultStyle.PressedBackwardIcon = null;
                    defaultStyle.DisabledBackwardIcon = null;
                    #endregion
                }

                // The same instance is returned on every call after the first.
                return NavigationBarStyleInfo.defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the value that is to be used as down navigation icon in the NavigationBar.
        /// </summary>
        [Description("Specifies the down navigation icon of navigation bar items in NavigationView.")]
        [ThemeStudio(true)]
        public Image DownNavigationIcon
        {
            get
            {
                // The stored Image is cast to Bitmap on read. The same pattern is used by every
                // icon property below.
                return (Bitmap)this.GetValue(NavigationBarStyleInfoStore.DownNavigationIconProperty);
            }

            set
            {
                // The value is stored in this instance's store. ShouldSerializeDownNavigationIcon
                // then reports it as set, so the designer writes it out.
                this.SetValue(NavigationBarStyleInfoStore.DownNavigationIconProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the right navigation icon to be used in the NavigationBar.
        /// </summary>
        [Description("Specifies the right navigation icon of navigation bar items in NavigationView.")]
        [ThemeStudio(true)]
        public Image RightNavigationIcon
        {
            get
            {
                return (Bitmap)this.GetValue(NavigationBarStyleInfoStore.RightNavigationIconProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.RightNavigationIconProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the right navigation icon to be rendered on hovering over the NavigationBar.
        /// </summary>
        [Description("Specifies the right navigation icon of navigation bar items in the hover state in NavigationView.")]
        [ThemeStudio(true)]
        public Image RightNavigationHoverIcon
        {
            get
            {
                return (Bitmap)this.GetValue(NavigationBarStyleInfoStore.RightNavigationHoverIconProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.RightNavigationHoverIconProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the right navigation icon to be rendered in NavigationBar in disabled state.
        /// </summary>
        [Description("Specifies the right navigation icon of navigation bar items in the disabled state in NavigationView.")]
        [ThemeStudio(true)]
        public Image DisabledRightNavigationIcon
        {
            get
            {
                return (Bitmap)this.GetValue(NavigationBarStyleInfoStore.DisabledRightNavigationIconProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.DisabledRightNavigationIconProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the drop down icon to be used in the NavigationBar.
        /// </summary>
        [Description("Specifies the drop-down icon value of navigation bar in NavigationView.")]
        [ThemeStudio(true)]
        public Image DropDownIcon
        {
            get
            {
                return (Bitmap)this.GetValue(NavigationBarStyleInfoStore.DropDownIconProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.DropDownIconProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the down icon to be used in the NavigationBar, where the NavigationBar is hoverd.
        /// </summary>
        [Description("Specifies the drop-down icon value of navigation bar in the hover state in NavigationView.")]
        [ThemeStudio(true)]
        public Image DropDownHoverIcon
        {
            get
            {
                return (Bitmap)this.GetValue(NavigationBarStyleInfoStore.DropDownHoverIconProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.DropDownHoverIconProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the down icon to be used in the NavigationBar, where the NavigationBar is pressed.
        /// </summary>
        [Description("Specifies the drop-down icon value of navigation bar in the pressed state in NavigationView.")]
        [ThemeStudio(true)]
        public Image PressedDropDownIcon
        {
            get
            {
                return (Bitmap)this.GetValue(NavigationBarStyleInfoStore.PressedDropDownIconProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.PressedDropDownIconProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Drop down icon to be used in the NavigationBar, where the NavigationBar is disabled.
        /// </summary>
        [Description("Specifies the drop-down icon value of navigation bar in the disabled state in NavigationView.")]
        [ThemeStudio(true)]
        public Image DisabledDropDownIcon
        {
            get
            {
                return (Bitmap)this.GetValue(NavigationBarStyleInfoStore.DisabledDropDownIconProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.DisabledDropDownIconProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the forward icon to be used in the NavigationBar.
        /// </summary>
        [Description("Specifies the forward icon of navigation bar in NavigationView.")]
        [ThemeStudio(true)]
        public Image ForwardIcon
        {
            get
            {
                return (Bitmap)this.GetValue(NavigationBarStyleInfoStore.ForwardIconProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.ForwardIconProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the forward icon to be used in the NavigationBar, where the NavigationBar is hoverd.
        /// </summary>
        [Description("Specifies the forward icon value of navigation bar in the hover state in NavigationView.")]
        [ThemeStudio(true)]
        public Image ForwardHoverIcon
        {
            get
            {
                return (Bitmap)this.GetValue(NavigationBarStyleInfoStore.ForwardHoverIconProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.ForwardHoverIconProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the forward icon to be used in the NavigationBar, where the NavigationBar is pressed.
        /// </summary>
        [Description("Specifies the forward icon value of navigation bar in the pressed state in NavigationView.")]
        [ThemeStudio(true)]
        public Image PressedForwardIcon
        {
            get
            {
                return (Bitmap)this.GetValue(NavigationBarStyleInfoStore.PressedForwardIconProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.PressedForwardIconProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the forward icon to be used in the NavigationBar, where the NavigationBar is disabled.
        /// </summary>
        [Description("Specifies the forward icon value of navigation bar in disabled state in NavigationView.")]
        [ThemeStudio(true)]
        public Image DisabledForwardIcon
        {
            get
            {
                return (Bitmap)this.GetValue(NavigationBarStyleInfoStore.DisabledForwardIconProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.DisabledForwardIconProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the backward icon to be used in the NavigationBar.
        /// </summary>
        [Description("Specifies the backward icon of navigation bar in NavigationView.")]
        [ThemeStudio(true)]
        public Image BackwardIcon
        {
            get
            {
                return (Bitmap)this.GetValue(NavigationBarStyleInfoStore.BackwardIconProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.BackwardIconProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the backward icon to be used in the NavigationBar, where the NavigationBar is hoverd.
        /// </summary>
        [Description("Specifies the backward icon value of navigation bar in the hover state in NavigationView.")]
        [ThemeStudio(true)]
        public Image BackwardHoverIcon
        {
            get
            {
                return (Bitmap)this.GetValue(NavigationBarStyleInfoStore.BackwardHoverIconProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.BackwardHoverIconProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the backward icon to be used in the NavigationBar, where the NavigationBar is pressed.
        /// </summary>
        [Description("Specifies the backward icon value of navigation bar in the pressed state in NavigationView.")]
        [ThemeStudio(true)]
        public Image PressedBackwardIcon
        {
            get
            {
                return (Bitmap)this.GetValue(NavigationBarStyleInfoStore.PressedBackwardIconProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.PressedBackwardIconProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the backward icon to be used in the NavigationBar, where the NavigationBar is disabled.
        /// </summary>
        [Description("Specifies the dbackward icon value of navigation bar in the disabled state in NavigationView.")]
        [ThemeStudio(true)]
        public Image DisabledBackwardIcon
        {
            get
            {
                return (Bitmap)this.GetValue(NavigationBarStyleInfoStore.DisabledBackwardIconProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.DisabledBackwardIconProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the navigation bar item buttons in hover state.
        /// </summary>
        [Description("Specifies the background color of navigation bar item buttons in the hover state in NavigationView.")]
        [ThemeStudio]
        public Color ButtonHoverBackColor
        {
            get
            {
                // The stored value is unboxed as Color. The same pattern is used by every colour
                // property below.
                return (Color)this.GetValue(NavigationBarStyleInfoStore.ButtonHoverBackColorProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.ButtonHoverBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the navigation bar item buttons in pressed state.
        /// </summary>
        [Description("Specifies the background color of navigation bar item buttons in the pressed state in NavigationView.")]
        [ThemeStudio]
        public Color PressedButtonBackColor
        {
            get
            {
                return (Color)this.GetValue(NavigationBarStyleInfoStore.PressedButtonBackColorProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.PressedButtonBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of navigation bar items in hover state.
        /// </summary>
        [Description("Specifies the background color of navigation bar items in the hover state in NavigationView.")]
        [ThemeStudio]
        public Color ItemHoverBackColor
        {
            get
            {
                return (Color)this.GetValue(NavigationBarStyleInfoStore.ItemHoverBackColorProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.ItemHoverBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of navigation bar items in pressed state.
        /// </summary>
        [Description("Specifies the background color of navigation bar items in the pressed state in NavigationView.")]
        [ThemeStudio]
        public Color PressedItemBackColor
        {
            get
            {
                return (Color)this.GetValue(NavigationBarStyleInfoStore.PressedItemBackColorProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.PressedItemBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the foreground (text) color of the navigation bar items.
        /// </summary>
        [Description("Specifies the foreground color of navigation bar items in NavigationView.")]
        [ThemeStudio]
        public Color ItemForeColor
        {
            get
            {
                return (Color)this.GetValue(NavigationBarStyleInfoStore.ItemForeColorProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.ItemForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the foreground (text) color of the navigation bar items in hover state.
        /// </summary>
        [Description("Specifies the foreground color of navigation bar items in the hover state in NavigationView.")]
        [ThemeStudio]
        public Color ItemHoverForeColor
        {
            get
            {
                return (Color)this.GetValue(NavigationBarStyleInfoStore.ItemHoverForeColorProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.ItemHoverForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the foreground (text) color of the navigation bar items in pressed state.
        /// </summary>
        [Description("Specifies the foreground color of navigation bar items in the pressed state in NavigationView.")]
        [ThemeStudio]
        public Color PressedItemForeColor
        {
            get
            {
                return (Color)this.GetValue(NavigationBarStyleInfoStore.PressedItemForeColorProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.PressedItemForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the foreground (text) color of the navigation bar items in disabled state.
        /// </summary>
        [Description("Specifies the foreground color of navigation bar items in the disabled state in NavigationView.")]
        [ThemeStudio]
        public Color DisabledItemForeColor
        {
            get
            {
                return (Color)this.GetValue(NavigationBarStyleInfoStore.DisabledItemForeColorProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.DisabledItemForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of up arrow button.
        /// </summary>
        [Description("Specifies the background color of up arrow button in NavigationView.")]
        [ThemeStudio(true)]
        public Color UpButtonBackColor
        {
            get
            {
                return (Color)this.GetValue(NavigationBarStyleInfoStore.UpButtonBackColorProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.UpButtonBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of up arrow button in hover state.
        /// </summary>
        [Description("Specifies the background color of up arrow button in the hover state in NavigationView.")]
        [ThemeStudio]
        public Color UpButtonHoverBackColor
        {
            get
            {
                return (Color)this.GetValue(NavigationBarStyleInfoStore.UpButtonHoverBackColorProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.UpButtonHoverBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of up arrow button in pressed state.
        /// </summary>
        [Description("Specifies the background color of up arrow button in the pressed state in NavigationView.")]
        [ThemeStudio]
        public Color PressedUpButtonBackColor
        {
            get
            {
                return (Color)this.GetValue(NavigationBarStyleInfoStore.PressedUpButtonBackColorProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.PressedUpButtonBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the foreground (text) color of the up arrow button.
        /// </summary>
        [Description("Specifies the foreground color of up arrow button in NavigationView.")]
        [ThemeStudio]
        public Color UpButtonForeColor
        {
            get
            {
                return (Color)this.GetValue(NavigationBarStyleInfoStore.UpButtonForeColorProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.UpButtonForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the foreground (text) color of the up arrow button in hover state.
        /// </summary>
        [Description("Specifies the foreground color of up arrow button in the hover state in NavigationView.")]
        [ThemeStudio]
        public Color UpButtonHoverForeColor
        {
            get
            {
                return (Color)this.GetValue(NavigationBarStyleInfoStore.UpButtonHoverForeColorProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.UpButtonHoverForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the foreground (text) color of the up arrow button in pressed state.
        /// </summary>
        [Description("Specifies the foreground color of up arrow button in the pressed state in NavigationView.")]
        [ThemeStudio]
        public Color PressedUpButtonForeColor
        {
            get
            {
                return (Color)this.GetValue(NavigationBarStyleInfoStore.PressedUpButtonForeColorProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.PressedUpButtonForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the foreground (text) color of the up arrow button in disabled state.
        /// </summary>
        [Description("Specifies the foreground color of up arrow button in the disabled state in NavigationView.")]
        [ThemeStudio]
        public Color DisabledUpButtonForeColor
        {
            get
            {
                return (Color)this.GetValue(NavigationBarStyleInfoStore.DisabledUpButtonForeColorProperty);
            }

            set
            {
                this.SetValue(NavigationBarStyleInfoStore.DisabledUpButtonForeColorProperty, value);
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns the DefaultStyle for the NavigationBarStyleInfo
        /// </summary>
        /// <returns></returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Every instance falls back to the one shared DefaultStyle. A value missing from this
            // instance's store is looked up there, so the colours set in DefaultStyle apply
            // wherever nothing else is set.
            return NavigationBarStyleInfo.DefaultStyle;
        }

        /// <summary>
        /// The Windows Forms designer finds this private method by its name, "ShouldSerialize"
        /// followed by the property name. It asks the method whether to write DownNavigationIcon
        /// into generated code. If the property is renamed, this method must be renamed with it, or
        /// the designer will fall back to its own rules.
        /// </summary>
        private bool ShouldSerializeDownNavigationIcon()
        {
            // Only a value held in this instance's store counts. A value that merely resolves from
            // DefaultStyle is not written, so generated code keeps only what the user set.
            return Store.HasValue(NavigationBarStyleInfoStore.DownNavigationIconProperty);
        }

        /// <summary>
        /// Same name rule as above. This method must stay named after RightNavigationIcon.
        /// </summary>
        private bool ShouldSerializeRightNavigationIcon()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.RightNavigationIconProperty);
        }

        private bool ShouldSerializeRightNavigationHoverIcon()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.RightNavigationHoverIconProperty);
        }

        private bool ShouldSerializeDisabledRightNavigationIcon()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.DisabledRightNavigationIconProperty);
        }

        /// <summary>
        /// The drop-down icon and its hover, pressed and disabled forms are each saved only when
        /// set in this store.
        /// </summary>
        private bool ShouldSerializeDropDownIcon()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.DropDownIconProperty);
        }

        private bool ShouldSerializeDropDownHoverIcon()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.DropDownHoverIconProperty);
        }

        private bool ShouldSerializePressedDropDownIcon()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.PressedDropDownIconProperty);
        }

        private bool ShouldSerializeDisabledDropDownIcon()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.DisabledDropDownIconProperty);
        }

        /// <summary>
        /// The forward icon and its three state forms follow the same rule, one method per
        /// property.
        /// </summary>
        private bool ShouldSerializeForwardIcon()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.ForwardIconProperty);
        }

        private bool ShouldSerializeForwardHoverIcon()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.ForwardHoverIconProperty);
        }

        private bool ShouldSerializePressedForwardIcon()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.PressedForwardIconProperty);
        }

        private bool ShouldSerializeDisabledForwardIcon()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.DisabledForwardIconProperty);
        }

        /// <summary>
        /// The backward icon and its three state forms follow the same rule, one method per
        /// property.
        /// </summary>
        private bool ShouldSerializeBackwardIcon()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.BackwardIconProperty);
        }

        private bool ShouldSerializeBackwardHoverIcon()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.BackwardHoverIconProperty);
        }

        private bool ShouldSerializePressedBackwardIcon()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.PressedBackwardIconProperty);
        }

        private bool ShouldSerializeDisabledBackwardIcon()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.DisabledBackwardIconProperty);
        }

        /// <summary>
        /// Colour properties follow the same rule. A colour equal to the default, but set
        /// explicitly in this store, is still written, because the test is presence, not value.
        /// </summary>
        private bool ShouldSerializeItemHoverBackColor()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.ItemHoverBackColorProperty);
        }

        private bool ShouldSerializePressedItemBackColor()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.PressedItemBackColorProperty);
        }

        private bool ShouldSerializeItemForeColor()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.ItemForeColorProperty);
        }

        private bool ShouldSerializeItemHoverForeColor()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.ItemHoverForeColorProperty);
        }

        private bool ShouldSerializePressedItemForeColor()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.PressedItemForeColorProperty);
        }

        private bool ShouldSerializeDisabledItemForeColor()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.DisabledItemForeColorProperty);
        }

        /// <summary>
        /// This method checks the up button's own back colour. It is separate from the hover and
        /// pressed button back colours that follow.
        /// </summary>
        private bool ShouldSerializeUpButtonBackColor()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.UpButtonBackColorProperty);
        }

        private bool ShouldSerializeButtonHoverBackColor()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.ButtonHoverBackColorProperty);
        }

        private bool ShouldSerializePressedButtonBackColor()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.PressedButtonBackColorProperty);
        }

        private bool ShouldSerializeUpButtonHoverBackColor()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.UpButtonHoverBackColorProperty);
        }

        private bool ShouldSerializePressedUpButtonBackColor()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.PressedUpButtonBackColorProperty);
        }

        private bool ShouldSerializeUpButtonForeColor()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.UpButtonForeColorProperty);
        }

        private bool ShouldSerializeUpButtonHoverForeColor()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.UpButtonHoverForeColorProperty);
        }

        private bool ShouldSerializePressedUpButtonForeColor()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.PressedUpButtonForeColorProperty);
        }

        /// <summary>
        /// The last of the per-property checks. A new style property needs its own ShouldSerialize
        /// method, or the designer will not see whether it was set.
        /// </summary>
        private bool ShouldSerializeDisabledUpButtonForeColor()
        {
            return Store.HasValue(NavigationBarStyleInfoStore.DisabledUpButtonForeColorProperty);
        }
        #endregion Methods
    }
}
