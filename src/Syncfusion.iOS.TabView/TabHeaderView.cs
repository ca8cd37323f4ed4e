/*
 * Draws or hosts one tab header and turns a tap on it into tab selection. The item's
 * PropertyChanged event, subscribed at construction and dropped in Dispose, marks the view for new
 * layout and drawing. When the item has HeaderContent, LayoutSubviews places that view over the
 * whole header. Only when it has none does Draw paint the icon and title, choosing colours from
 * IsSelected. TouchesEnded raises the tapped event on the native tab view and then on the forms
 * tab view, merging their cancel flags, closes any overflow popup, and only then selects the tab.
 */
using System.ComponentModel;
using CoreGraphics;
using Foundation;
using UIKit;

namespace Syncfusion.iOS.TabView
{
    /// <summary>
    /// The header of one tab, in the header strip or in the overflow drop-down. It shows the item's header
    /// content, or draws its title and icon as the display mode says, in the selection colour while selected.
    /// A tap raises TabItemTapped on the native and forms tab views and, unless a handler cancels it, selects the
    /// tab its tag names (1-based).
    /// </summary>
    internal class TabHeaderView : UIView
    {
        private SfTabView tabView;
        private SfTabItem item;
        private bool isSelected;

        internal TabHeaderView(SfTabView tabView, SfTabItem item)
        {
            this.tabView = tabView;
            this.item = item;
            this.BackgroundColor = UIColor.Clear;

            if (this.item != null)
            {
                // The item's event now references this view, and keeps referencing it until
                // Dispose removes the handler.
                this.item.PropertyChanged += this.Item_PropertyChanged;
            }
        }

        internal SfTabView TabView
        {
            get { return this.tabView; }
            set { this.tabView = value; }
        }

        internal SfTabItem Item
        {
            get { return this.item; }
        }

        /// <summary>
        /// Set on the headers of the overflow drop-down, which closes once one of them is tapped.
        /// </summary>
        internal OverFlowButton OverflowButton { get; set; }

        internal bool IsSelected
        {
            get
            {
                return this.isSelected;
            }

            set
            {
                this.isSelected = value;
                // Redrawing swaps the icon and title between the selection colour and their normal
                // colours.
                this.SetNeedsDisplay();
            }
        }

        public override void LayoutSubviews()
        {
            base.LayoutSubviews();
            var headerContent = this.item?.HeaderContent;

            if (headerContent != null)
            {
                // Layout runs many times, so this check keeps an already hosted content view from
                // being added again.
                if (headerContent.Superview != this)
                {
                    this.Add(headerContent);
                }

                headerContent.Frame = new CGRect(0, 0, this.Frame.Width, this.Frame.Height);
            }
        }

        public override void Draw(CGRect rect)
        {
            // A view given as header content draws itself, so nothing is painted here for it. With
            // no item or no tab view there is nothing to draw.
            if (this.item == null || this.tabView == null || this.item.HeaderContent != null)
            {
                return;
            }

            var displayMode = this.tabView.DisplayMode;
            var (textBounds, iconBounds, imageTextBounds) = TabViewHelper.GetBounds(this.Frame.Height, this.Frame.Width, this.item.Title, this.item.IconFont,
                this.item.TitleFont, this.item.FontIconFont, displayMode == TabDisplayMode.ImageWithText);

            if (displayMode == TabDisplayMode.Image || displayMode == TabDisplayMode.ImageWithText)
            {
                var iconAttributes = new UIStringAttributes
                {
                    Font = this.item.FontIconFont,
                    ForegroundColor = this.IsSelected ? this.item.SelectionColor : this.item.FontIconFontColor
                };
                // Image mode places the icon at iconBounds and ImageWithText places it at
                // imageTextBounds. A null icon or title is drawn as an empty string.
                var iconOrigin = displayMode == TabDisplayMode.Image ? iconBounds : imageTextBounds;

                using (var icon = new NSString(this.item.IconFont ?? string.Empty))
                {
                    icon.DrawString(new CGPoint(iconOrigin.X, iconOrigin.Y), iconAttributes);
                }
            }

            if (displayMode == TabDisplayMode.Text || displayMode == TabDisplayMode.ImageWithText)
            {
                var textAttributes = new UIStringAttributes
                {
                    Font = this.item.TitleFont,
                    ForegroundColor = this.IsSelected ? this.item.SelectionColor : this.item.TitleFontColor
                };

                using (var title = new NSString(this.item.Title ?? string.Empty))
                {
                    title.DrawString(new CGPoint(textBounds.X, textBounds.Y), textAttributes);
                }
            }
        }

        public override void TouchesEnded(NSSet touches, UIEvent evt)
        {
            if (this.tabView == null)
            {
                return;
            }

            // The args object comes from the tab view rather than being created for each tap, so
            // TabItem and Cancel are set anew here and only this tap's handlers decide Cancel.
            var args = this.tabView.TabItemTappedEventArgs;
            args.TabItem = this.item;
            args.Cancel = false;

            if (this.tabView.CanTriggerTabItemTappedEvent())
            {
                this.tabView.RaiseTabItemTapped(args);
            }

            var formsTabView = this.tabView.formsTabViewControl;

            if (formsTabView != null && formsTabView.CanTriggerTabItemTappedEvent())
            {
                var formsArgs = new Syncfusion.XForms.TabView.TabItemTappedEventArgs { TabItem = this.item?.FormsTabItem };
                formsTabView.RaiseTabItemTapped(formsArgs);
                // Either handler can cancel: a cancel set by the native handler stays even when
                // the forms handler leaves its own flag false.
                args.Cancel = args.Cancel || formsArgs.Cancel;
            }

            // The overflow popup closes even when the tap is cancelled.
            this.OverflowButton?.HidePopup();

            if (!args.Cancel)
            {
                // Tag is read as the tab's position, and a view whose Tag was never set passes 0.
                this.tabView.UpdateOnNavigationButtonClick((int)this.Tag);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // After this the item is null, so Draw returns early and a later tap reports a null
            // TabItem.
            if (disposing && this.item != null)
            {
                this.item.PropertyChanged -= this.Item_PropertyChanged;
                this.item = null;
            }

            base.Dispose(disposing);
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any item change may alter the header content, title, icon or colours, so both layout
            // and drawing are redone.
            this.SetNeedsLayout();
            this.SetNeedsDisplay();
        }
    }
}
