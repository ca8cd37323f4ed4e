using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the Office2016BlackRadialMenu Renderer.
    /// </summary>
    internal class Office2016BlackRadialMenuRenderer : RadialMenuRenderer
    {
        #region private variable
        /// <summary>
        /// Every colour here is parsed once per renderer instance by ColorTranslator.FromHtml and
        /// never changes afterwards, so the theme is fixed for the renderer's lifetime.
        /// </summary>
        private Color radialMenuBackColor = ColorTranslator.FromHtml("#262626");

        /// <summary>
        /// Foreground text is light grey on the near-black back colour; the drill-down arrow, font
        /// box, palette triangle and slider text use the same value so they read alike.
        /// </summary>
        private Color radialMenuForeColor = ColorTranslator.FromHtml("#d3d3d3");

        /// <summary>
        /// The highlighted arc, inner circle fill and outer arc all share one grey, so a highlight
        /// in this theme differs from the resting arc only through the outer arc highlighted
        /// colour.
        /// </summary>
        private Color radialMenuHighlightedArcColor = ColorTranslator.FromHtml("#444444");

        private Color radialMenuInnerCircleFillColor = ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// The centre rim is the lightest neutral in the resting state, which keeps the centre
        /// button visible against the dark fills.
        /// </summary>
        private Color radialMenuCenterCircleRimColor = ColorTranslator.FromHtml("#c0c0c0") ;

        private Color radialMenuOuterArcColor = ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// Outer arc highlighted is one step lighter than the outer arc, so hover feedback is a
        /// small brightness change rather than a hue change.
        /// </summary>
        private Color radialMenuOuterArcHighlightedColor = ColorTranslator.FromHtml("#5e5e5e");

        /// <summary>
        /// The rim background is pure black, darker than the menu back colour, so the ring stands
        /// apart from the body.
        /// </summary>
        private Color radialMenuRimBackground = ColorTranslator.FromHtml("#000000");

        private Color radialMenuDrillDownArrowColor = ColorTranslator.FromHtml("#d3d3d3");

	    /// <summary>
	    /// Item back colour matches the menu back colour, so enabled items blend into the menu
	    /// surface.
	    /// </summary>
	    private Color radialMenuItemBackcolor = ColorTranslator.FromHtml("#262626");

        private Color radialMenuFontBoxBorderColor = ColorTranslator.FromHtml("#5e5e5e");

        private Color radialMenuFontBoxForeColor = ColorTranslator.FromHtml("#d3d3d3");

        /// <summary>
        /// The font box is slightly lighter than the menu body, and its selected row lighter again,
        /// while the text colour stays the same for both states.
        /// </summary>
        private Color radialMenuFontBoxBackColor = ColorTranslator.FromHtml("#363636");

        private Color radialMenuFontBoxSelectedBackColor = ColorTranslator.FromHtml("#505050");

        private Color radialMenuFontBoxSelectedForeColor = ColorTranslator.FromHtml("#d3d3d3");

        /// <summary>
        /// Disabled colours are light greys on a dark theme, so a disabled item is shown by turning
        /// light rather than by dimming; disabled text is black to stay readable on that light
        /// fill.
        /// </summary>
        private Color radialMenuItemDisabledBackColor = ColorTranslator.FromHtml("#c2c3c9");

        private Color radialMenuDisabledArcColor = ColorTranslator.FromHtml("#cccedb");

        private Color radialMenuDisabledForeColor = ColorTranslator.FromHtml("#000000");

        /// <summary>
        /// The disabled triangle keeps the enabled foreground grey rather than the disabled fore
        /// colour.
        /// </summary>
        private Color radialMenuDisabledTriangleColor = ColorTranslator.FromHtml("#d3d3d3");

        private Color radialMenuColorPaletteBackColor = ColorTranslator.FromHtml("#262626");

        private Color radialMenuColorPaletteTriangleColor = ColorTranslator.FromHtml("#d3d3d3");

        /// <summary>
        /// The slider outer rim matches the menu rim background and the slider back matches the
        /// menu back colour.
        /// </summary>
        private Color radialMenuSliderOuterRimColor = ColorTranslator.FromHtml("#000000");

        private Color radialMenuSliderBackColor = ColorTranslator.FromHtml("#262626");

        /// <summary>
        /// The slider circle is the only saturated colour in the theme, and the dark grey theme
        /// uses the same value.
        /// </summary>
        private Color radialMenuSliderCircleColor = ColorTranslator.FromHtml("#2a8dd4");

        private Color radialMenuSliderNeedleColor = ColorTranslator.FromHtml("#d3d3d3");

        private Color radialMenuSliderForeColor = ColorTranslator.FromHtml("#d3d3d3");

        private Color radialMenuSliderValueForeColor = ColorTranslator.FromHtml("#d3d3d3");

        private Color radialMenuSliderLineColor = ColorTranslator.FromHtml("#d3d3d3");

        private Color radialMenuDrillDownArrowHoverColor = ColorTranslator.FromHtml("#d3d3d3");

        /// <summary>
        /// The frame range colour is pure white, brighter than any other foreground here.
        /// </summary>
        private Color radialSliderFrameRangeColor = ColorTranslator.FromHtml("#FFFFFF");

        /// <summary>
        /// All three disabled slider parts share the disabled item back colour, so a disabled
        /// slider is one flat light grey.
        /// </summary>
        private Color radialSliderDisabledInnerCircleFillColor = ColorTranslator.FromHtml("#c2c3c9");

        private Color radialSliderDisabledCenterRimColor = ColorTranslator.FromHtml("#c2c3c9");

        private Color radialSliderDisabledRimBackgroundColor= ColorTranslator.FromHtml("#c2c3c9");

        #endregion

        #region override property

        /// <summary>
        /// Overrides color of the RadialMenu BackColor.
        /// </summary>
        internal override Color RadialMenuBackColor
        {
            // Every property below only returns its field; changing a colour means editing the
            // field initialiser above, since nothing else assigns it.
            get
            {
                return this.radialMenuBackColor;
            }
        }

        /// <summary>
        /// Overrides color of the RadialMenu ForeColor.
        /// </summary>
        internal override Color RadialMenuForeColor
        {
            get
            {
                return this.radialMenuForeColor;
            }
        }

        /// <summary>
        /// Overrides color of the RadialMenu Highlighted Arc Color.
        /// </summary>
        internal override Color RadialMenuHighlightedArcColor
        {
            get
            {
                return this.radialMenuHighlightedArcColor;
            }
        }

        /// <summary>
        /// Overrides color of the RadialMenu Inner circle Fill Color.
        /// </summary>
        internal override Color RadialMenuInnerCircleFillColor
        {
            get
            {
                return this.radialMenuInnerCircleFillColor;
            }
        }

        /// <summary>
        /// Overrides color of the RadialMenu Center circle Rim Color.
        /// </summary>
        internal override Color RadialMenuCenterCircleRimColor
        {
            get
            {
                return this.radialMenuCenterCircleRimColor;
            }
        }

        /// <summary>
        /// Overrides color of the RadialMenu Outer Arc Color.
        /// </summary>
        internal override Color RadialMenuOuterArcColor
        {
            get
            {
                return this.radialMenuOuterArcColor;
            }
        }

        /// <summary>
        /// Overrides color of the RadialMenu Outer Arc Highlighted Color.
        /// </summary>
        internal override Color RadialMenuOuterArcHighlightedColor
        {
            get
            {
                return this.radialMenuOuterArcHighlightedColor;
            }
        }

        /// <summary>
        /// Overrides color of the RadialMenu Rim Background.
        /// </summary>
        internal override Color RadialMenuRimBackground
        {
            get
            {
                return this.radialMenuRimBackground;
            }
        }

        /// <summary>
        /// Overrides color of the RadialMenu DrillDown Arrow Color.
        /// </summary>
        internal override Color RadialMenuDrillDownArrowColor
        {
            get
            {
                return this.radialMenuDrillDownArrowColor;
            }
        }

        /// <summary>
        /// Overrides color of the RadialMenu ItemBackcolor.
        /// </summary>
        internal override Color RadialMenuItemBackcolor
        {
            get
            {
                return this.radialMenuItemBackcolor;
            }
        }

        /// <summary>
        /// Overrides color of the RadialMenu FontBoxBorderColor.
        /// </summary>
        internal override Color RadialMenuFontBoxBorderColor
        {
            get
            {
                return this.radialMenuFontBoxBorderColor;
            }
        }

        /// <summary>
        /// Overrides color of the RadialMenu FontBox ForeColor.
        /// </summary>
        internal override Color RadialMenuFontBoxForeColor
        {
            get
            {
                return this.radialMenuFontBoxForeColor;
            }
        }

        /// <summary>
        /// Overrides color of the RadialMenu FontBox BackColor.
        /// </summary>
        internal override Color RadialMenuFontBoxBackColor
        {
            get
            {
                return this.radialMenuFontBoxBackColor;
            }
        }

        /// <summary>
        /// Overrides color of the RadialMenu FontBoxSelectedBackColor.
        /// </summary>
        internal override Color RadialMenuFontBoxSelectedBackColor
        {
            get
            {
                return this.radialMenuFontBoxSelectedBackColor;
            }
        }

        /// <summary>
        /// Overrides color of the RadialMenu FontBoxSelectedForeColor.
        /// </summary>
        internal override Color RadialMenuFontBoxSelectedForeColor
        {
            get
            {
                return this.radialMenuFontBoxSelectedForeColor;
            }
        }

        /// <summary>
        /// Overrides color of the RadialMenu ItemDisabledBackColor.
        /// </summary>
        internal override Color RadialMenuItemDisabledBackColor
        {
            get
            {
                return this.radialMenuItemDisabledBackColor;
            }
        }
        /// <summary>
        /// Overrides color of the RadialMenu Disabled Arc Color.
        /// </summary>
        internal override Color RadialMenuDisabledArcColor
        {
            get
            {
                return this.radialMenuDisabledArcColor;
            }
        }

        /// <summary>
        /// Overrides color of the RadialMenu Disabled ForeColor.
        /// </summary>
        internal override Color RadialMenuDisabledForeColor
        {
            get
            {
                return this.radialMenuDisabledForeColor;
            }
        }

        /// <summary>
        /// Overrides color of the RadialMenu Disabled Triangle Color.
        /// </summary>
        internal override Color RadialMenuDisabledTriangleColor
        {
            get
            {
                return this.radialMenuDisabledTriangleColor;
            }
        }

        /// <summary>
        /// Overrides color of the RadialMenu ColorPalette BackColor.
        /// </summary>
        internal override Color RadialMenuColorPaletteBackColor
        {
            get
            {
                return this.radialMenuColorPaletteBackColor;
            }
        }

        /// <summary>
        /// Overrides color of the RadialMenu ColorPalette Triangle Color.
        /// </summary>
        internal override Color RadialMenuColorPaletteTriangleColor
        {
            get
            {
                return this.radialMenuColorPaletteTriangleColor;
            }
        }

        /// <summary>
        /// Overrides color of the Radial Silder OuterRimColor.
        /// </summary>
        internal override Color RadialMenuSliderOuterRimColor
        {
            get
            {
                return this.radialMenuSliderOuterRimColor;
            }
        }

        /// <summary>
        /// Overrides color of the Radial Slider BackColor.
        /// </summary>
        internal override Color RadialMenuSliderBackColor
        {
            get
            {
                return this.radialMenuSliderBackColor;
            }
        }

        /// <summary>
        /// Overrides color of the Radial Slider CircleColor.
        /// </summary>
        internal override Color RadialMenuSliderCircleColor
        {
            get
            {
                return this.radialMenuSliderCircleColor;
            }
        }

        /// <summary>
        /// Overrides color of the Radial Slider  NeedleColor.
        /// </summary>
        internal override Color RadialMenuSliderNeedleColor
        {
            get
            {
                return this.radialMenuSliderNeedleColor;
            }
        }

        /// <summary>
        /// Overrides color of the Radial Slider ForeColor.
        /// </summary>
        internal override Color RadialMenuSliderForeColor
        {
            get
            {
                return this.radialMenuSliderForeColor;
            }
        }

        /// <summary>
        /// Overrides color of the Radial Slider Value ForeColor.
        /// </summary>
        internal override Color RadialMenuSliderValueForeColor
        {
            get
            {
                return this.radialMenuSliderValueForeColor;
            }
        }

        /// <summary>
        /// Overrides color of the Radial Slider LineColor.
        /// </summary>
        internal override Color RadialMenuSliderLineColor
        {
            get
            {
                return this.radialMenuSliderLineColor;
            }
        }

        /// <summary>
        /// Overrides color of the Radial Menu DrillDown Arrow Hover Color.
        /// </summary>
        internal override Color RadialMenuDrillDownArrowHoverColor
        {
            get
            {
                return this.radialMenuDrillDownArrowHoverColor;
            }
        }

        /// <summary>
        /// Overrides color of the Radial Slider FrameRangeColor.
        /// </summary>
        internal override Color RadialSliderFrameRangeColor
        {
            get
            {
                return this.radialSliderFrameRangeColor;
            }
        }

        /// <summary>
        /// Overrides color of the Radial Slider DisabledInnerCircleFillColor.
        /// </summary>
        internal override Color RadialSliderDisabledInnerCircleFillColor
        {
            get
            {
                return this.radialSliderDisabledInnerCircleFillColor;
            }
        }

        /// <summary>
        /// Overrides color of the Radial Slider DisabledCentreRimColor.
        /// </summary>
        internal override Color RadialSliderDisabledCentreRimColor
        {
            get
            {
                // The property name spells Centre while the field spells Center; both refer to the
                // same disabled rim colour.
                return this.radialSliderDisabledCenterRimColor;
            }
        }

        /// <summary>
        /// Overrides color of the Radial Slider DisabledRimBackgroundColor.
        /// </summary>
        internal override Color RadialSliderDisabledRimBackgroundColor
        {
            get
            {
                return this.radialSliderDisabledRimBackgroundColor;
            }
        }

        #endregion
    }
}
