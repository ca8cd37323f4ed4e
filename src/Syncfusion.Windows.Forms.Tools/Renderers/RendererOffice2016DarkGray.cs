/*
 * Supplies the Office 2016 DarkGray palette used by the RendererOffice2016 drawing code. Each
 * color is a private field that ColorTranslator.FromHtml parses from an HTML hex string as the
 * instance is built. Getter-only overrides return these fields. AHTabpanelForeColor and
 * AHTabpanelHoverForeColor are not overridden here, so those two queries are answered by
 * RendererOffice2016. The constructor installs a LayoutVS2012 and then calls
 * CreateGraphicObjects(false), and no field changes after that.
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
    /// Derives from RendererOffice2016 and adds only data: one field per overridden palette entry,
    /// a Layout typed as LayoutVS2012, and the read-only overrides. It has one fewer pair of
    /// AHTabpanel overrides than the Black and White renderers.
    /// </summary>
    internal class RendererOffice2016DarkGray : RendererOffice2016
   {
        #region Private fields

        private int m_CaptionHeight = SystemInformation.ToolWindowCaptionHeight;

        /// <summary>
        /// The active value here is repeated in m_ActiveFloatingOuterBorderColor and
        /// m_ActiveDockingOuterBorderColor. Each is a separate literal, so changing the active
        /// value means editing all three.
        /// </summary>
        private Color m_ActiveCaptionBarColor = ColorTranslator.FromHtml("#2a8dd4");
        /// <summary>
        /// The inactive caption bar, m_SplitterColor and m_AHTabpanelColor share one value.
        /// </summary>
        private Color m_InActiveCaptionBarColor = ColorTranslator.FromHtml("#505050");
        private Color m_InActiveCaptionForeColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_ActiveCaptionForeColor = ColorTranslator.FromHtml("#ffffff");
        /// <summary>
        /// Caption button fill, hover fill and pressed fill are three distinct values, so each
        /// button state reads differently through its own property.
        /// </summary>
        private Color m_CaptionButtonFillColor = ColorTranslator.FromHtml("#5e5e5e");
        private Color m_HoverCaptionButtonFillColor = ColorTranslator.FromHtml("#81b0d5");
        private Color m_PressedCaptionButtonFillColor = ColorTranslator.FromHtml("#0173c7");
        private Color m_PressedCaptionButtonBorderColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_HoverCaptionButtonBorderColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_ActiveButtonColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_InActiveButtonColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_SplitterColor = ColorTranslator.FromHtml("#505050");
        private Color m_ActiveFloatingOuterBorderColor = ColorTranslator.FromHtml("#2a8dd4");
        /// <summary>
        /// m_ActiveFloatingInnerBorderColor, m_InActiveFloatingOuterBorderColor,
        /// m_InActiveDockingOuterBorderColor and m_DockTabActiveBorderColor all hold one value.
        /// </summary>
        private Color m_ActiveFloatingInnerBorderColor = ColorTranslator.FromHtml("#444444");
        private Color m_InActiveFloatingInnerBorderColor = ColorTranslator.FromHtml("#e2e4e7");
        private Color m_InActiveFloatingOuterBorderColor = ColorTranslator.FromHtml("#444444");
        private Color m_InActiveDockingOuterBorderColor = ColorTranslator.FromHtml("#444444");
        private Color m_ActiveDockingOuterBorderColor = ColorTranslator.FromHtml("#2a8dd4");
        private Color m_ActiveCaptionLinesColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_InActiveCaptionLinesColor = ColorTranslator.FromHtml("#f0f0f0");
        /// <summary>
        /// The menu background holds the same value as the inactive caption fore, inactive button
        /// and inactive caption lines fields.
        /// </summary>
        private Color m_MenuBackgroundColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_MenuItemHoverColor = ColorTranslator.FromHtml("#adadad");
        /// <summary>
        /// m_TabPanelBackColor and m_DockTabBackColor are equal here, so tab panels and dock tabs
        /// report the same back color.
        /// </summary>
        private Color m_TabPanelBackColor = ColorTranslator.FromHtml("#666666");
        private Color m_DockTabBackColor = ColorTranslator.FromHtml("#666666");
        private Color m_DockTabForeColor = ColorTranslator.FromHtml("#d4d4d4");
        private Color m_DockTabActiveForeColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_DockTabActiveBorderColor = ColorTranslator.FromHtml("#444444");
        /// <summary>
        /// Only the panel, line and line-hover entries of the AHTabpanel group have fields here; no
        /// fore or hover-fore field exists in this class.
        /// </summary>
        private Color m_AHTabpanelColor = ColorTranslator.FromHtml("#505050");
        private Color m_AHTabpanelLineColor = ColorTranslator.FromHtml("#c5c5c5");
        private Color m_AHTabpanelLineHoverColor = ColorTranslator.FromHtml("#ffffff");
        /// <summary>
        /// The one non-color setting exposed through a property here; DragproviderStyle returns
        /// this enum member.
        /// </summary>
        private DragProviderStyle m_DragproviderStyle = DragProviderStyle.Office2016DarkGray;
        #endregion

        #region Constructor

        /// <summary>
        /// C# runs field initializers before the base constructor, so the palette is complete if
        /// RendererOffice2016's constructor or CreateGraphicObjects reads an overridden color.
        /// Layout is assigned first, so CreateGraphicObjects(false) runs with the LayoutVS2012
        /// instance already stored in base.Layout.
        /// </summary>
        internal RendererOffice2016DarkGray()
        {
            Layout = new LayoutVS2012();
            CreateGraphicObjects(false);
        }
        #endregion

        #region Internal Properties

        /// <summary>
        /// Hides the inherited Layout with a member typed as LayoutVS2012. Both accessors go to
        /// base.Layout, so this name and the inherited one always refer to the same object.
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
        /// Color overrides return their fields by value, because Color is a struct, and have no
        /// setter. Callers therefore cannot change the palette of a constructed renderer.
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
        /// The override must keep the spelling PresseCaptionButtonBorderColor to match the
        /// inherited declaration; its backing field is m_PressedCaptionButtonBorderColor.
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

        /// <summary>
        /// With this menu background, menu hover uses m_MenuItemHoverColor, a separate value, so
        /// the two can be changed independently.
        /// </summary>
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

        /// <summary>
        /// AHTabpanel fore and hover-fore queries fall through to RendererOffice2016, so any text
        /// color for these panels in this theme depends on the base implementation.
        /// </summary>
        internal override Color AHTabpanelColor
        {
            get
            {
                return m_AHTabpanelColor;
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

        /// <summary>
        /// Returns DragProviderStyle.Office2016DarkGray, fixed by the field initializer.
        /// </summary>
        internal override DragProviderStyle DragproviderStyle
        {
            get
            {
                return m_DragproviderStyle;
            }
        }
        #endregion
    }
}
