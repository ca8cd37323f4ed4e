namespace Syncfusion.Windows.Tools
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    /// <summary>
    /// Provides a type converter to convert Double to Int objects. 
    /// </summary>
    [ValueConversion(typeof(double), typeof(int))]
    public class DoubleToInt32Converter : System.Windows.Data.IValueConverter
    {
        #region Constants

        /// <summary>
        /// Duration values constant
        /// </summary>
        private const double Duration = 200;

        #endregion

        /// <summary>
        /// Converts a Double value to Int object.
        /// </summary>
        /// <returns>
        /// An Int object .
        /// </returns>
        /// <param name="value">The Double value, which is to be converted.</param>
        /// <param name="targetType">The target type, to which the value is to be converted.</param>
        /// <param name="parameter">Optional parameter.</param>
        /// <param name="culture">Culture Info.</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed double, or the cast throws. The result is the input
            // multiplied by 200, e.g. 1.5 gives 300.
            double duration = (double)value;
            double result = Duration * duration;
            // Results at or above int.MaxValue saturate instead of overflowing the cast. Fractions
            // truncate toward zero.
            return result < int.MaxValue ? (int)result : int.MaxValue;
        }

        /// <summary>
        ///  Converts a Int value to Double object.
        /// </summary>
        /// <returns>
        /// A Double object.
        /// </returns>
        /// <param name="value">The Int value, which is to be converted.</param>
        /// <param name="targetType">The target type, to which the value is to be converted.</param>
        /// <param name="parameter">Optional parameter.</param>
        /// <param name="culture">Culture Info.</param>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Binding only flows one way. Two-way use throws here.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
