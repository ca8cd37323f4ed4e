using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;
namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Holds the theme settings for TextBoxExt in a TextBoxExtStyleInfoStore. The
    /// ExpandableObjectConverter lets a property grid show the style as an expandable node with
    /// each setting as a child row.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TextBoxExtVisualStyle : VisualStyleBase
    {
        //Private Variables
        private static TextBoxExtVisualStyle defaultStyle = null;

        //Constructors

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TextBoxExtVisualStyle"/> class
        /// </summary>
        public TextBoxExtVisualStyle()
            : base(new TextBoxExtStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TextBoxExtVisualStyle"/> class
        /// </summary>
        /// <param name="store">The TextBoxExtStyleInfoStore.</param>
        public TextBoxExtVisualStyle(TextBoxExtStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TextBoxExtVisualStyle"/> class
        /// </summary>
        /// <param name="identity">The TextBoxExtStyleInfoIdentity.</param>
        public TextBoxExtVisualStyle(TextBoxExtStyleInfoIdentity identity)
            : base(identity, new TextBoxExtStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TextBoxExtVisualStyle"/> class
        /// </summary>
        /// <param name="identity">The TextBoxExtStyleInfoIdentity</param>
        /// <param name="store">The TextBoxExtStyleInfoStore</param>
        public TextBoxExtVisualStyle(TextBoxExtStyleInfoIdentity identity, TextBoxExtStyleInfoStore store)
            : base(identity, store)
        {
        }

        #endregion


        /// <summary>
        /// Gets the default visual style of the TextBoxExt.
        /// </summary>
        /// <value>The default visual style of the TextBoxExt.</value>
        public static TextBoxExtVisualStyle DefaultStyle
        {
            get
            {
                // Built once, on the first read, and then shared. Every caller gets this same
                // object, so changing a property on DefaultStyle changes the defaults for every
                // style that falls back to it.
                if (defaultStyle == null)
                {
                    // The defaults below go through the normal setters, so they are stored as
                    // explicitly set values on this instance. This instance's ShouldSerialize
                    // methods therefore report them as set.
                    defaultStyle = new TextBoxExtVisualStyle();
                    defaultStyle.BackColor = Color.White;
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.FocusedBorderColor = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.DisabledBorderColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.HoverBorderColor = ColorTranslator.FromHtml("#71afe5");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.DisabledForeColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.CornerRadius = 0;
                    defaultStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Specifies the Font of the TextBoxExt.
        /// </summary>
        /// <value>The Font of the TextBoxExt.</value>
        [Description("Specifies the Font of the TextBoxExt.")]
        public Font Font
        {
            get
            {

                // When FontHelper allows a family override, the family comes from FontHelper and
                // only the size and style come from the stored font. A new Font is built on every
                // read, so two reads never return the same object. The stored value must be a
                // Font: otherwise the cast yields null and reading Size throws
                // NullReferenceException.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    return new Font(FontHelper.FontFamily, (GetValue(TextBoxExtStyleInfoStore.FontProperty) as Font).Size,
               (GetValue(TextBoxExtStyleInfoStore.FontProperty) as Font).Style);

                }
                else
                {
                    // Returns the stored Font object itself, whereas the branch above returns a
                    // fresh Font.
                    return (Font)GetValue(TextBoxExtStyleInfoStore.FontProperty);
                }
            }
            set
            {
                SetValue(TextBoxExtStyleInfoStore.FontProperty, value);
            }
        }


        /// <summary>
        /// Specifies the corner radius of the TextBoxExt.
        /// </summary>
        /// <value>The corner radius of the TextBoxExt.</value>
        [Description("Specifies the corner radius of the TextBoxExt.")]
        [ThemeStudio()]
        public int CornerRadius
        {
            get
            {
                // This unboxing cast needs a boxed int. A null value throws
                // NullReferenceException, and a value of another type throws InvalidCastException.
                return (int)GetValue(TextBoxExtStyleInfoStore.CornerRadiusProperty);
            }
            set
            {
                SetValue(TextBoxExtStyleInfoStore.CornerRadiusProperty, value);
            }
        }

        /// <summary>
        /// Specifies the back color of the TextBoxExt.
        /// </summary>
        /// <value>The back color of the TextBoxExt.</value>
        [Description("Specifies the back color of the TextBoxExt.")]
        [ThemeStudio()]
        public Color BackColor
        {
            get
            {
                // The same unboxing rule applies to every colour property: the stored value must
                // be a boxed Color.
                return (Color)GetValue(TextBoxExtStyleInfoStore.BackColorProperty);
            }
            set
            {
                SetValue(TextBoxExtStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the disabled back color of the TextBoxExt.
        /// </summary>
        /// <value>The disabled back color of the TextBoxExt.</value>
        [Description("Specifies the disabled back color of the TextBoxExt.")]
        [ThemeStudio()]
        public Color DisabledBackColor
        {
            get
            {
                return (Color)GetValue(TextBoxExtStyleInfoStore.DisabledBackColorProperty);
            }
            set
            {
                SetValue(TextBoxExtStyleInfoStore.DisabledBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the fore color of the TextBoxExt.
        /// </summary>
        /// <value>The fore color of the TextBoxExt.</value>
        [Description("Specifies the fore color of the TextBoxExt.")]
        [ThemeStudio()]
        public Color ForeColor
        {
            get
            {
                return (Color)GetValue(TextBoxExtStyleInfoStore.ForeColorProperty);
            }
            set
            {
                SetValue(TextBoxExtStyleInfoStore.ForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the disabled fore color of the TextBoxExt.
        /// </summary>
        /// <value>The disabled fore color of the TextBoxExt.</value>
        [Description("Specifies the disabled fore color of the TextBoxExt.")]
        [ThemeStudio()]
        public Color DisabledForeColor
        {
            get
            {
                return (Color)GetValue(TextBoxExtStyleInfoStore.DisabledForeColorProperty);
            }
            set
            {
                SetValue(TextBoxExtStyleInfoStore.DisabledForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the border color of the TextBoxExt.
        /// </summary>
        /// <value>The border color of the TextBoxExt.</value>
        [Description("Specifies the border color of the TextBoxExt.")]
        [ThemeStudio()]
        public Color BorderColor
        {
            get
            {
                return (Color)GetValue(TextBoxExtStyleInfoStore.BorderColorProperty);
            }
            set
            {
                SetValue(TextBoxExtStyleInfoStore.BorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the focussed border color of the TextBoxExt.
        /// </summary>
        /// <value>The focussed border color of the TextBoxExt.</value>
        [Description("Specifies the focussed border color of the TextBoxExt.")]
        [ThemeStudio()]
        public Color FocusedBorderColor
        {
            get
            {
                return (Color)GetValue(TextBoxExtStyleInfoStore.FocusedBorderColorProperty);
            }
            set
            {
                SetValue(TextBoxExtStyleInfoStore.FocusedBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the disabled border color of the TextBoxExt.
        /// </summary>
        /// <value>The disabled border color of the TextBoxExt.</value>
        [Description("Specifies the disabled border color of the TextBoxExt.")]
        [ThemeStudio()]
        public Color DisabledBorderColor
        {
            get
            {
                return (Color)GetValue(TextBoxExtStyleInfoStore.DisabledBorderColorProperty);
            }
            set
            {
                SetValue(TextBoxExtStyleInfoStore.DisabledBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the hover border color of the TextBoxExt.
        /// </summary>
        /// <value>The hover border color of the TextBoxExt.</value>
        [Description("Specifies the hover border color of the TextBoxExt.")]
        [ThemeStudio()]
        public Color HoverBorderColor
        {
            get
            {
                return (Color)GetValue(TextBoxExtStyleInfoStore.HoverBorderColorProperty);
            }
            set
            {
                SetValue(TextBoxExtStyleInfoStore.HoverBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <returns>The default style.</returns>
		protected override StyleInfoBase GetDefaultStyle()
        {
            // Returns the shared instance rather than a copy, so the base class gets the same
            // object on every call.
            return DefaultStyle;
        }

        /// <summary>
        /// Creates the sub object identity.
        /// </summary>
        /// <param name="sip">The SIP.</param>
        /// <returns>The TextBoxExtInfoSubObjectIdentity</returns>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            return new TextBoxExtInfoSubObjectIdentity(this, sip);
        }

        #region ShouldSerialize Methods

        /// <summary>
        /// The Windows Forms designer serializer and PropertyGrid find these methods by name
        /// through reflection, even though they are private. Renaming a property without renaming
        /// its ShouldSerialize method breaks the match. Each method returns true only when this
        /// store holds an explicit value, so values that come from DefaultStyle are not written
        /// out.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            return Store.HasValue(TextBoxExtStyleInfoStore.FontProperty);
        }

        private bool ShouldSerializeCornerRadius()
        {
            return Store.HasValue(TextBoxExtStyleInfoStore.CornerRadiusProperty);
        }

        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(TextBoxExtStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeDisabledBackColor()
        {
            return Store.HasValue(TextBoxExtStyleInfoStore.DisabledBackColorProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return Store.HasValue(TextBoxExtStyleInfoStore.ForeColorProperty);
        }

        private bool ShouldSerializeDisabledForeColor()
        {
            return Store.HasValue(TextBoxExtStyleInfoStore.DisabledForeColorProperty);
        }

        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(TextBoxExtStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeFocusedBorderColor()
        {
            return Store.HasValue(TextBoxExtStyleInfoStore.FocusedBorderColorProperty);
        }

        private bool ShouldSerializeDisabledBorderColor()
        {
            return Store.HasValue(TextBoxExtStyleInfoStore.DisabledBorderColorProperty);
        }

        private bool ShouldSerializeHoverBorderColor()
        {
            return Store.HasValue(TextBoxExtStyleInfoStore.HoverBorderColorProperty);
        }

        #endregion
    }
}
