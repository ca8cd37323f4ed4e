namespace Syncfusion.WinForms.Controls.Styles
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;
    using Syncfusion.Styles;
    using Syncfusion.WinForms.Controls;
    using Syncfusion.WinForms.Theme;

    /// <summary>
    /// Represents the TitleBarStyleInfo 
    /// </summary>
    public class TitleBarStyleInfo : StyleInfoSubObjectBase
    {
       /// <summary>
       /// The default style.
       /// </summary>
        private static TitleBarStyleInfo defaultStyle;

        /// <summary>
        /// Initializes a new instance of the <see cref="TitleBarStyleInfo"/> class.
        /// </summary>
        public TitleBarStyleInfo()
            : base(new TitleBarStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TitleBarStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public TitleBarStyleInfo(StyleInfoSubObjectIdentity identity, TitleBarStyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TitleBarStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">
        /// The identity.
        /// </param>
        public TitleBarStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new TitleBarStyleInfoStore())
        {
        }

        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <value>The default style.</value>
        public static TitleBarStyleInfo DefaultStyle
        {
            // The default style is built once, on first access, and the same instance is then
            // returned to every caller. Any value that is not set on an individual style is read
            // from this instance.
            get
            {
                // Each value assigned below should match the DefaultValue attribute on its
                // property. If they differ, the designer's "reset" and the runtime fallback will
                // disagree.
                if(defaultStyle == null)
                {
                    defaultStyle = new TitleBarStyleInfo();
                    defaultStyle.IconHorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
                    defaultStyle.IconVerticalAlignment = System.Windows.Forms.VisualStyles.VerticalAlignment.Center;
                    defaultStyle.IconBackColor = ColorTranslator.FromHtml("#F2F2F2");
                    defaultStyle.TextHorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Left;
                    defaultStyle.TextVerticalAlignment = System.Windows.Forms.VisualStyles.VerticalAlignment.Center;
                    defaultStyle.CloseButtonForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.MaximizeButtonForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.MinimizeButtonForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.HelpButtonForeColor = ColorTranslator.FromHtml("#333333");
                    // The close button's hover and pressed colours differ from the other three
                    // buttons: white text on a red back. Maximize, minimize and help share the
                    // same neutral greys.
                    defaultStyle.CloseButtonHoverForeColor = Color.White;
                    defaultStyle.MaximizeButtonHoverForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.MinimizeButtonHoverForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.HelpButtonHoverForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.CloseButtonHoverBackColor = ColorTranslator.FromHtml("#A80000");
                    defaultStyle.MaximizeButtonHoverBackColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.MinimizeButtonHoverBackColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.HelpButtonHoverBackColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.CloseButtonPressedForeColor = Color.White;
                    defaultStyle.MaximizeButtonPressedForeColor = Color.Black;
                    defaultStyle.MinimizeButtonPressedForeColor = Color.Black;
                    defaultStyle.HelpButtonPressedForeColor = Color.Black;
                    defaultStyle.CloseButtonPressedBackColor = ColorTranslator.FromHtml("#E81123");
                    defaultStyle.MaximizeButtonPressedBackColor = ColorTranslator.FromHtml("#CCCCCC");
                    defaultStyle.MinimizeButtonPressedBackColor = ColorTranslator.FromHtml("#CCCCCC");
                    defaultStyle.HelpButtonPressedBackColor = ColorTranslator.FromHtml("#CCCCCC");
                    // Each caption button defaults to 46 x 32. The four Size properties have no
                    // DefaultValue attribute, so their ShouldSerialize methods alone decide what
                    // the designer saves.
                    defaultStyle.CloseButtonSize = new Size(46, 32);
                    defaultStyle.MaximizeButtonSize = new Size(46, 32);
                    defaultStyle.MinimizeButtonSize = new Size(46, 32);
                    defaultStyle.HelpButtonSize = new Size(46, 32);
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#F2F2F2");
                    defaultStyle.ForeColor = Color.Black;
                    defaultStyle.BottomBorderColor = ColorTranslator.FromHtml("#F2F2F2");
                    // This Font is the template that the Font getter reads its size and style
                    // from, even when the family is overridden.
                    defaultStyle.Font = new Font("Segoe UI", 12.0f, FontStyle.Regular);
                    // Height is never saved by the designer or shown in the property grid, so this
                    // value applies unless code sets it.
                    defaultStyle.Height = 33;
                    // Only the top is padded, by 4; the left, right and bottom padding stay at 0.
                    defaultStyle.Padding = new Padding(0, 4, 0, 0);
                    defaultStyle.AllowRichText = false;
                    // The caption image is placed at x = 36, y = 14 unless a location is set.
                    defaultStyle.CaptionImageLocation = new Point(36, 14);
                }

                // The same shared instance is returned each time, so changing its properties
                // changes the fallback for every style that has not set its own value.
                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether richtext can be provided as caption or not.
        /// </summary>
        /// <value>
        /// <c>true</c> if allow rich text; otherwise, <c>false</c>.
        /// </value>
        [Description("Indicates whether rich text can be provided as caption or not.")]
        [DefaultValue(false)]
        public bool AllowRichText
        {
            // The cast is needed because GetValue returns object. When this style has no value of
            // its own, the value comes from DefaultStyle.
            get { return (bool)GetValue(TitleBarStyleInfoStore.AllowRichTextProperty); }
            set { SetValue(TitleBarStyleInfoStore.AllowRichTextProperty, value); }
        }

        /// <summary>
        /// Gets or sets the close button pressed fore color.
        /// </summary>
        /// <value>The close button pressed fore color.</value>
        [Description("Specifies the pressed fore color of  the close button.")]
        [DefaultValue(typeof(System.Drawing.Color), "White")]
        public System.Drawing.Color CloseButtonPressedForeColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.CloseButtonPressedForeColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.CloseButtonPressedForeColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the maximize button pressed fore color.
        /// </summary>
        /// <value>The maximize button pressed fore color.</value>
        [Description("Specifies the pressed fore color of the maximize button. ")]
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        public System.Drawing.Color MaximizeButtonPressedForeColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.MaximizeButtonPressedForeColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.MaximizeButtonPressedForeColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the minimize button pressed fore color.
        /// </summary>
        /// <value>The minimize button pressed fore color.</value>
        [Description("Specifies the pressed fore color of the minimize button.")]
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        public System.Drawing.Color MinimizeButtonPressedForeColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.MinimizeButtonPressedForeColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.MinimizeButtonPressedForeColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the help button pressed fore color.
        /// </summary>
        /// <value>The help button pressed fore color.</value>
        [Description("Specifies the pressed fore color of the help button.")]
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        public System.Drawing.Color HelpButtonPressedForeColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.HelpButtonPressedForeColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.HelpButtonPressedForeColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the close button pressed back color.
        /// </summary>
        /// <value>The close button pressed back color.</value>
        [Description("Specifies the pressed back color of the close button.")]
        [DefaultValue(typeof(System.Drawing.Color), "#E81123")]
        public System.Drawing.Color CloseButtonPressedBackColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.CloseButtonPressedBackColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.CloseButtonPressedBackColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the maximize button pressed back color.
        /// </summary>
        /// <value>The maximize button pressed back color.</value>
        [Description("Specifies the pressed back color of the maximize button. ")]
        [DefaultValue(typeof(System.Drawing.Color), "#CCCCCC")]
        public System.Drawing.Color MaximizeButtonPressedBackColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.MaximizeButtonPressedBackColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.MaximizeButtonPressedBackColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the minimize button pressed back color.
        /// </summary>
        /// <value>The minimize button pressed back color.</value>
        [Description("Specifies the pressed back color of the minimize button.")]
        [DefaultValue(typeof(System.Drawing.Color), "#CCCCCC")]
        public System.Drawing.Color MinimizeButtonPressedBackColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.MinimizeButtonPressedBackColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.MinimizeButtonPressedBackColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the help button pressed back color.
        /// </summary>
        /// <value>The help button pressed back color.</value>
        [Description("Specifies the pressed back color of the help button.")]
        [DefaultValue(typeof(System.Drawing.Color), "#CCCCCC")]
        public System.Drawing.Color HelpButtonPressedBackColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.HelpButtonPressedBackColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.HelpButtonPressedBackColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the close button hover fore color.
        /// </summary>
        /// <value>The close button hover fore color.</value>
        [Description("Specifies the hover fore color of the close button.")]
        [DefaultValue(typeof(System.Drawing.Color), "White")]
        public System.Drawing.Color CloseButtonHoverForeColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.CloseButtonHoverForeColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.CloseButtonHoverForeColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the maximize button hover fore color.
        /// </summary>
        /// <value>The maximize button hover fore color.</value>
        [Description("Specifies the hover fore color of the maximize button.")]
        [DefaultValue(typeof(System.Drawing.Color), "#333333")]
        public System.Drawing.Color MaximizeButtonHoverForeColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.MaximizeButtonHoverForeColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.MaximizeButtonHoverForeColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the minimize button hover fore color.
        /// </summary>
        /// <value>The minimize button hover fore color.</value>
        [Description("Specifies the hover fore color of the minimize button.")]
        [DefaultValue(typeof(System.Drawing.Color), "#333333")]
        public System.Drawing.Color MinimizeButtonHoverForeColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.MinimizeButtonHoverForeColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.MinimizeButtonHoverForeColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the help button hover fore color.
        /// </summary>
        /// <value>The help button hover fore color.</value>
        [Description("Specifies the hover fore color of the help button.")]
        [DefaultValue(typeof(System.Drawing.Color), "#333333")]
        public System.Drawing.Color HelpButtonHoverForeColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.HelpButtonHoverForeColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.HelpButtonHoverForeColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the close button hover back color.
        /// </summary>
        /// <value>The close button hover back color.</value>
        [Description("Specifies the hover back color of the close button.")]
        [DefaultValue(typeof(System.Drawing.Color), "#A80000")]
        public System.Drawing.Color CloseButtonHoverBackColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.CloseButtonHoverBackColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.CloseButtonHoverBackColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the maximize button hover back color.
        /// </summary>
        /// <value>The maximize button hover back color.</value>
        [Description("Specifies the hover back color of the maximize button.")]
        [DefaultValue(typeof(System.Drawing.Color), "#E6E6E6")]
        public System.Drawing.Color MaximizeButtonHoverBackColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.MaximizeButtonHoverBackColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.MaximizeButtonHoverBackColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the minimize button hover back color.
        /// </summary>
        /// <value>The minimize button hover back color.</value>
        [Description("Specifies the hover back color of the minimize button.")]
        [DefaultValue(typeof(System.Drawing.Color), "#E6E6E6")]
        public System.Drawing.Color MinimizeButtonHoverBackColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.MinimizeButtonHoverBackColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.MinimizeButtonHoverBackColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the help button hover back color.
        /// </summary>
        /// <value>The help button hover back color.</value>
        [Description("Specifies the hover back color of the help button.")]
        [DefaultValue(typeof(System.Drawing.Color), "#E6E6E6")]
        public System.Drawing.Color HelpButtonHoverBackColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.HelpButtonHoverBackColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.HelpButtonHoverBackColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the close button fore color.
        /// </summary>
        /// <value>The close button fore color.</value>
        [Description("Specifies the fore color of the close button.")]
        [DefaultValue(typeof(System.Drawing.Color), "#333333")]
        public System.Drawing.Color CloseButtonForeColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.CloseButtonForeColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.CloseButtonForeColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the maximize button fore color.
        /// </summary>
        /// <value>The maximize button fore color.</value>
        [Description("Specifies the fore color of the maximize button.")]
        [DefaultValue(typeof(System.Drawing.Color), "#333333")]
        public System.Drawing.Color MaximizeButtonForeColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.MaximizeButtonForeColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.MaximizeButtonForeColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the minimize button fore color.
        /// </summary>
        /// <value>The minimize button fore color.</value>
        [Description("Specifies the fore color of the minimize button.")]
        [DefaultValue(typeof(System.Drawing.Color), "#333333")]
        public System.Drawing.Color MinimizeButtonForeColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.MinimizeButtonForeColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.MinimizeButtonForeColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the help button fore color.
        /// </summary>
        /// <value>The help button fore color.</value>
        [Description("Specifies the fore color of the help button.")]
        [DefaultValue(typeof(System.Drawing.Color), "#333333")]
        public System.Drawing.Color HelpButtonForeColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.HelpButtonForeColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.HelpButtonForeColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the fore color.
        /// </summary>
        /// <value>The fore color.</value>
        [Description("Specifies the fore color of the title bar.")]
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        public System.Drawing.Color ForeColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.ForeColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.ForeColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the back.
        /// </summary>
        /// <value>The color of the back.</value>
        [Description("Specifies the back color of the title bar.")]
        [DefaultValue(typeof(System.Drawing.Color), "#F2F2F2")]
        public System.Drawing.Color BackColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.BackColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.BackColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the Bottom border.
        /// </summary>
        /// <value>The color of the bottom border.</value>
        [Description("Specifies the bottom border color of the title bar.")]
        [DefaultValue(typeof(System.Drawing.Color), "#F2F2F2")]
        public System.Drawing.Color BottomBorderColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.BottomBorderColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.BottomBorderColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>The height.</value>
        [Description("Specifies the height of the title bar.")]
        [DefaultValue(typeof(int), "33")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int Height
        {
            // The attributes hide this property from the grid and from designer serialization, so
            // any height set at design time is not persisted.
            get { return (int)GetValue(TitleBarStyleInfoStore.HeightProperty); }
            set { SetValue(TitleBarStyleInfoStore.HeightProperty, value); }
        }


        /// <summary>
        /// Gets or sets the Padding for TitleBarTextControl
        /// </summary>
        [Description("Specifies the padding for the TitleBarTextControl")]
        [DefaultValue(typeof(Padding), "0,4,0,0")]
        public Padding Padding
        {
            // The value is a Padding struct, so callers get a copy. Changing a field of the
            // returned value does not update the stored value; assign the whole Padding instead.
            get { return (Padding)this.GetValue(TitleBarStyleInfoStore.PaddingProperty); }
            set { this.SetValue(TitleBarStyleInfoStore.PaddingProperty, value); }
        }
        /// <summary>
        /// Gets or sets the color of the icon back.
        /// </summary>
        /// <value>The color of the icon back.</value>
        [Description("Specifies the back color of the icon.")]
        [DefaultValue(typeof(System.Drawing.Color), "#F2F2F2")]
        public System.Drawing.Color IconBackColor
        {
            get { return (System.Drawing.Color)GetValue(TitleBarStyleInfoStore.IconBackColorProperty); }
            set { SetValue(TitleBarStyleInfoStore.IconBackColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the horizontal alignment of the icon.
        /// </summary>
        /// <value>The horizontal alignment of the icon.</value>
        [Description("Specifies the horizontal alignment of the title bar icon.")]
        [DefaultValue(typeof(System.Windows.Forms.HorizontalAlignment), "center")]
        public System.Windows.Forms.HorizontalAlignment IconHorizontalAlignment
        {
            get { return (System.Windows.Forms.HorizontalAlignment)GetValue(TitleBarStyleInfoStore.IconHorizontalAlignmentProperty); }
            set { SetValue(TitleBarStyleInfoStore.IconHorizontalAlignmentProperty, value); }
        }

        /// <summary>
        /// Gets or sets the vertical alignment of the icon.
        /// </summary>
        /// <value>The vertical alignment of the icon.</value>
        [Description("Specifies the vertical alignment of the title bar icon.")]
        [DefaultValue(typeof(System.Windows.Forms.VisualStyles.VerticalAlignment), "center")]
        public System.Windows.Forms.VisualStyles.VerticalAlignment IconVerticalAlignment
        {
            get { return (System.Windows.Forms.VisualStyles.VerticalAlignment)GetValue(TitleBarStyleInfoStore.IconVerticalAlignmentProperty); }
            set { SetValue(TitleBarStyleInfoStore.IconVerticalAlignmentProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text horizontal alignment.
        /// </summary>
        /// <value>The text horizontal alignment.</value>
        [Description("Specifies the horizontal alignment of the title bar text.")]
        [DefaultValue(typeof(System.Windows.Forms.HorizontalAlignment), "left")]
        public System.Windows.Forms.HorizontalAlignment TextHorizontalAlignment
        {
            get { return (System.Windows.Forms.HorizontalAlignment)GetValue(TitleBarStyleInfoStore.TextHorizontalAlignmentProperty); }
            set { SetValue(TitleBarStyleInfoStore.TextHorizontalAlignmentProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text vertical alignment.
        /// </summary>
        /// <value>The text vertical alignment.</value>
        [Description("Specifies the vertical alignment of the title bar text.")]
        [DefaultValue(typeof(System.Windows.Forms.VisualStyles.VerticalAlignment), "center")]
        public System.Windows.Forms.VisualStyles.VerticalAlignment TextVerticalAlignment
        {
            get { return (System.Windows.Forms.VisualStyles.VerticalAlignment)GetValue(TitleBarStyleInfoStore.TextVerticalAlignmentProperty); }
            set { SetValue(TitleBarStyleInfoStore.TextVerticalAlignmentProperty, value); }
        }

        /// <summary>
        /// Gets or sets the close button image.
        /// </summary>
        [Description("Specifies the image for the close button")]
        [DefaultValue(typeof(System.Drawing.Image), "Null")]
        public Image CloseButtonImage
        {
            get { return (Image)this.GetValue(TitleBarStyleInfoStore.CloseButtonImageProperty); }
            set { this.SetValue(TitleBarStyleInfoStore.CloseButtonImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets the close button hover image.
        /// </summary>
        [Description("Specifies the hover image for the close button")]
        [DefaultValue(typeof(System.Drawing.Image), "Null")]
        public System.Drawing.Image CloseButtonHoverImage
        {
            get { return (Image)this.GetValue(TitleBarStyleInfoStore.CloseButtonHoverImageProperty); }
            set { this.SetValue(TitleBarStyleInfoStore.CloseButtonHoverImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets the close button pressed image.
        /// </summary>
        [Description("Specifies the pressed image for the close button")]
        [DefaultValue(typeof(System.Drawing.Image), "Null")]
        public Image CloseButtonPressedImage
        {
            get { return (Image)this.GetValue(TitleBarStyleInfoStore.CloseButtonPressedImageProperty); }
            set { this.SetValue(TitleBarStyleInfoStore.CloseButtonPressedImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets the maximize button image.
        /// </summary>
        /// <value>The maximize button image.</value>
        [Description("Specifies the image for the maximize button")]
        [DefaultValue(typeof(System.Drawing.Image), "Null")]
        public Image MaximizeButtonImage
        {
            get { return (Image)this.GetValue(TitleBarStyleInfoStore.MaximizeButtonImageProperty); }
            set { this.SetValue(TitleBarStyleInfoStore.MaximizeButtonImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets the maximize button hover image.
        /// </summary>
        /// <value>The maximize button hover image.</value>
        [Description("Specifies the hover image for the maximize button")]
        [DefaultValue(typeof(System.Drawing.Image), "Null")]
        public Image MaximizeButtonHoverImage
        {
            get { return (Image)this.GetValue(TitleBarStyleInfoStore.MaximizeButtonHoverImageProperty); }
            set { this.SetValue(TitleBarStyleInfoStore.MaximizeButtonHoverImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets the maximize button pressed image.
        /// </summary>
        /// <value>The maximize button pressed image.</value>
        [Description("Specifies the pressed image for the maximize button")]
        [DefaultValue(typeof(System.Drawing.Image), "Null")]
        public Image MaximizeButtonPressedImage
        {
            get { return (Image)this.GetValue(TitleBarStyleInfoStore.MaximizeButtonPressedImageProperty); }
            set { this.SetValue(TitleBarStyleInfoStore.MaximizeButtonPressedImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets the minimize button image.
        /// </summary>
        /// <value>The minimize button image.</value>
        [Description("Specifies the image for the minimize button")]
        [DefaultValue(typeof(System.Drawing.Image), "Null")]
        public Image MinimizeButtonImage
        {
            get { return (Image)this.GetValue(TitleBarStyleInfoStore.MinimizeButtonImageProperty); }
            set { this.SetValue(TitleBarStyleInfoStore.MinimizeButtonImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets the minimize button hover image.
        /// </summary>
        /// <value>The minimize button hover image.</value>
        [Description("Specifies the hover image for the minimize button")]
        [DefaultValue(typeof(System.Drawing.Image), "Null")]
        public Image MinimizeButtonHoverImage
        {
            get { return (Image)this.GetValue(TitleBarStyleInfoStore.MinimizeButtonHoverImageProperty); }
            set { this.SetValue(TitleBarStyleInfoStore.MinimizeButtonHoverImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets the minimize button pressed image.
        /// </summary>
        /// <value>The minimize button pressed image.</value>
        [Description("Specifies the pressed image for the minimize button")]
        [DefaultValue(typeof(System.Drawing.Image), "Null")]
        public Image MinimizeButtonPressedImage
        {
            get { return (Image)this.GetValue(TitleBarStyleInfoStore.MinimizeButtonPressedImageProperty); }
            set { this.SetValue(TitleBarStyleInfoStore.MinimizeButtonPressedImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets the help button image.
        /// </summary>
        /// <value>The help button image.</value>
        [Description("Specifies the image for the help button")]
        [DefaultValue(typeof(System.Drawing.Image), "Null")]
        public Image HelpButtonImage
        {
            get { return (Image)this.GetValue(TitleBarStyleInfoStore.HelpButtonImageProperty); }
            set { this.SetValue(TitleBarStyleInfoStore.HelpButtonImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets the help button hover image.
        /// </summary>
        /// <value>The help button hover image.</value>
        [Description("Specifies the hover image for the help button")]
        [DefaultValue(typeof(System.Drawing.Image), "Null")]
        public Image HelpButtonHoverImage
        {
            get { return (Image)this.GetValue(TitleBarStyleInfoStore.HelpButtonHoverImageProperty); }
            set { this.SetValue(TitleBarStyleInfoStore.HelpButtonHoverImageProperty, value); }
        }

        /// <summary>
        /// Gets or sets the caption image.
        /// </summary>
        /// <value>The caption image.</value>
        [Description("Specifies the image for the caption bar")]
        [DefaultValue(typeof(System.Drawing.Image), "Null")]
        public Image CaptionImage
        {
            get { return (Image)GetValue(TitleBarStyleInfoStore.CaptionImageProperty); }
            set { SetValue(TitleBarStyleInfoStore.CaptionImageProperty, value); }
        }

        /// <summary>
        /// The designer finds this method by its name, ShouldSerialize plus the property name, even
        /// though it is private. If the property is renamed, this method must be renamed too. It
        /// returns true only when this instance set the image itself, not when the image comes from
        /// DefaultStyle.
        /// </summary>
        private bool ShouldSerializeCaptionImage()
        {
            return this.HasValue(TitleBarStyleInfoStore.CaptionImageProperty);
        }

        /// <summary>
        /// Gets or sets the location of the  caption image.
        /// </summary>
        /// <value>The caption image location.</value>
        [Description("Specifies the location of the captionimage")]
        [DefaultValue(typeof(System.Drawing.Point), "36,14")]
        public Point CaptionImageLocation
        {
            get { return (System.Drawing.Point)GetValue(TitleBarStyleInfoStore.CaptionImageLocationProperty); }
            set { SetValue(TitleBarStyleInfoStore.CaptionImageLocationProperty, value); }
        }

        /// <summary>
        /// This method follows the same naming rule as the one above. The location is saved only
        /// when it was set on this instance, so an inherited 36,14 is not written out.
        /// </summary>
        private bool ShouldSerializeCaptionImageLocation()
        {
            return this.HasValue(TitleBarStyleInfoStore.CaptionImageLocationProperty);
        }

        /// <summary>
        /// This method follows the same naming rule. The icon back colour is saved only when it was
        /// set here; a value inherited from the default style is skipped.
        /// </summary>
        private bool ShouldSerializeIconBackColor()
        {
            return this.HasValue(TitleBarStyleInfoStore.IconBackColorProperty);
        }

        /// <summary>
        /// Gets or sets the help button pressed image.
        /// </summary>
        [Description("Specifies the pressed image for the help button")]
        [DefaultValue(typeof(System.Drawing.Image),"Null")]
        public Image HelpButtonPressedImage
        {
            get { return (Image)this.GetValue(TitleBarStyleInfoStore.HelpButtonPressedImageProperty); }
            set { this.SetValue(TitleBarStyleInfoStore.HelpButtonPressedImageProperty,value); }
        }

        /// <summary>
        /// Gets or sets the size of the close button.
        /// </summary>
        /// <value>The size of the close button.</value>
        [Description("Specifies the size of the close button.")]
        public Size CloseButtonSize
        {
            // The getter unboxes a Size. The default of 46 x 32 comes from DefaultStyle when no
            // value is set.
            get { return (Size)GetValue(TitleBarStyleInfoStore.CloseButtonSizeProperty); }
            set { SetValue(TitleBarStyleInfoStore.CloseButtonSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the size of the maximize button.
        /// </summary>
        /// <value>The size of the maximize button.</value>
        [Description("Specifies the size of the maximize button.")]
        public Size MaximizeButtonSize
        {
            get { return (Size)GetValue(TitleBarStyleInfoStore.MaximizeButtonSizeProperty); }
            set { SetValue(TitleBarStyleInfoStore.MaximizeButtonSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the size of the minimize button.
        /// </summary>
        /// <value>The size of the minimize button.</value>
        [Description("Specifies the size of the minimize button.")]
        public Size MinimizeButtonSize
        {
            get { return (Size)GetValue(TitleBarStyleInfoStore.MinimizeButtonSizeProperty); }
            set { SetValue(TitleBarStyleInfoStore.MinimizeButtonSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the size of the help button.
        /// </summary>
        /// <value>The size of the help button.</value>
        [Description("Specifies the size of the help button.")]
        public Size HelpButtonSize
        {
            get { return (Size)GetValue(TitleBarStyleInfoStore.HelpButtonSizeProperty); }
            set { SetValue(TitleBarStyleInfoStore.HelpButtonSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Font used to display text in the title bar.
        /// </summary>
        [Description("Specifies the Font used to display text in the title bar.")]
        public Font Font
        {
            // When a global font family override is active, the getter builds a new Font on every
            // call. That Font keeps the stored size and style but uses the override family. For
            // example, a stored Segoe UI 12 Regular with an override family F returns F 12
            // Regular. The stored Font itself is never changed.
            get 
            {
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    // The stored font is read twice, once for its size and once for its style.
                    // Both reads resolve through the same property, so they come from the same
                    // stored or default font.
                    return new Font(FontHelper.FontFamily, (GetValue(TitleBarStyleInfoStore.FontProperty) as Font).Size
                        , (GetValue(TitleBarStyleInfoStore.FontProperty) as Font).Style);
                }
                else
                    return (Font)GetValue(TitleBarStyleInfoStore.FontProperty); 
            }
            // The setter stores the Font as given. The family override is applied only when the
            // value is read.
            set { SetValue(TitleBarStyleInfoStore.FontProperty, value); }
        }
        /// <summary>
        /// Gets whether Font value has been changed.
        /// </summary>
        [Browsable(false)]
        public bool HasFont
        {
            // This is true only when Font was set on this instance. A font that comes from
            // DefaultStyle, or one changed by the family override, reports false.
            get { return HasValue(TitleBarStyleInfoStore.FontProperty); }
        }

        /// <summary>
        /// Whether to serailize <see cref="Font">Font</see> property.
        /// </summary>
        public bool ShouldSerializeFont()
        {
            // Only a font set explicitly is saved. A font that only differs because of the family
            // override is not written out.
            return HasValue(TitleBarStyleInfoStore.FontProperty);
        }

        /// <summary>
        /// Determines whether to serailize <see cref="CloseButtonSize"/> or not.
        /// </summary>
        /// <returns>True if need to serialize, else false.</returns>
        public bool ShouldSerializeCloseButtonSize()
        {
            // The button sizes have no DefaultValue attribute, so this method is the only thing
            // that keeps an unchanged 46 x 32 out of the saved code.
            return HasValue(TitleBarStyleInfoStore.CloseButtonSizeProperty);
        }

        /// <summary>
        /// Determines whether to serailize <see cref="MaximizeButtonSize"/> or not.
        /// </summary>
        /// <returns>True if need to serialize, else false.</returns>
        public bool ShouldSerializeMaximizeButtonSize()
        {
            return HasValue(TitleBarStyleInfoStore.MaximizeButtonSizeProperty);
        }

        /// <summary>
        /// Determines whether to serailize <see cref="MinimizeButtonSize"/> or not.
        /// </summary>
        /// <returns>True if need to serialize, else false.</returns>
        public bool ShouldSerializeMinimizeButtonSize()
        {
            return HasValue(TitleBarStyleInfoStore.MinimizeButtonSizeProperty);
        }

        /// <summary>
        /// Determines whether to serailize <see cref="HelpButtonSize"/> or not.
        /// </summary>
        /// <returns>True if need to serialize, else false.</returns>
        public bool ShouldSerializeHelpButtonSize()
        {
            return HasValue(TitleBarStyleInfoStore.HelpButtonSizeProperty);
        }

        /// <summary>
        /// Makes the copy.
        /// </summary>
        /// <param name="newOwner">The new owner.</param>
        /// <param name="sip">The SIP.</param>
        public override IStyleInfoSubObject MakeCopy(StyleInfoBase newOwner, StyleInfoProperty sip)
        {
            // The store is cloned, so later changes on the copy or the original do not affect each
            // other. The new identity ties the copy to newOwner and the given property.
            return new TitleBarStyleInfo(newOwner.CreateSubObjectIdentity(sip), (TitleBarStyleInfoStore)Store.Clone());
        }

        /// <summary>
        /// Redirecting to the shared DefaultStyle is what makes unset values on every
        /// TitleBarStyleInfo resolve to the built-in defaults above.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return TitleBarStyleInfo.DefaultStyle;
        }
    }
}
