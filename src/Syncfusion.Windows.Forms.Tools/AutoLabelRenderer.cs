/*
 * Supplies the colors an auto label is drawn with (background, text, disabled text and border) for
 * a given Office 2016 theme name. GetColorTable is the entry point: it matches the name and
 * returns the matching renderer instance, whose virtual color properties callers then read. The
 * base class holds the Colorful colors, the DarkGray and Black subclasses override all four
 * properties, and the White subclass overrides none. Each getter parses its hex string again on
 * every read.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Base colors serve the Office2016Colorful theme and are inherited as they are by
    /// Office2016White.
    /// </summary>
    internal class AutoLabelRenderer
    {
        #region Internal Properties
        internal virtual Color AutoLabelBackColor
        {
            get { return ColorTranslator.FromHtml("#ffffff"); }
        }

        internal virtual Color AutoLabelForeColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }
        }

        internal virtual Color AutoLabelDisabledForeColor
        {
            get { return ColorTranslator.FromHtml("#c5c5c5"); }
        }
        
        internal virtual Color AutoLabelBorderColor
        {
            get { return ColorTranslator.FromHtml("#c5c5c5"); }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Matching is exact and case-sensitive, so a name such as "office2016black", or a null
        /// theme, falls to the default branch and returns null; callers must check for null before
        /// reading colors.
        /// </summary>
        public static AutoLabelRenderer GetColorTable(string theme)
        {
            AutoLabelRenderer colorTable = null;
            switch (theme)
            {
                case "Office2016Colorful":
                    // Colorful gets the base class itself, so its colors are the four defined
                    // above.
                    colorTable = new AutoLabelRenderer();
                    break;
                case "Office2016White":
                    colorTable = new Office2016WhiteAutoLabelRenderer();
                    break;
                case "Office2016DarkGray":
                    colorTable = new Office2016DarkGrayAutoLabelRenderer();
                    break;
                case "Office2016Black":
                    colorTable = new Office2016BlackAutoLabelRenderer();
                    break;
                default:
                    colorTable = null;
                    break;
            }
            return colorTable;
        }
        #endregion
    }

    #region Office2016White
    /// <summary>
    /// Overrides nothing, so this theme returns the same four colors as the Colorful theme.
    /// </summary>
    internal class Office2016WhiteAutoLabelRenderer : AutoLabelRenderer
    {

    }
    #endregion
    #region Office2016DarkGray
    /// <summary>
    /// Overrides all four colors with a darker background (#666666) and light text (#f0f0f0).
    /// </summary>
    internal class Office2016DarkGrayAutoLabelRenderer : AutoLabelRenderer
    {
        #region Internal Properties
        internal override Color AutoLabelBackColor
        {
            get { return ColorTranslator.FromHtml("#666666"); }
        }

        internal override Color AutoLabelForeColor
        {
            get { return ColorTranslator.FromHtml("#f0f0f0"); }
        }

        /// <summary>
        /// Reuses the base foreground value #444444 as its border color.
        /// </summary>
        internal override Color AutoLabelBorderColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }
        }

        internal override Color AutoLabelDisabledForeColor
        {
            get { return ColorTranslator.FromHtml("#969696"); }
        }
        #endregion
    }
    #endregion
    #region Office2016Black
    /// <summary>
    /// Overrides all four colors; its background #252525 is darker than the DarkGray theme's
    /// #666666.
    /// </summary>
    internal class Office2016BlackAutoLabelRenderer : AutoLabelRenderer
    {
        #region Internal Properties
        internal override Color AutoLabelBackColor
        {
            get { return ColorTranslator.FromHtml("#252525"); }
        }

        internal override Color AutoLabelForeColor
        {
            get { return ColorTranslator.FromHtml("#f0f0f0"); }
        }

        internal override Color AutoLabelBorderColor
        {
            get { return ColorTranslator.FromHtml("#505050"); }
        }

        internal override Color AutoLabelDisabledForeColor
        {
            get { return ColorTranslator.FromHtml("#5e5e5e"); }
        }
        #endregion
    }
    #endregion
}
