/*
 * Draws one tab header as a view. OnMeasure fixes the header's width, either from the wider of its
 * title and icon glyph or from the tab view's header width, and records it on the item. OnDraw
 * centres the glyph and the title horizontally and stacks them when both are shown. Selection
 * changes only the colours, and setting it redraws the header.
 */
using Android.Graphics;
using Android.Views;
using Context = Android.Content.Context;

namespace Syncfusion.Android.TabView
{
    /// <summary>
    /// Draws one tab header: the item's icon glyph and/or title, in the selection color while selected.
    /// </summary>
    internal class TabHeaderRenderer : View
    {
        private readonly SfTabView tabView;
        private readonly string fontText;
        private readonly string imagePage;
        private readonly Paint paint = new Paint(PaintFlags.AntiAlias);
        /// <summary>
        /// Changed only through the IsSelected setter, and every set redraws the header, even when
        /// the value is unchanged.
        /// </summary>
        private bool isSelected;

        internal TabHeaderRenderer(Context context, SfTabView tab, SfTabItem item, TabDisplayMode tabDisplayMode, string fontText, string imagePage) : base(context)
        {
            this.tabView = tab;
            this.TabItem = item;
            this.TabDisplayMode = tabDisplayMode;
            this.fontText = fontText;
            this.imagePage = imagePage;
            this.SetWillNotDraw(false);
        }

        internal SfTabItem TabItem { get; set; }

        internal TabDisplayMode TabDisplayMode { get; set; }

        /// <summary>
        /// Gets or sets whether the header is the selected one; a change redraws it.
        /// </summary>
        internal bool IsSelected
        {
            get
            {
                return this.isSelected;
            }

            set
            {
                this.isSelected = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Measures the header: as wide as its title and icon when the tab view sizes tabs by text, else the
        /// tab view's header width. The item keeps the width, which lays the headers out.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int width;
            // When tabs are sized by text, the title and the glyph are each measured with their
            // own font and size.
            if (this.tabView.TabWidthMode == TabWidthMode.BasedOnText && this.TabItem != null)
            {
                var density = this.Resources.DisplayMetrics.Density;
                paint.SetTypeface(this.TabItem.TitleFontStyle);
                paint.TextSize = (float)this.TabItem.TitleFontSize * density;
                var textWidth = string.IsNullOrEmpty(this.TabItem.Title) ? 0 : paint.MeasureText(this.TabItem.Title);
                paint.TextSize = (float)this.TabItem.FontIconFontSize * density;
                var iconWidth = string.IsNullOrEmpty(this.fontText) ? 0 : paint.MeasureText(this.fontText);
                // The width is the wider of the two plus 16 dp on each side: at density 2, a 100
                // px title and a 48 px glyph give 100 + 64 = 164.
                width = (int)(System.Math.Max(textWidth, iconWidth) + 2 * 16 * density);
            }
            else
            {
                width = (int)this.tabView.GetTabHeaderWidth();
            }

            if (this.TabItem != null)
            {
                this.TabItem.CustomTabWidth = width;
            }

            // The height is taken from the spec's size, whatever its mode.
            this.SetMeasuredDimension(width, MeasureSpec.GetSize(heightMeasureSpec));
        }

        protected override void OnDraw(Canvas canvas)
        {
            if (this.TabItem == null || this.TabDisplayMode == TabDisplayMode.NoHeader)
            {
                return;
            }

            var density = this.Resources.DisplayMetrics.Density;
            // Text mode hides the glyph and Image mode hides the title, and an empty glyph or
            // title is never drawn.
            var showImage = this.TabDisplayMode != TabDisplayMode.Text && !string.IsNullOrEmpty(this.fontText);
            var showText = this.TabDisplayMode != TabDisplayMode.Image && !string.IsNullOrEmpty(this.TabItem.Title);
            var centerY = this.Height / 2f;
            if (showImage)
            {
                paint.SetTypeface(this.TabItem.FontIconStyle);
                paint.TextSize = (float)this.TabItem.FontIconFontSize * density;
                paint.Color = this.IsSelected ? this.TabItem.SelectionColor : this.TabItem.FontIconFontColor;
                // With a title below it, the glyph's baseline sits a quarter of its size above the
                // middle; shown alone, it sits a third below the middle.
                var iconY = showText ? centerY - paint.TextSize / 4 : centerY + paint.TextSize / 3;
                canvas.DrawText(this.fontText, (this.Width - paint.MeasureText(this.fontText)) / 2, iconY, paint);
            }

            if (showText)
            {
                paint.SetTypeface(this.TabItem.TitleFontStyle);
                paint.TextSize = (float)this.TabItem.TitleFontSize * density;
                paint.Color = this.IsSelected ? this.TabItem.SelectionColor : this.TabItem.TitleFontColor;
                // Under a glyph, the title's baseline is one full text size below the middle: for
                // a 96 px header and 28 px text, that puts it at 76.
                var textY = showImage ? centerY + paint.TextSize : centerY + paint.TextSize / 3;
                // Centred by subtracting the measured text width from the view's width and halving
                // the rest.
                canvas.DrawText(this.TabItem.Title, (this.Width - paint.MeasureText(this.TabItem.Title)) / 2, textY, paint);
            }
        }
    }
}
