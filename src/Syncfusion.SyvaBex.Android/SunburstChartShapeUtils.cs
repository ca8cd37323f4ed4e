using Android.Graphics;
namespace Syncfusion.SyvaBex.Android
{
    /// <summary>
    /// Contains Sunburst chart shape utilities.
    /// </summary>
    internal class SunburstChartShapeUtils
    {
        #region Shapes Cross

        /// <summary>
        /// Draw the shape cross in a path.
        /// </summary>
        /// <param name="x">x position</param>
        /// <param name="y">y position</param>
        /// <param name="width">width value.</param>
        /// <param name="height">height value.</param>
        /// <param name="path">target path</param>
        internal static void DrawCross(Path path, float x, float y, float width, float height)
        {
            #region Draw Shapes

            // Only the proportions of these coordinates matter, because DrawShape rescales and
            // moves the path to the requested box.
            path.MoveTo(133.133f, 45.7109f);
            path.LineTo(154.307f, 24.5363f);
            path.LineTo(175.482f, 45.7109f);
            path.LineTo(154.307f, 66.8856f);
            path.LineTo(175.482f, 88.0603f);
            path.LineTo(154.307f, 109.235f);
            path.LineTo(133.133f, 88.0603f);
            path.LineTo(111.958f, 109.235f);
            path.LineTo(90.7835f, 88.0603f);
            path.LineTo(111.958f, 66.8856f);
            path.LineTo(90.7835f, 45.7109f);
            path.LineTo(111.958f, 24.5363f);
            path.LineTo(133.133f, 45.7109f);
            path.Close();
            DrawShape(x, y, width, height, path);

            #endregion
        }
        #endregion

        #region Shapes Diamond
        /// <summary>
        /// Draw the shape diamond in a path.
        /// </summary>
        /// <param name="x">x position</param>
        /// <param name="y">y position</param>
        /// <param name="width">width value.</param>
        /// <param name="height">height value.</param>
        /// <param name="path">target path</param>
        internal static void DrawDiamond(Path path, float x, float y, float width, float height)
        {
            #region Draw Shapes

            // Like the other outlines, this is fitted to the target box by DrawShape, so the raw
            // values set only the shape's proportions.
            path.MoveTo(136.56305f, 0.000000f);
            path.LineTo(285.30515f, 96.63024f);
            path.LineTo(145.41540f, 191.49901f);
            path.LineTo(0.000000f, 103.70366f);
            path.Close();
            DrawShape(x, y, width, height, path);

            #endregion
        }
        #endregion

        #region Shapes Pentagon
        /// <summary>
        /// Draw the shape pentagon in a path.
        /// </summary>
        /// <param name="x">x position</param>
        /// <param name="y">y position</param>
        /// <param name="width">width value.</param>
        /// <param name="height">height value.</param>
        /// <param name="path">target path</param>
        internal static void DrawPentagon(Path path, float x, float y, float width, float height)
        {
            #region Draw Shapes

            path.MoveTo(147.833f, 76.8112f);
            path.LineTo(145.036f, 68.2032f);
            path.LineTo(152.36f, 62.8845f);
            path.LineTo(159.683f, 68.2032f);
            path.LineTo(156.885f, 76.8112f);
            path.LineTo(147.833f, 76.8112f);
            path.Close();
            DrawShape(x, y, width, height, path);

            #endregion
        }

        #endregion

        #region Shapes Triangle
        /// <summary>
        /// Draw the shape triangle in a path.
        /// </summary>
        /// <param name="x">x position</param>
        /// <param name="y">y position</param>
        /// <param name="width">width value.</param>
        /// <param name="height">height value.</param>
        /// <param name="path">target path</param>
        internal static void DrawTriangle(Path path, float x, float y, float width, float height)
        {
            #region Draw Shapes

            // The apex comes first, and the base is split at its midpoint; the midpoint point is
            // collinear and does not change the outline.
            path.MoveTo(133.308f, 46.7057f);
            path.LineTo(144.803f, 66.6124f);
            path.LineTo(156.295f, 86.5191f);
            path.LineTo(133.308f, 86.5191f);
            path.LineTo(110.324f, 86.5191f);
            path.LineTo(121.812f, 66.6124f);
            path.Close();
            DrawShape(x, y, width, height, path);

            #endregion
        }

        #endregion
        #region Shapes Horizontal Line
        /// <summary>
        /// Draw the shape horizontal line.
        /// </summary>
        /// <param name="x">x position</param>
        /// <param name="y">y position</param>
        /// <param name="width">width value.</param>
        /// <param name="height">height value.</param>
        /// <param name="path">target path</param>
        internal static void DrawHorizontalLine(Path path, float x, float y, float width, float height)
        {
            #region Draw Shapes

            // This is an open two-point path with no Close, so it renders as one stroked segment.
            path.MoveTo(0f, 0f);
            path.LineTo(10f, 0f);
            DrawShape(x, y, width, height, path);

            #endregion
        }

        #endregion

