namespace Syncfusion.Windows.Forms
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using Syncfusion.Styles;
    using Syncfusion.WinForms.Theme;

    /// <inheritdoc/>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ScrollButtonsVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Specifies the default ScrollButtonsVisualStyle.
        /// </summary>
        private static ScrollButtonsVisualStyle defaultStyle;

        /// <inheritdoc cref="ScrollButtonsVisualStyle"/>
        public ScrollButtonsVisualStyle()
            : base(new ScrollButtonsStyleInfoStore())
        {
        }

        /// <inheritdoc cref="ScrollButtonsVisualStyle"/>
        public ScrollButtonsVisualStyle(ScrollButtonsStyleInfoIdentity identity)
        : base(identity, new ScrollButtonsStyleInfoStore())
        {
        }

        /// <inheritdoc cref="ScrollButtonsVisualStyle"/>
        public ScrollButtonsVisualStyle(ScrollButtonsStyleInfoIdentity identity, StyleInfoStore store)
        : base(identity, store)
        {
        }

        /// <summary>
        /// Gets default ScrollButtonsVisualStyle.
        /// </summary>
        public static ScrollButtonsVisualStyle DefaultStyle
        {
            // Built once on first read. GetDefaultStyle returns it as the default for every
            // ScrollButtonsVisualStyle.
            get
            {
                if (defaultStyle == null)
                {
                    // With the parameterless constructor, the default has no
                    // ScrollButtonsStyleInfoIdentity.
                    defaultStyle = new ScrollButtonsVisualStyle();
                    // #deecf9 parses to R 222, G 236, B 249, and #F3F3F3 below gives 243 for each
                    // channel.
                    defaultStyle.HoverColor = ColorTranslator.FromHtml("#deecf9");
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.UpArrowImage = Syncfusion.Windows.Forms.ScrollImages.upFilled;
                    defaultStyle.DownArrowImage = Syncfusion.Windows.Forms.ScrollImages.downFilled;
                    defaultStyle.RightArrowImage = Syncfusion.Windows.Forms.ScrollImages.rightFilled;
                    defaultStyle.LeftArrowImage = Syncfusion.Windows.Forms.ScrollImages.leftFilled;
                    // Disabled arrows use the Out images, while normal and hover states use the
                    // Filled ones.
                    defaultStyle.DisabledUpArrowImage = Syncfusion.Windows.Forms.ScrollImages.upOut;
                    defaultStyle.DisabledDownArrowImage = Syncfusion.Windows.Forms.ScrollImages.downOut;
                    defaultStyle.DisabledRightArrowImage = Syncfusion.Windows.Forms.ScrollImages.rightOut;
                    defaultStyle.DisabledLeftArrowImage = Syncfusion.Windows.Forms.ScrollImages.leftOut;
                    // Hover images are the same images as the normal ones, so by default an arrow
                    // image does not change when hovered.
                    defaultStyle.UpArrowHoverImage = Syncfusion.Windows.Forms.ScrollImages.upFilled;
                    defaultStyle.DownArrowHoverImage = Syncfusion.Windows.Forms.ScrollImages.downFilled;
                    defaultStyle.RightArrowHoverImage = Syncfusion.Windows.Forms.ScrollImages.rightFilled;
                    defaultStyle.LeftArrowHoverImage = Syncfusion.Windows.Forms.ScrollImages.leftFilled;
                }

                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the color value which is used to draw the background of ScrollButtons.
        /// </summary>
        [Description("Gets or sets the color value which is used to draw the background of ScrollButtons.")]
        [ThemeStudio]
        public Color BackColor
        {
            // GetValue returns object. This cast assumes the stored value is a Color.
            get { return (Color)GetValue(ScrollButtonsStyleInfoStore.BackColorProperty); }
            set { SetValue(ScrollButtonsStyleInfoStore.BackColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color value which is used to draw the background of ScrollButtons  on hover state.
        /// </summary>
        [Description("Gets or sets the color value which is used to draw the background of ScrollButtons  on hover state")]
        [ThemeStudio]
        public Color HoverColor
        {
            get { return (Color)GetValue(ScrollButtonsStyleInfoStore.HoverColorProperty); }
            set { SetValue(ScrollButtonsStyleInfoStore.HoverColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets an image which is used to represent the disabled up arrow in ScrollButtons.
        /// </summary>
        [Description("Gets or sets an image which is used to represent the disabled up arrow in ScrollButtons")]
        [ThemeStudio]
        public Image DisabledUpArrowImage
        {
            get { return (Image)GetValue(ScrollButtonsStyleInfoStore.DisabledUpArrowImageProperty); }
            set { SetValue(ScrollButtonsStyleInfoStore.DisabledUpArrowImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets an image which is used to represent the up arrow in ScrollButtons.
        /// </summary>
        [Description("Gets or sets an image which is used to represent the up arrow in ScrollButtons")]
        [ThemeStudio]
        public Image UpArrowImage
        {
            // A null stored image passes the cast and comes back as null, so callers must allow
            // for a missing image.
            get { return (Image)GetValue(ScrollButtonsStyleInfoStore.UpArrowImageProperty); }
            set { SetValue(ScrollButtonsStyleInfoStore.UpArrowImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets an image used to represent the up arrow on hover state in ScrollButtons.
        /// </summary>
        [Description("Gets or sets an image used to represent the up arrow on hover state in ScrollButtons")]
        [ThemeStudio]
        internal Image UpArrowHoverImage
        {
            // This property is internal, so only this assembly can set a hover image. The default
            // style assigns the Filled image.
            get { return (Image)GetValue(ScrollButtonsStyleInfoStore.UpArrowHoverImageProperty); }
            set { SetValue(ScrollButtonsStyleInfoStore.UpArrowHoverImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets an image which is used to represent the disabled down arrow in ScrollButtons.
        /// </summary>
        [Description("Gets or sets an image which is used to represent the disabled down arrow in ScrollButtons")]
        [ThemeStudio]
        public Image DisabledDownArrowImage
        {
            get { return (Image)GetValue(ScrollButtonsStyleInfoStore.DisabledDownArrowImageProperty); }
            set { SetValue(ScrollButtonsStyleInfoStore.DisabledDownArrowImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets an image which is used to represent the down arrow in ScrollButtons.
        /// </summary>
        [Description("Gets or sets an image which is used to represent the down arrow in ScrollButtons")]
        [ThemeStudio]
        public Image DownArrowImage
        {
            get { return (Image)GetValue(ScrollButtonsStyleInfoStore.DownArrowImageProperty); }
            set { SetValue(ScrollButtonsStyleInfoStore.DownArrowImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets an image used to represent the down arrow on hover state in ScrollButtons.
        /// </summary>
        [Description("Gets or sets an image used to represent the down arrow on hover state in ScrollButtons")]
        [ThemeStudio]
        internal Image DownArrowHoverImage
        {
            get { return (Image)GetValue(ScrollButtonsStyleInfoStore.DownArrowHoverImageProperty); }
            set { SetValue(ScrollButtonsStyleInfoStore.DownArrowHoverImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets an image which is used to represent the left arrow in ScrollButtons.
        /// </summary>
        [Description("Gets or sets an image which is used to represent the left arrow in ScrollButtons")]
        [ThemeStudio]
        public Image LeftArrowImage
        {
            get { return (Image)GetValue(ScrollButtonsStyleInfoStore.LeftArrowImageProperty); }
            set { SetValue(ScrollButtonsStyleInfoStore.LeftArrowImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets an image used to represent the left arrow on hover state in ScrollButtons.
        /// </summary>
        [Description("Gets or sets an image used to represent the left arrow on hover state in ScrollButtons")]
        [ThemeStudio]
        internal Image LeftArrowHoverImage
        {
            get { return (Image)GetValue(ScrollButtonsStyleInfoStore.LeftArrowHoverImageProperty); }
            set { SetValue(ScrollButtonsStyleInfoStore.LeftArrowHoverImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets an image which is used to represent the disabled left arrow in ScrollButtons.
        /// </summary>
        [Description("Gets or sets an image which is used to represent the disabled left arrow in ScrollButtons")]
        [ThemeStudio]
        public Image DisabledLeftArrowImage
        {
            get { return (Image)GetValue(ScrollButtonsStyleInfoStore.DisabledLeftArrowImageProperty); }
            set { SetValue(ScrollButtonsStyleInfoStore.DisabledLeftArrowImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets an image which is used to represent the right arrow in ScrollButtons.
        /// </summary>
        [Description("Gets or sets an image which is used to represent the right arrow in ScrollButtons")]
        [ThemeStudio]
        public Image RightArrowImage
        {
            get { return (Image)GetValue(ScrollButtonsStyleInfoStore.RightArrowImageProperty  ); }
            set { SetValue(ScrollButtonsStyleInfoStore.RightArrowImageProperty,  value); }
        }

        /// <summary>
        /// Gets or sets an image used to represent the right arrow on hover state in ScrollButtons.
        /// </summary>
        [Description("Gets or sets an image used to represent the right arrow on hover state in ScrollButtons")]
        [ThemeStudio]
        internal Image RightArrowHoverImage
        {
            get { return (Image)GetValue(ScrollButtonsStyleInfoStore.RightArrowHoverImageProperty); }
            set { SetValue(ScrollButtonsStyleInfoStore.RightArrowHoverImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets an image which is used to represent the disabled right arrow in ScrollButtons.
        /// </summary>
        [Description("Gets or sets an image which is used to represent the disabled right arrow in ScrollButtons")]
        [ThemeStudio]
        public Image DisabledRightArrowImage
        {
            get { return (Image)GetValue(ScrollButtonsStyleInfoStore.DisabledRightArrowImageProperty); }
            set { SetValue(ScrollButtonsStyleInfoStore.DisabledRightArrowImageProperty, value); }
        }

        /// <inheritdoc/>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Hands the shared DefaultStyle to the base class as this style's default.
            return DefaultStyle;
        }

        /// <inheritdoc/>
        private bool ShouldSerializeHoverColor()
        {
            // Windows Forms designers find private ShouldSerialize methods by the name of their
            // property and write the property only when the method returns true. Renaming a
            // property therefore needs the matching method renamed too.
            return Store.HasValue(ScrollButtonsStyleInfoStore.HoverColorProperty);
        }

        /// <inheritdoc/>
        private bool ShouldSerializeDisabledUpArrowImage()
        {
            // Each of these checks reads this store directly, so values that come only from
            // DefaultStyle are not written out.
            return Store.HasValue(ScrollButtonsStyleInfoStore.DisabledUpArrowImageProperty);
        }

        /// <inheritdoc/>
        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(ScrollButtonsStyleInfoStore.BackColorProperty);
        }

        /// <inheritdoc/>
        private bool ShouldSerializeUpArrowImage()
        {
            return Store.HasValue(
                ScrollButtonsStyleInfoStore.UpArrowImageProperty);
        }

        /// <inheritdoc/>
        private bool ShouldSerializeDisabledDownArrowImage()
        {
            return Store.HasValue(ScrollButtonsStyleInfoStore.DisabledDownArrowImageProperty);
        }

        /// <inheritdoc/>
        private bool ShouldSerializeRightArrowImage()
        {
            return Store.HasValue(ScrollButtonsStyleInfoStore.RightArrowImageProperty);
        }

        /// <inheritdoc/>
        private bool ShouldSerializeDisabledLeftArrowImage()
        {
            return Store.HasValue(ScrollButtonsStyleInfoStore.DisabledLeftArrowImageProperty);
        }

        /// <inheritdoc/>
        private bool ShouldSerializeDisabledRightArrowImage()
        {
            return Store.HasValue(ScrollButtonsStyleInfoStore.DisabledRightArrowImageProperty);
        }

        /// <inheritdoc/>
        private bool ShouldSerializeLeftArrowImage()
        {
            return Store.HasValue(ScrollButtonsStyleInfoStore.LeftArrowImageProperty);
        }

        /// <inheritdoc/>
        private bool ShouldSerializeDownArrowImage()
        {
            return Store.HasValue(ScrollButtonsStyleInfoStore.DownArrowImageProperty);
        }

        /// <inheritdoc/>
        private bool ShouldSerializeLeftArrowHoverImage()
        {
            return Store.HasValue(ScrollButtonsStyleInfoStore.LeftArrowHoverImageProperty);
        }

        /// <inheritdoc/>
        private bool ShouldSerializeDownArrowHoverImage()
        {
            return Store.HasValue(ScrollButtonsStyleInfoStore.DownArrowHoverImageProperty);
        }

        /// <inheritdoc/>
        private bool ShouldSerializeRightArrowHoverImage()
        {
            return Store.HasValue(ScrollButtonsStyleInfoStore.RightArrowHoverImageProperty);
        }

        /// <inheritdoc/>
        private bool ShouldSerializeUpArrowHoverImage()
        {
            return Store.HasValue(ScrollButtonsStyleInfoStore.UpArrowHoverImageProperty);
        }
    }
}
