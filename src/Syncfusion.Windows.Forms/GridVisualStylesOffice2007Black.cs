/*
 * Paints grid cell parts (column headers, push buttons, combo-box and spin buttons, check boxes
 * and radio buttons) in one theme, and hands back the border, sort-icon and group-drop-area colors
 * that go with it. Each drawing method takes a Graphics and a target rectangle, returns at once
 * when that rectangle has zero width or height, and then branches on the isLegacyStyle flag fixed
 * at construction. In several methods the two branches hold identical code. Colors come from
 * Off2007Colors and Office2007Colors.Default, arrow glyphs come from one IconPaint object shared
 * by all instances, and check boxes and radio buttons take their outer border pen from
 * GetOffice2007BorderPen.
 */
namespace Syncfusion.Windows.Forms
{
	#region Using Directives
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	
	#endregion

	/// <summary>
	/// Implements IVisualStylesDrawing for a single GridVisualStyles value. Instances hold no
	/// mutable drawing state after construction, so one instance can serve any number of paint
	/// calls; only the static icon painter is shared across instances.
	/// </summary>
	public class GridVisualStylesOffice2007Black:Syncfusion.ComponentModel.Disposable, IVisualStylesDrawing
	{
		/// <summary>
		/// Style value given to the constructor; it is returned unchanged by VisualStyle and its
		/// ToString text becomes ThemeName.
		/// </summary>
		private GridVisualStyles visualStyle;
        /// <summary>
        /// Chooses between the two color sets in every method. It is false unless the two-argument
        /// constructor is used with true, and nothing changes it afterwards.
        /// </summary>
        private bool isLegacyStyle;
        /// <summary>
        /// Static, so every instance reuses the painter built by the first constructor call; it
        /// loads images from the shared base assembly's Images resource folder.
        /// </summary>
        private static Syncfusion.Drawing.IconPaint iconPainter;
	    /// <summary>
	    /// Cached once from visualStyle.ToString() so ThemeName does not rebuild the string on each
	    /// read.
	    /// </summary>
	    private string themeName;

		/// <summary>
		/// Builds the non-legacy variant, because isLegacyStyle keeps its default of false.
		/// </summary>
		public GridVisualStylesOffice2007Black(GridVisualStyles style)
		{
			visualStyle = style;
			themeName = style.ToString();
            // The painter is built only while the static field is still null, so later instances
            // skip the resource setup.
            if (iconPainter == null)
            {
                iconPainter = new Syncfusion.Drawing.IconPaint(SharedBaseAssembly.RootNamespace + ".Images.", SharedBaseAssembly.Assembly);
            }
		}

        /// <summary>
        /// Same setup as the single-argument constructor, but it also records whether the legacy
        /// color set should be used.
        /// </summary>
        public GridVisualStylesOffice2007Black(GridVisualStyles style, bool legacyStyle)
        {
            visualStyle = style;
            themeName = style.ToString();
            this.isLegacyStyle = legacyStyle;
            if (iconPainter == null)
            {
                iconPainter = new Syncfusion.Drawing.IconPaint(SharedBaseAssembly.RootNamespace + ".Images.", SharedBaseAssembly.Assembly);
            }
        }

        #region IVisualStylesDrawing

