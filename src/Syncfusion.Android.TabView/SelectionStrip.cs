/*
 * Paints the selected-tab indicator as a filled rectangle whose horizontal span follows the
 * selected tab header. OnDraw reads nearly everything from the owning SfTabView: layout direction,
 * overflow mode, header width, width mode, items and SelectionIndicatorSettings. The constructor
 * creates those settings when they are missing. The SelectedIndex and Count setters hand the strip
 * to TabViewHelper.RefreshView after each change.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using System;
using Java.Lang;
using AView = Android.Views.View;

namespace Syncfusion.Android.TabView
{
    internal class SelectionStrip : AView
    {
        Paint paint;
        SfTabView tabView;
        int selectedIndex;
        int count;
        internal SelectionStrip(Context context, SfTabView tabView1) : base(context)
        {
            this.paint = new Paint();
            this.tabView = tabView1;
            if (this.tabView.SelectionIndicatorSettings == null)
            {
                this.tabView.SelectionIndicatorSettings = new SelectionIndicatorSettings(this.Context);
            }
        }

        internal int SelectedIndex
        {
            get { return this.selectedIndex; }
            set
            {
                this.selectedIndex = value;

                TabViewHelper.RefreshView(this);

            }
        }
        internal int Count
        {
            get { return this.count; }
            set
            {
                this.count = value;

                TabViewHelper.RefreshView(this);
            }
        }


        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            // A paint whose Java handle is zero, as after disposal, cannot be drawn with, so a new
            // one is made.
            if (this.paint == null || this.paint.Handle == IntPtr.Zero)
            {
                this.paint = new Paint();
            }

            // Drawing runs left to right only when both the view's layout direction and the tab
            // header direction say so.
            var isLTR = this.tabView.LayoutDirection == LayoutDirection.Ltr && this.tabView.TabHeaderDirection != TabHeaderDirection.RightToLeft;
            var tabHeaderWidth = (int)this.tabView.GetTabHeaderWidth();
            var selectedIndex = this.SelectedIndex;
            var layoutX = 0;
            // Fixed-width example: headers of 100 px and 5 items with 1 hidden give 400. Right to
            // left, index 0 then starts at 400 - 100 = 300, the right end.
            var totalTabItemWidth = tabHeaderWidth * (this.tabView.Items.Count - this.tabView.NonVisibleItemCount);
            if (this.tabView.OverflowMode == OverflowMode.DropDown)
            {
                // Indices at or past the visible count are moved two slots right. With 3 visible
                // tabs and index 4 selected, the slot is 6, so layoutX is 600 for 100 px headers
                // left to right, or Width - 700 right to left.
                selectedIndex = this.SelectedIndex >= this.tabView.GetVisibleCount() ? this.SelectedIndex + 2 : this.SelectedIndex;
                layoutX = isLTR ? selectedIndex * tabHeaderWidth : this.tabView.Width - (selectedIndex + 1) * tabHeaderWidth;
            }
            else if (this.tabView.OverflowMode == OverflowMode.CenterButton)
            {
                // Header container children are offset by one from item indices here, so the
                // indicator takes the real width and X of child SelectedIndex + 1.
                tabHeaderWidth = this.tabView.HeaderContainer.GetChildAt(this.SelectedIndex + 1).Width;
                layoutX = (int)this.tabView.HeaderContainer.GetChildAt(this.SelectedIndex + 1).GetX();
            }
            else
                layoutX = isLTR ? selectedIndex * tabHeaderWidth : totalTabItemWidth - (selectedIndex + 1) * tabHeaderWidth;

            var indicatorSettings = this.tabView.SelectionIndicatorSettings;
            var strokeThickness = (float)TabViewHelper.DensityConverter(indicatorSettings.StrokeThickness, this.Context);
            var selectionIndicatorPosition = indicatorSettings.Position;
            this.paint.Color = indicatorSettings.Color;
            // Default mode draws over one uniform header slot; otherwise the span comes from each
            // item's CustomTabWidth.
            if (this.tabView.TabWidthMode == TabWidthMode.Default)

                switch (selectionIndicatorPosition)
                {
                    case SelectionIndicatorPosition.Top:
                        canvas.DrawRect(layoutX, 0, layoutX + tabHeaderWidth, strokeThickness, this.paint);
                        break;
                    case SelectionIndicatorPosition.Bottom:
                        canvas.DrawRect(layoutX, this.Height - strokeThickness, layoutX + tabHeaderWidth, this.Height, this.paint);
                        break;
                    case SelectionIndicatorPosition.Fill:
                        canvas.DrawRect(layoutX, 0, layoutX + tabHeaderWidth, this.Height, this.paint);
                        break;
                }
            else
            {
                var actualIndex = 0;
                var ltrIndex = 0;
                // Sums CustomTabWidth of visible items up to and including the tab view's own
                // SelectedIndex, giving the right edge of the selected tab. Widths 80, 120 and 100
                // with index 2 give 300, so the left-to-right start is 300 - 100 = 200.
                for (int i = 0; i <= this.tabView.SelectedIndex; i++)
                {
                    if (this.tabView.Items[i].IsVisible)
                        actualIndex += this.tabView.Items[i].CustomTabWidth;
                }
                // Right to left, the start is the total width minus that sum; with a total of 300,
                // the same tab starts at 0.
                if (isLTR)
                    ltrIndex = actualIndex - this.tabView.Items[this.tabView.SelectedIndex].CustomTabWidth;
                else
                    ltrIndex = this.tabView.CalculateTotalWidth() - actualIndex;
                switch (selectionIndicatorPosition)
                {
                    case SelectionIndicatorPosition.Top:
                        canvas.DrawRect(ltrIndex, 0, ltrIndex + this.tabView.Items[this.tabView.SelectedIndex].CustomTabWidth, strokeThickness, this.paint);
                        break;
                    case SelectionIndicatorPosition.Bottom:
                        canvas.DrawRect(ltrIndex, this.Height - strokeThickness, ltrIndex + this.tabView.Items[this.tabView.SelectedIndex].CustomTabWidth, this.Height, this.paint);
                        break;
                    case SelectionIndicatorPosition.Fill:
                        canvas.DrawRect(ltrIndex, 0, ltrIndex + this.tabView.Items[this.tabView.SelectedIndex].CustomTabWidth, this.Height, this.paint);
                        break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.tabView != null)
                {
                    this.tabView = null;
                }

                if (this.paint != null)
                {
                    this.paint.Dispose();
                }
            }

            base.Dispose(disposing);
        }


    }
}
