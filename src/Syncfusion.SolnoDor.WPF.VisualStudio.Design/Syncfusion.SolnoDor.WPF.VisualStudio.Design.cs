/*
 * Supplies Visual Studio WPF designer support for the SolnoDor tree control. Metadata builds an
 * attribute table that decides which tree types show in the toolbox, which designer features
 * attach to them, and which item type the Nodes collection editor offers. SolnoDorInitializer is
 * one of those features: when a SolnoDor is created on the design surface, it fills in starting
 * property values and one child node inside a single edit scope.
 */
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Metadata;
using Microsoft.Windows.Design.Features;
using Microsoft.Windows.Design.PropertyEditing;
using Microsoft.Windows.Design.Policy;
using Microsoft.Windows.Design.Interaction;
using Microsoft.Windows.Design.Model;
using System.Windows;
using Syncfusion.UI.Xaml.TreeView.Engine;
using Syncfusion.Windows.Design;


namespace Syncfusion.SolnoDor.WPF.VisualStudio.Design
{
	using Syncfusion.UI.Xaml.TreeView;

    /// <summary>
    /// Represents the Metadata class.
    /// </summary>
    /// <seealso cref="Microsoft.Windows.Design.Metadata.IProvideAttributeTable"/>
    /// <remarks>This API is provided for design time support.</remarks>
    public class Metadata : IProvideAttributeTable
    {
        #region IProvideAttributeTable Members
        /// <summary>
        /// Each read builds a fresh table, so the attributes below are registered again every time
        /// the designer asks for it.
        /// </summary>
        public AttributeTable AttributeTable
        {
            get
            {
                AttributeTableBuilder builder = new AttributeTableBuilder();

                builder.AddCustomAttributes(typeof(SolnoDor), new ToolboxBrowsableAttribute(true));
                
                // Hides the tree's internal building-block types from the toolbox, so only
                // SolnoDor can be dragged onto a surface.
                builder.AddCustomAttributes(typeof(TreeNodeContainer), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(TreeNodeView), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(TreeViewItem), new ToolboxBrowsableAttribute(false));                
                builder.AddCustomAttributes(typeof(TreeViewDragPreviewControl), new ToolboxBrowsableAttribute(false));

                // Ties the initializer below to SolnoDor, so new instances get its defaults
                // instead of an empty control.
                builder.AddCustomAttributes(typeof(SolnoDor), new FeatureAttribute(typeof(SolnoDorInitializer)));
                // The same task provider is attached to SolnoDor and to three of its item types
                // (lines below), so the designer can offer it whichever of them is selected.
                builder.AddCustomAttributes(typeof(SolnoDor), new FeatureAttribute(typeof(PrimarySelectionTaskProviderBase)));
                builder.AddCustomAttributes(typeof(TreeNodeView), new FeatureAttribute(typeof(PrimarySelectionTaskProviderBase)));
                builder.AddCustomAttributes(typeof(TreeViewItem), new FeatureAttribute(typeof(PrimarySelectionTaskProviderBase)));
                builder.AddCustomAttributes(typeof(TreeViewNode), new FeatureAttribute(typeof(PrimarySelectionTaskProviderBase)));
                // Tells the collection editor for the Nodes property that TreeViewNode is the type
                // it may add.
                builder.AddCustomAttributes(typeof(SolnoDor), "Nodes", new NewItemTypesAttribute(typeof(TreeViewNode)));

                return builder.CreateTable();
            }
        }
        #endregion
    }
    
    #region SolnoDor FeatureProvider

    /// <summary>
    /// Runs once for each SolnoDor newly created in the designer; it does not run for instances
    /// already present in loaded markup.
    /// </summary>
    internal class SolnoDorInitializer : DefaultInitializer
    {
        public override void InitializeDefaults(ModelItem item)
        {
            // Groups every change in this block into one undoable designer edit; leaving the scope
            // without Complete would roll the changes back.
            using (ModelEditingScope edit = item.BeginEdit())
            {
                ((Microsoft.Windows.Design.Model.ModelMemberCollection<Microsoft.Windows.Design.Model.ModelProperty, PropertyIdentifier>)(item.Properties))["SelectionMode"].SetValue("Multiple");
                ((Microsoft.Windows.Design.Model.ModelMemberCollection<Microsoft.Windows.Design.Model.ModelProperty, Microsoft.Windows.Design.Metadata.PropertyIdentifier>)(item.Properties))["ItemTemplateDataContextType"].SetValue("Item");
                ((Microsoft.Windows.Design.Model.ModelMemberCollection<Microsoft.Windows.Design.Model.ModelProperty, Microsoft.Windows.Design.Metadata.PropertyIdentifier>)(item.Properties))["AllowDragging"].SetValue(true);
                ((Microsoft.Windows.Design.Model.ModelMemberCollection<Microsoft.Windows.Design.Model.ModelProperty, Microsoft.Windows.Design.Metadata.PropertyIdentifier>)(item.Properties))["AllowDrop"].SetValue(true);
                ((Microsoft.Windows.Design.Model.ModelMemberCollection<Microsoft.Windows.Design.Model.ModelProperty, Microsoft.Windows.Design.Metadata.PropertyIdentifier>)(item.Properties))["ShowLines"].SetValue(true);
                ((Microsoft.Windows.Design.Model.ModelMemberCollection<Microsoft.Windows.Design.Model.ModelProperty, Microsoft.Windows.Design.Metadata.PropertyIdentifier>)(item.Properties))["ShowRootLines"].SetValue(true);
                ((Microsoft.Windows.Design.Model.ModelMemberCollection<Microsoft.Windows.Design.Model.ModelProperty, Microsoft.Windows.Design.Metadata.PropertyIdentifier>)(item.Properties))["Width"].SetValue(250d);
                ((Microsoft.Windows.Design.Model.ModelMemberCollection<Microsoft.Windows.Design.Model.ModelProperty, Microsoft.Windows.Design.Metadata.PropertyIdentifier>)(item.Properties))["Height"].SetValue(250d);

                                
                // Adds a starting node so the new control is not empty on the design surface; its
                // Content is set through the model (index 0) rather than on this object.
                TreeViewNode nodeitem1 = new TreeViewNode();
                ((Microsoft.Windows.Design.Model.ModelMemberCollection<Microsoft.Windows.Design.Model.ModelProperty, Microsoft.Windows.Design.Metadata.PropertyIdentifier>)(item.Properties))["Nodes"].Collection.Add(nodeitem1);
                ((Microsoft.Windows.Design.Model.ModelMemberCollection<Microsoft.Windows.Design.Model.ModelProperty, Microsoft.Windows.Design.Metadata.PropertyIdentifier>)(((Microsoft.Windows.Design.Model.ModelMemberCollection<Microsoft.Windows.Design.Model.ModelProperty, Microsoft.Windows.Design.Metadata.PropertyIdentifier>)(item.Properties))["Nodes"].Collection[0].Properties))["Content"].SetValue("New TreeViewNode");

                // Commits the edit scope; it must be the last step, after all properties and the
                // node are set.
                edit.Complete();
            }
        }
    }
    #endregion
}
