/*
 * WPF binding converter: boolean values pass through unchanged, and converting back turns null or
 * non-boolean input into false.
 */
using System;
using System.Globalization;
using System.Windows.Data;
namespace Syncfusion.Windows.Tools.Controls
{
    public class BooleanToNullableConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Input that is not a boolean, such as a string, yields null.
            bool? conValue = value as bool?;
            return conValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool? conValue = value as bool?;
            // Null compares unequal to true, so an indeterminate value returns false.
            return conValue == true;
        }
    }
}
