/*
 * Builds an element tree in memory and writes it as markup only when Render or ToString is called,
 * so attributes and children can be changed in any order until then. Each element keeps ordered
 * lists of attributes, classes, styles and children. A child is either another element or a
 * callback that writes raw text. When rendering, classes and styles are folded into the attribute
 * list and attribute values are encoded. Children are then written depth-first after the inner
 * HTML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Syncfusion.Mvc.Shared.Html
{
    /// <summary>
    /// A markup element built by chained calls. Add(tag) returns the new child; Add(tag, configure)
    /// and Add(child) return this element, so siblings can be chained. Attributes, classes and
    /// styles are written in the order they were set, then the inner HTML, then the children.
    /// </summary>
    public class HtmlTag
    {
        private readonly string tagName;
        private readonly TagRenderMode renderMode;
        /// <summary>
        /// Lists are used instead of dictionaries so that Render writes entries in the order they
        /// were set.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> attributes = new List<KeyValuePair<string, string>>();
        private readonly List<string> classes = new List<string>();
        private readonly List<KeyValuePair<string, string>> styles = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Holds HtmlTag instances and Action&lt;TextWriter&gt; callbacks; Render casts anything
        /// that is not an HtmlTag to the callback type.
        /// </summary>
        private readonly List<object> children = new List<object>();
        private string innerHtml = string.Empty;

        public HtmlTag(string tagName)
            : this(tagName, TagRenderMode.Normal)
        {
        }

        public HtmlTag(string tagName, TagRenderMode renderMode)
        {
            this.tagName = tagName;
            this.renderMode = renderMode;
        }

        public HtmlTag(string tagName, Action<HtmlTag> configure)
            : this(tagName)
        {
            // The callback runs before the constructor returns, so calls chained after new
            // HtmlTag(name, configure) are applied after it.
            configure(this);
        }

        public HtmlTag Add(string childTag)
        {
            HtmlTag child = new HtmlTag(childTag);
            children.Add(child);
            return child;
        }

        public HtmlTag Add(string childTag, Action<HtmlTag> configure)
        {
            // The callback configures the new child, and the parent is returned so siblings can be
            // chained.
            configure(Add(childTag));
            return this;
        }

        public HtmlTag Add(HtmlTag child)
        {
            children.Add(child);
            return this;
        }

        /// <summary>
        /// Output written by the callback when the element is rendered, after the earlier children.
        /// </summary>
        public HtmlTag AddTemplate(Action<TextWriter> template)
        {
            children.Add(template);
            return this;
        }

        public HtmlTag Id(string id)
        {
            return Attributes("id", id);
        }

        public HtmlTag Attributes(string name, string value)
        {
            // Setting an attribute again removes the earlier value, matched in any casing, and
            // moves the attribute to the end of the order.
            attributes.RemoveAll(a => string.Equals(a.Key, name, StringComparison.OrdinalIgnoreCase));
            attributes.Add(new KeyValuePair<string, string>(name, value));
            return this;
        }

        public HtmlTag Attributes(IDictionary<string, object> values)
        {
            // Convert.ToString turns a null value into an empty string.
            foreach (KeyValuePair<string, object> value in values)
                Attributes(value.Key, Convert.ToString(value.Value));
            return this;
        }

        public HtmlTag Attributes(IDictionary<string, string> values)
        {
            foreach (KeyValuePair<string, string> value in values)
                Attributes(value.Key, value.Value);
            return this;
        }

        public HtmlTag AddClass(string className)
        {
            // Null, empty and repeated class names are ignored, so AddClasses("a", "a", null)
            // yields only the class a.
            if (!string.IsNullOrEmpty(className) && !classes.Contains(className))
                classes.Add(className);
            return this;
        }

        public HtmlTag AddClasses(params string[] classNames)
        {
            foreach (string className in classNames)
                AddClass(className);
            return this;
        }

        public HtmlTag Style(string name, string value)
        {
            styles.RemoveAll(s => s.Key == name);
            styles.Add(new KeyValuePair<string, string>(name, value));
            return this;
        }

        public HtmlTag Html(string html)
        {
            // Html keeps the string as given and Render writes it unencoded; Text encodes it
            // first, so "<b>" appears as literal text.
            innerHtml = html ?? string.Empty;
            return this;
        }

        public HtmlTag Text(string text)
        {
            return Html(HttpUtility.HtmlEncode(text));
        }

        public string GetInnerHtml()
        {
            return innerHtml;
        }

        public void Render(TextWriter writer)
        {
            writer.Write("<" + tagName);
            // Works on a copy, so rendering twice does not merge class and style into the stored
            // attributes a second time.
            List<KeyValuePair<string, string>> all = new List<KeyValuePair<string, string>>(attributes);
            if (classes.Count > 0)
                Merge(all, "class", string.Join(" ", classes), " ");
            if (styles.Count > 0)
                Merge(all, "style", string.Join(";", styles.Select(s => s.Key + ":" + s.Value)), ";");
            foreach (KeyValuePair<string, string> attribute in all)
                writer.Write(" " + attribute.Key + "=\"" + HttpUtility.HtmlAttributeEncode(attribute.Value) + "\"");
            // A self-closing element writes neither its inner HTML nor its children.
            if (renderMode == TagRenderMode.SelfClosing)
            {
                writer.Write(" />");
                return;
            }
            writer.Write(">");
            writer.Write(innerHtml);
            foreach (object child in children)
            {
                if (child is HtmlTag)
                    ((HtmlTag)child).Render(writer);
                else
                    ((Action<TextWriter>)child)(writer);
            }
            writer.Write("</" + tagName + ">");
        }

        public override string ToString()
        {
            using (StringWriter writer = new StringWriter())
            {
                Render(writer);
                return writer.ToString();
            }
        }

        private static void Merge(List<KeyValuePair<string, string>> all, string name, string value, string separator)
        {
            int index = all.FindIndex(a => a.Key == name);
            if (index < 0)
                all.Add(new KeyValuePair<string, string>(name, value));
            else
                all[index] = new KeyValuePair<string, string>(name, all[index].Value.Trim() + separator + value);
        }
    }
}
