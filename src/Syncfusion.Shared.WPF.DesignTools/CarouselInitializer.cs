/*
 * Gives a newly created Carousel model item stretch alignment on both axes and six child items.
 * Each child is built through ModelFactory.CreateItem from a type identifier given as a full type
 * name string, and gets text Content from Item1 to Item6. Only after all six exist are they
 * appended to the parent's Items collection, in creation order, so the designer lists them as
 * Item1 through Item6.
 */
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;

namespace Syncfusion.Shared.WPF.DesignTools
{
    class CarouselInitializer : DefaultInitializer
    {
        public override void InitializeDefaults(ModelItem item)
        {
            item.Properties["HorizontalAlignment"].SetValue("Stretch");
            item.Properties["VerticalAlignment"].SetValue("Stretch");
            //Items Initialization
            TypeIdentifier itemTypeID = new TypeIdentifier("Syncfusion.Windows.Shared.CarouselItem");
            // Each child is created in the carousel's own item.Context, the editing context whose
            // Items collection it later joins, and all six children reuse the single itemTypeID.
            ModelItem carouselItem1 = ModelFactory.CreateItem(item.Context, itemTypeID);
            carouselItem1.Properties["Content"].SetValue("Item1");

            ModelItem carouselItem2 = ModelFactory.CreateItem(item.Context, itemTypeID);
            carouselItem2.Properties["Content"].SetValue("Item2");

            ModelItem carouselItem3 = ModelFactory.CreateItem(item.Context, itemTypeID);
            carouselItem3.Properties["Content"].SetValue("Item3");

            ModelItem carouselItem4 = ModelFactory.CreateItem(item.Context, itemTypeID);
            carouselItem4.Properties["Content"].SetValue("Item4");

            ModelItem carouselItem5 = ModelFactory.CreateItem(item.Context, itemTypeID);
            carouselItem5.Properties["Content"].SetValue("Item5");

            ModelItem carouselItem6 = ModelFactory.CreateItem(item.Context, itemTypeID);
            carouselItem6.Properties["Content"].SetValue("Item6");

            //Adding Carousel Item to Carousel Control!
            item.Properties["Items"].Collection.Add(carouselItem1);
            item.Properties["Items"].Collection.Add(carouselItem2);
            item.Properties["Items"].Collection.Add(carouselItem3);
            item.Properties["Items"].Collection.Add(carouselItem4);
            item.Properties["Items"].Collection.Add(carouselItem5);
            item.Properties["Items"].Collection.Add(carouselItem6);
        }
    }
}
