/*
 * Checks the design-time metadata of the control libraries by acting as the designer: Drop reads
 * the features attached to a control type in a Metadata class's attribute table, creates the one
 * that is a DefaultInitializer and runs it on a fresh model item, whose set properties the tests
 * then inspect. Further tests call SharedBaseAssembly.AssemblyResolver directly with
 * ResolveEventArgs to see which requested names it answers with a loaded assembly and which with
 * null.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;
using Tools = Microsoft.VisualStudio.DesignTools.Extensibility;
using Wpf = Microsoft.Windows.Design;

namespace Design.Tests
{
    /// <summary>
    /// Drives the design assemblies the way the XAML designer does: it reads a Metadata class's
    /// attribute table, finds the initializer attached to a control and runs it on the model item of a
    /// newly dropped control.
    /// </summary>
    public class DesignerMetadataTests
    {
        private static Tools.Model.ModelItem Drop(Tools.Metadata.IProvideAttributeTable metadata, string controlType)
        {
            // Single fails the test when a control has no initializer, or more than one, among its
            // features.
            Type initializerType = metadata.AttributeTable.GetCustomAttributes(controlType)
                .OfType<Tools.Features.FeatureAttribute>()
                .Select(feature => feature.FeatureProviderType)
                .Single(type => typeof(Tools.Model.DefaultInitializer).IsAssignableFrom(type));
            // nonPublic lets the initializer have a constructor that is not public.
            var initializer = (Tools.Model.DefaultInitializer)Activator.CreateInstance(initializerType, nonPublic: true);
            // A fresh EditingContext and an item of the named type stand for the control just
            // placed on the design surface.
            var item = Tools.Model.ModelFactory.CreateItem(new Tools.EditingContext(), new Tools.Metadata.TypeIdentifier(controlType));
            initializer.InitializeDefaults(item);
            return item;
        }

        [Fact]
        public void EverySharedControlGetsItsDefaultsWhenDropped()
        {
            var metadata = new Syncfusion.Shared.WPF.DesignTools.Metadata();
            string[] controls = metadata.AttributeTable.AttributedTypes.ToArray();
            // Twenty attributed types are expected, and each one's initializer must set at least
            // one property.
            Assert.Equal(20, controls.Length);
            foreach (string control in controls)
                Assert.NotEmpty(Drop(metadata, control).Properties.Where(property => property.IsSet));

            var currency = Drop(metadata, "Syncfusion.Windows.Shared.CurrencyTextBox");
            Assert.Equal(23.0, currency.Properties["Height"].Value);
            Assert.Equal("Enter bill amount:", currency.Properties["WatermarkText"].Value);

            var comboBox = Drop(metadata, "Syncfusion.Windows.Tools.Controls.ComboBoxAdv");
            // The combo box gets five items, each a ComboBoxItemAdv whose Content is its caption.
            var items = comboBox.Properties["Items"].Collection;
            Assert.Equal(new[] { "Item 1", "Item 2", "Item 3", "Item 4", "Item 5" }, items.Select(i => i.Properties["Content"].Value));
            Assert.All(items, i => Assert.Equal("Syncfusion.Windows.Tools.Controls.ComboBoxItemAdv", i.ItemType.Name));

            var split = Drop(metadata, "Syncfusion.Windows.Tools.Controls.SplitButtonAdv");
            // The split button's Content is itself a model item, a group holding three items.
            var group = (Tools.Model.ModelItem)split.Properties["Content"].Value;
            Assert.Equal(3, group.Properties["Items"].Collection.Count);
        }

        [Fact]
        public void TreeViewDropBuildsTheSampleTreeAndLinksItsHelp()
        {
            var metadata = new Syncfusion.SolnoDor.WPF.DesignTools.Metadata();
            const string treeView = "Syncfusion.UI.Xaml.TreeView.SolnoDor";
            var item = Drop(metadata, treeView);

            Assert.Equal(250.0, item.Properties["Width"].Value);
            var roots = item.Properties["Nodes"].Collection;
            // Width 250 and three root nodes; the first child of Grains holds Rice and Barley, and
            // Vegetables starts with Root vegetables.
            Assert.Equal(new[] { "Grains", "Fruits", "Vegetables" }, roots.Select(n => n.Properties["Content"].Value));
            var cereals = roots[0].Properties["ChildNodes"].Collection[0];
            Assert.Equal(new[] { "Rice", "Barley" }, cereals.Properties["ChildNodes"].Collection.Select(n => n.Properties["Content"].Value));
            Assert.Equal("Root vegetables", roots[2].Properties["ChildNodes"].Collection[0].Properties["Content"].Value);

            // Exactly one DocumentationAttribute links the tree view to its help.
            Assert.Single(metadata.AttributeTable.GetCustomAttributes(treeView).OfType<Tools.DocumentationAttribute>());
        }

        [Fact]
        public void VisualStudioTreeViewInitializerCommitsItsDefaultsAsOneScope()
        {
            // The initializer of the older designer API; its tree view type is a WPF control, which mono
            // cannot load, so the dropped item is made for a plain object.
            Type initializerType = typeof(Syncfusion.SolnoDor.WPF.VisualStudio.Design.Metadata).Assembly
                .GetType("Syncfusion.SolnoDor.WPF.VisualStudio.Design.SolnoDorInitializer", true);
            // The initializer type is looked up by name with throwOnError, so a missing type fails
            // before this line; the instance is made through its non-public constructor.
            var initializer = (Wpf.Model.DefaultInitializer)Activator.CreateInstance(initializerType, nonPublic: true);
            var item = Wpf.Model.ModelFactory.CreateItem(new Wpf.EditingContext(), typeof(object));

            initializer.InitializeDefaults(item);

            Assert.Equal("Multiple", item.Properties["SelectionMode"].Value);
            Assert.Equal(true, item.Properties["AllowDragging"].Value);
            // The single node holds a real TreeViewNode instance, not only a model of one.
            var node = item.Properties["Nodes"].Collection.Single();
            Assert.IsType<Syncfusion.UI.Xaml.TreeView.Engine.TreeViewNode>(node.Instance);
            Assert.Equal("New TreeViewNode", node.Properties["Content"].Value);
        }

        [Fact]
        public void AssemblyResolverHandsOutTheDesignAndCoreAssemblies()
        {
            Assembly design = typeof(Syncfusion.SharedBaseAssembly).Assembly;
            Assembly core = typeof(Syncfusion.Core.Licensing.LicensedComponent).Assembly;

            // Version 99 is asked for, yet the loaded design and core assemblies come back, so the
            // resolver matches by simple name and ignores the version.
            Assert.Same(design, Syncfusion.SharedBaseAssembly.AssemblyResolver(null,
                new ResolveEventArgs(design.GetName().Name + ", Version=99.0.0.0, Culture=neutral, PublicKeyToken=null")));
            Assert.Same(core, Syncfusion.SharedBaseAssembly.AssemblyResolver(null,
                new ResolveEventArgs(core.GetName().Name + ", Version=99.0.0.0, Culture=neutral, PublicKeyToken=null")));
            // A bare name in capitals finds the loaded xunit.core assembly, so the match ignores
            // case; an unknown name gives null.
            Assert.Same(typeof(Xunit.FactAttribute).Assembly, Syncfusion.SharedBaseAssembly.AssemblyResolver(null, new ResolveEventArgs("XUNIT.CORE")));
            Assert.Null(Syncfusion.SharedBaseAssembly.AssemblyResolver(null, new ResolveEventArgs("NoSuchAssembly, Version=1.0.0.0")));
        }

        [Fact]
        public void AssemblyResolverFindsALoadedAssemblyAskedForByItsFullName()
        {
            Assembly loaded = typeof(Xunit.FactAttribute).Assembly;
            // A full display name with version, culture and key finds the assembly already loaded.
            Assert.Same(loaded, Syncfusion.SharedBaseAssembly.AssemblyResolver(null, new ResolveEventArgs(loaded.FullName)));
        }

        [Fact]
        public void AssemblyResolverLeavesANameThatOnlyBeginsLikeAKnownLibrary()
        {
            string design = typeof(Syncfusion.SharedBaseAssembly).Assembly.GetName().Name;
            string core = typeof(Syncfusion.Core.Licensing.LicensedComponent).Assembly.GetName().Name;

            // Names that only start with a known assembly's name, with or without a version, must
            // not resolve to it.
            Assert.Null(Syncfusion.SharedBaseAssembly.AssemblyResolver(null, new ResolveEventArgs(design + ".Missing")));
            Assert.Null(Syncfusion.SharedBaseAssembly.AssemblyResolver(null, new ResolveEventArgs(core + "Helpers, Version=1.0.0.0")));
        }
    }
}
