using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// An item of a ribbon group that lays out items of its own, in rows or columns.
    /// </summary>
    [ToolboxItem(false)]
    public partial class ToolStripPanelItem : ToolStripControlHost
    {
        public ToolStripPanelItem()
            : base(new ToolStripInternal())
        {
        }

        /// <summary>
        /// The tool strip inside the panel item that holds its items.
        /// </summary>
        [ToolboxItem(false)]
        public class ToolStripInternal : ToolStrip
        {
        }
    }
}
