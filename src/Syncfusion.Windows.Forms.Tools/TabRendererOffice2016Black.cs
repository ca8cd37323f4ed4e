using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;


namespace Syncfusion.Windows.Forms.Tools
{
    #region TabRendererOffice2016Black
    /// <summary>
    /// Specifies the Office2016Black TabRenderer.
    /// </summary>    
    public class TabRendererOffice2016Black : TabRendererOffice2016Colorful
    {
        #region Members

        /// <summary>
        /// Tabpanel extender for this renderer.
        /// </summary>
        private static TabPanelRendererOffice2016Black tabPanelPropertyExtender;

        /// <summary>
        /// Gets BackColor of Normal tab.
        /// </summary>
        internal override Color NormalTabBackColor { get { return ColorTranslator.FromHtml("#363636"); } }

        /// <summary>
        /// Gets BackColor of Active tab.
        /// </summary>
        internal override Color ActiveTabBackColor { get { return ColorTranslator.FromHtml("#0173c7"); } }

        /// <summary>
        /// Gets ForeColor of Active tab.
        /// </summary>
        internal override Color ActiveTabForeColor { get { return ColorTranslator.FromHtml("#ffffff"); } }

        /// <summary>
        /// Gets ForeColor of Normal tab.
        /// </summary>
        internal override Color NormalTabForeColor { get { return ColorTranslator.FromHtml("#b2b2b2"); } }

        /// <summary>
        /// Gets ForeColor of hovered tab.
        /// </summary>
        internal override Color HoverTabForeColor { get { return ColorTranslator.FromHtml("#ffffff"); } }

        /// <summary>
        /// The back color of tab panel in backstage view.
        /// </summary>
        internal override Color TabPanelBackColor { get { return ColorTranslator.FromHtml("#363636"); } }

        /// <summary>
        /// The back color of tab page in backstage view.
        /// </summary>
        internal override Color TabPageBackColor { get { return ColorTranslator.FromHtml("#262626"); } }

        /// <summary>
        /// The fore color of tab page in backstage view.
        /// </summary>
        internal override Color TabPageForeColor { get { return ColorTranslator.FromHtml("#f0f0f0"); } }

        /// <summary>
        /// Gets the close button active fore color of the tab control.
        /// </summary>
        internal override Color CloseButtonActiveForeColor { get { return ColorTranslator.FromHtml("#ffffff"); } }

        /// <summary>
        /// Gets the close button normal fore color of the tab control.
        /// </summary>
        internal override Color CloseButtonNormalForeColor { get { return ColorTranslator.FromHtml("#b2b2b2"); } }

        /// <summary>
        /// Gets the close button hover fore color of the tab control.
        /// </summary>
        internal override Color CloseButtonHoverForeColor { get { return ColorTranslator.FromHtml("#e1e1e1"); } }

        /// <summary>
        /// Gets the close button press fore color of the tab control.
        /// </summary>
        internal override Color CloseButtonPressedForeColor { get { return ColorTranslator.FromHtml("#e1e1e1"); } }

        /// <summary>
        /// Border color of the Tabcontrol.
        /// </summary>
        internal override Color BorderColor { get { return ColorTranslator.FromHtml("#363636"); } }

        /// <summary>
        /// Gets the foreColor of Primitives Color.
        /// </summary>
        internal override Color TabPrimitivesForeColor { get{ return ColorTranslator.FromHtml("#f0f0f0"); } }

        /// <summary>
        /// Gets the disabled forecolor of Primitives.
        /// </summary>
        internal override Color TabPrimitivesDisabledForeColor { get { return ColorTranslator.FromHtml("#909090"); } }

        /// <summary>
        /// Gets the pressed backcolor of Primitives.
        /// </summary>
        internal override Color TabPrimitivesPressedBackColor { get { return ColorTranslator.FromHtml("#444444"); } }

        /// <summary>
        /// Gets the hover backcolor of Primitives.
        /// </summary>
        internal override Color TabPrimitivesHoverBackColor { get { return ColorTranslator.FromHtml("#5e5e5e"); } }

        /// <summary>
        /// Gets the splitter Backcolor.
        /// </summary>
        internal override Color SplitterBackColor { get { return ColorTranslator.FromHtml("#444444"); } }

        /// <summary>
        /// Gets the splitter Bordercolor.
        /// </summary>
        internal override Color SplitterBorderColor { get { return ColorTranslator.FromHtml("#444444"); } }

