#region Namespaces
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
#endregion

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Implements the floating renderer for office 2016 dark gray theme.
    /// </summary>
    internal class CommandBarFloatingRendererOffice2016DarkGray : CommandBarFloatingRendererOffice2016
    {
        #region Private Variables

        /// <summary>
        /// The hover close button border color.
        /// </summary>
        Color m_HoverCloseButtonBorderColor = ColorTranslator.FromHtml("#505050");

        /// <summary>
        /// The hover close button fill color.
        /// </summary>
        Color m_HoverCloseButtonFillColor = ColorTranslator.FromHtml("#505050");

        /// <summary>
        /// The hover close button color.
        /// </summary>
        Color m_HoverCloseButtonColor = ColorTranslator.FromHtml("#969696");

        /// <summary>
        /// The pressed close button border color.
        /// </summary>
        Color m_PressedCloseButtonBorderColor = ColorTranslator.FromHtml("#262626");

        /// <summary>
        /// The pressed close button fill color.
        /// </summary>
        Color m_PressedCloseButtonFillColor = ColorTranslator.FromHtml("#262626");

        /// <summary>
        /// The pressed close button color.
        /// </summary>
        Color m_PressedCloseButtonColor = ColorTranslator.FromHtml("#ffffff");

        /// <summary>
        /// The default close button color.
        /// </summary>
        Color m_DefaultCloseButtonColor = ColorTranslator.FromHtml("#ffffff");

        /// <summary>
        /// The default close button fill color.
        /// </summary>
        Color m_DefaultCloseButtonFillColor = ColorTranslator.FromHtml("#505050");

        /// <summary>
        /// The default close button border color.
        /// </summary>
        Color m_DefaultCloseButtonBorderColor = ColorTranslator.FromHtml("#505050");

        /// <summary>
        /// The floating footer color.
        /// </summary>
        Color m_FloatingFooterColor = ColorTranslator.FromHtml("#666666");

        /// <summary>
        /// The floating header color.
        /// </summary>
        Color m_FloatingHeaderColor = ColorTranslator.FromHtml("#505050");

        /// <summary>
        /// The command float bar fore color.
        /// </summary>
        Color m_CommandFloatBarForeColor = ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// The command float bar background color.
        /// </summary>
        Color m_CommandFloatBarBackColor = ColorTranslator.FromHtml("#D1D3D4");

        /// <summary>
        /// The command dock bar background color.
        /// </summary>
        Color m_CommandDockBarBackColor = ColorTranslator.FromHtml("#D1D3D4");

        /// <summary>
        /// The floating border color.
        /// </summary>
        Color m_FloatingBorderColor = ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// The hover drop down button border color.
        /// </summary>
        Color m_HoverDropDownButtonBorderColor = ColorTranslator.FromHtml("#cde6f7");

        /// <summary>
        /// The hover drop down button fill color.
        /// </summary>
        Color m_HoverDropDownButtonFillColor = ColorTranslator.FromHtml("#cde6f7");

        /// <summary>
        /// The hover drop down button color.
        /// </summary>
        Color m_HoverDropDownButtonColor = ColorTranslator.FromHtml("#727272");

        /// <summary>
        /// The pressed drop down button border color.
        /// </summary>
        Color m_PressedDropDownButtonBorderColor = ColorTranslator.FromHtml("#9bcaef");

        /// <summary>
        /// The pressed drop down button fill color.
        /// </summary>
        Color m_PressedDropDownButtonFillColor = ColorTranslator.FromHtml("#9bcaef");

        /// <summary>
        /// The pressed drop down button color.
        /// </summary>
        Color m_PressedDropDownButtonColor = ColorTranslator.FromHtml("#727272");

        /// <summary>
        /// The default drop down button color.
        /// </summary>
        Color m_DefaultDropDownButtonColor = ColorTranslator.FromHtml("#ffffff");

        /// <summary>
        /// The default drop down button fill color.
        /// </summary>
        Color m_DefaultDropDownButtonFillColor = ColorTranslator.FromHtml("#505050");

        /// <summary>
        /// The default drop down button border color.
        /// </summary>
        Color m_DefaultDropDownButtonBorderColor = ColorTranslator.FromHtml("#505050");

        #endregion

        #region ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandBarFloatingRendererOffice2016DarkGray"/> class.
        /// </summary>
        /// <param name="commandBar">The command bar.</param>
        internal CommandBarFloatingRendererOffice2016DarkGray(CommandBar commandBar)
            : base(commandBar)
        {

        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the color of the hover close button border.
        /// </summary>
        /// <value>
        /// The color of the hover close button border.
        /// </value>
        internal override Color HoverCloseButtonBorderColor
        {
            // Hover border and hover fill are both #505050, the same as the default fill, so
            // hovering changes only the glyph colour (#969696).
            get
            {
                return this.m_HoverCloseButtonBorderColor;
            }
        }


        /// <summary>
        /// Gets the color of the hover close button fill.
        /// </summary>
        /// <value>
        /// The color of the hover close button fill.
        /// </value>
        internal override Color HoverCloseButtonFillColor
        {
            get
            {
                return this.m_HoverCloseButtonFillColor;
            }
        }


        /// <summary>
        /// Gets the color of the hover close button.
        /// </summary>
        /// <value>
        /// The color of the hover close button.
        /// </value>
        internal override Color HoverCloseButtonColor
        {
            get
            {
                return this.m_HoverCloseButtonColor;
            }
        }

        /// <summary>
        /// Gets the color of the pressed close button border.
        /// </summary>
        /// <value>
        /// The color of the pressed close button border.
        /// </value>
        internal override Color PressedCloseButtonBorderColor
        {
            // Pressed border and pressed fill are both #262626, darker than the #505050 header, so
            // the pressed state stands out.
            get
            {
                return this.m_PressedCloseButtonBorderColor;
            }
        }

        /// <summary>
        /// Gets the color of the pressed close button fill.
        /// </summary>
        /// <value>
        /// The color of the pressed close button fill.
        /// </value>
        internal override Color PressedCloseButtonFillColor
        {
            get
            {
                return this.m_PressedCloseButtonFillColor;
            }
        }

        /// <summary>
        /// Gets the color of the pressed close button.
        /// </summary>
        /// <value>
        /// The color of the pressed close button.
        /// </value>
        internal override Color PressedCloseButtonColor
        {
            get
            {
                return this.m_PressedCloseButtonColor;
            }
        }

        /// <summary>
        /// Gets the color of the default close button.
        /// </summary>
        /// <value>
        /// The color of the default close button.
        /// </value>
        internal override Color DefaultCloseButtonColor
        {
            // White glyphs are used in the default and pressed states to contrast with the dark
            // #505050 and #262626 fills.
            get
            {
                return this.m_DefaultCloseButtonColor;
            }
        }

        /// <summary>
        /// Gets the color of the default close button fill.
        /// </summary>
        /// <value>
        /// The color of the default close button fill.
        /// </value>
        internal override Color DefaultCloseButtonFillColor
        {
            get
            {
                return this.m_DefaultCloseButtonFillColor;
            }
        }

        /// <summary>
        /// Gets the color of the default close button border.
        /// </summary>
        /// <value>
        /// The color of the default close button border.
        /// </value>
        internal override Color DefaultCloseButtonBorderColor
        {
            get
            {
                return this.m_DefaultCloseButtonBorderColor;
            }
        }


        /// <summary>
        /// Gets the color of the floating footer.
        /// </summary>
        /// <value>
        /// The color of the floating footer.
        /// </value>
        internal override Color FloatingFooterColor
        {
            // The footer (#666666) is lighter than the header (#505050) in this theme.
            get
            {
                return this.m_FloatingFooterColor;
            }
        }

        /// <summary>
        /// Gets the color of the floating header.
        /// </summary>
        /// <value>
        /// The color of the floating header.
        /// </value>
        internal override Color FloatingHeaderColor
        {
            get
            {
                return this.m_FloatingHeaderColor;
            }
        }

        /// <summary>
        /// Gets the color of the command float bar fore.
        /// </summary>
        /// <value>
        /// The color of the command float bar fore.
        /// </value>
        internal override Color CommandFloatBarForeColor
        {
            // Light fore colour (#f0f0f0) for text drawn on the dark header.
            get
            {
                return this.m_CommandFloatBarForeColor;
            }
        }

        /// <summary>
        /// Gets the color of the command float bar background.
        /// </summary>
        /// <value>
        /// The color of the command float bar background.
        /// </value>
        internal override Color CommandFloatBarBackColor
        {
            // This value is shared with the white and black renderers; only the header, footer,
            // border and button colours differ by theme.
            get
            {
                return this.m_CommandFloatBarBackColor;
            }
        }


        /// <summary>
        /// Gets the color of the command dock bar background.
        /// </summary>
        /// <value>
        /// The color of the command dock bar background.
        /// </value>
        internal override Color CommandDockBarBackColor
        {
            get
            {
                return this.m_CommandDockBarBackColor;
            }
        }

        /// <summary>
        /// Gets the color of the floating border.
        /// </summary>
        /// <value>
        /// The color of the floating border.
        /// </value>
        internal override Color FloatingBorderColor
        {
            get
            {
                return this.m_FloatingBorderColor;
            }
        }

        /// <summary>
        /// Gets the color of the hover drop down button border.
        /// </summary>
        /// <value>
        /// The color of the hover drop down button border.
        /// </value>
        internal override Color HoverDropDownButtonBorderColor
        {
            // The hover drop-down colours are light blues (#cde6f7), so the #727272 hover glyph is
            // dark rather than white.
            get
            {
                return this.m_HoverDropDownButtonBorderColor;
            }
        }


        /// <summary>
        /// Gets the color of the hover drop down button fill.
        /// </summary>
        /// <value>
        /// The color of the hover drop down button fill.
        /// </value>
        internal override Color HoverDropDownButtonFillColor
        {
            get
            {
                return this.m_HoverDropDownButtonFillColor;
            }
        }


        /// <summary>
        /// Gets the color of the hover drop down button.
        /// </summary>
        /// <value>
        /// The color of the hover drop down button.
        /// </value>
        internal override Color HoverDropDownButtonColor
        {
            get
            {
                return this.m_HoverDropDownButtonColor;
            }
        }

        /// <summary>
        /// Gets the color of the pressed drop down button border.
        /// </summary>
        /// <value>
        /// The color of the pressed drop down button border.
        /// </value>
        internal override Color PressedDropDownButtonBorderColor
        {
            get
            {
                return this.m_PressedDropDownButtonBorderColor;
            }
        }

        /// <summary>
        /// Gets the color of the pressed drop down button fill.
        /// </summary>
        /// <value>
        /// The color of the pressed drop down button fill.
        /// </value>
        internal override Color PressedDropDownButtonFillColor
        {
            get
            {
                return this.m_PressedDropDownButtonFillColor;
            }
        }

        /// <summary>
        /// Gets the color of the pressed drop down button.
        /// </summary>
        /// <value>
        /// The color of the pressed drop down button.
        /// </value>
        internal override Color PressedDropDownButtonColor
        {
            get
            {
                return this.m_PressedDropDownButtonColor;
            }
        }

        /// <summary>
        /// Gets the color of the default drop down button.
        /// </summary>
        /// <value>
        /// The color of the default drop down button.
        /// </value>
        internal override Color DefaultDropDownButtonColor
        {
            // The idle glyph is white on #505050. On hover and press it turns #727272, because the
            // fill becomes a light blue.
            get
            {
                return this.m_DefaultDropDownButtonColor;
            }
        }

        /// <summary>
        /// Gets the color of the default drop down button fill.
        /// </summary>
        /// <value>
        /// The color of the default drop down button fill.
        /// </value>
        internal override Color DefaultDropDownButtonFillColor
        {
            get
            {
                return this.m_DefaultDropDownButtonFillColor;
            }
        }

        /// <summary>
        /// Gets the color of the default drop down button border.
        /// </summary>
        /// <value>
        /// The color of the default drop down button border.
        /// </value>
        internal override Color DefaultDropDownButtonBorderColor
        {
            get
            {
                return this.m_DefaultDropDownButtonBorderColor;
            }
        }

        #endregion
    }
}
