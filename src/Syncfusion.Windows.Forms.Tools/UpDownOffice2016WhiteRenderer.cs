using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// 	<para>Supplies color schemes for the Office2016 White theme zoom(up and down) buttons of NumericUpDown control.</para>
    /// </summary>
    /// <remarks>
    /// 	<para>
    /// 		<see cref="UpDownOffice2016WhiteRenderer"></see>
    /// provides
    /// 	a set of system colors that are used to paint the zoom(up and down) buttons of NumericUpDown Syncfusion control
    /// 	 in rendering the UI mimicking the Office2016 White theme.
    /// 	<para></para>
    /// 	 The NumericUpDown control will use the colors returned by these properties rather than the default colors while painting
    /// 	itself.
    /// 	</para>
    /// </remarks>
    /// <seealso cref="System.Windows.Forms.ProfessionalColorTable"></seealso>
    public class UpDownOffice2016WhiteRenderer : UpDownOfficeColors
    {
        #region FIELDS

        /// <summary>
        /// 	<para>The color used to render the pressed background area.</para>
        /// </summary>
        protected Color m_UpDownWhitePressedColor = ColorTranslator.FromHtml("#92c0e0");

        /// <summary>
        /// Represents the colors used by the renderer to fill the background of a hoverd over button.
        /// </summary>
        protected Color m_UpDownWhiteHoverColor = ColorTranslator.FromHtml("#b1d6f0");

        /// <summary>
        /// 	<para>The color used to render the background line.</para>
        /// </summary>
        protected Color m_UpDownWhiteBackgroundColor = Color.White;

        /// <summary>
        /// 	<para>The color used to render the disabled background.</para>
        /// </summary>
        protected Color m_UpDownWhiteDisabledBackgroundColor = Color.White;

        /// <summary>
        /// 	<para>The color used to render the borders of the pressed Up/Down element.</para>
        /// </summary>
        protected Color m_UpDownWhitePressedBordercolor = ColorTranslator.FromHtml("#92c0e0");

        /// <summary>
        /// 	<para>The color used to render the border of a Up/Down element.</para>
        /// </summary>
        protected Color m_UpDownWhiteBorderColor = ColorTranslator.FromHtml("#ababab");

        /// <summary>
        /// 	<para>The color used to render the border of a disabled Up/Down element.</para>
        /// </summary>
        protected Color m_UpDownWhiteDisabledBorderColor = ColorTranslator.FromHtml("#c5c5c5");

        /// <summary>
        /// 	<para>The color used to render the border of a Up/Down element when the mouse over.</para>
        /// </summary>
        protected Color m_UpDownWhiteHoverBorderColor = ColorTranslator.FromHtml("#92c0e0");

        /// <summary>
        /// 	<para>The color used to render the mouse hover arrow of a Up/Down element.</para>
        /// </summary>
        protected Color m_UpDownWhiteArrowHoverColor = ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// 	<para>The color used to render the enabled arrow of a Up/Down element.</para>
        /// </summary>
        protected Color m_UpDownWhiteArrowEnabledColor = ColorTranslator.FromHtml("#727272");

        /// <summary>
        /// 	<para>The color used to render the disabled arrow of a Up/Down element.</para>
        /// </summary>
        protected Color m_UpDownWhiteArrowDisabledColor = ColorTranslator.FromHtml("#c5c5c5");

        /// <summary>
        /// 	<para>The color used to render the presssed arrow of a Up/Down element when presssed.</para>
        /// </summary>
        protected Color m_UpDownWhiteArrowPressedColor = ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// 	<para>The fore color applied to the Up/Down control.</para>
        /// </summary>
        protected Color m_UpDownWhiteForeColor = ColorTranslator.FromHtml("#262626");
        #endregion //FIELDS

        #region PROPERTIES

        /// <summary>
        /// Each override reads its own field, so the base field for the same color is ignored in
        /// this theme, and setting the property leaves the base field unchanged.
        /// </summary>
        public override Color UpDownForecolor
        {
            // The renderer applies this value to the control's ForeColor whenever a hovered button
            // is painted.
            get { return this.m_UpDownWhiteForeColor; }
            set
            {
                if (this.m_UpDownWhiteForeColor != value)
                    this.m_UpDownWhiteForeColor = value;
            }
        }

        /// <summary>
        /// In this theme the pressed background and pressed border are the same color.
        /// </summary>
        public override Color UpDownPressedBackColor
        {
            // Filled inside the one-pixel inset when a button is Pushed.
            get { return this.m_UpDownWhitePressedColor; }
            set
            {
                if (this.m_UpDownWhitePressedColor != value)
                    this.m_UpDownWhitePressedColor = value;
            }
        }

        /// <summary>
        /// Used for the border when a button is Flat and for any state GetBorderPen does not list.
        /// </summary>
        public override Color UpDownNormalBorderColor
        {
            // This border is darker than the base table's normal border.
            get { return this.m_UpDownWhiteBorderColor; }
            set
            {
                if (this.m_UpDownWhiteBorderColor != value)
                    this.m_UpDownWhiteBorderColor = value;
            }
        }

        public override Color UpDownDisabledBorderColor
        {
            // The disabled border keeps the base table's gray.
            get { return this.m_UpDownWhiteDisabledBorderColor; }
            set
            {
                if (this.m_UpDownWhiteDisabledBorderColor != value)
                    this.m_UpDownWhiteDisabledBorderColor = value;
            }
        }

        public override Color UpDownPressedBorderColor
        {
            // Matches the pressed fill, so a pressed button shows no visible border edge.
            get { return this.m_UpDownWhitePressedBordercolor; }
            set
            {
                if (this.m_UpDownWhitePressedBordercolor != value)
                    this.m_UpDownWhitePressedBordercolor = value;
            }
        }

        public override Color UpDownArrowEnabledColor
        {
            // Drawn for arrows while the control is enabled and the button is neither Normal nor
            // Pushed.
            get { return this.m_UpDownWhiteArrowEnabledColor; }
            set
            {
                if (this.m_UpDownWhiteArrowEnabledColor != value)
                    this.m_UpDownWhiteArrowEnabledColor = value;
            }
        }

        public override Color UpDownArrowDisabledColor
        {
            // Chosen whenever the control is disabled, whatever the button state.
            get { return this.m_UpDownWhiteArrowDisabledColor; }
            set
            {
                if (this.m_UpDownWhiteArrowDisabledColor != value)
                    this.m_UpDownWhiteArrowDisabledColor = value;
            }
        }

        /// <summary>
        /// The renderer treats ButtonState.Normal as hover and fills it with this color.
        /// </summary>
        public override Color UpDownHovercolor
        {
            get { return this.m_UpDownWhiteHoverColor; }
            set
            {
                if (this.m_UpDownWhiteHoverColor != value)
                    this.m_UpDownWhiteHoverColor = value;
            }
        }

        /// <summary>
        /// Matches the pressed color, so the hover and pressed states have the same border in this
        /// theme.
        /// </summary>
        public override Color UpDownHoverBorderColor
        {
            get { return this.m_UpDownWhiteHoverBorderColor; }
            set
            {
                if (this.m_UpDownWhiteHoverBorderColor != value)
                    this.m_UpDownWhiteHoverBorderColor = value;
            }
        }

        /// <summary>
        /// Both the background and the disabled background are white in this theme, as in the base
        /// table.
        /// </summary>
        public override Color UpDownBackgroundColor
        {
            get { return this.m_UpDownWhiteBackgroundColor; }
            set
            {
                if (this.m_UpDownWhiteBackgroundColor != value)
                    this.m_UpDownWhiteBackgroundColor = value;
            }
        }

        public override Color UpDownDisabledBackgroundColor
        {
            // Filled for the Inactive state.
            get { return this.m_UpDownWhiteDisabledBackgroundColor; }
            set
            {
                if (this.m_UpDownWhiteDisabledBackgroundColor != value)
                    this.m_UpDownWhiteDisabledBackgroundColor = value;
            }
        }

        /// <summary>
        /// The hovered and pressed arrows share one color, so only the background tells the two
        /// states apart.
        /// </summary>
        public override Color UpDownArrowPressedColor
        {
            get { return this.m_UpDownWhiteArrowPressedColor; }
            set
            {
                if (this.m_UpDownWhiteArrowPressedColor != value)
                    this.m_UpDownWhiteArrowPressedColor = value;
            }
        }

        /// <summary>
        /// Used when the button state is Normal and the control is enabled.
        /// </summary>
        public override Color UpDownArrowHoverColor
        {
            get { return this.m_UpDownWhiteArrowHoverColor; }
            set
            {
                if (this.m_UpDownWhiteArrowHoverColor != value)
                    this.m_UpDownWhiteArrowHoverColor = value;
            }
        }

        #endregion
    }
}
