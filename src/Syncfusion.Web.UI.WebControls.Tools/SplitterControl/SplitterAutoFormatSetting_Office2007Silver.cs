/*
 * Provides the Office2007Silver look for a splitter: fixed CSS class names, arrow image file
 * names, pixel sizes, a bar thickness and a separator color. It derives from
 * SplitterAutoFormatSettingBase and overrides its members, so code holding the base type gets
 * these values without naming this class. Nearly every getter returns a constant or a field as
 * stored. The exceptions are the split bar and split bar hover classes, which depend on the host's
 * current layout, and the sliding zone class, which is built from the zone handed in. Apart from
 * four size fields filled at construction, the class holds no state.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.SplitterControl
{
    // The splitter's layout, under the name this file gives it.
    using ControlLayout = Syncfusion.Web.UI.WebControls.Tools.SplitterLayout;

    internal class SplitterAutoFormatSetting_Office2007Silver : SplitterAutoFormatSettingBase
    {
        /// <summary>
        /// Each class name carries the _Office2007Silver suffix and has to match a selector in this
        /// set's style sheet, or the element it is applied to goes unstyled.
        /// </summary>
        private const string c_sControlRootCSSClassName = "SplitterRoot_Office2007Silver";
        private const string c_sDragSplitterBarCssClass = "DragSplitterBar_Office2007Silver";
        private const string c_sErrorDragSplitterBarCssClass = "ErrorDragSplitterBar_Office2007Silver";
        /// <summary>
        /// Bar thickness as an int; it equals the 6 pixel narrow side of both expand/collapse image
        /// sizes set below.
        /// </summary>
        private const int c_nSplitterBarSize = 6;
        /// <summary>
        /// Plain file names without a folder. Each arrow comes as a default image and a mouseover
        /// image, and the mouseover one is read through the property ending in Hover.
        /// </summary>
        private const string c_sExpandHorizonatImageUrl = "vertical_arrow_default.png";
        private const string c_sExpandHorizonatImageUrlHover = "vertical_arrow_mouseover.png";
        private const string c_sCollapseHorizonatImageUrl = "vertical1_arrow_default.png";
        private const string c_sCollapseHorizonatImageUrlHover = "vertical1_arrow_mouseover.png";
        private const string c_sExpandVerticalImageUrl = "horizontal_arrow_default.png";
        private const string c_sExpandVerticalImageUrlHover = "horizontal_arrow_mouseover.png";
        private const string c_sCollapseVerticalImageUrl = "horizontal1_arrow_default.png";
        private const string c_sCollapseVerticalImageUrlHover = "horizontal1_arrow_mouseover.png";
        private const string c_sSplitPaneCSSClassName = "SplitPane_Office2007Silver";
        private const string c_sSlidingZoneCSSBaseClassName = "SlidingZone_Office2007Silver";
        private const string c_sSlidingPaneCSSClassName = "SlidingPane_Office2007Silver";
        private const string c_sSplitBarCSSClassName = "SplitBar_Office2007Silver";
        private const string c_sSplitBarCSSClassName_Vertical = "SplitBar_Vertical_Office2007Silver";
        private const string c_sSplitBarHoverCssClass = "SplitBar_Hover_Office2007Silver";
        private const string c_sSplitBarHoverCssClass_Vertical = "SplitBar_Vertical_Hover_Office2007Silver";
        /// <summary>
        /// A hex color string that SplitPaneSeparatorColor returns as is.
        /// </summary>
        private const string c_sSplitPaneSeparatorColor = "#4577CE";

        /// <summary>
        /// A const cannot hold a Unit struct, so these sizes are instance fields; they are never
        /// reassigned, and each getter returns a copy. The vertical image is 35 pixels wide by 6
        /// high, and the horizontal one is 6 wide by 34 high.
        /// </summary>
        private System.Web.UI.WebControls.Unit c_uExpandCollapseImageHeightVertical = System.Web.UI.WebControls.Unit.Pixel(6);
        private System.Web.UI.WebControls.Unit c_uExpandCollapseImageWidthVertical = System.Web.UI.WebControls.Unit.Pixel(35);
        private System.Web.UI.WebControls.Unit c_uExpandCollapseImageHeightHorizontal = System.Web.UI.WebControls.Unit.Pixel(34);
        private System.Web.UI.WebControls.Unit c_uExpandCollapseImageWidthHorizontal = System.Web.UI.WebControls.Unit.Pixel(6);

        /// <summary>
        /// Passes the host splitter on to the base constructor. No other setup is needed, since all
        /// values come from constants and field initializers.
        /// </summary>
        public SplitterAutoFormatSetting_Office2007Silver(Splitter iHost) : base(iHost)
        {
        }

        /// <summary>
        /// The four size getters hand back the fields above; for example,
        /// ExpandCollapseImageHeightHorizontal gives Unit.Pixel(34).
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
                // Evaluated on every read against AutoFormatControl.Layout. Horizontal yields
                // SplitBar_Office2007Silver, and any other value yields
                // SplitBar_Vertical_Office2007Silver, so a changed layout shows up on the next
                // read.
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
            // Joins the base class, an underscore and szZone.SlideDirection.ToString(). A
            // direction whose text is Bottom gives SlidingZone_Office2007Silver_Bottom. Passing
            // null throws NullReferenceException at the SlideDirection read.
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
                // Applies the same Horizontal test as SplitBarCSSClassName, so the hover class is
                // always the one for the bar's orientation: SplitBar_Hover_Office2007Silver for
                // horizontal, SplitBar_Vertical_Hover_Office2007Silver otherwise.
                return ((this.AutoFormatControl.Layout == ControlLayout.Horizontal))
                            ? c_sSplitBarHoverCssClass
                            : c_sSplitBarHoverCssClass_Vertical;
            }
        }

        public override int ImagesResourceFiles
        {
            get
            {
                // A literal count for this set, with no constant behind it in this class.
                return 12;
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
            // Returns the 6 from c_nSplitterBarSize as an int rather than as a Unit.
            get { return c_nSplitterBarSize; }
        }

        /// <summary>
        /// This and the other seven image getters give back just the file name, with no path or
        /// resource prefix.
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
