/*
 * Maps one Office 2016 visual style to a fixed set of UI colors. The constructor records the style
 * once, and nothing here changes it afterwards. Each color getter compares that style with four
 * Office2016 VisualStyle members in order and returns a hex color. That hex string is parsed by
 * ColorTranslator on every read. Any other VisualStyle falls through to a backing field. Every
 * backing field starts with the same hex value and none is assigned again here, so that fallback
 * color is the same for every property.
 */
using System.Drawing;
using Syncfusion.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
	/// Provides easy access to Office2016Theme color panel.
	/// </summary>
	internal class Office2016ThemesColors
	{        
        /// <summary>
        /// The constructor always replaces this initial value, so the style passed to it alone
        /// picks the branch in every getter.
        /// </summary>
        private VisualStyle m_Office2016Style = VisualStyle.Office2016Colorful;
        /// <summary>
        /// These fallback fields are returned only when the stored style matches none of the four
        /// Office2016 members, for example when the constructor receives a non-Office2016
        /// VisualStyle.
        /// </summary>
        private Color m_BackColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_ForeColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_BorderColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_SelectionBorderColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_BorderHoverColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_BorderSelectionColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_IconForeColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_IconSelectionColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_IconNormalColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_IconHoverColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_IconBorderHoverColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_CheckBoxBackColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_CheckBoxIconColor = ColorTranslator.FromHtml("#f0f0f0");
       
        /// <summary>
        /// The style is stored without any check, so every VisualStyle is accepted, and unmatched
        /// ones simply yield the fallback colors.
        /// </summary>
        internal Office2016ThemesColors(VisualStyle style)
        {
            this.m_Office2016Style = style;
        }
        /// <summary>
        /// Read-only, and every color getter branches on it, so one instance always serves a single
        /// theme.
        /// </summary>
        internal VisualStyle Office2016Style
        {
            get
            {
                return m_Office2016Style;
            }
        }
        /// <summary>
        /// Colorful and White share #ffffff here. For example, an instance built with
        /// Office2016Black fails the first three comparisons and returns #262626.
        /// </summary>
        internal Color BackColor
        {
            get
            {
                // Each comparison is a separate enum equality test in a fixed order, and a new
                // Color is parsed from the string on every property read rather than cached.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#d4d4d4");
                }
                else if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#262626");
                }
                else
                    return this.m_BackColor;
            }            
        }
        /// <summary>
        /// The three light styles share #444444 text, while Black returns white, which contrasts
        /// with its #262626 BackColor.
        /// </summary>
        internal Color ForeColor
        {
            get
            {
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else
                    return this.m_ForeColor;
            }
            
        }
        /// <summary>
        /// Under DarkGray this returns #d4d4d4, the same value as BackColor for that style, so the
        /// border matches the background there.
        /// </summary>
        internal Color BorderColor
        {
            get
            {
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#ababab");
                }
                else if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#d4d4d4");
                }
                else if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#ababab");
                }
                else if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#686868");
                }
                else
                    return this.m_BorderColor;
            }
        }
        /// <summary>
        /// DarkGray and Black share #0067b0, and White uses the lighter #92c0e0. Compare this with
        /// BorderSelectionColor, which differs only under Black.
        /// </summary>
        internal Color SelectionBorderColor
        {
            get
            {
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#0173c7");
                }
                else if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#0067b0");
                }
                else if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#92c0e0");
                }
                else if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#0067b0");
                }
                else
                    return this.m_SelectionBorderColor;
            }
        }
        /// <summary>
        /// The first three styles share #0173c7, and only Black switches to the brighter #58b8fe
        /// for use on its dark background.
        /// </summary>
        internal Color BorderHoverColor
        {
            get
            {
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#0173c7");
                }
                else if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#0173c7");
                }
                else if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#0173c7");
                }
                else if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#58b8fe");
                }
                else
                    return this.m_BorderHoverColor;
            }
        }
        /// <summary>
        /// For Colorful, DarkGray and White this gives the same values as SelectionBorderColor.
        /// Under Black it returns #363636 instead of #0067b0, so the two properties cannot be
        /// merged without changing the Black theme.
        /// </summary>
        internal Color BorderSelectionColor
        {
            get
            {
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#0173c7");
                }
                else if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#0067b0");
                }
                else if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#92c0e0");
                }
                else if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#363636");
                }
                else
                    return this.m_BorderSelectionColor;
            }
            
        }
        /// <summary>
        /// This matches ForeColor for the three light styles. Black gives #f0f0f0 rather than
        /// ForeColor's #ffffff, and that value equals the fallback fields' initial value.
        /// </summary>
        internal Color IconForeColor
        {
            get
            {
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#f0f0f0");
                }
                else
                    return this.m_IconForeColor;
            }            
        }
        /// <summary>
        /// The three light styles share #92c0e0, and Black uses #444444.
        /// </summary>
        internal Color IconSelectionColor
        {
            get
            {
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#92c0e0");
                }
                else if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#92c0e0");
                }
                else if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#92c0e0");
                }
                else if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else
                    return this.m_IconSelectionColor;
            }
            
        }
        /// <summary>
        /// For the three light styles this mirrors BackColor (#ffffff, #d4d4d4, #ffffff). Under
        /// Black it is #444444, lighter than BackColor's #262626.
        /// </summary>
        internal Color IconNormalColor
        {
            get
            {
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#d4d4d4");
                }
                else if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else
                    return this.m_IconNormalColor;
            }
            
        }
        /// <summary>
        /// The light styles share the pale #e6f2fa, and Black uses #6a6a6a.
        /// </summary>
        internal Color IconHoverColor
        {
            get
            {
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#e6f2fa");
                }
                else if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#e6f2fa");
                }
                else if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#e6f2fa");
                }
                else if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#6a6a6a");
                }
                else
                    return this.m_IconHoverColor;
            }           
        }
        /// <summary>
        /// This equals IconHoverColor in every style except DarkGray, which returns #b1d6f0 instead
        /// of #e6f2fa.
        /// </summary>
        internal Color IconBorderHoverColor
        {
            get
            {
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#e6f2fa");
                }
                else if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#b1d6f0");
                }
                else if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#e6f2fa");
                }
                else if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#6a6a6a");
                }
                else
                    return this.m_IconBorderHoverColor;
            }
            
        }
        /// <summary>
        /// Only Black departs from #ffffff, using #444444, the same value as its IconNormalColor.
        /// </summary>
        internal Color CheckBoxBackColor
        {
            get
            {
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else
                    return this.m_CheckBoxBackColor;
            }
            
        }
        /// <summary>
        /// Colorful and White share #6e6e6e. DarkGray uses the darker #505050, and Black uses the
        /// lighter #aeaeae so the icon shows against its #444444 CheckBoxBackColor.
        /// </summary>
        internal Color CheckBoxIconColor
        {
            get
            {
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#6e6e6e");
                }
                else if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#505050");
                }
                else if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#6e6e6e");
                }
                else if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#aeaeae");
                }
                else
                    return this.m_CheckBoxIconColor;
            }            
        }
    }
}
