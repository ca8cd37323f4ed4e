using System;
using UIKit;
using CoreGraphics;
using Foundation;

namespace Syncfusion.iOS.TabView
{
    /// <summary>
    /// Represents the class that holds the information about the center button rendering
    /// </summary>
    class CenterButtonRenderer : UIView
    {
        SfTabView tabView;
        /// <summary>
        /// Initializes a new instance of the <see cref="CenterButtonRenderer"/> class.
        /// </summary>
        /// <param name="sftabView">It specifies the SfTabView</param>
        public CenterButtonRenderer(SfTabView sftabView)
        {
            tabView = sftabView;
            // Clipping keeps the drawn strings and any custom view inside the rounded corners.
            this.ClipsToBounds = true;
            // Colours, radius and border are read once here. Without a tab view or settings the
            // view keeps its plain defaults.
            if (tabView!=null && tabView.CenterButtonSettings != null)
            {
                this.BackgroundColor = tabView.CenterButtonSettings.BackgroundColor;
                this.Layer.CornerRadius = (nfloat)tabView.CenterButtonSettings.CornerRadius;
                this.Layer.BorderColor = tabView.CenterButtonSettings.BorderColor.CGColor;
                this.Layer.BorderWidth = (nfloat)tabView.CenterButtonSettings.BorderThickness;
            }
        }
        /// <summary>
        /// Represents the instance for the SfTabView.
        /// </summary>
        internal SfTabView TabView
        {
            get
            {
                return tabView;
            }
            set
            {
                tabView = value;
            }
        }
        /// <summary>
        /// It will invoke when the touch has been ended for center button.        
        /// </summary>
        /// <param name="touches">It specifies the touches</param>
        /// <param name="evt">It specifies the instance for TouchesEnded</param>
        public override void TouchesEnded(NSSet touches, UIEvent evt)
        {
            // The tap is raised only when the tab view allows it; that rule lives in SfTabView.
            if (this.TabView!=null && this.TabView.CanTriggerCenterButtonTappedEvent())
            {
                this.TabView.RaiseCenterButtonTapped(new EventArgs());
            }
        }
        /// <summary>
        /// Defines the drawing contents for the center button.
        /// </summary>
        /// <param name="rect">It specifies the center button rect</param>
        public override void Draw(CGRect rect)
        {
            if (this.TabView!=null)
            {
                if(this.TabView.CenterButtonView!=null)
                {
                    // Detached first so the custom view is attached afresh below, sized to fill
                    // this view.
                    this.TabView.CenterButtonView.RemoveFromSuperview();
                }
            if (this.TabView.CenterButtonView==null)
            {
                var centerButton = this.TabView.CenterButtonSettings;
                // Item1 places the title, Item2 the icon shown alone, and Item3 the icon shown
                // with text. Only each rect's origin is used for drawing.
                var rects = TabViewHelper.GetBounds(Frame.Height, Frame.Width, centerButton.Title, centerButton.IconFont, this.TabView, centerButton);
                var textRect = rects.Item1;
                var fontIconRect = rects.Item2;
                var imageRect = rects.Item3;
                var stringAttributes = new UIStringAttributes();
                stringAttributes.ForegroundColor = centerButton.TitleFontColor;
                switch (this.TabView.CenterButtonSettings.DisplayMode)
                {
                    case CenterButtonDisplayMode.Text:
                        // The using block releases the native string once it is drawn.
                        using (var headerTextString = (NSString)centerButton.Title)
                        {
                            stringAttributes.Font = centerButton.TitleFont;
                            headerTextString.DrawString(new CGPoint(textRect.X, textRect.Y), stringAttributes);
                        }
                        break;
                    case CenterButtonDisplayMode.Image:
                        using (var fontIconString = (NSString)centerButton.IconFont)
                        {
                            stringAttributes.Font = centerButton.FontIconFont;
                            stringAttributes.ForegroundColor = centerButton.FontIconFontColor;
                            fontIconString.DrawString(new CGPoint(fontIconRect.X, fontIconRect.Y), stringAttributes);
                        }
                        break;
                    case CenterButtonDisplayMode.ImageWithText:
                        using (var fontIconString = (NSString)centerButton.IconFont)
                        {
                            // One attribute set is shared, so Font and colour are reset before each
                            // string: the icon takes FontIconFontColor, the title TitleFontColor.
                            stringAttributes.Font = centerButton.FontIconFont;
                            stringAttributes.ForegroundColor = centerButton.FontIconFontColor;
                            fontIconString.DrawString(new CGPoint(imageRect.X, imageRect.Y), stringAttributes);
                        }
                        using (var headerTextString = (NSString)centerButton.Title)
                        {
                            stringAttributes.Font = centerButton.TitleFont;
                            stringAttributes.ForegroundColor = centerButton.TitleFontColor;
                            headerTextString.DrawString(new CGPoint(textRect.X, textRect.Y), stringAttributes);
                        }
                        break;
                }
            }
            else
            {
                    this.TabView.CenterButtonView.Frame = new CGRect(0, 0, this.Frame.Width, this.Frame.Height);
                    this.Add(this.TabView.CenterButtonView);
                }
            }           
        }
        /// <summary>
        /// Layouts the subviews.
        /// </summary>
        public override void LayoutSubviews()
        {
            base.LayoutSubviews();
            if (this.TabView.CenterButtonView != null)
            {
                // Keeps the custom view filling this view when its size changes between draws.
                this.TabView.CenterButtonView.Frame = new CGRect(0, 0, this.Frame.Width, this.Frame.Height);
            }
        }
        /// <summary>
        /// Deallocates the resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
