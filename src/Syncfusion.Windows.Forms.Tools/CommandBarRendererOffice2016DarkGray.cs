namespace Syncfusion.Windows.Forms.Tools
{
    using Syncfusion.Drawing;
    using System.Drawing;

    /// <summary>
    /// Represents the CommandBarRendererOffice2016DarkGray class
    /// </summary>
    internal class CommandBarRendererOffice2016DarkGray : CommandBarRendererOffice2016
    {
        /// <summary>
        /// The m_CommandBar background color
        /// </summary>
        private Color m_CommandBarBackColor = ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// The m_DropDownHover color
        /// </summary>
        private Color m_DropDownHoverColor = ColorTranslator.FromHtml("#575757");

        /// <summary>
        /// The m_DropDownSelection color
        /// </summary>
        private Color m_DropDownSelectionColor = ColorTranslator.FromHtml("#303030");

        /// <summary>
        /// The m_CommandDockBarForeColor
        /// </summary>
        private Color m_CommandDockBarForeColor = ColorTranslator.FromHtml("#ffffff");

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandBarRendererOffice2016DarkGray"/> class
        /// </summary>
        /// <param name="commandBar">The command bar</param>
        internal CommandBarRendererOffice2016DarkGray(CommandBar commandBar)
            : base(commandBar)
        {
        }

        /// <summary>
        /// Gets the command bar background color
        /// </summary>
        internal override Color CommandBarBackColor
        {
            // The #444444 background sits between the drop-down hover (#575757, lighter) and
            // selection (#303030, darker) shades.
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
            // Hover goes one step lighter than the #444444 background so a hovered drop-down
            // stands out on the dark bar.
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
            // White #ffffff text is used because the #444444 background is too dark for the
            // #262626 text of the White theme.
            get
            {
                return m_CommandDockBarForeColor;
            }
        }
    }
}
