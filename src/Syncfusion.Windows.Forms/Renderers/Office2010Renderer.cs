/*
 * Paints scroll bar arrow buttons, track and thumb in an Office 2010 style, using colors from the
 * color table passed to the constructor. When the parent's ThemeEnabled is false, it hands each
 * part back to the ClassicRenderer drawing. Each public override checks its arguments and calls a
 * private helper. The helper picks gradient colors and a static Blend by ButtonState and by the
 * color table's subtype, fills the part with a gradient running across the bar, and then draws a
 * cached arrow or grip bitmap and borders. Bitmaps are built on first use into m_hImages, with one
 * slot per EIMAGE value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Renderers
{
	public class Office2010Renderer : ClassicRenderer
	{

        /// <summary>
        /// Slot indices into m_hImages. Each arrow direction has a slot for the Normal-state colors
        /// and a slot for every other state, plus two grip bitmaps; MAX is the slot count given to
        /// the cache.
        /// </summary>
        private enum EIMAGE
        {
            eiDownArrow = 0,
            eiRightArrow = 1,
            eiLeftArrow = 2,
            eiUpArrow = 3,
            eiDownArrowNormal = 4,
            eiRightArrowNormal = 5,
            eiLeftArrowNormal = 6,
            eiUpArrowNormal = 7,
            eiThumbLinesVertical = 8,
            eiThumbLinesHorizontal = 9,
            MAX = 10
        }
        /// <summary>
        /// A thumb gets grip lines only when both its width and height exceed this, so a 15-pixel
        /// thumb has none and a 16-pixel one does.
        /// </summary>
        private const int MIN_THUMB_LENGTH_FOR_LINES = 15;
        /// <summary>
        /// Side length of the square grip bitmaps. The grip is also centered in the thumb by this
        /// size.
        /// </summary>
        private const int THUMB_LINE_LENGTH = 8;

        #region Private Members
        /// <summary>
        /// Assigned only in the constructor. Every gradient, border and cached bitmap reads its
        /// colors from here, and the Silver and Black subtypes also change which Blend is used.
        /// </summary>
        private ColorTableOffice2010 m_colorTable;
        /// <summary>
        /// Blends are static, so all instances share them. Each Factor is the share of the end
        /// color at the matching Position along the gradient. A repeated Position, such as 0.18
        /// twice, makes a hard step instead of a smooth ramp.
        /// </summary>
        static private Blend m_blBackGround;
        static private Blend m_blBackGroundBlack;

        /// <summary>
        /// Blends for the arrow buttons and the thumb. The plain one is used for the Inactive or
        /// Normal look. The Selected ones are used for Checked and Pushed, with the SilverBlack
        /// variant taking over for those two color table subtypes.
        /// </summary>
        static private Blend m_blArrowButton;
        static private Blend m_blArrowButtonSelected;
        static private Blend m_blArrowButtonSelectedSilverBlack;

        /// <summary>
        /// Used only for the pushed track. Factors 1, 0, 0, 1 put the end color at both edges and
        /// the begin color in the middle.
        /// </summary>
        static private Blend m_blThumbBackGround;
        /// <summary>
        /// Per-instance bitmap cache indexed by EIMAGE values. An arrow slot keeps one bitmap and
        /// is rebuilt when a different size is asked for. A grip slot is built once.
        /// </summary>
        private BasicRenderer.Bitmaps m_hImages;
        #endregion
        #region Static Constructor
        /// <summary>
        /// Builds the shared blends once for the type. Positions and Factors arrays must have the
        /// same length and run from 0 to 1.
        /// </summary>
        static Office2010Renderer()
        {
            m_blBackGround = new Blend();
            // The factor rises to 0.7 over the first 18%, jumps to full end color at 0.18, then
            // eases back to 0.7.
            m_blBackGround.Positions = new Single[] { 0.00f, 0.18f, 0.18f, 1.00f };
            m_blBackGround.Factors = new Single[] { 0f, 0.7f, 1f, 0.7f };

            m_blBackGroundBlack = new Blend();
            m_blBackGroundBlack.Positions = new Single[] { 0f, 0.72f, 0.72f, 1f };
            m_blBackGroundBlack.Factors = new Single[] { 0f, 0.3f, 0.7f, 1f };

            m_blArrowButton = new Blend();
            m_blArrowButton.Positions = new Single[] { 0f, 0.25f, 0.45f, 0.45f, 0.75f, 1f };
            m_blArrowButton.Factors = new Single[] { 0f, 0.2f, 0f, 1f, 0.6f, 1f };

            m_blArrowButtonSelected = new Blend();
            m_blArrowButtonSelected.Positions = new Single[] { 0f, 0.45f, 0.45f, 0.7f, 0.7f, 1f };
            m_blArrowButtonSelected.Factors = new Single[] { 0.7f, 0.1f, 1f, 0.9f, 0.6f, 0f };

            m_blArrowButtonSelectedSilverBlack = new Blend();
            m_blArrowButtonSelectedSilverBlack.Positions = new Single[] { 0f, 0.45f, 0.45f, 1f };
            m_blArrowButtonSelectedSilverBlack.Factors = new Single[] { 0f, 0.3f, 0.7f, 1f };

            m_blThumbBackGround = new Blend();
            m_blThumbBackGround.Positions = new Single[] { 0f, 0.45f, 0.45f, 1f };
            m_blThumbBackGround.Factors = new Single[] { 1f, 0f, 0f, 1f };
        }
        #endregion
        #region Constructors and Destructors
        /// <summary>
        /// The parent supplies ThemeEnabled and is handed to the base class. The cache is sized to
        /// EIMAGE.MAX slots so every enum value has a place.
        /// </summary>
        public Office2010Renderer(ScrollBarCustomDraw parent, ColorTableOffice2010 colorTable) : base(parent)
        {
            m_colorTable = colorTable;
            m_hImages = new BasicRenderer.Bitmaps((int) EIMAGE.MAX);

        }
        #endregion

        #region Overrided Methods
        /// <summary>
        /// Draws an arrow button: gradient face, arrow bitmap, then borders. A null Graphics throws
        /// before anything is drawn.
        /// </summary>
        public override void DrawArrowButton(Graphics g, Rectangle rcArrow, ScrollButton type, ButtonState state)
        {
            if (g == null)
            {
                throw new ArgumentNullException("g");
            }
            // With theming off, the classic look is drawn and none of the Office 2010 code runs.
            if (!m_parent.ThemeEnabled)
            {
                base.DrawArrowButton(g, rcArrow, type, state);
                return;
            }
            DrawArrowBackground(g, rcArrow, type, state);
        }

        /// <summary>
        /// Draws the track behind the thumb. Normal gives the plain gradient with edge lines,
        /// Pushed gives the pressed gradient, and any other state draws nothing.
        /// </summary>
        public override void DrawBackground(Graphics g, Rectangle rcBackground, ButtonState state)
        {
            if (g == null)
            {
                throw new ArgumentNullException("g");
            }
            if (!m_parent.ThemeEnabled)
            {
                base.DrawBackground(g, rcBackground, state);
                return;
            }
            // LinearGradientBrush rejects a rectangle with zero width or height, so empty areas
            // are skipped before a brush is made.
            if (rcBackground.Width > 0 &&
                rcBackground.Height > 0)
            {
                if (state == ButtonState.Normal)
                {
                    // Two arguments pick the private overload, not this override.
                    DrawBackground(g, rcBackground);
                }
                else if (state == ButtonState.Pushed)
                {
                    DrawPushedBackground(g, rcBackground);
                }
            }
        }

        /// <summary>
        /// Draws the thumb with its gradient, grip lines and rounded borders, or the classic thumb
        /// when theming is off.
        /// </summary>
        public override void DrawThumb(Graphics g, Rectangle rcThumb, ButtonState state)
        {
            if (g == null)
            {
                throw new ArgumentNullException("g");
            }
            if (!m_parent.ThemeEnabled)
            {
                base.DrawThumb(g, rcThumb, state);
                return;
            }
            DrawThumbBackground(g, rcThumb, state);
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Fills the track with the scroller gradient and then draws two edge lines along its long
        /// sides.
        /// </summary>
        private void DrawBackground(Graphics g, Rectangle rc)
        {
            Color c1 = m_colorTable.ScrollerGradientBegin;
            Color c2 = m_colorTable.ScrollerGradientEnd;

	        // A vertical bar gets a left-to-right gradient and a horizontal bar a top-to-bottom
	        // one, so the shading always runs across the bar.
	        using (LinearGradientBrush b = IsVerticalScrollBar ? GetHorizontalBrush(ref rc, c1, c2) : GetVerticalBrush(ref rc, c1, c2)) 
            {
                // The Black table uses its own blend. Every other color table shares
                // m_blBackGround.
                if (m_colorTable is ColorTableOffice2010Black)
                {
                    b.Blend = m_blBackGroundBlack;
                }
                else
                {
                    b.Blend = m_blBackGround;
                }
                g.FillRectangle(b, rc);
            }

            // Draw borders
            using (Pen p1 = new Pen(m_colorTable.ScrollerBorderBegin)) 
            {
                using (Pen p2 = new Pen(m_colorTable.ScrollerBorderEnd)) 
                {

                    // Vertical bars get lines on the left and right edges; horizontal bars on the
                    // top and bottom. The far line sits at Right - 1 or Bottom - 1 so it stays
                    // inside rc.
                    if (IsVerticalScrollBar)
                    {
                        g.DrawLine(p1, rc.X, rc.Y, rc.X, rc.Y + rc.Bottom );
                        g.DrawLine(p2, rc.Right-1, rc.Y, rc.Right - 1, rc.Bottom );
                    }
                    else
                    {
                        g.DrawLine(p1, rc.X, rc.Y, rc.Right, rc.Y);
                        g.DrawLine(p2, rc.X, rc.Bottom - 1, rc.Right, rc.Bottom - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the pressed track with the thumb-pressed colors and the edge-heavy thumb blend. No
        /// border lines are drawn here.
        /// </summary>
        private void DrawPushedBackground(Graphics g, Rectangle rc)
        {
            Color c1 = m_colorTable.ThumbPressedBackgroundGradientBegin;
            Color c2 = m_colorTable.ThumbPressedBackgroundGradientEnd;

            // Gradient direction follows the same rule as the normal track.
            using (LinearGradientBrush b = IsVerticalScrollBar ? GetHorizontalBrush(ref rc, c1, c2) : GetVerticalBrush(ref rc, c1, c2))
            {
                b.Blend = m_blThumbBackGround;
                g.FillRectangle(b, rc);
            }
        }

        /// <summary>
        /// Chooses face colors, border colors and a blend from the state. It fills the face, draws
        /// the arrow bitmap on top, and then draws either rounded borders or the track's edge
        /// lines.
        /// </summary>
        private void DrawArrowBackground(Graphics g, Rectangle rc, ScrollButton type, ButtonState state)
        {
            bool drawBorders = true;
            Color c1 = Color.Empty;
            Color c2 = Color.Empty;

            Color cl1 = Color.Empty;
            Color cl2 = Color.Empty;

            Blend blend = new Blend();

            // The Normal and default cases look like the bare track, so the button blends in until
            // another state gives it a raised face with rounded borders.
            switch (state)
            {
                case ButtonState.Normal:
                    c1 = m_colorTable.ScrollerGradientBegin;
                    c2 = m_colorTable.ScrollerGradientEnd;
                    blend = m_blBackGround;
                    drawBorders = false;
                    break;

                // Inactive gets the plain button face with dark and light borders.
                case ButtonState.Inactive:
                    c1 = m_colorTable.ArrowButtonGradientBegin;
                    c2 = m_colorTable.ArrowButtonGradientEnd;

                    cl1 = m_colorTable.ArrowButtonBorderDark;
                    cl2 = m_colorTable.ArrowButtonBorderLight;

                    blend = m_blArrowButton;
                    break;

                // Checked and Pushed use the SilverBlack blend for those two table subtypes and
                // m_blArrowButtonSelected for any other table.
                case ButtonState.Checked:
                    c1 = m_colorTable.ArrowButtonGradientSelectedBegin;
                    c2 = m_colorTable.ArrowButtonGradientSelectedEnd;

                    cl1 = m_colorTable.ArrowButtonBorderSelectedDark;
                    cl2 = m_colorTable.ArrowButtonBorderSelectedLight;

                    if (m_colorTable is ColorTableOffice2010Silver || m_colorTable is ColorTableOffice2010Black)
                    {
                        blend = m_blArrowButtonSelectedSilverBlack;
                    }
                    else
                    {
                        blend = m_blArrowButtonSelected;
                    }
                    break;

                case ButtonState.Pushed:
                    c1 = m_colorTable.ArrowButtonGradientPressedBegin;
                    c2 = m_colorTable.ArrowButtonGradientPressedEnd;

                    cl1 = m_colorTable.ArrowButtonBorderPressedDark;
                    cl2 = m_colorTable.ArrowButtonBorderPressedLight;

                    blend = m_blArrowButtonSelected;

                    if (m_colorTable is ColorTableOffice2010Silver || m_colorTable is ColorTableOffice2010Black)
                    {
                        blend = m_blArrowButtonSelectedSilverBlack;
                    }
                    else
                    {
                        blend = m_blArrowButtonSelected;
                    }
                    break;

                default:
                    c1 = m_colorTable.ScrollerGradientBegin;
                    c2 = m_colorTable.ScrollerGradientEnd;
                    blend = m_blBackGround;
                    drawBorders = false;
                    break;
            }

            // The fill comes before the arrow and the borders, so those are drawn over the face.
            using (LinearGradientBrush b = IsVerticalScrollBar ? GetHorizontalBrush(ref rc, c1, c2) : GetVerticalBrush(ref rc, c1, c2))
            {
                b.Blend = blend;
                g.FillRectangle(b, rc);
            }

            // Draw the arrow
            DrawArrow(g, rc, type, state);

            // Draw borders
            if (drawBorders)
            {
                // Anti-aliasing smooths the cut corners of the rounded outline. It stays set on g
                // after this call.
                g.SmoothingMode = SmoothingMode.AntiAlias;

                // The light outline is drawn one pixel inside the dark outer outline, which gives
                // a two-tone bevelled edge.
                using (Pen pen = new Pen(cl2))
                {
                    g.DrawPolygon(pen, GetRoundedPolygon(Rectangle.Inflate(rc, -1, -1), 1));
                }

                using (Pen pen = new Pen(cl1))
                {
                    g.DrawPolygon(pen, GetRoundedPolygon(rc, 1));
                }
 
            }
            else
            {
                // Without a raised face, the same two edge lines as the track are drawn so the
                // button matches the track beside it.
                using (Pen p1 = new Pen(m_colorTable.ScrollerBorderBegin))
                {
                    using (Pen p2 = new Pen(m_colorTable.ScrollerBorderEnd))
                    {

                        if (IsVerticalScrollBar)
                        {
                            g.DrawLine(p1, rc.X, rc.Y, rc.X, rc.Y + rc.Bottom);
                            g.DrawLine(p2, rc.Right-1, rc.Y, rc.Right-1, rc.Bottom);
                        }
                        else
                        {
                            g.DrawLine(p1, rc.X, rc.Y, rc.Right, rc.Y);
                            g.DrawLine(p2, rc.X, rc.Bottom - 1, rc.Right, rc.Bottom - 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Thumb counterpart of DrawArrowBackground. drawBorders is never set to false here, so
        /// every state gets the rounded two-tone outline, and the grip lines go on before it.
        /// </summary>
        private void DrawThumbBackground(Graphics g, Rectangle rc, ButtonState state)
        {
            bool drawBorders = true;
            Color c1 = Color.Empty;
            Color c2 = Color.Empty;

            Color cl1 = Color.Empty;
            Color cl2 = Color.Empty;

            Blend blend = new Blend();

            // Normal and the default case share the plain button colors. Checked and Pushed choose
            // their blend by table subtype in the same way as the arrow buttons.
            switch (state)
            {
                case ButtonState.Normal:
                    c1 = m_colorTable.ArrowButtonGradientBegin;
                    c2 = m_colorTable.ArrowButtonGradientEnd;

                    cl1 = m_colorTable.ArrowButtonBorderDark;
                    cl2 = m_colorTable.ArrowButtonBorderLight;

                    blend = m_blArrowButton;
                    break;

                case ButtonState.Checked:
                    c1 = m_colorTable.ArrowButtonGradientSelectedBegin;
                    c2 = m_colorTable.ArrowButtonGradientSelectedEnd;

                    cl1 = m_colorTable.ArrowButtonBorderSelectedDark;
                    cl2 = m_colorTable.ArrowButtonBorderSelectedLight;

                    if (m_colorTable is ColorTableOffice2010Silver || m_colorTable is ColorTableOffice2010Black)
                    {
                        blend = m_blArrowButtonSelectedSilverBlack;
                    }
                    else
                    {
                        blend = m_blArrowButtonSelected;
                    }
                    break;

                case ButtonState.Pushed:
                    c1 = m_colorTable.ArrowButtonGradientPressedBegin;
                    c2 = m_colorTable.ArrowButtonGradientPressedEnd;

                    cl1 = m_colorTable.ArrowButtonBorderPressedDark;
                    cl2 = m_colorTable.ArrowButtonBorderPressedLight;

                    if (m_colorTable is ColorTableOffice2010Silver || m_colorTable is ColorTableOffice2010Black)
                    {
                        blend = m_blArrowButtonSelectedSilverBlack;
                    }
                    else
                    {
                        blend = m_blArrowButtonSelected;
                    }
                    break;

                default:
                    c1 = m_colorTable.ArrowButtonGradientBegin;
                    c2 = m_colorTable.ArrowButtonGradientEnd;

                    cl1 = m_colorTable.ArrowButtonBorderDark;
                    cl2 = m_colorTable.ArrowButtonBorderLight;

                    blend = m_blArrowButton;
                    break;
            }

            // Filled first so the grip lines and the outline sit on top.
            using (LinearGradientBrush b = IsVerticalScrollBar ? GetHorizontalBrush(ref rc, c1, c2) : GetVerticalBrush(ref rc, c1, c2))
            {
                b.Blend = blend;
                g.FillRectangle(b, rc);
            }

            // Draw the thumb lines
            DrawLines(g, rc, IsVerticalScrollBar);

            // Draw borders
            if (drawBorders)
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;

                using (Pen pen = new Pen(cl2))
                {
                    g.DrawPolygon(pen, GetRoundedPolygon(Rectangle.Inflate(rc, -1, -1), 1));
                }

                using (Pen pen = new Pen(cl1))
                {
                    g.DrawPolygon(pen, GetRoundedPolygon(rc, 1));
                }
            }
        }

        /// <summary>
        /// Sizes an arrow from the button, takes the matching cached bitmap (Normal colors for
        /// Normal, otherwise the other set), and centers it in rc. Any other ScrollButton value
        /// draws nothing.
        /// </summary>
        private void DrawArrow(Graphics g, Rectangle rc, ScrollButton type, ButtonState state)
        {
            int width = rc.Width;
            int height = rc.Height;
            int arrowWidth = 0;
            int arrowLength = 0;
            Point pt = Point.Empty;

            Bitmap b1;

            switch (type)
            {
                case ScrollButton.Up:
                case ScrollButton.Down:

                    // Example: a 17-pixel-high button gives arrowLength 9 and arrowWidth 5. The
                    // bitmap is requested as 9 wide by 5 tall, so the triangle's base lies along
                    // the button's width.
                    arrowLength = height / 2 + 1;
                    arrowWidth = arrowLength / 2 + 1;

                    b1 = type == ScrollButton.Down ?
                            (ButtonState.Normal == state ? GetOfficeDownArrowNormal(arrowLength, arrowWidth) : GetOfficeDownArrow(arrowLength, arrowWidth)) :
                            (ButtonState.Normal == state ? GetOfficeUpArrowNormal(arrowLength, arrowWidth) : GetOfficeUpArrow(arrowLength, arrowWidth));

                    // Centers the bitmap using its width (arrowLength) and height (arrowWidth).
                    // With a 17 by 17 rc this puts it 4 pixels in and 6 pixels down.
                    pt.X = rc.Left + (width - arrowLength) / 2;
                    pt.Y = rc.Top + (height - arrowWidth) / 2;

                    g.DrawImage(b1, pt);
                    break;

                case ScrollButton.Right:
                case ScrollButton.Left:

                    // Here the size comes from the button width. A 17-pixel-wide button gives
                    // arrowWidth 9 and arrowLength 5, and the bitmap is requested as 5 wide by 9
                    // tall, so the base is vertical.
                    arrowWidth = width / 2 + 1;
                    arrowLength = arrowWidth / 2 + 1;

                    b1 = type == ScrollButton.Right ?
                            (ButtonState.Normal == state ? GetOfficeRightArrowNormal(arrowLength, arrowWidth) : GetOfficeRightArrow(arrowLength, arrowWidth)) :
                            (ButtonState.Normal == state ? GetOfficeLeftArrowNormal(arrowLength, arrowWidth) : GetOfficeLeftArrow(arrowLength, arrowWidth));

                    // With a 17 by 17 rc, (17 - 5) / 2 = 6 pixels in and (17 - 9) / 2 = 4 pixels
                    // down.
                    pt.X = rc.Left + (width - arrowLength) / 2;
                    pt.Y = rc.Top + (height - arrowWidth) / 2;
                    
                    g.DrawImage(b1, pt);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Puts the 8 by 8 grip bitmap in the middle of the thumb, one pixel below true center.
        /// Vertical bars get stacked horizontal lines and horizontal bars get side-by-side vertical
        /// lines.
        /// </summary>
        private void DrawLines(Graphics g, Rectangle rc, Boolean isVerticalScrollBar)
        {
            Point pt = Point.Empty;

            // Both sides are tested, so a long but thin thumb also gets no grip.
            if (rc.Width > MIN_THUMB_LENGTH_FOR_LINES &&
                rc.Height > MIN_THUMB_LENGTH_FOR_LINES)
            {
                if (isVerticalScrollBar)
                {
                    Bitmap bmp = GetOfficeThumbLinesVertical();

                    pt.X = rc.Left + (rc.Width - THUMB_LINE_LENGTH) / 2;
                    // Example: a 17 by 40 thumb at (0, 0) places the grip at x = 4 and y = 17.
                    pt.Y = rc.Top + (rc.Height - THUMB_LINE_LENGTH) / 2 + 1;

                    g.DrawImage(bmp, pt);
                }
                else
                {
                    Bitmap bmp = GetOfficeThumbLinesHorizontal();

                    pt.X = rc.Left + (rc.Width - THUMB_LINE_LENGTH) / 2;
                    pt.Y = rc.Top + (rc.Height - THUMB_LINE_LENGTH) / 2 + 1;

                    g.DrawImage(bmp, pt);
                }
            }
        }
        #endregion

        #region Helper Methods for Internal Implementation
        /// <summary>
        /// A one-pixel-high strip from x = 0 to width. The brush tiles beyond it, so the color
        /// depends only on x. The arrow and grip bitmaps use it with their own local coordinates.
        /// </summary>
        Brush GetBackgroundBrushHorizontal(int width, Color clBegin, Color clEnd)
        {
            return new LinearGradientBrush(new Rectangle(0, 0, width, 1), clBegin, clEnd, LinearGradientMode.Horizontal);
        }

        /// <summary>
        /// Vertical counterpart: color depends only on y, from 0 to height.
        /// </summary>
        Brush GetBackgroundBrushVertical(int height, Color clBegin, Color clEnd)
        {
            return new LinearGradientBrush(new Rectangle(0, 0, 1, height), clBegin, clEnd, LinearGradientMode.Vertical);
        }

        /// <summary>
        /// The rectangle is only read. Its Top and Height set the gradient span, so the first color
        /// starts at rc.Top and the last ends at rc.Bottom.
        /// </summary>
        protected LinearGradientBrush GetVerticalBrush(ref Rectangle rc, Color cl1, Color cl2) 
        {
            return GetVerticalBrush(rc.Top, rc.Height, cl1, cl2);
        }
        /// <summary>
        /// An angle of 90 degrees runs the gradient downward over a one-pixel-wide rectangle, so
        /// horizontal position has no effect. A height of 0 makes the brush constructor throw.
        /// </summary>
        protected LinearGradientBrush GetVerticalBrush(int top, int height, Color cl1, Color cl2) 
        {

            return new LinearGradientBrush(
                new Rectangle(0, top, 1, height),
                cl1,
                cl2,
                90f);
        }

        /// <summary>
        /// An angle of 0 runs the gradient left to right from rc.Left over rc.Width, so it is
        /// anchored to rc's actual position on screen.
        /// </summary>
        protected LinearGradientBrush GetHorizontalBrush(ref Rectangle rc, Color cl1, Color cl2) 
        {

            return new LinearGradientBrush(
                new Rectangle(rc.Left, rc.Top, rc.Width, 1), 
                cl1, 
                cl2, 
                0f);
        }

        /// <summary>
        /// Returns eight points that outline rc with each corner cut diagonally by iRadius pixels,
        /// for use with DrawPolygon. Example: rc (0, 0, 10, 6) with radius 1 gives (0,1) (1,0)
        /// (8,0) (9,1) (9,4) (8,5) (1,5) (0,4).
        /// </summary>
        public static Point[] GetRoundedPolygon(Rectangle rc, int iRadius)
        {
            int iLeft   = rc.X;
            int iTop    = rc.Y;
            // Right and Bottom are one past the last pixel, so subtracting 1 keeps the outline
            // inside rc.
            int iRight  = rc.Right - 1;
            int iBottom = rc.Bottom - 1;

            return new Point[] { 
                new Point(iLeft, iTop + iRadius),   
                new Point(iLeft+iRadius, iTop),
                new Point(iRight - iRadius, iTop),
                new Point(iRight, iTop + iRadius),
                new Point(iRight, iBottom - iRadius),
                new Point(iRight - iRadius, iBottom),
                new Point(iLeft + iRadius, iBottom),
                new Point(iLeft, iBottom -iRadius) 
                };
        }
        #endregion

        #region GetOffice2010Images
        /// <summary>
        /// Builds a right-pointing triangle from one-pixel columns, each shorter by a pixel at top
        /// and bottom than the one before. It is filled with a left-to-right gradient and cached
        /// until a call asks for another size.
        /// </summary>
        protected override  Bitmap GetOfficeRightArrow(int width, int height)
        {
            Bitmap b = m_hImages[EIMAGE.eiRightArrow] as Bitmap;

            // The cache hits only when both dimensions match. Any change in button size rebuilds
            // this bitmap.
            if (b == null || b.Width != width || b.Height != height)
            {
                b = new Bitmap(width, height);
                
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.Transparent);
                    // The first column spans the full height at x = 0. This is the triangle's
                    // base.
                    Rectangle rc = new Rectangle(0, 0, 1, height);

                    using (Region rgBmp = new Region(rc))
                    {
                        rgBmp.Union(rc);

                        // Example: width 5, height 9 adds columns at x = 1 to 4 with heights 7, 5,
                        // 3 and 1, which ends in a one-pixel tip.
                        for (int i = 0; i < width; ++i)
                        {
                            rc.Inflate(0, -1);
                            rc.X += 1;
                            rgBmp.Union(rc);
                        }

                        Color cTop = m_colorTable.ArrowGradientBegin;
                        Color cBottom = m_colorTable.ArrowGradientEnd;

                        // The gradient spans the bitmap's width, so color changes from the base to
                        // the tip.
                        using (Brush b1 = GetBackgroundBrushHorizontal(width, cTop, cBottom))
                        {
                            g.FillRegion(b1, rgBmp);
                        }
                    }
                }

                // Stored so the next call at the same size reuses the bitmap without drawing it
                // again.
                m_hImages[EIMAGE.eiRightArrow] = b;
            }

            return b;
        }

        /// <summary>
        /// Mirror of GetOfficeRightArrow: the columns start at the right edge and move left, so the
        /// tip points left.
        /// </summary>
        protected override Bitmap GetOfficeLeftArrow(int width, int height)
        {
            Bitmap b = m_hImages[EIMAGE.eiLeftArrow] as Bitmap;

            if (b == null || b.Width != width || b.Height != height)
            {
                b = new Bitmap(width, height);

                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.Transparent);
                    // The full-height base column sits in the rightmost pixel column.
                    Rectangle rc = new Rectangle(width-1, 0, 1, height);

                    using (Region rgBmp = new Region(rc))
                    {
                        rgBmp.Union(rc);

                        for (int i = 0; i < width; ++i)
                        {
                            rc.Inflate(0, -1);
                            rc.X -= 1;
                            rgBmp.Union(rc);
                        }

                        Color cTop = m_colorTable.ArrowGradientBegin;
                        Color cBottom = m_colorTable.ArrowGradientEnd;

                        using (Brush b1 = GetBackgroundBrushHorizontal(width, cTop, cBottom))
                        {
                            g.FillRegion(b1, rgBmp);
                        }
                    }
                }

                m_hImages[EIMAGE.eiLeftArrow] = b;
            }

            return b;
        }

        /// <summary>
        /// Builds a down-pointing triangle from one-pixel rows, each narrower by a pixel at both
        /// ends than the row above. It is filled with a top-to-bottom gradient.
        /// </summary>
        protected override Bitmap GetOfficeDownArrow(int width, int height)
        {
            Bitmap b = m_hImages[EIMAGE.eiDownArrow] as Bitmap;

            if (b == null || b.Width != width || b.Height != height)
            {
                b = new Bitmap(width, height);

                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.Transparent);
                    // The base row spans the full width at y = 0.
                    Rectangle rc = new Rectangle(0, 0, width, 1);

                    using (Region rgBmp = new Region(rc))
                    {
                        rgBmp.Union(rc);

                        // Example: width 9, height 5 adds rows at y = 1 to 4 with widths 7, 5, 3
                        // and 1.
                        for (int i = 0; i < height; ++i)
                        {
                            rc.Inflate(-1, 0);
                            rc.Y += 1;
                            rgBmp.Union(rc);
                        }

                        Color cTop = m_colorTable.ArrowGradientBegin;
                        Color cBottom = m_colorTable.ArrowGradientEnd;

                        using (Brush b1 = GetBackgroundBrushVertical(height, cTop, cBottom))
                        {
                            g.FillRegion(b1, rgBmp);
                        }
                    }
                }

                m_hImages[EIMAGE.eiDownArrow] = b;
            }

            return b;
        }

        /// <summary>
        /// Mirror of GetOfficeDownArrow: it starts from the bottom row and narrows upward, so the
        /// tip points up.
        /// </summary>
        protected override Bitmap GetOfficeUpArrow(int width, int height)
        {
            Bitmap b = m_hImages[EIMAGE.eiUpArrow] as Bitmap;

            if (b == null || b.Width != width || b.Height != height)
            {
                b = new Bitmap(width, height);

                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.Transparent);
                    Rectangle rc = new Rectangle(0, height-1, width, 1);

                    using (Region rgBmp = new Region(rc))
                    {
                        rgBmp.Union(rc);

                        for (int i = 0; i < height; ++i)
                        {
                            rc.Inflate(-1, 0);
                            rc.Y -= 1;
                            rgBmp.Union(rc);
                        }

                        Color cTop = m_colorTable.ArrowGradientBegin;
                        Color cBottom = m_colorTable.ArrowGradientEnd;

                        using (Brush b1 = GetBackgroundBrushVertical(height, cTop, cBottom))
                        {
                            g.FillRegion(b1, rgBmp);
                        }
                    }
                }

                m_hImages[EIMAGE.eiUpArrow] = b;
            }

            return b;
        }

        /// <summary>
        /// Same right-pointing shape as GetOfficeRightArrow, but with the Normal-state arrow
        /// colors. It has its own cache slot, so the two color sets never replace each other.
        /// </summary>
        protected Bitmap GetOfficeRightArrowNormal(int width, int height)
        {
            Bitmap b = m_hImages[EIMAGE.eiRightArrowNormal] as Bitmap;

            if (b == null || b.Width != width || b.Height != height)
            {
                b = new Bitmap(width, height);

                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.Transparent);
                    Rectangle rc = new Rectangle(0, 0, 1, height);

                    using (Region rgBmp = new Region(rc))
                    {
                        rgBmp.Union(rc);

                        for (int i = 0; i < width; ++i)
                        {
                            rc.Inflate(0, -1);
                            rc.X += 1;
                            rgBmp.Union(rc);
                        }

                        Color cTop = m_colorTable.ArrowGradientNormalBegin;
                        Color cBottom = m_colorTable.ArrowGradientNormalEnd;

                        using (Brush b1 = GetBackgroundBrushHorizontal(width, cTop, cBottom))
                        {
                            g.FillRegion(b1, rgBmp);
                        }
                    }
                }

                m_hImages[EIMAGE.eiRightArrowNormal] = b;
            }

            return b;
        }

        /// <summary>
        /// Left-pointing shape with the Normal-state arrow colors, in its own cache slot.
        /// </summary>
        protected Bitmap GetOfficeLeftArrowNormal(int width, int height)
        {
            Bitmap b = m_hImages[EIMAGE.eiLeftArrowNormal] as Bitmap;

            if (b == null || b.Width != width || b.Height != height)
            {
                b = new Bitmap(width, height);

                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.Transparent);
                    Rectangle rc = new Rectangle(width - 1, 0, 1, height);

                    using (Region rgBmp = new Region(rc))
                    {
                        rgBmp.Union(rc);

                        for (int i = 0; i < width; ++i)
                        {
                            rc.Inflate(0, -1);
                            rc.X -= 1;
                            rgBmp.Union(rc);
                        }

                        Color cTop = m_colorTable.ArrowGradientNormalBegin;
                        Color cBottom = m_colorTable.ArrowGradientNormalEnd;

                        using (Brush b1 = GetBackgroundBrushHorizontal(width, cTop, cBottom))
                        {
                            g.FillRegion(b1, rgBmp);
                        }
                    }
                }

                m_hImages[EIMAGE.eiLeftArrowNormal] = b;
            }

            return b;
        }

        /// <summary>
        /// Down-pointing shape with the Normal-state arrow colors, in its own cache slot.
        /// </summary>
        protected Bitmap GetOfficeDownArrowNormal(int width, int height)
        {
            Bitmap b = m_hImages[EIMAGE.eiDownArrowNormal] as Bitmap;

            if (b == null || b.Width != width || b.Height != height)
            {
                b = new Bitmap(width, height);

                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.Transparent);
                    Rectangle rc = new Rectangle(0, 0, width, 1);

                    using (Region rgBmp = new Region(rc))
                    {
                        rgBmp.Union(rc);

                        for (int i = 0; i < height; ++i)
                        {
                            rc.Inflate(-1, 0);
                            rc.Y += 1;
                            rgBmp.Union(rc);
                        }

                        Color cTop = m_colorTable.ArrowGradientNormalBegin;
                        Color cBottom = m_colorTable.ArrowGradientNormalEnd;

                        using (Brush b1 = GetBackgroundBrushVertical(height, cTop, cBottom))
                        {
                            g.FillRegion(b1, rgBmp);
                        }
                    }
                }

                m_hImages[EIMAGE.eiDownArrowNormal] = b;
            }

            return b;
        }

        /// <summary>
        /// Up-pointing shape with the Normal-state arrow colors, in its own cache slot.
        /// </summary>
        protected Bitmap GetOfficeUpArrowNormal(int width, int height)
        {
            Bitmap b = m_hImages[EIMAGE.eiUpArrowNormal] as Bitmap;

            if (b == null || b.Width != width || b.Height != height)
            {
                b = new Bitmap(width, height);

                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.Transparent);
                    Rectangle rc = new Rectangle(0, height - 1, width, 1);

                    using (Region rgBmp = new Region(rc))
                    {
                        rgBmp.Union(rc);

                        for (int i = 0; i < height; ++i)
                        {
                            rc.Inflate(-1, 0);
                            rc.Y -= 1;
                            rgBmp.Union(rc);
                        }

                        Color cTop = m_colorTable.ArrowGradientNormalBegin;
                        Color cBottom = m_colorTable.ArrowGradientNormalEnd;

                        using (Brush b1 = GetBackgroundBrushVertical(height, cTop, cBottom))
                        {
                            g.FillRegion(b1, rgBmp);
                        }
                    }
                }

                m_hImages[EIMAGE.eiUpArrowNormal] = b;
            }

            return b;
        }

		/// <summary>
		/// Draws four 8-pixel horizontal lines at y = 0, 2, 4 and 6. It is used as the grip on a
		/// vertical bar's thumb.
		/// </summary>
		protected Bitmap GetOfficeThumbLinesVertical() 
		{

			Bitmap b = m_hImages[EIMAGE.eiThumbLinesVertical] as Bitmap;

			// The grip size is fixed, so only a null slot triggers a build.
			if (b == null) 
			{

				b = new Bitmap(THUMB_LINE_LENGTH, THUMB_LINE_LENGTH);

				using (Graphics g = Graphics.FromImage(b)) 
				{
                    g.Clear(Color.Transparent);
                    Point pt1 = Point.Empty;
                    Point pt2 = new Point(THUMB_LINE_LENGTH - 1, 0);

					Color cTop    = m_colorTable.ThumbLinesGradientBegin;
					Color cBottom = m_colorTable.ThumbLinesGradientEnd;

					// The pen takes its color from a top-to-bottom gradient, so each of the four
					// lines gets a different shade from the begin color at the top toward the end
					// color at the bottom.
					using (Pen pen = new Pen(GetBackgroundBrushVertical(THUMB_LINE_LENGTH, cTop, cBottom)))
					{
						g.DrawLine(pen, pt1, pt2);
						pt1.Y += 2;
						pt2.Y += 2;

						g.DrawLine(pen, pt1, pt2);
						pt1.Y += 2;
						pt2.Y += 2;

						g.DrawLine(pen, pt1, pt2);
						pt1.Y += 2;
						pt2.Y += 2;

						g.DrawLine(pen, pt1, pt2);
					}
				}
				m_hImages[EIMAGE.eiThumbLinesVertical] = b;
			}
			return b;
		}

		/// <summary>
		/// Draws four 8-pixel vertical lines at x = 0, 2, 4 and 6. It is used as the grip on a
		/// horizontal bar's thumb.
		/// </summary>
		protected Bitmap GetOfficeThumbLinesHorizontal() 
		{

			Bitmap b = m_hImages[EIMAGE.eiThumbLinesHorizontal] as Bitmap;

			if (b == null) 
			{

				b = new Bitmap(THUMB_LINE_LENGTH, THUMB_LINE_LENGTH);

				using (Graphics g = Graphics.FromImage(b)) 
				{
                    g.Clear(Color.Transparent);
                    Point pt1 = Point.Empty;
                    // A vertical segment from (0, 0) to (0, 7). Each step moves it 2 pixels right,
                    // and the left-to-right pen gradient shades each line differently.
                    Point pt2 = new Point(0, THUMB_LINE_LENGTH - 1);

					Color cTop    = m_colorTable.ThumbLinesGradientBegin;
					Color cBottom = m_colorTable.ThumbLinesGradientEnd;

					using (Pen pen = new Pen(GetBackgroundBrushHorizontal(THUMB_LINE_LENGTH, cTop, cBottom))) 
					{
                        g.DrawLine(pen, pt1, pt2);
						pt1.X += 2;
						pt2.X += 2;

						g.DrawLine(pen, pt1, pt2);
						pt1.X += 2;
						pt2.X += 2;

						g.DrawLine(pen, pt1, pt2);
						pt1.X += 2;
						pt2.X += 2;

						g.DrawLine(pen, pt1, pt2);
					}
				}
				m_hImages[EIMAGE.eiThumbLinesHorizontal] = b;
			}
			return b;
		}
		#endregion
	}
}
