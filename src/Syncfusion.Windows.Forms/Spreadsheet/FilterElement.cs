/*
 * Holds one entry of a filter list: the text shown, the underlying cell value, the source row and
 * its height, and a selection flag. Only IsSelected raises PropertyChanged, so observers learn
 * about checks and unchecks but not about changes to text, value, row or height.
 * FilterControlEqualityComparer treats two elements as equal when their DisplayText matches
 * ignoring case, while FilterElementAscendingOrder orders them by ActualValue.
 */
using System.ComponentModel;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    internal class FilterElement : INotifyPropertyChanged
    {
        #region InitialProperties
        string _displayText;
        double _rowHeight;
        object _actualValue;
        bool _isSelected;
        int _rowIndex;

        #endregion

        #region InternalProperties
        internal int RowIndex
        {
            get
            {
                return _rowIndex;
            }
            set
            {
                _rowIndex = value;
            }
        }
        internal double RowHeight
        {
            get
            {
                return _rowHeight;
            }
            set
            {
                _rowHeight = value;
            }

        }
        #endregion

        #region Propeties


        /// <summary>
        /// Gets or sets the DisplayText.
        /// </summary>
        /// <value>DisplayText.</value>
        public string DisplayText
        {
            get
            {
                return _displayText;
            }
            set
            {
                _displayText = value;
            }

        }

        /// <summary>
        /// Kept apart from DisplayText; FilterElementAscendingOrder casts it to string and tries
        /// numeric and date parsing on it, with null sorting first.
        /// </summary>
        internal object ActualValue
        {
            get
            {
                return _actualValue;
            }
            set
            {
                _actualValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the status whether IsSelected.
        /// </summary>
        /// <value>Is Selected.</value>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            // Raises the notification on every assignment, even when the new value equals the old
            // one.
            set
            {
                _isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }
        #endregion
        #region Events

        /// <summary>
        /// Occurs when [property changed].
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the property changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        public void RaisePropertyChanged(string propertyName)
        {
            // The null check stops the call from throwing when no handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
