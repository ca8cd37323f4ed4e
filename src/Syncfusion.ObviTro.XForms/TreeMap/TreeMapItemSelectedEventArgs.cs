using System;

namespace Syncfusion.ObviTro.XForms.TreeMap
{
    /// <summary>
    /// Defines the event arguments for selection changed event of <see cref="ObviTro"/>.
    /// </summary>

    public class TreeMapItemSelectedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the item selected in <see cref="ObviTro"/>.
        /// </summary>

        public object Item
        {
            // Internal setter: only code inside this assembly fills the selected item, so event
            // handlers read it but cannot replace it.
            get; internal set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the item has been selected or not.
        /// </summary>
        public bool IsSelected
        {
            get;
            // Internal setter: it is set inside this assembly, and handlers only read it to tell
            // selection from deselection.
            internal set;
        }
    }
}
