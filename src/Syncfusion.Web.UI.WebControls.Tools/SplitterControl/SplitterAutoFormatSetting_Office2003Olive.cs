#region Using directives
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Syncfusion;
using Syncfusion.Web;
using System.Web.UI.HtmlControls;
#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.SplitterControl
{
    // The splitter's layout, under the name this file gives it.
    using ELayout = Syncfusion.Web.UI.WebControls.Tools.SplitterLayout;

    /// <summary>
    /// Implements the styles/images/classes for office2003 olive style.
    /// </summary>
    class SplitterAutoFormatSetting_Office2003Olive : SplitterAutoFormatSettingBase
    {



        /// <summary>
        /// These constants hide the base constants of the same name; only the members overridden
        /// below read them.
        /// </summary>
        private const string c_sControlRootCSSClassName = "SplitterRoot_Office2003Olive";
        private const string c_sSplitPaneCSSClassName = "SplitPane_Office2003Olive";
        private const string c_sSlidingZoneCSSBaseClassName = "SlidingZone_Office2003Olive";
        private const string c_sSlidingPaneCSSClassName = "SlidingPane_Office2003Olive";
        private const string c_sSplitBarCSSClassName = "SplitBar_Office2003Olive";
        private const string c_sSplitBarCSSClassName_Vertical = "SplitBar_Vertical_Office2003Olive";
        private const string c_sSplitBarHoverCssClass = "SplitBar_Hover_Office2003Olive";
        private const string c_sSplitBarHoverCssClass_Vertical = "SplitBar_Vertical_Hover_Office2003Olive";
        private const string c_sDragSplitterBarCssClass = "DragSplitterBar_Office2003Olive";
        private const string c_sErrorDragSplitterBarCssClass = "ErrorDragSplitterBar_Office2003Olive";
        /// <summary>
        /// A fixed bar size for this theme; the control's own SplitterBarSize setting is not used.
        /// </summary>
        private const int c_nSplitterBarSize = 6;
        /// <summary>
        /// The image file names are the same as in the blue theme; the olive images are told apart
        /// only by the ImagesResourceFiles value passed to GetWebResourceUrl.
        /// </summary>
        private const string c_sExpandHorizonatImageUrl = "vertical_arrow_default.png";
        private const string c_sExpandHorizonatImageUrlHover = "vertical_arrow_mouseover.png";
        private const string c_sCollapseHorizonatImageUrl = "vertical1_arrow_default.png";
        private const string c_sCollapseHorizonatImageUrlHover = "vertical1_arrow_mouseover.png";
        private const string c_sExpandVerticalImageUrl = "horizontal_arrow_default.png";
        private const string c_sExpandVerticalImageUrlHover = "horizontal_arrow_mouseover.png";
        private const string c_sCollapseVerticalImageUrl = "horizontal1_arrow_default.png";
        private const string c_sCollapseVerticalImageUrlHover = "horizontal1_arrow_mouseover.png";
        private const string c_sSplitPaneSeparatorColor = "#959D6C";
        /// <summary>
        /// Same image sizes as the blue theme: 35 by 6 for vertical layout and 6 by 34 for
        /// horizontal.
        /// </summary>
        private Unit c_uExpandCollapseImageHeightVertical = Unit.Pixel(6);
        private Unit c_uExpandCollapseImageWidthVertical = Unit.Pixel(35);
        private Unit c_uExpandCollapseImageHeightHorizontal = Unit.Pixel(34);
        private Unit c_uExpandCollapseImageWidthHorizontal = Unit.Pixel(6);
        /// <summary>
        /// Constructor
        /// </summary>
        public SplitterAutoFormatSetting_Office2003Olive(Splitter iHost)
            : base(iHost)
        {

        }

        #region properties
        /// <summary>
        /// the height of expand/collapse image
        /// </summary>
        public override Unit ExpandCollapseImageHeightVertical
        {
            get
            {
                return c_uExpandCollapseImageHeightVertical;
            }
        }

        /// <summary>
        /// the width of the expand/collapse image
        /// </summary>
        public override Unit ExpandCollapseImageWidthVertical
        {
            get
            {
                return c_uExpandCollapseImageWidthVertical;
            }
        }

        /// <summary>
        /// the height of expand/collapse image
        /// </summary>
        public override Unit ExpandCollapseImageHeightHorizontal
        {
            get
            {
                return c_uExpandCollapseImageHeightHorizontal;
            }
        }

        /// <summary>
        /// the width of the expand/collapse image
        /// </summary>
        public override Unit ExpandCollapseImageWidthHorizontal
        {
            get
            {
                return c_uExpandCollapseImageWidthHorizontal;
            }
        }
        /// <summary>
        /// the CSS class name of the control root tag
        /// </summary>
        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClassName;
            }
        }
        /// <summary>
        /// Css class for the drag splitter bar
        /// </summary>
        public override string DragSplitterBarCssClass
        {
            get
            {
                return c_sDragSplitterBarCssClass;
            }
        }

        /// <summary>
        /// Css class for the drag error splitter bar
        /// </summary>
        public override string ErrorDragSplitterBarCssClass
        {
            get
            {
                return c_sErrorDragSplitterBarCssClass;
            }
        }
        /// <summary>
        /// the CSS class name for the split pane
        /// </summary>
        public override string SplitPaneCSSClassName
        {
            get
            {
                return c_sSplitPaneCSSClassName;
            }
        }

        /// <summary>
        /// the CSS class name for the sliding pane
        /// </summary>
        public override string SlidingPaneCSSClassName
        {
            get
            {
                return c_sSlidingPaneCSSClassName;
            }
        }

        /// <summary>
        /// CSS class name for the splitter bar
        /// </summary>
        public override string SplitBarCSSClassName
        {
            get
            {
                string sCssClass = (AutoFormatControl.Layout == ELayout.Horizontal) ?
                                    c_sSplitBarCSSClassName :
                                    c_sSplitBarCSSClassName_Vertical;
                return sCssClass;
            }
        }

        /// <summary>
        /// CSS class name for the sliding zone 
        /// </summary>
        public override string GetSlidingZoneCSSClassName(SlidingZone szZone)
        {
            // Gives names such as SlidingZone_Office2003Olive_ followed by the direction member
            // name.
            string sCssClass = c_sSlidingZoneCSSBaseClassName;
            sCssClass += "_";
            sCssClass += szZone.SlideDirection.ToString();
            return sCssClass;
        }

        /// <summary>
        /// CSS class name for the splitter bar hover
        /// </summary>
        public override string SplitBarHoverCssClass
        {
            get
            {
                if (AutoFormatControl.Layout == ELayout.Horizontal)
                {
                    return c_sSplitBarHoverCssClass;
                }
                else
                {
                    return c_sSplitBarHoverCssClass_Vertical;
                }
            }
        }
        /// <summary>
        /// number of image resource files delivered with default implementation
        /// </summary>
        public override int ImagesResourceFiles
        {
            get
            {
                // Must stay distinct from the blue theme's 5, since the image file names are
                // shared and this number is what GetImagePath passes to select the olive
                // resources.
                return 6;
            }
        }

        /// <summary>
        /// size of the splitter bar
        /// </summary>
        public override int SplitterBarSize
        {
            get
            {
                return c_nSplitterBarSize;
            }
        }

        /// <summary>
        /// Gets image url for expanding image ( horizontal layout)
        /// </summary>
        public override string ExpandHorizonatImageUrl
        {
            get
            {
                return c_sExpandHorizonatImageUrl;
            }
        }

        /// <summary>
        /// Gets image url for expanding image ( horizontal layout)
        /// </summary>
        public override string ExpandHorizonatImageUrlHover
        {
            get
            {
                // BarHover variants are not overridden, so on bar hover the base class returns the
                // default arrow through ExpandHorizonatImageUrl.
                return c_sExpandHorizonatImageUrlHover;
            }
        }

        /// <summary>
        /// Gets image url for the collapse image( horizontal layout)
        /// </summary>
        public override string CollapseHorizonatImageUrl
        {
            get
            {
                return c_sCollapseHorizonatImageUrl;
            }
        }

        /// <summary>
        /// Gets image url for the collapse image( horizontal layout)
        /// </summary>
        public override string CollapseHorizonatImageUrlHover
        {
            get
            {
                return c_sCollapseHorizonatImageUrlHover;
            }
        }


        /// <summary>
        /// Gets image url for expanding image( vertical layout)
        /// </summary>
        public override string ExpandVerticalImageUrl
        {
            get
            {
                return c_sExpandVerticalImageUrl;
            }
        }

        /// <summary>
        /// Gets image url for expanding image( vertical layout)
        /// </summary>
        public override string ExpandVerticalImageUrlHover
        {
            get
            {
                return c_sExpandVerticalImageUrlHover;
            }
        }

        /// <summary>
        /// Gets image url for collapsing image( vertical layout)
        /// </summary>
        public override string CollapseVerticalImageUrl
        {
            get
            {
                return c_sCollapseVerticalImageUrl;
            }
        }

        /// <summary>
        /// Gets image url for collapsing image( vertical layout)
        /// </summary>
        public override string CollapseVerticalImageUrlHover
        {
            get
            {
                return c_sCollapseVerticalImageUrlHover;
            }
        }

        /// <summary>
        /// the color of the split pane separator
        /// </summary>
        public override string SplitPaneSeparatorColor
        {
            get
            {
                return c_sSplitPaneSeparatorColor;
            }
        }
        #endregion
    }
}
