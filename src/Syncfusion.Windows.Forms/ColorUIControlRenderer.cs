/*
 * Supplies theme colors for the color UI control. The base class returns one fixed set, and theme
 * subclasses override the virtual getters. GetColorTable maps a theme name to a renderer instance
 * and returns null for any name it does not match. Each getter parses its hex string with
 * ColorTranslator.FromHtml on every read. No result is cached.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// This class is used to set the color of the control's forecolor Background.
    /// </summary>
    internal class ColorUIControlRenderer
    {
        /// <summary>
        /// Color ForeColor
        /// </summary>
        internal virtual Color ColorUIControlForeColor
        {
            get
            {
                // Parsed again on every access, so repeated reads build a new Color each time.
                return ColorTranslator.FromHtml("#444444");
            }
        }

        /// <summary>
        /// Color ListBoxForeColor
        /// </summary>
        internal virtual Color ColorUIControlListBoxForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#505050");
            }
        }

        /// <summary>
        /// ColorListBoxBackground
        /// </summary>
        internal virtual Color ColorUIControlListBoxBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }

        /// <summary>
        /// ColorMetroControl
        /// </summary>
        internal virtual Color ColorUIControlMetroColor
        {
            get
            {
                return ColorTranslator.FromHtml("#0173c7");
            }
        }

        /// <summary>
        /// ColorControlMetroForeColor
        /// </summary>
        internal virtual Color ColorUIControlMetroForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }
        /// <summary>
        /// ColorControlTabPanelBackColor
        /// </summary>
        internal virtual Color ColorUIControlTabPanelBackground
        {
            get
            {
                // Transparent lets whatever is behind the tab panel show through in this base
                // color set. The theme subclasses override it with solid colors.
                return Color.Transparent;
            }
        }       
        /// <summary>
        /// Methoed to get the Theme2016ColorTable to change the ColorTheme.
        /// </summary>
        internal static ColorUIControlRenderer GetColorTable(string theme)
        {
            // Stays null unless one of the four cases matches.
            ColorUIControlRenderer renderer = null;
            
            // Matching is exact and case-sensitive. A name differing only in letter case, or a
            // null theme, falls to default and yields null, so callers must check the result.
            switch (theme)
            {
                // This theme uses the base class itself, so it gets the colors defined above.
                case "Office2016Colorful":
                    renderer = new ColorUIControlRenderer();
                    break;
                case "Office2016White":
                    renderer = new Office2016WhiteColorUIControlRenderer();
                    break;
                case "Office2016DarkGray":
                    renderer = new Office2016DarkGrayColorUIControlRenderer();
                    break;
                case "Office2016Black":
                    renderer = new Office2016BlackColorUIControlRenderer();
                    break;
                // Any unknown theme name gives no renderer.
                default:                
                    renderer = null;
                    break;
            }
            return renderer;
        }
    }
}
