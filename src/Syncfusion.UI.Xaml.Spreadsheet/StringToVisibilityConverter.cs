using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Converts the specified string to visibility.
    /// </summary>
    public class StringToVisibilityConverter : IValueConverter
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
            // An empty string and null both collapse the element.
            if (value != null)
                return (value.ToString() == string.Empty) ? Visibility.Collapsed : Visibility.Visible;
            else
                return Visibility.Collapsed;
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
