/*
 * Paints grid cell buttons (the combo box drop-down, the numeric spin buttons and radio buttons)
 * in the four Office 2016 color schemes by overriding GridMetroStyle's drawing methods. The
 * constructor records the chosen GridVisualStyles value, sets the hover and pressed colors for
 * known schemes, and keeps the color set it was given, which may be null. Each drawing method
 * reads its fill and border colors through SkinCollection, which creates and caches a matching
 * color set on first use when none was supplied. The methods then pick a style-specific icon file
 * name and hand it, with a pixel offset, to the shared iconPainter inherited from the base class.
 */
namespace Syncfusion.Windows.Forms
{
    using System.Windows.Forms;
    using System.Drawing;
    using Syncfusion.Drawing;

    /// <summary>
    /// GridVisualStylesOffice2016 class is to paint the grid control with respect to the Office 2016 style.
    /// </summary>
    public class GridVisualStylesOffice2016 : GridMetroStyle
    {
        /// <summary>
        /// Color set returned by SkinCollection; if the constructor received null, the getter fills
        /// this field once, on first access.
        /// </summary>
        GridOffice2016ThemeColors gridOffice2016Color;
        /// <summary>
        /// Scheme chosen at construction; it selects the hover and pressed colors, the lazily
        /// created color set and part of the radio fill color.
        /// </summary>
        GridVisualStyles visualStyle;
        /// <summary>
        /// Initializes a new instance of the <see cref="GridVisualStylesOffice2016"/> class.
        /// </summary>
        /// <param name="style">Grid Visual Styles</param>
        /// <param name="office2016Color">Office 2016 Metro theme</param>
        public GridVisualStylesOffice2016(GridVisualStyles style, GridOffice2016ThemeColors office2016Color)
            : base(style, office2016Color)
        {
            this.visualStyle = style;
            this.gridOffice2016Color = office2016Color;

            // Only the four Office 2016 values change MetroHoverColor and MetroPressedColor; any
            // other style keeps whatever the base constructor set.
            switch (this.visualStyle)
            {
                case GridVisualStyles.Office2016Black:
                    this.MetroHoverColor = ColorTranslator.FromHtml("#5e5e5e");
                    this.MetroPressedColor = ColorTranslator.FromHtml("#808080");
                    break;
                case GridVisualStyles.Office2016Colorful:
                    this.MetroHoverColor = ColorTranslator.FromHtml("#c5c5c5");
                    this.MetroPressedColor = ColorTranslator.FromHtml("#969696");
                    break;
                case GridVisualStyles.Office2016DarkGray:
                    this.MetroHoverColor = ColorTranslator.FromHtml("#444444");
                    this.MetroPressedColor = ColorTranslator.FromHtml("#9bcaef");
                    break;
                case GridVisualStyles.Office2016White:
                    this.MetroHoverColor = ColorTranslator.FromHtml("#ababab");
                    this.MetroPressedColor = ColorTranslator.FromHtml("#e1e1e1");
                    break;
            }
        }

        /// <summary>
        /// Gets SkinCollection of a Metro Office2016 theme color.
        /// </summary>
        public override GridMetroColors SkinCollection
        {
            get
            {
                // Lazy creation: a null color set is replaced by the subclass matching visualStyle
                // and cached in the field, so later calls return the same instance. For a style
                // outside the four cases the field stays null and null is returned, which makes
                // the drawing methods fail when they read colors from it.
                if (this.gridOffice2016Color == null)
                {
                    switch (this.visualStyle)
                    {
                        case GridVisualStyles.Office2016Black:
                            this.gridOffice2016Color = new GridOffice2016BlackThemeColors();
                            break;
                        case GridVisualStyles.Office2016Colorful:
                            this.gridOffice2016Color = new GridOffice2016ColorfulThemeColors();
                            break;
                        case GridVisualStyles.Office2016DarkGray:
                            this.gridOffice2016Color = new GridOffice2016DarkGrayThemeColors();
                            break;
                        case GridVisualStyles.Office2016White:
                            this.gridOffice2016Color = new GridOffice2016WhiteThemeColors();
                            break;
                    }
                }

                return this.gridOffice2016Color;
            }
        }

