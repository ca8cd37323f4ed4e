namespace Syncfusion.SyvaBex.Android
{
    using System.Drawing;

    using Color = global::Android.Graphics.Color;

    /// <summary>
    /// The drawing operations the chart paints with: ring segments, rectangles and plain or rotated
    /// text. <see cref="DrawingContext"/> draws them on an Android canvas.
    /// </summary>
    internal abstract class Drawing
    {
        internal abstract void DrawSegment(RectangleF currentBound, RectangleF actualBounds, float X, float Y, float startAngle, float endAngle, Color color, float strokeWidth, Color strokeColor, SunburstSegment segment, double opacity);

        internal abstract void DrawRect(float left, float top, float right, float bottom, Color color, Color strokeColor, float strokeWidth);

        internal abstract void DrawLabelText(string text, float x, float y, int textSize, Color textColor, string font, float rotateAngle);

        internal abstract void DrawText(string text, float x, float y, int textSize, Color textColor, string font);
    }
}
