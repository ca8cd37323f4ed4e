using System.ComponentModel;
using Syncfusion.Styles;
using System.Drawing;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ToolStripDropDownStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripDropDownStyleInfo"/> class.
        /// </summary>
        public ToolStripDropDownStyleInfo()
            : base(new ToolStripDropDownStyleInfoStore())
        {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripDropDownStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public ToolStripDropDownStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new ToolStripDropDownStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripDropDownStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public ToolStripDropDownStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {

        }

        /// <summary>
        /// Single shared default, built lazily. GetDefaultStyle returns it for every drop-down
        /// style object.
        /// </summary>
        private static ToolStripDropDownStyleInfo defaultStyle;

        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <value>The default style.</value>
        public static ToolStripDropDownStyleInfo DefaultStyle
        {
            get
            {
                // Created once and never rebuilt. A change made to this instance applies to every
                // style that relies on defaults.
                if (defaultStyle == null)
                {
                    defaultStyle = new ToolStripDropDownStyleInfo();
                    // BackColor and BorderColor have the same default, so by default the border
                    // cannot be told apart from the background.
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.HoverItemBackColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.DisabledItemBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#FFFFFF");
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Specifies the DropDown background color of the ToolStripEx.
        /// </summary>
        [ThemeStudioAttribute]
        [Description("Specifies the DropDown background color of the ToolStripEx.")]
        public Color BackColor
        {
            get
            {
                return (Color)GetValue(ToolStripDropDownStyleInfoStore.BackColorProperty);
            }
            set
            {
                SetValue(ToolStripDropDownStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the DropDown border color of the ToolStripEx.
        /// </summary>
        [ThemeStudioAttribute]
        [Description("Specifies the DropDown border color of the ToolStripEx.")]
        public Color BorderColor
        {
            get
            {
                return (Color)GetValue(ToolStripDropDownStyleInfoStore.BorderColorProperty);
            }
            set
            {
                SetValue(ToolStripDropDownStyleInfoStore.BorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the Hover Back color of Items in the DropDown of ToolStripEx.
        /// </summary>
        [ThemeStudioAttribute]
        [Description("Specifies the Hover Back color of Items in the DropDown of ToolStripEx.")]
        public Color HoverItemBackColor
        {
            get
            {
                return (Color)GetValue(ToolStripDropDownStyleInfoStore.HoverItemBackColorProperty);
            }
            set
            {
                SetValue(ToolStripDropDownStyleInfoStore.HoverItemBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the disabled Back color of Items in the DropDown of the ToolStripEx.
        /// </summary>
        [ThemeStudioAttribute]
        [Description("Specifies the disabled Back color of Items in the DropDown of the ToolStripEx.")]
        public Color DisabledItemBackColor
        {
            get
            {
                return (Color)GetValue(ToolStripDropDownStyleInfoStore.DisabledItemBackColorProperty);
            }
            set
            {
                SetValue(ToolStripDropDownStyleInfoStore.DisabledItemBackColorProperty, value);
            }
        }

        /// <summary>
        /// Colors that are not set locally are read from DefaultStyle.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        /// <summary>
        /// Each ShouldSerialize method saves a color only when it is set in this object's store.
        /// Values coming from DefaultStyle are not written.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(ToolStripDropDownStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(ToolStripDropDownStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeHoverItemBackColor()
        {
            return Store.HasValue(ToolStripDropDownStyleInfoStore.HoverItemBackColorProperty);
        }

        private bool ShouldSerializeDisabledItemBackColor()
        {
            return Store.HasValue(ToolStripDropDownStyleInfoStore.DisabledItemBackColorProperty);
        }
    }
}
