/*
 * Carries a clicked item's position and a mouse mode along with a routed event, fixed at
 * construction and exposed only through read-only properties.
 */
using Syncfusion.UI.Xaml.Controls.Navigation;
using Windows.Foundation;
using Windows.UI.Xaml;

namespace Syncfusion.UI.Xaml.Controls.Navigation
{
    public class ItemClickEventArgs : RoutedEventArgs
    {
        Point itemPosition;
        MouseMode mouseMode;

        /// <summary>
        /// Both values are stored exactly as passed, with no validation, and no member changes them
        /// afterwards.
        /// </summary>
        public ItemClickEventArgs(Point itemPosition, MouseMode mouseMode)
        {
            this.itemPosition = itemPosition;
            this.mouseMode = mouseMode;
        }        

        public Point ItemPosition
        {
            get { return itemPosition; }
        }

        public MouseMode MouseMode
        {
            get { return mouseMode; }
        }
    }
}
