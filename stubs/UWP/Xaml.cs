// Stand-in for the Windows XAML platform (colours, brushes, elements, data templates, the XAML reader and value
// converters): a host API, not rebuilt. Elements keep their size and settings; there is no layout engine and
// nothing is drawn on a screen. Also built as the Windows Phone (Silverlight) stand-in (stubs/WinPhone, with
// WINPHONE defined): the same types under System.Windows, and the Silverlight value converter.
using System;
using System.Collections.Generic;
using System.Xml.Linq;

#if WINPHONE
namespace System.Windows.Media
#else
namespace Windows.UI
#endif
{
    public struct Color
    {
        public byte A { get; set; }

        public byte R { get; set; }

        public byte G { get; set; }

        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };

        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }
}

#if WINPHONE
namespace System.Windows
#else
namespace Windows.UI.Xaml
#endif
{
    public class DependencyObject
    {
    }

    public class UIElement : DependencyObject
    {
    }

    public class FrameworkElement : UIElement
    {
        public double Width { get; set; } = double.NaN;

        public double Height { get; set; } = double.NaN;

        /// <summary>Lays the element out now; the host has no layout engine.</summary>
        public void UpdateLayout()
        {
        }
    }

    public struct Thickness
    {
        public Thickness(double uniformLength)
            : this(uniformLength, uniformLength, uniformLength, uniformLength)
        {
        }

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; set; }

        public double Top { get; set; }

        public double Right { get; set; }

        public double Bottom { get; set; }
    }

    /// <summary>A data template, as loaded from its markup.</summary>
    public class DataTemplate : DependencyObject
    {
        internal DataTemplate(string markup)
        {
            Markup = markup;
        }

        public string Markup { get; }
    }
}

#if WINPHONE
namespace System.Windows.Media
#else
namespace Windows.UI.Xaml.Media
#endif
{
    public class Brush : DependencyObject
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }
}

#if WINPHONE
namespace System.Windows.Controls
#else
namespace Windows.UI.Xaml.Controls
#endif
{
    /// <summary>An element that holds child elements.</summary>
    public class Panel : FrameworkElement
    {
        public IList<UIElement> Children { get; } = new List<UIElement>();
    }
}

#if WINPHONE
namespace System.Windows.Markup
#else
namespace Windows.UI.Xaml.Markup
#endif
{
    public static class XamlReader
    {
        /// <summary>
        /// Creates the object that the markup's root element names. The host's XAML engine is not rebuilt: only
        /// data templates are made, keeping their markup.
        /// </summary>
        public static object Load(string xaml)
        {
            var root = XElement.Parse(xaml);
            if (root.Name.LocalName == "DataTemplate")
            {
                return new DataTemplate(xaml);
            }

            throw new NotSupportedException("The host's XAML reader makes only data templates, not " + root.Name.LocalName + ".");
        }
    }
}

#if WINPHONE
namespace System.Windows.Data
#else
namespace Windows.UI.Xaml.Data
#endif
{
    public interface IValueConverter
    {
#if WINPHONE
        object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture);

        object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture);
    }
#else
        object Convert(object value, Type targetType, object parameter, string language);

        object ConvertBack(object value, Type targetType, object parameter, string language);
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public sealed class BindableAttribute : Attribute
    {
    }
#endif
}
