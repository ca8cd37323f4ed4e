/*
 * Draws the tab view's center button and handles touches on it, reading every visual setting from
 * the owning SfTabView's CenterButtonSettings at draw time. The constructor builds a
 * GradientDrawable that serves as the background. OnDraw restyles that drawable from the settings,
 * asks TabViewHelper.GetBounds for text and icon positions, and draws the text, the icon font or
 * both according to DisplayMode, followed by an optional drawable bitmap named by ImagePath. When
 * the owner supplies its own CenterButtonView, OnDraw paints only the base view. A touch Up calls
 * the owner's RaiseCenterButtonTapped if the owner allows it.
 */
using System;

using Android.Graphics;
using Android.Content;
using Android.Graphics.Drawables;
using Color = Android.Graphics.Color;
using Android.Views;
using Android.OS;

namespace Syncfusion.Android.TabView
{
    internal class CenterButtonRenderer : View
    {
        private SfTabView tabView;

        private Paint paint;

        private Bitmap bitmap;

        private Canvas canvas;

        private PointF textPosition;

        private PointF fontIconPosition;

        /// <summary>
        /// The tab view must be non-null here, because the shape's fill is read from its
        /// CenterButtonSettings immediately. ImagePath starts null, so no bitmap is drawn until it
        /// is set.
        /// </summary>
        internal CenterButtonRenderer(Context context, SfTabView tabview) : base(context)
        {
            this.tabView = tabview;
            this.ImagePath = null;
            this.SetBackgroundColor(Color.Transparent);
            this.Focusable = true;
            this.Shape = new GradientDrawable();
            this.Shape.SetColor((int)this.TabView.CenterButtonSettings.BackgroundColor);
            this.Shape.SetCornerRadius(0.0f);
            this.Background = this.Shape;
            // Build.VERSION.Sdk holds the API level as a string. ClipToOutline exists only from
            // API 21 onward, so older devices skip clipping the view to its background's rounded
            // outline.
            int sdkVersion = int.Parse(Build.VERSION.Sdk, System.Globalization.CultureInfo.InvariantCulture);
            if (sdkVersion >= 21)
            {
                this.ClipToOutline = true;
            }
        }

        internal GradientDrawable Shape
        {
            get;
            set;
        }

        internal string ImagePath
        {
            get;
            set;
        }

        internal SfTabView TabView
        {
            get
            {
                return this.tabView;
            }

            set
            {
                this.tabView = value;
            }
        }

        /// <summary>
        /// Returns true for every action so the view keeps receiving the rest of the gesture. Only
        /// Up does anything, and the owner's CanTriggerCenterButtonTappedEvent decides whether the
        /// tapped event is raised.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Up:
                    if (this.TabView.CanTriggerCenterButtonTappedEvent())
                    {
                        this.TabView.RaiseCenterButtonTapped(new EventArgs());
                    }

                    break;
                case MotionEventActions.Down:
                    break;
                case MotionEventActions.Move:
                    break;
            }

