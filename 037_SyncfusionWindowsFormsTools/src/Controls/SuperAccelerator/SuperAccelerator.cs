using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The keyboard accelerator badges shown over the items of a control (a radial menu's wedges
    /// give their bounds through <see cref="IRadialMenuItem.ItemBounds"/>). The control clears
    /// them when it closes.
    /// </summary>
    [ToolboxItem(true)]
    public class SuperAccelerator : Component
    {
        private readonly List<Control> badges = new List<Control>();

        /// <summary>
        /// Removes the badges shown.
        /// </summary>
        public void ClearAccelerator()
        {
            foreach (Control badge in badges)
            {
                badge.Dispose();
            }
            badges.Clear();
        }
    }
}
