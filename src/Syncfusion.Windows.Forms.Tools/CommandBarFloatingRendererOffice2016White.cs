#region Namespaces
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
#endregion

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Implements the floating renderer for office 2016 white theme.
    /// </summary>
    internal class CommandBarFloatingRendererOffice2016White : CommandBarFloatingRendererOffice2016
    {
        #region Private Variables

        /// <summary>
        /// The hover close button border color.
        /// </summary>
        Color m_HoverCloseButtonBorderColor = ColorTranslator.FromHtml("#cde6f7");

        /// <summary>
        /// The hover close button fill color.
        /// </summary>
        Color m_HoverCloseButtonFillColor = ColorTranslator.FromHtml("#cde6f7");

        /// <summary>
        /// The hover close button color.
        /// </summary>
        Color m_HoverCloseButtonColor = ColorTranslator.FromHtml("#969696");

        /// <summary>
        /// The pressed close button border color.
        /// </summary>
        Color m_PressedCloseButtonBorderColor = ColorTranslator.FromHtml("#92c0e0");

        /// <summary>
        /// The pressed close button fill color.
        /// </summary>
        Color m_PressedCloseButtonFillColor = ColorTranslator.FromHtml("#92c0e0");

        /// <summary>
        /// The pressed close button color.
        /// </summary>
        Color m_PressedCloseButtonColor = ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// The default close button color.
        /// </summary>
        Color m_DefaultCloseButtonColor = Color.Black;

        /// <summary>
        /// The default close button fill color.
        /// </summary>
        Color m_DefaultCloseButtonFillColor = ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// The default close button border color.
        /// </summary>
        Color m_DefaultCloseButtonBorderColor = ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// The floating footer color.
        /// </summary>
        Color m_FloatingFooterColor = ColorTranslator.FromHtml("#ffffff");

        /// <summary>
        /// The floating header color.
        /// </summary>
        Color m_FloatingHeaderColor = ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// The command float bar fore color.
        /// </summary>
        Color m_CommandFloatBarForeColor = ColorTranslator.FromHtml("#262626");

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
        Color m_FloatingBorderColor = ColorTranslator.FromHtml("#e2e4e7");

        /// <summary>
        /// The hover drop down button border color.
        /// </summary>
        Color m_HoverDropDownButtonBorderColor = ColorTranslator.FromHtml("#b1d6f0");

        /// <summary>
        /// The hover drop down button fill color.
        /// </summary>
        Color m_HoverDropDownButtonFillColor = ColorTranslator.FromHtml("#b1d6f0");

        /// <summary>
        /// The hover drop down button color.
        /// </summary>
        Color m_HoverDropDownButtonColor = ColorTranslator.FromHtml("#727272");

        /// <summary>
        /// The pressed drop down button border color.
        /// </summary>
        Color m_PressedDropDownButtonBorderColor = ColorTranslator.FromHtml("#92c0e0");

        /// <summary>
        /// The pressed drop down button fill color.
        /// </summary>
        Color m_PressedDropDownButtonFillColor = ColorTranslator.FromHtml("#92c0e0");

        /// <summary>
        /// The pressed drop down button color.
        /// </summary>
        Color m_PressedDropDownButtonColor = ColorTranslator.FromHtml("#2b2b2b");

        /// <summary>
        /// The default drop down button color.
        /// </summary>
        Color m_DefaultDropDownButtonColor = ColorTranslator.FromHtml("#727272");

        /// <summary>
        /// The default drop down button fill color.
        /// </summary>
        Color m_DefaultDropDownButtonFillColor = ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// The default drop down button border color.
        /// </summary>
        Color m_DefaultDropDownButtonBorderColor = ColorTranslator.FromHtml("#ffffff");

        #endregion

        #region ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandBarFloatingRendererOffice2016White"/> class.
        /// </summary>
        /// <param name="commandBar">The command bar.</param>
        internal CommandBarFloatingRendererOffice2016White(CommandBar commandBar)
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
            // Returns the same value as the hover fill, so on hover the border blends into the
            // fill and no separate outline shows.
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
            // Each getter returns a value fixed when the instance is built; nothing in this class
            // changes these fields afterwards.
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
            // Pressed border and pressed fill are both #92c0e0, so the pressed close button shows
            // as one flat block.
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
            // This is the only close-button colour in this class given as a named colour rather
            // than a hex string.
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
            // Default fill and default border are both #f0f0f0, the same as the floating header,
            // so an idle close button sits flat on the header.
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
            // The white theme's footer (#ffffff) is lighter than its header (#f0f0f0).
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
            // The float bar back colour and the dock bar back colour are both #D1D3D4, and the
            // dark grey and black renderers return the same value.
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
            // Hover border and hover fill are both #b1d6f0. This is a different blue from the
            // hover close button (#cde6f7), so the two buttons do not look the same on hover.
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
            // Default and hover glyph colours are both #727272, so only the fill changes on hover.
            // A pressed button gets the darker #2b2b2b.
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
            // Unlike every other border colour in this class, this one (#ffffff) differs from its
            // fill (#f0f0f0), so an idle drop-down button shows a white outline.
            get
            {
                return this.m_DefaultDropDownButtonBorderColor;
            }
        }

        #endregion
    }
}
