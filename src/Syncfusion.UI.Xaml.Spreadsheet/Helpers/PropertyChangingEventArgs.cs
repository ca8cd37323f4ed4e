using System;

namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    /// <summary>
    /// Represents the class which contains event data of the PropertyChanging/PropertyChanged event.
    /// </summary>
    public class PropertyChangingEventArgs : EventArgs
    {
        #region Private Fields

        /// <summary>
        /// Stores the property name
        /// </summary>
        private readonly string propertyName;

        #endregion

        #region Properties

        /// <summary>
        /// The property name given to the constructor; it never changes afterwards.
        /// </summary>
        public virtual string PropertyName
        {
            get { return this.propertyName; }
        }

        #endregion

        #region Constructor

        public PropertyChangingEventArgs(string propertyName)
        {
            this.propertyName = propertyName;
        }

        #endregion
    }
}
