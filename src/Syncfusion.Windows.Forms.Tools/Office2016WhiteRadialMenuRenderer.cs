using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Provides custom rendering to the Office2016White radial menu.
    /// </summary>
    internal class Office2016WhiteRadialMenuRenderer : RadialMenuRenderer
    {
        /// <summary>
        /// Gets RadialMenu's back color
        /// </summary>
        internal override Color RadialMenuBackColor { get { return this.radialMenuBackColor; } }
        /// <summary>
        /// Gets Radial Menu's Fore Color
        /// </summary>
        internal override Color RadialMenuForeColor { get { return this.radialMenuForeColor; } }
        /// <summary>
        /// Gets RadialMenu's Highlighted Arc Color
        /// </summary>
        internal override Color RadialMenuHighlightedArcColor { get { return this.radialMenuHighlightedArcColor; } }
        /// <summary>
        /// Gets Radial Menu's Inner Circle Fill Color
        /// </summary>
        internal override Color RadialMenuInnerCircleFillColor { get { return this.radialMenuInnerCircleFillColor; } }
        /// <summary>
        /// Gets Radial Menu's Center Circle Rim Color
        /// </summary>
        internal override Color RadialMenuCenterCircleRimColor { get { return this.radialMenuCenterCircleRimColor; } }
        /// <summary>
        /// Gets Radial Menu's Outer Arc Color
        /// </summary>
        internal override Color RadialMenuOuterArcColor { get { return this.radialMenuOuterArcColor; } }
        /// <summary>
        /// Gets Radial Menu's Outer Arc Highlighted Color
        /// </summary>
        internal override Color RadialMenuOuterArcHighlightedColor { get { return this.radialMenuOuterArcHighlightedColor; } }
        /// <summary>
        /// Gets Radial Menu's Rim Backgorund Color
        /// </summary>
        internal override Color RadialMenuRimBackground { get { return this.radialMenuRimBackground; } }
        /// <summary>
        /// Gets Radial Menu's Drilldown Arrow Color.
        /// </summary>
        internal override Color RadialMenuDrillDownArrowColor { get { return this.radialMenuDrillDownArrowColor; } }
        /// <summary>
        /// Gets Radial Menu's ItemBackground Color.
        /// </summary>
        internal override Color RadialMenuItemBackcolor { get { return this.radialMenuItemBackcolor; } }
        /// <summary>
        /// Gets Radial menu's Font Box Border Color.
        /// </summary>
        internal override Color RadialMenuFontBoxBorderColor { get { return this.radialMenuFontBoxBorderColor; } }

        /// <summary>
        /// Gets Radial menu's Font Box ForeColor.
        /// </summary>
        internal override Color RadialMenuFontBoxForeColor { get { return this.radialMenuFontBoxForeColor; } }
        /// <summary>
        /// Gets Radial menu's Font Box BackColor.
        /// </summary>
        internal override Color RadialMenuFontBoxBackColor { get { return this.radialMenuFontBoxBackColor; } }
        /// <summary>
        /// Gets Radial menu's Font Box Selected Back Color.
        /// </summary>
        internal override Color RadialMenuFontBoxSelectedBackColor { get { return this.radialMenuFontBoxSelectedBackColor; } }
        /// <summary>
        /// Gets Radial menu's Font Box Selected Fore Color.
        /// </summary>
        internal override Color RadialMenuFontBoxSelectedForeColor { get { return this.radialMenuFontBoxSelectedForeColor; } }

        /// <summary>
        /// Get Radial menu's Item Disabled Back Color 
        /// </summary>
        internal override Color RadialMenuItemDisabledBackColor { get { return radialMenuItemDisabledBackColor; } }
        /// <summary>
        /// Get Radial menu's Disabled Arc Color 
        /// </summary>
        internal override Color RadialMenuDisabledArcColor { get { return this.radialMenuDisabledArcColor; } }
        /// <summary>
        /// Get Radial menu's Disabled Fore Color 
        /// </summary>
        internal override Color RadialMenuDisabledForeColor { get { return this.radialMenuDisabledForeColor; } }
        /// <summary>
        /// Get Radial menu's Disabled Triangle Color 
        /// </summary>
        internal override Color RadialMenuDisabledTriangleColor { get { return this.radialMenuDisabledTriangleColor; } }
        /// <summary>
        /// Get Radial menu's Color Palette Background Color 
        /// </summary>
        internal override Color RadialMenuColorPaletteBackColor { get { return this.radialMenuColorPaletteBackColor; } }
        /// <summary>
        /// Get Radial menu's Color Palette Triangle Color 
        /// </summary>
        internal override Color RadialMenuColorPaletteTriangleColor { get { return this.radialMenuColorPaletteTriangleColor; } }
        /// <summary>
        /// Get Radial menu's Slider Outer Rim Color 
        /// </summary>
        internal override Color RadialMenuSliderOuterRimColor { get { return this.radialMenuSliderOuterRimColor; } }
        /// <summary>
        /// Get Radial menu's Slider Back Color 
        /// </summary>
        internal override Color RadialMenuSliderBackColor { get { return this.radialMenuSliderBackColor; } }
        /// <summary>
        /// Get Radial menu's Slider Circle Color 
        /// </summary>
        internal override Color RadialMenuSliderCircleColor { get { return this.radialMenuSliderCircleColor; } }
        /// <summary>
        /// Get Radial menu's Slider Needle Color 
        /// </summary>
        internal override Color RadialMenuSliderNeedleColor { get { return this.radialMenuSliderNeedleColor; } }
        /// <summary>
        /// Get Radial menu's Slider Fore Color 
        /// </summary>
        internal override Color RadialMenuSliderForeColor { get { return this.radialMenuSliderForeColor; } }
        /// <summary>
        /// Get Radial menu's Slider Value Fore Color 
        /// </summary>
        internal override Color RadialMenuSliderValueForeColor { get { return this.radialMenuSliderValueForeColor; } }
        /// <summary>
        /// Get Radial menu's Slider Line Color 
        /// </summary>
        internal override Color RadialMenuSliderLineColor { get { return this.radialMenuSliderLineColor; } }
        /// <summary>
        /// Get Radial menu's Drill Down Arrow on Hover Color 
        /// </summary>
        internal override Color RadialMenuDrillDownArrowHoverColor { get { return this.radialMenuDrillDownArrowHoverColor; } }
        /// <summary>
        /// Gets Radial menu's Slider Frame Range Color
        /// </summary>
        internal override Color RadialSliderFrameRangeColor { get { return this.radialSliderFrameRangeColor; } }
        /// <summary>
        /// Gets Radial menu's Disabled Slider InnerCircleFillColor
        /// </summary>
        internal override Color RadialSliderDisabledInnerCircleFillColor { get { return this.radialSliderDisabledInnerCircleFillColor; } }
        /// <summary>
        /// Gets Radial menu's Disabled Slider CentreRimColor
        /// </summary>
        internal override Color RadialSliderDisabledCentreRimColor { get { return this.radialSliderDisabledCenterRimColor; } }
        /// <summary>
        /// Gets Radial menu's Disabled Slider RimBackgroundColor
        /// </summary>
        internal override Color RadialSliderDisabledRimBackgroundColor { get { return this.radialSliderDisabledRimBackgroundColor; } }


        #region "Colour members"
        /// <summary>
        /// Specifies the radial menu's background color
        /// </summary>
        private Color radialMenuBackColor = ColorTranslator.FromHtml("#ffffff");
        /// <summary>
        /// Specifies the radial menu's forecolor.
        /// </summary>
        private Color radialMenuForeColor = ColorTranslator.FromHtml("#505050");
        /// <summary>
        /// Specifies the radial menu's highlighted arc color.
        /// </summary>
        private Color radialMenuHighlightedArcColor = ColorTranslator.FromHtml("#e1e1e1");
        /// <summary>
        /// Specifies the radial menu's inner circle fill color.
        /// </summary>
        private Color radialMenuInnerCircleFillColor = ColorTranslator.FromHtml("#FFFFFF");
        /// <summary>
        /// Specifies the radial menu's center circle rim color.
        /// </summary>
        private Color radialMenuCenterCircleRimColor = ColorTranslator.FromHtml("#5e5e5e");
        /// <summary>
        /// Specifies the radial menu's outer arc color.
        /// </summary>
        private Color radialMenuOuterArcColor = ColorTranslator.FromHtml("#e1e1e1");
        /// <summary>
        /// Specifies the radial menu's outer arc highlighted color.
        /// </summary>

        private Color radialMenuOuterArcHighlightedColor = ColorTranslator.FromHtml("#b1d6f0");
        /// <summary>
        /// Specifies the radial menu's rim background color.
        /// </summary>

        private Color radialMenuRimBackground = ColorTranslator.FromHtml("#e1e1e1");
        /// <summary>
        /// Specifies the radial menu's drilldown arrow color.
        /// </summary>

        private Color radialMenuDrillDownArrowColor = ColorTranslator.FromHtml("#5e5e5e");
        /// <summary>
        /// Specifies the radial menu's item background color.
        /// </summary>

        private Color radialMenuItemBackcolor = ColorTranslator.FromHtml("#ffffff");
        /// <summary>
        /// Specifies the radial menu's font box border color.
        /// </summary>
        private Color radialMenuFontBoxBorderColor = ColorTranslator.FromHtml("#dddddd");
        /// <summary>
        /// Specifies the radial menu's font box fore color.
        /// </summary>
        private Color radialMenuFontBoxForeColor = ColorTranslator.FromHtml("#000000");
        /// <summary>
        /// Specifies the radial menu's font box back color.
        /// </summary>
        private Color radialMenuFontBoxBackColor = ColorTranslator.FromHtml("#FFFFFF");
        /// <summary>
        /// Specifies the radial menu's font box selected back color.
        /// </summary>
        private Color radialMenuFontBoxSelectedBackColor = ColorTranslator.FromHtml("#b1d6f0");
        /// <summary>
        /// Specifies the radial menu's font box selected fore color.
        /// </summary>        
        private Color radialMenuFontBoxSelectedForeColor = ColorTranslator.FromHtml("#000000");

        /// <summary>
        /// Specifies the radial menu's item disabled back color.
        /// </summary>      
        private Color radialMenuItemDisabledBackColor = ColorTranslator.FromHtml("#e8e8ec");
        /// <summary>
        /// Specifies the radial menu's disabled arc color.
        /// </summary>    
        private Color radialMenuDisabledArcColor = ColorTranslator.FromHtml("#cccedb");
        /// <summary>
        /// Specifies the radial menu's disabled fore color.
        /// </summary>
        private Color radialMenuDisabledForeColor = ColorTranslator.FromHtml("#000000");
        /// <summary>
        /// Specifies the radial menu's disabled triangle color.
        /// </summary>
        private Color radialMenuDisabledTriangleColor = ColorTranslator.FromHtml("#ffffff");
        /// <summary>
        /// Specifies the radial menu's color palette back color.
        /// </summary>
        private Color radialMenuColorPaletteBackColor = ColorTranslator.FromHtml("#ffffff");
        /// <summary>
        /// Specifies the radial menu's color palette triangle color.
        /// </summary>        
        private Color radialMenuColorPaletteTriangleColor = ColorTranslator.FromHtml("#ffffff");
        /// <summary>
        /// Specifies the radial menu's slider outer rim back color.
        /// </summary>     
        private Color radialMenuSliderOuterRimColor = ColorTranslator.FromHtml("#f0f0f0");
        /// <summary>
        /// Specifies the radial menu's slider back color.
        /// </summary>        
        private Color radialMenuSliderBackColor = ColorTranslator.FromHtml("#ffffff");
        /// <summary>
        /// Specifies the radial menu's slider circle color.
        /// </summary>
        private Color radialMenuSliderCircleColor = ColorTranslator.FromHtml("#2a8dd4");
        /// <summary>
        /// Specifies the radial menu's slider needle color.
        /// </summary>
        private Color radialMenuSliderNeedleColor = ColorTranslator.FromHtml("#505050");
        /// <summary>
        /// Specifies the radial menu's slider forecolor.
        /// </summary>
        private Color radialMenuSliderForeColor = ColorTranslator.FromHtml("#505050");
        /// <summary>
        /// Specifies the radial menu's slider value fore color.
        /// </summary>
        private Color radialMenuSliderValueForeColor = ColorTranslator.FromHtml("#505050");
        /// <summary>
        /// Specifies the radial menu's slider line color.
        /// </summary>
        private Color radialMenuSliderLineColor = ColorTranslator.FromHtml("#505050");
        /// <summary>
        /// Specifies the radial menu's drilldownarrow hover color.
        /// </summary>
        private Color radialMenuDrillDownArrowHoverColor = ColorTranslator.FromHtml("#5e5e5e");
        /// <summary>
        /// Specifies the radial menu's slider frame range color
        /// </summary>
        private Color radialSliderFrameRangeColor = ColorTranslator.FromHtml("#0173c7");  
        /// <summary>
        /// Specifies the radial menu's slider disabled inner circlefill color.
        /// </summary>
        private Color radialSliderDisabledInnerCircleFillColor = ColorTranslator.FromHtml("#c2c3c9");
        /// <summary>
        /// Specifies the radial menu's slider disabled center rim color.
        /// </summary>
        private Color radialSliderDisabledCenterRimColor = ColorTranslator.FromHtml("#c2c3c9");
        /// <summary>
        /// Specifies the radial menu's slider disabled rim background color.
        /// </summary>
        private Color radialSliderDisabledRimBackgroundColor = ColorTranslator.FromHtml("#c2c3c9");

        #endregion
        /// <summary>
        /// Initializes an instance of the <see cref="Office2016WhiteRadialMenuRenderer"/> class.
        /// </summary>
        public Office2016WhiteRadialMenuRenderer()
        {
        }
    }
}
