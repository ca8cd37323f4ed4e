using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Defines colors for TreeNavigator in Office2016 themes.
    /// </summary>
    internal class TreeNavigatorRenderer
    {
        /// <summary>
        /// Tree navigator Background Color
        /// </summary>
        internal virtual Color TreeNavigatorBackColor
        {
            get
            {
                return Color.White;
            }
        }
        /// <summary>
        /// Tree navigator Border Color
        /// </summary>
        internal virtual Color TreeNavigatorBorderColor
        {
            get { return ColorTranslator.FromHtml("#c5c5c5"); }

        }
        /// <summary>
        /// Tree navigator Header Background Color
        /// </summary>
        internal virtual Color TreeNavigatorHeaderBackColor
        {
            get { return ColorTranslator.FromHtml("#ffffff"); }

        }
        /// <summary>
        /// Tree navigator Header Foreground Color
        /// </summary>
        internal virtual Color TreeNavigatorHeaderForeColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }

        }
        /// <summary>
        /// Tree navigator Item Background Color
        /// </summary>
        internal virtual Color TreeNavigatorItemBackColor
        {
            get { return ColorTranslator.FromHtml("#ffffff"); }

        }
        /// <summary>
        /// Tree navigator Item Foreground Color
        /// </summary>
        internal virtual Color TreeNavigatorItemForeColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }

        }
        /// <summary>
        /// Tree navigator Selected Item Background Color
        /// </summary>
        internal virtual Color TreeNavigatorSelectedItemBackColor
        {
            get { return ColorTranslator.FromHtml("#c5c5c5"); }
        }
        /// <summary>
        /// Tree navigator  Item Hover Color
        /// </summary>
        internal virtual Color TreeNavigatorItemHoverColor
        {
            get { return ColorTranslator.FromHtml("#e6f2fa"); }
        }
        /// <summary>
        /// Tree navigator Item Selected Foreground Color
        /// </summary>
        internal virtual Color TreeNavigatorSelectedItemForeColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }
        }
        /// <summary>
        /// Tree navigator Arrow Color
        /// </summary>
        internal virtual Color TreeNavigatorArrowColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }

        }
        /// <summary>
        /// Tree Navigator Scrollbar background color
        /// </summary>
        internal virtual Color TreeNavigatorScrollBackground
        {
            get { return Color.White; }
        }
        /// <summary>
        /// Tree Navigator Scrollbar Thumb normal color.
        /// </summary>
        internal virtual Color TreeNavigatorScrollThumbNormal
        {
            get { return Color.Gray; }
        }

        /// <summary>
        /// Tree navigator Circle color
        /// </summary>
        internal virtual Color TreeNavigatorCircleColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }
        }
        /// <summary>
        /// Tree navigator Circle Hover Color
        /// </summary>
        internal virtual Color TreeNavigatorCircleHoverColor
        {
            get { return ColorTranslator.FromHtml("#5e5e5e"); }
        }
        /// <summary>
        /// Tree navigator Circle Fill Color
        /// </summary>
        internal virtual Color TreeNavigatorCircleFillColor
        {
            get { return ColorTranslator.FromHtml("#e6f2fa"); }
        }
        /// <summary>
        /// The theme name must match one of the four names exactly, including case. Any other name,
        /// including null, returns null, so callers have to handle a missing colour table.
        /// </summary>
        internal static TreeNavigatorRenderer GetColorTable(string themeName)
        {
            TreeNavigatorRenderer treeNavigatorTheme = null;
            switch (themeName)
            {
                // The Colorful theme uses the base class, so its colours are the defaults defined
                // above.
                case "Office2016Colorful":
                    treeNavigatorTheme = new TreeNavigatorRenderer();
                    break;
                case "Office2016White":
                    // This subclass only restates the white back colour, so every White colour is
                    // the same as Colorful.
                    treeNavigatorTheme = new Office2016WhiteTreeNavigatorRenderer();
                    break;
                case "Office2016DarkGray":
                    treeNavigatorTheme = new Office2016DarkGrayTreeNavigatorRenderer();
                    break;
                case "Office2016Black":
                    treeNavigatorTheme = new Office2016BlackTreeNavigatorRenderer();
                    break;
                default:
                    treeNavigatorTheme = null;
                    break;
            }
            return treeNavigatorTheme;
        }
    }

    /// <summary>
    /// This theme overrides only the back colour, with the same value as the base, and inherits
    /// everything else.
    /// </summary>
    internal class Office2016WhiteTreeNavigatorRenderer : TreeNavigatorRenderer
    {
        internal override Color TreeNavigatorBackColor
        {
            get
            {
                return Color.White;
            }
        }
    }
    /// <summary>
    /// This is a dark theme. Backgrounds are #262626 and text, arrows and circles are white, so
    /// each background override needs a light foreground to go with it.
    /// </summary>
    internal class Office2016BlackTreeNavigatorRenderer : TreeNavigatorRenderer
    {
        internal override Color TreeNavigatorBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#262626");
            }
        }
        /// <summary>
        /// Hover uses the blue accent here instead of the base grey.
        /// </summary>
        internal override Color TreeNavigatorCircleHoverColor
        {
            get { return ColorTranslator.FromHtml("#0173c7"); }
        }
        /// <summary>
        /// Tree navigator Circle Fill Color
        /// </summary>
        internal override Color TreeNavigatorCircleFillColor
        {
            get { return ColorTranslator.FromHtml("#ffffff"); }
        }
        /// <summary>
        /// Tree navigator Border Color
        /// </summary>
        internal override Color TreeNavigatorBorderColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }

        }
        /// <summary>
        /// Tree navigator Header Background Color
        /// </summary>
        internal override Color TreeNavigatorHeaderBackColor
        {
            get { return ColorTranslator.FromHtml("#262626"); }

        }
        /// <summary>
        /// Tree navigator Header Foreground Color
        /// </summary>
        internal override Color TreeNavigatorHeaderForeColor
        {
            get { return ColorTranslator.FromHtml("#ffffff"); }

        }
        /// <summary>
        /// Tree navigator Item Background Color
        /// </summary>
        internal override Color TreeNavigatorItemBackColor
        {
            get { return ColorTranslator.FromHtml("#262626"); }

        }
        /// <summary>
        /// Tree navigator Item Foreground Color
        /// </summary>
        internal override Color TreeNavigatorItemForeColor
        {
            get { return ColorTranslator.FromHtml("#ffffff"); }

        }
        /// <summary>
        /// Tree navigator Selected Item Background Color
        /// </summary>
        internal override Color TreeNavigatorSelectedItemBackColor
        {
            get { return ColorTranslator.FromHtml("#5e5e5e"); }
        }
        /// <summary>
        /// Tree navigator  Item Hover Color
        /// </summary>
        internal override Color TreeNavigatorItemHoverColor
        {
            get { return ColorTranslator.FromHtml("#505050"); }
        }
        /// <summary>
        /// Tree navigator Item Selected Foreground Color
        /// </summary>
        internal override Color TreeNavigatorSelectedItemForeColor
        {
            get { return ColorTranslator.FromHtml("#ffffff"); }
        }
        /// <summary>
        /// Tree navigator Arrow Color
        /// </summary>
        internal override Color TreeNavigatorArrowColor
        {
            get { return Color.White; }

        }

        /// <summary>
        /// Tree navigator Circle color
        /// </summary>
        internal override Color TreeNavigatorCircleColor
        {
            get { return ColorTranslator.FromHtml("#ffffff"); }
        }
        /// <summary>
        /// Tree Navigator Scrollbar background color
        /// </summary>
        internal override Color TreeNavigatorScrollBackground
        {
            // The scrollbar uses black with a white thumb, the reverse of the base white with a
            // gray thumb.
            get { return Color.Black; }
        }
        /// <summary>
        /// Tree Navigator Scrollbar Thumb normal color.
        /// </summary>
        internal override Color TreeNavigatorScrollThumbNormal
        {
            get { return Color.White; }
        }
    }
    /// <summary>
    /// This is a mid-grey theme with #666666 backgrounds and #f0f0f0 text. Circle hover and circle
    /// fill repeat the base values, and the scroll thumb keeps the base Gray.
    /// </summary>
    internal class Office2016DarkGrayTreeNavigatorRenderer : TreeNavigatorRenderer
    {
        internal override Color TreeNavigatorBackColor
        {
            get { return ColorTranslator.FromHtml("#666666"); }
        }
        internal override Color TreeNavigatorCircleHoverColor
        {
            get
            {
                return ColorTranslator.FromHtml("#5e5e5e");
            }
        }
        /// <summary>
        /// Tree navigator Circle Fill Color
        /// </summary>
        internal override Color TreeNavigatorCircleFillColor
        {
            get
            {
                return ColorTranslator.FromHtml("#e6f2fa");
            }
        }
        /// <summary>
        /// Tree navigator Border Color
        /// </summary>
        internal override Color TreeNavigatorBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }

        }
        /// <summary>
        /// Tree navigator Header Background Color
        /// </summary>
        internal override Color TreeNavigatorHeaderBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#666666");
            }

        }
        /// <summary>
        /// Tree navigator Header Foreground Color
        /// </summary>
        internal override Color TreeNavigatorHeaderForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }

        }
        /// <summary>
        /// Tree navigator Item Background Color
        /// </summary>
        internal override Color TreeNavigatorItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#666666");
            }

        }
        /// <summary>
        /// Tree navigator Item Foreground Color
        /// </summary>
        internal override Color TreeNavigatorItemForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }

        }
        /// <summary>
        /// Tree navigator Selected Item Background Color
        /// </summary>
        internal override Color TreeNavigatorSelectedItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }
        /// <summary>
        /// Tree navigator  Item Hover Color
        /// </summary>
        internal override Color TreeNavigatorItemHoverColor
        {
            get
            {
                // Hover uses a blue accent. The selected item uses a darker grey (#444444) than
                // the background.
                return ColorTranslator.FromHtml("#0067b0");
            }
        }
        /// <summary>
        /// Tree navigator Item Selected Foreground Color
        /// </summary>
        internal override Color TreeNavigatorSelectedItemForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }
        /// <summary>
        /// Tree navigator Arrow Color
        /// </summary>
        internal override Color TreeNavigatorArrowColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }

        }

        /// <summary>
        /// Tree Navigator Scrollbar background color
        /// </summary>
        internal override Color TreeNavigatorScrollBackground
        {
            // Only the scrollbar background is overridden here, and it sits lighter than the
            // #666666 surface.
            get { return ColorTranslator.FromHtml("#c5c5c5"); }
        }

        /// <summary>
        /// Tree navigator Circle color
        /// </summary>
        internal override Color TreeNavigatorCircleColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

    }
}
