using System;

namespace Syncfusion.Android.TabView
{
    /// <summary>
    /// Refers the event argument for the index change event.
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    internal class IndexChangedEventArgs: EventArgs
    {
        #region Properties

        /// <summary>
        /// Index before the change and index after it, as reported by the pager.
        /// </summary>
        internal int OldValue { get; set; }
        internal int NewValue { get; set; }

        #endregion
    }
}
