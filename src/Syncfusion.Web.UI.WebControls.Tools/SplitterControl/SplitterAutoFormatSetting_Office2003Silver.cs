/*
 * Supplies the Office2003Silver look for a Splitter by overriding SplitterAutoFormatSettingBase
 * members with fixed CSS class names, arrow image file names, pixel sizes, a 6-pixel bar size and
 * a separator colour. Most getters return a constant unchanged. The split bar classes depend on
 * the Layout read through the base class's AutoFormatControl, and the sliding zone class is built
 * from the zone argument. Unlike the DeepSkyBlue format, it supplies only default and mouse-over
 * images, with no bar-hover images.
 */
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;



namespace Syncfusion.Web.UI.WebControls.Tools.SplitterControl
{
    // The splitter's layout, under the name this file gives it.
    using SplitterLayoutType = Syncfusion.Web.UI.WebControls.Tools.SplitterLayout;

    /// <summary>
    /// Every name ends in _Office2003Silver and must match rules in the stylesheet for this format
    /// to show.
    /// </summary>
    internal class SplitterAutoFormatSetting_Office2003Silver : SplitterAutoFormatSettingBase
    {
        
        
        #region PrivateVariables

        private const string
            c_sControlRootCSSClassName = "SplitterRoot_Office2003Silver";
        private const string
            c_sDragSplitterBarCssClass = "DragSplitterBar_Office2003Silver";
        private const string
            c_sErrorDragSplitterBarCssClass = "ErrorDragSplitterBar_Office2003Silver";
        /// <summary>
        /// The bar is 6 pixels thick, the same as the narrow side of each arrow image size below.
        /// </summary>
        private const int
            c_nSplitterBarSize = 6;
        /// <summary>
        /// Horizontal layout expands with the vertical_ files and collapses with the vertical1_
        /// files, the reverse of the pairing in the DeepSkyBlue format.
        /// </summary>
        private const string
            c_sExpandHorizonatImageUrl = "vertical_arrow_default.png";
        private const string
            c_sExpandHorizonatImageUrlHover = @"vertical_arrow_mouseover.png";
        
        private const string
            c_sCollapseHorizonatImageUrl = "vertical1_arrow_default.png";
        private const string
            c_sCollapseHorizonatImageUrlHover = "vertical1_arrow_mouseover.png";
        
        /// <summary>
        /// Vertical layout expands with horizontal_ and collapses with horizontal1_; each has a
        /// default file and a mouse-over file.
        /// </summary>
        private const string
            c_sExpandVerticalImageUrl = "horizontal_arrow_default.png";
        private const string
            c_sExpandVerticalImageUrlHover = "horizontal_arrow_mouseover.png";
        private const string
            c_sCollapseVerticalImageUrl = "horizontal1_arrow_default.png";
        private const string
            c_sCollapseVerticalImageUrlHover = "horizontal1_arrow_mouseover.png";
        private const string
            c_sSplitPaneCSSClassName 
                = "SplitPane_Office2003Silver";
        /// <summary>
        /// Unit is a struct and cannot be const, hence instance fields. The sizes are not
        /// symmetric: images are 35 wide in vertical layout but 34 high in horizontal layout, while
        /// both share the 6-pixel side.
        /// </summary>
        private Unit
            c_uExpandCollapseImageHeightVertical = Unit.Pixel(6);
        private Unit
            c_uExpandCollapseImageWidthVertical = Unit.Pixel(35);
        private Unit
            c_uExpandCollapseImageHeightHorizontal = Unit.Pixel(34);
        private Unit
            c_uExpandCollapseImageWidthHorizontal = Unit.Pixel(6);

        /// <summary>
        /// This is only the base name; GetSlidingZoneCSSClassName appends an underscore and the
        /// slide direction of the zone.
        /// </summary>
        private const string
            c_sSlidingZoneCSSBaseClassName 
                = "SlidingZone_Office2003Silver";
        private const string
            c_sSlidingPaneCSSClassName 
                = "SlidingPane_Office2003Silver";
        /// <summary>
        /// Horizontal layout gets these plain names and any other layout gets the _Vertical names,
        /// for both the normal class and the hover class.
        /// </summary>
        private const string
            c_sSplitBarCSSClassName 
                = "SplitBar_Office2003Silver";
        private const string
            c_sSplitBarCSSClassName_Vertical
                = "SplitBar_Vertical_Office2003Silver";
        private const string
            c_sSplitBarHoverCssClass = "SplitBar_Hover_Office2003Silver";
        private const string
            c_sSplitBarHoverCssClass_Vertical =
                "SplitBar_Vertical_Hover_Office2003Silver";
        private const string
            c_sSplitPaneSeparatorColor = "#BCBECD";
        #endregion

        #region Constructor
        /// <summary>
        /// Passes the host splitter to the base constructor and sets up nothing else.
        /// </summary>
        public SplitterAutoFormatSetting_Office2003Silver( Splitter iHost )
            : base( iHost )
        {
        }
        #endregion

        #region Properties

        public override Unit ExpandCollapseImageHeightVertical
        {
            get
            {
                return this.c_uExpandCollapseImageHeightVertical;
            }
        }
        public override Unit ExpandCollapseImageWidthVertical
        {
            get
            {
                return this.c_uExpandCollapseImageWidthVertical;
            }
        }
        public override Unit ExpandCollapseImageHeightHorizontal
        {
            get
            {
                return this.c_uExpandCollapseImageHeightHorizontal;
            }
        }

