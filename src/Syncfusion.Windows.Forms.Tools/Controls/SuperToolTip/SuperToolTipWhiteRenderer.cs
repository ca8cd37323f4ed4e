/*
 * Supplies the tooltip palette that the base class's GetColorTable returns for the
 * "Office2016White" theme. It overrides each of the five virtual color properties with getters and
 * setters that read and write this class's own protected fields, never the base fields. The
 * starting values match the base defaults ("#FFFFFF" and "#ffffff" parse to the same color), so
 * until a setter runs, a caller sees the same colors from either class.
 */
using System.Drawing;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools.Controls.SuperToolTip
{
    internal class SuperToolTipWhiteRenderer : SuperToolTipRenderer
    {
        /// <summary>
        /// Specifies the background color of the tooltip window.
        /// </summary>
        protected Color m_Whitebackcolor = ColorTranslator.FromHtml("#FFFFFF");
        /// <summary>
        /// Reads and writes m_Whitebackcolor only, so a value set here leaves the inherited
        /// m_backcolor unchanged, and base code that reads that field directly does not see it.
        /// </summary>
        internal override Color Backcolor
        {
            get
            {
                return m_Whitebackcolor;
            }
            set
            {
                // Assigning an equal color is skipped; nothing else happens on a change, so
                // callers must redraw themselves.
                if (m_Whitebackcolor != value)
                {
                    m_Whitebackcolor = value;
                }
            }
        }

        /// <summary>
        /// Specifies the border color of the tooltip window.
        /// </summary>
        protected Color m_Whitebordercolor = ColorTranslator.FromHtml("#c5c5c5");
        internal override Color Bordercolor
        {
            get
            {
                return m_Whitebordercolor;
            }
            set
            {
                if (m_Whitebordercolor != value)
                {
                    m_Whitebordercolor = value;
                }
            }
        }

        /// <summary>
        /// Specifies the header color of the tooltip window.
        /// </summary>
        protected Color m_Whiteheadercolor = ColorTranslator.FromHtml("#5e5e5e");
        internal override Color Headercolor
        {
            get
            {
                return m_Whiteheadercolor;
            }
            set
            {
                if (m_Whiteheadercolor != value)
                {
                    m_Whiteheadercolor = value;
                }
            }
        }

        /// <summary>
        /// Specifies the body color of the tooltip window.
        /// </summary>
        protected Color m_Whitebodycolor = ColorTranslator.FromHtml("#727272");
        internal override Color BodyColor
        {
            get
            {
                return m_Whitebodycolor;
            }
            set
            {
                if (m_Whitebodycolor != value)
                {
                    m_Whitebodycolor = value;
                }
            }
        }

        /// <summary>
        /// Specifies the footer color of the tooltip window.
        /// </summary>
        protected Color m_Whitefootercolor = ColorTranslator.FromHtml("#5e5e5e");
        /// <summary>
        /// As with the other four overrides, the value is held in a separate field, so a subclass
        /// must override this property again to change where it is stored.
        /// </summary>
        internal override Color FooterColor
        {
            get
            {
                return m_Whitefootercolor;
            }
            set
            {
                if (m_Whitefootercolor != value)
                {
                    m_Whitefootercolor = value;
                }
            }
        }
    }
}
