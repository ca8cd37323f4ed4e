using System;
using Windows.UI.Xaml.Data;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Converts the specified index(i.e, value) to boolean value.
    /// </summary>
    public class IndexToBoolConverter : IValueConverter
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
            int index = -1;
            if (int.TryParse(value.ToString(), out index))
            {
                // Zero and positive indexes, such as a selected item index, give true; -1,
                // negatives and non-integers give false. A null value throws on ToString.
                if (index >= 0)
                    return true;
                else
                    return false;
            }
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
            // This is the same test as Convert, so the round trip does not restore the index.
            int index = -1;
            if (int.TryParse(value.ToString(), out index))
            {
                if (index >= 0)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
        #endregion

    }
}
