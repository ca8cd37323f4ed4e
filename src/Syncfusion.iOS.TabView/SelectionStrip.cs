using System;
using CoreGraphics;
using UIKit;

namespace Syncfusion.iOS.TabView
{
    /// <summary>
    /// The selection indicator. The tab view gives it the frame of the selected header; it draws the indicator
    /// along the top or bottom of that frame, or fills it, as the selection indicator settings say.
    /// </summary>
    internal class SelectionStrip : UIView
    {
        private SfTabView tabView;

        internal SelectionStrip(SfTabView tabView)
        {
            this.tabView = tabView;
            this.BackgroundColor = UIColor.Clear;
            this.UserInteractionEnabled = false;
        }

        public override void Draw(CGRect rect)
        {
            var settings = this.tabView?.SelectionIndicatorSettings;

            if (settings == null)
            {
                return;
            }

            var thickness = Math.Min(settings.StrokeThickness, (double)this.Frame.Height);
            CGRect indicator;

            switch (settings.Position)
            {
                case SelectionIndicatorPosition.Top:
                    indicator = new CGRect(0, 0, this.Frame.Width, thickness);
                    break;
                case SelectionIndicatorPosition.Fill:
                    indicator = new CGRect(0, 0, this.Frame.Width, this.Frame.Height);
                    break;
                default:
                    indicator = new CGRect(0, this.Frame.Height - thickness, this.Frame.Width, thickness);
                    break;
            }

            settings.Color.SetFill();
            UIGraphics.RectFill(indicator);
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
