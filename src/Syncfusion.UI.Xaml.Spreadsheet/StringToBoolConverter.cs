using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Data;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Converts the specified string value to boolean value.
    /// </summary>
    public class StringToBoolConverter : IValueConverter
    {

        #region Public Methods
        /// <summary>
        /// Invokes when the binding source value has to be transferred to the binding target.
        /// </summary>               
        /// <param name="value">Instance of source object that is being bound.</param>
        /// <param name="targetType">Type of the target object.</param>
        /// <param name="parameter">Parameter value.</param>
        /// <param name="language">Language value.</param>
        public object Convert(Object value, Type targetType, Object parameter, string language)
        {
            // True for every data-validation type except the localized "Any value" and "List"
            // names; null gives false.
            if (value != null)
                return (value.ToString() != Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.AnyValue) && (value.ToString() != Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.List);
            else
                return false;
        }

        /// <summary>
        /// Invokes when the binding target value has to be transfered to the binding source.
        /// </summary>               
        /// <param name="value">Instance of source object that is being bound.</param>
        /// <param name="targetType">Type of the target object.</param>
        /// <param name="parameter">Parameter value.</param>
        /// <param name="language">Language value.</param>
        public object ConvertBack(Object value, Type targetType, Object parameter,
                               string language)
        {
            throw new NotImplementedException();
        }
        #endregion

    }
}
