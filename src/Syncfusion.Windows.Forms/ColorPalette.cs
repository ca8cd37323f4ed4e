/*
 * Keeps one shared set of button colours, and one pen for each colour, for the default, selected,
 * pressed and disabled looks. The single object is created on the first read of Instance. Its
 * private constructor first fills every colour field with fixed RGB values, then builds the pens
 * by reading those colours back through the colour properties. Callers read colours and pens from
 * Instance. A colour setter replaces only the stored colour, so each pen keeps the colour it was
 * built with when the object was constructed.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// The private constructor leaves Instance as the only way to obtain a palette, so every caller
    /// works with the same colour and pen objects.
    /// </summary>
    public class ColorPalette
    {

        #region Static Fields

        /// <summary>
        /// Backing field for Instance: null until Instance is first read, then holds that object.
        /// Nothing in this class clears or replaces it afterwards.
        /// </summary>
        private static ColorPalette m_instance;

        #endregion

        #region Button Color Fields

        //Base Button Style:

        private Color m_clrButtonDefaulBorderColor;
        /// <summary>
        /// Outer border colours for the selected and pressed states. The default-state border is
        /// declared just above and the disabled border further down. Each has a matching Pen field
        /// below.
        /// </summary>
        private Color m_clrButtonSelectedBorderColor;
        private Color m_clrButtonPressedBorderColor;

        /// <summary>
        /// Each state keeps a begin and end colour pair. In the values set at construction the
        /// begin colour is the lighter one, e.g. default runs from (231, 242, 255) down to (179,
        /// 209, 252).
        /// </summary>
        private Color m_clrButtonDefaultGradientBeginColor;
        private Color m_clrButtonDefaultGradientEndColor;

        private Color m_clrButtonPressedGradientBeginColor;
        private Color m_clrButtonPressedGradientEndColor;

        private Color m_clrButtonSelectedGradientBeginColor;
        private Color m_clrButtonSelectedGradientEndColor;

        private Color m_clrButtonDisabledGradientBeginColor;
        private Color m_clrButtonDisabledGradientEndColor;

        private Color m_clrButtonDisabledBorderColor;


        /// <summary>
        /// Inner border colours. Unlike the other fields, these are built with an explicit alpha
        /// below 255, so they are partly transparent.
        /// </summary>
        private Color m_clrButtonPressedInternalBorderColor;
        private Color m_clrButtonDefaultInternalBorderColor;
        private Color m_clrButtonSelectedInternalBorderColor;

        #endregion


        #region Button Color Pen Fields

        // Default Button Pens SND
        private Pen m_buttonDefaulBorderPen;
        /// <summary>
        /// One Pen per colour field. Each is assigned only in InitializeButtonPens and is exposed
        /// read-only through a property.
        /// </summary>
        private Pen m_buttonSelectedBorderPen;
        private Pen m_buttonPressedBorderPen;
        private Pen m_buttonDisabledBorderPen;

        private Pen m_buttonDefaultGradientBeginPen;
        private Pen m_buttonDefaultGradientEndPen;

        private Pen m_buttonPressedGradientBeginPen;
        private Pen m_buttonPressedGradientEndPen;

        private Pen m_buttonSelectedGradientBeginPen;
        private Pen m_buttonSelectedGradientEndPen;

        private Pen m_buttonDisabledGradientBeginPen;
        private Pen m_buttonDisabledGradientEndPen;

        private Pen m_buttonDefaultInternalBorderPen;
        private Pen m_buttonSelectedInternalBorderPen;
        private Pen m_buttonPressedInternalBorderPen;

        #endregion

        #region Static Properties

        /// <summary>
        /// The first read constructs the palette, which also runs both Initialize methods. Every
        /// later read returns that same object, so a colour set through it is seen by every other
        /// caller.
        /// </summary>
        public static ColorPalette Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new ColorPalette();
                }

                return m_instance;
            }
        }
		#endregion

        #region Button Color Properties

        public Color ButtonDefaulBorderColor
        {
            get
            {
                return m_clrButtonDefaulBorderColor;
            }
            set
            {
                // Assigns only when the value differs. Color equality also compares how the colour
                // was made, so setting Color.Red over an existing Color.FromArgb(255, 0, 0) still
                // counts as different and is stored. ButtonDefaulBorderPen is not rebuilt here.
                if (value != this.m_clrButtonDefaulBorderColor)
                {
                    this.m_clrButtonDefaulBorderColor = value;

                }
            }
        }
        /// <summary>
        /// Same compare-then-assign pattern. ButtonSelectedBorderPen keeps its construction-time
        /// colour after a change here.
        /// </summary>
        public Color ButtonSelectedBorderColor
        {
            get
            {
                return m_clrButtonSelectedBorderColor;
            }
            set
            {
                if (value != this.m_clrButtonSelectedBorderColor)
                {
                    this.m_clrButtonSelectedBorderColor = value;

                }
            }
        }
        public Color ButtonPressedBorderColor
        {
            get
            {
                return m_clrButtonPressedBorderColor;
            }
            set
            {
                if (value != this.m_clrButtonPressedBorderColor)
                {
                    this.m_clrButtonPressedBorderColor = value;

                }
            }
        }
        /// <summary>
        /// The gradient colour properties below follow the same pattern. Each begin/end pair can be
        /// changed independently, so a caller can set an end colour lighter than its begin colour.
        /// </summary>
        public Color ButtonDefaultGradientBeginColor
        {
            get
            {
                return m_clrButtonDefaultGradientBeginColor;
            }
            set
            {
                if (value != this.m_clrButtonDefaultGradientBeginColor)
                {
                    this.m_clrButtonDefaultGradientBeginColor = value;

                }
            }
        }
        public Color ButtonDefaultGradientEndColor
        {
            get
            {
                return m_clrButtonDefaultGradientEndColor;
            }
            set
            {
                if (value != this.m_clrButtonDefaultGradientEndColor)
                {
                    this.m_clrButtonDefaultGradientEndColor = value;

                }
            }
        }
        public Color ButtonPressedGradientBeginColor
        {
            get
            {
                return m_clrButtonPressedGradientBeginColor;
            }
            set
            {
                if (value != this.m_clrButtonPressedGradientBeginColor)
                {
                    this.m_clrButtonPressedGradientBeginColor = value;

                }
            }
        }
        public Color ButtonPressedGradientEndColor
        {
            get
            {
                return m_clrButtonPressedGradientEndColor;
            }
            set
            {
                if (value != this.m_clrButtonPressedGradientEndColor)
                {
                    this.m_clrButtonPressedGradientEndColor = value;

                }
            }
        }

        public Color ButtonSelectedGradientBeginColor
        {
            get
            {
                return m_clrButtonSelectedGradientBeginColor;
            }
            set
            {
                if (value != this.m_clrButtonSelectedGradientBeginColor)
                {
                    this.m_clrButtonSelectedGradientBeginColor = value;

                }
            }
        }
        public Color ButtonSelectedGradientEndColor
        {
            get
            {
                return m_clrButtonSelectedGradientEndColor;
            }
            set
            {
                if (value != this.m_clrButtonSelectedGradientEndColor)
                {
                    this.m_clrButtonSelectedGradientEndColor = value;

                }
            }
        }

        public Color ButtonDisabledGradientBeginColor
        {
            get
            {
                return m_clrButtonDisabledGradientBeginColor;
            }
            set
            {
                if (value != this.m_clrButtonDisabledGradientBeginColor)
                {
                    this.m_clrButtonDisabledGradientBeginColor = value;

                }
            }
        }
        public Color ButtonDisabledGradientEndColor
        {
            get
            {
                return m_clrButtonDisabledGradientEndColor;
            }
            set
            {
                if (value != this.m_clrButtonDisabledGradientEndColor)
                {
                    this.m_clrButtonDisabledGradientEndColor = value;

                }
            }
        }

        /// <summary>
        /// Changing this leaves ButtonDisabledBorderPen unchanged, so code drawing with the pen and
        /// code drawing with this colour can differ after a set.
        /// </summary>
        public Color ButtonDisabledBorderColor
        {
            get
            {
                return m_clrButtonDisabledBorderColor;
            }
            set
            {
                if (value != this.m_clrButtonDisabledBorderColor)
                {
                    this.m_clrButtonDisabledBorderColor = value;

                }
            }
        }
        /// <summary>
        /// The value stored here may carry any alpha. The construction-time value uses 70 of 255,
        /// and a setter accepts any value, opaque or not.
        /// </summary>
        public Color ButtonPressedInternalBorderColor
        {
            get
            {
                return m_clrButtonPressedInternalBorderColor;
            }
            set
            {
                if (value != this.m_clrButtonPressedInternalBorderColor)
                {
                    this.m_clrButtonPressedInternalBorderColor = value;

                }
            }
        }
        public Color ButtonDefaultInternalBorderColor
        {
            get
            {
                return m_clrButtonDefaultInternalBorderColor;
            }
            set
            {
                if (value != this.m_clrButtonDefaultInternalBorderColor)
                {
                    this.m_clrButtonDefaultInternalBorderColor = value;

                }
            }
        }
        public Color ButtonSelectedInternalBorderColor
        {
            get
            {
                return m_clrButtonSelectedInternalBorderColor;
            }
            set
            {
                if (value != this.m_clrButtonSelectedInternalBorderColor)
                {
                    this.m_clrButtonSelectedInternalBorderColor = value;

                }
            }
        }

        #endregion

        #region Button Pens

        /// <summary>
        /// Returns the shared pen itself, not a copy. Every caller of Instance draws with this same
        /// object, so disposing it or changing its colour or width affects all later drawing that
        /// reads this property.
        /// </summary>
        public Pen ButtonDefaulBorderPen
        {
            get
            {
                return this.m_buttonDefaulBorderPen;
            }
        }
        public Pen ButtonSelectedBorderPen
        {
            get
            {
                return this.m_buttonSelectedBorderPen;
            }
        }
        public Pen ButtonPressedBorderPen
        {
            get
            {
                return this.m_buttonPressedBorderPen;
            }
        }
        /// <summary>
        /// Gradient pens are single-colour pens. Each one uses only the begin or end colour of its
        /// pair, not a blend.
        /// </summary>
        public Pen ButtonDefaultGradientBeginPen
        {
            get
            {
                return this.m_buttonDefaultGradientBeginPen;
            }
        }
        public Pen ButtonDefaultGradientEndPen
        {
            get
            {
                return this.m_buttonDefaultGradientEndPen;
            }
        }
        public Pen ButtonPressedGradientBeginPen
        {
            get
            {
                return this.m_buttonPressedGradientBeginPen;
            }
        }

        public Pen ButtonPressedGradientEndPen
        {
            get
            {
                return this.m_buttonPressedGradientEndPen;
            }
        }
        public Pen ButtonSelectedGradientBeginPen
        {
            get
            {
                return this.m_buttonSelectedGradientBeginPen;
            }
        }
        public Pen ButtonSelectedGradientEndPen
        {
            get
            {
                return this.m_buttonSelectedGradientEndPen;
            }
        }
        /// <summary>
        /// Disabled-state pens follow the same sharing rule. All three are built from the disabled
        /// colours as they stood at construction.
        /// </summary>
        public Pen ButtonDisabledBorderPen
        {
            get
            {
                return this.m_buttonDisabledBorderPen;
            }
        }
        public Pen ButtonDisabledGradientBeginPen
        {
            get
            {
                return this.m_buttonDisabledGradientBeginPen;
            }
        }
        public Pen ButtonDisabledGradientEndPen
        {
            get
            {
                return this.m_buttonDisabledGradientEndPen;
            }
        }
        /// <summary>
        /// These pens carry the partly transparent inner border colours, so lines drawn with them
        /// blend with whatever was painted underneath.
        /// </summary>
        public Pen ButtonDefaultInternalBorderPen
        {
            get
            {
                return this.m_buttonDefaultInternalBorderPen;
            }
        }
        public Pen ButtonSelectedInternalBorderPen
        {
            get
            {
                return this.m_buttonSelectedInternalBorderPen;
            }
        }
        public Pen ButtonPressedInternalBorderPen
        {
            get
            {
                return this.m_buttonPressedInternalBorderPen;
            }
        }

        #endregion


        #region Private Constructors

        /// <summary>
        /// Order matters. InitializeButtonPens reads the colour properties, so calling it first
        /// would build every pen from the still-unset default Color value.
        /// </summary>
        private ColorPalette()
        {
            InitializeButtonColorPelette();
            InitializeButtonPens();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Fills every colour field with fixed values. Colours built with the three-argument
        /// FromArgb are fully opaque (alpha 255). The three inner border colours below set alpha
        /// explicitly.
        /// </summary>
        protected virtual void InitializeButtonColorPelette()
        {
            //Base Appearance
            m_clrButtonDefaulBorderColor = Color.FromArgb(176, 208, 255);
            // The selected and pressed borders are shades of brown, darker than their state
            // gradients. For example, the pressed border is (123, 102, 69) against a pressed
            // gradient ending at (224, 89, 11).
            m_clrButtonSelectedBorderColor = Color.FromArgb(185, 160, 116);
            m_clrButtonPressedBorderColor = Color.FromArgb(123, 102, 69);

            // Outer Button Gradients

            m_clrButtonDefaultGradientBeginColor = Color.FromArgb(231, 242, 255);
            m_clrButtonDefaultGradientEndColor = Color.FromArgb(179, 209, 252);

            // Outer Button Gradients
            m_clrButtonPressedGradientBeginColor = Color.FromArgb(241, 175, 118);
            // The pressed gradient ends at (224, 89, 11), the most saturated end colour of the
            // four states.
            m_clrButtonPressedGradientEndColor = Color.FromArgb(224, 89, 11);
            m_clrButtonSelectedGradientBeginColor = Color.FromArgb(255, 252, 230);
            m_clrButtonSelectedGradientEndColor = Color.FromArgb(255, 208, 48);

            // The disabled colours are greys with equal R, G and B, running from 244 down to 201,
            // plus a slightly blue-grey border of (156, 164, 173).
            m_clrButtonDisabledGradientBeginColor = Color.FromArgb(244, 244, 244);
            m_clrButtonDisabledGradientEndColor = Color.FromArgb(201, 201, 201);
            m_clrButtonDisabledBorderColor = Color.FromArgb(156, 164, 173);

            //Inner Button Borders

            m_clrButtonPressedInternalBorderColor = Color.FromArgb(70, Color.FromArgb(176, 132, 92));
            // FromArgb(alpha, baseColor) keeps the base RGB and replaces only alpha. Here 128 of
            // 255 makes the near-white about 50% opaque, while the pressed colour above uses 70,
            // about 27%. The default and selected inner borders start out equal.
            m_clrButtonDefaultInternalBorderColor = Color.FromArgb(128, Color.FromArgb(250, 251, 255));
            m_clrButtonSelectedInternalBorderColor = Color.FromArgb(128, Color.FromArgb(250, 251, 255));
        }

        /// <summary>
        /// Must run after the colours are set, because each pen is built from the current value of
        /// its colour property. Each Pen(Color) created here has a width of 1.
        /// </summary>
        protected virtual void InitializeButtonPens()
        {
            m_buttonDefaulBorderPen = new Pen(ButtonDefaulBorderColor);
            m_buttonSelectedBorderPen = new Pen(ButtonSelectedBorderColor);
            m_buttonPressedBorderPen = new Pen(ButtonPressedBorderColor);

            m_buttonDefaultGradientBeginPen = new Pen(ButtonDefaultGradientBeginColor);
            m_buttonDefaultGradientEndPen = new Pen(ButtonDefaultGradientEndColor);

            m_buttonPressedGradientBeginPen = new Pen(ButtonPressedGradientBeginColor);
            m_buttonPressedGradientEndPen = new Pen(ButtonPressedGradientEndColor);

            m_buttonSelectedGradientBeginPen = new Pen(ButtonSelectedGradientBeginColor);
            m_buttonSelectedGradientEndPen = new Pen(ButtonSelectedGradientEndColor);

            // Disabled pens are grouped together here, but each one still reads only its own
            // disabled colour property.
            m_buttonDisabledBorderPen = new Pen(ButtonDisabledBorderColor);
            m_buttonDisabledGradientBeginPen = new Pen(ButtonDisabledGradientBeginColor);
            m_buttonDisabledGradientEndPen = new Pen(ButtonDisabledGradientEndColor);

            // The inner border pens inherit the alpha of their colours: 128 for the default and
            // selected pens, 70 for the pressed pen.
            m_buttonDefaultInternalBorderPen = new Pen(ButtonDefaultInternalBorderColor);
            m_buttonSelectedInternalBorderPen = new Pen(ButtonSelectedInternalBorderColor);
            m_buttonPressedInternalBorderPen = new Pen(ButtonPressedInternalBorderColor);
        }

        #endregion



    }
}
