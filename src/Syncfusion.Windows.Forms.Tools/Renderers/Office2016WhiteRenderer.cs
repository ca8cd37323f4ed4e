using Syncfusion.Windows.Forms.Tools;
using System.Drawing;
using Syncfusion.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Tools.Renderers
{
    /// <summary>
    /// Renders a splitter in the white theme: sets its default colours and draws three round grip
    /// dots in the divider's middle.
    /// </summary>
    internal class Office2016WhiteRenderer : BasicRenderer
    {        
        #region Fields

        /// <summary>
        /// Background colour for panels in the white theme. It is static, so it is shared by every
        /// instance and not set by the constructor.
        /// </summary>
        internal static Color panelBackground = ColorTranslator.FromHtml("#ffffff");
        #endregion

        #region Constructor
        internal Office2016WhiteRenderer()
        {
            // The theme colours are only assigned when renderer info exists. Otherwise the
            // defaults from the base class stay in place.
            if (this.m_rendererInfo != null)
            {
                this.m_defaultBackgroundColor = new BrushInfo(ColorTranslator.FromHtml("#f0f0f0"));
                this.m_defaultHotBackgroundColor = new BrushInfo(ColorTranslator.FromHtml("#e6f2fa"));
                this.m_defaultExpandFill = new BrushInfo(ColorTranslator.FromHtml("#ffffff"));
                this.m_defaultHotExpandFill = new BrushInfo(ColorTranslator.FromHtml("#ffffff"));
                this.m_defaultExpandLine = ColorTranslator.FromHtml("#ababab");
                this.m_defaultHotExpandLine = ColorTranslator.FromHtml("#969696");

                // Applies the defaults assigned above, so this call must stay after them or the
                // old colours would be used.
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

            // Nothing is drawn when the info is not a BasicRendererInfo, the bounds are empty, or
            // there is no expand fill.
            if (fri == null || bounds.IsEmpty || fri.ExpandFill == null || fri.ExpandFill.IsEmpty)
                return;

            Size szThumbnail = fri.ThumbnailSize;

            // An empty thumbnail size means there are no grips to place, so drawing is skipped.
            if (szThumbnail != Size.Empty)
            {
                SmoothingMode oldMode = e.Graphics.SmoothingMode;

                Pen penExpandLine = new Pen(fri.ExpandLine);

                this.DrawThumbnailRegardlessToHotness(e, ref bounds, fri, ref szThumbnail, oldMode, fri.ExpandFill, penExpandLine, false);

                // The pen is created for this paint only, so it is released once the dots are
                // drawn.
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

            // Centre of the splitter in float, so odd sizes keep their half pixel. For example,
            // left 0 and width 5 gives a centre X of 2.5.
            PointF ptSplitterMiddle = new PointF(rcSplitter.Left + (rcSplitter.Right - rcSplitter.Left) / 2f, rcSplitter.Top + (rcSplitter.Bottom - rcSplitter.Top) / 2f);

            RectangleF rectThumbnail;

            // A horizontal splitter lays the thumbnail on its side, so the thumbnail's height is
            // used as its width. The (int) cast truncates half sizes: a size of 15 moves the
            // thumbnail back by 7, not 7.5.
            if (fri.Orientation == Orientation.Horizontal)
            {
                rectThumbnail = new RectangleF(ptSplitterMiddle.X - (int)((float)szThumbnail.Height / 2), ptSplitterMiddle.Y - (int)((float)szThumbnail.Width / 2), (float)szThumbnail.Height, (float)szThumbnail.Width);
                // The splitter's thickness across the drag direction, later used to size the dots
                // in narrow splitters.
                splitterwidth = rcSplitter.Width;
            }
            else
            {
                rectThumbnail = new RectangleF(ptSplitterMiddle.X - (int)((float)szThumbnail.Width / 2), ptSplitterMiddle.Y - (int)((float)szThumbnail.Height / 2), (float)szThumbnail.Width, (float)szThumbnail.Height);
                splitterwidth = rcSplitter.Height;
            }
            Brush brBackColorBrush1;

            // The dots are filled with the expand line colour, or the hot line colour while the
            // splitter is hot, not with the fill brush passed in.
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
                    // In splitters 7 or fewer pixels thick, a 6 pixel dot would not fit. Each dot
                    // is narrowed to the thickness minus 1 and centred. For example, thickness 5
                    // gives dots 4 wide starting 2.5 left of the middle.
                    if (splitterwidth <= 7)
                    {
                        float left = ((rectThumbnail.Left + rectThumbnail.Right) / 2) - splitterwidth / 2;
                        // Dots start at the middle minus 7, plus 2 and plus 11, so their tops are
                        // 9 pixels apart and each dot is 6 tall.
                        e.Graphics.FillEllipse(brBackColorBrush, left, rectThumbnail.Top + (rectThumbnail.Bottom - rectThumbnail.Top) / 2 - 7, splitterwidth - 1, 6);
                        e.Graphics.FillEllipse(brBackColorBrush, left, rectThumbnail.Top + (rectThumbnail.Bottom - rectThumbnail.Top) / 2 + 2, splitterwidth - 1, 6);
                        e.Graphics.FillEllipse(brBackColorBrush, left, rectThumbnail.Top + (rectThumbnail.Bottom - rectThumbnail.Top) / 2 + 11, splitterwidth - 1, 6);
                    }
                    else
                    {
                        // In wider splitters the dots are fixed 6 by 6 circles, placed 1 pixel
                        // left of the thumbnail.
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.X - 1, rectThumbnail.Y + rectThumbnail.Height / 2 - 7, 6, 6);
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.X - 1, rectThumbnail.Y + rectThumbnail.Height / 2 + 2, 6, 6);
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.X - 1, rectThumbnail.Y + rectThumbnail.Height / 2 + 11, 6, 6);
                    }
                }
                else
                {
                    // The same narrowing applies vertically, using the splitter's height as its
                    // thickness.
                    if (splitterwidth <= 7)
                    {
                        float top = ((rectThumbnail.Top + rectThumbnail.Bottom) / 2) - splitterwidth / 2;
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.Left + (rectThumbnail.Right - rectThumbnail.Left) / 2 - 7, top, 6, splitterwidth - 1);
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.Left + (rectThumbnail.Right - rectThumbnail.Left) / 2 + 2, top, 6, splitterwidth - 1);
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.Left + (rectThumbnail.Right - rectThumbnail.Left) / 2 + 11, top, 6, splitterwidth - 1);
                    }
                    else
                    {
                        // Vertical dots are laid out along X with the same -7, +2 and +11 offsets,
                        // placed 1 pixel above the thumbnail.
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

            // The hot check also tests ExpandFill, not HotExpandFill, so an empty normal fill
            // suppresses the hot grip too.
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

        #region Office2016White
        /// <summary>
        /// method to get Instance of Office2016WhiteRenderer class
        /// </summary>
        internal static Office2016WhiteRenderer GetInstance()
        {
            // Each call builds a new renderer, so instances are never shared.
            return new Office2016WhiteRenderer();
        }
        #endregion
    }
}
