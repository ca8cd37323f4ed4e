using System;
using CoreGraphics;
using Foundation;
using UIKit;

namespace Syncfusion.iOS.TabView
{
    internal static class TabViewHelper
    {
        internal static void RefreshView(UIView view)
        {
            if (view == null)
            {
                return;
            }

            view.SetNeedsDisplay();
        }

        /// <summary>
        /// Bounds of the center button's title, of its icon alone, and of its icon above the title, in that order.
        /// </summary>
        internal static (CGRect, CGRect, CGRect) GetBounds(nfloat height, nfloat width, string text, string fontText, SfTabView tabView, CenterButtonSettings settings)
        {
            return GetBounds(height, width, text, fontText, settings.TitleFont, settings.FontIconFont, settings.DisplayMode == CenterButtonDisplayMode.ImageWithText);
        }

        /// <summary>
        /// Bounds of the title, of the icon alone, and of the icon above the title, in that order. Each is centred
        /// across the width. The title and the lone icon are centred in the height; when the icon is shown above
        /// the title, the pair is centred together and the title goes under the icon.
        /// </summary>
        internal static (CGRect, CGRect, CGRect) GetBounds(nfloat height, nfloat width, string text, string fontText, UIFont textFont, UIFont iconFont, bool isImageWithText)
        {
            CGSize textSize;
            CGSize iconSize;

            using (var title = new NSString(text ?? string.Empty))
            {
                textSize = title.StringSize(textFont);
            }

            using (var icon = new NSString(fontText ?? string.Empty))
            {
                iconSize = icon.StringSize(iconFont);
            }

            var iconBounds = new CGRect((width - iconSize.Width) / 2, (height - iconSize.Height) / 2, iconSize.Width, iconSize.Height);
            var top = (height - iconSize.Height - textSize.Height) / 2;
            var imageTextBounds = new CGRect((width - iconSize.Width) / 2, top, iconSize.Width, iconSize.Height);
            var textY = isImageWithText ? top + iconSize.Height : (height - textSize.Height) / 2;
            var textBounds = new CGRect((width - textSize.Width) / 2, textY, textSize.Width, textSize.Height);

            return (textBounds, iconBounds, imageTextBounds);
        }
    }
}
