using System.ComponentModel;
using Syncfusion.Styles;
using System.Drawing;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ToolStripComboBoxExStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripComboBoxExStyleInfo"/> class.
        /// </summary>
        public ToolStripComboBoxExStyleInfo()
            : base(new ToolStripComboBoxExStyleInfoStore())
        {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripComboBoxExStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public ToolStripComboBoxExStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new ToolStripComboBoxExStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripComboBoxExStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public ToolStripComboBoxExStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {

        }

        /// <summary>
        /// Shared default instance, created once on first read. GetDefaultStyle returns it for
        /// every combo box style.
        /// </summary>
        private static ToolStripComboBoxExStyleInfo defaultStyle;

        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <value>The default style.</value>
        public static ToolStripComboBoxExStyleInfo DefaultStyle
        {
            get
            {
                // Not rebuilt after the first access. Changing BorderColor or HoverBorderColor on
                // this object changes the default everywhere no value is set locally.
                if (defaultStyle == null)
                {
                    defaultStyle = new ToolStripComboBoxExStyleInfo();
                    // Both defaults are the same color, so unless a theme sets HoverBorderColor
                    // the border does not change on hover.
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.HoverBorderColor = ColorTranslator.FromHtml("#ABABAB");
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Specifies the border color of combo box in ToolStripEx.
        /// </summary>
        [ThemeStudioAttribute]
        [Description("Specifies the border color of combo box in ToolStripEx.")]
        public Color BorderColor
        {
            get
            {
                return (Color)GetValue(ToolStripComboBoxExStyleInfoStore.BorderColorProperty);
            }
            set
            {
                SetValue(ToolStripComboBoxExStyleInfoStore.BorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the hover border color of combo box in ToolStripEx.
        /// </summary>
        [ThemeStudioAttribute]
        [Description("Specifies the hover border color of combo box in ToolStripEx.")]
        public Color HoverBorderColor
        {
            get
            {
                return (Color)GetValue(ToolStripComboBoxExStyleInfoStore.HoverBorderColorProperty);
            }
            set
            {
                SetValue(ToolStripComboBoxExStyleInfoStore.HoverBorderColorProperty, value);
            }
        }
        /// <summary>
        /// Values not set locally are read from DefaultStyle.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }
        /// <summary>
        /// Only colors set on this object are saved. Defaults are left out so that they remain tied
        /// to DefaultStyle.
        /// </summary>
        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(ToolStripComboBoxExStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeHoverBorderColor()
        {
            return Store.HasValue(ToolStripComboBoxExStyleInfoStore.HoverBorderColorProperty);
        }
    }
}
