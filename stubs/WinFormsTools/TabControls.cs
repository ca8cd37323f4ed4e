// Stand-ins for the parts of the tab controls of the tools that the WinForms group does not hold, as
// the tab style editor uses them: the tab styles it lists beyond the renderers of 037 (each registers
// with 037's renderer factory under its style name and draws the tabs as flat 2D tabs), the tabbed MDI
// manager with its TabStyle, the designer that loads custom tab types, and the helper that maps style
// names to renderer types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms.Design;

namespace Syncfusion.Windows.Forms.Tools
{
    public class OneNoteStyleRenderer : TabRenderer2D
    {
        static OneNoteStyleRenderer()
        {
            RegisterTabType();
        }

        public OneNoteStyleRenderer(ITabControl parent, ITabPanelRenderer panelRenderer) : base(parent, panelRenderer)
        {
        }

        public new static string TabStyleName => "OneNoteStyle";

        public new static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(OneNoteStyleRenderer), new TabPanelProperty2D());
        }
    }

    public class TabRendererOffice2003 : TabRenderer2D
    {
        static TabRendererOffice2003()
        {
            RegisterTabType();
        }

        public TabRendererOffice2003(ITabControl parent, ITabPanelRenderer panelRenderer) : base(parent, panelRenderer)
        {
        }

        public new static string TabStyleName => "Office2003";

        public new static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererOffice2003), new TabPanelProperty2D());
        }
    }

    public class TabRendererWhidbey : TabRenderer2D
    {
        static TabRendererWhidbey()
        {
            RegisterTabType();
        }

        public TabRendererWhidbey(ITabControl parent, ITabPanelRenderer panelRenderer) : base(parent, panelRenderer)
        {
        }

        public new static string TabStyleName => "Whidbey";

        public new static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererWhidbey), new TabPanelProperty2D());
        }
    }

    public class TabRendererIE7 : TabRenderer2D
    {
        static TabRendererIE7()
        {
            RegisterTabType();
        }

        public TabRendererIE7(ITabControl parent, ITabPanelRenderer panelRenderer) : base(parent, panelRenderer)
        {
        }

        public new static string TabStyleName => "IE7";

        public new static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererIE7), new TabPanelProperty2D());
        }
    }

    public class TabRendererOffice2010 : TabRenderer2D
    {
        static TabRendererOffice2010()
        {
            RegisterTabType();
        }

        public TabRendererOffice2010(ITabControl parent, ITabPanelRenderer panelRenderer) : base(parent, panelRenderer)
        {
        }

        public new static string TabStyleName => "Office2010";

        public new static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererOffice2010), new TabPanelProperty2D());
        }
    }

    public class TabRendererDockingWhidbeyBeta : TabRenderer2D
    {
        static TabRendererDockingWhidbeyBeta()
        {
            RegisterTabType();
        }

        public TabRendererDockingWhidbeyBeta(ITabControl parent, ITabPanelRenderer panelRenderer) : base(parent, panelRenderer)
        {
        }

        public new static string TabStyleName => "DockingWhidbeyBeta";

        public new static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererDockingWhidbeyBeta), new TabPanelProperty2D());
        }
    }

    public class TabRendererDockingWhidbey : TabRenderer2D
    {
        static TabRendererDockingWhidbey()
        {
            RegisterTabType();
        }

        public TabRendererDockingWhidbey(ITabControl parent, ITabPanelRenderer panelRenderer) : base(parent, panelRenderer)
        {
        }

        public new static string TabStyleName => "DockingWhidbey";

        public new static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererDockingWhidbey), new TabPanelProperty2D());
        }
    }

    public class TabRendererBlendLight : TabRenderer2D
    {
        static TabRendererBlendLight()
        {
            RegisterTabType();
        }

        public TabRendererBlendLight(ITabControl parent, ITabPanelRenderer panelRenderer) : base(parent, panelRenderer)
        {
        }

        public new static string TabStyleName => "BlendLight";

        public new static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererBlendLight), new TabPanelProperty2D());
        }
    }

    public class TabRendererBlendDark : TabRenderer2D
    {
        static TabRendererBlendDark()
        {
            RegisterTabType();
        }

        public TabRendererBlendDark(ITabControl parent, ITabPanelRenderer panelRenderer) : base(parent, panelRenderer)
        {
        }

        public new static string TabStyleName => "BlendDark";

        public new static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererBlendDark), new TabPanelProperty2D());
        }
    }

    public class TabRendererVS2010 : TabRenderer2D
    {
        static TabRendererVS2010()
        {
            RegisterTabType();
        }

        public TabRendererVS2010(ITabControl parent, ITabPanelRenderer panelRenderer) : base(parent, panelRenderer)
        {
        }

        public new static string TabStyleName => "VS2010";

        public new static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererVS2010), new TabPanelProperty2D());
        }
    }

    public class TabRendererMetro : TabRenderer2D
    {
        static TabRendererMetro()
        {
            RegisterTabType();
        }

        public TabRendererMetro(ITabControl parent, ITabPanelRenderer panelRenderer) : base(parent, panelRenderer)
        {
        }

        public new static string TabStyleName => "Metro";

        public new static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererMetro), new TabPanelProperty2D());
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
    /// Maps the registered renderer types to their style names (each renderer's static TabStyleName)
    /// and back.
    /// </summary>
    public static class ReflectionHelper
    {
        public static IEnumerable<string> GetTabStyleNames(ArrayList rendererTypes)
        {
            return rendererTypes.Cast<Type>().Select(GetTabNameFromType).Where(name => name != null).ToList();
        }

        public static string GetTabNameFromType(Type rendererType)
        {
            for (Type type = rendererType; type != null; type = type.BaseType)
            {
                PropertyInfo property = type.GetProperty("TabStyleName", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
                if (property != null)
                    return property.GetValue(null) as string;
            }
            return null;
        }

        public static Type GetTabTypeFromName(string styleName)
        {
            return TabRendererFactory.GetRegisteredRenderers(false).Cast<Type>().FirstOrDefault(type => GetTabNameFromType(type) == styleName);
        }
    }
}
