/*
 * Builds a new drop-down button model item with a 75 by 35 size, a label, SizeMode "Normal" and a
 * three-entry menu. A DropDownMenuGroup and three DropDownMenuItem children are created from full
 * type name strings. The items, headed Menu Item1 to Menu Item3, go into the group's Items
 * collection, and the group then becomes the button's Content, so the menu sits one level below
 * the button.
 */
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;

namespace Syncfusion.Shared.WPF.DesignTools
{
    class DropDownButtonAdvInitializer : DefaultInitializer
    {
        public override void InitializeDefaults(ModelItem item)
        {
            //Height, Width & Label
            item.Properties["Height"].SetValue(35d);
            item.Properties["Width"].SetValue(75d);
            item.Properties["Label"].SetValue("Dropdown Button");
            item.Properties["SizeMode"].SetValue("Normal");

            //Groups Initialization
            TypeIdentifier MenuGroup = new TypeIdentifier("Syncfusion.Windows.Tools.Controls.DropDownMenuGroup");
            // The group is created in the button's item.Context so that it and its menu items
            // share the button's editing context.
            ModelItem menuGroup = ModelFactory.CreateItem(item.Context, MenuGroup);

            //MenuItems Initialization
            TypeIdentifier MenuItem = new TypeIdentifier("Syncfusion.Windows.Tools.Controls.DropDownMenuItem");
            ModelItem menuItem1 = ModelFactory.CreateItem(item.Context, MenuItem);
            menuItem1.Properties["Header"].SetValue("Menu Item1");

            ModelItem menuItem2 = ModelFactory.CreateItem(item.Context, MenuItem);
            menuItem2.Properties["Header"].SetValue("Menu Item2");

            ModelItem menuItem3 = ModelFactory.CreateItem(item.Context, MenuItem);
            menuItem3.Properties["Header"].SetValue("Menu Item3");

            //Adding MenuItems to Group
            menuGroup.Properties["Items"].Collection.Add(menuItem1);
            menuGroup.Properties["Items"].Collection.Add(menuItem2);
            menuGroup.Properties["Items"].Collection.Add(menuItem3);

            //Adding Group to Button content Property!
            item.Properties["Content"].SetValue(menuGroup);
        }
    }
}
