/*
 * Supplies the splitter's AliceBlue theme as overrides of SplitterAutoFormatSettingBase: CSS class
 * names, arrow image file names and sizes, bar thickness, separator colour and an image resource
 * set number. Nearly every member returns one private constant or field unchanged, so these values
 * stay the same for the life of the object. SplitBarCSSClassName and SplitBarHoverCssClass instead
 * read the host's Layout through AutoFormatControl on each call. GetSlidingZoneCSSClassName builds
 * its name from the zone it is given. No method here writes a field, so calls may come in any
 * order.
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
    /// Theme for the AliceBlue look. It is the only one shown whose normal arrows are .gif files,
    /// while its hover arrows are .png files.
    /// </summary>
    internal class SplitterAutoFormatSetting_AliceBlue : SplitterAutoFormatSettingBase
    {
        
        
        #region PrivateVariables

        /// <summary>
        /// Returned unchanged by ControlRootCssClass. Every class name in this file ends in
        /// "_AliceBlue", which keeps it apart from the same-named classes of the other themes.
        /// </summary>
        private const string
            c_sControlRootCSSClassName = "SplitterRoot_AliceBlue";
        /// <summary>
        /// Returned by DragSplitterBarCssClass.
        /// </summary>
        private const string
            c_sDragSplitterBarCssClass = "DragSplitterBar_AliceBlue";
        /// <summary>
        /// Returned by ErrorDragSplitterBarCssClass. It is a separate name from the drag class, so
        /// the two bar states can be styled apart.
        /// </summary>
        private const string
            c_sErrorDragSplitterBarCssClass = "ErrorDragSplitterBar_AliceBlue";
        /// <summary>
        /// The 12 px bar matches the 12 px narrow side of the arrow images.
        /// </summary>
        private const int
            c_nSplitterBarSize = 12;
        /// <summary>
        /// The default arrows are .gif and the mouse-over arrows are .png. Both files must exist in
        /// the theme's image set under exactly these names.
        /// </summary>
        private const string
            c_sExpandHorizonatImageUrl = "vertical_arrow_default.gif";
        /// <summary>
        /// The hover partner of the .gif above. The @ prefix makes no difference here, because the
        /// text holds no backslashes or escapes.
        /// </summary>
        private const string
            c_sExpandHorizonatImageUrlHover = @"vertical_arrow_mouseover.png";
        
        /// <summary>
        /// Collapse uses the vertical1_ files and expand uses the vertical_ ones, so swapping the
        /// two prefixes would swap the arrows shown for the two states.
        /// </summary>
        private const string
            c_sCollapseHorizonatImageUrl = "vertical1_arrow_default.gif";
        private const string
            c_sCollapseHorizonatImageUrlHover = "vertical1_arrow_mouseover.png";
        
        /// <summary>
        /// The "Vertical" members take the horizontal_ files, just as the "Horizonat" members take
        /// the vertical_ files.
        /// </summary>
        private const string
            c_sExpandVerticalImageUrl = "horizontal_arrow_default.gif";
        private const string
            c_sExpandVerticalImageUrlHover = "horizontal_arrow_mouseover.png";
        /// <summary>
        /// As with the vertical files, collapse takes the name with the 1 after the orientation
        /// word.
        /// </summary>
        private const string
            c_sCollapseVerticalImageUrl = "horizontal1_arrow_default.gif";
        private const string
            c_sCollapseVerticalImageUrlHover = "horizontal1_arrow_mouseover.png";
        /// <summary>
        /// Returned by SplitPaneCSSClassName.
        /// </summary>
        private const string
            c_sSplitPaneCSSClassName 
                = "SplitPane_AliceBlue";
        /// <summary>
        /// Vertical is 12 x 35 and horizontal is 34 x 12. The long side is not the same in both
        /// orientations.
        /// </summary>
        private Unit
            c_uExpandCollapseImageHeightVertical = Unit.Pixel(12);
        /// <summary>
        /// Unit is a struct and C# cannot declare it const, so these sizes are instance fields, and
        /// each theme object carries its own copy.
        /// </summary>
        private Unit
            c_uExpandCollapseImageWidthVertical = Unit.Pixel(35);
        private Unit
            c_uExpandCollapseImageHeightHorizontal = Unit.Pixel(34);
        private Unit
            c_uExpandCollapseImageWidthHorizontal = Unit.Pixel(12);

        /// <summary>
        /// This is only a prefix. GetSlidingZoneCSSClassName appends "_" and the slide direction to
        /// it.
        /// </summary>
        private const string
            c_sSlidingZoneCSSBaseClassName 
                = "SlidingZone_AliceBlue";
        private const string
            c_sSlidingPaneCSSClassName 
                = "SlidingPane_AliceBlue";
        /// <summary>
        /// SplitBarCSSClassName chooses this when Layout is Horizontal. The _Vertical name below
        /// covers every other layout.
        /// </summary>
        private const string
            c_sSplitBarCSSClassName 
                = "SplitBar_AliceBlue";
        private const string
            c_sSplitBarCSSClassName_Vertical
                = "SplitBar_Vertical_AliceBlue";
        /// <summary>
        /// The hover names follow the same Horizontal-or-else pairing as the plain split bar names.
        /// </summary>
        private const string
            c_sSplitBarHoverCssClass = "SplitBar_Hover_AliceBlue";
        private const string
            c_sSplitBarHoverCssClass_Vertical =
                "SplitBar_Vertical_Hover_AliceBlue";
        /// <summary>
        /// Separator colour, given as a CSS hex string.
        /// </summary>
        private const string
            c_sSplitPaneSeparatorColor = "#8FB7D1";
        #endregion

        #region Constructor
        /// <summary>
        /// Hands the host splitter to the base and does nothing else. The layout-dependent getters
        /// below read the layout through the base's AutoFormatControl.
        /// </summary>
        public SplitterAutoFormatSetting_AliceBlue( Splitter iHost )
            : base( iHost )
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns the stored Unit. Unit is a value type, so a caller gets a copy and cannot change
        /// this theme's size through it.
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
        /// Constants are static in C#, so the getter names the class rather than this.
        /// </summary>
        public override string ControlRootCssClass
        {
            get
            {
                return SplitterAutoFormatSetting_AliceBlue.
                  c_sControlRootCSSClassName;
            }
        }


        public override string DragSplitterBarCssClass
        {
            get
            {
                return SplitterAutoFormatSetting_AliceBlue.
                    c_sDragSplitterBarCssClass;
            }
        }

        public override string ErrorDragSplitterBarCssClass
        {
            get
            {
                return SplitterAutoFormatSetting_AliceBlue.
                    c_sErrorDragSplitterBarCssClass;
            }
        }

        public override string SplitPaneCSSClassName
        {
            get
            {
                return SplitterAutoFormatSetting_AliceBlue.
                    c_sSplitPaneCSSClassName;
            }
        }

        public override string SlidingPaneCSSClassName
        {
            get
            {
                return SplitterAutoFormatSetting_AliceBlue.
                    c_sSlidingPaneCSSClassName;
            }
        }

        /// <summary>
        /// Only the Horizontal layout takes the non-vertical class.
        /// </summary>
        public override string SplitBarCSSClassName
        {
            get
            {
                // Layout is read on every call, so a later change on the host shows up here. For
                // example, Horizontal gives "SplitBar_AliceBlue" and any other value gives
                // "SplitBar_Vertical_AliceBlue".
                string sSplitBarCSS = 
                    this.AutoFormatControl.Layout == SplitterLayoutType.Horizontal ?
                    SplitterAutoFormatSetting_AliceBlue.c_sSplitBarCSSClassName : 
                    SplitterAutoFormatSetting_AliceBlue.c_sSplitBarCSSClassName_Vertical;
                return sSplitBarCSS;
            }
        }

        /// <summary>
        /// Appends "_" and the SlideDirection enum name to "SlidingZone_AliceBlue". szZone must be
        /// non-null.
        /// </summary>
        public override string GetSlidingZoneCSSClassName(SlidingZone szZone)
        {
            // Starts from the constant prefix. Each += below makes a new string, so the constant
            // itself never changes.
            string sSlidingZoneCSSClassName = 
                SplitterAutoFormatSetting_AliceBlue.c_sSlidingZoneCSSBaseClassName;

            sSlidingZoneCSSClassName += "_";
            // Enum ToString gives the member name, or the number as text for a value that has no
            // named member.
            sSlidingZoneCSSClassName += szZone.SlideDirection.ToString();
            return sSlidingZoneCSSClassName;
        }

        public override string SplitBarHoverCssClass
        {
            get
            {
                // Tests Layout the same way as SplitBarCSSClassName, so the plain and hover
                // classes agree in orientation for the same layout.
                return this.AutoFormatControl.Layout == SplitterLayoutType.Horizontal ?
                    SplitterAutoFormatSetting_AliceBlue.c_sSplitBarHoverCssClass
                    : SplitterAutoFormatSetting_AliceBlue.c_sSplitBarHoverCssClass_Vertical;
            }
        }


        /// <summary>
        /// This theme's image resource set number. It must differ from the other themes' numbers.
        /// </summary>
        public override int ImagesResourceFiles
        { get { return 9; } }

        /// <summary>
        /// Returns 12, the bar thickness in pixels.
        /// </summary>
        public override int SplitterBarSize
        { get { return c_nSplitterBarSize; } }


        public override string ExpandHorizonatImageUrl
        {
            get
            {
                // Returns a bare file name with no folder or path in front of it.
                return SplitterAutoFormatSetting_AliceBlue.c_sExpandHorizonatImageUrl;
            }
        }

        public override string ExpandHorizonatImageUrlHover
        {
            get
            {
                // The hover file for the same arrow. It is a .png, although the default file is a
                // .gif.
                return SplitterAutoFormatSetting_AliceBlue.c_sExpandHorizonatImageUrlHover;
            }
        }



        public override string CollapseHorizonatImageUrl
        {
            get
            {
                return SplitterAutoFormatSetting_AliceBlue.c_sCollapseHorizonatImageUrl;
            }
        }

        public override string CollapseHorizonatImageUrlHover
        {
            get
            {
                return SplitterAutoFormatSetting_AliceBlue.c_sCollapseHorizonatImageUrlHover;
            }
        }






        public override string ExpandVerticalImageUrl
        {
            get
            {
                return SplitterAutoFormatSetting_AliceBlue.c_sExpandVerticalImageUrl;
            }
        }

        public override string ExpandVerticalImageUrlHover
        {
            get
            {
                return SplitterAutoFormatSetting_AliceBlue.c_sExpandVerticalImageUrlHover;
            }
        }

        public override string CollapseVerticalImageUrl
        {
            get
            {
                return SplitterAutoFormatSetting_AliceBlue.c_sCollapseVerticalImageUrl;
            }
        }

        public override string CollapseVerticalImageUrlHover
        {
            get
            {
                return SplitterAutoFormatSetting_AliceBlue.c_sCollapseVerticalImageUrlHover;
            }
        }

        public override string SplitPaneSeparatorColor
        {
            get
            {
                // The colour is returned as text, and nothing here parses or checks it.
                return SplitterAutoFormatSetting_AliceBlue.c_sSplitPaneSeparatorColor;
            }
        }
        #endregion
    }
}
