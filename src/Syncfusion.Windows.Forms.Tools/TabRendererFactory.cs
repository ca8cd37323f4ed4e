using System;
using System.Collections;
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The tab styles: each renderer type registers itself under its style name with the defaults
    /// of its look; a tab control finds its renderer and the defaults by type or by name.
    /// </summary>
    public static class TabRendererFactory
    {
        private static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        private static readonly Dictionary<Type, ITabDefaultProperties> extenders = new Dictionary<Type, ITabDefaultProperties>();

        /// <summary>
        /// Registers the renderer type under the style name with the defaults of its look; a later
        /// registration of the same name replaces the earlier.
        /// </summary>
        public static void RegisterTabType(string styleName, Type rendererType, ITabDefaultProperties defaultProperties)
        {
            if (styleName == null)
            {
                throw new ArgumentNullException("styleName");
            }
            if (rendererType == null || !typeof(TabRendererBase).IsAssignableFrom(rendererType))
            {
                throw new ArgumentException("The type must be a tab renderer.", "rendererType");
            }
            lock (types)
            {
                types[styleName] = rendererType;
                extenders[rendererType] = defaultProperties;
            }
        }

        /// <summary>
        /// The registered renderer types, in the order of their style names when sorted.
        /// </summary>
        public static ArrayList GetRegisteredRenderers(bool sorted)
        {
            lock (types)
            {
                List<string> names = new List<string>(types.Keys);
                if (sorted)
                {
                    names.Sort(StringComparer.Ordinal);
                }
                ArrayList renderers = new ArrayList();
                foreach (string name in names)
                {
                    renderers.Add(types[name]);
                }
                return renderers;
            }
        }

        /// <summary>
        /// The defaults of the look of the renderer type; the type is registered first if its
        /// class has not registered yet.
        /// </summary>
        public static ITabDefaultProperties GetRegisteredExtender(Type rendererType)
        {
            EnsureRegistered(rendererType);
            lock (types)
            {
                ITabDefaultProperties extender;
                return rendererType != null && extenders.TryGetValue(rendererType, out extender) ? extender : null;
            }
        }

        /// <summary>
        /// A renderer of the type for a tab of the control.
        /// </summary>
        public static TabRendererBase CreateRenderer(Type rendererType, ITabControl parent, ITabPanelRenderer panelRenderer)
        {
            EnsureRegistered(rendererType);
            return (TabRendererBase)Activator.CreateInstance(rendererType, parent, panelRenderer);
        }

        /// <summary>
        /// Runs the static constructor of the renderer class, where it registers itself.
        /// </summary>
        private static void EnsureRegistered(Type rendererType)
        {
            if (rendererType != null)
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(rendererType.TypeHandle);
            }
        }
    }
}
