using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A tool strip that stands as a group of a ribbon's tab.
    /// </summary>
    [ToolboxItem(true)]
    public partial class ToolStripEx : ToolStrip
    {
    }
}
