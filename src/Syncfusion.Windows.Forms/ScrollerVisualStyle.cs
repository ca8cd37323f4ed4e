namespace Syncfusion.Windows.Forms
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Syncfusion.Styles;
    using Syncfusion.WinForms.Theme;

    /// <inheritdoc cref="VisualStyleBase"/>
    public class ScrollerVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Specifies the  static ScrollerVisualStyle as a default style.
        /// </summary>
        private static ScrollerVisualStyle defaultStyle;

        /// <inheritdoc cref="ScrollerVisualStyle"/>
        public ScrollerVisualStyle()
            : base(new ScrollerVisualStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScrollerVisualStyle"/> class.
        /// </summary>
        /// <param name="store">Variable for storing the VisualStyleInfoStore property values.</param>
        public ScrollerVisualStyle(ScrollerVisualStyleInfoStore store)
                         : base(store)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScrollerVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">Parameter used to hold the style for child object.</param>
        /// <param name="store">Variable used to hold  storing the VisualStyleInfoStore  property values.</param>
        public ScrollerVisualStyle(StyleInfoSubObjectIdentity identity, ScrollerVisualStyleInfoStore store)
                        : base(identity, store)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScrollerVisualStyle"/> class.
        /// </summary>
        /// <param name="control">Parameter used to hold the control.</param>
        public ScrollerVisualStyle(Control control)
                          : base(new ScrollBarStyleInfoIdentity(control), new ScrollerVisualStyleInfoStore())
        {
        }

        /// <summary>
        /// Gets the ScrollerVisualStyle containing the default style information.
        /// </summary>
        public static ScrollerVisualStyle DefaultStyle
        {
            // Built once on first read and shared by every ScrollerVisualStyle as the style that
            // GetDefaultStyle returns.
            get
            {
                if (defaultStyle == null)
                {
                    // Uses the parameterless constructor, so the default has no
                    // ScrollBarStyleInfoIdentity and no control is tied to it.
                    defaultStyle = new ScrollerVisualStyle();
                    // Both axes are assigned from ScrollBarStyleInfo.DefaultStyle, so vertical and
                    // horizontal bars start from the same settings.
                    defaultStyle.VerticalScrollBarStyle = Syncfusion.Windows.Forms.ScrollBarStyleInfo.DefaultStyle;
                    defaultStyle.HorizontalScrollBarStyle = Syncfusion.Windows.Forms.ScrollBarStyleInfo.DefaultStyle;
                    defaultStyle.SizeGripStyle = Syncfusion.Windows.Forms.ScrollBarSizeGripStyleInfo.DefaultStyle;
                }

                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the value for indicating the horizontal scrollbar settings of the ScrollControl.
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Specifies the ScrollBarStyleInfo for the horizontal scrollbar of the scroll control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public ScrollBarStyleInfo HorizontalScrollBarStyle
        {
            // GetValue returns object. The cast assumes the property holds a ScrollBarStyleInfo,
            // the type registered for it in ScrollerVisualStyleInfoStore.
            get { return (ScrollBarStyleInfo)GetValue(ScrollerVisualStyleInfoStore.HorizontalScrollBarStyleProperty); }
            set { SetValue(ScrollerVisualStyleInfoStore.HorizontalScrollBarStyleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value for indicating the vertical scrollbar settings of the ScrollControl.
        /// </summary>
        [Category("Appearance")]
        [Description("Specifies the ScrollBarStyleInfo for the vertical scrollbar of the scroll control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public ScrollBarStyleInfo VerticalScrollBarStyle
        {
            get { return (ScrollBarStyleInfo)GetValue(ScrollerVisualStyleInfoStore.VerticalScrollBarStyleProperty); }
            set { SetValue(ScrollerVisualStyleInfoStore.VerticalScrollBarStyleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the SizeGripStyle settings of the ScrollControl.
        /// </summary>
        [Category("Appearance")]
        [Description("Specifies the appearance settings for the SizeGripper of the scroll control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ThemeStudio]
        public ScrollBarSizeGripStyleInfo SizeGripStyle
        {
            // Unlike the two scroll bar styles, this property is marked Hidden for designer
            // serialization, so the designer does not write its content.
            get { return (ScrollBarSizeGripStyleInfo)GetValue(ScrollerVisualStyleInfoStore.SizeGripStyleProperty); }
            set { SetValue(ScrollerVisualStyleInfoStore.SizeGripStyleProperty, value); }
        }

        /// <inheritdoc/>
        public bool ShouldSerializeHorizontalScrollBar()
        {
            // True only when this style's store holds its own value for the horizontal bar style.
            return HasValue(ScrollerVisualStyleInfoStore.HorizontalScrollBarStyleProperty);
        }

        /// <inheritdoc/>
        public bool ShouldSerializeVerticalScrollBar()
        {
            return HasValue(ScrollerVisualStyleInfoStore.VerticalScrollBarStyleProperty);
        }

        /// <inheritdoc/>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            // The identity records this style and the property.
            // ScrollBarSizeGripStyleInfo.MakeCopy asks the new owner for such an identity through
            // this method.
            return new ScrollerVisualStyleInfoSubObjectIdentity(this, sip);
        }

        /// <inheritdoc/>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Hands the shared DefaultStyle to the base class as this style's default.
            return DefaultStyle;
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            // Sub-styles are disposed only on an explicit Dispose call. Each one may be null and
            // is checked before disposing.
            if (disposing)
            {
                if (this.VerticalScrollBarStyle != null)
                    this.VerticalScrollBarStyle.Dispose();
                if (this.HorizontalScrollBarStyle != null)
                    this.HorizontalScrollBarStyle.Dispose();
                if (this.SizeGripStyle != null)
                    this.SizeGripStyle.Dispose();
            }
        }

        /// <summary>
        /// Provides the boolean value indicates whether sizegrip should allowed or not.
        /// </summary>
        /// <returns>returns whether sizegrip should allowed or not.</returns>
        private bool ShouldSerializeSizeGrip()
        {
            // The gripper style is written only when IsChanged reports a change.
            return SizeGripStyle.IsChanged;
        }
    }

    /// <summary>
    /// Represents a storage class for the ScrollerVisualStyle class.
    /// </summary>
    public class ScrollerVisualStyleInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Constructor for initializing the owner and style information.
        /// </summary>
        /// <param name="owner">Defines the style info used here.</param>
        /// <param name="sip">Defines the style info property.</param>
        public ScrollerVisualStyleInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {
        }
    }
}