        /// <summary>
        /// Gets the foreColor of DropDown tab.
        /// </summary>
        internal override Color DropDownButtonForeColor { get { return ColorTranslator.FromHtml("#ffffff"); } }

        /// <summary>
        /// Gets the pressed backcolor of DropDown tab.
        /// </summary>
        internal override Color DropDownButtonPressedBackColor { get { return ColorTranslator.FromHtml("#444444"); } }

        /// <summary>
        /// Gets the hover backcolor of DropDown tab.
        /// </summary>
        internal override Color DropDownButtonHoverBackColor { get { return ColorTranslator.FromHtml("#5e5e5e"); } }

        /// <summary>
        /// Gets the foreColor of the close button.
        /// </summary>
        internal override Color CloseButtonForeColor { get { return ColorTranslator.FromHtml("#ffffff"); } }

        /// <summary>
        /// Gets the hover backcolor of the close button.
        /// </summary>
        internal override Color CloseButtonHoverBackColor { get { return ColorTranslator.FromHtml("#5e5e5e"); } }

        /// <summary>
        /// Gets the pressed backcolor of the close button.
        /// </summary>
        internal override Color CloseButtonPressedBackColor { get { return ColorTranslator.FromHtml("#444444"); } }

        /// <summary>
        /// Gets the back color of ToolTip.
        /// </summary>
        internal override Color ToolTipBackColor { get { return ColorTranslator.FromHtml("#d3d3d3"); } }

        /// <summary>
        /// Gets the fore color of ToolTip.
        /// </summary>
        internal override Color ToolTipForeColor { get { return ColorTranslator.FromHtml("#444444"); } }

        /// <summary>
        /// Gets the border color of ToolTip.
        /// </summary>
        internal override Color ToolTipBorderColor { get { return ColorTranslator.FromHtml("#b2b2b2"); } }

        /// <summary>
        /// The background panel bounds.
        /// </summary>
        private RectangleF m_panelBounds = RectangleF.Empty;
        #endregion

        #region Constructor

        /// <summary>
        /// Instantiate TabRenderer2D for the given parent.
        /// </summary>
        /// <param name="parent">TabControl on which this TabRenderer should be applied</param>
        /// <param name="panelRenderer">TabRenderer associated with this TabRenderer.</param>
        public TabRendererOffice2016Black(ITabControl parent, ITabPanelRenderer panelRenderer)
            : base(parent, panelRenderer)
        {
        }

        /// <summary>
        /// To initialize the component
        /// </summary>
        static TabRendererOffice2016Black()
        {
            // Create a Tabstyle Extender with default property settings.
            tabPanelPropertyExtender = new TabPanelRendererOffice2016Black();
            // Register the current TabPaintStyle name and corresponding TabRenderer type with supporting TabPanelProperty type in the TabRendererFactory.
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererOffice2016Black), tabPanelPropertyExtender);
            // This writes to a static array shared by all TabRenderer2D renderers, so it changes
            // the Normal button border colour for every style, not only this one. It runs once per
            // application domain, the first time this type is used. RegisterTabType does not
            // repeat it.
            TabRenderer2D.buttonBorderColors[(int)ButtonDrawState.Normal] = SystemColors.ControlDarkDark;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Provides the ability to add new TabStyles.
        /// </summary>
        public static void RegisterTabType()
        {
            // The static constructor has already run before this line, so calling this replaces
            // the extender it created with a new instance. Afterwards TabPanelPropertyExtender
            // returns this new object.
            tabPanelPropertyExtender = new TabPanelRendererOffice2016Black();
            // This uses the same name and type as the static constructor, so an explicit call
            // registers this style a second time with the new extender.
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererOffice2016Black), tabPanelPropertyExtender);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets TabStyle name
        /// </summary>
        public static string TabStyleName
        {
            // This is the key passed to TabRendererFactory. If the text changes, applications that
            // select the theme by its old name will no longer find it.
            get { return "Office2016Black"; }
        }

        /// <summary>
        /// Gets the TabPanel extender overridden.
        /// </summary>
        public static TabPanelRendererOffice2016Black TabPanelPropertyExtender
        {
            // This is null only until the static constructor runs. Reading the property triggers
            // that constructor, so callers always see an instance. It can be replaced later by
            // RegisterTabType.
            get { return tabPanelPropertyExtender; }
        }
        #endregion
    }
    #endregion
}
