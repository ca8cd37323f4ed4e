/*
 * Describes a DrawerMenuItem to accessibility clients with the ListItem role, while the container
 * objects here report List. It also gives the item's Name and a fixed description.
 */
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class DrawerMenuItemAccessibility : Control.ControlAccessibleObject
    {
        private DrawerMenuItem m_DrawerMenuItem;

        public DrawerMenuItemAccessibility(DrawerMenuItem drawerMenuItem)
            : base(drawerMenuItem)
        {
            this.m_DrawerMenuItem = drawerMenuItem;
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.ListItem;
            }
        }

        public override string Name
        {
            get
            {
                // Read on each request, so a renamed item is reflected at once; any AccessibleName
                // set on the item is not consulted.
                return this.m_DrawerMenuItem.Name;
            }
        }

        public override string Description
        {
            get
            {
                return "DrawerMenuItem";
            }
        }
    }
}
