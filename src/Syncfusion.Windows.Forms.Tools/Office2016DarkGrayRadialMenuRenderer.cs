using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the Office2016DarkGrayRadialMenuRenderer.
    /// </summary>
    internal class Office2016DarkGrayRadialMenuRenderer : RadialMenuRenderer
    {
        #region private variable
        /// <summary>
        /// This theme uses a mid grey body with near-white foreground, lighter overall than the
        /// black theme; the fields are again parsed once and never reassigned.
        /// </summary>
        private Color radialMenuBackColor = ColorTranslator.FromHtml("#666666");

        private Color radialMenuForeColor = ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Highlighted arc, inner circle and outer arc keep the same dark grey as the black theme,
        /// so here they are darker than the menu body.
        /// </summary>
        private Color radialMenuHighlightedArcColor = ColorTranslator.FromHtml("#444444");

        private Color radialMenuInnerCircleFillColor = ColorTranslator.FromHtml("#444444");

        private Color radialMenuCenterCircleRimColor = ColorTranslator.FromHtml("#c0c0c0");

        private Color radialMenuOuterArcColor = ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// Outer arc highlighted is lighter than the outer arc, giving the hover state a brightness
        /// step.
        /// </summary>
        private Color radialMenuOuterArcHighlightedColor = ColorTranslator.FromHtml("#808080");

        /// <summary>
        /// The rim background is darker than the back colour, and the slider outer rim reuses this
        /// same value.
        /// </summary>
        private Color radialMenuRimBackground = ColorTranslator.FromHtml("#505050");

        private Color radialMenuDrillDownArrowColor = ColorTranslator.FromHtml("#f0f0f0");

	    /// <summary>
	    /// Item back colour equals the menu back colour, as do the palette and slider back colours.
	    /// </summary>
	    private Color radialMenuItemBackcolor = ColorTranslator.FromHtml("#666666");

        /// <summary>
        /// The font box is inverted against the menu: a near-white box with dark text, and a mid
        /// grey selected row that keeps the same dark text.
        /// </summary>
        private Color radialMenuFontBoxBorderColor = ColorTranslator.FromHtml("#363636");

        private Color radialMenuFontBoxForeColor = ColorTranslator.FromHtml("#262626");

        private Color radialMenuFontBoxBackColor = ColorTranslator.FromHtml("#f0f0f0");

        private Color radialMenuFontBoxSelectedBackColor = ColorTranslator.FromHtml("#ababab");

        private Color radialMenuFontBoxSelectedForeColor = ColorTranslator.FromHtml("#262626");

        /// <summary>
        /// The disabled item and arc colours match the black theme, giving a light fill with black
        /// text regardless of the body grey.
        /// </summary>
        private Color radialMenuItemDisabledBackColor = ColorTranslator.FromHtml("#c2c3c9");

        private Color radialMenuDisabledArcColor = ColorTranslator.FromHtml("#cccedb");

        private Color radialMenuDisabledForeColor = ColorTranslator.FromHtml("#000000");

        /// <summary>
        /// The disabled triangle keeps the enabled foreground rather than a disabled shade.
        /// </summary>
        private Color radialMenuDisabledTriangleColor = ColorTranslator.FromHtml("#f0f0f0");

        private Color radialMenuColorPaletteBackColor = ColorTranslator.FromHtml("#666666");

        private Color radialMenuColorPaletteTriangleColor = ColorTranslator.FromHtml("#f0f0f0");

        private Color radialMenuSliderOuterRimColor = ColorTranslator.FromHtml("#505050");

        private Color radialMenuSliderBackColor = ColorTranslator.FromHtml("#666666");

        /// <summary>
        /// The slider circle is the only saturated colour here and matches the black theme.
        /// </summary>
        private Color radialMenuSliderCircleColor = ColorTranslator.FromHtml("#2a8dd4");

        private Color radialMenuSliderNeedleColor = ColorTranslator.FromHtml("#f0f0f0");

        private Color radialMenuSliderForeColor = ColorTranslator.FromHtml("#f0f0f0");

        private Color radialMenuSliderValueForeColor = ColorTranslator.FromHtml("#f0f0f0");

        private Color radialMenuSliderLineColor = ColorTranslator.FromHtml("#f0f0f0");

        private Color radialMenuDrillDownArrowHoverColor = ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// The frame range colour is pure white, only slightly brighter than the near-white
        /// foreground.
        /// </summary>
        private Color radialSliderFrameRangeColor = ColorTranslator.FromHtml("#FFFFFF");

        /// <summary>
        /// Unlike the black theme, the three disabled slider parts use three different greys, so a
        /// disabled slider still shows its fill, rim and ring apart.
        /// </summary>
        private Color radialSliderDisabledInnerCircleFillColor = ColorTranslator.FromHtml("#696969");
        
        private Color radialSliderDisabledCenterRimColor = ColorTranslator.FromHtml("#708090");

        private Color radialSliderDisabledRimBackgroundColor = ColorTranslator.FromHtml("#D3D3D3");

        #endregion

        #region override property

        /// <summary>
        /// Overrides color of the RadialMenu BackColor.
        /// </summary>
        internal override Color RadialMenuBackColor
        {
            // Each property only returns its field; edit the initialiser above to change a colour.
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
                // The property name spells Centre while the field spells Center; they are the same
                // value.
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
