using System.Web.UI;
using System.ComponentModel;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
    /// <summary>
    /// container that allows hosting custom controls or HTML 
    /// </summary>
    [ToolboxItem(false)]
    public class ToolBarTemplateContainer : Control, INamingContainer
    {
        /// <summary>
        /// the toolbar item that has a custom control defined as the template
        /// </summary>
        private ToolBarItem m_tbiItem;
        /// <summary>
        /// Retrieve this container's toolbar item
        /// </summary>
        public ToolBarItem ToolBarItem
        {
            // Can be null if the container was built with a null item.
            get { return m_tbiItem; }
            set { m_tbiItem = value; }
        }

        /// <summary>
        /// constructor that allows for setting the toolbaritem
        /// ToolBarItem:  the toolbar item that has a custom control defined as the template
        /// </summary>
        public ToolBarTemplateContainer(ToolBarItem tbiToolBarItem)
        {
            // The item is kept so the template content can reach the toolbar item it belongs to.
            m_tbiItem = tbiToolBarItem;
        }
    }
}
