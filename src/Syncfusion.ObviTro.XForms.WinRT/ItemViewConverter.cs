using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.UI.Xaml.TreeMap;
using Windows.UI.Xaml.Data;

namespace Syncfusion.ObviTro.XForms.WinRT
{
    /// <summary>
    /// Represents the Item view converter.
    /// </summary>
    [Bindable]
    public class ItemViewConverter: IValueConverter
    {
        /// <summary>
        /// Represents the conversion method.
        /// </summary>
        /// <param name="value">Value</param>
        /// <param name="targetType">Target type</param>
        /// <param name="parameter">Parameter</param>
        /// <param name="language">The value for language</param>
        /// <returns>Returns converted value</returns>
        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            var node = value as TreeMapLeafNode;
            // Only data items registered when DataSource was set get a view; all other items give
            // null, leaving the leaf empty.
            if (TemplateHelper.TemplateMapping.Keys.Contains(node.Data))
            {
                // Looks up the mapping instance that registered this item and has it build the
                // leaf's view.
                return TemplateHelper.TemplateMapping[node.Data].GetView(node);
            }
            return null;
        }

        /// <summary>
        /// Represents the convert back method.
        /// </summary>
        /// <param name="value">Value</param>
        /// <param name="targetType">Target type</param>
        /// <param name="parameter">Parameter</param>
        /// <param name="language">Language</param>
        /// <returns>Returns converted value</returns>
        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            // Binding runs one way only, so the value is passed back unchanged.
            return value;
        }
    }

    /// <summary>
    /// Represents the helper class for TreeMap template.
    /// </summary>
    public static class TemplateHelper
    {
        /// <summary>
        /// A public dictionary which holds the sample instance and items.
        /// </summary>
        public static Dictionary<object, TreeMapMapping> TemplateMapping = new Dictionary<object, TreeMapMapping>();
    }
}