        /// <summary>
        /// Paints Dropdown button as per combo box drop down states.
        /// </summary>
        /// <param name="g">Graphics content of grid control</param>
        /// <param name="rect">Drawing area of dropdown button</param>
        /// <param name="state">The state of dropdown button</param>
        /// <param name="clrBack">Back color of the drop down button</param>
        public override void DrawComboBoxStyle(Graphics g, Rectangle rect, ThemedComboBoxDrawing.DropDownState state, Color clrBack)
        {
            // The combo arrow always gets the empty offset; no branch below changes it.
            Point start = Point.Empty;
            // A zero-sized area draws nothing at all, not even the arrow icon.
            if (rect.Height == 0 || rect.Width == 0)
            {
                return;
            }

            // The three states differ only in which ComboboxColor pair they use; a state matched
            // by none of them skips the background and border but still paints the arrow.
            if (state == ThemedComboBoxDrawing.DropDownState.Normal)
            {
                Brush brush = new SolidBrush(this.SkinCollection.ComboboxColor.NormalBackColor);
                // Shrinks the area by one pixel on the left and right and one at the bottom,
                // because DrawRectangle covers Width+1 by Height+1 pixels. For example, 20x18 at
                // (0,0) becomes 18x17 at (1,0), and its border spans x 1..19 and y 0..17, inside
                // the original area. The shrunk rect is also what PaintIcon receives.
                rect.Inflate(-1, 0);
                rect.Height -= 1;
                g.FillRectangle(brush, rect);
                using (Pen pen = new Pen(this.SkinCollection.ComboboxColor.NormalBorderColor))
                {
                    g.DrawRectangle(pen, rect);
                }

                brush.Dispose();
            }
            else if (state == ThemedComboBoxDrawing.DropDownState.Hot)
            {
                Brush brush = new SolidBrush(this.SkinCollection.ComboboxColor.HoverBackColor);
                rect.Inflate(-1, 0);
                rect.Height -= 1;
                g.FillRectangle(brush, rect);
                using (Pen pen = new Pen(this.SkinCollection.ComboboxColor.HoverBorderColor))
                {
                    g.DrawRectangle(pen, rect);
                }

                brush.Dispose();
            }
            else if (state == ThemedComboBoxDrawing.DropDownState.Pressed)
            {
                Brush brush = new SolidBrush(this.SkinCollection.ComboboxColor.PressedBackColor);
                rect.Inflate(-1, 0);
                rect.Height -= 1;
                g.FillRectangle(brush, rect);
                using (Pen pen = new Pen(this.SkinCollection.ComboboxColor.PresedBorderColor))
                {
                    g.DrawRectangle(pen, rect);
                }

                brush.Dispose();
            }

            // Fallback name used when the inherited VisualStyle property is not one of the four
            // Office 2016 values.
            string icon = "Down.png";
            switch (this.VisualStyle)
            {
                case GridVisualStyles.Office2016Black:
                    icon = "Office2016_black_down.png";
                    break;
                case GridVisualStyles.Office2016Colorful:
                    icon = "Office2016_colorful_down.png";
                    break;
                case GridVisualStyles.Office2016DarkGray:
                    icon = "Office2016_colorful_down.png";
                    break;
                case GridVisualStyles.Office2016White:
                    icon = "Office2016_white_down.png";
                    break;
            }

            GridMetroStyle.iconPainter.PaintIcon(g, rect, start, icon, Color.Red);
        }

