/*
 * Plays the host's side of three design-time features, each driven by one command-line argument.
 * Drop finds a control in two attribute tables and runs any default initializer declared for it on
 * a fresh model item. Resolve loads an assembly with a logging handler and
 * SharedBaseAssembly.AssemblyResolver hooked on AssemblyResolve. AddComponent creates a component,
 * adds it to a design-tools server, gets its aspect from the client and sends one request, then
 * compares the component's properties before and after. The three steps run in that order and
 * share no state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.DotNet.DesignTools.Client;
using Microsoft.DotNet.DesignTools.Server;
using Microsoft.VisualStudio.DesignTools.Extensibility;
using Microsoft.VisualStudio.DesignTools.Extensibility.Features;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;
using Syncfusion.Tools.Windows.Client;
using Syncfusion.Tools.Windows.Protocol.EndPoints;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.XPMenus;

namespace DesignExample
{
    /// <summary>
    /// Does the designer's part for the design plug-ins: drops a control of the designer metadata
    /// (028, 021) and runs its initializer, resolves an assembly name through 029's resolver, and adds
    /// a component to the out-of-process designer's server (038-040) and calls its aspect.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            // CONTROL, ASSEMBLY and COMPONENT are required. VALUE is optional and becomes null
            // when missing. Exit code 2 means bad usage.
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: Design.Example.exe CONTROL ASSEMBLY COMPONENT [VALUE]");
                return 2;
            }
            Drop(args[0]);
            Resolve(args[1]);
            AddComponent(args[2], args.Length > 3 ? args[3] : null);
            return 0;
        }

        /// <summary>
        /// Finds the control (full or short type name) in the attribute tables and runs its
        /// initializer on a new model item, as the XAML designer does when the control is dropped.
        /// </summary>
        private static void Drop(string control)
        {
            // Providers are tried in this order, and the first whose table names the control wins.
            // A short name matches any full name ending in "." plus that name, so the first such
            // type is taken when several share it.
            IProvideAttributeTable[] providers = { new Syncfusion.Shared.WPF.DesignTools.Metadata(), new Syncfusion.SolnoDor.WPF.DesignTools.Metadata() };
            foreach (IProvideAttributeTable provider in providers)
            {
                AttributeTable table = provider.AttributeTable;
                string typeName = table.AttributedTypes.FirstOrDefault(name => name == control || name.EndsWith("." + control));
                if (typeName == null)
                    continue;
                Console.WriteLine("Dropped " + typeName + " (" + provider.GetType().FullName + "):");
                foreach (Attribute attribute in table.GetCustomAttributes(typeName))
                {
                    // Only a FeatureAttribute carries a provider type. Initializers are run, other
                    // features are only named, documentation attributes print their link, and all
                    // other attributes are skipped.
                    Type feature = (attribute as FeatureAttribute)?.FeatureProviderType;
                    if (feature != null && typeof(DefaultInitializer).IsAssignableFrom(feature))
                    {
                        // Each initializer gets its own item in a new editing context, so one
                        // initializer's defaults never show in another's output. The initializer's
                        // constructor may be non-public.
                        ModelItem item = ModelFactory.CreateItem(new EditingContext(), new TypeIdentifier(typeName));
                        ((DefaultInitializer)Activator.CreateInstance(feature, nonPublic: true)).InitializeDefaults(item);
                        Console.WriteLine("  " + feature.Name + " set:");
                        PrintValues(item, "    ");
                    }
                    else if (feature != null)
                        Console.WriteLine("  " + feature.Name + ": smart tags, shown by WPF (not here)");
                    else if (attribute is DocumentationAttribute help)
                        Console.WriteLine("  help: " + help.Url);
                }
                return;
            }
            // Reached only when neither table matched. A short name is the part after the last
            // dot, or the whole name when it has none.
            Console.WriteLine("No designer metadata names the control " + control + "; the tables name: "
                + string.Join(", ", providers.SelectMany(p => p.AttributeTable.AttributedTypes).Select(name => name.Substring(name.LastIndexOf('.') + 1))));
        }

        private static void PrintValues(ModelItem item, string indent)
        {
            // Walks the item tree depth first. A nested item prints its type and recurses. A plain
            // value prints only when it is set. Every property's collection elements are printed
            // and recursed into as well.
            foreach (ModelProperty property in item.Properties)
            {
                if (property.Value is ModelItem child)
                {
                    Console.WriteLine(indent + property.Name + " = " + child.ItemType);
                    PrintValues(child, indent + "  ");
                }
                else if (property.IsSet)
                    Console.WriteLine(indent + property.Name + " = " + property.Value);
                if (property.Collection.Count == 0)
                    continue;
                Console.WriteLine(indent + property.Name + ":");
                foreach (ModelItem element in property.Collection)
                {
                    Console.WriteLine(indent + "- " + element.ItemType);
                    PrintValues(element, indent + "  ");
                }
            }
        }

        /// <summary>
        /// Loads the assembly name with 029's resolver hooked, as a host of the design assembly does.
        /// </summary>
        private static void Resolve(string name)
        {
            // Registered first so it sees each request. Returning null passes the request on to
            // the next handler, the shared resolver.
            ResolveEventHandler asked = (sender, e) =>
            {
                Console.WriteLine("The runtime finds no " + e.Name + " and asks AssemblyResolve.");
                return null;
            };
            AppDomain.CurrentDomain.AssemblyResolve += asked;
            AppDomain.CurrentDomain.AssemblyResolve += Syncfusion.SharedBaseAssembly.AssemblyResolver;
            try
            {
                // Only a name the runtime cannot bind on its own reaches the handlers. Load
                // failures other than FileNotFoundException and FileLoadException are not caught
                // here.
                Assembly assembly = Assembly.Load(name);
                Console.WriteLine(name + " resolves to " + assembly.FullName);
            }
            catch (Exception e) when (e is FileNotFoundException || e is FileLoadException)
            {
                Console.WriteLine(name + " is not resolved: " + e.Message);
            }
            finally
            {
                // Only the logging handler is removed; the shared resolver stays hooked for the
                // rest of the process.
                AppDomain.CurrentDomain.AssemblyResolve -= asked;
            }
        }

        /// <summary>
        /// Adds a new component of the named type to the designer server's container, finds its
        /// aspect through the client and calls it with the value, then prints what the server's
        /// handler changed on the component.
        /// </summary>
        private static void AddComponent(string name, string value)
        {
            // Takes the first exported type, searching the three assemblies in this order, that
            // matches by full or short name. The type must be a concrete IComponent with a public
            // parameterless constructor, which Activator.CreateInstance below needs.
            Type type = new[] { typeof(TabControlAdv).Assembly, typeof(CalculatorControl).Assembly, typeof(Control).Assembly }
                .SelectMany(assembly => assembly.GetExportedTypes())
                .FirstOrDefault(t => (t.FullName == name || t.Name == name) && typeof(IComponent).IsAssignableFrom(t)
                    && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null);
            if (type == null)
            {
                Console.WriteLine("No component type is named " + name + ".");
                return;
            }
            // The server is disposed when the block ends, including on the early returns below.
            using (var server = new DesignToolsServer(typeof(TreeViewAspect).Assembly))
            {
                DesignToolsClient client = server.CreateClient();
                var component = (IComponent)Activator.CreateInstance(type);
                // The component joins the server's designer container before its proxy is
                // requested from the client.
                server.DesignerHost.Container.Add(component);
                object aspect = client.GetAspect<object>(client.GetProxy(component));
                if (aspect == null)
                {
                    Console.WriteLine(type.FullName + " has no designer aspect.");
                    return;
                }
                Console.WriteLine("Added " + type.FullName + "; its aspect is " + aspect.GetType().Name + ".");
                // Property values are captured before the request, so the handler's effect shows
                // as a difference afterwards.
                Dictionary<string, object> before = Snapshot(component);
                bool called = true;
                switch (aspect)
                {
                    case CalculatorCultureAspect calculator:
                        called = Choose(calculator.CalculatorCultureEditor(), value, calculator.SetCalculatorCulture);
                        break;
                    case TabControlAspect tabs:
                        called = Choose(tabs.TabStyleEditorDialog(client.GetProxy(((TabControlAdv)component).TabStyle)), value, item => CustomTabs(tabs.SetTabStyleEditor(item)));
                        break;
                    case TabbedMDIAspect mdi:
                        called = Choose(mdi.TabStyleEditorDialog(client.GetProxy(((TabbedMDIManager)component).TabStyle)), value, item => CustomTabs(mdi.SetTabStyleEditor(item)));
                        break;
                    // The file is sent only when VALUE names an existing file. A missing VALUE
                    // becomes "" and fails File.Exists, falling through to the next case, which
                    // must stay after this one.
                    case BarManagerAspect bars when File.Exists(value ?? ""):
                        try
                        {
                            // The whole file is read into memory and sent with its path and the
                            // property name "Image".
                            bars.ImageExtEditorDialog(File.ReadAllBytes(value), value, "Image");
                        }
                        catch (InvalidOperationException e)
                        {
                            // The server hands a handler's failure back as the request's error and goes on.
                            Console.WriteLine(e.Message);
                        }
                        break;
                    case BarManagerAspect _:
                        Console.WriteLine("Give a picture file to set as its Image.");
                        return;
                    default:
                        Console.WriteLine("Its requests open the designer's editor windows or fill them; none changes the component without a user, so none is sent here.");
                        return;
                }
                // Choose found no matching entry and sent nothing, so there is nothing to compare.
                if (!called)
                    return;
                Dictionary<string, object> after = Snapshot(component);
                // Both snapshots come from the same component, so every key in before also exists
                // in after. Values are compared with object.Equals, so a reference type without
                // value equality counts as changed whenever a new instance was assigned.
                List<string> changes = before.Where(pair => !Equals(pair.Value, after[pair.Key]))
                    .Select(pair => "  " + pair.Key + ": " + Show(pair.Value) + " -> " + Show(after[pair.Key])).ToList();
                Console.WriteLine(changes.Count == 0 ? "The server's handler changed nothing." : "The server's handler changed:");
                changes.ForEach(Console.WriteLine);
            }
        }

        /// <summary>
        /// Picks the editor's entry for the value (the entry itself, or a culture's name before its
        /// English name) and sends it back; else lists the entries.
        /// </summary>
        private static bool Choose(ListBoxData choices, string value, Action<string> set)
        {
            // An entry matches when it equals the value or starts with the value plus a space, so
            // "fr-FR" picks "fr-FR French (France)". The first match in list order wins. With a
            // null value, the prefix tested is a single space.
            string entry = choices.Items.FirstOrDefault(item => item == value || item.StartsWith(value + " "));
            if (entry != null)
            {
                set(entry);
                return true;
            }
            // Lists at most 12 entries, each cut at its first space, and adds "..." when more
            // exist.
            Console.WriteLine((value == null ? "No value given" : value + " is not offered") + "; the editor offers " + choices.Items.Count + ": "
                + string.Join(", ", choices.Items.Take(12).Select(item => item.Split(' ')[0])) + (choices.Items.Count > 12 ? ", ..." : ""));
            return false;
        }

        private static void CustomTabs(bool started)
        {
            // Only a true result is reported; false prints nothing.
            if (started)
                Console.WriteLine("The server's designer starts loading custom tab types.");
        }

        private static Dictionary<string, object> Snapshot(object component)
        {
            // Maps each property name, as TypeDescriptor reports it, to the value read through its
            // descriptor.
            return TypeDescriptor.GetProperties(component).Cast<PropertyDescriptor>().ToDictionary(property => property.Name, property => property.GetValue(component));
        }

        private static object Show(object value)
        {
            // An image is shown by its size, such as "a 16x16 picture".
            if (value is ImageExt image)
                return "a " + image.GetImage().Width + "x" + image.GetImage().Height + " picture";
            // null prints as (none) and an empty string as two quote marks, so missing and blank
            // values can be told apart.
            return value == null ? "(none)" : value.ToString() == "" ? "\"\"" : value;
        }
    }
}
