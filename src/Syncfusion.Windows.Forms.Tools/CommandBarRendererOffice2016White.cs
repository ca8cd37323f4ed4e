namespace Syncfusion.Windows.Forms.Tools
{
    using Syncfusion.Drawing;
    using System.Drawing;

    /// <summary>
    /// Represents the CommandBarRendererOffice2016White class
    /// </summary>
    internal class CommandBarRendererOffice2016White : CommandBarRendererOffice2016
    {
        /// <summary>
        /// The m_CommandBar background color
        /// </summary>
        private Color m_CommandBarBackColor = ColorTranslator.FromHtml("#ffffff");

        /// <summary>
        /// The m_DropDownHover color
        /// </summary>
        private Color m_DropDownHoverColor = ColorTranslator.FromHtml("#cde6f7");

        /// <summary>
        /// The m_DropDownSelection color
        /// </summary>
        private Color m_DropDownSelectionColor = ColorTranslator.FromHtml("#92c0e0");

        /// <summary>
        /// The m_CommandDockBarForeColor
        /// </summary>
        private Color m_CommandDockBarForeColor = ColorTranslator.FromHtml("#262626");

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandBarRendererOffice2016White"/> class
        /// </summary>
        /// <param name="commandBar">The command bar</param>
        internal CommandBarRendererOffice2016White(CommandBar commandBar)
            : base(commandBar)
        {
        }

        /// <summary>
        /// Gets the command bar background color
        /// </summary>
        internal override Color CommandBarBackColor
        {
            // The White theme pairs this #ffffff background with the #262626 text from
            // CommandDockBarForeColor, so docked-bar text stays dark on white.
            get
            {
                return m_CommandBarBackColor;
            }
        }

        /// <summary>
        /// Gets the dropdown hover color
        /// </summary>
        internal override Color DropDownHoverColor
        {
            // At #cde6f7, hover is lighter than the #92c0e0 selection, so a pressed drop-down
            // reads darker than a hovered one.
            get
            {
                return m_DropDownHoverColor;
            }
        }

        /// <summary>
        /// Gets the dropdown selection color
        /// </summary>
        internal override Color DropDownSelectionColor
        {
            get
            {
                return m_DropDownSelectionColor;
            }
        }

        /// <summary>
        /// Gets the CommandDockBarForeColor
        /// </summary>
        internal override Color CommandDockBarForeColor
        {
            // The field is private and only read here, so every call returns the same #262626 for
            // the life of the renderer.
            get
            {
                return m_CommandDockBarForeColor;
            }
        }
    }
}