        /// <summary>
        /// Fills a header cell's background for Normal, Pressed or any other state (treated as
        /// hover). The legacy branch fills the whole rectangle with one gradient. The non-legacy
        /// branch first fills the whole rectangle white and then paints a 12-stop gradient one
        /// pixel inside, which leaves a one-pixel white edge. For a 100x20 rectangle at (0,0) the
        /// inner fill is (1,1,98,18).
        /// </summary>
        public void DrawHeaderStyle(Graphics g, Rectangle rect, ThemedHeaderDrawing.HeaderState state)
        {
            if (isLegacyStyle)
            {
                // Twelve positions are declared, so any Colors array assigned to this blend must
                // also hold twelve entries before the brush will accept it as InterpolationColors.
                ColorBlend blend = new ColorBlend(12);
                blend.Positions = new float[] { 0f, 0.1f, 0.15f, 0.2f, 0.25f, 0.45f, 0.54f, 0.65f, 0.75f, 0.8f, 0.9f, 1f };
                // LinearGradientBrush rejects a rectangle with zero width or height, so this test
                // has to come before any brush is created.
                if (rect.Height == 0 || rect.Width == 0)
                {
                    return;
                }
                LinearGradientBrush brush;
                // Normal uses a plain two-color vertical gradient from (248,248,248) at the top to
                // (223,223,223) at the bottom, with no blend.
                if (state == ThemedHeaderDrawing.HeaderState.Normal)
                {
                    brush = new LinearGradientBrush(rect, Color.FromArgb(248, 248, 248), Color.FromArgb(223, 223, 223), LinearGradientMode.Vertical);
                    g.FillRectangle(brush, rect);
                    brush.Dispose();
                }
                else if (state == ThemedHeaderDrawing.HeaderState.Pressed)
                {
                    // The Orange and Firebrick end colors passed next are replaced once
                    // InterpolationColors is set, so the Off2007Colors.MouseDownColor stops decide
                    // the look.
                    blend.Colors = Off2007Colors.MouseDownColor;
                    LinearGradientBrush brush2 = new LinearGradientBrush(rect, Color.Orange, Color.Firebrick, LinearGradientMode.Vertical);
                    brush2.InterpolationColors = blend;
                    g.FillRectangle(brush2, rect);
                    brush2.Dispose();
                }
                else
                {
                    // Every state other than Normal and Pressed lands here and gets the hover
                    // blend from Off2007Colors.MouseHOverColor.
                    blend.Colors = Off2007Colors.MouseHOverColor;
                    LinearGradientBrush brush3 = new LinearGradientBrush(rect, Color.FromArgb(0xff, 0xfe, 0xe4), Color.FromArgb(0xff, 230, 0x9f), LinearGradientMode.Vertical);
                    brush3.InterpolationColors = blend;
                    g.FillRectangle(brush3, rect);
                    brush3.Dispose();
                    return;
                }
                return;
            }
            // Non-legacy path. Each state paints twice: a white base over the full rectangle, then
            // the blended gradient in a rectangle shrunk by one pixel on every side.
            ColorBlend blend2 = new ColorBlend(12);
            blend2.Positions = new float[] { 0f, 0.1f, 0.15f, 0.2f, 0.25f, 0.45f, 0.54f, 0.65f, 0.75f, 0.8f, 0.9f, 1f };
            if (rect.Height == 0 || rect.Width == 0)
            {
                return;
            }
            if (state == ThemedHeaderDrawing.HeaderState.Normal)
            {
                // Both end colors are white, so the first FillRectangle lays down solid white. The
                // same brush is then reused with InterpolationColors for the inset fill.
                LinearGradientBrush brush4 = new LinearGradientBrush(rect, Color.FromArgb(0xff, 0xff, 0xff), Color.FromArgb(0xff, 0xff, 0xff), LinearGradientMode.Vertical);
                g.FillRectangle(brush4, rect);
                // Twelve grays stepping from (0xe9) down to (0xdf), one per blend position, giving
                // a gentle top-to-bottom darkening.
                blend2.Colors = new Color[] { Color.FromArgb(0xe9, 0xe9, 0xe9), Color.FromArgb(0xe9, 0xe9, 0xe9), Color.FromArgb(0xe8, 0xe8, 0xe8), Color.FromArgb(0xe7, 0xe7, 0xe7), Color.FromArgb(230, 230, 230), Color.FromArgb(0xe5, 0xe5, 0xe5), Color.FromArgb(0xe4, 0xe4, 0xe4), Color.FromArgb(0xe3, 0xe3, 0xe3), Color.FromArgb(0xe2, 0xe2, 0xe2), Color.FromArgb(0xe1, 0xe1, 0xe1), Color.FromArgb(0xe0, 0xe0, 0xe0), Color.FromArgb(0xdf, 0xdf, 0xdf) };
                brush4.InterpolationColors = blend2;
                g.FillRectangle(brush4, new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2));
                brush4.Dispose();
            }
            else if (state == ThemedHeaderDrawing.HeaderState.Pressed)
            {
                blend2.Colors = Off2007Colors.MouseDownColor;
                LinearGradientBrush brush5 = new LinearGradientBrush(rect, Color.FromArgb(0xff, 0xff, 0xff), Color.FromArgb(0xff, 0xff, 0xff), LinearGradientMode.Vertical);
                g.FillRectangle(brush5, rect);
                // This array replaces the MouseDownColor assignment above before the brush reads
                // it. The first stop is the pale (0xff,0xf4,200) and the other eleven are all
                // (0xf7,0xce,0x72), so only the top edge is lighter.
                blend2.Colors = new Color[] { Color.FromArgb(0xff, 0xf4, 200), Color.FromArgb(0xf7, 0xce, 0x72), Color.FromArgb(0xf7, 0xce, 0x72), Color.FromArgb(0xf7, 0xce, 0x72), Color.FromArgb(0xf7, 0xce, 0x72), Color.FromArgb(0xf7, 0xce, 0x72), Color.FromArgb(0xf7, 0xce, 0x72), Color.FromArgb(0xf7, 0xce, 0x72), Color.FromArgb(0xf7, 0xce, 0x72), Color.FromArgb(0xf7, 0xce, 0x72), Color.FromArgb(0xf7, 0xce, 0x72), Color.FromArgb(0xf7, 0xce, 0x72) };
                brush5.InterpolationColors = blend2;
                g.FillRectangle(brush5, new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2));
                brush5.Dispose();
            }
            else
            {
                blend2.Colors = Off2007Colors.MouseHOverColor;
                LinearGradientBrush brush6 = new LinearGradientBrush(rect, Color.FromArgb(0xff, 0xff, 0xff), Color.FromArgb(0xff, 0xff, 0xff), LinearGradientMode.Vertical);
                g.FillRectangle(brush6, rect);
                // Replaces the MouseHOverColor assignment above. It is pale at both ends,
                // (0xff,0xf4,200), with (0xff,0xed,0x9f) through the middle, so the hover fill is
                // lighter at its top and bottom edges.
                blend2.Colors = new Color[] { Color.FromArgb(0xff, 0xf4, 200), Color.FromArgb(0xff, 0xf4, 0xcd), Color.FromArgb(0xff, 0xed, 0x9f), Color.FromArgb(0xff, 0xed, 0x9f), Color.FromArgb(0xff, 0xed, 0x9f), Color.FromArgb(0xff, 0xed, 0x9f), Color.FromArgb(0xff, 0xed, 0x9f), Color.FromArgb(0xff, 0xed, 0x9f), Color.FromArgb(0xff, 0xed, 0x9f), Color.FromArgb(0xff, 0xed, 0x9f), Color.FromArgb(0xff, 0xed, 0x9f), Color.FromArgb(0xff, 0xf4, 200) };
                brush6.InterpolationColors = blend2;
                g.FillRectangle(brush6, new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2));
                brush6.Dispose();
            }
        }

        /// <summary>
        /// Always returns true and always fills all four outputs. The two styles differ only in the
        /// bottom and right border color: (0xb6) gray for legacy, (0x3b) gray otherwise. Both share
        /// the same interior first and last colors.
        /// </summary>
        public bool GetHeaderBorderColors(out Color clrBottom, out Color clrRight, out Color clrInteriorFirst, out Color clrInteriorLast)
        {
            if (isLegacyStyle)
            {
                clrBottom = Color.FromArgb(0xb6, 0xb6, 0xb6);
                clrRight = Color.FromArgb(0xb6, 0xb6, 0xb6);
                clrInteriorFirst = Color.FromArgb(0xdf, 0xdf, 0xdf);
                clrInteriorLast = Color.FromArgb(0xf8, 0xf8, 0xf8);
                return true;
            }
            clrBottom = Color.FromArgb(0x3b, 0x3b, 0x3b);
            clrRight = Color.FromArgb(0x3b, 0x3b, 0x3b);
            clrInteriorFirst = Color.FromArgb(0xdf, 0xdf, 0xdf);
            clrInteriorLast = Color.FromArgb(0xf8, 0xf8, 0xf8);
            return true;
        }

        /// <summary>
        /// Creates a new brush and pen of one color each call and keeps no reference to them, so
        /// disposing both is left to the caller.
        /// </summary>
        public void GetSortIconBrush(out Brush brush, out Pen pen)
        {
            if (isLegacyStyle)
            {
                brush = new SolidBrush(Color.FromArgb(0xb6, 0xb6, 0xb6));
                pen = new Pen(Color.FromArgb(0xb6, 0xb6, 0xb6));
            }
            else
            {
                brush = new SolidBrush(Color.FromArgb(0x91, 0x99, 0xa4));
                pen = new Pen(Color.FromArgb(0x91, 0x99, 0xa4));
            }
        }

        /// <summary>
        /// Always returns true. The legacy set uses a (240,241,242) background with (0xb6) gray
        /// borders, and the non-legacy set uses (0xe3) gray with (0x3b) gray borders.
        /// </summary>
        public bool GetGroupDropAreaColors(out Color backColor, out Color headerBorderTop, out Color headerBorderLeft)
        {
            if (isLegacyStyle)
            {
                backColor = Color.FromArgb(240, 241, 242);
                headerBorderTop = Color.FromArgb(0xb6, 0xb6, 0xb6);
                headerBorderLeft = Color.FromArgb(0xb6, 0xb6, 0xb6);
                return true;
            }
            backColor = Color.FromArgb(0xe3, 0xe3, 0xe3);
            headerBorderTop = Color.FromArgb(0x3b, 0x3b, 0x3b);
            headerBorderLeft = Color.FromArgb(0x3b, 0x3b, 0x3b);
            return true;
        }

        /// <summary>
        /// Both branches are identical. ButtonState is compared by equality, not as flags, so Flat,
        /// Normal and Pushed each pick one palette (black, hover and clicked respectively). Any
        /// other value, including combined flags, draws nothing.
        /// </summary>
        public void DrawPushButtonStyle(Graphics g, Rectangle rect, ButtonState state)
        {
            if (isLegacyStyle)
            {
                if ((rect.Height == 0) || (rect.Width == 0))
                {
                    return;
                }
                if (state == ButtonState.Flat)
                {
                    // Inflate(-1,-1) is applied to the local copy of the struct, so the gradient
                    // sits one pixel inside the caller's rectangle: a 20x16 rectangle at (0,0)
                    // becomes (1,1,18,14).
                    rect.Inflate(-1, -1);
                    Syncfusion.Drawing.DrawingUtils.PaintButtonGradient(g, rect, Off2007Colors.BorderBlack, Off2007Colors.TopFirstBlack, Off2007Colors.TopLastBlack, Off2007Colors.BottomFirstBlack, Off2007Colors.BottomLastBlack, Off2007Colors.BottomLineBlack);
                }
                else if (state == ButtonState.Normal)
                {
                    rect.Inflate(-1, -1);
                    Syncfusion.Drawing.DrawingUtils.PaintButtonGradient(g, rect, Off2007Colors.BorderHover, Off2007Colors.TopFirstHoverColor, Off2007Colors.TopLastHoverColor, Off2007Colors.BottomFirstHoverColor, Off2007Colors.BottomLastHoverColor, Off2007Colors.BottomLineHoverColor);
                }
                else if (state == ButtonState.Pushed)
                {
                    rect.Inflate(-1, -1);
                    Syncfusion.Drawing.DrawingUtils.PaintButtonGradient(g, rect, Off2007Colors.BorderClicked, Off2007Colors.TopFirstClickedColor, Off2007Colors.TopLastClickedColor, Off2007Colors.BottomFirstClickedColor, Off2007Colors.BottomLastClickedColor, Off2007Colors.BottomLineClickedColor);
                }
            }
            else
            {
                if ((rect.Height == 0) || (rect.Width == 0))
                {
                    return;
                }
                if (state == ButtonState.Flat)
                {
                    rect.Inflate(-1, -1);
                    Syncfusion.Drawing.DrawingUtils.PaintButtonGradient(g, rect, Off2007Colors.BorderBlack, Off2007Colors.TopFirstBlack, Off2007Colors.TopLastBlack, Off2007Colors.BottomFirstBlack, Off2007Colors.BottomLastBlack, Off2007Colors.BottomLineBlack);
                }
                else if (state == ButtonState.Normal)
                {
                    rect.Inflate(-1, -1);
                    Syncfusion.Drawing.DrawingUtils.PaintButtonGradient(g, rect, Off2007Colors.BorderHover, Off2007Colors.TopFirstHoverColor, Off2007Colors.TopLastHoverColor, Off2007Colors.BottomFirstHoverColor, Off2007Colors.BottomLastHoverColor, Off2007Colors.BottomLineHoverColor);
                }
                else if (state == ButtonState.Pushed)
                {
                    rect.Inflate(-1, -1);
                    Syncfusion.Drawing.DrawingUtils.PaintButtonGradient(g, rect, Off2007Colors.BorderClicked, Off2007Colors.TopFirstClickedColor, Off2007Colors.TopLastClickedColor, Off2007Colors.BottomFirstClickedColor, Off2007Colors.BottomLastClickedColor, Off2007Colors.BottomLineClickedColor);
                }
            }
        }

        /// <summary>
        /// Both branches are identical. Normal fills the inset rectangle with the caller's clrBack,
        /// Hot and Pressed paint the hover or clicked gradient, and every other state paints no
        /// background. The down-arrow icon is painted in all non-empty cases.
        /// </summary>
        public void DrawComboBoxStyle(Graphics g, Rectangle rect, ThemedComboBoxDrawing.DropDownState state, Color clrBack)
        {
            if (isLegacyStyle)
            {
                // Zero offset, so the arrow is not shifted for any state, unlike the spin button.
                Point p = Point.Empty;
                if ((rect.Height == 0) || (rect.Width == 0))
                {
                    return;
                }
                if (state == ThemedComboBoxDrawing.DropDownState.Normal)
                {
                    rect.Inflate(-1, -1);
                    Brush backBrush = new SolidBrush(clrBack);
                    g.FillRectangle(backBrush, rect);
                    backBrush.Dispose();
                }
                else if (state == ThemedComboBoxDrawing.DropDownState.Hot)
                {
                    rect.Inflate(-1, -1);
                    Syncfusion.Drawing.DrawingUtils.PaintButtonGradient(g, rect, Off2007Colors.BorderHover, Off2007Colors.TopFirstHoverColor, Off2007Colors.TopLastHoverColor, Off2007Colors.BottomFirstHoverColor, Off2007Colors.BottomLastHoverColor, Off2007Colors.BottomLineHoverColor);
                }
                else if (state == ThemedComboBoxDrawing.DropDownState.Pressed)
                {
                    rect.Inflate(-1, -1);
                    Syncfusion.Drawing.DrawingUtils.PaintButtonGradient(g, rect, Off2007Colors.BorderClicked, Off2007Colors.TopFirstClickedColor, Off2007Colors.TopLastClickedColor, Off2007Colors.BottomFirstClickedColor, Off2007Colors.BottomLastClickedColor, Off2007Colors.BottomLineClickedColor);
                }
                // The icon is drawn into rect after any Inflate above. In Normal, Hot and Pressed
                // it is therefore centred on the inset area; in other states it uses the full
                // rectangle.
                string iconName = "Down.png";
                iconPainter.PaintIcon(g, rect, p, iconName, Color.RoyalBlue);
            }
            else
            {
                Point p = Point.Empty;
                if ((rect.Height == 0) || (rect.Width == 0))
                {
                    return;
                }
                if (state == ThemedComboBoxDrawing.DropDownState.Normal)
                {
                    rect.Inflate(-1, -1);
                    Brush backBrush = new SolidBrush(clrBack);
                    g.FillRectangle(backBrush, rect);
                    backBrush.Dispose();
                }
                else if (state == ThemedComboBoxDrawing.DropDownState.Hot)
                {
                    rect.Inflate(-1, -1);
                    Syncfusion.Drawing.DrawingUtils.PaintButtonGradient(g, rect, Off2007Colors.BorderHover, Off2007Colors.TopFirstHoverColor, Off2007Colors.TopLastHoverColor, Off2007Colors.BottomFirstHoverColor, Off2007Colors.BottomLastHoverColor, Off2007Colors.BottomLineHoverColor);
                }
                else if (state == ThemedComboBoxDrawing.DropDownState.Pressed)
                {
                    rect.Inflate(-1, -1);
                    Syncfusion.Drawing.DrawingUtils.PaintButtonGradient(g, rect, Off2007Colors.BorderClicked, Off2007Colors.TopFirstClickedColor, Off2007Colors.TopLastClickedColor, Off2007Colors.BottomFirstClickedColor, Off2007Colors.BottomLastClickedColor, Off2007Colors.BottomLineClickedColor);
                }
                string iconName = "Down.png";
                iconPainter.PaintIcon(g, rect, p, iconName, Color.RoyalBlue);
            }
        }

        /// <summary>
        /// Both branches are identical. The background follows btnState by equality (Flat fills
        /// with clrBack, Normal uses the hover gradient, Pushed uses the clicked gradient) on the
        /// full rectangle with no inset. The Up or Down arrow is then painted with an offset that
        /// moves it one pixel down and right when pushed.
        /// </summary>
        public void DrawSpinButtonStyle(Graphics g, Rectangle rect, ButtonID btnId, ButtonState btnState, Color clrBack)
        {
            if (isLegacyStyle)
            {
                Point p = Point.Empty;
                // Up arrows start one pixel up and left. For Up, the offset goes from (-1,-1) to
                // (0,0) when pushed; for Down, it goes from (0,0) to (1,1). Either way the press
                // moves the glyph by +1,+1.
                if (btnId == ButtonID.Up)
                {
                    p = new Point(-1, -1);
                }
                // The offset is prepared before this test, but nothing is drawn for a zero-sized
                // rectangle.
                if ((rect.Height == 0) || (rect.Width == 0))
                {
                    return;
                }
                if (btnState == ButtonState.Flat)
                {
                    Brush backBrush = new SolidBrush(clrBack);
                    g.FillRectangle(backBrush, rect);
                    backBrush.Dispose();
                }
                else if (btnState == ButtonState.Normal)
                {
                    Syncfusion.Drawing.DrawingUtils.PaintButtonGradient(g, rect, Off2007Colors.BorderHover, Off2007Colors.TopFirstHoverColor, Off2007Colors.TopLastHoverColor, Off2007Colors.BottomFirstHoverColor, Off2007Colors.BottomLastHoverColor, Off2007Colors.BottomLineHoverColor);
                }
                else if (btnState == ButtonState.Pushed)
                {
                    if (btnId == ButtonID.Up)
                    {
                        p = new Point(0, 0);
                    }
                    else
                    {
                        p = new Point(1, 1);
                    }
                    Syncfusion.Drawing.DrawingUtils.PaintButtonGradient(g, rect, Off2007Colors.BorderClicked, Off2007Colors.TopFirstClickedColor, Off2007Colors.TopLastClickedColor, Off2007Colors.BottomFirstClickedColor, Off2007Colors.BottomLastClickedColor, Off2007Colors.BottomLineClickedColor);
                }
                string iconName;
                // Every ButtonID other than Down, not only Up, gets the up arrow.
                if (btnId == ButtonID.Down)
                {
                    iconName = "Down.png";
                }
                else
                {
                    iconName = "Up.png";
                }
                iconPainter.PaintIcon(g, rect, p, iconName, Color.RoyalBlue);
            }
            else
            {
                Point p = Point.Empty;
                if (btnId == ButtonID.Up)
                {
                    p = new Point(-1, -1);
                }
                if ((rect.Height == 0) || (rect.Width == 0))
                {
                    return;
                }
                if (btnState == ButtonState.Flat)
                {
                    Brush backBrush = new SolidBrush(clrBack);
                    g.FillRectangle(backBrush, rect);
                    backBrush.Dispose();
                }
                else if (btnState == ButtonState.Normal)
                {
                    Syncfusion.Drawing.DrawingUtils.PaintButtonGradient(g, rect, Off2007Colors.BorderHover, Off2007Colors.TopFirstHoverColor, Off2007Colors.TopLastHoverColor, Off2007Colors.BottomFirstHoverColor, Off2007Colors.BottomLastHoverColor, Off2007Colors.BottomLineHoverColor);
                }
                else if (btnState == ButtonState.Pushed)
                {
                    if (btnId == ButtonID.Up)
                    {
                        p = new Point(0, 0);
                    }
                    else
                    {
                        p = new Point(1, 1);
                    }
                    Syncfusion.Drawing.DrawingUtils.PaintButtonGradient(g, rect, Off2007Colors.BorderClicked, Off2007Colors.TopFirstClickedColor, Off2007Colors.TopLastClickedColor, Off2007Colors.BottomFirstClickedColor, Off2007Colors.BottomLastClickedColor, Off2007Colors.BottomLineClickedColor);
                }
                string iconName;
                if (btnId == ButtonID.Down)
                {
                    iconName = "Down.png";
                }
                else
                {
                    iconName = "Up.png";
                }
                iconPainter.PaintIcon(g, rect, p, iconName, Color.RoyalBlue);
            }
        }

        /// <summary>
        /// Forwards with intermediate set to false, so only the checked mark and the mixed-state
        /// fill can appear.
        /// </summary>
        public void DrawCheckBoxStyle(Graphics g, Rectangle rect, ButtonState state, bool mixedState)
        {
            DrawCheckBoxStyle(g, rect, state, mixedState, false);
        }
        /// <summary>
        /// Draws a check box in five layers: the outer border, an inner gradient border, an inner
        /// gradient fill, and then, depending on state flags, a check mark, a solid intermediate
        /// block and a mixed-state fill. State is tested as flags with priority Inactive, then
        /// Flat, then Pushed, then normal. The non-legacy branch differs only in the check pen: a
        /// fixed 2-pixel width and no separate inactive color.
        /// </summary>
        public void DrawCheckBoxStyle(Graphics g, Rectangle rect, ButtonState state, bool mixedState, bool intermediate)
        {
            if (isLegacyStyle)
            {
                if (((rect.Height == 0) || (rect.Width == 0)))
                {
                    return;
                }
                // Any exception raised while drawing is caught and ignored, and the method simply
                // returns with whatever had been painted so far.
                try
                {
                    // The outer border is drawn with Width-1 and Height-1 because DrawRectangle
                    // covers one extra pixel. A 13x13 box at (0,0) is outlined from (0,0) to
                    // (12,12).
                    Pen pn = GetOffice2007BorderPen(state);
                    g.DrawRectangle(pn, rect.X, rect.Y, (rect.Width - 1), (rect.Height - 1));
                    Color clrInner;
                    Color clrOuter;
                    if ((state & ButtonState.Inactive) != 0)
                    {
                        clrInner = Off2007Colors.CheckBoxInnerBorderInactive;
                        clrOuter = Off2007Colors.CheckBoxFillInactive;
                    }
                    else if ((state & ButtonState.Flat) != 0)
                    {
                        clrInner = Off2007Colors.CheckBoxInnerBorderColorHot;
                        clrOuter = Off2007Colors.CheckBoxFillColorHot;
                    }
                    else if ((state & ButtonState.Pushed) != 0)
                    {
                        clrInner = Off2007Colors.CheckBoxPushedBorderColor;
                        clrOuter = Off2007Colors.CheckBoxPushedFillColor;
                    }
                    else
                    {
                        clrInner = Office2007Colors.Default.DataTimePickerCheckBoxInnerRectBorderNormalColor;
                        clrOuter = Office2007Colors.Default.DataTimePickerCheckBoxInnerRectFillNormalColor;
                    }
                    Rectangle tmpRect = rect;
                    // Both gradients are sized to the full rectangle before tmpRect shrinks, so
                    // the inner border and fill each show only part of a diagonal ramp from the
                    // state color to white.
                    LinearGradientBrush br = new LinearGradientBrush(tmpRect, clrInner, Color.White, LinearGradientMode.ForwardDiagonal);
                    Pen pen = new Pen(br);
                    LinearGradientBrush fillBr = new LinearGradientBrush(tmpRect, clrOuter, Color.White, LinearGradientMode.ForwardDiagonal);
                    // Geometry for a 13x13 box at (0,0): Inflate(-2,-2) gives (2,2,9,9), and the
                    // decrements give (2,2,8,8) for the inner border. The next Inflate(-1,-1)
                    // gives (3,3,6,6), and the increments give (3,3,7,7) for the fill.
                    tmpRect.Inflate(-2, -2);
                    tmpRect.Width--;
                    tmpRect.Height--;
                    g.DrawRectangle(pen, tmpRect);
                    // The width and height are grown back after shrinking so the fill reaches the
                    // pixel just inside the inner border's right and bottom lines.
                    tmpRect.Inflate(-1, -1);
                    tmpRect.Width++;
                    tmpRect.Height++;
                    g.FillRectangle(fillBr, tmpRect);
                    // The tick is three points within the filled area. For the (3,3,7,7) fill they
                    // are (3,6), (5,8) and (9,2); the last one sits one pixel above and to the
                    // left of the fill's top-right corner.
                    if ((state & ButtonState.Checked) != 0)
                    {
                        Pen checkPen = new Pen(Off2007Colors.checkColor, Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(2.0f));
                        if ((state & ButtonState.Inactive) != 0)
                        {
                            // Inactive boxes use the system dark control color for the tick
                            // instead of Off2007Colors.checkColor.
                            checkPen = new Pen(SystemColors.ControlDarkDark, Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(2.0f));
                        }
                        Point[] pts = new Point[] { new Point(tmpRect.X, tmpRect.Y + (tmpRect.Height / 2)), new Point((tmpRect.X + (tmpRect.Width / 2)) - 1, tmpRect.Bottom - 2), new Point(tmpRect.Right - 1, tmpRect.Top - 1) };
                        // Antialiasing is turned on only for the tick, and the caller's previous
                        // smoothing mode is restored right after.
                        SmoothingMode mode = g.SmoothingMode;
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        g.DrawLines(checkPen, pts);
                        g.SmoothingMode = mode;
                        checkPen.Dispose();
                    }
                    // The intermediate block covers the tick and fill with a solid square and a
                    // frame one pixel outside tmpRect.
                    if (intermediate)
                    {
                        SolidBrush fillB = new SolidBrush(SystemColors.ControlDarkDark);
                        Pen p = new Pen(SystemColors.ControlDarkDark);
                        g.DrawRectangle(p, tmpRect.X - 1, tmpRect.Y - 1, tmpRect.Width + 1, tmpRect.Height + 1);
                        g.FillRectangle(fillB, tmpRect);
                        p.Dispose();
                        fillB.Dispose();
                    }
                    // The mixed-state gradient is painted last, so it covers the tick and the
                    // intermediate block. Inactive boxes never receive it.
                    if (mixedState && (state & ButtonState.Inactive) == 0)
                    {
                        LinearGradientBrush mixedFillBr = new LinearGradientBrush(tmpRect, Color.FromArgb(0x7b, 0xcb, 0xe7), Color.FromArgb(0x21, 0x59, 140), LinearGradientMode.Vertical);
                        Pen mixedP = new Pen(Color.FromArgb(0x29, 0x61, 140));
                        g.DrawRectangle(mixedP, tmpRect.X - 1, tmpRect.Y - 1, tmpRect.Width + 1, tmpRect.Height + 1);
                        g.FillRectangle(mixedFillBr, tmpRect);
                        mixedP.Dispose();
                        mixedFillBr.Dispose();
                    }
                    pn.Dispose();
                    pen.Dispose();
                    fillBr.Dispose();
                    br.Dispose();
                }
                catch
                {
                }
            }
            else
            {
                if (((rect.Height == 0) || (rect.Width == 0)))
                {
                    return;
                }
                try
                {
                    Pen pn = GetOffice2007BorderPen(state);
                    g.DrawRectangle(pn, rect.X, rect.Y, (rect.Width - 1), (rect.Height - 1));
                    Color clrInner;
                    Color clrOuter;
                    if ((state & ButtonState.Inactive) != 0)
                    {
                        clrInner = Off2007Colors.CheckBoxInnerBorderInactive;
                        clrOuter = Off2007Colors.CheckBoxFillInactive;
                    }
                    else if ((state & ButtonState.Flat) != 0)
                    {
                        clrInner = Off2007Colors.CheckBoxInnerBorderColorHot;
                        clrOuter = Off2007Colors.CheckBoxFillColorHot;
                    }
                    else if ((state & ButtonState.Pushed) != 0)
                    {
                        clrInner = Off2007Colors.CheckBoxPushedBorderColor;
                        clrOuter = Off2007Colors.CheckBoxPushedFillColor;
                    }
                    else
                    {
                        clrInner = Office2007Colors.Default.DataTimePickerCheckBoxInnerRectBorderNormalColor;
                        clrOuter = Office2007Colors.Default.DataTimePickerCheckBoxInnerRectFillNormalColor;
                    }
                    Rectangle tmpRect = rect;
                    LinearGradientBrush br = new LinearGradientBrush(tmpRect, clrInner, Color.White, LinearGradientMode.ForwardDiagonal);
                    Pen pen = new Pen(br);
                    LinearGradientBrush fillBr = new LinearGradientBrush(tmpRect, clrOuter, Color.White, LinearGradientMode.ForwardDiagonal);
                    tmpRect.Inflate(-2, -2);
                    tmpRect.Width--;
                    tmpRect.Height--;
                    g.DrawRectangle(pen, tmpRect);
                    tmpRect.Inflate(-1, -1);
                    tmpRect.Width++;
                    tmpRect.Height++;
                    g.FillRectangle(fillBr, tmpRect);
                    // Non-legacy tick: a fixed 2-pixel pen in checkColor for every state, with no
                    // DPI scaling and no inactive color.
                    if ((state & ButtonState.Checked) != 0)
                    {
                        Pen checkPen = new Pen(Off2007Colors.checkColor, 2f);
                        Point[] pts = new Point[] { new Point(tmpRect.X, tmpRect.Y + (tmpRect.Height / 2)), new Point((tmpRect.X + (tmpRect.Width / 2)) - 1, tmpRect.Bottom - 2), new Point(tmpRect.Right - 1, tmpRect.Top - 1) };
                        SmoothingMode mode = g.SmoothingMode;
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        g.DrawLines(checkPen, pts);
                        g.SmoothingMode = mode;
                        checkPen.Dispose();
                    }
                    if (intermediate)
                    {
                        SolidBrush fillB = new SolidBrush(SystemColors.ControlDarkDark);
                        Pen p = new Pen(SystemColors.ControlDarkDark);
                        g.DrawRectangle(p, tmpRect.X - 1, tmpRect.Y - 1, tmpRect.Width + 1, tmpRect.Height + 1);
                        g.FillRectangle(fillB, tmpRect);
                        p.Dispose();
                        fillB.Dispose();
                    }
                    if (mixedState && (state & ButtonState.Inactive) == 0)
                    {
                        LinearGradientBrush mixedFillBr = new LinearGradientBrush(tmpRect, Color.FromArgb(0x7b, 0xcb, 0xe7), Color.FromArgb(0x21, 0x59, 140), LinearGradientMode.Vertical);
                        Pen mixedP = new Pen(Color.FromArgb(0x29, 0x61, 140));
                        g.DrawRectangle(mixedP, tmpRect.X - 1, tmpRect.Y - 1, tmpRect.Width + 1, tmpRect.Height + 1);
                        g.FillRectangle(mixedFillBr, tmpRect);
                        mixedP.Dispose();
                        mixedFillBr.Dispose();
                    }
                    pn.Dispose();
                    pen.Dispose();
                    fillBr.Dispose();
                    br.Dispose();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Draws a radio button as concentric circles inside a square whose side is capped at 12
        /// logical units. The steps are an outer ring with the border pen, an inner gradient ring,
        /// a gradient fill, and, when checked, a dark ring with a gradient dot. Fill colors give
        /// Pushed priority over Flat; Inactive has no fill color of its own, although the border
        /// pen still reacts to it. Both branches are identical.
        /// </summary>
        public void DrawRadioStyle(Graphics g, Rectangle rect, ButtonState state)
        {
            if (isLegacyStyle)
            {
                if ((rect.Height == 0) || (rect.Width == 0))
                {
                    return;
                }
                try
                {
                    // Captured before any drawing so it can be restored at the end. If an
                    // exception is thrown, the catch skips that restore and the antialias mode
                    // stays set.
                    SmoothingMode mode = g.SmoothingMode;
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    // The rectangle is trimmed by 2 logical units in width and 4 in height before
                    // sizing. The ellipse diameter min then comes from the trimmed height only.
                    rect.Width -= (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(2f);
                    rect.Height -= (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(4f);
                    // Example where LogicalToDeviceUnits leaves values unscaled: a 20x20 rect at
                    // (0,0) trims to 18x16, and since 16 is over 12, min becomes 12 and the outer
                    // circle is 12x12 at (0,0). A 14-high rect trims to 10 and keeps min at 10.
                    int min = rect.Height;
                    if (rect.Height > (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(12.0f))
                    {
                        min = (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(12.0f);
                    }
                    Pen pn = GetOffice2007BorderPen(state);
                    g.DrawEllipse(pn, rect.X, rect.Y, min, min);
                    Color clrInner;
                    Color clrOuter;
                    if ((state & ButtonState.Pushed) != 0)
                    {
                        clrInner = Off2007Colors.CheckBoxPushedBorderColor;
                        clrOuter = Off2007Colors.CheckBoxPushedFillColor;
                    }
                    else if ((state & ButtonState.Flat) != 0)
                    {
                        clrInner = Off2007Colors.CheckBoxInnerBorderColorHot;
                        clrOuter = Off2007Colors.CheckBoxFillColorHot;
                    }
                    else
                    {
                        clrInner = Office2007Colors.Default.DataTimePickerCheckBoxInnerRectBorderNormalColor;
                        clrOuter = Office2007Colors.Default.DataTimePickerCheckBoxInnerRectFillNormalColor;
                    }
                    Rectangle tmpRect = rect;
                    LinearGradientBrush br = new LinearGradientBrush(tmpRect, clrInner, Color.White, LinearGradientMode.ForwardDiagonal);
                    Pen pen = new Pen(br);
                    LinearGradientBrush fillBr = new LinearGradientBrush(tmpRect, clrOuter, Color.White, LinearGradientMode.ForwardDiagonal);
                    // Continuing the 20x20 example: tmpRect (0,0,18,16) shrinks to (2,2,14,12) and
                    // then to (2,2,13,11). Only its corner is used, and the inner ring is min-4 =
                    // 8 across at (2,2).
                    tmpRect.Inflate(-(int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(2f), -(int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(2f));
                    tmpRect.Width--;
                    tmpRect.Height--;
                    g.DrawEllipse(pen, tmpRect.X, tmpRect.Y, min - (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(4f), min - (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(4f));
                    // Then (3,3,11,9) grows to (3,3,12,10), and the fill circle is min-5 = 7
                    // across at (3,3). The ellipse sizes come from min, not from tmpRect, so they
                    // stay round even when the rectangle is not square.
                    tmpRect.Inflate(-(int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(1f), -(int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(1f));
                    tmpRect.Width++;
                    tmpRect.Height++;
                    g.FillEllipse(fillBr, tmpRect.X, tmpRect.Y, min - (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(5f), min - (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(5f));
                    // For a checked radio: the dark ring is min-6 = 6 across at (3,3), and tmpRect
                    // moves in to (4,4). The dot is then min-8 = 4 across at (4,4) and filled with
                    // a diagonal blue gradient.
                    if ((state & ButtonState.Checked) != 0)
                    {
                        tmpRect.Width--;
                        tmpRect.Height--;
                        // This ring's 1.8 width is fixed and not converted with
                        // LogicalToDeviceUnits, unlike the offsets around it.
                        Pen p = new Pen(Color.FromArgb(30, 0x4b, 0x69), 1.8f);
                        g.DrawEllipse(p, tmpRect.X, tmpRect.Y, min - (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(6f), min - (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(6f));
                        tmpRect.Inflate(-(int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(1f), -(int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(1f));
                        Rectangle actCheckRect = new Rectangle(tmpRect.X, tmpRect.Y, min - (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(8f), min - (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(8f));
                        LinearGradientBrush checkFillBr = new LinearGradientBrush(actCheckRect, Color.FromArgb(0xc6, 0xeb, 0xfe), Color.FromArgb(8, 130, 0xc6), LinearGradientMode.ForwardDiagonal);
                        g.FillEllipse(checkFillBr, actCheckRect);
                        p.Dispose();
                        checkFillBr.Dispose();
                    }
                    // Restores the caller's smoothing mode on the normal path before the pens and
                    // brushes are released.
                    g.SmoothingMode = mode;
                    pn.Dispose();
                    pen.Dispose();
                    fillBr.Dispose();
                    br.Dispose();
                }
                catch
                {
                }
            }
            else
            {
                if ((rect.Height == 0) || (rect.Width == 0))
                {
                    return;
                }
                try
                {
                    SmoothingMode mode = g.SmoothingMode;
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    rect.Width -= (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(2f);
                    rect.Height -= (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(4f);
                    int min = rect.Height;
                    if (rect.Height > (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(12.0f))
                    {
                        min = (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(12.0f);
                    }
                    Pen pn = GetOffice2007BorderPen(state);
                    g.DrawEllipse(pn, rect.X, rect.Y, min, min);
                    Color clrInner;
                    Color clrOuter;
                    if ((state & ButtonState.Pushed) != 0)
                    {
                        clrInner = Off2007Colors.CheckBoxPushedBorderColor;
                        clrOuter = Off2007Colors.CheckBoxPushedFillColor;
                    }
                    else if ((state & ButtonState.Flat) != 0)
                    {
                        clrInner = Off2007Colors.CheckBoxInnerBorderColorHot;
                        clrOuter = Off2007Colors.CheckBoxFillColorHot;
                    }
                    else
                    {
                        clrInner = Office2007Colors.Default.DataTimePickerCheckBoxInnerRectBorderNormalColor;
                        clrOuter = Office2007Colors.Default.DataTimePickerCheckBoxInnerRectFillNormalColor;
                    }
                    Rectangle tmpRect = rect;
                    LinearGradientBrush br = new LinearGradientBrush(tmpRect, clrInner, Color.White, LinearGradientMode.ForwardDiagonal);
                    Pen pen = new Pen(br);
                    LinearGradientBrush fillBr = new LinearGradientBrush(tmpRect, clrOuter, Color.White, LinearGradientMode.ForwardDiagonal);
                    tmpRect.Inflate(-(int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(2f), -(int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(2f));
                    tmpRect.Width--;
                    tmpRect.Height--;
                    g.DrawEllipse(pen, tmpRect.X, tmpRect.Y, min - (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(4f), min - (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(4f));
                    tmpRect.Inflate(-(int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(1f), -(int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(1f));
                    tmpRect.Width++;
                    tmpRect.Height++;
                    g.FillEllipse(fillBr, tmpRect.X, tmpRect.Y, min - (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(5f), min - (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(5f));
                    if ((state & ButtonState.Checked) != 0)
                    {
                        tmpRect.Width--;
                        tmpRect.Height--;
                        Pen p = new Pen(Color.FromArgb(30, 0x4b, 0x69), 1.8f);
                        g.DrawEllipse(p, tmpRect.X, tmpRect.Y, min - (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(6f), min - (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(6f));
                        tmpRect.Inflate(-(int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(1f), -(int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(1f));
                        Rectangle actCheckRect = new Rectangle(tmpRect.X, tmpRect.Y, min - (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(8f), min - (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(8f));
                        LinearGradientBrush checkFillBr = new LinearGradientBrush(actCheckRect, Color.FromArgb(0xc6, 0xeb, 0xfe), Color.FromArgb(8, 130, 0xc6), LinearGradientMode.ForwardDiagonal);
                        g.FillEllipse(checkFillBr, actCheckRect);
                        p.Dispose();
                        checkFillBr.Dispose();
                    }
                    g.SmoothingMode = mode;
                    pn.Dispose();
                    pen.Dispose();
                    fillBr.Dispose();
                    br.Dispose();
                }
                catch
                {
                }
            }
        }
        
        /// <summary>
        /// Returns the style passed to the constructor.
        /// </summary>
        public GridVisualStyles VisualStyle
        {
            get
            {
                return visualStyle;
            }
        }

        /// <summary>
        /// Returns the text cached at construction from the style value.
        /// </summary>
        public string ThemeName
        {
            get
            {
                return themeName;
            }
        }

      
        #endregion IVisualStylesDrawing
        #region Helper Funtions
     /// <summary>
     /// Picks the outer border color for check boxes and radio buttons by testing state flags in
     /// priority order: Inactive, then Flat, then Pushed, then normal. Flat and Pushed share the
     /// hot color. Both branches are identical. The pen is new on every call and the caller
     /// disposes it.
     /// </summary>
     Pen GetOffice2007BorderPen(ButtonState buttonState)
        {
            Pen pn;
            if (this.isLegacyStyle)
            {
                if ((buttonState & ButtonState.Inactive) != 0)
                {
                    // Inactive is tested first, so a state carrying Inactive together with Flat or
                    // Pushed still gets the inactive border.
                    pn = new Pen(Off2007Colors.CheckBoxOuterBorderBlackInactive);

                }
                else if ((buttonState & ButtonState.Flat) != 0)
                {
                    pn = new Pen(Off2007Colors.CheckBoxOuterBorderColorHot);
                }
                else if ((buttonState & ButtonState.Pushed) != 0)
                {
                    pn = new Pen(Off2007Colors.CheckBoxOuterBorderColorHot);
                }
                else
                {
                    pn = new Pen(Off2007Colors.CheckBoxOuterBorderBlackNormal);
                }
            }
            else
            {
                if ((buttonState & ButtonState.Inactive) != 0)
                {
                    pn = new Pen(Off2007Colors.CheckBoxOuterBorderBlackInactive);

                }
                else if ((buttonState & ButtonState.Flat) != 0)
                {
                    pn = new Pen(Off2007Colors.CheckBoxOuterBorderColorHot);
                }
                else if ((buttonState & ButtonState.Pushed) != 0)
                {
                    pn = new Pen(Off2007Colors.CheckBoxOuterBorderColorHot);
                }
                else
                {
                    pn = new Pen(Off2007Colors.CheckBoxOuterBorderBlackNormal);
                }
            }
            // Always returns a new one-pixel pen, because every path above assigns pn.
            return pn;
        }

        #endregion

	}
}
