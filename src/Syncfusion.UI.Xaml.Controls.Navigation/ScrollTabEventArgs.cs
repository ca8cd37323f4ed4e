/*
 * Routed event data holding one tab item, passed to the constructor and readable or replaceable
 * through TargetTabItem; it carries no other state.
 */
using Windows.UI.Xaml;

namespace Syncfusion.UI.Xaml.Controls.Navigation
{
    public class ScrollTabEventArgs : RoutedEventArgs
    {
        private SfTabItem targettabitem;
        public ScrollTabEventArgs(SfTabItem targetTabItem)
        {
            this.targettabitem = targetTabItem;
        }

        public SfTabItem TargetTabItem
        {
            get { return targettabitem; }
            set { targettabitem = value; }
        }
    }
}
