/*
 * Defines a gesture recognizer delegate that holds the tab view given at construction and
 * overrides no delegate methods, so UIGestureRecognizerDelegate defaults apply.
 */
using UIKit;
using CoreGraphics;
using Syncfusion.XForms.TabView;

namespace Syncfusion.iOS.TabView
{
    /// <include file='../../docs/iOS/TabView/CustomScrollableContentViewPanGesture.xml' path='Comments/Class[@Name="CustomScrollablePanGesture"]/*' />
    internal class CustomScrollablePanGesture : UIGestureRecognizerDelegate
    {
        private SfTabView tabView;

        /// <include file='../../docs/iOS/TabView/CustomScrollableContentViewPanGesture.xml' path='Comments/Constructor[@Name="CustomScrollablePanGesture"]/*' />
        public CustomScrollablePanGesture(SfTabView tabView) : base()
        {
            // Keeps the tab view reference as given, with no null check.
            this.tabView = tabView;
        }
    }
}
