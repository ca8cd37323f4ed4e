using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Syncfusion.XForms.Themes
{
    /// <summary>
    /// Applies a control's theme styles to its elements.
    /// </summary>
    public static class ThemeElement
    {
        /// <summary>
        /// Applies the style kept for the element's type to the element: a dynamic resource setter links the
        /// property to its resource key, any other setter sets its value. The style is looked up in the
        /// resource dictionary that the application keeps under the control's theme key (such as "ObviTroTheme"),
        /// then in the application's own resources.
        /// </summary>
        /// <param name="element">The element to style.</param>
        /// <param name="controlKey">The control's theme key.</param>
        public static void InitializeThemeResources(Element element, string controlKey)
        {
            var resources = Application.Current?.Resources;
            if (resources == null)
            {
                return;
            }

            object value;
            var key = element.GetType().FullName;
            var controlResources = resources.TryGetValue(controlKey, out value) ? value as ResourceDictionary : null;
            if (!(controlResources != null && controlResources.TryGetValue(key, out value)) && !resources.TryGetValue(key, out value))
            {
                return;
            }

            var style = value as Style;
            if (style == null)
            {
                return;
            }

            foreach (var setter in style.Setters)
            {
                var resource = setter.Value as DynamicResource;
                if (resource != null)
                {
                    element.SetDynamicResource(setter.Property, resource.Key);
                }
                else
                {
                    element.SetValue(setter.Property, setter.Value);
                }
            }
        }
    }
}
