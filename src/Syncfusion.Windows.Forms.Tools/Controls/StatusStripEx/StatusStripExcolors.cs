using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.Controls.StatusStripEx
{
    /// <summary>
    /// Base status strip table; it also serves as the Office2016Colorful theme, so changing these
    /// defaults changes that theme.
    /// </summary>
    internal class StatusStripExcolors
    {
        #region Fields
        /// <summary>
        /// when statusStripEx back color
        /// </summary>
        protected Color m_StatusStripExBackColor = ColorTranslator.FromHtml("#F1F1F1");
        /// <summary>
        /// when statusStripEx border color
        /// </summary>
        protected Color m_StatusStripExBorderColor = ColorTranslator.FromHtml("#DADADA");
        /// <summary>
        /// when statusStripEx size grip color
        /// </summary>
        protected Color m_StatusStripExSizeGripColor = ColorTranslator.FromHtml("#c5c5c5");
        /// <summary>
        /// when statusStripEx seperator color
        /// </summary>
        protected Color m_StatusStripExSeperatorColor = ColorTranslator.FromHtml("#c5c5c5");
        /// <summary>
        /// when statusStripEx fore color
        /// </summary>
        protected Color m_StatusStripExForeColor = ColorTranslator.FromHtml("#262626");
        #endregion

        #region Properties
        /// <summary>
        /// Sets the StatusStripExg back color
        /// </summary>
        internal virtual Color StatusStripExBackcolor
        {
            // Subclasses override this getter to read their own field, so on a subclass instance
            // this base field is never read through the property.
            get
            {
                return m_StatusStripExBackColor;
            }
            set
            {
                if (m_StatusStripExBackColor != value)
                {
                    m_StatusStripExBackColor = value;
                }


            }
        }
        /// <summary>
        /// Sets the StatusStripEx border color
        /// </summary>
        internal virtual Color StatusStripExBorderColor
        {
            get
            {
                return m_StatusStripExBorderColor;
            }
            set
            {
                if (m_StatusStripExBorderColor != value)
                {
                    m_StatusStripExBorderColor = value;
                }
            }
        }
        /// <summary>
        /// Sets the StatusStripEx sizegrip color
        /// </summary>
        internal virtual Color StatusStripExSizeGripColor
        {
            get
            {
                return m_StatusStripExSizeGripColor;
            }
            set
            {
                if (m_StatusStripExSizeGripColor != value)
                {
                    m_StatusStripExSizeGripColor = value;
                }
            }
        }
        /// <summary>
        /// Sets the StatusStripEx seperator color
        /// </summary>
        internal virtual Color StatusStripExSeperatorColor
        {
            get
            {
                return m_StatusStripExSeperatorColor;
            }
            set
            {
                if (m_StatusStripExSeperatorColor != value)
                {
                    m_StatusStripExSeperatorColor = value;
                }
            }
        }
        /// <summary>
        /// Sets the StatusStripEx fore color
        /// </summary>
        internal virtual Color StatusStripExForeColor
        {
            get
            {
                return m_StatusStripExForeColor;
            }
            set
            {
                if (m_StatusStripExForeColor != value)
                {
                    m_StatusStripExForeColor = value;
                }
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Gets the color Table
        /// </summary>
        /// <param name="Theme">Name of the theme.</param>
        /// <returns>The color table of the theme, or null for an unknown theme.</returns>
        public static StatusStripExcolors GetColorTable(string Theme)
        {
            // Stays null unless a case matches, which is how an unknown theme name gets null back.
            StatusStripExcolors serviceObj = null;
            // Matching is exact and case sensitive on the string; a null Theme matches no case and
            // also yields null.
            switch (Theme)
            {
                case "Office2016White":
                    serviceObj = new StatusStripExOffice2016Whitecolors();
                    break;
                case "Office2016Black":
                    serviceObj = new StatusStripExOffice2016BlackColors();
                    break;
                // Colorful uses the base class itself rather than a subclass, so its colours are
                // the defaults declared above.
                case "Office2016Colorful":
                    serviceObj = new StatusStripExcolors();
                    break;
                case "Office2016DarkGray":
                    serviceObj = new StatusStripExOffice2016DarkGrayColors();
                    break;
                
            }
            // A new instance on every call, so callers that change colours on the result never
            // affect tables handed out before or after.
            return serviceObj;
        }
        #endregion
    }

    /// <summary>
    /// White theme status strip. Its back colour is a saturated blue, with a white fore colour to
    /// keep text readable on it.
    /// </summary>
    internal class StatusStripExOffice2016Whitecolors : StatusStripExcolors
    {
        #region  Fields
        /// <summary>
        /// when statusStripEx back color
        /// </summary>
        protected Color m_StatusStripExWhiteBackColor = ColorTranslator.FromHtml("#0072C6");
        /// <summary>
        /// when statusStripEx border color
        /// </summary>
        protected Color m_StatusStripExWhiteBorderColor = ColorTranslator.FromHtml("#e1e1e1");
        /// <summary>
        /// when statusStripEx size grip color
        /// </summary>
        protected Color m_StatusStripExWhiteSizeGripColor = ColorTranslator.FromHtml("#c5c5c5");
        /// <summary>
        /// when statusStripEx seperator color
        /// </summary>
        protected Color m_StatusStripExWhiteSeperatorColor = ColorTranslator.FromHtml("#c5c5c5");
        /// <summary>
        /// when statusStripEx fore color
        /// </summary>
        protected Color m_StatusStripExWhiteForeColor = ColorTranslator.FromHtml("#FFFFFF");
        #endregion
        #region Properties
        /// <summary>
        /// Sets the StatusStripExg back color
        /// </summary>
        internal override Color StatusStripExBackcolor
        {
            // Reads the white-theme field, so setting the base field through a base-typed
            // reference has no effect on what this class returns.
            get
            {
                return m_StatusStripExWhiteBackColor;
            }
            // Unlike the base setter, this one assigns unconditionally; the result is the same for
            // any input.
            set
            {
                m_StatusStripExWhiteBackColor = value;

            }
        }
        /// <summary>
        /// Sets the StatusStripEx border color
        /// </summary>
        internal override Color StatusStripExBorderColor
        {
            get
            {
                return m_StatusStripExWhiteBorderColor;
            }
            set
            {
                m_StatusStripExWhiteBorderColor = value;

            }
        }
        /// <summary>
        /// Sets the StatusStripEx seperator color
        /// </summary>
        internal override Color StatusStripExSeperatorColor
        {
            get
            {
                return m_StatusStripExWhiteSeperatorColor;
            }
            set
            {
                m_StatusStripExWhiteSeperatorColor = value;

            }
        }
        /// <summary>
        /// Sets the StatusStripExWhite sizegrip color
        /// </summary>
        internal override Color StatusStripExSizeGripColor
        {
            get
            {
                return m_StatusStripExWhiteSizeGripColor;
            }
            set
            {
                m_StatusStripExWhiteSizeGripColor = value;
            }
        }
        /// <summary>
        /// Sets the StatusStripExWhite fore color
        /// </summary>
        internal override Color StatusStripExForeColor
        {
            // The fore colour setter keeps the equality check, while the other setters of this
            // class do not; both forms store the same value.
            get
            {
                return m_StatusStripExWhiteForeColor;
            }
            set
            {
                if (m_StatusStripExWhiteForeColor != value)
                {
                    m_StatusStripExWhiteForeColor = value;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Black theme status strip, with dark back and border colours and white fore text.
    /// </summary>
    internal class StatusStripExOffice2016BlackColors : StatusStripExcolors
    {
        #region  Fields
        /// <summary>
        /// when statusStripEx back color
        /// </summary>
        protected Color m_StatusStripExBlackBackColor = ColorTranslator.FromHtml("#2D2D2D");
        /// <summary>
        /// when statusStripEx border color
        /// </summary>
        protected Color m_StatusStripExBlackBorderColor = ColorTranslator.FromHtml("#3B3B3B");
        /// <summary>
        /// when statusStripEx size grip color
        /// </summary>
        protected Color m_StatusStripExBlackSizeGripColor = ColorTranslator.FromHtml("#808080");
        /// <summary>
        /// when statusStripEx seperator color
        /// </summary>
        protected Color m_StatusStripExBlackSeperatorColor = ColorTranslator.FromHtml("#808080");
        /// <summary>
        /// when statusStripEx fore color
        /// </summary>
        protected Color m_StatusStripExBlackForeColor = ColorTranslator.FromHtml("#FFFFFF");
        #endregion
        #region Properties
        /// <summary>
        /// Sets the StatusStripExg back color
        /// </summary>
        internal override Color StatusStripExBackcolor
        {
            // Base fields still exist on this instance but go unused, because every property is
            // overridden.
            get
            {
                return m_StatusStripExBlackBackColor;
            }
            set
            {
                m_StatusStripExBlackBackColor = value;
            }
        }
        /// <summary>
        /// Sets the StatusStripEx border Color
        /// </summary>
        internal override Color StatusStripExBorderColor
        {
            get
            {
                return m_StatusStripExBlackBorderColor;
            }
            set
            {
                m_StatusStripExBlackBorderColor = value;
            }
        }
        /// <summary>
        /// Sets the StatusStripEx sizegrip color
        /// </summary>
        internal override Color StatusStripExSizeGripColor
        {
            // Size grip and separator start at the same grey but stay independent fields.
            get
            {
                return m_StatusStripExBlackSizeGripColor;
            }
            set
            {
                m_StatusStripExBlackSizeGripColor = value;

            }
        }
        /// <summary>
        /// Sets the StatusStripExg seperator color
        /// </summary>
        internal override Color StatusStripExSeperatorColor
        {
            get
            {
                return m_StatusStripExBlackSeperatorColor;
            }
            set
            {
                m_StatusStripExBlackSeperatorColor = value;
            }
        }
        /// <summary>
        /// Sets the StatusStripEx fore color
        /// </summary>
        internal override Color StatusStripExForeColor
        {
            get
            {
                return m_StatusStripExBlackForeColor;
            }
            set
            {
                if (m_StatusStripExBlackForeColor != value)
                {
                    m_StatusStripExBlackForeColor = value;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Dark gray theme status strip. The size grip field carries a misspelled name; it is
    /// referenced consistently by that name below.
    /// </summary>
    internal class StatusStripExOffice2016DarkGrayColors : StatusStripExcolors
    {
        #region  Fields
        /// <summary>
        /// when statusStripEx back color
        /// </summary>
        protected Color m_StatusStripExDarkGrayBackColor = ColorTranslator.FromHtml("#595959");
        /// <summary>
        /// when statusStripEx border color
        /// </summary>
        protected Color m_StatusStripExDarkGrayBorderColor = ColorTranslator.FromHtml("#4F4F4F");
        /// <summary>
        /// when statusStripEx size grip color
        /// </summary>
        protected Color m_StatusStripExDarkGarySizeGripColor = ColorTranslator.FromHtml("#969696");
        /// <summary>
        /// when statusStripEx seperator color
        /// </summary>
        protected Color m_StatusStripExDarkGraySeperatorColor = ColorTranslator.FromHtml("#969696");
        /// <summary>
        /// when statusStripEx fore color
        /// </summary>
        protected Color m_StatusStripExDarkGrayForeColor = ColorTranslator.FromHtml("#FFFFFF");
        #endregion
        #region Properties
        /// <summary>
        /// Sets the StatusStripExg back color
        /// </summary>
        internal override Color StatusStripExBackcolor
        {
            // Back colour is lighter than the border colour in this theme, so the border reads as
            // a darker edge.
            get
            {
                return m_StatusStripExDarkGrayBackColor;
            }
            set
            {
                m_StatusStripExDarkGrayBackColor = value;
            }
        }
        /// <summary>
        /// Sets the StatusStripEx border Color
        /// </summary>
        internal override Color StatusStripExBorderColor
        {
            get
            {
                return m_StatusStripExDarkGrayBorderColor;
            }
            set
            {
                m_StatusStripExDarkGrayBorderColor = value;
            }
        }
        /// <summary>
        /// Sets the StatusStripEx sizegrip color
        /// </summary>
        internal override Color StatusStripExSizeGripColor
        {
            // Reads the field under its misspelled name; renaming it means changing both the
            // declaration and this getter together.
            get
            {
                return m_StatusStripExDarkGarySizeGripColor;
            }
            set
            {
                m_StatusStripExDarkGarySizeGripColor = value;

            }
        }
        /// <summary>
        /// Sets the StatusStripExg seperator color
        /// </summary>
        internal override Color StatusStripExSeperatorColor
        {
            get
            {
                return m_StatusStripExDarkGraySeperatorColor;
            }
            set
            {
                m_StatusStripExDarkGraySeperatorColor = value;
            }
        }
        /// <summary>
        /// Sets the StatusStripEx fore color
        /// </summary>
        internal override Color StatusStripExForeColor
        {
            get
            {
                return m_StatusStripExDarkGrayForeColor;
            }
            set
            {
                if (m_StatusStripExDarkGrayForeColor != value)
                {
                    m_StatusStripExDarkGrayForeColor = value;
                }
            }
        }
        #endregion
    }
}
