// Stand-ins for the tab controls of the tools (not in these parts) as the tab style editor uses them:
// the tab renderers, each registering its type with the renderer factory under its style name, the tab
// control and tabbed MDI manager with their TabStyle, the designer that loads custom tab types, and the
// helper that maps style names to renderer types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Syncfusion.Windows.Forms.Tools.Design;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Base of the tab renderers.
    /// </summary>
    public abstract class TabRendererBase
    {
    }

    /// <summary>
    /// The registered tab renderer types, by style name.
    /// </summary>
    public static class TabRendererFactory
    {
        private static readonly Dictionary<string, Type> renderers = new Dictionary<string, Type>();

        public static void RegisterTabType(string styleName, Type rendererType)
        {
            lock (renderers)
                renderers[styleName] = rendererType;
        }

        /// <summary>
        /// The registered renderer types, sorted by style name when asked.
        /// </summary>
        public static ArrayList GetRegisteredRenderers(bool sorted)
        {
            lock (renderers)
            {
                IEnumerable<KeyValuePair<string, Type>> entries = sorted ? renderers.OrderBy(entry => entry.Key, StringComparer.Ordinal) : (IEnumerable<KeyValuePair<string, Type>>)renderers;
                return new ArrayList(entries.Select(entry => entry.Value).ToArray());
            }
        }

        internal static string GetStyleName(Type rendererType)
        {
            lock (renderers)
                return renderers.Where(entry => entry.Value == rendererType).Select(entry => entry.Key).FirstOrDefault();
        }

        internal static Type GetRendererType(string styleName)
        {
            lock (renderers)
                return renderers.TryGetValue(styleName ?? string.Empty, out Type type) ? type : null;
        }
    }

    public class TabRenderer2D : TabRendererBase
    {
        public static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType("2D", typeof(TabRenderer2D));
        }
    }

    public class TabRenderer3D : TabRendererBase
    {
        public static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType("3D", typeof(TabRenderer3D));
        }
    }

    public class TabRendererWorkbookMode : TabRendererBase
    {
        public static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType("WorkbookMode", typeof(TabRendererWorkbookMode));
        }
    }

    public class OneNoteStyleRenderer : TabRendererBase
    {
        public static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType("OneNoteStyle", typeof(OneNoteStyleRenderer));
        }
    }

    public class TabRendererOffice2003 : TabRendererBase
    {
        public static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType("Office2003", typeof(TabRendererOffice2003));
        }
    }

    public class TabRendererWhidbey : TabRendererBase
    {
        public static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType("Whidbey", typeof(TabRendererWhidbey));
        }
    }

    public class TabRendererIE7 : TabRendererBase
    {
        public static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType("IE7", typeof(TabRendererIE7));
        }
    }

    public class TabRendererOffice2007 : TabRendererBase
    {
        public static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType("Office2007", typeof(TabRendererOffice2007));
        }
    }

    public class TabRendererOffice2010 : TabRendererBase
    {
        public static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType("Office2010", typeof(TabRendererOffice2010));
        }
    }

    public class TabRendererDockingWhidbeyBeta : TabRendererBase
    {
        public static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType("DockingWhidbeyBeta", typeof(TabRendererDockingWhidbeyBeta));
        }
    }

    public class TabRendererDockingWhidbey : TabRendererBase
    {
        public static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType("DockingWhidbey", typeof(TabRendererDockingWhidbey));
        }
    }

    public class TabRendererBlendLight : TabRendererBase
    {
        public static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType("BlendLight", typeof(TabRendererBlendLight));
        }
    }

    public class TabRendererBlendDark : TabRendererBase
    {
        public static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType("BlendDark", typeof(TabRendererBlendDark));
        }
    }

    public class TabRendererVS2010 : TabRendererBase
    {
        public static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType("VS2010", typeof(TabRendererVS2010));
        }
    }

    public class TabRendererMetro : TabRendererBase
    {
        public static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType("Metro", typeof(TabRendererMetro));
        }
    }

    public class TabRendererOffice2016Colorful : TabRendererBase
    {
        public static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType("Office2016Colorful", typeof(TabRendererOffice2016Colorful));
        }
    }

    public class TabRendererOffice2016White : TabRendererBase
    {
        public static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType("Office2016White", typeof(TabRendererOffice2016White));
        }
    }

    public class TabRendererOffice2016DarkGray : TabRendererBase
    {
        public static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType("Office2016DarkGray", typeof(TabRendererOffice2016DarkGray));
        }
    }

    public class TabRendererOffice2016Black : TabRendererBase
    {
        public static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType("Office2016Black", typeof(TabRendererOffice2016Black));
        }
    }

    public class TabRendererOffice2019 : TabRendererBase
    {
        public static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType("Office2019", typeof(TabRendererOffice2019));
        }
    }

    [Designer(typeof(TabControlAdvDesigner))]
    public class TabControlAdv : Control
    {
        /// <summary>
        /// The renderer type that draws the tabs.
        /// </summary>
        public Type TabStyle { get; set; } = typeof(TabRenderer2D);

        public static bool IsValidRendererType(Type type)
        {
            return type != null && !type.IsAbstract && typeof(TabRendererBase).IsAssignableFrom(type);
        }
    }

    public class TabbedMDIManager : Component
    {
        public Type TabStyle { get; set; } = typeof(TabRenderer2D);
    }
}

namespace Syncfusion.Windows.Forms.Tools.Design
{
    /// <summary>
    /// A tab control designer that can load custom tab renderer types into the document.
    /// </summary>
    public interface ITabControlAdvDesigner
    {
        void InitTypeLoaderComponent();
    }

    /// <summary>
    /// The designer of the tab control. Loading custom tab types belongs to the designer's type loader,
    /// which is not rebuilt: here the request is only counted.
    /// </summary>
    public class TabControlAdvDesigner : ControlDesigner, ITabControlAdvDesigner
    {
        public int TypeLoaderRequests { get; private set; }

        public void InitTypeLoaderComponent()
        {
            TypeLoaderRequests++;
        }
    }

    /// <summary>
    /// Maps tab style names to the registered renderer types and back.
    /// </summary>
    public static class ReflectionHelper
    {
        public static IEnumerable<string> GetTabStyleNames(ArrayList rendererTypes)
        {
            return rendererTypes.Cast<Type>().Select(TabRendererFactory.GetStyleName).Where(name => name != null).ToList();
        }

        public static string GetTabNameFromType(Type rendererType)
        {
            return rendererType == null ? null : TabRendererFactory.GetStyleName(rendererType);
        }

        public static Type GetTabTypeFromName(string styleName)
        {
            return TabRendererFactory.GetRendererType(styleName);
        }
    }
}
