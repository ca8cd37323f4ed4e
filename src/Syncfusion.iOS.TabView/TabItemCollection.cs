using System.Collections.ObjectModel;

namespace Syncfusion.iOS.TabView
{
    /// <summary>
    /// The tab items of a native <see cref="SfTabView"/>.
    /// </summary>
    public class TabItemCollection : ObservableCollection<SfTabItem>
    {
    }
}
