using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// 	<para>Supplies color schemes for the Office2016 Black theme zoom(up and down) buttons of NumericUpDown control.</para>
    /// </summary>
    /// <remarks>
    /// 	<para>
    /// 		<see cref="UpDownOffice2016BlackRenderer"></see>
    /// provides
    /// 	a set of system colors that are used to paint the zoom(up and down) buttons of NumericUpDown Syncfusion control
    /// 	 in rendering the UI mimicking the Office2016 Black theme.
    /// 	<para></para>
    /// 	 The NumericUpDown control will use the colors returned by these properties rather than the default colors while painting
    /// 	itself.
    /// 	</para>
    /// </remarks>
    /// <seealso cref="System.Windows.Forms.ProfessionalColorTable"></seealso>
    public class UpDownOffice2016BlackRenderer : UpDownOfficeColors
    {
        #region FIELDS

        /// <summary>
        /// 	<para>The color used to render the pressed background area.</para>
        /// </summary>
        protected Color m_UpDownBlackPressedColor = ColorTranslator.FromHtml("#808080");

        /// <summary>
        /// Represents the colors used by the renderer to fill the background of a hoverd over button.
        /// </summary>
        protected Color m_UpDownBlackHoverColor = ColorTranslator.FromHtml("#b2b2b2");

        /// <summary>
        /// 	<para>The color used to render the background line.</para>
        /// </summary>
        protected Color m_UpDownBlackBackgroundColor = ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// 	<para>The color used to render the disabled background.</para>
        /// </summary>
        protected Color m_UpDownBlackDisabledBackgroundColor = ColorTranslator.FromHtml("#363636");

        /// <summary>
        /// 	<para>The color used to render the borders of the pressed Up/Down element.</para>
        /// </summary>
        protected Color m_UpDownBlackPressedBordercolor = ColorTranslator.FromHtml("#808080");

        /// <summary>
        /// 	<para>The color used to render the border of a Up/Down element.</para>
        /// </summary>
        protected Color m_UpDownBlackBorderColor = ColorTranslator.FromHtml("#262626");

        /// <summary>
        /// 	<para>The color used to render the border of a disabled Up/Down element.</para>
        /// </summary>
        protected Color m_UpDownBlackDisabledBorderColor = ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// 	<para>The color used to render the border of a Up/Down element when the mouse over.</para>
        /// </summary>
        protected Color m_UpDownBlackHoverBorderColor = ColorTranslator.FromHtml("#808080");

        /// <summary>
        /// 	<para>The color used to render the mouse hover arrow of a Up/Down element.</para>
        /// </summary>
        protected Color m_UpDownBlackArrowHoverColor = ColorTranslator.FromHtml("#d3d3d3");

        /// <summary>
        /// 	<para>The color used to render the enabled arrow of a Up/Down element.</para>
        /// </summary>
        protected Color m_UpDownBlackArrowEnabledColor = ColorTranslator.FromHtml("#d3d3d3");

        /// <summary>
        /// 	<para>The color used to render the disabled arrow of a Up/Down element.</para>
        /// </summary>
        protected Color m_UpDownBlackArrowDiabledColor = ColorTranslator.FromHtml("#262626");

        /// <summary>
        /// 	<para>The color used to render the presssed arrow of a Up/Down element when presssed.</para>
        /// </summary>
        protected Color m_UpDownBlackArrowPressedColor = ColorTranslator.FromHtml("#d3d3d3");

        /// <summary>
        /// 	<para>The fore color applied to the Up/Down control.</para>
        /// </summary>
        protected Color m_UpDownBlackForeColor = ColorTranslator.FromHtml("#d3d3d3");

        #endregion //FIELDS

        #region PROPERTIES

        /// <summary>
        /// The foreground here is light for a dark background; the renderer writes it to the
        /// control's ForeColor on hover.
        /// </summary>
        public override Color UpDownForecolor
        {
            // Each override reads its own field in this theme, so the base class fields are
            // ignored here.
            get { return this.m_UpDownBlackForeColor; }
            set
            {
                if (this.m_UpDownBlackForeColor != value)
                    this.m_UpDownBlackForeColor = value;
            }
        }

        /// <summary>
        /// The pressed background and pressed border share one gray in this theme.
        /// </summary>
        public override Color UpDownPressedBackColor
        {
            get { return this.m_UpDownBlackPressedColor; }
            set
            {
                if (this.m_UpDownBlackPressedColor != value)
                    this.m_UpDownBlackPressedColor = value;
            }
        }

        /// <summary>
        /// The normal border is darker than the background, unlike the lighter borders of the other
        /// tables.
        /// </summary>
        public override Color UpDownNormalBorderColor
        {
            get { return this.m_UpDownBlackBorderColor; }
            set
            {
                if (this.m_UpDownBlackBorderColor != value)
                    this.m_UpDownBlackBorderColor = value;
            }
        }

        /// <summary>
        /// The disabled border uses the same color as the enabled background.
        /// </summary>
        public override Color UpDownDisabledBorderColor
        {
            get { return this.m_UpDownBlackDisabledBorderColor; }
            set
            {
                if (this.m_UpDownBlackDisabledBorderColor != value)
                    this.m_UpDownBlackDisabledBorderColor = value;
            }
        }

        public override Color UpDownPressedBorderColor
        {
            // Matches the pressed fill, so a pressed button shows no separate edge.
            get { return this.m_UpDownBlackPressedBordercolor; }
            set
            {
                if (this.m_UpDownBlackPressedBordercolor != value)
                    this.m_UpDownBlackPressedBordercolor = value;
            }
        }

        public override Color UpDownArrowEnabledColor
        {
            // The enabled, hovered and pressed arrows all share one color in this theme, so state
            // shows only through the background and border.
            get { return this.m_UpDownBlackArrowEnabledColor; }
            set
            {
                if (this.m_UpDownBlackArrowEnabledColor != value)
                    this.m_UpDownBlackArrowEnabledColor = value;
            }
        }

        /// <summary>
        /// This property reads m_UpDownBlackArrowDiabledColor, whose name is spelled that way in
        /// the field declaration.
        /// </summary>
        public override Color UpDownArrowDisabledColor
        {
            // The disabled arrow is dark, so it shows only faintly against the dark disabled
            // background.
            get { return this.m_UpDownBlackArrowDiabledColor; }
            set
            {
                if (this.m_UpDownBlackArrowDiabledColor != value)
                    this.m_UpDownBlackArrowDiabledColor = value;
            }
        }

        public override Color UpDownHovercolor
        {
            // The hover fill is lighter than the pressed fill in this theme.
            get { return this.m_UpDownBlackHoverColor; }
            set
            {
                if (this.m_UpDownBlackHoverColor != value)
                    this.m_UpDownBlackHoverColor = value;
            }
        }

        public override Color UpDownHoverBorderColor
        {
            // The hover border matches the pressed border and pressed fill.
            get { return this.m_UpDownBlackHoverBorderColor; }
            set
            {
                if (this.m_UpDownBlackHoverBorderColor != value)
                    this.m_UpDownBlackHoverBorderColor = value;
            }
        }

        public override Color UpDownBackgroundColor
        {
            // Also applied to the control's BackColor on each render unless it is read-only.
            get { return this.m_UpDownBlackBackgroundColor; }
            set
            {
                if (this.m_UpDownBlackBackgroundColor != value)
                    this.m_UpDownBlackBackgroundColor = value;
            }
        }

        public override Color UpDownDisabledBackgroundColor
        {
            // The disabled background is darker than the normal background.
            get { return this.m_UpDownBlackDisabledBackgroundColor; }
            set
            {
                if (this.m_UpDownBlackDisabledBackgroundColor != value)
                    this.m_UpDownBlackDisabledBackgroundColor = value;
            }
        }

        public override Color UpDownArrowPressedColor
        {
            // Drawn only for an enabled control whose button is Pushed.
            get { return this.m_UpDownBlackArrowPressedColor; }
            set
            {
                if (this.m_UpDownBlackArrowPressedColor != value)
                    this.m_UpDownBlackArrowPressedColor = value;
            }
        }

        public override Color UpDownArrowHoverColor
        {
            // Drawn only for an enabled control whose button is Normal, which the renderer reads
            // as hover.
            get { return this.m_UpDownBlackArrowHoverColor; }
            set
            {
                if (this.m_UpDownBlackArrowHoverColor != value)
                    this.m_UpDownBlackArrowHoverColor = value;
            }
        }

        #endregion
    }
}
