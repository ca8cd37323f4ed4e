using System.Collections.ObjectModel;

namespace Syncfusion.XForms.TabView
{
    /// <summary>
    /// The tab items of a <see cref="SfTabView"/>.
    /// </summary>
    public class TabItemCollection : ObservableCollection<SfTabItem>
    {
    }
}
