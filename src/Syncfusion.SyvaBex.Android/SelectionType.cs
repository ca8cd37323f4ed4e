using System;

namespace Syncfusion.SyvaBex.Android
{
    /// <summary>
    /// Represents the selection type of the type enum.
    /// </summary>
    public enum SelectionType
    {
        /// <summary>
        /// Single segment is selected
        /// </summary>
        Child,

        /// <summary>
        /// Single and parent segment is selected
        /// </summary>
        Group,

        /// <summary>
        /// Single segment is selected
        /// </summary>
        Single,

        /// <summary>
        /// Single and child segment is selected
        /// </summary>
        Parent
    }
}
