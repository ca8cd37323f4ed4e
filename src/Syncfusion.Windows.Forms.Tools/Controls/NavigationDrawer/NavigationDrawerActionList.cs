using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Design;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The smart-tag list of <see cref="NavigationDrawer"/> (its <see cref="NavigationDrawerDesigner"/>):
    /// the drawer's side, transition and size.
    /// </summary>
    internal class NavigationDrawerActionList : SyncActionListBase<NavigationDrawer>
    {
        internal NavigationDrawerActionList(IComponent component)
            : base(component)
        {
        }

        public DockStyle Position
        {
            get { return Control != null ? Control.Position : DockStyle.Left; }
            set { SetValue("Position", value); }
        }

        public DrawerTransition Transition
        {
            get { return Control != null ? Control.Transition : DrawerTransition.SlideOnTop; }
            set { SetValue("Transition", value); }
        }

        public int DrawerWidth
        {
            get { return Control != null ? Control.DrawerWidth : 200; }
            set { SetValue("DrawerWidth", value); }
        }

        protected override void InitializeActionList()
        {
            AddDesignerActionHeaderItem("Behavior");
            AddDesignerActionPropertyItem("Position", "Position", "Behavior", "Gets or sets the side the drawer opens at.");
            AddDesignerActionPropertyItem("Transition", "Transition", "Behavior", "Gets or sets how the drawer opens.");
            AddDesignerActionPropertyItem("DrawerWidth", "Drawer Width", "Behavior", "Gets or sets the width of the drawer.");
        }
    }
}
