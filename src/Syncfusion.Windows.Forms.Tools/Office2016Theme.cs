/*
 * Defines Office 2016 color themes for a tab control: panel color defaults for the Colorful style,
 * plus a renderer and panel-property pair for each of the White and DarkGray styles. Both
 * renderers inherit their drawing from TabRendererOffice2016Colorful and only override internal
 * color properties. Every getter parses a fixed hex string with ColorTranslator.FromHtml on each
 * call, so no color is cached. A static constructor registers each style name, renderer type and
 * panel-property instance with TabRendererFactory. RegisterTabType repeats that registration, and
 * each static constructor also writes the first entry of the shared
 * TabRenderer2D.buttonBorderColors array.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Panel-level color defaults for the Colorful style; both arguments are ignored, so every
    /// panel and control gets the same three colors.
    /// </summary>
    public class TabPanelRendererOffice2016Colorful : TabPanelProperty2D
    {
        public override Color DefaultInactiveTabColor(ITabPanelData panelData, ITabControl tabControl)
        {
            // FromHtml turns a "#rrggbb" string into an opaque Color, and a new value is parsed on
            // each call.
            return ColorTranslator.FromHtml("#e1e1e1");
        }

        public override Color DefaultActiveTabColor(ITabPanelData panelData, ITabControl tabControl)
        {
            return ColorTranslator.FromHtml("#0173c7");
        }

        public override Color DefaultFixedSingleBorderColor(ITabPanelData panelData, ITabControl tabControl)
        {
            return ColorTranslator.FromHtml("#c5c5c5");
        }
    }

    /// <summary>
    /// Renderer for the White style; painting logic comes unchanged from the Colorful renderer, and
    /// only the colors below differ.
    /// </summary>
    public class TabRendererOffice2016White : TabRendererOffice2016Colorful
    {
        /// <summary>
        /// Key passed to TabRendererFactory.RegisterTabType together with this type and its
        /// panel-property instance.
        /// </summary>
        public static string TabStyleName { get { return "Office2016White"; } }

        RectangleF m_panelBounds = RectangleF.Empty;

        /// <summary>
        /// Set first by the static constructor and replaced by each later RegisterTabType call.
        /// </summary>
        private static TabPanelRendererOffice2016White tabPanelPropertyExtender;
        /// <summary>
        /// Returns whichever panel-property instance was most recently handed to the factory by
        /// this class.
        /// </summary>
        public static TabPanelRendererOffice2016White TabPanelPropertyExtender { get { return tabPanelPropertyExtender; } }

        /// <summary>
        /// Matches the White panel's DefaultInactiveTabColor and TabPanelBackColor, so inactive
        /// tabs blend into the strip behind them.
        /// </summary>
        internal override Color NormalTabBackColor
        {
            get { return ColorTranslator.FromHtml("#f0f0f0"); }
        }
        /// <summary>
        /// Same value as the White panel's DefaultActiveTabColor; change both together to keep tab
        /// and panel defaults in step.
        /// </summary>
        internal override Color ActiveTabBackColor
        {
            get { return ColorTranslator.FromHtml("#0173c7"); }
        }
        internal override Color ActiveTabForeColor
        {
            get { return ColorTranslator.FromHtml("#ffffff"); }
        }
        internal override Color NormalTabForeColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }
        }
        internal override Color HoverTabForeColor
        {
            get { return ColorTranslator.FromHtml("#262626"); }
        }
        internal override Color TabPanelBackColor
        {
            get { return ColorTranslator.FromHtml("#f0f0f0"); }
        }
        internal override Color TabPageBackColor
        {
            get { return ColorTranslator.FromHtml("#ffffff"); }
        }
        internal override Color TabPageForeColor
        {
            get { return ColorTranslator.FromHtml("#262626"); }
        }
        internal override Color CloseButtonActiveForeColor
        {
            get { return ColorTranslator.FromHtml("#ffffff"); }
        }
        internal override Color CloseButtonNormalForeColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }
        }
        internal override Color CloseButtonHoverForeColor
        {
            get { return ColorTranslator.FromHtml("#e1e1e1"); }
        }
        /// <summary>
        /// Hover and pressed close-button glyphs share one color, so pressing gives no separate
        /// glyph color change.
        /// </summary>
        internal override Color CloseButtonPressedForeColor
        {
            get { return ColorTranslator.FromHtml("#e1e1e1"); }
        }
        internal override Color BorderColor
        {
            get { return ColorTranslator.FromHtml("#c5c5c5"); }
        }
        internal override Color TabPrimitivesForeColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }
        }
        internal override Color TabPrimitivesDisabledForeColor
        {
            get { return ColorTranslator.FromHtml("#bbbbbb"); }
        }
        /// <summary>
        /// This pressed color and the hover color below are reused by the drop-down and close
        /// buttons, which keeps all small buttons on the strip consistent; edit them as a set.
        /// </summary>
        internal override Color TabPrimitivesPressedBackColor
        {
            get { return ColorTranslator.FromHtml("#92c0e0"); }
        }
        internal override Color TabPrimitivesHoverBackColor
        {
            get { return ColorTranslator.FromHtml("#b1d6f0"); }
        }
        internal override Color SplitterBackColor
        {
            get { return ColorTranslator.FromHtml("#e1e1e1"); }
        }
        /// <summary>
        /// Splitter fill and border use the same color, so the border does not stand out from the
        /// fill.
        /// </summary>
        internal override Color SplitterBorderColor
        {
            get { return ColorTranslator.FromHtml("#e1e1e1"); }
        }
        internal override Color DropDownButtonForeColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }
        }
        internal override Color DropDownButtonHoverBackColor
        {
            get { return ColorTranslator.FromHtml("#b1d6f0"); }
        }
        internal override Color DropDownButtonPressedBackColor
        {
            get { return ColorTranslator.FromHtml("#92c0e0"); }
        }
        internal override Color CloseButtonForeColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }
        }
        internal override Color CloseButtonHoverBackColor
        {
            get { return ColorTranslator.FromHtml("#b1d6f0"); }
        }
        internal override Color CloseButtonPressedBackColor
        {
            get { return ColorTranslator.FromHtml("#92c0e0"); }
        }
        internal override Color ToolTipBackColor
        {
            get { return ColorTranslator.FromHtml("#ffffff"); }
        }
        internal override Color ToolTipForeColor
        {
            get { return ColorTranslator.FromHtml("#727272"); }
        }
        internal override Color ToolTipBorderColor
        {
            get { return ColorTranslator.FromHtml("#c5c5c5"); }
        }

        /// <summary>
        /// Runs once, before the first static member access or instance creation, so touching any
        /// member of this class registers the style.
        /// </summary>
        static TabRendererOffice2016White()
        {
            tabPanelPropertyExtender = new TabPanelRendererOffice2016White();
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererOffice2016White), tabPanelPropertyExtender);

            // Index 0 of a static array owned by TabRenderer2D is shared by every renderer reading
            // it. The DarkGray constructor writes the same value, so the order in which the two
            // types load makes no difference.
            TabRenderer2D.buttonBorderColors[0] = SystemColors.ControlDarkDark;
        }

        /// <summary>
        /// Calling this static method first triggers the static constructor if it has not run, so
        /// the style is registered twice and the property ends up holding the second instance.
        /// </summary>
        public static void RegisterTabType()
        {
            tabPanelPropertyExtender = new TabPanelRendererOffice2016White();
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererOffice2016White), tabPanelPropertyExtender);
        }

        /// <summary>
        /// Adds no state of its own; parent and panelRenderer go straight to the Colorful renderer.
        /// </summary>
        public TabRendererOffice2016White(ITabControl parent, ITabPanelRenderer panelRenderer)
            : base(parent, panelRenderer)
        {
        }
    }

    /// <summary>
    /// Panel defaults for the White style, paired with TabRendererOffice2016White through its
    /// static registration.
    /// </summary>
    public class TabPanelRendererOffice2016White : TabPanelProperty2D
    {
        public override Color DefaultInactiveTabColor(ITabPanelData panelData, ITabControl tabControl)
        {
            return ColorTranslator.FromHtml("#f0f0f0");
        }

        public override Color DefaultActiveTabColor(ITabPanelData panelData, ITabControl tabControl)
        {
            return ColorTranslator.FromHtml("#0173c7");
        }

        public override Color DefaultFixedSingleBorderColor(ITabPanelData panelData, ITabControl tabControl)
        {
            return ColorTranslator.FromHtml("#c5c5c5");
        }
    }

    /// <summary>
    /// Renderer for the DarkGray style; as with White, only colors differ from the inherited
    /// Colorful renderer.
    /// </summary>
    public class TabRendererOffice2016DarkGray : TabRendererOffice2016Colorful
    {
        /// <summary>
        /// Registration key for this style, passed to TabRendererFactory along with the type and
        /// panel-property instance.
        /// </summary>
        public static string TabStyleName { get { return "Office2016DarkGray"; } }

        RectangleF m_panelBounds = RectangleF.Empty;

        /// <summary>
        /// Replaced whenever RegisterTabType runs, like its White counterpart.
        /// </summary>
        private static TabPanelRendererOffice2016DarkGray tabPanelPropertyExtender;
        public static TabPanelRendererOffice2016DarkGray TabPanelPropertyExtender { get { return tabPanelPropertyExtender; } }

        /// <summary>
        /// Normal tab background equals TabPanelBackColor, so inactive tabs merge with the strip.
        /// </summary>
        internal override Color NormalTabBackColor
        {
            get { return ColorTranslator.FromHtml("#505050"); }
        }
        /// <summary>
        /// The active tab uses the same color as BorderColor and the splitter, so the selected tab
        /// joins the surrounding frame.
        /// </summary>
        internal override Color ActiveTabBackColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }
        }
        internal override Color ActiveTabForeColor
        {
            get { return ColorTranslator.FromHtml("#f0f0f0"); }
        }
        internal override Color NormalTabForeColor
        {
            get { return ColorTranslator.FromHtml("#d4d4d4"); }
        }
        internal override Color HoverTabForeColor
        {
            get { return ColorTranslator.FromHtml("#ffffff"); }
        }
        internal override Color TabPanelBackColor
        {
            get { return ColorTranslator.FromHtml("#505050"); }
        }
        /// <summary>
        /// The page body is lighter than the strip, which separates content from tabs.
        /// </summary>
        internal override Color TabPageBackColor
        {
            get { return ColorTranslator.FromHtml("#666666"); }
        }
        internal override Color TabPageForeColor
        {
            get { return ColorTranslator.FromHtml("#f0f0f0"); }
        }
        internal override Color CloseButtonActiveForeColor
        {
            get { return ColorTranslator.FromHtml("#f0f0f0"); }
        }
        internal override Color CloseButtonNormalForeColor
        {
            get { return ColorTranslator.FromHtml("#d4d4d4"); }
        }
        /// <summary>
        /// Hover and pressed close-button glyphs again share one color.
        /// </summary>
        internal override Color CloseButtonHoverForeColor
        {
            get { return ColorTranslator.FromHtml("#ababab"); }
        }
        internal override Color CloseButtonPressedForeColor
        {
            get { return ColorTranslator.FromHtml("#ababab"); }
        }
        internal override Color BorderColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }
        }
        internal override Color TabPrimitivesForeColor
        {
            get { return ColorTranslator.FromHtml("#f5f5f5"); }
        }
        internal override Color TabPrimitivesDisabledForeColor
        {
            get { return ColorTranslator.FromHtml("#bbbbbb"); }
        }
        /// <summary>
        /// Pressed is lighter than hover here, unlike the White theme, where pressed is darker; the
        /// same pair is reused by the drop-down and close buttons below.
        /// </summary>
        internal override Color TabPrimitivesPressedBackColor
        {
            get { return ColorTranslator.FromHtml("#b2b2b2"); }
        }
        internal override Color TabPrimitivesHoverBackColor
        {
            get { return ColorTranslator.FromHtml("#969696"); }
        }
        internal override Color SplitterBackColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }
        }
        internal override Color SplitterBorderColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }
        }
        internal override Color DropDownButtonPressedBackColor
        {
            get { return ColorTranslator.FromHtml("#b2b2b2"); }
        }
        internal override Color DropDownButtonHoverBackColor
        {
            get { return ColorTranslator.FromHtml("#969696"); }
        }
        internal override Color CloseButtonHoverBackColor
        {
            get { return ColorTranslator.FromHtml("#969696"); }
        }
        internal override Color CloseButtonPressedBackColor
        {
            get { return ColorTranslator.FromHtml("#b2b2b2"); }
        }
        /// <summary>
        /// Drop-down and close glyphs both use this value, which stays readable on the hover and
        /// pressed backgrounds above.
        /// </summary>
        internal override Color DropDownButtonForeColor
        {
            get { return ColorTranslator.FromHtml("#ffffff"); }
        }
        internal override Color CloseButtonForeColor
        {
            get { return ColorTranslator.FromHtml("#ffffff"); }
        }
        /// <summary>
        /// The tooltip uses a light surface with dark text even though the theme itself is dark.
        /// </summary>
        internal override Color ToolTipBackColor
        {
            get { return ColorTranslator.FromHtml("#f0f0f0"); }
        }
        internal override Color ToolTipForeColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }
        }
        internal override Color ToolTipBorderColor
        {
            get { return ColorTranslator.FromHtml("#b2b2b2"); }
        }
       

        /// <summary>
        /// Same registration as the White static constructor: it creates the panel property,
        /// registers it under TabStyleName, and runs once per application domain on first use.
        /// </summary>
        static TabRendererOffice2016DarkGray()
        {
            tabPanelPropertyExtender = new TabPanelRendererOffice2016DarkGray();
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererOffice2016DarkGray), tabPanelPropertyExtender);

            // Writes the same shared button border color as the White style, so loading both types
            // leaves index 0 unchanged.
            TabRenderer2D.buttonBorderColors[0] = SystemColors.ControlDarkDark;
        }

        /// <summary>
        /// Re-registers with a new panel-property instance; if the static constructor had not yet
        /// run, calling this runs it first, so registration happens twice.
        /// </summary>
        public static void RegisterTabType()
        {
            tabPanelPropertyExtender = new TabPanelRendererOffice2016DarkGray();
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererOffice2016DarkGray), tabPanelPropertyExtender);
        }

        /// <summary>
        /// Forwards both arguments to the Colorful base without any extra setup.
        /// </summary>
        public TabRendererOffice2016DarkGray(ITabControl parent, ITabPanelRenderer panelRenderer)
            : base(parent, panelRenderer)
        {
        }
    }
}
