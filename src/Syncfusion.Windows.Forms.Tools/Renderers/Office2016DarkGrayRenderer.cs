using Syncfusion.Windows.Forms.Tools;
using System.Drawing;
using Syncfusion.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Tools.Renderers
{
    /// <summary>
    /// Renders a splitter in the dark grey theme with the same three-dot grip layout as the other
    /// themes.
    /// </summary>
    internal class Office2016DarkGrayRenderer : BasicRenderer
    {        
        #region Fields

        /// <summary>
        /// Static panel background for the dark grey theme, shared by every instance.
        /// </summary>
        internal static Color panelBackground = ColorTranslator.FromHtml("#727272");
        #endregion

        #region Constructor
        internal Office2016DarkGrayRenderer()
        {
            // Colours are only assigned when renderer info exists. Otherwise the base class
            // defaults remain.
            if (this.m_rendererInfo != null)
            {
                this.m_defaultBackgroundColor = new BrushInfo(ColorTranslator.FromHtml("#5e5e5e"));
                this.m_defaultHotBackgroundColor = new BrushInfo(ColorTranslator.FromHtml("#505050"));
                this.m_defaultExpandFill = new BrushInfo(ColorTranslator.FromHtml("#e6f2fa"));
                this.m_defaultHotExpandFill = new BrushInfo(ColorTranslator.FromHtml("#444444"));
                this.m_defaultExpandLine = ColorTranslator.FromHtml("#c5c5c5");
                this.m_defaultHotExpandLine = ColorTranslator.FromHtml("#f0f0f0");

                // Must follow the assignments above so the dark grey defaults are the ones
                // applied.
                this.SetDefaultSettings();
            }
        }
        #endregion

      

        #region public Methods
        /// <summary>
        /// Drawing the expand thumbnail
        /// </summary>
        /// <param name="e">PaintEventArgs of the splitter</param>
        /// <param name="ri">Renderer Info of the splitter</param>
        /// <param name="bounds">Splitter Rect</param>
        public override void DrawThumbnail(PaintEventArgs e, IRendererInfo ri, Rectangle bounds)
        {
            BasicRendererInfo fri = ri as BasicRendererInfo;

            // Drawing is skipped when the info has the wrong type, the bounds are empty, or there
            // is no expand fill.
            if (fri == null || bounds.IsEmpty || fri.ExpandFill == null || fri.ExpandFill.IsEmpty)
                return;

            Size szThumbnail = fri.ThumbnailSize;

            // Size.Empty means no thumbnail, so no dots are drawn.
            if (szThumbnail != Size.Empty)
            {
                SmoothingMode oldMode = e.Graphics.SmoothingMode;

                Pen penExpandLine = new Pen(fri.ExpandLine);

                this.DrawThumbnailRegardlessToHotness(e, ref bounds, fri, ref szThumbnail, oldMode, fri.ExpandFill, penExpandLine, false);

                // The pen is only needed for this paint and is released after drawing.
                penExpandLine.Dispose();
            }
        }
        #endregion

        #region private Methods

        /// <summary>
        /// Draws the thumbnail in background. draw the thumbnail irrespective of whether the splitter is hot or not.
        /// </summary>
        /// <param name="e">event arguments that contains the graphics values and properties</param>
        /// <param name="bounds">bounds of the splitter</param>
        /// <param name="fri">Basic renderer info instance of the splitter</param>
        /// <param name="szThumbnail">Size of the thumbnail</param>
        /// <param name="sm">Anti-alised property of the graphics</param>
        /// <param name="brBackColorBrush">brush with which the thumbnail is to be filled</param>
        /// <param name="penExpandLine">Color for the Thumbnail drawing</param>
        /// <param name="bHot">If the splitter is Hot or normal</param>
        private void DrawThumbnailRegardlessToHotness(PaintEventArgs e, ref Rectangle bounds, BasicRendererInfo fri, ref Size szThumbnail, SmoothingMode sm, BrushInfo brBackColorBrush, Pen penExpandLine, bool bHot)
        {
            float splitterwidth;

            RectangleF rcSplitter = this.SplitterRectangle;

            // Float midpoint of the splitter, so a 5 pixel span centres at 2.5, not 2.
            PointF ptSplitterMiddle = new PointF(rcSplitter.Left + (rcSplitter.Right - rcSplitter.Left) / 2f, rcSplitter.Top + (rcSplitter.Bottom - rcSplitter.Top) / 2f);

            RectangleF rectThumbnail;

            // For horizontal splitters the thumbnail's width and height are swapped. Half sizes
            // are truncated by the int cast, so 15 gives an offset of 7.
            if (fri.Orientation == Orientation.Horizontal)
            {
                rectThumbnail = new RectangleF(ptSplitterMiddle.X - (int)((float)szThumbnail.Height / 2), ptSplitterMiddle.Y - (int)((float)szThumbnail.Width / 2), (float)szThumbnail.Height, (float)szThumbnail.Width);
                splitterwidth = rcSplitter.Width;
            }
            else
            {
                rectThumbnail = new RectangleF(ptSplitterMiddle.X - (int)((float)szThumbnail.Width / 2), ptSplitterMiddle.Y - (int)((float)szThumbnail.Height / 2), (float)szThumbnail.Width, (float)szThumbnail.Height);
                splitterwidth = rcSplitter.Height;
            }
            Brush brBackColorBrush1;

            // The grip colour comes from the expand line colours, hot or normal, not from the
            // passed fill brush.
            if (!bHot)
                brBackColorBrush1 = new SolidBrush(fri.ExpandLine);
            else
                brBackColorBrush1 = new SolidBrush(fri.HotExpandLine);

            this.DrawRound(e, brBackColorBrush1, penExpandLine, rectThumbnail, fri, splitterwidth);
            brBackColorBrush1.Dispose();
        }

        /// <summary>
        /// To draw the circle drags on the splitter if it is horizontal or vertical
        /// </summary>
        /// <param name="e">graphics event arguments</param>
        /// <param name="brBackColorBrush">Brush with which the circles are filled</param>
        /// <param name="penExpandLine">The Pen with which the drawing to be happened</param>
        /// <param name="rectThumbnail">Thumbnail</param>
        /// <param name="fri">Basic Renderer info as parameter</param>
        /// <param name="splitterwidth">Splitter width</param>
        private void DrawRound(PaintEventArgs e, Brush brBackColorBrush, Pen penExpandLine, RectangleF rectThumbnail, BasicRendererInfo fri, float splitterwidth)
        {
            if (fri != null)
            {
                if (fri.Orientation == Orientation.Horizontal)
                {
                    // At a thickness of 7 or less, each dot is thickness minus 1 wide and centred.
                    // For example, thickness 6 gives 5-wide dots starting 3 left of the middle.
                    if (splitterwidth <= 7)
                    {
                        float left = ((rectThumbnail.Left + rectThumbnail.Right) / 2) - splitterwidth / 2;
                        // The three dots sit at the middle minus 7, plus 2 and plus 11. Each is 6
                        // tall, leaving 3 pixel gaps.
                        e.Graphics.FillEllipse(brBackColorBrush, left, rectThumbnail.Top + (rectThumbnail.Bottom - rectThumbnail.Top) / 2 - 7, splitterwidth - 1, 6);
                        e.Graphics.FillEllipse(brBackColorBrush, left, rectThumbnail.Top + (rectThumbnail.Bottom - rectThumbnail.Top) / 2 + 2, splitterwidth - 1, 6);
                        e.Graphics.FillEllipse(brBackColorBrush, left, rectThumbnail.Top + (rectThumbnail.Bottom - rectThumbnail.Top) / 2 + 11, splitterwidth - 1, 6);
                    }
                    else
                    {
                        // In thicker splitters the dots are 6 by 6 and start 1 pixel before the
                        // thumbnail's left edge.
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.X - 1, rectThumbnail.Y + rectThumbnail.Height / 2 - 7, 6, 6);
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.X - 1, rectThumbnail.Y + rectThumbnail.Height / 2 + 2, 6, 6);
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.X - 1, rectThumbnail.Y + rectThumbnail.Height / 2 + 11, 6, 6);
                    }
                }
                else
                {
                    // For vertical splitters the thickness is the height, and dots narrow the same
                    // way.
                    if (splitterwidth <= 7)
                    {
                        float top = ((rectThumbnail.Top + rectThumbnail.Bottom) / 2) - splitterwidth / 2;
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.Left + (rectThumbnail.Right - rectThumbnail.Left) / 2 - 7, top, 6, splitterwidth - 1);
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.Left + (rectThumbnail.Right - rectThumbnail.Left) / 2 + 2, top, 6, splitterwidth - 1);
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.Left + (rectThumbnail.Right - rectThumbnail.Left) / 2 + 11, top, 6, splitterwidth - 1);
                    }
                    else
                    {
                        // Vertical dots are spread along X at -7, +2 and +11, 1 pixel above the
                        // thumbnail.
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.X + rectThumbnail.Width / 2 - 7, rectThumbnail.Y - 1, 6, 6);
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.X + rectThumbnail.Width / 2 + 2, rectThumbnail.Y - 1, 6, 6);
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.X + rectThumbnail.Width / 2 + 11, rectThumbnail.Y - 1, 6, 6);
                    }
                }
            }
        }

        /// <summary>
        /// Draw the Hot circular thumbnail according to the direction of the drag (horizontal or vertical).
        /// </summary>
        /// <param name="e">event argument that stores the graphics drawings</param>
        /// <param name="ri">Basic renderer info instance of the splitter</param>
        /// <param name="bounds">Rectangle  of the splitter panel</param>
        public override void DrawHotThumbnail(PaintEventArgs e, IRendererInfo ri, Rectangle bounds)
        {
            BasicRendererInfo fri = ri as BasicRendererInfo;

            // The hot path still requires a non-empty ExpandFill, so an empty normal fill hides
            // the hot grip as well.
            if (fri == null || bounds.IsEmpty || fri.ExpandFill == null || fri.ExpandFill.IsEmpty)
                return;

            Size szThumbnail = fri.ThumbnailSize;

            if (szThumbnail != Size.Empty)
            {
                SmoothingMode oldMode = e.Graphics.SmoothingMode;

                Pen penExpandLine = new Pen(fri.HotExpandLine);

                this.DrawThumbnailRegardlessToHotness(e, ref bounds, fri, ref szThumbnail, oldMode, fri.HotExpandFill, penExpandLine, true);

                penExpandLine.Dispose();
            }
        }
        #endregion

        #region Office2016DarkGray
        /// <summary>
        /// method to get Instance of Office2016DarkGrayRenderer class
        /// </summary>
        internal static Office2016DarkGrayRenderer GetInstance()
        {
            // Returns a new renderer on every call rather than a shared one.
            return new Office2016DarkGrayRenderer();
        }
        #endregion
    }
}
