using System;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Provides data for <see cref="Syncfusion.Windows.Forms.Tools.HubTile.SelectionMarked "/> event.
    /// </summary>
    public class SelectionMarkedEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the selection state given to the constructor; with no setter it cannot change
        /// afterwards.
        /// </summary>
        private bool m_SelectionChanged;

        /// <summary>
        /// Get the current selection state.
        /// </summary>
        public bool IsSelected
        {
            get { return m_SelectionChanged; }
        }

        /// <summary>
        /// Initializes a new instance of the SelectionMarkedEventArgs class.
        /// </summary>
        public SelectionMarkedEventArgs(bool isSelected)
        {
            m_SelectionChanged = isSelected;
        }		
    }
}
