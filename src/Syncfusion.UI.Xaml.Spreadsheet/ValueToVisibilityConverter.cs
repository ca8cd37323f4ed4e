/*
 * Value converters for XAML bindings in the spreadsheet UI, each an IValueConverter that maps a
 * value on its way between a bound source and a control property. Several translate between bool
 * and Visibility, in direct or inverted sense. Others turn XlsIO enums into a localized label or a
 * bool, strip the sheet part from a cell address, or map a style name to a FontStyle. The classes
 * hold no fields, so one instance can serve many bindings, and each casts the incoming value
 * directly to the type it expects.
 */
using System;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Syncfusion.XlsIO;
using Windows.UI.Text;


namespace Syncfusion.UI.Xaml.Spreadsheet
{
    public class ExcelDataValidationComparisonOperatorToStringConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Each branch compares the unboxed operator with one enum member and returns the
            // matching lowercase text from GridResourceWrapper; any operator not listed falls back
            // to the Between text, the same as Between itself.
            if (((ExcelDataValidationComparisonOperator)value) == ExcelDataValidationComparisonOperator.Between)
                return Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.Between_Lower;
            else if (((ExcelDataValidationComparisonOperator)value) == ExcelDataValidationComparisonOperator.NotBetween)
                return Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.Notbetween_Lower;
            else if (((ExcelDataValidationComparisonOperator)value) == ExcelDataValidationComparisonOperator.Greater)
                return Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.GreaterThan_Lower;
            else if (((ExcelDataValidationComparisonOperator)value) == ExcelDataValidationComparisonOperator.GreaterOrEqual)
                return Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.GreaterThanOrEqualTo_Lower;
            else if (((ExcelDataValidationComparisonOperator)value) == ExcelDataValidationComparisonOperator.Less)
                return Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.Lessthan_Lower;
            else if (((ExcelDataValidationComparisonOperator)value) == ExcelDataValidationComparisonOperator.LessOrEqual)
                return Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.LessThanOrEqualTo_Lower;
            else if (((ExcelDataValidationComparisonOperator)value) == ExcelDataValidationComparisonOperator.Equal)
                return Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.Equalto_Lower;
            else if (((ExcelDataValidationComparisonOperator)value) == ExcelDataValidationComparisonOperator.NotEqual)
                return Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.NotEqualTo_Lower;
            else
                return Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.Between_Lower;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Conversion runs one way only, so a binding that writes back through this converter
            // gets NotSupportedException.
            throw new NotSupportedException();
        }
    }
    /// <summary>
    /// Works in both directions on either input type: a bool becomes Visible or Collapsed, and a
    /// Visibility becomes true only when it is Visible. Convert and ConvertBack share the same
    /// body.
    /// </summary>
    public class BoolToVisibilityConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // The type test picks the direction: for example, true gives Visible, while
            // Visibility.Collapsed gives false. Any other value type fails the Visibility cast
            // below.
            if (value is bool)
                return ((bool)value) == true ? Visibility.Visible : Visibility.Collapsed;
            if (((Visibility)(value)).Equals(Visibility.Visible))
                return true;
            else
                return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            if (value is bool)
                return ((bool)value) == true ? Visibility.Visible : Visibility.Collapsed;
            if (((Visibility)(value)).Equals(Visibility.Visible))
                return true;
            else
                return false;
        }
    }
    /// <summary>
    /// Like BoolToVisibilityConverter but fixed in direction: Convert expects a Visibility and
    /// ConvertBack expects a bool.
    /// </summary>
    public class VisibilityToBoolConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (((Visibility)(value)).Equals(Visibility.Visible))
                return true;
            else
                return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // true maps to Visible and false to Collapsed, so this undoes what Convert produces.
            return ((bool)value) == true ? Visibility.Visible : Visibility.Collapsed;
        }
    }
    /// <summary>
    /// Only a single underline reads as true, and every other ExcelUnderline style reads as false.
    /// Writing back false sets None, while true always sets Single.
    /// </summary>
    public class UnderlineToBoolConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return (ExcelUnderline)value == ExcelUnderline.Single ? true : false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return ((bool)value) == true ? ExcelUnderline.Single : ExcelUnderline.None;
        }
    }
    public class CellAddressConverter:IValueConverter
    {
        /// <summary>
        /// Returns the part of a cell address after the first '!', which drops the sheet name, so
        /// "Sheet1!B3" gives "B3". The text must contain '!', since the scan stops only when it
        /// finds one.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            char c = '!';
            int i = 0;
            string address = value.ToString();
            if (address != null)
            {
                while (address[i] != c)
                {
                    i++;
                }
                // With "Sheet1!B3", i is 6, so the substring starts at index 7 and takes the
                // remaining 9 - 7 = 2 characters.
                address = address.Substring(i + 1, address.Length - (i + 1));
            }
            return address;
            
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // The sheet name cannot be rebuilt from the stripped address, so the value passes back
            // unchanged.
            return value;
        }
    }

    /// <summary>
    /// Inverted mapping: true collapses the element and false shows it.
    /// UnProtectSheetVisibleConverter below does the opposite, so two elements bound to the same
    /// flag through these converters show exactly one of them.
    /// </summary>
    public class ProtectSheetVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if ((bool)value)
                return Visibility.Collapsed;
            else
                return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // ConvertBack passes the value through unchanged.
            return value;
        }
    }

    public class UnProtectSheetVisibleConverter : IValueConverter
    {
        /// <summary>
        /// Direct mapping: true shows the element and false collapses it.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if((bool)value)
                return Visibility.Visible;
            else 
                return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return value;
        }
    }

    public class StringToFontStyleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Compares the value's text with the localized style names. Italic and BoldItalic give
            // Italic, while Bold and any unmatched text give Normal, since FontStyle carries no
            // weight.
            if (value.ToString().Equals(Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.FormatCells_Bold))
                return FontStyle.Normal;
            else if (value.ToString().Equals(Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.FormatCells_BoldItalic))
                return FontStyle.Italic;
            else if (value.ToString().Equals(Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper.FormatCells_Italic))
                return FontStyle.Italic;
            else return FontStyle.Normal;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Conversion runs one way only, like the operator converter above.
            throw new NotSupportedException();
        }
    }

}
