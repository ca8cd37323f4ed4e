using Windows.UI.Xaml;

namespace Syncfusion.UI.Xaml.SunburstChart
{
    /// <summary>
    /// One ring of the chart: the items are grouped by the property named in GroupMemberPath.
    /// </summary>
    public class SunburstHierarchicalLevel : DependencyObject
    {
        public static readonly DependencyProperty GroupMemberPathProperty =
            DependencyProperty.Register("GroupMemberPath", typeof(string), typeof(SunburstHierarchicalLevel), new PropertyMetadata(null));

        public string GroupMemberPath
        {
            get { return (string)GetValue(GroupMemberPathProperty); }
            set { SetValue(GroupMemberPathProperty, value); }
        }
    }
}
