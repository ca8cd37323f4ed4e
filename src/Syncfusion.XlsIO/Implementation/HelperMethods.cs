using System;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
#if UAP
using Windows.Foundation;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.Graphics.Imaging;
using Windows.ApplicationModel;
using Windows.Storage;
using Windows.Storage.Streams;
#elif WPF
using System.Windows;
using System.Windows.Controls;
#endif
using Syncfusion.XlsIO.Implementation.Collections;
namespace Syncfusion.XlsIO.Implementation
{
    public static class HelperMethods
    {
        #region Internal Methods
        public static string ToUpper(this string strValue, CultureInfo culture)
        {
            return CultureInfo.InvariantCulture.Equals(culture) ? strValue.ToUpperInvariant() : strValue.ToUpper();
        }
        public static string ToLower(this string strValue, CultureInfo culture)
        {
            return CultureInfo.InvariantCulture.Equals(culture) ? strValue.ToLowerInvariant() : strValue.ToLower();
        }
        public static T[] ToArray<T>(this IEnumerable<T> enumObject)
        {
            IEnumerator<T> enumerator = enumObject.GetEnumerator();
            IList<T> array = new List<T>();

            while (enumerator.MoveNext())
                array.Add(enumerator.Current);

            T[] retVal = new T[array.Count];
            array.CopyTo(retVal, 0);
            return retVal;
        }

        #endregion
    }
}
