namespace Syncfusion.SyvaBex.Android
{
    using System;
    using System.Drawing;

    using global::Android.Graphics;

    using Color = global::Android.Graphics.Color;
    using Region = global::Android.Graphics.Region;

    /// <summary>
    /// Android canvas implementation of the drawing operations: ring segments, rectangles and plain
    /// or rotated text. It reuses one Paint, Path and Rect across calls.
    /// </summary>
    internal class DrawingContext : Drawing
    {
        #region Fields

        /// <summary>
        /// Represent the <see cref="Paint"/> Instance that used to draw the graphics like line, rectangle, texts etc.
        /// </summary>
        private readonly Paint paint;

        /// <summary>
        /// Represent the <see cref="Rect"/> instance that is used to calulate the text bounds of Android.
        /// </summary>
        private readonly Rect rect;

        /// <summary>
        ///  Represent the <see cref="Path"/> instance that is used to draw the segment. 
        /// </summary>
        private Path path;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the DrawingContext class with specified parameters.
        /// </summary>
        internal DrawingContext()
        {
            this.paint = new Paint { AntiAlias = true };
            this.path = new Path();
            this.rect = new Rect();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Represent the Canvas on which the graphics primitives like line, rectangle, strings,etc draw.
        /// </summary>
        public Canvas Canvas { get; set; }
        #endregion

        #region Internal Methods

        /// <summary>
        /// This method is used to provide the arc for drawing the sunburst segment.
        /// </summary>
        /// <param name="currentBound">Value that represents the segment outer boundary.</param>
        /// <param name="actualBounds">Value that represents the segment inner boundary.</param>
        /// <param name="X">Value that represents the facing point of current segment. </param>
        /// <param name="Y">Value that represents the facing point of current segment.</param>
        /// <param name="startAngle">Value that represents the start angle of the segment.</param>
        /// <param name="endAngle">Value that represents the end angle of the segment.</param>
        /// <param name="color">Value that represents the segment fill color.</param>
        /// <param name="strokeWidth">Value that represents the segment stroke width.</param>
        /// <param name="strokeColor">Value that represents the segment stroke color.</param>
        /// <param name="segment">Value that represents the SunburstSegment instance.</param>
        /// <param name="opacity">Value that represents segment opacity.</param>
        internal override void DrawSegment(RectangleF currentBound, RectangleF actualBounds, float X, float Y, float startAngle, float endAngle, Color color, float strokeWidth, Color strokeColor, SunburstSegment segment, double opacity)
        {
            this.path.Reset();
            this.path.MoveTo(X, Y);
            // From here endAngle holds the sweep, not the end. For example, a start of 30 and an
            // end of 120 give a sweep of 90.
            endAngle -= startAngle;
            // A sweep of a full 360 degrees is reduced to 359.99 so the arc draws as a complete
            // ring.
            if (startAngle == 0 && endAngle == 360)
            {
                endAngle = (float)359.99;
            }

            this.Canvas.Save();
            
            // Draw the outer arc.
            this.path.ArcTo(new RectF(actualBounds.Left, actualBounds.Top, actualBounds.Right, actualBounds.Bottom), startAngle, endAngle, true);
            // The second arc runs backwards over the same angles with a negative sweep, and Close
            // joins it to the first, giving a closed band between the two bounds.
            this.path.ArcTo(new RectF(currentBound.Left, currentBound.Top, currentBound.Right, currentBound.Bottom), startAngle + endAngle, -endAngle, false);
            this.path.Close();

            // Fill the paint after closing the path.
            this.paint.SetStyle(Paint.Style.Fill);
            this.paint.Color = color;
            this.paint.AntiAlias = true;
            // Opacity is expected in the range 0 to 1 and is scaled to an alpha value. For
            // example, 0.25 gives 63.
            this.paint.Alpha = (int)(opacity * 255);

            // Set the fill brush.
            this.Canvas.DrawPath(this.path, this.paint);

            // Stroke the paint after closing the path.
            this.paint.SetStyle(Paint.Style.Stroke);

            // Set the stroke width and color.
            this.paint.StrokeWidth = strokeWidth;
            this.paint.Color = strokeColor;

            // Draw the path.
            this.Canvas.DrawPath(this.path, this.paint);

            // Calculate the bounds of the path.
            RectF boundRect = new RectF();
            // The path bounds are used as the clip for the region. The stored region is what
            // OnDoubleTap hit-tests against.
            this.path.ComputeBounds(boundRect, true);

            Region region = new Region();

            // Set the directive to the region.
            region.SetPath(this.path, new Region((int)boundRect.Left, (int)boundRect.Top, (int)boundRect.Right, (int)boundRect.Bottom));

            // Initialize the segment region once the segment drawn completed for further calculation.
            segment.SegmentRegion = region;
        }

        /// <summary>
        /// This method is used to draw the rectangle over the chart, to render the legend, data label and tooltip etc.
        /// </summary>
        /// <param name="left">Value that represents the left side. </param>
        /// <param name="top">Value that represents the top piont.</param>
        /// <param name="right">Value that represents the right side.</param>
        /// <param name="bottom">Value that represents the bottom side.</param>
        /// <param name="color">Value that represents the fill color.</param>
        /// <param name="strokeColor">Value that represents the stroke color.</param>
        /// <param name="strokeWidth">Value that represents the stroke width.</param>
        internal override void DrawRect(float left, float top, float right, float bottom, Color color, Color strokeColor, float strokeWidth)
        {
            this.Canvas.Save();
            // The fill is skipped when the colour's ARGB value equals int.MaxValue.
            if (color.ToArgb() != int.MaxValue)
            {
                this.paint.Color = color;
                this.paint.StrokeWidth = 0;
                this.paint.SetStyle(Paint.Style.Fill);                
                this.Canvas.DrawRect(left, top, right, bottom, this.paint);
            }

            if (strokeWidth > 0 && strokeColor.ToArgb() != int.MaxValue)
            {
                // The clip cuts off the outer half of the stroke, so doubling the width leaves
                // exactly strokeWidth visible inside the rectangle.
                this.Canvas.ClipRect(new RectF(left, top, right, bottom));
                this.paint.Color = strokeColor;
                this.paint.StrokeWidth = strokeWidth * 2;
                this.paint.SetStyle(Paint.Style.Stroke);                
                this.Canvas.DrawRect(left, top, right, bottom, this.paint);
            }

            this.Canvas.Restore();
        }

        /// <summary>
        /// This method is used to draw the label(text with rotation) for the smaller space.
        /// </summary>
        /// <param name="text"> Value that represents the text.</param>
        /// <param name="x">Value that represents the x - point.</param>
        /// <param name="y">Value that represents the y - point.</param>
        /// <param name="textSize">Value that represents the text size.</param>
        /// <param name="textColor">Value that represents the text color.</param>
        /// <param name="font">Value that represents the font style.</param>
        /// <param name="rotateAngle">Value that represents the rotate angle.</param>
        internal override void DrawLabelText(string text, float x, float y, int textSize, Color textColor, string font, float rotateAngle)
        {
            // Reset clears earlier paint state, including typeface and style. A font string other
            // than the four names handled below keeps the default typeface.
            this.paint.Reset();
            this.paint.Color = textColor;
            this.paint.TextSize = textSize;
            this.paint.GetTextBounds(text, 0, text.Length, this.rect);
            this.Canvas.Save();

            // Set the text style mode.
            if (font == "Bold")
            {
                this.paint.SetTypeface(global::Android.Graphics.Typeface.Create(global::Android.Graphics.Typeface.Default, TypefaceStyle.Bold));
            }
            else if (font == "BoldItalic")
            {
                this.paint.SetTypeface(global::Android.Graphics.Typeface.Create(global::Android.Graphics.Typeface.Default, TypefaceStyle.BoldItalic));
            }
            else if (font == "Italic")
            {
                this.paint.SetTypeface(global::Android.Graphics.Typeface.Create(global::Android.Graphics.Typeface.Default, TypefaceStyle.Italic));
            }
            else if (font == "Normal")
            {
                this.paint.SetTypeface(global::Android.Graphics.Typeface.Create(global::Android.Graphics.Typeface.Default, TypefaceStyle.Normal));
            }
            
            // Check the rotate mode is enabled or not.
            if (rotateAngle != 0)
            {
                // rotateAngle is in radians and is converted to degrees, rotating about the text
                // origin (x, y).
                this.Canvas.Rotate(rotateAngle * (float)(180 / Math.PI), x, y);
            }
            else
            {
                // Shifts y from the top of the text down to its baseline, since Height minus
                // Bottom equals minus Top. For example, with Top -20 and Bottom 5 the height is
                // 25, so y grows by 20.
                y += (this.rect.Height() - this.rect.Bottom);
            }

            this.Canvas.DrawText(text, x, y, this.paint);
            this.Canvas.Restore();
        }

        /// <summary>
        /// This method is used to draw the text.
        /// </summary>
        /// <param name="text">Value that represents the text.</param>
        /// <param name="x">Value that represents the x - point.</param>
        /// <param name="y">Value that represents the y - point.</param>
        /// <param name="textSize">Value that represents the text size.</param>
        /// <param name="textColor">Value that represents the text color.</param>
        /// <param name="font">Value that represents the font style.</param>
        internal override void DrawText(string text, float x, float y, int textSize, Color textColor, string font)
        {
            this.paint.Reset();
            this.paint.Color = textColor;
            this.paint.TextSize = textSize;

            // Set the text style mode.
            if (font == "Bold")
            {
                this.paint.SetTypeface(global::Android.Graphics.Typeface.Create(global::Android.Graphics.Typeface.Default, TypefaceStyle.Bold));
            }
            else if (font == "BoldItalic")
            {
                this.paint.SetTypeface(global::Android.Graphics.Typeface.Create(global::Android.Graphics.Typeface.Default, TypefaceStyle.BoldItalic));
            }
            else if (font == "Italic")
            {
                this.paint.SetTypeface(global::Android.Graphics.Typeface.Create(global::Android.Graphics.Typeface.Default, TypefaceStyle.Italic));
            }
            else if (font == "Normal")
            {
                this.paint.SetTypeface(global::Android.Graphics.Typeface.Create(global::Android.Graphics.Typeface.Default, TypefaceStyle.Normal));
            }

            this.paint.GetTextBounds(text, 0, text.Length, this.rect);
            // Same baseline shift as in DrawLabelText, so y marks the top of the text.
            y += (this.rect.Height() - this.rect.Bottom);
            this.Canvas.DrawText(text, x, y, this.paint);
        }
        #endregion
    }
}
