/*
 * Draws a rounded white callout bubble with a small triangular pointer and a black text label onto
 * an Android Canvas near a given point. DrawTooltip picks a placement by comparing the point and
 * the measured label width against the stored width and height bounds, so those fields must be set
 * before drawing. The placement tests run in order and only the first match draws. If none
 * matches, nothing is drawn at all.
 */
namespace Com.Syncfusion.Treemap
{
    using System;
    using Android.Content;
    using Android.Runtime;
    using Android.Util;
    using Android.Views;
    using Android.Widget;
    using Android.Graphics;

    /// <summary>
    /// Holds the size of the drawing area, which the placement tests use to keep the bubble within
    /// it.
    /// </summary>
    internal class CustomTooltip
    {
        /// <summary>
        /// Right-hand limit for the bubble. While it is still 0, no test that needs room on the
        /// right can pass for a non-negative point.
        /// </summary>
        internal float width;
        /// <summary>
        /// Bottom limit, read only by the third placement test. Elsewhere the method's local height
        /// of 55 hides this field.
        /// </summary>
        internal float height;

        /// <summary>
        /// Each branch traces the bubble outline as a relative path: a corner of radius 10 via
        /// RQuadTo, then a straight edge, and so on around, ending back at the start point. It then
        /// fills the outline and the pointer triangle white and draws the label in black at size
        /// 15. Every shift below is written into the passed PointF itself.
        /// </summary>
        internal void DrawTooltip(Canvas canvas, PointF point, string label)
        {
            // Raises the anchor by 35 before any placement test, so every condition compares the
            // shifted Y. For example, a point at Y 80 is tested as 45.
            point.Y = point.Y - 35;
            Paint fillPainttext = new Paint();
            Paint fillPaint = new Paint() ;
            Paint fillPaint1 = new Paint();
            Paint fillPaint2 = new Paint();
            float corner = 10f;
            float arrowMoveX = 10f;
            // Bubble height. With a corner of 10, the straight sides are 55 - 2*10 = 35 long, so
            // the outline spans from 10 above the start point to 45 below it.
            float height = 55f;
            fillPaint.AntiAlias = true;
            fillPaint1.Color = Color.White;
            fillPaint2.Color = Color.White;
            fillPaint.Color = Color.Black;
            fillPaint.Flags = PaintFlags.AntiAlias;
            Path arrowPath = new Path();
            Path labelPath = new Path();
            fillPaint.TextSize = 15.0f;
            // Measured with fillPainttext, which is not given the size 15 set on fillPaint, then
            // padded by 10. Each branch adjusts the width again before tracing.
            float textWidth = fillPainttext.MeasureText(label);
            textWidth = textWidth+10;
            fillPaint1.Color = Color.White;
            // Room on the right and a shifted Y above 10, so the bubble opens rightward from the
            // point with its pointer below.
            if (this.width > point.X + 20 + textWidth && point.Y+45>height)
            {
                // Example: a measured 60 becomes 70 after padding and 50 here. With the two
                // 10-wide corners on each side, the bubble is 50 + 40 = 90 wide, starting 10 left
                // of the original X.
                textWidth = textWidth - 20;
                point.X = point.X - 10;
                labelPath.MoveTo(point.X, point.Y);
                labelPath.RQuadTo(0, -corner, arrowMoveX, -corner);
                labelPath.RLineTo(textWidth + 2 * arrowMoveX, 0);
                labelPath.RQuadTo(arrowMoveX, 0, arrowMoveX, corner);
                labelPath.RLineTo(0, height - 2 * corner);
                labelPath.RQuadTo(0, corner, -arrowMoveX, corner);
                labelPath.RLineTo(-(textWidth + 2 * arrowMoveX), 0);
                labelPath.RQuadTo(-arrowMoveX, 0, -arrowMoveX, -corner);
                labelPath.RLineTo(0, -(height - 2 * corner));
                // The pointer triangle has corners at (X+10, Y+45), (X+10, Y+60) and (X+22, Y+45).
                // It hangs 15 below the bubble's bottom edge near its left end.
                arrowPath.LineTo(point.X + 10, point.Y + height - corner);
                arrowPath.LineTo(point.X + 10, point.Y + height - corner + 15);
                arrowPath.LineTo(point.X + 22, point.Y + height - corner);
                arrowPath.LineTo(point.X + 10, point.Y + height - corner);
                canvas.DrawPath(labelPath, fillPaint1);
                canvas.DrawPath(arrowPath, fillPaint2);
                arrowPath.Close();
                labelPath.Close();
                // The baseline sits at half the height, 27.5 below the start point, and 10 in from
                // the left edge.
                canvas.DrawText(label, point.X+10, point.Y + (height) / 2,fillPaint);
            }
            else if (this.width < point.X + 60 + textWidth && point.Y  > height)
            {
                // Too little room on the right and a shifted Y above 55. The same outline is
                // mirrored so it grows leftward, spanning X - textWidth to X, after a further
                // 10-unit raise. The pointer hangs near the right end.
                point.X = point.X - 0;
                point.Y = point.Y - 10;
                textWidth = textWidth + 15;
                labelPath.MoveTo(point.X, point.Y);
                labelPath.RQuadTo(0, -corner, -arrowMoveX, -corner);
                labelPath.RLineTo(-(textWidth - 2 * arrowMoveX), 0);
                labelPath.RQuadTo(-arrowMoveX, 0, -arrowMoveX, corner);
                labelPath.RLineTo(0, height - 2 * corner);
                labelPath.RQuadTo(0, corner, arrowMoveX, corner);
                labelPath.RLineTo(textWidth - 2 * arrowMoveX, 0);
                labelPath.RQuadTo(arrowMoveX, 0, arrowMoveX, -corner);
                labelPath.RLineTo(0, -(height - 2 * corner));
                arrowPath.LineTo(point.X - 10, point.Y+height-corner);
                arrowPath.LineTo(point.X - 10,point.Y+height - corner + 15);
                arrowPath.LineTo(point.X-22 , point.Y + height - corner);
                arrowPath.LineTo(point.X - 10 , point.Y + height - corner);
                canvas.DrawPath(labelPath, fillPaint1);
                canvas.DrawPath(arrowPath, fillPaint2);
                arrowPath.Close();
                labelPath.Close();
                canvas.DrawText(label, point.X - textWidth + 5 , point.Y + (height) / 2, fillPaint);
            }
            else if (this.width <point.X+ textWidth && this.height < point.Y + height)
            {
                // Taken only when the shifted Y is at most 55, because a point that fails width >
                // X + textWidth also fails the previous width test. The mirrored bubble is moved
                // 40 left and 10 up, and the label starts 5 in from X - textWidth.
                point.X = point.X - 40;
                point.Y = point.Y - 10;
                textWidth = textWidth + 10;
                labelPath.MoveTo(point.X, point.Y);
                labelPath.RQuadTo(0, -corner, -arrowMoveX, -corner);
                labelPath.RLineTo(-(textWidth - 2 * arrowMoveX), 0);
                labelPath.RQuadTo(-arrowMoveX, 0, -arrowMoveX, corner);
                    labelPath.RLineTo(0, height - 2 * corner);
                labelPath.RQuadTo(0, corner, arrowMoveX, corner);
                labelPath.RLineTo(textWidth - 2 * arrowMoveX, 0);
                labelPath.RQuadTo(arrowMoveX, 0, arrowMoveX, -corner);
                labelPath.RLineTo(0, -(height - 2 * corner));
                arrowPath.LineTo(point.X - 10, point.Y + height - corner);
                arrowPath.LineTo(point.X - 10, point.Y + height - corner + 15);
                arrowPath.LineTo(point.X - 22, point.Y + height - corner);
                arrowPath.LineTo(point.X - 10, point.Y + height - corner);
                canvas.DrawPath(labelPath, fillPaint1);
                canvas.DrawPath(arrowPath, fillPaint2);
                arrowPath.Close();
                labelPath.Close();
                canvas.DrawText(label, point.X - textWidth + 5, point.Y + (height) / 2, fillPaint);
            }
            else if (this.width > point.X + 20 + textWidth && point.Y > height)
            {
                textWidth = textWidth - 5;
                point.Y = point.Y + 70;
                labelPath.MoveTo(point.X, point.Y);
                labelPath.RQuadTo(0, -corner, arrowMoveX, -corner);
                labelPath.RLineTo(textWidth + 2 * arrowMoveX, 0);
                labelPath.RQuadTo(arrowMoveX, 0, arrowMoveX, corner);
                labelPath.RLineTo(0, height - 2 * corner);
                labelPath.RQuadTo(0, corner, -arrowMoveX, corner);
                labelPath.RLineTo(-(textWidth + 2 * arrowMoveX), 0);
                labelPath.RQuadTo(-arrowMoveX, 0, -arrowMoveX, -corner);
                labelPath.RLineTo(0, -(height - 2 * corner));
                arrowPath.LineTo(point.X + 10, point.Y + height - corner);
                arrowPath.LineTo(point.X + 10, point.Y + height - corner + 15);
                arrowPath.LineTo(point.X + 22, point.Y + height - corner);
                arrowPath.LineTo(point.X + 10, point.Y + height - corner);
                canvas.DrawPath(labelPath, fillPaint1);
                canvas.DrawPath(arrowPath, fillPaint2);
                arrowPath.Close();
                labelPath.Close();
                canvas.DrawText(label, point.X + 10, point.Y + (height) / 2, fillPaint);
            }
            else if (this.width < point.X + 20 + textWidth && point.Y < height)
            {
            // Near the top with too little room on the right. The bubble is moved 93 down and 165
            // left so it sits below the point. The pointer is drawn upward from the top edge near
            // the right end, with its tip 25 above the start point, 15 above the bubble's top.
            point.Y = point.Y + 93;
            point.X = point.X - 165;
            textWidth = textWidth - 5;

            labelPath.MoveTo(point.X, point.Y );
            labelPath.RQuadTo(0, -corner, arrowMoveX, -corner);
            labelPath.RLineTo(textWidth + 2 * arrowMoveX, 0);
            labelPath.RQuadTo(arrowMoveX, 0, arrowMoveX, corner);
            labelPath.RLineTo(0, height - 2 * corner);
            labelPath.RQuadTo(0, corner, -arrowMoveX, corner);
            labelPath.RLineTo(-(textWidth + 2 * arrowMoveX), 0);
            labelPath.RQuadTo(-arrowMoveX, 0, -arrowMoveX, -corner);
            labelPath.RLineTo(0, -(height - 2 * corner));


            arrowPath.LineTo(point.X + textWidth+10, point.Y);
            arrowPath.LineTo(point.X + textWidth + 10, point.Y -25);
            arrowPath.LineTo(point.X + textWidth + 22, point.Y);
            arrowPath.LineTo(point.X + textWidth + 10, point.Y);
            canvas.DrawPath(labelPath, fillPaint1);
            canvas.DrawPath(arrowPath, fillPaint2);
            arrowPath.Close();
            labelPath.Close();
            canvas.DrawText(label, point.X + 10, point.Y + (height) / 2, fillPaint);
        }
            else if (point.Y<height && point.X+60+textWidth<this.width)
            {
                // Reached only when the shifted Y is at most 10, because at any larger Y the first
                // branch's looser width test already matches. The height drops to 50, giving
                // 30-long sides, and the bubble moves 90 down and 45 right. Its pointer still
                // hangs below the bottom edge, starting at Y + 40.
                height = height - 5;
                textWidth = textWidth - 20;
                point.Y = point.Y + 90;
                point.X = point.X + 45;

                labelPath.MoveTo(point.X, point.Y);
                labelPath.RQuadTo(0, -corner, arrowMoveX, -corner);
                labelPath.RLineTo(textWidth + 2 * arrowMoveX, 0);
                labelPath.RQuadTo(arrowMoveX, 0, arrowMoveX, corner);
                labelPath.RLineTo(0, height - 2 * corner);
                labelPath.RQuadTo(0, corner, -arrowMoveX, corner);
                labelPath.RLineTo(-(textWidth + 2 * arrowMoveX), 0);
                labelPath.RQuadTo(-arrowMoveX, 0, -arrowMoveX, -corner);
                labelPath.RLineTo(0, -(height - 2 * corner));
                arrowPath.LineTo(point.X + 10, point.Y + height - corner);
                arrowPath.LineTo(point.X + 10, point.Y + height - corner + 15);
                arrowPath.LineTo(point.X + 22, point.Y + height - corner);
                arrowPath.LineTo(point.X + 10, point.Y + height - corner);
                canvas.DrawPath(labelPath, fillPaint1);
                canvas.DrawPath(arrowPath, fillPaint2);
                arrowPath.Close();
                labelPath.Close();
                canvas.DrawText(label, point.X + 10, point.Y + (height) / 2, fillPaint);
            }
        }
    }
}
