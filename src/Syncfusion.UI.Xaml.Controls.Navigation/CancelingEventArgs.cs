/*
 * Event data that names a target tab item and carries a Cancel flag, false until a handler sets
 * it; both values can be replaced after construction.
 */
using Windows.UI.Xaml;

namespace Syncfusion.UI.Xaml.Controls.Navigation
{
    public class CancelingEventArgs : RoutedEventArgs
    {
        private SfTabItem targetbabitem;

        private bool cancel = false;

        public CancelingEventArgs(SfTabItem targetTabItem)
        {
            this.targetbabitem = targetTabItem;
        }
        public SfTabItem TargetTabItem
        {
            get { return targetbabitem; }
            set { targetbabitem = value; }
        }

        public bool Cancel {
            get { return cancel; }
            set { cancel = value; }
        }
    }
}
