using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using Syncfusion.Styles;
using Syncfusion.WinForms.Core;
using Syncfusion.WinForms.Theme;
using Syncfusion.WinForms.Controls.Enums;

namespace Syncfusion.WinForms.Controls.Styles {
    /// <summary>
    /// Tooltip style whose getters read from a ToolTipVisualStyleInfoStore; properties left unset
    /// on an instance come from Default through GetDefaultStyle.
    /// </summary>
    public class ToolTipVisualStyle : VisualStyleBase {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolTipVisualStyle"/> class.
        /// </summary>
        public ToolTipVisualStyle() : base(new ToolTipVisualStyleInfoStore()) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolTipVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public ToolTipVisualStyle(StyleInfoSubObjectIdentity identity) : base(identity, new ToolTipVisualStyleInfoStore()) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolTipVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public ToolTipVisualStyle(StyleInfoSubObjectIdentity identity, ToolTipVisualStyleInfoStore store) : base(identity, store) {
        }

        #endregion

        #region Internal Variables
        /// <summary>
        /// Lazily built shared default; it is returned by the Default property and used by
        /// GetDefaultStyle.
        /// </summary>
        private static ToolTipVisualStyle? defaultStyle;
        #endregion

        #region Properties

        /// <summary>
        /// Gets the default.
        /// </summary>
        /// <value>
        /// The default.
        /// </value>
        public static ToolTipVisualStyle Default {
            // Builds the default style on the first call, with no locking. Every later call
            // returns the same mutable instance, so changes made to it affect every style that
            // falls back to the defaults.
            get {
                if (defaultStyle == null) {
                    defaultStyle = new ToolTipVisualStyle();
                    // These values match the DefaultValue attributes on the properties below, such
                    // as #333333 and White; keep the two in step so designer serialization stays
                    // correct.
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.BackColor = Color.White;
                    defaultStyle.Font = new Font("Segoe UI", 8.5f, FontStyle.Regular);
                    defaultStyle.TextAlignment = ContentAlignment.MiddleCenter;
                    defaultStyle.ImageAlignment = ToolTipImageAlignment.Left;
                    defaultStyle.ImageSize = new Size(32, 32);
                    // ForeColor and BackColor are assigned above, so they must be set before this
                    // line, which reads them back to build the gradient.
                    defaultStyle.GradientBrush = new Core.BrushInfo(Core.Enums.GradientStyle.Horizontal, defaultStyle.ForeColor, defaultStyle.BackColor);
                    defaultStyle.SeparatorColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.SeparatorStyle = DashStyle.Solid;
                    // Dash pattern of 5 on, 3 off, repeated twice. It is set here even though
                    // SeparatorStyle is Solid.
                    defaultStyle.SeparatorPattern = new float[] { 5f, 3f, 5f, 3f };
                    defaultStyle.ImageToTextOffset = 5;
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#E6E6E6");
                    // BorderColor and BeakBackColor are internal, so the default style is the only
                    // place shown that gives them values.
                    defaultStyle.BeakBackColor = ColorTranslator.FromHtml("#FFFFFF");
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the color of the ForeColor.
        /// </summary>
        /// <value>
        /// The color of the ForeColor.
        /// </value>
        [DefaultValue(typeof(Color), "#333333")]
        public Color ForeColor {
            get {
                return (Color)GetValue(ToolTipVisualStyleInfoStore.ForeColorProperty);
            }

            set {
                SetValue(ToolTipVisualStyleInfoStore.ForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the color of the BackColor.
        /// </summary>
        /// <value>
        /// The color of the BackColor.
        /// </value>
        [DefaultValue(typeof(Color), "White")]
        public Color BackColor {
            get {
                return (Color)GetValue(ToolTipVisualStyleInfoStore.BackColorProperty);
            }

            set {
                SetValue(ToolTipVisualStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Font.
        /// </summary>
        /// <value>
        /// The font.
        /// </value>
        public Font Font {
            // When the font family may be overridden, the getter builds a new Font each time,
            // keeping the stored size and style but swapping the family. Callers therefore get a
            // fresh object on every call in that case.
            get {
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null) {
                    // The stored font is read twice, once for its size and once for its style. A
                    // null stored value would throw here.
                    return new Font(FontHelper.FontFamily, ((Font)GetValue(ToolTipVisualStyleInfoStore.FontProperty))!.Size, ((Font)GetValue(ToolTipVisualStyleInfoStore.FontProperty))!.Style);
                }
                return (Font)GetValue(ToolTipVisualStyleInfoStore.FontProperty);
            }

            set {
                SetValue(ToolTipVisualStyleInfoStore.FontProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the TextAlignment.
        /// </summary>
        /// <value>
        /// The TextAlignment.
        /// </value>
        [DefaultValue(ContentAlignment.MiddleCenter)]
        public ContentAlignment TextAlignment {
            get {
                return (ContentAlignment)GetValue(ToolTipVisualStyleInfoStore.TextAlignmentProperty);
            }

            set {
                SetValue(ToolTipVisualStyleInfoStore.TextAlignmentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the GradientBrush.
        /// </summary>
        /// <value>
        /// The GradientBrush.
        /// </value>
        [Browsable(false)]
        public BrushInfo GradientBrush {
            // Not shown in the property grid; it has no DefaultValue attribute, so
            // ShouldSerializeGradientBrush decides whether it is persisted.
            get {
                return (BrushInfo)GetValue(ToolTipVisualStyleInfoStore.GradientBrushProperty);
            }

            set {
                SetValue(ToolTipVisualStyleInfoStore.GradientBrushProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the separator line color
        /// </summary>
        /// <value>
        /// The color of the separator line.
        /// </value>
        [DefaultValue(typeof(Color), "#E6E6E6")]
        public Color SeparatorColor {
            get {
                return (Color)GetValue(ToolTipVisualStyleInfoStore.SeparatorColorProperty);
            }

            set {
                SetValue(ToolTipVisualStyleInfoStore.SeparatorColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the separator line style
        /// </summary>
        /// <value>
        /// The type of the separator line.
        /// </value>
        [DefaultValue(DashStyle.Solid)]
        public DashStyle SeparatorStyle {
            get {
                return (DashStyle)GetValue(ToolTipVisualStyleInfoStore.SeparatorStyleProperty);
            }

            set {
                SetValue(ToolTipVisualStyleInfoStore.SeparatorStyleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the separator line pattern
        /// </summary>
        /// <value>
        /// The separator line pattern.
        /// </value>
        public float[] SeparatorPattern {
            // Returns the stored array itself, not a copy, so changing its elements changes the
            // style.
            get {
                return (float[])GetValue(ToolTipVisualStyleInfoStore.SeparatorPatternProperty);
            }

            set {
                SetValue(ToolTipVisualStyleInfoStore.SeparatorPatternProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the desired image alignment.
        /// </summary>
        /// <value>
        /// The image alignment.
        /// </value>
        [DefaultValue(ToolTipImageAlignment.Left)]
        public ToolTipImageAlignment ImageAlignment {
            get {
                return (ToolTipImageAlignment)GetValue(ToolTipVisualStyleInfoStore.ImageAlignmentProperty);
            }
            
            set {
                SetValue(ToolTipVisualStyleInfoStore.ImageAlignmentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the image size.
        /// </summary>
        /// <value>
        /// The image size.
        /// </value>
        public Size ImageSize {
            get { 
                return (Size)GetValue(ToolTipVisualStyleInfoStore.ImageSizeProperty); 
            }

            set {
                SetValue(ToolTipVisualStyleInfoStore.ImageSizeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the offset value for vertical alignements of the image and text.
        /// </summary>
        /// <value>
        /// The image to text offset.
        /// </value>
        [Category("Appearance")]
		[DefaultValue(5)]
        public int ImageToTextOffset {
            // Default is 5, the same value Default assigns, so the DefaultValue attribute and the
            // default style agree.
            get {
                return (int)GetValue(ToolTipVisualStyleInfoStore.ImageToTextOffsetProperty);
            }

            set {
                SetValue(ToolTipVisualStyleInfoStore.ImageToTextOffsetProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this style has separator color.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this style has separator color; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasSeparatorColor {
            // These Has properties report only values set on this instance, not values inherited
            // from the default style.
            get { return HasValue(ToolTipVisualStyleInfoStore.SeparatorColorProperty); }
        }

        /// <summary>
        /// Gets a value indicating whether this style has separator style.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this style has separator style; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasSeparatorStyle {
            get { return HasValue(ToolTipVisualStyleInfoStore.SeparatorStyleProperty); }
        }

        /// <summary>
        /// Gets a value indicating whether this style has separator pattern.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this style has separator pattern; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasSeparatorPattern {
            get { return HasValue(ToolTipVisualStyleInfoStore.SeparatorPatternProperty); }
        }

        /// <summary>
        /// Gets a value indicating whether this style has ForeColor.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this style has ForeColor; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasForeColor {
            get { return HasValue(ToolTipVisualStyleInfoStore.ForeColorProperty); }
        }

        /// <summary>
        /// Gets a value indicating whether this style has BackColor.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this style has BackColor; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasBackColor {
            get { return HasValue(ToolTipVisualStyleInfoStore.BackColorProperty); }
        }

        /// <summary>
        /// Gets a value indicating whether this style has font.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this style has font; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasFont {
            get { return HasValue(ToolTipVisualStyleInfoStore.FontProperty); }
        }

        /// <summary>
        /// Gets a value indicating whether this style has TextAlignment.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this style has TextAlignment; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasTextAlignment {
            get { return HasValue(ToolTipVisualStyleInfoStore.TextAlignmentProperty); }
        }

        /// <summary>
        /// Gets a value indicating whether this style has GradientBrush.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this style has GradientBrush; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasGradientBrush {
            get { return HasValue(ToolTipVisualStyleInfoStore.GradientBrushProperty); }
        }

        /// <summary>
        /// Gets a value indicating whether this style has ImageAlignment.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this style has ImageAlignment; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasImageAlignment {
            get { return HasValue(ToolTipVisualStyleInfoStore.ImageAlignmentProperty); }
        }

        /// <summary>
        /// Gets a value indicating whether this style has ImageSize.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this style has ImageSize; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasImageSize {
            get { return HasValue(ToolTipVisualStyleInfoStore.ImageSizeProperty); }
        }

        /// <summary>
        /// Gets a value indicating whether this style has ImageToTextOffset.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this style has ImageToTextOffset; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasImageToTextOffset {
            get { return HasValue(ToolTipVisualStyleInfoStore.ImageToTextOffsetProperty); }
        }

        /// <summary>
        /// Internal, with no Has property or serialization hook shown; its value comes from Default
        /// unless it is set.
        /// </summary>
        internal Color BorderColor {
            get {
                return (Color)GetValue(ToolTipVisualStyleInfoStore.BorderColorProperty);
            }
            set {
                SetValue(ToolTipVisualStyleInfoStore.BorderColorProperty, value);
            }
        }

        internal Color BeakBackColor {
            get {
                return (Color)GetValue(ToolTipVisualStyleInfoStore.BeakBackColorProperty);
            }
            set {
                SetValue(ToolTipVisualStyleInfoStore.BeakBackColorProperty, value);
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Makes the copy.
        /// </summary>
        /// <param name="newOwner">The new owner.</param>
        /// <param name="sip">The sip.</param>
        /// <returns></returns>
        public override IStyleInfoSubObject MakeCopy(StyleInfoBase newOwner, StyleInfoProperty sip) {
            // Clones the store so the copy and the original keep separate values, and gives the
            // copy an identity owned by the new owner.
            return new ToolTipVisualStyle(newOwner.CreateSubObjectIdentity(sip), (ToolTipVisualStyleInfoStore)this.Store.Clone());
        }

        /// <summary>
        /// Creates the sub object identity.
        /// </summary>
        /// <param name="sip">The sip.</param>
        /// <returns></returns>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip) {
            // Identity for nested sub-objects registered under this style.
            return new ToolTipVisualStyleInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <returns></returns>
        protected override StyleInfoBase GetDefaultStyle(){
            // Source of values for properties left unset on this instance.
            return ToolTipVisualStyle.Default;
        }

        /// <summary>
        /// Designer serialization hooks for properties that carry no DefaultValue attribute: a
        /// value is persisted only when it was set on this instance.
        /// </summary>
        private bool ShouldSerializeFont(){
            return HasValue(ToolTipVisualStyleInfoStore.FontProperty);
        }

        private bool ShouldSerializeGradientBrush(){
            return HasValue(ToolTipVisualStyleInfoStore.GradientBrushProperty);
        }

        private bool ShouldSerializeImageSize(){
            return HasValue(ToolTipVisualStyleInfoStore.ImageSizeProperty);
        }

        private bool ShouldSerializeSeparatorPattern(){
            return HasValue(ToolTipVisualStyleInfoStore.SeparatorPatternProperty);
        }

        #endregion
    }

    /// <summary>
    /// Class ToolTipVisualStyleInfoSubObjectIdentity
    /// </summary>
    public class ToolTipVisualStyleInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolTipVisualStyleInfoSubObjectIdentity"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="sip">The sip.</param>
        public ToolTipVisualStyleInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip) : base(owner, sip) { }
    }
}
