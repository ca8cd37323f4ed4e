/*
 * Registers design-time behaviour for the SolnoDor tree view. Each read of AttributeTable attaches
 * three attributes to that type: the initializer feature, the smart-tag action provider feature
 * and a documentation attribute.
 */
using Microsoft.VisualStudio.DesignTools.Extensibility;
using Microsoft.VisualStudio.DesignTools.Extensibility.Features;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;

namespace Syncfusion.SolnoDor.WPF.DesignTools
{
    public class Metadata : IProvideAttributeTable
    {
        /// <summary>
        /// This is to apply the attribute table to the type of control 
        /// </summary>
        public AttributeTable AttributeTable
        {
            get
            {
                // A new builder and table are created on every read of the property. All three
                // calls target the same type-name string, so renaming the control means changing
                // all three.
                AttributeTableBuilder builder = new AttributeTableBuilder();
                builder.AddCustomAttributes("Syncfusion.UI.Xaml.TreeView.SolnoDor", new FeatureAttribute(typeof(SolnoDorInitializer)));
                builder.AddCustomAttributes("Syncfusion.UI.Xaml.TreeView.SolnoDor", new FeatureAttribute(typeof(SolnoDorActionProvider)));
                builder.AddCustomAttributes("Syncfusion.UI.Xaml.TreeView.SolnoDor", new DocumentationAttribute("https://docs.vendor.example/wpf/treeview/overview"));
                return builder.CreateTable();
            }
        }
    }

}
