using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools.Controls.StatusBar
{
    /// <summary>
    /// Defines the color table for statusbaradv Office 2016 Color scheme support.
    /// </summary>
    public class StatusBarAdvRenderer
    {
        #region Fields
        /// <summary>
        /// when statusBarAdv back color
        /// </summary>
        protected Color m_StatusBarAdvBackColor = ColorTranslator.FromHtml("#e1e1e1");
        /// <summary>
        /// when statusBarAdv fore color
        /// </summary>
        protected Color m_StatusBarAdvForeColor = ColorTranslator.FromHtml("#262626");
        /// <summary>
        /// when statusBarAdv border color
        /// </summary>
        protected Color m_StatusBarAdvBorderColor = ColorTranslator.FromHtml("#ababab");
        /// <summary>
        /// when statusBarAdv sizeGrip color
        /// </summary>
        protected Color m_StatusBarAdvSizeGripColor = ColorTranslator.FromHtml("#c5c5c5");
        #endregion

        #region Properties
        /// <summary>
        /// Sets the StatusBarAdv Back color
        /// </summary>
        internal virtual Color StatusBarAdvBackColor
        {
            // Default, which is also the colour table for Office2016Colorful; subclasses replace
            // the value by overriding the property.
            get
            {
                return m_StatusBarAdvBackColor;
            }
            set
            {
                if (m_StatusBarAdvBackColor != value)
                {
                    m_StatusBarAdvBackColor = value;
                }
            }
        }

        /// <summary>
        /// Sets the StatusBarAdv fore Color
        /// </summary>
        internal virtual Color StatusBarAdvForeColor
        {
            get
            {
                return m_StatusBarAdvForeColor;
            }
            set
            {
                if (m_StatusBarAdvForeColor != value)
                {
                    m_StatusBarAdvForeColor = value;
                }
            }
        }

        /// <summary>
        /// Sets the StatusBarAdv border Color
        /// </summary>
        internal virtual Color StatusBarAdvBorderColor
        {
            get
            {
                return m_StatusBarAdvBorderColor;
            }
            set
            {
                if (m_StatusBarAdvBorderColor != value)
                {
                    m_StatusBarAdvBorderColor = value;
                }
            }
        }

        /// <summary>
        /// Sets the StatusBarAdv sizegrip color
        /// </summary>
        internal virtual Color StatusBarAdvSizeGripColor
        {
            get
            {
                return m_StatusBarAdvSizeGripColor;
            }
            set
            {
                if (m_StatusBarAdvSizeGripColor != value)
                {
                    m_StatusBarAdvSizeGripColor = value;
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
        public static StatusBarAdvRenderer GetColorTable(string Theme)
        {
            // Starts as null; the default case below sets null again, so an unknown or null theme
            // name always gets null back.
            StatusBarAdvRenderer serviceObj = null;
            // Theme names must match exactly, including case; the same four names are used by the
            // status strip lookup.
            switch (Theme)
            {
                case "Office2016White":
                    serviceObj = new StatusBarAdvWhiteRenderer();
                    break;
                case "Office2016Black":
                    serviceObj = new StatusBarAdvBlackRenderer();
                    break;
                // Colorful returns a plain base instance, so its colours are the field defaults of
                // this class.
                case "Office2016Colorful":
                    serviceObj = new StatusBarAdvRenderer();
                    break;
                case "Office2016DarkGray":
                    serviceObj = new StatusBarAdvDarkGrayRenderer();
                    break;
                // Callers must check for null before reading colours, or drawing will throw a
                // NullReferenceException.
                default:
                    serviceObj = null;
                    break;
            }

            // A new table on every call; colours set on one returned table never leak into
            // another.
            return serviceObj;
        }
        #endregion
    }

    /// <summary>
    /// White status bar theme. Its fore colour equals the base default, yet it is overridden so
    /// that the white theme keeps its own copy.
    /// </summary>
    internal class StatusBarAdvWhiteRenderer : StatusBarAdvRenderer
    {
        #region Fields
        /// <summary>
        /// when StatusBarAdv fore color
        /// </summary>
        protected Color m_StatusBarAdvWhiteForeColor = ColorTranslator.FromHtml("#262626");
        /// <summary>
        /// when StatusBarAdv back color
        /// </summary>
        protected Color m_StatusBarAdvWhiteBackColor = ColorTranslator.FromHtml("#f0f0f0");
        /// <summary>
        /// when StatusBarAdv border color
        /// </summary>
        protected Color m_StatusBarAdvWhiteBorderColor = ColorTranslator.FromHtml("#e1e1e1");
        /// <summary>
        /// when StatusBarAdv sizegrip color
        /// </summary>
        protected Color m_StatusBarAdvWhiteSizeGripColor = ColorTranslator.FromHtml("#c5c5c5");
        #endregion
        #region Properties
        /// <summary>
        /// Sets the StatusBarAdv Back Color
        /// </summary>
        internal override Color StatusBarAdvBackColor
        {
            // Reads the white field, so the base back colour field stays unused on instances of
            // this class.
            get
            {
                return m_StatusBarAdvWhiteBackColor;
            }
            set
            {
                if (m_StatusBarAdvWhiteBackColor != value)
                {
                    m_StatusBarAdvWhiteBackColor = value;
                }
            }
        }

        /// <summary>
        /// Sets the StatusBarAdv Border color
        /// </summary>
        internal override Color StatusBarAdvBorderColor
        {
            get
            {
                return m_StatusBarAdvWhiteBorderColor;
            }
            set
            {
                if (m_StatusBarAdvWhiteBorderColor != value)
                {
                    m_StatusBarAdvWhiteBorderColor = value;
                }
            }
        }

        /// <summary>
        /// Sets the StatusBarAdv fore color
        /// </summary>
        internal override Color StatusBarAdvForeColor
        {
            get
            {
                return m_StatusBarAdvWhiteForeColor;
            }
            set
            {
                if (m_StatusBarAdvWhiteForeColor != value)
                {
                    m_StatusBarAdvWhiteForeColor = value;
                }
            }
        }

        /// <summary>
        /// Sets the StatusBarAdv sizegrip color
        /// </summary>
        internal override Color StatusBarAdvSizeGripColor
        {
            get
            {
                return m_StatusBarAdvWhiteSizeGripColor;
            }
            set
            {
                if (m_StatusBarAdvWhiteSizeGripColor != value)
                {
                    m_StatusBarAdvWhiteSizeGripColor = value;
                }
            }
        }
        #endregion

    }

    /// <summary>
    /// Black status bar theme: dark back colour, white fore colour, and a border lighter than the
    /// back so that the edge stays visible.
    /// </summary>
    internal class StatusBarAdvBlackRenderer : StatusBarAdvRenderer
    {
        #region Fields
        /// <summary>
        /// when StatusBarAdv back color
        /// </summary>
        protected Color m_StatusBarAdvBlackBackColor = ColorTranslator.FromHtml("#363636");
        /// <summary>
        /// when StatusBarAdv fore color
        /// </summary>
        protected Color m_StatusBarAdvBlackForeColor = ColorTranslator.FromHtml("#ffffff");
        /// <summary>
        /// when StatusBarAdv border color
        /// </summary>
        protected Color m_StatusBarAdvBlackBorderColor = ColorTranslator.FromHtml("#5e5e5e");
        /// <summary>
        /// when StatusBarAdv  sizegrip color
        /// </summary>
        protected Color m_StatusBarAdvBlackSizeGripColor = ColorTranslator.FromHtml("#808080");
        #endregion
        #region Properties
        /// <summary>
        /// Sets the StatusBarAdv Back color
        /// </summary>
        internal override Color StatusBarAdvBackColor
        {
            // Every property is overridden, so none of the base fields affect drawing for this
            // theme.
            get
            {
                return m_StatusBarAdvBlackBackColor;
            }
            set
            {
                if (m_StatusBarAdvBlackBackColor != value)
                {
                    m_StatusBarAdvBlackBackColor = value;
                }
            }
        }

        /// <summary>
        /// Sets the StatusBarAdv Border color
        /// </summary>
        internal override Color StatusBarAdvBorderColor
        {
            get
            {
                return m_StatusBarAdvBlackBorderColor;
            }
            set
            {
                if (m_StatusBarAdvBlackBorderColor != value)
                {
                    m_StatusBarAdvBlackBorderColor = value;
                }
            }
        }

        /// <summary>
        /// Sets the StatusBarAdv fore Color
        /// </summary>
        internal override Color StatusBarAdvForeColor
        {
            get
            {
                return m_StatusBarAdvBlackForeColor;
            }
            set
            {
                if (m_StatusBarAdvBlackForeColor != value)
                {
                    m_StatusBarAdvBlackForeColor = value;
                }
            }
        }

        /// <summary>
        /// Sets the StatusBarAdv sizegrip color
        /// </summary>
        internal override Color StatusBarAdvSizeGripColor
        {
            get
            {
                return m_StatusBarAdvBlackSizeGripColor;
            }
            set
            {
                if (m_StatusBarAdvBlackSizeGripColor != value)
                {
                    m_StatusBarAdvBlackSizeGripColor = value;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Dark gray status bar theme. The border is darker than the back colour, the reverse of the
    /// black theme.
    /// </summary>
    internal class StatusBarAdvDarkGrayRenderer : StatusBarAdvRenderer
    {
        #region Fields
        /// <summary>
        /// when StatusBarAdv back color
        /// </summary>
        protected Color m_StatusBarAdvDarkGrayBackColor = ColorTranslator.FromHtml("#666666");
        /// <summary>
        /// when StatusBarAdv fore color
        /// </summary>
        protected Color m_StatusBarAdvDarkGrayForeColor = ColorTranslator.FromHtml("#ffffff");
        /// <summary>
        /// when StatusBarAdv border color
        /// </summary>
        protected Color m_StatusBarAdvDarkGrayBorderColor = ColorTranslator.FromHtml("#444444");
        /// <summary>
        /// when StatusBarAdv sizegrip color
        /// </summary>
        protected Color m_StatusBarAdvDarkGraySizeGripColor = ColorTranslator.FromHtml("#969696");
        #endregion
        #region Properties
        /// <summary>
        /// Sets the StatusBarAdv Back color
        /// </summary>
        internal override Color StatusBarAdvBackColor
        {
            get
            {
                return m_StatusBarAdvDarkGrayBackColor;
            }
            set
            {
                if (m_StatusBarAdvDarkGrayBackColor != value)
                {
                    m_StatusBarAdvDarkGrayBackColor = value;
                }
            }
        }

        /// <summary>
        /// Sets the StatusBarAdv fore Color
        /// </summary>
        internal override Color StatusBarAdvForeColor
        {
            get
            {
                return m_StatusBarAdvDarkGrayForeColor;
            }
            // Assigns without the equality check the other setters here use; the stored result is
            // the same either way.
            set
            {
                m_StatusBarAdvDarkGrayForeColor = value;
            }
        }

        /// <summary>
        /// Sets the StatusBarAdv Border color
        /// </summary>
        internal override Color StatusBarAdvBorderColor
        {
            get
            {
                return m_StatusBarAdvDarkGrayBorderColor;
            }
            set
            {
                if (m_StatusBarAdvDarkGrayBorderColor != value)
                {
                    m_StatusBarAdvDarkGrayBorderColor = value;
                }
            }
        }

        /// <summary>
        /// Sets the StatusBarAdv sizegrip color
        /// </summary>
        internal override Color StatusBarAdvSizeGripColor
        {
            get
            {
                return m_StatusBarAdvDarkGraySizeGripColor;
            }
            set
            {
                if (m_StatusBarAdvDarkGraySizeGripColor != value)
                {
                    m_StatusBarAdvDarkGraySizeGripColor = value;
                }
            }
        }
        #endregion
    }
}
