using System.Collections.ObjectModel;


namespace Syncfusion.Android.TabView
{
    /// <summary>
    /// Represents a collection of <see cref="SfTabItem">tab</see> items used in the 
    /// <see cref="SfTabView"> control .</see>
    /// </summary>
    /// <seealso cref="System.Collections.ObjectModel.ObservableCollection{SfTabItem}" />
    public class TabItemCollection: ObservableCollection<SfTabItem>
    {
    }
}
