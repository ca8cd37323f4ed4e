using System.Windows;

namespace Syncfusion.UI.Xaml.TreeMap
{
    /// <summary>
    /// Base of the colour mappings that colour the leaf nodes and items of a <see cref="TreeMap"/>.
    /// </summary>
    public abstract class ColorMapping : DependencyObject
    {
    }
}
