using System.ComponentModel;
using CoreGraphics;
using Foundation;
using UIKit;

namespace Syncfusion.iOS.TabView
{
    /// <summary>
    /// The overflow button of drop-down mode, at the right end of the header strip. It draws its title and icon
    /// as the overflow button settings say. A tap raises OverflowButtonTapped on the native and forms tab views
    /// and, unless a handler cancels it, opens the drop-down (PopupMenu) listing the tabs whose headers did not
    /// fit; the tab view closes it on a touch outside it.
    /// </summary>
    internal class OverFlowButton : UIView
    {
        private SfTabView tabView;
        private SfTabItem item;

        internal OverFlowButton(SfTabView tabView, SfTabItem item)
        {
            this.tabView = tabView;
            this.item = item;
            this.ClipsToBounds = true;
        }

        internal Syncfusion.XForms.TabView.SfTabView FormsTabView { get; set; }

        /// <summary>
        /// The drop-down, a subview of the tab view framed in its coordinates; null until first opened.
        /// </summary>
        internal UIView PopupMenu { get; private set; }

        public override void Draw(CGRect rect)
        {
            var settings = this.tabView?.OverflowButtonSettings;

            if (settings == null)
            {
                return;
            }

            this.BackgroundColor = settings.BackgroundColor;
            var displayMode = settings.DisplayMode;
            var title = string.IsNullOrEmpty(settings.Title) ? this.item?.Title : settings.Title;
            var (textBounds, iconBounds, imageTextBounds) = TabViewHelper.GetBounds(this.Frame.Height, this.Frame.Width, title, settings.IconFont,
                settings.TitleFont, settings.FontIconFont, displayMode == OverflowButtonDisplayMode.ImageWithText);

            if (displayMode != OverflowButtonDisplayMode.Text)
            {
                var iconOrigin = displayMode == OverflowButtonDisplayMode.Image ? iconBounds : imageTextBounds;

                using (var icon = new NSString(settings.IconFont ?? string.Empty))
                {
                    icon.DrawString(new CGPoint(iconOrigin.X, iconOrigin.Y), new UIStringAttributes { Font = settings.FontIconFont, ForegroundColor = settings.FontIconFontColor });
                }
            }

            if (displayMode != OverflowButtonDisplayMode.Image)
            {
                using (var text = new NSString(title ?? string.Empty))
                {
                    text.DrawString(new CGPoint(textBounds.X, textBounds.Y), new UIStringAttributes { Font = settings.TitleFont, ForegroundColor = settings.TitleFontColor });
                }
            }
        }

        public override void TouchesEnded(NSSet touches, UIEvent evt)
        {
            if (this.tabView == null)
            {
                return;
            }

            var args = new CancelEventArgs();

            if (this.tabView.CanTriggerOverflowButtonTappedEvent())
            {
                this.tabView.RaiseOverflowButtonTapped(args);
            }

            if (this.FormsTabView != null && this.FormsTabView.CanTriggerOverflowButtonTappedEvent())
            {
                this.FormsTabView.RaiseOverflowButtonTapped(args);
            }

            if (!args.Cancel)
            {
                this.ShowPopup();
            }
        }

        internal void HidePopup()
        {
            if (this.PopupMenu != null)
            {
                this.PopupMenu.Hidden = true;
            }
        }

        /// <summary>
        /// Lists the tabs from the first whose header did not fit, one tab height each, under a top header strip
        /// or over a bottom one, at the right edge of the tab view.
        /// </summary>
        private void ShowPopup()
        {
            this.PopupMenu?.RemoveFromSuperview();
            var items = this.tabView.Items;
            var first = this.tabView.overFlowPopupIndex;

            if (items == null || items.Count <= first)
            {
                return;
            }

            var count = items.Count - first;
            var width = this.tabView.TabWidth;
            var height = this.tabView.TabHeight;
            var y = this.tabView.TabHeaderPosition == TabHeaderPosition.Top ? height : (double)this.tabView.Frame.Height - height - (count * height);
            this.PopupMenu = new UIView(new CGRect(this.tabView.Frame.Width - width, y, width, count * height))
            {
                BackgroundColor = UIColor.White,
                ClipsToBounds = true
            };

            for (int index = first; index < items.Count; index++)
            {
                this.PopupMenu.Add(new TabHeaderView(this.tabView, items[index])
                {
                    Tag = index + 1,
                    Frame = new CGRect(0, (index - first) * height, width, height),
                    IsSelected = index == this.tabView.SelectedIndex,
                    OverflowButton = this
                });
            }

            this.tabView.Add(this.PopupMenu);
            this.tabView.BringSubviewToFront(this.PopupMenu);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.PopupMenu != null)
            {
                this.PopupMenu.RemoveFromSuperview();
                this.PopupMenu = null;
            }

            base.Dispose(disposing);
        }
    }
}
