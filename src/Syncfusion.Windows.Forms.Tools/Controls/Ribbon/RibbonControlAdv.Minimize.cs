using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The minimize button at the bottom right of the tab panel: a click on it folds the ribbon to
    /// its header (the panels hide); a click on a tab unfolds it again.
    /// </summary>
    public partial class RibbonControlAdv
    {
        private bool minimized;
        private int restoredHeight;

        /// <summary>
        /// Gets the box of the minimize button's glyph; the button sits at the panel's bottom right
        /// corner, half this box (and 8 pixels) in from the corner (see RibbonPanel.MinimizeButtonRectangle).
        /// </summary>
        internal Rectangle MinimizeButtonBounds
        {
            get { return new Rectangle(0, 0, (int)DpiAware.LogicalToDeviceUnits(34f), (int)DpiAware.LogicalToDeviceUnits(16f)); }
        }

        /// <summary>
        /// Gets whether the ribbon is folded to its header.
        /// </summary>
        internal bool Minimized
        {
            get { return minimized; }
        }

        /// <summary>
        /// Folds the ribbon to its header and quick access toolbar, or unfolds it to its height before.
        /// </summary>
        internal void SetMinimized(bool value)
        {
            if (minimized == value)
            {
                return;
            }
            minimized = value;
            if (value)
            {
                restoredHeight = Height;
                if (selectedTab != null)
                {
                    selectedTab.Panel.Visible = false;
                }
                Height = m_header.Height + (quickPanel.Visible ? quickPanel.Height : 0);
            }
            else
            {
                Height = restoredHeight;
                if (selectedTab != null)
                {
                    selectedTab.Panel.Visible = true;
                    selectedTab.Panel.BringToFront();
                }
            }
        }
    }
}
