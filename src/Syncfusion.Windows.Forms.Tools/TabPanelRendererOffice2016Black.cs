using System.Drawing.Drawing2D;
using System.Drawing;
using System.Drawing.Imaging;


namespace Syncfusion.Windows.Forms.Tools
{
    #region TabPanelRendererOffice2016Black
    /// <summary>
    /// A TabPanelRenderer that implements the Office2016Black Theme.
    /// </summary>
    public class TabPanelRendererOffice2016Black : TabPanelProperty2D
    {
        /// <summary>
        /// Provides the default backcolor for the inactive tab.
        /// </summary>
        /// <param name="panelData">The Panel Data.</param>
        /// <param name="tabControl">The Tabcontrol.</param>
        /// <returns>The color specifying the backcolor for the inactive tab.</returns>
        public override Color DefaultInactiveTabColor(ITabPanelData panelData, ITabControl tabControl)
        {
            // This matches NormalTabBackColor and BorderColor in TabRendererOffice2016Black. Keep
            // the three in step so inactive tabs blend into the border.
            return ColorTranslator.FromHtml("#363636");
        }

        /// <summary>
        /// Provides the default backcolor for the active tab.
        /// </summary>
        /// <param name="panelData">The Panel Data.</param>
        /// <param name="tabControl">The Tabcontrol.</param>
        /// <returns>The color specifying the backcolor for the active tab.</returns>
        public override Color DefaultActiveTabColor(ITabPanelData panelData, ITabControl tabControl)
        {
            // This matches ActiveTabBackColor in TabRendererOffice2016Black, so the panel and the
            // tab renderer show the same active tab colour.
            return ColorTranslator.FromHtml("#0173c7");
        }

        /// <summary>
        /// Retrieves the border color of the FixedSingle border.
        /// </summary>
        /// <param name="panelData">The tab panel data.</param>
        /// <param name="tabControl">The tab control.</param>
        /// <returns>Returns the border color of the fixedsingle border.</returns>
        public override Color DefaultFixedSingleBorderColor(ITabPanelData panelData, ITabControl tabControl)
        {
            // This is equal to the inactive tab colour above, so the FixedSingle border does not
            // stand out against unselected tabs.
            return ColorTranslator.FromHtml("#363636");
        }
    }
    #endregion
}