        /// <summary>
        /// Paints Spin buttons in Numeric window as per button state.
        /// </summary>
        /// <param name="g">Graphics content of a Grid Control</param>
        /// <param name="rect">Drawing area of spin button</param>
        /// <param name="btnId">Spin button id</param>
        /// <param name="btnState">State of a spin rect</param>
        /// <param name="clrBack">Back color of the button area</param>
        public override void DrawSpinButtonStyle(Graphics g, Rectangle rect, ButtonID btnId, ButtonState btnState, Color clrBack)
        {
            // Offset handed to PaintIcon: (-1,-1) for the up button and empty for the down button.
            // The Pushed branch replaces it with (0,0) or (1,1), so pressing adds one to both
            // coordinates for either button.
            Point start = Point.Empty;
            if (btnId == ButtonID.Up)
            {
                start = new Point(-1, -1);
            }

            if (rect.Height == 0 || rect.Width == 0)
            {
                return;
            }

            // Here Flat is the resting look, Normal the hover look and Pushed the pressed look.
            // The comparisons are exact, so a combined flag value such as Pushed|Inactive matches
            // none of them and only the icon is painted. Unlike the combo button, the rectangle is
            // not shrunk.
            if (btnState == ButtonState.Flat)
            {
                Brush brush = new SolidBrush(SkinCollection.SpinButtonColor.NormalBackColor);
                g.FillRectangle(brush, rect);
                using (Pen pen = new Pen(SkinCollection.SpinButtonColor.NormalBorderColor))
                {
                    g.DrawRectangle(pen, rect);
                }

                brush.Dispose();
            }
            else if (btnState == ButtonState.Normal)
            {
                Brush brush = new SolidBrush(SkinCollection.SpinButtonColor.HoverBackColor);
                g.FillRectangle(brush, rect);
                using (Pen pen = new Pen(SkinCollection.SpinButtonColor.HoverBorderColor))
                {
                    g.DrawRectangle(pen, rect);
                }

                brush.Dispose();
            }
            else if (btnState == ButtonState.Pushed)
            {
                if (btnId == ButtonID.Up)
                {
                    start = new Point(0, 0);
                }
                else
                {
                    start = new Point(1, 1);
                }

                Brush brush = new SolidBrush(SkinCollection.SpinButtonColor.PressedBackColor);
                g.FillRectangle(brush, rect);
                using (Pen pen = new Pen(SkinCollection.SpinButtonColor.PressedBackColor))
                {
                    g.DrawRectangle(pen, rect);
                }

                brush.Dispose();
            }

            // Down buttons fall back to Down.png and up buttons to Up.png when the style has no
            // Office 2016 icon of its own.
            string icon = "Down.png";
            if (btnId == ButtonID.Down)
            {
                switch (this.VisualStyle)
                {
                    case GridVisualStyles.Office2016Black:
                        icon = "Office2016_black_down.png";
                        break;
                    case GridVisualStyles.Office2016Colorful:
                        icon = "Office2016_colorful_down.png";
                        break;
                    case GridVisualStyles.Office2016DarkGray:
                        icon = "Office2016_colorful_down.png";
                        break;
                    case GridVisualStyles.Office2016White:
                        icon = "Office2016_white_down.png";
                        break;
                }
            }
            else
            {
                icon = "Up.png";
                switch (this.VisualStyle)
                {
                    case GridVisualStyles.Office2016Black:
                        icon = "Office2016_black_up.png";
                        break;
                    case GridVisualStyles.Office2016Colorful:
                        icon = "Office2016_colorful_up.png";
                        break;
                    case GridVisualStyles.Office2016DarkGray:
                        icon = "Office2016_colorful_up.png";
                        break;
                    case GridVisualStyles.Office2016White:
                        icon = "Office2016_white_up.png";
                        break;
                }
            }

            // The arrow is painted last, on top of the background and border, using the offset
            // chosen above.
            GridMetroStyle.iconPainter.PaintIcon(g, rect, start, icon, Color.Red);
        }

