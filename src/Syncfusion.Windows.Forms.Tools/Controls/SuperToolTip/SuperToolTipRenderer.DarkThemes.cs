using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools.Controls.SuperToolTip
{
    /// <summary>
    /// Black tooltip theme. Each colour lives in its own protected field and is parsed once per
    /// instance, so changing one renderer's colour leaves every other renderer and theme untouched.
    /// </summary>
    internal class SuperToolTipBlackRenderer : SuperToolTipRenderer
    {

        #region Fields
        /// <summary>
        /// Sets the black back color
        /// </summary>
        protected Color m_Blackbackcolor = ColorTranslator.FromHtml("#d3d3d3");
        /// <summary>
        /// Sets the black Border color
        /// </summary>
        protected Color m_Blackbordercolor = ColorTranslator.FromHtml("#b2b2b2");
        /// <summary>
        /// Sets the black Header Color
        /// </summary>
        protected Color m_Blackheadercolor = ColorTranslator.FromHtml("#5e5e5e");
        /// <summary>
        /// Sets the black Body color
        /// </summary>
        protected Color m_Blackbodycolor = ColorTranslator.FromHtml("#444444");
        /// <summary>
        /// Sets the black Foot color
        /// </summary>
        protected Color m_Blackfootercolor = ColorTranslator.FromHtml("#5e5e5e");
        #endregion

        #region Public properties


        /// <summary>
        /// Gets /Sets the black Back color
        /// </summary>
        internal override Color Backcolor
        {
            // Returns the stored field rather than a shared constant, so a value set earlier on
            // this same instance is what drawing code sees.
            get
            {
                return m_Blackbackcolor;
            }
            // The inequality check only skips a redundant store; assigning an equal Color has the
            // same result, and nothing else happens on change.
            set
            {
                if (m_Blackbackcolor != value)
                {
                    m_Blackbackcolor = value;
                }
            }
        }


        /// <summary>
        /// Gets/Sets the black Border color
        /// </summary>
        internal override Color Bordercolor
        {
            // Border colour is kept separate from the back colour, so both can be tuned apart even
            // though they look alike.
            get
            {
                return m_Blackbordercolor;
            }
            set
            {
                if (m_Blackbordercolor != value)
                {
                    m_Blackbordercolor = value;
                }
            }
        }

        /// <summary>
        /// Gets/Sets the black Header color
        /// </summary>
        internal override Color Headercolor
        {
            // The header and footer both start from the same value in this theme, but they are
            // separate fields, so setting one never moves the other.
            get
            {
                return m_Blackheadercolor;
            }
            set
            {
                if (m_Blackheadercolor != value)
                {
                    m_Blackheadercolor = value;
                }
            }
        }


        /// <summary>
        /// Gets/Sets the black Body color
        /// </summary>
        internal override Color BodyColor
        {
            // Body colour is the only tooltip colour that starts the same in both the black and
            // dark gray themes.
            get
            {
                return m_Blackbodycolor;
            }
            set
            {
                if (m_Blackbodycolor != value)
                {
                    m_Blackbodycolor = value;
                }
            }
        }

        /// <summary>
        /// Gets/Sets the black Footer color
        /// </summary>
        internal override Color FooterColor
        {
            // Mirrors Headercolor's starting value; keep the two in step by hand if the header
            // default changes.
            get
            {
                return m_Blackfootercolor;
            }
            set
            {
                if (m_Blackfootercolor != value)
                {
                    m_Blackfootercolor = value;
                }
            }
        }
        #endregion




        #region Constructor
        /// <summary>
        /// Initializes the super tooltip Black Theme class.
        /// </summary>
        public SuperToolTipBlackRenderer()
        {

        }
        #endregion
    }

    /// <summary>
    /// Dark gray tooltip theme. It overrides the same five properties as the black theme, so a
    /// caller can swap renderers without knowing which theme it holds.
    /// </summary>
    internal class SuperToolTipDarkGrayRenderer : SuperToolTipRenderer
    {

        #region Fields
        /// <summary>
        /// Sets the DarkGray back color
        /// </summary>
        protected Color m_DarkGraybackcolor = ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Sets the DarkGray Border color
        /// </summary>
        protected Color m_DarkGraybordercolor = ColorTranslator.FromHtml("#d4d4d4");

        /// <summary>
        /// Sets the DarkGray Header color
        /// </summary>
        protected Color m_DarkGrayheadercolor = ColorTranslator.FromHtml("#262626");

        /// <summary>
        /// Sets the DarkGray Body color
        /// </summary>
        protected Color m_DarkGraybodycolor = ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// Sets the DarkGray Foot color
        /// </summary>
        protected Color m_DarkGrayfootercolor = ColorTranslator.FromHtml("#262626");
        #endregion
        #region Public properties

        /// <summary>
        /// Gets /Sets the DarkGray Back color
        /// </summary>
        internal override Color Backcolor
        {
            // Back colour is a light value even though the theme is named dark gray; the dark
            // shades go to the header and footer text.
            get
            {
                return m_DarkGraybackcolor;
            }
            set
            {
                if (m_DarkGraybackcolor != value)
                {
                    m_DarkGraybackcolor = value;
                }
            }
        }

        /// <summary>
        /// Gets/Sets the DarkGray Border color
        /// </summary>
        internal override Color Bordercolor
        {
            get
            {
                return m_DarkGraybordercolor;
            }
            set
            {
                if (m_DarkGraybordercolor != value)
                {
                    m_DarkGraybordercolor = value;
                }
            }
        }

        /// <summary>
        /// Gets/Sets the DarkGray Body color
        /// </summary>
        internal override Color BodyColor
        {
            // Overrides are declared in a different order from the black theme; order has no
            // effect, because each getter reads only its own field.
            get
            {
                return m_DarkGraybodycolor;
            }
            set
            {
                if (m_DarkGraybodycolor != value)
                {
                    m_DarkGraybodycolor = value;
                }
            }
        }

        /// <summary>
        /// Gets/Sets the DarkGray Header color
        /// </summary>
        internal override Color Headercolor
        {
            // Header and footer share one starting value here too, but each setter updates only
            // its own field.
            get
            {
                return m_DarkGrayheadercolor;
            }
            set
            {
                if (m_DarkGrayheadercolor != value)
                {
                    m_DarkGrayheadercolor = value;
                }
            }
        }

        /// <summary>
        /// Gets/Sets the DarkGray Footer color
        /// </summary>
        internal override Color FooterColor
        {
            get
            {
                return m_DarkGrayfootercolor;
            }
            set
            {
                if (m_DarkGrayfootercolor != value)
                {
                    m_DarkGrayfootercolor = value;
                }
            }
        }
        #endregion


        #region Constructor
        /// <summary>
        /// Initializes the super tooltip DarkGray Theme class.
        /// </summary>
        public SuperToolTipDarkGrayRenderer()
        {

        }
        #endregion
    }
}
