using System.Collections.ObjectModel;

namespace Syncfusion.SyvaBex.Android
{
    /// <summary>
    /// This is a collection class which inherits the <see cref="ObservableCollection{T}"/> class and hold the instance of <see cref="SunburstHierarchicalLevel"/>.
    /// </summary>
    public class SunburstLevelCollection : ObservableCollection<SunburstHierarchicalLevel>
    {
        #region Constructor

        /// <summary>
        /// A public observable list of hierarchical levels; adding or removing items raises change
        /// notifications.
        /// </summary>
        public SunburstLevelCollection()
            : base()
        {
        }

        #endregion
    }
}
