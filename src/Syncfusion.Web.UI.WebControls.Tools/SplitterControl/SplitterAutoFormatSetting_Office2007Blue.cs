/*
 * Supplies the Office2007Blue theme's fixed values to the splitter through overrides of
 * SplitterAutoFormatSettingBase: class names, arrow image files and sizes, a 6 px bar, a separator
 * colour and resource set 10. Most getters return a private constant or Unit field unchanged.
 * SplitBarCSSClassName and SplitBarHoverCssClass instead read the host's Layout via
 * AutoFormatControl each time they are called and choose a plain or _Vertical name.
 * GetSlidingZoneCSSClassName appends the given zone's slide direction to a prefix. Nothing here
 * writes a field, so no call order is required.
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
    /// Theme for the Office2007Blue look. It uses the same image names and sizes as
    /// Office2003Silver and Office2007Black, and differs only in class suffix, colour and resource
    /// number.
    /// </summary>
    internal class SplitterAutoFormatSetting_Office2007Blue : SplitterAutoFormatSettingBase
    {        
        #region PrivateVariables

        /// <summary>
        /// Returned by ControlRootCssClass. All class names in this file end in "_Office2007Blue".
        /// </summary>
        private const string
            c_sControlRootCSSClassName = "SplitterRoot_Office2007Blue";
        /// <summary>
        /// Returned by DragSplitterBarCssClass.
        /// </summary>
        private const string
            c_sDragSplitterBarCssClass = "DragSplitterBar_Office2007Blue";
        /// <summary>
        /// Returned by ErrorDragSplitterBarCssClass. It is a separate name, so the error state can
        /// be styled on its own.
        /// </summary>
        private const string
            c_sErrorDragSplitterBarCssClass = "ErrorDragSplitterBar_Office2007Blue";
        /// <summary>
        /// The 6 px bar matches the 6 px narrow side of the arrow images.
        /// </summary>
        private const int
            c_nSplitterBarSize = 6;
        /// <summary>
        /// The "Horizonat" members use the vertical_ image files, and the "Vertical" members use
        /// the horizontal_ files.
        /// </summary>
        private const string
            c_sExpandHorizonatImageUrl = "vertical_arrow_default.png";
        /// <summary>
        /// The hover file for the default above. The @ prefix leaves this text unchanged, because
        /// it has no backslashes.
        /// </summary>
        private const string
            c_sExpandHorizonatImageUrlHover = @"vertical_arrow_mouseover.png";
        
        /// <summary>
        /// Collapse uses vertical1_ and expand uses vertical_, so exchanging the prefixes would
        /// exchange the arrows for the two states.
        /// </summary>
        private const string
            c_sCollapseHorizonatImageUrl = "vertical1_arrow_default.png";
        private const string
            c_sCollapseHorizonatImageUrlHover = "vertical1_arrow_mouseover.png";
        
        /// <summary>
        /// The Vertical members follow the same pattern on the horizontal_ and horizontal1_ files.
        /// </summary>
        private const string
            c_sExpandVerticalImageUrl = "horizontal_arrow_default.png";
        private const string
            c_sExpandVerticalImageUrlHover = "horizontal_arrow_mouseover.png";
        private const string
            c_sCollapseVerticalImageUrl = "horizontal1_arrow_default.png";
        private const string
            c_sCollapseVerticalImageUrlHover = "horizontal1_arrow_mouseover.png";
        /// <summary>
        /// Returned by SplitPaneCSSClassName.
        /// </summary>
        private const string
            c_sSplitPaneCSSClassName = "SplitPane_Office2007Blue";
        /// <summary>
        /// Vertical is 6 x 35 and horizontal is 34 x 6. These are instance fields because Unit is a
        /// struct.
        /// </summary>
        private Unit
            c_uExpandCollapseImageHeightVertical = Unit.Pixel(6);
        /// <summary>
        /// This is 35 wide, while the horizontal pair is 34 tall, so the two orientations are not
        /// exact rotations of one another.
        /// </summary>
        private Unit
            c_uExpandCollapseImageWidthVertical = Unit.Pixel(35);
        private Unit
            c_uExpandCollapseImageHeightHorizontal = Unit.Pixel(34);
        private Unit
            c_uExpandCollapseImageWidthHorizontal = Unit.Pixel(6);


        /// <summary>
        /// This is a prefix only. GetSlidingZoneCSSClassName appends "_" and the slide direction
        /// name.
        /// </summary>
        private const string
                    c_sSlidingZoneCSSBaseClassName 
                        = "SlidingZone_Office2007Blue";
        private const string
            c_sSlidingPaneCSSClassName
                = "SlidingPane_Office2007Blue";
        /// <summary>
        /// Chosen for a Horizontal layout. Every other layout gets the _Vertical constant below.
        /// </summary>
        private const string
            c_sSplitBarCSSClassName
                = "SplitBar_Office2007Blue";
        private const string
            c_sSplitBarCSSClassName_Vertical
                = "SplitBar_Vertical_Office2007Blue";
        /// <summary>
        /// The hover names follow the same Horizontal-or-else pairing.
        /// </summary>
        private const string
            c_sSplitBarHoverCssClass = "SplitBar_Hover_Office2007Blue";
        private const string
            c_sSplitBarHoverCssClass_Vertical =
                "SplitBar_Vertical_Hover_Office2007Blue";
        /// <summary>
        /// A CSS hex colour for the pane separator.
        /// </summary>
        private const string
            c_sSplitPaneSeparatorColor = "#4577CE";

        #endregion

        #region Constructor
        /// <summary>
        /// Forwards the host splitter to the base constructor and does nothing more.
        /// </summary>
        public SplitterAutoFormatSetting_Office2007Blue( Splitter iHost )
            : base( iHost )
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns the field. Unit is a value type, so the caller receives a copy and cannot change
        /// this theme's size.
        /// </summary>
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
        /// <summary>
        /// Constants are implicitly static, which is why these getters qualify them with the class
        /// name.
        /// </summary>
        public override string SplitPaneCSSClassName
        {
            get
            {
                return SplitterAutoFormatSetting_Office2007Blue.
                    c_sSplitPaneCSSClassName;
            }
        }

        public override string SlidingPaneCSSClassName
        {
            get
            {
                return SplitterAutoFormatSetting_Office2007Blue.
                    c_sSlidingPaneCSSClassName;
            }
        }

        /// <summary>
        /// Any Layout other than Horizontal yields the vertical bar class.
        /// </summary>
        public override string SplitBarCSSClassName
        {
            get
            {
                // Evaluated on every call, so a later change to Layout is seen. For example,
                // Horizontal gives "SplitBar_Office2007Blue" and any other layout gives
                // "SplitBar_Vertical_Office2007Blue".
                string sSplitBarCSS =
                    this.AutoFormatControl.Layout == SplitterLayoutType.Horizontal ?
                    SplitterAutoFormatSetting_Office2007Blue.
                    c_sSplitBarCSSClassName : 
                    SplitterAutoFormatSetting_Office2007Blue.
                    c_sSplitBarCSSClassName_Vertical;
                return sSplitBarCSS;
            }
        }

        /// <summary>
        /// The result is "SlidingZone_Office2007Blue_" plus the zone's SlideDirection name. A null
        /// zone throws.
        /// </summary>
        public override string GetSlidingZoneCSSClassName(SlidingZone szZone)
        {
            // Starts from the prefix. The += steps create new strings and leave the constant
            // untouched.
            string sSlidingZoneCSSClassName = 
                SplitterAutoFormatSetting_Office2007Blue.c_sSlidingZoneCSSBaseClassName;

            // Puts an underscore between the prefix and the direction name.
            sSlidingZoneCSSClassName += "_";
            // Enum ToString yields the member name, or the number as text when the value has no
            // named member.
            sSlidingZoneCSSClassName += szZone.SlideDirection.ToString();
            return sSlidingZoneCSSClassName;
        }

        public override string SplitBarHoverCssClass
        {
            get
            {
                // Tests Layout as SplitBarCSSClassName does, so the hover and plain classes share
                // an orientation. A non-Horizontal layout gives
                // "SplitBar_Vertical_Hover_Office2007Blue".
                return this.AutoFormatControl.Layout == SplitterLayoutType.Horizontal ?
                    SplitterAutoFormatSetting_Office2007Blue.c_sSplitBarHoverCssClass
                    : SplitterAutoFormatSetting_Office2007Blue.c_sSplitBarHoverCssClass_Vertical;
            }
        }


        /// <summary>
        /// This theme's image resource set number, which is distinct from the other themes.
        /// </summary>
        public override int ImagesResourceFiles
        { get { return 10; } }

        /// <summary>
        /// Placed below ImagesResourceFiles, as in Office2007Black. Member order does not affect
        /// overrides.
        /// </summary>
        public override string ControlRootCssClass
        {
            get
            {
                return SplitterAutoFormatSetting_Office2007Blue.
                    c_sControlRootCSSClassName;
            }
        }


        public override string DragSplitterBarCssClass
        {
            get
            {
                return SplitterAutoFormatSetting_Office2007Blue.
                    c_sDragSplitterBarCssClass;
            }
        }

        public override string ErrorDragSplitterBarCssClass
        {
            get
            {
                return SplitterAutoFormatSetting_Office2007Blue.
                    c_sErrorDragSplitterBarCssClass;
            }
        }

        /// <summary>
        /// Returns 6, the bar thickness in pixels.
        /// </summary>
        public override int SplitterBarSize
        { get { return c_nSplitterBarSize; } }


        public override string ExpandHorizonatImageUrl
        {
            get
            {
                // A bare file name, with no folder or path prepended here.
                return SplitterAutoFormatSetting_Office2007Blue.c_sExpandHorizonatImageUrl;
            }
        }

        public override string ExpandHorizonatImageUrlHover
        {
            get
            {
                return SplitterAutoFormatSetting_Office2007Blue.c_sExpandHorizonatImageUrlHover;
            }
        }



        public override string CollapseHorizonatImageUrl
        {
            get
            {
                return SplitterAutoFormatSetting_Office2007Blue.c_sCollapseHorizonatImageUrl;
            }
        }

        public override string CollapseHorizonatImageUrlHover
        {
            get
            {
                return SplitterAutoFormatSetting_Office2007Blue.c_sCollapseHorizonatImageUrlHover;
            }
        }






        public override string ExpandVerticalImageUrl
        {
            get
            {
                return SplitterAutoFormatSetting_Office2007Blue.c_sExpandVerticalImageUrl;
            }
        }

        /// <summary>
        /// A Vertical member backed by a horizontal_ file, following the cross-naming above.
        /// </summary>
        public override string ExpandVerticalImageUrlHover
        {
            get
            {
                return SplitterAutoFormatSetting_Office2007Blue.c_sExpandVerticalImageUrlHover;
            }
        }

        public override string CollapseVerticalImageUrl
        {
            get
            {
                return SplitterAutoFormatSetting_Office2007Blue.c_sCollapseVerticalImageUrl;
            }
        }

        public override string CollapseVerticalImageUrlHover
        {
            get
            {
                return SplitterAutoFormatSetting_Office2007Blue.c_sCollapseVerticalImageUrlHover;
            }
        }

        public override string SplitPaneSeparatorColor
        {
            get
            {
                // The colour is handed out as text, and nothing in this class parses or checks it.
                return SplitterAutoFormatSetting_Office2007Blue.c_sSplitPaneSeparatorColor;
            }
        }
        #endregion
    }
}
