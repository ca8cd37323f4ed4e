/*
 * Defines the tab style of a tabbed form as a TabStyleInfo whose default values come from one
 * shared instance. On first read, DefaultStyle fills that instance with back, fore and border
 * colors and with fonts for active, inactive and hovered tabs. It also sets colors for the tab
 * close button in its normal, hover and pressed states. GetDefaultStyle returns that same instance
 * to the style base class.
 */
using System.ComponentModel;
using System.Drawing;

using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TabbedFormStyleInfo : TabStyleInfo
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="TabbedFormStyleInfo"/> class.
        /// </summary>
        public TabbedFormStyleInfo() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TabbedFormStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public TabbedFormStyleInfo(StyleInfoSubObjectIdentity identity) : base(identity, new TabStyleInfoStore()) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TabbedFormStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public TabbedFormStyleInfo(StyleInfoSubObjectIdentity identity, TabStyleInfoStore store)
            : base(identity, store) { }
        #endregion

        #region Default Style
        /// <summary>
        /// Cache behind DefaultStyle; it stays null until the first read.
        /// </summary>
        private static TabbedFormStyleInfo defaultStyle = null;
        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <value>
        /// The default style.
        /// </value>
        public static TabbedFormStyleInfo DefaultStyle
        {
            get
            {
                // Later reads skip this block and return the same object, including its two Font
                // objects, which are created once and then shared.
                if (defaultStyle == null)
                {
                    defaultStyle = new TabbedFormStyleInfo();

                    defaultStyle.ActiveBackColor = ColorTranslator.FromHtml("#0078D7");
                    defaultStyle.ActiveForeColor = ColorTranslator.FromHtml("#FFFFFF");
                    // Active and inactive tabs get the same face and the same 8.25-point size,
                    // held in two separate Font objects.
                    defaultStyle.ActiveFont = new Font("Microsoft Sans Serif", 8.25F);
                    defaultStyle.InactiveBackColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.InactiveForeColor = ColorTranslator.FromHtml("#6D6D6D");
                    defaultStyle.InactiveFont = new Font("Microsoft Sans Serif", 8.25F);
                    // The close button uses one back color value for the active, pressed and
                    // inactive cases. Its fore colors also share one value, except for
                    // ActiveCloseButtonForeColor.
                    defaultStyle.ActiveCloseButtonBackColor = ColorTranslator.FromHtml("#A6D8FF");
                    defaultStyle.HoverActiveCloseButtonForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.PressedCloseButtonForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.ActiveCloseButtonForeColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.PressedCloseButtonBackColor = ColorTranslator.FromHtml("#A6D8FF");
                    defaultStyle.InactiveCloseButtonForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.HoverInactiveCloseButtonForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.InactiveCloseButtonBackColor = ColorTranslator.FromHtml("#A6D8FF");
                    // The border color is the same whether or not the active tab is hovered.
                    defaultStyle.ActiveBorderColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.HoverActiveBorderColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.HoverActiveForeColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.HoverInactiveForeColor = ColorTranslator.FromHtml("#0078D7");
                }
                return defaultStyle;
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// Returns the cached DefaultStyle and builds it first if needed.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }
        #endregion
    }
}
