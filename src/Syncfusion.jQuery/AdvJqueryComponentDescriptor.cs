using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.Script.Serialization;
using System.Text;
using System.Web.UI.WebControls;

namespace Syncfusion.jQuery
{
    /// <summary>
    /// This class is used to create the script that initializes
    /// a control.
    /// </summary>
    public class jQueryComponentDescriptor : ScriptDescriptor
    {        
        /// <summary>
        /// Constant used for generating exception message.
        /// </summary>
        internal const string NullStringException = "Cannot have null string";

        private string _type;
        private string _elementID;
        private string _cssClass;
        /// <summary>
        /// Sorted lists emit properties and events in key order. Adding a name again replaces its
        /// earlier value.
        /// </summary>
        private SortedList<string, object> _properties;
        private SortedList<string, string> _events;
        private JavaScriptSerializer _serializer;
        
        /// <summary>
        /// Constructor for the script descriptor.
        /// </summary>
        /// <param name="type">Name of the widget.</param>
        public jQueryComponentDescriptor(string type)
        {
            _type = type;
            _cssClass = "";
            _properties = new SortedList<string,object>();
            _events = new SortedList<string,string>();
            _serializer = new JavaScriptSerializer();
           
        }

        /// <summary>
        /// Constructor for the script descriptor.
        /// <param name="type">HTML tag of the element.</param>
        /// <param name="elementID">ID of the i/p HTML element that is associated with 
        /// the control.</param>
        /// </summary>
        public jQueryComponentDescriptor(string type, string elementID)
            : this(type)
        {            
            _elementID = elementID;
        }

        /// <summary>
        /// Returns the associated element ID.
        /// </summary>
        public string ElementID
        {
            get
            {                
                return _elementID;
            }
        }

        /// <summary>
        /// Sets the CSS class name that is to be applied to the surrounding 
        /// <b>div</b> in the widget.
        /// </summary>
        public string CssClass
        {
            get
            {
                return _cssClass;
            }
            set
            {
                _cssClass = value;
            }
        }
        
        /// <summary>
        /// Converts control properties to corresponding ScriptComponent descriptor
        /// properties.
        /// </summary>
        /// <param name="propertyName">Name of the control property</param>
        /// <param name="value">Value of the control property</param>
        public void AddProperty(string propertyName, object value)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                throw new InvalidOperationException(NullStringException);
            }
            // The indexer overwrites a duplicate name instead of throwing.
            _properties[propertyName] = value;
        }
        
        /// <summary>
        /// Associates callback with jquery widget events.
        /// </summary>
        /// <param name="eventName">Name of the client header event.</param>
        /// <param name="callbackFn">Callback to be called when client event fires.</param>
        public void AddEvent(string eventName, string callbackFn)
        {
            if (string.IsNullOrEmpty(eventName))
            {
                throw new InvalidOperationException(NullStringException);
            }

            // A later callback for the same event replaces the earlier one.
            _events[eventName] = callbackFn;
        }

        /// <summary>
        /// Associates a CSS class with the control. This is the CSS class that is 
        /// applied to the outer <b>div</b> in the widget.
        /// </summary>
        /// <param name="cssClass">Name of the CSS class to be associated with control.</param>
        public void AddClass(string cssClass)
        {
            CssClass = cssClass;
        }

        /// <summary>
        /// Overrides the GetScript method of the base class.
        /// Prepares the control script for the client.
        /// </summary>
        protected override string GetScript()
        {
            // With no properties and no events, nothing is emitted, even if a CSS class was set.
            if ((_properties.Count > 0) || (_events.Count > 0))
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("$('#" + ElementID + "')");
                sb.Append("." + _type);
                sb.Append("({");

                if (_properties.Count > 0)
                {
                    int i = 0;
                    string numValue;
                    int number;
                    foreach (KeyValuePair<string, object> kvp in _properties)
                        {                    
                            i++;
                        sb.Append(kvp.Key);
                            sb.Append(":");
                        // Size values have "px" removed and are parsed as Int16, so "200px" is
                        // written as '200'. They must be whole numbers within short range, or
                        // Convert throws.
                        if (kvp.Key == "height" || kvp.Key == "width" || kvp.Key == "maxWidth" || kvp.Key == "maxHeight"
                            || kvp.Key == "minHeight" || kvp.Key == "minWidth")
                            {
                            sb.Append("'");                            
                            numValue = kvp.Value.ToString();
                            numValue = numValue.Replace("px", "");
                            number = Convert.ToInt16(numValue);
                            sb.Append(number);
                            sb.Append("'");
                        }                        
                        else
                        {                            
                            // Every other value is written as JSON.
                            sb.Append(_serializer.Serialize(kvp.Value));
                        }                        
                        // A comma goes between entries but not after the last one.
                        if (i != _properties.Count)
                        {                            
                            sb.Append(",");
                        }
                    }
                }

                if (_events.Count > 0)
                {                 
                    int i =0;
                    // This separates the last property from the first event.
                    if (_properties.Count > 0)
                    {
                        sb.Append(",");
                    }
                    foreach (KeyValuePair<string, string> kvp in _events)
                    {                         
                        i++;
                        sb.Append(kvp.Key);
                        sb.Append(":");
                        sb.Append("function(sender, args) {");
                        // Drops a trailing argument list, so "onOpen(a)" becomes "onOpen" and is
                        // then called with (sender, args). A "(" at index 0 keeps the whole text.
                        if (kvp.Value.LastIndexOf('(') > 0)
                        {                                
                            sb.Append(kvp.Value.Remove(kvp.Value.LastIndexOf('(')));
                        }                        
                        else
                            sb.Append(kvp.Value);                            
                        sb.Append("(sender, args)");                        
                        sb.Append("} ");                        
                        if (i != _events.Count)
                        {                            
                            sb.Append(",");
                        }
                    }
                }                                
                sb.Append("});");
                if (CssClass != "")
                {
                    // The class goes on the element's parent, the widget's outer div.
                    sb.Append("$('#" + ElementID + "').parent().addClass('" + CssClass.ToString() + "');");
                }
                // The key match is case-sensitive. It moves the wrapper into the first form on the
                // page.
                if (_properties.ContainsKey("enablepostback"))
                    sb.Append("$('#" + ElementID + "').parent().appendTo($('form:first'));");
                return sb.ToString();
            }            
            return string.Empty;
        }
    }
}
