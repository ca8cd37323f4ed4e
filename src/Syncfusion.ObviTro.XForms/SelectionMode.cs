using System;

namespace Syncfusion.ObviTro.XForms
{
    /// <summary>
    /// SelectionMode enums gives the list of selection mode values.
    /// </summary>
    public enum SelectionMode
    {
        /// <summary>
        /// Refers to Single Selection.
        /// </summary>
        Single,

        /// <summary>
        /// Refers to Multiple Selection
        /// </summary>
        Multiple,

        /// <summary>
        /// Refers to no selection.
        /// </summary>
        None
    }
}
