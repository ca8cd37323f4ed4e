/*
 * Looks up one resource value for the active theme in a WPF multi-binding: the first bound value
 * is the theme list, the second the active theme's name, and the converter parameter names the
 * resource. It finds the theme's entry, searches that theme's resource list, and returns the value
 * held in the matching resource pair, or Binding.DoNothing if nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Globalization;


namespace Syncfusion.Windows.Shared
{
    /// <summary>
    ///    Converter from skin data to object
    /// </summary>
    public class SkinDataToObjectConverter: IMultiValueConverter
    {
        #region IMultiValueConverter Members


        /// <summary>
        /// Converts from skin data to object.
        /// </summary>
        /// <param name="values">The data from dictionary collection.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Any count other than exactly two throws instead of returning DoNothing.
            if (values.Length != 2)
            {
                throw new ArgumentException(
                    "Values collection should contain only 2 elements - the list of all supported themes and the name of the active theme.",
                    "values");
            }

            // The 'as' casts yield null for wrong types; a null list returns DoNothing, and a null
            // theme name matches no key.
            DictionaryList listThemes = values[0] as DictionaryList;

            string theme = values[1] as string;

            // This is a direct cast, so a non-string parameter throws InvalidCastException.
            string key = (string)parameter;

            if (listThemes != null)
                foreach (KeyValuePair<string, object> theThemes in listThemes)
                {
                    if (theme == theThemes.Key)
                    {
                        // Each theme's value must be a PairKeyValue whose Value holds the resource
                        // list; failed casts here are not caught.
                        PairKeyValue pairListOfResourcesInTheme = (PairKeyValue)theThemes.Value;

                        // Only an InvalidOperationException while reading the resource list is
                        // turned into DoNothing.
                        try
                        {
                            DictionaryList listOfResourcesInTheme = (DictionaryList)pairListOfResourcesInTheme.Value;

                            foreach (System.Collections.Generic.KeyValuePair<string, object> resources in listOfResourcesInTheme)
                            {
                                if (key == resources.Key)
                                {
                                    // The first matching key wins; if none matches, the outer loop
                                    // continues to later themes.
                                    return (((PairKeyValue)resources.Value).Value);
                                }
                            }
                        }
                        catch (InvalidOperationException)
                        {
                            return System.Windows.Data.Binding.DoNothing;
                        }
                    }
                }
            else
                return System.Windows.Data.Binding.DoNothing;

            // DoNothing leaves the binding target's current value unchanged.
            return System.Windows.Data.Binding.DoNothing;
        }


        /// <summary>
        /// Converts back.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetTypes">The target types.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // The converter is one-way only.
            throw new NotSupportedException("Backward conversion is not supported.");
        }


        #endregion
    }
}
