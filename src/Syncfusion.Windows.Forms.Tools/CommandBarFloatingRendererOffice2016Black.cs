#region Namespaces
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
#endregion

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Implements the floating renderer for office 2016 black theme.
    /// </summary>
    internal class CommandBarFloatingRendererOffice2016Black : CommandBarFloatingRendererOffice2016
    {
        #region Private Variables

        /// <summary>
        /// The hover close button border color.
        /// </summary>
        Color m_HoverCloseButtonBorderColor = ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// The hover close button fill color.
        /// </summary>
        Color m_HoverCloseButtonFillColor = ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// The hover close button color.
        /// </summary>
        Color m_HoverCloseButtonColor = ColorTranslator.FromHtml("#b2b2b2");

        /// <summary>
        /// The pressed close button border color.
        /// </summary>
        Color m_PressedCloseButtonBorderColor = ColorTranslator.FromHtml("#888888");

        /// <summary>
        /// The pressed close button fill color.
        /// </summary>
        Color m_PressedCloseButtonFillColor = ColorTranslator.FromHtml("#888888");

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
        Color m_DefaultCloseButtonFillColor = ColorTranslator.FromHtml("#383838");

        /// <summary>
        /// The default close button border color.
        /// </summary>
        Color m_DefaultCloseButtonBorderColor = ColorTranslator.FromHtml("#383838");

        /// <summary>
        /// The floating footer color.
        /// </summary>
        Color m_FloatingFooterColor = ColorTranslator.FromHtml("#262626");

        /// <summary>
        /// The floating header color.
        /// </summary>
        Color m_FloatingHeaderColor = ColorTranslator.FromHtml("#383838");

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
        Color m_HoverDropDownButtonBorderColor = ColorTranslator.FromHtml("#969696");

        /// <summary>
        /// The hover drop down button fill color.
        /// </summary>
        Color m_HoverDropDownButtonFillColor = ColorTranslator.FromHtml("#969696");

        /// <summary>
        /// The hover drop down button color.
        /// </summary>
        Color m_HoverDropDownButtonColor = ColorTranslator.FromHtml("#d2d2d2");

        /// <summary>
        /// The pressed drop down button border color.
        /// </summary>
        Color m_PressedDropDownButtonBorderColor = ColorTranslator.FromHtml("#5e5e5e");

        /// <summary>
        /// The pressed drop down button fill color.
        /// </summary>
        Color m_PressedDropDownButtonFillColor = ColorTranslator.FromHtml("#5e5e5e");

        /// <summary>
        /// The pressed drop down button color.
        /// </summary>
        Color m_PressedDropDownButtonColor = ColorTranslator.FromHtml("#d2d2d2");

        /// <summary>
        /// The default drop down button color.
        /// </summary>
        Color m_DefaultDropDownButtonColor = ColorTranslator.FromHtml("#d2d2d2");

        /// <summary>
        /// The default drop down button fill color.
        /// </summary>
        Color m_DefaultDropDownButtonFillColor = ColorTranslator.FromHtml("#383838");

        /// <summary>
        /// The default drop down button border color.
        /// </summary>
        Color m_DefaultDropDownButtonBorderColor = ColorTranslator.FromHtml("#383838");

        #endregion

        #region ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandBarFloatingRendererOffice2016Black"/> class.
        /// </summary>
        /// <param name="commandBar">The command bar.</param>
        internal CommandBarFloatingRendererOffice2016Black(CommandBar commandBar)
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
            // Hover border and hover fill are both #444444, the same as the floating border colour
            // in this theme.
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
            // Pressed border and pressed fill are both #888888, lighter than hover (#444444), so a
            // press brightens the button rather than darkening it.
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
            // Default fill and default border are both #383838, matching the floating header, so
            // the idle close button blends into the header.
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
            // In the black theme the footer (#262626) is darker than the header (#383838), the
            // reverse of the white and dark grey themes.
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
            // Hover border and hover fill are both #969696, lighter than the pressed #5e5e5e.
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
            // The glyph is #d2d2d2 in the default, hover and pressed states, so only the fill
            // shows the state change.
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
