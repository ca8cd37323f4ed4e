/*
 * Sets up a new MenuAdv in the designer with a 200 by 30 size and five top-level MenuItemAdv
 * children, headed File, Edit, Format, View and Help in that order.
 */
using Microsoft.VisualStudio.DesignTools.Extensibility;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;

namespace Syncfusion.Shared.WPF.DesignTools
{
	internal class MenuAdvInitializer : DefaultInitializer
	{
		public override void InitializeDefaults(ModelItem item)
		{
			item.Properties["Height"].SetValue(30.0);
			item.Properties["Width"].SetValue(200.0);
			// The child type is named by its full type name as a string and resolved in the
			// designer context, so one identifier serves for all five children.
			TypeIdentifier type = new TypeIdentifier("Syncfusion.Windows.Shared.MenuItemAdv");
			ModelItem modelItem = ModelFactory.CreateItem(item.Context, type);
			modelItem.Properties["Header"].SetValue("File");
			ModelItem modelItem2 = ModelFactory.CreateItem(item.Context, type);
			modelItem2.Properties["Header"].SetValue("Edit");
			ModelItem modelItem3 = ModelFactory.CreateItem(item.Context, type);
			modelItem3.Properties["Header"].SetValue("Format");
			ModelItem modelItem4 = ModelFactory.CreateItem(item.Context, type);
			modelItem4.Properties["Header"].SetValue("View");
			ModelItem modelItem5 = ModelFactory.CreateItem(item.Context, type);
			modelItem5.Properties["Header"].SetValue("Help");
			// Each child is appended to Items, so the order of these calls fixes the order of the
			// menu's headers.
			item.Properties["Items"].Collection.Add(modelItem);
			item.Properties["Items"].Collection.Add(modelItem2);
			item.Properties["Items"].Collection.Add(modelItem3);
			item.Properties["Items"].Collection.Add(modelItem4);
			item.Properties["Items"].Collection.Add(modelItem5);
		}
	}
}
