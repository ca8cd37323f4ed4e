using System.Collections.ObjectModel;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// The base of the item collections whose owner follows each change (CollectionChanged) to
    /// add, remove or lay out the items.
    /// </summary>
    public class ObservableCollectionBase<T> : ObservableCollection<T>
    {
    }
}
