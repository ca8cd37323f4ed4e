using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Tells of a change of the Office 2007 colour scheme of a ribbon.
    /// </summary>
    internal delegate void ColorSchemeChangedEventHandler(object sender, Office2007Theme colorScheme);

    /// <summary>
    /// The state the ribbon's caption, colour-scheme and extender properties keep (in
    /// RibbonControlAdv.cs), the Office 2013 colour tables, the layout mode the simplified
    /// layout reads, and the rules those properties apply.
    /// </summary>
    public partial class RibbonControlAdv
    {
        private ToolStripEx.ColorScheme m_ColorScheme = ToolStripEx.ColorScheme.Default;
        private CaptionAlignment m_CaptionAlignment = CaptionAlignment.Center;
        private Font m_CaptionFont = Control.DefaultFont;
        private int m_nCaptionMinHeight;
        private ToolStripBorderStyle m_BorderStyle = ToolStripBorderStyle.Etched;
        private bool useTouchStyleArrowColor;
        private bool autoLayoutToolStrip;
        private bool useDefaultHighlightColor = true;
        private BindingList<Office2016ColorTable> m_officecolortable = new BindingList<Office2016ColorTable>();
        private BindingList<Office2013ColorTable> m_Office2013ColorTable;
        private readonly Dictionary<Component, RibbonItemDisplayMode> controlCollection = new Dictionary<Component, RibbonItemDisplayMode>();
        private readonly Dictionary<Component, string> m_descriptions = new Dictionary<Component, string>();
        private readonly List<Component> m_useInQMenuExtProp = new List<Component>();
        private readonly List<Component> m_useInCustomQDialog = new List<Component>();
        private Office2013ColorScheme Office2013ColorScheme = Office2013ColorScheme.White;
        private RibbonLayoutMode layoutMode = RibbonLayoutMode.Normal;
        private bool enableSimplifiedLayoutMode;

        /// <summary>Occurs when the Office 2007 colour scheme changes.</summary>
        internal event ColorSchemeChangedEventHandler colorSchemeChanged;

        /// <summary>
        /// Gets the colour tables that stand for the Office 2013 look when its scheme is Managed;
        /// the last one added applies.
        /// </summary>
        [Browsable(false)]
        public BindingList<Office2013ColorTable> OfficeStyle2013ColorTable
        {
            get
            {
                if (m_Office2013ColorTable == null)
                {
                    m_Office2013ColorTable = new BindingList<Office2013ColorTable>();
                    m_Office2013ColorTable.ListChanged += new ListChangedEventHandler(_standardItems_ListChanged);
                }
                return m_Office2013ColorTable;
            }
        }

        /// <summary>
        /// Gets or sets how the groups are laid out.
        /// </summary>
        [DefaultValue(RibbonLayoutMode.Normal)]
        public RibbonLayoutMode LayoutMode
        {
            get { return layoutMode; }
            set
            {
                if (layoutMode != value && (value == RibbonLayoutMode.Normal || enableSimplifiedLayoutMode))
                {
                    layoutMode = value;
                    UpdatePanels();
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the ribbon may take the simplified layout.
        /// </summary>
        [DefaultValue(false)]
        public bool EnableSimplifiedLayoutMode
        {
            get { return enableSimplifiedLayoutMode; }
            set
            {
                enableSimplifiedLayoutMode = value;
                if (!value)
                {
                    LayoutMode = RibbonLayoutMode.Normal;
                }
            }
        }

        /// <summary>
        /// Whether the item may stand in the quick access toolbar.
        /// </summary>
        internal bool CanBeInQuickPanel(ToolStripItem item)
        {
            return !(item is ToolStripTabItem) && !(item is ToolStripPanelItem) && !(item is ToolStripSeparator) && item != m_header.MenuButton;
        }

        /// <summary>
        /// In the Office 2007 look, the tab captions are white on the black scheme.
        /// </summary>
        private void setOffice2007ForeColor()
        {
            if (ribbonStyle == RibbonStyle.Office2007)
            {
                m_header.ForeColor = OfficeColorScheme == ToolStripEx.ColorScheme.Black ? Color.White : SystemColors.ControlText;
            }
        }

        private ToolStripEx.ColorScheme GetOfficeColorScheme(Office2007Theme theme)
        {
            switch (theme)
            {
                case Office2007Theme.Silver:
                    return ToolStripEx.ColorScheme.Silver;
                case Office2007Theme.Black:
                    return ToolStripEx.ColorScheme.Black;
                case Office2007Theme.Managed:
                    return ToolStripEx.ColorScheme.Managed;
                default:
                    return ToolStripEx.ColorScheme.Blue;
            }
        }

        private Office2007Theme GetColorSchemeType(ToolStripEx.ColorScheme scheme)
        {
            switch (scheme)
            {
                case ToolStripEx.ColorScheme.Silver:
                    return Office2007Theme.Silver;
                case ToolStripEx.ColorScheme.Black:
                    return Office2007Theme.Black;
                case ToolStripEx.ColorScheme.Managed:
                    return Office2007Theme.Managed;
                default:
                    return Office2007Theme.Blue;
            }
        }

    }
}
