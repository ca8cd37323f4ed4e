using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System;

///<summary>
///<para> Defines the Syncfusion.Windows.Forms.Tools, called MenuItemClickedEventArgs.</para>
///</summary>
namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the class that provides data for <see cref="Syncfusion.Windows.Forms.Tools.NavigationDrawer.MenuItemClicked"/> event
    /// </summary>
    public class MenuItemClickedEventArgs : EventArgs
    {
        /// <summary>
        /// Backing field for MenuItem; it holds whatever the constructor or setter gives, null
        /// included.
        /// </summary>
        DrawerMenuItem menuItem;

        /// <summary>
        /// Initializes a new instance of the <see cref="Syncfusion.Windows.Forms.Tools.MenuItemClickedEventArgs"/> class.
        /// </summary>
        /// <param name="menuItem">DrawerMenu item clicked.</param>
        public MenuItemClickedEventArgs(DrawerMenuItem menuItem)
        {
            // Set through the property so any later logic added to the setter also applies at
            // construction.
            this.MenuItem = menuItem;
        }

        /// <summary>
        /// Gets or sets the clicked DrawerMenu item.
        /// </summary>
        public DrawerMenuItem MenuItem
        {
            get { return menuItem; }
            // Settable, so a handler can replace the item that later handlers of the same event
            // see.
            set { menuItem = value; }
        }


    }
}
