using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.Accessibility;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The group's accessible object: its items, then its launcher.
    /// </summary>
    public partial class ToolStripEx
    {
        private ToolStripExAccessibility accessibility;

        internal ToolStripExAccessibility ToolStripExAccessibility
        {
            get { return accessibility ?? (accessibility = new ToolStripExAccessibility(this)); }
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return ToolStripExAccessibility;
        }
    }
}
