namespace Syncfusion.XlsIO.Implementation
{
    using System;

    /// <summary>
    /// Holds information for name changes event.
    /// </summary>
    public class NameIndexChangedEventArgs : EventArgs
    {
        #region Constructors

        /// <summary>
        /// Private, so code outside this class can only create an instance by passing both the old
        /// and the new name index.
        /// </summary>
        private NameIndexChangedEventArgs()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NameIndexChangedEventArgs"/> class.
        /// </summary>
        /// <param name="oldIndex">The old index.</param>
        /// <param name="newIndex">The new index.</param>
        public NameIndexChangedEventArgs(int oldIndex, int newIndex)
        {
        }

        #endregion Constructors
    }
}
