/*
 * Routed event data holding a single tab item, set by the constructor and replaceable afterwards
 * through TargetTabItem.
 */
using Windows.UI.Xaml;

namespace Syncfusion.UI.Xaml.Controls.Navigation
{
    public class CloseTabEventArgs : RoutedEventArgs
    {
        private SfTabItem targettabitem;
        public CloseTabEventArgs(SfTabItem targetTabItem)
        {
            this.targettabitem = targetTabItem;
        }
        public SfTabItem TargetTabItem {
            get { return targettabitem; }
            set { targettabitem = value; }
        }
    }
}