            return true;
        }

        protected override void OnDraw(Canvas canvas1)
        {
            this.canvas = canvas1;
            base.OnDraw(canvas1);
            // The paint is recreated if it was never created or if its native handle has already
            // been released.
            if (this.paint == null || this.paint.Handle == IntPtr.Zero)
            {
                this.paint = new Paint();
            }

            this.paint.AntiAlias = true;
            if (this.TabView.CenterButtonView == null)
            {
                double fontSize = this.TabView.CenterButtonSettings.TitleFontSize;
                // The unconverted font size is set before GetBounds measures text with this paint;
                // only afterwards is it replaced by the density-converted size used for drawing.
                this.paint.TextSize = (float)fontSize;
                int borderThickness = (int)TabViewHelper.DensityConverter(this.TabView.CenterButtonSettings.BorderThickness, this.Context);
                this.Shape.SetStroke(borderThickness, this.TabView.CenterButtonSettings.BorderColor);
                this.Shape.SetColor((int)this.TabView.CenterButtonSettings.BackgroundColor);
                // Border thickness and corner radius go through DensityConverter, while colors are
                // applied as given. The background is reassigned so that settings changes appear
                // on every redraw.
                this.Shape.SetCornerRadius((float)TabViewHelper.DensityConverter(this.TabView.CenterButtonSettings.CornerRadius, this.Context));
                this.Background = this.Shape;
                this.paint.Color = this.TabView.CenterButtonSettings.TitleFontColor;

                // The typeface is skipped in the layout editor's preview, where IsInEditMode is
                // true.
                if (!IsInEditMode)
                {
                    Typeface face = this.TabView.CenterButtonSettings.TitleFontStyle ?? Typeface.Default;
                    this.paint.SetTypeface(face);
                }

                var bounds = TabViewHelper.GetBounds(this.Context, this.Height, this.Width, this.TabView.CenterButtonSettings.Title, this.TabView.CenterButtonSettings.IconFont, this.TabView.CenterButtonSettings.FontIconFontSize, this.TabView.CenterButtonSettings.DisplayMode.ToString(), this.paint);
                var textBounds = bounds.Item1;
                var fontIconBounds = bounds.Item2;
                this.paint.TextSize = TabViewHelper.DensityConverter(fontSize, this.Context);

                switch (this.TabView.CenterButtonSettings.DisplayMode)
                {
                    case CenterButtonDisplayMode.Text:
                        this.DrawText(canvas1, (int)textBounds.Left, (int)textBounds.Top);
                        break;
                    case CenterButtonDisplayMode.Image:
                        this.paint.Color = this.TabView.CenterButtonSettings.FontIconFontColor;
                        this.DrawFont(canvas1, (int)fontIconBounds.Left, (int)fontIconBounds.Top);
                        break;
                    case CenterButtonDisplayMode.ImageWithText:
                        this.paint.Color = this.TabView.CenterButtonSettings.FontIconFontColor;
                        // In ImageWithText mode the icon is shifted 20 px down and the title 20 px
                        // up from their computed tops, in raw pixels that aren't converted for
                        // density. For example, an icon top of 40 and a text top of 70 give draw
                        // positions of 60 and 50.
                        this.DrawFont(canvas1, (int)fontIconBounds.Left, (int)fontIconBounds.Top + 20);
                        this.paint.Color = this.TabView.CenterButtonSettings.TitleFontColor;
                        this.DrawText(canvas1, (int)textBounds.Left, (int)textBounds.Top - 20);
                        break;
                }

                // The bitmap is decoded once and cached. While it is non-null, later changes to
                // ImagePath don't reload it, and while ImagePath is null or empty the lookup
                // repeats on every draw.
                if (this.bitmap == null)
                {
                    this.bitmap = this.GetBitMapFromImageName(this.ImagePath);
                }

                if (this.bitmap != null)
                {
                    // The left edge is half the width minus DensityConverter(12), and the top is
                    // DensityConverter(8). With a 200-pixel width and a converted 12 of 24, the
                    // bitmap's left edge is at 76.
                    canvas1.DrawBitmap(this.bitmap, this.Width / 2 - TabViewHelper.DensityConverter(12, this.Context), TabViewHelper.DensityConverter(8, this.Context), paint);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.paint != null)
                {
                    this.paint.Dispose();
                }

                if (this.bitmap != null)
                {
                    this.bitmap.Dispose();
                }

                if (this.canvas != null)
                {
                    this.canvas.Dispose();
                }

                if (this.tabView != null)
                {
                    this.tabView = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Centers text and icon horizontally as (Width - measured width) / 2 and places their
        /// baselines below the middle. Height / 2 is integer division, so a 101-pixel height gives
        /// 50.
        /// </summary>
        private void GetPosition(Paint paint)
        {
            float textWidth = paint.MeasureText(this.TabView.CenterButtonSettings.Title);
            float x1 = (this.Width - textWidth) / 2;
            float y = (this.Height / 2) + (paint.TextSize / 4);
            float fontWidth = paint.MeasureText(this.TabView.CenterButtonSettings.IconFont);
            float x = (this.Width - fontWidth) / 2;
            float fonty = (this.Height / 2) + (paint.TextSize / 2);
            // Stacks the icon, a 10-pixel gap and the title as one block centered vertically. With
            // Height 100, a converted title size of 20 and an icon size of 40, the block is 70
            // tall and starts at 15, putting the icon baseline at 55 and the title baseline at 75.
            if (this.TabView.CenterButtonSettings.DisplayMode == CenterButtonDisplayMode.ImageWithText)
            {
                float titleFontSize = TabViewHelper.DensityConverter(this.TabView.CenterButtonSettings.TitleFontSize, this.Context);
                float fontIconSize = TabViewHelper.DensityConverter(this.TabView.CenterButtonSettings.FontIconFontSize, this.Context);
                int spaceBetweenText = 10; // spacing between font and title
                float totalHeight = (titleFontSize + spaceBetweenText + fontIconSize);
                float newStartY = (this.Height - totalHeight) / 2;
                fonty = newStartY + fontIconSize;
                y = newStartY + fontIconSize + spaceBetweenText + titleFontSize;
            }

            this.textPosition.X = x1;
            this.textPosition.Y = y;
            this.fontIconPosition.X = x;
            this.fontIconPosition.Y = fonty;
        }

        private void DrawText(Canvas canvas, int left, int top)
        {
            // Size and typeface are set again on every call because DrawFont may have left the
            // paint with the icon's settings.
            this.paint.TextSize = TabViewHelper.DensityConverter(this.TabView.CenterButtonSettings.TitleFontSize, this.Context);
            this.paint.SetTypeface(this.TabView.CenterButtonSettings.TitleFontStyle);
            canvas.DrawText(this.TabView.CenterButtonSettings.Title, left, top, this.paint);
            ContentDescription = tabView.AutomationId + " Center Button";
        }

        private void DrawFont(Canvas canvas, int left, int top)
        {
            // Only null stops drawing here; the settings' default empty string passes this check
            // and draws no glyphs.
            if (this.TabView.CenterButtonSettings.IconFont == null)
            {
                return;
            }

            this.paint.TextSize = TabViewHelper.DensityConverter(this.TabView.CenterButtonSettings.FontIconFontSize, this.Context);
            this.paint.SetTypeface(this.TabView.CenterButtonSettings.FontIconStyle);
            canvas.DrawText(this.TabView.CenterButtonSettings.IconFont, left, top, this.paint);
        }

        private Bitmap GetBitMapFromImageName(string imageName = "")
        {
            // Null and empty names both return null. Otherwise the name is looked up as a drawable
            // in the app's own package, so it must be a resource name without an extension.
            if(!string.IsNullOrEmpty(imageName))
            {
                int resourceId = this.Resources.GetIdentifier(imageName, "drawable", this.Context.PackageName);
                return BitmapFactory.DecodeResource(this.Resources, resourceId);
            }

            return null;
        }
    }
}
