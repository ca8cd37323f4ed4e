/*
 * Supplies the DeepSkyBlue look for a Splitter: fixed CSS class names, arrow image file names,
 * image sizes in pixels, a bar size and a separator colour, each returned by an override of
 * SplitterAutoFormatSettingBase. Most members hand back a constant unchanged. The split bar
 * classes also read the Layout of the base class's AutoFormatControl, and the sliding zone class
 * is built from the zone passed in. Apart from these values the class keeps no state of its own,
 * so once the constructor has passed the host to the base, its members can be read in any order.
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
    /// Every class name below ends in _DeepSkyBlue, so the stylesheet must define rules under
    /// exactly these names for this format to show.
    /// </summary>
    internal class SplitterAutoFormatSetting_DeepSkyBlue : SplitterAutoFormatSettingBase
    {
        
        
        #region  Private Variables



        private const string
            c_sControlRootCSSClassName
            = "SplitterRoot_DeepSkyBlue";
        private const string
            c_sDragSplitterBarCssClass
            = "DragSplitterBar_DeepSkyBlue";
        private const string
            c_sErrorDragSplitterBarCssClass
            = "ErrorDragSplitterBar_DeepSkyBlue";
        /// <summary>
        /// Thickness of the split bar in pixels, returned by SplitterBarSize; the narrow side of
        /// the arrow images below is also 10 pixels.
        /// </summary>
        private const int
            c_nSplitterBarSize
            = 10;
        /// <summary>
        /// Expanding in horizontal layout uses the vertical1_ file set, with plain, hover and
        /// bar-hover variants in the blue, white and orange files.
        /// </summary>
        private const string
            c_sExpandHorizonatImageUrl
            = "vertical1_arrow_blue.png";
        private const string
            c_sExpandHorizonatImageUrlHover
            = @"vertical1_arrow_white.png";
        private const string
            c_sExpandHorizonatImageUrlBarHover
            = @"vertical1_arrow_orange.png";
        /// <summary>
        /// Collapsing in horizontal layout uses the vertical_ set, so the expand and collapse
        /// images for one layout differ only by the 1 in the file name.
        /// </summary>
        private const string
            c_sCollapseHorizonatImageUrl
            = "vertical_arrow_blue.png";
        private const string
            c_sCollapseHorizonatImageUrlHover
            = @"vertical_arrow_white.png";
        private const string
            c_sCollapseHorizonatImageUrlBarHover
            = @"vertical_arrow_orange.png";
        /// <summary>
        /// Vertical layout expands with the horizontal_ files and collapses with the horizontal1_
        /// files, which is the reverse of the digit pattern used for horizontal layout.
        /// </summary>
        private const string
            c_sExpandVerticalImageUrl
            = "horizontal_arrow_blue.png";
        private const string
            c_sExpandVerticalImageUrlHover
            = "horizontal_arrow_white.png";
        private const string
            c_sExpandVerticalImageUrlBarHover
            = @"horizontal_arrow_orange.png";
        private const string
            c_sCollapseVerticalImageUrl
            = "horizontal1_arrow_blue.png";
        private const string
            c_sCollapseVerticalImageUrlHover
            = "horizontal1_arrow_white.png";
        private const string
            c_sCollapseVerticalImageUrlBarHover
            = @"horizontal1_arrow_orange.png";
        private const string
            c_sSplitPaneCSSClassName
            = "SplitPane_DeepSkyBlue";
        /// <summary>
        /// These sizes are instance fields and not constants because Unit is a struct, which C#
        /// cannot declare const. The vertical pair is 10 high by 31 wide and the horizontal pair
        /// swaps the two, keeping the 10-pixel side equal to c_nSplitterBarSize.
        /// </summary>
        private Unit
            c_uExpandCollapseImageHeightVertical = Unit.Pixel(10);
        private Unit
            c_uExpandCollapseImageWidthVertical = Unit.Pixel(31);
        private Unit
            c_uExpandCollapseImageHeightHorizontal = Unit.Pixel(31);
        private Unit
            c_uExpandCollapseImageWidthHorizontal = Unit.Pixel(10);


        /// <summary>
        /// This is only the base name; GetSlidingZoneCSSClassName appends an underscore and the
        /// zone's slide direction to it.
        /// </summary>
        private const string
            c_sSlidingZoneCSSBaseClassName
                = "SlidingZone_DeepSkyBlue";
        private const string
            c_sSlidingPaneCSSClassName
                = "SlidingPane_DeepSkyBlue";
        /// <summary>
        /// Horizontal layout gets the plain name and any other layout gets the _Vertical name, both
        /// for the normal class and for the hover class.
        /// </summary>
        private const string
            c_sSplitBarCSSClassName
                = "SplitBar_DeepSkyBlue";
        private const string
            c_sSplitBarCSSClassName_Vertical
                = "SplitBar_Vertical_DeepSkyBlue";
        private const string
            c_sSplitBarHoverCssClass
                = "SplitBar_Hover_DeepSkyBlue";
        private const string
            c_sSplitBarHoverCssClass_Vertical
                = "SplitBar_Vertical_Hover_DeepSkyBlue";
        /// <summary>
        /// Hex colour kept as a string and returned unchanged by SplitPaneSeparatorColor.
        /// </summary>
        private const string
            c_sSplitPaneSeparatorColor 
                = "#196AA2";

        #endregion

        #region  Constructor

        /// <summary>
        /// Passes the host splitter to the base constructor; nothing else is set up here.
        /// </summary>
        public SplitterAutoFormatSetting_DeepSkyBlue( Splitter iHost)
            : base(iHost)
        {
        }
        #endregion

        #region  Properties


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
                return SplitterAutoFormatSetting_DeepSkyBlue.
                  c_sControlRootCSSClassName;
            }
        }


        public override string DragSplitterBarCssClass
        {
            get
            {
                return SplitterAutoFormatSetting_DeepSkyBlue.
                    c_sDragSplitterBarCssClass;
            }
        }

        public override string ErrorDragSplitterBarCssClass
        {
            get
            {
                return SplitterAutoFormatSetting_DeepSkyBlue.
                    c_sErrorDragSplitterBarCssClass;
            }
        }


        public override string SplitPaneCSSClassName
        {
            get
            {
                return SplitterAutoFormatSetting_DeepSkyBlue.
                    c_sSplitPaneCSSClassName;
            }
        }

        public override string SlidingPaneCSSClassName
        {
            get
            {
                return SplitterAutoFormatSetting_DeepSkyBlue.
                    c_sSlidingPaneCSSClassName;
            }
        }

        public override string SplitBarCSSClassName
        {
            get
            {
                // Any Layout value other than Horizontal selects the vertical class, not just
                // Vertical. Layout is read on every call, so a change of layout shows up the next
                // time the class is asked for.
                string sSplitBarCSS =
                    this.AutoFormatControl.Layout == SplitterLayoutType.Horizontal ?
                    SplitterAutoFormatSetting_DeepSkyBlue.c_sSplitBarCSSClassName :
                    SplitterAutoFormatSetting_DeepSkyBlue.c_sSplitBarCSSClassName_Vertical;
                return sSplitBarCSS;
            }
        }

        /// <summary>
        /// Builds the class as the base name, an underscore, then the enum name of
        /// szZone.SlideDirection; for a direction named D the result is SlidingZone_DeepSkyBlue_D.
        /// A null szZone throws NullReferenceException when SlideDirection is read.
        /// </summary>
        public override string GetSlidingZoneCSSClassName(SlidingZone szZone)
        {
            string sSlidingZoneCSSClassName =
                SplitterAutoFormatSetting_DeepSkyBlue.c_sSlidingZoneCSSBaseClassName;

            sSlidingZoneCSSClassName += "_";
            sSlidingZoneCSSClassName += szZone.SlideDirection.ToString();
            return sSlidingZoneCSSClassName;
        }

        public override string SplitBarHoverCssClass
        {
            get
            {
                // Uses the same layout test as SplitBarCSSClassName, but returns the hover
                // classes.
                return this.AutoFormatControl.Layout == SplitterLayoutType.Horizontal ?
                    SplitterAutoFormatSetting_DeepSkyBlue.c_sSplitBarHoverCssClass
                    : SplitterAutoFormatSetting_DeepSkyBlue.c_sSplitBarHoverCssClass_Vertical;
            }
        }


        /// <summary>
        /// Fixed count of 8 for this format, written as a literal and not worked out from the image
        /// constants above.
        /// </summary>
        public override int ImagesResourceFiles
        { get { return 8; } }

        public override int SplitterBarSize
        { get { return c_nSplitterBarSize; } }


        /// <summary>
        /// The image getters return bare file names with no folder or URL part.
        /// </summary>
        public override string ExpandHorizonatImageUrl
        {
            get
            {
                return SplitterAutoFormatSetting_DeepSkyBlue.c_sExpandHorizonatImageUrl;
            }
        }

        /// <summary>
        /// Bar-hover variant backed by the orange file; the Office2003Silver format does not
        /// override this property.
        /// </summary>
        public override string ExpandHorizonatImageUrlBarHover
        {
            get
            {
                return SplitterAutoFormatSetting_DeepSkyBlue.c_sExpandHorizonatImageUrlBarHover;
            }
        }



        public override string CollapseHorizonatImageUrl
        {
            get
            {
                return SplitterAutoFormatSetting_DeepSkyBlue.c_sCollapseHorizonatImageUrl;
            }
        }

        public override string CollapseHorizonatImageUrlBarHover
        {
            get
            {
                return SplitterAutoFormatSetting_DeepSkyBlue.c_sCollapseHorizonatImageUrlBarHover;
            }
        }






        public override string ExpandVerticalImageUrl
        {
            get
            {
                return SplitterAutoFormatSetting_DeepSkyBlue.c_sExpandVerticalImageUrl;
            }
        }

        public override string ExpandVerticalImageUrlBarHover
        {
            get
            {
                return SplitterAutoFormatSetting_DeepSkyBlue.c_sExpandVerticalImageUrlBarHover;
            }
        }

        public override string CollapseVerticalImageUrl
        {
            get
            {
                return SplitterAutoFormatSetting_DeepSkyBlue.c_sCollapseVerticalImageUrl;
            }
        }

        public override string CollapseVerticalImageUrlBarHover
        {
            get
            {
                return SplitterAutoFormatSetting_DeepSkyBlue.c_sCollapseVerticalImageUrlBarHover;
            }
        }



        public override string ExpandHorizonatImageUrlHover
        {
            get
            {
                return SplitterAutoFormatSetting_DeepSkyBlue.c_sExpandHorizonatImageUrlHover;
            }
        }

        public override string ExpandVerticalImageUrlHover
        {
            get
            {
                return SplitterAutoFormatSetting_DeepSkyBlue.c_sExpandVerticalImageUrlHover;
            }
        }

        public override string CollapseHorizonatImageUrlHover
        {
            get
            {
                return SplitterAutoFormatSetting_DeepSkyBlue.c_sCollapseHorizonatImageUrlHover;
            }
        }

        public override string CollapseVerticalImageUrlHover
        {
            get
            {
                return SplitterAutoFormatSetting_DeepSkyBlue.c_sCollapseVerticalImageUrlHover;
            }
        }

        public override string SplitPaneSeparatorColor
        {
            get
            {
                return SplitterAutoFormatSetting_DeepSkyBlue.c_sSplitPaneSeparatorColor;
            }
        }
        #endregion
    }
}
