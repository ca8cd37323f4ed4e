/*
 * Draws splitter thumbnails for the Office 2016 colorful theme on top of BasicRenderer. The
 * constructor replaces the base renderer's default background, hot background, expand fill and
 * expand line colors, but only when m_rendererInfo is non-null. DrawThumbnail and DrawHotThumbnail
 * check the renderer info and build a pen from the normal or hot expand line color. Both then call
 * a shared helper that centers a thumbnail rectangle on SplitterRectangle and hands it to
 * DrawRound, which paints three small dots. Every pen and brush is created per call and disposed
 * once drawing returns.
 */
using System.Windows.Forms;
using System.Drawing;

using Syncfusion.Windows.Forms.Tools.Rendering;
using Syncfusion.Windows.Forms.Tools.Docking;

namespace Syncfusion.Windows.Forms.Tools.Renderers
{
    /// <summary>
    /// This class is used to draw the office 2016 colorful Theme.
    /// </summary>   
    internal class Office2016ColorfulRenderer : BasicRenderer
    {
        #region + defines

        internal static Color panelBackground = ColorTranslator.FromHtml("#ffffff");

        #endregion
        #region + setup methods
        internal Office2016ColorfulRenderer()
        {
            // The defaults are only replaced when the base class holds renderer info.
            // SetDefaultSettings runs after all six fields are assigned, so any read of them
            // inside it sees these theme colors.
            if (m_rendererInfo != null)
            {                
                
                m_defaultBackgroundColor = new Syncfusion.Drawing.BrushInfo(ColorTranslator.FromHtml("#e1e1e1"));
                m_defaultHotBackgroundColor = new Syncfusion.Drawing.BrushInfo(ColorTranslator.FromHtml("#e6f2fa"));

                m_defaultExpandFill = new Syncfusion.Drawing.BrushInfo(ColorTranslator.FromHtml("#e6f2fa"));
                m_defaultHotExpandFill = new Syncfusion.Drawing.BrushInfo(ColorTranslator.FromHtml("#ffffff"));
                m_defaultExpandLine = ColorTranslator.FromHtml("#ababab");
                m_defaultHotExpandLine = ColorTranslator.FromHtml("#969696");

                SetDefaultSettings();
            }
           
        }
        #endregion
        #region IRenderer Members

        public override void DrawThumbnail(PaintEventArgs e, IRendererInfo ri, Rectangle bounds)
        {
            BasicRendererInfo fri = ri as BasicRendererInfo;
            // Drawing stops when the info is not a BasicRendererInfo, the bounds are empty or
            // ExpandFill is empty. Here ExpandFill only acts as this gate and never colors the
            // dots.
            if (fri == null || (bounds.IsEmpty || (fri.ExpandFill.IsEmpty)))
                return;

            Size szThumbnail = fri.ThumbnailSize;

            // A zero-by-zero thumbnail size means nothing is drawn.
            if (szThumbnail == Size.Empty)
                return;

            System.Drawing.Drawing2D.SmoothingMode sm = e.Graphics.SmoothingMode;
            Pen penExpandLine = new Pen(fri.ExpandLine);

            DrawThumbnailRegardlessToHotness(e, ref bounds, fri, ref szThumbnail, sm, fri.ExpandFill, penExpandLine, false);

            penExpandLine.Dispose();
        }

        private void DrawThumbnailRegardlessToHotness(PaintEventArgs e, ref Rectangle bounds,
            BasicRendererInfo fri,
            ref Size szThumbnail,
            System.Drawing.Drawing2D.SmoothingMode sm,
            Syncfusion.Drawing.BrushInfo brBackColorBrush,
            Pen penExpandLine,
            bool bHot)
        {
            float splitterwidth;

            // The thumbnail is centered on SplitterRectangle rather than on bounds. For example, a
            // splitter at (0,100) sized 5x200 gives the center (2.5,200).
            RectangleF rectSplitter = SplitterRectangle;
            PointF center = new PointF(rectSplitter.Left + (rectSplitter.Right - rectSplitter.Left) / 2,
                rectSplitter.Top + (rectSplitter.Bottom - rectSplitter.Top) / 2);

            RectangleF rectThumbnail;
            // For a vertical splitter, ThumbnailSize's width and height are swapped so the
            // thumbnail runs along the splitter. splitterwidth then takes the splitter's
            // horizontal extent, while a horizontal splitter uses its height. The halves use
            // integer division on the Size members, so 5 / 2 gives 2 before the float subtraction.
            if (fri.Orientation == Orientation.Vertical)
            {
                rectThumbnail = new RectangleF(center.X - szThumbnail.Height / 2,
                    center.Y - szThumbnail.Width / 2,
                    szThumbnail.Height,
                    szThumbnail.Width);

                splitterwidth = rectSplitter.Width;
            }
            else
            {
                rectThumbnail = new RectangleF(center.X - szThumbnail.Width / 2,
                    center.Y - szThumbnail.Height / 2,
                    szThumbnail.Width,
                    szThumbnail.Height);

                splitterwidth = rectSplitter.Height;
            }

            Brush br;

            // The dots are filled with a solid brush in ExpandLine, or in HotExpandLine when hot.
            if (!bHot)
            {
                br = new SolidBrush(fri.ExpandLine);
            }
            else
            {
                br = new SolidBrush(fri.HotExpandLine);
            }         
           
            DrawRound(e, br, penExpandLine, rectThumbnail, fri, splitterwidth);

            br.Dispose();
        }

