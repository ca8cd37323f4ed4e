/*
 * Sets designer defaults for a newly created ToolBarAdv: a 150 by 30 size and three starter Button
 * items. Each button is built as its own model item in the toolbar's editing context. Its content
 * and size are set first, and then it is appended to the toolbar's Items collection.
 */
using Microsoft.VisualStudio.DesignTools.Extensibility;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;
using Microsoft.VisualStudio.DesignTools.Extensibility.Properties;


namespace Syncfusion.Shared.WPF.DesignTools
{
    /// <summary>
    ///  Used for Syncfusion ToolBarAdv control
    /// </summary>
    class ToolBarAdvInitializer : DefaultInitializer
    {
        /// <summary>
        /// Used to Initialize default properties for ToolBarAdv Control
        /// </summary>
        public override void InitializeDefaults(ModelItem item)
        {
            item.Properties["Height"].SetValue(30.00);
            item.Properties["Width"].SetValue(150.00);
            // One type identifier, naming the button type by its full name, is reused to create
            // all three buttons.
            TypeIdentifier itemstype = new TypeIdentifier("System.Windows.Controls.Button");
            // Creating the button in item.Context, the toolbar's own editing context, lets it be
            // added to that toolbar's Items collection below.
            ModelItem item1 = ModelFactory.CreateItem(item.Context, itemstype);
            item1.Properties["Content"].SetValue("Cut");
            item1.Properties["Width"].SetValue(30.00);
            item1.Properties["Height"].SetValue(26.00);            
            ModelItem item2 = ModelFactory.CreateItem(item.Context, itemstype);
            item2.Properties["Content"].SetValue("Copy");
            item2.Properties["Width"].SetValue(30.00);
            item2.Properties["Height"].SetValue(26.00);            
            ModelItem item3 = ModelFactory.CreateItem(item.Context, itemstype);
            item3.Properties["Content"].SetValue("Paste");
            item3.Properties["Width"].SetValue(40.00);
            item3.Properties["Height"].SetValue(26.00);
            // The order of these Add calls sets the toolbar order: Cut, then Copy, then Paste.
            item.Properties["Items"].Collection.Add(item1);
            item.Properties["Items"].Collection.Add(item2);
            item.Properties["Items"].Collection.Add(item3);

        }
    }
}
