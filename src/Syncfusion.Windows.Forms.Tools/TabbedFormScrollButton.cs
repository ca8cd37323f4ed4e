/*
 * Paints the scroll buttons of a tabbed form by overriding two drawing hooks of ScrollButtons.
 * Both hooks read their colors from the ScrollButtonStyle of the SfTabbedForm that hosts the
 * control, reached through TabbedForm, so the buttons follow whatever style is set on that form's
 * TabbedFormControl. The background hook fills the button rectangle with one flat color. The arrow
 * hook strokes a three-point chevron whose size is scaled through DpiAware. Two private helpers
 * build stepped and triangular arrow outlines as GraphicsPath objects, in fixed pixel sizes, for
 * vertical and horizontal layouts.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class TabbedFormScrollButton : ScrollButtons
    {
        #region Properties
        /// <summary>
        /// The owning form comes from FindForm and is cast with as, so this is null when the
        /// control is not on an SfTabbedForm or not yet on any form.
        /// </summary>
        internal SfTabbedForm TabbedForm
        {
            get
            {
                return this.FindForm() as SfTabbedForm;
            }
        }
        #endregion

        #region Drawing

        protected override void DrawOffice2010ScrollButtonBackground(Graphics g, Rectangle rect, ButtonState buttonState)
        {
            // Every button state gets this same flat fill, because buttonState does not change the
            // color.
            System.Drawing.Brush fillBrush = new SolidBrush(this.TabbedForm.TabbedFormControl.Style.ScrollButtonStyle.BackColor);
            g.FillRectangle(fillBrush, rect);
            fillBrush.Dispose();

        }
        /// <summary>
        /// Method to draw the scroll button arrow for the specified scroll type.
        /// </summary>
        /// <param name="g">Graphics Object</param>
        /// <param name="rect">Scroll Rectangle</param>
        /// <param name="scroll">Scroll Type</param>
        /// <param name="arrowColor">Arrow Color</param>
        /// <param name="buttonState">Scroll Button State</param>
        protected override void DrawVSLikeButtonArrow(Graphics g, Rectangle rect, ScrollButton scroll,
            Color arrowColor, ButtonState buttonState)
        {
            // m starts as a logical offset of 4. The 10 by 10 arrow box is placed so its top-left
            // corner lies 4 scaled units left of and above the button center. Example at a scale
            // where LogicalToDeviceUnits returns its input: rect (0,0,20,20) gives p (6,6) and box
            // (6,6,10,10).
            Point p = Point.Empty;
            int m = 4;
            p = new Point(rect.Left + rect.Width / 2 - (int)DpiAware.LogicalToDeviceUnits(m), rect.Top + rect.Height / 2 - (int)DpiAware.LogicalToDeviceUnits(m));
            Rectangle obj = new Rectangle(p, new Size((int)DpiAware.LogicalToDeviceUnits(10), (int)DpiAware.LogicalToDeviceUnits(10)));
            // m is reused as the arrow's inset, a quarter of the box height by integer division:
            // 10 / 4 = 2.
            m = obj.Height / m;

            Point[] points = new Point[0];
            // Right gets a chevron that points right, and every other ScrollButton value gets one
            // that points left. With box (6,6,10,10) and m of 2, the points are (8,7), (13,11) and
            // (8,15).
            if (scroll == ScrollButton.Right)
            {
                points = new Point[] {new Point(obj.Left+m, obj.Top+1),
					new Point(obj.Right-m-1, obj.Top+obj.Height/2),
					new Point(obj.Left+m, obj.Bottom-1)};
            }
            else
            {
                // The left chevron's box moves one pixel left before its points are taken. With
                // box (5,6,10,10) and m of 2, the points are (13,7), (8,11) and (13,15).
                obj.Location = new Point(obj.Location.X - 1, obj.Location.Y);
                points = new Point[] { new Point(obj.Right-m, obj.Top+1),
					new Point(obj.Left+m+1, obj.Top+obj.Height/2),
					new Point(obj.Right-m, obj.Bottom-1)};
            }
            // The prior smoothing mode is kept in mode, and HighQuality anti-aliases the diagonal
            // strokes.
            SmoothingMode mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.HighQuality;
            // DrawLines strokes an open polyline, so the chevron's two legs are drawn with no
            // closing edge. The color comes from the form's ScrollButtonStyle, not from the
            // arrowColor parameter, and the pen is one logical unit wide, scaled for DPI.
            g.DrawLines(new Pen(TabbedForm.TabbedFormControl.Style.ScrollButtonStyle.ArrowColor, DpiAware.LogicalToDeviceUnits(1f)), points);
        }
        /// <summary>
        /// Builds a one-pixel stepped arrow outline in unscaled pixels. WinXP appearance uses a 9
        /// by 5 box for up and down arrows. Other appearances use a 5 by 9 box, where upScroll true
        /// gives a left-pointing shape and false gives a right-pointing one. The caller owns the
        /// returned path and must dispose it.
        /// </summary>
        private GraphicsPath GetNormalArrowPath(Rectangle scrollRect, bool upScroll)
        {
            Point[] arrowroints;
            Point arrwLoc;
            Size arrwSize;
            Rectangle arrowRect;
            if (ScrollButtonAppearance == ScrollButtonAppearance.WinXP)
            {
                // The 9 by 5 box sits 4 pixels left of and 2 pixels above the button center, so
                // for scrollRect (0,0,17,17) its corner is at (4,6).
                arrwLoc = new Point(scrollRect.X + scrollRect.Width / 2 - 4, scrollRect.Y + scrollRect.Height / 2 - 2);
                arrwSize = new Size(9, 5);
                arrowRect = new Rectangle(arrwLoc, arrwSize);
                if (upScroll)
                {
                    // Points alternate between x steps and y steps, so consecutive lines form
                    // stairs. AddLines joins them in array order, so that order is the order in
                    // which the outline is traced.
                    arrowroints = new Point[] {	new Point(arrowRect.Left+4,arrowRect.Top),
												  new Point(arrowRect.Left+4,arrowRect.Top+1),
												  new Point(arrowRect.Left+5,arrowRect.Top+1),
												  new Point(arrowRect.Left+5,arrowRect.Top+2),
												  new Point(arrowRect.Left+6,arrowRect.Top+2),
												  new Point(arrowRect.Left+6,arrowRect.Top+3),
												  new Point(arrowRect.Left+7,arrowRect.Top+3),
												  new Point(arrowRect.Left+7,arrowRect.Top+4),
												  new Point(arrowRect.Left+8,arrowRect.Top+4),
												  new Point(arrowRect.Left+8,arrowRect.Top+5),
												  new Point(arrowRect.Left+9,arrowRect.Top+5),
												  new Point(arrowRect.Left,arrowRect.Top+6),
												  new Point(arrowRect.Left,arrowRect.Top+5),
												  new Point(arrowRect.Left+1,arrowRect.Top+5),
												  new Point(arrowRect.Left+1,arrowRect.Top+4),
												  new Point(arrowRect.Left+2,arrowRect.Top+4),
												  new Point(arrowRect.Left+2,arrowRect.Top+3),
												  new Point(arrowRect.Left+3,arrowRect.Top+3),
												  new Point(arrowRect.Left+3,arrowRect.Top+2),
												  new Point(arrowRect.Left+4,arrowRect.Top+2)

											  };
                }
                else
                {
                    arrowroints = new Point[] {	new Point(arrowRect.Left+9,arrowRect.Top),
												  new Point(arrowRect.Left+9,arrowRect.Top+1),
												  new Point(arrowRect.Left+8,arrowRect.Top+1),
												  new Point(arrowRect.Left+8,arrowRect.Top+2),
												  new Point(arrowRect.Left+7,arrowRect.Top+2),
												  new Point(arrowRect.Left+7,arrowRect.Top+3),
												  new Point(arrowRect.Left+6,arrowRect.Top+3),
												  new Point(arrowRect.Left+6,arrowRect.Top+4),
												  new Point(arrowRect.Left+5,arrowRect.Top+4),
												  new Point(arrowRect.Left+5,arrowRect.Top+5),
												  new Point(arrowRect.Left+4,arrowRect.Top+5),
											  	  new Point(arrowRect.Left+4,arrowRect.Top+4),
												  new Point(arrowRect.Left+3,arrowRect.Top+4),
												  new Point(arrowRect.Left+3,arrowRect.Top+3),
												  new Point(arrowRect.Left+2,arrowRect.Top+3),
												  new Point(arrowRect.Left+2,arrowRect.Top+2),
												  new Point(arrowRect.Left+1,arrowRect.Top+2),
												  new Point(arrowRect.Left+1,arrowRect.Top+1),
												  new Point(arrowRect.Left,arrowRect.Top)
											  };
                }
            }
            else
            {
                // The 5 by 9 box sits 2 pixels left of and 4 pixels above the center, so for
                // scrollRect (0,0,17,17) its corner is at (6,4).
                arrwLoc = new Point(scrollRect.X + scrollRect.Width / 2 - 2, scrollRect.Y + scrollRect.Height / 2 - 4);
                arrwSize = new Size(5, 9);
                arrowRect = new Rectangle(arrwLoc, arrwSize);
                if (upScroll)
                {
                    arrowroints = new Point[] {	new Point(arrowRect.Left,arrowRect.Top+4),
												  new Point(arrowRect.Left+1,arrowRect.Top+4),
												  new Point(arrowRect.Left+1,arrowRect.Top+5),
												  new Point(arrowRect.Left+2,arrowRect.Top+5),
												  new Point(arrowRect.Left+2,arrowRect.Top+6),
												  new Point(arrowRect.Left+3,arrowRect.Top+6),
												  new Point(arrowRect.Left+3,arrowRect.Top+7),
												  new Point(arrowRect.Left+4,arrowRect.Top+7),
												  new Point(arrowRect.Left+4,arrowRect.Top+8),
												  new Point(arrowRect.Left+5,arrowRect.Top+8),
												  new Point(arrowRect.Left+5,arrowRect.Top+9),
												  new Point(arrowRect.Left+6,arrowRect.Top),
												  new Point(arrowRect.Left+5,arrowRect.Top),
												  new Point(arrowRect.Left+5,arrowRect.Top+1),
												  new Point(arrowRect.Left+4,arrowRect.Top+1),
												  new Point(arrowRect.Left+4,arrowRect.Top+2),
												  new Point(arrowRect.Left+3,arrowRect.Top+2),
												  new Point(arrowRect.Left+3,arrowRect.Top+3),
												  new Point(arrowRect.Left+2,arrowRect.Top+3),
												  new Point(arrowRect.Left+2,arrowRect.Top+4)};
                }
                else
                {
                    arrowroints = new Point[] {	new Point(arrowRect.Left,arrowRect.Top+9),
												  new Point(arrowRect.Left+1,arrowRect.Top+9),
												  new Point(arrowRect.Left+1,arrowRect.Top+8),
												  new Point(arrowRect.Left+2,arrowRect.Top+8),
												  new Point(arrowRect.Left+2,arrowRect.Top+7),
												  new Point(arrowRect.Left+3,arrowRect.Top+7),
												  new Point(arrowRect.Left+3,arrowRect.Top+6),
												  new Point(arrowRect.Left+4,arrowRect.Top+6),
												  new Point(arrowRect.Left+4,arrowRect.Top+5),
												  new Point(arrowRect.Left+5,arrowRect.Top+5),
												  new Point(arrowRect.Left+5,arrowRect.Top+4),
												  new Point(arrowRect.Left+4,arrowRect.Top+4),
												  new Point(arrowRect.Left+4,arrowRect.Top+3),
												  new Point(arrowRect.Left+3,arrowRect.Top+3),
												  new Point(arrowRect.Left+3,arrowRect.Top+2),
												  new Point(arrowRect.Left+2,arrowRect.Top+2),
												  new Point(arrowRect.Left+2,arrowRect.Top+1),
												  new Point(arrowRect.Left+1,arrowRect.Top+1),
												  new Point(arrowRect.Left+1,arrowRect.Top),
												  new Point(arrowRect.Left,arrowRect.Top)
											  };
                }
            }
            // AddLines adds connected segments without closing the figure.
            GraphicsPath arrowpath = new GraphicsPath();
            arrowpath.AddLines(arrowroints);

            return arrowpath;
        }

        /// <summary>
        /// Uses the same placement as GetNormalArrowPath but builds plain triangles: each array has
        /// four points, and the last repeats the first so the lines close the shape. For WinXP with
        /// scrollRect (0,0,17,17), the box is at (4,6) and the up triangle runs (8,7), (12,11),
        /// (4,11) and back to (8,7).
        /// </summary>
        private GraphicsPath GetInactiveArrowPath(Rectangle scrollRect, bool upScroll)
        {
            Point[] arrowroints;
            Point arrwLoc;
            Size arrwSize;
            Rectangle arrowRect;
            if (ScrollButtonAppearance == ScrollButtonAppearance.WinXP)
            {
                arrwLoc = new Point(scrollRect.X + scrollRect.Width / 2 - 4, scrollRect.Y + scrollRect.Height / 2 - 2);
                arrwSize = new Size(9, 5);
                arrowRect = new Rectangle(arrwLoc, arrwSize);
                if (upScroll)
                {
                    arrowroints = new Point[] {	new Point(arrowRect.Left+4,arrowRect.Top+1),
												  new Point(arrowRect.Left+8,arrowRect.Top+5),
												  new Point(arrowRect.Left,arrowRect.Top+5),
												  new Point(arrowRect.Left+4,arrowRect.Top+1)

											  };
                }
                else
                {
                    arrowroints = new Point[] { new Point(arrowRect.Left + 4, arrowRect.Top + 4),
												  new Point(arrowRect.Left+8,arrowRect.Top),
												  new Point(arrowRect.Left,arrowRect.Top),
												  new Point(arrowRect.Left+4,arrowRect.Top+4)
											  };
                }
            }
            else
            {
                arrwLoc = new Point(scrollRect.X + scrollRect.Width / 2 - 2, scrollRect.Y + scrollRect.Height / 2 - 4);
                arrwSize = new Size(5, 9);
                arrowRect = new Rectangle(arrwLoc, arrwSize);
                // In the horizontal layout, upScroll true gives a triangle with its tip on the
                // left at (Left+1, Top+4), and false puts the tip on the right at (Left+4, Top+4).
                if (upScroll)
                {
                    arrowroints = new Point[] {	new Point(arrowRect.Left+1,arrowRect.Top+4),
												  new Point(arrowRect.Left+5,arrowRect.Top),
												  new Point(arrowRect.Left+5,arrowRect.Top+8),
												  new Point(arrowRect.Left+1,arrowRect.Top+4)};
                }
                else
                {
                    arrowroints = new Point[] {	new Point(arrowRect.Left+4,arrowRect.Top+4),
												  new Point(arrowRect.Left,arrowRect.Top),
												  new Point(arrowRect.Left,arrowRect.Top+8),
												  new Point(arrowRect.Left+4,arrowRect.Top+4)
											  };
                }
            }
            GraphicsPath arrowpath = new GraphicsPath();
            arrowpath.AddLines(arrowroints);
            return arrowpath;
        }
        #endregion
    }
}