        public override Unit ExpandCollapseImageWidthHorizontal
        {
            get
            {
                return this.c_uExpandCollapseImageWidthHorizontal;
            }
        }

        public override string ControlRootCssClass
        {
            get
            {
                return SplitterAutoFormatSetting_Office2003Silver.
                  c_sControlRootCSSClassName;
            }
        }


        public override string DragSplitterBarCssClass
        {
            get
            {
                return SplitterAutoFormatSetting_Office2003Silver.
                    c_sDragSplitterBarCssClass;
            }
        }

        public override string ErrorDragSplitterBarCssClass
        {
            get
            {
                return SplitterAutoFormatSetting_Office2003Silver.
                    c_sErrorDragSplitterBarCssClass;
            }
        }

        public override string SplitPaneCSSClassName
        {
            get
            {
                return SplitterAutoFormatSetting_Office2003Silver.
                    c_sSplitPaneCSSClassName;
            }
        }

        public override string SlidingPaneCSSClassName
        {
            get
            {
                return SplitterAutoFormatSetting_Office2003Silver.
                    c_sSlidingPaneCSSClassName;
            }
        }

        public override string SplitBarCSSClassName
        {
            get
            {
                // The test is against Horizontal only, so every other Layout value falls through
                // to the vertical class; Layout is read afresh on each call.
                string sSplitBarCSS =
                    this.AutoFormatControl.Layout == SplitterLayoutType.Horizontal ?
                    SplitterAutoFormatSetting_Office2003Silver.c_sSplitBarCSSClassName :
                    SplitterAutoFormatSetting_Office2003Silver.c_sSplitBarCSSClassName_Vertical;
                return sSplitBarCSS;
            }
        }

        /// <summary>
        /// Joins the base name, an underscore and the enum name of szZone.SlideDirection; for a
        /// direction named D this gives SlidingZone_Office2003Silver_D. A null szZone throws
        /// NullReferenceException.
        /// </summary>
        public override string GetSlidingZoneCSSClassName(SlidingZone szZone)
        {
            string sSlidingZoneCSSClassName =
                SplitterAutoFormatSetting_Office2003Silver.c_sSlidingZoneCSSBaseClassName;

            sSlidingZoneCSSClassName += "_";
            sSlidingZoneCSSClassName += szZone.SlideDirection.ToString();
            return sSlidingZoneCSSClassName;
        }

        public override string SplitBarHoverCssClass
        {
            get
            {
                // Uses the same layout test as SplitBarCSSClassName, but picks between the two
                // hover classes.
                return this.AutoFormatControl.Layout == SplitterLayoutType.Horizontal ?
                    SplitterAutoFormatSetting_Office2003Silver.c_sSplitBarHoverCssClass
                    : SplitterAutoFormatSetting_Office2003Silver.c_sSplitBarHoverCssClass_Vertical;
            }
        }


        /// <summary>
        /// Fixed count of 7 here, against 8 in DeepSkyBlue; the literal is not derived from the
        /// constants above.
        /// </summary>
        public override int ImagesResourceFiles
        { get { return 7; } }

        public override int SplitterBarSize
        { get { return c_nSplitterBarSize; } }


        /// <summary>
        /// No bar-hover image URL is overridden in this class, so those properties keep whatever
        /// SplitterAutoFormatSettingBase gives them.
        /// </summary>
        public override string ExpandHorizonatImageUrl
        {
            get
            {
                return SplitterAutoFormatSetting_Office2003Silver.c_sExpandHorizonatImageUrl;
            }
        }

        public override string ExpandHorizonatImageUrlHover
        {
            get
            {
                return SplitterAutoFormatSetting_Office2003Silver.c_sExpandHorizonatImageUrlHover;
            }
        }



        public override string CollapseHorizonatImageUrl
        {
            get
            {
                return SplitterAutoFormatSetting_Office2003Silver.c_sCollapseHorizonatImageUrl;
            }
        }

        public override string CollapseHorizonatImageUrlHover
        {
            get
            {
                return SplitterAutoFormatSetting_Office2003Silver.c_sCollapseHorizonatImageUrlHover;
            }
        }






        public override string ExpandVerticalImageUrl
        {
            get
            {
                return SplitterAutoFormatSetting_Office2003Silver.c_sExpandVerticalImageUrl;
            }
        }

        public override string ExpandVerticalImageUrlHover
        {
            get
            {
                return SplitterAutoFormatSetting_Office2003Silver.c_sExpandVerticalImageUrlHover;
            }
        }

        public override string CollapseVerticalImageUrl
        {
            get
            {
                return SplitterAutoFormatSetting_Office2003Silver.c_sCollapseVerticalImageUrl;
            }
        }

        public override string CollapseVerticalImageUrlHover
        {
            get
            {
                return SplitterAutoFormatSetting_Office2003Silver.c_sCollapseVerticalImageUrlHover;
            }
        }

        /// <summary>
        /// Returns the hex colour string unchanged, not a parsed colour value.
        /// </summary>
        public override string SplitPaneSeparatorColor
        {
            get
            {
                return SplitterAutoFormatSetting_Office2003Silver.c_sSplitPaneSeparatorColor;
            }
        }
        #endregion
    }
}
