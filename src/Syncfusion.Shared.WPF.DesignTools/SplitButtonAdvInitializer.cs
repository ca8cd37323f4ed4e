/*
 * Sets up a new SplitButtonAdv in the designer with a 110 by 35 size, a label and the Normal size
 * mode. It then builds a DropDownMenuGroup that holds three DropDownMenuItem entries and places
 * that group as the button's Content.
 */
using Microsoft.VisualStudio.DesignTools.Extensibility;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;

namespace Syncfusion.Shared.WPF.DesignTools
{
	internal class SplitButtonAdvInitializer : DefaultInitializer
	{
		public override void InitializeDefaults(ModelItem item)
		{
			item.Properties["Height"].SetValue(35.0);
			item.Properties["Width"].SetValue(110.0);
			item.Properties["Label"].SetValue("Split Button");
			item.Properties["SizeMode"].SetValue("Normal");
			// The group is built up fully in the model, with its three items added, before it is
			// assigned to the button.
			TypeIdentifier type = new TypeIdentifier("Syncfusion.Windows.Tools.Controls.DropDownMenuGroup");
			ModelItem modelItem = ModelFactory.CreateItem(item.Context, type);
			TypeIdentifier type2 = new TypeIdentifier("Syncfusion.Windows.Tools.Controls.DropDownMenuItem");
			ModelItem modelItem2 = ModelFactory.CreateItem(item.Context, type2);
			modelItem2.Properties["Header"].SetValue("Menu Item1");
			ModelItem modelItem3 = ModelFactory.CreateItem(item.Context, type2);
			modelItem3.Properties["Header"].SetValue("Menu Item2");
			ModelItem modelItem4 = ModelFactory.CreateItem(item.Context, type2);
			modelItem4.Properties["Header"].SetValue("Menu Item3");
			modelItem.Properties["Items"].Collection.Add(modelItem2);
			modelItem.Properties["Items"].Collection.Add(modelItem3);
			modelItem.Properties["Items"].Collection.Add(modelItem4);
			// Content takes the single group object rather than a collection, so the menu items
			// reach the button only through the group's Items.
			item.Properties["Content"].SetValue(modelItem);
		}
	}
}
