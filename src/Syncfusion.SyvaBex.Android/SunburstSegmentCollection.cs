using System.Collections.ObjectModel;

namespace Syncfusion.SyvaBex.Android
{
    /// <summary>
    /// This is a collection class which inherits the <see cref="ObservableCollection{T}"/> class and hold the instance of <see cref="SunburstSegment"/>.
    /// </summary>
    internal class SunburstSegmentCollection : ObservableCollection<SunburstSegment>
    {
        #region Constructor

        /// <summary>
        /// An observable list of segments, holding the segments the chart draws.
        /// </summary>
        public SunburstSegmentCollection()
            : base()
        { }
        #endregion
    }
}
