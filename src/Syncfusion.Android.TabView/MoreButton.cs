/*
 * Hosts a single MoreButtonRenderer, created from the same tab view, header container and index,
 * and keeps it filling this frame. Whenever the frame's layout changes, the renderer is laid out
 * again at the frame's full width and height.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using AView = Android.Views.View;
using LP = Android.Widget.RelativeLayout.LayoutParams;

namespace Syncfusion.Android.TabView
{
    internal class MoreButton : FrameLayout
    {
        public MoreButton(Context context, SfTabView tabview1, TabHeaderContainer tabHeaderContainer1, int moreButtonIndex1) : base(context)
        {
            this.MoreButtonRenderer = new MoreButtonRenderer(context, tabview1, tabHeaderContainer1, moreButtonIndex1);
            AddView(this.MoreButtonRenderer);
        }

        internal MoreButtonRenderer MoreButtonRenderer { get; set; }

        internal bool IsDown { get; set; }

        internal bool IsAnimating { get; set; }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);

            if (changed)
            {
                OnMeasure(Width, Height);
                // The renderer is placed at the frame's origin, so its size matches this frame's
                // current Width and Height.
                this.MoreButtonRenderer.Layout(0, 0, Width, Height);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.MoreButtonRenderer != null)
                {
                    // The popup is dismissed before the renderer is disposed, so a popup still
                    // showing is closed first; base disposal runs last.
                    if (this.MoreButtonRenderer.Popup != null)
                    {
                        this.MoreButtonRenderer.Popup.Dismiss();
                    }

                    this.MoreButtonRenderer.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
