/*
 * Gives a DrawerViewContainer the List accessible role, its control Name and a fixed description
 * string, and inherits the rest of its accessible behaviour from Control.ControlAccessibleObject.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class DrawerViewContainerAccessibility : Control.ControlAccessibleObject
    {
        private DrawerViewContainer m_DrawerViewContainer;

        public DrawerViewContainerAccessibility(DrawerViewContainer drawerViewContainer)
            : base(drawerViewContainer)
        {
            this.m_DrawerViewContainer = drawerViewContainer;
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.List;
            }
        }

        public override string Name
        {
            get
            {
                return this.m_DrawerViewContainer.Name;
            }
        }

        public override string Description
        {
            get
            {
                // A constant type label rather than per-instance text, so every
                // DrawerViewContainer reports the same description.
                return "DrawerViewContainer";
            }
        }
    }
}
