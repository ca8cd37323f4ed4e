using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The keyboard accelerator badges of a control's items (a radial menu's wedges give their
    /// bounds through <see cref="IRadialMenuItem.ItemBounds"/>). No badge is drawn in this build,
    /// so there is nothing for <see cref="ClearAccelerator"/> to remove when the control closes.
    /// </summary>
    [ToolboxItem(true)]
    public class SuperAccelerator : Component
    {
        /// <summary>
        /// Removes the badges shown: none are.
        /// </summary>
        public void ClearAccelerator()
        {
        }
    }
}
