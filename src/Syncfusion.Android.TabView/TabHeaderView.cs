/*
 * Wraps a single tab's TabHeaderRenderer in a FrameLayout and stretches it over the frame on
 * layout. It also lets the header push its index to the owning tab view and close any open
 * overflow popup.
 */
using Android.Widget;
using Context = Android.Content.Context;

namespace Syncfusion.Android.TabView
{
    internal class TabHeaderView : FrameLayout
    {
        internal TabHeaderView(Context context, SfTabView tab, SfTabItem item, TabDisplayMode tabDisplayMode, string fontText, string imagePage) : base(context)
        {
            this.TabHeaderRenderer = new TabHeaderRenderer(context, tab, item, tabDisplayMode, fontText, imagePage);
            this.AddView(this.TabHeaderRenderer);
        }

        internal TabHeaderRenderer TabHeaderRenderer { get; set; }

        internal bool IsDown { get; set; }

        internal bool IsAnimating { get; set; }

        /// <summary>
        /// Reads the item index from Tag, so Tag must hold an int-convertible index, and the parent
        /// must be a TabHeaderContainer for the popup check to run.
        /// </summary>
        internal void UpdateIndex()
        {
            (this.Parent as TabHeaderContainer)?.TabView.UpdateSelectedIndex((int)this.Tag);

            //To close popup menu when clicked on more button header
            if ((this.Parent as TabHeaderContainer).Button != null)
            {
                var popUp = (this.Parent as TabHeaderContainer)?.Button.MoreButtonRenderer.Popup;

                if (popUp != null)
                {
                    popUp.Dismiss();
                }
            }
        }

        internal void SetRippleColor(bool isSelectedItem)
        {
        }

        /// <summary>
        /// Only on a changed layout, it re-measures with the current size and fills the frame with
        /// the renderer: bounds 10..110 wide give the renderer 0..100.
        /// </summary>
        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            if (changed && this.TabHeaderRenderer != null)
            {
                this.OnMeasure(this.Width, this.Height);
                this.TabHeaderRenderer.Layout(0, 0, right - left, bottom - top);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the renderer and clears the reference, so later layout calls skip it.
            if (disposing && this.TabHeaderRenderer != null)
            {
                this.TabHeaderRenderer.Dispose();
                this.TabHeaderRenderer = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Keeps the red, green and blue values and sets alpha to 50 out of 255.
        /// </summary>
        private static global::Android.Graphics.Color GetTranslucentColor(global::Android.Graphics.Color color)
        {
            return new global::Android.Graphics.Color(color.R, color.G, color.B, 50);
        }
    }
}
