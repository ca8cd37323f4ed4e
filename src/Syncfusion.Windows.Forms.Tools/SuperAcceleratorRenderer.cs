/*
 * Supplies the background and text colors used to draw accelerator items, chosen per Office 2016
 * theme. GetColorTable maps a theme name to a renderer instance, and callers read its two virtual
 * color properties. The base class gives the defaults, and each subclass overrides both colors.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class SuperAcceleratorRenderer
    {
        /// <summary>
        /// Each read parses the hex string again and returns a new Color value, so callers that
        /// draw many items may want to cache it.
        /// </summary>
        internal virtual Color ItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#505050");
            }
        }
        internal virtual Color ItemForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }

        /// <summary>
        /// Theme names are matched exactly and case-sensitively. An unrecognised name or null falls
        /// to the default branch and yields null, so callers must check for null before reading
        /// colors.
        /// </summary>
        internal static SuperAcceleratorRenderer GetColorTable(string themeName)
        {
            SuperAcceleratorRenderer renderer = null;
            switch (themeName)
            {
                case "Office2016Colorful":
                    renderer = new SuperAcceleratorRenderer();
                    break;
                case "Office2016White":
                    renderer = new Office2016WhiteSuperAcceleratorRenderer();
                    break;
                case "Office2016DarkGray":
                    renderer = new Office2016DarkSuperAcceleratorRenderer();
                    break;
                case "Office2016Black":
                    renderer = new Office2016BlackSuperAcceleratorRenderer();
                    break;
                default:
                    renderer = null;
                    break;
            }
            return renderer;
        }
    }
    /// <summary>
    /// The DarkGray and Black themes use identical overrides, a light yellow background with dark
    /// text.
    /// </summary>
    internal class Office2016DarkSuperAcceleratorRenderer : SuperAcceleratorRenderer
    {
        internal override Color ItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFD632");
            }
        }
        internal override Color ItemForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#262626");
            }
        }
    }
    internal class Office2016BlackSuperAcceleratorRenderer : SuperAcceleratorRenderer
    {
        internal override Color ItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFD632");
            }
        }
        internal override Color ItemForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#262626");
            }
        }
    }
    /// <summary>
    /// Both overrides return the same values as the base class, so the White theme draws like
    /// Colorful.
    /// </summary>
    internal class Office2016WhiteSuperAcceleratorRenderer : SuperAcceleratorRenderer
    {
        internal override Color ItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#505050");
            }
        }
        internal override Color ItemForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }
    }
}
