using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms  ;
using System.Drawing;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms;
using Syncfusion.WinForms.Theme;


namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Hold the font listbox style information
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FontListBoxVisualStyle:VisualStyleBase
    {

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FontListBoxVisualStyle"/> class.
        /// </summary>
        public FontListBoxVisualStyle()
            : base(new FontListBoxStyleInfoStore())
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="FontListBoxVisualStyle"/> class.
        /// </summary>
        /// <param name="store">The store.</param>
        public FontListBoxVisualStyle(FontListBoxStyleInfoStore store)
            : base(store)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="FontListBoxVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public FontListBoxVisualStyle(FontListBoxStyleInfoIdentity identity)
            : base(identity, new FontListBoxStyleInfoStore())
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="FontListBoxVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public FontListBoxVisualStyle(FontListBoxStyleInfoIdentity identity, StyleInfoStore store)
            : base(identity, store)
        { }
        #endregion

        #region prop

        /// <summary>
        /// Lazily built shared default that BackColor, BorderColor and ListItemStyle fall back to
        /// when not set on an instance.
        /// </summary>
        private static FontListBoxVisualStyle defaultStyle;

        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <value>The default style.</value>
        public static FontListBoxVisualStyle DefaultStyle
        {
            get
            {
                // Not locked; concurrent first access may build more than one instance.
                if (defaultStyle == null)
                {
                    defaultStyle = new FontListBoxVisualStyle();
                    // "#FFFFFF" parses to opaque white.
                    defaultStyle.BackColor =  System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.BorderColor = System.Drawing.ColorTranslator.FromHtml("#ABABAB");
                    // The list item default is a shared instance, not a copy.
                    defaultStyle.ListItemStyle = ListItemStyleInfo.DefaultStyle;
                }

                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the border color of the FontListBox.
        /// </summary>
        /// <value>The border color of the FontListBox.</value>
        [Description("Specifies the border color of FontListBox.")]
        [ThemeStudio]
        public System.Drawing.Color BorderColor
        {
            get
            {
                return (Color)GetValue(FontListBoxStyleInfoStore.BorderColorProperty);
            }
            set
            {
                SetValue(FontListBoxStyleInfoStore.BorderColorProperty, value);
            }
        }


        /// <summary>
        /// Gets or sets the back color on the font list box.
        /// </summary>
        /// <value>The color of the back.</value>
        [Description("Specifies the back color of FontListBox.")]
        [ThemeStudio]
        public Color BackColor
        {
            get
            {
                return (Color)GetValue(FontListBoxStyleInfoStore.BackColorProperty);
            }
            set
            {
                SetValue(FontListBoxStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the font list item style.
        /// </summary>
        /// <value>The list item style.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public ListItemStyleInfo ListItemStyle
        {
            get
            {
                return (ListItemStyleInfo)GetValue(FontListBoxStyleInfoStore.ListItemStyleProperty);
            }
            set
            {
                SetValue(FontListBoxStyleInfoStore.ListItemStyleProperty, value);
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// Return the FontListBoxIdenity object
        /// </summary>
        /// <param name="sip">The sip.</param>
        /// <returns></returns>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            return new FontListBoxInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <returns></returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Unset values resolve through the shared DefaultStyle.
            return DefaultStyle;
        }

        /// <summary>
        /// Shoulds the serialize border color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeBorderColor()
        {
            // Only values set on this instance are written by the designer.
            return Store.HasValue(FontListBoxStyleInfoStore.BorderColorProperty);
        }

        /// <summary>
        /// Shoulds the serialize back color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(FontListBoxStyleInfoStore.BackColorProperty);
        }

        /// <summary>
        /// Shoulds the serialize list item style.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeListItemStyle()
        {
            return Store.HasValue(FontListBoxStyleInfoStore.ListItemStyleProperty);
        }

        #endregion
    }
}
