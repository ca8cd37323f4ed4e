/*
 * Paints a strip of a tab bar: a background fill, a gray or themed border line along its top edge
 * and, when EnableDraw is set, either a row of dots or chevron across the width, or a shorter row
 * with a circular add-new button at the right. Paint uses fixed colors and the color properties,
 * Paint16 takes colors from an Office2016TabsRenderer, and VisualThemePaint draws icon-font glyphs
 * with colors from a TabBarSplitterVisualStyle. Callers set Bounds, EnableDraw, ShowAddNewButton
 * and HighLighted before painting. Each paint call that draws the button stores the button's
 * rectangle in AddNewBounds for later reading.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.Security;
using Syncfusion.Windows.Forms.Helper;
using Syncfusion.ComponentModel;
using Syncfusion.Windows.Forms.CellGrid.Collections.ComponentModel;
namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Hidden from the designer toolbox. Disposal comes from the Disposable base class; this class
    /// holds only an optional image and value-type fields.
    /// </summary>
    [ToolboxItem(false)]
    public class InternalSpacer : Disposable
    {
        private Rectangle m_bounds;
        private Rectangle m_AddNewBounds;
        private bool highlighted;
        private bool m_ShowAddNewButton;
        private Image m_AddNewButtonImage;
        private Color m_defaultDotColor = Color.Black;
        private Color m_addIconDefaultColor = ColorTranslator.FromHtml("#777777");
        private Color m_addIconHoverColor = ColorTranslator.FromHtml("#777777");
        /// <summary>
        /// While false, the paint methods draw only the background and the top border line.
        /// </summary>
        internal bool EnableDraw = false;

        /// <summary>
        /// Besides the bounds argument of each paint method, this property supplies the button's
        /// left origin and its height for vertical centering, so the two should describe the same
        /// rectangle.
        /// </summary>
        public Rectangle Bounds
        {
            get { return m_bounds; }
            set { m_bounds = value; }
        }

        /// <summary>
        /// Written during painting only when EnableDraw and ShowAddNewButton are both true. It is a
        /// 17x17 circle in Paint and Paint16 and a 20x17 glyph box in VisualThemePaint; otherwise
        /// it keeps its last value.
        /// </summary>
        public Rectangle AddNewBounds
        {
            get { return m_AddNewBounds; }
            set { m_AddNewBounds = value; }
        }

        /// <summary>
        /// Selects the hover color instead of the normal color for the add-new icon.
        /// </summary>
        public bool HighLighted
        {
            get { return highlighted; }
            set { highlighted = value; }
        }

        public bool ShowAddNewButton
        {
            get { return m_ShowAddNewButton; }
            set { m_ShowAddNewButton = value; }
        }

        public Image AddNewButtonImage
        {
            get { return m_AddNewButtonImage; }
            set { m_AddNewButtonImage = value; }
        }

        public Color DefaultDotColor
        {
            get { return m_defaultDotColor; }
            set { m_defaultDotColor = value; }
        }

        public Color AddIconDefaultColor
        {
            get { return m_addIconDefaultColor; }
            set { m_addIconDefaultColor = value; }
        }

        public Color AddIconHoverColor
        {
            get { return m_addIconHoverColor; }
            set { m_addIconHoverColor = value; }
        }

        public InternalSpacer()
        {
        }

        /// <summary>
        /// Falls back to white, the gray border and this object's color properties when themeColors
        /// is null.
        /// </summary>
        internal void Paint16(Graphics g, Rectangle bounds, Office2016TabsRenderer themeColors)
        {
            SolidBrush solidBrush;
            SolidBrush arrowDotBrush;
            SolidBrush borderBrush;
            Pen addIconPen, addIconHoveredPen;
            if (themeColors != null)
            {
                solidBrush = new SolidBrush(themeColors.BackgroundColor);
                addIconPen = new Pen(themeColors.AddTabButtonColor);
                addIconHoveredPen = new Pen(themeColors.AddTabButtonHoverColor);
                arrowDotBrush = new SolidBrush(themeColors.DottedIconColor);
                borderBrush = new SolidBrush(themeColors.BorderColor);
                g.FillRectangle(solidBrush, bounds);
            }
            else
            {
                solidBrush = new SolidBrush(Color.White);
                addIconPen = new Pen(AddIconDefaultColor);
                addIconHoveredPen = new Pen(AddIconHoverColor);
                arrowDotBrush = new SolidBrush(DefaultDotColor);
                borderBrush = new SolidBrush(Color.FromArgb(171, 171, 171));
            }

            g.SmoothingMode = SmoothingMode.AntiAlias;

            g.FillRectangle(solidBrush, bounds);

            // A 4-pixel pen centered one pixel above the top edge, so part of the line lies
            // outside bounds.
            g.DrawLine(new Pen(borderBrush, 4), new Point(bounds.Left - 1, bounds.Top - 1),
                new Point(bounds.Right + 1, bounds.Top - 1));

            if (EnableDraw)
            {
                if (!ShowAddNewButton)
                {
                    // The step is i += 5 and then i++, so dots are 6 pixels apart: 2-pixel squares
                    // with 4-pixel gaps. For X = 0 and Width = 40, i takes the values 5, 11, 17,
                    // 23 and 29, which gives 5 dots on the vertical middle.
                    for (int i = bounds.X + 5; i < (bounds.X + bounds.Width) - 5; i += 5, i++)
                    {
                        g.FillRectangle(arrowDotBrush, new Rectangle(i, bounds.Y + bounds.Height / 2, 2, 2));
                    }
                }
                else
                {
                    // Stopping 35 pixels before the right edge leaves room for the button. For
                    // Width = 60, i < 25 gives 4 dots; at Width 40 or less, no dots are drawn.
                    for (int i = bounds.X + 5; i < (bounds.X + bounds.Width) - 35; i += 5, i++)
                    {
                        g.FillRectangle(arrowDotBrush, new Rectangle(i, bounds.Y + bounds.Height / 2, 2, 2));
                    }

                    // Places the circle 25 pixels in from the right edge. Y is measured from zero
                    // rather than Bounds.Top. For Bounds.X = 0, Width = 100 and Height = 25, this
                    // gives (75, 4, 17, 17).
                    Rectangle imgBounds = new Rectangle(Bounds.X + bounds.Width - 25, (Bounds.Height - 17) / 2, 17, 17);
                    m_AddNewBounds = imgBounds;

                    if (!HighLighted)
                    {
                        using (Pen newPen = addIconPen)
                        {
                            // The circle is drawn before the width is set to 2, so its outline is
                            // 1 pixel while the plus sign is 2 pixels.
                            g.DrawEllipse(addIconPen, imgBounds);

                            // The plus sign sits inside a 16x16 box shrunk by 4 on each side to
                            // 8x8. With the numbers above, that is (79, 8, 8, 8). The horizontal
                            // bar runs from (80, 13) to (88, 13), and the vertical bar from (84,
                            // 9) to (84, 17).
                            imgBounds = new Rectangle(Bounds.X + bounds.Width - 25, (Bounds.Height - 16) / 2, 16, 16);
                            imgBounds.Inflate(-4, -4);

                            addIconPen.Width = 2;
                            // These settings stay on the caller's Graphics after the method
                            // returns.
                            g.SmoothingMode = SmoothingMode.HighQuality;
                            g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                            g.DrawLine(addIconPen, new Point(imgBounds.Left + 1, imgBounds.Top + (imgBounds.Height / 2) + 1), new Point(imgBounds.Left + 1 + imgBounds.Width, imgBounds.Top + ((imgBounds.Height / 2) + 1)));
                            g.DrawLine(addIconPen, new Point(imgBounds.Left + 1 + (imgBounds.Width / 2), imgBounds.Top + 1), new Point(imgBounds.Left + 1 + (imgBounds.Width / 2), imgBounds.Top + imgBounds.Height + 1));
                        }
                    }

                    else
                    {

                        for (int i = bounds.X + 5; i < (bounds.X + bounds.Width) - 35; i += 5, i++)
                        {
                            g.FillRectangle(arrowDotBrush, new Rectangle(i, bounds.Y + bounds.Height / 2, 2, 2));
                        }
                        // Same geometry as the normal branch, drawn with the hover pen.
                        using (Pen newPen = addIconHoveredPen)
                        {
                            g.DrawEllipse(addIconHoveredPen, imgBounds);

                            imgBounds = new Rectangle(Bounds.X + bounds.Width - 25, (Bounds.Height - 16) / 2, 16, 16);
                            imgBounds.Inflate(-4, -4);

                            addIconHoveredPen.Width = 2;
                            g.SmoothingMode = SmoothingMode.HighQuality;
                            g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                            g.DrawLine(addIconHoveredPen, new Point(imgBounds.Left + 1, imgBounds.Top + (imgBounds.Height / 2) + 1), new Point(imgBounds.Left + 1 + imgBounds.Width, imgBounds.Top + ((imgBounds.Height / 2) + 1)));
                            g.DrawLine(addIconHoveredPen, new Point(imgBounds.Left + 1 + (imgBounds.Width / 2), imgBounds.Top + 1), new Point(imgBounds.Left + 1 + (imgBounds.Width / 2), imgBounds.Top + imgBounds.Height + 1));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Differs from Paint16 by drawing a chevron glyph and an add-row glyph from IconFontHelper
        /// instead of dots and lines. It also uses a 3-pixel border and a fill widened one pixel to
        /// the left.
        /// </summary>
        internal void VisualThemePaint(Graphics g, Rectangle bounds, TabBarSplitterVisualStyle themeStyle)
        {
            SolidBrush solidBrush;
            SolidBrush arrowDotBrush;
            SolidBrush borderBrush;
            Pen addIconPen, addIconHoveredPen;
            if (themeStyle != null)
            {
                solidBrush = new SolidBrush(themeStyle.BackgroundColor);
                addIconPen = new Pen(themeStyle.TabStyle.AddTabButtonColor);
                addIconHoveredPen = new Pen(themeStyle.TabStyle.AddTabButtonHoverColor);
                arrowDotBrush = new SolidBrush(themeStyle.TabStyle.DottedLineColor);
                borderBrush = new SolidBrush(themeStyle.TabStyle.BorderColor);
            }
            else
            {
                solidBrush = new SolidBrush(Color.White);
                addIconPen = new Pen(AddIconDefaultColor);
                addIconHoveredPen = new Pen(AddIconHoverColor);
                arrowDotBrush = new SolidBrush(DefaultDotColor);
                borderBrush = new SolidBrush(Color.FromArgb(171, 171, 171));
            }

            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Starting one pixel left of bounds, with one extra pixel of width, closes any gap
            // against the neighbouring element on the left.
            g.FillRectangle(solidBrush, bounds.X - 1, bounds.Y, bounds.Width + 1, bounds.Height);

            g.DrawLine(new Pen(borderBrush, 3), new Point(bounds.Left - 1, bounds.Top - 1),
                new Point(bounds.Right + 1, bounds.Top - 1));
            if (EnableDraw)
            {
                if (!ShowAddNewButton)
                {
                    // The width of "$" in this font stands in for the glyph size and is used for
                    // both axes to center the chevron on Bounds.
                    Font drawFont = new Font(IconFontHelper.FontFamilies[0], 9, FontStyle.Regular);
                    int fontWidth = (int)g.MeasureString("$", drawFont).Width;
                    var point = new PointF((Bounds.Left + (Bounds.Width / 2)) - (fontWidth / 2), (Bounds.Top + (Bounds.Height / 2)) - (fontWidth / 2));

                    // Reduces to Width > 10; narrower strips draw no chevron.
                    if (bounds.X + 5 < (bounds.X + bounds.Width) - 5)
                    {
                        // The using block disposes arrowDotBrush itself, which this branch does
                        // not use again.
                        using (System.Drawing.SolidBrush blackBrush = arrowDotBrush)
                        {
                            g.DrawString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.Chevron), drawFont, blackBrush, point);
                        }
                    }
                }
                else
                {
                    // The 9-point font is for the chevron and the 13-point font for the add glyph.
                    // Each is measured separately so both can be centered.
                    Font drawFontOne = new Font(IconFontHelper.FontFamilies[0], 9, FontStyle.Regular);
                    Font drawFontTwo = new Font(IconFontHelper.FontFamilies[0], 13, FontStyle.Regular);
                    int fontWidth = (int)g.MeasureString("$", drawFontOne).Width;
                    int fontWidthBig = (int)g.MeasureString("$", drawFontTwo).Width;
                    // With the button shown, the chevron is left-aligned 5 pixels in rather than
                    // centered.
                    var point = new PointF(Bounds.Left + 5, (Bounds.Top + (Bounds.Height / 2)) - (fontWidth / 2));

                    // Reduces to Width > 40, matching the space that Paint keeps free for the
                    // button.
                    if (bounds.X + 5 < (bounds.X + bounds.Width) - 35)
                    {
                        // New brushes are built from the chosen colors, so arrowDotBrush and the
                        // pens stay usable for the later glyphs.
                        using (System.Drawing.SolidBrush blackBrush = new SolidBrush(arrowDotBrush.Color))
                        {
                            g.DrawString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.Chevron), drawFontOne, blackBrush, point);
                        }
                    }

                    // A 20x17 box, 3 pixels wider than the circle used by the other paint methods.
                    // Its left edge is still 25 pixels in from the right.
                    Rectangle imgBounds = new Rectangle(Bounds.X + bounds.Width - 25, (Bounds.Height - 17) / 2, 20, 17);
                    m_AddNewBounds = imgBounds;
                    // Centers the add glyph in the box, then shifts it left by 2.5 logical units
                    // scaled to device pixels by DpiAware.
                    var newPoint = new PointF((imgBounds.Left + (imgBounds.Width / 2)) - (fontWidthBig / 2) - DpiAware.LogicalToDeviceUnits(2.5f), (imgBounds.Top + (imgBounds.Height / 2)) - (fontWidthBig / 2));

                    if (!HighLighted)
                    {
                        using (System.Drawing.SolidBrush blackBrush = new SolidBrush(addIconPen.Color))
                        {
                            g.DrawString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.AddNewRow), drawFontTwo, blackBrush, newPoint);
                        }
                    }
                    else
                    {
                        // In the hovered state the chevron is drawn again at the same point before
                        // the hover-colored add glyph.
                        if (bounds.X + 5 < (bounds.X + bounds.Width) - 35)
                        {
                            using (System.Drawing.SolidBrush blackBrush = new SolidBrush(arrowDotBrush.Color))
                            {
                                g.DrawString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.Chevron), drawFontOne, blackBrush, point);
                            }
                        }

                        using (System.Drawing.SolidBrush blackBrush = new SolidBrush(addIconHoveredPen.Color))
                        {
                            g.DrawString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.AddNewRow), drawFontTwo, blackBrush, newPoint);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The public, theme-free variant. It always uses white, a fixed gray border and the color
        /// properties, and it creates its own brushes and pens.
        /// </summary>
        public void Paint(Graphics g, Rectangle bounds)
        {            
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The background is filled before the border, so the border line is drawn over it.
            g.FillRectangle(new SolidBrush(Color.White), bounds);

            g.DrawLine(new Pen(new SolidBrush(Color.FromArgb(171, 171, 171)), 4), new Point(bounds.Left - 1, bounds.Top - 1),
                new Point(bounds.Right + 1, bounds.Top - 1));

            if (EnableDraw)
            {
                if (!ShowAddNewButton)
                {
                    // Same 6-pixel dot spacing as in Paint16, with a new brush from
                    // DefaultDotColor for each dot.
                    for (int i = bounds.X + 5; i < (bounds.X + bounds.Width) - 5; i += 5, i++)
                    {
                        g.FillRectangle(new SolidBrush(DefaultDotColor), new Rectangle(i, bounds.Y + bounds.Height / 2, 2, 2));
                    }
                }
                else
                {
                    for (int i = bounds.X + 5; i < (bounds.X + bounds.Width) - 35; i += 5, i++)
                    {
                        g.FillRectangle(new SolidBrush(DefaultDotColor), new Rectangle(i, bounds.Y + bounds.Height / 2, 2, 2));
                    }

                    // The button rectangle is stored before either color branch runs, so
                    // AddNewBounds is set whether or not the button is hovered.
                    Rectangle imgBounds = new Rectangle(Bounds.X + bounds.Width - 25, (Bounds.Height - 17) / 2, 17, 17);
                    m_AddNewBounds = imgBounds;

                    if (!HighLighted)
                    {
                        // The pen is disposed when the block ends; its width changes to 2 after
                        // the 1-pixel circle is drawn.
                        using (Pen newPen = new Pen(AddIconDefaultColor))
                        {
                            g.DrawEllipse(newPen, imgBounds);

                            imgBounds = new Rectangle(Bounds.X + bounds.Width - 25, (Bounds.Height - 16) / 2, 16, 16);
                            imgBounds.Inflate(-4, -4);

                            newPen.Width = 2;
                            g.SmoothingMode = SmoothingMode.HighQuality;
                            g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                            g.DrawLine(newPen, new Point(imgBounds.Left + 1, imgBounds.Top + (imgBounds.Height / 2) + 1), new Point(imgBounds.Left + 1 + imgBounds.Width, imgBounds.Top + ((imgBounds.Height / 2) + 1)));
                            g.DrawLine(newPen, new Point(imgBounds.Left + 1 + (imgBounds.Width / 2), imgBounds.Top + 1), new Point(imgBounds.Left + 1 + (imgBounds.Width / 2), imgBounds.Top + imgBounds.Height + 1));
                        }
                    }

                    else
                    {
                        // Same geometry as the normal branch, only drawn in AddIconHoverColor.
                        using (Pen newPen = new Pen(AddIconHoverColor))
                        {
                            g.DrawEllipse(newPen, imgBounds);

                            imgBounds = new Rectangle(Bounds.X + bounds.Width - 25, (Bounds.Height - 16) / 2, 16, 16);
                            imgBounds.Inflate(-4, -4);

                            newPen.Width = 2;
                            g.SmoothingMode = SmoothingMode.HighQuality;
                            g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                            g.DrawLine(newPen, new Point(imgBounds.Left + 1, imgBounds.Top + (imgBounds.Height / 2) + 1), new Point(imgBounds.Left + 1 + imgBounds.Width, imgBounds.Top + ((imgBounds.Height / 2) + 1)));
                            g.DrawLine(newPen, new Point(imgBounds.Left + 1 + (imgBounds.Width / 2), imgBounds.Top + 1), new Point(imgBounds.Left + 1 + (imgBounds.Width / 2), imgBounds.Top + imgBounds.Height + 1));
                        }
                    }
                }
            }
        }
    }
}
