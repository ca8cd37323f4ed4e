/*
 * Represents the quick-access customization drop-down button of a RibbonControlAdv, with fixed
 * text and the ButtonDropDown role. It is visible only when ShowQuickItemsDropDownButton and
 * QuickPanelVisible are both set. Its bounds are the header's QuickAccessButton bounds, converted
 * from ribbon client coordinates to screen coordinates.
 */
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    internal class RibbonQuickItemsDropDownButtonAccessibility : AccessibleObject
    {
        private RibbonControlAdv m_ribbon = null;

        public RibbonQuickItemsDropDownButtonAccessibility(RibbonControlAdv ribbon)
            :base()
        {
            
            this.m_ribbon = ribbon;
        }

        public override string Name
        {
            get
            {
                return "Quick Items DropDown";
            }
        }

        public override string Description
        {
            get
            {
                return "Customize the Quick Access ToolBar";
            }
        }

        public override string Help
        {
            get
            {
                return string.Empty;
            }
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.ButtonDropDown;
            }
        }

        public override AccessibleStates State
        {
            get
            {
                // If either flag is off the state is Invisible, so a hidden quick panel hides the
                // button even when the button itself is enabled.
                if (this.m_ribbon.ShowQuickItemsDropDownButton && this.m_ribbon.QuickPanelVisible)
                    return AccessibleStates.None;
                return AccessibleStates.Invisible;
            }
        }

        public override System.Drawing.Rectangle Bounds
        {
            get
            {
                return this.m_ribbon.RectangleToScreen(this.m_ribbon.HeaderInternal.QuickAccessButton.Bounds);
            }
        } 
    }
}
