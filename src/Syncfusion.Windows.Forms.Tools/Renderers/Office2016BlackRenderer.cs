using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using Syncfusion.Licensing;
using Syncfusion.Drawing;

using System.Drawing.Text;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;


using Syncfusion.Windows.Forms.Tools.XPMenus;
using System.ComponentModel.Design;
using Syncfusion.Windows.Forms.Tools.Resources;
using Syncfusion.Windows.Forms.Tools.GroupPresenter;

namespace Syncfusion.Windows.Forms.Tools.Renderers
{
    /// <summary>
    /// Class that handles most of the drawn in the splitter UI
    /// </summary>
    /// <remarks>
    /// This class related all the instances to paint the splitter UI in basic renderer format
    /// </remarks>
    internal class Office2016BlackRenderer : BasicRenderer
    {
        #region Fields

        /// <summary>
        /// Static panel background for the black theme, shared by every instance.
        /// </summary>
        internal static Color panelBackground = ColorTranslator.FromHtml("#262626");
        #endregion

        #region Constructor
        /// <summary>
        /// Sets the black theme's normal and hot colours for background, fill and grip lines.
        /// </summary>
        internal Office2016BlackRenderer()
        {
            // Colours are applied only when renderer info exists. Otherwise the base class
            // defaults are kept.
            if (this.m_rendererInfo != null)
            {
                this.m_defaultBackgroundColor = new BrushInfo(ColorTranslator.FromHtml("#383838"));
                this.m_defaultHotBackgroundColor = new BrushInfo(ColorTranslator.FromHtml("#505050"));
                this.m_defaultExpandFill = new BrushInfo(ColorTranslator.FromHtml("#c0c0c0"));
                this.m_defaultHotExpandFill = new BrushInfo(ColorTranslator.FromHtml("#0a0a0a"));
                this.m_defaultExpandLine = ColorTranslator.FromHtml("#c0c0c0");
                this.m_defaultHotExpandLine = ColorTranslator.FromHtml("#f0f0f0");

                // Has to run after the assignments so the black theme defaults take effect.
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

            // Returns without drawing if the info is not a BasicRendererInfo, the bounds are
            // empty, or the expand fill is missing or empty.
            if (fri == null || bounds.IsEmpty || fri.ExpandFill == null || fri.ExpandFill.IsEmpty)
                return;

            Size szThumbnail = fri.ThumbnailSize;

            // With no thumbnail size there is nowhere to place the dots.
            if (szThumbnail != Size.Empty)
            {
                SmoothingMode oldMode = e.Graphics.SmoothingMode;

                Pen penExpandLine = new Pen(fri.ExpandLine);

                this.DrawThumbnailRegardlessToHotness(e, ref bounds, fri, ref szThumbnail, oldMode, fri.ExpandFill, penExpandLine, false);

                // The pen lives only for this paint and is released after the dots are drawn.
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

            // Float centre of the splitter, keeping half pixels: a 7 pixel wide splitter at X 0
            // centres at 3.5.
            PointF ptSplitterMiddle = new PointF(rcSplitter.Left + (rcSplitter.Right - rcSplitter.Left) / 2f, rcSplitter.Top + (rcSplitter.Bottom - rcSplitter.Top) / 2f);

            RectangleF rectThumbnail;

            // Horizontal splitters turn the thumbnail, using its height as its width. The int cast
            // truncates half sizes, so an odd size of 9 moves the thumbnail back by 4.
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

            // Dots take the expand line colour, or the hot line colour when hot. The passed fill
            // brush does not colour them.
            if (!bHot)
                brBackColorBrush1 = new SolidBrush(fri.ExpandLine);
            else
                brBackColorBrush1 = new SolidBrush(fri.HotExpandLine);

            this.DrawRound(e, brBackColorBrush1, penExpandLine, rectThumbnail,fri,splitterwidth);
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
                    // When the splitter is at most 7 pixels thick, dots shrink to thickness minus
                    // 1 and are centred. For example, thickness 7 gives 6-wide dots starting 3.5
                    // left of the middle.
                    if (splitterwidth <= 7)
                    {
                        float left = ((rectThumbnail.Left + rectThumbnail.Right) / 2) - splitterwidth /2;
                        // Dot tops sit at the middle minus 7, plus 2 and plus 11, 9 pixels apart,
                        // with each dot 6 tall.
                        e.Graphics.FillEllipse(brBackColorBrush, left, rectThumbnail.Top + (rectThumbnail.Bottom - rectThumbnail.Top) / 2 - 7, splitterwidth - 1, 6);
                        e.Graphics.FillEllipse(brBackColorBrush, left, rectThumbnail.Top + (rectThumbnail.Bottom - rectThumbnail.Top) / 2 + 2, splitterwidth - 1, 6);
                        e.Graphics.FillEllipse(brBackColorBrush, left, rectThumbnail.Top + (rectThumbnail.Bottom - rectThumbnail.Top) / 2 + 11, splitterwidth - 1, 6);
                    }
                    else
                    {
                        // In thicker splitters the dots are fixed 6 by 6, shifted 1 pixel left of
                        // the thumbnail.
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.X - 1, rectThumbnail.Y + rectThumbnail.Height / 2 - 7, 6, 6);
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.X - 1, rectThumbnail.Y + rectThumbnail.Height / 2 + 2, 6, 6);
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.X - 1, rectThumbnail.Y + rectThumbnail.Height / 2 + 11, 6, 6);
                    }
                }
                else
                {
                    // Vertical splitters measure thickness by height and narrow the dots the same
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
                        // Vertical dots are spaced along X at -7, +2 and +11, starting 1 pixel
                        // above the thumbnail.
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

            // ExpandFill, not HotExpandFill, gates hot drawing, so both grips depend on the normal
            // fill.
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

        #region Office2016Black
        /// <summary>
        /// method to get Instance of Office2016BlackRenderer class
        /// </summary>
        internal static Office2016BlackRenderer GetInstance()
        {
            // A new renderer is created on each call.
            return new Office2016BlackRenderer();
        }
        #endregion
    }
}
