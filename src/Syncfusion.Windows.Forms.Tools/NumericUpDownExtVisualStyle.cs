/*
 * Defines the themed appearance settings of a NumericUpDownExt: a font plus back, fore and border
 * colors for the field and for the up-down part, varying by state. Every property reads and writes
 * a slot in a NumericUpDownExtInfoStore, keyed by that store's static StyleInfoProperty fields. A
 * lazily built, shared DefaultStyle holds the theme's base values and is handed to the base class
 * through GetDefaultStyle. CreateSubObjectIdentity ties sub objects to this style. The private
 * ShouldSerialize methods let the designer write out only values held in this style's own store.
 */
using System.Drawing;
using System.ComponentModel;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    // Visual style class for NumericUpDownExt
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class NumericUpDownExtVisualStyle : Syncfusion.Styles.VisualStyleBase
    {
        #region Constructor

        /// <summary>
        /// Constructor for the NumericUpDownExtVisualStyle
        /// </summary>
        public NumericUpDownExtVisualStyle()
            : base(new NumericUpDownExtInfoStore())
        {
        }

        /// <summary>
        /// Constructor for the NumericUpDownExtVisualStyle
        /// </summary>
        /// <param name="store">NumericUpDownExtStore</param>
        public NumericUpDownExtVisualStyle(NumericUpDownExtInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Constructor for the NumericUpDownExtVisualStyle
        /// </summary>
        /// <param name="identity">UpDown Style Info Identity</param>
        public NumericUpDownExtVisualStyle(NumericUpDownExtStyleInfoIdentity identity)
            : base(identity, new NumericUpDownExtInfoStore())
        {
        }

        // Constructor for the NumericUpDownExtVisualStyle
        public NumericUpDownExtVisualStyle(NumericUpDownExtStyleInfoIdentity numericUpDownExtStyleInfoIdentity, NumericUpDownExtInfoStore numericUpDownExtInfoStore)
              : base(numericUpDownExtStyleInfoIdentity, numericUpDownExtInfoStore)
        {
        }

        /// <summary>
        /// Backing field for DefaultStyle; it is null until the first read.
        /// </summary>
        private static NumericUpDownExtVisualStyle defaultstyle;
        /// <summary>
        /// Hides the base DefaultStyle with one of this type. It is built on the first read and the
        /// same instance is returned afterwards, so a change made to it is seen by every caller.
        /// </summary>
        public static new NumericUpDownExtVisualStyle DefaultStyle
        {
            get
            {
                if (defaultstyle == null)
                {
                    // The parameterless constructor gives the default its own new
                    // NumericUpDownExtInfoStore, and each assignment below writes into that store.
                    defaultstyle = new NumericUpDownExtVisualStyle();
                    // A Font size of 11 with no unit argument is measured in points.
                    defaultstyle.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular);
                    // FromHtml reads #RRGGBB as hex and returns a fully opaque color. For example,
                    // #FFFFFF gives R=255, G=255, B=255, and #444444 below gives 68, 68, 68.
                    defaultstyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultstyle.DisabledBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultstyle.ForeColor = ColorTranslator.FromHtml("#444444");
                    defaultstyle.DisabledForeColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultstyle.BorderColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultstyle.HoverBorderColor = ColorTranslator.FromHtml("#71afe5");
                    defaultstyle.PressedBorderColor = ColorTranslator.FromHtml("#0078d4");
                    defaultstyle.FocusedBorderColor = ColorTranslator.FromHtml("#0078d4");
                    defaultstyle.DisabledBorderColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultstyle.UpDownBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultstyle.PressedUpDownBackColor = ColorTranslator.FromHtml("#c7e0f4");
                    defaultstyle.HoverUpDownBackColor = ColorTranslator.FromHtml("#deecf9");
                    defaultstyle.DisabledUpDownBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultstyle.UpDownForeColor = ColorTranslator.FromHtml("#6D6D6D");
                    defaultstyle.PressedUpDownForeColor = ColorTranslator.FromHtml("#444444");
                    defaultstyle.HoverUpDownForeColor = ColorTranslator.FromHtml("#6D6D6D");
                    defaultstyle.DisabledUpDownForeColor = ColorTranslator.FromHtml("#D2D2D2");
                }
                return defaultstyle;
            }
        }

        #endregion

        #region Style Properties

        [Description("Specifies the Font of the NumericUpDownExt.")]
        public Font Font
        {
            get 
            {
                // When FontHelper allows a family override and supplies a family, the stored
                // font's size and style are kept but its family is replaced. For example, a stored
                // 11 pt Regular font comes back as 11 pt Regular in FontHelper.FontFamily.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    // This branch builds a new Font object on every read, and it fetches the
                    // stored value twice, once for Size and once for Style.
                    return new Font(FontHelper.FontFamily, (this.GetValue(NumericUpDownExtInfoStore.FontProperty) as Font).Size, (this.GetValue(NumericUpDownExtInfoStore.FontProperty) as Font).Style);
                }
                // Without an override, the stored value is returned as it is.
                return (Font)this.GetValue(NumericUpDownExtInfoStore.FontProperty);
            }
            // The setter always stores the font it is given; the family override applies only when
            // reading.
            set { this.SetValue(NumericUpDownExtInfoStore.FontProperty, value); }
        }

        [Description("Specifies the back color of the NumericUpDownExt.")]
        public Color BackColor
        {
            // Every color property below follows this pattern: GetValue with the matching key from
            // NumericUpDownExtInfoStore, unboxed to Color, and SetValue with the same key. Getter
            // and setter must use the same key, or writes would land in a slot the getter never
            // reads.
            get { return (Color)this.GetValue(NumericUpDownExtInfoStore.BackColorProperty); }
            set { this.SetValue(NumericUpDownExtInfoStore.BackColorProperty, value); }
        }

        [Description("Specifies the disabled back color of the NumericUpDownExt.")]
        public Color DisabledBackColor
        {
            get { return (Color)this.GetValue(NumericUpDownExtInfoStore.DisabledBackColorProperty); }
            set { this.SetValue(NumericUpDownExtInfoStore.DisabledBackColorProperty, value); }
        }

        [Description("Specifies the fore color of the NumericUpDownExt.")]
        public Color ForeColor
        {
            get { return (Color)this.GetValue(NumericUpDownExtInfoStore.ForeColorProperty); }
            set { this.SetValue(NumericUpDownExtInfoStore.ForeColorProperty, value); }
        }

        [Description("Specifies the disabled fore color of the NumericUpDownExt.")]
        public Color DisabledForeColor
        {
            get { return (Color)this.GetValue(NumericUpDownExtInfoStore.DisabledForeColorProperty); }
            set { this.SetValue(NumericUpDownExtInfoStore.DisabledForeColorProperty, value); }
        }
        
        [Description("Specifies the border color of the NumericUpDownExt.")]
        public Color BorderColor
        {
            get {return (Color)this.GetValue(NumericUpDownExtInfoStore.BorderColorProperty); }
            set { this.SetValue(NumericUpDownExtInfoStore.BorderColorProperty, value); }
        }

        [Description("Specifies the hover border color of the NumericUpDownExt.")]
        public Color HoverBorderColor
        {
            get { return (Color)this.GetValue(NumericUpDownExtInfoStore.HoverBorderColorProperty); }
            set { this.SetValue(NumericUpDownExtInfoStore.HoverBorderColorProperty, value); }
        }

        [Description("Specifies the pressed border color of the NumericUpDownExt.")]
        public Color PressedBorderColor
        {
            get { return (Color)this.GetValue(NumericUpDownExtInfoStore.PressedBorderColorProperty); }
            set { this.SetValue(NumericUpDownExtInfoStore.PressedBorderColorProperty, value); }
        }

        [Description("Specifies the focus border color of the NumericUpDownExt.")]
        public Color FocusedBorderColor
        {
            get { return (Color)this.GetValue(NumericUpDownExtInfoStore.FocusedBorderColorProperty); }
            set { this.SetValue(NumericUpDownExtInfoStore.FocusedBorderColorProperty, value); }
        }

        [Description("Specifies the disabled border color of the NumericUpDownExt.")]
        public Color DisabledBorderColor
        {
            get { return (Color)this.GetValue(NumericUpDownExtInfoStore.DisabledBorderColorProperty); }
            set { this.SetValue(NumericUpDownExtInfoStore.DisabledBorderColorProperty, value); }
        }

        [Description("Specifies the upDown back color of the NumericUpDownExt.")]
        public Color UpDownBackColor
        {
            // The up-down colors have keys separate from the field colors, so UpDownBackColor and
            // BackColor can hold different values.
            get { return (Color)this.GetValue(NumericUpDownExtInfoStore.UpDownBackColorProperty); }
            set { this.SetValue(NumericUpDownExtInfoStore.UpDownBackColorProperty, value); }
        }

        [Description("Specifies the upDown hover back color of the NumericUpDownExt.")]
        public Color HoverUpDownBackColor
        {
            get { return (Color)this.GetValue(NumericUpDownExtInfoStore.HoverUpDownBackColorProperty); }
            set { this.SetValue(NumericUpDownExtInfoStore.HoverUpDownBackColorProperty, value); }
        }

        [Description("Specifies the upDown pressed back color of the NumericUpDownExt.")]
        public Color PressedUpDownBackColor
        {
            get { return (Color)this.GetValue(NumericUpDownExtInfoStore.PressedUpDownBackColorProperty); }
            set { this.SetValue(NumericUpDownExtInfoStore.PressedUpDownBackColorProperty, value); }
        }

        [Description("Specifies the upDown disabled back color of the NumericUpDownExt.")]
        public Color DisabledUpDownBackColor
        {
            get { return (Color)this.GetValue(NumericUpDownExtInfoStore.DisabledUpDownBackColorProperty); }
            set { this.SetValue(NumericUpDownExtInfoStore.DisabledUpDownBackColorProperty, value); }
        }

        [Description("Specifies the upDown fore color of the NumericUpDownExt.")]
        public Color UpDownForeColor
        {
            get { return (Color)this.GetValue(NumericUpDownExtInfoStore.UpDownForeColorProperty); }
            set { this.SetValue(NumericUpDownExtInfoStore.UpDownForeColorProperty, value); }
        }

        [Description("Specifies the upDown hover fore color of the NumericUpDownExt.")]
        public Color HoverUpDownForeColor
        {
            get { return (Color)this.GetValue(NumericUpDownExtInfoStore.HoverUpDownForeColorProperty); }
            set { this.SetValue(NumericUpDownExtInfoStore.HoverUpDownForeColorProperty, value); }
        }

        [Description("Specifies the upDown pressed fore color of the NumericUpDownExt.")]
        public Color PressedUpDownForeColor
        {
            get { return (Color)this.GetValue(NumericUpDownExtInfoStore.PressedUpDownForeColorProperty); }
            set { this.SetValue(NumericUpDownExtInfoStore.PressedUpDownForeColorProperty, value); }
        }

        [Description("Specifies the upDown disabled fore color of the NumericUpDownExt.")]
        public Color DisabledUpDownForeColor
        {
            get { return (Color)this.GetValue(NumericUpDownExtInfoStore.DisabledUpDownForeColorProperty); }
            set { this.SetValue(NumericUpDownExtInfoStore.DisabledUpDownForeColorProperty, value); }
        }
        
        #endregion

        #region Override Methods
        /// <summary>
        /// Gives the base class the shared DefaultStyle, building it first if it has not been read
        /// yet.
        /// </summary>
        protected override Styles.StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        /// <summary>
        /// Each sub object identity it returns is owned by this style and tied to the given
        /// property.
        /// </summary>
        public override Styles.StyleInfoSubObjectIdentity CreateSubObjectIdentity(Styles.StyleInfoProperty sip)
        {
            return new NumericUpDownExtInfoSubObjectIdentity(this, sip);
        }

        #endregion

        #region ShoutSerialize Methods

        /// <summary>
        /// The Windows Forms designer finds private ShouldSerialize methods by name through
        /// reflection. Returning false keeps the property out of generated code and shows it as not
        /// modified in the property grid.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            // HasValue looks only at this style's own store, so a value set on this instance is
            // serialized and an unset one is not.
            return this.Store.HasValue(NumericUpDownExtInfoStore.FontProperty);
        }
        
        private bool ShouldSerializeBorderColor()
        {
            return this.Store.HasValue(NumericUpDownExtInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeHoverBorderColor()
        {
            return this.Store.HasValue(NumericUpDownExtInfoStore.HoverBorderColorProperty);
        }

        private bool ShouldSerializePressedBorderColor()
        {
            return this.Store.HasValue(NumericUpDownExtInfoStore.PressedBorderColorProperty);
        }

        private bool ShouldSerializeFocusedBorderColor()
        {
            return this.Store.HasValue(NumericUpDownExtInfoStore.FocusedBorderColorProperty);
        }

        private bool ShouldSerializeDisabledBorderColor()
        {
            return this.Store.HasValue(NumericUpDownExtInfoStore.DisabledBorderColorProperty);
        }

        /// <summary>
        /// Each method below tests the key of its own property. The part of the method name after
        /// ShouldSerialize must match the property name for the designer to find it.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return this.Store.HasValue(NumericUpDownExtInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeDisabledBackColor()
        {
            return this.Store.HasValue(NumericUpDownExtInfoStore.DisabledBackColorProperty);
        }

        private bool ShouldSerializeHoverBackColor()
        {
            return this.Store.HasValue(NumericUpDownExtInfoStore.HoverBackColorProperty);
        }

        private bool ShouldSerializePressedBackColor()
        {
            return this.Store.HasValue(NumericUpDownExtInfoStore.PressedBackColorProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return this.Store.HasValue(NumericUpDownExtInfoStore.ForeColorProperty);
        }

        private bool ShouldSerializeDisabledForeColor()
        {
            return this.Store.HasValue(NumericUpDownExtInfoStore.DisabledForeColorProperty);
        }

        /// <summary>
        /// The up-down keys follow the same rule, so only up-down colors assigned on this instance
        /// are written out.
        /// </summary>
        private bool ShouldSerializeUpDownBackColor()
        {
            return this.Store.HasValue(NumericUpDownExtInfoStore.UpDownBackColorProperty);
        }

        private bool ShouldSerializeDisabledUpDownBackColor()
        {
            return this.Store.HasValue(NumericUpDownExtInfoStore.DisabledUpDownBackColorProperty);
        }

        private bool ShouldSerializeHoverUpDownBackColor()
        {
            return this.Store.HasValue(NumericUpDownExtInfoStore.HoverUpDownBackColorProperty);
        }

        private bool ShouldSerializePressedUpDownBackColor()
        {
            return this.Store.HasValue(NumericUpDownExtInfoStore.PressedUpDownBackColorProperty);
        }

        private bool ShouldSerializeUpDownForeColor()
        {
            return this.Store.HasValue(NumericUpDownExtInfoStore.UpDownForeColorProperty);
        }

        private bool ShouldSerializeDisabledUpDownForeColor()
        {
            return this.Store.HasValue(NumericUpDownExtInfoStore.DisabledUpDownForeColorProperty);
        }

        private bool ShouldSerializeHoverUpDownForeColor()
        {
            return this.Store.HasValue(NumericUpDownExtInfoStore.HoverUpDownForeColorProperty);
        }

        /// <summary>
        /// This is the last of the checks. A new style property needs both a key in
        /// NumericUpDownExtInfoStore and a matching method here to be written out only when it is
        /// set.
        /// </summary>
        private bool ShouldSerializePressedUpDownForeColor()
        {
            return this.Store.HasValue(NumericUpDownExtInfoStore.PressedUpDownForeColorProperty);
        }

        #endregion
    }
}
