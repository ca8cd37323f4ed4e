/*
 * Options for the native tab view: where headers and the selection indicator sit, how tabs that do
 * not fit are handled, and what headers, the center button and the overflow button display.
 */
using Foundation;
using UIKit;
using CoreGraphics;
using Syncfusion.XForms.TabView;

namespace Syncfusion.iOS.TabView
{
    public enum TabHeaderPosition
    {
        Top,
        Bottom,
    }
    public enum SelectionIndicatorPosition
    {
        Top,
        Bottom,
        Fill
    }

    public enum OverflowMode
    {
        Scroll,
        DropDown,
        CenterButton
    }

    public enum TabDisplayMode
    {
        Image,
        Text,
        ImageWithText,
        NoHeader,
    }

    public enum CenterButtonDisplayMode
    {
        Text,
        Image,
        ImageWithText,
    }

    public enum OverflowButtonDisplayMode
    {
        Text,
        Image,
        ImageWithText
    }
}
