/*
 * Packages the clicked menu item and a list of items for a click event, exposing both through
 * read-only properties.
 */
using System;
using System.Collections.Generic;

namespace Syncfusion.Web.UI.WebControls.Tools.RibbonControl
{
    public class MenuItemClickEventArgs : EventArgs
    {
        ApplicationMenuItem _currentItem;
        List<ApplicationMenuItem> _items;

        public MenuItemClickEventArgs(ApplicationMenuItem currentItem, List<ApplicationMenuItem> Items)
        {
            _currentItem = currentItem;
            // The list reference is kept as given, not copied, so later changes to it show through
            // Items; neither argument is checked for null.
            _items = Items;
        }

        public ApplicationMenuItem SelectedItem
        {
            get
            {
                return _currentItem;
            }
        }

        public List<ApplicationMenuItem> Items
        {
            get
            {
                return _items;
            }
        }
    }
}
