using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.Routing;

namespace Syncfusion.Mvc.Tools
{
    public class BaseItem
    {
        #region Propeties
        /// <summary>
        /// Gets or sets the value of the item.
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// Gets or sets the text for the item.
        /// </summary>
        
        public string Text { get; set; }
        /// <summary>
        /// Gets or sets the tooltip text for the item.
        /// </summary>
        public string TooltipText { get; set; }
        /// <summary>
        /// This is the backing dictionary for LinkAttributes. The getter returns this dictionary,
        /// not the original object that was assigned.
        /// </summary>
        public IDictionary<string, object> linkAttributesInternal { get; set; }
        /// <summary>
        /// Gets or sets the link attributes for the item.
        /// </summary>
        public object LinkAttributes
        {
            get
            {
                return linkAttributesInternal;
            }
            set
            {
                // Any assigned value goes through parseAttributes and is replaced by a new
                // dictionary. A null value throws in parseAttributes when ToString is called.
                linkAttributesInternal = new RouteValueDictionary(parseAttributes(value));
            }
        }
        /// <summary>
        /// Gets or sets the URL of the item.
        /// </summary>
        public string UrlMapper { get; set; }
        /// <summary>
        /// Gets or sets the image URL for the item.
        /// </summary>
        public string ImageUrl { get; set; }
        public IDictionary<string, object> ImageAttributesInternal { get; set; }
        public IDictionary<string, object> SpriteAttributesInternal { get; set; }
        /// <summary>
        /// Gets or sets the image attribute for an item. 
        /// </summary>
        public object ImageAttributes
        {
            get
            {
                return ImageAttributesInternal;
            }
            set
            {
                // This replaces the whole dictionary, so attributes set before are discarded
                // rather than merged.
                ImageAttributesInternal = new RouteValueDictionary(parseAttributes(value));
            }
        }
        /// <summary>
        /// Gets or sets the sprite css class name which is cut off the image sprite.
        /// </summary>
        public string SpriteCSS { get; set; }
        /// <summary>
        /// Gets or sets the value which decides whether the item is selected.
        /// </summary>
        public bool Selected { get; set; }
        /// <summary>
        /// Gets or sets the value which decides whether the item has child items.
        /// </summary>
        public bool HasChildren { get; set; }
        public IDictionary<string, object> htmlAttributesInternal { get; set; }
        /// <summary> 
        /// Gets or sets a dictionary array containing values.
        /// </summary>
        public object HtmlAttributes
        {
            get
            {
                return htmlAttributesInternal;
            }
            set
            {
                // The string form of the value is parsed, so an anonymous object is not read
                // property by property. Only "key=value,..." text produces entries.
                htmlAttributesInternal = new RouteValueDictionary(parseAttributes(value));
            }
        }
        /// <summary>
        /// Parses text such as "class=a,title=b" into {class:"a", title:"b"}. A part without "=" is
        /// skipped. For "a=b=c", only "a" = "b" is kept.
        /// </summary>
        protected Dictionary<String, Object> parseAttributes(object value)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            IList<string[]> str = null;
            // An empty string yields an empty dictionary. A null value throws here.
            if (value.ToString() != string.Empty)
            {
                string[] values = value.ToString().Split(',');
                str = values.Select(x => x.Split('=')).ToList();
            }
            if (str != null)
            {
                for (int i = 0; i < str.Count; i++)
                {
                    // A repeated key makes Dictionary.Add throw ArgumentException. Spaces around
                    // keys and values are not trimmed.
                    if (str[i].Length > 1)
                        dict.Add(str[i][0].ToString(), str[i][1].ToString());

                }
            }
            return dict;
        }
        /// <summary>
        /// Gets or sets a collection of child items.
        /// </summary>
        public List<BaseItem> ChildItems { get; set; }
        /// <summary>
        /// Gets or sets a boolean value that indicates whether the item is checked.
        /// </summary>
        public bool IsChecked { get; set; }
        
        #endregion
        #region Constructor
        /// <summary>
        /// The attribute dictionaries start out empty instead of null, so the getters never return
        /// null before a value is assigned. SpriteAttributesInternal is left null.
        /// </summary>
        public BaseItem()
        {
            Text = string.Empty;
            UrlMapper = string.Empty;
            ChildItems = new List<BaseItem>();
            Selected = false;
            ImageAttributesInternal = new RouteValueDictionary();
            htmlAttributesInternal = new RouteValueDictionary();
            linkAttributesInternal = new RouteValueDictionary();
        } 
        #endregion
       
    }
}