        /// <summary>
        /// Three dots are laid out along the splitter at offsets -7, +2 and +11 from the thumbnail
        /// midpoint. That is a 9-pixel step, and each dot is 6 pixels long. Nothing is drawn when
        /// fri is null.
        /// </summary>
        private void DrawRound(PaintEventArgs e, Brush brBackColorBrush, Pen penExpandLine, RectangleF rectThumbnail, BasicRendererInfo fri, float splitterwidth)
        {
            if (fri != null)
            {
                if (fri.Orientation == Orientation.Vertical)
                {
                    // On a narrow splitter of 7 or less, each dot is shrunk across the splitter to
                    // splitterwidth - 1 and centered on the thumbnail's midline. For example,
                    // splitterwidth 5 gives 4x6 ellipses whose left edge sits at midX - 2.5.
                    if (splitterwidth <= 7)
                    {
                        float Left = (rectThumbnail.Left + rectThumbnail.Right) / 2 - (float)splitterwidth / 2;

                        e.Graphics.FillEllipse(brBackColorBrush, Left, rectThumbnail.Top + (rectThumbnail.Bottom - rectThumbnail.Top) / 2 - 7, splitterwidth - 1, 6);
                        e.Graphics.FillEllipse(brBackColorBrush, Left, rectThumbnail.Top + (rectThumbnail.Bottom - rectThumbnail.Top) / 2 + 2, splitterwidth - 1, 6);
                        e.Graphics.FillEllipse(brBackColorBrush, Left, rectThumbnail.Top + (rectThumbnail.Bottom - rectThumbnail.Top) / 2 + 11, splitterwidth - 1, 6);
                    }
                    else
                    {
                        // On a wider splitter, the dots are fixed 6x6 circles placed one pixel
                        // left of the thumbnail's X.
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.X - 1, rectThumbnail.Y + rectThumbnail.Height / 2 - 7, 6, 6);
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.X - 1, rectThumbnail.Y + rectThumbnail.Height / 2 + 2, 6, 6);
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.X - 1, rectThumbnail.Y + rectThumbnail.Height / 2 + 11, 6, 6);
                    }
                }
                else
                {
                    // Mirrors the vertical case with the axes swapped, so the dots run left to
                    // right and are squeezed vertically on narrow splitters.
                    if (splitterwidth <= 7)
                    {
                        float Top = (rectThumbnail.Top + rectThumbnail.Bottom) / 2 - (float)splitterwidth / 2;

                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.Left + (rectThumbnail.Right - rectThumbnail.Left) / 2 - 7, Top, 6, splitterwidth - 1);
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.Left + (rectThumbnail.Right - rectThumbnail.Left) / 2 + 2, Top, 6, splitterwidth - 1);
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.Left + (rectThumbnail.Right - rectThumbnail.Left) / 2 + 11, Top, 6, splitterwidth - 1);
                    }
                    else
                    {
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.X + rectThumbnail.Width / 2 - 7, rectThumbnail.Y - 1, 6, 6);
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.X + rectThumbnail.Width / 2 + 2, rectThumbnail.Y - 1, 6, 6);
                        e.Graphics.FillEllipse(brBackColorBrush, rectThumbnail.X + rectThumbnail.Width / 2 + 11, rectThumbnail.Y - 1, 6, 6);
                    }
                }
            }
        }

       

        /// <summary>
        /// Same checks as DrawThumbnail, still gated on ExpandFill rather than HotExpandFill. It
        /// passes bHot true so the helper uses HotExpandLine for the dot color.
        /// </summary>
        public override void DrawHotThumbnail(PaintEventArgs e, IRendererInfo ri, Rectangle bounds)
        {
            BasicRendererInfo fri = ri as BasicRendererInfo;
            if (fri == null || (bounds.IsEmpty || (fri.ExpandFill.IsEmpty)))
                return;

            Size szThumbnail = fri.ThumbnailSize;

            if (szThumbnail == Size.Empty)
                return;

            System.Drawing.Drawing2D.SmoothingMode sm = e.Graphics.SmoothingMode;
            Pen penExpandLine = new Pen(fri.HotExpandLine);

            DrawThumbnailRegardlessToHotness(e, ref bounds, fri, ref szThumbnail, sm, fri.HotExpandFill, penExpandLine, true);

            penExpandLine.Dispose();
        }
        #endregion       

        #region GetInstance

        /// <summary>
        /// Returns a new renderer on each call; no instance is cached.
        /// </summary>
        internal static Office2016ColorfulRenderer GetInstance()
        {
            return new Office2016ColorfulRenderer();
        }
        
        #endregion
    }
}
