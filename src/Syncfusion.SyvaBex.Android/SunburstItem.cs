using System.Collections.Generic;

namespace Syncfusion.SyvaBex.Android
{
    /// <summary>
    /// A group of data items that share one key on a level: the data behind one segment. Its
    /// values are the source of the chart when that segment is drilled down.
    /// </summary>
    internal class SunburstItem
    {
        internal object Key { get; set; }

        internal List<object> Values { get; set; } = new List<object>();
    }
}