        #region Shapes Vertical Line
        /// <summary>
        /// Draw the shape vertical line.
        /// </summary>
        /// <param name="x">x position</param>
        /// <param name="y">y position</param>
        /// <param name="width">width value.</param>
        /// <param name="height">height value.</param>
        /// <param name="path">target path</param>
        internal static void DrawVerticalLine(Path path, float x, float y, float width, float height)
        {
            #region Draw Shapes

            // This is an open vertical segment, and like the horizontal line it is never closed.
            path.MoveTo(0f, 0f);
            path.LineTo(0f, 10f);
            DrawShape(x, y, width, height, path);

            #endregion
        }

        #endregion
        #region Inverted Triangle
        /// <summary>
        /// Draw the shape inverted triangle in a path.
        /// </summary>
        /// <param name="x">x position</param>
        /// <param name="y">y position</param>
        /// <param name="width">width value.</param>
        /// <param name="height">height value.</param>
        /// <param name="path">target path</param>
        internal static void DrawInvertedTriangle(Path path, float x, float y, float width, float height)
        {
            #region Draw Shapes

            // The outline runs from the bottom apex up to the flat top edge before closing.
            path.MoveTo(133.31f, 86.5195f);
            path.LineTo(121.815f, 66.6128f);
            path.LineTo(110.323f, 46.7061f);
            path.LineTo(133.31f, 46.7061f);
            path.LineTo(156.294f, 46.7061f);
            path.LineTo(147.833f, 66.6128f);
            path.Close();
            DrawShape(x, y, width, height, path);

            #endregion
        }

        #endregion

        #region Shapes Hexagon
        /// <summary>
        /// Draw the shape hexagon in a path.
        /// </summary>
        /// <param name="x">x position</param>
        /// <param name="y">y position</param>
        /// <param name="width">width value.</param>
        /// <param name="height">height value.</param>
        /// <param name="path">target path</param>
        internal static void DrawHexagon(Path path, float x, float y, float width, float height)
        {
            #region Draw Shapes

            path.MoveTo(111.119f, 104.776f);
            path.LineTo(88.7819f, 66.0827f);
            path.LineTo(111.119f, 27.3893f);
            path.LineTo(155.795f, 27.3893f);
            path.LineTo(178.133f, 66.0827f);
            path.LineTo(155.795f, 104.776f);
            path.Close();
            DrawShape(x, y, width, height, path);

            #endregion
        }

        #endregion

        #region Shapes Plus
        /// <summary>
        /// Draw the shape plus in a path.
        /// </summary>
        /// <param name="x">x position</param>
        /// <param name="y">y position</param>
        /// <param name="width">width value.</param>
        /// <param name="height">height value.</param>
        /// <param name="path">target path</param>
        internal static void DrawPlus(Path path, float x, float y, float width, float height)
        {
            #region Draw Shapes

            // The path traces the twelve corners of the plus outline clockwise and ends where it
            // started.
            path.MoveTo(145.193f, 54.8249f);
            path.LineTo(169.315f, 54.8249f);
            path.LineTo(169.315f, 78.9463f);
            path.LineTo(145.193f, 78.9463f);
            path.LineTo(145.193f, 103.074f);
            path.LineTo(121.071f, 103.074f);
            path.LineTo(121.071f, 78.9463f);
            path.LineTo(96.946f, 78.9463f);
            path.LineTo(96.946f, 54.8249f);
            path.LineTo(121.071f, 54.8249f);
            path.LineTo(121.071f, 30.6983f);
            path.LineTo(145.193f, 30.6983f);
            path.LineTo(145.193f, 54.8249f);
            path.Close();
            DrawShape(x, y, width, height, path);

            #endregion
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Draw the shape in the path using values of x, y, width and height.
        /// </summary>
        /// <param name="x">The x value.</param>
        /// <param name="y">The y value.</param>
        /// <param name="width">The width value.</param>
        /// <param name="height">The height value.</param>
        /// <param name="path">The path that need to be drawn.</param>
        internal static void DrawShape(float x, float y, float width, float height, Path path)
        {
            // x and y arrive as the shape's centre and are shifted here to the top-left of the
            // target box.
            x = x - (width / 2);
            y = y - (height / 2);
            var bounds = new RectF();
            // Passing exact = true measures the real outline instead of the control-point bounds.
            path.ComputeBounds(bounds, true);
            var matrix = new Matrix();
            // Scaling about the bounds centre keeps that centre fixed. For example, bounds left
            // 100 and width 20 scaled to width 10 about centre 110 give a new left of 105.
            matrix.PreScale(
                bounds.Width() == 0 ? 1 : width / bounds.Width(),
                bounds.Height() == 0 ? 1 : height / bounds.Height(),
                bounds.CenterX(),
                bounds.CenterY());

            // This moves the scaled outline onto the box. Continuing the example with target left
            // 45: 45 - 100 - (20 - 10) / 2 = -60, so 105 becomes 45.
            matrix.PostTranslate(
                x - bounds.Left - (bounds.Width() - width) / 2,
                y - bounds.Top - (bounds.Height() - height) / 2);

            // The path is changed in place, so reusing one path for another call applies the new
            // transform on top of the old one.
            path.Transform(matrix);
        }
        #endregion
    }
}
