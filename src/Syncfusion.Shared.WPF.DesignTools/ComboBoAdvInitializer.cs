/*
 * Prepares a new combo box model item for the designer: multi-select on, a DefaultText, a 150 by
 * 30 size and five ComboBoxItemAdv children. The children are created from a type identifier given
 * as a full type name string, and each gets Content from Item 1 to Item 5. Only after all five
 * exist are they appended to the Items collection, in creation order, so the list reads Item 1
 * through Item 5.
 */
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;

namespace Syncfusion.Shared.WPF.DesignTools
{
    class ComboBoAdvInitializer:DefaultInitializer
    {
        public override void InitializeDefaults(ModelItem item)
        {
            item.Properties["AllowMultiSelect"].SetValue(true);
            item.Properties["DefaultText"].SetValue("ComboBox Items");
            item.Properties["Height"].SetValue(30.0);
            item.Properties["Width"].SetValue(150.0);
            
            //Items Initialization
            TypeIdentifier itemTypeID = new TypeIdentifier("Syncfusion.Windows.Tools.Controls.ComboBoxItemAdv");
            // Each child is created in the parent's item.Context, the same editing context that
            // owns the Items collection it joins, and all five share one itemTypeID.
            ModelItem comboBoxItem1 = ModelFactory.CreateItem(item.Context, itemTypeID);
            comboBoxItem1.Properties["Content"].SetValue("Item 1");

            ModelItem comboBoxItem2 = ModelFactory.CreateItem(item.Context, itemTypeID);
            comboBoxItem2.Properties["Content"].SetValue("Item 2");

            ModelItem comboBoxItem3 = ModelFactory.CreateItem(item.Context, itemTypeID);
            comboBoxItem3.Properties["Content"].SetValue("Item 3");

            ModelItem comboBoxItem4 = ModelFactory.CreateItem(item.Context, itemTypeID);
            comboBoxItem4.Properties["Content"].SetValue("Item 4");

            ModelItem comboBoxItem5 = ModelFactory.CreateItem(item.Context, itemTypeID);
            comboBoxItem5.Properties["Content"].SetValue("Item 5");

            //Adding Combo Box Items to ComboBoxAdv Control!
            item.Properties["Items"].Collection.Add(comboBoxItem1);
            item.Properties["Items"].Collection.Add(comboBoxItem2);
            item.Properties["Items"].Collection.Add(comboBoxItem3);
            item.Properties["Items"].Collection.Add(comboBoxItem4);
            item.Properties["Items"].Collection.Add(comboBoxItem5);
        }
    }
}
