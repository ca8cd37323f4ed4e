using System.Drawing;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools.Controls.SuperToolTip
{
    /// <summary>
    /// Represents a SuperToolTipRenderer.
    /// </summary>
    public class SuperToolTipRenderer
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="SuperToolTipRenderer"/> class.
        /// </summary>
        public SuperToolTipRenderer()
        {
        }
        #endregion

        #region Members
        /// <summary>
        /// Specifies the background color of the tooltip window.
        /// </summary>
        protected Color m_backcolor = ColorTranslator.FromHtml("#ffffff");
        /// <summary>
        /// Virtual so a theme subclass can keep its own colour in a separate field; once
        /// overridden, m_backcolor is no longer read or written through this property.
        /// </summary>
        internal virtual Color Backcolor
        {
            get
            {
                return m_backcolor;
            }
            set
            {
                // Equal values are skipped, so assigning the current colour leaves the field
                // untouched.
                if (m_backcolor != value)
                {
                    m_backcolor = value;
                }
            }
        }

        /// <summary>
        /// Specifies the border color of the tooltip window.
        /// </summary>
        protected Color m_bordercolor = ColorTranslator.FromHtml("#c5c5c5");
        /// <summary>
        /// Default border for the base set; a theme subclass can override this to use its own
        /// field.
        /// </summary>
        internal virtual Color Bordercolor
        {
            get
            {
                return m_bordercolor;
            }
            set
            {
                if (m_bordercolor != value)
                {
                    m_bordercolor = value;
                }
            }
        }

        /// <summary>
        /// Specifies the header color of the tooltip window.
        /// </summary>
        protected Color m_headercolor = ColorTranslator.FromHtml("#5e5e5e");
        internal virtual Color Headercolor
        {
            get
            {
                return m_headercolor;
            }
            set
            {
                if (m_headercolor != value)
                {
                    m_headercolor = value;
                }
            }
        }

        /// <summary>
        /// Specifies the body color of the tooltip window.
        /// </summary>
        protected Color m_bodycolor = ColorTranslator.FromHtml("#727272");
        /// <summary>
        /// Same pattern as Backcolor: get and set go through the virtual property, so callers
        /// should use it rather than the protected field.
        /// </summary>
        internal virtual Color BodyColor
        {
            get
            {
                return m_bodycolor;
            }
            set
            {
                if (m_bodycolor != value)
                {
                    m_bodycolor = value;
                }
            }
        }

        /// <summary>
        /// Specifies the footer color of the tooltip window.
        /// </summary>
        protected Color m_footercolor = ColorTranslator.FromHtml("#5e5e5e");
        internal virtual Color FooterColor
        {
            get
            {
                return m_footercolor;
            }
            set
            {
                if (m_footercolor != value)
                {
                    m_footercolor = value;
                }
            }
        }
        /// <summary>
        /// Gets the super tool tip Color table
        /// </summary>
        /// <returns>SuperToolTipRenderer</returns>
        public static SuperToolTipRenderer GetColorTable(string themeName)
        {
            // Stays null when no case matches, so an unknown, misspelled or null theme name
            // returns null and callers must check for it.
            SuperToolTipRenderer colorTable = null;
            // Matching is exact and case-sensitive; "office2016white" does not select the white
            // set.
            switch (themeName)
            {
                case "Office2016White":
                    colorTable = new SuperToolTipWhiteRenderer();
                    break;
                case "Office2016Black":
                    colorTable = new SuperToolTipBlackRenderer();
                    break;
                // The colourful theme uses the base set itself, with the defaults declared above.
                case "Office2016Colorful":
                    colorTable = new SuperToolTipRenderer();
                    break;
                // SuperToolTipBlackRenderer and SuperToolTipDarkGrayRenderer must derive from
                // SuperToolTipRenderer for these assignments to compile.
                case "Office2016DarkGray":
                    colorTable = new SuperToolTipDarkGrayRenderer();
                    break;
            }
            return colorTable;
        }

        #endregion
    }
}
