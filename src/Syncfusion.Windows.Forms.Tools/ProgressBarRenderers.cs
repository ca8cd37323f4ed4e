using System;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents a class used for drawing the ProgressBarAdv.
    /// </summary>
    internal class ProgressBarRenderer
    {
        /// <summary>
        /// Specifies the background color to use.
        /// </summary>
        internal virtual Color ProgressBarAdvBackColor
        {
            get
            {
                // Back and fore colors are both gray in this base table, so a bar drawn with it
                // alone shows no contrast between track and fill.
                return Color.Gray;
            }
        }
        /// <summary>
        /// Specifies the foreground color to use.
        /// </summary>
        internal virtual Color ProgressBarAdvForeColor
        {
            get
            {
                return Color.Gray;
            }
        }
        /// <summary>
        /// Specifies the border color to use.
        /// </summary>
        internal virtual Color ProgressBarAdvBorderColor
        {
            get
            {
                return Color.Black;
            }
        }
        /// <summary>
        /// Specifies the Font Color to use.
        /// </summary>
        internal virtual Color ProgressBarAdvFontColor
        {
            get
            {
                return Color.White;
            }
        }
        /// <summary>
        /// Specifies the Progress Font Color to use.
        /// </summary>
        internal virtual Color ProgressBarAdvProgressFontColor
        {
            get
            {
                return Color.White;
            }
        }
        /// <summary>
        /// Specifies the corresponding ProgressBarAdv Renderer child objects.
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        internal static ProgressBarRenderer GetColortable(ProgressBarStyles style)
        {
            // Any style outside the four Office 2016 cases falls to the default branch and yields
            // null, so callers must check for null before reading colors.
            ProgressBarRenderer colorTable = null;
            switch (style)
            {
                case ProgressBarStyles.Office2016Colorful:
                    // A new renderer is created on every call; none is cached or shared between
                    // bars.
                    colorTable = new Office2016ColorfulProgressBarAdvRenderer();
                    break;
                case ProgressBarStyles.Office2016Black:
                    colorTable = new Office2016BlackProgressBarAdvRenderer();
                    break;
                case ProgressBarStyles.Office2016White:
                    colorTable = new Office2016WhiteProgressBarAdvRenderer();
                    break;
                case ProgressBarStyles.Office2016DarkGray:
                    colorTable = new Office2016DarkGrayProgressBarAdvRenderer();
                    break;
                default:
                    colorTable = null;
                    break;
            }
            return colorTable;
        }
    }
    /// <summary>
    /// Represents the colors used by Office2016ColorfulProgressBarAdv for drawing.
    /// </summary>
    internal class Office2016ColorfulProgressBarAdvRenderer:ProgressBarRenderer
    {
        /// <summary>
        /// Specifies the background color to use.
        /// </summary>
        internal override Color ProgressBarAdvBackColor
        {
            get
            {
                // ColorTranslator.FromHtml accepts either letter case, so "#ffffff" and "#FFFFFF"
                // give the same opaque color across these tables.
                return ColorTranslator.FromHtml("#ffffff");
            }
        }
        /// <summary>
        /// Specifies the foreground color to use.
        /// </summary>
        internal override Color ProgressBarAdvForeColor
        {
            get
            {
                // Colorful and White use the same fill, border and text colors, differing only in
                // how the background hex is written.
                return ColorTranslator.FromHtml("#0173c7");
            }
        }       
        /// <summary>
        /// Specifies the border color to use.
        /// </summary>
        internal override Color ProgressBarAdvBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#c5c5c5");
            }
        }
        /// <summary>
        /// Specifies the Font Color to use.
        /// </summary>
        internal override Color ProgressBarAdvFontColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }
        /// <summary>
        /// Specifies the Progress Font Color to use.
        /// </summary>
        internal override Color ProgressBarAdvProgressFontColor
        {
            get
            {
                // Progress font color is for text over the filled part, so it contrasts with the
                // fill color rather than the background.
                return ColorTranslator.FromHtml("#ffffff");
            }
        }

    }
    /// <summary>
    /// Represents the colors used by Office2016BlackProgressBarAdv for drawing.
    /// </summary>
    internal class Office2016BlackProgressBarAdvRenderer : ProgressBarRenderer
    {
        /// <summary>
        /// Specifies the background color to use.
        /// </summary>
        internal override Color ProgressBarAdvBackColor
        {
            get
            {
                // In the Black table the fill is white and the background dark, the reverse of the
                // light themes.
                return ColorTranslator.FromHtml("#262626");
            }
        }
        /// <summary>
        /// Specifies the foreground color to use.
        /// </summary>
        internal override Color ProgressBarAdvForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }
        /// <summary>
        /// Specifies the border color to use.
        /// </summary>
        internal override Color ProgressBarAdvBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }
        /// <summary>
        /// Specifies the Font Color to use.
        /// </summary>
        internal override Color ProgressBarAdvFontColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }
        /// <summary>
        /// Specifies the Progress Font Color to use.
        /// </summary>
        internal override Color ProgressBarAdvProgressFontColor
        {
            get
            {
                // Text over the white fill uses the background color so it stays readable against
                // the fill.
                return ColorTranslator.FromHtml("#262626");
            }
        }

    }
    /// <summary>
    /// Represents the colors used by Office2016WhiteProgressBarAdv for drawing.
    /// </summary>
    internal class Office2016WhiteProgressBarAdvRenderer : ProgressBarRenderer
    {
        /// <summary>
        /// Specifies the background color to use.
        /// </summary>
        internal override Color ProgressBarAdvBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }
        /// <summary>
        /// Specifies the foreground color to use.
        /// </summary>
        internal override Color ProgressBarAdvForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#0173c7");
            }
        }
        /// <summary>
        /// Specifies the border color to use.
        /// </summary>
        internal override Color ProgressBarAdvBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#c5c5c5");
            }
        }
        /// <summary>
        /// Specifies the Font Color to use.
        /// </summary>
        internal override Color ProgressBarAdvFontColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }
        /// <summary>
        /// Specifies the Progress Font Color to use.
        /// </summary>
        internal override Color ProgressBarAdvProgressFontColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }

    }
    /// <summary>
    /// Represents the colors used by Office2016DarkGrayProgressBarAdv for drawing.
    /// </summary>
    internal class Office2016DarkGrayProgressBarAdvRenderer : ProgressBarRenderer
    {
        /// <summary>
        /// Specifies the background color to use.
        /// </summary>
        internal override Color ProgressBarAdvBackColor
        {
            get
            {
                // Dark gray keeps a white fill and border like Black, over a lighter background.
                return ColorTranslator.FromHtml("#666666");
            }
        }
        /// <summary>
        /// Specifies the foreground color to use.
        /// </summary>
        internal override Color ProgressBarAdvForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }
        /// <summary>
        /// Specifies the border color to use.
        /// </summary>
        internal override Color ProgressBarAdvBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }
        /// <summary>
        /// Specifies the Font Color to use.
        /// </summary>
        internal override Color ProgressBarAdvFontColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }
        /// <summary>
        /// Specifies the Progress Font Color to use.
        /// </summary>
        internal override Color ProgressBarAdvProgressFontColor
        {
            get
            {
                // Text over the white fill is dark gray rather than this table's background color.
                return ColorTranslator.FromHtml("#444444");
            }
        }

    }
}
