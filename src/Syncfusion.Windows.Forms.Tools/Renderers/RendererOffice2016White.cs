/*
 * Supplies the Office 2016 White palette used by the RendererOffice2016 drawing code. Each color
 * is a private field that ColorTranslator.FromHtml parses from an HTML hex string as the instance
 * is built. Read-only overrides return these fields unchanged. The constructor installs a
 * LayoutVS2012 and then calls CreateGraphicObjects(false). Unlike the Black and DarkGray
 * renderers, this class has no regions and no caption height field, and its drag-provider setting
 * is DragProviderStyle.Office2016Colorful.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.Navigation;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools.Renderers
{
    /// <summary>
    /// Derives from RendererOffice2016 and adds only data. It has a field per palette entry,
    /// including both AHTabpanel fore entries, a Layout typed as LayoutVS2012, and getter-only
    /// overrides.
    /// </summary>
    internal class RendererOffice2016White : RendererOffice2016
    {
        /// <summary>
        /// The active caption bar holds the same value as m_DockTabActiveForeColor. The active
        /// floating outer border uses its own distinct value, so the two accents are edited
        /// separately.
        /// </summary>
        private Color m_ActiveCaptionBarColor = ColorTranslator.FromHtml("#0173c7");
        /// <summary>
        /// The inactive caption bar shares its value with m_SplitterColor.
        /// </summary>
        private Color m_InActiveCaptionBarColor = ColorTranslator.FromHtml("#e1e1e1");
        /// <summary>
        /// This value is shared by the inactive button, inactive caption lines, active floating
        /// inner border and dock tab fore fields.
        /// </summary>
        private Color m_InActiveCaptionForeColor = ColorTranslator.FromHtml("#444444");
        private Color m_ActiveCaptionForeColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_CaptionButtonFillColor = ColorTranslator.FromHtml("#c5c5c5");
        private Color m_HoverCaptionButtonFillColor = ColorTranslator.FromHtml("#2a8dd4");
        private Color m_PressedCaptionButtonFillColor = ColorTranslator.FromHtml("#015694");
        private Color m_PressedCaptionButtonBorderColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_HoverCaptionButtonBorderColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_ActiveButtonColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_InActiveButtonColor = ColorTranslator.FromHtml("#444444");
        private Color m_SplitterColor = ColorTranslator.FromHtml("#e1e1e1");
        private Color m_ActiveFloatingOuterBorderColor = ColorTranslator.FromHtml("#1883d7");
        private Color m_ActiveFloatingInnerBorderColor = ColorTranslator.FromHtml("#444444");
        /// <summary>
        /// The inactive floating inner and outer borders, both docking outer borders and the dock
        /// tab active border all hold this one value. Through these properties, a docked window's
        /// outer border therefore looks the same whether it is active or not.
        /// </summary>
        private Color m_InActiveFloatingInnerBorderColor = ColorTranslator.FromHtml("#e2e4e7");
        private Color m_InActiveFloatingOuterBorderColor = ColorTranslator.FromHtml("#e2e4e7");
        private Color m_InActiveDockingOuterBorderColor = ColorTranslator.FromHtml("#e2e4e7");
        private Color m_ActiveDockingOuterBorderColor = ColorTranslator.FromHtml("#e2e4e7");
        private Color m_ActiveCaptionLinesColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_InActiveCaptionLinesColor = ColorTranslator.FromHtml("#444444");
        private Color m_MenuBackgroundColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_MenuItemHoverColor = ColorTranslator.FromHtml("#e6f2fa");
        private Color m_TabPanelBackColor = ColorTranslator.FromHtml("#666666");
        private Color m_DockTabBackColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_DockTabForeColor = ColorTranslator.FromHtml("#444444");
        private Color m_DockTabActiveForeColor = ColorTranslator.FromHtml("#0173c7");
        private Color m_DockTabActiveBorderColor = ColorTranslator.FromHtml("#e2e4e7");
        private Color m_AHTabpanelColor = ColorTranslator.FromHtml("#f0f0f0");
        /// <summary>
        /// AHTabpanel fore and hover-fore are equal, so among these properties only the line value
        /// changes on hover.
        /// </summary>
        private Color m_AHTabpanelForeColor = ColorTranslator.FromHtml("#e1e1e1");
        private Color m_AHTabpanelLineColor = ColorTranslator.FromHtml("#727272");
        private Color m_AHTabpanelLineHoverColor = ColorTranslator.FromHtml("#92c0e0");
        private Color m_AHTabpanelHoverForeColor = ColorTranslator.FromHtml("#e1e1e1");
        /// <summary>
        /// DragproviderStyle returns this enum member as stored; it is chosen here and not derived
        /// from any color field.
        /// </summary>
        private DragProviderStyle m_DragproviderStyle = DragProviderStyle.Office2016Colorful;

        /// <summary>
        /// C# runs field initializers before the base constructor, so every color is set before
        /// RendererOffice2016's constructor or CreateGraphicObjects could read an override. Layout
        /// is assigned first, so CreateGraphicObjects(false) runs with the LayoutVS2012 instance
        /// already stored in base.Layout.
        /// </summary>
        internal RendererOffice2016White()
        {
            Layout = new LayoutVS2012();
            CreateGraphicObjects(false);
        }

        /// <summary>
        /// Hides the inherited Layout with a LayoutVS2012-typed member. Both accessors use
        /// base.Layout, so reads and writes through either name share one object.
        /// </summary>
        internal new LayoutVS2012 Layout
        {
            get
            {
                return base.Layout;
            }

            set
            {
                base.Layout = value;
            }
        }


        /// <summary>
        /// Every color override returns its field by value, because Color is a struct, and has no
        /// setter. A caller cannot alter the palette through a returned value.
        /// </summary>
        internal override Color ActiveCaptionBarColor
        {
            get
            {
                return m_ActiveCaptionBarColor;
            }
        }

        internal override Color InActiveCaptionBarColor
        {
            get
            {
                return m_InActiveCaptionBarColor;
            }
        }

        internal override Color InActiveCaptionForeColor
        {
            get
            {
                return m_InActiveCaptionForeColor;
            }
        }

        internal override Color ActiveCaptionForeColor
        {
            get
            {
                return m_ActiveCaptionForeColor;
            }
        }

        internal override Color CaptionButtonFillColor
        {
            get
            {
                return m_CaptionButtonFillColor;
            }
        }

        internal override Color HoverCaptionButtonFillColor
        {
            get
            {
                return m_HoverCaptionButtonFillColor;
            }
        }

        internal override Color PressedCaptionButtonFillColor
        {
            get
            {
                return m_PressedCaptionButtonFillColor;
            }
        }

        /// <summary>
        /// The spelling PresseCaptionButtonBorderColor must match the inherited declaration; the
        /// backing field is m_PressedCaptionButtonBorderColor.
        /// </summary>
        internal override Color PresseCaptionButtonBorderColor
        {
            get
            {
                return m_PressedCaptionButtonBorderColor;
            }
        }

        internal override Color HoverCaptionButtonBorderColor
        {
            get
            {
                return m_HoverCaptionButtonBorderColor;
            }
        }

        internal override Color ActiveButtonColor
        {
            get
            {
                return m_ActiveButtonColor;
            }
        }

        internal override Color InActiveButtonColor
        {
            get
            {
                return m_InActiveButtonColor;
            }
        }

        internal override Color SplitterColor
        {
            get
            {
                return m_SplitterColor;
            }
        }

        internal override Color ActiveFloatingOuterBorderColor
        {
            get
            {
                return m_ActiveFloatingOuterBorderColor;
            }
        }

        internal override Color ActiveFloatingInnerBorderColor
        {
            get
            {
                return m_ActiveFloatingInnerBorderColor;
            }
        }

        internal override Color InActiveFloatingInnerBorderColor
        {
            get
            {
                return m_InActiveFloatingInnerBorderColor;
            }
        }

        internal override Color InActiveFloatingOuterBorderColor
        {
            get
            {
                return m_InActiveFloatingOuterBorderColor;
            }
        }

        internal override Color InActiveDockingOuterBorderColor
        {
            get
            {
                return m_InActiveDockingOuterBorderColor;
            }
        }

        /// <summary>
        /// Returns the same value as InActiveDockingOuterBorderColor, so code that picks between
        /// the two by activation state gets the same color either way.
        /// </summary>
        internal override Color ActiveDockingOuterBorderColor
        {
            get
            {
                return m_ActiveDockingOuterBorderColor;
            }
        }

        internal override Color ActiveCaptionLinesColor
        {
            get
            {
                return m_ActiveCaptionLinesColor;
            }
        }

        internal override Color InActiveCaptionLinesColor
        {
            get
            {
                return m_InActiveCaptionLinesColor;
            }
        }

        internal override Color MenuBackgroundColor
        {
            get
            {
                return m_MenuBackgroundColor;
            }
        }

        internal override Color MenuItemHoverColor
        {
            get
            {
                return m_MenuItemHoverColor;
            }
        }

        internal override Color TabPanelBackColor
        {
            get
            {
                return m_TabPanelBackColor;
            }
        }

        internal override Color DockTabBackColor
        {
            get
            {
                return m_DockTabBackColor;
            }
        }

        internal override Color DockTabForeColor
        {
            get
            {
                return m_DockTabForeColor;
            }
        }

        internal override Color DockTabActiveForeColor
        {
            get
            {
                return m_DockTabActiveForeColor;
            }
        }

        internal override Color DockTabActiveBorderColor
        {
            get
            {
                return m_DockTabActiveBorderColor;
            }
        }

        internal override Color AHTabpanelColor
        {
            get
            {
                return m_AHTabpanelColor;
            }
        }

        internal override Color AHTabpanelForeColor
        {
            get
            {
                return m_AHTabpanelForeColor;
            }
        }

        internal override Color AHTabpanelLineColor
        {
            get
            {
                return m_AHTabpanelLineColor;
            }
        }

        internal override Color AHTabpanelLineHoverColor
        {
            get
            {
                return m_AHTabpanelLineHoverColor;
            }
        }

        internal override Color AHTabpanelHoverForeColor
        {
            get
            {
                return m_AHTabpanelHoverForeColor;
            }
        }

        /// <summary>
        /// Returns DragProviderStyle.Office2016Colorful, set once by the field initializer.
        /// </summary>
        internal override DragProviderStyle DragproviderStyle
        {
            get
            {
                return m_DragproviderStyle;
            }
        }
    }
}