        /// <summary>
        /// Draws the radio button as per button state.
        /// </summary>
        /// <param name="g">Graphics content of a Grid control.</param>
        /// <param name="rect">Drawing area for a radio button</param>
        /// <param name="state">State of a radio button.</param>
        public override void DrawRadioStyle(Graphics g, Rectangle rect, ButtonState state)
        {
            if (rect.Height == 0 || rect.Width == 0)
            {
                return;
            }

            // Any exception thrown while drawing is caught and ignored, so this method never
            // throws to its caller.
            try
            {
                System.Drawing.Drawing2D.SmoothingMode sMode = g.SmoothingMode;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // The area loses 2 logical units of width and 4 of height, converted to device
                // pixels for the current DPI. The circle diameter is that reduced height, capped
                // at 12 logical units. Where logical and device units are equal, a 16x20 area
                // becomes 14x16 and size is 12.
                rect.Width -= (int)DpiAware.LogicalToDeviceUnits(2.0F);
                rect.Height -= (int)DpiAware.LogicalToDeviceUnits(4.0F);
                int size = rect.Height;
                if (rect.Height > (int)DpiAware.LogicalToDeviceUnits(12.0F))
                {
                    size = (int)DpiAware.LogicalToDeviceUnits(12.0F);
                }

                Pen pen = new Pen(this.SkinCollection.RadiobuttonColor.RadioButtonColor);
                // ButtonState is a flags enum, so this bitwise test turns the outline grey
                // whenever Inactive is set, whatever other flags come with it.
                if ((state & ButtonState.Inactive) > 0)
                {
                    pen.Color = SystemColors.ControlDark;
                }

                // The circle is size by size and anchored at the rect's top-left corner; it is not
                // centred in rect.
                g.DrawEllipse(pen, rect.X, rect.Y, size, size);
                // The inner fill is white unless the scheme is Black or DarkGray, which use fixed
                // hex colors.
                Color color = Color.White;
                if (this.VisualStyle == GridVisualStyles.Office2016Black)
                {
                    color = ColorTranslator.FromHtml("#444444");
                }
                else if (this.visualStyle == GridVisualStyles.Office2016DarkGray)
                {
                    color = ColorTranslator.FromHtml("#808080");
                }

                Rectangle newRect = rect;
                System.Drawing.Drawing2D.LinearGradientBrush lgBrush;
                // Both gradient brushes run from the same color to the same color, so the fill is
                // uniform. If the reduced rect has zero width or height, the LinearGradientBrush
                // constructor throws and the catch absorbs it, leaving only the outline drawn.
                lgBrush = new System.Drawing.Drawing2D.LinearGradientBrush(newRect, color, color, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
                Pen newPen = new Pen(lgBrush);
                System.Drawing.Drawing2D.LinearGradientBrush lgGradient = new System.Drawing.Drawing2D.LinearGradientBrush(newRect, color, color, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
                g.FillEllipse(lgGradient, newRect.X, newRect.Y, size, size);
                if ((state & ButtonState.Checked) > 0)
                {
                    // Checked mark: the rect is pulled in by 3 pixels on each side, then a ring of
                    // size-6 is stroked at 1.8 px and a disk of size-5 is filled at the same
                    // corner. With size 12 that gives a 6-pixel ring and a 7-pixel dot. These
                    // insets are raw pixels, not DPI-scaled like the sizes above.
                    newRect.Inflate(-3, -3);
                    Pen checkPen = new Pen(this.SkinCollection.RadiobuttonColor.CheckedColor, 1.8f);
                    g.DrawEllipse(checkPen, newRect.X, newRect.Y, size - 6, size - 6);
                    Rectangle fillEllipse = new Rectangle(newRect.X, newRect.Y, size - 5, size - 5);
                    SolidBrush solidBrush = new SolidBrush(this.SkinCollection.RadiobuttonColor.CheckedColor);
                    // An inactive checked button fills its dot with ControlDarkDark but keeps the
                    // CheckedColor ring, because checkPen is not changed.
                    if ((state & ButtonState.Inactive) > 0)
                    {
                        solidBrush.Color = SystemColors.ControlDarkDark;
                    }

                    g.FillEllipse(solidBrush, fillEllipse);
                    solidBrush.Dispose();
                    checkPen.Dispose();
                }

                // Restores the caller's smoothing mode so later painting on the same Graphics is
                // not forced to anti-alias.
                g.SmoothingMode = sMode;
                pen.Dispose();
                newPen.Dispose();
                lgGradient.Dispose();
                lgBrush.Dispose();
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// GridOffice2016ThemeColors represents Office 2016 color combination.
    /// </summary>
    public class GridOffice2016ThemeColors : GridMetroColors
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GridOffice2016ThemeColors"/> class.
        /// </summary>
        public GridOffice2016ThemeColors()
            : base()
        {
        }
    }
}
