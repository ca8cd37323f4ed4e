using System.Collections.ObjectModel;

namespace Syncfusion.SyvaBex.Android
{
    /// <summary>
    /// This is a collection class which inherits the <see cref="ObservableCollection{T}"/> class and hold the instance of <see cref="SunburstDataLabelItem"/>.
    /// </summary>
    internal class SunburstDataLabelCollection : ObservableCollection<SunburstDataLabelItem>
    {
        #region Constructor

        /// <summary>
        /// An observable list of data label items; changes raise collection notifications to any
        /// subscribers.
        /// </summary>
        public SunburstDataLabelCollection()
            : base()
        { 
        }

        #endregion
    }
}
