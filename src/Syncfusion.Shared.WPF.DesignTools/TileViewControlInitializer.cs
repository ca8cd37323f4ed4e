/*
 * Sets up a new TileViewControl in the designer so that it stretches in both directions within its
 * container, and adds four TileViewItem children headed Item 1 to Item 4.
 */
using Microsoft.VisualStudio.DesignTools.Extensibility;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;

namespace Syncfusion.Shared.WPF.DesignTools
{
	internal class TileViewControlInitializer : DefaultInitializer
	{
		public override void InitializeDefaults(ModelItem item)
		{
			// No Height or Width is set here, unlike the other initializers, so the two Stretch
			// alignments leave the control's size to the layout slot it is placed in.
			item.Properties["HorizontalAlignment"].SetValue("Stretch");
			item.Properties["VerticalAlignment"].SetValue("Stretch");
			// One type identifier is shared by all four children; each CreateItem call produces a
			// separate model item in the same context.
			TypeIdentifier type = new TypeIdentifier("Syncfusion.Windows.Shared.TileViewItem");
			ModelItem modelItem = ModelFactory.CreateItem(item.Context, type);
			modelItem.Properties["Header"].SetValue("Item 1");
			ModelItem modelItem2 = ModelFactory.CreateItem(item.Context, type);
			modelItem2.Properties["Header"].SetValue("Item 2");
			ModelItem modelItem3 = ModelFactory.CreateItem(item.Context, type);
			modelItem3.Properties["Header"].SetValue("Item 3");
			ModelItem modelItem4 = ModelFactory.CreateItem(item.Context, type);
			modelItem4.Properties["Header"].SetValue("Item 4");
			// Appending in creation order keeps the headers numbered one to four along the Items
			// collection.
			item.Properties["Items"].Collection.Add(modelItem);
			item.Properties["Items"].Collection.Add(modelItem2);
			item.Properties["Items"].Collection.Add(modelItem3);
			item.Properties["Items"].Collection.Add(modelItem4);
		}
	}
}
