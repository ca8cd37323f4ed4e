using System.Collections.Generic;
using System.Web.UI;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Attributes of an MvcControl's element; Render hands them to the writer for the next tag.
    /// </summary>
    public class HtmlAttributeCollection : Dictionary<string, string>
    {
        public void Add(HtmlTextWriterAttribute attribute, string value)
        {
            this[attribute.ToString().ToLowerInvariant()] = value;
        }

        public void Render(HtmlTextWriter writer)
        {
            foreach (KeyValuePair<string, string> attribute in this)
                writer.AddAttribute(attribute.Key, attribute.Value);
        }
    }
}
