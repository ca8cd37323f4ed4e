/*
 * Supplies the Office 2016 Black palette used by the RendererOffice2016 drawing code. Each color
 * is a private field that ColorTranslator.FromHtml parses from an HTML hex string as the instance
 * is built. The class draws nothing itself: it only answers, through read-only overrides, the
 * color and drag-style queries that RendererOffice2016 declares as overridable. The constructor
 * installs a LayoutVS2012 and then calls CreateGraphicObjects(false). No field is written after
 * construction, so every getter returns the same value for the life of the instance.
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
    /// Derives from RendererOffice2016 and adds only data: one field per palette entry, a Layout
    /// typed as LayoutVS2012, and a getter-only override per entry. Instances come from the
    /// parameterless internal constructor, and nothing in this class lets a caller change a color
    /// afterwards.
    /// </summary>
    internal class RendererOffice2016Black : RendererOffice2016
    {
        #region Private fields

        private int m_CaptionHeight = SystemInformation.ToolWindowCaptionHeight;

        /// <summary>
        /// The active value here is repeated in m_ActiveFloatingOuterBorderColor and
        /// m_ActiveDockingOuterBorderColor. The inactive value here also appears in the active
        /// floating inner, inactive floating outer and inactive docking outer borders. No field
        /// refers to another, so retheming one of these means editing every copy.
        /// </summary>
        private Color m_ActiveCaptionBarColor = ColorTranslator.FromHtml("#0067b0");
        private Color m_InActiveCaptionBarColor = ColorTranslator.FromHtml("#444444");
        private Color m_InActiveCaptionForeColor = ColorTranslator.FromHtml("#f0f0f0");
        /// <summary>
        /// Active caption fore, active button, active caption lines and the hover and pressed
        /// caption-button borders all hold one value. These elements stay matched only while those
        /// fields are edited together.
        /// </summary>
        private Color m_ActiveCaptionForeColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_CaptionButtonFillColor = ColorTranslator.FromHtml("#505050");
        private Color m_HoverCaptionButtonFillColor = ColorTranslator.FromHtml("#0173c7");
        private Color m_PressedCaptionButtonFillColor = ColorTranslator.FromHtml("#015694");
        private Color m_PressedCaptionButtonBorderColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_HoverCaptionButtonBorderColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_ActiveButtonColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_InActiveButtonColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_SplitterColor = ColorTranslator.FromHtml("#383838");
        private Color m_ActiveFloatingOuterBorderColor = ColorTranslator.FromHtml("#0067b0");
        private Color m_ActiveFloatingInnerBorderColor = ColorTranslator.FromHtml("#444444");
        private Color m_InActiveFloatingInnerBorderColor = ColorTranslator.FromHtml("#e2e4e7");
        private Color m_InActiveFloatingOuterBorderColor = ColorTranslator.FromHtml("#444444");
        private Color m_InActiveDockingOuterBorderColor = ColorTranslator.FromHtml("#444444");
        private Color m_ActiveDockingOuterBorderColor = ColorTranslator.FromHtml("#0067b0");
        private Color m_ActiveCaptionLinesColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_InActiveCaptionLinesColor = ColorTranslator.FromHtml("#f0f0f0");
        /// <summary>
        /// m_MenuBackgroundColor holds the same value as m_AHTabpanelColor, and
        /// m_MenuItemHoverColor the same as m_TabPanelBackColor.
        /// </summary>
        private Color m_MenuBackgroundColor = ColorTranslator.FromHtml("#363636");
        private Color m_MenuItemHoverColor = ColorTranslator.FromHtml("#666666");
        private Color m_TabPanelBackColor = ColorTranslator.FromHtml("#666666");
        private Color m_DockTabBackColor = ColorTranslator.FromHtml("#262626");
        private Color m_DockTabForeColor = ColorTranslator.FromHtml("#888888");
        private Color m_DockTabActiveForeColor = ColorTranslator.FromHtml("#58b8fe");
        private Color m_DockTabActiveBorderColor = ColorTranslator.FromHtml("#555555");
        /// <summary>
        /// Each AHTabpanel field feeds the override of the same name. The fore and hover-fore
        /// values are identical, so among these properties only the line value differs between the
        /// normal and hover states.
        /// </summary>
        private Color m_AHTabpanelColor = ColorTranslator.FromHtml("#363636");
        private Color m_AHTabpanelForeColor = ColorTranslator.FromHtml("#e1e1e1");
        private Color m_AHTabpanelLineColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_AHTabpanelLineHoverColor = ColorTranslator.FromHtml("#92c0e0");
        private Color m_AHTabpanelHoverForeColor = ColorTranslator.FromHtml("#e1e1e1");
        /// <summary>
        /// This is the one non-color setting exposed through a property here; the DragproviderStyle
        /// override returns this enum member.
        /// </summary>
        private DragProviderStyle m_DragproviderStyle = DragProviderStyle.Office2016Black;
        #endregion

        #region Constructor

        /// <summary>
        /// C# runs field initializers before the base constructor, so the whole palette is already
        /// in place if RendererOffice2016's constructor or CreateGraphicObjects reads any
        /// overridden color. Layout is assigned first, so CreateGraphicObjects(false) runs with the
        /// LayoutVS2012 instance already stored in base.Layout.
        /// </summary>
        internal RendererOffice2016Black()
        {
            Layout = new LayoutVS2012();
            CreateGraphicObjects(false);
        }
        #endregion

        #region Internal Properties

        /// <summary>
        /// Hides the inherited Layout with a member typed as LayoutVS2012. Both accessors go
        /// straight to base.Layout, so code that holds this class and code that holds the base type
        /// read and write the same object.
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
        /// Each color override returns its field by value, because Color is a struct. A caller
        /// cannot alter this renderer's palette through the result, and no override has a setter.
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
        /// inherited declaration, while its backing field is spelled
        /// m_PressedCaptionButtonBorderColor.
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

        /// <summary>
        /// The splitter value appears in no other field of this class, so changing it affects only
        /// this property.
        /// </summary>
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

        /// <summary>
        /// This border value equals the inactive caption bar and inactive border fields, so the
        /// active dock tab's border uses the same value as those inactive elements.
        /// </summary>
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
        /// Returns DragProviderStyle.Office2016Black, set once by the field initializer and never
        /// reassigned.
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
