/*
 * Supplies the fixed CSS class names, image file names, pixel sizes and separator color that a
 * splitter uses when it is styled with the Black set. Each member overrides one from
 * SplitterAutoFormatSettingBase, so callers can read styles through the base type without knowing
 * which set is active. Most getters return a stored value unchanged. Only the split bar class, the
 * split bar hover class and the sliding zone class are worked out on each call: the first two from
 * the host's layout, the last from the zone passed in. The four size fields are set once at
 * construction and only read afterwards.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.SplitterControl
{
    // The splitter's layout, under the name this file gives it.
    using ControlLayout = Syncfusion.Web.UI.WebControls.Tools.SplitterLayout;

    internal class SplitterAutoFormatSetting_Black : SplitterAutoFormatSettingBase
    {
        /// <summary>
        /// Each class name ends in _Black, and each must match a selector in the style sheet for
        /// this set, or the element it is applied to gets no styling.
        /// </summary>
        private const string c_sControlRootCSSClassName = "SplitterRoot_Black";
        private const string c_sDragSplitterBarCssClass = "DragSplitterBar_Black";
        private const string c_sErrorDragSplitterBarCssClass = "ErrorDragSplitterBar_Black";
        /// <summary>
        /// Split bar thickness as a plain int. It equals the 6 pixel thin side of both
        /// expand/collapse image sizes set below.
        /// </summary>
        private const int c_nSplitterBarSize = 6;
        /// <summary>
        /// Image names are bare file names with no folder. Each arrow has a default image and a
        /// mouseover image, and the mouseover one is returned by the matching property whose name
        /// ends in Hover.
        /// </summary>
        private const string c_sExpandHorizonatImageUrl = "vertical_arrow_default.png";
        private const string c_sExpandHorizonatImageUrlHover = "vertical_arrow_mouseover.png";
        private const string c_sCollapseHorizonatImageUrl = "vertical1_arrow_default.png";
        private const string c_sCollapseHorizonatImageUrlHover = "vertical1_arrow_mouseover.png";
        private const string c_sExpandVerticalImageUrl = "horizontal_arrow_default.png";
        private const string c_sExpandVerticalImageUrlHover = "horizontal_arrow_mouseover.png";
        private const string c_sCollapseVerticalImageUrl = "horizontal1_arrow_default.png";
        private const string c_sCollapseVerticalImageUrlHover = "horizontal1_arrow_mouseover.png";
        private const string c_sSplitPaneCSSClassName = "SplitPane_Black";
        private const string c_sSlidingZoneCSSBaseClassName = "SlidingZone_Black";
        private const string c_sSlidingPaneCSSClassName = "SlidingPane_Black";
        private const string c_sSplitBarCSSClassName = "SplitBar_Black";
        private const string c_sSplitBarCSSClassName_Vertical = "SplitBar_Vertical_Black";
        private const string c_sSplitBarHoverCssClass = "SplitBar_Hover_Black";
        private const string c_sSplitBarHoverCssClass_Vertical = "SplitBar_Vertical_Hover_Black";
        /// <summary>
        /// A hex color string, returned unchanged by SplitPaneSeparatorColor.
        /// </summary>
        private const string c_sSplitPaneSeparatorColor = "#4577CE";

        /// <summary>
        /// These are instance fields rather than constants because a C# const cannot hold a Unit
        /// struct. Being a value type, each Unit is copied out by its getter. The vertical image is
        /// 35 by 6 pixels (width by height), and the horizontal one is 6 by 34.
        /// </summary>
        private System.Web.UI.WebControls.Unit c_uExpandCollapseImageHeightVertical = System.Web.UI.WebControls.Unit.Pixel(6);
        private System.Web.UI.WebControls.Unit c_uExpandCollapseImageWidthVertical = System.Web.UI.WebControls.Unit.Pixel(35);
        private System.Web.UI.WebControls.Unit c_uExpandCollapseImageHeightHorizontal = System.Web.UI.WebControls.Unit.Pixel(34);
        private System.Web.UI.WebControls.Unit c_uExpandCollapseImageWidthHorizontal = System.Web.UI.WebControls.Unit.Pixel(6);

        /// <summary>
        /// Hands the host splitter to the base constructor. Nothing else is set up here, because
        /// every other value is fixed in a field initializer or constant.
        /// </summary>
        public SplitterAutoFormatSetting_Black(Splitter iHost)
            : base(iHost)
        {
        }

        /// <summary>
        /// The four size getters return the pixel units from the fields above; for example,
        /// ExpandCollapseImageWidthVertical gives Unit.Pixel(35).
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
                // Chosen afresh on every read from AutoFormatControl.Layout. Horizontal gives
                // SplitBar_Black, and any other layout value gives SplitBar_Vertical_Black, so a
                // layout change shows up on the next read.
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
            // Builds the name as the base class, an underscore, then the text of
            // szZone.SlideDirection. A direction whose ToString is Top would give
            // SlidingZone_Black_Top. A null szZone throws NullReferenceException when
            // SlideDirection is read.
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
                // Uses the same Horizontal test as SplitBarCSSClassName, so the hover class always
                // matches the bar class's orientation: SplitBar_Hover_Black goes with
                // SplitBar_Black, and SplitBar_Vertical_Hover_Black goes with the vertical bar.
                return ((this.AutoFormatControl.Layout == ControlLayout.Horizontal))
                            ? c_sSplitBarHoverCssClass
                            : c_sSplitBarHoverCssClass_Vertical;
            }
        }

        public override int ImagesResourceFiles
        {
            get
            {
                // A literal count for this set, not backed by any constant in this class.
                return 14;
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

        /// <summary>
        /// Returns the 6 from c_nSplitterBarSize as an int, not as a Unit like the image sizes.
        /// </summary>
        public override int SplitterBarSize
        {
            get { return c_nSplitterBarSize; }
        }

        /// <summary>
        /// This and the seven image getters after it return only a file name with no folder or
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
