// Stand-ins for the tools controls that hold item collections and that the WinForms group does not
// hold: tree navigator and navigation drawer, each with its items and the collection's owner.
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class TreeNavigator : Control
    {
        public TreeNavigator()
        {
            Items = new TreeMenuItemCollection(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeMenuItemCollection Items { get; }
    }

    public class TreeMenuItem : Control
    {
    }

    public class TreeMenuItemCollection : CollectionBase
    {
        /// <summary>
        /// The navigator that owns the items.
        /// </summary>
        public TreeNavigator container;

        public TreeMenuItemCollection(TreeNavigator owner)
        {
            container = owner;
        }

        public TreeMenuItem this[int index] => (TreeMenuItem)List[index];
    }

    public class NavigationDrawer : Control
    {
        public NavigationDrawer()
        {
            Items = new NavigationDrawerItemCollection(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NavigationDrawerItemCollection Items { get; }
    }

    public class DrawerMenuItem : Control
    {
    }

    public class NavigationDrawerItemCollection : CollectionBase
    {
        public NavigationDrawer container;

        public NavigationDrawerItemCollection(NavigationDrawer owner)
        {
            container = owner;
        }

        public DrawerMenuItem this[int index] => (DrawerMenuItem)List[index];
    }
}
