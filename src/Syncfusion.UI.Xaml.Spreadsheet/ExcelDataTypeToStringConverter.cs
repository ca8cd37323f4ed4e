using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.XlsIO;
using Windows.UI.Xaml.Data;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Converts the base type to the corresponding string resource.
    /// </summary>
    public class ExcelDataTypeToStringConverter : IValueConverter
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
            // value must be an ExcelDataType; a null or other type throws on the cast. Unlisted
            // members fall back to "Any value".
            if ((ExcelDataType)value == ExcelDataType.Any)
                return Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.AnyValue;
            else if ((ExcelDataType)value == ExcelDataType.Integer)
                return Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.WholeNumber;
            else if ((ExcelDataType)value == ExcelDataType.Decimal)
                return Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.Decimal;
            else if ((ExcelDataType)value == ExcelDataType.Date)
                return Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.DateAndTime;
            else if ((ExcelDataType)value == ExcelDataType.User)
                return Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.List;
            else if ((ExcelDataType)value == ExcelDataType.TextLength)
                return Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.TextLength;
            else if ((ExcelDataType)value == ExcelDataType.Time)
                return Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.Time;
            else if ((ExcelDataType)value == ExcelDataType.Formula)
                return Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.Custom;
            else
                return Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.AnyValue;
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
