/*
 * Holds the Vista styling values for a splitter: CSS class names, arrow image file names,
 * expand/collapse image sizes, bar thickness and separator color. As a subclass of
 * SplitterAutoFormatSettingBase, it answers the base type's members, so a caller reading the
 * active settings through the base sees these values. Most getters return a constant or stored
 * field directly. Three results are computed per call: the split bar class and split bar hover
 * class from the host's layout, and the sliding zone class from the given zone's slide direction.
 * The only state is four size fields set at construction.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.SplitterControl
{
    // The splitter's layout, under the name this file gives it.
    using ControlLayout = Syncfusion.Web.UI.WebControls.Tools.SplitterLayout;

    internal class SplitterAutoFormatSetting_Vista : SplitterAutoFormatSettingBase
    {
        /// <summary>
        /// Each name has the _Vista suffix and needs a matching selector in this set's style sheet,
        /// or the element it is applied to loses its styling.
        /// </summary>
        private const string c_sControlRootCSSClassName = "SplitterRoot_Vista";
        private const string c_sDragSplitterBarCssClass = "DragSplitterBar_Vista";
        private const string c_sErrorDragSplitterBarCssClass = "ErrorDragSplitterBar_Vista";
        /// <summary>
        /// Thickness of the split bar as an int; it matches the 6 pixel narrow side of both
        /// expand/collapse image sizes set below.
        /// </summary>
        private const int c_nSplitterBarSize = 6;
        /// <summary>
        /// Bare image file names. Every arrow has a default image and a mouseover image, and the
        /// latter is returned by the property whose name ends in Hover.
        /// </summary>
        private const string c_sExpandHorizonatImageUrl = "vertical_arrow_default.png";
        private const string c_sExpandHorizonatImageUrlHover = "vertical_arrow_mouseover.png";
        private const string c_sCollapseHorizonatImageUrl = "vertical1_arrow_default.png";
        private const string c_sCollapseHorizonatImageUrlHover = "vertical1_arrow_mouseover.png";
        private const string c_sExpandVerticalImageUrl = "horizontal_arrow_default.png";
        private const string c_sExpandVerticalImageUrlHover = "horizontal_arrow_mouseover.png";
        private const string c_sCollapseVerticalImageUrl = "horizontal1_arrow_default.png";
        private const string c_sCollapseVerticalImageUrlHover = "horizontal1_arrow_mouseover.png";
        private const string c_sSplitPaneCSSClassName = "SplitPane_Vista";
        private const string c_sSlidingZoneCSSBaseClassName = "SlidingZone_Vista";
        private const string c_sSlidingPaneCSSClassName = "SlidingPane_Vista";
        private const string c_sSplitBarCSSClassName = "SplitBar_Vista";
        private const string c_sSplitBarCSSClassName_Vertical = "SplitBar_Vertical_Vista";
        private const string c_sSplitBarHoverCssClass = "SplitBar_Hover_Vista";
        private const string c_sSplitBarHoverCssClass_Vertical = "SplitBar_Vertical_Hover_Vista";
        /// <summary>
        /// A hex color string passed back unchanged by SplitPaneSeparatorColor.
        /// </summary>
        private const string c_sSplitPaneSeparatorColor = "#6F7074";

        /// <summary>
        /// Held as instance fields because a C# const cannot be a Unit struct. They are only read,
        /// and each getter returns a copy. The vertical image is 35 wide by 6 high and the
        /// horizontal one 6 wide by 34 high, in pixels.
        /// </summary>
        private System.Web.UI.WebControls.Unit c_uExpandCollapseImageHeightVertical = System.Web.UI.WebControls.Unit.Pixel(6);
        private System.Web.UI.WebControls.Unit c_uExpandCollapseImageWidthVertical = System.Web.UI.WebControls.Unit.Pixel(35);
        private System.Web.UI.WebControls.Unit c_uExpandCollapseImageHeightHorizontal = System.Web.UI.WebControls.Unit.Pixel(34);
        private System.Web.UI.WebControls.Unit c_uExpandCollapseImageWidthHorizontal = System.Web.UI.WebControls.Unit.Pixel(6);

        /// <summary>
        /// Forwards the host splitter to the base constructor. Nothing more is initialised, since
        /// every value is a constant or field initializer.
        /// </summary>
        public SplitterAutoFormatSetting_Vista(Splitter iHost)
            : base(iHost)
        {
        }

        /// <summary>
        /// The four size getters return the fields above; for example,
        /// ExpandCollapseImageHeightVertical gives Unit.Pixel(6).
        /// </summary>
        public override System.Web.UI.WebControls.Unit ExpandCollapseImageHeightVertical
        {
            get
            {
                return c_uExpandCollapseImageHeightVertical;
            }
        }

        public override System.Web.UI.WebControls.Unit ExpandCollapseImageWidthVertical
        {
            get
            {
                return c_uExpandCollapseImageWidthVertical;
            }
        }

        public override System.Web.UI.WebControls.Unit ExpandCollapseImageHeightHorizontal
        {
            get
            {
                return c_uExpandCollapseImageHeightHorizontal;
            }
        }

        public override System.Web.UI.WebControls.Unit ExpandCollapseImageWidthHorizontal
        {
            get
            {
                return c_uExpandCollapseImageWidthHorizontal;
            }
        }

        /// <summary>
        /// Returns the CSS class for the splitpane
        /// </summary>
        public override string SplitPaneCSSClassName
        {
            get
            {
                return c_sSplitPaneCSSClassName;
            }
        }

        /// <summary>
        /// Returns the CSS class for sliding pane.
        /// </summary>
        public override string SlidingPaneCSSClassName
        {
            get
            {
                return c_sSlidingPaneCSSClassName;
            }
        }

        /// <summary>
        /// Returns the CSS class for splitbar.
        /// </summary>
        public override string SplitBarCSSClassName
        {
            get
            {
                // Picked on each read from AutoFormatControl.Layout. Horizontal yields
                // SplitBar_Vista, and any other layout yields SplitBar_Vertical_Vista, so
                // switching layout changes the result at once.
                string sCSSClassname = ((this.AutoFormatControl.Layout == ControlLayout.Horizontal))
                                           ? c_sSplitBarCSSClassName
                                           : c_sSplitBarCSSClassName_Vertical;
                return sCSSClassname;
            }
        }

        /// <summary>
        /// Returns the CSS class for sliding zone.
        /// </summary>
        /// <param name="szZone">Instance of sliding zone </param>
        /// <returns>Returns CSS class name</returns>
        public override string GetSlidingZoneCSSClassName(Syncfusion.Web.UI.WebControls.Tools.SplitterControl.SlidingZone szZone)
        {
            // Concatenates the base class, an underscore and the text of szZone.SlideDirection. A
            // direction whose ToString is Right gives SlidingZone_Vista_Right. A null szZone
            // raises NullReferenceException when SlideDirection is read.
            string sSlidingZoneClassName = c_sSlidingZoneCSSBaseClassName;
            sSlidingZoneClassName += "_";
            sSlidingZoneClassName += szZone.SlideDirection.ToString();
            return sSlidingZoneClassName;
        }

        /// <summary>
        /// Returns the CSS Class for SplitBar hover effect.
        /// </summary>
        public override string SplitBarHoverCssClass
        {
            get
            {
                // Shares the Horizontal test with SplitBarCSSClassName, so hover and bar classes
                // always agree in orientation: SplitBar_Hover_Vista pairs with SplitBar_Vista, and
                // SplitBar_Vertical_Hover_Vista with the vertical bar.
                return ((this.AutoFormatControl.Layout == ControlLayout.Horizontal))
                            ? c_sSplitBarHoverCssClass
                            : c_sSplitBarHoverCssClass_Vertical;
            }
        }

        public override int ImagesResourceFiles
        {
            get
            {
                // A literal count for this set, not drawn from any constant in the class.
                return 13;
            }
        }

        public override string ControlRootCssClass
        {
            get { return c_sControlRootCSSClassName; }
        }

        public override string DragSplitterBarCssClass
        {
            get { return c_sDragSplitterBarCssClass; }
        }

        public override string ErrorDragSplitterBarCssClass
        {
            get { return c_sErrorDragSplitterBarCssClass; }
        }

        public override int SplitterBarSize
        {
            // Returns the 6 from c_nSplitterBarSize as an int, unlike the image sizes, which are
            // Units.
            get { return c_nSplitterBarSize; }
        }

        /// <summary>
        /// This getter and the seven after it return only a file name, with no folder or resource
        /// prefix attached.
        /// </summary>
        public override string ExpandHorizonatImageUrl
        {
            get { return c_sExpandHorizonatImageUrl; }
        }

        public override string ExpandHorizonatImageUrlHover
        {
            get { return c_sExpandHorizonatImageUrlHover; }
        }

        public override string CollapseHorizonatImageUrl
        {
            get { return c_sCollapseHorizonatImageUrl; }
        }

        public override string CollapseHorizonatImageUrlHover
        {
            get { return c_sCollapseHorizonatImageUrlHover; }
        }

        public override string ExpandVerticalImageUrl
        {
            get { return c_sExpandVerticalImageUrl; }
        }

        public override string ExpandVerticalImageUrlHover
        {
            get { return c_sExpandVerticalImageUrlHover; }
        }

        public override string CollapseVerticalImageUrl
        {
            get { return c_sCollapseVerticalImageUrl; }
        }

        public override string CollapseVerticalImageUrlHover
        {
            get { return c_sCollapseVerticalImageUrlHover; }
        }

        public override string SplitPaneSeparatorColor
        {
            get { return c_sSplitPaneSeparatorColor; }
        }
    }
}
