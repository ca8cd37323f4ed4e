using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.Grid.Utility
{
    /// <summary>
    /// Searches of the visual tree of a control.
    /// </summary>
    public static class GridUtil
    {
        /// <summary>
        /// The first element of type T below the element (depth first), or null.
        /// </summary>
        public static T GetVisualChild<T>(this DependencyObject parent) where T : DependencyObject
        {
            return parent == null ? null : FindVisualChildren<T>(parent).FirstOrDefault();
        }

        /// <summary>
        /// The elements of type T below the element, depth first.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(this DependencyObject parent) where T : DependencyObject
        {
            if (parent == null)
                yield break;
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                T found = child as T;
                if (found != null)
                    yield return found;
                foreach (T descendant in FindVisualChildren<T>(child))
                    yield return descendant;
            }
        }

        /// <summary>
        /// The element of type T with the given name below the element (such as a part of its
        /// template), or null.
        /// </summary>
        public static T GetChildObject<T>(this DependencyObject parent, string name) where T : FrameworkElement
        {
            return FindVisualChildren<T>(parent).FirstOrDefault(child => child.Name == name);
        }
    }
}

namespace Syncfusion.UI.Xaml.Grid.Utility
{
    using System.Collections;

    /// <summary>
    /// Conversions of untyped sequences.
    /// </summary>
    public static class FunctionalExtensions
    {
        /// <summary>
        /// The items of a sequence that are of type T, as a list (empty for no sequence).
        /// </summary>
        public static List<T> ToList<T>(IEnumerable source)
        {
            return source == null ? new List<T>() : source.OfType<T>().ToList();
        }
    }
}
