/*
 * Draws the tab view's center button as a UIView: it paints the title and icon-font strings
 * itself, or hosts a custom view supplied by the tab view, and turns a finished touch into a
 * tapped event. The constructor copies background, corner radius and border from the center-button
 * settings onto the layer once. Draw and LayoutSubviews read the TabView's CenterButtonView each
 * time to choose between hosting and painting. TouchesEnded checks the native SfTabView and the
 * Forms tab view independently, so with both set a single touch can raise two events.
 */
using System;
using UIKit;
using CoreGraphics;
using Foundation;

namespace Syncfusion.iOS.TabView
{
    internal class CenterButtonRenderer : UIView
    {
        #region Constructor

        public CenterButtonRenderer(SfTabView sftabView)
        {
            this.tabView = sftabView;
            // Clipping to bounds makes the layer's corner radius also trim the drawn text and any
            // hosted custom view.
            ClipsToBounds = true;
            // Without a tab view or settings the view keeps UIKit's default colour and no border.
            if (tabView != null && tabView.CenterButtonSettings != null)
            {
                this.BackgroundColor = this.tabView.CenterButtonSettings.BackgroundColor;
                this.Layer.CornerRadius = (nfloat)this.tabView.CenterButtonSettings.CornerRadius;
                this.Layer.BorderColor = this.tabView.CenterButtonSettings.BorderColor.CGColor;
                this.Layer.BorderWidth = (nfloat)this.tabView.CenterButtonSettings.BorderThickness;
            }
        }
        #endregion

        #region Fields

        private SfTabView tabView;
        /// <summary>
        /// Set only through FormsTabView; the constructor leaves it null, so Forms tap events fire
        /// only after a caller assigns it.
        /// </summary>
        private Syncfusion.XForms.TabView.SfTabView formsTabView;

        #endregion

        #region Internal Proeprties

        internal SfTabView TabView
        {
            get { return this.tabView; }
            set { this.tabView = value; }
        }

        internal Syncfusion.XForms.TabView.SfTabView FormsTabView
        {
            get { return this.formsTabView; }
            set { this.formsTabView = value; }
        }

        #endregion

        #region Touch Events

        public override void TouchesEnded(NSSet touches, UIEvent evt)
        {
            if (this.TabView != null && this.TabView.CanTriggerCenterButtonTappedEvent())
            {
                this.TabView.RaiseCenterButtonTapped(new EventArgs());
            }
            if (this.FormsTabView != null && this.FormsTabView.CanTriggerCenterButtonTappedEvent())
            {
                this.FormsTabView.RaiseCenterButtonTapped(new EventArgs());
            }
        }

        #endregion

        public override void Draw(CGRect rect)
        {
            // Nothing is drawn without a native tab view, because both the settings and the custom
            // view come from it.
            if (this.TabView != null)
            {
                // A custom view that is present is detached here and reattached at the full bounds
                // by the else branch below, so the title and icon are painted only when there is
                // no custom view.
                if (this.TabView.CenterButtonView != null)
                {
                    this.TabView.CenterButtonView.RemoveFromSuperview();
                }
                if (this.TabView.CenterButtonView == null)
                {
                    var centerButtonSettings = this.TabView.CenterButtonSettings;
                    // GetBounds works out three origins from the frame size, title and icon text:
                    // text alone, icon alone, and text beside icon. Each display mode below uses
                    // only the ones it needs.
                    var (headerTextBounds, fontIconBounds, imageTextBounds) = TabViewHelper.GetBounds(Frame.Height, Frame.Width,
                                     centerButtonSettings.Title, centerButtonSettings.IconFont, this.TabView, centerButtonSettings);

                    // One attribute set serves every string; font and colour are swapped, so the
                    // title is drawn in TitleFontColor and the icon in FontIconFontColor.
                    UIStringAttributes textAttribute = new UIStringAttributes();
                    textAttribute.ForegroundColor = centerButtonSettings.TitleFontColor;

                    switch (this.TabView.CenterButtonSettings.DisplayMode)
                    {
                        case CenterButtonDisplayMode.Text:
                            // Text mode draws only the title; the foreground colour is still the
                            // TitleFontColor set above.
                            using (NSString TextFrame = new NSString(centerButtonSettings.Title))
                            {
                                textAttribute.Font = centerButtonSettings.TitleFont;
                                TextFrame.DrawString(new CGPoint(headerTextBounds.X, headerTextBounds.Y), textAttribute);
                            }
                            break;
                        case CenterButtonDisplayMode.Image:
                            using (NSString IconTextFrame = new NSString(centerButtonSettings.IconFont))
                            {
                                textAttribute.Font = centerButtonSettings.FontIconFont;
                                textAttribute.ForegroundColor = centerButtonSettings.FontIconFontColor;
                                IconTextFrame.DrawString(new CGPoint(fontIconBounds.X, fontIconBounds.Y), textAttribute);
                            }
                            break;
                        // The icon is drawn first, then the title. The title's font and colour
                        // must be set again because the icon draw left the icon's values in the
                        // attributes.
                        case CenterButtonDisplayMode.ImageWithText:
                            using (NSString IconTextFrame = new NSString(centerButtonSettings.IconFont))
                            {
                                textAttribute.Font = centerButtonSettings.FontIconFont;
                                textAttribute.ForegroundColor = centerButtonSettings.FontIconFontColor;
                                IconTextFrame.DrawString(new CGPoint(imageTextBounds.X, imageTextBounds.Y), textAttribute);
                            }
                            using (NSString textFrame = new NSString(centerButtonSettings.Title))
                            {
                                textAttribute.Font = centerButtonSettings.TitleFont;
                                textAttribute.ForegroundColor = centerButtonSettings.TitleFontColor;
                                textFrame.DrawString(new CGPoint(headerTextBounds.X, headerTextBounds.Y), textAttribute);
                            }
                            break;
                    }
                }
                else
                {
                    this.TabView.CenterButtonView.Frame = new CGRect(0, 0, Frame.Width, Frame.Height);
                    Add(this.TabView.CenterButtonView);
                }
            }
        }
        /// <summary>
        /// Keeps a hosted custom view filling the bounds when the frame changes, since Draw runs
        /// only on redraw.
        /// </summary>
        public override void LayoutSubviews()
        {
            base.LayoutSubviews();
            if (this.TabView.CenterButtonView != null)
            {
                this.TabView.CenterButtonView.Frame = new CGRect(0, 0, Frame.Width, Frame.Height);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
