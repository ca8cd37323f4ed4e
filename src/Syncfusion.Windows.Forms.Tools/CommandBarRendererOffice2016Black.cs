namespace Syncfusion.Windows.Forms.Tools
{
    using Syncfusion.Drawing;
    using System.Drawing;

    /// <summary>
    /// Represents the CommandBarRendererOffice2016Black class
    /// </summary>
    internal class CommandBarRendererOffice2016Black : CommandBarRendererOffice2016
    {
        /// <summary>
        /// The m_CommandBar background color
        /// </summary>
        private Color m_CommandBarBackColor = ColorTranslator.FromHtml("#0a0a0a");

        /// <summary>
        /// The m_DropDownHover color
        /// </summary>
        private Color m_DropDownHoverColor = ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// The m_DropDownSelection color
        /// </summary>
        private Color m_DropDownSelectionColor = ColorTranslator.FromHtml("#969696");

        /// <summary>
        /// The m_CommandDockBarForeColor
        /// </summary>
        private Color m_CommandDockBarForeColor = ColorTranslator.FromHtml("#ffffff");

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandBarRendererOffice2016Black"/> class
        /// </summary>
        /// <param name="commandBar">The command bar</param>
        internal CommandBarRendererOffice2016Black(CommandBar commandBar)
            : base(commandBar)
        {
        }

        /// <summary>
        /// Gets the command bar background color
        /// </summary>
        internal override Color CommandBarBackColor
        {
            // The #0a0a0a background is the darkest of the three docked themes, and both drop-down
            // shades are lighter than it.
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
            // Unlike White and DarkGray, selection (#969696) is lighter than hover (#444444), so a
            // pressed drop-down reads brighter here.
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
            // Shares #ffffff text with DarkGray; only background, hover and selection differ
            // between the two dark themes.
            get
            {
                return m_CommandDockBarForeColor;
            }
        }
    }
}
