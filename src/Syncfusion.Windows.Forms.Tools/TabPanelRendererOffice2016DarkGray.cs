using System.Drawing.Drawing2D;
using System.Drawing;
using System.Drawing.Imaging;


namespace Syncfusion.Windows.Forms.Tools
{
    #region TabPanelRendererOffice2016DarkGray
    /// <summary>
    /// A TabPanelRenderer that implements the Office2016DarkGray Theme.
    /// </summary>
    public class TabPanelRendererOffice2016DarkGray : TabPanelProperty2D
    {
        /// <summary>
        /// Provides the default backcolor for the inactive tab.
        /// </summary>
        /// <param name="panelData">The Panel Data.</param>
        /// <param name="tabControl">The Tabcontrol.</param>
        /// <returns>The color specifying the backcolor for the inactive tab.</returns>
        public override Color DefaultInactiveTabColor(ITabPanelData panelData, ITabControl tabControl)
        {
            // Parsed from hex on every call; both arguments are ignored, so every tab and control
            // gets the same colour.
            return ColorTranslator.FromHtml("#505050");
        }

        /// <summary>
        /// Provides the default backcolor for the active tab.
        /// </summary>
        /// <param name="panelData">The Panel Data.</param>
        /// <param name="tabControl">The Tabcontrol.</param>
        /// <returns>The color specifying the backcolor for the active tab.</returns>
        public override Color DefaultActiveTabColor(ITabPanelData panelData, ITabControl tabControl)
        {
            // Same value as the FixedSingle border below, so the border and the active tab show as
            // one colour in this theme.
            return ColorTranslator.FromHtml("#444444");
        }

        /// <summary>
        /// Retrieves the border color of the FixedSingle border.
        /// </summary>
        /// <param name="panelData">The tab panel data.</param>
        /// <param name="tabControl">The tab control.</param>
        /// <returns>Returns the border color of the fixedsingle border.</returns>
        public override Color DefaultFixedSingleBorderColor(ITabPanelData panelData, ITabControl tabControl)
        {
            // Kept equal to the active tab colour above; change both together or the border will
            // stand out against the active tab.
            return ColorTranslator.FromHtml("#444444");
        }
    }
    #endregion
}
