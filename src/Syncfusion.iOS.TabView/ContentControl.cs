using System;
using CoreGraphics;
using UIKit;

namespace Syncfusion.iOS.TabView
{
    /// <summary>
    /// One of the two page containers of a native tab view; the content it holds fills it.
    /// </summary>
    internal class ContentControl : UIView
    {
        private SfTabView tabView;

        internal ContentControl(nfloat width, nfloat height, nfloat x, nfloat y, SfTabView tabView)
        {
            this.tabView = tabView;
            this.Frame = new CGRect(x, y, width, height);
            this.ClipsToBounds = true;
        }

        /// <summary>
        /// The content follows the container when the tab view resizes it.
        /// </summary>
        public override void LayoutSubviews()
        {
            base.LayoutSubviews();

            foreach (var view in this.Subviews)
            {
                view.Frame = new CGRect(0, 0, this.Frame.Width, this.Frame.Height);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.tabView = null;
            }

            base.Dispose(disposing);
        }
    }
}
