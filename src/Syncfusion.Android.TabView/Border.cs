/*
 * Draws the outline of a rectangle: the constructor builds a stroke-style paint from the given
 * color and width, OnBoundsChange keeps the latest bounds rectangle, and Draw strokes that
 * rectangle with the paint. The alpha and color filter requests do nothing, so the outline keeps
 * the color given at construction.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;

namespace Syncfusion.Android.TabView
{
    internal class Border : Drawable
    {
        readonly Paint paint;
        Rect bounds;

        internal Border(Color color, float width)
        {
            paint = new Paint { Color = color, StrokeWidth = width };
            paint.SetStyle(Paint.Style.Stroke);
        }

        public override int Opacity { get; }

        public override void Draw(Canvas canvas)
        {
            canvas.DrawRect(bounds, paint);
        }

        public override void SetAlpha(int alpha)
        {
        }

        public override void SetColorFilter(ColorFilter? colorFilter)
        {
        }

        protected override void OnBoundsChange(Rect? rect)
        {
            this.bounds = rect;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                if (paint != null)
                {
                    paint.Dispose();
                }

                // The stored bounds Rect is disposed together with the paint.
                if (bounds != null)
                {
                    bounds.Dispose();
                }
            }
        }
    }
}
