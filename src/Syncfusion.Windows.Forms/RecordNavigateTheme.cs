using System;
using System.ComponentModel;
using Syncfusion.Windows.Forms;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Themes;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Specifies a class that is used to render the RecordNavigation button.<br/>
    /// </summary>
    /// <remarks>
    /// This class is used to render the arrowButton by visualStyle.
    /// </remarks>
    internal class RecordNavigateThemeRenderer : GridMetroStyle
    {
        /// <summary>
        /// An instance of RecordNavigateVisualStyle
        /// </summary>
        private RecordNavigateVisualStyle ThemeStyle;
        
        /// <summary>
        /// To initializes the new instance of RecordNavigateThemeRenderer.
        /// </summary>
        /// <param name="style">To Set the style</param>
        /// <param name="office2016Color">To Set the color</param>
        public RecordNavigateThemeRenderer(GridVisualStyles style, GridOffice2016ThemeColors office2016Color)
            : base(style, office2016Color)
        {
        }

        /// <summary>
        /// To initializes the new instance of RecordNavigateThemeRenderer.
        /// </summary>
        /// <param name="themeStyle">To Set the style</param>
        /// <param name="themeName">To Set the themeName</param>
        public RecordNavigateThemeRenderer(RecordNavigateVisualStyle themeStyle,string themeName):base(themeName)
        {
            // This constructor is the only one that sets ThemeStyle, so instances made with the
            // other constructor use the fallback colors.
            ThemeStyle=themeStyle;   
        }

        /// <summary>
        /// To Draw the PushButtonStyle.
        /// </summary>
        /// <param name="g">To set the graphics</param>
        /// <param name="rect">To draw the rect</param>
        /// <param name="state">To set the buttonState</param>
        public override void DrawPushButtonStyle(Graphics g, Rectangle rect, ButtonState state)
        {

            // Drawing is skipped when the rectangle has no area.
            if (rect.Height == 0 || rect.Width == 0)
                return;
            

            // Any painting error is swallowed here so that a failed button draw does not break
            // painting of the whole control.
            try
            {
                // Flat is used for the resting look, Normal for hover and Pushed for pressed, so
                // each state takes its matching back color.
                if (state == ButtonState.Flat)
                {
                    // Shrinking by one pixel on every side keeps the fill inside a one-pixel
                    // border, so a 20x20 rect is filled as 18x18 at offset 1,1.
                    rect.Inflate(-1, -1);
                    //To Fill the RecordNavigationControl button
                    SolidBrush brush = new SolidBrush((ThemeStyle != null) ? ThemeStyle.ArrowButtonStyle.ArrowBackColor : Color.White);
                    // Other ButtonState values, such as Inactive or Checked, fall through without
                    // any fill.
                    g.FillRectangle(brush, rect);
                    brush.Dispose();
                }
                else if (state == ButtonState.Normal)
                {
                    // With no theme style, the hover color of the Metro base style is used.
                    rect.Inflate(-1, -1);
                    //To Fill the RecordNavigationControl button
                    SolidBrush brush = new SolidBrush((ThemeStyle != null) ? ThemeStyle.ArrowButtonStyle.HoverArrowBackColor : MetroHoverColor);
                    g.FillRectangle(brush, rect);
                    brush.Dispose();

                }
                else if (state == ButtonState.Pushed)
                {
                    // With no theme style, the pressed color of the Metro base style is used.
                    rect.Inflate(-1, -1);
                    //To Fill the RecordNavigationControl button
                    SolidBrush brush = new SolidBrush((ThemeStyle != null) ? ThemeStyle.ArrowButtonStyle.PressedArrowBackColor : MetroPressedColor);
                    g.FillRectangle(brush, rect);
                    brush.Dispose();
                }
            }
            catch
            {

            }
        }
    }

    /// <summary>
    /// Navigation ArrowButton styleInfo.
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class RecordNavigateButtonStyleInfo : NavigateArrowStyleInfo
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordNavigateButtonStyleInfo"/> class.
        /// </summary>
        public RecordNavigateButtonStyleInfo()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordNavigateButtonStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">Sub Object Identity</param>
        public RecordNavigateButtonStyleInfo(Syncfusion.Styles.StyleInfoSubObjectIdentity identity): base(identity, new NavigateArrowStyleInfoStore())
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RecordNavigateButtonStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">Sub Object Identity</param>
        /// <param name="store">Style Store</param>
        public RecordNavigateButtonStyleInfo(Syncfusion.Styles.StyleInfoSubObjectIdentity identity, Syncfusion.Styles.StyleInfoStore store): base(identity, store)
        {
        }


        /// <summary>
        /// This is shared by all instances and built lazily on first use, and it is not guarded
        /// against concurrent first access.
        /// </summary>
        static RecordNavigateButtonStyleInfo defaultStyle;
        /// <summary>
        /// Gets default ButtonStyle
        /// </summary>
        protected override Syncfusion.Styles.StyleInfoBase GetDefaultStyle()
        {
            // Values not set on this instance are resolved from this shared default.
            return DefaultStyle;
        }
        /// <summary>
        /// Gets the Default Style for Navigation Arrow Button.
        /// </summary>
        public static RecordNavigateButtonStyleInfo DefaultStyle
        {
            get
            {
                if (defaultStyle == null)
                {
                    // The plain constructor is used here so the default has no identity and owns
                    // its own store.
                    defaultStyle = new RecordNavigateButtonStyleInfo();
                    // Fore colors get progressively darker from normal to hover and pressed, and
                    // disabled is the lightest.
                    defaultStyle.ArrowForeColor = ColorTranslator.FromHtml("#6D6D6D");
                    defaultStyle.HoverArrowForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.PressedArrowForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledArrowForeColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.ArrowBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    // Hover and pressed back colors use light blue tints, distinct from the gray
                    // resting background.
                    defaultStyle.HoverArrowBackColor = ColorTranslator.FromHtml("#eff6fc");
                    defaultStyle.PressedArrowBackColor = ColorTranslator.FromHtml("#c7e0f4");
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the background color of the grid arrow navigation bar.
        /// </summary>
       
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ArrowBackColor
        {
            get
            {
                // The cast assumes the store always yields a Color for this property, falling back
                // to the default style when unset.
                return (Color)GetValue(NavigateArrowStyleInfoStore.ArrowBackColorProperty);
            }
            set
            {

                SetValue(NavigateArrowStyleInfoStore.ArrowBackColorProperty, value);
            }
        }
   
        /// <summary>
        /// Get or set the Hover state BackColor
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color HoverArrowBackColor
        {
            get
            {
                return (Color)GetValue(NavigateArrowStyleInfoStore.HoverArrowBackColorProperty);
            }
            set
            {

                SetValue(NavigateArrowStyleInfoStore.HoverArrowBackColorProperty, value);
            }
        }

        /// <summary>
        /// Get or set the Pressed state BackColor
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color PressedArrowBackColor
        {
            get
            {
                return (Color)GetValue(NavigateArrowStyleInfoStore.PressedArrowBackColorProperty);
            }
            set
            {

                SetValue(NavigateArrowStyleInfoStore.PressedArrowBackColorProperty, value);
            }
        }

        private bool ShouldSerializeArrowBackColor()
        {
            // Only values set explicitly on this instance are written by the designer, so
            // inherited defaults stay out of generated code.
            return this.Store.HasValue(NavigateArrowStyleInfoStore.ArrowBackColorProperty);
        }

        /// <summary>
        /// Same rule as ArrowBackColor, applied to the hover back color.
        /// </summary>
        private bool ShouldSerializeHoverArrowBackColor()
        {
            return this.Store.HasValue(NavigateArrowStyleInfoStore.HoverArrowBackColorProperty);
        }


        /// <summary>
        /// Same rule as ArrowBackColor, applied to the pressed back color.
        /// </summary>
        private bool ShouldSerializePressedArrowBackColor()
        {
            return this.Store.HasValue(NavigateArrowStyleInfoStore.PressedArrowBackColorProperty);
        }

    }
}
