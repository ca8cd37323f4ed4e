/*
 * Static helpers for the tab view: a dp-to-pixel extension, a null-tolerant invalidate, equal
 * tab-width division and header content rectangles. GetBounds chooses text and image positions
 * from the display-mode string and asks GetHeaderItemBounds for three rectangles. Padding comes
 * from GetDefaultPadding, and sizes are converted through DensityConverter.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Rect = Android.Graphics.Rect;

namespace Syncfusion.Android.TabView
{
    internal static class TabViewHelper
    {
        #region Public methods

        /// <summary>
        /// Converts dp to pixels by scaling with the screen's density dpi over the 160 dpi
        /// baseline: at 480 dpi, 12 becomes 36.
        /// </summary>
        internal static float DensityConverter(this double oldValue, Context context)
        {
            float scaleFactor = (int)context.Resources.DisplayMetrics.DensityDpi;
            scaleFactor /= 160f;
            return scaleFactor * (float)oldValue;
        }

        /// <summary>
        /// Returns quietly for a null view, so callers need no check of their own.
        /// </summary>
        internal static void RefreshView(this global::Android.Views.View view)
        {
            if (view == null)
            {
                return;
            }

            view.Invalidate();
        }

        /// <summary>
        /// Divides by the visible column count when one is set, otherwise by the child count: 600
        /// with 3 gives 200. This is double division, so a zero divisor yields infinity or NaN
        /// rather than an exception.
        /// </summary>
        internal static double GetTabWidth(bool isVisibleCoulmnSet, double totalWidth, int visibleColumn, int childCount)
        {
            if (isVisibleCoulmnSet)
            {
                return totalWidth / visibleColumn;
            }

            return totalWidth / childCount;
        }

        /// <summary>
        /// Returns default, image and text bounds in that order. Only the exact string "Text" turns
        /// the image off. Because the position is fixed to Bottom, "ImageWithText" puts the text at
        /// the bottom and the image at the top, and any other mode keeps the Fill position for
        /// both.
        /// </summary>
        internal static Tuple<RectF, RectF, RectF> GetBounds(Context context, double height, double width, string text, string fontText, double size, string tabDisplayMode, Paint paint)
        {
            var mode = tabDisplayMode;
            var imageSize = size;
            var position = SelectionIndicatorPosition.Bottom;

            var paddingBounds = GetDefaultPadding(context);

            bool isImage = false;
            SelectionIndicatorPosition textPosition = SelectionIndicatorPosition.Fill;
            SelectionIndicatorPosition imagePosition = textPosition;

            if (mode != "Text")
            {
                isImage = true;
                if (mode == "ImageWithText")
                {
                    paddingBounds = GetDefaultPadding(context, true);
                    textPosition = position == SelectionIndicatorPosition.Fill
                                           ? SelectionIndicatorPosition.Bottom
                                           : position;
                    imagePosition = GetImagePosition(textPosition);
                }
            }

            // The default and text bounds are built from the same inputs.
            var defaultBounds = GetHeaderItemBounds(context, width, height, imageSize, false, paddingBounds, paint, text, textPosition);
            var imageBounds = GetHeaderItemBounds(context, width, height, imageSize, isImage, paddingBounds, paint, fontText, imagePosition);
            var textBounds = GetHeaderItemBounds(context, width, height, imageSize, false, paddingBounds, paint, text, textPosition);

            return new Tuple<RectF, RectF, RectF>(defaultBounds, imageBounds, textBounds);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Converts the image size, text width and text size to pixels and centres the item
        /// horizontally: width 100 with an item 40 wide gives x 30..70. Top and Bottom then replace
        /// the vertical span, while Fill keeps the one computed from the height.
        /// </summary>
        private static RectF GetHeaderItemBounds(Context context, double width, double height, double imageSize, bool isImage, RectF paddingBounds, Paint paint, string text, SelectionIndicatorPosition position = SelectionIndicatorPosition.Fill)
        {
            double textSize = paint.TextSize;
            var textWidth = 12.0;
            // Without text, a width of 12 is used instead of a measurement.
            if (text != null)
            {
                textWidth = paint.MeasureText(text);
            }
            
            imageSize = imageSize.DensityConverter(context);
            var itemWidth = isImage ? imageSize : textWidth.DensityConverter(context);
            var itemHeight = isImage ? imageSize : textSize.DensityConverter(context);

            var x1 = (width - itemWidth) / 2;
            var y1 = (height + itemHeight) / 2;
            var x2 = x1 + itemWidth;
            var y2 = y1 + itemHeight;

            switch (position)
            {
                case SelectionIndicatorPosition.Top:
                    y1 = paddingBounds.Top + itemHeight;
                    y2 = y1 + itemHeight;
                    break;
                case SelectionIndicatorPosition.Bottom:
                    y1 = height - paddingBounds.Bottom;
                    y2 = y1 + itemHeight;
                    break;
                case SelectionIndicatorPosition.Fill:
                    break;
            }

            return new RectF((float)x1, (float)y1, (float)x2, (float)y2);
        }

        /// <summary>
        /// Swaps Top and Bottom, so an image sits on the side opposite the text. Fill passes
        /// through unchanged, and any other value throws.
        /// </summary>
        private static SelectionIndicatorPosition GetImagePosition(this SelectionIndicatorPosition position)
        {
            SelectionIndicatorPosition imagePosition = position;
            switch (position)
            {
                case SelectionIndicatorPosition.Top:
                    imagePosition = SelectionIndicatorPosition.Bottom;
                    break;
                case SelectionIndicatorPosition.Bottom:
                    imagePosition = SelectionIndicatorPosition.Top;
                    break;
                case SelectionIndicatorPosition.Fill:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("position", position, null);
            }

            return imagePosition;
        }

        /// <summary>
        /// Returns the same converted 12 dp on all four sides.
        /// </summary>
        private static RectF GetDefaultPadding(Context context, bool containsImage = false)
        {
            var padding = DensityConverter(12.0, context);
            var imagePadding = containsImage ? DensityConverter(8.0, context) : padding;
            return new RectF(padding, padding, padding, padding);
        }

        /// <summary>
        /// Measures the text with a new Paint that carries only the given typeface.
        /// </summary>
        private static double GetTextWidth(Typeface style, string text)
        {
            var paint = new Paint();
            paint.SetTypeface(style);
            return paint.MeasureText(text);
        }
    }
    #endregion
}
