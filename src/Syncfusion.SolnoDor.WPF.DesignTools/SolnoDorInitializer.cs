/*
 * Fills a tree view newly placed on the design surface with a default size and a sample hierarchy.
 * InitializeDefaults first sets Height and Width. It then creates each node as a model item in the
 * tree view's editing context and sets its Content, plus IsExpanded on some nodes. Only after that
 * does it link children to parents and add the three roots to Nodes. The result is Grains
 * (Cereals: Rice, Barley; OilSeeds: Safflower), Fruits (Orange, Apples) and Vegetables (Root
 * vegetables: Potato, Carrot; Podded: peanut, lentil).
 */
using Microsoft.VisualStudio.DesignTools.Extensibility;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;

namespace Syncfusion.SolnoDor.WPF.DesignTools
{
    /// <summary>
    /// This class is to get the initial values when SolnoDor is placed in the VisualStudio Design surface. 
    /// </summary>
    internal class SolnoDorInitializer : DefaultInitializer
    {
        public override void InitializeDefaults(ModelItem item)
        {
            // Both sizes are written as double literals to match the double type of the size
            // properties.
            item.Properties["Height"].SetValue(250.0);
            item.Properties["Width"].SetValue(250.0);
         
            // The node type is identified by its full name as a string, so a wrong name is not
            // caught at compile time.
            TypeIdentifier TreeViewNodeType = new TypeIdentifier("Syncfusion.UI.Xaml.TreeView.Engine.TreeViewNode");

            // Each node is created in item.Context, so it belongs to the same editing model as the
            // tree view it is later added to.
            ModelItem Grains = ModelFactory.CreateItem(item.Context, TreeViewNodeType);
            Grains.Properties["Content"].SetValue("Grains");
            Grains.Properties["IsExpanded"].SetValue(true);
        
            ModelItem Cereals = ModelFactory.CreateItem(item.Context, TreeViewNodeType);
            Cereals.Properties["Content"].SetValue("Cereals");
            Cereals.Properties["IsExpanded"].SetValue(true);


            // OilSeeds, like the leaf nodes, gets no IsExpanded value and keeps the node type's
            // default.
            ModelItem OilSeeds = ModelFactory.CreateItem(item.Context, TreeViewNodeType);          
            OilSeeds.Properties["Content"].SetValue("OilSeeds");

            ModelItem Barley = ModelFactory.CreateItem(item.Context, TreeViewNodeType);            
            Barley.Properties["Content"].SetValue("Barley");

            ModelItem Rice = ModelFactory.CreateItem(item.Context, TreeViewNodeType);
            Rice.Properties["Content"].SetValue("Rice");

            ModelItem Safflower = ModelFactory.CreateItem(item.Context, TreeViewNodeType);
            Safflower.Properties["Content"].SetValue("Safflower");

            ModelItem Fruits = ModelFactory.CreateItem(item.Context, TreeViewNodeType);
            Fruits.Properties["Content"].SetValue("Fruits");
            Fruits.Properties["IsExpanded"].SetValue("true");
            
            ModelItem Orange = ModelFactory.CreateItem(item.Context, TreeViewNodeType);
            Orange.Properties["Content"].SetValue("Orange");

            ModelItem Apples = ModelFactory.CreateItem(item.Context, TreeViewNodeType);
            Apples.Properties["Content"].SetValue("Apples");
            Apples.Properties["IsExpanded"].SetValue("true");


            ModelItem Vegetables = ModelFactory.CreateItem(item.Context, TreeViewNodeType);
            Vegetables.Properties["Content"].SetValue("Vegetables");
            Vegetables.Properties["IsExpanded"].SetValue("true");

            ModelItem RootVegetables = ModelFactory.CreateItem(item.Context, TreeViewNodeType);
            RootVegetables.Properties["Content"].SetValue("Root vegetables");
            RootVegetables.Properties["IsExpanded"].SetValue("true");

            ModelItem Podded = ModelFactory.CreateItem(item.Context, TreeViewNodeType);
            Podded.Properties["Content"].SetValue("Podded");

            ModelItem Carrot = ModelFactory.CreateItem(item.Context, TreeViewNodeType);
            Carrot.Properties["Content"].SetValue("Carrot");

            ModelItem Potato = ModelFactory.CreateItem(item.Context, TreeViewNodeType);
            Potato.Properties["Content"].SetValue("Potato");

            ModelItem peanut = ModelFactory.CreateItem(item.Context, TreeViewNodeType);
            peanut.Properties["Content"].SetValue("peanut");

            ModelItem lentil = ModelFactory.CreateItem(item.Context, TreeViewNodeType);
            lentil.Properties["Content"].SetValue("lentil");

            // Children are attached only after all nodes exist, and each node goes into exactly
            // one parent's ChildNodes. Child order follows these Add calls, not creation order:
            // Barley is created before Rice, yet Cereals lists Rice first.
            Grains.Properties["ChildNodes"].Collection.Add(Cereals);
            Grains.Properties["ChildNodes"].Collection.Add(OilSeeds);

            Cereals.Properties["ChildNodes"].Collection.Add(Rice);
            Cereals.Properties["ChildNodes"].Collection.Add(Barley);

            OilSeeds.Properties["ChildNodes"].Collection.Add(Safflower);

            Fruits.Properties["ChildNodes"].Collection.Add(Orange);
            Fruits.Properties["ChildNodes"].Collection.Add(Apples);

            RootVegetables.Properties["ChildNodes"].Collection.Add(Potato);
            RootVegetables.Properties["ChildNodes"].Collection.Add(Carrot);

            Podded.Properties["ChildNodes"].Collection.Add(peanut);
            Podded.Properties["ChildNodes"].Collection.Add(lentil);

            Vegetables.Properties["ChildNodes"].Collection.Add(RootVegetables);
            Vegetables.Properties["ChildNodes"].Collection.Add(Podded);


            // The roots are added last, once their subtrees are complete, in the order Grains,
            // Fruits, Vegetables.
            item.Properties["Nodes"].Collection.Add(Grains);
            item.Properties["Nodes"].Collection.Add(Fruits);
            item.Properties["Nodes"].Collection.Add(Vegetables);

        }
    }
}
